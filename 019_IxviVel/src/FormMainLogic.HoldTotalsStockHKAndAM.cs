/*
 * Recomputes the display and valuation fields of each holding row in two position lists: one
 * method handles the StockHKEX lists and the other the StockNASD lists, in the same way. For each
 * non-total row it looks up the stock and contract records and picks a price: the last price, or
 * else the previous close. From that price it derives margin money, market value, position profit,
 * daily profit, profit ratio, on-sale volume from the pending-order list and the extra margin of
 * sell rows, and writes them back onto the row as formatted strings or decimals. For rows with a
 * matching funds record, market value and margin money are converted and added to the shared
 * totals tmpMarketMoney and tmpFMortgageMoney. When the profit of the currently selected stock
 * changes, the first FormPicMinute in NeedMarketFormList is asked to redraw its hold and order
 * lines.
 */
using System;
using System.Linq;

using BaseLib.Bean;

using BaseLib;

using CommonClassLib;

using FenneLio;
using DevExpress.XtraEditors;
using System.Windows.Forms;

using ValneNia;

using GroupTradeLib;


namespace IxviVel
{
    public partial class FormMainLogic
    {


        #region 持仓数据计算-港股------------------------------------------------------------------------------

        /// <summary>
        /// Walks TradeDataManager.StockHKEX.ChiCangDataList by index and updates each row in place.
        /// The whole pass runs inside one try, so an exception on a row is logged and the rows
        /// after it keep their previous values.
        /// </summary>
        private void doCalHoldDataStockHK()
        {
            try
            {
                // Declared once before the loop and never reset inside it, so once a row of the
                // selected stock changes its profit, the flag stays set for the remaining rows of
                // this pass.
                bool needUpdateFormPicMinute = false;
                for (int doCalHoldDataStockHKLoop = 0; doCalHoldDataStockHKLoop < TradeDataManager.StockHKEX.ChiCangDataList.Count; doCalHoldDataStockHKLoop++)
                {
                    HoldInfoDispStockHK chicangInfo = TradeDataManager.StockHKEX.ChiCangDataList[doCalHoldDataStockHKLoop];
                    
                    // SellHoldVol mirrors FHoldVol only on sell-side rows; all other rows show it
                    // blank. This step runs for every row, including the total row.
                    if (chicangInfo.Direction == BuySellDirection.Sell)
                    {
                        chicangInfo.SellHoldVol = chicangInfo.FHoldVol;
                    }
                    else
                    {
                        chicangInfo.SellHoldVol = "";
                    }

                    StockInfo tmpStockInfo = null;
                    ContractStockHK contractInfo = null;

                    // The total row (FCommodityNo equal to baseChiCangTotal) gets no price-based
                    // fields; only the sell-volume column above is set for it.
                    if (chicangInfo.FCommodityNo != GlobalConstants.baseChiCangTotal)
                    {
                        tmpStockInfo = GlobalFunctions.getStockInfoStockHK(chicangInfo.FCommodityNo);
                        contractInfo = GlobalFunctions.getContractInfoStockHK(chicangInfo.FCommodityNo);

                        int moneyDotLen = 0;

                        // Both the stock record and the contract record are needed. If either
                        // lookup returns null, the row keeps its previous computed values and only
                        // the redraw check at the end of the loop body runs.
                        if (tmpStockInfo != null && contractInfo != null)
                        {
                            chicangInfo.FSellRate = tmpStockInfo.FSellRate;
                            chicangInfo.FSellRateKeep = tmpStockInfo.FSellRateKeep;
                            chicangInfo.FSellMax = tmpStockInfo.FSellMax;

                            // rate stays 1 in this method, so every product below that includes
                            // rate is just price times volume.
                            decimal rate = decimal.One;

                            moneyDotLen = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                            // The stored fraction is shown as a percentage, e.g. 0.6 becomes 60,
                            // formatted with 2 as the length argument. The calculations below read
                            // the unscaled value from tmpStockInfo, not this string.
                            chicangInfo.FMortgagePercent = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(tmpStockInfo.FMortgagePercent) * 100).ToString(), 2);

                            decimal tmpnewPrice = 0;
                            decimal tmpoldClose = GlobalFunctions.PaseDecimal(tmpStockInfo.oldClose);

                            if (tmpoldClose > 0)
                            {
                                // oldClosePrice is only overwritten by a positive close, so a zero
                                // or unparseable close leaves the earlier value on the row.
                                chicangInfo.oldClosePrice = GlobalFunctions.getFormatMoney(tmpoldClose.ToString(), GlobalValues.moneyDotLen);
                            }

                            // Price choice: the last price if it parses to a non-zero decimal,
                            // else the previous close; only if both fail does the row fall into
                            // the blank-out branch. Example: lastPrice "0" with oldClose "11.5"
                            // values the row at 11.5.
                            string currprice = GlobalFunctions.getMarketHideData(tmpStockInfo.lastPrice);

                            if (!decimal.TryParse(currprice, out tmpnewPrice) || tmpnewPrice == 0)
                            {
                                currprice = GlobalFunctions.getMarketHideData(tmpStockInfo.oldClose);

                                if (!decimal.TryParse(currprice, out tmpnewPrice) || tmpnewPrice == 0)
                                {
                                    // With no usable price, the price-derived columns are blanked.
                                    // Position profit falls back to FFlatProfit when the hold
                                    // volume parses to 0, and to 0 otherwise.
                                    chicangInfo.currPrice = "";
                                    chicangInfo.todayFuYing = "";
                                    chicangInfo.optionValue = "";
                                    chicangInfo.optionProfit = "";
                                    chicangInfo.profitRate = "";

                                    decimal tmpPreFuYing = 0;

                                    if (GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                                    {
                                        tmpPreFuYing = GlobalFunctions.PaseDecimal(chicangInfo.FFlatProfit);
                                    }

                                    // The redraw flag is raised only for the selected stock, and
                                    // only when the previous preFuYing differs from the new value.
                                    // The old value is parsed back from last pass's formatted
                                    // string, so it is the rounded value that gets compared.
                                    if(tmpStockInfo == GlobalValues.currSelectedStockInfo && GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) != tmpPreFuYing)
                                    {
                                        needUpdateFormPicMinute = true;
                                    }
                                    chicangInfo.preFuYing = GlobalFunctions.getFormatMoney(tmpPreFuYing.ToString(), GlobalValues.moneyDotLen);

                                    if (GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                                    {
                                        chicangInfo.profitRate = "";
                                        chicangInfo.FHoldPrice = "0";
                                    }
                                    
                                    // Only package type "2" gets a zeroed margin amount here;
                                    // under other package types FMortgageMoney keeps whatever it
                                    // held.
                                    if (GlobalValues.PackageTypeStockHK == "2")
                                    {
                                        chicangInfo.FMortgageMoney = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                                    }

                                    // continue skips the rest of the row, including the redraw
                                    // block at the end of the loop body, so a flag raised here can
                                    // only lead to a redraw on a later row whose stock record is
                                    // the selected one.
                                    continue;
                                }
                            }

                            // currPrice is blanked when displayFlag is false, but the chosen price
                            // is still used for every figure computed below.
                            if (tmpnewPrice == 0 || tmpStockInfo.displayFlag == false)
                            {
                                chicangInfo.currPrice = "";
                            }
                            else
                            {
                                chicangInfo.currPrice = GlobalFunctions.getFormatMoney(tmpnewPrice.ToString(), moneyDotLen);
                            }

                            decimal tmpHoldPrice = 0;
                            // An unparseable FHoldPrice leaves tmpHoldPrice at 0. Per-share profit
                            // then becomes the full price on buy rows and its negative on sell
                            // rows.
                            decimal.TryParse(chicangInfo.FHoldPrice, out tmpHoldPrice);

                            int volLot = 0;
                            string volValue = "0";
                            decimal perProfit = 0;//单份盈亏

                            decimal decimalOld = 0;
                            decimal.TryParse(chicangInfo.FHoldPrice, out decimalOld);

                            // perProfit is signed by side: buy rows gain when the price rises,
                            // sell rows when it falls. Example: hold 11 and price 12 give 1 on a
                            // buy row and −1 on a sell row.
                            if (chicangInfo.Direction == BuySellDirection.Buy)
                            {
                                volValue = chicangInfo.FHoldVol;

                                perProfit = tmpnewPrice - tmpHoldPrice;
                            }
                            else
                            {
                                volValue = chicangInfo.FHoldVol;
                                perProfit = tmpHoldPrice - tmpnewPrice;
                            }

                            // FHoldVol must parse as an int. Otherwise ClearValue resets the row
                            // and the loop moves on without adding anything to the totals.
                            if (!int.TryParse(volValue, out volLot))
                            {
                                chicangInfo.ClearValue();
                                continue;
                            }
                            // Volume is made positive here because the side, not the sign, already
                            // sets the direction of perProfit.
                            volLot = Math.Abs(volLot);

                            if (tmpnewPrice == 0)
                            {
                                chicangInfo.ClearValue();
                                continue;
                            }

                            // Buy rows under package types "1" and "2" get margin money of price ×
                            // volume × the raw FMortgagePercent, e.g. 12 × 500 × 0.6 = 3600. Buy
                            // rows under other package types keep their previous FMortgageMoney,
                            // and sell rows get an empty string.
                            if (chicangInfo.Direction == BuySellDirection.Buy)
                            {
                                if (GlobalValues.PackageTypeStockHK == "1")
                                {
                                    chicangInfo.FMortgageMoney = GlobalFunctions.getFormatMoney((tmpnewPrice * volLot * GlobalFunctions.PaseDecimal(tmpStockInfo.FMortgagePercent)).ToString(), GlobalValues.moneyDotLen);
                                }
                                else if (GlobalValues.PackageTypeStockHK == "2")
                                {
                                    chicangInfo.FMortgageMoney = GlobalFunctions.getFormatMoney((tmpnewPrice * volLot * GlobalFunctions.PaseDecimal(tmpStockInfo.FMortgagePercent)).ToString(), GlobalValues.moneyDotLen);
                                }
                            }
                            else
                            {
                                chicangInfo.FMortgageMoney = "";
                            }

                            // marketValue keeps the unformatted decimal and MarketMoney holds its
                            // formatted string; it is that string that gets converted into the
                            // total below.
                            chicangInfo.marketValue = tmpnewPrice * rate * volLot;
                            chicangInfo.MarketMoney = GlobalFunctions.getFormatMoney(chicangInfo.marketValue.ToString(), GlobalValues.moneyDotLen);

                            // Picks the first funds record in ZiJinDataListStockHK that has the
                            // row's currency and whose account is not baseAccountNo. Its
                            // currencyRate converts the row's amounts to the base currency.
                            ZiJinInfo zijinInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.currencyNo == chicangInfo.currencyNo && p.accountNo != GlobalConstants.baseAccountNo);

                            // Only rows with a matching funds record add to tmpMarketMoney and
                            // tmpFMortgageMoney. Neither method resets these totals; they only
                            // grow by the converted amounts of each priced row.
                            if (zijinInfo != null)
                            {
                                //市值
                                tmpMarketMoney += GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(chicangInfo.MarketMoney, zijinInfo.currencyRate).ToString());
                                //冻结保证金
                                tmpFMortgageMoney += GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(chicangInfo.FMortgageMoney, zijinInfo.currencyRate).ToString());
                            }

                            //从持仓记录刷新持仓盈亏
                            decimal tmpPreFuYingCalc = 0;

                            // A zero volume takes the realized FFlatProfit as position profit.
                            // Otherwise profit is perProfit × volume, e.g. (12 − 11) × 500 = 500
                            // on a buy row.
                            if (volLot == 0)
                            {
                                tmpPreFuYingCalc = GlobalFunctions.PaseDecimal(chicangInfo.FFlatProfit);
                            }
                            else
                            {
                                tmpPreFuYingCalc = perProfit * volLot * rate;
                            }

                            if (tmpStockInfo == GlobalValues.currSelectedStockInfo && GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) != tmpPreFuYingCalc)
                            {
                                needUpdateFormPicMinute = true;
                            }

