/*
 * Lets the user change a login password or, for HK and Futures accounts, set a security question
 * and answer, all inside one fixed-border dialog. Load fills the account labels and, for HK and
 * Futures, the question list according to userType; it then calls RdoPwd_CheckedChanged, which
 * shows one of the two layout tables and picks curLabel, the label that every message goes to. The
 * Modify button runs checkData, builds an InfoData with InfoType 1082 and either raises
 * InfoHandler or, for FuturesCN, calls the FuturesCN server directly; replies come back through
 * SendInfoToFrom. Modify stays disabled after sending until showFailMsg runs, and showFailMsg and
 * showOkMsg move to the UI thread through the public delegate fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using System.Text.RegularExpressions;
using BaseLib.Bean;
namespace VelnoVik
{
    public partial class FormModifyPassword : BaseLib.TelnoRio.Controls.ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Created on the first Modify click and reused after that; each click overwrites InfoType
        /// and Info, so a later request replaces the earlier payload.
        /// </summary>
        private InfoData modifyData;
        public delegate void ShowFailMsg(string msg);
        /// <summary>
        /// Used only when showFailMsg is called off the UI thread, where it is passed to Invoke, so
        /// it has to be assigned before a background reply arrives.
        /// </summary>
        public ShowFailMsg showFailMsgDelegate;
        public delegate void ShowOkMsg(string msg);
        /// <summary>
        /// Same role for showOkMsg: passed to Invoke when that method is called from another
        /// thread.
        /// </summary>
        public ShowOkMsg showOkMsgDelegate;
        /// <summary>
        /// When true, Load hides rdoPwd and selects question mode, checkData skips the logged-in
        /// account checks, and the click handler takes the user code from lblAccount.
        /// </summary>
        public bool isModifyQuestionOnly;
        /// <summary>
        /// Chooses the account shown in Load, the current-user and password globals used in
        /// checkData, and the market number sent with a question request.
        /// </summary>
        public TradeType userType;
        /// <summary>
        /// Fixed key this form reports through GetFromKey; AddKey is separate and is the key
        /// FormClosing uses to deregister.
        /// </summary>
        public const int FORM_KEY = 1012;
        public string DefaultLoginTypeValue {
            get;
            set;
        }
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Stays -1 until setAddKey is called; FormClosing passes it to GlobalFunctions.RemoveForm.
        /// </summary>
        public int AddKey = -1;

        #region background
        private Image WinBackImage;
        /// <summary>
        /// Assigning the same image again does nothing; only a different image triggers
        /// changeFormBackGround.
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// 替换当前界面背景
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // When called from another thread it re-runs the repaint on the UI thread and returns,
            // so the global routine always runs on the form's own thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Action(() =>
                {
                    BaseLib.GlobalFunctions.changeFormBackGround(this);
                }
                ));
                return;
            }
            BaseLib.GlobalFunctions.changeFormBackGround(this);
        }
        #endregion
        public FormModifyPassword()
        {
            // A failure while building the controls is logged rather than thrown.
            try
            {
                InitializeComponent();
            }
            catch (Exception exp)
            {
                BaseLib.GlobalFunctions.logException(exp);
            }
        }
        private void FormModifyPassword_Load(object sender, EventArgs e)
        {
            try
            {
                // Without either flag the method stops here: labels keep their designer text, both
                // tables stay visible at full height, the form is not registered with AddForm, and
                // curLabel is never set.
                if (!GlobalValues.CanUseFuturesOutFlag && !GlobalValues.CanUseStockHKAMFlag) return;
                if (userType == TradeType.HK)
                {
                    lblUserType.Text = GlobalFunctions.getTxtByKey("Panel_stock_label_stockaccount_from");
                    lblAccount.Text = AccountManager.StockHK.UserId;
                    // In question-only mode the account shown is the default login's user id,
                    // which the click handler later sends as the user code.
                    if (isModifyQuestionOnly)
                    {
                        lblAccount.Text = AccountManager.StockHK.DefaultLoginInfo.userId;
                    }
                }
                else if (userType == TradeType.Futures)
                {
                    lblUserType.Text = GlobalFunctions.getTxtByKey("Panel_futures_label_futuresaccount_from");
                    lblAccount.Text = AccountManager.Futures.UserId;

                    if (isModifyQuestionOnly)
                    {
                        lblAccount.Text = AccountManager.Futures.DefaultLoginInfo.userId;
                    }
                }
                else if (userType == TradeType.FuturesCN)
                {
                    lblUserType.Text = GlobalFunctions.getTxtByKey("FormModifyPassword_FuturesCN_account_title");
                    lblAccount.Text = AccountManager.FuturesCN.UserId;
                }
                // Only HK and Futures accounts get a question list; FuturesCN goes straight to the
                // layout steps.
                if (userType == TradeType.HK || userType == TradeType.Futures)
                {
                    #region 获取下拉框数据
                    if (GlobalValues.questionInfoLst != null)
                    {
                        IEnumerable<QuestionInfo> query = null;
                        if (userType == TradeType.HK)
                        {
                            // Questions are filtered by type "1" for HK and "0" for Futures, the
                            // same values sent as clientNo with a question request, and sorted by
                            // id.
                            query = GlobalValues.questionInfoLst.Where(a => a.type == "1").OrderBy(a => a.id);
                        }
                        else if (userType == TradeType.Futures)
                        {
                            query = GlobalValues.questionInfoLst.Where(a => a.type == "0").OrderBy(a => a.id);
                        }
                        List<ComboboxInfo> lst = new List<ComboboxInfo>();
                        foreach (QuestionInfo qInfo in query)
                        {
                            ComboboxInfo cInfo = new ComboboxInfo();
                            cInfo.key = qInfo.id;
                            cInfo.txt_zh_CN = qInfo.question;
                            cInfo.txt_en_US = qInfo.question_en;
                            cInfo.txt_zh_TW = qInfo.question_en;
                            lst.Add(cInfo);
                        }

                        cmbQuestion.DataSource = lst;
                        cmbQuestion.ValueMember = "key";
                    }
                    // This and the column setup run whether or not a list was bound above.
                    cmbQuestion.SelectedIndex = 0;
                    cmbQuestion.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(cmbQuestion.DisplayMember));
                    cmbQuestion.BestWidth();
                    #endregion
                    this.rdoPwd.Text = GlobalFunctions.getTxtByKey("pnlRdo_rdoPwd");
                    this.rdoQuestion.Text = GlobalFunctions.getTxtByKey("pnlRdo_rdoQuestion");
                    // Turns the input method on for the answer box only; every password box keeps
                    // ImeMode.Off from the designer.
                    txtAnswer.ImeMode = ImeMode.On;
                }
                // Called by hand because the designer sets rdoPwd.Checked before wiring this
                // handler, so nothing has run yet; it hides the unused table and sets curLabel,
                // which showFailMsg below needs. Both tables are 84 high and only one stays
                // visible, so the next line takes 84 off the form height.
                this.RdoPwd_CheckedChanged(this.rdoPwd, new EventArgs());
                //设置窗口高度 
                this.Height = this.Height - FormModifyTable_Question.Height;
                // Checking rdoQuestion unchecks rdoPwd and raises its handler, which swaps to the
                // question table and sets curLabel to label1.
                if (isModifyQuestionOnly)
                {
                    this.rdoPwd.Checked = false;
                    this.rdoQuestion.Checked = true;
                    this.rdoPwd.Visible = false;
                }
                // FuturesCN has no question mode: the password table is kept, rdoQuestion is
                // hidden, and rdo_account_pwd, hidden in the designer, is shown as the second
                // choice.
                if (userType == TradeType.FuturesCN)
                {
                    this.rdoPwd.Checked = true;
                    this.rdoQuestion.Checked = false;
                    this.rdoQuestion.Visible = false;
                    this.rdo_account_pwd.Visible = true;
                    pnlRdo.Visible = true;
                    this.rdoPwd.Text = GlobalFunctions.getTxtByKey("pnlRdo_rdo_login_pwd");
                }

                // Widest of the three password labels; with the designer widths 53, 53 and 77 the
                // result is 77, so column 1 of both tables becomes 87 wide.
                int wMax = Math.Max(label_Password.Width, label_NewPassword.Width);
                wMax = Math.Max(wMax, label_NewPasswordRe.Width);

                this.FormModifyTable_Question.ColumnStyles[1].Width = wMax + 10;
                this.FormModifyTable_Password.ColumnStyles[1].Width = wMax + 10;
                // Shows the initial prompt through curLabel, which also enables the Modify button.
                showFailMsg(GlobalFunctions.getTxtByKey("FormModifyPassword_Msg1"));
                // Registers the form globally; FormClosing removes it again by AddKey.
                GlobalFunctions.AddForm(this);
            }
            catch (Exception exp)
            {
                BaseLib.GlobalFunctions.logException(exp);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Widens the form when the radio row would be clipped: with pnlRdo.Left 0,
            // rdoQuestion.Left 119 and a translated width of 300 the edge is 419, so Width becomes
            // 424.
            if (rdoQuestion.Width + rdoQuestion.Left + pnlRdo.Left > this.Width)
            {
                this.Width = rdoQuestion.Width + rdoQuestion.Left + pnlRdo.Left+5;
            }
        }

        private void button_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("修改密码窗体修改按钮操作");
                // checkData shows its own failure messages, so nothing else happens here when it
                // returns false.
                if (this.checkData())
                {
                    if (modifyData == null)
                    {
                        modifyData = new InfoData();
                    }
                    
                    // The enum's description string is compared with each trading form's userType
                    // to choose the current-user global that supplies the user code; an unmatched
                    // type leaves it empty.
                    string loginType = userType.GetDescription(true);
                    string userCode = "";
                    if (loginType == FormTradeFutures.userType)
                    {
                        userCode = GlobalValues.CurrentUserFutures;
                    }
                    else if (loginType == FormTradeStockHK.userType)
                    {
                        userCode = GlobalValues.CurrentUserStockHK;
                    }
                    else if (loginType == FormTradeStockCN.userType)
                    {
                        userCode = GlobalValues.CurrentUserStockCN;
                    }
                    else if (loginType == FormTradeStockAM.userType)
                    {
                        userCode = GlobalValues.CurrentUserStockAM;
                    }
                    // Overrides that choice with the account Load placed in lblAccount.
                    if (isModifyQuestionOnly)
                    {
                        userCode = lblAccount.Text;
                    }
                    // Both request kinds use InfoType 1082, the only type SendInfoToFrom reacts
                    // to.
                    if (rdoPwd.Checked)//修改密码
                    {
                        modifyData.InfoType = 1082;
                        NetInfo info = new NetInfo();
                        info.code = CommandCode.MODIFYPW;
                        info.todayCanUse = loginType;
                        ModifyClientPWS data = new ModifyClientPWS();
                        data.userCode = userCode;
                        // Old and new passwords are sent trimmed; checkData has already rejected a
                        // new password that contains spaces.
                        data.oldPws = this.textBox_Password.Text.Trim();
                        data.newPws = this.textBox_NewPassword.Text.Trim();
                        info.infoT = data.MyToString();
                        modifyData.Info = info;
                    }
                    else//修改密保问题
                    {
                        modifyData.InfoType = 1082;
                        NetInfo info = new NetInfo();
                        // A successful reply carrying SetVerifyQA is the only success
                        // SendInfoToFrom answers with a message.
                        info.code = CommandCode.SetVerifyQA;
                        //根据账号类型设置市场 
                        if (loginType == FormTradeFutures.userType)
                        {
                            // Market number: Futures 0, HK 1, CN 2, AM 1; any other type leaves
                            // clientNo unset.
                            info.clientNo = "0";//期货市场传 0
                        }
                        else if (loginType == FormTradeStockHK.userType)
                        {
                            info.clientNo = "1";//股票市场传 1
                        }
                        else if (loginType == FormTradeStockCN.userType)
                        {
                            info.clientNo = "2";//股票市场传 2
                        }
                        else if (loginType == FormTradeStockAM.userType)
                        {
                            info.clientNo = "1";//股票市场传 1
                        }
                        VerifyInfo data = new VerifyInfo();
                        data.UserId = userCode;
                        // The password here is sent untrimmed, and so is the answer below,
                        // although checkData measured the answer's trimmed length.
                        data.UserPwd = this.txtPwd.Text;
                        data.type = "1";

                        if (cmbQuestion.SelectedItem != null)
                        {
                            // The key was filled from the question id in Load.
                            data.QA = (cmbQuestion.SelectedItem as ComboboxInfo).key;
                        }
                      
                        data.answer = this.txtAnswer.Text;
                        info.infoT = data.MyToString();
                        modifyData.Info = info;
                    }
                    // Stays disabled until showFailMsg runs again, which blocks a second submit
                    // while the reply is pending; showOkMsg closes the form instead.
                    button_ModifyPassword.Enabled = false;
                    if (userType == TradeType.FuturesCN)
                    {
                        // FuturesCN does not use modifyData or InfoHandler: the trimmed passwords
                        // go to the FuturesCN server, with rdo_account_pwd.Checked as the third
                        // argument.
                        ZDServers.FutureCN.ChangePassword(textBox_Password.Text.Trim(), textBox_NewPassword.Text.Trim(), rdo_account_pwd.Checked);
                    }
                    else
                    {
                        // Hands modifyData to InfoHandler's subscribers; replies to it are handled
                        // in SendInfoToFrom.
                        InfoHandler(this, new InfoEvent(modifyData));
                    }
                }
            }
            catch (Exception exp)
            {
                BaseLib.GlobalFunctions.logException(exp);
            }
        }

        private void button_Modify_Cancel_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("修改密码窗体取消按钮操作");
            Close();
        }

        private void FormModifyPassword_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("修改密码窗体关闭操作");
                // Every close, whether by Cancel, after success or from the title bar, reports
                // DialogResult.OK to the caller.
                this.DialogResult = DialogResult.OK;
                // Deregisters using AddKey, which is still -1 if setAddKey was never called.
                GlobalFunctions.RemoveForm(this.AddKey);
            }
            catch (Exception exp)
            {
                BaseLib.GlobalFunctions.logException(exp);
            }
        }

        private void RdoPwd_CheckedChanged(object sender, EventArgs e)
        {
            // Only rdoPwd has this handler. The three buttons share pnlRdo, so picking another one
            // unchecks rdoPwd and raises it; the OR keeps the password table when the new choice
            // is rdo_account_pwd.
            bool isPwd = this.rdoPwd.Checked || this.rdo_account_pwd.Checked;
            if (isPwd)
            {
                FormModifyTable_Question.Visible = false;
                FormModifyTable_Password.Visible = true;
            }
            else
            {
                FormModifyTable_Question.Visible = true;
                FormModifyTable_Password.Visible = false;
            }
            label_Msg.Visible = isPwd;
            label1.Visible = !isPwd;
            // curLabel decides where showFailMsg writes: label_Msg in password mode and label1 in
            // question mode; both fill the same header area and only one is visible.
            curLabel = isPwd ? label_Msg : label1;

        }
        private Label curLabel;

        #region 界面交互
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // Only type 1082 replies are handled; anything else, and any error code other than
                // the three below, changes nothing on screen.
                if (obj.InfoType == 1082)
                {
                    if (obj.Info is NetInfo)
                    {
                        NetInfo info = obj.Info as NetInfo;
                        // A success code closes the form only for SetVerifyQA; a successful
                        // MODIFYPW reply shows no message here.
                        if (info.errorCode == "00000")
                        {
                            if (info.code == CommandCode.SetVerifyQA)
                            {
                                this.showOkMsg(GlobalFunctions.getTxtByKey("Msg_Content_100768"));
                            }
                        }
                        else if (info.errorCode == "10002")
                        {
                            this.showFailMsg(GlobalFunctions.getTxtByKey("Msg_Content_100769"));//服务器不存在此账号, 请重新输入
                        }
                        else if (info.errorCode == "10009")
                        {
                            this.showFailMsg(GlobalFunctions.getTxtByKey("Msg_Content_100771"));//身份验证错误, 请重新输入 
                        }
                    }
                }
            
            }
            catch (Exception exp)
            {
                 BaseLib.GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Writes msg in red to curLabel and re-enables Modify; with an empty string, as after a
        /// passing check, it just clears the text.
        /// </summary>
        public void showFailMsg(string msg)
        {
            try
            {
                
                //修改Text属性时 如果本方法是被另一个线程调用,则将抛出一个异常。若要避免此异常，请改用StringControl.Invoke方法发送到所有者线程。
               
                if (this.InvokeRequired)
                {
                    // Off the UI thread the call is dispatched again through showFailMsgDelegate,
                    // so that field must be set for background replies to show.
                    Invoke(this.showFailMsgDelegate, new Object[] { msg });
                }
                else
                {
                    curLabel.Text = msg;
                    curLabel.ForeColor = Color.Red;
                    button_ModifyPassword.Enabled = true;
                    System.Threading.Thread.Sleep(10);
                }

            }
            catch (Exception exp)
            {
                 BaseLib.GlobalFunctions.logException(exp);
            }
        }

        public void showOkMsg(string msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Invoke(this.showOkMsgDelegate, new Object[] { msg });
                }
                else
                {
                    // Blocks on the message box, then closes, which runs FormClosing.
                    MessageBox.Show(msg);
                    Close();
                }
            }
            catch (Exception exp)
            {
                 BaseLib.GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 检查用户输入是否合法
        /// </summary>
        /// <returns></returns>
        private bool checkData()
        {
            // Stops at the first rule that fails, shows its message through showFailMsg, focuses a
            // field and returns false; an exception is logged and also returns false.
            try
            {
                //检验账号是否为空
                string msg = "";
                string userType = this.userType.GetDescription(true);
                string CurrentUserPwd = "";
                // Question-only mode skips the logged-in check and leaves CurrentUserPwd empty.
                if (!isModifyQuestionOnly)
                {
                    if (userType == FormTradeFutures.userType)
                    {
                        if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100389");
                            showFailMsg(msg);
                            return false;
                        }
                        CurrentUserPwd = GlobalValues.CurrentUserPwdFutures;
                    }
                    else if (userType == FormTradeStockHK.userType)
                    {
                        if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100388");
                            showFailMsg(msg);
                            return false;
                        }
                        CurrentUserPwd = GlobalValues.CurrentUserPwdStockHK;
                    }
                    else if (this.userType == TradeType.FuturesCN)
                    {
                        if (!AccountManager.FuturesCN.IsLoggedIn)
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100389");
                            showFailMsg(msg);
                            return false;
                        }
                        CurrentUserPwd = AccountManager.FuturesCN.LatestLoginInfo.userPwd;
                    }
                    else if (userType == FormTradeStockCN.userType)
                    {
                        if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100387");
                            showFailMsg(msg);
                            return false;
                        }
                        CurrentUserPwd = GlobalValues.CurrentUserPwdStockCN;
                    }
                    else if (userType == FormTradeStockAM.userType)
                    {
                        if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockAM))
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100386");
                            showFailMsg(msg);
                            return false;
                        }
                        CurrentUserPwd = GlobalValues.CurrentUserPwdStockAM;
                    }
                }

                if (rdoPwd.Checked || rdo_account_pwd.Checked)
                {
                    //校验用户输入是否合法
                    if (textBox_Password.Text.Trim() == "")
                    {
                        msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_PwdEmpty");
                        showFailMsg(msg);
                        textBox_Password.Focus();
                        return false;
                    }
                    // The old password must equal the stored login password, except for FuturesCN
                    // with rdo_account_pwd, where no local copy is compared.
                    if (textBox_Password.Text.Trim() != CurrentUserPwd)
                    {
                        if (this.userType != TradeType.FuturesCN || this.rdoPwd.Checked)
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100385");
                            showFailMsg(msg);
                            textBox_Password.Focus();
                            return false;
                        }
                    }

                    if (textBox_NewPassword.Text == "")
                    {
                        msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_NewPwdEmpty"); 
                        showFailMsg(msg);
                        textBox_NewPassword.Focus();
                        return false;
                    }
                    //密码规则一 "8-20位数字、字母、字符组合"
                    if (!GlobalFunctions.RegexValidate(textBox_NewPassword.Text))
                    {
                        // GlobalFunctions.RegexValidate is a separate one-argument check, distinct
                        // from the local two-argument RegexValidate used below.
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100400"); showFailMsg(msg); textBox_NewPassword.Focus(); return false;
                    }
                    //密码规则二 "不能带有特殊字符，如顿号、空格"
                    if (textBox_NewPassword.Text.IndexOf(" ")>-1 || textBox_NewPassword.Text.IndexOf("　")>-1)
                    {
                        // Rejects an ordinary space or the full-width space anywhere in the new
                        // password, before the pattern check, because \W in that pattern would
                        // otherwise accept them.
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100401"); showFailMsg(msg); textBox_NewPassword.Focus(); return false;
                    }
                    // Needs at least one letter and one digit, with 8 to 20 characters drawn from
                    // letters, digits, underscore or any non-word character: abc12345 passes,
                    // abcdefgh fails for lack of a digit and abc1234 fails on length. FuturesCN
                    // with rdo_account_pwd is exempt.
                    if (!RegexValidate("^(?=.*?[a-zA-Z])(?=.*?[0-9])[a-zA-Z0-9\\W_]{8,20}$", textBox_NewPassword.Text))
                    {
                        if (this.userType != TradeType.FuturesCN || rdoPwd.Checked)
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100398"); 
                            showFailMsg(msg);
                            textBox_NewPassword.Focus();
                            return false;
                        }
                    }
                    // Compares untrimmed text, so it rejects only an exact repeat of the old
                    // password.
                    if (textBox_NewPassword.Text == textBox_Password.Text)
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100384");
                        showFailMsg(msg);
                        textBox_Password.Focus();
                        return false;
                    }
                    if (textBox_NewPasswordRe.Text == "")
                    {
                        msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_NewPwdReEmpty");
                        showFailMsg(msg);
                        textBox_NewPasswordRe.Focus();
                        return false;
                    }
                    // The confirmation must match exactly, including case.
                    if (textBox_NewPassword.Text != textBox_NewPasswordRe.Text)
                    {
                        msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_NewPwdError");
                        showFailMsg(msg);
                        textBox_NewPasswordRe.Focus();
                        return false;
                    }
                }
                else//修改密保问题，账号、密码、问题、答案不能为空
                {
                    //校验用户输入是否合法
                    if (txtPwd.Text.Trim() == "")
                    {
                        msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_PwdEmpty");
                        showFailMsg(msg);
                        txtPwd.Focus();
                        return false;
                    }

                    // -1 means no question is selected; Load sets index 0 whenever it builds the
                    // list.
                    if (cmbQuestion.SelectedIndex == -1)
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100774");
                        showFailMsg(msg);
                        txtPwd.Focus();
                        return false;
                    }
                    if( txtAnswer.Text.Trim()=="" )
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100773");
                        showFailMsg(msg);
                        txtPwd.Focus();
                        return false;
                    }
                    // GB2312 uses two bytes per Chinese character and one per ASCII character, so
                    // 50 Chinese characters (100 bytes) pass and 51 (102 bytes) fail.
                    if (Encoding.GetEncoding("GB2312").GetBytes(txtAnswer.Text.Trim()).Length > 100)
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100778");
                        showFailMsg(msg);
                        txtPwd.Focus();
                        return false;
                    }
                }
                // Passing clears the message area and re-enables Modify before the click handler
                // disables it again for sending.
                showFailMsg("");
            }
            catch (Exception exp)
            {
                 BaseLib.GlobalFunctions.logException(exp);
                 return false;
            }
            return true;
        }
        /// <summary>
        /// 正则表达式验证
        /// </summary>
        /// <param name="regexString"></param>
        /// <param name="validateString"></param>
        /// <returns></returns>
        private bool RegexValidate(string regexString, string validateString)
        {
            // Builds a new Regex on each call; the input is trimmed before matching, so leading or
            // trailing spaces never reach the pattern.
            Regex rex = new Regex(regexString);

            return rex.IsMatch(validateString.Trim());
        }
       #endregion
    }
}
