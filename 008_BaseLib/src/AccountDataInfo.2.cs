using CommonClassLib;
using System;
using System.Collections.Generic;

namespace BaseLib
{
    /// <summary>
    /// Tracks one account's login state and progress. Constructing it with a TradeType registers it
    /// in AccountManager.AccountDataInfoDic, replacing any instance already stored for that type.
    /// </summary>
    public class AccountDataInfo
    {
        #region 公共成员

        /// <summary>
        /// 是否在帐号治理页面登录
        /// </summary>
        public bool IsLoginAll = false;

        public bool IsNeedSyn=true;
        public List<NetInfo> LoginHistoryList=new List<NetInfo>();
        /// <summary>
        /// 上次的登录状态
        /// </summary>
        public AccountState PreviousLoginState;

        #endregion

        #region 私有成员
        /// <summary>
        /// 账户登录状态
        /// </summary>
        private AccountState loginState;

        private LoginProgress loginProgress;

        public bool IsReConnectLogin = false;

        public bool IsRunTime = false;

        /// <summary>
        /// 默认登录信息
        /// </summary>
        private BaseLib.Bean.HistoryLoginInfo defaultLoginInfo;
        #endregion

        #region 事件
        /// <summary>
        /// 登录状态改变事件
        /// </summary>
        public event EventHandler OnLoginStateChanged;
        /// <summary>
        /// 登录成功事件
        /// </summary>
        public event EventHandler OnLoginSuccess;
        /// <summary>
        /// 退出登录事件
        /// </summary>
        public event EventHandler OnLoginExit;

        public event EventHandler OnLoginProgressChanged;
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public AccountDataInfo()
        {
            // This runs through the setter before the handler below is attached, so the initial
            // assignment never does the user config lookup.
            this.LoginState = AccountState.UnLogin;
            this.ConnectionKey = "";

            // This is subscribed first, so it runs before any handler added later. UserConfigDic
            // is therefore bound before other state-change handlers and the success event see the
            // Login state.
            OnLoginStateChanged += AccountDataInfo_OnLoginStateChanged;
        }

        /// <summary>
        /// On entering Login with stored login info, this binds UserConfigDic to the shared
        /// per-user dictionary. If none exists, it creates and registers an empty one. Keys are
        /// upper-cased, so "abc" and "ABC" share one dictionary. Exceptions are logged, not thrown,
        /// so the state setter still raises its success and exit events.
        /// </summary>
        private void AccountDataInfo_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (loginState != AccountState.Login)
                    return;

                if (defaultLoginInfo == null)
                    return;

