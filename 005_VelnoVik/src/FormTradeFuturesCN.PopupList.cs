/*
 * Merges a second, separately reported quote (the hide* fields of marketData) into the five-level
 * sell and buy depth held in stockInfo, and copies the result into the popUpListSale and
 * popUpListBuy rows shown in the form. For each side, the method parses level 1 and the hide price
 * and quantity. It then walks the five levels in price order to find where the hide quote falls:
 * before a level, on a level, or past level 5. Entries that come from the hide quote are prefixed
 * with GlobalConstants.MARKET_HIDE_PRICE_FLAG. updateFollowPrice runs after both sides are done.
 */
using System;
using WeifenLuo.WinFormsUI.Docking;

using BaseLib;
using CommonClassLib;
using TelnoRio.Common;


namespace VelnoVik
{
    public partial class FormTradeFuturesCN : DummyDoc, FormInterface
    {
        #region  閺囧瓨鏌婂▎鈩冨芳閸忣剚鏌熸?
        /// <summary>
        /// 閺囧瓨鏌婇崟锟犳箛缂冾喖寮懞鍌滃仯
        /// </summary>		
        public void updatePopupList(StockInfo stockInfo, MarketInfo marketData)
        {
            // Every step sits in one try block. A throw part-way through leaves stockInfo and the
            // popup rows partly rewritten, and updateFollowPrice at the end is then skipped.
            try
            {
                // The method only proceeds when both inputs exist and stockInfo is flagged for
                // display. In every other case nothing is changed, including the popup rows.
                if (stockInfo == null || marketData == null || stockInfo.displayFlag == false) return;
                // These decimals and ints are used only for comparisons. The text that is stored
                // and displayed is always taken from the raw string fields of marketData, never
                // from these parsed values.
                decimal salePrice;
                decimal buyPrice;
                int saleNumber;
                int buyNumber; decimal hideSalePrice;
                decimal hideBuyPrice;
                int hideSaleNumber;
                int hideBuyNumber;
                //閺€璺哄煂鐏忕晫鏁ら幋鏍ㄥ閺€鍛厴
                salePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.salePrice));
                // Level-1 fields are passed through getMarketHideData before parsing. The hide
                // fields below are parsed directly.
                buyPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.buyPrice));
                saleNumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.saleNumber));
                buyNumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.buyNumber));
                // hideSalePrice and hideSaleNumber (with their buy counterparts) decide whether a
                // merge happens and where. The string forms of the same fields are what get
                // written into stockInfo.
                hideSalePrice = GlobalFunctions.PaseDecimal(marketData.hideSalePrice);
                hideBuyPrice = GlobalFunctions.PaseDecimal(marketData.hideBuyPrice);
                hideSaleNumber = GlobalFunctions.PaseInt(marketData.hideSaleNumber);
                hideBuyNumber = GlobalFunctions.PaseInt(marketData.hideBuyNumber);
                // Index into the popup row arrays. It is reset to 0 before each side is filled, so
                // each side writes rows 0 to 4.
                int j = 0;
                // The sell side is processed only if level 1 or the hide quote has a positive
                // quantity. Otherwise popUpListSale keeps whatever rows it held from an earlier
                // call.
                if (saleNumber > 0 || hideSaleNumber > 0)
                {
                    // Only these three type codes get depth processing. For any other type, this
                    // side of stockInfo and its popup rows are left as they were.
                    if (marketData.type == "X" || marketData.type == "Z"
                        || marketData.type == "2")
                    {
                        // Sell rows always start at index 0, whatever j held before.
                        j = 0;
                        // With a hide quantity, one of the ordered branches below positions the
                        // hide quote. The branch order assumes sell prices rise from level 1 to
                        // level 5, and the first comparison that holds wins.
                        if (hideSaleNumber > 0)
                        {
                            //閻楀牊婀伴幎濠勬畱
                            if (hideSalePrice < salePrice)
                            {
                                // Hide price is below level 1, so market levels 1 to 4 move down
                                // into stockInfo levels 2 to 5, and market level 5 drops off.
                                // Level 1 of stockInfo is not written here. Example: salePrice
                                // 10.0 and hide 9.9 puts market 10.0 at stockInfo level 2.
                                stockInfo.saleNumber2 = marketData.saleNumber;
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
                                // Hide price equals level 1, so levels 2 to 5 are copied
                                // unchanged. This branch adds no flag or summed quantity to level
                                // 1.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;

                            }
                            //閸愬秶鐖ｉ崑鍔奷ce2
                            else if (hideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice2))
                            {
                                // Reached only when the hide price is above level 1 but below
                                // level 2. The hide quote is inserted as level 2 with the flag
                                // prefix, and market levels 2 to 4 shift down to 3 to 5. Example:
                                // levels 10.0 and 10.2 with hide 10.1 give level 2 = flag + 10.1.
                                stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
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
                                // Hide price equals level 2, so that level shows the summed
                                // quantity under the flag. Example: hideSaleNumber "5" and
                                // saleNumber2 "8" give flag + "13". The price is flagged too, and
                                // levels 3 to 5 stay in place.
                                stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber2)).ToString();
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
                                // Hide price lies between levels 2 and 3 and is inserted as level
                                // 3. Example: levels 10.0, 10.2, 10.4 with hide 10.3 keep 10.2 at
                                // level 2, put flag + 10.3 at level 3, and move 10.4 to level 4.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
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
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                // Hide price equals level 3, so the hide and level-3 quantities
                                // are added and shown flagged at level 3. Levels 2, 4 and 5 are
                                // copied unchanged.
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
                                // Hide price lies between levels 3 and 4 and is inserted as level
                                // 4. Market level 4 moves to level 5, and market level 5 drops
                                // off.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                stockInfo.saleNumber5 = marketData.saleNumber4;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice5 = marketData.salePrice4;

                            }
                            else if (hideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice4))
                            {
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                // Hide price equals level 4, so the summed quantity is shown
                                // flagged at level 4. The other levels are copied unchanged.
                                stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber4)).ToString();
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice5 = marketData.salePrice5;

                            }
                            else if (hideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice5))
                            {
                                // Hide price lies between levels 4 and 5, so it replaces level 5
                                // and the market's level-5 quote is not shown.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;

                            }
                            else if (hideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice5))
                            {
                                // Hide price equals level 5, so the summed quantity is shown
                                // flagged at level 5.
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
                                // No comparison matched, for example a hide price above level 5.
                                // All market levels 2 to 5 are copied, and the hide quote can only
                                // be placed into an empty level below.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;

                                if (hideSaleNumber > 0)
                                {
                                    // The hide quote goes into the first level whose market
                                    // quantity parses to 0. If all five levels are filled, it is
                                    // not shown at all. Here the parsed int and decimal are
                                    // appended, not the raw strings, so the text is in their
                                    // default format.
                                    if (GlobalFunctions.PaseInt(marketData.saleNumber) == 0)
                                    {
                                        // This is the only place the method writes
                                        // stockInfo.saleNumber and salePrice. In every other path,
                                        // level 1 shows whatever those fields already hold.
                                        stockInfo.saleNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSaleNumber;
                                        stockInfo.salePrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideSalePrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber2) == 0)
                                    {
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
                            // Without a hide quantity, levels 2 to 5 are a plain copy of the
                            // market data.
                            stockInfo.saleNumber2 = marketData.saleNumber2;
                            stockInfo.saleNumber3 = marketData.saleNumber3;
                            stockInfo.saleNumber4 = marketData.saleNumber4;
                            stockInfo.saleNumber5 = marketData.saleNumber5;
                            stockInfo.salePrice2 = marketData.salePrice2;
                            stockInfo.salePrice3 = marketData.salePrice3;
                            stockInfo.salePrice4 = marketData.salePrice4;
                            stockInfo.salePrice5 = marketData.salePrice5;
                        }

                        // Sell rows are filled from level 5 down to level 1, so the lowest sell
                        // level ends up at row 4. A level whose price, after getMarketHideData,
                        // tests as null is shown as FiveMarket_SpaceString. Otherwise the stored
                        // text, flag included, goes into the row.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice5)))
                            popUpListSale[j].price = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListSale[j].price = stockInfo.salePrice5;
                        // A quantity that parses to 0 is shown blank, independent of whether its
                        // price is blank.
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber5)) == 0)
                            popUpListSale[j].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListSale[j].quantity = stockInfo.saleNumber5;
                        // Five rows are written per side, at indices 0 to 4, so popUpListSale
                        // needs at least five entries.
                        j++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice4)))
                            popUpListSale[j].price = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListSale[j].price = stockInfo.salePrice4;
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber4)) == 0)
                            popUpListSale[j].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListSale[j].quantity = stockInfo.saleNumber4;
                        j++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice3)))
                            popUpListSale[j].price = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListSale[j].price = stockInfo.salePrice3;
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber3)) == 0)
                            popUpListSale[j].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListSale[j].quantity = stockInfo.saleNumber3;
                        j++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice2)))
                            popUpListSale[j].price = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListSale[j].price = stockInfo.salePrice2;
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber2)) == 0)
                            popUpListSale[j].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListSale[j].quantity = stockInfo.saleNumber2;
                        j++;
                        // Row 4 takes level 1 from stockInfo. That value was refreshed by this
                        // method only in the empty-level-1 fallback.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice)))
                            popUpListSale[j].price = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListSale[j].price = stockInfo.salePrice;
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber)) == 0)
                            popUpListSale[j].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListSale[j].quantity = stockInfo.saleNumber;
                    }
                }
                j++; j++;
                //buy閹枫儵鈧﹥顨栫痪顖滄畱濮?
                if (buyNumber > 0 || hideBuyNumber > 0)
                {
                    // The buy side uses the same three type codes. Other types leave the buy depth
                    // and popUpListBuy untouched.
                    if (marketData.type == "X" || marketData.type == "Z"
                        || marketData.type == "2")
                    {
                        j = 0;
                        // Mirror of the sell merge. Buy prices are treated as falling from level 1
                        // to level 5, so the comparisons use greater-than where the sell side uses
                        // less-than.
                        if (hideBuyNumber > 0)
                        {
                            //閻楀牊婀伴幎濠勬畱
                            if (hideBuyPrice > buyPrice)
                            {
                                // Hide bid is above level 1, so market levels 1 to 4 shift into
                                // stockInfo levels 2 to 5. Example: buyPrice 9.8 and hide 9.9 move
                                // 9.8 to level 2. Level 1 of stockInfo is not written here.
                                stockInfo.buyNumber2 = marketData.buyNumber;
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
                                // Hide bid equals level 1, so levels 2 to 5 are copied without
                                // change.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;

                            }
                            //閸愬秶鐖ｉ崑鍔奷ce2
                            else if (hideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice2))
                            {
                                // Hide bid lies between levels 1 and 2 and is inserted flagged as
                                // level 2. Example: levels 9.8 and 9.6 with hide 9.7 give level 2
                                // = flag + 9.7 and level 3 = 9.6.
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
                                // Hide bid equals level 2, so the quantities are summed under the
                                // flag. Example: hide "4" plus buyNumber2 "6" gives flag + "10".
                                stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber2)).ToString();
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
                                // Hide bid lies between levels 2 and 3 and becomes level 3, with
                                // market levels 3 and 4 shifted down.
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
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                // Hide bid equals level 3, so the summed quantity is shown at
                                // level 3.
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
                                // Hide bid lies between levels 3 and 4 and becomes level 4. Market
                                // level 5 drops off.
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
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                // Hide bid equals level 4, so the summed quantity is shown at
                                // level 4.
                                stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber4)).ToString();
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice5 = marketData.buyPrice5;

                            }
                            else if (hideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice5))
                            {
                                // Hide bid lies between levels 4 and 5 and replaces level 5.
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
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                // Hide bid equals level 5, so the summed quantity is shown at
                                // level 5.
                                stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber5)).ToString();
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;

                            }
                            else
                            {
                                // No comparison matched, for example a hide bid below level 5. The
                                // market levels are copied, and the hide quote goes only into an
                                // empty level.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;

                                if (hideBuyNumber > 0)
                                {
                                    // The first level whose market quantity parses to 0 takes the
                                    // hide quote, written from the parsed values. If all five
                                    // levels are filled, the hide quote is dropped.
                                    if (GlobalFunctions.PaseInt(marketData.buyNumber) == 0)
                                    {
                                        // This is the only write to stockInfo.buyNumber and
                                        // buyPrice in this method.
                                        stockInfo.buyNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyNumber;
                                        stockInfo.buyPrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBuyPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber2) == 0)
                                    {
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
                            // No hide bid, so buy levels 2 to 5 are a plain copy.
                            stockInfo.buyNumber2 = marketData.buyNumber2;
                            stockInfo.buyNumber3 = marketData.buyNumber3;
                            stockInfo.buyNumber4 = marketData.buyNumber4;
                            stockInfo.buyNumber5 = marketData.buyNumber5;
                            stockInfo.buyPrice2 = marketData.buyPrice2;
                            stockInfo.buyPrice3 = marketData.buyPrice3;
                            stockInfo.buyPrice4 = marketData.buyPrice4;
                            stockInfo.buyPrice5 = marketData.buyPrice5;

                        }

                        // Buy rows run in the opposite order to sell rows. Level 1 is at row 0 and
                        // level 5 at row 4, with the same blank rules for null prices and zero
                        // quantities.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)))
                            popUpListBuy[j].price = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListBuy[j].price = stockInfo.buyPrice;
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber)) == 0)
                            popUpListBuy[j].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListBuy[j].quantity = stockInfo.buyNumber;
                        // popUpListBuy likewise needs at least five entries.
                        j++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice2)))
                            popUpListBuy[j].price = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListBuy[j].price = stockInfo.buyPrice2;
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber2)) == 0)
                            popUpListBuy[j].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListBuy[j].quantity = stockInfo.buyNumber2;
                        j++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice3)))
                            popUpListBuy[j].price = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListBuy[j].price = stockInfo.buyPrice3;
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber3)) == 0)
                            popUpListBuy[j].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListBuy[j].quantity = stockInfo.buyNumber3;
                        j++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice4)))
                            popUpListBuy[j].price = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListBuy[j].price = stockInfo.buyPrice4;
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber4)) == 0)
                            popUpListBuy[j].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListBuy[j].quantity = stockInfo.buyNumber4;
                        j++;
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice5)))
                            popUpListBuy[j].price = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListBuy[j].price = stockInfo.buyPrice5;
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber5)) == 0)
                            popUpListBuy[j].quantity = GlobalConstants.FiveMarket_SpaceString;
                        else
                            popUpListBuy[j].quantity = stockInfo.buyNumber5;
                    }
                }
                // Runs after both sides, even when neither side was refreshed because of the
                // quantity or type checks.
                updateFollowPrice();
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so the caller gets no sign that the
                // update stopped part-way.
                GlobalFunctions.logException(e);
            }
        }
        #endregion
    }
}
