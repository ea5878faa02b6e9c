/*
 * Keeps in-memory lists of working orders in step with incoming order-status reports. There is one
 * method per market list, plus a generic one that picks its list by exchange code. Each report is
 * matched to a list entry by orderNo under a lock on that list. An unknown order whose status is
 * not one of five end statuses is converted with changeWeiTuoToGuaDan and added, a known one is
 * refreshed in place by updateGuadanData, and a report carrying an end status removes the entry.
 * Additions and removals go through main.Invoke, and volume changes per price are published
 * through GlobalEvents.OnUpdateOrderVol.
 */
using BaseLib;
using BaseLib.Bean;
using System;
using System.Linq;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Target of every Invoke call in this file; it has to be set before any of these methods
        /// runs, otherwise the Invoke line throws and the exception is only logged by the
        /// surrounding catch.
        /// </summary>
        private FormMain main;

        /// <summary>
        /// Handles one report for the StockHKEX list; addOrInsertGuaDan is passed through untouched
        /// to addGuaDanInfoStockHK when a new entry is created.
        /// </summary>
        public void updateGuaDanDataByWeituoInfoStockHK(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                // A report without an order number cannot be matched to a list entry, so it is
                // dropped before any lookup.
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                    return;
                GuaDanInfo guadanInfo = null;
                // The lookup holds the list's own lock, the same object that the removal below
                // locks, so a search never runs against a half-finished Remove from another
                // thread.
                lock (TradeDataManager.StockHKEX.GuaDanDataList)
                    guadanInfo = TradeDataManager.StockHKEX.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);

                // The five statuses checked here are the ones this code treats as finished: they
                // never create an entry, and in the else branch they cause removal.
                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    // The new entry is built off the UI path, and only the list insertion is
                    // handed to main.Invoke.
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    main.Invoke(new Action(() =>
                    {
                        addGuaDanInfoStockHK(newGuadanInfo, addOrInsertGuaDan);
                    }));
                    // A new entry is announced with the unfilled remainder computed by
                    // changeWeiTuoToGuaDan, not the full order quantity.
                    BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(newGuadanInfo.restNumber));
                }
                else
                {
                    // Reaching this branch with a non-end status means the lookup found the order,
                    // so guadanInfo is not null when updateGuadanData is called.
                    if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                        && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        updateGuadanData(info, guadanInfo, TradeType.HKEX);
                    }
                    else
                    {
                        // An end status can arrive for an order that was never listed; in that
                        // case no Delete volume is published, since there is no remaining volume
                        // to withdraw.
                        if (guadanInfo != null)
                        {
                            // The Delete uses the entry's stored remainder, i.e. the volume last
                            // announced for it, so the price level drops by exactly what was added
                            // or updated earlier.
                            BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Delete, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                        }
                        // The removal is marshalled through main.Invoke and also takes the list
                        // lock, so it is serialised both with the UI and with the lookups above.
                        main.Invoke(new Action(() =>
                        {
                            lock (TradeDataManager.StockHKEX.GuaDanDataList)
                                TradeDataManager.StockHKEX.GuaDanDataList.Remove(guadanInfo);
                        }));

                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure inside the method is swallowed after logging; callers get no
                // indication that the list or events were not updated.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same flow as the HK method but against the StockNASD list, with NASD as the trade type
        /// passed to updateGuadanData.
        /// </summary>
        public void updateGuaDanDataByWeituoInfoStockAM(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                    return;
                GuaDanInfo guadanInfo = null;
                lock (TradeDataManager.StockNASD.GuaDanDataList)
                    guadanInfo = TradeDataManager.StockNASD.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);

                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    main.Invoke(new Action(() =>
                    {
                        addGuaDanInfoStockAM(newGuadanInfo, addOrInsertGuaDan);
                    }));
                    // Unlike the HK path, the Add here announces info.tradeNumber, the whole order
                    // quantity from the report, rather than the remainder stored on the new entry.
                    BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber));
                }
                else
                {
                    if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                        && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        updateGuadanData(info, guadanInfo, TradeType.NASD);
                    }
                    else
                    {
                        if (guadanInfo != null)
                        {
                            BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Delete, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                        }
                        main.Invoke(new Action(() =>
                        {
                            lock (TradeDataManager.StockNASD.GuaDanDataList)
                                TradeDataManager.StockNASD.GuaDanDataList.Remove(guadanInfo);
                        }));

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same flow against the StockKRX list, adding through addGuaDanInfoStockKRX and tagging
        /// updates with TradeType.KRX.
        /// </summary>
        public void updateGuaDanDataByWeituoInfoStockKRX(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                    return;
                GuaDanInfo guadanInfo = null;
                lock (TradeDataManager.StockKRX.GuaDanDataList)
                    guadanInfo = TradeDataManager.StockKRX.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);

                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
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
                    // Announces the full reported quantity, as the NASD path does.
                    BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber));
                }
                else
                {
                    if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                        && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        updateGuadanData(info, guadanInfo, TradeType.KRX);
                    }
                    else
                    {
                        if (guadanInfo != null)
                        {
                            BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Delete, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                        }
                        main.Invoke(new Action(() =>
                        {
                            lock (TradeDataManager.StockKRX.GuaDanDataList)
                                TradeDataManager.StockKRX.GuaDanDataList.Remove(guadanInfo);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same flow against the StockSGXQ list; note that updates are tagged with TradeType.SGX.
        /// </summary>
        public void updateGuaDanDataByWeituoInfoStockSGXQ(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                    return;
                GuaDanInfo guadanInfo = null;
                lock (TradeDataManager.StockSGXQ.GuaDanDataList)
                    guadanInfo = TradeDataManager.StockSGXQ.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);

                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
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
                    // Announces the full reported quantity, as the NASD path does.
                    BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber));
                }
                else
                {
                    if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                        && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        updateGuadanData(info, guadanInfo, TradeType.SGX);
                    }
                    else
                    {
                        if (guadanInfo != null)
                        {
                            BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Delete, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                        }
                        main.Invoke(new Action(() =>
                        {
                            lock (TradeDataManager.StockSGXQ.GuaDanDataList)
                                TradeDataManager.StockSGXQ.GuaDanDataList.Remove(guadanInfo);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Generic stock variant: instead of a fixed list it resolves the exchange's TradeDataInfo
        /// from info.jiaoyisuo_code and uses that object's list and trade type.
        /// </summary>
        public void updateGuaDanDataByWeituoInfoStock(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                    return;
                // All later steps, the lock, the lookup, the update and the removal, act on this
                // one resolved TradeDataInfo, so a report is only ever matched inside its own
                // exchange's list.
                TradeDataInfo tradeDataInfo = TradeDataManager.Instance[info.jiaoyisuo_code];
                GuaDanInfo guadanInfo = null;
                lock (tradeDataInfo.GuaDanDataList)
                    guadanInfo = tradeDataInfo.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);

                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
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
                    BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber));
                }
                else
                {
                    if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                        && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        // The trade type comes from the resolved exchange data; if it is CTP,
                        // updateGuadanData raises OnOrderingChanged instead of volume events.
                        updateGuadanData(info, guadanInfo, tradeDataInfo.TradeType);
                    }
                    else
                    {
                        if (guadanInfo != null)
                        {
                            BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Delete, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                        }
                        main.Invoke(new Action(() =>
                        {
                            lock (tradeDataInfo.GuaDanDataList)
                                tradeDataInfo.GuaDanDataList.Remove(guadanInfo);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Copies the latest report onto an existing entry and publishes how the resting volume or
        /// price moved. The guadanInfo argument must be non-null; every caller in this file passes
        /// an entry found by the lookup.
        /// </summary>
        public void updateGuadanData(WeiTuoInfo info, GuaDanInfo guadanInfo, TradeType tradetype)
        {
            try
            {
                // Old price and old remainder are captured before any field is overwritten,
                // because the events below need the values the entry had when last announced.
                string oldPrice = guadanInfo.tradePrice;
                int oldVol = GlobalFunctions.PaseInt(guadanInfo.restNumber);
                guadanInfo.status = info.status;
                guadanInfo.okAdvPrice = info.okAdvPrice;
                guadanInfo.okNumber = info.okNumber;
                guadanInfo.tradePrice = info.tradePrice;
                guadanInfo.triggerPrice = info.triggerPrice;
                // This is old remainder minus new remainder, since new remainder is tradeNumber
                // minus okNumber. It must run before restNumber is overwritten on the next lines.
                // Example: stored remainder 10, report tradeNumber 10, okNumber 3 gives 10 - 10 +
                // 3 = 3, and restNumber becomes 7.
                int 差 = GlobalFunctions.PaseInt(guadanInfo.restNumber) - GlobalFunctions.PaseInt(info.tradeNumber) + GlobalFunctions.PaseInt(info.okNumber);
                guadanInfo.tradeNumber = info.tradeNumber;
                guadanInfo.responseInfo = info.responseInfo;
                // The remainder is always recomputed from the report as ordered minus done, not
                // decremented from the old value; e.g. tradeNumber 10 and okNumber 3 store "7".
                guadanInfo.restNumber = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                guadanInfo.shouxufei = info.shouxufei;
                // Only non-CTP types publish per-price volume deltas; CTP entries raise
                // ZDOrderEvent.OnOrderingChanged with the updated entry instead.
                if (tradetype != TradeType.CTP)
                {
                    // If neither the remainder nor the price moved, for example a report that only
                    // changes status or fee, no volume event is raised.
                    if (差 != 0 || oldPrice != guadanInfo.tradePrice)
                    {
                        // On a price change the whole old remainder is withdrawn from the old
                        // price and the new remainder added at the new price. Otherwise only the
                        // difference is withdrawn at the current price, e.g. 3 when the remainder
                        // drops from 10 to 7.
                        if (oldPrice != guadanInfo.tradePrice)
                        {
                            // oldVol is the pre-update remainder, so the old price level loses
                            // exactly what it was last given.
                            BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(oldPrice), BaseLib.ChangeDirection.Delete, GlobalFunctions.getBuySaleByName(info.buySale), oldVol);
                            BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                        }
                        else
                            BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Delete, GlobalFunctions.getBuySaleByName(info.buySale), 差);
                    }
                }
                else
                {
                    // Raised for every CTP update, whether or not volume or price changed.
                    BaseLib.GlobalEvents.ZDOrderEvent.OnOrderingChanged?.Invoke(guadanInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Futures variant working on GlobalValues.GuaDanDataList. Besides OnUpdateOrderVol it
        /// raises ZDOrderEvent.OnOrderingChanged and ZDOrderEvents.OnOrderChanged, whose arguments
        /// carry old and new volume and price.
        /// </summary>
        public void updateGuaDanDataByWeituoInfo(WeiTuoInfo info, string addOrInsertGuaDan = "insert")
        {
            try
            {
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                    return;
                GuaDanInfo guadanInfo = null;
                lock (GlobalValues.GuaDanDataList)
                    guadanInfo = GlobalValues.GuaDanDataList.FirstOrDefault(p => p.orderNo == info.orderNo);

                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                    && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                    && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                    && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                {
                    GuaDanInfo newGuadanInfo = changeWeiTuoToGuaDan(info);
                    main.Invoke(new Action(() =>
                    {
                        // addOrInsertGuaDan is forwarded to addGuaDanInfoFutures inside the
                        // Invoke; the events below fire only after Invoke returns.
                        addGuaDanInfoFutures(newGuadanInfo, addOrInsertGuaDan);
                    }));
                    // The Add announces info.tradeNumber, while the OnOrderChanged below reports
                    // the entry's restNumber as the new volume, so the two can differ when the
                    // report already carries filled volume.
                    BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(info.tradeNumber));
                    BaseLib.GlobalEvents.ZDOrderEvent.OnOrderingChanged?.Invoke(newGuadanInfo);
                    // A new order has only New values set; OldVolume and OldPrice stay at their
                    // defaults.
                    BaseLib.ZDOrderEvents.OnOrderChanged?.Invoke(this, new ZDOrderChangedEventArgs
                    {
                        Order = newGuadanInfo,
                        NewVolume = newGuadanInfo.restNumber.Int(),
                        NewPrice = info.tradePrice.Decimal(),
                    });
                }
                else
                {
                    if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                        && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        // The snapshot is taken before updateGuadanData mutates the same entry, so
                        // OldVolume and OldPrice hold the values from before this report.
                        var oldInfo = new ZDOrderChangedEventArgs
                        {
                            Order = guadanInfo,
                            OldVolume = guadanInfo.restNumber.Int(),
                            OldPrice = guadanInfo.tradePrice.Decimal(),
                        };
                        // Passing CTP makes updateGuadanData raise OnOrderingChanged and skip the
                        // per-price OnUpdateOrderVol events for this list.
                        updateGuadanData(info, guadanInfo, TradeType.CTP);
                        // Computed the same way as the restNumber that updateGuadanData just
                        // stored; e.g. tradeNumber 10 and okNumber 4 give 6.
                        oldInfo.NewVolume = info.tradeNumber.Int() - info.okNumber.Int();
                        oldInfo.NewPrice = info.tradePrice.Decimal();
                        // Raised after the update, so subscribers see the entry already holding
                        // the new values alongside the old ones captured above.
                        BaseLib.ZDOrderEvents.OnOrderChanged?.Invoke(this, oldInfo);
                    }
                    else
                    {
                        if (guadanInfo != null)
                        {
                            // Withdraws the remaining volume at the report's price, read before
                            // the entry leaves the list.
                            BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Delete, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                        }
                        main.Invoke(new Action(() =>
                        {
                            lock (GlobalValues.GuaDanDataList)
                            {
                                GlobalValues.GuaDanDataList.Remove(guadanInfo);
                                // OnOrderingChanged is raised inside the lock and on main's
                                // Invoke, right after the entry is removed, so handlers see the
                                // list without it.
                                BaseLib.GlobalEvents.ZDOrderEvent.OnOrderingChanged?.Invoke(guadanInfo);
                            }
                        }));
                        // Only a listed order gets a removal event; it sets Old values alone and
                        // leaves NewVolume and NewPrice at their defaults.
                        if (guadanInfo != null)
                        {
                            BaseLib.ZDOrderEvents.OnOrderChanged?.Invoke(this, new ZDOrderChangedEventArgs
                            {
                                Order = guadanInfo,
                                OldVolume = guadanInfo.restNumber.Int(),
                                OldPrice = guadanInfo.tradePrice.Decimal(),
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other variants, errors, including those from event handlers run on
                // this thread, are logged and not rethrown.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Variant for the separate GlobalValues.GuaDanDataListIne list. It has no add-or-insert
        /// parameter, and updates are tagged with TradeType.INE, so they publish volume deltas
        /// rather than OnOrderingChanged.
        /// </summary>
        public void updateGuaDanDataINEByWeituoInfo(WeiTuoInfo info)
        {
            try
            {
                if (info == null || GlobalFunctions.isNull(info.orderNo))
                    return;
                GuaDanInfo guadanInfo = null;
                lock (GlobalValues.GuaDanDataListIne)
                    guadanInfo = GlobalValues.GuaDanDataListIne.FirstOrDefault(p => p.orderNo == info.orderNo);

                if (guadanInfo == null && info.status != GlobalConstants.TRADE_STATUS_WANQUAN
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
                    // Like the HK path, the Add announces the new entry's remainder rather than
                    // the reported order quantity.
                    BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Add, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(newGuadanInfo.restNumber));

                }
                else
                {
                    if (info.status != GlobalConstants.TRADE_STATUS_WANQUAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEDAN
                        && info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN
                        && info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                        && info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        // A non-end status here implies the lookup found the entry, as in the
                        // other variants.
                        updateGuadanData(info, guadanInfo, TradeType.INE);
                    }
                    else
                    {
                        if (guadanInfo != null)
                        {
                            BaseLib.GlobalEvents.OnUpdateOrderVol?.Invoke(info.code, GlobalFunctions.PaseDecimal(info.tradePrice), BaseLib.ChangeDirection.Delete, GlobalFunctions.getBuySaleByName(info.buySale), GlobalFunctions.PaseInt(guadanInfo.restNumber));
                        }

                        main.Invoke(new Action(() =>
                        {
                            // Removal takes the same lock as the lookup above, inside main.Invoke.
                            lock (GlobalValues.GuaDanDataListIne)
                                GlobalValues.GuaDanDataListIne.Remove(guadanInfo);
                        }));

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
