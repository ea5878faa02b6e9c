using System;

namespace Chart
{
    /// <summary>
    /// One bar of a chart: prices, volume and open interest of one period. MarketTime is the clock
    /// time of the period; TradingTime is the same minute on its trading day, which differs from the
    /// calendar day for night sessions. A bar with no close is empty (a slot with no trade yet).
    /// </summary>
    public class Bar
    {
        public static Bar Empty { get { return new Bar(); } }

        public DateTime MarketTime { get; set; }
        public DateTime TradingTime { get; set; }
        public double Open { get; set; }
        public double High { get; set; }
        public double Low { get; set; }
        public double Close { get; set; }
        /// <summary>Average price of the day up to this bar.</summary>
        public double Avg { get; set; }
        public uint Vol { get; set; }
        /// <summary>Open interest (持仓量).</summary>
        public uint Pos { get; set; }
        public double MA5 { get; set; }
        public double MA10 { get; set; }
        public double MA20 { get; set; }
        public double MA40 { get; set; }
        public double MA60 { get; set; }
        public double VMA5 { get; set; }
        public double VMA10 { get; set; }

        public bool IsEmpty()
        {
            return Close == 0;
        }

        public override string ToString()
        {
            return string.Format("{0:yyyyMMdd HH:mm} ({1:yyyyMMdd}) o:{2} h:{3} l:{4} c:{5} avg:{6} vol:{7} pos:{8}",
                MarketTime, TradingTime, Open, High, Low, Close, Avg, Vol, Pos);
        }
    }
}
