/*
 * Holds one market's trading state: order, pending-order, fill, hold and fund lists, plus
 * contract, market, keyword and plate caches. The one-argument constructor builds empty
 * collections tagged with the TradeType; the two-argument one also points each TradeDataCollection
 * and ChiCangDataList at a master instance's matching list through MasterList. No constructor sets
 * the ColumnDisplayFile_* and holdConfigFilePath paths, so they stay null until
 * InitColumnDisplayFile runs. The Clear* methods empty each list under a lock on that list object,
 * and ClearOrders also prunes three global order dictionaries. RefreshOrderFee and
 * RefreshOrderFeeByFill add each fill-detail fee onto the order it belongs to.
 */
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;

namespace BaseLib
{
    /// <summary>
    /// Instances are created and held as static properties of TradeDataManager, which swaps some of
    /// these collections for shared GlobalValues lists after construction.
    /// </summary>
    public class TradeDataInfo
    {
        #region 基本
        /// <summary>
        /// 交易类型
        /// </summary>
        public TradeType TradeType { get; set; }
        #endregion

        /// <summary>
        /// 合约数据缓存(合约Code或者交易所+'_'+合约Code):合约信息（港股通，美股通）
        /// </summary>
        public ConcurrentDictionary<string, ContractStockHK> ContractDataDic = new ConcurrentDictionary<string, ContractStockHK>();

        /// <summary>
        /// 品种列表
        /// </summary>
        public List<CommonClassLib.ContractStockHK> CommondityList = new List<CommonClassLib.ContractStockHK>();

        /// <summary>
        /// 行情列表(包含富途，港股通，美股通)
        /// </summary>
        public List<StockInfo> MarketInfoList = new List<StockInfo>();

        /// <summary>
        /// 持仓统计缓存
        /// </summary>
        public ConcurrentDictionary<string, ContractTradeDataInfo> dicContractTradeData = new ConcurrentDictionary<string, ContractTradeDataInfo>();

        /// <summary>
        /// 搜索命中关键字(Stock/Index/Bond)
        /// </summary>
        public List<string> glstKeyWordsStock = new List<string>();
        /// <summary>
        /// 搜索命中关键字与编码对应表(Stock/Index/Bond)
        /// </summary>
        public ConcurrentDictionary<string, string> glstKeyWordsDicStock = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// 板块数据缓存:板块ID ---目前仅创业板
        /// </summary>
        public Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> plateDataDicStock = new Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>>();

        /// <summary>
        /// TradeType is stored first because every TradeDataCollection is built with it.
        /// ChiCangDataLisCN and ZiJinDataListCN stay null here, and ClearHolds and ClearFunds test
        /// them for null before locking.
        /// </summary>
        public TradeDataInfo(TradeType tradeType)
        {
            this.TradeType = tradeType;
            this.WeiTuoDataList = new TradeDataCollection<WeiTuoInfo>(this.TradeType);
            this.GuaDanDataList = new TradeDataCollection<GuaDanInfo>(this.TradeType);
            this.ChengJiaoDetailDataList = new TradeDataCollection<ChengJiaoDetailInfo>(this.TradeType);
            this.ChengJiaoDataList = new TradeDataCollection<ChengJiaoInfo>(this.TradeType);
            this.HoldTotalList = new TradeDataCollection<HoldInfoTotalBase>(this.TradeType);
            this.HoldDetailList = new TradeDataCollection<HoldInfoDetailBase>(this.TradeType);
            this.ZiJinDataList = new BindingList<ZiJinInfo>();
            // ChiCangDataList is a BindingCollection built without the TradeType, unlike the six
            // TradeDataCollection lists above.
            this.ChiCangDataList = new BindingCollection<HoldInfoDispStockHK>();
        }

        /// <summary>
        /// The chained this(tradeType) call runs first, so the collections exist before their
        /// MasterList is set. A null master throws a NullReferenceException at the first assignment
        /// and the caller gets no instance.
        /// </summary>
        public TradeDataInfo(TradeType tradeType, TradeDataInfo master) : this(tradeType)
        {
            this.WeiTuoDataList.MasterList = master.WeiTuoDataList;
            this.GuaDanDataList.MasterList = master.GuaDanDataList;
            this.ChengJiaoDetailDataList.MasterList = master.ChengJiaoDetailDataList;
            this.ChengJiaoDataList.MasterList = master.ChengJiaoDataList;
            this.HoldTotalList.MasterList = master.HoldTotalList;
            this.HoldDetailList.MasterList = master.HoldDetailList;
            this.ChiCangDataList.MasterList = master.ChiCangDataList;
            // The fund list takes no master link; the list from the chained constructor is
            // replaced with another empty BindingList.
            this.ZiJinDataList = new BindingList<ZiJinInfo>();
        }

