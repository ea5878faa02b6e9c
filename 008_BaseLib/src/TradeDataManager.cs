/*
 * Keeps one TradeDataInfo per market in static properties, all built by the static constructor,
 * and resolves them through two indexers on the shared Instance, one by exchange-code string and
 * one by TradeType. Construction links lists by master: Stock, Futures and FuturesCNOut point at
 * TELNORIO, and the seven per-exchange stock markets point at Stock; the futures instances and the
 * stock fund lists then adopt global lists from GlobalValues. StockTradeTypeList and
 * AllStockTradeTypeList are built lazily from the TradeType enum and drive ClearTradeData, while
 * SortMarketInfoList merges and sorts market lists on a background task.
 */
using BaseLib.Bean;
using BaseLib.DraraVio;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BaseLib
{
    /// <summary>
    /// The indexers read only static properties, so any instance resolves the same markets.
    /// </summary>
    public class TradeDataManager
    {
        /// <summary>
        /// 唯一实例
        /// </summary>
        public static readonly TradeDataManager Instance = new TradeDataManager();

        /// <summary>
        /// Merged list rebuilt by SortMarketInfoList from the Futures, FuturesCNOut, FuturesCN and
        /// Stock lists; that method holds a lock on this list object while rebuilding it.
        /// </summary>
        public static List<StockInfo> MarketInfoList = new List<StockInfo>();

        #region 交易所数据

        /// <summary>
        /// Root instance: built with no master and keeping the collections its constructor made;
        /// reached by "ZD_DEFAULT" or TradeType.TELNORIO.
        /// </summary>
        public static TradeDataInfo TELNORIO { get; set; }

        /// <summary>
        /// Stock is reached by "ZD_Stock_DEFAULT" or TradeType.Stock; the properties below map to
        /// exchange codes HKEX, NASD, KRX, SGXQ, ASX, XSSC and XSEC in the string indexer.
        /// </summary>
        public static TradeDataInfo Stock { get; set; }
        public static TradeDataInfo StockHKEX { get; set; }
        public static TradeDataInfo StockNASD { get; set; }
        public static TradeDataInfo StockKRX { get; set; }
        public static TradeDataInfo StockSGXQ { get; set; }
        public static TradeDataInfo StockASX { get; set; }
        public static TradeDataInfo StockChinaSH { get; set; }
        public static TradeDataInfo StockChinaSZ { get; set; }

        /// <summary>
        /// Reached by the ZD_Futures_DEFAULT, ZD_FuturesCN_DEFAULT and ZD_FuturesCNOut_DEFAULT
        /// codes or by TradeType.Futures, FuturesInner and FuturesCNOut.
        /// </summary>
        public static TradeDataInfo Futures { get; set; }
        public static TradeDataInfo FuturesCN { get; set; }
        public static TradeDataInfo FuturesCNOut { get; set; }

        /// <summary>
        /// Order matters. TELNORIO must exist before Stock, Futures and FuturesCNOut, which take it
        /// as master. Stock must exist before the per-exchange stock markets, which take Stock as
        /// master. A failing init only logs and leaves its property null. Any later init that
        /// passes that null as master then fails inside the TradeDataInfo constructor and is left
        /// null too.
        /// </summary>
        static TradeDataManager()
        {
            InitTELNORIO();
            InitStock();
            InitStockHKEX();
            InitStockNASD();
            InitStockKRX();
            InitStockSGXQ();
            InitStockASX();
            InitStockChinaSH();
            InitStockChinaSZ();

            InitFutures();
            InitFuturesCN();
            InitFuturesCNOut();
        }

        /// <summary>
        /// Exact, case-sensitive match on the code; any other string, including null, falls to
        /// default and returns null. A listed code can also return null when its init failed.
        /// </summary>
        public TradeDataInfo this[string exchangeCode]
        {
            get
            {
                switch (exchangeCode)
                {
                    case "ZD_Stock_DEFAULT":
                        return Stock;
                    case "ZD_DEFAULT":
                        return TELNORIO;
                    case "HKEX":
                        return StockHKEX;
                    case "NASD":
                        return StockNASD;
                    case "KRX":
                        return StockKRX;
                    case "SGXQ":
                        return StockSGXQ;
                    case "ASX":
                        return StockASX;
                    case "XSSC":
                        return StockChinaSH;
                    case "XSEC":
                        return StockChinaSZ;

                    case "ZD_Futures_DEFAULT":
                        return Futures;
                    case "ZD_FuturesCN_DEFAULT":
                        return FuturesCN;
                    case "ZD_FuturesCNOut_DEFAULT":
                        return FuturesCNOut;

                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Direct cases give the same instances as the string indexer, e.g. TradeType.StockHK
        /// returns StockHKEX, the same as this["HKEX"].
        /// </summary>
        public TradeDataInfo this[TradeType tradeType]
        {
            get
            {
                switch (tradeType)
                {
                    case TradeType.Futures:
                        return Futures;
                    case TradeType.FuturesInner:
                        return FuturesCN;
                    case TradeType.StockHK:
                        return StockHKEX;
                    case TradeType.StockAM:
                        return StockNASD;
                    case TradeType.StockKR:
                        return StockKRX;
                    case TradeType.StockSGQ:
                        return StockSGXQ;
                    case TradeType.FuturesCNOut:
                        return FuturesCNOut;
                    case TradeType.StockASX:
                        return StockASX;
                    case TradeType.StockChinaSH:
                        return StockChinaSH;
                    case TradeType.StockChinaSZ:
                        return StockChinaSZ;
                    case TradeType.Stock:
                        return Stock;
                    case TradeType.TELNORIO:
                        return TELNORIO;
                }

                // Any TradeType not listed above falls back to its configured exchange code, which
                // can still yield null; a combined type such as All has no config and gets null.
                return this[tradeType.GetTradeTypeConfig()?.ExchangeCode];
            }
        }

        private static void InitTELNORIO()
        {
            try
            {
                TELNORIO = new TradeDataInfo(TradeType.TELNORIO);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private static void InitStock()
        {
            try
            {
                // Building with a master links the order, fill and hold collections to TELNORIO's.
                Stock = new TradeDataInfo(TradeType.Stock, TELNORIO);
                // Stock and every per-exchange stock market take this same GlobalValues list
                // object as their fund list, replacing the unlinked list the constructor made.
                Stock.ZiJinDataList = GlobalValues.ZiJinDataListStockHK;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private static void InitStockHKEX()
        {
            try
            {
                // Each per-exchange stock market below follows this pattern: Stock as master for
                // the order, fill and hold lists, then the shared stock fund list.
                StockHKEX = new TradeDataInfo(TradeType.StockHK, Stock);
                StockHKEX.ZiJinDataList = GlobalValues.ZiJinDataListStockHK;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private static void InitStockNASD()
        {
            try
            {
                StockNASD = new TradeDataInfo(TradeType.StockAM, Stock);
                StockNASD.ZiJinDataList = GlobalValues.ZiJinDataListStockHK;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private static void InitStockKRX()
        {
            try
            {
                StockKRX = new TradeDataInfo(TradeType.StockKR, Stock);
                StockKRX.ZiJinDataList = GlobalValues.ZiJinDataListStockHK;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private static void InitStockSGXQ()
        {
            try
            {
                StockSGXQ = new TradeDataInfo(TradeType.StockSGQ, Stock);
                StockSGXQ.ZiJinDataList = GlobalValues.ZiJinDataListStockHK;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private static void InitStockASX()
        {
            try
            {
                StockASX = new TradeDataInfo(TradeType.StockASX, Stock);
                StockASX.ZiJinDataList = GlobalValues.ZiJinDataListStockHK;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private static void InitStockChinaSH()
        {
            try
            {
                StockChinaSH = new TradeDataInfo(TradeType.StockChinaSH, Stock);
                StockChinaSH.ZiJinDataList = GlobalValues.ZiJinDataListStockHK;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private static void InitStockChinaSZ()
        {
            try
            {
                StockChinaSZ = new TradeDataInfo(TradeType.StockChinaSZ, Stock);
                StockChinaSZ.ZiJinDataList = GlobalValues.ZiJinDataListStockHK;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private static void InitFutures()
        {
            try
            {
                // Futures is assigned before the swaps, so if a cast below throws
                // InvalidCastException, Futures stays non-null with the earlier lists swapped and
                // none of the GlobalValues lists relinked.
                Futures = new TradeDataInfo(TradeType.Futures, TELNORIO);
                // Swaps the collections the constructor built for the global lists, which drops
                // the master links set on them. The lines below relink the global lists to TELNORIO.
                // The hold lists keep the constructor's links.
                Futures.WeiTuoDataList = (TradeDataCollection<WeiTuoInfo>)GlobalValues.WeiTuoDataList;
                Futures.GuaDanDataList = (TradeDataCollection<GuaDanInfo>)GlobalValues.GuaDanDataList;
                Futures.ChengJiaoDetailDataList = (TradeDataCollection<ChengJiaoDetailInfo>)GlobalValues.ChengJiaoDetailDataList;
                Futures.ChengJiaoDataList = (TradeDataCollection<ChengJiaoInfo>)GlobalValues.ChengJiaoDataList;
                // Futures uses GlobalValues.ZiJinDataList, a different fund list from the one the
                // stock markets share.
                Futures.ZiJinDataList = GlobalValues.ZiJinDataList;

                GlobalValues.WeiTuoDataList.MasterList = TELNORIO.WeiTuoDataList;
                GlobalValues.GuaDanDataList.MasterList = TELNORIO.GuaDanDataList;
                GlobalValues.ChengJiaoDetailDataList.MasterList = TELNORIO.ChengJiaoDetailDataList;
                GlobalValues.ChengJiaoDataList.MasterList = TELNORIO.ChengJiaoDataList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private static void InitFuturesCN()
        {
            try
            {
                // No master here, so FuturesCN data is not linked to TELNORIO. This is the only
                // instance with ZiJinDataListCN set.
                FuturesCN = new TradeDataInfo(TradeType.FuturesInner);
                // HoldDetailList and HoldTotalList keep the constructor's unlinked collections;
                // only the order, fill and CN hold lists are swapped.
                FuturesCN.WeiTuoDataList = (TradeDataCollection<WeiTuoInfo>)GlobalValues.WeiTuoDataListFuturesCN;
                FuturesCN.GuaDanDataList = (TradeDataCollection<GuaDanInfo>)GlobalValues.GuaDanDataListFuturesCN;
                FuturesCN.ChengJiaoDetailDataList = (TradeDataCollection<ChengJiaoDetailInfo>)GlobalValues.ChengJiaoDetailDataListFuturesCN;
                FuturesCN.ChengJiaoDataList = (TradeDataCollection<ChengJiaoInfo>)GlobalValues.ChengJiaoDataListFuturesCN;
                // Setting ChiCangDataLisCN lets ClearHolds clear this global hold list too.
                FuturesCN.ChiCangDataLisCN = (TradeDataCollection<HoldInfoInner>)GlobalValues.ChiCangDataCNList;
                // Fund data goes to ZiJinDataListCN; ZiJinDataList stays the constructor's empty
                // list.
                FuturesCN.ZiJinDataListCN = GlobalValues.ZiJinDataListFuturesCNInner;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private static void InitFuturesCNOut()
        {
            try
            {
                // TELNORIO as master links the hold lists and ChiCangDataList; the four order and
                // fill lists are swapped for GlobalValues INE lists right after and relinked
                // below.
                FuturesCNOut = new TradeDataInfo(TradeType.FuturesCNOut, TELNORIO);
                FuturesCNOut.WeiTuoDataList = (TradeDataCollection<WeiTuoInfo>)GlobalValues.WeiTuoDataListIne;
                FuturesCNOut.GuaDanDataList = (TradeDataCollection<GuaDanInfo>)GlobalValues.GuaDanDataListIne;
                FuturesCNOut.ChengJiaoDetailDataList = (TradeDataCollection<ChengJiaoDetailInfo>)GlobalValues.ChengJiaoDataListDetailIne;
                FuturesCNOut.ChengJiaoDataList = (TradeDataCollection<ChengJiaoInfo>)GlobalValues.ChengJiaoDataListTotalIne;
                // The GlobalValues hold list set here gets no MasterList link.
                FuturesCNOut.ChiCangDataLisCN = (TradeDataCollection<HoldInfoInner>)GlobalValues.ChiCangDataListIne;
                FuturesCNOut.ZiJinDataList = GlobalValues.ZiJinDataINEList;

                GlobalValues.WeiTuoDataListIne.MasterList = TELNORIO.WeiTuoDataList;
                GlobalValues.GuaDanDataListIne.MasterList = TELNORIO.GuaDanDataList;
                GlobalValues.ChengJiaoDataListDetailIne.MasterList = TELNORIO.ChengJiaoDetailDataList;
                // After the swap above, FuturesCNOut.ChengJiaoDataList is the
                // GlobalValues.ChengJiaoDataListTotalIne object, so all four swapped lists end up
                // linked to TELNORIO.
                FuturesCNOut.ChengJiaoDataList.MasterList = TELNORIO.ChengJiaoDataList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 不含富途的股票交易所
        /// </summary>
        private static List<TradeType> stockTradeTypeList;
        /// <summary>
        /// Built on first read and cached: every TradeType for which TradeType.Stock.Contains
        /// returns true, minus Unknown, StockChinaK and Stock itself. Callers get the cached list
        /// object, so changing it changes what later reads return.
        /// </summary>
        public static List<TradeType> StockTradeTypeList
        {
            get
            {
                if (TradeDataManager.stockTradeTypeList == null)
                {
                    TradeDataManager.stockTradeTypeList = new List<TradeType>();
                    foreach (BaseLib.TradeType item in Enum.GetValues(typeof(TradeType)))
                    {
                        if (item != TradeType.Unknown && item != TradeType.Stock && item != TradeType.StockChinaK
                            && TradeType.Stock.Contains(item))
                        {
                            TradeDataManager.stockTradeTypeList.Add(item);
                        }
                    }
                }
                return TradeDataManager.stockTradeTypeList;
            }
        }

        /// <summary>
        /// 含富途的股票交易所
        /// </summary>
        private static List<TradeType> allStockTradeTypeList;
        /// <summary>
        /// Same as StockTradeTypeList but keeps TradeType.Stock, so ClearTradeData also reaches the
        /// Stock instance.
        /// </summary>
        public static List<TradeType> AllStockTradeTypeList
        {
            get
            {
                if (TradeDataManager.allStockTradeTypeList == null)
                {
                    TradeDataManager.allStockTradeTypeList = new List<TradeType>();
                    foreach (BaseLib.TradeType item in Enum.GetValues(typeof(TradeType)))
                    {
                        if (item != TradeType.Unknown && item != TradeType.StockChinaK && TradeType.Stock.Contains(item))
                        {
                            TradeDataManager.allStockTradeTypeList.Add(item);
                        }
                    }
                }
                return TradeDataManager.allStockTradeTypeList;
            }
        }

        /// <summary>
        /// Clears one kind of data on every market in AllStockTradeTypeList. Futures markets and
        /// TELNORIO are not touched. Other DataSourceType values do nothing. Unlike
        /// TradeDataInfo.Clear, this keeps the per-contract trade cache.
        /// </summary>
        public static void ClearTradeData(DataSourceType type)
        {
            try
            {
                // The try wraps the whole loop: if a market's instance is null, the
                // NullReferenceException is logged once and the remaining markets are not cleared.
                foreach (TradeType tradeType in AllStockTradeTypeList)
                {
                    TradeDataInfo tradeData = TradeDataManager.Instance[tradeType];

                    if (type == DataSourceType.Weituo)
                    {
                        tradeData.ClearOrders();
                    }
                    else if (type == DataSourceType.Filled)
                    {
                        tradeData.ClearFills();
                    }
                    else if (type == DataSourceType.Hold)
                    {
                        tradeData.ClearHolds();
                    }
                    else if (type == DataSourceType.Account)
                    {
                        // Stock and the per-exchange markets share their fund list, so for Account
                        // the same list is cleared once per market.
                        tradeData.ClearFunds();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 对市场品种列表进行排序
        /// </summary>
        public static void SortMarketInfoList()
        {
            try
            {
                // The work runs on a background task and this method returns at once; an exception
                // inside the task is kept by the Task and never reaches the catch below, which
                // only covers starting it.
                Task.Factory.StartNew(() =>
                {
                    // The rebuild runs under a lock on the merged list, so concurrent calls apply
                    // one at a time.
                    lock (TradeDataManager.MarketInfoList)
                    {
                        // Lists are appended as Futures, FuturesCNOut, FuturesCN, Stock and then
                        // sorted, so append order matters only for items that compare equal, and
                        // List.Sort is unstable, so even those may move.
                        TradeDataManager.MarketInfoList.Clear();
                        TradeDataManager.MarketInfoList.AddRange(TradeDataManager.Futures.MarketInfoList);
                        TradeDataManager.MarketInfoList.AddRange(TradeDataManager.FuturesCNOut.MarketInfoList);
                        TradeDataManager.MarketInfoList.AddRange(TradeDataManager.FuturesCN.MarketInfoList);
                        TradeDataManager.MarketInfoList.AddRange(TradeDataManager.Stock.MarketInfoList);

                        // Keys in turn: TradeType as int, productType, commodityNo, code. Example:
                        // items with TradeType values 1 and 3 put the 1 first whatever their other
                        // keys. A null item compares equal to everything.
                        TradeDataManager.MarketInfoList.Sort((stock1, stock2) =>
                        {
                            if (stock1 != null && stock2 != null)
                            {
                                if (stock1.TradeType != stock2.TradeType)
                                    return ((int)stock1.TradeType).CompareTo((int)stock2.TradeType);
                                else if (stock1.productType != stock2.productType)
                                    return stock1.productType.CompareTo(stock2.productType);
                                else if (stock1.commodityNo != stock2.commodityNo)
                                    return stock1.commodityNo.CompareTo(stock2.commodityNo);
                                else if (stock1.code != stock2.code)
                                    return stock1.code.CompareTo(stock2.code);
                                else
                                    return 0;
                            }
                            return 0;
                        });
                        // The Futures market list itself is then sorted in place with the same
                        // keys, after its items were copied into the merged list.
                        if (TradeDataManager.Futures != null && TradeDataManager.Futures.MarketInfoList != null)
                        {
                            TradeDataManager.Futures.MarketInfoList.Sort((stock1, stock2) =>
                            {
                                if (stock1 != null && stock2 != null)
                                {
                                    if (stock1.TradeType != stock2.TradeType)
                                        return ((int)stock1.TradeType).CompareTo((int)stock2.TradeType);
                                    else if (stock1.productType != stock2.productType)
                                        return stock1.productType.CompareTo(stock2.productType);
                                    else if (stock1.commodityNo != stock2.commodityNo)
                                        return stock1.commodityNo.CompareTo(stock2.commodityNo);
                                    else if (stock1.code != stock2.code)
                                        return stock1.code.CompareTo(stock2.code);
                                    else
                                        return 0;
                                }
                                return 0;
                            });
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
