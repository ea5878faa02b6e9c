/*
 * Holds a modify-order reply for NetParent's text round trip. Every field is a string, in the
 * order MyPropToString lists them.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// 改单应答: the reply to a modify order (MODIFY): the order with its new quantity, price and trigger price.
    /// </summary>
    [Serializable]
    public class ModifyResponseInfo : NetParent
    {
        public string userId { get; set; }
        public string accountNo { get; set; }
        public string orderNo { get; set; }
        public string modifyNo { get; set; }
        public string exchangeCode { get; set; }
        public string code { get; set; }
        public string buySale { get; set; }
        public string orderNumber { get; set; }
        public string orderPrice { get; set; }
        public string tradeType { get; set; }
        public string priceType { get; set; }
        public string modifyDate { get; set; }
        public string modifyTime { get; set; }
        public string errorCode { get; set; }
        public string FIsRiskOrder { get; set; }
        /// <summary>
        /// triggerPrice and modifyTriggerPrice are separate fields, adjacent at the end of the
        /// list, so the reply can carry both values.
        /// </summary>
        public string triggerPrice { get; set; }
        public string modifyTriggerPrice { get; set; }

        public override string MyToString()
        {
            return PropsToString(MyPropToString());
        }

        public override void MyReadString(string temp)
        {
            ReadProps(MyPropToString(), temp);
        }

        /// <summary>
        /// As in the other records, this static list is hidden with new and is passed by both
        /// MyToString and MyReadString, so writing and reading always use one order; new fields go
        /// in both this list and the properties.
        /// </summary>
        public static new string MyPropToString()
        {
            return "userId@accountNo@orderNo@modifyNo@exchangeCode@code@buySale@orderNumber@orderPrice@tradeType@priceType@modifyDate@modifyTime@errorCode@FIsRiskOrder@triggerPrice@modifyTriggerPrice";
        }
    }
}
