using System;
using System.Collections.Generic;

namespace Chart
{
    /// <summary>
    /// Conversions between the clock time of a bar and its minute on its trading day.
    /// </summary>
    public static class ChartHelper
    {
        /// <summary>
        /// The minute of marketTime on its trading day. periods are the sessions of one trading
        /// day with their dates; indexOfTradingDay ("2y") names the session whose date is the
        /// trading date, so a session on an earlier date (a night session) belongs to the day of
        /// that session. A day that falls on a weekend or in holidays moves on to the next open day.
        /// source names the caller and is not used.
        /// </summary>
        public static DateTime GetTradingTime(DateTime marketTime, DateTime[][] periods, string indexOfTradingDay, Dictionary<DateTime, DateTime[]> holidays, string source)
        {
            if (periods == null || periods.Length == 0)
                return marketTime;
            int index;
            if (!int.TryParse(indexOfTradingDay.TrimEnd('y', 'n', 'Y', 'N'), out index) || index < 0 || index >= periods.Length)
                index = periods.Length - 1;

            int offset = 0;
            var time = marketTime.TimeOfDay;
            foreach (var p in periods)
            {
                var start = p[0].TimeOfDay;
                var end = p[1].TimeOfDay;
                bool inside = start <= end ? time >= start && time <= end : time >= start || time <= end;
                if (!inside) continue;
                // A session past midnight: its part after midnight is one day later than its start.
                int afterMidnight = start > end && time <= end ? 1 : 0;
                offset = (periods[index][0].Date - p[0].Date).Days - afterMidnight;
                break;
            }
            if (offset == 0)
                return marketTime;
            var day = marketTime.Date.AddDays(offset);
            while (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday || (holidays != null && holidays.ContainsKey(day)))
                day = day.AddDays(1);
            return day + new TimeSpan(marketTime.Hour, marketTime.Minute, marketTime.Second);
        }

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
