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
    }
}
