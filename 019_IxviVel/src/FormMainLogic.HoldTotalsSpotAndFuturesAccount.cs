/*
 * Recomputes the display figures for stock and spot-gold holding rows, then rolls position profits
 * up into funds-account totals. Each row pass looks up the quote and contract for a row's
 * commodity. It takes the latest price, or the previous close when the latest is missing. It
 * writes price, market value, margin, floating and daily profit, profit rate and shares on sale
 * back into the row as formatted strings. The stock pass also adds converted market value and
 * margin into running totals kept on the class, and it redraws the selected item's chart lines.
 * The account pass then sums floating profit per account number to rebuild total assets, available
 * funds and, for the INE list, the cash-out amount.
 */
using System;
using System.Linq;
using CommonFunction;
using CommonClassLib;
namespace IxviVel
{
    /// <summary>
    /// 主窗体逻辑业务
    /// </summary>
    public partial class FormMainLogic
    {
        /// <summary>
        /// 计算持仓数据 - 股票
        /// </summary>
        /// <param name="tradeType"></param>
        private void CalHoldDataStock(BaseLib.TradeType tradeType)
        {
            try
            {
                // The trade data comes from a singleton indexed by trade type. A null entry means
                // nothing is loaded for that type, so the whole pass is skipped and every row
                // keeps its earlier values.
                BaseLib.TradeDataInfo itemData = BaseLib.TradeDataManager.Instance[tradeType];
                if (itemData == null)
                    return;

                // modified is declared outside the row loop. Once the selected stock sets it, it
                // stays true for the rest of this pass.
                bool modified = false;
 
                // Each holding row is edited in place. A row left by a continue keeps whatever
                // values it held from the previous pass, except for the fields that path sets
                // before leaving.
                for (int i = 0; i < itemData.ChiCangDataList.Count; i++)
                {
                    BaseLib.Bean.HoldInfoDispStockHK chicangInfo = itemData.ChiCangDataList[i];

                    BaseLib.StockInfo stockInfo = null;
                    ContractStockHK contractInfo = null;
                    // The summary row is skipped because it has no single commodity to price.
                    if (chicangInfo.FCommodityNo != BaseLib.GlobalConstants.baseChiCangTotal)
                    {
                        // The quote is looked up by commodity number alone, while the contract
                        // lookup also uses the exchange number. A row is priced only when both
                        // lookups succeed.
                        stockInfo = BaseLib.GlobalFunctions.getStockInfoStockHK(chicangInfo.FCommodityNo);
                        contractInfo = BaseLib.GlobalFunctions.GetContractInfo(chicangInfo.FExchangeNo, chicangInfo.FCommodityNo);
                    }
                    else{
                        continue;
                    }

                    // moneyDotLen is the contract's own decimal count and is used only for the
                    // displayed current price. Every money field in the row is formatted with the
                    // global GlobalValues.moneyDotLen instead.
                    int moneyDotLen = 0;
                    // Both quote and contract are required, so the null checks inside the loop
                    // below always find them present.
                    if (stockInfo == null || contractInfo == null)
                        continue;

                    //市值的合约单位
                    decimal contractRatio = 1;

                    //合约信息
                    //有合约信息
                    if (contractInfo != null)
                    {
                        // The stored margin percent is a fraction that is shown multiplied by 100
                        // with two decimals, e.g. 0.25 becomes 25.00. The short-sell maximum is
                        // copied from the quote unchanged.
                        moneyDotLen = BaseLib.GlobalFunctions.getMoneyDotLength(contractInfo);

                        //保证金比例
                        chicangInfo.FMortgagePercent = BaseLib.GlobalFunctions.getFormatMoney((BaseLib.GlobalFunctions.PaseDecimal(stockInfo.FMortgagePercent) * 100).ToString(), 2);

                        //卖空数量
                        chicangInfo.FSellMax = stockInfo.FSellMax;
                    }

                    //老收盘价来自于行情服务器(8020扩展报文中)
                    decimal oldClose = BaseLib.GlobalFunctions.PaseDecimal(stockInfo.oldClose);
                    // The previous close is written to the row only when it is positive. A zero or
                    // unparsable close leaves the earlier display value in place, although
                    // oldClose is still zero for the daily-profit step below.
                    if (oldClose > 0)
                    {
                        chicangInfo.oldClosePrice = BaseLib.GlobalFunctions.getFormatMoney(oldClose.ToString(), BaseLib.GlobalValues.moneyDotLen);
                    }
                   
                    // The current price is the latest price passed through getMarketHideData, with
                    // a fallback to the previous close when the latest is missing or zero. For
                    // example, a latest price of "" with a close of 10.5 gives currPrice 10.5.
                    decimal currPrice = 0;

                    //如果最新价没取到，则取昨收价为当前价
                    if (!decimal.TryParse(BaseLib.GlobalFunctions.getMarketHideData(stockInfo.lastPrice), out currPrice) || currPrice == decimal.Zero)
                    {
                        // With neither price usable, the row is blanked and only closed-position
                        // profit is kept, so a flat position still shows its realised result.
                        if (!decimal.TryParse(BaseLib.GlobalFunctions.getMarketHideData(stockInfo.oldClose), out currPrice) || currPrice == decimal.Zero)
                        {
                            chicangInfo.currPrice = "";
                            chicangInfo.todayFuYing = "";
                            chicangInfo.optionValue = "";
                            chicangInfo.optionProfit = "";
                            chicangInfo.profitRate = "";

                            // A row that still holds shares gets a tracked profit of zero. Only a
                            // flat row keeps its closed-position profit, e.g. FFlatProfit 350 with
                            // FHoldVol 0 gives 350.
                            decimal oldTodayProfit = 0;
                            //持仓为0，显示浮动盈亏
                            if (BaseLib.GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                            {
                                oldTodayProfit = BaseLib.GlobalFunctions.PaseDecimal(chicangInfo.FFlatProfit);
                            }
                            // modified is only set for the currently selected stock, so only its
                            // chart lines are redrawn.
                            if (stockInfo == BaseLib.GlobalValues.currSelectedStockInfo)
                            {
                                if (BaseLib.GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) != oldTodayProfit)
                                {
                                    modified = true;
                                }
                            }
                            // preFuYing must be written after the comparison above, otherwise the
                            // change would never be detected.
                            chicangInfo.preFuYing = BaseLib.GlobalFunctions.getFormatMoney(oldTodayProfit.ToString(), BaseLib.GlobalValues.moneyDotLen);
                            if (BaseLib.GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                            {
                                chicangInfo.profitRate = "";
                                //股票持仓为0,持仓价置为0
                                chicangInfo.FHoldPrice = "0";
                            }
                            // Margin is reset to a formatted zero so an unpriced row shows no
                            // margin. This path adds nothing to the running market-value or margin
                            // totals.
                            chicangInfo.FMortgageMoney = BaseLib.GlobalFunctions.getFormatMoney("0", BaseLib.GlobalValues.moneyDotLen);
                            continue;
                        }
                    }
                    // A hidden quote still takes part in all the sums below; only the displayed
                    // price is blanked.
                    if (currPrice == decimal.Zero || !stockInfo.displayFlag)
                    {
                        chicangInfo.currPrice = "";
                    }
                    else
                    {
                        chicangInfo.currPrice = BaseLib.GlobalFunctions.getFormatMoney(currPrice.ToString(), moneyDotLen);
                    }

                    decimal holdPrice = 0;
                    // A hold price that does not parse leaves holdPrice at zero. A long row then
                    // counts its whole current value as profit, e.g. price 12 with 100 shares
                    // gives 1200.
                    decimal.TryParse(chicangInfo.FHoldPrice, out holdPrice);

                    int holdNumber = 0;
                    // Both direction branches overwrite totalQuantity with FHoldVol, so the parse
                    // below always sees the row's own hold volume.
                    string totalQuantity = "0";

                    //价差  
                    decimal priceDiff = 0;

                    // Quantity is the same for both directions; only the sign of the price
                    // difference changes, so a short position gains when the price falls.
                    if (chicangInfo.Direction == BaseLib.BuySellDirection.Buy)
                    {
                        totalQuantity = chicangInfo.FHoldVol;
                        // For example, a long row with hold 10.00 and current 12.00 gives
                        // priceDiff 2.00. A short row with the same prices gives -2.00.
                        priceDiff = currPrice - holdPrice;
                    }
                    else //如果是卖方向
                    {
                        totalQuantity = chicangInfo.FHoldVol;
                        priceDiff = holdPrice - currPrice;        // 卖出，当前价格低于平均价时，差价为（平均价-现价）
                    }

                    // A quantity that is not an integer clears the whole row instead of showing
                    // partial figures.
                    if (!int.TryParse(totalQuantity, out holdNumber))
                    {
                        // ClearValue resets the row itself. The row then contributes nothing to
                        // the totals, and no chart redraw is checked for it on this pass.
                        chicangInfo.ClearValue();
                        continue;
                    }
                   
                    if (currPrice == decimal.Zero)
                    {
                        chicangInfo.ClearValue();
                        continue;
                    }

                    //计算保证金（按合约的包装形式计算）
                    //冻结保证金
                    //按照手续费的方式计算(委托订单)
                    if (BaseLib.GlobalValues.PackageTypeStockHK == "1")
                    {
                        // Margin is price × shares × margin percent, e.g. 12 × 1000 × 0.25 = 3000.
                        // Both package types handled here compute that same product. Any other
                        // package type leaves FMortgageMoney as it was.
                        chicangInfo.FMortgageMoney = BaseLib.GlobalFunctions.getFormatMoney((currPrice * holdNumber * BaseLib.GlobalFunctions.PaseDecimal(stockInfo.FMortgagePercent)).ToString(), BaseLib.GlobalValues.moneyDotLen);
                    }

                    //按照固定值的方式计算(旧委托单)
                    else if (BaseLib.GlobalValues.PackageTypeStockHK == "2")
                    {
                        chicangInfo.FMortgageMoney = BaseLib.GlobalFunctions.getFormatMoney((currPrice * holdNumber * BaseLib.GlobalFunctions.PaseDecimal(stockInfo.FMortgagePercent)).ToString(), BaseLib.GlobalValues.moneyDotLen);
                    }

                    //市值
                    chicangInfo.marketValue = currPrice * contractRatio * holdNumber;
                    // marketValue keeps the unrounded decimal, while MarketMoney holds the
                    // formatted string that the currency conversion below reads. contractRatio is
                    // always 1 here, so the value is price × shares, e.g. 12 × 1000 = 12000.
                    chicangInfo.MarketMoney = BaseLib.GlobalFunctions.getFormatMoney(chicangInfo.marketValue.ToString(), BaseLib.GlobalValues.moneyDotLen);

                    // Only the first matching funds record whose account is not the base account
                    // is used for the currency rate; if none matches, this row adds nothing to the
                    // market-value and margin totals.
                    BaseLib.Bean.ZiJinInfo zijin = BaseLib.GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.currencyNo == chicangInfo.currencyNo && p.accountNo != BaseLib.GlobalConstants.baseAccountNo);
                    if(zijin != null)
                    {
                        // Market value and margin are converted to the base currency before being
                        // added to the running totals, which are fields of this class and persist
                        // across calls.
                        tmpMarketMoney += BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.transferMoneyToBase(chicangInfo.MarketMoney, zijin.currencyRate).ToString());
                        // Each converted amount is turned back into a string and reparsed before
                        // it is added. Every row therefore contributes exactly the figure that
                        // transferMoneyToBase returns for its own currency rate.
                        tmpFMortgageMoney += BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.transferMoneyToBase(chicangInfo.FMortgageMoney, zijin.currencyRate).ToString());
                    }
                   

                    //平仓盈亏
                    decimal flatProfit = 0;
                    // With no shares held, floating profit falls back to the closed-position
                    // profit reported for the row.
                    if (holdNumber == 0)
                    {
                        flatProfit = BaseLib.GlobalFunctions.PaseDecimal(chicangInfo.FFlatProfit);
                    }
                    else
                    {
                        // For example, a short row with hold 15, current 12 and 1000 shares gives
                        // priceDiff 3 and flatProfit 3000.
                        flatProfit = priceDiff * holdNumber * contractRatio;
                    }

                    //与原来比较,如果不一样,重画走势图
                    if (stockInfo == BaseLib.GlobalValues.currSelectedStockInfo)
                    {
                        // The formatted string from the last pass is compared with the unrounded
                        // new value, so extra decimals can flag a change even when the displayed
                        // figure is the same.
                        if (BaseLib.GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) != flatProfit)
                        {
                            modified = true;
                        }
                    }

