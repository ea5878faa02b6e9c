/*
 * Folds one order-status report for a contract into the shared holdings list
 * GlobalValues.ChiCangDataCNList. GlobalValues.isInnerHoldTwoRecordFlag decides whether each
 * contract has separate buy and sale rows or one row holding both directions. Each report's hold
 * type marks its quantities, prices and margin as today's or yesterday's lots. The row keeps
 * yesterday's figures in separate fields, so a report of either type can rebuild the combined
 * averages, totals and margin without losing the other type. Field updates happen on the calling
 * thread, adding or removing a row goes through main.Invoke, and updateInnerHoldTotalInfo(1) runs
 * once everything is done.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Linq;
using IxviVel;

namespace IxviVel
{
    /// <summary>
    /// 交易逻辑处理
    /// </summary>
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 多处调用这个方法
        /// </summary>
        /// <param name="responseInfo">响应数据包</param>
        /// <param name="heyue">登录返回的合约数据</param>
        /// <param name="dotLen">小数点位数</param>
        private void updateChicangTotalByOrderStatusInfoInner(OrderStatusInfo responseInfo, UseContract heyue, int dotLen)
        {
            // Any exception from the lookups or arithmetic below is caught at the end and logged.
            // The caller never sees it, and updateInnerHoldTotalInfo is skipped for that report.
            try
            {
                // 待插入处理的数据
                bool needAdd = false;
                // needAdd marks a row built here that is not yet in the list, and needDel marks a
                // found row to drop. At most one of them is set for a side, and the UI action
                // reads them to pick its list change.
                bool needDel = false;

                // In two-record mode a contract can have up to two rows, matched by code and
                // buySale. The sale side is worked out and handed to the UI first, then the buy
                // side.
                if (GlobalValues.isInnerHoldTwoRecordFlag)
                {
                    // 两条数据
                    HoldInfoInner chicangTotalBuy = null;
                    HoldInfoInner chicangTotalSale = null;
                    //先匹配代码
                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        // Both lookups happen under one lock, so they see the same state of the
                        // list. FirstOrDefault means only the first row matching the code and
                        // direction is touched.
                        chicangTotalBuy = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.Hold_Direct_Buy);
                        chicangTotalSale = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == GlobalConstants.Hold_Direct_Sale);
                    }
                    // The flags are reset for the sale side and reused for the buy side further
                    // down.
                    needAdd = false; needDel = false;
                    //多（卖）
                    if (chicangTotalSale != null)
                    {
                        //大于说明是过期的数据
                        if (chicangTotalSale.status > responseInfo.status)
                        {
                            // Returning here skips the buy side and the final
                            // updateInnerHoldTotalInfo call as well, not just this row. An equal
                            // status is not treated as stale, so a repeated report is applied
                            // again.
                            return;
                        }
                        // A zero sale quantity with no lots of the other type left means the side
                        // is flat. This branch then leaves the row's fields untouched.
                        if (responseInfo.saleHoldNumber == 0
                            && (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY ? chicangTotalSale.totalHoldSaleNumberYestoday : chicangTotalSale.todayHoldSaleNumber) == 0)
                        {
                            //需要移除
                            needDel = true;
                        }
                        // When the row is to be removed, none of its fields change and it leaves
                        // the list with the values it already had.
                        if (!needDel)
                        {
                            // Once the report's status is stored, any later report with a lower
                            // status for this row is dropped as stale.
                            chicangTotalSale.status = responseInfo.status;

                            // For a today-type report, today's figures come from the report and
                            // yesterday's from the fields kept on the row. The combined values are
                            // rebuilt from both.
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                            {
                                //今仓
                                if ((responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday) != 0)
                                {
                                    //Sale 为多 
                                    chicangTotalSale.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleAdvPriceActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) / (responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday);
                                    // This open-price average, like the hold-price average above
                                    // it, is weighted by quantity over today's and yesterday's
                                    // lots. For example, today 2 lots at 100 and yesterday 3 at
                                    // 110 give (200 + 330) / 5 = 106. When both counts are zero,
                                    // the guard keeps the old averages instead of dividing by
                                    // zero.
                                    chicangTotalSale.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber + chicangTotalSale.openPriceSaleActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) / (responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday);
                                }
                                // Margin is yesterday's stored margin plus today's margin from the
                                // report, rounded to moneyDotLen and kept as text. For example,
                                // 1500 + 800 gives 2300.
                                chicangTotalSale.useMarginSale = (GlobalFunctions.ChinaRound(chicangTotalSale.useMarginSaleYestoday + responseInfo.holdMarginSale, GlobalValues.moneyDotLen)).ToString();
                                // The report's today quantity replaces the stored one rather than
                                // being added to it.
                                chicangTotalSale.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                                // In this branch the total is yesterday plus today, e.g. 3 + 2 =
                                // 5.
                                chicangTotalSale.totalHoldSaleNumber = chicangTotalSale.totalHoldSaleNumberYestoday + chicangTotalSale.todayHoldSaleNumber;
                            }
                            else
                            {
                                //昨仓
                                if ((responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber) != 0)
                                {
                                    //Sale 为多 
                                    chicangTotalSale.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleAdvPriceAct * chicangTotalSale.totalHoldSaleNumber - chicangTotalSale.totalHoldSaleAdvPriceActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) / (responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber);
                                    // A yesterday-type report takes the old yesterday share out of
                                    // the current combined amount, adds the new one, and divides
                                    // by the new yesterday lots plus the kept today lots. For
                                    // example, avg 106 over 5 lots (530), old yesterday 3 at 110
                                    // (330) and new yesterday 3 at 112 give (336 + 530 - 330) / (3
                                    // + 2) = 107.2. The open-price average follows the same steps.
                                    chicangTotalSale.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber + chicangTotalSale.openPriceSaleAct * chicangTotalSale.totalHoldSaleNumber - chicangTotalSale.openPriceSaleActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) / (responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber);
                                }

                                // The current margin text is parsed back with PaseDecimal, and the
                                // old yesterday margin inside it is swapped for the new one. For
                                // example, a total of 2300 with old yesterday 1500 and new 1600
                                // gives 1600 + 2300 - 1500 = 2400.
                                chicangTotalSale.useMarginSale = (GlobalFunctions.ChinaRound(responseInfo.holdMarginSale + GlobalFunctions.PaseDecimal(chicangTotalSale.useMarginSale) - chicangTotalSale.useMarginSaleYestoday, GlobalValues.moneyDotLen)).ToString();
                                // The yesterday fields are overwritten only after the averages and
                                // margin above have read their old values, together with the old
                                // totalHoldSaleNumber. Moving these assignments earlier would
                                // subtract the new figures instead of the old ones.
                                chicangTotalSale.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                                chicangTotalSale.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                                chicangTotalSale.useMarginSaleYestoday = responseInfo.holdMarginSale;
                                chicangTotalSale.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;

                                // Recomputed from the fresh yesterday count and the unchanged
                                // today count.
                                chicangTotalSale.totalHoldSaleNumber = chicangTotalSale.totalHoldSaleNumberYestoday + chicangTotalSale.todayHoldSaleNumber;
                            }

                            // The display strings are rounded from the full-precision values. The
                            // hold price uses the dotLen argument, and the open price uses the
                            // dotLen stored on the row when it was created.
                            chicangTotalSale.totalHoldSaleAdvPrice = (GlobalFunctions.ChinaRound(chicangTotalSale.totalHoldSaleAdvPriceAct, dotLen)).ToString();
                            chicangTotalSale.openPriceSale = (GlobalFunctions.ChinaRound(chicangTotalSale.openPriceSaleAct, chicangTotalSale.dotLen)).ToString();
                            // The closable quantity is reset to the whole position every time this
                            // side is updated.
                            chicangTotalSale.pingcangSaleNumber = chicangTotalSale.totalHoldSaleNumber;
                        }
                    }
                    else if (responseInfo.saleHoldNumber > 0)
                    {
                        // Reached only when there is no sale row and the report's sale quantity is
                        // positive. A zero or negative quantity with no row changes nothing.
                        needAdd = true;

                        // stockInfo supplies the name and the currency. If the lookup yields null,
                        // the member reads below throw, the catch logs the exception and no row is
                        // added.
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);

                        chicangTotalSale = new HoldInfoInner();
                        // The direction is fixed when the row is created, and later lookups for
                        // this contract match the row by it.
                        chicangTotalSale.buySale = GlobalConstants.Hold_Direct_Sale;//多 （买入开仓）
                        chicangTotalSale.dotLen = dotLen;
                        chicangTotalSale.code = responseInfo.contractNo;
                        chicangTotalSale.jiaoyisuo_code = responseInfo.exchangeNo;
                        chicangTotalSale.accountNo = responseInfo.accountNo;
                        // The commodity type and currency number come from the login contract data
                        // passed as heyue, while currencyName is taken from stockInfo.currencyNo.
                        chicangTotalSale.codeType = getHeYueTypeName(heyue.FCommodityType);
                        chicangTotalSale.currencyNo = heyue.CommodityFCurrencyNo;
                        chicangTotalSale.currencyName = stockInfo.currencyNo;
                        chicangTotalSale.name = stockInfo.name;
                        // A new row starts with the report's status, so older reports for it are
                        // dropped afterwards.
                        chicangTotalSale.status = responseInfo.status;

                        //Sale 为多 
                        chicangTotalSale.totalHoldSaleAdvPriceAct = responseInfo.saleHoldPrice;
                        // For a new row the combined figures and the report's own figures are the
                        // same, so price, count and margin are copied straight from the report.
                        chicangTotalSale.totalHoldSaleAdvPrice = (GlobalFunctions.ChinaRound(chicangTotalSale.totalHoldSaleAdvPriceAct, dotLen)).ToString();

                        chicangTotalSale.openPriceSaleAct = responseInfo.saleHoldOpenPrice;
                        chicangTotalSale.openPriceSale = (GlobalFunctions.ChinaRound(chicangTotalSale.openPriceSaleAct, chicangTotalSale.dotLen)).ToString();
                        chicangTotalSale.totalHoldSaleNumber = responseInfo.saleHoldNumber;
                        chicangTotalSale.pingcangSaleNumber = responseInfo.saleHoldNumber;
                        chicangTotalSale.useMarginSale = (GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, dotLen)).ToString();

                        // Today's count is set only for a today-type report. A yesterday-type
                        // report fills the yesterday fields.
                        if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            //今仓
                            chicangTotalSale.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                        }
                        else
                        {
                            // Keeping these copies lets a later today-type report average against
                            // yesterday's lots, and lets a later yesterday-type report subtract
                            // them out again.
                            chicangTotalSale.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                            chicangTotalSale.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                            chicangTotalSale.useMarginSaleYestoday = responseInfo.holdMarginSale;
                            chicangTotalSale.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
                        }
                    }
                    //在UI线程执行
                    main.Invoke(new Action(() =>
                    {
                        // The lambda captures the needAdd and needDel variables themselves, not
                        // copies, so their values at the moment the action runs decide what it
                        // does. They are cleared only after this Invoke call returns.
                        if (needAdd)
                        {
                            //如果更新之前列表中没有
                            addChicangTotalDataInner(chicangTotalSale);
                        }
                        else if (needDel)
                        {
                            // Removal takes the list lock again and removes the same row object
                            // that the earlier lookup returned.
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                GlobalValues.ChiCangDataCNList.Remove(chicangTotalSale);
                            }
                        }
                    }));


                    // Cleared so that a sale-side add or delete is not repeated for the buy side.
                    needAdd = false; needDel = false;
                    //空（买）
                    if (chicangTotalBuy != null)
                    {
                        //大于说明是过期的数据
                        if (chicangTotalBuy.status > responseInfo.status)
                        {
                            // A stale buy row returns after the sale side has already been applied
                            // and handed to the UI, so only the buy update and
                            // updateInnerHoldTotalInfo are skipped.
                            return;
                        }

                        // A zero buy quantity with no lots of the other type left means the side
                        // is flat. This branch then leaves the row's fields untouched.
                        if (responseInfo.buyHoldNumber == 0
                            && (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY ? chicangTotalBuy.totalHoldBuyNumberYestoday : chicangTotalBuy.todayHoldBuyNumber) == 0)
                        {
                            //需要移除
                            needDel = true;
                        }
                        // As on the sale side, a row marked for removal keeps its fields
                        // unchanged.
                        if (!needDel)
                        {
                            // Storing the status makes any lower-status report for this buy row
                            // count as stale.
                            chicangTotalBuy.status = responseInfo.status;

                            // The buy side mirrors the sale side field for field; the sale branch
                            // above has the worked numbers.
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                            {
                                //今仓
                                if ((responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday) != 0)
                                {
                                    //Buy 为 空
                                    chicangTotalBuy.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyAdvPriceActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday) / (responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday);
                                    // The open-price average is weighted by quantity like the hold
                                    // price, and the guard keeps both unchanged when today's and
                                    // yesterday's lots are both zero.
                                    chicangTotalBuy.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber + chicangTotalBuy.openPriceBuyActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday) / (responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday);
                                }
                                // Yesterday's margin plus today's reported margin, rounded to
                                // moneyDotLen.
                                chicangTotalBuy.useMarginBuy = (GlobalFunctions.ChinaRound(chicangTotalBuy.useMarginBuyYestoday + responseInfo.holdMarginBuy, GlobalValues.moneyDotLen)).ToString();
                                chicangTotalBuy.todayHoldBuyNumber = responseInfo.buyHoldNumber;
                                chicangTotalBuy.totalHoldBuyNumber = chicangTotalBuy.totalHoldBuyNumberYestoday + chicangTotalBuy.todayHoldBuyNumber;
                            }
                            else
                            {
                                //昨仓
                                if ((responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber) != 0)
                                {
                                    //Buy 为 空
                                    chicangTotalBuy.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyAdvPriceAct * chicangTotalBuy.totalHoldBuyNumber - chicangTotalBuy.totalHoldBuyAdvPriceActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday) / (responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber);
                                    // The old yesterday share of the current combined amount is
                                    // swapped for the new one. This relies on totalHoldBuyNumber
                                    // and the yesterday fields still holding their old values
                                    // here.
                                    chicangTotalBuy.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber + chicangTotalBuy.openPriceBuyAct * chicangTotalBuy.totalHoldBuyNumber - chicangTotalBuy.openPriceBuyActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday) / (responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber);
                                }

                                // The margin text is parsed back and its yesterday part replaced,
                                // before the yesterday margin field is overwritten just below.
                                chicangTotalBuy.useMarginBuy = (GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy + GlobalFunctions.PaseDecimal(chicangTotalBuy.useMarginBuy) - chicangTotalBuy.useMarginBuyYestoday, GlobalValues.moneyDotLen)).ToString();
                                // The yesterday fields are written last, so that the calculations
                                // above used the previous ones.
                                chicangTotalBuy.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
                                chicangTotalBuy.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
                                chicangTotalBuy.useMarginBuyYestoday = responseInfo.holdMarginBuy;
                                chicangTotalBuy.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;

                                // Yesterday plus today again, after the yesterday count has
                                // changed.
                                chicangTotalBuy.totalHoldBuyNumber = chicangTotalBuy.totalHoldBuyNumberYestoday + chicangTotalBuy.todayHoldBuyNumber;
                            }
                            // The hold price is rounded with the dotLen argument, the open price
                            // with the row's stored dotLen.
                            chicangTotalBuy.totalHoldBuyAdvPrice = (GlobalFunctions.ChinaRound(chicangTotalBuy.totalHoldBuyAdvPriceAct, dotLen)).ToString();
                            chicangTotalBuy.openPriceBuy = (GlobalFunctions.ChinaRound(chicangTotalBuy.openPriceBuyAct, chicangTotalBuy.dotLen)).ToString();
                            // The closable buy quantity tracks the whole buy position.
                            chicangTotalBuy.pingcangBuyNumber = chicangTotalBuy.totalHoldBuyNumber;
                        }
                    }
                    else if (responseInfo.buyHoldNumber > 0)
                    {
                        // A new buy row is built only when no buy row exists and buyHoldNumber is
                        // positive.
                        needAdd = true;

                        StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);

                        chicangTotalBuy = new HoldInfoInner();
                        // The buy-direction row is later found by this buySale value.
                        chicangTotalBuy.buySale = GlobalConstants.Hold_Direct_Buy;//空 （卖出开仓）
                        chicangTotalBuy.dotLen = dotLen;
                        chicangTotalBuy.code = responseInfo.contractNo;
                        chicangTotalBuy.jiaoyisuo_code = responseInfo.exchangeNo;
                        chicangTotalBuy.accountNo = responseInfo.accountNo;
                        chicangTotalBuy.codeType = getHeYueTypeName(heyue.FCommodityType);
                        chicangTotalBuy.currencyNo = heyue.CommodityFCurrencyNo;
                        chicangTotalBuy.currencyName = stockInfo.currencyNo;
                        chicangTotalBuy.name = stockInfo.name;
                        chicangTotalBuy.status = responseInfo.status;

                        //Buy 为 空
                        chicangTotalBuy.totalHoldBuyAdvPriceAct = responseInfo.buyHoldPrice;
                        // Price, count and margin come straight from the report, because a new row
                        // has no other lots to average with.
                        chicangTotalBuy.totalHoldBuyAdvPrice = (GlobalFunctions.ChinaRound(chicangTotalBuy.totalHoldBuyAdvPriceAct, dotLen)).ToString();

                        chicangTotalBuy.openPriceBuyAct = responseInfo.buyHoldOpenPrice;
                        chicangTotalBuy.openPriceBuy = (GlobalFunctions.ChinaRound(chicangTotalBuy.openPriceBuyAct, chicangTotalBuy.dotLen)).ToString();
                        chicangTotalBuy.totalHoldBuyNumber = responseInfo.buyHoldNumber;
                        chicangTotalBuy.pingcangBuyNumber = responseInfo.buyHoldNumber;
                        chicangTotalBuy.useMarginBuy = (GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, dotLen)).ToString();
                        if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            //今仓
                            chicangTotalBuy.todayHoldBuyNumber = responseInfo.buyHoldNumber;
                        }
                        else
                        {
                            // A yesterday-type report also fills the yesterday fields, which later
                            // reports of either type rely on.
                            chicangTotalBuy.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
                            chicangTotalBuy.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
                            chicangTotalBuy.useMarginBuyYestoday = responseInfo.holdMarginBuy;
                            chicangTotalBuy.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
                        }
                    }

                    //在UI线程执行
                    main.Invoke(new Action(() =>
                    {
                        // Same list change as for the sale side, with the flags set by the buy
                        // side.
                        if (needAdd)
                        {
                            //如果更新之前列表中没有
                            addChicangTotalDataInner(chicangTotalBuy);
                        }
                        else if (needDel)
                        {
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                // The buy row object found earlier is removed under the list lock.
                                GlobalValues.ChiCangDataCNList.Remove(chicangTotalBuy);
                            }
                        }
                    }));
                }
                else
                {
                    // 一条数据
                    HoldInfoInner holdInfo = null;
                    //先匹配代码
                    lock (GlobalValues.ChiCangDataCNList)
                    {
                        // In one-record mode a contract has a single row matched by code alone and
                        // holding both directions. buySale is not set on it.
                        holdInfo = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == responseInfo.contractNo);
                    }
                    if (holdInfo != null)
                    {
                        //大于说明是过期的数据
                        if (holdInfo.status > responseInfo.status)
                        {
                            // A stale report ends the whole method here, so
                            // updateInnerHoldTotalInfo is skipped as well.
                            return;
                        }
                        // The row is removed only when both directions are flat and no lots of the
                        // other type remain. One flat side is still updated, with its quantity set to zero.
                        if (responseInfo.buyHoldNumber == 0 && responseInfo.saleHoldNumber == 0
                            && (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY ? holdInfo.totalHoldBuyNumberYestoday + holdInfo.totalHoldSaleNumberYestoday : holdInfo.todayHoldBuyNumber + holdInfo.todayHoldSaleNumber) == 0)
                        {
                            //需要移除
                            needDel = true;
                        }
                        // When the row is to be removed its fields are left as they were.
                        if (!needDel)
                        {
                            // One status covers both directions of the row.
                            holdInfo.status = responseInfo.status;

                            // One report updates both directions with the same hold type, buy
                            // first and then sale, using the same formulas as the two-record
                            // branches.
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                            {
                                //今仓
                                if ((responseInfo.buyHoldNumber + holdInfo.totalHoldBuyNumberYestoday) != 0)
                                {
                                    //buy 为买
                                    holdInfo.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber + holdInfo.totalHoldBuyAdvPriceActYestoday * holdInfo.totalHoldBuyNumberYestoday) / (responseInfo.buyHoldNumber + holdInfo.totalHoldBuyNumberYestoday);
                                    // Both buy averages are weighted by quantity over today's and
                                    // yesterday's lots, and stay unchanged when both counts are
                                    // zero.
                                    holdInfo.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber + holdInfo.openPriceBuyActYestoday * holdInfo.totalHoldBuyNumberYestoday) / (responseInfo.buyHoldNumber + holdInfo.totalHoldBuyNumberYestoday);
                                }
                                // Combined buy margin, rounded to moneyDotLen.
                                holdInfo.useMarginBuy = (GlobalFunctions.ChinaRound(holdInfo.useMarginBuyYestoday + responseInfo.holdMarginBuy, GlobalValues.moneyDotLen)).ToString();

                                // The reported today buy quantity replaces the stored value.
                                holdInfo.todayHoldBuyNumber = responseInfo.buyHoldNumber;
                                holdInfo.totalHoldBuyNumber = holdInfo.totalHoldBuyNumberYestoday + holdInfo.todayHoldBuyNumber;
                            }
                            else
                            {
                                //昨仓
                                if ((responseInfo.buyHoldNumber + holdInfo.todayHoldBuyNumber) != 0)
                                {
                                    //buy 为买
                                    holdInfo.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber + holdInfo.totalHoldBuyAdvPriceAct * holdInfo.totalHoldBuyNumber - holdInfo.totalHoldBuyAdvPriceActYestoday * holdInfo.totalHoldBuyNumberYestoday) / (responseInfo.buyHoldNumber + holdInfo.todayHoldBuyNumber);
                                    // The old yesterday share is swapped for the new one in the
                                    // combined amount, while totalHoldBuyNumber still holds the
                                    // old total.
                                    holdInfo.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber + holdInfo.openPriceBuyAct * holdInfo.totalHoldBuyNumber - holdInfo.openPriceBuyActYestoday * holdInfo.totalHoldBuyNumberYestoday) / (responseInfo.buyHoldNumber + holdInfo.todayHoldBuyNumber);
                                }
                                // The margin text is parsed back and its yesterday part replaced,
                                // before useMarginBuyYestoday is overwritten just below.
                                holdInfo.useMarginBuy = (GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy + GlobalFunctions.PaseDecimal(holdInfo.useMarginBuy) - holdInfo.useMarginBuyYestoday, GlobalValues.moneyDotLen)).ToString();
                                // The yesterday buy fields are overwritten only after the averages
                                // and margin above have read their old values.
                                holdInfo.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
                                holdInfo.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
                                holdInfo.useMarginBuyYestoday = responseInfo.holdMarginBuy;
                                holdInfo.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
                                holdInfo.totalHoldBuyNumber = holdInfo.totalHoldBuyNumberYestoday + holdInfo.todayHoldBuyNumber;
                            }
                            // The buy display strings are refreshed whichever hold type the report
                            // has.
                            holdInfo.totalHoldBuyAdvPrice = (GlobalFunctions.ChinaRound(holdInfo.totalHoldBuyAdvPriceAct, dotLen)).ToString();
                            holdInfo.openPriceBuy = (GlobalFunctions.ChinaRound(holdInfo.openPriceBuyAct, holdInfo.dotLen)).ToString();
                            holdInfo.pingcangBuyNumber = holdInfo.totalHoldBuyNumber;

                            // Same hold-type branch for the sale direction of the same row.
                            if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                            {
                                //今仓
                                if ((responseInfo.saleHoldNumber + holdInfo.totalHoldSaleNumberYestoday) != 0)
                                {
                                    //sale 为卖
                                    holdInfo.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber + holdInfo.totalHoldSaleAdvPriceActYestoday * holdInfo.totalHoldSaleNumberYestoday) / (responseInfo.saleHoldNumber + holdInfo.totalHoldSaleNumberYestoday);
                                    // For example, today 1 lot at 50 and yesterday 1 at 60 give
                                    // (50 + 60) / 2 = 55.
                                    holdInfo.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber + holdInfo.openPriceSaleActYestoday * holdInfo.totalHoldSaleNumberYestoday) / (responseInfo.saleHoldNumber + holdInfo.totalHoldSaleNumberYestoday);
                                }
                                // Combined sale margin, rounded to moneyDotLen.
                                holdInfo.useMarginSale = (GlobalFunctions.ChinaRound(holdInfo.useMarginSaleYestoday + responseInfo.holdMarginSale, GlobalValues.moneyDotLen)).ToString();
                                holdInfo.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                                holdInfo.totalHoldSaleNumber = holdInfo.totalHoldSaleNumberYestoday + holdInfo.todayHoldSaleNumber;
                            }
                            else
                            {
                                //昨仓
                                if ((responseInfo.saleHoldNumber + holdInfo.todayHoldSaleNumber) != 0)
                                {
                                    //sale为卖
                                    holdInfo.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber + holdInfo.totalHoldSaleAdvPriceAct * holdInfo.totalHoldSaleNumber - holdInfo.totalHoldSaleAdvPriceActYestoday * holdInfo.totalHoldSaleNumberYestoday) / (responseInfo.saleHoldNumber + holdInfo.todayHoldSaleNumber);
                                    // Uses the sale total and averages from before this report,
                                    // which are only replaced further down.
                                    holdInfo.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber + holdInfo.openPriceSaleAct * holdInfo.totalHoldSaleNumber - holdInfo.openPriceSaleActYestoday * holdInfo.totalHoldSaleNumberYestoday) / (responseInfo.saleHoldNumber + holdInfo.todayHoldSaleNumber);
                                }

                                // The margin text is parsed back and its yesterday part swapped
                                // for the report's margin.
                                holdInfo.useMarginSale = (GlobalFunctions.ChinaRound(responseInfo.holdMarginSale + GlobalFunctions.PaseDecimal(holdInfo.useMarginSale) - holdInfo.useMarginSaleYestoday, GlobalValues.moneyDotLen)).ToString();
                                // The yesterday sale fields are written after the calculations
                                // that need their old values.
                                holdInfo.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                                holdInfo.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                                holdInfo.useMarginSaleYestoday = responseInfo.holdMarginSale;
                                holdInfo.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
                                holdInfo.totalHoldSaleNumber = holdInfo.totalHoldSaleNumberYestoday + holdInfo.todayHoldSaleNumber;
                            }
                            // The sale display strings are refreshed in the same way as the buy
                            // strings.
                            holdInfo.totalHoldSaleAdvPrice = (GlobalFunctions.ChinaRound(holdInfo.totalHoldSaleAdvPriceAct, dotLen)).ToString();
                            holdInfo.openPriceSale = (GlobalFunctions.ChinaRound(holdInfo.openPriceSaleAct, holdInfo.dotLen)).ToString();
                            holdInfo.pingcangSaleNumber = holdInfo.totalHoldSaleNumber;
                        }
                    }
                    else if (responseInfo.buyHoldNumber > 0 || responseInfo.saleHoldNumber > 0)
                    {
                        // A combined row is created when either direction has a positive quantity.
                        // The other direction's figures are also copied from the report, so a side
                        // with zero lots starts at zero.
                        needAdd = true;

                        // A null stockInfo would make the reads below throw, and the catch would
                        // then log it with no row added.
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);

                        // The direction is not set, because this row holds both directions.
                        holdInfo = new HoldInfoInner();
                        holdInfo.dotLen = dotLen;
                        holdInfo.code = responseInfo.contractNo;
                        holdInfo.jiaoyisuo_code = responseInfo.exchangeNo;
                        holdInfo.accountNo = responseInfo.accountNo;
                        holdInfo.codeType = getHeYueTypeName(heyue.FCommodityType);
                        holdInfo.currencyNo = heyue.CommodityFCurrencyNo;
                        holdInfo.currencyName = stockInfo.currencyNo;
                        holdInfo.name = stockInfo.name;
                        holdInfo.status = responseInfo.status;

                        // The buy figures are copied from the report as they stand, since there is
                        // nothing to average with.
                        holdInfo.totalHoldBuyAdvPriceAct = responseInfo.buyHoldPrice;
                        holdInfo.totalHoldBuyAdvPrice = (GlobalFunctions.ChinaRound(holdInfo.totalHoldBuyAdvPriceAct, dotLen)).ToString();

                        holdInfo.openPriceBuyAct = responseInfo.buyHoldOpenPrice;
                        holdInfo.openPriceBuy = (GlobalFunctions.ChinaRound(holdInfo.openPriceBuyAct, holdInfo.dotLen)).ToString();
                        holdInfo.totalHoldBuyNumber = responseInfo.buyHoldNumber;
                        holdInfo.pingcangBuyNumber = responseInfo.buyHoldNumber;
                        holdInfo.useMarginBuy = (GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, dotLen)).ToString();
                        // The buy quantity goes to today's count or to the yesterday fields,
                        // depending on the report's hold type.
                        if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            //今仓
                            holdInfo.todayHoldBuyNumber = responseInfo.buyHoldNumber;
                        }
                        else
                        {
                            holdInfo.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
                            holdInfo.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
                            holdInfo.useMarginBuyYestoday = responseInfo.holdMarginBuy;
                            holdInfo.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
                        }


                        // The sale figures are copied in the same way as the buy figures.
                        holdInfo.totalHoldSaleAdvPriceAct = responseInfo.saleHoldPrice;
                        holdInfo.totalHoldSaleAdvPrice = (GlobalFunctions.ChinaRound(holdInfo.totalHoldSaleAdvPriceAct, dotLen)).ToString();

                        holdInfo.openPriceSaleAct = responseInfo.saleHoldOpenPrice;
                        holdInfo.openPriceSale = (GlobalFunctions.ChinaRound(holdInfo.openPriceSaleAct, holdInfo.dotLen)).ToString();
                        holdInfo.totalHoldSaleNumber = responseInfo.saleHoldNumber;
                        holdInfo.pingcangSaleNumber = responseInfo.saleHoldNumber;
                        holdInfo.useMarginSale = (GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, dotLen)).ToString();
                        // The hold-type split for the sale figures matches the one for the buy
                        // figures.
                        if (getHoldTypeByCode(responseInfo.holdType) == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            //今仓
                            holdInfo.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                        }
                        else
                        {
                            holdInfo.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                            holdInfo.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                            holdInfo.useMarginSaleYestoday = responseInfo.holdMarginSale;
                            holdInfo.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
                        }
                    }
                    //在UI线程执行
                    main.Invoke(new Action(() =>
                    {
                        // Either the new combined row is handed to addChicangTotalDataInner, or
                        // the found row is removed.
                        if (needAdd)
                        {
                            //如果更新之前列表中没有
                            addChicangTotalDataInner(holdInfo);
                        }
                        else if (needDel)
                        {
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                // The same row object found earlier is removed under the list
                                // lock.
                                GlobalValues.ChiCangDataCNList.Remove(holdInfo);
                            }
                        }
                    }));

                }

                // Runs once per report, after both directions or the single row have been handled.
                // It is skipped by the early stale returns and by any caught exception.
                updateInnerHoldTotalInfo(1);

            }
            catch (Exception bts)
            {
                // The exception is logged and not rethrown. Any field changes already made to a
                // row before the failure stay in place.
                GlobalFunctions.logException(bts);
            }
        }
    }
}
