/*
 * Wraps a trading-server connection so callers can log in, query account data and send, modify and
 * cancel orders, and get the replies back as typed events. Each public request method builds a
 * NetInfo envelope, puts a serialized payload into its infoT field and passes it to the nested
 * TradeConnection. Every incoming message goes through conn_OnReceiveMessage, which picks a branch
 * by command code, parses infoT into a model object and raises the matching event. TradeConnection
 * either runs its own socket through ClientConnectionBase or attaches to an existing connection
 * and forwards that connection's traffic and state changes. The LoginUser set by a successful
 * login reply is read by every query and order request, so a successful Login must come first.
 */
using CommonClassLib;
using CommonClassLib.Log;
using Log = CommonClassLib.Log;
using GroupTradeLib.Models;
using HPSocketCS;
using System;
using System.Collections.Generic;

namespace GroupTradeLib
{
    /// <summary>
    /// One client per trading login. The two constructors choose between owning a socket and
    /// sharing another connection.
    /// </summary>
    public class TradeClient:IDisposable
    {
        #region member field
        /// <summary>
        /// 客户端类型
        /// </summary>
        private const string USER_TYPE = "0";
        /// <summary>
        /// Sent as the login envelope's todayCanUse and as each new order's FIsRiskOrder.
        /// </summary>
        private const string CLIENT_SIGN = "C";
        /// <summary>
        /// Every branch that reports success compares errorCode with this value: login, logout,
        /// order, modify and cancel replies.
        /// </summary>
        private const string SUCCESS_RETURN = "00000";
        /// <summary>
        /// Log category for every entry in this file, including those written by the nested
        /// connection class.
        /// </summary>
        private const string LOG_KEY = "tractor_conn";
        /// <summary>
        /// 是否压缩传输
        /// </summary>
        protected bool IsZip;
        /// <summary>
        /// 网络通讯对象
        /// </summary>
        protected TradeConnection conn;
        /// <summary>
        /// Public field. Only the first constructor fills it; otherwise SetOwner does. Connect
        /// reads Owner.LoginUser for its log line.
        /// </summary>
        public TradeMember Owner;
        public string IP { get; protected set; }
        public int Port { get; protected set; }
        /// <summary>
        /// Set only by a successful LOGIN reply and cleared to empty when the network breaks.
        /// Queries and orders read it, so requests sent before login carry no user.
        /// </summary>
        public string LoginUser { get; protected set; }
        public string UserName { get; protected set; }
        /// <summary>
        /// 是否已连接
        /// </summary>
        internal bool IsConnect { get; set; }
        
        #endregion

        #region event define
        /// <summary>
        /// 连接成功
        /// </summary>
        public event EventHandler OnConnected = (a, e) => { };
        /// <summary>
        /// 连接断开
        /// </summary>
        public event EventHandler OnNetBroken = (a, e) => { };
        /// <summary>
        /// 登录应答到达
        /// </summary>
        public event Action<TradeClient,bool, string> OnLoginResultArrived = (a,e,g) => { };
        /// <summary>
        /// 查询资产应答到达
        /// </summary>
        public event Action<TradeClient,List<AccountResponseInfo>> OnQueryAssetArrived = (a,e) => { };
        /// <summary>
        /// 查询委托应答到达
        /// </summary>
        public event Action<TradeClient,List<OrderResponseInfo>> OnQueryOrderArrived = (a,e) => { };
        /// <summary>
        /// 查询持仓应答到达
        /// </summary>
        public event Action<TradeClient,List<HoldDetailResponseInfo>> OnQueryHoldArrived = (a,e) => { };
        /// <summary>
        /// 查询成交应答到达
        /// </summary>
        public event Action<TradeClient,List<FilledResponseInfo>> OnQueryDealArrived = (a,e) => { };
        /// <summary>
        /// 收到交易应答
        /// </summary>
        public event Action<TradeClient, bool, string, OrderResponseInfo> OnOrderResponseArrived = (a,e,g,h) => { };
        /// <summary>
        /// 修改订单应答到达
        /// </summary>
        public event Action<TradeClient,bool, string, OrderResponseInfo> OnOrderModifyResponseArrived = (a,e,g,h) => { };
        /// <summary>
        /// 系统号到达
        /// </summary>
        public event Action<TradeClient,OrderInfo, string, string> OnOrderSystemNoArrived = (a,e,g,h) => { };
        /// <summary>
        /// 订单状态到达
        /// </summary>
        public event Action<TradeClient,OrderStatusInfo, string, string> OnOrderStatusArrived = (a,e,g,h) => { };
        /// <summary>
        /// 资产信息到达
        /// </summary>
        public event Action<TradeClient,AccountInfo, string, string> OnOrderAssetArrived = (a,e,g,h) => { };
        /// <summary>
        /// 成交信息到达
        /// </summary>
        public event Action<TradeClient,FilledResponseInfo> OnOrderDealArrived = (a,e) => { };
        /// <summary>
        /// 持仓信息到达
        /// </summary>
        public event Action<TradeClient,OrderStatusInfo> OnOrderHoldArrived = (a,e) => { };
        /// <summary>
        /// 撤销应答到达
        /// </summary>
        public event Action<TradeClient,bool, string, CancelResponseInfo, string> OnOrderCancelResponseArrived = (a, e, g, h, m) => { };
        #endregion

