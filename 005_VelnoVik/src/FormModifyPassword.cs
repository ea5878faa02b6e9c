/*
 * Runs a dialog that either changes an account's password or sets a security question and answer
 * for it. Load fills the account labels and the question list according to userType, and shows one
 * of two layout tables. RdoPwd_CheckedChanged swaps those tables and sets curLabel, the label that
 * every message is written to. On the modify button, checkData validates the visible fields, then
 * the click handler builds modifyData and either raises InfoHandler or, for FuturesInner, calls
 * ChangePassword directly. Replies arrive through SendInfoToFrom, which reports errors with
 * showFailMsg and success with showOkMsg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using BaseLib;
using VelnoVik;
using BaseLib.Bean;
using CommonClassLib;

namespace VelnoVik
{
    public partial class FormModifyPassword : BaseLib.TelnoRio.Controls.ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Request sent to InfoHandler. It is created on the first valid click and then reused,
        /// with InfoType and Info overwritten on each later click.
        /// </summary>
        InfoData modifyData = null;
        /// <summary>
        /// When showFailMsg is called off the UI thread, it passes this delegate to Invoke, so it
        /// must be assigned before a reply can arrive on another thread.
        /// </summary>
        public FormModifyPassword.ShowFailMsg showFailMsgDelegate;
        /// <summary>
        /// Same role as showFailMsgDelegate, for showOkMsg. Invoke needs it when a success reply
        /// arrives on a worker thread.
        /// </summary>
        public FormModifyPassword.ShowOkMsg showOkMsgDelegate;
        /// <summary>
        /// Set by the caller before Load. When true, Load hides the password choice and checks the
        /// question choice, the account comes from DefaultLoginInfo, and checkData skips the
        /// logged-in check.
        /// </summary>
        public bool isModifyQuestionOnly = false;
        /// <summary>
        /// Chooses the account labels and the question filter in Load, the user code and command
        /// code in button_Modify_Click, and the stored password in checkData. With the default 0,
        /// none of the explicit branches in Load match.
        /// </summary>
        public TradeType userType = 0;
        /// <summary>
        /// 注册窗体Key
        /// </summary>	
        public const int FORM_KEY = 1012;
        /// <summary>
        /// Registration key for this form. It stays -1 until setAddKey is called, and FormClosing
        /// passes it to RemoveForm.
        /// </summary>
        public int AddKey = -1;

        public string DefaultLoginTypeValue { get; set; }

        #region 接口
        /// <summary>
        /// Always returns the constant FORM_KEY, whatever AddKey holds.
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        /// <summary>
        /// Raised by button_Modify_Click with modifyData for every userType except FuturesInner.
        /// The answer is expected to come back through SendInfoToFrom.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// 窗体背景图片
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            // The ReferenceEquals test means only a different image instance triggers a repaint.
            // Assigning the same object again does nothing.
            set
            {
                if (!ReferenceEquals(WinBackImage, value))
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// 变换窗体背景图片
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // Background changes can be requested from any thread, so the call is marshalled onto
            // the UI thread with Invoke when needed.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);

                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        #endregion

        Image WinBackImage;//窗体背景图片

        /// <summary>
        /// Label that showFailMsg writes to: label_Msg in password mode and label1 in question
        /// mode. It is null until RdoPwd_CheckedChanged has run once.
        /// </summary>
        Label curLabel = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormModifyPassword()
        {
            // Exceptions from InitializeComponent are logged and not rethrown, so the constructor
            // still returns a form, possibly built only in part.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormModifyPassword_Load(object sender, EventArgs e)
        {
            try
            {
                // Returning here also skips the table switch, the height adjustment, the column
                // sizing and the AddForm registration below.
                if (GlobalValues.CanUseFuturesOutFlag == false && GlobalValues.CanUseStockHKAMFlag == false)
                {
                    // 极简模式下无期货账号和股票账号，所以不需要初始化账号类型
                    return;
                }
                // For StockHK and Futures, the account shown switches from the logged-in UserId to
                // DefaultLoginInfo.userId in question-only mode. button_Modify_Click later sends
                // that label text as the user code.
                if (userType == TradeType.StockHK)
                {
                    lblUserType.Text = GlobalFunctions.getTxtByKey("Panel_stock_label_stockaccount_from", null);
                    lblAccount.Text = AccountManager.StockHK.UserId;
                    if (isModifyQuestionOnly)
                    {
                        // 仅仅修改密保时
                        lblAccount.Text = AccountManager.StockHK.DefaultLoginInfo.userId; ;
                    }
                }
                else if (userType == TradeType.Futures)
                {
                    lblUserType.Text = GlobalFunctions.getTxtByKey("Panel_futures_label_futuresaccount_from", null);
                    lblAccount.Text = AccountManager.Futures.UserId;
                    if (isModifyQuestionOnly)
                    {
                        // 仅仅修改密保时
                        lblAccount.Text = AccountManager.Futures.DefaultLoginInfo.userId;
                    }
                }
                else if (userType == TradeType.FuturesInner)
                {
                    lblUserType.Text = GlobalFunctions.getTxtByKey("FormModifyPassword_FuturesCN_account_title", null);
                    lblAccount.Text = AccountManager.FuturesCN.UserId;
                }
                else if (userType == TradeType.TELNORIO)
                {
                    lblUserType.Text = GlobalFunctions.getTxtByKey("FormModifyPassword_TELNORIO_account_title", null);
                    lblAccount.Text = AccountManager.TELNORIO.LatestLoginUser;
                    // TELNORIO accounts only change their password, so the mode choice is hidden.
                    pnlRdo.Visible = false;

                }
                // Only StockHK and Futures get a question list. Questions are filtered by their
                // type string ("1" for StockHK, "0" for Futures), which matches the clientNo
                // values sent for those types in button_Modify_Click.
                if (userType == TradeType.StockHK || userType == TradeType.Futures)
                {
                    if (userType == TradeType.StockHK || userType == TradeType.Futures)
                    {
                        if (userType == TradeType.StockHK || userType == TradeType.Futures)
                        {
                            // 显示下拉菜单
                            if (GlobalValues.questionInfoLst != null)
                            {
                                // 填充数据
                                IEnumerable<QuestionInfo> data = null;
                                if (userType == TradeType.StockHK)
                                {
                                    data = GlobalValues.questionInfoLst.Where(
                                        a => a.type == "1"
                                        ).OrderBy(a => a.id);
                                }
                                else if (userType == TradeType.Futures)
                                {
                                    data = GlobalValues.questionInfoLst.Where(
                                        a => a.type == "0"
                                        ).OrderBy(a => a.id);
                                }
                                // Each question becomes a ComboboxInfo whose key is the question
                                // id. button_Modify_Click reads that key back from SelectedItem as
                                // verifyInfo.QA.
                                List<ComboboxInfo> lst = new List<ComboboxInfo>();
                                foreach (QuestionInfo p in data)
                                {
                                    ComboboxInfo cbxInfo = new ComboboxInfo();
                                    cbxInfo.key = p.id;
                                    cbxInfo.txt_zh_CN = p.question;
                                    cbxInfo.txt_en_US = p.question_en;
                                    cbxInfo.txt_zh_TW = p.question_en;
                                    lst.Add(cbxInfo);
                                }

                                cmbQuestion.DataSource = lst;
                                cmbQuestion.ValueMember = "key";
                            }
                            // This runs whether or not questionInfoLst was null. It preselects the
                            // first question, so checkData's SelectedIndex == -1 test only fails
                            // when nothing could be selected.
                            cmbQuestion.SelectedIndex = 0;


                            cmbQuestion.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(cmbQuestion.DisplayMember));

                            this.cmbQuestion.BestWidth();
                            
                            rdoPwd.Text = GlobalFunctions.getTxtByKey("pnlRdo_rdoPwd", null);
                            rdoQuestion.Text = GlobalFunctions.getTxtByKey("pnlRdo_rdoQuestion", null);
                            // The designer turns the IME off for every text box. Turning it on
                            // here lets answers be typed through an input method, which matters
                            // for the GB2312 byte limit in checkData.
                            txtAnswer.ImeMode = ImeMode.On;
                        }

                    }

                }
                // Calling the handler directly shows the password table and sets curLabel before
                // anything else writes a message. Both tables are 84 high and docked at the top,
                // so subtracting one table's height removes the space left by the hidden one.
                RdoPwd_CheckedChanged(rdoPwd, new EventArgs());
                // 调整窗体大小
                this.Height -= FormModifyTable_Question.Height;

                // Unchecking rdoPwd raises its CheckedChanged. With neither password radio
                // checked, the handler then shows the question table and points curLabel at
                // label1.
                if (isModifyQuestionOnly)
                {
                    // 仅仅修改密保时
                    rdoPwd.Checked = false;
                    rdoQuestion.Checked = true;
                    rdoPwd.Visible = false;
                }

                // FuturesInner has no question mode. The hidden fund password radio is shown in
                // place of rdoQuestion, and since rdoPwd is already checked, the password table
                // stays visible.
                if (userType == TradeType.FuturesInner)
                {
                    rdoPwd.Checked = true;
                    rdoQuestion.Checked = false;
                    rdoQuestion.Visible = false;
                    rdo_account_pwd.Visible = true;
                    pnlRdo.Visible = true;
                    rdoPwd.Text = GlobalFunctions.getTxtByKey("pnlRdo_rdo_login_pwd", null);
                }

                // Column 1 of both tables is sized to the widest password label plus 10. With the
                // designer widths 53, 53 and 77, it becomes 87, and lblAccount.Left becomes 20 +
                // 87 = 107, lining the account up with the input column.
                int maxWidth = Math.Max(label_Password.Width, label_NewPassword.Width);
                maxWidth = Math.Max(maxWidth, label_NewPasswordRe.Width);
                FormModifyTable_Question.ColumnStyles[1].Width = maxWidth + 10;
                FormModifyTable_Password.ColumnStyles[1].Width = maxWidth + 10;
                // The initial hint goes through showFailMsg, so it appears in red on curLabel. It
                // therefore has to come after the handler call above has set curLabel.
                showFailMsg(GlobalFunctions.getTxtByKey("FormModifyPassword_Msg1", null));
                lblAccount.Left = (int)(FormModifyTable_Question.ColumnStyles[0].Width + FormModifyTable_Question.ColumnStyles[1].Width);
                // 新增窗体
                GlobalFunctions.AddForm(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // Localized radio texts are set in Load, and rdoQuestion sizes itself to its text. The
            // form is widened only when that radio's right edge, plus the panel offset, passes the
            // current width, leaving a 5 pixel margin.
            base.OnShown(e);
            if (rdoQuestion.Width + rdoQuestion.Left + pnlRdo.Left > this.Width)
            {
                // 调整窗体宽度以适应控件区域大小
                this.Width = rdoQuestion.Width + rdoQuestion.Left + pnlRdo.Left + 5;
            }
        }
        /// <summary>
        /// 修改按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("修改密码窗体修改按钮操作");
                // On any failed check, checkData has already shown the message, so nothing else
                // happens here.
                if (checkData())
                {
                    if (modifyData == null)
                        modifyData = new InfoData();
                    string userLowTypeStr = "";
                    // 修改密码
                    if (userType != TradeType.TELNORIO)
                    {
                        // The description string is compared with each trade form's userType
                        // string to pick the account. TELNORIO keeps an empty string, so none of
                        // those comparisons match for it.
                        userLowTypeStr = userType.GetDescription(true);
                    }
                    string userCode = "";
                    ZDUserType userLowType = 0;
                    if (userLowTypeStr == FormTradeFutures.userType)
                    {
                        userCode = GlobalValues.CurrentUserFutures;
                        userLowType = ZDUserType.TianQi;
                    }
                    else if (userLowTypeStr == FormTradeStockHK.userType)
                    {
                        userCode = GlobalValues.CurrentUserStockHK;
                        userLowType = ZDUserType.Stock000;
                    }
                    else if (userLowTypeStr == FormTradeStockCN.userType)
                    {
                        userCode = GlobalValues.CurrentUserStockCN;
                        userLowType = ZDUserType.Stock603;
                    }
                    else if (userLowTypeStr == FormTradeStockAM.userType)
                    {
                        userCode = GlobalValues.CurrentUserStockAM;
                        userLowType = ZDUserType.Stock000;
                    }
                    // TELNORIO leaves userLowTypeStr empty, so none of the comparisons above match.
                    // Its user and type are set here instead.
                    if (userType == TradeType.TELNORIO)
                    {
                        userCode = AccountManager.TELNORIO.LatestLoginUser;
                        userLowType = ZDUserType.DDEXQh;
                    }
                    // In question-only mode, the account shown in Load takes precedence over the
                    // current user chosen above.
                    if (isModifyQuestionOnly)
                    {
                        // 仅仅修改密保时
                        userCode = lblAccount.Text;
                    }
                    // When the fund password radio is checked, rdoPwd is unchecked and the else
                    // branch builds question data. For FuturesInner that data is never sent,
                    // because the request goes through ChangePassword below instead.
                    if (rdoPwd.Checked)
                    {// 原密码
                        modifyData.InfoType = InfoType.ModifyPWD;
                        ClientNetInfo netInfo = new ClientNetInfo(userLowType);
                        if (userType == TradeType.TELNORIO)
                        {
                            // TELNORIO and the other account kinds use different command codes for
                            // the same password change.
                            netInfo.code = CommandCode.ModifyPW;
                        }
                        else
                        {
                            netInfo.code = CommandCode.MODIFYPW;
                        }
                        // The type description is carried in todayCanUse. For TELNORIO it stays an
                        // empty string.
                        netInfo.todayCanUse = userLowTypeStr;
                        // Old and new passwords are trimmed here, just as checkData trims the old
                        // password before comparing it with the stored one.
                        ModifyClientPWS pws = new ModifyClientPWS();
                        pws.userCode = userCode;
                        pws.oldPws = textBox_Password.Text.Trim();
                        pws.newPws = textBox_NewPassword.Text.Trim();
                        netInfo.infoT = pws.MyToString();
                        modifyData.Info = netInfo;
                    }
                    else
                    {// 找回密码
                        modifyData.InfoType = InfoType.ModifyPWD;
                        ClientNetInfo netInfo = new ClientNetInfo(userLowType);
                        netInfo.code = CommandCode.SetVerifyQA;
                        // These client numbers follow the same per-type strings as the question
                        // filter in Load. StockAM shares "1" with StockHK.
                        if (userLowTypeStr == FormTradeFutures.userType)
                        {
                            netInfo.clientNo = "0";
                        }
                        else if (userLowTypeStr == FormTradeStockHK.userType)
                        {
                            netInfo.clientNo = "1";
                        }
                        else if (userLowTypeStr == FormTradeStockCN.userType)
                        {
                            netInfo.clientNo = "2";
                        }
                        else if (userLowTypeStr == FormTradeStockAM.userType)
                        {
                            netInfo.clientNo = "1";
                        }
                        VerifyInfo verifyInfo = new VerifyInfo();
                        verifyInfo.UserId = userCode;
                        verifyInfo.UserPwd = txtPwd.Text;
                        verifyInfo.type = "1";
                        // checkData has already rejected SelectedIndex == -1. The null check only
                        // guards the cast when SelectedItem holds no ComboboxInfo.
                        if (cmbQuestion.SelectedItem != null)
                        {
                            verifyInfo.QA = (cmbQuestion.SelectedItem as ComboboxInfo).key;
                        }
                        verifyInfo.answer = txtAnswer.Text;
                        netInfo.infoT = verifyInfo.MyToString();
                        modifyData.Info = netInfo;
                    }
                    // 数据验证完毕,上行数据
                    button_ModifyPassword.Enabled = false;
                    // The button was disabled just before this. It comes back on only when
                    // showFailMsg runs, for example on an error reply. On success, showOkMsg
                    // closes the form instead.
                    if (userType == TradeType.FuturesInner)
                    {
                        // The third argument tells ChangePassword whether the fund password,
                        // rather than the login password, is being changed.
                        ZDServers.FutureCN.ChangePassword(textBox_Password.Text.Trim(), textBox_NewPassword.Text.Trim(), rdo_account_pwd.Checked);
                    }
                    else
                    {
                        InfoHandler.Invoke(this, new InfoEvent(modifyData));
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Modify_Cancel_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("修改密码窗体取消按钮操作");
            // Close raises FormClosing, which logs, sets the result and removes the registration.
            Close();
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormModifyPassword_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {

                GlobalFunctions.logOperation("修改密码窗体关闭操作");
                // Every close path sets DialogResult to OK, whether through cancel, success or the
                // title bar.
                this.DialogResult = DialogResult.OK;
                // Undoes the AddForm call made in Load, using the key given through setAddKey.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// radio修改密码选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RdoPwd_CheckedChanged(object sender, EventArgs e)
        {
            // rdo_account_pwd has no handler of its own. Checking it unchecks rdoPwd in the same
            // panel, which raises this event. Because isPasswordChoice also counts rdo_account_pwd, the
            // password table stays up for the fund password choice.
            bool isPasswordChoice = rdoPwd.Checked || rdo_account_pwd.Checked;
            if (isPasswordChoice)
            {
                FormModifyTable_Question.Visible = false;
                FormModifyTable_Password.Visible = true;
            }
            else
            {
                FormModifyTable_Question.Visible = true;
                FormModifyTable_Password.Visible = false;
            }
            // label_Msg fills the panel and centres its text. label1 sits at the bottom with left
            // padding. Messages written before a mode switch stay on the label that is now hidden.
            label_Msg.Visible = isPasswordChoice;
            label1.Visible = !isPasswordChoice;
            curLabel = isPasswordChoice ? label_Msg : label1;
        }

        #region 接收数据
        /// <summary>
		/// 上行数据回调函数
		/// </summary>
		/// <param name="obj">上行数据</param>
		public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // Only ModifyPWD replies that carry a NetInfo are handled. Any other reply is
                // ignored without a message.
                if (obj.InfoType == InfoType.ModifyPWD && obj.Info is CommonClassLib.NetInfo)
                {
                    CommonClassLib.NetInfo netInfo = obj.Info as CommonClassLib.NetInfo;
                    // A "00000" reply produces a message only for SetVerifyQA. For a password
                    // command it produces no message here.
                    if (netInfo.errorCode == "00000")
                    {
                        // 设置密保问题
                        if (netInfo.code == CommandCode.SetVerifyQA)
                        {
                            showOkMsg(GlobalFunctions.getTxtByKey("Msg_Content_100768", null));
                        }
                    }
                    else if (netInfo.errorCode == "10002")
                    {// 客户未登录
                        showFailMsg(GlobalFunctions.getTxtByKey("Msg_Content_100769", null));
                    }
                    else if (netInfo.errorCode == "10009")
                    {// 原密码不正确
                        showFailMsg(GlobalFunctions.getTxtByKey("Msg_Content_100771", null));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 显示错误消息
        /// </summary>
        /// <param name="msg"></param>
        public void showFailMsg(String msg)
        {
            try
            {
                // Replies may arrive on a worker thread, so the text update is marshalled through
                // showFailMsgDelegate.
                if (this.InvokeRequired)
                {
                    this.Invoke(showFailMsgDelegate, msg);
                }
                else
                {
                    curLabel.Text = msg;
                    curLabel.ForeColor = System.Drawing.Color.Red;
                    // Every message, including the empty one checkData writes on success,
                    // re-enables the modify button.
                    button_ModifyPassword.Enabled = true;
                    System.Threading.Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示成功提示
        /// </summary>
        /// <param name="msg"></param>
        public void showOkMsg(String msg)
        {
            try
            {
                // Marshals through showOkMsgDelegate like showFailMsg. On the UI thread, the
                // message box blocks until it is dismissed, and then the form closes.
                if (this.InvokeRequired)
                {
                    this.Invoke(showOkMsgDelegate, msg);
                }
                else
                {
                    MessageBox.Show(msg);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 数据验证
        /// </summary>
        /// <returns></returns>
        private bool checkData()
        {
            // Works in two phases. First, unless in question-only mode, it checks that the account
            // is logged in and reads the stored login password into rightPwd. Then it checks the
            // fields of the visible mode. The first failure shows its message, focuses a box and
            // returns false. Any exception is logged and also returns false.
            try
            {
                String msg = "";
                string userLowTypeStr = ""; ;
                if (userType != TradeType.TELNORIO)
                {
                    userLowTypeStr = userType.GetDescription(true);
                }
                string rightPwd = "";

                // For FuturesInner, login state comes from AccountManager.FuturesCN.IsLoggedIn
                // rather than a GlobalValues user string.
                if (!isModifyQuestionOnly)
                {
                    // 获取账户
                    if (userLowTypeStr == FormTradeFutures.userType)
                    {
                        if (String.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100389", null);
                            showFailMsg(msg);
                            return false;
                        }
                        rightPwd = GlobalValues.CurrentUserPwdFutures;
                    }
                    else if (userLowTypeStr == FormTradeStockHK.userType)
                    {
                        if (String.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100388", null);
                            showFailMsg(msg);
                            return false;
                        }
                        rightPwd = GlobalValues.CurrentUserPwdStockHK;
                    }
                    else if (userType == TradeType.FuturesInner)
                    {
                        if (!AccountManager.FuturesCN.IsLoggedIn)
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100389", null);
                            showFailMsg(msg);
                            return false;
                        }
                        rightPwd = AccountManager.FuturesCN.LatestLoginInfo.userPwd;
                    }
                    else if (userLowTypeStr == FormTradeStockCN.userType)
                    {
                        if (String.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100387", null);
                            showFailMsg(msg);
                            return false;
                        }
                        rightPwd = GlobalValues.CurrentUserPwdStockCN;
                    }
                    else if (userLowTypeStr == FormTradeStockAM.userType)
                    {
                        if (String.IsNullOrEmpty(GlobalValues.CurrentUserStockAM))
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100386", null);
                            showFailMsg(msg);
                            return false;
                        }
                        rightPwd = GlobalValues.CurrentUserPwdStockAM;
                    }
                    else if (userType == TradeType.TELNORIO)
                    {
                        if (String.IsNullOrEmpty(AccountManager.TELNORIO.LatestLoginUser))
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100877", null);
                            showFailMsg(msg);
                            return false;
                        }
                        rightPwd = AccountManager.TELNORIO.LatestLoginInfo.userPwd;
                    }
                }
                // Password mode covers both the login and the fund password radios. In
                // question-only mode rdoQuestion is checked, so the empty rightPwd left by the
                // skipped first phase is never compared.
                if (rdoPwd.Checked || rdo_account_pwd.Checked)
                {
                    // 交易密码
                    if (textBox_Password.Text.Trim() == "")
                    {
                        msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_PwdEmpty", null);
                        showFailMsg(msg);
                        textBox_Password.Focus();
                        return false;
                    }
                    // The old password must equal the stored login password after trimming. For
                    // example, "abc123 " with a stored "abc123" passes.
                    if (textBox_Password.Text.Trim() != rightPwd)
                    {
                        // 资金密码不与登录密码比较
                        if (!(userType == TradeType.FuturesInner && !rdoPwd.Checked))
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100385", null);
                            showFailMsg(msg);
                            textBox_Password.Focus();
                            return false;
                        }
                    }
                    if (textBox_NewPassword.Text == "")
                    {
                        msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_NewPwdEmpty", null);
                        showFailMsg(msg);
                        textBox_NewPassword.Focus();
                        return false;
                    }
                    if (!GlobalFunctions.RegexValidate(textBox_NewPassword.Text))
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100400", null);
                        showFailMsg(msg);
                        textBox_NewPassword.Focus();
                        return false;
                    }
                    // Rejects both an ASCII space and the full-width ideographic space. The later
                    // pattern check trims its input and \W would accept spaces, so without this
                    // test inner spaces would pass.
                    if (textBox_NewPassword.Text.IndexOf(" ") > -1 || textBox_NewPassword.Text.IndexOf("　") > -1)
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100401", null);
                        showFailMsg(msg);
                        textBox_NewPassword.Focus();
                        return false;
                    }
                    // Requires 8 to 20 characters drawn from letters, digits, underscore and
                    // non-word characters, with at least one letter and one digit. "abc12345"
                    // passes, "abcdefgh" fails for lacking a digit, and "ab1" fails for being too
                    // short.
                    if (!RegexValidate("^(?=.*?[a-zA-Z])(?=.*?[0-9])[a-zA-Z0-9\\W_]{8,20}$", textBox_NewPassword.Text))
                    {
                        // 资金密码不做此格式校验
                        if (!(userType == TradeType.FuturesInner && !rdoPwd.Checked))
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100398", null);
                            showFailMsg(msg);
                            textBox_NewPassword.Focus();
                            return false;
                        }
                    }
                    // Compares the untrimmed texts, so "abc12345" against "abc12345 " counts as
                    // different here.
                    if (textBox_NewPassword.Text == textBox_Password.Text)
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100384", null);
                        showFailMsg(msg);
                        textBox_Password.Focus();
                        return false;
                    }
                    // The confirmation must be non-empty and match the new password exactly,
                    // character for character, with no trimming.
                    if (textBox_NewPasswordRe.Text == "")
                    {
                        msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_NewPwdReEmpty", null);
                        showFailMsg(msg);
                        textBox_NewPasswordRe.Focus();
                        return false;
                    }
                    if (textBox_NewPassword.Text != textBox_NewPasswordRe.Text)
                    {
                        msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_NewPwdError", null);
                        showFailMsg(msg);
                        textBox_NewPasswordRe.Focus();
                        return false;
                    }

                }
                else
                {
                    // 找回密码
                    if (txtPwd.Text.Trim() == "")
                    {
                        msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_PwdEmpty", null);
                        showFailMsg(msg);
                        txtPwd.Focus();
                        return false;
                    }

                    if (cmbQuestion.SelectedIndex == -1)
                    {// 选择列表中的问题
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100774", null);
                        showFailMsg(msg);
                        txtPwd.Focus();
                        return false;
                    }
                    if (txtAnswer.Text.Trim() == "")
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100773", null);
                        showFailMsg(msg);
                        txtPwd.Focus();
                        return false;
                    }


                    // In GB2312, ASCII characters take one byte and Chinese characters take two.
                    // So 100 ASCII characters or 50 Chinese characters pass, while 51 Chinese
                    // characters (102 bytes) fail.
                    if (System.Text.Encoding.GetEncoding("GB2312").GetBytes(txtAnswer.Text.Trim()).Length> 100)
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100778", null);
                        showFailMsg(msg);
                        txtPwd.Focus();
                        return false;
                    }
                    if (!GlobalFunctions.IsLegalNumber(txtAnswer.Text))
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100613", null);
                        showFailMsg(msg);
                        textBox_NewPassword.Focus();
                        return false;
                    }
                }
                // Clears the message label and re-enables the button before button_Modify_Click
                // disables it again to send.
                showFailMsg("");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a new Regex on every call and matches against the trimmed input, so leading and
        /// trailing whitespace never counts toward the pattern.
        /// </summary>
        private bool RegexValidate(string regexString, string validateString)
        {
            Regex reg1 = new Regex(regexString);
            return reg1.IsMatch(validateString.Trim());
        }
        #endregion

        /// <summary>
        /// These signatures match showFailMsg and showOkMsg, so instances of them can be passed to
        /// Invoke with the message string as the one argument.
        /// </summary>
        public delegate void ShowFailMsg(string msg);
        public delegate void ShowOkMsg(string msg);
    }
}
