using System;

namespace Chart
{
    /// <summary>
    /// What KTime.Switch and KTime.Refresh show: the instrument, its sessions and bars, and the
    /// look. A null (or unset) value leaves the chart's current one.
    /// </summary>
    public class TimeArg
    {
        public string Instrument { get; set; }
        public double TickPrice { get; set; }
        /// <summary>Base of the fractional part of prices (e.g. 0.32 for 32nds); null or 1 is decimal.</summary>
        public double? TailSystem { get; set; }
        /// <summary>Sessions of a trading day, each {start, end}.</summary>
        public DateTime[][] TradingTimeOfADay { get; set; }
        public double? LastSettlementPrice { get; set; }
        public DateTime? SelectDate { get; set; }
        public int? ShowDays { get; set; }
        public DateTime? TradingDateToday { get; set; }
        public Bar[] Bars { get; set; }
        public TimeStyle Style { get; set; }
        public TimeText Text { get; set; }
        /// <summary>Whether chart orders may be placed at market price.</summary>
        public bool IsSupportMarketType { get; set; }
        /// <summary>Whether the close button is drawn in the title.</summary>
        public bool IsDrawCloseImage { get; set; } = true;
        /// <summary>Whether the chart takes the focus when the mouse enters it.</summary>
        public bool MouseEnterGetFocus { get; set; }
        /// <summary>Smallest order volume of the instrument.</summary>
        public uint VolumeUnit { get; set; } = 1;
        /// <summary>Whether the instrument is a Hong Kong index (set by the minute chart).</summary>
        public bool isStockIndex { get; set; }
    }
}
