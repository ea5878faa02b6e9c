/*
 * Carries one position record as a flat '@'-delimited string of thirteen text fields. MyToString
 * and MyReadString use the same fixed order, and the static MyPropToString lists the names in that
 * order. Every value stays a string, so nothing is parsed or validated here. The wire order puts
 * code before exchangeCode, unlike the declaration order of the properties.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 持仓信息返回类
    /// </summary>
    [Serializable]
    public class OpenResponseInfo : NetParent
    {
        /// <summary>
        /// 交易账号
        /// </summary>
        public string accountNo
        {
            get;set;
        }
        /// <summary>
        /// 交易所代码
        /// </summary>
        public string exchangeCode
        { get; set; }
        /// <summary>
        /// 代码
        /// </summary>
        public string code
        { get; set; }
        /// <summary>
        /// 买卖方向
        /// </summary>
        public string buySale
        { get; set; }
        /// <summary>
        /// 持仓
        /// </summary>
        public string openNumber
        { get; set; }
        /// <summary>
        /// 均价
        /// </summary>
        public string openPrice
        { get; set; }
        /// <summary>
        /// 逐笔浮盈
        /// </summary>
        public string caseProfit
        { get; set; }
        /// <summary>
        /// 盯市浮盈
        /// </summary>
        public string marketProfit
        { get; set; }
        /// <summary>
        /// 逐日浮盈
        /// </summary>
        public string singleProfit
        { get; set; }
        /// <summary>
        /// 错误代码
        /// </summary>
        public string errorCode
        { get; set; }
        /// <summary>
        /// 持仓类型
        /// </summary>
        public string holdType
        {
            get;set;
        }
        /// <summary>
        /// 初始成本
        /// </summary>
        public string initOpenPrice
        {
            get;set;
        }
        /// <summary>
        /// 客户账号(前置主键)
        /// </summary>
        public string FClientNo
        {
            get;set;
        }

        /// <summary>
        /// 重写基类的MyToString方法
        /// </summary>
        /// <returns>对象信息</returns>
        public override string MyToString()
        {
            // Null properties become empty fields. A value containing '@' would shift every later
            // field when the string is read back.
            return accountNo + "@" + code + "@" + exchangeCode + "@" + buySale + "@" + openNumber
                + "@" + openPrice + "@" + caseProfit + "@" + marketProfit + "@" + singleProfit + "@" + errorCode
                 + "@" + holdType + "@" + initOpenPrice + "@" + FClientNo;
        }
        /// <summary>
        /// 重写基类的MyReadString方法
        /// </summary>
        /// <param name="temp">对象信息</param>
        public override void MyReadString(string temp)
        {
            // Twelve fields, accountNo through initOpenPrice, are required, and fewer parts throws
            // IndexOutOfRangeException; FClientNo is optional. Example: a 12-part string leaves
            // FClientNo with its previous value, while a 13-part string ending in an empty part
            // sets it to empty.
            string[] arrayTemp = temp.Split(new char[] { '@' });
            accountNo = arrayTemp[0];
            code = arrayTemp[1];
            exchangeCode = arrayTemp[2];
            buySale = arrayTemp[3];
            openNumber = arrayTemp[4];
            openPrice = arrayTemp[5];
            caseProfit = arrayTemp[6];
            marketProfit = arrayTemp[7];
            singleProfit = arrayTemp[8];
            errorCode = arrayTemp[9];
            holdType = arrayTemp[10];
            initOpenPrice = arrayTemp[11];
            if (arrayTemp.Length > 12)
            {
                FClientNo = arrayTemp[12];
            }
        }

        /// <summary>
        /// 获取属性
        /// </summary>
        /// <returns>属性</returns>
        public static string MyPropToString()
        {
            // Same order as MyToString, including code at index 1 and exchangeCode at index 2.
            return "accountNo" + "@" + "code" + "@" + "exchangeCode" + "@" + "buySale"
                + "@" + "openNumber" + "@" + "openPrice" + "@" + "caseProfit" + "@" + "marketProfit" + "@" + "singleProfit" + "@" + "errorCode" + "@" + "holdType" + "@" + "initOpenPrice" + "@" + "FClientNo";
        }
    }
}
