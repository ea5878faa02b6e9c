/*
 * Recomputes the display figures of each held position (current price, floating profit, daily
 * profit, profit rate, market value, margin and shares tied up in pending sell orders) for a US
 * stock pass, a stock pass chosen by trade type, and a spot pass, and writes them back into the
 * hold rows in place. Each pass walks its hold list and looks up the row's quote and contract. It
 * picks a valuation price (last price, else previous close) and derives every figure from that
 * price, the hold price and the share count. The US and trade-type passes also add each row's
 * market value and margin, converted to the base currency, into the running totals tmpMarketMoney
 * and tmpFMortgageMoney. When a row belongs to the currently selected stock, the first
 * minute-chart form redraws its hold and order lines; a last method refreshes the account
 * summaries by running four update routines in turn.
 */
using BaseLib;
using BaseLib.Helper.Interface;
using FenneLio;
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using CommonClassLib;
using CTPInvoke;
using C_API;
using BaseLib.Bean;
using BaseLib.Helper.Trade;

namespace IxviVel
{
    public partial class FormMainLogic
    {
        #region 计算持仓数据

        #region 美股
        /// <summary>
        /// 计算持仓数据
        /// 计算美股持仓数据
        /// </summary>
        private void doCalHoldDataStockAM()
        {
            // Scratch values reused for every row; each one is reassigned before it is read in a
            // row, so no value leaks from one position into the next.
            int j;
            string tmpStr;
            decimal tmpFuYing;
            decimal FHoldPrice;
            decimal  tmpOldPrice, tmpNewPrice, tmpV;
            decimal tmpFuYing2;
            ZiJinInfo ziJinInfo;

            try
            {
                // Declared once for the whole pass: after any selected-stock row reports a changed
                // floating profit, it stays true for every later row of this loop.
                bool needDraw = false;
                // Rows of the US hold list are updated in place by index, so the list must not
                // change size while this loop runs.
                for (int i = 0; i < TradeDataManager.StockNASD.ChiCangDataList.Count; i++)
                {
                    HoldInfoDispStockHK chiCangInfo = TradeDataManager.StockNASD.ChiCangDataList[i];

                    // Sale rows mirror their volume into SellHoldVol and all other rows blank it.
                    // This runs before the total-row check, so it covers every row.
                    if (chiCangInfo.Direction == BuySellDirection.Sale)
                    {
                        chiCangInfo.SellHoldVol = chiCangInfo.FHoldVol;
                    }
                    else
                    {
                        chiCangInfo.SellHoldVol = "";
                    }

                    StockInfo tmpStockInfo = null;
                    ContractStockHK contractInfo = null;
                    // A row whose commodity number equals baseChiCangTotal is skipped before any
                    // lookup and keeps whatever values it already had.
                    if (chiCangInfo.FCommodityNo == GlobalConstants.baseChiCangTotal)
                    {
                        continue;
                    }

                    // The quote comes from getStockInfoStockHK and the contract from the US
                    // lookup. If either is null, none of the row's figures change, but the redraw
                    // check at the end of the loop still runs.
                    tmpStockInfo = GlobalFunctions.getStockInfoStockHK(chiCangInfo.FCommodityNo);
                    contractInfo = GlobalFunctions.getContractInfoStockAM(chiCangInfo.FCommodityNo);

                    int tmpLen = 0;
                    if (tmpStockInfo != null && contractInfo != null)
                    {
                        // These short-sell parameters are copied first because the margin check at
                        // the end of the row reads them from chiCangInfo.
                        chiCangInfo.FSellRate = tmpStockInfo.FSellRate;      //融券比例
                        chiCangInfo.FSellRateKeep = tmpStockInfo.FSellRateKeep;      //融券需追加需保证金比例
                        chiCangInfo.FSellMax = tmpStockInfo.FSellMax;        //卖单最大的可下单数

                        // Per-share multiplier held at 1, so every value formula below reduces to
                        // price × shares.
                        decimal tmpV1 = 1;
                        // tmpLen sets the decimal places of currPrice only; every other money
                        // field uses GlobalValues.moneyDotLen.
                        tmpLen = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                        // The stored ratio is shown as a percentage with two decimals, e.g. 0.5
                        // becomes 50.
                        chiCangInfo.FMortgagePercent = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(tmpStockInfo.FMortgagePercent) * 100).ToString(), 2); //保证金比例

                        tmpOldPrice = 0;
                        // The previous close is parsed straight from the quote, not through
                        // getMarketHideData; it feeds the daily profit and marketValueOld.
                        // oldClosePrice is only overwritten when the close is positive.
                        decimal OldClosePrice = GlobalFunctions.PaseDecimal(tmpStockInfo.oldClose);
                        if (OldClosePrice > 0)
                        {
                            chiCangInfo.oldClosePrice = GlobalFunctions.getFormatMoney(OldClosePrice.ToString(), GlobalValues.moneyDotLen);
                        }
                        // Price choice: use the last price, and if it is unparsable or zero, fall
                        // back to the previous close. If that also fails, the row takes the
                        // no-price branch below.
                        if (!decimal.TryParse(GlobalFunctions.getMarketHideData(tmpStockInfo.lastPrice), out tmpOldPrice) || tmpOldPrice == 0)
                        {
                            //显示原价格
                            if (!decimal.TryParse(GlobalFunctions.getMarketHideData(tmpStockInfo.oldClose), out tmpOldPrice) || tmpOldPrice == 0)
                            {
                                // With no usable price, the price, daily profit, option and rate
                                // fields are blanked instead of being computed from zero.
                                chiCangInfo.currPrice = "";
                                chiCangInfo.todayFuYing = "";
                                chiCangInfo.optionValue = "";
                                chiCangInfo.optionProfit = "";
                                chiCangInfo.ProfitRate = "";
                                // With no price, floating profit is the realized flat profit for a
                                // closed (zero-volume) position and 0 for an open one.
                                tmpFuYing2 = 0;
                                if (GlobalFunctions.PaseInt(chiCangInfo.FHoldVol) == 0)
                                {
                                    tmpFuYing2 = GlobalFunctions.PaseDecimal(chiCangInfo.FFlatProfit);
                                }
                                // The new profit is compared against the old preFuYing before it
                                // is overwritten; reversing these two steps would hide the change
                                // from needDraw.
                                if (tmpStockInfo == GlobalValues.currSelectedStockInfo)
                                {
                                    if (GlobalFunctions.PaseDecimal(chiCangInfo.preFuYing) != tmpFuYing2)
                                    {
                                        needDraw = true;
                                    }
                                }
                                chiCangInfo.preFuYing = GlobalFunctions.getFormatMoney(tmpFuYing2.ToString(), GlobalValues.moneyDotLen);

                                if (GlobalFunctions.PaseInt(chiCangInfo.FHoldVol) == 0)
                                {
                                    chiCangInfo.ProfitRate = "";
                                    chiCangInfo.FHoldPrice = "0";
                                }
                                chiCangInfo.FMortgageMoney = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                                // This continue also skips the redraw check at the bottom of the
                                // loop for this row.
                                continue;
                            }
                        }
                        // When displayFlag is off, the price is hidden from the row, but every
                        // calculation below still uses it.
                        if (tmpOldPrice == 0 || !tmpStockInfo.displayFlag)
                        {
                            chiCangInfo.currPrice = "";
                        }
                        else
                        {
                            chiCangInfo.currPrice = GlobalFunctions.getFormatMoney(tmpOldPrice.ToString(), tmpLen);
                        }

                        FHoldPrice = 0;
                        // If the hold price cannot be parsed, FHoldPrice stays 0, and the whole
                        // current price then counts as profit per share.
                        decimal.TryParse(chiCangInfo.FHoldPrice, out FHoldPrice);

                        j = 0;
                        tmpStr = "0";
                        tmpFuYing = 0;
                        tmpNewPrice = 0;
                        decimal.TryParse(chiCangInfo.FHoldPrice, out tmpNewPrice);
                        // Profit per share is signed by side. With a hold price of 10 and a price
                        // of 12, a buy gives 12 − 10 = 2 and a sale gives 10 − 12 = −2.
                        if (chiCangInfo.Direction == BuySellDirection.Buy)
                        {
                            //期货，买入：（最新价-买入价）*交易单位*手数
                            tmpStr = chiCangInfo.FHoldVol;
                            tmpFuYing = tmpOldPrice - FHoldPrice;
                        }
                        else
                        {     //期货，卖出：（卖出价-最新价）*交易单位*手数
                            tmpStr = chiCangInfo.FHoldVol;
                            tmpFuYing = FHoldPrice - tmpOldPrice;
                        }
                        // An unparsable volume clears the row's values and skips the rest,
                        // including the totals and the redraw check.
                        if (int.TryParse(tmpStr, out j) == false)
                        {
                            chiCangInfo.ClearValue();
                            continue;
                        }

                        // The volume is taken as an absolute share count, so a signed volume such
                        // as "-100" is valued as 100 shares.
                        j = Math.Abs(j);
                        if (tmpOldPrice == 0)
                        {
                            chiCangInfo.ClearValue();
                            continue;
                        }
                        // Margin applies only to buy rows: price × shares × ratio, e.g. 12 × 100 ×
                        // 0.5 = 600. Sale rows show a blank margin.
                        if (chiCangInfo.Direction == BuySellDirection.Buy)
                        {
                            chiCangInfo.FMortgageMoney = GlobalFunctions.getFormatMoney((tmpOldPrice * j * GlobalFunctions.PaseDecimal(tmpStockInfo.FMortgagePercent)).ToString(),
                                                                                            GlobalValues.moneyDotLen);
                        }
                        else
                        {
                            chiCangInfo.FMortgageMoney = "";
                        }
                        // Market value is price × shares, e.g. 12 × 100 = 1200, kept both as a
                        // decimal and as formatted text.
                        chiCangInfo.marketValue = tmpOldPrice * tmpV1 * j;
                        chiCangInfo.MarketMoney = GlobalFunctions.getFormatMoney(chiCangInfo.marketValue.ToString(), GlobalValues.moneyDotLen);

                        // The first fund record in the row's currency whose account is not
                        // baseAccountNo supplies the exchange rate. If none matches, the row adds
                        // nothing to the totals.
                        ziJinInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.currencyNo == chiCangInfo.currencyNo && p.accountNo != GlobalConstants.baseAccountNo);
                        if (ziJinInfo != null)
                        {
                            // These fields are only ever added to here and are never reset in this
                            // method, so each row's converted market value and margin accumulate
                            // across the pass.
                            tmpMarketMoney += GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(chiCangInfo.MarketMoney, ziJinInfo.currencyRate).ToString());
                            tmpFMortgageMoney += GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(chiCangInfo.FMortgageMoney, ziJinInfo.currencyRate).ToString());
                        }

