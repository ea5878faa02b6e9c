/*
 * Keeps position rows built from hold-detail responses, plus a summary row that tracks their
 * totals. addHoldDetailDataInnerByHoldDetailResponseInfo folds each response into
 * GlobalValues.ChiCangDataCNList. It either creates a row or merges volumes, volume-weighted
 * prices and margin into a matching row, then calls updateInnerHoldTotalInfo to rebuild the row
 * whose code is GlobalConstants.baseChiCangTotal. In ChiCangDataCNList detail rows go in at index
 * 0 and the summary row is appended, so the summary sits after them. A second path,
 * updateHoldTotalByHoldDetailInfo with addChicangTotalData, places ChiCangInfo totals into
 * ChiCangDataList, TradeDataManager.Futures.HoldTotalList and GlobalValues.chicangTotalList; every
 * method logs and swallows its exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 用户

        /// <summary>
        /// 添加状态数据
        /// </summary>
        /// <param name="tmpInfo"></param>
        /// <param name="heyueTmpInfo"></param>
        public void addHoldDetailDataInnerByHoldDetailResponseInfo(HoldDetailResponseInfo tmpInfo, UseContract heyueTmpInfo, int num)
        {
            // Any exception in the lookup or merge is logged and dropped. Fields already changed
            // on an existing row stay changed, and the summary recount at the end of the try block
            // is skipped.
            try
            {
                HoldInfoInner tmptotal = null;

                //区分多空的持仓
                if (GlobalValues.isInnerHoldTwoRecordFlag)
                {
                    // With two-record mode on, long and short for the same code are kept as
                    // separate rows, so the match also requires the direction derived from
                    // FDirect.
                    tmptotal = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == tmpInfo.FCode && p.buySale == GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect)));
                }
                else
                {
                    // Otherwise one row per code carries both sides, and its buySale is
                    // overwritten below by whichever direction arrives last.
                    tmptotal = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == tmpInfo.FCode);
                }
           
                // No matching row, so a fresh one is built from this response alone and no
                // averaging is needed.
                if (tmptotal == null)
                {
                    tmptotal = new HoldInfoInner();
                    tmptotal.code = tmpInfo.FCode;
                    tmptotal.accountNo = tmpInfo.FAccount;

                    // With a contract record, name and currencyName come from the futures stock
                    // info, and currencyNo and the type name come from the contract. Without one,
                    // name and codeType stay unset and both currency fields take the response's
                    // FCurrencyNo.
                    if (heyueTmpInfo != null)
                    {
                        StockInfo tmpData = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(tmpInfo.FCode, tmpInfo.FExchangeNo);
                        tmptotal.name = tmpData.name;
                        tmptotal.currencyName = tmpData.currencyNo;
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
                    // Only SHFE keeps the today/yesterday split reported in FHoldType; any other
                    // exchange forces the row to the today type. The exchange is read from the
                    // contract when one is given, else from the response.
                    if ((heyueTmpInfo != null ? heyueTmpInfo.FExchangeNo : tmpInfo.FExchangeNo) != "SHFE")
                    {
                        tmptotal.holdType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
                    }
                    tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));
                    // num is the precision for every ChinaRound of a price on this row; margins
                    // are rounded with GlobalValues.moneyDotLen instead.
                    tmptotal.dotLen = num;
                    tmptotal.holdProfit = 0;

                    // Each side keeps an unrounded *Act value for later averaging and a rounded
                    // string for display, and the closable (pingcang) count starts equal to the
                    // held count.
                    if (tmptotal.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        tmptotal.totalHoldBuyNumber = tmpInfo.FHoldVol;

                        tmptotal.totalHoldBuyAdvPriceAct = tmpInfo.FForciblyClosePrice;
                        tmptotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldBuyAdvPriceAct, tmptotal.dotLen).ToString();
                        tmptotal.pingcangBuyNumber = tmptotal.totalHoldBuyNumber;
                        tmptotal.openPriceBuyAct = tmpInfo.FHoldPrice;
                        tmptotal.openPriceBuy = GlobalFunctions.ChinaRound(tmptotal.openPriceBuyAct, tmptotal.dotLen).ToString();

                        //按做多/空来区分
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            tmptotal.todayHoldBuyNumber = tmptotal.totalHoldBuyNumber;
                        }
                        else
                        {
                            // A yesterday position also seeds the separate yesterday figures, so
                            // later yesterday merges have a volume and prices to average against.
                            tmptotal.totalHoldBuyNumberYestoday = tmptotal.totalHoldBuyNumber;
                            tmptotal.openPriceBuyActYestoday = tmpInfo.FHoldPrice;
                            tmptotal.totalHoldBuyAdvPriceActYestoday = tmpInfo.FForciblyClosePrice;
                            tmptotal.useMarginBuyYestoday = tmpInfo.holdMargin;
                        }

                        tmptotal.useMarginBuy = GlobalFunctions.ChinaRound(tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                    }
                    else if (tmptotal.buySale == GlobalConstants.Hold_Direct_Sale)
                    {
                        // Mirror of the long branch for the short side. A direction that is
                        // neither buy nor sell leaves every volume, price and margin field unset.
                        tmptotal.totalHoldSaleNumber = tmpInfo.FHoldVol;

                        tmptotal.totalHoldSaleAdvPriceAct = tmpInfo.FForciblyClosePrice;
                        tmptotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldSaleAdvPriceAct, tmptotal.dotLen).ToString();
                        tmptotal.pingcangSaleNumber = tmptotal.totalHoldSaleNumber;
                        tmptotal.openPriceSaleAct = tmpInfo.FHoldPrice;
                        tmptotal.openPriceSale = GlobalFunctions.ChinaRound(tmptotal.openPriceSaleAct, tmptotal.dotLen).ToString();

                        //按做多/空来区分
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

                        tmptotal.useMarginSale = GlobalFunctions.ChinaRound(tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                    }

                    // The new row goes to the head of ChiCangDataCNList through main.Invoke,
                    // before the summary recount that follows.
                    main.Invoke(new Action(() =>
                    {
                        addChicangTotalDataInner(tmptotal);
                    }));
                }
                else
                {
                    // Existing row: the holding type and direction are recomputed from this
                    // response with the same SHFE rule, and they choose which side and which
                    // bucket receive the merge.
                    tmptotal.holdType = getHoldTypeByCode(tmpInfo.FHoldType);
                    if ((heyueTmpInfo != null ? heyueTmpInfo.FExchangeNo : tmpInfo.FExchangeNo) != "SHFE")
                    {
                        tmptotal.holdType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
                    }
                    tmptotal.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(GlobalFunctions.getBuySaleByCode(tmpInfo.FDirect));


                    if (tmptotal.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            // Volume-weighted average: old price times old volume plus new price
                            // times new volume, over the summed volume. For example, 2 lots at 100
                            // merged with 3 at 110 give (200 + 330) / 5 = 106. Volumes are added
                            // only after both averages because the averages need the old count.
                            tmptotal.totalHoldBuyAdvPriceAct = (tmptotal.totalHoldBuyAdvPriceAct * tmptotal.totalHoldBuyNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceBuyAct = (tmptotal.openPriceBuyAct * tmptotal.totalHoldBuyNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldBuyNumber = tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol;
                            tmptotal.todayHoldBuyNumber = tmptotal.todayHoldBuyNumber + tmpInfo.FHoldVol;
                        }
                        else
                        {
                            // A yesterday merge averages into the yesterday figures and also into
                            // the overall ones, so totalHoldBuyNumber counts today and yesterday
                            // lots together. Yesterday margin is summed without rounding.
                            tmptotal.totalHoldBuyAdvPriceActYestoday = (tmptotal.totalHoldBuyAdvPriceActYestoday * tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.openPriceBuyActYestoday = (tmptotal.openPriceBuyActYestoday * tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.useMarginBuyYestoday = tmptotal.useMarginBuyYestoday + tmpInfo.holdMargin;
                            tmptotal.totalHoldBuyNumberYestoday = tmptotal.totalHoldBuyNumberYestoday + tmpInfo.FHoldVol;

                            tmptotal.totalHoldBuyAdvPriceAct = (tmptotal.totalHoldBuyAdvPriceAct * tmptotal.totalHoldBuyNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceBuyAct = (tmptotal.openPriceBuyAct * tmptotal.totalHoldBuyNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldBuyNumber = tmptotal.totalHoldBuyNumber + tmpInfo.FHoldVol;

                        }

                        // Overall margin is parsed back from its rounded string, increased and
                        // rounded again, so it accumulates from the displayed value. Price strings
                        // are refreshed from the *Act values, which keeps rounding from
                        // compounding across merges.
                        tmptotal.useMarginBuy = GlobalFunctions.ChinaRound(GlobalFunctions.PaseDecimal(tmptotal.useMarginBuy) + tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                        tmptotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldBuyAdvPriceAct, tmptotal.dotLen).ToString();
                        tmptotal.openPriceBuy = GlobalFunctions.ChinaRound(tmptotal.openPriceBuyAct, tmptotal.dotLen).ToString();
                        // Closable volume is reset to the full held volume after every merge.
                        tmptotal.pingcangBuyNumber = tmptotal.totalHoldBuyNumber;

                    }
                    else if (tmptotal.buySale == GlobalConstants.Hold_Direct_Sale)
                    {
                        // Same merge rules as the long side. For example, 4 short lots with
                        // FForciblyClosePrice 50 plus 1 at 60 give (200 + 60) / 5 = 52 in
                        // totalHoldSaleAdvPriceAct.
                        if (tmptotal.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        {
                            tmptotal.totalHoldSaleAdvPriceAct = (tmptotal.totalHoldSaleAdvPriceAct * tmptotal.totalHoldSaleNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceSaleAct = (tmptotal.openPriceSaleAct * tmptotal.totalHoldSaleNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldSaleNumber = tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol;
                            tmptotal.todayHoldSaleNumber = tmptotal.todayHoldSaleNumber + tmpInfo.FHoldVol;

                        }
                        else
                        {
                            // Yesterday short lots update both the yesterday and the overall
                            // averages and volumes, as on the long side.
                            tmptotal.totalHoldSaleAdvPriceActYestoday = (tmptotal.totalHoldSaleAdvPriceActYestoday * tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.openPriceSaleActYestoday = (tmptotal.openPriceSaleActYestoday * tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldVol);
                            tmptotal.useMarginSaleYestoday = tmptotal.useMarginSaleYestoday + tmpInfo.holdMargin;
                            tmptotal.totalHoldSaleNumberYestoday = tmptotal.totalHoldSaleNumberYestoday + tmpInfo.FHoldVol;

                            tmptotal.totalHoldSaleAdvPriceAct = (tmptotal.totalHoldSaleAdvPriceAct * tmptotal.totalHoldSaleNumber + tmpInfo.FForciblyClosePrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.openPriceSaleAct = (tmptotal.openPriceSaleAct * tmptotal.totalHoldSaleNumber + tmpInfo.FHoldPrice * tmpInfo.FHoldVol) / (tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol);
                            tmptotal.totalHoldSaleNumber = tmptotal.totalHoldSaleNumber + tmpInfo.FHoldVol;

                        }

                        tmptotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(tmptotal.totalHoldSaleAdvPriceAct, tmptotal.dotLen).ToString();
                        tmptotal.openPriceSale = GlobalFunctions.ChinaRound(tmptotal.openPriceSaleAct, tmptotal.dotLen).ToString();
                        tmptotal.useMarginSale = GlobalFunctions.ChinaRound(GlobalFunctions.PaseDecimal(tmptotal.useMarginSale) + tmpInfo.holdMargin, GlobalValues.moneyDotLen).ToString();
                        tmptotal.pingcangSaleNumber = tmptotal.totalHoldSaleNumber;
                    }
                }
                //全账户合计数据更新 
                updateInnerHoldTotalInfo(1);//统计   
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持仓合计数据更新
        /// </summary>
        /// <param name="type">1.统计所有合约  其他.仅统计持仓盈亏</param> 
        public void updateInnerHoldTotalInfo(int type = 1)
        {
            // Recomputes the summary row keyed by GlobalConstants.baseChiCangTotal, deletes it
            // when it is the only row left, or creates it when rows exist without one.
            try
            {
                //查找指定code =zhhy的持仓记录                
                HoldInfoInner total = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == GlobalConstants.baseChiCangTotal);
                if (total != null)//若存在合计
                {
                    // A count above 1 is taken to mean other rows exist beside the summary.
                    if (GlobalValues.ChiCangDataCNList.Count > 1)//若有其他数据
                    {
                        // Any type other than 1 refreshes only the long and short floating profit.
                        // Type 1 refreshes only the six volume totals and leaves the summary's
                        // profit fields as they were.
                        if (type != 1)//仅计算盈亏
                        {
                            //≠zhhy 合约与做多/空的方向的合计数据
                            decimal allfund_hold_profit_buy = 0;
                            decimal allfund_hold_profit_sale = 0;
                            // The summary row is skipped in the sums so its own values are not
                            // added back into the totals.
                            for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                            {
                                if (GlobalValues.ChiCangDataCNList[i].code != GlobalConstants.baseChiCangTotal)
                                {                                   
                                    allfund_hold_profit_buy = allfund_hold_profit_buy + GlobalFunctions.PaseDecimal(GlobalValues.ChiCangDataCNList[i].holdProfitMarketBuy);//这个是实时计算的持仓盈亏
                                    allfund_hold_profit_sale = allfund_hold_profit_sale + GlobalFunctions.PaseDecimal(GlobalValues.ChiCangDataCNList[i].holdProfitMarketSale);//这个是实时计算的持仓盈亏
                                }
                            }
                            //更新合计持仓盈亏数据
                            total.holdProfitMarketBuy = GlobalFunctions.getFormatMoney(allfund_hold_profit_buy.ToString(), GlobalValues.moneyDotLen);//做多合计持仓盈亏
                            total.holdProfitMarketSale = GlobalFunctions.getFormatMoney(allfund_hold_profit_sale.ToString(), GlobalValues.moneyDotLen);//做空合计持仓盈亏                                                       
                        }
                        else//表示计算所有的统计信息
                        {
                            //≠zhhy 合约与做多/空的方向的合计数据
                            int allBuyCount = 0;
                            int allSaleCount = 0;
                            int allTodayBuyCount = 0;
                            int allTodaySaleCount = 0;
                            int allPingcangBuyCount = 0;
                            int allPingcangSaleCount = 0;

                            for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                            {
                                if (GlobalValues.ChiCangDataCNList[i].code != GlobalConstants.baseChiCangTotal)
                                {
                                    allBuyCount = allBuyCount + GlobalValues.ChiCangDataCNList[i].totalHoldBuyNumber;
                                    allSaleCount = allSaleCount + GlobalValues.ChiCangDataCNList[i].totalHoldSaleNumber;
                                    allTodayBuyCount = allTodayBuyCount + GlobalValues.ChiCangDataCNList[i].todayHoldBuyNumber;
                                    allTodaySaleCount = allTodaySaleCount + GlobalValues.ChiCangDataCNList[i].todayHoldSaleNumber;
                                    allPingcangBuyCount = allPingcangBuyCount + GlobalValues.ChiCangDataCNList[i].pingcangBuyNumber;
                                    allPingcangSaleCount = allPingcangSaleCount + GlobalValues.ChiCangDataCNList[i].pingcangSaleNumber;

                                }
                            }
                            //更新全账户的持仓合计数据更新
                            total.totalHoldBuyNumber = allBuyCount;
                            total.totalHoldSaleNumber = allSaleCount;
                            total.todayHoldBuyNumber = allTodayBuyCount;
                            total.todayHoldSaleNumber = allTodaySaleCount;
                            total.pingcangBuyNumber = allPingcangBuyCount;
                            total.pingcangSaleNumber = allPingcangSaleCount;
                        }

                    }
                    else//存在合计，但是持仓列表中无其他数据，直接移除合计数据
                    {
                        // Only the summary is left, so it is removed through main.Invoke under the
                        // list lock, which empties the list.
                        main.Invoke(new Action(() =>
                        {
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                GlobalValues.ChiCangDataCNList.Remove(total);
                            }
                        }));
                    }
                }
                else//若不存在合计且数据不为空，生成新的合计数据
                {
                    // A summary is built only when the list has rows; an empty list stays empty. A
                    // new summary gets both the volume totals and the profit totals, whatever type
                    // was passed.
                    if (GlobalValues.ChiCangDataCNList.Count > 0)
                    {
                        total = new HoldInfoInner();
                        total.code = GlobalConstants.baseChiCangTotal;
                        //≠zhhy 合约与做多/空的方向的合计数据
                        int allBuyCount = 0;
                        int allSaleCount = 0;
                        int allTodayBuyCount = 0;
                        int allTodaySaleCount = 0;
                        int allPingcangBuyCount = 0;
                        int allPingcangSaleCount = 0;

                        decimal allfund_hold_profit_buy = 0;
                        decimal allfund_hold_profit_sale = 0;
                        for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                        {
                            if (GlobalValues.ChiCangDataCNList[i].code != GlobalConstants.baseChiCangTotal)
                            {
                                allBuyCount = allBuyCount + GlobalValues.ChiCangDataCNList[i].totalHoldBuyNumber;
                                allSaleCount = allSaleCount + GlobalValues.ChiCangDataCNList[i].totalHoldSaleNumber;
                                allTodayBuyCount = allTodayBuyCount + GlobalValues.ChiCangDataCNList[i].todayHoldBuyNumber;
                                allTodaySaleCount = allTodaySaleCount + GlobalValues.ChiCangDataCNList[i].todayHoldSaleNumber;
                                allPingcangBuyCount = allPingcangBuyCount + GlobalValues.ChiCangDataCNList[i].pingcangBuyNumber;
                                allPingcangSaleCount = allPingcangSaleCount + GlobalValues.ChiCangDataCNList[i].pingcangSaleNumber;

                                allfund_hold_profit_buy = allfund_hold_profit_buy + GlobalFunctions.PaseDecimal(GlobalValues.ChiCangDataCNList[i].holdProfitMarketBuy);//这个是实时计算的持仓盈亏
                                allfund_hold_profit_sale = allfund_hold_profit_sale + GlobalFunctions.PaseDecimal(GlobalValues.ChiCangDataCNList[i].holdProfitMarketSale);//这个是实时计算的持仓盈亏
                            }
                        }

                        total.totalHoldBuyNumber = allBuyCount;
                        total.totalHoldSaleNumber = allSaleCount;
                        total.todayHoldBuyNumber = allTodayBuyCount;
                        total.todayHoldSaleNumber = allTodaySaleCount;
                        total.pingcangBuyNumber = allPingcangBuyCount;
                        total.pingcangSaleNumber = allPingcangSaleCount;
                        total.holdProfitMarketBuy = GlobalFunctions.getFormatMoney(allfund_hold_profit_buy.ToString(), GlobalValues.moneyDotLen);//做多合计持仓盈亏
                        total.holdProfitMarketSale = GlobalFunctions.getFormatMoney(allfund_hold_profit_sale.ToString(), GlobalValues.moneyDotLen);//做空合计持仓盈亏  

                        // Appended at the end while detail rows go in at index 0, so the summary
                        // stays last in ChiCangDataCNList.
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
        /// Puts a detail row at index 0 of ChiCangDataCNList, ahead of the summary row that
        /// updateInnerHoldTotalInfo appends. addHoldDetailDataInnerByHoldDetailResponseInfo calls
        /// it inside main.Invoke.
        /// </summary>
        private void addChicangTotalDataInner(HoldInfoInner displayInfo)
        {
            try
            {
                GlobalValues.ChiCangDataCNList.Insert(0, displayInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Adds one row object to three lists: ChiCangDataListIne, where the summary row goes to
        /// the end and others to the head, and the head of both FuturesCNOut.HoldTotalList and
        /// HoldDetailList. Each list is locked on its own, so the three inserts are separate steps,
        /// and all three lists share the same instance.
        /// </summary>
        private void addChicangTotalDataIne(HoldInfoInner displayInfo)
        {
            try
            {
                lock (GlobalValues.ChiCangDataListIne)
                {
                    if (displayInfo.code == GlobalConstants.baseChiCangTotal)
                    {
                        GlobalValues.ChiCangDataListIne.Add(displayInfo);
                    }
                    else
                    {
                        GlobalValues.ChiCangDataListIne.Insert(0, displayInfo);
                    }

                }

                lock (TradeDataManager.FuturesCNOut.HoldTotalList)
                {
                    TradeDataManager.FuturesCNOut.HoldTotalList.Insert(0, displayInfo);
                }

                //生成的空对象，还是要放到列表的
                lock (TradeDataManager.FuturesCNOut.HoldDetailList)
                {
                    TradeDataManager.FuturesCNOut.HoldDetailList.Insert(0, displayInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Folds one detail record into the ChiCangInfo totals kept per code and direction. Both
        /// lookups match code and buySale, so long and short stay separate entries.
        /// </summary>
        private void updateHoldTotalByHoldDetailInfo(BaseLib.Bean.ChiCangDetailInfo detailInfo, HoldDetailResponseInfo tmpInfo, UseContract heyueTmpInfo, int num)
        {
            try
            {
                var chiCangInfoIne = GlobalValues.chicangTotalList.FirstOrDefault(p => p.code == detailInfo.code && p.buySale == detailInfo.buySale);
                var chiCangInfo = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == detailInfo.code && p.buySale == detailInfo.buySale);

                // Newness is judged only by chicangTotalList, so a match found only in
                // ChiCangDataList still counts as new.
                bool isNewFlag = false;//是否是新的一条持仓记录
                if (chiCangInfoIne == null)
                {
                    isNewFlag = true;
                }
                ChiCangInfo newTotalInfo = new ChiCangInfo();
                ChiCangInfo newTotalInfoDisplay = new ChiCangInfo();

                // Both lookups (null when absent), the response, the detail, its okNumber parsed
                // as an int, num and the contract go to updateChicangTotalByDetail_add, which
                // supplies newTotalInfo and newTotalInfoDisplay through out parameters.
                updateChicangTotalByDetail_add(chiCangInfoIne, chiCangInfo, tmpInfo, detailInfo, GlobalFunctions.PaseInt(detailInfo.okNumber), num, heyueTmpInfo, out newTotalInfo, out newTotalInfoDisplay);

                // Only a new position is inserted into the lists; for an existing one nothing more
                // is done here.
                if (isNewFlag)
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
        /// 添加持仓总数据，分两种情况：
        /// 1.chiCangInfo、chiCangInfoIne 都为空：此时表示添加一条空数据，displayInfo和datainfo都是新生成的实例
        /// 2.chiCangInfo、chiCangInfoIne 都不为空：此时表示添加totalinfo之后的最新数据，displayInfo 和chiCangInfo是同一个实例
        /// </summary>
        /// <param name="displayInfo">用以存储页面显示数据的对象</param>
        /// <param name="chicangInfo">持仓总数据</param>
        private void addChicangTotalData(ChiCangInfo displayInfo, ChiCangInfo chicangInfo)
        {
            // Keeps rows of one code together: the display object goes in just before the first
            // ChiCangDataList row with the same code, or at the head when none exists. Either way
            // it is also put at the head of Futures.HoldTotalList, and chicangInfo is appended to
            // chicangTotalList.
            try
            {
                bool isExit = false;//标识是否在数据源查找到对应的记录
                //先查找到对应的code
                for (var key = 0; key < GlobalValues.ChiCangDataList.Count; key++)
                {
                    if (GlobalValues.ChiCangDataList[key].code == displayInfo.code)
                    {
                        lock (GlobalValues.ChiCangDataList)
                        {
                            GlobalValues.ChiCangDataList.Insert(key, displayInfo);
                        }

                        lock (TradeDataManager.Futures.HoldTotalList)
                        {
                            TradeDataManager.Futures.HoldTotalList.Insert(0, displayInfo);
                        }

                        //添加新记录
                        lock (GlobalValues.chicangTotalList)
                        {
                            GlobalValues.chicangTotalList.Add(chicangInfo);
                        }
                        isExit = true;
                        // Leaving the loop at once matters: the insert shifts the matched row to
                        // key + 1, and the next pass would find it again and insert once more.
                        break;
                    }
                }

                // No row has this code, so the new one starts at the head of ChiCangDataList.
                if (!isExit)
                {
                    lock (GlobalValues.ChiCangDataList)
                    {
                        GlobalValues.ChiCangDataList.Insert(0, displayInfo);
                    }

                    lock (TradeDataManager.Futures.HoldTotalList)
                    {
                        TradeDataManager.Futures.HoldTotalList.Insert(0, displayInfo);
                    }

                    //添加新记录
                    lock (GlobalValues.chicangTotalList)
                    {
                        GlobalValues.chicangTotalList.Add(chicangInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
