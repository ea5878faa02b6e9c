using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using IxviVel;
using Xunit;

namespace Tests.IxviVel
{
    /// <summary>
    /// The domestic-futures login through the program's own front, CommunicationServer_CITT, over the
    /// futures API stand-in (stubs/CTPApi), as the main window starts it for the front of
    /// config\FrontServerInner.ini. The test begins behind the login window, whose broker-key check it
    /// does not pass. It runs in an application domain of its own, with the main window on a thread of
    /// its own (see LoginChainTests).
    /// </summary>
    public class DomesticFuturesLoginTests
    {
        [Fact]
        public void TheLoginIsRefusedAndEndsWhetherTheFrontAsksForAuthenticationOrNot()
        {
            AppDomain domain = AppDomain.CreateDomain("DomesticFutures", null, AppDomain.CurrentDomain.SetupInformation);
            domain.DoCallBack(Run);
            Assert.Null(domain.GetData("failure"));
        }

        private static void Run()
        {
            global::Server.Program servers = new global::Server.Program(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), 0, 0);
            try
            {
                new DomesticFuturesLoginTests().LoginChain(servers);
            }
            catch (Exception e)
            {
                AppDomain.CurrentDomain.SetData("failure", e.ToString());
            }
            finally
            {
                servers.Stop();
            }
        }

        private FormMain main;

        private static void WaitFor(Func<bool> done, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < end, what);
                Thread.Sleep(50);
            }
        }

        private void LoginChain(global::Server.Program servers)
        {
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Thread ui = new Thread(() =>
            {
                main = new FormMain();
                GC.KeepAlive(main.Handle);
                ready.Set();
                Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ready.Wait(60000));
            // the main window stands on the direct login's trade front, which the fills' totals are handed through
            main.mainLogicObj.ConnectFrontServer("127.0.0.1", servers.Trade.Port.ToString());
            WaitFor(() => main.frontServerObj != null && main.frontServerObj.connectedFlag, "front server not connected");

            // the login window's choice: the front of FrontServerInner.ini and the typed user
            ServerInfo front = ServerInfo.GetServerList(GlobalValues.FrontServerInnerConfig).First();
            Assert.True(front.NeedAuthUser);
            GlobalValues.currentLoginServerInfo = front;
            GlobalValues.currentLoginUserName = "8001";
            GlobalValues.currentLoginUserPwd = "p8001";

            // the shipped front asks for terminal authentication, which no key passes here: no login
            Refused(front);
            // a front set not to ask for it: the stand-in's front logs in no one whom no authentication passed
            front.NeedAuthUser = false;
            Refused(front);
        }

        private void Refused(ServerInfo front)
        {
            Login(front);
            WaitFor(() => main.frontServerConnectionObj_CITT.tradeInnerObj != null, "no login attempt");
            WaitFor(() => main.frontServerConnectionObj_CITT.tradeInnerObj == null, "the refused login did not end the attempt");
            Assert.True(string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner));
        }

        /// <summary>As the main window's login handler does for the domestic-futures login.</summary>
        private void Login(ServerInfo front)
        {
            main.Invoke(new Action(() => main.doConnectAndLoginFuturesInner(front.IP, front.brokerId, GlobalValues.currentLoginUserName, GlobalValues.currentLoginUserPwd, front.MakrketIP)));
        }
    }
}
