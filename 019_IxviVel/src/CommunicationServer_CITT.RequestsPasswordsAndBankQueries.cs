/*
 * Drives a CTP trading connection through two paced worker loops and turns its callbacks into
 * shared lists and UI messages. The request* and Query* methods set a login-progress stage and
 * enqueue RequestData commands. do_RequestDataQueueAll sends queued queries one at a time: it
 * waits for requestResponsed, keeps a minimum gap between sends, and a 10-second timer re-queues a
 * query that got no answer. do_RequestTradeDataQueueAll sends orders and cancels, at most five per
 * one-second window. do_one_requestedData maps each command code to a tradeInnerObj call. Trader_*
 * callbacks wrap their results in ResponseData on responseDataQueue, and do_response* methods
 * rebuild the contract, bank and registration lists from them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Sockets;
using System.IO.Compression;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using BaseLib.CTPBean;
using ZalveVia.Trading.CTP;


namespace IxviVel
{
    public partial class CommunicationServer_CITT : CommunicationServer, IFrontServer
    {
        #region 处理收到的合约信息
        /// <summary>
        /// Handles a contract-list response. The CSV rows are built only on the first call after
        /// isFirstLoadContract is set. Every call can start the order-list query, but only the
        /// first one that marks the contracts as loaded.
        /// </summary>
        public void do_responseContractData(ResponseData obj)
        {
            try
            {
                // A missing response or payload is dropped without touching any flags, so
                // isFirstLoadContract stays set and the next response is still treated as the
                // first.
                if (obj == null || obj.responseDataObj == null)
                {
                    return;
                }
                //更新合约列表
                if (this.isFirstLoadContract)
                {
                    // The instrument list is replaced in full by this response. The text rows are
                    // appended to contractList, which is not cleared here.
                    CTPInstrumentList.Clear();
                    List<CTPInstrument> insList = obj.responseDataObj as List<CTPInstrument>;
                    if (insList != null && insList.Count > 0)
                    {
                        BaseLib.GlobalFunctions.logOperation("开始处理收到内盘期货的合约数据！" + insList.Count + "条！");
                        CTPInstrumentList.AddRange(insList);
                        foreach (CTPInstrument contract in insList)
                        {
                            // Each row is one comma-joined line in a fixed column order: exchange,
                            // ID, price tick, name, exchange instrument ID, product ID, kind
                            // letter, delivery year and month, four order-volume limits,
                            // multiplier, five dates, four 1/0 flags and the two margin ratios.
                            // For example, a row starting "EX,ab01,0.5,..." has the price tick in
                            // its third column. Whatever reads contractList depends on this order.
                            string contractLine = "";
                            contractLine += (contract.ExchangeID);
                            contractLine+=("," + contract.ID);
                            contractLine += ("," + contract.nativeValue.PriceTick);
                            //合约證券名稱
                            contractLine += ("," + contract.Name);
                            //合约代码
                            contractLine += ("," + contract.nativeValue.ExchangeInstID);
                            //品种代码
                            contractLine += ("," + contract.nativeValue.ProductID);
                            //交易所大类
                            string strkind = "";
                            // Only two product classes get their own letter: Combination gives "S"
                            // and Options gives "O". Futures, EFP, Spot and every other class all
                            // give "F", so the column cannot tell those classes apart.
                            if (contract.nativeValue.ProductClass == CTPProductClassType.Combination)//组合
                            {
                                strkind = "S";
                            }
                            else if (contract.nativeValue.ProductClass == CTPProductClassType.Options)//期权
                            {
                                strkind = "O";
                            }
                            else if (contract.nativeValue.ProductClass == CTPProductClassType.Futures)//期货
                            {
                                strkind = "F";
                            }
                            else if (contract.nativeValue.ProductClass == CTPProductClassType.EFP) //期转现
                            {
                                strkind = "F";
                            }
                            else if (contract.nativeValue.ProductClass == CTPProductClassType.Spot)//现货
                            {
                                strkind = "F";
                            }
                            else
                            {
                                strkind = "F";
                            }

                            // The four flags that follow are written as "1" or "0". Each is "1"
                            // only for one enum value: Started, IsTrading true, Gross and
                            // NoUseHistory.
                            contractLine += ("," + strkind);
                            //到期年
                            contractLine += ("," + contract.nativeValue.DeliveryYear);
                            //到期月
                            contractLine += ("," + contract.nativeValue.DeliveryMonth);
                            //市价单最大下单量 
                            contractLine += ("," + contract.nativeValue.MaxMarketOrderVolume);
                            //市价单最小下单量
                            contractLine += ("," + contract.nativeValue.MinMarketOrderVolume);
                            //限价单最大下单量
                            contractLine += ("," + contract.nativeValue.MaxLimitOrderVolume);
                            //限价单最小下单量
                            contractLine += ("," + contract.nativeValue.MinLimitOrderVolume);
                            //合约数量乘数
                            contractLine += ("," + contract.nativeValue.VolumeMultiple);
                            //合约创建日期
                            contractLine += ("," + contract.nativeValue.CreateDate);
                            //合约上市日期
                            contractLine += ("," + contract.nativeValue.OpenDate);
                            //合约到期日期
                            contractLine += ("," + contract.nativeValue.ExpireDate);
                            //开始交割日期
                            contractLine += ("," + contract.nativeValue.StartDelivDate);
                            //结束交割日期
                            contractLine += ("," + contract.nativeValue.EndDelivDate);
                            //合约生命周期状态
                            contractLine += ("," + (contract.nativeValue.InstLifePhase == CTPInstLifePhaseType.Started ? "1" : "0"));
                            //当前是否交易
                            contractLine += ("," + (contract.nativeValue.IsTrading ? "1" : "0"));
                            //持仓类型
                            contractLine += ("," + (contract.nativeValue.PositionType == CTPPositionType.Gross ? "1" : "0"));
                            //持仓日期类型
                            contractLine += ("," + (contract.nativeValue.PositionDateType == CTPPositionDateType.NoUseHistory ? "1" : "0"));
                            //多头保证金率
                            contractLine += ("," + contract.nativeValue.LongMarginRatio);
                            //空头保证金率
                            contractLine += ("," + contract.nativeValue.ShortMarginRatio);
                            // The row is added after all columns are appended, so every row has
                            // the same column count whatever the field values are.
                            contractList.Add(contractLine);
                        }
                        // Runs only when at least one instrument arrived. An empty list only logs
                        // a zero count.
                        do_getContractData_success();
                    }
                    else
                    {
                        BaseLib.GlobalFunctions.logOperation("开始处理收到内盘期货的合约数据！0条！");
                    }

                    // Cleared even when the list was empty or null, so later contract responses
                    // skip the rebuild until something sets the flag again.
                    this.isFirstLoadContract = false;
                }
                // With isLoadDataFlag set, only the first contract response reaches
                // requestOrderList. Later ones return here, so the order query is not queued
                // twice.
                if (isLoadDataFlag && isContractDataLoaded)
                {
                    return;
                }
                isContractDataLoaded = true;
                // The order-list request is queued after the contract data, which keeps contracts
                // ahead of orders in the login data sequence.
                if (isLoadDataFlag)
                {
                    requestOrderList();
                }
                BaseLib.GlobalFunctions.logOperation("处理收到内盘期货的合约数据结束！");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 处理请求队列
        /// <summary>
        /// Worker loop for the query queue. It exits as soon as isRunning is false or tradeInnerObj
        /// has been replaced by another trader, so a loop started for an old trader stops by
        /// itself. Requests are dequeued only while requestResponsed is true, which keeps at most
        /// one query outstanding.
        /// </summary>
        public void do_RequestDataQueueAll(CTPTrader trader)
        {
            try
            {
                while (isRunning && trader == tradeInnerObj)
                {
                    // Both conditions are needed. A non-empty queue waits while a request is still
                    // awaiting its answer (requestResponsed false), and an empty queue just idles
                    // for one time step.
                    if (requestDataQueue.Count > 0 && requestResponsed)
                    {
                        // The first send after start-up seeds preSearchTime, so it measures an
                        // interval of 0 and waits one full step.
                        if (preSearchTime == DateTime.MinValue)
                        {
                            preSearchTime = DateTime.Now;
                        }
                        DateTime now = DateTime.Now;
                        // Pacing example: with requestDataTimeStep 250 and 100 ms since
                        // preSearchTime, the loop sleeps 150 ms before dequeuing. With 300 ms
                        // elapsed it resets preSearchTime and sends at once. After a sleep,
                        // preSearchTime keeps its older value.
                        int intervalTime = (int)now.Subtract(preSearchTime).TotalMilliseconds;
                        if (intervalTime >= this.requestDataTimeStep)
                        {
                            preSearchTime = DateTime.Now;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(this.requestDataTimeStep - intervalTime);
                        }

                        RequestData data = null;

                        // TryDequeue can fail if another consumer emptied the queue after the
                        // Count check. In that case nothing is sent and the loop tries again.
                        if (requestDataQueue.TryDequeue(out data))
                        {
                            // Recorded before dispatch so autoResetRequest can re-queue this exact
                            // request if no answer arrives within 10 seconds.
                            lastRequestData = data;
                            do_one_requestedData(data);
                        }
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(this.requestDataTimeStep);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            finally
            {
                // Clears the running flag on every exit, whether the loop ended normally or by an
                // exception, so the loop can be started again.
                queueRequestOnDoingFlagAll = false;
            }
        }
        #endregion

        #region 处理交易请求队列
        /// <summary>
        /// 处理交易请求队列
        /// </summary>
        public void do_RequestTradeDataQueueAll(CTPTrader trader)
        {
            try
            {
                // Loop for orders and cancels. It runs while isRunning is true and this trader is
                // still tradeInnerObj, and polls every 10 ms. The limit is five sends per
                // one-second window, counted by sendedNum from beginRequestTime.
                while (isRunning && trader == tradeInnerObj)
                {
                    if (requestTradeDataQueue.Count > 0)
                    {
                        if (beginRequestTime == DateTime.MinValue)
                        {
                            beginRequestTime = DateTime.Now;
                        }
                        // The pass that finds the window expired only resets the counter and sends
                        // nothing. The next send waits for the following 10 ms pass.
                        if (DateTime.Now.Subtract(beginRequestTime).TotalSeconds >= 1)
                        {
                            beginRequestTime = DateTime.Now;
                            this.sendedNum = 0;
                        }
                        else
                        {
                            // Example: with 7 orders queued, 5 go out in the first second. The
                            // other 2 stay queued until the window resets, then go out in the next
                            // one.
                            if (this.sendedNum < 5)
                            {
                                RequestData data = null;
                                // The WeiTuoInfo is taken from requestParam with "as", so a
                                // parameter of another type reaches do_ReceiveRequestData as null.
                                if (requestTradeDataQueue.TryDequeue(out data))
                                {
                                    do_ReceiveRequestData(data.requestParam as WeiTuoInfo);
                                    this.sendedNum++;
                                }
                            }
                            else
                            {
                                // Logged on each 10 ms pass while the limit holds, so a backlog
                                // writes this line many times per second.
                                BaseLib.GlobalFunctions.logOperation("同一秒内下单撤单请求数量超过5个！需要等待下一秒再请求！");
                            }
                        }
                    }
                    // Runs on every pass, including the empty-queue case, which bounds the polling
                    // rate.
                    System.Threading.Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            finally
            {
                queueRequestOnDoingFlagAll = false;
            }
        }
        #endregion

        /// <summary>
        /// Watchdog run 10 seconds after UserLogin is issued. If the trader is missing or still not
        /// logged in, it reports a connect failure and clears isOnLogining so a later LOGIN request
        /// can call UserLogin again.
        /// </summary>
        public void autoResetLogin()
        {
            try
            {
                if (this.tradeInnerObj == null || (this.tradeInnerObj != null && !this.tradeInnerObj.IsLogin))
                {
                    // Set before do_connect_fail, so that handler runs with connection messages
                    // allowed to display.
                    canDisplayConnectMsg = true;
                    do_connect_fail();
                    this.isOnLogining = false;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Watchdog started 10 seconds after each query. If requestResponsed is still false, it
        /// reopens the query queue and puts lastRequestData back at its tail. It checks the shared
        /// flag and lastRequestData as they are when it fires, not the request that started the
        /// timer.
        /// </summary>
        public void autoResetRequest()
        {
            try
            {
                if (this.tradeInnerObj != null && this.requestResponsed == false)
                {
                    this.requestResponsed = true;
                    // Login, order and cancel are never re-queued. A repeated login or order could
                    // act twice, while a repeated query only fetches data again.
                    if (lastRequestData.commandCode !=
                            CommonClassLib.CommandCode.LOGIN &&
                        lastRequestData.commandCode !=
                            CommonClassLib.CommandCode.ORDER && lastRequestData.commandCode !=
                                CommonClassLib.CommandCode.CANCEL)
                    {
                        requestDataQueue.Enqueue(lastRequestData);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #region 处理请求数据
        /// <summary>
        /// 处理请求数据
        /// </summary>
        public void do_one_requestedData(RequestData obj)
        {
            try
            {
                // Without a connected trader the request is dropped, and requestResponsed is left
                // unchanged.
                if (obj == null || this.tradeInnerObj == null || !this.tradeInnerObj.IsConnect)
                {
                    return;
                }
                // Closes the query queue until this request is answered, reset by the watchdog, or
                // released by the not-logged-in branch below.
                this.requestResponsed = false;
                BaseLib.GlobalFunctions.logSended("开始请求内盘期货数据：" + obj.commandCode);

                // Any command other than LOGIN needs a logged-in session. Otherwise a connect
                // failure is reported after a 100 ms delay, and the queue is reopened at once so
                // later requests are not blocked.
                if (obj.commandCode != CommonClassLib.CommandCode.LOGIN && !this.tradeInnerObj.IsLogin)
                {
                    Task t = new Task(()=> {
                        System.Threading.Thread.Sleep(100);
                        do_connect_fail();
                    });
                    t.Start();
                    this.requestResponsed = true;
                    return;
                }
                // canDisplayConnectMsg is turned off while a login is in progress. isOnLogining
                // lets only one UserLogin run at a time, so a second LOGIN that arrives before the
                // first finishes or times out is ignored.
                if (obj.commandCode == CommonClassLib.CommandCode.LOGIN)
                {
                    canDisplayConnectMsg = false;
                    if (this.isOnLogining == false)
                    {
                        this.isOnLogining = true;
                        this.tradeInnerObj.UserLogin();
                        // The 10-second login watchdog runs on its own task so this dispatch
                        // returns right away.
                        Task t = new Task(()=> {
                            System.Threading.Thread.Sleep(10000);
                            autoResetLogin();
                        });
                        t.Start();
                    }
                }
                else if (obj.commandCode == CommonClassLib.CommandCode.GETTCONTRACT)
                {
                    this.tradeInnerObj.QueryInstrument();
                }
                else if (obj.commandCode == CommonClassLib.CommandCode.ORDERSEARCH)
                {
                    this.tradeInnerObj.QueryOrder();
                }
                else if (obj.commandCode == CommonClassLib.CommandCode.FILLEDSEARCH)
                {
                    this.tradeInnerObj.QueryTrade();
                }
                else if (obj.commandCode == CommonClassLib.CommandCode.OPENSEARCH)
                {
                    this.tradeInnerObj.QueryInvestorPosition();
                }
                else if (obj.commandCode == CommonClassLib.CommandCode.ACCOUNTSEARCH)
                {
                    this.tradeInnerObj.QueryTradingAccount();
                }
                else if (obj.commandCode == CommonClassLib.CommandCode.GetSettlePrice)//获取结算状态价格
                {
                    // The command named for settlement price calls QuerySettlementInfoConfirm, the
                    // query for the confirmation status, not a price query.
                    this.tradeInnerObj.QuerySettlementInfoConfirm();
                }
                else if (obj.commandCode == CommonClassLib.CommandCode.getSettlementInfo)
                {
                    // The settlement text is cleared just before the query, because writeLog
                    // appends each matching log line to settleInfoList while the answer arrives.
                    this.settleInfoList.Clear();
                    this.tradeInnerObj.QuerySettlementInfo();
                }
                else if (obj.commandCode == CommonClassLib.CommandCode.getSettlementConfirm)
                {
                    this.tradeInnerObj.SettlementInfoConfirm();
                }
                else if (obj.commandCode == CommandCode.ORDER)
                {
                    // Orders and cancels sent through the query queue take the same path as those
                    // from the trade queue, but skip the five-per-second limit.
                    do_ReceiveRequestData(obj.requestParam as WeiTuoInfo);
                }
                else if (obj.commandCode == CommandCode.CANCEL)
                {
                    do_ReceiveRequestData(obj.requestParam as WeiTuoInfo);
                }
                else if (obj.commandCode == CommandCode.GetBankInfoList)
                {
                    this.tradeInnerObj.QueryContractBank();
                }
                else if (obj.commandCode == CommandCode.SaveBankInfo)
                {
                    // SaveBankInfo maps to the account-registration query, not to a save call.
                    this.tradeInnerObj.QueryQueryAccountregister();
                }
                else if (obj.commandCode == CommandCode.GetMoneyApplyList)
                {
                    this.tradeInnerObj.QueryTransferSerial();
                }
                else if (obj.commandCode == CommandCode.SearchHistoryAccount)
                {
                    // Bank balance and transfer commands carry their request field in
                    // requestParam. These are hard casts, so a missing or wrong-typed parameter
                    // throws and lands in the catch below.
                    CThostFtdcReqQueryAccountField bank = (CThostFtdcReqQueryAccountField)obj.requestParam;
                    this.tradeInnerObj.QueryBankAccount(bank);
                }
                else if (obj.commandCode == CommandCode.TransferMoney) //入金
                {
                    CThostFtdcReqTransferField req = (CThostFtdcReqTransferField)obj.requestParam;
                    this.tradeInnerObj.ReqFromBankToFutureByFuture(req);
                }
                else if (obj.commandCode == CommandCode.MoneyApply)//出金
                {
                    CThostFtdcReqTransferField req = (CThostFtdcReqTransferField)obj.requestParam;
                    this.tradeInnerObj.ReqFromFutureToBankByFuture(req);
                }

                // Only queries get the 10-second retry watchdog. Login has its own timer above,
                // and order and cancel are never retried.
                if (obj.commandCode != CommonClassLib.CommandCode.LOGIN &&
                        obj.commandCode !=
                            CommonClassLib.CommandCode.ORDER && obj.commandCode !=
                                CommonClassLib.CommandCode.CANCEL)
                {
                    Task t = new Task(()=> {
                        System.Threading.Thread.Sleep(10000);
                        autoResetRequest();
                    });
                    t.Start();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 发送撤单请求
        /// </summary>
        public void requestCancelOrder(WeiTuoInfo weituo)
        {
            try
            {
                // Cancels go to the rate-limited trade queue rather than the query queue, so they
                // do not wait for a pending query's answer.
                RequestData data = new RequestData();
                data.commandCode = CommandCode.CANCEL;
                data.requestParam = weituo;


                // The WeiTuoInfo is stored by reference, so changes made to it before the trade
                // loop dequeues it are what get sent.
                requestTradeDataQueue.Enqueue(data);
                BaseLib.GlobalFunctions.logOperation("》》》内盘请求撤单：订单号=" + weituo.orderNo + ";本地号=" + weituo.localNo);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 发送下单请求
        /// </summary>
        public void requestOrder(WeiTuoInfo weituo)
        {
            try
            {
                // New orders also go to the trade queue, where they share the five-per-second
                // limit with cancels.
                RequestData data = new RequestData();
                data.commandCode = CommandCode.ORDER;
                data.requestParam = weituo;

                requestTradeDataQueue.Enqueue(data);
                BaseLib.GlobalFunctions.logOperation("》》》内盘请求下单：本地号=" + weituo.localNo);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #region 请求查询结算确认
        /// <summary>
        /// 请求查询结算确认
        /// </summary>
        public void requestSettlementConfirmList()
        {
            try
            {
                // The login-progress stage is set when the request is queued, not when it is sent
                // or answered.
                BaseLib.AccountManager.FuturesCN.LoginProgress = LoginProgress.RequestSettlementConfirm;
                RequestData data = new RequestData();
                data.commandCode = CommandCode.getSettlementConfirm;
                requestDataQueue.Enqueue(data);
                BaseLib.GlobalFunctions.logOperation("》》》内盘请求结算确认数据");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 请求查询结算单
        /// <summary>
        /// 请求查询结算单
        /// </summary>
        public void requestSettlementInfoList()
        {
            try
            {
                // settleInfoList is cleared here and again when the request is dispatched, so text
                // from an earlier query never mixes with the new one.
                BaseLib.AccountManager.FuturesCN.LoginProgress = LoginProgress.RequestSettlement;
                this.settleInfoList.Clear();
                RequestData data = new RequestData();
                data.commandCode = CommandCode.getSettlementInfo;
                requestDataQueue.Enqueue(data);
                BaseLib.GlobalFunctions.logOperation("》》》内盘请求结算单数据");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 请求结算价格
        /// <summary>
        /// 请求结算价格
        /// </summary>
        public void RequestQuerySettlementInfoConfirm()
        {
            try
            {
                // Queues the command that do_one_requestedData maps to QuerySettlementInfoConfirm,
                // so it asks for the confirmation status.
                BaseLib.AccountManager.FuturesCN.LoginProgress = LoginProgress.RequestQuerySettlementInfoConfirm;
                RequestData data = new RequestData();
                data.commandCode = CommandCode.GetSettlePrice;
                requestDataQueue.Enqueue(data);
                BaseLib.GlobalFunctions.logOperation("》》》内盘请求结算确认数据");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 请求资金列表
        /// <summary>
        /// 请求资金列表
        /// </summary>
        public void requestAccountList()
        {
            try
            {
                // The account query is not queued twice. A snapshot of the queue is scanned, and a
                // new ACCOUNTSEARCH is added only if none is already waiting.
                RequestData data = new RequestData();
                data.commandCode = CommandCode.ACCOUNTSEARCH;
                var tmpDataList = requestDataQueue.ToList();
                bool hasCommand = false;
                for (int i = 0; i < tmpDataList.Count; i++)
                {
                    if (tmpDataList[i].commandCode == data.commandCode)
                    {
                        hasCommand = true;
                        break;
                    }
                }
                // Example: three quick calls while one ACCOUNTSEARCH is waiting add nothing. A
                // request already dequeued and in flight does not count as waiting, so a new call
                // is queued again.
                if (hasCommand == false)
                {
                    requestDataQueue.Enqueue(data);
                    BaseLib.GlobalFunctions.logOperation("》》》内盘请求资金列表数据");
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 请求持仓列表
        /// <summary>
        /// 请求持仓列表
        /// </summary>
        public void requestHoldList()
        {
            try
            {
                // Same rule as for accounts: a new OPENSEARCH is queued only if the snapshot shows
                // none already waiting. The progress stage is set either way.
                BaseLib.AccountManager.FuturesCN.LoginProgress = LoginProgress.RequestHoldDetail;
                RequestData data = new RequestData();
                data.commandCode = CommandCode.OPENSEARCH;
                var tmpDataList = requestDataQueue.ToList();
                bool hasCommand = false;
                for (int i = 0; i < tmpDataList.Count; i++)
                {
                    if (tmpDataList[i].commandCode == data.commandCode)
                    {
                        hasCommand = true;
                        break;
                    }
                }
                if (hasCommand == false)
                {
                    requestDataQueue.Enqueue(data);
                    BaseLib.GlobalFunctions.logOperation("》》》内盘请求持仓列表数据");
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 请求成交列表
        /// <summary>
        /// 请求成交列表
        /// </summary>
        public void requestFilledList()
        {
            try
            {
                // Unlike the account and position queries, fills are not de-duplicated, so every
                // call adds a request.
                BaseLib.AccountManager.FuturesCN.LoginProgress = LoginProgress.RequestFilled;
                RequestData data = new RequestData();
                data.commandCode = CommandCode.FILLEDSEARCH;
                requestDataQueue.Enqueue(data);
                BaseLib.GlobalFunctions.logOperation("》》》内盘请求成交列表数据");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion 

        #region 请求委托列表
        /// <summary>
        /// 请求委托列表
        /// </summary>
        public void requestOrderList()
        {
            try
            {
                // Not de-duplicated either. do_responseContractData calls this once after the
                // first contract load.
                BaseLib.AccountManager.FuturesCN.LoginProgress = LoginProgress.RequestOrder;
                RequestData data = new RequestData();
                data.commandCode = CommonClassLib.CommandCode.ORDERSEARCH;
                requestDataQueue.Enqueue(data);
                BaseLib.GlobalFunctions.logOperation("》》》内盘请求委托列表数据");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 请求合约信息
        /// <summary>
        /// 请求合约信息
        /// </summary>
        public void requestContract()
        {
            try
            {
                BaseLib.AccountManager.FuturesCN.LoginProgress = LoginProgress.RequestContract;
                // The step also spaces every later query, because the query loop reads this field
                // on each send and nothing here sets it back.
                this.requestDataTimeStep = 250; //设为250毫秒  合约数据量默 比较大所以要设长一些。
                RequestData data = new RequestData();
                data.commandCode = CommonClassLib.CommandCode.GETTCONTRACT;
                requestDataQueue.Enqueue(data);
                BaseLib.GlobalFunctions.logOperation("》》》内盘请求合约数据");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 请求登录信息
        /// <summary>
        /// 请求登录信息
        /// </summary>
        public void requestLogin()
        {
            try
            {
                // Login goes to the same paced query queue, so it waits behind any requests
                // already queued.
                BaseLib.AccountManager.FuturesCN.LoginProgress = LoginProgress.RequestLogin;
                RequestData data = new RequestData();
                data.commandCode = CommandCode.LOGIN;
                requestDataQueue.Enqueue(data);
                BaseLib.GlobalFunctions.logOperation("》》》内盘请求登录");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region processRecieveDate() 处理接收到的数据
        /// <summary>
        /// 处理接收到的数据
        /// </summary>
        public void processRecieveDate(object stateInfo)
        {
            try
            {
                // Consumer loop for raw received strings. Take blocks until an item arrives. Each
                // item is handed to do_one_receivedData, and an exception on one item is logged
                // without ending the loop.
                while (isRunning)
                {
                    try
                    {
                        // A null collection ends the loop, and the method returns without
                        // restarting.
                        if (blockingDataList == null)
                        {
                            break;
                        }
                        //信息接收完毕！
                        string str = blockingDataList.Take();

                        do_one_receivedData(str);

                    }
                    catch (Exception ex)
                    {

                        logException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
                // An exception that escapes the loop restarts it by calling this method again on
                // the same thread, but only while isRunning is still true.
                if (isRunning)
                {
                    this.processRecieveDate(null);
                }
            }
        }
        #endregion
        #region log日志
        /// <summary>
        /// log日志
        /// </summary>
        /// <param name="log">log日志</param>
        public void writeLog(int logLevel, string logContent)
        {
            try
            {
                Console.WriteLine("writeLog>> " + logContent);
                // Captures settlement text from the trader's log output. A line that starts with
                // the prefix has the prefix removed, and the rest is appended to settleInfoList.
                // For example "SettlementInfo: ,0,,,0,abc" becomes "abc". Replace removes every
                // occurrence of the prefix, not just the leading one.
                if (logContent.StartsWith("SettlementInfo: ,0,,,0,"))
                {
                    this.settleInfoList.Add(logContent.Replace("SettlementInfo: ,0,,,0,", ""));
                }
                BaseLib.GlobalFunctions.logOperation("国内log：" + logContent);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 重置市场列表
        private void ResetMarketList()
        {
            try
            {
                // Sets totalNumber of every inner-futures market entry to the shared placeholder
                // constant.
                foreach (BaseLib.StockInfo market in BaseLib.GlobalValues.AllMarketInfoListFuturesInner)
                {
                    market.totalNumber = BaseLib.GlobalConstants.Market_Space_Char;
                }
            }
            catch (Exception ex)
            {

                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 用户密码修改
        /// <summary>
        /// 用户密码修改
        /// </summary>
        public void ChangePassword(string oldPassword, string newPassword, bool accountAmountPassword = false)
        {
            try
            {
                // Calls tradeInnerObj directly instead of going through the request queue. The
                // result comes back through one of the two password-update callbacks below.
                tradeInnerObj.ChangePassword(oldPassword, newPassword, accountAmountPassword);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }

        }
        #endregion

        #region 用户密码修改响应
        /// <summary>
        /// 用户密码修改响应
        /// </summary>
        private void Trader_UserPasswordUpdateResponse(object sender, CTPEventArgs<CThostFtdcUserPasswordUpdateField> e)
        {
            try
            {
                // ErrorID 0 means success. Only then is the new password copied into the global
                // value, the latest login info and the front server, so a later re-login uses it.
                if (e.ResponseInfo.ErrorID == 0)
                {
                    BaseLib.GlobalValues.CurrentUserPwdFuturesInner = e.Value.NewPassword;
                    BaseLib.AccountManager.FuturesCN.LatestLoginInfo.userPwd = e.Value.NewPassword;
                    this.mainWin.frontServerObj.updateUserPwd("4",
                        e.Value.UserID, e.Value.NewPassword);
                    // The dialog is updated only when it is open, and the update is marshalled to
                    // the UI thread with Invoke because this callback runs on the trader's thread.
                    if (mainWin.pwdWin != null)
                    {
                        mainWin.Invoke(new Action(() =>
                        {
                            string msg = BaseLib.GlobalFunctions.getTxtByKey("FormModifyPassword_ModifySuccess", null);
                            mainWin.pwdWin.showOkMsg(msg);
                            mainWin.pwdWin.Focus();
                        }));
                    }
                }
                else
                {
                    if (mainWin.pwdWin != null)
                    {
                        // The failure message is marshalled through the dialog's own Invoke, while
                        // the success path above uses the main window's. Either way it runs on the
                        // UI thread.
                        mainWin.pwdWin.Invoke(new Action(() =>
                        {
                            mainWin.pwdWin.showFailMsg(e.ResponseInfo.Message);
                            mainWin.pwdWin.Focus();
                        }));
                    }
                }

            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 资金账户密码修改响应
        /// <summary>
        /// 资金账户密码修改响应
        /// </summary>
        private void Trader_TradingAccountPasswordUpdateResponse(object sender, CTPEventArgs<CThostFtdcTradingAccountPasswordUpdateField> e)
        {
            try
            {
                // Fund-account password changes only update the dialog. Unlike the login password
                // above, no stored password is replaced.
                if (e.ResponseInfo.ErrorID == 0)
                {
                    if (mainWin.pwdWin != null)
                    {
                        mainWin.Invoke(new Action(() =>
                        {
                            string msg = BaseLib.GlobalFunctions.getTxtByKey("FormModifyPassword_ModifySuccess", null);
                            mainWin.pwdWin.showOkMsg(msg);
                            mainWin.pwdWin.Focus();
                        }));
                    }
                }
                else
                {
                    if (mainWin.pwdWin != null)
                    {
                        mainWin.pwdWin.Invoke(new Action(() =>
                        {
                            mainWin.pwdWin.showFailMsg(e.ResponseInfo.Message);
                            mainWin.pwdWin.Focus();

                        }));
                    }
                }

            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 查询签约银行
        /// <summary>
        /// Raised with Success true after RegisterInfoList has been rebuilt from a registration
        /// response.
        /// </summary>
        public event MsgResultEventHandler OnReceivedAccountRegisterList;
        public void QueryContractBank()
        {
            try
            {
                // The bank query goes through the paced query queue like the other queries.
                RequestData data = new RequestData()
                {
                    commandCode = CommandCode.GetBankInfoList
                };
                requestDataQueue.Enqueue(data);
                BaseLib.GlobalFunctions.logOperation("请求查询签约银行");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// The whole event args object is queued under GetBankInfoList, so the work happens
        /// wherever responseDataQueue is drained rather than inside the trader callback.
        /// </summary>
        private void Trader_QueryContractBankResponse(object sender, CTPEventArgs<List<CThostFtdcContractBankField>> e)
        {
            try
            {
                ResponseData data = new ResponseData();
                data.commandCode = CommonClassLib.CommandCode.GetBankInfoList;
                data.responseDataObj = e;
                responseDataQueue.Enqueue(data);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// 处理收到签约银行信息
        /// </summary>
        /// <param name="obj"></param>
        public void do_responseBankListData(BaseLib.ResponseData obj)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("开始处理收到内盘期货返回数据 - 签约银行");

                // The payload is read back as the same CTPEventArgs type the callback queued. It
                // is cast with "as", so any other type gives null.
                var accountList = obj.responseDataObj as CTPEventArgs<List<CThostFtdcContractBankField>>;

                // BankList is replaced in full, and do_responseAccountregisterListData looks up
                // bank names in it.
                BankList.Clear();
                foreach (var account in accountList.Value)
                {
                    BankList.Add(account);
                }
 
                BaseLib.GlobalFunctions.logOperation("处理收到内盘期货返回数据结束 - 签约银行");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        public void QueryAccountRegisterInfo()
        {
            try
            {
                // The bank list query is queued ahead of the registration query, so it is sent
                // first and the name lookup in do_responseAccountregisterListData can find the
                // banks.
                QueryContractBank();

                RequestData data = new RequestData()
                {
                    commandCode = CommandCode.SaveBankInfo
                };
                requestDataQueue.Enqueue(data);
                BaseLib.GlobalFunctions.logOperation("请求查询签约银行");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        private void Trader_QueryAccountregisterResponse(object sender, CTPEventArgs<List<CThostFtdcAccountregisterField>> e)
        {
            try
            {
                ResponseData data = new ResponseData();
                data.commandCode = CommonClassLib.CommandCode.SaveBankInfo;
                data.responseDataObj = e;
                responseDataQueue.Enqueue(data);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// 处理收到银行签约信息
        /// </summary>
        /// <param name="obj"></param>
        public void do_responseAccountregisterListData(BaseLib.ResponseData obj)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("开始处理收到内盘期货返回数据 - 签约银行");

                // Rebuilds RegisterInfoList from the registration response, keeping only entries
                // whose OpenOrDestroy is Open. Each kept entry is copied into an
                // AccountRegisterInfo and given the bank name from BankList.
                var accountList = obj.responseDataObj as CTPEventArgs<List<CThostFtdcAccountregisterField>>;

                RegisterInfoList.Clear();
                foreach (var account in accountList.Value)
                {
                    // Closed registrations are skipped, so a bank account that was closed does not
                    // appear in the list.
                    if (account.OpenOrDestroy == CTPOpenOrDestroyType.Open)
                    {
                        BaseLib.CTPBean.AccountRegisterInfo info = new AccountRegisterInfo();
                        info.TradeDay = account.TradeDay;
                        info.BankID = account.BankID;
                        info.BankBranchID = account.BankBranchID;
                        info.BankAccount = account.BankAccount;
                        info.BrokerID = account.BrokerID;
                        info.BrokerBranchID = account.BrokerBranchID;
                        info.AccountID = account.AccountID;
                        info.IdCardType = account.IdCardType;
                        info.IdentifiedCardNo = account.IdentifiedCardNo;
                        info.CustomerName = account.CustomerName;
                        info.CurrencyID = account.CurrencyID;
                        info.OpenOrDestroy = account.OpenOrDestroy;
                        info.RegDate = account.RegDate;
                        info.OutDate = account.OutDate;
                        info.TID = account.TID;
                        info.CustType = account.CustType;
                        info.BankAccType = account.BankAccType;

                        // The name is matched on BankID against BankList, which holds the result
                        // of the last bank list response.
                        var bank = BankList.FirstOrDefault(x => x.BankID == info.BankID);
                        info.BankName = bank.BankName;
                        RegisterInfoList.Add(info);
                    }

                }

                // Subscribers are told only after the whole list has been rebuilt.
                if (OnReceivedAccountRegisterList != null)
                {
                    OnReceivedAccountRegisterList(this, new MsgResultEventArgs { Success = true });
                }
                BaseLib.GlobalFunctions.logOperation("处理收到内盘期货返回数据结束 - 签约银行");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 查询银行余额
        public event MsgResultEventHandler OnReceivedBankAccount;
        /// <summary>
        /// Queues a bank balance query carrying the caller's request field. do_one_requestedData
        /// passes it to tradeInnerObj.QueryBankAccount.
        /// </summary>
        public void QueryBankAccount(CThostFtdcReqQueryAccountField bank)
        {
            try
            {
                RequestData data = new RequestData()
                {
                    commandCode = CommandCode.SearchHistoryAccount,
                    requestParam  = bank
                };
                requestDataQueue.Enqueue(data);
                BaseLib.GlobalFunctions.logOperation("请求银行余额");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// All three balance callbacks queue under SearchHistoryAccount and copy RequestID, so a
        /// reply can be matched to its query.
        /// </summary>
        private void Trader_QueryBankAccountMoneyByFutureResponse(object sender, CTPEventArgs<CThostFtdcReqQueryAccountField> e)
        {
            try
            {
                ResponseData data = new ResponseData();
                data.commandCode = CommonClassLib.CommandCode.SearchHistoryAccount;
                data.responseDataObj = e;
                data.RequestID = e.RequestID;
                responseDataQueue.Enqueue(data);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// The error reply carries the same field type as the direct response, so it is queued in
        /// the same shape and cannot be told apart from it by type.
        /// </summary>
        private void Trader_ErrorReturnQueryBankBalanceByFutureResponse(object sender, CTPEventArgs<CThostFtdcReqQueryAccountField> e)
        {
            try
            {
                ResponseData data = new ResponseData();
                data.commandCode = CommonClassLib.CommandCode.SearchHistoryAccount;
                data.responseDataObj = e;
                data.RequestID = e.RequestID;
                responseDataQueue.Enqueue(data);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// This notification carries CThostFtdcNotifyQueryAccountField instead, so whatever reads
        /// SearchHistoryAccount responses must check the type of responseDataObj.
        /// </summary>
        private void Trader_ReturnQueryBankBalanceByFutureResponse(object sender, CTPEventArgs<CThostFtdcNotifyQueryAccountField> e)
        {
            try
            {
                ResponseData data = new ResponseData();
                data.commandCode = CommonClassLib.CommandCode.SearchHistoryAccount;
                data.responseDataObj = e;
                data.RequestID = e.RequestID;
                responseDataQueue.Enqueue(data);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
    }
}
