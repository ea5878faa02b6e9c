/*
 * Keeps a connection to a history-quote server, either stock or futures depending on
 * isStockServerFlag, and exchanges request strings with it. Connect reads the buffer size and the
 * compression setting before connecting. On the first connection it logs in and then requests
 * daylight-saving, trading-time, trade-day and, for futures only, main-contract data; later
 * reconnects only tell the chart forms. CanRequestMarketFlag is opened by ServerConnected and
 * closed by ServerDisconnected, and it gates market requests. doOneReceivedData parses every
 * reply, writes reference data into GlobalValues or passes chart data to the registered forms, and
 * holds multi-part replies in msgMarketData under lockMsgData until their last chunk arrives.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using CommonClassLib;
using BaseLib;
using System.Windows.Forms;
using BaseLib.TelnoRio.Communication;

namespace IxviVel
{
    public class HistoryServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        /// <summary>
        /// Starts at 512, but init replaces it on every Connect with MSGSERVER_BUFFSIZE from the
        /// config, or with 4096 when that key is empty.
        /// </summary>
        public int bufferSize = 512;
        /// <summary>
        /// Serialises the SENDMSG branch of doOneReceivedData, which includes every read and write
        /// of msgMarketData.
        /// </summary>
        private object lockMsgData = new object();
        /// <summary>
        /// Stays true until ServerConnected or a LOGIN reply runs sendInfoToMessageServer. After
        /// that, reconnects send info type 2015 to the chart forms instead of repeating the
        /// reference requests.
        /// </summary>
        private bool isFirstConnected = true;
        private bool SettlePriceLoadedFlag = false;
        /// <summary>
        /// Gate for requestMarket and requestHistoryMarket. ServerConnected sets it true and
        /// ServerDisconnected sets it false. Requests made while it is false are dropped without a
        /// log line.
        /// </summary>
        private bool CanRequestMarketFlag = false;
        /// <summary>
        /// Only init writes this field, and it only ever sets it to true: when SERVERER_COMPRESS is
        /// "1" or missing.
        /// </summary>
        public bool useCompress = false;
        /// <summary>
        /// Picks stock or futures wording in the logs. It also decides which GlobalValues fields
        /// and builder functions receive reference replies, and whether the main-contract request
        /// is sent. Connect reads it for its first log line, so set it before calling Connect.
        /// </summary>
        public bool isStockServerFlag;

        /// <summary>
        /// Used only in ServerConnected, to run form notifications on the UI thread through Invoke.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// 循环取数标志，默认为false
        /// </summary>
        public bool RunReceive;

        /// <summary>
        /// The constructor fills each of these three stacks with 50 new objects.
        /// </summary>
        private Stack<NetInfo> NetInfoStack;
        private Stack<InfoData> NetInfoData;
        private Stack<MarketInfo> MarketStack;

        /// <summary>
        /// Partial replies keyed by msgID; each list holds the msgDetail chunks in arrival order
        /// until a RES-E title completes them.
        /// </summary>
        private Dictionary<string, List<string>> msgMarketData;

        /// <summary>
        /// 构造连接期货的服务器对象
        /// </summary>
        /// <param name="ip">服务器Ip</param>
        /// <param name="port">服务器端口号</param>
        /// <param name="type">Server类型</param>
        public HistoryServerObj(string ip, string port, ServerType type, FormMain formMain, bool isWriteLog = false, string logfilename = "")
            : base(ip, port, type, true, false)
        {
            #region 初始化参数
            // Exceptions are logged and not rethrown, so the constructor always returns an object,
            // even if some fields were never assigned.
            try
            {
                main = formMain;
                msgMarketData = new Dictionary<string, List<string>>();
                RunReceive = true;
                #region 准备原子级数据
                NetInfoStack = new Stack<CommonClassLib.NetInfo>();
                NetInfoData = new Stack<InfoData>();
                MarketStack = new Stack<CommonClassLib.MarketInfo>();
                // Fifty rounds of three pushes, so 150 objects are allocated up front.
                for (int i = 0; i < 50; i++)
                {
                    NetInfoStack.Push(new CommonClassLib.NetInfo());
                    NetInfoData.Push(new InfoData());
                    MarketStack.Push(new CommonClassLib.MarketInfo());
                }
                #endregion
                SendToOtherInfoReceiver(4);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            #endregion
        }

        public override void Connect()
        {
            try
            {
                if (isStockServerFlag)
                    GlobalFunctions.logOperation(">>>开始连接股票历史行情服务器：ip=" + serverIp + ";port=" + serverPort);
                else
                    GlobalFunctions.logOperation(">>>开始连接期货历史行情服务器：ip=" + serverIp + ";port=" + serverPort);
                // init has to run before base.Connect. It sets GlobalValues.messageReq, and the
                // login sent from ServerConnected carries that value.
                init();
                // ServerDisconnected queues this object for reconnection only while reconnectFlag
                // is true; the 1000 step time is interpreted by the base class.
                reconnectFlag = true;
                reconnectStepTime = 1000;
                base.Connect();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void init()
        {
            try
            {
                // Both keys are read from the OPTION section of the history-server config
                // dictionary; an empty result falls back to the default below.
                string msgsizestring = GlobalFunctions.getIniValueFromDic("OPTION", "MSGSERVER_BUFFSIZE", GlobalValues.HistoryServerConfig);
                string useCompress = GlobalFunctions.getIniValueFromDic("OPTION", "SERVERER_COMPRESS", GlobalValues.HistoryServerConfig);
                // A missing compression setting counts as "1", so compression is the default. "1"
                // gives messageReq "REQ-C"; any other value gives "REQ".
                if (string.IsNullOrEmpty(useCompress))
                    useCompress = "1";
                if ("1" == useCompress)
                {
                    GlobalValues.messageReq = "REQ-C";
                    // The "this." prefix is needed because the local string useCompress hides the
                    // field of the same name.
                    this.useCompress = true;
                }
                else
                    GlobalValues.messageReq = "REQ";
                if (string.IsNullOrEmpty(msgsizestring))
                    msgsizestring = "4096";
                // Example: with no MSGSERVER_BUFFSIZE entry the string becomes "4096", and
                // bufferSize ends up 4096 instead of 512.
                bufferSize = GlobalFunctions.PaseInt(msgsizestring);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 当连接成功时进行回调的函数
        /// </summary>
        public override void ServerConnected()
        {
            try
            {
                // The base handling runs first. The request gate is then opened before the login
                // is even sent, so market requests may go out ahead of the login reply.
                base.ServerConnected();
                CanRequestMarketFlag = true;
                reconnectFlag = true;
                if (isStockServerFlag)
                    GlobalFunctions.logOperation(">>>股票历史行情服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                else
                    GlobalFunctions.logOperation(">>>期货历史行情服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                // The login and, on the first connection, the reference requests are sent one
                // after another without waiting for any reply.
                requestLogin();
                if (SettlePriceLoadedFlag)
                    CanRequestMarketFlag = true;
                // The first connection clears isFirstConnected before it sends the reference
                // requests. This means the LOGIN branch in doOneReceivedData finds the flag false
                // and does nothing.
                if (isFirstConnected)
                {
                    isFirstConnected = false;
                    sendInfoToMessageServer();
                }
                else
                {
                    // On a reconnect, K-line, minute and tick forms get type 2015. Each call is
                    // marshalled through main.Invoke, which blocks until the UI thread has run it.
                    // All the forms share the one InfoData instance.
                    InfoData info = new InfoData();
                    info.InfoType = 2015;
                    foreach (var m in GlobalValues.NeedMarketFormList)
                    {
                        if (m.Value is FenneLio.FormPicKLine
                            || m.Value is FenneLio.FormPicMinute
                            || m.Value is FenneLio.FormPicTicks)
                        {
                            var form = m.Value;
                            main.Invoke(new Action(() => form.SendInfoToFrom(info)));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送行情请求的函数
        /// </summary>
        /// <param name="data">发送的数据内容</param>
        public void requestMarket(string data)
        {
            try
            {
                // When the gate is closed the request is dropped silently; no failure is logged.
                if (CanRequestMarketFlag)
                {
                    NetInfo netInfo = new NetInfo();
                    netInfo.code = CommandCode.MARKET01;
                    netInfo.infoT = data;
                    // The MARKET01 request carries data as infoT and the fixed todayCanUse "+T".
                    netInfo.todayCanUse = "+T";
                    if (this.sendData(netInfo.MyToString()))
                        GlobalFunctions.logSended("历史行情请求发送成功！" + netInfo.MyToString());
                    else
                        GlobalFunctions.logSended("历史行情请求发送失败！" + netInfo.MyToString());
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送登录请求的函数
        /// </summary>
        public void requestLogin()
        {
            try
            {
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.LOGIN;
                // The REQ or REQ-C token chosen in init goes into todayCanUse, so the login
                // carries the compression setting.
                netInfo.todayCanUse = GlobalValues.messageReq;
                netInfo.clientNo = GlobalFunctions.GetAddressIP();
                netInfo.systemCode = "PC_V" + GlobalValues.VersionNo;
                // These if/else statements have no braces, and each else binds to the nearest if.
                // The outer else pairs with the send result; the inner pairs choose between stock
                // and futures wording.
                if (this.sendData(netInfo.MyToString()))
                    if (isStockServerFlag)
                        GlobalFunctions.logSended("股票历史行情登录请求发送成功！" + netInfo.MyToString());
                    else
                        GlobalFunctions.logSended("期货历史行情登录请求发送成功！" + netInfo.MyToString());
                else
                    if (isStockServerFlag)
                        GlobalFunctions.logSended("股票历史行情登录请求发送失败！" + netInfo.MyToString());
                    else
                        GlobalFunctions.logSended("期货历史行情登录请求发送失败！" + netInfo.MyToString());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The caller builds the NetInfo, and it is sent unchanged, but only while
        /// CanRequestMarketFlag is true.
        /// </summary>
        public void requestHistoryMarket(NetInfo netInfo)
        {
            try
            {
                if (CanRequestMarketFlag)
                {
                    if (this.sendData(netInfo.MyToString()))
                        GlobalFunctions.logSended("历史行情请求发送成功！" + netInfo.MyToString());
                    else
                        GlobalFunctions.logSended("历史行情请求发送失败！" + netInfo.MyToString());
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void requestSettlePrice()
        {
            try
            {
                // Unlike the market requests, this one ignores CanRequestMarketFlag and sets only
                // the GetSettlePrice code.
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.GetSettlePrice;
                if (this.sendData(netInfo.MyToString()))
                    GlobalFunctions.logSended("历史行情请求发送成功！" + netInfo.MyToString());
                else
                    GlobalFunctions.logSended("历史行情请求发送失败！" + netInfo.MyToString());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 当连接断开时进行回调的函数
        /// </summary>
        public override void ServerDisconnected()
        {
            try
            {
                if (isStockServerFlag)
                    GlobalFunctions.logOperation(">>>股票历史行情服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                else
                    GlobalFunctions.logOperation(">>>期货历史行情服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                // The gate is closed first, so market requests made during the outage are dropped
                // until ServerConnected opens it again.
                CanRequestMarketFlag = false;
                // Both the chart notice and the reconnect queueing depend on
                // GlobalValues.IsFreshFuYingFlag. When it is false, this method only logs and
                // closes the gate.
                if (GlobalValues.IsFreshFuYingFlag)
                {
                    InfoData idata = new InfoData();
                    idata.InfoType = 2013;
                    // Type 2013 goes to the K-line, minute and tick forms directly on the calling
                    // thread. ServerConnected, by contrast, uses main.Invoke.
                    foreach (KeyValuePair<int, FormInterface> m in GlobalValues.NeedMarketFormList)
                    {
                        if (m.Value is FenneLio.FormPicKLine
                            || m.Value is FenneLio.FormPicMinute
                            || m.Value is FenneLio.FormPicTicks)
                            m.Value.SendInfoToFrom(idata);
                    }
                    if (reconnectFlag)
                    {
                        if (isStockServerFlag)
                            GlobalFunctions.logOperation(">>>历史行情服务器需要重连：ip=" + serverIp + ";port=" + serverPort);
                        else
                            GlobalFunctions.logOperation(">>>历史行情服务器需要重连：ip=" + serverIp + ";port=" + serverPort);
                        // The lock is taken on the shared list itself, and the flag, start time
                        // and Add are done inside it. Add does not check whether this object is
                        // already in the list.
                        lock (GlobalValues.needReconnectServerObjList)
                        {
                            needReconnectFlag = true;
                            reconnectBeginDateTime = DateTime.Now;
                            GlobalValues.needReconnectServerObjList.Add(this);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送登录请求
        /// </summary>
        public void Login()
        {
            try
            {
                // A second login form: it uses the fixed accountNo "hangqing" and messageReq, with
                // no clientNo or systemCode. The send result is neither checked nor logged.
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.LOGIN;
                netInfo.accountNo = "hangqing";
                netInfo.todayCanUse = GlobalValues.messageReq;
                this.sendData(netInfo.MyToString());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void requestDongXiaLingData()
        {
            try
            {
                NetInfo netInfo = new NetInfo();
                ZDMessage msgInfo = new ZDMessage();
                msgInfo = new ZDMessage();
                // Every reference request has the same shape: insertTime "XX", title messageReq,
                // detail ",," followed by the id, msgID set to that id, and type "M".
                // doOneReceivedData matches the reply by msgID.
                msgInfo.insertTime = "XX";
                msgInfo.msgTitle = GlobalValues.messageReq;
                msgInfo.msgDetail = ",," + MarketConst.DST_INFO;
                msgInfo.msgID = MarketConst.DST_INFO;
                msgInfo.msgType = "M";
                netInfo = new NetInfo();
                netInfo.code = CommandCode.SENDMSG;
                netInfo.infoT = msgInfo.MyToString();
                if (this.sendData(netInfo.MyToString()))
                {
                    if (isStockServerFlag)
                        GlobalFunctions.logSended("股票历史行情夏令冬令时间请求发送成功！" + netInfo.MyToString());
                    else
                        GlobalFunctions.logSended("期货历史行情夏令冬令时间请求发送成功！" + netInfo.MyToString());
                }
                else
                {
                    if (isStockServerFlag)
                        GlobalFunctions.logSended("股票历史行情夏令冬令时间请求发送失败！" + netInfo.MyToString());
                    else
                        GlobalFunctions.logSended("期货历史行情夏令冬令时间请求发送失败！" + netInfo.MyToString());
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void requestTradeTimeData()
        {
            try
            {
                NetInfo netInfo = new NetInfo();
                ZDMessage msgInfo = new ZDMessage();
                msgInfo = new ZDMessage();
                msgInfo.insertTime = "XX";
                msgInfo.msgTitle = GlobalValues.messageReq;
                msgInfo.msgDetail = ",," + MarketConst.TRADE_TIME_INFO;
                msgInfo.msgID = MarketConst.TRADE_TIME_INFO;
                msgInfo.msgType = "M";
                netInfo = new NetInfo();
                netInfo.code = CommandCode.SENDMSG;
                // Of the SENDMSG requests, only the trade-time one also sets systemCode on the
                // outer NetInfo.
                netInfo.systemCode = "PC_V" + GlobalValues.VersionNo;
                netInfo.infoT = msgInfo.MyToString();
                if (this.sendData(netInfo.MyToString()))
                {
                    if (isStockServerFlag)
                        GlobalFunctions.logSended("股票历史行情交易时间段请求发送成功！" + netInfo.MyToString());
                    else
                        GlobalFunctions.logSended("期货历史行情交易时间段请求发送成功！" + netInfo.MyToString());
                }
                else
                {
                    if (isStockServerFlag)
                        GlobalFunctions.logSended("股票历史行情交易时间段请求发送失败！" + netInfo.MyToString());
                    else
                        GlobalFunctions.logSended("期货历史行情交易时间段请求发送失败！" + netInfo.MyToString());
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void requestMainContractData()
        {
            try
            {
                NetInfo netInfo = new NetInfo();
                ZDMessage msgInfo = new ZDMessage();
                msgInfo = new ZDMessage();
                msgInfo.insertTime = "XX";
                msgInfo.msgTitle = GlobalValues.messageReq;
                msgInfo.msgDetail = ",," + MarketConst.MAIN_CONTRACT_INFO;
                msgInfo.msgID = MarketConst.MAIN_CONTRACT_INFO;
                msgInfo.msgType = "M";
                netInfo = new NetInfo();
                // The main-contract request is built the same way for stock servers, but
                // sendInfoToMessageServer only calls it for futures, and replies on stock servers
                // are ignored.
                netInfo.code = CommandCode.SENDMSG;
                netInfo.infoT = msgInfo.MyToString();
                if (this.sendData(netInfo.MyToString()))
                {
                    if (isStockServerFlag)
                        GlobalFunctions.logSended("股票历史行情主力合约请求发送成功！" + netInfo.MyToString());
                    else
                        GlobalFunctions.logSended("期货历史行情主力合约请求发送成功！" + netInfo.MyToString());
                }
                else
                {
                    if (isStockServerFlag)
                        GlobalFunctions.logSended("股票历史行情主力合约请求发送失败！" + netInfo.MyToString());
                    else
                        GlobalFunctions.logSended("期货历史行情主力合约请求发送失败！" + netInfo.MyToString());
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void sendInfoToMessageServer()
        {
            try
            {
                // 请求夏冬令
                NetInfo netInfo = new NetInfo();
                ZDMessage msgInfo = new ZDMessage();

                // The order is daylight-saving, trading times, trade day, then main contract for
                // futures only, with 100 ms sleeps in between. The calling thread is therefore
                // blocked for 200 ms on stock servers and 300 ms on futures.
                requestDongXiaLingData();

                Thread.Sleep(100);

                requestTradeTimeData();

                Thread.Sleep(100);

                requestTradeDate();

                if (!isStockServerFlag)
                {
                    Thread.Sleep(100);
                    requestMainContractData();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void requestTradeDate()
        {
            try
            {
                ZDMessage msgInfo = new ZDMessage();
                msgInfo = new ZDMessage();
                msgInfo.insertTime = "XX";
                msgInfo.msgTitle = GlobalValues.messageReq;
                msgInfo.msgDetail = ",," + MarketConst.TRADE_DAY;
                msgInfo.msgID = MarketConst.TRADE_DAY;
                msgInfo.msgType = "M";
                NetInfo netInfo = new NetInfo();
                netInfo = new NetInfo();
                netInfo.code = CommandCode.SENDMSG;
                netInfo.infoT = msgInfo.MyToString();
                if (this.sendData(netInfo.MyToString()))
                {
                    if (isStockServerFlag)
                        GlobalFunctions.logSended("股票历史行情交易日请求发送成功！" + netInfo.MyToString());
                    else
                        GlobalFunctions.logSended("期货历史行情交易日请求发送成功！" + netInfo.MyToString());
                }
                else
                {
                    if (isStockServerFlag)
                        GlobalFunctions.logSended("股票历史行情交易日请求发送失败！" + netInfo.MyToString());
                    else
                        GlobalFunctions.logSended("期货历史行情交易日请求发送失败！" + netInfo.MyToString());
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 接收行情返回的数据
        /// </summary>
        /// <param name="data"></param>
        public override void doOneReceivedData(string data)
        {
            try
            {
                // Every frame is parsed as a NetInfo and logged before it is dispatched. The idata
                // built here is replaced in each branch that forwards anything.
                NetInfo netInfo = new NetInfo();
                netInfo.MyReadString(data);
                InfoData idata = new InfoData();
                idata.InfoType = 1;
                idata.Info = netInfo;

                GlobalFunctions.msgLogReceived(data);

                // 登陆信息
                if (netInfo.code == CommandCode.LOGIN)
                {
                    // This has an effect only if ServerConnected has not already run the
                    // first-connection requests.
                    if (isFirstConnected)
                    {
                        isFirstConnected = false;
                        sendInfoToMessageServer();
                    }
                }
                else if (netInfo.code == CommandCode.SENDMSG)
                {
                    // Only SENDMSG replies take the lock. Codes other than LOGIN and SENDMSG are
                    // parsed and logged, then ignored.
                    lock (lockMsgData)
                    {
                        // A null infoT makes the converter return null, and the next line then
                        // throws. The lock is released and the outer catch logs the exception.
                        ZDMessage msgInfo = ConvertNetInfoToZdMsgInfo(netInfo.infoT);
                        // Only message types "M" and "G" go further. Any other type returns at
                        // once, which also releases the lock.
                        if (!"M".Equals(msgInfo.msgType) && !"G".Equals(msgInfo.msgType))
                            return;
                        // Reference replies are recognised by msgID before any title is checked. A
                        // reply with RES-TD or RES-E in its title but one of these ids is
                        // therefore treated as reference data.
                        if (MarketConst.TRADE_DAY.Equals(msgInfo.msgID))
                        {
                            if (!isStockServerFlag)
                            {
                                // DateTime.Parse throws on text it cannot read, and the outer
                                // catch logs that. On success the futures trade day is shifted by
                                // the number of hours getTradeTimeFrom returns for that date.
                                GlobalValues.tradeDay = DateTime.Parse(msgInfo.msgDetail);
                                GlobalValues.tradeDay = GlobalValues.tradeDay.AddHours(GlobalFunctions.getTradeTimeFrom(GlobalValues.tradeDay));
                            }
                            else
                            {
                                // Stock servers give tradeDayStockHK and tradeDayStockAM the same
                                // parsed date, with no hour shift.
                                GlobalValues.tradeDayStockHK = DateTime.Parse(msgInfo.msgDetail);
                                GlobalValues.tradeDayStockAM = DateTime.Parse(msgInfo.msgDetail);
                            }
                        }
                        else if (MarketConst.TRADE_TIME_INFO.Equals(msgInfo.msgID))
                        {
                            // The same detail text goes to separate futures and stock builders,
                            // which fill the GlobalValues trade-time data.
                            if (!isStockServerFlag)
                            {
                                GlobalFunctions.createAllTradeTimeInfo(msgInfo.msgDetail);
                            }
                            else
                            {
                                GlobalFunctions.createAllTradeTimeInfoStock(msgInfo.msgDetail);
                            }
                        }
                        else if (MarketConst.DST_INFO.Equals(msgInfo.msgID))
                        {
                            // Daylight-saving replies are also routed by server kind to the
                            // futures or the stock builder.
                            if (!isStockServerFlag)
                            {
                                GlobalFunctions.createAllDstInfo(msgInfo.msgDetail);
                            }
                            else
                            {
                                GlobalFunctions.createAllDstInfoStock(msgInfo.msgDetail);
                            }
                        }
                        else if (MarketConst.MAIN_CONTRACT_INFO.Equals(msgInfo.msgID))
                        {
                            // Stock servers drop main-contract replies here without any further
                            // handling.
                            if (!isStockServerFlag)
                                GlobalFunctions.createAllMainContract(msgInfo.msgDetail);
                        }
                        else if ("RES-TD".Equals(msgInfo.msgTitle))
                        {
                            // RES-TD replies go as type 2011 to every form in LoadFormList, not to
                            // NeedMarketFormList.
                            idata = new InfoData();
                            idata.InfoType = 2011;
                            idata.Info = msgInfo;
                            foreach (KeyValuePair<int, FormInterface> m in GlobalValues.LoadFormList)
                            {
                                m.Value.SendInfoToFrom(idata);
                            }
                        }
                        else
                        {
                            // A non-empty error code other than SUCCESS is passed on at once as
                            // type 2010. Chunks already buffered for that msgID stay in
                            // msgMarketData.
                            if (netInfo.errorCode != ErrorCode.SUCCESS
                                && !string.IsNullOrEmpty(netInfo.errorCode))
                            {
                                idata = new InfoData();
                                idata.InfoType = 2010;
                                idata.Info = msgInfo;
                                foreach (KeyValuePair<int, FormInterface> m in GlobalValues.NeedMarketFormList)
                                {
                                    m.Value.SendInfoToFrom(idata);
                                }
                                return;
                            }
                            // Replies without a special id are buffered per msgID in arrival order
                            // until one titled RES-E arrives. Then the chart forms get 2010 with
                            // the chunks joined by the records' separator ';', and the entry is
                            // dropped. Example: two chunks followed by RES-E for one
                            // id grow the list to 1, 2 and 3 entries, and the third removes the
                            // key.
                            List<string> msgMarketDataList = new List<string>();
                            if (!msgMarketData.ContainsKey(msgInfo.msgID))
                            {
                                msgMarketDataList.Add(msgInfo.msgDetail);
                                msgMarketData.Add(msgInfo.msgID, msgMarketDataList);
                            }
                            else
                            {
                                msgMarketDataList = msgMarketData[msgInfo.msgID];
                                msgMarketDataList.Add(msgInfo.msgDetail);
                                msgMarketData[msgInfo.msgID] = msgMarketDataList;
                            }
                            if ("RES-E".Equals(msgInfo.msgTitle))
                            {
                                msgInfo.msgDetail = string.Join(";", msgMarketDataList.ToArray());
                                idata = new InfoData();
                                idata.InfoType = 2010;
                                idata.Info = msgInfo;
                                // The forms are called while lockMsgData is still held, so a slow
                                // form delays every other SENDMSG reply.
                                foreach (KeyValuePair<int, FormInterface> m in GlobalValues.NeedMarketFormList)
                                {
                                    m.Value.SendInfoToFrom(idata);
                                }
                                msgMarketData.Remove(msgInfo.msgID);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 连接建立后优先发送命令
        /// </summary>
        public void SendInfoFirst()
        {
            // Sends the fixed-account login and then, without waiting for replies, the reference
            // requests. None of the send results are checked, and with no try/catch any exception
            // reaches the caller.
            NetInfo netInfo = new NetInfo();
            netInfo.code = CommandCode.LOGIN;
            netInfo.accountNo = "hangqing";
            netInfo.todayCanUse = GlobalValues.messageReq;
            this.sendData(netInfo.MyToString());


            ZDMessage msgInfo = new ZDMessage();
            // A null list and an empty list are treated the same, so daylight-saving and
            // trade-time data that are already loaded are not requested again.
            if (GlobalValues.lstDstInfo == null
                || 0 == GlobalValues.lstDstInfo.Count)
            {
                msgInfo = new ZDMessage();
                msgInfo.insertTime = "XX";
                msgInfo.msgTitle = GlobalValues.messageReq;
                msgInfo.msgDetail = ",," + MarketConst.DST_INFO;
                msgInfo.msgID = MarketConst.DST_INFO;
                msgInfo.msgType = "M";
                netInfo = new NetInfo();
                netInfo.code = CommandCode.SENDMSG;
                netInfo.infoT = msgInfo.MyToString();
                this.sendData(netInfo.MyToString());
            }

            if (GlobalValues.lstTradeTimeInfo == null
                || 0 == GlobalValues.lstTradeTimeInfo.Count)
            {
                msgInfo = new ZDMessage();
                msgInfo.insertTime = "XX";
                msgInfo.msgTitle = GlobalValues.messageReq;
                msgInfo.msgDetail = ",," + MarketConst.TRADE_TIME_INFO;
                msgInfo.msgID = MarketConst.TRADE_TIME_INFO;
                msgInfo.msgType = "M";
                netInfo = new NetInfo();
                netInfo.code = CommandCode.SENDMSG;
                netInfo.infoT = msgInfo.MyToString();
                this.sendData(netInfo.MyToString());
            }

            netInfo = new NetInfo();

            msgInfo = new ZDMessage();
            msgInfo = new ZDMessage();
            // The trade-day request is always sent, whatever has already been loaded.
            msgInfo.insertTime = "XX";
            msgInfo.msgTitle = GlobalValues.messageReq;
            msgInfo.msgDetail = ",," + MarketConst.TRADE_DAY;
            msgInfo.msgID = MarketConst.TRADE_DAY;
            msgInfo.msgType = "M";
            netInfo = new NetInfo();
            netInfo.code = CommandCode.SENDMSG;
            netInfo.infoT = msgInfo.MyToString();
            this.sendData(netInfo.MyToString());

            // 主力合约
            msgInfo = new ZDMessage();
            // The main-contract request is sent unconditionally here, even when isStockServerFlag
            // is set.
            msgInfo.insertTime = "XX";
            msgInfo.msgTitle = GlobalValues.messageReq;
            msgInfo.msgDetail = ",," + MarketConst.MAIN_CONTRACT_INFO;
            msgInfo.msgID = MarketConst.MAIN_CONTRACT_INFO;
            msgInfo.msgType = "M";
            netInfo = new NetInfo();
            netInfo.code = CommandCode.SENDMSG;
            netInfo.infoT = msgInfo.MyToString();
            this.sendData(netInfo.MyToString());
        }
        public void SendToOtherInfoReceiver(int ThreadCount)
        {
        }
        private void SendInfoToFrom()
        {

        }
        #region 机型转换
        /// <summary>
        /// Returns null for null input; otherwise it returns a new ZDMessage filled by MyReadString
        /// from the whole value.
        /// </summary>
        public static ZDMessage ConvertNetInfoToZdMsgInfo(string value)
        {
            if (value == null) return null;

            string[] arr = value.Split('@');
            ZDMessage msgInfo = new ZDMessage();
            msgInfo.MyReadString(value);
            return msgInfo;
        }
        #endregion
    }

}
