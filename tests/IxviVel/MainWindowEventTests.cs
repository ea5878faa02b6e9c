using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using IxviVel;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Forms;
using Xunit;

namespace Tests.IxviVel
{
    public class MainWindowEventTests
    {
        // The main window's handler names FenneLio's FormPicKLine, whose K-line canvas is a WPF control: under Mono
        // it only compiles with the WPF stand-ins beside the assemblies (stubs/Mono).
        [Fact]
        public void TheMainWindowsHandlerResetsTheDrawOrderFormOn1250()
        {
            var goOn = (ComboBox)typeof(FormDrawOrder).GetField("cbGoOnTime", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FormDrawOrder.Instance);
            goOn.SelectedIndex = 0;
            using (var window = new MainWindow())
                window.Main.Info_InfoHandler(window.Main, new InfoEvent(new InfoData { InfoType = 1250 }));
            Assert.Equal(1, goOn.SelectedIndex);
        }

        // A quote list asks for its shown rows' quotes with 2026; the main window sends the request on to the
        // quote server (the request object records what it sent).
        [Fact]
        public void AQuoteListsRequestGoesOnToTheFuturesQuoteServer()
        {
            string saved = GlobalValues.currMarketFuturesRequestStr;
            GlobalValues.currMarketFuturesRequestStr = "CME,ES2712";
            try
            {
                using (var window = new MainWindow())
                {
                    var quotes = new MarketServerObj("127.0.0.1", "1", ServerType.MarketServerFutures, window.Main);
                    typeof(MarketServerObj).GetField("CanRequestMarketFlag", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(quotes, true);
                    window.Main.marketServerFuturesObj = quotes;
                    var list = FormatterServices.GetUninitializedObject(typeof(global::FenneLio.FormAllMarket));
                    window.Main.Info_InfoHandler(list, new InfoEvent(new InfoData { InfoType = 2026 }));
                    Assert.Equal("CME,ES2712", quotes.oldRequestStrFutures);
                }
            }
            finally
            {
                GlobalValues.currMarketFuturesRequestStr = saved;
            }
        }

        // The toolbar's classic-trade button goes through doMenulist to SwitchMarketType as a trade mode, which
        // gives the default layout the classic layout (the trade modes are handled at or above multiMenu).
        [Fact]
        public void TheToolbarsClassicTradeButtonGivesTheLayoutTheClassicLayout()
        {
            int savedType = GlobalValues.currType;
            FormLayoutBase savedLayout = GlobalValues.DefaultLayoutForm, savedCurrent = GlobalValues.CurrentLayoutForm;
            try
            {
                using (var window = new MainWindow())
                using (var layout = new global::IxviVel.SystemLayout.FormDefaultLayout2())
                {
                    GlobalValues.currType = 3;
                    layout.handler.LayoutType = LayoutType.Market;
                    var toolbar = FormatterServices.GetUninitializedObject(typeof(ZDToolbarControl));
                    window.Main.Info_InfoHandler(toolbar, new InfoEvent(new InfoData { InfoType = InfoTypeConst.OpToolbarClickAction, Info = MenuOption.MenuButton_Trademodelclassics }));
                    Assert.Equal(LayoutType.Classic, layout.handler.LayoutType);
                }
            }
            finally
            {
                GlobalValues.currType = savedType;
                GlobalValues.DefaultLayoutForm = savedLayout;
                GlobalValues.CurrentLayoutForm = savedCurrent;
            }
        }

        // The toolbar's 30秒 opens the 30-second K-line, and 历史K线 the K-line of the period the toolbar holds.
        [Fact]
        public void TheToolbarsThirtySecondsAndHistoryKLineOpenTheKLine()
        {
            string saved = FormFunction.marketType;
            FormLayoutBase savedLayout = GlobalValues.DefaultLayoutForm, savedCurrent = GlobalValues.CurrentLayoutForm;
            try
            {
                using (var window = new MainWindow())
                using (var layout = new global::IxviVel.SystemLayout.FormDefaultLayout2())
                {
                    var toolbar = FormatterServices.GetUninitializedObject(typeof(ZDToolbarControl));
                    window.Main.Info_InfoHandler(toolbar, new InfoEvent(new InfoData { InfoType = InfoTypeConst.OpToolbarClickAction, Info = MenuOption.Menu_PicKLineSecond30 }));
                    Assert.Equal(CommonClassLib.MarketConst.SEC30, FormFunction.marketType);
                    FormFunction.marketType = CommonClassLib.MarketConst.DAY;
                    window.Main.Info_InfoHandler(toolbar, new InfoEvent(new InfoData { InfoType = InfoTypeConst.OpToolbarClickAction, Info = MenuOption.Menu_PicKLineHistory }));
                    Assert.Equal(CommonClassLib.MarketConst.SEC30, FormFunction.marketType);
                }
            }
            finally
            {
                FormFunction.marketType = saved;
                GlobalValues.DefaultLayoutForm = savedLayout;
                GlobalValues.CurrentLayoutForm = savedCurrent;
            }
        }

        // 持仓 with the combined query window open turns it to the holdings, as the other path opens FormSearchHold.
        [Fact]
        public void HoldingsTurnTheOpenCombinedQueryWindowToTheHoldings()
        {
            using (var window = new MainWindow())
            using (var query = new global::VelnoVik.search.FormSearchOrderAll())
            {
                GlobalFunctions.AddForm(query);
                try
                {
                    query.Show();
                    Application.DoEvents();
                    typeof(FormMain).GetMethod("OpenHoldSearch", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window.Main, null);
                    Assert.Equal(global::BaseLib.DraraVio.ZDEnumCls.SearchType.Hold,
                        typeof(global::VelnoVik.search.FormSearchOrderAll).GetProperty("SearchType", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(query));
                }
                finally
                {
                    GlobalFunctions.RemoveForm(query.AddKey);
                }
            }
        }

        // After a login the login menu asks the main window to sync the windows; the main window does so for the
        // menu's account and flags the account to sync after its next login again.
        [Fact]
        public void TheLoginMenusSyncReachesTheMainWindow()
        {
            bool saved = AccountManager.Futures.IsNeedSyn;
            try
            {
                using (var window = new MainWindow())
                {
                    var menu = (global::BaseLib.Menu.ZDLoginMenu)FormatterServices.GetUninitializedObject(typeof(global::BaseLib.Menu.ZDLoginMenu));
                    typeof(global::BaseLib.Menu.ZDLoginMenu).GetField("tradeType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(menu, TradeType.Futures);
                    AccountManager.Futures.IsNeedSyn = false;
                    window.Main.Info_InfoHandler(menu, new InfoEvent(new InfoData { InfoType = InfoType.SYNCHROFORM }));
                    Assert.True(AccountManager.Futures.IsNeedSyn);
                }
            }
            finally
            {
                AccountManager.Futures.IsNeedSyn = saved;
            }
        }

        // 港股 → 退出登录 (or a right click on the status bar's 港股 box): the box is TradeType.StockHA, and the main
        // window logs the stock account out.
        [Fact]
        public void TheStockBoxsLogoutLogsTheStockAccountOut()
        {
            AccountState state = AccountManager.StockHK.LoginState;
            string user = GlobalValues.CurrentUserStockHK;
            try
            {
                using (var window = new MainWindow())
                {
                    var menu = (global::BaseLib.Menu.ZDLoginMenu)FormatterServices.GetUninitializedObject(typeof(global::BaseLib.Menu.ZDLoginMenu));
                    typeof(global::BaseLib.Menu.ZDLoginMenu).GetField("tradeType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(menu, TradeType.StockHA);
                    menu.accountInfo = AccountManager.StockHK;
                    AccountManager.StockHK.LoginState = AccountState.Login;
                    GlobalValues.CurrentUserStockHK = "stock";
                    // the trade front is not connected here: its message box is closed
                    Timer close = new Timer { Interval = 100 };
                    close.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                    close.Start();
                    window.Main.Info_InfoHandler(menu, new InfoEvent(new InfoData { InfoType = InfoType.LOGINOUT }));
                    close.Dispose();
                    Assert.Equal("", GlobalValues.CurrentUserStockHK);
                    Assert.False(AccountManager.StockHK.IsLoggedIn);
                }
            }
            finally
            {
                AccountManager.StockHK.LoginState = state;
                GlobalValues.CurrentUserStockHK = user;
            }
        }
    }
}
