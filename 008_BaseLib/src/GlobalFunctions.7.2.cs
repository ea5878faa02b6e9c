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






    }
}