                    // preFuYing now holds the rounded floating profit, and the rate step below
                    // reads it back. The rate is therefore based on the rounded figure, not on
                    // flatProfit.
                    chicangInfo.preFuYing = BaseLib.GlobalFunctions.getFormatMoney(flatProfit.ToString(), BaseLib.GlobalValues.moneyDotLen);

                    //浮盈 - 本合约总市值（股票现货）
                    //当日浮盈
                    if (oldClose != decimal.Zero)
                    {
                        // Daily profit is measured against the previous close rather than the hold
                        // price, with the sign flipped for short rows. For example, a long row
                        // with close 11, current 12 and 1000 shares gives 1000.
                        chicangInfo.todayFuYing = ((chicangInfo.Direction == BaseLib.BuySellDirection.Buy ? currPrice - oldClose : oldClose - currPrice) * holdNumber * contractRatio).ToString();
                        chicangInfo.todayFuYing = BaseLib.GlobalFunctions.getFormatMoney(chicangInfo.todayFuYing, BaseLib.GlobalValues.moneyDotLen);
                    }
                    else
                    {
                        chicangInfo.todayFuYing = "";
                    }

                    // This reset only changes what is shown. The rate step below works from the
                    // holdPrice variable that was already parsed, and a flat row gets a blank rate
                    // anyway.
                    if (BaseLib.GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                    {
                        //股票持仓为0,持仓价置为0
                        chicangInfo.FHoldPrice = "0";
                    }

                    // The cost basis is market value minus floating profit, e.g. price 12, 1000
                    // shares, profit 2000 gives 12000 - 2000 = 10000, so the rate is 2000 / 10000
                    // * 100 = 20.00%. A short row's basis is its hold price × shares, as in the
                    // Hong Kong pass.
                    decimal tmpZengJIAMoney = currPrice * holdNumber * contractRatio - BaseLib.GlobalFunctions.PaseDecimal(chicangInfo.preFuYing);
                    if (chicangInfo.Direction == BaseLib.BuySellDirection.Sell)
                    {
                        // For example, a short row with hold 15 and 1000 shares has a basis of
                        // 15000. With a floating profit of 3000 the rate is 3000 / 15000 × 100 =
                        // 20.00%.
                        tmpZengJIAMoney = holdPrice * holdNumber * contractRatio;
                    }
                    // The rate is only computed when the basis is non-zero and shares are held,
                    // which keeps the division from failing on a zero basis.
                    if (tmpZengJIAMoney != 0 && holdNumber > 0)
                    {
                        decimal tmpRate = BaseLib.GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) / tmpZengJIAMoney * 100;
                        chicangInfo.profitRate = BaseLib.GlobalFunctions.getFormatMoney(tmpRate.ToString(), 2) + "%";
                    }
                    else
                    {
                        // A zero basis with shares still held and a flat row both end with a blank
                        // rate.
                        chicangInfo.profitRate = "";
                        if (holdNumber == 0)
                        {
                            chicangInfo.profitRate = "";
                        }
                    }

