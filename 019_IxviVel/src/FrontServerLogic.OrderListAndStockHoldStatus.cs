/*
 * Keeps the client's order and position tables current as server responses arrive. One routine
 * inserts an order record into a bound list kept newest first by date, then time, then order
 * number. Another merges an order response into an existing record: it moves the order state only
 * along allowed transitions, indexes the record in the shared system-number and order-number
 * dictionaries, and notifies strategy logic. The remaining handlers each parse a hold-status
 * message for one market, find or create the matching position row by commodity number, and
 * refresh it. Each handler then drops the row when both buy and sell volumes are zero or adds it
 * otherwise, raises OnUpdateHoldRecord and redraws the hold and order lines on open minute charts;
 * every insert into or removal from a position list runs through main.Invoke under a lock on that
 * list.
 */
using System;
using System.ComponentModel;
using System.Linq;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using ValneNia;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Inserts p so that dataList stays in descending order: by date, then time, then orderNo,
        /// each compared as strings. Every Add and Insert is made under a lock on the list itself,
        /// and any exception is logged and swallowed, so the caller gets no signal and p may be
        /// missing from the list.
        /// </summary>
        public void addWeituoInfoToWeituoDataListAndDisplayList(WeiTuoInfo p, BindingList<WeiTuoInfo> dataList)
        {
            try
            {
                int insertIndex = -1;
                // An empty list needs no comparisons; p simply becomes its only row.
                if (dataList.Count == 0)
                {
                    dataList.Add(p);
                    insertIndex = 0;
                }
                else 
                {
                    // For zero-padded yyyy-MM-dd text, string order matches calendar order. A
                    // record dated today or later is placed by scanning down from index 0; an
                    // older one is placed by scanning up from the last row, toward where older
                    // rows sit in this newest-first list.
                    if (p.date.CompareTo(GlobalFunctions.getCurrentDate("yyyy-MM-dd")) >= 0)
                    {
                        // The forward scan stops at the first row p should precede. Example, same
                        // date, times [10:05, 10:03, 10:01] with p at 10:02: n=0 and n=1 are later
                        // and not last, so the scan continues; at n=2, 10:02 > 10:01, so p is
                        // inserted at 2, giving [10:05, 10:03, 10:02, 10:01].
                        for (int n = 0; n < dataList.Count; n++)
                        {
                            if (p.date == dataList[n].date) //倒序添加，从列表最后一条记录插入
                            {
                                // When date and time are equal, the larger orderNo (by string
                                // comparison) goes first.
                                if (p.time.CompareTo(dataList[n].time) == 0)
                                {
                                    // p's order number is larger, so p takes row n's place and
                                    // pushes it down.
                                    if (p.orderNo.CompareTo(dataList[n].orderNo) > 0) 
                                    {
                                        lock (dataList)
                                        {
                                            dataList.Insert(n, p);
                                        }
                                        insertIndex = n;
                                        break;
                                    }
                                    else if (n == dataList.Count - 1) //追加到最后
                                    {
                                        // Row n is the last row, so appending puts p directly
                                        // after it.
                                        lock (dataList)
                                        {
                                            dataList.Add(p);
                                        }
                                        insertIndex = n + 1;
                                        break;
                                    }
                                    else
                                    {
                                        // Otherwise p goes directly after row n; the scan stops at
                                        // this first row with an equal time.
                                        lock (dataList)
                                        {
                                            dataList.Insert(n + 1, p);

                                        }

                                        insertIndex = n + 1;
                                        break;
                                    }
                                }
                                else if (p.time.CompareTo(dataList[n].time) > 0)
                                {

                                    // p is later in the same day, so it goes ahead of row n.
                                    lock (dataList)
                                    {
                                        dataList.Insert(n, p);
                                    }
                                    insertIndex = n;
                                    break;
                                }
                                else
                                {
                                    // p is earlier than row n. It is appended only when no rows
                                    // remain; otherwise the loop moves on to the next row.
                                    if (n == dataList.Count - 1)
                                    {
                                        lock (dataList)
                                        {
                                            dataList.Add(p);
                                        }

                                        insertIndex = n + 1;
                                        break;
                                    }
                                }
                            }
                            else if (p.date.CompareTo(dataList[n].date) > 0)
                            {
                                // p's date is later than row n's, so p goes ahead of it regardless
                                // of time.
                                lock (dataList)
                                {
                                    dataList.Insert(n, p);
                                }
                                insertIndex = n;
                                break;
                            }
                            else if (n == dataList.Count - 1)
                            {
                                // p's date is earlier than every row scanned and this is the last
                                // row, so p is appended; otherwise the loop continues.
                                lock (dataList)
                                {
                                    dataList.Add(p);
                                }
                                insertIndex = n + 1;
                                break;
                            }
                        }
                    }
                    else //倒序添加，从列表第一条记录插入
                    {
                        // The backward scan climbs from the last row toward index 0. p ends up
                        // directly below the first row, counting from the bottom, that it should
                        // follow, or at index 0 if it outranks every row.
                        for (int n = dataList.Count-1; n >=0 ; n--)
                        {
                            if (p.date == dataList[n].date) //倒序添加，从列表第一条记录插入
                            {
                                // p is later than row n on the same day and rows remain above, so
                                // the scan moves up one row.
                                if (p.time.CompareTo(dataList[n].time) > 0 && n > 0)
                                {
                                    continue;
                                }
                                else if (p.time.CompareTo(dataList[n].time) == 0)
                                {
                                    // Equal time: a larger orderNo takes row n's place; otherwise
                                    // p goes directly below row n, appended when n is the last
                                    // row.
                                    if (p.orderNo.CompareTo(dataList[n].orderNo) > 0)
                                    {
                                        lock (dataList)
                                        {
                                            dataList.Insert(n, p);
                                        }
                                        insertIndex = n;
                                        break;
                                    }
                                    else if (n == dataList.Count - 1) //追加到最后
                                    {
                                        lock(dataList)
                                        {
                                            dataList.Add(p);
                                        }

                                        insertIndex = n + 1;
                                        break;
                                    }
                                    else
                                    {
                                        lock (dataList)
                                        {
                                            dataList.Insert(n + 1, p);
                                        }
                                        insertIndex = n + 1;
                                        break;
                                    }

                                }
                                else if (p.time.CompareTo(dataList[n].time) < 0)
                                {
                                    // p is earlier than row n, so it belongs directly below it; at
                                    // the last index that is an append.
                                    lock (dataList)
                                    {
                                        if (n == dataList.Count - 1)
                                        {
                                            dataList.Add(p);
                                        }
                                        else
                                        {
                                            dataList.Insert(n + 1, p);
                                        }

                                        insertIndex = n + 1;
                                        break;
                                    }
                                }
                                else
                                {
                                    // This branch is reached only when p is later than row n and n
                                    // is 0, because the n > 0 guard above moved every other such
                                    // case up. p becomes the new top row.
                                    if (n == 0)
                                    {
                                        lock (dataList)
                                        {
                                            dataList.Insert(0, p);
                                        }
                                        insertIndex = n;
                                        break;
                                    }

                                    continue;
                                }
                            }
                            else if (p.date.CompareTo(dataList[n].date) > 0)
                            {
                                // p's date is later than row n's, so the scan keeps climbing; at
                                // the top row p is inserted at index 0.
                                if (n == 0)
                                {
                                    lock (dataList)
                                    {
                                        dataList.Insert(0, p);
                                    }
                                    insertIndex = n;
                                    break;
                                }

                                continue;
                            }
                            else
                            {
                                // p's date is earlier than row n's, so p goes directly below row
                                // n, appended when n is the last row.
                                lock (dataList)
                                {
                                    if (n == dataList.Count - 1)
                                    {
                                        dataList.Add(p);
                                    }
                                    else
                                    {
                                        dataList.Insert(n + 1, p);
                                    }
                                }

                                insertIndex = n + 1;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; the list keeps whatever changes were made before the failure.
                GlobalFunctions.logException(ex);
            }
        }

       

        /// <summary>
        /// Applies an order response to an existing record, changing orderState only on the
        /// transitions allowed below. It always refreshes the identity fields and registers the
        /// record in the lookup dictionaries. It returns true once that is done and false only when
        /// an exception is thrown earlier.
        /// </summary>
        private bool updateWeituoInfoByOrderResponseInner(WeiTuoInfo info, OrderResponseInfo responseInfo, int num)
        {
            bool returnVal = false;
            try
            {
                string oldStatus = info.status;
                // State "a" is accepted only as the first acknowledgement: the record has no state
                // yet and the response carries an order number.
                if (responseInfo.orderState == "a" && !GlobalFunctions.isNull(responseInfo.orderNo) && GlobalFunctions.isNull(info.orderState))
                {
                    // origOrderNo keeps the response text as received, while orderNo is trimmed,
                    // so dictionary keys built from orderNo use the trimmed value.
                    info.orderState = responseInfo.orderState;
                    info.origOrderNo = responseInfo.orderNo;
                    info.orderNo = responseInfo.orderNo.Trim();
                    info.date = responseInfo.orderDate;
                    info.time = responseInfo.orderTime;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    // Only a record still in YIQINGQIU is promoted to YIPAIDUI; any other status
                    // is left alone.
                    if (info.status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                    {
                        info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                    }
                    // The fill fields are reset so the newly acknowledged order starts with no
                    // filled amount or price.
                    info.okAdvPrice = "";
                    info.ActOkAdvPrice = "";
                    info.ActOkAdvPriceOld = 0m;
                    info.ActOkAdvNumber = "0";
                    info.okNumber = "0";

                    // Passes info to updateGuaDanDataInnerByWeituoInfo with "insert", right after
                    // its number, date and time are set.
                    updateGuaDanDataInnerByWeituoInfo(info, "insert");
                }
                else if (responseInfo.orderState == "0" && info.orderState != "0" && !GlobalFunctions.isNull(info.orderState))//正在申报
                {
                    // State "0" applies to any record that already has a state other than "0". For
                    // example, a record in "5" that receives "0" becomes "0". This branch also
                    // marks success and clears chedanTime and chedanUser.
                    info.orderState = responseInfo.orderState;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    info.chedanTime = "";
                    info.chedanUser = "";
                }
                else if (responseInfo.orderState == "1" && info.status == GlobalConstants.TRADE_STATUS_YIPAIDUI && !GlobalFunctions.isNull(info.orderState))
                {
                    // "1" is accepted only while the status is YIPAIDUI and a state already
                    // exists.
                    info.orderState = responseInfo.orderState;
                }
                else if (responseInfo.orderState == "2" && info.orderState != "0" && info.orderState != "2" && info.orderState != "5" && !GlobalFunctions.isNull(info.orderState))
                {
                    // "2" is ignored when the current state is "0", "2" or "5"; from "1", "3" or
                    // "4" it is applied.
                    info.orderState = responseInfo.orderState;
                }
                else if (responseInfo.orderState == "3" && GlobalFunctions.isNull(info.orderState))
                {
                    // "3" mirrors the "a" path but does not check the response order number. If
                    // responseInfo.orderNo is null, Trim throws, and the method logs and returns
                    // false without reaching the field refresh, indexing or strategy steps.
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
                    info.ActOkAdvPriceOld = 0m;
                    info.ActOkAdvNumber = "0";
                    info.okNumber = "0";
                    updateGuaDanDataInnerByWeituoInfo(info, "insert");//已报未成交
                }
                else if (responseInfo.orderState == "4" && info.orderState != "0" && info.orderState != "2" && info.orderState != "4" && info.orderState != "5" && !GlobalFunctions.isNull(info.orderState))//部成
                {
                    // "4" is ignored from "0", "2", "4" or "5".
                    info.orderState = responseInfo.orderState;
                }
                else if (responseInfo.orderState == "5" && info.orderState != "0" && info.orderState != "2" && info.orderState != "4" && info.orderState != "5" && !GlobalFunctions.isNull(info.orderState))
                {
                    // "5" has the same exclusions as "4", so the order is one way. A record in "4"
                    // that receives "5" becomes "5", while one in "5" that receives "4" stays "5".
                    info.orderState = responseInfo.orderState;
                }

                // These four fields are overwritten on every call, even when no state branch
                // matched. tradeType always comes from code "C".
                info.systemNo = responseInfo.systemNo ;
                info.tradeType = getTradeTypeNameByCode("C");
                info.userId = responseInfo.userId;
                info.xiadanUser = responseInfo.userId;

                // The key is the exchange code, the split character and the system number. The
                // ContainsKey check plus TryAdd never replaces an entry, so the first record
                // registered under a key keeps it.
                if (!GlobalFunctions.isNull(info.systemNo) && !GlobalValues.weituoDataDicSystemNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, info);
                }
                // orderNo is already set by the acknowledgement branches above, so a first
                // acknowledgement is indexed by order number on the same call.
                if (!GlobalFunctions.isNull(info.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, info);
                }


                if (oldStatus == GlobalConstants.TRADE_STATUS_YIQINGQIU && info.status == GlobalConstants.TRADE_STATUS_YIPAIDUI && info.excelOrderFlag)
                {
                    string socketMsg = CommandCode.ORDER + "@" + info.localNo + "@" + info.systemNo + "@" + info.orderNo + "@" + info.jiaoyisuo_code + "@" + info.code + "@" +
                                       GlobalFunctions.getBuySaleByName(info.buySale) + "@" + info.tradeNumber + "@" + info.tradePrice + "@" + info.date + "@" + info.time + "@" + info.status;
                }

                // The result is set before the strategy notification, so an exception thrown by
                // that call is logged and the method still returns true.
                returnVal = true;

                // Only records linked to a strategy are forwarded to strategyTriggerLogic.
                if (!GlobalFunctions.isNull(info.strategyId))
                {
                    main.strategyTriggerLogic.updateStrategyOrderDataByDetailWeiTuoInfo(info);
                }

                return returnVal;
            }
            catch (Exception ex)
            {
                // Returns false unless the exception came after the result was set.
                GlobalFunctions.logException(ex);
                return returnVal;
            }
        }

        /// <summary>
        /// Handles a hold-status message for the list behind TradeType.StockCN. It matches rows in
        /// ChiCangDetailDataListStockCN by FCommodityNo and looks up stock info with
        /// getStockInfoStockHK.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusStockCN(NetInfo obj)
        {
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                // Fills responseInfo from the message's text payload.
                responseInfo.MyReadString(obj.infoT);
                // Matches on commodity number alone, so when several rows share it, only the first
                // is updated.
                HoldInfoDispStockHK holdDisp =
    GlobalValues.ChiCangDetailDataListStockCN.FirstOrDefault(p => p.FCommodityNo == responseInfo.FCommodityNo);
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                bool isnew = false;
                // With no existing row, a detached row is built; it joins the list only if its
                // volumes turn out non-zero.
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    isnew = true;
                }

                // The row update runs inside main.Invoke. The zero-volume check below reads fields
                // written by this delegate, so it relies on Invoke completing it before returning.
                main.Invoke(new Action(
              delegate
              {
                  updateHoldDisplayInfoByHoldResponseInfoStockCN(holdDisp, responseInfo);
              }));

                // Both total volumes parse to 0, meaning no position remains. An existing row is
                // removed and a new one is discarded. Either way the method returns before the
                // event and chart redraw.
                if (GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0 && GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)
                {
                    if (!isnew)
                    {
                        main.Invoke(new Action(
                        delegate
                        {
                            lock (GlobalValues.ChiCangDetailDataListStockCN)
                            {
                                GlobalValues.ChiCangDetailDataListStockCN.Remove(holdDisp);
                            }
                        }));
                    }
                    return;
                }
                // A new row with volume goes in at the top, index 0.
                if (isnew)
                {
                    main.Invoke(new Action(
                     delegate
                     {
                         lock (GlobalValues.ChiCangDetailDataListStockCN)
                         {
                             GlobalValues.ChiCangDetailDataListStockCN.Insert(0, holdDisp);
                         }
                     }));
                }
                // Subscribers learn which market's hold list changed; the null-conditional call
                // skips the raise when no one is subscribed.
                GlobalEvents.OnUpdateHoldRecord?.Invoke(this, TradeType.StockCN);
                // Only FormPicMinute instances among the registered market forms redraw their hold
                // and order lines for this stock; other forms are skipped.
                foreach(var form in GlobalValues.NeedMarketFormList.Values)
                {
                    if(form is FenneLio.FormPicMinute)
                    {
                        (form as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
                        (form as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; steps already applied, such as the row update, remain.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs the same flow as the StockCN handler against ChiCangDetailDataListSpot. It looks up
        /// stock info with getStockInfoSpotGold and raises TradeType.Spot.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusSpot(NetInfo obj)
        {
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                responseInfo.MyReadString(obj.infoT);
                HoldInfoDispStockHK holdDisp =
    GlobalValues.ChiCangDetailDataListSpot.FirstOrDefault(p => p.FCommodityNo == responseInfo.FCommodityNo);
                StockInfo stockInfo = GlobalFunctions.getStockInfoSpotGold(responseInfo.FCommodityNo);
                bool isnew = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    isnew = true;
                }

                // As in the StockCN handler, the row is refreshed inside main.Invoke before the
                // zero-volume check reads it.
                main.Invoke(new Action(
              delegate
              {
                  updateHoldDisplayInfoByHoldResponseInfoSpot(holdDisp, responseInfo);
              }));

                // Zero buy and sell volume removes an existing row or discards a new one, then
                // returns without notifying.
                if (GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0 && GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)
                {
                    if (!isnew)
                    {
                        main.Invoke(new Action(
                        delegate
                        {
                            lock (GlobalValues.ChiCangDetailDataListSpot)
                            {
                                GlobalValues.ChiCangDetailDataListSpot.Remove(holdDisp);
                            }
                        }));
                    }
                    return;
                }
                // A new row with volume is inserted at index 0.
                if (isnew)
                {
                    main.Invoke(new Action(
                     delegate
                     {
                         lock (GlobalValues.ChiCangDetailDataListSpot)
                         {
                             GlobalValues.ChiCangDetailDataListSpot.Insert(0, holdDisp);
                         }
                     }));
                }
                // Raises the Spot notification and redraws minute charts as in the StockCN
                // handler.
                GlobalEvents.OnUpdateHoldRecord?.Invoke(this, TradeType.Spot);
                foreach (var form in GlobalValues.NeedMarketFormList.Values)
                {
                    if (form is FenneLio.FormPicMinute)
                    {
                        (form as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
                        (form as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles hold status for TradeDataManager.StockHKEX. Unlike the StockCN and Spot
        /// handlers, the row is refreshed on the calling thread, and only list changes go through
        /// main.Invoke. It also feeds qualifying market-maker orders into a queue.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusStockHK(NetInfo obj)
        {
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                responseInfo.MyReadString(obj.infoT);
                HoldInfoDispStockHK holdDisp =
    TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == responseInfo.FCommodityNo);
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                bool isnew = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    isnew = true;
                }

                // A row that is already in the list is modified here, outside main.Invoke.
                updateHoldDisplayInfoByHoldResponseInfoStockHK(holdDisp, responseInfo);

                // Remove is called whether or not the row was found in the list. The method then
                // returns before the event, redraw and market-maker step.
                if (GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0 && GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)
                {
                    main.Invoke(new Action(
                    delegate
                        {
                            lock (TradeDataManager.StockHKEX.ChiCangDataList)
                            {
                                TradeDataManager.StockHKEX.ChiCangDataList.Remove(holdDisp);
                            }
                        }));
                    isnew = false;
                    return;
                }
                if (isnew)
                {
                    main.Invoke(new Action(
                     delegate
                     {
                         // If a row whose FCommodityNo equals baseChiCangTotal exists, the new row
                         // goes at index 1; otherwise it goes at 0. Example: with [total, A],
                         // adding B gives [total, B, A].
                         HoldInfoDispStockHK totalDisp = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal);
                         lock (TradeDataManager.StockHKEX.ChiCangDataList)
                         {
                             if (totalDisp == null)
                             {
                                 TradeDataManager.StockHKEX.ChiCangDataList.Insert(0, holdDisp);
                             }
                             else
                             {
                                 TradeDataManager.StockHKEX.ChiCangDataList.Insert(1, holdDisp);
                             }
                         }
                         // Requests market data after the insert, inside the same delegate, so the
                         // new row is already in the list when the request is made.
                         GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                     }));
                }
                GlobalEvents.OnUpdateHoldRecord?.Invoke(this, TradeType.StockHK);
                foreach (var form in GlobalValues.NeedMarketFormList.Values)
                {
                    if (form is FenneLio.FormPicMinute)
                    {
                        (form as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
                        (form as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);
                    }
                }
                // The lookup key is exchange, split character and order number, the same shape as
                // the weituoDataDicOrderNo keys built in updateWeituoInfoByOrderResponseInner.
                var w = GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.FExchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                // The response is queued only for a strategy order whose localNo starts with
                // MARKETMAKER_ORDER_LOCALNO_START, while FormMakerMain.Instance exists.
                if (w != null && !GlobalFunctions.isNull(w.strategyId) && w.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && FormMakerMain.Instance!=null)
                {
                    // Once the order's isMarketMakerTriggered is set, later hold responses for it
                    // are no longer queued.
                    if(!w.isMarketMakerTriggered)
                    {
                        // The response is only queued here; receiveHoldStatusDataQueueStock is
                        // drained elsewhere.
                        CommonValues.receiveHoldStatusDataQueueStock.Enqueue(responseInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// This handler follows the same rules for the list behind TradeType.StockAM. There is no
        /// total-row handling here, so new rows always go in at index 0.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusStockAM(NetInfo obj)
        {
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                responseInfo.MyReadString(obj.infoT);
                // The StockAM handler works on TradeDataManager.StockNASD and still looks up stock
                // info with getStockInfoStockHK.
                HoldInfoDispStockHK holdDisp =
    TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == responseInfo.FCommodityNo);
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                bool isnew = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    isnew = true;
                }

                // Refreshed on the calling thread with
                // updateHoldDisplayInfoByHoldResponseInfoStockAM, before the zero-volume check.
                updateHoldDisplayInfoByHoldResponseInfoStockAM(holdDisp, responseInfo);

                // Zero buy and sell volume removes the row and returns without notifying or
                // redrawing.
                if (GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0 && GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)
                {
                    main.Invoke(new Action(
                    delegate
                    {
                        lock (TradeDataManager.StockNASD.ChiCangDataList)
                        {
                            TradeDataManager.StockNASD.ChiCangDataList.Remove(holdDisp);
                        }
                    }));
                    isnew = false;
                    return;
                }
                if (isnew)
                {
                    main.Invoke(new Action(
                     delegate
                     {
                         lock (TradeDataManager.StockNASD.ChiCangDataList)
                         {
                             TradeDataManager.StockNASD.ChiCangDataList.Insert(0, holdDisp);
                         }
                         // Market data is requested after the new row is inserted.
                         GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                     }));
                }
                // Raises TradeType.StockAM. Unlike the StockHK handler, no market-maker queue step
                // follows.
                GlobalEvents.OnUpdateHoldRecord?.Invoke(this, TradeType.StockAM);
                foreach (var form in GlobalValues.NeedMarketFormList.Values)
                {
                    if (form is FenneLio.FormPicMinute)
                    {
                        (form as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
                        (form as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        
        /// <summary>
        /// Runs the same flow as the StockHK handler against TradeDataManager.StockKRX and reuses
        /// updateHoldDisplayInfoByHoldResponseInfoStockHK. It raises TradeType.StockKR and has no
        /// market-maker queue step.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusStockKRX(NetInfo obj)
        {
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                responseInfo.MyReadString(obj.infoT);

                HoldInfoDispStockHK holdDisp =
    TradeDataManager.StockKRX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == responseInfo.FCommodityNo);
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                bool isnew = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    isnew = true;
                }

                // The row is refreshed on the calling thread; only the list change below goes
                // through main.Invoke.
                updateHoldDisplayInfoByHoldResponseInfoStockHK(holdDisp, responseInfo);

                // Zero buy and sell volume removes the row, found or not, and returns before
                // notifying.
                if (GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0 && GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)
                {
                    main.Invoke(new Action(
                    delegate
                    {
                        lock (TradeDataManager.StockKRX.ChiCangDataList)
                        {
                            TradeDataManager.StockKRX.ChiCangDataList.Remove(holdDisp);
                        }
                    }));
                    isnew = false;
                    return;
                }
                if (isnew)
                {
                    main.Invoke(new Action(
                     delegate
                     {
                         // A new row goes directly below a baseChiCangTotal row when one exists,
                         // otherwise at index 0.
                         HoldInfoDispStockHK totalDisp = TradeDataManager.StockKRX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal);
                         lock (TradeDataManager.StockKRX.ChiCangDataList)
                         {
                             if (totalDisp == null)
                             {
                                 TradeDataManager.StockKRX.ChiCangDataList.Insert(0, holdDisp);
                             }
                             else
                             {
                                 TradeDataManager.StockKRX.ChiCangDataList.Insert(1, holdDisp);
                             }
                         }
                         // Market data is requested after the insert, within the same invoked
                         // delegate.
                         GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                     }));

                }
                // The list is StockKRX, but the event carries TradeType.StockKR.
                GlobalEvents.OnUpdateHoldRecord?.Invoke(this, TradeType.StockKR);
                foreach (var form in GlobalValues.NeedMarketFormList.Values)
                {
                    if (form is FenneLio.FormPicMinute)
                    {
                        (form as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
                        (form as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged only; a refreshed row keeps its new values even if a later step failed.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
