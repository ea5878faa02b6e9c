using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using IxviVel;
using SystemLogin;
using Xunit;

namespace Tests.IxviVel
{
    [Collection("LoginAndDepositWindows")]
    public class StartChainTests
    {
        [Fact]
        public void MainWindowOpensTheLoginWindowTheDefaultsChoose()
        {
            // the defaults: trade type "0" and direct entry
            Assert.Equal("0", GlobalValues.TradeType);
            Assert.True(GlobalValues.IsEnterSystemDirectFlag);

            SynchronizationContext context = SynchronizationContext.Current;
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
                    login?.Close();
                }
            };
            watch.Start();
            try
            {
                main.openLogin();
                Assert.NotNull(login);
                Assert.Equal("系统登录", login.Text);
                Assert.True(login.IsDisposed || !login.Visible);
                // the main window stays hidden behind the login
                Assert.False(main.Visible);
            }
            finally
            {
                watch.Dispose();
                // the modal loop leaves its own context on this thread, where nothing pumps it
                SynchronizationContext.SetSynchronizationContext(context);
                main.Dispose();
            }
        }
    }
}
