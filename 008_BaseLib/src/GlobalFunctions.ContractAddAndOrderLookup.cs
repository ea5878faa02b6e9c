/*
 * Keeps the shared contract and quote registries in GlobalValues up to date from incoming
 * UseContract records, for foreign futures, domestic (Inner) futures and strategy trading. Each
 * registry is a list paired with a code-keyed dictionary, and the two must hold the same objects.
 * addOrUpdateContractAndStockInfoByUseContract is the futures entry point: it sends domestic
 * exchanges to the Inner path, drops foreign contracts that cannot be traded or have expired,
 * stores the contract, then creates or refreshes its StockInfo quote. The strategy entry point
 * does the same against the strategy registries, and deleteSelfDefineData later removes a strategy
 * from every one of them. The remaining helpers build strategy IDs, choose a login command, find
 * orders and strategies, and save the option watchlist and each account's strategy file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using CommonClassLib;
using System.Management;
using System.Collections.Concurrent;
using BaseLib.Bean;
using System.Media;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 合约信息处理
        /// <summary>
        /// 添加或更新期货合约信息
        /// </summary>
        /// <param name="tmp"></param>
        public static void AddOrUpdateContractFutures(CommonClassLib.UseContract tmp)
        {
            // Any exception, a null tmp included, is logged and swallowed, and whatever steps
            // already ran before it stay applied.
            try
            {
                // The dictionary alone decides whether the code is new. The list is appended to
                // only on that branch, so within this method both collections receive each
                // contract exactly once.
                if (!GlobalValues.ContractDataDicFutures.ContainsKey(tmp.code))
                {
                    // The same instance goes into the list and the dictionary, so later updates
                    // made through the dictionary are also seen by anything bound to the list.
                    GlobalValues.ContractListFutures.Add(tmp);
                    GlobalValues.ContractDataDicFutures.TryAdd(tmp.code, tmp);
                }
                else
                {
                    // For a known code, the stored instance is kept and is passed together with
                    // tmp to updateContractInfoFutures; tmp itself is not stored.
                    updateContractInfoFutures(GlobalValues.ContractDataDicFutures[tmp.code], tmp);
                }
                // A new commodity-level record is built on every call. It is compared with the
                // stored one by MyToString to detect name changes such as the option "-P"/"-C"
                // suffix.
                CommonClassLib.UseContract tmpTmp = new CommonClassLib.UseContract();
                tmpTmp.FExchangeNo = tmp.FExchangeNo;
                tmpTmp.FCommodityNo = tmp.FCommodityNo;
                // CommodityFName is the only field derived here; every other field is copied from
                // tmp as it stands.
                tmpTmp.CommodityFName = getCommodityNameByUseContract(tmp);
                tmpTmp.FCommodityType = tmp.FCommodityType;
                tmpTmp.FisSFuture = tmp.FisSFuture;
                tmpTmp.FCommdityOrder = tmp.FCommdityOrder;
                tmpTmp.FContractOrder = tmp.FContractOrder;
                // Commodities are keyed by FCommodityNo alone, so all contracts of one commodity
                // share a single record, and the first contract seen creates it.
                if (!GlobalValues.CommondityDataDicFutures.ContainsKey(tmp.FCommodityNo))
                {
                    GlobalValues.CommondityListFutures.Add(tmpTmp);
                    GlobalValues.CommondityDataDicFutures.TryAdd(tmp.FCommodityNo, tmpTmp);
                }
                //更新期权名称--期权名称多了'-P','-C' 
                else if (tmpTmp.MyToString() != GlobalValues.CommondityDataDicFutures[tmp.FCommodityNo].MyToString())
                {
                    CommonClassLib.UseContract temp = GlobalValues.CommondityDataDicFutures[tmp.FCommodityNo];
                    // The replacement keeps the record's place in the list: its index is taken,
                    // the old record is removed and the new one is inserted at that same index, so
                    // a view ordered by this list does not move the commodity.
                    int index = GlobalValues.CommondityListFutures.IndexOf(temp);
                    // If the stored record is not in the list, IndexOf gives -1 and RemoveAt
                    // throws. The catch logs this, and the dictionary still holds the old record.
                    GlobalValues.CommondityListFutures.RemoveAt(index);
                    GlobalValues.CommondityDataDicFutures.TryRemove(tmp.FCommodityNo, out temp);
                    GlobalValues.CommondityListFutures.Insert(index, tmpTmp);
                    GlobalValues.CommondityDataDicFutures.TryAdd(tmp.FCommodityNo, tmpTmp);
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }

        /// <summary>
        /// 添加或更新仿真交易合约信息
        /// </summary>
        /// <param name="tmp"></param>
        public static void AddOrUpdateContractFuturesInner(CommonClassLib.UseContract tmp)
        {
            // Unlike the foreign path, a commodity record here is created at most once per
            // commodity and afterwards only renamed. It is touched only when a contract is new or
            // its name has changed.
            try
            {
                if (!GlobalValues.ContractDataDicFuturesInner.ContainsKey(tmp.code))
                {
                    // A new domestic contract is added to the list and dictionary, then to the
                    // keyword list and pinyin map, and it creates its commodity record if it is
                    // the first contract of that commodity. For example, code "X" and name "N"
                    // give the keyword "X：N".
                    GlobalValues.ContractListFuturesInner.Add(tmp);
                    GlobalValues.ContractDataDicFuturesInner.TryAdd(tmp.code, tmp);
                    //副屏自动补单用的
                    string contractName = getContractNameByUseContract(tmp);
                    // The key is code, a full-width colon, then the contract name. Its pinyin form
                    // maps back to the key for keyword search.
                    string key = tmp.code + "：" + contractName;
                    GlobalValues.glstKeyWordsFuturesInner.Add(key);
                    // TryAdd keeps the first key for a given pinyin string. A second keyword with
                    // the same pinyin is added to glstKeyWordsFuturesInner but not to the map.
                    GlobalValues.glstKeyWordsDicFutuesInner.TryAdd(ChinesePY.GetPYString(key), key);
                    if (!GlobalValues.CommondityDataDicFuturesInner.ContainsKey(tmp.FCommodityNo))
                    {
                        // The Inner commodity record carries only exchange, commodity number, name
                        // and type, fewer fields than the foreign one.
                        CommonClassLib.UseContract tmpTmp = new CommonClassLib.UseContract();
                        tmpTmp.FExchangeNo = tmp.FExchangeNo;
                        tmpTmp.FCommodityNo = tmp.FCommodityNo;
                        tmpTmp.CommodityFName = getCommodityNameByUseContract(tmp);
                        tmpTmp.FCommodityType = tmp.FCommodityType;
                        GlobalValues.CommondityListFuturesInner.Add(tmpTmp);
                        GlobalValues.CommondityDataDicFuturesInner.TryAdd(tmp.FCommodityNo, tmpTmp);
                    }
                }
                else
                {
                    //更新合约名称
                    string oldKey = tmp.code + "：" + tmp.ContractFName;
                    // oldKey comes from tmp.ContractFName, the incoming record's own field, while
                    // newkey comes from getContractNameByUseContract(tmp). The keywords change
                    // only when these two differ.
                    string newname = getContractNameByUseContract(tmp);
                    string newkey = tmp.code + "：" + newname;
                    if (oldKey != newkey)
                    {
                        // List.Remove deletes only the first matching entry. The pinyin entry is
                        // removed by its pinyin key, whatever value it maps to.
                        GlobalValues.glstKeyWordsFuturesInner.Remove(oldKey);
                        GlobalValues.glstKeyWordsFuturesInner.Add(newkey);
                        string value = "";
                        GlobalValues.glstKeyWordsDicFutuesInner.TryRemove(ChinesePY.GetPYString(oldKey), out value);
                        GlobalValues.glstKeyWordsDicFutuesInner.TryAdd(ChinesePY.GetPYString(newkey), newkey);
                        // A commodity missing from the dictionary is created here as well, so a
                        // renamed contract whose commodity was never recorded still gets one.
                        if (!GlobalValues.CommondityDataDicFuturesInner.ContainsKey(tmp.FCommodityNo))
                        {
                            CommonClassLib.UseContract tmpTmp = new CommonClassLib.UseContract();
                            tmpTmp.FExchangeNo = tmp.FExchangeNo;
                            tmpTmp.FCommodityNo = tmp.FCommodityNo;
                            tmpTmp.CommodityFName = getCommodityNameByUseContract(tmp);
                            tmpTmp.FCommodityType = tmp.FCommodityType;
                            GlobalValues.CommondityListFuturesInner.Add(tmpTmp);
                            GlobalValues.CommondityDataDicFuturesInner.TryAdd(tmp.FCommodityNo, tmpTmp);
                        }
                        else
                        {
                            // The existing commodity is found in the list by FCommodityNo and
                            // renamed in place. When this method created it, the dictionary holds
                            // the same instance, so both collections see the new name.
                            CommonClassLib.UseContract commondityTemp = GlobalValues.CommondityListFuturesInner.FirstOrDefault(p => p.FCommodityNo == tmp.FCommodityNo);
                            if (commondityTemp != null) {
                                commondityTemp.CommodityFName = GlobalFunctions.getCommodityNameByUseContract(tmp);
                            }
                        }
                    }
                    // The stored contract is updated after the keywords whether or not the name
                    // changed.
                    updateContractInfoFutures(GlobalValues.ContractDataDicFuturesInner[tmp.code], tmp);
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }

        /// <summary>
        /// 添加或更新策略交易合约信息
        /// </summary>
        /// <param name="tmp"></param>
        public static void AddOrUpdateContractStrategy(CommonClassLib.UseContract tmp)
        {
            // Strategy contracts keep no commodity records or keywords. A known code is updated
            // through updateContractInfoFutures, the same call the futures paths use.
            try
            {
                if (!GlobalValues.ContractDataDicStrategy.ContainsKey(tmp.code))
                {
                    GlobalValues.ContractListStrategy.Add(tmp);
                    GlobalValues.ContractDataDicStrategy.TryAdd(tmp.code, tmp);
                }
                else
                {
                    updateContractInfoFutures(GlobalValues.ContractDataDicStrategy[tmp.code], tmp);
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }
        /// <summary>
        /// 根据期货合约处理合约信息和期货行情信息
        /// </summary>
        /// <param name="tmp"></param>
        public static void addOrUpdateContractAndStockInfoByUseContract(CommonClassLib.UseContract tmp, bool addCommodityFlag)
        {
            // addCommodityFlag is handed only to addOrUpdateContractAndStockInfoByUseContractInner
            // below.
            try
            {
                //区分是外盘还是仿真交易
                if (isInnerFuturesContract(tmp.FExchangeNo))
                {
                    //将资讯合约代码转换成直达系统中合约代码。
                    if (!GlobalValues.InnerTradeFlag)
                    {
                        // tmp itself is rewritten before it is handed on. The Inner method then
                        // converts the rewritten code back to record the two-way mapping, so the
                        // two conversions must stay inverse to each other.
                        tmp.code = changeInnerContractNoFromZdToUp(tmp.code, tmp.FExchangeNo);
                        tmp.FCommodityNo = changeInnerCommondityNoFromZdToUp(tmp.FCommodityNo, tmp.FExchangeNo);
                    }
                    // Domestic contracts return here, so the CanUseFuturesOutFlag and expiry
                    // filters below apply only to foreign contracts.
                    addOrUpdateContractAndStockInfoByUseContractInner(tmp, addCommodityFlag);
                    return;
                }

                //过滤掉不能交易的外盘合约
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    return;
                }

                //不添加过期的合约
                if (GlobalFunctions.isNull(tmp.FLastTradeDay) == false && GlobalFunctions.nvl(tmp.FLastTradeDay).CompareTo(GlobalValues.TradeDateTime.tradeDate) < 0)
                {
                    // Reached when the last trade day compares lower than the current trade date
                    // as a string, so both must share one fixed-width format. A contract whose
                    // last trade day equals the trade date is kept, and so is one that isNull
                    // reports as empty.
                    return;
                }
                //期货品种下合约存储
                AddOrUpdateContractFutures(tmp);

                // 添加行情信息
                if (!GlobalValues.allMarketInfoDicFutures.ContainsKey(tmp.code))
                {
                    // A quote is created only once per code. If generateStockInfoByContractInfo
                    // returns null, nothing is registered and the next call for that code tries
                    // again.
                    StockInfo stockInfo = generateStockInfoByContractInfo(tmp);
                    if (stockInfo != null)
                    {
                        // The new quote goes into the code dictionary and the full foreign list.
                        // It is also added to the MarketInfoList of its TradeType's TradeDataInfo,
                        // when TradeDataManager has one.
                        GlobalValues.allMarketInfoDicFutures.TryAdd(tmp.code, stockInfo);
                        GlobalValues.AllMarketInfoListFutures.Add(stockInfo);
                        TradeDataInfo tdi = TradeDataManager.Instance[stockInfo.TradeType];
                        if (tdi != null)
                        {
                            tdi.MarketInfoList.Add(stockInfo);
                        }
                    }
                }
                else
                {
                    CommonClassLib.UseContract oldUtl = null;
                    // The lock covers only this read. The indexer throws if the code is missing,
                    // and the catch logs it.
                    lock (GlobalValues.ContractDataDicFutures)
                    {
                        oldUtl = GlobalValues.ContractDataDicFutures[tmp.code];
                    }
                    if (oldUtl != null)
                    {
                        // The quote is refreshed from the stored contract that
                        // AddOrUpdateContractFutures just updated, not from tmp.
                        StockInfo oldInfo = GlobalValues.allMarketInfoDicFutures[tmp.code];
                        updateStockInfoByContractInfo(oldUtl, oldInfo);
                    }
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }



        /// <summary>
        /// 处理策略交易合约信息和行情信息
        /// </summary>
        /// <param name="tmp"></param>
        public static void addOrUpdateContractAndStockInfoByUseContractStrategy(CommonClassLib.UseContract tmp, bool addCommodityFlag)
        {
            try
            {
                AddOrUpdateContractStrategy(tmp);
                // 添加行情信息
                if (!GlobalValues.StockDataDicStrategy.ContainsKey(tmp.code))
                {
                    // New strategy quotes go into StockDataDicStrategy and
                    // StrategyMarketDataListAll, the same two registries deleteSelfDefineData
                    // later removes them from.
                    StockInfo stockInfo = generateStockInfoByContractInfo(tmp);
                    if (stockInfo != null)
                    {
                        GlobalValues.StockDataDicStrategy.TryAdd(tmp.code, stockInfo);
                        GlobalValues.StrategyMarketDataListAll.Add(stockInfo);
                    }
                }
                else
                {
                    CommonClassLib.UseContract oldUtl = null;
                    lock (GlobalValues.ContractDataDicStrategy)
                    {
                        oldUtl = GlobalValues.ContractDataDicStrategy[tmp.code];
                    }
                    if (oldUtl != null)
                    {
                        // As in the futures path, the quote is refreshed from the stored contract
                        // that AddOrUpdateContractStrategy has just updated, not from tmp.
                        StockInfo oldInfo = GlobalValues.StockDataDicStrategy[tmp.code];
                        updateStockInfoByContractInfo(oldUtl, oldInfo);
                    }
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }
        #endregion 合约信息处理

        #region 期权自选
        /// <summary>
        /// 保存期权自选
        /// </summary>
        /// <returns></returns>
        public static void SaveOptionOptional()
        {
            try
            {
                // The option watchlist is the first grid whose exchangeNo equals
                // TRADE_HEYUE_TYPE_QIQUAN. Its rows are written in grid order.
                DataGridInfo hangqing = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN);
                // Without an option grid the file is left untouched rather than emptied.
                if (hangqing == null) return;
                List<string> list = new List<string>();
                // The first line is a fixed header naming the two fields. Each later line joins
                // exchange and code with '@', so exchange "E" and code "C" give "E@C".
                list.Add("交易所代码@合约代码");
                foreach (StockInfo stock in  hangqing.StockDataCollection)
                {
                    list.Add(stock.jiaoyisuo + "@" + stock.code);
                }
                // The whole list is passed in one call, so the file reflects exactly the current
                // grid. An empty grid still writes the header line.
                saveFileContent_UTF8(GlobalValues.OptionFilePath, list);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return;
            }
        }
        #endregion

        #region 策略交易合约信息处理


        /// <summary>
        /// Left-pads with zeros and returns longer input unchanged; null counts as empty. For
        /// example, ("7", 4) gives "0007" and ("12345", 4) gives "12345".
        /// </summary>
        public static string getNumberForLength(string str, int len)
        {
            string strString = str ?? "";
            int oldLen = strString.Length;
            // A zero or negative len never pads; for example, ("", 0) returns "".
            if (len - oldLen < 0)
            {
                return strString;
            }
            for (int i = 0; i < len - oldLen; i++)
            {
                strString = "0" + strString;
            }
            return strString;
        }


        public static string getStrategyId()
        {
            try
            {
                // The counter is incremented before it is formatted, so IDs start at previous max
                // + 1. A counter of 12 gives user_yyyyMMdd_0012. The counter does not reset with
                // the date, and past 9999 the suffix grows to five digits.
                GlobalValues.strategyMaxKeyId++;
                // If an exception is thrown after the increment, that counter value is used up,
                // and callers receive "" in place of an ID.
                return GlobalValues.CurrentUserFutures + "_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + "_" + getNumberForLength(GlobalValues.strategyMaxKeyId.ToString(), 4);
            }
            catch (Exception exp)
            {
                logException(exp);
                return "";
            }
        }


        /// <summary>
        /// 根据账户类型获取登录指令
        /// </summary>
        /// <param name="userType"></param>
        /// <returns></returns>
        public static string getLoginCodeByUserType(string userType)
        {
            try
            {
                // Only "0" or empty selects LOGIN; null and every other value get LOGINHK.
                if (userType == "0" || userType == "")
                {
                    return CommandCode.LOGIN;
                }
                else
                {
                    return CommandCode.LOGINHK;
                }
            }
            catch (Exception exp)
            {
                logException(exp);
                return "";
            }
        }
        public static StrategyCombination getStrategyInfoByStrategyId(string strategyId)
        {
            try
            {
                // This is a linear search by fKeyId: the first match wins if IDs repeat, and a
                // miss returns null.
                return GlobalValues.strategySelfDefineList.FirstOrDefault<StrategyCombination>(p => p.fKeyId == strategyId);
            }
            catch (Exception exp)
            {
                logException(exp);
                return null;
            }
        }


        /// <summary>
        /// 按 交易所代码+分隔符+系统号 取委托（weituoDataDicSystemNo），没有时为 null
        /// </summary>
        public static WeiTuoInfo getWeituoInfoBySystemNo(string exchangeAndSystemNo)
        {
            WeiTuoInfo weituo = null;
            // The null check keeps a null key away from the dictionary lookup, which would throw.
            // A miss leaves weituo null.
            if (exchangeAndSystemNo != null)
                GlobalValues.weituoDataDicSystemNo.TryGetValue(exchangeAndSystemNo, out weituo);
            return weituo;
        }

        /// <summary>
        /// 按本地委托号取委托（weituoDataDicLocal），没有时为 null
        /// </summary>
        public static WeiTuoInfo getWeituoInfoByLocalNo(string localNo)
        {
            WeiTuoInfo weituo = null;
            // Same null-key guard as the system-number lookup, applied to the local-number
            // dictionary.
            if (localNo != null)
                GlobalValues.weituoDataDicLocal.TryGetValue(localNo, out weituo);
            return weituo;
        }

        public static WeiTuoInfo getStrategyWeiTuoInfoByLocalNoAndStrategyId(string strategyLocanNoAndStrategyId)
        {
            try
            {
                // Matches localNo and strategyId joined with no separator, so the caller must
                // build the argument the same way.
                return GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault<WeiTuoInfo>(p => (p.localNo + p.strategyId) == strategyLocanNoAndStrategyId);
            }
            catch (Exception exp)
            {
                logException(exp);
                return null;
            }
        }

        /// <summary>
        /// 删除自定义数据
        /// </summary>
        public static void deleteSelfDefineData(StockInfo strategyStock)
        {
            try
            {
                // With no strategy attached, only the index-based removal below runs.
                StrategyCombination ssd = strategyStock.strategyInfo;
                if (ssd != null)
                {
                    // Contract, quote, detail legs and definition are removed from every registry
                    // before the definition list is saved.
                    CommonClassLib.UseContract temp = GlobalValues.ContractListStrategy.FirstOrDefault<CommonClassLib.UseContract>(p => p.code == ssd.fCode);
                    // The contract is found in the list by the strategy's fCode and removed under
                    // a lock on that list. The dictionary entry is removed separately below.
                    if (temp != null)
                    {
                        lock (GlobalValues.ContractListStrategy)
                        {
                            GlobalValues.ContractListStrategy.Remove(temp);
                        }
                    }
                    if (GlobalValues.ContractDataDicStrategy.ContainsKey(ssd.fCode))
                    {
                        CommonClassLib.UseContract temp1 = null;
                        GlobalValues.ContractDataDicStrategy.TryRemove(ssd.fCode, out temp1);
                    }
                    if (GlobalValues.StockDataDicStrategy.ContainsKey(ssd.fCode))
                    {
                        StockInfo temp2 = null;
                        GlobalValues.StockDataDicStrategy.TryRemove(ssd.fCode, out temp2);
                        // The removed quote is also taken out of both the full and the filtered
                        // strategy quote lists, each under its own lock.
                        if (temp2 != null)
                        {
                            lock (GlobalValues.StrategyMarketDataListAll)
                            {
                                GlobalValues.StrategyMarketDataListAll.Remove(temp2);
                            }
                            lock (GlobalValues.StrategyMarketDataList)
                            {
                                GlobalValues.StrategyMarketDataList.Remove(temp2);
                            }
                        }
                    }
                    // Detail legs are matched with the list's Contains and Remove, which rely on
                    // the detail objects' equality.
                    foreach (StrategyDetailDef ss in ssd.selfList)
                    {
                        if (GlobalValues.strategySelfDetailList.Contains(ss))
                        {
                            lock (GlobalValues.strategySelfDetailList)
                            {
                                GlobalValues.strategySelfDetailList.Remove(ss);
                            }
                        }
                    }
                    GlobalValues.strategySelfDefineList.Remove(ssd);
                }
                //删除这里修复退出时  暂停掉线后 再修改 导致保存策略交易会误认为退出状态仍然sava
                int index = GetStrategySelfDefineIndex(strategyStock);
                // The index from GetStrategySelfDefineIndex is used directly on
                // StrategySelfDefineMarketDataListAll, so it must be a position in that list. A
                // result of -1 skips the quote removal, the save and the cleanup below.
                if(index!=-1)
                {
                    //删除行情
                    GlobalValues.StrategySelfDefineMarketDataListAll.RemoveAt(index);
                    //保存策略自定义
                    SaveStrategySelfDefine();
                    //删除资讯
                    lock (GlobalValues.StrategyMarketDataList)
                    {
                        // Contains and Remove run inside one lock, so the check and the removal
                        // see the same list.
                        if (GlobalValues.StrategyMarketDataList.Contains(strategyStock))
                        {
                            GlobalValues.StrategyMarketDataList.Remove(strategyStock);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                logException(exp);
            }
        }

        /// <summary>
        /// Writes one file per logged-in user into SelfConfigPath\data\&lt;userId&gt;\, creating
        /// the folder if it is missing. The path-taking overload does the actual writing.
        /// </summary>
        public static void saveAccountSelfDefineDataList()
        {
            try
            {
                // An exception for one user ends the loop, so users later in LoginedUserList are
                // not saved.
                foreach (LoginInfo info in GlobalValues.LoginedUserList)
                {
                    // The path is built by plain string joining with backslashes, so userId is
                    // used as a folder name exactly as given.
                    string sConfigPath = GlobalValues.SelfConfigPath + "\\data\\" + info.userId + "\\";
                    if (!Directory.Exists(sConfigPath))
                    {
                        Directory.CreateDirectory(sConfigPath);
                    }
                    saveAccountSelfDefineDataList(sConfigPath + GlobalValues.SelfDefineStrategyFile);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        #endregion
    }
}
