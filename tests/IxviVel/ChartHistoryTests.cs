using System.Collections.Generic;
using BaseLib;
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
    }
}
