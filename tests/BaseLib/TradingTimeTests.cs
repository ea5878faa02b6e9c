using System;
using System.Collections.Generic;
using BaseLib;
using Xunit;

namespace Tests.BaseLib
{
    public class TradingTimeTests
    {
        static DateTime D(int day, int h = 0, int m = 0) { return new DateTime(2024, 3, day, h, m, 0); }

        [Fact]
        public void ATradingDayWithANightSessionIsDatedByTheNightItOpened()
        {
            // Friday 21:00 to Saturday 01:00, then Monday 09:00-15:00; the minute chart signs the
            // second session as the trading day's ("1" and the config's "y").
            var periods = new[] { new[] { D(1, 21), D(2, 1) }, new[] { D(4, 9), D(4, 15) } };
            var holidays = new Dictionary<DateTime, DateTime[]>();
            Assert.Equal(D(1, 21, 30), GlobalFunctions.GetTradingTime(D(1, 21, 30), periods, "1y", holidays));
            Assert.Equal(D(1, 0, 30), GlobalFunctions.GetTradingTime(D(2, 0, 30), periods, "1y", holidays));
            Assert.Equal(D(1, 9, 30), GlobalFunctions.GetTradingTime(D(4, 9, 30), periods, "1y", holidays));
            // Sessions within one date keep each minute on its own date.
            var day = new[] { new[] { D(4, 9), D(4, 11, 30) }, new[] { D(4, 13, 30), D(4, 15) } };
            Assert.Equal(D(5, 14), GlobalFunctions.GetTradingTime(D(5, 14), day, "1y", holidays));
        }
    }
}