                        tmpV = 0;
                        // A zero share count means a closed position, so its floating profit is
                        // the realized flat profit rather than a price-based figure.
                        if (j == 0)
                        {
                            tmpV = GlobalFunctions.PaseDecimal(chiCangInfo.FFlatProfit);
                        }
                        else
                        {
                            tmpV = tmpFuYing * j * tmpV1;
                        }
                        // Only the selected stock's rows can set needDraw, and only when the
                        // formatted old profit differs from the new one.
                        if (tmpStockInfo == GlobalValues.currSelectedStockInfo)
                        {
                            if (GlobalFunctions.PaseDecimal(chiCangInfo.preFuYing) != tmpV)
                            {
                                needDraw = true;
                            }
                        }
                        chiCangInfo.preFuYing = GlobalFunctions.getFormatMoney(tmpV.ToString(), GlobalValues.moneyDotLen);

                        // Daily profit is measured against the previous close and signed by side:
                        // a buy gives (12 - 11.5) × 100 = 50. Without a previous close it is blank.
                        if (OldClosePrice != 0)
                        {
                            chiCangInfo.todayFuYing = ((chiCangInfo.Direction == BuySellDirection.Buy ? tmpOldPrice - OldClosePrice : OldClosePrice - tmpOldPrice) * j * tmpV1).ToString(GlobalValues.moneyDotLen);
                        }
                        else
                        {
                            chiCangInfo.todayFuYing = "";
                        }

