/*
 * Runs the login dialog for several trade types and sends each login request to the host through
 * the InfoHandler event. Setting TradeType picks the login routine, fills the server and user
 * lists, and subscribes to that account's login-state event. A click or Return goes through
 * button_Login_Click, SysTemLogin and LoginCheck, then to the chosen Login_* routine, which
 * records the inputs with SetLoginInfo, marks the account as logging in and raises the request.
 * Results come back through SendInfoToFrom and Info_OnLoginStateChanged, which share the
 * errorMsgReceive latch and the FormVisible flag to decide whether to show a message, keep the
 * form open or close it. The info field is only assigned in the TradeType setter, so TradeType
 * must be set before the form is loaded, shown or auto-logged in.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using System;
using System.Drawing;
using System.Windows.Forms;
using GroupTradeLib;
using System.Threading.Tasks;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace VelnoVik
{
    public partial class FormLoginSystem : ZDBaseForm, FormInterface
    {

        #region 属性区

        /// <summary>
        /// 属性登录日志
        /// </summary>
        private AccountDataInfo info;

        /// <summary>
        /// Trade-specific login routine chosen by Init and run by SysTemLogin. It stays null until
        /// Init assigns it, and Init leaves it unchanged for trade types its switch does not list.
        /// </summary>
        private Action doLogin;

        /// <summary>
        /// 交易类型
        /// </summary>
        private TradeType tradeType;

        /// <summary>
        /// Set by AutoLogin: true only when a default user with a non-empty password was filled
        /// into the inputs.
        /// </summary>
        private bool autoLogin;

        /// <summary>
        /// 交易类型
        /// </summary>
        public TradeType TradeType
        {
            get { return tradeType; }
            // The setter only does work when the value changes, so assigning the current value
            // again does not rerun Init, InitControl or the event subscription.
            set
            {
                if (this.tradeType != value)
                {
                    // With InnerTradeFlag set, FuturesCN is stored as Futures. For example,
                    // assigning FuturesCN then gives Login_Futures as the routine, and InitControl
                    // collapses the server row.
                    if (value == TradeType.FuturesCN && GlobalValues.InnerTradeFlag)
                    {
                        tradeType = TradeType.Futures;
                    }
                    else
                    {
                        tradeType = value;
                    }

                    // Init runs first because for FuturesCN and Spot it fills
                    // comboBox_TradeServer, and InitControl then loads the history users against
                    // that server list.
                    Init();
                    InitControl();

                    //这个是为了在线下期货内盘服务器强制配置的时候，确保正在登陆的账号的保存
                    if (info != null)
                    {
                        // Detaches from the previous account so that account's state changes no
                        // longer reach this form. Info_OnLoginStateChanged also ignores any sender
                        // other than the current info.
                        info.OnLoginStateChanged -= Info_OnLoginStateChanged;
                    }
                    // The account is looked up with the mapped trade type, so an inner-trade
                    // FuturesCN form is bound to the Futures account.
                    info = AccountManager.GetLoginInfo(this.tradeType);
                    info.OnLoginStateChanged += Info_OnLoginStateChanged;
                    // Description string of the trade type, passed to LoginInfoManager.checkLogin
                    // and to Login_Spot as the user type.
                    this.userType = tradeType.GetDescription(true);
                }
            }
        }

        /// <summary>
        /// 用户类型,交易类型的字符串
        /// </summary>
        private string userType = "";

        /// <summary>
        /// Latch set after an error or connect failure has been reported. While it is set, further
        /// ConnectFail messages are ignored. SysTemLogin clears it, and Login_FuturesCN clears it
        /// again once the request is sent.
        /// </summary>
        private bool errorMsgReceive = false;
        #endregion

        #region 构造函数

        /// <summary>
        /// The constructor registers this form as GlobalValues.CurrentLoginingForm. Clear removes
        /// that registration only while it still points at this instance.
        /// </summary>
        public FormLoginSystem()
        {
            InitializeComponent();
            // The link text comes from the localized text table instead of the designer text.
            btn_set.Text = GlobalFunctions.getTxtByKey("MainForm_Menu_Setting");
            GlobalValues.CurrentLoginingForm = this;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 设置页面的显示控件
        /// </summary>
        private void InitControl()
        {
            try
            {
                // Futures and StockHK have no server choice. The form height is reduced by row 0's
                // height before the row is zeroed; for example, the 24 px row takes the form
                // height down by 24. Reversing these two lines would subtract 0.
                if (tradeType == TradeType.Futures || tradeType == TradeType.StockHK)
                {
                    this.Height = this.Height - (int)tableLayoutPanel1.RowStyles[0].Height;
                    tableLayoutPanel1.RowStyles[0].Height = 0;

                    this.btn_set.Visible = false;
                    label_TradeServer.Visible = false;
                    comboBox_TradeServer.Visible = false;
                    // History users are loaded without a server combo for these types.
                    LoginInfoManager.initHistoryLoginedUser(cmb_userId, textBox_pwd_in, checkBox_SaveUser, checkBox_SavePwd,
                        checkBox_DefaultUser, tradeType);
                }
                else if (tradeType == TradeType.FuturesCN || tradeType == TradeType.Spot)
                {
                    // For FuturesCN and Spot, history users are tied to the selected trade server,
                    // so the server combo is passed in as well.
                    LoginInfoManager.initHistoryLoginedUser(comboBox_TradeServer, cmb_userId, textBox_pwd_in, checkBox_SaveUser, checkBox_SavePwd, checkBox_DefaultUser, tradeType);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置具体交易类型
        /// </summary>
        private void Init()
        {
            try
            {
                // Picks the routine SysTemLogin will call. FuturesCN and Spot also load the trade
                // server list here.
                switch (tradeType)
                {
                    case TradeType.Futures:                     //国际期货
                        doLogin = Login_Futures;
                        break;
                    case TradeType.FuturesCN:                   //国内期货
                        // When the inner-trade flag is set, FuturesCN logs in through the Futures
                        // routine and no server list is loaded.
                        if (GlobalValues.InnerTradeFlag)
                        {
                            doLogin = Login_Futures;
                        }
                        else
                        {
                            // Fills the server combo from the domestic front server list, grouped
                            // by broker.
                            LoginInfoManager.InitServerListWithBroker(ServerInfo.FrontServerCNList, comboBox_TradeServer, "FrontServerInner");

                            doLogin = Login_FuturesCN;
                        }
                        break;
                    case TradeType.Spot:                        //外汇交易
                        // The Spot server list is built from the upper server list together with
                        // its configuration.
                        LoginInfoManager.InitServerListWithBroker(
                            GlobalValues.upperServerListSpot, GlobalValues.FrontServerSpotConfig, comboBox_TradeServer, "FrontServerSpot");

                        doLogin = Login_Spot;
                        break;
                    case TradeType.StockHK:                     //香港交易
                        doLogin = Login_StockHK;
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 发送信息到对应窗体

        /// <summary>
        /// The only channel to the host: login requests, reconnect requests and requests to show
        /// this form are all raised through it.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Entry point for messages the host sends back, dispatched on InfoType. LoginOk needs no
        /// action here, because success arrives through Info_OnLoginStateChanged.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.LoginOk)
                {

                }
                else if (obj.InfoType == InfoType.LoginFail)
                {
                    // LoginFail carries a NetInfo whose errorCode picks the message in
                    // doLoginFail.
                    NetInfo netInfo = obj.Info as NetInfo;
                    doLoginFail(netInfo);
                }
                else if (obj.InfoType == InfoType.ShowPromptMsg)
                {
                    showPromptMsg(obj.Info.ToString());
                }
                else if (obj.InfoType == InfoType.ShowErrorMsg)
                {
                    // An explicit error message is final for this attempt. It marks the account
                    // LoginFailOver and sets the latch, so a later ConnectFail cannot replace the
                    // text or the state.
                    ShowErrorMsg(obj.Info.ToString());
                    ShowForm();

                    info.LoginState = AccountState.LoginFailOver;
                    info.LoginMsg = GlobalFunctions.getTxtByKey("Msg_Content_100549");//失败
                    errorMsgReceive = true;
                }
                /*连接服务器失败或连接不通*/
                else if (obj.InfoType == InfoType.ConnectFail)
                {
                    // Only the first connect or error report of an attempt is shown. Later ones
                    // return here until the next login clears the latch.
                    if (errorMsgReceive) return;
                    ShowErrorMsg(obj.Info.ToString());
                    // Separates a server problem from a local network problem. With internet
                    // access the account becomes LoginFailOver with a server-connection message.
                    // Without it, the network warning replaces the label text and the state is
                    // plain LoginFail.
                    if (GlobalFunctions.IsConnectInternet())
                    {
                        info.LoginState = AccountState.LoginFailOver;
                        info.LoginMsg = GlobalFunctions.getTxtByKey("Common_ServerNetStatus_1");//服务器连接错误
                    }
                    else
                    {
                        ShowErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100546"));//网络异常，请检查网络连接！
                        info.LoginState = AccountState.LoginFail;
                    }
                    errorMsgReceive = true;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Stores the key that every Login_* routine passes to LoginInfoManager.setLoginData.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-enters itself through Invoke, so
        /// the label is only written on the UI thread.
        /// </summary>
        public void showMsg(string msg, Color color)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        showMsg(msg, color);
                    }));
                    return;
                }
                label_msgOut.Text = msg;
                label_msgOut.ForeColor = color;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Error text uses the global buy color.
        /// </summary>
        public void ShowErrorMsg(string msg)
        {
            try
            {
                showMsg(msg, GlobalValues.buyForeColor);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Prompt text uses the global sale color.
        /// </summary>
        public void showPromptMsg(string msg)
        {
            try
            {
                showMsg(msg, GlobalValues.saleForeColor);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Maps the login error code to a label message and an account message. Codes 0001, 0002,
        /// 0014 and unknown codes ask for the form to be shown; 0003 and 0004 do not.
        /// </summary>
        private void doLoginFail(NetInfo obj)
        {
            try
            {
                string msg = "", strLoginMsg = "";
                if (obj.errorCode == ErrorCode.ERR_LOGIN_0001)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
                    strLoginMsg = GlobalFunctions.getTxtByKey("ErrorCode_ERR_LOGIN_0001_MSG");
                    ShowForm();
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");
                    strLoginMsg = GlobalFunctions.getTxtByKey("ErrorCode_ERR_LOGIN_0002_MSG");
                    // Clears the password box on the UI thread. The password stored in the
                    // account's default login info is also cleared, so the rejected password is no
                    // longer kept there.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            textBox_pwd_in.Text = "";
                        }));
                    }
                    else
                    {
                        textBox_pwd_in.Text = "";
                    }
                    info.DefaultLoginInfo.userPwd = "";
                    ShowForm();
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                    strLoginMsg = GlobalFunctions.getTxtByKey("Msg_Content_100542");
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            textBox_pwd_in.Text = "";
                        }));
                    }
                    else
                    {
                        textBox_pwd_in.Text = "";
                    }
                    info.DefaultLoginInfo.userPwd = "";
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)//冻结
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                    strLoginMsg = GlobalFunctions.getTxtByKey("Msg_Content_100542");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0014)// 该账号已经在内盘平台登录,只能登录单个平台；0014
                {
                    // This code uses the fixed message constant for both texts instead of a
                    // localized key.
                    msg = ErrorCode.ERR_LOGIN_0014_MSG;
                    strLoginMsg = ErrorCode.ERR_LOGIN_0014_MSG;
                    ShowForm();
                }
                else
                {
                    // Unknown codes show the server's own error text, with a generic failure text
                    // for the account.
                    msg = obj.errorMsg;
                    strLoginMsg = GlobalFunctions.getTxtByKey("Msg_Content_100550");//登录失败
                    ShowForm();
                }

                // The account state changes only when the label message is non-empty. For example,
                // an unknown code with an empty errorMsg leaves the state as it was, and the label
                // is set to empty text.
                if (!GlobalFunctions.isNull(msg))
                {
                    info.LoginState = AccountState.LoginFailOver;
                    info.LoginMsg = strLoginMsg;
                }
                ShowErrorMsg(msg);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Asks the host to show this form unless every account is logged in or the form is already
        /// visible. FormVisible is set before the request, so failure states that follow keep the
        /// form open instead of closing it.
        /// </summary>
        private void ShowForm()
        {
            try
            {
                if (this.info.IsLoginAll) return;

                if (this.Visible) return;
                FormVisible = true;
                // The event is raised from a Task, so the host's handler runs on a thread-pool
                // thread and the caller does not wait for it.
                var task = new Task(() =>
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.ShowLoginForm;
                    InfoHandler.Invoke(this, new InfoEvent(infoData));
                });
                task.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 登录

        /// <summary>
        /// Validation itself is done by LoginInfoManager.checkLogin, which fills msg on failure. A
        /// failed check or an exception returns false; a failed check also shows the message and
        /// the form.
        /// </summary>
        private bool LoginCheck()
        {
            try
            {
                GlobalFunctions.logOperation(this.tradeType.ToString() + "登录按钮操作");
                //登录检查，若可以则将账号、密码加到最近登录账号并存储到XML文件中
                string msg = "";
                if (!LoginInfoManager.checkLogin(cmb_userId, textBox_pwd_in, this.checkBox_SaveUser, checkBox_SavePwd,
                    this.userType, ref msg))
                {
                    ShowErrorMsg(msg);
                    ShowForm();
                    return false;
                }
                else
                {
                    return true;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// The order matters: validate, send a reconnect if already logged in, record the latest
        /// account, clear the latch, disable the button, then run the trade-specific routine.
        /// </summary>
        private void SysTemLogin()
        {
            try
            {
                if (!LoginCheck())
                {
                    return;
                }

                // An account that is already logged in gets a Reconnect request before the new
                // login is sent.
                if (info.LoginState == AccountState.LoginSuccess)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Reconnect;
                    InfoHandler.Invoke(this, new InfoEvent(infoData));
                }

                // The account becomes LatestLogin and is marked as a normal login, not a
                // reconnect, and the error latch is cleared, before the trade-specific login starts.
                AccountManager.LatestLogin = info;
                info.IsReConnectLogin = false;
                errorMsgReceive = false;

                // The login button stays disabled until Info_OnLoginStateChanged sees a settled
                // state. If a login method returns early, the button is not re-enabled here.
                button_Login.Enabled = false;
                //调用对应交易方法
                doLogin();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        #region 期货登录
        /// <summary>
        /// Saves the inputs to history, clears the FuturesCN login flag and builds the request. The
        /// request's NetInfo errorMsg field carries AccountManager.ConnectionKey. If the request
        /// cannot be built, only a log line is written.
        /// </summary>
        private void Login_Futures()
        {
            try
            {
                // The user-type string comes from FormTradeFutures rather than from this form's
                // userType field.
                LoginInfoManager.setLoginData(cmb_userId, textBox_pwd_in, checkBox_SaveUser, checkBox_SavePwd, checkBox_DefaultUser, FormTradeFutures.userType, AddKey);

                GlobalValues.IsFuturesCNLoginFlag = false;
                InfoData infoData = TradeUtils.generateLoginData();
                if (infoData != null)
                {
                    SetLoginInfo();
                    (infoData.Info as NetInfo).errorMsg = AccountManager.ConnectionKey;

                    AccountManager.Futures.LoginProgress = LoginProgress.loginIng;
                    AccountManager.Futures.LoginState = AccountState.Logining;

                    InfoHandler.Invoke(this, new InfoEvent(infoData));

                    //如果是内盘，则国内期货一起模拟登陆
                    if (GlobalValues.InnerTradeFlag)
                    {
                        // In inner-trade mode the FuturesCN account is marked as logging in
                        // alongside Futures, because both go through this one request.
                        AccountManager.FuturesCN.LoginProgress = LoginProgress.loginIng;
                        AccountManager.FuturesCN.LoginState = AccountState.Logining;
                    }
                }
                else
                {
                    GlobalFunctions.logOperation(">>>生成国际期货登录数据失败！");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 国内期货登录
        /// <summary>
        /// Saves the inputs together with the selected server and checks that the current broker
        /// has an entry in frontCTPkey. It then loads and decrypts that broker's AuthCode and AppID
        /// into globals and sends the request only when the internet is reachable.
        /// </summary>
        private void Login_FuturesCN()
        {
            try
            {
                LoginInfoManager.setLoginData(comboBox_TradeServer, cmb_userId, textBox_pwd_in, checkBox_SaveUser, checkBox_SavePwd, checkBox_DefaultUser, "4", AddKey);

                // If the broker has no key entry, the login stops here. The button is re-enabled
                // directly because SysTemLogin disabled it and no state change will follow.
                if (!GlobalValues.frontCTPkey.ContainsKey(GlobalValues.currentLoginBrokerId))
                {
                    ShowErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100861"));
                    ShowForm();
                    button_Login.Enabled = true;
                    return;
                }
                //认证码，期货公司代码,每个期货公司都有自己唯一的认证码
                GlobalValues.currentLoginAuthCode =
                    GlobalFunctions.getIniValueFromDic(GlobalValues.currentLoginBrokerId,"AuthCode", GlobalValues.frontCTPkey);
                // AuthCode and AppID are read from the broker's entry in the same dictionary that
                // was checked above.
                GlobalValues.currentLoginAppID =
                    GlobalFunctions.getIniValueFromDic(GlobalValues.currentLoginBrokerId,"AppID", GlobalValues.frontCTPkey);

                //认证码的解密
                GlobalValues.currentLoginAuthCode = CommonFunction.DecryptDES(GlobalValues.currentLoginAuthCode);
                // Both values are stored decrypted in globals before generateLoginData is called.
                GlobalValues.currentLoginAppID = CommonFunction.DecryptDES(GlobalValues.currentLoginAppID);
                InfoData infoData = TradeUtils.generateLoginData();
                if (infoData != null)
                {
                    SetLoginInfo();
                    AccountManager.FuturesCN.LoginState = AccountState.Logining;

                    // The account is set to Logining first, then to LoginFail if there is no
                    // network. That second change makes Info_OnLoginStateChanged re-enable the
                    // login button, and nothing is sent.
                    if (!GlobalFunctions.IsConnectInternet())
                    {
                        AccountManager.FuturesCN.LoginState = AccountState.LoginFail;
                        ShowErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100546"));//网络异常，请检查网络连接！
                        return;
                    }
                    InfoHandler.Invoke(this, new InfoEvent(infoData));
                    // The error latch is reset again after the request is sent, so a connect
                    // failure for this attempt is reported once.
                    errorMsgReceive = false;
                    // The start prompt is shown only after the request has been raised.
                    showPromptMsg(GlobalFunctions.getTxtByKey("Msg_Content_100362"));//用户开始登录

                }
                else
                {
                    GlobalFunctions.logOperation(">>>生成国内期货登录数据失败！");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 外汇登录

        /// <summary>
        /// Shows the start prompt and repaints the label at once, because the rest of this method
        /// runs on the UI thread. The request type is changed to SystemLogin_Spot before it is
        /// raised.
        /// </summary>
        private void Login_Spot()
        {
            try
            {
                LoginInfoManager.setLoginData(comboBox_TradeServer, cmb_userId, textBox_pwd_in, checkBox_SaveUser, checkBox_SavePwd, checkBox_DefaultUser, userType, AddKey);
                showPromptMsg(GlobalFunctions.getTxtByKey("Msg_Content_100362"));//用户开始登录
                label_msgOut.Refresh();

                InfoData infoData = TradeUtils.generateLoginData();
                infoData.InfoType = InfoType.SystemLogin_Spot;
                GlobalFunctions.logOperation("发送登录信息给前置服务器");

                SetLoginInfo();
                AccountManager.Spot.LoginProgress = LoginProgress.loginIng;
                AccountManager.Spot.LoginState = AccountState.Logining;

                InfoHandler.Invoke(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 港股登录

        /// <summary>
        /// Follows the same steps as Login_Futures with the StockHK account and user type, without
        /// the inner-trade mirroring.
        /// </summary>
        private void Login_StockHK()
        {
            try
            {
                LoginInfoManager.setLoginData(cmb_userId, textBox_pwd_in, checkBox_SaveUser, checkBox_SavePwd, checkBox_DefaultUser, FormTradeStockHK.userType, AddKey);
                InfoData infoData = TradeUtils.generateLoginData();
                if (infoData != null)
                {
                    SetLoginInfo();
                    (infoData.Info as NetInfo).errorMsg = AccountManager.ConnectionKey;

                    AccountManager.StockHK.LoginProgress = LoginProgress.loginIng;
                    AccountManager.StockHK.LoginState = AccountState.Logining;

                    InfoHandler.Invoke(this, new InfoEvent(infoData));
                }
                else
                {
                    GlobalFunctions.logOperation(">>>生成港股美股登录数据失败！");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 客户端自动登录
        /// </summary>
        public void AutoLogin()
        {
            try
            {
                // The flag is reset on every call. The saved default user fills the server, user
                // and password inputs. A non-empty password logs in without showing the form;
                // otherwise the form opens as a modal dialog. For example, a default user with an
                // empty userPwd leads to ShowDialog.
                autoLogin = false;
                if (DefaultUser != null)
                {
                    // The server value is set even for types whose server combo is hidden.
                    comboBox_TradeServer.EditValue = DefaultUser.serverIpPort;
                    cmb_userId.EditValue = DefaultUser.userId;
                    textBox_pwd_in.Text = DefaultUser.userPwd;
                    if (!GlobalFunctions.isNull(textBox_pwd_in.Text))
                    {
                        autoLogin = true;
                    }
                }

                if (autoLogin)
                {
                    SysTemLogin();
                }
                else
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
        /// Clear runs first so the form stops receiving account and history events. Close and
        /// Dispose run only when a window handle exists, so a form that was never shown is only
        /// cleared.
        /// </summary>
        public void CloseForm()
        {
            try
            {
                Clear();
                if (IsHandleCreated)
                {
                    Close();
                    Dispose();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs both from CloseForm and from FormClosing. It drops the global reference, the
        /// history event handlers and the account handler, and resets the account's IsLoginAll
        /// flag, which ShowForm checks.
        /// </summary>
        private void Clear()
        {
            try
            {
                if (GlobalValues.CurrentLoginingForm == this)
                {
                    GlobalValues.CurrentLoginingForm = null;
                }
                HistoryLoginInfo.HistoryLoginInfoClear -= GlobalValues_HistoryLoginInfoClear;
                HistoryLoginInfo.HistoryLoginInfoChanged -= GlobalValues_HistoryLoginInfoChanged;

                if (info != null)
                {
                    info.OnLoginStateChanged -= Info_OnLoginStateChanged;
                    info.IsLoginAll = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 界面 事件逻辑
        /// <summary>
        /// Copies the current inputs into the account's DefaultLoginInfo. The save flags are stored
        /// inverted: "0" means checked and "1" unchecked, so a checked SaveUser box gives "0".
        /// </summary>
        private void SetLoginInfo()
        {
            try
            {
                HistoryLoginInfo defaultLoginInfo = new HistoryLoginInfo();
                defaultLoginInfo.userType = tradeType.GetDescription(true);
                defaultLoginInfo.userId = cmb_userId.Text.Trim();
                defaultLoginInfo.userPwd = textBox_pwd_in.Text.Trim();
                defaultLoginInfo.isSaveUserFlag = checkBox_SaveUser.Checked ? "0" : "1";
                defaultLoginInfo.isSavePwdFlag = checkBox_SavePwd.CheckedCanUse ? "0" : "1";
                defaultLoginInfo.IsDefaultUser = checkBox_DefaultUser.CheckedCanUse;
                ServerInfo serverInfo = comboBox_TradeServer.SelectedItem as ServerInfo;
                // Futures and StockHK have no server selection, so server and broker are stored as
                // empty strings.
                if (serverInfo == null)
                {
                    defaultLoginInfo.serverIpPort = "";
                    defaultLoginInfo.BrokerId = "";
                }
                else
                {
                    defaultLoginInfo.serverIpPort = serverInfo.IP;
                    defaultLoginInfo.BrokerId = serverInfo.brokerId;
                }
                info.DefaultLoginInfo = defaultLoginInfo;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clears the previous message. A FuturesCN login can stop at the inner-server notice
        /// check. A login already in progress shows a message box instead of starting again.
        /// </summary>
        private void button_Login_Click(object sender, EventArgs e)
        {
            try
            {
                label_msgOut.Text = "";
                //如果是正式服登录内盘，切有需要提示则提示，如果服务器维护则清除数据退出方法
                if (tradeType == TradeType.FuturesCN && GlobalValues.isFuturesInnerNoticeFlag && GlobalFunctions.isTradeServerClosedFuturesInner(true))
                {
                    return;
                }

                if (info.IsLogining)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100541")
                        , GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }

                SysTemLogin();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unchecking SaveUser also unchecks and disables SavePwd and the Save button. SavePwd's
        /// handler then clears and disables the default-user box, so the three options always
        /// cascade.
        /// </summary>
        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isUser = checkBox_SaveUser.Checked;
                if (!isUser)
                {
                    checkBox_SavePwd.Checked = false;
                }
                checkBox_SavePwd.Enabled = isUser;
                button_Save.Enabled = isUser;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Wired in the designer to both CheckedChanged and EnabledChanged, so disabling SavePwd
        /// also runs this. The default-user option follows CheckedCanUse rather than Checked.
        /// </summary>
        private void checkBox_SavePwd_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool savePwd = checkBox_SavePwd.CheckedCanUse;
                if (!savePwd)
                {
                    checkBox_DefaultUser.Checked = false;
                }
                checkBox_DefaultUser.Enabled = savePwd;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Validates the inputs and saves them to history without logging in. A server is required
        /// only when the combo is visible, and a password only when it is to be saved.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            try
            {
                ServerInfo serverInfo = null;
                if (comboBox_TradeServer.Visible)
                {
                    if (GlobalFunctions.isNull(comboBox_TradeServer.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormLogin_LoginFail_TradeServer"));//交易服务器不能为空，请重新输入！
                        return;
                    }
                    serverInfo = comboBox_TradeServer.SelectedItem as ServerInfo;
                    if (serverInfo == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormLogin_LoginFail_TradeServer"));//交易服务器不能为空，请重新输入！
                        return;
                    }
                }
                if (GlobalFunctions.isNull(cmb_userId.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty"));//"用户代码不能为空，请重新输入！
                    return;
                }
                if (checkBox_SavePwd.CheckedCanUse && GlobalFunctions.isNull(this.textBox_pwd_in.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty"));//登录密码不能为空，请重新输入！
                    return;
                }
                HistoryLoginInfo historyLoginInfo = new HistoryLoginInfo();
                if (comboBox_TradeServer.Visible)
                {
                    // serverInfo is non-null here, because the same visibility test above returned
                    // early when no ServerInfo was selected.
                    historyLoginInfo.serverIpPort = serverInfo.IP;
                }
                else
                {
                    historyLoginInfo.serverIpPort = "";
                }
                historyLoginInfo.userType = TradeType.GetDescription(true);
                historyLoginInfo.userId = cmb_userId.Text.Trim();
                historyLoginInfo.isSaveUserFlag = "0";
                // The password is stored only when saving passwords is chosen; otherwise userPwd
                // is left unset.
                if (checkBox_SavePwd.CheckedCanUse)
                {
                    historyLoginInfo.userPwd = this.textBox_pwd_in.Text;
                }
                historyLoginInfo.isSavePwdFlag = checkBox_SavePwd.CheckedCanUse ? "0" : "1";
                historyLoginInfo.IsDefaultUser = checkBox_DefaultUser.CheckedCanUse;
                // After a successful save, the saved user is selected, the inputs are cleared and
                // a confirmation prompt is shown.
                if (HistoryLoginInfo.AddHistoryLoginInfo(historyLoginInfo))
                {
                    cmb_userId.EditValue = historyLoginInfo.userId;
                    cmb_userId.Text = "";
                    textBox_pwd_in.Text = "";
                    showPromptMsg(GlobalFunctions.getTxtByKey("Msg_Content_100154"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Starts false and is set true by Load and ShowForm. While it is false, as on a login
        /// started by AutoLogin without the form shown, a failure state closes the form.
        /// </summary>
        private bool FormVisible = false;
        private void FormLoginSystem_Load(object sender, EventArgs e)
        {
            try
            {
                FormVisible = true;
                // Runs the SaveUser handler once, so the enabled states of SavePwd, the
                // default-user box and the Save button match the loaded checkboxes.
                checkBox_SaveUser_CheckedChanged(null, null);

                // History events are shared across forms. Clear removes these handlers when the
                // form closes.
                HistoryLoginInfo.HistoryLoginInfoClear += new Action<TradeType>(GlobalValues_HistoryLoginInfoClear);
                HistoryLoginInfo.HistoryLoginInfoChanged += new Action<TradeType>(GlobalValues_HistoryLoginInfoChanged);

                cmb_userId.MouseUp += UserId_MouseUp;
                this.cmb_userId.GotFocus += UserId_GotFocus;

                // Set by the caller to open the form with empty user and password fields.
                if (this.IsNeedClear)
                {
                    cmb_userId.Text = "";
                    textBox_pwd_in.Text = "";
                }

                // Lets the server drop-down resize to fit its items.
                comboBox_TradeServer.Properties.BestFitMode = BestFitMode.BestFitResizePopup;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Records in the Tag that the user field has received focus.
        /// </summary>
        private void UserId_GotFocus(object sender, EventArgs e)
        {
            try
            {
                cmb_userId.Tag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void UserId_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 历史登录信息清除时
        /// </summary>
        /// <param name="type"></param>
        private void GlobalValues_HistoryLoginInfoClear(TradeType type)
        {
            try
            {
                // The inputs and checkboxes are reset for every trade type. The type filter
                // applies only to the list reload in the Changed handler called next.
                cmb_userId.Text = null;
                textBox_pwd_in.Text = null;
                checkBox_SaveUser.Checked = false;
                checkBox_SavePwd.Checked = false;
                checkBox_DefaultUser.Checked = false;
                GlobalValues_HistoryLoginInfoChanged(type);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Only reacts to history changes for this form's own trade type, and only FuturesCN and
        /// Spot reload. The typed user id is read before the user list is rebuilt for the selected
        /// server and written back afterwards, so it is not lost.
        /// </summary>
        private void GlobalValues_HistoryLoginInfoChanged(TradeType tradeType)
        {
            try
            {
                if (this.tradeType != tradeType)
                {
                    return;
                }
                if (this.tradeType == TradeType.FuturesCN || this.tradeType == TradeType.Spot)
                {
                    string userId = this.cmb_userId.Text;
                    LoginInfoManager.Combox_TradeServer_SelectedIndexChanged(comboBox_TradeServer, cmb_userId, this.tradeType);
                    this.cmb_userId.EditValue = userId;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 登陆状态回掉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Info_OnLoginStateChanged(object sender, EventArgs e)
        {
            // Success always closes the form. Failure, logout and final failure close it only when
            // the form was never made visible. Every other state is ignored.
            try
            {
                // The form handles only its current account; events from a previously bound
                // account are dropped.
                if (this.info != sender)
                {
                    return;
                }
                bool bClose = false;
                switch (info.LoginState)
                {
                    case AccountState.LoginSuccess:
                        bClose = true;
                        break;

                    case AccountState.LoginFail:
                    case AccountState.LoginOut:
                    case AccountState.LoginFailOver:
                        if (FormVisible)
                        {
                            return;
                        }
                        bClose = true;
                        break;
                    default:
                        return;
                }


                if (bClose)
                {
                    // The event can arrive on another thread, so closing is marshalled to the UI
                    // thread.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            this.CloseForm();
                        }));
                    }
                    else
                    {
                        CloseForm();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // The finally block also runs after the early returns above. For example,
                // LoginFail while the form is visible returns from the switch and still re-enables
                // the login button.
                if (info.LoginState == AccountState.LoginFail || info.LoginState == AccountState.LoginOut
                    || info.LoginState == AccountState.LoginFailOver || info.LoginState == AccountState.LoginSuccess)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            button_Login.Enabled = true;
                        }));
                    }
                    else
                    {
                        button_Login.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// 当用户ID值改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty user id checks both save options as defaults before LoginInfoManager
                // fills the password and options from history for the selected user.
                if (cmb_userId.Text.IsNull())
                {
                    checkBox_SaveUser.Checked = true;
                    checkBox_SavePwd.Checked = true;
                }
                LoginInfoManager.Combox_UserId_SelectedIndexChanged(cmb_userId, textBox_pwd_in, checkBox_SaveUser, checkBox_SavePwd, checkBox_DefaultUser);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLoginSystem_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing by any path detaches the events, matching CloseForm.
                Clear();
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
                // A different server has its own history users, so the user list is rebuilt.
                LoginInfoManager.Combox_TradeServer_SelectedIndexChanged(comboBox_TradeServer, cmb_userId, tradeType);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_historyClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // After clearing the history, the account's stored default login is dropped too,
                // except while the account is logged in.
                GlobalFunctions.ClearHistoryLogin(this.tradeType, null);

                if (info != null)
                {
                    if (info.LoginState != AccountState.LoginSuccess)
                    {
                        info.DefaultLoginInfo = null;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormStrategyLogin_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is enabled in the designer, so keys released in child editors reach
                // this handler. Only Tab and Return are handled.
                if (e.KeyCode != Keys.Tab && e.KeyCode != Keys.Return)
                {
                    return;
                }

                // Tab or Return in the user field moves to the password field. Return in the
                // password field, or in an inner control whose parent is that field, triggers the
                // login click.
                if (this.ActiveControl == cmb_userId)
                    textBox_pwd_in.Focus();
                else if (this.ActiveControl == textBox_pwd_in || this.ActiveControl.Parent == textBox_pwd_in)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        button_Login_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_set_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the server configuration dialog modally. The link is hidden in the
                // designer, and InitControl hides it again for Futures and StockHK.
                FormInnerServerConfig form = new FormInnerServerConfig();
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Called by the user combo when an item's remove button is clicked. It returns true only
        /// after the user confirms and the history entry is removed; cancel or an exception returns
        /// false.
        /// </summary>
        private bool cmb_userId_OnRemoveItemClick(object arg)
        {
            try
            {
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    HistoryLoginInfo.RemoveHistoryLoginInfo(arg as HistoryLoginInfo);
                    return true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        #endregion


        #endregion



        #region 属性
        /// <summary>
        /// Saved login that AutoLogin uses to fill the inputs. When it is null, AutoLogin shows the
        /// dialog.
        /// </summary>
        public HistoryLoginInfo DefaultUser { get; set; }

        /// <summary>
        /// 强平，登录界面账户密码是否需要清空
        /// </summary>
        public bool IsNeedClear { get; set; }

        /// <summary>
        /// Starts at -1 until setAddKey changes it, and is passed to every setLoginData call.
        /// </summary>
        public int AddKey = -1;
        #endregion



    }
}
