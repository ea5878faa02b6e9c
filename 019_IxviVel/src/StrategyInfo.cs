/*
 * Carries one strategy's settings as a serializable NetParent. It converts to and from text
 * through the base helpers PropsToString and ReadProps, both driven by the name list from
 * MyPropToString. Writing and reading share that one list, so a property left out of it is carried
 * by neither. Reordering the list changes the layout that both sides must agree on.
 */
using System;
using CommonClassLib;

namespace IxviVel
{
    /// <summary>
    /// 策略信息：a strategy's header as the strategy server stores it (setStrategy) and lists it
    /// back (GetStrategyList), one '@'-separated line in the order MyPropToString names.
    /// </summary>
    [Serializable]
    public class StrategyInfo : NetParent
    {
        public string userId { get; set; }
        public string fCode { get; set; }
        public string fKeyId { get; set; }
        public string fName { get; set; }
        public int innerProtect { get; set; }
        public int passiveFailCloseMainLeg { get; set; }
        public string priceFormula { get; set; }
        public int priceType { get; set; }
        public int priceTypeDetailType { get; set; }
        public int triggerMethod { get; set; }
        public string setType { get; set; }
        public int recoverPriceMethod { get; set; }
        public int recoverPriceSeconds { get; set; }
        public int slipPoint { get; set; }
        public decimal minChangePrice { get; set; }
        public int dotLen { get; set; }

        /// <summary>
        /// Because this is static and declared new, only calls through this class see this list, as
        /// the two overrides below do. A call through NetParent gets the base list.
        /// </summary>
        public static new string MyPropToString()
        {
            return "userId@fCode@fKeyId@fName@innerProtect@passiveFailCloseMainLeg@priceFormula@priceType@priceTypeDetailType@triggerMethod@setType@recoverPriceMethod@recoverPriceSeconds@slipPoint@minChangePrice@dotLen";
        }

        public override string MyToString()
        {
            return PropsToString(MyPropToString());
        }

        public override void MyReadString(string temp)
        {
            ReadProps(MyPropToString(), temp);
        }
    }
}
