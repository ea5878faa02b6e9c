/*
 * Connects the client message protocol to a UFX stock trading front. SendMessage turns coded
 * NetInfo requests into login, query, order, cancel and modify calls. In direct mode these go
 * through UFXTradeHandler and UFXNotifyHandler; in server mode a single UFXTCPClient carries them.
 * Each request is stored under a new request ID, and callbacks and pushes find it again, either by
 * that ID or through the order's system number. They then clone it and raise OnMessageReturn with
 * the reply. Order, hold, deal and asset data are buffered in static dictionaries, from which
 * holds, frozen money and fees are recomputed.
 */
using CommonClassLib;
using CommonClassLib.Log;
using StockCNLib.Remote;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace StockCNLib
{
    /// <summary>
    /// All state is static, so the process holds a single trading session. SendMessage and the data
    /// callbacks share the buffers below, which is why the helper methods lock them around their
    /// reads and writes.
    /// </summary>
    public static class StockCNWrapper
    {
        /// <summary>
        /// SendMessage accepts only messages whose clientNo equals this value, and LoginReturn
        /// echoes it back as userType.
        /// </summary>
        private const string USER_TYPE = "2";
        /// <summary>
        /// Success code placed in replies. The query error mappers near the end return it whatever
        /// code they are given.
        /// </summary>
        private const string SUCCESS_RETURN = "00000";
        /// <summary>
        /// Filler values for reply fields the UFX data gives no source for.
        /// </summary>
        private const string MISSING_PARAM = "NULL";
        private const string MISSING_DATE = "1970-01-01";
        private const string MISSING_TIME = "00:00:00";

        #region attribute

        /// <summary>
        /// Becomes true once Register has connected. A tunnel error clears it, and from then on
        /// SendMessage refuses requests until Register runs again.
        /// </summary>
        private static bool IsRegister = false;
        /// <summary>
        /// Chooses the transport. False uses tradeOperator for requests and notifyHandler for
        /// pushes; true uses remoteClient for both.
        /// </summary>
        private static bool IsServerMode = false;
        private static bool IsNetError = false;
        /// <summary>
        /// tradeOperator and notifyHandler are created only by a direct-mode Register, and
        /// remoteClient only by a server-mode one, so the call sites branch on IsServerMode before
        /// touching them.
        /// </summary>
        private static UFXTradeHandler tradeOperator;
        private static UFXNotifyHandler notifyHandler;
        private static UFXTCPClient remoteClient;

        /// <summary>
        /// LoginReturn signals this event. The direct-mode login in SendMessage waits on it for up
        /// to 7000 ms, so the callback chain either ends or times out before SendMessage returns.
        /// </summary>
        private static AutoResetEvent loginKey = new AutoResetEvent(false);
        /// <summary>
        /// Last issued request ID. NewRequestID increments it atomically, so the first ID handed
        /// out is 1.
        /// </summary>
        private static int RequestID = 0;
        /// <summary>
        /// Maps each request ID to the request as received. Entries are added here and never
        /// removed, and replies are built from clones of them.
        /// </summary>
        private static Dictionary<int, NetInfoEx> RequestRecord = new Dictionary<int, NetInfoEx>();
        /// <summary>
        /// Latest account asset snapshot. It is null at start and after ClearUserData, and while
        /// null the next asset reply is sent as a list answer rather than a push.
        /// </summary>
        private static AccountAssetRaw AssetData;
        /// <summary>
        /// Orders keyed by OrderSysID, filled from order queries and from order and cancel pushes.
        /// </summary>
        private static Dictionary<int, OrderRaw> OrderBuffer = new Dictionary<int, OrderRaw>();
        /// <summary>
        /// Holds keyed by the raw UFX stock code, without the ".CN" suffix. Hold queries fill them
        /// and CountHold adjusts them.
        /// </summary>
        private static Dictionary<string, HoldRaw> HoldBuffer = new Dictionary<string, HoldRaw>();
        /// <summary>
        /// Deals keyed by DealNo. SumFee totals their Cost for the fee fields of asset replies.
        /// </summary>
        private static Dictionary<string, DealRaw> DealBuffer = new Dictionary<string, DealRaw>();
        /// <summary>
        /// For each order number, holds the last traded notice CountHold applied, so later notices
        /// with running totals are applied as differences.
        /// </summary>
        private static Dictionary<int, OrderRaw> CountedDeals = new Dictionary<int, OrderRaw>();
        /// <summary>
        /// Order numbers of queued sell orders that CountHold has already seen, so their volume is
        /// not taken off Enable a second time.
        /// </summary>
        private static HashSet<int> FrozenSells = new HashSet<int>();

        #endregion

        #region property

        /// <summary>
        /// OperatorID is the account number of the logged-in user; while it is set, SendMessage
        /// drops messages for any other account number. AccountCode and AssetCode identify the UFX
        /// account and asset unit that direct-mode queries and orders pass.
        /// </summary>
        private static string OperatorID { get; set; }
        private static string AccountCode { get; set; }
        private static string AssetCode { get; set; }
        private static string VersionNo { get; set; }
        /// <summary>
        /// Front address and port given to the handlers in Register and echoed back in the login
        /// reply.
        /// </summary>
        private static string FrontIP { get; set; }
        private static int FrontPort { get; set; }
        /// <summary>
        /// Local machine details forwarded with each login call.
        /// </summary>
        private static string LocalIP { get; set; }
        private static string LocalMac { get; set; }
        private static string LocalDisk { get; set; }

        #endregion

        #region event

        /// <summary>
        /// Every reply, push and network error leaves the wrapper through this event. The empty
        /// initial handler lets the code raise it without a null check.
        /// </summary>
        public static event Action<NetInfo> OnMessageReturn = (param0) => { };

        #endregion

        #region ctor

        /// <summary>
        /// Runs once before the class is first used, so the UFX log channel is set up before any
        /// method here logs to it.
        /// </summary>
        static StockCNWrapper()
        {
            LogManagement.SetOrder(LogManagement.UFX, "-start 1", "UFX");//可输出
            LogManagement.SetOrder(LogManagement.UFX, "-l 7");//级别大于7
            LogManagement.SetOrder(LogManagement.UFX, "-remove 10");//异常删除
        }

        #endregion

        #region method

        /// <summary>
        /// Returns true at once when already registered. Otherwise it records the local and front
        /// settings and opens the connections for the chosen mode, returning their combined result.
        /// A false result leaves IsRegister false, so a later call tries again and builds new
        /// handler objects.
        /// </summary>
        public static bool Register(string localIp, string localMac, string localDisk, string ip = "203.0.113.10", int port = 8012, bool isServer = false)
        {
            if (IsRegister)
                return true;

            LocalIP = localIp;
            LocalMac = localMac;
            LocalDisk = localDisk;
            FrontIP = ip;
            FrontPort = port;
            IsServerMode = isServer;

            if (!IsServerMode)
            {
                // IsRegister starts true and is ANDed with each Connect result. Because &= on bool
                // does not short-circuit, the trade connection is still attempted after the notify
                // connection fails.
                IsRegister = true;

                // The notify handler carries only the three push events. The trade handler carries
                // request results, including the account list and asset list replies that only the
                // direct-mode login chain uses.
                notifyHandler = new UFXNotifyHandler(FrontIP, FrontPort);
                notifyHandler.OnOrderNotifyArrived += notifyHandler_OnOrderNotifyArrived;
                notifyHandler.OnOrderCancelNotifyArrived += notifyHandler_OnOrderCancelNotifyArrived;
                notifyHandler.OnDealNotifyArrived += notifyHandler_OnDealNotifyArrived;
                IsRegister &= notifyHandler.Connect(5000u);

                tradeOperator = new UFXTradeHandler(FrontIP, FrontPort);
                tradeOperator.OnLoginResultArrived += tradeOperator_OnLoginResultArrived;
                tradeOperator.OnLogoutResultArrived += tradeOperator_OnLogoutResultArrived;
                tradeOperator.OnOrderInsertDataArrived += tradeOperator_OnOrderInsertDataArrived;
                tradeOperator.OnOrderCancelDataArrived += tradeOperator_OnOrderCancelDataArrived;
                tradeOperator.OnChangePasswordResultArrived += tradeOperator_OnChangePasswordResultArrived;
                tradeOperator.OnQueryHoldDataArrived += tradeOperator_OnQueryHoldDataArrived;
                tradeOperator.OnQueryOrderDataArrived += tradeOperator_OnQueryOrderDataArrived;
                tradeOperator.OnQueryDealDataArrived += tradeOperator_OnQueryDealDataArrived;
                tradeOperator.OnQueryAccountAssetDataArrived += tradeOperator_OnQueryAccountAssetDataArrived;
                tradeOperator.OnAccountListDataArrived += tradeOperator_OnAccountListDataArrived;
                tradeOperator.OnAssetListDataArrived += tradeOperator_OnAssetListDataArrived;
                IsRegister &= tradeOperator.Connect(5000u);
            }
            else
            {
                // When the caller left the default front address or port, server mode substitutes
                // its own default; values the caller gave explicitly are kept.
                if (FrontIP == "203.0.113.10")
                    FrontIP = "192.168.1.79";
                if (FrontPort == 8012)
                    FrontPort = 9999;

                // A single client serves both roles, so its request results and pushes are wired
                // to the same handlers as the two direct-mode objects. The account list and asset
                // list events are not wired, because a server-mode login reads those codes from
                // AccountInfo.
                remoteClient = new UFXTCPClient(FrontIP, FrontPort);
                remoteClient.OnLoginResultArrived += tradeOperator_OnLoginResultArrived;
                remoteClient.OnLogoutResultArrived += tradeOperator_OnLogoutResultArrived;
                remoteClient.OnOrderInsertDataArrived += tradeOperator_OnOrderInsertDataArrived;
                remoteClient.OnOrderCancelDataArrived += tradeOperator_OnOrderCancelDataArrived;
                remoteClient.OnChangePasswordResultArrived += tradeOperator_OnChangePasswordResultArrived;
                remoteClient.OnQueryHoldDataArrived += tradeOperator_OnQueryHoldDataArrived;
                remoteClient.OnQueryOrderDataArrived += tradeOperator_OnQueryOrderDataArrived;
                remoteClient.OnQueryDealDataArrived += tradeOperator_OnQueryDealDataArrived;
                remoteClient.OnQueryAccountAssetDataArrived += tradeOperator_OnQueryAccountAssetDataArrived;
                remoteClient.OnOrderNotifyArrived += notifyHandler_OnOrderNotifyArrived;
                remoteClient.OnOrderCancelNotifyArrived += notifyHandler_OnOrderCancelNotifyArrived;
                remoteClient.OnDealNotifyArrived += notifyHandler_OnDealNotifyArrived;

                remoteClient.OnTunnelError += remoteClient_OnTunnelError;
                IsRegister = remoteClient.Connect();
            }
            return IsRegister;
        }
        /// <summary>
        /// Validates one client request and dispatches it by code. The checks run in order:
        /// registered, accountNo matching the logged-in operator, then clientNo equal to USER_TYPE.
        /// A failed check only logs, and the caller gets no reply. A code with no branch below is
        /// still stored under a request ID but sends no call.
        /// </summary>
        public static void SendMessage(NetInfo info)
        {
            string code = info.code;
            string clientNo = info.clientNo;
            object msgText = info.infoT;

            LogManagement.Log(LogManagement.UFX, "ufx_wrapper", string.Format("receive message. code:{0}", code));

            if (!IsRegister)
            {
                LogManagement.Log(LogManagement.UFX, "ufx_wrapper", Level.Warning, "can not send msg without register.");
                return;
            }
            // OperatorID is set by the login callbacks. Before login, or after ClearUserData, any
            // accountNo passes this check.
            if (!string.IsNullOrEmpty(OperatorID) && info.accountNo != OperatorID)
            {
                LogManagement.Log(LogManagement.UFX, "ufx_wrapper", Level.Warning, string.Format("incorrect accountNo:[{0}]. code:{1}", info.accountNo, code));
                return;
            }
            if (clientNo != USER_TYPE)
            {
                LogManagement.Log(LogManagement.UFX, "ufx_wrapper", Level.Warning, string.Format("incorrect clientNo:[{0}]", info.clientNo));
                return;
            }

            // This local shadows the static field of the same name. BaseCode keeps the original
            // code because the reply handlers overwrite code, and IsModifying reads BaseCode.
            int RequestID = NewRequestID();
            NetInfoEx _info = new NetInfoEx(info);
            _info.BaseCode = info.code;
            // The request is stored before any call goes out, because every callback finds it by
            // this ID. The stored object is _info itself, so the later changes made here to
            // systemCode and code are visible to those lookups.
            SaveRequest(_info, RequestID);

            if ("LOGINHK1" == code)
            {
                LoginInfo reqMsg = new LoginInfo();
                reqMsg.MyReadString(_info.infoT);
                if (reqMsg == null)
                {
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", string.Format("readString returns null. code:{0}", code));
                    return;
                }

                // Server mode sends the login and returns; the reply comes only through the login
                // callback, with no wait here.
                if (IsServerMode)
                {
                    remoteClient.Register(reqMsg.userId);
                    remoteClient.Login(reqMsg.userId, reqMsg.userPwd, RequestID, LocalIP, LocalMac, LocalDisk, "E867AEF9BAD47DD6B44B4265FF13BB01");
                }
                else
                {
                    // Direct mode subscribes to pushes first. If the subscription fails, the reply
                    // is 11001 and no login is attempted.
                    bool isRegisterOk = notifyHandler.Register(reqMsg.userId, reqMsg.userPwd);
                    if (!isRegisterOk)
                    {
                        LoginReturn("11001", "订阅推送数据失败，请联系客服！", RequestID);
                    }
                    else
                    {
                        // The login result starts a chain: login result, then account list query,
                        // then asset list query. Only the asset list reply, or a failed step,
                        // calls LoginReturn, which sets loginKey. If none of that happens within
                        // 7000 ms, the caller gets 11002 from here.
                        tradeOperator.Login(reqMsg.userId, reqMsg.userPwd, RequestID, LocalIP, LocalMac, LocalDisk, "E867AEF9BAD47DD6B44B4265FF13BB01");
                        if (!loginKey.WaitOne(7000))
                        {
                            LoginReturn("11002", "登陆超时，请检查网络，然后再试一次。", RequestID);
                        }
                    }
                }
            }
            // Logout parses no payload. Its reply handler clears the user data when the logout
            // succeeds.
            if ("LOGOUTHK1" == code)
            {
                if (IsServerMode)
                {
                    remoteClient.Logout(RequestID);
                }
                else
                {
                    tradeOperator.Logout(RequestID);
                }
            }
            // Sends the old and new passwords; tradeOperator_OnChangePasswordResultArrived answers
            // the request.
            if ("MODIFYPW" == code)
            {
                ModifyClientPWS reqMsg = new ModifyClientPWS();
                reqMsg.MyReadString(_info.infoT);
                if (reqMsg == null)
                {
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", string.Format("readString returns null. code:{0}", code));
                    return;
                }

                if (IsServerMode)
                {
                    remoteClient.ChangePassword(reqMsg.oldPws, reqMsg.newPws, RequestID);
                }
                else
                {
                    tradeOperator.ChangePassword(reqMsg.oldPws, reqMsg.newPws, RequestID);
                }
            }
            // HoldStLs, OrdeStLs and FillStLs follow the same pattern. The parsed payload is not
            // passed on: direct mode queries by the AccountCode and AssetCode captured at login,
            // and server mode by request ID only. The reply handlers read the payload again from
            // the stored request.
            if ("HoldStLs" == code)
            {
                OpenSearchInfo reqMsg = new OpenSearchInfo();
                reqMsg.MyReadString(_info.infoT);
                if (reqMsg == null)
                {
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", string.Format("readString returns null. code:{0}", code));
                    return;
                }

                if (IsServerMode)
                {
                    remoteClient.QueryHold(RequestID);
                }
                else
                {
                    tradeOperator.QueryHold(AccountCode, AssetCode, RequestID);
                }
            }
            if ("OrdeStLs" == code)
            {
                OrderSearchInfo reqMsg = new OrderSearchInfo();
                reqMsg.MyReadString(_info.infoT);
                if (reqMsg == null)
                {
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", string.Format("readString returns null. code:{0}", code));
                    return;
                }

                if (IsServerMode)
                {
                    remoteClient.QueryOrder(RequestID);
                }
                else
                {
                    tradeOperator.QueryOrder(AccountCode, AssetCode, RequestID);
                }
            }
            if ("FillStLs" == code)
            {
                FilledSearchInfo reqMsg = new FilledSearchInfo();
                reqMsg.MyReadString(_info.infoT);
                if (reqMsg == null)
                {
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", string.Format("readString returns null. code:{0}", code));
                    return;
                }

                if (IsServerMode)
                {
                    remoteClient.QueryDeal(RequestID);
                }
                else
                {
                    tradeOperator.QueryDeal(AccountCode, AssetCode, RequestID);
                }
            }
            // Unlike the check at the top of the method, this one also applies when no operator is
            // logged in. In that case only an accountNo equal to the current unset OperatorID gets
            // through.
            if ("AccoStLs" == code)
            {
                if (_info.accountNo != OperatorID)
                {
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", string.Format("incorrect accountNo:[{0}]. code:{1}", _info.accountNo, code));
                    return;
                }

                if (IsServerMode)
                {
                    remoteClient.QueryAccountAsset(RequestID);
                }
                else
                {
                    tradeOperator.QueryAccountAsset(AccountCode, AssetCode, RequestID);
                }
            }
            if ("OrdeStHK" == code)
            {
                OrderInfo reqMsg = new OrderInfo();
                reqMsg.MyReadString(_info.infoT);
                if (reqMsg == null)
                {
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", string.Format("readString returns null. code:{0}", code));
                    return;
                }

                // The system number is written into the stored request's systemCode.
                // GetRequestIDByOrderInfo later matches pushes for this OrderSysID against that
                // field. The client is sent a SystStHK success reply carrying the number before
                // the order itself goes out.
                int orderSystemID = NewOrderSystemID();
                _info.systemCode = orderSystemID.ToString();

                // This also changes the stored record, since _info is the saved object; BaseCode
                // still reads OrdeStHK.
                _info.code = "SystStHK";
                _info.errorCode = SUCCESS_RETURN;
                OnMessageReturn(_info);

                // A blank price is sent as 0. Otherwise the price and quantity go through
                // double.Parse and uint.Parse, which throw on malformed text. The remark packs the
                // client's local number with the request ID: local number L7 and request 42 give
                // "L7|||42", and the replies split it again.
                if (IsServerMode)
                {
                    remoteClient.InsertOrder(
                    GetMarket(reqMsg.exchangeCode), GetStockCodeSend(reqMsg.code), GetDirection(reqMsg.buySale), GetPriceTypeSend(reqMsg.priceType, reqMsg.exchangeCode),
                    string.IsNullOrWhiteSpace(reqMsg.orderPrice) ? 0 : double.Parse(reqMsg.orderPrice), uint.Parse(reqMsg.orderNumber),
                    orderSystemID, GetInsertRemark(_info.localSystemCode, RequestID), RequestID);
                }
                else
                {
                    tradeOperator.InsertOrder(
                        AccountCode, GetMarket(reqMsg.exchangeCode), GetStockCodeSend(reqMsg.code), GetDirection(reqMsg.buySale), GetPriceTypeSend(reqMsg.priceType, reqMsg.exchangeCode),
                        string.IsNullOrWhiteSpace(reqMsg.orderPrice) ? 0 : double.Parse(reqMsg.orderPrice), uint.Parse(reqMsg.orderNumber),
                        orderSystemID, GetInsertRemark(_info.localSystemCode, RequestID), RequestID);
                }
            }
            // The cancel goes out by order number alone. A failed result is answered in
            // tradeOperator_OnOrderCancelDataArrived, and a successful one through the cancel
            // push.
            if ("CancStHK" == code)
            {
                CancelInfo reqMsg = new CancelInfo();
                reqMsg.MyReadString(_info.infoT);
                if (reqMsg == null)
                {
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", string.Format("readString returns null. code:{0}", code));
                    return;
                }

                if (IsServerMode)
                {
                    remoteClient.WithDraw("", (reqMsg.orderNo), RequestID);
                }
                else
                {
                    tradeOperator.WithDraw("", (reqMsg.orderNo), RequestID);
                }
            }
            // A modify is sent as a withdraw, and ModifyingOrderResponse finishes it when the
            // cancel push for this order arrives.
            if ("ModiStHK" == code)
            {
                ModifyInfo reqMsg = new ModifyInfo();
                reqMsg.MyReadString(_info.infoT);
                if (reqMsg == null)
                {
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", string.Format("readString returns null. code:{0}", code));
                    return;
                }

                int orderNumber = 0;
                // Only an order that IsQueuedOrder finds open in the buffer can be modified. A
                // rejected modify is only logged, and the client gets no reply. When parsing
                // fails, TryParse leaves orderNumber at 0, so the log line shows 0.
                if (string.IsNullOrEmpty(reqMsg.orderNo) || !int.TryParse(reqMsg.orderNo, out orderNumber) || !IsQueuedOrder(orderNumber))
                {
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", string.Format("order:[{0}] is not a queued order.", orderNumber));
                    return;
                }

                if (IsServerMode)
                {
                    remoteClient.WithDraw("", reqMsg.orderNo, RequestID);
                }
                else
                    tradeOperator.WithDraw("", (reqMsg.orderNo), RequestID);
            }
        }
        /// <summary>
        /// Direct mode only, because only a direct-mode Register creates tradeOperator. It passes
        /// request ID 0, which NewRequestID never issues.
        /// </summary>
        public static void Test()
        {
            tradeOperator.QueryAccountInfo(0);
        }
        #endregion

        #region handle net error

        /// <summary>
        /// Disposes and drops the client, clears the login data and reports NETERROR. The event is
        /// raised only while IsRegister is still true. IsRegister is then cleared, so SendMessage
        /// refuses requests until Register builds a new client.
        /// </summary>
        private static void remoteClient_OnTunnelError(object sender, TunnelEventArgs e)
        {
            LogManagement.Log(LogManagement.UFX, "ufx_wrapper", Level.Error, string.Format("net broken. when:{0} msg:{1}", e.Status.ToString(), e.Exception.Message));
            NetInfo info = new NetInfo();
            info.code = "NETERROR";
            info.errorCode = e.Status.ToString();
            info.errorMsg = e.Exception.Message;

            remoteClient.Dispose();
            remoteClient = null;
            ClearUserData();

            if (IsRegister)
                OnMessageReturn(info);
            IsRegister = false;
        }

        #endregion

        #region On Data Arrived

        #region trade
        /// <summary>
        /// Replies to the stored request as MODIFYPW. The success flag, not the error code, decides
        /// between 00000 and the numeric error code as text.
        /// </summary>
        private static void tradeOperator_OnChangePasswordResultArrived(ChangePasswordReturn obj)
        {
            NetInfoEx info = GetRequest(obj.RequestID);
            info.code = "MODIFYPW";
            info.errorCode = obj.IsSuccess ? SUCCESS_RETURN : obj.ErrorCode.ToString();
            info.errorMsg = obj.ErrorMsg;

            OnMessageReturn(info);
        }
        private static void tradeOperator_OnLoginResultArrived(LoginReturn obj)
        {
            // In server mode the login result already carries the codes. AccountInfo is split on
            // commas, and when there are at least three fields, fields 1 and 2 become AccountCode
            // and AssetCode; "x,ACC1,AS1" gives ACC1 and AS1. LoginReturn runs whether or not the
            // login succeeded, with the mapped code.
            if (IsServerMode)
            {
                OperatorID = GetRequest(obj.RequestID).accountNo;

                if (!string.IsNullOrEmpty(obj.AccountInfo))
                {
                    string[] infos = obj.AccountInfo.Split(new string[] { "," }, StringSplitOptions.None);
                    if (infos.Length >= 3)
                    {
                        AccountCode = infos[1];
                        AssetCode = infos[2];
                    }
                }
                LoginReturn(GetLoginErrorCode(obj.ErrorCode, obj.ErrorMsg), obj.ErrorMsg, obj.RequestID);
            }
            else
            {
                // Direct mode sets OperatorID on success and goes on to the account list query
                // under the same request ID, so the chain ends in a reply to this login.
                if (obj.IsSuccess)
                {
                    OperatorID = GetRequest(obj.RequestID).accountNo;
                    tradeOperator.QueryAccountInfo(obj.RequestID);
                }
                else
                    LoginReturn(GetLoginErrorCode(obj.ErrorCode, obj.ErrorMsg), obj.ErrorMsg, obj.RequestID);
            }
        }
        /// <summary>
        /// Takes the first account in the list and asks for its asset units. An error code or an
        /// empty list ends the login with GetLoginErrorCode of the returned code.
        /// </summary>
        private static void tradeOperator_OnAccountListDataArrived(QueryAccountListReturn obj)
        {
            bool isSuccess = obj.ErrorCode == 0 && obj.DataCount > 0;
            if (isSuccess)
            {
                AccountCode = obj.DataList.First().Code;
                tradeOperator.QueryAssetInfo(AccountCode, obj.RequestID);
            }
            else
                LoginReturn(GetLoginErrorCode(obj.ErrorCode, obj.ErrorMsg), obj.ErrorMsg, obj.RequestID);
        }
        /// <summary>
        /// Ends the login chain in every case. AssetCode is set only from a successful, non-empty
        /// list, and the reply code comes from the returned error code.
        /// </summary>
        private static void tradeOperator_OnAssetListDataArrived(QueryAssetListReturn obj)
        {
            bool isSuccess = obj.ErrorCode == 0 && obj.DataCount > 0;
            if (isSuccess)
                AssetCode = obj.DataList.First().AssetNo;

            LoginReturn(GetLoginErrorCode(obj.ErrorCode, obj.ErrorMsg), obj.ErrorMsg, obj.RequestID);
        }
        private static void tradeOperator_OnLogoutResultArrived(LogoutReturn obj)
        {
            // User data is cleared only on success, but the reply is sent either way, with
            // GetLogoutErrorCode turning any nonzero code into 11000.
            if (obj.IsSuccess)
            {
                ClearUserData();
            }
            NetInfoEx info = GetRequest(obj.RequestID);
            info.code = "LOGOUTHK1";
            info.errorCode = GetLogoutErrorCode(obj.ErrorCode);
            info.errorMsg = obj.ErrorMsg;
            OnMessageReturn(info);
        }
        /// <summary>
        /// Rebuilds the deal list for the client and buffers each deal along the way, so SumFee
        /// sees every queried deal. Date and time integers are left-padded before exact parsing:
        /// time 93000 becomes "093000" and then "09:30:00". The price type and the errorCode slot
        /// come from the buffered order with the same OrderSysID, falling back to Limit and "0.0".
        /// </summary>
        private static void tradeOperator_OnQueryDealDataArrived(QueryDealListReturn obj)
        {
            NetInfoEx info = GetRequest(obj.RequestID);
            info.code = "FillStLs";
            info.errorCode = GetQueryDealErrorCode(obj.ErrorCode);
            info.errorMsg = obj.ErrorMsg;

            FilledSearchInfo reqModel = new FilledSearchInfo();
            reqModel.MyReadString(info.infoT);

            List<NetParent> deals = new List<NetParent>();
            obj.DataList.ForEach((d) => {
                SaveDeal(d);

                deals.Add(new FilledResponseInfo() {
                    userId = reqModel.userId,
                    accountNo = AccountCode,
                    filledNo = d.DealNo,
                    orderNo = ((d.OrderNo)).ToString(),
                    systemNo = ((d.OrderSysID)).ToString(),
                    localNo = GetLocalIDFromRemark(d.OrderRemark),
                    exchangeCode = GetExchange(d.Market),
                    code = GetStockCodeReturn(d.StockCode),
                    buySale = GetBuySale(d.Direction),
                    filledNumber = d.DealAmt.ToString(),
                    filledPrice = d.Price.ToString(),
                    filledDate = DateTime.ParseExact(d.Date.ToString().PadLeft(8, '0'), "yyyyMMdd", null).ToString("yyyy-MM-dd"),
                    filledTime = DateTime.ParseExact(((d.Time)).ToString().PadLeft(6, '0'), "HHmmss", null).ToString("HH:mm:ss"),
                    commsion = ((d.Cost)).ToString(),
                    HTSCode = MISSING_PARAM,
                    errorCode = GetOrderPriceInBuffer(d.OrderSysID),
                    deliveryDate = GetDeliveryDate(),
                    filledType = MISSING_PARAM,
                    orderType = GetPriceTypeReturn(GetPriceTypeInBuffer(d.OrderSysID), d.Market),
                    validDate = MISSING_PARAM,
                    addReduce = MISSING_PARAM
                });
            });

            info.infoT = CommonFunction.ObjectListToString(deals);
            OnMessageReturn(info);
        }
        /// <summary>
        /// Each order is buffered before its reply entry is built. cancelUserId is filled only for
        /// cancelled or part-cancelled orders, and orderState is the GetOrderStatus number as text.
        /// </summary>
        private static void tradeOperator_OnQueryOrderDataArrived(QueryOrderListReturn obj)
        {
            NetInfoEx info = GetRequest(obj.RequestID);
            info.code = "OrdeStLs";
            info.errorCode = GetQueryOrderErrorCode(obj.ErrorCode);
            info.errorMsg = obj.ErrorMsg;

            OrderSearchInfo reqModel = new OrderSearchInfo();
            reqModel.MyReadString(info.infoT);

            List<NetParent> orders = new List<NetParent>();
            obj.DataList.ForEach((d) =>
            {
                SaveOrder(d);

                STKCN_OrderStatus status = (STKCN_OrderStatus)GetOrderStatus(d.Status);

                orders.Add(new OrderResponseInfo() {
                    userId = reqModel.userId,
                    accountNo = AccountCode,
                    systemNo = ((d.OrderSysID)).ToString(),
                    localNo = GetLocalIDFromRemark(d.Remark),
                    orderNo = ((d.OrderNo)).ToString(),
                    origOrderNo = ((d.OrderNo)).ToString(),
                    orderMethod = MISSING_PARAM,
                    acceptType = GetAcceptType(d),
                    exchangeCode = GetExchange(d.Market),
                    code = GetStockCodeReturn(d.StockCode),
                    buySale = GetBuySale(d.Direction),
                    orderNumber = d.Vol.ToString(),
                    orderPrice = d.Price.ToString(),
                    filledNumber = d.DealTotalVol.ToString(),
                    filledPrice = d.DealAvgPrice.ToString(),
                    priceType = GetPriceTypeReturn(d.PriceType, d.Market),
                    htsType = MISSING_PARAM,
                    orderDate = DateTime.ParseExact(d.OrderDate.ToString().PadLeft(8, '0'), "yyyyMMdd", null).ToString("yyyy-MM-dd"),
                    orderTime = DateTime.ParseExact(d.OrderTime.ToString().PadLeft(6, '0'), "HHmmss", null).ToString("HH:mm:ss"),
                    errorCode = d.Reason,
                    orderState = GetOrderStatus(d.Status).ToString(),
                    FIsRiskOrder = "",
                    cancelUserId = (status == STKCN_OrderStatus.AllCancelled || status == STKCN_OrderStatus.PartCancelled) ? reqModel.userId : "",
                    triggerPrice = MISSING_PARAM,
                    validDate = MISSING_PARAM,
                    addReduce = MISSING_PARAM,
                    strategyId = MISSING_PARAM,
                    cancelTime = GetCancelTime(d),
                    MaxShow = MISSING_PARAM,
                    MinQty = MISSING_PARAM
                });
            });

            info.infoT = CommonFunction.ObjectListToString(orders);
            OnMessageReturn(info);
        }
        /// <summary>
        /// Query results replace the buffered holds whole through SaveHold, so they override what
        /// CountHold had built up for those stocks.
        /// </summary>
        private static void tradeOperator_OnQueryHoldDataArrived(QueryHoldListReturn obj)
        {
            NetInfoEx info = GetRequest(obj.RequestID);
            info.code = "HoldStLs";
            info.errorCode = GetQueryHoldErrorCode(obj.ErrorCode);
            info.errorMsg = obj.ErrorMsg;

            OpenSearchInfo reqModel = new OpenSearchInfo();
            reqModel.MyReadString(info.infoT);

            List<NetParent> holds = new List<NetParent>();
            obj.DataList.ForEach((d) =>
            {
                SaveHold(d);

                holds.Add(new HoldResponseInfoStock()
                {
                    FClientNo = reqModel.accountNo,
                    FExchangeNo = GetExchange(d.Market),
                    FCommodityNo = GetStockCodeReturn(d.StockCode),
                    FDirect = "1",
                    FHoldPrice = d.Vol == 0 ? 0 : (decimal)((d.CurrentCost) / d.Vol),
                    FCanTradeVol = (d.Enable),
                    FTodayBuyVol = (d.TodayBuyVol),
                    FTodaySaleVol = (d.TodaySellVol),
                    FHoldVol = (d.Vol),
                    FFrozenVol = (d.Vol - d.Enable - d.TodayBuyVol),
                    FTotalBuyMoney = (decimal)(d.TodayBuyAmt),
                    FTotalSellMoney = (decimal)(d.TodaySellAmt),
                    FTotalBuyVol = (d.Vol),
                    FTotalSellVol = (d.TodaySellVol),
                    FOpenDate = MISSING_DATE,
                    FFlatProfit = 0.0M,
                    FHkexT1 = 0,
                    FHkexT2 = 0,
                    FHkexT3 = 0,
                    FSettledVol = 0,
                    FUnsettleVol = 0
                });
            });

            info.infoT = CommonFunction.ObjectListToString(holds);
            OnMessageReturn(info);
        }
        /// <summary>
        /// Serves two roles, chosen by whether AssetData exists. The first reply after start or
        /// ClearUserData goes out as an AccoStLs list. Later replies, including those CountAsset
        /// triggers after order, cancel and deal pushes, go out as AccoStHK pushes to the request
        /// of the triggering order. Only DataList[0] is buffered and used for the push.
        /// </summary>
        private static void tradeOperator_OnQueryAccountAssetDataArrived(QueryAccountAssetReturn obj)
        {
            bool isFirstQuery = AssetData == null;
            // AssetData has to exist before SaveAsset, because SaveAsset locks on it.
            if (isFirstQuery)
                AssetData = new AccountAssetRaw();
            SaveAsset(obj.DataList[0]);

            NetInfoEx info = GetRequest(obj.RequestID);
            info.errorCode = GetQueryAccountAssetErrorCode(obj.ErrorCode);
            info.errorMsg = obj.ErrorMsg;

            if (!isFirstQuery)
            {
                info.code = "AccoStHK";

                var r = obj.DataList[0];
                // available and canCashOut both take CurrentBalance. frozenDeposit and fee come
                // from the order and deal buffers, not from the asset record.
                AccountInfo reqMsg = new AccountInfo()
                {
                    accountNo = AccountCode,
                    currencyNo = GetCurrencyCode(),
                    available = (decimal)(r.CurrentBalance),
                    yAvailable = (decimal)(r.BeginBalance),
                    canCashOut = (decimal)(r.CurrentBalance),
                    money = (decimal)(r.TotalAsset),
                    todayTotal = 0.0M,
                    expiredProfit = 0.0M,
                    frozenDeposit = SumDeposit(0),
                    fee = (decimal)(SumFee()),
                    deposit = 0.0M,
                    keepDeposit = 0.0M,
                    status = 0,
                    inMoney = (decimal)(r.ReceivableBalance),
                    outMoney = (decimal)(r.PayAbleBalance),
                    clientNo = MISSING_PARAM,
                    unexpiredProfit = 0.0M,
                    unaccountProfit = 0.0M,
                    royalty = 0.0M,
                    exchangeNo = MISSING_PARAM,
                    contractNo = MISSING_PARAM,
                    orderNo = MISSING_PARAM,
                    orderNumber = 0,
                    filledNumber = 0,
                    filledAdvPrice = 0.0M,
                    buyHoldNumber = 0,
                    buyHoldOpenPrice = 0,
                    buyHoldPrice = 0.0M,
                    saleHoldNumber = 0,
                    saleHoldOpenPrice = 0.0M,
                    saleHoldPrice = 0.0M,
                    isCanceled = MISSING_PARAM,
                    filledTotalFee = 0.0M,
                    credit = 0.0M,
                    MarginLimit = 0.0M,
                    BorrowValue = 0.0M,
                    FMortgageMoney = 0.0M,
                    T1 = 0.0M,
                    T2 = 0.0M,
                    T3 = 0.0M,
                    TN = 0.0M
                };
                info.infoT = reqMsg.MyToString();

                OnMessageReturn(info);
            }

            if (isFirstQuery)
            {
                info.code = "AccoStLs";
                List<NetParent> accounts = new List<NetParent>();
                obj.DataList.ForEach((d) =>
                {
                    // userId is the accountNo of the request this reply answers.
                    accounts.Add(new AccountResponseInfo() {
                        userId = info.accountNo,
                        accountNo = AccountCode,
                        oldCanUse = ((d.BeginBalance)).ToString(),
                        oldBalance = ((d.BeginBalance)).ToString(),
                        oldAmount = ((d.BeginBalance)).ToString(),
                        inMoney = ((d.ReceivableBalance)).ToString(),
                        outMoney = ((d.PayAbleBalance)).ToString(),
                        todayCanUse = ((d.CurrentBalance)).ToString(),
                        todayBalance = "0.0",
                        todayAmount = ((d.CurrentBalance)).ToString(),
                        freezenMoney = SumDeposit(0).ToString(),
                        margin = "0.0",
                        commission = SumFee().ToString(),
                        floatingProfit = "0.0",
                        netProfit = "0.0",
                        profitRate = "0.0",
                        riskRate = "0.0",
                        unexpiredProfit = 0.0M,
                        currencyNo = GetCurrencyCode(),
                        currencyRate = 1.0M,
                        unaccountProfit = 0.0M,
                        keepDeposit = 0.0M,
                        royalty = 0.0M,
                        credit = 0.0M,
                        FAddCapital = 0.0M,
                        FIniEquity = (decimal)(d.BeginBalance),
                        FMortgageMoney = 0.0M,
                        MarginLimit = 0.0M,
                        BorrowValue = 0.0M,
                        T1 = 0.0M,
                        T2 = 0.0M,
                        T3 = 0.0M,
                        TN = 0.0M,
                        tradeLimit = 0.0M
                    });
                });

                info.infoT = CommonFunction.ObjectListToString(accounts);
                OnMessageReturn(info);
            }
        }

        /// <summary>
        /// Only failures are answered here; an accepted order is reported through the order push.
        /// The request is found by OrderSysID, and if it belongs to a modify, the modify is failed
        /// with 10002.
        /// </summary>
        private static void tradeOperator_OnOrderInsertDataArrived(OrderInsertReturn obj)
        {
            if (obj.ErrorCode == 0)
                return;

            int requestID = GetRequestIDByOrderInfo(0, obj.Data.OrderSysID);
            if (IsModifying(requestID))
            {
                ModifyingInsertErroeResponse(requestID, obj.ErrorCode.ToString(), obj.ErrorMsg);
                return;
            }

            NetInfoEx info = GetRequest(requestID);
            info.code = "OrdeStHK";
            // Error code 2 maps to 20032; every other code maps to 20004.
            info.errorCode = GetInsertOrderErrorCode(obj.ErrorCode);
            info.errorMsg = obj.ErrorMsg;

            OrderInfo reqMsg = new OrderInfo();
            reqMsg.MyReadString(info.infoT);

            // orderState "7" and acceptType "2" are the numbers GetOrderStatus and GetAcceptType
            // give a Failed order.
            OrderResponseInfo respMsg = new OrderResponseInfo()
            {
                userId = OperatorID,
                accountNo = AccountCode,
                systemNo = ((obj.Data.OrderSysID)).ToString(),
                localNo = GetLocalIDFromRemark(obj.Data.Remark),
                orderNo = ((obj.Data.OrderNo)).ToString(),
                origOrderNo = ((obj.Data.OrderNo)).ToString(),
                orderMethod = MISSING_PARAM,
                acceptType = "2",
                exchangeCode = GetExchange(obj.Data.Market),
                code = GetStockCodeReturn(obj.Data.StockCode),
                htsType = MISSING_PARAM,
                orderDate = DateTime.Now.ToString("yyyy-MM-dd"),
                orderTime = DateTime.Now.ToString("HH:mm:ss"),
                errorCode = MISSING_PARAM,
                orderState = "7",
                FIsRiskOrder = "",
                cancelUserId = "",
                triggerPrice = MISSING_PARAM,
                validDate = MISSING_PARAM,
                addReduce = MISSING_PARAM,
                strategyId = MISSING_PARAM,
                MaxShow = MISSING_PARAM,
                MinQty = MISSING_PARAM
            };
            info.infoT = respMsg.MyToString();

            OnMessageReturn(info);
        }
        /// <summary>
        /// Only failures are answered here. The request is found through the buffered order with
        /// this order number, so the order must already be in OrderBuffer. The reply echoes the
        /// original cancel request, with zero filled and cancelled volumes.
        /// </summary>
        private static void tradeOperator_OnOrderCancelDataArrived(OrderCancelReturn obj)
        {
            if (obj.ErrorCode == 0)
                return;

            int requestID = GetRequestIDByOrderInfo(obj.Data.OrderNo);
            if (IsModifying(requestID))
            {
                ModifyingCancelErrorResponse(requestID, obj.ErrorCode.ToString(), obj.ErrorMsg);
                return;
            }

            NetInfoEx info = GetRequest(requestID);
            info.code = "CancStHK";
            info.errorCode = GetCancelErrorCode(obj.ErrorCode);
            info.errorMsg = obj.ErrorMsg;

            CancelInfo reqMsg = new CancelInfo();
            reqMsg.MyReadString(info.infoT);

            CancelResponseInfo respMsg = new CancelResponseInfo()
            {
                userId = OperatorID,
                accountNo = AccountCode,
                systemNo = reqMsg.systemNo,
                orderNo = reqMsg.orderNo,
                cancelNo = MISSING_PARAM,
                exchangeCode = reqMsg.exchangeCode,
                code = reqMsg.code,
                buySale = reqMsg.buySale,
                orderNumber = reqMsg.orderNumber,
                orderPrice = reqMsg.orderPrice,
                filledNumber = "0",
                cancelNumber = "0",
                tradeType = MISSING_PARAM,
                priceType = reqMsg.priceType,
                htsType = MISSING_PARAM,
                cancelDate = MISSING_DATE,
                cancelTime = MISSING_TIME,
                errorCode = "20004",
                FIsRiskOrder = ""
            };
            info.infoT = respMsg.MyToString();

            OnMessageReturn(info);
        }
        /// <summary>
        /// The steps run in this order: find the request through the buffered order, buffer the
        /// deal so SumFee includes its cost, trigger an asset query, then push FillStHK. The hold
        /// is not changed here; CountHold updates it from the running totals in the order push.
        /// </summary>
        private static void notifyHandler_OnDealNotifyArrived(DealRaw obj)
        {
            int requestID = GetRequestIDByOrderInfo(obj.OrderNo);
            SaveDeal(obj);
            CountAsset(requestID);

            NetInfoEx info = GetRequest(requestID);
            info.code = "FillStHK";
            info.errorCode = SUCCESS_RETURN;

            FilledResponseInfo respMsg = new FilledResponseInfo()
            {
                userId = OperatorID,
                accountNo = AccountCode,
                filledNo = obj.DealNo,
                orderNo = ((obj.OrderNo)).ToString(),
                systemNo = ((obj.OrderSysID)).ToString(),
                localNo = GetLocalIDFromRemark(obj.OrderRemark),
                exchangeCode = GetExchange(obj.Market),
                code = GetStockCodeReturn(obj.StockCode),
                buySale = GetBuySale(obj.Direction),
                filledNumber = obj.DealAmt.ToString(),
                filledPrice = obj.Price.ToString(),
                filledDate = DateTime.ParseExact(obj.Date.ToString().PadLeft(8, '0'), "yyyyMMdd", null).ToString("yyyy-MM-dd"),
                filledTime = DateTime.ParseExact(((obj.Time)).ToString().PadLeft(6, '0'), "HHmmss", null).ToString("HH:mm:ss"),
                commsion = ((obj.Cost)).ToString(),
                HTSCode = MISSING_PARAM,
                errorCode = GetOrderPriceInBuffer(obj.OrderSysID),
                deliveryDate = GetDeliveryDate(),
                filledType = MISSING_PARAM,
                orderType = MISSING_PARAM,
                validDate = MISSING_PARAM,
                addReduce = MISSING_PARAM
            };
            info.infoT = respMsg.MyToString();

            OnMessageReturn(info);
        }
        /// <summary>
        /// The order is buffered before the status check, so even a push that stops at the
        /// Submitted check below updates OrderBuffer. Holds and assets are recounted before the
        /// modify check, so the orders of a modify still move holds. A Queued order gets a full
        /// OrdeStHK reply, and every other status a StatStHK status push.
        /// </summary>
        private static void notifyHandler_OnOrderNotifyArrived(OrderRaw obj)
        {
            int requestID = GetRequestIDByOrderInfo(0, obj.OrderSysID);
            SaveOrder(obj);

            STKCN_OrderStatus status = (STKCN_OrderStatus)GetOrderStatus(obj.Status);
            if (status == STKCN_OrderStatus.Submitted)
                return;

            CountHold(requestID, obj);
            CountAsset(requestID);

            if (IsModifying(requestID))
            {
                ModifyingOrderResponse(requestID, obj);
                return;
            }

            NetInfoEx info = GetRequest(requestID);
            // A Failed status is mapped to an error code from the reason text's prefix; every
            // other status counts as success.
            info.errorCode = GetInsertOrderErrorCode(status, obj.Reason);
            info.errorMsg = obj.Reason;

            NetParent respMsg = null;
            if (status == STKCN_OrderStatus.Queued)
            {
                info.code = "OrdeStHK";
                respMsg = new OrderResponseInfo()
                {
                    userId = OperatorID,
                    accountNo = AccountCode,
                    systemNo = ((obj.OrderSysID)).ToString(),
                    localNo = GetLocalIDFromRemark(obj.Remark),
                    orderNo = ((obj.OrderNo)).ToString(),
                    origOrderNo = ((obj.OrderNo)).ToString(),
                    orderMethod = MISSING_PARAM,
                    acceptType = GetAcceptType(obj),
                    exchangeCode = GetExchange(obj.Market),
                    code = GetStockCodeReturn(obj.StockCode),
                    buySale = GetBuySale(obj.Direction),
                    orderNumber = obj.Vol.ToString(),
                    orderPrice = obj.Price.ToString(),
                    filledNumber = obj.DealTotalVol.ToString(),
                    filledPrice = obj.DealAvgPrice.ToString(),
                    priceType = GetPriceTypeReturn(obj.PriceType, obj.Market),
                    htsType = MISSING_PARAM,
                    orderDate = DateTime.ParseExact(obj.OrderDate.ToString().PadLeft(8, '0'), "yyyyMMdd", null).ToString("yyyy-MM-dd"),
                    orderTime = DateTime.ParseExact(obj.OrderTime.ToString().PadLeft(6, '0'), "HHmmss", null).ToString("HH:mm:ss"),
                    errorCode = MISSING_PARAM,
                    orderState = ((int)(status)).ToString(),
                    FIsRiskOrder = "",
                    cancelUserId = (status == STKCN_OrderStatus.AllCancelled || status == STKCN_OrderStatus.PartCancelled) ? OperatorID : "",
                    triggerPrice = MISSING_PARAM,
                    validDate = MISSING_PARAM,
                    addReduce = MISSING_PARAM,
                    strategyId = MISSING_PARAM,
                    cancelTime = GetCancelTime(obj),
                    MaxShow = MISSING_PARAM,
                    MinQty = MISSING_PARAM
                };
            }
            else
            {
                info.code = "StatStHK";
                respMsg = new OrderStatusInfo()
                {
                    exchangeNo = GetExchange(obj.Market),
                    contractNo = GetStockCodeReturn(obj.StockCode),
                    orderNo = ((obj.OrderNo)).ToString(),
                    orderNumber = obj.Vol,
                    filledNumber = obj.DealTotalVol,
                    filledAdvPrice = (decimal)(obj.DealAvgPrice),
                    buyHoldNumber = 0,
                    buyHoldOpenPrice = 0,
                    buyHoldPrice = 0.0M,
                    saleHoldNumber = 0,
                    saleHoldOpenPrice = 0,
                    saleHoldPrice = 0,
                    isCanceled = "0",
                    filledTotalFee = 0.0M,
                    status = ((int)(status)),
                    accountNo = AccountCode,
                    holdType = MISSING_PARAM,
                    holdMarginBuy = 0.0M,
                    holdMarginSale = 0.0M,
                    currPrice = 0.0M,
                    floatProfit = 0.0M
                };
            }
            info.infoT = respMsg.MyToString();

            OnMessageReturn(info);
        }
        /// <summary>
        /// Unlike the order push, this handler has no early return, so every cancel push recounts
        /// holds and assets. The request is found by order number through OrderBuffer.
        /// </summary>
        private static void notifyHandler_OnOrderCancelNotifyArrived(OrderRaw obj)
        {
            int requestID = GetRequestIDByOrderInfo(obj.OrderNo);
            SaveOrder(obj);
            CountHold(requestID, obj);
            CountAsset(requestID);

            if (IsModifying(requestID))
            {
                ModifyingOrderResponse(requestID, obj);
                return;
            }

            NetInfoEx info = GetRequest(requestID);
            info.code = "CancStHK";
            // Only CancelFailed gives 20004; any other status, including a part cancel, counts as
            // success.
            info.errorCode = GetCancelErrorCode(obj.Status, obj.Reason);
            info.errorMsg = obj.Reason;

            CancelResponseInfo respMsg = new CancelResponseInfo()
            {
                userId = OperatorID,
                accountNo = AccountCode,
                systemNo = ((obj.OrderSysID)).ToString(),
                orderNo = ((obj.OrderNo)).ToString(),
                cancelNo = "",
                exchangeCode = GetExchange(obj.Market),
                code = (obj.StockCode),
                buySale = GetBuySale((obj.Direction)),
                orderNumber = obj.Vol.ToString(),
                orderPrice = obj.Price.ToString(),
                filledNumber = obj.DealTotalVol.ToString(),
                cancelNumber = obj.CancelVol.ToString(),
                tradeType = MISSING_PARAM,
                priceType = GetPriceTypeReturn(obj.PriceType, obj.Market),
                htsType = MISSING_PARAM,
                errorCode = info.errorCode,
                FIsRiskOrder = ""
            };
            info.infoT = respMsg.MyToString();

            OnMessageReturn(info);
        }
        #endregion
        #endregion

        #region util
        /// <summary>
        /// Fixed values: no delivery date is available, and every amount is reported in one
        /// currency.
        /// </summary>
        static string GetDeliveryDate()
        {
            return MISSING_DATE;
        }
        static string GetCurrencyCode()
        {
            return "RMB";
        }
        /// <summary>
        /// NotSubmit gives "0", Submitted "1", Failed "2", either all-cancelled status "3", and any
        /// other status an empty string.
        /// </summary>
        static string GetAcceptType(OrderRaw obj)
        {
            return obj.Status == UFX_OrderStatus.NotSubmit ? 0.ToString()
                : obj.Status == UFX_OrderStatus.Submitted ? 1.ToString()
                : obj.Status == UFX_OrderStatus.Failed ? 2.ToString()
                : (obj.Status == UFX_OrderStatus.AllCancelled || obj.Status == UFX_OrderStatus.AllCancelled2) ? 3.ToString()
                : string.Empty;
        }
        /// <summary>
        /// For cancelled, part-cancelled and cancel-failed orders, the time shown is the order's
        /// own OrderTime, padded to six digits; every other status gives 00:00:00.
        /// </summary>
        static string GetCancelTime(OrderRaw obj)
        {
            return (obj.Status == UFX_OrderStatus.AllCancelled || obj.Status == UFX_OrderStatus.AllCancelled2
                || obj.Status == UFX_OrderStatus.PartCancelled || obj.Status == UFX_OrderStatus.CancelFailed)
                ? DateTime.ParseExact(((obj.OrderTime)).ToString().PadLeft(6, '0'), "HHmmss", null).ToString("HH:mm:ss")
                : MISSING_TIME;
        }
        /// <summary>
        /// TrimEnd removes any trailing run of '.', 'C' and 'N' characters, not the suffix as a
        /// unit: "600000.CN" gives "600000".
        /// </summary>
        static string GetStockCodeSend(string code)
        {
            return code.TrimEnd(new char[] { '.', 'C', 'N' });
        }
        /// <summary>
        /// Adds the suffix that GetStockCodeSend removes: "600000" gives "600000.CN".
        /// </summary>
        static string GetStockCodeReturn(string stockCode)
        {
            return stockCode + ".CN";
        }
        /// <summary>
        /// SSE gives "SH", SZSE gives "SZ", and any other market an empty string.
        /// </summary>
        static string GetExchange(UFX_Market market)
        {
            return market == UFX_Market.SSE ? "SH" : market == UFX_Market.SZSE ? "SZ" : string.Empty;
        }
        /// <summary>
        /// The buy, bond-buy and repo-buy directions give "1", the three matching sell directions
        /// give "2", and anything else an empty string.
        /// </summary>
        static string GetBuySale(UFX_Direction direction)
        {
            return (direction == UFX_Direction.Buy || direction == UFX_Direction.BuyBond || direction == UFX_Direction.BuyRepo) ? 1.ToString()
                : (direction == UFX_Direction.Sell || direction == UFX_Direction.SellBond || direction == UFX_Direction.SellRepo) ? 2.ToString()
                : string.Empty;
        }
        /// <summary>
        /// Collapses UFX statuses into the client's numbers. Not yet sent gives 1; submitted,
        /// waiting to cancel and cancel failed give 2; part traded 3; all traded 4; part cancelled
        /// 5; all cancelled 6; failed 7; anything else 0. Callers cast the result to
        /// STKCN_OrderStatus.
        /// </summary>
        static int GetOrderStatus(UFX_OrderStatus status)
        {
            return (status == UFX_OrderStatus.NotSubmit || status == UFX_OrderStatus.WaitToSubmit || status == UFX_OrderStatus.Submiting) ? 1
                : status == UFX_OrderStatus.Submitted ? 2
                : (status == UFX_OrderStatus.WaitToCancel || status == UFX_OrderStatus.WaitToCancel2 || status == UFX_OrderStatus.CancelFailed) ? 2
                : status == UFX_OrderStatus.PartTraded ? 3
                : status == UFX_OrderStatus.AllTraded ? 4
                : status == UFX_OrderStatus.PartCancelled ? 5
                : (status == UFX_OrderStatus.AllCancelled || status == UFX_OrderStatus.AllCancelled2) ? 6
                : status == UFX_OrderStatus.Failed ? 7
                : 0;
        }
        /// <summary>
        /// Any code other than "SH" or "SZ" gives default(UFX_Market).
        /// </summary>
        static UFX_Market GetMarket(string exchangeCode)
        {
            return exchangeCode == "SH" ? UFX_Market.SSE
                : exchangeCode == "SZ" ? UFX_Market.SZSE
                : default(UFX_Market);
        }
        /// <summary>
        /// "1" gives Buy, "2" gives Sell, and anything else default(UFX_Direction).
        /// </summary>
        static UFX_Direction GetDirection(string buySale)
        {
            return buySale == "1" ? UFX_Direction.Buy
                : buySale == "2" ? UFX_Direction.Sell : default(UFX_Direction);
        }
        /// <summary>
        /// Maps the client's price type code per exchange. On SSE, "6" is the only code besides "1"
        /// with its own type; "5" and "7" to "B" all give SSE_五档即成剩撤. On SZSE, "5", "6" and "B"
        /// share SZSE_全额成或撤_FOK市价. An unknown code or exchange gives default(UFX_PriceType).
        /// </summary>
        static UFX_PriceType GetPriceTypeSend(string priceType, string exchange)
        {
            UFX_Market market = GetMarket(exchange);
            if (market == UFX_Market.SSE)
            {
                if (priceType == "1") return UFX_PriceType.Limit;
                if (priceType == "5") return UFX_PriceType.SSE_五档即成剩撤;
                if (priceType == "6") return UFX_PriceType.SSE_五档即成剩转;
                if (priceType == "7") return UFX_PriceType.SSE_五档即成剩撤;
                if (priceType == "8") return UFX_PriceType.SSE_五档即成剩撤;
                if (priceType == "9") return UFX_PriceType.SSE_五档即成剩撤;
                if (priceType == "A") return UFX_PriceType.SSE_五档即成剩撤;
                if (priceType == "B") return UFX_PriceType.SSE_五档即成剩撤;
            }
            if (market == UFX_Market.SZSE)
            {
                if (priceType == "1") return UFX_PriceType.Limit;
                if (priceType == "5") return UFX_PriceType.SZSE_全额成或撤_FOK市价;
                if (priceType == "6") return UFX_PriceType.SZSE_全额成或撤_FOK市价;
                if (priceType == "7") return UFX_PriceType.SZSE_对手方最优;
                if (priceType == "8") return UFX_PriceType.SZSE_本方最优;
                if (priceType == "9") return UFX_PriceType.SZSE_即成剩撤;
                if (priceType == "A") return UFX_PriceType.SZSE_五档即成剩撤;
                if (priceType == "B") return UFX_PriceType.SZSE_全额成或撤_FOK市价;
            }
            return default(UFX_PriceType);
        }
        /// <summary>
        /// Money held by open orders. Each open order counts its remaining volume times its price,
        /// or times DealAvgPrice when the price is 0. An order at 10.5 with 1000 ordered, 300
        /// traded and 0 cancelled adds 10.5 × 700 = 7350.
        /// </summary>
        static decimal SumDeposit(double fee)
        {
            List<OrderRaw> queuedOrders;
            lock (OrderBuffer)
            {
                // IsQueuedOrder takes the same lock again on this thread, which C# lock allows
                // because it is re-entrant.
                queuedOrders = OrderBuffer.Values.Where((o) => IsQueuedOrder(o.OrderNo)).ToList();
            }
            return (decimal)queuedOrders.Sum((o) => (o.Price == 0 ? o.DealAvgPrice : o.Price) * (o.Vol - o.DealTotalVol - o.CancelVol));
        }
        /// <summary>
        /// Only the types listed here map back to codes, so a round trip is not always exact. SSE
        /// "7" is sent as SSE_五档即成剩撤 and comes back as "5", and SZSE "5" or "6" come back as "B".
        /// Any other pair gives an empty string.
        /// </summary>
        static string GetPriceTypeReturn(UFX_PriceType priceType, UFX_Market market)
        {
            if (market == UFX_Market.SSE)
            {
                if (priceType == UFX_PriceType.Limit) return "1";
                if (priceType == UFX_PriceType.SSE_五档即成剩撤) return "5";
                if (priceType == UFX_PriceType.SSE_五档即成剩转) return "6";
            }
            if (market == UFX_Market.SZSE)
            {
                if (priceType == UFX_PriceType.Limit) return "1";
                if (priceType == UFX_PriceType.SZSE_本方最优) return "8";
                if (priceType == UFX_PriceType.SZSE_对手方最优) return "7";
                if (priceType == UFX_PriceType.SZSE_即成剩撤) return "9";
                if (priceType == UFX_PriceType.SZSE_五档即成剩撤) return "A";
                if (priceType == UFX_PriceType.SZSE_全额成或撤_FOK市价) return "B";
            }
            return string.Empty;
        }
        /// <summary>
        /// Joins the local number and the request ID with "|||": "L7" and 42 give "L7|||42".
        /// </summary>
        static string GetInsertRemark(string localID, int requestID)
        {
            return string.Format("{0}|||{1}", localID, requestID.ToString());
        }
        /// <summary>
        /// Reads the part after the first "|||" as an int. A remark without the separator throws
        /// IndexOutOfRangeException.
        /// </summary>
        static int GetRequestIDFromRemark(string remark, int orderNo)
        {
            return int.Parse(remark.Split(new string[] { "|||" }, StringSplitOptions.None)[1]);
        }
        /// <summary>
        /// Returns the part before the first "|||", or the whole remark when it has no separator.
        /// </summary>
        static string GetLocalIDFromRemark(string remark)
        {
            return remark.Split(new string[] { "|||" }, StringSplitOptions.None)[0];
        }
        /// <summary>
        /// 0 gives 00000. -4 gives 10002 when the message contains the text checked here, and 10003
        /// otherwise. Any other code gives 11000.
        /// </summary>
        static string GetLoginErrorCode(int errorCode, string errorMsg)
        {
            if (errorCode == 0) return SUCCESS_RETURN;
            if (errorCode == -4 && errorMsg.Contains("密码输入错误")) return "10002";
            if (errorCode == -4) return "10003";
            return "11000";
        }
        static string GetLogoutErrorCode(int errorCode)
        {
            if (errorCode == 0) return SUCCESS_RETURN;
            return "11000";
        }
        /// <summary>
        /// Every failed cancel result gets 20004, whatever the code.
        /// </summary>
        static string GetCancelErrorCode(int p)
        {
            return "20004";
        }
        static string GetCancelErrorCode(UFX_OrderStatus status, string reason)
        {
            if (status == UFX_OrderStatus.CancelFailed) return "20004";
            return SUCCESS_RETURN;
        }
        static string GetInsertOrderErrorCode(int p)
        {
            if (p == 2) return "20032";
            return "20004";
        }
        /// <summary>
        /// Only a Failed status yields an error. The bracketed prefix of the reason text picks the
        /// code, and an unknown prefix falls back to 20004.
        /// </summary>
        static string GetInsertOrderErrorCode(STKCN_OrderStatus status, string reason)
        {
            // 风控拒单
            if (status == STKCN_OrderStatus.Failed)
            {
                // 价格比
                if (reason.StartsWith("[251005]")) return "20032";
                if (reason.StartsWith("[251127]")) return "20012";
                if (reason.StartsWith("[251150]")) return "20004";
                return "20004";
            }
            return SUCCESS_RETURN;
        }
        /// <summary>
        /// The four query replies report success whatever error code they receive.
        /// </summary>
        static string GetQueryDealErrorCode(int p)
        {
            return SUCCESS_RETURN;
        }
        static string GetQueryOrderErrorCode(int p)
        {
            return SUCCESS_RETURN;
        }
        static string GetQueryHoldErrorCode(int p)
        {
            return SUCCESS_RETURN;
        }
        static string GetQueryAccountAssetErrorCode(int p)
        {
            return SUCCESS_RETURN;
        }

        /// <summary>
        /// True when any buffered order has this order number.
        /// </summary>
        static bool IsExistOrder(int orderNo)
        {
            lock (OrderBuffer)
            {
                return OrderBuffer.Values.Any((o) => o.OrderNo == orderNo);
            }
        }
        /// <summary>
        /// An order counts as open when GetOrderStatus puts it in Queued, PartTraded or
        /// PartCancelled. The lookup is by order number, not by the OrderSysID key.
        /// </summary>
        static bool IsQueuedOrder(int orderNo)
        {
            lock (OrderBuffer)
            {
                return OrderBuffer.Values.Where((o) => ((STKCN_OrderStatus)GetOrderStatus(o.Status)) == STKCN_OrderStatus.Queued
                    || ((STKCN_OrderStatus)GetOrderStatus(o.Status)) == STKCN_OrderStatus.PartTraded
                    || ((STKCN_OrderStatus)GetOrderStatus(o.Status)) == STKCN_OrderStatus.PartCancelled).Any((o) => o.OrderNo == orderNo);
            }
        }
        /// <summary>
        /// When a later notice has a Price or DealAvgPrice of 0, the earlier nonzero value is kept:
        /// a stored 10.5 survives a notice carrying 0. The incoming object is changed and stored in
        /// place of the old one.
        /// </summary>
        static void SaveOrder(OrderRaw raw)
        {
            lock (OrderBuffer)
            {
                if (OrderBuffer.ContainsKey(raw.OrderSysID))
                {
                    OrderRaw lastRaw = OrderBuffer[raw.OrderSysID];
                    raw.Price = raw.Price == 0 ? lastRaw.Price : raw.Price;
                    raw.DealAvgPrice = raw.DealAvgPrice == 0 ? lastRaw.DealAvgPrice : raw.DealAvgPrice;
                    OrderBuffer[raw.OrderSysID] = raw;
                }
                else
                {
                    OrderBuffer.Add(raw.OrderSysID, raw);
                }
            }
        }
        /// <summary>
        /// A missing order number is logged, and then First throws InvalidOperationException.
        /// </summary>
        static OrderRaw GetOrderByNo(int orderNo)
        {
            lock (OrderBuffer)
            {
                if (!OrderBuffer.Values.Any((o) => o.OrderNo == orderNo))
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", Level.Warning, "missing orderNo:{0}", orderNo.ToString());
                return OrderBuffer.Values.First((o) => o.OrderNo == orderNo);
            }
        }

        static void SaveHold(HoldRaw raw)
        {
            lock (HoldBuffer)
            {
                // Replaces the whole entry, so the new object drops any changes CountHold made to
                // the previous one.
                if (HoldBuffer.ContainsKey(raw.StockCode))
                    HoldBuffer[raw.StockCode] = raw;
                else
                    HoldBuffer.Add(raw.StockCode, raw);
            }
        }
        /// <summary>
        /// A stock with no hold gets a placeholder that has only StockCode set, so CountHold always
        /// has an object to change and lock.
        /// </summary>
        static HoldRaw GetHold(string stock)
        {
            lock (HoldBuffer)
            {
                if (!HoldBuffer.ContainsKey(stock))
                    HoldBuffer.Add(stock, new HoldRaw() { StockCode = stock });
                return HoldBuffer[stock];
            }
        }
        /// <summary>
        /// Applies one order notice to the hold of its stock and, when it did anything, pushes
        /// HoldStHK with the new hold figures. Three cases are handled: a queued sell, a cancelled
        /// sell, and any trade. A status outside these leaves the hold untouched and sends nothing.
        /// </summary>
        static void CountHold(int requestID, OrderRaw order)
        {
            STKCN_OrderStatus status = (STKCN_OrderStatus)GetOrderStatus(order.Status);
            string buySale = GetBuySale(order.Direction);
            int entrustAmt = order.Vol;
            int dealAmt = order.DealTotalVol;
            double dealAmtMoney = order.DealTotalBalance;
            int cancelAmt = order.CancelVol;
            string stockCode = order.StockCode;

            bool shouldNotify = false;
            HoldRaw hold = null;
            // A queued sell takes its whole volume off Enable, the figure reported as
            // FCanTradeVol, but only when Enable covers it: Enable 1000 and a 300-share sell leave
            // 700. If Enable is short, nothing is taken, but the order number is still recorded in
            // FrozenSells.
            if (status == STKCN_OrderStatus.Queued && buySale == "2")
            {
                shouldNotify = true;
                hold = GetHold(stockCode);
                // pending-cancel and cancel-failed notices queue the order again: its shares come off once
                bool first;
                lock (FrozenSells)
                    first = FrozenSells.Add(order.OrderNo);
                lock (hold)
                {
                    if (first && hold.Enable >= entrustAmt)
                        hold.Enable -= entrustAmt;
                }
            }

            // A cancelled or part-cancelled sell adds the order's CancelVol back to Enable.
            if ((status == STKCN_OrderStatus.AllCancelled || status == STKCN_OrderStatus.PartCancelled) && buySale == "2")
            {
                shouldNotify = true;
                hold = GetHold(stockCode);
                lock (hold)
                {
                    hold.Enable += cancelAmt;
                }
            }

            if (status == STKCN_OrderStatus.AllTraded || status == STKCN_OrderStatus.PartTraded)
            {
                shouldNotify = true;
                hold = GetHold(stockCode);
                lock (CountedDeals)
                {
                    // the notice carries the order's totals so far: the hold takes what is new since its last one
                    OrderRaw counted;
                    // A first part-traded notice with totals of 300 shares and 3000 adds 300 and
                    // 3000. A later notice with totals of 500 and 5100 adds 200 and 2100.
                    if (CountedDeals.TryGetValue(order.OrderNo, out counted))
                    {
                        dealAmt -= counted.DealTotalVol;
                        dealAmtMoney -= counted.DealTotalBalance;
                    }
                    CountedDeals[order.OrderNo] = order;
                }
                lock (hold)
                {
                    // A buy adds to today's buy figures, to Vol and to CurrentCost. A sell adds to
                    // today's sell figures and subtracts from Vol and CurrentCost. Enable is not
                    // changed in this branch.
                    if (buySale == "1")
                    {
                        hold.TodayBuyVol += dealAmt;
                        hold.TodayBuyAmt += dealAmtMoney;
                        hold.CurrentCost += dealAmtMoney;
                        hold.Vol += dealAmt;
                    }
                    if (buySale == "2")
                    {
                        hold.TodaySellVol += dealAmt;
                        hold.TodaySellAmt += dealAmtMoney;
                        hold.CurrentCost -= dealAmtMoney;
                        hold.Vol -= dealAmt;
                    }
                }
            }

            // The reply goes to the request of the order that moved the hold. For a stock first
            // seen through a notice, AccountCode and Market are the placeholder's defaults.
            if (shouldNotify)
            {
                NetInfoEx info = GetRequest(requestID);
                info.code = "HoldStHK";
                info.errorCode = SUCCESS_RETURN;

                HoldResponseInfoStock respMsg = new HoldResponseInfoStock()
                {
                    FClientNo = hold.AccountCode,
                    FExchangeNo = GetExchange(hold.Market),
                    FCommodityNo = GetStockCodeReturn(order.StockCode),
                    FDirect = "1",
                    FHoldPrice = hold.Vol == 0 ? 0 : (decimal)((hold.CurrentCost) / hold.Vol),
                    FCanTradeVol = (hold.Enable),
                    FTodayBuyVol = (hold.TodayBuyVol),
                    FTodaySaleVol = (hold.TodaySellVol),
                    FHoldVol = (hold.Vol),
                    FFrozenVol = (hold.Vol - hold.Enable - hold.TodayBuyVol),
                    FTotalBuyMoney = (decimal)(hold.TodayBuyAmt),
                    FTotalSellMoney = (decimal)(hold.TodaySellAmt),
                    FTotalBuyVol = (hold.Vol),
                    FTotalSellVol = (hold.TodaySellVol),
                    FOpenDate = MISSING_DATE,
                    FFlatProfit = 0.0M,
                    FHkexT1 = 0,
                    FHkexT2 = 0,
                    FHkexT3 = 0,
                    FSettledVol = 0,
                    FUnsettleVol = 0
                };
                info.infoT = respMsg.MyToString();

                OnMessageReturn(info);
            }
        }

        static void SaveDeal(DealRaw raw)
        {
            lock (DealBuffer)
            {
                // A duplicate DealNo replaces the old deal after a warning, so SumFee counts each
                // deal number once.
                if (DealBuffer.ContainsKey(raw.DealNo))
                {
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", Level.Warning, string.Format("duplicate dealNo:{0}", raw.DealNo));
                    DealBuffer[raw.DealNo] = raw;
                }
                else
                    DealBuffer.Add(raw.DealNo, raw);
            }
        }

        /// <summary>
        /// Copies the fields into the existing object, so the AssetData reference does not change
        /// while other threads read or lock it.
        /// </summary>
        static void SaveAsset(AccountAssetRaw raw)
        {
            lock (AssetData)
            {
                AssetData.AccountCode = raw.AccountCode;
                AssetData.CurrencyCode = raw.CurrencyCode;
                AssetData.BeginBalance = raw.BeginBalance;
                AssetData.BondAsset = raw.BondAsset;
                AssetData.CurrentBalance = raw.CurrentBalance;
                AssetData.FundAsset = raw.FundAsset;
                AssetData.FundNetShare = raw.FundNetShare;
                AssetData.FundShare = raw.FundShare;
                AssetData.FutuAsset = raw.FutuAsset;
                AssetData.FutuDepositBalance = raw.FutuDepositBalance;
                AssetData.Nav = raw.Nav;
                AssetData.OccupyDepositBalance = raw.OccupyDepositBalance;
                AssetData.OtherAsset = raw.OtherAsset;
                AssetData.PayAbleBalance = raw.PayAbleBalance;
                AssetData.ReceivableBalance = raw.ReceivableBalance;
                AssetData.RepoAsset = raw.RepoAsset;
                AssetData.StockAsset = raw.StockAsset;
                AssetData.TotalAsset = raw.TotalAsset;
                AssetData.YesterdayNav = raw.YesterdayNav;
            }
        }

        /// <summary>
        /// Asks for a fresh asset record under the triggering order's request ID; the reply goes
        /// out as an AccoStHK push once AssetData exists.
        /// </summary>
        static void CountAsset(int requestID)
        {
            if (IsServerMode)
            {
                remoteClient.QueryAccountAsset(requestID);
            }
            else
                tradeOperator.QueryAccountAsset(AccountCode, AssetCode, requestID);
        }
        /// <summary>
        /// Sums Cost over every buffered deal. Used for the fee and commission fields of the asset
        /// replies.
        /// </summary>
        static double SumFee()
        {
            lock (DealBuffer)
            {
                return DealBuffer.Values.Sum((d) => d.Cost);
            }
        }
        /// <summary>
        /// Used for the errorCode field of fill replies. Returns "0.0" when the OrderSysID is not
        /// buffered.
        /// </summary>
        static string GetOrderPriceInBuffer(int sysID)
        {
            lock (OrderBuffer)
            {
                if (OrderBuffer.ContainsKey(sysID))
                    return OrderBuffer[sysID].Price.ToString();
                else
                    return "0.0";
            }
        }
        /// <summary>
        /// Falls back to Limit when the order is not buffered; that maps to "1" on both exchanges.
        /// </summary>
        static UFX_PriceType GetPriceTypeInBuffer(int sysID)
        {
            lock (OrderBuffer)
            {
                if (OrderBuffer.ContainsKey(sysID))
                    return OrderBuffer[sysID].PriceType;
                else
                    return UFX_PriceType.Limit;
            }
        }
        /// <summary>
        /// True when the request was sent as ModiStHK. The handlers here never assign BaseCode, and
        /// an unknown ID throws, as in GetRequest.
        /// </summary>
        static bool IsModifying(int requestID)
        {
            NetInfoEx requestInfo = GetRequest(requestID);
            return requestInfo.BaseCode == "ModiStHK";
        }
        /// <summary>
        /// 10001 marks a failed cancel step of a modify and 10002 a failed insert step. The UFX
        /// code is put in front of the message, as in "-1:text".
        /// </summary>
        static void ModifyingCancelErrorResponse(int requestID, string errorCode, string errorMsg)
        {
            NetInfoEx info = GetRequest(requestID);
            info.code = "ModiStHK";
            info.errorCode = "10001";
            info.errorMsg = errorCode + ":" + errorMsg;
            info.infoT = new ModifyResponseInfo().MyToString();

            OnMessageReturn(info);
        }
        static void ModifyingInsertErroeResponse(int requestID, string errorCode, string errorMsg)
        {
            NetInfoEx info = GetRequest(requestID);
            info.code = "ModiStHK";
            info.errorCode = "10002";
            info.errorMsg = errorCode + ":" + errorMsg;
            info.infoT = new ModifyResponseInfo().MyToString();

            OnMessageReturn(info);
        }
        /// <summary>
        /// Finishes a modify from the pushes routed to its request. When the order is all
        /// cancelled, the replacement is inserted with the new price and quantity from the stored
        /// ModifyInfo. It keeps the old order's market, code, direction and OrderSysID, so its
        /// pushes and insert errors map back to the same request. The two Queued checks split on
        /// the raw status: Submitted answers success and CancelFailed answers 10001. Failed answers
        /// 10002, and any other status sends nothing.
        /// </summary>
        static void ModifyingOrderResponse(int requestID, OrderRaw obj)
        {
            STKCN_OrderStatus status = (STKCN_OrderStatus)GetOrderStatus(obj.Status);
            if (status == STKCN_OrderStatus.AllCancelled)
            {
                NetInfoEx requestInfo = GetRequest(requestID);
                ModifyInfo reqModel = new ModifyInfo();
                reqModel.MyReadString(requestInfo.infoT);

                if (IsServerMode)
                {
                    // The price type is mapped with the exchangeCode of the stored request.
                    // modifyPrice and modifyNumber go through double.Parse and uint.Parse, which
                    // throw on malformed text.
                    remoteClient.InsertOrder(
                    obj.Market, obj.StockCode, obj.Direction, GetPriceTypeSend(reqModel.priceType, requestInfo.exchangeCode), double.Parse(reqModel.modifyPrice), uint.Parse(reqModel.modifyNumber),
                    obj.OrderSysID, GetInsertRemark(requestInfo.localSystemCode, requestID), requestID);
                }
                else
                    tradeOperator.InsertOrder(
                        AccountCode, obj.Market, obj.StockCode, obj.Direction, GetPriceTypeSend(reqModel.priceType, requestInfo.exchangeCode), double.Parse(reqModel.modifyPrice), uint.Parse(reqModel.modifyNumber),
                        obj.OrderSysID, GetInsertRemark(requestInfo.localSystemCode, requestID), requestID);
            }
            if (status == STKCN_OrderStatus.Queued && obj.Status == UFX_OrderStatus.Submitted)
            {
                NetInfoEx requestInfo = GetRequest(requestID);
                requestInfo.errorCode = SUCCESS_RETURN;
                requestInfo.errorMsg = "";
                ModifyResponseInfo respMsg = new ModifyResponseInfo()
                {
                    userId = OperatorID,
                    accountNo = AccountCode,
                    orderNo = ((obj.OrderNo)).ToString(),
                    modifyNo = MISSING_PARAM,
                    exchangeCode = GetExchange(obj.Market),
                    code = (obj.StockCode),
                    buySale = GetBuySale((obj.Direction)),
                    orderNumber = obj.Vol.ToString(),
                    orderPrice = obj.Price.ToString(),
                    tradeType = MISSING_PARAM,
                    priceType = GetPriceTypeReturn(obj.PriceType, obj.Market),
                    modifyDate = DateTime.ParseExact(obj.OrderDate.ToString().PadLeft(8, '0'), "yyyyMMdd", null).ToString("yyyy-MM-dd"),
                    modifyTime = DateTime.ParseExact(obj.OrderTime.ToString().PadLeft(6, '0'), "HHmmss", null).ToString("HH:mm:ss"),
                    errorCode = MISSING_PARAM,
                    FIsRiskOrder = MISSING_PARAM,
                    triggerPrice = MISSING_PARAM,
                    modifyTriggerPrice = MISSING_PARAM
                };

                requestInfo.infoT = respMsg.MyToString();
                OnMessageReturn(requestInfo);
            }
            if (status == STKCN_OrderStatus.Queued && obj.Status == UFX_OrderStatus.CancelFailed)
            {
                NetInfoEx requestInfo = GetRequest(requestID);
                requestInfo.errorCode = "10001";
                requestInfo.errorMsg = obj.Reason;
                ModifyResponseInfo respMsg = new ModifyResponseInfo()
                {
                    userId = OperatorID,
                    accountNo = AccountCode,
                    orderNo = ((obj.OrderNo)).ToString(),
                    modifyNo = MISSING_PARAM,
                    exchangeCode = GetExchange(obj.Market),
                    code = (obj.StockCode),
                    buySale = GetBuySale((obj.Direction)),
                    orderNumber = obj.Vol.ToString(),
                    orderPrice = obj.Price.ToString(),
                    tradeType = MISSING_PARAM,
                    priceType = GetPriceTypeReturn(obj.PriceType, obj.Market),
                    errorCode = MISSING_PARAM,
                    FIsRiskOrder = MISSING_PARAM,
                    triggerPrice = MISSING_PARAM,
                    modifyTriggerPrice = MISSING_PARAM
                };

                requestInfo.infoT = respMsg.MyToString();
                OnMessageReturn(requestInfo);
            }
            if (status == STKCN_OrderStatus.Failed)
            {
                NetInfoEx requestInfo = GetRequest(requestID);
                requestInfo.errorCode = "10002";
                requestInfo.errorMsg = obj.Reason;
                ModifyResponseInfo respMsg = new ModifyResponseInfo()
                {
                    userId = OperatorID,
                    accountNo = AccountCode,
                    orderNo = ((obj.OrderNo)).ToString(),
                    modifyNo = MISSING_PARAM,
                    exchangeCode = GetExchange(obj.Market),
                    code = (obj.StockCode),
                    buySale = GetBuySale((obj.Direction)),
                    orderNumber = obj.Vol.ToString(),
                    orderPrice = obj.Price.ToString(),
                    tradeType = MISSING_PARAM,
                    priceType = GetPriceTypeReturn(obj.PriceType, obj.Market),
                    errorCode = MISSING_PARAM,
                    FIsRiskOrder = MISSING_PARAM,
                    triggerPrice = MISSING_PARAM,
                    modifyTriggerPrice = MISSING_PARAM
                };

                requestInfo.infoT = respMsg.MyToString();
                OnMessageReturn(requestInfo);
            }
        }
        #endregion

        #region change map

        /// <summary>
        /// Interlocked keeps IDs unique when several threads send at once.
        /// </summary>
        static int NewRequestID()
        {
            return Interlocked.Increment(ref RequestID);
        }
        /// <summary>
        /// Dictionary.Add throws on a repeated key, which NewRequestID does not produce.
        /// </summary>
        static void SaveRequest(NetInfoEx info, int requestID)
        {
            lock (RequestRecord)
            {
                RequestRecord.Add(requestID, info);
            }
        }
        /// <summary>
        /// Returns a clone, so each reply can set its code, errors and infoT without changing the
        /// stored request, whose infoT later replies read again. An unknown ID is logged, and then
        /// the indexer throws KeyNotFoundException.
        /// </summary>
        static NetInfoEx GetRequest(int requestID)
        {
            lock (RequestRecord)
            {
                if (!RequestRecord.ContainsKey(requestID))
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", Level.Warning, "missing requestID:{0}", requestID.ToString());
                return (NetInfoEx)RequestRecord[requestID].Clone();
            }
        }
        /// <summary>
        /// Maps an order to its request by matching OrderSysID against the stored systemCode
        /// values. With orderSysID 0, the ID is first read from the buffered order with this order
        /// number; this takes the OrderBuffer lock while RequestRecord is locked. Last takes the
        /// last match in enumeration order and throws InvalidOperationException after the warning
        /// when nothing matches.
        /// </summary>
        static int GetRequestIDByOrderInfo(int orderNo, int orderSysID = 0)
        {
            lock (RequestRecord)
            {
                if (orderSysID == 0)
                    orderSysID = GetOrderByNo(orderNo).OrderSysID;
                if (!RequestRecord.Values.Any((r) => r.systemCode == orderSysID.ToString()))
                    LogManagement.Log(LogManagement.UFX, "ufx_wrapper", Level.Warning, "missing orderSysID:{0}", orderSysID.ToString());
                return RequestRecord.Last((r) => r.Value.systemCode == orderSysID.ToString()).Key;
            }
        }

        /// <summary>
        /// Takes the last eight digits of the current tick count: ticks ending in 00123456 give
        /// 123456. The result is at most 99999999, so int.Parse cannot overflow.
        /// </summary>
        static int NewOrderSystemID()
        {
            string now = DateTime.Now.Ticks.ToString();
            return int.Parse(now.Substring(now.Length - 8));
        }
        #endregion

        /// <summary>
        /// Ends every login path, including the 11001 and 11002 failures raised in SendMessage. It
        /// builds one LoginResponseInfo from the stored login payload, the current AccountCode and
        /// the front settings. It then signals loginKey, so a waiting SendMessage can return, and
        /// raises the reply.
        /// </summary>
        static void LoginReturn(string errorCode, string errorMsg, int requestID)
        {
            NetInfoEx info = GetRequest(requestID);
            info.errorMsg = errorMsg;
            info.errorCode = errorCode;

            LoginInfo reqMsg = new LoginInfo();
            reqMsg.MyReadString(info.infoT);

            List<NetParent> responses = new List<NetParent>()
                {
                    new LoginResponseInfo() {
                    userId= reqMsg.userId,
                    userType = USER_TYPE,
                    loginPwd = reqMsg.userPwd,
                    accountNo = AccountCode,
                    tradePwd = MISSING_PARAM,
                    isSimulation = "1",
                    frontendIp = FrontIP,
                    frontendPort = FrontPort.ToString(),
                    FCurrencyNo = GetCurrencyCode(),
                    FState = "U"
                }
                };

            info.infoT = CommonFunction.ObjectListToString(responses);
            loginKey.Set();
            OnMessageReturn(info);
        }
        /// <summary>
        /// Resets the identity set at login. With AssetData null, the next asset reply is sent as
        /// an AccoStLs list again. The order, hold and deal buffers keep their contents.
        /// </summary>
        static void ClearUserData()
        {
            AssetData = null;
            OperatorID = string.Empty;
            AccountCode = string.Empty;
            AssetCode = string.Empty;
        }
    }
}
