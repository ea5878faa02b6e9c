/*
 * Merges a quote's hidden buy order and hidden sell order into the five visible price levels of a
 * stock row, then shows the result in two five-row pop-up lists, one for asks and one for bids.
 * updatePopupList first parses level 1 and the hidden order from the quote. For each side it
 * rewrites levels 2 to 5 of stockInfo, and level 1 only when the hidden order lands in an empty
 * level. Only after that does it copy stockInfo's levels into popUpListSale or popUpListBuy. The
 * lists read from stockInfo, not from the quote, so the rewrite has to come before the copy. Both
 * lists are form fields shared with the rest of the class, and updateFollowPrice runs after both
 * sides are done.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CommonClassLib;
using DevExpress.XtraGrid.Views.Grid;
using BaseLib;
using ZalveVia.Trading.CTP;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraEditors.Controls;
using System.Xml.XPath;
using DevExpress.XtraGrid;
using FenneLio;
using GroupTradeLib;
using TelnoRio.Common;

namespace VelnoVik
{
    public partial class FormTradeStrategy : DummyDoc,
        FormInterface
    {
        /// <summary>
        /// Takes one stock row and its latest quote and returns nothing. It changes stockInfo's
        /// level fields in place, and also the row objects already held in popUpListSale and
        /// popUpListBuy. Rows 0 to 4 of both arrays are indexed directly, so each array must
        /// already hold five row objects before the call. Callers see the effect only through these
        /// shared objects and through whatever updateFollowPrice does.
        /// </summary>
        public void updatePopupList(StockInfo stockInfo, MarketInfo marketData)
        {
            // The early return and all later work sit inside one try. Any exception from parsing,
            // list indexing or updateFollowPrice ends in the catch below instead of reaching the
            // caller.
            try
            {
                // Returns quietly on null input or when the stock is not flagged for display, so
                // neither pop-up list nor the followed prices are refreshed for hidden rows.
                if (stockInfo == null || marketData == null || !stockInfo.displayFlag)
                {
                    // Returning here also skips updateFollowPrice, which otherwise runs on every
                    // call that gets past this check.
                    return;
                }

                // Level 1 price and quantity go through getMarketHideData before parsing, so a
                // flag-prefixed value still compares as a number.
                decimal salePirce = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.salePrice));
                // These parsed numbers are used only for gates and comparisons. The text written
                // into stockInfo always comes from the original marketData strings, except in the
                // empty-level fallback, which writes the parsed hidden values back as text.
                decimal buyPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.buyPrice));
                // The level 1 quantities only gate each side. This method never copies them into
                // stockInfo's level 1, so the level 1 quantity shown is whatever stockInfo already
                // held, unless the fallback overwrites it.
                int saleNumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.saleNumber));
                int buyNumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.buyNumber));

                // The hidden order fields are parsed directly, without getMarketHideData.
                decimal hideSalePirce = GlobalFunctions.PaseDecimal(marketData.hideSalePrice);
                decimal hideBuyPrice = GlobalFunctions.PaseDecimal(marketData.hideBuyPrice);
                // hideSaleNumber > 0 is the only test for whether a hidden ask exists. The hidden
                // price is never checked on its own before the comparisons.
                int hideSaleNumber = GlobalFunctions.PaseInt(marketData.hideSaleNumber);
                // hideBuyNumber > 0 plays the same role for the bid side. The hidden bid and the
                // hidden ask are placed independently of each other.
                int hideBuyNumber = GlobalFunctions.PaseInt(marketData.hideBuyNumber);
                // spaceIndexSale is the row cursor for popUpListSale and, after a reset, for
                // popUpListBuy. It is a local, so every call starts it from zero.
                int spaceIndexSale = 0;
                // The ask side is rebuilt only when level 1 or the hidden order has a positive
                // quantity. Otherwise popUpListSale keeps whatever it showed before.
                if (saleNumber > 0 || hideSaleNumber > 0)
                {
                    // Only these three type codes get a five-level refresh. For any other type
                    // both lists are left unchanged, but updateFollowPrice still runs.
                    if (marketData.type == "X" || marketData.type == "Z" || marketData.type == "2")
                    {
                        // Resetting here makes row 0 the first row written, so the five writes
                        // below always land on rows 0 to 4 of popUpListSale.
                        spaceIndexSale = 0;
                        // Ask levels rise in price from level 1 to level 5. The chain below walks
                        // the levels in order and uses the first one the hidden price falls below
                        // or matches. A hidden ask below a level is inserted in front of it. A
                        // hidden ask equal to a level is merged into it. Each branch writes levels
                        // 2 to 5 only. Level 1 of stockInfo is written only by the empty-level
                        // fallback further down.
                        if (hideSaleNumber > 0)
                        {
                            // This branch handles a hidden ask cheaper than the best ask. Market
                            // levels 1 to 4 shift into levels 2 to 5, and market level 5 is
                            // dropped. The hidden order itself is not written into any level here.
                            if (hideSalePirce < salePirce)
                            {
                                // Example: market asks are 10.02, 10.03, 10.04, 10.05 and 10.06,
                                // and the hidden ask is 10.01. Since 10.01 < 10.02, stockInfo
                                // levels 2 to 5 become 10.02, 10.03, 10.04 and 10.05, and the
                                // 10.06 level is no longer listed. These copied values carry no
                                // hide flag. Level 1 of stockInfo keeps whatever it held before
                                // the call.
                                stockInfo.saleNumber2 = marketData.saleNumber;
                                stockInfo.saleNumber3 = marketData.saleNumber2;
                                stockInfo.saleNumber4 = marketData.saleNumber3;
                                stockInfo.saleNumber5 = marketData.saleNumber4;
                                stockInfo.salePrice2 = marketData.salePrice;
                                stockInfo.salePrice3 = marketData.salePrice2;
                                stockInfo.salePrice4 = marketData.salePrice3;
                                stockInfo.salePrice5 = marketData.salePrice4;
                            }
                            else if (hideSalePirce == salePirce)
                            {
                                // When the hidden ask matches the best ask exactly, levels 2 to 5
                                // are copied straight across and the hidden quantity is added
                                // nowhere. The equal-price branches for levels 2 to 5 below behave
                                // differently: they sum the two quantities.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                            else if (hideSalePirce < GlobalFunctions.PaseDecimal(marketData.salePrice2))
                            {
                                // Example: asks are 10.00, 10.02, 10.03, 10.04 and 10.05, and the
                                // hidden ask is 10.01. 10.01 is neither below nor equal to 10.00,
                                // but it is below 10.02, so level 2 shows the hidden order. Market
                                // levels 2 to 4 move down to 3 to 5, and the 10.05 level is
                                // dropped. MARKET_HIDE_PRICE_FLAG is put in front of the raw
                                // hidden strings, so the cell carries that mark into the pop-up
                                // list unchanged.
                                stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                stockInfo.saleNumber3 = marketData.saleNumber2;
                                stockInfo.saleNumber4 = marketData.saleNumber3;
                                stockInfo.saleNumber5 = marketData.saleNumber4;
                                stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice3 = marketData.salePrice2;
                                stockInfo.salePrice4 = marketData.salePrice3;
                                stockInfo.salePrice5 = marketData.salePrice4;
                            }
                            else if (hideSalePirce == GlobalFunctions.PaseDecimal(marketData.salePrice2))
                            {
                                // When the hidden ask equals level 2, both quantities are parsed,
                                // added as ints and turned back into text behind the flag. For
                                // example, a hidden 300 and a market 500 give the flag followed by
                                // "800". The price is the hidden price string. Levels 3 to 5 keep
                                // their own market values, so no level is dropped.
                                stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                (GlobalFunctions.PaseInt(marketData.hideSaleNumber) +
                                GlobalFunctions.PaseInt(marketData.saleNumber2)).ToString();
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                            else if (hideSalePirce < GlobalFunctions.PaseDecimal(marketData.salePrice3))
                            {
                                // A hidden ask between levels 2 and 3 takes level 3. Level 2 stays
                                // as in the market, market levels 3 and 4 shift to 4 and 5, and
                                // market level 5 drops out.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                stockInfo.saleNumber4 = marketData.saleNumber3;
                                stockInfo.saleNumber5 = marketData.saleNumber4;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice4 = marketData.salePrice3;
                                stockInfo.salePrice5 = marketData.salePrice4;
                            }
                            else if (hideSalePirce == GlobalFunctions.PaseDecimal(marketData.salePrice3))
                            {
                                // Merges into level 3 the same way the level 2 merge works: the
                                // summed quantity goes behind the flag with the hidden price
                                // string, and the other levels are copied in place.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                (GlobalFunctions.PaseInt(marketData.hideSaleNumber) +
                                GlobalFunctions.PaseInt(marketData.saleNumber3)).ToString();
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                            //第四档
                            else if (hideSalePirce < GlobalFunctions.PaseDecimal(marketData.salePrice4))
                            {
                                // Between levels 3 and 4, the hidden ask becomes level 4 and
                                // market level 4 moves to level 5. Market level 5 is dropped, and
                                // levels 2 and 3 are unchanged copies.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                stockInfo.saleNumber5 = marketData.saleNumber4;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice5 = marketData.salePrice4;
                            }
                            else if (hideSalePirce == GlobalFunctions.PaseDecimal(marketData.salePrice4))
                            {
                                // When the hidden ask equals level 4, the quantities are summed
                                // into level 4 behind the flag, and all other levels are copied
                                // unshifted.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                (GlobalFunctions.PaseInt(marketData.hideSaleNumber) +
                                GlobalFunctions.PaseInt(marketData.saleNumber4)).ToString();
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice5 = marketData.salePrice5;

                            }
                            //第五档
                            else if (hideSalePirce < GlobalFunctions.PaseDecimal(marketData.salePrice5))
                            {
                                // Between levels 4 and 5, only level 5 changes, taking the hidden
                                // order. Market level 5 is no longer shown, and levels 2 to 4
                                // mirror the market.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                            }
                            else if (hideSalePirce == GlobalFunctions.PaseDecimal(marketData.salePrice5))
                            {
                                // When the hidden ask equals level 5, the last level shows the
                                // summed quantity behind the flag. This is the deepest position
                                // where the chain can place the hidden ask by price. A higher
                                // hidden ask reaches the fallback.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                (GlobalFunctions.PaseInt(marketData.hideSaleNumber) +
                                GlobalFunctions.PaseInt(marketData.saleNumber5)).ToString();
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                            }
                            else
                            {
                                // This is the fallback, reached when the hidden price sorts after
                                // all five levels or matches none of the comparisons. The market
                                // levels are copied as they are.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;

                                // The hidden ask then takes the first level whose market quantity
                                // parses to zero. If all five levels have a quantity, the hidden
                                // ask is not shown at all. This is the only place level 1 of
                                // stockInfo is written.
                                if (hideSaleNumber > 0)
                                {
                                    // The empty-level test reads the quote's own quantities, not
                                    // stockInfo's, and stops at the first match. Example: if
                                    // market level 1 holds 200 and level 2 parses to 0, the hidden
                                    // ask fills level 2, and levels 3 to 5 stay as just copied.
                                    // The inner hideSaleNumber > 0 test always holds here, because
                                    // this code is reached only inside the outer hideSaleNumber >
                                    // 0 block.
                                    if (GlobalFunctions.PaseInt(marketData.saleNumber) == 0)
                                    {
                                        // These writes differ from the placement branches above.
                                        // They use the parsed hideSaleNumber and hideSalePirce
                                        // turned back into text, not the raw quote strings, so the
                                        // stored form is the int and decimal ToString output
                                        // behind the flag.
                                        stockInfo.saleNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber;
                                        stockInfo.salePrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePirce;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber2) == 0)
                                    {
                                        // Level 2 is reached only when market level 1 has a
                                        // nonzero quantity. The hidden ask then overwrites the
                                        // level 2 price and quantity that were just copied from
                                        // the quote.
                                        stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber;
                                        stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePirce;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber3) == 0)
                                    {
                                        stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber;
                                        stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePirce;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber4) == 0)
                                    {
                                        stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber;
                                        stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePirce;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber5) == 0)
                                    {
                                        stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber;
                                        stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePirce;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no hidden ask, levels 2 to 5 mirror the market data, and level
                            // 1 is left as it was.
                            stockInfo.saleNumber2 = marketData.saleNumber2;
                            stockInfo.saleNumber3 = marketData.saleNumber3;
                            stockInfo.saleNumber4 = marketData.saleNumber4;
                            stockInfo.saleNumber5 = marketData.saleNumber5;
                            stockInfo.salePrice2 = marketData.salePrice2;
                            stockInfo.salePrice3 = marketData.salePrice3;
                            stockInfo.salePrice4 = marketData.salePrice4;
                            stockInfo.salePrice5 = marketData.salePrice5;
                        }

                        // The ask list is filled from the deepest level down. Row 0 holds level 5
                        // and row 4 holds level 1, so the best ask sits at the bottom, next to the
                        // bids. Flagged values are checked through getMarketHideData, but the
                        // flagged string itself is displayed.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice5)))
                            popUpListSale[spaceIndexSale].price = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListSale[spaceIndexSale].price = stockInfo.salePrice5;

                        // A quantity of zero is shown as the blank string rather than "0", so
                        // empty levels appear blank.
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber5)) == 0)
                            popUpListSale[spaceIndexSale].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListSale[spaceIndexSale].quantity = stockInfo.saleNumber5;

                        // Row 1 takes level 4. Price and quantity are tested separately for each
                        // row, so a level with a price but a zero quantity shows its price and a
                        // blank quantity.
                        spaceIndexSale++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice4)))
                            popUpListSale[spaceIndexSale].price = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListSale[spaceIndexSale].price = stockInfo.salePrice4;

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber4)) == 0)
                            popUpListSale[spaceIndexSale].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListSale[spaceIndexSale].quantity = stockInfo.saleNumber4;
                        // Row 2 takes level 3, which may be a flagged hidden level, a merged level
                        // or a plain market level, depending on the branch taken above.
                        spaceIndexSale++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice3)))
                            popUpListSale[spaceIndexSale].price = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListSale[spaceIndexSale].price = stockInfo.salePrice3;

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber3)) == 0)
                            popUpListSale[spaceIndexSale].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListSale[spaceIndexSale].quantity = stockInfo.saleNumber3;
                        // Row 3 takes level 2. That level holds the hidden ask whenever the ask
                        // was placed or merged just behind the best ask, or filled an empty level
                        // 2 in the fallback.
                        spaceIndexSale++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice2)))
                            popUpListSale[spaceIndexSale].price = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListSale[spaceIndexSale].price = stockInfo.salePrice2;

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber2)) == 0)
                            popUpListSale[spaceIndexSale].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListSale[spaceIndexSale].quantity = stockInfo.saleNumber2;
                        // Row 4 is the last one written and takes level 1 from stockInfo. The
                        // placement code writes stockInfo level 1 only in the empty-level
                        // fallback, so otherwise this row shows the level 1 value that stockInfo
                        // carried into the call.
                        spaceIndexSale++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice)))
                            popUpListSale[spaceIndexSale].price = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListSale[spaceIndexSale].price = stockInfo.salePrice;

                        // The quantity text goes through getMarketHideData before PaseInt, so a
                        // flagged hidden quantity in level 1 still counts as nonzero and is
                        // displayed with its flag.
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber)) == 0)
                            popUpListSale[spaceIndexSale].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListSale[spaceIndexSale].quantity = stockInfo.saleNumber;
                    }
                }

                // These increments move the index past the ask rows. The bid branch resets it to 0
                // before use, so they only matter if that reset is removed.
                spaceIndexSale++; spaceIndexSale++;
                // The bid side mirrors the ask side, again gated on a positive level 1 or hidden
                // quantity.
                if (buyNumber > 0 || hideBuyNumber > 0)
                {
                    // This is the same exact, case-sensitive string match on the type code as on
                    // the ask side. The two sides are gated independently, so one list can refresh
                    // while the other keeps older rows.
                    if (marketData.type == "X" || marketData.type == "Z" || marketData.type == "2")
                    {
                        // The ask index variable is reused for the bid rows, starting again at row
                        // 0.
                        spaceIndexSale = 0;
                        //隐藏价格
                        if (hideBuyNumber > 0)
                        {
                            // Bid levels fall in price from level 1 to level 5, so the comparisons
                            // are "greater than" where the ask side uses "less than". A hidden bid
                            // above the best bid shifts market levels 1 to 4 into 2 to 5. The
                            // hidden bid itself is not written here.
                            if (hideBuyPrice > buyPrice)
                            {
                                // Example: bids are 9.99, 9.98, 9.97, 9.96 and 9.95, and the
                                // hidden bid is 10.00. Since 10.00 > 9.99, stockInfo levels 2 to 5
                                // become 9.99, 9.98, 9.97 and 9.96 without the flag, and the 9.95
                                // level is no longer listed. Level 1 keeps its previous value.
                                stockInfo.buyNumber2 = marketData.buyNumber;
                                stockInfo.buyNumber3 = marketData.buyNumber2;
                                stockInfo.buyNumber4 = marketData.buyNumber3;
                                stockInfo.buyNumber5 = marketData.buyNumber4;

                                stockInfo.buyPrice2 = marketData.buyPrice;
                                stockInfo.buyPrice3 = marketData.buyPrice2;
                                stockInfo.buyPrice4 = marketData.buyPrice3;
                                stockInfo.buyPrice5 = marketData.buyPrice4;

                            }
                            //相等
                            else if (hideBuyPrice == buyPrice)
                            {
                                // A hidden bid equal to the best bid leaves levels 2 to 5 as in
                                // the quote, and its quantity is added nowhere.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;

                            }
                            else if (hideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice2))
                            {
                                // Example: bids are 10.00, 9.98, 9.97, 9.96 and 9.95, and the
                                // hidden bid is 9.99. 9.99 is neither above nor equal to 10.00,
                                // but it is above 9.98, so it becomes level 2 behind the flag.
                                // Market levels 2 to 4 move to 3 to 5, and 9.95 drops out.
                                stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                                stockInfo.buyNumber3 = marketData.buyNumber2;
                                stockInfo.buyNumber4 = marketData.buyNumber3;
                                stockInfo.buyNumber5 = marketData.buyNumber4;
                                stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice3 = marketData.buyPrice2;
                                stockInfo.buyPrice4 = marketData.buyPrice3;
                                stockInfo.buyPrice5 = marketData.buyPrice4;


                            }
                            else if (hideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice2))
                            {
                                // When the hidden bid equals level 2, the hidden and market
                                // quantities are parsed, summed and written behind the flag. For
                                // example, 100 and 400 give the flag followed by "500". Levels 3
                                // to 5 stay in place.
                                stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                (GlobalFunctions.PaseInt(marketData.hideBuyNumber) +
                                GlobalFunctions.PaseInt(marketData.buyNumber2)).ToString();
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;

                            }

                            else if (hideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice3))
                            {
                                // Between levels 2 and 3, the hidden bid becomes level 3 and
                                // market levels 3 and 4 shift down one level. Market level 5 drops
                                // out.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                                stockInfo.buyNumber4 = marketData.buyNumber3;
                                stockInfo.buyNumber5 = marketData.buyNumber4;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice4 = marketData.buyPrice3;
                                stockInfo.buyPrice5 = marketData.buyPrice4;

                            }
                            else if (hideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice3))
                            {
                                // When the hidden bid equals level 3, the summed quantity goes
                                // into level 3 and nothing is shifted.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                (GlobalFunctions.PaseInt(marketData.hideBuyNumber) +
                                GlobalFunctions.PaseInt(marketData.buyNumber3)).ToString();
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                            }
                            //第四档
                            else if (hideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice4))
                            {
                                // Between levels 3 and 4, the hidden bid goes to level 4, market
                                // level 4 moves to level 5, and market level 5 is dropped.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                                stockInfo.buyNumber5 = marketData.buyNumber4;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice5 = marketData.buyPrice4;
                            }
                            else if (hideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice4))
                            {
                                // When the hidden bid equals level 4, the summed quantity goes
                                // into level 4 and nothing is shifted.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                (GlobalFunctions.PaseInt(marketData.hideBuyNumber) +
                                GlobalFunctions.PaseInt(marketData.buyNumber4)).ToString();
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice5 = marketData.buyPrice5;

                            }
                            //第五档
                            else if (hideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice5))
                            {
                                // Between levels 4 and 5, only level 5 is replaced by the hidden
                                // bid, and market level 5 is not shown.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;

                            }
                            else if (hideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice5))
                            {
                                // When the hidden bid equals level 5, the summed quantity goes
                                // into level 5. A hidden bid below this price falls through to the
                                // fallback.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                (GlobalFunctions.PaseInt(marketData.hideBuyNumber) +
                                GlobalFunctions.PaseInt(marketData.buyNumber5)).ToString();
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;

                            }
                            else
                            {
                                // This is the fallback, reached when the hidden bid sorts after
                                // all five levels. The market levels are copied unshifted.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                                // This fallback sits inside the hideBuyNumber > 0 block, so this
                                // test and the repeated && hideBuyNumber > 0 in each branch below
                                // are always true here. The choice of level rests only on the
                                // quote's quantities.
                                if (hideBuyNumber > 0)
                                {
                                    // The hidden bid goes into the first level with a zero market
                                    // quantity, starting at level 1. If no level is empty, it is
                                    // not shown.
                                    if (GlobalFunctions.PaseInt(marketData.buyNumber) == 0 && hideBuyNumber > 0)
                                    {
                                        // Level 1 gets the parsed hideBuyNumber and hideBuyPrice
                                        // turned back into text behind the flag, not the raw quote
                                        // strings used by the placement branches.
                                        stockInfo.buyNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber;
                                        stockInfo.buyPrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice;

                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber2) == 0 && hideBuyNumber > 0)
                                    {
                                        // This is reached only when market level 1 has a quantity.
                                        // The hidden bid overwrites the level 2 values that were
                                        // copied just above.
                                        stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber;
                                        stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice;

                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber3) == 0 && hideBuyNumber > 0)
                                    {
                                        stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber;
                                        stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice;

                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber4) == 0 && hideBuyNumber > 0)
                                    {
                                        stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber;
                                        stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice;

                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber5) == 0 && hideBuyNumber > 0)
                                    {
                                        stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber;
                                        stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice;

                                    }

                                }
                            }
                        }
                        else
                        {
                            // With no hidden bid, levels 2 to 5 mirror the market data, and level
                            // 1 is left as it was.
                            stockInfo.buyNumber2 = marketData.buyNumber2;
                            stockInfo.buyNumber3 = marketData.buyNumber3;
                            stockInfo.buyNumber4 = marketData.buyNumber4;
                            stockInfo.buyNumber5 = marketData.buyNumber5;

                            stockInfo.buyPrice2 = marketData.buyPrice2;
                            stockInfo.buyPrice3 = marketData.buyPrice3;
                            stockInfo.buyPrice4 = marketData.buyPrice4;
                            stockInfo.buyPrice5 = marketData.buyPrice5;
                        }

                        // The bid list runs top-down. Row 0 holds level 1, the best bid, and row 4
                        // holds level 5. This is the reverse of the ask list's order.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)))
                            popUpListBuy[spaceIndexSale].price = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListBuy[spaceIndexSale].price = stockInfo.buyPrice;

                        // Row 0 shows stockInfo's level 1 bid. This method writes that level only
                        // in the empty-level fallback, so otherwise the row carries the value held
                        // before the call.
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber)) == 0)
                            popUpListBuy[spaceIndexSale].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListBuy[spaceIndexSale].quantity = stockInfo.buyNumber;

                        // Row 1 takes level 2. As on the ask side, price and quantity are blanked
                        // independently of each other.
                        spaceIndexSale++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice2)))
                            popUpListBuy[spaceIndexSale].price = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListBuy[spaceIndexSale].price = stockInfo.buyPrice2;

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber2)) == 0)
                            popUpListBuy[spaceIndexSale].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListBuy[spaceIndexSale].quantity = stockInfo.buyNumber2;
                        spaceIndexSale++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice3)))
                            popUpListBuy[spaceIndexSale].price = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListBuy[spaceIndexSale].price = stockInfo.buyPrice3;

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber3)) == 0)
                            popUpListBuy[spaceIndexSale].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListBuy[spaceIndexSale].quantity = stockInfo.buyNumber3;
                        spaceIndexSale++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice4)))
                            popUpListBuy[spaceIndexSale].price = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListBuy[spaceIndexSale].price = stockInfo.buyPrice4;

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber4)) == 0)
                            popUpListBuy[spaceIndexSale].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListBuy[spaceIndexSale].quantity = stockInfo.buyNumber4;
                        // Row 4 takes level 5, the lowest bid. After this write the cursor is not
                        // used again in this call.
                        spaceIndexSale++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice5)))
                            popUpListBuy[spaceIndexSale].price = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListBuy[spaceIndexSale].price = stockInfo.buyPrice5;

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber5)) == 0)
                            popUpListBuy[spaceIndexSale].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else popUpListBuy[spaceIndexSale].quantity = stockInfo.buyNumber5;

                    }
                }
                //更新关注的价格
                updateFollowPrice();
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed. The lists may then be partly updated, and
                // updateFollowPrice is skipped for this quote.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
