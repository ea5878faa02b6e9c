/*
 * Turns callbacks from a CTP trading API into '@'-separated text records and queued responses, and
 * drives the connect, login, disconnect and shutdown cycle of the domestic futures trade server.
 * Most trader callbacks do no work inline: they wrap the event in a ResponseData with a command
 * code and enqueue it on responseDataQueue, which the task started in start() drains through
 * do_ReceiveDataQueueAll. A connected event leads to do_connect_success and requestLogin.
 * loginSuccessed then adopts the new trader, registers its handlers again and requests settlement
 * confirmation. A disconnect, a failed login poll or a ConnectFail info runs do_connect_fail on a
 * delayed task, and that path ends in Dispose, shutdown and stop, which release the trader, the
 * data queue and the timers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.ComponentModel;
using BaseLib;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using System.Threading.Tasks;

namespace IxviVel
{
    public partial class CommunicationServer_CITT:CommunicationServer,IFrontServer
    {
        /// <summary>
        /// Builds the body of a fill (trade) record with every field in a fixed position. Fields
        /// the fill does not carry are still emitted as empty slots, so the separator count never
        /// changes. Any exception is logged and the method returns null instead of a partial
        /// string.
        /// </summary>
        public string makeNetInfoInfoTByFilledResponseInfo(CThostFtdcTradeField info)
        {
            try
            {
                //交易反馈处理
                string defaultSplitCode = "@";
                string strInfoT = "";
                strInfoT = strInfoT + info.InvestorID + defaultSplitCode;
                // The ReqNo slot stays empty here, so the record reads InvestorID@@TradeID@…
                strInfoT = strInfoT + defaultSplitCode;//ReqNo 循环编号，本地维护的计数器
                strInfoT = strInfoT + info.TradeID + defaultSplitCode;//Juhao 成交序号
                strInfoT = strInfoT + info.OrderSysID + defaultSplitCode;//order_id 交易所报单编号
                strInfoT = strInfoT + defaultSplitCode;//Ref 报单引用
                // A null OrderRef makes Trim throw, which sends control to the catch and yields
                // null. Otherwise the reference is trimmed and given a single "G" prefix: " 15"
                // becomes "G15", and "G15" is left as it is.
                string orderRefStr = info.OrderRef.Trim();
                if(!orderRefStr.StartsWith("G")){
                    orderRefStr = "G" + orderRefStr;
                }
                strInfoT = strInfoT + orderRefStr + defaultSplitCode;//client_ref
                strInfoT = strInfoT + info.ExchangeID + defaultSplitCode;//交易所代码
                // needChangeCodeFlag decides whether the instrument is written through
                // getZdCodeByUpCode or as the raw InstrumentID.
                if (needChangeCodeFlag)
                {
                    strInfoT += GlobalFunctions.getZdCodeByUpCode(info.InstrumentID);
                }
                else
                {
                    strInfoT += info.InstrumentID;
                }
                strInfoT += defaultSplitCode;//交易账户	
                // When the direction mapping gives nothing, the direction slot stays empty, but
                // its separator is still written after it.
                string saleCode = this.getZdBuySaleCodeByUpBuySaleCode(info.Direction);
                if (!GlobalFunctions.isNull(saleCode))
                {
                    strInfoT += saleCode;//方向	
                }
                strInfoT += defaultSplitCode;//Type
                strInfoT = strInfoT + info.Volume + defaultSplitCode;//quamtity 成交量
                strInfoT = strInfoT + info.Price + defaultSplitCode; //Price 成交价格
                // The trade date is reformatted only when it has at least 8 characters; shorter
                // values leave the date slot empty.
                string tradeDate = info.TradeDate;
                if (GlobalFunctions.nvl(tradeDate).Length >=8)
                {
                    strInfoT += GlobalFunctions.getDateDisplay(tradeDate);
                }
                strInfoT += defaultSplitCode;//Date 成交日期
                // The trade time is copied exactly as the API supplied it, without reformatting.
                strInfoT += info.TradeTime;
                strInfoT += defaultSplitCode;//Time 成交时间
                // Seven consecutive empty slots keep fields the fill does not provide (charges,
                // premium, execution type, OCA status) in their expected positions.
                strInfoT += defaultSplitCode;//Convertion
                strInfoT += defaultSplitCode;//Exec_Charges
                strInfoT += defaultSplitCode;//Order_Charges
                strInfoT += defaultSplitCode;//Premium_Type
                strInfoT += defaultSplitCode;//Premium
                strInfoT += defaultSplitCode;//Exec_Type
                strInfoT += defaultSplitCode;//OCA STATUS
                // The offset (open/close) code is the last field and has no separator after it.
                strInfoT += this.getZdAddReduceCodeByUpAddReduceCode(info.OffsetFlag);//开平标志

                return strInfoT;
            }
            catch (Exception e)
            {
                logException(e);
                return null;
            }
        }
        /// <summary>
        /// Builds the body of a cancel-confirmation record from an order snapshot. It shares the
        /// instrument and direction handling of the fill record, then adds the original volume,
        /// limit price, traded volume and remaining volume. Exceptions are logged and return null.
        /// </summary>
        public string makeNetInfoInfoTByOrderCancelResponseInfo(CThostFtdcOrderField info)
        {
            try
            {
                string defaultSplitCode = "@";
                string strInfoT = "";
                strInfoT = strInfoT + info.InvestorID + defaultSplitCode;
                // Both the request-number and order-reference slots stay empty, and client_ref is
                // also left blank in this record.
                strInfoT += defaultSplitCode;//ReqNoid 循环编号，本地维护的计数器
                strInfoT += defaultSplitCode;//Ref_Id 报单引用
                strInfoT = strInfoT + info.OrderSysID + defaultSplitCode;//order_id
                strInfoT += defaultSplitCode;//client_ref 
                strInfoT = strInfoT + info.ExchangeID + defaultSplitCode;//交易所代码
                if (needChangeCodeFlag)
                {
                    strInfoT += GlobalFunctions.getZdCodeByUpCode(info.InstrumentID);
                }
                else
                {
                    strInfoT += info.InstrumentID;
                }
                strInfoT += defaultSplitCode;//交易账户
                string buySaleCode = this.getZdBuySaleCodeByUpBuySaleCode(info.Direction);
                if (!GlobalFunctions.isNull(buySaleCode))
                {
                    strInfoT += buySaleCode;//方向
                }
                strInfoT += defaultSplitCode;//BUY_SELL
                // The quantities are written in this order: original volume, limit price, traded
                // volume, remaining volume. For example, an order for 5 lots cancelled after 2
                // fills gives 5@price@2@3@.
                strInfoT = strInfoT + info.VolumeTotalOriginal + defaultSplitCode;//委托量
                strInfoT = strInfoT + info.LimitPrice + defaultSplitCode;//委托价格
                strInfoT = strInfoT + info.VolumeTraded + defaultSplitCode;//成交量
                strInfoT = strInfoT + info.VolumeTotal + defaultSplitCode;//Order_Quantity_Remaining                
                strInfoT += defaultSplitCode;//OCOID
                // An order with a Touch contingent condition is always reported with order type
                // "3", whatever its price type. Other orders use the mapped price-type code, or an
                // empty slot if there is no mapping.
                if (info.ContingentCondition == CTPContingentConditionType.Touch)//止损
                {
                    strInfoT += "3";
                }
                else
                {
                    string orderStyleCode = this.getZdOrderTypeCodeByUpOrderTypeCode(info.OrderPriceType);
                    if (!GlobalFunctions.isNull(orderStyleCode))
                    {
                        strInfoT += orderStyleCode;//委托类型
                    }
                }
                
                strInfoT += defaultSplitCode;//OCA STATUS                
                strInfoT += defaultSplitCode;//Time_In_Force(1:GFD)
                // The order date comes from TradingDay, not from the insert date, and is written
                // only when it has at least 8 characters.
                string dateStr = info.TradingDay;
                if (GlobalFunctions.nvl(dateStr).Length >= 8)
                {
                    strInfoT += GlobalFunctions.getDateDisplay(dateStr);//order_date
                }
                strInfoT += defaultSplitCode;//cancel_time
                // The cancel time follows its own separator, and a trailing separator closes the
                // record before the error-code field.
                strInfoT += info.CancelTime;
                strInfoT += defaultSplitCode;
                // The result code is fixed at SUCCESS, because this body is only built for orders
                // whose status is already Canceled.
                strInfoT = strInfoT + ErrorCode.SUCCESS + defaultSplitCode;//ErrorCode
                return strInfoT;
            }
            catch (Exception e)
            {
                logException(e);
                return null;
            }
        }
        /// <summary>
        /// Chooses the record to emit for an order snapshot by its OrderStatus and returns the head
        /// plus the body. An Unknown order with no OrderSysID, or any status not listed below,
        /// returns an empty string. Exceptions are logged and also return an empty string.
        /// </summary>
        public String generateNetInfoByCThostFtdcOrderField(CThostFtdcOrderField info, bool isFresh = false)
        {
            string strInfoT = "";
            try
            {
                // An order in Unknown status is reported only once the exchange has assigned it an
                // OrderSysID; before that, nothing is emitted.
                if (info.OrderStatus == CTPOrderStatusType.Unknown)
                {//未知状态    
                    if (GlobalFunctions.nvl(info.OrderSysID).Length > 0)
                    {
                        // The head uses the trimmed OrderRef, so a reference with padding still
                        // matches the one the client sent.
                        string head = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, info.OrderRef.Trim());
                        string infoT1 = makeNetInfoInfoTByOrderResponseInfo(info);
                        return head + infoT1;
                    }
                }
                else if (info.OrderStatus == CTPOrderStatusType.Canceled)
                {//撤单
                    // For IOC or GFD orders, an ORDER record is first built from the cancelled
                    // snapshot and passed straight to DealOneTradeData as a side effect. The
                    // method still goes on to return the CANCEL record below for every cancelled
                    // order.
                    if (info.TimeCondition == CTPTimeConditionType.IOC || info.TimeCondition == CTPTimeConditionType.GFD)
                    {//对即时成交剩余撤销指令的实现，在处理收到的撤单返回消息的逻辑中，新增添判断，如果是即时成交剩余撤销，则不当作撤单返回
                        string head2 = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, info.OrderRef.Trim());
                        string infoT2 = makeNetInfoInfoTByOrderResponseInfo(info);
                        if (!GlobalFunctions.isNull(head2 + infoT2))
                        {
                            // The combined text is parsed back into a NetInfo, so DealOneTradeData
                            // gets the same package shape as records that arrive from the queue.
                            NetInfo myPackage = new NetInfo();
                            myPackage.MyReadString(head2 + infoT2);
                            DealOneTradeData(myPackage, isFresh);
                        }
                    }
                    // All cancelled orders, IOC and GFD included, return a CANCEL head with the
                    // cancel-response body.
                    string head = makeNetInfoHead(CommandCode.CANCEL, ErrorCode.SUCCESS, info.OrderRef.Trim());
                    string infoT = makeNetInfoInfoTByOrderCancelResponseInfo(info);
                    return head + infoT;
                }
                else if (info.OrderStatus == CTPOrderStatusType.AllTraded)
                {//全部成交
                    // The four statuses that follow (all traded, partly traded in queue, partly
                    // traded out of queue, queued with no trade) each build the same ORDER head
                    // and body; only the order's own field values differ.
                    string head = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, info.OrderRef.Trim());
                    string infoT = makeNetInfoInfoTByOrderResponseInfo(info);
                    return head + infoT;
                }
                else if (info.OrderStatus == CTPOrderStatusType.PartTradedQueueing)
                {//部成
                    string head = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, info.OrderRef.Trim());
                    string infoT = makeNetInfoInfoTByOrderResponseInfo(info);
                    return head + infoT;
                }
                else if (info.OrderStatus == CTPOrderStatusType.PartTradedNotQueueing)
                {//部成，不在队列中
                    string head = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, info.OrderRef.Trim());
                    string infoT = makeNetInfoInfoTByOrderResponseInfo(info);
                    return head + infoT;
                }
                else if (info.OrderStatus == CTPOrderStatusType.NoTradeQueueing)
                {//已报送
                    string head = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, info.OrderRef.Trim());
                    string infoT = makeNetInfoInfoTByOrderResponseInfo(info);
                    return head + infoT;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return strInfoT;
        }
        #region 投资者委托交易
        //投资者报单操作子类型、投资者交易
        private void trader_OrderActionResponse(object sender, CTPEventArgs<CThostFtdcInputOrderActionField> e)
        {
            try
            {
                if (e == null)
                {
                    return;
                }
                // Only ActionFlag is read here; the rest of the field is handled later by the
                // queue consumer.
                CThostFtdcInputOrderActionField value = e.Value;
                ResponseData aData = new ResponseData();
                aData.commandCode = CommandCode.CANCEL;
                if (value.ActionFlag == CTPActionFlagType.Modify)
                {
                    aData.commandCode = CommandCode.MODIFY;                        
                }           
                aData.responseDataObj = e;
                responseDataQueue.Enqueue(aData);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        #region 报单
        /// <summary>
        /// Queues an order-insert response under ORDER with the full event args; nothing is
        /// inspected on the callback thread.
        /// </summary>
        private void trader_OrderInsertResponse(object sender, CTPEventArgs<CThostFtdcInputOrderField> e)
        {
            try
            {
                if (e == null)
                {
                    return;
                }
                ResponseData aData = new ResponseData();
                aData.commandCode = CommandCode.ORDER;
                aData.responseDataObj = e;
                responseDataQueue.Enqueue(aData);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        #region 响应一般报单录入错误
        /// <summary>
        /// Forwards an order-insert error to do_responseOrderErrorData only when ErrorID is
        /// non-zero. Events with no args or no ResponseInfo are dropped.
        /// </summary>
        private void trader_ErrorReturnOrderInsertResponse(object sender, CTPEventArgs<CThostFtdcInputOrderField> e)
        {
            try
            {
                if (e == null || e.ResponseInfo == null)
                {
                    return;
                }
                CThostFtdcInputOrderField value = e.Value;
                if (e.ResponseInfo.ErrorID != 0)
                {
                    this.do_responseOrderErrorData(e);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        #region 响应报单操作错误
        /// <summary>
        /// Handles errors returned for order actions. The work is done by
        /// do_responseCancelOrderErrorData, which receives the whole event.
        /// </summary>
        private void trader_ErrorReturnOrderActionResponse(object sender, CTPEventArgs<CThostFtdcOrderActionField> e)
        {
            try
            {
                if (e == null || e.ResponseInfo == null)
                {
                    return;
                }
                CThostFtdcOrderActionField value = e.Value;
                string errorCode = ErrorCode.ERR_ORDER_0014;
                string comandCode = CommandCode.CANCEL;
                if (value.ActionFlag == CTPActionFlagType.Delete)
                {
                    comandCode = CommandCode.CANCEL;
                    errorCode = ErrorCode.ERR_ORDER_0014;                    
                }
                else if (value.ActionFlag == CTPActionFlagType.Modify)
                {
                    comandCode = CommandCode.MODIFY;
                    errorCode = ErrorCode.ERR_ORDER_0016;
                    
                }
                // A zero ErrorID means no error, so nothing is forwarded in that case.
                if (e.ResponseInfo.ErrorID != 0)
                {
                    this.do_responseCancelOrderErrorData(e);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        #region 前置系统连接
        /// <summary>
        /// Handles the trade front's connected event. It logs the result together with the current
        /// canLogin value and moves on to do_connect_success, but only when the event carries
        /// ResponseInfo and a trader object exists.
        /// </summary>
        private void trader_FrontConnectedResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null && tradeInnerObj != null)
                {
                    string msg = "国内交易连接成功返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message + ";server=" + frontServer + ";canLogin=" + this.tradeInnerObj.canLogin.ToString();
                    GlobalFunctions.logOperation(msg);
                    do_connect_success();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Login poll timer. When the trader is connected but not logged in and needLogin is set,
        /// it issues one UserLogin and disposes itself. When the trader is already logged in, it
        /// sets canLogin and disposes itself. In any other state the timer keeps ticking and tries
        /// again. Exceptions are swallowed without logging.
        /// </summary>
        private void timer_Tick_Login(object sender, EventArgs e)
        {
            try
            {
                if (this.tradeInnerObj.IsConnect && !this.tradeInnerObj.IsLogin && this.tradeInnerObj.needLogin)
                {
                    this.tradeInnerObj.UserLogin();
                    if (this.timer_Login != null)
                    {
                        this.timer_Login.Stop();
                        this.timer_Login.Dispose();
                        this.timer_Login = null;
                    }
                }
                else if (this.tradeInnerObj.IsConnect && this.tradeInnerObj.IsLogin)
                {
                    this.tradeInnerObj.canLogin = true;
                    if (this.timer_Login != null)
                    {
                        this.timer_Login.Stop();
                        this.timer_Login.Dispose();
                        this.timer_Login = null;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Market-side counterpart of the login poll, but it disposes its timer after the first
        /// tick whatever happens, so it makes at most one attempt. Any state other than "connected,
        /// not logged in, login needed" only sets canLogin.
        /// </summary>
        private void timer_Tick_LoginMarket(object sender, EventArgs e)
        {
            try
            {
                if (this.marketInnerObj.IsConnect && !this.marketInnerObj.IsLogin && this.marketInnerObj.needLogin)
                {
                    this.marketInnerObj.UserLogin();                   
                }
                else
                {
                    this.marketInnerObj.canLogin = true;
                }
                if (this.timer_LoginMarket != null)
                {
                    this.timer_LoginMarket.Stop();
                    this.timer_LoginMarket.Dispose();
                    this.timer_LoginMarket = null;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Clears every "already loaded" flag (contracts, orders, trades, holdings, account,
        /// settlement query, settlement info and confirmation, settlement display). After the next
        /// login, each dataset is treated as not yet loaded.
        /// </summary>
        public void initDataLoadedFlag()
        {
            try
            {
                this.isContractDataLoaded = false;
                this.isOrderDataLoaded = false;
                this.isTradeDataLoaded = false;
                this.isHoldDataLoaded = false;
                this.isAccountDataLoaded = false;

                this.isLoadedQuerySettlementInfoConfirm = false;
                this.isSettleInfoDataLoaded = false;
                this.isSettleConfirmDataLoaded = false;

                this.settleInfoDisplayedFlag = false;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles a disconnect from the trade front. It resets the loaded flags and logs the
        /// event. do_connect_fail then runs on a task after a 100 ms delay, off the API callback
        /// thread, so its Dispose (with a 500 ms sleep and disposal of the trader) does not run
        /// inside the trader's own callback.
        /// </summary>
        private void trader_FrontDisconnectedResponse(object sender, CTPEventArgs e)
        {
            try
            {
                if (e != null && e.ResponseInfo != null)
                {
                    // Only the load flags are reset here; connection status and the user state are
                    // changed later in do_connect_fail.
                    initDataLoadedFlag();//仅初始化这里的标志
                    string msg = "国内交易连接断开返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message + ";server=" + frontServer;
                    GlobalFunctions.logOperation(msg);
                    
                    Task task = new Task(() => {
                        System.Threading.Thread.Sleep(100);
                        do_connect_fail();
                    });
                    task.Start();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        #region 返回错误信息
        /// <summary>
        /// Any error the API returns re-enables canLogin, so a later connected event may call
        /// requestLogin again, and the request ID, error ID and message are logged. A null event
        /// throws inside the try and is only logged.
        /// </summary>
        private void trader_ErrorReturnResponse(object sender, CTPEventArgs e)
        {
            try
            {
                this.tradeInnerObj.canLogin = true;
                BaseLib.GlobalFunctions.logOperation("RequestID=" + e.RequestID + ";ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        #region 报单返回
        /// <summary>
        /// 报单返回
        /// </summary>
        private void trader_ReturnOrderResponse(object sender, CTPEventArgs<CThostFtdcOrderField> e)
        {
            try
            {
                if (e == null)
                {
                    return;
                }
                //报单返回
                ResponseData aData = new ResponseData();
                aData.commandCode = CommandCode.ORDER002;
                aData.responseDataObj = e;
                responseDataQueue.Enqueue(aData);
                
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        #endregion

        #region 成交明细返回
        /// <summary>
        /// Pushed trade (fill) reports are queued under FILLEDCAST with the full event args, and
        /// the consumer turns them into fill records.
        /// </summary>
        private void trader_ReturnTradeResponse(object sender, CTPEventArgs<CThostFtdcTradeField> e)
        {
            try
            {
                if (e == null)
                {
                    return;
                }
                //成交明细返回
                ResponseData aData = new ResponseData();
                aData.commandCode = CommandCode.FILLEDCAST;
                aData.responseDataObj = e;
                responseDataQueue.Enqueue(aData);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 行情状态通知
        /// <summary>
        /// Reads the instrument status, but both handled states (before trading, closed) do
        /// nothing; a null event is caught and logged.
        /// </summary>
        private void trader_ReturnInstrumentStatusResponse(object sender, CTPEventArgs<CThostFtdcInstrumentStatusField> e)
        {
            try
            {
                switch (e.Value.InstrumentStatus)
                {
                    case CTPInstrumentStatusType.BeforeTrading://开盘前
                        {
                            break;
                        }
                    case CTPInstrumentStatusType.Closed://收盘
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Queues settlement information under getSettlementInfo. Unlike the order callbacks, it
        /// stores only e.Value, without the event args.
        /// </summary>
        private void trader_SettlementInfoResponse(object sender, CTPEventArgs<CTPSettlementInfo> e)
        {
            try
            {
                ResponseData responseData = new ResponseData();
                responseData.commandCode = CommandCode.getSettlementInfo;
                responseData.responseDataObj = e.Value;
                responseDataQueue.Enqueue(responseData);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Handles the query for the settlement confirmation. Only the first response after
        /// initDataLoadedFlag has any effect, because isLoadedQuerySettlementInfoConfirm is set at
        /// once. A non-empty ConfirmDate ends loading through doLoadDataEnd; otherwise the
        /// settlement statement is requested.
        /// </summary>
        private void trader_ReqSettlementInfoConfirmResponse(object sender, CTPEventArgs<CThostFtdcSettlementInfoConfirmField> e)
        {
            try
            {
                // requestResponsed is set before the duplicate check, so every response marks the
                // request as answered, even one that is then ignored.
                this.requestResponsed = true;
                if (isLoadedQuerySettlementInfoConfirm)
                {
                    return;
                }
                isLoadedQuerySettlementInfoConfirm = true;
                if (e != null && !BaseLib.ZDExtensionMethods.IsNull(e.Value.ConfirmDate))
                {
                    //已经确认过备忘录
                    this.doLoadDataEnd();
                }
                else
                {
                    requestSettlementInfoList();
                }

                // The log line reads e.ResponseInfo after the branch has already run, so a null
                // event throws only here, and the catch logs it.
                BaseLib.GlobalFunctions.logOperation("国内交易结算数据加载成功返回:ErrorID=" + e.ResponseInfo.ErrorID + ";Message=" + e.ResponseInfo.Message + ";server=" + frontServer);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Queues a settlement-confirmation result under getSettlementConfirm, storing only the
        /// confirmation field.
        /// </summary>
        private void trader_SettlementInfoConfirmResponse(object sender, CTPEventArgs<CThostFtdcSettlementInfoConfirmField> e)
        {
            try
            {
                ResponseData responseData = new ResponseData();
                responseData.commandCode = CommandCode.getSettlementConfirm;
                responseData.responseDataObj = e.Value;
                responseDataQueue.Enqueue(responseData);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Queues a contract list under GETTCONTRACT; a null list is ignored, and an empty one is
        /// still queued.
        /// </summary>
        private void trader_QueryInstrumentResponse(object sender, CTPEventArgs<List<CTPInstrument>> e)
        {
            try
            {
                if (e.Value != null)
                {
                    //新合约返回
                    ResponseData aData = new ResponseData();
                    aData.commandCode = CommandCode.GETTCONTRACT;
                    aData.responseDataObj = e.Value;
                    responseDataQueue.Enqueue(aData);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #region 登陆成功后的处理函数
        /// <summary>
        /// Login-success handler. do_login_success runs before the new trader is stored. Handlers
        /// are then registered on that trader, because it is a new object and those registered on
        /// the old one no longer apply. Settlement confirmation is requested last, once the
        /// handlers for its response are attached.
        /// </summary>
        public void loginSuccessed(object s, EventArgs args)
        {
            try
            {
                do_login_success();
                // If the sender is not a CTPTrader, 'as' gives null and the SettlementInfoConfirm
                // call throws; the catch logs it.
                CTPTrader trader = s as CTPTrader;
                this.tradeInnerObj = trader;
                this.RegisterTraderResponseHandler(tradeInnerObj);//由于trader是新new的对象，故此需要再次注册
                trader.SettlementInfoConfirm();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion 登陆成功后的处理函数
        #region 连接行情及交易线程
        /// <summary>
        /// Starts a fresh connect-and-login on a BackgroundWorker. Any existing trader is torn down
        /// first, a new one is created and connected, and IsLogin is polled every 500 ms for up to
        /// 20 attempts. If the limit is reached, do_connect_fail is scheduled; if the worker is
        /// cancelled, the loop simply returns.
        /// </summary>
        public void connectAndLoginFuturesInner()
        {
            try
            {
                // Settlement entries from an earlier session are cleared, and connection messages
                // are allowed to show again.
                settleInfoList.Clear();
                this.canDisplayConnectMsg = true;
                isOnLogining = false;
                loginWorker = new BackgroundWorker();
                loginWorker.WorkerSupportsCancellation = true;
                loginWorker.DoWork += new System.ComponentModel.DoWorkEventHandler((obj, args) =>
                {
                    if (this.tradeInnerObj != null)
                    {
                        // Dispose goes through shutdown and stop: it clears isRunning, completes
                        // and disposes the data queue, disposes the timers and the old trader, and
                        // only then is a new trader built.
                        this.Dispose();
                    }
                    initTradeServer();

                    // Credentials, broker, authentication code, product info and AppID are all
                    // passed into one Connect call, with a single front address.
                    tradeInnerObj.Connect(new string[] { frontServer }, brokerId, userId, pwd, false, NeedAuthUser, AuthCode, AuthUserProductInfo, AppID);
                    // With 20 attempts of 500 ms each, login is given roughly 10 seconds. Success
                    // is checked before the limit, so a login seen on the 21st check still
                    // succeeds.
                    int tryCount = 0;
                    while (true)
                    {
                        if (tradeInnerObj != null && tradeInnerObj.IsLogin)
                        {
                            IsLogin = true;
                            return;
                        }
                        else if (tryCount >= 20)
                        {
                            IsLogin = false;
                            Task task = new Task(() => {
                                System.Threading.Thread.Sleep(100);
                                do_connect_fail();
                            });
                            task.Start();
                            return;
                        }
                        else if (this.loginWorker != null && this.loginWorker.CancellationPending)
                        {
                            return;
                        }
                        else
                        {
                            tryCount++;
                            System.Threading.Thread.Sleep(500);
                        }
                    }

                });
                //启动异步调用。
                loginWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Only ConnectFail info is acted on: do_connect_fail is run 100 ms later on a separate
        /// task, and all other info types are ignored.
        /// </summary>
        public void Info_InfoHandlerFuturesInnerTrade(object sender, InfoEvent e)
        {
            try
            {
                if (e.EventArg.InfoType == BaseLib.InfoType.ConnectFail)
                {//连接失败
                    Task task = new Task(() => {
                        System.Threading.Thread.Sleep(100);
                        do_connect_fail();
                    });
                    task.Start();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Raises TradeServerLogged with the given sender; if nothing has subscribed, the call does
        /// nothing.
        /// </summary>
        protected void OnTradeServerLogged(object sender)
        {
            if (TradeServerLogged != null)
                TradeServerLogged(sender, EventArgs.Empty);
        }
        #endregion 连接行情及交易线程

        #region start()停止命令
        /// <summary>
        /// Starts the server in a fixed order: isRunning is set first, then the queue-processing
        /// task is launched, then the connection starts, then the two polling timers. The lambda
        /// reads tradeInnerObj when the task runs, not when it is created.
        /// </summary>
        public void start()
        {
            try
            {
                isRunning = true;
                //启动处理数据现场
                Task task = new Task(() => {                    
                    do_ReceiveDataQueueAll(tradeInnerObj);
                });
                task.Start();

                connectCTP();
                
                requestHoldDataTimer = new System.Windows.Forms.Timer();
                // The intervals are configured in seconds; for example, a
                // requestHoldDataStepSeconds of 5 gives 5 × 1000 = 5000 ms.
                requestHoldDataTimer.Interval = 1000 * requestHoldDataStepSeconds;
                requestHoldDataTimer.Enabled = true;
                requestHoldDataTimer.Tick += new System.EventHandler(requestHoldDataTimer_Tick);
                requestHoldDataTimer.Start();

                requestAccountDataTimer = new System.Windows.Forms.Timer();
                requestAccountDataTimer.Interval = 1000 * requestAccountDataStepSeconds;
                requestAccountDataTimer.Enabled = true;
                requestAccountDataTimer.Tick += new System.EventHandler(requestAccountDataTimer_Tick);
                requestAccountDataTimer.Start();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Sends at most one account query per tick, and only when requestAccountDataNeedFlag has
        /// been raised elsewhere. The flag is cleared before the query, so one request yields
        /// exactly one query.
        /// </summary>
        private void requestAccountDataTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (requestAccountDataNeedFlag)
                {
                    requestAccountDataNeedFlag = false;                    
                    tradeInnerObj.QueryTradingAccount();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Same one-query-per-request scheme for positions, driven by requestHoldDataNeedFlag.
        /// </summary>
        private void requestHoldDataTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (requestHoldDataNeedFlag)
                {
                    requestHoldDataNeedFlag = false;                    
                    tradeInnerObj.QueryInvestorPosition();                    
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Marks the trade connection as failed and stops all processing state. The blocking
        /// collection is completed, so consumers waiting on it stop, and then disposed. The fill
        /// list is dropped, and every timer is stopped, disposed and set to null. The trader itself
        /// is not released here; shutdown does that.
        /// </summary>
        public void stop()
        {
            try
            {
                connection_status = GlobalConstants.TRADE_NETSTATUS_FAIL;
                isRunning = false;
                if (blockingDataList != null)
                {
                    blockingDataList.CompleteAdding();
                    blockingDataList.Dispose();
                }
                dealTradeDataFlag = false;
                if (tradeDataList != null)
                {
                    tradeDataList = null;
                }
                if (this.timer_LoginSuccessInnerTrade != null)
                {
                    timer_LoginSuccessInnerTrade.Stop();
                    timer_LoginSuccessInnerTrade.Dispose();
                    timer_LoginSuccessInnerTrade = null;
                }
                if (this.timer_LoginSuccessInnerMarket != null)
                {
                    timer_LoginSuccessInnerMarket.Stop();
                    timer_LoginSuccessInnerMarket.Dispose();
                    timer_LoginSuccessInnerMarket = null;
                }
                if (requestHoldDataTimer != null)
                {
                    requestHoldDataTimer.Stop();
                    requestHoldDataTimer.Dispose();
                    requestHoldDataTimer = null;
                }
                if (requestAccountDataTimer != null)
                {
                    requestAccountDataTimer.Stop();
                    requestAccountDataTimer.Dispose();
                    requestAccountDataTimer = null;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        #region 结束使用对象
        /// <summary>
        /// 结束使用对象
        /// </summary>
        public void Dispose()
        {
            try
            {
                isRunning = false;
                System.Threading.Thread.Sleep(500);
                shutdown();
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Moves market subscriptions from the old list to the current one, but only when the
        /// InnerTradeFlag global is off and the market connection is both connected and logged in.
        /// Unsubscribing the old symbols comes before subscribing the new ones, so symbols in both
        /// lists end up subscribed.
        /// </summary>
        public void requestMarket()
        {
            try
            {
                if (this.marketInnerObj != null)
                {
                    if (!BaseLib.GlobalValues.InnerTradeFlag)
                    {
                        if (BaseLib.GlobalValues.oldRequestedMarketFuturesInnerStrList.Count > 0 && this.marketInnerObj != null && this.marketInnerObj.IsConnect && this.marketInnerObj.IsLogin)
                        {
                            this.marketInnerObj.UnSubscribeMarketData(BaseLib.GlobalValues.oldRequestedMarketFuturesInnerStrList.ToArray());
                        }
                        if (BaseLib.GlobalValues.currRequestedMarketFuturesInnerStrList.Count > 0 && !BaseLib.GlobalValues.InnerTradeFlag && this.marketInnerObj != null && this.marketInnerObj.IsConnect && this.marketInnerObj.IsLogin)
                        {
                            this.marketInnerObj.SubscribeMarketData(BaseLib.GlobalValues.currRequestedMarketFuturesInnerStrList.ToArray());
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
        /// Subscriptions through this interface go to the trade object, not to marketInnerObj, and
        /// there is no null check.
        /// </summary>
        public void SubscribeMarketData(string[] symbols)
        {
            tradeInnerObj.SubscribeMarketData(symbols);
        }
        public void UnSubscribeMarketData(string[] symbols)
        {
            tradeInnerObj.UnSubscribeMarketData(symbols);
        }
        /// <summary>
        /// Runs stop() and then disposes the trader and sets it to null, so any later use of
        /// tradeInnerObj has to wait for a new initTradeServer.
        /// </summary>
        public void shutdown()
        {
            try
            {
                stop();
                if (tradeInnerObj != null)
                {
                    tradeInnerObj.Dispose();
                    tradeInnerObj = null;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        //记录异常至文件
        private void logException(Exception ex)
        {
            try
            {
                if (mainWin != null)
                {
                    BaseLib.GlobalFunctions.logException(ex);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 此定时器不需再定时执行此任务
        /// </summary>        
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (connection_status == GlobalConstants.TRADE_NETSTATUS_FAIL)
                {
                    Task task = new Task(() => {
                        System.Threading.Thread.Sleep(100);
                        do_connect_fail();
                    });
                    task.Start();
                    if (loginWorker != null)
                    {
                        loginWorker.CancelAsync();
                    }
                    ((System.Windows.Forms.Timer)sender).Stop();
                }
                else
                {
                    ((System.Windows.Forms.Timer)sender).Stop();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }        
        /// <summary>
        /// 2015-01-15 连接与登录未成功时执行
        /// </summary>
        public void do_connect_fail()
        {
            try
            {
                if (!this.IsMarketServer)
                {
                    this.isOnLogining = false;
                    connection_status = GlobalConstants.TRADE_NETSTATUS_FAIL;
                    if (!GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner))
                    {
                        // For example, user U with broker B is stored as "2,U,B", and only that
                        // exact string is removed.
                        string info = "2," + GlobalValues.CurrentUserFuturesInner + "," + GlobalValues.CurrentUserBrokerIdFuturesInner;
                        if (GlobalValues.loginedUserList.Contains(info))
                        {
                            GlobalValues.loginedUserList.Remove(info);
                        }
                        BaseLib.AccountManager.FuturesCN.LoginState = BaseLib.AccountState.LoginError;
                    }
                    GlobalValues.CurrentUserFuturesInner = "";                    
                    BaseLib.GlobalFunctions.logOperation("国内交易连接断开！");
                    // CurrentUserFuturesInner has just been cleared, so whether the failure
                    // message is shown depends only on canDisplayConnectMsg.
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner) && this.canDisplayConnectMsg)
                    {
                        string InfoStr = GlobalFunctions.getTxtByKey("Msg_Content_100354");//登录失败，请重新登录
                        InfoData aData = new InfoData();
                        aData.InfoType = InfoType.ConnectFail;
                        aData.Info = InfoStr;
                        if (GlobalValues.CurrentLoginingForm != null)
                        {
                            GlobalValues.CurrentLoginingForm.SendInfoToFrom(aData);
                        }
                        // The same InfoData goes both to the form currently logging in and to the
                        // form registered under currentLoginFormAddKey, if either exists.
                        FormInterface aForm = GlobalFunctions.getFormByAddKey(GlobalValues.currentLoginFormAddKey);
                        if (aForm != null)
                        {
                            aForm.SendInfoToFrom(aData);
                        }
                    }

                    //设置策略停止                
                    mainWin.strategyTriggerLogic.stopFuturesInnerTrigger();
                    //dispose,即清理掉与行情服务的连接，仍需重新登录。
                    Dispose();
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("国内行情连接断开");
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// 2015-01-15 连接成功后进行的处理
        /// </summary>
        public void do_connect_success()
        {
            try
            {
                if (!this.IsMarketServer)
                {
                    connection_status = GlobalConstants.TRADE_NETSTATUS_OK;
                    if (this.mainWin != null)
                    {
                        #region //未登录成功进行的操作
                        string connectMsg = GlobalFunctions.getTxtByKey("Msg_Content_100355");//已经与系统建立连接
                        InfoData aData = new InfoData();
                        aData.InfoType = BaseLib.InfoType.ConnectOk;
                        aData.Info = connectMsg;
                        if (GlobalValues.CurrentLoginingForm != null && this.canDisplayConnectMsg)
                        {
                            GlobalValues.CurrentLoginingForm.SendInfoToFrom(aData);
                        }
                        FormInterface aForm = GlobalFunctions.getFormByAddKey(GlobalValues.currentLoginFormAddKey);
                        if (aForm != null && this.canDisplayConnectMsg)
                        {
                            aForm.SendInfoToFrom(aData);
                        }

                        // With tradeInnerObj present, this reduces to: NeedAuthUser is off and
                        // canLogin is true. canLogin is cleared before requestLogin, so a repeated
                        // connected event cannot start a second login.
                        if ((!NeedAuthUser || this.tradeInnerObj == null) && (this.tradeInnerObj != null && this.tradeInnerObj.canLogin))
                        {
                            this.requestResponsed = true;
                            this.tradeInnerObj.canLogin = false;
                            this.requestLogin();
                        }
                        #endregion
                    }
                    else
                    {
                        #region //处理连接成功进行的处理
                        //连接成功后进行的处理
                        if (this.mainWin != null && this.tradeInnerObj.canLogin)
                        {
                            this.tradeInnerObj.canLogin = false;
                            this.requestLogin();
                        }
                        #endregion
                    }
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("国内行情连接成功");
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
    }
}
