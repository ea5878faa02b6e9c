/*
 * Drives the login windows without a server. Windows are shown and fed InfoData through
 * SendInfoToFrom, and the InfoType values they raise through InfoHandler stand for what the main
 * window would receive. Private controls, fields and click handlers are reached by reflection
 * through Field and Call. Tests that change server lists or the current server in GlobalValues
 * save them first and restore them in finally, because those values are static and read by the
 * windows of other tests. The collection attribute keeps these tests from running in parallel with
 * the other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using SystemLogin;
using Xunit;

namespace Tests.SystemLogin
{
    [Collection("LoginAndDepositWindows")]
    public class SystemLoginTests
    {
        private static T Field<T>(object form, string name)
        {
            // Looks up instance fields, public or not, on the runtime type. Private fields
            // declared in a base class are not found this way. A wrong name makes GetField return
            // null, and GetValue then throws NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        private static void Call(object form, string name)
        {
            // Invokes a private event handler the way a click would, with a null sender and
            // EventArgs.Empty. An exception thrown inside the handler surfaces wrapped in
            // TargetInvocationException.
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void FormLoginDirectOpensAsOpenLoginMakesItAndHandsOverToTheMainWindow()
        {
            List<int> raised = new List<int>();
            FormLoginDirect loginDirect = new FormLoginDirect();
            loginDirect.InfoHandler += (sender, e) => raised.Add(e.EventArg.InfoType);
            // The window is registered under its AddKey, and finally removes it under the same key
            // before disposing it.
            GlobalFunctions.AddForm(loginDirect);
            // initData runs before the language check and before Show.
            loginDirect.initData();
            // its language box holds the program's language, which the box's change handler reads at start
            Assert.Equal(GlobalValues.currentLanguage, ((global::BaseLib.Bean.ComboboxInfo)Field<ZDComboBox>(loginDirect, "comboBox_lan").SelectedItem).value);
            loginDirect.isShowDialogFlag = true;
            // The futures quote list is copied, replaced with one local server, and restored in
            // finally. Clear and AddRange keep the same list instance that other code holds.
            List<ServerInfo> quoteServers = new List<ServerInfo>(GlobalValues.marketServerFuturesList);
            GlobalValues.marketServerFuturesList.Clear();
            GlobalValues.marketServerFuturesList.Add(new ServerInfo { IP = "127.0.0.1", Port = "9103" });
            try
            {
                loginDirect.Show();
                Application.DoEvents();
                // the futures quote server the window lists (its combo box hidden) is the one the login takes
                loginDirect.setSelectedServer();
                // The chosen quote server is recorded as IP:Port text.
                Assert.Equal("127.0.0.1:9103", GlobalValues.currMarketServerFutures);
                // the designer's pictures came out of the resources and every control was built
                Assert.NotNull(loginDirect.Icon);
                Assert.NotNull(loginDirect.BackgroundImage);
                Assert.True(Field<Control>(loginDirect, "panel_Load").Visible);
                Assert.NotNull(Field<ZDComboBox>(loginDirect, "comboBox_TradeServer").Items);

                // data loaded: the main window is asked to open (FormMain handles 1063) ...
                loginDirect.SendInfoToFrom(new InfoData { InfoType = InfoType.LoadDataEnd });
                // Exactly one message is raised, so LoadDataEnd must not trigger anything else
                // through InfoHandler.
                Assert.Equal(new[] { 1063 }, raised);
                // ... and once it has, the login window closes with OK
                loginDirect.SendInfoToFrom(new InfoData { InfoType = InfoType.FormMain_Send_InitFormMainDisplayEnd });
                Assert.Equal(DialogResult.OK, loginDirect.DialogResult);
            }
            finally
            {
                GlobalValues.marketServerFuturesList.Clear();
                GlobalValues.marketServerFuturesList.AddRange(quoteServers);
                GlobalFunctions.RemoveForm(loginDirect.AddKey);
                loginDirect.Dispose();
            }
        }

        // An empty front server list is the 1241 FormMainLogic.doInitSelectedServer sends the login window: it shows
        // as a failure, and the login panel takes no login.
        [Fact]
        public void AnEmptyServerListIsAFailureInTheLoginWindow()
        {
            using (FormLoginDirect loginDirect = new FormLoginDirect())
            {
                loginDirect.Show();
                Application.DoEvents();
                Control panel = Field<Control>(loginDirect, "panel_login");
                // The panel is enabled by hand first, so the assert below shows that the 1241
                // message is what disabled it.
                panel.Enabled = true;
                loginDirect.SendInfoToFrom(new InfoData { InfoType = 1241, Info = "" });
                Assert.False(panel.Enabled);
                // Besides disabling the panel, the failure turns label1 red.
                Assert.Equal(System.Drawing.Color.Red, Field<Label>(loginDirect, "label1").ForeColor);
            }
        }

        [Fact]
        public void FormLoginRefusesAnEmptyUserOrPassword()
        {
            List<InfoData> raised = new List<InfoData>();
            using (FormLogin login = new FormLogin())
            {
                login.InfoHandler += (sender, e) => raised.Add(e.EventArg);
                login.Show();
                Application.DoEvents();
                Control user = Field<Control>(login, "textBox_userId");
                Control pwd = Field<Control>(login, "textBox_pwd");
                Label msg = Field<Label>(login, "label_Msg");

                // First case: empty user with a password. The user-empty text is shown, nothing is
                // raised, and the panel stays enabled so another attempt is possible.
                user.Text = "";
                pwd.Text = "secret";
                Call(login, "button_login_Click");
                Assert.Empty(raised);
                Assert.Equal(GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty"), msg.Text);
                Assert.True(Field<Control>(login, "panel_login").Enabled);

                user.Text = "u1";
                // Second case: a password of only spaces is refused as empty, like a truly empty
                // one.
                pwd.Text = "  ";
                Call(login, "button_login_Click");
                Assert.Empty(raised);
                Assert.Equal(GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty"), msg.Text);
                // isLogin staying false shows that no login was started.
                Assert.False(Field<bool>(login, "isLogin"));
            }
        }

        [Fact]
        public void SpeedTestChoiceBecomesTheLoginWindowsServer()
        {
            ServerInfo a = new ServerInfo { IP = "127.0.0.1", Port = "9001" };
            ServerInfo b = new ServerInfo { IP = "127.0.0.1", Port = "9002" };
            // The list is replaced rather than edited, so restoring the saved reference in finally
            // brings back the original list.
            List<ServerInfo> saved = GlobalValues.frontServerList;
            string savedCurr = GlobalValues.currFrontServer;
            GlobalValues.frontServerList = new List<ServerInfo> { a, b };
            GlobalValues.currFrontServer = "127.0.0.1:9001";
            FormLoginDirect loginDirect = new FormLoginDirect();
            try
            {
                loginDirect.Show();
                // The combo box is filled from frontServerList in order, so index 0 is a and index
                // 1 is b.
                loginDirect.InitFrontServerList();
                ZDComboBox combo = Field<ZDComboBox>(loginDirect, "comboBox_TradeServer");
                combo.SelectedIndex = 0;
                // The speed window is owned by the login window, and its choice must reach that
                // window's combo box.
                using (FormTestNetSpeed speed = new FormTestNetSpeed { Owner = loginDirect })
                {
                    // CreateControl builds the handles without showing the windows, which the grid
                    // needs before it can take a current cell.
                    speed.CreateControl();
                    DataGridView grid = Field<DataGridView>(speed, "grid_front");
                    grid.CreateControl();
                    // Row 1 is the second server, port 9002, different from the combo box's
                    // current pick.
                    grid.CurrentCell = grid.Rows[1].Cells[0];
                    Call(speed, "button_ok_Click");
                    Assert.Equal(DialogResult.OK, speed.DialogResult);
                }
                // Pressing OK both sets the current front server and selects the very same
                // ServerInfo instance in the combo box.
                Assert.Equal("127.0.0.1:9002", GlobalValues.currFrontServer);
                Assert.Same(b, combo.SelectedItem);
            }
            finally
            {
                loginDirect.Dispose();
                GlobalValues.frontServerList = saved;
                GlobalValues.currFrontServer = savedCurr;
            }
        }
    

        [Fact]
        public void FormStockCNLoginRefusesAnEmptyAccountShowsAFailureAndHandsASuccessToTheMainWindow()
        {
            List<InfoData> raised = new List<InfoData>();
            using (FormStockCNLogin login = new FormStockCNLogin())
            {
                login.InfoHandler += (sender, e) => raised.Add(e.EventArg);
                login.Show();
                Label msg = Field<Label>(login, "label_Msg");
                Button button = Field<Button>(login, "button_Login");

                // Only the password is filled in. The account box is left empty, so the click must
                // stop at the user-empty check.
                Field<TextBox>(login, "textBox_pwd").Text = "secret";
                Call(login, "button_Login_Click");
                Assert.Empty(raised);
                Assert.Equal(GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty"), msg.Text);

                // the main window sends the failure of a sent login back here: it is shown and the login can be tried again
                button.Enabled = false;
                // The failure's Info is a NetInfo, and its errorMsg becomes the message text.
                login.SendInfoToFrom(new InfoData { InfoType = InfoType.LoginFail, Info = new NetInfo { errorMsg = "gateway refused" } });
                Application.DoEvents();
                Assert.Equal("gateway refused", msg.Text);
                Assert.True(button.Enabled);

                // the login's reply alone opens nothing; once the account's data has loaded the main window is asked to open (FormMain handles 1063 from this window)
                login.SendInfoToFrom(new InfoData { InfoType = InfoType.LoginOk });
                Assert.Empty(raised);
                // The 1063 request is raised only after LoadDataEnd, and only once.
                login.SendInfoToFrom(new InfoData { InfoType = InfoType.LoadDataEnd });
                Assert.Equal(new[] { 1063 }, raised.ConvertAll(d => d.InfoType));
            }
        }
    }
}
