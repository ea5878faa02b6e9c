/*
 * Keeps one static AccountDataInfo per market kind, created in the static constructor, and relays
 * their login events to static events of the same names, with the account as sender. Each instance
 * constructor registers itself, so AccountDataInfoDic ends up holding these same six accounts
 * keyed by trade type. The GetLoginInfo overloads map user-type, trade-type and trade-kind values
 * onto these accounts and return null for values they do not map. GetLoginAccountList and
 * IsLogining derive overall login status from the dictionary and from LatestLogin.
 */
using BaseLib.bean;
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib.DraraVio;

namespace BaseLib
{
    public partial class AccountManager
    {
        /// <summary>
        /// key:tradetype
        /// </summary>
        public static Dictionary<TradeType, AccountDataInfo> AccountDataInfoDic = new Dictionary<TradeType, AccountDataInfo>();

        /// <summary>
        /// Not assigned here; IsLogining returns false while it is null.
        /// </summary>
        public static AccountDataInfo LatestLogin { get; set; }

        /// <summary>
        /// GetLoginInfo reads these properties, not AccountDataInfoDic, so the two stay in step
        /// only while no other account is built for the same trade type.
        /// </summary>
        public static AccountDataInfo TELNORIO { get; set; }
        public static AccountDataInfo Futures { get; set; }
        public static AccountDataInfo FuturesCN { get; set; }
        /// <summary>
        /// 港股账户
        /// </summary>
        public static AccountDataInfo StockHK { get; set; }


        public static AccountDataInfo StockCN { get; set; }

		/// <summary>
		/// 现货账户
		/// </summary>
		public static AccountDataInfo Spot { get; set; }

        /// <summary>
        /// TELNORIOChildrenList is not filled here. TELNORIOList holds TELNORIO, Futures and StockHK,
        /// while TELNORIOContainsList holds only Futures and StockHK.
        /// </summary>
        public static List<AccountDataInfo> TELNORIOChildrenList = new List<AccountDataInfo>();
        public static List<AccountDataInfo> TELNORIOContainsList = new List<AccountDataInfo>();
        public static List<AccountDataInfo> TELNORIOList = new List<AccountDataInfo>();

        #region 构造函数

