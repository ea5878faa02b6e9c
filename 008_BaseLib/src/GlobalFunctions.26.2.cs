using System;
using System.Collections.Generic;
using System.IO;
using CommonClassLib;
using StockCNLib;

namespace BaseLib
{
    public partial class GlobalFunctions
    {

        //根据上市代码获取内部行情代码
        public static string getZdCodeByUpCode(string upCode)
        {
            // Maps a listing code to the internal market code. An unknown code gives "", and so
            // does any failure during the lookup, which is logged first.
            try
            {
                if (GlobalValues.Up2ZDData.ContainsKey(upCode))
                {
                    return GlobalValues.Up2ZDData[upCode];
                }
                else
                {
                    return "";
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }
        //  根据内部行情代码获取上市公司行情代码
        public static string getUpCodeByZdCode(string zdCode)
        {
            // Reverse of getZdCodeByUpCode. An unknown code gives "", and so does any failure
            // during the lookup, which is logged first.
            try
            {
                if (GlobalValues.ZD2UpData.ContainsKey(zdCode))
                {
                    return GlobalValues.ZD2UpData[zdCode];
                }
                else
                {
                    return "";
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        /// <summary>
        /// Loads domestic contracts from a comma-separated file with no header line; every line,
        /// including the first, is parsed. A missing file or a null read returns without doing
        /// anything.
        /// </summary>
        public static void loadInnerContractData(string fileName)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    return;
                }

                string[] strings = getFileContent(fileName);

                if (strings == null)
                {
                    return;
                }

                int total = 0;

                //解析字段文件，分析并加载'
                for (int i = 0; i < strings.Length; i++)
                {
                    UseContract tmp = new UseContract();

                    // Fields are split on plain commas with no quoting, so a comma inside a name
                    // shifts every later column.
                    string[] strParts = strings[i].Trim().Split(new char[] { ',' });

                    // Columns are read strictly by position, so each line needs at least 24
                    // fields. A shorter line throws, which ends the whole load: contracts already
                    // added stay, and the total is not logged.
                    int index = 0;
                    tmp.FExchangeNo = strParts[index++];
                    tmp.code = strParts[index++];
                    tmp.FUpperTick = PaseDecimal(strParts[index++]);
                    tmp.ContractFName = strParts[index++];
                    // code was already set from column 1, and this second read keeps column 4.
                    tmp.code = strParts[index++];
                    tmp.FCommodityNo = strParts[index++];
                    tmp.FCommodityType = strParts[index++];
                    tmp.FTradeMonth = strParts[index++];
                    string tmpDay = nvl(strParts[index++]);
                    // A one-digit day gets a leading zero, so "202406" + "5" gives "20240605".
                    // FTradeMonth is assigned again from a later column.
                    tmp.FTradeMonth = tmp.FTradeMonth + (tmpDay.Length == 1 ? "0" + tmpDay : tmpDay);

                    string FLastUpdateTime = strParts[index++];
                    string FFinalTradeTime = strParts[index++];
                    string FStopBeginTime = strParts[index++];
                    string FStopEndTime = strParts[index++];
                    string FProductDot = strParts[index++];
                    // The stored value is the column value times the tick. For example, 10 with a
                    // tick of 0.2 gives 2.
                    tmp.FProductDot = PaseDecimal(FProductDot) * tmp.FUpperTick;
                    tmp.FLastUpdateDay = strParts[index++];

                    string FLastUpdateOperID = strParts[index++];
                    tmp.FLastTradeDay = strParts[index++];
                    tmp.FTradeMonth = strParts[index++];
                    string FLastTradeNum = strParts[index++];
                    string FTradeState = strParts[index++];

                    string FStopTradeFlag = strParts[index++];
                    string FStopTradeBeginTime = strParts[index++];
                    string FStopTradeEndTime = strParts[index++];
                    tmp.FFreezenPercent = PaseDecimal(strParts[index++]);

                    //加别的字段，凑集成需要的格式,在线的DataView传的内盘合约数据结构缺少以下字段
                    tmp.CommodityFCurrencyNo = "RMB";
                    tmp.CurrencyFName = "人民币";
                    if (tmp.FCommodityNo != "")
                    {
                        // Every occurrence of the commodity code is removed from the contract
                        // code, so "AB2406" with commodity "AB" gives "2406". With an empty
                        // commodity code, FContractNo is left as it was.
                        tmp.FContractNo = tmp.code.Replace(tmp.FCommodityNo, "");
                    }

                    // The contract number is then removed from the full name, so "Name2406" gives
                    // "Name". Without a contract number, the full name is used as is.
                    if (!isNull(tmp.FContractNo))
                    {
                        tmp.CommodityFName = tmp.ContractFName.Replace(tmp.FContractNo, "");
                    }
                    else
                    {
                        tmp.CommodityFName = tmp.ContractFName;
                    }

                    // Outside zh-CN, the Chinese names are replaced by codes.
                    if (GlobalValues.currentLanguage != "zh-CN")
                    {
                        tmp.CurrencyFName = "RMB";
                        tmp.CommodityFName = tmp.FCommodityNo;
                    }

                    #region 小数点位数
                    //最小变动量
                    tmp.FDotNum = 0;
                    // This counts the characters after '.' in the tick's string form. A decimal
                    // keeps its scale, so 0.50 counts 2 digits, not 1. ToString follows the
                    // current culture, so the count depends on '.' being the decimal separator.
                    if (tmp.FUpperTick.ToString().IndexOf(".") >= 0)
                    {
                        tmp.FDotNum = tmp.FUpperTick.ToString().Substring(tmp.FUpperTick.ToString().IndexOf(".") + 1).Length;
                    }

                    // FLowerTick ends up as 10 to the power FDotNum. A tick of 0.01 gives 2 digits
                    // and 100, and a whole-number tick gives 0 and 1.
                    tmp.FLowerTick = 1;
                    if (tmp.FDotNum > 0)
                    {
                        for (int j = 0; j < tmp.FDotNum; j++)
                        {
                            tmp.FLowerTick = tmp.FLowerTick * 10;
                        }
                    }

                    //UseContract 新转 ContractStockHK 
                    tmp.FName = tmp.FExchangeNo;

                    // The last argument is passed as true here. The spot gold loader passes false
                    // to its own add method.
                    addOrUpdateContractAndStockInfoByUseContractInner(tmp, true);

                    total++;
                    #endregion
                }//end for i
                logOperation("总共加载内盘合约数据：" + total + "条");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        //从本地文件进行合约数据的加载
        public static void loadLocalContractDataSpotGold(string fileName)
        {
            // Loads spot gold contracts from a local file. The first line is skipped as a header,
            // and each later line is parsed by ContractStockHK.MyReadString.
            try
            {
                DateTime dt1 = DateTime.Now;

                if (!File.Exists(fileName))
                {
                    // A missing file or a null read returns without logging anything.
                    return;
                }

                string[] strings = getFileContent(fileName);

                if (strings == null)
                {
                    return;
                }

                int total = 0;

                //解析字段文件，分析并加载合约
                for (int i = 1; i < strings.Length; i++)
                {
                    string strTmpValue = strings[i].Trim();
                    ContractStockHK tmp = new ContractStockHK();

                    tmp.MyReadString(strTmpValue); //读取字符串到对象

                    addOrUpdateContractAndStockInfoByContractSpotGold(tmp, false);

                    // Every parsed line is counted, including lines the add method skips because
                    // they are not spot gold.
                    total++;
                }

                DateTime dt2 = DateTime.Now;
                // This equals dt2 - dt1. It is based on DateTime.Now, so a clock change during
                // loading affects the logged time.
                TimeSpan ts = new TimeSpan(dt2.Ticks).Subtract(new TimeSpan(dt1.Ticks));
                logOperation("总共加载本地黄金现货合约数据：" + total + "条");
                logOperation("总共用时：" + ts.TotalSeconds + "秒");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Adds or updates one spot gold contract and its market info, both keyed by FCommodityNo.
        /// Contracts that do not pass isSpotGoldContract are ignored completely.
        /// </summary>
        public static void addOrUpdateContractAndStockInfoByContractSpotGold(ContractStockHK tmp, bool addCommodityFlag)
        {
            try
            {
                ContractStockHK tmpCs1 = null;
                if (isSpotGoldContract(tmp.FExchangeNo))//如果是现货
                {
                    //添加合约数据
                    string tmpStr = getContractNameByContractStockHK(tmp);

                    // The search keyword joins the commodity code and the contract name with a
                    // full-width colon.
                    string tmpStr2 = tmp.FCommodityNo + "：" + tmpStr;

                    // A new code goes into the dictionary, the contract list and both keyword
                    // stores together. A code that was already loaded is only updated, so the
                    // lists never get a second entry for it.
                    if (!GlobalValues.ContractDataDicSpotGold.ContainsKey(tmp.FCommodityNo))//如果没有，则加载
                    {
                        GlobalValues.ContractDataDicSpotGold.TryAdd(tmp.FCommodityNo, tmp);
                        GlobalValues.ContractListSpotGold.Add(tmp);
                        GlobalValues.glstKeyWordsSpot.Add(tmpStr2);
                        // The keyword dictionary is keyed by pinyin. If two keywords share a
                        // pinyin string, the list holds both but the dictionary keeps only the
                        // first.
                        GlobalValues.glstKeyWordsDicSpot.TryAdd(ChinesePY.GetPYString(tmpStr2), tmpStr2);

                    }
                    else//如果已存在，则更新
                    {
                        tmpCs1 = GlobalValues.ContractDataDicSpotGold[tmp.FCommodityNo];
                        updateContractInfoStockHK(tmpCs1, tmp);
                    }
                }
                else
                {
                    return;
                }

                // A missing market info entry is generated from the incoming contract, and a null
                // result is not stored.
                if (!GlobalValues.allMarketInfoDicSpotGold.ContainsKey(tmp.FCommodityNo))//如果没有，则加载
                {
                    StockInfo spotGoldTmp = GlobalFunctions.generateStockInfoByContractInfo(tmp);

                    if (spotGoldTmp != null)
                    {
                        GlobalValues.allMarketInfoDicSpotGold.TryAdd(tmp.FCommodityNo, spotGoldTmp);
                        GlobalValues.AllMarketInfoListSpotGold.Add(spotGoldTmp);

                    }
                }
                else//如果已存在，则更新
                {
                    // Existing market info is refreshed only when the contract itself was already
                    // present. It is refreshed from the stored contract after that contract's
                    // update, not from the incoming one.
                    if (tmpCs1 != null)
                    {
                        StockInfo spotGoldTmp = GlobalValues.allMarketInfoDicSpotGold[tmp.FCommodityNo];
                        GlobalFunctions.updateStockInfoByContractInfo(tmpCs1, spotGoldTmp);

                    }
                }

            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Maps open/close codes "0" to "3" to the auto, open, close and close-today constants. The
        /// match is exact, so " 1" is not mapped, and any other input, null included, is returned
        /// unchanged.
        /// </summary>
        public static string getaddReduceTypeByCd(string addReduce)
        {
            if (nvl(addReduce).Equals("0"))
            {
                return GlobalConstants.TRADE_KAIPING_AUTO; //自动
            }
            else if (nvl(addReduce).Equals("1"))
            {
                return GlobalConstants.TRADE_KAIPING_KAICANG; //开仓
            }
            else if (nvl(addReduce).Equals("2"))
            {
                return GlobalConstants.TRADE_KAIPING_PINGCANG; //平仓
            }
            else if (nvl(addReduce).Equals("3"))
            {
                return GlobalConstants.TRADE_KAIPING_PINGJIN; //平今
            }
            else
            {
                return addReduce;
            }
        }
    }
}