                            // preFuYing is stored formatted, and the profit-ratio step below reads
                            // it back from this string rather than from tmpPreFuYingCalc.
                            chicangInfo.preFuYing = GlobalFunctions.getFormatMoney(tmpPreFuYingCalc.ToString(), GlobalValues.moneyDotLen);

                            //当日盈亏
                            if (tmpoldClose != 0)
                            {
                                // Daily profit uses the previous close and is signed by side,
                                // like perProfit. For a long row (12 − 11.5) × 500 = 250. A missing close
                                // leaves it blank.
                                chicangInfo.todayFuYing = ((chicangInfo.Direction == BuySellDirection.Sell ? tmpoldClose - tmpnewPrice : tmpnewPrice - tmpoldClose) * volLot * rate).ToString();

                                chicangInfo.todayFuYing = GlobalFunctions.getFormatMoney(chicangInfo.todayFuYing, GlobalValues.moneyDotLen);
                            }
                            else
                            {
                                chicangInfo.todayFuYing = "";
                            }
                            // FHoldPrice is zeroed for a flat position only after perProfit has
                            // been taken, so this affects only the next pass.
                            if (GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                            {
                                chicangInfo.FHoldPrice = "0";
                            }
                            //盈亏比例
                            decimal tmpPreFuYingCalc2 = tmpnewPrice * volLot * rate;

                            // Subtracting profit from current value gives back the cost for buy
                            // rows: 12 × 500 − 500 = 5500, which equals 11 × 500. Sell rows
                            // instead use holding price × volume directly.
                            tmpPreFuYingCalc2 = tmpPreFuYingCalc2 - GlobalFunctions.PaseDecimal(chicangInfo.preFuYing);

                            if (chicangInfo.Direction == BuySellDirection.Sell)
                            {
                                tmpPreFuYingCalc2 = tmpHoldPrice * volLot;
                            }

                            // The ratio is profit / cost × 100, e.g. 500 / 5500 × 100 ≈ 9.09,
                            // formatted with 2 as the length argument and given a "%" suffix. A
                            // zero base or zero volume leaves it blank, which also avoids dividing
                            // by zero.
                            if (tmpPreFuYingCalc2 != 0 && volLot > 0)
                            {
                                decimal value = (GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) / tmpPreFuYingCalc2) * 100;
                                chicangInfo.profitRate = GlobalFunctions.getFormatMoney(value.ToString(), 2) + "%";
                            }
                            else
                            {
                                chicangInfo.profitRate = "";
                                if (volLot == 0)
                                {
                                    chicangInfo.profitRate = "";
                                }
                            }

