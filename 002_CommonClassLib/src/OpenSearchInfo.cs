/*
 * Holds a position query as six text fields. MyToString joins them with '@', MyReadString splits
 * them back by fixed index, and MyPropToString names them in the same order.
 */
using System;
namespace CommonClassLib
{
    /// <summary>
    /// 持仓查询类
    /// </summary>
    [Serializable]
    public class OpenSearchInfo : NetParent
    {
        /// <summary>
        /// 交易账号
        /// </summary>
        public string accountNo
        {
            get; set;
        }
        /// <summary>
        /// 交易密码
        /// </summary>
        public string tradePwd
        {
            get; set;
        }
        /// <summary>
        /// 交易日期
        /// </summary>
        public string tradeDate
        {
            get; set;
        }
        /// <summary>
        /// 交易所代码
        /// </summary>
        public string exchangeCode
        {
            get; set;
        }
        /// <summary>
        /// 代码
        /// </summary>
        public string code
        {
            get; set;
        }
        /// <summary>
        /// 买卖方向
        /// </summary>
        public string buySale
        {
            get; set;
        }

        /// <summary>
        /// 重写基类的MyToString方法
        /// </summary>
        /// <returns>对象信息</returns>
        public override string MyToString()
        {
            // Null values become empty fields, so an unset tradeDate reads back as empty text
            // rather than null.
            return accountNo + "@" + tradePwd + "@" + tradeDate + "@" + exchangeCode + "@" + code + "@" + buySale;
        }

        /// <summary>
        /// 重写基类的MyReadString方法
        /// </summary>
        /// <param name="temp">对象信息</param>
        public override void MyReadString(string temp)
        {
            // All six fields are required: fewer parts throws IndexOutOfRangeException, and parts
            // after the sixth are ignored. A value containing '@' shifts the rest; for example, an
            // accountNo of "a@b" puts "b" into tradePwd.
            string[] arrayTemp = temp.Split(new char[] { '@' });
            accountNo = arrayTemp[0];
            tradePwd = arrayTemp[1];
            tradeDate = arrayTemp[2];
            exchangeCode = arrayTemp[3];
            code = arrayTemp[4];
            buySale = arrayTemp[5];
        }

        /// <summary>
        /// 获取属性
        /// </summary>
        /// <returns>属性</returns>
        public static string MyPropToString()
        {
            return "accountNo" + "@" + "tradePwd" + "@" + "tradeDate" + "@" + "exchangeCode" + "@" + "code" + "@" + "buySale";
        }

    }
}
