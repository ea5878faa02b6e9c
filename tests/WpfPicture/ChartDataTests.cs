/*
 * Checks how the minute and tick chart data turn price and volume into Y positions inside their
 * drawing areas, and how the minute line decides whether a time step falls inside a trading break.
 */
using WpfPicture.Minute;
using WpfPicture.Tick;
using Xunit;

namespace Tests.WpfPicture
{
    public class ChartDataTests
    {
        [Fact]
        public void MinuteDataMapsPriceAndVolumeOntoTheirAreas()
        {
            // Price 100 in the range 95 to 105 over a height of 200 gives 10 + (105 − 100) / 10 ×
            // 200 = 110. Price 104 gives 10 + 1 / 10 × 200 = 30.
            MinuteData data = new MinuteData { newPrice = 100, perPrice = 104, tradeVol = 100 };
            data.priceTop = 10;
            data.tradeVolTop = 300;
            data.PriceMaxValue = 105;
            data.PriceMinValue = 95;
            data.PriceScreenHeight = 200;
            data.TradeVolMax = 300;
            data.TradeVolScreenHeight = 60;
            Assert.Equal(110, data.newPriceY, 6);
            Assert.Equal(30, data.perPriceY, 6);
            // Volume 100 out of a maximum of 300 fills a third of the 60-unit band, measured up
            // from its bottom at 300 + 60, giving 360 − 20 = 340.
            Assert.Equal(340, data.tradeVolY, 6);
        }

        [Fact]
        public void MinuteDataWithoutHeightPutsEveryPriceAtZero()
        {
            MinuteData data = new MinuteData { newPrice = 100 };
            data.PriceMaxValue = 105;
            data.PriceMinValue = 95;
            // With no screen height set, a price gets Y 0 even though the range 95 to 105 is set.
            Assert.Equal(0, data.newPriceY);
        }

        [Fact]
        public void TickDataRecomputesItsLinesOnlyWhenTheScaleChanges()
        {
            TickData tick = new TickData { newPrice = 105, perPrice = 102, tradeVol = 250 };
            tick.picTopY = 10;
            tick.picVolTopY = 300;
            tick.PriceMin = 100;
            tick.ScreenTickHeight = 200;
            tick.PriceMax = 110;
            tick.ScreenVolHeight = 100;
            tick.VolMax = 500;
            // Price 105 in the range 100 to 110 over a height of 200 gives 10 + 5 / 10 × 200 =
            // 110. Price 102 gives 10 + 8 / 10 × 200 = 170. Volume 250 out of 500 gives 300 + 100
            // − 50 = 350.
            Assert.Equal(110, tick.newPriceY, 6);
            Assert.Equal(170, tick.perPriceY, 6);
            Assert.Equal(350, tick.tradeVolY, 6);

            // A new price alone leaves the line where it was; the next scale change moves it.
            tick.newPrice = 110;
            Assert.Equal(110, tick.newPriceY, 6);
            // The maximum is set to its current value of 110, which is no change, so the line
            // stays at 110.
            tick.PriceMax = 110;
            Assert.Equal(110, tick.newPriceY, 6);
            tick.PriceMin = 90;
            // A new minimum of 90 recomputes with the price of 110: 10 + 0 / 20 × 200 = 10.
            Assert.Equal(10, tick.newPriceY, 6);
        }

        [Fact]
        public void AStepInsideTheSecondBreakIsAStop()
        {
            // a futures day with a short morning break and a lunch break
            MinuteLineValue value = new MinuteLineValue { marketEndTime = System.DateTime.Parse("2026-12-16 15:00:00"), timeMinutes = 30 };
            // Two breaks: 10:15 to 10:30, then 11:30 to 13:30.
            value.stopBeginList = new System.Collections.Generic.List<MinuteTimeDate> { new MinuteTimeDate { DateValue = "2026-12-16 10:15:00" }, new MinuteTimeDate { DateValue = "2026-12-16 11:30:00" } };
            value.stopEndList = new System.Collections.Generic.List<MinuteTimeDate> { new MinuteTimeDate { DateValue = "2026-12-16 10:30:00" }, new MinuteTimeDate { DateValue = "2026-12-16 13:30:00" } };
            System.DateTime begin = System.DateTime.Parse("2026-12-16 12:00:00");
            System.DateTime end = System.DateTime.Parse("2026-12-16 12:30:00");
            int count;
            // The step from 12:00 to 12:30 lies inside the second break, so it counts as a stop
            // with a count of 0, and its end moves to 13:30, where that break ends.
            Assert.True(value.TimeIsStop(ref begin, ref end, out count));
            Assert.Equal(0, count);
            Assert.Equal(System.DateTime.Parse("2026-12-16 13:30:00"), end);
            // The overload that takes a single time finds 12:00 inside the same break.
            Assert.True(value.TimeIsStop(System.DateTime.Parse("2026-12-16 12:00:00"), out count));
            Assert.Equal(0, count);
        }
    }
}
