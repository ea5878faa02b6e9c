/*
 * Runs a single login dialog with one tab per trade type: Futures, FuturesInner, Spot and StockHK.
 * A login button or AutoLogin checks the tab's fields through TradeUtils, stores them and raises
 * InfoHandler with the generated login data, so subscribing forms do the network work. Results
 * come back two ways: SendInfoToFrom writes failure and inner-market text into a message label,
 * and GlobalValues.LoginStateChanged rebuilds the affected tab between its login table and its
 * logged-in view. currentSelectedItem is shared state naming the label that the two-argument
 * showMsg writes to; tab changes and the three-argument showMsg move it. Init subscribes to global
 * events and registers the form, and FormClosing undoes both and clears the singleton so the next
 * Instance call builds a fresh dialog.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik
{
    /// <summary>
    /// 登录窗体
    /// </summary>
    public partial class FormStrategyLogin : DummyDoc, FormInterface
    {
        /// <summary>
        /// 单例
        /// </summary>
        public static FormStrategyLogin Instance => instance ?? (instance = new FormStrategyLogin());
        /// <summary>
        /// Backing field for Instance; FormClosing sets it to null so a closed dialog is never
        /// handed out again.
        /// </summary>
        private static FormStrategyLogin instance;

        /// <summary>
        /// 交易类型
        /// </summary>
        public TradeType TradeType
        {
            get => tradeType;
            // The tab is selected and its user combo focused on every set, even when the value is
            // unchanged, so assigning the current type still refocuses the page.
            set
            {
                if (tradeType != value)
                {
                    tradeType = value;
                }
                // Each type maps to one tab and its user combo; a value outside these four changes
                // only the stored field.
                if (tradeType == TradeType.Futures)
                {
                    tab_Login.SelectTab(tabPage_out);
                    cmb_userId_out.Focus();
                }
                else if (tradeType == TradeType.FuturesInner)
                {
                    tab_Login.SelectTab(tabPage_in);
                    cmb_userId_in.Focus();
                }
                else if (tradeType == TradeType.Spot)
                {
                    tab_Login.SelectTab(tabPage_spot);
                    cmb_userId_spot.Focus();
                }
                else if (tradeType == TradeType.StockHK)
                {
                    tab_Login.SelectTab(tabPage_stockHA);
                    cmb_userId_stockhk.Focus();
                }
            }
        }
        /// <summary>
        /// Decides which tab's controls AutoLogin and the Enter key handler act on, and which label
        /// doLoginFail reports to.
        /// </summary>
        private TradeType tradeType;
        /// <summary>
        /// 默认的登录用户信息
        /// </summary>
        public HistoryLoginInfo DefaultUser { get; set; }
        /// <summary>
        /// 自动登录
        /// </summary>
        private bool autoLogin;
        /// <summary>
        /// 关联窗体生成Key值
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// 当前选中的提示信息
        /// </summary>
        private Label currentSelectedItem;

        /// <summary>
        /// 构造函数
        /// </summary>
        private FormStrategyLogin()
        {
            // Any exception during setup is logged rather than thrown, so Instance can still
            // return a partly initialised form.
            try
            {
                InitializeComponent();
                // Set here because the Instance getter assigns the field only after the
                // constructor returns; anything reading Instance during the rest of construction
                // gets this object instead of building a second one.
                instance = this;
                // Runs before Init removes unlicensed tabs, so the outer page is still in the tab
                // control when it is selected here.
                TradeType = TradeType.Futures;
                // Matches the Futures tab just selected, so early two-argument showMsg calls land
                // on the outer page's label.
                currentSelectedItem = label_msgOut;
                winlanguage = GlobalValues.currentLanguage;
                SetControlColor();
                Init();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 设置登录后其他窗体相关

        /// <summary>
        /// 将消息传递给其他窗体对象
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// 获取窗体的FormKey值
        /// </summary>
        /// <returns></returns>
        public int GetFromKey()
        {
            // Returns -1 until setAddKey is called; the same value is passed into every
            // setLoginData call.
            return AddKey;
        }

        /// <summary>
        /// 将信息通过事件的方式发送到订阅事件的其他窗体
        /// </summary>
        /// <param name="obj">通讯数据</param>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // LoginOk needs no work here, because success reaches the form through
                // LoginStateChanged. LoginFail is turned into text by doLoginFail, and the
                // inner-market messages are shown as they arrive: blue for success, red for
                // failure.
                if (obj.InfoType == InfoType.LoginOk)
                {
                }
                else if (obj.InfoType == InfoType.LoginFail)
                {
                    // The failure payload is expected to be a NetInfo whose errorCode selects the
                    // message.
                    NetInfo objCmm = obj.Info as NetInfo;
                    doLoginFail(objCmm);
                }
                else if (obj.InfoType == InfoType.FuturesInner_LoginSuccess)
                {
                    // Using the three-argument overload moves currentSelectedItem to the inner
                    // label, so later two-argument messages also go there until the tab changes.
                    showMsg(TradeType.FuturesInner, obj.Info.ToString(), Color.Blue);
                }
                else if (obj.InfoType == InfoType.FuturesInner_LoginFail)
                {
                    showMsg(TradeType.FuturesInner, obj.Info.ToString(), Color.Red);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置与此窗体关联的窗口key值
        /// </summary>
        /// <param name="addKey">窗口key值</param>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
        #endregion

        /// <summary>
        /// 自动登录
        /// </summary>
        public void AutoLogin()
        {
            try
            {
                // Reset first so only the branches below that start a login silently can suppress
                // the dialog.
                autoLogin = false;
                // Without a default user nothing is prefilled and the dialog is simply shown.
                if (DefaultUser != null)
                {
                    // The password box is tested after the user id is set, so a login starts only
                    // when it already holds text; an empty password leaves autoLogin false and the
                    // dialog opens for manual entry.
                    if (TradeType == TradeType.Futures)
                    {
                        cmb_userId_out.SetText(DefaultUser.userId);
                        if (!BaseLib.GlobalFunctions.isNull(textBox_pwd_out.Text))
                        {
                            autoLogin = true;
                            // autoLogin stays true, so no dialog is shown; when LoginStateChanged
                            // later reports Futures as logged in, InitControlOut sees the flag and
                            // closes the form.
                            Login_Out();
                        }
                    }
                    else if (TradeType == TradeType.FuturesInner)   // 国内期货
                    {
                        // The server combo is filled with the name GetServerName derives from the
                        // saved IP and port plus the trade type's description, before the user id
                        // is set.
                        comboBox_TradeServer.SetText(BaseLib.GlobalFunctions.GetServerName(DefaultUser.serverIpPort, EnumExtension.GetDescription(TradeType, true)));
                        cmb_userId_in.SetText(DefaultUser.userId);
                        if (!BaseLib.GlobalFunctions.isNull(textBox_pwd_in.Text))
                        {
                            // The click handler sets autoLogin back to false, so for the inner and
                            // spot tabs the dialog is still shown while the login request is in
                            // flight.
                            btn_LoginIn_Click(null, null);
                        }
                    }
                    else if (TradeType == TradeType.Spot)   // 现货
                    {
                        comboBox_TradeServer_spot.SetText(BaseLib.GlobalFunctions.GetServerName(DefaultUser.serverIpPort, EnumExtension.GetDescription(TradeType, true)));
                        cmb_userId_spot.SetText(DefaultUser.userId);
                        if (!BaseLib.GlobalFunctions.isNull(textBox_pwd_spot.Text))
                        {
                            btn_LoginSpot_Click(null, null);
                        }
                    }
                    else if (TradeType == TradeType.StockHK)
                    {
                        // Like the Futures branch this keeps autoLogin true and skips the dialog,
                        // but only InitControlOut closes the form on success, so for this tab the
                        // hidden form stays open.
                        cmb_userId_stockhk.SetText(DefaultUser.userId);
                        if (!BaseLib.GlobalFunctions.isNull(textBox_pwd_stockhk.Text))
                        {
                            autoLogin = true;
                            Login_stockhk();
                        }
                    }
                }

                // ShowDialog blocks until the form closes; it runs only when no silent login was
                // started.
                if (!autoLogin)
                {
                    ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormStrategyLogin_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 功能初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // Registers this form globally; FormClosing sets the entry back to null.
                GlobalValues.CurrentLoginingForm = this;
                // Both subscriptions are removed in FormClosing, so every route out of the form
                // must pass through that handler to avoid calls into a dead form.
                GlobalValues.LoginStateChanged += GlobalValues_LoginStateChanged;
                HistoryLoginInfo.HistoryLoginInfoClear += GlobalValues_HistoryLoginInfoClear;

                // Tabs are removed before the server lists and per-tab controls are filled; a
                // removed page keeps its controls, so the init calls below still work on them.
                ShowHideTabPage();
                InitFrontServerList();
                InitControlOut();
                InitControlIn();
                InitControlSpot();
                InitControlStockHA();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化内盘和现货前置服务器列表
        /// </summary>
        public void InitFrontServerList()
        {
            try
            {
                // Only the inner and spot tabs have a trade-server combo, so only they get a
                // server list; the string names the config section for each.
                TradeUtils.InitServerListWithBroker(GlobalValues.upperServerListFuturesInner, GlobalValues.FrontServerInnerConfig, comboBox_TradeServer, "FrontServerInner");
                TradeUtils.InitServerListWithBroker(GlobalValues.upperServerListSpot, GlobalValues.FrontServerSpotConfig, comboBox_TradeServer_spot, "FrontServerSpot");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化外盘控件
        /// </summary>
        private void InitControlOut()
        {
            try
            {
                // A non-empty current futures user means a session exists; that single test drives
                // what the tab shows.
                bool loginFlag = !GlobalFunctions.isNull(GlobalValues.CurrentUserFutures);

                // Logged in: the entry table is hidden and the switch-account button shown; logged
                // out: the reverse.
                tableLayoutPanel_out.Visible = !loginFlag; // 是否已登录
                btn_ChangeLogOut.Visible = loginFlag;

                if (loginFlag)
                {
                    // Only a login started by AutoLogin closes the dialog on success; a manual
                    // login leaves the form open showing the logged-in user.
                    if (autoLogin)
                    {
                        // Close skips FormClosing when the window handle was never created.
                        if (!IsHandleCreated)
                        {
                            FormStrategyLogin_FormClosing(this, new FormClosingEventArgs(CloseReason.None, false));
                        }
                        // Close triggers FormClosing when a handle exists, which clears the
                        // singleton and unsubscribes the events.
                        Close();
                    }
                    // Still runs after Close, so the label holds the user name even on a closed
                    // form.
                    label2.Text = GlobalValues.CurrentUserFutures;
                }
                else
                {
                    // Fills the user combo, password box and remember check boxes from saved
                    // Futures history.
                    GlobalFunctions.initHistoryLoginedUser(cmb_userId_out, textBox_pwd_out, checkBox_SaveUser_out, checkBox_SavePwd_out, TradeType.Futures);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化内盘控件
        /// </summary>
        private void InitControlIn()
        {
            try
            {
                // Same pattern as InitControlOut but without any auto-close, so this tab stays
                // open after a successful login.
                bool loginflag = !GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner);

                tableLayoutPanel_in.Visible = !loginflag; // 是否已登录
                btn_ChangeLogIn.Visible = loginflag;

                if (loginflag)
                {
                    label3.Text = GlobalValues.CurrentUserFuturesInner;
                }
                else
                {
                    // Unlike the Futures and StockHK tabs, history here is loaded together with
                    // the trade-server combo.
                    GlobalFunctions.initHistoryLoginedUser(comboBox_TradeServer, cmb_userId_in, textBox_pwd_in, checkBox_SaveUser_in, checkBox_SavePwd_in, TradeType.FuturesInner);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化现货控件
        /// </summary>
        private void InitControlSpot()
        {
            try
            {
                // Same pattern for Spot: logged-in view when a spot user exists, otherwise history
                // is loaded with the spot server combo.
                bool loginflag = !GlobalFunctions.isNull(GlobalValues.CurrentUserSpot);

                tableLayoutPanel_spot.Visible = !loginflag; // 是否已登录
                btn_ChangeLogSpot.Visible = loginflag;

                if (loginflag)
                {
                    label1.Text = GlobalValues.CurrentUserSpot;
                }
                else
                {
                    GlobalFunctions.initHistoryLoginedUser(comboBox_TradeServer_spot, cmb_userId_spot, textBox_pwd_spot, checkBox_SaveUser_spot, checkBox_SavePwd_spot, TradeType.Spot);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// StockHK version of the per-tab setup; it has no server combo, so history is loaded from
        /// the user id alone.
        /// </summary>
        private void InitControlStockHA()
        {
            try
            {
                bool loginFlag = !GlobalFunctions.isNull(GlobalValues.CurrentUserStockHK);

                tableLayoutPanel_stockhk.Visible = !loginFlag; // 是否已登录
                btn_ChangeLoginStockHA.Visible = loginFlag;

                if (loginFlag)
                {
                    label4.Text = GlobalValues.CurrentUserStockHK;
                }
                else
                {
                    GlobalFunctions.initHistoryLoginedUser(cmb_userId_stockhk, textBox_pwd_stockhk, checkBox_SaveUser_stockhk, checkBox_SavePwd_stockhk, TradeType.StockHK);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置登录窗体的基本控件颜色
        /// </summary>
        private void SetControlColor()
        {

        }

        /// <summary>
        /// 隐藏未开通的交易TabPage
        /// </summary>
        private void ShowHideTabPage()
        {
            try
            {
                // Each removal is guarded by Contains, so calling this again does nothing to a
                // page already removed. The StockHK tab has no flag here and is never removed.
                if (!GlobalValues.CanUseFuturesOutFlag && tab_Login.TabPages.Contains(tabPage_out))
                {
                    tab_Login.TabPages.Remove(tabPage_out);
                }

                if (!GlobalValues.CanUseFuturesInnerFlag && tab_Login.TabPages.Contains(tabPage_in))
                {
                    tab_Login.TabPages.Remove(tabPage_in);
                }

                if (!GlobalValues.CanUseSpotFlag && tab_Login.TabPages.Contains(tabPage_spot))
                {
                    tab_Login.TabPages.Remove(tabPage_spot);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 数据处理方法
        /// <summary>
        /// 登录状态发生变化的事件响应
        /// </summary>
        /// <param name="type">交易类型</param>
        private void GlobalValues_LoginStateChanged(TradeType type)
        {
            try
            {
                //跨线程，用Invoke
                if (InvokeRequired)
                {
                    // Invoke blocks the raising thread until the UI thread has rebuilt the tab,
                    // then this call returns so the work is not done twice.
                    Invoke(new Action(() => GlobalValues_LoginStateChanged(type)));
                    return;
                }

                // Only the tab for the reported type is rebuilt; other tabs keep their current
                // state.
                if (type == TradeType.Futures)
                {
                    InitControlOut();
                }
                else if (type == TradeType.FuturesInner)
                {
                    InitControlIn();
                }
                else if (type == TradeType.Spot)
                {
                    InitControlSpot();
                }
                else if (type == TradeType.StockHK)
                {
                    InitControlStockHA();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 校验登录
        /// <summary>
        /// 验证输入校验
        /// </summary>
        private bool checkDataInner()
        {
            try
            {
                string resultMsg = "";

                // Only the password is checked here; whitespace-only input counts as empty after
                // Trim. User id and server are not validated before login data is built.
                if (textBox_pwd_in.Text.Trim() == "")       // 国内期货
                {
                    resultMsg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty");
                    // The two-argument showMsg writes to currentSelectedItem, which is the inner
                    // label when this is called from the inner tab.
                    showMsg(resultMsg, Color.Red);
                    textBox_pwd_in.Focus();
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Also reached after a caught exception, so the login continues in that case.
            return true;
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="msg">操作是否成功的信息</param>
        /// <param name="msgColor">提示信息的颜色</param>
        public void showMsg(string msg, Color msgColor)
        {
            try
            {
                //跨线程，用Invoke
                if (InvokeRequired)
                {
                    // Invoke is synchronous, so the caller returns only after the label has been
                    // updated on the UI thread.
                    Invoke(new Action(() => showMsg(msg, msgColor)));
                    return;
                }
                // Writes to whichever label currentSelectedItem points at; callers that need a
                // specific tab use the three-argument overload.
                currentSelectedItem.Text = msg;
                currentSelectedItem.ForeColor = msgColor;
                // Shows the form without a modal loop when it is hidden, for example when a
                // message arrives after a silent AutoLogin.
                if (!Visible)
                {
                    Show();
                }
                // Pauses the UI thread for 10 ms after every message update.
                System.Threading.Thread.Sleep(10);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="tradeType">交易类型</param>
        /// <param name="msg">操作是否成功的信息</param>
        /// <param name="msgColor">提示信息的颜色</param>
        public void showMsg(TradeType tradeType, string msg, Color msgColor)
        {
            try
            {
                // Redirects currentSelectedItem, and the redirect stays in place after this call
                // returns. An unknown type leaves it unchanged, so the text lands on the
                // previously selected label.
                if (tradeType == TradeType.Futures)
                {
                    currentSelectedItem = label_msgOut;
                }
                else if (tradeType == TradeType.FuturesInner)
                {
                    currentSelectedItem = label_MsgInner;
                }
                else if (tradeType == TradeType.Spot)
                {
                    currentSelectedItem = label_msgSpot;
                }
                else if (tradeType == TradeType.StockHK)
                {
                    currentSelectedItem = label_msg_stockhk;
                }

                // Delegates the threading and display work to the two-argument overload.
                showMsg(msg, msgColor);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 登录成功和登录失败操作事件
        /// <summary>
        /// 登录失败处理
        /// </summary>
        /// <param name="reply"></param>
        private void doLoginFail(CommonClassLib.NetInfo reply)
        {
            try
            {
                string msg = "";
                // Four error codes map to localised texts. Any other code leaves msg empty, which
                // blanks the current tab's message label in red. The message always goes to the
                // tab for the current TradeType, not to the tab that sent the login.
                if (reply.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0001)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
                }
                else if (reply.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0002)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");
                }
                else if (reply.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0003)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                }
                else if (reply.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0004)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                }

                //跨线程，用Invoke
                this.Invoke(new Action(() => this.showMsg(this.TradeType, msg, Color.Red)));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 窗口被关闭前的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormStrategyLogin_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // Clearing the field here makes the next Instance access construct a new form.
                instance = null;
                GlobalValues.CurrentLoginingForm = null;
                // Undoes the two subscriptions added in Init, so a closed form no longer receives
                // state or history events.
                GlobalValues.LoginStateChanged -= GlobalValues_LoginStateChanged;
                HistoryLoginInfo.HistoryLoginInfoClear -= GlobalValues_HistoryLoginInfoClear;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 历史登录记录信息清空操作处理
        /// </summary>
        private void GlobalValues_HistoryLoginInfoClear(TradeType type)
        {
            try
            {
                // Resets the given tab's fields to empty and unchecked. Only the inner and spot
                // branches also detach the user combo's DataSource, which removes the list entries
                // as well as the text.
                if (type == TradeType.Futures)
                {
                    cmb_userId_out.Text = null;
                    textBox_pwd_out.Text = null;
                    checkBox_SaveUser_out.Checked = false;
                    checkBox_SavePwd_out.Checked = false;
                }
                else if (type == TradeType.FuturesInner)
                {
                    cmb_userId_in.DataSource = null;
                    cmb_userId_in.Text = null;
                    textBox_pwd_in.Text = null;
                    checkBox_SaveUser_in.Checked = false;
                    checkBox_SavePwd_in.Checked = false;
                }
                else if (type == TradeType.Spot)
                {
                    cmb_userId_spot.DataSource = null;
                    cmb_userId_spot.Text = null;
                    textBox_pwd_spot.Text = null;
                    checkBox_SaveUser_spot.Checked = false;
                    checkBox_SavePwd_spot.Checked = false;
                }
                else if (type == TradeType.StockHK)
                {
                    cmb_userId_stockhk.Text = null;
                    textBox_pwd_stockhk.Text = null;
                    checkBox_SaveUser_stockhk.Checked = false;
                    checkBox_SavePwd_stockhk.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 登录校验
        /// <summary>
        /// 国际期货登陆校验
        /// </summary>
        private void Login_Out()
        {
            try
            {
                // Called both by the login button and by AutoLogin; the caller sets autoLogin,
                // which decides later whether a successful login closes the form.
                BaseLib.GlobalFunctions.logOperation("国际期货交易窗体策略登录按钮操作");
                string resultMsg = "";
                // checkLogin fills resultMsg when it rejects the input; the failure is shown on
                // the Futures label and nothing is sent.
                if (!TradeUtils.checkLogin(cmb_userId_out, textBox_pwd_out, checkBox_SaveUser_out, checkBox_SavePwd_out, FormTradeFutures.userType, ref resultMsg))
                {
                    showMsg(TradeType.Futures, resultMsg, Color.Red);
                    return;
                }

                // Stores the entered credentials, remember flags, user type and AddKey;
                // generateLoginData reads that stored state, so this call must come first.
                TradeUtils.setLoginData(cmb_userId_out, textBox_pwd_out, checkBox_SaveUser_out, checkBox_SavePwd_out, FormTradeFutures.userType, AddKey);
                // Cleared before the data is built, marking this login as not the CN futures one.
                GlobalValues.IsFuturesCNLoginFlag = false;
                // A null result is only logged, with no message on the form.
                InfoData infoData = TradeUtils.generateLoginData();

                if (infoData != null)
                {
                    InfoHandler(this, new BaseLib.InfoEvent(infoData));
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation(">>>生成国际期货登录数据失败！");
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 登录按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OutLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Marks the login as manual, so a later success leaves the form open.
                autoLogin = false;
                Login_Out();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 退出登录按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChangeLogOut_Click(object sender, EventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("国际期货交易窗体退出登录操作");
                // Nothing happens unless the user confirms with OK.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222"), GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) != DialogResult.OK)
                    return;

                // The password is cleared before the logout request, so reopening the entry table
                // after logout shows an empty password.
                textBox_pwd_out.Text = "";
                // The logout request is a NetInfo with the UNLOGIN code, the current futures user
                // as clientNo, and the user type carried in todayCanUse.
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.Common_Send_ExitInfo;
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.UNLOGIN;
                netInfo.clientNo = GlobalValues.CurrentUserFutures;
                netInfo.todayCanUse = FormTradeFutures.userType;
                infoData.Info = netInfo;
                InfoHandler(this, new BaseLib.InfoEvent(infoData));
                // The message label is cleared only on the confirmed path, because a cancel
                // returns above.
                this.label_msgOut.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 国际期货，切换账号事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_userId_out_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The shared helper refreshes the password box and both check boxes from the
                // selected history entry.
                GlobalFunctions.Combox_UserId_SelectedIndexChanged(cmb_userId_out, textBox_pwd_out, checkBox_SaveUser_out, checkBox_SavePwd_out);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清除历史登录密码操作事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_clearPwd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // SelectedItem is a HistoryLoginInfo only when a history entry is chosen; with
                // typed text the cast gives null. The box is cleared afterwards either way.
                GlobalFunctions.ClearUserPwd((cmb_userId_out.SelectedItem as HistoryLoginInfo));
                textBox_pwd_out.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_historyClear_out_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Futures history has no server, so null is passed as the server filter.
                GlobalFunctions.ClearHistoryLogin(TradeType.Futures, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 国内期货登陆校验
        /// <summary>
        /// 登录按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_LoginIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the Futures and StockHK paths, this runs inline rather than through a
                // separate login method, and AutoLogin calls it directly.
                BaseLib.GlobalFunctions.logOperation("国内期货交易窗体策略内盘登录按钮操作");
                autoLogin = false;
                // Only the password is checked; an empty one shows an error and stops the login.
                if (!checkDataInner()) return;
                // Uses the overload that also takes the trade-server combo. The literal is passed
                // where the Futures path passes its user type.
                TradeUtils.setLoginData(comboBox_TradeServer, cmb_userId_in, textBox_pwd_in, checkBox_SaveUser_in, checkBox_SavePwd_in, "4", AddKey);
                InfoData infoData = TradeUtils.generateLoginData();

                if (infoData != null)
                {
                    InfoHandler(this, new BaseLib.InfoEvent(infoData));
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation(">>>生成国内期货登录数据失败！");
                }

                // The blue text is shown after the request is raised, even when generateLoginData
                // returned null.
                showMsg(GlobalFunctions.getTxtByKey("Msg_Content_100362"), Color.Blue);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 退出登录按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChangeLogIn_Click(object sender, EventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("国内期货交易窗体退出登录操作");
                // Logout sends only the trade type as Info, not a NetInfo as the Futures and
                // StockHK tabs do.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222"), GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    InfoData infoData = new InfoData();
                    infoData.Info = TradeType.FuturesInner;
                    infoData.InfoType = InfoType.Common_Send_ExitInfo;
                    InfoHandler(this, new BaseLib.InfoEvent(infoData));
                }
                // Runs whether or not the user confirmed, so even Cancel clears the inner message
                // label.
                this.label_MsgInner.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_TradeServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloads the inner user list for the newly chosen server.
                GlobalFunctions.Combox_TradeServer_SelectedIndexChanged(comboBox_TradeServer, cmb_userId_in, TradeType.FuturesInner);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmb_userId_in_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.Combox_UserId_SelectedIndexChanged(cmb_userId_in, textBox_pwd_in, checkBox_SaveUser_in, checkBox_SavePwd_in);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_clearPwd_in_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                GlobalFunctions.ClearUserPwd((cmb_userId_in.SelectedItem as HistoryLoginInfo));
                textBox_pwd_in.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void linkLabel_lbl_historyClear_in_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Passes the selected server so that only history for that server is cleared; with
                // nothing selected the cast gives null.
                GlobalFunctions.ClearHistoryLogin(TradeType.FuturesInner, comboBox_TradeServer.SelectedItem as ServerInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 现货登录校验
        private void btn_LoginSpot_Click(object sender, EventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("现货登录按钮操作");
                autoLogin = false;
                string resultMsg = "";
                // The enum description doubles as the user-type string for both checkLogin and
                // setLoginData.
                string TradeTypeDescription = EnumExtension.GetDescription(TradeType.Spot, true);
                if (!TradeUtils.checkLogin(cmb_userId_spot, textBox_pwd_spot, checkBox_SaveUser_spot, checkBox_SavePwd_spot, TradeTypeDescription, ref resultMsg))
                {
                    // Uses the two-argument showMsg, so the error goes to currentSelectedItem
                    // rather than being pinned to the spot label.
                    showMsg(resultMsg, Color.Red);
                    return;
                }

                TradeUtils.setLoginData(comboBox_TradeServer_spot, cmb_userId_spot, textBox_pwd_spot, checkBox_SaveUser_spot, checkBox_SavePwd_spot, TradeTypeDescription, AddKey);

                // The three-argument call moves currentSelectedItem to the spot label, so the
                // following Refresh repaints that label.
                showMsg(TradeType.Spot, GlobalFunctions.getTxtByKey("Msg_Content_100362"), Color.Blue);
                // Repaints the label right away so the waiting text appears before the login
                // request is raised.
                currentSelectedItem.Refresh();

                InfoData infoData = TradeUtils.generateLoginData();
                // The generic login data is retagged as a spot login before it is sent; there is
                // no null check here, unlike the other tabs.
                infoData.InfoType = InfoType.SystemLogin_Spot;
                InfoHandler(this, new BaseLib.InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 退出登录按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChangeLogSpot_Click(object sender, EventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("现货退出登录操作");
                // Like the inner tab, the logout payload is just the trade type.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222"), GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    InfoData infoData = new InfoData();
                    infoData.Info = TradeType.Spot;
                    infoData.InfoType = InfoType.Common_Send_ExitInfo;
                    InfoHandler(this, new BaseLib.InfoEvent(infoData));
                }
                // Cleared whether or not the user confirmed.
                this.label_msgSpot.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_TradeServer_spot_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reloads the spot user list for the newly chosen server.
                GlobalFunctions.Combox_TradeServer_SelectedIndexChanged(comboBox_TradeServer_spot, cmb_userId_spot, TradeType.Spot);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmb_userId_spot_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.Combox_UserId_SelectedIndexChanged(cmb_userId_spot, textBox_pwd_spot, checkBox_SaveUser_spot, checkBox_SavePwd_spot);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_clearPwd_spot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                GlobalFunctions.ClearUserPwd((cmb_userId_spot.SelectedItem as HistoryLoginInfo));
                textBox_pwd_spot.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_historyClear_spot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Clears only the spot history tied to the selected server.
                GlobalFunctions.ClearHistoryLogin(TradeType.Spot, comboBox_TradeServer_spot.SelectedItem as ServerInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 港股登录校验
        /// <summary>
        /// 港股老版前台登陆
        /// </summary>
        private void Login_stockhk()
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("港股交易窗体老版登录按钮操作");
                string resultMsg = "";
                // Same flow as Login_Out, but using the StockHK user type and label, and without
                // resetting IsFuturesCNLoginFlag.
                if (!TradeUtils.checkLogin(cmb_userId_stockhk, textBox_pwd_stockhk, checkBox_SaveUser_stockhk, checkBox_SavePwd_stockhk, FormTradeStockHK.userType, ref resultMsg))
                {
                    showMsg(TradeType.StockHK, resultMsg, Color.Red);
                    return;
                }

                // Must run before generateLoginData, which builds the request from the data stored
                // here.
                TradeUtils.setLoginData(cmb_userId_stockhk, textBox_pwd_stockhk, checkBox_SaveUser_stockhk, checkBox_SavePwd_stockhk, FormTradeStockHK.userType, AddKey);
                InfoData infoData = TradeUtils.generateLoginData();

                if (infoData != null)
                {
                    InfoHandler(this, new BaseLib.InfoEvent(infoData));
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation(">>>生成港股美股登录数据失败！");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 港股登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_login_stockhk_Click(object sender, EventArgs e)
        {
            try
            {
                // Marks the login as manual so a later success keeps the form visible.
                autoLogin = false;
                Login_stockhk();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ChangeLoginStockHA_Click(object sender, EventArgs e)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("港股登录窗体退出登录操作");
                // A canceled confirmation returns before anything is cleared or sent.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222"), GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) != DialogResult.OK)
                    return;

                textBox_pwd_stockhk.Text = "";
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.Common_Send_ExitInfo;
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.UNLOGIN;
                netInfo.clientNo = GlobalValues.CurrentUserStockHK;
                // As on the Futures tab, the user type travels in todayCanUse and the current
                // StockHK user in clientNo; the message label is not cleared here.
                netInfo.todayCanUse = FormTradeStockHK.userType;
                infoData.Info = netInfo;
                InfoHandler(this, new BaseLib.InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmb_userId_stockhk_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the selected history entry's password and remember flags into the StockHK
                // fields.
                GlobalFunctions.Combox_UserId_SelectedIndexChanged(cmb_userId_stockhk, textBox_pwd_stockhk, checkBox_SaveUser_stockhk, checkBox_SavePwd_stockhk);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_clearPwd_stockhk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // With typed text and no selected entry the cast gives null; the password box is
                // cleared regardless.
                GlobalFunctions.ClearUserPwd((cmb_userId_stockhk.SelectedItem as HistoryLoginInfo));
                textBox_pwd_stockhk.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_historyClear_stockhk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // StockHK history, like Futures, is cleared with no server filter.
                GlobalFunctions.ClearHistoryLogin(TradeType.StockHK, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 切换交易账户
        /// <summary>
        /// 当选中页面时, 设置操作交易账户信息
        /// </summary>
        private void tab_Login_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps TradeType and currentSelectedItem in step with the visible page. Setting
                // TradeType selects the same tab again, which does not change the index, so this
                // handler is not entered a second time.
                if (tab_Login.SelectedTab == tabPage_out)
                {
                    // The setter also focuses this tab's user combo.
                    TradeType = TradeType.Futures;
                    currentSelectedItem = label_msgOut;
                }
                else if (tab_Login.SelectedTab == tabPage_in)
                {
                    TradeType = TradeType.FuturesInner;
                    currentSelectedItem = label_MsgInner;
                }
                else if (tab_Login.SelectedTab == tabPage_spot)
                {
                    TradeType = TradeType.Spot;
                    currentSelectedItem = label_msgSpot;
                }
                else if (tab_Login.SelectedTab == tabPage_stockHA)
                {
                    TradeType = TradeType.StockHK;
                    currentSelectedItem = label_msg_stockhk;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 登录窗体冒泡按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormStrategyLogin_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is enabled on the form, so keys released in child controls arrive
                // here; only Tab and Enter pass this check, and Tab then matches no branch.
                if (e.KeyCode != Keys.Tab && e.KeyCode != Keys.Return)
                    return;

                if (TradeType == TradeType.Futures)         // 国际期货
                {
                    // Enter starts a login only while the password box has focus. There is no Spot
                    // branch, so Enter on the spot tab does nothing.
                    if (textBox_pwd_out.Focused && e.KeyCode == Keys.Return)
                        btn_OutLogin_Click(null, null);
                }
                else if (TradeType == TradeType.FuturesInner)
                {
                    if (textBox_pwd_in.Focused && e.KeyCode == Keys.Return)
                        btn_LoginIn_Click(null, null);
                }
                else if (TradeType == TradeType.StockHK)
                {
                    if (textBox_pwd_stockhk.Focused && e.KeyCode == Keys.Return)
                        btn_login_stockhk_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 退出登录界面
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // All four exit buttons share this handler; Close raises FormClosing, which clears the
            // singleton and removes the event subscriptions.
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
