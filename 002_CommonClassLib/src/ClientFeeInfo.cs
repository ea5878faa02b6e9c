/*
 * Holds one commodity's buy and sell fee for a client, with its currency and last change date, as
 * five positional fields. MyToString, MyReadString and MyPropToString share the order commodityNo,
 * bFee, dFee, currencyNo, modifyDate.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 客户费用参数
    /// </summary>
    public class ClientFeeInfo : NetParent
    {
        /// <summary>
        /// 品种代码
        /// </summary>
        public string commodityNo { get; set; }

        /// <summary>
        /// 买手续费
        /// </summary>
        public decimal bFee { get; set; }

        /// <summary>
        /// 卖手续费
        /// </summary>
        public decimal dFee { get; set; }

        /// <summary>
        /// 币种代码
        /// </summary>
        public string currencyNo { get; set; }

        /// <summary>
        /// 最后修改日期
        /// </summary>
        public string modifyDate { get; set; }

        /// <summary>
        /// 信息串化
        /// </summary>
        /// <returns></returns>
        override public string MyToString()
        {
            // The decimal fees are written with the current culture's ToString. For example, a fee
            // of 1.5 appears as "1,5" under a culture with comma decimals, so the reader must
            // parse with the same convention.
            return commodityNo + AIODefines.Split + bFee + AIODefines.Split + dFee + AIODefines.Split + currencyNo + AIODefines.Split + modifyDate;
        }

        /// <summary>
        /// 从字符串读取对象信息
        /// </summary>
        /// <param name="temp"></param>
        override public void MyReadString(string temp)
        {
            // Requires at least five parts; fewer throws IndexOutOfRangeException, and extra parts
            // are ignored.
            string[] s = temp.Split(AIODefines.Split);
            this.commodityNo = s[0];
            this.bFee = CommonFunction.StringToDecimal(s[1]);
            this.dFee = CommonFunction.StringToDecimal(s[2]);
            this.currencyNo = s[3];
            // modifyDate is kept as raw text, with no date parsing.
            this.modifyDate = s[4];
        }

        /// <summary>
        /// 信息属性描述
        /// </summary>
        /// <returns></returns>
        public static string MyPropToString()
        {
            return "commodityNo" + AIODefines.Split + "bFee" + AIODefines.Split + "dFee" + AIODefines.Split + "currencyNo" + AIODefines.Split + "modifyDate";
        }
    }
}
