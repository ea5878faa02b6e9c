using System;
using System.Collections.Generic;

namespace Chart
{
    /// <summary>
    /// The clock time of a bar from its minute on its trading day.
    /// </summary>
    public static class ChartHelper
    {
        /// <summary>
        /// The clock time of a minute of a trading day, between the day's first and last bar: the
        /// minute on the first bar's date, or on the next date when that is before the first bar.
        /// </summary>
        public static DateTime GetMarketTime(DateTime tradingTime, DateTime firstMarketTime, DateTime lastMarketTime, DateTime[][] periods)
        {
            var time = firstMarketTime.Date + tradingTime.TimeOfDay;
            if (time < firstMarketTime)
                time = time.AddDays(1);
            return time > lastMarketTime ? lastMarketTime : time;
        }
    }
}
