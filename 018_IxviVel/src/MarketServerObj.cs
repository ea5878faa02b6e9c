using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using HPSocketCS;

using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;

namespace IxviVel
{
    /// <summary>
    /// 行情服务器
    /// </summary>
    public class MarketServerObj : CommonClassLib.ClientConnectionMarketBase
    {
        /// <summary>
        /// 行情数据列表
        /// </summary>
        private BlockingCollection<MarketInfo> LocMarketInfo;
        /// <summary>
        /// 开始接收行情数据推送的标志
        /// </summary>
        public bool RunReceive;

        /// <summary>
        /// 股票类型的行情服务器的标志
        /// </summary>
        public bool isStockMarketServer = true;
        /// <summary>
        /// 期权类型的行情服务器的标志
        /// </summary>
        public bool isOptionMarketServer = false;

        /// <summary>
        /// 结算价是否已加载的标志
        /// </summary>
        public bool SettlePriceLoadedFlag = false;

        /// <summary>
        /// 行情刷新线程运行标志
        /// </summary>
        private bool marketFreshFlag = true;

        /// <summary>
        /// 是否需要刷新行情的标志
        /// </summary>
        public bool needFreshMarketFlag = false;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ip">服务器ip</param>
        /// <param name="port">服务器端口号</param>
        /// <param name="formMain">主窗体引用</param>
        /// <param name="isCompress">压缩标志</param>
        /// <param name="isWriteLog">是否在日志里记录信息包标志</param>
        public MarketServerObj(string ip, int port, FormMain formMain, bool isCompress = false, bool isWriteLog = false, bool needFreshMarketFlag = false)
            : base(ip, port, isCompress, isWriteLog, 11)
        {
            // Any exception during setup is logged and swallowed, so the caller always gets an
            // instance back, even one whose refresh task was never started.
            try
            {
                // Every later method uses main for title and menu updates, for Invoke calls onto
                // the UI thread and to reach the other server objects. Nothing below checks it for
                // null.
                main = formMain;

                // LocMarketInfo is the queue that SendInfoToFrom takes quotes from and MarketCount
                // reports on. It has to exist before either of them is used.
                LocMarketInfo = new BlockingCollection<MarketInfo>();
                // RunReceive keeps the SendInfoToFrom loop going; that loop tests it once per item
                // it takes.
                RunReceive = true;
                // The parameter is copied into the field before the task starts because
                // TaskFreshMarket_Start tests needFreshMarketFlag in its loop condition. With the
                // default of false, the loop body never runs and the task ends at once.
                this.needFreshMarketFlag = needFreshMarketFlag;
                // The refresh loop blocks in Thread.Sleep instead of awaiting. The task therefore
                // holds one thread-pool thread for as long as marketFreshFlag and
                // needFreshMarketFlag both stay true.
                Task t = new Task(() => TaskFreshMarket_Start());
                t.Start();
            }
            catch (Exception er)
            {
                // The exception is logged only; no flag records that construction failed part way.
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 连接
        /// </summary>
        /// <returns></returns>
        public override void Connect()
        {
            try
            {
                // The log label follows the precedence used in Connect, ServerConnected and
                // ServerDisconnected: stock first, then option, otherwise futures.
                // isStockMarketServer starts as true, so an option or futures instance must clear
                // it before Connect or it logs and acts as a stock server.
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
                // Both settings are passed to the base connection before it connects. 10485760 is
                // 10 × 1024 × 1024.
                setVersion(100);
                setSize(10485760);
                // ServerDisconnected queues this object for reconnection only while reconnectFlag
                // is true, and the drain in freshFuYing also requires it. reconnectStepTime is
                // handed to the base class as 1000.
                reconnectFlag = true;
                reconnectStepTime = 1000;
                // The base connect runs last, so the version, size and reconnect settings above
                // are already in place for this attempt.
                base.Connect();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// 建立连接
        /// </summary>
        public override void ServerConnected()
        {
            try
            {
                // The base handler runs first so that its connection state is current before the
                // login and subscription requests below are sent through it.
                base.ServerConnected();

                if (isStockMarketServer)
                {
                    GlobalFunctions.logOperation("股票行情服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                }
                else if (isOptionMarketServer)
                {
                    GlobalFunctions.logOperation("期权行情服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                }
                else
                {
                    GlobalFunctions.logOperation("期货行情服务器连接成功：ip=" + serverIp + ";port=" + serverPort);
                }

                // Setting CanRequestMarketFlag here is what lets requestMarket send anything.
                // ServerDisconnected clears it again, and a settle-price reply also sets it.
                CanRequestMarketFlag = true;
                main.updateTitle();

                // Login goes out before any subscription. requestLogin takes the account from
                // CurrentUserStockHK on a stock server and from CurrentUserFutures on any other
                // kind.
                requestLogin();

                // Only stock and futures servers update a menu. An option server (stock flag
                // false, option flag true) updates none and never asks for settle prices.
                if (isStockMarketServer)
                {
                    main.updateMarketServerStockMenu();
                }
                else if (!isOptionMarketServer)
                {
                    main.updateMarketServerFuturesMenu();

                    // SettlePriceLoadedFlag is set when the GetSettlePrice reply is handled. Until
                    // a reply has arrived, the request is repeated on the first connect and on
                    // every reconnect.
                    if (!SettlePriceLoadedFlag)
                    {
                        // The futures server asks without the "STOCK" marker.
                        requestSettlePrice(false);
                    }
                }
                // On a reconnect the last subscriptions are sent again. This outer test checks
                // only the stock and futures strings, so a non-empty option string on its own does
                // not lead to the call. requestMarket then checks each string again.
                if (!string.IsNullOrEmpty(GlobalValues.currMarketStockRequestStr) || !string.IsNullOrEmpty(GlobalValues.currMarketFuturesRequestStr))
                {
                    requestMarket();
                }
                // One InfoData with type code 2015 is built once, and the same instance is sent to
                // every chart form selected below.
                InfoData infoData = new InfoData();
                infoData.InfoType = 2015;
                // Only K-line, minute and tick chart forms are considered, and forms with a null
                // stockInfo are skipped. A stock server notifies charts whose instrument has any
                // market type other than MarketType_FuturesOut; any other server notifies charts
                // whose type is MarketType_FuturesOut. So a minute chart of a
                // MarketType_FuturesOut contract hears about a futures or option connect, but not
                // about a stock one.
                foreach (KeyValuePair<int, FormInterface> keyValuePair in GlobalValues.NeedMarketFormList)
                {
                    // The inner type tests repeat this filter so that each form can be cast to its
                    // own class to read stockInfo.
                    if (keyValuePair.Value is FenneLio.FormPicKLine || keyValuePair.Value is FenneLio.FormPicMinute || keyValuePair.Value is FenneLio.FormPicTicks)
                    {
                        if (isStockMarketServer)
                        {
                            if (keyValuePair.Value is FenneLio.FormPicKLine)
                            {
                                // For a stock server a K-line chart qualifies when its instrument
                                // is set and is not of type MarketType_FuturesOut.
                                FenneLio.FormPicKLine formPicKLine = keyValuePair.Value as FenneLio.FormPicKLine;
                                if (formPicKLine.stockInfo != null && formPicKLine.stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                                {
                                    keyValuePair.Value.SendInfoToFrom(infoData);
                                }
                            }
                            else if (keyValuePair.Value is FenneLio.FormPicMinute)
                            {
                                FenneLio.FormPicMinute formPicMinute = keyValuePair.Value as FenneLio.FormPicMinute;
                                if (formPicMinute.stockInfo != null && formPicMinute.stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                                {
                                    keyValuePair.Value.SendInfoToFrom(infoData);
                                }
                            }
                            else if (keyValuePair.Value is FenneLio.FormPicTicks)
                            {
                                FenneLio.FormPicTicks formPicTicks = keyValuePair.Value as FenneLio.FormPicTicks;
                                if (formPicTicks.stockInfo != null && formPicTicks.stockInfo.MarketType != GlobalConstants.MarketType_FuturesOut)
                                {
                                    keyValuePair.Value.SendInfoToFrom(infoData);
                                }
                            }
                        }
                        else
                        {
                            // The branch for futures and option servers has the same shape, with
                            // the market-type test inverted to equality.
                            if (keyValuePair.Value is FenneLio.FormPicKLine)
                            {
                                FenneLio.FormPicKLine formPicKLine = keyValuePair.Value as FenneLio.FormPicKLine;
                                if (formPicKLine.stockInfo != null && formPicKLine.stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                                {
                                    keyValuePair.Value.SendInfoToFrom(infoData);
                                }
                            }
                            else if (keyValuePair.Value is FenneLio.FormPicMinute)
                            {
                                FenneLio.FormPicMinute formPicMinute = keyValuePair.Value as FenneLio.FormPicMinute;
                                if (formPicMinute.stockInfo != null && formPicMinute.stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                                {
                                    keyValuePair.Value.SendInfoToFrom(infoData);
                                }
                            }
                            else if (keyValuePair.Value is FenneLio.FormPicTicks)
                            {
                                FenneLio.FormPicTicks formPicTicks = keyValuePair.Value as FenneLio.FormPicTicks;
                                if (formPicTicks.stockInfo != null && formPicTicks.stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                                {
                                    keyValuePair.Value.SendInfoToFrom(infoData);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 请求品种最近几笔成交数据
        /// </summary>
        public void requestMarketLastFilledDataList(string code)
        {
            try
            {
                // The reply is matched only through currRequestFilledDataCode, which holds the
                // latest requested code. So only the most recent request can be matched, and a
                // reply is applied only while the five-level canvas shows that same code.
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.GetMarketFilledInfoList;
                // The instrument code travels in NetInfo's todayCanUse field, the same field other
                // requests use for the "+T" and "STOCK" markers.
                netInfo.todayCanUse = code;
                // The code is stored before sending, so the reply cannot be handled before the
                // field holds the new code.
                currRequestFilledDataCode = code;
                // This request passes the NetInfo object itself, while the market and settle-price
                // requests pass netInfo.MyToString(); both use overloads of the base sendData.
                sendData(netInfo);
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// 请求登录   code=1004
        /// </summary>
        /// 
        public void requestLogin()
        {
            try
            {
                // Login carries the account, the local address and the client version in one
                // NetInfo with the LOGIN command code.
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.LOGIN;
                if (isStockMarketServer)
                {
                    netInfo.accountNo = GlobalValues.CurrentUserStockHK;
                }
                else
                {
                    netInfo.accountNo = GlobalValues.CurrentUserFutures;
                }
                // clientNo is the local IP address from GetAddressIP, and systemCode is "PC_V"
                // followed by VersionNo, so a VersionNo of "5.1" gives "PC_V5.1".
                netInfo.clientNo = GlobalFunctions.GetAddressIP();
                netInfo.systemCode = "PC_V" + GlobalValues.VersionNo;

                sendData(netInfo);
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 请求行情数据
        /// </summary>
        public void requestMarket()
        {
            try
            {
                // While CanRequestMarketFlag is false (before ServerConnected or after
                // ServerDisconnected), this method sends nothing and reports nothing, so callers
                // cannot tell whether a request left.
                if (CanRequestMarketFlag)
                {
                    // One call resubscribes every market kind. The string that belongs to this
                    // server goes out on this connection, and the others are forwarded through
                    // main.marketServerFuturesObj, main.marketServerObj or
                    // main.marketServerFuturesOptionObj. Only this server's CanRequestMarketFlag
                    // is checked, not the state of the servers it forwards to.
                    if (isStockMarketServer)
                    {
                        if (!string.IsNullOrEmpty(GlobalValues.currMarketStockRequestStr))
                        {
                            NetInfo netInfo = new NetInfo();
                            netInfo.code = CommandCode.MARKET01;
                            netInfo.infoT = GlobalValues.currMarketStockRequestStr;
                            // Every subscription is a MARKET01 NetInfo with the request string in
                            // infoT and the fixed marker "+T" in todayCanUse.
                            netInfo.todayCanUse = "+T";

                            // The serialized form is sent, and MyToString is called again so the
                            // log shows the same text.
                            sendData(netInfo.MyToString());

                            GlobalFunctions.logSended("请求股票行情：" + netInfo.MyToString());
                        }

                        if (!string.IsNullOrEmpty(GlobalValues.currMarketFuturesRequestStr))
                        {
                            NetInfo netInfo = new NetInfo();
                            netInfo.code = CommandCode.MARKET01;
                            netInfo.infoT = GlobalValues.currMarketFuturesRequestStr;
                            netInfo.todayCanUse = "+T";

                            // If the futures server object does not exist, the request is logged
                            // as sent even though nothing leaves the client.
                            if (main.marketServerFuturesObj != null)
                            {
                                main.marketServerFuturesObj.sendData(netInfo.MyToString());
                            }

                            GlobalFunctions.logSended("请求期货行情：" + netInfo.MyToString());
                        }

                        // Option quotes are requested only when an option string exists and both
                        // canTradeOptionFlag and OptionMarketFlag are set.
                        if (!string.IsNullOrEmpty(GlobalValues.currMarketFuturesOptionRequestStr)
                            && GlobalValues.canTradeOptionFlag
                            && GlobalValues.OptionMarketFlag)
                        {
                            NetInfo netInfo = new NetInfo();
                            netInfo.code = CommandCode.MARKET01;
                            netInfo.infoT = GlobalValues.currMarketFuturesOptionRequestStr;
                            netInfo.todayCanUse = "+T";

                            if (main.marketServerFuturesOptionObj != null)
                            {
                                main.marketServerFuturesOptionObj.sendData(netInfo.MyToString());
                            }

                            GlobalFunctions.logSended("请求期货期权行情：" + netInfo.MyToString());
                        }

                        // Futures quoted through the CITT front server go to its marketInnerObj,
                        // not to a market server. This happens only when InnerTradeFlag is false
                        // and that object exists. The old list is unsubscribed before the current
                        // list is subscribed, so a code present in both lists ends up subscribed.
                        if (!GlobalValues.InnerTradeFlag
                            && GlobalValues.oldRequestedMarketFuturesInnerStrList.Count > 0
                            && main.frontServerConnectionObj_CITT != null
                            && main.frontServerConnectionObj_CITT.marketInnerObj != null)
                        {
                            //退订行情，旧合约行情
                            main.frontServerConnectionObj_CITT.marketInnerObj.UnSubscribeMarketData(GlobalValues.oldRequestedMarketFuturesInnerStrList.ToArray());
                        }
                        // Subscribing uses the same conditions as unsubscribing, and the current
                        // list is passed as an array copy.
                        if (GlobalValues.currRequestedMarketFuturesInnerStrList.Count > 0
                            && !GlobalValues.InnerTradeFlag
                            && main.frontServerConnectionObj_CITT != null
                            && main.frontServerConnectionObj_CITT.marketInnerObj != null)
                        {
                            //订阅行情，新合约行情
                            main.frontServerConnectionObj_CITT.marketInnerObj.SubscribeMarketData(GlobalValues.currRequestedMarketFuturesInnerStrList.ToArray());
                        }
                    }
                    else
                    {
                        // On a non-stock server the roles swap. The futures string uses this
                        // connection and the stock string is forwarded to main.marketServerObj.
                        // The option and CITT steps match the stock branch.
                        if (!string.IsNullOrEmpty(GlobalValues.currMarketFuturesRequestStr))
                        {
                            NetInfo netInfo = new NetInfo();
                            netInfo.code = CommandCode.MARKET01;
                            netInfo.infoT = GlobalValues.currMarketFuturesRequestStr;
                            netInfo.todayCanUse = "+T";

                            sendData(netInfo.MyToString());

                            GlobalFunctions.logSended("请求期货行情：" + netInfo.MyToString());
                        }
                        if (!string.IsNullOrEmpty(GlobalValues.currMarketStockRequestStr))
                        {
                            NetInfo netInfo = new NetInfo();
                            netInfo.code = CommandCode.MARKET01;
                            netInfo.infoT = GlobalValues.currMarketStockRequestStr;
                            netInfo.todayCanUse = "+T";

                            // If the stock server object is missing, the stock request is logged
                            // but not sent.
                            if (main.marketServerObj != null)
                            {
                                main.marketServerObj.sendData(netInfo.MyToString());
                            }

                            GlobalFunctions.logSended("请求股票行情：" + netInfo.MyToString());
                        }

                        if (!string.IsNullOrEmpty(GlobalValues.currMarketFuturesOptionRequestStr)
                            && GlobalValues.canTradeOptionFlag
                            && GlobalValues.OptionMarketFlag)
                        {
                            NetInfo netInfo = new NetInfo();
                            netInfo.code = CommandCode.MARKET01;
                            netInfo.infoT = GlobalValues.currMarketFuturesOptionRequestStr;
                            netInfo.todayCanUse = "+T";

                            if (main.marketServerFuturesOptionObj != null)
                            {
                                main.marketServerFuturesOptionObj.sendData(netInfo.MyToString());
                            }

                            GlobalFunctions.logSended("请求期货期权行情：" + netInfo.MyToString());
                        }

                        // The same unsubscribe-then-subscribe order as in the stock branch applies
                        // here.
                        if (!GlobalValues.InnerTradeFlag
                            && GlobalValues.oldRequestedMarketFuturesInnerStrList.Count>0
                            && main.frontServerConnectionObj_CITT != null
                            && main.frontServerConnectionObj_CITT.marketInnerObj != null)
                        {
                            //退订行情，旧合约行情
                            main.frontServerConnectionObj_CITT.marketInnerObj.UnSubscribeMarketData(GlobalValues.oldRequestedMarketFuturesInnerStrList.ToArray());
                        }
                        if (GlobalValues.currRequestedMarketFuturesInnerStrList.Count > 0
                            && !GlobalValues.InnerTradeFlag
                            && main.frontServerConnectionObj_CITT != null
                            && main.frontServerConnectionObj_CITT.marketInnerObj != null)
                        {
                            //订阅行情，新合约行情
                            main.frontServerConnectionObj_CITT.marketInnerObj.SubscribeMarketData(GlobalValues.currRequestedMarketFuturesInnerStrList.ToArray());
                        }

                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// 请求结算价  code=1012
        /// </summary>
        /// 
        public void requestSettlePrice(bool isStock = true)
        {
            try
            {
                // Settle prices are requested with a single GetSettlePrice message, and
                // doOneReceivedData handles the reply.
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.GetSettlePrice;
                // With the default isStock of true, the request carries "STOCK" in todayCanUse.
                // ServerConnected passes false on a futures server, so that field stays unset
                // there.
                if (isStock)
                {
                    netInfo.todayCanUse = "STOCK";
                }

                sendData(netInfo.MyToString());
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }
        //连接不通通知，可重连
        public override void ServerDisconnected()
        {
            try
            {
                // The disconnect log uses the same stock, option, futures precedence as Connect.
                if (isStockMarketServer)
                {
                    GlobalFunctions.logOperation("股票行情服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                }
                else if (isOptionMarketServer)
                {
                    GlobalFunctions.logOperation("期货期权行情服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                }
                else
                {
                    GlobalFunctions.logOperation("期货行情服务器连接断开：ip=" + serverIp + ";port=" + serverPort);
                }

                // Clearing CanRequestMarketFlag stops requestMarket on this server from sending
                // until ServerConnected sets it again. client.isConnected is cleared to mark the
                // base client as disconnected.
                CanRequestMarketFlag = false;
                client.isConnected = false;

                // With IsFreshFuYingFlag false, the freshFuYing loop that drains
                // needReconnectServerObjList is not looping. So the method stops after the flags
                // above: no title or menu update, no form notice and no reconnect queueing.
                if (!GlobalValues.IsFreshFuYingFlag)
                {
                    return;
                }

                main.updateTitle();

                if (isStockMarketServer)
                {
                    main.updateMarketServerStockMenu();

                    // Forms keyed StockHKMarketList get a ConnectFail notice whose Info is "2"
                    // from a stock server. The futures branch below sends "3" to the same form
                    // key, and an option server sends none.
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.ConnectFail;
                    info.Info = "2";

                    // The notice goes only to forms currently registered in NeedMarketFormList.
                    foreach (var item in GlobalValues.NeedMarketFormList.Values)
                    {
                        FormInterface fi = item as FormInterface;
                        if (fi.GetFromKey() == (int)FormKeyType.StockHKMarketList)
                        {
                            fi.SendInfoToFrom(info);
                        }
                    }
                }
                else if (!isOptionMarketServer)
                {
                    main.updateMarketServerFuturesMenu();

                    InfoData info = new InfoData();
                    info.InfoType = InfoType.ConnectFail;
                    info.Info = "3";

                    foreach (var item in GlobalValues.NeedMarketFormList.Values)
                    {
                        FormInterface fi = item as FormInterface;
                        if (fi.GetFromKey() == (int)FormKeyType.StockHKMarketList)
                        {
                            fi.SendInfoToFrom(info);
                        }
                    }
                }



                // Queueing happens only while reconnectFlag is true, which Connect sets. The list
                // is locked because freshFuYing reads and removes entries on another thread.
                // needReconnectFlag tells that drain to call doReconnectTask. No existing entry is
                // checked for, so a second disconnect before the drain adds this object again, and
                // each drain pass removes one occurrence.
                if (reconnectFlag)
                {
                    lock (GlobalValues.needReconnectServerObjList)
                    {
                        needReconnectFlag = true;
                        ((List<object>)GlobalValues.needReconnectServerObjList).Add(this);
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 行情推送
        /// </summary>
        /// <param name="data"></param>
        public override void doOneReceivedData(string data)
        {
            try
            {
                // The whole message is parsed first and then dispatched on its code. Codes other
                // than MARKET01, GetMarketFilledInfoList and GetSettlePrice are ignored.
                NetInfo netInfo = new NetInfo();
                netInfo.MyReadString(data);

                // A MARKET01 push carries one serialized MarketInfo in infoT.
                if (netInfo.code == CommandCode.MARKET01)
                {
                    MarketInfo marketInfo = new MarketInfo();
                    marketInfo.MyReadString(netInfo.infoT);

                    // The global clock follows every quote's time, including quotes for
                    // instruments that are not found below.
                    GlobalValues.gCurrentTime = marketInfo.time;

                    // Quotes with a Hong Kong, inner stock or AM stock exchange code are looked up
                    // in the stock table first and then in the futures table. All other exchange
                    // codes are looked up in the futures table only. A quote that matches nothing
                    // is dropped without a log.
                    if (GlobalFunctions.isStockHKContract(marketInfo.exchangeCode) || GlobalFunctions.isInnerStockContract(marketInfo.exchangeCode) || GlobalFunctions.isStockAMContract(marketInfo.exchangeCode))
                    {
                        //港交所或国内股票
                        StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(marketInfo);
                        if (stockInfo != null)
                        {
                            // SetMarketData stores the quote on the shared StockInfo object.
                            // addTradeData is called only for instruments whose displayFlag is
                            // set.
                            stockInfo.SetMarketData(marketInfo);

                            if (stockInfo.displayFlag)
                            {
                                main.addTradeData(stockInfo, marketInfo);
                            }
                        }
                        else
                        {
                            // The futures fallback lets a stock-exchange quote update a
                            // futures-table instrument with the same identity when the stock table
                            // has none.
                            stockInfo = GlobalFunctions.getStockInfoFutures(marketInfo);
                            if (stockInfo != null)
                            {
                                stockInfo.SetMarketData(marketInfo);

                                if (stockInfo.displayFlag)
                                {
                                    main.addTradeData(stockInfo, marketInfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Quotes for any other exchange update futures-table instruments the same
                        // way.
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(marketInfo);
                        if (stockInfo != null)
                        {
                            stockInfo.SetMarketData(marketInfo);

                            if (stockInfo.displayFlag)
                            {
                                main.addTradeData(stockInfo, marketInfo);
                            }
                        }
                    }
                }
                else if (netInfo.code == CommandCode.GetMarketFilledInfoList)
                {
                    // The payload is a list of entries separated by ';', each with four
                    // ','-separated fields. An empty payload is ignored entirely.
                    string msgStr = netInfo.infoT;
                    if (!string.IsNullOrEmpty(msgStr))
                    {
                        List<WPFFiveTen.TradeData> tempList = new List<WPFFiveTen.TradeData>();
                        string[] markItems = msgStr.Split(';');
                        foreach (string markItem in markItems)
                        {
                            string[] valueDetails = markItem.Split(',');  // 买卖方向,成交价,成交量,时间
                            // Entries without exactly four fields are skipped, such as the empty
                            // piece after a trailing ';'.
                            if (valueDetails.Length == 4)
                            {
                                WPFFiveTen.TradeData tradeData = new WPFFiveTen.TradeData();
                                // The first field is used as the time. When longer than 11
                                // characters it loses its first 11, and the result is then cut to
                                // 8. So a 19-character field keeps characters 11 through 18, and a
                                // field of 11 characters or fewer is only cut to 8.
                                tradeData.timeValue = valueDetails[0].Length > 11 ? valueDetails[0].Substring(11) : valueDetails[0];
                                tradeData.timeValue = tradeData.timeValue.Length > 8 ? tradeData.timeValue.Substring(0, 8) : tradeData.timeValue;
                                // The second, third and fourth fields go to typeValue, priceValue
                                // and numValue, as text.
                                tradeData.typeValue = valueDetails[1];
                                tradeData.priceValue = valueDetails[2];
                                tradeData.numValue = valueDetails[3];

                                // Inserting at index 0 reverses the order, so the last entry in
                                // the message becomes the first row handed to initTradeData.
                                tempList.Insert(0, tradeData);
                            }
                        }
                        //获取对应竞价列表成功
                        if (tempList.Count > 0 && GlobalValues.myFiveTenCanvas.HeyueCode == currRequestFilledDataCode)
                        {
                            Action action = () =>
                              {
                                  GlobalValues.myFiveTenCanvas.initTradeData(tempList);
                              };

                            // Invoke runs initTradeData on the UI thread and waits until it has
                            // finished, so the receive path pauses for that time.
                            main.Invoke(action);
                        }
                    }
                }
                else if (netInfo.code == CommandCode.GetSettlePrice)
                {
                    // The reply is parsed using the property layout from
                    // SettlePriceInfo.MyPropToString. A stock server looks codes up in the stock
                    // table, and any other server in the futures table.
                    List<SettlePriceInfo> settlePriceInfoList = CommonFunction.CommonFunction.ObjectListFromString<SettlePriceInfo>(SettlePriceInfo.MyPropToString(), netInfo.infoT);
                    if (settlePriceInfoList != null && settlePriceInfoList.Count > 0)
                    {
                        foreach (SettlePriceInfo item in settlePriceInfoList)
                        {
                            //更新昨结算价
                            StockInfo stockInfo = null;
                            if (isStockMarketServer)
                            {
                                stockInfo = GlobalFunctions.getStockInfoStockHK(item.code);
                            }
                            else
                            {
                                stockInfo = GlobalFunctions.getStockInfoFutures(item.code);
                            }

                            // oldTradePrice is replaced only for known instruments with a non-zero
                            // settle price. It is formatted to the instrument's decimal places
                            // from getMoneyDotLength.
                            if (stockInfo != null && item.oldSettlePrice != 0)
                            {
                                stockInfo.oldTradePrice = GlobalFunctions.getFormatMoney(item.oldSettlePrice.ToString(), GlobalFunctions.getMoneyDotLength(stockInfo, 0));
                            }
                        }
                    }
                    // Both flags are set even when the list is null or empty. An empty reply
                    // therefore still stops later connects from asking again and still lets
                    // requestMarket send.
                    SettlePriceLoadedFlag = true;

                    CanRequestMarketFlag = true;
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 行情监控委托单 是否满足触发条件
        /// </summary>
        /// <param name="stock"></param>
        public void doStrategyOrderTrigger(StockInfo stock)
        {
            try
            {
                #region 止损追单 跟随行情
                // The refresh task calls this for futures instruments that have new quotes. This
                // first block handles stop-loss chase orders. The loop runs from the end, so
                // removing the current element does not shift any element still to be visited.
                if (stock.zhisunOrderList.Count > 0)
                {
                    // The nested locks on the same list re-enter a monitor this thread already
                    // holds, so they cannot block here.
                    lock (stock.zhisunOrderList)
                    {
                        for (int i = stock.zhisunOrderList.Count - 1; i >= 0; i--)
                        {
                            WeiTuoInfo weituo = stock.zhisunOrderList[i];
                            // Only queued (TRADE_STATUS_YIPAIDUI) or partly filled
                            // (TRADE_STATUS_BUFEN) orders can still be moved. Any other status
                            // removes the order from the list.
                            if (weituo.status != GlobalConstants.TRADE_STATUS_YIPAIDUI && weituo.status != GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                //已最终状态  排队的可以修改
                                lock (stock.zhisunOrderList)
                                {
                                    stock.zhisunOrderList.Remove(weituo);
                                }
                                continue;
                            }
                            // BeiDongDealedFlag is set when a trigger fires below, so an order
                            // that was already handled is removed instead of firing twice.
                            if (weituo.BeiDongDealedFlag)
                            {
                                lock (stock.zhisunOrderList)
                                {
                                    stock.zhisunOrderList.Remove(weituo);
                                }
                                continue;
                            }
                            // marketOffset is ZhiSunOrder ticks expressed as a price. For example,
                            // ZhiSunOrder 3 with a minimum price change of 0.2 gives 0.6.
                            decimal marketOffset = (decimal)weituo.ZhiSunOrder * (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)));
                            decimal currMarketPrice = 0;

                            // The order's strategy combination is found by
                            // strategyWeituoInfo.strategyId in the self-defined strategy list.
                            StrategyCombination combination = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == weituo.strategyWeituoInfo.strategyId);
                            // safeDeep is how many ticks past the market the new price goes. It is
                            // 5 unless the combination has a detail for this code, in which case
                            // that detail's ZhiSunOrderBeyondNum replaces it.
                            int safeDeep = 5;
                            if (combination != null)
                            {
                                StrategyDetailDef detailDef = combination.selfList.FirstOrDefault(p => p.code == weituo.code);
                                if (detailDef != null)
                                {
                                    safeDeep = GlobalFunctions.PaseInt(detailDef.ZhiSunOrderBeyondNum);
                                }
                            }

                            bool triggerFlag = false;
                            // A buy fires when the ask exceeds the order price plus marketOffset,
                            // and the new price is the ask plus safeDeep ticks. With order price
                            // 100, offset 0.6, tick 0.2 and ask 100.8, it fires because 100.8 >
                            // 100.6, and the new price is 100.8 + 5 × 0.2 = 101.8.
                            if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice)) > GlobalFunctions.PaseDecimal(weituo.tradePrice) + marketOffset)
                                {
                                    currMarketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice)) + (decimal)safeDeep * (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)));
                                    triggerFlag = true;
                                }
                            }
                            else
                            {
                                // A sell mirrors this. It fires when the bid drops below the order
                                // price minus marketOffset, and the new price is the bid minus
                                // safeDeep ticks.
                                if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice)) < GlobalFunctions.PaseDecimal(weituo.tradePrice) - marketOffset)
                                {
                                    currMarketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice)) - (decimal)safeDeep * (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)));
                                    triggerFlag = true;
                                }
                            }

                            // The order is marked as chased and handled before any request goes
                            // out, so a later tick cannot fire it again while the request is
                            // pending.
                            if (triggerFlag)
                            {
                                weituo.isZhuiDan = true;
                                weituo.isZhiSunZhuiDan = true;
                                weituo.BeiDongDealedFlag = true;

                                // Orders whose exchange isInnerFuturesContract rejects are
                                // modified to currMarketPrice. On inner futures exchanges the
                                // order is cancelled instead, and currMarketPrice is not used.
                                if (!GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                                {
                                    main.frontServerObj.modifyOrderByNewPrice(weituo, currMarketPrice.ToString());
                                }
                                else
                                {
                                    main.frontServerObj.doCancelOrderFuturesCN(weituo);
                                }
                               
                                GlobalFunctions.logOperation("止损追单触发：code=" + weituo.code + ";orderPrice=" + weituo.tradePrice + ";orderNum=" + weituo.tradeNumber + ";localNo=" + weituo.localNo
                                     + ";buysale=" + weituo.buySale + ";currPrice=" + stock.currPrice + ";buyPrice=" + stock.buyPrice + ";salePrice=" + stock.salePrice);
                                // A fired order leaves the list in either case, so each order
                                // fires at most once from this list.
                                lock (stock.zhisunOrderList)
                                {
                                    stock.zhisunOrderList.Remove(weituo);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 价差套利主动腿
                // This second block keeps the active leg of a spread-arbitrage strategy in line
                // with the other legs. Queued orders may be repriced or cancelled, and partly
                // filled ones may be cancelled so they can be placed again.
                if (stock.ModifyOrderList.Count > 0)
                {
                    lock (stock.ModifyOrderList)
                    {
                        for (int i = stock.ModifyOrderList.Count - 1; i >= 0; i--)
                        {
                            WeiTuoInfo weituo = stock.ModifyOrderList[i];

                            // Requested, queued and partly filled orders stay in the list. Any
                            // other status removes the order.
                            if (weituo.status != GlobalConstants.TRADE_STATUS_YIQINGQIU && weituo.status != GlobalConstants.TRADE_STATUS_YIPAIDUI && weituo.status != GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                //已最终状态  排队的可以修改
                                lock (stock.ModifyOrderList)
                                {
                                    stock.ModifyOrderList.Remove(weituo);
                                }
                                continue;
                            }

                            // A queued order is removed when its own futures instrument, the
                            // strategy list, its strategyWeituoInfo or its combination cannot be
                            // found, because every price below needs all of them.
                            if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                            {
                                StockInfo currStockInfoFutures = GlobalFunctions.getStockInfoFutures(weituo.code);
                                if (currStockInfoFutures == null || GlobalValues.strategySelfDefineList == null || weituo.strategyWeituoInfo == null)
                                {
                                    lock (stock.ModifyOrderList)
                                    {
                                        stock.ModifyOrderList.Remove(weituo);
                                    }
                                    continue;
                                }
                                // The combination is found by strategy id again on each tick, so
                                // edits to the strategy take effect at the next quote.
                                StrategyCombination newCombine = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == weituo.strategyWeituoInfo.strategyId);
                                if (newCombine == null)
                                {
                                    lock (stock.ModifyOrderList)
                                    {
                                        stock.ModifyOrderList.Remove(weituo);
                                    }
                                    continue;
                                }
                                // The second leg's instrument comes from selfList[1]. safeOffset2
                                // shifts its price by that leg's safeDeep ticks, only for orders
                                // flagged isSafeOrder; for example, safeDeep 2 with a tick of 0.5
                                // gives 1.0.
                                StockInfo currStockInfo2Futures = GlobalFunctions.getStockInfoFutures(newCombine.selfList[1].code);

                                decimal safeOffset = 0;
                                decimal safeOffset2 = 0;
                                if (weituo.isSafeOrder && newCombine.selfList.Count > 1)
                                {
                                    safeOffset2 = newCombine.selfList[1].safeDeep * (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(currStockInfo2Futures)));
                                }

                                // For every listed price type the reference is the same: a buy
                                // uses the second leg's bid minus safeOffset2. With bid 50.0 and
                                // safeOffset2 1.0, a buy gets 49.0. A price type outside both
                                // groups leaves safeOffset at 0.
                                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    if (newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2
                                        || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                                    {
                                        safeOffset = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo2Futures.buyPrice)) - safeOffset2;
                                    }
                                    else if (newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2
                                        || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                                    {
                                        safeOffset = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo2Futures.buyPrice)) - safeOffset2;
                                    }
                                }
                                else
                                {
                                    // A sell uses the second leg's ask plus safeOffset2 for both
                                    // groups of price types.
                                    if (newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2
                                        || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                                    {
                                        safeOffset = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo2Futures.salePrice)) + safeOffset2;
                                    }
                                    else if (newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2
                                                || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                                    {
                                        safeOffset = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfo2Futures.salePrice)) + safeOffset2;
                                    }
                                }


                                // newOrderPrice is filled in through ref by a StockInfo helper.
                                // Any leg count other than 2 or 3 leaves it at 0.
                                decimal newOrderPrice = 0;

                                // With two legs, the helper gets the second-leg reference in
                                // safeOffset.
                                if (newCombine.selfList.Count == 2)
                                {
                                    stock.calStrategyZhuDongOrderPrice(ref newOrderPrice, weituo.strategyWeituoInfo, newCombine, safeOffset, currStockInfoFutures, weituo.buySale);
                                }
                                else if (newCombine.selfList.Count == 3)
                                {
                                    // With three legs, a third-leg reference is built from
                                    // selfList[2] in the same way (bid or ask shifted by its
                                    // safeDeep ticks), and both references go to
                                    // calStrategyZhuDongOrderPrice2.
                                    StockInfo stockInfoFuture3 = GlobalFunctions.getStockInfoFutures(newCombine.selfList[2].code);

                                    decimal safeOffset3 = 0;
                                    decimal safeOffset4 = 0;
                                    if (weituo.isSafeOrder && newCombine.selfList.Count > 2)
                                    {
                                        safeOffset4 = newCombine.selfList[2].safeDeep * (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfoFuture3)));
                                    }
                                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                    {
                                        if (newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2
                                            || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                                        {
                                            safeOffset3 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfoFuture3.buyPrice)) - safeOffset4;
                                        }
                                        else if (newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2
                                            || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                                        {
                                            safeOffset3 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfoFuture3.buyPrice)) - safeOffset4;
                                        }
                                    }
                                    else
                                    {
                                        if (newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2
                                            || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                                        {
                                            safeOffset3 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfoFuture3.salePrice)) + safeOffset4;
                                        }
                                        else if (newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2
                                            || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU || newCombine.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                                        {
                                            safeOffset3 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfoFuture3.salePrice)) + safeOffset4;
                                        }
                                    }

                                    stock.calStrategyZhuDongOrderPrice2(ref newOrderPrice, weituo.strategyWeituoInfo, newCombine, safeOffset, safeOffset3, currStockInfoFutures, weituo.buySale);
                                }

                                // For direct orders with a non-zero priceTolerance, newPrice moves
                                // that many ticks upward for a buy and downward for a sell; 3500
                                // with tolerance 2 and tick 1 becomes 3502 for a buy. newPrice
                                // only decides whether the order has to be touched, and the
                                // modifications below send newOrderPrice.
                                decimal newPrice = newOrderPrice;
                                StrategyDetailDef detailDef = newCombine.selfList.FirstOrDefault(p => p.code == weituo.code);
                                if (weituo.isDirectOrder && detailDef != null && detailDef.priceTolerance != 0)
                                {
                                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                    {
                                        newPrice = newPrice + detailDef.priceTolerance * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(currStockInfoFutures));
                                    }
                                    else
                                    {
                                        newPrice = newPrice - detailDef.priceTolerance * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(currStockInfoFutures));
                                    }
                                }

                                // When the target differs from the order price, bRet checks
                                // whether the strategy's own order price already reaches the fCode
                                // instrument's market: at or above its ask for a buy, or at or
                                // below its bid for a sell.
                                if (newPrice != GlobalFunctions.PaseDecimal(weituo.tradePrice))
                                {
                                    bool bRet = false;
                                    StockInfo leg2StockInfo = GlobalFunctions.getStockInfoFutures(newCombine.fCode);
                                    // The side tested here is the strategy order's side, not this
                                    // leg's side.
                                    if (weituo.strategyWeituoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                    {
                                        if (GlobalFunctions.PaseDecimal(weituo.strategyWeituoInfo.tradePrice) >= GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(leg2StockInfo.salePrice)))
                                        {
                                            bRet = true;
                                        }
                                    }
                                    else
                                    {
                                        if (GlobalFunctions.PaseDecimal(weituo.strategyWeituoInfo.tradePrice) <= GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(leg2StockInfo.buyPrice)))
                                        {
                                            bRet = true;
                                        }
                                    }
                                    // If the strategy price reaches the market, the active leg is
                                    // modified to the target with no range check.
                                    if (bRet)
                                    {
                                        // canModifyFlag is cleared as the modification goes out,
                                        // so later ticks skip this order until the flag is set
                                        // true again. isAutoModify marks the change as automatic.
                                        if (weituo.canModifyFlag)
                                        {
                                            GlobalFunctions.logOperation("策略主动腿改单：原价格=" + weituo.tradePrice + ";新价格=" + newOrderPrice);
                                            weituo.isAutoModify = true;
                                            weituo.canModifyFlag = false;

                                            // For inner futures, originalPrice is updated to the
                                            // target before the modify call is sent.
                                            if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                                            {
                                                weituo.originalPrice = newOrderPrice.ToString();
                                            }
                                            main.frontServerObj.modifyOrderByNewPrice(weituo, newOrderPrice.ToString());
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise a band of mainRange ticks, taken from the
                                        // first leg detail, is placed around this leg's own bid
                                        // for a buy or ask for a sell. With bid 3500, mainRange 3
                                        // and tick 1, the band is 3497 to 3503, so a target of
                                        // 3505 cancels the order and 3502 modifies it.
                                        decimal floatPriceLow2 = 0;
                                        decimal floatPriceHigh2 = 0;
                                        decimal marketPriceNow = 0;

                                        if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                        {
                                            marketPriceNow = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfoFutures.buyPrice));
                                        }
                                        else
                                        {
                                            marketPriceNow = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfoFutures.salePrice));
                                        }
                                        // When mainRange is 0 both bounds stay at 0, so any
                                        // non-zero target falls outside the band and leads to a
                                        // cancel.
                                        if (newCombine.selfList[0].mainRange != 0)
                                        {
                                            floatPriceHigh2 = marketPriceNow + (decimal)newCombine.selfList[0].mainRange * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(currStockInfoFutures));
                                            floatPriceLow2 = marketPriceNow - (decimal)newCombine.selfList[0].mainRange * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(currStockInfoFutures));
                                        }
                                        // A target outside the band cancels the order, since
                                        // modifying it there would move it too far from this leg's
                                        // market.
                                        if (newOrderPrice < floatPriceLow2 || newOrderPrice > floatPriceHigh2)
                                        {
                                            //需要撤单
                                            if (weituo.canCancelFlag)
                                            {
                                                // canCancelFlag is cleared as the cancel goes out,
                                                // so later ticks do not send it again. Inner futures
                                                // use doCancelOrderFuturesCN and others use
                                                // doCancelOrderFutures.
                                                GlobalFunctions.logOperation("策略主动腿撤单：" + weituo.tradePrice + ";订单号=" + weituo.orderNo);
                                                weituo.canCancelFlag = false;

                                                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                                                {
                                                    main.frontServerObj.doCancelOrderFuturesCN(weituo);
                                                }
                                                else
                                                {
                                                    main.frontServerObj.doCancelOrderFutures(weituo);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //改单
                                            if (weituo.canModifyFlag)
                                            {
                                                // Inside the band the order is modified under the
                                                // same canModifyFlag and originalPrice rules as
                                                // above.
                                                GlobalFunctions.logOperation("策略主动腿改单：原价格=" + weituo.tradePrice + ";新价格=" + newOrderPrice);
                                                weituo.isAutoModify = true;
                                                weituo.canModifyFlag = false;

                                                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                                                {
                                                    weituo.originalPrice = newOrderPrice.ToString();
                                                }
                                                main.frontServerObj.modifyOrderByNewPrice(weituo, newOrderPrice.ToString());
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // When the target equals the current order price the order is
                                    // never modified. It is only checked against the same band and
                                    // cancelled if the target lies outside it.
                                    decimal floatPriceLow2 = 0;
                                    decimal floatPriceHigh2 = 0;
                                    decimal marketPriceNow = 0;

                                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                    {
                                        marketPriceNow = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfoFutures.buyPrice));
                                    }
                                    else
                                    {
                                        marketPriceNow = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(currStockInfoFutures.salePrice));
                                    }
                                    if (newCombine.selfList[0].mainRange != 0)
                                    {
                                        floatPriceHigh2 = marketPriceNow + (decimal)newCombine.selfList[0].mainRange * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(currStockInfoFutures));
                                        floatPriceLow2 = marketPriceNow - (decimal)newCombine.selfList[0].mainRange * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(currStockInfoFutures));
                                    }
                                    // The cancel condition and the cancel calls are the same as in
                                    // the changed-price case.
                                    if (newOrderPrice < floatPriceLow2 || newOrderPrice > floatPriceHigh2)
                                    {
                                        //需要撤单
                                        if (weituo.canCancelFlag)
                                        {
                                            GlobalFunctions.logOperation("策略主动腿撤单：" + weituo.tradePrice + ";订单号=" + weituo.orderNo);
                                            weituo.canCancelFlag = false;

                                            if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                                            {
                                                main.frontServerObj.doCancelOrderFuturesCN(weituo);
                                            }
                                            else
                                            {
                                                main.frontServerObj.doCancelOrderFutures(weituo);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                // A partly filled active leg is considered for cancel and
                                // re-order. It is skipped, and left in the list, when its
                                // combination is missing, when the first leg's mainRange is 0, or
                                // when the second leg's instrument is unknown.
                                StrategyCombination newCombine = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == weituo.strategyWeituoInfo.strategyId);
                                if (newCombine == null)
                                {
                                    continue;
                                }
                                // mainRange 0 on the first leg turns off this cancel-and-reorder
                                // path for the strategy.
                                StrategyDetailDef leg1Detail = newCombine.selfList[0];
                                if (leg1Detail.mainRange == 0)
                                {
                                    continue;
                                }
                                StockInfo currStockInfoFutures = GlobalFunctions.getStockInfoFutures(newCombine.selfList[1].code);
                                if (currStockInfoFutures == null)
                                {
                                    continue;
                                }

                                // bret stays true only when none of the strategy's orders for the
                                // second leg's code is still requested, queued or partly filled.
                                // That way the active leg is not reset while the other leg has a
                                // live order.
                                bool bret = true;
                                for (int j = weituo.strategyWeituoInfo.WeiTuoDataList.Count - 1; j >= 0; j--)
                                {
                                    if (weituo.strategyWeituoInfo.WeiTuoDataList[j].code == currStockInfoFutures.code
                                        && (weituo.strategyWeituoInfo.WeiTuoDataList[j].status == GlobalConstants.TRADE_STATUS_YIQINGQIU
                                            || weituo.strategyWeituoInfo.WeiTuoDataList[j].status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                                            || weituo.strategyWeituoInfo.WeiTuoDataList[j].status == GlobalConstants.TRADE_STATUS_BUFEN))
                                    {
                                        bret = false;
                                        break;
                                    }
                                }
                                if (bret)
                                {
                                    // lotNum converts the active leg's net filled quantity into
                                    // strategy lots. For example, filled 6, closed 0 and a
                                    // first-leg quantity of 2 give 3 lots.
                                    decimal lotNum = (decimal)(weituo.strategyWeituoInfo.zhudongFilledNum - weituo.strategyWeituoInfo.zhudongPingcangFilledNum) / leg1Detail.quantity;
                                    // After ChinaRound to whole lots, the count has to equal the
                                    // strategy's okNumber before anything else happens.
                                    if ((int)GlobalFunctions.ChinaRound(lotNum, 0) == GlobalFunctions.PaseInt(weituo.strategyWeituoInfo.okNumber))
                                    {
                                        //主动腿成交手数等于送主动单的手数，则可以根新价格
                                        bool bret2 = false;

                                        // The market test matches the queued case, but the
                                        // instrument comes from strategyWeituoInfo.code. The leg
                                        // is cancelled only while the strategy price still reaches
                                        // that market.
                                        StockInfo leg2StockInfo = GlobalFunctions.getStockInfoFutures(weituo.strategyWeituoInfo.code);
                                        if (weituo.strategyWeituoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                        {
                                            if (GlobalFunctions.PaseDecimal(weituo.strategyWeituoInfo.tradePrice) >= GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(leg2StockInfo.salePrice)))
                                            {
                                                bret2 = true;
                                            }
                                        }
                                        else if (weituo.strategyWeituoInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                                        {
                                            if (GlobalFunctions.PaseDecimal(weituo.strategyWeituoInfo.tradePrice) <= GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(leg2StockInfo.buyPrice)))
                                            {
                                                bret2 = true;
                                            }
                                        }

                                        // The flag set before the cancel marks it as the first
                                        // half of a cancel and re-order. The order then leaves
                                        // ModifyOrderList so the next tick does not cancel it
                                        // again.
                                        if (bret2)
                                        {
                                            //撤单后，重下委托单
                                            weituo.isAutoZhudongCancelAndReorder = true;
                                            // Inner futures and other futures use different cancel
                                            // calls on the front server, as elsewhere in this
                                            // method.
                                            if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                                            {
                                                main.frontServerObj.doCancelOrderFuturesCN(weituo);
                                            }
                                            else
                                            {
                                                main.frontServerObj.doCancelOrderFutures(weituo);
                                            }

                                            GlobalFunctions.logOperation("主动腿部分成交撤单下单之先撤单：订单号=" + weituo.orderNo + ";委托数="
                                                + weituo.tradeNumber + ";成交数=" + weituo.okNumber);

                                            // Removal happens only when the cancel was sent. Rows
                                            // that fail any test above stay in the list and are
                                            // checked again on the next quote.
                                            lock (stock.ModifyOrderList)
                                            {
                                                stock.ModifyOrderList.Remove(weituo);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 异步更新行情合约的刷新状态
        /// </summary>
        private void TaskFreshMarket_Start()
        {
            try
            {
                // The loop runs while both marketFreshFlag and needFreshMarketFlag are true,
                // tested once per pass. TaskFreshMarket_Stop clears the first one.
                marketFreshFlag = true;
                while (marketFreshFlag && needFreshMarketFlag)
                {
                    // startReceiveMarketDataFlag is the global pause switch. While it is true,
                    // each pass refreshes the lists and resets marketStopTime; while it is false,
                    // the else branch times the pause.
                    if (GlobalValues.startReceiveMarketDataFlag)
                    {
                        // Resetting marketStopTime on every active pass means a later pause is
                        // timed from its own start.
                        marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);

                        // Lists are walked by index from the end, and each index is checked
                        // against the current Count because other threads can shrink these shared
                        // lists during a pass. An index past the end is skipped instead of read.
                        for (int i = GlobalValues.currRequestedMarketStockList.Count - 1; i >= 0; i--)
                        {
                            if (GlobalValues.currRequestedMarketStockList.Count > i)
                            {
                                StockInfo stock = GlobalValues.currRequestedMarketStockList[i];
                                // Stock instruments are only refreshed and redrawn. Strategy
                                // triggers run only for the futures lists below.
                                stock.freshMarket();
                                //刷新五档行情
                                if (GlobalValues.currSelectedStockInfo == stock)
                                {
                                    main.freshFiveTenData(stock);
                                }
                            }
                        }
                        // Futures instruments are refreshed and, when they have new data, passed
                        // to doStrategyOrderTrigger.
                        for (int i = GlobalValues.currRequestedMarketFuturesList.Count - 1; i >= 0; i--)
                        {
                            if (GlobalValues.currRequestedMarketFuturesList.Count > i)
                            {
                                StockInfo stock = GlobalValues.currRequestedMarketFuturesList[i];
                                stock.freshMarket();

                                // doStrategyOrderTrigger runs only while the instrument's
                                // hasNewMarketNeedUpdate is set.
                                if (stock.hasNewMarketNeedUpdate)
                                {
                                    doStrategyOrderTrigger(stock);
                                }

                                //刷新五档行情
                                if (GlobalValues.currSelectedStockInfo == stock)
                                {
                                    main.freshFiveTenData(stock);
                                }

                            }
                        }

                        // Self-defined strategy instruments are walked forward, with the same
                        // Count check against shrinking.
                        for (int i = 0; i < GlobalValues.currRequestedMarketSelfStrategyList.Count; i++)
                        {
                            if (GlobalValues.currRequestedMarketSelfStrategyList.Count > i)
                            {
                                StockInfo stock = GlobalValues.currRequestedMarketSelfStrategyList[i];
                                if (stock.hasNewMarketNeedUpdate)
                                {
                                    // The new-data flag is cleared before the strategy is
                                    // recalculated.
                                    stock.hasNewMarketNeedUpdate = false;
                                    // SetNewMarketInfo recalculates the strategy from this
                                    // instrument. If it then sets needCancelFlag, every strategy
                                    // order is cancelled with triggerZhuDongFlag cleared first.
                                    stock.strategyInfo.SetNewMarketInfo(null, stock);

                                    // 委托行情变化是否需要撤单处理
                                    if (stock.strategyInfo.needCancelFlag)
                                    {
                                        //撤单
                                        for (int j = stock.strategyOrderList.Count - 1; j >= 0; j--)
                                        {
                                            // The loop runs from the end, so cancel calls that
                                            // remove orders from strategyOrderList do not skip
                                            // entries.
                                            WeiTuoInfo weituo = stock.strategyOrderList[j];
                                            weituo.triggerZhuDongFlag = false;
                                            main.frontServerObj.doCancelOrderStrategy(weituo);
                                        }
                                    }

                                    // 位置发送委托处理
                                    if (stock.strategyOrderList.Count > 0)
                                    {
                                        //发送自定义策略下单
                                        main.frontServerObj.triggerOrder(stock);
                                    }

                                    //刷新五档行情
                                    if (GlobalValues.currSelectedStockInfo == stock)
                                    {
                                        main.freshFiveTenData(stock);
                                    }
                                }

                            }
                        }

                        // Inner futures instruments get the same refresh, trigger and redraw steps
                        // as the futures list.
                        for (int i = GlobalValues.currRequestedMarketFuturesInnerStockList.Count - 1; i >= 0; i--)
                        {
                            if (GlobalValues.currRequestedMarketFuturesInnerStockList.Count > i)
                            {
                                StockInfo stock = GlobalValues.currRequestedMarketFuturesInnerStockList[i];
                                stock.freshMarket();

                                if (stock.hasNewMarketNeedUpdate)
                                {
                                    doStrategyOrderTrigger(stock);
                                }

                                //刷新五档行情
                                if (GlobalValues.currSelectedStockInfo == stock)
                                {
                                    main.freshFiveTenData(stock);
                                }

                            }
                        }
                    }
                    else
                    {
                        // While data is loading the pause is not timed. Otherwise, the first
                        // paused pass stamps marketStopTime with the current time and later passes
                        // measure from that stamp.
                        if (!GlobalValues.IsLoadingDataFlag)//加载数据期间，客户端禁止操作，所以行情也不会停止
                        {
                            // marketStopTime holds its fixed reset value whenever no pause is
                            // being timed, and any other value is the moment the pause was first
                            // seen.
                            if (marketStopTime == new TimeSpan(new DateTime(1900, 1, 1).Ticks))
                            {
                                marketStopTime = new TimeSpan(DateTime.Now.Ticks);
                            }
                            else
                            {
                                // Elapsed time is the current tick count, as a TimeSpan, minus the
                                // stamp.
                                TimeSpan currTime = new TimeSpan(DateTime.Now.Ticks);
                                TimeSpan ts = currTime.Subtract(marketStopTime);

                                //暂停10秒后  自动恢复
                                if (ts.Seconds >= 10)
                                {
                                    // Once the elapsed test passes, the pause is lifted by setting
                                    // startReceiveMarketDataFlag again, and the timer returns to
                                    // its reset value so a later pause is timed afresh.
                                    GlobalValues.startReceiveMarketDataFlag = true;
                                    marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);

                                    GlobalFunctions.logOperation("行情停止刷新10秒后没有恢复刷新，系统自动恢复刷新！");
                                }
                            }
                        }
                    }
                    // Each pass waits 100 ms, and the pass's own work adds to that interval.
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                // The try wraps the whole loop, so any exception inside it ends the task for good
                // and refreshing stops for this instance.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 停止行情数据接收线程
        /// </summary>
        public void TaskFreshMarket_Stop()
        {
            try
            {
                // Only the flag is cleared. The current pass finishes and the loop ends at its
                // next test, so refreshing can go on for up to one pass plus 100 ms.
                marketFreshFlag = false;
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// 是否可以发送行情请求
        /// </summary>
        private bool CanRequestMarketFlag = false;

        /// <summary>
        /// 行情最初请求时间
        /// </summary>
        TimeSpan marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);

        private FormMain main = null;

        /// <summary>
        /// 当前请求的最近几笔成交明细的标的代码
        /// </summary>
        private string currRequestFilledDataCode = "";

        DateTime startTime = DateTime.Now;

        #region 浮盈计算相关
        /// <summary>
        /// 刷新浮盈的线程
        /// </summary>
        public void freshFuYing()
        {
            try
            {
                // Runs on the calling thread about once a second until IsFreshFuYingFlag is
                // cleared. The inner try logs a failed pass and lets the next one run. Order
                // within a pass matters: per-holding figures come first, per-account sums read
                // them, frushBase and frushBaseStockHK roll those sums into the base accounts, and
                // the UI refresh runs last.
                while (GlobalValues.IsFreshFuYingFlag)
                {
                    try
                    {
                        // loopI is reused as the index of most of the loops in this pass.
                        int loopI = 0;
                        // The first list holds futures positions. A row is touched only when both
                        // its quote and its contract are found.
                        for (loopI = 0; loopI < GlobalValues.ChiCangDataList.Count; loopI++)
                        {
                            ChiCangInfo ccInfo = GlobalValues.ChiCangDataList[loopI];

                            StockInfo currStockInfoFutures = GlobalFunctions.getStockInfoFutures(ccInfo.code);
                            UseContract currContractInfoFutures = GlobalFunctions.getContractInfoFutures(ccInfo.code);

                            int tempDigit = 0;
                            if (currStockInfoFutures != null
                                && currContractInfoFutures != null)
                            {
                                // unitValue is the contract's multiplier from getRealUnitValue.
                                // tempDigit is used only to format currPrice.
                                decimal unitValue = GlobalFunctions.getRealUnitValue(currContractInfoFutures);

                                //元/每点
                                tempDigit = GlobalFunctions.getMoneyDotLength_Carry(currContractInfoFutures);
                                // Both profit fields are reset to a formatted zero first, so a row
                                // that leaves through a later continue shows zero instead of the
                                // previous pass's figure.
                                ccInfo.fuying = 0.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                ccInfo.todayTotalProfit = 0.ToString().getFormatMoney(GlobalValues.moneyDotLen);

                                decimal priceTemp = 0;
                                // The last price is used when it parses and is non-zero. Otherwise
                                // oldTradePrice is used, and if that does not parse either, every
                                // display field is blanked. If oldTradePrice parses as 0,
                                // priceTemp stays 0 and a futures row keeps its zero profit.
                                if (!decimal.TryParse(currStockInfoFutures.lastPrice.getMarketHideData(), out priceTemp) || priceTemp == 0)
                                {
                                    //没有取到最新行情价，则看昨结算
                                    if (!decimal.TryParse(currStockInfoFutures.oldTradePrice, out priceTemp))
                                    {
                                        //没有取到昨结算，则浮盈也不用计算了
                                        ccInfo.currPrice = "";
                                        ccInfo.fuying = "";
                                        ccInfo.todayTotalProfit = "";
                                        ccInfo.optionValue = "";
                                        ccInfo.optionProfit = "";
                                        continue;
                                    }
                                }
                                // currPrice is shown only when lastPrice is set. A row priced from
                                // oldTradePrice therefore shows an empty current price while its
                                // profit uses that price.
                                if ((!currStockInfoFutures.lastPrice.isNull()))
                                {
                                    ccInfo.currPrice = priceTemp.ToString().getFormatMoney(tempDigit);
                                }
                                else
                                {
                                    ccInfo.currPrice = "";
                                }
                                
                                decimal priceTempOpenPrice = 0;
                                // A row whose open price does not parse keeps the zeroed profits.
                                if (!decimal.TryParse(ccInfo.openPrice, out priceTempOpenPrice))
                                {
                                    continue;
                                }
                                int intTempHoldNumber = 0;
                                decimal decTempAdvance = 0;
                                string tempStrHoldNumber = "0";
                                string tempStrAdvance = "0";

                                decimal decProfitTemp = 0;
                                decimal decProfitTemp2 = 0;
                                string buyStr = "";
                                string saleStr = "";
                                // For a long position, decProfitTemp is price minus open price and
                                // decProfitTemp2 is price minus average hold price, both through
                                // getRealPrice; a short reverses each. buyStr and saleStr carry
                                // the sign used by the option fields below.
                                if (ccInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    buyStr = "-";

                                    tempStrHoldNumber = ccInfo.totalHoldBuyNumber;
                                    tempStrAdvance = ccInfo.totalHoldBuyAdvPrice;

                                    decProfitTemp = GlobalFunctions.getRealPrice(currStockInfoFutures, priceTemp) - GlobalFunctions.getRealPrice(currStockInfoFutures, priceTempOpenPrice);
                                    // An average price that does not parse stops the row after its
                                    // profits were zeroed.
                                    if (!decimal.TryParse(tempStrAdvance, out decTempAdvance))
                                    {
                                        continue;
                                    }
                                    decProfitTemp2 = GlobalFunctions.getRealPrice(currStockInfoFutures, priceTemp) - GlobalFunctions.getRealPrice(currStockInfoFutures, decTempAdvance);
                                }
                                else
                                {
                                    saleStr = "-";

                                    tempStrHoldNumber = ccInfo.totalHoldSaleNumber;
                                    tempStrAdvance = ccInfo.totalHoldSaleAdvPrice;

                                    decProfitTemp = GlobalFunctions.getRealPrice(currStockInfoFutures, priceTempOpenPrice) - GlobalFunctions.getRealPrice(currStockInfoFutures, priceTemp);
                                    if (!decimal.TryParse(tempStrAdvance, out decTempAdvance))
                                    {
                                        continue;
                                    }
                                    decProfitTemp2 = GlobalFunctions.getRealPrice(currStockInfoFutures, decTempAdvance) - GlobalFunctions.getRealPrice(currStockInfoFutures, priceTemp);
                                }
                                // The hold quantity comes from the long or short total, depending
                                // on the row's side.
                                if (!int.TryParse(tempStrHoldNumber, out intTempHoldNumber))
                                {
                                    continue;
                                }

                                // For options, royalty is open price × unit × quantity with a
                                // minus sign for a long, and optionValue is current price × unit ×
                                // quantity with a minus sign for a short. A long of 2 opened at 5,
                                // now 7, unit 10, with getRealPrice returning the price unchanged,
                                // gives royalty -100, optionValue 140 and optionProfit 40.
                                if (ccInfo.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                                {
                                    //期权虚实值=现价*单位*持仓标签
                                    decimal temp3 = GlobalFunctions.getRealPrice(currStockInfoFutures, priceTempOpenPrice) * unitValue * (decimal)intTempHoldNumber;
                                    ccInfo.royalty = buyStr + temp3.ToString();

                                    decimal temp4 = GlobalFunctions.getRealPrice(currStockInfoFutures, priceTemp) * unitValue * (decimal)intTempHoldNumber;
                                    ccInfo.optionValue = saleStr + temp4.ToString();

                                    // optionProfit is the sum of the two signed strings before
                                    // formatting. The futures profit fields are blanked for option
                                    // rows.
                                    ccInfo.optionProfit = (ccInfo.optionValue.PaseDecimal() + ccInfo.royalty.PaseDecimal()).ToString();

                                    ccInfo.royalty = ccInfo.royalty.getFormatMoney(GlobalValues.moneyDotLen);
                                    ccInfo.optionValue = ccInfo.optionValue.getFormatMoney(GlobalValues.moneyDotLen);
                                    ccInfo.optionProfit = ccInfo.optionProfit.getFormatMoney(GlobalValues.moneyDotLen);

                                    ccInfo.fuying = "";
                                    ccInfo.todayTotalProfit = "";
                                }
                                else
                                {
                                    // A futures row with a zero price keeps its zeroed profits.
                                    if (priceTemp == 0)
                                    {
                                        continue;
                                    }

                                    // fuying measures against the open price and todayTotalProfit
                                    // against the average hold price, each multiplied by quantity
                                    // and unit. A long of 3 opened at 100, now 102, unit 10, gives
                                    // 60.
                                    ccInfo.fuying = (decProfitTemp * intTempHoldNumber * unitValue).ToString();
                                    ccInfo.todayTotalProfit = (decProfitTemp2 * intTempHoldNumber * unitValue).ToString();

                                    ccInfo.fuying = ccInfo.fuying.getFormatMoney(GlobalValues.moneyDotLen);
                                    ccInfo.todayTotalProfit = ccInfo.todayTotalProfit.getFormatMoney(GlobalValues.moneyDotLen);
                                }
                            }
                        }

                        #region 浮盈刷新
                        // The detail list is walked from the end. A row here needs only its quote,
                        // not its contract.
                        for (loopI = GlobalValues.ChiCangDetailDataList.Count - 1; loopI >= 0; loopI--)
                        {
                            Bean.ChiCangDetailInfo chicangInfo = GlobalValues.ChiCangDetailDataList[loopI];

                            StockInfo currStockInfoFutures = GlobalFunctions.getStockInfoFutures(chicangInfo.code);
                            UseContract currContractInfoFutures = GlobalFunctions.getContractInfoFutures(chicangInfo.code);

                            int tempDigit = 0;
                            // The contract lookup result goes to getRealUnitValue even when it is
                            // null.
                            if (currStockInfoFutures != null)
                            {
                                decimal unitValue = GlobalFunctions.getRealUnitValue(currContractInfoFutures);

                                //元/每点
                                tempDigit = GlobalFunctions.getMoneyDotLength(currStockInfoFutures, 0);
                                // The zero reset uses the instrument's decimal places (tempDigit),
                                // not moneyDotLen.
                                chicangInfo.preFuYing = 0.ToString().getFormatMoney(tempDigit);
                                chicangInfo.todayFuYing = 0.ToString().getFormatMoney(tempDigit);

                                decimal priceTemp = 0;
                                // The last price is parsed directly, without getMarketHideData,
                                // with the same fallback to oldTradePrice as above.
                                if (!decimal.TryParse(currStockInfoFutures.lastPrice, out priceTemp) || priceTemp == 0)
                                {
                                    //没有取到最新行情价，则看昨结算
                                    if (!decimal.TryParse(currStockInfoFutures.oldTradePrice, out priceTemp))
                                    {
                                        //没有取到昨结算，则浮盈也不用计算了
                                        chicangInfo.currPrice = "";
                                        chicangInfo.preFuYing = "";
                                        chicangInfo.todayFuYing = "";
                                        chicangInfo.optionValue = "";
                                        chicangInfo.optionProfit = "";
                                        continue;
                                    }
                                }
                                if ((!currStockInfoFutures.lastPrice.isNull()))
                                {
                                    chicangInfo.currPrice = priceTemp.ToString().getFormatMoney(tempDigit);
                                }
                                else
                                {
                                    chicangInfo.currPrice = "";
                                }
                                decimal priceTempOpenPrice = 0;
                                if (!decimal.TryParse(chicangInfo.openPrice, out priceTempOpenPrice))
                                {
                                    continue;
                                }
                                int intTempHoldNumber = 0;
                                decimal decTempAdvance = 0;
                                string tempStrHoldNumber = "0";
                                string tempStrAdvance = "0";

                                decimal decProfitTemp = 0;
                                decimal decProfitTemp2 = 0;
                                string buyStr = "";
                                string saleStr = "";

                                // Quantity and average price come from okNumber and okAdvPrice.
                                // The side is decided after both have parsed.
                                tempStrHoldNumber = chicangInfo.okNumber;
                                tempStrAdvance = chicangInfo.okAdvPrice;

                                // A row whose average price or quantity does not parse keeps its
                                // zeroed profits.
                                if (!decimal.TryParse(tempStrAdvance, out decTempAdvance))
                                {
                                    continue;
                                }
                                if (!int.TryParse(tempStrHoldNumber, out intTempHoldNumber))
                                {
                                    continue;
                                }

                                if (chicangInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    buyStr = "-";

                                    decProfitTemp = GlobalFunctions.getRealPrice(currStockInfoFutures, priceTemp) - GlobalFunctions.getRealPrice(currStockInfoFutures, priceTempOpenPrice);
                                    decProfitTemp2 = GlobalFunctions.getRealPrice(currStockInfoFutures, priceTemp) - GlobalFunctions.getRealPrice(currStockInfoFutures, decTempAdvance);
                                }
                                else
                                {
                                    saleStr = "-";

                                    decProfitTemp = GlobalFunctions.getRealPrice(currStockInfoFutures, priceTempOpenPrice) - GlobalFunctions.getRealPrice(currStockInfoFutures, priceTemp);
                                    decProfitTemp2 = GlobalFunctions.getRealPrice(currStockInfoFutures, decTempAdvance) - GlobalFunctions.getRealPrice(currStockInfoFutures, priceTemp);
                                }

                                // Option rows compute royalty, optionValue and optionProfit as in
                                // the first list.
                                if (chicangInfo.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                                {
                                        //期权虚实值=现价*单位*持仓标签
                                        decimal temp3 = GlobalFunctions.getRealPrice(currStockInfoFutures, priceTempOpenPrice) * unitValue * intTempHoldNumber;
                                        chicangInfo.royalty = buyStr + temp3.ToString();

                                        decimal temp4 = GlobalFunctions.getRealPrice(currStockInfoFutures, priceTemp) * unitValue * intTempHoldNumber;
                                        chicangInfo.optionValue = saleStr + temp4.ToString();

                                        chicangInfo.optionProfit = (chicangInfo.royalty.PaseDecimal() + chicangInfo.optionValue.PaseDecimal()).ToString();

                                        // When chicangType equals the hold type for code "1", the
                                        // royalty display is blanked. optionProfit above already
                                        // includes it.
                                        if (chicangInfo.chicangType == GlobalFunctions.getHoldTypeByCodeFutures("1"))
                                        {
                                            chicangInfo.royalty = "";
                                        }

                                        chicangInfo.royalty = chicangInfo.royalty.getFormatMoney(GlobalValues.moneyDotLen);
                                        chicangInfo.optionValue = chicangInfo.optionValue.getFormatMoney(GlobalValues.moneyDotLen);
                                        chicangInfo.optionProfit = chicangInfo.optionProfit.getFormatMoney(GlobalValues.moneyDotLen);

                                        chicangInfo.preFuYing = "";
                                        chicangInfo.todayFuYing = "";
                                }
                                else
                                {
                                    // A futures row with a zero price keeps its zeroed profits.
                                    if (priceTemp == 0)
                                    {
                                        continue;
                                    }

                                    {
                                        // preFuYing measures against the open price and
                                        // todayFuYing against the average price, both times
                                        // quantity and unit.
                                        chicangInfo.preFuYing = (decProfitTemp * intTempHoldNumber * unitValue).ToString();
                                        chicangInfo.todayFuYing = (decProfitTemp2 * intTempHoldNumber * unitValue).ToString();

                                        chicangInfo.preFuYing = chicangInfo.preFuYing.getFormatMoney(GlobalValues.moneyDotLen);
                                        chicangInfo.todayFuYing = chicangInfo.todayFuYing.getFormatMoney(GlobalValues.moneyDotLen);
                                    }
                                }
                            }
                        }
                        #endregion

                        #region 持仓刷新和浮盈
                        // Inner futures holdings carry their long and short sides on one row.
                        for (loopI = 0; loopI < GlobalValues.ChiCangDataCNList.Count; loopI++)
                        {
                            HoldInfoInner chicangInfo = GlobalValues.ChiCangDataCNList[loopI];

                            // The summary row whose code is "合计" has no instrument and is skipped.
                            if (chicangInfo.code == "合计")
                            {
                                continue;
                            }
                            StockInfo currStockInfoFutures = GlobalFunctions.getStockInfoFutures(chicangInfo.code);
                            UseContract currContractInfoFutures = GlobalFunctions.getContractInfoFutures(chicangInfo.code);
                            int tempDigit = 0;
                            if (currStockInfoFutures != null
                                && currContractInfoFutures != null)
                            {
                                decimal unitValue = GlobalFunctions.getRealUnitValue(currContractInfoFutures);
                                tempDigit = GlobalFunctions.getMoneyDotLength(currStockInfoFutures, 0);

                                // holdProfit is reset at the start of each row's calculation.
                                chicangInfo.holdProfit = 0;
                                // A zero last price falls back to oldTradePrice. If that is zero
                                // too, the row shows no price and zero holdProfit.
                                decimal priceTemp = GlobalFunctions.PaseDecimal(currStockInfoFutures.lastPrice);
                                if (priceTemp == 0)
                                {
                                    //没有取到最新行情价，则看昨结算
                                    priceTemp = GlobalFunctions.PaseDecimal(currStockInfoFutures.oldTradePrice);
                                    if (priceTemp == 0)
                                    {
                                        chicangInfo.currPrice = "";
                                        chicangInfo.holdProfit = 0;
                                        continue;
                                    }
                                }
                                // currPrice is shown only while the quote's currPrice is set, even
                                // though the price used here comes from lastPrice or
                                // oldTradePrice.
                                if (!currStockInfoFutures.currPrice.isNull())
                                {
                                    chicangInfo.currPrice = priceTemp.ToString().getFormatMoney(tempDigit);
                                }
                                else
                                {
                                    chicangInfo.currPrice = "";
                                }

                                int intTemp = 0;
                                decimal decTemp = 0;
                                decimal decTemp3 = 0;
                                decimal decProfitTemp = 0;
                                decimal profit = 0;

                                // Each side with a non-zero quantity gets its own profit against
                                // its Act open price. A long of 2 opened at 3500, now 3510, unit
                                // 10, gives fuyingBuy 200.
                                if (chicangInfo.totalHoldBuyNumber > 0)
                                {
                                    intTemp = chicangInfo.totalHoldBuyNumber;
                                    decTemp = chicangInfo.totalHoldBuyAdvPriceAct;
                                    decTemp3 = chicangInfo.openPriceBuyAct;

                                    decProfitTemp = GlobalFunctions.getRealPrice(currStockInfoFutures, priceTemp) - GlobalFunctions.getRealPrice(currStockInfoFutures, decTemp3);
                                    profit = decProfitTemp * intTemp * unitValue;

                                    chicangInfo.fuyingBuy = profit.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                }
                                // The short side measures the Act open price minus the current
                                // price.
                                if (chicangInfo.totalHoldSaleNumber > 0)
                                {
                                    intTemp = chicangInfo.totalHoldSaleNumber;
                                    decTemp = chicangInfo.totalHoldSaleAdvPriceAct;
                                    decTemp3 = chicangInfo.openPriceSaleAct;

                                    decProfitTemp = GlobalFunctions.getRealPrice(currStockInfoFutures, decTemp3) - GlobalFunctions.getRealPrice(currStockInfoFutures, priceTemp);
                                    profit = decProfitTemp * intTemp * unitValue;

                                    chicangInfo.fuyingSale = profit.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                }
                            }
                        }
                        #endregion

                        #region 港股持仓浮盈计算
                        // Holdings in ChiCangDetailDataListStockCN use a unit value of 1 per
                        // share. The previous close is copied to oldClosePrice when positive, and
                        // the price falls back from the last price to the previous close.
                        for (loopI = 0; loopI < GlobalValues.ChiCangDetailDataListStockCN.Count; loopI++)
                        {
                            HoldInfoDispStockHK chicangInfo = GlobalValues.ChiCangDetailDataListStockCN[loopI];

                            // These rows look up both quote and contract by FCommodityNo, the
                            // quote in the stock table.
                            StockInfo currStockInfoFutures = GlobalFunctions.getStockInfoStockHK(chicangInfo.FCommodityNo);
                            CommonClassLib.ContractStockHK currContractInfoFutures = GlobalFunctions.getContractInfoStock(chicangInfo.FCommodityNo);

                            int tempDigit = 0;
                            if (currStockInfoFutures != null
                                && currContractInfoFutures != null)
                            {
                                decimal unitValue = 1;
                                tempDigit = GlobalFunctions.getMoneyDotLength(currContractInfoFutures, 0);
                                chicangInfo.preFuYing = 0.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                chicangInfo.todayFuYing = 0.ToString().getFormatMoney(GlobalValues.moneyDotLen);

                                decimal priceTemp = 0;

                                decimal priceOpenTemp = GlobalFunctions.PaseDecimal(currStockInfoFutures.oldClose);
                                if (priceOpenTemp > 0)
                                {
                                    chicangInfo.oldClosePrice = priceOpenTemp.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                }

                                // When neither price is usable the row is blanked. A closed row
                                // (FHoldVol 0) shows profitRate "100%", hold price "0" and its
                                // FFlatProfit as preFuYing, while an open row shows preFuYing "0".
                                if (!decimal.TryParse(currStockInfoFutures.lastPrice.getMarketHideData(), out priceTemp) || priceTemp == 0)
                                {
                                    //没有取到最新行情价，则看昨收盘
                                    if (!decimal.TryParse(currStockInfoFutures.oldClose.getMarketHideData(), out priceTemp) || priceTemp == 0)
                                    {
                                        //没有取到昨收盘，则浮盈也不用计算了
                                        chicangInfo.currPrice = "";
                                        chicangInfo.todayFuYing = "";
                                        chicangInfo.optionValue = "";
                                        chicangInfo.optionProfit = "";
                                        chicangInfo.profitRate = "";
                                        if (chicangInfo.FHoldVol.PaseInt() == 0)
                                        {
                                            chicangInfo.profitRate = "100%";
                                            chicangInfo.FHoldPrice = "0";
                                            chicangInfo.preFuYing = chicangInfo.FFlatProfit.getFormatMoney(GlobalValues.moneyDotLen);
                                        }
                                        else
                                        {
                                            chicangInfo.preFuYing = "0";
                                        }
                                        continue;
                                    }
                                }
                                // priceTemp cannot be zero past the fallback above, so currPrice
                                // is always set here.
                                if (priceTemp == 0)
                                {
                                    chicangInfo.currPrice = "";
                                }
                                else
                                {
                                    chicangInfo.currPrice = priceTemp.ToString().getFormatMoney(tempDigit);
                                }
                                decimal priceTempOpenPrice = 0;
                                // A hold price that does not parse leaves priceTempOpenPrice at 0,
                                // so profit is then measured from zero.
                                decimal.TryParse(chicangInfo.FHoldPrice, out priceTempOpenPrice);
                                int intTempHoldNumber = 0;
                                string tempStrHoldNumber = "0";

                                decimal decProfitTemp = 0;
                                // For a long, profit per share is price minus hold price; the
                                // other direction reverses it.
                                if (chicangInfo.FDirect == GlobalConstants.Hold_Direct_Buy)
                                {
                                    tempStrHoldNumber = chicangInfo.FHoldVol;

                                    decProfitTemp = priceTemp - priceTempOpenPrice;
                                }
                                else
                                {
                                    tempStrHoldNumber = chicangInfo.FHoldVol;

                                    decProfitTemp = priceTempOpenPrice - priceTemp;
                                }
                                // An unparsable volume skips market value and profit for the row,
                                // leaving the reset zeros.
                                if (!int.TryParse(tempStrHoldNumber, out intTempHoldNumber))
                                {
                                    continue;
                                }
                                if (priceTemp == 0)
                                {
                                    continue;
                                }

                                // marketValue is kept as an unformatted number for the currency
                                // sums later in this pass.
                                chicangInfo.marketValue = (priceTemp * unitValue * intTempHoldNumber);
                                chicangInfo.MarketMoney = chicangInfo.marketValue.ToString().getFormatMoney(GlobalValues.moneyDotLen);

                                // A closed row takes FFlatProfit as its profit; an open row takes
                                // price movement × quantity.
                                if (intTempHoldNumber == 0)
                                {
                                    chicangInfo.preFuYing = chicangInfo.FFlatProfit.PaseDecimal().ToString();
                                }
                                else
                                {
                                    chicangInfo.preFuYing = (decProfitTemp * intTempHoldNumber * unitValue).ToString();
                                }

                                chicangInfo.preFuYing = chicangInfo.preFuYing.getFormatMoney(GlobalValues.moneyDotLen);

                                // profitRate divides profit by the cost basis, which is market
                                // value minus profit. A long of 1000 at 10, now 12, gives profit
                                // 2000 and base 12000 − 2000 = 10000, so the rate is 20 before
                                // formatting. A zero base gives an empty rate, or "100%" for a
                                // closed row.
                                decimal tempProfitBase = priceTemp * intTempHoldNumber * unitValue - chicangInfo.preFuYing.PaseDecimal();
                                if (tempProfitBase != 0)
                                {
                                    decimal tempProfitPer = chicangInfo.preFuYing.PaseDecimal() / tempProfitBase * 100;
                                    chicangInfo.profitRate = tempProfitPer.ToString().getFormatMoney(2) + "%";
                                }
                                else
                                {
                                    chicangInfo.profitRate = "";
                                    if (intTempHoldNumber == 0)
                                    {
                                        chicangInfo.profitRate = "100%";
                                    }
                                }

                                // marketValueOld is the previous close × quantity.
                                tempProfitBase = priceOpenTemp * intTempHoldNumber * unitValue;
                                chicangInfo.marketValueOld = tempProfitBase;

                                int temp4Alreadynum = 0;
                                // OnSaleVol sums restNumber over every sell working order in
                                // GuaDanDataListStockCN with this row's code.
                                for (int i = GlobalValues.GuaDanDataListStockCN.Count - 1; i >= 0; i--)
                                {
                                    if (GlobalValues.GuaDanDataListStockCN[i].code == chicangInfo.FCommodityNo
                                        && GlobalValues.GuaDanDataListStockCN[i].buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                                    {
                                        temp4Alreadynum += GlobalValues.GuaDanDataListStockCN[i].restNumber.PaseInt();
                                    }
                                }
                                chicangInfo.OnSaleVol = temp4Alreadynum.ToString();
                            }
                        }
                        #endregion

                        #region 港股和A股持仓浮盈、市值、抵押市值

                        // These accumulators collect the market and mortgage values of Hong Kong
                        // and AM holdings, converted to the base currency. Each uses the rate of
                        // the first non-base ZiJinDataListStockHK entry with the holding's
                        // currency; holdings without such an entry add nothing.
                        decimal decTempSellAverageAct = 0;
                        decimal decTempSellAverageAct2 = 0;
                        int intMoneyDotLenTemp = GlobalValues.moneyDotLen;

                        for (loopI = 0; loopI < GlobalValues.ChiCangDetailDataListStockHK.Count; loopI++)
                        {
                            HoldInfoDispStockHK chicangInfo = GlobalValues.ChiCangDetailDataListStockHK[loopI];
                            // The total row is skipped here and filled from the accumulators after
                            // the loop.
                            if (chicangInfo.FCommodityNo == GlobalConstants.baseChiCangTotal)
                            {
                                continue;
                            }
                            StockInfo currStockInfoFutures = GlobalFunctions.getStockInfoStockHK(chicangInfo.FCommodityNo);
                            CommonClassLib.ContractStockHK currContractInfoFutures = GlobalFunctions.getContractInfoStockHK(chicangInfo.FCommodityNo);

                            int tempDigit = 0;
                            if (currStockInfoFutures != null
                                && currContractInfoFutures != null)
                            {
                                decimal unitValue = 1;
                                tempDigit = GlobalFunctions.getMoneyDotLength(currContractInfoFutures, 0);
                                // The mortgage ratio is shown as a percentage, so 0.6 becomes 60.
                                chicangInfo.FMortgagePercent = (currContractInfoFutures.FMortgagePercent.PaseDecimal() * 100).ToString().getFormatMoney(2);

                                chicangInfo.preFuYing = 0.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                chicangInfo.todayFuYing = 0.ToString().getFormatMoney(GlobalValues.moneyDotLen);

                                decimal priceTemp = 0;

                                decimal priceOpenTemp = GlobalFunctions.PaseDecimal(currStockInfoFutures.oldClose);
                                if (priceOpenTemp > 0)
                                {
                                    chicangInfo.oldClosePrice = priceOpenTemp.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                }

                                // The price fallback and blanking follow the StockCN loop.
                                if (!decimal.TryParse(currStockInfoFutures.lastPrice.getMarketHideData(), out priceTemp) || priceTemp == 0)
                                {
                                    //没有取到最新行情价，则看昨收盘
                                    if (!decimal.TryParse(currStockInfoFutures.oldClose.getMarketHideData(), out priceTemp) || priceTemp == 0)
                                    {
                                        //没有取到昨收盘，则浮盈也不用计算了
                                        chicangInfo.currPrice = "";
                                        chicangInfo.todayFuYing = "";
                                        chicangInfo.optionValue = "";
                                        chicangInfo.optionProfit = "";
                                        chicangInfo.profitRate = "";
                                        if (chicangInfo.FHoldVol.PaseInt() == 0)
                                        {
                                            chicangInfo.profitRate = "100%";
                                            chicangInfo.FHoldPrice = "0";
                                            chicangInfo.preFuYing = chicangInfo.FFlatProfit.getFormatMoney(GlobalValues.moneyDotLen);
                                        }
                                        else
                                        {
                                            chicangInfo.preFuYing = "0";
                                        }
                                        // In package type "2", a row with no usable price also
                                        // gets a zero mortgage value.
                                        if (GlobalValues.PackageTypeStockHK == "2")
                                        {
                                            chicangInfo.FMortgageMoney = 0.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                        }
                                        continue;
                                    }
                                }
                                if (priceTemp == 0)
                                {
                                    chicangInfo.currPrice = "";
                                }
                                else
                                {
                                    chicangInfo.currPrice = priceTemp.ToString().getFormatMoney(tempDigit);
                                }
                                decimal priceTempOpenPrice = 0;
                                decimal.TryParse(chicangInfo.FHoldPrice, out priceTempOpenPrice);
                                int intTempHoldNumber = 0;
                                string tempStrHoldNumber = "0";

                                decimal decProfitTemp = 0;
                                if (chicangInfo.FDirect == GlobalConstants.Hold_Direct_Buy)
                                {
                                    tempStrHoldNumber = chicangInfo.FHoldVol;

                                    decProfitTemp = priceTemp - priceTempOpenPrice;
                                }
                                else
                                {
                                    tempStrHoldNumber = chicangInfo.FHoldVol;

                                    decProfitTemp = priceTempOpenPrice - priceTemp;
                                }
                                if (!int.TryParse(tempStrHoldNumber, out intTempHoldNumber))
                                {
                                    continue;
                                }
                                if (priceTemp == 0)
                                {
                                    continue;
                                }

                                // Mortgage value is price × quantity × the contract's mortgage
                                // ratio, set only for package types "1" and "2". For example, 500
                                // shares at 20 with ratio 0.6 give 6000. Other package types leave
                                // the field at its earlier value.
                                if (GlobalValues.PackageTypeStockHK == "1")
                                {
                                    chicangInfo.FMortgageMoney = (priceTemp * intTempHoldNumber * currContractInfoFutures.FMortgagePercent.PaseDecimal()).ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                }
                                else if (GlobalValues.PackageTypeStockHK == "2")
                                {
                                    chicangInfo.FMortgageMoney = (priceTemp * intTempHoldNumber * currContractInfoFutures.FMortgagePercent.PaseDecimal()).ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                }

                                // Market value is computed before the conversion below, which
                                // reads the formatted MarketMoney string.
                                chicangInfo.marketValue = (priceTemp * unitValue * intTempHoldNumber);
                                chicangInfo.MarketMoney = chicangInfo.marketValue.ToString().getFormatMoney(GlobalValues.moneyDotLen);

                                // Base-currency conversion uses transferMoneyToBase on the
                                // formatted strings and that entry's currencyRate.
                                ZiJinInfo chicangInfoParent1 = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.currencyNo == chicangInfo.currencyNo
                                    && p.accountNo != GlobalConstants.baseAccountNo);
                                if (chicangInfoParent1 != null)
                                {
                                    decTempSellAverageAct += GlobalFunctions.transferMoneyToBase(chicangInfo.MarketMoney, chicangInfoParent1.currencyRate).ToString().PaseDecimal();
                                    decTempSellAverageAct2 += GlobalFunctions.transferMoneyToBase(chicangInfo.FMortgageMoney, chicangInfoParent1.currencyRate).ToString().PaseDecimal();
                                }

                                // Closed rows take FFlatProfit as profit, as in the StockCN loop.
                                if (intTempHoldNumber == 0)
                                {
                                    chicangInfo.preFuYing = chicangInfo.FFlatProfit.PaseDecimal().ToString();
                                }
                                else
                                {
                                    chicangInfo.preFuYing = (decProfitTemp * intTempHoldNumber * unitValue).ToString();
                                }

                                // todayFuYing is the move since the previous close. A long of 500
                                // with previous close 19, now 20, gives 500. Without a previous
                                // close it is blank.
                                if (priceOpenTemp != 0)
                                {
                                    chicangInfo.todayFuYing = ((chicangInfo.FDirect == GlobalConstants.Hold_Direct_Buy ? priceTemp - priceOpenTemp : priceOpenTemp - priceTemp) * intTempHoldNumber * unitValue).ToString();
                                    chicangInfo.todayFuYing = chicangInfo.todayFuYing.getFormatMoney(GlobalValues.moneyDotLen);
                                }
                                else
                                {
                                    chicangInfo.todayFuYing = "";
                                }


                                // A closed row shows a hold price of "0".
                                if (chicangInfo.FHoldVol.PaseInt() == 0)
                                {
                                    chicangInfo.FHoldPrice = "0";
                                }

                                chicangInfo.preFuYing = chicangInfo.preFuYing.getFormatMoney(GlobalValues.moneyDotLen);

                                // The profit rate uses the same cost-basis formula as the StockCN
                                // loop.
                                decimal tempProfitBase = priceTemp * intTempHoldNumber * unitValue - chicangInfo.preFuYing.PaseDecimal();
                                if (tempProfitBase != 0)
                                {
                                    decimal tempProfitPer = chicangInfo.preFuYing.PaseDecimal() / tempProfitBase * 100;
                                    chicangInfo.profitRate = tempProfitPer.ToString().getFormatMoney(2) + "%";
                                }
                                else
                                {
                                    chicangInfo.profitRate = "";
                                    if (intTempHoldNumber == 0)
                                    {
                                        chicangInfo.profitRate = "100%";
                                    }
                                }

                                tempProfitBase = priceOpenTemp * intTempHoldNumber * unitValue;
                                chicangInfo.marketValueOld = tempProfitBase;

                                // OnSaleVol here sums sell working orders from
                                // GuaDanDataListStockHK.
                                int temp4Alreadynum = 0;
                                for (int i = GlobalValues.GuaDanDataListStockHK.Count - 1; i >= 0; i--)
                                {
                                    if (GlobalValues.GuaDanDataListStockHK[i].code == chicangInfo.FCommodityNo
                                        && GlobalValues.GuaDanDataListStockHK[i].buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                                    {
                                        temp4Alreadynum += GlobalValues.GuaDanDataListStockHK[i].restNumber.PaseInt();
                                    }
                                }
                                chicangInfo.OnSaleVol = temp4Alreadynum.ToString();

                            }
                        }
                        // In package type "1" the total row gets the summed market and mortgage
                        // values, formatted with the moneyDotLen captured before these loops.
                        if (GlobalValues.PackageTypeStockHK == "1")
                        {
                            HoldInfoDispStockHK chicangInfo = GlobalValues.ChiCangDetailDataListStockHK.FirstOrDefault(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal);
                            if (chicangInfo != null)
                            {
                                chicangInfo.MarketMoney = decTempSellAverageAct.ToString().getFormatMoney(intMoneyDotLenTemp);
                                chicangInfo.FMortgageMoney = decTempSellAverageAct2.ToString().getFormatMoney(intMoneyDotLenTemp);
                            }

                        }
                        // AM holdings use the AM contract table but the stock quote table, and
                        // their values add to the same two accumulators.
                        for (loopI = 0; loopI < GlobalValues.ChiCangDetailDataListStockAM.Count; loopI++)
                        {
                            HoldInfoDispStockHK chicangInfo = GlobalValues.ChiCangDetailDataListStockAM[loopI];
                            if (chicangInfo.FCommodityNo == GlobalConstants.baseChiCangTotal)
                            {
                                continue;
                            }
                            StockInfo currStockInfoFutures = GlobalFunctions.getStockInfoStockHK(chicangInfo.FCommodityNo);
                            // getContractInfoStockAM supplies the mortgage ratio and decimals for
                            // AM rows.
                            CommonClassLib.ContractStockHK currContractInfoFutures = GlobalFunctions.getContractInfoStockAM(chicangInfo.FCommodityNo);

                            int tempDigit = 0;
                            if (currStockInfoFutures != null
                                && currContractInfoFutures != null)
                            {
                                decimal unitValue = 1;
                                tempDigit = GlobalFunctions.getMoneyDotLength(currContractInfoFutures, 0);
                                chicangInfo.FMortgagePercent = (currContractInfoFutures.FMortgagePercent.PaseDecimal() * 100).ToString().getFormatMoney(2);

                                chicangInfo.preFuYing = 0.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                chicangInfo.todayFuYing = 0.ToString().getFormatMoney(GlobalValues.moneyDotLen);

                                decimal priceTemp = 0;

                                decimal priceOpenTemp = GlobalFunctions.PaseDecimal(currStockInfoFutures.oldClose);
                                if (priceOpenTemp > 0)
                                {
                                    chicangInfo.oldClosePrice = priceOpenTemp.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                }

                                if (!decimal.TryParse(currStockInfoFutures.lastPrice.getMarketHideData(), out priceTemp) || priceTemp == 0)
                                {
                                    //没有取到最新行情价，则看昨收盘
                                    if (!decimal.TryParse(currStockInfoFutures.oldClose.getMarketHideData(), out priceTemp) || priceTemp == 0)
                                    {
                                        //没有取到昨收盘，则浮盈也不用计算了
                                        chicangInfo.currPrice = "";
                                        chicangInfo.todayFuYing = "";
                                        chicangInfo.optionValue = "";
                                        chicangInfo.optionProfit = "";
                                        chicangInfo.profitRate = "";
                                        if (chicangInfo.FHoldVol.PaseInt() == 0)
                                        {
                                            chicangInfo.profitRate = "100%";
                                            chicangInfo.FHoldPrice = "0";
                                            chicangInfo.preFuYing = chicangInfo.FFlatProfit.getFormatMoney(GlobalValues.moneyDotLen);
                                        }
                                        else
                                        {
                                            chicangInfo.preFuYing = "0";
                                        }
                                        // A row with no usable price gets a zero mortgage value
                                        // whatever the package type.
                                        chicangInfo.FMortgageMoney = 0.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                        continue;
                                    }
                                }
                                if (priceTemp == 0)
                                {
                                    chicangInfo.currPrice = "";
                                }
                                else
                                {
                                    chicangInfo.currPrice = priceTemp.ToString().getFormatMoney(tempDigit);
                                }
                                decimal priceTempOpenPrice = 0;
                                decimal.TryParse(chicangInfo.FHoldPrice, out priceTempOpenPrice);
                                int intTempHoldNumber = 0;
                                string tempStrHoldNumber = "0";

                                decimal decProfitTemp = 0;
                                if (chicangInfo.FDirect == GlobalConstants.Hold_Direct_Buy)
                                {
                                    tempStrHoldNumber = chicangInfo.FHoldVol;

                                    decProfitTemp = priceTemp - priceTempOpenPrice;
                                }
                                else
                                {
                                    tempStrHoldNumber = chicangInfo.FHoldVol;

                                    decProfitTemp = priceTempOpenPrice - priceTemp;
                                }
                                if (!int.TryParse(tempStrHoldNumber, out intTempHoldNumber))
                                {
                                    continue;
                                }
                                if (priceTemp == 0)
                                {
                                    continue;
                                }

                                // AM rows always get a mortgage value, with no package-type test.
                                chicangInfo.FMortgageMoney = (priceTemp * intTempHoldNumber * currContractInfoFutures.FMortgagePercent.PaseDecimal()).ToString().getFormatMoney(GlobalValues.moneyDotLen);

                                chicangInfo.marketValue = (priceTemp * unitValue * intTempHoldNumber);
                                chicangInfo.MarketMoney = chicangInfo.marketValue.ToString().getFormatMoney(GlobalValues.moneyDotLen);

                                // The conversion lookup is the same ZiJinDataListStockHK currency
                                // search as in the Hong Kong loop.
                                ZiJinInfo chicangInfoParent1 = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.currencyNo == chicangInfo.currencyNo
                                    && p.accountNo != GlobalConstants.baseAccountNo);
                                if (chicangInfoParent1 != null)
                                {
                                    decTempSellAverageAct += GlobalFunctions.transferMoneyToBase(chicangInfo.MarketMoney, chicangInfoParent1.currencyRate).ToString().PaseDecimal();
                                    decTempSellAverageAct2 += GlobalFunctions.transferMoneyToBase(chicangInfo.FMortgageMoney, chicangInfoParent1.currencyRate).ToString().PaseDecimal();
                                }

                                if (intTempHoldNumber == 0)
                                {
                                    chicangInfo.preFuYing = chicangInfo.FFlatProfit.PaseDecimal().ToString();
                                }
                                else
                                {
                                    chicangInfo.preFuYing = (decProfitTemp * intTempHoldNumber * unitValue).ToString();
                                }

                                if (priceOpenTemp != 0)
                                {
                                    chicangInfo.todayFuYing = ((chicangInfo.FDirect == GlobalConstants.Hold_Direct_Buy ? priceTemp - priceOpenTemp : priceOpenTemp - priceTemp) * intTempHoldNumber * unitValue).ToString();
                                    chicangInfo.todayFuYing = chicangInfo.todayFuYing.getFormatMoney(GlobalValues.moneyDotLen);
                                }
                                else
                                {
                                    chicangInfo.todayFuYing = "";
                                }


                                if (chicangInfo.FHoldVol.PaseInt() == 0)
                                {
                                    chicangInfo.FHoldPrice = "0";
                                }

                                chicangInfo.preFuYing = chicangInfo.preFuYing.getFormatMoney(GlobalValues.moneyDotLen);

                                decimal tempProfitBase = priceTemp * intTempHoldNumber * unitValue - chicangInfo.preFuYing.PaseDecimal();
                                if (tempProfitBase != 0)
                                {
                                    decimal tempProfitPer = chicangInfo.preFuYing.PaseDecimal() / tempProfitBase * 100;
                                    chicangInfo.profitRate = tempProfitPer.ToString().getFormatMoney(2) + "%";
                                }
                                else
                                {
                                    chicangInfo.profitRate = "";
                                    if (intTempHoldNumber == 0)
                                    {
                                        chicangInfo.profitRate = "100%";
                                    }
                                }

                                tempProfitBase = priceOpenTemp * intTempHoldNumber * unitValue;
                                chicangInfo.marketValueOld = tempProfitBase;

                                int temp4Alreadynum = 0;
                                for (int i = GlobalValues.GuaDanDataListStockAM.Count - 1; i >= 0; i--)
                                {
                                    if (GlobalValues.GuaDanDataListStockAM[i].code == chicangInfo.FCommodityNo
                                        && GlobalValues.GuaDanDataListStockAM[i].buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                                    {
                                        temp4Alreadynum += GlobalValues.GuaDanDataListStockAM[i].restNumber.PaseInt();
                                    }
                                }
                                chicangInfo.OnSaleVol = temp4Alreadynum.ToString();

                            }
                        }
                        #endregion

                        #region HT模式无法取总的保证金占用和可用保证金，获取底层的累加
                        // When InnerTradeFlag is set, each inner futures fund row rebuilds its
                        // floating profit, todayTotal and todayCanUse from the holdings computed
                        // above.
                        if (GlobalValues.InnerTradeFlag)
                        {
                            for (loopI = 0; loopI < GlobalValues.ZiJinDataListFuturesCN.Count; loopI++)
                            {
                                ZiJinInfo chicangInfo = GlobalValues.ZiJinDataListFuturesCN[loopI];

                                //累计底层浮盈
                                decimal decTemp2 = 0;

                                // Floating profit sums the fuyingBuy and fuyingSale of holdings
                                // with the same account whose side has a non-zero quantity; blank
                                // values count as "0".
                                for (int i2 = 0; i2 < GlobalValues.ChiCangDataCNList.Count; i2++)
                                {
                                    HoldInfoInner chicangInfo2 = GlobalValues.ChiCangDataCNList[i2];
                                    if (chicangInfo.accountNo == chicangInfo2.accountNo)
                                    {
                                        if (chicangInfo2.totalHoldBuyNumber > 0)
                                        {
                                            decTemp2 += GlobalFunctions.PaseDecimal(chicangInfo2.fuyingBuy.isNull() ? "0" : chicangInfo2.fuyingBuy);
                                        }
                                        if (chicangInfo2.totalHoldSaleNumber > 0)
                                        {
                                            decTemp2 += GlobalFunctions.PaseDecimal(chicangInfo2.fuyingSale.isNull() ? "0" : chicangInfo2.fuyingSale);
                                        }
                                    }
                                }
                                // The sum is written to preFuYing before todayTotal is rebuilt
                                // from it.
                                GlobalValues.ZiJinDataListFuturesCN[loopI].preFuYing = decTemp2.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                decimal decTemp = 0;
                                decimal decTemp3 = 0;
                                decimal decTemp4 = 0;
                                decimal decTemp5 = 0;
                                decimal decimalTemp2 = 0;
                                decimal decimalTemp3 = 0;
                                // todayTotal = todayAccount + floating profit + unaccountProfit +
                                // unexpiredProfit + credit, for example 100000 + 500 + 200 + 0 + 0
                                // = 100700. If any source field does not parse, todayTotal keeps
                                // its previous value.
                                if (decimal.TryParse(GlobalValues.ZiJinDataListFuturesCN[loopI].todayAccount, out decTemp)
                                && decimal.TryParse(GlobalValues.ZiJinDataListFuturesCN[loopI].unaccountProfit, out decTemp3)
                                    && decimal.TryParse(GlobalValues.ZiJinDataListFuturesCN[loopI].unexpiredProfit, out decTemp4)
                                     && decimal.TryParse(GlobalValues.ZiJinDataListFuturesCN[loopI].credit, out decimalTemp3))
                                {
                                    //  期货动态权益 = 期初动态权益 + 浮动盈亏+平仓盈亏+ 出入金   -手续费 +期权权利金
                                    GlobalValues.ZiJinDataListFuturesCN[loopI].todayTotal = (decTemp + decTemp2 + decTemp3 + decTemp4 + decimalTemp3 + (decimalTemp2 < 0 ? decimalTemp2 : 0)).ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                }
                                // todayCanUse = todayTotal − promiseMoney − freezenMoney, so
                                // margin 30000 and frozen 700 leave 70000 from 100700.
                                if (decimal.TryParse(GlobalValues.ZiJinDataListFuturesCN[loopI].todayTotal, out decTemp2)
                                    && decimal.TryParse(GlobalValues.ZiJinDataListFuturesCN[loopI].promiseMoney, out decTemp5)
                                    && decimal.TryParse(GlobalValues.ZiJinDataListFuturesCN[loopI].freezenMoney, out decTemp))
                                {
                                    //可用=当日动态权益 - 保证金 - 冻结资金
                                    GlobalValues.ZiJinDataListFuturesCN[loopI].todayCanUse = (decTemp2 - decTemp5 - decTemp).ToString().getFormatMoney(GlobalValues.moneyDotLen);
                                }
                            }
                        }
                        #endregion

                        #region 资金账户统计
                        // Each non-base row of ZiJinDataList is rebuilt from the ChiCangDataList
                        // rows with the same account number.
                        for (loopI = 0; loopI < GlobalValues.ZiJinDataList.Count; loopI++)
                        {
                            // The base account row is skipped here because frushBase fills it
                            // afterwards.
                            if (GlobalValues.ZiJinDataList[loopI].accountNo == GlobalConstants.baseAccountNo)
                            {
                                continue;
                            }
                            decimal decTemp = 0;
                            decimal decTemp2 = 0;
                            decimal decimalTemp = 0;
                            decimal decimalAdd = 0;
                            decimal decTemp3 = 0;
                            decimal decTemp4 = 0;
                            int intTemp = 0;
                            // fuying, todayTotalProfit, optionValue and optionProfit are summed
                            // per account, with blank strings counted as "0".
                            for (intTemp = 0; intTemp < GlobalValues.ChiCangDataList.Count; intTemp++)
                            {
                                if (GlobalValues.ZiJinDataList[loopI].accountNo == GlobalValues.ChiCangDataList[intTemp].accountNo)
                                {
                                    decTemp += GlobalFunctions.PaseDecimal(
                                        GlobalValues.ChiCangDataList[intTemp].fuying.isNull() ? "0" : GlobalValues.ChiCangDataList[intTemp].fuying);
                                    decTemp2 += GlobalFunctions.PaseDecimal(
                                        GlobalValues.ChiCangDataList[intTemp].todayTotalProfit.isNull() ? "0" : GlobalValues.ChiCangDataList[intTemp].todayTotalProfit);

                                    decimalTemp = GlobalFunctions.PaseDecimal(GlobalValues.ChiCangDataList[intTemp].optionValue);
                                    decTemp3 += decimalTemp;
                                    // decimalAdd collects only option values that are zero or
                                    // negative. Values 140 and -80 give optionValue 60 and
                                    // decimalAdd -80.
                                    decimalAdd += decimalTemp > 0 ? 0 : decimalTemp;
                                    decTemp4 += GlobalFunctions.PaseDecimal(
                                        GlobalValues.ChiCangDataList[intTemp].optionProfit.isNull() ? "0" : GlobalValues.ChiCangDataList[intTemp].optionProfit);
                                }
                            }
                            GlobalValues.ZiJinDataList[loopI].preFuYing = decTemp.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                            GlobalValues.ZiJinDataList[loopI].todayTotalProfit = decTemp2.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                            GlobalValues.ZiJinDataList[loopI].optionValue = decTemp3.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                            GlobalValues.ZiJinDataList[loopI].optionProfit = decTemp4.ToString().getFormatMoney(GlobalValues.moneyDotLen);

                            decimal decTemp7 = 0;
                            decimal decTemp8 = 0;
                            decimal decTemp9 = 0;
                            decimal decTemp6 = 0;
                            decimal decTemp10 = 0;
                            decimal decTemp11 = 0;
                            decimal decTemp12 = 0;
                            // todayTotal = todayAccount + floating profit + unaccountProfit +
                            // unexpiredProfit + credit + decimalAdd, and it keeps its old value if
                            // any field does not parse.
                            if (
                                decimal.TryParse(GlobalValues.ZiJinDataList[loopI].todayAccount, out decTemp7)
                                && decimal.TryParse(GlobalValues.ZiJinDataList[loopI].unaccountProfit, out decTemp9)
                                && decimal.TryParse(GlobalValues.ZiJinDataList[loopI].unexpiredProfit, out decTemp10)
                                && decimal.TryParse(GlobalValues.ZiJinDataList[loopI].credit, out decTemp12)
                                )
                            {
                                //期货动态权益 = 期初动态权益 + 浮动盈亏+平仓盈亏+ 出入金   -手续费 +期权权利金
                                GlobalValues.ZiJinDataList[loopI].todayTotal = (decTemp7 + decTemp + decTemp9 + decTemp10 + decTemp12 + decimalAdd).ToString().getFormatMoney(GlobalValues.moneyDotLen);
                            }
                            // todayCanUse follows from the new todayTotal minus promiseMoney and
                            // freezenMoney.
                            if (decimal.TryParse(GlobalValues.ZiJinDataList[loopI].todayTotal, out decTemp8)
                                 && decimal.TryParse(GlobalValues.ZiJinDataList[loopI].promiseMoney, out decTemp6)
                                && decimal.TryParse(GlobalValues.ZiJinDataList[loopI].freezenMoney, out decTemp11))
                            {
                                //可用=当日动态权益 - 保证金 - 冻结资金
                                GlobalValues.ZiJinDataList[loopI].todayCanUse = (decTemp8 - decTemp6 - decTemp11).ToString().getFormatMoney(GlobalValues.moneyDotLen);
                            }
                        }
                        // frushBase runs after every account row is updated, so the base row sums
                        // this pass's values.
                        frushBase();
                        #endregion


                        #region 资金账户统计  PackageTypeStockHK
                        //某种货币的资产汇总
                        for (loopI = 0; loopI < GlobalValues.ZiJinDataListStockCN.Count; loopI++)
                        {
                            // For each StockCN fund row, the profits and market values of holdings
                            // whose quote currency matches the row's currency are summed; holdings
                            // without a quote are skipped.
                            decimal decTemp = 0;
                            decimal decTemp2 = 0;
                            for (int intTemp = 0; intTemp < GlobalValues.ChiCangDetailDataListStockCN.Count; intTemp++)
                            {
                                var currStockInfoFutures = GlobalFunctions.getStockInfoStockHK(GlobalValues.ChiCangDetailDataListStockCN[intTemp].FCommodityNo);
                                if (currStockInfoFutures == null)
                                {
                                    continue;
                                }
                                if (GlobalValues.ZiJinDataListStockCN[loopI].currencyNo == currStockInfoFutures.currencyNo)
                                {
                                    decTemp += (GlobalValues.ChiCangDetailDataListStockCN[intTemp].preFuYing.isNull() ?
                                    "0" : GlobalValues.ChiCangDetailDataListStockCN[intTemp].preFuYing).PaseDecimal();
                                    decTemp2 += GlobalValues.ChiCangDetailDataListStockCN[intTemp].marketValue;
                                }
                            }
                            GlobalValues.ZiJinDataListStockCN[loopI].preFuYing = decTemp.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                            // In this list promiseMoney holds the summed market value of the
                            // holdings.
                            GlobalValues.ZiJinDataListStockCN[loopI].promiseMoney = decTemp2.ToString().getFormatMoney(GlobalValues.moneyDotLen);

                            decimal decTemp4 = 0;
                            decimal decTemp11 = 0;
                            // userBalance = market value + todayCanUse + freezenMoney, and it is
                            // written only when both fields parse.
                            if (
                               decimal.TryParse(GlobalValues.ZiJinDataListStockCN[loopI].todayCanUse, out decTemp4)
                                && decimal.TryParse(GlobalValues.ZiJinDataListStockCN[loopI].freezenMoney, out decTemp11))
                            {
                                //余额=可用资金+市值+冻结资金
                                GlobalValues.ZiJinDataListStockCN[loopI].userBalance = (decTemp2 + decTemp4 + decTemp11).ToString().getFormatMoney(GlobalValues.moneyDotLen);
                            }
                            // profitRate = profit / (market value − profit) × 100, the same
                            // cost-basis rate as the holdings. It is empty when the base is 0.
                            if (decTemp2 - decTemp != 0)
                            {
                                decimal tempp = decTemp / (decTemp2 - decTemp) * 100;
                                GlobalValues.ZiJinDataListStockCN[loopI].profitRate = tempp.ToString().getFormatMoney(2) + "%";
                            }
                            else
                            {
                                GlobalValues.ZiJinDataListStockCN[loopI].profitRate = "";
                            }
                        }

                        

                        //某种货币的资产汇总
                        for (loopI = 1; loopI < GlobalValues.ZiJinDataListStockHK.Count; loopI++)
                        {
                            // This loop starts at index 1, so the first entry is not recomputed
                            // here. Each later entry sums its currency's Hong Kong holdings:
                            // preFuYing over all of them, todayFuYing over those with FHoldVol
                            // above 0, plus market value and mortgage value.
                            var chicangInfoParent = GlobalValues.ZiJinDataListStockHK[loopI];
                            decimal decTemp = 0;
                            decimal decTemp3 = 0;
                            decimal decTemp2 = 0;

                            decimal decTemp888 = 0;

                            for (int intTemp = 0; intTemp < GlobalValues.ChiCangDetailDataListStockHK.Count; intTemp++)
                            {
                                HoldInfoDispStockHK chicangInfo = GlobalValues.ChiCangDetailDataListStockHK[intTemp];

                                var currStockInfoFutures = GlobalFunctions.getStockInfoStockHK(chicangInfo.FCommodityNo);
                                if (currStockInfoFutures == null)
                                {
                                    continue;
                                }
                                if (chicangInfoParent.currencyNo == currStockInfoFutures.currencyNo)
                                {
                                    decTemp += chicangInfo.preFuYing.PaseDecimal();


                                    // Only holdings still held count toward todayFuYing, so closed
                                    // rows' FFlatProfit stays out of it.
                                    if (chicangInfo.FHoldVol.PaseInt() > 0)
                                    {
                                        decTemp3 += chicangInfo.preFuYing.PaseDecimal();
                                    }
                                    decTemp2 += chicangInfo.marketValue;

                                    decTemp888 += chicangInfo.FMortgageMoney.PaseDecimal();
                                }
                            }
                            // The four sums replace the entry's values for this pass.
                            GlobalValues.ZiJinDataListStockHK[loopI].todayFuYing = decTemp3.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                            GlobalValues.ZiJinDataListStockHK[loopI].preFuYing = decTemp.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                            GlobalValues.ZiJinDataListStockHK[loopI].promiseMoney = decTemp2.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                            GlobalValues.ZiJinDataListStockHK[loopI].FMortgageMoney = decTemp888.ToString().getFormatMoney(GlobalValues.moneyDotLen);
                        }



                        //港交所和中华通账户的资产汇总
                        for (loopI = 0; loopI < GlobalValues.ZiJinDataListStockHK.Count; loopI++)
                        {
                            // This loop adds AM holdings of the same currency onto the values
                            // written above (todayFuYing, market value in promiseMoney, mortgage
                            // value), so it has to run after that loop.
                            var chicangInfoParent = GlobalValues.ZiJinDataListStockHK[loopI];
                            decimal decTemp = 0;
                            decimal decTemp2 = 0;

                            decimal decTemp888 = 0;

                            for (int intTemp = 0; intTemp < GlobalValues.ChiCangDetailDataListStockAM.Count; intTemp++)
                            {
                                HoldInfoDispStockHK chicangInfo = GlobalValues.ChiCangDetailDataListStockAM[intTemp];

                                var currStockInfoFutures = GlobalFunctions.getStockInfoStockHK(chicangInfo.FCommodityNo);
                                if (currStockInfoFutures == null)
                                {
                                    continue;
                                }
                                if (chicangInfoParent.currencyNo == currStockInfoFutures.currencyNo)
                                {
                                    // A blank todayFuYing on an AM row counts as 0.
                                    decTemp += chicangInfo.todayFuYing.isNull() ?
                                        0 : chicangInfo.todayFuYing.PaseDecimal();
                                    decTemp2 += chicangInfo.marketValue;
                                    decTemp888 += chicangInfo.FMortgageMoney.PaseDecimal();
                                }
                            }
                            GlobalValues.ZiJinDataListStockHK[loopI].todayFuYing = (GlobalValues.ZiJinDataListStockHK[loopI].todayFuYing.PaseDecimal() + decTemp).ToString().getFormatMoney(GlobalValues.moneyDotLen);
                            GlobalValues.ZiJinDataListStockHK[loopI].promiseMoney = (GlobalValues.ZiJinDataListStockHK[loopI].promiseMoney.PaseDecimal() + decTemp2).ToString().getFormatMoney(GlobalValues.moneyDotLen);
                            GlobalValues.ZiJinDataListStockHK[loopI].FMortgageMoney = (GlobalValues.ZiJinDataListStockHK[loopI].FMortgageMoney.PaseDecimal() + decTemp888).ToString().getFormatMoney(GlobalValues.moneyDotLen);
                            // todayTotalDisplay is copied from todayTotal for every entry,
                            // including the first.
                            GlobalValues.ZiJinDataListStockHK[loopI].todayTotalDisplay = GlobalValues.ZiJinDataListStockHK[loopI].todayTotal;
                        }
                        #endregion

                        #region 港交所界面刷新
                        // The AM trade form is refreshed only if it exists, through Invoke on the
                        // UI thread.
                        FormInterface fi = GlobalFunctions.getFormByFormKey((int)FormKeyType.StockAMTrade) as FormInterface;
                        if (fi != null)
                        {
                            Action action = () =>
                              {
                                  (fi as VelnoVik.FormTradeStockAM).updateAccountInfo();
                              };
                            main.Invoke(action);
                        }
                        #endregion
                        #region 再连接检测
                        // frushBaseStockHK runs after the per-currency loops because it sums their
                        // results into the Hong Kong base account.
                        frushBaseStockHK();

                        // At most one queued server is handled per pass, because every path ends
                        // in break. A head entry that is reconnecting or has reconnect turned off
                        // stays at the head, and entries behind it wait. An entry of any other
                        // type also stays.
                        if (((List<object>)GlobalValues.needReconnectServerObjList).Count > 0)
                        {
                            while (((List<object>)GlobalValues.needReconnectServerObjList).Count > 0)
                            {
                                object obj = null;
                                // Only the read of the head entry is locked; the Count tests run
                                // without the lock.
                                lock (GlobalValues.needReconnectServerObjList)
                                {
                                    obj = ((List<object>)GlobalValues.needReconnectServerObjList)[0];
                                }

                                // A null head ends the drain for this pass.
                                if (obj == null)
                                {
                                    break;
                                }
                                else
                                {
                                    if (obj is MarketServerObj)
                                    {
                                        // Connections that are reconnecting, or whose reconnect is
                                        // off, stay queued. The head item is checked again on the
                                        // next tick.
                                        if (!(obj as MarketServerObj).isOnReconnecting && (obj as MarketServerObj).reconnectFlag)
                                        {
                                            // doReconnectTask is called only when
                                            // needReconnectFlag is set. The entry is removed
                                            // either way once it is ready.
                                            if ((obj as MarketServerObj).needReconnectFlag)
                                            {
                                                (obj as MarketServerObj).doReconnectTask();
                                            }

                                            // Removal takes the lock because ServerDisconnected
                                            // adds to this list from other threads.
                                            lock (GlobalValues.needReconnectServerObjList)
                                            {
                                                ((List<object>)GlobalValues.needReconnectServerObjList).Remove(obj);
                                            }
                                            break;
                                        }
                                    }
                                    else if (obj is FrontServerObj)
                                    {
                                        // FrontServerObj, HistoryServerObj and MsgServerObj
                                        // entries follow the same rule as MarketServerObj entries.
                                        if (!(obj as FrontServerObj).isOnReconnecting && (obj as FrontServerObj).reconnectFlag)
                                        {
                                            if ((obj as FrontServerObj).needReconnectFlag)
                                            {
                                                (obj as FrontServerObj).doReconnectTask();
                                            }

                                            lock (GlobalValues.needReconnectServerObjList)
                                            {
                                                ((List<object>)GlobalValues.needReconnectServerObjList).Remove(obj);
                                            }
                                            break;
                                        }
                                    }
                                    else if (obj is HistoryServerObj)
                                    {
                                        if (!(obj as HistoryServerObj).isOnReconnecting && (obj as HistoryServerObj).reconnectFlag)
                                        {
                                            if ((obj as HistoryServerObj).needReconnectFlag)
                                            {
                                                (obj as HistoryServerObj).doReconnectTask();
                                            }

                                            lock (GlobalValues.needReconnectServerObjList)
                                            {
                                                ((List<object>)GlobalValues.needReconnectServerObjList).Remove(obj);
                                            }
                                            break;
                                        }
                                    }
                                    else if (obj is MsgServerObj)
                                    {
                                        if (!(obj as MsgServerObj).isOnReconnecting && (obj as MsgServerObj).reconnectFlag)
                                        {
                                            if ((obj as MsgServerObj).needReconnectFlag)
                                            {
                                                (obj as MsgServerObj).doReconnectTask();
                                            }

                                            lock (GlobalValues.needReconnectServerObjList)
                                            {
                                                ((List<object>)GlobalValues.needReconnectServerObjList).Remove(obj);
                                            }
                                            break;
                                        }
                                    }
                                    // Reached when the head is not ready or is of an unlisted
                                    // type, ending the drain for this pass.
                                    break;
                                }
                            }
                        }
                        #endregion

                        #region 资金账户界面刷新
                        // The account displays are refreshed after all the sums of this pass.
                        main.frushAccountDisplay();
                        main.frushstockHKAccountDisplay();
                        main.frushstockCNAccountDisplay();
                        #endregion

                        #region 锁屏
                        // The idle lock is active when the "common_notice_autolock_flag" setting
                        // is "1" and a minutes value is set.
                        if(GlobalFunctions.getIniValueFromDic("common", "common_notice_autolock_flag", GlobalValues.SelfParamSetConfig) == "1"
                            && GlobalFunctions.getIniValueFromDic("common", "common_notice_autolock_minutes", GlobalValues.SelfParamSetConfig) != "")
                        {
                            long lastInput = GetLastInputTime();
                            // Idle milliseconds are compared with minutes × 60 × 1000, so a
                            // setting of 5 locks after more than 300000 ms without input. The test
                            // repeats on every pass.
                            if (lastInput> GlobalFunctions.PaseDouble(GlobalFunctions.getIniValueFromDic("common", "common_notice_autolock_minutes", GlobalValues.SelfParamSetConfig))*60*1000)
                            {
                                // LockSystem runs on the UI thread through Invoke.
                                main.Invoke(new Action(()=> { main.LockSystem();}));
                              
                            }
                        }
                        #endregion
                    }
                    catch (Exception er)
                    {
                        GlobalFunctions.logException(er);
                    }
                    // A one-second pause separates passes, and failed passes wait the same second.
                    Thread.Sleep(1000);
                }
            }
            catch (Exception er)
            {
                // Only an exception outside the inner try reaches this catch and ends the loop.
                GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// 获取用户输入延迟
        /// </summary>
        /// <returns></returns>
        private static long GetLastInputTime()
        {
            // GetLastInputInfo requires cbSize to hold the structure's size before the call.
            LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
            vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);
            // A failed call returns 0, which the idle-lock test reads as no idle time.
            if (!GetLastInputInfo(ref vLastInputInfo)) return 0;
            // Both tick counts are treated as unsigned 32-bit values in an unchecked subtraction,
            // so wrap-around still gives the elapsed milliseconds. TickCount 1000 after wrapping
            // minus dwTime 4294966296 gives 2000.
            return (long)unchecked((uint)Environment.TickCount - vLastInputInfo.dwTime);
        }

        #region 内部标准账户
        /// <summary>
        /// 刷新基础账户
        /// </summary>
        private void frushBase()
        {
            try
            {
                // zi is a fresh accumulator whose summed fields start at "0".
                ZiJinInfo zi = new ZiJinInfo();
                zi.freezenMoney = "0";
                zi.inMoney = "0";
                zi.oldAccount = "0";
                zi.oldCanUse = "0";
                zi.oldTotal = "0";
                zi.operationMoney = "0";
                zi.outMoney = "0";
                zi.prePingYing = "0";
                zi.preTotalProfit = "0";
                zi.promiseMoney = "0";
                zi.todayAccount = "0";
                zi.todayCanUse = "0";
                zi.todayTotal = "0";
                zi.todayTotalProfit = "0";
                zi.preFuYing = "0";
                zi.keepDeposit = "0";
                zi.unaccountProfit = "0";
                zi.unexpiredProfit = "0";
                zi.optionProfit = "0";
                zi.optionValue = "0";
                zi.royalty = "0";
                // moneyDotLen is read once, so every field of this pass is formatted with the same
                // number of decimals.
                int moneyDotLen = GlobalValues.moneyDotLen;
                // The loop starts at index 1 and also skips the base account row. Each other row's
                // fields are converted to the base currency with its currencyRate and added in.
                for (int k = 1; k < GlobalValues.ZiJinDataList.Count; k++)
                {
                    ZiJinInfo chicangInfoParent = GlobalValues.ZiJinDataList[k];
                    if (chicangInfoParent.accountNo == GlobalConstants.baseAccountNo)
                    {
                        continue;
                    }

                    // Each running total is formatted after each addition, so rounding happens at
                    // every step.
                    zi.freezenMoney = (zi.freezenMoney.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.freezenMoney, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.inMoney = (zi.inMoney.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.inMoney, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.oldAccount = (zi.oldAccount.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.oldAccount, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.oldCanUse = (zi.oldCanUse.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.oldCanUse, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.oldTotal = (zi.oldTotal.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.oldTotal, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.operationMoney = (zi.operationMoney.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.operationMoney, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.outMoney = (zi.outMoney.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.outMoney, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.prePingYing = (zi.prePingYing.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.prePingYing, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.preTotalProfit = (zi.preTotalProfit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.preTotalProfit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.promiseMoney = (zi.promiseMoney.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.promiseMoney, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.todayAccount = (zi.todayAccount.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.todayAccount, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.todayCanUse = (zi.todayCanUse.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.todayCanUse, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.todayTotal = (zi.todayTotal.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.todayTotal, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.todayTotalProfit = (zi.todayTotalProfit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.todayTotalProfit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.preFuYing = (zi.preFuYing.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.preFuYing, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.keepDeposit = (zi.keepDeposit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.keepDeposit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.unaccountProfit = (zi.unaccountProfit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.unaccountProfit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.unexpiredProfit = (zi.unexpiredProfit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.unexpiredProfit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.optionValue = (zi.optionValue.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.optionValue, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.optionProfit = (zi.optionProfit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.optionProfit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.royalty = (zi.royalty.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.royalty, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                }
                // With an empty list there is nothing to write, and the loop above has not run.
                if (GlobalValues.ZiJinDataList.Count == 0) return;
                // The totals go to the row whose accountNo is baseAccountNo. Without such a row
                // they are discarded.
                ZiJinInfo _AccountInfo = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (_AccountInfo != null)
                {
                    _AccountInfo.freezenMoney = zi.freezenMoney;
                    _AccountInfo.inMoney = zi.inMoney;
                    _AccountInfo.oldAccount = zi.oldAccount;
                    _AccountInfo.oldCanUse = zi.oldCanUse;
                    _AccountInfo.oldTotal = zi.oldTotal;
                    _AccountInfo.operationMoney = zi.operationMoney;
                    _AccountInfo.outMoney = zi.outMoney;
                    _AccountInfo.preTotalProfit = zi.preTotalProfit;
                    _AccountInfo.promiseMoney = zi.promiseMoney;
                    _AccountInfo.todayAccount = zi.todayAccount;
                    _AccountInfo.todayCanUse = zi.todayCanUse;
                    _AccountInfo.todayTotal = zi.todayTotal;
                    _AccountInfo.todayTotalProfit = zi.todayTotalProfit;
                    _AccountInfo.preFuYing = zi.preFuYing;
                    _AccountInfo.prePingYing = zi.prePingYing;
                    _AccountInfo.keepDeposit = zi.keepDeposit;
                    _AccountInfo.unaccountProfit = zi.unaccountProfit;
                    _AccountInfo.unexpiredProfit = zi.unexpiredProfit;
                    _AccountInfo.optionValue = zi.optionValue;
                    _AccountInfo.optionProfit = zi.optionProfit;
                    _AccountInfo.royalty = zi.royalty;

                    // userBalance is the summed todayTotal minus the base row's own fAddCapital.
                    zi.userBalance = (zi.todayTotal.PaseDecimal() - _AccountInfo.fAddCapital.PaseDecimal()).ToString().getFormatMoney(GlobalValues.moneyDotLen);
                    _AccountInfo.userBalance = zi.userBalance;

                    // riskRate = promiseMoney / todayTotal × 100 when todayTotal is positive and
                    // promiseMoney is non-zero; 25000 over 100000 gives 25 before formatting.
                    // Otherwise it is empty.
                    if (!_AccountInfo.todayTotal.isNull() && _AccountInfo.todayTotal.PaseDecimal() > 0 && _AccountInfo.promiseMoney.PaseDecimal() != 0)
                    {
                        _AccountInfo.riskRate = (_AccountInfo.promiseMoney.PaseDecimal() / _AccountInfo.todayTotal.PaseDecimal() * 100).ToString().getFormatMoney(GlobalValues.moneyDotLen) + "%";
                    }
                    else
                    {
                        _AccountInfo.riskRate = "";
                    }
                    // The profit base sums preFuYing, prePingYing, unaccountProfit and
                    // unexpiredProfit, skipping blank ones.
                    decimal tempProfitBase = 0;
                    if (!_AccountInfo.preFuYing.isNull())
                    {
                        tempProfitBase += _AccountInfo.preFuYing.PaseDecimal();
                    }
                    if (!_AccountInfo.prePingYing.isNull())
                    {
                        tempProfitBase += _AccountInfo.prePingYing.PaseDecimal();
                    }
                    if (!_AccountInfo.unaccountProfit.isNull())
                    {
                        tempProfitBase += _AccountInfo.unaccountProfit.PaseDecimal();
                    }
                    if (!_AccountInfo.unexpiredProfit.isNull())
                    {
                        tempProfitBase += _AccountInfo.unexpiredProfit.PaseDecimal();
                    }
                    // profitRate = profit base / todayTotal × 100, so 1500 over 100000 gives 1.5.
                    // It is empty when either value is 0.
                    if (tempProfitBase != 0 && _AccountInfo.todayTotal.PaseDecimal() != 0)
                    {
                        _AccountInfo.profitRate = (tempProfitBase / _AccountInfo.todayTotal.PaseDecimal() * 100).ToString().getFormatMoney(GlobalValues.moneyDotLen) + "%";
                    }
                    else
                    {
                        _AccountInfo.profitRate = "";
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// 刷新港股账户
        /// </summary>
        private void frushBaseStockHK()
        {
            //总账余额刷新
            try
            {
                // zi is the accumulator for the Hong Kong base account, with its listed fields
                // preset to "0".
                ZiJinInfo zi = new ZiJinInfo();
                zi.freezenMoney = "0";
                zi.inMoney = "0";
                zi.oldAccount = "0";
                zi.oldCanUse = "0";
                zi.oldTotal = "0";
                zi.operationMoney = "0";
                zi.outMoney = "0";
                zi.prePingYing = "0";
                zi.preTotalProfit = "0";
                zi.promiseMoney = "0";
                zi.todayAccount = "0";
                zi.todayCanUse = "0";
                zi.todayTotal = "0";
                zi.todayTotalDisplay = "0";
                zi.todayTotalProfit = "0";
                zi.preFuYing = "0";
                zi.todayFuYing = "0";
                zi.keepDeposit = "0";
                zi.unaccountProfit = "0";
                zi.unexpiredProfit = "0";
                zi.optionProfit = "0";
                zi.optionValue = "0";
                zi.royalty = "0";
                zi.FCanCashOut = "0";
                zi.TotalMoney = "0";
                zi.FAccruedCrInt = "0";
                zi.FAccruedDrInt = "0";
                int moneyDotLen = GlobalValues.moneyDotLen;
                int k = 0;
                // Unlike frushBase, this loop starts at index 0. It skips only the base account
                // row, and it sums more fields, including todayFuYing.
                for (k = 0; k < GlobalValues.ZiJinDataListStockHK.Count; k++)
                {
                    ZiJinInfo chicangInfoParent = GlobalValues.ZiJinDataListStockHK[k];
                    if (chicangInfoParent.accountNo == GlobalConstants.baseAccountNo)
                    {
                        continue;
                    }

                    zi.freezenMoney = (zi.freezenMoney.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.freezenMoney, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.inMoney = (zi.inMoney.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.inMoney, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.oldAccount = (zi.oldAccount.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.oldAccount, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.oldCanUse = (zi.oldCanUse.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.oldCanUse, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.oldTotal = (zi.oldTotal.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.oldTotal, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.operationMoney = (zi.operationMoney.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.operationMoney, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.outMoney = (zi.outMoney.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.outMoney, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.prePingYing = (zi.prePingYing.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.prePingYing, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.preTotalProfit = (zi.preTotalProfit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.preTotalProfit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.todayAccount = (zi.todayAccount.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.todayAccount, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.todayCanUse = (zi.todayCanUse.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.todayCanUse, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.todayTotal = (zi.todayTotal.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.todayTotal, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.todayTotalProfit = (zi.todayTotalProfit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.todayTotalProfit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);

                    zi.keepDeposit = (zi.keepDeposit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.keepDeposit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.unaccountProfit = (zi.unaccountProfit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.unaccountProfit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.unexpiredProfit = (zi.unexpiredProfit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.unexpiredProfit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.royalty = (zi.royalty.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.royalty, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);

                    // fAddCapital, fIniEquity, credit, mortgage value, BorrowValue, MarginLimit,
                    // T1, T2, T3, TN and tradeLimit are converted and summed the same way.
                    zi.fAddCapital = (zi.fAddCapital.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.fAddCapital, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.fIniEquity = (zi.fIniEquity.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.fIniEquity, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.credit = (zi.credit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.credit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.FMortgageMoney = (zi.FMortgageMoney.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.FMortgageMoney, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.BorrowValue = (zi.BorrowValue.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.BorrowValue, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.MarginLimit = (zi.MarginLimit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.MarginLimit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.T1 = (zi.T1.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.T1, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.T2 = (zi.T2.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.T2, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.T3 = (zi.T3.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.T3, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.TN = (zi.TN.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.TN, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.tradeLimit = (zi.tradeLimit.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.tradeLimit, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.promiseMoney = (zi.promiseMoney.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.promiseMoney, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.preFuYing = (zi.preFuYing.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.preFuYing, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.todayFuYing = (zi.todayFuYing.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.todayFuYing, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.FAccruedCrInt = (zi.FAccruedCrInt.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.FAccruedCrInt, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);
                    zi.FAccruedDrInt = (zi.FAccruedDrInt.PaseDecimal() + GlobalFunctions.transferMoneyToBase(chicangInfoParent.FAccruedDrInt, chicangInfoParent.currencyRate)).ToString().getFormatMoney(moneyDotLen);

                }
                // With an empty list nothing is written.
                if (GlobalValues.ZiJinDataListStockHK.Count == 0) return;
                ZiJinInfo _AccountInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (_AccountInfo != null)
                {
                    _AccountInfo.freezenMoney = zi.freezenMoney;
                    _AccountInfo.inMoney = zi.inMoney;
                    _AccountInfo.oldAccount = zi.oldAccount;
                    _AccountInfo.oldCanUse = zi.oldCanUse;
                    _AccountInfo.oldTotal = zi.oldTotal;
                    _AccountInfo.operationMoney = zi.operationMoney;
                    _AccountInfo.outMoney = zi.outMoney;
                    _AccountInfo.preTotalProfit = zi.preTotalProfit;
                    _AccountInfo.todayAccount = zi.todayAccount;
                    _AccountInfo.todayCanUse = zi.todayCanUse;
                    _AccountInfo.todayTotal = zi.todayTotal;
                    // todayTotalDisplay on the base row also gets the summed todayTotal.
                    _AccountInfo.todayTotalDisplay = zi.todayTotal;
                    _AccountInfo.todayTotalProfit = zi.todayTotalProfit;
                    _AccountInfo.preFuYing = zi.preFuYing;
                    _AccountInfo.prePingYing = zi.prePingYing;
                    _AccountInfo.keepDeposit = zi.keepDeposit;

                    _AccountInfo.unaccountProfit = zi.unaccountProfit;
                    _AccountInfo.unexpiredProfit = zi.unexpiredProfit;
                    _AccountInfo.optionValue = zi.optionValue;
                    _AccountInfo.optionProfit = zi.optionProfit;
                    _AccountInfo.royalty = zi.royalty;

                    _AccountInfo.fAddCapital = zi.fAddCapital;
                    _AccountInfo.fIniEquity = zi.fIniEquity;
                    _AccountInfo.credit = zi.credit;
                    _AccountInfo.FMortgageMoney = zi.FMortgageMoney;
                    _AccountInfo.BorrowValue = zi.BorrowValue;
                    _AccountInfo.MarginLimit = zi.MarginLimit;
                    _AccountInfo.T1 = zi.T1;
                    _AccountInfo.T2 = zi.T2;
                    _AccountInfo.T3 = zi.T3;
                    _AccountInfo.TN = zi.TN;
                    _AccountInfo.tradeLimit = zi.tradeLimit;
                    _AccountInfo.promiseMoney = zi.promiseMoney;
                    _AccountInfo.preFuYing = zi.preFuYing;

                    // FCanCashOut starts from todayCanUse minus freezenMoney.
                    decimal tempNumber = (_AccountInfo.todayCanUse.PaseDecimal() - _AccountInfo.freezenMoney.PaseDecimal());
                    decimal decTemp1 = _AccountInfo.T1.PaseDecimal(); ;
                    decimal decTemp2 = _AccountInfo.T1.PaseDecimal() + _AccountInfo.T2.PaseDecimal(); ;
                    decimal decTemp3 = _AccountInfo.T1.PaseDecimal() + _AccountInfo.T2.PaseDecimal() + _AccountInfo.T3.PaseDecimal(); ;
                    decimal decTempDecAdd = 0;
                    // decTempDecAdd becomes the lowest of 0, T1, T1+T2 and T1+T2+T3, so only a
                    // negative running sum lowers the result.
                    if (decTemp1 < decTempDecAdd)
                    {
                        decTempDecAdd = decTemp1;
                    }
                    if (decTemp2 < decTempDecAdd)
                    {
                        decTempDecAdd = decTemp2;
                    }
                    if (decTemp3 < decTempDecAdd)
                    {
                        decTempDecAdd = decTemp3;
                    }
                    // With canUse 10000, frozen 1000, T1 500, T2 −2000 and T3 300, the sums are
                    // 500, −1500 and −1200; the minimum is −1500, so the result is 7500.
                    tempNumber = tempNumber + decTempDecAdd;
                    _AccountInfo.FCanCashOut = tempNumber.ToString().getFormatMoney(moneyDotLen);

                    _AccountInfo.FAccruedCrInt = zi.FAccruedCrInt;
                    _AccountInfo.FAccruedDrInt = zi.FAccruedDrInt;
                    zi.userBalance = (zi.todayTotal.PaseDecimal() - _AccountInfo.fAddCapital.PaseDecimal()).ToString().getFormatMoney(GlobalValues.moneyDotLen);
                    _AccountInfo.userBalance = zi.userBalance;

                    // TotalMoney is promiseMoney plus todayTotalDisplay.
                    _AccountInfo.TotalMoney = ((_AccountInfo.promiseMoney.PaseDecimal() + _AccountInfo.todayTotalDisplay.PaseDecimal())).ToString().getFormatMoney(moneyDotLen);

                    // The previous cashable value is kept so a change can be detected after it is
                    // recomputed.
                    decimal tempCashable = _AccountInfo.cashable.PaseDecimal();

                    decimal cashable2 = 0;
                    // The mortgage value passed on includes the base row's mortgage money plus the
                    // mortgage of Hong Kong and AM working orders.
                    decimal temp3 = _AccountInfo.FMortgageMoney.PaseDecimal();
                    temp3 += GlobalFunctions.getGuaDanMortgageMoneyStockHK();
                    temp3 += GlobalFunctions.getGuaDanMortgageMoneyStockAM();
                    // getCashableStockHK computes the new value from the accumulator and that
                    // mortgage total.
                    cashable2 = GlobalFunctions.getCashableStockHK(zi, temp3);
                    zi.cashable = cashable2.ToString().getFormatMoney(moneyDotLen);
                    _AccountInfo.cashable = zi.cashable;
                    // Only when the value changes and one of the three trade forms exists is the
                    // maximum order quantity refreshed, on the UI thread.
                    if (tempCashable != cashable2)
                    {
                        if (GlobalFunctions.FormIsExist((int)FormKeyType.StockHKTrade)
                            || GlobalFunctions.FormIsExist((int)FormKeyType.StockAMZHLTrade)
                            || GlobalFunctions.FormIsExist((int)FormKeyType.StockHKTradeNew))
                        {
                            main.Invoke(new Action(() =>
                            {
                                // Only the form whose key matches activedTradeFormKey is updated.
                                if (GlobalValues.activedTradeFormKey == (int)FormKeyType.StockHKTrade)
                                {
                                    (GlobalFunctions.getFormByFormKey((int)FormKeyType.StockHKTrade) as VelnoVik.FormTradeStockHKOld).updateMaxOrderQuantity();
                                }
                                else if (GlobalValues.activedTradeFormKey == (int)FormKeyType.StockAMZHLTrade)
                                {
                                    (GlobalFunctions.getFormByFormKey((int)FormKeyType.StockAMZHLTrade) as VelnoVik.FormTradeStockAMOld).updateMaxOrderQuantity();
                                }
                                else if (GlobalValues.activedTradeFormKey == (int)FormKeyType.StockHKTradeNew)
                                {
                                    (GlobalFunctions.getFormByFormKey((int)FormKeyType.StockHKTradeNew) as VelnoVik.FormTradeStockNew).updateMaxOrderQuantity();
                                }
                            }));
                        }
                    }

                    // riskRate and profitRate use the same formulas as frushBase.
                    if (!_AccountInfo.todayTotal.isNull() && _AccountInfo.todayTotal.PaseDecimal() > 0 && _AccountInfo.promiseMoney.PaseDecimal() != 0)
                    {
                        _AccountInfo.riskRate = (_AccountInfo.promiseMoney.PaseDecimal() / _AccountInfo.todayTotal.PaseDecimal() * 100).ToString().getFormatMoney(GlobalValues.moneyDotLen) + "%";
                    }
                    else
                    {
                        _AccountInfo.riskRate = "";
                    }
                    // The profit base again skips blank fields.
                    decimal tempProfitBase = 0;
                    if (!_AccountInfo.preFuYing.isNull())
                    {
                        tempProfitBase += _AccountInfo.preFuYing.PaseDecimal();
                    }
                    if (!_AccountInfo.prePingYing.isNull())
                    {
                        tempProfitBase += _AccountInfo.prePingYing.PaseDecimal();
                    }
                    if (!_AccountInfo.unaccountProfit.isNull())
                    {
                        tempProfitBase += _AccountInfo.unaccountProfit.PaseDecimal();
                    }
                    if (!_AccountInfo.unexpiredProfit.isNull())
                    {
                        tempProfitBase += _AccountInfo.unexpiredProfit.PaseDecimal();
                    }
                    if (tempProfitBase != 0 && _AccountInfo.todayTotal.PaseDecimal() != 0)
                    {
                        _AccountInfo.profitRate = (tempProfitBase / _AccountInfo.todayTotal.PaseDecimal() * 100).ToString().getFormatMoney(GlobalValues.moneyDotLen) + "%";
                    }
                    else
                    {
                        _AccountInfo.profitRate = "";
                    }
                }



            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Each send is accepted with Ok, and no data is inspected.
        /// </summary>
        public override HandleResult OnSend(TcpClient sender, IntPtr pData, int length)
        {
            try
            {
                // Nothing in the try can throw, so the Error result below is never produced by
                // this body.
                return HandleResult.Ok;
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
                return HandleResult.Error;
            }
        }

        public override HandleResult OnError(TcpClient sender, SocketOperation enOperation, int errorCode)
        {
            try
            {
                // Here the option flag is checked before the stock flag, so this label uses a
                // different precedence from Connect and the connection handlers.
                string check = "期货";
                if (isOptionMarketServer)
                {
                    check = "期权";
                }
                else if (isStockMarketServer)
                {
                    check = "股票";
                }
                // The log includes the socket error code and the sender's ErrorMessage.
                GlobalFunctions.logOperation(check + "行情服务器连接出错：ip=" + serverIp + ";port=" + serverPort + ";errorcode=" + errorCode + ";message=" + sender.ErrorMessage);
                // ServerDisconnected is called directly, so a socket error goes through the same
                // flag clearing, form notices and reconnect queueing as a disconnect.
                ServerDisconnected();
                // Ok is returned to the socket library once the disconnect handling has run.
                return HandleResult.Ok;
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
                return HandleResult.Error;
            }
        }
        #region 暂时无用
        /// <summary>
        /// 发送行情数据
        /// </summary>
        /// <param name="ThreadCount"></param>
        public void SendToOtherInfoReceiver(int ThreadCount)
        {
        }
        /// <summary>
        /// 接收行情数据并发送给界面
        /// </summary>
        private void SendInfoToFrom()
        {
            // Takes quotes from LocMarketInfo one at a time and sends each as a NewMarket InfoData
            // to the futures and Hong Kong market list forms that exist. RunReceive is tested only
            // between items.
            while (RunReceive)
            {
                // Take waits while the queue is empty, so clearing RunReceive does not end a wait
                // already in progress.
                MarketInfo info = LocMarketInfo.Take();

                // A null item causes a 10 ms pause, after which the loop continues.
                if (info == null)
                {
                    Thread.Sleep(10);
                    continue;
                }
                else
                {
                    // The same InfoData instance goes to both forms.
                    InfoData data = new InfoData();
                    data.Info = info;
                    data.InfoType = InfoType.NewMarket;

                    // Each form gets the data only if its global reference is set.
                    if (GlobalValues.FormFuturesMarketList != null)
                    {
                        GlobalValues.FormFuturesMarketList.SendInfoToFrom(data);
                    }
                    if (GlobalValues.FormStockHKMarketList != null)
                    {
                        GlobalValues.FormStockHKMarketList.SendInfoToFrom(data);
                    }
                }
            }
        }
        /// <summary>
        /// 行情数量
        /// </summary>
        public int MarketCount
        {
            get
            {
                // The count is read live from the queue, so it changes as items are added and
                // taken.
                return LocMarketInfo.Count;
            }
        }
        #endregion

        /// <summary>
        /// Imports the Win32 GetLastInputInfo function from user32.dll. It fills the structure with
        /// the tick count of the last input event and returns false on failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetLastInputInfo")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// The field order and U4 marshalling match the Win32 LASTINPUTINFO layout: a 32-bit size
        /// followed by a 32-bit tick count.
        /// </summary>
        private struct LASTINPUTINFO
        {
            /// <summary>
            /// GetLastInputTime sets cbSize from Marshal.SizeOf before each call.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
            public int cbSize;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
            public UInt32 dwTime;
        }
    }
}
