using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using IxviVel;
using Xunit;
using static Tests.IxviVel.ProgramInDomain;

namespace Tests.IxviVel
{
    /// <summary>
    /// The program's login chain through its own connection classes (AllServerObj, FrontServerObj)
    /// against the stand-in servers, as ProgramInDomain runs the program.
    /// </summary>
    public class LoginChainTests
    {
        [Fact]
        public void ReferenceDataChainFillsTheListsAndTheTradeLoginChecksThePassword()
        {
            ProgramInDomain.Run("LoginChain", program => LoginChain(program, "demo"));
        }

        /// <summary>
        /// A first login (users.txt's first) stops at the security certificate, whose answer the trade front
        /// checks: a wrong one leaves the window with the reply's message, the right one lets the login go on.
        /// </summary>
        [Fact]
        public void FirstLoginGoesOnOnceTheSecurityCertificateIsAnswered()
        {
            ProgramInDomain.Run("LoginChain", program => LoginChain(program, "first"));
        }

        private static void LoginChain(ProgramInDomain program, string user)
        {
            program.Start();
            Assert.True(GlobalValues.CanUseFuturesOutFlag);

            ServerInfo front = program.LoadReferenceData();
            Assert.Equal(program.Servers.Trade.Port.ToString(), front.Port);
            FormMain main = program.Main;
            Assert.Equal("1.0.0", GlobalValues.VersionInfo.version);
            Assert.Contains(GlobalValues.ExchangeList, e => e.code == "CME");
            Assert.Contains(GlobalValues.allMarketInfoDicFutures.Values, s => s.code == "ES2712");
            // decimal prices, as the contracts' fraction base (FLowerTick, 10^FDotNum) tells: 6052.5 over a settlement of 6050 is up 2.5
            foreach (StockInfo stock in GlobalValues.allMarketInfoDicFutures.Values)
                Assert.Equal(2.5m, GlobalFunctions.getRealPrice(stock, 6052.5m) - GlobalFunctions.getRealPrice(stock, 6050m));
            Assert.Contains(GlobalValues.CurrencyList, c => c.currencyNo == "USD");

            // the futures account's login window, as the status bar's menu opens it (FormMain.OpenLoginForm: a dialog over
            // the main window), first with a wrong password
            global::VelnoVik.FormLoginSystem window = null;
            main.BeginInvoke(new Action(() =>
            {
                window = new global::VelnoVik.FormLoginSystem();
                window.TradeType = TradeType.Futures;
                window.InfoHandler += main.Info_InfoHandler;
                window.ShowDialog();
            }));
            WaitFor(() => window != null && window.IsHandleCreated, "the login window did not open");
            Func<string, Control> box = name => (Control)typeof(global::VelnoVik.FormLoginSystem).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            Action<string> login = password => main.Invoke(new Action(() =>
            {
                box("cmb_userId").Text = user;
                box("textBox_pwd_in").Text = password;
                typeof(global::VelnoVik.FormLoginSystem).GetMethod("button_Login_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, EventArgs.Empty });
            }));
            login("nope");
            // the refusal reaches the window, which marks the account with the code's password error
            // (the window thread sets the state a line before the remark)
            WaitFor(() => AccountManager.Futures.LoginState == AccountState.Disconnection && !string.IsNullOrEmpty(AccountManager.Futures.LoginAccountView.Remark),
                "the refusal did not reach the login window");
            Assert.Equal(GlobalFunctions.getTxtByKey("ErrorCode_ERR_LOGIN_0002_MSG"), AccountManager.Futures.LoginAccountView.Remark);
            Assert.True(string.IsNullOrEmpty(GlobalValues.CurrentUserFutures));

            if (user == "first")
            {
                // the security questions, which the main window's display asks the load balance for at start (initMainFormDisplay)
                main.allServerObj.requestQuestion();
                WaitFor(() => main.allServerObj.VerifyQuestionLoaded, "no security questions");
            }
            login(user + "123");
            if (user == "first")
            {
                WaitFor(() => GlobalFunctions.FormIsExist(4001), "the security certificate was not asked for");
                var certificate = (global::BaseLib.CommonForm.FormSecurityCertificate)GlobalFunctions.getFormByFormKey(4001);
                Func<string, object> field = name => typeof(global::BaseLib.CommonForm.FormSecurityCertificate).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(certificate);
                // its Load shows the user's mobile number (users.txt's), masked
                WaitFor(() => (string)main.Invoke(new Func<string>(() => ((Control)field("txtSmartCd")).Text)) == "138****8000", "the certificate does not show the mobile number");
                Action<string> answer = text => main.Invoke(new Action(() =>
                {
                    ((Control)field("txtAnswer")).Text = text;
                    typeof(global::BaseLib.CommonForm.FormSecurityCertificate).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(certificate, new object[] { null, EventArgs.Empty });
                }));
                answer("beijing");
                string wrong = GlobalFunctions.getTxtByKey("Msg_Content_100765");
                WaitFor(() => (string)main.Invoke(new Func<string>(() => ((Control)field("lblInfo")).Text)) == wrong, "the wrong answer's reply did not reach the window");
                Assert.True(string.IsNullOrEmpty(GlobalValues.CurrentUserFutures));
                answer("shanghai");
            }
            WaitFor(() => GlobalValues.CurrentUserFutures == user, "the right password was not accepted");
            if (user == "first")
            {
                // the login reply's notice to change the password (frontendPort 1): the user keeps it
                string title = GlobalFunctions.getTxtByKey("FormLoginMsg_Title");
                Form prompt = null;
                WaitFor(() => (prompt = (Form)main.Invoke(new Func<Form>(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title)))) != null, "no password-change prompt");
                main.Invoke(new Action(() => prompt.DialogResult = DialogResult.No));
            }
            // the accepted login closes the dialog
            WaitFor(() => (bool)main.Invoke(new Func<bool>(() => !window.Visible)), "the login dialog stayed open");
            Assert.False(string.IsNullOrEmpty(AccountManager.ConnectionKey));
        }
    }
}
