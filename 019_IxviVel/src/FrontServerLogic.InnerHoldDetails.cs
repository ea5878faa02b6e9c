/*
 * Keeps futures position rows in the shared hold lists current as hold-detail replies arrive. For
 * ChiCangDataCNList, addHoldDetailDataInnerByHoldDetailResponseInfo either creates a row for the
 * reply's code or blends the reply into the existing row with volume-weighted averages. It then
 * calls updateInnerHoldTotalInfo to refresh the summary row, whose code is baseChiCangTotal and
 * which sits after the detail rows. updateHoldTotalByHoldDetailInfo and addChicangTotalData serve
 * ChiCangDataList, chicangTotalList and TradeDataManager.Futures.HoldTotalList, placing a new
 * total next to rows of the same code. Adds and removals on ChiCangDataCNList go through
 * main.Invoke; changes to the other lists lock that list.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Linq;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Folds one hold-detail reply into ChiCangDataCNList. A matching row gets the reply's
        /// volume and prices merged in; with no match, a row is built from the reply alone and
        /// inserted. dotLen sets the rounding of prices, and GlobalValues.moneyDotLen sets the
        /// rounding of margin. The summary row is recomputed at the end in both cases.
        /// </summary>
        public void addHoldDetailDataInnerByHoldDetailResponseInfo(HoldDetailResponseInfo tmpInfo, UseContract heyueTmpInfo, int dotLen)
        {
            try
            {
                HoldInfoInner tmptotal = null;
                // With isInnerHoldTwoRecordFlag set, buy and sale of one code are separate rows,
                // matched on code and the direction decoded from FDirect. Otherwise one row per
                // code holds both sides.
                if (GlobalValues.isInnerHoldTwoRecordFlag)
                {
                    tmptotal = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => (p.code == tmpInfo.FCode && p.buySale == GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect))));
                }
                else
                {
                    tmptotal = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => (p.code == tmpInfo.FCode));//交易所相同的标准，不管买卖方向，只要有代码就可以
                }
                // No row yet for this code (and direction), so the reply alone fills a new row.
                if (tmptotal == null)
                {
                    tmptotal = new HoldInfoInner();//代表合计。
                    tmptotal.code = tmpInfo.FCode;
                    tmptotal.accountNo = tmpInfo.FAccount;
                    // With contract info, the name and currencyName come from the stock lookup by
                    // code and exchange, and currencyNo comes from the contract. Without it, both
                    // currency fields take the reply's FCurrencyNo.
                    if (heyueTmpInfo != null)
                    {
                        var stk1 = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(tmpInfo.FCode, tmpInfo.FExchangeNo);
                        tmptotal.name = stk1.name;
                        tmptotal.currencyName = stk1.currencyNo;
                        tmptotal.currencyNo = heyueTmpInfo.CommodityFCurrencyNo;
                        tmptotal.codeType = getHeYueTypeName(heyueTmpInfo.FCommodityType);
                    }
                    else
                    {
                        tmptotal.currencyName = tmpInfo.FCurrencyNo;
                        tmptotal.currencyNo = tmpInfo.FCurrencyNo;
                    }
                    tmptotal.jiaoyisuo_code = tmpInfo.FExchangeNo;
                    // The hold type decoded from the reply survives only for SHFE. Every other
                    // exchange is forced to today's hold just below, so the yesterday fields are
                    // filled only for SHFE positions.
                    tmptotal.holdType = getHoldTypeByCode(tmpInfo.FHoldType);
                    // Without contract info the reply's own exchange decides.
                    if ((heyueTmpInfo != null ? heyueTmpInfo.FExchangeNo : tmpInfo.FExchangeNo) != "SHFE")
                    {
                        tmptotal.holdType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;//不是上海 都是今仓
                    }
                    tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));
                    tmptotal.dotLen = dotLen;

                    // A new row starts with zero hold profit. Every price is stored twice: the
                    // exact value in the field ending in Act, and a string rounded to dotLen for
                    // display.
                    tmptotal.holdProfit = 0;                   
                    // Buy side: both the total and the closable count start at the reply's volume.
                    // The forced-close price feeds the AdvPrice fields, and the hold price feeds
                    // the open price.
                    if (tmptotal.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        //合计
                        tmptotal.totalHoldBuyNumber = tmpInfo.FHoldVol;
                        tmptotal.totalHoldBuyAdvPriceAct = tmpInfo.FForciblyClosePrice;
                        tmptotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldBuyAdvPriceAct, tmptotal.dotLen).ToString();
                        //可平
                        tmptotal.pingcangBuyNumber = tmpInfo.FHoldVol;
                        tmptotal.openPriceBuyAct = tmpInfo.FHoldPrice;
                        tmptotal.openPriceBuy = GlobalFunctions.ChinaRound(tmptotal.openPriceBuyAct, tmptotal.dotLen).ToString();
                        // A today's hold counts the volume as today's. Otherwise the yesterday
                        // count, prices and margin copy the reply, so the yesterday fields can
                        // later be blended on their own.
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            //今仓
                            tmptotal.todayHoldBuyNumber = tmptotal.totalHoldBuyNumber;
                        }
                        else
                        {
                            //昨
                            tmptotal.totalHoldBuyNumberYestoday = tmptotal.totalHoldBuyNumber;
                            tmptotal.openPriceBuyActYestoday = tmpInfo.FHoldPrice;
                            tmptotal.totalHoldBuyAdvPriceActYestoday = tmpInfo.FForciblyClosePrice;
                            tmptotal.useMarginBuyYestoday = tmpInfo.holdMargin;
                        }
                        // Margin is stored as a string rounded to moneyDotLen on both the today
                        // and the yesterday path.
                        tmptotal.useMarginBuy = GlobalFunctions.ChinaRound(tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                    }
                    else if (tmptotal.buySale == GlobalConstants.Hold_Direct_Sale)
                    {
                        //合计
                        tmptotal.totalHoldSaleNumber = tmpInfo.FHoldVol;
                        // Sale side, mirroring the buy side field for field with the Sale fields.
                        tmptotal.totalHoldSaleAdvPriceAct = tmpInfo.FForciblyClosePrice;
                        tmptotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldSaleAdvPriceAct, tmptotal.dotLen).ToString();
                        //可平
                        tmptotal.pingcangSaleNumber = tmpInfo.FHoldVol;
                        tmptotal.openPriceSaleAct = tmpInfo.FHoldPrice;
                        tmptotal.openPriceSale = GlobalFunctions.ChinaRound(tmptotal.openPriceSaleAct, tmptotal.dotLen).ToString();
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            //今仓
                            tmptotal.todayHoldSaleNumber = tmptotal.totalHoldSaleNumber;
                        }
                        else
                        {
                            //昨仓
                            tmptotal.totalHoldSaleNumberYestoday = tmptotal.totalHoldSaleNumber;
                            tmptotal.openPriceSaleActYestoday = tmpInfo.FHoldPrice;
                            tmptotal.totalHoldSaleAdvPriceActYestoday = tmpInfo.FForciblyClosePrice;
                            tmptotal.useMarginSaleYestoday = tmpInfo.holdMargin;
                        }
                        tmptotal.useMarginSale = GlobalFunctions.ChinaRound(tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                    }
                    // The finished row is inserted at the front of ChiCangDataCNList through
                    // main.Invoke, as every add to that list in this file is.
                    main.Invoke(new Action(() =>
                    {
                        addChicangTotalDataInner(tmptotal);
                    }));
                }
                else
                {
                    // The existing row's holdType and buySale are reset from this reply before the
                    // side is chosen. In one-row-per-code mode the row then takes this reply's
                    // direction, and the reply is merged into that side's fields.
                    tmptotal.holdType = getHoldTypeByCode(tmpInfo.FHoldType);
                    if ((heyueTmpInfo != null ? heyueTmpInfo.FExchangeNo : tmpInfo.FExchangeNo) != "SHFE")
                    {
                        tmptotal.holdType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;//不是上海 都是今仓
                    }
                    tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));

                    if (tmptotal.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            // Volume-weighted blend done before the count grows. For example, a
                            // row with 2 lots at open price 100 and a reply of 3 lots at 110 gives
                            // (100*2 + 110*3) / 5 = 106, and the count becomes 5.
                            tmptotal.totalHoldBuyAdvPriceAct = ((tmptotal.totalHoldBuyAdvPriceAct * tmptotal.totalHoldBuyNumber) + (tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol)) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceBuyAct = ((tmptotal.openPriceBuyAct * tmptotal.totalHoldBuyNumber) + (tmpInfo.FHoldPrice * tmpInfo.FHoldVol)) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldBuyNumber = tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol;
                            tmptotal.todayHoldBuyNumber = tmptotal.todayHoldBuyNumber + tmpInfo.FHoldVol;
                        }
                        else
                        {
                            //昨仓
                            tmptotal.totalHoldBuyAdvPriceActYestoday = ((tmptotal.totalHoldBuyAdvPriceActYestoday * tmptotal.totalHoldBuyNumberYestoday) + (tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol)) / (tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldVol);
                            // The yesterday averages are weighted by the yesterday count alone.
                            // When today's volume is also held, they can differ from the total
                            // averages blended just below.
                            tmptotal.openPriceBuyActYestoday = ((tmptotal.openPriceBuyActYestoday * tmptotal.totalHoldBuyNumberYestoday) + (tmpInfo.FHoldPrice * tmpInfo.FHoldVol)) / (tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.useMarginBuyYestoday = tmptotal.useMarginBuyYestoday + tmpInfo.holdMargin;
                            tmptotal.totalHoldBuyNumberYestoday = tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldVol;

                            //合计
                            tmptotal.totalHoldBuyAdvPriceAct = ((tmptotal.totalHoldBuyAdvPriceAct * tmptotal.totalHoldBuyNumber) + (tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol)) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            // Only this reply's volume is added to the running total, weighted
                            // by its own prices. The total count grows afterwards, on the next line.
                            tmptotal.openPriceBuyAct = ((tmptotal.openPriceBuyAct * tmptotal.totalHoldBuyNumber) + (tmpInfo.FHoldPrice * tmpInfo.FHoldVol)) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldBuyNumber = tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol;
                        }
                        // The margin string is parsed, increased by this reply's margin and
                        // rounded again. The display prices are rounded afresh from the exact Act
                        // values, so rounding does not build up across replies.
                        tmptotal.useMarginBuy = GlobalFunctions.ChinaRound(GlobalFunctions.PaseDecimal(tmptotal.useMarginBuy) + tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                        tmptotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldBuyAdvPriceAct, tmptotal.dotLen).ToString();
                        tmptotal.openPriceBuy = GlobalFunctions.ChinaRound(tmptotal.openPriceBuyAct, tmptotal.dotLen).ToString();
                        // The closable count always equals the total after a merge. The today path
                        // leaves the yesterday fields untouched.
                        tmptotal.pingcangBuyNumber = tmptotal.totalHoldBuyNumber;
                    }
                    else if (tmptotal.buySale == GlobalConstants.Hold_Direct_Sale)
                    {
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            // Same weighted blend as the buy side, on the sale fields.
                            tmptotal.totalHoldSaleAdvPriceAct = ((tmptotal.totalHoldSaleAdvPriceAct * tmptotal.totalHoldSaleNumber) + (tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol)) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceSaleAct = ((tmptotal.openPriceSaleAct * tmptotal.totalHoldSaleNumber) + (tmpInfo.FHoldPrice * tmpInfo.FHoldVol)) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldSaleNumber = tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol;
                            tmptotal.todayHoldSaleNumber = tmptotal.todayHoldSaleNumber + tmpInfo.FHoldVol;
                        }
                        else
                        {
                            //昨仓
                            tmptotal.totalHoldSaleAdvPriceActYestoday = ((tmptotal.totalHoldSaleAdvPriceActYestoday * tmptotal.totalHoldSaleNumberYestoday) + (tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol)) / (tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.openPriceSaleActYestoday = ((tmptotal.openPriceSaleActYestoday * tmptotal.totalHoldSaleNumberYestoday) + (tmpInfo.FHoldPrice * tmpInfo.FHoldVol)) / (tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.useMarginSaleYestoday = tmptotal.useMarginSaleYestoday + tmpInfo.holdMargin;
                            tmptotal.totalHoldSaleNumberYestoday = tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldVol;

                            //合计
                            tmptotal.totalHoldSaleAdvPriceAct = ((tmptotal.totalHoldSaleAdvPriceAct * tmptotal.totalHoldSaleNumber) + (tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol)) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            // Same blend as the buy side: only this reply's volume is added,
                            // before the total count grows.
                            tmptotal.openPriceSaleAct = ((tmptotal.openPriceSaleAct * tmptotal.totalHoldSaleNumber) + (tmpInfo.FHoldPrice * tmpInfo.FHoldVol)) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldSaleNumber = tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol;
                        }
                        tmptotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldSaleAdvPriceAct, tmptotal.dotLen).ToString();
                        tmptotal.openPriceSale = GlobalFunctions.ChinaRound(tmptotal.openPriceSaleAct, tmptotal.dotLen).ToString();
                        tmptotal.useMarginSale = GlobalFunctions.ChinaRound(GlobalFunctions.PaseDecimal(tmptotal.useMarginSale) + tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                        // Closable sale count follows the new total, as on the buy side.
                        tmptotal.pingcangSaleNumber = tmptotal.totalHoldSaleNumber;
                    }
                }
                // Runs after both the new-row and the merge path, so the summary row reflects this
                // reply's volume.
                updateInnerHoldTotalInfo();
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed. Control then skips the summary refresh for
                // this reply.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Keeps the summary row (code baseChiCangTotal) of ChiCangDataCNList in step with the
        /// detail rows. The default type 1 recounts the volume fields; any other type re-sums only
        /// the market hold profit strings. The row is created when absent and removed when nothing
        /// else is left.
        /// </summary>
        public void updateInnerHoldTotalInfo(int type = 1)
        {
            try
            {
                // Only the first row with the summary code is used as the summary.
                var total = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == GlobalConstants.baseChiCangTotal);
                if (total != null)
                {
                    // More than one row means at least one detail row exists besides the summary.
                    if (GlobalValues.ChiCangDataCNList.Count > 1)
                    {
                        // Profit path: the profit fields are strings, so each is parsed, summed as
                        // decimal and formatted back to moneyDotLen places.
                        if (type != 1)//1-是实时
                        {
                            decimal profitBuy = 0;
                            decimal profitSale = 0;
                            for (var i1 = 0; i1 < GlobalValues.ChiCangDataCNList.Count; i1++)
                            {
                                // The summary row itself is skipped so it is not counted into its
                                // own totals.
                                if (GlobalValues.ChiCangDataCNList[i1].code != GlobalConstants.baseChiCangTotal)
                                {
                                    profitBuy = profitBuy + GlobalFunctions.PaseDecimal(GlobalValues.ChiCangDataCNList[i1].holdProfitMarketBuy);
                                    profitSale = profitSale + GlobalFunctions.PaseDecimal(GlobalValues.ChiCangDataCNList[i1].holdProfitMarketSale);
                                }
                            }
                            total.holdProfitMarketBuy = GlobalFunctions.getFormatMoney(profitBuy.ToString(), GlobalValues.moneyDotLen);
                            total.holdProfitMarketSale = GlobalFunctions.getFormatMoney(profitSale.ToString(), GlobalValues.moneyDotLen);
                        }
                        else
                        {
                            // Volume path: six counts are summed over the detail rows and replace
                            // the summary's values. For example, a buy row of 2 lots (all today)
                            // and a sale row of 3 lots give holdBuy 2, todayBuy 2 and holdSale 3.
                            int holdBuy = 0;
                            int holdSale = 0;
                            int todayBuy = 0;
                            int todaySale = 0;
                            int closedBuy = 0;
                            int closedSale = 0;
                            for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                            {
                                if (GlobalValues.ChiCangDataCNList[i].code != GlobalConstants.baseChiCangTotal)
                                {
                                    holdBuy = holdBuy + GlobalValues.ChiCangDataCNList[i].totalHoldBuyNumber;
                                    holdSale = holdSale + GlobalValues.ChiCangDataCNList[i].totalHoldSaleNumber;
                                    todayBuy = todayBuy + GlobalValues.ChiCangDataCNList[i].todayHoldBuyNumber;
                                    todaySale = todaySale + GlobalValues.ChiCangDataCNList[i].todayHoldSaleNumber;
                                    closedBuy = closedBuy + GlobalValues.ChiCangDataCNList[i].pingcangBuyNumber;
                                    closedSale = closedSale + GlobalValues.ChiCangDataCNList[i].pingcangSaleNumber;
                                }
                            }
                            total.totalHoldBuyNumber = holdBuy;
                            total.totalHoldSaleNumber = holdSale;
                            total.todayHoldBuyNumber = todayBuy;
                            total.todayHoldSaleNumber = todaySale;
                            total.pingcangBuyNumber = closedBuy;
                            total.pingcangSaleNumber = closedSale;
                        }
                    }
                    else
                    {
                        //没有持仓，全清
                        main.Invoke(new Action(() =>
                        {
                            // Only the summary row is left, so it is removed through main.Invoke,
                            // under a lock on the list.
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                GlobalValues.ChiCangDataCNList.Remove(total);
                            }
                        }));


                    }
                }
                else
                {
                    // With no summary row yet, every row in the list is a detail row.
                    if (GlobalValues.ChiCangDataCNList.Count > 0)
                    {
                        // A newly built summary gets both the volume counts and the profit sums,
                        // whatever type was passed.
                        total = new HoldInfoInner();
                        total.code = GlobalConstants.baseChiCangTotal;
                        int holdBuy = 0;
                        int holdSale = 0;
                        int todayBuy = 0;
                        int todaySale = 0;
                        int closedBuy = 0;
                        int closedSale = 0;
                        decimal profitBuy = 0;
                        decimal profitSale = 0;
                        for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                        {
                            if (GlobalValues.ChiCangDataCNList[i].code != GlobalConstants.baseChiCangTotal)
                            {
                                holdBuy = holdBuy + GlobalValues.ChiCangDataCNList[i].totalHoldBuyNumber;
                                holdSale = holdSale + GlobalValues.ChiCangDataCNList[i].totalHoldSaleNumber;
                                todayBuy = todayBuy + GlobalValues.ChiCangDataCNList[i].todayHoldBuyNumber;
                                todaySale = todaySale + GlobalValues.ChiCangDataCNList[i].todayHoldSaleNumber;
                                closedBuy = closedBuy + GlobalValues.ChiCangDataCNList[i].pingcangBuyNumber;
                                closedSale = closedSale + GlobalValues.ChiCangDataCNList[i].pingcangSaleNumber;
                                profitBuy = profitBuy + GlobalFunctions.PaseDecimal(GlobalValues.ChiCangDataCNList[i].holdProfitMarketBuy);
                                profitSale = profitSale + GlobalFunctions.PaseDecimal(GlobalValues.ChiCangDataCNList[i].holdProfitMarketSale);
                            }
                        }
                        total.totalHoldBuyNumber = holdBuy;
                        total.totalHoldSaleNumber = holdSale;
                        total.todayHoldBuyNumber = todayBuy;
                        total.todayHoldSaleNumber = todaySale;
                        total.pingcangBuyNumber = closedBuy;
                        total.pingcangSaleNumber = closedSale;

                        total.holdProfitMarketBuy = GlobalFunctions.getFormatMoney(profitBuy.ToString(), GlobalValues.moneyDotLen);
                        total.holdProfitMarketSale = GlobalFunctions.getFormatMoney(profitSale.ToString(), GlobalValues.moneyDotLen);


                        // Add appends the summary at the end, below the detail rows, which are
                        // inserted at index 0.
                        main.Invoke(new Action(() =>
                        {
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                GlobalValues.ChiCangDataCNList.Add(total);
                            }
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Puts a new detail row at the top of ChiCangDataCNList, keeping the appended summary row
        /// last. This file reaches it only from inside main.Invoke.
        /// </summary>
        private void addChicangTotalDataInner(HoldInfoInner displayInfo)
        {
            try
            {
                // There is no lock here, unlike the other list changes in this file.
                GlobalValues.ChiCangDataCNList.Insert(0, displayInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Adds a row to ChiCangDataListIne under its lock, so that the summary row stays at the
        /// bottom.
        /// </summary>
        void addChicangTotalDataIne(HoldInfoInner displayInfo)
        {
            try
            {
                lock (GlobalValues.ChiCangDataListIne)
                {
                    // A row with the summary code is appended; any other row goes to index 0,
                    // above the existing rows.
                    if (displayInfo.code == GlobalConstants.baseChiCangTotal)
                    {
                        GlobalValues.ChiCangDataListIne.Add(displayInfo);
                    }
                    else
                    {
                        GlobalValues.ChiCangDataListIne.Insert(0, displayInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Merges one detail row into its code-and-direction total through
        /// updateChicangTotalByDetail_add, passing detailInfo.okNumber parsed as the volume. A
        /// total that did not exist before is then inserted into the display and total lists.
        /// </summary>
        private void updateHoldTotalByHoldDetailInfo(ChiCangDetailInfo detailInfo, HoldDetailResponseInfo tmpInfo, UseContract heyueTmpInfo, int dotLen)
        {
            try
            {
                // Both lookups match on code and buySale: one in the total list, one in the
                // display list.
                var totalInfo = GlobalValues.chicangTotalList.FirstOrDefault((p) => { return p.code == detailInfo.code && p.buySale == detailInfo.buySale; });
                var totalInfoDisplay = GlobalValues.ChiCangDataList.FirstOrDefault((p) => { return p.code == detailInfo.code && p.buySale == detailInfo.buySale; });
                bool isNewTotal = false;
                if (totalInfo == null)
                {
                    // Whether the total is new depends only on chicangTotalList, not on the
                    // display list.
                    isNewTotal = true;
                }
                // These starting objects are replaced, because out parameters must be assigned by
                // the called method.
                ChiCangInfo newTotalInfo = new ChiCangInfo();
                ChiCangInfo newTotalInfoDisplay = new ChiCangInfo();
                updateChicangTotalByDetail_add(totalInfo, totalInfoDisplay, tmpInfo, detailInfo, GlobalFunctions.PaseInt(detailInfo.okNumber), dotLen, heyueTmpInfo, out newTotalInfo, out newTotalInfoDisplay);
                // An existing total is left to the update call alone. Only a new one is added to
                // the lists, through main.Invoke.
                if (isNewTotal)
                {
                    main.Invoke(new Action(() =>
                    {
                        addChicangTotalData(newTotalInfoDisplay, newTotalInfo);
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Inserts a new total into ChiCangDataList next to rows of the same code, and adds it to
        /// HoldTotalList and chicangTotalList. Each list is changed under its own lock.
        /// </summary>
        private void addChicangTotalData(ChiCangInfo displayInfo, ChiCangInfo chicangInfo)
        {
            try
            {
                bool inserted = false;
                int c = 0;
                // Finds the first display row with the same code, in either direction. The new row
                // is inserted at that index, so rows of one code stay together.
                for (; c < GlobalValues.ChiCangDataList.Count; c++)
                {
                    if (GlobalValues.ChiCangDataList[c].code == displayInfo.code)
                    {
                        lock (GlobalValues.ChiCangDataList)
                        {
                            GlobalValues.ChiCangDataList.Insert(c, displayInfo);
                        }
                        lock (TradeDataManager.Futures.HoldTotalList)
                        {
                            // HoldTotalList gets the same display object at the front, whatever
                            // its position in ChiCangDataList.
                            TradeDataManager.Futures.HoldTotalList.Insert(0, displayInfo);
                        }
                        lock (GlobalValues.chicangTotalList)
                        {
                            // The total list receives the separate chicangInfo object rather than
                            // the display one.
                            GlobalValues.chicangTotalList.Add(chicangInfo);
                        }
                        inserted = true;
                        // The loop stops once the row is inserted, as the index has shifted past
                        // the match.
                        break;
                    }
                }
                // With no row of this code yet, the display row goes to the top of
                // ChiCangDataList, and the other two lists are updated as above.
                if (!inserted)
                {
                    lock (GlobalValues.ChiCangDataList)
                    {
                        GlobalValues.ChiCangDataList.Insert(0, displayInfo);
                    }
                    lock (TradeDataManager.Futures.HoldTotalList)
                    {
                        TradeDataManager.Futures.HoldTotalList.Insert(0, displayInfo);
                    }
                    lock (GlobalValues.chicangTotalList)
                    {
                        GlobalValues.chicangTotalList.Add(chicangInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a partly done insert is not rolled back.
                GlobalFunctions.logException(ex);
            }
        }
    }

}
