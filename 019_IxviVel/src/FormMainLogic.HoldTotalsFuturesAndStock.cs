/*
 * Recomputes the display fields of futures and stock position rows from the latest quotes and
 * writes the results back into the global row lists in place. Each pass walks one list, looks up
 * the row's quote and contract, picks a current price (last price, else a stored fallback), and
 * derives profit as price difference × quantity × unit value, signed by buy or sell direction;
 * option rows take a separate premium, value and option-profit path. When a row's quote object is
 * the selected instrument, open chart forms redraw their hold and order lines. doCalHoldDataFuture
 * runs the futures total, detail and INE passes in that order, and doCalHoldDataStock zeroes the
 * shared tmpMarketMoney and tmpFMortgageMoney fields around the Hong Kong and US passes before
 * copying them into each market's total row.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using FenneLio;
using DevExpress.Utils.WXPaint;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib.Bean;
using System.Linq;

namespace IxviVel
{
    public partial class FormMainLogic
    {
        //加工交易数据
        private void doCalHoldDataFutureTotal()
        {
            // The try wraps the whole loop, so an exception on one row ends the pass: later rows
            // keep whatever values the previous pass left, and the error is only logged.
            try
            {
                // Rows are updated in place and none are added or removed, so the index walk stays
                // valid for the whole pass.
                for (int i = 0; i < GlobalValues.ChiCangDataList.Count; i++)
                {
                    ChiCangInfo item = GlobalValues.ChiCangDataList[i];
                    // Quote and contract are both looked up by code plus exchange; if either
                    // lookup returns null the price block is skipped and the row keeps its earlier
                    // values, but the selected-instrument redraw check after the block still runs.
                    StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(item.code, item.jiaoyisuo_code);
                    UseContract contract = GlobalFunctions.getContractInfoByCodeAndExchange(item.code, item.jiaoyisuo_code);
                    // Decimal places for the displayed current price only; every profit and option
                    // field below is formatted with GlobalValues.moneyDotLen instead.
                    int moneyDotLength = 0;
                    if (stock != null && contract != null)
                    {
                        //计算点值
                        decimal unitValue = GlobalFunctions.getRealUnitValue(contract);
                        // In this pass the price decimals come from the contract through
                        // getMoneyDotLength_Carry, while the other futures passes use
                        // getMoneyDotLength(stock, 0).
                        moneyDotLength = GlobalFunctions.getMoneyDotLength_Carry(contract);
                        //行情显示优化            
                        decimal currPrice;
                        // Price resolution: lastPrice goes through getMarketHideData and is
                        // parsed; if that fails or yields 0, oldTradePrice is parsed instead. A
                        // fallback that parses successfully is kept even when it is 0, and the
                        // non-option branch further down clears the row in that case.
                        if (!decimal.TryParse(GlobalFunctions.getMarketHideData(stock.lastPrice), out currPrice) || currPrice == 0)
                        {
                            //8002 剔除現價為0 市價郵件。請求次快照
                            if (!decimal.TryParse(stock.oldTradePrice, out currPrice))
                            {
                                // With no usable price at all, only the price and profit display
                                // fields are blanked (ClearValue is not called) and the row is
                                // skipped.
                                item.currPrice = "";
                                item.fuying = "";
                                item.todayTotalProfit = "";
                                item.optionValue = "";
                                item.optionProfit = "";
                                continue;
                            }
                        }
                        // Showing the price and computing with it are separate decisions: when
                        // lastPrice is empty or the quote's displayFlag is false the shown price
                        // is blanked, yet the fallback price chosen above still drives every
                        // profit figure below.
                        if (GlobalFunctions.isNull(stock.lastPrice) || !stock.displayFlag)
                        {
                            //8002 剔除現價或停牌市價 為不顯示
                            item.currPrice = "";
                        }
                        else
                        {
                            //价格格式化                         
                            item.currPrice = GlobalFunctions.getFormatMoney(currPrice.ToString(), moneyDotLength);
                        }
                        // The row's open price must parse; otherwise ClearValue is called and the
                        // row is skipped before any profit is computed.
                        decimal openPrice;
                        if (!decimal.TryParse(item.openPrice, out openPrice))
                        {
                            item.ClearValue();
                            continue;
                        }

                        // holdNumber and advPrice are filled from the direction-specific fields in
                        // the branch below; holdNumberString is parsed only after that branch
                        // because which field it reads depends on direction.
                        int holdNumber = 0;
                        decimal advPrice = 0;
                        string holdNumberString = "0";
                        decimal profitDif = 0; //计算的真实盈亏数据
                        decimal profitDif_Today = 0; //计算的真实当日盈亏数据
                        // Sign prefixes for the option path: a buy row puts "-" in front of the
                        // royalty (premium paid), a sale row puts "-" in front of the option
                        // value; both stay empty for the other direction.
                        string twoSymbol = "";
                        string naString = "";
                        // Buy rows gain when the price rises: profitDif = current − open and the
                        // day figure = current − average hold price. Sale rows use the reverse
                        // order. Both operands pass through getRealPrice before subtracting, e.g.
                        // buy, open 100, current 105 gives 5 if getRealPrice returns the prices
                        // unchanged.
                        if (item.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            //计算总盈亏               
                            twoSymbol = "-";
                            // Quantity and average price come from the buy totals here and from
                            // the sale totals in the else branch.
                            holdNumberString = item.totalHoldBuyNumber;
                            string totalHoldBuyAdvPrice = item.totalHoldBuyAdvPrice;
                            profitDif = (GlobalFunctions.getRealPrice(stock, currPrice) - GlobalFunctions.getRealPrice(stock, openPrice));
                            // profitDif is already computed at this point, but a failed
                            // average-price parse still clears the row and discards it.
                            if (!decimal.TryParse(totalHoldBuyAdvPrice, out advPrice))
                            {
                                item.ClearValue();
                                continue;
                            }
                            // Day profit measures from the average hold price rather than from the
                            // open price.
                            profitDif_Today = (GlobalFunctions.getRealPrice(stock, currPrice) -
                                               GlobalFunctions.getRealPrice(stock, advPrice));
                        }
                        else
                        {
                            //计算总盈亏               
                            naString = "-";
                            holdNumberString = item.totalHoldSaleNumber;
                            string totalHoldSaleAdvPrice = item.totalHoldSaleAdvPrice;
                            // Sale direction: open − current, so a falling price yields a positive
                            // difference.
                            profitDif = (GlobalFunctions.getRealPrice(stock, openPrice) - GlobalFunctions.getRealPrice(stock, currPrice));
                            if (!decimal.TryParse(totalHoldSaleAdvPrice, out advPrice))
                            {
                                item.ClearValue();
                                continue;
                            }
                            // Sale day profit: average hold price − current price.
                            profitDif_Today = (GlobalFunctions.getRealPrice(stock, advPrice) - GlobalFunctions.getRealPrice(stock, currPrice));
                        }
                        // Quantity must be an integer string; a failed parse clears the row.
                        if (!int.TryParse(holdNumberString, out holdNumber))
                        {
                            item.ClearValue();
                            continue;
                        }
                        // The option path is taken only when the row is an option and the
                        // contract's FOptionStyle is not "E"; options with style "E" and all
                        // non-option rows fall through to the plain profit calculation.
                        if (item.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN && contract.FOptionStyle != "E")
                        {
                            // Premium amount = open price × unit value × quantity, e.g. 2 lots
                            // opened at 3.5 with unit value 100 give 700, stored as "-700" on a
                            // buy row.
                            decimal marketMoneyOpenPrice = GlobalFunctions.getRealPrice(stock, openPrice) * unitValue * holdNumber;
                            item.royalty = twoSymbol + marketMoneyOpenPrice.ToString();

                            // The valuation price depends on direction: the quote's SalePrice for
                            // buy rows, its BuyPrice for sale rows, and the last or fallback price
                            // when that quote returns 0.
                            decimal currPriceReal = currPrice;
                            if (item.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                currPriceReal = stock.GetMarketPrice(MarketPriceType.SalePrice);
                            }
                            else
                            {
                                currPriceReal = stock.GetMarketPrice(MarketPriceType.BuyPrice);
                            }
                            if (currPriceReal == 0)
                            {
                                currPriceReal = currPrice;
                            }
                            // Option value = valuation price × unit value × quantity, prefixed
                            // with "-" on sale rows.
                            decimal marketMoneyCurrPrice = GlobalFunctions.getRealPrice(stock, currPriceReal) * unitValue * holdNumber;
                            item.optionValue = naString + marketMoneyCurrPrice.ToString();
                            // Option profit is the sum of the two signed strings, computed before
                            // formatting so display rounding does not enter it. Buy example:
                            // royalty -700 and value 800 (price 4.0) give 100; the same prices on
                            // a sale row give 700 + (-800) = -100.
                            item.optionProfit = (GlobalFunctions.PaseDecimal(item.optionValue) + GlobalFunctions.PaseDecimal(item.royalty)).ToString();
                            // Formatting happens only after optionProfit has been derived from the
                            // raw strings; swapping this order would feed rounded values into the
                            // sum.
                            item.royalty = GlobalFunctions.getFormatMoney(item.royalty, GlobalValues.moneyDotLen);
                            item.optionValue = GlobalFunctions.getFormatMoney(item.optionValue, GlobalValues.moneyDotLen);
                            item.optionProfit = GlobalFunctions.getFormatMoney(item.optionProfit, GlobalValues.moneyDotLen);
                            // Option rows show their result in optionProfit, so the ordinary
                            // profit columns are blanked.
                            item.fuying = "";
                            item.todayTotalProfit = "";

                        }
                        else
                        {
                            // A zero price here can only come from the oldTradePrice fallback; the
                            // row is cleared instead of showing the whole open value as a loss.
                            if (currPrice == 0)
                            {
                                item.ClearValue();
                                continue;
                            }
                            // Position profit = price difference × quantity × unit value, e.g. buy
                            // 3 lots, open 100, current 105, unit value 10 gives 150.
                            // todayTotalProfit uses the same formula with the day difference.
                            item.fuying = GlobalFunctions.getFormatMoney((profitDif * holdNumber * unitValue).ToString(), GlobalValues.moneyDotLen);
                            item.todayTotalProfit = GlobalFunctions.getFormatMoney((profitDif_Today * holdNumber * unitValue).ToString(), GlobalValues.moneyDotLen);
                        }

                    }
                    // Reference comparison with the selected quote object. On a match every open
                    // FormPicMinute redraws its hold and order lines and every FormPicKLine its
                    // order line; this pass does not break after the first form, unlike the other
                    // passes.
                    if (GlobalValues.currSelectedStockInfo == stock)
                    {
                        foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (form is FormPicMinute)
                            {
                                (form as FormPicMinute).DrawHoldLine(stock);
                                (form as FormPicMinute).DrawWeiTuoLine(stock);//突出委托显示
                            }
                            if (form is FormPicKLine)
                            {
                                (form as FormPicKLine).DrawWeiTuoLine(stock);//突出委托显示
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logged only; nothing is rethrown, so the caller carries on with its next pass.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Per-lot variant of the futures pass: same price resolution and sign rules, but quantity
        /// and average come from okNumber and okAdvPrice, the results go to preFuYing and
        /// todayFuYing, and every option row takes the option path.
        /// </summary>
        private void doCalHoldDataFutureDetail()
        {
            try
            {
                // The list is walked from the end, but rows are only updated and none are removed,
                // so the direction does not change any result.
                for (int i = GlobalValues.ChiCangDetailDataList.Count - 1; i >= 0; i--)
                {
                    ChiCangDetailInfo item = GlobalValues.ChiCangDetailDataList[i];
                    StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(item.code, item.jiaoyisuo_code);
                    UseContract contract = GlobalFunctions.getContractInfoByCodeAndExchange(item.code, item.jiaoyisuo_code);
                    int moneyDotLength = 0;
                    // Only the quote is required here; the contract may be null and is handed to
                    // getRealUnitValue as it is.
                    if (stock != null)
                    {
                        //计算点值
                        decimal unitValue = GlobalFunctions.getRealUnitValue(contract);
                        //价格格式化
                        moneyDotLength = GlobalFunctions.getMoneyDotLength(stock, 0);

                        //行情显示优化
                        decimal currPrice;
                        // Here lastPrice is parsed directly, without the getMarketHideData step
                        // used in the total pass; the oldTradePrice fallback works the same way.
                        if (!decimal.TryParse(stock.lastPrice, out currPrice) || currPrice == 0)
                        {
                            //8002 剔除現價為0 市價郵件。請求次快照
                            if (!decimal.TryParse(stock.oldTradePrice, out currPrice))
                            {
                                // No usable price: the price and profit display fields are blanked
                                // and the row is skipped without ClearValue.
                                item.currPrice = "";
                                item.preFuYing = "";
                                item.todayFuYing = "";
                                item.optionValue = "";
                                item.optionProfit = "";
                                continue;
                            }
                        }
                        // As in the total pass, the shown price is blanked for an empty lastPrice
                        // or a false displayFlag while the computation keeps the chosen price.
                        if (GlobalFunctions.isNull(stock.lastPrice) || !stock.displayFlag)
                        {
                            //8002 剔除現價或停牌市價 為不顯示
                            item.currPrice = "";
                        }
                        else
                        {
                            //价格格式化                         
                            item.currPrice = GlobalFunctions.getFormatMoney(currPrice.ToString(), moneyDotLength);
                        }
                        decimal openPrice;
                        // An unparsable open price clears the row.
                        if (!decimal.TryParse(item.openPrice, out openPrice))
                        {
                            item.ClearValue();
                            continue;
                        }

                        int holdNumber = 0;
                        decimal advPrice = 0;
                        {
                            //持仓计算
                            string holdNumberString = "0";
                            // Detail rows read okNumber for the quantity and okAdvPrice for the
                            // day-profit base; the average price is checked before the quantity,
                            // and either failure clears the row.
                            holdNumberString = item.okNumber;
                            if (!decimal.TryParse(item.okAdvPrice, out advPrice))
                            {
                                item.ClearValue();
                                continue;
                            }
                            if (!int.TryParse(holdNumberString, out holdNumber))
                            {
                                item.ClearValue();
                                continue;
                            }
                            decimal profitDif = 0; //计算的真实盈亏数据
                            decimal profitDif_Today = 0; //计算的真实当日盈亏数据
                            string twoSymbol = "";
                            string naString = "";
                            // Same sign convention as the total pass: buy = current − open, sale =
                            // open − current, with the day figure measured from okAdvPrice.
                            if (item.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                twoSymbol = "-";
                                profitDif = (GlobalFunctions.getRealPrice(stock, currPrice) - GlobalFunctions.getRealPrice(stock, openPrice));
                                profitDif_Today = (GlobalFunctions.getRealPrice(stock, currPrice) - GlobalFunctions.getRealPrice(stock, advPrice));
                            }
                            else
                            {
                                naString = "-";
                                profitDif = (GlobalFunctions.getRealPrice(stock, openPrice) - GlobalFunctions.getRealPrice(stock, currPrice));
                                profitDif_Today = (GlobalFunctions.getRealPrice(stock, advPrice) - GlobalFunctions.getRealPrice(stock, currPrice));
                            }

                            // Unlike the total pass there is no FOptionStyle check, and the option
                            // value uses the last or fallback price instead of a
                            // direction-specific quote.
                            if (item.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                            {
                                // Premium amount = open price × unit value × quantity, signed "-"
                                // for buy rows through twoSymbol.
                                decimal marketMoneyOpenPrice = GlobalFunctions.getRealPrice(stock, openPrice) * unitValue * holdNumber;
                                {
                                    item.royalty = twoSymbol + marketMoneyOpenPrice.ToString(); ;
                                }


                                // Option value at the current price, signed "-" for sale rows
                                // through naString.
                                decimal marketMoneyCurrPrice = GlobalFunctions.getRealPrice(stock, currPrice) * unitValue * holdNumber;
                                item.optionValue = naString + marketMoneyCurrPrice.ToString();
                                // The profit sum is taken before the royalty may be blanked below,
                                // so blanking it changes only what is shown, not optionProfit.
                                item.optionProfit = (GlobalFunctions.PaseDecimal(item.royalty) + GlobalFunctions.PaseDecimal(item.optionValue)).ToString();

                                // Rows whose chicangType equals the hold type returned for "1" do
                                // not show a royalty; the empty string is then passed to
                                // getFormatMoney along with the others.
                                if (item.chicangType == GlobalFunctions.getHoldTypeByCodeFutures("1")) //权利金价格
                                {
                                    item.royalty = "";
                                }

                                item.royalty = GlobalFunctions.getFormatMoney(item.royalty, GlobalValues.moneyDotLen);
                                item.optionValue = GlobalFunctions.getFormatMoney(item.optionValue, GlobalValues.moneyDotLen);
                                item.optionProfit = GlobalFunctions.getFormatMoney(item.optionProfit, GlobalValues.moneyDotLen);

                                // Option rows show their result through optionProfit, so the plain
                                // profit columns are blanked.
                                item.preFuYing = "";
                                item.todayFuYing = "";
                            }
                            else
                            {
                                // A zero price can only come from the fallback here; the row is
                                // cleared rather than priced at 0.
                                if (currPrice == 0)
                                {
                                    item.ClearValue();
                                    continue;
                                }

                                // Raw products are stored first and then formatted in place, e.g.
                                // sale of 2 lots, open 50, current 48, unit value 5 gives 20.
                                item.preFuYing = (profitDif * holdNumber * unitValue).ToString();
                                item.todayFuYing = (profitDif_Today * holdNumber * unitValue).ToString();
                                item.preFuYing = GlobalFunctions.getFormatMoney(item.preFuYing, GlobalValues.moneyDotLen);
                                item.todayFuYing = GlobalFunctions.getFormatMoney(item.todayFuYing, GlobalValues.moneyDotLen);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// INE pass: rows hold numeric quantities and average prices, and the buy and sale sides
        /// are priced separately on the same row, writing fuyingBuy/holdProfitMarketBuy and
        /// fuyingSale/holdProfitMarketSale. The total row is skipped, and after the loop
        /// updateIneHoldTotalInfo is called.
        /// </summary>
        private void doCalHoldDataShangHaiINE()
        {
            try
            {
                for (int i = 0; i < GlobalValues.ChiCangDataListIne.Count; i++)
                {
                    HoldInfoInner item = GlobalValues.ChiCangDataListIne[i];
                    // The aggregate row shares the list but has no quote of its own, so it is
                    // passed over.
                    if (item.code == GlobalConstants.baseChiCangTotal) continue;
                    StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(item.code, item.jiaoyisuo_code);
                    // Price tick of the quote, 0 when there is no quote; below, a 0 tick stops the
                    // day-profit fields from being written.
                    decimal minPriceChange = stock == null ? 0 : GlobalFunctions.PaseDecimal(stock.minPriceChange);
                    UseContract contract = GlobalFunctions.getContractInfoByCodeAndExchange(item.code, item.jiaoyisuo_code);
                    int moneyDotLength = 0;
                    if (stock != null && contract != null)
                    {
                        //计算点值
                        decimal unitValue = GlobalFunctions.getRealUnitValue(contract);
                        //价格格式化
                        moneyDotLength = GlobalFunctions.getMoneyDotLength(stock, 0);
                        // holdProfit is reset to 0 at the start of each priced row and is not set
                        // to any other value in this method.
                        item.holdProfit = 0;

                        //行情显示优化
                        decimal currPrice;
                        // PaseDecimal turns the string into a number; a 0 result triggers the
                        // oldTradePrice fallback, and a fallback that is also 0 blanks the price
                        // and skips the row.
                        currPrice = GlobalFunctions.PaseDecimal(stock.lastPrice);
                        if (currPrice == 0)
                        {
                            //8002 剔除現價為0 市價郵件。請求次快照
                            currPrice = GlobalFunctions.PaseDecimal(stock.oldTradePrice);
                            if (currPrice == 0)
                            {
                                item.currPrice = "";
                                item.holdProfit = 0;
                                continue;
                            }
                        }
                        // The show-or-blank check reads the quote's currPrice field and
                        // displayFlag, while the value shown is the lastPrice or fallback number
                        // chosen above.
                        if (GlobalFunctions.isNull(stock.currPrice) || !stock.displayFlag)
                        {
                            //8002 剔除現價或停牌市價 為不顯示
                            item.currPrice = "";
                        }
                        else
                        {
                            //价格格式化                         
                            item.currPrice = GlobalFunctions.getFormatMoney(currPrice.ToString(), moneyDotLength);
                        }


                        // The working variables are shared by the two side blocks; the sale block
                        // overwrites whatever the buy block left in them.
                        int holdNumber = 0;
                        decimal advPriceDif = 0; //盈亏使用均价
                        decimal openPrice = 0;//开仓均价
                        decimal profitDif = 0;
                        decimal fuying = 0; //盈亏
                        decimal fuyingToday = 0; //当日盈亏
                        //买持仓
                        if (item.totalHoldBuyNumber > 0)
                        {
                            holdNumber = item.totalHoldBuyNumber;
                            advPriceDif = item.totalHoldBuyAdvPriceAct;
                            openPrice = item.openPriceBuyAct;

                            // Buy side: (current − buy open price) × quantity × unit value.
                            decimal profitHold = GlobalFunctions.getRealPrice(stock, currPrice) - GlobalFunctions.getRealPrice(stock, openPrice);
                            fuying = profitHold * holdNumber * unitValue;
                            string fuyingString = GlobalFunctions.getFormatMoney(fuying.ToString(), GlobalValues.moneyDotLen);
                            // The stored string is parsed and compared with the unrounded number;
                            // when formatting rounds the value the two differ, so the field is
                            // rewritten on each pass, and it is left alone only on an exact match.
                            if (GlobalFunctions.PaseDecimal(item.fuyingBuy) != fuying)
                            {
                                item.fuyingBuy = fuyingString;
                            }
                            // Day profit for the buy side is measured from totalHoldBuyAdvPriceAct
                            // rather than the open price.
                            profitDif = (GlobalFunctions.getRealPrice(stock, currPrice) - GlobalFunctions.getRealPrice(stock, advPriceDif));
                            // With a 0 tick (no usable quote data) holdProfitMarketBuy is not
                            // touched and keeps its previous text.
                            if (minPriceChange != 0)
                            {
                                fuyingToday = profitDif * holdNumber * unitValue;
                                item.holdProfitMarketBuy = GlobalFunctions.getFormatMoney(fuyingToday.ToString(), GlobalValues.moneyDotLen);
                            }
                        }

                        //卖持仓
                        if (item.totalHoldSaleNumber > 0)
                        {
                            holdNumber = item.totalHoldSaleNumber;
                            advPriceDif = item.totalHoldSaleAdvPriceAct;
                            openPrice = item.openPriceSaleAct;

                            // Sale side: (sale open price − current) × quantity × unit value, e.g.
                            // 4 lots opened at 520, current 515, unit value 10 gives 200.
                            decimal profitHold = GlobalFunctions.getRealPrice(stock, openPrice) - GlobalFunctions.getRealPrice(stock, currPrice);
                            fuying = profitHold * holdNumber * unitValue;
                            string fuyingString = GlobalFunctions.getFormatMoney(fuying.ToString(), GlobalValues.moneyDotLen);
                            // Same parsed-versus-unrounded comparison as the buy side.
                            if (GlobalFunctions.PaseDecimal(item.fuyingSale) != fuying)
                            {
                                item.fuyingSale = fuyingString;
                            }
                            // Sale-side day profit: average sale price − current price.
                            profitDif = (GlobalFunctions.getRealPrice(stock, advPriceDif) - GlobalFunctions.getRealPrice(stock, currPrice));
                            // Same tick check as the buy side; a 0 tick leaves
                            // holdProfitMarketSale unchanged.
                            if (minPriceChange != 0)
                            {
                                fuyingToday = profitDif * holdNumber * unitValue;
                                item.holdProfitMarketSale = GlobalFunctions.getFormatMoney(fuyingToday.ToString(), GlobalValues.moneyDotLen);
                            }
                        }
                    }
                    // Only the first FormPicMinute found is redrawn (break), and no K-line form is
                    // touched in this pass.
                    if (GlobalValues.currSelectedStockInfo == stock)
                    {
                        foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (form is FormPicMinute)
                            {
                                (form as FormPicMinute).DrawHoldLine(stock);
                                (form as FormPicMinute).DrawWeiTuoLine(stock);//突出委托显示
                                break;
                            }
                        }

                    }
                }
                // Reached only when the loop finishes without an exception.
                main.frontserverLogic.updateIneHoldTotalInfo();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// The three futures passes run in order; each one catches and logs its own exceptions, so
        /// a failure inside one still lets the next run.
        /// </summary>
        private void doCalHoldDataFuture()
        {

            try
            {

                doCalHoldDataFutureTotal();

                doCalHoldDataFutureDetail();

                doCalHoldDataShangHaiINE();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Mainland futures pass, structured like the INE pass with these differences: the shown
        /// price ignores displayFlag, the stored profit strings are compared as strings, day profit
        /// is written regardless of the price tick, and the pass ends with
        /// updateInnerHoldTotalInfo(2).
        /// </summary>
        private void doCalHoldDataFutureCN()
        {

            try
            {
                for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                {
                    HoldInfoInner item = GlobalValues.ChiCangDataCNList[i];
                    // The aggregate row is skipped here as well.
                    if (item.code == GlobalConstants.baseChiCangTotal) continue;
                    StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(item.code, item.jiaoyisuo_code);
                    UseContract contract = GlobalFunctions.getContractInfoByCodeAndExchange(item.code, item.jiaoyisuo_code);
                    int moneyDotLength = 0;
                    if (stock != null && contract != null)
                    {
                        //计算点值
                        decimal unitValue = GlobalFunctions.getRealUnitValue(contract);
                        //价格格式化
                        moneyDotLength = GlobalFunctions.getMoneyDotLength(stock, 0);
                        // holdProfit is reset to 0 on each priced row and not set to any other
                        // value here.
                        item.holdProfit = 0;

                        //行情显示优化
                        decimal currPrice;
                        // A 0 last price falls back to oldTradePrice; if that is also 0 the price
                        // is blanked and the row skipped.
                        currPrice = GlobalFunctions.PaseDecimal(stock.lastPrice);
                        if (currPrice == 0)
                        {
                            //8002 剔除現價為0 市價郵件。請求次快照
                            currPrice = GlobalFunctions.PaseDecimal(stock.oldTradePrice);
                            if (currPrice == 0)
                            {
                                item.currPrice = "";
                                item.holdProfit = 0;
                                continue;
                            }
                        }
                        // Only an empty quote currPrice blanks the shown price in this pass;
                        // displayFlag is not consulted.
                        if (GlobalFunctions.isNull(stock.currPrice))
                        {
                            //8002 剔除現價或停牌市價 為不顯示
                            item.currPrice = "";
                        }
                        else
                        {
                            //价格格式化                         
                            item.currPrice = GlobalFunctions.getFormatMoney(currPrice.ToString(), moneyDotLength);
                        }


                        int holdNumber = 0;
                        decimal advPriceDif = 0; //盈亏使用均价
                        decimal openPrice = 0;//开仓均价
                        decimal profitDif = 0;
                        decimal fuying = 0; //盈亏
                        decimal fuyingToday = 0; //当日盈亏
                        //买持仓
                        if (item.totalHoldBuyNumber > 0)
                        {
                            holdNumber = item.totalHoldBuyNumber;
                            advPriceDif = item.totalHoldBuyAdvPriceAct;
                            openPrice = item.openPriceBuyAct;

                            // Buy side: (current − open) × quantity × unit value.
                            decimal profitHold = GlobalFunctions.getRealPrice(stock, currPrice) - GlobalFunctions.getRealPrice(stock, openPrice);
                            fuying = profitHold * holdNumber * unitValue;
                            string fuyingString = GlobalFunctions.getFormatMoney(fuying.ToString(), GlobalValues.moneyDotLen);
                            // Formatted strings are compared, so the field is reassigned only when
                            // its displayed text would change.
                            if (item.fuyingBuy != fuyingString)
                            {
                                item.fuyingBuy = fuyingString;
                            }
                            // Buy-side day profit from totalHoldBuyAdvPriceAct.
                            profitDif = (GlobalFunctions.getRealPrice(stock, currPrice) - GlobalFunctions.getRealPrice(stock, advPriceDif));
                            // No tick check here, so the day-profit fields are rewritten on every
                            // pass that reaches them.
                            fuyingToday = profitDif * holdNumber * unitValue;
                            item.holdProfitMarketBuy = GlobalFunctions.getFormatMoney(fuyingToday.ToString(), GlobalValues.moneyDotLen);
                        }

                        //卖持仓
                        if (item.totalHoldSaleNumber > 0)
                        {
                            holdNumber = item.totalHoldSaleNumber;
                            advPriceDif = item.totalHoldSaleAdvPriceAct;
                            openPrice = item.openPriceSaleAct;

                            // Sale side: (open − current) × quantity × unit value.
                            decimal profitHold = GlobalFunctions.getRealPrice(stock, openPrice) - GlobalFunctions.getRealPrice(stock, currPrice);
                            fuying = profitHold * holdNumber * unitValue;
                            string fuyingString = GlobalFunctions.getFormatMoney(fuying.ToString(), GlobalValues.moneyDotLen);
                            // String comparison as on the buy side.
                            if (item.fuyingSale != fuyingString)
                            {
                                item.fuyingSale = fuyingString;
                            }
                            // Sale-side day profit from totalHoldSaleAdvPriceAct.
                            profitDif = (GlobalFunctions.getRealPrice(stock, advPriceDif) - GlobalFunctions.getRealPrice(stock, currPrice));
                            fuyingToday = profitDif * holdNumber * unitValue;
                            item.holdProfitMarketSale = GlobalFunctions.getFormatMoney(fuyingToday.ToString(), GlobalValues.moneyDotLen);
                        }
                    }
                    if (GlobalValues.currSelectedStockInfo == stock)
                    {
                        foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (form is FormPicMinute)
                            {
                                (form as FormPicMinute).DrawHoldLine(stock);
                                (form as FormPicMinute).DrawWeiTuoLine(stock);//突出委托显示
                                break;
                            }
                        }

                    }
                }
                // Reached only when the loop completes without an exception.
                main.frontserverLogic.updateInnerHoldTotalInfo(2);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Mainland stock pass over HoldInfoDispStockHK rows: unit value is fixed at 1 and raw
        /// prices are used without getRealPrice. Besides profit it fills market value, profit rate,
        /// market value at the previous close and the volume resting in sell orders.
        /// </summary>
        private void doCalHoldDataStockCN()
        {
            try
            {
                for (int i = 0; i < GlobalValues.ChiCangDetailDataListStockCN.Count; i++)
                {

                    HoldInfoDispStockHK item = GlobalValues.ChiCangDetailDataListStockCN[i];
                    // The quote and contract are looked up by commodity code alone, with no
                    // exchange.
                    StockInfo stock = GlobalFunctions.getStockInfoStockHK(item.FCommodityNo);

                    ContractStockHK contract = GlobalFunctions.getContractInfoStock(item.FCommodityNo);
                    int moneyDotLength = 0;
                    if (stock != null && contract != null)
                    {
                        //计算点值
                        decimal unitValue = 1;
                        //价格格式化
                        moneyDotLength = GlobalFunctions.getMoneyDotLength(contract, 0);

                        // Both profit fields are reset to a formatted zero on each priced row
                        // before anything else; todayFuYing is otherwise only blanked below, so
                        // priced rows show zero day profit.
                        item.preFuYing = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                        item.todayFuYing = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                        //行情显示优化
                        decimal currPrice;
                        decimal oldClosePrice;
                        // The previous close is written only when positive; otherwise the row
                        // keeps its earlier oldClosePrice text.
                        oldClosePrice = GlobalFunctions.PaseDecimal(stock.oldClose);
                        if (oldClosePrice > 0)
                        {
                            item.oldClosePrice = GlobalFunctions.getFormatMoney(oldClosePrice.ToString(), GlobalValues.moneyDotLen);
                        }
                        // Price resolution: lastPrice through getMarketHideData, then the previous
                        // close through the same helper; here the fallback must also be non-zero.
                        if (!decimal.TryParse(GlobalFunctions.getMarketHideData(stock.lastPrice), out currPrice) || currPrice == 0)
                        {
                            //8002 剔除現價為0 市價郵件。請求次快照

                            if (!decimal.TryParse(GlobalFunctions.getMarketHideData(stock.oldClose), out currPrice) || currPrice == 0)
                            {
                                // With no usable price the display fields are blanked and the row
                                // is skipped, but preFuYing and profitRate still get values
                                // depending on whether shares remain.
                                item.currPrice = "";
                                item.todayFuYing = "";
                                item.optionValue = "";
                                item.optionProfit = "";
                                item.profitRate = "";
                                //已平仓股票持仓数为0
                                if (GlobalFunctions.PaseInt(item.FHoldVol) == 0)
                                {
                                    item.profitRate = "100%";
                                    item.FHoldPrice = "0";
                                    item.preFuYing = GlobalFunctions.getFormatMoney(item.FFlatProfit, GlobalValues.moneyDotLen);
                                    continue;
                                }
                                else
                                {
                                    // Shares still held but no price: profit shows a bare "0".
                                    item.preFuYing = "0";
                                    continue;
                                }
                            }
                        }

                        if (currPrice == 0)
                        {
                            item.currPrice = "";
                        }
                        else
                        {
                            //价格格式化                         
                            item.currPrice = GlobalFunctions.getFormatMoney(currPrice.ToString(), moneyDotLength);
                        }

                        decimal advPrice = 0;
                        // A failed parse leaves 0, so a missing hold price makes the whole current
                        // price count as profit and the cost used for the rate 0.
                        decimal.TryParse(item.FHoldPrice, out advPrice);
                        int holdNumber = 0;
                        string holdNumberString = "0";
                        decimal profitDif = 0;
                        decimal openPriceTmpx = 0;
                        // openPriceTmpx is read from the same FHoldPrice field as advPrice.
                        decimal.TryParse(item.FHoldPrice, out openPriceTmpx);
                        //股票只看买卖方向，找VolHeld来判断持有多少仓
                        {
                            //持仓计算                       
                            if (item.Direction == BuySellDirection.Buy)
                            {
                                holdNumberString = item.FHoldVol;
                                profitDif = ((currPrice) - openPriceTmpx);

                            }
                            else
                            {
                                holdNumberString = item.FHoldVol;
                                profitDif = (openPriceTmpx - currPrice);
                            }

                            // An unparsable quantity skips the row; market value, rate and
                            // OnSaleVol keep their previous values, while the price and the zeroed
                            // profit fields already reflect this pass.
                            if (!int.TryParse(holdNumberString, out holdNumber))
                            {
                                continue;//如果算不出来，先别做任何的处理。
                            }

                            if (currPrice != 0)
                            {
                                // Market value = price × 1 × shares, e.g. 500 shares at 12.30 give
                                // 6150.
                                item.marketValue = currPrice * unitValue * holdNumber;
                                item.MarketMoney = GlobalFunctions.getFormatMoney(item.marketValue.ToString(), GlobalValues.moneyDotLen);

                                // With 0 shares the realised FFlatProfit stands in for holding
                                // profit; otherwise profit = difference × shares.
                                if (holdNumber == 0)
                                {
                                    item.preFuYing = GlobalFunctions.PaseDecimal(item.FFlatProfit).ToString();
                                }
                                else
                                {
                                    item.preFuYing = (profitDif * holdNumber * unitValue).ToString();
                                }


                                item.preFuYing = GlobalFunctions.getFormatMoney(item.preFuYing, GlobalValues.moneyDotLen);
                                // The rate divides profit by cost, where cost is market value
                                // minus profit. For example, profit 100 on market value 2100 gives
                                // 100 / 2000 × 100 = 5.00%. The formatted string is parsed back,
                                // so rounding in getFormatMoney feeds into the rate. A short row's
                                // cost is its hold price × shares, as in the Hong Kong pass.
                                decimal denominator = currPrice * holdNumber * unitValue - GlobalFunctions.PaseDecimal(item.preFuYing);
                                if (item.Direction == BuySellDirection.Sell)
                                {
                                    denominator = advPrice * holdNumber * unitValue;
                                }
                                // A rate is shown only for a non-zero cost and a positive share
                                // count; 0 shares show "100%" and any other case shows an empty
                                // rate.
                                if (denominator != 0 && holdNumber > 0)
                                {
                                    decimal profitRateValue = GlobalFunctions.PaseDecimal(item.preFuYing) / denominator * 100;
                                    // The percentage is formatted to 2 decimals and the "%" sign
                                    // appended.
                                    item.profitRate = GlobalFunctions.getFormatMoney(profitRateValue.ToString(), 2) + "%";
                                }
                                else
                                {
                                    item.profitRate = "";
                                    if (holdNumber == 0)
                                    {
                                        item.profitRate = "100%";
                                    }
                                }
                                // The denominator variable is reused to hold previous close ×
                                // shares, stored in marketValueOld; a previous close that was not
                                // positive still goes into the product as parsed.
                                denominator = oldClosePrice * holdNumber * unitValue;
                                item.marketValueOld = denominator;
                                // OnSaleVol is rebuilt from zero each pass as the sum of
                                // restNumber over every order in GuaDanDataListStockCN with the
                                // same code and sell direction, e.g. two sell orders with 300 and
                                // 200 remaining give "500".
                                int tmpOnSaleVolInt = 0;
                                for (int tmpx = GlobalValues.GuaDanDataListStockCN.Count - 1; tmpx >= 0; tmpx--)
                                {
                                    if (GlobalValues.GuaDanDataListStockCN[tmpx].code == item.FCommodityNo && GlobalValues.GuaDanDataListStockCN[tmpx].buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                                    {
                                        tmpOnSaleVolInt = tmpOnSaleVolInt + GlobalFunctions.PaseInt(GlobalValues.GuaDanDataListStockCN[tmpx].restNumber);
                                    }
                                }
                                item.OnSaleVol = tmpOnSaleVolInt.ToString();
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    // Only the first FormPicMinute is redrawn for the selected quote.
                    if (GlobalValues.currSelectedStockInfo == stock)
                    {
                        foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (form is FormPicMinute)
                            {
                                (form as FormPicMinute).DrawHoldLine(stock);
                                (form as FormPicMinute).DrawWeiTuoLine(stock);//突出委托显示
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// tmpMarketMoney and tmpFMortgageMoney are instance fields shared with the per-market
        /// passes: they are zeroed right before a pass and read right after it, so whatever that
        /// pass adds to them lands in that market's total row.
        /// </summary>
        private void doCalHoldDataStock()
        {
            try
            {

                // Reset before the Hong Kong pass so totals from an earlier call do not carry
                // over.
                tmpMarketMoney = 0;
                tmpFMortgageMoney = 0;
                //香港股票
                doCalHoldDataStockHK();
                // Only when PackageTypeStockHK is "1", the total row is found by FCommodityNo
                // equal to baseChiCangTotal; if it is absent the accumulated totals are not
                // written anywhere.
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    HoldInfoDispStockHK stockHKTotalHold = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal);
                    if (stockHKTotalHold != null)
                    {
                        int moneyDotLength = GlobalValues.moneyDotLen;
                        stockHKTotalHold.MarketMoney = GlobalFunctions.getFormatMoney(tmpMarketMoney.ToString(), moneyDotLength);
                        stockHKTotalHold.FMortgageMoney = GlobalFunctions.getFormatMoney(tmpFMortgageMoney.ToString(), moneyDotLength);
                    }
                }

                // Reset again so the Hong Kong totals do not leak into the US total row.
                tmpMarketMoney = 0;
                tmpFMortgageMoney = 0;
                //美国股票

                doCalHoldDataStockAM();
                // The US total row is gated by the same PackageTypeStockHK flag but is looked up
                // in the StockNASD list.
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    HoldInfoDispStockHK stockHKTotalHold = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal);
                    if (stockHKTotalHold != null)
                    {
                        int moneyDotLength = GlobalValues.moneyDotLen;
                        stockHKTotalHold.MarketMoney = GlobalFunctions.getFormatMoney(tmpMarketMoney.ToString(), moneyDotLength);
                        stockHKTotalHold.FMortgageMoney = GlobalFunctions.getFormatMoney(tmpFMortgageMoney.ToString(), moneyDotLength);
                    }
                }



                // Every other stock trade type in StockTradeTypeList goes to CalHoldDataStock;
                // StockHK and StockAM are skipped because they were handled above, and no
                // total-row copy follows those calls here.
                foreach (TradeType enterType in TradeDataManager.StockTradeTypeList)
                {
                    switch (enterType)
                    {
                        case TradeType.StockHK: break;
                        case TradeType.StockAM: break;
                        default: CalHoldDataStock(enterType); break; 
                    }
                }
            }
            catch (Exception e)
            {
                // An exception from any step ends the remaining steps of this method and is only
                // logged.
                GlobalFunctions.logException(e);
            }
        }

    }
}
