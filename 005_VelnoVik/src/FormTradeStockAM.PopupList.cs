/*
 * Builds the five-level ask and bid depth shown in the two popup lists from a market snapshot, and
 * folds a separately reported hidden order (its own price and quantity) into the visible levels.
 * updatePopupList first writes levels 2 to 5 of each side into stockInfo. Depending on where the
 * hidden price falls, the market levels are copied in place, shifted down one slot, or merged with
 * the hidden quantity. It then copies stockInfo's levels into popUpListSale, farthest ask first,
 * and popUpListBuy, best bid first. A side is rebuilt only for market types "X" and "Z" and only
 * when it has visible or hidden quantity; otherwise its list keeps its earlier rows.
 * updateFollowPrice is called once both sides are done.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using FenneLio;

using BaseLib;
using GroupTradeLib;

using CommonClassLib;
using ZalveVia.Trading.CTP;

namespace VelnoVik
{
    /// <summary>
    /// 上证A股
    /// </summary>
    public partial class FormTradeStockAM : DummyDoc, FormInterface 
    {
        /// <summary>
        /// 更新五档明细
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="marketData"></param>
        public void updatePopupList(StockInfo stockInfo, MarketInfo marketData)
        {
            // Any exception from parsing, from stockInfo or from indexing the popup arrays is
            // logged and swallowed. stockInfo and the lists can then be left partly updated, and
            // updateFollowPrice is skipped for that call.
            try
            {
                // Nothing is written when either argument is null or the stock is not flagged for
                // display, and updateFollowPrice is not called either.
                if (stockInfo == null || marketData == null || !stockInfo.displayFlag)
                    return;

                // The best visible ask and bid (level 1) are passed through getMarketHideData
                // before parsing. The results are the reference points for the hidden prices in
                // the first two branches of each side.
                decimal askPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.salePrice));
                decimal bidPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(marketData.buyPrice));
                // askNum and bidNum only decide whether a side is rebuilt. A side whose visible
                // and hidden quantities both parse to zero or less leaves its popup list exactly
                // as the previous call left it.
                int askNum = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.saleNumber));
                int bidNum = GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(marketData.buyNumber));

                // The hidden order fields are parsed as they arrive, without getMarketHideData. A
                // hidden quantity above zero is what switches a side from a plain copy to the
                // merge branches below.
                decimal hideAskPrice = GlobalFunctions.PaseDecimal(marketData.hideSalePrice);
                decimal hideBidPrice = GlobalFunctions.PaseDecimal(marketData.hideBuyPrice);
                int hideAskNum = GlobalFunctions.PaseInt(marketData.hideSaleNumber);
                int hideBidNum = GlobalFunctions.PaseInt(marketData.hideBuyNumber);

                // i is the row index into popUpListSale and popUpListBuy. Each side sets it back
                // to 0 before writing its five rows, indices 0 to 4.
                int i = 0;

                // 显示盘口信息有效时才进行显示
                if (askNum > 0 || hideAskNum > 0)
                {
                    // 卖盘
                    if (marketData.type == "X" || marketData.type == "Z")
                    {
                        i = 0;

                        // 如果隐藏数量大于0，卖盘合并出现在五档里 2012-03-08
                        if (hideAskNum > 0)
                        {
                            // Ask prices rise from level 1 to level 5, so the branches test the
                            // levels in that order and act on the first level the hidden ask is
                            // below or equal to. Below the best ask, every visible level moves
                            // down one slot (market level 1 into stockInfo level 2, and so on) and
                            // market level 5 drops out. stockInfo level 1 is not written here and
                            // keeps whatever it already held.
                            if (hideAskPrice < askPrice)
                            {
                                stockInfo.saleNumber2 = marketData.saleNumber;
                                stockInfo.saleNumber3 = marketData.saleNumber2;
                                stockInfo.saleNumber4 = marketData.saleNumber3;
                                stockInfo.saleNumber5 = marketData.saleNumber4;

                                stockInfo.salePrice2 = marketData.salePrice;
                                stockInfo.salePrice3 = marketData.salePrice2;
                                stockInfo.salePrice4 = marketData.salePrice3;
                                stockInfo.salePrice5 = marketData.salePrice4;
                            }
                            else if (hideAskPrice == askPrice)
                            {
                                // At the same price as the best ask, levels 2 to 5 are copied
                                // unchanged. Level 1 is again left as stockInfo has it, so this
                                // method adds no hidden quantity to level 1.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                            else if (hideAskPrice < GlobalFunctions.PaseDecimal(marketData.salePrice2))
                            {
                                // Hidden ask strictly between level 1 and level 2: it takes slot 2
                                // with MARKET_HIDE_PRICE_FLAG prefixed to both the price and the
                                // quantity text, and market levels 2 to 4 shift to slots 3 to 5.
                                // Example: asks 10.01, 10.03, 10.04, 10.05, 10.06 with a hidden
                                // ask at 10.02 give slots 2 to 5 of flagged 10.02, then 10.03,
                                // 10.04, 10.05, and 10.06 is no longer shown.
                                stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                stockInfo.saleNumber3 = marketData.saleNumber2;
                                stockInfo.saleNumber4 = marketData.saleNumber3;
                                stockInfo.saleNumber5 = marketData.saleNumber4;

                                stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice3 = marketData.salePrice2;
                                stockInfo.salePrice4 = marketData.salePrice3;
                                stockInfo.salePrice5 = marketData.salePrice4;
                            }
                            else if (hideAskPrice == GlobalFunctions.PaseDecimal(marketData.salePrice2))
                            {
                                // Hidden ask equal to level 2: the two quantities are parsed and
                                // added, and the sum goes under the flag in slot 2 with no shift.
                                // Example: hidden 300 and level-2 quantity 500 give a slot 2
                                // quantity of the flag followed by "800", and a price of the flag
                                // followed by the raw hidden price string.
                                stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                    (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber2)).ToString();
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;

                                stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                            else if (hideAskPrice < GlobalFunctions.PaseDecimal(marketData.salePrice3))
                            {
                                // Hidden ask between level 2 and level 3: slot 2 stays the
                                // market's level 2, the flagged hidden order takes slot 3, and
                                // market levels 3 and 4 move to slots 4 and 5.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                stockInfo.saleNumber4 = marketData.saleNumber3;
                                stockInfo.saleNumber5 = marketData.saleNumber4;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice4 = marketData.salePrice3;
                                stockInfo.salePrice5 = marketData.salePrice4;
                            }
                            else if (hideAskPrice == GlobalFunctions.PaseDecimal(marketData.salePrice3))
                            {
                                // Hidden ask equal to level 3: the hidden and level-3 quantities
                                // are summed into flagged slot 3, and levels 2, 4 and 5 are copied
                                // in place.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                    (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber3)).ToString();
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                            else if (hideAskPrice < GlobalFunctions.PaseDecimal(marketData.salePrice4))
                            {
                                // Hidden ask between level 3 and level 4: it takes slot 4, market
                                // level 4 moves to slot 5, and market level 5 is not shown.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;
                                stockInfo.saleNumber5 = marketData.saleNumber4;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice5 = marketData.salePrice4;
                            }
                            else if (hideAskPrice == GlobalFunctions.PaseDecimal(marketData.salePrice4))
                            {
                                // Hidden ask equal to level 4: the summed quantity goes into
                                // flagged slot 4, and the other levels stay in their own slots.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                    (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber4)).ToString();
                                stockInfo.saleNumber5 = marketData.saleNumber5;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                                stockInfo.salePrice5 = marketData.salePrice5;
                            }
                            else if (hideAskPrice < GlobalFunctions.PaseDecimal(marketData.salePrice5))
                            {
                                // Hidden ask between level 4 and level 5: it takes slot 5 and
                                // displaces market level 5.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSaleNumber;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                            }
                            else if (hideAskPrice == GlobalFunctions.PaseDecimal(marketData.salePrice5))
                            {
                                // Hidden ask equal to level 5: the quantities are summed in
                                // flagged slot 5, and levels 2 to 4 are copied unchanged.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                    (GlobalFunctions.PaseInt(marketData.hideSaleNumber) + GlobalFunctions.PaseInt(marketData.saleNumber5)).ToString();

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideSalePrice;
                            }
                            else
                            {
                                // Reached when no comparison matched, for example when the hidden
                                // ask is above the fifth price. The visible levels 2 to 5 are kept
                                // as they are.
                                stockInfo.saleNumber2 = marketData.saleNumber2;
                                stockInfo.saleNumber3 = marketData.saleNumber3;
                                stockInfo.saleNumber4 = marketData.saleNumber4;
                                stockInfo.saleNumber5 = marketData.saleNumber5;

                                stockInfo.salePrice2 = marketData.salePrice2;
                                stockInfo.salePrice3 = marketData.salePrice3;
                                stockInfo.salePrice4 = marketData.salePrice4;
                                stockInfo.salePrice5 = marketData.salePrice5;

                                // The hidden order then goes into the first level, starting at
                                // level 1, whose market quantity parses to zero. This is the one
                                // place on the ask side that writes stockInfo.saleNumber and
                                // salePrice. If all five levels carry quantity, the hidden order
                                // is not shown. Example: levels 1 to 3 filled and level 4 quantity
                                // 0 put the flagged hidden order in slot 4.
                                if (hideAskNum > 0)
                                {
                                    if (GlobalFunctions.PaseInt(marketData.saleNumber) == 0)
                                    {
                                        // The flagged text here is built from the parsed
                                        // hideAskNum and hideAskPrice. It therefore uses their
                                        // ToString form, while the other branches append the raw
                                        // hidden strings from marketData.
                                        stockInfo.saleNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideAskNum;
                                        stockInfo.salePrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideAskPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber2) == 0)
                                    {
                                        stockInfo.saleNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideAskNum;
                                        stockInfo.salePrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideAskPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber3) == 0)
                                    {
                                        stockInfo.saleNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideAskNum;
                                        stockInfo.salePrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideAskPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber4) == 0)
                                    {
                                        stockInfo.saleNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideAskNum;
                                        stockInfo.salePrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideAskPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.saleNumber5) == 0)
                                    {
                                        stockInfo.saleNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideAskNum;
                                        stockInfo.salePrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideAskPrice;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a hidden ask, levels 2 to 5 are copied straight from
                            // marketData, and level 1 is again left as stockInfo holds it.
                            stockInfo.saleNumber2 = marketData.saleNumber2;
                            stockInfo.saleNumber3 = marketData.saleNumber3;
                            stockInfo.saleNumber4 = marketData.saleNumber4;
                            stockInfo.saleNumber5 = marketData.saleNumber5;

                            stockInfo.salePrice2 = marketData.salePrice2;
                            stockInfo.salePrice3 = marketData.salePrice3;
                            stockInfo.salePrice4 = marketData.salePrice4;
                            stockInfo.salePrice5 = marketData.salePrice5;
                        }

                        // 2012/05/21 排队委托量总是显示在盘口及相应的行情数据后
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice5)))
                        {
                            // Ask rows are written from level 5 down to level 1. popUpListSale[0]
                            // is the highest ask and popUpListSale[4] is the best ask, which sits
                            // next to the best bid. A price that isNull reports empty after
                            // getMarketHideData shows as FiveMarket_SpaceString; otherwise the
                            // stockInfo string is stored unchanged, including any flag prefix.
                            this.popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[i].price = stockInfo.salePrice5;
                        }

                        // The quantity is blanked on its own test, a parsed value of zero, so a
                        // row can show a price next to a blank quantity or the reverse.
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber5)) == 0)
                        {
                            this.popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[i].quantity = stockInfo.saleNumber5;
                        }
                        i++;

                        // Row 1 is level 4, under the same blanking rules as row 0.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice4)))
                        {
                            this.popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[i].price = stockInfo.salePrice4;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber4)) == 0)
                        {
                            this.popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[i].quantity = stockInfo.saleNumber4;
                        }
                        i++;

                        // Row 2 is level 3.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice3)))
                        {
                            this.popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[i].price = stockInfo.salePrice3;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber3)) == 0)
                        {
                            this.popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[i].quantity = stockInfo.saleNumber3;
                        }
                        i++;

                        // Row 3 is level 2, which the merge branches may have replaced with the
                        // flagged hidden order or a flagged sum.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice2)))
                        {
                            this.popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[i].price = stockInfo.salePrice2;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber2)) == 0)
                        {
                            this.popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[i].quantity = stockInfo.saleNumber2;
                        }
                        i++;

                        // Row 4 is level 1. On the ask side it is set only in the zero-quantity
                        // fallback above; every other path shows the level-1 values stockInfo
                        // already held.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.salePrice)))
                        {
                            this.popUpListSale[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[i].price = stockInfo.salePrice;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.saleNumber)) == 0)
                        {
                            this.popUpListSale[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListSale[i].quantity = stockInfo.saleNumber;
                        }
                    }
                } i++; i++;

                // The bid side mirrors the ask side with the comparisons reversed, because bid
                // prices fall from level 1 to level 5. A hidden bid above the best bid shifts all
                // visible levels down one slot, and one between two levels goes into the slot of
                // the lower level. As on the ask side, stockInfo level 1 is written only in the
                // zero-quantity fallback.
                if (bidNum > 0 || hideBidNum > 0)
                {
                    // 买盘
                    if (marketData.type == "X" || marketData.type == "Z")
                    {
                        // i starts again at 0, so the bid rows always begin at popUpListBuy[0]
                        // whatever value the ask side left in i.
                        i = 0;

                        // 如果隐藏数量大于0，买盘合并出现在五档里 2012-03-08
                        if (hideBidNum > 0)
                        {
                            // A hidden bid higher than the best bid pushes market levels 1 to 4
                            // into stockInfo slots 2 to 5. Market level 5 drops out, and stockInfo
                            // level 1 is not touched here.
                            if (hideBidPrice > bidPrice)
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
                            else if (hideBidPrice == bidPrice)
                            {
                                // At the same price as the best bid, levels 2 to 5 are copied
                                // unchanged, and no hidden quantity is added to level 1 by this
                                // method.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                            }
                            else if (hideBidPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice2))
                            {
                                // Hidden bid between level 1 and level 2: it takes flagged slot 2
                                // and market levels 2 to 4 move down. Example: bids 9.99, 9.97,
                                // 9.96, 9.95, 9.94 with a hidden bid at 9.98 give slots 2 to 5 of
                                // flagged 9.98, then 9.97, 9.96, 9.95, and 9.94 is no longer
                                // shown.
                                stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                                stockInfo.buyNumber3 = marketData.buyNumber2;
                                stockInfo.buyNumber4 = marketData.buyNumber3;
                                stockInfo.buyNumber5 = marketData.buyNumber4;

                                stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice3 = marketData.buyPrice2;
                                stockInfo.buyPrice4 = marketData.buyPrice3;
                                stockInfo.buyPrice5 = marketData.buyPrice4;
                            }
                            else if (hideBidPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice2))
                            {
                                // Hidden bid equal to level 2: the hidden and level-2 quantities
                                // are parsed and added under the flag. For example, 200 plus 400
                                // shows as the flag followed by "600".
                                stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                    (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber2)).ToString();
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;

                                stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                            }
                            else if (hideBidPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice3))
                            {
                                // Hidden bid between level 2 and level 3: it takes slot 3, and
                                // market levels 3 and 4 move to slots 4 and 5.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                                stockInfo.buyNumber4 = marketData.buyNumber3;
                                stockInfo.buyNumber5 = marketData.buyNumber4;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice4 = marketData.buyPrice3;
                                stockInfo.buyPrice5 = marketData.buyPrice4;
                            }
                            else if (hideBidPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice3))
                            {
                                // Hidden bid equal to level 3: the summed quantity goes into
                                // flagged slot 3 with no shift.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                    (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber3)).ToString();
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                            }
                            else if (hideBidPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice4))
                            {
                                // Hidden bid between level 3 and level 4: it takes slot 4, and
                                // market level 5 is not shown.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;
                                stockInfo.buyNumber5 = marketData.buyNumber4;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice5 = marketData.buyPrice4;
                            }
                            else if (hideBidPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice4))
                            {
                                // Hidden bid equal to level 4: the summed quantity goes into
                                // flagged slot 4.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                    (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber4)).ToString();
                                stockInfo.buyNumber5 = marketData.buyNumber5;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                                stockInfo.buyPrice5 = marketData.buyPrice5;
                            }
                            else if (hideBidPrice > GlobalFunctions.PaseDecimal(marketData.buyPrice5))
                            {
                                // Hidden bid between level 4 and level 5: it takes slot 5 in place
                                // of market level 5.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyNumber;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                            }
                            else if (hideBidPrice == GlobalFunctions.PaseDecimal(marketData.buyPrice5))
                            {
                                // Hidden bid equal to level 5: the summed quantity goes into
                                // flagged slot 5.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG +
                                    (GlobalFunctions.PaseInt(marketData.hideBuyNumber) + GlobalFunctions.PaseInt(marketData.buyNumber5)).ToString();

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + marketData.hideBuyPrice;
                            }
                            else
                            {
                                // No comparison matched, for example when the hidden bid is below
                                // the fifth price: levels 2 to 5 are copied as they are.
                                stockInfo.buyNumber2 = marketData.buyNumber2;
                                stockInfo.buyNumber3 = marketData.buyNumber3;
                                stockInfo.buyNumber4 = marketData.buyNumber4;
                                stockInfo.buyNumber5 = marketData.buyNumber5;

                                stockInfo.buyPrice2 = marketData.buyPrice2;
                                stockInfo.buyPrice3 = marketData.buyPrice3;
                                stockInfo.buyPrice4 = marketData.buyPrice4;
                                stockInfo.buyPrice5 = marketData.buyPrice5;

                                // The hidden bid goes into the first level, from level 1 on, whose
                                // market quantity parses to zero, using the ToString form of the
                                // parsed hideBidNum and hideBidPrice. It is dropped when all five
                                // levels carry quantity.
                                if (hideBidNum > 0)
                                {
                                    if (GlobalFunctions.PaseInt(marketData.buyNumber) == 0)
                                    {
                                        stockInfo.buyNumber = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBidNum;
                                        stockInfo.buyPrice = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBidPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber2) == 0)
                                    {
                                        stockInfo.buyNumber2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBidNum;
                                        stockInfo.buyPrice2 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBidPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber3) == 0)
                                    {
                                        stockInfo.buyNumber3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBidNum;
                                        stockInfo.buyPrice3 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBidPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber4) == 0)
                                    {
                                        stockInfo.buyNumber4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBidNum;
                                        stockInfo.buyPrice4 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBidPrice;
                                    }
                                    else if (GlobalFunctions.PaseInt(marketData.buyNumber5) == 0)
                                    {
                                        stockInfo.buyNumber5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBidNum;
                                        stockInfo.buyPrice5 = GlobalConstants.MARKET_HIDE_PRICE_FLAG + hideBidPrice;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a hidden bid, levels 2 to 5 are copied straight from
                            // marketData, and stockInfo level 1 keeps its current value.
                            stockInfo.buyNumber2 = marketData.buyNumber2;
                            stockInfo.buyNumber3 = marketData.buyNumber3;
                            stockInfo.buyNumber4 = marketData.buyNumber4;
                            stockInfo.buyNumber5 = marketData.buyNumber5;

                            stockInfo.buyPrice2 = marketData.buyPrice2;
                            stockInfo.buyPrice3 = marketData.buyPrice3;
                            stockInfo.buyPrice4 = marketData.buyPrice4;
                            stockInfo.buyPrice5 = marketData.buyPrice5;
                        }

                        // 2012/05/21 排队委托量总是显示在盘口及相应的行情数据后

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)))
                        {
                            // Bid rows run from level 1 to level 5, so popUpListBuy[0] is the best
                            // bid, facing popUpListSale[4]. The blanking rules are the same as on
                            // the ask side: an empty price or a zero quantity shows as
                            // FiveMarket_SpaceString.
                            this.popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[i].price = stockInfo.buyPrice;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber)) == 0)
                        {
                            this.popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[i].quantity = stockInfo.buyNumber;
                        }
                        i++;

                        // Row 1 is level 2, where a merge branch may have put the flagged hidden
                        // bid or a flagged sum.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice2)))
                        {
                            this.popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[i].price = stockInfo.buyPrice2;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber2)) == 0)
                        {
                            this.popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[i].quantity = stockInfo.buyNumber2;
                        }
                        i++;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice3)))
                        {
                            this.popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[i].price = stockInfo.buyPrice3;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber3)) == 0)
                        {
                            this.popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[i].quantity = stockInfo.buyNumber3;
                        }
                        i++;

                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice4)))
                        {
                            this.popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[i].price = stockInfo.buyPrice4;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber4)) == 0)
                        {
                            this.popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[i].quantity = stockInfo.buyNumber4;
                        }
                        i++;

                        // Row 4 is the fifth bid level, the lowest price shown.
                        if (GlobalFunctions.isNull(GlobalFunctions.getMarketHideData(stockInfo.buyPrice5)))
                        {
                            this.popUpListBuy[i].price = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[i].price = stockInfo.buyPrice5;
                        }

                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockInfo.buyNumber5)) == 0)
                        {
                            this.popUpListBuy[i].quantity = GlobalConstants.FiveMarket_SpaceString;
                        }
                        else
                        {
                            this.popUpListBuy[i].quantity = stockInfo.buyNumber5;
                        }
                    }
                }

                // Runs after both sides whether or not either popup list was rebuilt on this call.
                updateFollowPrice();
            }
            catch (Exception ex)
            {
                // The exception is only logged; the caller is not told that the popup lists may be
                // stale or partly written.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
