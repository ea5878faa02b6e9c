/*
 * Keeps per-market lists of resting orders (GuaDanInfo) in step with incoming order reports
 * (WeiTuoInfo). Each public update method picks one list and looks up the entry by orderNo under a
 * lock on that list. It then takes one of three actions: add a converted entry, update the found
 * entry through updateGuadanData, or remove it when the report carries one of five listed
 * statuses. Adds and removes run through main.Invoke. Every change in resting quantity is
 * published through GlobalEvents.OnUpdateOrderVol as an Add or Reduce amount at a price and a side
 * derived from buySale. The GlobalValues.GuaDanDataList version also raises
 * ZDOrderEvent.OnOrderingChanged, and exceptions are logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using BaseLib.Bean;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System.Collections.Concurrent;
using IxviVel;
namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Handles one report for the TradeDataManager.StockHKEX list; the StockAM, StockKRX,
        /// StockSGXQ and generic Stock methods below repeat this flow with another list, add method
        /// and trade type. addOrInsertGuaDan defaults to "insert" and is passed unchanged to
        /// addGuaDanInfoStockHK, which decides its effect.
        /// </summary>
        public void updateGuaDanDataByWeituoInfoStockHK(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                // A report without an order number cannot be matched to an entry, so it is dropped
                // without any event; isNull decides what counts as missing.
                if (info is null || GlobalFunctions.isNull(info.orderNo))
                    return;

                GuaDanInfo guadanInfo = null;
                // The list lock is held only for the search. FirstOrDefault returns the first
                // entry with the same orderNo, or null when there is none, and that null selects
                // the add branch below.
                lock (TradeDataManager.StockHKEX.GuaDanDataList)
                {
                    guadanInfo = TradeDataManager.StockHKEX.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);
                }
                // Three cases: not listed and status outside WANQUAN, YICHEDAN, YICHEYUDAN,
                // ZHILING_FAIL and ZIJIN_LESS means add; listed and outside them means update;
                // status among them means reduce and remove. A report in one of those five
                // statuses for an order that was never listed still reaches the remove branch.
                if (guadanInfo == null
                    && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // The entry is built before the UI call so the same object is both stored by
                    // the add method and read for the event's quantity below.
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    // Only the list change goes through main.Invoke; the Add volume event after it
                    // is raised from the calling thread once the delegate has been handed over.
                    main.Invoke(new Action(() =>
                    {    
                        addGuaDanInfoStockHK(newGuadanInfo, addOrInsertGuaDan);
                    }));
                    // A new order adds its remaining quantity (restNumber) at its price, the
                    // amount later taken off when it leaves the list.
                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(newGuadanInfo.restNumber));
                }
                else if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    var tradeType = TradeType.StockHK;
                    // Reaching this branch means guadanInfo is not null, because a null entry with
                    // the same status test was already taken by the first branch, so
                    // updateGuadanData always gets a listed entry from here.
                    updateGuadanData(info, guadanInfo, tradeType);
                }
                else 
                {
                    // The Reduce amount is the entry's stored restNumber, the quantity still
                    // counted for this order, but the price comes from the new report's tradePrice
                    // rather than from the entry.
                    if (guadanInfo != null)
                    {
                        GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Reduce, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                    }

                    // Removal follows the Reduce event and runs through main.Invoke under the same
                    // list lock. When no entry was found, guadanInfo is null and Remove is still
                    // called with it.
                    main.Invoke(new Action(() =>
                    {
                        lock (TradeDataManager.StockHKEX.GuaDanDataList)
                        {
                            TradeDataManager.StockHKEX.GuaDanDataList.Remove(guadanInfo);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any exception reaching here is logged and swallowed, so callers never see a
                // failure, and steps already done, such as an added entry or a raised event, are
                // not undone.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same flow as the StockHKEX version. The list used is TradeDataManager.StockNASD and the
        /// update is tagged TradeType.StockAM.
        /// </summary>
        public void updateGuaDanDataByWeituoInfoStockAM(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                if (info is null || GlobalFunctions.isNull(info.orderNo))
                    return;

                GuaDanInfo guadanInfo = null;
                lock (TradeDataManager.StockNASD.GuaDanDataList)
                {
                    guadanInfo = TradeDataManager.StockNASD.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);
                }
                if (guadanInfo == null
                    && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // Conversion goes through changeWeiTuoToGuaDan, shared by every version in
                    // this class, so all lists hold entries built the same way from a report.
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    main.Invoke(new Action(() =>
                    {
                        addGuaDanInfoStockAM(newGuadanInfo, addOrInsertGuaDan);
                    }));
                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(newGuadanInfo.restNumber));
                }
                else if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    var tradeType = TradeType.StockAM;
                    updateGuadanData(info, guadanInfo, tradeType);
                }
                else
                {
                    if (guadanInfo != null)
                    {
                        GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Reduce, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                    }

                    main.Invoke(new Action(() =>
                    {
                        lock (TradeDataManager.StockNASD.GuaDanDataList)
                        {
                            TradeDataManager.StockNASD.GuaDanDataList.Remove(guadanInfo);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same flow for TradeDataManager.StockKRX, adding through addGuaDanInfoStockKRX; updates
        /// are tagged TradeType.StockKR, and like every tag other than Futures this yields only
        /// volume events in updateGuadanData.
        /// </summary>
        public void updateGuaDanDataByWeituoInfoStockKRX(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                if (info is null || GlobalFunctions.isNull(info.orderNo))
                    return;

                GuaDanInfo guadanInfo = null;
                lock (TradeDataManager.StockKRX.GuaDanDataList)
                {
                    guadanInfo = TradeDataManager.StockKRX.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);
                }
                if (guadanInfo == null
                    && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    main.Invoke(new Action(() =>
                    {
                        addGuaDanInfoStockKRX(newGuadanInfo, addOrInsertGuaDan);
                    }));
                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(newGuadanInfo.restNumber));
                }
                else if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    var tradeType = TradeType.StockKR;
                    updateGuadanData(info, guadanInfo, tradeType);
                }
                else
                {
                    if (guadanInfo != null)
                    {
                        GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Reduce, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                    }

                    main.Invoke(new Action(() =>
                    {
                        lock (TradeDataManager.StockKRX.GuaDanDataList)
                        {
                            TradeDataManager.StockKRX.GuaDanDataList.Remove(guadanInfo);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same flow for TradeDataManager.StockSGXQ, adding through addGuaDanInfoStockSGXQ and
        /// tagging updates TradeType.StockSGQ.
        /// </summary>
        public void updateGuaDanDataByWeituoInfoStockSGXQ(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                if (info is null || GlobalFunctions.isNull(info.orderNo))
                    return;

                GuaDanInfo guadanInfo = null;
                lock (TradeDataManager.StockSGXQ.GuaDanDataList)
                {
                    guadanInfo = TradeDataManager.StockSGXQ.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);
                }
                if (guadanInfo == null
                    && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    main.Invoke(new Action(() =>
                    {
                        addGuaDanInfoStockSGXQ(newGuadanInfo, addOrInsertGuaDan);
                    }));
                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(newGuadanInfo.restNumber));
                }
                else if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    var tradeType = TradeType.StockSGQ;
                    updateGuadanData(info, guadanInfo, tradeType);
                }
                else
                {
                    if (guadanInfo != null)
                    {
                        GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Reduce, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                    }

                    main.Invoke(new Action(() =>
                    {
                        lock (TradeDataManager.StockSGXQ.GuaDanDataList)
                        {
                            TradeDataManager.StockSGXQ.GuaDanDataList.Remove(guadanInfo);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Market-neutral version: the list and trade type come from the TradeDataManager entry for
        /// the report's jiaoyisuo_code instead of a fixed market, while new entries go through
        /// addGuaDanInfoStock.
        /// </summary>
        public void updateGuaDanDataByWeituoInfoStock(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                if (info is null || GlobalFunctions.isNull(info.orderNo))
                    return;

                // If this lookup yields null, the lock statement below throws
                // ArgumentNullException, the catch logs it, and the report is dropped.
                var tradeDataInfo = TradeDataManager.Instance[info.jiaoyisuo_code];
                GuaDanInfo guadanInfo = null;
                lock (tradeDataInfo.GuaDanDataList)
                {
                    guadanInfo = tradeDataInfo.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);
                }
                if (guadanInfo == null
                    && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    main.Invoke(new Action(() =>
                    {
                        addGuaDanInfoStock(newGuadanInfo, addOrInsertGuaDan);
                    }));
                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(newGuadanInfo.restNumber));
                }
                else if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // The tag is read from the same entry, so an entry whose TradeType is Futures
                    // would also make updateGuadanData raise OnOrderingChanged.
                    var tradeType = tradeDataInfo.TradeType;
                    updateGuadanData(info, guadanInfo, tradeType);
                }
                else
                {
                    if (guadanInfo != null)
                    {
                        GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Reduce, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                    }

                    main.Invoke(new Action(() =>
                    {
                        // This locks the tradeDataInfo list captured before the branches, so
                        // removal applies to the same list the entry was searched in.
                        lock (tradeDataInfo.GuaDanDataList)
                        {
                            tradeDataInfo.GuaDanDataList.Remove(guadanInfo);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies a report to a listed entry in place and publishes the change in resting
        /// quantity. A null guadanInfo would throw on the first read and only be logged. Fields are
        /// overwritten from the report every time, while volume events are raised only when
        /// quantity or price moved.
        /// </summary>
        public void updateGuadanData(WeiTuoInfo info, GuaDanInfo guadanInfo, TradeType tradetype)
        {
            try
            {
                // Old price and old resting quantity must be read before the copies below, because
                // the price-change path reduces the old amount at the old price.
                var oldPrice = guadanInfo.tradePrice;
                var oldVol = GlobalFunctions.PaseInt(guadanInfo.restNumber);
                guadanInfo.status = info.status;
                guadanInfo.okAdvPrice = info.okAdvPrice;
                guadanInfo.okNumber = info.okNumber;
                guadanInfo.tradePrice = info.tradePrice;
                guadanInfo.triggerPrice = info.triggerPrice;
                // okVol must be computed from the old restNumber before restNumber is rewritten
                // below. Since the new restNumber is tradeNumber minus okNumber, okVol equals old
                // rest minus new rest: old rest 10, tradeNumber 10 and okNumber 4 give 10 - 10 + 4
                // = 4 and a new rest of 6; tradeNumber 12 with okNumber 0 gives -2.
                var okVol = GlobalFunctions.PaseInt(guadanInfo.restNumber) - GlobalFunctions.PaseInt(info.tradeNumber) + GlobalFunctions.PaseInt(info.okNumber);
                guadanInfo.tradeNumber = info.tradeNumber;
                guadanInfo.responseInfo = info.responseInfo;
                // The resting quantity is recomputed from the report rather than decremented, so a
                // repeated report with the same numbers leaves it unchanged and yields okVol 0.
                guadanInfo.restNumber = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)) + "";
                guadanInfo.shouxufei = info.shouxufei;
                // Every trade type takes the per-price volume path. TradeType.Futures also raises
                // OnOrderingChanged.
                {
                    // No volume event is raised when both quantity and price are unchanged, as for
                    // a report that only changes status or other copied fields.
                    if (okVol != 0 || oldPrice != guadanInfo.tradePrice)
                    {
                        if (oldPrice != guadanInfo.tradePrice)
                        {
                            // On a price change the whole old amount leaves the old price and the
                            // whole new amount joins the new one: old price 100 with rest 10, then
                            // a report at 101 with tradeNumber 10 and okNumber 4, gives Reduce 10
                            // at 100 and Add 6 at 101.
                            GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(oldPrice), ChangeDirection.Reduce, GlobalFunctions.getBuySaleByName(info.buySale), oldVol);
                            GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                        }
                        else
                        {
                            // With the price unchanged only the drop in resting quantity is taken
                            // off, e.g. Reduce 4 for old rest 10 and new rest 6; a negative okVol
                            // is passed on as it is.
                            GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Reduce, GlobalFunctions.getBuySaleByName(info.buySale), okVol);
                        }
                    }
                }
                // Only the Futures tag raises OnOrderingChanged here, after the volume events and
                // even when none were raised.
                if (tradetype == TradeType.Futures)
                {
                    GlobalEvents.ZDOrderEvent.OnOrderingChanged?.Invoke(guadanInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Version for GlobalValues.GuaDanDataList, adding through addGuaDanInfoFutures. Besides
        /// volume events it raises ZDOrderEvent.OnOrderingChanged on every branch: after an add,
        /// inside updateGuadanData through the Futures tag, and after a removal.
        /// </summary>
        public void updateGuaDanDataByWeituoInfo(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                if (info is null || GlobalFunctions.isNull(info.orderNo))
                    return;

                GuaDanInfo guadanInfo = null;
                lock (GlobalValues.GuaDanDataList)
                {
                    guadanInfo = GlobalValues.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);
                }
                if (guadanInfo == null
                    && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    main.Invoke(new Action(() =>
                    {
                        addGuaDanInfoFutures(newGuadanInfo, addOrInsertGuaDan);
                    }));
                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(newGuadanInfo.restNumber));
                    // Raised from the calling thread with the new entry, after the add delegate
                    // and the Add volume event.
                    GlobalEvents.ZDOrderEvent.OnOrderingChanged?.Invoke(newGuadanInfo);
                }
                else if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // TradeType.Futures makes updateGuadanData raise OnOrderingChanged as well as
                    // per-price volume events.
                    var tradeType = TradeType.Futures;
                    updateGuadanData(info, guadanInfo, tradeType);
                }
                else
                {
                    if (guadanInfo != null)
                    {
                        GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Reduce, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                    }

                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.GuaDanDataList)
                        {
                            GlobalValues.GuaDanDataList.Remove(guadanInfo);
                            // Raised on the main.Invoke delegate while the list lock is still
                            // held, with guadanInfo even when the lookup found nothing and it is
                            // null, so handlers run inside that lock.
                            GlobalEvents.ZDOrderEvent.OnOrderingChanged?.Invoke(guadanInfo);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Version for GlobalValues.GuaDanDataListIne, adding through addGuaDanINEInfoFutures,
        /// which takes no add-or-insert argument. Updates are tagged TradeType.FuturesCNOut, so no
        /// OnOrderingChanged is raised on any branch.
        /// </summary>
        public void updateGuaDanDataINEByWeituoInfo(WeiTuoInfo info)
        {
            try
            {
                if (info is null || GlobalFunctions.isNull(info.orderNo))
                    return;

                GuaDanInfo guadanInfo = null;
                lock (GlobalValues.GuaDanDataListIne)
                {
                    guadanInfo = GlobalValues.GuaDanDataListIne.FirstOrDefault(p => p.orderNo == info.orderNo);
                }
                if (guadanInfo == null
                    && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    main.Invoke(new Action(() =>
                    {
                        addGuaDanINEInfoFutures(newGuadanInfo);
                    }));
                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(newGuadanInfo.restNumber));
                }
                else if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    var tradeType = TradeType.FuturesCNOut;
                    updateGuadanData(info, guadanInfo, tradeType);
                }
                else
                {
                    if (guadanInfo != null)
                    {
                        GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Reduce, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                    }

                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.GuaDanDataListIne)
                        {
                            GlobalValues.GuaDanDataListIne.Remove(guadanInfo);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Version for GlobalValues.GuaDanDataListFuturesCN, tagged TradeType.FuturesInner.
        /// </summary>
        public void updateGuaDanDataInnerByWeituoInfo(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                if (info is null || GlobalFunctions.isNull(info.orderNo))
                    return;

                GuaDanInfo guadanInfo = null;
                lock (GlobalValues.GuaDanDataListFuturesCN)
                {
                    guadanInfo = GlobalValues.GuaDanDataListFuturesCN.FirstOrDefault(p => p.orderNo == info.orderNo);
                }
                // Same status tests as the other versions, but the last branch below also requires
                // guadanInfo, so a report in one of the five statuses for an unlisted order does
                // nothing here.
                if (guadanInfo == null
                    && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    main.Invoke(new Action(() =>
                    {
                        addGuaDanInfoFuturesCN(newGuadanInfo, addOrInsertGuaDan);
                    }));
                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(newGuadanInfo.restNumber));
                }
                else if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    var tradeType = TradeType.FuturesInner;
                    updateGuadanData(info, guadanInfo, tradeType);
                }
                else if (guadanInfo != null)
                {
                    // Reduce and removal happen only for a listed entry, in the same order as
                    // elsewhere: the event first, then removal through main.Invoke under the list
                    // lock.
                    GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), ChangeDirection.Reduce, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));

                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.GuaDanDataListFuturesCN)
                        {
                            GlobalValues.GuaDanDataListFuturesCN.Remove(guadanInfo);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
