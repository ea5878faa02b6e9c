/*
 * Rebuilds an instrument's five-level ask and bid ladders from one incoming quote, placing any
 * hidden order at the level its price fits, and mirrors the result into two popup lists. The
 * quote's text fields are copied into stockInfo, and the popup rows are then filled from
 * stockInfo, so stockInfo is the single source the popups read. The popup rows use opposite
 * orders: the ask list runs from level five down to level one, and the bid list runs from level
 * one up to level five. After both sides are handled, control passes to updateFollowPrice, which
 * runs on the refreshed stockInfo.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;

using ZalveVia.Trading.CTP;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using GroupTradeLib;

namespace VelnoVik
{
    public partial class FormTradeFutures : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        #region 测试五档行情
        /// <summary>
        /// Rebuilds the five-level ask and bid depth for one instrument, merging the hidden
        /// quantity into the right level, and then refreshes the follow price. It writes into
        /// stockInfo and into popUpListSale and popUpListBuy, and it is a no-op when either input
        /// is null or the instrument is not flagged for display.
        /// </summary>
        public void updatePopupList(BaseLib.StockInfo stockInfo, CommonClassLib.MarketInfo marketData)
        {
            // The whole body sits in one try block, so a failed parse, a null field or an index
            // outside either popup list ends the update early rather than reaching the caller.
            try
            {
                // The guard runs before any write. When it returns, stockInfo and both popup lists
                // keep their earlier values, and updateFollowPrice is not called for this quote.
                if (stockInfo == null || marketData == null || !stockInfo.displayFlag)
                    return;

                // The level-one prices and sizes go through getMarketHideData before parsing
                // because the same fields can carry the MARKET_HIDE_PRICE_FLAG prefix. Without the
                // strip, parsing a flagged value would not yield its numeric part.
                decimal salePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.salePrice));
                // These two level-one prices are the only visible prices stripped of the flag
                // before comparison, and they decide the first two branches on each side: hidden
                // better than level one, or equal to it.
                decimal buyPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.buyPrice));

                // The two visible level-one sizes only gate whether each side is rebuilt at all.
                // The insertion branches compare prices, and the fallback slot fill re-parses
                // sizes straight from marketData.
                int saleNumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.saleNumber));
                int buyNumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.buyNumber));

                // The hidden price and size fields are parsed as they stand, with no flag
                // stripping.
                decimal hideSalePrice = GlobalFunctions.PaseDecimal(marketData.hideSalePrice);
                // These parsed hidden prices drive every ordering comparison below. The insertion
                // branches write the raw hidden text, and only the fallback slot fill writes these
                // parsed values.
                decimal hideBuyPrice = GlobalFunctions.PaseDecimal(marketData.hideBuyPrice);

                // A hidden size of zero means no hidden order on that side. The side then takes
                // the plain copy branch, and stockInfo mirrors the visible levels 2 to 5
                // unchanged.
                int hideSaleNumber = GlobalFunctions.PaseInt(marketData.hideSaleNumber);
                int hideBuyNumber = GlobalFunctions.PaseInt(marketData.hideBuyNumber);

                // The index is shared by both ladders and is reset to zero before each side is
                // filled.
                int i = 0;

                // The ask side is rebuilt only when there is visible or hidden size at level one.
                // Otherwise stockInfo's ask levels 2 to 5 and popUpListSale keep what they held
                // from an earlier quote.
                if (saleNumber > 0 || hideSaleNumber > 0)
                {
                    // Only quote types "X", "Z" and "2" rebuild the ladder. Any other type leaves
                    // the ask levels untouched even when size is present.
                    if (marketData.type == "X" || marketData.type == "Z" || marketData.type == "2")
                    {
                        // Starting at zero here means popUpListSale[0] receives level five. The
                        // ask list is filled top-down from the deepest ask to the best one.
                        i = 0;
                        #region
                        // Asks rise away from level one, so the hidden ask is placed by walking up
                        // the levels. At each level it is either strictly inside that price, which
                        // inserts a new row and drops the old level five, or equal to it, which
                        // adds its size in place. Example: with asks at 10, 11, 12, 13 and 14, a
                        // hidden ask at 11.5 lands at level 3, and the old 12 and 13 move to
                        // levels 4 and 5.
                        if (hideSaleNumber > 0)
                        {
                            // When the hidden ask beats level one, the visible book is shifted
                            // down one slot and the old level five falls off. Level one itself is
                            // not rewritten here, so whatever stockInfo.salePrice and saleNumber
                            // already hold is what shows as the best ask.
                            if (hideSalePrice < salePrice)
                            {
                                //填充现有行情
                                stockInfo.saleNumber2 = marketData.saleNumber;
                                // Worked case: with asks at 10, 11, 12, 13 and 14 and a hidden ask
                                // at 9.5, level two shows 10, level three 11, level four 12 and
                                // level five 13, and 14 is no longer shown. The hidden order
                                // itself is not written into any slot in this branch.
                                stockInfo.saleNumber3 = marketData.saleNumber2;
                                stockInfo.saleNumber4 = marketData.saleNumber3;
                                stockInfo.saleNumber5 = marketData.saleNumber4;

                                stockInfo.salePrice2 = marketData.salePrice;
                                stockInfo.salePrice3 = marketData.salePrice2;
                                stockInfo.salePrice4 = marketData.salePrice3;
                                stockInfo.salePrice5 = marketData.salePrice4;
                            }
                            else if (hideSalePrice == salePrice)
                            {
                                //价格相同
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                // A hidden ask equal to level one needs no shift, so levels 2 to 5
                                // are copied straight across. stockInfo's level-one fields keep
                                // whatever they held on entry to this method.
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                            else if (hideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice2))
                            {
                                //要前移一格
                                stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                // Insertion at level two writes the flag plus the raw hidden size
                                // and price. The old levels two to four move down one slot.
                                // Example: with asks at 10 to 14, a hidden ask at 10.5 makes level
                                // two 10.5, and 11, 12 and 13 land at levels three to five, so 14
                                // is dropped.
                                stockInfo.saleNumber3 = marketData.saleNumber2;
                                stockInfo.saleNumber4 = marketData.saleNumber3;
                                stockInfo.saleNumber5 = marketData.saleNumber4;

                                stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice3 = marketData.salePrice2;
                                stockInfo.salePrice4 = marketData.salePrice3;
                                stockInfo.salePrice5 = marketData.salePrice4;
                            }
                            else if (hideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice2))
                            {
                                //填充数量
                                stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber2)).ToString();
                                // A hidden ask at the same price as level two merges rather than
                                // inserts, so no visible level is dropped. Example: a hidden size
                                // of 3 against a level-two size of 7 writes the flag plus "10".
                                // Because decimal equality ignores trailing zeros, 11.5 and 11.50
                                // count as the same level.
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;

                                stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;

                            }
                            else if (hideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice3))
                            {
                                //要前移一格
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                // Insertion at level three keeps level two as it is, moves the old
                                // levels three and four down to four and five, and drops the old
                                // level five.
                                stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                stockInfo.saleNumber4 = marketData.saleNumber3;
                                stockInfo.saleNumber5 = marketData.saleNumber4;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice4 = marketData.salePrice3;
                                stockInfo.salePrice5 = marketData.salePrice4;
                            }
                            else if (hideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice3))
                            {
                                //填充数量
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                // This merge at level three sums the hidden size with the visible
                                // level-three size. It leaves every other level in its own slot,
                                // and it marks both the size and the price of level three with the
                                // flag.
                                stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber3)).ToString();
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                            else if (hideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice4))
                            {
                                //要前移一格
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                // Insertion at level four keeps levels two and three, moves the
                                // old level four to level five and drops the old level five.
                                // Example: with asks at 10 to 14, a hidden ask at 12.5 shows at
                                // level four, 13 moves to level five, and 14 falls off.
                                stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                stockInfo.saleNumber5 = marketData.saleNumber4;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice5 = marketData.salePrice4;
                            }
                            else if (hideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice4))
                            {
                                //填充数量
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                // This merge at level four adds the hidden size to the visible
                                // level-four size. Levels two, three and five are copied without
                                // change.
                                stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber4)).ToString();
                                stockInfo.saleNumber5 = marketData.saleNumber5;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                            else if (hideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice5))
                            {
                                //要前移一格
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                // Insertion at level five shifts nothing. The hidden ask simply
                                // replaces the old level five, which is the only visible level
                                // lost.
                                stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                            }
                            else if (hideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice5))
                            {
                                //填充数量
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                // This merge at level five is the last price match tried. A hidden
                                // ask priced above level five falls through to the branch below.
                                stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber5)).ToString();

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                            }
                            else
                            {
                                //显示不下
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                // Reached when the hidden ask is priced beyond level five.
                                // Example: with asks at 10 to 14, a hidden ask at 15 lands here.
                                // The visible ladder is first copied unchanged, and the slot fill
                                // below may then overwrite one level.
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;

                                // This re-test always holds here, because the enclosing branch
                                // already required hideSaleNumber > 0.
                                if (hideSaleNumber > 0)
                                {
                                    // The slot fill checks level one first, so an empty level one
                                    // takes the hidden order as the best ask. When all five levels
                                    // hold size, the hidden order is not shown.
                                    if (GlobalFunctions.PaseInt(marketData.saleNumber) == 0)
                                    {
                                        // These slot assignments use the parsed int and decimal
                                        // values. The shown text can therefore differ in format
                                        // from the raw hide strings used in the insertion
                                        // branches.
                                        stockInfo.saleNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber;
                                        // This is the only place in the method that writes
                                        // stockInfo's level-one ask fields. A level one with zero
                                        // visible size therefore shows the hidden order as the
                                        // best ask.
                                        stockInfo.salePrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber2) == 0)
                                    {
                                        // The zero-size tests read marketData, not stockInfo, and
                                        // stop at the first empty level. Example: with visible
                                        // sizes 5, 4, 0, 2 and 1, the hidden ask overwrites level
                                        // three, even though levels four and five still hold size
                                        // and lower prices.
                                        stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber;
                                        stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber3) == 0)
                                    {
                                        stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber;
                                        stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber4) == 0)
                                    {
                                        stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber;
                                        stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber5) == 0)
                                    {
                                        stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber;
                                        stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePrice;
                                    }
                                }
                            }
                        }
                        else
                        {
                            //不显示隐藏单
                            stockInfo.saleNumber2 = marketData.saleNumber2;
                            stockInfo.saleNumber3 = marketData.saleNumber3;
                            stockInfo.saleNumber4 = marketData.saleNumber4;
                            stockInfo.saleNumber5 = marketData.saleNumber5;

                            stockInfo.salePrice2 = marketData.salePrice2;
                            stockInfo.salePrice3 = marketData.salePrice3;
                            stockInfo.salePrice4 = marketData.salePrice4;
                            stockInfo.salePrice5 = marketData.salePrice5;
                        }

                        //卖五价
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice5)))
                        {
                            // The price slot is blanked only when the price text, with the flag
                            // stripped, is null or empty under isNull. Otherwise the stockInfo
                            // text is copied into the row as is, flag prefix included.
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString; ;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice5;
                        }

                        //卖五量
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber5)) == 0)
                        {
                            // The quantity is blanked on a different test from the price: its
                            // stripped text parses to zero. A row can therefore show a price next
                            // to a blank quantity.
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // Flagged sizes, such as the flag plus a merged total, reach the popup
                            // with their prefix. Only the zero test strips the flag.
                            popUpListSale[i].quantity = stockInfo.saleNumber5;
                        }

                        //卖四

                        i++;

                        // Index 1 of the ask list holds level four. It uses the same two separate
                        // blanking tests as the level-five row.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice4)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice4;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber4)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber4;
                        }

                        //卖三
                        i++;
                        // Index 2 of the ask list holds level three, which is the middle row of
                        // the popup.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice3)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice3;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber3)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber3;
                        }

                        //卖二
                        i++;
                        // Index 3 of the ask list holds level two. When a hidden ask was inserted
                        // or merged at level two, the flagged text appears here.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice2)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice2;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber2)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber2;

                        }


                        //卖一
                        i++;
                        // Index 4, the last ask row, holds level one. It reads
                        // stockInfo.salePrice, which this method sets only in the fallback slot
                        // fill, so it usually shows what an earlier step stored.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice)))
                        {
                            popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].price = stockInfo.salePrice;
                        }
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber)) == 0)
                        {
                            popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListSale[i].quantity = stockInfo.saleNumber;
                        }
                        #endregion
                    }
                }

                // These increments have no effect on the bid side, which resets the index to zero
                // before use.
                i++;
                i++;

         
                // The bid side follows the same rules with the comparisons mirrored. Bids fall
                // away from level one, so "better" means a higher price, and the hidden bid is
                // inserted before the first level it exceeds.
                if (buyNumber > 0 || hideBuyNumber > 0)
                {
                    // The bid side uses the same exact, case-sensitive string match on the quote
                    // type as the ask side. It also has no else branch, so for any other type the
                    // bid list keeps its earlier rows.
                    if (marketData.type == "X" || marketData.type == "Z" || marketData.type == "2")
                    {
                        // The bid list is filled in the opposite order to the ask list:
                        // popUpListBuy[0] receives level one and index 4 receives level five.
                        i = 0;
                        if (hideBuyNumber > 0)
                        {
                            // A hidden bid above the best bid shifts the visible bids down one
                            // slot and drops the old level five. The best bid fields are not
                            // rewritten here.
                            if (hideBuyPrice > buyPrice)
                            {
                                //填充现有行情
                                stockInfo.buyNumber2 = marketData.buyNumber;
                                // Worked case: with bids at 10, 9, 8, 7 and 6 and a hidden bid at
                                // 10.5, level two shows 10, level five shows 7, and 6 is dropped.
                                // The hidden bid is not written into any slot in this branch.
                                stockInfo.buyNumber3 = marketData.buyNumber2;
                                stockInfo.buyNumber4 = marketData.buyNumber3;
                                stockInfo.buyNumber5 = marketData.buyNumber4;

                                stockInfo.buyPrice2 = marketData.buyPrice;
                                stockInfo.buyPrice3 = marketData.buyPrice2;
                                stockInfo.buyPrice4 = marketData.buyPrice3;
                                stockInfo.buyPrice5 = marketData.buyPrice4;

                            }
                            else if (hideBuyPrice == buyPrice)
                            {
                                //价格相同
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                // A hidden bid equal to the best bid copies levels 2 to 5
                                // straight, and the level-one bid fields are left as they were on
                                // entry.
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
                                //要前移一格
                                stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                                // Insertion at level two for bids. Example: with bids at 10 to 6,
                                // a hidden bid at 9.5 becomes level two, 9, 8 and 7 move to levels
                                // three to five, and 6 is dropped.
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
                                //填充数量
                                stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber2)).ToString();
                                // A hidden bid matching level two merges sizes. Example: hidden
                                // size 2 plus visible size 5 shows the flag plus "7" at level two,
                                // with levels three to five unchanged.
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
                                //要前移一格

                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                // Insertion at level three for bids. Example: with bids at 10 to
                                // 6, a hidden bid at 8.5 shows at level three, 8 and 7 move to
                                // levels four and five, and 6 falls off.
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
                                //填充数量

                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                // This merge at level three keeps every visible level in place,
                                // and only level three gains the flag and the combined size.
                                stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber3)).ToString();
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;

                            }
                            else if (hideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice4))
                            {
                                //要前移一格
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                // Insertion at level four moves the old level four to level five
                                // and drops the old level five. Levels two and three are
                                // untouched.
                                stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                                stockInfo.buyNumber5 = marketData.buyNumber4;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice5 = marketData.buyPrice4;
                            }
                            else if (hideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice4))
                            {
                                //填充数量

                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                // This merge at level four adds the hidden bid size to the visible
                                // size at that price.
                                stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber4)).ToString();
                                stockInfo.buyNumber5 = marketData.buyNumber5;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                            }
                            else if (hideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice5))
                            {
                                //要前移一格

                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                // Insertion at level five replaces the old fifth bid outright, and
                                // no other level shifts.
                                stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;

                            }
                            else if (hideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice5))
                            {
                                //填充数量

                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                // This merge at level five is the last price match tried. A hidden
                                // bid priced below level five goes on to the fallback branch.
                                stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber5)).ToString();

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;

                            }
                            else
                            {
                                //显示不下
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                // Reached when the hidden bid is lower than every shown bid.
                                // Example: with bids at 10 to 6, a hidden bid at 5.5. The visible
                                // levels are copied first, and one may then be replaced by the
                                // slot fill.
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;

                                if (hideBuyNumber > 0)
                                {
                                    // As on the ask side, the first level with zero visible size
                                    // takes the hidden bid, checked from level one downward. When
                                    // all are filled, it is not shown.
                                    if (GlobalFunctions.PaseInt(marketData.buyNumber) == 0)
                                    {
                                        // This is the only write to the level-one bid fields in
                                        // the method. It fires only when marketData reports zero
                                        // size at the best bid.
                                        stockInfo.buyNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber;
                                        stockInfo.buyPrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber2) == 0)
                                    {
                                        // Example: with visible bid sizes 3, 0, 4, 4 and 4, the
                                        // hidden bid takes level two and overwrites that level's
                                        // copied price. With every size non-zero, none of these
                                        // branches runs.
                                        stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber;
                                        stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber3) == 0)
                                    {
                                        stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber;
                                        stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber4) == 0)
                                    {
                                        stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber;
                                        stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber5) == 0)
                                    {
                                        stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber;
                                        stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice;
                                    }

                                }
                            }
                        }
                        else
                        {
                            //不显示隐藏单
                            stockInfo.buyNumber2 = marketData.buyNumber2;
                            stockInfo.buyNumber3 = marketData.buyNumber3;
                            stockInfo.buyNumber4 = marketData.buyNumber4;
                            stockInfo.buyNumber5 = marketData.buyNumber5;

                            stockInfo.buyPrice2 = marketData.buyPrice2;
                            stockInfo.buyPrice3 = marketData.buyPrice3;
                            stockInfo.buyPrice4 = marketData.buyPrice4;
                            stockInfo.buyPrice5 = marketData.buyPrice5;
                        }

                        //买一
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)))
                        {
                            // Row 0 of the bid list is the best bid. It reads stockInfo.buyPrice,
                            // which outside the fallback slot fill keeps its value from before
                            // this call.
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice;
                        }

                        // As on the ask side, the quantity test parses the stripped text and
                        // blanks only on zero. The price test is separate, so price and size can
                        // blank independently.
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber;
                        }

                        // Each increment moves one level deeper into the bid book, so the list
                        // ends with level five at index 4.
                        i++;
                        //买二

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice2)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice2;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber2)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber2;
                        }
                        // After this increment the index is 2, which is the level-three bid row.
                        i++;

                        //买三
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice3)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice3;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber3)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber3;
                        }

                        //买四
                        i++;
                        // Index 3 holds level four. A bid inserted at level four shows here with
                        // the flag prefix kept in the text.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice4)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice4;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber4)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].quantity = stockInfo.buyNumber4;
                        }
                        //买五

                        i++;
                        // Index 4 holds level five, the last row. Both popup lists must therefore
                        // hold at least five entries, or the catch below ends the update.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice5)))
                        {
                            popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            popUpListBuy[i].price = stockInfo.buyPrice5;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber5)) == 0)
                        {
                            popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // This is the final write to the bid list. After it, control leaves
                            // both ladder blocks and goes on to the follow-price refresh.
                            popUpListBuy[i].quantity = stockInfo.buyNumber5;
                        }


                    }
                }

                // Follow-price logic runs after both ladders are refreshed, so it sees the new
                // depth. It also runs when neither side was rebuilt.
                updateFollowPrice();
            }
            catch (System.Exception exception)
            {
                // Any exception, including one from an index past the popup lists' bounds, is
                // logged and swallowed. The follow price is then not refreshed for this quote, and
                // a ladder may be left partly updated.
                GlobalFunctions.logException(exception);
            }
        }
        #endregion
    }
}
