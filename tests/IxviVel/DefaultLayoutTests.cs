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

        // 牛熊证 of the title bar's switch menu: the shown board turns to the Hong Kong bull/bear certificates and
        // lists them from the reference data.
        [Fact]
        public void TheBullAndBearBoardListsTheCertificates()
        {
            ProgramInDomain.Run("BullAndBear", program =>
            {
                program.Start();
                program.LoadReferenceData();
                program.OnUi(() => { program.Main.initMainFormDisplay(); program.Main.Show(); });
                var board = GlobalValues.DefaultLayoutForm.handler.CreateInstance<global::FenneLio.FormAllMarket>();
                program.OnUi(() => board.MarketType = global::BaseLib.DraraVio.ZDEnumCls.MarketType.WarrantNXZ);
                var grid = (System.Windows.Forms.DataGridView)typeof(global::FenneLio.FormAllMarket).GetField("dgvWolun", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(board);
                Func<string[]> rows = () => (string[])program.Main.Invoke(new Func<string[]>(() => grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => ((StockInfo)r.DataBoundItem).code).ToArray()));
                ProgramInDomain.WaitFor(() => rows().Length > 0, "no certificates");
                Assert.Equal(new[] { "61201", "62305", "63418" }, rows());
            });
        }
    }
}