        /// <summary>
        /// Each constructor call registers its account in AccountDataInfoDic, whose field
        /// initializer has already run. Afterwards the dictionary holds six entries keyed TELNORIO,
        /// Futures, FuturesInner, Stock, StockCN and Spot.
        /// </summary>
        static AccountManager()
        {
            TELNORIO = new AccountDataInfo(ZDUserType.TELNORIO, TradeType.TELNORIO, TradeType.TELNORIO);
            // Futures is keyed under TradeType.Futures while its GroupTradeType is FuturesOut.
            Futures = new AccountDataInfo(ZDUserType.FuturesOut, TradeType.Futures, TradeType.FuturesOut);
            FuturesCN = new AccountDataInfo(ZDUserType.FuturesCN, TradeType.FuturesInner, TradeType.FuturesInner);
            StockHK = new AccountDataInfo(ZDUserType.Stock, TradeType.Stock, TradeType.Stock);
            StockCN = new AccountDataInfo(ZDUserType.StockCN, TradeType.StockCN, TradeType.StockCN);
            Spot = new AccountDataInfo(ZDUserType.Spot, TradeType.Spot, TradeType.Spot);

            // The relays are subscribed after each account's own handler, so UserConfigDic is
            // already bound when static subscribers run; the sender tells them which account
            // changed.
            TELNORIO.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);
            Futures.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);
            FuturesCN.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);
            StockHK.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);
            StockCN.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);
			Spot.OnLoginStateChanged += new EventHandler(Futures_OnLoginStateChanged);

            TELNORIO.OnLoginSuccess += new EventHandler(Futures_OnLoginSuccess);
            Futures.OnLoginSuccess += new EventHandler(Futures_OnLoginSuccess);
            FuturesCN.OnLoginSuccess += new EventHandler(Futures_OnLoginSuccess);
            StockHK.OnLoginSuccess += new EventHandler(Futures_OnLoginSuccess);
            StockCN.OnLoginSuccess += new EventHandler(Futures_OnLoginSuccess);
			Spot.OnLoginSuccess += new EventHandler(Futures_OnLoginSuccess);

            TELNORIO.OnLoginExit += new EventHandler(Futures_OnLoginExit);
            Futures.OnLoginExit += new EventHandler(Futures_OnLoginExit);
            FuturesCN.OnLoginExit += new EventHandler(Futures_OnLoginExit);
            StockHK.OnLoginExit += new EventHandler(Futures_OnLoginExit);
            StockCN.OnLoginExit += new EventHandler(Futures_OnLoginExit);
			Spot.OnLoginExit += new EventHandler(Futures_OnLoginExit);

            // Static key, separate from each account's own ConnectionKey.
            ConnectionKey = "";

            //出金登陆进度
            Futures.LoginProgressList = new List<LoginProgress>();
            // Each list records the order of the loading steps shown during login, and the three
            // lists use different orders. TELNORIO, StockCN and Spot get no list, so their
            // LoginProgressList stays null.
            Futures.LoginProgressList.Add(LoginProgress.RequestLogin);
            Futures.LoginProgressList.Add(LoginProgress.RequestAccount);
            Futures.LoginProgressList.Add(LoginProgress.RequestHoldDetail);
            Futures.LoginProgressList.Add(LoginProgress.RequestYingSunSet);
            Futures.LoginProgressList.Add(LoginProgress.RequestConditionSet);
            Futures.LoginProgressList.Add(LoginProgress.RequestOrder);
            Futures.LoginProgressList.Add(LoginProgress.RequestFilled);

            //入金登陆进度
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

            //港股登陆进度
            StockHK.LoginProgressList = new List<LoginProgress>();
            StockHK.LoginProgressList.Add(LoginProgress.RequestLogin);
            StockHK.LoginProgressList.Add(LoginProgress.RequestAccount);
            StockHK.LoginProgressList.Add(LoginProgress.RequestHoldDetail);
            StockHK.LoginProgressList.Add(LoginProgress.RequestOrder);
            StockHK.LoginProgressList.Add(LoginProgress.RequestFilled);

            // Both lists are filled once here; FuturesCN, StockCN and Spot are in neither.
            TELNORIOList.Add(TELNORIO);
            TELNORIOList.Add(Futures);
            TELNORIOList.Add(StockHK);
            
            TELNORIOContainsList.Add(Futures);
            TELNORIOContainsList.Add(StockHK);
        }
        #endregion

        #region 属性

        /// <summary>
        /// Reflects only LatestLogin; other accounts that are logging in at the same time are not
        /// considered.
        /// </summary>
        public static bool IsLogining
        {
            get
            {
                if (LatestLogin == null)
                {
                    return false;
                }
                return LatestLogin.IsLogining;
            }
        }

        public static string ConnectionKey { get; set; }

        #endregion

        #region 事件
        public static event EventHandler OnLoginStateChanged;
        /// <summary>
        /// Relays a state change with the account as sender and null EventArgs; an exception from
        /// one subscriber is logged and skips any later subscribers in that call.
        /// </summary>
        private static void Futures_OnLoginStateChanged(object sender, EventArgs e)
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

        public static event EventHandler OnLoginSuccess;
        /// <summary>
        /// Same relay for entries into Login, raised after the account's own OnLoginStateChanged
        /// chain has finished.
        /// </summary>
        private static void Futures_OnLoginSuccess(object sender, EventArgs e)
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

        public static event EventHandler OnLoginExit;
        /// <summary>
        /// Same relay for departures from Login, for example when LoginOut moves a logged-in
        /// account to UnLogin.
        /// </summary>
        private static void Futures_OnLoginExit(object sender, EventArgs e)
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

        #region GetLoginInfo(LoginUserType userType)

        /// <summary>
        /// Values without a case fall through to null, as does any exception.
        /// </summary>
        public static AccountDataInfo GetLoginInfo(BaseLib.LoginUserType userType)
        {
            try
            {
                switch (userType)
                {
                    case LoginUserType.TELNORIO:
                        return AccountManager.TELNORIO;
                    case LoginUserType.FuturesOut:
                        return AccountManager.Futures;
                    case LoginUserType.FuturesCN:
                        return AccountManager.FuturesCN;
                    case LoginUserType.Spot:
                        return AccountManager.Spot;
                    case LoginUserType.Stock:
                        return AccountManager.StockHK;
                    case LoginUserType.StockCN:
                        return AccountManager.StockCN;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        /// <summary>
        /// Same mapping keyed by ZDUserType; Stock maps to the StockHK account.
        /// </summary>
        public static AccountDataInfo GetLoginInfo(BaseLib.ZDUserType userType)
        {
            try
            {
                switch (userType)
                {
                    case ZDUserType.TELNORIO:
                        return AccountManager.TELNORIO;
                    case ZDUserType.FuturesOut:
                        return AccountManager.Futures;
                    case ZDUserType.FuturesCN:
                        return AccountManager.FuturesCN;
                    case ZDUserType.Spot:
                        return AccountManager.Spot;
                    case ZDUserType.Stock:
                        return AccountManager.StockHK;
                    case ZDUserType.StockCN:
                        return AccountManager.StockCN;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        /// <summary>
        /// Several trade types share an account: Futures, FuturesCNOut and FuturesOut give Futures,
        /// and Stock and StockHA give StockHK.
        /// </summary>
        public static AccountDataInfo GetLoginInfo(BaseLib.TradeType tradetype)
        {
            try
            {
                switch (tradetype)
                {
                    case TradeType.TELNORIO:
                        return AccountManager.TELNORIO;
                    case TradeType.Futures:
                    case TradeType.FuturesCNOut:
                    case TradeType.FuturesOut:
                        return AccountManager.Futures;
                    case TradeType.FuturesInner:
                        return AccountManager.FuturesCN;
                    case TradeType.Spot:
                        return AccountManager.Spot;
                    case TradeType.Stock:
                    case TradeType.StockHA:
                        return AccountManager.StockHK;
                    case TradeType.StockCN:
                        return AccountManager.StockCN;
                    default:
                        {
                            // Unlisted values go to StockHK when TradeType.Stock.Contains accepts
                            // them, otherwise null.
                            if (TradeType.Stock.Contains(tradetype))
                            {
                                return StockHK;
                            }
                            return null;
                        }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// Trade kinds have no TELNORIO case, so only the five market accounts can be returned;
        /// StockOut and StockAM both give StockHK.
        /// </summary>
        public static AccountDataInfo GetLoginInfo(BaseLib.DraraVio.ZDEnumCls.TradeKind tradetype)
        {
            try
            {
                switch (tradetype)
                {                    
                    case ZDEnumCls.TradeKind.FutureOut:
                        return AccountManager.Futures;
                    case ZDEnumCls.TradeKind.StockOut:
                    case ZDEnumCls.TradeKind.StockAM:
                        return AccountManager.StockHK;
                    case ZDEnumCls.TradeKind.StockCN:
                        return AccountManager.StockCN;
                    case ZDEnumCls.TradeKind.FutureIn:
                        return AccountManager.FuturesCN;
                    case ZDEnumCls.TradeKind.Spot:
                        return AccountManager.Spot;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }
        #endregion

        #region GetLoginAccountList

        /// <summary>
        /// Builds a new list of accounts whose state is exactly Login, in dictionary order.
        /// Accounts still logging in are left out, and an exception yields null rather than an
        /// empty list.
        /// </summary>
        public static List<AccountDataInfo> GetLoginAccountList()
        {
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
    }

}
