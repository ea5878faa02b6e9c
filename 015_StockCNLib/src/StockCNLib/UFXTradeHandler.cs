/*
 * Sends trading requests to a UFX gateway over a Hundsun T2 SDK connection and turns the gateway's
 * asynchronous replies into typed .NET events. Each request method packs a record, usually led by
 * the session token, into a CT2BizMessage tagged with a function number and a caller-chosen
 * request ID, then passes it to Send. Replies arrive on OnReceivedBizMsg, which checks the network
 * and business error codes, reads result rows by function number, updates login state and raises
 * the matching event. Calls must go in the order Connect, Login, then requests, because each
 * request returns silently while IsConnect or IsLogin is false. Those flags and Token are shared
 * by the request methods, the SDK callback and a heartbeat thread that a successful login starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using hundsun.t2sdk;
using CommonClassLib;
using CommonClassLib.Log;

namespace StockCNLib
{
    /// <summary>
    /// Serves as its own SDK callback: the constructor registers the instance with the connection,
    /// so every reply to a request sent here comes back through the overrides in the "events from
    /// gateway" region.
    /// </summary>
    internal class UFXTradeHandler : CT2CallbackInterface, IDisposable
    {

        /// <summary>
        /// Kept only for log messages; Connect prints them with each attempt.
        /// </summary>
        public int Port { get; protected set; }
        public string Ip { get; protected set; }
        /// <summary>
        /// Filled from the login reply's version_no field and reset to an empty string when a
        /// logout succeeds; it stays null until the first successful login.
        /// </summary>
        public string VersionNo { get; protected set; }
        /// <summary>
        /// Passed to every CT2Packer, so all outgoing records share one pack format.
        /// </summary>
        protected const int PACKER_VERSION = 2;

        /// <summary>
        /// Built once in the constructor and used by Connect and Send. Dispose sets it to null, so
        /// an instance cannot be used again after Dispose.
        /// </summary>
        protected CT2Connection conn;
        /// <summary>
        /// Session token taken from the login reply. After login it is the first value in every
        /// request record, and a successful logout resets it to an empty string.
        /// </summary>
        protected string Token;

        /// <summary>
        /// Builds the SDK configuration and the connection but does not connect yet, so Connect
        /// must follow. The server entry is the string "ip:port"; with the default port it ends in
        /// ":8012". The license file is a relative path, so it resolves against the process's
        /// working directory.
        /// </summary>
        public UFXTradeHandler(string ip = "203.0.113.10", int port = 8012)
        {
            CT2Configinterface cf = new CT2Configinterface();
            cf.SetString("t2sdk", "servers", ip + ":" + port);
            cf.SetString("t2sdk", "license_file", "license.dat");

            // The connection takes the finished configuration, so every SetString call must come
            // before this line.
            conn = new CT2Connection(cf);
            // Registers this object as the receiver of business messages. It runs before Connect
            // can be called, so no reply can arrive before a handler is in place.
            conn.Create2BizMsg(this);

            this.Ip = ip;
            this.Port = port;
        }

        #region events
        /// <summary>
        /// Each event is backed by a delegate field that starts as a no-op lambda, so the reply
        /// handler can invoke it with no null check. The lambda is never removed: after every
        /// subscriber unsubscribes, invoking the field still does nothing and does not throw.
        /// </summary>
        private Action<LoginReturn> onLoginResultArrived = (param) => { };
        /// <summary>
        /// The explicit add and remove accessors combine handlers straight into the backing field
        /// that OnReceivedBizMsg invokes.
        /// </summary>
        public event Action<LoginReturn> OnLoginResultArrived
        {
            add { onLoginResultArrived += value; }
            remove { onLoginResultArrived -= value; }
        }

        private Action<LogoutReturn> onLogoutResultArrived = (param) => { };
        public event Action<LogoutReturn> OnLogoutResultArrived
        {
            add { onLogoutResultArrived += value; }
            remove { onLogoutResultArrived -= value; }
        }

        private Action<ChangePasswordReturn> onChangePasswordResultArrived = (param) => { };
        public event Action<ChangePasswordReturn> OnChangePasswordResultArrived
        {
            add { onChangePasswordResultArrived += value; }
            remove { onChangePasswordResultArrived -= value; }
        }

        private Action<QueryAccountListReturn> onAccountListDataArrived = (param) => { };
        public event Action<QueryAccountListReturn> OnAccountListDataArrived
        {
            add { onAccountListDataArrived += value; }
            remove { onAccountListDataArrived -= value; }
        }

        private Action<QueryAssetListReturn> onAssetListDataArrived = (param) => { };
        public event Action<QueryAssetListReturn> OnAssetListDataArrived
        {
            add { onAssetListDataArrived += value; }
            remove { onAssetListDataArrived -= value; }
        }

        private Action<OrderInsertReturn> onOrderInsertDataArrived = (param) => { };
        public event Action<OrderInsertReturn> OnOrderInsertDataArrived
        {
            add { onOrderInsertDataArrived += value; }
            remove { onOrderInsertDataArrived -= value; }
        }

        private Action<QueryHoldListReturn> onQueryHoldDataArrived = (param) => { };
        public event Action<QueryHoldListReturn> OnQueryHoldDataArrived
        {
            add { onQueryHoldDataArrived += value; }
            remove { onQueryHoldDataArrived -= value; }
        }

        private Action<QueryOrderListReturn> onQueryOrderDataArrived = (param) => { };
        public event Action<QueryOrderListReturn> OnQueryOrderDataArrived
        {
            add { onQueryOrderDataArrived += value; }
            remove { onQueryOrderDataArrived -= value; }
        }

        private Action<QueryDealListReturn> onQueryDealDataArrived = (param) => { };
        public event Action<QueryDealListReturn> OnQueryDealDataArrived
        {
            add { onQueryDealDataArrived += value; }
            remove { onQueryDealDataArrived -= value; }
        }

        private Action<QueryAccountAssetReturn> onQueryAccountAssetDataArrived = (param) => { };
        public event Action<QueryAccountAssetReturn> OnQueryAccountAssetDataArrived
        {
            add { onQueryAccountAssetDataArrived += value; }
            remove { onQueryAccountAssetDataArrived -= value; }
        }

        private Action<OrderCancelReturn> onOrderCancelDataArrived = (param) => { };
        public event Action<OrderCancelReturn> OnOrderCancelDataArrived
        {
            add { onOrderCancelDataArrived += value; }
            remove { onOrderCancelDataArrived -= value; }
        }

        #endregion

        /// <summary>
        /// Set only by the login reply handler. It is cleared by a successful logout reply or by
        /// OnClose, and every request method except Login and Connect checks it.
        /// </summary>
        protected bool IsLogin = false;
        /// <summary>
        /// Set by Connect from the SDK return code and cleared only by OnClose. That is why a
        /// dropped connection is the one thing that lets Connect try again.
        /// </summary>
        protected bool IsConnect = false;

        #region actions with gateway

        /// <summary>
        /// Contacts the gateway only while IsConnect is false. After a success, later calls return
        /// true at once without touching the connection, until OnClose resets the flag. A return
        /// code of 0 counts as connected and any other value leaves the flag false, so the caller
        /// can call again.
        /// </summary>
        public bool Connect(uint timeOut = 5000)
        {
            if (IsConnect == false)
            {
                int result = conn.Connect(timeOut);
                IsConnect = (result == 0);
                // The format arguments are not in placeholder order: {0} is the return code and
                // {1} the connected flag.
                Log(string.Format("Connect invoked. isConnect:{1} retCode:{0} ip:{2} port:{3}", result.ToString(), IsConnect.ToString(), Ip, Port.ToString()));
            }
            return IsConnect;
        }

        /// <summary>
        /// 功能号：10001<br/>
        /// </summary>
        public unsafe void Login(string operatorID, string password, int reqID = 0, string ip = "192.168.1.1", string mac = "AA-BB-CC-DD-EE-00", string station = "TEST", string key = "YOUR_AUTHORIZATION_ID")
        {
            // Logged before the guards, so a dropped call still shows up in the log even though no
            // message is sent and no event fires.
            Log(string.Format("Login invoked. operatorID:{0}", operatorID));
            // While not connected, or when already logged in, the method returns without sending.
            // OnLoginResultArrived then never fires for this call, so a caller waiting on the
            // event gets nothing.
            if (IsConnect == false) return;
            if (IsLogin == true) return;

            // The message and the packer are disposed as soon as Send returns. The login outcome
            // is known only later, when the 10001 reply reaches OnReceivedBizMsg.
            using (CT2BizMessage message = new CT2BizMessage())
            {
                // Selects login by function number. The reply handler matches on the same number.
                message.SetFunction(10001);
                message.SetPacketType(0);
                // reqID is not checked for uniqueness. The reply's packet ID is read back as
                // RequestID in OnReceivedBizMsg, so callers who want to match replies must pass
                // distinct values.
                message.SetPacketId(reqID);
                using (CT2Packer q = new CT2Packer(PACKER_VERSION))
                {
                    // The schema is declared in full before any value is added, and the values
                    // must follow in the same order as the fields. Here mac_address comes before
                    // ip_address in both lists, although the parameters are declared ip first.
                    q.BeginPack();

                    // set schema
                    q.AddField("operator_no", (sbyte)'S', 16, 4);
                    q.AddField("password", (sbyte)'S', 16, 4);
                    q.AddField("mac_address", (sbyte)'S', 32, 4);
                    q.AddField("ip_address", (sbyte)'S', 32, 4);
                    q.AddField("op_station", (sbyte)'S', 255, 4);
                    q.AddField("authorization_id", (sbyte)'S', 64, 4);

                    // add values
                    q.AddStr(operatorID);
                    q.AddStr(password);
                    q.AddStr(mac);
                    q.AddStr(ip);
                    q.AddStr(station);
                    q.AddStr(key);

                    // end pack
                    q.EndPack();

                    // Runs after EndPack, so the buffer handed to the message holds the complete
                    // record. The packer is still alive here because Send is called inside its
                    // using block.
                    message.SetContent(q.GetPackBuf(), q.GetPackLen());

                    // Returns once the SDK has taken the message. IsLogin and Token change only
                    // when the reply arrives on the callback.
                    Send(message);
                }
            }
        }

        /// <summary>
        /// 功能号：10002<br/>
        /// </summary>
        public unsafe void Logout(int reqID = 0)
        {
            // Needs an active session. A successful reply stops the heartbeat and clears Token,
            // VersionNo and IsLogin, while a failed reply leaves all of them as they were.
            Log(string.Format("Logout invoked. isLogin:{0} token:{1}", IsLogin.ToString(), Token));
            if (IsConnect == false) return;
            if (IsLogin == false) return;

            using (CT2BizMessage message = new CT2BizMessage())
            {
                message.SetFunction(10002);
                message.SetPacketType(0);
                message.SetPacketId(reqID);
                using (CT2Packer q = new CT2Packer(PACKER_VERSION))
                {
                    q.BeginPack();

                    // set schema
                    q.AddField("user_token", (sbyte)'S', 512, 4);

                    // add values
                    q.AddStr(Token);

                    // end pack
                    q.EndPack();

                    message.SetContent(q.GetPackBuf(), q.GetPackLen());

                    Send(message);
                }
            }
        }

        /// <summary>
        /// 功能号：10003<br/>
        /// </summary>
        public unsafe void ChangePassword(string oldPwd, string newPwd, int reqID = 0)
        {
            // Only the new password's length is logged.
            Log(string.Format("ChangePassword invoked. newPwd_length:{0}", newPwd.Length.ToString()));
            if (IsConnect == false) return;
            if (IsLogin == false) return;

            using (CT2BizMessage message = new CT2BizMessage())
            {
                message.SetFunction(10003);
                message.SetPacketType(0);
                message.SetPacketId(reqID);
                using (CT2Packer q = new CT2Packer(PACKER_VERSION))
                {
                    q.BeginPack();
                    // set schema
                    q.AddField("user_token", (sbyte)'S', 512, 4);
                    q.AddField("old_password", (sbyte)'S', 16, 4);
                    q.AddField("new_password", (sbyte)'S', 16, 4);

                    // add values
                    q.AddStr(Token);
                    q.AddStr(oldPwd);
                    q.AddStr(newPwd);

                    q.EndPack();

                    message.SetContent(q.GetPackBuf(), q.GetPackLen());

                    Send(message);
                }
            }
        }

        /// <summary>
        /// 功能号：30001<br/>
        /// </summary>
        public unsafe void QueryAccountInfo(int reqID = 0)
        {
            // Lists the accounts visible to the logged-in operator. The reply rows become
            // AccountRaw items in OnAccountListDataArrived.
            Log("QueryAccountInfo invoked.");
            if (IsConnect == false) return;
            if (IsLogin == false) return;

            using (CT2BizMessage message = new CT2BizMessage())
            {
                message.SetFunction(30001);
                message.SetPacketType(0);
                message.SetPacketId(reqID);
                using (CT2Packer q = new CT2Packer(PACKER_VERSION))
                {
                    q.BeginPack();

                    // set schema
                    q.AddField("user_token", (sbyte)'S', 512, 4);

                    // add values
                    q.AddStr(Token);

                    q.EndPack();

                    message.SetContent(q.GetPackBuf(), q.GetPackLen());

                    Send(message);
                }
            }
        }

        /// <summary>
        /// 功能号：30002<br/>
        /// </summary>
        public unsafe void QueryAssetInfo(string accountCode, int reqID = 0)
        {
            // The account filter is optional. With a null or empty code, the account_code field is
            // left out of both the schema and the values.
            Log(string.Format("QueryAssetInfo invoked. accountCode:{0}", accountCode));
            if (IsConnect == false) return;
            if (IsLogin == false) return;

            using (CT2BizMessage message = new CT2BizMessage())
            {
                message.SetFunction(30002);
                message.SetPacketType(0);
                message.SetPacketId(reqID);
                // The same flag guards both the AddField and the AddStr call, so the field count
                // and the value count always match. For example, "" gives a one-field record
                // holding just the token, and "8001" gives a two-field record.
                bool canInsertCode = !String.IsNullOrEmpty(accountCode);
                using (CT2Packer q = new CT2Packer(PACKER_VERSION))
                {
                    q.BeginPack();

                    // set schema
                    q.AddField("user_token", (sbyte)'S', 512, 4);
                    if (canInsertCode) q.AddField("account_code", (sbyte)'S', 32, 4);

                    // add values
                    q.AddStr(Token);
                    if (canInsertCode) q.AddStr(accountCode);

                    q.EndPack();

                    message.SetContent(q.GetPackBuf(), q.GetPackLen());

                    Send(message);
                }
            }
        }

        /// <summary>
        /// 功能号：35003<br/>
        /// </summary>
        public unsafe void QueryAccountAsset(string accountCode, string assetCode, int reqID = 0)
        {
            Log(string.Format("QueryAccountAsset invoked. accountCode:{0} assetCode:{1}", accountCode, assetCode));
            if (IsConnect == false) return;
            if (IsLogin == false) return;

            using (CT2BizMessage message = new CT2BizMessage())
            {
                // Sends function 35003. Its reply rows become AccountAssetRaw items in
                // OnQueryAccountAssetDataArrived.
                message.SetFunction(35003);
                message.SetPacketType(0);
                message.SetPacketId(reqID);
                using (CT2Packer q = new CT2Packer(PACKER_VERSION))
                {
                    q.BeginPack();

                    // set schema
                    q.AddField("user_token", (sbyte)'S', 512, 4);
                    q.AddField("account_code", (sbyte)'S', 32, 4);

                    // add values
                    q.AddStr(Token);
                    q.AddStr(accountCode);

                    q.EndPack();

                    message.SetContent(q.GetPackBuf(), q.GetPackLen());

                    Send(message);
                }
            }
        }

        /// <summary>
        /// 功能号：30004<br/>
        /// </summary>
        public void QueryAccountEnable(string accountCode, string assetCode, int reqID = 0) { }

        /// <summary>
        /// 功能号：31001<br/>
        /// </summary>
        public unsafe void QueryHold(string accountCode, string assetCode, int reqID = 0)
        {
            // QueryHold, QueryOrder and QueryDeal build the same three-field record (token,
            // account code, asset code) and differ only in function number. Their replies are told
            // apart in OnReceivedBizMsg by that number.
            Log(string.Format("QueryHold invoked. accountCode:{0} assetCode:{1}", accountCode, assetCode));
            if (IsConnect == false) return;
            if (IsLogin == false) return;

            using (CT2BizMessage message = new CT2BizMessage())
            {
                message.SetFunction(31001);
                message.SetPacketType(0);
                message.SetPacketId(reqID);
                using (CT2Packer q = new CT2Packer(PACKER_VERSION))
                {
                    q.BeginPack();

                    // set schema
                    q.AddField("user_token", (sbyte)'S', 512, 4);
                    q.AddField("account_code", (sbyte)'S', 32, 4);
                    // The assetCode parameter is sent under the field name asset_no.
                    q.AddField("asset_no", (sbyte)'S', 16, 4);

                    // add values
                    q.AddStr(Token);
                    q.AddStr(accountCode);
                    q.AddStr(assetCode);

                    q.EndPack();

                    message.SetContent(q.GetPackBuf(), q.GetPackLen());

                    Send(message);
                }
            }
        }

        /// <summary>
        /// 功能号：32001<br/>
        /// </summary>
        public unsafe void QueryOrder(string accountCode, string assetCode, int reqID = 0)
        {
            // Order rows come back as OrderRaw items in OnQueryOrderDataArrived. Market,
            // direction, price type and status are parsed back into the same enums InsertOrder
            // sends.
            Log(string.Format("QueryOrder invoked. accountCode:{0} assetCode:{1}", accountCode, assetCode));
            if (IsConnect == false) return;
            if (IsLogin == false) return;

            using (CT2BizMessage message = new CT2BizMessage())
            {
                message.SetFunction(32001);
                message.SetPacketType(0);
                message.SetPacketId(reqID);
                using (CT2Packer q = new CT2Packer(PACKER_VERSION))
                {
                    q.BeginPack();

                    q.AddField("user_token", (sbyte)'S', 512, 4);
                    q.AddField("account_code", (sbyte)'S', 32, 4);
                    q.AddField("asset_no", (sbyte)'S', 16, 4);

                    q.AddStr(Token);
                    q.AddStr(accountCode);
                    q.AddStr(assetCode);

                    q.EndPack();

                    message.SetContent(q.GetPackBuf(), q.GetPackLen());

                    Send(message);
                }
            }
        }

        /// <summary>
        /// 功能号：33001<br/>
        /// </summary>
        public unsafe void QueryDeal(string accountCode, string assetCode, int reqID = 0)
        {
            // Fills of past orders come back as DealRaw items in OnQueryDealDataArrived, with
            // market and direction parsed from decimal strings.
            Log(string.Format("QueryDeal invoked. accountCode:{0} assetCode:{1}", accountCode, assetCode));
            if (IsConnect == false) return;
            if (IsLogin == false) return;

            using (CT2BizMessage message = new CT2BizMessage())
            {
                message.SetFunction(33001);
                message.SetPacketType(0);
                message.SetPacketId(reqID);
                using (CT2Packer q = new CT2Packer(PACKER_VERSION))
                {
                    q.BeginPack();

                    q.AddField("user_token", (sbyte)'S', 512, 4);
                    q.AddField("account_code", (sbyte)'S', 32, 4);
                    q.AddField("asset_no", (sbyte)'S', 16, 4);

                    q.AddStr(Token);
                    q.AddStr(accountCode);
                    q.AddStr(assetCode);

                    q.EndPack();

                    message.SetContent(q.GetPackBuf(), q.GetPackLen());

                    Send(message);
                }
            }
        }

        /// <summary>
        /// 功能号：33002<br/>
        /// </summary>
        public void QuerySettledDetails(string accountCode, string assetCode, int reqID = 0)
        {
            Log(string.Format("QuerySettledDetails invoked. accountCode:{0} assetCode:{1}", accountCode, assetCode));
        }

        /// <summary>
        /// 功能号：91001<br/>
        /// </summary>
        public unsafe void InsertOrder(string accountCode, UFX_Market market, string stock, UFX_Direction direction, UFX_PriceType priceType, double price, uint amt, int sysID, string remark, int reqID = 0)
        {
            // The log labels remark as localID. The same value goes out in the third_reff field,
            // and order and deal queries return it as Remark and OrderRemark.
            Log(string.Format("InsertOrder invoked. accountCode:{0} stock:{1} direction:{2} priceType:{3} price:{4} amt:{5} sysID:{6} localID:{7}", accountCode, stock, direction, priceType, price, amt, sysID, remark));

            if (IsConnect == false) return;
            if (IsLogin == false) return;

            using (CT2BizMessage message = new CT2BizMessage())
            {
                message.SetFunction(91001);
                message.SetPacketType(0);
                message.SetPacketId(reqID);
                using (CT2Packer q = new CT2Packer(PACKER_VERSION))
                {
                    // Ten fields are declared and ten values follow in the same order. The AddStr,
                    // AddDouble or AddInt call for each value must match its declared type, S, F
                    // or I.
                    q.BeginPack();

                    q.AddField("user_token", (sbyte)'S', 512, 4);
                    q.AddField("account_code", (sbyte)'S', 32, 4);
                    q.AddField("market_no", (sbyte)'S', 3, 4);
                    q.AddField("stock_code", (sbyte)'S', 16, 4);
                    q.AddField("entrust_direction", (sbyte)'S', 3, 4);
                    q.AddField("price_type", (sbyte)'S', 1, 4);
                    q.AddField("entrust_price", (sbyte)'F', 11, 4);
                    q.AddField("entrust_amount", (sbyte)'F', 12, 4);
                    q.AddField("extsystem_id", (sbyte)'I', 8, 4);
                    q.AddField("third_reff", (sbyte)'S', 256, 4);

                    q.AddStr(Token);
                    q.AddStr(accountCode);
                    // market_no and entrust_direction are sent as the enum's integer value in
                    // decimal, so an enum value of 1 becomes "1". The query replies parse them
                    // back with int.Parse.
                    q.AddStr(((int)market).ToString());
                    q.AddStr(stock);
                    q.AddStr(((int)direction).ToString());
                    // The price type enum value is cast to a char, and that single character is
                    // sent. Order query replies rebuild the enum from the first character of
                    // price_type, so the enum's numeric values must be character codes.
                    q.AddStr(((char)priceType).ToString());
                    q.AddDouble(price);
                    // The uint amount widens to double with no loss, because any uint up to
                    // 4294967295 fits exactly in a double's 53-bit mantissa.
                    q.AddDouble(amt);
                    // sysID goes out as extsystem_id. Order, deal and insert replies return it as
                    // OrderSysID, so callers can tie replies to their own orders.
                    q.AddInt(sysID);
                    q.AddStr(remark);

                    q.EndPack();

                    message.SetContent(q.GetPackBuf(), q.GetPackLen());

                    Send(message);
                }
            }
        }

        /// <summary>
        /// 功能号：91101,91102<br/>
        /// 撤单或批量撤单
        /// </summary>
        /// <param name="batchNo">不为空则批量撤单</param>
        /// <param name="orderNo">不为空则指定委托撤单</param>
        public unsafe void WithDraw(string batchNo = "", string orderNo = "", int reqID = 0)
        {
            // Logged before the guards. The empty-parameter check comes after them, so without a
            // session the call returns silently rather than throwing.
            Log(string.Format("WithDraw invoked. batchNo:{0} orderNo:{1}", batchNo, orderNo));
            if (IsConnect == false) return;
            if (IsLogin == false) return;
            // When both arguments are null or empty, the call throws before any message is built.
            // When both are given, orderNo wins and batchNo is ignored.
            if (String.IsNullOrEmpty(orderNo) && String.IsNullOrEmpty(batchNo)) throw new Exception("empty params!");

            // The one flag picks the function number, the field name and the value, so the three
            // always agree. For example, orderNo "12345" gives function 91101 with entrust_no
            // 12345.
            bool isByOrder = !String.IsNullOrEmpty(orderNo);
            using (CT2BizMessage messages = new CT2BizMessage())
            {
                if (isByOrder) messages.SetFunction(91101);
                else messages.SetFunction(91102);

                messages.SetPacketType(0);
                messages.SetPacketId(reqID);
                using (CT2Packer q = new CT2Packer(PACKER_VERSION))
                {
                    q.BeginPack();

                    q.AddField("user_token", (sbyte)'S', 512, 4);
                    if (isByOrder) q.AddField("entrust_no", (sbyte)'I', 8, 4);
                    else q.AddField("batch_no", (sbyte)'I', 8, 4);

                    q.AddStr(Token);
                    // int.Parse throws for text that is not a number, or for a value outside the
                    // int range. The exception escapes to the caller before Send runs, so nothing
                    // is sent.
                    if (isByOrder) q.AddInt(int.Parse(orderNo));
                    else q.AddInt(int.Parse(batchNo));


                    q.EndPack();

                    messages.SetContent(q.GetPackBuf(), q.GetPackLen());

                    Send(messages);
                }
            }
        }

        /// <summary>
        /// Holds the heartbeat thread between StartBeat and StopBeat or Dispose. A null value means
        /// no heartbeat is running.
        /// </summary>
        protected Thread beatThread;

        /// <summary>
        /// Called from the login reply handler. The null check keeps a second successful login
        /// reply from starting a second thread.
        /// </summary>
        private void StartBeat()
        {
            if (beatThread != null) return;
            beatThread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // Sleeps 180000 ms, three minutes, before each beat, so the first
                        // heartbeat goes out three minutes after login.
                        Thread.Sleep(180000);
                        Beat();
                    }
                }
                catch (ThreadAbortException)
                {

                }
            });
            // As a background thread it does not keep the process alive once the foreground
            // threads end.
            beatThread.IsBackground = true;
            beatThread.Name = "T_HB";
            beatThread.Priority = ThreadPriority.BelowNormal;
            beatThread.Start();
        }

        /// <summary>
        /// 功能号：10000<br/>
        /// </summary>
        protected unsafe void Beat()
        {
            // Checks both flags on every tick. After OnClose clears them the thread keeps sleeping
            // but sends nothing, until a new login sets IsLogin again.
            if (IsConnect == false) return;
            if (IsLogin == false) return;

            Log(string.Format("Beat invoked. user_token:{0}", Token));
            using (CT2BizMessage message = new CT2BizMessage())
            {
                // No packet ID is set, so heartbeat replies carry whatever ID the message defaults
                // to. The reply handler only logs function 10000.
                message.SetFunction(10000);
                message.SetPacketType(0);
                using (CT2Packer q = new CT2Packer(PACKER_VERSION))
                {
                    q.BeginPack();

                    // set schema
                    q.AddField("user_token", (sbyte)'S', 512, 4);

                    // add values
                    q.AddStr(Token);

                    q.EndPack();

                    message.SetContent(q.GetPackBuf(), q.GetPackLen());

                    Send(message);
                }
            }
        }

        /// <summary>
        /// Called only on a successful logout reply. It aborts the thread and clears the field, so
        /// the next successful login can start a fresh heartbeat.
        /// </summary>
        private void StopBeat()
        {
            if (beatThread == null) return;
            beatThread.Abort();
            beatThread = null;
        }

        /// <summary>
        /// Every request goes through here. A negative SDK return code is only logged: the caller
        /// is not told, and the matching event never fires because no reply comes.
        /// </summary>
        protected void Send(CT2BizMessage message)
        {
            int result = conn.SendBizMsg(message, 1);
            if (result < 0) Log(string.Format("invoked error! retCode:{0}", result.ToString()));
        }
        #endregion

        #region logs
        /// <summary>
        /// Every normal log line from this handler goes to the UFX log under the "ufx_trade" name,
        /// at Message level unless the caller passes another level.
        /// </summary>
        private void Log(string log, Level level = Level.Message)
        {
            LogManagement.Log(LogManagement.UFX, "ufx_trade", level, log);
        }

        /// <summary>
        /// Passes the model object to the logging library along with the format string, so whole
        /// reply rows can be logged without formatting them by hand.
        /// </summary>
        private void Log<T>(string formatLog, T model, Level level = Level.Message)
        {
            LogManagement.Log<T>(LogManagement.UFX, "ufx_trade", level, formatLog, model);
        }

        /// <summary>
        /// Exceptions thrown by event subscribers are logged here under a separate "exception" name
        /// at Error level, with message and stack trace.
        /// </summary>
        private void LogException(Exception ex)
        {
            LogManagement.Log(LogManagement.UFX, "exception", Level.Error, "{0}\r\n\t{1}", ex.Message, ex.StackTrace);
        }
        #endregion

        #region events from gateway

        /// <summary>
        /// Clears both flags so Connect will contact the gateway again and Login will no longer be
        /// skipped. Token and the heartbeat thread are left alone, and Beat stops sending on its
        /// own because it checks the flags.
        /// </summary>
        public override void OnClose(CT2Connection lpConnection)
        {
            Log("OnClose.");
            IsLogin = false;
            IsConnect = false;
        }

        public override void OnConnect(CT2Connection lpConnection)
        {
            Log("OnConnect.");
        }

        /// <summary>
        /// OnReceivedBiz and OnReceivedBizEx only log. All reply handling happens in
        /// OnReceivedBizMsg.
        /// </summary>
        public override void OnReceivedBiz(CT2Connection lpConnection, int hSend, string lppStr, CT2UnPacker lppUnPacker, int nResult)
        {
            Log("OnReceivedBiz.");
        }

        public override void OnReceivedBizEx(CT2Connection lpConnection, int hSend, CT2RespondData lpRetData, string lppStr, CT2UnPacker lppUnPacker, int nResult)
        {
            Log("OnReceivedBizEx.");
        }

        /// <summary>
        /// Handles every reply in one pass: it reads the transport error, reads the header dataset
        /// for business status and row count, moves to the data dataset, then runs the branch for
        /// the function number. Each branch builds the return object and raises its event.
        /// </summary>
        public override unsafe void OnReceivedBizMsg(CT2Connection lpConnection, int hSend, CT2BizMessage lpMsg)
        {
            Log(string.Format("OnReceivedBizMsg. functionCode:{0}", lpMsg.GetFunction().ToString()));

            int ufxErrorCode = lpMsg.GetErrorNo();
            int functionCode = lpMsg.GetFunction();
            int requestID = lpMsg.GetPacketId();

            // 网络层错误
            if (ufxErrorCode != 0)
            {
                string log = string.Format("net error OnReceivedBizMsg! functionCode:{0} returnCode:{1} msgFunction:{2}", functionCode.ToString(), lpMsg.GetReturnCode().ToString(), lpMsg.GetFunction().ToString());
                Log(log);
                return;
            }

            int contentLen;
            // GetContent returns a pointer to the reply body and writes its length through the
            // address of contentLen. The unpacker is built over that same region.
            void* content = lpMsg.GetContent(&contentLen);

            CT2UnPacker q = new CT2UnPacker(content, (uint)contentLen);

            // Dataset 0 is the header holding ErrorCode, ErrorMsg, MsgDetail and DataCount. It is
            // read before switching datasets because the fields are looked up by name in the
            // current dataset.
            q.SetCurrentDatasetByIndex(0);
            // 业务上的错误
            int bizErrorCode = q.GetInt("ErrorCode");
            string bizErrorMsg = q.GetStr("ErrorMsg");
            string bizMsgDetail = q.GetStr("MsgDetail");
            int dataCount = q.GetInt("DataCount");
            // A business error is logged but does not stop processing. The branches below still
            // run and raise their events with the nonzero ErrorCode, so subscribers must check it.
            if (bizErrorCode != 0)
            {
                string log = string.Format("business error OnReceivedBizMsg! functionCode:{0} errorCode:{1} errorMsg:{2}", functionCode.ToString(), bizErrorCode.ToString(), bizErrorMsg + " [details]:" + bizMsgDetail);
                Log(log);
            }

            // 重置到明细集, 尝试读取数据
            q.SetCurrentDatasetByIndex(1);

            // Each branch is a separate if rather than part of an else chain, but only one can
            // match a given function number. The heartbeat reply is only logged.
            if (10000 == functionCode)
            {
                Log(string.Format("Beat returned. token:{0}", Token));
            }
            //当返回的功能号为10001时，表示登录返回的数据
            if (10001 == functionCode)
            {
                // Login succeeds only when the business error code is 0. On success the token and
                // version are read from the data row and the heartbeat starts before subscribers
                // hear of it, so a handler may send requests at once.
                IsLogin = (bizErrorCode == 0);
                if (IsLogin == true)
                {
                    Token = q.GetStr("user_token");
                    VersionNo = q.GetStr("version_no");
                    StartBeat();
                }
                Log(string.Format("Login returned. isLogin:{0} token:{1} requestID:{2}", IsLogin, Token, requestID.ToString()));
                // Each event call is wrapped so that a subscriber's exception is logged rather
                // than thrown into the SDK callback. That also lets q.Dispose at the end of the
                // method run.
                try
                {
                    onLoginResultArrived(new LoginReturn()
                    {
                        RequestID = requestID,
                        IsSuccess = IsLogin,
                        ErrorCode = bizErrorCode,
                        ErrorMsg = bizErrorMsg,
                    });
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }

            //当返回的功能号为10002时，表示退出返回的数据 
            if (10002 == functionCode)
            {
                // Logout state is torn down only when the business error code is 0. A failed
                // logout leaves the session, token and heartbeat running.
                bool logoutResult = (bizErrorCode == 0);
                if (logoutResult == true)
                {
                    StopBeat();
                    Token = "";
                    VersionNo = "";
                    IsLogin = false;
                }
                Log(string.Format("Logout returned. isLogin:{0} token:{1} requestID:{2}", IsLogin, Token, requestID.ToString()));
                try
                {
                    onLogoutResultArrived(new LogoutReturn()
                    {
                        RequestID = requestID,
                        IsSuccess = logoutResult,
                        ErrorCode = bizErrorCode,
                        ErrorMsg = bizErrorMsg,
                    });
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }

            //当返回的功能号为10003时，表示修改密码返回的数据 
            if (10003 == functionCode)
            {
                Log(string.Format("ChangePassword returned. requestID:{0}", requestID.ToString()));
                try
                {
                    // Success is taken from the header error code alone. The change-password reply
                    // has no data row to read.
                    onChangePasswordResultArrived(new ChangePasswordReturn()
                    {
                        RequestID = requestID,
                        IsSuccess = (bizErrorCode == 0),
                        ErrorCode = bizErrorCode,
                        ErrorMsg = bizErrorMsg,
                    });
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }

            //当返回的功能号为30001时，表示查询账号返回的数据 
            if (30001 == functionCode)
            {
                // Uses the header's DataCount as both the list capacity and the loop bound, so the
                // event's DataCount and DataList.Count agree.
                List<AccountRaw> accounts = new List<AccountRaw>(dataCount);
                for (long i = 1; i <= dataCount; i++)
                {
                    // The cast to int is needed because the loop counter is a long.
                    q.Go((int)i);
                    AccountRaw account = new AccountRaw()
                    {
                        Code = q.GetStr("account_code"),
                        Name = q.GetStr("account_name"),
                        Type = q.GetStr("account_type")
                    };
                    accounts.Add(account);

                    // Each row is logged as it is read, and the summary line follows after the
                    // loop.
                    Log<AccountRaw>("AccounrRaw obj:{0}", account);
                }
                Log(string.Format("QueryAccountInfo returned. dataCount:{0} requestID:{1}", dataCount.ToString(), requestID.ToString()));
                try
                {
                    onAccountListDataArrived(new QueryAccountListReturn()
                    {
                        RequestID = requestID,
                        ErrorCode = bizErrorCode,
                        ErrorMsg = bizErrorMsg,
                        DataCount = dataCount,
                        DataList = accounts,
                    });
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }

            //当返回的功能号为30002时，表示查询账户返回的数据 
            if (30002 == functionCode)
            {
                // Reads one AssetRaw per row from the same dataset-1 cursor, in the same
                // 1-to-DataCount loop as the account list.
                List<AssetRaw> assets = new List<AssetRaw>(dataCount);
                for (long i = 1; i <= dataCount; i++)
                {
                    q.Go((int)i);
                    AssetRaw asset = new AssetRaw()
                    {
                        CapitalAccount = q.GetStr("capital_account"),
                        AccountCode = q.GetStr("account_code"),
                        AssetNo = q.GetStr("asset_no"),
                        AssetName = q.GetStr("asset_name"),
                    };
                    assets.Add(asset);

                    Log<AssetRaw>("AssetRaw obj:{0}", asset);
                }
                Log(string.Format("QueryAssetInfo returned. dataCount:{0} requestID:{1}", dataCount.ToString(), requestID.ToString()));
                try
                {
                    onAssetListDataArrived(new QueryAssetListReturn()
                    {
                        RequestID = requestID,
                        ErrorCode = bizErrorCode,
                        ErrorMsg = bizErrorMsg,
                        DataCount = dataCount,
                        DataList = assets,
                    });
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }

            //当返回的功能号为91001时，表示委托返回的数据 只返回一条
            if (91001 == functionCode)
            {
                // An order insert returns a single row, so the fields are read from the current
                // row of dataset 1 without calling Go.
                OrderInsertReturnRaw data = new OrderInsertReturnRaw()
                {
                    BatchNo = q.GetInt("batch_no"),
                    OrderNo = q.GetInt("entrust_no"),
                    OrderSysID = q.GetInt("extsystem_id"),
                    FailCode = q.GetInt("entrust_fail_code"),
                    FailCause = q.GetStr("fail_cause"),
                    RiskSerialNo = q.GetInt("risk_serial_no"),
                };
                // requestID is joined into the format string rather than passed as an argument, so
                // {0} is left for the data object.
                Log<OrderInsertReturnRaw>("OrderInsert returned. {0} requestID:" + requestID.ToString(), data);

                try
                {
                    onOrderInsertDataArrived(new OrderInsertReturn()
                    {
                        RequestID = requestID,
                        Data = data,
                        ErrorCode = bizErrorCode,
                        ErrorMsg = bizErrorMsg,
                        DataCount = dataCount
                    });
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }

            //当返回的功能号为31001时，表示委托持仓返回的数据 
            if (31001 == functionCode)
            {
                // Each hold row carries volumes, queued and same-day buy and sell figures, fees
                // and costs. market_no is parsed from its decimal string back into UFX_Market, the
                // reverse of InsertOrder.
                List<HoldRaw> holds = new List<HoldRaw>(dataCount);
                for (long i = 1; i <= dataCount; i++)
                {
                    q.Go((int)i);
                    HoldRaw hold = new HoldRaw()
                    {
                        AccountCode = q.GetStr("account_code"),
                        AssetNo = q.GetStr("asset_no"),
                        HoldSeat = q.GetStr("hold_seat"),
                        InverstType = q.GetStr("invest_type"),
                        Vol = q.GetInt("current_amount"),
                        Enable = q.GetInt("enable_amount"),
                        StockCode = q.GetStr("stock_code"),
                        Market = (UFX_Market)int.Parse(q.GetStr("market_no")),
                        QueuedBuyAmt = q.GetDouble("pre_buy_balance"),
                        QueuedBuyVol = q.GetInt("pre_buy_amount"),
                        QueuedSellAmt = q.GetDouble("pre_sell_balance"),
                        QueuedSellVol = q.GetInt("pre_sell_amount"),
                        TodayBuyVol = q.GetInt("today_buy_amount"),
                        TodayBuyAmt = q.GetDouble("today_buy_balance"),
                        TodaySellVol = q.GetInt("today_sell_amount"),
                        TodaySellAmt = q.GetDouble("today_sell_balance"),
                        TodayBuyFee = q.GetDouble("today_buy_fee"),
                        TodaySellFee = q.GetDouble("today_sell_fee"),
                        CurrentCost = q.GetDouble("current_cost"),
                        BeginCost = q.GetDouble("begin_cost"),
                    };
                    holds.Add(hold);

                    Log<HoldRaw>("HoldRaw obj:{0}", hold);
                }
                Log(string.Format("QueryHold returned. dataCount:{0} requestID:{1}", dataCount.ToString(), requestID.ToString()));
                try
                {
                    onQueryHoldDataArrived(new QueryHoldListReturn()
                    {
                        RequestID = requestID,
                        ErrorCode = bizErrorCode,
                        ErrorMsg = bizErrorMsg,
                        DataCount = dataCount,
                        DataList = holds,
                    });
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }

            //当返回的功能号为32001时，表示委托查询返回的数据 
            if (32001 == functionCode)
            {
                // Price type and status come from the first character of their string fields, the
                // reverse of the char cast used when sending.
                List<OrderRaw> orders = new List<OrderRaw>(dataCount);
                for (long i = 1; i <= dataCount; i++)
                {
                    q.Go((int)i);
                    OrderRaw order = new OrderRaw()
                    {
                        OrderDate = q.GetInt("entrust_date"),
                        OrderTime = q.GetInt("entrust_time"),
                        OperatorID = q.GetStr("operator_no"),
                        BatchNo = q.GetInt("batch_no"),
                        OrderNo = q.GetInt("entrust_no"),
                        ReportNo = q.GetStr("report_no"),
                        OrderSysID = q.GetInt("extsystem_id"),
                        Remark = q.GetStr("third_reff"),
                        AccountCode = q.GetStr("account_code"),
                        AssetCode = q.GetStr("asset_no"),
                        StockHolderID = q.GetStr("stockholder_id"),
                        ReportSeat = q.GetStr("report_seat"),
                        Market = (UFX_Market)int.Parse(q.GetStr("market_no")), // 交易市场
                        StockCode = q.GetStr("stock_code"),
                        Direction = (UFX_Direction)int.Parse(q.GetStr("entrust_direction")), // 委托方向
                        PriceType = (UFX_PriceType)q.GetStr("price_type")[0], // 类型
                        Price = q.GetDouble("entrust_price"),  // 价格
                        Vol = q.GetInt("entrust_amount"),  // 量
                        BuyFrozen = q.GetDouble("pre_buy_frozen_balance"),
                        SellBalance = q.GetDouble("pre_sell_balance"),
                        ConfirmNo = q.GetStr("confirm_no"),
                        Status = (UFX_OrderStatus)q.GetStr("entrust_state")[0], // 状态
                        FirstDealTime = q.GetInt("first_deal_time"),
                        DealTotalVol = q.GetInt("deal_amount"),  // 委托已成交量
                        DealTotalBalance = q.GetDouble("deal_balance"),  // 委托已成交额
                        DealAvgPrice = q.GetDouble("deal_price"),  // 委托已成交均价
                        DealTimes = q.GetInt("deal_times"),
                        CancelVol = q.GetInt("withdraw_amount"),  // 委托已撤销量
                        WithDrawCause = q.GetStr("withdraw_cause"),
                        Reason = q.GetStr("withdraw_cause"),
                        Description = q.GetStr("position_str"),
                        ExchangeReportNo = q.GetStr("exchange_report_no"),
                    };
                    orders.Add(order);

                    Log<OrderRaw>("OrderRaw obj:{0}", order);
                }
                Log(string.Format("QueryOrder returned. dataCount:{0} requestID:{1}", dataCount.ToString(), requestID.ToString()));
                try
                {
                    onQueryOrderDataArrived(new QueryOrderListReturn()
                    {
                        RequestID = requestID,
                        ErrorCode = bizErrorCode,
                        ErrorMsg = bizErrorMsg,
                        DataCount = dataCount,
                        DataList = orders,
                    });
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }

            //当返回的功能号为33001时，表示成交返回的数据 
            if (33001 == functionCode)
            {
                // Built without a preset capacity, unlike the account, asset, hold and order
                // lists, but it is filled by the same 1-to-DataCount row loop.
                List<DealRaw> deals = new List<DealRaw>();
                for (long i = 1; i <= dataCount; i++)
                {
                    q.Go((int)i);
                    DealRaw deal = new DealRaw()
                    {
                        Date = q.GetInt("deal_date"),
                        Time = q.GetInt("deal_time"),
                        DealNo = q.GetStr("deal_no"),
                        OrderNo = q.GetInt("entrust_no"),
                        OrderSysID = q.GetInt("extsystem_id"),
                        OrderRemark = q.GetStr("third_reff"),
                        AccountCode = q.GetStr("account_code"),
                        AssetCode = q.GetStr("asset_no"),
                        InstanceNo = q.GetStr("instance_no"),
                        StockHolderID = q.GetStr("stockholder_id"),
                        Market = (UFX_Market)int.Parse(q.GetStr("market_no")),
                        StockCode = q.GetStr("stock_code"),
                        Direction = (UFX_Direction)int.Parse(q.GetStr("entrust_direction")),
                        DealAmt = q.GetInt("deal_amount"),
                        Price = q.GetDouble("deal_price"),
                        DealBalance = q.GetDouble("deal_balance"),
                        Cost = q.GetDouble("total_fee"),
                        Descrption = q.GetStr("position_str"),
                    };
                    deals.Add(deal);

                    Log<DealRaw>("DealRaw obj:{0}", deal);
                }
                Log(string.Format("QueryDeal returned. dataCount:{0} requestID:{1}", dataCount.ToString(), requestID.ToString()));
                try
                {
                    onQueryDealDataArrived(new QueryDealListReturn()
                    {
                        RequestID = requestID,
                        ErrorCode = bizErrorCode,
                        ErrorMsg = bizErrorMsg,
                        DataCount = dataCount,
                        DataList = deals,
                    });
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }

            //当返回的功能号为35003时，表示当前账户资产返回的数据 
            if (35003 == functionCode)
            {
                // Each row is one account's asset snapshot: total asset, NAV, balances, margin
                // figures and holdings by asset class, all read as doubles.
                List<AccountAssetRaw> accountAssets = new List<AccountAssetRaw>();
                for (long i = 1; i <= dataCount; i++)
                {
                    q.Go((int)i);
                    AccountAssetRaw accountAsset = new AccountAssetRaw()
                    {
                        AccountCode = q.GetStr("account_code"),
                        CurrencyCode = q.GetStr("currency_code"),
                        TotalAsset = q.GetDouble("total_asset"),
                        Nav = q.GetDouble("nav"),
                        YesterdayNav = q.GetDouble("yesterday_nav"),
                        CurrentBalance = q.GetDouble("current_balance"),
                        BeginBalance = q.GetDouble("begin_balance"),
                        FutuDepositBalance = q.GetDouble("futu_deposit_balance"),
                        OccupyDepositBalance = q.GetDouble("occupy_deposit_balance"),
                        FutuAsset = q.GetDouble("futu_asset"),
                        StockAsset = q.GetDouble("stock_asset"),
                        BondAsset = q.GetDouble("bond_asset"),
                        FundAsset = q.GetDouble("fund_asset"),
                        RepoAsset = q.GetDouble("repo_asset"),
                        OtherAsset = q.GetDouble("other_asset"),
                        FundShare = q.GetDouble("fund_share"),
                        FundNetShare = q.GetDouble("fund_net_asset"),
                        PayAbleBalance = q.GetDouble("payable_balance"),
                        ReceivableBalance = q.GetDouble("receivable_balance")
                    };
                    accountAssets.Add(accountAsset);

                    Log<AccountAssetRaw>("AccountAssetRaw obj:{0}", accountAsset);
                }
                Log(string.Format("QueryAccountAsset returned. dataCount:{0} requestID:{1}", dataCount.ToString(), requestID.ToString()));
                try
                {
                    onQueryAccountAssetDataArrived(new QueryAccountAssetReturn()
                    {
                        RequestID = requestID,
                        ErrorCode = bizErrorCode,
                        ErrorMsg = bizErrorMsg,
                        DataCount = dataCount,
                        DataList = accountAssets,
                    });
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }

            //当返回的功能号为91102/91101时，表示指定委托撤单/批量撤单返回的数据 
            if (91102 == functionCode || 91101 == functionCode)
            {
                // On a business error the row is still read for entrust_no and stock_code, but
                // SuccessFlag is forced to "2" and FailCause takes the header error message in
                // place of the row's own fields.
                bool isCancelSuccess = (bizErrorCode == 0);
                OrderCancelReturnRaw data = new OrderCancelReturnRaw()
                {
                    OrderNo = q.GetInt("entrust_no"),  // 委托编号
                    StockCode = q.GetStr("stock_code"),  // 证券代码
                    SuccessFlag = isCancelSuccess ? q.GetStr("success_flag") : "2",  // 成功标志
                    FailCause = isCancelSuccess ? q.GetStr("fail_cause") : bizErrorMsg  // 失败原因
                };
                // requestID is joined into the format string, so {0} still refers to the cancel
                // data object.
                Log<OrderCancelReturnRaw>("WithDraw returned. {0} requestID:" + requestID.ToString(), data);
                try
                {
                    onOrderCancelDataArrived(new OrderCancelReturn()
                    {
                        RequestID = requestID,
                        Data = data,
                        ErrorCode = bizErrorCode,
                        ErrorMsg = bizErrorMsg,
                        DataCount = dataCount
                    });
                }
                catch (Exception ex)
                {
                    LogException(ex);
                }
            }

            //释放资源
            q.Dispose();
        }

        /// <summary>
        /// OnRegister, OnSafeConnect and OnSent only log. Connection state is set by Connect and
        /// OnClose, not by these callbacks.
        /// </summary>
        public override void OnRegister(CT2Connection lpConnection)
        {
            Log("OnRegister.");
        }

        public override void OnSafeConnect(CT2Connection lpConnection)
        {
            Log("OnSafeConnect.");
        }

        public override unsafe void OnSent(CT2Connection lpConnection, int hSend, void* lpData, int nLength, int nQueuingData)
        {
            Log("OnSent.");
        }
        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Disposes the connection first, then aborts the heartbeat thread, and swallows every
        /// exception. On a second call conn is already null, so the NullReferenceException is
        /// caught and the call does nothing.
        /// </summary>
        public void Dispose()
        {
            try
            {
                conn.Dispose();
                conn = null;
                if (beatThread != null)
                {
                    // The thread is aborted only if it is still running, meaning a logout reply
                    // has not already stopped it.
                    beatThread.Abort();
                    beatThread = null;
                }
            }
            catch { }
        }

        #endregion
    }
}
