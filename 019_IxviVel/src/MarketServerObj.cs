/*
 * Maintains a client connection to one market-data server, which acts as a stock, futures-option
 * or futures feed depending on two flags. It logs in, subscribes to quotes and routes incoming
 * quote, trade-list, broker and settlement-price messages into shared instrument objects and the
 * main form. Base-class connect and disconnect callbacks do their work on background tasks. On
 * connect it logs in, requests data and reloads charts. On disconnect it updates global flags and
 * queues a reconnect. Much state is shared through BaseLib.GlobalValues, so every instance reads
 * and writes the same global flags.
 */
using BaseLib.TelnoRio.Communication;
using CommonClassLib;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace IxviVel
{
    /// <summary>
    /// The feed type is decided by checking isStockMarketServer first, then isOptionMarketServer,
    /// and otherwise treating the server as futures. With the defaults (true, false) a new instance
    /// acts as a stock server. Callers must set the flags before Connect, because connect, request,
    /// receive and disconnect handling all branch on them.
    /// </summary>
    public class MarketServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        //描述行情服务器是否专门传输股票行情
        public bool isStockMarketServer = true;
        //描述行情服务器是否专门传输期权行情
        public bool isOptionMarketServer = false;
        //描述结算价是否已经加载到室内
        public bool SettlePriceLoadedFlag = false;
        //描述行情是否可以请求，连接上服务器后、登陆成功后为true,断线后为false
        private bool CanRequestMarketFlag = false;

        /// <summary>
        /// Main form used to trigger quote requests, receive parsed quotes and run chart-form
        /// updates through Invoke.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Blocking queue created in the constructor, drained by SendInfoToFrom and counted by
        /// MarketCount.
        /// </summary>
        private BlockingCollection<CommonClassLib.MarketInfo> LocMarketInfo;
        /// <summary>
        /// Loop condition for SendInfoToFrom. It is tested only after Take returns, so clearing it
        /// does not wake a thread blocked on an empty queue.
        /// </summary>
        public bool RunReceive;
        public bool needFreshMarketFlag;

        /// <summary>
        /// Mirrors the Win32 LASTINPUTINFO layout used by GetLastInputInfo. cbSize must hold the
        /// struct size before the call, and dwTime receives the tick count of the last input event.
        /// </summary>
        private struct LASTINPUTINFO
        {
            [MarshalAs(UnmanagedType.U4)]
            public int cbSize;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwTime;
        }
        /// <summary>
        /// Win32 call from user32. It returns false on failure, which GetLastInputTime maps to 0.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);
        private bool marketFreshFlag = true;
        private TimeSpan marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);

        /// <summary>
        /// Only ip, port and type are passed on to the base, and both extra base flags are false.
        /// The body stores the main form, creates the queue, turns RunReceive on and copies
        /// needFreshMarketFlag. Any exception is logged and swallowed, so a partly initialised
        /// object can still be returned.
        /// </summary>
        public MarketServerObj(string ip, string port, BaseLib.ServerType type, FormMain formMain, 
            bool isCompress = false, bool isWriteLog = false, bool needFreshMarketFlag = false, string logfilename = "") : base(ip, port, type, false, false)
        {
            try
            {
                main = formMain;
                LocMarketInfo = new BlockingCollection<MarketInfo>();
                RunReceive = true;
                this.needFreshMarketFlag = needFreshMarketFlag;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Logs which kind of server is being contacted, using the same stock, option and futures
        /// order as elsewhere. It then sets the base reconnect settings and starts the base
        /// connection. Exceptions are logged rather than thrown to the caller.
        /// </summary>
        public override void Connect()
        {
            try
            {
                if (isStockMarketServer)
                {
                    BaseLib.GlobalFunctions.logOperation("开始连接股票行情服务器：ip=" + serverIp + ";port=" + serverPort);
                }
                else if (isOptionMarketServer)
                {
                    BaseLib.GlobalFunctions.logOperation("开始连接期权行情服务器：ip=" + serverIp + ";port=" + serverPort);
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("开始连接期货行情服务器：ip=" + serverIp + ";port=" + serverPort);
                }

                // These base fields are set before base.Connect so they are already in place when
                // the base class starts the connection.
                reconnectFlag = true;
                reconnectStepTime = 1000;
                base.Connect();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Code of the most recent trade-list request, overwritten on each call to
        /// requestMarketLastFilledDataList.
        /// </summary>
        private string currRequestFilledDataCode = "";
        /// <summary>
        /// Last subscription string sent for each feed. A request is skipped while the global
        /// request string still equals this value. doServerDisconnectedTask clears the field for
        /// this server's type, so the next connection sends the subscription again.
        /// </summary>
        public string oldRequestStrFutures = "";
        public string oldRequestStrFuturesOption = "";
        public string oldRequestStrStock = "";
        /// <summary>
        /// Runs on a background task started by ServerConnected. CanRequestMarketFlag is raised
        /// before login and before main.requestMarket, because the request methods refuse to send
        /// while it is false. The futures settlement-price request goes out on the same connection
        /// right after login.
        /// </summary>
        public void doServerConnectedTask()
        {
            try
            {
                if (isStockMarketServer)
                {
                    BaseLib.GlobalFunctions.logOperation("股票行情服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                    // Only stock and futures servers save themselves as the default, under
                    // separate keys, so the two feeds never overwrite each other's entry.
                    BaseLib.GlobalValues.currMarketServer = serverIp + ":" + serverPort;
                    BaseLib.GlobalFunctions.updateDictionaryValue("ServerSet", "MarketServer", BaseLib.GlobalValues.currMarketServer,
                        BaseLib.GlobalValues.SelfSystemSetConfig, true);
                }
                else if (isOptionMarketServer)
                {
                    BaseLib.GlobalFunctions.logOperation("期权行情服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                    //不用设置默认行情服务器，不然会互相覆盖
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("期货行情服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                    BaseLib.GlobalValues.currMarketServerFutures = serverIp + ":" + serverPort;
                    BaseLib.GlobalFunctions.updateDictionaryValue("ServerSet", "MarketServerFutures", BaseLib.GlobalValues.currMarketServerFutures,
                        BaseLib.GlobalValues.SelfSystemSetConfig, true);
                }

                CanRequestMarketFlag = true;
                requestLogin();
                if (isStockMarketServer)
                {
                    // Connected flags are raised for stock and futures feeds only; an option
                    // server changes neither global flag.
                    BaseLib.GlobalValues.StockServerConnectFlag = true;
                    BaseLib.GlobalValues.StockServerDicNetFlag = false;
                }
                else if (!isOptionMarketServer)
                {
                    BaseLib.GlobalValues.FuturesServerConnectFlag = true;
                    BaseLib.GlobalValues.FuturesServerDicNetFlag = false;

                    //请求最新的结算价,到室内的最近交易日停盘
                    if (!SettlePriceLoadedFlag)
                    {
                        // This is asked at most once per instance in practice.
                        // SettlePriceLoadedFlag is set when the reply is handled in
                        // doOneReceivedData, so later reconnects skip the request. Passing false
                        // leaves todayCanUse unset, and this non-stock server's reply handler then
                        // looks prices up in the futures table.
                        requestSettlePrice(false);
                    }
                }

                //请求股票行情
                main.requestMarket();

                //重新请求分时图、K线图、分价图的数据
                BaseLib.InfoData infoData1 = new BaseLib.InfoData();
                // A single InfoData instance with type 2015 is shared by every chart form notified
                // in the loop below.
                infoData1.InfoType = 2015;
                // Only K-line, minute and tick chart forms are considered. Each is reloaded only
                // when it currently shows an instrument whose kind matches this server.
                foreach (KeyValuePair<int, BaseLib.FormInterface> pairs in BaseLib.GlobalValues.NeedMarketFormList)
                {
                    if (pairs.Value is FenneLio.FormPicKLine || pairs.Value is FenneLio.FormPicMinute || pairs.Value is FenneLio.FormPicTicks)
                    {
                        bool hasStockInfo = false;
                        bool isStockHK = false;

                        if (pairs.Value is FenneLio.FormPicKLine)
                        {
                            FenneLio.FormPicKLine f = pairs.Value as FenneLio.FormPicKLine;
                            if (f.stockInfo != null)
                            {
                                hasStockInfo = true;
                                // isStockHK is true for any instrument whose MarketType is not
                                // MarketType_FuturesOut. So a stock server reloads those charts,
                                // and any non-stock server (futures or option) reloads charts that
                                // show MarketType_FuturesOut instruments.
                                isStockHK = f.stockInfo.MarketType != BaseLib.GlobalConstants.MarketType_FuturesOut;
                            }
                        }
                        else if (pairs.Value is FenneLio.FormPicMinute)
                        {
                            FenneLio.FormPicMinute f = pairs.Value as FenneLio.FormPicMinute;
                            if (f.stockInfo != null)
                            {
                                hasStockInfo = true;
                                isStockHK = f.stockInfo.MarketType != BaseLib.GlobalConstants.MarketType_FuturesOut;
                            }
                        }
                        else if (pairs.Value is FenneLio.FormPicTicks)
                        {
                            FenneLio.FormPicTicks f = pairs.Value as FenneLio.FormPicTicks;
                            if (f.stockInfo != null)
                            {
                                hasStockInfo = true;
                                isStockHK = f.stockInfo.MarketType != BaseLib.GlobalConstants.MarketType_FuturesOut;
                            }
                        }
                        if (hasStockInfo && isStockMarketServer == isStockHK)//当服务器类型和窗体当前显示的数据类型相同时，表示这是能够提供该类型数据的服务器进行了重连
                        {
                            // main.Invoke is used because this loop runs on a worker task rather
                            // than on the form's own thread.
                            main.Invoke(new Action(() => { pairs.Value.SendInfoToFrom(infoData1); }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 重写行情服务器连接成功后的操作
        /// </summary>
        public override void ServerConnected()
        {
            try
            {
                // The base handler runs first. Afterwards reconnectFlag is raised again, which
                // doServerDisconnectedTask checks before queuing a reconnect, and the reconnecting
                // state is cleared.
                base.ServerConnected();

                reconnectFlag = true;
                isOnReconnecting = false;

                // Login, requests and chart reloads run on a separate task so this callback
                // returns at once. Exceptions inside the task are caught by doServerConnectedTask
                // itself.
                Task t1 = new Task(() =>
                {
                    doServerConnectedTask();
                });
                t1.Start();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 请求行情历史最新成交数据
        /// </summary>
        public void requestMarketLastFilledDataList(string code)
        {
            // The instrument code travels in todayCanUse. The reply handler in doOneReceivedData
            // reads todayCanUse from the reply to find the instrument.
            try
            {
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetMarketFilledInfoList;
                sendInfo.todayCanUse = code;
                this.currRequestFilledDataCode = code;
                sendData(sendInfo);
                BaseLib.GlobalFunctions.logSended("请求行情历史最新成交数据：" + sendInfo.MyToString());
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 请求港股行情的买卖经纪牌号数据
        /// </summary>
        /// <param name="code"></param>
        public void requestBrokerDataListStockHK(string code)
        {
            try
            {
                // Unlike the trade-list request, the code goes in infoT. Replies arrive under code
                // "B" or AskMarketBrokerList and are used only if they match the currently
                // selected instrument.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.AskMarketBrokerList;
                sendInfo.infoT = code;
                sendData(sendInfo);
                BaseLib.GlobalFunctions.logSended("请求行情经纪牌号数据：" + sendInfo.MyToString());
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求行情登陆
        /// </summary>
        public void requestLogin()
        {
            try
            {
                // Stock servers log in with the HK stock user; futures and option servers use the
                // futures user. clientNo carries the local IP, and systemCode is "PC_V" followed
                // by the version number.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.LOGIN;
                if (isStockMarketServer)
                {
                    sendInfo.accountNo = BaseLib.GlobalValues.CurrentUserStockHK;
                }
                else
                {
                    sendInfo.accountNo = BaseLib.GlobalValues.CurrentUserFutures;
                }
                sendInfo.clientNo = BaseLib.GlobalFunctions.GetAddressIP();//本机IP
                sendInfo.systemCode = "PC_V" + BaseLib.GlobalValues.VersionNo;
                sendData(sendInfo);
                BaseLib.GlobalFunctions.logSended("请求行情登录：" + sendInfo.MyToString());

            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 请求股票盘口
        /// </summary>
        public void requestMarketStock()
        {
            try
            {
                // Three gates must pass: a non-empty global request string, a connected server
                // (CanRequestMarketFlag), and a change since the last send. For example, two calls
                // with the same string send once. After a disconnect clears oldRequestStrStock,
                // the same string is sent again.
                if (!string.IsNullOrEmpty(BaseLib.GlobalValues.currMarketStockRequestStr) && CanRequestMarketFlag&&oldRequestStrStock!= BaseLib.GlobalValues.currMarketStockRequestStr)
                {
                    NetInfo sendInfo = new NetInfo();

                    sendInfo.code = CommandCode.MARKET01;
                    sendInfo.clientNo = BaseLib.GlobalValues.CurrentUserStockHK;
                    sendInfo.infoT = BaseLib.GlobalValues.currMarketStockRequestStr;

                    oldRequestStrStock = BaseLib.GlobalValues.currMarketStockRequestStr;

                    sendInfo.todayCanUse = "+T";

                    // This request is sent as the serialized string, while the login and
                    // trade-list requests pass the NetInfo object to sendData.
                    sendData(sendInfo.MyToString());

                    BaseLib.GlobalFunctions.logSended("请求股票行情：" + sendInfo.MyToString());
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 请求期货盘口
        /// </summary>
        public void requestMarketFutures()
        {
            try
            {
                // Same gating as requestMarketStock, but checked against the futures request
                // string and oldRequestStrFutures, with the futures user as clientNo.
                if (!string.IsNullOrEmpty(BaseLib.GlobalValues.currMarketFuturesRequestStr) && CanRequestMarketFlag && oldRequestStrFutures != BaseLib.GlobalValues.currMarketFuturesRequestStr)
                {
                    NetInfo sendInfo = new NetInfo();

                    sendInfo.code = CommandCode.MARKET01;
                    sendInfo.clientNo = BaseLib.GlobalValues.CurrentUserFutures;
                    sendInfo.infoT = BaseLib.GlobalValues.currMarketFuturesRequestStr;

                    oldRequestStrFutures = BaseLib.GlobalValues.currMarketFuturesRequestStr;

                    sendInfo.todayCanUse = "+T";

                    sendData(sendInfo.MyToString());

                    BaseLib.GlobalFunctions.logSended("请求期货行情：" + sendInfo.MyToString());
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 请求期货期权盘口
        /// </summary>
        public void requestMarketFuturesOption()
        {
            try
            {
                // In addition to the usual gates, both canTradeOptionFlag and OptionMarketFlag
                // must be set. No clientNo is put on this request.
                if (!string.IsNullOrEmpty(BaseLib.GlobalValues.currMarketFuturesOptionRequestStr) && BaseLib.GlobalValues.canTradeOptionFlag&&BaseLib.GlobalValues.OptionMarketFlag&&  CanRequestMarketFlag && oldRequestStrFuturesOption != BaseLib.GlobalValues.currMarketFuturesOptionRequestStr)
                {
                    NetInfo sendInfo = new NetInfo();

                    sendInfo.code = CommandCode.MARKET01;
                    sendInfo.infoT = BaseLib.GlobalValues.currMarketFuturesOptionRequestStr;

                    oldRequestStrFuturesOption = BaseLib.GlobalValues.currMarketFuturesOptionRequestStr;

                    sendInfo.todayCanUse = "+T";

                    sendData(sendInfo.MyToString());

                    BaseLib.GlobalFunctions.logSended("请求期货期权行情：" + sendInfo.MyToString());
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 请求最新交易日的结算价
        /// </summary>
        public void requestSettlePrice(bool isStock = true)
        {
            try
            {
                // With isStock true, todayCanUse is "STOCK"; with false it stays unset. The reply
                // is handled asynchronously under GetSettlePrice in doOneReceivedData.
                NetInfo sendInfo = new NetInfo();
                sendInfo.code = CommandCode.GetSettlePrice;
                if (isStock)
                {
                    sendInfo.todayCanUse = "STOCK";
                }
                sendData(sendInfo.MyToString());

                BaseLib.GlobalFunctions.logSended("请求行情结算价数据：" + sendInfo.MyToString());
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs on a task started by ServerDisconnected. It first clears this feed's last
        /// subscription and blocks further requests. Only when IsFreshFuYingFlag is set does it go
        /// on to update the global connection flags, notify forms, record which feeds are down and
        /// decide whether to queue a reconnect.
        /// </summary>
        public void doServerDisconnectedTask()
        {
            try
            {
                if (isStockMarketServer)
                {
                    oldRequestStrStock = "";
                    BaseLib.GlobalFunctions.logOperation("股票行情服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                    // MarketServerType is overwritten with a value for the kind of server that
                    // disconnected most recently; stock, option and futures each write their own
                    // value.
                    BaseLib.GlobalValues.MarketServerType = "1";
                }
                else if (isOptionMarketServer)
                {
                    oldRequestStrFuturesOption = "";
                    BaseLib.GlobalFunctions.logOperation("期货期权行情服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                    BaseLib.GlobalValues.MarketServerType = "2";
                }
                else
                {
                    oldRequestStrFutures = "";
                    BaseLib.GlobalFunctions.logOperation("期货行情服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                    BaseLib.GlobalValues.MarketServerType = "0";
                }
                CanRequestMarketFlag = false;
                isOnReconnecting = false;

                // With IsFreshFuYingFlag false the method stops here, so the connect flags,
                // disconnect notices and reconnect queue are all left untouched.
                if (!BaseLib.GlobalValues.IsFreshFuYingFlag)
                {
                    return;
                }
                if (isStockMarketServer)
                {
                    BaseLib.GlobalValues.StockServerConnectFlag = false;
                    // The ConnectFail notice goes only to forms whose key is 1009. Info is "2" for
                    // the stock feed and "3" for the futures feed.
                    BaseLib.InfoData infoData1 = new BaseLib.InfoData();
                    infoData1.InfoType = BaseLib.InfoType.ConnectFail;
                    infoData1.Info = "2";
                    foreach (BaseLib.FormInterface f in BaseLib.GlobalValues.NeedMarketFormList.Values)
                    {
                        //动态两维的服务器断开连接提示窗体
                        if (f.GetFromKey() == 1009)
                        {
                            f.SendInfoToFrom(infoData1);
                        }
                    }
                }
                else if (!isOptionMarketServer)
                {
                    BaseLib.GlobalValues.FuturesServerConnectFlag = false;
                    BaseLib.InfoData infoData1 = new BaseLib.InfoData();
                    infoData1.InfoType = BaseLib.InfoType.ConnectFail;
                    infoData1.Info = "3";
                    foreach (BaseLib.FormInterface f in BaseLib.GlobalValues.NeedMarketFormList.Values)
                    {
                        //动态两维的服务器断开连接提示窗体
                        if (f.GetFromKey() == 1009)
                        {
                            f.SendInfoToFrom(infoData1);
                        }
                    }
                }
                // This is true for stock and futures servers and false only for an option server.
                // Both global flags are checked, so a stock disconnect also records "Futures" when
                // the futures flag is already down. The Count==0 and Contains branches together
                // mean each name is added at most once.
                if (isStockMarketServer || !isOptionMarketServer)
                {
                    if (!BaseLib.GlobalValues.StockServerConnectFlag || !BaseLib.GlobalValues.FuturesServerConnectFlag)
                    {
                        if (!BaseLib.GlobalValues.StockServerConnectFlag)
                        {
                            if (BaseLib.GlobalValues.ServerDisconnectedFlag.Count == 0)
                            {
                                BaseLib.GlobalValues.ServerDisconnectedFlag.Add("Stock");
                            }
                            else
                            {
                                if (!BaseLib.GlobalValues.ServerDisconnectedFlag.Contains(
                                        "Stock"))
                                {
                                    BaseLib.GlobalValues.ServerDisconnectedFlag.Add("Stock");
                                }
                            }
                        }
                        if (!BaseLib.GlobalValues.FuturesServerConnectFlag)
                        {
                            if (BaseLib.GlobalValues.ServerDisconnectedFlag.Count == 0)
                            {
                                BaseLib.GlobalValues.ServerDisconnectedFlag.Add(
                                        "Futures");
                            }
                            else
                            {
                                if (!BaseLib.GlobalValues.ServerDisconnectedFlag.Contains(
                                        "Futures"))
                                {
                                    BaseLib.GlobalValues.ServerDisconnectedFlag.Add(
                                        "Futures");
                                }
                            }
                        }
                    }
                    
                }
                if (reconnectFlag)
                {
                    // A stock or futures server that has already reconnected 10 or more times
                    // stops reconnecting automatically. An option server skips this cap and is
                    // always queued. For example, reconnectedNumber 9 still queues, while 10 does
                    // not.
                    if (reconnectedNumber >= 10 &&
                        (isStockMarketServer || !isOptionMarketServer))
                    {
                        if (isStockMarketServer)
                        {
                            BaseLib.GlobalFunctions.logOperation("股票行情服务器重连超过10次，不再自动重连：ip=" + serverIp + ";port=" + serverPort);
                        }
                        else if (!isOptionMarketServer)
                        {
                            BaseLib.GlobalFunctions.logOperation("期货行情服务器重连超过10次，不再自动重连：ip=" + serverIp + ";port=" + serverPort);
                        }
                        needReconnectFlag = false;
                        
                    }
                    else
                    {
                        if (isStockMarketServer)
                        {
                            BaseLib.GlobalFunctions.logOperation("股票行情服务器需要重连：ip=" + serverIp + ";port=" + serverPort);
                        }
                        else if (isOptionMarketServer)
                        {
                            BaseLib.GlobalFunctions.logOperation("期货期权行情服务器需要重连：ip=" + serverIp + ";port=" + serverPort);
                        }
                        else
                        {
                            BaseLib.GlobalFunctions.logOperation("期货行情服务器需要重连：ip=" + serverIp + ";port=" + serverPort);
                        }
                        // The flag, the start time and the list addition are made under the list's
                        // lock, so code locking the same list sees all three together. The list is
                        // not checked for an existing entry, so each disconnect adds this instance
                        // again.
                        lock (BaseLib.GlobalValues.needReconnectServerObjList)
                        {
                            needReconnectFlag = true;
                            reconnectBeginDateTime = DateTime.Now;
                            BaseLib.GlobalValues.needReconnectServerObjList.Add(this);
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 重写行情服务器断开连接时的操作
        /// </summary>
        public override void ServerDisconnected()
        {
            try
            {
                // As in ServerConnected, the work runs on a new task so the base callback is not
                // blocked.
                Task t1 = new Task(() =>
                {
                    doServerDisconnectedTask();
                });
                t1.Start();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Parses each received string into NetInfo and dispatches on its code: quotes (MARKET01),
        /// trade lists, broker lists and settlement prices. Other codes are ignored. Any exception
        /// is logged and the message is dropped.
        /// </summary>
        public override void doOneReceivedData(string data)
        {
            try
            {
                NetInfo netInfo = new NetInfo();
                netInfo.MyReadString(data);

                if (netInfo.code == CommandCode.MARKET01)
                {
                    MarketInfo marketInfo = new MarketInfo();
                    // The quote is parsed before the FormMainLogic.needFreshMarketFlag check.
                    // While that flag is off, nothing changes, not even gCurrentTime.
                    marketInfo.MyReadString(netInfo.infoT);

                    if (!FormMainLogic.needFreshMarketFlag)
                    {
                        return;
                    }
                    //更新当前服务器时间
                    BaseLib.GlobalValues.gCurrentTime = marketInfo.time;
                    BaseLib.StockInfo stockInfo_ = null;
                    // A stock server looks the quote up in three tables in turn: HK stock, then
                    // spot, then futures. An inner-futures code is translated only just before the
                    // futures lookup, and only when IsFuturesInnerRequestMarketNeedChangeCodeFlag
                    // is set.
                    if (isStockMarketServer)
                    {
                        stockInfo_ = BaseLib.GlobalFunctions.getStockInfoStockHK(marketInfo);//这里会做适配港股期货的判断处理
                        if (stockInfo_ == null)
                        {
                            stockInfo_ = BaseLib.GlobalFunctions.getStockInfoSpot(marketInfo);
                            if (stockInfo_ == null)
                            {
                                if (BaseLib.GlobalFunctions.isInnerFuturesContract(marketInfo.exchangeCode)&&BaseLib.GlobalValues.IsFuturesInnerRequestMarketNeedChangeCodeFlag)
                                {
                                    marketInfo.code = BaseLib.GlobalFunctions.getFuturesInnerUpCodeByZdCode(marketInfo.code);
                                }
                                stockInfo_ = BaseLib.GlobalFunctions.getStockInfoFutures(marketInfo);
                            }
                        }
                    }
                    else
                    {
                        //沪市的行情不更新
                        if ((BaseLib.GlobalFunctions.isInnerFuturesContract(marketInfo.exchangeCode) || BaseLib.ExchangeCode.IsFuturesCNOut(marketInfo.exchangeCode)) &&
                            BaseLib.GlobalValues.IsUseUpperFuturesInnerMarketFlag)
                        {
                            // On a non-stock server, inner and CN-out futures quotes are discarded
                            // entirely while IsUseUpperFuturesInnerMarketFlag is set.
                            return;
                        }
                        if (BaseLib.GlobalFunctions.isInnerFuturesContract(marketInfo.exchangeCode) &&
                            BaseLib.GlobalValues.IsFuturesInnerRequestMarketNeedChangeCodeFlag)
                        {
                            // If an upper code exists, it replaces marketInfo.code. If none exists
                            // and the exchange is "DCE", the exchange becomes "DL-DCE" and each
                            // "DS-" in the code becomes "DL-"; for example, code "DS-ab" becomes
                            // "DL-ab".
                            string upCode = BaseLib.GlobalFunctions.getFuturesInnerUpCodeByZdCode(marketInfo.code);

                            if (BaseLib.ZDExtensionMethods.IsNull(upCode))
                            {
                                //大商所特殊处理
                                //数据源错误，这个品种的交易所代码进入DS-DCE了
                                if (marketInfo.exchangeCode == "DCE")
                                {
                                    marketInfo.exchangeCode = "DL-DCE";
                                    marketInfo.code =marketInfo.code.Replace("DS-", "DL-");
                                }
                            }
                            else
                            {
                                marketInfo.code = upCode;
                            }
                        }
                        stockInfo_ = BaseLib.GlobalFunctions.getStockInfoFutures(marketInfo);
                        // Direct path, taken when direct refresh is on, upper-market mode is off
                        // and the found instrument's exchange is inner or CN-out futures. It
                        // always ends in return, so the generic handling below never runs for
                        // these quotes.
                        if (BaseLib.GlobalValues.isFreshFuturesInnerMarketDirectly&&!BaseLib.GlobalValues.IsUseUpperFuturesInnerMarketFlag &&
                            stockInfo_ != null && (BaseLib.GlobalFunctions.isInnerFuturesContract(stockInfo_.jiaoyisuo)||BaseLib.ExchangeCode.IsFuturesCNOut(stockInfo_.jiaoyisuo)))
                        {
                            //天软头4个字节为0的情况处理流程
                            if (marketInfo.type == "Y")
                            {
                                // A type of "Y" is rewritten to "2" before the checks below.
                                marketInfo.type = "2";
                            }
                            // A tick is dropped when bid and ask volumes, bid and ask prices and
                            // last price all equal what the instrument already holds, and
                            // currNumber parses to 0 or less. With currNumber "5", identical
                            // prices still pass.
                            if (marketInfo.buyNumber == stockInfo_.buyNumber &&
                            marketInfo.saleNumber == stockInfo_.saleNumber &&
                            marketInfo.buyPrice == stockInfo_.buyPrice &&
                            marketInfo.salePrice == stockInfo_.salePrice &&
                            marketInfo.currPrice == stockInfo_.currPrice
                            && BaseLib.GlobalFunctions.PaseInt(marketInfo.currNumber) <= 0
                            )
                            {
                                BaseLib.GlobalFunctions.logOperation("收到买量卖量买价卖价最新价没有变化的数据！" + marketInfo.MyToString());
                                return;
                            }
                            // Quotes with no type are dropped, after the duplicate check.
                            if (String.IsNullOrEmpty(marketInfo.type))
                            {
                                return;
                            }
                            // The instrument keeps a reference to this same MarketInfo object. The
                            // code rewrites further down for INE and DCE therefore also change the
                            // code seen through stockInfo_.marketData.
                            stockInfo_.marketData = marketInfo;//这里不能Clone，代码没加换月前，可以Clone，但是代码加了换月后一定要不Clone，至少Clone时需要先改变一下类型
                            // hasNewMarketNeedUpdate is raised before freshMarket, then the main
                            // form and the multi-level refresh event are told. The same four steps
                            // repeat for the second instrument below.
                            stockInfo_.hasNewMarketNeedUpdate = true;
                            stockInfo_.freshMarket();
                            main.MarketInfoReceived(stockInfo_, marketInfo);
                            BaseLib.GlobalEvents.OnRefreshMarketMultiLevel?.Invoke();

                            //ine单独刷新函数再给书屋更新一次
                            if (marketInfo.exchangeCode=="NY-INE"&&marketInfo.code.StartsWith("NY-"))
                            {
                                // Every "NY-" is stripped, and the same object is pushed to the
                                // inner-futures instrument with the resulting code; for example,
                                // "NY-xy" updates instrument "xy".
                                marketInfo.code = marketInfo.code.Replace("NY-","");
                                stockInfo_ = BaseLib.GlobalFunctions.getStockInfoFuturesInner(marketInfo.code);
                                if (stockInfo_ != null)
                                {
                                    stockInfo_.marketData = marketInfo;
                                    stockInfo_.hasNewMarketNeedUpdate = true;
                                    stockInfo_.freshMarket();
                                    main.MarketInfoReceived(stockInfo_, marketInfo);
                                    BaseLib.GlobalEvents.OnRefreshMarketMultiLevel?.Invoke();
                                }
                            }
                            else if (marketInfo.exchangeCode == "DCE")
                            {
                                // For DCE quotes, "DL-" is prepended and the futures instrument
                                // under that code gets the same update.
                                marketInfo.code = "DL-" + marketInfo.code;
                                stockInfo_ = BaseLib.GlobalFunctions.getStockInfoFutures(marketInfo.code);
                                if (stockInfo_ != null)
                                {
                                    stockInfo_.marketData = marketInfo;
                                    stockInfo_.hasNewMarketNeedUpdate = true;
                                    stockInfo_.freshMarket();
                                    main.MarketInfoReceived(stockInfo_, marketInfo);
                                    BaseLib.GlobalEvents.OnRefreshMarketMultiLevel?.Invoke();
                                }
                            }
                                return;
                        }
                    }
                    // Generic path: the main form is told first, then SetMarketData runs. This
                    // order differs from the direct path above.
                    if (stockInfo_ != null)
                    {
                        main.MarketInfoReceived(stockInfo_, marketInfo);
                        stockInfo_.SetMarketData(marketInfo);//,LocMarketInfo其它服务器端需要返回期货K线数据才需要

                        //ine单独刷新函数再给书屋更新一次
                        if (marketInfo.exchangeCode == "NY-INE" && marketInfo.code.StartsWith("NY-")&&!BaseLib.GlobalValues.IsUseUpperFuturesInnerMarketFlag)
                        {
                            // INE quotes are mirrored to the inner instrument whether or not the
                            // first lookup found anything, but only outside upper-market mode.
                            updateINEMarketInfo(marketInfo);
                        }
                    }
                    else
                    {
                        if (marketInfo.exchangeCode == "NY-INE" && marketInfo.code.StartsWith("NY-") && !BaseLib.GlobalValues.IsUseUpperFuturesInnerMarketFlag)
                        {
                            updateINEMarketInfo(marketInfo);

                        }
                    }
                }
                else if (netInfo.code == CommandCode.GetMarketFilledInfoList)
                {
                    // The instrument is found through todayCanUse, and the list is processed only
                    // if that instrument is displayed. Records are separated by ";", and each must
                    // have exactly four "," fields (time, type, price, volume); other records are
                    // skipped.
                    BaseLib.GlobalFunctions.msgLogReceived(data);
                    BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoStockHK(netInfo.todayCanUse);
                    if (stockInfo != null && stockInfo.displayFlag)
                    {
                        string strInfos = netInfo.infoT;
                        if (!String.IsNullOrEmpty(strInfos))
                        {
                            List<WPFFiveTen.TradeData> marketTradeList = new List<WPFFiveTen.TradeData>();
                            string[] sArray = strInfos.Split(';');
                            foreach (string i in sArray)
                            {
                                String[] infoList = i.Split(',');
                                if (infoList.Length == 4)
                                {
                                    WPFFiveTen.TradeData data1 = new WPFFiveTen.TradeData();
                                    // The time is trimmed by skipping the first eleven characters
                                    // and keeping at most eight. A value shaped like "yyyy-MM-dd
                                    // HH:mm:ss.fff" becomes "HH:mm:ss". A value of 11 characters
                                    // or fewer is kept whole before the 8-character cut.
                                    data1.timeValue = infoList[0].Length>11? infoList[0].Substring(11) : infoList[0];
                                    data1.timeValue = data1.timeValue.Length > 8 ? data1.timeValue.Substring(0,8) : data1.timeValue;
                                    data1.typeValue = infoList[1];
                                    data1.priceValue = infoList[2];
                                    data1.numValue = infoList[3];
                                    // Inserting at index 0 reverses the received order, so records
                                    // a;b;c end up as c, b, a.
                                    marketTradeList.Insert(0, data1);
                                }
                            }
                            BaseLib.GlobalFunctions.msgLogReceived("收到历史成交数据:请求的code="+stockInfo.code);
                            // The event fires only when at least one valid record was parsed.
                            if (marketTradeList.Count > 0)
                            {
                                BaseLib.GlobalEvents.OnMarketTradeListReceived?.Invoke(stockInfo, marketTradeList);
                            }
                        }
                        BaseLib.GlobalFunctions.msgLogReceived("收到历史成交数据:" + data);

                    }
                }
                else if (netInfo.code == "B" || netInfo.code == CommandCode.AskMarketBrokerList)
                {
                    // Broker data is ignored unless it belongs to the currently selected
                    // instrument and HK stock market data is enabled.
                    string strInfos = netInfo.infoT;
                    if (!String.IsNullOrEmpty(strInfos))
                    {
                        BaseLib.Bean.BrokerMarketDataInfo brokerMarketDataInfo = new BaseLib.Bean.BrokerMarketDataInfo();
                        brokerMarketDataInfo.MyReadString(strInfos);
                        if (BaseLib.GlobalValues.currSelectedStockInfo == null || brokerMarketDataInfo.code != BaseLib.GlobalValues.currSelectedStockInfo.code)
                        {
                            return;
                        }
                        if (!BaseLib.GlobalValues.canUseStockHKMarketFlag)
                        {
                            return;
                        }
                        BaseLib.GlobalEvents.OnMarketBrokerListReceived?.Invoke(brokerMarketDataInfo);
                    }
                }

                else if (netInfo.code == CommandCode.GetSettlePrice)
                {
                    // Settlement prices are applied on a separate task. Stock servers write
                    // oldClose through the HK stock table. Other servers write oldTradePrice
                    // through the futures table and copy it to MainStockInfo when present. Zero
                    // prices and unknown codes are skipped, and values are formatted to the
                    // instrument's decimal length.
                    Task t1 = new Task(() =>
                    {

                        BaseLib.GlobalFunctions.msgLogReceived(data);
                        List<SettlePriceInfo> priceList = CommonFunction.CommonFunction.ObjectListFromString<SettlePriceInfo>(SettlePriceInfo.MyPropToString(), netInfo.infoT);
                        if (priceList != null && priceList.Count > 0)
                        {
                            BaseLib.StockInfo stockInfoTemp = null;
                            foreach (var item in priceList)
                            {
                                if (isStockMarketServer)
                                {
                                    stockInfoTemp = BaseLib.GlobalFunctions.getStockInfoStockHK(item.code);
                                }
                                else
                                {
                                    stockInfoTemp = BaseLib.GlobalFunctions.getStockInfoFutures(item.code);
                                }
                                if (stockInfoTemp != null && item.oldSettlePrice != 0)
                                {
                                    if (isStockMarketServer)
                                    {
                                        stockInfoTemp.oldClose = BaseLib.GlobalFunctions.getFormatMoney(
                                            item.oldSettlePrice.ToString(),
                                            BaseLib.GlobalFunctions.getMoneyDotLength(stockInfoTemp));
                                    }
                                    else
                                    {
                                        stockInfoTemp.oldTradePrice = BaseLib.GlobalFunctions.getFormatMoney(
                                            item.oldSettlePrice.ToString(),
                                            BaseLib.GlobalFunctions.getMoneyDotLength(stockInfoTemp));
                                        if (stockInfoTemp.MainStockInfo!=null)
                                        {
                                            stockInfoTemp.MainStockInfo.oldTradePrice = stockInfoTemp.oldTradePrice;
                                        }
                                    }
                                }

                            }
                        }
                        // Both flags are set after the loop even when the list is null or empty.
                        // So any reply marks settlement prices as loaded and stops the futures
                        // feed from asking again on reconnect.
                        SettlePriceLoadedFlag = true;
                        CanRequestMarketFlag = true;
                    });
                    t1.Start();


                }


            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 刷新ine股票的行情
        /// </summary>
        /// <param name="info"></param>
        private void updateINEMarketInfo(MarketInfo info)
        {
            try
            {
                // Every "NY-" is removed from info.code in place, so the caller's MarketInfo also
                // carries the stripped code afterwards. The instrument is then updated in the
                // generic path's order: main form first, then SetMarketData.
                if (info.exchangeCode == "NY-INE" && info.code.StartsWith("NY-"))
                {
                    info.code=info.code.Replace("NY-", "");
                    BaseLib.StockInfo stockInfo_ = BaseLib.GlobalFunctions.getStockInfoFuturesInner(info.code);
                    if (stockInfo_ != null)
                    {
                        main.MarketInfoReceived(stockInfo_, info);
                        stockInfo_.SetMarketData(info);//,LocMarketInfo其它服务器端需要返回期货K线数据才需要
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 获取当前系统时间已按操作时间
        /// </summary>
        /// <returns></returns>
        public static long GetLastInputTime()
        {
            // Returns the milliseconds since the last user input, or 0 when the Win32 call fails.
            // The subtraction is done on uint and unchecked, so it stays correct across TickCount
            // wrap-around. For example, TickCount 100 with dwTime 4294967200 gives 196.
            LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
            vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);
            if (!GetLastInputInfo(ref vLastInputInfo))
                return 0;
            else
                return (long)unchecked((uint)Environment.TickCount - vLastInputInfo.dwTime);
        }
        public void SendToOtherInfoReceiver(int ThreadCount)
        {

        }
        /// <summary>
        /// Consumer loop for LocMarketInfo. Take blocks until an item is available, and a null item
        /// causes a 10 ms pause. Otherwise the quote is wrapped as InfoData type 2006 and handed to
        /// whichever of the futures and HK stock list forms exist.
        /// </summary>
        private void SendInfoToFrom()
        {
            while (RunReceive)
            {
                CommonClassLib.MarketInfo marketData = LocMarketInfo.Take();
                if (marketData == null)
                {
                    Thread.Sleep(10);
                    continue;
                }
                else
                {
                    BaseLib.InfoData infoData = new BaseLib.InfoData();
                    infoData.Info = marketData;
                    infoData.InfoType = 2006;

                    if (BaseLib.GlobalValues.FormFuturesMarketList != null)
                    {
                        BaseLib.GlobalValues.FormFuturesMarketList.SendInfoToFrom(infoData);
                    }
                    if (BaseLib.GlobalValues.FormStockHKMarketList != null)
                    {
                        BaseLib.GlobalValues.FormStockHKMarketList.SendInfoToFrom(infoData);
                    }
                }
            }
        }
        /// <summary>
        /// Number of quotes currently waiting in LocMarketInfo.
        /// </summary>
        public int MarketCount
        {
            get { return LocMarketInfo.Count; }
        }
    }
}
