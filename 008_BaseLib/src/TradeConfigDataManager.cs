/*
 * Caches TradeConfigData objects per exchange code in four static managers, one per market group,
 * all built once by the static constructor. The string indexer creates missing entries on demand,
 * deriving their trade type through the GetTradeType extension with the manager's own TradeType.
 * The TradeType indexer maps through GetTradeTypeConfig().ExchangeCode to the string indexer. Init
 * fills the dictionary by market group: stocks from fixed ExchangeCode constants, and futures from
 * the exchanges found in GlobalValues.allMarketInfoDicFutures. ResetDataValue clears the
 * permission flags and Open marks every cached exchange open; both affect only entries already
 * present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace BaseLib
{
    /// <summary>
    /// TradeConfigData 管理类
    /// </summary>
    public class TradeConfigDataManager
    {
        /// <summary>
        /// 股票缓存实例
        /// </summary>
        public static readonly TradeConfigDataManager StockInstance;
        /// <summary>
        /// 期货缓存实例
        /// </summary>
        public static readonly TradeConfigDataManager FuturesInstance;
        /// <summary>
        /// 国内期货缓存实例
        /// </summary>
        public static readonly TradeConfigDataManager FuturesCNInstance;
        /// <summary>
        /// 国内外盘期货缓存实例
        /// </summary>
        public static readonly TradeConfigDataManager FuturesCNOutInstance;
        /// <summary>
        /// 交易类型
        /// </summary>
        public TradeType TradeType
        {
            get;
            set;
        }
        /// <summary>
        /// 数据存储集合
        /// </summary>
        public Dictionary<string, TradeConfigData> DataInfoDic = new Dictionary<string, TradeConfigData>();
        /// <summary>
        /// 是否已有该交易所的数据
        /// </summary>
        public bool Contains(string exchangeCode)
        {
            // Unlike the indexer, this only checks the dictionary and never creates an entry.
            return DataInfoDic.ContainsKey(exchangeCode);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tradeType"></param>
        private TradeConfigDataManager(TradeType tradeType)
        {
            TradeType = tradeType;
        }
        /// <summary>
        /// 按置顶交易所获取数据的索引码
        /// </summary>
        public TradeConfigData this[string exchangeCode]
        {
            get
            {
                // Lazy creation: the first lookup of an unknown code adds an entry with DotLength
                // 0. For example, StockInstance["HKEX"] read before Init creates HKEX; a later
                // InitStock then finds it and updates only its DotLength. A null code throws
                // ArgumentNullException.
                if (!DataInfoDic.ContainsKey(exchangeCode))
                {
                    var tradeType = exchangeCode.GetTradeType(this.TradeType);
                    DataInfoDic[exchangeCode] = new TradeConfigData(tradeType,exchangeCode);
                }
                return DataInfoDic[exchangeCode];
            }
        }
        /// <summary>
        /// 按置顶交易所获取数据的索引码
        /// </summary>
        public TradeConfigData this[TradeType tradeType]
        {
            get 
            {
                // Exceptions from GetTradeTypeConfig, or a null configuration, propagate to the
                // caller; only GetInfo catches them.
                return this[tradeType.GetTradeTypeConfig().ExchangeCode];
            }
        }
        /// <summary>
        /// Runs once before first use of the class.
        /// </summary>
        static TradeConfigDataManager()
        {
            StockInstance = new TradeConfigDataManager(TradeType.Stock);
            FuturesInstance = new TradeConfigDataManager(TradeType.Futures);
            FuturesCNInstance = new TradeConfigDataManager(TradeType.FuturesInner);
            FuturesCNOutInstance = new TradeConfigDataManager(TradeType.FuturesCNOut);
        }
        public void Init()
        {
            try
            {
                // The Futures manager loads both Futures and FuturesCNOut exchanges into its own
                // dictionary. FuturesCNOutInstance's TradeType falls to default, so calling Init
                // on it adds nothing.
                switch (TradeType)
                { 
                    case TradeType.Futures:
                        InitFutures();InitFuturesCNOut();
                        break;
                    case TradeType.FuturesInner:
                        InitFuturesCN();
                        break;
                    case TradeType.Stock:
                        InitStock();
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 加载股票的交易所数据
        /// </summary>
        private void InitStock()
        {
            try
            {
                // ASX gets DotLength 3, Shanghai and Shenzhen get 2, and the rest get 0. Because
                // AddConfigItem only updates existing keys, repeated Init calls keep other state.
                AddConfigItem(TradeType.Stock, ExchangeCode.ZD_Stock_DEFAULT);

                AddConfigItem(TradeType.StockHK, ExchangeCode.HKEX);

                AddConfigItem(TradeType.StockAM, ExchangeCode.NASD);

                AddConfigItem(TradeType.StockKR, ExchangeCode.KRX);

                AddConfigItem(TradeType.StockSGQ, ExchangeCode.SGXQ);

                AddConfigItem(TradeType.StockASX, ExchangeCode.ASX,3);

                AddConfigItem(TradeType.StockChinaSH, ExchangeCode.ChinaSH,2);

                AddConfigItem(TradeType.StockChinaSZ, ExchangeCode.ChinaSZ, 2);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 加载外盘期货的交易所数据
        /// </summary>
        private void InitFutures()
        {
            try
            {
                var dic = this.DataInfoDic;
                // Takes the distinct jiaoyisuo values of market entries whose TradeType is
                // Futures. For example, three contracts on two exchanges produce two entries, each
                // with DotLength 0.
                foreach (var item in GlobalValues.allMarketInfoDicFutures.Values.Where(x=>x.TradeType == TradeType.Futures).GroupBy(x => x.jiaoyisuo).Select(x => x.Key))
                {
                    // Existing entries, such as those created earlier by the indexer, are left
                    // untouched, so rerunning Init is harmless.
                    if (!DataInfoDic.ContainsKey(item))
                    {
                        var AddItem = new TradeConfigData(TradeType.Futures, item);
                        dic.Add(AddItem.ExchangeCode, AddItem);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 加载国内期货的交易所数据
        /// </summary>
        private void InitFuturesCN()
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 加载国内外盘期货的交易所数据
        /// </summary>
        private void InitFuturesCNOut()
        {
            try
            {
                var dic = this.DataInfoDic;
                // Same grouping for FuturesCNOut entries, which are stored in the calling
                // manager's dictionary; through Init, that is FuturesInstance.
                foreach (var item in GlobalValues.allMarketInfoDicFutures.Values.Where(x => x.TradeType == TradeType.FuturesCNOut).GroupBy(x => x.jiaoyisuo).Select(x => x.Key))
                {
                    if (!DataInfoDic.ContainsKey(item))
                    {
                        var AddItem = new TradeConfigData(TradeType.FuturesCNOut, item);
                        dic.Add(AddItem.ExchangeCode, AddItem);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 添加配置
        /// </summary>
        /// <param name="exchangeCode"></param>
        private void AddConfigItem(TradeType tradeType,string exchangeCode,int dotLength = 0)
        {
            try
            {
                // An existing entry keeps its trade type and flags; only DotLength is overwritten.
                // This also resets it to 0 when the default argument is used.
                if (DataInfoDic.ContainsKey(exchangeCode))
                {
                    DataInfoDic[exchangeCode].DotLength = dotLength;
                    return;
                }
                var item = new TradeConfigData(tradeType, exchangeCode, dotLength);
                DataInfoDic.Add(item.ExchangeCode, item);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 获取交易所配置
        /// </summary>
        /// <param name="exchangeCode"></param>
        /// <returns></returns>
        public TradeConfigData GetInfo(string exchangeCode)
        {
            try
            {
                // Wraps the indexer, so a missing code is still created. A null code has its
                // exception logged and returns null instead of throwing.
                return this[exchangeCode];
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }
        /// <summary>
        /// 重置有关交易所的相关数据属性
        /// </summary>
        public void ResetDataValue()
        {
            try
            {
                // Clears only the three permission flags; IsOpen, IsOverMaxTerminal, the limit and
                // the local order counter are left unchanged.
                foreach (var item in DataInfoDic.Values)
                {
                    item.TradeRight = false;
                    item.MarketRight = false;
                    item.MarketDisplayRight = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 使所有交易所打开
        /// </summary>
        public void Open()
        {
            try
            {
                foreach (var item in DataInfoDic.Values)
                {
                    // Affects only cached entries; any exchange created afterwards through the
                    // indexer starts with IsOpen false.
                    item.IsOpen = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