                            // marketValueOld values the same volume at the previous close, e.g.
                            // 11.5 × 500 = 5750; with no close it is 0.
                            tmpPreFuYingCalc2 = tmpoldClose * volLot * rate;

                            chicangInfo.marketValueOld = tmpPreFuYingCalc2;


                            // 获取在售量
                            int onSaleVol = 0;
                            // Sums restNumber over every pending sell order in GuaDanDataList with
                            // the row's code; walking backward does not change the sum. With two
                            // such orders resting 200 and 100, OnSaleVol becomes "300".
                            for (int doCalHoldDataStockHKLoop1 = TradeDataManager.StockHKEX.GuaDanDataList.Count - 1; doCalHoldDataStockHKLoop1 >= 0; doCalHoldDataStockHKLoop1--)
                            {
                                if (TradeDataManager.StockHKEX.GuaDanDataList[doCalHoldDataStockHKLoop1].code == chicangInfo.FCommodityNo && TradeDataManager.StockHKEX.GuaDanDataList[doCalHoldDataStockHKLoop1].buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                                {
                                    onSaleVol += GlobalFunctions.PaseInt(TradeDataManager.StockHKEX.GuaDanDataList[doCalHoldDataStockHKLoop1].restNumber);
                                }
                            }
                            chicangInfo.OnSaleVol = onSaleVol.ToString();

                            // For priced sell rows with volume, SellNeedAddMargin is
                            // FSellFrozenMoney minus price × volume × FSellRate, e.g. 7000 − 12 ×
                            // 500 × 1.1 = 400. A negative result means the frozen money is below
                            // that amount. Every other row gets zero.
                            if (chicangInfo.Direction == BuySellDirection.Sell && tmpnewPrice != decimal.Zero && volLot > 0)
                            {
                                if ((chicangInfo.FSellFrozenMoney / (tmpnewPrice * volLot)) >= (chicangInfo.FSellRateKeep))
                                {
                                    chicangInfo.SellNeedAddMargin = chicangInfo.FSellFrozenMoney - (tmpnewPrice * volLot * chicangInfo.FSellRate);
                                }
                                else
                                {
                                    chicangInfo.SellNeedAddMargin = chicangInfo.FSellFrozenMoney - (tmpnewPrice * volLot * chicangInfo.FSellRate);
                                }
                            }
                            else
                            {
                                chicangInfo.SellNeedAddMargin = decimal.Zero;
                            }
                        }

