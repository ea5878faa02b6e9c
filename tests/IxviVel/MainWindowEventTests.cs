using System.Reflection;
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
    }
}
