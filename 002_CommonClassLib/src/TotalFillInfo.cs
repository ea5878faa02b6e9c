/*
 * Represents one historical securities fill for a client as ten positional fields: commodity, fill
 * number, direction, volume, price, offset, fee, currency and exchange. MyToString writes them,
 * MyReadString reads them back by index, and MyPropToString gives the header, all in one order.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 证券历史成交通知
    /// </summary>
    public class TotalFillInfo : NetParent
    {
        /// <summary>
        /// 客户号
        /// </summary>
        public string FClientNo { get; set; }
        /// <summary>
        /// 品种代码
        /// </summary>
        public string FCommodityNo { get; set; }
        /// <summary>
        /// 成交号
        /// </summary>
        public string FContractNo { get; set; }
        /// <summary>
        /// 报单方向
        /// </summary>
        public string FDirect { get; set; }
        /// <summary>
        /// 成交量
        /// </summary>
        public int FMatchVol { get; set; }
        /// <summary>
        /// 成交价
        /// </summary>
        public decimal FMatchPrice { get; set; }
        /// <summary>
        /// 交易方式
        /// </summary>
        public string FOffset { get; set; }
        /// <summary>
        /// 费用
        /// </summary>
        public decimal FFee { get; set; }//费用
        /// <summary>
        /// 币种代码
        /// </summary>
        public string FCurrencyNo { get; set; }//币种代码
        /// <summary>
        /// 交易所代码
        /// </summary>
        public string FExchangeNo { get; set; }//交易所代码

        /// <summary>
        /// 信息串化
        /// </summary>
        /// <returns></returns>
        public override string MyToString()
        {
            // FMatchVol, FMatchPrice and FFee are written with culture-dependent ToString. For
            // example, a price of 12.5 becomes "12,5" under a comma-decimal culture.
            return FClientNo + AIODefines.Split + FCommodityNo + AIODefines.Split + FContractNo + AIODefines.Split + FDirect + AIODefines.Split + FMatchVol + AIODefines.Split + FMatchPrice + AIODefines.Split + FOffset + AIODefines.Split + FFee + AIODefines.Split + FCurrencyNo + AIODefines.Split + FExchangeNo;
        }

        /// <summary>
        /// 从字符串读取对象信息
        /// </summary>
        /// <param name="temp"></param>
        public override void MyReadString(string temp)
        {
            // Needs at least ten parts; fewer throws IndexOutOfRangeException, and extra parts are
            // ignored.
            string[] strArr = temp.Split(AIODefines.Split);
            this.FClientNo = strArr[0];
            this.FCommodityNo = strArr[1];
            this.FContractNo = strArr[2];
            this.FDirect = strArr[3];
            // Convert.ToInt32 throws FormatException on empty or non-numeric text and
            // OverflowException beyond int range. A volume of "" or "1.5" therefore stops the read
            // with the first four fields already set.
            this.FMatchVol = System.Convert.ToInt32(strArr[4]);
            // Convert.ToDecimal parses with the current culture, so "12.5" written under one
            // culture may fail or be misread under another. The same holds for FFee.
            this.FMatchPrice = System.Convert.ToDecimal(strArr[5]);
            this.FOffset = strArr[6];
            this.FFee = System.Convert.ToDecimal(strArr[7]);
            this.FCurrencyNo = strArr[8];
            this.FExchangeNo = strArr[9];

        }

        /// <summary>
        /// 信息属性描述
        /// </summary>
        /// <returns></returns>
        public static string MyPropToString()
        {
            // Lists the names in the same ten-field order as MyToString.
            return "FClientNo" + AIODefines.Split + "FCommodityNo" + AIODefines.Split + "FContractNo" + AIODefines.Split + "FDirect" + AIODefines.Split + "FMatchVol" + AIODefines.Split + "FMatchPrice" + AIODefines.Split + "FOffset" + AIODefines.Split + "FFee" + AIODefines.Split + "FCurrencyNo" + AIODefines.Split + "FExchangeNo";
        }
    }
}
