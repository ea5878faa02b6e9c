/*
 * Merges one pushed quote into an existing display row in two steps. First it rebuilds the shown
 * best bid and ask, price and volume, from the hidden and visible levels stored in
 * backInfo.marketData. Then it copies every non-empty field of the MarketInfo onto the row,
 * refreshing colours through updateColor, and recomputes the change and percent change from
 * oldTradePrice. An exception inside the bid/ask step skips only the rest of that step. One later
 * ends the update with whatever fields were already copied, and nothing is thrown to the caller.
 */
using System;

namespace CommonClassLib
{
    /// <summary>
    /// The rest of CommonFunction: it fills a quote row of the display layer (MarketInfoDisplay, whose
    /// backInfo is BaseLib's StockInfo) from a pushed MarketInfo. Nothing calls it, and its types live above
    /// this library, so this file stays out of the build.
    /// </summary>
    public partial class CommonFunction
    {
        #region 市场推送相关
        /// <summary>
        /// Order matters here: the bid/ask rebuild reads backInfo.marketData as it stands before
        /// this push, and the copy that follows overwrites row fields with the pushed values.
        /// </summary>
        public static void updateStockInfoByMarketInfo(MarketInfoDisplay stockInfo, MarketInfo marketInfo, bool needDisplay)
        {
            try
            {
                // A null row or null push returns at once, leaving the row unchanged.
                if (marketInfo == null || stockInfo == null)
                {
                    return;
                }

                decimal currPrice = 0;
                // TryParse sets the out value to 0 when the text does not parse, so an unparsable
                // field counts as zero in every comparison below; all the level reads use the same
                // pattern.
                decimal.TryParse(CommonFunction.nvl(stockInfo.currPrice), out currPrice);

                // 隐价计算
                decimal hideBuyPrice = 0;
                decimal hideSalePrice = 0;
                // The hidden levels come from the stored snapshot in backInfo.marketData, not from
                // the incoming marketInfo.
                decimal.TryParse(CommonFunction.nvl(stockInfo.backInfo.marketData.hideBuyPrice), out hideBuyPrice);
                decimal.TryParse(CommonFunction.nvl(stockInfo.backInfo.marketData.hideSalePrice), out hideSalePrice);

                // 隐量计算
                int hideBuyNumber = 0;
                int hideSaleNumber = 0;
                int.TryParse(CommonFunction.nvl(stockInfo.backInfo.marketData.hideBuyNumber), out hideBuyNumber);
                int.TryParse(CommonFunction.nvl(stockInfo.backInfo.marketData.hideSaleNumber), out hideSaleNumber);

                // 旧的显量显价
                int oldBuyNumber = 0;
                int oldSaleNumber = 0;
                int oldCurrNumber = 0;
                // The visible best bid, ask and last volumes and prices, also from the snapshot;
                // the row falls back to them whenever no hidden level applies.
                int.TryParse(CommonFunction.nvl(stockInfo.backInfo.marketData.buyNumber), out oldBuyNumber);
                int.TryParse(CommonFunction.nvl(stockInfo.backInfo.marketData.saleNumber), out oldSaleNumber);
                int.TryParse(CommonFunction.nvl(stockInfo.backInfo.marketData.currNumber), out oldCurrNumber);

                decimal oldBuyPrice = 0;
                decimal oldSalePrice = 0;
                decimal oldCurrPrice = 0;
                decimal.TryParse(CommonFunction.nvl(stockInfo.backInfo.marketData.buyPrice), out oldBuyPrice);
                decimal.TryParse(CommonFunction.nvl(stockInfo.backInfo.marketData.salePrice), out oldSalePrice);
                decimal.TryParse(CommonFunction.nvl(stockInfo.backInfo.marketData.currPrice), out oldCurrPrice);

                decimal oldClose = CommonFunction.PaseDecimal(stockInfo.oldTradePrice);

                string oldTradePrice = CommonFunction.PaseDecimal(stockInfo.oldTradePrice).ToString();

                currPrice = CommonFunction.PaseDecimal(stockInfo.oldTradePrice);

                // This inner try isolates the bid/ask rebuild, so if it throws, the pushed quote
                // fields below are still copied.
                try
                {
                    // A hidden bid shows only when it is non-zero and strictly above the visible
                    // bid. For example, a visible 100.5 and a hidden 101 give
                    // MARKET_HIDE_PRICE_FLAG followed by 101, while a visible 101 and a hidden 101
                    // give a plain 101. When both are zero, buyPrice keeps its previous text.
                    if (hideBuyPrice != decimal.Zero && oldBuyPrice < hideBuyPrice)
                    {
                        stockInfo.buyPrice = CommonFunction.MARKET_HIDE_PRICE_FLAG + hideBuyPrice.ToString();
                        stockInfo.backInfo.hideBuyPrice = hideBuyPrice.ToString();
                    }
                    else if (oldBuyPrice != decimal.Zero)
                    {
                        stockInfo.buyPrice = oldBuyPrice.ToString();
                    }

                    // The colour is refreshed from whatever buyPrice now holds, including when
                    // neither branch above changed it.
                    stockInfo.updateColor(CommonFunction.PaseDecimal(stockInfo.buyPrice), ref stockInfo.backInfo.Color_buyPrice);

                    // The volume test uses <= where the price test used <, so equal prices show a
                    // plain price but a flagged volume. For example, a visible and hidden bid both
                    // at 101, with a hidden volume of 5, show 101 and a flagged 5. With
                    // hideBuyPrice 0, the test holds only when the visible bid is also 0.
                    if (hideBuyNumber > 0 && oldBuyPrice <= hideBuyPrice)
                    {
                        string curBuyNum = CommonFunction.nvl(stockInfo.buyNumber);
                        if (curBuyNum.StartsWith(CommonFunction.MARKET_HIDE_PRICE_FLAG))
                        {
                            curBuyNum = curBuyNum.Substring(1);
                        }

                        int tmpHideBuyNumber = hideBuyNumber;
                        // If the bid stored from the previous push sits at the hidden price, its
                        // volume is added to the shown volume only. For example, a hidden 5 at
                        // 101, with lastBuyPrice 101 and lastBuyNumber 3, shows the flag followed
                        // by 8, while backInfo.hideBuyNumber keeps 5.
                        if (!CommonFunction.isNull(stockInfo.backInfo.lastBuyPrice)
                            && !CommonFunction.isNull(stockInfo.backInfo.lastBuyNumber)
                            && hideBuyPrice == CommonFunction.PaseDecimal(stockInfo.backInfo.lastBuyPrice))
                        {
                            tmpHideBuyNumber += CommonFunction.PaseInt(stockInfo.backInfo.lastBuyNumber);
                        }

                        stockInfo.buyNumber = CommonFunction.MARKET_HIDE_PRICE_FLAG + tmpHideBuyNumber.ToString();
                        stockInfo.backInfo.hideBuyNumber = hideBuyNumber.ToString();
                    }
                    else if (oldBuyNumber > 0)
                    {
                        stockInfo.buyNumber = oldBuyNumber.ToString();
                    }
                    // The ask mirrors the bid with the comparison reversed, since a lower ask is
                    // the better one. The hidden ask shows when it is non-zero and either below
                    // the visible ask or the visible ask is 0. For example, a visible 102 and a
                    // hidden 101.5 show a flagged 101.5.
                    if (hideSalePrice != decimal.Zero)
                    {
                        if (oldSalePrice > hideSalePrice || oldSalePrice == decimal.Zero)
                        {
                            stockInfo.salePrice = CommonFunction.MARKET_HIDE_PRICE_FLAG + hideSalePrice.ToString();
                            stockInfo.backInfo.hideSalePrice = hideSalePrice.ToString();
                        }
                        else if (oldSalePrice != decimal.Zero)
                        {
                            stockInfo.salePrice = oldSalePrice.ToString();
                        }

                    }
                    else if (oldSalePrice != decimal.Zero)
                    {
                        stockInfo.salePrice = oldSalePrice.ToString();
                    }

                    stockInfo.updateColor(CommonFunction.PaseDecimal(stockInfo.salePrice), ref stockInfo.backInfo.Color_salePrice);

                    // As with the bid, the volume test uses >=, so equal visible and hidden asks
                    // show a plain price but a flagged volume. A visible ask of 0 also takes the
                    // hidden volume.
                    if (hideSaleNumber > 0)
                    {
                        if (oldSalePrice >= hideSalePrice || oldSalePrice == decimal.Zero)
                        {
                            string curSaleNum = CommonFunction.nvl(stockInfo.saleNumber);
                            if (curSaleNum.StartsWith(CommonFunction.MARKET_HIDE_PRICE_FLAG))
                            {
                                curSaleNum = curSaleNum.Substring(1);
                            }

                            int tmpHideSaleNumber = hideSaleNumber;

                            // The same stacking as the bid: an ask from the previous push at the
                            // hidden price adds its lastSaleNumber to the shown volume, and
                            // backInfo.hideSaleNumber keeps only the hidden part.
                            if (!CommonFunction.isNull(stockInfo.backInfo.lastSalePrice)
                            && !CommonFunction.isNull(stockInfo.backInfo.lastSaleNumber)
                            && hideSalePrice == CommonFunction.PaseDecimal(stockInfo.backInfo.lastSalePrice))
                            {
                                tmpHideSaleNumber += CommonFunction.PaseInt(stockInfo.backInfo.lastSaleNumber);
                            }

                            stockInfo.saleNumber = CommonFunction.MARKET_HIDE_PRICE_FLAG + tmpHideSaleNumber.ToString();
                            stockInfo.backInfo.hideSaleNumber = hideSaleNumber.ToString();
                        }
                        else if (oldSaleNumber > 0)
                        {
                            stockInfo.saleNumber = oldSaleNumber.ToString();
                        }
                    }
                    else if (oldSaleNumber > 0)
                    {
                        stockInfo.saleNumber = oldSaleNumber.ToString();
                    }
                }
                catch (System.Exception)
                {
                }
                // string.IsNullOrEmpty also covers null, so a pushed field left unset keeps the
                // row's earlier value just as an empty one does.
                if (!string.IsNullOrEmpty(marketInfo.currPrice))
                {
                    stockInfo.currPrice = marketInfo.currPrice;
                    stockInfo.updateColor(CommonFunction.PaseDecimal(stockInfo.currPrice), ref stockInfo.backInfo.Color_currPrice);
                }
                if (!string.IsNullOrEmpty(marketInfo.currNumber))
                {
                    if (stockInfo.currNumber != marketInfo.currNumber)
                    {
                        stockInfo.currNumber = marketInfo.currNumber;
                    }
                }
                if (!string.IsNullOrEmpty(marketInfo.high))
                {
                    stockInfo.high = marketInfo.high;
                    stockInfo.updateColor(CommonFunction.PaseDecimal(stockInfo.high), ref stockInfo.backInfo.Color_highPrice);
                }

                if (!string.IsNullOrEmpty(marketInfo.low))
                {
                    stockInfo.low = marketInfo.low;
                    stockInfo.updateColor(CommonFunction.PaseDecimal(stockInfo.low), ref stockInfo.backInfo.Color_lowPrice);
                }

                if (!string.IsNullOrEmpty(marketInfo.open))
                {
                    stockInfo.open = marketInfo.open;
                    stockInfo.updateColor(CommonFunction.PaseDecimal(stockInfo.open), ref stockInfo.backInfo.Color_openPrice);
                }

                // A pushed previous close also becomes oldTradePrice, the base of the change
                // computed below, so this copy has to run before that computation.
                if (!string.IsNullOrEmpty(marketInfo.oldClose))
                {
                    stockInfo.oldClose = marketInfo.oldClose;
                    stockInfo.oldTradePrice = stockInfo.oldClose;
                }

                if (!string.IsNullOrEmpty(marketInfo.filledNum))
                {
                    stockInfo.totalNumber = marketInfo.filledNum;
                }

                if (!string.IsNullOrEmpty(marketInfo.holdNum))
                {
                    stockInfo.holdNumber = marketInfo.holdNum;
                }

                // The change and percent change are blanked when there is no last price or the
                // base is zero, which also keeps the division below from hitting zero.
                if (string.IsNullOrEmpty(stockInfo.currPrice) || CommonFunction.PaseDecimal(stockInfo.oldTradePrice) == 0)
                {
                    stockInfo.upDown = "";
                    stockInfo.upDownPercent = "";
                }
                else
                {
                    // upDown is currPrice minus oldTradePrice, passed through
                    // getFormatMoney_DotLen with backInfo.dotLength. The percentage is then
                    // computed from that formatted upDown text, not from the raw difference, as
                    // upDown × 100 / oldTradePrice with 2. For example, a last price of 105.5 over
                    // a base of 100 gives a difference of 5.5 and a percentage of 5.5 × 100 / 100
                    // = 5.5.
                    stockInfo.upDown = CommonFunction.getFormatMoney_DotLen((CommonFunction.PaseDecimal(stockInfo.currPrice)
                                                                             - CommonFunction.PaseDecimal(stockInfo.oldTradePrice)).ToString(), stockInfo.backInfo.dotLength);
                    stockInfo.upDownPercent = CommonFunction.getFormatMoney_DotLen((CommonFunction.PaseDecimal(stockInfo.upDown) * 100
                                                                             / CommonFunction.PaseDecimal(stockInfo.oldTradePrice)).ToString(), 2);

                    // The change is coloured through updateColorByUpdown with the parsed upDown,
                    // unlike the prices, which go through updateColor.
                    stockInfo.updateColorByUpdown(CommonFunction.PaseDecimal(stockInfo.upDown), ref stockInfo.backInfo.Color_upDown);
                }

                // Book levels 2 to 5 are stored as text on backInfo only, with no display field
                // and no colour update.
                if (!string.IsNullOrEmpty(marketInfo.buyNumber2))
                {
                    stockInfo.backInfo.buyNumber2 = marketInfo.buyNumber2;
                }

                if (!string.IsNullOrEmpty(marketInfo.buyNumber3))
                {
                    stockInfo.backInfo.buyNumber3 = marketInfo.buyNumber3;
                }

                if (!string.IsNullOrEmpty(marketInfo.buyNumber4))
                {
                    stockInfo.backInfo.buyNumber4 = marketInfo.buyNumber4;
                }

                if (!string.IsNullOrEmpty(marketInfo.buyNumber5))
                {
                    stockInfo.backInfo.buyNumber5 = marketInfo.buyNumber5;
                }

                if (!string.IsNullOrEmpty(marketInfo.buyPrice2))
                {
                    stockInfo.backInfo.buyPrice2 = marketInfo.buyPrice2;
                }

                if (!string.IsNullOrEmpty(marketInfo.buyPrice3))
                {
                    stockInfo.backInfo.buyPrice3 = marketInfo.buyPrice3;
                }

                if (!string.IsNullOrEmpty(marketInfo.buyPrice4))
                {
                    stockInfo.backInfo.buyPrice4 = marketInfo.buyPrice4;
                }

                if (!string.IsNullOrEmpty(marketInfo.buyPrice5))
                {
                    stockInfo.backInfo.buyPrice5 = marketInfo.buyPrice5;
                }

                if (!string.IsNullOrEmpty(marketInfo.saleNumber2))
                {
                    stockInfo.backInfo.saleNumber2 = marketInfo.saleNumber2;
                }

                if (!string.IsNullOrEmpty(marketInfo.saleNumber3))
                {
                    stockInfo.backInfo.saleNumber3 = marketInfo.saleNumber3;
                }

                if (!string.IsNullOrEmpty(marketInfo.saleNumber4))
                {
                    stockInfo.backInfo.saleNumber4 = marketInfo.saleNumber4;
                }

                if (!string.IsNullOrEmpty(marketInfo.saleNumber5))
                {
                    stockInfo.backInfo.saleNumber5 = marketInfo.saleNumber5;
                }

                if (!string.IsNullOrEmpty(marketInfo.salePrice2))
                {
                    stockInfo.backInfo.salePrice2 = marketInfo.salePrice2;
                }

                if (!string.IsNullOrEmpty(marketInfo.salePrice3))
                {
                    stockInfo.backInfo.salePrice3 = marketInfo.salePrice3;
                }

                if (!string.IsNullOrEmpty(marketInfo.salePrice4))
                {
                    stockInfo.backInfo.salePrice4 = marketInfo.salePrice4;
                }

                if (!string.IsNullOrEmpty(marketInfo.salePrice5))
                {
                    stockInfo.backInfo.salePrice5 = marketInfo.salePrice5;
                }

                // The pushed hidden levels are written to backInfo last, so whenever the push
                // carries them they replace the hideBuyPrice, hideBuyNumber, hideSalePrice and
                // hideSaleNumber that the rebuild above wrote.
                if (!string.IsNullOrEmpty(marketInfo.hideBuyPrice))
                {
                    stockInfo.backInfo.hideBuyPrice = marketInfo.hideBuyPrice;
                }

                if (!string.IsNullOrEmpty(marketInfo.hideBuyNumber))
                {
                    stockInfo.backInfo.hideBuyNumber = marketInfo.hideBuyNumber;
                }

                if (!string.IsNullOrEmpty(marketInfo.hideSaleNumber))
                {
                    stockInfo.backInfo.hideSaleNumber = marketInfo.hideSaleNumber;
                }

                if (!string.IsNullOrEmpty(marketInfo.hideSalePrice))
                {
                    stockInfo.backInfo.hideSalePrice = marketInfo.hideSalePrice;
                }

                // The push time is kept as text on backInfo; nothing here parses it.
                if (!string.IsNullOrEmpty(marketInfo.time))
                {
                    stockInfo.backInfo.time = marketInfo.time;
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
