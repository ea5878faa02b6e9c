/*
 * Keeps per-contract buy and sale hold totals and pending order follow-ups in step with
 * order-status messages from the front server. doReceivedResponseInfoLastOrderStatus parses each
 * message and finds the matching order. It then updates that order and sends it on to strategy,
 * market-maker, chaodan, quick-hand or yingsun handling, and finally refreshes the open hold and
 * chart forms. updateChicangTotalByOrderStatusInfo_LME does its lookups and field updates on the
 * calling thread. It leaves every list insertion and removal to a single main.Invoke block, with
 * each shared list locked separately. The two setYingSun methods turn a pending yingsun entry into
 * a SETYINGSUN request, record it in yingsunsetDataList and drop the pending entry.
 */
using BaseLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;
using CommonClassLib;
using FenneLio;
using VelnoVik.search;
using System.Security.Cryptography;
using VelnoVik;
using BaseLib.Bean;
using CommonFunction;
using GroupTradeLib;
using System.Windows.Controls;
using System.Windows;
using System.Drawing.Imaging;
using ValneNia;

namespace IxviVel {
    public partial class FrontServerLogic {

        /// <summary>
        /// Applies one status message to the hold totals of a contract, one side at a time. A
        /// positive hold number updates or creates that side's row. A zero or negative hold number
        /// marks an existing row for removal. Rows are found by contractNo and buySale only, so one
        /// row per contract and side is expected in each list.
        /// </summary>
        private void updateChicangTotalByOrderStatusInfo_LME(OrderStatusInfo responseInfo, UseContract heyue, int dotLen)
        {
            try
            {
                // Each side's decision is recorded in these flags and carried into the main.Invoke
                // block, so the lookups happen here and the list changes happen together later.
                bool needAddBuy=false;
                bool needDelBuy = false;
                bool needAddSale = false;
                bool needDelSale = false;
                // chicangTotal is the row in ChiCangDataList, and chicangTotalMemo is its
                // counterpart in chicangTotalList. The same pairing holds for the two sale
                // variables.
                ChiCangInfo chicangTotal = null;
                ChiCangInfo chicangTotalMemo = null;
                ChiCangInfo chicangTotalSale = null;
                ChiCangInfo chicangTotalSaleMemo = null;
                
                if (responseInfo.buyHoldNumber > 0)
                {

                    lock (BaseLib.GlobalValues.ChiCangDataList)
                    {
                        // Only the lookup is under the lock. The field writes below change the
                        // found object after the lock is released.
                        chicangTotal = BaseLib.GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.TRADE_BUYSALE_BUY);
                    }
                    if (chicangTotal != null)
                    {
                        // A message whose status is lower than the stored one is treated as stale,
                        // and the buy side returns from the whole method. For example, with a
                        // stored status of 5 and an incoming 3, nothing on either side is changed,
                        // added or removed.
                        if (chicangTotal.status > responseInfo.status)
                        {
                            return;
                        }
                        chicangTotal.status = responseInfo.status;
                        // Prices are rounded to the contract's dotLen and margin to moneyDotLen.
                        // If dotLen is 4, ChinaRound is applied with 4 places before the value is
                        // turned into a string.
                        chicangTotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldPrice, dotLen).ToString();
                        chicangTotal.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                        chicangTotal.openPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldOpenPrice, dotLen).ToString();
                        chicangTotal.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, GlobalValues.moneyDotLen).ToString();
                        lock (BaseLib.GlobalValues.chicangTotalList)
                        {
                            chicangTotalMemo = BaseLib.GlobalValues.chicangTotalList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == chicangTotal.buySale);
                        }
                        if (chicangTotalMemo != null)
                        {
                            // The memo copy gets the unrounded average price, while openPrice and
                            // holdMargin are copied from the row's already rounded strings.
                            chicangTotalMemo.totalHoldBuyAdvPrice = responseInfo.buyHoldPrice.ToString();
                            chicangTotalMemo.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                            chicangTotalMemo.openPrice = chicangTotal.openPrice.ToString();
                            chicangTotalMemo.holdMargin = chicangTotal.holdMargin;
                        }
                    }
                    else
                    {
                        // A new side is built as the memo first and cloned for the display row.
                        // Neither is inserted here; addChicangTotalData does that inside
                        // main.Invoke.
                        needAddBuy = true;
                        // Its currencyNo, name and jiaoyisuo fill the new row. If this lookup
                        // gives null, the property reads throw, the catch logs it, and nothing is
                        // added.
                        StockInfo systemNoJiaoyisuo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
                        chicangTotalMemo = new ChiCangInfo();
                        chicangTotalMemo.dotLen = dotLen;
                        chicangTotalMemo.code = responseInfo.contractNo;
                        chicangTotalMemo.jiaoyisuo_code = responseInfo.exchangeNo;
                        chicangTotalMemo.accountNo = responseInfo.accountNo;
                        chicangTotalMemo.codeType = getHeYueTypeName(heyue.FCommodityType);
                        chicangTotalMemo.currencyNo = heyue.CommodityFCurrencyNo;
                        chicangTotalMemo.currencyName = systemNoJiaoyisuo.currencyNo;
                        chicangTotalMemo.name = systemNoJiaoyisuo.name;
                        chicangTotalMemo.tradeAddress = systemNoJiaoyisuo.jiaoyisuo;
                        chicangTotalMemo.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                        chicangTotalMemo.status = responseInfo.status;
                        chicangTotalMemo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldPrice,dotLen).ToString();
                        chicangTotalMemo.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                        chicangTotalMemo.openPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldOpenPrice, dotLen).ToString();
                        // A buy row carries zero sale fields, so it never shows sale quantities.
                        chicangTotalMemo.totalHoldSaleAdvPrice = "0";
                        chicangTotalMemo.totalHoldSaleNumber = "0";
                        chicangTotalMemo.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, BaseLib.GlobalValues.moneyDotLen).ToString();
                        // Cloning keeps the row in ChiCangDataList and the memo in
                        // chicangTotalList as separate objects, so later updates write each one
                        // explicitly.
                        chicangTotal = this.cloneChiCangInfo(chicangTotalMemo);
                    }
                }
                else
                {
                   
                    // No buy quantity remains, so an existing buy row is marked for deletion.
                    // Without an existing row, nothing happens for the buy side.
                    lock (BaseLib.GlobalValues.ChiCangDataList)
                    {
                        chicangTotal = BaseLib.GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.TRADE_BUYSALE_BUY);
                    }
                    if (chicangTotal != null)
                    {
                        needDelBuy = true;
                        // The memo may not be found, and the removal later checks it for null.
                        chicangTotalMemo = null;
                        lock (BaseLib.GlobalValues.chicangTotalList)
                        {
                            chicangTotalMemo = BaseLib.GlobalValues.chicangTotalList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == chicangTotal.buySale);
                        }
                    }
                }

                // The sale side mirrors the buy side, using the sale fields of responseInfo and
                // TRADE_BUYSALE_SALE as the key.
                if (responseInfo.saleHoldNumber > 0)
                {
                    chicangTotalSale = null;
                    lock (BaseLib.GlobalValues.ChiCangDataList)
                    {
                        chicangTotalSale = BaseLib.GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.TRADE_BUYSALE_SALE);
                    }
                    if (chicangTotalSale != null)
                    {
                        // Same staleness rule as the buy side. An out-of-order update leaves the sale
                        // rows as they are, and a buy-side add or delete decided above still runs.
                        if (chicangTotalSale.status <= responseInfo.status)
                        {
                            chicangTotalSale.status = responseInfo.status;
                            chicangTotalSale.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldPrice, dotLen).ToString();
                            chicangTotalSale.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();
                            chicangTotalSale.openPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldOpenPrice, dotLen).ToString();
                            chicangTotalSale.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, GlobalValues.moneyDotLen).ToString();
                            chicangTotalSaleMemo = null;
                            lock (BaseLib.GlobalValues.chicangTotalList)
                            {
                                chicangTotalSaleMemo = BaseLib.GlobalValues.chicangTotalList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == chicangTotalSale.buySale);
                            }
                            if (chicangTotalSaleMemo != null)
                            {
                                // As on the buy side, the memo takes the rounded openPrice and
                                // margin from the row but the unrounded average price.
                                chicangTotalSaleMemo.openPrice = chicangTotalSale.openPrice.ToString();
                                chicangTotalSaleMemo.totalHoldSaleAdvPrice = responseInfo.saleHoldPrice.ToString();
                                chicangTotalSaleMemo.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();
                                chicangTotalSaleMemo.holdMargin = chicangTotalSale.holdMargin;
                            }
                        }
                    }
                    else
                    {
                        // A new sale row has its buy fields set to "0" and its own sale fields
                        // filled from the message.
                        needAddSale = true;
                        StockInfo systemNoJiaoyisuo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
                        chicangTotalSaleMemo = new ChiCangInfo();
                        chicangTotalSaleMemo.dotLen = dotLen;
                        chicangTotalSaleMemo.code = responseInfo.contractNo;
                        chicangTotalSaleMemo.jiaoyisuo_code = responseInfo.exchangeNo;
                        chicangTotalSaleMemo.accountNo = responseInfo.accountNo;
                        chicangTotalSaleMemo.codeType = getHeYueTypeName(heyue.FCommodityType);
                        chicangTotalSaleMemo.currencyNo = heyue.CommodityFCurrencyNo;
                        chicangTotalSaleMemo.currencyName = systemNoJiaoyisuo.currencyNo;
                        chicangTotalSaleMemo.name = systemNoJiaoyisuo.name;
                        chicangTotalSaleMemo.tradeAddress = systemNoJiaoyisuo.jiaoyisuo;
                        chicangTotalSaleMemo.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                        chicangTotalSaleMemo.status = responseInfo.status;
                        chicangTotalSaleMemo.totalHoldBuyAdvPrice = "0";
                        chicangTotalSaleMemo.totalHoldBuyNumber = "0";
                        chicangTotalSaleMemo.openPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldOpenPrice, dotLen).ToString(); ;
                        chicangTotalSaleMemo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldPrice, dotLen).ToString();
                        chicangTotalSaleMemo.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();
                        chicangTotalSaleMemo.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, BaseLib.GlobalValues.moneyDotLen).ToString();
                        chicangTotalSale = this.cloneChiCangInfo(chicangTotalSaleMemo);
                    }
                }
                else
                {
                    // A zero or negative sale quantity removes an existing sale row in the UI
                    // step.
                    chicangTotalSale = null;
                    lock (BaseLib.GlobalValues.ChiCangDataList)
                    {
                        chicangTotalSale = BaseLib.GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.TRADE_BUYSALE_SALE);
                    }
                    if (chicangTotalSale != null)
                    {
                        needDelSale = true;
                        chicangTotalSaleMemo = null;
                        lock (BaseLib.GlobalValues.chicangTotalList)
                        {
                            chicangTotalSaleMemo = BaseLib.GlobalValues.chicangTotalList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == chicangTotalSale.buySale);
                        }
                    }
                }

                // Additions run before removals. Because the staleness return happens before this
                // point, a stale buy message adds and removes nothing.
                main.Invoke(new Action(() =>
                {
                    if (needAddBuy)
                    {
                        addChicangTotalData(chicangTotal, chicangTotalMemo);
                        // A market data request follows each new row, so a contract holding both
                        // sides sends two requests.
                        GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                    }
                    if (needAddSale)
                    {
                        addChicangTotalData(chicangTotalSale, chicangTotalSaleMemo);
                        GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                    }
                    // Deleted rows are removed from three lists, each under its own lock and never
                    // two locks at once.
                    lock (BaseLib.GlobalValues.ChiCangDataList)
                    {
                        if (needDelBuy)
                        {
                            BaseLib.GlobalValues.ChiCangDataList.Remove(chicangTotal);
                        }
                        if (needDelSale)
                        {
                            BaseLib.GlobalValues.ChiCangDataList.Remove(chicangTotalSale);
                        }
                    }

                    // HoldTotalList is cleared of the same chicangTotal and chicangTotalSale
                    // objects found in ChiCangDataList.
                    lock (TradeDataManager.Futures.HoldTotalList)
                    {
                        if (needDelBuy)
                        {
                            TradeDataManager.Futures.HoldTotalList.Remove(chicangTotal);
                        }
                        if (needDelSale)
                        {
                            TradeDataManager.Futures.HoldTotalList.Remove(chicangTotalSale);
                        }
                    }

                    lock (BaseLib.GlobalValues.chicangTotalList)
                    {
                        // The memo lookup in the delete path can return null, so removal from
                        // chicangTotalList is guarded.
                        if (needDelBuy && chicangTotalMemo != null)
                        {
                            BaseLib.GlobalValues.chicangTotalList.Remove(chicangTotalMemo);
                        }
                        if (needDelSale && chicangTotalSaleMemo != null)
                        {
                            BaseLib.GlobalValues.chicangTotalList.Remove(chicangTotalSaleMemo);
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                // Any failure, including a null lookup result, is only logged. No partial add or
                // remove is rolled back.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles one order-status message. Known orders update their order data and trigger
        /// follow-ups, and unknown ones go back onto the receive queue. The hold and chart forms
        /// are refreshed in both cases.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatus(NetInfo obj) {
            try {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                // The status fields come from the message text in obj.infoT.
                responseInfo.MyReadString(obj.infoT);
                // Orders are keyed by exchange number, the split character and the order number
                // joined together.
                WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                StockInfo stock = null;
                if (weituo != null) {
                    stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
                    // The price precision is two places more than the money precision, so a money
                    // length of 2 gives a dotLen of 4.
                    int dotLen = BaseLib.GlobalFunctions.getMoneyDotLength(stock,0m)+2;
                    updateWeituoInfoByOrderStatusInfo(responseInfo, stock, weituo, dotLen);
                    // Strategy orders are updated here, except for market-maker orders that have
                    // fills while FormMakerMain is open. Those go to the maker queue below
                    // instead.
                    if (!GlobalFunctions.isNull(weituo.strategyId)) {
                        if(!weituo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START)||responseInfo.filledNumber<=0 || FormMakerMain.Instance == null )
                           this.main.strategyTriggerLogic.updateStrategyOrderDataByDetailWeiTuoInfo(weituo);
                    }
                    // This condition is the exact complement of the exclusion above, so a filled
                    // market-maker order reaches either the strategy update or this queue, never
                    // both.
                    if (weituo != null && weituo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && responseInfo.filledNumber > 0 && FormMakerMain.Instance != null) {
                        ValneNia.CommonValues.receiveOrderStatusDataQueueFuture.Enqueue(responseInfo);
                    }
                    // These checks read weituo.status after updateWeituoInfoByOrderStatusInfo has
                    // run on it.
                    if (weituo.chaodanFlag) {
                        if (weituo.status == GlobalConstants.TRADE_STATUS_WANQUAN || weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN || weituo.status==GlobalConstants.TRADE_STATUS_YICHEYUDAN) {
                            // TRADE_STATUS_WANQUAN and TRADE_STATUS_YICHEYUDAN create the chaodan
                            // yingsun request. TRADE_STATUS_YICHEDAN instead resets the auto order
                            // on form 1030, and only when that form is open.
                            if (weituo.status != GlobalConstants.TRADE_STATUS_YICHEDAN) {
                                main.Invoke(new Action(() => {
                                    this.setYingSunForChaoDanOrder(weituo);
                                }));
                            }
                            if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN) {
                                main.Invoke(new Action(() => {
                                    if (GlobalFunctions.FormIsExist(1030)) {
                                        (GlobalFunctions.getFormByFormKey(1030) as FormChaoDan).resetAutoOrder(weituo);
                                    }
                                }));
                            }
                        }
                    }
                    // Quick-hand orders with yingsun settings send their request only on
                    // TRADE_STATUS_WANQUAN or TRADE_STATUS_YICHEYUDAN, not on
                    // TRADE_STATUS_YICHEDAN.
                    if (weituo.hasYingSunSetFlag) {
                        if (weituo.status == GlobalConstants.TRADE_STATUS_WANQUAN || weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN) {
                            main.Invoke(new Action(() => {
                                this.setYingSunForQuickHandOrder(weituo);
                            }));
                        }
                    }
                    // Orders whose localNo has the yingsun prefix update their own yingsun set
                    // record.
                    if (weituo.localNo.StartsWith(BaseLib.GlobalConstants.YINGSUN_ORDER_LOCALNO_START)) {
                        this.updateYingsunSetInfoByWeituoInf(weituo);
                    }
                } else {
                    // An order that is not yet known is put back on receiveDataQueue, so the same
                    // message is handled again later. The log line records its exchange, order
                    // number and status.
                    main.frontServerObj.receiveDataQueue.Enqueue(obj);
                    GlobalFunctions.logOperation("没找到委托数据exchangeno=" + responseInfo.exchangeNo + "；orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
                }
                // This refresh runs whether or not the order was found. In the not-found case
                // stock stays null and is passed to the chart drawing as null.
                main.Invoke(new Action(() => {
                    if (FormStrategy.StrategyForm != null) {
                        StrategyHandle.LoadHoldDataList();
                    }
                    if (GlobalFunctions.FormIsExist(FormSearchHold.FORM_KEY)) {
                        (GlobalFunctions.getFormByFormKey(FormSearchHold.FORM_KEY) as FormSearchHold).BindHoldHist_Futures();
                    }
                    // Only FormPicMinute instances in NeedMarketFormList redraw their hold and
                    // order lines.
                    foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values) {
                        if (form is FormPicMinute) {
                            (form as FormPicMinute).DrawHoldLine(stock);
                            (form as FormPicMinute).DrawWeiTuoLine(stock);
                        }
                    }
                }));
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Turns a pending quick-hand yingsun entry for this order into a SETYINGSUN request. The
        /// entry is consumed only when both generate steps succeed.
        /// </summary>
        private void setYingSunForQuickHandOrder(WeiTuoInfo weituo) {
            try {
                // The pending-list lock is held for the whole step, and yingsunsetDataList is
                // locked inside it, so the two locks are taken in that order.
                lock (GlobalValues.yingsunsetDataList_QuickHand) {
                    // The match needs both the local order number and the contract code to agree.
                    var yingsunsetInfo = GlobalValues.yingsunsetDataList_QuickHand.FirstOrDefault(p => p.localNo == weituo.localNo && p.contractNo==weituo.code);
                    if (yingsunsetInfo != null) {
                        var yingsunRequestInfo = generateYingsunRequestInfoByWeituoAndChaoDanInfo(weituo, yingsunsetInfo);
                        // If either generate call returns null, nothing is sent and the pending
                        // entry stays for a later status message.
                        if (yingsunRequestInfo != null) {
                            var yingsunset = generateYingsunSetInfoByYingsunRequestInfo(yingsunRequestInfo);
                            if (yingsunset != null) {
                                yingsunset.quickhandSystemNo = weituo.systemNo;
                                lock (GlobalValues.yingsunsetDataList) {
                                    // New settings are inserted at index 0, so the newest sits
                                    // first in yingsunsetDataList.
                                    GlobalValues.yingsunsetDataList.Insert(0, yingsunset);
                                }
                                NetInfo requInfo = new NetInfo();
                                requInfo.code = CommandCode.SETYINGSUN;
                                requInfo.accountNo = GlobalValues.CurrentUserFutures;
                                requInfo.todayCanUse = "0";
                                requInfo.infoT = yingsunRequestInfo.MyToString();
                                // The record is already in yingsunsetDataList before the request
                                // is sent.
                                main.mainLogicObj.SendDataToFrontServer(requInfo, true, true);
                                // The pending entry is removed only after the send call returns. A
                                // second status for the same order then finds no entry and sends
                                // nothing. If anything earlier throws, the catch logs it and the
                                // entry remains.
                                GlobalValues.yingsunsetDataList_QuickHand.Remove(yingsunsetInfo);
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Works the same way as the quick-hand version, but reads the chaodan pending list and
        /// stamps chaodanSystemNo on the new setting.
        /// </summary>
        private void setYingSunForChaoDanOrder(WeiTuoInfo weituo) {
            try {
                lock (GlobalValues.yingsunsetDataList_chaodan) {
                    // Entries are matched on the order's localNo and contract code, as in the
                    // quick-hand path.
                    var yingsunsetInfo = GlobalValues.yingsunsetDataList_chaodan.FirstOrDefault(p => p.localNo == weituo.localNo && p.contractNo==weituo.code);
                    if (yingsunsetInfo != null) {
                        var yingsunRequestInfo = generateYingsunRequestInfoByWeituoAndChaoDanInfo(weituo, yingsunsetInfo);
                        if (yingsunRequestInfo != null) {
                            var yingsunset = generateYingsunSetInfoByYingsunRequestInfo(yingsunRequestInfo);
                            if (yingsunset != null) {
                                // The order's systemNo is stored so the setting can be tied back
                                // to the chaodan order that produced it.
                                yingsunset.chaodanSystemNo = weituo.systemNo;
                                lock (GlobalValues.yingsunsetDataList) {
                                    GlobalValues.yingsunsetDataList.Insert(0, yingsunset);
                                }
                                NetInfo requInfo = new NetInfo();
                                requInfo.code = CommandCode.SETYINGSUN;
                                requInfo.accountNo = GlobalValues.CurrentUserFutures;
                                requInfo.todayCanUse = "0";
                                requInfo.infoT = yingsunRequestInfo.MyToString();
                                main.mainLogicObj.SendDataToFrontServer(requInfo, true, true);
                                // Removing the entry after sending keeps the later
                                // TRADE_STATUS_YICHEYUDAN and TRADE_STATUS_WANQUAN messages for
                                // this order from sending it again.
                                GlobalValues.yingsunsetDataList_chaodan.Remove(yingsunsetInfo);
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                // Failures are only logged, so a yingsunsetDataList record already inserted stays
                // in place.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
