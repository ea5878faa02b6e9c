/*
 * Turns one incoming quote into the bid and ask depth shown for a stock. The result is kept as
 * display strings on a StockInfo and copied back onto the quote object. Each side goes through
 * three stages: rebuild slots 2 onward, blank the empty slots, then write the result into
 * marketData. A hidden order is placed by comparing its price with the quote's levels one after
 * another. With no hidden order, ten-level mode walks the price ladder one tick at a time through
 * getMinPriceChange, fills gaps with zero-quantity rows and passes any unfilled tail to
 * buqiStockHKData.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using TelnoRio.Common;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using WeifenLuo.WinFormsUI.Docking;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Rebuilds the sell and buy depth levels on stockInfo from one quote. Any hidden order is
        /// merged into the level its price belongs to. Afterwards the result is copied back into
        /// marketData, so both objects hold the same display strings. Apart from blanking, slot 1
        /// is written only where the market's own level 1 is empty; otherwise it keeps the value
        /// stockInfo already holds. The sell side is always finished and written back before the
        /// buy side starts.
        /// </summary>
        public static void updatePopupList(StockInfo stockInfo, CommonClassLib.MarketInfo marketData)
        {
            // The whole body, including the early returns, sits inside this try, so a failure
            // anywhere ends at the catch below and is never seen by the caller. The method returns
            // nothing, so a caller cannot tell whether the levels were updated.
            try
            {
                // When either object is null, nothing is written, not even the writeback to
                // marketData.
                if (stockInfo == null || marketData == null) return;
                // Hidden stocks, and all stocks before market data reception starts, are left
                // untouched.
                if (!stockInfo.displayFlag || !GlobalValues.startReceiveMarketDataFlag) return;
                // dotLen is used only to format the prices of empty ticks inserted in ten-level
                // mode.
                int dotLen = stockInfo.getDotLen(decimal.Zero);
                // Only the level 1 fields pass through getMarketHideData; the hidden fields below
                // are parsed as received.
                decimal salePrice_Money = PaseDecimal(getMarketHideData(marketData.salePrice));
                // The best bid is parsed once here. It is the lower bound a hidden sell must
                // exceed, and it is the first price the hidden buy chain compares against.
                decimal buyPrice_Money = PaseDecimal(getMarketHideData(marketData.buyPrice));
                // The parsed visible quantities act only as gates for entering each side. The slot
                // copies below always take the raw strings from marketData, not these numbers.
                int saleNumber_int = PaseInt(getMarketHideData(marketData.saleNumber));
                // buyNumber_int is read only in the buy-side gate, which runs after the sell side
                // and its writeback are finished.
                int buyNumber_int = PaseInt(getMarketHideData(marketData.buyNumber));
                // hideSalePrice_Money drives the whole sell comparison chain. The branch it lands
                // in decides which slot, if any, gets the hidden order. The fallback branch also
                // appends this parsed value to the flag.
                decimal hideSalePrice_Money = PaseDecimal(marketData.hideSalePrice);
                // hideBuyPrice_Money plays the same role on the buy side. There the chain runs
                // downward, testing greater-than and then equality at each bid level.
                decimal hideBuyPrice_Money = PaseDecimal(marketData.hideBuyPrice);
                // A hidden sell quantity that parses to zero or less keeps the sell side on the
                // non-hidden path, even when a hidden price is present.
                int hideSaleNumber_int = PaseInt(marketData.hideSaleNumber);
                // The same holds on the buy side: a non-positive hidden bid quantity means the
                // levels come from the visible quote alone.
                int hideBuyNumber_int = PaseInt(marketData.hideBuyNumber);
                // isStockHK is worked out once and then governs both sides, both blanking passes
                // and both writebacks. Within one call a stock is therefore treated as ten-level
                // or five-level throughout.
                bool isStockHK = false;
                // UseTenMarketLevel puts every stock on the ten-level path: levels 6 to 10, tick
                // gap filling, and "0" quantities kept visible.
                if (stockInfo.TradeType == TradeType.StockHK || GlobalValues.UseTenMarketLevel)
                {
                    // Nothing later in the method sets this back to false.
                    isStockHK = true;

                }

                // This block is entered when either the visible or the hidden quantity is
                // positive. Otherwise the stockInfo sell levels stay as they were and are still
                // copied back below.
                if (saleNumber_int > 0 || hideSaleNumber_int > 0)
                {
                    // Only quotes of type "X", "Z" or "2" rebuild the levels; any other type
                    // leaves them as they are.
                    if (marketData.type == "X" || marketData.type == "Z" || marketData.type == "2")
                    {
                        // A hidden sell is merged only when it has a positive quantity and its
                        // price is above the best bid. If the best bid parses to zero, any
                        // positive hidden price passes. Otherwise the levels are taken from the
                        // visible quote alone.
                        if (hideSaleNumber_int > 0 && hideSalePrice_Money > buyPrice_Money)
                        {
                            //要重新排价格
                            #region 卖
                            if (hideSalePrice_Money < salePrice_Money)
                            {
                                // The hidden price is below the best ask. Every market level moves
                                // down one slot (market level 1 to slot 2, and so on), and the
                                // market's last level drops off. Slot 1 is not written here.
                                stockInfo.saleNumber2 = marketData.saleNumber;
                                // Example: asks at 10.00, 10.01, 10.02, 10.03 and 10.04 with a
                                // hidden sell at 9.99 leave slots 2 to 5 showing 10.00 to 10.03.
                                // In five-level mode the 10.04 level is no longer shown.
                                stockInfo.saleNumber3 = marketData.saleNumber2;
                                stockInfo.saleNumber4 = marketData.saleNumber3;
                                stockInfo.saleNumber5 = marketData.saleNumber4;
                                // Prices are shifted with exactly the same offset as quantities,
                                // so every slot keeps a matching quantity and price pair.
                                stockInfo.salePrice2 = marketData.salePrice;
                                stockInfo.salePrice3 = marketData.salePrice2;
                                stockInfo.salePrice4 = marketData.salePrice3;
                                stockInfo.salePrice5 = marketData.salePrice4;
                                // In five-level mode, no branch of this chain writes stockInfo
                                // slots 6 to 10, so they keep whatever they held before.
                                if (isStockHK)
                                {
                                    // Market level 10 has no slot to move into in this shift, so
                                    // it is the level dropped in ten-level mode.
                                    stockInfo.saleNumber6 = marketData.saleNumber5;
                                    stockInfo.saleNumber7 = marketData.saleNumber6;
                                    stockInfo.saleNumber8 = marketData.saleNumber7;
                                    stockInfo.saleNumber9 = marketData.saleNumber8;
                                    stockInfo.saleNumber10 = marketData.saleNumber9;
                                    stockInfo.salePrice6 = marketData.salePrice5;
                                    stockInfo.salePrice7 = marketData.salePrice6;
                                    stockInfo.salePrice8 = marketData.salePrice7;
                                    stockInfo.salePrice9 = marketData.salePrice8;
                                    stockInfo.salePrice10 = marketData.salePrice9;
                                }
                            }
                            else if (hideSalePrice_Money == salePrice_Money)
                            {
                                // The hidden price equals the best ask. Slots from 2 onward are
                                // copied one-to-one, and this branch adds the hidden quantity to
                                // no slot.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                                // Levels 6 to 10 copy straight across here with no offset. In the
                                // shifting branches, slot n takes market level n minus one
                                // instead.
                                if (isStockHK)
                                {
                                    stockInfo.saleNumber6 = marketData.saleNumber6;
                                    stockInfo.saleNumber7 = marketData.saleNumber7;
                                    stockInfo.saleNumber8 = marketData.saleNumber8;
                                    stockInfo.saleNumber9 = marketData.saleNumber9;
                                    stockInfo.saleNumber10 = marketData.saleNumber10;
                                    stockInfo.salePrice6 = marketData.salePrice6;
                                    stockInfo.salePrice7 = marketData.salePrice7;
                                    stockInfo.salePrice8 = marketData.salePrice8;
                                    stockInfo.salePrice9 = marketData.salePrice9;
                                    stockInfo.salePrice10 = marketData.salePrice10;
                                }
                            }
                            else if (hideSalePrice_Money < PaseDecimal(marketData.salePrice2))
                            {
                                // The earlier tests failed, so the hidden price lies strictly
                                // between ask1 and ask2. It takes slot 2, and market levels from 2
                                // onward shift down one, dropping the last. Every slot holding
                                // hidden volume in this method is prefixed with
                                // MARKET_HIDE_PRICE_FLAG, using the raw hidden strings here.
                                stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                // From here on, each slot takes the market level one below its own
                                // number, the same offset as in the first branch.
                                stockInfo.saleNumber3 = marketData.saleNumber2;
                                stockInfo.saleNumber4 = marketData.saleNumber3;
                                stockInfo.saleNumber5 = marketData.saleNumber4;

                                // The raw hidden text follows the flag, so its decimal places are
                                // exactly as received and are not formatted with dotLen.
                                stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice3 = marketData.salePrice2;
                                stockInfo.salePrice4 = marketData.salePrice3;
                                stockInfo.salePrice5 = marketData.salePrice4;
                                // Levels 6 to 10 continue the one-step offset, so market level 10
                                // drops off in ten-level mode.
                                if (isStockHK)
                                {
                                    stockInfo.saleNumber6 = marketData.saleNumber5;
                                    stockInfo.saleNumber7 = marketData.saleNumber6;
                                    stockInfo.saleNumber8 = marketData.saleNumber7;
                                    stockInfo.saleNumber9 = marketData.saleNumber8;
                                    stockInfo.saleNumber10 = marketData.saleNumber9;
                                    stockInfo.salePrice6 = marketData.salePrice5;
                                    stockInfo.salePrice7 = marketData.salePrice6;
                                    stockInfo.salePrice8 = marketData.salePrice7;
                                    stockInfo.salePrice9 = marketData.salePrice8;
                                    stockInfo.salePrice10 = marketData.salePrice9;
                                }
                            }
                            else if (hideSalePrice_Money == PaseDecimal(marketData.salePrice2))
                            {
                                // The hidden price equals ask2, so hidden and visible quantities
                                // are summed into one flagged slot and nothing shifts. Example:
                                // 300 hidden plus 500 shown gives the flag followed by 800.
                                stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (PaseInt(marketData.hideSaleNumber) + PaseInt(marketData.saleNumber2)).ToString();
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                // The slot's price text is the hidden price, which equals ask2
                                // numerically, so ask2's own price string is not shown in this
                                // slot.
                                stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                                // Nothing shifts in the equal-price branches, so levels 6 to 10
                                // copy straight across.
                                if (isStockHK)
                                {
                                    stockInfo.saleNumber6 = marketData.saleNumber6;
                                    stockInfo.saleNumber7 = marketData.saleNumber7;
                                    stockInfo.saleNumber8 = marketData.saleNumber8;
                                    stockInfo.saleNumber9 = marketData.saleNumber9;
                                    stockInfo.saleNumber10 = marketData.saleNumber10;
                                    stockInfo.salePrice6 = marketData.salePrice6;
                                    stockInfo.salePrice7 = marketData.salePrice7;
                                    stockInfo.salePrice8 = marketData.salePrice8;
                                    stockInfo.salePrice9 = marketData.salePrice9;
                                    stockInfo.salePrice10 = marketData.salePrice10;
                                }
                            }
                            else if (hideSalePrice_Money < PaseDecimal(marketData.salePrice3))
                            {
                                // The hidden price is strictly between ask2 and ask3. Slot 2 keeps
                                // market level 2, the hidden order takes slot 3, and later levels
                                // shift down one.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                // Example: asks 10.00, 10.01 and 10.05 with a hidden sell at 10.03
                                // put the hidden order in slot 3 and move the 10.05 level to slot
                                // 4.
                                stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                stockInfo.saleNumber4 = marketData.saleNumber3;
                                stockInfo.saleNumber5 = marketData.saleNumber4;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                // As in every inserting branch, the price gets the same flag as
                                // the quantity, so both cells of the slot are marked.
                                stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice4 = marketData.salePrice3;
                                stockInfo.salePrice5 = marketData.salePrice4;
                                if (isStockHK)
                                {
                                    stockInfo.saleNumber6 = marketData.saleNumber5;
                                    stockInfo.saleNumber7 = marketData.saleNumber6;
                                    stockInfo.saleNumber8 = marketData.saleNumber7;
                                    stockInfo.saleNumber9 = marketData.saleNumber8;
                                    stockInfo.saleNumber10 = marketData.saleNumber9;
                                    stockInfo.salePrice6 = marketData.salePrice5;
                                    stockInfo.salePrice7 = marketData.salePrice6;
                                    stockInfo.salePrice8 = marketData.salePrice7;
                                    stockInfo.salePrice9 = marketData.salePrice8;
                                    stockInfo.salePrice10 = marketData.salePrice9;
                                }
                            }
                            else if (hideSalePrice_Money == PaseDecimal(marketData.salePrice3))
                            {
                                // The hidden price equals ask3, so the quantities are summed into
                                // slot 3 and nothing shifts.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                // Example: 100 hidden plus 400 visible at ask3 shows the flag
                                // followed by 500 in slot 3.
                                stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (PaseInt(marketData.hideSaleNumber) + PaseInt(marketData.saleNumber3)).ToString();
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                // The hidden price text stands in for ask3's own string, since the
                                // two are equal as numbers.
                                stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                                if (isStockHK)
                                {
                                    stockInfo.saleNumber6 = marketData.saleNumber6;
                                    stockInfo.saleNumber7 = marketData.saleNumber7;
                                    stockInfo.saleNumber8 = marketData.saleNumber8;
                                    stockInfo.saleNumber9 = marketData.saleNumber9;
                                    stockInfo.saleNumber10 = marketData.saleNumber10;
                                    stockInfo.salePrice6 = marketData.salePrice6;
                                    stockInfo.salePrice7 = marketData.salePrice7;
                                    stockInfo.salePrice8 = marketData.salePrice8;
                                    stockInfo.salePrice9 = marketData.salePrice9;
                                    stockInfo.salePrice10 = marketData.salePrice10;
                                }
                            }
                            else if (hideSalePrice_Money < PaseDecimal(marketData.salePrice4))
                            {
                                // The hidden price is strictly between ask3 and ask4. It takes
                                // slot 4, and market levels 4 onward shift down.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                // Example: asks 10.00, 10.01, 10.02 and 10.10 with a hidden sell
                                // at 10.05 put the hidden order in slot 4 and move 10.10 to slot
                                // 5. In five-level mode ask5 is then dropped.
                                stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                // Only one market level moves within slots 2 to 5 here, so the
                                // five-level drop always hits market level 5.
                                stockInfo.saleNumber5 = marketData.saleNumber4;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice5 = marketData.salePrice4;
                                if (isStockHK)
                                {
                                    stockInfo.saleNumber6 = marketData.saleNumber5;
                                    stockInfo.saleNumber7 = marketData.saleNumber6;
                                    stockInfo.saleNumber8 = marketData.saleNumber7;
                                    stockInfo.saleNumber9 = marketData.saleNumber8;
                                    stockInfo.saleNumber10 = marketData.saleNumber9;
                                    stockInfo.salePrice6 = marketData.salePrice5;
                                    stockInfo.salePrice7 = marketData.salePrice6;
                                    stockInfo.salePrice8 = marketData.salePrice7;
                                    stockInfo.salePrice9 = marketData.salePrice8;
                                    stockInfo.salePrice10 = marketData.salePrice9;
                                }
                            }
                            else if (hideSalePrice_Money == PaseDecimal(marketData.salePrice4))
                            {
                                // The hidden price equals ask4, so the quantities are summed into
                                // slot 4.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                // Example: 250 hidden plus 250 visible at ask4 shows the flag
                                // followed by 500 in slot 4.
                                stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (PaseInt(marketData.hideSaleNumber) + PaseInt(marketData.saleNumber4)).ToString();
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                // Slots 2, 3 and 5 keep the market's own strings. Only slot 4
                                // carries the flag on both quantity and price.
                                stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice5 = marketData.salePrice5;
                                if (isStockHK)
                                {
                                    stockInfo.saleNumber6 = marketData.saleNumber6;
                                    stockInfo.saleNumber7 = marketData.saleNumber7;
                                    stockInfo.saleNumber8 = marketData.saleNumber8;
                                    stockInfo.saleNumber9 = marketData.saleNumber9;
                                    stockInfo.saleNumber10 = marketData.saleNumber10;
                                    stockInfo.salePrice6 = marketData.salePrice6;
                                    stockInfo.salePrice7 = marketData.salePrice7;
                                    stockInfo.salePrice8 = marketData.salePrice8;
                                    stockInfo.salePrice9 = marketData.salePrice9;
                                    stockInfo.salePrice10 = marketData.salePrice10;
                                }
                            }
                            else if (hideSalePrice_Money < PaseDecimal(marketData.salePrice5))
                            {
                                // The hidden price is strictly between ask4 and ask5. It takes
                                // slot 5, and in ten-level mode market levels 5 onward shift down
                                // one.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                // In five-level mode, market level 5 has no slot left after this
                                // insertion, so it is not displayed. Only ten-level mode keeps it,
                                // in slot 6.
                                stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                // The hidden price text is used as received after the flag,
                                // without dotLen formatting.
                                stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                if (isStockHK)
                                {
                                    stockInfo.saleNumber6 = marketData.saleNumber5;
                                    stockInfo.saleNumber7 = marketData.saleNumber6;
                                    stockInfo.saleNumber8 = marketData.saleNumber7;
                                    stockInfo.saleNumber9 = marketData.saleNumber8;
                                    stockInfo.saleNumber10 = marketData.saleNumber9;
                                    stockInfo.salePrice6 = marketData.salePrice5;
                                    stockInfo.salePrice7 = marketData.salePrice6;
                                    stockInfo.salePrice8 = marketData.salePrice7;
                                    stockInfo.salePrice9 = marketData.salePrice8;
                                    stockInfo.salePrice10 = marketData.salePrice9;
                                }
                            }
                            else if (hideSalePrice_Money == PaseDecimal(marketData.salePrice5))
                            {
                                // The hidden price equals ask5, so the quantities are summed into
                                // slot 5.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                // Example: 60 hidden plus 40 visible at ask5 shows the flag
                                // followed by 100 in slot 5.
                                stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (PaseInt(marketData.hideSaleNumber) + PaseInt(marketData.saleNumber5)).ToString();
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                // No market level is dropped here, because the hidden order joins
                                // an existing level instead of adding one.
                                stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                if (isStockHK)
                                {
                                    stockInfo.saleNumber6 = marketData.saleNumber6;
                                    stockInfo.saleNumber7 = marketData.saleNumber7;
                                    stockInfo.saleNumber8 = marketData.saleNumber8;
                                    stockInfo.saleNumber9 = marketData.saleNumber9;
                                    stockInfo.saleNumber10 = marketData.saleNumber10;
                                    stockInfo.salePrice6 = marketData.salePrice6;
                                    stockInfo.salePrice7 = marketData.salePrice7;
                                    stockInfo.salePrice8 = marketData.salePrice8;
                                    stockInfo.salePrice9 = marketData.salePrice9;
                                    stockInfo.salePrice10 = marketData.salePrice10;
                                }
                            }
                            else
                            {
                                // The hidden price is beyond ask5. The five visible levels are
                                // copied unchanged, and the hidden order goes into the first slot
                                // whose market quantity parses to zero; this can be slot 1. If all
                                // five are filled, the hidden order is not shown.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                                if (hideSaleNumber_int > 0)
                                {
                                    // Only the quantities are tested to pick the slot. The chosen
                                    // level's price is replaced together with it.
                                    if (PaseInt(marketData.saleNumber) == 0)
                                    {
                                        // This branch appends the parsed hidden values, so the
                                        // text after the flag is the number's ToString rather than
                                        // the raw field used in the branches above.
                                        stockInfo.saleNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber_int;
                                        // The parsed decimal is turned into text with its own
                                        // ToString, so dotLen is not applied to this price.
                                        stockInfo.salePrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePrice_Money;
                                    }
                                    else if (PaseInt(marketData.saleNumber2) == 0)
                                    {
                                        // Slot 2 is used only when level 1 has a quantity, so an
                                        // earlier empty level always wins.
                                        stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber_int;
                                        stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePrice_Money;
                                    }
                                    else if (PaseInt(marketData.saleNumber3) == 0)
                                    {
                                        // Each later slot is tried only after every earlier one
                                        // was found to have a quantity.
                                        stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber_int;
                                        stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePrice_Money;
                                    }
                                    else if (PaseInt(marketData.saleNumber4) == 0)
                                    {
                                        stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber_int;
                                        stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePrice_Money;
                                    }
                                    else if (PaseInt(marketData.saleNumber5) == 0)
                                    {
                                        stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber_int;
                                        stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePrice_Money;
                                    }
                                }
                                // Levels 6 to 10 are copied unchanged. This branch never places
                                // the hidden order beyond slot 5, even in ten-level mode.
                                if (isStockHK)
                                {
                                    stockInfo.saleNumber6 = marketData.saleNumber6;
                                    stockInfo.saleNumber7 = marketData.saleNumber7;
                                    stockInfo.saleNumber8 = marketData.saleNumber8;
                                    stockInfo.saleNumber9 = marketData.saleNumber9;
                                    stockInfo.saleNumber10 = marketData.saleNumber10;
                                    stockInfo.salePrice6 = marketData.salePrice6;
                                    stockInfo.salePrice7 = marketData.salePrice7;
                                    stockInfo.salePrice8 = marketData.salePrice8;
                                    stockInfo.salePrice9 = marketData.salePrice9;
                                    stockInfo.salePrice10 = marketData.salePrice10;
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            //是港股的才重新排列，其他的不用管
                            if (isStockHK)
                            {
                                // The tick walk starts from the incoming best ask read as
                                // received, not through getMarketHideData as salePrice_Money was.
                                decimal salePrice = PaseDecimal(marketData.salePrice);
                                // The sell walk passes true to getMinPriceChange everywhere and
                                // the buy walk passes false, so each side asks for its own step.
                                decimal jiaGeCha = getMinPriceChange(salePrice, stockInfo, true);
                                // nextPrice is always the next market level still waiting to be
                                // placed. On each pass it is compared with one tick above the
                                // current price.
                                decimal nextPrice = PaseDecimal(marketData.salePrice2);
                                // Both indexes start at 2 because the walk never writes slot 1.
                                int newIndex = 2;
                                int oldIndex = 2;
                                // These hold the market level copied on the latest match, and they
                                // are overwritten before each use.
                                string data_saleNumber = "";
                                string data_Price = "";
                                // A level 2 price of zero or below counts as no level 2.
                                if (nextPrice > decimal.Zero)
                                {
                                    // Walks upward one tick at a time from the best ask and fills
                                    // display slots 2 to 10, one slot per pass. newIndex always
                                    // equals i, because each pass advances it exactly once: either
                                    // just before continue or at the bottom of the loop. oldIndex
                                    // moves only when a market level is used, so newIndex minus
                                    // oldIndex is the number of empty ticks inserted so far.
                                    // Market levels that do not fit by slot 10 are not shown.
                                    // Example: if getMinPriceChange returns 0.02 throughout, ask1
                                    // is 10.00 and ask2 is 10.06, then slots 2 and 3 become
                                    // quantity 0 at 10.02 and 10.04, and slot 4 takes market level
                                    // 2.
                                    for (int i = 2; i <= 10; i++)
                                    {
                                        //如果当前价格加上差价，正好等于下一档的价格，则将下一档数据拷贝过来
                                        if (salePrice + jiaGeCha == nextPrice)
                                        {
                                            #region 获取数据写入
                                            // oldIndex picks the market level to copy. After the
                                            // copy, salePrice moves to that level's own price and
                                            // nextPrice to the following market level, so the next
                                            // step starts from the copied price rather than from
                                            // the computed path.
                                            if (oldIndex == 2)
                                            {
                                                // Continuing the 10.00 and 10.06 example: this copy
                                                // runs on the third pass, with newIndex 4 after two
                                                // empty ticks.
                                                data_saleNumber = marketData.saleNumber2;
                                                data_Price = marketData.salePrice2;
                                                // The match was exact, so this value equals
                                                // salePrice plus jiaGeCha. Reading it from the
                                                // string keeps the walk tied to the market level
                                                // itself.
                                                salePrice = PaseDecimal(marketData.salePrice2);
                                                // getMinPriceChange takes the price as input, so the
                                                // step is looked up again at each copied level.
                                                jiaGeCha = getMinPriceChange(salePrice, stockInfo, true);
                                                // If level 3 is missing or parses to zero or below,
                                                // the test after the copy ends the walk right here.
                                                nextPrice = PaseDecimal(marketData.salePrice3);
                                            }
                                            else if (oldIndex == 3)
                                            {
                                                data_saleNumber = marketData.saleNumber3;
                                                data_Price = marketData.salePrice3;
                                                salePrice = PaseDecimal(marketData.salePrice3);
                                                jiaGeCha = getMinPriceChange(salePrice, stockInfo, true);
                                                nextPrice = PaseDecimal(marketData.salePrice4);
                                            }
                                            else if (oldIndex == 4)
                                            {
                                                data_saleNumber = marketData.saleNumber4;
                                                data_Price = marketData.salePrice4;
                                                salePrice = PaseDecimal(marketData.salePrice4);
                                                jiaGeCha = getMinPriceChange(salePrice, stockInfo, true);
                                                nextPrice = PaseDecimal(marketData.salePrice5);
                                            }
                                            else if (oldIndex == 5)
                                            {
                                                data_saleNumber = marketData.saleNumber5;
                                                data_Price = marketData.salePrice5;
                                                salePrice = PaseDecimal(marketData.salePrice5);
                                                jiaGeCha = getMinPriceChange(salePrice, stockInfo, true);
                                                // Quote levels 6 to 10 are read only on this
                                                // ten-level path. Five-level stocks never reach the
                                                // walk.
                                                nextPrice = PaseDecimal(marketData.salePrice6);
                                            }
                                            else if (oldIndex == 6)
                                            {
                                                data_saleNumber = marketData.saleNumber6;
                                                data_Price = marketData.salePrice6;
                                                salePrice = PaseDecimal(marketData.salePrice6);
                                                jiaGeCha = getMinPriceChange(salePrice, stockInfo, true);
                                                nextPrice = PaseDecimal(marketData.salePrice7);
                                            }
                                            else if (oldIndex == 7)
                                            {
                                                data_saleNumber = marketData.saleNumber7;
                                                data_Price = marketData.salePrice7;
                                                salePrice = PaseDecimal(marketData.salePrice7);
                                                jiaGeCha = getMinPriceChange(salePrice, stockInfo, true);
                                                nextPrice = PaseDecimal(marketData.salePrice8);
                                            }
                                            else if (oldIndex == 8)
                                            {
                                                data_saleNumber = marketData.saleNumber8;
                                                data_Price = marketData.salePrice8;
                                                salePrice = PaseDecimal(marketData.salePrice8);
                                                jiaGeCha = getMinPriceChange(salePrice, stockInfo, true);
                                                nextPrice = PaseDecimal(marketData.salePrice9);
                                            }
                                            else if (oldIndex == 9)
                                            {
                                                data_saleNumber = marketData.saleNumber9;
                                                data_Price = marketData.salePrice9;
                                                salePrice = PaseDecimal(marketData.salePrice9);
                                                jiaGeCha = getMinPriceChange(salePrice, stockInfo, true);
                                                // Level 10 becomes the target here. It can still be
                                                // placed only if no empty ticks were inserted before
                                                // it.
                                                nextPrice = PaseDecimal(marketData.salePrice10);
                                            }
                                            else if (oldIndex == 10)
                                            {
                                                // oldIndex can reach 10 only on the last pass,
                                                // because it never exceeds newIndex, which equals i.
                                                // That is why price and tick are not advanced here.
                                                data_saleNumber = marketData.saleNumber10;
                                                // nextPrice still holds level 10's own positive
                                                // price, so the test after the copy does not call
                                                // buqiStockHKData, and the loop then ends by itself.
                                                data_Price = marketData.salePrice10;
                                            }

                                            // newIndex picks the display slot. It is larger than
                                            // oldIndex whenever empty ticks were inserted before
                                            // this market level.
                                            if (newIndex == 2)
                                            {
                                                // Example: with no gaps at all, market level n lands
                                                // in slot n, so newIndex and oldIndex stay equal
                                                // throughout.
                                                stockInfo.saleNumber2 = data_saleNumber;
                                                stockInfo.salePrice2 = data_Price;
                                            }
                                            else if (newIndex == 3)
                                            {
                                                stockInfo.saleNumber3 = data_saleNumber;
                                                stockInfo.salePrice3 = data_Price;
                                            }
                                            else if (newIndex == 4)
                                            {
                                                stockInfo.saleNumber4 = data_saleNumber;
                                                stockInfo.salePrice4 = data_Price;
                                            }
                                            else if (newIndex == 5)
                                            {
                                                stockInfo.saleNumber5 = data_saleNumber;
                                                stockInfo.salePrice5 = data_Price;
                                            }
                                            else if (newIndex == 6)
                                            {
                                                // Slots 6 to 10 are written by the walk only here
                                                // and in the gap branch below.
                                                stockInfo.saleNumber6 = data_saleNumber;
                                                stockInfo.salePrice6 = data_Price;
                                            }
                                            else if (newIndex == 7)
                                            {
                                                stockInfo.saleNumber7 = data_saleNumber;
                                                stockInfo.salePrice7 = data_Price;
                                            }
                                            else if (newIndex == 8)
                                            {
                                                stockInfo.saleNumber8 = data_saleNumber;
                                                stockInfo.salePrice8 = data_Price;
                                            }
                                            else if (newIndex == 9)
                                            {
                                                stockInfo.saleNumber9 = data_saleNumber;
                                                stockInfo.salePrice9 = data_Price;
                                            }
                                            else if (newIndex == 10)
                                            {
                                                stockInfo.saleNumber10 = data_saleNumber;
                                                stockInfo.salePrice10 = data_Price;
                                            }
                                            #endregion
                                            // Both indexes advance here, and continue skips the
                                            // increment at the bottom, so a copied market level
                                            // uses exactly one slot.
                                            oldIndex++;
                                            newIndex++;
                                            // The following market level is missing, or its price
                                            // is zero or below. The remaining slots from newIndex
                                            // on go to buqiStockHKData with 2 on the sell side and
                                            // the last copied price, and the walk stops. When the
                                            // loop ends because i passed 10, buqiStockHKData is
                                            // not called.
                                            if (nextPrice <= decimal.Zero)
                                            {
                                                // newIndex was already advanced, so it names the
                                                // first slot still unfilled. When the copied level
                                                // went into slot 10, the value passed is 11.
                                                buqiStockHKData(stockInfo, 2, salePrice, newIndex);
                                                // After the break, the ten-level blanking below runs
                                                // over whatever buqiStockHKData left in the slots.
                                                break;
                                            }
                                            // Skipping the bottom of the loop stops salePrice from
                                            // being advanced a second time after it was set to the
                                            // copied level's price.
                                            continue;
                                        }
                                        else
                                        {
                                            // No market level sits at the next tick price, so this
                                            // slot shows quantity "0" at the computed price,
                                            // formatted to dotLen decimals. The "0" survives the
                                            // ten-level blanking further down, which replaces only
                                            // empty quantities.
                                            if (newIndex == 2)
                                            {
                                                // The literal "0" survives ten-level blanking. Only
                                                // this ten-level path writes it.
                                                stockInfo.saleNumber2 = "0";
                                                // Example: with salePrice 10.00, a step of 0.02 and
                                                // dotLen 2, this writes 10.02. salePrice itself
                                                // moves only at the bottom of the loop.
                                                stockInfo.salePrice2 = getFormatMoney((salePrice + jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 3)
                                            {
                                                stockInfo.saleNumber3 = "0";
                                                stockInfo.salePrice3 = getFormatMoney((salePrice + jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 4)
                                            {
                                                stockInfo.saleNumber4 = "0";
                                                stockInfo.salePrice4 = getFormatMoney((salePrice + jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 5)
                                            {
                                                stockInfo.saleNumber5 = "0";
                                                stockInfo.salePrice5 = getFormatMoney((salePrice + jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 6)
                                            {
                                                stockInfo.saleNumber6 = "0";
                                                // Gap rows can reach slot 6 and beyond only in
                                                // ten-level mode, since the walk runs only when
                                                // isStockHK is true.
                                                stockInfo.salePrice6 = getFormatMoney((salePrice + jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 7)
                                            {
                                                stockInfo.saleNumber7 = "0";
                                                stockInfo.salePrice7 = getFormatMoney((salePrice + jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 8)
                                            {
                                                stockInfo.saleNumber8 = "0";
                                                stockInfo.salePrice8 = getFormatMoney((salePrice + jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 9)
                                            {
                                                stockInfo.saleNumber9 = "0";
                                                stockInfo.salePrice9 = getFormatMoney((salePrice + jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 10)
                                            {
                                                stockInfo.saleNumber10 = "0";
                                                stockInfo.salePrice10 = getFormatMoney((salePrice + jiaGeCha).ToString(), dotLen);
                                            }
                                        }
                                        // Only the gap branch reaches here. The slot and the price
                                        // each move one step, and the tick is looked up again for
                                        // the new price.
                                        newIndex++;
                                        // The next comparison starts from the gap price just
                                        // written, so successive gaps climb one tick each: 10.02,
                                        // then 10.04.
                                        salePrice = salePrice + jiaGeCha;
                                        // The step is looked up again because the price has moved,
                                        // and the next gap or match test uses this new step.
                                        jiaGeCha = getMinPriceChange(salePrice, stockInfo, true);
                                    }
                                }
                                else
                                {
                                    // Without a second ask level there is nothing to aim at, so
                                    // every slot from 2 on goes to buqiStockHKData, starting from
                                    // the best ask.
                                    buqiStockHKData(stockInfo, 2, salePrice, newIndex);
                                }
                            }
                            else
                            {
                                //非港股直接赋值
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                // Slot 1 is not written on this path, and no empty ticks are
                                // inserted.
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                // Five-level stocks with no hidden sell take levels 2 to 5
                                // straight from the quote. Slots 6 to 10 are left as they were.
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                        }

                        // Ten-level mode blanks only null or empty quantities, so the "0"
                        // quantities of inserted empty ticks keep their prices on screen. A price
                        // is blanked when its own text is empty or its quantity was blanked, so
                        // every quantity must be blanked before its price is tested.
                        if (isStockHK)
                        {
                            // Slot 1 is tested first, because the price test for slot 1 below
                            // depends on its outcome.
                            if (String.IsNullOrEmpty(stockInfo.saleNumber)) stockInfo.saleNumber = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.saleNumber2)) stockInfo.saleNumber2 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.saleNumber3)) stockInfo.saleNumber3 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.saleNumber4)) stockInfo.saleNumber4 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.saleNumber5)) stockInfo.saleNumber5 = GlobalConstants.FiveMarket_SpaceString;
                            // A price whose quantity was just blanked is blanked too, even when
                            // the price text is not empty.
                            if (String.IsNullOrEmpty(stockInfo.salePrice) || stockInfo.saleNumber == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.salePrice2) || stockInfo.saleNumber2 == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice2 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.salePrice3) || stockInfo.saleNumber3 == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice3 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.salePrice4) || stockInfo.saleNumber4 == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice4 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.salePrice5) || stockInfo.saleNumber5 == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice5 = GlobalConstants.FiveMarket_SpaceString;
                            // Levels 6 to 10 are handled pair by pair, quantity first and then
                            // price, which still keeps the rule that a quantity is settled before
                            // its price.
                            if (String.IsNullOrEmpty(stockInfo.saleNumber6)) stockInfo.saleNumber6 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.salePrice6) || stockInfo.saleNumber6 == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice6 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.saleNumber7)) stockInfo.saleNumber7 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.salePrice7) || stockInfo.saleNumber7 == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice7 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.saleNumber8)) stockInfo.saleNumber8 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.salePrice8) || stockInfo.saleNumber8 == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice8 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.saleNumber9)) stockInfo.saleNumber9 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.salePrice9) || stockInfo.saleNumber9 == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice9 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.saleNumber10)) stockInfo.saleNumber10 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.salePrice10) || stockInfo.saleNumber10 == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice10 = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // Five-level mode also blanks a quantity of "0", and that in turn
                            // blanks its price on the lines below.
                            if (String.IsNullOrEmpty(stockInfo.saleNumber) || stockInfo.saleNumber == "0") stockInfo.saleNumber = GlobalConstants.FiveMarket_SpaceString;
                            // Each of levels 1 to 5 is checked the same way: empty text or a
                            // literal "0" both count as no quantity.
                            if (String.IsNullOrEmpty(stockInfo.saleNumber2) || stockInfo.saleNumber2 == "0") stockInfo.saleNumber2 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.saleNumber3) || stockInfo.saleNumber3 == "0") stockInfo.saleNumber3 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.saleNumber4) || stockInfo.saleNumber4 == "0") stockInfo.saleNumber4 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.saleNumber5) || stockInfo.saleNumber5 == "0") stockInfo.saleNumber5 = GlobalConstants.FiveMarket_SpaceString;
                            // Example: a level 1 quantity of "0" has become FiveMarket_SpaceString
                            // above, so this line then blanks a price such as 10.00 beside it.
                            if (String.IsNullOrEmpty(stockInfo.salePrice) || stockInfo.saleNumber == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.salePrice2) || stockInfo.saleNumber2 == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice2 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.salePrice3) || stockInfo.saleNumber3 == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice3 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.salePrice4) || stockInfo.saleNumber4 == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice4 = GlobalConstants.FiveMarket_SpaceString;
                            // Five-level blanking never touches stockInfo levels 6 to 10.
                            if (String.IsNullOrEmpty(stockInfo.salePrice5) || stockInfo.saleNumber5 == GlobalConstants.FiveMarket_SpaceString) stockInfo.salePrice5 = GlobalConstants.FiveMarket_SpaceString;
                        }
                    }
                }

                // This runs whether or not the sell side was rebuilt. marketData always leaves
                // with stockInfo's sell levels, which are the earlier ones when the quote had no
                // sell quantity or another type. Levels 6 to 10 are copied back only in ten-level
                // mode; in five-level mode marketData keeps its own values there.
                marketData.saleNumber = stockInfo.saleNumber;
                marketData.saleNumber2 = stockInfo.saleNumber2;
                marketData.saleNumber3 = stockInfo.saleNumber3;
                marketData.saleNumber4 = stockInfo.saleNumber4;
                marketData.saleNumber5 = stockInfo.saleNumber5;
                marketData.salePrice = stockInfo.salePrice;
                marketData.salePrice2 = stockInfo.salePrice2;
                marketData.salePrice3 = stockInfo.salePrice3;
                marketData.salePrice4 = stockInfo.salePrice4;
                marketData.salePrice5 = stockInfo.salePrice5;
                if (isStockHK)
                {
                    // From here on, marketData's sell fields hold display strings, which may be
                    // flagged or FiveMarket_SpaceString, not raw quote values.
                    marketData.saleNumber6 = stockInfo.saleNumber6;
                    marketData.saleNumber7 = stockInfo.saleNumber7;
                    marketData.saleNumber8 = stockInfo.saleNumber8;
                    marketData.saleNumber9 = stockInfo.saleNumber9;
                    marketData.saleNumber10 = stockInfo.saleNumber10;
                    marketData.salePrice6 = stockInfo.salePrice6;
                    marketData.salePrice7 = stockInfo.salePrice7;
                    marketData.salePrice8 = stockInfo.salePrice8;
                    marketData.salePrice9 = stockInfo.salePrice9;
                    marketData.salePrice10 = stockInfo.salePrice10;
                }

                // This block is entered when the visible or hidden bid quantity is positive.
                // Otherwise the buy levels stay as they were but are still written back.
                if (buyNumber_int > 0 || hideBuyNumber_int > 0)
                {
                    // Quote types outside "X", "Z" and "2" leave the buy levels unchanged.
                    if (marketData.type == "X" || marketData.type == "Z" || marketData.type == "2")
                    {

                        // salePrice_Money was read from the quote before the writeback replaced
                        // marketData.salePrice, so this tests the quote's best ask. A hidden bid
                        // is merged when its quantity is positive and either the best ask parses
                        // to zero or the hidden price is below it.
                        if (hideBuyNumber_int > 0 && (salePrice_Money == decimal.Zero || hideBuyPrice_Money < salePrice_Money))
                        {
                            //要重新排价格
                            #region 买
                            if (hideBuyPrice_Money > buyPrice_Money)
                            {
                                // The hidden bid is above the best bid. Every market level moves
                                // down one slot, the last drops off, and slot 1 is not written
                                // here.
                                stockInfo.buyNumber2 = marketData.buyNumber;
                                stockInfo.buyNumber3 = marketData.buyNumber2;
                                stockInfo.buyNumber4 = marketData.buyNumber3;
                                stockInfo.buyNumber5 = marketData.buyNumber4;
                                // Prices shift with the same offset as quantities, so every slot
                                // keeps a matching pair.
                                stockInfo.buyPrice2 = marketData.buyPrice;
                                stockInfo.buyPrice3 = marketData.buyPrice2;
                                stockInfo.buyPrice4 = marketData.buyPrice3;
                                stockInfo.buyPrice5 = marketData.buyPrice4;
                                // Levels 6 to 10 keep the one-step offset, so bid10 is the level
                                // dropped in ten-level mode.
                                if (isStockHK)
                                {
                                    stockInfo.buyNumber6 = marketData.buyNumber5;
                                    stockInfo.buyNumber7 = marketData.buyNumber6;
                                    stockInfo.buyNumber8 = marketData.buyNumber7;
                                    stockInfo.buyNumber9 = marketData.buyNumber8;
                                    stockInfo.buyNumber10 = marketData.buyNumber9;
                                    stockInfo.buyPrice6 = marketData.buyPrice5;
                                    stockInfo.buyPrice7 = marketData.buyPrice6;
                                    stockInfo.buyPrice8 = marketData.buyPrice7;
                                    stockInfo.buyPrice9 = marketData.buyPrice8;
                                    stockInfo.buyPrice10 = marketData.buyPrice9;
                                }
                            }
                            else if (hideBuyPrice_Money == buyPrice_Money)
                            {
                                // The hidden bid equals the best bid. Slots from 2 onward are
                                // copied one-to-one, and no slot gets the hidden quantity.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                                if (isStockHK)
                                {
                                    stockInfo.buyNumber6 = marketData.buyNumber6;
                                    stockInfo.buyNumber7 = marketData.buyNumber7;
                                    stockInfo.buyNumber8 = marketData.buyNumber8;
                                    stockInfo.buyNumber9 = marketData.buyNumber9;
                                    stockInfo.buyNumber10 = marketData.buyNumber10;
                                    stockInfo.buyPrice6 = marketData.buyPrice6;
                                    stockInfo.buyPrice7 = marketData.buyPrice7;
                                    stockInfo.buyPrice8 = marketData.buyPrice8;
                                    stockInfo.buyPrice9 = marketData.buyPrice9;
                                    stockInfo.buyPrice10 = marketData.buyPrice10;
                                }
                            }
                            else if (hideBuyPrice_Money > PaseDecimal(marketData.buyPrice2))
                            {
                                // The earlier tests failed, so the hidden bid lies strictly
                                // between bid1 and bid2. It takes slot 2, flagged with
                                // MARKET_HIDE_PRICE_FLAG, and market levels 2 onward shift down.
                                stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                                stockInfo.buyNumber3 = marketData.buyNumber2;
                                stockInfo.buyNumber4 = marketData.buyNumber3;
                                stockInfo.buyNumber5 = marketData.buyNumber4;

                                // As on the sell side, the raw hidden price text follows the flag
                                // without dotLen formatting.
                                stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice3 = marketData.buyPrice2;
                                stockInfo.buyPrice4 = marketData.buyPrice3;
                                stockInfo.buyPrice5 = marketData.buyPrice4;
                                // Levels 6 to 10 continue the one-step offset, dropping bid10 in
                                // ten-level mode.
                                if (isStockHK)
                                {
                                    stockInfo.buyNumber6 = marketData.buyNumber5;
                                    stockInfo.buyNumber7 = marketData.buyNumber6;
                                    stockInfo.buyNumber8 = marketData.buyNumber7;
                                    stockInfo.buyNumber9 = marketData.buyNumber8;
                                    stockInfo.buyNumber10 = marketData.buyNumber9;
                                    stockInfo.buyPrice6 = marketData.buyPrice5;
                                    stockInfo.buyPrice7 = marketData.buyPrice6;
                                    stockInfo.buyPrice8 = marketData.buyPrice7;
                                    stockInfo.buyPrice9 = marketData.buyPrice8;
                                    stockInfo.buyPrice10 = marketData.buyPrice9;
                                }
                            }
                            else if (hideBuyPrice_Money == PaseDecimal(marketData.buyPrice2))
                            {
                                // The hidden bid equals bid2, so hidden and visible quantities are
                                // summed into one flagged slot. Example: 200 hidden plus 100 shown
                                // gives the flag followed by 300.
                                stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (PaseInt(marketData.hideBuyNumber) + PaseInt(marketData.buyNumber2)).ToString();
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                // The hidden price text stands in for bid2's own string, since the
                                // two are equal as numbers.
                                stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                                if (isStockHK)
                                {
                                    stockInfo.buyNumber6 = marketData.buyNumber6;
                                    stockInfo.buyNumber7 = marketData.buyNumber7;
                                    stockInfo.buyNumber8 = marketData.buyNumber8;
                                    stockInfo.buyNumber9 = marketData.buyNumber9;
                                    stockInfo.buyNumber10 = marketData.buyNumber10;
                                    stockInfo.buyPrice6 = marketData.buyPrice6;
                                    stockInfo.buyPrice7 = marketData.buyPrice7;
                                    stockInfo.buyPrice8 = marketData.buyPrice8;
                                    stockInfo.buyPrice9 = marketData.buyPrice9;
                                    stockInfo.buyPrice10 = marketData.buyPrice10;
                                }
                            }
                            else if (hideBuyPrice_Money > PaseDecimal(marketData.buyPrice3))
                            {
                                // The hidden bid is strictly between bid2 and bid3. It takes slot
                                // 3, and later levels shift down one.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                // Example: bids 10.00, 9.99 and 9.95 with a hidden bid at 9.97 put
                                // the hidden order in slot 3 and move 9.95 to slot 4.
                                stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                                stockInfo.buyNumber4 = marketData.buyNumber3;
                                stockInfo.buyNumber5 = marketData.buyNumber4;

                                // Slot 2 keeps the plain market level 2, because the hidden bid
                                // was neither above nor equal to bid2.
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice4 = marketData.buyPrice3;
                                stockInfo.buyPrice5 = marketData.buyPrice4;
                                if (isStockHK)
                                {
                                    stockInfo.buyNumber6 = marketData.buyNumber5;
                                    stockInfo.buyNumber7 = marketData.buyNumber6;
                                    stockInfo.buyNumber8 = marketData.buyNumber7;
                                    stockInfo.buyNumber9 = marketData.buyNumber8;
                                    stockInfo.buyNumber10 = marketData.buyNumber9;
                                    stockInfo.buyPrice6 = marketData.buyPrice5;
                                    stockInfo.buyPrice7 = marketData.buyPrice6;
                                    stockInfo.buyPrice8 = marketData.buyPrice7;
                                    stockInfo.buyPrice9 = marketData.buyPrice8;
                                    stockInfo.buyPrice10 = marketData.buyPrice9;
                                }
                            }
                            else if (hideBuyPrice_Money == PaseDecimal(marketData.buyPrice3))
                            {
                                // The hidden bid equals bid3, so the quantities are summed into
                                // slot 3.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                // Example: 50 hidden plus 150 visible at bid3 shows the flag
                                // followed by 200 in slot 3.
                                stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (PaseInt(marketData.hideBuyNumber) + PaseInt(marketData.buyNumber3)).ToString();
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                                if (isStockHK)
                                {
                                    stockInfo.buyNumber6 = marketData.buyNumber6;
                                    stockInfo.buyNumber7 = marketData.buyNumber7;
                                    stockInfo.buyNumber8 = marketData.buyNumber8;
                                    stockInfo.buyNumber9 = marketData.buyNumber9;
                                    stockInfo.buyNumber10 = marketData.buyNumber10;
                                    stockInfo.buyPrice6 = marketData.buyPrice6;
                                    stockInfo.buyPrice7 = marketData.buyPrice7;
                                    stockInfo.buyPrice8 = marketData.buyPrice8;
                                    stockInfo.buyPrice9 = marketData.buyPrice9;
                                    stockInfo.buyPrice10 = marketData.buyPrice10;
                                }
                            }
                            else if (hideBuyPrice_Money > PaseDecimal(marketData.buyPrice4))
                            {
                                // The hidden bid is strictly between bid3 and bid4. It takes slot
                                // 4.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                // Example: bids 10.00, 9.99, 9.98 and 9.90 with a hidden bid at
                                // 9.95 put the hidden order in slot 4 and move 9.90 to slot 5. In
                                // five-level mode bid5 is then dropped.
                                stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                                stockInfo.buyNumber5 = marketData.buyNumber4;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice5 = marketData.buyPrice4;
                                if (isStockHK)
                                {
                                    stockInfo.buyNumber6 = marketData.buyNumber5;
                                    stockInfo.buyNumber7 = marketData.buyNumber6;
                                    stockInfo.buyNumber8 = marketData.buyNumber7;
                                    stockInfo.buyNumber9 = marketData.buyNumber8;
                                    stockInfo.buyNumber10 = marketData.buyNumber9;
                                    stockInfo.buyPrice6 = marketData.buyPrice5;
                                    stockInfo.buyPrice7 = marketData.buyPrice6;
                                    stockInfo.buyPrice8 = marketData.buyPrice7;
                                    stockInfo.buyPrice9 = marketData.buyPrice8;
                                    stockInfo.buyPrice10 = marketData.buyPrice9;
                                }
                            }
                            else if (hideBuyPrice_Money == PaseDecimal(marketData.buyPrice4))
                            {
                                // The hidden bid equals bid4, so the quantities are summed into
                                // slot 4.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                // Example: 100 hidden plus 300 visible at bid4 shows the flag
                                // followed by 400 in slot 4.
                                stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (PaseInt(marketData.hideBuyNumber) + PaseInt(marketData.buyNumber4)).ToString();
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                                if (isStockHK)
                                {
                                    stockInfo.buyNumber6 = marketData.buyNumber6;
                                    stockInfo.buyNumber7 = marketData.buyNumber7;
                                    stockInfo.buyNumber8 = marketData.buyNumber8;
                                    stockInfo.buyNumber9 = marketData.buyNumber9;
                                    stockInfo.buyNumber10 = marketData.buyNumber10;
                                    stockInfo.buyPrice6 = marketData.buyPrice6;
                                    stockInfo.buyPrice7 = marketData.buyPrice7;
                                    stockInfo.buyPrice8 = marketData.buyPrice8;
                                    stockInfo.buyPrice9 = marketData.buyPrice9;
                                    stockInfo.buyPrice10 = marketData.buyPrice10;
                                }
                            }
                            else if (hideBuyPrice_Money > PaseDecimal(marketData.buyPrice5))
                            {
                                // The hidden bid is strictly between bid4 and bid5. It takes slot
                                // 5.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                // In five-level mode, bid5 has no slot left after this insertion
                                // and is not displayed. Ten-level mode moves it to slot 6.
                                stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                if (isStockHK)
                                {
                                    stockInfo.buyNumber6 = marketData.buyNumber5;
                                    stockInfo.buyNumber7 = marketData.buyNumber6;
                                    stockInfo.buyNumber8 = marketData.buyNumber7;
                                    stockInfo.buyNumber9 = marketData.buyNumber8;
                                    stockInfo.buyNumber10 = marketData.buyNumber9;
                                    stockInfo.buyPrice6 = marketData.buyPrice5;
                                    stockInfo.buyPrice7 = marketData.buyPrice6;
                                    stockInfo.buyPrice8 = marketData.buyPrice7;
                                    stockInfo.buyPrice9 = marketData.buyPrice8;
                                    stockInfo.buyPrice10 = marketData.buyPrice9;
                                }
                            }
                            else if (hideBuyPrice_Money == PaseDecimal(marketData.buyPrice5))
                            {
                                // The hidden bid equals bid5, so the quantities are summed into
                                // slot 5.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                // Example: 20 hidden plus 80 visible at bid5 shows the flag
                                // followed by 100 in slot 5.
                                stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (PaseInt(marketData.hideBuyNumber) + PaseInt(marketData.buyNumber5)).ToString();
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                // No bid level is dropped here, because the hidden order joins an
                                // existing level instead of adding one.
                                stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                if (isStockHK)
                                {
                                    stockInfo.buyNumber6 = marketData.buyNumber6;
                                    stockInfo.buyNumber7 = marketData.buyNumber7;
                                    stockInfo.buyNumber8 = marketData.buyNumber8;
                                    stockInfo.buyNumber9 = marketData.buyNumber9;
                                    stockInfo.buyNumber10 = marketData.buyNumber10;
                                    stockInfo.buyPrice6 = marketData.buyPrice6;
                                    stockInfo.buyPrice7 = marketData.buyPrice7;
                                    stockInfo.buyPrice8 = marketData.buyPrice8;
                                    stockInfo.buyPrice9 = marketData.buyPrice9;
                                    stockInfo.buyPrice10 = marketData.buyPrice10;
                                }
                            }
                            else
                            {
                                // The hidden bid is below bid5. The visible levels are copied, and
                                // the hidden order fills the first slot, slot 1 included, whose
                                // market quantity parses to zero. If there is none, it is not
                                // shown.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                                if (hideBuyNumber_int > 0)
                                {
                                    // Slot 1 is chosen only when the market's own level 1 bid
                                    // quantity parses to zero.
                                    if (PaseInt(marketData.buyNumber) == 0)
                                    {
                                        // The parsed hidden values are appended here, unlike the
                                        // raw strings used in the branches above.
                                        stockInfo.buyNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber_int;
                                        // The parsed decimal is turned into text with its own
                                        // ToString, so dotLen is not applied to this price.
                                        stockInfo.buyPrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice_Money;
                                    }
                                    else if (PaseInt(marketData.buyNumber2) == 0)
                                    {
                                        // Slot 2 is used only when level 1 has a quantity. An
                                        // earlier empty level always wins.
                                        stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber_int;
                                        stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice_Money;
                                    }
                                    else if (PaseInt(marketData.buyNumber3) == 0)
                                    {
                                        stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber_int;
                                        stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice_Money;
                                    }
                                    else if (PaseInt(marketData.buyNumber4) == 0)
                                    {
                                        stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber_int;
                                        stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice_Money;
                                    }
                                    else if (PaseInt(marketData.buyNumber5) == 0)
                                    {
                                        stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber_int;
                                        stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice_Money;
                                    }
                                }
                                // The hidden bid is never placed beyond slot 5 in this branch,
                                // even in ten-level mode. Levels 6 to 10 copy across unchanged.
                                if (isStockHK)
                                {
                                    stockInfo.buyNumber6 = marketData.buyNumber6;
                                    stockInfo.buyNumber7 = marketData.buyNumber7;
                                    stockInfo.buyNumber8 = marketData.buyNumber8;
                                    stockInfo.buyNumber9 = marketData.buyNumber9;
                                    stockInfo.buyNumber10 = marketData.buyNumber10;
                                    stockInfo.buyPrice6 = marketData.buyPrice6;
                                    stockInfo.buyPrice7 = marketData.buyPrice7;
                                    stockInfo.buyPrice8 = marketData.buyPrice8;
                                    stockInfo.buyPrice9 = marketData.buyPrice9;
                                    stockInfo.buyPrice10 = marketData.buyPrice10;
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            //是港股的才重新排列，其他的不用管
                            if (isStockHK)
                            {
                                // The bid walk starts from the raw bid1 text parsed as received,
                                // not from buyPrice_Money, which went through getMarketHideData.
                                decimal buyPrice = PaseDecimal(marketData.buyPrice);
                                // The buy walk passes false to getMinPriceChange throughout, and
                                // the sell walk passes true.
                                decimal jiaGeCha = getMinPriceChange(buyPrice, stockInfo, false);
                                // nextPrice is the next bid level still waiting to be placed. It
                                // is compared with one tick below the current price on every pass.
                                decimal nextPrice = PaseDecimal(marketData.buyPrice2);
                                // Both indexes start at 2 because the walk never writes slot 1.
                                int newIndex = 2;
                                int oldIndex = 2;
                                string data_buyNumber = "";
                                string data_Price = "";
                                // A level 2 bid of zero or below counts as no level 2, and the
                                // whole range from slot 2 goes to buqiStockHKData.
                                if (nextPrice > decimal.Zero)
                                {
                                    // Mirror of the sell-side walk, stepping down one tick per
                                    // slot from the best bid. newIndex equals i, and oldIndex
                                    // counts the market levels used. Example: if the tick is 0.01,
                                    // bid1 is 10.00 and bid2 is 9.98, then slot 2 becomes quantity
                                    // 0 at 9.99 and slot 3 takes market level 2. Exact equality
                                    // applies here as well, so an off-grid bid level is stepped
                                    // over.
                                    for (int i = 2; i <= 10; i++)
                                    {
                                        //如果当前价格减去差价，正好等于下一档的价格，则将下一档数据拷贝过来
                                        if (buyPrice - jiaGeCha == nextPrice)
                                        {
                                            #region 获取数据写入
                                            // After copying market level oldIndex, buyPrice jumps
                                            // to that level's price and nextPrice to the level
                                            // below it.
                                            if (oldIndex == 2)
                                            {
                                                // In the 10.00 and 9.98 example, this copy runs on
                                                // the second pass and places bid2 in slot 3.
                                                data_buyNumber = marketData.buyNumber2;
                                                data_Price = marketData.buyPrice2;
                                                buyPrice = PaseDecimal(marketData.buyPrice2);
                                                // The step is looked up again at the copied bid's
                                                // own price.
                                                jiaGeCha = getMinPriceChange(buyPrice, stockInfo, false);
                                                // If bid3 is missing or parses to zero or below, the
                                                // walk ends right after this copy.
                                                nextPrice = PaseDecimal(marketData.buyPrice3);
                                            }
                                            else if (oldIndex == 3)
                                            {
                                                data_buyNumber = marketData.buyNumber3;
                                                data_Price = marketData.buyPrice3;
                                                buyPrice = PaseDecimal(marketData.buyPrice3);
                                                jiaGeCha = getMinPriceChange(buyPrice, stockInfo, false);
                                                nextPrice = PaseDecimal(marketData.buyPrice4);
                                            }
                                            else if (oldIndex == 4)
                                            {
                                                data_buyNumber = marketData.buyNumber4;
                                                data_Price = marketData.buyPrice4;
                                                buyPrice = PaseDecimal(marketData.buyPrice4);
                                                jiaGeCha = getMinPriceChange(buyPrice, stockInfo, false);
                                                nextPrice = PaseDecimal(marketData.buyPrice5);
                                            }
                                            else if (oldIndex == 5)
                                            {
                                                data_buyNumber = marketData.buyNumber5;
                                                data_Price = marketData.buyPrice5;
                                                buyPrice = PaseDecimal(marketData.buyPrice5);
                                                jiaGeCha = getMinPriceChange(buyPrice, stockInfo, false);
                                                nextPrice = PaseDecimal(marketData.buyPrice6);
                                            }
                                            else if (oldIndex == 6)
                                            {
                                                data_buyNumber = marketData.buyNumber6;
                                                data_Price = marketData.buyPrice6;
                                                buyPrice = PaseDecimal(marketData.buyPrice6);
                                                jiaGeCha = getMinPriceChange(buyPrice, stockInfo, false);
                                                nextPrice = PaseDecimal(marketData.buyPrice7);
                                            }
                                            else if (oldIndex == 7)
                                            {
                                                data_buyNumber = marketData.buyNumber7;
                                                data_Price = marketData.buyPrice7;
                                                buyPrice = PaseDecimal(marketData.buyPrice7);
                                                jiaGeCha = getMinPriceChange(buyPrice, stockInfo, false);
                                                nextPrice = PaseDecimal(marketData.buyPrice8);
                                            }
                                            else if (oldIndex == 8)
                                            {
                                                data_buyNumber = marketData.buyNumber8;
                                                data_Price = marketData.buyPrice8;
                                                buyPrice = PaseDecimal(marketData.buyPrice8);
                                                jiaGeCha = getMinPriceChange(buyPrice, stockInfo, false);
                                                nextPrice = PaseDecimal(marketData.buyPrice9);
                                            }
                                            else if (oldIndex == 9)
                                            {
                                                data_buyNumber = marketData.buyNumber9;
                                                data_Price = marketData.buyPrice9;
                                                buyPrice = PaseDecimal(marketData.buyPrice9);
                                                jiaGeCha = getMinPriceChange(buyPrice, stockInfo, false);
                                                // bid10 becomes the target. It can be placed only if
                                                // no empty ticks came before it.
                                                nextPrice = PaseDecimal(marketData.buyPrice10);
                                            }
                                            else if (oldIndex == 10)
                                            {
                                                // oldIndex can be 10 only on the final pass, so
                                                // nothing further needs to be prepared.
                                                data_buyNumber = marketData.buyNumber10;
                                                // nextPrice still holds bid10's positive price, so
                                                // the test after the copy does not call
                                                // buqiStockHKData, and the loop simply ends.
                                                data_Price = marketData.buyPrice10;
                                            }

                                            // newIndex runs ahead of oldIndex by the number of
                                            // empty ticks inserted so far.
                                            if (newIndex == 2)
                                            {
                                                // Example: with no gaps, bid level n lands in slot
                                                // n, and the two indexes never separate.
                                                stockInfo.buyNumber2 = data_buyNumber;
                                                stockInfo.buyPrice2 = data_Price;
                                            }
                                            else if (newIndex == 3)
                                            {
                                                stockInfo.buyNumber3 = data_buyNumber;
                                                stockInfo.buyPrice3 = data_Price;
                                            }
                                            else if (newIndex == 4)
                                            {
                                                stockInfo.buyNumber4 = data_buyNumber;
                                                stockInfo.buyPrice4 = data_Price;
                                            }
                                            else if (newIndex == 5)
                                            {
                                                stockInfo.buyNumber5 = data_buyNumber;
                                                stockInfo.buyPrice5 = data_Price;
                                            }
                                            else if (newIndex == 6)
                                            {
                                                stockInfo.buyNumber6 = data_buyNumber;
                                                stockInfo.buyPrice6 = data_Price;
                                            }
                                            else if (newIndex == 7)
                                            {
                                                stockInfo.buyNumber7 = data_buyNumber;
                                                stockInfo.buyPrice7 = data_Price;
                                            }
                                            else if (newIndex == 8)
                                            {
                                                stockInfo.buyNumber8 = data_buyNumber;
                                                stockInfo.buyPrice8 = data_Price;
                                            }
                                            else if (newIndex == 9)
                                            {
                                                stockInfo.buyNumber9 = data_buyNumber;
                                                stockInfo.buyPrice9 = data_Price;
                                            }
                                            else if (newIndex == 10)
                                            {
                                                stockInfo.buyNumber10 = data_buyNumber;
                                                stockInfo.buyPrice10 = data_Price;
                                            }
                                            #endregion
                                            // Both indexes advance, and continue skips the bottom
                                            // increment, so a copied level uses exactly one slot.
                                            oldIndex++;
                                            newIndex++;
                                            // The level below is missing. The rest is handed to
                                            // buqiStockHKData with 1 on the buy side and the last
                                            // copied price, and the walk ends.
                                            if (nextPrice <= decimal.Zero)
                                            {
                                                // newIndex already names the first unfilled slot. It
                                                // is 11 when slot 10 was just filled.
                                                buqiStockHKData(stockInfo, 1, buyPrice, newIndex);
                                                break;
                                            }
                                            // Skipping the bottom of the loop stops buyPrice from
                                            // being lowered a second time after it was set to the
                                            // copied level's price.
                                            continue;
                                        }
                                        else
                                        {
                                            // An empty tick shows quantity "0" at one tick below
                                            // the current price, formatted to dotLen decimals. It
                                            // stays visible, because ten-level blanking ignores
                                            // "0".
                                            if (newIndex == 2)
                                            {
                                                stockInfo.buyNumber2 = "0";
                                                // Example: with buyPrice 10.00, a step of 0.01 and
                                                // dotLen 2, this writes 9.99.
                                                stockInfo.buyPrice2 = getFormatMoney((buyPrice - jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 3)
                                            {
                                                stockInfo.buyNumber3 = "0";
                                                stockInfo.buyPrice3 = getFormatMoney((buyPrice - jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 4)
                                            {
                                                stockInfo.buyNumber4 = "0";
                                                stockInfo.buyPrice4 = getFormatMoney((buyPrice - jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 5)
                                            {
                                                stockInfo.buyNumber5 = "0";
                                                stockInfo.buyPrice5 = getFormatMoney((buyPrice - jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 6)
                                            {
                                                stockInfo.buyNumber6 = "0";
                                                stockInfo.buyPrice6 = getFormatMoney((buyPrice - jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 7)
                                            {
                                                stockInfo.buyNumber7 = "0";
                                                stockInfo.buyPrice7 = getFormatMoney((buyPrice - jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 8)
                                            {
                                                stockInfo.buyNumber8 = "0";
                                                stockInfo.buyPrice8 = getFormatMoney((buyPrice - jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 9)
                                            {
                                                stockInfo.buyNumber9 = "0";
                                                stockInfo.buyPrice9 = getFormatMoney((buyPrice - jiaGeCha).ToString(), dotLen);
                                            }
                                            else if (newIndex == 10)
                                            {
                                                stockInfo.buyNumber10 = "0";
                                                stockInfo.buyPrice10 = getFormatMoney((buyPrice - jiaGeCha).ToString(), dotLen);
                                            }
                                        }
                                        // Only the gap branch gets here. The slot and the price
                                        // each move one step lower.
                                        newIndex++;
                                        // Successive gaps step down one tick each from the last
                                        // gap price, for example 9.99 and then 9.98.
                                        buyPrice = buyPrice - jiaGeCha;
                                        // The step is looked up again at the new lower price
                                        // before the next comparison.
                                        jiaGeCha = getMinPriceChange(buyPrice, stockInfo, false);
                                    }
                                }
                                else
                                {
                                    // With no second bid level, every slot from 2 on is produced
                                    // by buqiStockHKData, starting from the best bid.
                                    buqiStockHKData(stockInfo, 1, buyPrice, newIndex);
                                }
                            }
                            else
                            {
                                //非港股直接赋值
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                // Slot 1 is not written here, and five-level stocks get no tick
                                // gap filling.
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                            }
                        }

                        // Ten-level mode keeps "0" quantities of empty ticks visible. Each price
                        // depends on its quantity having been blanked first.
                        if (isStockHK)
                        {
                            // Slot 1 is tested first, because the slot 1 price test below depends
                            // on it.
                            if (String.IsNullOrEmpty(stockInfo.buyNumber)) stockInfo.buyNumber = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyNumber2)) stockInfo.buyNumber2 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyNumber3)) stockInfo.buyNumber3 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyNumber4)) stockInfo.buyNumber4 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyNumber5)) stockInfo.buyNumber5 = GlobalConstants.FiveMarket_SpaceString;
                            // A price whose quantity was just blanked is blanked too, even when
                            // its own text is not empty.
                            if (String.IsNullOrEmpty(stockInfo.buyPrice) || stockInfo.buyNumber == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyPrice2) || stockInfo.buyNumber2 == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice2 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyPrice3) || stockInfo.buyNumber3 == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice3 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyPrice4) || stockInfo.buyNumber4 == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice4 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyPrice5) || stockInfo.buyNumber5 == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice5 = GlobalConstants.FiveMarket_SpaceString;
                            // Levels 6 to 10 are handled pair by pair, quantity then price, which
                            // keeps the required order.
                            if (String.IsNullOrEmpty(stockInfo.buyNumber6)) stockInfo.buyNumber6 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyPrice6) || stockInfo.buyNumber6 == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice6 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyNumber7)) stockInfo.buyNumber7 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyPrice7) || stockInfo.buyNumber7 == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice7 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyNumber8)) stockInfo.buyNumber8 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyPrice8) || stockInfo.buyNumber8 == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice8 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyNumber9)) stockInfo.buyNumber9 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyPrice9) || stockInfo.buyNumber9 == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice9 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyNumber10)) stockInfo.buyNumber10 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyPrice10) || stockInfo.buyNumber10 == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice10 = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {

                            // Five-level mode blanks "0" quantities too, which then blanks their
                            // prices.
                            if (String.IsNullOrEmpty(stockInfo.buyNumber) || stockInfo.buyNumber == "0") stockInfo.buyNumber = GlobalConstants.FiveMarket_SpaceString;
                            // Each of levels 1 to 5 counts as empty when its text is empty or a
                            // literal "0".
                            if (String.IsNullOrEmpty(stockInfo.buyNumber2) || stockInfo.buyNumber2 == "0") stockInfo.buyNumber2 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyNumber3) || stockInfo.buyNumber3 == "0") stockInfo.buyNumber3 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyNumber4) || stockInfo.buyNumber4 == "0") stockInfo.buyNumber4 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyNumber5) || stockInfo.buyNumber5 == "0") stockInfo.buyNumber5 = GlobalConstants.FiveMarket_SpaceString;
                            // Example: a bid quantity of "0" has become FiveMarket_SpaceString
                            // above, so a price such as 9.99 beside it is blanked here.
                            if (String.IsNullOrEmpty(stockInfo.buyPrice) || stockInfo.buyNumber == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyPrice2) || stockInfo.buyNumber2 == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice2 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyPrice3) || stockInfo.buyNumber3 == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice3 = GlobalConstants.FiveMarket_SpaceString;
                            if (String.IsNullOrEmpty(stockInfo.buyPrice4) || stockInfo.buyNumber4 == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice4 = GlobalConstants.FiveMarket_SpaceString;
                            // Five-level blanking never touches stockInfo buy levels 6 to 10.
                            if (String.IsNullOrEmpty(stockInfo.buyPrice5) || stockInfo.buyNumber5 == GlobalConstants.FiveMarket_SpaceString) stockInfo.buyPrice5 = GlobalConstants.FiveMarket_SpaceString;
                        }
                    }
                }
                // This always runs, so marketData leaves with stockInfo's buy levels even when
                // this quote did not rebuild them. Levels 6 to 10 are written back only in
                // ten-level mode.
                marketData.buyNumber = stockInfo.buyNumber;
                marketData.buyNumber2 = stockInfo.buyNumber2;
                marketData.buyNumber3 = stockInfo.buyNumber3;
                marketData.buyNumber4 = stockInfo.buyNumber4;
                marketData.buyNumber5 = stockInfo.buyNumber5;
                marketData.buyPrice = stockInfo.buyPrice;
                marketData.buyPrice2 = stockInfo.buyPrice2;
                marketData.buyPrice3 = stockInfo.buyPrice3;
                marketData.buyPrice4 = stockInfo.buyPrice4;
                marketData.buyPrice5 = stockInfo.buyPrice5;
                if (isStockHK)
                {
                    // From here on, marketData's buy fields hold display strings, which may be
                    // flagged or FiveMarket_SpaceString, not raw quote values.
                    marketData.buyNumber6 = stockInfo.buyNumber6;
                    marketData.buyNumber7 = stockInfo.buyNumber7;
                    marketData.buyNumber8 = stockInfo.buyNumber8;
                    marketData.buyNumber9 = stockInfo.buyNumber9;
                    marketData.buyNumber10 = stockInfo.buyNumber10;
                    marketData.buyPrice6 = stockInfo.buyPrice6;
                    marketData.buyPrice7 = stockInfo.buyPrice7;
                    marketData.buyPrice8 = stockInfo.buyPrice8;
                    marketData.buyPrice9 = stockInfo.buyPrice9;
                    marketData.buyPrice10 = stockInfo.buyPrice10;
                }

                // When MainStockInfo is set, it receives the levels only after both sides and both
                // writebacks are complete.
                if (stockInfo.MainStockInfo != null) stockInfo.MainStockInfo.UpdateMultiLevel(stockInfo);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed. Fields written before the failure stay, so
                // one side may be updated while the other is not.
                logException(ex);
            }

        }
    }
}
