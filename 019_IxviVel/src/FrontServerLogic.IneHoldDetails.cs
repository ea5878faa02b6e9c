/*
 * Merges position report rows into the shared list GlobalValues.ChiCangDataListIne and keeps a
 * summary entry in that list up to date. Entries are keyed by contract code alone, or by code and
 * direction when GlobalValues.isInnerHoldTwoRecordFlag is set. A row with no matching entry builds
 * a new HoldInfoInner, which is handed to addChicangTotalDataIne through main.Invoke. A matching
 * row folds its volume into the entry, averages its prices weighted by volume and adds its margin.
 * After each row, updateIneHoldTotalInfo rebuilds the entry whose code is
 * GlobalConstants.baseChiCangTotal from the sums of all other entries, or removes it once it is
 * the only entry left.
 */
using BaseLib;
using BaseLib.Bean;
using System;
using System.Collections.Generic;
using System.Linq;
using CommonClassLib;

namespace IxviVel
{
    public partial class FrontServerLogic
    {

        #region 增加新的持仓信息

        /// <summary>
        /// Folds one report row, tmpInfo, into the matching list entry. heyueTmpInfo is contract
        /// metadata and may be null. dotLen is the number of decimals used to round prices for
        /// display. Each price is kept twice: unrounded in the *Act fields, which later averaging
        /// uses, and as a rounded string in the matching display field.
        /// </summary>
        public void addHoldDetailDataIneByHoldDetailResponseInfo(HoldDetailResponseInfo tmpInfo, UseContract heyueTmpInfo, int dotLen)
        {
            try
            {
                // The lookup key must match how entries are built. In two-record mode the buy and
                // sell sides of one code are separate entries. Otherwise a code has one entry
                // whatever the row's direction.
                HoldInfoInner tmptotal = null;
                //是否双向持仓记录
                if (GlobalValues.isInnerHoldTwoRecordFlag)
                {
                    //查询 总合约未加入持仓记录，总表内盘持仓记录
                    tmptotal = GlobalValues.ChiCangDataListIne.FirstOrDefault(p => p.code == tmpInfo.FCode && p.buySale == GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect)));
                }
                else
                {
                    //查询 总合约未加入持仓记录，总表内盘持仓记录
                    tmptotal = GlobalValues.ChiCangDataListIne.FirstOrDefault(p => p.code == tmpInfo.FCode);
                }
                // No entry exists yet, so the new one takes its values straight from this row and
                // needs no averaging.
                if (tmptotal == null)
                {
                    tmptotal = new HoldInfoInner();
                    tmptotal.code = tmpInfo.FCode;
                    tmptotal.accountNo = tmpInfo.FAccount;
                    // With contract metadata, name and currencyName come from the stock lookup by
                    // code and exchange, while currencyNo comes from the contract. The two
                    // currency fields can therefore come from different sources.
                    if (heyueTmpInfo != null)
                    {
                        StockInfo tmpStockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(tmpInfo.FCode, tmpInfo.FExchangeNo);
                        tmptotal.name = tmpStockInfo.name;
                        tmptotal.currencyName = tmpStockInfo.currencyNo;
                        tmptotal.currencyNo = heyueTmpInfo.CommodityFCurrencyNo;
                        tmptotal.codeType = getHeYueTypeName(heyueTmpInfo.FCommodityType);
                    }
                    else
                    {
                        // Without contract metadata, name stays unset and both currency fields
                        // take the report's FCurrencyNo.
                        tmptotal.currencyName = tmpInfo.FCurrencyNo;
                        tmptotal.currencyNo = tmpInfo.FCurrencyNo;
                    }
                    tmptotal.jiaoyisuo_code = tmpInfo.FExchangeNo;
                    tmptotal.holdType = getHoldTypeByCode(tmpInfo.FHoldType);
                    // Only rows on this exchange keep the hold type reported by the server; every
                    // other exchange is treated as today's position. The exchange is read from
                    // the contract when present and from the report when the contract is null.
                    if ((heyueTmpInfo != null ? heyueTmpInfo.FExchangeNo : tmpInfo.FExchangeNo) != "NY-INE")
                    {
                        tmptotal.holdType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
                    }
                    tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));
                    tmptotal.dotLen = dotLen;
                    // Profit starts at zero here and this method never changes it.
                    tmptotal.holdProfit = 0m;

