using System;
using System.Linq;
using System.Reflection;
using BaseLib;
using BaseLib.TelnoRio.Forms;
using Xunit;

namespace Tests.IxviVel
{
    public class DefaultLayoutTests
    {
        // The main window shows its default layout in its dock panel (no layout file); the trade windows are
        // reached through the current layout, which is that one from its first show, focused or not.
        [Fact]
        public void TheDefaultLayoutIsCurrentOnceShownSoTheTradeWindowsAreReached()
        {
            FormLayoutBase savedDefault = GlobalValues.DefaultLayoutForm, savedCurrent = GlobalValues.CurrentLayoutForm;
            GlobalValues.CurrentLayoutForm = null;
            try
            {
                using (var window = new MainWindow())
                {
                    typeof(global::IxviVel.FormMain).GetMethod("InitLoadFormWithOutConfig", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window.Main, null);
                    Assert.Same(GlobalValues.DefaultLayoutForm, GlobalValues.CurrentLayoutForm);
                    window.Main.SendInfoToTradeFrm(new InfoData { InfoType = 1083 });
                }
            }
            finally
            {
                GlobalValues.DefaultLayoutForm = savedDefault;
                GlobalValues.CurrentLayoutForm = savedCurrent;
            }
        }

        // 关闭窗口 of the market pane's pop-up menu on the default layout's overview, then 行情 (the overview): it opens again.
        [Fact]
        public void TheOverviewOpensAgainOnTheDefaultLayoutAfterItWasClosed()
        {
            FormLayoutBase savedDefault = GlobalValues.DefaultLayoutForm, savedCurrent = GlobalValues.CurrentLayoutForm;
            try
            {
                using (var window = new MainWindow())
                {
                    typeof(global::IxviVel.FormMain).GetMethod("InitLoadFormWithOutConfig", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window.Main, null);
                    // the layout's load puts its market pane's container in place, which opens the overview
                    typeof(global::IxviVel.SystemLayout.FormDefaultLayout2).GetMethod("FormDefaultLayout_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(GlobalValues.DefaultLayoutForm, new object[] { null, EventArgs.Empty });
                    var handler = GlobalValues.DefaultLayoutForm.handler;
                    // its window made, as the shown program has it, so that closing it closes it
                    GC.KeepAlive(handler.GetInstance<global::FenneLio.FormAllMarket>().Handle);
                    typeof(global::IxviVel.FormMain).GetMethod("toolStripMenuItem_Close_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window.Main, new object[] { null, EventArgs.Empty });
                    Assert.False(handler.ExistsInstance<global::FenneLio.FormAllMarket>());
                    GlobalValues.DefaultLayoutForm.OpenMarketAll();
                    Assert.IsType<global::FenneLio.FormAllMarket>(handler.GetInstance<global::FenneLio.FormMarket.FormMarketContainer>().ActiveContent);
                }
            }
            finally
            {
                GlobalValues.DefaultLayoutForm = savedDefault;
                GlobalValues.CurrentLayoutForm = savedCurrent;
            }
        }

        // The user's default trade mode 7 (group trading): the layout's board turns to the stock market and the
        // tractor window docks below it, this window having no trade pane of its own. In an application domain of
        // its own: the tractor's blocks stay on the group-trading controller's app-wide events.
        [Fact]
        public void TradeMode7ShowsTheStockBoardWithTheTractorBelowIt()
        {
            ProgramInDomain.Run("TradeMode7", program =>
            {
                using (var window = new MainWindow())
                {
                    typeof(global::IxviVel.FormMain).GetMethod("InitLoadFormWithOutConfig", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window.Main, null);
                    var board = GlobalValues.DefaultLayoutForm.handler.CreateInstance<global::FenneLio.FormAllMarket>();
                    typeof(global::IxviVel.FormMain).GetMethod("ChgMainWinDispWithOutConfig", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window.Main, new object[] { 7, false });
                    Assert.Equal(7, GlobalValues.currType);
                    Assert.Equal(global::BaseLib.DraraVio.ZDEnumCls.MarketType.StockHA, board.MarketType);
                    var tractor = (global::VelnoVik.Tractor.Form_Tractor)GlobalFunctions.getFormByFormKey(global::VelnoVik.Tractor.Form_Tractor.FORM_KEY);
                    Assert.NotNull(tractor.PanelPane);
                }
            });
        }

        // 十档 hidden when the program last closed (ShowTenMarket 0): the shown main window's default layout opens without it.
        [Fact]
        public void TheDefaultLayoutOpensWithTheTenLevelPanelAsLastClosed()
        {
            ProgramInDomain.Run("TenLevel", program =>
            {
                program.Start();
                program.LoadReferenceData();
                GlobalFunctions.updateDictionaryValue("SystemParams", "ShowTenMarket", "0", GlobalValues.SelfSystemSetConfig);
                program.OnUi(() => { program.Main.initMainFormDisplay(); program.Main.Show(); });
                Assert.False(GlobalValues.DefaultLayoutForm.handler.MultiLevelVisible);
            });
        }

        /// <summary>The shown main window's board turned to a market (and a tab of it), and the rows of the grid it shows.</summary>
        private static object[] BoardRows(ProgramInDomain program, global::BaseLib.DraraVio.ZDEnumCls.MarketType market, string tab, string grid, Action<global::FenneLio.FormAllMarket, Func<string, object>> then = null)
        {
            program.Start();
            program.LoadReferenceData();
            program.OnUi(() => { program.Main.initMainFormDisplay(); program.Main.Show(); });
            var board = GlobalValues.DefaultLayoutForm.handler.CreateInstance<global::FenneLio.FormAllMarket>();
            Func<string, object> field = name => typeof(global::FenneLio.FormAllMarket).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(board);
            program.OnUi(() => { board.MarketType = market; if (tab != null) board.Exchange = tab; });
            // the option board's chain is of the underlying picked in its boxes
            if (grid == null) program.OnUi(() => ((global::FenneLio.ZDOptionCtrl)field("ZDOptionInfo")).Futures("ES2712"));
            var rows = grid == null ? ((global::FenneLio.ZDOptionCtrl)field("ZDOptionInfo")).GetDgv() : (System.Windows.Forms.DataGridView)field(grid);
            Func<object[]> items = () => (object[])program.Main.Invoke(new Func<object[]>(() => rows.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => r.DataBoundItem).ToArray()));
            ProgramInDomain.WaitFor(() => items().Length > 0, "the board shows no rows");
            if (then != null) program.OnUi(() => then(board, field));
            return items();
        }

        // 期权: the option chain of ES2712, a row a strike with its call and put.
        [Fact]
        public void TheOptionBoardShowsTheChainOfItsUnderlying()
        {
            ProgramInDomain.Run("Options", program => Assert.Equal(new[] { "ESO2712C6000 ESO2712P6000", "ESO2712C6050 ESO2712P6050", "ESO2712C6100 ESO2712P6100" },
                BoardRows(program, global::BaseLib.DraraVio.ZDEnumCls.MarketType.Option, null, null).Cast<StockOptionInfo>().Select(r => r.code + " " + r.codeF)));
        }

        // 牛熊证 of the title bar's switch menu: the board turns to the Hong Kong bull/bear certificates of the reference data;
        // with 熊证 unticked in its 筛选 panel, 搜寻 leaves the bulls (61201, 63418) and hides the bear, as their call prices file them.
        [Fact]
        public void TheBullAndBearBoardListsTheCertificatesAndItsFilterHidesTheBears()
        {
            ProgramInDomain.Run("BullAndBear", program => Assert.Equal(new[] { "61201", "63418" },
                BoardRows(program, global::BaseLib.DraraVio.ZDEnumCls.MarketType.WarrantNXZ, null, "dgvWolun", (board, field) =>
                {
                    Action<string> click = name => typeof(global::FenneLio.FormAllMarket).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(board, new object[] { null, EventArgs.Empty });
                    click("btnShowCondition_Click");
                    ((global::BaseLib.TelnoRio.Controls.ZDCheckEdit)field("chkType4")).Checked = false;
                    click("btnSearch_Click");
                }).Cast<StockInfo>().Select(s => s.code)));
        }

        // 国际期货's 跨期 tab: the spreads of the reference data.
        [Fact]
        public void TheSpreadTabListsTheSpreads()
        {
            ProgramInDomain.Run("Spreads", program => Assert.Equal(new[] { "ES2712-2803", "GC2712-2802" },
                BoardRows(program, global::BaseLib.DraraVio.ZDEnumCls.MarketType.Futures, GlobalConstants.KUAQI_NAME, "dgvFutures").Cast<StockInfo>().Select(s => s.code)));
        }
    }
}
