/*
 * Builds and caches, in static fields, the platform-specific choice lists that drop-downs use:
 * stock types, all trade types, quick-order types, exchanges per trade type, and the combined set
 * of open trade types. Each list is built on its first read from the GlobalValues flags and the
 * TradeConfigDataManager configuration, and is then kept. Nothing in the class clears these
 * fields, so later changes to those flags are not picked up. TradeTypeList starts from a copy of
 * StockTypeList, so reading it also builds the stock list. The lookups chain: an exchange from
 * GetExchangeList feeds GetCommondityList, and a commodity from that list feeds GetContractList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BaseLib.Bean;
using CommonClassLib;

namespace BaseLib
{
    /// <summary>
    /// 一些平台特定配置的统一管理类
    /// </summary>
    public class CommonValueManager
    {
        /// <summary>
        /// Null until StockTypeList is first read; after that, a non-null list is never rebuilt,
        /// even if it is empty.
        /// </summary>
        static List<ComboboxInfo> stockTypeList = null;
        static List<ComboboxInfo> tradeTypeList = null;
        static List<ComboboxInfo> stockQuickOrderTypeList = null;
        /// <summary>
        /// Filled one trade type at a time by GetExchangeList. Types other than FuturesOut and
        /// FuturesInner are stored as empty lists.
        /// </summary>
        static Dictionary<TradeType, List<JiaoYiSuoInfo>> exchangeDic = new Dictionary<TradeType, List<JiaoYiSuoInfo>>();
        /// <summary>
        /// None means "not yet computed". If no type turns out to be open, it stays None and
        /// OpenTradeType recomputes it on every read.
        /// </summary>
        static TradeType openTradeType = TradeType.None;
        /// <summary>
        /// 股票类型品种
        /// </summary>
        public static List<ComboboxInfo> StockTypeList
        {
            get
            {
                if (stockTypeList == null)
                {
                    stockTypeList = new List<ComboboxInfo>();
                    ComboboxInfo info;

                    // HK and AM share one flag, so both appear or neither does. These flag-driven
                    // entries come first in the list, ahead of the configuration-driven ones.
                    if (GlobalValues.CanUseStockHKAMFlag)
                    {
                        info = new ComboboxInfo();
                        info.key = TradeType.StockHK.GetTradeTypeConfig().Text;
                        info.value = TradeType.StockHK.GetTradeTypeConfig().ID.ToString();
                        stockTypeList.Add(info);

                        info = new ComboboxInfo();
                        info.key = TradeType.StockAM.GetTradeTypeConfig().Text;
                        info.value = TradeType.StockAM.GetTradeTypeConfig().ID.ToString();
                        stockTypeList.Add(info);
                    }

                    if (GlobalValues.CanUseStockKRXFlag)
                    {
                        info = new ComboboxInfo();
                        info.key = TradeType.StockKR.GetTradeTypeConfig().Text;
                        info.value = TradeType.StockKR.GetTradeTypeConfig().ID.ToString();
                        stockTypeList.Add(info);
                    }

                    if (GlobalValues.CanUseStockSGQFlag)
                    {
                        info = new ComboboxInfo();
                        info.key = TradeType.StockSGQ.GetTradeTypeConfig().Text;
                        info.value = TradeType.StockSGQ.GetTradeTypeConfig().ID.ToString();
                        stockTypeList.Add(info);
                    }

                    // The four flag-driven types are skipped here so they cannot appear twice.
                    // Every other stock type is added only when its configuration says IsOpen.
                    foreach (TradeType type in TradeDataManager.StockTradeTypeList)
                    {
                        if (type == TradeType.StockHK || type == TradeType.StockAM
                            || type == TradeType.StockKR || type == TradeType.StockSGQ)
                        {
                            continue;
                        }

                        if (TradeConfigDataManager.StockInstance[type].IsOpen)
                        {
                            info = new ComboboxInfo();
                            // key holds the display text and value holds the numeric type ID
                            // written as a string.
                            info.key = type.GetTradeTypeConfig().Text;
                            info.value = type.GetTradeTypeConfig().ID.ToString();
                            stockTypeList.Add(info);
                        }
                    }

                   
                }

                return stockTypeList;
            }
        }
        /// <summary>
        /// 交易类型品种
        /// </summary>
        public static List<ComboboxInfo> TradeTypeList
        {
            get
            {
                if (tradeTypeList == null)
                {
                    // A new list is used so that adding entries here does not grow the cached
                    // stock list, although the ComboboxInfo objects are shared. The order is the
                    // stock entries, then CN, Spot, Futures and FuturesInner.
                    tradeTypeList = new List<ComboboxInfo>(CommonValueManager.StockTypeList) ;
                    ComboboxInfo info;

                    // 股票模式
                    if (GlobalValues.CanUseStockCNFlag)
                    {
                        info = new ComboboxInfo();
                        info.key = TradeType.StockCN.GetTradeTypeConfig().Text;
                        info.value = TradeType.StockCN.GetTradeTypeConfig().ID.ToString();
                        tradeTypeList.Add(info);
                    }

                    // 现货模式
                    if (GlobalValues.CanUseSpotFlag)
                    {
                        info = new ComboboxInfo();
                        info.key = TradeType.Spot.GetTradeTypeConfig().Text;
                        info.value = TradeType.Spot.GetTradeTypeConfig().ID.ToString();
                        tradeTypeList.Add(info);
                    }

                    // 外盘模式
                    if (GlobalValues.CanUseFuturesOutFlag)
                    {
                        info = new ComboboxInfo();
                        info.key = TradeType.Futures.GetTradeTypeConfig().Text;
                        info.value = TradeType.Futures.GetTradeTypeConfig().ID.ToString();
                        tradeTypeList.Add(info);
                    }
                    // 内盘模式
                    if (GlobalValues.CanUseFuturesInnerFlag)
                    {
                        info = new ComboboxInfo();
                        info.key = TradeType.FuturesInner.GetTradeTypeConfig().Text;
                        info.value = TradeType.FuturesInner.GetTradeTypeConfig().ID.ToString();
                        tradeTypeList.Add(info);
                    }
                }
                
                return tradeTypeList;
            }
        }

        public static List<ComboboxInfo> StockQuickOrderTypeList
        {
            get
            {
                if (stockQuickOrderTypeList == null)
                {
                    // Reuses the HK order-type list and keeps only entries whose value, converted
                    // by Int(), is below 6.
                    stockQuickOrderTypeList = MultiLanguage.GetComboxList("comboBox_OrderType_StockHK")
                        .Where(x => x.value.Int() < 6).ToList();
                }

                return stockQuickOrderTypeList;
            }
        }

        /// <summary>
        /// 获取当前交易品种的交易所
        /// </summary>
        /// <param name="tradeType"></param>
        /// <returns></returns>
        public static List<JiaoYiSuoInfo> GetExchangeList(TradeType tradeType)
        {
            try
            {
                // A cache hit returns the same list instance, so a caller that edits the result
                // also changes the cache.
                if (exchangeDic.ContainsKey(tradeType))
                {
                    return exchangeDic[tradeType];
                }

                List<JiaoYiSuoInfo> jiaoYiSuoInfoList = new List<JiaoYiSuoInfo>();
                // FuturesOut keeps exchanges that isInnerFuturesContract rejects and that are not
                // named TRADE_HEYUE_TYPE_MAIN. FuturesInner keeps only the exchanges it accepts.
                // Any other type leaves the list empty, and that empty list is cached too.
                if (tradeType == TradeType.FuturesOut)
                {
                    jiaoYiSuoInfoList = GlobalValues.ExchangeList.Where(x => !GlobalFunctions.isInnerFuturesContract(x.code) && x.name != GlobalConstants.TRADE_HEYUE_TYPE_MAIN).ToList();
                }
                else if (tradeType == TradeType.FuturesInner)
                {
                    jiaoYiSuoInfoList = GlobalValues.ExchangeList.Where(x => GlobalFunctions.isInnerFuturesContract(x.code)).ToList();
                }
                exchangeDic[tradeType] = jiaoYiSuoInfoList;
                return exchangeDic[tradeType];
            }
            catch (Exception ex)
            {
                // After an exception the error is logged and a fresh empty list is returned.
                // Nothing is cached, so the next call tries again.
                GlobalFunctions.logException(ex);
            }

            return new List<JiaoYiSuoInfo>();
        }

        /// <summary>
        /// 获取商品/类型列表
        /// </summary>
        /// <param name="tradeType"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public static List<UseContract> GetCommondityList(TradeType tradeType, JiaoYiSuoInfo info)
        {
            try
            {
                // info is not null-checked here; dereferencing it throws, and the catch turns that
                // into an empty list. Results come from FindAll, so each call returns a new list.
                if (tradeType == TradeType.FuturesOut)
                {
                    // An exchange code equal to KUAQI_NAME gathers every outer commodity of type
                    // "S" from all exchanges. Real exchanges exclude "S", so each such commodity
                    // is listed only under that entry.
                    if (info.code == GlobalConstants.KUAQI_NAME)
                    {
                        return GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S");
                    }
                    return GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == info.code && p.FCommodityType != "S");
                }
                else if (tradeType == TradeType.FuturesInner)
                {
                    return GlobalValues.CommondityListFuturesInner.FindAll(p => p.FExchangeNo == info.code);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return new List<UseContract>();
        }

        /// <summary>
        /// 获取品种下的合约列表
        /// </summary>
        /// <param name="tradeType"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public static List<UseContract> GetContractList(TradeType tradeType, UseContract info)
        {
            try
            {
                // With no commodity selected, the result is an empty list rather than an
                // exception.
                if (info == null)
                {
                    return new List<UseContract>();
                }
                if (tradeType == TradeType.FuturesOut)
                {
                    // A contract must match both the exchange and the commodity number. Outer
                    // futures also drop contracts for which IsMain() is true.
                    return GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == info.FExchangeNo && p.FCommodityNo == info.FCommodityNo && !p.IsMain());
                }
                else if (tradeType == TradeType.FuturesInner)
                {
                    return GlobalValues.ContractListFuturesInner.FindAll(p => p.FExchangeNo == info.FExchangeNo && p.FCommodityNo == info.FCommodityNo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return new List<UseContract>();
        }

        /// <summary>
        /// 当前开放的交易品种
        /// </summary>
        public static TradeType OpenTradeType
        {
            get
            {
                if (openTradeType == TradeType.None)
                {
                    foreach (TradeType type in TradeDataManager.StockTradeTypeList)
                    {
                        // Unlike StockTypeList, the HK, AM, KR and SGQ flags are not consulted
                        // here. Each stock type counts only through its IsOpen setting.
                        if (TradeConfigDataManager.StockInstance[type].IsOpen)
                        {
                            // TradeType is combined as bit flags. For example, two open stock
                            // types plus the outer-futures flag give those three values ORed
                            // together.
                            openTradeType |= type;
                        }
                    }

                    if (GlobalValues.CanUseFuturesOutFlag)
                    {
                        openTradeType |= TradeType.FuturesOut;
                    }

                    if (GlobalValues.CanUseFuturesInnerFlag)
                    {
                        openTradeType |= TradeType.FuturesInner;
                    }
                }

                return openTradeType;
            }
        }
    }
}
