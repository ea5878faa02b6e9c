/*
 * Holds one settlement position record and turns it into and back from a single '@'-separated
 * string. MyToString writes sixteen fields in a fixed order, and MyReadString reads them back by
 * position in that same order. MyPropToString and MyProperty return the matching field names, in
 * the same order, with two different separators. FCodeNo and FDirectDisplay are read-only values
 * worked out from other properties, so they are never stored or sent.
 */
using System;
using HPSocketCS;
using System.Collections.Concurrent;

namespace CommonClassLib
{
    //结算属性定义表（TyHold）
    public class SettleTyHold : NetParent
    {
        /// <summary>
        /// 持仓编号 ‘System’
        /// </summary>
        public string FHoldNo { get; set; }
        /// <summary>
        /// 客户代码 ‘Account’
        /// </summary>
        public string FClientNo { get; set; }
        /// <summary>
        /// 持仓日期 ‘System’
        /// </summary>
        public DateTime FDate { get; set; }
        /// <summary>
        /// 开仓日期 ‘System’
        /// </summary>
        public DateTime FOpenDate { get; set; }
        /// <summary>
        /// 交易所编号 ‘Base’
        /// </summary>
        public string FExchangeNo { get; set; }
        /// <summary>
        /// 合约代码 ‘Base’
        /// </summary>
        public string FContractNo { get; set; }
        /// <summary>
        /// 总合约代码 ‘Base’
        /// </summary>
        public string FCodeNo
        {
            // The key is the commodity code plus a suffix. For example, FCommodityNo "CA" with
            // FExchangeNo "LME" and FDeliveryPeriod "3M" gives "CA3M". On any other exchange, "CA"
            // plus FContractNo "2406" gives "CA2406".
            get 
            {
                // The comparison is exact and case-sensitive, so "lme" takes the FContractNo
                // branch.
                if(FExchangeNo == "LME")
                    return FCommodityNo + FDeliveryPeriod;
                else
                    return FCommodityNo + FContractNo;
            }
        }
        /// <summary>
        /// 客户持仓方向 ‘System’
        /// 1 持买 2 持卖’
        /// </summary>
        public string FDirect { get; set; }
        /// <summary>
        /// 客户持仓方向
        /// </summary>
        public string FDirectDisplay 
        { 
            // Maps the stored code to display text. "1" gives the buy label, "2" gives the sell
            // label, and null or any other value gives an empty string.
            get
            {
                if (FDirect == "1")
                    return "持买";
                else if (FDirect == "2")
                    return "持卖";
                else
                    return "";
            }
        }
        /// <summary>
        /// 持仓量 ‘Double’
        /// </summary>
        public int FholdVol { get; set; }
        /// <summary>
        /// 开仓价 ‘Double’
        /// </summary>
        public decimal FHoldPrice { get; set; }
        /// <summary>
        /// 开仓价
        /// </summary>
        public string FHoldPriceDisplay { get; set; }
        /// <summary>
        /// 持仓总价 ‘Double’
        /// </summary>
        public decimal FHoldTotal { get; set; }
        /// <summary>
        /// 昨日结算价 ‘Double’
        /// </summary>
        public decimal FSettlePrice { get; set; }
        /// <summary>
        /// 持仓盈亏 ‘Double’
        /// </summary>
        public decimal FHoldProfit { get; set; }
        /// <summary>
        /// 保证金 ‘Double’
        /// </summary>
        public decimal FClientDeposit { get; set; }
        /// <summary>
        /// 商品名称 ‘System’
        /// </summary>
        public string FCommodityNo { get; set; }
        /// <summary>
        /// 成交方式 ‘System’
        /// </summary>
        public string FMatchWay { get; set; }
        /// <summary>
        /// 交割期（LME专用字段）
        /// </summary>
        public string FDeliveryPeriod { get; set; }
        /// <summary>
        /// 币种（为匹配移动端临时加入）
        /// </summary>
        public string FCurrencyNo { get; set; }


        /// <summary>
        /// 将结算持仓信息拼成字符串。
        /// </summary>
        /// <returns>转字符串</returns>
        public override string MyToString()
        {
            // The field order here must match MyReadString's indexes and the name lists below.
            // FHoldTotal and FHoldPriceDisplay are not written, so they are not carried across. A
            // null string property becomes an empty segment.
            return FHoldNo + "@" + FClientNo + "@" + FDate.ToString() + "@" + FContractNo + "@" + FDirect +
                "@" + FholdVol.ToString() + "@" + FHoldPrice.ToString() + "@" + FSettlePrice.ToString() + "@" 
                + FHoldProfit.ToString() + "@" + FClientDeposit.ToString() + "@" + FCommodityNo + "@" + FOpenDate.ToString()
                + "@" + FExchangeNo + "@"+FMatchWay + "@" + FDeliveryPeriod + "@" + FCurrencyNo;
        }
        /// <summary>
        /// 将字符串转成结算持仓信息
        /// </summary>
        /// <param name="temp"></param>
        public override void MyReadString(string temp)
        {
            // Fields are read by position alone, so the input needs at least 15 segments or the
            // indexing throws.
            string[] a = temp.Split('@');
            FHoldNo = a[0];
            FClientNo = a[1];
            // Dates are read with the project's own parser, which must accept the text
            // DateTime.ToString produced in MyToString.
            FDate = CommonFunction.PaseDateTime(a[2]);
            FContractNo = a[3];
            FDirect = a[4];
            FholdVol = CommonFunction.StringToInt(a[5]);
            FHoldPrice = CommonFunction.StringToDecimal(a[6]);
            FSettlePrice = CommonFunction.StringToDecimal(a[7]);
            FHoldProfit = CommonFunction.StringToDecimal(a[8]);
            FClientDeposit = CommonFunction.StringToDecimal(a[9]);
            FCommodityNo = a[10];
            FOpenDate = CommonFunction.PaseDateTime(a[11]);
            FExchangeNo = a[12];
            FMatchWay = a[13];
            FDeliveryPeriod = a[14];
            // The currency field is optional, so a 15-field string still loads and leaves
            // FCurrencyNo unchanged.
            if (a.Length > 15)
                FCurrencyNo = a[15];
        }
        /// <summary>
        /// 结算持仓对象属性字符串，以@隔开
        /// </summary>
        /// <returns></returns>
        public static string MyPropToString()
        {
            // Lists the sixteen field names in the same order as MyToString, so names and values
            // can be paired by index.
            return "FHoldNo@FClientNo@FDate@FContractNo@FDirect@FholdVol@FHoldPrice@FSettlePrice@FHoldProfit@" +
                "FClientDeposit@FCommodityNo@FOpenDate@FExchangeNo@FMatchWay@FDeliveryPeriod@FCurrencyNo";
        }
        /// <summary>
        /// 结算持仓对象属性字符串，以[^@^]隔开
        /// </summary>
        /// <returns></returns>
        public static string MyProperty()
        {
            // Same sixteen names and order as MyPropToString, but joined with the multi-character
            // separator "[^@^]".
            return "FHoldNo[^@^]FClientNo[^@^]FDate[^@^]FContractNo[^@^]FDirect[^@^]FholdVol[^@^]FHoldPrice" +
                "[^@^]FSettlePrice[^@^]FHoldProfit[^@^]FClientDeposit[^@^]FCommodityNo[^@^]FOpenDate" +
                "[^@^]FExchangeNo[^@^]FMatchWay[^@^]FDeliveryPeriod[^@^]FCurrencyNo";
        }
    }
}
