using CommonClassLib;
using System;
using System.Collections.Generic;
using System.IO;

namespace BaseLib.Bean
{

    /// <summary>
    /// 默认下单数量
    /// </summary>
    public partial class DefaultOrderQualityInfo
    {

















        private static void Convert(String[] strings)
        {
            try
            {
                // Fewer than two lines means there are no data rows to convert.
                if (strings == null || strings.Length < 2)
                {
                    return;
                }

                if (strings[0].Contains("交易类型@交易所@品种@合约代码@买量@卖量"))
                {
                    return;
                }

                // Old six-field layout: the type name, then a numeric type code, exchange,
                // contract, buy and sell. The leading field is dropped and the numeric code is
                // mapped to a TradeType value. Codes not listed are kept as they are. The product
                // field is left empty for MyReadString to fill. Example: "t@3@E@C@100@200" becomes
                // StockAM's value + "@E@@C@100@200".
                if (strings[0].Contains("交易类型@交易Code@交易所@合约代码@买量@卖量"))
                {
                    for (int i = 1; i < strings.Length; i++)
                    {
                        var item = strings[i];
                        if (!string.IsNullOrEmpty(item))
                        {
                            String[] moreStrings = item.Split('@');

                            // Lines with any other field count are left unchanged. MyReadString
                            // then reads them as the current layout if they have at least six
                            // fields.
                            if (moreStrings.Length == 6)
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
                                // The stored product (field 4 of 7) is discarded and left empty,
                                // so it is looked up again from the contract when read.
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

    }
}
