/*
 * Keeps the position list in GlobalValues.ChiCangDataListIne in step with incoming position
 * details, plus one summary row. Each detail either becomes a new row, keyed by contract code and
 * direction, or is merged into the matching row; then the summary row is rebuilt from all the
 * other rows. addHoldDetailDataIneByHoldDetailResponseInfo does the per-detail work and finishes
 * by calling updateIneHoldTotalInfo, so the summary is recomputed after each detail unless an
 * exception stops it first. Rows are added and removed through delegates passed to main.Invoke
 * that lock the list, while merges change an existing row's fields in place. Each price is held
 * both as a raw value and as a string rounded to the row's decimal count.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Merges one position detail into the list. tmpInfo supplies volume, prices, margin,
        /// direction and hold type. heyueTmpInfo may be null; when present it supplies the
        /// exchange, currency and contract type. num becomes the decimal count for the row's
        /// rounded price strings. Any exception is logged and swallowed, and in that case the
        /// summary row is not refreshed.
        /// </summary>
        public void addHoldDetailDataIneByHoldDetailResponseInfo(HoldDetailResponseInfo tmpInfo, UseContract heyueTmpInfo, int num)
        {
            try
            {
                // Rows are matched on code and direction only, not on hold type, so today and
                // yesterday details for the same contract and side land in one row.
                HoldInfoInner tmptotal = BaseLib.GlobalValues.ChiCangDataListIne.FirstOrDefault((HoldInfoInner p) => (p.code == tmpInfo.FCode) && (p.buySale == BaseLib.GlobalFunctions.getHoldDirectoryByBuySaleName(BaseLib.GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect))));
                // The contract's exchange wins over the detail's, and it is used only for the
                // NY-INE test below; the stored jiaoyisuo_code and the stock lookup still use
                // tmpInfo.FExchangeNo.
                string exchangeNo = heyueTmpInfo != null ? heyueTmpInfo.FExchangeNo : tmpInfo.FExchangeNo;
                if (tmptotal == null)
                {
                    // The first detail for a code and direction sets the row's values outright;
                    // the merge branch further down averages later details into them.
                    tmptotal = new HoldInfoInner();
                    tmptotal.code = tmpInfo.FCode;
                    tmptotal.accountNo = tmpInfo.FAccount;
                    if (heyueTmpInfo != null)
                    {
                        // The display name comes from this stock lookup, so a row built without
                        // contract info is left with no name.
                        StockInfo tmpSitF = BaseLib.GlobalFunctions.getStockInfoFuturesByCodeAndExchange(tmpInfo.FCode, tmpInfo.FExchangeNo);
                        tmptotal.name = tmpSitF.name;
                        tmptotal.currencyName = tmpSitF.currencyNo;
                        // currencyName takes the stock record's currency, while currencyNo takes
                        // the contract's commodity currency; without a contract, both come from
                        // the detail's FCurrencyNo.
                        tmptotal.currencyNo = heyueTmpInfo.CommodityFCurrencyNo;
                        tmptotal.codeType = getHeYueTypeName(heyueTmpInfo.FCommodityType);
                    }
                    else
                    {
                        tmptotal.currencyName = tmpInfo.FCurrencyNo;
                        tmptotal.currencyNo = tmpInfo.FCurrencyNo;
                    }
                    tmptotal.jiaoyisuo_code = tmpInfo.FExchangeNo;
                    tmptotal.holdType = getHoldTypeByCode(tmpInfo.FHoldType);
                    // The hold type reported by the detail is kept only for NY-INE; for any other
                    // exchange the row counts as today's position, so its yesterday fields stay
                    // unset.
                    if (exchangeNo != "NY-INE")
                    {
                        tmptotal.holdType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
                    }
                    // Uses the same mapping as the lookup above, so a later call with the same
                    // code and direction finds this row.
                    tmptotal.buySale = BaseLib.GlobalFunctions.getHoldDirectoryByBuySaleName(BaseLib.GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));
                    tmptotal.dotLen = num;
                    tmptotal.holdProfit = 0;
                    // A direction that maps to neither buy nor sell still adds a row with code and
                    // prices set, but no volumes or display strings.
                    if (tmptotal.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        tmptotal.totalHoldBuyNumber = tmpInfo.FHoldVol;
                        // The Act fields keep the unrounded price that later merges average. The
                        // string fields are only display copies rounded to dotLen.
                        tmptotal.totalHoldBuyAdvPriceAct = tmpInfo.FForciblyClosePrice;
                        tmptotal.totalHoldBuyAdvPrice = BaseLib.GlobalFunctions.ChinaRound(tmptotal.totalHoldBuyAdvPriceAct, tmptotal.dotLen).ToString();
                        // The closable volume is set to the full held volume; nothing here
                        // subtracts frozen or pending quantities.
                        tmptotal.pingcangBuyNumber = tmptotal.totalHoldBuyNumber;
                        tmptotal.openPriceBuyAct = tmpInfo.FHoldPrice;
                        tmptotal.openPriceBuy = BaseLib.GlobalFunctions.ChinaRound(tmptotal.openPriceBuyAct, tmptotal.dotLen).ToString();
                        // A today detail counts into the today volume. Otherwise the volume,
                        // prices and unrounded margin are copied into the yesterday fields, which
                        // the merge branch later averages separately.
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            tmptotal.todayHoldBuyNumber = tmptotal.totalHoldBuyNumber;
                        }
                        else
                        {
                            tmptotal.totalHoldBuyNumberYestoday = tmptotal.totalHoldBuyNumber;
                            tmptotal.openPriceBuyActYestoday = tmpInfo.FHoldPrice;
                            tmptotal.totalHoldBuyAdvPriceActYestoday = tmpInfo.FForciblyClosePrice;
                            tmptotal.useMarginBuyYestoday = tmpInfo.holdMargin;
                        }
                        // Used margin is kept as a string rounded to moneyDotLen; merges parse it
                        // back and add the new margin.
                        tmptotal.useMarginBuy = BaseLib.GlobalFunctions.ChinaRound(tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                        // These capitalised fields are the side-neutral copies the row exposes,
                        // filled from whichever of the buy or sell fields applies.
                        tmptotal.HoldVol = tmptotal.totalHoldBuyNumber.ToString();
                        tmptotal.FTodayBuyVol = tmptotal.todayHoldBuyNumber.ToString();
                        tmptotal.CanTradeVol = tmptotal.pingcangBuyNumber.ToString();
                        tmptotal.OpenPrice = tmptotal.openPriceBuy;
                        tmptotal.HoldPrice = tmptotal.totalHoldBuyAdvPrice;
                        tmptotal.UsedMargin = tmptotal.useMarginBuy;
                        tmptotal.BuySale = GlobalConstants.TRADE_BUYSALE_BUY;
                    }
                    else if (tmptotal.buySale == GlobalConstants.Hold_Direct_Sale)
                    {
                        tmptotal.totalHoldSaleNumber = tmpInfo.FHoldVol;
                        tmptotal.totalHoldSaleAdvPriceAct = tmpInfo.FForciblyClosePrice;
                        tmptotal.totalHoldSaleAdvPrice = BaseLib.GlobalFunctions.ChinaRound(tmptotal.totalHoldSaleAdvPriceAct, tmptotal.dotLen).ToString();
                        tmptotal.pingcangSaleNumber = tmptotal.totalHoldSaleNumber;
                        tmptotal.openPriceSaleAct = tmpInfo.FHoldPrice;
                        tmptotal.openPriceSale = BaseLib.GlobalFunctions.ChinaRound(tmptotal.openPriceSaleAct, tmptotal.dotLen).ToString();
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            tmptotal.todayHoldSaleNumber = tmptotal.totalHoldSaleNumber;
                        }
                        else
                        {
                            tmptotal.totalHoldSaleNumberYestoday = tmptotal.totalHoldSaleNumber;
                            tmptotal.openPriceSaleActYestoday = tmpInfo.FHoldPrice;
                            tmptotal.totalHoldSaleAdvPriceActYestoday = tmpInfo.FForciblyClosePrice;
                            tmptotal.useMarginSaleYestoday = tmpInfo.holdMargin;
                        }
                        tmptotal.useMarginSale = BaseLib.GlobalFunctions.ChinaRound(tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                        tmptotal.HoldVol = tmptotal.totalHoldSaleNumber.ToString();
                        // On the sell side, FTodayBuyVol carries the today sell volume, so the one
                        // field holds today's volume for either direction.
                        tmptotal.FTodayBuyVol = tmptotal.todayHoldSaleNumber.ToString();
                        tmptotal.CanTradeVol = tmptotal.pingcangSaleNumber.ToString();
                        tmptotal.OpenPrice = tmptotal.openPriceSale;
                        tmptotal.HoldPrice = tmptotal.totalHoldSaleAdvPrice;
                        tmptotal.UsedMargin = tmptotal.useMarginSale;
                        tmptotal.BuySale = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                    // The row is added inside the delegate passed to main.Invoke, under a lock on
                    // the list. updateIneHoldTotalInfo then reads the same list, so the add has to
                    // come first.
                    main.Invoke(new Action(() =>
                    {
                        lock (BaseLib.GlobalValues.ChiCangDataListIne)
                        {
                            BaseLib.GlobalValues.ChiCangDataListIne.Add(tmptotal);
                        }
                    }));
                }
                else
                {
                    // On a merge, hold type and direction are overwritten from the latest detail,
                    // and that detail's hold type decides which branch below it joins.
                    tmptotal.holdType = getHoldTypeByCode(tmpInfo.FHoldType);
                    if (exchangeNo != "NY-INE")
                    {
                        tmptotal.holdType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
                    }
                    tmptotal.buySale = BaseLib.GlobalFunctions.getHoldDirectoryByBuySaleName(BaseLib.GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));
                    if (tmptotal.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            // Volume-weighted averages, computed before the volume is added.
                            // Example: 2 lots at 100 merged with 3 lots at 110 give (100*2 +
                            // 110*3) / (2 + 3) = 106, and the volume becomes 5.
                            tmptotal.totalHoldBuyAdvPriceAct = (tmptotal.totalHoldBuyAdvPriceAct * tmptotal.totalHoldBuyNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceBuyAct = (tmptotal.openPriceBuyAct * tmptotal.totalHoldBuyNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldBuyNumber += tmpInfo.FHoldVol;
                            tmptotal.todayHoldBuyNumber += tmpInfo.FHoldVol;
                        }
                        else
                        {
                            // For a yesterday detail, the yesterday averages use only the
                            // yesterday volume. The margin added here is unrounded, unlike
                            // useMarginBuy.
                            tmptotal.totalHoldBuyAdvPriceActYestoday = (tmptotal.totalHoldBuyAdvPriceActYestoday * tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.openPriceBuyActYestoday = (tmptotal.openPriceBuyActYestoday * tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.useMarginBuyYestoday += tmpInfo.holdMargin;
                            tmptotal.totalHoldBuyNumberYestoday += tmpInfo.FHoldVol;

                            // The overall averages and volume also take in the yesterday detail,
                            // so total volume is today plus yesterday.
                            tmptotal.totalHoldBuyAdvPriceAct = (tmptotal.totalHoldBuyAdvPriceAct * tmptotal.totalHoldBuyNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceBuyAct = (tmptotal.openPriceBuyAct * tmptotal.totalHoldBuyNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldBuyNumber += tmpInfo.FHoldVol;
                        }
                        // The stored margin string is parsed, the new margin is added, and the sum
                        // is rounded again. Example: "120.50" plus 80.254 with moneyDotLen 2 gives
                        // "200.75".
                        tmptotal.useMarginBuy = BaseLib.GlobalFunctions.ChinaRound(BaseLib.GlobalFunctions.PaseDecimal(tmptotal.useMarginBuy) + tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                        tmptotal.totalHoldBuyAdvPrice = BaseLib.GlobalFunctions.ChinaRound(tmptotal.totalHoldBuyAdvPriceAct, tmptotal.dotLen).ToString();
                        tmptotal.openPriceBuy = BaseLib.GlobalFunctions.ChinaRound(tmptotal.openPriceBuyAct, tmptotal.dotLen).ToString();
                        // The rounded strings and the closable volume are rebuilt from the updated
                        // raw values after either branch, keeping display and raw fields in step.
                        tmptotal.pingcangBuyNumber = tmptotal.totalHoldBuyNumber;

                        tmptotal.HoldVol = tmptotal.totalHoldBuyNumber.ToString();
                        tmptotal.FTodayBuyVol = tmptotal.todayHoldBuyNumber.ToString();
                        tmptotal.CanTradeVol = tmptotal.pingcangBuyNumber.ToString();
                        tmptotal.OpenPrice = tmptotal.openPriceBuy;
                        tmptotal.HoldPrice = tmptotal.totalHoldBuyAdvPrice;
                        tmptotal.UsedMargin = tmptotal.useMarginBuy;
                        tmptotal.BuySale = GlobalConstants.TRADE_BUYSALE_BUY;
                    }
                    else if (tmptotal.buySale == GlobalConstants.Hold_Direct_Sale)
                    {
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            // Same weighted average as on the buy side, applied to the sell
                            // fields; both averages must run before totalHoldSaleNumber grows, or
                            // the old volume would be weighted twice.
                            tmptotal.totalHoldSaleAdvPriceAct = (tmptotal.totalHoldSaleAdvPriceAct * tmptotal.totalHoldSaleNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceSaleAct = (tmptotal.openPriceSaleAct * tmptotal.totalHoldSaleNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldSaleNumber += tmpInfo.FHoldVol;
                            tmptotal.todayHoldSaleNumber += tmpInfo.FHoldVol;
                        }
                        else
                        {
                            // Yesterday sell averages use only the yesterday sell volume before it
                            // is increased.
                            tmptotal.totalHoldSaleAdvPriceActYestoday = (tmptotal.totalHoldSaleAdvPriceActYestoday * tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.openPriceSaleActYestoday = (tmptotal.openPriceSaleActYestoday * tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.useMarginSaleYestoday += tmpInfo.holdMargin;
                            tmptotal.totalHoldSaleNumberYestoday += tmpInfo.FHoldVol;

                            // Folds the yesterday detail into the overall sell averages and volume
                            // as well.
                            tmptotal.totalHoldSaleAdvPriceAct = (tmptotal.totalHoldSaleAdvPriceAct * tmptotal.totalHoldSaleNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceSaleAct = (tmptotal.openPriceSaleAct * tmptotal.totalHoldSaleNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldSaleNumber += tmpInfo.FHoldVol;
                        }

                        // The sell side rounds prices before margin; the order does not matter,
                        // because each string comes from its own raw value.
                        tmptotal.totalHoldSaleAdvPrice = BaseLib.GlobalFunctions.ChinaRound(tmptotal.totalHoldSaleAdvPriceAct, tmptotal.dotLen).ToString();
                        tmptotal.openPriceSale = BaseLib.GlobalFunctions.ChinaRound(tmptotal.openPriceSaleAct, tmptotal.dotLen).ToString();
                        tmptotal.useMarginSale = BaseLib.GlobalFunctions.ChinaRound(BaseLib.GlobalFunctions.PaseDecimal(tmptotal.useMarginSale) + tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                        tmptotal.pingcangSaleNumber = tmptotal.totalHoldSaleNumber;

                        tmptotal.HoldVol = tmptotal.totalHoldSaleNumber.ToString();
                        // As in the new-row path, FTodayBuyVol holds the today sell volume for a
                        // sell row.
                        tmptotal.FTodayBuyVol = tmptotal.todayHoldSaleNumber.ToString();
                        tmptotal.CanTradeVol = tmptotal.pingcangSaleNumber.ToString();
                        tmptotal.OpenPrice = tmptotal.openPriceSale;
                        tmptotal.HoldPrice = tmptotal.totalHoldSaleAdvPrice;
                        tmptotal.UsedMargin = tmptotal.useMarginSale;
                        tmptotal.BuySale = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                }
                // Recomputes the summary row after either path, so it includes the detail just
                // added or merged.
                updateIneHoldTotalInfo();
            }
            catch (Exception ex)
            {
                // Exceptions from lookups, parsing or arithmetic end up here and are only logged.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the summary row, the one whose code is baseChiCangTotal, by summing every other
        /// row. It creates the summary when the list has rows and none exists, and removes it once
        /// it is the only row left. Exceptions are logged and swallowed.
        /// </summary>
        public void updateIneHoldTotalInfo()
        {
            try
            {
                // If more than one row carries the summary code, only the first found is updated;
                // every row with that code is left out of the sums.
                HoldInfoInner total = BaseLib.GlobalValues.ChiCangDataListIne.FirstOrDefault(p => p.code == BaseLib.GlobalConstants.baseChiCangTotal);
                if (total != null)
                {
                    // A count above 1 means at least one other row sits beside the summary, so
                    // there is something to sum.
                    if (BaseLib.GlobalValues.ChiCangDataListIne.Count > 1)
                    {
                        int totalHoldBuyNumber = 0;
                        int totalHoldSaleNumber = 0;
                        int todayHoldBuyNumber = 0;
                        int todayHoldSaleNumber = 0;
                        int pingcangBuyNumber = 0;
                        int pingcangSaleNumber = 0;
                        decimal holdProfitMarketBuy = 0;
                        decimal holdProfitMarketSale = 0;
                        decimal useMarginBuy = 0;
                        decimal useMarginSale = 0;
                        // Sums volumes and the closable volume as ints. Profit and margin strings
                        // are converted with Decimal() and added as decimals.
                        for (int i = 0; i < BaseLib.GlobalValues.ChiCangDataListIne.Count; i++)
                        {
                            if (BaseLib.GlobalValues.ChiCangDataListIne[i].code != BaseLib.GlobalConstants.baseChiCangTotal)
                            {
                                totalHoldBuyNumber += BaseLib.GlobalValues.ChiCangDataListIne[i].totalHoldBuyNumber;
                                totalHoldSaleNumber += BaseLib.GlobalValues.ChiCangDataListIne[i].totalHoldSaleNumber;
                                todayHoldBuyNumber += BaseLib.GlobalValues.ChiCangDataListIne[i].todayHoldBuyNumber;
                                todayHoldSaleNumber += BaseLib.GlobalValues.ChiCangDataListIne[i].todayHoldSaleNumber;
                                pingcangBuyNumber += BaseLib.GlobalValues.ChiCangDataListIne[i].pingcangBuyNumber;
                                pingcangSaleNumber += BaseLib.GlobalValues.ChiCangDataListIne[i].pingcangSaleNumber;
                                // holdProfitMarketBuy and holdProfitMarketSale are not set by the
                                // merge method; they are summed from whatever values the rows
                                // hold.
                                holdProfitMarketBuy += BaseLib.GlobalValues.ChiCangDataListIne[i].holdProfitMarketBuy.Decimal();
                                holdProfitMarketSale += BaseLib.GlobalValues.ChiCangDataListIne[i].holdProfitMarketSale.Decimal();
                                useMarginBuy += BaseLib.GlobalValues.ChiCangDataListIne[i].useMarginBuy.Decimal();
                                useMarginSale += BaseLib.GlobalValues.ChiCangDataListIne[i].useMarginSale.Decimal();
                            }
                        }
                        // The totals overwrite the summary fields instead of adding to them, so
                        // calling this again gives the same result for an unchanged list.
                        total.totalHoldBuyNumber = totalHoldBuyNumber;
                        total.totalHoldSaleNumber = totalHoldSaleNumber;
                        total.todayHoldBuyNumber = todayHoldBuyNumber;
                        total.todayHoldSaleNumber = todayHoldSaleNumber;
                        total.pingcangBuyNumber = pingcangBuyNumber;
                        total.pingcangSaleNumber = pingcangSaleNumber;
                        // Decimal sums are stored through plain ToString with no rounding.
                        // Example: margins "120.50" and "80.25" give "200.75".
                        total.holdProfitMarketBuy = holdProfitMarketBuy.ToString();
                        total.holdProfitMarketSale = holdProfitMarketSale.ToString();
                        total.useMarginBuy = useMarginBuy.ToString();
                        total.useMarginSale = useMarginSale.ToString();

                    }
                    else
                    {
                        // Only the summary row is left, so it is removed, again through
                        // main.Invoke under the list lock.
                        main.Invoke(new Action(() =>
                        {
                            lock (BaseLib.GlobalValues.ChiCangDataListIne)
                            {
                                BaseLib.GlobalValues.ChiCangDataListIne.Remove(total);
                            }
                        }));
                    }
                }
                else if (BaseLib.GlobalValues.ChiCangDataListIne.Count > 0)//新增合计数据
                {
                    // No summary exists yet and the list has at least one row, so a summary is
                    // built with the same sums as the update branch.
                    total = new HoldInfoInner();
                    total.code = GlobalConstants.baseChiCangTotal;
                    int totalHoldBuyNumber = 0;
                    int totalHoldSaleNumber = 0;
                    int todayHoldBuyNumber = 0;
                    int todayHoldSaleNumber = 0;
                    int pingcangBuyNumber = 0;
                    int pingcangSaleNumber = 0;
                    decimal holdProfitMarketBuy = 0;
                    decimal holdProfitMarketSale = 0;
                    decimal useMarginBuy = 0;
                    decimal useMarginSale = 0;
                    // The summary is not in the list yet, but the code check still skips any row
                    // that carries the summary code.
                    for (int i = 0; i < BaseLib.GlobalValues.ChiCangDataListIne.Count; i++)
                    {
                        if (BaseLib.GlobalValues.ChiCangDataListIne[i].code != BaseLib.GlobalConstants.baseChiCangTotal)
                        {
                            totalHoldBuyNumber += BaseLib.GlobalValues.ChiCangDataListIne[i].totalHoldBuyNumber;
                            totalHoldSaleNumber += BaseLib.GlobalValues.ChiCangDataListIne[i].totalHoldSaleNumber;
                            todayHoldBuyNumber += BaseLib.GlobalValues.ChiCangDataListIne[i].todayHoldBuyNumber;
                            todayHoldSaleNumber += BaseLib.GlobalValues.ChiCangDataListIne[i].todayHoldSaleNumber;
                            pingcangBuyNumber += BaseLib.GlobalValues.ChiCangDataListIne[i].pingcangBuyNumber;
                            pingcangSaleNumber += BaseLib.GlobalValues.ChiCangDataListIne[i].pingcangSaleNumber;
                            holdProfitMarketBuy += BaseLib.GlobalValues.ChiCangDataListIne[i].holdProfitMarketBuy.Decimal();
                            holdProfitMarketSale += BaseLib.GlobalValues.ChiCangDataListIne[i].holdProfitMarketSale.Decimal();
                            useMarginBuy += BaseLib.GlobalValues.ChiCangDataListIne[i].useMarginBuy.Decimal();
                            useMarginSale += BaseLib.GlobalValues.ChiCangDataListIne[i].useMarginSale.Decimal();
                        }
                    }
                    total.totalHoldBuyNumber = totalHoldBuyNumber;
                    total.totalHoldSaleNumber = totalHoldSaleNumber;
                    total.todayHoldBuyNumber = todayHoldBuyNumber;
                    total.todayHoldSaleNumber = todayHoldSaleNumber;
                    total.pingcangBuyNumber = pingcangBuyNumber;
                    total.pingcangSaleNumber = pingcangSaleNumber;
                    total.holdProfitMarketBuy = holdProfitMarketBuy.ToString();
                    total.holdProfitMarketSale = holdProfitMarketSale.ToString();
                    total.useMarginBuy = useMarginBuy.ToString();
                    total.useMarginSale = useMarginSale.ToString();

                    // The summary joins the list only after all its fields are set, through the
                    // same Invoke-and-lock path used for other adds.
                    main.Invoke(new Action(() =>
                    {
                        lock (BaseLib.GlobalValues.ChiCangDataListIne)
                        {
                            BaseLib.GlobalValues.ChiCangDataListIne.Add(total);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // Failures while summing or converting are logged, and the summary keeps whatever
                // values it had before.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
