using System;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;

namespace SystemLogin
{
    /// <summary>
    /// The A-share (trade type "2") login, which the main window's openLogin opens instead of the other logins.
    /// The login registers with the A-share gateway (GlobalFunctions.StockCNRegister) and raises
    /// InfoType.SystemLogin with the login request, as the A-share ticket's own login does; the main window
    /// sends it through StockCNWrapper. The front server sends LoadDataEnd here once the account's data has loaded after
    /// the login, as FormLogin gets it, on which this window asks the main window to open (1063), which then closes it
    /// with OK; a LoginFail, which the front sends to the login window in progress (CurrentLoginingForm), is shown.
    /// </summary>
    public class FormStockCNLogin : Form, FormInterface
    {
        private readonly TextBox textBox_userId = new TextBox { Left = 90, Top = 15, Width = 170 };
        private readonly TextBox textBox_pwd = new TextBox { Left = 90, Top = 45, Width = 170, UseSystemPasswordChar = true };
        private readonly Button button_Login = new Button { Left = 90, Top = 80, Width = 80 };
        private readonly Label label_Msg = new Label { Left = 12, Top = 115, Width = 300, Height = 35 };
        private int addKey;

        public event InfoEvent.InfoEventHander InfoHandler;

        public FormStockCNLogin()
        {
            Text = "系统登录";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(320, 160);
            button_Login.Text = "进 入";
            button_Login.Click += button_Login_Click;
            Button cancel = new Button { Left = 180, Top = 80, Width = 80, Text = "退出", DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Left = 12, Top = 18, Width = 75, Text = "账号" }, textBox_userId,
                new Label { Left = 12, Top = 48, Width = 75, Text = "密码" }, textBox_pwd, button_Login, cancel, label_Msg });
            AcceptButton = button_Login;
            CancelButton = cancel;
            // the front sends a refused login to the login window that sent it
            GlobalValues.CurrentLoginingForm = this;
        }

        private void button_Login_Click(object sender, EventArgs e)
        {
            try
            {
                label_Msg.Text = "";
                if (textBox_userId.Text.Trim() == "")
                {
                    label_Msg.Text = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty");
                    return;
                }
                if (textBox_pwd.Text.Trim() == "")
                {
                    label_Msg.Text = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty");
                    return;
                }
                if (!GlobalFunctions.StockCNRegister())
                {
                    label_Msg.Text = "沪深股票交易注册失败，请检查网络！";
                    return;
                }
                GlobalValues.currentLoginUserName = textBox_userId.Text.Trim();
                GlobalValues.currentLoginType = GlobalValues.TradeType;
                button_Login.Enabled = false;
                LoginInfo info = new LoginInfo();
                info.userId = textBox_userId.Text.Trim();
                info.userPwd = textBox_pwd.Text.Trim();
                info.userType = GlobalValues.TradeType;
                NetInfo netInfo = new NetInfo();
                netInfo.todayCanUse = "C";
                netInfo.infoT = info.MyToString();
                netInfo.clientNo = info.userType;
                netInfo.accountNo = info.userId;
                netInfo.code = GlobalFunctions.getLoginCodeByUserType(info.userType);
                InfoData loginData = new InfoData();
                loginData.InfoType = InfoType.SystemLogin;
                loginData.Info = netInfo;
                InfoHandler?.Invoke(this, new InfoEvent(loginData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void SendInfoToFrom(InfoData obj)
        {
            if (obj.InfoType == InfoType.LoadDataEnd)
            {
                // logged in and loaded: the main window is asked to open, and closes this window with OK once it has
                InfoHandler?.Invoke(this, new InfoEvent(new InfoData { InfoType = InfoType.SystemLogin_Send_InitFormMainDisplay }));
                return;
            }
            if (obj.InfoType != InfoType.LoginFail) return;
            NetInfo netInfo = obj.Info as NetInfo;
            string msg = netInfo != null && !string.IsNullOrEmpty(netInfo.errorMsg) ? netInfo.errorMsg : GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
            Action show = () => { label_Msg.Text = msg; button_Login.Enabled = true; };
            if (InvokeRequired) BeginInvoke(show); else show();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            GlobalFunctions.RemoveForm(addKey);
            if (GlobalValues.CurrentLoginingForm == this) GlobalValues.CurrentLoginingForm = null;
            base.OnFormClosed(e);
        }

        public void setAddKey(int addKey) { this.addKey = addKey; }

        public int GetFromKey() { return 0; }
    }
}
