using System;

namespace CommonClassLib
{
    /// <summary>
    /// Body of a stop-loss/take-profit request (CommandCode.SETYINGSUN): the holding's contract and
    /// side, the quantity, the loss and profit prices or tick distances, the order type and prices
    /// sent when it triggers, trailing, validity and trigger condition. The stop-loss forms send it
    /// as the request's infoT; the program rebuilds the shown setting from it.
    /// </summary>
    [Serializable]
    public class YingSunRequestInfo : NetParent
    {
        public string yingsunNo { get; set; }
        public string setType { get; set; }
        public string userId { get; set; }
        public string accountNo { get; set; }
        public string status { get; set; }
        public string localNo { get; set; }
        public string exchangeNo { get; set; }
        public string contractNo { get; set; }
        public string buySale { get; set; }
        public string orderQuantity { get; set; }
        public string triggerType { get; set; }
        public string stopLossPrice { get; set; }
        public string stopProfitPrice { get; set; }
        public string stopLossDot { get; set; }
        public string stopProfitDot { get; set; }
        public string isPermanent { get; set; }
        public string orderType { get; set; }
        public decimal stopLossOrderPrice { get; set; }
        public decimal stopProfitOrderPrice { get; set; }
        public string closeFlag { get; set; }
        public string traceFlag { get; set; }
        public decimal openPrice { get; set; }
        public int tracePriceDiff { get; set; }
        public int triggerCondition { get; set; }
        public string activeDateTime { get; set; }

        public override string MyToString()
        {
            return string.Join("@", yingsunNo, setType, userId, accountNo, status, localNo, exchangeNo, contractNo, buySale,
                orderQuantity, triggerType, stopLossPrice, stopProfitPrice, stopLossDot, stopProfitDot, isPermanent, orderType,
                stopLossOrderPrice, stopProfitOrderPrice, closeFlag, traceFlag, openPrice, tracePriceDiff, triggerCondition, activeDateTime);
        }
    }
}
