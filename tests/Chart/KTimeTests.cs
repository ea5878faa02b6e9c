/*
 * Drives the KTime and KBar chart controls without a visible window. Two small subclasses expose
 * the protected mouse-wheel handler. The helpers build bars whose open, high, low and close are
 * all the same value, plus a time argument with a single one-hour session. The tests cover filling
 * the gap before a later bar, zooming in on a short series, and the day counts the time chart asks
 * its host for when the wheel turns outward.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Chart;
using Xunit;

namespace Tests.Chart
{
    public class KTimeTests
    {
        class WheelChart : KTime
        {
            /// <summary>
            /// Each call sends one wheel notch at a fixed position; a positive delta turns inward
            /// and a negative delta turns outward, as the third test shows.
            /// </summary>
            public void Wheel(int delta) { OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 100, 100, delta)); }
        }

        class WheelBar : KBar
        {
            public void Wheel(int delta) { OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 100, 100, delta)); }
        }

        static DateTime D(int day, int h = 0, int m = 0) { return new DateTime(2024, 3, day, h, m, 0); }

        static Bar B(int day, int h, int m, double close)
        {
            return new Bar { MarketTime = D(day, h, m), TradingTime = D(day, h, m), Open = close, High = close, Low = close, Close = close, Avg = close, Vol = 10 };
        }

        static TimeArg Arg(params Bar[] bars)
        {
            // There is one trading session, from 9:00 to 10:00 on day 4, and the bars are given as
            // they are.
            return new TimeArg { Instrument = "CL", TickPrice = 0.01, LastSettlementPrice = 100, TradingTimeOfADay = new[] { new[] { D(4, 9), D(4, 10) } }, TradingDateToday = D(4), Bars = bars };
        }

        [Fact]
        public void SwitchThenSetLastBarFillsTheMinutesBetween()
        {
            var chart = new KTime { Size = new Size(600, 400) };
            chart.Switch(Arg(B(4, 9, 1, 100), B(4, 9, 2, 101)));
            // The series holds 9:01 and 9:02, then 9:05 arrives. The missing 9:03 and 9:04 are
            // filled with the last close, 101, which gives the closes 100, 101, 101, 101, 103.
            chart.SetLastBar(B(4, 9, 5, 103));
            var bars = chart.getBars();
            Assert.Equal(new double[] { 100, 101, 101, 101, 103 }, bars.Select(b => b.Close));
            Assert.Equal(D(4, 9, 4), bars[3].MarketTime);
        }

        [Fact]
        public void KBarZoomsInOnFewerThanFiftyBarsWithoutThrowing()
        {
            var chart = new WheelBar { Size = new Size(600, 400) };
            // There are thirty hourly bars, fewer than fifty; the test passes as long as the
            // zoom-in below does not throw.
            chart.Switch(new BarArg { Instrument = "CL", Name = "CL", TickPrice = 0.01, Minute = 60, Bars = Enumerable.Range(0, 30).Select(i => B(4, 9, i, 100 + i)).ToArray() });
            chart.Wheel(120);
        }

        [Fact]
        public void WheelingOutPastTheDaysHeldAsksTheHostForOneMore()
        {
            var chart = new WheelChart { Size = new Size(600, 400) };
            // Two bars, on day 1 and on day 4, so the chart starts out holding more than one day.
            chart.Switch(Arg(B(1, 9, 1, 100), B(4, 9, 1, 100)));
            var asked = new List<int>();
            chart.OnMouseWheelOut += asked.Add;
            foreach (var delta in new[] { -120, -120, 120 })
            {
                // Each notch is sent at least 20 ms after the one before it.
                Thread.Sleep(20);
                chart.Wheel(delta);
            }
            // Two outward notches ask for 2 and then 3 days; the inward notch that follows asks
            // for 1.
            Assert.Equal(new[] { 2, 3, 1 }, asked);
        }
    }
}
