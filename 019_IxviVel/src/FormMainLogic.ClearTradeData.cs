/*
 * Empties the in-memory trade caches for one market at a time, so that the market can start from
 * empty lists. Each method clears lists held in GlobalValues or TradeDataManager, locking each
 * list on itself only for its own Clear. It then walks the three shared order dictionaries,
 * weituoDataDicLocal, weituoDataDicOrderNo and weituoDataDicSystemNo, and removes only that
 * market's entries. The futures methods pick entries by looking up the instrument's MarketType,
 * while the stock and spot methods match the order's localNo prefix. Each method logs and swallows
 * any exception, so a throw partway leaves the later steps of that method undone.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

using System.Net.Sockets;
using System.Windows;
using WPFFiveTen;
using DevExpress.XtraGrid.Columns;
using System.Windows.Controls;
using Chart;
using DevExpress.XtraEditors.Controls;
using SystemLogin;
using DevExpress.XtraEditors;
using CommonFunction;
using GroupTradeLib;

namespace IxviVel
{
    public partial class FormMainLogic
    {
        /// <summary>
        /// Clears the FuturesOut caches: the plain and "Ine" variants of the ZiJin, ChiCang,
        /// ChengJiao, WeiTuo and GuaDan lists, plus several detail and total lists. It then drops
        /// the FuturesOut orders from all three order dictionaries. The method is not atomic as a
        /// whole, so another thread can see some lists already empty and others still filled.
        /// </summary>
        public void clearTradeDataFuturesOut()
        {
            try
            {
                // Each list is locked on itself just for its Clear, so code that locks the same
                // list never sees it half-cleared, but no lock spans two lists.
                lock (GlobalValues.ZiJinDataList)
                {
                    GlobalValues.ZiJinDataList.Clear();
                }
                lock (GlobalValues.ZiJinDataINEList)
                {
                    GlobalValues.ZiJinDataINEList.Clear();
                }
                lock (GlobalValues.ChiCangDataList)
                {
                    GlobalValues.ChiCangDataList.Clear();
                }
                // This call has no lock here. It runs after ChiCangDataList is cleared and before
                // chicangTotalList.
                TradeDataManager.Futures.ClearHolds();
                lock (GlobalValues.chicangTotalList)
                {
                    GlobalValues.chicangTotalList.Clear();
                }
                lock (GlobalValues.ChiCangDetailDataList)
                {
                    GlobalValues.ChiCangDetailDataList.Clear();
                }
                lock (GlobalValues.holdDetailList)
                {
                    GlobalValues.holdDetailList.Clear();
                }
                lock (GlobalValues.ChiCangDataListIne)
                {
                    GlobalValues.ChiCangDataListIne.Clear();
                }
                lock (GlobalValues.ChengJiaoDetailDataList)
                {
                    GlobalValues.ChengJiaoDetailDataList.Clear();
                }
                lock (GlobalValues.TiaoqiDetailDataList)
                {
                    GlobalValues.TiaoqiDetailDataList.Clear();
                }
                lock (GlobalValues.ChengJiaoDataList)
                {
                    GlobalValues.ChengJiaoDataList.Clear();
                }
                lock (GlobalValues.ChengJiaoDataListDetailIne)
                {
                    GlobalValues.ChengJiaoDataListDetailIne.Clear();
                }
                lock (GlobalValues.WeiTuoDataList)
                {
                    GlobalValues.WeiTuoDataList.Clear();
                }
                lock (GlobalValues.WeiTuoDataListIne)
                {
                    GlobalValues.WeiTuoDataListIne.Clear();
                }
                lock (GlobalValues.GuaDanDataList)
                {
                    GlobalValues.GuaDanDataList.Clear();
                }
                lock (GlobalValues.GuaDanDataListIne)
                {
                    GlobalValues.GuaDanDataListIne.Clear();
                }
                lock (GlobalValues.yingsunsetDataList)
                {
                    GlobalValues.yingsunsetDataList.Clear();
                }
                lock (GlobalValues.conditionDataList)
                {
                    GlobalValues.conditionDataList.Clear();
                }

                // The same order can sit in all three dictionaries under different keys, so each
                // one is filtered separately. If the instrument lookup returns null, the entry is
                // kept, because the market cannot be decided.
                foreach (var item in GlobalValues.weituoDataDicLocal)
                {
                    // The market comes from the instrument found by the order's code and exchange
                    // code, not from anything stored on the order.
                    var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(item.Value.code, item.Value.jiaoyisuo_code);
                    // Example: an order whose instrument has MarketType_FuturesInner fails this
                    // test and survives. Only clearTradeDataFuturesIn removes it.
                    if (stockInfo != null && stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        WeiTuoInfo weituoInfo;
                        // Entries are removed while the dictionary is being enumerated. TryRemove
                        // returns false, and does nothing, if the key is already gone. The removed
                        // value is discarded.
                        GlobalValues.weituoDataDicLocal.TryRemove(item.Key, out weituoInfo);
                    }
                }
                // This repeats the market-type filter for the index keyed by order number.
                foreach (var item in GlobalValues.weituoDataDicOrderNo)
                {
                    var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(item.Value.code, item.Value.jiaoyisuo_code);
                    if (stockInfo != null && stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(item.Key, out weituoInfo);
                    }

                }
                // This repeats the filter for the index keyed by system number. An order missing
                // from one index is simply not met there.
                foreach (var item in GlobalValues.weituoDataDicSystemNo)
                {
                    var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(item.Value.code, item.Value.jiaoyisuo_code);
                    if (stockInfo != null && stockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(item.Key, out weituoInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers cannot tell whether the
                // clear finished.
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Clears the FuturesInner caches: the FuturesCN ZiJin, ChiCang, ChengJiao, WeiTuo and
        /// GuaDan lists. It then removes orders whose instrument resolves to
        /// MarketType_FuturesInner. It leaves every list that clearTradeDataFuturesOut handles
        /// untouched.
        /// </summary>
        public void clearTradeDataFuturesIn()
        {
            try
            {
                lock (GlobalValues.ZiJinDataListFuturesCN)
                {
                    GlobalValues.ZiJinDataListFuturesCN.Clear();
                }
                lock (GlobalValues.ChiCangDataCNList)
                {
                    GlobalValues.ChiCangDataCNList.Clear();
                }
                lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                {
                    GlobalValues.ChengJiaoDetailDataListFuturesCN.Clear();
                }
                lock (GlobalValues.ChengJiaoDataListFuturesCN)
                {
                    GlobalValues.ChengJiaoDataListFuturesCN.Clear();
                }
                lock (GlobalValues.WeiTuoDataListFuturesCN)
                {
                    GlobalValues.WeiTuoDataListFuturesCN.Clear();
                }
                lock (GlobalValues.GuaDanDataListFuturesCN)
                {
                    GlobalValues.GuaDanDataListFuturesCN.Clear();
                }

                // This is the same three-index sweep as in clearTradeDataFuturesOut with the
                // opposite market type, so running both methods removes every order whose
                // instrument lookup succeeds for either market.
                foreach (var item in GlobalValues.weituoDataDicLocal)
                {
                    var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(item.Value.code, item.Value.jiaoyisuo_code);
                    if (stockInfo != null && stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicLocal.TryRemove(item.Key, out weituoInfo);
                    }
                }
                foreach (var item in GlobalValues.weituoDataDicOrderNo)
                {
                    var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(item.Value.code, item.Value.jiaoyisuo_code);
                    if (stockInfo != null && stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(item.Key, out weituoInfo);
                    }
                }
                foreach (var item in GlobalValues.weituoDataDicSystemNo)
                {
                    var stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(item.Value.code, item.Value.jiaoyisuo_code);
                    if (stockInfo != null && stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(item.Key, out weituoInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clears the StockCN caches. Unlike the futures methods, it picks orders by localNo
        /// prefix, so no instrument lookup is needed and entries from other markets are kept
        /// whatever their code.
        /// </summary>
        public void clearTradeDataStockCN()
        {
            try
            {
                lock (GlobalValues.ZiJinDataListStockCN)
                {
                    GlobalValues.ZiJinDataListStockCN.Clear();
                }
                lock (GlobalValues.ChiCangDetailDataListStockCN)
                {
                    GlobalValues.ChiCangDetailDataListStockCN.Clear();
                }
                lock (GlobalValues.ChengJiaoDetailDataListStockCN)
                {
                    GlobalValues.ChengJiaoDetailDataListStockCN.Clear();
                }
                lock (GlobalValues.WeiTuoDataListStockCN)
                {
                    GlobalValues.WeiTuoDataListStockCN.Clear();
                }

                // Example: an order whose localNo begins with STOCKCN_ORDER_LOCALNO_START is
                // removed, and one with the SPOTGOLD or STOCKHK prefix is kept. A null localNo
                // would throw here and jump to the catch.
                foreach (var item in GlobalValues.weituoDataDicLocal)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKCN_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicLocal.TryRemove(item.Key, out weituoInfo);
                    }
                }
                foreach (var item in GlobalValues.weituoDataDicOrderNo)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKCN_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(item.Key, out weituoInfo);
                    }
                }
                foreach (var item in GlobalValues.weituoDataDicSystemNo)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKCN_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(item.Key, out weituoInfo);
                    }
                }
                // GuaDanDataListStockCN is cleared after the dictionary sweep, so an exception
                // during the sweep leaves this list as it was.
                lock (GlobalValues.GuaDanDataListStockCN)
                {
                    GlobalValues.GuaDanDataListStockCN.Clear();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clears the spot caches and the orders whose localNo carries
        /// SPOTGOLD_ORDER_LOCALNO_START. It follows the same step order as clearTradeDataStockCN,
        /// with the GuaDan list cleared last.
        /// </summary>
        public void clearTradeDataSpot()
        {
            try
            {
                lock (GlobalValues.ZiJinDataListSpot)
                {
                    GlobalValues.ZiJinDataListSpot.Clear();
                }
                lock (GlobalValues.ChiCangDetailDataListSpot)
                {
                    GlobalValues.ChiCangDetailDataListSpot.Clear();
                }
                lock (GlobalValues.ChengJiaoDetailDataListSpot)
                {
                    GlobalValues.ChengJiaoDetailDataListSpot.Clear();
                }
                lock (GlobalValues.WeiTuoDataListSpot)
                {
                    GlobalValues.WeiTuoDataListSpot.Clear();
                }
                foreach (var item in GlobalValues.weituoDataDicLocal)
                {
                    // The local index is filtered on the order's localNo. The order-number and
                    // system-number indexes below test each order's localNo against the same prefix.
                    if (item.Value.localNo.StartsWith(GlobalConstants.SPOTGOLD_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicLocal.TryRemove(item.Key, out weituoInfo);
                    }
                }
                foreach (var item in GlobalValues.weituoDataDicOrderNo)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.SPOTGOLD_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(item.Key, out weituoInfo);
                    }
                }
                foreach (var item in GlobalValues.weituoDataDicSystemNo)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.SPOTGOLD_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(item.Key, out weituoInfo);
                    }
                }
                // This list is left uncleared if any of the three sweeps above throws.
                lock (GlobalValues.GuaDanDataListSpot)
                {
                    GlobalValues.GuaDanDataListSpot.Clear();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clears the StockAM data. ZiJinDataListStockAM lives in GlobalValues, but the ChiCang,
        /// ChengJiao, WeiTuo and GuaDan lists cleared here belong to TradeDataManager.StockNASD.
        /// </summary>
        public void clearTradeDataStockAM()
        {
            try
            {
                lock (GlobalValues.ZiJinDataListStockAM)
                {
                    GlobalValues.ZiJinDataListStockAM.Clear();
                }
                lock (TradeDataManager.StockNASD.ChiCangDataList)
                {
                    TradeDataManager.StockNASD.ChiCangDataList.Clear();
                }
                lock (TradeDataManager.StockNASD.ChengJiaoDataList)
                {
                    TradeDataManager.StockNASD.ChengJiaoDataList.Clear();
                }
                lock (TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                {
                    TradeDataManager.StockNASD.ChengJiaoDetailDataList.Clear();
                }
                lock (TradeDataManager.StockNASD.WeiTuoDataList)
                {
                    TradeDataManager.StockNASD.WeiTuoDataList.Clear();
                }

                // Orders are picked by the STOCKAM_ORDER_LOCALNO_START prefix on localNo. Matching
                // keys are dropped from each index in turn.
                foreach (var item in GlobalValues.weituoDataDicLocal)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKAM_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicLocal.TryRemove(item.Key, out weituoInfo);
                    }
                }
                foreach (var item in GlobalValues.weituoDataDicOrderNo)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKAM_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(item.Key, out weituoInfo);
                    }
                }
                foreach (var item in GlobalValues.weituoDataDicSystemNo)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKAM_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(item.Key, out weituoInfo);
                    }
                }
                // As in the other stock methods, the GuaDan list is cleared only after the
                // dictionary sweeps succeed.
                lock (TradeDataManager.StockNASD.GuaDanDataList)
                {
                    TradeDataManager.StockNASD.GuaDanDataList.Clear();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs the four stock-market clears in order. clearTradeDataStockAM and
        /// clearTradeDataStockHK catch and log their own exceptions, so a failure inside either
        /// does not stop the calls that follow.
        /// </summary>
        public void clearTradeDataStock()
        {
            clearTradeDataStockAM();
            clearTradeDataStockKRX();
            clearTradeDataStockHK();
            clearTradeDataStockSGXQ();
        }

        /// <summary>
        /// Clears the StockHK data: ZiJinDataListStockHK from GlobalValues and the
        /// TradeDataManager.StockHKEX lists. It removes orders carrying STOCKHK_ORDER_LOCALNO_START
        /// and finally resets and empties GlobalValues.StockSellMax.
        /// </summary>
        public void clearTradeDataStockHK()
        {
            try
            {
                lock (GlobalValues.ZiJinDataListStockHK)
                {
                    GlobalValues.ZiJinDataListStockHK.Clear();
                }
                lock (TradeDataManager.StockHKEX.ChiCangDataList)
                {
                    TradeDataManager.StockHKEX.ChiCangDataList.Clear();
                }
                lock (TradeDataManager.StockHKEX.ChengJiaoDataList)
                {
                    TradeDataManager.StockHKEX.ChengJiaoDataList.Clear();
                }
                lock (TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                {
                    TradeDataManager.StockHKEX.ChengJiaoDetailDataList.Clear();
                }
                lock (TradeDataManager.StockHKEX.WeiTuoDataList)
                {
                    TradeDataManager.StockHKEX.WeiTuoDataList.Clear();
                }

                // The prefix test on localNo selects HK orders in each of the three indexes in
                // turn.
                foreach (var item in GlobalValues.weituoDataDicLocal)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKHK_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicLocal.TryRemove(item.Key, out weituoInfo);
                    }
                }
                foreach (var item in GlobalValues.weituoDataDicOrderNo)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKHK_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(item.Key, out weituoInfo);
                    }
                }
                foreach (var item in GlobalValues.weituoDataDicSystemNo)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKHK_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo weituoInfo;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(item.Key, out weituoInfo);
                    }
                }
                lock (TradeDataManager.StockHKEX.GuaDanDataList)
                {
                    TradeDataManager.StockHKEX.GuaDanDataList.Clear();
                }
                // FSellMax is zeroed before the list is emptied, so any other code still holding
                // one of these objects reads 0 rather than a stale value. The assignment compiles
                // only because the items are reference types.
                foreach (var item in GlobalValues.StockSellMax)
                {
                    item.FSellMax = 0;
                }
                // Unlike the other lists in this file, StockSellMax is cleared without a lock.
                GlobalValues.StockSellMax.Clear();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
