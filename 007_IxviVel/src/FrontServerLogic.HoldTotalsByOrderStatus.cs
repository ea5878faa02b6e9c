/*
 * Merges an order-status report of held quantities, average prices, open prices and margins into
 * the shared hold-total entries for the report's contract. The first method keeps one combined
 * entry per contract in ChiCangDataList, plus a memo entry in chicangTotalList, and picks the
 * entry's direction from which side holds a quantity. The second keeps one HoldInfoInner per
 * direction in ChiCangDataListIne and splits each into a today part and a Yestoday part, combining
 * the two parts into weighted averages. Both methods find entries under locks on the shared lists,
 * drop reports whose status is lower than the stored one, and edit found entries in place. List
 * additions and removals go through main.Invoke, and each addition is followed by a market data
 * request.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Updates, creates or removes the combined hold entry for responseInfo.contractNo. dotLen
        /// sets the decimals of displayed prices, while margins use GlobalValues.moneyDotLen.
        /// Matching is by contract code alone, so the first entry with that code is the one
        /// changed.
        /// </summary>
        void updateChicangTotalByOrderStatusInfo(CommonClassLib.OrderStatusInfo responseInfo,CommonClassLib.UseContract heyue, int dotLen)
        {
            try
            {
                // These flags record which list change the UI block below must make. At most one
                // of them is set on any path: needDel only for an existing entry, needAdd only for
                // a new one.
                bool needAdd = false;
                bool needDel = false;
                BaseLib.ChiCangInfo chicangTotal = null;
                BaseLib.ChiCangInfo chicangTotalMemo = null;
                // Each list is locked only while it is searched. The entries found are then edited
                // outside the locks.
                lock (BaseLib.GlobalValues.ChiCangDataList)
                {
                    chicangTotal = BaseLib.GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == responseInfo.contractNo);
                }
                lock (BaseLib.GlobalValues.chicangTotalList)
                {
                    chicangTotalMemo = BaseLib.GlobalValues.chicangTotalList.FirstOrDefault(p => p.code == responseInfo.contractNo);
                }
                // An existing entry is updated or cleared. With no entry, a new one is built only
                // if the report holds something.
                if (chicangTotal != null)
                {
                    if (chicangTotal.status > responseInfo.status)		//防止采集先后造成显示覆盖错误
                    {
                        return;
                    }
                    // A report with an equal or higher status passes the check above and replaces
                    // the stored status. For example, with a stored status of 3, an incoming 3 is
                    // applied and an incoming 2 returns.
                    chicangTotal.status = responseInfo.status;
                    // When both sides are flat, the displayed strings are set to "0" and the entry
                    // is marked for removal from all three lists below.
                    if (responseInfo.buyHoldNumber == 0 && responseInfo.saleHoldNumber == 0)
                    {
                        chicangTotal.totalHoldBuyNumber = "0";
                        chicangTotal.totalHoldBuyAdvPrice = "0";
                        chicangTotal.totalHoldSaleNumber = "0";
                        chicangTotal.totalHoldSaleAdvPrice = "0";
                        needDel = true;
                    }
                    else
                    {
                        // Average prices are rounded with ChinaRound to dotLen decimals and stored
                        // as strings. Quantities are stored as their unrounded text.
                        chicangTotal.totalHoldBuyAdvPrice = BaseLib.GlobalFunctions.ChinaRound(responseInfo.buyHoldPrice, dotLen).ToString();
                        chicangTotal.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                        chicangTotal.totalHoldSaleAdvPrice = BaseLib.GlobalFunctions.ChinaRound(responseInfo.saleHoldPrice, dotLen).ToString();
                        chicangTotal.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();
                        // The direction is buy whenever buyHoldNumber is positive, so a report
                        // holding both sides shows buy, with the buy open price and buy margin.
                        // Sale is chosen only when buyHoldNumber is zero or less.
                        if (responseInfo.buyHoldNumber > 0)
                        {
                            chicangTotal.buySale = BaseLib.GlobalConstants.TRADE_BUYSALE_BUY;
                            chicangTotal.openPrice = BaseLib.GlobalFunctions.ChinaRound(responseInfo.buyHoldOpenPrice, dotLen).ToString();
                            chicangTotal.holdMargin = BaseLib.GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, BaseLib.GlobalValues.moneyDotLen).ToString();
                        }
                        else
                        {
                            chicangTotal.buySale = BaseLib.GlobalConstants.TRADE_BUYSALE_SALE;
                            chicangTotal.openPrice = BaseLib.GlobalFunctions.ChinaRound(responseInfo.saleHoldOpenPrice, dotLen).ToString();
                            chicangTotal.holdMargin = BaseLib.GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, BaseLib.GlobalValues.moneyDotLen).ToString();
                        }
                        // The memo keeps the report's unrounded average prices but copies the
                        // rounded open price and margin strings just set on the displayed entry.
                        // No memo is created here when none exists.
                        if (chicangTotalMemo != null)
                        {
                            chicangTotalMemo.totalHoldBuyAdvPrice = responseInfo.buyHoldPrice.ToString();      
                            chicangTotalMemo.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                            chicangTotalMemo.openPrice = chicangTotal.openPrice.ToString();
                            chicangTotalMemo.totalHoldSaleAdvPrice = responseInfo.saleHoldPrice.ToString();
                            chicangTotalMemo.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();  
                            chicangTotalMemo.status =responseInfo.status; 
                            chicangTotalMemo.holdMargin = chicangTotal.holdMargin;
                        }
                    }
                }
                else
                {
                    // A report with no holding on either side creates nothing, so the method
                    // returns before any UI work.
                    if (responseInfo.buyHoldNumber== 0 && responseInfo.saleHoldNumber == 0)
                    {
                        return;
                    }
                    else
                    {
                       needAdd = true;
                        // The futures info looked up by contract and exchange supplies the name,
                        // currency and exchange text. An exception while using it goes to the
                        // catch below, and nothing is added.
                        BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
                    
                        // The new entry is filled as the memo first. The displayed entry is then
                        // produced from it by cloneChiCangInfo, and both are passed to
                        // addChicangTotalData.
                        chicangTotalMemo = new BaseLib.ChiCangInfo();
                        chicangTotalMemo.dotLen = dotLen;
                        chicangTotalMemo.code = responseInfo.contractNo;
                        chicangTotalMemo.jiaoyisuo_code = responseInfo.exchangeNo;
                        chicangTotalMemo.accountNo = responseInfo.accountNo;
                        chicangTotalMemo.codeType = getHeYueTypeName(heyue.FCommodityType);
                        chicangTotalMemo.currencyNo = heyue.CommodityFCurrencyNo;
                        chicangTotalMemo.currencyName = stockInfo.currencyNo;
                        chicangTotalMemo.name = stockInfo.name;
                        chicangTotalMemo.tradeAddress = stockInfo.jiaoyisuo;
                        chicangTotalMemo.totalHoldBuyAdvPrice = BaseLib.GlobalFunctions.ChinaRound(responseInfo.buyHoldPrice, dotLen).ToString();
                        chicangTotalMemo.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                        chicangTotalMemo.totalHoldSaleAdvPrice = BaseLib.GlobalFunctions.ChinaRound(responseInfo.saleHoldPrice, dotLen).ToString();
                        chicangTotalMemo.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();
                        if (responseInfo.buyHoldNumber > 0)
                        {
                            chicangTotalMemo.buySale = BaseLib.GlobalConstants.TRADE_BUYSALE_BUY;
                            chicangTotalMemo.openPrice = BaseLib.GlobalFunctions.ChinaRound(responseInfo.buyHoldOpenPrice, dotLen).ToString();
                            chicangTotalMemo.holdMargin = BaseLib.GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, BaseLib.GlobalValues.moneyDotLen).ToString();
                        }
                        else
                        {
                            chicangTotalMemo.buySale = BaseLib.GlobalConstants.TRADE_BUYSALE_SALE;
                            chicangTotalMemo.openPrice = BaseLib.GlobalFunctions.ChinaRound(responseInfo.saleHoldOpenPrice, dotLen).ToString();
                            chicangTotalMemo.holdMargin = BaseLib.GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, BaseLib.GlobalValues.moneyDotLen).ToString();
                        }
                        chicangTotalMemo.status = responseInfo.status;

                        chicangTotal = cloneChiCangInfo(chicangTotalMemo);
                    }
                }
                // main.Invoke runs the list changes on the thread that owns main. When neither
                // flag is set, the block does nothing.
                main.Invoke(new Action(() =>
                {
                    if (needAdd)
                    {
                        addChicangTotalData(chicangTotal, chicangTotalMemo);
                        // A market data request is sent through the current layout form only after
                        // a new contract has been added.
                        BaseLib.GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                    }
                    else if (needDel)
                    {
                        // Each list is removed from under its own lock. The same chicangTotal
                        // object is removed from ChiCangDataList and HoldTotalList, and the memo
                        // is removed only when one was found.
                        lock (BaseLib.GlobalValues.ChiCangDataList)
                            BaseLib.GlobalValues.ChiCangDataList.Remove(chicangTotal);
                        lock (BaseLib.TradeDataManager.Futures.HoldTotalList)
                            BaseLib.TradeDataManager.Futures.HoldTotalList.Remove(chicangTotal);
                        if (chicangTotalMemo != null)
                        {
                            lock (BaseLib.GlobalValues.chicangTotalList)
                                BaseLib.GlobalValues.chicangTotalList.Remove(chicangTotalMemo);
                        }
                    }
                }));

            }
            catch(Exception ex)
            {
                // Any exception is logged and the report is dropped. Field values already changed
                // in place before the exception stay as they are.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles the same report for separate buy and sale entries, each tracking a today part
        /// and a Yestoday part. The sale side is computed and handed to the UI first, then the buy
        /// side, then updateIneHoldTotalInfo runs. A stale report on either side returns early and
        /// skips everything after it.
        /// </summary>
        void updateChicangTotalByOrderStatusInfoIne(CommonClassLib.OrderStatusInfo responseInfo, CommonClassLib.UseContract heyue, int dotLen)
        {
            try
            {
                bool needAdd = false;
                bool needDel = false;
                BaseLib.Bean.HoldInfoInner chicangTotalBuy = null;
                BaseLib.Bean.HoldInfoInner chicangTotalSale = null;
                // Both direction entries are found under one lock. Matching uses the contract code
                // together with the Hold_Direct constant stored in buySale.
                lock (BaseLib.GlobalValues.ChiCangDataListIne)
                {
                    chicangTotalBuy = BaseLib.GlobalValues.ChiCangDataListIne.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == BaseLib.GlobalConstants.Hold_Direct_Buy);
                    chicangTotalSale = BaseLib.GlobalValues.ChiCangDataListIne.FirstOrDefault(p => p.code == responseInfo.contractNo && p.buySale == BaseLib.GlobalConstants.Hold_Direct_Sale);
                }
                needAdd = false;
                needDel = false;
                // Sale side. If the stored status is higher than the report's, the whole method
                // returns, so the buy side is not examined either.
                if (chicangTotalSale != null)
                {
                    if (chicangTotalSale.status > responseInfo.status)		//防止采集先后造成显示覆盖错误
                    {
                        return;
                    }
                    // A zero sale quantity removes the entry only when the other part is empty
                    // too. For example, a today report of 0 with a Yestoday count of 3 keeps the
                    // entry, which then shows 3 held and 0 today.
                    if (responseInfo.saleHoldNumber == 0)
                    {
                        if (getHoldTypeByCode(responseInfo.holdType) == BaseLib.GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            if (chicangTotalSale.totalHoldSaleNumberYestoday == 0)
                            {
                                needDel = true;
                            }
                        }
                        else
                        {
                            // For a report of any other type, the zero belongs to the Yestoday
                            // part, so removal also needs the today count to be zero.
                            if (chicangTotalSale.todayHoldSaleNumber == 0)
                            {
                                needDel = true;
                            }
                        }
                    }
                    // An entry marked for removal keeps its old values. Only a kept entry is
                    // recalculated.
                    if (!needDel)
                    {
                        chicangTotalSale.status = responseInfo.status;
                        if (getHoldTypeByCode(responseInfo.holdType) == BaseLib.GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            // A today report replaces the today part and recombines it with the
                            // stored Yestoday part. The zero check skips the division and keeps
                            // the previous averages when the combined count is zero.
                            if (responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday != 0)
                            {
                                // This is a weighted average across both parts. For example, today
                                // 2 at 100 and Yestoday 3 at 110 give (200 + 330) / 5 = 106. The
                                // open price is averaged the same way.
                                chicangTotalSale.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleAdvPriceActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) / (responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday);
                                chicangTotalSale.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber + chicangTotalSale.openPriceSaleActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) / (responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleNumberYestoday);
                            }
                            // Margin is the stored Yestoday margin plus the report's margin,
                            // rounded to moneyDotLen.
                            chicangTotalSale.useMarginSale = BaseLib.GlobalFunctions.ChinaRound(chicangTotalSale.useMarginSaleYestoday + responseInfo.holdMarginSale, BaseLib.GlobalValues.moneyDotLen).ToString();
                            chicangTotalSale.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                            chicangTotalSale.totalHoldSaleNumber = chicangTotalSale.totalHoldSaleNumberYestoday + chicangTotalSale.todayHoldSaleNumber;

                        }
                        else
                        {
                            // A report of another type replaces the Yestoday part. The divisor is
                            // the new Yestoday count plus the stored today count.
                            if (responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber != 0)
                            {
                                // The old Yestoday amount is taken out of the running total and
                                // the new one is added. For example, 5 held at 106 (530), of which
                                // Yestoday was 3 at 110 (330), with a new Yestoday of 4 at 105
                                // gives (420 + 530 - 330) / (4 + 2) = 620 / 6 ≈ 103.33. This needs
                                // totalHoldSaleNumber and the Act averages to still hold the state
                                // before this report, so it must run before the fields below are
                                // overwritten.
                                chicangTotalSale.totalHoldSaleAdvPriceAct = (responseInfo.saleHoldPrice * responseInfo.saleHoldNumber + chicangTotalSale.totalHoldSaleAdvPriceAct * chicangTotalSale.totalHoldSaleNumber - chicangTotalSale.totalHoldSaleAdvPriceActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) / (responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber);
                                chicangTotalSale.openPriceSaleAct = (responseInfo.saleHoldOpenPrice * responseInfo.saleHoldNumber + chicangTotalSale.openPriceSaleAct * chicangTotalSale.totalHoldSaleNumber - chicangTotalSale.openPriceSaleActYestoday * chicangTotalSale.totalHoldSaleNumberYestoday) / (responseInfo.saleHoldNumber + chicangTotalSale.todayHoldSaleNumber);
                            }

                            // Margin is adjusted the same way. The stored margin string is parsed
                            // back with PaseDecimal, then the result is new Yestoday margin plus
                            // current total minus old Yestoday margin.
                            chicangTotalSale.useMarginSale = BaseLib.GlobalFunctions.ChinaRound(responseInfo.holdMarginSale + BaseLib.GlobalFunctions.PaseDecimal(chicangTotalSale.useMarginSale) - chicangTotalSale.useMarginSaleYestoday, BaseLib.GlobalValues.moneyDotLen).ToString();
                            // The report's values become the Yestoday baseline that the next
                            // report of this type subtracts. The total count is then rebuilt from
                            // both parts.
                            chicangTotalSale.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                            chicangTotalSale.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                            chicangTotalSale.useMarginSaleYestoday = responseInfo.holdMarginSale;
                            chicangTotalSale.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
                            chicangTotalSale.totalHoldSaleNumber = chicangTotalSale.totalHoldSaleNumberYestoday + chicangTotalSale.todayHoldSaleNumber;
                        }
                        // Display strings come from the unrounded Act values. The average price is
                        // rounded to the dotLen argument, while the open price uses the dotLen
                        // stored in the entry.
                        chicangTotalSale.totalHoldSaleAdvPrice = BaseLib.GlobalFunctions.ChinaRound(chicangTotalSale.totalHoldSaleAdvPriceAct, dotLen).ToString();
                        chicangTotalSale.openPriceSale = BaseLib.GlobalFunctions.ChinaRound(chicangTotalSale.openPriceSaleAct, chicangTotalSale.dotLen).ToString();
                        // The closable count is set to the whole held count. The HoldVol,
                        // FTodayBuyVol, CanTradeVol, price and margin fields repeat the values
                        // above as strings; on this side FTodayBuyVol carries the today sale
                        // count.
                        chicangTotalSale.pingcangSaleNumber = chicangTotalSale.totalHoldSaleNumber;
                        chicangTotalSale.HoldVol = chicangTotalSale.totalHoldSaleNumber.ToString();
                        chicangTotalSale.FTodayBuyVol = chicangTotalSale.todayHoldSaleNumber.ToString();
                        chicangTotalSale.CanTradeVol = chicangTotalSale.pingcangSaleNumber.ToString();
                        chicangTotalSale.OpenPrice = chicangTotalSale.openPriceSale;
                        chicangTotalSale.HoldPrice = chicangTotalSale.totalHoldSaleAdvPrice;
                        chicangTotalSale.UsedMargin = chicangTotalSale.useMarginSale;
                        chicangTotalSale.BuySale = BaseLib.GlobalConstants.TRADE_BUYSALE_SALE;
                    }

                }
                else
                {
                    // A missing sale entry is created only when the report holds a positive sale
                    // quantity. Otherwise no flag is set and the Invoke block below does nothing.
                    if (responseInfo.saleHoldNumber > 0)
                    {
                        needAdd = true;
                        BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
                        // A new entry takes the report's prices and count directly as its totals
                        // and closable count, since no other part is recorded yet.
                        chicangTotalSale = new BaseLib.Bean.HoldInfoInner();
                        chicangTotalSale.buySale = BaseLib.GlobalConstants.Hold_Direct_Sale;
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
                        chicangTotalSale.totalHoldSaleAdvPrice = BaseLib.GlobalFunctions.ChinaRound(chicangTotalSale.totalHoldSaleAdvPriceAct, dotLen).ToString();
                        chicangTotalSale.openPriceSaleAct = responseInfo.saleHoldOpenPrice;
                        chicangTotalSale.openPriceSale = BaseLib.GlobalFunctions.ChinaRound(chicangTotalSale.openPriceSaleAct, chicangTotalSale.dotLen).ToString();
                        chicangTotalSale.totalHoldSaleNumber = responseInfo.saleHoldNumber;
                        chicangTotalSale.pingcangSaleNumber = responseInfo.saleHoldNumber;
                        chicangTotalSale.useMarginSale = BaseLib.GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, BaseLib.GlobalValues.moneyDotLen).ToString();
                        // Today's count is set only for a today report. Otherwise the report
                        // fills the earlier part.
                        if (getHoldTypeByCode(responseInfo.holdType) == BaseLib.GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            chicangTotalSale.todayHoldSaleNumber = responseInfo.saleHoldNumber;
                        }
                        else
                        {
                            chicangTotalSale.openPriceSaleActYestoday = responseInfo.saleHoldOpenPrice;
                            chicangTotalSale.totalHoldSaleAdvPriceActYestoday = responseInfo.saleHoldPrice;
                            chicangTotalSale.useMarginSaleYestoday = responseInfo.holdMarginSale;
                            chicangTotalSale.totalHoldSaleNumberYestoday = responseInfo.saleHoldNumber;
                        }
                        // The display fields are filled from the values just set, in the same way
                        // as for an updated entry.
                        chicangTotalSale.HoldVol = chicangTotalSale.totalHoldSaleNumber.ToString();
                        chicangTotalSale.FTodayBuyVol = chicangTotalSale.todayHoldSaleNumber.ToString();
                        chicangTotalSale.CanTradeVol = chicangTotalSale.pingcangSaleNumber.ToString();
                        chicangTotalSale.OpenPrice = chicangTotalSale.openPriceSale;
                        chicangTotalSale.HoldPrice = chicangTotalSale.totalHoldSaleAdvPrice;
                        chicangTotalSale.UsedMargin = chicangTotalSale.useMarginSale;
                        chicangTotalSale.BuySale = BaseLib.GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                }
                // The sale-side list change is applied through main.Invoke before the buy side is
                // computed. An addition is followed by a market data request.
                main.Invoke(new Action(() =>
                {
                    if (needAdd)
                    {
                        addChicangTotalIneData(chicangTotalSale);
                        BaseLib.GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                    }
                    else if (needDel)
                    {
                        // Each list is removed from under its own lock. The same object is removed
                        // from ChiCangDataListIne and HoldTrueTotalInnerList.
                        lock (BaseLib.GlobalValues.ChiCangDataListIne)
                            BaseLib.GlobalValues.ChiCangDataListIne.Remove(chicangTotalSale);
                        lock (BaseLib.TradeDataManager.Futures.HoldTrueTotalInnerList)
                            BaseLib.TradeDataManager.Futures.HoldTrueTotalInnerList.Remove(chicangTotalSale);
                    }
                }));

                // The flags are cleared so the sale side's decision cannot reach the buy side's
                // Invoke block.
                needAdd = false;
                needDel = false;
                // Buy side, worked the same way with the Buy fields. A stale buy entry returns
                // after the sale changes have already been applied, so updateIneHoldTotalInfo is
                // skipped.
                if (chicangTotalBuy != null)
                {
                    if (chicangTotalBuy.status > responseInfo.status)		//防止采集先后造成显示覆盖错误
                    {
                        return;
                    }
                    // A zero buy quantity removes the entry only when the part this report does
                    // not cover is also empty.
                    if (responseInfo.buyHoldNumber == 0)
                    {
                        if (getHoldTypeByCode(responseInfo.holdType) == BaseLib.GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            if (chicangTotalBuy.totalHoldBuyNumberYestoday == 0)
                            {
                                needDel = true;
                            }
                        }
                        else
                        {
                            if (chicangTotalBuy.todayHoldBuyNumber == 0)
                            {
                                needDel = true;
                            }
                        }

                    }
                    if (!needDel)
                    {
                        chicangTotalBuy.status = responseInfo.status;
                        // A today report replaces the today buy part and keeps the stored Yestoday
                        // part.
                        if (getHoldTypeByCode(responseInfo.holdType) == BaseLib.GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            if (responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday != 0)
                            {
                                // For example, today 1 at 50 with Yestoday 1 at 60 gives (50 + 60)
                                // / 2 = 55.
                                chicangTotalBuy.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyAdvPriceActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday) / (responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday);
                                chicangTotalBuy.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber + chicangTotalBuy.openPriceBuyActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday) / (responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyNumberYestoday);
                            }
                            chicangTotalBuy.useMarginBuy = BaseLib.GlobalFunctions.ChinaRound(chicangTotalBuy.useMarginBuyYestoday + responseInfo.holdMarginBuy, BaseLib.GlobalValues.moneyDotLen).ToString();
                            chicangTotalBuy.todayHoldBuyNumber = responseInfo.buyHoldNumber;
                            chicangTotalBuy.totalHoldBuyNumber = chicangTotalBuy.totalHoldBuyNumberYestoday + chicangTotalBuy.todayHoldBuyNumber;

                        }
                        else
                        {
                            if (responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber != 0)
                            {
                                // For example, with 2 held at 55 (110), an old Yestoday of 1 at 60
                                // and a new Yestoday of 3 at 58, the result is (174 + 110 - 60) /
                                // (3 + 1) = 224 / 4 = 56. This equals today's 50 plus the new 174
                                // over 4 lots.
                                chicangTotalBuy.totalHoldBuyAdvPriceAct = (responseInfo.buyHoldPrice * responseInfo.buyHoldNumber + chicangTotalBuy.totalHoldBuyAdvPriceAct * chicangTotalBuy.totalHoldBuyNumber - chicangTotalBuy.totalHoldBuyAdvPriceActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday) / (responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber);
                                chicangTotalBuy.openPriceBuyAct = (responseInfo.buyHoldOpenPrice * responseInfo.buyHoldNumber + chicangTotalBuy.openPriceBuyAct * chicangTotalBuy.totalHoldBuyNumber - chicangTotalBuy.openPriceBuyActYestoday * chicangTotalBuy.totalHoldBuyNumberYestoday) / (responseInfo.buyHoldNumber + chicangTotalBuy.todayHoldBuyNumber);
                            }

                            // Buy margin is recalculated as new Yestoday margin plus the parsed
                            // current total minus the old Yestoday margin. The report then becomes
                            // the new Yestoday baseline.
                            chicangTotalBuy.useMarginBuy = BaseLib.GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy + BaseLib.GlobalFunctions.PaseDecimal(chicangTotalBuy.useMarginBuy) - chicangTotalBuy.useMarginBuyYestoday, BaseLib.GlobalValues.moneyDotLen).ToString();
                            chicangTotalBuy.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
                            chicangTotalBuy.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
                            chicangTotalBuy.useMarginBuyYestoday = responseInfo.holdMarginBuy;
                            chicangTotalBuy.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
                            chicangTotalBuy.totalHoldBuyNumber = chicangTotalBuy.totalHoldBuyNumberYestoday + chicangTotalBuy.todayHoldBuyNumber;
                        }
                        // Rounding and the display fields are the same as on the sale side. The
                        // closable buy count is the whole held count.
                        chicangTotalBuy.totalHoldBuyAdvPrice = BaseLib.GlobalFunctions.ChinaRound(chicangTotalBuy.totalHoldBuyAdvPriceAct, dotLen).ToString();
                        chicangTotalBuy.openPriceBuy = BaseLib.GlobalFunctions.ChinaRound(chicangTotalBuy.openPriceBuyAct, chicangTotalBuy.dotLen).ToString();
                        chicangTotalBuy.pingcangBuyNumber = chicangTotalBuy.totalHoldBuyNumber;
                        chicangTotalBuy.HoldVol = chicangTotalBuy.totalHoldBuyNumber.ToString();
                        chicangTotalBuy.FTodayBuyVol = chicangTotalBuy.todayHoldBuyNumber.ToString();
                        chicangTotalBuy.CanTradeVol = chicangTotalBuy.pingcangBuyNumber.ToString();
                        chicangTotalBuy.OpenPrice = chicangTotalBuy.openPriceBuy;
                        chicangTotalBuy.HoldPrice = chicangTotalBuy.totalHoldBuyAdvPrice;
                        chicangTotalBuy.UsedMargin = chicangTotalBuy.useMarginBuy;
                        chicangTotalBuy.BuySale = BaseLib.GlobalConstants.TRADE_BUYSALE_BUY;
                    }

                }
                else
                {
                    // A missing buy entry is created only for a positive buy quantity.
                    if (responseInfo.buyHoldNumber > 0)
                    {
                        needAdd = true;
                        BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.contractNo, responseInfo.exchangeNo);
                        chicangTotalBuy = new BaseLib.Bean.HoldInfoInner();
                        chicangTotalBuy.buySale = BaseLib.GlobalConstants.Hold_Direct_Buy;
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
                        chicangTotalBuy.totalHoldBuyAdvPrice = BaseLib.GlobalFunctions.ChinaRound(chicangTotalBuy.totalHoldBuyAdvPriceAct, dotLen).ToString();
                        chicangTotalBuy.openPriceBuyAct = responseInfo.buyHoldOpenPrice;
                        chicangTotalBuy.openPriceBuy = BaseLib.GlobalFunctions.ChinaRound(chicangTotalBuy.openPriceBuyAct, chicangTotalBuy.dotLen).ToString();
                        chicangTotalBuy.totalHoldBuyNumber = responseInfo.buyHoldNumber;
                        chicangTotalBuy.pingcangBuyNumber = responseInfo.buyHoldNumber;
                        chicangTotalBuy.useMarginBuy = BaseLib.GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, BaseLib.GlobalValues.moneyDotLen).ToString();
                        // The reported count fills the today part for a today report. Otherwise it
                        // fills the Yestoday part, along with its prices and margin.
                        if (getHoldTypeByCode(responseInfo.holdType) == BaseLib.GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            chicangTotalBuy.todayHoldBuyNumber = responseInfo.buyHoldNumber;
                        }
                        else
                        {
                            chicangTotalBuy.openPriceBuyActYestoday = responseInfo.buyHoldOpenPrice;
                            chicangTotalBuy.totalHoldBuyAdvPriceActYestoday = responseInfo.buyHoldPrice;
                            chicangTotalBuy.useMarginBuyYestoday = responseInfo.holdMarginBuy;
                            chicangTotalBuy.totalHoldBuyNumberYestoday = responseInfo.buyHoldNumber;
                        }
                        chicangTotalBuy.HoldVol = chicangTotalBuy.totalHoldBuyNumber.ToString();
                        chicangTotalBuy.FTodayBuyVol = chicangTotalBuy.todayHoldBuyNumber.ToString();
                        chicangTotalBuy.CanTradeVol = chicangTotalBuy.pingcangBuyNumber.ToString();
                        chicangTotalBuy.OpenPrice = chicangTotalBuy.openPriceBuy;
                        chicangTotalBuy.HoldPrice = chicangTotalBuy.totalHoldBuyAdvPrice;
                        chicangTotalBuy.UsedMargin = chicangTotalBuy.useMarginBuy;
                        chicangTotalBuy.BuySale = BaseLib.GlobalConstants.TRADE_BUYSALE_BUY;
                    }
                }
                // The buy-side list change is applied separately from the sale side's, through its
                // own Invoke call.
                main.Invoke(new Action(() =>
                {
                    if (needAdd)
                    {
                        addChicangTotalIneData(chicangTotalBuy);
                        BaseLib.GlobalValues.CurrentLayoutForm.SendMarketDataRequestMessageReal();
                    }
                    else if (needDel)
                    {
                        lock (BaseLib.GlobalValues.ChiCangDataListIne)
                            BaseLib.GlobalValues.ChiCangDataListIne.Remove(chicangTotalBuy);
                        lock (BaseLib.TradeDataManager.Futures.HoldTrueTotalInnerList)
                            BaseLib.TradeDataManager.Futures.HoldTrueTotalInnerList.Remove(chicangTotalBuy);
                    }
                }));

                // This is reached only when neither side returned early as stale, after both
                // sides' list changes have run.
                updateIneHoldTotalInfo();
            }
            catch (Exception ex)
            {
                // Any exception is logged. Changes already applied, including a completed
                // sale-side Invoke, are not undone.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
    }
}
