using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using FenneLio;
using CommonClassLib;
using IxviVel;
using Xunit;

namespace Tests.IxviVel
{
    public class ChartHistoryTests
    {
        /// <summary>A chart window as the history link sees it: it keeps what it is sent.</summary>
        private class Chart : FormInterface
        {
            public readonly List<InfoData> Got = new List<InfoData>();
            public int AddKey;
            public event InfoEvent.InfoEventHander InfoHandler;
            public void SendInfoToFrom(InfoData obj) { Got.Add(obj); }
            public void setAddKey(int addKey) { AddKey = addKey; }
            public int GetFromKey() { return GlobalFormIDDefine.FormPicMinute; }
        }

        private static string Reply(string id)
        {
            var bars = new ZDMessage { msgType = "M", msgID = id, msgTitle = "RES-E", msgDetail = "2026-12-14 09:30:00,6050,6050.25,6051,6049.75,22,10159" };
            return new NetInfo { code = CommandCode.SENDMSG, infoT = bars.MyToString() }.MyToString();
        }

        [Fact]
        public void AHistoryReplyReachesTheOpenChartsAndNoClosedOne()
        {
            var chart = new Chart();
            GlobalFunctions.AddForm(chart);
            var link = new HistoryServerObj("127.0.0.1", "0", ServerType.HistoryServerFutures, null);
            link.doOneReceivedData(Reply("91"));
            InfoData got = Assert.Single(chart.Got);
            Assert.Equal(InfoType.Pic_Mess_Type_Min_Action, got.InfoType);
            Assert.Equal("91", ((ZDMessage)got.Info).msgID);
            // A chart that closed is taken out of the registries and hears no more replies.
            GlobalFunctions.RemoveForm(chart.AddKey);
            link.doOneReceivedData(Reply("92"));
            Assert.Single(chart.Got);
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// The minute chart of a futures contract against the stand-in's history and quotes: its bars reach the
        /// minute gone by (the live ticks go on from there) and its day menu's D3 draws the last three trade days.
        /// </summary>
        [Fact]
        public void TheMinuteChartsBarsReachTheLastMinuteAndItsD3DrawsThreeDays()
        {
            ProgramInDomain.Run("MinuteChart", program =>
            {
                program.Start();
                program.LoadReferenceData();
                program.TradeLogin("0", "demo", "demo123");
                ProgramInDomain.WaitFor(() => GlobalValues.CurrentUserFutures == "demo", "the trade login failed");
                // the quotes (the chart draws from the settlement price) and the futures history link (its trade
                // sessions, which the chart lays the bars on) as the main window's start makes them
                program.ConnectQuotes();
                program.OnUi(() => program.Main.historyServerObj = new HistoryServerObj("127.0.0.1", program.Servers.FuturesHistory.Port.ToString(), ServerType.HistoryServerFutures, program.Main));
                program.Main.historyServerObj.Connect();
                StockInfo es = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "ES2712");
                ProgramInDomain.WaitFor(() => GlobalFunctions.PaseDecimal(es.oldTradePrice) != 0 && GlobalValues.lstTradeTimeInfo != null && GlobalValues.lstTradeTimeInfo.Count > 0, "no settlement price or trade sessions");
                GlobalValues.currSelectedStockInfo = es;
                FormPicMinute minute = null;
                program.OnUi(() => { minute = new FormPicMinute { BaseForm = new global::IxviVel.SystemLayout.FormDefaultLayout2() }; GlobalFunctions.AddForm(minute); minute.Show(); minute.SendInfoToFrom(new InfoData { InfoType = FormPicMinute.FORM_KEY, Info = es }); });
                global::Chart.KTime chart = Field<global::Chart.KTime>(minute, "kTime1");
                List<global::Chart.Bar> bars = null;
                // read on the window's thread, where the chart takes its ticks
                ProgramInDomain.WaitFor(() => { program.OnUi(() => bars = chart.getBars()); return bars != null; }, "the minute chart got no bars");
                // while ES2712's session runs (sessions.txt: weekdays 06:00 to 05:00 the next morning)
                DateTime now = DateTime.Today.AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute);
                DayOfWeek day = now.DayOfWeek;
                if (now.Hour >= 6 ? day != DayOfWeek.Saturday && day != DayOfWeek.Sunday : now.Hour < 5 && day != DayOfWeek.Sunday && day != DayOfWeek.Monday)
                    Assert.True(bars.Last().MarketTime >= now.AddMinutes(-2) && bars.Last().MarketTime <= DateTime.Now, "the bars end at " + bars.Last().MarketTime);

                // D3 of the day menu, once the chart holds the ten days it asks for after the first
                ProgramInDomain.WaitFor(() => Field<System.Collections.IDictionary>(minute, "tenDayDataDic").Count > 0, "no ten days of bars");
                int days = 0;
                program.OnUi(() => { Field<ContextMenuStrip>(minute, "chartDayMenuStrip").Items[2].PerformClick(); days = Field<int>(chart, "Days"); bars = chart.getBars(); });
                Assert.Equal(3, days);
                Assert.True(bars.Select(b => b.TradingTime.Date).Distinct().Count() >= 3);
                program.OnUi(() => minute.Close());
            });
        }

        /// <summary>A reply the history server splits into chunks reaches the chart whole, every bar of every chunk.</summary>
        [Fact]
        public void AHistoryReplyInChunksReachesTheChartWithAllItsBars()
        {
            var chart = new Chart();
            GlobalFunctions.AddForm(chart);
            var link = new HistoryServerObj("127.0.0.1", "0", ServerType.HistoryServerFutures, null);
            var first = new ZDMessage { msgType = "M", msgID = "94", msgTitle = "RES", msgDetail = "2026-12-14 09:29:00,6050,6050.25,6051,6049.75,22,10159" };
            link.doOneReceivedData(new NetInfo { code = CommandCode.SENDMSG, infoT = first.MyToString() }.MyToString());
            link.doOneReceivedData(Reply("94"));
            InfoData got = Assert.Single(chart.Got);
            GlobalFunctions.RemoveForm(chart.AddKey);
            Assert.Equal(2, new global::BaseLib.MarketDataAnalysis().convertMarketDataFromMessage(new List<string> { ((ZDMessage)got.Info).msgDetail }, MarketConst.MIN01).Count);
        }
    }
}
