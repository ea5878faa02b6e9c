/*
 * Keeps per-instrument default buy and sell order quantities in a shared static dictionary, loaded
 * from and saved to an '@'-separated config file. LoadFile reads the file's lines and lets Convert
 * rewrite rows of two older layouts into the current six-field layout. It then builds one object
 * per line through MyReadString and adds it under its Key. Save writes the current header followed
 * by MyToString of each entry, so a saved file is always in the current layout.
 * GetDefaultOrderQuality looks up the dictionary by contract code, then for futures by commodity
 * code, and otherwise falls back to the stock lot size or "1".
 */
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.IO;

namespace BaseLib.Bean
{

    /// <summary>
    /// 默认下单数量
    /// </summary>
    public class DefaultOrderQualityInfo
    {
        /// <summary>
        /// 默认下单数量字典
        /// </summary>
        public static Dictionary<string, DefaultOrderQualityInfo> DefaultOrderQualityDic = new Dictionary<string, DefaultOrderQualityInfo>();

        /// <summary>
        /// 数量设置列显示宽度等文件位置
        /// </summary>
        public static string ColumnDisplayFile_xiaDanNumSet = GlobalValues.SelfConfigPath + "\\columns_xiaDanNumSet.cfg";

        /// <summary>
        /// 默认下单数量文件位置
        /// </summary>
        public static string ConfigFile_DefaultOrderQualityInfo = GlobalValues.SelfConfigPath + "\\List_XiaDanNumSet.cfg";

        /// <summary>
        /// 键值
        /// </summary>
        public string Key
        {
            get
            {
                // Key joins the trade type config ID and Code with the shared split character;
                // LoadFile uses it as the dictionary key, so two lines with the same type and code
                // collide.
                return TradeType.GetTradeTypeConfig().ID + GlobalConstants.ExchangeAndContract_SplitChar + Code;
            }
        }


        /// <summary>
        /// 交易类型
        /// </summary>
        public TradeType TradeType { get; set; }

        /// <summary>
        /// 市场名称（用于显示）
        /// </summary>
        public string MarketType { get; set; }

        /// <summary>
        /// 交易所代码（合约情况下需要变化）
        /// </summary>
        public string ExchangeCode { get; set; }

        /// <summary>
        /// 品种
        /// </summary>
        public string CommodityCode { get; set; }

        /// <summary>
        /// 品种名字
        /// </summary>
        public string CommodityName { get; set; }

        /// <summary>
        /// 代码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 买数量
        /// </summary>
        public string BuyQuality { get; set; }

        /// <summary>
        /// 卖数量
        /// </summary>
        public string SaleQuality { get; set; }

        /// <summary>
        /// Serializes the six persisted fields in the order MyReadString parses them; MarketType
        /// and CommodityName are not written because reading derives them again.
        /// </summary>
        public string MyToString()
        {
            return TradeType.GetValue() +
                "@" + ExchangeCode +
                "@" + CommodityCode +
                "@" + Code +
                "@" + BuyQuality+
            "@" + SaleQuality;
        }

