using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Timers;
using CommonClassLib;
using System.Linq;
using BaseLib.Bean;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Registers a domestic contract, its search keyword and its commodity once per code. Later
        /// calls for the same code work on the stored contract instead of adding a second one.
        /// Exceptions are logged and swallowed.
        /// </summary>
        public static void AddOrUpdateContractFuturesInner(UseContract tmp)
        {
            try
            {
                if (!GlobalValues.ContractDataDicFuturesInner.ContainsKey(tmp.code))
                {
                    GlobalValues.ContractListFuturesInner.Add(tmp);
                    GlobalValues.ContractDataDicFuturesInner.TryAdd(tmp.code, tmp);
                    string tName = getContractNameByUseContract(tmp);
                    string tKey = tmp.code + "：" + tName;
                    GlobalValues.glstKeyWordsFuturesInner.Add(tKey);
                    // Search uses a pinyin-keyed dictionary next to the plain keyword list. TryAdd
                    // keeps the first entry when two keywords give the same pinyin string, so the
                    // list can hold a keyword the dictionary cannot find by pinyin.
                    GlobalValues.glstKeyWordsDicFutuesInner.TryAdd(ChinesePY.GetPYString(tKey), tKey);
                    // There is one commodity entry per FCommodityNo, built from the first contract
                    // seen for it. Only exchange, commodity number, name and type are copied.
                    if (!GlobalValues.CommondityDataDicFuturesInner.ContainsKey(tmp.FCommodityNo))
                    {
                        UseContract newModel = new UseContract();
                        newModel.FExchangeNo = tmp.FExchangeNo;
                        newModel.FCommodityNo = tmp.FCommodityNo;
                        newModel.CommodityFName = getCommodityNameByUseContract(tmp);
                        newModel.FCommodityType = tmp.FCommodityType;
                        GlobalValues.CommondityListFuturesInner.Add(newModel);
                        GlobalValues.CommondityDataDicFuturesInner.TryAdd(tmp.FCommodityNo, newModel);
                    }
                }
                else
                {
                    // The old keyword is built from the incoming contract's ContractFName.
                    // Keywords and the commodity name change only when the computed name differs
                    // from it.
                    string sOld = tmp.code + "：" + tmp.ContractFName;
                    string sNewName = getContractNameByUseContract(tmp);
                    string sNew = tmp.code + "：" + sNewName;

                    if (sOld != sNew)
                    {
                        GlobalValues.glstKeyWordsFuturesInner.Remove(sOld);
                        GlobalValues.glstKeyWordsFuturesInner.Add(sNew);
                        string ssPy = "";
                        GlobalValues.glstKeyWordsDicFutuesInner.TryRemove(ChinesePY.GetPYString(sOld), out ssPy);
                        GlobalValues.glstKeyWordsDicFutuesInner.TryAdd(ChinesePY.GetPYString(sNew), sNew);

                        if (!GlobalValues.CommondityDataDicFuturesInner.ContainsKey(tmp.FCommodityNo))
                        {
                            UseContract newModel = new UseContract();
                            newModel.FExchangeNo = tmp.FExchangeNo;
                            newModel.FCommodityNo = tmp.FCommodityNo;
                            newModel.CommodityFName = getCommodityNameByUseContract(tmp);
                            newModel.FCommodityType = tmp.FCommodityType;
                            GlobalValues.CommondityListFuturesInner.Add(newModel);
                            GlobalValues.CommondityDataDicFuturesInner.TryAdd(tmp.FCommodityNo, newModel);
                        }
                        else
                        {
                            // The commodity list and dictionary hold the same object, so renaming
                            // the list item also renames the dictionary entry.
                            UseContract model = GlobalValues.CommondityListFuturesInner.FirstOrDefault(p => p.FCommodityNo == tmp.FCommodityNo);
                            if (model != null)
                            {
                                model.CommodityFName = getCommodityNameByUseContract(tmp);
                            }
                        }
                    }

                    // The stored instance stays in both the list and the dictionary. The incoming
                    // object is only passed alongside it, so references held elsewhere keep
                    // pointing at the stored one.
                    updateContractInfoFutures(GlobalValues.ContractDataDicFuturesInner[tmp.code], tmp);
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        public static void AddOrUpdateContractStrategy(UseContract tmp)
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
            catch (Exception e)
            {
                logException(e);
            }
        }

        public static void addOrUpdateContractAndStockInfoByUseContract(UseContract tmp, bool addCommodityFlag)
        {
            try
            {
                // Domestic contracts take the domestic path only when InnerTradeFlag is set.
                // Otherwise they are dropped here and never reach the foreign lists.
                if (isInnerFuturesContract(tmp.FExchangeNo))
                {
                    if (GlobalValues.InnerTradeFlag)
                    {
                        addOrUpdateContractAndStockInfoByUseContractInner(tmp,addCommodityFlag);
                    }
                    return;
                }

                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    return;
                }
                // This is a string comparison, so FLastTradeDay and tradeDate must share one
                // fixed-width date layout for expired contracts to be rejected. A contract for
                // which isNull reports no last trade day is kept.
                if (!isNull(tmp.FLastTradeDay) &&nvl(tmp.FLastTradeDay).CompareTo(GlobalValues.TradeDateTime.tradeDate)<0)
                {
                    return;
                }
                AddOrUpdateContractFutures(tmp);
                // Quote info is created only once per code. If generateStockInfoByContractInfo
                // returns null, nothing is stored, and a later call for the same code tries again.
                if (!GlobalValues.allMarketInfoDicFutures.ContainsKey(tmp.code))
                {
                    StockInfo newStock = generateStockInfoByContractInfo(tmp);
                    if (newStock != null)
                    {
                        GlobalValues.allMarketInfoDicFutures.TryAdd(tmp.code, newStock);
                        GlobalValues.AllMarketInfoListFutures.Add(newStock);
                        // The stock joins the trade-type lists only when TradeDataManager has an
                        // entry for its TradeType. Otherwise it stays only in the futures
                        // dictionary and list.
                        TradeDataInfo tradeInfo = TradeDataManager.Instance[newStock.TradeType];
                        if (tradeInfo != null)
                        {
                            tradeInfo.MarketInfoList.Add(newStock);
                            TradeDataManager.MarketInfoList.Add(newStock);
                        }
                    }
                }
                else 
                {
                    UseContract tContractInfo = null;
                    // Reads the stored contract, already updated by AddOrUpdateContractFutures,
                    // and refreshes the existing quote info from it. A code missing from either
                    // dictionary makes the indexer throw, and the catch logs it.
                    lock (GlobalValues.ContractDataDicFutures)
                    {
                        tContractInfo = GlobalValues.ContractDataDicFutures[tmp.code];
                    }
                    if (tContractInfo != null)
                    {
                        StockInfo tStockInfo = GlobalValues.allMarketInfoDicFutures[tmp.code];
                        updateStockInfoByContractInfo(tContractInfo, tStockInfo);
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        public static void addOrUpdateContractAndStockInfoByUseContractInner(UseContract tmp, bool addCommodityFlag)
        {
            try
            {
                // The checks run in order: INE permission, expiry, then domestic permission. Any
                // failure drops the contract before any list is touched.
                if (tmp.FExchangeNo == "NY-INE" && !GlobalValues.CanUseINEFlag)
                {
                    return;
                }

                //合约到期休市
                if (tmp.FLastTradeDay.CompareTo(GlobalValues.TradeDateTime.tradeDate)<0)
                {
                    return;
                }

                if (!GlobalValues.CanUseFuturesInnerFlag)
                {
                    return;
                }
                if (!GlobalValues.InnerTradeFlag)
                {
                    // Without domestic trading, a two-way map between the full code and the short
                    // code is kept. Only the first mapping for a code is stored.
                    string shortCode = changeInnerContractNoFromUpToZd(tmp.code, tmp.FExchangeNo, tmp.FTradeMonth);
                    string newContractCode = tmp.code;
                    if (!GlobalValues.Up2ZDData.ContainsKey(newContractCode))
                    {
                        GlobalValues.Up2ZDData.TryAdd(newContractCode, shortCode);
                        GlobalValues.ZD2UpData.TryAdd(shortCode, newContractCode);
                    }
                }
                // An exchange is registered once, on the first contract seen for it. Its display
                // name is the exchange number when FName is empty or the UI language is en-US.
                if (GlobalValues.ExchangeList.FirstOrDefault(p => p.code == tmp.FExchangeNo) == null)
                {
                    Bean.JiaoYiSuoInfo tYs = new Bean.JiaoYiSuoInfo();
                    tYs.code = tmp.FExchangeNo;
                    tYs.name = string.IsNullOrEmpty(tmp.FName)||GlobalValues.currentLanguage=="en-US"?tmp.FExchangeNo:tmp.FName;
                    GlobalValues.ExchangeList.Add(tYs);
                }
                AddOrUpdateContractFuturesInner(tmp);
                if (!GlobalValues.allMarketInfoDicFuturesInner.ContainsKey(tmp.code))
                {
                    StockInfo newStock = generateStockInfoByContractInfo(tmp);
                    if (newStock != null)
                    {
                        GlobalValues.allMarketInfoDicFuturesInner.TryAdd(tmp.code, newStock);
                        GlobalValues.AllMarketInfoListFuturesInner.Add(newStock);
                        TradeDataInfo tradeInfo = TradeDataManager.Instance[newStock.TradeType];
                        if (tradeInfo != null)
                        {
                            tradeInfo.MarketInfoList.Add(newStock);
                            TradeDataManager.MarketInfoList.Add(newStock);
                        }
                    }
                }
                else
                {
                    UseContract tContractInfo = null;
                    lock (GlobalValues.ContractDataDicFuturesInner)
                    {
                        tContractInfo = GlobalValues.ContractDataDicFuturesInner[tmp.code];
                    }
                    if (tContractInfo != null)
                    {
                        StockInfo tStockInfo = GlobalValues.allMarketInfoDicFuturesInner[tmp.code];
                        updateStockInfoByContractInfo(tContractInfo, tStockInfo);
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// Strategy contracts skip every permission and expiry check. Their quote info lives only
        /// in StockDataDicStrategy and StrategyMarketDataListAll, never in TradeDataManager.
        /// </summary>
        public static void addOrUpdateContractAndStockInfoByUseContractStrategy(UseContract tmp,bool addCommodityFlag)
        {
            try
            {
                AddOrUpdateContractStrategy(tmp);
                if (!GlobalValues.StockDataDicStrategy.ContainsKey(tmp.code))
                {
                    StockInfo newStock = generateStockInfoByContractInfo(tmp);
                    if (newStock != null)
                    {
                        GlobalValues.StockDataDicStrategy.TryAdd(tmp.code, newStock);
                        GlobalValues.StrategyMarketDataListAll.Add(newStock);
                    }
                }
                else
                {
                    UseContract tContractInfo = null;
                    lock (GlobalValues.ContractDataDicStrategy)
                    {
                        tContractInfo = GlobalValues.ContractDataDicStrategy[tmp.code];
                    }
                    if (tContractInfo != null)
                    {
                        StockInfo tStockInfo = GlobalValues.StockDataDicStrategy[tmp.code];
                        updateStockInfoByContractInfo(tContractInfo, tStockInfo);
                    }
                }
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// Reads the option watch list, which is a header line followed by one "exchange@code" line
        /// per contract. Returns an empty list when the file is missing or getFileContent returns
        /// null. Returns null when an exception is caught, so callers must handle both cases.
        /// </summary>
        public static List<StockInfo> GetOptionOptionalList()
        {
            try
            {
                List<StockInfo> tList = new List<StockInfo>();
                if (!File.Exists(GlobalValues.OptionFilePath))
                {
                    return tList;
                }
                string[] splitStr = getFileContent(GlobalValues.OptionFilePath);
                if (splitStr == null)
                {
                    return tList;
                }
                // Starts at 1 to skip the header written by SaveOptionOptional.
                for (int i = 1; i < splitStr.Length; i++)
                {
                    string jiaoyisuo_code;
                    string code;
                    string[] tSplit = splitStr[i].Split('@');
                    // Lines with fewer than two parts are skipped, and parts after the second are
                    // ignored.
                    if (tSplit.Length >= 2)
                    {
                        jiaoyisuo_code = tSplit[0].Trim();
                        code = tSplit[1].Trim();
                        // Only options (productType "O") already loaded in the foreign quote list
                        // are returned. Unknown codes drop out silently, and duplicates are kept
                        // once, in file order.
                        StockInfo model = GlobalValues.AllMarketInfoListFutures.FirstOrDefault(x => x.productType == "O" && x.jiaoyisuo == jiaoyisuo_code && x.code == code);
                    
                        if (model != null)
                        {
                            if(!tList.Contains(model))
                                tList.Add(model);
                        }
                    }
                }
                return tList;
            }
            catch (Exception e)
            {
                logException(e);
                return null;
            }
        }

        public static void SaveOptionOptional()
        {
            try
            {
                // When no option grid exists, the file is left untouched rather than cleared.
                DataGridInfo grid = GlobalValues.hangqingInfoList.FirstOrDefault(p => p.exchangeNo == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN);
                if (grid == null)
                {
                    return;
                }
                List<string> tList = new List<string>();
                // This header must stay the first line, because GetOptionOptionalList always skips
                // line one.
                tList.Add("交易所代码@合约代码");
                foreach (StockInfo item in grid.StockDataCollection)
                {
                    tList.Add(item.jiaoyisuo + "@" + item.code);
                }
                saveFileContent_UTF8(GlobalValues.OptionFilePath, tList);
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// Wraps a custom strategy as a contract under the strategy exchange so it flows through
        /// the shared contract and quote path. All strategies share one commodity number.
        /// </summary>
        public static void generateContractAndStockInfoByStrategyInfo(StrategyCombination StrategyModel)
        {
            try
            {
                UseContract useContractModel = new UseContract();
                useContractModel.code = StrategyModel.fCode;
                useContractModel.ContractFName = StrategyModel.fName;
                useContractModel.FCommodityType = "D";
                useContractModel.FContractNo = StrategyModel.fCode;
                useContractModel.FDotNum = StrategyModel.dotLen;
                useContractModel.FUpperTick = StrategyModel.minChangePrice;
                useContractModel.FExchangeNo = GlobalConstants.STARTEGY_CODE;
                useContractModel.FName = GlobalConstants.STARTEGY_NAME;
                useContractModel.CommodityFName = GlobalConstants.STARTEGY_SELF_DEFINE;
                useContractModel.FCommodityNo = GlobalConstants.STARTEGY_SELF_DEFINE;
                useContractModel.FPrice = PaseDecimal(StrategyModel.sYClosePrice);

                // FTradeMonth carries the strategy's last trade date, and FLastTradeDay is left
                // unset.
                useContractModel.FTradeMonth = StrategyModel.lastTradeDate;

                addOrUpdateContractAndStockInfoByUseContractStrategy(useContractModel, true);
            }
            catch (Exception e)
            {
                logException(e);
            }
        }

        /// <summary>
        /// Left-pads with zeros to len characters. "7" with 4 gives "0007". "12345" with 4 is
        /// returned unchanged. Null counts as empty, so null with 4 gives "0000".
        /// </summary>
        public static string getNumberForLength(string str, int len)
        {
            string tStr = str ?? "";
            int slen = tStr.Length;
            if ((len - slen) < 0)
            {
                return tStr;
            }
            for (int i = 0; i < (len - slen); i++)
            {
                tStr = "0" + tStr;
            }
            return tStr;
        }

        public static string getStrategyId()
        {
            try
            {
                // The counter is raised before use, so a counter of 41 yields
                // "<user>_<yyyyMMdd>_0042". Past 9999 the suffix grows to five digits. On an
                // exception the empty string is returned.
                GlobalValues.strategyMaxKeyId++;
                return GlobalValues.CurrentUserFutures + "_" + GlobalFunctions.getCurrentDate("yyyyMMdd") + "_" + getNumberForLength(GlobalValues.strategyMaxKeyId+"",4);
            }
            catch (Exception ee)
            {
                logException(ee);
                return "";
            }
        }

        public static bool hasInnerContract(StrategyCombination strategyInfo)
        {
            try
            {
                if (strategyInfo == null)
                {
                    return false;
                }
                foreach (StrategyDetailDef detail in strategyInfo.selfList)
                {
                    // A leg counts as domestic when its codeType is "2" or its exchange passes
                    // isInnerContractNengYuan. An empty leg list gives false, and so does any
                    // caught exception, such as one from a null selfList.
                    if (detail.codeType == "2" 
                        || isInnerContractNengYuan(detail.exchangeNo)
                        )
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool hasFuturesContract(StrategyCombination strategyInfo)
        {
            try
            {
                if (strategyInfo == null)
                {
                    return false;
                }
                foreach (StrategyDetailDef detail in strategyInfo.selfList)
                {
                    // Only codeType "1" counts. An empty leg list or a caught exception gives
                    // false.
                    if (detail.codeType == "1")
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string getLoginCodeByUserType(string userType)
        {
            try
            {
                // Null is not equal to "", so a null userType selects LOGINHK.
                if (userType == "0" || userType == "")
                {
                    return CommandCode.LOGIN;
                }
                else
                {
                    return CommandCode.LOGINHK;
                }
            }
            catch (Exception ee)
            {
                logException(ee);
                return "";
            }
        }

        public static StrategyCombination getStrategyInfoByStrategyId(string strategyId)
        {
            try
            {
                // Returns the first match by fKeyId, or null when none matches.
                return GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == strategyId);
            }
            catch (Exception ee)
            {
                logException(ee);
                return null;
            }
        }
        public static WeiTuoInfo getStrategyWeiTuoInfoByLocalNoAndStrategyId(string strategyLocanNoAndStrategyId)
        {
            try
            {
                // The key is localNo followed directly by strategyId with no separator, and
                // callers must build it the same way. The first match in list order wins.
                return GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault(p => p.localNo + p.strategyId == strategyLocanNoAndStrategyId);
            }
            catch (Exception ee)
            {
                logException(ee);
                return null;
            }
        }

        public static void deleteSelfDefineData(StockInfo strategyStock)
        {
            try
            {
                // Removes the strategy from every collection that holds it, in this order:
                // contract list and dictionary, quote dictionary and both market lists, legs, then
                // the definition list.
                StrategyCombination tModel = strategyStock.strategyInfo;
                if (tModel != null)
                {
                    UseContract tStrategy = GlobalValues.ContractListStrategy.FirstOrDefault((p) => p.code == tModel.fCode);
                    if (tStrategy != null)
                    {
                        lock (GlobalValues.ContractListStrategy)
                        {
                           GlobalValues.ContractListStrategy.Remove(tStrategy);
                        }
                    }
                    if (GlobalValues.ContractDataDicStrategy.ContainsKey(tModel.fCode))
                    {
                        UseContract tmp = null;
                        GlobalValues.ContractDataDicStrategy.TryRemove(tModel.fCode, out tmp);
                    }
                    if (GlobalValues.StockDataDicStrategy.ContainsKey(tModel.fCode))
                    {
                        StockInfo tmp = null;
                        GlobalValues.StockDataDicStrategy.TryRemove(tModel.fCode, out tmp);
                        if (tmp != null)
                        {
                            lock (GlobalValues.StrategyMarketDataListAll)
                            {
                                GlobalValues.StrategyMarketDataListAll.Remove(tmp);
                            }

                            lock (GlobalValues.StrategyMarketDataList)
                            {
                                GlobalValues.StrategyMarketDataList.Remove(tmp);
                            }
                        }
                    }
                    foreach (var item in tModel.selfList)
                    {
                        if (GlobalValues.strategySelfDetailList.Contains(item))
                        {
                            lock (GlobalValues.strategySelfDetailList)
                            {
                                GlobalValues.strategySelfDetailList.Remove(item);
                            }
                        }
                    }
                    GlobalValues.strategySelfDefineList.Remove(tModel);
                }

                // This part runs even when strategyInfo is null. The save happens only when the
                // stock is found in StrategySelfDefineMarketDataListAll, after the definition list
                // has already been updated.
                int index = GetStrategySelfDefineIndex(strategyStock);
                if (index != -1)
                {
                    GlobalValues.StrategySelfDefineMarketDataListAll.RemoveAt(index);
                    SaveStrategySelfDefine();
                    lock (GlobalValues.StrategyMarketDataList)
                    {
                        if (GlobalValues.StrategyMarketDataList.Contains(strategyStock))
                        {
                            GlobalValues.StrategyMarketDataList.Remove(strategyStock);
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                logException(ee);
            }
        }

        /// <summary>遍历已登陆账号，保存配置文件</summary>
        public static void saveAccountSelfDefineDataList()
        {
            try
            {
                foreach (LoginInfo tmp in GlobalValues.LoginedUserList)
                {
                    string filePath = GlobalValues.SelfConfigPath + "\\data\\" + tmp.userId + "\\";
                    if (!Directory.Exists(filePath))
                    {
                        Directory.CreateDirectory(filePath);
                    }
                    // Each account gets its own folder under data. The file written there still
                    // receives the strategies of every user id from GetStrategyUserId, not only
                    // this account's.
                    saveAccountSelfDefineDataList(filePath + GlobalValues.SelfDefineStrategyFile);
                }
            }
            catch (Exception ee)
            {
                logException(ee);
            }
        }

        /// <summary>保存账号下的自定义配置文件</summary>
        /// <param name="fileName"></param>
        public static void saveAccountSelfDefineDataList(string fileName)
        {
            try
            {
                foreach (LoginInfo tmp in GlobalValues.LoginedUserList)
                {
                    List<StrategyCombination> tFileStrategy;
                    if (File.Exists(fileName))
                    {
                        tFileStrategy = LoadStrategyDataList(fileName);
                        // The old file is deleted before the new one is written. A failure between
                        // here and EncryptFile leaves either no file or a partly written one.
                        // Until the write finishes, the loaded list is the only copy of the other
                        // users' records.
                        File.Delete(fileName);
                    }
                    else
                    {
                        tFileStrategy = new List<StrategyCombination>();
                    }
                    var userList = GetStrategyUserId();
                    var delList1 = tFileStrategy.Where(p => userList.Contains(p.userId)).ToList();
                    foreach (var item in delList1)
                    {
                        tFileStrategy.Remove(item);
                    }
                    var tAddList = GlobalValues.strategySelfDefineList.Where(p => userList.Contains(p.userId)).ToList();
                    foreach (var item in tAddList)
                    {
                        tFileStrategy.Add(item);
                    }

                    XmlTextWriter w = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
                    w.Formatting = Formatting.Indented;
                    // Passing false writes standalone="no" in the XML declaration.
                    w.WriteStartDocument(false);
                    w.WriteStartElement("Strategys");
                    foreach (StrategyCombination qtmodel in tFileStrategy)
                    {
                        w.WriteStartElement("Strategy");
                        w.WriteElementString("userId", qtmodel.userId);
                        w.WriteElementString("fKeyId", qtmodel.fKeyId);
                        w.WriteElementString("fName", qtmodel.fName);
                        w.WriteElementString("fCode", qtmodel.fCode);
                        // The element is named priceType but holds priceTypeReal, and
                        // priceTypeDetailType likewise holds priceTypeDetailTypeReal. Whatever
                        // reads the file must map these element names, not the property names.
                        w.WriteElementString("priceType", qtmodel.priceTypeReal.ToString());
                        w.WriteElementString("priceTypeDetailType", qtmodel.priceTypeDetailTypeReal.ToString());
                        w.WriteElementString("priceFormula", qtmodel.priceFormula);
                        // Numeric fields are written with ToString() under the current culture.
                        // The decimal separator in the file therefore follows the machine's
                        // regional settings, and the file must be parsed the same way.
                        w.WriteElementString("minChangePrice", qtmodel.minChangePrice.ToString());
                        w.WriteElementString("maxNum", qtmodel.maxNum.ToString());
                        w.WriteElementString("triggerMethod", qtmodel.triggerMethod.ToString());
                        w.WriteElementString("slipPoint", qtmodel.slipPoint.ToString());
                        w.WriteElementString("recoverPriceMethod", qtmodel.recoverPriceMethod.ToString());
                        w.WriteElementString("recoverPriceSeconds", qtmodel.recoverPriceSeconds.ToString());
                        w.WriteElementString("SuportQuantity", qtmodel.SuportQuantity.ToString());
                        w.WriteElementString("safeDeep", qtmodel.safeDeep.ToString());
                        w.WriteElementString("mainRange", qtmodel.mainRange.ToString());
                        w.WriteElementString("manualZhuiDanBeyondNum", qtmodel.manualZhuiDanBeyondNum);
                        w.WriteElementString("manualPingZhuDongBeyondNum", qtmodel.manualPingZhuDongBeyondNum);
                        w.WriteElementString("autoGuaDanSeconds", qtmodel.autoGuaDanSeconds.ToString());
                        w.WriteElementString("autoZhuiBeiDongDots", qtmodel.autoZhuiBeiDongDots.ToString());
                        w.WriteElementString("autoPingZhuDongDots", qtmodel.autoPingZhuDongDots.ToString());
                        w.WriteElementString("autoZhiSunDot", qtmodel.autoZhiSunDot.ToString());
                        w.WriteElementString("autoZhiSunZhuiBeiDongDots", qtmodel.autoZhiSunZhuiBeiDongDots.ToString());
                        w.WriteElementString("autoZhiSunPingZhuDongDots", qtmodel.autoZhiSunPingZhuDongDots.ToString());
                        w.WriteElementString("autoJiaJiaSeconds", qtmodel.autoJiaJiaSeconds.ToString());
                        w.WriteElementString("autoJiaJiaDot", qtmodel.autoJiaJiaDot.ToString());
                        w.WriteElementString("autoJiaJiaNum", qtmodel.autoJiaJiaNum.ToString());
                        w.WriteElementString("lastTradeDate", qtmodel.lastTradeDate);
                        w.WriteElementString("dotLen", qtmodel.dotLen.ToString());
                        w.WriteElementString("setType", qtmodel.setType);
                        w.WriteStartElement("Contracts");
                        foreach (StrategyDetailDef dmodel in qtmodel.selfList)
                        {
                            w.WriteStartElement("Contract");
                            w.WriteElementString("fKeyId", dmodel.fKeyId);
                            // Each Contract repeats its parent strategy's userId and fCode, so a
                            // leg can be matched to its strategy on its own.
                            w.WriteElementString("userId", qtmodel.userId);
                            w.WriteElementString("fCode", qtmodel.fCode);
                            w.WriteElementString("indexNo", dmodel.indexNo);
                            w.WriteElementString("exchangeNo", dmodel.exchangeNo);
                            w.WriteElementString("code", dmodel.code);
                            w.WriteElementString("codeType", dmodel.codeType);
                            w.WriteElementString("direct", dmodel.direct.ToString());
                            w.WriteElementString("model", dmodel.model.ToString());
                            w.WriteElementString("priceType", dmodel.priceType.ToString());
                            w.WriteElementString("quantity", dmodel.quantity.ToString());
                            w.WriteElementString("priceTolerance", dmodel.priceTolerance.ToString());
                            w.WriteElementString("tradeUserId", dmodel.tradeUserId);
                            w.WriteElementString("tradeUserPwd", dmodel.tradeUserPwd.ToString());
                            w.WriteElementString("tradeBroker", dmodel.tradeBroker.ToString());
                            w.WriteElementString("tradeServer", dmodel.tradeServer);
                            w.WriteEndElement();
                        }
                        // The first end closes Contracts and the second closes Strategy.
                        w.WriteEndElement();
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.Flush();
                    w.Close();
                    // The writer is flushed and closed first. That puts the whole document on disk
                    // and releases the file handle before EncryptFile works on the file.
                    EncryptFile(fileName);
                }

            }
            catch (Exception ee)
            {
                logException(ee);
            }
        }

        /// <summary>保存自选文件</summary>
        public static void saveSelfDefineDataList()
        {
            try
            {
                string filePath = GlobalValues.SelfConfigPath + "\\data\\";
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                // This is a single shared file directly under data, not under the per-account
                // folders.
                saveSelfDefineDataList(filePath + GlobalValues.SelfDefineStrategyFile);
            }
            catch (Exception ee)
            {
                logException(ee);
            }
        }
        /// <summary>保存自选文件</summary>
        /// <param name="fileName"></param>
        public static void saveSelfDefineDataList(string fileName)
        {
            try
            {
                // Same merge and delete-before-write rules as the per-account save.
                List<StrategyCombination> tFileStrategy;
                if (File.Exists(fileName))
                {
                    tFileStrategy = LoadStrategyDataList(fileName);
                    File.Delete(fileName);
                }
                else
                {
                    tFileStrategy = new List<StrategyCombination>();
                }
                var userList = GetStrategyUserId();
                var delList1 = tFileStrategy.Where(p => userList.Contains(p.userId)).ToList();
                foreach (var item in delList1)
                {
                    tFileStrategy.Remove(item);
                }
                var tAddList = GlobalValues.strategySelfDefineList.Where(p => userList.Contains(p.userId)).ToList();
                foreach (var item in tAddList)
                {
                    tFileStrategy.Add(item);
                }
                XmlTextWriter w = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
                w.Formatting = Formatting.Indented;
                w.WriteStartDocument(false);
                w.WriteStartElement("Strategys");
                foreach (StrategyCombination qtmodel in tFileStrategy)
                {
                    w.WriteStartElement("Strategy");
                    w.WriteElementString("userId", qtmodel.userId);
                    w.WriteElementString("fKeyId", qtmodel.fKeyId);
                    w.WriteElementString("fName", qtmodel.fName);
                    w.WriteElementString("fCode", qtmodel.fCode);
                    w.WriteElementString("priceType", qtmodel.priceTypeReal.ToString());
                    w.WriteElementString("priceTypeDetailType", qtmodel.priceTypeDetailTypeReal.ToString());
                    w.WriteElementString("priceFormula", qtmodel.priceFormula);
                    w.WriteElementString("minChangePrice", qtmodel.minChangePrice.ToString());
                    w.WriteElementString("maxNum", qtmodel.maxNum.ToString());
                    w.WriteElementString("triggerMethod", qtmodel.triggerMethod.ToString());
                    w.WriteElementString("slipPoint", qtmodel.slipPoint.ToString());
                    w.WriteElementString("recoverPriceMethod", qtmodel.recoverPriceMethod.ToString());
                    w.WriteElementString("recoverPriceSeconds", qtmodel.recoverPriceSeconds.ToString());
                    w.WriteElementString("SuportQuantity", qtmodel.SuportQuantity.ToString());
                    w.WriteElementString("safeDeep", qtmodel.safeDeep.ToString());
                    w.WriteElementString("mainRange", qtmodel.mainRange.ToString());
                    w.WriteElementString("manualZhuiDanBeyondNum", qtmodel.manualZhuiDanBeyondNum);
                    w.WriteElementString("manualPingZhuDongBeyondNum", qtmodel.manualPingZhuDongBeyondNum);
                    w.WriteElementString("autoGuaDanSeconds", qtmodel.autoGuaDanSeconds.ToString());
                    w.WriteElementString("autoZhuiBeiDongDots", qtmodel.autoZhuiBeiDongDots.ToString());
                    w.WriteElementString("autoPingZhuDongDots", qtmodel.autoPingZhuDongDots.ToString());
                    w.WriteElementString("autoZhiSunDot", qtmodel.autoZhiSunDot.ToString());
                    w.WriteElementString("autoZhiSunZhuiBeiDongDots", qtmodel.autoZhiSunZhuiBeiDongDots.ToString());
                    w.WriteElementString("autoZhiSunPingZhuDongDots", qtmodel.autoZhiSunPingZhuDongDots.ToString());
                    w.WriteElementString("autoJiaJiaSeconds", qtmodel.autoJiaJiaSeconds.ToString());
                    w.WriteElementString("autoJiaJiaDot", qtmodel.autoJiaJiaDot.ToString());
                    w.WriteElementString("autoJiaJiaNum", qtmodel.autoJiaJiaNum.ToString());
                    w.WriteElementString("lastTradeDate", qtmodel.lastTradeDate);
                    w.WriteElementString("dotLen", qtmodel.dotLen.ToString());
                    w.WriteElementString("setType", qtmodel.setType);
                    w.WriteStartElement("Contracts");
                    foreach (StrategyDetailDef dmodel in qtmodel.selfList)
                    {
                        w.WriteStartElement("Contract");
                        w.WriteElementString("fKeyId", dmodel.fKeyId);
                        w.WriteElementString("userId", qtmodel.userId);
                        w.WriteElementString("fCode", qtmodel.fCode);
                        w.WriteElementString("indexNo", dmodel.indexNo);
                        w.WriteElementString("exchangeNo", dmodel.exchangeNo);
                        w.WriteElementString("code", dmodel.code);
                        w.WriteElementString("codeType", dmodel.codeType);
                        w.WriteElementString("direct", dmodel.direct.ToString());
                        w.WriteElementString("model", dmodel.model.ToString());
                        w.WriteElementString("priceType", dmodel.priceType.ToString());
                        w.WriteElementString("quantity", dmodel.quantity.ToString());
                        w.WriteElementString("priceTolerance", dmodel.priceTolerance.ToString());
                        w.WriteElementString("tradeUserId", dmodel.tradeUserId);
                        w.WriteElementString("tradeUserPwd", dmodel.tradeUserPwd.ToString());
                        w.WriteElementString("tradeBroker", dmodel.tradeBroker.ToString());
                        w.WriteElementString("tradeServer", dmodel.tradeServer);
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.Flush();
                w.Close();
                EncryptFile(fileName);
            }
            catch (Exception ee)
            {
                logException(ee);
            }
        }
    }
}
