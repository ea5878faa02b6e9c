/*
 * Processes position ("hold") responses for stock markets and keeps the on-screen position lists
 * in step with them. Each receive handler parses the NetInfo payload into a HoldResponseInfoStock
 * and finds or creates the HoldInfoDispStockHK row with the same commodity number. It refreshes
 * that row through updateHoldDisplayInfoByHoldResponseInfoStockHK, then removes it when both total
 * volumes are zero or, for a new row, inserts it into three lists on the UI thread. The three
 * handlers differ only in which TradeDataInfo they use: StockKRX, StockSGXQ, or one looked up by
 * exchange code. The update methods copy and format response fields into the row and then ask any
 * open trading form, found by a numeric key, to refresh its maximum quantities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;
using FenneLio;
using VelnoVik;

namespace IxviVel
{
    /// <summary>
    /// StockHK前置服务端业务处理
    /// </summary>
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 持仓回复处理
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoLastHoldStatusStockKRX(NetInfo obj)
        {
            // Any exception in the steps below is logged by the catch at the end and not rethrown,
            // so steps that already ran stay applied.
            try
            {
                // MyReadString fills the response object from the raw infoT text, and every later
                // step reads its fields from it.
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                responseInfo.MyReadString(obj.infoT);
                // A null result means no row exists yet for this commodity, so a new row is built
                // and marked for insertion below.
                HoldInfoDispStockHK holdDisp = TradeDataManager.StockKRX.ChiCangDataList.FirstOrDefault(p =>
                                                                                              p.FCommodityNo == responseInfo.FCommodityNo);

                // Used only at the end to redraw the chart lines for this commodity.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);

                bool isNew = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    isNew = true;
                }

                // Runs before the zero-volume check, so that check sees the totals just copied
                // from the response. A new row is filled here before it reaches any list.
                updateHoldDisplayInfoByHoldResponseInfoStockHK(holdDisp, responseInfo);

                //20140606 qc #3486 持仓即时刷新
                if (GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0 && GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)
                {
                    // Invoke marshals the removal onto the main form's thread and waits for it. A
                    // row that was new was never inserted, so it is simply dropped. Example: total
                    // buy "0" and sell "0" removes the row; buy "100" and sell "100" keeps it,
                    // even though the net hold is zero.
                    this.main.Invoke(new Action(delegate()
                    {
                        lock (TradeDataManager.StockKRX.ChiCangDataList)
                        {
                            TradeDataManager.StockKRX.ChiCangDataList.Remove(holdDisp);
                        }
                    }));

                    // Leaving here skips the update event and the chart redraw for a removed row.
                    return;
                }

                if (isNew)
                {
                    // Inserts the new row on the UI thread, under the lock of each list it
                    // changes.
                    this.main.Invoke(new Action(() =>
                    {
                        // A row whose commodity number equals GlobalConstants.baseChiCangTotal is
                        // the totals row. When it exists, new rows go to index 1 so the totals row
                        // stays first; otherwise they go to index 0.
                        var totalRecord = TradeDataManager.StockKRX.ChiCangDataList.FirstOrDefault(p =>
                                                                                                  p.FCommodityNo ==
                                                                                                  GlobalConstants.
                                                                                                      baseChiCangTotal);

                        lock (TradeDataManager.StockKRX.ChiCangDataList)
                        {
                            if (totalRecord == null)
                            {
                                TradeDataManager.StockKRX.ChiCangDataList.Insert(0, holdDisp);
                            }
                            else
                            {
                                TradeDataManager.StockKRX.ChiCangDataList.Insert(1, holdDisp);
                            }
                        }
                        // The position here is decided by the totals row found in ChiCangDataList,
                        // not by the contents of HoldTotalList itself.
                        lock (TradeDataManager.StockKRX.HoldTotalList)
                        {
                            //20140627 qc#3749 新增持仓合计对象，防止最新持仓对象在持仓合计信息中被替换
                            if (totalRecord == null)
                            {
                                TradeDataManager.StockKRX.HoldTotalList.Insert(0, holdDisp);
                            }
                            else
                            {
                                TradeDataManager.StockKRX.HoldTotalList.Insert(1, holdDisp);
                            }
                        }
                        lock (TradeDataManager.StockKRX.HoldDetailList)
                        {
                            // Detail rows always go to the top, whether or not a totals row
                            // exists.
                            TradeDataManager.StockKRX.HoldDetailList.Insert(0, holdDisp);
                        }
                        // Called only after a row has been added to all three lists.
                        GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                    }));
                }

                // Raised for both new and updated rows. Removed rows returned earlier and never
                // reach this point.
                if (GlobalEvents.OnUpdateHoldRecord != null)
                    GlobalEvents.OnUpdateHoldRecord(this, TradeType.StockKRX);

                // Each FormPicMinute among the market forms redraws both its hold line and its
                // order line for this commodity.
                foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                {
                    if (form is FormPicMinute)
                    {
                        (form as FormPicMinute).DrawHoldLine(stockInfo);
                        (form as FormPicMinute).DrawWeiTuoLine(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse errors, lookup errors and UI errors all end here with the same handling.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持仓回复处理
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoLastHoldStatusStockSGXQ(NetInfo obj)
        {
            // Same sequence as the KRX handler, but it reads and writes TradeDataManager.StockSGXQ
            // and reports TradeType.StockSGXQ.
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                responseInfo.MyReadString(obj.infoT);
                // A null result means this commodity has no row yet in the StockSGXQ list.
                HoldInfoDispStockHK holdDisp = TradeDataManager.StockSGXQ.ChiCangDataList.FirstOrDefault(p =>
                                                                                              p.FCommodityNo == responseInfo.FCommodityNo);

                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);

                bool isNew = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    isNew = true;
                }

                updateHoldDisplayInfoByHoldResponseInfoStockHK(holdDisp, responseInfo);

                //20140606 qc #3486 持仓即时刷新
                if (GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0 && GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)
                {
                    // Removal goes through the main form's thread because the UI reads this list.
                    this.main.Invoke(new Action(delegate()
                    {
                        lock (TradeDataManager.StockSGXQ.ChiCangDataList)
                        {
                            TradeDataManager.StockSGXQ.ChiCangDataList.Remove(holdDisp);
                        }
                    }));

                    return;
                }

                if (isNew)
                {
                    this.main.Invoke(new Action(() =>
                    {
                        // The totals row, when present, keeps index 0, so the new row goes to
                        // index 1 in this list and in HoldTotalList.
                        var totalRecord = TradeDataManager.StockSGXQ.ChiCangDataList.FirstOrDefault(p =>
                                                                                                  p.FCommodityNo ==
                                                                                                  GlobalConstants.
                                                                                                      baseChiCangTotal);

                        lock (TradeDataManager.StockSGXQ.ChiCangDataList)
                        {
                            if (totalRecord == null)
                            {
                                TradeDataManager.StockSGXQ.ChiCangDataList.Insert(0, holdDisp);
                            }
                            else
                            {
                                TradeDataManager.StockSGXQ.ChiCangDataList.Insert(1, holdDisp);
                            }
                        }
                        lock (TradeDataManager.StockSGXQ.HoldTotalList)
                        {
                            //20140627 qc#3749 新增持仓合计对象，防止最新持仓对象在持仓合计信息中被替换
                            if (totalRecord == null)
                            {
                                TradeDataManager.StockSGXQ.HoldTotalList.Insert(0, holdDisp);
                            }
                            else
                            {
                                TradeDataManager.StockSGXQ.HoldTotalList.Insert(1, holdDisp);
                            }
                        }
                        lock (TradeDataManager.StockSGXQ.HoldDetailList)
                        {
                            // The detail list always takes the new row at the top.
                            TradeDataManager.StockSGXQ.HoldDetailList.Insert(0, holdDisp);
                        }
                        GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                    }));
                }

                // Not reached when the row was removed above.
                if (GlobalEvents.OnUpdateHoldRecord != null)
                    GlobalEvents.OnUpdateHoldRecord(this, TradeType.StockSGXQ);

                foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                {
                    if (form is FormPicMinute)
                    {
                        (form as FormPicMinute).DrawHoldLine(stockInfo);
                        (form as FormPicMinute).DrawWeiTuoLine(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// StockHK持仓回复处理
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoLastHoldStatusStock(NetInfo obj)
        {
            // Same sequence as the two fixed-market handlers, with the market data chosen by the
            // message's exchange code.
            try
            {
                // The indexer picks the per-exchange data. A null result would make the next
                // member access throw, and the catch below would log it.
                TradeDataInfo tradeTataInfo = TradeDataManager.Instance[obj.exchangeCode];

                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                responseInfo.MyReadString(obj.infoT);
                // Matching is by commodity number only, within the chosen exchange's list.
                HoldInfoDispStockHK holdDisp = tradeTataInfo.ChiCangDataList.FirstOrDefault(p =>
                                                                                              p.FCommodityNo == responseInfo.FCommodityNo);

                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);

                bool isNew = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    isNew = true;
                }

                updateHoldDisplayInfoByHoldResponseInfoStockHK(holdDisp, responseInfo);

                //20140606 qc #3486 持仓即时刷新
                if (GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0 && GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)
                {
                    // Removal runs on the UI thread under the list's lock, like the insertions
                    // below.
                    this.main.Invoke(new Action(delegate()
                    {
                        lock (tradeTataInfo.ChiCangDataList)
                        {
                            tradeTataInfo.ChiCangDataList.Remove(holdDisp);
                        }
                    }));

                    return;
                }

                if (isNew)
                {
                    this.main.Invoke(new Action(() =>
                    {
                        // The totals-row lookup decides whether new rows go to index 0 or index 1.
                        var totalRecord = tradeTataInfo.ChiCangDataList.FirstOrDefault(p =>
                                                                                                  p.FCommodityNo ==
                                                                                                  GlobalConstants.
                                                                                                      baseChiCangTotal);

                        lock (tradeTataInfo.ChiCangDataList)
                        {
                            if (totalRecord == null)
                            {
                                tradeTataInfo.ChiCangDataList.Insert(0, holdDisp);
                            }
                            else
                            {
                                tradeTataInfo.ChiCangDataList.Insert(1, holdDisp);
                            }
                        }
                        lock (tradeTataInfo.HoldTotalList)
                        {
                            //20140627 qc#3749 新增持仓合计对象，防止最新持仓对象在持仓合计信息中被替换
                            if (totalRecord == null)
                            {
                                tradeTataInfo.HoldTotalList.Insert(0, holdDisp);
                            }
                            else
                            {
                                tradeTataInfo.HoldTotalList.Insert(1, holdDisp);
                            }
                        }
                        // The detail list always receives the new row at index 0.
                        lock (tradeTataInfo.HoldDetailList)
                        {
                            tradeTataInfo.HoldDetailList.Insert(0, holdDisp);
                        }
                        GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                    }));
                }

                if (GlobalEvents.OnUpdateHoldRecord != null)
                    GlobalEvents.OnUpdateHoldRecord(this, tradeTataInfo.TradeType);

                    // The redraw runs for both new and updated rows.
                    foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                    {
                        if(form is FormPicMinute)
                        {
                            (form as FormPicMinute).DrawHoldLine(stockInfo);
                            (form as FormPicMinute).DrawWeiTuoLine(stockInfo);
                        }
                    }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据持仓更新字段对象通知刷新持仓界面数据
        /// </summary>
        /// <param name="holdDisp"></param>
        /// <param name="responseInfo"></param>
        public void updateHoldDisplayInfoByHoldResponseInfoStockHK(HoldInfoDispStockHK holdDisp, HoldResponseInfoStock responseInfo)
        {
            // Exceptions are logged, and fields already written before the failure stay written.
            try
            {
                //20150120 新增：为防止网络延迟导致持仓信息被以前信息替换掉
                //顺序号小于等于0的是查询持仓获取到的，查询持仓可能和新下单的成交回报顺序不固定，
                //只有顺序号比当前顺序号大的才是新的、可更新，否则，无需处理,20150909
                if (holdDisp.status > responseInfo.status)
                {
                    GlobalFunctions.logOperation(string.Format("当前持仓顺序号比收到数据的顺序号大，无需处理！currNo={0}; receivedNo={1}", holdDisp.status, responseInfo.status));
                    return;
                }

                // Stored before the other fields so any later response with a lower number is
                // turned away.
                holdDisp.status = responseInfo.status;

                holdDisp.FCanTradeVol = responseInfo.FCanTradeVol.ToString();
                holdDisp.FClientNo = responseInfo.FClientNo;
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                // Stays 0 when the commodity is unknown. In that case the hold price gets 2 as its
                // digit argument, and the name and currency fields keep whatever the row held
                // before.
                int currToDotLen = 0;
                if (stockInfo != null)
                {
                    holdDisp.FCommodityName = stockInfo.name;
                    // The digit count comes from the stock's last trade price. If getDotLen
                    // returns 3, the hold price below is formatted with 5.
                    currToDotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    holdDisp.currencyName = stockInfo.currencyName;
                    holdDisp.currencyNo = stockInfo.currencyNo;
                }
                holdDisp.FCommodityNo = responseInfo.FCommodityNo;
                // Both direction fields derive from the same raw code: one through
                // getHoldDirectByCode, the other through GetBuySellDirection.
                holdDisp.FDirect = getHoldDirectByCode(responseInfo.FDirect);
                holdDisp.Direction = GlobalFunctions.GetBuySellDirection(responseInfo.FDirect);
                holdDisp.FExchangeNo = responseInfo.FExchangeNo;
                // Money fields use the global money precision, unlike the hold price, which
                // follows the stock's own price digits.
                holdDisp.FFlatProfit = GlobalFunctions.getFormatMoney((responseInfo.FFlatProfit).ToString(),
                                                                      GlobalValues.moneyDotLen);
                holdDisp.FFrozenVol = responseInfo.FFrozenVol.ToString();
                holdDisp.FHkexT1 = responseInfo.FHkexT1.ToString();
                holdDisp.FHkexT2 = responseInfo.FHkexT2.ToString();
                holdDisp.FHkexT3 = responseInfo.FHkexT3.ToString();
                holdDisp.FHoldPrice = GlobalFunctions.getFormatMoney(
                    responseInfo.FHoldPrice.ToString(), currToDotLen + 2);
                // The net hold is derived rather than read. Example: bought 1000 and sold 400
                // gives "600"; selling more than was bought gives a negative value.
                holdDisp.FHoldVol = (responseInfo.FTotalBuyVol - responseInfo.FTotalSellVol).ToString();
                holdDisp.FOpenDate = GlobalFunctions.nvl(responseInfo.FOpenDate);
                // A value with exactly two space-separated parts keeps only the first, with
                // slashes turned into dashes. Any other shape is kept as is.
                string[] data = holdDisp.FOpenDate.Split(' ');
                if (data.Length == 2)
                {
                    holdDisp.FOpenDate = data[0].Replace(@"/", @"-");
                }
                holdDisp.FTodayBuyVol = responseInfo.FTodayBuyVol.ToString();
                holdDisp.FTotalBuyMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalBuyMoney.ToString(),
                                                                         GlobalValues.moneyDotLen);
                holdDisp.FTotalBuyVol = responseInfo.FTotalBuyVol.ToString();
                holdDisp.FTotalSellMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalSellMoney.ToString(),
                                                                          GlobalValues.moneyDotLen);
                holdDisp.FTotalSellVol = responseInfo.FTotalSellVol.ToString();
                //20160225 投顾持仓时，持仓均价等于0的时候，设置持仓均价为0,可以清空ProfitLoss属性值
                if (GlobalFunctions.PaseInt(holdDisp.FHoldVol) == 0)
                {
                    holdDisp.FHoldPrice = "0";
                }
                holdDisp.FUnsettleVol = responseInfo.FUnsettleVol.ToString();
                holdDisp.FSettledVol = responseInfo.FSettledVol.ToString();

                holdDisp.FSellFrozenMoney = responseInfo.FSellFrozenMoney;

                // Form 1002 is refreshed late: a pool task waits one second, then posts the call
                // to the UI thread without waiting. Existence is checked again because the form
                // may close during the delay.
                if (GlobalFunctions.FormIsExist(1002))
                {
                    Task clear = new Task(() =>
                    {
                        Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1002))
                            {
                                ((FormTradeStockHK)GlobalFunctions.getFormByFormKey(1002)).updateMaxSaleQuantity();
                            }
                        }));
                    });
                    // The task is started here and not awaited, so this method returns before the
                    // refresh happens.
                    clear.Start();
                }

                // Form 1022 is refreshed at once with a blocking Invoke, so the caller waits for
                // the UI thread.
                if (GlobalFunctions.FormIsExist(1022))
                {
                    main.Invoke(new Action(() =>
                    {
                        ((FormTradeStockHKOld)GlobalFunctions.getFormByFormKey(1022)).updateMaxOrderQuantity();
                    }));
                }

                // Form 1044 gets the same immediate, blocking refresh through its own form type.
                if (GlobalFunctions.FormIsExist(1044))
                {
                    main.Invoke(new Action(() =>
                    {
                        ((FormTradeStockNew)GlobalFunctions.getFormByFormKey(1044)).updateMaxOrderQuantity();
                    }));
                }
            }
            catch (Exception ex)
            {
                // An exception here is also logged and not passed back, so the calling handler
                // carries on with whatever the row now holds.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据持仓更新字段对象通知刷新持仓界面数据
        /// </summary>
        /// <param name="holdDisp"></param>
        /// <param name="responseInfo"></param>
        public void updateHoldDisplayInfoByHoldResponseInfoStockAM(HoldInfoDispStockHK holdDisp, HoldResponseInfoStock responseInfo)
        {
            // Same as the HK update, except for these differences: the exchange is fixed, a
            // missing stock is logged, there is no currency name, settled volume or zero-hold
            // price reset, and forms 1016 and 1024 are refreshed.
            try
            {
                //20150120 新增：为防止网络延迟导致持仓信息被以前信息替换掉
                //顺序号小于等于0的是查询持仓获取到的，查询持仓可能和新下单的成交回报顺序不固定，
                //只有顺序号比当前顺序号大的才是新的、可更新，否则，无需处理,20150909
                if (holdDisp.status > responseInfo.status)
                {
                    GlobalFunctions.logOperation(string.Format("当前持仓顺序号比收到数据的顺序号大，无需处理！currNo={0}; receivedNo={1}", holdDisp.status, responseInfo.status));
                    return;
                }

                // Recorded first so later, older responses are rejected.
                holdDisp.status = responseInfo.status;

                holdDisp.FCanTradeVol = responseInfo.FCanTradeVol.ToString();
                holdDisp.FClientNo = responseInfo.FClientNo;
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                int currToDotLen = 0;
                if (stockInfo != null)
                {
                    holdDisp.FCommodityName = stockInfo.name;
                    currToDotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    holdDisp.currencyNo = stockInfo.currencyNo;
                }
                else
                {
                    // An unknown commodity is only logged. The row still updates, with the hold
                    // price formatted to 2 digits.
                    GlobalFunctions.logOperation(string.Format("当前持仓的行情对象找不到！currNo={0}; FCommodityNo={1}", holdDisp.status, responseInfo.FCommodityNo));
                }
                holdDisp.FCommodityNo = responseInfo.FCommodityNo;
                holdDisp.FDirect = getHoldDirectByCode(responseInfo.FDirect);
                holdDisp.Direction = GlobalFunctions.GetBuySellDirection(responseInfo.FDirect);
                // The exchange number is always set to "NASD", whatever the response carries.
                holdDisp.FExchangeNo = "NASD";
                holdDisp.FFlatProfit = GlobalFunctions.getFormatMoney((responseInfo.FFlatProfit).ToString(),
                                                                      GlobalValues.moneyDotLen);
                holdDisp.FFrozenVol = responseInfo.FFrozenVol.ToString();
                holdDisp.FHkexT1 = responseInfo.FHkexT1.ToString();
                holdDisp.FHkexT2 = responseInfo.FHkexT2.ToString();
                holdDisp.FHkexT3 = responseInfo.FHkexT3.ToString();
                holdDisp.FHoldPrice = GlobalFunctions.getFormatMoney(
                    responseInfo.FHoldPrice.ToString(), currToDotLen + 2);
                // The net hold is bought minus sold volume, as in the HK update.
                holdDisp.FHoldVol = (responseInfo.FTotalBuyVol - responseInfo.FTotalSellVol).ToString();
                holdDisp.FOpenDate = GlobalFunctions.nvl(responseInfo.FOpenDate);
                // Only a two-part value is shortened to its first part with dashes.
                string[] data = holdDisp.FOpenDate.Split(' ');
                if (data.Length == 2)
                {
                    holdDisp.FOpenDate = data[0].Replace(@"/", @"-");
                }
                holdDisp.FTodayBuyVol = responseInfo.FTodayBuyVol.ToString();
                holdDisp.FTotalBuyMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalBuyMoney.ToString(),
                                                                         GlobalValues.moneyDotLen);
                holdDisp.FTotalBuyVol = responseInfo.FTotalBuyVol.ToString();
                holdDisp.FTotalSellMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalSellMoney.ToString(),
                                                                          GlobalValues.moneyDotLen);
                holdDisp.FTotalSellVol = responseInfo.FTotalSellVol.ToString();
                holdDisp.FUnsettleVol = responseInfo.FUnsettleVol.ToString();
                holdDisp.FSellFrozenMoney = responseInfo.FSellFrozenMoney;

                // Form 1016 is refreshed after a one-second delay on a pool task, then posted to
                // the UI thread without waiting.
                if (GlobalFunctions.FormIsExist(1016))
                {
                    Task clear = new Task(() =>
                    {
                        Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            // Checked again because the form can close while the task sleeps.
                            if (GlobalFunctions.FormIsExist(1016))
                            {
                                ((FormTradeStockAM)GlobalFunctions.getFormByFormKey(1016)).updateMaxSaleQuantity();
                            }
                        }));
                    });
                    clear.Start();
                }

                // Form 1024 is refreshed immediately and synchronously on the UI thread.
                if (GlobalFunctions.FormIsExist(1024))
                {
                    main.Invoke(new Action(() =>
                    {
                        ((FormTradeStockAMOld)GlobalFunctions.getFormByFormKey(1024)).updateMaxOrderQuantity();
                    }));
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so the caller continues.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据持仓更新字段对象通知刷新持仓界面数据【A股交易】
        /// </summary>
        /// <param name="holdDisp"></param>
        /// <param name="responseInfo"></param>
        public void updateHoldDisplayInfoByHoldResponseInfoStockCN(HoldInfoDispStockHK holdDisp, HoldResponseInfoStock responseInfo)
        {
            // Unlike the HK and AM updates, there is no sequence-number check here, so every
            // response overwrites the row, including an older one arriving late.
            try
            {
                holdDisp.FCanTradeVol = responseInfo.FCanTradeVol.ToString();
                holdDisp.FClientNo = responseInfo.FClientNo;
                // An unknown commodity leaves the name unchanged and gives the hold price 2 as its
                // digit argument.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                int currToDotLen = 0;
                if (stockInfo != null)
                {
                    holdDisp.FCommodityName = stockInfo.name;
                    currToDotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                }
                holdDisp.FCommodityNo = responseInfo.FCommodityNo;
                holdDisp.FDirect = getHoldDirectByCode(responseInfo.FDirect);
                holdDisp.Direction = GlobalFunctions.GetBuySellDirection(responseInfo.FDirect);
                holdDisp.FExchangeNo = responseInfo.FExchangeNo;
                holdDisp.FFlatProfit = GlobalFunctions.getFormatMoney((responseInfo.FFlatProfit).ToString(),
                                                                      GlobalValues.moneyDotLen);
                holdDisp.FFrozenVol = responseInfo.FFrozenVol.ToString();
                holdDisp.FHkexT1 = responseInfo.FHkexT1.ToString();
                holdDisp.FHkexT2 = responseInfo.FHkexT2.ToString();
                // The price digits are the stock's own digit count plus two, as in the other
                // updates.
                holdDisp.FHoldPrice = GlobalFunctions.getFormatMoney(
                    responseInfo.FHoldPrice.ToString(), currToDotLen + 2);
                // The net hold is taken directly from the response's FHoldVol, not computed from
                // bought minus sold volume.
                holdDisp.FHoldVol = responseInfo.FHoldVol.ToString();
                holdDisp.FOpenDate = GlobalFunctions.nvl(responseInfo.FOpenDate);
                // Only a value with exactly two space-separated parts is cut to its first part,
                // with slashes replaced by dashes.
                string[] data = holdDisp.FOpenDate.Split(' ');
                if (data.Length == 2)
                {
                    holdDisp.FOpenDate = data[0].Replace(@"/", @"-");
                }
                holdDisp.FTodayBuyVol = responseInfo.FTodayBuyVol.ToString();
                holdDisp.FTotalBuyMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalBuyMoney.ToString(),
                                                                         GlobalValues.moneyDotLen);
                holdDisp.FTotalBuyVol = responseInfo.FTotalBuyVol.ToString();
                holdDisp.FTotalSellMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalSellMoney.ToString(),
                                                                          GlobalValues.moneyDotLen);
                // No T3, currency or unsettled fields are copied in this variant.
                holdDisp.FTotalSellVol = responseInfo.FTotalSellVol.ToString();

                // Only form 1010 is refreshed, one second later, through a call posted to the UI
                // thread.
                if (GlobalFunctions.FormIsExist(1010))
                {
                    Task clear = new Task(() =>
                    {
                        Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            // Existence is checked again after the delay before the cast and the
                            // call.
                            if (GlobalFunctions.FormIsExist(1010))
                            {
                                ((FormTradeStockCN)GlobalFunctions.getFormByFormKey(1010)).updateMaxSaleQuantity();
                            }
                        }));
                    });
                    clear.Start();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed like those in the other updates.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
