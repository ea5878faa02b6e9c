/*
 * Registers domestic futures contracts into shared global lookups, builds a synthetic contract for
 * a strategy combination, checks which kinds of legs a strategy holds, reads an option watchlist
 * file, and saves self-defined strategy combinations to XML. A contract passes through several
 * filters, then through code mapping, the exchange list and the contract store, and ends as a new
 * or refreshed StockInfo in the market lists. Saving loads the existing file, removes entries
 * owned by the current strategy users, appends the in-memory strategies of those users, rewrites
 * the file and passes it to EncryptFile. All state is shared through GlobalValues and
 * TradeDataManager, and every public method here logs or swallows exceptions instead of throwing
 * them.
 */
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
        /// Each early return leaves every global collection untouched, so a filtered contract is
        /// never registered. The filters are: INE contracts while CanUseINEFlag is off, contracts
        /// whose last trade day is before the current trade date, and every contract while
        /// CanUseFuturesInnerFlag is off.
        /// </summary>
        public static void addOrUpdateContractAndStockInfoByUseContractInner(UseContract tmp, bool addCommodityFlag)
        {
            try
            {
                if (tmp.FExchangeNo == "NY-INE" && !GlobalValues.CanUseINEFlag)
                {
                    return;
                }

                //合约到期休市
                if (tmp.FLastTradeDay.CompareTo(GlobalValues.TradeDateTime.tradeDate)<0)
                {
                    // Reached when FLastTradeDay sorts before tradeDate under string CompareTo, so
                    // both values must share the same text format for this to act as a date test.
                    return;
                }

                if (!GlobalValues.CanUseFuturesInnerFlag)
                {
                    return;
                }
                // When InnerTradeFlag is off, a two-way mapping is recorded between the full code
                // and the short code from changeInnerContractNoFromUpToZd. Only Up2ZDData is
                // checked first, so if two full codes produce the same short code, the ZD2UpData
                // TryAdd keeps the first mapping.
                if (!GlobalValues.InnerTradeFlag)
                {
                    string shortCode = changeInnerContractNoFromUpToZd(tmp.code, tmp.FExchangeNo, tmp.FTradeMonth);
                    string newContractCode = tmp.code;
                    if (!GlobalValues.Up2ZDData.ContainsKey(newContractCode))
                    {
                        GlobalValues.Up2ZDData.TryAdd(newContractCode, shortCode);
                        GlobalValues.ZD2UpData.TryAdd(shortCode, newContractCode);
                    }
                }
                // An exchange is added the first time one of its contracts is seen. Its display
                // name falls back to the exchange code when FName is empty or the current language
                // is "en-US".
                if (GlobalValues.ExchangeList.FirstOrDefault(p => p.code == tmp.FExchangeNo) == null)
                {
                    Bean.JiaoYiSuoInfo tYs = new Bean.JiaoYiSuoInfo();
                    tYs.code = tmp.FExchangeNo;
                    tYs.name = string.IsNullOrEmpty(tmp.FName)||GlobalValues.currentLanguage=="en-US"?tmp.FExchangeNo:tmp.FName;
                    GlobalValues.ExchangeList.Add(tYs);
                }
                // This runs before the StockInfo step, and the else branch below reads
                // ContractDataDicFuturesInner by tmp.code. If that key is missing there, the
                // indexer throws and the catch below logs the exception.
                AddOrUpdateContractFuturesInner(tmp);
                // A new StockInfo goes into the code-keyed dictionary and the flat list. It also
                // goes into the per-trade-type list and TradeDataManager's overall list, but only
                // when TradeDataManager has an entry for its TradeType.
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
                    // An existing entry is refreshed from the contract held in
                    // ContractDataDicFuturesInner, not from tmp directly. The read is done under a
                    // lock on that dictionary.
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
                // Exceptions are only logged, so a failure part-way through can leave earlier
                // steps applied, for example an exchange added without its StockInfo.
                logException(e);
            }
        }


        /// <summary>
        /// Builds the option watchlist from the file at OptionFilePath, matched against loaded
        /// futures market data. The result is an empty list when the file is missing or its content
        /// is null, and null when an exception occurs, so callers must handle both cases.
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
                // The loop starts at index 1, so the first line of the file is always skipped.
                for (int i = 1; i < splitStr.Length; i++)
                {
                    string jiaoyisuo_code;
                    string code;
                    // A line such as "A@B" gives exchange "A" and code "B". Parts after the second
                    // '@' are ignored, and lines without an '@' are skipped.
                    string[] tSplit = splitStr[i].Split('@');
                    if (tSplit.Length >= 2)
                    {
                        jiaoyisuo_code = tSplit[0].Trim();
                        code = tSplit[1].Trim();
                        // Only entries with productType "O" already in AllMarketInfoListFutures
                        // can match. Codes not loaded yet are dropped silently, and the Contains
                        // check keeps the same StockInfo from appearing twice.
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


        /// <summary>
        /// Turns a strategy combination into a UseContract under the fixed strategy exchange and
        /// commodity constants, with commodity type "D". It then registers it through the strategy
        /// variant of the add-or-update routine with the flag set to true.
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
                // The previous close arrives as sYClosePrice and is converted by PaseDecimal
                // before it becomes the contract price.
                useContractModel.FPrice = PaseDecimal(StrategyModel.sYClosePrice);

                // FTradeMonth takes the strategy's lastTradeDate value.
                useContractModel.FTradeMonth = StrategyModel.lastTradeDate;

                addOrUpdateContractAndStockInfoByUseContractStrategy(useContractModel, true);
            }
            catch (Exception e)
            {
                logException(e);
            }
        }



        /// <summary>
        /// Returns true at the first leg whose codeType is "2", or whose exchange
        /// isInnerContractNengYuan accepts. A null strategy returns false.
        /// </summary>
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
                // Any exception, including one from a null selfList, is reported as false rather
                // than raised.
                return false;
            }
        }

        /// <summary>
        /// Returns true at the first leg whose codeType is "1". A null strategy, no matching leg,
        /// or an exception all give false.
        /// </summary>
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





        /// <summary>保存账号下的自定义配置文件</summary>
        /// <param name="fileName"></param>
        public static void saveAccountSelfDefineDataList(string fileName)
        {
            try
            {
                // The load, merge and write below repeat once for each logged-in user entry and
                // produce the same content each time. With an empty LoginedUserList nothing is
                // saved.
                foreach (LoginInfo tmp in GlobalValues.LoginedUserList)
                {
                    List<StrategyCombination> tFileStrategy;
                    if (File.Exists(fileName))
                    {
                        // A null result from loading ends the method before File.Delete, so an
                        // existing file that cannot be read is left in place.
                        tFileStrategy = LoadStrategyDataList(fileName);
                        if (tFileStrategy == null)
                        {
                            return;
                        }
                        File.Delete(fileName);
                    }
                    else
                    {
                        tFileStrategy = new List<StrategyCombination>();
                    }
                    // The merge keeps file entries of other users and replaces those of the users
                    // returned by GetStrategyUserId. For example, with A1 and B1 in the file,
                    // userList {A}, and A2 in memory, the result is B1 then A2.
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

                    // Writes UTF-8 indented XML with the layout Strategys/Strategy, each Strategy
                    // holding its own fields plus a Contracts list of Contract legs. Renaming an
                    // element changes the file format.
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
                        // The values written under priceType and priceTypeDetailType come from the
                        // Real properties, not from same-named members.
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
                            // Each leg element repeats its parent strategy's userId and fCode, not
                            // values taken from the leg.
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
                            // tradeUserPwd is written through ToString as a plain element, like
                            // the other fields, before the file is passed to EncryptFile.
                            w.WriteElementString("tradeUserPwd", dmodel.tradeUserPwd.ToString());
                            w.WriteElementString("tradeBroker", dmodel.tradeBroker.ToString());
                            w.WriteElementString("tradeServer", dmodel.tradeServer);
                            w.WriteEndElement();
                        }
                        // The first end closes Contracts and the second closes Strategy. Their
                        // order must match the two opens above.
                        w.WriteEndElement();
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    // Flushing and closing before EncryptFile means the complete XML is on disk
                    // before that call receives the path.
                    w.Flush();
                    w.Close();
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
                // The directory is SelfConfigPath followed by "\data\", joined with a backslash,
                // and it is created on first save if it does not exist.
                string filePath = GlobalValues.SelfConfigPath + "\\data\\";
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                // The file name comes from GlobalValues.SelfDefineStrategyFile. The per-file
                // overload below does the actual load, merge, write and encrypt.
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
                // Follows the same load, merge, write and encrypt steps as
                // saveAccountSelfDefineDataList, but runs once rather than once per logged-in
                // user.
                List<StrategyCombination> tFileStrategy;
                if (File.Exists(fileName))
                {
                    tFileStrategy = LoadStrategyDataList(fileName);
                    // A failed load returns before the delete, so the existing file is kept
                    // unchanged.
                    if (tFileStrategy == null)
                    {
                        return;
                    }
                    File.Delete(fileName);
                }
                else
                {
                    tFileStrategy = new List<StrategyCombination>();
                }
                // Strategies of the users from GetStrategyUserId are removed from the loaded list
                // and then replaced by their in-memory versions. Other users' entries keep their
                // file order and come first.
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
                // The element layout matches the account variant, so files from either save share
                // one format.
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
                        // As in the account variant, the leg carries its parent strategy's userId
                        // and fCode.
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
                // Closes the root Strategys element. It is written even when the merged list is
                // empty.
                w.WriteEndElement();
                w.Flush();
                w.Close();
                // EncryptFile receives the path only after the writer has closed the file.
                EncryptFile(fileName);
            }
            catch (Exception ee)
            {
                logException(ee);
            }
        }
    }
}
