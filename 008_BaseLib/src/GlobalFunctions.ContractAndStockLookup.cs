/*
 * Answers read-only questions over the GlobalValues registries. Predicates classify a StockInfo or
 * an exchange code by market; getters fetch contract records (ContractStockHK or UseContract) and
 * live StockInfo quotes from the per-market dictionaries; dispatchers pick the dictionary from a
 * market type, a TradeType, an exchange or a strategy leg's codeType. Contract getters log every
 * miss, most quote getters return null silently, and nearly every method turns exceptions into
 * false or null, so callers only ever see an empty result. The plate builders at the end walk the
 * two-level plate dictionaries of four stock markets and create or refresh one DataGridInfo row
 * per plate in hangqingInfoListStockHK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO; // File, Direcotory, Byte, Stream, StreamWriter, StreamReader
using System.Security.Cryptography;

using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Xml.Serialization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.BZip2;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Checksum;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.Collections.Concurrent;
using BaseLib.Bean;
using CommonClassLib;

namespace BaseLib
{
    public partial class GlobalFunctions
    {

        /// <summary>
        /// Each market-type predicate compares StockInfo.MarketType with one GlobalConstants value.
        /// A null stock belongs to no market, and any exception is turned into false.
        /// </summary>
        public static bool isOutFuturesContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;

                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// This predicate and its StockInfo siblings swallow exceptions without logging, whereas
        /// isInnerStockContract and the exchange-code overloads log them.
        /// </summary>
        public static bool isStockHKContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;

                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// This overload tests MarketType. The string overload below instead looks the exchange up
        /// in ExchangeStockList.
        /// </summary>
        public static bool isStockAMContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;

                if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// isInnerStockContract applies this same StockCN test.
        /// </summary>
        public static bool isStockCNContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;

                if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Spot here means MarketType_Spot on the quote, while isSpotGoldContract tests the
        /// exchange code against the literal "SGE".
        /// </summary>
        public static bool isSpotContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;

                if (stock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// True only for MarketType_Strategy, the same constant getContractInfoByStockInfo uses to
        /// choose ContractDataDicStrategy.
        /// </summary>
        public static bool isStrategytContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;

                if (stock.MarketType == GlobalConstants.MarketType_Strategy)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        public static bool isInnerStockContract(StockInfo stock)
        {
            try
            {
                if (stock == null) return false;

                // Same test as isStockCNContract, but exceptions are logged here.
                if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }


        public static bool isStockAMContract(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null)
                {
                    return false;
                }
                // A code missing from ExchangeStockList is not US. A listed code is judged by the
                // exchange's FSettleType, not by the code itself.
                JiaoYiSuoInfo jiaoyisuoInfo = GlobalValues.ExchangeStockList.FirstOrDefault(p=>p.code == jiaoyisuo_code);
                // The first exchange with a matching code is used, and the answer comes from the
                // isStockAMContract overload that takes a JiaoYiSuoInfo.
                if (jiaoyisuoInfo != null)
                {
                    return isStockAMContract(jiaoyisuoInfo);
                }
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        /// <summary>
        /// This is an exact, case-sensitive comparison with the literal "KRX". Unlike
        /// isStockAMContract, it does not consult ExchangeStockList.
        /// </summary>
        public static bool isStockKRXContract(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null) return false;

                if (jiaoyisuo_code == "KRX")
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison with "SGXQ", the same code getContractInfoStockSGXQ's
        /// dictionary is named for.
        /// </summary>
        public static bool isStockSGQContract(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null) return false;

                if (jiaoyisuo_code == "SGXQ")
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison with "SGE". This is a test on the exchange code,
        /// separate from the MarketType_Spot test in isSpotContract.
        /// </summary>
        public static bool isSpotGoldContract(string jiaoyisuo_code)
        {
            try
            {
                if (jiaoyisuo_code == null) return false;

                if (jiaoyisuo_code == "SGE")
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }


        public static string getRequestHistoryMarketDataMsgType(StockInfo stock)
        {
            // "M" is set before the try, so every early exit and the catch return it.
            string msgType = "M";
            try
            {
                if (stock == null) return msgType;

                // Only US, HK and KRX stocks use "G". Every other market, a null stock, or a
                // failure gives "M". Keep the KLineInfo overload in step with this list.
                if (stock.MarketType == GlobalConstants.MarketType_StockAM || 
                    stock.MarketType == GlobalConstants.MarketType_StockHK ||
                    stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    msgType = "G";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return msgType;
        }

        public static string getRequestHistoryMarketDataMsgType(KLineInfo klineInfo)
        {
            string msgType = "M";
            try
            {
                if (klineInfo == null) return msgType;

                // This must list the same market types as the StockInfo overload, so both request
                // the same history type for one contract.
                if (klineInfo.MarketType == GlobalConstants.MarketType_StockAM ||
                    klineInfo.MarketType == GlobalConstants.MarketType_StockHK ||
                    klineInfo.MarketType == GlobalConstants.MarketType_KRX)
                {
                    msgType = "G";
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return msgType;
        }



        //得到合约信息
        public static ContractStockHK getContractInfoStockHK(MarketInfo info)
        {
            // info must not be null; there is no try here, so a null info throws to the caller.
            return getContractInfoStock(info.code);
        }

        /// <summary>
        /// All the per-market contract getters follow one pattern: ContainsKey, then the indexer. A
        /// miss is logged with the market label and the code, and both a miss and an exception
        /// return null.
        /// </summary>
        public static ContractStockHK getContractInfoStockHK(string contractNo)
        {
            try
            {
                // Each contract getter logs every miss, so a caller chaining several of them
                // leaves one log line per dictionary tried.
                if (GlobalValues.ContractDataDicStockHK.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicStockHK[contractNo];
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("港股合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("港股合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// US contracts share the ContractStockHK type and are read from ContractDataDicStockAM. A
        /// miss is logged under its own US label.
        /// </summary>
        public static ContractStockHK getContractInfoStockAM(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicStockAM.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicStockAM[contractNo];
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("美股合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("美股合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// KRX contracts are read from ContractDataDicStockKRX; a miss logs the Korean stock label
        /// with the code.
        /// </summary>
        public static ContractStockHK getContractInfoStockKRX(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicStockKRX.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicStockKRX[contractNo];
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("韩股合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("韩股合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// SGXQ contracts are read from ContractDataDicStockSGXQ; a miss logs the Singapore stock
        /// label with the code.
        /// </summary>
        public static ContractStockHK getContractInfoStockSGXQ(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicStockSGXQ.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicStockSGXQ[contractNo];
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("新加坡股合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("新加坡股合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }


        public static ContractStockHK GetContractInfo(ConcurrentDictionary<string, ContractStockHK> dic, string contractNo)
        {
            try
            {
                // A null dic or contractNo throws inside the try and comes back as null with a log
                // line. Because dic is a ConcurrentDictionary, an entry removed between
                // ContainsKey and the indexer throws KeyNotFoundException, which is also caught
                // and logged.
                if (dic.ContainsKey(contractNo))
                {
                    // The ContractStockHK stored in the given dictionary is returned. No copy is
                    // made here.
                    return dic[contractNo];
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        public static ContractStockHK GetContractInfo(string exchangeCode, string contractNo)
        {
            try
            {
                // An exchange with no entry in TradeDataManager returns null without logging,
                // unlike a missing contract.
                if (TradeDataManager.Instance[exchangeCode] == null) return null;
                return GetContractInfo(TradeDataManager.Instance[exchangeCode].ContractDataDic, contractNo);
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Domestic stock contracts have their own dictionary here, yet
        /// getStockInfoByCodeAndMarketType has no domestic stock branch and looks such codes up in
        /// the HK quotes.
        /// </summary>
        public static ContractStockHK getContractInfoStockCN(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicStockCN.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicStockCN[contractNo];
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("国内股票合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("国内股票合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Spot contracts come from ContractDataDicSpotGold, which pairs with
        /// allMarketInfoDicSpotGold, the dictionary getStockInfoSpotGold reads quotes from.
        /// </summary>
        public static ContractStockHK getContractInfoSpotGold(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicSpotGold.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicSpotGold[contractNo];
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("现货合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("现货合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }

        //取得行情信息
        public static StockInfo getStockInfoStockHK(MarketInfo info)
        {
            // info must not be null; there is no try here, so a null info throws to the caller.
            return getStockInfoStockHK(info.code);
        }
        public static StockInfo getStockInfoStockHK(string contractCode)
        {
            try
            {
                // A missing quote returns null silently. Only exceptions are logged, and with
                // ex.Message alone.
                if (GlobalValues.allMarketInfoDicStockHK.ContainsKey(contractCode))
                {
                    return (GlobalValues.allMarketInfoDicStockHK[contractCode]);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("国际股票行情数据取得失败：合约代码=" + contractCode + ex.Message);
            }
            return null;

        }

        /// <summary>
        /// Despite the shorter name, this forwards info.code to getStockInfoSpotGold.
        /// </summary>
        public static StockInfo getStockInfoSpot(MarketInfo info)
        {
            // info must not be null; there is no try here, so a null info throws to the caller.
            return getStockInfoSpotGold(info.code);
        }
        /// <summary>
        /// Spot quotes are read from allMarketInfoDicSpotGold. A missing code returns null without
        /// a log line; only exceptions are logged.
        /// </summary>
        public static StockInfo getStockInfoSpotGold(string contractCode)
        {
            try
            {
                if (GlobalValues.allMarketInfoDicSpotGold.ContainsKey(contractCode))
                {
                    return (GlobalValues.allMarketInfoDicSpotGold[contractCode]);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("现货行情数据取得失败：合约代码=" + contractCode + ex.Message);
            }
            return null;
        }



        public static CommonClassLib.UseContract getContractInfoByStockInfo(StockInfo stock)
        {
            try
            {
                // stock must not be null. Market types other than domestic futures, foreign
                // futures and strategy return null without a log line.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // Each branch pairs a market type with its contract dictionary: FuturesInner
                    // with ContractDataDicFuturesInner, FuturesOut with ContractDataDicFutures and
                    // Strategy with ContractDataDicStrategy.
                    if (GlobalValues.ContractDataDicFuturesInner.ContainsKey(stock.code))
                    {
                        return GlobalValues.ContractDataDicFuturesInner[stock.code];
                    }
                    else
                    {
                        BaseLib.GlobalFunctions.logOperation("国内期货合约数据取得失败：合约代码=" + stock.code);
                        return null;
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    if (GlobalValues.ContractDataDicFutures.ContainsKey(stock.code))
                    {
                        return GlobalValues.ContractDataDicFutures[stock.code];
                    }
                    else
                    {
                        BaseLib.GlobalFunctions.logOperation("国际期货合约数据取得失败：合约代码=" + stock.code);
                        return null;
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Strategy)
                {
                    if (GlobalValues.ContractDataDicStrategy.ContainsKey(stock.code))
                    {
                        return GlobalValues.ContractDataDicStrategy[stock.code];
                    }
                    else
                    {
                        BaseLib.GlobalFunctions.logOperation("自定义策略合约数据取得失败：合约代码=" + stock.code);
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("期货合约数据取得失败：合约代码=" + stock.code + ex.ToString());
                return null;
            }
        }
        public static CommonClassLib.UseContract getContractInfoByCodeAndExchange(string contractNo, string exchangeNo)
        {
            try
            {
                // Any exchange outside the five domestic futures codes, null included, is looked
                // up in the foreign futures contracts.
                if (isInnerFuturesContract(exchangeNo))
                {
                    return getContractInfoFuturesInner(contractNo);
                }
                else
                {
                    return getContractInfoFutures(contractNo);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("期货合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }

        public static CommonClassLib.UseContract getContractInfoByStrategyDetailDef(StrategyDetailDef detail)
        {
            try
            {
                // "2" is domestic futures and "1" is foreign futures. Every other codeType, "3"
                // included, returns null here, even though getStockInfoByStrategyDetailInfo finds
                // a spot quote for "3".
                if (detail.codeType == "2")
                {
                    return getContractInfoFuturesInner(detail.code);
                }
                else if (detail.codeType == "1")
                {
                    return getContractInfoFutures(detail.code);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("期货合约数据取得失败：合约代码=" + detail.code + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// This reads ContractDataDicFutures, the dictionary AddOrUpdateContractFutures fills for
        /// foreign futures.
        /// </summary>
        public static CommonClassLib.UseContract getContractInfoFutures(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicFutures.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicFutures[contractNo];
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("期货合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("期货合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// This reads ContractDataDicStrategy, which AddOrUpdateContractStrategy fills and
        /// deleteSelfDefineData clears for each removed strategy.
        /// </summary>
        public static CommonClassLib.UseContract getContractInfoStrategy(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicStrategy.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicStrategy[contractNo];
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("自定义策略合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("自定义策略合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// This reads ContractDataDicFuturesInner, the domestic dictionary that
        /// AddOrUpdateContractFuturesInner fills. A miss is logged under the domestic futures
        /// label.
        /// </summary>
        public static CommonClassLib.UseContract getContractInfoFuturesInner(string contractNo)
        {
            try
            {
                if (GlobalValues.ContractDataDicFuturesInner.ContainsKey(contractNo))
                {
                    return GlobalValues.ContractDataDicFuturesInner[contractNo];
                }
                else
                {
                    BaseLib.GlobalFunctions.logOperation("国内期货合约数据取得失败：合约代码=" + contractNo);
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("国内期货合约数据取得失败：合约代码=" + contractNo + ex.ToString());
                return null;
            }
        }

        public static StockInfo getStockInfoFutures(MarketInfo info)
        {
            // info must not be null; there is no try here, so a null info throws to the caller.
            return getStockInfoFuturesByCodeAndExchange(info.code, info.exchangeCode);
        }

        public static StockInfo getStockInfoFuturesByCodeAndExchange(string code, string exchangeNo)
        {
            // There is no try here, because isInnerFuturesContract and both getters catch their
            // own errors and return false or null.
            if (isInnerFuturesContract(exchangeNo))
            {
                // Domestic exchanges read allMarketInfoDicFuturesInner. Every other exchange, null
                // included, reads the foreign futures quotes.
                return getStockInfoFuturesInner(code);
            }
            else
            {
                return getStockInfoFutures(code);
            }
        }
        public static StockInfo getStockInfoByStrategyDetailInfo(StrategyDetailDef strategyDetailInfo)
        {
            try
            {
                // strategyDetailInfo must not be null. "1" is foreign futures, "2" domestic
                // futures and "3" spot gold; keep this in step with
                // getContractInfoByStrategyDetailDef.
                if (strategyDetailInfo.codeType == "1")
                {
                    return getStockInfoFutures(strategyDetailInfo.code);
                }
                else if (strategyDetailInfo.codeType == "2")
                {
                    return getStockInfoFuturesInner(strategyDetailInfo.code);
                }
                else if (strategyDetailInfo.codeType == "3")
                {
                    return getStockInfoSpotGold(strategyDetailInfo.code);
                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("行情数据取得失败：合约代码=" + strategyDetailInfo.codeType + ";" + strategyDetailInfo.code + ";" + ex.Message);
                return null;
            }
        }

        public static StockInfo getStockInfoByCodeAndMarketType(string contractCode, string marketType)
        {
            try
            {
                // Starts as null, so a branch whose getter finds nothing returns null.
                StockInfo stockInfo = null;
                // Only foreign futures, domestic futures and spot have their own quote
                // dictionaries here. Any other market type, strategy included, is looked up in the
                // HK stock quotes.
                if (marketType == GlobalConstants.MarketType_FuturesOut)
                {
                    stockInfo = getStockInfoFutures(contractCode);
                }
                else if (marketType == GlobalConstants.MarketType_FuturesInner)
                {
                    stockInfo = getStockInfoFuturesInner(contractCode);
                }
                else if (marketType == GlobalConstants.MarketType_Spot)
                {
                    stockInfo = getStockInfoSpotGold(contractCode);
                }
                else
                {
                    stockInfo = getStockInfoStockHK(contractCode);
                }
                return stockInfo;
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("行情数据取得失败：合约代码=" + contractCode + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Dispatches on TradeType rather than on a market-type string. FuturesOut and Stock are
        /// sets tested with Contains, while the remaining cases compare single values, and the
        /// first branch that matches wins.
        /// </summary>
        public static StockInfo GetStockInfo(string code, TradeType tradeType)
        {
            try
            {
                if (tradeType == TradeType.TELNORIO)
                {
                    // TELNORIO is tested first and this exception is caught below. So this trade
                    // type always yields null and one log line, even if it also belongs to the
                    // FuturesOut or Stock sets.
                    throw new NullReferenceException();
                }
                else if (TradeType.FuturesOut.Contains(tradeType))
                {
                    return getStockInfoFutures(code);
                }
                else if (TradeType.Stock.Contains(tradeType))
                {
                    // Every stock trade type shares the HK quote dictionary.
                    return getStockInfoStockHK(code);
                }
                else if (tradeType == TradeType.FuturesInner)
                {
                    return getStockInfoFuturesInner(code);
                }
                else if (tradeType == TradeType.Spot)
                {
                    return getStockInfoSpotGold(code);
                }
                else if (tradeType == TradeType.Strategy)
                {
                    // Strategy quotes are found by code alone through the single-argument
                    // GetStockInfoStrategy, so the user does not take part in the match.
                    return GetStockInfoStrategy(code);
                }

            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("行情数据取得失败：合约代码=" + code + ex.Message);
            }
            // A trade type that matches no branch falls through to null without a log line.
            return null;
        }
        /// <summary>
        /// This reads allMarketInfoDicFutures, the dictionary
        /// addOrUpdateContractAndStockInfoByUseContract fills for foreign futures. A miss returns
        /// null without logging.
        /// </summary>
        public static StockInfo getStockInfoFutures(string contractCode)
        {
            try
            {
                if (GlobalValues.allMarketInfoDicFutures.ContainsKey(contractCode))
                {
                    return (GlobalValues.allMarketInfoDicFutures[contractCode]);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("期货行情数据取得失败：合约代码=" + contractCode + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Domestic futures quotes live in allMarketInfoDicFuturesInner, separate from the foreign
        /// dictionary, so the same code can exist in both; the caller's market choice decides which
        /// one is read.
        /// </summary>
        public static StockInfo getStockInfoFuturesInner(string contractCode)
        {
            try
            {
                if (GlobalValues.allMarketInfoDicFuturesInner.ContainsKey(contractCode))
                {
                    return (GlobalValues.allMarketInfoDicFuturesInner[contractCode]);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("国内期货行情数据取得失败：合约代码=" + contractCode + ex.Message);
            }
            return null;

        }

        /// <summary>
        /// An entry with a null strategyInfo makes the search throw. The catch logs the user and
        /// code joined by "~", and null is returned.
        /// </summary>
        public static StockInfo GetStockInfoStrategy(string userId, string code)
        {
            try
            {
                // Returns the first entry whose strategy matches both the user and the code, or
                // null if none does.
                return GlobalValues.StrategyMarketDataListAll.Where(x => x.strategyInfo.userId == userId && x.strategyInfo.fCode == code).FirstOrDefault();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("策略行情数据取得失败：合约代码=" + userId + "~" + code + ex.Message);
            }
            return null;
        }


        public static StockInfo GetStockInfoStrategy(string contractCode)
        {
            try
            {
                // Keyed by contract code alone, unlike the user-and-code overload, which searches
                // StrategyMarketDataListAll.
                if (GlobalValues.StockDataDicStrategy.ContainsKey(contractCode))
                {
                    return GlobalValues.StockDataDicStrategy[contractCode];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logOperation("策略行情数据取得失败：合约代码=" + contractCode + ex.Message);
            }
            return null;
        }


        //大类==中类==品种

        public static void generaterPlateDataGridInfoStockHK()
        {
            // The try wraps the whole walk, so one failing plate stops all later ones. Rows
            // already created or refreshed before the failure stay as they are.
            try
            {
                // All four plate builders write into hangqingInfoListStockHK and find rows by
                // exchangeNo alone. A plate key shared by two markets therefore ends up as one
                // row, refreshed by whichever builder runs last.
                foreach (KeyValuePair<string, Dictionary<string, List<PlateCommodityInfo>>> first in GlobalValues.plateDataDicStockHK)//大类
                {
                    // Plates are visited in the order the dictionaries enumerate them, and rows
                    // for new plates are appended to hangqingInfoListStockHK in that order.
                    foreach (KeyValuePair<string, List<PlateCommodityInfo>> second in first.Value)//中类
                    {
                        // "NOSUB" marks a top plate with no sub-plates, and its row is keyed by
                        // the top plate key alone.
                        if (second.Key == "NOSUB")
                        {
                            // Find-or-create keeps a rerun from adding duplicate rows. Rows are
                            // never removed here, so a plate dropped from plateDataDicStockHK
                            // keeps its old row.
                            DataGridInfo threeListInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == first.Key);//第一层级别
                            if (threeListInfo == null)
                            {
                                threeListInfo = new DataGridInfo();
                                threeListInfo.exchangeNo = first.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(threeListInfo);
                            }
                            // The fill runs for found and new rows alike, so calling the builder
                            // again refreshes every plate from the current
                            // AllMarketInfoListStockHK.
                            threeListInfo.setDataByPlateNameStockHK(GlobalValues.AllMarketInfoListStockHK, first.Key);
                        }
                        else
                        {
                            // Rows under a sub-plate are keyed by the top plate key,
                            // DataGridInfo.secondDeli and the sub-plate key joined. For example,
                            // top key "A" and sub key "B" give "A" + secondDeli + "B". The same
                            // key must be passed to setDataByPlateNameStockHK below, or the row is
                            // filled for a different plate.
                            DataGridInfo fourListInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == first.Key + DataGridInfo.secondDeli + second.Key);
                            if (fourListInfo == null)
                            {
                                fourListInfo = new DataGridInfo();
                                fourListInfo.exchangeNo = first.Key + DataGridInfo.secondDeli + second.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(fourListInfo);
                            }
                            fourListInfo.setDataByPlateNameStockHK(GlobalValues.AllMarketInfoListStockHK, first.Key + DataGridInfo.secondDeli + second.Key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        public static void generaterPlateDataGridInfoStockSGXQ()
        {
            try
            {
                // Same walk as generaterPlateDataGridInfoStockHK, but over plateDataDicStockSGXQ.
                foreach (KeyValuePair<string, Dictionary<string, List<PlateCommodityInfo>>> first in GlobalValues.plateDataDicStockSGXQ)//大类
                {
                    foreach (KeyValuePair<string, List<PlateCommodityInfo>> second in first.Value)//中类
                    {
                        if (second.Key == "NOSUB")
                        {
                            DataGridInfo threeListInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == first.Key);//第一层级别
                            if (threeListInfo == null)
                            {
                                threeListInfo = new DataGridInfo();
                                threeListInfo.exchangeNo = first.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(threeListInfo);
                            }
                            // SGXQ rows are filled from AllMarketInfoListStockHK, the same quote
                            // list the HK builder uses.
                            threeListInfo.setDataByPlateNameStockSGXQ(GlobalValues.AllMarketInfoListStockHK, first.Key);
                        }
                        else
                        {
                            // The sub-plate row key is joined exactly as in the HK builder, so a
                            // plate key that both markets use finds the same row.
                            DataGridInfo fourListInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == first.Key + DataGridInfo.secondDeli + second.Key);
                            if (fourListInfo == null)
                            {
                                fourListInfo = new DataGridInfo();
                                fourListInfo.exchangeNo = first.Key + DataGridInfo.secondDeli + second.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(fourListInfo);
                            }
                            fourListInfo.setDataByPlateNameStockSGXQ(GlobalValues.AllMarketInfoListStockHK, first.Key + DataGridInfo.secondDeli + second.Key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        public static void generaterPlateDataGridInfoStockKRX()
        {
            try
            {
                // Same walk as generaterPlateDataGridInfoStockHK, but over plateDataDicStockKRX.
                foreach (KeyValuePair<string, Dictionary<string, List<PlateCommodityInfo>>> first in GlobalValues.plateDataDicStockKRX)//大类
                {
                    foreach (KeyValuePair<string, List<PlateCommodityInfo>> second in first.Value)//中类
                    {
                        if (second.Key == "NOSUB")
                        {
                            DataGridInfo threeListInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == first.Key);//第一层级别
                            if (threeListInfo == null)
                            {
                                threeListInfo = new DataGridInfo();
                                threeListInfo.exchangeNo = first.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(threeListInfo);
                            }
                            // KRX rows also read AllMarketInfoListStockHK.
                            threeListInfo.setDataByPlateNameStockKRX(GlobalValues.AllMarketInfoListStockHK, first.Key);
                        }
                        else
                        {
                            // The same key joining and find-or-create as the other builders, so
                            // rerunning the KRX builder adds no duplicate rows.
                            DataGridInfo fourListInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == first.Key + DataGridInfo.secondDeli + second.Key);
                            if (fourListInfo == null)
                            {
                                fourListInfo = new DataGridInfo();
                                fourListInfo.exchangeNo = first.Key + DataGridInfo.secondDeli + second.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(fourListInfo);
                            }
                            fourListInfo.setDataByPlateNameStockKRX(GlobalValues.AllMarketInfoListStockHK, first.Key + DataGridInfo.secondDeli + second.Key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same walk as generaterPlateDataGridInfoStockHK, but over plateDataDicStockAM.
        /// </summary>
        public static void generaterPlateDataGridInfoStockAM()
        {
            try
            {
                // Unlike the other three builders, this one fills both plate levels from
                // AllMarketInfoListStockAM.
                foreach (KeyValuePair<string, Dictionary<string, List<PlateCommodityInfo>>> first in GlobalValues.plateDataDicStockAM)//大类
                {
                    foreach (KeyValuePair<string, List<PlateCommodityInfo>> second in first.Value)//中类
                    {
                        if (second.Key == "NOSUB")
                        {
                            DataGridInfo threeListInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == first.Key);//第一层级别
                            if (threeListInfo == null)
                            {
                                threeListInfo = new DataGridInfo();
                                threeListInfo.exchangeNo = first.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(threeListInfo);
                            }
                            // US rows read AllMarketInfoListStockAM, but they are still stored in
                            // hangqingInfoListStockHK with the other markets.
                            threeListInfo.setDataByPlateNameStockAM(GlobalValues.AllMarketInfoListStockAM, first.Key);
                        }
                        else
                        {
                            DataGridInfo fourListInfo = GlobalValues.hangqingInfoListStockHK.FirstOrDefault(m => m.exchangeNo == first.Key + DataGridInfo.secondDeli + second.Key);
                            if (fourListInfo == null)
                            {
                                fourListInfo = new DataGridInfo();
                                fourListInfo.exchangeNo = first.Key + DataGridInfo.secondDeli + second.Key;
                                GlobalValues.hangqingInfoListStockHK.Add(fourListInfo);
                            }
                            // The sub-plate fill also reads AllMarketInfoListStockAM and uses the
                            // same joined key under which the row was found or created.
                            fourListInfo.setDataByPlateNameStockAM(GlobalValues.AllMarketInfoListStockAM, first.Key + DataGridInfo.secondDeli + second.Key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
    }


}
