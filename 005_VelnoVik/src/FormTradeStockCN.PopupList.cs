/*
 * Turns one market update into the two five-row order-book lists that the trade window shows. Feed
 * levels are copied into stockInfo's per-level string fields. When a hidden order is present, its
 * volume is inserted at, or merged into, the level that matches its price, and those values are
 * marked with MARKET_HIDE_PRICE_FLAG. The stored strings are then formatted into popUpListSale and
 * popUpListBuy, using rows 0 to 4 of each. stockInfo is both where the merge is written and where
 * the lists are formatted from, so each side's merge must finish before that side is formatted.
 * updateFollowPrice runs last.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraLayout;
using CommonClassLib;
using BaseLib;



namespace VelnoVik
{
    /// <summary> 沪深京的交易窗口。 </summary>
    public partial class FormTradeStockCN : DummyDoc, FormInterface
    {
        /// <summary>
        /// Rebuilds the five-level ask and bid lists shown in the window from one market update and
        /// merges in hidden volume. When neither side qualifies it only refreshes the follow price
        /// at the end.
        /// </summary>
        public void updatePopupList(StockInfo stockInfo, MarketInfo marketData)
        {
            // The guard, both sides and updateFollowPrice share one try block. An exception on the
            // ask side therefore also skips the whole bid side and the follow-price refresh.
            try
            {
                // No update is applied when displayFlag is false, so hidden stocks keep their last
                // lists.
                if (stockInfo == null || marketData == null || stockInfo.displayFlag == false)
                {
                    // Returning here also skips updateFollowPrice, so a hidden or incomplete
                    // update leaves the follow price unrefreshed as well.
                    return;
                }
                // Level-1 values may already carry the hidden-price flag, so it is stripped before
                // parsing. The hidden fields below are parsed as they come.
                decimal tmpSalePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.salePrice));
                // The best bid and ask are parsed only so that the hidden prices can be compared
                // with them. The level-1 fields of stockInfo are not rewritten from these values.
                decimal tmpBuyPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.buyPrice));
                // These two parsed volumes, together with the hidden volumes below, decide whether
                // each side is rebuilt at all.
                int tmpSaleNumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.saleNumber));
                int tmpBuyNumber = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.buyNumber));

                // Hidden prices are parsed as decimal, so equality tests against feed levels
                // compare values rather than text. For example, "10.10" and "10.1" count as the
                // same level.
                decimal tmpHideSalePrice = GlobalFunctions.PaseDecimal(marketData.hideSalePrice);
                decimal tmpHideBuyPrice = GlobalFunctions.PaseDecimal(marketData.hideBuyPrice);
                // A hidden volume of 0 means there is no hidden order on that side. The hidden
                // price is then never compared, and the side takes the plain copy branch.
                int tmpHideSaleNumber = GlobalFunctions.PaseInt(marketData.hideSaleNumber);
                int tmpHideBuyNumber = GlobalFunctions.PaseInt(marketData.hideBuyNumber);
                // The number of decimal places is taken from the current price and used to format
                // every price in both lists.
                int dotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.currPrice));
                // rowIndex is shared by both fill blocks, but each block resets it to 0 before
                // writing its own list.
                int rowIndex = 0;
                // The ask side is rebuilt only when best-ask volume or hidden ask volume is
                // positive. Otherwise popUpListSale keeps the rows from the previous update.
                if (tmpSaleNumber > 0 || tmpHideSaleNumber > 0)//根据数据判断买卖档位数字的正确性
                {
                    // Only market types "X", "Z" and "2" are filled. Other types leave both lists
                    // as they were.
                    if ((marketData.type == "X") || (marketData.type == "Z") || (marketData.type == "2"))
                    {
                        #region 卖
                        // Ask rows are written at indexes 0 to 4 in the order level 5, 4, 3, 2, 1.
                        rowIndex = 0;
                        // The price tests below run in order, and each one is reached only when
                        // every earlier test failed. Given ask prices rising from level 1 to 5, a
                        // "less than level N" test therefore means "between level N-1 and level
                        // N".
                        if (tmpHideSaleNumber > 0)
                        {
                            // A hidden ask below the best ask is treated as ahead of the book.
                            // Feed levels 1 to 4 move down to display levels 2 to 5, and feed
                            // level 5 drops off. Display level 1 is not assigned in this branch.
                            if (tmpHideSalePrice < tmpSalePrice)
                            {                //a)	价格小于申卖价1：数量b
                                // Example: feed asks 10.00, 10.01, 10.02, 10.03, 10.04 with a
                                // hidden ask at 9.99. Display levels 2 to 5 become 10.00, 10.01,
                                // 10.02, 10.03, and 10.04 is not shown.
                                stockInfo.saleNumber2 = marketData.saleNumber;    //a)	价格小于申卖价1：数量b
                                stockInfo.saleNumber3 = marketData.saleNumber2;    //  i.	unit1=unit
                                stockInfo.saleNumber4 = marketData.saleNumber3;    // ii.	价格b=申卖价1
                                stockInfo.saleNumber5 = marketData.saleNumber4;    //iii.	数量b=（未显示量）
                                // Prices are copied as the feed's raw strings. Formatting happens
                                // only later, in the list-fill steps.
                                stockInfo.salePrice2 = marketData.salePrice;    //iv.	价格a用申卖价1，数量a用(未显示量)
                                stockInfo.salePrice3 = marketData.salePrice2;    //v.	价格f用申买价1，数量f用（未显示量）
                                stockInfo.salePrice4 = marketData.salePrice3;    //vi.	申卖价2=price
                                stockInfo.salePrice5 = marketData.salePrice4;    //vii.	申买价2=0
                            }
                            else if (tmpHideSalePrice == tmpSalePrice)
                            {//b)	价格等于 申卖价1：
                                // When the hidden price equals the best ask, levels 2 to 5 are
                                // copied as they are. The hidden volume is not added to any
                                // display level in this branch.
                                stockInfo.saleNumber2 = marketData.saleNumber2;    //  i.	unit1 = unit、目前1档卖价1，2、3、4档往后挪
                                stockInfo.saleNumber3 = marketData.saleNumber3;    // ii.	对应的抛值不变
                                stockInfo.saleNumber4 = marketData.saleNumber4;    //iii.	申卖量b=申卖量+未显示量
                                stockInfo.saleNumber5 = marketData.saleNumber5;    //iv.	申买b价=申买1
                                stockInfo.salePrice2 = marketData.salePrice2;    //v.	申卖价1，业务上往后挪，申卖2=申卖1
                                stockInfo.salePrice3 = marketData.salePrice3;    //vi.	申买卖档位和价对应的数量全部往后挪移
                                stockInfo.salePrice4 = marketData.salePrice4;    //vii.	申买1/申卖1价格数量有变化
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                            else if (tmpHideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice2))
                            {//c)	申卖1<价格<申买2
                                // A hidden ask strictly between levels 1 and 2 becomes its own
                                // flagged level 2. Old levels 2 to 4 shift to 3 to 5, and old
                                // level 5 is dropped.
                                stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber; //  i.	unit1=*(未显示量)
                                // Example: with asks 10.00 and 10.01, a hidden ask at 10.005
                                // becomes display level 2. Feed 10.01 moves to level 3. The
                                // flagged volume is the raw hideSaleNumber string, not the parsed
                                // value.
                                stockInfo.saleNumber3 = marketData.saleNumber2;     // ii.	申卖量b=------
                                stockInfo.saleNumber4 = marketData.saleNumber3;     //iii.	申买b价  =申买2
                                stockInfo.saleNumber5 = marketData.saleNumber4;     //iv.	后档位全部往后挪
                                stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice; //v.	申卖价2=*
                                stockInfo.salePrice3 = marketData.salePrice2;     //vi.	申卖价3=申卖2
                                stockInfo.salePrice4 = marketData.salePrice3;     //vii.	申卖价4=申卖3
                                stockInfo.salePrice5 = marketData.salePrice4;     //viii.	申卖5=申卖4
                            }
                            else if (tmpHideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice2))
                            {//d)	价格=申买卖2：
                                // A hidden price equal to level 2 merges the volumes into one
                                // flagged figure. For example, hidden 300 plus level-2 volume 500
                                // gives the flag followed by "800", shown at the hidden price.
                                stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber2)).ToString();//  i.	unit1=unit2+*
                                // No new level is inserted in this case, so levels 3 to 5 keep
                                // their own feed values.
                                stockInfo.saleNumber3 = marketData.saleNumber3;     // ii.	price2=price
                                stockInfo.saleNumber4 = marketData.saleNumber4;     //iii.	后档位全部往后挪
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice; //iv.	申卖价2=*
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                            else if (tmpHideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice3))
                            {//e)	申买2《价格《申买3：
                                // Example: asks 10.00, 10.01, 10.02, 10.03, 10.04 and a hidden ask
                                // at 10.015. The tests against level 1 and level 2 fail, and
                                // 10.015 is less than 10.02, so this branch runs. Display level 3
                                // becomes the flagged 10.015, level 4 takes 10.02, level 5 takes
                                // 10.03, and 10.04 drops off.
                                stockInfo.saleNumber2 = marketData.saleNumber2;     //  i.	申买卖1价格均为原来对应价格
                                stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;  // ii.	unit2=*
                                stockInfo.saleNumber4 = marketData.saleNumber3;     //iii.	申卖2价 = price
                                stockInfo.saleNumber5 = marketData.saleNumber4;     //iv.	申买3价=申卖2；档位往后挪
                                stockInfo.salePrice2 = marketData.salePrice2;         //  ii.	对应的抛值不变
                                stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;     //v.	申卖2=申卖价格
                                stockInfo.salePrice4 = marketData.salePrice3;    //vi.	申卖3=申卖2；
                                stockInfo.salePrice5 = marketData.salePrice4;    //viI.	申卖1抛值不变*
                            }
                            else if (tmpHideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice3))
                            {//f)	价格=申买卖3：
                                stockInfo.saleNumber2 = marketData.saleNumber2;     //  i.	申买卖12价格均为原来对应价格
                                // Example: a hidden volume of 200 at the level-3 price, with feed
                                // level-3 volume 500, gives the flag followed by "700" at level 3.
                                stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber3)).ToString();    // ii.	unit3=unit3+*
                                stockInfo.saleNumber4 = marketData.saleNumber4;     //iii.	申买3=申卖3
                                stockInfo.saleNumber5 = marketData.saleNumber5;     //iv.	申买4=申卖4
                                stockInfo.salePrice2 = marketData.salePrice2;         //  ii.	对应的抛值不变
                                stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;    //v.	申卖2=申卖价格
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                            else if (tmpHideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice4))
                            {//g)	申买3《价格《申买4：
                                stockInfo.saleNumber2 = marketData.saleNumber2;     //  i.	申买卖123价格均为原来对应价格
                                stockInfo.saleNumber3 = marketData.saleNumber3;     // ii.	对应的抛值不变
                                // A hidden ask between levels 3 and 4 takes display level 4. Feed
                                // level 4 moves to 5, and feed level 5 is not shown.
                                stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;   //iii.	unit3=*
                                stockInfo.saleNumber5 = marketData.saleNumber4;     //iv.	申买4 = price
                                stockInfo.salePrice2 = marketData.salePrice2;         //v.	申买5=申卖3
                                stockInfo.salePrice3 = marketData.salePrice3;    //vi.	申卖1,2，3档价格数量不变
                                stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;    //vii.	申卖4=申卖价格
                                stockInfo.salePrice5 = marketData.salePrice4;    //viii.	申卖5=申卖4
                            }
                            else if (tmpHideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice4))
                            {//h)	价格=申买卖4：
                                stockInfo.saleNumber2 = marketData.saleNumber2;     //  i.	申买卖123价格均为原来对应价格
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                // The level-4 volume becomes the flagged sum of the hidden and
                                // feed volumes, and the level-4 price becomes the flagged hidden
                                // price.
                                stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber4)).ToString();
                                stockInfo.saleNumber5 = marketData.saleNumber5;     //iv.	申买5=申卖4
                                stockInfo.salePrice2 = marketData.salePrice2;         //v.	申买5=申卖3
                                stockInfo.salePrice3 = marketData.salePrice3;    //vi.	申卖1,2，3档价格数量不变
                                stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;    //vii.	申卖4=申卖价格
                                stockInfo.salePrice5 = marketData.salePrice5;    //viii.	申卖5=申卖4
                            }
                            else if (tmpHideSalePrice < GlobalFunctions.PaseDecimal(marketData.salePrice5))
                            {//申买4《价格《申买5： i.	申买卖1234价格均为原来对应价格
                                // A hidden ask between levels 4 and 5 replaces display level 5, so
                                // feed level 5 is not shown at all. Levels 2 to 4 are unchanged.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;      // ii.	对应的抛值不变
                                stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;      //iii.	unit5=*
                                stockInfo.salePrice2 = marketData.salePrice2;          //iv.	申买5 = price
                                stockInfo.salePrice3 = marketData.salePrice3;     //  v.	申卖1-4档价格数量不变
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;     //vi.	申卖5=申卖价格
                            }
                            else if (tmpHideSalePrice == GlobalFunctions.PaseDecimal(marketData.salePrice5))
                            {//j)	价格=申买卖5：
                                stockInfo.saleNumber2 = marketData.saleNumber2;     //  i.	申买卖1234价格均为原来对应价格
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                // Merging at level 5 keeps all five feed prices in their places.
                                // Only level 5 gains the flag and the combined volume.
                                stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber5)).ToString();      //ii.	unit5=unit5+*
                                stockInfo.salePrice2 = marketData.salePrice2;          //iv.	申买5 = price
                                stockInfo.salePrice3 = marketData.salePrice3;     //  v.	申卖1-4档价格数量不变
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;     //vi.	申卖5=申卖价格
                            }
                            else
                            {
                                #region   i.	申卖买档位和价对应的数量保持不变，如果数量大于0，则按档位依次递增
                                // This fallback is reached when no earlier test matched, which,
                                // with ask prices rising from level 1 to 5, means the hidden price
                                // is above level 5. The plain copy comes first, so an empty-level
                                // slot found below overwrites only that one level.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;
                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                                // The hidden ask matches no level and lies past level 5. It takes
                                // the first level whose feed volume is 0, checked from 1 to 5. If
                                // all five have volume, it is not shown at all.
                                if (tmpHideSaleNumber > 0)
                                {
                                    // The zero tests read the feed volumes, not the stockInfo
                                    // copies, so the slot chosen depends only on this update.
                                    // Example: feed volumes 500, 300, 0, 0, 0 put the hidden ask
                                    // at display level 3.
                                    if (GlobalFunctions.PaseInt(marketData.saleNumber) == 0)
                                    {
                                        // Concatenating the flag with an int uses the number's
                                        // text. For example, a hidden volume of 300 becomes the
                                        // flag followed by "300". getMarketHideData is used below
                                        // to strip the flag again.
                                        stockInfo.saleNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideSaleNumber;
                                        // This is the only place in the method where stockInfo's
                                        // level-1 ask is written. The value is flagged, so the
                                        // fill step strips the flag with getMarketHideData before
                                        // its null test.
                                        stockInfo.salePrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideSalePrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber2) == 0)
                                    {
                                        // Here the parsed int and decimal are appended after the
                                        // flag. In cases c to j the raw hidden strings are used
                                        // instead.
                                        stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideSaleNumber;
                                        stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideSalePrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber3) == 0)
                                    {
                                        stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideSaleNumber;
                                        stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideSalePrice;
                                    }

                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber4) == 0)
                                    {
                                        stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideSaleNumber;
                                        stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideSalePrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber5) == 0)
                                    {
                                        stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideSaleNumber;
                                        stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideSalePrice;
                                    }

                                }
                                #endregion
                            }

                        }
                        else
                        {
                            // With no hidden ask, levels 2 to 5 are replaced with the feed values.
                            // This also clears any flagged value an earlier update had left in
                            // those four levels.
                            stockInfo.saleNumber2 = marketData.saleNumber2;
                            stockInfo.saleNumber3 = marketData.saleNumber3;
                            stockInfo.saleNumber4 = marketData.saleNumber4;
                            stockInfo.saleNumber5 = marketData.saleNumber5;
                            stockInfo.salePrice2 = marketData.salePrice2;
                            stockInfo.salePrice3 = marketData.salePrice3;
                            stockInfo.salePrice4 = marketData.salePrice4;
                            stockInfo.salePrice5 = marketData.salePrice5;
                        }
                        // The ask list is filled from level 5 down to level 1. Row 0 holds the
                        // highest ask and the last row holds the best ask, so the best ask sits
                        // next to the bids.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice5)))
                        {
                            // The flag is stripped before the null test, so a flagged but
                            // otherwise empty price still shows as blank.
                            popUpListSale[rowIndex].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // getFormatMoney receives the stored string, which may carry the flag,
                            // and formats it with dotLen decimals.
                            popUpListSale[rowIndex].price = GlobalFunctions.getFormatMoney(stockInfo.salePrice5, dotLen);
                        }

                        // A zero or unparsable volume is shown as the blank string rather than
                        // "0".
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber5)) == 0)
                        {
                            // FiveMarket_SpaceString is used for both blank prices and blank
                            // quantities, so an empty level shows as a blank row rather than as
                            // zeros.
                            popUpListSale[rowIndex].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // FormatStockCNMarketQuantity receives the stored string, flag
                            // included, together with stockInfo.
                            popUpListSale[rowIndex].quantity = GlobalFunctions.FormatStockCNMarketQuantity(stockInfo, stockInfo.saleNumber5);
                        }
                        // Each ask row is followed by an increment, so after this step row 1 is
                        // next and receives level 4.
                        ++rowIndex;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice4)))
                        {
                            popUpListSale[rowIndex].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // Row 1 shows level 4. Case g or h, or the fallback, may have placed a
                            // flagged hidden value here.
                            popUpListSale[rowIndex].price = GlobalFunctions.getFormatMoney(stockInfo.salePrice4, dotLen);
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber4)) == 0)
                        {
                            popUpListSale[rowIndex].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // Levels 2 to 5 all format their quantities through
                            // FormatStockCNMarketQuantity.
                            popUpListSale[rowIndex].quantity = GlobalFunctions.FormatStockCNMarketQuantity(stockInfo, stockInfo.saleNumber4);
                        }
                        ++rowIndex;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice3)))
                        {
                            popUpListSale[rowIndex].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // Row 2 shows level 3, the slot written by cases e and f for a hidden
                            // ask.
                            popUpListSale[rowIndex].price = GlobalFunctions.getFormatMoney(stockInfo.salePrice3, dotLen);
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber3)) == 0)
                        {
                            popUpListSale[rowIndex].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // The flag is kept in the value passed on, so a merged or hidden
                            // volume can still be told apart by the formatter.
                            popUpListSale[rowIndex].quantity = GlobalFunctions.FormatStockCNMarketQuantity(stockInfo, stockInfo.saleNumber3);
                        }
                        ++rowIndex;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice2)))
                        {
                            popUpListSale[rowIndex].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // Row 3 shows level 2, the slot written by cases c and d and by case
                            // a's shift of the feed best ask.
                            popUpListSale[rowIndex].price = GlobalFunctions.getFormatMoney(stockInfo.salePrice2, dotLen);
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber2)) == 0)
                        {
                            popUpListSale[rowIndex].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // After this step rowIndex is 4, the last ask row.
                            popUpListSale[rowIndex].quantity = GlobalFunctions.FormatStockCNMarketQuantity(stockInfo, stockInfo.saleNumber2);
                        }
                        ++rowIndex;

                        // Display level 1 comes from stockInfo. Outside the fallback branch this
                        // method leaves it as it was.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice)))
                        {
                            popUpListSale[rowIndex].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // Row 4, next to the bid list, shows level 1. Its price is formatted
                            // with the same dotLen as the deeper levels.
                            popUpListSale[rowIndex].price = GlobalFunctions.getFormatMoney(stockInfo.salePrice, dotLen);
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber)) == 0)
                        {
                            popUpListSale[rowIndex].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // The level-1 quantity is shown as stored, without
                            // FormatStockCNMarketQuantity, unlike levels 2 to 5.
                            popUpListSale[rowIndex].quantity = stockInfo.saleNumber;
                        }
                        #endregion
                    }
                }

                //买
                rowIndex++;      //留出一行不应填充的位子
                rowIndex++;

                // The bid side follows the same rule as the ask side. It is rebuilt only with
                // positive best-bid or hidden bid volume.
                if (tmpBuyNumber > 0 || tmpHideBuyNumber > 0)
                {
                    // The bid side uses the same type gate as the ask side, so both sides fill for
                    // the same market types.
                    if ((marketData.type == "X") || (marketData.type == "Z") || (marketData.type == "2"))
                    {
                        #region 买
                        // The bid list is a separate list, so its row index starts again at 0.
                        rowIndex = 0;
                        // Given bid prices falling from level 1 to 5, each "greater than level N"
                        // test means "between level N and level N-1", because the earlier tests
                        // have already failed. Example: bids 9.99, 9.98, 9.97, 9.96, 9.95 with a
                        // hidden bid at 9.975 skip the first four tests and land in case e.
                        if (tmpHideBuyNumber > 0)
                        {
                            // For bids a higher price is better, so every comparison is the
                            // reverse of the ask side. A hidden bid above the best bid pushes feed
                            // levels 1 to 4 down to display levels 2 to 5.
                            if (tmpHideBuyPrice > tmpBuyPrice)
                            {                //a)	价格大于申买价1：数量b
                                // Example: best bid 9.99 and a hidden bid at 10.00. Display levels
                                // 2 to 5 become 9.99, 9.98, 9.97, 9.96, and 9.95 is not shown.
                                stockInfo.buyNumber2 = marketData.buyNumber;    //a)	价格大于申买价1：数量b
                                stockInfo.buyNumber3 = marketData.buyNumber2;    //  i.	unit1=unit
                                stockInfo.buyNumber4 = marketData.buyNumber3;    // ii.	价格b=申买价1
                                stockInfo.buyNumber5 = marketData.buyNumber4;    //iii.	数量b=（未显示量）
                                stockInfo.buyPrice2 = marketData.buyPrice;    //iv.	价格a用申买价1，数量a用(未显示量)
                                stockInfo.buyPrice3 = marketData.buyPrice2;    //v.	价格f用申买价1，数量f用（未显示量）
                                stockInfo.buyPrice4 = marketData.buyPrice3;    //vi.	申卖价2=price
                                stockInfo.buyPrice5 = marketData.buyPrice4;    //vii.	申买价2=0
                            }
                            else if (tmpHideBuyPrice == tmpBuyPrice)
                            {//b)	价格等于 申买价1：
                                // When the hidden price equals the best bid, levels 2 to 5 are
                                // copied unchanged. The hidden volume is not added to any level in
                                // this branch.
                                stockInfo.buyNumber2 = marketData.buyNumber2;    //  i.	unit1 = unit、目前1档卖价1，2、3、4档往后挪
                                stockInfo.buyNumber3 = marketData.buyNumber3;    // ii.	对应的抛值不变
                                stockInfo.buyNumber4 = marketData.buyNumber4;    //iii.	申卖量b=申卖量+未显示量
                                stockInfo.buyNumber5 = marketData.buyNumber5;    //iv.	申买b价=申买1
                                stockInfo.buyPrice2 = marketData.buyPrice2;    //v.	申卖价1，业务上往后挪，申买2=申买1
                                stockInfo.buyPrice3 = marketData.buyPrice3;    //vi.	申买卖档位和价对应的数量全部往后挪移
                                stockInfo.buyPrice4 = marketData.buyPrice4;    //vii.	申买1/申买1价格数量有变化
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                            }
                            else if (tmpHideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice2))
                            {//c)	申买1<价格<申买2
                                // A hidden bid between levels 1 and 2 becomes its own flagged
                                // level 2, carrying the raw hideBuyNumber text. Feed levels 2 to 4
                                // shift down one place.
                                stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber; //  i.	unit1=*(未显示量)
                                stockInfo.buyNumber3 = marketData.buyNumber2;     // ii.	申卖量b=------
                                stockInfo.buyNumber4 = marketData.buyNumber3;     //iii.	申买b价  =申买2
                                stockInfo.buyNumber5 = marketData.buyNumber4;     //iv.	后档位全部往后挪
                                stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice; //v.	申卖价2=*
                                stockInfo.buyPrice3 = marketData.buyPrice2;     //vi.	申卖价3=申卖2
                                stockInfo.buyPrice4 = marketData.buyPrice3;     //vii.	申卖价4=申卖3
                                stockInfo.buyPrice5 = marketData.buyPrice4;     //viii.	申卖5=申卖4
                            }
                            else if (tmpHideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice2))
                            {//d)	价格=申买卖2：
                                // This works like the ask side: the hidden volume and the level-2
                                // bid volume are summed into one flagged figure at the hidden
                                // price.
                                stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber2)).ToString();//  i.	unit1=unit2+*
                                // No level is inserted here, so levels 3 to 5 keep their feed
                                // values.
                                stockInfo.buyNumber3 = marketData.buyNumber3;     // ii.	price2=price
                                stockInfo.buyNumber4 = marketData.buyNumber4;     //iii.	后档位全部往后挪
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice; //iv.	申卖价2=*
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                            }
                            else if (tmpHideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice3))
                            {//e)	申买2《价格《申买3：
                                // Continuing the 9.975 example: display level 3 becomes the
                                // flagged 9.975, level 4 takes 9.97, level 5 takes 9.96, and 9.95
                                // drops off.
                                stockInfo.buyNumber2 = marketData.buyNumber2;     //  i.	申买1，2当前档位的价格、数量均为原来对应价格、数量数据
                                stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;  // ii.	unit2=*
                                stockInfo.buyNumber4 = marketData.buyNumber3;     //iii.	申卖2价 = price
                                stockInfo.buyNumber5 = marketData.buyNumber4;     //iv.	申买3价=申卖2；档位往后挪
                                stockInfo.buyPrice2 = marketData.buyPrice2;         //  ii.	对应的抛值不变
                                stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;     //v.	申卖2=申卖价格
                                stockInfo.buyPrice4 = marketData.buyPrice3;    //vi.	申卖3=申卖2；
                                stockInfo.buyPrice5 = marketData.buyPrice4;    //viI.	申卖1抛值不变*
                            }
                            else if (tmpHideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice3))
                            {//f)	价格=申买卖3：
                                stockInfo.buyNumber2 = marketData.buyNumber2;     //  i.	申买1，2当前档位的价格、数量均为原来对应价格、数量数据
                                // Example: a hidden volume of 100 at the level-3 bid price, with
                                // feed level-3 volume 400, gives the flag followed by "500".
                                stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber3)).ToString();    // ii.	unit3=unit3+*
                                stockInfo.buyNumber4 = marketData.buyNumber4;     //iii.	申卖3=申卖3
                                stockInfo.buyNumber5 = marketData.buyNumber5;     //iv.	申卖4=申卖4
                                stockInfo.buyPrice2 = marketData.buyPrice2;         //  ii.	对应的抛值不变
                                stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;    //v.	申卖2=申卖价格
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                            }
                            else if (tmpHideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice4))
                            {//g)	申买3《价格《申买4：
                                // A hidden bid between levels 3 and 4 takes display level 4. Feed
                                // level 4 moves to 5, and feed level 5 is not shown.
                                stockInfo.buyNumber2 = marketData.buyNumber2;     //  i.	申买1，2，3当前档位的价格、数量均为原来对应价格、数量数据
                                stockInfo.buyNumber3 = marketData.buyNumber3;     // ii.	对应的抛值不变
                                stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;   //iii.	unit3=*
                                stockInfo.buyNumber5 = marketData.buyNumber4;     //iv.	申买4 = price
                                stockInfo.buyPrice2 = marketData.buyPrice2;         //v.	申买5=申卖3
                                stockInfo.buyPrice3 = marketData.buyPrice3;    //vi.	申卖1,2，3档价格数量不变
                                stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;    //vii.	申买4=申买价格
                                stockInfo.buyPrice5 = marketData.buyPrice4;    //viii.	申买5=申买4
                            }
                            else if (tmpHideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice4))
                            {//h)	价格=申买卖4：
                                // The level-4 bid volume becomes the flagged sum, and its price
                                // becomes the flagged hidden price. The other levels keep their
                                // feed values.
                                stockInfo.buyNumber2 = marketData.buyNumber2;     //  i.	申买123价格均为原来对应价格
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber4)).ToString();
                                stockInfo.buyNumber5 = marketData.buyNumber5;     //iv.	申买5=申买4
                                stockInfo.buyPrice2 = marketData.buyPrice2;         //v.	申买5=申买3
                                stockInfo.buyPrice3 = marketData.buyPrice3;    //vi.	申买1,2，3档价格数量不变
                                stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;    //vii.	申买4=申买价格
                                stockInfo.buyPrice5 = marketData.buyPrice5;    //viii.	申买5=申买4
                            }
                            else if (tmpHideBuyPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice5))
                            {//申买4《价格《申买5： i.	申买卖1234价格均为原来对应价格
                                // A hidden bid between levels 4 and 5 replaces display level 5, so
                                // feed level 5 is not shown.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;      // ii.	对应的抛值不变
                                stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;      //iii.	unit5=*
                                stockInfo.buyPrice2 = marketData.buyPrice2;          //iv.	申买5 = price
                                stockInfo.buyPrice3 = marketData.buyPrice3;     //  v.	申卖1-4档价格数量不变
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;     //vi.	申卖5=申卖价格
                            }
                            else if (tmpHideBuyPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice5))
                            {//j)	价格=申买卖5：
                                // Merging at level 5 keeps all five feed bid prices in place. Only
                                // level 5 gains the flag and the combined volume.
                                stockInfo.buyNumber2 = marketData.buyNumber2;     //  i.	申买卖1234价格均为原来对应价格
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber5)).ToString();      //ii.	unit5=unit5+*
                                stockInfo.buyPrice2 = marketData.buyPrice2;          //iv.	申买5 = price
                                stockInfo.buyPrice3 = marketData.buyPrice3;     //  v.	申买1-4档价格数量不变
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;     //vi.	申买5=申买价格
                            }
                            else
                            {
                                #region   i.	申买买档位和价对应的数量保持不变，如果数量大于0，则按档位依次递增
                                // This fallback is reached when the hidden bid lies below level 5,
                                // given bid prices falling from level 1 to 5. The plain copy runs
                                // first, so a placement below changes only the chosen level.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;
                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                                // In the bid fallback only feed levels 1 to 3 are tested for a
                                // zero volume. A hidden bid is placed only when one of those is
                                // empty.
                                if (tmpHideBuyNumber > 0)
                                {
                                    // As on the ask side, the tests read the feed volumes, so the
                                    // level chosen does not depend on values left from earlier
                                    // updates.
                                    if (GlobalFunctions.PaseInt(marketData.buyNumber) == 0)
                                    {
                                        // This is the only place in the method where stockInfo's
                                        // level-1 bid is written, and it is written in flagged
                                        // form.
                                        stockInfo.buyNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideBuyNumber;
                                        stockInfo.buyPrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideBuyPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber2) == 0)
                                    {
                                        stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideBuyNumber;
                                        stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideBuyPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber3) == 0)
                                    {
                                        stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideBuyNumber;
                                        stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideBuyPrice;
                                    }

                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber3) == 0)
                                    {
                                        stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideBuyNumber;
                                        stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideBuyPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber3) == 0)
                                    {
                                        stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideBuyNumber;
                                        stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + tmpHideBuyPrice;
                                    }

                                }
                                #endregion
                            }

                        }
                        else
                        {
                            // With no hidden bid, levels 2 to 5 are replaced with feed values.
                            // This clears any flagged value an earlier update left in those
                            // levels.
                            stockInfo.buyNumber2 = marketData.buyNumber2;
                            stockInfo.buyNumber3 = marketData.buyNumber3;
                            stockInfo.buyNumber4 = marketData.buyNumber4;
                            stockInfo.buyNumber5 = marketData.buyNumber5;
                            stockInfo.buyPrice2 = marketData.buyPrice2;
                            stockInfo.buyPrice3 = marketData.buyPrice3;
                            stockInfo.buyPrice4 = marketData.buyPrice4;
                            stockInfo.buyPrice5 = marketData.buyPrice5;
                        }

                        // The bid list is filled from level 1 to level 5, so row 0 is the best
                        // bid.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)))
                        {
                            // popUpListBuy is a separate list from popUpListSale, so bid rows 0 to
                            // 4 never overwrite ask rows.
                            popUpListBuy[rowIndex].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // Level 1 is read from stockInfo. The fallback may have set it to a
                            // flagged hidden price in this update.
                            popUpListBuy[rowIndex].price = GlobalFunctions.getFormatMoney(stockInfo.buyPrice, dotLen);
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber)) == 0)
                        {
                            popUpListBuy[rowIndex].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // The level-1 bid quantity is shown as stored, without
                            // FormatStockCNMarketQuantity.
                            popUpListBuy[rowIndex].quantity = stockInfo.buyNumber;
                        }
                        // After this step row 1 is next and receives bid level 2.
                        ++rowIndex;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice2)))
                        {
                            popUpListBuy[rowIndex].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // Row 1 shows level 2, the slot written by bid cases c and d and by
                            // case a's shift of the feed best bid.
                            popUpListBuy[rowIndex].price = GlobalFunctions.getFormatMoney(stockInfo.buyPrice2, dotLen);
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber2)) == 0)
                        {
                            popUpListBuy[rowIndex].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // From level 2 onward, bid quantities go through
                            // FormatStockCNMarketQuantity with the flag still attached.
                            popUpListBuy[rowIndex].quantity = GlobalFunctions.FormatStockCNMarketQuantity(stockInfo, stockInfo.buyNumber2);
                        }
                        ++rowIndex;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice3)))
                        {
                            popUpListBuy[rowIndex].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // Row 2 shows level 3, the slot written by bid cases e and f.
                            popUpListBuy[rowIndex].price = GlobalFunctions.getFormatMoney(stockInfo.buyPrice3, dotLen);
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber3)) == 0)
                        {
                            popUpListBuy[rowIndex].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // A flagged merged volume such as the flag followed by "500" is passed
                            // on as it is, for the formatter to handle.
                            popUpListBuy[rowIndex].quantity = GlobalFunctions.FormatStockCNMarketQuantity(stockInfo, stockInfo.buyNumber3);
                        }
                        ++rowIndex;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice4)))
                        {
                            popUpListBuy[rowIndex].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // Row 3 shows level 4, the slot written by bid cases g and h.
                            popUpListBuy[rowIndex].price = GlobalFunctions.getFormatMoney(stockInfo.buyPrice4, dotLen);
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber4)) == 0)
                        {
                            popUpListBuy[rowIndex].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // The zero test above strips the flag first, so a flagged volume
                            // counts as non-zero only when its number is non-zero.
                            popUpListBuy[rowIndex].quantity = GlobalFunctions.FormatStockCNMarketQuantity(stockInfo, stockInfo.buyNumber4);
                        }
                        ++rowIndex;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice5)))
                        {
                            popUpListBuy[rowIndex].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // Row 4, the last bid row, shows level 5. Bid cases i and j may have
                            // put a flagged hidden value here.
                            popUpListBuy[rowIndex].price = GlobalFunctions.getFormatMoney(stockInfo.buyPrice5, dotLen);
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber5)) == 0)
                        {
                            popUpListBuy[rowIndex].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            // This is the final list write. What remains is the follow-price
                            // refresh.
                            popUpListBuy[rowIndex].quantity = GlobalFunctions.FormatStockCNMarketQuantity(stockInfo, stockInfo.buyNumber5);
                        }
                        #endregion
                    }
                }
                // The follow price is refreshed after both lists, even when neither side was
                // rebuilt.
                updateFollowPrice();
            }
            catch (Exception x)
            {
                // Any exception is logged and swallowed. The lists may then hold a mix of new and
                // old rows.
                GlobalFunctions.logException(x);
            }
        }
    }
}
