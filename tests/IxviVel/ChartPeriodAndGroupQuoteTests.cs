using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using BaseLib;
using CommonClassLib;
using GroupTradeLib;
using GroupTradeLib.Models;
using GroupTradeLib.UIController;
using IxviVel;
using VelnoVik.Tractor;
using Xunit;

namespace Tests.IxviVel
{
    public class ChartPeriodAndGroupQuoteTests
    {
        /// <summary>
        /// The toolbar's K-line periods on the shown main window with ES2712 selected: after 历史K线, each of 1分, 5分,
        /// 30秒 (built from the ticks) and 日 has the K-line ask the history server for its own period.
        /// </summary>
        [Fact]
        public void EachToolbarPeriodHasTheKLineAskForIt()
        {
            ProgramInDomain.Run("KLinePeriods", program =>
            {
                program.Start();
                program.LoadReferenceData();
                program.OnUi(() => { program.Main.initMainFormDisplay(); program.Main.Show(); });
                program.ConnectQuotes();
                program.OnUi(() => program.Main.historyServerObj = new HistoryServerObj("127.0.0.1", program.Servers.FuturesHistory.Port.ToString(), ServerType.HistoryServerFutures, program.Main));
                program.Main.historyServerObj.Connect();
                ProgramInDomain.WaitFor(() => GlobalValues.lstTradeTimeInfo != null && GlobalValues.lstTradeTimeInfo.Count > 0, "no trade sessions");
                StockInfo es = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "ES2712");
                program.OnUi(() => GlobalValues.DefaultLayoutForm.handler.SetCurrSelectedStockInfo(es, 0));
                var asked = new List<string>();
                DummyDoc.EventHandler += (o, e) => { if (o is global::FenneLio.FormPicKLine && e.EventArg.InfoType == 2008) lock (asked) asked.Add(((ZDMessage)e.EventArg.Info).msgDetail); };
                object toolbar = FormatterServices.GetUninitializedObject(typeof(ZDToolbarControl));
                foreach (var button in new[] { Tuple.Create(MenuOption.Menu_PicKLineHistory, "D1"), Tuple.Create(MenuOption.Menu_PicKLineOneMinute, "M1"),
                    Tuple.Create(MenuOption.Menu_PicKLineFiveMinute, "M5"), Tuple.Create(MenuOption.Menu_PicKLineSecond30, "T"), Tuple.Create(MenuOption.Menu_PicKLineday, "D1") })
                {
                    lock (asked) asked.Clear();
                    program.OnUi(() => program.Main.Info_InfoHandler(toolbar, new InfoEvent(new InfoData { InfoType = InfoTypeConst.OpToolbarClickAction, Info = button.Item1 })));
                    ProgramInDomain.WaitFor(() => { lock (asked) return asked.Any(d => d.Split(',')[2] == button.Item2); }, button.Item1 + " did not ask for " + button.Item2);
                }
            });
        }

        /// <summary>The leader's connection as the program hands it over: sends are kept, replies are fed in.</summary>
        private class LeaderLine : ClientConnectionBase
        {
            public override bool sendData(NetInfo obj) { return true; }
            public void Reply(NetInfo info)
            {
                ServerWaitReceivedDataQueue.Enqueue(info.MyToString());
                doReceivedData();
            }
        }

        /// <summary>
        /// Trade mode 7 (group trading) has no futures trade window: a contract chosen before its first quote came gets
        /// its quotes in the group window all the same, and a 对手价 group buy of 分配下单 goes out.
        /// </summary>
        [Fact]
        public void AGroupBuyAtTheCounterPriceTakesTheQuoteOfTheContractChosenInTradeMode7()
        {
            ProgramInDomain.Run("GroupQuote", program =>
            {
                var line = new LeaderLine();
                var inserted = new List<string>();
                TradeUIController.OnMemberInsertLogAdded += l => inserted.Add(l.AccountName + ":" + l.Volume + ":" + l.Instrument);
                RunningManagement.Start(line);
                try
                {
                    line.Reply(new NetInfo { code = CommandCode.LOGIN, errorCode = "00000", infoT = CommonClassLib.CommonFunction.ObjectListToString(new List<NetParent> { new LoginResponseInfo { userId = "L" } }) });
                    var xml = new XmlDocument();
                    xml.LoadXml("<GroupTrade><BelongTo>L</BelongTo><AllMembers><Member>A:p:</Member></AllMembers><AllGroups><Group><ID>G</ID><Name>G</Name><StrategyType>"
                        + (int)TradeStrategy.SeparatePercent + "</StrategyType><Follower><LoginUser>A</LoginUser><LoginPassword>p</LoginPassword><StrategyValue>1</StrategyValue></Follower></Group></AllGroups></GroupTrade>");
                    RunningManagement.RegisterData(xml);
                    TradeMember.GetInstance("A").IsLogin = true;
                    program.Start();
                    program.LoadReferenceData();
                    program.OnUi(() => { program.Main.initMainFormDisplay(); program.Main.Show(); });
                    // demo's login, with the rights its quotes are shown by
                    program.TradeLogin("0", "demo", "demo123");
                    ProgramInDomain.WaitFor(() => GlobalValues.CurrentUserFutures == "demo", "the trade login failed");
                    ProgramInDomain.WaitFor(() => GlobalValues.linkageFlag, "the windows are not linked");
                    program.OnUi(() => typeof(FormMain).GetMethod("ChgMainWinDispWithOutConfig", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(program.Main, new object[] { 7, false }));
                    var tractor = (Form_Tractor)GlobalFunctions.getFormByFormKey(Form_Tractor.FORM_KEY);
                    var block = (Block_Trade)typeof(Form_Tractor).GetField("block_Trade2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tractor);
                    // ES2712 chosen before its first quote came, then its quote as the quote loop refreshes it
                    StockInfo es = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "ES2712");
                    program.OnUi(() => { block.SetStyle(2, "G"); GlobalValues.currSelectedStockInfo = es; program.Main.SynchroStockInfo(); });
                    es.SetMarketData(new MarketInfo { code = "ES2712", type = "Z", buyPrice = "6050", buyNumber = "3", salePrice = "6050.25", saleNumber = "4", currPrice = "6050.25" });
                    es.freshMarket();
                    program.OnUi(() =>
                    {
                        // the confirmation is answered OK
                        var timer = new Timer { Interval = 100 };
                        timer.Tick += (s, e) => { foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) modal.DialogResult = DialogResult.OK; };
                        timer.Start();
                        typeof(Block_Trade).GetMethod("BuyButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(block, new object[] { null, EventArgs.Empty });
                        timer.Dispose();
                    });
                    Assert.Equal(new[] { "A:1:ES2712" }, inserted);
                }
                finally
                {
                    // on the window thread, as the program stops it: its stop raises the group windows' events, which
                    // wait for the window thread, while their painting waits for the stop's lock
                    program.OnUi(() => RunningManagement.Stop());
                }
            });
        }
    }
}
