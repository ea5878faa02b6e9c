using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using FormMakerMain = ValneNia.FormMakerMain;

namespace Tests.ValneNia
{
    [Collection("ValneNia")]
    public class FormMakerMainTests
    {
        // In an application domain of its own: a main window another test made leaves its status bar's fund display
        // on the app-wide events, which a docked window's activation raises.
        [Fact]
        public void OpensFloatingAsTheMainWindowShowsItAndStopsItsLoopOnClose()
        {
            System.AppDomain domain = System.AppDomain.CreateDomain("MakerFloating", null, System.AppDomain.CurrentDomain.SetupInformation);
            domain.DoCallBack(RunFloating);
            Assert.Null(domain.GetData("failure"));
        }

        private static void RunFloating()
        {
            try
            {
                OpenFloatingAndClose();
            }
            catch (System.Exception e)
            {
                System.AppDomain.CurrentDomain.SetData("failure", e.ToString());
            }
        }

        private static void OpenFloatingAndClose()
        {
            GlobalValues.WeiTuoDataListMarketMaker = new System.ComponentModel.BindingList<WeiTuoInfo>();
            // the user's settings folder, as the login sets it, where the window keeps its column files
            GlobalValues.SelfConfigPath = GlobalFunctions.getSelfConfigDirectory();
            using (Form host = new Form())
            {
                DockPanel dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2012LightTheme() };
                host.IsMdiContainer = true;
                host.Controls.Add(dockPanel);
                host.Show();
                var requests = new List<InfoData>();
                FormMakerMain form = new FormMakerMain();
                form.InfoHandler += (sender, e) => requests.Add(e.EventArg);
                GlobalFunctions.AddForm(form);
                form.Show(dockPanel, DockState.Float, new Rectangle(0, 0, 800, 600));
                Application.DoEvents();

                Assert.Same(form, FormMakerMain.Instance);
                Assert.True(form.trigger.triggerFlag);
                form.Close();
                Application.DoEvents();
                Assert.Null(FormMakerMain.Instance);
                Assert.False(form.trigger.triggerFlag);
            }
        }
    }
}
