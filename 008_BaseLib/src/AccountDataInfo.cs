/*
 * Holds the login state and related data of one trading account and turns state changes into
 * events. Setting LoginState is the central path. It updates LatestLoginInfo, login progress and
 * sync flags, records the previous state, then raises OnLoginStateChanged, followed by
 * OnLoginSuccess or OnLoginExit when the account enters or leaves Login. The instance's own state
 * handler is subscribed first in the constructor, so it runs before outside handlers and binds
 * UserConfigDic to the shared per-user settings in GlobalValues. The typed constructors register
 * the instance in AccountManager.AccountDataInfoDic, and LoginOut returns the account to UnLogin.
 */
using System;
using System.Collections.Generic;
using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// 账户信息
    /// </summary>
    public partial class AccountDataInfo
    {
        public bool IsLoginAll = false;
        /// <summary>
        /// Updated only when LoginState actually changes, just before the new value is stored, so
        /// during the change events it holds the state being left.
        /// </summary>
        public AccountState PreviousLoginState;
        AccountState loginState;
        public event EventHandler OnLoginStateChanged;
        public event EventHandler OnLoginSuccess;
        public event EventHandler OnLoginExit;
        LoginProgress loginProgress;
        public event EventHandler OnLoginProgressChanged;

        public bool IsReConnectLogin = false;

        public bool IsRunTime = false;

        /// <summary>
        /// Cleared each time the state moves to Logining; nothing in this class adds to it.
        /// </summary>
        public List<NetInfo> LoginHistoryList = new List<NetInfo>();
        /// <summary>
        /// Starts true and is set back to true whenever the state becomes Timeout.
        /// </summary>
        public bool IsNeedSyn = true;

        #region ctor

        public AccountDataInfo()
        {
            // Runs before the handler below is subscribed, so any event raised by this assignment
            // reaches no listener.
            this.LoginState = AccountState.UnLogin;
            this.ConnectionKey = "";

            // Subscribed in the constructor so this handler precedes every outside subscriber, and
            // UserConfigDic is bound before they run.
            OnLoginStateChanged += new EventHandler(AccountDataInfo_OnLoginStateChanged);
        }

        /// <summary>
        /// Binds UserConfigDic to the dictionary in GlobalValues.UserSelfParamSetConfig under the
        /// upper-cased key of LatestLoginInfo, creating and registering an empty one on first use.
        /// Any state other than Login, or a null LatestLoginInfo, leaves UserConfigDic unchanged;
        /// exceptions are logged, not rethrown.
        /// </summary>
        void AccountDataInfo_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (loginState != AccountState.Login || LatestLoginInfo == null)
                {//未登陆,不操作
                    return;
                }
                // Keys are upper-cased, so "abc" and "ABC" share one settings dictionary.
                if (GlobalValues.UserSelfParamSetConfig.ContainsKey(LatestLoginInfo.Key.ToUpper()))
                {//存在用户个人设置信息
                    UserConfigDic = GlobalValues.UserSelfParamSetConfig[LatestLoginInfo.Key.ToUpper()];
                }
                else
                {
                    UserConfigDic = new Dictionary<string, string>();
                    // The same instance is stored, so later edits through UserConfigDic are
                    // visible through the global dictionary too.
                    GlobalValues.UserSelfParamSetConfig.TryAdd(LatestLoginInfo.Key.ToUpper(), UserConfigDic);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Makes this account the registered one for its trade type, replacing any earlier instance
        /// with the same key.
        /// </summary>
        public AccountDataInfo(ZDUserType userType, TradeType tradeType)
            : this()
        {
            this.TradeType = tradeType;
            this.ZDUserType = userType;

            // UserType is derived from the ZDUserType and stays fixed afterwards, since its setter
            // is private.
            this.UserType = (LoginUserType)userType.ToUserTypeValue().Int();

            // Created after TradeType, ZDUserType and UserType are set, because the view is given
            // this instance.
            LoginAccountView = new BaseLib.Account.LoginAccountView(this);

            // Assigning through the indexer on an existing key keeps one account per trade type,
            // where Add would throw.
            if (AccountManager.AccountDataInfoDic.ContainsKey(tradeType))
            {
                AccountManager.AccountDataInfoDic[tradeType] = this;
            }
            else
            {
                AccountManager.AccountDataInfoDic.Add(tradeType, this);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="userType"></param>
        /// <param name="tradeType"></param>
        /// <param name="groupTradeType">账户对应的行情的tradetype</param>
        public AccountDataInfo(ZDUserType userType, TradeType tradeType, TradeType groupTradeType)
            : this(userType, tradeType)
        {
            // Set after the chained constructor has already registered the instance, so
            // AccountDataInfoDic is keyed by TradeType, not by this value.
            this.GroupTradeType = groupTradeType;
        }

        #endregion

        #region Properties

        public ZDFrontServer FrontServer { get; set; }

        public Account.LoginAccountView LoginAccountView { get; set; }

        /// <summary>
        /// 真实账户\模拟账户\测试账户
        /// </summary>
        public AccountType AccountType { get; set; }

        public LoginMode LoginMode { get; set; }

        public bool ShowAccountBinding { get; set; }



        public string ConnectionKey { get; set; }


        public TradeType TradeType { get; set; }
        public TradeType GroupTradeType { get; set; }

        /// <summary>
        /// 登录账户类型
        /// </summary>
        public LoginUserType UserType { get; private set; }

        public ZDUserType ZDUserType { get; private set; }

        /// <summary>
        /// 用户帐户
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 登录状态
        /// </summary>
        public AccountState LoginState
        {
            get { return this.loginState; }
            set
            {
                // Assigning the current value again is a no-op: no flags change and no event
                // fires.
                if (loginState != value)
                {
                    // A Disconnection is dropped unless the account is logged in or mid-login; for
                    // example, from UnLogin it is ignored and the state stays UnLogin.
                    if (value == AccountState.Disconnection && loginState != AccountState.Login
                        && !this.IsLogining)
                    {//未登陆/交易重练接成功后发生了 交易重连断开情况 不相应，发生情况：收到交易重连断开事件到收到交易重练成功事件过程中收到一个来自交易重连线程的交易重连断开事件（原因：发送登陆请求包后发生交易重连事件，未料到此处存在延时）
                        return;
                    }
                    if (value == AccountState.Logining)
                    {//登陆中
                        this.IsRunTime = true;
                        this.LoginHistoryList.Clear();
                    }
                    // LatestLoginInfo must be set before loginState is stored and events raised,
                    // because the account's own handler reads it to choose the user settings.
                    if (value == AccountState.Login)
                    {//登陆成功
                        if (this.LoginMode == LoginMode.Standard)
                        {
                            // Uses the stored field; the DefaultLoginInfo getter would return the
                            // global default while the old state is still UnLogin.
                            LatestLoginInfo = this.defaultLoginInfo;
                        }
                        else if (this.LoginMode == LoginMode.Member)
                        {
                            // Member mode requires MemberLoginInfo to be set before Login is
                            // applied; its client number and password become the latest login.
                            Bean.HistoryLoginInfo tmp = new Bean.HistoryLoginInfo();
                            tmp.userId = MemberLoginInfo.clientNo;
                            tmp.userPwd = MemberLoginInfo.clientPwd;
                            tmp.UserType = this.UserType;
                            LatestLoginInfo = tmp;
                        }
                    }
                    // The LoginProgress setter still sees the old state here, so leaving Login
                    // keeps the old progress, while Logining to Login resets it to None and raises
                    // OnLoginProgressChanged before the state events.
                    if (value != AccountState.Logining && value != AccountState.LoadingData)
                    {
                        this.LoginProgress = LoginProgress.None;
                    }
                    if (value == AccountState.Timeout)
                    {
                        IsNeedSyn = true;
                    }
                    // Recorded before the new value is stored so the success and exit checks below
                    // can compare the two.
                    PreviousLoginState = loginState;
                    loginState = value;
                    if (OnLoginStateChanged != null)
                    {
                        OnLoginStateChanged(this, null);
                    }

                    // Success fires on any entry into Login and exit on any departure from it; for
                    // example, Login to Disconnection raises OnLoginStateChanged then OnLoginExit,
                    // while UnLogin to Logining raises only OnLoginStateChanged.
                    if (PreviousLoginState != AccountState.Login && LoginState == AccountState.Login)
                    {
                        if (OnLoginSuccess != null)
                        {
                            OnLoginSuccess(this, null);
                        }
                    }
                    else if (PreviousLoginState == AccountState.Login && LoginState != AccountState.Login)
                    {
                        if (OnLoginExit != null)
                        {
                            OnLoginExit(this, null);
                        }
                    }


                    // For TELNORIO, LoginError is first applied and its events raised, then a nested
                    // set moves the state to UnLogin. That set raises OnLoginStateChanged a second
                    // time, with PreviousLoginState equal to LoginError.
                    if (this.ZDUserType == ZDUserType.TELNORIO)
                    {
                        if (value == AccountState.LoginError)
                        {//登陆失败，则转到未登录
                            this.LoginState = AccountState.UnLogin;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 登录进度
        /// </summary>
        public LoginProgress LoginProgress
        {
            get { return this.loginProgress; }
            set
            {
                try
                {
                    // Equal values and any change while logged in are ignored, so progress cannot
                    // move once the state is Login.
                    if (this.loginProgress == value)
                    {
                        return;
                    }
                    if (this.IsLoggedIn)
                    {
                        return;
                    }
                    this.loginProgress = value;

                    // Handlers run only for accepted changes; their exceptions are logged and
                    // swallowed by the catch below.
                    if (OnLoginProgressChanged != null)
                    {
                        OnLoginProgressChanged(this, null);
                    }
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
        }

        /// <summary>
        /// 登录进度集 可用于登录窗口的登录进度实时显示
        /// </summary>
        public List<BaseLib.LoginProgress> LoginProgressList { get; set; }

        /// <summary>
        /// 是否登录
        /// </summary>
        public bool IsLoggedIn
        {
            get
            {
                return this.loginState == AccountState.Login;
            }
        }

        /// <summary>
        /// 是否正在登录
        /// </summary>
        public bool IsLogining
        {
            get
            {
                // LoadingData counts as logging in, which also lets a Disconnection pass the
                // LoginState guard.
                return (this.loginState == AccountState.Logining || this.loginState == AccountState.LoadingData);
            }
        }


        public bool ReConnect { get; set; }

        /// <summary>
        /// 默认登陆账户 帐户信息来自软件默认登陆的账户信息
        /// </summary>
        public BaseLib.Bean.HistoryLoginInfo DefaultLoginInfo
        {
            get
            {
                // While logged out, the stored value is bypassed and a default for this TradeType
                // is fetched from GlobalFunctions on each read.
                if (this.loginState == AccountState.UnLogin)
                { return GlobalFunctions.GetDefaultLoginInfo(TradeType); }
                return this.defaultLoginInfo;
            }
            set
            {
                if (this.defaultLoginInfo != value)
                {
                    this.defaultLoginInfo = value;
                }
                // Null is stored but does not reset LoginAccountView; a non-null value always
                // resets it, even when it equals the stored one.
                if (value == null)
                {
                    return;
                }
                else
                {
                    LoginAccountView.Reset(value);
                } 
            }            
        }            
        /// <summary>
        /// Read directly by the LoginState setter when a Standard-mode login succeeds.
        /// </summary>
        private BaseLib.Bean.HistoryLoginInfo defaultLoginInfo = null;


        /// <summary>
        /// 最新登录账户
        /// </summary>
        public BaseLib.Bean.HistoryLoginInfo LatestLoginInfo { get; set; }

        CommonClassLib.MemberLoginResponseInfo memberLoginInfo;
        /// <summary>
        /// 会员登录返回账户信息
        /// </summary>
        public CommonClassLib.MemberLoginResponseInfo MemberLoginInfo
        {
            get
            {
                return memberLoginInfo;
            }
            set
            {
                // Stored before the null check, so null clears it; only a non-null value resets
                // LoginAccountView with the member response.
                memberLoginInfo = value;
                if (value == null)
                {
                    return;
                }

                //会员登录
                LoginAccountView.Reset(value);
            }
        }

        public string LatestLoginUser
        {
            get
            {
                // Null before any login; otherwise it is the StrategyUserId of the latest login,
                // not UserId.
                if (this.LatestLoginInfo == null)
                {
                    return null;
                }
                return this.LatestLoginInfo.StrategyUserId;
            }
        }

        #endregion

        #region 退出登陆 LoginOut


        /// <summary>
        /// 退出登陆
        /// </summary>
        public void LoginOut()
        {
            try
            {
                // These fields are cleared before the state change, so OnLoginExit and
                // OnLoginStateChanged handlers already see an empty UserId and LoginMode None.
                this.UserId = "";
                this.LoginAccountView.Remark = "";
                this.LoginMode = LoginMode.None;

                // LatestLoginInfo and DefaultLoginInfo are left as they are; from Login this
                // raises OnLoginStateChanged and then OnLoginExit.
                this.LoginState = AccountState.UnLogin;

                // The refresh flags are cleared only after the events have run, so handlers still
                // see their earlier values.
                isFrushFutures = false;
                isFrushOrderDataList = false;
                isFrushAccountDataList = false;
                isFrushHoldDataList = false;
                isFrushFilledDataList = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion


        /// <summary>
        /// Bound by the state-change handler on each login; it stays null until the first one.
        /// </summary>
        public Dictionary<string, string> UserConfigDic { get; set; }


        #region KeyRequestNoDic

        /// <summary>
        /// 抓取用户账户明细信息请求唯一号
        /// </summary>
        public int SearchAccountDataFreshRequestNo { get; set; }

        /// <summary>
        /// 抓取用户持仓信息请求唯一号
        /// </summary>
        public int SearchDataFreshRequestNo { get; set; }
        #endregion

        /// <summary>
        /// LoginOut sets these to false; nothing else in this class writes them.
        /// </summary>
        public bool isFrushFutures;
        public bool isFrushOrderDataList;
        public bool isFrushAccountDataList;
        public bool isFrushHoldDataList;
        public bool isFrushFilledDataList;
    }



}