        #region ctor
        /// <summary>
        /// 构造交易客户端
        /// </summary>
        /// <param name="ip">服务器IP地址</param>
        /// <param name="port">服务器端口</param>
        /// <param name="isZip">是否压缩
        /// </param>
        public TradeClient(TradeMember owner, string ip = "192.168.1.206", int port = 9787, bool isZip = false)
        {
            // Settings are kept on the client as well, because the connection gets its own copies
            // and the client exposes IP and Port.
            this.IP = ip;
            this.Port = port;
            this.IsZip = isZip;
            Owner = owner;

            this.conn = new TradeConnection(ip, port, isZip);
            // Only this own-socket path turns on the base reconnect flag. The attaching
            // constructor leaves it as the base sets it.
            this.conn.reconnectFlag = true;

            // These three subscriptions carry every decoded message and connection change into the
            // handlers below. Dispose removes the same three.
            this.conn.OnReceiveMessage += conn_OnReceiveMessage;
            this.conn.OnConnected += conn_OnConnected;
            this.conn.OnNetBroken += conn_OnNetBroken;
        }

        /// <summary>
        /// Shares an existing connection. Address, port and compression are copied from it, and
        /// Owner stays null until SetOwner is called.
        /// </summary>
        public TradeClient(ClientConnectionBase connBase)
        {
            IP = connBase.serverIp;
            Port = connBase.serverPort;
            IsZip = connBase.isCompress;

            this.conn = new TradeConnection(IP, Port, IsZip, connBase);

            this.conn.OnReceiveMessage += conn_OnReceiveMessage;
            this.conn.OnConnected += conn_OnConnected;
            this.conn.OnNetBroken += conn_OnNetBroken;
        }
        #endregion

        /// <summary>
        /// Only the first assignment takes effect. Later calls are ignored while Owner is non-null.
        /// </summary>
        public void SetOwner(TradeMember owner) { if (Owner == null) Owner = owner; }
        #region interface
        /// <summary>
        /// 启动连接
        /// </summary>
        public void Connect()
        {
            // In attach mode this does nothing. The shared connection's own connect event is what
            // reaches OnConnected.
            this.conn.Connect();
            Log.LogManagement.Log(LOG_KEY, Level.INFO, "Connect invoked. member:{0}", Owner.LoginUser);
        }
        /// <summary>
        /// 执行用户登录
        /// </summary>
        /// <param name="userName">登录用户名</param>
        /// <param name="password">登录密码</param>
        public void Login(string userName, string password)
        {
            // The roles of clientNo and todayCanUse differ by command. Here clientNo carries
            // USER_TYPE and todayCanUse carries CLIENT_SIGN, while order commands put the login
            // user and USER_TYPE in them.
            NetInfo login = new NetInfo();
            login.code = CommandCode.LOGIN;
            login.todayCanUse = CLIENT_SIGN;
            login.clientNo = USER_TYPE;

            LoginInfo info = new LoginInfo();
            info.userId = userName;
            info.userPwd = password;
            info.userType = USER_TYPE;
            login.infoT = info.MyToString();

            // The reply comes back later through the LOGIN branch of conn_OnReceiveMessage. That
            // branch sets LoginUser and UserName and raises OnLoginResultArrived.
            this.conn.sendData(login);
            Log.LogManagement.Log(LOG_KEY, Level.INFO, "Login invoked. user:{0}", userName);
        }

