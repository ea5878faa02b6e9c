/*
 * Applies server pushes of stock position (hold) status and order status to the shared client-side
 * lists and then refreshes the trading forms. The two hold handlers parse NetInfo.infoT into a
 * HoldResponseInfoStock and find or create the row in a ChiCangDataList with the same commodity
 * number. They fill that row through updateHoldDisplayInfoByHoldResponseInfoStockHK. On the UI
 * thread they then remove rows whose total buy and sell volumes are both zero, or insert new rows.
 * Finally they raise OnUpdateHoldRecord and redraw the minute charts. The order-status handlers
 * find the stored order by exchange, split char and order number, update it, and copy fill data
 * into market-maker records; a status with no matching order is put back on receiveDataQueue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using CommonClassLib;             // NetInfo所在程序集
using BaseLib;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BaseLib.Bean;
using ValneNia;

namespace IxviVel
{
    /// 业务逻辑类：处理交易过程中的自动数据流转和业务逻辑
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Handles a hold status push for the StockSGXQ list held directly on TradeDataManager, not
        /// one looked up by exchange code. All work runs inside one try block, so any exception is
        /// logged and the message is dropped.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusStockSGXQ(NetInfo obj)
        {
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                // MyReadString fills responseInfo from the raw infoT text. Every field used below,
                // including the commodity number that drives the lookup, comes from this parse.
                responseInfo.MyReadString(obj.infoT);

                // Takes the first row whose commodity number equals the pushed one. This search
                // runs on the calling thread without the lock that guards the list's Remove and
                // Insert calls.
                var holdDisp = (BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList).Where(p => p.FCommodityNo == responseInfo.FCommodityNo).FirstOrDefault();
                var stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);

                // isCreate records that the row is new and not yet in the list, so it must be
                // inserted after it has been filled.
                bool isCreate = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    isCreate = true;
                }

                // Fills the row before deciding whether to keep it. If the update method skips an
                // out-of-order message, the old volumes still decide removal below.
                updateHoldDisplayInfoByHoldResponseInfoStockHK(holdDisp, responseInfo);

                // A row whose total buy and total sell volumes both parse to zero is treated as a
                // closed position and removed. For example, buy "0" and sell "0" removes it, while
                // buy "500" and sell "500" keeps it even though its hold volume is 0.
                if (GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0 && GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)
                {
                    // main.Invoke runs the removal on the UI thread and blocks this thread until
                    // it finishes. The list is locked because other code also edits it.
                    main.Invoke(new Action(() =>
                                {
                                    lock (BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList)
                                    {
                                        BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList.Remove(holdDisp);
                                    }
                                }));
                    // Returning here skips the hold-record event and the chart redraw for a
                    // removed row.
                    return;
                }

                // Only new rows are inserted, and a market-data request follows. Existing rows
                // were already changed in place by the update call above.
                if (isCreate)
                {
                    main.Invoke(new Action(() =>
                            {
                                // Looks for the total row, the one whose commodity number is
                                // GlobalConstants.baseChiCangTotal, to decide where the new row
                                // goes.
                                var totalHoldDisp = (BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList).FirstOrDefault(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal); // 合计数据
                                lock (BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList)
                                {
                                    // With no total row the new row goes first. Otherwise it goes
                                    // at index 1, so a total row at index 0 stays at the head.
                                    if (totalHoldDisp == null)
                                    {
                                        BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList.Insert(0, holdDisp);
                                    }
                                    else
                                    {
                                        BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList.Insert(1, holdDisp);
                                    }
                                }

                                GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal(); // 增加行情请求
                            }));
                }

                // Listeners of OnUpdateHoldRecord are told the StockSGQ trade type changed. The
                // null check skips the call when nobody has subscribed.
                if (GlobalEvents.OnUpdateHoldRecord != null)
                {
                    GlobalEvents.OnUpdateHoldRecord(this, BaseLib.TradeType.StockSGQ);
                }

                // Every open FenneLio.FormPicMinute in NeedMarketFormList redraws its hold line
                // and its order line for this stock. stockInfo was looked up before the update and
                // may be null.
                foreach (FormInterface marketForm in GlobalValues.NeedMarketFormList.Values)
                {
                    if (marketForm is FenneLio.FormPicMinute)
                    {
                        (marketForm as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
                        (marketForm as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);
                    }
                }

            }
            catch (Exception err)
            {
                // The exception is only logged. Changes already made to the row or the list before
                // the failure stay in place.
                GlobalFunctions.logException(err);
            }
        }


        /// <summary>
        /// Same flow as the StockSGXQ handler, but the TradeDataInfo holding the hold list is
        /// chosen by the message's exchangeCode. The event reports that instance's TradeType.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusStock(NetInfo obj)
        {
            try
            {
                // The indexer picks the per-exchange trade data. Its list is used for the lookup,
                // the removal and the insertion below.
                TradeDataInfo tradeTataInfo = TradeDataManager.Instance[obj.exchangeCode];

                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                responseInfo.MyReadString(obj.infoT);

                // Finds the existing row by commodity number, without taking the lock.
                var holdDisp = tradeTataInfo.ChiCangDataList.Where(p => p.FCommodityNo == responseInfo.FCommodityNo).FirstOrDefault();
                var stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);

                bool isCreate = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    isCreate = true;
                }

                updateHoldDisplayInfoByHoldResponseInfoStockHK(holdDisp, responseInfo);

                // Same closed-position rule: both total volumes parse to zero, so the row is
                // removed on the UI thread and nothing else runs.
                if (GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0 && GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)
                {
                        main.Invoke(new Action(() =>
                                    {
                                        lock (tradeTataInfo.ChiCangDataList)
                                        {
                                            tradeTataInfo.ChiCangDataList.Remove(holdDisp);
                                        }
                                    }));
                    return;
                }

                if (isCreate)
                {
                    main.Invoke(new Action(() =>
                            {
                                // The total row is looked up in this exchange's list so that a new
                                // row lands just below it.
                                var totalHoldDisp = tradeTataInfo.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal); // 合计数据
                                lock (tradeTataInfo.ChiCangDataList)
                                {
                                    if (totalHoldDisp == null)
                                    {
                                        // Index 0 is used only when this exchange's list has no
                                        // total row.
                                        tradeTataInfo.ChiCangDataList.Insert(0, holdDisp);
                                    }
                                    else
                                    {
                                        tradeTataInfo.ChiCangDataList.Insert(1, holdDisp);
                                    }
                                }

                                GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal(); // 增加行情请求
                            }));
                }

                if (GlobalEvents.OnUpdateHoldRecord != null)
                {
                    // The event carries tradeTataInfo.TradeType, so listeners refresh only the
                    // trade type whose list changed.
                    GlobalEvents.OnUpdateHoldRecord(this, tradeTataInfo.TradeType);
                }

                // Minute-chart forms redraw their hold and order lines after every kept update,
                // not only after an insertion.
                foreach (FormInterface marketForm in GlobalValues.NeedMarketFormList.Values)
                {
                    if (marketForm is FenneLio.FormPicMinute)
                    {
                        (marketForm as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
                        (marketForm as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);
                    }
                }

            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }


        /// <summary>
        /// Copies a pushed hold status into a display row, turning numbers into strings and
        /// formatting money and price. It then asks any open trade forms registered under keys
        /// 1002, 1022 and 1044 to recompute their quantity limits. Both hold handlers call it.
        /// </summary>
        public void updateHoldDisplayInfoByHoldResponseInfoStockHK(HoldInfoDispStockHK holdDisp, HoldResponseInfoStock responseInfo)
        {
            try
            {
                    // status works as a sequence number. A stored 7 with an incoming 5 is logged
                    // and ignored. An incoming 7 or 8 passes, so an equal number is applied again.
                    if (holdDisp.status > responseInfo.status)
                    {
                        GlobalFunctions.logOperation("当前持仓顺序号比收到数据的顺序号大，无需处理！currNo=" + holdDisp.status + "; receivedNo=" + responseInfo.status);
                        return;
                    }

                    // The new sequence number is stored first, so later messages are checked
                    // against it.
                    holdDisp.status = responseInfo.status;
                    holdDisp.FCanTradeVol = responseInfo.FCanTradeVol.ToString();
                    holdDisp.FClientNo = responseInfo.FClientNo;
                    // When the stock's quote object is not found, dotLen stays 0 and the name and
                    // currency fields keep whatever the row already had, or their defaults for a
                    // new row.
                    var stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                    int dotLen = 0;
                    if (stockInfo != null)
                    {
                        holdDisp.FCommodityName = stockInfo.name;
                        // getDotLen picks the decimal count from the last trade price and sets the
                        // precision of the hold price below.
                        dotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                        holdDisp.currencyName = stockInfo.currencyName;
                        holdDisp.currencyNo = stockInfo.currencyNo;
                    }

                    holdDisp.FCommodityNo = responseInfo.FCommodityNo;
                    holdDisp.FDirect = getHoldDirectByCode(responseInfo.FDirect);
                    holdDisp.Direction = GlobalFunctions.GetBuySellDirection(responseInfo.FDirect);
                    holdDisp.FExchangeNo = responseInfo.FExchangeNo;
                    // Profit and money totals use the global GlobalValues.moneyDotLen, not the
                    // stock's own precision.
                    holdDisp.FFlatProfit = GlobalFunctions.getFormatMoney(responseInfo.FFlatProfit.ToString(), GlobalValues.moneyDotLen);
                    holdDisp.FFrozenVol = responseInfo.FFrozenVol.ToString();
                    holdDisp.FHkexT1 = responseInfo.FHkexT1.ToString();
                    holdDisp.FHkexT2 = responseInfo.FHkexT2.ToString();
                    holdDisp.FHkexT3 = responseInfo.FHkexT3.ToString();
                    // The hold price gets two more decimals than the stock's precision. For
                    // example, a dotLen of 3 gives 5 decimals, and a missing quote object gives 2.
                    holdDisp.FHoldPrice = GlobalFunctions.getFormatMoney(responseInfo.FHoldPrice.ToString(), dotLen + 2);
                    // Hold volume is computed from the totals, not taken from
                    // responseInfo.FHoldVol. For example, total buy 1000 and total sell 400 give
                    // "600".
                    holdDisp.FHoldVol = (responseInfo.FTotalBuyVol - responseInfo.FTotalSellVol).ToString();
                    holdDisp.FOpenDate = GlobalFunctions.nvl(responseInfo.FOpenDate);
                    // An open date made of a date part and a time part split by one space keeps
                    // only the date, with slashes turned into dashes, so "YYYY/MM/DD hh:mm:ss"
                    // becomes "YYYY-MM-DD". A value with no space or with several spaces is kept
                    // unchanged, slashes included.
                    var areas = holdDisp.FOpenDate.Split(new char[]{' '});
                    if (areas.Length == 2)
                    {
                        holdDisp.FOpenDate = areas[0].Replace("/", "-");
                    }
                    holdDisp.FTodayBuyVol = responseInfo.FTodayBuyVol.ToString();
                    holdDisp.FTotalBuyMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalBuyMoney.ToString(), GlobalValues.moneyDotLen);
                    holdDisp.FTotalBuyVol = responseInfo.FTotalBuyVol.ToString();
                    holdDisp.FTotalSellMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalSellMoney.ToString(), GlobalValues.moneyDotLen);
                    holdDisp.FTotalSellVol = responseInfo.FTotalSellVol.ToString();
                    // A flat position shows a hold price of "0" instead of the formatted value
                    // above. This check must run after FHoldVol is set.
                    if (GlobalFunctions.PaseInt(holdDisp.FHoldVol) == 0)
                    {
                        holdDisp.FHoldPrice = "0";
                    }

                    holdDisp.FUnsettleVol = responseInfo.FUnsettleVol.ToString();
                    holdDisp.FSettledVol = responseInfo.FSettledVol.ToString();
                    holdDisp.FSellFrozenMoney = responseInfo.FSellFrozenMoney;

                    // The form under key 1002 is refreshed after a one-second sleep on a pool
                    // thread, so this caller is not held up. BeginInvoke then queues the refresh
                    // on the UI thread without waiting.
                    if (GlobalFunctions.FormIsExist(1002))
                    {
                        Task task = new Task(() =>
                                {
                                    Thread.Sleep(1000);
                                    main.BeginInvoke(new Action(() =>
                                                              {
                                                                  // The form is checked again because it may have
                                                                  // closed during the one-second delay.
                                                                  if (GlobalFunctions.FormIsExist(1002))
                                                                  {
                                                                      ((GlobalFunctions.getFormByFormKey(1002) as VelnoVik.FormTradeStockHK))
                                                                          .updateMaxSaleQuantity();
                                                                  }
                                                              }));
                                });
                        task.Start();
                    }

                    // The form under key 1022 is refreshed at once. main.Invoke blocks the caller
                    // until the UI thread finishes updateMaxOrderQuantity.
                    if (GlobalFunctions.FormIsExist(1022))
                    {
                        main.Invoke(new Action(() =>
                                    {
                                        ((GlobalFunctions.getFormByFormKey(1022) as VelnoVik.FormTradeStockHKOld))
                                            .updateMaxOrderQuantity();
                                    }));
                    }

                    // The presence check uses key 1044, while the form is fetched through
                    // FormTradeStockNew.FORM_KEY and refreshed at once on the UI thread.
                    if (GlobalFunctions.FormIsExist(1044))
                    {
                        main.Invoke(new Action(() =>
                        {
                            ((GlobalFunctions.getFormByFormKey(VelnoVik.FormTradeStockNew.FORM_KEY) as VelnoVik.FormTradeStockNew))
                                .updateMaxOrderQuantity();
                        }));
                    }
            }
            catch (Exception err)
            {
                // Any failure is logged and swallowed, so the row may be left only partly updated.
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Variant of the HK update with the same sequence guard. It fixes the exchange to "NASD",
        /// logs when the quote object is missing, and refreshes forms under keys 1016 and 1024.
        /// </summary>
        public void updateHoldDisplayInfoByHoldResponseInfoStockAM(HoldInfoDispStockHK holdDisp, HoldResponseInfoStock responseInfo)
        {
            try
            {
                // Out-of-order messages, where the stored status is larger than the received one,
                // are logged and skipped, just as in the HK variant.
                if (holdDisp.status > responseInfo.status)
                {
                    GlobalFunctions.logOperation("当前持仓顺序号比收到数据的顺序号大，无需处理！currNo=" + holdDisp.status + "; receivedNo=" + responseInfo.status);
                    return;
                }

                holdDisp.status = responseInfo.status;
                holdDisp.FCanTradeVol = responseInfo.FCanTradeVol.ToString();
                holdDisp.FClientNo = responseInfo.FClientNo;
                var stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                int dotLen = 0;
                if (stockInfo != null)
                {
                    holdDisp.FCommodityName = stockInfo.name;
                    dotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    holdDisp.currencyNo = stockInfo.currencyNo;
                }
                else
                {
                    // Unlike the HK variant, a missing quote object is logged. Name and currency
                    // stay unchanged and the hold price falls back to 2 decimals.
                    GlobalFunctions.logOperation("当前持仓的行情对象找不到！currNo=" + holdDisp.status + "; FCommodityNo=" + responseInfo.FCommodityNo);
                }

                holdDisp.FCommodityNo = responseInfo.FCommodityNo;
                holdDisp.FDirect = getHoldDirectByCode(responseInfo.FDirect);
                holdDisp.Direction = GlobalFunctions.GetBuySellDirection(responseInfo.FDirect);
                // The exchange number is set to "NASD" whatever responseInfo.FExchangeNo holds.
                holdDisp.FExchangeNo = "NASD";
                holdDisp.FFlatProfit = GlobalFunctions.getFormatMoney(responseInfo.FFlatProfit.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FFrozenVol = responseInfo.FFrozenVol.ToString();
                holdDisp.FHkexT1 = responseInfo.FHkexT1.ToString();
                holdDisp.FHkexT2 = responseInfo.FHkexT2.ToString();
                holdDisp.FHkexT3 = responseInfo.FHkexT3.ToString();
                holdDisp.FHoldPrice = GlobalFunctions.getFormatMoney(responseInfo.FHoldPrice.ToString(), dotLen + 2);
                // Hold volume equals total buy minus total sell. For example, 300 and 100 give
                // "200".
                holdDisp.FHoldVol = (responseInfo.FTotalBuyVol - responseInfo.FTotalSellVol).ToString();
                holdDisp.FOpenDate = GlobalFunctions.nvl(responseInfo.FOpenDate);
                var areas = holdDisp.FOpenDate.Split(new char[]{' '});
                if (areas.Length == 2)
                {
                    holdDisp.FOpenDate = areas[0].Replace("/", "-");
                }
                holdDisp.FTodayBuyVol = responseInfo.FTodayBuyVol.ToString();
                holdDisp.FTotalBuyMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalBuyMoney.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FTotalBuyVol = responseInfo.FTotalBuyVol.ToString();
                holdDisp.FTotalSellMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalSellMoney.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FTotalSellVol = responseInfo.FTotalSellVol.ToString();
                // This variant sets no settled volume and does not reset the hold price to "0"
                // when the hold volume is zero.
                holdDisp.FUnsettleVol = responseInfo.FUnsettleVol.ToString();               
                holdDisp.FSellFrozenMoney = responseInfo.FSellFrozenMoney;

                // The form under key 1016 gets the same delayed refresh: a one-second sleep on a
                // pool thread, then a UI-thread call only if the form still exists.
                if (GlobalFunctions.FormIsExist(1016))
                {
                    var task = new Task(() => {
                        Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() => {
                            if (GlobalFunctions.FormIsExist(1016))
                            {
                                (GlobalFunctions.getFormByFormKey(1016) as VelnoVik.FormTradeStockAM).updateMaxSaleQuantity();
                            }
                        }));
                    });
                    task.Start();
                }                         
                // The form under key 1024 is refreshed at once through a blocking main.Invoke.
                if (GlobalFunctions.FormIsExist(1024))
                {
                    main.Invoke(new Action(() =>
                    {
                        (GlobalFunctions.getFormByFormKey(1024) as VelnoVik.FormTradeStockAMOld).updateMaxOrderQuantity();
                    }));
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Variant with no sequence-number guard, so every call overwrites the row whatever its
        /// order. It writes no T3, currency or settlement fields.
        /// </summary>
        public void updateHoldDisplayInfoByHoldResponseInfoStockCN(HoldInfoDispStockHK holdDisp, HoldResponseInfoStock responseInfo)
        {
            try
            {
                holdDisp.FCanTradeVol = responseInfo.FCanTradeVol.ToString();
                holdDisp.FClientNo = responseInfo.FClientNo;
                var stockInfo = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                int dotLen = 0;
                if (stockInfo != null)
                {
                    holdDisp.FCommodityName = stockInfo.name;
                    dotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                }

                holdDisp.FCommodityNo = responseInfo.FCommodityNo;
                holdDisp.FDirect = getHoldDirectByCode(responseInfo.FDirect);
                holdDisp.Direction = GlobalFunctions.GetBuySellDirection(responseInfo.FDirect);
                holdDisp.FExchangeNo = responseInfo.FExchangeNo;
                holdDisp.FFlatProfit = GlobalFunctions.getFormatMoney(responseInfo.FFlatProfit.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FFrozenVol = responseInfo.FFrozenVol.ToString();
                holdDisp.FHkexT1 = responseInfo.FHkexT1.ToString();
                holdDisp.FHkexT2 = responseInfo.FHkexT2.ToString();
                holdDisp.FHoldPrice = GlobalFunctions.getFormatMoney(responseInfo.FHoldPrice.ToString(), dotLen + 2);
                // Here the hold volume is taken straight from responseInfo.FHoldVol instead of
                // being computed as total buy minus total sell.
                holdDisp.FHoldVol = responseInfo.FHoldVol.ToString();
                holdDisp.FOpenDate = GlobalFunctions.nvl(responseInfo.FOpenDate);
                var areas = holdDisp.FOpenDate.Split(new char[] { ' ' });
                if (areas.Length == 2)
                {
                    holdDisp.FOpenDate = areas[0].Replace("/", "-");
                }
                holdDisp.FTodayBuyVol = responseInfo.FTodayBuyVol.ToString();
                holdDisp.FTotalBuyMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalBuyMoney.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FTotalBuyVol = responseInfo.FTotalBuyVol.ToString();
                holdDisp.FTotalSellMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalSellMoney.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FTotalSellVol = responseInfo.FTotalSellVol.ToString();

                // The form under key 1010 gets its maximum sale quantity recomputed one second
                // later on the UI thread, if it is still open then.
                if (GlobalFunctions.FormIsExist(1010))
                {
                    Task task = new Task(() =>
                    {
                        Thread.Sleep(1000);
                        main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1010))
                            {
                                ((GlobalFunctions.getFormByFormKey(1010) as VelnoVik.FormTradeStockCN))
                                    .updateMaxSaleQuantity();
                            }
                        }));
                    });
                    task.Start();
                }


            }
            catch (Exception err)
            {
                // Errors are logged only. Fields assigned before the failure keep their new
                // values.
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Fills a hold row for spot products. It uses the spot-gold quote lookup, has no sequence
        /// guard, and refreshes no forms.
        /// </summary>
        public void updateHoldDisplayInfoByHoldResponseInfoSpot(HoldInfoDispStockHK holdDisp, HoldResponseInfoStock responseInfo)
        {
            try
            {
                holdDisp.FCanTradeVol = responseInfo.FCanTradeVol.ToString();
                holdDisp.FClientNo = responseInfo.FClientNo;
                // The name and precision come from getStockInfoSpotGold. If it returns null, the
                // name is untouched and the hold price gets 2 decimals.
                var stockInfo = GlobalFunctions.getStockInfoSpotGold(responseInfo.FCommodityNo);
                int dotLen = 0;
                if (stockInfo != null)
                {
                    holdDisp.FCommodityName = stockInfo.name;
                    dotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                }

                holdDisp.FCommodityNo = responseInfo.FCommodityNo;
                holdDisp.FDirect = getHoldDirectByCode(responseInfo.FDirect);
                holdDisp.Direction = GlobalFunctions.GetBuySellDirection(responseInfo.FDirect);
                holdDisp.FExchangeNo = responseInfo.FExchangeNo;
                holdDisp.FFlatProfit = GlobalFunctions.getFormatMoney(responseInfo.FFlatProfit.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FFrozenVol = responseInfo.FFrozenVol.ToString();
                holdDisp.FHkexT1 = responseInfo.FHkexT1.ToString();
                holdDisp.FHkexT2 = responseInfo.FHkexT2.ToString();
                holdDisp.FHoldPrice = GlobalFunctions.getFormatMoney(responseInfo.FHoldPrice.ToString(), dotLen + 2);
                // The hold volume is copied from the response, not derived from the buy and sell
                // totals.
                holdDisp.FHoldVol = responseInfo.FHoldVol.ToString();
                holdDisp.FOpenDate = GlobalFunctions.nvl(responseInfo.FOpenDate);
                var areas = holdDisp.FOpenDate.Split(new char[] { ' ' });
                if (areas.Length == 2)
                {
                    holdDisp.FOpenDate = areas[0].Replace("/", "-");
                }
                holdDisp.FTodayBuyVol = responseInfo.FTodayBuyVol.ToString();
                holdDisp.FTotalBuyMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalBuyMoney.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FTotalBuyVol = responseInfo.FTotalBuyVol.ToString();
                holdDisp.FTotalSellMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalSellMoney.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FTotalSellVol = responseInfo.FTotalSellVol.ToString();
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }


        /// <summary>
        /// Applies an order status push to the stored order found by exchange and order number.
        /// Market-maker orders also get their fill details copied into the linked fill record.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatusStockHK(NetInfo obj)
        {
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                responseInfo.MyReadString(obj.infoT);

                // The lookup key is the response's exchange number, the split char, then the order
                // number.
                var weituo = GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);

                if (weituo != null)
                {
                   
                    var stockInfo = GlobalFunctions.getStockInfoStockHK(weituo.code);
                    // For example, a money precision of 2 from getMoneyDotLength gives a dotLen of
                    // 4, which is passed on to updateWeituoInfoByOrderStatusInfo.
                    int dotLen = GlobalFunctions.getMoneyDotLength(stockInfo, 0) + 2; // +2，主要用于新一代API投资盈亏显示会带精度小数位（2012-12-26）

                    // The order record is updated first, because the fill copy below reads
                    // orderNo, systemNo, the fee, the average price and the filled count from it.
                    updateWeituoInfoByOrderStatusInfo(responseInfo, stockInfo, weituo, dotLen);


                    // Fills are copied only for orders with a strategy id whose local number
                    // starts with the market-maker prefix.
                    if (!GlobalFunctions.isNull(weituo.strategyId)
                       && weituo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                    {

                        // The strategy id must split on '~' into exactly two parts. The second
                        // part names the maker that GetMaker looks up, and with no maker found
                        // nothing is copied.
                        var temp = weituo.strategyId.Split('~');
                        if (temp.Length == 2)
                        {
                            var mk = ValneNia.CommonFunction.GetMaker(temp[1]);

                            if (mk != null)
                            {

                                // The fill record is searched first among filled records, then
                                // among waiting ones, by the order's local number. Only the first
                                // match is updated.
                                var fill = GlobalValues.listFilledFutureStock.FirstOrDefault(p => p.stockLocalNo == weituo.localNo);

                                if (fill != null)
                                {
                                    fill.stockOrderNo = weituo.orderNo;
                                    fill.stockSystemNo = weituo.systemNo;
                                    fill.stockFilledFee = weituo.shouxufei;
                                    fill.stockFilledPriceAvg = weituo.okAdvPrice;
                                    fill.stockFilledVol = weituo.okNumber;
                                }
                                else
                                {
                                    fill = GlobalValues.listWaitFilledFuture.FirstOrDefault(p => p.stockLocalNo == weituo.localNo);
                                    if (fill != null)
                                    {
                                        fill.stockOrderNo = weituo.orderNo;
                                        fill.stockSystemNo = weituo.systemNo;
                                        fill.stockFilledFee = weituo.shouxufei;
                                        fill.stockFilledPriceAvg = weituo.okAdvPrice;
                                        fill.stockFilledVol = weituo.okNumber;
                                    }
                                }
                            }


                        }
                    }

                }
                else
                {
                    // An order that is not yet known is put back on receiveDataQueue, so the same
                    // message is handled again later, for example once the order record exists.
                    main.frontServerObj.receiveDataQueue.Enqueue(obj);
                    GlobalFunctions.logOperation("没找到委托数据exchangeno=" + responseInfo.exchangeNo + "；orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }


        /// <summary>
        /// Same flow as the HK order handler, but the lookup key is built from the message's
        /// exchangeCode rather than the parsed exchange number.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatusStockAM(NetInfo obj)
        {
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                responseInfo.MyReadString(obj.infoT);

                // The key joins obj.exchangeCode, the split char and the order number.
                var weituo = GlobalFunctions.getWeituoInfoByOrderNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);

                if (weituo != null)
                {

                    var stockInfo = GlobalFunctions.getStockInfoStockHK(weituo.code);
                    int dotLen = GlobalFunctions.getMoneyDotLength(stockInfo, 0) + 2; // +2，主要用于新一代API投资盈亏显示会带精度小数位（2012-12-26）

                    updateWeituoInfoByOrderStatusInfo(responseInfo, stockInfo, weituo, dotLen);

                    // The market-maker fill copy matches the HK handler: there must be a strategy
                    // id, the local-number prefix, two '~' parts and a maker found by GetMaker.
                    if (!GlobalFunctions.isNull(weituo.strategyId)
                       && weituo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                    {

                        var temp = weituo.strategyId.Split('~');
                        if (temp.Length == 2)
                        {
                            var mk = ValneNia.CommonFunction.GetMaker(temp[1]);

                            if (mk != null)
                            {

                                // Filled records are searched before waiting ones, and the copied
                                // fields come from the order record that was just updated.
                                var fill = GlobalValues.listFilledFutureStock.FirstOrDefault(p => p.stockLocalNo == weituo.localNo);

                                if (fill != null)
                                {
                                    fill.stockOrderNo = weituo.orderNo;
                                    fill.stockSystemNo = weituo.systemNo;
                                    fill.stockFilledFee = weituo.shouxufei;
                                    fill.stockFilledPriceAvg = weituo.okAdvPrice;
                                    fill.stockFilledVol = weituo.okNumber;
                                }
                                else
                                {
                                    fill = GlobalValues.listWaitFilledFuture.FirstOrDefault(p => p.stockLocalNo == weituo.localNo);
                                    if (fill != null)
                                    {
                                        fill.stockOrderNo = weituo.orderNo;
                                        fill.stockSystemNo = weituo.systemNo;
                                        fill.stockFilledFee = weituo.shouxufei;
                                        fill.stockFilledPriceAvg = weituo.okAdvPrice;
                                        fill.stockFilledVol = weituo.okNumber;
                                    }
                                }
                            }


                        }
                    }
                    
                }
                else
                {
                    // The unmatched message goes back on the receive queue. The log line records
                    // the parsed exchange number.
                    main.frontServerObj.receiveDataQueue.Enqueue(obj);
                    GlobalFunctions.logOperation("没找到委托数据exchangeno=" + responseInfo.exchangeNo + "；orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Order status handler that only updates the stored order. It has no market-maker fill
        /// step.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatusStockCN(NetInfo obj)
        {
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                responseInfo.MyReadString(obj.infoT);

                // The key is the parsed exchange number, the split char and the order number, as
                // in the HK handler.
                var weituo = GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);

                if (weituo != null)
                {

                    var stockInfo = GlobalFunctions.getStockInfoStockHK(weituo.code);
                    // Same precision rule: the stock's money decimals plus 2.
                    int dotLen = GlobalFunctions.getMoneyDotLength(stockInfo, 0) + 2; // +2，主要用于新一代API投资盈亏显示会带精度小数位（2012-12-26）

                    updateWeituoInfoByOrderStatusInfo(responseInfo, stockInfo, weituo, dotLen);

                }
                else
                {
                    // An unknown order is requeued and logged instead of dropped.
                    main.frontServerObj.receiveDataQueue.Enqueue(obj);
                    GlobalFunctions.logOperation("没找到委托数据exchangeno=" + responseInfo.exchangeNo + "；orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
                }
            }
            catch (Exception err)
            {
                // Parse or update failures are logged and the message is not requeued.
                GlobalFunctions.logException(err);
            }
        }
    }
}
