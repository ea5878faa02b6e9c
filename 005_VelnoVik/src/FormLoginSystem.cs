/*
 * Drives a borderless login dialog for several account types, picked in a radio group that assigns
 * TradeType. The TradeType setter chooses the login routine in doLogin, lays out the server, user
 * and checkbox controls for that type, and moves the form's subscription to that account's
 * OnLoginStateChanged. Login runs LoginCheck, then SysTemLogin runs doLogin, which stores the
 * fields via SetLoginInfo, marks the account as logging in and sends a request through InfoHandler
 * or a login event. Replies arrive through SendInfoToFrom and through state changes: success
 * closes the form, while failures show a message and may ask for the form again.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.Menu;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormLoginSystem : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Account record for the current trade type, taken from AccountManager.GetLoginInfo in the
        /// TradeType setter. It is null until that setter first runs. The form stays subscribed to
        /// its OnLoginStateChanged until the setter swaps it or Clear removes the handler.
        /// </summary>
        private AccountDataInfo info;

        /// <summary>
        /// Login routine chosen by Init for the current trade type. A trade type with no case in
        /// Init keeps whatever delegate was set before, or null if none ever was.
        /// </summary>
        private Action doLogin;

        private TradeType tradeType;

        /// <summary>
        /// Description text of tradeType, refreshed by the TradeType setter. It is passed to
        /// LoginInfoManager.checkLogin and, for spot logins, to setLoginData.
        /// </summary>
        private string userType = "";

        /// <summary>
        /// Set only inside AutoLogin. It becomes true when DefaultUser filled in a non-empty
        /// password, and then the login runs without showing the dialog.
        /// </summary>
        private bool autoLogin;

        /// <summary>
        /// Stays -1 until setAddKey is called. GetFromKey returns it, and every routine that calls
        /// setLoginData passes it along; Login_TELNORIO does not use it.
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// Suppresses repeated connection-failure messages. It is set by the FuturesInner_LoginFail
        /// and ConnectFail branches of SendInfoToFrom, cleared by SysTemLogin before each attempt,
        /// and cleared again in Login_FuturesCN once its request has gone out.
        /// </summary>
        private bool errorMsgReceive = false;

        /// <summary>
        /// While true, Info_OnLoginStateChanged ignores the LoginError, Disconnection and UnLogin
        /// states instead of closing the form. Load and ShowForm set it, and the shown code only
        /// ever sets it to true.
        /// </summary>
        private bool FormVisible = false;

        /// <summary>
        /// Raised for login requests, for the exit request in SysTemLogin, and for the show-form
        /// request in ShowForm. It is invoked without a null check, so a handler must be attached
        /// before any of those paths run.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        public TradeType TradeType
        {
            get
            {
                return this.tradeType;
            }
            set
            {
                // Compares against the stored field, not the requested value. With InnerTradeFlag
                // set, assigning FuturesInner stores Futures, so assigning FuturesInner a second
                // time still differs and runs the whole rebinding again.
                if (this.tradeType == value)
                {
                    return;
                }
                // With InnerTradeFlag set, a FuturesInner choice is kept as Futures, so Init binds
                // Login_Futures and the account record comes from GetLoginInfo(Futures).
                if (value == TradeType.FuturesInner && GlobalValues.InnerTradeFlag)
                {
                    this.tradeType = TradeType.Futures;
                }
                else
                {
                    this.tradeType = value;
                }
                // Init runs before InitControl because for FuturesInner and Spot it fills
                // comboBox_TradeServer with servers, and InitControl then loads the saved users
                // for that server list.
                this.Init();
                this.InitControl();
                if (this.info != null)
                {
                    // Unhooks the previous account first, so state changes of an account the form
                    // no longer shows cannot close it.
                    this.info.OnLoginStateChanged -= this.Info_OnLoginStateChanged;
                }
                // Whatever trade type was stored, info is replaced and resubscribed here, and
                // doLoginFail and ShowForm read this new record from then on.
                this.info = AccountManager.GetLoginInfo(this.tradeType);
                this.info.OnLoginStateChanged += this.Info_OnLoginStateChanged;
                this.userType = EnumExtension.GetDescription(this.tradeType, true);
                // Outside a reconnect login, a StockChinaK-type selection always starts with an
                // empty password box, even if InitControl just filled one from history.
                if (TradeType.StockChinaK.Contains(tradeType) && !this.info.IsReConnectLogin)
                {
                    //综合登录在取消自动登陆的情况要清空用户密码,否则会导致该项一直占用CPU
                    this.textBox_pwd_in.EditValue = null;
                }
            }
        }

        /// <summary>
        /// Saved login that AutoLogin copies into the server, user and password fields before
        /// deciding whether to log in straight away.
        /// </summary>
        public HistoryLoginInfo DefaultUser
        {
            get;
            set;
        }

        /// <summary>
        /// Read once in Load: when true, the user and password fields are blanked after the
        /// designer values are in place.
        /// </summary>
        public bool IsNeedClear { get; set; }

        public FormLoginSystem()
        {
            this.InitializeComponent();
            btn_set.Text = GlobalFunctions.getTxtByKey("MainForm_Menu_Setting");
            // The list supplies "value" and "DisplayText" members. GetServer later maps a value of
            // "2" to the simulation server and every other non-empty value to the live server.
            cmb_front_server.DataSource = MultiLanguage.GetComboxList("VersionType_RealSimulation");
            cmb_front_server.ValueMember = "value";
            cmb_front_server.DisplayMember = "DisplayText";
            cmb_front_server.Properties.Columns.Clear();
            cmb_front_server.Properties.Columns.Add(new LookUpColumnInfo(cmb_front_server.DisplayMember));
            // Keeps the drop-down at least as wide as the combo itself.
            cmb_front_server.Properties.PopupFormMinSize = new Size(cmb_front_server.Width, 0);
            // Selects the first entry so GetServer has a value even if the user never opens this
            // combo.
            cmb_front_server.SelectedIndex = 0;
            // Registers this form globally; Clear removes the registration only while it still
            // points at this form, so a newer login form's registration is left alone.
            GlobalValues.CurrentLoginingForm = this;
        }

        /// <summary>
        /// Switches between two layouts. StockChinaK-type accounts use the front-server combo and
        /// show account binding; FuturesInner and Spot use the trade-server combo with all save
        /// options. Any other trade type leaves the controls as they were.
        /// </summary>
        private void InitControl()
        {
            try
            {
                if (TradeType.StockChinaK.Contains(this.tradeType))
                {
                    this.btn_set.Visible = false;
                    this.linkLabel_account_binding.Visible = true;
                    this.panel_server.Visible = false;
                    this.panel_front_server.Visible = true;
                    // Loads saved users first, then runs the front-server change handler so the
                    // user list matches the currently selected front server.
                    LoginInfoManager.InitHistoryLoginedUser(this.cmb_front_server, this.cmb_userId, this.textBox_pwd_in, this.checkBox_SaveUser, this.checkBox_SavePwd, this.checkBox_DefaultUser, this.tradeType);
                    LoginInfoManager.Combox_FrontServer_SelectedIndexChanged(this.cmb_front_server, this.cmb_userId, this.textBox_pwd_in, this.tradeType);
                    // Save-password and default-user are forced off and hidden here. Unchecking
                    // SavePwd also fires its handler, which unchecks and disables DefaultUser.
                    this.checkBox_SavePwd.Checked = false;
                    this.checkBox_DefaultUser.Checked = false;
                    this.checkBox_SavePwd.Visible = false;
                    this.checkBox_DefaultUser.Visible = false;
                    // With SavePwd hidden, SaveUser is docked right, beside the binding link on
                    // the left.
                    this.checkBox_SaveUser.Dock = DockStyle.Right;
                }
                else if (this.tradeType == TradeType.FuturesInner || this.tradeType == TradeType.Spot)
                {
                    this.linkLabel_account_binding.Visible = false;
                    this.panel_server.Visible = true;
                    this.panel_front_server.Visible = false;

                    this.checkBox_SavePwd.Visible = true;
                    this.checkBox_DefaultUser.Visible = true;
                    this.checkBox_SaveUser.Dock = DockStyle.Left;
                    this.checkBox_SavePwd.Dock = DockStyle.Right;
                    // Runs last, after visibility and docking are set, so the saved users load
                    // against the server list Init just filled.
                    LoginInfoManager.initHistoryLoginedUser(this.comboBox_TradeServer, this.cmb_userId, this.textBox_pwd_in, this.checkBox_SaveUser, this.checkBox_SavePwd, this.checkBox_DefaultUser, this.tradeType);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Binds doLogin to the routine for the current trade type. For FuturesInner without the
        /// inner flag, and for Spot, it also reloads comboBox_TradeServer with the servers for that
        /// broker list.
        /// </summary>
        private void Init()
        {
            try
            {
                switch (this.tradeType)
                {
                    case TradeType.Futures:
                        this.doLogin = new Action(this.Login_Futures);
                        break;
                    case TradeType.FuturesInner:
                        // The TradeType setter already turns FuturesInner into Futures when this
                        // flag is set, so this branch is reached only if tradeType is FuturesInner
                        // by another path.
                        if (GlobalValues.InnerTradeFlag)
                        {
                            this.doLogin = new Action(this.Login_Futures);
                        }
                        else
                        {
                            LoginInfoManager.InitServerListWithBroker(ServerInfo.FrontServerCNList, this.comboBox_TradeServer, "FrontServerInner");
                            this.doLogin = new Action(this.Login_FuturesCN);
                        }
                        break;
                    case TradeType.Spot:
                        LoginInfoManager.InitServerListWithBroker(GlobalValues.upperServerListSpot, GlobalValues.FrontServerSpotConfig, this.comboBox_TradeServer, "FrontServerSpot");
                        this.doLogin = new Action(this.Login_Spot);
                        break;
                    // StockHK and StockHA share one routine, so both go through Login_StockHK and
                    // AccountManager.StockHK.
                    case TradeType.StockHK:
                    case TradeType.StockHA:
                        this.doLogin = new Action(this.Login_StockHK);
                        break;
                    // Only the exact StockChinaK value reaches this case. A value that
                    // StockChinaK.Contains accepts but that is a different value falls through the
                    // switch and leaves doLogin unchanged.
                    case TradeType.StockChinaK:
                        this.doLogin = new Action(this.Login_TELNORIO);
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Receives login outcomes from outside the form. LoginFail replies are matched to an
        /// account by their command code; FuturesInner results and connection failures are applied
        /// to the form's current account.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.LoginFail)
                {
                    NetInfo info = obj.Info as NetInfo;
                    AccountDataInfo login = null;
                    // LOGIN belongs to Futures, LOGINHK to StockHK and LOGINM to TELNORIO. A reply
                    // with any other code is dropped without a message.
                    if (info.code == CommandCode.LOGIN)
                    {
                        login = AccountManager.Futures;
                    }
                    else if (info.code == CommandCode.LOGINHK)
                    {
                        login = AccountManager.StockHK;
                    }
                    else if (info.code == CommandCode.LOGINM)
                    {
                        login = AccountManager.TELNORIO;
                    }
                    else
                    {
                        return;
                    }
                    this.doLoginFail(info, login);
                }
                else if (obj.InfoType == InfoType.FuturesInner_LoginSuccess)
                {
                    // A FuturesInner success only shows a prompt; closing the form is left to the
                    // account's state-change event.
                    this.showPromptMsg(obj.Info.ToString());
                }
                else if (obj.InfoType == InfoType.FuturesInner_LoginFail)
                {
                    // ShowForm runs before the state is set to Disconnection, so FormVisible is
                    // already true when Info_OnLoginStateChanged sees that state, and the form
                    // stays open.
                    this.ShowErrorMsg(obj.Info.ToString());
                    this.ShowForm();
                    this.info.LoginState = AccountState.Disconnection;
                    this.info.LoginAccountView.Remark = GlobalFunctions.getTxtByKey("Msg_Content_100549");
                    errorMsgReceive = true;
                }
                else if (obj.InfoType == InfoType.ConnectFail)
                {
                    // errorMsgReceive is set by the 1209 branch and by this branch. It is cleared
                    // when a new login attempt starts, so until then every further ConnectFail is
                    // dropped.
                    if (errorMsgReceive)
                    {
                        return;
                    }
                    this.ShowErrorMsg(obj.Info.ToString());
                    // The internet check decides which state is set. With a connection, the state
                    // is Disconnection with a server-status remark. Without one, the state is
                    // LoginError, and the second message replaces the first in label_msgOut,
                    // because showMsg overwrites the text.
                    if (GlobalFunctions.IsConnectInternet())
                    {
                        this.info.LoginState = AccountState.Disconnection;
                        this.info.LoginAccountView.Remark = GlobalFunctions.getTxtByKey("Common_ServerNetStatus_1");
                    }
                    else
                    {
                        this.ShowErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100546"));
                        this.info.LoginState = AccountState.LoginError;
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
        /// Returns the key stored by setAddKey, or -1 if none was set.
        /// </summary>
        public int GetFromKey()
        {
            return AddKey;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-calls itself through Invoke, so
        /// the label is written only on the thread that owns it.
        /// </summary>
        public void showMsg(string msg, Color color)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(delegate
                    {
                        this.showMsg(msg, color);
                    }));
                }
                else
                {
                    this.label_msgOut.Text = msg;
                    this.label_msgOut.ForeColor = color;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Error text uses GlobalValues.buyForeColor; showPromptMsg below uses saleForeColor, and
        /// both go through showMsg.
        /// </summary>
        public void ShowErrorMsg(string msg)
        {
            try
            {
                this.showMsg(msg, GlobalValues.buyForeColor);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void showPromptMsg(string msg)
        {
            try
            {
                this.showMsg(msg, GlobalValues.saleForeColor);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Turns a login error code into a message for label_msgOut and a remark on the account.
        /// Password errors blank the password box. User, password, duplicate-login, server-full and
        /// unknown errors ask for the form again through ShowForm; the two codes that use
        /// Msg_Content_100542 do not.
        /// </summary>
        private void doLoginFail(NetInfo reply, AccountDataInfo login)
        {
            try
            {
                string failMsg = "";
                string remark = "";
                if (reply.errorCode == ErrorCode.ERR_LOGIN_0001)
                {
                    failMsg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");

                    remark = GlobalFunctions.getTxtByKey("ErrorCode_ERR_LOGIN_0001_MSG");

                    ShowForm();
                }
                else if (reply.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    failMsg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");

                    remark = GlobalFunctions.getTxtByKey("ErrorCode_ERR_LOGIN_0002_MSG");

                    // The reply can arrive on a worker thread, so the password box is cleared
                    // through Invoke there and directly on the UI thread.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(delegate
                        {
                            this.textBox_pwd_in.EditValue = null;
                        }));
                    }
                    else
                    {
                        this.textBox_pwd_in.EditValue = null;
                    }
                    // The saved password in DefaultLoginInfo is blanked only when the failing
                    // account is the one this form shows, so a later AutoLogin does not resend it.
                    if (info == login)
                    {
                        info.DefaultLoginInfo.userPwd = "";
                    }
                    ShowForm();
                }
                else if (reply.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    failMsg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                    
                    remark = GlobalFunctions.getTxtByKey("Msg_Content_100542");
					if (this.InvokeRequired)
					{
						this.Invoke(new Action(delegate
						{
                            this.textBox_pwd_in.EditValue = null;
                        }));
					}
					else
					{
						this.textBox_pwd_in.EditValue = null;
					}
                    if (info == login)
                    {
                        info.DefaultLoginInfo.userPwd = "";
                    }
                }
                else if (reply.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    failMsg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");

                    remark = GlobalFunctions.getTxtByKey("Msg_Content_100542");
                }
                else if (reply.errorCode == ErrorCode.ERR_LOGIN_0014)//用户重复登录
                {
                    // Duplicate-login and server-full use fixed message constants from ErrorCode
                    // instead of localized keys, for both the label text and the remark.
                    failMsg = ErrorCode.ERR_LOGIN_0014_MSG;

                    remark = ErrorCode.ERR_LOGIN_0014_MSG;

                    ShowForm();
                }
                else if (reply.errorCode == ErrorCode.ERR_LOGIN_0015)//服务器满员
                {
                    failMsg = ErrorCode.ERR_LOGIN_0015_MSG;

                    remark = ErrorCode.ERR_LOGIN_0015_MSG;

                    ShowForm();
                }
                else
                {
                    // Any other code shows the server's own errorMsg text with a generic remark.
                    failMsg = reply.errorMsg;

                    remark = GlobalFunctions.getTxtByKey("Msg_Content_100550");

                    ShowForm();
                }
                // For an unknown error code with an empty errorMsg, failMsg stays empty, so the
                // account state and remark are left as they were.
                if (!GlobalFunctions.isNull(failMsg))
                {
                    login.LoginState = AccountState.Disconnection;
                    login.LoginAccountView.Remark = remark;
                }
                // The label changes only for the form's current account. For example, if the form
                // is on StockHK and a LOGIN failure arrives, the Futures account becomes
                // Disconnection but the label keeps its text.
                if (this.info == login)
                {
                    this.ShowErrorMsg(failMsg);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Asks the owner to show the form again, unless the account is part of a login-all run or
        /// the form is already visible. FormVisible is set before the request, so the failure
        /// states set right after this call do not close the form.
        /// </summary>
        private void ShowForm()
        {
            try
            {
                if(info.IsLoginAll)
                {
                    return;
                }
                if (Visible)
                {
                    return;
                }
                FormVisible = true;

                // The show request is raised on a thread-pool task, so InfoHandler subscribers get
                // Common_ShowForm off the UI thread and the caller does not wait for them.
                Task task = new Task(delegate {

                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_ShowForm;
                    this.InfoHandler.Invoke(this, new InfoEvent(infoData));
                });
                task.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Validates the input, then makes StockChinaK logins and logins of its narrower types
        /// exclusive. Switching between them needs confirmation and raises an exit-login event for
        /// StockChinaK. Returns false on invalid input, on cancel or on an exception, and
        /// SysTemLogin then stops.
        /// </summary>
        private bool LoginCheck()
        {
            try
            {
                GlobalFunctions.logOperation(this.tradeType.ToString() + "登录按钮操作");
                string msg = "";
                // checkLogin fills msg with the reason it fails; that reason is shown and the form
                // is asked to come back.
                if (!LoginInfoManager.checkLogin(this.cmb_front_server, this.cmb_userId, this.textBox_pwd_in, this.checkBox_SaveUser, this.checkBox_SavePwd,this.userType,ref msg))
                {
                    this.ShowErrorMsg(msg);
                    this.ShowForm();

                    return false;
                }
                // Tests info.TradeType with equality, so only the exact StockChinaK account takes
                // this branch.
                if (this.info.TradeType == TradeType.StockChinaK)
                {
                    // Counts logged-in accounts whose type is a proper subset of StockChinaK and
                    // was logged in in Standard mode; one such account is enough to ask for
                    // confirmation.
                    if (AccountManager.GetLoginAccountList().Where(x => TradeType.StockChinaK.ProperSubset(x.TradeType) && x.LoginMode == LoginMode.Standard).Count() > 0)
                    {
                        if (!"FormLoginSystem_Msg_1".ShowMessageBoxKeyOKCancel())
                        {
                            return false;
                        }
                    }
                    FormOperationEvents.LoginEvents.OnExitLogin(this, new ZDOperationEventArgs(TradeType.StockChinaK));

                }
                else if (TradeType.StockChinaK.ProperSubset(this.info.TradeType) && AccountManager.TELNORIO.IsLoggedIn)
                {
                    if (!"FormLoginSystem_Msg_2".ShowMessageBoxKeyOKCancel())
                    {
                        return false;
                    }
                    FormOperationEvents.LoginEvents.OnExitLogin(this, new ZDOperationEventArgs(TradeType.StockChinaK));
                }
                
               
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        /// <summary>
        /// Runs one login attempt: LoginCheck, an exit request if this account is already logged
        /// in, resetting the reconnect and error flags, then the routine in doLogin.
        /// </summary>
        private void SysTemLogin()
        {
            try
            {
                if (!LoginCheck())
                {
                    return;
                }
                // When the account is still logged in, the exit request is sent before the new
                // login request, through the same InfoHandler.
                if (this.info.LoginState == AccountState.Login)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_Send_ExitInfo;
                    this.InfoHandler.Invoke(this, new InfoEvent(infoData));
                }
					

                // These are set before doLogin so they are already in place when the login request
                // goes out. If no account type with a login routine has been chosen, doLogin is
                // null and the call ends in the catch below.
                AccountManager.LatestLogin = info;
                this.info.IsReConnectLogin = false;
                errorMsgReceive = false;

                this.doLogin();

                // Cleared only after doLogin returns, so routines that build the request from the
                // account's ReConnect flag, such as "R" versus the connection key, still see the
                // value from before this attempt.
                this.info.ReConnect = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

		/// <summary>
		/// Maps the front-server selection to a server object: "2" gives ZDTradeSimulation and any
		/// other non-empty value, such as "1", gives ZDTrade. An empty selection shows a message
		/// box and returns null, and the caller stores that null as FrontServer.
		/// </summary>
		private BaseLib.ZDFrontServer GetServer()
		{
			try
			{
				string key = this.cmb_front_server.SelectedValue;
                if (key.IsNull())
                {
                    "Msg_Content_100330".ShowMessageBoxKey();
                    return null;
                }
				return key == "2" ? ZDServers.ZDTradeSimulation : ZDServers.ZDTrade;
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
			return null;
		}

		/// <summary>
		/// Sends a Futures login. setLoginData stores the form fields, generateLoginData builds the
		/// request, and the account is set to Standard mode, RequestLogin and Logining before
		/// InfoHandler sends it, so listeners already see the logging-in state.
		/// </summary>
		private void Login_Futures()
        {
            try
            {
                LoginInfoManager.setLoginData(this.cmb_userId, this.textBox_pwd_in, this.checkBox_SaveUser, this.checkBox_SavePwd, this.checkBox_DefaultUser, FormTradeFutures.userType,this.AddKey);

                GlobalValues.IsFuturesCNLoginFlag = false;

                //登录国际期货
                InfoData infoData = TradeUtils.generateLoginData();
                if (infoData != null)
                {
                    SetLoginInfo();
                    (infoData.Info as NetInfo).errorMsg = AccountManager.Futures.ReConnect ? "R" : AccountManager.ConnectionKey;
                    AccountManager.Futures.LoginMode = LoginMode.Standard;
                    AccountManager.Futures.LoginProgress = LoginProgress.RequestLogin;
                    AccountManager.Futures.LoginState = AccountState.Logining;

                    // FrontServer comes from cmb_front_server through GetServer, whatever
                    // trade-server combo is visible.
                    AccountManager.Futures.FrontServer = this.GetServer();

                    this.InfoHandler(this, new InfoEvent(infoData));

                    // With the inner flag, FuturesInner choices run this routine, so the FuturesCN
                    // account is also marked as logging in.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        AccountManager.FuturesCN.LoginProgress = LoginProgress.RequestLogin;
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
        /// <summary>
        /// Sends a FuturesCN login. The broker chosen in setLoginData must have an entry in
        /// frontCTPkey; otherwise an error is shown, the form is asked for again and no request is
        /// built.
        /// </summary>
        private void Login_FuturesCN()
        {
            try
            {
                LoginInfoManager.setLoginData(this.comboBox_TradeServer, this.cmb_userId, this.textBox_pwd_in, this.checkBox_SaveUser, this.checkBox_SavePwd, this.checkBox_DefaultUser, "4", this.AddKey);

                if (!GlobalValues.frontCTPkey.ContainsKey(GlobalValues.currentLoginBrokerId))
                {
                    this.ShowErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100861"));
                    this.ShowForm();
                    return;
                }
                // AuthCode and AppID are read for the current broker and then decrypted with
                // DecryptDES. Both land in GlobalValues before generateLoginData is called.
                GlobalValues.currentLoginAuthCode = GlobalFunctions.getIniValueFromDic(GlobalValues.currentLoginBrokerId, "AuthCode", GlobalValues.frontCTPkey);
                GlobalValues.currentLoginAppID = GlobalFunctions.getIniValueFromDic(GlobalValues.currentLoginBrokerId, "AppID", GlobalValues.frontCTPkey);
                GlobalValues.currentLoginAuthCode = CommonClassLib.CommonFunction.DecryptDES(GlobalValues.currentLoginAuthCode);
                GlobalValues.currentLoginAppID = CommonClassLib.CommonFunction.DecryptDES(GlobalValues.currentLoginAppID);
                InfoData infoData = TradeUtils.generateLoginData();
                if (infoData != null)
                {
                    SetLoginInfo();
                    // Logining is set first and then changed to LoginError if there is no
                    // connection, so a request is sent only when the internet check passes.
                    AccountManager.FuturesCN.LoginState = AccountState.Logining;
                    if (!GlobalFunctions.IsConnectInternet())
                    {
                        AccountManager.FuturesCN.LoginState = AccountState.LoginError;
                        this.ShowErrorMsg(GlobalFunctions.getTxtByKey("Msg_Content_100546"));
                        return;
                    }
                    else
                    {
                        AccountManager.FuturesCN.LoginMode = LoginMode.Standard;
                        this.InfoHandler(this, new InfoEvent(infoData));
                        // Cleared again after the request is sent, so ConnectFail messages for this
                        // attempt are shown.
                        errorMsgReceive = false;
                        this.showPromptMsg(GlobalFunctions.getTxtByKey("Msg_Content_100362"));
                    }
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
        /// <summary>
        /// Sends a Spot login. Unlike the other routines, generateLoginData's result is used
        /// without a null check, and its InfoType is replaced with SystemLogin_Spot before sending.
        /// </summary>
        private void Login_Spot()
        {
            try
            {
                LoginInfoManager.setLoginData(this.comboBox_TradeServer, this.cmb_userId, this.textBox_pwd_in, this.checkBox_SaveUser, this.checkBox_SavePwd, this.checkBox_DefaultUser, this.userType, this.AddKey);
                this.showPromptMsg(GlobalFunctions.getTxtByKey("Msg_Content_100362"));
                // Refresh repaints the prompt at once, because the send that follows runs
                // synchronously on this thread before the message loop could paint it.
                this.label_msgOut.Refresh();
                InfoData infoData = TradeUtils.generateLoginData();
                infoData.InfoType = InfoType.SystemLogin_Spot;
                GlobalFunctions.logOperation("发送登录信息给前置服务器");
                SetLoginInfo();
                AccountManager.Spot.LoginProgress = LoginProgress.RequestLogin;
                AccountManager.Spot.LoginState = AccountState.Logining;
                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same sequence as Login_Futures but for the StockHK account, with no inner-flag step.
        /// </summary>
        private void Login_StockHK()
        {
            try
            {
                LoginInfoManager.setLoginData(this.cmb_userId, this.textBox_pwd_in, this.checkBox_SaveUser, this.checkBox_SavePwd, this.checkBox_DefaultUser, FormTradeStockHK.userType, this.AddKey);
                InfoData infoData = TradeUtils.generateLoginData();
                if (infoData != null)
                {
                    SetLoginInfo();
                    (infoData.Info as NetInfo).errorMsg = AccountManager.StockHK.ReConnect ? "R" : AccountManager.ConnectionKey;
                    AccountManager.StockHK.LoginMode = LoginMode.Standard;
                    AccountManager.StockHK.LoginProgress = LoginProgress.RequestLogin;
                    AccountManager.StockHK.LoginState = AccountState.Logining;
                    AccountManager.StockHK.FrontServer = this.GetServer();
                    this.InfoHandler(this, new InfoEvent(infoData));
                }
                else
                {
                    GlobalFunctions.logOperation(">>>生成港股美股登录数据失败！");
                }
            
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Builds the login payload straight from the trimmed user and password text and raises
        /// LoginEvents.OnLogin, instead of going through setLoginData, generateLoginData and
        /// InfoHandler.
        /// </summary>
        private void Login_TELNORIO()
        {
            try
            {
                CommonClassLib.LoginInfo loginInfo = new CommonClassLib.LoginInfo();
                loginInfo.userId = this.cmb_userId.Text.Trim();
                loginInfo.userPwd = this.textBox_pwd_in.Text.Trim();
                SetLoginInfo();
                AccountManager.TELNORIO.LoginMode = LoginMode.Standard;
                AccountManager.TELNORIO.LoginProgress = LoginProgress.RequestLogin;
                AccountManager.TELNORIO.LoginState = AccountState.Logining;
                AccountManager.TELNORIO.FrontServer = this.GetServer();
                FormOperationEvents.LoginEvents.OnLogin(this, new ZDOperationEventArgs<CommonClassLib.LoginInfo>(loginInfo));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logOperation(">>>生成综合账户登录数据失败！");
                GlobalFunctions.logException(ex);
            }
        }

		/// <summary>
		/// Fills the fields from DefaultUser and logs in at once when a password is available;
		/// otherwise it shows the dialog modally. For example, a Futures default user with a saved
		/// password logs in silently, while a StockChinaK-type user outside a reconnect gets an
		/// empty password and the dialog.
		/// </summary>
		public void AutoLogin()
        {
            try
            {
                this.autoLogin = false;

                if (DefaultUser != null)
                {
					// IsSimulation maps to "2" and live to "1", matching the values GetServer
					// reads.
					this.cmb_front_server.EditValue = DefaultUser.IsSimulation ? "2":"1";
					this.comboBox_TradeServer.EditValue = this.DefaultUser.serverIpPort;
                    // Setting the user fires cmb_userId_SelectedIndexChanged, which can refill the
                    // password from history. The password is written after this line, so
                    // DefaultUser's value is the one that stays.
                    this.cmb_userId.EditValue = this.DefaultUser.userId;
                    //综合登录需要每次手动输入密码
                    if (TradeType.StockChinaK.Contains(tradeType) && !this.info.IsReConnectLogin)
                    {
                        this.textBox_pwd_in.EditValue = null;
                    }
                    else
                    {
                        this.textBox_pwd_in.Text = this.DefaultUser.userPwd;
                    }
                    if (!GlobalFunctions.isNull(this.textBox_pwd_in.Text))
                    {
                        this.autoLogin = true;
                    }
                }

                if (this.autoLogin)
                {
                    this.SysTemLogin();
                }
                else
                {
                    // ShowDialog blocks here until the form closes.
                    this.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clear runs first so the global registration and event handlers are removed even when the
        /// form has no window handle. Close and Dispose run only once a handle exists.
        /// </summary>
        public void CloseForm()
        {
            try
            {
                this.Clear();

                if (this.IsHandleCreated)
                {
                    this.Close();
                    this.Dispose();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

		/// <summary>
		/// Undoes the registrations made in the constructor, Load and the TradeType setter. The
		/// static HistoryLoginInfo events would otherwise keep the form alive. Removing handlers
		/// that are not attached does nothing, so running again from FormClosing after CloseForm is
		/// harmless.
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
                if (this.info != null)
                {
                    this.info.OnLoginStateChanged -= this.Info_OnLoginStateChanged;
                    // Clears the login-all flag that makes ShowForm return early.
                    this.info.IsLoginAll = false;
                }
			}
			catch (Exception ex)
			{
				GlobalFunctions.logException(ex);
			}
		}
        /// <summary>
        /// Copies the form's fields into a new HistoryLoginInfo and makes it the account's
        /// DefaultLoginInfo. doLoginFail may later blank its password, and AutoLogin can use it as
        /// DefaultUser.
        /// </summary>
        private void SetLoginInfo()
        {
            try
            {
                HistoryLoginInfo historyLoginInfo = new HistoryLoginInfo();
                historyLoginInfo.UserType = this.info.UserType;
                historyLoginInfo.userId = this.cmb_userId.Text.Trim();
                historyLoginInfo.userPwd = this.textBox_pwd_in.Text.Trim();
                // The flags are inverted strings: checked gives "0" and unchecked gives "1".
                // SaveUser uses Checked, while SavePwd and DefaultUser use CheckedCanUse.
                historyLoginInfo.isSaveUserFlag = this.checkBox_SaveUser.Checked ? "0" : "1";
                historyLoginInfo.isSavePwdFlag = this.checkBox_SavePwd.CheckedCanUse ? "0" : "1";
                historyLoginInfo.IsDefaultUser = this.checkBox_DefaultUser.CheckedCanUse;
                if(TradeType.StockChinaK.Contains(tradeType))
                {
                    // Only StockChinaK-type logins record simulation, taken from a front-server
                    // value of "2".
                    historyLoginInfo.IsSimulation = cmb_front_server.SelectedValue == "2";
                }
                else
                {
                    historyLoginInfo.IsSimulation = false;
                }
                // Server IP and broker come from comboBox_TradeServer even when it is hidden. With
                // no ServerInfo selected, both are stored as empty strings.
                ServerInfo serverInfo = this.comboBox_TradeServer.SelectedItem as ServerInfo;
                if (serverInfo == null)
                {
                    historyLoginInfo.serverIpPort = "";
                    historyLoginInfo.BrokerId = "";
                }
                else
                {
                    historyLoginInfo.serverIpPort = serverInfo.IP;
                    historyLoginInfo.BrokerId = serverInfo.brokerId;
                }
                this.info.DefaultLoginInfo = historyLoginInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Also reached from the Enter key in the password box with null arguments. It clears the
        /// old message, can stop a FuturesInner login when the server is reported closed, and
        /// refuses a second login while one is in progress.
        /// </summary>
        private void button_Login_Click(object sender, EventArgs e)
        {
            try
            {
                this.label_msgOut.Text = "";

                if (this.tradeType == TradeType.FuturesInner && GlobalValues.isFuturesInnerNoticeFlag && GlobalFunctions.isTradeServerClosedFuturesInner(true))
                {
                    return;
                }
                //已经登陆中，不允许再次登陆
                if (this.info.IsLogining)
                {
					MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100541"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
					return;
                }
                this.SysTemLogin();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Keeps the save options in a chain. Unchecking SaveUser unchecks and disables SavePwd and
        /// disables Save. Because SavePwd's CheckedChanged and EnabledChanged both run
        /// checkBox_SavePwd_CheckedChanged, DefaultUser is then unchecked and disabled too.
        /// </summary>
        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool isChecked = this.checkBox_SaveUser.Checked;
                if (!isChecked)
                {
                    this.checkBox_SavePwd.Checked = false;
                }
                this.checkBox_SavePwd.Enabled = isChecked;
                this.button_Save.Enabled = isChecked;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void checkBox_SavePwd_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Uses CheckedCanUse rather than Checked, so a disabled SavePwd also turns
                // DefaultUser off.
                bool isChecked = this.checkBox_SavePwd.CheckedCanUse;
                if (!isChecked)
                {
                    this.checkBox_DefaultUser.Checked = false;
                }
                this.checkBox_DefaultUser.Enabled = isChecked;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Validates and saves the current user as a history record without logging in. The trade
        /// server is required only when its combo is visible, and a password is required and stored
        /// only when SavePwd is usable. On success the fields are cleared and a prompt is shown.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            try
            {
                ServerInfo serverInfo = null;
                if (this.comboBox_TradeServer.Visible)
                {
                    if (GlobalFunctions.isNull(this.comboBox_TradeServer.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormLogin_LoginFail_TradeServer"));
                        return;
                    }

                    serverInfo = this.comboBox_TradeServer.SelectedItem as ServerInfo;
                    if (serverInfo == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormLogin_LoginFail_TradeServer"));
                        return;
                    }
                }

                if (GlobalFunctions.isNull(this.cmb_userId.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty"));
                    return;
                }
                if (this.checkBox_SavePwd.CheckedCanUse && GlobalFunctions.isNull(this.textBox_pwd_in.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty"));
                    return;
                }
                HistoryLoginInfo historyLoginInfo = new HistoryLoginInfo();

                if (this.comboBox_TradeServer.Visible)
                {
                    historyLoginInfo.serverIpPort = serverInfo.IP;
                }
                else
                {
                    historyLoginInfo.serverIpPort = "";
                }
                historyLoginInfo.UserType = this.info.UserType;

                historyLoginInfo.userId = this.cmb_userId.Text.Trim();
                // A record saved from here is always marked as a saved user ("0"), whatever
                // SaveUser shows.
                historyLoginInfo.isSaveUserFlag = "0";
                if (this.checkBox_SavePwd.CheckedCanUse)
                {
                    historyLoginInfo.userPwd = this.textBox_pwd_in.Text;
                }
                historyLoginInfo.isSavePwdFlag = this.checkBox_SavePwd.CheckedCanUse ? "0" : "1";
                historyLoginInfo.IsDefaultUser = this.checkBox_DefaultUser.CheckedCanUse;

                if (HistoryLoginInfo.AddHistoryLoginInfo(historyLoginInfo))
                {
                    this.cmb_userId.EditValue = historyLoginInfo.userId;
                    this.cmb_userId.EditValue = null;
                    this.textBox_pwd_in.EditValue = null;
                    this.showPromptMsg(GlobalFunctions.getTxtByKey("Msg_Content_100154"));
                }
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLoginSystem_Load(object sender, EventArgs e)
        {
            try
            {
                FormVisible = true;
                // Runs the SaveUser handler once so the enabled states of SavePwd, DefaultUser and
                // Save match the initial checkbox values.
                this.checkBox_SaveUser_CheckedChanged(null, null);                
                // Static events hold a reference to this form until Clear removes the handlers.
                HistoryLoginInfo.HistoryLoginInfoClear += GlobalValues_HistoryLoginInfoClear;
                HistoryLoginInfo.HistoryLoginInfoChanged += GlobalValues_HistoryLoginInfoChanged;
                this.cmb_userId.MouseUp += new MouseEventHandler(this.UserId_MouseUp);
                this.cmb_userId.GotFocus += new EventHandler(this.UserId_GotFocus);

                this.cmb_userId.Properties.NullValuePromptShowForEmptyValue = true;
                this.cmb_userId.Properties.NullValuePrompt = "Box_AddMember_label1".ResourceValue();
                this.textBox_pwd_in.Properties.NullValuePrompt = "Box_AddMember_label2".ResourceValue();
                this.textBox_pwd_in.Properties.NullValuePromptShowForEmptyValue = true;
                if (this.IsNeedClear)
                {
                    this.cmb_userId.EditValue = null;
                    this.textBox_pwd_in.EditValue = null;
                }
                this.comboBox_TradeServer.Properties.BestFitMode = BestFitMode.BestFitResizePopup;


                // InitTradeTypeGroup assigns the current TradeType to the radio group, so its
                // change event sets the same value, and the setter returns early without
                // rebinding.
                InitTradeTypeGroup();
                this.BackColor = Color.White;
                this.comboBox_TradeServer.BackColor = this.BackColor;
                this.cmb_userId.BorderStyle = BorderStyles.NoBorder;
                this.cmb_userId.BorderStyle = BorderStyles.NoBorder;
                this.cmb_userId.BackColor = this.BackColor;
                this.cmb_userId.BackColor = this.BackColor;
                this.textBox_pwd_in.BackColor = this.BackColor;

                btn_close.ImageOptions.Image = BaseLib.Properties.GlobalResources.login_close;
                btn_userId_open.Appearance.BackColor = this.BackColor;
                btn_userId_open.ImageOptions.Image = BaseLib.Properties.GlobalResources.login_dropdown;
                btn_server_open.Appearance.BackColor = this.BackColor;
                btn_server_open.ImageOptions.Image = btn_userId_open.ImageOptions.Image;
                btn_front_server_open.Appearance.BackColor = this.BackColor;
                btn_front_server_open.ImageOptions.Image = btn_userId_open.ImageOptions.Image;

                linkLabel_account_open_real.LinkColor = button_Login.Appearance.BackColor;
                // Centers the two links around the middle of panel_bottom. With the designer
                // sizes, a 270x53 panel and 53x15 links, real gets Top 19 and Left 77 and moni
                // gets Left 140. panel_bottom_Paint draws the separator in the 10-pixel gap, at x
                // 133.
                linkLabel_account_open_real.Top = (panel_bottom.Height - linkLabel_account_open_real.Height) / 2;
                linkLabel_account_open_real.Left = panel_bottom.Width / 2 - linkLabel_account_open_real.Width - 5;
                linkLabel_account_open_moni.LinkColor = button_Login.Appearance.BackColor;
                linkLabel_account_open_moni.Top = linkLabel_account_open_real.Top;
                linkLabel_account_open_moni.Left = panel_bottom.Width / 2 + 5;


                // GotFocus and LostFocus both invalidate the surrounding panel, so its bottom
                // border repaints in the focus colour and back.
                this.comboBox_TradeServer.GotFocus += cmb_server_GotFocus;
                this.comboBox_TradeServer.LostFocus += cmb_server_GotFocus;
                this.cmb_front_server.GotFocus += cmb_front_server_GotFocus;
                this.cmb_front_server.LostFocus += cmb_front_server_GotFocus;
                this.cmb_userId.GotFocus += cmb_userId_GotFocus;
                this.cmb_userId.LostFocus += cmb_userId_GotFocus;
                this.cmb_userId.GotFocus += cmb_userId_GotFocus;
                this.cmb_userId.LostFocus += cmb_userId_GotFocus;

                // The close button moves from the title panel onto the form at the top-right
                // corner. With a 330-wide form and a 22-wide button, Left is 308.
                Controls.Add(btn_close);
                btn_close.Dock = DockStyle.None;
                btn_close.BringToFront();
                btn_close.Top = 0;
                btn_close.Left = this.Width - btn_close.Width;
                // Load runs after any earlier TradeType assignment, so the binding link is hidden
                // here even if InitControl showed it; a later TradeType change can show it again.
                linkLabel_account_binding.Visible = false;
                // Each account-opening link is shown only when the company config holds an address
                // for it, and the click handlers below read the same keys.
                linkLabel_account_open_real.Visible = !GlobalFunctions.getIniValueFromDic("TradeFlag", "opening_account_netaddress", GlobalValues.CompanyConfig).IsNull();
                linkLabel_account_open_moni.Visible = !GlobalFunctions.getIniValueFromDic("TradeFlag", "opening_account_netaddress_simulation", GlobalValues.CompanyConfig).IsNull();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        protected override void OnShown(EventArgs e)
        {
            try
            {
                base.OnShown(e);
                // Focus goes to the user field only when it is empty, so a prefilled user leaves
                // focus where the form put it.
                if (Convert.ToString(this.cmb_userId.EditValue).IsNull())
                {
                    this.cmb_userId.Focus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void UserId_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Marks the user combo's Tag as true once it has had focus.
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
        /// 清除历史记录
        /// </summary>
        /// <param name="type"></param>
        private void GlobalValues_HistoryLoginInfoClear(TradeType type)
        {
            // Blanks the fields and checkboxes for whatever type was cleared, then reloads through
            // the changed handler, which acts only when the type matches this form.
            try
            {
                this.cmb_userId.EditValue = null;
                this.textBox_pwd_in.EditValue = null;
                this.checkBox_SaveUser.Checked = false;
                this.checkBox_SavePwd.Checked = false;
                this.checkBox_DefaultUser.Checked = false;
                GlobalValues_HistoryLoginInfoChanged(type);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 添加历史记录
        /// </summary>
        /// <param name="tradeType"></param>
        private void GlobalValues_HistoryLoginInfoChanged(TradeType tradeType)
        {
            try
            {
                //只管理当前
                if (this.tradeType != tradeType)
                {
                    return;
                }
                if (this.tradeType == TradeType.FuturesInner || this.tradeType == TradeType.Spot)
                {
                    // Reloading the server's user list resets the combo, so the typed user text is
                    // saved first and put back afterwards.
                    string cuserId = cmb_userId.Text;
                    LoginInfoManager.Combox_TradeServer_SelectedIndexChanged(this.comboBox_TradeServer, this.cmb_userId, this.textBox_pwd_in, this.tradeType);
                    this.cmb_userId.EditValue = cuserId;

                }
                else
                {
                    string cuserId = cmb_userId.Text;
                    LoginInfoManager.Combox_FrontServer_SelectedIndexChanged(this.cmb_front_server, this.cmb_userId, this.textBox_pwd_in, this.tradeType);
                    this.cmb_userId.EditValue = cuserId;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Closes the form once the current account logs in. LoginError, Disconnection and UnLogin
        /// close it only when FormVisible is false, and other states are ignored. The finally block
        /// re-enables the Login button for those four states even when the try returned early.
        /// </summary>
        private void Info_OnLoginStateChanged(object sender, EventArgs e)
        {

            try
            {
                // Events from any account other than the current one are ignored.
                if (info != sender)
                {
                    return;
                }
                bool isHide = false;
                switch (info.LoginState)
                {
                    case AccountState.Login:
                        isHide = true;
                        break;
                    case AccountState.LoginError:
                    case AccountState.Disconnection:
                    case AccountState.UnLogin:
                        //如果收到的是异常异步结果回调，不由自主的隐藏页面。当然如果是其他页面隐藏了，那么登录页面会自己隐藏
                        if (FormVisible)
                        {
                            return;
                        }
                        isHide = true;
                        break;
                    default:
                        return;
                }
                if (isHide)
                {
                    // Once the dialog's handle is gone (hidden by the main window's login
                    // handler), Windows reports no invoke required; Mono reports one on any other
                    // thread and Invoke throws, so the handle is checked too.
                    if (this.InvokeRequired && this.IsHandleCreated)
                    {
                        this.Invoke(new Action(delegate
                        {
                            this.CloseForm();
                        }));
                    }
                    else
                    {
                        this.CloseForm();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Reads info.LoginState again after CloseForm; Clear removes the handler but
                // leaves info set.
                switch (info.LoginState)
                {
                    case AccountState.LoginError:
                    case AccountState.UnLogin:
                    case AccountState.Disconnection:
                    case AccountState.Login:
                        if (this.InvokeRequired && this.IsHandleCreated)
                        {
                            this.Invoke(new Action(delegate
                            {
                                this.button_Login.Enabled = true;
                            }));
                        }
                        else
                        {
                            this.button_Login.Enabled = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Refreshes the password and checkboxes when the user changes. An empty user ticks
        /// SaveUser and SavePwd and resets the value to null before LoginInfoManager loads the
        /// saved settings, and StockChinaK-type accounts then force the save options off.
        /// </summary>
        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cmb_userId.Text.IsNull())
                {
                    this.checkBox_SaveUser.Checked = true;
                    this.checkBox_SavePwd.Checked = true;
                    this.cmb_userId.EditValue = null;
                }
                LoginInfoManager.Combox_UserId_SelectedIndexChanged(this.cmb_userId, this.textBox_pwd_in, this.checkBox_SaveUser, this.checkBox_SavePwd, this.checkBox_DefaultUser);
                if (TradeType.StockChinaK.Contains(tradeType))
                {
                    this.checkBox_SavePwd.Checked = false;
                    this.checkBox_DefaultUser.Checked = false;
                    this.checkBox_SavePwd.Visible = false;
                    this.checkBox_DefaultUser.Visible = false;
                    //综合登录在取消自动登陆的情况要清空用户密码,否则会导致该项一直占用CPU
                    if (this.info == null || !this.info.IsReConnectLogin)
                    {
                    this.textBox_pwd_in.EditValue = null;
                    }
                }
				
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Closing by any path, including btn_close, goes through Clear.
        /// </summary>
        private void FormLoginSystem_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.Clear();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A new front server reloads the saved users and passwords that belong to it.
        /// </summary>
        private void cmb_front_server_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                LoginInfoManager.Combox_FrontServer_SelectedIndexChanged(this.cmb_front_server, this.cmb_userId, this.textBox_pwd_in, this.tradeType);
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same reload for the trade-server combo used by FuturesInner and Spot.
        /// </summary>
        private void comboBox_TradeServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LoginInfoManager.Combox_TradeServer_SelectedIndexChanged(this.comboBox_TradeServer, this.cmb_userId, this.textBox_pwd_in, this.tradeType);
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_historyClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Clears saved logins for the current trade type. The account's DefaultLoginInfo
                // is dropped too, unless the account is logged in.
                GlobalFunctions.ClearHistoryLogin(this.tradeType, null);
                if (this.info != null && this.info.LoginState != AccountState.Login)
                {
                    this.info.DefaultLoginInfo = null;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys first. Tab or Enter in the user field
        /// moves to the password. Enter in the password box, or in a control whose parent is that
        /// box, starts the login.
        /// </summary>
        private void FormStrategy3Login_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                {
                    if (this.ActiveControl == this.cmb_userId)
                    {
                        this.textBox_pwd_in.Focus();
                    }
                    else if (this.ActiveControl == this.textBox_pwd_in || this.ActiveControl.Parent == this.textBox_pwd_in)
                    {
                        if (e.KeyCode == Keys.Return)
                        {
                            this.button_Login_Click(null, null);
                        }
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
                // Opens the server configuration dialog modally over the login form.
                FormInnerServerConfig form = new FormInnerServerConfig();
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 删除历史记录
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool cmb_userId_OnRemoveItemClick(object arg)
        {
            try
            {
                // Asks before removing a saved user; returns true only after OK and a removal that
                // did not throw.
                DialogResult dialogResult = MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel);
                if (dialogResult != DialogResult.OK)
                {
                    return false;
                }
                HistoryLoginInfo.RemoveHistoryLoginInfo(arg as HistoryLoginInfo);
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        private void cmb_server_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws only a one-pixel bottom line: focus colour while the combo has focus, the
                // default border colour otherwise. The panels' one-pixel bottom padding leaves
                // room for it.
                Color borderColor = this.comboBox_TradeServer.ContainsFocus ? this.button_Login.Appearance.BackColor : GlobalValues.SystemColorConfig.DefaultBorderColor;
                ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, this.BackColor, 1, ButtonBorderStyle.None, this.BackColor, 1, ButtonBorderStyle.None, this.BackColor, 1, ButtonBorderStyle.None, borderColor, 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void panel_front_server_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Color borderColor = this.cmb_front_server.ContainsFocus ? this.button_Login.Appearance.BackColor : GlobalValues.SystemColorConfig.DefaultBorderColor;
                ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, this.BackColor, 1, ButtonBorderStyle.None, this.BackColor, 1, ButtonBorderStyle.None, this.BackColor, 1, ButtonBorderStyle.None, borderColor, 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void cmb_userId_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Color borderColor = this.cmb_userId.ContainsFocus ? this.button_Login.Appearance.BackColor : GlobalValues.SystemColorConfig.DefaultBorderColor;
                ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, this.BackColor, 1, ButtonBorderStyle.None, this.BackColor, 1, ButtonBorderStyle.None, this.BackColor, 1, ButtonBorderStyle.None, borderColor, 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void textBox_pwd_in_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Color borderColor = this.textBox_pwd_in.ContainsFocus ? this.button_Login.Appearance.BackColor : GlobalValues.SystemColorConfig.DefaultBorderColor;
                ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, this.BackColor, 1, ButtonBorderStyle.None, this.BackColor, 1, ButtonBorderStyle.None, this.BackColor, 1, ButtonBorderStyle.None, borderColor, 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Wired to both GotFocus and LostFocus in Load, so each focus change repaints the border.
        /// </summary>
        private void cmb_server_GotFocus(object sender, EventArgs e)
        {
            panel_server.Invalidate();
        }
        private void cmb_front_server_GotFocus(object sender, EventArgs e)
        {
            panel_front_server.Invalidate();
        }
        private void cmb_userId_GotFocus(object sender, EventArgs e)
        {
            panel_userId.Invalidate();
        }

        /// <summary>
        /// Fills the radio group in two passes, StockChinaK-type entries first and then the rest,
        /// in LoginMenuList order. Columns equal the item count, so three menus give three columns.
        /// For any language other than Anconia, the group moves from column 0 spanning three
        /// columns to column 1 alone.
        /// </summary>
        private void InitTradeTypeGroup()
        {
            try
            {
                foreach (ZDLoginMenu menu in ZDLoginMenu.LoginMenuList)
                {
                    if (TradeType.StockChinaK.Contains(menu.TradeType))
                    {
                        this.radioGroup_TradeType.Properties.Items.Add(new RadioGroupItem(menu.TradeType, menu.Text));
                    }
                }
                foreach (ZDLoginMenu menu in ZDLoginMenu.LoginMenuList)
                {
                    if (!TradeType.StockChinaK.Contains(menu.TradeType))
                    {
                        this.radioGroup_TradeType.Properties.Items.Add(new RadioGroupItem(menu.TradeType, menu.Text));
                    }
                }
                this.radioGroup_TradeType.EditValue = this.TradeType;
                this.radioGroup_TradeType.Properties.Columns = this.radioGroup_TradeType.Properties.Items.Count;
                if(GlobalValues.Language != TelnoRio.Common.CultureLanguage.Anconia)
                {
                    this.radioGroup_TradeType.Properties.ItemHorzAlignment = RadioItemHorzAlignment.Near;
                    this.radioGroup_TradeType.Properties.ItemsLayout = RadioGroupItemsLayout.Default;
                    this.table_login.SetCellPosition(this.radioGroup_TradeType, new TableLayoutPanelCellPosition(1, 2));
                    this.table_login.SetColumnSpan(this.radioGroup_TradeType, 1);
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void radioGroup_TradeType_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Each selection goes through the TradeType setter, and the old message is
                // cleared.
                TradeType = (TradeType)this.radioGroup_TradeType.EditValue;
                this.label_msgOut.Text = "";
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void panel_title_MouseDown(object sender, MouseEventArgs e)
        {
            // Releases the mouse and sends WM_SYSCOMMAND with SC_MOVE plus HTCAPTION, so dragging
            // the title area moves the borderless form.
            BaseLib.WindowsMessage.ReleaseCapture();
            TelnoRio.Common.WinAPI.WinFunction.SendMessage(Handle, TelnoRio.Common.WinMessage.WM_SYSCOMMAND, TelnoRio.Common.WinCommand.SC_MOVE + TelnoRio.Common.WinCommand.HTCAPTION, 0);

        }

        private void btn_server_open_MouseDown(object sender, EventArgs e)
        {
            // Opens the list on mouse down and does nothing if it is already open.
            if (!comboBox_TradeServer.IsPopupOpen)
            {
                comboBox_TradeServer.ShowPopup();
            }
        }
        private void btn_front_server_open_MouseDown(object sender, EventArgs e)
        {
            if (!cmb_front_server.IsPopupOpen)
            {
                cmb_front_server.ShowPopup();
            }
        }
        private void btn_userId_open_MouseDown(object sender, EventArgs e)
        {
            if (!cmb_userId.IsPopupOpen)
            {
                cmb_userId.ShowPopup();
            }
        }

        private void LinkLabel_account_binding_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Does nothing when no handler is attached to OnOpenFormAccountBinding.
            FormOperationEvents.OnOpenFormAccountBinding?.Invoke(this, new ZDOperationEventArgs(TradeType.StockChinaK));
        }


        private void linkLabel_account_open_real_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reads the same config key that Load checked before showing this link, and passes the
            // address to the web-browser event.
            var netLink = GlobalFunctions.getIniValueFromDic("TradeFlag", "opening_account_netaddress", GlobalValues.CompanyConfig);

            FormOperationEvents.OnOpenFormWebBrowser(this, new ZDFormOperationEventArgs<string>(netLink));
        }

        private void linkLabel_account_open_moni_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var netLink = GlobalFunctions.getIniValueFromDic("TradeFlag", "opening_account_netaddress_simulation", GlobalValues.CompanyConfig);

            FormOperationEvents.OnOpenFormWebBrowser(this, new ZDFormOperationEventArgs<string>(netLink));
        }

        private void panel_bottom_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a short grey separator 3 pixels right of the real-account link, from 5
                // pixels below its top to 3 pixels above its bottom.
                e.Graphics.DrawLine(Pens.Gray, linkLabel_account_open_real.Right + 3, linkLabel_account_open_real.Top + 5, linkLabel_account_open_real.Right + 3, linkLabel_account_open_real.Bottom - 3);
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