                        // A closed position shows a hold price of "0".
                        if (GlobalFunctions.PaseInt(chiCangInfo.FHoldVol) == 0)
                        {
                            chiCangInfo.FHoldPrice = "0";
                        }
                        //浮盈率
                        decimal tmpv2 = tmpOldPrice * j * tmpV1 - GlobalFunctions.PaseDecimal(chiCangInfo.preFuYing);
                        // For sales, the denominator is the opening value, hold price × shares,
                        // e.g. 10 × 100 = 1000.
                        if (chiCangInfo.Direction == BuySellDirection.Sale)
                        {
                            tmpv2 = FHoldPrice * j;
                        }

                        // Rate = profit ÷ denominator × 100. For the buy above, 200 ÷ 1000 × 100
                        // gives "20.00%". A zero denominator or zero shares leaves the rate blank.
                        if (tmpv2 != 0 && j > 0)
                        {
                            decimal rate = (GlobalFunctions.PaseDecimal(chiCangInfo.preFuYing) / tmpv2) * 100;
                            chiCangInfo.ProfitRate = GlobalFunctions.getFormatMoney(rate.ToString(), 2) + "%";
                        }
                        else
                        {
                            chiCangInfo.ProfitRate = "";
                            if (j == 0)
                            {
                                chiCangInfo.ProfitRate = "";
                            }
                        }

                        // Previous-close valuation, e.g. 11.5 × 100 = 1150; it is zero when no
                        // previous close is known.
                        tmpv2 = OldClosePrice * j * tmpV1;
                        chiCangInfo.marketValueOld = tmpv2;

