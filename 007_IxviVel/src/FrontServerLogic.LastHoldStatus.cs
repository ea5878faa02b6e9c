/*
 * Applies trade-server pushes to the client's in-memory order and position collections.
 * addWeituoInfoToWeituoDataListAndDisplayList places an order record into a bound list kept
 * newest-first. updateWeituoInfoByOrderResponseInner folds an order response into an existing
 * record, registers it in the global order-number and system-number dictionaries, and forwards
 * strategy orders to the strategy trigger logic. The four LastHoldStatus handlers each parse a
 * position message and find or create the display row for that commodity, then update it. They
 * remove the row when both buy and sell volumes are zero or insert it when it is new, then raise
 * OnUpdateHoldRecord and redraw hold and order lines on minute-chart forms. Collection changes
 * lock the list being changed, and every method catches and logs its own exceptions.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using ValneNia;
using FenneLio;
using System;
using System.ComponentModel;
using System.Linq;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Keeps dataList newest first: date descending, then time descending, then orderNo
        /// descending, all compared as strings. Records dated today or later use a forward scan
        /// from the head, where recent records sit; older records use a backward scan from the
        /// tail. Example: same-day times 10:05, 10:01, 09:58 and p at 10:03. The forward scan
        /// passes 10:05, finds 10:03 later than 10:01 at index 1, and inserts there.
        /// </summary>
        public void addWeituoInfoToWeituoDataListAndDisplayList(WeiTuoInfo p, BindingList<WeiTuoInfo> dataList)
        {
            try
            {
                // An empty list needs no ordering, so the first record is simply added.
                if (dataList.Count == 0)
                {
                    dataList.Add(p);
                    return;
                }
                // p.date is compared lexically with today's date formatted "yyyy-MM-dd"; this
                // matches calendar order only when p.date uses the same zero-padded format.
                if (p.date.CompareTo(GlobalFunctions.getCurrentDate("yyyy-MM-dd")) >= 0)
                {
                    for (int i = 0; i < dataList.Count; i++)
                    {
                        if (p.date == dataList[i].date)
                        {
                            // Equal timestamps fall back to orderNo. A larger orderNo goes in
                            // front of entry i; otherwise p goes directly after it, without
                            // looking at further entries with the same time.
                            if (p.time.CompareTo(dataList[i].time) == 0)
                            {
                                if (p.orderNo.CompareTo(dataList[i].orderNo) > 0)
                                {
                                    // Each mutation locks the list object itself, so other code
                                    // locking the same list cannot change it at the same moment;
                                    // the comparisons that choose the index run outside the lock.
                                    lock (dataList)
                                    {
                                        dataList.Insert(i, p);
                                    }
                                    break;
                                }
                                // If the matched entry is the last one, p is appended; otherwise
                                // it goes right after entry i.
                                if (i == (dataList.Count) - 1)
                                {
                                    lock (dataList)
                                    {
                                        dataList.Add(p);
                                    }
                                }
                                else
                                {
                                    lock (dataList)
                                    {
                                        dataList.Insert(i + 1, p);
                                    }
                                }
                                break;
                            }
                            // A later time on the same date means p is newer and belongs in front
                            // of entry i.
                            if (p.time.CompareTo(dataList[i].time) > 0)
                            {
                                lock (dataList)
                                {
                                    dataList.Insert(i, p);
                                }
                                break;
                            }
                            // p is older than every same-date entry seen and the list ends here,
                            // so it becomes the tail.
                            if (i == (dataList.Count) - 1)
                            {
                                lock (dataList)
                                {
                                    dataList.Add(p);
                                }
                                break;
                            }
                        }
                        else if (p.date.CompareTo(dataList[i].date) > 0)
                        {
                            // The first entry with an earlier date marks the end of p's date
                            // group, so p takes this slot ahead of all older-dated records.
                            lock (dataList)
                            {
                                dataList.Insert(i, p);
                            }
                            break;
                        }
                    }
                    return;
                }
                // Older records are placed by scanning from the tail toward the head, where they
                // collect in a newest-first list. Example: tail entries dated D at 09:30 and
                // 09:00, and p dated D at 09:15. At 09:00 p is later, so the loop continues; at
                // 09:30 p is earlier, so p is inserted after it, between the two.
                for (int i = (dataList.Count) - 1; i >= 0; i--)
                {
                    if (p.date == dataList[i].date)
                    {
                        // p is newer than entry i, so the scan keeps moving toward the head, and
                        // continue skips the date checks below. At index 0 there is nowhere
                        // further to go, so p becomes the head.
                        if (p.time.CompareTo(dataList[i].time) > 0)
                        {
                            if (i == 0)
                            {
                                lock (dataList)
                                {
                                    dataList.Insert(0, p);
                                }
                                break;
                            }
                            continue;
                        }
                        // Same orderNo tie-break as the forward scan: a larger orderNo goes in
                        // front, otherwise p goes right after entry i.
                        if (p.time.CompareTo(dataList[i].time) == 0)
                        {
                            if (p.orderNo.CompareTo(dataList[i].orderNo) > 0)
                            {
                                lock (dataList)
                                {
                                    dataList.Insert(i, p);
                                }
                                break;
                            }
                            if (i == (dataList.Count) - 1)
                            {
                                lock (dataList)
                                {
                                    dataList.Add(p);
                                }
                            }
                            else
                            {
                                lock (dataList)
                                {
                                    dataList.Insert(i + 1, p);
                                }
                            }
                            break;
                        }
                        // p is older than entry i, and the entries behind i were already passed,
                        // so p goes right after i.
                        if (p.time.CompareTo(dataList[i].time) < 0)
                        {
                            lock (dataList)
                            {
                                if (i == (dataList.Count) - 1)
                                {
                                    dataList.Add(p);
                                }
                                else
                                {
                                    dataList.Insert(i + 1, p);
                                }
                                break;
                            }
                        }
                    }
                    // Reached only when the dates differ, since every same-date case above breaks
                    // or continues. A newer date keeps the scan moving toward the head, and at
                    // index 0 p becomes the new head.
                    if (p.date.CompareTo(dataList[i].date) > 0)
                    {
                        if (i == 0)
                        {
                            lock (dataList)
                            {
                                dataList.Insert(0, p);
                            }
                            break;
                        }
                    }
                    else if (p.date.CompareTo(dataList[i].date) < 0)
                    {
                        // An older date than entry i means p belongs right after it, or at the
                        // tail when i is last.
                        lock (dataList)
                        {
                            if (i == (dataList.Count) - 1)
                            {
                                dataList.Add(p);
                            }
                            else
                            {
                                dataList.Insert(i + 1, p);
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so the caller gets no signal; the list may
                // simply lack p.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Folds one order response into info. Which orderState branch runs depends on both the
        /// incoming state and info's current one. "a" and "3" apply only when
        /// GlobalFunctions.isNull(info.orderState) holds, and they fill in the record's identity.
        /// The other states only overwrite a state that is already set.
        /// </summary>
        private bool updateWeituoInfoByOrderResponseInner(WeiTuoInfo info, OrderResponseInfo responseInfo, int num)
        {
            // The result starts false, so an exception during the field and dictionary updates
            // returns false.
            bool flag = false;
            try
            {
                // First acceptance requires a response carrying an order number. The number is
                // stored trimmed in orderNo and untrimmed in origOrderNo, date and time come from
                // the response, and the fill fields are reset before the pending-order data is
                // updated with "insert".
                if ((responseInfo.orderState == "a") && !GlobalFunctions.isNull(responseInfo.orderNo) && GlobalFunctions.isNull(info.orderState))
                {
                    info.orderState = responseInfo.orderState;
                    info.origOrderNo = responseInfo.orderNo;
                    info.orderNo = responseInfo.orderNo.Trim();
                    info.date = responseInfo.orderDate;
                    info.time = responseInfo.orderTime;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    // Status moves to YIPAIDUI only from exactly YIQINGQIU; any other status is
                    // left as is.
                    if (info.status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                    {
                        info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                    }
                    info.okAdvPrice = "";
                    info.ActOkAdvPrice = "";
                    info.ActOkAdvPriceOld = 0;
                    info.ActOkAdvNumber = "0";
                    info.okNumber = "0";
                    updateGuaDanDataInnerByWeituoInfo(info, "insert");
                }
                else if (((responseInfo.orderState == "0") && (info.orderState != "0")) && !GlobalFunctions.isNull(info.orderState))
                {
                    // State "0" replaces any set state other than "0" and clears chedanTime and
                    // chedanUser.
                    info.orderState = responseInfo.orderState;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    info.chedanTime = "";
                    info.chedanUser = "";
                }
                else if (((responseInfo.orderState == "1") && (info.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)) && !GlobalFunctions.isNull(info.orderState))
                {
                    // State "1" is applied only while status is YIPAIDUI.
                    info.orderState = responseInfo.orderState;
                }
                else if (((responseInfo.orderState == "2") && ((info.orderState != "0") && (info.orderState != "2") && (info.orderState != "5"))) && !GlobalFunctions.isNull(info.orderState))
                {
                    // State "2" does not overwrite "0", "2" or "5".
                    info.orderState = responseInfo.orderState;
                }
                else if ((responseInfo.orderState == "3") && GlobalFunctions.isNull(info.orderState))
                {
                    // State "3" on a record without state fills the same identity and reset fields
                    // as the "a" branch.
                    info.orderState = responseInfo.orderState;
                    info.origOrderNo = responseInfo.orderNo;
                    info.orderNo = responseInfo.orderNo.Trim();
                    info.date = responseInfo.orderDate;
                    info.time = responseInfo.orderTime;
                    if (info.status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                    {
                        info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                    }
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    info.okAdvPrice = "";
                    info.ActOkAdvPrice = "";
                    info.ActOkAdvPriceOld = 0;
                    info.ActOkAdvNumber = "0";
                    info.okNumber = "0";
                    updateGuaDanDataInnerByWeituoInfo(info, "insert");
                }
                else if (((responseInfo.orderState == "4") && ((((info.orderState != "0") && (info.orderState != "2")) && (info.orderState != "4")) && (info.orderState != "5"))) && !GlobalFunctions.isNull(info.orderState))
                {
                    // States "4" and "5" do not overwrite "0", "2", "4" or "5". A response
                    // matching no branch leaves orderState unchanged but still updates the fields
                    // below.
                    info.orderState = responseInfo.orderState;
                }
                else if (((responseInfo.orderState == "5") && ((((info.orderState != "0") && (info.orderState != "2")) && (info.orderState != "4")) && (info.orderState != "5"))) && !GlobalFunctions.isNull(info.orderState))
                {
                    info.orderState = responseInfo.orderState;
                }
                // These fields are copied on every response, whichever state branch ran, and
                // tradeType is always resolved from code "C".
                info.systemNo = responseInfo.systemNo;
                info.tradeType = this.getTradeTypeNameByCode("C");
                info.userId = responseInfo.userId;
                info.xiadanUser = responseInfo.userId;
                // Keys are jiaoyisuo_code plus the split char plus the number. An existing key is
                // kept, so the first record registered under a number stays the one stored there.
                if (!GlobalFunctions.isNull(info.systemNo) && !GlobalValues.weituoDataDicSystemNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, info);
                }
                if (!GlobalFunctions.isNull(info.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, info);
                }
                flag = true;

                // Strategy orders are forwarded after flag is set, so a failure in the strategy
                // update is logged and the method still returns true.
                if (!GlobalFunctions.isNull(info.strategyId))
                {

                    main.strategyTriggerLogic.updateStrategyOrderDataByDetailWeiTuoInfo(info);
                }
                return flag;

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return flag;
            }
        }

        /// <summary>
        /// Applies a CN stock position message to ChiCangDetailDataListStockCN, keeping a row only
        /// while it has a buy or sell volume. Example: an existing row whose update yields
        /// FTotalBuyVol "0" and FTotalSellVol "0" is removed. A new row with FTotalBuyVol "200" is
        /// inserted at index 0.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusStockCN(NetInfo obj)
        {
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                // A failure while parsing obj.infoT jumps to the catch, and no list is changed.
                responseInfo.MyReadString(obj.infoT);
                // Rows are matched on FCommodityNo only, and the first matching row is the one
                // updated.
                HoldInfoDispStockHK holdDisp = GlobalValues.ChiCangDetailDataListStockCN.FirstOrDefault(p => p.FCommodityNo == responseInfo.FCommodityNo);
                // si is used only for the chart redraw at the end.
                StockInfo si = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                // add marks a row not yet in the list, which decides between insert and remove
                // below.
                bool add = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    add = true;
                }

                // The row is updated through main.Invoke before its volumes are read, and the
                // volume test below depends on the fields this update writes.
                main.Invoke(new Action(() =>
                {
                    this.updateHoldDisplayInfoByHoldResponseInfoStockCN(holdDisp, responseInfo);
                }));
                // Both volumes are parsed with PaseInt, and both must be zero for the position to
                // count as closed.
                if (((GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0) && (GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)))
                {
                    // A new row with no volume was never in the list, so it is simply dropped.
                    if (!add)
                    {
                        main.Invoke(new Action(() =>
                        {
                            lock (GlobalValues.ChiCangDetailDataListStockCN)
                            {
                                GlobalValues.ChiCangDetailDataListStockCN.Remove(holdDisp);
                            }
                        }));
                    }
                }
                else
                {
                    if (add)
                    {
                        // New rows go to the top of the list.
                        main.Invoke(new Action(() =>
                        {
                            lock (GlobalValues.ChiCangDetailDataListStockCN)
                            {
                                GlobalValues.ChiCangDetailDataListStockCN.Insert(0, holdDisp);
                            }

                        }));

                    }
                    // The event and chart redraws happen only while the position is still open; a
                    // closed position raises nothing here.
                    if (GlobalEvents.OnUpdateHoldRecord != null)
                    {
                        GlobalEvents.OnUpdateHoldRecord(this, TradeType.StockCN);
                    }
                    // Each minute-chart form redraws its hold and order lines for si.
                    foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                    {
                        if (form is FormPicMinute)
                        {
                            (form as FormPicMinute).DrawHoldLine(si);
                            (form as FormPicMinute).DrawWeiTuoLine(si);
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
        /// Same flow as the CN handler, applied to ChiCangDetailDataListSpot, with stock info from
        /// getStockInfoSpotGold, the Spot update method and the SpotGold trade type.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusSpot(NetInfo obj)
        {
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                responseInfo.MyReadString(obj.infoT);
                HoldInfoDispStockHK holdDisp = GlobalValues.ChiCangDetailDataListSpot.FirstOrDefault(p => p.FCommodityNo == responseInfo.FCommodityNo);
                StockInfo si = GlobalFunctions.getStockInfoSpotGold(responseInfo.FCommodityNo);
                bool add = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    add = true;
                }
                main.Invoke(new Action(() =>
                {
                    this.updateHoldDisplayInfoByHoldResponseInfoSpot(holdDisp, responseInfo);
                }));
                // A closed position is removed only when its row already existed; a new
                // zero-volume row is discarded.
                if (((GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0) && (GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)))
                {
                    if (!add)
                    {
                        main.Invoke(new Action(() =>
                        {
                            lock (GlobalValues.ChiCangDetailDataListSpot)
                            {
                                GlobalValues.ChiCangDetailDataListSpot.Remove(holdDisp);
                            }
                        }));

                    }
                }
                else
                {
                    if (add)
                    {
                        main.Invoke(new Action(() =>
                        {
                            lock (GlobalValues.ChiCangDetailDataListSpot)
                            {
                                GlobalValues.ChiCangDetailDataListSpot.Insert(0, holdDisp);
                            }
                        }));

                    }
                    if (GlobalEvents.OnUpdateHoldRecord != null)
                    {
                        // Listeners receive TradeType.SpotGold for this list.
                        GlobalEvents.OnUpdateHoldRecord(this, TradeType.SpotGold);
                    }
                    foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                    {
                        if (form is FormPicMinute)
                        {
                            (form as FormPicMinute).DrawHoldLine(si);
                            (form as FormPicMinute).DrawWeiTuoLine(si);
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
        /// Handles HK positions by keeping three lists under TradeDataManager.StockHKEX in step:
        /// ChiCangDataList, HoldTotalList and HoldDetailList. Unlike the CN and Spot handlers, it
        /// calls the update method directly rather than through main.Invoke. Afterwards it may
        /// queue the response for market-maker processing.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusStockHK(NetInfo obj)
        {
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                responseInfo.MyReadString(obj.infoT);
                HoldInfoDispStockHK holdDisp = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == responseInfo.FCommodityNo);

                StockInfo si = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                bool add = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    add = true;
                }
                // The update runs on the calling thread; only list changes go through main.Invoke.
                this.updateHoldDisplayInfoByHoldResponseInfoStockHK(holdDisp, responseInfo);
                // A closed position is removed from all three lists. Remove is also called for a
                // new row that was never added.
                if (((GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0) && (GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)))
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (TradeDataManager.StockHKEX.ChiCangDataList)
                        {
                            TradeDataManager.StockHKEX.ChiCangDataList.Remove(holdDisp);
                        }
                        lock (TradeDataManager.StockHKEX.HoldTotalList)
                        {
                            ((BindingCollection<HoldInfoTotalBase>)TradeDataManager.StockHKEX.HoldTotalList).Remove(holdDisp);
                        }
                        lock (TradeDataManager.StockHKEX.HoldDetailList)
                        {
                            ((BindingCollection<HoldInfoDetailBase>)TradeDataManager.StockHKEX.HoldDetailList).Remove(holdDisp);
                        }
                    }));

                    // Returning here skips the market-maker check below, so closed positions are
                    // never queued.
                    return;
                }
                else
                {
                    if (add)
                    {
                        main.Invoke(new Action(() =>
                        {
                            // The summary row is found by FCommodityNo equal to baseChiCangTotal,
                            // and when it exists new rows go to index 1. Example: with the summary
                            // row at index 0, [total, A] plus new row B becomes [total, B, A].
                            HoldInfoDispStockHK holdStockTotal = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal);
                            lock (TradeDataManager.StockHKEX.ChiCangDataList)
                            {
                                if (holdStockTotal == null)
                                {
                                    TradeDataManager.StockHKEX.ChiCangDataList.Insert(0, holdDisp);
                                }
                                else
                                {
                                    TradeDataManager.StockHKEX.ChiCangDataList.Insert(1, holdDisp);
                                }
                            }
                            lock (TradeDataManager.StockHKEX.HoldTotalList)
                            {
                                if (holdStockTotal == null)
                                {
                                    TradeDataManager.StockHKEX.HoldTotalList.Insert(0, holdDisp);
                                }
                                else
                                {
                                    TradeDataManager.StockHKEX.HoldTotalList.Insert(1, holdDisp);
                                }
                            }
                            // HoldDetailList has no summary-row check, so new rows always go to
                            // index 0.
                            lock (TradeDataManager.StockHKEX.HoldDetailList)
                            {
                                TradeDataManager.StockHKEX.HoldDetailList.Insert(0, holdDisp);
                            }
                            // After a commodity is added, the current layout form re-sends its
                            // real-time market data request.
                            GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                        }));

                    }
                    if (GlobalEvents.OnUpdateHoldRecord != null)
                    {
                        GlobalEvents.OnUpdateHoldRecord(this, TradeType.StockHKEX);
                    }
                    foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                    {
                        if (form is FormPicMinute)
                        {
                            (form as FormPicMinute).DrawHoldLine(si);
                            (form as FormPicMinute).DrawWeiTuoLine(si);
                        }
                    }
                }

                // The lookup key is FExchangeNo plus the split char plus orderNo, the same shape
                // as the keys registered in updateWeituoInfoByOrderResponseInner.
                WeiTuoInfo tmp = GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.FExchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                // The response is queued only under all of these conditions: it is a strategy
                // order, its localNo starts with MARKETMAKER_ORDER_LOCALNO_START,
                // FormMakerMain.Instance exists, and the order is not yet marked
                // isMarketMakerTriggered.
                if (((tmp != null && !GlobalFunctions.isNull(tmp.strategyId)) && tmp.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START)) && (FormMakerMain.Instance != null) && !tmp.isMarketMakerTriggered)
                {
                    CommonValues.receiveHoldStatusDataQueueStock.Enqueue(responseInfo);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Handles AM positions for TradeDataManager.StockNASD with the same three-list add and
        /// remove as the HK handler. The differences: new rows always go to index 0 with no
        /// summary-row check, the closed branch does not return early, and nothing is queued for
        /// market making.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusStockAM(NetInfo obj)
        {
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                responseInfo.MyReadString(obj.infoT);
                HoldInfoDispStockHK holdDisp = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == responseInfo.FCommodityNo);

                // Stock info comes from getStockInfoStockHK here as well and is used only for the
                // chart redraw.
                StockInfo si = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                bool add = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    add = true;
                }
                this.updateHoldDisplayInfoByHoldResponseInfoStockAM(holdDisp, responseInfo);
                // A closed position is removed from ChiCangDataList, HoldTotalList and
                // HoldDetailList in one main.Invoke call.
                if (((GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0) && (GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)))
                {
                    main.Invoke(new Action(() =>
                    {
                        lock (TradeDataManager.StockNASD.ChiCangDataList)
                        {
                            TradeDataManager.StockNASD.ChiCangDataList.Remove(holdDisp);
                        }
                        lock (TradeDataManager.StockNASD.HoldTotalList)
                        {
                            ((BindingCollection<HoldInfoTotalBase>)TradeDataManager.StockNASD.HoldTotalList).Remove(holdDisp);
                        }
                        lock (TradeDataManager.StockNASD.HoldDetailList)
                        {
                            ((BindingCollection<HoldInfoDetailBase>)TradeDataManager.StockNASD.HoldDetailList).Remove(holdDisp);
                        }
                    }));
                }
                else
                {
                    if (add)
                    {
                        // New rows are inserted at the head of all three lists, then the layout
                        // form re-sends its market data request.
                        main.Invoke(new Action(() =>
                        {
                            lock (TradeDataManager.StockNASD.ChiCangDataList)
                            {
                                TradeDataManager.StockNASD.ChiCangDataList.Insert(0, holdDisp);
                            }
                            lock (TradeDataManager.StockNASD.HoldTotalList)
                            {
                                TradeDataManager.StockNASD.HoldTotalList.Insert(0, holdDisp);
                            }
                            lock (TradeDataManager.StockNASD.HoldDetailList)
                            {
                                TradeDataManager.StockNASD.HoldDetailList.Insert(0, holdDisp);
                            }
                            GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                        }));
                    }
                    if (GlobalEvents.OnUpdateHoldRecord != null)
                    {
                        // Listeners receive TradeType.StockAMEX for this list.
                        GlobalEvents.OnUpdateHoldRecord(this, TradeType.StockAMEX);
                    }
                    foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                    {
                        if (form is FormPicMinute)
                        {
                            (form as FormPicMinute).DrawHoldLine(si);
                            (form as FormPicMinute).DrawWeiTuoLine(si);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from parsing obj.infoT, is logged and the message
                // is dropped.
                GlobalFunctions.logException(e);
            }
        }
    }
}