                    //多头
                    if (tmptotal.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        // The whole reported volume starts out as the closable volume
                        // (pingcangBuyNumber). totalHoldBuyAdvPriceAct stores the report's
                        // FForciblyClosePrice, and openPriceBuyAct stores FHoldPrice.
                        tmptotal.totalHoldBuyNumber = tmpInfo.FHoldVol;
                        tmptotal.totalHoldBuyAdvPriceAct = tmpInfo.FForciblyClosePrice;
                        tmptotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldBuyAdvPriceAct, tmptotal.dotLen) + "";
                        tmptotal.pingcangBuyNumber = tmptotal.totalHoldBuyNumber;

                        tmptotal.openPriceBuyAct = tmpInfo.FHoldPrice;
                        tmptotal.openPriceBuy = GlobalFunctions.ChinaRound(tmptotal.openPriceBuyAct, tmptotal.dotLen) + "";

                        // Today rows only add to todayHoldBuyNumber. Yesterday rows also get their
                        // own volume, price and margin fields. The total* fields hold today plus
                        // yesterday in both cases.
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)                      //今仓
                        {
                            tmptotal.todayHoldBuyNumber = tmptotal.totalHoldBuyNumber;
                        }
                        else                                    //昨仓
                        {
                            tmptotal.totalHoldBuyNumberYestoday = tmptotal.totalHoldBuyNumber;
                            tmptotal.openPriceBuyActYestoday = tmpInfo.FHoldPrice;
                            tmptotal.totalHoldBuyAdvPriceActYestoday = tmpInfo.FForciblyClosePrice;

                            tmptotal.useMarginBuyYestoday = tmpInfo.holdMargin;
                        }
                        // Margin is stored only as a string rounded to GlobalValues.moneyDotLen.
                        // Later rows parse this string back to add to it.
                        tmptotal.useMarginBuy = GlobalFunctions.ChinaRound(tmpInfo.holdMargin, GlobalValues.moneyDotLen) + "";
                    }
                    //空头
                    else if (tmptotal.buySale == GlobalConstants.Hold_Direct_Sale)
                    {
                        // Mirrors the buy branch on the sell-side fields.
                        tmptotal.totalHoldSaleNumber = tmpInfo.FHoldVol;
                        tmptotal.totalHoldSaleAdvPriceAct = tmpInfo.FForciblyClosePrice;
                        tmptotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldSaleAdvPriceAct, tmptotal.dotLen) + "";
                        tmptotal.pingcangSaleNumber = tmptotal.totalHoldSaleNumber;

                        tmptotal.openPriceSaleAct = tmpInfo.FHoldPrice;
                        tmptotal.openPriceSale = GlobalFunctions.ChinaRound(tmptotal.openPriceSaleAct, tmptotal.dotLen) + "";

                        // Same today or yesterday split as the buy side: yesterday rows keep
                        // separate volume, price and margin.
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)                      //今仓
                        {
                            tmptotal.todayHoldSaleNumber = tmptotal.totalHoldSaleNumber;
                        }
                        else                                    //昨仓
                        {
                            tmptotal.totalHoldSaleNumberYestoday = tmptotal.totalHoldSaleNumber;
                            tmptotal.openPriceSaleActYestoday = tmpInfo.FHoldPrice;
                            tmptotal.totalHoldSaleAdvPriceActYestoday = tmpInfo.FForciblyClosePrice;

                            tmptotal.useMarginSaleYestoday = tmpInfo.holdMargin;
                        }
                        tmptotal.useMarginSale = GlobalFunctions.ChinaRound(tmpInfo.holdMargin, GlobalValues.moneyDotLen) + "";
                    }

                    //此处添加到持仓对象的视图对象
                    main.Invoke(new Action(() =>
                    {
                        addChicangTotalDataIne(tmptotal);
                    }));
                }
                else
                {
                    // An existing entry takes holdType and buySale from the newest row. In
                    // single-record mode, the branch below follows this row's direction even if
                    // the entry was built from the other side.
                    tmptotal.holdType = getHoldTypeByCode(tmpInfo.FHoldType);
                    if ((heyueTmpInfo != null ? heyueTmpInfo.FExchangeNo : tmpInfo.FExchangeNo) != "NY-INE")
                    {
                        tmptotal.holdType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
                    }
                    tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));
                    //多头
                    if (tmptotal.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)                      //今仓
                        {
                            // The volume-weighted average must be computed before the volume is
                            // increased, because the old volume is the weight. Example: 2 lots
                            // held at 100 plus a row of 3 lots at 110 gives (2*100 + 3*110) /
                            // (2+3) = 530/5 = 106, then the volume becomes 5.
                            tmptotal.totalHoldBuyAdvPriceAct = (tmptotal.totalHoldBuyAdvPriceAct * tmptotal.totalHoldBuyNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceBuyAct = (tmptotal.openPriceBuyAct * tmptotal.totalHoldBuyNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldBuyNumber += tmpInfo.FHoldVol;

                            tmptotal.todayHoldBuyNumber += tmpInfo.FHoldVol;

                        }
                        else                                    //昨仓
                        {
                            // A yesterday row is averaged twice. First into the yesterday-only
                            // fields, using the yesterday volume as weight. Then into the overall
                            // fields, using the overall volume. This keeps the overall fields
                            // covering today and yesterday together.
                            tmptotal.totalHoldBuyAdvPriceActYestoday = (tmptotal.totalHoldBuyAdvPriceActYestoday * tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.openPriceBuyActYestoday = (tmptotal.openPriceBuyActYestoday * tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldVol);
                            // Only the yesterday margin is summed here. The overall margin string
                            // is updated after the branch for both hold types.
                            tmptotal.useMarginBuyYestoday = tmptotal.useMarginBuyYestoday + tmpInfo.holdMargin;
                            tmptotal.totalHoldBuyNumberYestoday += tmpInfo.FHoldVol;


                            tmptotal.totalHoldBuyAdvPriceAct = (tmptotal.totalHoldBuyAdvPriceAct * tmptotal.totalHoldBuyNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceBuyAct = (tmptotal.openPriceBuyAct * tmptotal.totalHoldBuyNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldBuyNumber += tmpInfo.FHoldVol;
                        }

                        // The display strings are rebuilt from the unrounded values, so rounding
                        // error does not build up across rows. The margin, by contrast, is stored
                        // only as a rounded string, so each row's rounding carries into the next.
                        tmptotal.useMarginBuy = GlobalFunctions.ChinaRound((GlobalFunctions.PaseDecimal(tmptotal.useMarginBuy)) + tmpInfo.holdMargin, GlobalValues.moneyDotLen) + "";
                        tmptotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldBuyAdvPriceAct, tmptotal.dotLen) + "";
                        tmptotal.openPriceBuy = GlobalFunctions.ChinaRound(tmptotal.openPriceBuyAct, tmptotal.dotLen) + "";

                        // The closable volume is reset to the new total rather than increased, so
                        // any earlier difference between the two is lost.
                        tmptotal.pingcangBuyNumber = tmptotal.totalHoldBuyNumber;
                    }
                    else if (tmptotal.buySale == GlobalConstants.Hold_Direct_Sale)
                    {
                        // Sell-side counterpart of the buy averaging: old volume weights the old
                        // price, the row's volume weights its price, and the volume is increased
                        // afterwards.
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)                      //今仓
                        {
                            tmptotal.totalHoldSaleAdvPriceAct = (tmptotal.totalHoldSaleAdvPriceAct * tmptotal.totalHoldSaleNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceSaleAct = (tmptotal.openPriceSaleAct * tmptotal.totalHoldSaleNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldSaleNumber += tmpInfo.FHoldVol;
                            tmptotal.todayHoldSaleNumber += tmpInfo.FHoldVol;
                        }
                        else                                    //昨仓
                        {
                            // Yesterday sell rows are averaged first into the yesterday-only
                            // fields and then into the overall sell fields, as on the buy side.
                            tmptotal.totalHoldSaleAdvPriceActYestoday = (tmptotal.totalHoldSaleAdvPriceActYestoday * tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.openPriceSaleActYestoday = (tmptotal.openPriceSaleActYestoday * tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.useMarginSaleYestoday = tmptotal.useMarginSaleYestoday + tmpInfo.holdMargin;
                            tmptotal.totalHoldSaleNumberYestoday += tmpInfo.FHoldVol;

                            tmptotal.totalHoldSaleAdvPriceAct = (tmptotal.totalHoldSaleAdvPriceAct * tmptotal.totalHoldSaleNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceSaleAct = (tmptotal.openPriceSaleAct * tmptotal.totalHoldSaleNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldSaleNumber += tmpInfo.FHoldVol;
                        }

                        // Rounded display strings are rebuilt from the updated unrounded sell
                        // values, and margin is re-parsed, added and re-rounded.
                        tmptotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldSaleAdvPriceAct, tmptotal.dotLen) + "";
                        tmptotal.openPriceSale = GlobalFunctions.ChinaRound(tmptotal.openPriceSaleAct, tmptotal.dotLen) + "";
                        tmptotal.useMarginSale = GlobalFunctions.ChinaRound((GlobalFunctions.PaseDecimal(tmptotal.useMarginSale)) + tmpInfo.holdMargin, GlobalValues.moneyDotLen) + "";

                        tmptotal.pingcangSaleNumber = tmptotal.totalHoldSaleNumber;
                    }
                }

                // The summary is refreshed after every row, whether it created an entry or updated
                // one.
                updateIneHoldTotalInfo();
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed. Fields already assigned on the entry
                // before the failure keep their new values.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the summary entry, identified by code GlobalConstants.baseChiCangTotal, from
        /// every other entry in the list. The summary's fields are overwritten, not added to, so
        /// calling this repeatedly gives the same result for the same list. Profit and margin are
        /// summed without rounding and stored as strings.
        /// </summary>
        public void updateIneHoldTotalInfo()
        {
            //此处添加到持仓对象的视图对象
            try
            {
                // Only the first entry carrying the summary code is treated as the summary.
                HoldInfoInner total = GlobalValues.ChiCangDataListIne.FirstOrDefault(p => p.code == GlobalConstants.baseChiCangTotal);
                if (total != null)
                {
                    // More than one entry means there is at least one non-summary entry to sum.
                    // Otherwise only the summary remains and it is removed below.
                    if (GlobalValues.ChiCangDataListIne.Count > 1)
                    {
                        int totalHoldBuyNumber = 0,
                            totalHoldSaleVol = 0,
                                    todayHoldBuyNumber = 0,
                                    todayHoldSaleVol = 0,
                                    pingcangBuyNumber = 0,
                                    pingcangSaleAmount = 0;

                        decimal holdProfitMarketBuy = 0,
                            holdProfitMarketSale = 0,
                            useMarginBuy = 0,
                            useMarginSale = 0;
                        for (int i = 0; i < GlobalValues.ChiCangDataListIne.Count; i++)
                        {
                            // The summary is skipped so that its own old totals are not added into
                            // the new ones.
                            if (GlobalValues.ChiCangDataListIne[i].code != GlobalConstants.baseChiCangTotal)
                            {
                                totalHoldBuyNumber += GlobalValues.ChiCangDataListIne[i].totalHoldBuyNumber;
                                totalHoldSaleVol += GlobalValues.ChiCangDataListIne[i].totalHoldSaleNumber;
                                todayHoldBuyNumber += GlobalValues.ChiCangDataListIne[i].todayHoldBuyNumber;
                                todayHoldSaleVol += GlobalValues.ChiCangDataListIne[i].todayHoldSaleNumber;
                                pingcangBuyNumber += GlobalValues.ChiCangDataListIne[i].pingcangBuyNumber;
                                pingcangSaleAmount += GlobalValues.ChiCangDataListIne[i].pingcangSaleNumber;

                                // Profit and margin are stored as strings on each entry, so
                                // .Decimal() converts them before they are summed.
                                holdProfitMarketBuy += GlobalValues.ChiCangDataListIne[i].holdProfitMarketBuy.Decimal();
                                holdProfitMarketSale += GlobalValues.ChiCangDataListIne[i].holdProfitMarketSale.Decimal();
                                useMarginBuy += GlobalValues.ChiCangDataListIne[i].useMarginBuy.Decimal();
                                useMarginSale += GlobalValues.ChiCangDataListIne[i].useMarginSale.Decimal();

                            }
                        }
                        // The existing summary is updated in place on the calling thread, without
                        // main.Invoke or the lock.
                        total.totalHoldBuyNumber = totalHoldBuyNumber;
                        total.totalHoldSaleNumber = totalHoldSaleVol;
                        total.todayHoldBuyNumber = todayHoldBuyNumber;
                        total.todayHoldSaleNumber = todayHoldSaleVol;
                        total.pingcangBuyNumber = pingcangBuyNumber;
                        total.pingcangSaleNumber = pingcangSaleAmount;
                        total.holdProfitMarketBuy = holdProfitMarketBuy + "";
                        total.holdProfitMarketSale = holdProfitMarketSale + "";
                        total.useMarginBuy = useMarginBuy + "";
                        total.useMarginSale = useMarginSale + "";
                    }
                    else
                    {
                        // Once only the summary remains, it is removed under the list lock inside
                        // main.Invoke, so the list can become empty.
                        main.Invoke(new Action(() =>
                        {
                            lock (GlobalValues.ChiCangDataListIne)
                            {
                                GlobalValues.ChiCangDataListIne.Remove(total);
                            }
                        }));
                    }
                }
                else if (GlobalValues.ChiCangDataListIne.Count > 0)
                {
                    total = new HoldInfoInner();
                    total.code = GlobalConstants.baseChiCangTotal;
                    //此持仓对象为空则创建持仓对象
                    int totalHoldBuyNumber = 0,
                        totalHoldSaleVol = 0,
                                todayHoldBuyNumber = 0,
                                todayHoldSaleVol = 0,
                                pingcangBuyNumber = 0,
                                pingcangSaleAmount = 0;

                    decimal holdProfitMarketBuy = 0,
                            holdProfitMarketSale = 0,
                            useMarginBuy = 0,
                            useMarginSale = 0;


                    // Same summing as above. It runs before the new summary is added, so the loop
                    // cannot see it.
                    for (int i = 0; i < GlobalValues.ChiCangDataListIne.Count; i++)
                    {
                        if (GlobalValues.ChiCangDataListIne[i].code != GlobalConstants.baseChiCangTotal)
                        {
                            totalHoldBuyNumber += GlobalValues.ChiCangDataListIne[i].totalHoldBuyNumber;
                            totalHoldSaleVol += GlobalValues.ChiCangDataListIne[i].totalHoldSaleNumber;
                            todayHoldBuyNumber += GlobalValues.ChiCangDataListIne[i].todayHoldBuyNumber;
                            todayHoldSaleVol += GlobalValues.ChiCangDataListIne[i].todayHoldSaleNumber;
                            pingcangBuyNumber += GlobalValues.ChiCangDataListIne[i].pingcangBuyNumber;
                            pingcangSaleAmount += GlobalValues.ChiCangDataListIne[i].pingcangSaleNumber;

                            holdProfitMarketBuy += GlobalValues.ChiCangDataListIne[i].holdProfitMarketBuy.Decimal();
                            holdProfitMarketSale += GlobalValues.ChiCangDataListIne[i].holdProfitMarketSale.Decimal();
                            useMarginBuy += GlobalValues.ChiCangDataListIne[i].useMarginBuy.Decimal();
                            useMarginSale += GlobalValues.ChiCangDataListIne[i].useMarginSale.Decimal();
                        }
                    }
                    total.totalHoldBuyNumber = totalHoldBuyNumber;
                    total.totalHoldSaleNumber = totalHoldSaleVol;
                    total.todayHoldBuyNumber = todayHoldBuyNumber;
                    total.todayHoldSaleNumber = todayHoldSaleVol;
                    total.pingcangBuyNumber = pingcangBuyNumber;
                    total.pingcangSaleNumber = pingcangSaleAmount;
                    total.holdProfitMarketBuy = holdProfitMarketBuy + "";
                    total.holdProfitMarketSale = holdProfitMarketSale + "";
                    total.useMarginBuy = useMarginBuy + "";
                    total.useMarginSale = useMarginSale + "";

                    // The new summary is added at the end of the list, under the list lock inside
                    // main.Invoke. The summing above ran outside that lock.
                    main.Invoke(new Action(() =>
                    {
                        lock (GlobalValues.ChiCangDataListIne)
                        {
                            GlobalValues.ChiCangDataListIne.Add(total);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed. The summary keeps whatever values it held
                // before the failure.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