        public void MyReadString(string text)
        {
            try
            {
                String[] moreStrings = text.Split('@');
                // A line with fewer than six fields leaves every property at its default, and
                // fields beyond the sixth are ignored.
                if (moreStrings.Length < 6)
                {
                    return;
                }


                // The first field is the numeric trade type value; Convert has already turned old
                // per-market codes into this value before parsing.
                TradeType = (TradeType)(moreStrings[0].Trim().Int());
                ExchangeCode = moreStrings[1].Trim();
                CommodityCode = moreStrings[2].Trim();
                Code = moreStrings[3].Trim();
                BuyQuality = moreStrings[4].Trim();
                SaleQuality = moreStrings[5].Trim();
                MarketType = TradeType.GetTradeTypeConfig().Text;
                // Futures types take the commodity name from contract data, while every other type
                // takes its name from GetStockInfo in the else branch.
                if (TradeType.FuturesOut.Contains(TradeType) || TradeType == TradeType.FuturesInner)
                {
                    //期货
                    if (CommodityCode.IsNull())
                    {
                        //读取不到品种，我们需要自己获取
                        //先根据代码和交易所是否本地缓存，有则直接读取
                        UseContract lContractInfo = null;
                        if (TradeType.FuturesOut.Contains(TradeType) && GlobalValues.CommondityDataDicFutures.ContainsKey(Code))
                        {
                            //外盘期货（自定义缓存的合约信息）
                            lContractInfo = GlobalValues.CommondityDataDicFutures[Code];
                        }
                        else if (TradeType == TradeType.FuturesInner && GlobalValues.CommondityDataDicFuturesInner.ContainsKey(Code))
                        {
                            //内盘期货（自定义缓存的合约信息）
                            lContractInfo = GlobalValues.CommondityDataDicFuturesInner[Code];
                        }
                        else
                        {
                            lContractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(Code, ExchangeCode);
                        }

                        // If no contract is found, CommodityCode stays empty and CommodityName
                        // stays null.
                        if (lContractInfo != null)
                        {
                            CommodityCode = lContractInfo.FCommodityNo;
                            CommodityName = lContractInfo.CommodityFName;
                        }
                    }
                    else
                    {
                        // With a commodity code present, only the two caches are consulted, keyed
                        // by that commodity code; there is no lookup by exchange, so a cache miss
                        // leaves CommodityName null.
                        UseContract lContractInfo = null;
                        if (TradeType.FuturesOut.Contains(TradeType) && GlobalValues.CommondityDataDicFutures.ContainsKey(CommodityCode))
                        {
                            //外盘期货（自定义缓存的合约信息）
                            lContractInfo = GlobalValues.CommondityDataDicFutures[CommodityCode];
                        }
                        else if (TradeType == TradeType.FuturesInner && GlobalValues.CommondityDataDicFuturesInner.ContainsKey(CommodityCode))
                        {
                            //内盘期货（自定义缓存的合约信息）
                            lContractInfo = GlobalValues.CommondityDataDicFuturesInner[CommodityCode];
                        }

                        if (lContractInfo != null)
                        {
                            CommodityName = lContractInfo.CommodityFName;
                        }
                    }
                }
                else
                {
                    StockInfo lStockInfo = GlobalFunctions.GetStockInfo(Code, TradeType);
                    // The null-conditional leaves CommodityName null when GetStockInfo returns no
                    // stock.
                    CommodityName = lStockInfo?.name;
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so the object keeps whatever fields were
                // set before the failure.
                ex.logException();
            }

        }

        public static void LoadFile()
        {
            try
            {
                // A missing file leaves the dictionary untouched, so GetDefaultOrderQuality falls
                // back to lot size or "1".
                if (!File.Exists(ConfigFile_DefaultOrderQualityInfo))
                {
                    return;
                }
                var defaultOrderQualtyList = GlobalFunctions.getFileContent(ConfigFile_DefaultOrderQualityInfo);


                // Convert rewrites the array entries in place, so it must run before the loop
                // below parses them.
                Convert(defaultOrderQualtyList);//首先数据转换


                // Index 0 is the header line, so parsing starts at 1; empty lines are skipped.
                for (int i = 1; i < defaultOrderQualtyList.Length; i++)
                {
                    var item = defaultOrderQualtyList[i];
                    if (!string.IsNullOrEmpty(item))
                    {
                        DefaultOrderQualityInfo defaultOrderQualityInfo = new DefaultOrderQualityInfo();
                        defaultOrderQualityInfo.MyReadString(item);
                        // Entries are added to whatever the dictionary already holds; Add throws
                        // on a key already present, and the catch below then ends the load,
                        // leaving later lines unread.
                        DefaultOrderQualityDic.Add(defaultOrderQualityInfo.Key, defaultOrderQualityInfo);
                    }
                }




            }
            catch (Exception ex)
            {

                ex.logException();
            }
        }

        public static void Save()
        {
            try
            {
                List<string> textToWrite = new List<string>();
                // The current header is always written first; Convert returns early on seeing it,
                // so a saved file is not converted again.
                textToWrite.Add("交易类型@交易所@品种@合约代码@买量@卖量");
                var tabKeys = DefaultOrderQualityDic.Keys;
                foreach (var key in tabKeys)
                {

                    var defaultOrderQualityInfo = DefaultOrderQualityDic[key];
                    textToWrite.Add(defaultOrderQualityInfo.MyToString());

                }
                GlobalFunctions.saveFileContent_UTF8(ConfigFile_DefaultOrderQualityInfo, textToWrite);
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        private static void Convert(String[] strings)
        {
            try
            {
                // Fewer than two lines means there is no data row to convert.
                if (strings == null || strings.Length < 2)
                {
                    return;
                }

                if (strings[0].Contains("交易类型@交易所@品种@合约代码@买量@卖量"))
                {
                    return;
                }

                // Old layout with a per-market type code in column 1 and no commodity column;
                // column 0 is dropped. Example: the row "x@3@E@C@10@20" becomes StockAM.GetValue()
                // + "@E@@C@10@20", leaving the commodity field empty for MyReadString to fill.
                if (strings[0].Contains("交易类型@交易Code@交易所@合约代码@买量@卖量"))
                {
                    for (int i = 1; i < strings.Length; i++)
                    {
                        var item = strings[i];
                        if (!string.IsNullOrEmpty(item))
                        {
                            String[] moreStrings = item.Split('@');

                            // Rows that do not split into exactly six fields are left unchanged.
                            if (moreStrings.Length == 6)
                            {
                                string typeStr = moreStrings[1].Trim();
                                // Known old codes map to trade type values; an unlisted code is
                                // kept verbatim and later parsed as the numeric trade type.
                                if (typeStr == "1")
                                {
                                    //港股
                                    typeStr = TradeType.StockHK.GetValue();
                                }
                                else if (typeStr == "3")
                                {
                                    //A股
                                    typeStr = TradeType.StockAM.GetValue(); ;
                                }
                                else if (typeStr == "8")
                                {
                                    typeStr = TradeType.StockKR.GetValue(); ;
                                }
                                else if (typeStr == "17")
                                {
                                    typeStr = TradeType.StockSGQ.GetValue(); ;
                                }
                                else if (typeStr == "0")
                                {
                                    //期货
                                    typeStr = TradeType.Futures.GetValue(); ;
                                }
                                else if (typeStr == "5")
                                {
                                    //期货
                                    typeStr = TradeType.FuturesInner.GetValue(); ;
                                }
                                // Only the in-memory lines change; the file keeps its old header
                                // until Save writes it back, so this conversion repeats on every
                                // load.
                                strings[i] = typeStr + "@" + moreStrings[2].Trim() + "@@" + moreStrings[3].Trim() + "@" + moreStrings[4].Trim() + "@" + moreStrings[5].Trim();
                            }
                        }

                    }
                }
                else if (strings[0].Contains("交易类型 @交易Code@交易所 @品种@合约代码@买量@卖量"))
                {
                    for (int i = 1; i < strings.Length; i++)
                    {
                        var item = strings[i];
                        if (!string.IsNullOrEmpty(item))
                        {
                            String[] moreStrings = item.Split('@');

                            if (moreStrings.Length == 7)
                            {
                                string typeStr = moreStrings[1].Trim();
                                if (typeStr == "1")
                                {
                                    //港股
                                    typeStr = TradeType.StockHK.GetValue();
                                }
                                else if (typeStr == "3")
                                {
                                    //A股
                                    typeStr = TradeType.StockAM.GetValue(); ;
                                }
                                else if (typeStr == "8")
                                {
                                    typeStr = TradeType.StockKR.GetValue(); ;
                                }
                                else if (typeStr == "17")
                                {
                                    typeStr = TradeType.StockSGQ.GetValue(); ;
                                }
                                else if (typeStr == "0")
                                {
                                    //期货
                                    typeStr = TradeType.Futures.GetValue(); ;
                                }
                                else if (typeStr == "5")
                                {
                                    //期货
                                    typeStr = TradeType.FuturesInner.GetValue(); ;
                                }
                                // Example: "x@0@E@P@C@1@2" becomes Futures.GetValue() +
                                // "@E@@C@1@2".
                                strings[i] = typeStr + "@" + moreStrings[2].Trim() + "@@" + moreStrings[4].Trim() + "@" + moreStrings[5].Trim() + "@" + moreStrings[6].Trim();
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// 获取默认下单数量
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="buySale"></param>
        /// <returns></returns>
        public static string GetDefaultOrderQuality(StockInfo stock, BuySellDirection buySale)
        {
            try
            {
                // Without a stock the default quantity is "1".
                if (stock == null)
                {
                    return "1";
                }

                // The lookup key joins the trade type value and the contract code with the shared
                // split character.
                string key = stock.TradeType.GetValue() + GlobalConstants.ExchangeAndContract_SplitChar + stock.code;
                DefaultOrderQualityInfo lInfo = null;
                if (DefaultOrderQualityInfo.DefaultOrderQualityDic.ContainsKey(key))
                {
                    lInfo = DefaultOrderQualityInfo.DefaultOrderQualityDic[key];
                }

                // For futures, a missing contract entry falls back to an entry stored under the
                // commodity code, so one setting can cover all contracts of that commodity.
                if (lInfo == null)
                {
                    //查看品种的设置
                    if (stock.TradeType == TradeType.FuturesInner || TradeType.FuturesOut.Contains(stock.TradeType))
                    {
                        key = stock.TradeType.GetValue() + GlobalConstants.ExchangeAndContract_SplitChar + stock.commodityNo;
                        if (DefaultOrderQualityInfo.DefaultOrderQualityDic.ContainsKey(key))
                        {
                            lInfo = DefaultOrderQualityInfo.DefaultOrderQualityDic[key];
                        }
                    }
                }

                if (lInfo != null)
                {
                    // Directions other than Buy or Sell fall through to the stock lot size or "1".
                    if (buySale == BuySellDirection.Buy)
                    {
                        return lInfo.BuyQuality;
                    }
                    else if (buySale == BuySellDirection.Sell)
                    {
                        return lInfo.SaleQuality;
                    }
                }
                //串连下单的时候用到，直接取股票的交易单位作为下单数量
                if (TradeType.Stock.Contains(stock.TradeType))
                {
                    return stock.FLotSize;
                }
            }
            catch (Exception ex)
            {
                ex.logException();
            }
            // Reached for non-stock types without a setting and after any logged exception.
            return "1";
        }
    }
}
