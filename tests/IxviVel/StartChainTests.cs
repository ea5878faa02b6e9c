using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using IxviVel;
using SystemLogin;
using Xunit;

namespace Tests.IxviVel
{
    /// <summary>
    /// The start chain: the main window built as Main builds it, then openLogin, which its Load calls
    /// after reading the command line. It runs on a thread of its own in an application domain of its
    /// own: the main window hooks the forms' static events and starts the
    /// connection threads of the start, which the other tests must not see.
    /// </summary>
    public class StartChainTests
    {
        [Fact]
        public void MainWindowOpensTheLoginWindowTheDefaultsChoose()
        {
            AppDomain domain = AppDomain.CreateDomain("StartChain", null, AppDomain.CurrentDomain.SetupInformation);
            domain.DoCallBack(Run);
            Assert.Null(domain.GetData("failure"));
        }

        private static void Run()
        {
            Thread ui = new Thread(() =>
            {
                try
                {
                    OpenLogin();
                }
                catch (Exception e)
                {
                    AppDomain.CurrentDomain.SetData("failure", e.ToString());
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!ui.Join(60000))
                AppDomain.CurrentDomain.SetData("failure", "openLogin did not return");
        }

        private static void OpenLogin()
        {
            // the defaults: trade type "0" and direct entry
            Assert.Equal("0", GlobalValues.TradeType);
            Assert.True(GlobalValues.IsEnterSystemDirectFlag);

            // as Main does; its Load then reads the command line and calls openLogin
            FormMain main = new FormMain();
            Form login = null;
            System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 200 };
            int ticks = 0;
            watch.Tick += (sender, e) =>
            {
                login = Application.OpenForms.OfType<FormLoginDirect>().FirstOrDefault(f => f.Visible);
                if (login != null || ++ticks > 150)
                {
                    watch.Stop();
                    // OK, as the login does when it ends: any other result closes the main window,
                    // whose closing ends the process
                    if (login != null)
                        login.DialogResult = DialogResult.OK;
                }
            };
            watch.Start();
            main.openLogin();
            watch.Dispose();
            Assert.NotNull(login);
            Assert.Equal("系统登录", login.Text);
            Assert.True(login.IsDisposed || !login.Visible);
            // the main window stays hidden behind the login
            Assert.False(main.Visible);
        }
    }
}