        /// <summary>
        /// 执行交易员声明注销操作，等同于关闭连接。
        /// </summary>
        public void Logout(string loginUser)
        {
            // Uses the loginUser argument, not the LoginUser property. A successful reply raises
            // OnLoginResultArrived with false and an empty message.
            NetInfo info = new NetInfo();
            info.code = CommandCode.UNLOGIN;
            info.clientNo = loginUser;
            info.todayCanUse = USER_TYPE;
            this.conn.sendData(info);
            Log.LogManagement.Log(LOG_KEY, Level.INFO, "Logout invoked. {0}", info);
        }
        /// <summary>
        /// 查询账户资金情况
        /// </summary>
        public void QueryAsset()
        {
            // The reply is parsed in the ACCOUNTSEARCH branch and delivered as a list through
            // OnQueryAssetArrived.
            NetInfo noInfo = new NetInfo();
            noInfo.code = CommandCode.ACCOUNTSEARCH;
            noInfo.accountNo = LoginUser;
            noInfo.clientNo = USER_TYPE;
            this.conn.sendData(noInfo);//发送查询命令
            Log.LogManagement.Log(LOG_KEY, Level.INFO, "QueryAsset invoked. {0}", noInfo);
        }
        /// <summary>
        /// 查询账户委托状况
        /// </summary>
        public void QueryOrder()
        {
            NetInfo noInfo = new NetInfo();
            noInfo.code = CommandCode.ORDERSEARCH;
            noInfo.accountNo = LoginUser;
            noInfo.clientNo = USER_TYPE;
            noInfo.todayCanUse = "L";
            noInfo.systemCode = "100";//系统编号，用于确定账户体系记录范围

            // The same LoginUser goes into both the envelope account and the payload user. The
            // reply arrives through OnQueryOrderArrived.
            OrderSearchInfo info = new OrderSearchInfo();
            info.userId = LoginUser;

            noInfo.infoT = info.MyToString();
            this.conn.sendData(noInfo);//发送查询命令
            Log.LogManagement.Log(LOG_KEY, Level.INFO, "QueryOrder invoked. {0}", noInfo);
        }
        /// <summary>
        /// 查询账户成交情况
        /// </summary>
        public void QueryDeal()
        {
            NetInfo noInfo = new NetInfo();
            noInfo.code = CommandCode.FILLEDSEARCH;
            noInfo.accountNo = LoginUser;
            noInfo.clientNo = USER_TYPE;

            // The reply arrives through OnQueryDealArrived.
            FilledSearchInfo info = new FilledSearchInfo();
            info.userId = LoginUser;
            noInfo.infoT = info.MyToString();
            this.conn.sendData(noInfo);//发送查询命令
            Log.LogManagement.Log(LOG_KEY, Level.INFO, "QueryDeal invoked. {0}", noInfo);
        }
        /// <summary>
        /// 查询账户持仓情况
        /// </summary>
        public void QueryHold()
        {
            NetInfo noInfo = new NetInfo();
            noInfo.code = CommandCode.OPENDETAIL;
            noInfo.accountNo = LoginUser;
            noInfo.clientNo = USER_TYPE;

            // Unlike the order and deal queries, this payload names the account through accountNo
            // instead of userId. The reply arrives through OnQueryHoldArrived.
            OpenSearchInfo info = new OpenSearchInfo();
            info.accountNo = LoginUser;
            noInfo.infoT = info.MyToString();
            this.conn.sendData(noInfo);//发送查询命令
            Log.LogManagement.Log(LOG_KEY, Level.INFO, "QueryHold invoked. {0}", noInfo);
        }
        /// <summary>
        /// 发送报单命令
        /// </summary>
        /// <param name="assetAccount">报单账户的资金账户</param>
        /// <param name="exchangeCode">报单交易所代码</param>
        /// <param name="localNo">报单本地编号</param>
        /// <param name="instrument">报单合约编号</param>
        /// <param name="volume">报单手数</param>
        /// <param name="price">报单价格</param>
        /// <param name="priceType">报单价格类型</param>
        /// <param name="tradeDirection">报单交易方向</param>
        public void InsertOrder(string assetAccount, string exchangeCode,
            string localNo,
            string instrument,
            string volume,
            string price,
            string priceType,
            string tradeDirection)
        {
            // All values are passed through as strings with no checks. localNo travels as
            // localSystemCode, which the ORDER reply branch copies into localNo when the reply has
            // no payload.
            NetInfo noInfo = new NetInfo();
            noInfo.accountNo = assetAccount;
            noInfo.code = CommandCode.ORDER;
            noInfo.clientNo = LoginUser;
            noInfo.todayCanUse = USER_TYPE;
            noInfo.exchangeCode = exchangeCode;
            noInfo.localSystemCode = localNo;

            OrderInfo order = new OrderInfo();
            // The payload copies exchange, account and user from the envelope so both carry the
            // same values. validDate is always sent as "1".
            order.exchangeCode = noInfo.exchangeCode;
            order.validDate = "1";
            order.code = instrument;
            order.orderNumber = volume;
            order.orderPrice = price;
            order.priceType = priceType;
            order.buySale = tradeDirection;

            order.FIsRiskOrder = CLIENT_SIGN;
            order.accountNo = noInfo.accountNo;
            order.userId = noInfo.clientNo;
            noInfo.infoT = order.MyToString();

            this.conn.sendData(noInfo);//发送报单命令 
            Log.LogManagement.Log(LOG_KEY, Level.INFO, "InsertOrder invoked. {0}", noInfo);
        }
        /// <summary>
        /// 修改指定委托参数
        /// </summary>
        /// <param name="assetAccount">相关委托的资金账户</param>
        /// <param name="exchangeCode">相关委托的交易所代码</param>
        /// <param name="localNo">相关委托的本地编号</param>
        /// <param name="instrument">相关合约编号</param>
        /// <param name="orderNo">相关委托的委托编号</param>
        /// <param name="systemNo">相关委托的交易所编号</param>
        /// <param name="tradeDireciton">相关委托的交易方向</param>
        /// <param name="originalPrice">相关委托的原始价格</param>
        /// <param name="originalVolume">相关委托的原始手数</param>
        /// <param name="filledNum">相关委托的已经成交手数</param>
        /// <param name="newPrice">相关委托的新价格</param>
        /// <param name="newVolume">相关委托的新手数</param>
        public void ModifyOrder(string assetAccount, string exchangeCode,
            string localNo,
            string instrument,
            string orderNo,
            string systemNo,
            string tradeDireciton,
            string originalPrice,
            string originalVolume,
            string filledNum,
            string newPrice,
            string newVolume)
        {
            // New price and volume go into the modify fields, and original price, volume and
            // filled count go into the order fields. Trigger prices are fixed at "0.0" and
            // priceType and tradeType at "1".
            NetInfo noInfo = new NetInfo();
            noInfo.code = CommandCode.MODIFY;
            noInfo.clientNo = LoginUser;
            noInfo.todayCanUse = USER_TYPE;
            noInfo.exchangeCode = exchangeCode;
            noInfo.systemCode = systemNo;
            noInfo.localSystemCode = localNo;
            noInfo.accountNo = assetAccount;

            ModifyInfo modify = new ModifyInfo();
            modify.accountNo = noInfo.accountNo;
            modify.buySale = tradeDireciton;
            modify.code = instrument;
            modify.exchangeCode = exchangeCode;
            modify.filledNumber = filledNum;
            modify.modifyNumber = newVolume;
            modify.modifyPrice = newPrice;
            modify.modifyTriggerPrice = "0.0";
            modify.orderNo = orderNo;
            modify.orderNumber = originalVolume;
            modify.orderPrice = originalPrice;
            modify.priceType = "1";
            modify.tradeType = "1";
            modify.triggerPrice = "0.0";
            modify.userId = noInfo.clientNo;
            noInfo.infoT = modify.MyToString();

            // The reply arrives through the MODIFY branch and OnOrderModifyResponseArrived.
            this.conn.sendData(noInfo);
            Log.LogManagement.Log(LOG_KEY, Level.INFO, "ModifyOrder invoked. {0}", noInfo);
        }
        /// <summary>
        /// 撤销指定委托。
        /// </summary>
        /// <param name="systemNo">相关委托的系统编号</param>
        /// <param name="orderNo">相关委托的委托编号</param>
        /// <param name="localNo">相关委托的本地编号</param>
        /// <param name="exchangeCode">相关委托的交易所代码</param>
        /// <param name="accountNo">相关委托的资金账户</param>
        /// <param name="order">相关委托的其它简要信息</param>
        public void CancelOrder(string systemNo, string orderNo, string localNo, string exchangeCode, string accountNo, OrderSimple order)
        {
            // The order argument must be non-null, because instrument, direction and filled volume
            // are read from it. The other identifiers come from the arguments.
            NetInfo noInfo = new NetInfo();
            noInfo.code = CommandCode.CANCEL;
            noInfo.clientNo = LoginUser;
            noInfo.todayCanUse = USER_TYPE;
            noInfo.exchangeCode = exchangeCode;
            noInfo.systemCode = systemNo;
            noInfo.localSystemCode = localNo;
            noInfo.accountNo = accountNo;

            CancelInfo cancel = new CancelInfo();
            cancel.code = order.Instrument;
            cancel.buySale = order.TradeDirection;
            cancel.accountNo = noInfo.accountNo;
            cancel.userId = noInfo.clientNo;
            cancel.orderNo = orderNo;
            cancel.systemNo = systemNo;
            cancel.exchangeCode = noInfo.exchangeCode;
            cancel.filledNumber = order.DealVolume;
            noInfo.infoT = cancel.MyToString();

            this.conn.sendData(noInfo);
            Log.LogManagement.Log(LOG_KEY, Level.INFO, "CancelOrder invoked. {0}", noInfo);
        }
        /// <summary>
        /// 释放连接及其事件绑定
        /// </summary>
        public void Dispose()
        {
            // Unsubscribing before disposing the connection keeps late connection callbacks from
            // reaching this client. In attach mode the shared connection itself stays open.
            this.conn.OnReceiveMessage -= conn_OnReceiveMessage;
            this.conn.OnConnected -= conn_OnConnected;
            this.conn.OnNetBroken -= conn_OnNetBroken;
            this.conn.Dispose();
        }
        #endregion
        #region event handler
        /// <summary>
        /// One branch per command code. Codes not listed are dropped without notice. This runs on
        /// the connection's receive path, and any exception thrown here or by a subscriber is
        /// caught and logged by TradeConnection.
        /// </summary>
        private void conn_OnReceiveMessage(NetInfo obj)
        {
            if (obj.code == CommandCode.LOGIN)
            {
                if (obj.errorCode == SUCCESS_RETURN)
                {
                    // The payload is parsed as a list and the first entry gives the logged-in
                    // user's ID and name.
                    List<LoginResponseInfo> res = CommonFunction.ObjectListFromString<LoginResponseInfo>(LoginResponseInfo.MyPropToString(), obj.infoT);
                    this.LoginUser = res[0].userId;
                    this.UserName = res[0].userName;
                }
                // Raised for both outcomes. The message joins code and text: errorCode "00000"
                // with errorMsg "OK" gives true and "00000:OK".
                this.OnLoginResultArrived(this, obj.errorCode == SUCCESS_RETURN, string.Format("{0}:{1}", obj.errorCode, obj.errorMsg));
            }
            else if (obj.code == CommandCode.UNLOGIN)
            {
                // Only a successful logout raises an event. A failed logout reply produces
                // nothing.
                if (obj.errorCode == SUCCESS_RETURN)
                {
                    this.OnLoginResultArrived(this,false, string.Empty);
                    return;
                }
            }
            else if (obj.code == CommandCode.ACCOUNTSEARCH)
            {
                // Query replies are parsed without checking errorCode, and the list is forwarded
                // as parsed.
                List<AccountResponseInfo> account = CommonFunction.ObjectListFromString<AccountResponseInfo>(AccountResponseInfo.MyPropToString(), obj.infoT);
                OnQueryAssetArrived(this, account);
            }
            else if (obj.code == CommandCode.ORDERSEARCH)
            {
                List<OrderResponseInfo> orderRes = CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);
                OnQueryOrderArrived(this, orderRes);
            }
            else if (obj.code == CommandCode.FILLEDSEARCH)
            {
                List<FilledResponseInfo> dealRes = CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);
                OnQueryDealArrived(this, dealRes);
            }
            else if (obj.code == CommandCode.OPENDETAIL)
            {
                List<HoldDetailResponseInfo> holdRes = CommonFunction.ObjectListFromString<HoldDetailResponseInfo>(HoldDetailResponseInfo.MyPropToString(), obj.infoT);
                this.OnQueryHoldArrived(this, holdRes);
            }
            else if (obj.code == CommandCode.SYSTEMNOGET)
            {
                OrderInfo info = new OrderInfo();
                info.MyReadString(obj.infoT);
                // The envelope's systemCode and localSystemCode are passed next to the parsed
                // order so subscribers can match it to a request.
                this.OnOrderSystemNoArrived(this, info, obj.systemCode, obj.localSystemCode);
            }
            else if (obj.code == CommandCode.ORDER || obj.code == CommandCode.ORDER002 || obj.code == CommandCode.ORDER003 || obj.code == CommandCode.ORDER004)
            {
                // All four order command codes share this handling.
                bool success = obj.errorCode == SUCCESS_RETURN;
                string message = obj.errorMsg;
                OrderResponseInfo res;
                if (!string.IsNullOrEmpty(obj.infoT))
                {
                    res = new OrderResponseInfo();
                    res.MyReadString(obj.infoT);
                    // When the payload has no systemNo, the envelope's systemCode fills it. For
                    // example, a payload without a system number and systemCode "A1" gives
                    // res.systemNo "A1".
                    if (string.IsNullOrEmpty(res.systemNo)) res.systemNo = obj.systemCode;
                }
                else
                {
                    // With no payload, a response is built from the envelope fields alone.
                    // Subscribers therefore still get errorCode, systemNo and localNo.
                    res = new OrderResponseInfo() { errorCode = obj.errorCode, systemNo = obj.systemCode, localNo = obj.localSystemCode };
                }

                this.OnOrderResponseArrived(this, success, message, res);
            }
            else if (obj.code == CommandCode.MODIFY)
            {
                bool success = obj.errorCode == SUCCESS_RETURN;
                string message = obj.errorMsg;
                OrderResponseInfo res;
                // Unlike the order branch, this one has no systemNo fallback. An empty payload
                // leaves only errorCode set.
                if (!string.IsNullOrEmpty(obj.infoT))
                {
                    res = new OrderResponseInfo();
                    res.MyReadString(obj.infoT);
                }
                else
                {
                    res = new OrderResponseInfo();
                    res.errorCode = obj.errorCode;
                }

                this.OnOrderModifyResponseArrived(this, success, message, res);
            }
            else if (obj.code == CommandCode.ORDERSTATUS)
            {
                // Status, asset, deal and hold pushes carry no success flag. They are parsed and
                // forwarded unconditionally.
                OrderStatusInfo res = new OrderStatusInfo();
                res.MyReadString(obj.infoT);
                this.OnOrderStatusArrived(this, res, obj.systemCode, obj.localSystemCode);
            }
            else if (obj.code == CommandCode.ACCOUNTLAST)
            {
                AccountInfo res = new AccountInfo();
                res.MyReadString(obj.infoT);
                this.OnOrderAssetArrived(this, res, obj.systemCode, obj.localSystemCode);
            }
            else if (obj.code == CommandCode.FILLEDCAST)
            {
                FilledResponseInfo res = new FilledResponseInfo();
                res.MyReadString(obj.infoT);
                this.OnOrderDealArrived(this, res);
            }
            else if (obj.code == CommandCode.HOLDSTATUS)
            {
                // Hold pushes are parsed into the same OrderStatusInfo type as order status
                // pushes.
                OrderStatusInfo res = new OrderStatusInfo();
                res.MyReadString(obj.infoT);
                this.OnOrderHoldArrived(this, res);
            }
            else if (obj.code == CommandCode.CANCELCAST)
            {
                bool success = obj.errorCode == SUCCESS_RETURN;
                string message = obj.errorMsg;
                CancelResponseInfo res = new CancelResponseInfo();
                res.MyReadString(obj.infoT);

                // The envelope's localSystemCode is passed as an extra argument after the parsed
                // cancel payload.
                this.OnOrderCancelResponseArrived(this, success, message,res,obj.localSystemCode);
            }
        }
        private void conn_OnConnected(object sender, EventArgs e)
        {
            // The flag is set before the event is raised, so subscribers already see the client as
            // connected.
            IsConnect = true;
            this.OnConnected(this, EventArgs.Empty);
        }
        private void conn_OnNetBroken(object sender, EventArgs e)
        {
            IsConnect = false;
            // Clearing LoginUser means requests sent after a break carry an empty user until a new
            // successful LOGIN reply.
            LoginUser = string.Empty;
            this.OnNetBroken(this,EventArgs.Empty);
        }
        #endregion
        #region private class define
        /// <summary>
        /// 交易网络连接管理类
        /// </summary>
        protected class TradeConnection : ClientConnectionBase
        {
            #region field member
            /// <summary>
            /// 是否附加于另一个连接之上
            /// </summary>
            private bool IsAttachMode = false;
            /// <summary>
            /// Set only in attach mode. Sends go through it, and its events are forwarded as this
            /// connection's events.
            /// </summary>
            private ClientConnectionBase AttachConnection;
            #endregion

            #region event
            /// <summary>
            /// 网络消息接收回调
            /// </summary>
            public event Action<NetInfo> OnReceiveMessage = (a) => { };
            /// <summary>
            /// 网络中断消息回调
            /// </summary>
            public event EventHandler OnNetBroken = (a, e) => { };
            /// <summary>
            /// Raised in member mode from ServerConnected and in attach mode from the shared
            /// connection's connect event.
            /// </summary>
            public event EventHandler OnConnected = (a, e) => { };
            #endregion

            #region ctor
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="ip">壳服务器IP</param>
            /// <param name="port">壳服务器端口</param>
            /// <param name="isZip">网络压缩选项</param>
            public TradeConnection(string ip, int port, bool isZip, ClientConnectionBase conn = null)
                : base(ip, port, isZip, false, 11)
            {
                // The base constructor runs in both modes. In attach mode the overrides below skip
                // the base socket calls.
                IsAttachMode = conn != null;
                if (IsAttachMode)
                {
                    AttachConnection = conn;
                    AttachConnection.OnConnected += AttachConnection_OnConnected;
                    AttachConnection.OnClosed += AttachConnection_OnClosed;
                    AttachConnection.OnErrorRised += AttachConnection_OnErrorRised;
                    AttachConnection.OnReceived += AttachConnection_OnReceived;
                }
            }
            #endregion

            #region interface
            /// <summary>
            /// 释放连接
            /// </summary>
            public void Dispose()
            {
                // In attach mode only the handlers are removed, because this object does not own
                // the shared connection. In member mode the base dispose() closes the socket.
                if (IsAttachMode)
                {
                    AttachConnection.OnConnected -= AttachConnection_OnConnected;
                    AttachConnection.OnClosed -= AttachConnection_OnClosed;
                    AttachConnection.OnErrorRised -= AttachConnection_OnErrorRised;
                    AttachConnection.OnReceived -= AttachConnection_OnReceived;
                }
                else
                {
                    dispose();
                }
            }
            #endregion
            #region event handler
            private void AttachConnection_OnReceived(string obj)
            {
                NetInfo netInfo = new NetInfo();
                // Parsing happens outside the try, so only failures inside subscribers are caught
                // and logged.
                netInfo.MyReadString(obj);
                try
                {
                    OnReceiveMessage.Invoke(netInfo);
                    Log.LogManagement.Log(LOG_KEY, Level.INFO, "leader receive an obj. {0}", netInfo);
                }
                catch (Exception exp)
                {
                    string info = exp.Message + "\r\n\r\n" + exp.StackTrace;
                    // The doubled braces survive the first Format as a literal "{0}", which the
                    // logger then fills with netInfo. The result holds both the exception details
                    // and the message.
                    Log.LogManagement.Log(LOG_KEY, Level.ERROR, string.Format("leader threw an exception when {{0}}. \r\n info:{0}",info), netInfo);
                }
            }
            private void AttachConnection_OnErrorRised()
            {
                // Errors and closes of the shared connection both become OnNetBroken, so the
                // client cannot tell them apart.
                Log.LogManagement.Log(LOG_KEY, Level.INFO, "leader net error!");
                OnNetBroken(this, EventArgs.Empty);
            }

            private void AttachConnection_OnClosed()
            {
                Log.LogManagement.Log(LOG_KEY, "leader server broken.");
                OnNetBroken(this, EventArgs.Empty);
            }

            private void AttachConnection_OnConnected()
            {
                Log.LogManagement.Log(LOG_KEY, "leader server connected.");
                OnConnected(this, EventArgs.Empty);
            }
            #endregion

            #region ClientConnectionBase implementation
            /// <summary>
            /// Attach mode sends through the shared connection and member mode through the base
            /// socket. The log tag, leader or member, shows which path was taken.
            /// </summary>
            public override bool sendData(NetInfo obj)
            {
                bool ret = false;
                if (IsAttachMode)
                {
                    ret = AttachConnection.sendData(obj);
                    Log.LogManagement.Log(LOG_KEY, "leader sendData. result:" + ret.ToString());
                }
                else
                {
                    ret = base.sendData(obj);
                    Log.LogManagement.Log(LOG_KEY, "member sendData. result:" + ret.ToString());
                }
                return ret;
            }
            /// <summary>
            /// Only member mode reports a break here, because in attach mode breaks come from the
            /// shared connection's events. Base handling runs in both modes.
            /// </summary>
            public override HandleResult OnError(TcpClient sender, SocketOperation enOperation, int errorCode)
            {
                if (!IsAttachMode)
                {
                    Log.LogManagement.Log(LOG_KEY, Level.INFO, "member net error! operation:{0} errorCode{1}", enOperation.ToString(), errorCode.ToString());
                    OnNetBroken(this, EventArgs.Empty);
                }
                return base.OnError(sender, enOperation, errorCode);
            }
            /// <summary>
            /// A broken event is raised in both modes, but base disconnect handling runs only in
            /// member mode.
            /// </summary>
            public override void ServerDisconnected()
            {
                if (!IsAttachMode)
                {
                    Log.LogManagement.Log(LOG_KEY, "member server broken.");
                    base.ServerDisconnected();
                }
                OnNetBroken(this, EventArgs.Empty);
            }
            public override void Connect()
            {
                if (!IsAttachMode)
                {
                    Log.LogManagement.Log(LOG_KEY, "member connect invoked.");
                    base.Connect();
                }
            }
            /// <summary>
            /// The connected event is raised only after base handling has run, and only for the
            /// member's own socket.
            /// </summary>
            public override void ServerConnected()
            {
                if (!IsAttachMode)
                {
                    Log.LogManagement.Log(LOG_KEY, "member server connected.");
                    base.ServerConnected();
                    OnConnected(this, EventArgs.Empty);
                }
            }
            public override void ReConnect()
            {
                if (!IsAttachMode)
                {
                    Log.LogManagement.Log(LOG_KEY, "member reconnecting.");
                    base.ReConnect();
                }
            }
            /// <summary>
            /// In attach mode data arrives through AttachConnection_OnReceived instead, so this
            /// path ignores it.
            /// </summary>
            public override void doOneReceivedData(string obj)
            {
                if (!IsAttachMode)
                {
                    NetInfo netInfo = new NetInfo();
                    netInfo.MyReadString(obj);
                    try
                    {
                        OnReceiveMessage.Invoke(netInfo);
                        Log.LogManagement.Log(LOG_KEY, Level.INFO, "member receive an obj. {0}", netInfo);
                    }
                    catch (Exception exp)
                    {
                        string info = exp.Message + "\r\n\r\n" + exp.StackTrace;
                        Log.LogManagement.Log(LOG_KEY, Level.ERROR, string.Format("member threw an exception when {{0}}. \r\n info:{0}", info), netInfo);
                    }
                }
            }
            #endregion
        }
        #endregion
    }
}
