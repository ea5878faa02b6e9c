using System;

namespace CommonClassLib
{
    /// <summary>
    /// 品种交易时间: one trading session of a commodity (or of a whole exchange, exchangeNo) valid up to
    /// expireDate. open/close are "HHmm"; close is closeUncalc moved on by crossday days (e.g. "2630").
    /// </summary>
    public class CommodityTradeTimeInfo : ICloneable
    {
        public string commodityNo { get; set; }
        public string exchangeNo { get; set; }
        public DateTime expireDate { get; set; }
        public int crossday { get; set; }
        public string stage { get; set; }
        public int summerType { get; set; }
        public string open { get; set; }
        public string close { get; set; }
        public string closeUncalc { get; set; }
        public string isNextDay { get; set; }
        public string isTradeDay { get; set; }
        public string TradingSection { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
