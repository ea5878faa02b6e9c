using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using IxviVel;
using VelnoVik;
using Xunit;
using static Tests.IxviVel.ProgramInDomain;

namespace Tests.IxviVel
{
    /// <summary>
    /// A local strategy of two legs through the program's own code against the stand-ins, in an application
    /// domain of its own (ProgramInDomain): demo logs in, the creator (FormStrategyCreateNew) saves a strategy
    /// of the legs picked in its tree, the quote request asks for the legs, the strategy is priced from their
    /// quotes, and its order from the strategy window sends both legs, which fill.
    /// </summary>
    public class StrategyRoundTripTests
    {
        [Fact]
        public void SavingKeepsAStoredStrategyFileThatCannotBeRead()
        {
            string file = Path.Combine(Path.GetTempPath(), "strategies" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "not a strategy list");
            try
            {
                GlobalFunctions.saveSelfDefineDataList(file);
                Assert.True(File.Exists(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        // The strategy window's sort puts a list in the order of another, each item once.
        [Fact]
        public void TheStrategyWindowSortsAListInTheOrderOfAnother()
        {
            using (var window = new FormStrategy())
            {
                var list = new System.Collections.Generic.List<string> { "c", "b", "a" };
                typeof(FormStrategy).GetMethod("SortMarketDataList", BindingFlags.Instance | BindingFlags.NonPublic).MakeGenericMethod(typeof(string))
                    .Invoke(window, new object[] { list, new System.Collections.Generic.List<string> { "a", "b", "c" } });
                Assert.Equal(new[] { "a", "b", "c" }, list);
                // the other sort leaves out an item the list lacks
                list = new System.Collections.Generic.List<string> { "c", "a" };
                typeof(FormStrategy).GetMethod("SortMarketDataList2", BindingFlags.Instance | BindingFlags.NonPublic).MakeGenericMethod(typeof(string))
                    .Invoke(window, new object[] { list, new System.Collections.Generic.List<string> { "a", "x", "c" } });
                Assert.Equal(new[] { "a", "c" }, list);
            }
        }

        // 导入 in local mode refuses a strategy that is not a local one, saying it may only be imported to the cloud.
        [Fact]
        public void ImportInLocalModeRefusesACloudStrategyAsCloudOnly()
        {
            bool local = GlobalValues.isStrategyOnLocalFlag;
            GlobalValues.isStrategyOnLocalFlag = true;
            try
            {
                using (var form = new FormStrategyImport())
                {
                    StrategyCombination cloud = new StrategyCombination { setType = "1" };
                    typeof(FormStrategyImport).GetMethod("Import", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { cloud });
                    Assert.Equal(GlobalFunctions.getTxtByKey("Msg_Content_100649", null), cloud.Message);
                }
            }
            finally
            {
                GlobalValues.isStrategyOnLocalFlag = local;
            }
        }

        // 导入 answered No to renaming: a strategy whose name or code a saved one has is shown as that clash
        [Fact]
        public void ImportWithoutRenamingShowsANameOrCodeClash()
        {
            bool local = GlobalValues.isStrategyOnLocalFlag;
            GlobalValues.isStrategyOnLocalFlag = true;
            GlobalValues.loginedUserList.Add("1,demo");
            StrategyCombination saved = new StrategyCombination { fCode = "S1", fName = "Spread" };
            GlobalValues.strategySelfDefineList.Add(saved);
            try
            {
                using (var form = new FormStrategyImport())
                {
                    typeof(FormStrategyImport).GetField("autoRenameRepeatStrategy", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, false);
                    StrategyCombination named = new StrategyCombination { setType = "2", userId = "1,x", fCode = "S2", fName = "Spread" };
                    typeof(FormStrategyImport).GetMethod("Import", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { named });
                    Assert.Equal(GlobalFunctions.getTxtByKey("Msg_Content_100655", null), named.Message);
                    StrategyCombination coded = new StrategyCombination { setType = "2", userId = "1,x", fCode = "S1", fName = "Other" };
                    typeof(FormStrategyImport).GetMethod("Import", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { coded });
                    Assert.Equal(GlobalFunctions.getTxtByKey("Msg_Content_100654", null), coded.Message);
                }
            }
            finally
            {
                GlobalValues.isStrategyOnLocalFlag = local;
                GlobalValues.loginedUserList.Remove("1,demo");
                GlobalValues.strategySelfDefineList.Remove(saved);
            }
        }

        [Fact]
        public void AStrategyIsPricedFromItsLegsAndItsOrderSendsBothLegs()
        {
            ProgramInDomain.Run("StrategyRoundTrip", RoundTrip);
        }

        private static void Call(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
        }

        private static decimal Price(string text)
        {
            return GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(text));
        }

        private static void RoundTrip(ProgramInDomain program)
        {
            program.Start();
            program.LoadReferenceData();
            FormMain main = program.Main;
            // the system login's own settings (column files, saved strategies) in a user folder of the test's, empty at each run
            GlobalValues.CurrentUser = "StrategyRoundTrip";
            string selfConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "selfconfig", "Ultimate", "StrategyRoundTrip_" + GlobalValues.TradeType);
            if (Directory.Exists(selfConfig)) Directory.Delete(selfConfig, true);
            GlobalFunctions.doLoginSuccess();
            // demo logs in through the futures account's login window, as LoginChainTests
            FormLoginSystem login = null;
            main.BeginInvoke(new Action(() =>
            {
                login = new FormLoginSystem();
                login.TradeType = TradeType.Futures;
                login.InfoHandler += main.Info_InfoHandler;
                login.ShowDialog();
            }));
            WaitFor(() => login != null && login.IsHandleCreated, "the login window did not open");
            program.OnUi(() =>
            {
                ((Control)typeof(FormLoginSystem).GetField("cmb_userId", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login)).Text = "demo";
                ((Control)typeof(FormLoginSystem).GetField("textBox_pwd_in", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login)).Text = "demo123";
                Call(login, "button_Login_Click");
            });
            WaitFor(() => GlobalValues.CurrentUserFutures == "demo", "the trade login failed");
            StockInfo es = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "ES2712");
            StockInfo gc = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "GC2712");
            WaitFor(() => GlobalFunctions.getZiJinInfoByStockInfo(es) != null, "no funds in the legs' currency");

            // the futures quotes and the market loops, as the main window's start leaves them (loading done); the
            // strategy window (toolbar 策略), whose opening sets the local strategies up (1232)
            main.mainLogicObj.ConnectMarketServerFutures("127.0.0.1", program.Servers.FuturesQuotes.Port.ToString(), true);
            WaitFor(() => main.marketServerFuturesObj.connectedFlag, "futures quotes not connected");
            GlobalValues.IsLoadingDataFlag = false;
            Task.Run(() => main.mainLogicObj.TaskFreshMarket_Start());
            Task.Run(() => main.mainLogicObj.TaskFreshMarketStrategy_Start());
            FormStrategy window = null;
            program.OnUi(() => { window = new FormStrategy(); window.InfoHandler += main.Info_InfoHandler; GlobalFunctions.AddForm(window); window.Show(); });
            WaitFor(() => main.strategyHandleObj is StrategyHandleClient, "strategies are not set up locally");

            // the creator: ES2712 then GC2712 picked in its tree (a double-click each), then 保存
            FormStrategyCreateNew creator = null;
            InfoEvent.InfoEventHander unanswered = (o, e) => { };
            program.OnUi(() => { creator = new FormStrategyCreateNew(null, false); creator.InfoHandler += unanswered; creator.Show(); });
            TreeView tree = (TreeView)typeof(FormStrategyCreateNew).GetField("treeView_codeList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(creator);
            WaitFor(() => { int n = 0; program.OnUi(() => n = tree.Nodes.Count); return n > 0; }, "the creator lists no contracts");
            foreach (string leg in new[] { "ES2712", "GC2712" })
            {
                program.OnUi(() => { creator.searchNode(leg); Call(creator, "treeView_codeList_NodeMouseDoubleClick"); });
            }
            // a save that throws before it is sent (no trigger mode) leaves nothing pending
            ZDComboBox trigger = (ZDComboBox)typeof(FormStrategyCreateNew).GetField("comboBox_triggerMode_1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(creator);
            program.OnUi(() => { trigger.SelectedIndex = -1; Call(creator, "btn_save_Click"); trigger.SelectedIndex = 0; });
            Assert.Empty(FormStrategyCreateNew.StrategyDataList);
            // a save whose add fails leaves the creator adding, not modifying, the strategy
            program.OnUi(() => Call(creator, "btn_save_Click"));
            StrategyCombination failed = FormStrategyCreateNew.StrategyDataList.Keys.Single();
            Assert.True(FormStrategyCreateNew.StrategyDataList[failed]);
            program.OnUi(() => main.strategyHandleObj.AddStrategyCallBack(failed.fKeyId, false));
            Assert.Empty(FormStrategyCreateNew.StrategyDataList);
            program.OnUi(() => Call(creator, "btn_save_Click"));
            Assert.True(FormStrategyCreateNew.StrategyDataList.Values.Single(), "the save after a failed add went out as a modify");
            program.OnUi(() => main.strategyHandleObj.AddStrategyCallBack(failed.fKeyId, false));

            // saved through the main window (1201) to the local strategies: the creator gets its answer
            program.OnUi(() => { creator.InfoHandler -= unanswered; creator.InfoHandler += main.Info_InfoHandler; Call(creator, "btn_save_Click"); });
            Assert.Empty(FormStrategyCreateNew.StrategyDataList);
            StockInfo strategy = GlobalValues.StrategyMarketDataList.Single(s => s.code == failed.fCode);

            // the quote request asks for the strategy's legs, and the strategy is priced from their quotes
            Assert.Contains(strategy, GlobalValues.currRequestedMarketSelfStrategyList);
            Assert.Contains("COMEX,GC2712", GlobalValues.currMarketFuturesRequestStr.Split(';'));
            WaitFor(() => main.marketServerFuturesObj.oldRequestStrFutures == GlobalValues.currMarketFuturesRequestStr, "the legs were not asked for");
            program.Servers.Market.Tick();
            // direct 1 (buy the first leg): the strategy's bid is ES's bid less GC's ask, its ask ES's ask less GC's bid
            WaitFor(() => Price(strategy.buyPrice) == Price(es.buyPrice) - Price(gc.salePrice) && Price(strategy.salePrice) == Price(es.salePrice) - Price(gc.buyPrice)
                && Price(gc.salePrice) == program.Servers.Market.Last("COMEX", "GC2712") + 0.1m, "the strategy is not priced from its legs");

            // a buy of the strategy over its ask from the strategy window (its row selected, 委托价格, 买): the first leg
            // goes out, and its fill sends the second
            string price = (Price(strategy.salePrice) + 5).ToString();
            DataGridView rows = (DataGridView)typeof(FormStrategy).GetField("dgv_StrategyList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
            WaitFor(() => { bool listed = false; program.OnUi(() => listed = rows.Rows.Cast<DataGridViewRow>().Any(r => r.DataBoundItem == strategy)); return listed; }, "the strategy is not in the strategy window's list");
            program.OnUi(() =>
            {
                rows.Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem == strategy).Selected = true;
                ((Control)typeof(FormStrategy).GetField("textBox_OrderPrice", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window)).Text = price;
                Call(window, "zdButton_buy_Click");
            });
            WaitFor(() => GlobalValues.ChengJiaoDataList.Any(c => c.code == "ES2712") && GlobalValues.ChengJiaoDataList.Any(c => c.code == "GC2712"), "the legs did not fill");
            Assert.Contains(GlobalValues.WeiTuoDataList, w => w.code == "ES2712" && w.buySale == GlobalConstants.TRADE_BUYSALE_BUY);
            Assert.Contains(GlobalValues.WeiTuoDataList, w => w.code == "GC2712" && w.buySale == GlobalConstants.TRADE_BUYSALE_SALE);
            WaitFor(() => GlobalValues.WeiTuoDataListStrategy.Any(w => w.code == strategy.code && w.okNumber == "1"), "the strategy order is not filled");
            // 策略持仓合计: the strategy's holding, made of its legs' holdings
            WaitFor(() => GlobalValues.StrategyHoldDataList.Any(h => h.code == strategy.code && h.totalHoldBuyNumber == "1"), "the strategy holds nothing");
            // the run log: the strategy order, then each leg's
            Assert.True(GlobalValues.StrategyRunLogList.Count >= 3);
            Assert.Contains(GlobalValues.StrategyRunLogList, l => l.logContent.Contains("ES2712"));
            Assert.Contains(GlobalValues.StrategyRunLogList, l => l.logContent.Contains("GC2712"));

            // the strategy window's grids take their columns from the shipped column files: fields of the records they bind
            var records = new System.Collections.Generic.Dictionary<string, Type> { { "dgv_OrderList", typeof(WeiTuoInfo) },
                { "dgv_OrderListDetail", typeof(WeiTuoInfo) }, { "dgv_HoldList", typeof(ChiCangInfo) }, { "dgv_FillList", typeof(ChengJiaoInfo) },
                { "dgv_RunLog", typeof(StrategyRunLogInfo) } };
            foreach (var record in records)
            {
                string[] fields = null;
                program.OnUi(() => fields = ((DataGridView)typeof(FormStrategy).GetField(record.Key, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window))
                    .Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName).ToArray());
                Assert.NotEmpty(fields);
                Assert.All(fields, f => Assert.NotNull(record.Value.GetProperty(f)));
            }

            // the run log beside the holdings and fills opens at its share of the width, and its toggle hides and shows it
            Control log = (Control)typeof(FormStrategy).GetField("panel_RunLog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
            Control strip = (Control)typeof(FormStrategy).GetField("panel_runlog_showhideContainer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
            int[] widths = new int[3];
            program.OnUi(() => { widths[0] = log.Width; Call(window, "pic_HideLog_Click"); widths[1] = log.Width; Call(window, "pic_HideLog_Click"); widths[2] = log.Width; });
            Assert.True(widths[0] > strip.Width * 10, "the run log is a strip");
            Assert.Equal(new[] { widths[0], strip.Width, widths[0] }, widths);

            // a restart of the strategies reads the strategy order and its fill back from the user's StrategyOrder.xml: the
            // orders of the trade day's session (tradetime.txt: 06:00 to 05:00 the next morning), none placed in between
            program.OnUi(() => { main.strategyHandleObj.SwitchSaveData(); main.mainLogicObj.InitStrategyHandle(); });
            if (DateTime.Now.Hour != 5)
            {
                Assert.Contains(GlobalValues.WeiTuoDataListStrategy, w => w.code == strategy.code && w.okNumber == "1");
                Assert.Contains(GlobalValues.StrategyFillDataList, f => f.code == strategy.code);
                Assert.Contains(GlobalValues.StrategyHoldDataList, h => h.code == strategy.code && h.totalHoldBuyNumber == "1");
            }

            // 数据校验 in the window's left menu runs the strategies' order check through the orders' reload (without
            // the box at its end, as a futures login runs it)
            DateTime checkedBefore = main.strategyTriggerLogic.checkBeginDateTime;
            typeof(FormStrategy).GetField("needConfirm", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, false);
            program.OnUi(() => typeof(FormStrategy).GetMethod("MenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(window, new object[] { typeof(FormStrategy).GetField("panel_strategy_leftMenu_checkdata", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window), EventArgs.Empty }));
            WaitFor(() => main.strategyTriggerLogic.checkBeginDateTime > checkedBefore && !main.strategyTriggerLogic.isOnDoingStrategyOrderDataCheck, "数据校验 ran no check");
        }
    }
}