                if (GlobalValues.UserSelfParamSetConfig.ContainsKey(defaultLoginInfo.Key.ToUpper()))
                {
                    UserConfigDic = GlobalValues.UserSelfParamSetConfig[defaultLoginInfo.Key.ToUpper()];
                }
                else
                {
                    UserConfigDic = new Dictionary<string, string>();
                    GlobalValues.UserSelfParamSetConfig.TryAdd(defaultLoginInfo.Key.ToUpper(), UserConfigDic);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// UserType comes from the enum's description. Registering overwrites any earlier instance
        /// for the same type.
        /// </summary>
        public AccountDataInfo(TradeType tradeType)
            : this()
        {
            TradeType = tradeType;
            UserType = EnumExtension.GetDescription(TradeType, true);

            if (AccountManager.AccountDataInfoDic.ContainsKey(tradeType))
            {
                AccountManager.AccountDataInfoDic[tradeType] = this;
            }
            else
            {
                AccountManager.AccountDataInfoDic.Add(tradeType, this);
            }
        }

        public AccountDataInfo(TradeType tradeType, TradeType groupTradeType)
            : this(tradeType)
        {
            GroupTradeType = groupTradeType;
        }
        #endregion

        public AccountType AccountType { get; set; }

        public string ConnectionKey { get; set; }

        public string LoginMsg { get; set; }

        public TradeType TradeType { get; set; }

        public TradeType GroupTradeType { get; set; }

        public string UserType { get; set; }

        public string UserId { get; set; }

        /// <summary>
        /// 账户登录状态
        /// </summary>
        public AccountState LoginState
        {
            get
            {
                return loginState;
            }
            set
            {
                if (loginState != value)
                {
                    // Disconnection is accepted only from Login or while logging in. From any
                    // other state, for example UnLogin, the assignment is ignored and no event
                    // fires.
                    if (value == AccountState.Disconnection && loginState != AccountState.Login && !IsLogining)
                    {
                        return;
                    }
                    // A new login attempt starts with an empty history.
                    if (value == AccountState.Logining)
                    {
                        IsRunTime = true;
                        LoginHistoryList.Clear();
                    }
                    if (value == AccountState.Login)
                    {
                        // This reads the field, not DefaultLoginInfo, because the property returns
                        // the global default while UnLogin.
                        LatestLoginInfo = defaultLoginInfo;
                    }

                    // This runs while loginState still holds the old value. Entering Login resets
                    // progress to None, but leaving Login leaves it unchanged, because the
                    // progress setter ignores writes while logged in.
                    switch (value)
                    {
                        case AccountState.Logining:
                        case AccountState.LoadingData:
                            break;
                        default:
                            LoginProgress = LoginProgress.None;
                            break;
                    }

                    if (value==AccountState.Timeout)
                    {
                        this.IsNeedSyn = true;  
                    }
                    // Handlers see the new state, and PreviousLoginState holds the one it
                    // replaced.
                    PreviousLoginState = loginState;
                    loginState = value;

                    if (OnLoginStateChanged != null)
                    {
                        OnLoginStateChanged(this, null);
                    }
                    // Success fires only on a transition into Login, and exit only on a transition
                    // out of it. Both fire after OnLoginStateChanged.
                    if (PreviousLoginState != AccountState.Login && LoginState == AccountState.Login)
                    {
                        if (this.OnLoginSuccess != null)
                        {
                            this.OnLoginSuccess(this, null);
                        }
                    }
                    else if (PreviousLoginState == AccountState.Login && LoginState != AccountState.Login)
                    {
                        if (this.OnLoginExit != null)
                        {
                            this.OnLoginExit(this, null);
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
            get
            {
                return loginProgress;
            }
            set
            {
                try
                {
                    // An unchanged value raises no event. Handler exceptions are logged and
                    // swallowed.
                    if (loginProgress == value)
                        return;
                    // Progress is frozen once logged in.
                    if (IsLoggedIn)
                        return;

                    loginProgress = value;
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
        /// 如果一个服务器里面的多个平台进度不一样  请填写该属性  
        /// </summary>
        public List<LoginProgress> LoginProgressList { get; set; }

        /// <summary>
        /// 指明账户是否已登录
        /// </summary>
        public bool IsLoggedIn
        {
            get
            {
                return loginState == AccountState.Login;
            }
        }

        public bool IsLogining
        {
            get
            {
                // LoadingData counts as still logging in.
                return loginState == AccountState.Logining || loginState == AccountState.LoadingData;
            }
        }
        /// <summary>
        /// 默认登录信息
        /// </summary>
        public BaseLib.Bean.HistoryLoginInfo DefaultLoginInfo
        {
            get
            {
                // While UnLogin, a value assigned through the setter is stored but not returned;
                // the global default for TradeType is returned instead.
                if (loginState == AccountState.UnLogin)
                {
                    return GlobalFunctions.GetDefaultLoginInfo(TradeType);
                }
                else
                {
                    return defaultLoginInfo;
                }
            }
            set
            {
                if (defaultLoginInfo != value)
                {
                    defaultLoginInfo = value;
                }
            }
        }

        /// <summary>
        /// 最后一次登录信息
        /// </summary>
        public BaseLib.Bean.HistoryLoginInfo LatestLoginInfo
        {
            get;
            set;
        }
        public string LatestLoginUser
        {
            get
            {
                // This is null until login info has been stored.
                if (defaultLoginInfo == null)
                    return null;

                return defaultLoginInfo.StrategyUserId;
            }
        }
        /// <summary>
        /// 退出登录
        /// </summary>
        public void LoginOut()
        {
            try
            {
                // If the state is already UnLogin, no events fire, but UserId is still cleared.
                UserId = "";
                LoginState = AccountState.UnLogin;
            }
            catch (Exception ex)
            {                
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 用户自定义配置存放   根据配置显示对应内容
        /// </summary>        
        public Dictionary<string, string> UserConfigDic { get; set; }
    }
}
