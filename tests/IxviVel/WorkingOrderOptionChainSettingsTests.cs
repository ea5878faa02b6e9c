using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using global::IxviVel;
using global::IxviVel.ParameterSetting;
using Server;
using StockCNLib;
using Xunit;
using static Tests.IxviVel.ProgramInDomain;

namespace Tests.IxviVel
{
    public class WorkingOrderOptionChainSettingsTests
    {
        // 挂单查询 after a restart: the A-share orders loaded from the broker, whose reply gives no trigger price
        // ("NULL"), put a working one on the working orders with its validity
        [Fact]
        public void AWorkingAShareOrderLoadedAtStartIsOnTheWorkingOrdersWithItsValidity()
        {
            // The broker serves from the test's own data folder and must be started before the
            // wrapper registers against its port.
            var data = new Data(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"));
            var broker = new StockCNBroker(0, data, new Market(data));
            broker.Start();
            // Every wrapper reply is queued here until the handler is detached, so the test can
            // wait on a specific command code.
            var replies = new BlockingCollection<NetInfo>();
            Action<NetInfo> reply = replies.Add;
            StockCNWrapper.OnMessageReturn += reply;
            // Drains the queue in order, waiting up to five seconds per reply; replies with other
            // codes are consumed and dropped, and it returns false once five seconds pass with no
            // reply.
            Func<string, bool> answered = code => { NetInfo r; while (replies.TryTake(out r, 5000)) if (r.code == code) return true; return false; };
            using (var window = new MainWindow())
            {
                try
                {
                    // Clears any registration a previous test left, since Register is asserted to
                    // succeed.
                    Tests.StockCNLib.StockCNWrapperTests.Unregister();
                    Assert.True(StockCNWrapper.Register("127.0.0.1", "00-00-00-00-00-00", "disk", "127.0.0.1", broker.Port, false));
                    StockCNWrapper.SendMessage(new NetInfo { code = CommandCode.LOGINHK, clientNo = "2", accountNo = "ashare", infoT = new LoginInfo { userId = "ashare", userPwd = "ashare123" }.MyToString() });
                    Assert.True(answered(CommandCode.LOGINHK));
                    // the earlier run's buy under the price (600000.CN runs between 10.40 and 10.50): it works
                    StockCNWrapper.SendMessage(new NetInfo { code = "OrdeStHK", clientNo = "2", accountNo = "ashare", localSystemCode = "L1",
                        infoT = new OrderInfo { exchangeCode = "SH", code = "600000.CN", buySale = "1", priceType = "1", orderPrice = "10", orderNumber = "100" }.MyToString() });
                    // The order must be acknowledged before the handler comes off; otherwise its
                    // reply could reach the front's order load instead.
                    Assert.True(answered("OrdeStHK"));
                    // From here the replies are no longer queued, leaving the front's load to take
                    // them.
                    StockCNWrapper.OnMessageReturn -= reply;

                    // the start's order load, through a front fed by the wrapper as FormMain makes it for the A-share login
                    var front = new FrontServerObj(null, 0, window.Main, false, true, "");
                    GlobalValues.CurrentUserStockCN = "ashare";
                    // Asks the broker for the user's orders; the working buy placed above is what
                    // should come back as the single working order.
                    front.requestOrderStockCN();
                    Assert.True(MainWindow.Until(() => GlobalValues.GuaDanDataListStockCN.Count == 1), "the working order is not on 挂单");
                    Assert.Equal(GlobalConstants.VALIDATE_TODAY, GlobalValues.GuaDanDataListStockCN.Single().validDate);
                }
                finally
                {
                    // Removing the handler again is harmless when it is already gone and covers a
                    // failure before the earlier removal.
                    StockCNWrapper.OnMessageReturn -= reply;
                    broker.Stop();
                    // Both global lists are cleared so the loaded order does not appear in later
                    // tests.
                    GlobalValues.GuaDanDataListStockCN.Clear();
                    GlobalValues.WeiTuoDataListStockCN.Clear();
                }
            }
        }

        // 期权's chain of ES2712, the quotes linked before the futures login as at start: the puts of every row take the ticks
        [Fact]
        public void TheOptionChainsPutsTakeTheirTicks()
        {
            ProgramInDomain.Run("OptionChainQuotes", program =>
            {
                program.Start();
                program.LoadReferenceData();
                program.ConnectQuotes();
                program.OnUi(() => { program.Main.initMainFormDisplay(); program.Main.Show(); });
                program.TradeLogin("0", "demo", "demo123");
                WaitFor(() => AccountManager.Futures.IsLoggedIn, "the trade login failed");
                // loading done, as the login's end leaves it
                GlobalValues.IsLoadingDataFlag = false;
                // The board comes from the layout's handler rather than being constructed
                // directly.
                var board = GlobalValues.DefaultLayoutForm.handler.CreateInstance<global::FenneLio.FormAllMarket>();
                var chain = (global::FenneLio.ZDOptionCtrl)typeof(global::FenneLio.FormAllMarket).GetField("ZDOptionInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(board);
                program.OnUi(() => { board.MarketType = global::BaseLib.DraraVio.ZDEnumCls.MarketType.Option; chain.Futures("ES2712"); });
                // Reads the grid on the UI thread through Invoke, because the rows are bound items
                // of a WinForms control.
                Func<StockOptionInfo[]> rows = () => (StockOptionInfo[])program.Main.Invoke(new Func<StockOptionInfo[]>(() => chain.GetDgv().Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => (StockOptionInfo)r.DataBoundItem).ToArray()));
                WaitFor(() => rows().Length == 3, "the chain shows no rows");
                // a tick every half second, each repainting the shown board
                int checks = 0;
                // Ticks the market on the first poll and every tenth after it, and succeeds only
                // once every row's put price parses above zero.
                WaitFor(() => { if (checks++ % 10 == 0) program.Servers.Market.Tick(); return rows().All(r => GlobalFunctions.PaseDecimal(r.currPriceF) > 0); }, "a put shows no price");
            });
        }

        // 参数设置 before any save: 默认委托价格 shows its default 对手价 (2), and a save stores what it shows
        [Fact]
        public void TheOrderPageOpensWithTheDefaultPriceAndSavesWhatItShows()
        {
            GlobalFunctions.loadResourceData();
            var saved = GlobalValues.SelfParamSetConfig;
            // Settings are read from the config file or its default, with the previous value kept
            // in saved so the finally block restores it.
            GlobalValues.SelfParamSetConfig = GlobalFunctions.getIniFileContent(GlobalFunctions.GetConfigFileOrDefaultFile(GlobalValues.SelfParamSetFile), false);
            // The form edits a clone, so saving does not change the global parameter config.
            ParameterConfig config = GlobalValues.ParameterConfig.Clone();
            try
            {
                using (FormSettingCommon form = new FormSettingCommon(null, config))
                {
                    form.Show();
                    // Lets the shown form handle its pending messages before its boxes are read.
                    System.Windows.Forms.Application.DoEvents();
                    Func<string, ZDLookUpEdit> box = name => (ZDLookUpEdit)typeof(FormSettingCommon).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    Assert.Equal("2", box("comboBox_common_order_default_orderPrice_1").EditValue);
                    // No futures order type is shown, so after the save the stored value is
                    // expected to be null or empty.
                    Assert.Null(box("comboBox_common_order_default_orderType_futures_1").EditValue);
                    form.Save();
                }
                Assert.Equal("2", config.Common.DefaultOrderPrice);
                Assert.True(string.IsNullOrEmpty(config.Common.DefaultOrderTypeFutures));
            }
            finally
            {
                GlobalValues.SelfParamSetConfig = saved;
            }
        }
    }
}
