/*
 * Holds one summary record as plain auto-properties, mostly strings, that raise no change
 * notifications. Several values come in a raw form and a display form, such as FMatchPrice with
 * FMatchPriceDisplay. Nothing in the class ties one form to the other, so whoever fills the record
 * must set both.
 */
namespace BaseLib.Bean
{
    using System.Drawing;
    using BaseLib;

    public partial class Fillsummary
    {
        /// <summary>
        /// FClientFee and FClientFeeDisplay are set independently, and changing the decimal does
        /// not update the text.
        /// </summary>
        public decimal FClientFee { get; set; }

        public string FClientFeeDisplay { get; set; }

        public decimal FMatchPrice { get; set; }

        public string FMatchPriceDisplay { get; set; }

        public decimal FMatchTotal { get; set; }

        public string STime { get; set; }

        public string FSystemNo { get; set; }

        public string FExchangeNo { get; set; }

        public string FDeliveryPeriod { get; set; }

        public string FCurrencyNo { get; set; }

        public string FMatchDate { get; set; }

        public string FCommdityNm { get; set; }

        public string FContractNm { get; set; }

        public string FIsCarryTrade { get; set; }

        public string FIsRiskOrder { get; set; }

        /// <summary>
        /// FDotNum and FProductDot are separate members, an int and a decimal, with no link between
        /// them.
        /// </summary>
        public int FDotNum { get; set; }

        public string FCommodityType { get; set; }

        public string FSettleGroupNo { get; set; }

        public string FMatchVolDisplay { get; set; }

        public int FMatchVol { get; set; }

        public string FDirectMay { get; set; }

        /// <summary>
        /// A fully qualified System.Drawing brush, unlike the System.Windows.Media brushes in
        /// AccountInfoInner.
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

        public string FDirect { get; set; }

        public string fDirectShow { get; set; }

        public string FDirectDisplay { get; set; }

        public string name { get; set; }

        public string FEtsDis { get; set; }

        public string royalty { get; set; }
    }
}
