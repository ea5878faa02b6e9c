using System;
using System.Linq;
using BaseLib;
using IxviVel;
using Xunit;
using static Tests.IxviVel.ProgramInDomain;

namespace Tests.IxviVel
{
    /// <summary>
    /// The domestic-futures login through the program's own front, CommunicationServer_CITT, over the
    /// futures API stand-in (stubs/CTPApi), as the main window starts it for the front of
    /// config\FrontServerInner.ini. The test begins behind the login window, whose broker-key check it
    /// does not pass. It runs in an application domain of its own, with the main window on a thread of
    /// its own (see ProgramInDomain).
    /// </summary>
    public class DomesticFuturesLoginTests
    {
        [Fact]
        public void TheLoginIsRefusedAndEndsWhetherTheFrontAsksForAuthenticationOrNot()
        {
            ProgramInDomain.Run("DomesticFutures", program => new DomesticFuturesLoginTests().LoginChain(program));
        }

        private FormMain main;

        private void LoginChain(ProgramInDomain program)
        {
            program.Start(false);
            main = program.Main;
            // the main window stands on the direct login's trade front, which the fills' totals are handed through
            main.mainLogicObj.ConnectFrontServer("127.0.0.1", program.Servers.Trade.Port.ToString());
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
