/*
 * Carries one fill as flat string properties that NetParent turns to and from text. MyToString and
 * MyReadString hand PropsToString and ReadProps the same '@'-joined name list, so that one list
 * fixes the field order in both directions.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 成交回报: one fill, as the trade front pushes it (FILLEDCAST) and lists it (FILLEDSEARCH), one '@'-separated
    /// line of the fields in MyPropToString order.
    /// </summary>
    [Serializable]
    public class FilledResponseInfo : NetParent
    {
        /// <summary>
        /// Every field is a string, including quantities, prices, dates and times, so whoever reads
        /// this record parses them.
        /// </summary>
        public string userId { get; set; }
        public string accountNo { get; set; }
        public string filledNo { get; set; }
        public string orderNo { get; set; }
        public string systemNo { get; set; }
        public string localNo { get; set; }
        public string exchangeCode { get; set; }
        public string code { get; set; }
        public string buySale { get; set; }
        public string filledNumber { get; set; }
        public string filledPrice { get; set; }
        public string filledDate { get; set; }
        public string filledTime { get; set; }
        public string commsion { get; set; }
        public string HTSCode { get; set; }
        public string errorCode { get; set; }
        public string deliveryDate { get; set; }
        public string filledType { get; set; }
        public string orderType { get; set; }
        public string validDate { get; set; }
        public string addReduce { get; set; }
        public string FillBrokerList { get; set; }

        public override string MyToString()
        {
            return PropsToString(MyPropToString());
        }

        public override void MyReadString(string temp)
        {
            ReadProps(MyPropToString(), temp);
        }

        /// <summary>
        /// Each entry must match a property name exactly, commsion included. A reordered entry
        /// moves a value into the wrong property. Because the method is static and marked new, it
        /// hides NetParent's MyPropToString, so code that calls it through this type gets this
        /// list.
        /// </summary>
        public static new string MyPropToString()
        {
            return "userId@accountNo@filledNo@orderNo@systemNo@localNo@exchangeCode@code@buySale@filledNumber@filledPrice@filledDate@filledTime@commsion@HTSCode@errorCode@deliveryDate@filledType@orderType@validDate@addReduce@FillBrokerList";
        }
    }
}
