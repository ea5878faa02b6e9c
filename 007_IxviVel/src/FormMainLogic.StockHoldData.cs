/*
 * Recomputes the display values of stock holding rows from current quotes: current price, market
 * value, floating profit, profit rate, previous-close value and the volume tied up in pending sell
 * orders. doCalHoldDataStock is the entry point for the exchange lists. It zeroes the shared
 * tmpMarketMoney and tmpFMortgageMoney fields, lets doCalHoldDataStockHK add each row's
 * base-currency market and mortgage amounts to them, and writes the sums into that list's total
 * row. It then does the same with doCalHoldDataStockAM and the NASD list, and hands other trade
 * types to CalHoldDataStock. doCalHoldDataStockCN works the same way on a separate detail list
 * with no totals, and each method redraws the minute-chart hold and order lines when a row's stock
 * is the one selected in the quote view.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

using CommonClassLib;

namespace IxviVel
{
    public partial class FormMainLogic
    {
        /// <summary>
        /// Walks every row of GlobalValues.ChiCangDetailDataListStockCN and rewrites its display
        /// fields in place; a row whose stock or contract lookup fails keeps its old values. An
        /// exception is logged and ends the pass, so later rows are left as they were.
        /// </summary>
        void doCalHoldDataStockCN()
        {
            try
            {
                for (int i = 0; i < GlobalValues.ChiCangDetailDataListStockCN.Count; i++)
                {
                    HoldInfoDispStockHK chicangInfo = GlobalValues.ChiCangDetailDataListStockCN[i];

                    StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(chicangInfo.FCommodityNo);
                    ContractStockHK contract = GlobalFunctions.getContractInfoStock(chicangInfo.FCommodityNo);
                    int priceDotLen = 0;
                    if (stockInfo != null && contract != null)
                    {
                        // tickDot is fixed at 1, so the products below are plain price times
                        // volume.
                        decimal tickDot = 1;
                        // priceDotLen is the contract's price precision and is used only to format
                        // the current price; money values use GlobalValues.moneyDotLen.
                        priceDotLen = GlobalFunctions.getMoneyDotLength(contract, 0);
                        // Both profit fields start at a formatted zero so that a row leaving early
                        // still shows a value.
                        chicangInfo.preFuYing = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                        chicangInfo.todayFuYing = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                        decimal currPrice = 0;
                        decimal oldCloseDecimalNew = GlobalFunctions.PaseDecimal(stockInfo.oldClose);
                        if (oldCloseDecimalNew > 0)
                        {
                            // Only a positive previous close is stored; otherwise oldClosePrice
                            // keeps what it held before.
                            chicangInfo.oldClosePrice = GlobalFunctions.getFormatMoney(oldCloseDecimalNew.ToString(), GlobalValues.moneyDotLen);
                        }
                        // The last price is preferred; when it does not parse or is zero, the
                        // previous close is tried, so a row with no last price is valued at the
                        // previous close.
                        if (!decimal.TryParse(GlobalFunctions.getMarketHideData(stockInfo.lastPrice), out currPrice)
                            || currPrice == 0)
                        {
                            if (!decimal.TryParse(GlobalFunctions.getMarketHideData(stockInfo.oldClose), out currPrice)
                            || currPrice == 0)
                            {
                                // With neither price usable no valuation is possible: the
                                // price-dependent fields are blanked and the row is skipped,
                                // including the chart redraw at the end of the loop.
                                chicangInfo.currPrice = "";
                                chicangInfo.todayFuYing = "";
                                chicangInfo.optionValue = "";
                                chicangInfo.optionProfit = "";
                                chicangInfo.ProfitRate = "";
                                // A zero volume is a closed position, so the realised profit
                                // FFlatProfit is shown as preFuYing with a 100% rate and a zero
                                // hold price; an open position with no price shows zero profit.
                                if (GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                                {
                                    chicangInfo.ProfitRate = "100%";
                                    chicangInfo.FHoldPrice = "0";

                                    chicangInfo.preFuYing = GlobalFunctions.getFormatMoney(chicangInfo.FFlatProfit, GlobalValues.moneyDotLen);
                                }
                                else
                                {
                                    chicangInfo.preFuYing = "0";
                                }

                                continue;
                            }
                        }

                        if (currPrice == 0)
                        {
                            chicangInfo.currPrice = "";
                        }
                        else
                        {
                            chicangInfo.currPrice = GlobalFunctions.getFormatMoney(currPrice.ToString(), priceDotLen);
                        }

                        decimal holdPrice = 0;
                        decimal.TryParse(chicangInfo.FHoldPrice, out holdPrice);

                        int holdVol = 0;
                        string holdSign = "0";
                        decimal tmpPreFuYing = 0;

                        decimal priceTmp = 0;
                        decimal.TryParse(chicangInfo.FHoldPrice, out priceTmp);
                        // Profit per share is signed by side: a buy gains when the price rises
                        // above the hold price, a sell when it falls below it.
                        if (chicangInfo.Direction == BaseLib.BuySellDirection.Buy)
                        {
                            holdSign = chicangInfo.FHoldVol;
                            tmpPreFuYing = currPrice - holdPrice;
                        }
                        else
                        {
                            holdSign = chicangInfo.FHoldVol;
                            tmpPreFuYing = holdPrice - currPrice;
                        }

                        // A volume that does not parse as an integer skips the rest of the row,
                        // leaving market value, profit and rate from the previous pass.
                        if (!int.TryParse(holdSign, out holdVol) || currPrice == 0) continue;

                        chicangInfo.marketValue = currPrice * tickDot * holdVol;
                        chicangInfo.MarketMoney = GlobalFunctions.getFormatMoney(chicangInfo.marketValue.ToString(), GlobalValues.moneyDotLen);

                        // A closed position reports its realised profit; an open one reports
                        // per-share profit times volume, e.g. a buy of 100 at 10.00 priced at
                        // 12.00 gives (12.00 − 10.00) × 100 = 200.
                        if (holdVol == 0)
                        {
                            chicangInfo.preFuYing = GlobalFunctions.PaseDecimal(chicangInfo.FFlatProfit).ToString();
                        }
                        else
                        {
                            chicangInfo.preFuYing = (tmpPreFuYing * holdVol * tickDot).ToString();
                        }
                        chicangInfo.preFuYing = GlobalFunctions.getFormatMoney(chicangInfo.preFuYing, GlobalValues.moneyDotLen);

                        // For a buy, cost is current value minus floating profit, which comes back
                        // to hold price times volume: 100 × 12.00 − 200 = 1000, giving a rate of
                        // 200 / 1000 × 100 = 20.00%. For a sell, hold price times volume is used
                        // directly. The formatted preFuYing is parsed back, so its rounding feeds
                        // into both cost and rate.
                        decimal costMoney = chicangInfo.Direction == BuySellDirection.Sell ? holdPrice * holdVol * tickDot : currPrice * holdVol * tickDot - GlobalFunctions.PaseDecimal(chicangInfo.preFuYing);
                        // The rate needs a positive volume and a nonzero cost, which keeps the
                        // division safe from zero; a closed position shows 100%, any other case an
                        // empty rate.
                        if (costMoney != 0 && holdVol > 0)
                        {
                            decimal r = GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) / costMoney * 100;
                            chicangInfo.ProfitRate = GlobalFunctions.getFormatMoney(r.ToString(), 2) + "%";
                        }
                        else
                        {
                            chicangInfo.ProfitRate = "";
                            if (holdVol == 0)
                            {
                                chicangInfo.ProfitRate = "100%";
                            }
                        }

                        // costMoney is reused here for the position's value at the previous close.
                        costMoney = oldCloseDecimalNew * holdVol * tickDot;
                        chicangInfo.marketValueOld = costMoney;

                        // Adds up restNumber over every entry of
                        // GlobalValues.GuaDanDataListStockCN with this code and the sale side, and
                        // shows the total as OnSaleVol.
                        int dealingInfoOnTrade = 0;
                        for (int j = GlobalValues.GuaDanDataListStockCN.Count - 1; j >= 0; j--)
                        {
                            if (GlobalValues.GuaDanDataListStockCN[j].code == chicangInfo.FCommodityNo
                                && GlobalValues.GuaDanDataListStockCN[j].buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                dealingInfoOnTrade += GlobalFunctions.PaseInt(GlobalValues.GuaDanDataListStockCN[j].restNumber);
                            }
                        }
                        chicangInfo.OnSaleVol = dealingInfoOnTrade.ToString();
                    }

                    //在行情界面刷新持仓线
                    if (GlobalValues.currSelectedStockInfo == stockInfo)
                    {
                        // Only the first FormPicMinute among the registered market forms is
                        // redrawn, and the search stops there; unlike the HK method, the CN pass
                        // redraws on every pass for the selected stock.
                        foreach (FormInterface f in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (f is FenneLio.FormPicMinute)
                            {
                                (f as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
                                (f as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);

                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Runs the recalculation for all stock trade types. The two accumulators are instance
        /// fields filled by the per-market methods, so each reset must come right before its
        /// calculation; without the second reset the HK sums would also appear in the NASD total
        /// row.
        /// </summary>
        void doCalHoldDataStock()
        {
            try
            {
                tmpMarketMoney = 0;
                tmpFMortgageMoney = 0;
                doCalHoldDataStockHK();
                // Totals are written only when PackageTypeStockHK is "1". The total row is the
                // entry whose FCommodityNo equals GlobalConstants.baseChiCangTotal, and nothing is
                // written if the list has no such entry.
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    HoldInfoDispStockHK chicangInfoAll = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal);
                    if (chicangInfoAll != null)
                    {
                        int dotLenTmp = GlobalValues.moneyDotLen;
                        // The sums are already in base currency, converted row by row in
                        // doCalHoldDataStockHK.
                        chicangInfoAll.MarketMoney = GlobalFunctions.getFormatMoney(tmpMarketMoney.ToString(), dotLenTmp);
                        chicangInfoAll.FMortgageMoney = GlobalFunctions.getFormatMoney(tmpFMortgageMoney.ToString(), dotLenTmp);
                    }
                }

                tmpMarketMoney = 0;
                tmpFMortgageMoney = 0;
                doCalHoldDataStockAM();
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    // Same total-row update for the NASD list, using whatever doCalHoldDataStockAM
                    // left in the two fields.
                    HoldInfoDispStockHK chicangInfoAll = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == GlobalConstants.baseChiCangTotal);
                    if (chicangInfoAll != null)
                    {
                        int dotLenTmp = GlobalValues.moneyDotLen;
                        chicangInfoAll.MarketMoney = GlobalFunctions.getFormatMoney(tmpMarketMoney.ToString(), dotLenTmp);
                        chicangInfoAll.FMortgageMoney = GlobalFunctions.getFormatMoney(tmpFMortgageMoney.ToString(), dotLenTmp);
                    }
                }

                // HKEX and NASD were handled above together with their totals, so they are skipped
                // here; every other stock trade type goes through CalHoldDataStock.
                foreach (TradeType type in TradeDataManager.StockTradeTypeList)
                {
                    switch (type)
                    {
                        case TradeType.StockHKEX:
                        case TradeType.StockNASD:
                            continue;
                        default:
                            CalHoldDataStock(type);
                            break;
                    }
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Recalculates each HKEX holding row, including mortgage value, short-sale margin and the
        /// base-currency amounts added to tmpMarketMoney and tmpFMortgageMoney, so the caller has
        /// to zero those fields first. The hold line is redrawn only when the selected stock's
        /// floating profit has changed.
        /// </summary>
        void doCalHoldDataStockHK()
        {
            try
            {
                int dotLenTmp = GlobalValues.moneyDotLen;
                // Declared once for the whole loop, so once set it stays true for all remaining
                // rows.
                bool needRefreshHoldLine = false;

                for (int i = 0; i < TradeDataManager.StockHKEX.ChiCangDataList.Count; i++)
                {
                    HoldInfoDispStockHK chicangInfo = TradeDataManager.StockHKEX.ChiCangDataList[i];
                    // SellHoldVol repeats the volume for sell rows only, and it is set even on the
                    // total row before that row is skipped.
                    if (chicangInfo.Direction == BuySellDirection.Sell)
                    {
                        chicangInfo.SellHoldVol = chicangInfo.FHoldVol;
                    }
                    else
                    {
                        chicangInfo.SellHoldVol = "";
                    }

                    StockInfo stockInfo = null;
                    ContractStockHK contract = null;
                    // The total row holds sums written by doCalHoldDataStock and is not recomputed
                    // here.
                    if (chicangInfo.FCommodityNo == GlobalConstants.baseChiCangTotal)
                    {
                        continue;
                    }

                    stockInfo = GlobalFunctions.getStockInfoStockHK(chicangInfo.FCommodityNo);
                    contract = GlobalFunctions.getContractInfoStockHK(chicangInfo.FCommodityNo);
                    int priceDotLen = 0;
                    if (stockInfo != null && contract != null)
                    {
                        // The short-sale rates are copied from the quote on every pass, so the
                        // margin figure at the end uses current values.
                        chicangInfo.FSellRate = stockInfo.FSellRate;
                        chicangInfo.FSellRateKeep = stockInfo.FSellRateKeep;
                        chicangInfo.FSellMax = stockInfo.FSellMax;
                        decimal tickDot = 1;
                        priceDotLen = GlobalFunctions.getMoneyDotLength(contract, 0);
                        // The mortgage percentage is multiplied by 100 for display, e.g. 0.6 shows
                        // as 60 with two decimals; the unscaled value is used for the mortgage
                        // amounts below.
                        chicangInfo.FMortgagePercent = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(stockInfo.FMortgagePercent) * 100).ToString(), 2);

                        decimal currPrice = 0;
                        decimal oldCloseDecimalNew = GlobalFunctions.PaseDecimal(stockInfo.oldClose);
                        if (oldCloseDecimalNew > 0)
                        {
                            chicangInfo.oldClosePrice = GlobalFunctions.getFormatMoney(oldCloseDecimalNew.ToString(), GlobalValues.moneyDotLen);
                        }
                        // Same price fallback as the CN method: last price first, then previous
                        // close.
                        if (!decimal.TryParse(GlobalFunctions.getMarketHideData(stockInfo.lastPrice), out currPrice)
                            || currPrice == 0)
                        {
                            if (!decimal.TryParse(GlobalFunctions.getMarketHideData(stockInfo.oldClose), out currPrice)   
                                || currPrice == 0)
                            {
                                chicangInfo.currPrice = "";
                                chicangInfo.todayFuYing = "";
                                chicangInfo.optionValue = "";
                                chicangInfo.optionProfit = "";
                                chicangInfo.ProfitRate = "";
                                // With no price, preFuYing becomes the realised profit for a
                                // closed position and zero for an open one; a change on the
                                // selected stock sets the redraw flag. The continue below also
                                // skips this row's redraw check.
                                decimal tmpPre = 0;
                                if (GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                                {
                                    tmpPre = GlobalFunctions.PaseDecimal(chicangInfo.FFlatProfit);
                                }
                                if (stockInfo == GlobalValues.currSelectedStockInfo && GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) != tmpPre)
                                {
                                    needRefreshHoldLine = true;
                                }
                                chicangInfo.preFuYing = GlobalFunctions.getFormatMoney(tmpPre.ToString(), GlobalValues.moneyDotLen);

                                if (GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                                {
                                    chicangInfo.ProfitRate = "";
                                    chicangInfo.FHoldPrice = "0";
                                }

                                // Mortgage money is set to zero only under package type "2"; other
                                // types keep the previous value.
                                if (GlobalValues.PackageTypeStockHK != "2") continue;
                                chicangInfo.FMortgageMoney = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                                continue;
                            }
                        }

                        // A quote whose displayFlag is false shows no price, but the values below
                        // are still computed from it.
                        if (currPrice == 0 || !stockInfo.displayFlag)
                        {
                            chicangInfo.currPrice = "";
                        }
                        else
                        {
                            chicangInfo.currPrice = GlobalFunctions.getFormatMoney(currPrice.ToString(), priceDotLen);
                        }

                        decimal holdPrice = 0;
                        decimal.TryParse(chicangInfo.FHoldPrice, out holdPrice);

                        int holdVol = 0;
                        string holdSign = "0";
                        decimal tmpPreFuYing = 0;

                        decimal priceTmp = 0;
                        decimal.TryParse(chicangInfo.FHoldPrice, out priceTmp);
                        if (chicangInfo.Direction == BaseLib.BuySellDirection.Buy)
                        {
                            holdSign = chicangInfo.FHoldVol;
                            tmpPreFuYing = currPrice - holdPrice; 
                        }
                        else
                        {
                            holdSign = chicangInfo.FHoldVol;
                            tmpPreFuYing = holdPrice - currPrice;
                        }

                        // A volume that does not parse clears the row through ClearValue. After
                        // that the volume is made absolute, so the side comes only from Direction.
                        if (!int.TryParse(holdSign, out holdVol))
                        {
                            chicangInfo.ClearValue();
                            continue;
                        }
                        holdVol = Math.Abs(holdVol);

                        // A zero price also clears the row.
                        if (currPrice == 0)
                        {
                            chicangInfo.ClearValue();
                            continue;
                        }

                        // Mortgage value is set only for buys, as price × volume × the unscaled
                        // percentage, e.g. 100 shares at 10.00 with 0.6 gives 600. Package types
                        // other than "1" and "2" leave it as it was, and sells show it empty.
                        if (chicangInfo.Direction == BuySellDirection.Buy)
                        {
                            if (GlobalValues.PackageTypeStockHK == "1")
                            {
                                chicangInfo.FMortgageMoney = GlobalFunctions.getFormatMoney((currPrice * holdVol * GlobalFunctions.PaseDecimal(stockInfo.FMortgagePercent)).ToString(), GlobalValues.moneyDotLen);
                            }
                            else if (GlobalValues.PackageTypeStockHK == "2")
                            {
                                chicangInfo.FMortgageMoney = GlobalFunctions.getFormatMoney((currPrice * holdVol * GlobalFunctions.PaseDecimal(stockInfo.FMortgagePercent)).ToString(), GlobalValues.moneyDotLen);
                            }
                        }
                        else
                        {
                            chicangInfo.FMortgageMoney = "";
                        }

                        chicangInfo.marketValue = currPrice * tickDot * holdVol;
                        chicangInfo.MarketMoney = GlobalFunctions.getFormatMoney(chicangInfo.marketValue.ToString(), GlobalValues.moneyDotLen);

                        // The rate comes from the first ZiJinInfo in the HK money list with the
                        // row's currency and an account other than the base account. If there is
                        // none, the row adds nothing to the totals. The formatted strings are
                        // converted, so their rounding carries into the sums.
                        ZiJinInfo zjInfoTmp = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.currencyNo == chicangInfo.currencyNo
                        && p.accountNo != GlobalConstants.baseAccountNo);
                        if (zjInfoTmp != null)
                        {
                            tmpMarketMoney += GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(chicangInfo.MarketMoney, zjInfoTmp.currencyRate).ToString());
                            tmpFMortgageMoney += GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(chicangInfo.FMortgageMoney, zjInfoTmp.currencyRate).ToString());
                        }

                        decimal preFuYing = 0;
                        // A closed position shows its realised profit; an open one shows per-share
                        // profit times volume. Comparing against the stored value decides whether
                        // the chart needs a redraw.
                        if (holdVol == 0)
                        {
                            preFuYing = GlobalFunctions.PaseDecimal(chicangInfo.FFlatProfit);
                        }
                        else
                        {
                            preFuYing = tmpPreFuYing * holdVol * tickDot;
                        }
                        if (stockInfo == GlobalValues.currSelectedStockInfo && GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) != preFuYing)
                        {
                            needRefreshHoldLine = true;
                        }
                        chicangInfo.preFuYing = GlobalFunctions.getFormatMoney(preFuYing.ToString(), GlobalValues.moneyDotLen);
                        // Daily profit is signed by side, like preFuYing. Without a previous
                        // close it cannot be worked out and is left empty.
                        if (oldCloseDecimalNew != 0)
                        {
                            // e.g. a sell of 200 with a previous close of 5.00 and a price of 4.80
                            // gives (5.00 − 4.80) × 200 = 40.
                            chicangInfo.todayFuYing = ((chicangInfo.Direction == BuySellDirection.Buy ? currPrice - oldCloseDecimalNew : oldCloseDecimalNew - currPrice) * holdVol * tickDot).ToString(GlobalValues.moneyDotLen);
                        }
                        else
                        {
                            chicangInfo.todayFuYing = "";
                        }

                        // A closed position shows a zero hold price.
                        if (GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                        {
                            chicangInfo.FHoldPrice = "0";
                        }

                        // As in the CN method, a buy's cost comes back to hold price × volume, and
                        // a sell uses hold price × volume directly. Here a closed position gets an
                        // empty rate rather than 100%.
                        decimal costMoney = currPrice * holdVol * tickDot - GlobalFunctions.PaseDecimal(chicangInfo.preFuYing);
                        if(chicangInfo.Direction == BuySellDirection.Sell)
                        {
                            costMoney = holdPrice * holdVol;
                        }
                        if (costMoney != 0 && holdVol > 0)
                        {
                            decimal r = GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) / costMoney * 100;
                            chicangInfo.ProfitRate = GlobalFunctions.getFormatMoney(r.ToString(), 2) + "%";
                        }
                        else
                        {
                            chicangInfo.ProfitRate = "";
                            if (holdVol == 0)
                            {
                                chicangInfo.ProfitRate = "";
                            }
                        }

                        // costMoney is reused for the value at the previous close.
                        costMoney = oldCloseDecimalNew * holdVol * tickDot;
                        chicangInfo.marketValueOld = costMoney;

                        // Pending sale volume comes from the HKEX order list, summed the same way
                        // as in the CN method.
                        int dealingInfoOnTrade = 0;
                        for (int j = TradeDataManager.StockHKEX.GuaDanDataList.Count - 1; j >= 0; j--)
                        {
                            if (TradeDataManager.StockHKEX.GuaDanDataList[j].code == chicangInfo.FCommodityNo
                                && TradeDataManager.StockHKEX.GuaDanDataList[j].buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                dealingInfoOnTrade += GlobalFunctions.PaseInt(TradeDataManager.StockHKEX.GuaDanDataList[j].restNumber);
                            }
                        }
                        chicangInfo.OnSaleVol = dealingInfoOnTrade.ToString();

                        // For a short row with a nonzero price and volume, SellNeedAddMargin is
                        // frozen money minus current value times FSellRate, e.g. 5000 frozen, 300
                        // shares at 10.00 and a rate of 1.5 give 5000 − 4500 = 500. Every other
                        // row gets 0.
                        if (chicangInfo.Direction == BaseLib.BuySellDirection.Sell && currPrice != 0 && holdVol != 0)
                        {
                            if (chicangInfo.FSellFrozenMoney / (currPrice * holdVol) >= chicangInfo.FSellRateKeep)
                            {
                                chicangInfo.SellNeedAddMargin = chicangInfo.FSellFrozenMoney - (currPrice * holdVol * chicangInfo.FSellRate);
                            }
                            else
                            {
                                chicangInfo.SellNeedAddMargin = chicangInfo.FSellFrozenMoney - (currPrice * holdVol * chicangInfo.FSellRate);
                            }
                        }
                        else
                        {
                            chicangInfo.SellNeedAddMargin = 0;
                        }
                    }

                    //在行情界面刷新持仓线
                    if (GlobalValues.currSelectedStockInfo == stockInfo && needRefreshHoldLine)
                    {
                        // Redraws the first FormPicMinute found, and only when the flag is set and
                        // this row's stock is the selected one.
                        foreach (FormInterface f in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (f is FenneLio.FormPicMinute)
                            {
                                (f as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
                                (f as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);

                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

    }
}