                        // Runs for every non-total row, including rows whose lookups failed, but
                        // not after a continue above. It redraws only the first FormPicMinute
                        // found and then stops.
                        if (GlobalValues.currSelectedStockInfo == tmpStockInfo && needUpdateFormPicMinute)
                        {
                            foreach (FormInterface frm in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (frm is FormPicMinute)
                                {
                                    (frm as FormPicMinute).DrawHoldLine(tmpStockInfo);
                                    (frm as FormPicMinute).DrawWeiTuoLine(tmpStockInfo);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging is the only handling: rows not yet reached keep their old values, and
                // the totals keep whatever was added before the failure.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Runs the same pass as doCalHoldDataStockHK over
        /// TradeDataManager.StockNASD.ChiCangDataList, but looks up the contract with
        /// getContractInfoStockAM. The stock record still comes from getStockInfoStockHK and the
        /// funds record from ZiJinDataListStockHK.
        /// </summary>
        private void doCalHoldDataStockAM()
        {
            try
            {
                // As in the other method, the flag is declared once per pass and stays set once
                // raised.
                bool needUpdateFormPicMinute = false;
                for (int doCalHoldDataStockHKLoop = 0; doCalHoldDataStockHKLoop < TradeDataManager.StockNASD.ChiCangDataList.Count; doCalHoldDataStockHKLoop++)
                {
                    HoldInfoDispStockHK chicangInfo = TradeDataManager.StockNASD.ChiCangDataList[doCalHoldDataStockHKLoop];

                    // Sell rows mirror FHoldVol into SellHoldVol; all other rows, the total row
                    // included, show it blank.
                    if (chicangInfo.Direction == BuySellDirection.Sell)
                    {
                        chicangInfo.SellHoldVol = chicangInfo.FHoldVol;
                    }
                    else
                    {
                        chicangInfo.SellHoldVol = "";
                    }

                    StockInfo tmpStockInfo = null;
                    ContractStockHK contractInfo = null;

                    if (chicangInfo.FCommodityNo != GlobalConstants.baseChiCangTotal)
                    {
                        tmpStockInfo = GlobalFunctions.getStockInfoStockHK(chicangInfo.FCommodityNo);
                        // A null from this contract lookup or from the stock lookup leaves the
                        // row's priced fields untouched.
                        contractInfo = GlobalFunctions.getContractInfoStockAM(chicangInfo.FCommodityNo);

                        int moneyDotLen = 0;

                        if (tmpStockInfo != null && contractInfo != null)
                        {
                            chicangInfo.FSellRate = tmpStockInfo.FSellRate;
                            chicangInfo.FSellRateKeep = tmpStockInfo.FSellRateKeep;
                            chicangInfo.FSellMax = tmpStockInfo.FSellMax;

                            decimal rate = decimal.One;

                            moneyDotLen = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                            // Shown as a percentage (0.6 becomes 60); the margin product below
                            // uses the raw fraction.
                            chicangInfo.FMortgagePercent = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(tmpStockInfo.FMortgagePercent) * 100).ToString(), 2);

                            decimal tmpnewPrice = 0;
                            decimal tmpoldClose = GlobalFunctions.PaseDecimal(tmpStockInfo.oldClose);


                            if (tmpoldClose > 0)
                            {
                                chicangInfo.oldClosePrice = GlobalFunctions.getFormatMoney(tmpoldClose.ToString(), GlobalValues.moneyDotLen);
                            }

                            string currprice = GlobalFunctions.getMarketHideData(tmpStockInfo.lastPrice);

                            // Same fallback as the other method: last price, then previous close,
                            // then the blank-out branch.
                            if (!decimal.TryParse(currprice, out tmpnewPrice) || tmpnewPrice == 0)
                            {
                                currprice = GlobalFunctions.getMarketHideData(tmpStockInfo.oldClose);

                                if (!decimal.TryParse(currprice, out tmpnewPrice) || tmpnewPrice == 0)
                                {
                                    chicangInfo.currPrice = "";
                                    chicangInfo.todayFuYing = "";
                                    chicangInfo.optionValue = "";
                                    chicangInfo.optionProfit = "";
                                    chicangInfo.profitRate = "";

                                    decimal tmpPreFuYing = 0;

                                    if (GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                                    {
                                        // With no price, profit is FFlatProfit when the hold
                                        // volume is zero and 0 otherwise.
                                        tmpPreFuYing = GlobalFunctions.PaseDecimal(chicangInfo.FFlatProfit);
                                    }

                                    if (tmpStockInfo == GlobalValues.currSelectedStockInfo && GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) != tmpPreFuYing)
                                    {
                                        needUpdateFormPicMinute = true;
                                    }
                                    chicangInfo.preFuYing = GlobalFunctions.getFormatMoney(tmpPreFuYing.ToString(), GlobalValues.moneyDotLen);

                                    if (GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                                    {
                                        chicangInfo.profitRate = "";
                                        chicangInfo.FHoldPrice = "0";
                                    }

                                    // Unlike the other method, the margin amount is zeroed here
                                    // under every package type.
                                    chicangInfo.FMortgageMoney = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                                    // continue skips the redraw check at the end of the loop body
                                    // for this row.
                                    continue;
                                }
                            }

                            if (tmpnewPrice == 0 || tmpStockInfo.displayFlag == false)
                            {
                                chicangInfo.currPrice = "";
                            }
                            else
                            {
                                chicangInfo.currPrice = GlobalFunctions.getFormatMoney(tmpnewPrice.ToString(), moneyDotLen);
                            }

                            decimal tmpHoldPrice = 0;
                            // A failed parse leaves the holding price at 0, which then feeds
                            // perProfit and the sell-side cost.
                            decimal.TryParse(chicangInfo.FHoldPrice, out tmpHoldPrice);

                            int volLot = 0;
                            string volValue = "0";
                            decimal perProfit = 0;//单份盈亏

                            decimal decimalOld = 0;
                            decimal.TryParse(chicangInfo.FHoldPrice, out decimalOld);

                            // perProfit is signed by side, as in the other method: price minus
                            // cost for buy rows, cost minus price for sell rows.
                            if (chicangInfo.Direction == BuySellDirection.Buy)
                            {
                                volValue = chicangInfo.FHoldVol;

                                perProfit = tmpnewPrice - tmpHoldPrice;
                            }
                            else
                            {
                                volValue = chicangInfo.FHoldVol;
                                perProfit = tmpHoldPrice - tmpnewPrice;
                            }

                            // A non-integer volume clears the row through ClearValue and skips it,
                            // with nothing added to the totals.
                            if (!int.TryParse(volValue, out volLot))
                            {
                                chicangInfo.ClearValue();
                                continue;
                            }
                            volLot = Math.Abs(volLot);

                            if (tmpnewPrice == 0)
                            {
                                chicangInfo.ClearValue();
                                continue;
                            }


                            // Buy rows get margin money of price × volume × the raw
                            // FMortgagePercent with no package-type condition, e.g. 12 × 500 × 0.6
                            // = 3600; sell rows get an empty string.
                            if (chicangInfo.Direction == BuySellDirection.Buy)
                            {
                                chicangInfo.FMortgageMoney = GlobalFunctions.getFormatMoney((tmpnewPrice * volLot * GlobalFunctions.PaseDecimal(tmpStockInfo.FMortgagePercent)).ToString(), GlobalValues.moneyDotLen);
                            }
                            else
                            {
                                chicangInfo.FMortgageMoney = "";
                            }

                            chicangInfo.marketValue = tmpnewPrice * rate * volLot;
                            chicangInfo.MarketMoney = GlobalFunctions.getFormatMoney(chicangInfo.marketValue.ToString(), GlobalValues.moneyDotLen);

                            // The funds lookup uses the same ZiJinDataListStockHK list, matched by
                            // the row's currency and excluding baseAccountNo.
                            ZiJinInfo zijinInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.currencyNo == chicangInfo.currencyNo && p.accountNo != GlobalConstants.baseAccountNo);

                            // Adds to the same tmpMarketMoney and tmpFMortgageMoney fields as the
                            // other method, so amounts from both position lists accumulate into
                            // one pair of totals.
                            if (zijinInfo != null)
                            {
                                //市值
                                tmpMarketMoney += GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(chicangInfo.MarketMoney, zijinInfo.currencyRate).ToString());
                                //冻结保证金
                                tmpFMortgageMoney += GlobalFunctions.PaseDecimal(GlobalFunctions.transferMoneyToBase(chicangInfo.FMortgageMoney, zijinInfo.currencyRate).ToString());
                            }

                            //从持仓记录刷新持仓盈亏
                            decimal tmpPreFuYingCalc = 0;

                            // Zero volume takes FFlatProfit; otherwise profit is perProfit ×
                            // volume.
                            if (volLot == 0)
                            {
                                tmpPreFuYingCalc = GlobalFunctions.PaseDecimal(chicangInfo.FFlatProfit);
                            }
                            else
                            {
                                tmpPreFuYingCalc = perProfit * volLot * rate;
                            }

                            if (tmpStockInfo == GlobalValues.currSelectedStockInfo && GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) != tmpPreFuYingCalc)
                            {
                                needUpdateFormPicMinute = true;
                            }

                            // Stored formatted and read back from this string when the profit
                            // ratio is computed.
                            chicangInfo.preFuYing = GlobalFunctions.getFormatMoney(tmpPreFuYingCalc.ToString(), GlobalValues.moneyDotLen);

                            //当日盈亏
                            if (tmpoldClose != 0)
                            {
                                // Daily profit is signed by side against the previous close. For
                                // example, a sell row moving from 11.5 to 12 with 500 shares gives
                                // (11.5 − 12) × 500 = −250.
                                chicangInfo.todayFuYing = ((chicangInfo.Direction == BuySellDirection.Sell ? tmpoldClose - tmpnewPrice : tmpnewPrice - tmpoldClose) * volLot * rate).ToString();

                                chicangInfo.todayFuYing = GlobalFunctions.getFormatMoney(chicangInfo.todayFuYing, GlobalValues.moneyDotLen);
                            }
                            else
                            {
                                chicangInfo.todayFuYing = "";
                            }
                            // Zeroing FHoldPrice for a flat row affects only the next pass, since
                            // perProfit is already computed.
                            if (GlobalFunctions.PaseInt(chicangInfo.FHoldVol) == 0)
                            {
                                chicangInfo.FHoldPrice = "0";
                            }
                            //盈亏比例
                            decimal tmpPreFuYingCalc2 = tmpnewPrice * volLot * rate;

                            // Price × volume minus profit recovers the buy cost; sell rows use
                            // holding price × volume instead.
                            tmpPreFuYingCalc2 = tmpPreFuYingCalc2 - GlobalFunctions.PaseDecimal(chicangInfo.preFuYing);

                            if (chicangInfo.Direction == BuySellDirection.Sell)
                            {
                                tmpPreFuYingCalc2 = tmpHoldPrice * volLot;
                            }

                            // The ratio is blank when the base or the volume is zero; otherwise it
                            // is profit over cost as a percentage.
                            if (tmpPreFuYingCalc2 != 0 && volLot > 0)
                            {
                                decimal value = (GlobalFunctions.PaseDecimal(chicangInfo.preFuYing) / tmpPreFuYingCalc2) * 100;
                                chicangInfo.profitRate = GlobalFunctions.getFormatMoney(value.ToString(), 2) + "%";
                            }
                            else
                            {
                                chicangInfo.profitRate = "";
                                if (volLot == 0)
                                {
                                    chicangInfo.profitRate = "";
                                }
                            }

                            // Stores the value of the position at the previous close, which is 0
                            // when no close is known.
                            tmpPreFuYingCalc2 = tmpoldClose * volLot * rate;

                            chicangInfo.marketValueOld = tmpPreFuYingCalc2;


                            // 获取在售量
                            int onSaleVol = 0;
                            // Sums restNumber of pending sell orders in StockNASD.GuaDanDataList
                            // whose code matches this row.
                            for (int doCalHoldDataStockHKLoop1 = TradeDataManager.StockNASD.GuaDanDataList.Count - 1; doCalHoldDataStockHKLoop1 >= 0; doCalHoldDataStockHKLoop1--)
                            {
                                if (TradeDataManager.StockNASD.GuaDanDataList[doCalHoldDataStockHKLoop1].code == chicangInfo.FCommodityNo && TradeDataManager.StockNASD.GuaDanDataList[doCalHoldDataStockHKLoop1].buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                                {
                                    onSaleVol += GlobalFunctions.PaseInt(TradeDataManager.StockNASD.GuaDanDataList[doCalHoldDataStockHKLoop1].restNumber);
                                }
                            }
                            chicangInfo.OnSaleVol = onSaleVol.ToString();

                            // Same extra-margin formula as the other method; zero for every other
                            // row.
                            if (chicangInfo.Direction == BuySellDirection.Sell && tmpnewPrice != decimal.Zero && volLot > 0)
                            {
                                if ((chicangInfo.FSellFrozenMoney / (tmpnewPrice * volLot)) >= (chicangInfo.FSellRateKeep))
                                {
                                    chicangInfo.SellNeedAddMargin = chicangInfo.FSellFrozenMoney - (tmpnewPrice * volLot * chicangInfo.FSellRate);
                                }
                                else
                                {
                                    chicangInfo.SellNeedAddMargin = chicangInfo.FSellFrozenMoney - (tmpnewPrice * volLot * chicangInfo.FSellRate);
                                }
                            }
                            else
                            {
                                chicangInfo.SellNeedAddMargin = decimal.Zero;
                            }
                        }

                        // Redraws the hold and order lines on the first FormPicMinute only when
                        // this row's stock is the selected one and the flag is set.
                        if (GlobalValues.currSelectedStockInfo == tmpStockInfo && needUpdateFormPicMinute)
                        {
                            foreach (FormInterface frm in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (frm is FormPicMinute)
                                {
                                    (frm as FormPicMinute).DrawHoldLine(tmpStockInfo);
                                    (frm as FormPicMinute).DrawWeiTuoLine(tmpStockInfo);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception and abandons the rest of the pass, leaving later rows with
                // their previous values.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