        #region 数据刷新相关字段

        #region 委托

        /// <summary>
        /// 委托数据列表是否刷新中
        /// </summary>
        public bool IsRefreshingOrderDataList { get; set; }

        /// <summary>
        /// 委托列表字段配置文件
        /// </summary>
        public string ColumnDisplayFile_Order { get; set; }

        /// <summary>
        /// Order list, emptied by ClearOrders under a lock on this object; TradeDataManager
        /// replaces it with a GlobalValues list for the futures markets.
        /// </summary>
        public TradeDataCollection<WeiTuoInfo> WeiTuoDataList { get; set; }
        #endregion

        #region 挂单

        /// <summary>
        /// 挂单列表字段配置文件
        /// </summary>
        public string ColumnDisplayFile_GuaDan { get; set; }

        /// <summary>
        /// Pending-order list; ClearOrders empties it last, after the global order dictionaries are
        /// pruned.
        /// </summary>
        public TradeDataCollection<GuaDanInfo> GuaDanDataList { get; set; }
        #endregion

        #region 成交

        /// <summary>
        /// 成交数据列表是否刷新中
        /// </summary>
        public bool IsRefreshingFillDataList { get; set; }

        /// <summary>
        /// 成交列表(分笔)字段配置文件
        /// </summary>
        public string ColumnDisplayFile_Fill_Detail { get; set; }
        /// <summary>
        /// Per-fill detail list; RefreshOrderFee and RefreshOrderFeeByFill walk it to add each
        /// fill's fee onto its order.
        /// </summary>
        public TradeDataCollection<ChengJiaoDetailInfo> ChengJiaoDetailDataList { get; set; }

        /// <summary>
        /// 成交列表(汇总)字段配置文件
        /// </summary>
        public string ColumnDisplayFile_Fill_Total { get; set; }
        /// <summary>
        /// Aggregated fill list, emptied by ClearFills together with the detail list.
        /// </summary>
        public TradeDataCollection<ChengJiaoInfo> ChengJiaoDataList { get; set; }
        #endregion

        #region 持仓

        /// <summary>
        /// 持仓数据列表是否刷新中
        /// </summary>
        public bool IsRefreshingHoldDataList { get; set; }

        /// <summary>
        /// 持仓列表(明细)字段配置文件
        /// </summary>
        public string ColumnDisplayFile_Hold_Detail { get; set; }


        /// <summary>
        /// 昨SDK持仓数据缓存---港股/美股/股票通
        /// </summary>
        public TradeDataCollection<HoldInfoDetailBase> HoldDetailList { get; set; }

        /// <summary>
        /// Path of the per-market hold config file, set by InitColumnDisplayFile and null until
        /// then.
        /// </summary>
        public string holdConfigFilePath { get; set; }

        /// <summary>
        /// 持仓列表(统计)字段配置文件
        /// </summary>
        public string ColumnDisplayFile_Hold_Total { get; set; }

        /// <summary>
        /// 昨SDK持仓数据缓存
        /// </summary>
        public TradeDataCollection<HoldInfoTotalBase> HoldTotalList { get; set; }

        /// <summary>
        /// 持仓数据
        /// </summary>
        public BindingCollection<HoldInfoDispStockHK> ChiCangDataList { get; set; }


        /// <summary>
        /// 持仓数据--内盘
        /// </summary>
        public TradeDataCollection<HoldInfoInner> ChiCangDataLisCN { get; set; }

        #endregion

        #region 资金

        /// <summary>
        /// 资金数据列表是否刷新中
        /// </summary>
        public bool IsRefreshingAccountDataList { get; set; }

        /// <summary>
        /// 资金列表字段配置文件
        /// </summary>
        public string ColumnDisplayFile_ZiJin { get; set; }
        /// <summary>
        /// Fund list. TradeDataManager gives Stock and all seven per-exchange stock instances the
        /// same GlobalValues.ZiJinDataListStockHK object, so clearing it on one clears it for all.
        /// </summary>
        public BindingList<ZiJinInfo> ZiJinDataList { get; set; }

