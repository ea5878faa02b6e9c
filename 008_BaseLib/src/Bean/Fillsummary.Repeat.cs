/*
 * Holds the fields of one fill summary record as settable properties with no logic of its own.
 * Several values come in pairs, such as FClientFee and FClientFeeDisplay, FMatchPrice and
 * FMatchPriceDisplay, or FMatchVol and FMatchVolDisplay. Nothing here keeps the numeric and text
 * forms in step, so whoever fills the object must set both.
 */
namespace BaseLib.Bean
{
    public class Fillsummary
    {
        public string FSystemNo { get; set; }

        public decimal FClientFee { get; set; }

        public string FClientFeeDisplay { get; set; }

        public decimal FMatchPrice { get; set; }

        public string FMatchPriceDisplay { get; set; }

        public decimal FMatchTotal { get; set; }

        public string STime { get; set; }

        public string FExchangeNo { get; set; }

        public string FDeliveryPeriod { get; set; }

        public string FCurrencyNo { get; set; }

        public string FMatchDate { get; set; }

        public string FCommdityNm { get; set; }

        public string FContractNm { get; set; }

        public string FIsCarryTrade { get; set; }

        public string FIsRiskOrder { get; set; }

        public int FDotNum { get; set; }

        public string FCommodityType { get; set; }

        public string FSettleGroupNo { get; set; }

        public string FMatchVolDisplay { get; set; }

        public int FMatchVol { get; set; }

        /// <summary>
        /// 开平标志
        /// 开仓  买入  0
        /// 平仓  卖出 1
        /// </summary>
        public string FDirectMay { get; set; }

        /// <summary>
        /// A System.Drawing Brush, so this data class depends on that assembly. It is not derived
        /// from FDirectMay or FDirect anywhere in this class.
        /// </summary>
        public System.Drawing.Brush FDirectColor { get; set; }

        public string FMatchNo { get; set; }

        public string FClientNo { get; set; }

        public string FDate { get; set; }

        public string FCommodityNo { get; set; }

        public string FEts { get; set; }

        public string code { get; set; }

        public string FCodeNo { get; set; }

        public string FContractNo { get; set; }

        public string fCodeName { get; set; }

        public string FCodeNm { get; set; }

        public decimal FProductDot { get; set; }

        /// <summary>
        /// FDirect, fDirectShow and FDirectDisplay are independent properties, and setting one does
        /// not change the others.
        /// </summary>
        public string FDirect { get; set; }

        public string fDirectShow { get; set; }

        public string FDirectDisplay { get; set; }

        public string name { get; set; }

        /// <summary>
        /// 开平仓
        /// </summary>
        public string FEtsDis { get; set; }

        public string royalty { get; set; }
    }
}
