using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BaseLib;
using CommonClassLib;
using GroupTradeLib;
using GroupTradeLib.Models;
using GroupTradeLib.UIController;
using VelnoVik.Tractor;
using Xunit;

namespace Tests.VelnoVik
{
    /// <summary>
    /// The group-trading window's order block: a group order as its buy button builds it from the
    /// quote and its boxes, split among the group's members by the group's allocation.
    /// </summary>
    public class TractorTests
    {
        /// <summary>The leader's connection as the program hands it over: sends are kept, replies are fed in.</summary>
        private class LeaderLine : ClientConnectionBase
        {
            public readonly List<NetInfo> Sent = new List<NetInfo>();
            public override bool sendData(NetInfo obj) { lock (Sent) Sent.Add(obj); return true; }
            public void Reply(NetInfo info)
            {
                ServerWaitReceivedDataQueue.Enqueue(info.MyToString());
                doReceivedData();
            }
        }

        /// <summary>Runs a button's handler, answering its confirmation OK.</summary>
        private static void ClickAnsweringOk(object block, Type type, string handler)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    modal.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                type.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(block, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void GroupBuyTakesTheAskPlusTheTicksAndTheVolumeBoxAndSplitsItByTheGroupsRatios()
        {
            LeaderLine line = new LeaderLine();
            List<string> inserted = new List<string>();
            List<OrderSimple> orders = new List<OrderSimple>();
            Action<MemberInsertLogShow> onInsert = l => inserted.Add(l.AccountName + ":" + l.Volume + ":" + l.Instrument);
            Action<TradeMember, OrderSimple> onOrder = (m, o) => { lock (orders) orders.Add(o); };
            RunningManagement.Start(line);
            Form host = new Form();
            try
            {
                // leader L, group G sharing by ratio 1:3 between A and B, both logged in
                line.Reply(new NetInfo { code = CommandCode.LOGIN, errorCode = "00000", infoT = CommonClassLib.CommonFunction.ObjectListToString(new List<NetParent> { new LoginResponseInfo { userId = "L" } }) });
                XmlDocument xml = new XmlDocument();
                xml.LoadXml("<GroupTrade><BelongTo>L</BelongTo><AllMembers><Member>A:p:</Member><Member>B:p:</Member></AllMembers><AllGroups><Group><ID>G</ID><Name>G</Name><StrategyType>"
                    + (int)TradeStrategy.SeparatePercent + "</StrategyType><Follower><LoginUser>A</LoginUser><LoginPassword>p</LoginPassword><StrategyValue>1</StrategyValue></Follower>"
                    + "<Follower><LoginUser>B</LoginUser><LoginPassword>p</LoginPassword><StrategyValue>3</StrategyValue></Follower></Group></AllGroups></GroupTrade>");
                RunningManagement.RegisterData(xml);
                TradeMember.GetInstance("A").IsLogin = true;
                TradeMember.GetInstance("B").IsLogin = true;
                TradeUIController.OnMemberInsertLogAdded += onInsert;
                GroupTradeCore.OnMemberOrderDataChanged += onOrder;

                // the price types the program reads from its language resource: limit at the
                // quote, market, limit at the own side
                GlobalValues.multiLanDicCommon["comboBox_tractor_PriceType"] = new[] { "1", "2", "3" }.ToDictionary(
                    v => "Common_comboBox_tractor_PriceType_" + v, v => new MultiLanTxt { key = "Common_comboBox_tractor_PriceType_" + v, txt_zh_CN = v, txt_zh_TW = v, txt_en_US = v });
                Block_Trade block = new Block_Trade { Dock = DockStyle.Fill };
                host.Controls.Add(block);
                host.Show();
                Application.DoEvents();
                Assert.NotEqual(IntPtr.Zero, block.Handle);
                block.SetStyle(2, "G");
                block.SetStock(new StockInfo { code = "600000", jiaoyisuo = "SH", currencyNo = "CNY", buyPrice = "10.00", salePrice = "10.02", currPrice = "10.01", minPriceChange = "0.01", dotLength = 2, FLotSize = "1" });
                Field<UpDownText>(block, "upDownTextVolume").SetParams(1, int.MaxValue, 1, 8);
                Field<UpDownText>(block, "upDownTextTickChanges").SetParams(1, int.MaxValue, int.MinValue, 2);

                ClickAnsweringOk(block, typeof(Block_Trade), "BuyButton_Click");

                Assert.Equal(new[] { "A:2:600000", "B:6:600000" }, inserted);
                // the members have no account in CNY here, so both orders come back rejected, as sent
                SpinWait.SpinUntil(() => { lock (orders) return orders.Count >= 2; }, 10000);
                lock (orders)
                {
                    Assert.Equal(new[] { "2", "6" }, orders.Select(o => o.OrderVolume).OrderBy(v => v));
                    Assert.All(orders, o =>
                    {
                        Assert.Equal("G", o.GroupID);
                        Assert.Equal("1", o.TradeDirection);
                        Assert.Equal(10.04m, decimal.Parse(o.Price));
                    });
                }
            }
            finally
            {
                TradeUIController.OnMemberInsertLogAdded -= onInsert;
                GroupTradeCore.OnMemberOrderDataChanged -= onOrder;
                RunningManagement.Stop();
                host.Dispose();
                GlobalValues.multiLanDicCommon.TryRemove("comboBox_tractor_PriceType", out _);
            }
        }

        [Fact]
        public void TheFuturesLoginOnTheFrontLeadsTheGroupAndAMemberOnItsOwnLoginFillsItsShare()
        {
            global::Server.Program servers = new global::Server.Program(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), 0, 0);
            try
            {
                using (var window = new Tests.IxviVel.MainWindow())
                {
                    var front = new global::IxviVel.FrontServerObj("127.0.0.1", servers.Trade.Port, window.Main);
                    front.Connect();
                    Assert.True(Tests.IxviVel.MainWindow.Until(() => front.connectedFlag));
                    // the futures login and the funds and fills the program asks for after it: group trading
                    // follows them on the front, and its leader is the user logged in
                    front.sendData(new NetInfo { code = CommandCode.LOGIN, clientNo = "0", infoT = new LoginInfo { userId = "demo", userPwd = "demo123", userType = "0" }.MyToString() });
                    front.sendData(new NetInfo { code = CommandCode.ACCOUNTSEARCH, clientNo = "0", accountNo = "demo" });
                    front.sendData(new NetInfo { code = CommandCode.FILLEDSEARCH, clientNo = "0", accountNo = "demo" });
                    Assert.True(Tests.IxviVel.MainWindow.Until(() => TradeUIController.IsTradeRunning && GroupUIController.GetLeaderID() == "demo"));

                    // a group following at twice the lots, whose member logs in on a line of its own
                    GroupUIController.AddNewGroup("1", "G", (int)TradeStrategy.FollowPercent);
                    GroupUIController.AddNewMember("follow1", "follow123", "A");
                    GroupUIController.UniteMember("follow1", "1");
                    GroupUIController.UpdateMemberStrategyValue("follow1", "1", 2);
                    TradeUIController.MemberLogin("follow1", "follow123", "A");
                    Assert.True(Tests.IxviVel.MainWindow.Until(() => TradeUIController.IsMemberLogin("follow1")));

                    // a buy at 6060, above the stand-in's ES2712 range, as the order block sends it: the
                    // leader's lot through the front, then the group's
                    Assert.True(TradeUIController.InsertLeaderOrder("ES2712", "USD", "CME", "1", 6060m, "1", 1));
                    TradeUIController.InsertGroupOrder("1", "ES2712", "USD", "CME", "1", 6060m, "1", 1);
                    Func<string, string> held = user => TradeUIController.QueryHolds(user).Where(h => h.Instrument == "ES2712").Select(h => h.LongVolume).FirstOrDefault();
                    Assert.True(Tests.IxviVel.MainWindow.Until(() => held("demo") == "1" && held("follow1") == "2"), held("demo") + "/" + held("follow1"));
                    Assert.Equal(new[] { "2" }, TradeUIController.QueryDeals("follow1").Select(d => d.Volume));
                }
            }
            finally
            {
                RunningManagement.Stop();
                servers.Stop();
            }
        }

