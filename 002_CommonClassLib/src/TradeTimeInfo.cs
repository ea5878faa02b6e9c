using System;

namespace CommonClassLib
{
    /// <summary>
    /// 交易时间: the server's trade date and its open and close time (GetTradeTime reply).
    /// </summary>
    [Serializable]
    public class TradeTimeInfo : NetParent
    {
        public string tradeDate { get; set; }
        public string openTime { get; set; }
        public string closeTime { get; set; }

        public override string MyToString()
        {
            return PropsToString(MyPropToString());
        }

        public override void MyReadString(string temp)
        {
            ReadProps(MyPropToString(), temp);
        }

        public static new string MyPropToString()
        {
            return "tradeDate@openTime@closeTime";
        }
    }
}
