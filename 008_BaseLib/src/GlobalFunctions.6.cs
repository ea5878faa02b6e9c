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
using ShZd.Common.Util;
using ShZd.Browser.Common;
using BaseLib.Bean;
using System.Media;
using ShZd.Common;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 合约信息处理
        /// <summary>
        /// 根据股票合约处理合约信息和股票行情信息
        /// </summary>
        /// <param name="tmp"></param>
        public static void addOrUpdateContractAndStockInfoByContractStockHK(CommonClassLib.ContractStockHK tmp,bool addCommodityFlag)
        {
            try
            {
                if (tmp.FCommodityType == "1")
                {
                    // Stock type "1" is judged by last trade day and every other type by expiry
                    // date. A contract is dropped only when isNull reports a value and that value
                    // sorts before the current trade date.
                    if (GlobalFunctions.isNull(tmp.FLastTradeDay) == false && GlobalFunctions.nvl(tmp.FLastTradeDay).CompareTo(GlobalValues.TradeDateTime.tradeDate) < 0)
                    {
                        return;
                    }
                }
                else
                {
                    // Dashes are stripped so an expiry written as yyyy-MM-dd compares as yyyyMMdd.
                    // CompareTo is a plain string comparison, so both sides must share the same
                    // digit layout for "earlier" to mean an earlier day.
                    if (GlobalFunctions.isNull(tmp.FExpireDate) == false && GlobalFunctions.nvl(tmp.FExpireDate).Replace("-", "").CompareTo(GlobalValues.TradeDateTime.tradeDate) < 0)
                    {
                        return;
                    }
                }
                //剔除合约
                if(tmp.FCommodityType == "8")
                {
                    // Type "8" instruments named "CSI…" are always dropped. Those named "SSE…" are
                    // dropped unless their number is one of the five listed below.
                    if (tmp.FCommodityName.StartsWith("CSI"))
                    {
                        return;
                    }
                    if (tmp.FCommodityName.StartsWith("SSE") && tmp.FCommodityNo != "000001" && tmp.FCommodityNo != "000009" && tmp.FCommodityNo != "000010" && tmp.FCommodityNo != "000016" && tmp.FCommodityNo != "000021")
                    {
                        return;
                    }
                }
                TradeDataInfo tdi = TradeDataManager.Instance[tmp.FExchangeNo];
                //添加合约信息
                CommonClassLib.ContractStockHK oldUtl = null;
                // Called for its effect on tmp, since the return value is ignored. The name must
                // be set before tmp is stored or merged.
                getContractNameByContractStockHK(tmp);
                // FDotNum is set only when a contract is first added: 0 for KRX, 3 for SGXQ and
                // HKEX, and 4 for AM exchanges. Updates keep the stored object and merge tmp into
                // it.
                if (tmp.FExchangeNo == "KRX")
                {
                    if (!GlobalValues.ContractDataDicStockKRX.ContainsKey(tmp.FCommodityNo))
                    {
                        tmp.FDotNum = 0;
                        GlobalValues.ContractDataDicStockKRX.TryAdd(tmp.FCommodityNo, tmp);
                        // These lists have no duplicate guard of their own. The ContainsKey check
                        // above is the only thing that keeps a commodity from being appended
                        // twice.
                        GlobalValues.CommondityListStockKRX.Add(tmp);
                        GlobalValues.ContractListStockHK.Add(tmp);
                    }
                    else
                    {
                        oldUtl = GlobalValues.ContractDataDicStockKRX[tmp.FCommodityNo];
                        updateContractInfoStockHK(oldUtl, tmp);
                    }
                }
                else if (tmp.FExchangeNo == "SGXQ")
                {
                    if (!GlobalValues.ContractDataDicStockSGXQ.ContainsKey(tmp.FCommodityNo))
                    {
                        tmp.FDotNum = 3;
                        GlobalValues.ContractDataDicStockSGXQ.TryAdd(tmp.FCommodityNo, tmp);
                        GlobalValues.CommondityListStockSGXQ.Add(tmp);
                        GlobalValues.ContractListStockHK.Add(tmp);
                    }
                    else
                    {
                        oldUtl = GlobalValues.ContractDataDicStockSGXQ[tmp.FCommodityNo];
                        updateContractInfoStockHK(oldUtl, tmp);
                    }
                }
                else if (tmp.FExchangeNo == "HKEX")
                {
                    if (!GlobalValues.ContractDataDicStockHK.ContainsKey(tmp.FCommodityNo))
                    {
                        tmp.FDotNum = 3;
                        tmp.FStrikeRate = GlobalFunctions.FormatDecimal(tmp.FStrikeRate, 2, 3);// 格式化高溢价率行权价格
                        tmp.FStrikePrice = GlobalFunctions.FormatDecimal(tmp.FStrikePrice, tmp.FDotNum, 3);// 行权价格：与开约价格格式相同。
                        tmp.FReceivePrice = GlobalFunctions.FormatDecimal(tmp.FReceivePrice, tmp.FDotNum, 3);// 行权日正股的开盘价：Sharesopnr，与开约价格格式相同
                        // An unparseable expiry becomes an empty string. Otherwise it is
                        // normalised to yyyy-MM-dd, which the expiry check above accepts because
                        // it strips the dashes.
                        tmp.FExpireDate = GlobalFunctions.PaseDateTime(tmp.FExpireDate) == DateTime.MinValue ? "" : GlobalFunctions.PaseDateTime(tmp.FExpireDate).ToString("yyyy-MM-dd");// 到期日
                        GlobalValues.ContractListStockHK.Add(tmp);
                        GlobalValues.ContractDataDicStockHK.TryAdd(tmp.FCommodityNo, tmp);
                        // Only HKEX contracts also go into the shared stock commodity list, and
                        // each commodity number goes in only once.
                        if (!GlobalValues.CommondityDataDicStock.ContainsKey(tmp.FCommodityNo))
                        {
                            GlobalValues.CommondityListStock.Add(tmp);
                            GlobalValues.CommondityDataDicStock.TryAdd(tmp.FCommodityNo, tmp);
                        }
                    }
                    else
                    {
                        oldUtl = GlobalValues.ContractDataDicStockHK[tmp.FCommodityNo];
                        updateContractInfoStockHK(oldUtl, tmp);
                    }
                }
                else if (isStockAMContract(tmp.FExchangeNo))
                {
                    if (!GlobalValues.ContractDataDicStockAM.ContainsKey(tmp.FCommodityNo))
                    {
                        //为了保证界面上都是4位小数均这里改为4
                        tmp.FDotNum = 4;
                        GlobalValues.ContractDataDicStockAM.TryAdd(tmp.FCommodityNo, tmp);
                        GlobalValues.CommondityListStockAM.Add(tmp);
                        GlobalValues.ContractListStockHK.Add(tmp);
                    }
                    else
                    {
                        oldUtl = GlobalValues.ContractDataDicStockAM[tmp.FCommodityNo];
                        updateContractInfoStockHK(oldUtl, tmp);
                    }
                }
                else if (tdi != null)
                {
                    // For other exchanges the decimal count is taken from config on both the add
                    // and the update path. An exchange missing from StockInstance throws here and
                    // is caught below.
                    tmp.FDotNum = TradeConfigDataManager.StockInstance[tmp.FExchangeNo].DotLength;
                    if (!tdi.ContractDataDic.ContainsKey(tmp.FCommodityNo))
                    {
                        tdi.ContractDataDic.TryAdd(tmp.FCommodityNo, tmp);
                        tdi.CommondityList.Add(tmp);
                        GlobalValues.ContractListStockHK.Add(tmp);
                    }
                    else
                    {
                        oldUtl = tdi.ContractDataDic[tmp.FCommodityNo];
                        updateContractInfoStockHK(oldUtl, tmp);
                    }
                }
                else
                {
                    // A contract whose exchange matches no branch and has no TradeDataInfo is
                    // dropped, with no contract or quote entry.
                    return;
                }
                //添加品名信息
                if (tdi != null && !tdi.ContractDataDic.ContainsKey(tmp.FCommodityNo))
                {
                    tdi.ContractDataDic.TryAdd(tmp.FCommodityNo, tmp);
                    tdi.CommondityList.Add(tmp);
                }

                //添加行情信息
                if (!GlobalValues.allMarketInfoDicStockHK.ContainsKey(tmp.FCommodityNo))
                {
                    StockInfo stockInfo = GlobalFunctions.generateStockInfoByContractInfo(tmp);
                    // When no quote can be built, nothing is stored, so a later call for the same
                    // contract tries again.
                    if (stockInfo != null)
                    {
                        GlobalValues.allMarketInfoDicStockHK.TryAdd(tmp.FCommodityNo, stockInfo);
                        GlobalValues.AllMarketInfoListStockHK.Add(stockInfo);
                        if(isStockAMContract(tmp.FExchangeNo))
                        {
                            GlobalValues.AllMarketInfoListStockAM.Add(stockInfo);
                        }
                        //合约更新后触发板块信息更新
                        if (TradeDataManager.Instance[tmp.FExchangeNo] != null)
                        {
                            TradeDataManager.Instance[tmp.FExchangeNo].MarketInfoList.Add(stockInfo);
                            TradeDataManager.Instance[GlobalFunctions.TradeType.Stock].MarketInfoList.Add(stockInfo);
                        }
                    }
                }
                else if (oldUtl != null)
                {
                    StockInfo oldInfo = GlobalValues.allMarketInfoDicStockHK[tmp.FCommodityNo];
                    updateStockInfoByContractInfo(oldUtl, oldInfo);
                }
            }
            catch (Exception exp)
            {
                // Every failure is only logged. An exception after one of the dictionary adds
                // leaves the contract registered without its quote entry, and a later call then
                // takes the update path.
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// 添加或更新期货合约信息
        /// </summary>
        /// <param name="tmp"></param>
        public static void AddOrUpdateContractFutures(CommonClassLib.UseContract tmp)
        {
            try
            {
                if (!GlobalValues.ContractDataDicFutures.ContainsKey(tmp.code))
                {
                    GlobalValues.ContractListFutures.Add(tmp);
                    GlobalValues.ContractDataDicFutures.TryAdd(tmp.code, tmp);
                }
                else
                {
                    updateContractInfoFutures(GlobalValues.ContractDataDicFutures[tmp.code], tmp);
                }
                // A new commodity-level record is built on every call. It is compared with the
                // stored one by MyToString to detect name changes such as the option "-P"/"-C"
                // suffix.
                CommonClassLib.UseContract tmpTmp = new CommonClassLib.UseContract();
                tmpTmp.FExchangeNo = tmp.FExchangeNo;
                tmpTmp.FCommodityNo = tmp.FCommodityNo;
                tmpTmp.CommodityFName = getCommodityNameByUseContract(tmp);
                tmpTmp.FCommodityType = tmp.FCommodityType;
                tmpTmp.FisSFuture = tmp.FisSFuture;
                tmpTmp.FCommdityOrder = tmp.FCommdityOrder;
                tmpTmp.FContractOrder = tmp.FContractOrder;
                if (!GlobalValues.CommondityDataDicFutures.ContainsKey(tmp.FCommodityNo))
                {
                    GlobalValues.CommondityListFutures.Add(tmpTmp);
                    GlobalValues.CommondityDataDicFutures.TryAdd(tmp.FCommodityNo, tmpTmp);
                }
                //更新期权名称--期权名称多了'-P','-C' 
                else if (tmpTmp.MyToString() != GlobalValues.CommondityDataDicFutures[tmp.FCommodityNo].MyToString())
                {
                    CommonClassLib.UseContract temp = GlobalValues.CommondityDataDicFutures[tmp.FCommodityNo];
                    int index = GlobalValues.CommondityListFutures.IndexOf(temp);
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
            try
            {
                if (!GlobalValues.ContractDataDicFuturesInner.ContainsKey(tmp.code))
                {
                    GlobalValues.ContractListFuturesInner.Add(tmp);
                    GlobalValues.ContractDataDicFuturesInner.TryAdd(tmp.code, tmp);
                    //副屏自动补单用的
                    string contractName = getContractNameByUseContract(tmp);
                    // The key is code, a full-width colon, then the contract name. Its pinyin form
                    // maps back to the key for keyword search.
                    string key = tmp.code + "：" + contractName;
                    GlobalValues.glstKeyWordsFuturesInner.Add(key);
                    GlobalValues.glstKeyWordsDicFutuesInner.TryAdd(ChinesePY.GetPYString(key), key);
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
                }
                else
                {
                    //更新合约名称
                    string oldKey = tmp.code + "：" + tmp.ContractFName;
                    string newname = getContractNameByUseContract(tmp);
                    string newkey = tmp.code + "：" + newname;
                    if (oldKey != newkey)
                    {
                        GlobalValues.glstKeyWordsFuturesInner.Remove(oldKey);
                        GlobalValues.glstKeyWordsFuturesInner.Add(newkey);
                        string value = "";
                        GlobalValues.glstKeyWordsDicFutuesInner.TryRemove(ChinesePY.GetPYString(oldKey), out value);
                        GlobalValues.glstKeyWordsDicFutuesInner.TryAdd(ChinesePY.GetPYString(newkey), newkey);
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
                    return;
                }
                //期货品种下合约存储
                AddOrUpdateContractFutures(tmp);

                // 添加行情信息
                if (!GlobalValues.allMarketInfoDicFutures.ContainsKey(tmp.code))
                {
                    StockInfo stockInfo = generateStockInfoByContractInfo(tmp);
                    if (stockInfo != null)
                    {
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
        /// 内盘合约
        /// </summary>
        /// <param name="tmp"></param>
        ///
        public static void addOrUpdateContractAndStockInfoByUseContractInner(CommonClassLib.UseContract tmp, bool addCommodityFlag)
        {
            try
            {
                if (tmp.FExchangeNo == "NY-INE" && !GlobalValues.CanUseINEFlag)
                {
                    return;
                }

                //不添加过期的合约
                if (tmp.FLastTradeDay.CompareTo(GlobalValues.TradeDateTime.tradeDate) < 0)
                {
                    return;
                }
                if (!GlobalValues.CanUseFuturesInnerFlag)
                {
                    return;
                }

                // The mapping is stored only the first time a code is seen, and both directions
                // are added together. A later change to the conversion result for the same code is
                // never recorded.
                if (!GlobalValues.InnerTradeFlag)
                {
                    //提取上期所上期能源内盘代码--不然找不到对应的行情数据
                    string code = changeInnerContractNoFromUpToZd(tmp.code, tmp.FExchangeNo, tmp.FTradeMonth);
                    string ll = tmp.code;
                    if (!GlobalValues.Up2ZDData.ContainsKey(ll))
                    {
                        GlobalValues.Up2ZDData.TryAdd(ll, code);
                        GlobalValues.ZD2UpData.TryAdd(code, ll);
                    }
                }
                //板块下不区分交易所代码

                if (GlobalValues.ExchangeList.FirstOrDefault<BaseLib.Bean.JiaoYiSuoInfo>(p => p.code == tmp.FExchangeNo) == null)
                {
                    BaseLib.Bean.JiaoYiSuoInfo ji = new Bean.JiaoYiSuoInfo();
                    ji.code = tmp.FExchangeNo;
                    ji.name = string.IsNullOrEmpty(tmp.FName) || GlobalValues.currentLanguage == "en-US" ? tmp.FExchangeNo : tmp.FName;
                    GlobalValues.ExchangeList.Add(ji);
                }
                AddOrUpdateContractFuturesInner(tmp);

                // 添加行情信息
                if (!GlobalValues.allMarketInfoDicFuturesInner.ContainsKey(tmp.code))
                {
                    StockInfo stockInfo = generateStockInfoByContractInfo(tmp);
                    if (stockInfo != null)
                    {
                        GlobalValues.allMarketInfoDicFuturesInner.TryAdd(tmp.code, stockInfo);
                        GlobalValues.AllMarketInfoListFuturesInner.Add(stockInfo);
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
                    lock (GlobalValues.ContractDataDicFuturesInner)
                    {
                        oldUtl = GlobalValues.ContractDataDicFuturesInner[tmp.code];
                    }
                    if (oldUtl != null)
                    {
                        StockInfo oldInfo = GlobalValues.allMarketInfoDicFuturesInner[tmp.code];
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
        /// 获取期权自选合约列表
        /// </summary>
        /// <returns></returns>
        public static List<StockInfo> GetOptionOptionalList()
        {
            try
            {
                List<StockInfo> list = new List<StockInfo>();
                if (File.Exists(GlobalValues.OptionFilePath) == false)
                {
                    return list;
                }
                else
                {
                    string[] ss = getFileContent(GlobalValues.OptionFilePath);
                    if (ss == null) return list;
                    // Index 0 is the header line written by SaveOptionOptional. Lines with fewer
                    // than two '@' fields are skipped.
                    for (int i = 1; i < ss.Length; i++)
                    {
                        string[] s2 = ss[i].Split('@');
                        if (s2.Length >= 2)
                        {

                            string jiaoyisuo_code = s2[0].Trim();
                            string code = s2[1].Trim();
                            // Only options already loaded into AllMarketInfoListFutures are
                            // returned, so saved entries not loaded yet are left out.
                            StockInfo stock = GlobalValues.AllMarketInfoListFutures.FirstOrDefault(x => x.productType == "O" && x.jiaoyisuo == jiaoyisuo_code && x.code == code);
                            if (stock != null && !list.Contains(stock))
                            {
                                list.Add(stock);
                            }
                        }
                    }
                    return list;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                // Returns null on failure but an empty list when the file is missing, so callers
                // must handle both.
                return null;
            }
        }
        /// <summary>
        /// 保存期权自选
        /// </summary>
        /// <returns></returns>
        public static void SaveOptionOptional()
        {
            try
            {
                DataGridInfo hangqing = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN);
                // Without an option grid the file is left untouched rather than emptied.
                if (hangqing == null) return;
                List<string> list = new List<string>();
                list.Add("交易所代码@合约代码");
                foreach (StockInfo stock in  hangqing.StockDataCollection)
                {
                    list.Add(stock.jiaoyisuo + "@" + stock.code);
                }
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
        public static void generateContractAndStockInfoByStrategyInfo(StrategyCombination StrategyModel)
        {
            try
            {
                // The strategy becomes a pseudo-contract of type "D" under the strategy exchange.
                // Its last trade date is stored in FTradeMonth and its previous close becomes
                // FPrice.
                GlobalFunctions.addOrUpdateContractAndStockInfoByUseContractStrategy(new UseContract { code = StrategyModel.fCode,
                    ContractFName = StrategyModel.fName, FCommodityType = "D", FContractNo = StrategyModel.fCode,
                    FDotNum = StrategyModel.dotLen, FUpperTick = StrategyModel.minChangePrice, FExchangeNo = GlobalConstants.STARTEGY_CODE, FName = GlobalConstants.STARTEGY_NAME,
                    CommodityFName = GlobalConstants.STARTEGY_SELF_DEFINE, FCommodityNo = GlobalConstants.STARTEGY_SELF_DEFINE, FPrice = PaseDecimal(StrategyModel.sYClosePrice),
                    FTradeMonth = StrategyModel.lastTradeDate
                }, true);
            }
            catch (Exception exp)
            {
                    logException(exp);
            }
        }


        /// <summary>
        /// Left-pads with zeros and returns longer input unchanged; null counts as empty. For
        /// example, ("7", 4) gives "0007" and ("12345", 4) gives "12345".
        /// </summary>
        public static string getNumberForLength(string str, int len)
        {
            string strString = str ?? "";
            int oldLen = strString.Length;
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
                return GlobalValues.CurrentUserFutures + "_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + "_" + getNumberForLength(GlobalValues.strategyMaxKeyId.ToString(), 4);
            }
            catch (Exception exp)
            {
                logException(exp);
                return "";
            }
        }

        /// <summary>
        /// 根据策略自定义对象判断是否有仿真交易合约（内盘交易必须时仿真交易合约） 
        /// </summary>
        /// <param name="strategyInfo"></param>
        /// <returns></returns>
        public static bool hasInnerContract(StrategyCombination strategyInfo)
        {
            try
            {
                if (strategyInfo == null) return false;
                foreach (StrategyDetailDef tmp in strategyInfo.selfList)
                {
                    // codeType "2" or an energy-exchange leg counts as inner. A null selfList
                    // throws and is reported as false.
                    if (tmp.codeType == "2" || isInnerContractNengYuan(tmp.exchangeNo)) return true;//上期能源包括上期单独判断
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 根据策略自定义对象判断是否有直达投交易所合约
        /// </summary>
        /// <param name="strategyInfo"></param>
        /// <returns></returns>
        public static bool hasFuturesContract(StrategyCombination strategyInfo)
        {
            try
            {
                if (strategyInfo == null) return false;
                foreach (StrategyDetailDef tmp in strategyInfo.selfList)
                {
                    if (tmp.codeType == "1") return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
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
                return GlobalValues.strategySelfDefineList.FirstOrDefault<StrategyCombination>(p => p.fKeyId == strategyId);
            }
            catch (Exception exp)
            {
                logException(exp);
                return null;
            }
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
                if(index!=-1)
                {
                    //删除行情
                    GlobalValues.StrategySelfDefineMarketDataListAll.RemoveAt(index);
                    //保存策略自定义
                    SaveStrategySelfDefine();
                    //删除资讯
                    lock (GlobalValues.StrategyMarketDataList)
                    {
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

        public static void saveAccountSelfDefineDataList()
        {
            try
            {
                foreach (LoginInfo info in GlobalValues.LoginedUserList)
                {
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