                    {
                        // tmpZengJIAMoney is reused here for the previous-close market value; the
                        // cost basis above has already been consumed by the profit rate.
                        tmpZengJIAMoney = oldClose * holdNumber * contractRatio;
                        // marketValueOld is the previous-close value, e.g. close 11 × 1000 =
                        // 11000. When no close is available it is zero.
                        chicangInfo.marketValueOld = tmpZengJIAMoney;

                        // Shares on sale are recounted on every pass from this trade type's
                        // pending-order list. The count adds the remaining quantity of each sell
                        // order for this commodity and ignores buy orders and other codes, e.g.
                        // two sells with 300 and 200 left give 500.
                        int onSaleVol = 0;

                        //更新本持仓单的在售量
                        for (int j = itemData.GuaDanDataList.Count - 1; j >= 0; j--)
                        {
                            if (itemData.GuaDanDataList[j].code != chicangInfo.FCommodityNo)
                                continue;

                            if (itemData.GuaDanDataList[j].buySale != BaseLib.GlobalConstants.TRADE_BUYSALE_SALE)
                                continue;

                            // The loop runs backwards but only reads the list, so the direction
                            // does not change the total.
                            onSaleVol += BaseLib.GlobalFunctions.PaseInt(itemData.GuaDanDataList[j].restNumber);
                        }

                        chicangInfo.OnSaleVol = onSaleVol.ToString();
                    }

