using System;
using System.Collections.Generic;  
using System.Linq;
using System.Timers;

namespace BaseLib
{
    /// <summary>
    /// 账号管理类
    /// 主要用来处理账号登陆执行顺序和管理
    /// </summary>
    public class AccountManager
    {
        #region 订阅事件
        public static event System.EventHandler OnLoginStateChanged;
        public static event System.EventHandler OnLoginSuccess;
        public static event System.EventHandler OnLoginExit;
        #endregion

        /// <summary>
        /// GetLoginAccountList reads only this dictionary, not the five account properties below.
        /// </summary>
        public static Dictionary<TradeType,AccountDataInfo> AccountDataInfoDic = new Dictionary<TradeType,AccountDataInfo>();

        //最近登陆的终端
        public static AccountDataInfo LatestLogin { get; set; }
        //期货终端
        public static AccountDataInfo Futures { get; set; }
        //国内期货
        public static AccountDataInfo FuturesCN { get; set; }
        //恒生港股终端
        public static AccountDataInfo StockHK { get; set; }
        //A股账号登录类
        public static AccountDataInfo StockCN { get; set; }
        //现货账号登录类
        public static AccountDataInfo Spot { get; set; }

        /// <summary>
        /// Every account's three events feed the shared handlers, which re-raise them on the static
        /// events. The original sender is kept, so subscribers tell markets apart by sender.
        /// </summary>
        static AccountManager()
        {
            Futures = new AccountDataInfo(TradeType.Futures, TradeType.FuturesOut);
            FuturesCN = new AccountDataInfo(TradeType.FuturesInner, TradeType.FuturesInner);
            StockHK = new AccountDataInfo(TradeType.StockHA, TradeType.Stock);
            StockCN = new AccountDataInfo(TradeType.StockCN, TradeType.StockCN);
            Spot = new AccountDataInfo(TradeType.Spot, TradeType.Spot);


            Futures.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);
            FuturesCN.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);
            StockHK.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);
            StockCN.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);
            Spot.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);

            Futures.OnLoginSuccess += new EventHandler(Futures_OnLoginSuccess);
            FuturesCN.OnLoginSuccess += new EventHandler(Futures_OnLoginSuccess);
            StockHK.OnLoginSuccess += new EventHandler(Futures_OnLoginSuccess);
            StockCN.OnLoginSuccess += new EventHandler(Futures_OnLoginSuccess);
            Spot.OnLoginSuccess += new EventHandler(Futures_OnLoginSuccess);

            Futures.OnLoginExit += new EventHandler(Futures_OnLoginExit);
            FuturesCN.OnLoginExit += new EventHandler(Futures_OnLoginExit);
            StockHK.OnLoginExit += new EventHandler(Futures_OnLoginExit);
            StockCN.OnLoginExit += new EventHandler(Futures_OnLoginExit);
            Spot.OnLoginExit += new EventHandler(Futures_OnLoginExit);

            // Starts empty rather than null.
            ConnectionKey = "";

            // Only these three accounts get step lists here. StockCN and Spot are left with
            // whatever AccountDataInfo gives them.
            InitStockHK();
            InitFutures();
            InitFuturesCN();
        }

        /// <summary>
        /// 初始化期货国内登录相关部分
        /// </summary>
        static void InitFuturesCN()
        {
            // List order is the order the login steps run in, so inserting or moving an entry
            // changes the login sequence. This market ends with the settlement query, settlement
            // and confirmation steps.
            FuturesCN.LoginProgressList = new List<LoginProgress>();

            FuturesCN.LoginProgressList.Add(LoginProgress.RequestLogin);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestContract);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestOrder);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestFilled);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestHoldDetail);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestAccount);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestQuerySettlementInfoConfirm);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestSettlement);
            FuturesCN.LoginProgressList.Add(LoginProgress.RequestSettlementConfirm);
        }

        static void InitFutures()
        {
            Futures.LoginProgressList = new List<LoginProgress>();

            Futures.LoginProgressList.Add(LoginProgress.RequestLogin);
            Futures.LoginProgressList.Add(LoginProgress.RequestAccount);      
            Futures.LoginProgressList.Add(LoginProgress.RequestHoldDetail);
            Futures.LoginProgressList.Add(LoginProgress.RequestYingSunSet);
            Futures.LoginProgressList.Add(LoginProgress.RequestConditionSet);
            Futures.LoginProgressList.Add(LoginProgress.RequestOrder);
            Futures.LoginProgressList.Add(LoginProgress.RequestFilled);
        }

        static void InitStockHK()
        {
            StockHK.LoginProgressList = new List<LoginProgress>();

            StockHK.LoginProgressList.Add(LoginProgress.RequestLogin);
            StockHK.LoginProgressList.Add(LoginProgress.RequestAccount);
            StockHK.LoginProgressList.Add(LoginProgress.RequestHoldDetail);
            StockHK.LoginProgressList.Add(LoginProgress.RequestOrder);
            StockHK.LoginProgressList.Add(LoginProgress.RequestFilled);
        }

        #region 处理交易接口事件同步问题
        /// <summary>
        /// Subscribers always receive null EventArgs. An exception from one subscriber is logged
        /// and swallowed here, and any subscribers after it in the invocation list are not called
        /// for that event.
        /// </summary>
        static void Futures_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (OnLoginStateChanged != null)
                {
                    OnLoginStateChanged(sender, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        static void Futures_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                if (OnLoginSuccess != null)
                {
                    OnLoginSuccess(sender, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        static void Futures_OnLoginExit(object sender, EventArgs e)
        {
            try
            {
                if (OnLoginExit != null)
                {
                    OnLoginExit(sender, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 登录类相关方法
        /// <summary>
        /// Several trade types share one account object. For example, Futures, FuturesCNOut and
        /// FuturesOut all return Futures. Returns null for an unmatched type or when an exception
        /// is caught.
        /// </summary>
        public static AccountDataInfo GetLoginInfo(TradeType tradetype)
        {
            try
            {
                switch (tradetype)
                {
                    case TradeType.Futures:
                    case TradeType.FuturesCNOut:
                    case TradeType.FuturesOut:
                        return Futures;
                    case TradeType.FuturesInner:
                        return FuturesCN;
                    case TradeType.Spot:
                        return Spot;
                    case TradeType.StockHA:
                    case TradeType.Stock:
                        return StockHK;
                    case TradeType.StockCN:
                        return StockCN;
                    default:
                        // An unlisted type still maps to StockHK when TradeType.Stock.Contains
                        // accepts it.
                        if (TradeType.Stock.Contains(tradetype))
                        {
                            return StockHK;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return null;
        }


        /// <summary>
        /// Kinds not listed fall through and return null.
        /// </summary>
        public static AccountDataInfo GetLoginInfo(ZDEnum.ZDEnumCls.TradeKind tradetype)
        {
            try
            {
                switch (tradetype)
                {
                    case ZDEnum.ZDEnumCls.TradeKind.FutureOut:
                        return Futures;
                    case ZDEnum.ZDEnumCls.TradeKind.StockOut:
                    case ZDEnum.ZDEnumCls.TradeKind.StockAM:
                        return StockHK;
                    case ZDEnum.ZDEnumCls.TradeKind.StockCN:
                        return StockCN;
                    case ZDEnum.ZDEnumCls.TradeKind.FutureIn:
                        return FuturesCN;
                    case ZDEnum.ZDEnumCls.TradeKind.Spot:
                        return Spot;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return null;
        }

        /// <summary> 
        /// 获取已经登录的交易对象列表
        /// </summary>
        /// <returns></returns>
        public static List<AccountDataInfo> GetLoginAccountList()
        {
            // Returns an empty list when no account is logged in, but null if an exception is
            // caught, so callers must handle both.
            try
            {
                return AccountDataInfoDic.Values.Where(x => x.IsLoggedIn).ToList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return null;
        }
        #endregion

        /// <summary>
        /// 最近登陆的账号是否正在登录
        /// </summary>
        public static bool IsLogining
        {
            get {
                // Reports false until some account has been set as LatestLogin.
                if (LatestLogin == null)
                {
                    return false;
                }

                return LatestLogin.IsLogining;
            }
        }

        /// <summary>
        /// 最近一次登录账号的连接密钥
        /// </summary>
        public static string ConnectionKey { get; set; }
    }
}
