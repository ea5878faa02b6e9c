/*
 * Turns CTP trading-API callbacks for domestic futures into the application's own records. Live
 * fill, order-status, insert and cancel/modify responses are rewritten as NetInfo command strings
 * and passed to DealOneTradeData. Bulk query results for orders, fills, positions and funds refill
 * shared lists and global dictionaries instead. While isLoadDataFlag is set, the list handlers
 * chain the next request: the order list requests fills, fills request positions, positions
 * request funds, funds call RequestQuerySettlementInfoConfirm, settlement info requests the
 * confirm list, and the confirm response calls doLoadDataEnd. Each list handler sets its own
 * loaded flag, and during loading it drops repeat responses unless the matching GlobalValues
 * refresh flag is on. Every handler catches and logs its own exceptions, so no error reaches the
 * caller.
 */
using BaseLib;
using BaseLib.Bean;
using ZalveVia.Trading.CTP;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Diagnostics;
using BaseLib.DraraVio;

namespace IxviVel
{
    /// <summary>
    /// 内盘前置通信类
    /// </summary>
    public partial class CommunicationServer_CITT : CommunicationServer, IFrontServer
    {
        /// <summary>
        ///  开始处理收到内盘期货的成交返回数据
        /// </summary>
        /// <param name="obj"></param>
        public void do_responseFilledData(ResponseData obj)
        {
            // A single live fill goes through the NetInfo path and is passed to DealOneTradeData
            // with false. The order-list replay further down passes true instead.
            try
            {
                GlobalFunctions.logOperation("开始处理收到内盘期货的成交返回数据！");
                // The payload must be a CTPEventArgs<CThostFtdcTradeField>. Any other type makes
                // this cast throw, and the catch below only logs it.
                CThostFtdcTradeField info = ((CTPEventArgs<CThostFtdcTradeField>)obj.responseDataObj).Value;
                string netInfoStr = generateNetInfoByCThostFtdcTradeField(info);
                // When the converter gives back nothing that passes isNull, the trade is skipped
                // and only the start and end log lines are written.
                if (!GlobalFunctions.isNull(netInfoStr))
                {
                    NetInfo infoT = new NetInfo();
                    infoT.MyReadString(netInfoStr);
                    DealOneTradeData(infoT, false);
                }
                GlobalFunctions.logOperation("处理收到内盘期货的成交返回数据结束！");
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        /// <summary>
        /// 开始处理收到内盘期货的下单状态返回数据
        /// </summary>
        /// <param name="obj"></param>
        public void do_responseOrderStatusData(ResponseData obj)
        {
            // Order-status updates are dispatched the same way as fills. Afterwards, the resulting
            // WeiTuoInfo is announced to OrderChanged subscribers.
            try
            {
                GlobalFunctions.logOperation("开始处理收到内盘期货的下单状态返回数据！");
                CThostFtdcOrderField info = ((CTPEventArgs<CThostFtdcOrderField>)obj.responseDataObj).Value;
                // Passes false here, whereas the order-list replay passes true for the same
                // conversion.
                string netInfoStr = generateNetInfoByCThostFtdcOrderField(info, false);
                if (!GlobalFunctions.isNull(netInfoStr))
                {
                    // Order references are keyed with a leading "G". For example, " 123" trims to
                    // "123" and becomes "G123", while "G123" is kept as is, so both forms share
                    // one key. The order-list handler applies the same rule.
                    string orderRefKey = info.OrderRef.Trim();
                    if (!orderRefKey.StartsWith("G"))
                        orderRefKey = "G" + orderRefKey;
                    // Cancel commands are never stored, and an existing key is never replaced. The
                    // dictionary therefore keeps the first non-cancel order field seen for each
                    // reference; TryAdd also refuses to overwrite if another thread adds the key
                    // first.
                    if (!netInfoStr.StartsWith(CommandCode.CANCEL) && !dicOrderInfoByOrderRefKey.ContainsKey(orderRefKey))
                    {
                        dicOrderInfoByOrderRefKey.TryAdd(orderRefKey, info);
                    }
                    NetInfo infoT = new NetInfo();
                    infoT.MyReadString(netInfoStr);
                    DealOneTradeData(infoT, false);
                    // The lookup runs after DealOneTradeData, so the event carries whatever is
                    // registered under infoT.localSystemCode once that call has finished.
                    WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoByLocalNo(infoT.localSystemCode);
                    GlobalEvents.OrderEvent<WeiTuoInfo>.OnOrderChanged?.Invoke(this, new OrderChangedEventArgs<WeiTuoInfo>
                    {
                        Order = wtInfo
                    });
                }
                GlobalFunctions.logOperation("处理收到内盘期货的下单状态返回数据结束！");
            }
            catch (Exception err)
            {
                logException(err);

            }
        }

        /// <summary>
        /// 开始处理收到内盘期货的撤单错误返回数据
        /// </summary>
        /// <param name="e"></param>
        public void do_responseCancelOrderErrorData(CTPEventArgs<CThostFtdcOrderActionField> e)
        {
            // Handles an order-action error callback. Only a nonzero ErrorID leads to a dispatched
            // failure; with ErrorID zero, the handler just writes its start and end log lines.
            try
            {
                GlobalFunctions.logOperation("开始处理收到内盘期货的撤单错误返回数据！");
                CThostFtdcOrderActionField info = e.Value;
                string cmdCode = "";
                string errorCode = "";
                // ActionFlag chooses the command and its fallback error code. Delete gives CANCEL
                // with ERR_ORDER_0014, Modify gives MODIFY with ERR_ORDER_0016, and any other flag
                // leaves both as empty strings.
                if (info.ActionFlag == CTPActionFlagType.Delete)
                {
                    cmdCode = CommandCode.CANCEL;
                    errorCode = ErrorCode.ERR_ORDER_0014;
                }
                else if (info.ActionFlag == CTPActionFlagType.Modify)
                {
                    cmdCode = CommandCode.MODIFY;
                    errorCode = ErrorCode.ERR_ORDER_0016;
                }
                string netInfoStr = "";
                if (e.ResponseInfo.ErrorID != 0)
                {
                    // The broker's message is preferred as the error text. The local fallback code
                    // goes into the header only when that message is empty.
                    if (!GlobalFunctions.isNull(e.ResponseInfo.Message))
                        netInfoStr = makeNetInfoHead(cmdCode, e.ResponseInfo.Message, info.OrderRef.Trim());
                    else
                        netInfoStr = makeNetInfoHead(cmdCode, errorCode, info.OrderRef.Trim());
                    NetInfo infoT = new NetInfo();
                    infoT.MyReadString(netInfoStr);
                    DealOneTradeData(infoT, false);
                    GlobalFunctions.logOperation("trader_OrderActionResponse撤单改单失败：" + cmdCode + e.ResponseInfo.Message);
                }
                GlobalFunctions.logOperation("处理收到内盘期货的撤单错误返回数据结束！");
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        /// <summary>
        /// 开始处理收到内盘期货的撤单返回数据
        /// </summary>
        /// <param name="obj"></param>
        public void do_responseCancelOrderData(ResponseData obj)
        {
            // Unlike the error callback above, this handler dispatches both outcomes. Failures
            // carry the broker message or the fallback code, and successes carry
            // ErrorCode.SUCCESS.
            try
            {
                GlobalFunctions.logOperation("开始处理收到内盘期货的撤单返回数据！");
                CTPEventArgs<CThostFtdcInputOrderActionField> e = (CTPEventArgs<CThostFtdcInputOrderActionField>)obj.responseDataObj;
                CThostFtdcInputOrderActionField info = e.Value;
                string cmdCode = "";
                string errorCode = "";
                // Uses the same flag mapping as the error callback: Delete maps to
                // CANCEL/ERR_ORDER_0014, Modify to MODIFY/ERR_ORDER_0016, and anything else leaves
                // both empty.
                if (info.ActionFlag == CTPActionFlagType.Delete)
                {
                    cmdCode = CommandCode.CANCEL;
                    errorCode = ErrorCode.ERR_ORDER_0014;
                }
                else if (info.ActionFlag == CTPActionFlagType.Modify)
                {
                    cmdCode = CommandCode.MODIFY;
                    errorCode = ErrorCode.ERR_ORDER_0016;
                }
                string netInfoStr = "";
                if (e.ResponseInfo.ErrorID != 0)
                {
                    if (!GlobalFunctions.isNull(e.ResponseInfo.Message))
                        netInfoStr = makeNetInfoHead(cmdCode, e.ResponseInfo.Message, info.OrderRef.Trim());
                    else
                        netInfoStr = makeNetInfoHead(cmdCode, errorCode, info.OrderRef.Trim());
                    GlobalFunctions.logOperation("trader_OrderActionResponse撤单改单失败：" + cmdCode + e.ResponseInfo.Message);
                }
                else
                {
                    // A zero ErrorID still sends a header, so the cancel or modify result is
                    // reported on success as well as on failure.
                    netInfoStr = makeNetInfoHead(cmdCode, ErrorCode.SUCCESS, info.OrderRef.Trim());
                }
                NetInfo infoT = new NetInfo();
                infoT.MyReadString(netInfoStr);
                DealOneTradeData(infoT, false);
                GlobalFunctions.logOperation("处理收到内盘期货的撤单返回数据结束！");
            }
            catch (Exception err)
            {
                logException(err);
            }
        }


        /// <summary>
        /// 开始处理收到内盘期货的下单返回数据
        /// </summary>
        /// <param name="obj"></param>
        public void do_responseOrderData(ResponseData obj)
        {
            // Every insert response produces an ORDER header for the trimmed OrderRef. The error
            // field is SUCCESS when ErrorID is zero, and otherwise the broker message or
            // ERR_ORDER_0000.
            try
            {
                GlobalFunctions.logOperation("开始处理收到内盘期货的下单返回数据！");
                CTPEventArgs<CThostFtdcInputOrderField> e = (CTPEventArgs<CThostFtdcInputOrderField>)obj.responseDataObj;
                CThostFtdcInputOrderField info = e.Value;
                string netInfoStr = "";
                if (e.ResponseInfo.ErrorID != 0)
                {
                    if (!GlobalFunctions.isNull(e.ResponseInfo.Message))
                        netInfoStr = makeNetInfoHead(CommandCode.ORDER, e.ResponseInfo.Message, info.OrderRef.Trim());
                    else
                        netInfoStr = makeNetInfoHead(CommandCode.ORDER, ErrorCode.ERR_ORDER_0000, info.OrderRef.Trim());
                    GlobalFunctions.logOperation("trader_OrderInsertResponse下单失败：" + e.ResponseInfo.Message);
                }
                else
                    netInfoStr = makeNetInfoHead(CommandCode.ORDER, ErrorCode.SUCCESS, info.OrderRef.Trim());
                NetInfo infoT = new NetInfo();
                infoT.MyReadString(netInfoStr);
                DealOneTradeData(infoT, false);
                GlobalFunctions.logOperation("处理收到内盘期货的下单返回数据结束！");
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        /// <summary>
        /// 开始处理收到内盘期货的下单返回错误数据
        /// </summary>
        /// <param name="e"></param>
        public void do_responseOrderErrorData(CTPEventArgs<CThostFtdcInputOrderField> e)
        {
            // Counterpart for insert errors, which dispatches only when ErrorID is nonzero. It
            // writes the same start and end log text as do_responseOrderData.
            try
            {
                GlobalFunctions.logOperation("开始处理收到内盘期货的下单返回数据！");
                CThostFtdcInputOrderField info = e.Value;
                string netInfoStr = "";
                if (e.ResponseInfo.ErrorID != 0)
                {
                    if (!GlobalFunctions.isNull(e.ResponseInfo.Message))
                        netInfoStr = makeNetInfoHead(CommandCode.ORDER, e.ResponseInfo.Message, info.OrderRef.Trim());
                    else
                        netInfoStr = makeNetInfoHead(CommandCode.ORDER, ErrorCode.ERR_ORDER_0000, info.OrderRef.Trim());
                    NetInfo infoT = new NetInfo();
                    infoT.MyReadString(netInfoStr);
                    DealOneTradeData(infoT, false);
                    GlobalFunctions.logOperation("trader_OrderInsertResponse下单失败：" + e.ResponseInfo.Message);
                }
                GlobalFunctions.logOperation("处理收到内盘期货的下单返回数据结束！");
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        /// <summary>
        /// 开始处理收到内盘期货的结算单确认数据
        /// </summary>
        /// <param name="obj"></param>
        public void do_responseSettlementConfirmData(ResponseData obj)
        {
            // Last step of the load chain. During loading, doLoadDataEnd runs once, because
            // isSettleConfirmDataLoaded then blocks repeats. When isLoadDataFlag is off, every
            // response calls doLoadDataEnd again.
            try
            {
                System.Diagnostics.Trace.WriteLine(String.Format("[{0}]:{1}", tradeInnerObj.UserKey,
                    "trader_SettlementInfoConfirmResponse初始化完成可以开始交易返回："));
                GlobalFunctions.logOperation("收到内盘期货的结算单确认数据！");
                if (!isLoadDataFlag || !isSettleConfirmDataLoaded)
                {
                    isSettleConfirmDataLoaded = true;
                    doLoadDataEnd();
                }
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        /// <summary>
        /// 开始处理收到内盘期货的结算单数据
        /// </summary>
        /// <param name="objRes"></param>
        public void do_responseSettlementInfoData(ResponseData objRes)
        {
            try
            {
                // A missing response or payload returns silently, without touching
                // isSettleInfoDataLoaded or requesting the confirm list.
                if (objRes == null || objRes.responseDataObj == null)
                    return;
                // Runs the first time during loading, and on every response when isLoadDataFlag is
                // off.
                if (!isLoadDataFlag || !isSettleInfoDataLoaded)
                {
                    GlobalFunctions.logOperation("开始处理收到内盘期货的结算单数据！");
                    CTPSettlementInfo cThostFtdcSettlementInfoField = (CTPSettlementInfo)objRes.responseDataObj;
                    // Only a non-empty Context replaces settleInfoList, which then holds just this
                    // one text. An empty Context keeps the earlier content, yet the handler still
                    // marks settlement info as loaded and moves on to
                    // requestSettlementConfirmList.
                    if (!GlobalFunctions.isNull(cThostFtdcSettlementInfoField.Context))
                    {
                        settleInfoList.Clear();
                        settleInfoList.Add(cThostFtdcSettlementInfoField.Context);
                    }
                    isSettleInfoDataLoaded = true;
                    requestSettlementConfirmList();
                    GlobalFunctions.logOperation("处理收到内盘期货的结算单数据结束！");
                }
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        /// <summary>
        /// 开始处理收到内盘期货的资金数据
        /// </summary>
        /// <param name="objRes"></param>
        public void do_responseAccountListData(ResponseData objRes)
        {
            try
            {
                // A null response or payload returns before any flag is set, so the load chain
                // does not advance to the settlement step.
                if (objRes == null || objRes.responseDataObj == null)
                    return;
                // During loading, a second funds response after isAccountDataLoaded is dropped
                // unless isFrushAccountDataList asks for a refresh. Outside loading, every
                // response is processed.
                if (!GlobalValues.isFrushAccountDataList && isLoadDataFlag && isAccountDataLoaded)
                    return;
                CThostFtdcTradingAccountField accountInfo = (CThostFtdcTradingAccountField)objRes.responseDataObj;
                GlobalFunctions.logOperation("开始处理收到内盘期货的资金数据！");
                // Builds one '@'-joined record of 30 values, starting with BrokerID and AccountID
                // and ending with ExchangeDeliveryMargin. Position is each value's only identity,
                // so this order defines the record layout. Numbers use their default string form.
                string split = "@";
                string tradingAccountStr = "";
                tradingAccountStr += accountInfo.BrokerID;
                tradingAccountStr += split + accountInfo.AccountID;
                tradingAccountStr += split + accountInfo.PreMortgage;
                tradingAccountStr += split + accountInfo.PreCredit;
                tradingAccountStr += split + accountInfo.PreDeposit;
                tradingAccountStr += split + accountInfo.PreBalance;
                tradingAccountStr += split + accountInfo.PreMargin;
                tradingAccountStr += split + accountInfo.InterestBase;
                tradingAccountStr += split + accountInfo.Interest;
                tradingAccountStr += split + accountInfo.Deposit;
                tradingAccountStr += split + accountInfo.Withdraw;
                tradingAccountStr += split + accountInfo.FrozenMargin;
                tradingAccountStr += split + accountInfo.FrozenCash;
                tradingAccountStr += split + accountInfo.FrozenCommission;
                tradingAccountStr += split + accountInfo.CurrMargin;
                tradingAccountStr += split + accountInfo.CashIn;
                tradingAccountStr += split + accountInfo.Commission;
                tradingAccountStr += split + accountInfo.CloseProfit;
                tradingAccountStr += split + accountInfo.PositionProfit;
                tradingAccountStr += split + accountInfo.Balance;
                tradingAccountStr += split + accountInfo.Available;
                tradingAccountStr += split + accountInfo.WithdrawQuota;
                tradingAccountStr += split + accountInfo.Reserve;
                tradingAccountStr += split + accountInfo.TradingDay;
                tradingAccountStr += split + accountInfo.SettlementID;
                tradingAccountStr += split + accountInfo.Credit;
                tradingAccountStr += split + accountInfo.Mortgage;
                tradingAccountStr += split + accountInfo.ExchangeMargin;
                tradingAccountStr += split + accountInfo.DeliveryMargin;
                tradingAccountStr += split + accountInfo.ExchangeDeliveryMargin;
                // The record is appended to accountList; nothing here clears the list first.
                accountList.Add(tradingAccountStr);
                do_getAccountData_success();
                isAccountDataLoaded = true;
                // Only during the initial load do funds lead on to
                // RequestQuerySettlementInfoConfirm. A refresh ends the chain here.
                if (!GlobalValues.isFrushAccountDataList && isLoadDataFlag)
                    RequestQuerySettlementInfoConfirm();
                // IsRefreshingAccountDataList is cleared before OnDataSourceReceived is raised for
                // Account, so one refresh request produces one notification.
                if (TradeDataManager.FuturesCN.IsRefreshingAccountDataList)
                {
                    TradeDataManager.FuturesCN.IsRefreshingAccountDataList = false;
                    GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.FuturesInner, DataSourceType.Account);
                }
                GlobalFunctions.logOperation("处理收到内盘期货的资金数据结束！");
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        /// <summary>
        /// 开始处理收到内盘期货的持仓数据
        /// </summary>
        /// <param name="obj"></param>
        public void do_responseHoldListData(ResponseData obj)
        {
            try
            {
                // A null response or payload returns before isHoldDataLoaded is set, so funds are
                // not requested.
                if (obj == null || obj.responseDataObj == null)
                    return;
                // Uses the same guard as the funds handler: repeat responses during loading are
                // dropped unless isFrushHoldDataList is set.
                if (!GlobalValues.isFrushHoldDataList && isLoadDataFlag && isHoldDataLoaded)
                    return;
                // Payloads of any other type become null through "as". They then fall into the
                // zero-records branch, which still marks positions as loaded and continues the
                // chain.
                List<CThostFtdcInvestorPositionField> investorPositionList = obj.responseDataObj as List<CThostFtdcInvestorPositionField>;
                if (investorPositionList != null && investorPositionList.Count > 0)
                {
                    GlobalFunctions.logOperation("开始处理收到内盘期货的持仓数据！" + investorPositionList.Count + "条！");
                    foreach (var po in investorPositionList)
                    {
                        // Each position becomes an '@'-joined record of 40 values starting with
                        // InstrumentID. The field order is the record layout.
                        string split = "@";
                        string holdDataStr = "";

                        string tempInstrumentID = po.InstrumentID;
                        holdDataStr += tempInstrumentID;
                        holdDataStr += split + po.BrokerID;
                        holdDataStr += split + po.InvestorID;
                        // Long maps to "2"; every other direction maps to "3".
                        holdDataStr += split + (po.PosiDirection == CTPPositionDirectionType.Long ? "2"/*多*/ : "3"/*空*/);
                        holdDataStr += split + po.HedgeFlag;
                        // A History position date maps to "2"; any other value maps to "1".
                        holdDataStr += split + (po.PositionDate == CTPPositionDateType.History ? "2"/*昨*/ : "1"/*今*/);
                        holdDataStr += split + po.YdPosition;
                        holdDataStr += split + po.Position;
                        holdDataStr += split + po.LongFrozen;
                        holdDataStr += split + po.ShortFrozen;
                        holdDataStr += split + po.LongFrozenAmount;
                        holdDataStr += split + po.ShortFrozenAmount;
                        holdDataStr += split + po.OpenVolume;
                        holdDataStr += split + po.CloseVolume;
                        holdDataStr += split + po.OpenAmount;
                        holdDataStr += split + po.CloseAmount;
                        holdDataStr += split + po.PositionCost;
                        holdDataStr += split + po.PreMargin;
                        holdDataStr += split + po.UseMargin;
                        holdDataStr += split + po.FrozenMargin;
                        holdDataStr += split + po.FrozenCash;
                        holdDataStr += split + po.FrozenCommission;
                        holdDataStr += split + po.CashIn;
                        holdDataStr += split + po.Commission;
                        holdDataStr += split + po.CloseProfit;
                        holdDataStr += split + po.PositionProfit;
                        holdDataStr += split + po.PreSettlementPrice;
                        holdDataStr += split + po.SettlementPrice;
                        holdDataStr += split + po.TradingDay;
                        holdDataStr += split + po.SettlementID;
                        holdDataStr += split + po.OpenCost;
                        holdDataStr += split + po.ExchangeMargin;
                        holdDataStr += split + po.CombPosition;
                        holdDataStr += split + po.CombLongFrozen;
                        holdDataStr += split + po.CombShortFrozen;
                        holdDataStr += split + po.CloseProfitByDate;
                        holdDataStr += split + po.CloseProfitByTrade;
                        holdDataStr += split + po.TodayPosition;
                        holdDataStr += split + po.MarginRateByMoney;
                        holdDataStr += split + po.MarginRateByVolume;
                        // Records are appended to holdList; nothing here clears it before the
                        // loop.
                        holdList.Add(holdDataStr);
                    }
                    // do_getHoldData_success runs, and isFreshHoldFlag is reset, only when at
                    // least one position arrived.
                    do_getHoldData_success();   //获取到了持仓数据。
                    if (isFreshHoldFlag)
                    {
                        isFreshHoldFlag = false;
                    }
                }
                else
                    GlobalFunctions.logOperation("开始处理收到内盘期货的持仓数据0条！");
                // The flag is set even for zero positions, so an account with no holdings still
                // moves on to the funds request.
                isHoldDataLoaded = true;
                // In the initial load, LoginProgress is moved to RequestAccount before funds are
                // requested. A refresh stops here.
                if (!GlobalValues.isFrushHoldDataList && isLoadDataFlag)
                {
                    AccountManager.FuturesCN.LoginProgress = LoginProgress.RequestAccount;
                    requestAccountList();   //请求资金数据
                }
                // This is a one-shot flag, cleared before the Hold notification is raised.
                if (TradeDataManager.FuturesCN.IsRefreshingHoldDataList)
                {
                    TradeDataManager.FuturesCN.IsRefreshingHoldDataList = false;
                    GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.FuturesInner, DataSourceType.Hold);
                }
                GlobalFunctions.logOperation("处理收到内盘期货的持仓数据结束！");
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        /// <summary>
        /// 开始处理收到内盘期货的成交数据
        /// </summary>
        /// <param name="obj"></param>
        public void do_responseFilledListData(ResponseData obj)
        {
            try
            {
                // A null response or payload returns before isTradeDataLoaded is set, so the chain
                // does not reach the position request.
                if (obj == null || obj.responseDataObj == null)
                    return;
                // Repeat fill lists during loading are ignored unless isFrushFilledDataList is
                // set.
                if (!GlobalValues.isFrushFilledDataList && isLoadDataFlag && isTradeDataLoaded)
                    return;
                //请求成交之后，把成交数据处理合并到订单数据中。
                List<CThostFtdcTradeField> tradeFieldList = obj.responseDataObj as List<CThostFtdcTradeField>;
                // Listed fills bypass DealOneTradeData. Each converted string is parsed into a
                // NetInfo, its infoT part is parsed into a FilledResponseInfo, and the result is
                // handed to addFilledDataInner.
                if (tradeFieldList != null && tradeFieldList.Count > 0)
                {
                    GlobalFunctions.logOperation("开始处理收到内盘期货的成交数据！" + tradeFieldList.Count + "条！");
                    foreach (var info in tradeFieldList)
                    {
                        string netInfoStr = generateNetInfoByCThostFtdcTradeField(info);
                        if (!GlobalFunctions.isNull(netInfoStr))
                        {
                            NetInfo infoT = new NetInfo();
                            infoT.MyReadString(netInfoStr);
                            FilledResponseInfo filledInfo = new FilledResponseInfo();
                            filledInfo.MyReadString(infoT.infoT);
                            mainWin.frontserverLogic.addFilledDataInner(filledInfo);
                        }
                    }
                }
                else
                    GlobalFunctions.logOperation("开始处理收到内盘期货的成交数据0条！");
                // The loaded flag is set even for zero fills. The initial load then requests
                // positions; a refresh instead clears isFrushFutures, isFrushFuturesCN and
                // isFrushFilledDataList, which ends that refresh.
                isTradeDataLoaded = true;
                if (!GlobalValues.isFrushFilledDataList)
                {
                    if (isLoadDataFlag)
                        requestHoldList();  //请求持仓列表
                }
                else
                {
                    GlobalValues.isFrushFutures = false;
                    GlobalValues.isFrushFuturesCN = false;
                    GlobalValues.isFrushFilledDataList = false;
                }
                // This is a one-shot flag, cleared before the Filled notification is raised.
                if (TradeDataManager.FuturesCN.IsRefreshingFillDataList)
                {
                    TradeDataManager.FuturesCN.IsRefreshingFillDataList = false;
                    GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.FuturesInner, DataSourceType.Filled);
                }
                GlobalFunctions.logOperation("处理收到内盘期货的成交数据结束！");
            }
            catch (Exception err)
            {
                logException(err);
            }
        }

        /// <summary>
        /// 开始处理收到内盘期货的订单数据
        /// </summary>
        /// <param name="obj"></param>
        public void do_responseOrderListData(ResponseData obj)
        {
            // Replaces the whole order picture: both order lists are emptied, stale lookup entries
            // are purged, and each returned order is replayed through DealOneTradeData with true.
            try
            {
                // A null response or payload returns before the lists are cleared, so the existing
                // orders stay as they were.
                if (obj == null || obj.responseDataObj == null)
                    return;
                //请求订单返回时，绑定订单数据。
                if (!GlobalValues.isFrushOrderDataList && isLoadDataFlag && isOrderDataLoaded)
                    return;

                TradeDataInfo tradeDataInfo = TradeDataManager.FuturesCN;
                List<CThostFtdcOrderField> infoList;
                // Both lists are cleared under their own locks before the payload type is checked.
                // An empty or non-list payload therefore still leaves them empty.
                lock (tradeDataInfo.WeiTuoDataList)
                    tradeDataInfo.WeiTuoDataList.Clear();
                lock (tradeDataInfo.GuaDanDataList)
                    tradeDataInfo.GuaDanDataList.Clear();
                infoList = obj.responseDataObj as List<CThostFtdcOrderField>;
                {
                    if (infoList != null && infoList.Count > 0)
                    {
                        GlobalFunctions.logOperation("开始处理收到内盘期货的订单列表数据！" + infoList.Count + "条！");
                        // The first pass removes each order from three global lookups: by
                        // ExchangeID plus the split character plus the trimmed OrderLocalID, by
                        // its "G" key, and by ExchangeID plus the split character plus the trimmed
                        // OrderSysID. The removed values are discarded.
                        for (int i = 0; i < infoList.Count; i++)
                        {
                            CThostFtdcOrderField info = infoList[i];
                            string tmpRefKey = info.OrderRef.Trim();
                            if (!tmpRefKey.StartsWith("G"))
                                tmpRefKey = "G" + tmpRefKey;
                            WeiTuoInfo oldWTInf = null;
                            GlobalValues.weituoDataDicSystemNo.TryRemove(info.ExchangeID + GlobalConstants.ExchangeAndContract_SplitChar + info.OrderLocalID.Trim(), out oldWTInf);
                            GlobalValues.weituoDataDicLocal.TryRemove(tmpRefKey, out oldWTInf);
                            GlobalValues.weituoDataDicOrderNo.TryRemove(info.ExchangeID + GlobalConstants.ExchangeAndContract_SplitChar + info.OrderSysID.Trim(), out oldWTInf);
                        }

                        // When FormIsExist(1009) returns true, clearGuaDanData is called on every
                        // FormDragOrder in NeedMarketFormList that has a stock set, before the
                        // replay.
                        if (GlobalFunctions.FormIsExist(1009))
                        {
                            foreach (var fb in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (fb is VelnoVik.FormDragOrder && (fb as VelnoVik.FormDragOrder).stock != null)
                                {
                                    (fb as VelnoVik.FormDragOrder).clearGuaDanData();
                                }
                            }
                        }
                        if (infoList != null && infoList.Count > 0)
                        {
                            foreach (var info in infoList)
                            {
                                // Passes true, where live status updates pass false.
                                string netInfoStr = generateNetInfoByCThostFtdcOrderField(info, true);
                                if (!GlobalFunctions.isNull(netInfoStr))
                                {
                                    string orderRefKey = info.OrderRef.Trim();
                                    if (!orderRefKey.StartsWith("G"))
                                        orderRefKey = "G" + orderRefKey;
                                    // Every replayed reference reaches updateMaxLocalNo with the
                                    // "G" prefix already applied, including cancel commands.
                                    GlobalFunctions.updateMaxLocalNo(orderRefKey);
                                    // Only a reduced copy is stored, holding nine identifying
                                    // fields from BrokerID through OrderSysID. As in live updates,
                                    // cancels are skipped and an existing key keeps its first
                                    // entry.
                                    if (!netInfoStr.StartsWith(CommandCode.CANCEL) && !dicOrderInfoByOrderRefKey.ContainsKey(orderRefKey))
                                    {
                                        CThostFtdcOrderField t = new CThostFtdcOrderField();
                                        t.BrokerID = info.BrokerID;
                                        t.InvestorID = info.InvestorID;
                                        t.UserID = info.UserID;
                                        t.InstrumentID = info.InstrumentID;
                                        t.FrontID = info.FrontID;
                                        t.SessionID = info.SessionID;
                                        t.OrderRef = info.OrderRef;
                                        t.ExchangeID = info.ExchangeID;
                                        t.OrderSysID = info.OrderSysID;
                                        dicOrderInfoByOrderRefKey.TryAdd(orderRefKey, t);
                                    }
                                    NetInfo infoT = new NetInfo();
                                    infoT.MyReadString(netInfoStr);
                                    DealOneTradeData(infoT, true);
                                }
                            }
                        }
                    }
                    else
                        GlobalFunctions.logOperation("开始处理收到内盘期货的订单列表数据0条！");
                    // The loaded flag is set even with zero orders. The initial load then requests
                    // fills; a refresh clears its flags and then either refreshes the strategy
                    // order check or calls OnOrderRefreshCallBack, never both.
                    isOrderDataLoaded = true;
                    if (!GlobalValues.isFrushOrderDataList)
                    {
                        if (isLoadDataFlag)
                            requestFilledList();    //订单数据完成，开始请求成交数据
                    }
                    else
                    {
                        GlobalValues.isFrushFutures = false;
                        GlobalValues.isFrushFuturesCN = false;
                        GlobalValues.isFrushOrderDataList = false;
                        if (mainWin.strategyTriggerLogic.isOnDoingStrategyOrderDataCheck)
                        {
                            mainWin.strategyTriggerLogic.updateStrategyOrderDataByDataCheck();
                        }
                        else
                        {
                            //委托数据更新完成后，调用委托数据更新事件的回调函数触发整个委托更新完成
                            if (OnOrderRefreshCallBack != null)
                                OnOrderRefreshCallBack(TradeType.FuturesInner);
                        }
                    }
                    // This is a one-shot flag, cleared before the Weituo notification is raised.
                    if (TradeDataManager.FuturesCN.IsRefreshingOrderDataList)
                    {
                        TradeDataManager.FuturesCN.IsRefreshingOrderDataList = false;
                        GlobalEvents.OnDataSourceReceived?.Invoke(TradeType.FuturesInner, DataSourceType.Weituo);
                    }
                }
                GlobalFunctions.logOperation("处理收到内盘期货的订单列表数据结束！");
            }
            catch (Exception err)
            {
                logException(err);
            }
        }
    }
}
