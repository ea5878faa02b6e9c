/*
 * Holds one open position for NetParent's text round trip, in the order given by MyPropToString.
 * Unlike the all-string records, some fields here are int and decimal.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 持仓明细: one open position (an opening fill still held), as the trade front lists it (OPENDETAIL).
    /// </summary>
    [Serializable]
    public class HoldDetailResponseInfo : NetParent
    {
        public string FAccount { get; set; }
        public string FClientNo { get; set; }
        public string FExchangeNo { get; set; }
        public string FCommodityNo { get; set; }
        public string FContractNo { get; set; }
        public string FCode { get; set; }
        public string FCurrencyNo { get; set; }
        public string FCurrencyName { get; set; }
        public string FDirect { get; set; }
        /// <summary>
        /// FHoldVol, FHoldPrice, FForciblyClosePrice and holdMargin are typed fields, so reading
        /// them depends on ReadProps converting their text to int or decimal.
        /// </summary>
        public int FHoldVol { get; set; }
        public decimal FHoldPrice { get; set; }
        public decimal FForciblyClosePrice { get; set; }
        public string FHoldType { get; set; }
        public string FMatchDate { get; set; }
        public string FMatchNo { get; set; }
        public string deliveryDate { get; set; }
        public decimal holdMargin { get; set; }

        public override string MyToString()
        {
            return PropsToString(MyPropToString());
        }

        public override void MyReadString(string temp)
        {
            ReadProps(MyPropToString(), temp);
        }

        /// <summary>
        /// A new field needs a property and an entry here, placed where the sender puts it in the
        /// line, because reading and writing both follow this list.
        /// </summary>
        public static new string MyPropToString()
        {
            return "FAccount@FClientNo@FExchangeNo@FCommodityNo@FContractNo@FCode@FCurrencyNo@FCurrencyName@FDirect@FHoldVol@FHoldPrice@FForciblyClosePrice@FHoldType@FMatchDate@FMatchNo@deliveryDate@holdMargin";
        }
    }
}
