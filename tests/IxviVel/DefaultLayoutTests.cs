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
    }
}
