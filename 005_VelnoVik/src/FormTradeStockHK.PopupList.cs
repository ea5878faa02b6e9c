/*
 * Builds the five-level sell and buy ladders shown in this form's popup lists from a market
 * snapshot, splicing in the separate hidden sell and buy orders that the snapshot carries. On each
 * side, the hidden price is compared level by level with the snapshot prices. It is either
 * inserted as a new level, which pushes deeper levels down and drops the fifth, or merged into a
 * level with an equal price, and every inserted value is prefixed with
 * GlobalConstants.MARKET_HIDE_PRICE_FLAG. The resulting stockInfo level fields are then copied
 * into popUpListSale, deepest level first, and popUpListBuy, best level first, with blanks for
 * empty cells. Only snapshots of type "X" or "Z" change either side, and updateFollowPrice runs
 * afterwards unless the inputs fail the first check or an exception is thrown.
 */
using System;
using BaseLib;
namespace VelnoVik;

public partial class FormTradeStockHK : BaseLib.DummyDoc, BaseLib.FormInterface
{
    /// <summary>
    /// Reads both arguments and overwrites stockInfo's level 2 to 5 fields, plus popUpListSale and
    /// popUpListBuy. Each popup array needs at least five entries, since indexes 0 to 4 are
    /// written.
    /// </summary>
    public void updatePopupList(BaseLib.StockInfo stockInfo, CommonClassLib.MarketInfo marketData)
    {
        try
        {
            // Nothing is updated when either argument is null or the stock is not flagged for
            // display. updateFollowPrice is skipped too in that case.
            if (stockInfo == null || marketData == null || !stockInfo.displayFlag)
                return;

            // Visible best prices and quantities of each side are read through getMarketHideData
            // before parsing. The hidden-order fields below are parsed as they arrive.
            decimal decMarketSalePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.salePrice));
            decimal decMarketBuyPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.buyPrice));
            // A side is rebuilt only when its visible best quantity or its hidden quantity parses
            // above 0.
            int intSalePriceNo = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.saleNumber));
            int intBuyPriceNo = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.buyNumber));
            // Hidden order price and quantity for each side. A hidden quantity above zero is what
            // triggers the splice on that side.
            decimal decMarketHideSalePrice = GlobalFunctions.PaseDecimal(marketData.hideSalePrice);
            decimal decMarketHideBuyPrice = GlobalFunctions.PaseDecimal(marketData.hideBuyPrice);
            int intMarketHideSalePriceNo = GlobalFunctions.PaseInt(marketData.hideSaleNumber);
            int intMarketHideBuyPriceNo = GlobalFunctions.PaseInt(marketData.hideBuyNumber);
            // Index into the popup arrays. It is set back to 0 before each side is written, and
            // each side writes indexes 0 through 4.
            int listid = 0;
            // When neither quantity is positive, popUpListSale and the stockInfo sale fields keep
            // whatever they held before this call.
            if (intSalePriceNo > 0 || intMarketHideSalePriceNo > 0)
            {
                // Snapshots of any other type leave the sale side untouched even when quantities
                // are present.
                if (marketData.type == "X" || marketData.type == "Z")
                {
                    listid = 0;
                    //插入暗盘卖盘
                    if (intMarketHideSalePriceNo > 0)
                    {
                        // Sell levels rise in price, so the hidden price is tested against level 1
                        // and then against each deeper level, strict less-than before equality.
                        // The first test that holds decides where the order goes. These branches
                        // write only levels 2 to 5 of stockInfo, so level 1 keeps its earlier
                        // value except in the final fallback.
                        if (decMarketHideSalePrice < decMarketSalePrice)
                        {
                            // Hidden price below the best ask: levels 2 to 5 take snapshot levels
                            // 1 to 4, so the snapshot's fifth level is dropped. The hidden order
                            // itself is not written here. For example, asks of
                            // 10.0/10.1/10.2/10.3/10.4 with a hidden 9.9 give levels 2 to 5 of
                            // 10.0/10.1/10.2/10.3.
                            stockInfo.saleNumber2 = marketData.saleNumber;
                            stockInfo.saleNumber3 = marketData.saleNumber2;
                            stockInfo.saleNumber4 = marketData.saleNumber3;
                            stockInfo.saleNumber5 = marketData.saleNumber4;

                            stockInfo.salePrice2 = marketData.salePrice;
                            stockInfo.salePrice3 = marketData.salePrice2;
                            stockInfo.salePrice4 = marketData.salePrice3;
                            stockInfo.salePrice5 = marketData.salePrice4;
                        }
                        else if (decMarketHideSalePrice == decMarketSalePrice)
                        {
                            // Hidden price equal to the best ask: levels 2 to 5 are copied
                            // straight from the snapshot, and the hidden quantity is not added to
                            // level 1.
                            stockInfo.saleNumber2 = marketData.saleNumber2;
                            stockInfo.saleNumber3 = marketData.saleNumber3;
                            stockInfo.saleNumber4 = marketData.saleNumber4;
                            stockInfo.saleNumber5 = marketData.saleNumber5;

                            stockInfo.salePrice2 = marketData.salePrice2;
                            stockInfo.salePrice3 = marketData.salePrice3;
                            stockInfo.salePrice4 = marketData.salePrice4;
                            stockInfo.salePrice5 = marketData.salePrice5;
                        }
                        else if (decMarketHideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice2))
                        {
                            // Hidden price between levels 1 and 2: it becomes level 2, with the
                            // flag on both price and quantity, and snapshot levels 2 to 4 move to
                            // 3 to 5. With asks 10.0/10.1/10.2/10.3/10.4 and a hidden 10.05 for
                            // 300, level 2 reads the flag plus 10.05 and the flag plus 300, and
                            // 10.4 falls off.
                            stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                            stockInfo.saleNumber3 = marketData.saleNumber2;
                            stockInfo.saleNumber4 = marketData.saleNumber3;
                            stockInfo.saleNumber5 = marketData.saleNumber4;

                            stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                            stockInfo.salePrice3 = marketData.salePrice2;
                            stockInfo.salePrice4 = marketData.salePrice3;
                            stockInfo.salePrice5 = marketData.salePrice4;
                        }
                        else if (decMarketHideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice2))
                        {
                            // Equal to level 2: the level keeps its place, its quantity becomes
                            // the flag plus the sum of both parsed quantities, and its price
                            // becomes the flagged hidden price. A hidden 300 at 10.1 against a
                            // snapshot level 2 of 500 at 10.1 gives the flag followed by 800.
                            // Levels 3 to 5 are copied unchanged.
                            stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt((marketData.hideSaleNumber)) + GlobalFunctions.PaseInt(marketData.saleNumber2)).ToString();
                            stockInfo.saleNumber3 = marketData.saleNumber3;
                            stockInfo.saleNumber4 = marketData.saleNumber4;
                            stockInfo.saleNumber5 = marketData.saleNumber5;

                            stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                            stockInfo.salePrice3 = marketData.salePrice3;
                            stockInfo.salePrice4 = marketData.salePrice4;
                            stockInfo.salePrice5 = marketData.salePrice5;
                        }
                        else if (decMarketHideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice3))
                        {
                            // Between levels 2 and 3: the hidden order goes to level 3, and
                            // snapshot levels 3 and 4 shift down. Asks 10.0/10.1/10.2/10.3/10.4
                            // with a hidden 10.15 give level 3 at the flagged 10.15, level 4 at
                            // 10.2 and level 5 at 10.3, and 10.4 is no longer shown.
                            stockInfo.saleNumber2 = marketData.saleNumber2;
                            stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                            stockInfo.saleNumber4 = marketData.saleNumber3;
                            stockInfo.saleNumber5 = marketData.saleNumber4;

                            stockInfo.salePrice2 = marketData.salePrice2;
                            stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                            stockInfo.salePrice4 = marketData.salePrice3;
                            stockInfo.salePrice5 = marketData.salePrice4;
                        }
                        else if (decMarketHideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice3))
                        {
                            // Same merge as for level 2, applied to level 3: summed flagged
                            // quantity and flagged hidden price, with the other levels copied
                            // unchanged.
                            stockInfo.saleNumber2 = marketData.saleNumber2;
                            stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber3)).ToString();
                            stockInfo.saleNumber4 = marketData.saleNumber4;
                            stockInfo.saleNumber5 = marketData.saleNumber5;

                            stockInfo.salePrice2 = marketData.salePrice2;
                            stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                            stockInfo.salePrice4 = marketData.salePrice4;
                            stockInfo.salePrice5 = marketData.salePrice5;
                        }
                        else if (decMarketHideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice4))
                        {
                            // Between levels 3 and 4: the hidden order becomes level 4, and only
                            // level 5 is displaced, taking snapshot level 4.
                            stockInfo.saleNumber2 = marketData.saleNumber2;
                            stockInfo.saleNumber3 = marketData.saleNumber3;
                            stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                            stockInfo.saleNumber5 = marketData.saleNumber4;

                            stockInfo.salePrice2 = marketData.salePrice2;
                            stockInfo.salePrice3 = marketData.salePrice3;
                            stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                            stockInfo.salePrice5 = marketData.salePrice4;
                        }
                        else if (decMarketHideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice4))
                        {
                            // Merge into level 4 by summing the hidden and visible quantities
                            // under the flag.
                            stockInfo.saleNumber2 = marketData.saleNumber2;
                            stockInfo.saleNumber3 = marketData.saleNumber3;
                            stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber4)).ToString();
                            stockInfo.saleNumber5 = marketData.saleNumber5;

                            stockInfo.salePrice2 = marketData.salePrice2;
                            stockInfo.salePrice3 = marketData.salePrice3;
                            stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                            stockInfo.salePrice5 = marketData.salePrice5;
                        }
                        else if (decMarketHideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice5))
                        {
                            // Between levels 4 and 5: the hidden order replaces level 5, and the
                            // snapshot's fifth level is not shown.
                            stockInfo.saleNumber2 = marketData.saleNumber2;
                            stockInfo.saleNumber3 = marketData.saleNumber3;
                            stockInfo.saleNumber4 = marketData.saleNumber4;
                            stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;

                            stockInfo.salePrice2 = marketData.salePrice2;
                            stockInfo.salePrice3 = marketData.salePrice3;
                            stockInfo.salePrice4 = marketData.salePrice4;
                            stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                        }
                        else if (decMarketHideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice5))
                        {
                            // Merge into level 5 by summing quantities; levels 2 to 4 are copied
                            // unchanged.
                            stockInfo.saleNumber2 = marketData.saleNumber2;
                            stockInfo.saleNumber3 = marketData.saleNumber3;
                            stockInfo.saleNumber4 = marketData.saleNumber4;
                            stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber5)).ToString();

                            stockInfo.salePrice2 = marketData.salePrice2;
                            stockInfo.salePrice3 = marketData.salePrice3;
                            stockInfo.salePrice4 = marketData.salePrice4;
                            stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                        }
                        else
                        {
                            // Reached when no test above held, for example a hidden ask of 10.5
                            // beyond a fifth level of 10.4. The snapshot levels are copied
                            // unchanged, and the hidden order is then placed in the first level
                            // whose snapshot quantity parses to 0.
                            stockInfo.saleNumber2 = marketData.saleNumber2;
                            stockInfo.saleNumber3 = marketData.saleNumber3;
                            stockInfo.saleNumber4 = marketData.saleNumber4;
                            stockInfo.saleNumber5 = marketData.saleNumber5;

                            stockInfo.salePrice2 = marketData.salePrice2;
                            stockInfo.salePrice3 = marketData.salePrice3;
                            stockInfo.salePrice4 = marketData.salePrice4;
                            stockInfo.salePrice5 = marketData.salePrice5;

                            if (intMarketHideSalePriceNo > 0)
                            {
                                // Level 1 is checked first, so a snapshot with no best ask
                                // quantity shows the hidden ask at level 1. The written values are
                                // built from the parsed int and decimal rather than the raw hidden
                                // strings. If all five snapshot quantities are nonzero, the hidden
                                // ask appears nowhere.
                                if (GlobalFunctions.PaseInt(marketData.saleNumber) == 0)
                                {
                                    stockInfo.saleNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + intMarketHideSalePriceNo;
                                    stockInfo.salePrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + decMarketHideSalePrice;
                                }
                                else if (GlobalFunctions.PaseInt(marketData.saleNumber2) == 0)
                                {
                                    stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + intMarketHideSalePriceNo;
                                    stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + decMarketHideSalePrice;
                                }
                                else if (GlobalFunctions.PaseInt(marketData.saleNumber3) == 0)
                                {
                                    stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + intMarketHideSalePriceNo;
                                    stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + decMarketHideSalePrice;
                                }
                                else if (GlobalFunctions.PaseInt(marketData.saleNumber4) == 0)
                                {
                                    stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + intMarketHideSalePriceNo;
                                    stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + decMarketHideSalePrice;
                                }
                                else if (GlobalFunctions.PaseInt(marketData.saleNumber5) == 0)
                                {
                                    stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + intMarketHideSalePriceNo;
                                    stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + decMarketHideSalePrice;
                                }
                            }

                        }
                    }
                    else
                    {
                        // No hidden sell quantity: levels 2 to 5 are copied straight from the
                        // snapshot, and level 1 is not written by this method.
                        stockInfo.saleNumber2 = marketData.saleNumber2;
                        stockInfo.saleNumber3 = marketData.saleNumber3;
                        stockInfo.saleNumber4 = marketData.saleNumber4;
                        stockInfo.saleNumber5 = marketData.saleNumber5;

                        stockInfo.salePrice2 = marketData.salePrice2;
                        stockInfo.salePrice3 = marketData.salePrice3;
                        stockInfo.salePrice4 = marketData.salePrice4;
                        stockInfo.salePrice5 = marketData.salePrice5;

                    }

                    // Sale rows are written deepest first, so index 0 holds level 5 and index 4
                    // holds level 1. Values carrying the flag are read through getMarketHideData
                    // before the emptiness checks, while the text stored in the row keeps the
                    // flag.
                    if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice5)))
                        popUpListSale[listid].price = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListSale[listid].price = stockInfo.salePrice5;
                    // A quantity that parses to 0 blanks the quantity cell with
                    // FiveMarket_SpaceString. Price and quantity are blanked independently, so a
                    // row can show a price with no quantity.
                    if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber5)) == 0)
                        popUpListSale[listid].quantity = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListSale[listid].quantity = stockInfo.saleNumber5;

                    // Index 1 takes level 4, and so on up to level 1 at index 4.
                    listid++;
                    if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice4)))
                        popUpListSale[listid].price = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListSale[listid].price = stockInfo.salePrice4;
                    if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber4)) == 0)
                        popUpListSale[listid].quantity = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListSale[listid].quantity = stockInfo.saleNumber4;

                    listid++;
                    if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice3)))
                        popUpListSale[listid].price = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListSale[listid].price = stockInfo.salePrice3;
                    if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber3)) == 0)
                        popUpListSale[listid].quantity = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListSale[listid].quantity = stockInfo.saleNumber3;

                    listid++;
                    if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice2)))
                        popUpListSale[listid].price = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListSale[listid].price = stockInfo.salePrice2;
                    if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber2)) == 0)
                        popUpListSale[listid].quantity = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListSale[listid].quantity = stockInfo.saleNumber2;

                    listid++;

                    // Level 1 comes from stockInfo as it stood before this call, unless the
                    // fallback placement above rewrote it.
                    if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice)))
                        popUpListSale[listid].price = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListSale[listid].price = stockInfo.salePrice;
                    if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber)) == 0)
                        popUpListSale[listid].quantity = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListSale[listid].quantity = stockInfo.saleNumber;






                }
            }
            listid++;
            listid++;
            // The buy side mirrors the sale side under the same type check, and runs when the
            // visible best bid quantity or the hidden buy quantity is positive.
            if (intBuyPriceNo > 0 || intMarketHideBuyPriceNo > 0)
            {
                if (marketData.type == "X" || marketData.type == "Z")
                {
                    // Set back to 0 so the buy rows start at index 0 whatever value the sale side
                    // left in listid.
                    listid = 0;
                    //插入暗盘买盘
                    if (intMarketHideBuyPriceNo > 0)
                    {
                        // Buy levels fall in price, so the tests use greater-than where the sale
                        // side used less-than. A hidden bid above the best bid shifts snapshot
                        // levels 1 to 4 into levels 2 to 5 without writing the hidden order. Bids
                        // of 9.9/9.8/9.7/9.6/9.5 with a hidden 10.0 give levels 2 to 5 of
                        // 9.9/9.8/9.7/9.6.
                        if (decMarketHideBuyPrice > decMarketBuyPrice)
                        {
                            stockInfo.buyNumber2 = marketData.buyNumber;
                            stockInfo.buyNumber3 = marketData.buyNumber2;
                            stockInfo.buyNumber4 = marketData.buyNumber3;
                            stockInfo.buyNumber5 = marketData.buyNumber4;

                            stockInfo.buyPrice2 = marketData.buyPrice;
                            stockInfo.buyPrice3 = marketData.buyPrice2;
                            stockInfo.buyPrice4 = marketData.buyPrice3;
                            stockInfo.buyPrice5 = marketData.buyPrice4;
                        }
                        else if (decMarketHideBuyPrice == decMarketBuyPrice)
                        {
                            // Equal to the best bid: levels 2 to 5 are copied unchanged, and the
                            // hidden quantity is not added to level 1.
                            stockInfo.buyNumber2 = marketData.buyNumber2;
                            stockInfo.buyNumber3 = marketData.buyNumber3;
                            stockInfo.buyNumber4 = marketData.buyNumber4;
                            stockInfo.buyNumber5 = marketData.buyNumber5;

                            stockInfo.buyPrice2 = marketData.buyPrice2;
                            stockInfo.buyPrice3 = marketData.buyPrice3;
                            stockInfo.buyPrice4 = marketData.buyPrice4;
                            stockInfo.buyPrice5 = marketData.buyPrice5;
                        }
                        else if (decMarketHideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice2))
                        {
                            // Between levels 1 and 2: bids of 9.9/9.8/9.7/9.6/9.5 with a hidden
                            // 9.85 for 200 put the flagged 9.85 and 200 at level 2. This pushes
                            // 9.8, 9.7 and 9.6 to levels 3 to 5 and drops 9.5.
                            stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                            stockInfo.buyNumber3 = marketData.buyNumber2;
                            stockInfo.buyNumber4 = marketData.buyNumber3;
                            stockInfo.buyNumber5 = marketData.buyNumber4;

                            stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                            stockInfo.buyPrice3 = marketData.buyPrice2;
                            stockInfo.buyPrice4 = marketData.buyPrice3;
                            stockInfo.buyPrice5 = marketData.buyPrice4;
                        }
                        else if (decMarketHideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice2))
                        {
                            // Equal to level 2: the quantities are summed and prefixed with the
                            // flag. For example, 200 hidden plus 400 visible at 9.8 shows the flag
                            // followed by 600.
                            stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt((marketData.hideBuyNumber)) + GlobalFunctions.PaseInt(marketData.buyNumber2)).ToString();
                            stockInfo.buyNumber3 = marketData.buyNumber3;
                            stockInfo.buyNumber4 = marketData.buyNumber4;
                            stockInfo.buyNumber5 = marketData.buyNumber5;

                            stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                            stockInfo.buyPrice3 = marketData.buyPrice3;
                            stockInfo.buyPrice4 = marketData.buyPrice4;
                            stockInfo.buyPrice5 = marketData.buyPrice5;
                        }
                        else if (decMarketHideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice3))
                        {
                            // Inserts at level 3; levels 4 and 5 take snapshot levels 3 and 4.
                            stockInfo.buyNumber2 = marketData.buyNumber2;
                            stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                            stockInfo.buyNumber4 = marketData.buyNumber3;
                            stockInfo.buyNumber5 = marketData.buyNumber4;

                            stockInfo.buyPrice2 = marketData.buyPrice2;
                            stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                            stockInfo.buyPrice4 = marketData.buyPrice3;
                            stockInfo.buyPrice5 = marketData.buyPrice4;
                        }
                        else if (decMarketHideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice3))
                        {
                            // Merge into level 3 with a summed flagged quantity and the flagged
                            // hidden price.
                            stockInfo.buyNumber2 = marketData.buyNumber2;
                            stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber3)).ToString();
                            stockInfo.buyNumber4 = marketData.buyNumber4;
                            stockInfo.buyNumber5 = marketData.buyNumber5;

                            stockInfo.buyPrice2 = marketData.buyPrice2;
                            stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                            stockInfo.buyPrice4 = marketData.buyPrice4;
                            stockInfo.buyPrice5 = marketData.buyPrice5;
                        }
                        else if (decMarketHideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice4))
                        {
                            // Inserts at level 4; only snapshot level 5 is dropped.
                            stockInfo.buyNumber2 = marketData.buyNumber2;
                            stockInfo.buyNumber3 = marketData.buyNumber3;
                            stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                            stockInfo.buyNumber5 = marketData.buyNumber4;

                            stockInfo.buyPrice2 = marketData.buyPrice2;
                            stockInfo.buyPrice3 = marketData.buyPrice3;
                            stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                            stockInfo.buyPrice5 = marketData.buyPrice4;
                        }
                        else if (decMarketHideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice4))
                        {
                            // Merge into level 4 by summing quantities.
                            stockInfo.buyNumber2 = marketData.buyNumber2;
                            stockInfo.buyNumber3 = marketData.buyNumber3;
                            stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber4)).ToString();
                            stockInfo.buyNumber5 = marketData.buyNumber5;

                            stockInfo.buyPrice2 = marketData.buyPrice2;
                            stockInfo.buyPrice3 = marketData.buyPrice3;
                            stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                            stockInfo.buyPrice5 = marketData.buyPrice5;
                        }
                        else if (decMarketHideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice5))
                        {
                            // Replaces level 5 with the hidden bid.
                            stockInfo.buyNumber2 = marketData.buyNumber2;
                            stockInfo.buyNumber3 = marketData.buyNumber3;
                            stockInfo.buyNumber4 = marketData.buyNumber4;
                            stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;

                            stockInfo.buyPrice2 = marketData.buyPrice2;
                            stockInfo.buyPrice3 = marketData.buyPrice3;
                            stockInfo.buyPrice4 = marketData.buyPrice4;
                            stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                        }
                        else if (decMarketHideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice5))
                        {
                            // Merge into level 5 by summing quantities.
                            stockInfo.buyNumber2 = marketData.buyNumber2;
                            stockInfo.buyNumber3 = marketData.buyNumber3;
                            stockInfo.buyNumber4 = marketData.buyNumber4;
                            stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber5)).ToString();

                            stockInfo.buyPrice2 = marketData.buyPrice2;
                            stockInfo.buyPrice3 = marketData.buyPrice3;
                            stockInfo.buyPrice4 = marketData.buyPrice4;
                            stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                        }
                        else
                        {
                            // Reached when none of the tests hold, for example a hidden bid of 9.4
                            // below a fifth bid of 9.5. The snapshot levels are copied, and the
                            // hidden order then goes into the first level with a zero quantity.
                            stockInfo.buyNumber2 = marketData.buyNumber2;
                            stockInfo.buyNumber3 = marketData.buyNumber3;
                            stockInfo.buyNumber4 = marketData.buyNumber4;
                            stockInfo.buyNumber5 = marketData.buyNumber5;

                            stockInfo.buyPrice2 = marketData.buyPrice2;
                            stockInfo.buyPrice3 = marketData.buyPrice3;
                            stockInfo.buyPrice4 = marketData.buyPrice4;
                            stockInfo.buyPrice5 = marketData.buyPrice5;

                            if (intMarketHideBuyPriceNo > 0)
                            {
                                // Level 1 is checked first. If every snapshot quantity is nonzero,
                                // the hidden bid is not placed anywhere. The written values come
                                // from the parsed int and decimal.
                                if (GlobalFunctions.PaseInt(marketData.buyNumber) == 0)
                                {
                                    stockInfo.buyNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + intMarketHideBuyPriceNo;
                                    stockInfo.buyPrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + decMarketHideBuyPrice;
                                }
                                else if (GlobalFunctions.PaseInt(marketData.buyNumber2) == 0)
                                {
                                    stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + intMarketHideBuyPriceNo;
                                    stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + decMarketHideBuyPrice;
                                }
                                else if (GlobalFunctions.PaseInt(marketData.buyNumber3) == 0)
                                {
                                    stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + intMarketHideBuyPriceNo;
                                    stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + decMarketHideBuyPrice;
                                }
                                else if (GlobalFunctions.PaseInt(marketData.buyNumber4) == 0)
                                {
                                    stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + intMarketHideBuyPriceNo;
                                    stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + decMarketHideBuyPrice;
                                }
                                else if (GlobalFunctions.PaseInt(marketData.buyNumber5) == 0)
                                {
                                    stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + intMarketHideBuyPriceNo;
                                    stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + decMarketHideBuyPrice;
                                }
                            }
                        }
                    }
                    else
                    {
                        // No hidden buy quantity: levels 2 to 5 are copied from the snapshot, and
                        // level 1 is left as stockInfo held it.
                        stockInfo.buyNumber2 = marketData.buyNumber2;
                        stockInfo.buyNumber3 = marketData.buyNumber3;
                        stockInfo.buyNumber4 = marketData.buyNumber4;
                        stockInfo.buyNumber5 = marketData.buyNumber5;

                        stockInfo.buyPrice2 = marketData.buyPrice2;
                        stockInfo.buyPrice3 = marketData.buyPrice3;
                        stockInfo.buyPrice4 = marketData.buyPrice4;
                        stockInfo.buyPrice5 = marketData.buyPrice5;

                    }
                    // Buy rows run best first, so index 0 is level 1 and index 4 is level 5, the
                    // reverse of the sale rows. The same blanking rules apply to price and
                    // quantity.
                    if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)))
                        popUpListBuy[listid].price = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListBuy[listid].price = stockInfo.buyPrice;
                    if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber)) == 0)
                        popUpListBuy[listid].quantity = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListBuy[listid].quantity = stockInfo.buyNumber;

                    // Index 1 takes level 2, continuing in order to level 5.
                    listid++;
                    if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice2)))
                        popUpListBuy[listid].price = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListBuy[listid].price = stockInfo.buyPrice2;
                    if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber2)) == 0)
                        popUpListBuy[listid].quantity = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListBuy[listid].quantity = stockInfo.buyNumber2;

                    listid++;
                    if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice3)))
                        popUpListBuy[listid].price = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListBuy[listid].price = stockInfo.buyPrice3;
                    if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber3)) == 0)
                        popUpListBuy[listid].quantity = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListBuy[listid].quantity = stockInfo.buyNumber3;
                    listid++;
                    if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice4)))
                        popUpListBuy[listid].price = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListBuy[listid].price = stockInfo.buyPrice4;
                    if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber4)) == 0)
                        popUpListBuy[listid].quantity = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListBuy[listid].quantity = stockInfo.buyNumber4;
                    listid++;
                    // Level 5 at index 4 is the last buy row.
                    if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice5)))
                        popUpListBuy[listid].price = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListBuy[listid].price = stockInfo.buyPrice5;
                    if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber5)) == 0)
                        popUpListBuy[listid].quantity = GlobalConstants.FiveMarket_SpaceString;
                    else
                        popUpListBuy[listid].quantity = stockInfo.buyNumber5;

                }
            }
            // Called after both sides are handled, including when neither side changed because of
            // the type or quantity checks.
            updateFollowPrice();
        }
        catch (Exception ex)
        {
            // Exceptions are logged and swallowed, so stockInfo and the popup arrays can be left
            // partly updated, for example with sale rows written but buy rows not.
            GlobalFunctions.logException(ex);
        }

    }
}
