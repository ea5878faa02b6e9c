/*
 * Manages one connection to a market-data server, which is a stock, futures or futures-option
 * quote server depending on the isStockMarketServer and isOptionMarketServer flags. Connect starts
 * the link. The connected callback hands work to a task that records the server, logs in,
 * subscribes and notifies open chart forms. The disconnected callback clears the remembered
 * subscriptions and queues the object for reconnection. Subscription requests compare the global
 * request strings with the last ones sent, so an unchanged list is not sent again, and
 * CanRequestMarketFlag blocks them while disconnected. Incoming text frames are dispatched by
 * command code, raw frames in the newer binary format are decoded directly, and quotes matched to
 * a known contract are pushed to the main form.
 */
using BaseLib;
using BaseLib.TelnoRio.Communication;
using CommonClassLib;
using MarketMessageConvert;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace IxviVel
{
    /// <summary>
    /// The server kind is not a constructor argument. Callers set the public isStockMarketServer
    /// and isOptionMarketServer fields, and every branch below tests the stock flag first, so the
    /// stock flag wins if both are true.
    /// </summary>
    public class MarketServerObj : ClientConnectionBase
    {

        /// <summary>
        /// Win32 GetLastInputInfo fills the struct with the system tick count of the last keyboard
        /// or mouse input and returns false on failure. GetLastInputTime relies on that false
        /// result.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetLastInputInfo")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);
        /// <summary>
        /// The layout must match the native LASTINPUTINFO: a 32-bit size followed by a 32-bit tick
        /// count. cbSize has to hold the struct size before the call or the call fails.
        /// </summary>
        private struct LASTINPUTINFO
        {
            [MarshalAs(UnmanagedType.U4)]
            public int cbSize;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwTime;
        }

        /// <summary>
        /// Only the form and the refresh flag are stored here. The ip, port and type go to the base
        /// class together with two fixed false arguments. The optional compress, log and
        /// logfilename parameters are not used in this constructor.
        /// </summary>
        public MarketServerObj(string ip, string port, ServerType type, FormMain formMain, bool isCompress = false, bool isWriteLog = false, bool needFreshMarketFlag = false, string logfilename = "")
            : base(ip, port, type, false, false)
        {
            try
            {
                main = formMain;
                // A fresh blocking queue for market records. SendInfoToFrom drains it with Take,
                // and MarketCount reports its size.
                LocMarketInfo = new BlockingCollection<MarketInfo>();
                // RunReceive is the loop condition of SendInfoToFrom, so it must be true before
                // that loop starts.
                RunReceive = true;
                this.needFreshMarketFlag = needFreshMarketFlag;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Kind selection: stock true means a stock server, stock false with option true means an
        /// option server, and both false means a futures server.
        /// </summary>
        public bool isStockMarketServer = true;
        public bool isOptionMarketServer = false;
        /// <summary>
        /// Set when a settle-price reply has been processed. doServerConnectedTask checks it so a
        /// futures server asks for settle prices only until one reply has been handled.
        /// </summary>
        public bool SettlePriceLoadedFlag = false;
        /// <summary>
        /// Gates every requestMarket* method. It is set true on connect and after a settle-price
        /// reply, and set false on disconnect, so no subscription goes out on a dead link.
        /// </summary>
        private bool CanRequestMarketFlag = false;
        private bool marketFreshFlag = true;
        private TimeSpan marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);

        private FormMain main;
        /// <summary>
        /// Consumed only by SendInfoToFrom. Take blocks while the queue is empty.
        /// </summary>
        private BlockingCollection<MarketInfo> LocMarketInfo;
        public bool RunReceive;
        public bool needFreshMarketFlag;

        #region 重连
        /// <summary>
        /// The log text names the server kind. A connect started from here turns on automatic
        /// reconnection, and both reconnect settings are assigned before base.Connect so they are
        /// already in place when the attempt runs.
        /// </summary>
        public override void Connect()
        {
            try
            {
                if (isStockMarketServer)
                {
                    GlobalFunctions.logOperation("开始连接股票行情服务器：ip=" + serverIp + ";port=" + serverPort);
                }
                else if (isOptionMarketServer)
                {
                    GlobalFunctions.logOperation("开始连接期权行情服务器：ip=" + serverIp + ";port=" + serverPort);
                }
                else
                {
                    GlobalFunctions.logOperation("开始连接期货行情服务器：ip=" + serverIp + ";port=" + serverPort);
                }
                this.reconnectFlag = true; //主动连接时需要重连
                this.reconnectStepTime = 1000; //主动连接时重连为一秒
                base.Connect();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region 服务器消息
        /// <summary>
        /// Runs on the worker task started by ServerConnected, never on the socket callback itself.
        /// Steps in order: record and persist the server address (the option kind is not
        /// persisted), allow requests, log in, set the global connection flags, fetch settle prices
        /// for futures, ask the main form to resubscribe, then tell open chart forms to reload.
        /// </summary>
        public void doServerConnectedTask()
        {
            try
            {
                if (isStockMarketServer)
                {
                    GlobalFunctions.logOperation("股票行情服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                    // Stored as "ip:port" in the global value, then written under section
                    // "ServerSet" key "MarketServer" of the system settings, so the address that
                    // last worked is saved.
                    GlobalValues.currMarketServer = serverIp + ":" + serverPort;
                    GlobalFunctions.updateDictionaryValue("ServerSet", "MarketServer", GlobalValues.currMarketServer, GlobalValues.SelfSystemSetConfig);
                }
                else if (isOptionMarketServer)
                {
                    GlobalFunctions.logOperation("期权行情服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                }
                else
                {
                    GlobalFunctions.logOperation("期货行情服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                    // Same as the stock case, but the futures address goes under key
                    // "MarketServerFutures".
                    GlobalValues.currMarketServerFutures = serverIp + ":" + serverPort;
                    GlobalFunctions.updateDictionaryValue("ServerSet", "MarketServerFutures", GlobalValues.currMarketServerFutures, GlobalValues.SelfSystemSetConfig);
                }

                // Must be true before main.requestMarket below, or the requestMarket* methods it
                // leads to would return without sending.
                this.CanRequestMarketFlag = true;
                // Login is sent before any subscription. A stock server logs in with the HK stock
                // user, and every other kind logs in with the futures user.
                requestLogin();
                if (isStockMarketServer)
                {
                    // The connect flag is raised and the dictionary-net flag is cleared. The
                    // option server changes neither pair.
                    GlobalValues.StockServerConnectFlag = true;
                    GlobalValues.StockServerDicNetFlag = false;
                }
                else if (!isOptionMarketServer)
                {
                    GlobalValues.FuturesServerConnectFlag = true;
                    GlobalValues.FuturesServerDicNetFlag = false;
                    // Only the futures kind asks for settle prices here, and passes false so the
                    // request carries no "STOCK" marker. Once a reply has set
                    // SettlePriceLoadedFlag, later reconnects skip the request.
                    if (!SettlePriceLoadedFlag)
                    {
                        requestSettlePrice(false);
                    }
                }

                {
                    // Asks the main form to resubscribe with the current request strings. The
                    // previously sent strings were cleared on disconnect, so the lists are resent
                    // even if they did not change.
                    main.requestMarket();
                    InfoData sendInfo = new InfoData();
                    // One InfoData with type 2015 is built once and reused for all the chart forms
                    // notified in the loop.
                    sendInfo.InfoType = 2015;
                    foreach (var item in GlobalValues.NeedMarketFormList)
                    {
                        // Only K-line, minute and tick chart forms are considered. Other forms in
                        // NeedMarketFormList are left alone.
                        if (item.Value is FenneLio.FormPicKLine || item.Value is FenneLio.FormPicMinute || item.Value is FenneLio.FormPicTicks)
                        {
                            // The split is by market: a stock server notifies charts whose
                            // contract is not MarketType_FuturesOut, and futures and option
                            // servers notify only FuturesOut charts. A chart whose stockInfo is
                            // null is skipped either way.
                            if (isStockMarketServer)
                            {
                                if (item.Value is FenneLio.FormPicKLine)
                                {
                                    FenneLio.FormPicKLine tempF = (item.Value as FenneLio.FormPicKLine);
                                    if (tempF.stockInfo != null && tempF.stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                                    {
                                        // This method runs on a worker task, so the call is
                                        // marshalled to the UI thread through main.Invoke. Invoke
                                        // waits for the form to handle the message before the loop
                                        // continues.
                                        main.Invoke(new System.Action(() =>
                                        {
                                            item.Value.SendInfoToFrom(sendInfo);
                                        }));
                                    }
                                }
                                else if (item.Value is FenneLio.FormPicMinute)
                                {
                                    FenneLio.FormPicMinute tempF = (item.Value as FenneLio.FormPicMinute);
                                    if (tempF.stockInfo != null && tempF.stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                                    {
                                        main.Invoke(new System.Action(() =>
                                        {
                                            item.Value.SendInfoToFrom(sendInfo);
                                        }));
                                    }
                                }
                                else if (item.Value is FenneLio.FormPicTicks)
                                {
                                    FenneLio.FormPicTicks tempF = (item.Value as FenneLio.FormPicTicks);
                                    if (tempF.stockInfo != null && tempF.stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                                    {
                                        main.Invoke(new System.Action(() =>
                                        {
                                            item.Value.SendInfoToFrom(sendInfo);
                                        }));
                                    }
                                }
                            }
                            else
                            {
                                // The futures and option kinds share this branch. They notify only
                                // chart forms showing a MarketType_FuturesOut contract, the mirror
                                // image of the stock branch.
                                if (item.Value is FenneLio.FormPicKLine)
                                {
                                    FenneLio.FormPicKLine tempF = (item.Value as FenneLio.FormPicKLine);
                                    if (tempF.stockInfo != null && tempF.stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                                    {
                                        main.Invoke(new System.Action(() =>
                                        {
                                            item.Value.SendInfoToFrom(sendInfo);
                                        }));
                                    }
                                }
                                else if (item.Value is FenneLio.FormPicMinute)
                                {
                                    FenneLio.FormPicMinute tempF = (item.Value as FenneLio.FormPicMinute);
                                    if (tempF.stockInfo != null && tempF.stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                                    {
                                        main.Invoke(new System.Action(() =>
                                        {
                                            item.Value.SendInfoToFrom(sendInfo);
                                        }));
                                    }
                                }
                                else if (item.Value is FenneLio.FormPicTicks)
                                {
                                    FenneLio.FormPicTicks tempF = (item.Value as FenneLio.FormPicTicks);
                                    if (tempF.stockInfo != null && tempF.stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                                    {
                                        main.Invoke(new System.Action(() =>
                                        {
                                            item.Value.SendInfoToFrom(sendInfo);
                                        }));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// The base handler runs first. The reconnect flag is then re-armed, and the heavy
        /// follow-up work moves to a separate task so the network callback returns at once.
        /// </summary>
        public override void ServerConnected()
        {
            try
            {
                base.ServerConnected();
                reconnectFlag = true;
                isOnReconnecting = false; //防止重连多次
                // The task is created and then started explicitly. Exceptions inside
                // doServerConnectedTask are logged there and never reach this catch.
                Task newt = new Task(new Action(() =>
                       {
                           //服务器连接的后续操作
                           doServerConnectedTask();
                       }));
                newt.Start();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region 请求行情
        /// <summary>
        /// 请求行情当日历史成交列表
        /// </summary>
        /// <param name="code"></param>
        public void requestMarketLastFilledDataList(string code)
        {
            try
            {
                // The stock code travels in the todayCanUse field, not in infoT. The reply handler
                // reads the code back from the reply's todayCanUse.
                NetInfo currInfo = new NetInfo();
                currInfo.code = CommandCode.GetMarketFilledInfoList;
                currInfo.todayCanUse = code;
                // Only the code of the most recent request is kept, so a later request overwrites
                // it.
                currRequestFilledDataCode = code;
                sendData(currInfo);
                GlobalFunctions.logSended("请求行情历史最新成交数据：" + currInfo.MyToString());
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        private string currRequestFilledDataCode = "";

        /// <summary>
        /// 请求港股经纪牌号数据
        /// </summary>
        /// <param name="code"></param>
        public void requestBrokerDataListStockHK(string code)
        {
            try
            {
                // Unlike the filled-data request, the broker request puts the code in infoT.
                // Replies come back with command AskMarketBrokerList or "B".
                NetInfo currInfo = new NetInfo();
                currInfo.code = CommandCode.AskMarketBrokerList;
                currInfo.infoT = code;
                sendData(currInfo);
                GlobalFunctions.logSended("请求行情经纪牌号数据：" + currInfo.MyToString());
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 请求行情服务器登录
        /// </summary>
        public void requestLogin()
        {
            try
            {
                NetInfo currInfo = new NetInfo();
                currInfo.code = CommandCode.LOGIN;
                if (isStockMarketServer)
                {
                    // Only the stock kind logs in with the HK stock user. Option and futures
                    // servers both fall to the futures user.
                    currInfo.accountNo = GlobalValues.CurrentUserStockHK;
                }
                else
                {
                    currInfo.accountNo = GlobalValues.CurrentUserFutures;
                }
                currInfo.clientNo = GlobalFunctions.GetAddressIP(); //客户本机IP
                // systemCode is "PC_V" followed by the client version, so a VersionNo of "3.2" is
                // sent as "PC_V3.2".
                currInfo.systemCode = "PC_V" + GlobalValues.VersionNo;
                sendData(currInfo);
                GlobalFunctions.logSended("请求行情登录：" + currInfo.MyToString());
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// The last request string sent for each list. Each requestMarket* method compares against
        /// it to avoid resending an unchanged subscription, and doServerDisconnectedTask clears the
        /// matching one so a reconnect sends it again.
        /// </summary>
        public string oldRequestStrFutures = "";
        public string oldRequestStrFutures10 = "";
        public string oldRequestStrFuturesOption = "";
        public string oldRequestStrStock = "";
        /// <summary>
        /// 请求股票行情
        /// </summary>
        public void requestMarketStock()
        {
            try
            {
                // Three conditions must hold: a non-empty request string, an open link, and a
                // string that differs from the last one sent. Calling it repeatedly with the same
                // list therefore sends once.
                if (!GlobalValues.currMarketStockRequestStr.IsNull() && CanRequestMarketFlag
                    && oldRequestStrStock != GlobalValues.currMarketStockRequestStr)
                {
                    NetInfo currInfo = new NetInfo();
                    currInfo.code = CommandCode.MARKET01;
                    currInfo.clientNo = GlobalValues.CurrentUserStockHK;
                    currInfo.infoT = GlobalValues.currMarketStockRequestStr;
                    // The remembered string is updated before sendData runs, so it already holds
                    // the new list when the send happens.
                    oldRequestStrStock = GlobalValues.currMarketStockRequestStr;
                    currInfo.todayCanUse = "+T";
                    sendData(currInfo.MyToString());
                    GlobalFunctions.logSended("请求股票行情：" + currInfo.MyToString());
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public void requestMarketFutures()
        {
            try
            {
                // No request is sent while disconnected or before doServerConnectedTask has
                // enabled requests.
                if (!CanRequestMarketFlag)
                {
                    return;
                }
                // Futures have two lists, the main one and the "10" one. The method returns only
                // when both equal what was last sent, so a change in either list goes on to the
                // send logic.
                if (oldRequestStrFutures == GlobalValues.currMarketFuturesRequestStr
                        && oldRequestStrFutures10 == GlobalValues.currMarketFuturesRequestStr10)
                {
                    return;
                }
                if (GlobalValues.currMarketFuturesRequestStr.IsNull() && GlobalValues.currMarketFuturesRequestStr10.IsNull())
                {
                    NetInfo currInfo = new NetInfo();
                    currInfo.code = CommandCode.MARKET01;
                    currInfo.clientNo = GlobalValues.CurrentUserFutures;
                    currInfo.infoT = GlobalValues.currMarketFuturesRequestStr;
                    oldRequestStrFutures = GlobalValues.currMarketFuturesRequestStr;
                    oldRequestStrFutures10 = GlobalValues.currMarketFuturesRequestStr10;
                    currInfo.todayCanUse = "+T";
                    sendData(currInfo.MyToString());
                    GlobalFunctions.logSended("请求期货行情：" + currInfo.MyToString());
                }
                else
                {
                    // Each non-empty list is sent as its own MARKET01 request, tagged by errorCode
                    // "1" or "10". If only the main list changed but both are set, both are
                    // resent.
                    bool hasRequested = false;
                    if (!GlobalValues.currMarketFuturesRequestStr.IsNull())
                    {
                        NetInfo currInfo = new NetInfo();
                        currInfo.code = CommandCode.MARKET01;
                        currInfo.clientNo = GlobalValues.CurrentUserFutures;
                        currInfo.infoT = GlobalValues.currMarketFuturesRequestStr;
                        oldRequestStrFutures = GlobalValues.currMarketFuturesRequestStr;
                        currInfo.todayCanUse = "+T";
                        currInfo.errorCode = "1"; //标识为第一个
                        sendData(currInfo.MyToString());
                        GlobalFunctions.logSended("请求期货行情：" + currInfo.MyToString());
                        hasRequested = true;
                    }
                    if (!GlobalValues.currMarketFuturesRequestStr10.IsNull())
                    {
                        NetInfo currInfo = new NetInfo();
                        currInfo.code = CommandCode.MARKET01;
                        currInfo.clientNo = GlobalValues.CurrentUserFutures;
                        currInfo.infoT = GlobalValues.currMarketFuturesRequestStr10;
                        oldRequestStrFutures10 = GlobalValues.currMarketFuturesRequestStr10;
                        // The first request in a round carries "+T" and a second one carries "+".
                        // Both lists set gives "+T"/"1" then "+"/"10". Only the "10" list set
                        // gives "+T"/"10".
                        currInfo.todayCanUse = hasRequested ? "+" : "+T";
                        currInfo.errorCode = "10"; //标识为第10
                        sendData(currInfo.MyToString());
                        GlobalFunctions.logSended("请求期货行情：" + currInfo.MyToString());
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 请求期权行情
        /// </summary>
        public void requestMarketFuturesOption()
        {
            try
            {
                // Option subscriptions also need the two global option permission flags. Unlike
                // the stock and futures requests, no clientNo is set.
                if (!string.IsNullOrEmpty(GlobalValues.currMarketFuturesOptionRequestStr)
                    && GlobalValues.canTradeOptionFlag
                    && GlobalValues.OptionMarketFlag
                    && CanRequestMarketFlag
                    && oldRequestStrFuturesOption != GlobalValues.currMarketFuturesOptionRequestStr
                    )
                {
                    NetInfo currInfo = new NetInfo();
                    currInfo.code = CommandCode.MARKET01;
                    currInfo.infoT = GlobalValues.currMarketFuturesOptionRequestStr;
                    oldRequestStrFuturesOption = GlobalValues.currMarketFuturesOptionRequestStr;
                    currInfo.todayCanUse = "+T";
                    sendData(currInfo.MyToString());
                    GlobalFunctions.logSended("请求期货期权行情：" + currInfo.MyToString());
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// The default true adds the "STOCK" marker. The futures path in doServerConnectedTask
        /// passes false and leaves todayCanUse unset. The reply is handled in the GetSettlePrice
        /// branch of doOneReceivedData.
        /// </summary>
        public void requestSettlePrice(bool isStock = true)
        {
            try
            {
                NetInfo currInfo = new NetInfo();
                currInfo.code = CommandCode.GetSettlePrice;
                if (isStock)
                {
                    currInfo.todayCanUse = "STOCK";
                }
                sendData(currInfo.MyToString());
                GlobalFunctions.logSended("请求行情结算价数据：" + currInfo.MyToString());
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region 服务器连接状态
        /// <summary>
        /// Runs on the task started by ServerDisconnected. It forgets the sent subscription for
        /// this kind, records the kind in MarketServerType ("1" stock, "2" option, "0" futures),
        /// and blocks requests before doing anything else.
        /// </summary>
        public void doServerDisconnectedTask()
        {
            try
            {
                if (isStockMarketServer)
                {
                    oldRequestStrStock = "";
                    GlobalFunctions.logOperation("股票行情服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                    GlobalValues.MarketServerType = "1";
                }
                else if (isOptionMarketServer)
                {
                    oldRequestStrFuturesOption = "";
                    GlobalFunctions.logOperation("期货期权行情服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                    GlobalValues.MarketServerType = "2";
                }
                else
                {
                    oldRequestStrFutures = "";
                    oldRequestStrFutures10 = "";
                    GlobalFunctions.logOperation("期货行情服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                    GlobalValues.MarketServerType = "0";
                }
                CanRequestMarketFlag = false;
                isOnReconnecting = false;
                // When IsFreshFuYingFlag is false the method stops here. The global connect flags,
                // the form notifications and the reconnect scheduling below are all skipped.
                if (!GlobalValues.IsFreshFuYingFlag)
                {
                    return;
                }
                //服务器连接的后续操作
                if (isStockMarketServer)
                {
                    GlobalValues.StockServerConnectFlag = false;
                    // Forms whose key is 1009 get a ConnectFail message with Info "2" for the
                    // stock server. The futures branch sends "3", and the option kind notifies no
                    // form.
                    InfoData sendInfo = new InfoData();
                    sendInfo.InfoType = InfoType.ConnectFail;
                    sendInfo.Info = "2";
                    foreach (FormInterface item in GlobalValues.NeedMarketFormList.Values)
                    {
                        if (item.GetFromKey() == 1009)
                        {
                            item.SendInfoToFrom(sendInfo);
                        }
                    }
                }
                else if (!isOptionMarketServer)
                {
                    GlobalValues.FuturesServerConnectFlag = false;
                    InfoData sendInfo = new InfoData();
                    sendInfo.InfoType = InfoType.ConnectFail;
                    sendInfo.Info = "3";
                    foreach (FormInterface item in GlobalValues.NeedMarketFormList.Values)
                    {
                        if (item.GetFromKey() == 1009)
                        {
                            item.SendInfoToFrom(sendInfo);
                        }
                    }
                }

                //重连新服务器
                if (this.reconnectFlag)
                {
                    // The combined condition is true for the stock and futures kinds, so those
                    // give up after the reconnect counter reaches 10. The option kind has no limit
                    // and is always queued.
                    if (this.reconnectedNumber >= 10 && (isStockMarketServer || !isOptionMarketServer))
                    {
                        if (isStockMarketServer)
                        {
                            GlobalFunctions.logOperation("股票行情服务器重连超过10次，不再自动重连：ip=" + serverIp + ";port=" + serverPort);
                        }
                        else if (!isOptionMarketServer)
                        {
                            GlobalFunctions.logOperation("期货行情服务器重连超过10次，不再自动重连：ip=" + serverIp + ";port=" + serverPort);
                        }
                        this.needReconnectFlag = false;
                    }
                    else
                    {
                        if (isStockMarketServer)
                        {
                            GlobalFunctions.logOperation("股票行情服务器需要重连：ip=" + serverIp + ";port=" + serverPort);
                        }
                        else if (isOptionMarketServer)
                        {
                            GlobalFunctions.logOperation("期货期权行情服务器需要重连：ip=" + serverIp + ";port=" + serverPort);
                        }
                        else
                        {
                            GlobalFunctions.logOperation("期货行情服务器需要重连：ip=" + serverIp + ";port=" + serverPort);
                        }
                        // The flag, the start time and the list entry are set under the list's
                        // lock, so any other code that locks the same list sees the three
                        // together.
                        lock (GlobalValues.needReconnectServerObjList)
                        {
                            this.needReconnectFlag = true;
                            this.reconnectBeginDateTime = DateTime.Now;
                            GlobalValues.needReconnectServerObjList.Add(this);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// The handler only starts a task. The follow-up logic and its logging run in
        /// doServerDisconnectedTask.
        /// </summary>
        public override void ServerDisconnected()
        {
            try
            {
                Task newt = new Task(new Action(() =>
                       {
                           //服务器连接的后续操作
                           doServerDisconnectedTask();
                       }));
                newt.Start();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        #endregion
        #region 接收数据的处理
        /// <summary>
        /// Parses the text frame into a NetInfo and dispatches on its command code. Codes not
        /// listed here are ignored, and any exception is logged and swallowed, so one bad frame
        /// does not stop later ones.
        /// </summary>
        public override void doOneReceivedData(string data)
        {
            try
            {
                NetInfo currInfo = new NetInfo();
                currInfo.MyReadString(data);
                if (currInfo.code == CommandCode.MARKET01)
                {
                    MarketInfo currInfoMarket = new MarketInfo();
                    // For MARKET01 the quote is a serialized MarketInfo inside infoT. It goes
                    // through the same path as binary quotes.
                    currInfoMarket.MyReadString(currInfo.infoT);
                    DoReceiveMarketInfo(currInfoMarket);
                }
                else if (currInfo.code == CommandCode.GetMarketFilledInfoList)
                {
                    GlobalFunctions.msgLogReceived(data);
                    // The reply names the stock in todayCanUse. The reply is dropped when the HK
                    // stock lookup finds nothing or the stock is not marked for display.
                    StockInfo dicInfo = GlobalFunctions.getStockInfoStockHK(currInfo.todayCanUse);
                    if (dicInfo == null || !dicInfo.displayFlag)
                    {
                        return;
                    }
                    string temp = currInfo.infoT;
                    if (!string.IsNullOrEmpty(temp))
                    {
                        List<BaseLib.Bean.MarketFillDetailInfo> infoList = new List<BaseLib.Bean.MarketFillDetailInfo>();
                        // Records are separated by ';' with fields by ','. A record with any count
                        // other than 4 fields is skipped.
                        foreach (string item in temp.Split(';'))
                        {
                            string[] info = item.Split(',');
                            if (info.Length == 4)
                            {
                                BaseLib.Bean.MarketFillDetailInfo infoDetail = new BaseLib.Bean.MarketFillDetailInfo();
                                // Characters from index 11 onward are kept, then cut to 8. A value
                                // shaped "yyyy-MM-dd HH:mm:ss" becomes "HH:mm:ss", and a value of
                                // 11 characters or fewer is kept whole before the 8-character cut.
                                infoDetail.Time = info[0].Length > 11 ? info[0].Substring(11) : info[0];
                                infoDetail.Time = infoDetail.Time.Length > 8 ? infoDetail.Time.Substring(0, 8) : infoDetail.Time;
                                infoDetail.Type = info[1];
                                infoDetail.Price = info[2];
                                infoDetail.Quantity = info[3];
                                infoList.Add(infoDetail);
                            }
                        }
                        GlobalFunctions.msgLogReceived("收到历史成交数据:请求的code=" + dicInfo.code);
                        // Subscribers are called only when at least one record parsed, but the raw
                        // frame is logged either way once the stock was found.
                        if (infoList.Count > 0)
                        {
                            GlobalEvents.OnMarketTradeListReceived?.Invoke(dicInfo, infoList);
                        }
                    }
                    GlobalFunctions.msgLogReceived("收到历史成交数据:" + data);
                }
                else if (currInfo.code == "B" || currInfo.code == CommandCode.AskMarketBrokerList)
                {
                    // Parsing happens before the permission check. When HK stock quotes are not
                    // enabled, the parsed data is discarded and no event fires.
                    string temp = currInfo.infoT;
                    if (!string.IsNullOrEmpty(temp))
                    {
                        BaseLib.Bean.BrokerMarketDataInfo cfInfo = new BaseLib.Bean.BrokerMarketDataInfo();
                        cfInfo.MyReadString(temp);
                        if (!GlobalValues.canUseStockHKMarketFlag)
                        {
                            return;
                        }
                        GlobalEvents.OnMarketBrokerListReceived?.Invoke(cfInfo);
                    }
                }
                else if (currInfo.code == CommandCode.GetSettlePrice)
                {
                    //结算价
                    Task newt = new Task(new Action(() =>
                    {
                        GlobalFunctions.msgLogReceived(data);
                        // Settle-price replies are processed on their own task so the receive path
                        // is not held up. The reply is decoded with the SettlePriceInfo property
                        // layout from infoT.
                        List<SettlePriceInfo> infoList = CommonFunction.CommonFunction.ObjectListFromString<SettlePriceInfo>(SettlePriceInfo.MyPropToString(), currInfo.infoT);
                        if (infoList != null && infoList.Count > 0)
                        {
                            StockInfo dicInfo = null;
                            foreach (var item in infoList)
                            {
                                if (isStockMarketServer)
                                {
                                    dicInfo = GlobalFunctions.getStockInfoStockHK(item.code);
                                }
                                else
                                {
                                    dicInfo = GlobalFunctions.getStockInfoFutures(item.code);
                                }
                                // Entries with an unknown code or a zero settle price are skipped.
                                // A stock server writes the formatted price to oldClose, and a
                                // futures server writes it to oldTradePrice and copies it to the
                                // main contract when one is linked.
                                if (dicInfo != null && item.oldSettlePrice != 0)
                                {
                                    if (isStockMarketServer)
                                    {
                                        dicInfo.oldClose = GlobalFunctions.getFormatMoney(item.oldSettlePrice.ToString(), GlobalFunctions.getMoneyDotLength(dicInfo, 0));
                                    }
                                    else
                                    {
                                        dicInfo.oldTradePrice = GlobalFunctions.getFormatMoney(item.oldSettlePrice.ToString(), GlobalFunctions.getMoneyDotLength(dicInfo, 0));
                                        if (dicInfo.MainStockInfo != null)
                                        {
                                            dicInfo.MainStockInfo.oldTradePrice = dicInfo.oldTradePrice;
                                        }
                                    }
                                }
                            }
                        }
                        // Both flags are set even when the list is null or empty, so any
                        // settle-price reply marks the load as done and re-enables requests.
                        SettlePriceLoadedFlag = true;
                        CanRequestMarketFlag = true;
                    }));
                    newt.Start();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Binary frames are checked for the newer quote format from offset 8. The decoded payload
        /// starts two bytes later, so a 110-byte frame is decoded from offset 10 for 100 bytes.
        /// </summary>
        public override bool ReceiveRawDataHandle(byte[] data)
        {
            try
            {
                if (HyperMessageConvert.IsNewMarketInfo(data, 8, data.Length))
                {
                    List<MarketInfo> currinfoList = marketInfoConvert.ProcessV4Message(data, 8 + 2, data.Length - 8 - 2);
                    if (currinfoList == null)
                    {
                        GlobalFunctions.logOperation("新格式行情未解析成功");
                    }
                    else
                    {
                        currinfoList.ForEach(x => DoReceiveMarketInfo(x));
                    }
                    // True means the frame was handled here, even when decoding returned null.
                    // False is returned for other formats and after an exception.
                    return true;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
            return false;
        }

        /// <summary>
        /// Mirrors a quote for an "NY-" contract on NY-INE onto the inner futures contract of the
        /// same code without the prefix. It changes info.code in place, so the caller's object is
        /// left with the stripped code.
        /// </summary>
        private void updateINEMarketInfo(MarketInfo info)
        {
            try
            {
                if (info.exchangeCode == "NY-INE" && info.code.StartsWith("NY-"))
                {
                    // Replace removes every "NY-" in the code, not only the prefix. "NY-XX01"
                    // becomes "XX01" before the inner futures lookup.
                    info.code = info.code.Replace("NY-", "");
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(info.code);
                    if (stockInfo != null)
                    {
                        main.MarketInfoReceived(stockInfo, info);
                        stockInfo.SetMarketData(info);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Central quote handler for text and binary frames. It resolves the quote to a StockInfo,
        /// by a lookup chain on the stock server or after code conversion on the futures server,
        /// and then either refreshes the contract directly or passes the quote to the main form and
        /// SetMarketData.
        /// </summary>
        private void DoReceiveMarketInfo(MarketInfo info)
        {
            try
            {
                if (info == null)
                {
                    return;
                }
                // The gate is the static FormMainLogic flag, not this object's needFreshMarketFlag
                // field.
                if (!FormMainLogic.needFreshMarketFlag)
                {
                    return;
                }
                // Every quote that passes the gates moves the global current time to its own time
                // field, whichever contract it belongs to.
                GlobalValues.gCurrentTime = info.time;
                StockInfo stockInfo = null;
                if (isStockMarketServer)
                {
                    // The stock server tries HK stocks, then spot, then futures. The inner-futures
                    // code conversion is applied only before that last futures lookup.
                    stockInfo = GlobalFunctions.getStockInfoStockHK(info);
                    if (stockInfo == null)
                    {
                        stockInfo = GlobalFunctions.getStockInfoSpot(info);
                        if (stockInfo == null)
                        {
                            if (GlobalFunctions.isInnerFuturesContract(info.exchangeCode) && GlobalValues.IsFuturesInnerRequestMarketNeedChangeCodeFlag)
                            {
                                info.code = GlobalFunctions.getFuturesInnerUpCodeByZdCode(info.code);
                            }
                            stockInfo = GlobalFunctions.getStockInfoFutures(info);
                        }
                    }
                }
                else
                {
                    // When IsUseUpperFuturesInnerMarketFlag is set, this server drops quotes for
                    // inner and CN-out futures contracts.
                    if ((GlobalFunctions.isInnerFuturesContract(info.exchangeCode) || ExchangeCode.IsFuturesCNOut(info.exchangeCode)) && GlobalValues.IsUseUpperFuturesInnerMarketFlag)
                    {
                        return;
                    }
                    if (GlobalFunctions.isInnerFuturesContract(info.exchangeCode) && GlobalValues.IsFuturesInnerRequestMarketNeedChangeCodeFlag)
                    {
                        string upCode = GlobalFunctions.getFuturesInnerUpCodeByZdCode(info.code);
                        // An empty converted code is treated as a possible alias. Only a "DCE"
                        // quote is rewritten, to exchange "DL-DCE" with "DS-" replaced by "DL-",
                        // and any other unmatched code keeps its original value.
                        if (upCode.IsNull()) //可能是别名代码
                        {
                            if (info.exchangeCode == "DCE")
                            {
                                info.exchangeCode = "DL-DCE";
                                info.code = info.code.Replace("DS-", "DL-");
                            }
                        }
                        else
                        {
                            info.code = upCode;
                        }
                    }
                    stockInfo = GlobalFunctions.getStockInfoFutures(info);
                    // The direct refresh path applies only to inner or CN-out contracts, with the
                    // direct-refresh flag on and the upper-market flag off. It returns on every
                    // branch, so these quotes never reach the generic handling at the end.
                    if (GlobalValues.isFreshFuturesInnerMarketDirectly && !GlobalValues.IsUseUpperFuturesInnerMarketFlag && stockInfo != null)
                    {
                        if (GlobalFunctions.isInnerFuturesContract(stockInfo.jiaoyisuo) || ExchangeCode.IsFuturesCNOut(stockInfo.jiaoyisuo))
                        {
                            //收到买量卖量买价卖价最新价没有变化的数据，返回
                            if (info.buyNumber == stockInfo.buyNumber && info.saleNumber == stockInfo.saleNumber
                                && info.buyPrice == stockInfo.buyPrice && info.salePrice == stockInfo.salePrice
                                && info.currPrice == stockInfo.currPrice
                                && GlobalFunctions.PaseInt(info.currNumber) <= 0)
                            {
                                GlobalFunctions.logOperation("收到买量卖量买价卖价最新价没有变化的数据！"+info.MyToString());
                                return;
                            }
                            else
                            {
                                // A quote without a type is dropped silently.
                                if (string.IsNullOrEmpty(info.type))
                                {
                                    return;
                                }
                                else
                                {
                                    // The quote is stored on the contract and flagged before
                                    // freshMarket and the main form run. The multi-level event
                                    // then lets depth views reload.
                                    stockInfo.marketData = info;
                                    stockInfo.hasNewMarketNeedUpdate = true;
                                    stockInfo.freshMarket();
                                    main.MarketInfoReceived(stockInfo, info);
                                    GlobalEvents.OnRefreshMarketMultiLevel?.Invoke();
                                    if (info.exchangeCode == "NY-INE" && info.code.StartsWith("NY-")) //触发INE品种
                                    {
                                        // The same stripped-code mirroring as updateINEMarketInfo,
                                        // done with the direct-refresh steps instead of
                                        // SetMarketData.
                                        info.code = info.code.Replace("NY-", "");
                                        stockInfo = GlobalFunctions.getStockInfoFuturesInner(info.code);
                                        if (stockInfo != null)
                                        {
                                            stockInfo.marketData = info;
                                            stockInfo.hasNewMarketNeedUpdate = true;
                                            stockInfo.freshMarket();
                                            main.MarketInfoReceived(stockInfo, info);
                                            GlobalEvents.OnRefreshMarketMultiLevel?.Invoke();
                                        }
                                    }
                                    else if (info.exchangeCode == "DCE") //触发大商所品种
                                    {
                                        // DCE quotes are also pushed to the contract named with a
                                        // "DL-" prefix, found by a plain code lookup. This changes
                                        // info.code on the shared object.
                                        info.code = "DL-" + info.code;
                                        stockInfo = GlobalFunctions.getStockInfoFutures(info.code);
                                        if (stockInfo != null)
                                        {
                                            stockInfo.marketData = info;
                                            stockInfo.hasNewMarketNeedUpdate = true;
                                            stockInfo.freshMarket();
                                            main.MarketInfoReceived(stockInfo, info);
                                            GlobalEvents.OnRefreshMarketMultiLevel?.Invoke();
                                        }
                                    }
                                    return;
                                }
                            }
                        }
                    }
                }

                if (stockInfo != null)
                {
                    // The main form is told before SetMarketData stores the quote on the contract.
                    main.MarketInfoReceived(stockInfo, info);
                    stockInfo.SetMarketData(info);
                    // The INE mirror runs whether or not this server found a contract, but only
                    // when the upper inner-futures market is not in use.
                    if (info.exchangeCode == "NY-INE" && info.code.StartsWith("NY-") && !GlobalValues.IsUseUpperFuturesInnerMarketFlag)
                    {
                        updateINEMarketInfo(info);
                    }
                }
                else
                {
                    if (info.exchangeCode == "NY-INE" && info.code.StartsWith("NY-") && !GlobalValues.IsUseUpperFuturesInnerMarketFlag)
                    {
                        updateINEMarketInfo(info);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Returns the milliseconds since the last user input, as the current tick count minus the
        /// input tick. When the Win32 call fails it returns 0.
        /// </summary>
        public static long GetLastInputTime()
        {
            LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
            vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);
            if (!GetLastInputInfo(ref vLastInputInfo)) return 0;
            return Environment.TickCount - (long)vLastInputInfo.dwTime;
        }


        #endregion

        #region 消息分发线程


        /// <summary>
        /// A single converter shared by every MarketServerObj instance, used by
        /// ReceiveRawDataHandle.
        /// </summary>
        private static HyperMessageConvert marketInfoConvert = new HyperMessageConvert();

        /// <summary>
        /// 发送信息给界面
        /// </summary>
        public void SendToOtherInfoReceiver(int ThreadCount)
        {
        }

        /// <summary>
        /// 向 界 面 发 送 消 息（异步执行）
        /// </summary>
        private void SendInfoToFrom()
        {
            // Take blocks until an item arrives, so clearing RunReceive ends the loop only after
            // the next item has been taken.
            while (RunReceive)
            {
                MarketInfo sendInfo = LocMarketInfo.Take();
                if (sendInfo == null)
                {
                    Thread.Sleep(10);
                }
                else
                {
                    // Each queued quote is wrapped as InfoType 2006 and sent to the futures list
                    // form and the HK stock list form, skipping either one when it is null.
                    InfoData reminfo = new InfoData();
                    reminfo.Info = sendInfo;
                    reminfo.InfoType = 2006;
                    if (GlobalValues.FormFuturesMarketList != null)
                    {
                        GlobalValues.FormFuturesMarketList.SendInfoToFrom(reminfo);
                    }
                    if (GlobalValues.FormStockHKMarketList != null)
                    {
                        GlobalValues.FormStockHKMarketList.SendInfoToFrom(reminfo);
                    }
                }
            }
        }

        /// <summary>
        /// Reports how many market records are waiting in LocMarketInfo.
        /// </summary>
        public int MarketCount
        {
            get { return LocMarketInfo.Count; }
        }

        #endregion
    }
}
