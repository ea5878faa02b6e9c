/*
 * Handles the server's replies to cancel and modify requests for working orders. Each handler
 * parses the reply text from the NetInfo and finds the matching WeiTuoInfo in the global order
 * store. It then updates that order's status and display fields and pushes it into the
 * exchange-specific pending-order grid. The stock and spot cancel handlers also share a cancel-all
 * round: under a lock on GlobalValues.CancelOrderDic they mark each replied order done, and once
 * none is pending they start LiquidationAll on the UI thread. Cancel replies match by system
 * number, modify replies by order number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using VelnoVik.UICommon;
using VelnoVik.search;
using BaseLib.Bean;
using ValneNia;
using ValneNia.template;

namespace IxviVel
{
    //前置逻辑,撤单,改单,认证,双开等
    public partial class FrontServerLogic
    {
        /// <summary>
        /// ASX挂单撤单
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoCancelStockAM(NetInfo obj)
        {
            // Any exception while parsing or updating is logged and swallowed. Fields already
            // written before the failing step stay on the order, and the caller gets no signal.
            try
            {
                // Replies whose code equals CommandCode.CANCEL are ignored here. Only replies
                // carrying another code go on to update the order.
                if (obj.code.Equals(CommandCode.CANCEL)) return;
                CancelResponseInfo info = new CancelResponseInfo();
                // The fields read below (systemNo, filledNumber, userId, cancelTime, errorCode)
                // come from parsing the raw infoT text.
                info.MyReadString(obj.infoT);
                // The lookup key is the exchange code, the split character and the server's system
                // number. A reply for an order this client does not hold finds nothing and is
                // dropped on the next line.
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (wtInfo == null) return;

                #region 服务器平仓时批量撤单处理
                // While a cancel-all round is running, every cancel reply counts toward it before
                // any of the checks below. So even a reply for a fully filled order marks its
                // entry done.
                if (GlobalValues.CancelAllFlag)
                {
                    // The dictionary and flag are shared by every cancel handler in this class.
                    // Marking and counting stay inside one lock so the count sees a consistent
                    // set.
                    lock (GlobalValues.CancelOrderDic)
                    {
                        // Only orders that were put into the round are marked. A reply for any
                        // other order marks nothing but can still complete the check that follows.
                        if (GlobalValues.CancelOrderDic.ContainsKey(wtInfo))
                            GlobalValues.CancelOrderDic[wtInfo] = true;
                        //当未成交单字典中单值等于true,并且持仓窗口打开的情况下，给服务器发送持仓查询数据,发送完成后状态false
                        if (GlobalValues.CancelOrderDic.Count(x => !x.Value) == 0 && GlobalFunctions.FormIsExist(1007))
                        {
                            // The count of false values is 0 once every entry is true, and also
                            // when the dictionary is empty. Example: three orders in the round and
                            // two replies in leaves one false entry, so nothing happens; the third
                            // reply makes the count 0. Clearing the flag first makes later replies
                            // skip this block, so liquidation starts once per round. If form 1007
                            // is not open, the flag stays set.
                            GlobalValues.CancelAllFlag = false;
                            // Control.Invoke runs the delegate on main's UI thread and waits for
                            // it to finish. This thread therefore keeps the dictionary lock
                            // through the one-second sleep and the LiquidationAll call, and the
                            // window is blocked for that second.
                            main.Invoke(new Action(() =>
                            {
                                //委托返回快于持仓推送，必须sleep1秒，否则可能持仓推送未到，导致平仓失败
                                System.Threading.Thread.Sleep(1000);
                                (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).LiquidationAll();
                            }));
                        }
                    }
                }
                #endregion

                // A reply whose filled count equals the order quantity means nothing was left to
                // cancel. Nothing below is written in that case, not even the cancel user and
                // time.
                if (!GlobalFunctions.isNull(info.filledNumber) && info.filledNumber == wtInfo.tradeNumber)
                    return;
                // The cancel user, time and success text are written before the status checks.
                // They stay on the order even when a return below skips the grid refresh.
                wtInfo.chedanUser = info.userId;
                wtInfo.chedanTime = info.cancelTime;
                wtInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;

                // An order already in a final cancelled status is neither changed nor redrawn, so
                // a repeated reply for it ends here.
                if (wtInfo.status == GlobalConstants.TRADE_STATUS_YICHEDAN || wtInfo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                    //撤单失败指令返回之后不立即重刷状态
                    return;
                }
                //澳交所挂单，不让撤单
                if (info.errorCode == "A")
                {
                    //设置状态为待撤
                    wtInfo.status = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                    // A later reply without "A" moves it on to its final status below.
                    wtInfo.responseInfo = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                }
                else
                {

                    // Without errorCode "A" the cancel is final, and the new status follows from
                    // the current one. A DAICHEDAN order left by an earlier "A" reply is settled
                    // by its filled count.
                    if (wtInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                    }
                    else if (wtInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                    }
                    else if (wtInfo.status == GlobalConstants.TRADE_STATUS_DAICHEDAN)
                    {
                        // okNumber tells whether anything filled before the cancel took effect.
                        // Example: okNumber "300" parses to 300, which is above 0, giving
                        // YICHEYUDAN; "0" gives YICHEDAN.
                        wtInfo.status = GlobalFunctions.PaseInt(wtInfo.okNumber) > 0 ? GlobalConstants.TRADE_STATUS_YICHEYUDAN : GlobalConstants.TRADE_STATUS_YICHEDAN;
                    }
                    else//部分成交,全部成交不让撤单
                    {
                        // Any other status is left as it is and the row is not redrawn, though the
                        // cancel fields written above remain on the order.
                        return;
                    }
                }
                
                // The font colour follows the status just chosen, including DAICHEDAN from an "A"
                // reply.
                wtInfo.cellFontColor = getStatusColor(wtInfo.status);
                // The order is pushed to the ASX pending-order grid with mode "insert", as the
                // other stock handlers here do.
                updateGuaDanDataByWeituoInfoStockAM(wtInfo, "insert");
            }
            catch (Exception ee)
            {
                // Errors are only logged, so a failed reply leaves no trace in the grid.
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// KRX挂单撤单
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoCancelStockKRX(NetInfo obj)
        {
            try
            {
                // Same flow as the ASX cancel handler; only the grid updated at the end differs.
                if (obj.code.Equals(CommandCode.CANCEL)) return;
                CancelResponseInfo info = new CancelResponseInfo();
                info.MyReadString(obj.infoT);
                // The lookup uses the reply's systemNo with the envelope's exchange code, not one
                // from the parsed reply.
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (wtInfo == null) return;

                #region 服务器平仓时批量撤单处理
                // This block uses the same flag and dictionary as the other cancel handlers.
                // Replies from different exchanges therefore complete one round together.
                if (GlobalValues.CancelAllFlag)
                {
                    lock (GlobalValues.CancelOrderDic)
                    {
                        if (GlobalValues.CancelOrderDic.ContainsKey(wtInfo))
                            GlobalValues.CancelOrderDic[wtInfo] = true;
                        //当未成交单字典中单值等于true,并且持仓窗口打开的情况下，给服务器发送持仓查询数据,发送完成后状态false
                        if (GlobalValues.CancelOrderDic.Count(x => !x.Value) == 0 && GlobalFunctions.FormIsExist(1007))
                        {
                            // The flag is reset inside the lock, so only the reply that empties
                            // the pending set starts the liquidation.
                            GlobalValues.CancelAllFlag = false;
                            main.Invoke(new Action(() =>
                            {
                                //委托返回快于持仓推送，必须sleep1秒，否则可能持仓推送未到，导致平仓失败
                                System.Threading.Thread.Sleep(1000);
                                (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).LiquidationAll();
                            }));
                        }
                    }
                }
                #endregion

                // The filled count is compared with the order's current quantity. Any mismatch, or
                // an empty filled count, lets the cancel proceed.
                if (!GlobalFunctions.isNull(info.filledNumber) && info.filledNumber == wtInfo.tradeNumber)
                    return;
                wtInfo.chedanUser = info.userId;
                wtInfo.chedanTime = info.cancelTime;
                wtInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;

                // A second reply for an order that is already cancelled returns here without a
                // grid refresh.
                if (wtInfo.status == GlobalConstants.TRADE_STATUS_YICHEDAN || wtInfo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                    //撤单失败指令返回之后不立即重刷状态
                    return;
                }
                // This is the same pending-cancel handling as for ASX.
                if (info.errorCode == "A")
                {
                    //设置状态为待撤
                    wtInfo.status = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                    // The success text written above is replaced by the DAICHEDAN value, so the
                    // row reads as waiting for cancel, not as cancelled.
                    wtInfo.responseInfo = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                }
                else
                {

                    // YIPAIDUI, meaning no fills, becomes YICHEDAN. BUFEN becomes YICHEYUDAN.
                    if (wtInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                    }
                    else if (wtInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                    }
                    else if (wtInfo.status == GlobalConstants.TRADE_STATUS_DAICHEDAN)
                    {
                        // A DAICHEDAN order ends as YICHEYUDAN if okNumber parses above zero,
                        // otherwise as YICHEDAN.
                        wtInfo.status = GlobalFunctions.PaseInt(wtInfo.okNumber) > 0 ? GlobalConstants.TRADE_STATUS_YICHEYUDAN : GlobalConstants.TRADE_STATUS_YICHEDAN;
                    }
                    else//部分成交,全部成交不让撤单
                    {
                        // Statuses outside these three keep their value and are not redrawn.
                        return;
                    }
                }
                
                wtInfo.cellFontColor = getStatusColor(wtInfo.status);
                // The result goes to the KRX grid with mode "insert".
                updateGuaDanDataByWeituoInfoStockKRX(wtInfo, "insert");
            }
            catch (Exception ee)
            {
                // Logged only; the order stays as far as it was updated.
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// SGXQ挂单撤单
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoCancelStockSGXQ(NetInfo obj)
        {
            try
            {
                // Identical to the ASX and KRX cancel handlers apart from the final grid call.
                if (obj.code.Equals(CommandCode.CANCEL)) return;
                CancelResponseInfo info = new CancelResponseInfo();
                info.MyReadString(obj.infoT);
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (wtInfo == null) return;

                #region 服务器平仓时批量撤单处理
                // Counts toward the shared cancel-all round exactly as in the other cancel
                // handlers.
                if (GlobalValues.CancelAllFlag)
                {
                    lock (GlobalValues.CancelOrderDic)
                    {
                        if (GlobalValues.CancelOrderDic.ContainsKey(wtInfo))
                            GlobalValues.CancelOrderDic[wtInfo] = true;
                        //当未成交单字典中单值等于true,并且持仓窗口打开的情况下，给服务器发送持仓查询数据,发送完成后状态false
                        if (GlobalValues.CancelOrderDic.Count(x => !x.Value) == 0 && GlobalFunctions.FormIsExist(1007))
                        {
                            // Clearing the flag before the UI call keeps replies that arrive later
                            // from starting a second liquidation.
                            GlobalValues.CancelAllFlag = false;
                            main.Invoke(new Action(() =>
                            {
                                //委托返回快于持仓推送，必须sleep1秒，否则可能持仓推送未到，导致平仓失败
                                System.Threading.Thread.Sleep(1000);
                                (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).LiquidationAll();
                            }));
                        }
                    }
                }
                #endregion

                // A fully filled order is left alone; its cancel fields are not written.
                if (!GlobalFunctions.isNull(info.filledNumber) && info.filledNumber == wtInfo.tradeNumber)
                    return;
                wtInfo.chedanUser = info.userId;
                wtInfo.chedanTime = info.cancelTime;
                // Kept even if the status checks below return early.
                wtInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;

                if (wtInfo.status == GlobalConstants.TRADE_STATUS_YICHEDAN || wtInfo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                    //撤单失败指令返回之后不立即重刷状态
                    return;
                }
                // This is the same pending-cancel handling as for ASX.
                if (info.errorCode == "A")
                {
                    //设置状态为待撤
                    wtInfo.status = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                    // Overrides the success text so the row shows the pending-cancel state.
                    wtInfo.responseInfo = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                }
                else
                {

                    if (wtInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                    }
                    else if (wtInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                    }
                    else if (wtInfo.status == GlobalConstants.TRADE_STATUS_DAICHEDAN)
                    {
                        // Resolves an earlier pending cancel by whether any quantity filled.
                        wtInfo.status = GlobalFunctions.PaseInt(wtInfo.okNumber) > 0 ? GlobalConstants.TRADE_STATUS_YICHEYUDAN : GlobalConstants.TRADE_STATUS_YICHEDAN;
                    }
                    else//部分成交,全部成交不让撤单
                    {
                        // Any other status returns before the colour and grid update.
                        return;
                    }
                }
                
                wtInfo.cellFontColor = getStatusColor(wtInfo.status);
                // The result goes to the SGXQ grid.
                updateGuaDanDataByWeituoInfoStockSGXQ(wtInfo, "insert");
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// 中证挂单撤单
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoCancelStockCN(NetInfo obj)
        {
            try
            {
                // CN stock cancels follow the ASX steps up to the status checks, then use a
                // simpler transition table.
                if (obj.code.Equals(CommandCode.CANCEL)) return;
                CancelResponseInfo info = new CancelResponseInfo();
                info.MyReadString(obj.infoT);
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (wtInfo == null) return;

                #region 服务器平仓时批量撤单处理
                // Shares the cancel-all round with the other cancel handlers.
                if (GlobalValues.CancelAllFlag)
                {
                    lock (GlobalValues.CancelOrderDic)
                    {
                        if (GlobalValues.CancelOrderDic.ContainsKey(wtInfo))
                            GlobalValues.CancelOrderDic[wtInfo] = true;
                        //当未成交单字典中单值等于true,并且持仓窗口打开的情况下，给服务器发送持仓查询数据,发送完成后状态false
                        if (GlobalValues.CancelOrderDic.Count(x => !x.Value) == 0 && GlobalFunctions.FormIsExist(1007))
                        {
                            // Same single-trigger reset as in the other handlers.
                            GlobalValues.CancelAllFlag = false;
                            main.Invoke(new Action(() =>
                                {
                                    //委托返回快于持仓推送，必须sleep1秒，否则可能持仓推送未到，导致平仓失败
                                    System.Threading.Thread.Sleep(1000);
                                    (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).LiquidationAll();
                                }));
                        }
                    }
                }
                #endregion

                // A fully filled order is skipped before any cancel field is written.
                if (!GlobalFunctions.isNull(info.filledNumber) && info.filledNumber == wtInfo.tradeNumber)
                    return;
                wtInfo.chedanUser = info.userId;
                wtInfo.chedanTime = info.cancelTime;
                wtInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                // Unlike the ASX, KRX and SGXQ handlers, there is no errorCode "A" branch here.
                // DAICHEDAN is not in this early-return set.
                if (wtInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) || wtInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                {
                    //撤单失败指令返回之后不立即重刷状态
                    return;
                }
                // Only YIPAIDUI and BUFEN can move, to YICHEDAN and YICHEYUDAN respectively.
                // status.Equals throws on a null status, which the catch below logs.
                if (wtInfo.status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI))
                {
                    wtInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (wtInfo.status.Equals(GlobalConstants.TRADE_STATUS_BUFEN))
                {
                    wtInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                else
                {
                    // Every other status, a DAICHEDAN one included, is returned unchanged and not
                    // redrawn.
                    return;
                }
                wtInfo.cellFontColor = getStatusColor(wtInfo.status);
                // The result goes to the CN stock grid with mode "insert".
                updateGuaDanDataByWeituoInfoStockCN(wtInfo, "insert");
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 场外现货挂单撤单
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoCancelSpot(NetInfo obj)
        {
            try
            {
                // Spot cancels follow the CN stock handler step for step.
                if (obj.code.Equals(CommandCode.CANCEL)) return;
                CancelResponseInfo info = new CancelResponseInfo();
                info.MyReadString(obj.infoT);
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (wtInfo == null) return;

                #region 服务器平仓时批量撤单处理
                // Spot cancel replies also count toward the shared cancel-all round.
                if (GlobalValues.CancelAllFlag)
                {
                    lock (GlobalValues.CancelOrderDic)
                    {
                        if (GlobalValues.CancelOrderDic.ContainsKey(wtInfo))
                            GlobalValues.CancelOrderDic[wtInfo] = true;
                        //当未成交单字典中单值等于true,并且持仓窗口打开的情况下，给服务器发送持仓查询数据,发送完成后状态false
                        if (GlobalValues.CancelOrderDic.Count(x => !x.Value) == 0 && GlobalFunctions.FormIsExist(1007))
                        {
                            // Reset before the UI call, as in the other handlers.
                            GlobalValues.CancelAllFlag = false;
                            main.Invoke(new Action(() =>
                            {
                                //委托返回快于持仓推送，必须sleep1秒，否则可能持仓推送未到，导致平仓失败
                                System.Threading.Thread.Sleep(1000);
                                (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).LiquidationAll();
                            }));
                        }
                    }
                }
                #endregion

                // A fully filled spot order is skipped.
                if (!GlobalFunctions.isNull(info.filledNumber) && info.filledNumber == wtInfo.tradeNumber)
                    return;
                wtInfo.chedanUser = info.userId;
                wtInfo.chedanTime = info.cancelTime;
                wtInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                // An already-cancelled order is not redrawn.
                if (wtInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) || wtInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                {
                    //撤单失败指令返回之后不立即重刷状态
                    return;
                }
                // As for CN stock, only YIPAIDUI and BUFEN move, with no pending-cancel state.
                if (wtInfo.status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI))
                {
                    wtInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (wtInfo.status.Equals(GlobalConstants.TRADE_STATUS_BUFEN))
                {
                    wtInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                else
                {
                    // Other statuses return without a refresh.
                    return;
                }
                wtInfo.cellFontColor = getStatusColor(wtInfo.status);
                // Spot orders go to the spot-gold grid, which takes no mode argument.
                updateGuaDanDataByWeituoInfoSpotGold(wtInfo);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 修改挂单
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoModify(NetInfo obj)
        {
            try
            {
                // The modify reply carries the new quantity (orderNumber), price, trigger price
                // and the order's exchange and code.
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);
                // The contract is found by code and exchange together, for the price formatting
                // below.
                UseContract uc = GlobalFunctions.getContractInfoByCodeAndExchange(info.code, info.exchangeCode);
                int dotLength = 0;
                // dotLength is the number of decimals used to format the new price and trigger
                // price.
                dotLength = GlobalFunctions.getMoneyDotLength(uc);
                // Modify replies match by order number, with the exchange taken from the parsed
                // reply.
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                if (wtInfo != null)
                {
                    if (ModifyOrderReceived != null)
                    {
                        // ModifyOrderReceived is raised before any field is overwritten.
                        // Subscribers see the old quantity and prices next to the reply's new
                        // ones.
                        ModifyOrderReceived(wtInfo, info);
                    }
                    // The modified quantity replaces the order quantity.
                    wtInfo.tradeNumber = info.orderNumber;
                    // The price is kept as it was when priceType is "2" or "4"; any other type
                    // takes the reply's price.
                    if (wtInfo.priceType != "2" && wtInfo.priceType != "4")
                    {
                        wtInfo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dotLength);
                    }
                    // Only stop-limit and stop-market orders take the trigger price from the
                    // reply.
                    if (wtInfo.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT ||
                        wtInfo.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPMARKET
                        )
                    {
                        wtInfo.triggerPrice = GlobalFunctions.getFormatMoney(info.triggerPrice, dotLength);
                    }
                    wtInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;

                    //处理触发单
                    if (!GlobalFunctions.isNull(wtInfo.strategyId) && wtInfo.strategyWeituoInfo != null)
                    {
                        // Runs only for orders linked to a strategy. It comes after the new values
                        // are stored, so the trigger logic sees the modified order.
                        main.strategyTriggerLogic.doAfterModifySuccess(wtInfo);
                    }

                    // The order is routed to the grid for inner futures, for CN overseas futures,
                    // or to the general grid, by the exchange stored on the order.
                    if (GlobalFunctions.isInnerFuturesContract(wtInfo.jiaoyisuo_code))
                    {
                        updateGuaDanDataInnerByWeituoInfo(wtInfo);
                    }
                    else if (ExchangeCode.IsFuturesCNOut(wtInfo.jiaoyisuo_code))
                    {
                        updateGuaDanDataINEByWeituoInfo(wtInfo);
                    }
                    else
                    {
                        updateGuaDanDataByWeituoInfo(wtInfo);

                    }
                    // Modification is allowed again once the grid holds the modified order.
                    wtInfo.canModifyFlag = true;

                    //做市配置改单返回
                    if (wtInfo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                    {
                        // strategyId must split on '~' into exactly two parts, and the second
                        // names the maker. Example: "x~abc" gives GetMaker("abc"); an id with no
                        // '~' or with two of them skips this block.
                        string[] market_no = wtInfo.strategyId.Split('~');
                        if (market_no.Length == 2)
                        {
                            MakerSet marketMaker = CommonFunction.GetMaker(market_no[1]);
                            if (marketMaker != null)
                            {
                                lock (GlobalValues.listWaitModifyResponseFutureOrder)
                                {
                                    // wtinfo, in lower case, is the entry waiting in the shared
                                    // list; wtInfo is the order from this reply. Both have the
                                    // same orderNo.
                                    WeiTuoInfo wtinfo = GlobalValues.listWaitModifyResponseFutureOrder.FirstOrDefault(p => p.orderNo == wtInfo.orderNo);
                                    if (wtinfo != null)
                                    {
                                        // An empty pending price means no follow-up modify is
                                        // queued, so the entry leaves the list.
                                        if (string.IsNullOrEmpty(wtinfo.marketMakerModifyPrice))
                                        {
                                            GlobalValues.listWaitModifyResponseFutureOrder.Remove(wtinfo);
                                        }
                                        else
                                        {
                                            // The entry is locked while its pending price and
                                            // volume are read and cleared, so other threads do not
                                            // see a half-cleared pair.
                                            lock (wtinfo)
                                            {
                                                // The follow-up modify is sent only if the maker
                                                // window exists and the pending volume parses above
                                                // zero. If either test fails, the pending values are
                                                // just cleared below.
                                                if (FormMakerMain.Instance != null &&
                                                    GlobalFunctions.PaseInt(wtinfo.marketMakerModifyVol) > 0 &&
                                                    !FormMakerMain.Instance.trigger.modifyOrderByNewPriceAndVol(wtInfo, wtinfo.marketMakerModifyPrice, wtinfo.marketMakerModifyVol, marketMaker))
                                                {
                                                    //失败则不用改价格和手数
                                                    GlobalFunctions.logOperation("个股期货买改单失败，不再触发！code=" + marketMaker.FutureDetail.code);
                                                    // The maker is flagged so it stops triggering. The
                                                    // pending values are cleared and the method returns,
                                                    // skipping the notice dialog.
                                                    marketMaker.hasDataException = true;
                                                    wtinfo.marketMakerModifyPrice = "";
                                                    wtinfo.marketMakerModifyVol = "";
                                                    // Returning inside the lock statements releases both
                                                    // locks.
                                                    return;
                                                }
                                                // On success, the pending price and volume are
                                                // cleared, but the entry stays in the waiting list.
                                                wtinfo.marketMakerModifyPrice = "";
                                                wtinfo.marketMakerModifyVol = "";
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }

                    #region //是否修改后弹窗提示
                    // The notice dialog appears only when the user setting in the "common" section
                    // equals "1".
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        // MessageBox must run on the UI thread. Invoke waits until the user closes
                        // it.
                        main.Invoke(new Action(() =>
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009", null), GlobalFunctions.getTxtByKey("Msg_Title_200001", null));
                        }));
                    }
                    #endregion
                }
            }
            catch (Exception ee)
            {
                // Logged only; fields set before the failure remain.
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 港股通改单
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoModifyStockHK(NetInfo obj)
        {
            try
            {

                // Hong Kong Stock Connect modify replies also carry orderState, which decides the
                // status below.
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);
                // If the contract is not found, dotLength stays 0 and the price is formatted with
                // no decimals.
                ContractStockHK uc = GlobalFunctions.getContractInfoStockHK(info.code);
                int dotLength = 0;
                if (uc != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(uc);
                }
                // Looked up by order number, with the exchange taken from the parsed reply.
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                if (wtInfo != null)
                {
                    wtInfo.tradeNumber = info.orderNumber;
                    wtInfo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dotLength);
                    wtInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    // orderState "8" and "9" map directly to DAISONGCHU and DAIGENGGAI, ahead of
                    // any fill check.
                    if (info.orderState == "8")
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                    }
                    else if (info.orderState == "9")
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                    }
                    else if (wtInfo.okNumber.Int() == wtInfo.tradeNumber.Int())
                    {
                        // Otherwise the status comes from fills against the new quantity. Example:
                        // a quantity of 1000 with okNumber 1000 gives WANQUAN, 400 gives BUFEN,
                        // and 0 gives YIPAIDUI.
                        wtInfo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                    }
                    else if (GlobalFunctions.PaseInt(wtInfo.okNumber) > 0)
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                    }
                    else
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                    }
                    // The grid is updated before canModifyFlag is set again.
                    updateGuaDanDataByWeituoInfoStockHK(wtInfo, "insert");
                    wtInfo.canModifyFlag = true;

                    #region //是否修改后弹窗提示
                    // Same user-controlled notice as the other modify handlers.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.Invoke(new Action(() =>
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009", null), GlobalFunctions.getTxtByKey("Msg_Title_200001", null));
                        }));
                    }
                    #endregion
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// ASX挂单改单
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoModifyStockAM(NetInfo obj)
        {
            try
            {

                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);
                // ASX contracts come back as ContractStockHK, so the same decimal lookup applies.
                ContractStockHK uc = GlobalFunctions.getContractInfoStockAM(info.code);
                int dotLength = 0;
                if (uc != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(uc);
                }
                // Unlike the HK and KRX handlers, the key uses the envelope's exchange code, not
                // the parsed reply's.
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoByOrderNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                if (wtInfo != null)
                {
                    wtInfo.tradeNumber = info.orderNumber;
                    wtInfo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dotLength);
                    wtInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    // Same orderState mapping as for HK. There is no WANQUAN branch, so a fully
                    // filled order is shown as BUFEN.
                    if (info.orderState == "8")
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                    }
                    else if (info.orderState == "9")
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                    }
                    else if (GlobalFunctions.PaseInt(wtInfo.okNumber) > 0)
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                    }
                    else
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                    }
                    // The result goes to the ASX grid with mode "insert".
                    updateGuaDanDataByWeituoInfoStockAM(wtInfo, "insert");
                    wtInfo.canModifyFlag = true;

                    #region //是否修改后弹窗提示
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.Invoke(new Action(() =>
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009", null), GlobalFunctions.getTxtByKey("Msg_Title_200001", null));
                        }));
                    }
                    #endregion
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// KRX挂单改单
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoModifyStockKRX(NetInfo obj)
        {
            try
            {

                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);
                // KRX contracts also come back as ContractStockHK.
                ContractStockHK uc = GlobalFunctions.getContractInfoStockKRX(info.code);
                int dotLength = 0;
                if (uc != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(uc);
                }
                // Keyed by the parsed reply's exchange code, as for HK.
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                if (wtInfo != null)
                {
                    wtInfo.tradeNumber = info.orderNumber;
                    wtInfo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, dotLength);
                    wtInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    // Same mapping as the ASX modify handler, also without a WANQUAN branch.
                    if (info.orderState == "8")
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                    }
                    else if (info.orderState == "9")
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                    }
                    else if (GlobalFunctions.PaseInt(wtInfo.okNumber) > 0)
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                    }
                    else
                    {
                        wtInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                    }
                    // The result goes to the KRX grid before modification is re-enabled.
                    updateGuaDanDataByWeituoInfoStockKRX(wtInfo, "insert");
                    wtInfo.canModifyFlag = true;

                    #region //是否修改后弹窗提示
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.Invoke(new Action(() =>
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009", null), GlobalFunctions.getTxtByKey("Msg_Title_200001", null));
                        }));
                    }
                    #endregion
                }
            }
            catch (Exception ee)
            {
                // Logged only; the order keeps any fields already written.
                GlobalFunctions.logException(ee);
            }
        }
    }


}
