/*
 * Applies one order-status push to the in-memory holding summary rows in
 * GlobalValues.ChiCangDataCNList, keeping for each contract the today and yesterday lot counts,
 * weighted average hold and open prices, and margin. When GlobalValues.isInnerHoldTwoRecordFlag is
 * set, a contract has separate sale and buy rows that are processed one after the other; otherwise
 * one row carries both directions. Each row is looked up under a lock on the list, then updated in
 * place, marked for removal when nothing is left, or built fresh when the push brings lots for a
 * contract that has no row. Adding or removing a row happens inside a delegate passed to
 * main.Invoke, and updateInnerHoldTotalInfo(1) runs at the end unless a push with a lower status
 * than the stored row stops the method first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace IxviVel
{
    /// <summary>
    /// 短连接前置逻辑处理类
    /// </summary>
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 根据委托状态推送消息处理持仓汇总行的过程
        /// </summary>
        /// <param name="responseInfo">委托状态信息</param>
        private void updateChicangTotalByOrderStatusInfoInner(OrderStatusInfo responseInfo, UseContract heyue, int dotLen)
        {
            // Any exception is logged by GlobalFunctions.logException in the catch and not
            // rethrown. Fields assigned before the throw keep their new values, and
            // updateInnerHoldTotalInfo is skipped for that push.
            try
            {
                // needAdd and needDel tell the delegate passed to main.Invoke whether to add the
                // row just built or remove the row that was found. When both stay false, the row
                // was only updated in place, or no row existed and the push carried no lots, so
                // the list is left as it is.
                bool needAdd = false;
                bool needDel = false;

                // True selects two rows per contract, one whose buySale is Hold_Direct_Buy and one
                // whose buySale is Hold_Direct_Sale. False selects a single row per contract,
                // matched on code alone, that holds both directions.
                if (GlobalValues.isInnerHoldTwoRecordFlag)
                {
                    //买
                    HoldInfoInner chicangTotalBuy = null;
                    //卖
                    HoldInfoInner chicangTotalSale = null;

                    // Both lookups run under one lock on the shared list. FirstOrDefault gives
                    // null when no row matches and the first match when several rows do. The rows
                    // found are then changed outside the lock.
                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        chicangTotalBuy =  GlobalValues.ChiCangDataCNList.FirstOrDefault<HoldInfoInner>(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.Hold_Direct_Buy);
                        chicangTotalSale = GlobalValues.ChiCangDataCNList.FirstOrDefault<HoldInfoInner>(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.Hold_Direct_Sale);
                    }

                    // The sale row is handled first and the buy row second, each with its own add
                    // or delete decision and its own Invoke call.
                    needAdd = false;
                    needDel = false;
                    //卖
                    if (chicangTotalSale != null)
                    {
                        // A push whose status is below the row's stored status is ignored, while
                        // equal or higher statuses are applied. The return leaves the whole
                        // method, so the buy row and the final updateInnerHoldTotalInfo call are
                        // skipped as well.
                        if (chicangTotalSale.status > responseInfo.status) { return; }

                        // A zero sale count with no lots of the other type left marks the row for
                        // deletion, and none of its fields are updated.
                        if (responseInfo.saleHoldNumber == 0
                            && (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY ? chicangTotalSale.totalHoldSaleNumberYestoday : chicangTotalSale.todayHoldSaleNumber) == 0)
                        {
                            // Example: a today-type push with saleHoldNumber 0 and
                            // totalHoldSaleNumberYestoday 0 removes the row. With 3 yesterday lots
                            // left, the row is kept, its today count becomes 0 and its average
                            // falls back to the yesterday average.
                            needDel = true;
                        }

                        if (!needDel)
                        {
                            // Storing the status here means that later pushes with a lower status
                            // are dropped by the check above.
                            chicangTotalSale.status = responseInfo.status;

                            //今仓
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                            {

                                //如果总仓位数量不为0
                                if (responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday != 0)
                                {
                                    // A today-type push mixes the new today lots with the stored
                                    // yesterday part, weighted by lot count. Example: 2 today lots
                                    // at 100 and 3 yesterday lots at 110 give (200 + 330) / 5 =
                                    // 106. When the divisor would be zero, both averages keep
                                    // their previous values.
                                    chicangTotalSale.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber 
                                                        + chicangTotalSale.totalHoldSaleAdvPriceActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday)
                                                       / (responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday);
                                    // The open price average uses the same weighting, with open
                                    // prices in place of hold prices.
                                    chicangTotalSale.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber 
                                                    + chicangTotalSale.openPriceSaleActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) 
                                                    / (responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday);
                                }

                                // Total margin is the stored yesterday margin plus the today
                                // margin from the push. It is rounded with
                                // GlobalValues.moneyDotLen and kept as a string.
                                chicangTotalSale.useMarginSale = GlobalFunctions.ChinaRound(chicangTotalSale.useMarginSaleYestoday + responseInfo.holdMarginSale, GlobalValues.moneyDotLen).ToString();
                                chicangTotalSale.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                                // The total is rebuilt from its two parts, so a later push of
                                // either type replaces only its own part.
                                chicangTotalSale.totalHoldSaleNumber = chicangTotalSale.totalHoldSaleNumberYestoday + chicangTotalSale.todayHoldSaleNumber;

                            }
                            else
                            {
                                //如果总仓位数量不为0
                                if (responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber != 0)
                                {
                                    // A yesterday-type push multiplies the current total average
                                    // by the current total count and subtracts the old yesterday
                                    // average times the old yesterday count. What remains is the
                                    // weighted sum of the today lots. The new yesterday lots are
                                    // then added and the sum is divided by the new yesterday count
                                    // plus the today count. Example: a total of 5 lots at 106
                                    // (530) with an old yesterday part of 3 at 110 (330) leaves
                                    // 200 for 2 today lots. A push of 4 yesterday lots at 108 then
                                    // gives (432 + 200) / 6 = 105.33.
                                    chicangTotalSale.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleAdvPriceAct * chicangTotalSale.totalHoldSaleNumber
                                                    - chicangTotalSale.totalHoldSaleAdvPriceActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday)
                                                    / (responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber);
                                    chicangTotalSale.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber + chicangTotalSale.openPriceSaleAct * chicangTotalSale.totalHoldSaleNumber
                                                    - chicangTotalSale.openPriceSaleActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) 
                                                   / (responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber);
                                }

                                // Margin swaps the old yesterday part for the new one. The stored
                                // total string is parsed back with PaseDecimal, the old yesterday
                                // margin is taken off, and the pushed margin is added before
                                // rounding.
                                chicangTotalSale.useMarginSale = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale + GlobalFunctions.PaseDecimal(chicangTotalSale.useMarginSale) - chicangTotalSale.useMarginSaleYestoday, GlobalValues.moneyDotLen).ToString();

                                //昨仓
                                chicangTotalSale.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                                // The yesterday fields are overwritten only after the averages and
                                // margin above have used their old values, including the old
                                // totalHoldSaleNumber. Moving these assignments earlier would
                                // change those results.
                                chicangTotalSale.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                                chicangTotalSale.useMarginSaleYestoday = responseInfo.holdMarginSale;
                                chicangTotalSale.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
                                // The total is summed after the yesterday count is replaced, using
                                // the unchanged today count.
                                chicangTotalSale.totalHoldSaleNumber = chicangTotalSale.totalHoldSaleNumberYestoday + chicangTotalSale.todayHoldSaleNumber;
                            }
                            // Display strings are refreshed for both push types. The average hold
                            // price is rounded with the dotLen argument, and the open price with
                            // the row's own dotLen, which was set when the row was created.
                            chicangTotalSale.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(chicangTotalSale.totalHoldSaleAdvPriceAct, dotLen).ToString();
                            chicangTotalSale.openPriceSale = GlobalFunctions.ChinaRound(chicangTotalSale.openPriceSaleAct, chicangTotalSale.dotLen).ToString();
                            // The closeable count is reset to the full total after every applied
                            // update.
                            chicangTotalSale.pingcangSaleNumber = chicangTotalSale.totalHoldSaleNumber;
                        }
                    }
                    else if (responseInfo.saleHoldNumber > 0)
                    {
                        // This branch runs only when there is no sale row and the push carries
                        // sale lots. A zero or negative count with no row adds nothing.
                        needAdd = true;
                        // Name and currency name come from the futures stock info found by
                        // contract and exchange. The type name and currency number come from
                        // heyue.
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
                        chicangTotalSale = new HoldInfoInner();
                        chicangTotalSale.buySale = GlobalConstants.Hold_Direct_Sale;
                        chicangTotalSale.dotLen = dotLen;
                        chicangTotalSale.code = responseInfo.contractNo;
                        chicangTotalSale.jiaoyisuo_code = responseInfo.exchangeNo;
                        chicangTotalSale.accountNo = responseInfo.accountNo;
                        chicangTotalSale.codeType = getHeYueTypeName(heyue.FCommodityType);
                        chicangTotalSale.currencyNo = heyue.CommodityFCurrencyNo;
                        chicangTotalSale.currencyName = stockInfo.currencyNo;
                        chicangTotalSale.name = stockInfo.name;
                        chicangTotalSale.status = responseInfo.status;
                        chicangTotalSale.totalHoldSaleAdvPriceAct = responseInfo.saleHoldPrice;
                        chicangTotalSale.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(chicangTotalSale.totalHoldSaleAdvPriceAct, dotLen).ToString();
                        chicangTotalSale.openPriceSaleAct = responseInfo.saleHoldOpenPrice;
                        chicangTotalSale.openPriceSale = GlobalFunctions.ChinaRound(chicangTotalSale.openPriceSaleAct, chicangTotalSale.dotLen).ToString();
                        // A new row starts with its total and closeable counts equal to the pushed
                        // count, and with the pushed prices as its averages.
                        chicangTotalSale.totalHoldSaleNumber = responseInfo.saleHoldNumber;
                        chicangTotalSale.pingcangSaleNumber = responseInfo.saleHoldNumber;
                        chicangTotalSale.useMarginSale = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, dotLen).ToString();

                        // Only the fields of the pushed type are filled. The other type's count,
                        // prices and margin stay as HoldInfoInner initialises them until a push of
                        // that type arrives.
                        if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            chicangTotalSale.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                        }
                        else
                        {
                            chicangTotalSale.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
                            chicangTotalSale.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                            chicangTotalSale.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                            chicangTotalSale.useMarginSaleYestoday = responseInfo.holdMarginSale;
                        }
                    }

                    // The closure captures needAdd and needDel as variables, not as values, so it
                    // reads them when it runs. The buy side resets them only after this call has
                    // returned. Adding goes through addChicangTotalDataInner, and removal takes
                    // the list lock again.
                    main.Invoke(new System.Action(() =>
                    {
                        if (needAdd)
                        {
                            this.addChicangTotalDataInner(chicangTotalSale);
                        }
                        else if (needDel)
                        {
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                GlobalValues.ChiCangDataCNList.Remove(chicangTotalSale);
                            }
                        }
                    }));

                    //买
                    needAdd = false;
                    needDel = false;
                    // The buy row follows the same rules as the sale row, using the buy counts,
                    // prices and margin from the push.
                    if (chicangTotalBuy != null)
                    {
                        // As on the sale side, a lower status returns from the whole method. By
                        // this point the sale row has already been updated, or its add or removal
                        // has been handed to main.Invoke.
                        if (chicangTotalBuy.status > responseInfo.status) { return; }

                        // A zero buy count with no lots of the other type left marks the buy row
                        // for deletion, and none of its fields are updated.
                        if (responseInfo.buyHoldNumber == 0
                            && (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY ? chicangTotalBuy.totalHoldBuyNumberYestoday : chicangTotalBuy.todayHoldBuyNumber) == 0)
                        {
                            needDel = true;
                        }

                        if (!needDel)
                        {
                            chicangTotalBuy.status = responseInfo.status;

                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                            {
                                //如果总仓位数量不为0
                                if (responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday != 0)
                                {
                                    // Example: 1 today buy lot at 50 and 4 yesterday lots at 45
                                    // give (50 + 180) / 5 = 46.
                                    chicangTotalBuy.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber 
                                                        + chicangTotalBuy.totalHoldBuyAdvPriceActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday)
                                                       / (responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday);
                                    chicangTotalBuy.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber 
                                                    + chicangTotalBuy.openPriceBuyActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday) 
                                                    / (responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday);
                                }

                                // Today-type buy margin is rebuilt as the stored yesterday buy
                                // margin plus the pushed buy margin.
                                chicangTotalBuy.useMarginBuy = GlobalFunctions.ChinaRound(chicangTotalBuy.useMarginBuyYestoday + responseInfo.holdMarginBuy, GlobalValues.moneyDotLen).ToString();

                                //今仓
                                chicangTotalBuy.todayHoldBuyNumber = responseInfo.buyHoldNumber;
                                chicangTotalBuy.totalHoldBuyNumber = chicangTotalBuy.totalHoldBuyNumberYestoday + chicangTotalBuy.todayHoldBuyNumber;
                            }
                            else
                            {
                                //如果总仓位数量不为0
                                if (responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber != 0)
                                {
                                    // The old yesterday buy part is subtracted in the same way as
                                    // on the sale side. This reads totalHoldBuyNumber before that
                                    // count is rebuilt below.
                                    chicangTotalBuy.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyAdvPriceAct * chicangTotalBuy.totalHoldBuyNumber
                                                    - chicangTotalBuy.totalHoldBuyAdvPriceActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday)
                                                    / (responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber);
                                    chicangTotalBuy.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber + chicangTotalBuy.openPriceBuyAct * chicangTotalBuy.totalHoldBuyNumber
                                                    - chicangTotalBuy.openPriceBuyActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday)
                                                   / (responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber);
                                }

                                // Example: a stored total margin of 900 with an old yesterday part
                                // of 600 and a pushed margin of 700 gives 700 + 900 - 600 = 1000.
                                chicangTotalBuy.useMarginBuy = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy + GlobalFunctions.PaseDecimal(chicangTotalBuy.useMarginBuy) - chicangTotalBuy.useMarginBuyYestoday, GlobalValues.moneyDotLen).ToString();

                                //昨仓
                                chicangTotalBuy.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
                                // These fields are overwritten only after they have been used
                                // above, for the same ordering reason as on the sale side.
                                chicangTotalBuy.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
                                chicangTotalBuy.useMarginBuyYestoday = responseInfo.holdMarginBuy;
                                chicangTotalBuy.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
                                chicangTotalBuy.totalHoldBuyNumber = chicangTotalBuy.totalHoldBuyNumberYestoday + chicangTotalBuy.todayHoldBuyNumber;

                            }

                            chicangTotalBuy.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(chicangTotalBuy.totalHoldBuyAdvPriceAct, dotLen).ToString();
                            chicangTotalBuy.openPriceBuy = GlobalFunctions.ChinaRound(chicangTotalBuy.openPriceBuyAct, chicangTotalBuy.dotLen).ToString();
                            // The closeable buy count follows the total after each applied update.
                            chicangTotalBuy.pingcangBuyNumber = chicangTotalBuy.totalHoldBuyNumber;
                        }

                    }
                    else if (responseInfo.buyHoldNumber > 0)
                    {
                        // A new buy row is built only when none exists and the push carries buy
                        // lots.
                        needAdd = true;
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
                        chicangTotalBuy = new HoldInfoInner();
                        chicangTotalBuy.buySale = GlobalConstants.Hold_Direct_Buy;
                        chicangTotalBuy.dotLen = dotLen;
                        chicangTotalBuy.code = responseInfo.contractNo;
                        chicangTotalBuy.jiaoyisuo_code = responseInfo.exchangeNo;
                        chicangTotalBuy.accountNo = responseInfo.accountNo;
                        chicangTotalBuy.codeType = getHeYueTypeName(heyue.FCommodityType);
                        chicangTotalBuy.currencyNo = heyue.CommodityFCurrencyNo;
                        chicangTotalBuy.currencyName = stockInfo.currencyNo;
                        chicangTotalBuy.name = stockInfo.name;
                        chicangTotalBuy.status = responseInfo.status;
                        chicangTotalBuy.totalHoldBuyAdvPriceAct = responseInfo.buyHoldPrice;
                        chicangTotalBuy.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(chicangTotalBuy.totalHoldBuyAdvPriceAct, dotLen).ToString();
                        chicangTotalBuy.openPriceBuyAct = responseInfo.buyHoldOpenPrice;
                        chicangTotalBuy.openPriceBuy = GlobalFunctions.ChinaRound(chicangTotalBuy.openPriceBuyAct, chicangTotalBuy.dotLen).ToString();
                        chicangTotalBuy.totalHoldBuyNumber = responseInfo.buyHoldNumber;
                        chicangTotalBuy.pingcangBuyNumber = responseInfo.buyHoldNumber;
                        chicangTotalBuy.useMarginBuy = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, dotLen).ToString();

                        // The today/yesterday split is the same as for a new sale row.
                        if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            chicangTotalBuy.todayHoldBuyNumber = responseInfo.buyHoldNumber;
                        }
                        else
                        {
                            chicangTotalBuy.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
                            chicangTotalBuy.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
                            chicangTotalBuy.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
                            chicangTotalBuy.useMarginBuyYestoday = responseInfo.holdMarginBuy;
                        }
                    }

                    // This second Invoke handles the buy row. The sale row's add or removal was
                    // already handed over by the first Invoke.
                    main.Invoke(new System.Action(() =>
                    {
                        if (needAdd)
                        {
                            this.addChicangTotalDataInner(chicangTotalBuy);
                        }
                        else if (needDel)
                        {
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                GlobalValues.ChiCangDataCNList.Remove(chicangTotalBuy);
                            }
                        }
                    }));
                }
                else
                {
                    // In single-row mode the row is found by contract code only, so the buy and
                    // sale figures for the contract share one HoldInfoInner.
                    HoldInfoInner chicangTotal = null;
                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        chicangTotal = GlobalValues.ChiCangDataCNList.FirstOrDefault<HoldInfoInner>(p => p.code == responseInfo.contractNo);
                    }

                    needAdd = false;
                    needDel = false;
                    if (chicangTotal != null)
                    {
                        // Stale pushes are dropped here as well, and the return skips
                        // updateInnerHoldTotalInfo.
                        if (chicangTotal.status > responseInfo.status) { return; }

                        // The row is removed only when both directions are flat and no lots of the
                        // other type remain. A single flat side is still recomputed with its counts
                        // set to zero, and its averages keep their previous values when the divisor
                        // would be zero.
                        if (responseInfo.buyHoldNumber == 0 && responseInfo.saleHoldNumber == 0
                            && (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY ? chicangTotal.totalHoldBuyNumberYestoday + chicangTotal.totalHoldSaleNumberYestoday : chicangTotal.todayHoldBuyNumber + chicangTotal.todayHoldSaleNumber) == 0)
                        {
                            // Example: a yesterday-type push with both counts 0 removes the row
                            // only if todayHoldBuyNumber + todayHoldSaleNumber is 0.
                            needDel = true;
                        }

                        if (!needDel)
                        {
                            // One status covers both halves, so each applied push updates the buy
                            // and sale figures together even when only one side changed.
                            chicangTotal.status = responseInfo.status;

                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                            {
                                //如果总仓位数量不为0
                                if (responseInfo.buyHoldNumber + chicangTotal.totalHoldBuyNumberYestoday != 0)
                                {
                                    // The weighting is the same as in two-row mode: the today buy
                                    // lots from the push are combined with the stored yesterday
                                    // buy part.
                                    chicangTotal.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber 
                                                        + chicangTotal.totalHoldBuyAdvPriceActYestoday * chicangTotal.totalHoldBuyNumberYestoday)
                                                        / (responseInfo.buyHoldNumber + chicangTotal.totalHoldBuyNumberYestoday);
                                    chicangTotal.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber 
                                                    + chicangTotal.openPriceBuyActYestoday * chicangTotal.totalHoldBuyNumberYestoday) 
                                                    / (responseInfo.buyHoldNumber + chicangTotal.totalHoldBuyNumberYestoday);
                                }

                                chicangTotal.useMarginBuy = GlobalFunctions.ChinaRound(chicangTotal.useMarginBuyYestoday + responseInfo.holdMarginBuy, GlobalValues.moneyDotLen).ToString();

                                chicangTotal.todayHoldBuyNumber = responseInfo.buyHoldNumber;
                                chicangTotal.totalHoldBuyNumber = chicangTotal.totalHoldBuyNumberYestoday + chicangTotal.todayHoldBuyNumber;
                            }
                            else
                            {
                                //如果总仓位数量不为0
                                if (responseInfo.buyHoldNumber + chicangTotal.todayHoldBuyNumber != 0)
                                {
                                    // The old yesterday buy part is removed from the total
                                    // weighted sum before the new one is added. totalHoldBuyNumber
                                    // still holds the old total at this point.
                                    chicangTotal.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber + chicangTotal.totalHoldBuyAdvPriceAct * chicangTotal.totalHoldBuyNumber
                                                    - chicangTotal.totalHoldBuyAdvPriceActYestoday * chicangTotal.totalHoldBuyNumberYestoday)
                                                    / (responseInfo.buyHoldNumber + chicangTotal.todayHoldBuyNumber);
                                    chicangTotal.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber + chicangTotal.openPriceBuyAct * chicangTotal.totalHoldBuyNumber
                                                    - chicangTotal.openPriceBuyActYestoday * chicangTotal.totalHoldBuyNumberYestoday) 
                                                    / (responseInfo.buyHoldNumber + chicangTotal.todayHoldBuyNumber);
                                }

                                // The stored total buy margin string is parsed back, its old
                                // yesterday part is replaced by the pushed buy margin, and the
                                // result is rounded with moneyDotLen.
                                chicangTotal.useMarginBuy = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy + GlobalFunctions.PaseDecimal(chicangTotal.useMarginBuy) - chicangTotal.useMarginBuyYestoday, GlobalValues.moneyDotLen).ToString();

                                //昨仓
                                chicangTotal.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
                                chicangTotal.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
                                chicangTotal.useMarginBuyYestoday = responseInfo.holdMarginBuy;
                                chicangTotal.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
                                chicangTotal.totalHoldBuyNumber = chicangTotal.totalHoldBuyNumberYestoday + chicangTotal.todayHoldBuyNumber;

                            }
                            // Buy display values are refreshed before the sale half starts, so
                            // they depend only on buy figures.
                            chicangTotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(chicangTotal.totalHoldBuyAdvPriceAct, dotLen).ToString();
                            chicangTotal.openPriceBuy = GlobalFunctions.ChinaRound(chicangTotal.openPriceBuyAct, chicangTotal.dotLen).ToString();
                            chicangTotal.pingcangBuyNumber = chicangTotal.totalHoldBuyNumber;

                            // The type check is repeated for the sale half. The push has one
                            // holdType, so both halves take the same kind of branch.
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                            {
                                //如果总仓位数量不为0
                                if (responseInfo.saleHoldNumber + chicangTotal.totalHoldSaleNumberYestoday != 0)
                                {
                                    // Example: 0 today sale lots and 2 yesterday lots at 80 give
                                    // (0 + 160) / 2 = 80, so a flat today side leaves the
                                    // yesterday average in place.
                                    chicangTotal.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber 
                                                        + chicangTotal.totalHoldSaleAdvPriceActYestoday * chicangTotal.totalHoldSaleNumberYestoday)
                                                       / (responseInfo.saleHoldNumber + chicangTotal.totalHoldSaleNumberYestoday);
                                    chicangTotal.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber 
                                                    + chicangTotal.openPriceSaleActYestoday * chicangTotal.totalHoldSaleNumberYestoday) 
                                                    / (responseInfo.saleHoldNumber + chicangTotal.totalHoldSaleNumberYestoday);
                                }

                                chicangTotal.useMarginSale = GlobalFunctions.ChinaRound(chicangTotal.useMarginSaleYestoday + responseInfo.holdMarginSale, GlobalValues.moneyDotLen).ToString();

                                chicangTotal.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                                chicangTotal.totalHoldSaleNumber = chicangTotal.totalHoldSaleNumberYestoday + chicangTotal.todayHoldSaleNumber;
                            }
                            else
                            {
                                //如果总仓位数量不为0
                                if (responseInfo.saleHoldNumber + chicangTotal.todayHoldSaleNumber != 0)
                                {
                                    // The sale half subtracts the old yesterday part from the
                                    // current total sum, as in two-row mode, before
                                    // totalHoldSaleNumber is rebuilt.
                                    chicangTotal.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber + chicangTotal.totalHoldSaleAdvPriceAct * chicangTotal.totalHoldSaleNumber
                                                    - chicangTotal.totalHoldSaleAdvPriceActYestoday * chicangTotal.totalHoldSaleNumberYestoday)
                                                   / (responseInfo.saleHoldNumber + chicangTotal.todayHoldSaleNumber);
                                    chicangTotal.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber + chicangTotal.openPriceSaleAct * chicangTotal.totalHoldSaleNumber
                                                    - chicangTotal.openPriceSaleActYestoday * chicangTotal.totalHoldSaleNumberYestoday) 
                                                    / (responseInfo.saleHoldNumber + chicangTotal.todayHoldSaleNumber);
                                }

                                chicangTotal.useMarginSale = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale + GlobalFunctions.PaseDecimal(chicangTotal.useMarginSale) - chicangTotal.useMarginSaleYestoday, GlobalValues.moneyDotLen).ToString();

                                // These are overwritten only after the sale average and margin
                                // above have read their old values.
                                chicangTotal.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                                chicangTotal.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                                chicangTotal.useMarginSaleYestoday = responseInfo.holdMarginSale;
                                chicangTotal.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
                                chicangTotal.totalHoldSaleNumber = chicangTotal.totalHoldSaleNumberYestoday + chicangTotal.todayHoldSaleNumber;
                            }
                            chicangTotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(chicangTotal.totalHoldSaleAdvPriceAct, dotLen).ToString();
                            chicangTotal.openPriceSale = GlobalFunctions.ChinaRound(chicangTotal.openPriceSaleAct, chicangTotal.dotLen).ToString();
                            // The closeable sale count follows the sale total after each applied
                            // update.
                            chicangTotal.pingcangSaleNumber = chicangTotal.totalHoldSaleNumber;
                        }
                    }
                    else if (responseInfo.buyHoldNumber > 0 || responseInfo.saleHoldNumber > 0)
                    {
                        // A new single row is created when either direction has lots. The other
                        // direction is still filled, using the pushed zero count and prices.
                        // buySale is not assigned here.
                        needAdd = true;
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
                        chicangTotal = new HoldInfoInner();
                        chicangTotal.dotLen = dotLen;
                        chicangTotal.code = responseInfo.contractNo;
                        chicangTotal.jiaoyisuo_code = responseInfo.exchangeNo;
                        chicangTotal.accountNo = responseInfo.accountNo;
                        chicangTotal.codeType = getHeYueTypeName(heyue.FCommodityType);
                        chicangTotal.currencyNo = heyue.CommodityFCurrencyNo;
                        chicangTotal.currencyName = stockInfo.currencyNo;
                        chicangTotal.name = stockInfo.name;
                        chicangTotal.status = responseInfo.status;
                        chicangTotal.totalHoldBuyAdvPriceAct = responseInfo.buyHoldPrice;
                        chicangTotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(chicangTotal.totalHoldBuyAdvPriceAct, dotLen).ToString();
                        chicangTotal.openPriceBuyAct = responseInfo.buyHoldOpenPrice;
                        chicangTotal.openPriceBuy = GlobalFunctions.ChinaRound(chicangTotal.openPriceBuyAct, chicangTotal.dotLen).ToString();
                        chicangTotal.totalHoldBuyNumber = responseInfo.buyHoldNumber;
                        chicangTotal.pingcangBuyNumber = responseInfo.buyHoldNumber;
                        chicangTotal.useMarginBuy = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, dotLen).ToString();

                        // Buy counts go to the today or yesterday part according to the push type.
                        // For a yesterday-type push, the yesterday prices and margin are stored
                        // too.
                        if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            chicangTotal.todayHoldBuyNumber = responseInfo.buyHoldNumber;
                        }
                        else
                        {
                            chicangTotal.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
                            chicangTotal.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
                            chicangTotal.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
                            chicangTotal.useMarginBuyYestoday = responseInfo.holdMarginBuy;
                        }

                        chicangTotal.totalHoldSaleAdvPriceAct = responseInfo.saleHoldPrice;
                        chicangTotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(chicangTotal.totalHoldSaleAdvPriceAct, dotLen).ToString();
                        chicangTotal.openPriceSaleAct = responseInfo.saleHoldOpenPrice;
                        chicangTotal.openPriceSale = GlobalFunctions.ChinaRound(chicangTotal.openPriceSaleAct, chicangTotal.dotLen).ToString();
                        chicangTotal.totalHoldSaleNumber = responseInfo.saleHoldNumber;
                        chicangTotal.pingcangSaleNumber = responseInfo.saleHoldNumber;
                        chicangTotal.useMarginSale = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, dotLen).ToString();

                        // Sale fields are split by the same type check as the buy fields above.
                        if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            chicangTotal.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                        }
                        else
                        {
                            chicangTotal.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
                            chicangTotal.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                            chicangTotal.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                            chicangTotal.useMarginSaleYestoday = responseInfo.holdMarginSale;
                        }
                    }

                    // Single-row mode needs only one Invoke, which covers the add or removal of
                    // the shared row.
                    main.Invoke(new System.Action(() =>
                    {
                        if (needAdd)
                        {
                            this.addChicangTotalDataInner(chicangTotal);
                        }
                        else if (needDel)
                        {
                            // 更新持仓列表
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                GlobalValues.ChiCangDataCNList.Remove(chicangTotal);
                            }
                        }
                    }));
                }
                // This runs once both modes have finished, unless a stale push returned early or
                // an exception was caught.
                updateInnerHoldTotalInfo(1);
            }
            catch (System.Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
    }
}