        // The order block's volume box for a contract of 100-share lots: 300 typed digit by digit
        // stays 300, the "3" and "30" on the way not being raised to the lot.
        [Fact]
        public void TheVolumeBoxTakesAVolumeTypedDigitByDigitAboveTheLot()
        {
            using (Form host = new Form())
            {
                Block_Trade block = new Block_Trade { Dock = DockStyle.Fill };
                host.Controls.Add(block);
                host.Show();
                Application.DoEvents();
                block.SetStock(new StockInfo { code = "00700", jiaoyisuo = "HKEX", currencyNo = "HKD", minPriceChange = "0.2", dotLength = 1, FLotSize = "100" });
                UpDownText volume = Field<UpDownText>(block, "upDownTextVolume");
                TextBox box = Field<ZDTextBoxBack>(volume, "zdTextBox1").textBox;
                box.SelectAll();
                box.SelectedText = "3";
                box.AppendText("0");
                box.AppendText("0");
                Assert.Equal(300m, volume.Value);
            }
        }

        // The leader's block of the group-trading window: a stock fill (no futures contract info) shows
        // in the deals, and an order whose system number and reply came before any status push
        // (deal volume still unset) is cancelled from the working orders.
        [Fact]
        public void TheLeadersBlockShowsAStockFillAndCancelsAnOrderBeforeItsFirstStatus()
        {
            LeaderLine line = new LeaderLine();
            RunningManagement.Start(line);
            Form host = new Form();
            try
            {
                line.Reply(new NetInfo { code = CommandCode.LOGIN, errorCode = "00000", infoT = CommonClassLib.CommonFunction.ObjectListToString(new List<NetParent> { new LoginResponseInfo { userId = "L" } }) });
                line.Reply(new NetInfo { code = CommandCode.FILLEDSEARCH, infoT = CommonClassLib.CommonFunction.ObjectListToString(new List<NetParent> { new FilledResponseInfo { filledNo = "F1", code = "600000", buySale = "1", filledPrice = "10.01", filledNumber = "2" } }) });
                line.Reply(new NetInfo { code = CommandCode.SYSTEMNOGET, systemCode = "S1", localSystemCode = "1", infoT = new OrderInfo { code = "600000", exchangeCode = "SH", accountNo = "L", buySale = "1", orderNumber = "5", orderPrice = "10.00", tradeType = "1" }.MyToString() });
                line.Reply(new NetInfo { code = CommandCode.ORDER, errorCode = "00000", systemCode = "S1", infoT = new OrderResponseInfo { systemNo = "S1", orderNo = "O1", localNo = "1", code = "600000", exchangeCode = "SH", accountNo = "L", buySale = "1", orderNumber = "5", orderPrice = "10.00" }.MyToString() });

                Block_Data block = new Block_Data { Dock = DockStyle.Fill };
                host.Controls.Add(block);
                host.Show();
                Application.DoEvents();
                block.SetUser("L");
                Assert.Equal("10.01", Field<DataGridView>(block, "gridViewTrade").Rows[0].Cells[2].FormattedValue);

                typeof(Block_Data).GetMethod("labQueuedList_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(block, new object[] { null, EventArgs.Empty });
                DataGridView queued = Field<DataGridView>(block, "gridViewQueued");
                queued.CurrentCell = queued.Rows[0].Cells[0];
                ClickAnsweringOk(block, typeof(Block_Data), "btnCancel_Click");
                lock (line.Sent)
                {
                    NetInfo cancel = Assert.Single(line.Sent, n => n.code == CommandCode.CANCEL);
                    Assert.Equal("S1", cancel.systemCode);
                }
            }
            finally
            {
                RunningManagement.Stop();
                host.Dispose();
            }
        }

        // 账号异常监控 shows its designer's columns (group, account, status), not one more per field of the orders it binds
        [Fact]
        public void TheExceptionMonitorShowsOnlyItsOwnColumns()
        {
            using (Form host = new Form())
            {
                Block_ExceptionMembers block = new Block_ExceptionMembers();
                host.Controls.Add(block);
                host.Show();
                Application.DoEvents();
                DataGridView grid = Field<DataGridView>(block, "gridViewLogs");
                Assert.Equal(new[] { "GroupID", "LoginUser", "Status" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.DataPropertyName));
            }
        }
    }
}
