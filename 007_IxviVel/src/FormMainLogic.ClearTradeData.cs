/*
 * Empties the in-memory trading caches one market segment at a time, so that segment's funds,
 * positions, fills, orders and pending orders can be reloaded from scratch. Each segment method
 * clears its own lists, locking each list only while it is cleared. It then walks three shared
 * order dictionaries, keyed by local number, order number and system number, and drops only that
 * segment's orders. Futures orders are matched by the market type looked up from their code and
 * exchange, while stock and spot orders are matched by the prefix of their localNo. Each segment
 * method catches and logs its own exceptions, so a failure stops that segment partway without
 * reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WeifenLuo.WinFormsUI.Docking;
using IxviVel.FormOption;
using System.Runtime.Remoting.Messaging;
using CTPInvoke;
using BaseLib;
using UFX_Quote_lib;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;

namespace IxviVel
{
    public partial class FormMainLogic
    {

        /// <summary>
        /// Clears the outer-futures segment, which has more lists than the inner one, including
        /// those with an Ine suffix and the two lists marked below. Steps run in the order written,
        /// and any exception skips every later step, so lists near the end can keep their old rows.
        /// </summary>
        public void clearTradeDataFuturesOut()
        {
            try
            {
                // A thread that locks the same list never sees it half-emptied, but nothing is
                // held across steps. A reader can therefore find some lists already empty and
                // others still full.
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
                //止盈止损
                lock (GlobalValues.yingsunsetDataList)
                {
                    GlobalValues.yingsunsetDataList.Clear();
                }
                //条件单
                lock (GlobalValues.conditionDataList)
                {
                    GlobalValues.conditionDataList.Clear();
                }
                // These two TradeDataManager stores are cleared without a lock, unlike the
                // GlobalValues lists above. clearTradeDataFuturesIn leaves them untouched.
                TradeDataManager.Futures.Clear();

                TradeDataManager.FuturesCNOut.Clear();
                // Entries are removed from the dictionary while it is being enumerated. This
                // relies on its TryRemove being allowed mid-enumeration, as ConcurrentDictionary
                // allows.
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicLocal)
                {
                    // The segment comes from the instrument table, not from the order. If the code
                    // and exchange pair finds no StockInfo, the order stays in the dictionary, and
                    // so does any order whose market type is not outer futures.
                    StockInfo si = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(entry.Value.code, entry.Value.jiaoyisuo_code);
                    if (si != null)
                    {
                        if (si.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            WeiTuoInfo v;
                            GlobalValues.weituoDataDicLocal.TryRemove(entry.Key, out v);
                        }
                    }
                }
                // Each index is tested on its own, so an order listed in several indexes is
                // removed from all of them only if every lookup gives the same market type.
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicOrderNo)
                {
                    StockInfo si = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(entry.Value.code, entry.Value.jiaoyisuo_code);
                    if (si != null)
                    {
                        if (si.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            WeiTuoInfo v;
                            GlobalValues.weituoDataDicOrderNo.TryRemove(entry.Key, out v);
                        }
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicSystemNo)
                {
                    StockInfo si = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(entry.Value.code, entry.Value.jiaoyisuo_code);
                    if (si != null)
                    {
                        if (si.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            WeiTuoInfo v;
                            GlobalValues.weituoDataDicSystemNo.TryRemove(entry.Key, out v);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller sees a normal return even
                // when some collections were not cleared.
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Inner-futures counterpart of clearTradeDataFuturesOut. It clears the FuturesCN lists and
        /// removes orders whose instrument has MarketType_FuturesInner. Outer-futures orders, the
        /// Ine lists and the TradeDataManager futures stores are left in place.
        /// </summary>
        public void clearTradeDataFuturesIn()
        {
            try
            {
                // Only six lists are cleared here, each under its own lock as in the outer-futures
                // method.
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
                // An order whose code and exchange find no StockInfo is kept by this loop and by
                // the outer-futures one, so it survives both futures clears.
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicLocal)
                {
                    StockInfo si = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(entry.Value.code, entry.Value.jiaoyisuo_code);
                    if (si != null)
                    {
                        if (si.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            WeiTuoInfo v;
                            GlobalValues.weituoDataDicLocal.TryRemove(entry.Key, out v);
                        }
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicOrderNo)
                {
                    StockInfo si = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(entry.Value.code, entry.Value.jiaoyisuo_code);
                    if (si != null)
                    {
                        if (si.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            WeiTuoInfo v;
                            GlobalValues.weituoDataDicOrderNo.TryRemove(entry.Key, out v);
                        }
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicSystemNo)
                {
                    StockInfo si = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(entry.Value.code, entry.Value.jiaoyisuo_code);
                    if (si != null)
                    {
                        if (si.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            WeiTuoInfo v;
                            GlobalValues.weituoDataDicSystemNo.TryRemove(entry.Key, out v);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Clears the A-share segment. Unlike the futures methods, it picks orders by the
        /// STOCKCN_ORDER_LOCALNO_START localNo prefix without any instrument lookup, and it clears
        /// the pending-order list only after the three dictionaries.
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
                //a股条件单
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicLocal)
                {
                    // An entry whose localNo is null makes StartsWith throw. The catch then ends
                    // the method, so the remaining dictionaries and the pending-order list keep
                    // their contents.
                    if (entry.Value.localNo.StartsWith(GlobalConstants.STOCKCN_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo v;
                        GlobalValues.weituoDataDicLocal.TryRemove(entry.Key, out v);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicOrderNo)
                {
                    if (entry.Value.localNo.StartsWith(GlobalConstants.STOCKCN_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo v;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(entry.Key, out v);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicSystemNo)
                {
                    if (entry.Value.localNo.StartsWith(GlobalConstants.STOCKCN_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo v;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(entry.Key, out v);
                    }
                }
                // Because this list is cleared after the dictionaries, it keeps its rows whenever
                // a loop above throws.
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
        /// Spot segment, with the same shape and step order as the A-share method but keyed on
        /// SPOTGOLD_ORDER_LOCALNO_START. Orders are chosen purely by that localNo prefix,
        /// regardless of code or exchange.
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
                // An order whose localNo lacks the spot prefix stays here even if it was placed on
                // a spot instrument, because nothing checks the instrument.
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicLocal)
                {
                    if (entry.Value.localNo.StartsWith(GlobalConstants.SPOTGOLD_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo v;
                        GlobalValues.weituoDataDicLocal.TryRemove(entry.Key, out v);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicOrderNo)
                {
                    // The order-number and system-number indexes test the order's localNo too.
                    if (entry.Value.localNo.StartsWith(GlobalConstants.SPOTGOLD_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo v;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(entry.Key, out v);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicSystemNo)
                {
                    if (entry.Value.localNo.StartsWith(GlobalConstants.SPOTGOLD_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo v;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(entry.Key, out v);
                    }
                }
                // Pending orders are cleared last, so a throw in the loops above leaves this list
                // intact.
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
        /// US-stock segment. The funds list lives in GlobalValues, but positions, fills, fill
        /// details, orders and pending orders come from the TradeDataManager.StockNASD store. Each
        /// is locked on the list being cleared, and orders are picked by the
        /// STOCKAM_ORDER_LOCALNO_START prefix.
        /// </summary>
        public void clearTradeDataStockAM()
        {
            try
            {
                lock (GlobalValues.ZiJinDataListStockAM)
                {
                    GlobalValues.ZiJinDataListStockAM.Clear();
                }
                // This segment clears a positions list, whereas the A-share and spot methods clear
                // only their position-detail lists.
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
                // These are the same three shared dictionaries the other segments use. Only this
                // segment's prefix is removed, so other segments' orders are unaffected.
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicLocal)
                {
                    if (entry.Value.localNo.StartsWith(GlobalConstants.STOCKAM_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo v;
                        GlobalValues.weituoDataDicLocal.TryRemove(entry.Key, out v);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicOrderNo)
                {
                    if (entry.Value.localNo.StartsWith(GlobalConstants.STOCKAM_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo v;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(entry.Key, out v);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> entry in GlobalValues.weituoDataDicSystemNo)
                {
                    if (entry.Value.localNo.StartsWith(GlobalConstants.STOCKAM_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo v;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(entry.Key, out v);
                    }
                }
                // As in the A-share and spot methods, the pending-order list comes after the
                // dictionary loops.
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
        /// Clears the stock segments it calls plus each stock trade-type store. It has no try/catch
        /// of its own, so the four segment calls log their own errors, but an exception from a
        /// store's Clear in the loop reaches the caller.
        /// </summary>
        public void clearTradeDataStock()
        {
            // The A-share clear, clearTradeDataStockCN, is not among these calls and must be
            // invoked separately.
            clearTradeDataStockAM();
            clearTradeDataStockKRX();

            clearTradeDataStockHK();
            clearTradeDataStockSGXQ();

            // Every trade type in AllStockTradeTypeList has its TradeDataManager.Instance store
            // cleared. A type added to that list is therefore cleared here unless it is also given
            // a skip case below.
            foreach (TradeType t in TradeDataManager.AllStockTradeTypeList)
            {
                switch (t)
                {
                    // These four types break without clearing and keep their data. Any type not
                    // named here reaches the default branch.
                    case TradeType.STOCK_TRADE_SGX_SETTLE:
                        break;
                    case TradeType.STOCK_TRADE_HK_SHORT_SELL:
                        break;
                    case TradeType.HKSE_TRADE_LOT_CONVERTER:
                        break;
                    case TradeType.STOCK_TRADE_HK_QUOTE_REQUEST:
                        break;
                    default:
                        TradeDataManager.Instance[t].Clear();
                        break;
                }
            }

        }



    }
}