                    // The redraw check sits inside the row loop. Since modified only becomes true
                    // for the selected stock, rows for other stocks never trigger a redraw.
                    if (BaseLib.GlobalValues.currSelectedStockInfo == stockInfo)
                    {
                        //刷新持仓线
                        if (modified == true)
                        {
                            // Only the first minute-chart form is redrawn; the loop stops after
                            // it.
                            foreach (BaseLib.FormInterface frm in BaseLib.GlobalValues.NeedMarketFormList.Values)
                            {
                                // The form is found by type among the market-data forms. Holding
                                // lines are drawn before order lines, both for the selected stock.
                                if (frm is FenneLio.FormPicMinute)
                                {
                                    (frm as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
                                    (frm as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the rest of the pass and is only logged. Rows after the
                // failing one keep their previous values, and the running totals hold only what
                // was added before the failure.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 计算本币总持仓总盈亏
        /// </summary>
        private void doCalHoldDataSpot()
        {
            // Spot rows come from a global detail list rather than from per-trade-type data, and
            // quotes and contracts are looked up by commodity number alone. This pass computes no
            // margin and adds nothing to the currency totals.
            try
            {
                // Spot gold rows are recomputed from scratch on every pass: both profit fields are
                // reset to zero before pricing.
                for (int i = 0; i < BaseLib.GlobalValues.ChiCangDetailDataListSpot.Count; i++)
                {
                    BaseLib.Bean.HoldInfoDispStockHK chicangInfo = BaseLib.GlobalValues.ChiCangDetailDataListSpot[i];
                    BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoSpotGold(chicangInfo.FCommodityNo);
                    ContractStockHK contractInfo = BaseLib.GlobalFunctions.getContractInfoStock(chicangInfo.FCommodityNo);

                    int moneyDotLen = 0;
                    if (stockInfo == null || contractInfo == null)
                        continue;

                    //市值的合约单位
                    decimal contractRatio = 1;
                    if (contractInfo != null)
                    {
                        moneyDotLen = BaseLib.GlobalFunctions.getMoneyDotLength(contractInfo);
                    }


                    chicangInfo.preFuYing = BaseLib.GlobalFunctions.getFormatMoney("0", BaseLib.GlobalValues.moneyDotLen);
                    chicangInfo.todayFuYing = BaseLib.GlobalFunctions.getFormatMoney("0", BaseLib.GlobalValues.moneyDotLen);

                    //老收盘价来自于行情服务器(8020扩展报文中)
                    decimal oldClose = BaseLib.GlobalFunctions.PaseDecimal(stockInfo.oldClose);
                    // The previous close is written only when it is positive. oldClose is used
                    // later only for the previous-close market value, because the spot pass
                    // computes no daily profit.
                    if (oldClose > 0)
                    {
                        chicangInfo.oldClosePrice = BaseLib.GlobalFunctions.getFormatMoney(oldClose.ToString(), BaseLib.GlobalValues.moneyDotLen);
                    }


                    decimal currPrice = 0;

                    //如果最新价没取到，则取昨收价为当前价
                    if (!decimal.TryParse(BaseLib.GlobalFunctions.getMarketHideData(stockInfo.lastPrice), out currPrice) || currPrice == decimal.Zero)
                    {
                        if (!decimal.TryParse(BaseLib.GlobalFunctions.getMarketHideData(stockInfo.oldClose), out currPrice) || currPrice == decimal.Zero)
                        {
                            chicangInfo.currPrice = "";
                            chicangInfo.todayFuYing = "";
                            chicangInfo.optionValue = "";
                            chicangInfo.optionProfit = "";
                            chicangInfo.profitRate = "";

                            // A flat position with no price shows a 100% rate and its closed
                            // profit; an open one shows zero floating profit.
                            if (BaseLib.GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                            {
                                chicangInfo.profitRate = "100%";

                                //股票持仓为0,持仓价置为0
                                chicangInfo.FHoldPrice = "0";

                                // The closed profit string is formatted as it stands, without
                                // first being parsed to a decimal. An open row gets a plain "0"
                                // with no formatting, and neither case updates shares on sale or
                                // redraws the chart.
                                chicangInfo.preFuYing = BaseLib.GlobalFunctions.getFormatMoney(chicangInfo.FFlatProfit, BaseLib.GlobalValues.moneyDotLen);
                            }
                            else
                            {
                                chicangInfo.preFuYing = "0";
                            }

                            continue;
                        }
                    }
                    if (currPrice == decimal.Zero)
                    {
                        chicangInfo.currPrice = "";
                    }
                    else
                    {
                        chicangInfo.currPrice = BaseLib.GlobalFunctions.getFormatMoney(currPrice.ToString(), moneyDotLen);
                    }

                    decimal holdPrice = 0;
                    // As in the stock pass, an unparsable hold price leaves holdPrice at zero, so
                    // a long row's whole current value counts as profit.
                    decimal.TryParse(chicangInfo.FHoldPrice, out holdPrice);

                    int holdNumber = 0;
                    string totalQuantity = "0";

                    //价差  
                    decimal priceDiff = 0;

                    if (chicangInfo.Direction == BaseLib.BuySellDirection.Buy)
                    {
                        totalQuantity = chicangInfo.FHoldVol;
                        priceDiff = currPrice - holdPrice;
                    }
                    else //如果是卖方向
                    {
                        totalQuantity = chicangInfo.FHoldVol;
                        priceDiff = holdPrice - currPrice;        // 卖出，当前价格低于平均价时，差价为（平均价-现价）
                    }

                    // Unlike the stock path, a bad quantity leaves the row's earlier values as
                    // they were instead of clearing them.
                    if (!int.TryParse(totalQuantity, out holdNumber) || currPrice == decimal.Zero)
                    {
                        continue;
                    }

                    //市值
                    chicangInfo.marketValue = currPrice * contractRatio * holdNumber;
                    // contractRatio is 1, so the spot market value is price × quantity, e.g. 410 ×
                    // 10 = 4100.
                    chicangInfo.MarketMoney = BaseLib.GlobalFunctions.getFormatMoney(chicangInfo.marketValue.ToString(), BaseLib.GlobalValues.moneyDotLen);


                    //平仓盈亏
                    if (holdNumber == 0)
                    {
                        // A flat row takes its closed profit, parsed and turned back into a
                        // string. An open row takes priceDiff × quantity, e.g. long, hold 400,
                        // current 410, 10 units gives 100. Both cases are then formatted together.
                        chicangInfo.preFuYing = BaseLib.GlobalFunctions.PaseDecimal(chicangInfo.FFlatProfit).ToString();
                    }
                    else
                    {
                        chicangInfo.preFuYing = (priceDiff * holdNumber * contractRatio).ToString();
                    }

                    chicangInfo.preFuYing = BaseLib.GlobalFunctions.getFormatMoney(chicangInfo.preFuYing, BaseLib.GlobalValues.moneyDotLen);

                    //浮盈 - 本合约总市值（股票现货）
                    decimal tmpZengJIAMoney = currPrice * holdNumber * contractRatio - BaseLib.GlobalFunctions.PaseDecimal(chicangInfo.preFuYing);
                    // The rate is profit over market value minus profit, e.g. 100 / (4100 - 100) ×
                    // 100 = 2.50%. Unlike the stock pass, a short spot row uses this same basis
                    // instead of hold price × quantity.
                    if (tmpZengJIAMoney != 0 && holdNumber > 0)
                    {
                        decimal tmpRate = BaseLib.GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) / tmpZengJIAMoney * 100;
                        chicangInfo.profitRate = BaseLib.GlobalFunctions.getFormatMoney(tmpRate.ToString(), 2) + "%";
                    }
                    else
                    {
                        chicangInfo.profitRate = "";
                        // A flat position reports 100% here, whereas the stock path leaves the
                        // rate blank.
                        if (holdNumber == 0)
                        {
                            chicangInfo.profitRate = "100%";
                        }
                    }

                    {
                        // The previous-close value and the shares on sale follow the stock pass,
                        // except that pending orders are read from the global
                        // GuaDanDataListStockCN list.
                        tmpZengJIAMoney = oldClose * holdNumber * contractRatio;
                        chicangInfo.marketValueOld = tmpZengJIAMoney;

                        int onSaleVol = 0;

                        //更新本持仓单的在售量
                        for (int j = BaseLib.GlobalValues.GuaDanDataListStockCN.Count - 1; j >= 0; j--)
                        {
                            if (BaseLib.GlobalValues.GuaDanDataListStockCN[j].code != chicangInfo.FCommodityNo)
                                continue;

                            if (BaseLib.GlobalValues.GuaDanDataListStockCN[j].buySale != BaseLib.GlobalConstants.TRADE_BUYSALE_SALE)
                                continue;

                            onSaleVol += BaseLib.GlobalFunctions.PaseInt(BaseLib.GlobalValues.GuaDanDataListStockCN[j].restNumber);
                        }

                        chicangInfo.OnSaleVol = onSaleVol.ToString();
                    }

                    // Spot chart lines are redrawn on every pass for the selected item, with no
                    // change check.
                    if (BaseLib.GlobalValues.currSelectedStockInfo == stockInfo)
                    {
                        //刷新持仓线
                        foreach (BaseLib.FormInterface frm in BaseLib.GlobalValues.NeedMarketFormList.Values)
                        {
                            if (frm is FenneLio.FormPicMinute)
                            {
                                (frm as FenneLio.FormPicMinute).DrawHoldLine(stockInfo);
                                (frm as FenneLio.FormPicMinute).DrawWeiTuoLine(stockInfo);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the spot pass at the failing row and is only logged, so the
                // remaining rows keep their previous values.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 依据交易数据，统计资金相关的数据
        /// </summary>
        private void doUpdateAccountData()
        {
            try
            {
                // Order matters: foreign futures refresh the base crude-oil and crude accounts
                // before the domestic and stock totals run; an exception in any step skips the
                // steps after it.
                doUpdateAccountDataFuture();
                // doUpdateAccountDataFuture and doUpdateAccountDataFutureCN each catch and log
                // their own exceptions and then return normally. A failure inside either of them
                // still lets the following step run.
                doUpdateAccountDataFutureCN();
                doUpdateAccountDataStock();
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the foreign futures accounts from position profits, refreshes the base
        /// accounts, then rebuilds the INE accounts and their cash-out amounts. Each account list
        /// skips its own base account entry.
        /// </summary>
        private void doUpdateAccountDataFuture()
        {
            try
            {
                //更新各资金账户信息
                for (int i = 0; i < BaseLib.GlobalValues.ZiJinDataList.Count; i++)
                {
                    if (BaseLib.GlobalValues.ZiJinDataList[i].accountNo == BaseLib.GlobalConstants.baseAccountNo)
                        continue;

                    // All five sums restart at zero for each account, so an account reflects only
                    // positions whose account number matches it. A position whose account matches
                    // no entry is counted nowhere.
                    decimal free = 0;
                    decimal freeTodayTotalProfit = 0;
                    decimal optionValue = 0;
                    decimal optionValueYk = 0;
                    decimal optionProfit = 0;

                    // Profit strings that isNull reports as null count as "0". optionValue is
                    // passed to PaseDecimal without that check.
                    for (int j = 0; j < BaseLib.GlobalValues.ChiCangDataList.Count; j++)
                    {
                        if (BaseLib.GlobalValues.ZiJinDataList[i].accountNo == BaseLib.GlobalValues.ChiCangDataList[j].accountNo)
                        {
                            //操作盈亏
                            free += BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.isNull(BaseLib.GlobalValues.ChiCangDataList[j].fuying) ? "0" : BaseLib.GlobalValues.ChiCangDataList[j].fuying);

                            //当日盈亏
                            freeTodayTotalProfit += BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.isNull(BaseLib.GlobalValues.ChiCangDataList[j].todayTotalProfit) ? "0" : BaseLib.GlobalValues.ChiCangDataList[j].todayTotalProfit);

                            //期权市值
                            decimal tmpOptionMarketValue = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalValues.ChiCangDataList[j].optionValue);
                            // optionValue sums every option value for display, while only negative
                            // values reach optionValueYk. For example, values of 500 and -200 show
                            // 300 but lower total assets by 200.
                            optionValue += tmpOptionMarketValue;

                            // Only negative option market values reduce total assets; positive
                            // values are counted in the display only.
                            if(tmpOptionMarketValue < decimal.Zero)
                                optionValueYk += tmpOptionMarketValue;

                            //期权浮盈
                            optionProfit += BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.isNull(BaseLib.GlobalValues.ChiCangDataList[j].optionProfit) ? "0" : BaseLib.GlobalValues.ChiCangDataList[j].optionProfit);
                        }
                    }

                    // The sums are stored as formatted strings. The total-assets step below uses
                    // the raw free and optionValueYk values, and the available-funds step reparses
                    // the stored todayTotal.
                    BaseLib.GlobalValues.ZiJinDataList[i].preFuYing = BaseLib.GlobalFunctions.getFormatMoney(free.ToString(), BaseLib.GlobalValues.moneyDotLen);
                    BaseLib.GlobalValues.ZiJinDataList[i].todayTotalProfit = BaseLib.GlobalFunctions.getFormatMoney(freeTodayTotalProfit.ToString(), BaseLib.GlobalValues.moneyDotLen);
                    BaseLib.GlobalValues.ZiJinDataList[i].optionValue = BaseLib.GlobalFunctions.getFormatMoney(optionValue.ToString(), BaseLib.GlobalValues.moneyDotLen);
                    BaseLib.GlobalValues.ZiJinDataList[i].optionProfit = BaseLib.GlobalFunctions.getFormatMoney(optionProfit.ToString(), BaseLib.GlobalValues.moneyDotLen);

                    // Total assets are account + floating profit + unaccounted profit + unexpired
                    // profit + negative option value, e.g. 10000 + 500 + 0 + 0 - 200 = 10300.
                    decimal todayAccount = 0;
                    decimal todayAccountProfit = 0;             //浮动盈亏
                    decimal todayAccountExpiredprofit = 0;      //过期浮动盈亏
                    decimal todayTotal = 0;
                    decimal todayPromiseMoney = 0;
                    decimal todayFreezenMoney = 0;
                    decimal todayCredit = 0;

                    // Total assets are updated only when all three stored amounts parse; otherwise
                    // the previous total remains and feeds the available-funds step below.
                    if (decimal.TryParse(BaseLib.GlobalValues.ZiJinDataList[i].todayAccount, out todayAccount) &&
                    decimal.TryParse(BaseLib.GlobalValues.ZiJinDataList[i].unaccountProfit, out todayAccountProfit) &&
                    decimal.TryParse(BaseLib.GlobalValues.ZiJinDataList[i].unexpiredProfit, out todayAccountExpiredprofit))
                    {
                        //当日总资产
                        BaseLib.GlobalValues.ZiJinDataList[i].todayTotal = BaseLib.GlobalFunctions.getFormatMoney(
                        (todayAccount + free + todayAccountProfit + todayAccountExpiredprofit + optionValueYk).ToString(),
                        BaseLib.GlobalValues.moneyDotLen);
                        
                    }

                    // Available funds = total - margin - frozen + credit, e.g. 10000 - 3000 - 500
                    // + 1000 = 7500.
                    if (decimal.TryParse(BaseLib.GlobalValues.ZiJinDataList[i].todayTotal, out todayTotal) &&
                        decimal.TryParse(BaseLib.GlobalValues.ZiJinDataList[i].promiseMoney, out todayPromiseMoney) &&
                        decimal.TryParse(BaseLib.GlobalValues.ZiJinDataList[i].freezenMoney, out todayFreezenMoney) &&
                        decimal.TryParse(BaseLib.GlobalValues.ZiJinDataList[i].credit, out todayCredit))
                    {
                        //当日可用资金
                        BaseLib.GlobalValues.ZiJinDataList[i].todayCanUse = BaseLib.GlobalFunctions.getFormatMoney(
                        (todayTotal - todayPromiseMoney - todayFreezenMoney + todayCredit).ToString(),
                        BaseLib.GlobalValues.moneyDotLen);
                    }
                }

                //更新内盘国内原油的资金账户信息
                //这块目前是特殊处理，原油的资金账户信息来自于E5
                //这块信息，原油基础物品数据的账户信息改变，直接改动原油基础物品资金账户的中信
                BaseLib.GlobalFunctions.frushBaseFutures();


                #region  更新内盘国际原油的资金账户信息
                // The cash-out ratio drops to 1 only when there are neither positions nor trade
                // details, so a fully closed account can withdraw its whole available balance.
                decimal INEChiuCangValue = BaseLib.GlobalValues.INECashRatio;

                if (BaseLib.GlobalValues.ChiCangDataListIne.Count == 0 && BaseLib.GlobalValues.ChengJiaoDataListDetailIne.Count == 0)
                {
                    //增加一个条件是，已经清仓，可提取资金按照满额度提取
                    INEChiuCangValue = decimal.One;
                }


                // INE accounts use their own list and skip the INE base account. Each one rebuilds
                // its floating profit only from INE positions that carry its account number.
                for (int i = 0; i < BaseLib.GlobalValues.ZiJinDataINEList.Count; i++)
                {
                    BaseLib.Bean.ZiJinInfo zijin = BaseLib.GlobalValues.ZiJinDataINEList[i];

                    if (zijin.accountNo == BaseLib.GlobalConstants.baseAccountNoINE)
                        continue;

                    decimal free = 0;
                    for (int j = 0; j < BaseLib.GlobalValues.ChiCangDataListIne.Count; j++)
                    {
                        BaseLib.Bean.HoldInfoInner chicangInfo = BaseLib.GlobalValues.ChiCangDataListIne[j];
                        if (zijin.accountNo == chicangInfo.accountNo)
                        {
                            // Buy and sell profit are each counted only while that side still
                            // holds contracts, so a closed side's stored profit is ignored. For
                            // example, 2 buy lots with 300 and 0 sell lots with -50 give 300.
                            if (chicangInfo.totalHoldBuyNumber > 0)
                            {
                                free += BaseLib.GlobalFunctions.PaseDecimal(chicangInfo.fuyingBuy);
                            }
                            if (chicangInfo.totalHoldSaleNumber > 0)
                            {
                                free += BaseLib.GlobalFunctions.PaseDecimal(chicangInfo.fuyingSale);
                            }
                        }
                    }
                    zijin.todayTotalProfit = BaseLib.GlobalFunctions.getFormatMoney(free.ToString(), BaseLib.GlobalValues.moneyDotLen);
                    // The total is built from stored fields rather than from todayAccount:
                    // floating profit + previous closed profit + deposits - withdrawals + previous
                    // balance - operationMoney. For example, 300 + 0 + 1000 - 0 + 9000 - 0 =
                    // 10300.
                    zijin.todayTotal = BaseLib.GlobalFunctions.getFormatMoney(
                                (free + BaseLib.ZDExtensionMethods.Decimal(zijin.prePingYing) + BaseLib.ZDExtensionMethods.Decimal(zijin.inMoney) - BaseLib.ZDExtensionMethods.Decimal(zijin.outMoney) + BaseLib.ZDExtensionMethods.Decimal(zijin.oldAccount) - BaseLib.ZDExtensionMethods.Decimal(zijin.operationMoney)).ToString(),
                                BaseLib.GlobalValues.moneyDotLen);

                    decimal todayTotal = 0;
                    decimal todayPromiseMoney = 0;
                    decimal todayFreezenMoney = 0;
                    if (decimal.TryParse(zijin.todayTotal, out todayTotal) &&
                        decimal.TryParse(zijin.promiseMoney, out todayPromiseMoney) &&
                        decimal.TryParse(zijin.freezenMoney, out todayFreezenMoney))
                    {
                        // Positive floating profit is taken back out of available funds, while a
                        // loss stays in only through the total. For example, 10300 - 2000 - 0 -
                        // 300 = 8000. Unlike the other accounts, there is no credit term here.
                        zijin.todayCanUse = BaseLib.GlobalFunctions.getFormatMoney(
                            (todayTotal - todayPromiseMoney - todayFreezenMoney - (free > decimal.Zero ? free : decimal.Zero)).ToString(),
                             BaseLib.GlobalValues.moneyDotLen);
                    }
                    decimal todayCanUse = 0;

                    decimal zijinCurrFloatProfit = 0;
                    decimal zijinCurrFloatExpiredProfit = 0;
                    decimal zijinDeductProfit = 0;
                    // Cash-out reads the stored todayCanUse string. If the available-funds step
                    // above did not run, the value stored on an earlier pass is used instead.
                    if (decimal.TryParse(zijin.todayCanUse, out todayCanUse) &&
                        decimal.TryParse(zijin.unaccountProfit, out zijinCurrFloatProfit) &&
                        decimal.TryParse(zijin.unexpiredProfit, out zijinCurrFloatExpiredProfit))
                    {
                        // zijinDeductProfit is always zero here, so cash-out is available funds
                        // times the ratio, e.g. 8000 * 0.8 = 6400.
                        zijin.FCanCashOut = BaseLib.GlobalFunctions.getFormatMoney(
                            ((todayCanUse - (zijinDeductProfit > decimal.Zero ? zijinDeductProfit : decimal.Zero)) * INEChiuCangValue).ToString(),
                            BaseLib.GlobalValues.moneyDotLen);
                    }
                }

                // The INE base refresh is called only after every INE account in the list has been
                // rebuilt.
                BaseLib.GlobalFunctions.frushBaseFuturesINE();
                #endregion
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Domestic futures accounts are rebuilt in one of two ways: from ZiJinDataList when
        /// InnerTradeFlag is true, or from ZiJinDataListFuturesCNInner otherwise.
        /// </summary>
        private void doUpdateAccountDataFutureCN()
        {
            try
            {
                //如果是内盘行情
                if(BaseLib.GlobalValues.InnerTradeFlag ==true)
                {
                //更新各资金账户信息
                for (int i = 0; i < BaseLib.GlobalValues.ZiJinDataList.Count; i++)
                {
                    // This loop rewrites the same ZiJinDataList entries that the foreign futures
                    // step has just rebuilt. With the flag set, their preFuYing, todayTotal and
                    // todayCanUse end up holding the domestic figures.
                    if (BaseLib.GlobalValues.ZiJinDataList[i].accountNo == BaseLib.GlobalConstants.baseAccountNo)
                        continue;

                    BaseLib.Bean.ZiJinInfo zijin = BaseLib.GlobalValues.ZiJinDataList[i];

                    decimal free = 0;
                    decimal freeTodayTotalProfit = 0;
                    for (int j = 0; j < BaseLib.GlobalValues.ChiCangDataCNList.Count; j++)
                    {
                        BaseLib.Bean.HoldInfoInner chicangInfo = BaseLib.GlobalValues.ChiCangDataCNList[j];
                        if (zijin.accountNo == chicangInfo.accountNo)
                        {
                            if (chicangInfo.totalHoldBuyNumber > 0)
                            {
                                // As in the INE step, each side's profit counts only while that
                                // side holds contracts, and a null profit string counts as "0".
                                free += BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.isNull(chicangInfo.fuyingBuy) ? "0" : chicangInfo.fuyingBuy);
                            }

                            if (chicangInfo.totalHoldSaleNumber > 0)
                            {
                                free += BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.isNull(chicangInfo.fuyingSale) ? "0" : chicangInfo.fuyingSale);
                            }
                        }
                    }

                    zijin.preFuYing = BaseLib.GlobalFunctions.getFormatMoney(free.ToString(), BaseLib.GlobalValues.moneyDotLen);

                    decimal todayAccount = 0;
                    decimal todayAccountProfit = 0;             //浮动盈亏
                    decimal todayAccountExpiredprofit = 0;      //过期浮动盈亏
                    decimal todayTotal = 0;
                    decimal todayPromiseMoney = 0;
                    decimal todayFreezenMoney = 0;
                    decimal todayCredit = 0;

                    // For example, account 10000, floating profit 300, unaccounted 0 and unexpired
                    // 0 give a total of 10300. Option values play no part in the domestic total.
                    if (decimal.TryParse(zijin.todayAccount, out todayAccount) &&
                        decimal.TryParse(zijin.unaccountProfit, out todayAccountProfit) &&
                        decimal.TryParse(zijin.unexpiredProfit, out todayAccountExpiredprofit))
                    {
                        // Only a negative daily profit lowers the total; freeTodayTotalProfit is
                        // never added to here, so this term stays zero.
                        zijin.todayTotal = BaseLib.GlobalFunctions.getFormatMoney(
                                                  (todayAccount + free + todayAccountProfit + todayAccountExpiredprofit + (freeTodayTotalProfit < decimal.Zero ? freeTodayTotalProfit : decimal.Zero)).ToString(),
                                                  BaseLib.GlobalValues.moneyDotLen);
                    }

                    if (decimal.TryParse(zijin.todayTotal, out todayTotal) &&
                        decimal.TryParse(zijin.promiseMoney, out todayPromiseMoney) &&
                        decimal.TryParse(zijin.freezenMoney, out todayFreezenMoney) &&
                        decimal.TryParse(zijin.credit, out todayCredit))
                    {
                        // Available funds use the same formula as the foreign step, total - margin
                        // - frozen + credit. A total that does not parse leaves the previous
                        // available figure in place.
                        zijin.todayCanUse = BaseLib.GlobalFunctions.getFormatMoney(
                            (todayTotal - todayPromiseMoney - todayFreezenMoney + todayCredit).ToString(),
                            BaseLib.GlobalValues.moneyDotLen);
                    }
                    
                }
                }
                else
                {
                    // Each entry here is an AccountInfoInner whose decimal fuying is the only
                    // field this branch updates. No total or available funds are computed.
                    for (int i = 0; i < BaseLib.GlobalValues.ZiJinDataListFuturesCNInner.Count; i++)
                    {
                        BaseLib.Bean.AccountInfoInner zijin = BaseLib.GlobalValues.ZiJinDataListFuturesCNInner[i];

                        decimal free = 0;
                        for (int j = 0; j < BaseLib.GlobalValues.ChiCangDataCNList.Count; j++)
                        {
                            BaseLib.Bean.HoldInfoInner chicangInfo = BaseLib.GlobalValues.ChiCangDataCNList[j];
                            // This branch sums every domestic position into each account without
                            // matching account numbers.
                            if (chicangInfo.totalHoldBuyNumber > 0)
                            {
                                free += BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.isNull(chicangInfo.fuyingBuy) ? "0" : chicangInfo.fuyingBuy);
                            }

                            if (chicangInfo.totalHoldSaleNumber > 0)
                            {
                                free += BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.isNull(chicangInfo.fuyingSale) ? "0" : chicangInfo.fuyingSale);
                            }
                        }


                        // The sum is rounded first so comparing it with the stored value does not
                        // register a change on extra decimals alone.
                        free = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getFormatMoney(free.ToString(),BaseLib.GlobalValues.moneyDotLen));

                        //如果发生变化时，给出修改请求
                        if (free != zijin.fuying)
                        {
                            // The new value is stored before the request, so a later pass with the
                            // same rounded sum does not request the account list again.
                            zijin.fuying = free;

                            // 如果是第三方连接对象,更新中信的资金账户信息
                            if (main.frontServerConnectionObj_CITT != null && main.frontServerConnectionObj_CITT.tradeInnerObj != null
                            && main.frontServerConnectionObj_CITT.connection_status == BaseLib.GlobalConstants.TRADE_NETSTATUS_OK && main.frontServerConnectionObj_CITT.IsLogin)
                            {
                                // A fresh account list is requested only when the connection
                                // object and its trade object exist, the status is OK and the
                                // session is logged in. Otherwise the changed value is kept
                                // locally only.
                                main.frontServerConnectionObj_CITT.requestAccountList();
                            }
                        }

                        // Listeners are notified on every pass, whether or not the value changed.
                        if (BaseLib.GlobalValues.ZiJinDataChanged != null)
                        {
                            // The event is raised once for each account in the list, always with
                            // the FuturesInner trade type.
                            BaseLib.GlobalValues.ZiJinDataChanged(BaseLib.TradeType.FuturesInner);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here is logged and the method returns normally, so the stock
                // account step that follows still runs.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
    }
}
