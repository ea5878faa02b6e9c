/*
 * Holds one strategy leg's fields. MyToString passes the name list from MyPropToString to the
 * inherited PropsToString, so that list decides which properties are written and in what order.
 */
using System;
using CommonClassLib;

namespace IxviVel
{
    /// <summary>
    /// 策略明细：one leg of a strategy as the strategy server stores it (setStrategyDetail) and lists
    /// it back (GetStrategyDetailList), one '@'-separated line in the order MyPropToString names.
    /// </summary>
    [Serializable]
    public class StrategyInfoDetailInfo : NetParent
    {
        public string userId { get; set; }
        public string fCode { get; set; }
        public string fKeyId { get; set; }
        public string exchangeNo { get; set; }
        public string code { get; set; }
        public int indexNo { get; set; }
        public int direct { get; set; }
        public int model { get; set; }
        public int priceType { get; set; }
        public decimal quantity { get; set; }
        public int mainRange { get; set; }
        public string tradeUserId { get; set; }
        public string tradeUserPwd { get; set; }
        public string tradeBroker { get; set; }
        public string tradeServer { get; set; }
        public string codeType { get; set; }
        public decimal priceTolerance { get; set; }

        /// <summary>
        /// "new" hides the base class's static method, so a call made through the NetParent type
        /// still gets the base list. MyToString calls this class's version directly.
        /// </summary>
        public static new string MyPropToString()
        {
            // A property that is added to the class but not to this string is left out of the list
            // MyToString passes on.
            return "userId@fCode@fKeyId@exchangeNo@code@indexNo@direct@model@priceType@quantity@mainRange@tradeUserId@tradeUserPwd@tradeBroker@tradeServer@codeType@priceTolerance";
        }

        public override string MyToString()
        {
            return PropsToString(MyPropToString());
        }
    }
}
