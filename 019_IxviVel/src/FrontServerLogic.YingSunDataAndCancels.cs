/*
 * Handles server replies about yingsun entries and about order cancels, and updates the shared
 * lists in GlobalValues and the open forms to match. updateYingSunData and delYingSunData decode a
 * reply. They then find, overwrite or insert a YingSunSetInfo in GlobalValues.yingsunsetDataList.
 * The three cancel handlers look up the WeiTuoInfo the reply refers to and move its status to a
 * cancelled state. They then pass it to the matching GuaDan update method. Before its own
 * processing, the futures handler calls resetAutoCancelList. That method sends one queued order
 * once every order waiting on a cancel has been answered. Work that touches forms is marshalled
 * through main.Invoke, which blocks the calling thread until the UI thread has run it.
 */
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using VelnoVik.search;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Decodes a yingsun reply and matches it to a list entry in one of two ways. Status "6"
        /// matches by yingsunNo. Any other status matches by localNo, then falls back to a matching
        /// condition order, then to the reply's own fields.
        /// </summary>
        public void updateYingSunData(NetInfo obj)
        {
            try
            {
                // The reply object is filled in place by MyReadString from the raw infoT text. Any
                // decode exception goes to the catch block below and is logged.
                YingSunResponseInfo info = new YingSunResponseInfo();
                info.MyReadString(obj.infoT);
                if (info == null)
                {
                    return;
                }
                // With status "6" the reply only refreshes an entry that already carries this
                // yingsunNo. If no such entry exists, nothing is created, but the refresh at the
                // end still runs.
                if (info.status == "6")
                {
                    YingSunSetInfo existSet = GlobalValues.yingsunsetDataList.FirstOrDefault<YingSunSetInfo>(p => p.yingsunNo == info.yingsunNo);
                    if (existSet != null)
                    {
                        this.updateYingsunsetInfoByYingSunResponseInfo(existSet, info);
                    }
                }
                else
                {
                    // Every other status matches on localNo. If this match fails, the else branch
                    // further down builds a new entry.
                    YingSunSetInfo yingsunset = GlobalValues.yingsunsetDataList.FirstOrDefault<YingSunSetInfo>(p => p.localNo == info.localNo);
                    if (yingsunset != null)
                    {
                        // The text shown on the forms starts as one message key. It is swapped for
                        // another below when the entry already had a yingsunNo.
                        string msg = GlobalFunctions.getTxtByKey("Msg_Content_100154", null);
                        // An entry with no yingsunNo only takes the number from the reply and
                        // keeps its other fields. An entry that already has a number is
                        // overwritten field by field from the reply.
                        if (GlobalFunctions.isNull(yingsunset.yingsunNo))
                        {
                            yingsunset.yingsunNo = info.yingsunNo;
                        }
                        else
                        {
                            msg = GlobalFunctions.getTxtByKey("Msg_Content_100358", null);
                            UseContract contractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(info.contractNo, info.exchangeNo);
                            StockInfo stockFuturesInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.contractNo, info.exchangeNo);
                            // priceLen is the contract's decimal count. It is used here only to
                            // format stopLossPrice; the stop-profit prices are copied as received.
                            int priceLen = GlobalFunctions.getMoneyDotLength(contractInfo);
                            yingsunset.buySale = GlobalFunctions.getBuySaleByCode(info.buySale);
                            yingsunset.closeFlag = info.closeFlag;
                            yingsunset.contractName = stockFuturesInfo.name;
                            yingsunset.contractNo = info.contractNo;
                            yingsunset.exchangeName = stockFuturesInfo.jiaoyisuo;
                            yingsunset.exchangeNo = info.exchangeNo;
                            yingsunset.localNo = info.localNo;
                            yingsunset.orderType = info.orderType;
                            yingsunset.orderQuantity = info.orderQuantity;
                            yingsunset.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);
                            yingsunset.stopLossDot = info.stopLossDot;
                            yingsunset.stopLossOrderPrice = info.stopLossOrderPrice;
                            yingsunset.stopLossPrice = GlobalFunctions.getFormatMoney(info.stopLossPrice, priceLen);
                            yingsunset.stopProfitDot = info.stopProfitDot;
                            yingsunset.stopProfitOrderPrice = info.stopProfitOrderPrice;
                            yingsunset.stopProfitPrice = info.stopProfitPrice;
                            yingsunset.triggerType = info.triggerType;
                            yingsunset.userId = info.userId;
                            yingsunset.validity = info.isPermanent;
                            yingsunset.openPrice = info.openPrice;
                            yingsunset.tracePriceDiff = info.tracePriceDiff;
                            yingsunset.traceFlag = info.traceFlag;
                            if (!GlobalFunctions.isNull(info.activeDateTime))
                            {
                                // activeDateTime must hold at least eight characters. The first
                                // eight go through getDateDisplay and the rest is appended
                                // unchanged. A shorter value makes Substring throw, and the
                                // exception is caught and logged.
                                yingsunset.activeDateTime = GlobalFunctions.getDateDisplay(info.activeDateTime.Substring(0, 8)) + info.activeDateTime.Substring(8);
                            }
                            else
                            {
                                yingsunset.activeDateTime = "";
                            }
                            // A trigger condition of zero or less is replaced by 1, so
                            // triggerConditionDisplay always receives a positive code.
                            if (info.triggerCondition > 0)
                            {
                                yingsunset.triggerCondition = info.triggerCondition;
                            }
                            else
                            {
                                yingsunset.triggerCondition = 1;
                            }
                            yingsunset.triggerConditionDisplay = GlobalFunctions.getTriggerConditionDisplay(yingsunset.triggerCondition);
                            // When traceFlag is "1", the stop-profit price, dot and order price
                            // are blanked after the copy. The entry then shows no stop-profit
                            // values, whatever the reply carried.
                            if (yingsunset.traceFlag == "1")
                            {
                                yingsunset.stopProfitPrice = "";
                                yingsunset.stopProfitDot = "";
                                yingsunset.stopProfitOrderPrice = 0.0M;
                            }
                        }
                        // The status is set again outside the branch, so an entry that only took a
                        // yingsunNo also gets the reply's status name.
                        yingsunset.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);
                        // The order for this entry is looked up by the prefix plus the yingsunNo.
                        // The cancel handler recovers the number with Substring(2), so the two
                        // sides agree only while the prefix is two characters long.
                        WeiTuoInfo yingsunWeituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(GlobalConstants.YINGSUN_ORDER_LOCALNO_START + info.yingsunNo);
                        if (yingsunWeituoInfo != null)
                        {
                            this.updateYingsunSetInfoByWeituoInf(yingsunWeituoInfo);
                        }
                        // Each open form is refreshed with the same entry and message. Invoke runs
                        // the refresh on the UI thread and waits for it to finish.
                        if (GlobalFunctions.FormIsExist(1018))
                        {
                            this.main.Invoke(new Action(delegate {
                                (GlobalFunctions.getFormByFormKey(FormYingSunSet.FORM_KEY) as FormYingSunSet).fillByYingSunSetInfo(yingsunset);
                                (GlobalFunctions.getFormByFormKey(FormYingSunSet.FORM_KEY) as FormYingSunSet).showMessage(msg);
                            }));
                        }
                        // The second form gets the same entry through its own init method. The
                        // lookup, init and message all run inside one UI-thread call.
                        if (GlobalFunctions.FormIsExist(1043))
                        {
                            this.main.Invoke(new Action(delegate {
                                FormYingSunSimpleSet simpleSetForm = GlobalFunctions.getFormByFormKey(1043) as FormYingSunSimpleSet;
                                simpleSetForm.InitByYingSunSetInfo(yingsunset);
                                simpleSetForm.showMessage(msg);
                            }));
                        }
                    }
                    else
                    {
                        // If no yingsun entry has this localNo, a condition order with the same
                        // localNo is used as the source of most fields. The reply supplies the
                        // yingsun number, open price, trace fields, date and trigger condition.
                        ConditionOrderInfo conditionInfo = GlobalValues.conditionDataList.FirstOrDefault<ConditionOrderInfo>(p => p.localNo == info.localNo);
                        if (conditionInfo != null)
                        {
                            UseContract contractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(conditionInfo.contractNo, conditionInfo.exchangeNo);
                            yingsunset = new YingSunSetInfo();
                            yingsunset.buySale = conditionInfo.buySale;
                            // The condition order holds close flag, trigger type and validity as
                            // names. These are turned back into codes because the yingsun entry
                            // stores codes.
                            yingsunset.closeFlag = GlobalFunctions.getCloseFlagCdByName(conditionInfo.closeFlag);
                            yingsunset.contractName = conditionInfo.contractName;
                            yingsunset.contractNo = conditionInfo.contractNo;
                            yingsunset.dataBackColor = conditionInfo.dataBackColor;
                            yingsunset.dataFontColor = conditionInfo.dataFontColor;
                            // The exchange name here comes from the contract's FName, whereas the
                            // other two paths take it from the futures StockInfo.
                            yingsunset.exchangeName = contractInfo.FName;
                            yingsunset.exchangeNo = conditionInfo.exchangeNo;
                            yingsunset.headerBackColor = conditionInfo.headerBackColor;
                            yingsunset.headerFontColor = conditionInfo.headerFontColor;
                            yingsunset.localNo = conditionInfo.localNo;
                            yingsunset.orderType = conditionInfo.orderType;
                            yingsunset.orderQuantity = conditionInfo.orderQuantity;
                            yingsunset.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);
                            yingsunset.stopLossDot = conditionInfo.stopLossDot;
                            yingsunset.stopLossOrderPrice = conditionInfo.stopLossOrderPrice;
                            yingsunset.stopLossPrice = conditionInfo.stopLossPrice;
                            yingsunset.stopProfitDot = conditionInfo.stopProfitDot;
                            yingsunset.stopProfitOrderPrice = conditionInfo.stopProfitOrderPrice;
                            yingsunset.stopProfitPrice = conditionInfo.stopProfitPrice;
                            yingsunset.triggerType = GlobalFunctions.getYingSunSetTriggerTypeCodeByName(conditionInfo.triggerType);
                            yingsunset.userId = conditionInfo.userId;
                            yingsunset.validity = GlobalFunctions.getValidityCodeByName(conditionInfo.isPermanent);
                            yingsunset.yingsunNo = info.yingsunNo;
                            yingsunset.openPrice = info.openPrice;
                            yingsunset.tracePriceDiff = info.tracePriceDiff;
                            yingsunset.traceFlag = info.traceFlag;
                            if (!GlobalFunctions.isNull(info.activeDateTime))
                            {
                                yingsunset.activeDateTime = GlobalFunctions.getDateDisplay(info.activeDateTime.Substring(0, 8)) + info.activeDateTime.Substring(8);
                            }
                            if (info.triggerCondition > 0)
                            {
                                yingsunset.triggerCondition = info.triggerCondition;
                            }
                            else
                            {
                                yingsunset.triggerCondition = 1;
                            }
                            yingsunset.triggerConditionDisplay = GlobalFunctions.getTriggerConditionDisplay(yingsunset.triggerCondition);
                            if (yingsunset.traceFlag == "1")
                            {
                                yingsunset.stopProfitPrice = "";
                                yingsunset.stopProfitDot = "";
                                yingsunset.stopProfitOrderPrice = 0.0M;
                            }
                            // The new entry goes in at index 0 on the UI thread, under the list
                            // lock, so the newest entry sits first in the list.
                            this.main.Invoke(new Action(delegate {
                                lock (GlobalValues.yingsunsetDataList)
                                {
                                    GlobalValues.yingsunsetDataList.Insert(0, yingsunset);
                                }
                            }));
                        }
                        else if (!GlobalFunctions.isNull(info.contractNo))
                        {
                            // With neither a yingsun entry nor a condition order, an entry is
                            // built from the reply alone, but only if the reply names a contract.
                            // A reply with an empty contractNo adds nothing.
                            UseContract contractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(info.contractNo, info.exchangeNo);
                            StockInfo stockFuturesInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.contractNo, info.exchangeNo);
                            yingsunset = new YingSunSetInfo();
                            // Unlike the condition-order path, buySale is converted here from the
                            // reply's code through getBuySaleByCode, and the stop-loss price is
                            // copied without formatting.
                            yingsunset.buySale = GlobalFunctions.getBuySaleByCode(info.buySale);
                            yingsunset.closeFlag = info.closeFlag;
                            yingsunset.contractName = stockFuturesInfo.name;
                            yingsunset.contractNo = info.contractNo;
                            yingsunset.exchangeName = stockFuturesInfo.jiaoyisuo;
                            yingsunset.exchangeNo = info.exchangeNo;
                            yingsunset.localNo = info.localNo;
                            yingsunset.orderType = info.orderType;
                            yingsunset.orderQuantity = info.orderQuantity;
                            yingsunset.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);
                            yingsunset.stopLossDot = info.stopLossDot;
                            yingsunset.stopLossOrderPrice = info.stopLossOrderPrice;
                            yingsunset.stopLossPrice = info.stopLossPrice;
                            yingsunset.stopProfitDot = info.stopProfitDot;
                            yingsunset.stopProfitOrderPrice = info.stopProfitOrderPrice;
                            yingsunset.stopProfitPrice = info.stopProfitPrice;
                            yingsunset.triggerType = info.triggerType;
                            yingsunset.userId = info.userId;
                            yingsunset.validity = info.isPermanent;
                            yingsunset.yingsunNo = info.yingsunNo;
                            yingsunset.openPrice = info.openPrice;
                            yingsunset.tracePriceDiff = info.tracePriceDiff;
                            yingsunset.traceFlag = info.traceFlag;
                            if (!GlobalFunctions.isNull(info.activeDateTime))
                            {
                                yingsunset.activeDateTime = GlobalFunctions.getDateDisplay(info.activeDateTime.Substring(0, 8)) + info.activeDateTime.Substring(8);
                            }
                            if (info.triggerCondition > 0)
                            {
                                yingsunset.triggerCondition = info.triggerCondition;
                            }
                            else
                            {
                                yingsunset.triggerCondition = 1;
                            }
                            yingsunset.triggerConditionDisplay = GlobalFunctions.getTriggerConditionDisplay(yingsunset.triggerCondition);
                            if (yingsunset.traceFlag == "1")
                            {
                                yingsunset.stopProfitPrice = "";
                                yingsunset.stopProfitDot = "";
                                yingsunset.stopProfitOrderPrice = 0.0M;
                            }
                            this.main.Invoke(new Action(delegate {
                                lock (GlobalValues.yingsunsetDataList)
                                {
                                    GlobalValues.yingsunsetDataList.Insert(0, yingsunset);
                                }
                            }));
                        }
                    }
                }
                this.main.Invoke(new Action(delegate {
                    GlobalEvents.OnUpdateProfitLossRecord?.Invoke(this, TradeType.Futures);
                    GlobalFunctions.LoadStopLossProfitDataList();
                }));
            }
            catch (Exception e)
            {
                // Any exception in decoding, lookup or UI work ends the update here. Only part of
                // an entry's fields may have been written when that happens.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Handles a delete reply by setting the matching entry's status from the reply. The entry
        /// stays in yingsunsetDataList.
        /// </summary>
        public void delYingSunData(NetInfo obj)
        {
            try
            {
                YingSunDelResponseInfo info = new YingSunDelResponseInfo();
                info.MyReadString(obj.infoT);
                if (info != null)
                {
                    // The lookup is by yingsunNo only. A reply for a number not in the list
                    // changes nothing and raises no event.
                    YingSunSetInfo yingsunset = GlobalValues.yingsunsetDataList.FirstOrDefault<YingSunSetInfo>(p => p.yingsunNo == info.yingsunNo);
                    if (yingsunset != null)
                    {
                        yingsunset.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);
                        // This event is raised on the calling thread, whereas updateYingSunData
                        // raises the same event inside main.Invoke.
                        GlobalEvents.OnUpdateProfitLossRecord?.Invoke(this, TradeType.Futures);
                        // The open form recounts its set quantity. It clears its editor only when
                        // the entry it is showing has the yingsunNo in this reply.
                        if (GlobalFunctions.FormIsExist(1018))
                        {
                            this.main.Invoke(new Action(delegate {
                                (GlobalFunctions.getFormByFormKey(FormYingSunSet.FORM_KEY) as FormYingSunSet).updateSetQuantity();
                                if ((GlobalFunctions.getFormByFormKey(FormYingSunSet.FORM_KEY) as FormYingSunSet).currYingSunNo == info.yingsunNo)
                                {
                                    (GlobalFunctions.getFormByFormKey(FormYingSunSet.FORM_KEY) as FormYingSunSet).clearData();
                                }
                            }));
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
        /// Drives the wait-for-cancels step. Each answered cancel is removed from autoCancelList.
        /// When that list empties, the first queued order in waitEndCancelOrderList is adjusted and
        /// dispatched, and then the queue and flag are reset.
        /// </summary>
        private void resetAutoCancelList(string systemNo, string code)
        {
            try
            {
                // Nothing happens unless a wait is active. Replies that arrive outside a wait
                // leave both lists as they are.
                if (GlobalValues.waitEndCancelFlag)
                {
                    WeiTuoInfo info = null;
                    // The lookup and the removal each take the lock separately. Between them,
                    // another thread could change the list.
                    lock (GlobalValues.autoCancelList)
                    {
                        info = GlobalValues.autoCancelList.FirstOrDefault<WeiTuoInfo>(p => p.systemNo == systemNo);
                    }
                    if (info != null)
                    {
                        lock (GlobalValues.autoCancelList)
                        {
                            GlobalValues.autoCancelList.Remove(info);
                        }
                        // The queued order is sent only when this reply removed the last awaited
                        // cancel and at least one order is queued. Only index 0 is used, and the
                        // later Clear drops any other queued entries.
                        if ((GlobalValues.autoCancelList.Count == 0) && (GlobalValues.waitEndCancelOrderList.Count > 0))
                        {
                            NetInfo netObj = GlobalValues.waitEndCancelOrderList[0];
                            OrderInfo newOrderInfo = new OrderInfo();
                            newOrderInfo.MyReadString(netObj.infoT);
                            StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(newOrderInfo.code, newOrderInfo.exchangeCode);
                            int saleHold = 0;
                            int buyHold = 0;
                            GlobalFunctions.calContractHoldNumberFutures(stockInfo.jiaoyisuo, newOrderInfo.code, out buyHold, out saleHold);
                            // Buy and sell holdings are netted so that only one side stays
                            // positive. For example, buyHold 5 and saleHold 3 become buyHold 2 and
                            // saleHold 0.
                            if (saleHold > buyHold)
                            {
                                saleHold -= buyHold;
                                buyHold = 0;
                            }
                            else
                            {
                                buyHold -= saleHold;
                                saleHold = 0;
                            }
                            int salePaiDui = 0;
                            int buyPaiDui = 0;
                            // The PaiDui counts are taken per side and reduce how many lots can
                            // still be closed.
                            GlobalFunctions.calContractPaiDuiNumberFutures(stockInfo.jiaoyisuo, stockInfo.code, out buyPaiDui, out salePaiDui);
                            int canCloseNumber = 0;
                            // A buy ("1") against a net sell holding is marked as closing.
                            // canCloseNumber is then saleHold minus the buy-side PaiDui count; for
                            // example, 4 held and 1 pending leaves 3. With no opposite holding,
                            // the order is marked as opening.
                            if (newOrderInfo.buySale == "1")
                            {
                                if (saleHold > 0)
                                {
                                    newOrderInfo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                                    canCloseNumber = saleHold - buyPaiDui;
                                }
                                else
                                {
                                    newOrderInfo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                                }
                            }
                            else if (buyHold > 0)
                            {
                                // Any other buySale value is treated as a sell. It closes against
                                // a net buy holding, less the sell-side PaiDui count.
                                newOrderInfo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                                canCloseNumber = buyHold - salePaiDui;
                            }
                            else
                            {
                                newOrderInfo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                            }
                            // The quantity is cut only when a positive closable count exists. For
                            // example, an order for 5 with canCloseNumber 3 is sent for 3. When
                            // canCloseNumber is zero or negative, the quantity is left as queued.
                            if ((canCloseNumber > 0) && (GlobalFunctions.PaseInt(newOrderInfo.orderNumber) > canCloseNumber))
                            {
                                newOrderInfo.orderNumber = canCloseNumber.ToString();
                            }
                            // The adjusted order is re-encoded into the queued NetInfo, so the
                            // dispatched message carries the new addReduce and quantity.
                            netObj.infoT = newOrderInfo.MyToString();
                            // A sell of a product whose type is "O" or the second literal is
                            // checked only while canSellOptionFlag is false.
                            if ((newOrderInfo.buySale == "2") && !GlobalValues.canSellOptionFlag)
                            {
                                if (stockInfo.productType.Equals("O") || stockInfo.productType.Equals("期权"))
                                {
                                    bool canSellOption = true;
                                    // checkSellOption runs on the UI thread. Invoke waits for it,
                                    // so canSellOption holds the result when the next line reads
                                    // it.
                                    this.main.Invoke(new Action(delegate {
                                        canSellOption = GlobalFunctions.checkSellOption(stockInfo, newOrderInfo.orderNumber);
                                    }));
                                    // When the check fails, the queued order is dropped rather
                                    // than sent. The queue is cleared and the wait ends, just as
                                    // it would after a dispatch.
                                    if (!canSellOption)
                                    {
                                        lock (GlobalValues.waitEndCancelOrderList)
                                        {
                                            GlobalValues.waitEndCancelOrderList.Clear();
                                        }
                                        GlobalValues.waitEndCancelFlag = false;
                                        GlobalFunctions.logOperation("自动撤单复位！");
                                        return;
                                    }
                                }
                            }
                            // The queued message is wrapped with the InfoType value this dispatch
                            // uses and passed to the main handler. A new FormTradeFuturesOld
                            // instance is given as the sender.
                            InfoData data = new InfoData {
                                Info = netObj,
                                InfoType = 0x43f
                            };
                            this.main.Invoke(new Action(delegate {
                                this.main.Info_InfoHandler(new VelnoVik.FormTradeFuturesOld(), new InfoEvent(data));
                            }));
                            // After the dispatch, the queue is emptied and the flag cleared, so a
                            // later cancel reply cannot send the same order again.
                            lock (GlobalValues.waitEndCancelOrderList)
                            {
                                GlobalValues.waitEndCancelOrderList.Clear();
                            }
                            GlobalValues.waitEndCancelFlag = false;
                            GlobalFunctions.logOperation("自动撤单复位！");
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
        /// Applies a futures cancel reply to its order. It updates the auto-cancel wait, any linked
        /// yingsun entry and strategy, and the order's status, then refreshes the matching GuaDan
        /// data.
        /// </summary>
        public void doReceivedResponseInfoCancel(NetInfo obj)
        {
            try
            {
                // Replies whose code equals CommandCode.CANCEL are ignored here; only other codes
                // are handled.
                if (obj.code.Equals(CommandCode.CANCEL))
                {
                    return;
                }
                CancelResponseInfo info = new CancelResponseInfo();
                info.MyReadString(obj.infoT);
                // The auto-cancel step runs before the order lookup, so it advances even when the
                // order is not in the local list.
                this.resetAutoCancelList(obj.systemCode, info.code);
                // Orders are keyed by the reply's exchange code, the split character and the
                // system number.
                WeiTuoInfo orderInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (orderInfo == null)
                {
                    return;
                }
                if (orderInfo.excelOrderFlag)
                {
                    string msg = CommonClassLib.CommandCode.CANCEL + "@" + orderInfo.systemNo + "@" + orderInfo.orderNo + "@" + info.cancelNo + "@" + orderInfo.jiaoyisuo_code + "@" + orderInfo.code + "@" + GlobalFunctions.getBuySaleByName(orderInfo.buySale) + "@" + info.cancelNumber + "@" + info.cancelDate + "@" + info.cancelTime;
                }
                // If the reply's filledNumber is present and equals tradeNumber, the reply changes
                // nothing. This is a string comparison, so "5" and "05" do not match.
                if (!GlobalFunctions.isNull(info.filledNumber) && info.filledNumber == orderInfo.tradeNumber)
                {
                    return;
                }

                orderInfo.chedanUser = info.userId;
                orderInfo.chedanTime = info.cancelTime;
                orderInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;

                // Orders whose local number starts with the yingsun prefix are tied to a yingsun
                // entry. The characters after the first two are that entry's yingsunNo.
                if (obj.localSystemCode.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    YingSunSetInfo yingsunset = null;
                    lock (GlobalValues.yingsunsetDataList)
                    {
                        yingsunset = GlobalValues.yingsunsetDataList.FirstOrDefault<YingSunSetInfo>(p => p.yingsunNo == obj.localSystemCode.Substring(2));
                    }
                    if (yingsunset != null)
                    {
                        // The cancelled quantity is tradeNumber minus okNumber; for example, 10
                        // and 4 give "6". The entry's status becomes the name for code "3".
                        yingsunset.canceledQuantity = (GlobalFunctions.PaseInt(orderInfo.tradeNumber) - GlobalFunctions.PaseInt(orderInfo.okNumber)).ToString();
                        yingsunset.status = GlobalFunctions.getYingSunSetStatusNameByCode("3");
                    }
                }
                // Both notifications fire before the status change below, so their handlers see
                // the order's previous status.
                if (this.CancelOrderReceived != null)
                {
                    this.CancelOrderReceived(orderInfo);
                }
                GlobalEvents.OnCancelOrderReturn?.Invoke(orderInfo, true);
                // A repeated reply for an order that is already cancelled or remainder-cancelled
                // stops here and refreshes nothing.
                if (orderInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) || orderInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                {
                    return;
                }
                // Only two transitions exist. A YIPAIDUI order becomes YICHEDAN and a BUFEN order
                // becomes YICHEYUDAN. Any other status leaves the order as it is and skips the
                // refresh.
                if (orderInfo.status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI))
                {
                    orderInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (orderInfo.status.Equals(GlobalConstants.TRADE_STATUS_BUFEN))
                {
                    orderInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                else
                {
                    return;
                }
                // Orders that carry a strategyId report the completed cancel to the strategy logic
                // before the grid data is refreshed.
                if (!string.IsNullOrEmpty(orderInfo.strategyId))
                {
                    this.main.strategyTriggerLogic.doAfterCancelResponsed(orderInfo);
                }
                // The exchange code selects one of three GuaDan update methods: inner futures, the
                // IsFuturesCNOut group, or all other exchanges.
                if (GlobalFunctions.isInnerFuturesContract(orderInfo.jiaoyisuo_code))
                {
                    this.updateGuaDanDataInnerByWeituoInfo(orderInfo, "insert");
                }
                else
                {
                    if (BaseLib.ExchangeCode.IsFuturesCNOut(orderInfo.jiaoyisuo_code))
                    {
                        this.updateGuaDanDataINEByWeituoInfo(orderInfo);
                    }
                    else
                    {
                        this.updateGuaDanDataByWeituoInfo(orderInfo, "insert");
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Applies a cancel reply to an HK stock order. It also tracks the cancel-all step that
        /// leads to a full liquidation.
        /// </summary>
        public void doReceivedResponseInfoCancelStockHK(NetInfo obj)
        {
            try
            {
                if (obj.code.Equals(CommandCode.CANCEL))
                {
                    return;
                }
                CancelResponseInfo info = new CancelResponseInfo();
                info.MyReadString(obj.infoT);

                // Orders are keyed by exchange code, split character and system number, as in the
                // futures handler.
                WeiTuoInfo orderInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (orderInfo == null)
                {
                    return;
                }

                #region 卖出全部的 是否撤单完毕
                // While a cancel-all is active, each reply whose order is a key in CancelOrderDic
                // marks that key as done. This happens before any of the checks below, so a reply
                // that later returns early still counts.
                if (GlobalValues.CancelAllFlag)
                {
                    lock (GlobalValues.CancelOrderDic)
                    {
                        if (GlobalValues.CancelOrderDic.ContainsKey(orderInfo))
                        {
                            GlobalValues.CancelOrderDic[orderInfo] = true;
                        }

                        // When no key is still false and form 1007 is open, the flag is cleared
                        // and LiquidationAll runs on the UI thread after a one-second sleep. An
                        // empty dictionary also passes this test.
                        if (GlobalValues.CancelOrderDic.Where(x => x.Value == false).Count() == 0 && BaseLib.GlobalFunctions.FormIsExist(1007))
                        {
                            GlobalValues.CancelAllFlag = false;
                            // The Invoke is made while the dictionary lock is held. The calling
                            // thread waits here until the sleep and the liquidation call finish.
                            this.main.Invoke(new Action(() =>
                            {
                                System.Threading.Thread.Sleep(1000);
                                (BaseLib.GlobalFunctions.getFormByFormKey(VelnoVik.search.FormSearchHold.FORM_KEY) as VelnoVik.search.FormSearchHold).LiquidationAll();
                            }));
                        }
                    }
                }
                #endregion

                // If the reply's filledNumber is present and equals tradeNumber as a string, the
                // reply changes nothing.
                if (!GlobalFunctions.isNull(info.filledNumber) && info.filledNumber == orderInfo.tradeNumber)
                {
                    return;
                }

                orderInfo.chedanUser = info.userId;
                orderInfo.chedanTime = info.cancelTime;
                orderInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;

                // Orders already cancelled or remainder-cancelled keep their status. An order
                // waiting for its cancel takes its final status from the next reply.
                if (orderInfo.status == GlobalConstants.TRADE_STATUS_YICHEDAN || orderInfo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                    return;
                }

                // This check comes before the status checks, so any status that is not final can
                // become DAICHEDAN. responseInfo also replaces the cancelled value set just above.
                if (info.errorCode == "A") // 服务器接收状态，表示撤单未完成，待继续发送撤单响应
                {
                    orderInfo.status = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                    orderInfo.responseInfo = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                }
                else if (orderInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                {
                    orderInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (orderInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    orderInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                else if (orderInfo.status == GlobalConstants.TRADE_STATUS_DAICHEDAN)
                {
                    // A pending cancel is resolved by okNumber. For example, "3" gives YICHEYUDAN
                    // and "0" gives YICHEDAN.
                    orderInfo.status = GlobalFunctions.PaseInt(orderInfo.okNumber) > 0 ? GlobalConstants.TRADE_STATUS_YICHEYUDAN : GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else
                {
                    return;
                }
                // The font colour is recomputed from the new status before the grid row is
                // inserted.
                orderInfo.cellFontColor = getStatusColor(orderInfo.status);

                // Only the HK stock GuaDan data is refreshed; no events or strategy callbacks are
                // raised here.
                this.updateGuaDanDataByWeituoInfoStockHK(orderInfo, "insert");

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Applies a cancel reply to a stock order. It has the same status rules as the HK handler
        /// but no cancel-all tracking.
        /// </summary>
        public void doReceivedResponseInfoCancelStock(NetInfo obj)
        {
            try
            {
                if (obj.code.Equals(CommandCode.CANCEL))
                {
                    return;
                }
                CancelResponseInfo info = new CancelResponseInfo();
                info.MyReadString(obj.infoT);

                WeiTuoInfo orderInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (orderInfo == null)
                {
                    return;
                }

                // A reply whose filledNumber is present and equals tradeNumber as a string changes
                // nothing.
                if (!GlobalFunctions.isNull(info.filledNumber) && info.filledNumber == orderInfo.tradeNumber)
                {
                    return;
                }

                orderInfo.chedanUser = info.userId;
                orderInfo.chedanTime = info.cancelTime;
                orderInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;

                // Orders already cancelled or remainder-cancelled keep their status. An order
                // waiting for its cancel takes its final status from the next reply.
                if (orderInfo.status == GlobalConstants.TRADE_STATUS_YICHEDAN || orderInfo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                    return;
                }

                // This check comes before the status checks, so any status that is not final
                // becomes DAICHEDAN. The responseInfo set just above is replaced.
                if (info.errorCode == "A") // 服务器接收状态，表示撤单未完成，待继续发送撤单响应
                {
                    orderInfo.status = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                    orderInfo.responseInfo = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                }
                else if (orderInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                {
                    orderInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (orderInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    orderInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                else if (orderInfo.status == GlobalConstants.TRADE_STATUS_DAICHEDAN)
                {
                    // A pending cancel becomes YICHEYUDAN when okNumber parses to more than zero,
                    // and YICHEDAN otherwise.
                    orderInfo.status = GlobalFunctions.PaseInt(orderInfo.okNumber) > 0 ? GlobalConstants.TRADE_STATUS_YICHEYUDAN : GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else
                {
                    return;
                }
                orderInfo.cellFontColor = getStatusColor(orderInfo.status);

                // The stock GuaDan data is refreshed with the new status and font colour.
                this.updateGuaDanDataByWeituoInfoStock(orderInfo, "insert");

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
    }
}