        /// <summary>
        /// 资金数据--内盘
        /// </summary>
        public BindingList<AccountInfoInner> ZiJinDataListCN { get; set; }
        #endregion

        /// <summary>
        /// 初始化字段配置文件
        /// </summary>
        public void InitColumnDisplayFile()
        {
            try
            {
                // The file suffix comes from the enum name in lower case, not from the configured
                // exchange code that ClearOrders uses. Example: TradeType.StockHK gives "stockhk",
                // so the order file becomes SelfConfigPath + "\columns_order_stockhk.cfg".
                string exchangeCode = this.TradeType.ToString().ToLower();

                this.holdConfigFilePath = GlobalValues.SelfConfigPath
                    + string.Format(@"\stockholdlist_selfdefine_{0}.cfg", exchangeCode);

                this.ColumnDisplayFile_Order = GlobalValues.SelfConfigPath
                    + string.Format(@"\columns_order_{0}.cfg", exchangeCode);

                this.ColumnDisplayFile_GuaDan = GlobalValues.SelfConfigPath
                    + string.Format(@"\columns_guadan_{0}.cfg", exchangeCode);

                this.ColumnDisplayFile_Fill_Detail = GlobalValues.SelfConfigPath
                    + string.Format(@"\columns_fill_detail_{0}.cfg", exchangeCode);

                this.ColumnDisplayFile_Fill_Total = GlobalValues.SelfConfigPath
                    + string.Format(@"\columns_fill_total_{0}.cfg", exchangeCode);
                this.ColumnDisplayFile_Hold_Detail = GlobalValues.SelfConfigPath
                    + string.Format(@"\columns_hold_detail_{0}.cfg", exchangeCode);
                this.ColumnDisplayFile_Hold_Total = GlobalValues.SelfConfigPath
                    + string.Format(@"\columns_hold_total_{0}.cfg", exchangeCode);
                this.ColumnDisplayFile_ZiJin = GlobalValues.SelfConfigPath
                    + string.Format(@"\columns_zijin_{0}.cfg", exchangeCode);
            }
            catch (Exception ex)
            {
                // A failure is logged and swallowed; paths assigned before it keep their new
                // values and the rest keep their old ones.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清空历史数据（持仓、成交、委托、资金）
        /// </summary>
        public void Clear()
        {
            try
            {
                // Holds, fills, orders and funds are cleared in this order; each method catches
                // its own exceptions, so a failure in one does not stop the others.
                ClearHolds();
                ClearFills();
                ClearOrders();
                ClearFunds();

                // The per-contract trade cache is emptied only here, not by the individual Clear*
                // methods.
                this.dicContractTradeData.Clear();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清空所有委托数据
        /// </summary>
        public void ClearOrders()
        {
            try
            {
                // Locks are taken on the collection objects themselves, so they only exclude other
                // code that locks the same object.
                lock (this.WeiTuoDataList)
                {
                    this.WeiTuoDataList.Clear();
                }

                // ExchangeCode comes from the TradeType config; if GetTradeTypeConfig returns null
                // this throws after WeiTuoDataList is cleared, the catch logs it, and the global
                // dictionaries and GuaDanDataList are left as they were.
                string exchangeCode = this.TradeType.GetTradeTypeConfig().ExchangeCode;

                // A global order belongs to this market when its localNo starts with the exchange
                // code, e.g. code "HKEX" removes localNo "HKEX..."; ConcurrentDictionary allows
                // TryRemove during enumeration, so removing inside the loop does not throw.
                foreach (var item in GlobalValues.weituoDataDicLocal)
                {
                    if (item.Value.localNo.StartsWith(exchangeCode))
                    {
                        WeiTuoInfo wtInfo;
                        GlobalValues.weituoDataDicLocal.TryRemove(item.Key, out wtInfo);
                    }
                }

                // The same prefix rule is applied to the dictionary keyed by order number and,
                // below, to the one keyed by system number.
                foreach (var item in GlobalValues.weituoDataDicOrderNo)
                {
                    if (item.Value.localNo.StartsWith(exchangeCode))
                    {
                        WeiTuoInfo wtInfo;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(item.Key, out wtInfo);
                    }
                }

                foreach (var item in GlobalValues.weituoDataDicSystemNo)
                {
                    if (item.Value.localNo.StartsWith(exchangeCode))
                    {
                        WeiTuoInfo wtInfo;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(item.Key, out wtInfo);
                    }
                }

                lock (this.GuaDanDataList)
                {
                    this.GuaDanDataList.Clear();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清空所有成交数据
        /// </summary>
        public void ClearFills()
        {
            try
            {
                // Aggregated fills are cleared before detail fills, each under its own lock; the
                // two locks are never held at once.
                lock (this.ChengJiaoDataList)
                {
                    this.ChengJiaoDataList.Clear();
                }

                lock (this.ChengJiaoDetailDataList)
                {
                    this.ChengJiaoDetailDataList.Clear();
                }

                // Reference comparison: only the instance stored in TradeDataManager.Futures also
                // clears the global TiaoqiDetailDataList.
                if (this == BaseLib.TradeDataManager.Futures)
                {
                    lock (GlobalValues.TiaoqiDetailDataList)
                    {
                        GlobalValues.TiaoqiDetailDataList.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清空所有持仓数据
        /// </summary>
        public void ClearHolds()
        {
            try
            {
                lock (this.ChiCangDataList)
                {
                    this.ChiCangDataList.Clear();
                }

                lock (this.HoldDetailList)
                {
                    this.HoldDetailList.Clear();
                }

                lock (this.HoldTotalList)
                {
                    this.HoldTotalList.Clear();
                }

                // TradeDataManager sets ChiCangDataLisCN only for FuturesCN and FuturesCNOut; for
                // every other instance it is null and skipped.
                if (this.ChiCangDataLisCN != null)
                {
                    lock (this.ChiCangDataLisCN)
                    {
                        this.ChiCangDataLisCN.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清空所有资金数据
        /// </summary>
        public void ClearFunds()
        {
            try
            {
                // Stock and its per-exchange markets share one fund list object, so they also
                // contend for the same lock here.
                lock (this.ZiJinDataList)
                {
                    this.ZiJinDataList.Clear();
                }

                // ZiJinDataListCN is set only on FuturesCN.
                if (this.ZiJinDataListCN != null)
                {
                    lock (this.ZiJinDataListCN)
                    {
                        this.ZiJinDataListCN.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 刷新委托对应的费用
        /// </summary>
        public void RefreshOrderFee()
        {
            try
            {
                foreach (ChengJiaoDetailInfo item in this.ChengJiaoDetailDataList)
                {
                    // The exchange code comes from the fill; when IsNull reports it missing, the
                    // contract cache is searched by the fill's code and that contract's
                    // FExchangeNo is used.
                    string exchangeCode = item.jiaoyisuo_code;
                    if (exchangeCode.IsNull())
                    {
                        var contractInfo = BaseLib.GlobalFunctions.GetContractInfo(this.ContractDataDic, item.code);
                        if (contractInfo != null)
                            exchangeCode = contractInfo.FExchangeNo;
                    }

                    // Orders are keyed by exchange code, ExchangeAndContract_SplitChar and order
                    // number; fills whose order is not found are skipped.
                    WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo);
                    if (weituo != null)
                    {
                        // Fees are held as strings: both sides go through PaseDecimal, are summed
                        // and turned back into text. Example: parsed values 1.5 and 0.5 leave the
                        // order fee as the text of their sum, 2. The sum builds on the order's
                        // current fee, so each call adds every fill again.
                        weituo.shouxufei = GlobalFunctions.PaseDecimal(weituo.shouxufei) + GlobalFunctions.PaseDecimal(item.shouxufei) + "";
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 刷新委托对应的费用（逐成交+对应委托）
        /// </summary>
        public void RefreshOrderFeeByFill()
        {
            try
            {
                // Same accumulation as RefreshOrderFee, but the key uses the fill's jiaoyisuo_code
                // as is, with no contract-cache fallback when it is missing.
                foreach (ChengJiaoDetailInfo item in this.ChengJiaoDetailDataList)
                {
                    WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(item.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo);
                    if (weituo != null)
                    {
                        weituo.shouxufei = GlobalFunctions.PaseDecimal(weituo.shouxufei) + GlobalFunctions.PaseDecimal(item.shouxufei) + "";
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
