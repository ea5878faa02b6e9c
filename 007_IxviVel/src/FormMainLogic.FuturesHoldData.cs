/*
 * Recomputes profit figures on shared global lists from the latest quotes. The lists are today's
 * filled future/stock pairs in GlobalValues.listFilledFutureStock and the held positions in
 * ChiCangDataList, ChiCangDetailDataList, ChiCangDataListIne and ChiCangDataCNList. doCalHoldData
 * is the entry point for holdings: it runs doCalHoldDataFuture (summary list, detail list, then
 * the INE list), then the CN list, then doCalHoldDataStock. Each calculation picks a quote price
 * with a fallback, converts prices through getRealPrice, multiplies the spread by held volume and
 * the contract's real unit, and writes the result back to the row as a string. When a row's quote
 * is the selected one, chart forms redraw their hold and order lines.
 */
using System;
using System.Linq;
using BaseLib;

namespace IxviVel
{
    public partial class FormMainLogic
    {
        /// <summary>
        /// 计算获利金额 今天成交单（已经平仓和未平仓）
        /// </summary>
        private void doCalMakerFilledFutureStock()
        {
            // Works out per-row profit for today's filled future/stock pairs and sums them into a
            // total row kept at index 0.
            try
            {
                // Returns early when FormMakerMain.Instance is null, so no row is touched.
                if (ValneNia.FormMakerMain.Instance == null)
                {
                    return;
                }
                // Makes sure index 0 holds the total row, marked by futureCode ==
                // baseChiCangTotal. An empty list gets no total row, and then the loop and the
                // summing below do nothing.
                if (GlobalValues.listFilledFutureStock.Count > 0
                    && GlobalValues.listFilledFutureStock[0].futureCode != GlobalConstants.baseChiCangTotal)
                {
                    // The insert runs through main.Invoke. The loop below expects the total row at
                    // index 0 and starts at 1 to skip it.
                    main.Invoke(new Action(() =>
                        {
                            GlobalValues.listFilledFutureStock.Insert(0, new BaseLib.Bean.FilledDataFutureStock()
                            {
                                futureCode = GlobalConstants.baseChiCangTotal
                            });
                        }));
                }
                for (int i = 1; i < GlobalValues.listFilledFutureStock.Count; i++)
                {
                    BaseLib.Bean.FilledDataFutureStock itemData = GlobalValues.listFilledFutureStock[i];
                    // Futures leg: if the quote is missing or its lastPrice does not parse,
                    // futurePrice stays 0 and both the futures profit and its currency rate are
                    // skipped.
                    BaseLib.StockInfo itemStockInfoFuture = GlobalFunctions.getStockInfoFutures(itemData.futureCode);
                    decimal futurePrice = 0;
                    decimal futureAvg = 0;
                    decimal futureRate = 0;
                    decimal stockPrice = 0;
                    decimal stockRate = 0;
                    if (itemStockInfoFuture != null)
                    {
                        decimal.TryParse(itemStockInfoFuture.lastPrice, out futurePrice);
                    }
                    // These flags record that a currency rate was found for each leg. totalProfit
                    // is recomputed only when both are set; otherwise the row keeps its previous
                    // totalProfit.
                    bool isFutureCny = false;
                    bool istockCny = false;
                    if (itemStockInfoFuture != null && futurePrice != 0)
                    {
                        // If futureFilledPrice does not parse, futureAvg stays 0, so the spread
                        // becomes the whole real last price.
                        decimal.TryParse(itemData.futureFilledPrice, out futureAvg);
                        //合约期权方向
                        CommonClassLib.UseContract itemContract = GlobalFunctions.getContractInfoFutures(itemData.futureCode);
                        decimal realUnit = GlobalFunctions.getRealUnitValue(itemContract);
                        //期货保留小数
                        int moneyLength = GlobalFunctions.getMoneyDotLength(itemStockInfoFuture, 0);
                        // Example: real last price 105, real fill price 100, 3 lots and realUnit
                        // 10 give futureFuYing = 5 * 3 * 10 = 150, stored unformatted.
                        decimal spreadFuture = GlobalFunctions.getRealPrice(itemStockInfoFuture, futurePrice) - GlobalFunctions.getRealPrice(itemStockInfoFuture, futureAvg);
                        itemData.futureFuYing = (spreadFuture * itemData.futureFilledVol.Decimal() * realUnit).ToString();

                        // The ZiJinInfo found for this quote supplies currencyRate, which converts
                        // this leg's profit for the combined total below.
                        BaseLib.Bean.ZiJinInfo ziJinFutureInfo = GlobalFunctions.getZiJinInfoByStockInfo(itemStockInfoFuture);
                        if (ziJinFutureInfo != null)
                        {
                            futureRate = ziJinFutureInfo.currencyRate;
                            isFutureCny = true;
                        }
                    }
                    // Stock leg: the quote comes from getStockInfoStockHK, and its lastPrice
                    // passes through getMarketHideData before parsing.
                    BaseLib.StockInfo itemStockInfoSZ = GlobalFunctions.getStockInfoStockHK(itemData.stockCode);
                    if (itemStockInfoSZ != null)
                    {
                        decimal.TryParse(GlobalFunctions.getMarketHideData(itemStockInfoSZ.lastPrice), out stockPrice);
                        if (itemStockInfoSZ != null && stockPrice != 0)
                        {
                            // futureAvg is reused here to hold the parsed stockFilledPriceAvg.
                            decimal.TryParse(itemData.stockFilledPriceAvg, out futureAvg);
                            CommonClassLib.UseStock itemContract = GlobalFunctions.getContractInfoStockHK(itemData.stockCode);
                            // Stocks use a unit of 1, so profit is the real spread times the
                            // filled share count.
                            decimal realUnit = 1;
                            int moneyLength = GlobalFunctions.getMoneyDotLength(itemStockInfoSZ, 0);
                            decimal spreadFuture = GlobalFunctions.getRealPrice(itemStockInfoSZ, stockPrice) - GlobalFunctions.getRealPrice(itemStockInfoSZ, futureAvg);
                            itemData.stockFuYing = (spreadFuture * itemData.stockFilledVol.Decimal() * realUnit).ToString();

                            BaseLib.Bean.ZiJinInfo ziJinSZInfo = GlobalFunctions.getZiJinInfoByStockInfo(itemStockInfoSZ);
                            if (ziJinSZInfo != null)
                            {
                                stockRate = ziJinSZInfo.currencyRate;
                                istockCny = true;
                            }
                        }

                        // Each leg's profit minus its fee is multiplied by that leg's rate, then
                        // the two are added. Example: futures 150 - 10 at rate 1 and stock 200 -
                        // 20 at rate 0.9 give 140 + 162 = 302, which is then formatted to
                        // moneyDotLen.
                        if (isFutureCny && istockCny)
                        {
                            itemData.totalProfit = ((itemData.futureFuYing.Decimal() - itemData.futureFilledFee.Decimal())*futureRate
                              + (itemData.stockFuYing.Decimal() - itemData.stockFilledFee.Decimal())* stockRate).ToString();
                            itemData.totalProfit = GlobalFunctions.getFormatMoney(itemData.totalProfit, GlobalValues.moneyDotLen);
                        }
                    }
                }
                // A count above 1 means at least one pair row exists besides the total row.
                // Total-code rows are filtered out, GroupBy on a constant puts every other row
                // into one group, and each string field is parsed with Decimal() and summed.
                if (GlobalValues.listFilledFutureStock.Count > 1)
                {
                    var total = GlobalValues.listFilledFutureStock.Where(x => x.futureCode != GlobalConstants.baseChiCangTotal)
                .GroupBy(g => 1)
                 .Select(g => new
                 {
                     futureFilledFee = g.Sum(x => x.futureFilledFee.Decimal()),
                     futureFuYing = g.Sum(x => x.futureFuYing.Decimal()),
                     stockFilledFee = g.Sum(x => x.stockFilledFee.Decimal()),
                     stockFuYing = g.Sum(x => x.stockFuYing.Decimal()),
                     totalProfit = g.Sum(x => x.totalProfit.Decimal()),
                 }).FirstOrDefault();
                    // Row 0 is taken as the total row inserted above. Its five fields are
                    // overwritten with unformatted sums.
                    BaseLib.Bean.FilledDataFutureStock itemDataTotal = GlobalValues.listFilledFutureStock[0];
                    itemDataTotal.futureFilledFee = total.futureFilledFee.ToString();
                    itemDataTotal.futureFuYing = total.futureFuYing.ToString();
                    itemDataTotal.stockFilledFee = total.stockFilledFee.ToString();
                    itemDataTotal.stockFuYing = total.stockFuYing.ToString();
                    itemDataTotal.totalProfit = total.totalProfit.ToString();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and dropped, so a failure partway leaves earlier rows
                // updated and later rows stale.
                GlobalFunctions.logException(ex);
            }
        }

        #region 行情数据计算

        /// <summary>
        /// 计算ChiCangDataList中的合约历史浮盈等数据
        /// 计算ChiCangDataCNList中的合约历史浮盈等数据
        /// 计算ChiCangDataListINE中的合约历史浮盈等数据
        /// </summary>
        private void doCalHoldData()
        {
            // Runs the holding passes in a fixed order; doCalHoldDataFuture itself covers the
            // summary, detail and INE lists.
            try
            {
                // Each called pass has its own try/catch, so an error inside one is logged there
                // and the following passes still run.
                doCalHoldDataFuture();
                doCalHoldDataFutureCN();
                doCalHoldDataStock();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// For each ChiCangDataList row, this picks a current price and fills currPrice. It then
        /// computes either futures floating profit (fuying, todayTotalProfit) or the option
        /// premium, market value and option profit. Finally it redraws chart lines when the row's
        /// quote is the selected one. Rows whose quote or contract is not found keep their old
        /// values.
        /// </summary>
        private void doCalHoldDataFutureTotal()
        {
            try
            {
                for (int i = 0; i < GlobalValues.ChiCangDataList.Count; i++)
                {
                    BaseLib.ChiCangInfo itemHold = GlobalValues.ChiCangDataList[i];
                    #region 计算持仓浮盈
                    // The quote and the contract are both looked up by code plus exchange, and
                    // both must exist before any figure changes.
                    BaseLib.StockInfo itemStockInfoFuture = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(itemHold.code, itemHold.jiaoyisuo_code);
                    CommonClassLib.UseContract itemContract = GlobalFunctions.getContractInfoByCodeAndExchange(itemHold.code, itemHold.jiaoyisuo_code);
                    int moneyLength = 0;
                    if (itemStockInfoFuture != null && itemContract != null)
                    {
                        //合约期权方向
                        decimal realUnit = GlobalFunctions.getRealUnitValue(itemContract);
                        //期货保留小数
                        moneyLength = GlobalFunctions.getMoneyDotLength_Carry(itemContract);
                        decimal price = 0;
                        // The price is lastPrice after getMarketHideData, with oldTradePrice as
                        // the fallback when that fails to parse or is 0. If the fallback also
                        // fails to parse, the display fields are blanked and the row is skipped,
                        // including its chart redraw.
                        if (!decimal.TryParse(GlobalFunctions.getMarketHideData(itemStockInfoFuture.lastPrice), out price) || price == 0)
                        {
                            if (!decimal.TryParse(itemStockInfoFuture.oldTradePrice, out price))
                            {
                                itemHold.currPrice = "";
                                itemHold.fuying = "";
                                itemHold.todayTotalProfit = "";
                                itemHold.optionValue = "";
                                itemHold.optionProfit = "";
                                continue;
                                ;
                            }
                        }
                        // currPrice is shown blank when lastPrice is null or displayFlag is off,
                        // yet the profit below still uses the fallback price.
                        if (GlobalFunctions.isNull(itemStockInfoFuture.lastPrice) || !itemStockInfoFuture.displayFlag)
                        {
                            itemHold.currPrice = "";
                        }
                        else
                        {
                            itemHold.currPrice = GlobalFunctions.getFormatMoney(price.ToString(), moneyLength);
                        }
                        decimal openPriceStock = 0;
                        // An unparseable openPrice clears the whole row through ClearValue.
                        if (!decimal.TryParse(itemHold.openPrice, out openPriceStock))
                        {
                            itemHold.ClearValue();
                            continue;
                        }

                        // holds starts as "0" and is replaced below by the side's total hold
                        // number.
                        int holdVol = 0;
                        decimal advPrice = 0;
                        string holds = "0";
                        decimal fuyingSpread = 0;
                        decimal fuyingTodaySpread = 0;
                        string symbol = "";
                        string symbolOption = "";
                        // Buy rows use fuyingSpread = current - open and fuyingTodaySpread =
                        // current - totalHoldBuyAdvPrice. Sell rows reverse both subtractions, so
                        // a falling price counts as a gain. symbol makes a buyer's premium
                        // negative; symbolOption makes a seller's market value negative.
                        if (itemHold.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            symbol = "-";
                            holds = itemHold.totalHoldBuyNumber;
                            string holdprice = itemHold.totalHoldBuyAdvPrice;
                            fuyingSpread = GlobalFunctions.getRealPrice(itemStockInfoFuture, price) - GlobalFunctions.getRealPrice(itemStockInfoFuture, openPriceStock);
                            //当日开仓价格
                            if (!decimal.TryParse(holdprice, out advPrice))
                            {
                                itemHold.ClearValue();
                                continue;
                            }
                            fuyingTodaySpread = GlobalFunctions.getRealPrice(itemStockInfoFuture, price) - GlobalFunctions.getRealPrice(itemStockInfoFuture, advPrice);
                        }
                        else
                        {
                            symbolOption = "-";
                            holds = itemHold.totalHoldSaleNumber;
                            string holdprice = itemHold.totalHoldSaleAdvPrice;
                            fuyingSpread = GlobalFunctions.getRealPrice(itemStockInfoFuture, openPriceStock) - GlobalFunctions.getRealPrice(itemStockInfoFuture, price);
                            if (!decimal.TryParse(holdprice, out advPrice))
                            {
                                itemHold.ClearValue();
                                continue;
                            }
                            fuyingTodaySpread = GlobalFunctions.getRealPrice(itemStockInfoFuture, advPrice) - GlobalFunctions.getRealPrice(itemStockInfoFuture, price);
                        }
                        // A hold count that is not an integer clears the row.
                        if (!int.TryParse(holds, out holdVol))
                        {
                            itemHold.ClearValue();
                            continue;
                        }
                        //计算期权的浮盈
                        if (itemHold.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN && itemContract.FOptionStyle != "E")
                        {
                            //period不是E计算权利金
                            decimal fuyingQlj = GlobalFunctions.getRealPrice(itemStockInfoFuture, openPriceStock) * realUnit * holdVol;
                            // The premium is the real open price * realUnit * volume, signed by
                            // symbol. Example: a buyer of 5 lots opened at 2 with unit 10 gets
                            // royalty -100.
                            itemHold.royalty = symbol + fuyingQlj.ToString();

                            // Market value is based on the opposite side of the book: sell-1 for
                            // buyers and buy-1 for sellers.
                            decimal priceOption = price;
                            if (itemHold.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                //买方时 使用卖1价格计算市值
                                priceOption = itemStockInfoFuture.GetMarketPrice(MarketPriceType.sell);
                            }
                            else
                            {
                                //卖方时 使用买1价格计算市值
                                priceOption = itemStockInfoFuture.GetMarketPrice(MarketPriceType.buy);
                            }
                            // When the chosen book price is 0, the last or fallback price is used
                            // instead.
                            if (priceOption == 0)
                            {
                                priceOption = price;
                            }
                            // The value is signed by symbolOption, and optionProfit is value plus
                            // royalty. Continuing the example, a sell-1 of 3 gives optionValue 150
                            // and optionProfit 50.
                            fuyingQlj = GlobalFunctions.getRealPrice(itemStockInfoFuture, priceOption) * realUnit * holdVol;
                            itemHold.optionValue = symbolOption + fuyingQlj.ToString();
                            itemHold.optionProfit = (itemHold.optionValue.PaseDecimal() + itemHold.royalty.PaseDecimal()).ToString();

                            // Rounding to moneyDotLen happens after optionProfit is summed, so the
                            // sum uses unrounded values.
                            itemHold.royalty = GlobalFunctions.getFormatMoney(itemHold.royalty, GlobalValues.moneyDotLen);
                            itemHold.optionValue = GlobalFunctions.getFormatMoney(itemHold.optionValue, GlobalValues.moneyDotLen);
                            itemHold.optionProfit = GlobalFunctions.getFormatMoney(itemHold.optionProfit, GlobalValues.moneyDotLen);

                            // Option rows of this kind show no futures floating profit.
                            itemHold.fuying = "";
                            itemHold.todayTotalProfit = "";
                        }
                        else
                        {
                            // A price of 0 (possible when oldTradePrice parsed to 0) clears the
                            // row rather than valuing the position at zero.
                            if (price == 0)
                            {
                                itemHold.ClearValue();
                                continue;
                            }
                            // Example: a buy opened at 100, price 105, today's average 103, 3 lots
                            // and unit 10 give fuying 150 and todayTotalProfit 60, both formatted
                            // to moneyDotLen.
                            itemHold.fuying = GlobalFunctions.getFormatMoney((fuyingSpread * holdVol * realUnit).ToString(), GlobalValues.moneyDotLen);
                            itemHold.todayTotalProfit = GlobalFunctions.getFormatMoney((fuyingTodaySpread * holdVol * realUnit).ToString(), GlobalValues.moneyDotLen);
                        }
                    }
                    #endregion
                    #region 重画图表
                    // This is a reference comparison with the selected quote. Every minute-chart
                    // form redraws its hold and order lines, and every K-line form redraws its
                    // order line.
                    if (GlobalValues.currSelectedStockInfo == itemStockInfoFuture)
                        foreach (FormInterface itemForm in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (itemForm is FenneLio.FormPicMinute)
                            {
                                (itemForm as FenneLio.FormPicMinute).DrawHoldLine(itemStockInfoFuture);
                                (itemForm as FenneLio.FormPicMinute).DrawWeiTuoLine(itemStockInfoFuture);
                            }
                            if (itemForm is FenneLio.FormPicKLine)
                            {
                                (itemForm as FenneLio.FormPicKLine).DrawWeiTuoLine(itemStockInfoFuture);
                            }
                        }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // A failure is logged; rows after the failing one keep their previous values.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 计算ChiCangDetailDataList中的浮盈信息
        /// ChiCangDataList中的数据在交揽数据返回时 已经计算过
        /// </summary>
        private void doCalHoldDataFutureDetail()
        {
            try
            {
                // Walks ChiCangDetailDataList from last to first. It mirrors the summary pass, but
                // volume comes from okNumber and today's base price from okAdvPrice. Options are
                // valued without a style check, and no charts are redrawn.
                for (int i = GlobalValues.ChiCangDetailDataList.Count - 1; i >= 0; i--)
                {
                    BaseLib.Bean.ChiCangDetailInfo itemDetail = GlobalValues.ChiCangDetailDataList[i];
                    #region 计算浮动盈亏
                    BaseLib.StockInfo itemStockInfoFuture = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(itemDetail.code, itemDetail.jiaoyisuo_code);
                    CommonClassLib.UseContract itemContract = GlobalFunctions.getContractInfoByCodeAndExchange(itemDetail.code, itemDetail.jiaoyisuo_code);

                    int moneyLength = 0;
                    // Only the quote is required here; the contract is not checked before
                    // getRealUnitValue.
                    if (itemStockInfoFuture != null)
                    {
                        //合约期权方向
                        decimal realUnit = GlobalFunctions.getRealUnitValue(itemContract);
                        //期货保留小数
                        moneyLength = GlobalFunctions.getMoneyDotLength(itemStockInfoFuture, 0);
                        decimal price = 0;
                        // lastPrice is parsed directly, without getMarketHideData, with
                        // oldTradePrice as the fallback. If both fail, the display fields are
                        // blanked and the row is skipped.
                        if (!decimal.TryParse(itemStockInfoFuture.lastPrice, out price) || price == 0)
                        {
                            if (!decimal.TryParse(itemStockInfoFuture.oldTradePrice, out price))
                            {
                                itemDetail.currPrice = "";
                                itemDetail.preFuYing = "";
                                itemDetail.todayFuYing = "";
                                itemDetail.optionValue = "";
                                itemDetail.optionProfit = "";
                                continue;
                            }
                        }
                        if (GlobalFunctions.isNull(itemStockInfoFuture.lastPrice) || !itemStockInfoFuture.displayFlag)
                        {
                            itemDetail.currPrice = "";
                        }
                        else
                        {
                            itemDetail.currPrice = GlobalFunctions.getFormatMoney(price.ToString(), moneyLength);
                        }
                        decimal openPriceStock = 0;
                        // The open price, okAdvPrice and okNumber must all parse, otherwise the
                        // row is cleared.
                        if (!decimal.TryParse(itemDetail.openPrice, out openPriceStock))
                        {
                            itemDetail.ClearValue();
                            continue;
                        }
                        int holdVol = 0;
                        decimal advPrice = 0;
                        string holds = "0";
                        decimal fuyingSpread = 0;
                        decimal fuyingTodaySpread = 0;

                        //期货持仓
                        holds = itemDetail.okNumber;
                        if (!decimal.TryParse(itemDetail.okAdvPrice, out advPrice))
                        {
                            itemDetail.ClearValue();
                            continue;
                        }
                        if (!int.TryParse(holds, out holdVol))
                        {
                            itemDetail.ClearValue();
                            continue;
                        }
                        string symbol = "";
                        string symbolOption = "";
                        //计算期货浮动盈亏
                        if (itemDetail.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            // Same sign rules as the summary pass: buy rows gain as the price
                            // rises and sell rows gain as it falls, against both the open price
                            // and okAdvPrice.
                            symbol = "-";
                            fuyingSpread = GlobalFunctions.getRealPrice(itemStockInfoFuture, price) - GlobalFunctions.getRealPrice(itemStockInfoFuture, openPriceStock);
                            fuyingTodaySpread = GlobalFunctions.getRealPrice(itemStockInfoFuture, price) - GlobalFunctions.getRealPrice(itemStockInfoFuture, advPrice);
                        }
                        else
                        {
                            symbolOption = "-";
                            fuyingSpread = GlobalFunctions.getRealPrice(itemStockInfoFuture, openPriceStock) - GlobalFunctions.getRealPrice(itemStockInfoFuture, price);
                            fuyingTodaySpread = GlobalFunctions.getRealPrice(itemStockInfoFuture, advPrice) - GlobalFunctions.getRealPrice(itemStockInfoFuture, price);
                        }
                        //计算期权类型
                        if (itemDetail.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                        {
                            //期权
                            decimal fuyingQlj = GlobalFunctions.getRealPrice(itemStockInfoFuture, openPriceStock) * realUnit * holdVol;
                            itemDetail.royalty = symbol + fuyingQlj.ToString();

                            // Option detail rows take market value from the last or fallback
                            // price, not from a book side price.
                            decimal priceOption = GlobalFunctions.getRealPrice(itemStockInfoFuture, price);
                            fuyingQlj = priceOption * realUnit * holdVol;
                            itemDetail.optionValue = symbolOption + fuyingQlj.ToString();

                            // optionProfit is summed before the hold-type check, so it still
                            // includes the premium that the next step may blank out.
                            itemDetail.optionProfit = (itemDetail.royalty.PaseDecimal() + itemDetail.optionValue.PaseDecimal()).ToString();
                            // When chicangType equals getHoldTypeByCodeFutures("1"), royalty is
                            // emptied before formatting.
                            if (itemDetail.chicangType == GlobalFunctions.getHoldTypeByCodeFutures("1"))
                            {
                                //备兑时，期货卖开不用计算权利金
                                itemDetail.royalty = "";
                            }
                            itemDetail.royalty = GlobalFunctions.getFormatMoney(itemDetail.royalty, GlobalValues.moneyDotLen);
                            itemDetail.optionValue = GlobalFunctions.getFormatMoney(itemDetail.optionValue, GlobalValues.moneyDotLen);
                            itemDetail.optionProfit = GlobalFunctions.getFormatMoney(itemDetail.optionProfit, GlobalValues.moneyDotLen);

                            // Option rows show no futures floating profit.
                            itemDetail.preFuYing = "";
                            itemDetail.todayFuYing = "";
                        }
                        else
                        {
                            //期货
                            if (price == 0)
                            {
                                // A zero price clears the row, as in the summary pass.
                                itemDetail.ClearValue();
                                continue;
                            }
                            // Futures detail profit is formatted with ToString(moneyDotLen) rather
                            // than getFormatMoney.
                            itemDetail.preFuYing = (fuyingSpread * holdVol * realUnit).ToString(GlobalValues.moneyDotLen);
                            itemDetail.todayFuYing = (fuyingTodaySpread * holdVol * realUnit).ToString(GlobalValues.moneyDotLen);
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 计算ChiCangDataListINE中的合约历史浮盈等数据
        /// </summary>
        private void doCalHoldDataShangHaiINE()
        {
            try
            {
                for (int i = 0; i < GlobalValues.ChiCangDataListIne.Count; i++)
                {
                    // Total-code rows are skipped here; updateIneHoldTotalInfo is called once
                    // after the loop.
                    BaseLib.Bean.HoldInfoInner itemHold = GlobalValues.ChiCangDataListIne[i];
                    if (itemHold.code == GlobalConstants.baseChiCangTotal)
                        continue;
                    #region 计算持仓浮盈
                    BaseLib.StockInfo itemStockInfoFutures = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(itemHold.code, itemHold.jiaoyisuo_code);
                    // minChange is the quote's parsed minPriceChange, or 0 without a quote. Market
                    // profits below are recomputed only when it is nonzero, otherwise the old
                    // strings stay.
                    decimal minChange = itemStockInfoFutures == null ? 0 : GlobalFunctions.PaseDecimal(itemStockInfoFutures.minPriceChange);
                    CommonClassLib.UseContract itemContract = GlobalFunctions.getContractInfoByCodeAndExchange(itemHold.code, itemHold.jiaoyisuo_code);
                    int moneyLength = 0;
                    if (itemStockInfoFutures != null && itemContract != null)
                    {
                        //合约期权方向
                        decimal realUnit = GlobalFunctions.getRealUnitValue(itemContract);

                        moneyLength = GlobalFunctions.getMoneyDotLength(itemStockInfoFutures);
                        // holdProfit is reset to 0 for every row that has a quote and contract,
                        // and this method does not set it again.
                        itemHold.holdProfit = 0;
                        // If lastPrice yields 0, oldTradePrice is used. If that also yields 0,
                        // currPrice is blanked and the row is skipped before any profit or redraw.
                        decimal currentPrice = GlobalFunctions.PaseDecimal(itemStockInfoFutures.lastPrice);
                        if (currentPrice == 0)
                        {
                            currentPrice = GlobalFunctions.PaseDecimal(itemStockInfoFutures.oldTradePrice);
                            if (currentPrice == 0)
                            {
                                itemHold.currPrice = "";
                                itemHold.holdProfit = 0;
                                continue;
                            }
                        }
                        // The blank test looks at the quote's currPrice and displayFlag, while the
                        // displayed value comes from lastPrice or its fallback.
                        if (GlobalFunctions.isNull(itemStockInfoFutures.currPrice) || !itemStockInfoFutures.displayFlag)
                        {
                            itemHold.currPrice = "";
                        }
                        else
                        {
                            itemHold.currPrice = GlobalFunctions.getFormatMoney(currentPrice.ToString(), moneyLength);
                        }
                        int holdNumber = 0;
                        decimal holdAvgPrice;
                        decimal openPrice;
                        decimal holdProfit;
                        decimal holdProfitMarrket;
                        // A row can carry both buy and sell volume, and each side is computed on
                        // its own.
                        if (itemHold.totalHoldBuyNumber > 0)
                        {
                            holdNumber = itemHold.totalHoldBuyNumber;
                            holdAvgPrice = itemHold.totalHoldBuyAdvPriceAct;
                            openPrice = itemHold.openPriceBuyAct;
                            // Floating profit is measured against the open price. The stored
                            // string is replaced only when its parsed value differs from the raw
                            // result.
                            holdProfit = (GlobalFunctions.getRealPrice(itemStockInfoFutures, currentPrice) - GlobalFunctions.getRealPrice(itemStockInfoFutures, openPrice)) * holdNumber * realUnit;
                            if (itemHold.fuyingBuy.PaseDecimal() != holdProfit)
                            {
                                itemHold.fuyingBuy = GlobalFunctions.getFormatMoney(holdProfit.ToString(), GlobalValues.moneyDotLen);
                            }
                            if (minChange != 0)
                            {
                                // Market profit is measured against the hold average price.
                                // Example: average 102, price 105, 2 lots and unit 10 give 60.
                                holdProfitMarrket = (GlobalFunctions.getRealPrice(itemStockInfoFutures, currentPrice) - GlobalFunctions.getRealPrice(itemStockInfoFutures, holdAvgPrice)) * holdNumber * realUnit;
                                itemHold.holdProfitMarketBuy = GlobalFunctions.getFormatMoney(holdProfitMarrket.ToString(), GlobalValues.moneyDotLen);
                            }
                            // FloatingPL and TodayTotalProfit copy the buy side here. If the sell
                            // block also runs, it overwrites them with the sell-side values.
                            itemHold.FloatingPL = itemHold.fuyingBuy;
                            itemHold.TodayTotalProfit = itemHold.holdProfitMarketBuy;
                        }
                        if (itemHold.totalHoldSaleNumber > 0)
                        {
                            holdNumber = itemHold.totalHoldSaleNumber;
                            holdAvgPrice = itemHold.totalHoldSaleAdvPriceAct;
                            openPrice = itemHold.openPriceSaleAct;
                            // The sell side reverses the spread: reference price minus current
                            // price.
                            holdProfit = (GlobalFunctions.getRealPrice(itemStockInfoFutures, openPrice) - GlobalFunctions.getRealPrice(itemStockInfoFutures, currentPrice)) * holdNumber * realUnit;
                            if (itemHold.fuyingSale.PaseDecimal() != holdProfit)
                            {
                                itemHold.fuyingSale = GlobalFunctions.getFormatMoney(holdProfit.ToString(), GlobalValues.moneyDotLen);
                            }
                            if (minChange != 0)
                            {
                                holdProfitMarrket = (GlobalFunctions.getRealPrice(itemStockInfoFutures, holdAvgPrice) - GlobalFunctions.getRealPrice(itemStockInfoFutures, currentPrice)) * holdNumber * realUnit;
                                itemHold.holdProfitMarketSale = GlobalFunctions.getFormatMoney(holdProfitMarrket.ToString(), GlobalValues.moneyDotLen);
                            }
                            itemHold.FloatingPL = itemHold.fuyingSale;
                            itemHold.TodayTotalProfit = itemHold.holdProfitMarketSale;
                        }
                    }
                    #endregion
                    #region 重画图表
                    // Because of the break, only the first minute-chart form found redraws, and
                    // K-line forms are not redrawn here.
                    if (GlobalValues.currSelectedStockInfo == itemStockInfoFutures)
                        foreach (FormInterface itemForm in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (itemForm is FenneLio.FormPicMinute)
                            {
                                (itemForm as FenneLio.FormPicMinute).DrawHoldLine(itemStockInfoFutures);
                                (itemForm as FenneLio.FormPicMinute).DrawWeiTuoLine(itemStockInfoFutures);
                                break;
                            }
                        }
                    #endregion
                }
                // Called once after every row has been processed.
                main.frontserverLogic.updateIneHoldTotalInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
        #region 新结构体 折算人民币
        /// <summary>
        /// 计算ChiCangDataList中的合约历史浮盈等数据
        /// </summary>
        private void doCalHoldDataFuture()
        {
            // Runs summary, detail, then INE. Each pass catches its own exceptions, so one failing
            // does not stop the next.
            try
            {
                doCalHoldDataFutureTotal();
                doCalHoldDataFutureDetail();
                doCalHoldDataShangHaiINE();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 计算ChiCangDataCNList中的合约历史浮盈等数据
        /// </summary>
        private void doCalHoldDataFutureCN()
        {
            // Same scheme as the INE pass, applied to ChiCangDataCNList, with these differences.
            // currPrice is blanked only when the quote's currPrice is null, and displayFlag is
            // ignored. Market profits are computed without a minChange check. fuying is compared
            // as formatted strings, and FloatingPL and TodayTotalProfit are not set.
            try
            {
                for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                {
                    BaseLib.Bean.HoldInfoInner itemHold = GlobalValues.ChiCangDataCNList[i];
                    if (itemHold.code == GlobalConstants.baseChiCangTotal)
                        continue;
                    #region 计算持仓浮盈
                    BaseLib.StockInfo itemStockInfoFutures = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(itemHold.code, itemHold.jiaoyisuo_code);
                    CommonClassLib.UseContract itemContract = GlobalFunctions.getContractInfoByCodeAndExchange(itemHold.code, itemHold.jiaoyisuo_code);
                    int moneyLength = 0;
                    if (itemStockInfoFutures != null && itemContract != null)
                    {
                        //合约期权方向
                        decimal realUnit = GlobalFunctions.getRealUnitValue(itemContract);

                        moneyLength = GlobalFunctions.getMoneyDotLength(itemStockInfoFutures);
                        // holdProfit is reset for every row that has a quote and contract, and not
                        // set again here.
                        itemHold.holdProfit = 0;
                        decimal currentPrice = GlobalFunctions.PaseDecimal(itemStockInfoFutures.lastPrice);
                        // A zero from lastPrice falls back to oldTradePrice. If that is also 0,
                        // currPrice is blanked and the row is skipped.
                        if (currentPrice == 0)
                        {
                            currentPrice = GlobalFunctions.PaseDecimal(itemStockInfoFutures.oldTradePrice);
                            if (currentPrice == 0)
                            {
                                itemHold.currPrice = "";
                                itemHold.holdProfit = 0;
                                continue;
                            }
                        }
                        if (GlobalFunctions.isNull(itemStockInfoFutures.currPrice))
                        {
                            itemHold.currPrice = "";
                        }
                        else
                        {
                            itemHold.currPrice = GlobalFunctions.getFormatMoney(currentPrice.ToString(), moneyLength);
                        }
                        int holdNumber = 0;
                        decimal holdAvgPrice;
                        decimal openPrice;
                        decimal holdProfit;
                        decimal holdProfitMarrket;
                        if (itemHold.totalHoldBuyNumber > 0)
                        {
                            holdNumber = itemHold.totalHoldBuyNumber;
                            holdAvgPrice = itemHold.totalHoldBuyAdvPriceAct;
                            openPrice = itemHold.openPriceBuyAct;
                            // The spread against the open price gives fuyingBuy; spreadC against
                            // the hold average gives holdProfitMarketBuy. Example: open 100,
                            // average 102, price 105, 2 lots and unit 10 give 100 and 60.
                            decimal spread = GlobalFunctions.getRealPrice(itemStockInfoFutures, currentPrice) - GlobalFunctions.getRealPrice(itemStockInfoFutures, openPrice);
                            decimal spreadC = GlobalFunctions.getRealPrice(itemStockInfoFutures, currentPrice) - GlobalFunctions.getRealPrice(itemStockInfoFutures, holdAvgPrice);
                            holdProfit = spread * holdNumber * realUnit;
                            string fuying = GlobalFunctions.getFormatMoney(holdProfit.ToString(), GlobalValues.moneyDotLen);
                            // The formatted strings are compared, so the field is replaced only
                            // when the value changes at moneyDotLen precision.
                            if (itemHold.fuyingBuy != fuying)
                            {
                                itemHold.fuyingBuy = fuying;
                            }
                            holdProfitMarrket = spreadC * holdNumber * realUnit;
                            itemHold.holdProfitMarketBuy = GlobalFunctions.getFormatMoney(holdProfitMarrket.ToString(), GlobalValues.moneyDotLen);
                        }
                        if (itemHold.totalHoldSaleNumber > 0)
                        {
                            holdNumber = itemHold.totalHoldSaleNumber;
                            holdAvgPrice = itemHold.totalHoldSaleAdvPriceAct;
                            openPrice = itemHold.openPriceSaleAct;
                            // On the sell side both spreads are reference price minus current
                            // price, so a falling price is a gain.
                            decimal spread = GlobalFunctions.getRealPrice(itemStockInfoFutures, openPrice) - GlobalFunctions.getRealPrice(itemStockInfoFutures, currentPrice);
                            decimal spreadC = GlobalFunctions.getRealPrice(itemStockInfoFutures, holdAvgPrice) - GlobalFunctions.getRealPrice(itemStockInfoFutures, currentPrice);
                            holdProfit = spread * holdNumber * realUnit;
                            string fuying = GlobalFunctions.getFormatMoney(holdProfit.ToString(), GlobalValues.moneyDotLen);
                            if (itemHold.fuyingSale != fuying)
                            {
                                itemHold.fuyingSale = fuying;
                            }
                            holdProfitMarrket = spreadC * holdNumber * realUnit;
                            itemHold.holdProfitMarketSale = GlobalFunctions.getFormatMoney(holdProfitMarrket.ToString(), GlobalValues.moneyDotLen);
                        }
                    }
                    #endregion
                    #region 重画图表
                    // Only the first minute-chart form found redraws its hold and order lines.
                    if (GlobalValues.currSelectedStockInfo == itemStockInfoFutures)
                        foreach (FormInterface itemForm in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (itemForm is FenneLio.FormPicMinute)
                            {
                                (itemForm as FenneLio.FormPicMinute).DrawHoldLine(itemStockInfoFutures);
                                (itemForm as FenneLio.FormPicMinute).DrawWeiTuoLine(itemStockInfoFutures);
                                break;
                            }
                        }
                    #endregion
                }
                // updateInnerHoldTotalInfo(2) is called once after the loop, since total-code rows
                // were skipped above.
                main.frontserverLogic.updateInnerHoldTotalInfo(2);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