                        //卖出冻结情况
                        int temp1 = 0;
                        // Sums the remaining quantity of every pending sell order on this code.
                        // Sell orders with 30 and 20 left give "50". Scan direction does not
                        // affect the sum.
                        for (int itemp = TradeDataManager.StockNASD.GuaDanDataList.Count - 1; itemp >= 0; itemp--)
                        {
                            if (TradeDataManager.StockNASD.GuaDanDataList[itemp].code == chiCangInfo.FCommodityNo
                                && TradeDataManager.StockNASD.GuaDanDataList[itemp].buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                temp1 += GlobalFunctions.PaseInt(TradeDataManager.StockNASD.GuaDanDataList[itemp].restNumber);
                            }
                        }
                        chiCangInfo.OnSaleVol = temp1.ToString();

                        // Short margin top-up = frozen money − price × shares × FSellRate. With
                        // 1500 frozen, a price of 10, 100 shares and a rate of 1.3, this gives
                        // 1500 − 1300 = 200. Other rows get 0.
                        if (chiCangInfo.Direction == BuySellDirection.Sale && tmpOldPrice != 0 && j != 0)
                        {
                            //判断是否有保证金不足
                            if (chiCangInfo.FSellFrozenMoney / (tmpOldPrice * j) >= chiCangInfo.FSellRateKeep)
                            {
                                chiCangInfo.SellNeedAddMargin = chiCangInfo.FSellFrozenMoney - (tmpOldPrice * j) * chiCangInfo.FSellRate;
                            }
                            else
                            {
                                chiCangInfo.SellNeedAddMargin = chiCangInfo.FSellFrozenMoney - (tmpOldPrice * j) * chiCangInfo.FSellRate;
                            }
                        }
                        else
                        {
                            chiCangInfo.SellNeedAddMargin = 0;
                        }
                    }
                    // The redraw targets the selected stock. Because needDraw carries across rows,
                    // it can fire on any later selected-stock row once set.
                    if (GlobalValues.currSelectedStockInfo == tmpStockInfo)
                    {
                        if (needDraw)
                        {
                            // Only the first minute-chart form found in NeedMarketFormList redraws
                            // its hold and order lines; the loop stops there.
                            foreach (FormInterface tmpForm in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (tmpForm is FormPicMinute)
                                {

                                    (tmpForm as FormPicMinute).DrawHoldLine(tmpStockInfo);
                                    (tmpForm as FormPicMinute).DrawWeiTuoLine(tmpStockInfo);
                                    break;
                                }
                            }
                        }
                    }
                }



            }
            catch (Exception ex)
            {
                // An exception ends the whole pass, so rows after the failing one keep their
                // previous figures until the next call.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 港股
        /// <summary>
        /// 计算持仓数据
        /// </summary>
        private void CalHoldDataStock(TradeType tradeType)
        {
            int j;
            string tmpStr;
            decimal tmpFuYing;
            decimal FHoldPrice;
            decimal tmpOldPrice, tmpNewPrice, tmpV;
            decimal tmpFuYing2;
            ZiJinInfo ziJinInfo;

            try
            {
                // The hold and order lists come from the trade-data slot for tradeType; a missing
                // slot ends the pass without touching any row.
                var tradeData = TradeDataManager.Instance[tradeType];
                if (tradeData == null)
                {
                    return;
                }
                // The hold list is read once and its rows are updated in place by index, as in the
                // US pass.
                var chicangDataList = tradeData.ChiCangDataList;
                bool needDraw = false;
                for (int i = 0; i < chicangDataList.Count; i++)
                {
                    var chiCangInfo = chicangDataList[i];

                    StockInfo tmpStockInfo = null;
                    ContractStockHK contractInfo = null;
                    // The same total-row skip as the US pass: the row keeps its existing values.
                    if (chiCangInfo.FCommodityNo == GlobalConstants.baseChiCangTotal)
                    {
                        continue;
                    }


                    tmpStockInfo = GlobalFunctions.getStockInfoStockHK(chiCangInfo.FCommodityNo);
                    // The contract is found by exchange and commodity number, while the quote
                    // still comes from getStockInfoStockHK; both must be found for any figures to
                    // change.
                    contractInfo = GlobalFunctions.GetContractInfo(chiCangInfo.FExchangeNo, chiCangInfo.FCommodityNo); ;

                    int tmpLen = 0;
                    if (tmpStockInfo != null && contractInfo != null)
                    {

                        decimal tmpV1 = 1;

                        tmpLen = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                        chiCangInfo.FMortgagePercent = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(tmpStockInfo.FMortgagePercent) * 100).ToString(), 2); //保证金比例

                        // Only FSellMax is copied here. This pass never sets FSellRate,
                        // FSellRateKeep, SellHoldVol or SellNeedAddMargin.
                        chiCangInfo.FSellMax = tmpStockInfo.FSellMax;



                        tmpOldPrice = 0;
                        decimal OldClosePrice = GlobalFunctions.PaseDecimal(tmpStockInfo.oldClose);
                        if (OldClosePrice > 0)
                        {
                            chiCangInfo.oldClosePrice = GlobalFunctions.getFormatMoney(OldClosePrice.ToString(), GlobalValues.moneyDotLen);
                        }
                        // The same fallback as the US pass: last price, then previous close, then
                        // the no-price branch that blanks the row and skips the rest of the loop
                        // body.
                        if (!decimal.TryParse(GlobalFunctions.getMarketHideData(tmpStockInfo.lastPrice), out tmpOldPrice) || tmpOldPrice == 0)
                        {
                            //显示原价格
                            if (!decimal.TryParse(GlobalFunctions.getMarketHideData(tmpStockInfo.oldClose), out tmpOldPrice) || tmpOldPrice == 0)
                            {
                                chiCangInfo.currPrice = "";
                                chiCangInfo.todayFuYing = "";
                                chiCangInfo.optionValue = "";
                                chiCangInfo.optionProfit = "";
                                chiCangInfo.ProfitRate = "";
                                tmpFuYing2 = 0;
                                if (GlobalFunctions.PaseInt(chiCangInfo.FHoldVol) == 0)
                                {
                                    // Closed positions show realized flat profit; open ones show 0
                                    // while no price exists.
                                    tmpFuYing2 = GlobalFunctions.PaseDecimal(chiCangInfo.FFlatProfit);
                                }
                                if (tmpStockInfo == GlobalValues.currSelectedStockInfo)
                                {
                                    if (GlobalFunctions.PaseDecimal(chiCangInfo.preFuYing) != tmpFuYing2)
                                    {
                                        needDraw = true;
                                    }
                                }
                                chiCangInfo.preFuYing = GlobalFunctions.getFormatMoney(tmpFuYing2.ToString(), GlobalValues.moneyDotLen);

                                if (GlobalFunctions.PaseInt(chiCangInfo.FHoldVol) == 0)
                                {
                                    chiCangInfo.ProfitRate = "";
                                    chiCangInfo.FHoldPrice = "0";
                                }
                                chiCangInfo.FMortgageMoney = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                                // This continue skips the margin, totals, order scan and redraw
                                // check for this row.
                                continue;
                            }
                        }
                        if (tmpOldPrice == 0 || !tmpStockInfo.displayFlag)
                        {
                            chiCangInfo.currPrice = "";
                        }
                        else
                        {
                            chiCangInfo.currPrice = GlobalFunctions.getFormatMoney(tmpOldPrice.ToString(), tmpLen);
                        }

                        FHoldPrice = 0;
                        decimal.TryParse(chiCangInfo.FHoldPrice, out FHoldPrice);

                        j = 0;
                        tmpStr = "0";
                        tmpFuYing = 0;
                        tmpNewPrice = 0;
                        // Buy profit per share is price − hold price and sale profit is hold price
                        // − price, exactly as in the US pass.
                        decimal.TryParse(chiCangInfo.FHoldPrice, out tmpNewPrice);
                        if (chiCangInfo.Direction == BuySellDirection.Buy)
                        {
                            //期货，买入：（最新价-买入价）*交易单位*手数
                            tmpStr = chiCangInfo.FHoldVol;
                            tmpFuYing = tmpOldPrice - FHoldPrice;
                        }
                        else
                        {     //期货，卖出：（卖出价-最新价）*交易单位*手数
                            tmpStr = chiCangInfo.FHoldVol;
                            tmpFuYing = FHoldPrice - tmpOldPrice;
                        }
                        // There is no Math.Abs here, so a negative volume yields negative values,
                        // and the j > 0 test below leaves its rate blank.
                        if (int.TryParse(tmpStr, out j) == false)
                        {
                            chiCangInfo.ClearValue();
                            continue;
                        }
                        if (tmpOldPrice == 0)
                        {
                            chiCangInfo.ClearValue();
                            continue;
                        }

                        // Margin is price × shares × ratio for either side, but only when
                        // PackageTypeStockHK is "1" or "2"; for other values FMortgageMoney keeps
                        // its previous text.
                        if (GlobalValues.PackageTypeStockHK == "1")
                        {
                            chiCangInfo.FMortgageMoney = GlobalFunctions.getFormatMoney((tmpOldPrice * j * GlobalFunctions.PaseDecimal(tmpStockInfo.FMortgagePercent)).ToString(),
                                                                                             GlobalValues.moneyDotLen);
                        }
                        else if (GlobalValues.PackageTypeStockHK == "2")
                        {
                            chiCangInfo.FMortgageMoney = GlobalFunctions.getFormatMoney((tmpOldPrice * j * GlobalFunctions.PaseDecimal(tmpStockInfo.FMortgagePercent)).ToString(),
                                                                                             GlobalValues.moneyDotLen);
                        }
                        // Market value is price × shares, e.g. 50 × 200 = 10000.
                        chiCangInfo.marketValue = tmpOldPrice * tmpV1 * j;
                        chiCangInfo.MarketMoney = GlobalFunctions.getFormatMoney(chiCangInfo.marketValue.ToString(), GlobalValues.moneyDotLen);

                        // The fund lookup, currency conversion and running totals work the same
                        // way as in the US pass, and they add to the same two fields.
                        ziJinInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.currencyNo == chiCangInfo.currencyNo && p.accountNo != GlobalConstants.baseAccountNo);
                        if (ziJinInfo != null)
                        {
                            tmpMarketMoney += GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(chiCangInfo.MarketMoney, ziJinInfo.currencyRate).ToString());
                            tmpFMortgageMoney += GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(chiCangInfo.FMortgageMoney, ziJinInfo.currencyRate).ToString());
                        }

                        tmpV = 0;
                        // A zero share count takes realized flat profit as the floating profit.
                        if (j == 0)
                        {
                            tmpV = GlobalFunctions.PaseDecimal(chiCangInfo.FFlatProfit);
                        }
                        else
                        {
                            tmpV = tmpFuYing * j * tmpV1;
                        }
                        // Change detection happens before preFuYing is overwritten, for the
                        // selected stock only.
                        if (tmpStockInfo == GlobalValues.currSelectedStockInfo)
                        {
                            if (GlobalFunctions.PaseDecimal(chiCangInfo.preFuYing) != tmpV)
                            {
                                needDraw = true;
                            }
                        }
                        chiCangInfo.preFuYing = GlobalFunctions.getFormatMoney(tmpV.ToString(), GlobalValues.moneyDotLen);

                        if (OldClosePrice != 0)
                        {
                            // A sale held from a previous close of 11.5, with a price now of 12
                            // and 100 shares, shows (11.5 − 12) × 100 = −50.
                            chiCangInfo.todayFuYing = ((chiCangInfo.Direction == BuySellDirection.Buy ? tmpOldPrice - OldClosePrice : OldClosePrice - tmpOldPrice) * j * tmpV1).ToString(GlobalValues.moneyDotLen);
                        }
                        else
                        {
                            chiCangInfo.todayFuYing = "";
                        }

                        // A closed position shows a hold price of "0".
                        if (GlobalFunctions.PaseInt(chiCangInfo.FHoldVol) == 0)
                        {
                            chiCangInfo.FHoldPrice = "0";
                        }

                        decimal tmpv2 = tmpOldPrice * j * tmpV1 - GlobalFunctions.PaseDecimal(chiCangInfo.preFuYing);
                        // Sale positions use hold price times shares as the denominator, as in
                        // the US stock pass.
                        if (chiCangInfo.Direction == BuySellDirection.Sale)
                        {
                            tmpv2 = FHoldPrice * j;
                        }
                        // Rate = profit ÷ denominator × 100, shown with two decimals and a "%"
                        // sign, and blank when the denominator or the share count is not positive.
                        if (tmpv2 != 0 && j > 0)
                        {
                            decimal rate = (GlobalFunctions.PaseDecimal(chiCangInfo.preFuYing) / tmpv2) * 100;
                            chiCangInfo.ProfitRate = GlobalFunctions.getFormatMoney(rate.ToString(), 2) + "%";
                        }
                        else
                        {
                            chiCangInfo.ProfitRate = "";
                            if (j == 0)
                            {
                                chiCangInfo.ProfitRate = "";
                            }
                        }

                        // marketValueOld is the previous close × shares, and zero when no close is
                        // known.
                        tmpv2 = OldClosePrice * j * tmpV1;
                        chiCangInfo.marketValueOld = tmpv2;

                        //卖出冻结情况
                        int temp1 = 0;
                        // Pending sell orders come from the same trade-data slot as the holds, and
                        // their remaining quantities are summed per code into OnSaleVol.
                        for (int itemp = tradeData.GuaDanDataList.Count - 1; itemp >= 0; itemp--)
                        {
                            if (tradeData.GuaDanDataList[itemp].code == chiCangInfo.FCommodityNo
                                && tradeData.GuaDanDataList[itemp].buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                temp1 += GlobalFunctions.PaseInt(tradeData.GuaDanDataList[itemp].restNumber);
                            }
                        }
                        chiCangInfo.OnSaleVol = temp1.ToString();
                    }
                    // Redraw only for the selected stock and only after some row in this pass
                    // changed its floating profit.
                    if (GlobalValues.currSelectedStockInfo == tmpStockInfo)
                    {
                        if (needDraw)
                        {
                            foreach (FormInterface tmpForm in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (tmpForm is FormPicMinute)
                                {

                                    (tmpForm as FormPicMinute).DrawHoldLine(tmpStockInfo);
                                    (tmpForm as FormPicMinute).DrawWeiTuoLine(tmpStockInfo);
                                    break;
                                }
                            }
                        }
                    }
                }



            }
            catch (Exception ex)
            {
                // Any exception stops the pass; it is logged and not rethrown.
                GlobalFunctions.logException(ex);
            }


        }



        #endregion

        #region 现货
        /// <summary>
        /// 计算持仓数据
        /// </summary>
        private void doCalHoldDataSpot()
        {
            // The spot pass has no margin, no totals and no needDraw, so it keeps fewer scratch
            // values.
            int j;
            string tmpStr;
            decimal tmpFuYing;
            decimal FHoldPrice;
            decimal tmpOldPrice, tmpNewPrice;

            try
            {
                // Spot rows come from GlobalValues.ChiCangDetailDataListSpot. There is no
                // total-row skip, no currency conversion and no running totals here.
                for (int i = 0; i < GlobalValues.ChiCangDetailDataListSpot.Count; i++)
                {
                    HoldInfoDispStockHK chiCangInfo = GlobalValues.ChiCangDetailDataListSpot[i];

                    StockInfo tmpStockInfo = null;
                    ContractStockHK contractInfo = null;


                    // The quote comes from the spot lookup and the contract from
                    // getContractInfoStock; both must be found for any figures to change.
                    tmpStockInfo = GlobalFunctions.getStockInfoSpotGold(chiCangInfo.FCommodityNo);
                    contractInfo = GlobalFunctions.getContractInfoStock(chiCangInfo.FCommodityNo);

                    int tmpLen = 0;
                    if (tmpStockInfo != null && contractInfo != null)
                    {

                        decimal tmpV1 = 1;

                        tmpLen = GlobalFunctions.getMoneyDotLength(contractInfo, 0);

                        // Floating and daily profit are reset to a formatted zero at the start of
                        // each row, so an early exit shows 0 instead of an old value.
                        chiCangInfo.preFuYing = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                        chiCangInfo.todayFuYing = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
            
                        tmpOldPrice = 0;
                        decimal OldClosePrice = GlobalFunctions.PaseDecimal(tmpStockInfo.oldClose);
                        if (OldClosePrice > 0)
                        {
                            chiCangInfo.oldClosePrice = GlobalFunctions.getFormatMoney(OldClosePrice.ToString(), GlobalValues.moneyDotLen);
                        }
                        // The same price fallback as the other passes: last price, then previous
                        // close.
                        if (!decimal.TryParse(GlobalFunctions.getMarketHideData(tmpStockInfo.lastPrice), out tmpOldPrice) || tmpOldPrice == 0)
                        {
                            //显示原价格
                            if (!decimal.TryParse(GlobalFunctions.getMarketHideData(tmpStockInfo.oldClose), out tmpOldPrice) || tmpOldPrice == 0)
                            {
                                chiCangInfo.currPrice = "";
                                // This overwrites the zero daily profit set just above with a
                                // blank.
                                chiCangInfo.todayFuYing = "";
                                chiCangInfo.optionValue = "";
                                chiCangInfo.optionProfit = "";
                                chiCangInfo.ProfitRate = "";                       
                                // A closed position with no price shows a rate of "100%", a hold
                                // price of "0" and its realized flat profit; an open one shows a
                                // profit of "0".
                                if (GlobalFunctions.PaseInt(chiCangInfo.FHoldVol) == 0)
                                {
                                    chiCangInfo.ProfitRate = "100%";
                                    chiCangInfo.FHoldPrice = "0";
                                    chiCangInfo.preFuYing = GlobalFunctions.getFormatMoney(chiCangInfo.FFlatProfit, GlobalValues.moneyDotLen);
                                }
                                else
                                {
                                    chiCangInfo.preFuYing = "0";
                                }
                                continue;
                            }
                        }
                        // Unlike the stock passes, the spot price is shown whenever it is
                        // non-zero, with no displayFlag check.
                        if (tmpOldPrice == 0 )
                        {
                            chiCangInfo.currPrice = "";
                        }
                        else
                        {
                            chiCangInfo.currPrice = GlobalFunctions.getFormatMoney(tmpOldPrice.ToString(), tmpLen);
                        }

                        FHoldPrice = 0;
                        decimal.TryParse(chiCangInfo.FHoldPrice, out FHoldPrice);

                        j = 0;
                        tmpStr = "0";
                        tmpFuYing = 0;
                        tmpNewPrice = 0;
                        decimal.TryParse(chiCangInfo.FHoldPrice, out tmpNewPrice);
                        // Profit per share is signed by side, the same way as in the stock passes.
                        if (chiCangInfo.Direction == BuySellDirection.Buy)
                        {                            
                            tmpStr = chiCangInfo.FHoldVol;
                            tmpFuYing = tmpOldPrice - FHoldPrice;
                        }
                        else
                        {    
                            tmpStr = chiCangInfo.FHoldVol;
                            tmpFuYing = FHoldPrice - tmpOldPrice;
                        }
                        // An unparsable volume just skips the row without ClearValue, so fields
                        // other than the two reset profits keep their previous values.
                        if (int.TryParse(tmpStr, out j) == false)
                        {
                            continue;
                        }
                        
                        if (tmpOldPrice == 0)
                        {
                            continue;
                        }
                        
                        // Market value is price × shares. The share count is not made absolute
                        // here, so a negative volume gives a negative value.
                        chiCangInfo.marketValue = tmpOldPrice * tmpV1 * j;
                        chiCangInfo.MarketMoney = GlobalFunctions.getFormatMoney(chiCangInfo.marketValue.ToString(), GlobalValues.moneyDotLen);

                        // Profit is first built as raw text, then formatted to moneyDotLen. A
                        // closed position uses its flat profit, and an open one uses profit per
                        // share × shares.
                        if (j == 0)
                        {
                            chiCangInfo.preFuYing = GlobalFunctions.PaseDecimal(chiCangInfo.FFlatProfit).ToString();
                        }
                        else
                        {
                            chiCangInfo.preFuYing = (tmpFuYing * j * tmpV1).ToString();
                        }
                        chiCangInfo.preFuYing = GlobalFunctions.getFormatMoney(chiCangInfo.preFuYing, GlobalValues.moneyDotLen);
                        // Both sides use market value minus profit as the denominator. With a buy
                        // at a hold price of 10, a price of 12 and 100 shares: 1200 − 200 = 1000,
                        // so the rate is "20.00%".
                        decimal tmpv2 = tmpOldPrice * j * tmpV1 - GlobalFunctions.PaseDecimal(chiCangInfo.preFuYing);
                        if (tmpv2 != 0 && j > 0)
                        {
                            decimal rate = (GlobalFunctions.PaseDecimal(chiCangInfo.preFuYing) / tmpv2) * 100;
                            chiCangInfo.ProfitRate = GlobalFunctions.getFormatMoney(rate.ToString(), 2) + "%";
                        }
                        else
                        {
                            chiCangInfo.ProfitRate = "";
                            // A closed position shows "100%" instead of a blank rate.
                            if (j == 0)
                            {
                                chiCangInfo.ProfitRate = "100%";
                            }
                        }

                        tmpv2 = OldClosePrice * j * tmpV1;
                        chiCangInfo.marketValueOld = tmpv2;

                        //卖出冻结情况
                        int temp1 = 0;
                        // Pending sell orders for spot are counted from
                        // GlobalValues.GuaDanDataListStockCN by matching code, summing their
                        // remaining quantities.
                        for (int itemp = GlobalValues.GuaDanDataListStockCN.Count - 1; itemp >= 0; itemp--)
                        {
                            if (GlobalValues.GuaDanDataListStockCN[itemp].code == chiCangInfo.FCommodityNo
                                && GlobalValues.GuaDanDataListStockCN[itemp].buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                temp1 += GlobalFunctions.PaseInt(GlobalValues.GuaDanDataListStockCN[itemp].restNumber);
                            }
                        }
                        chiCangInfo.OnSaleVol = temp1.ToString();
                    }
                    // There is no change check here: each selected-stock row with a found quote
                    // redraws the first minute-chart form on every pass.
                    if (GlobalValues.currSelectedStockInfo == tmpStockInfo)
                    {
                        foreach (FormInterface tmpForm in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (tmpForm is FormPicMinute)
                            {

                                (tmpForm as FormPicMinute).DrawHoldLine(tmpStockInfo);
                                (tmpForm as FormPicMinute).DrawWeiTuoLine(tmpStockInfo);
                                break;
                            }
                        }
                    }
                }



            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #endregion

        #region 汇总数据区
        /// <summary>
        /// 修改账户汇总数据
        /// </summary>
        private void doUpdateAccountData()
        {
            // The four account summaries are refreshed in a fixed order inside one try block, so
            // an exception in one skips every update after it.
            try
            {
                doUpdateAccountDataFuture();
                doUpdateAccountDataFutureCN();
                doUpdateAccountDataStock();
                DoUpdateAccountDataSHZD();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
    }
}
