/*
 * Recomputes the derived money fields of each fund record (ZiJinInfo) shown on the main screen
 * from the current holdings lists, separately for futures, INE futures, domestic futures or spot,
 * several stock markets, Chinese stocks and spot. Each method walks a fund list, sums the matching
 * holdings' profit and value strings into decimals, then writes the totals back as strings
 * formatted to GlobalValues.moneyDotLen. Within a method the order matters: todayTotal is written
 * first, then parsed back to get todayCanUse, which in turn feeds FCanCashOut. Every method
 * catches and logs its own exceptions, so a failure partway leaves earlier records updated and
 * later ones with their old values.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using BaseLib;
using BaseLib.Bean;

namespace IxviVel
{
    /// <summary>
    /// 主界面的业务方法
    /// </summary>
    public partial class FormMainLogic
    {
        #region 根据最新数据进行计算

        /// <summary>
        /// 定时重新计算主界面数据
        /// </summary>
        void doUpdateAccountDataFuture()
        {
            // One try covers both the futures pass and the INE pass, so an exception in the first
            // pass also skips the INE recalculation.
            try
            {
                //1 - 重新计算FCanCashOut

                for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                {
                    // The record whose accountNo equals baseAccountNo is left out of this
                    // per-account recalculation.
                    if (GlobalValues.ZiJinDataList[i].accountNo != GlobalConstants.baseAccountNo)
                    {
                        //总持仓浮盈，总持仓浮盈F_7，总整体盯市盈亏
                        decimal FuYingSum = 0, FuYingSum_today = 0, optionValue = 0, optionValueCross = 0, fAllProfit = 0;
                        // Every holding is scanned for every fund record, and only holdings with
                        // the same accountNo contribute to that record's sums.
                        for (int holdindex = 0; holdindex < GlobalValues.ChiCangDataList.Count; holdindex++)
                        {
                            if (GlobalValues.ZiJinDataList[i].accountNo == GlobalValues.ChiCangDataList[holdindex].accountNo)
                            {
                                // A fuying or todayTotalProfit value that isNull reports is summed
                                // as "0" rather than being passed to PaseDecimal.
                                FuYingSum += GlobalFunctions.PaseDecimal(GlobalFunctions.isNull(GlobalValues.ChiCangDataList[holdindex].fuying) ? "0" : GlobalValues.ChiCangDataList[holdindex].fuying);
                                FuYingSum_today += GlobalFunctions.PaseDecimal(GlobalFunctions.isNull(GlobalValues.ChiCangDataList[holdindex].todayTotalProfit) ? "0" : GlobalValues.ChiCangDataList[holdindex].todayTotalProfit);

                                // optionValue is passed to PaseDecimal without the isNull guard
                                // used for the neighbouring fields.
                                decimal temp = GlobalFunctions.PaseDecimal(GlobalValues.ChiCangDataList[holdindex].optionValue);
                                optionValue += temp;
                                // optionValueCross keeps only non-positive option values; with
                                // option values 5 and -3, optionValue becomes 2 but
                                // optionValueCross is -3, and only the latter enters todayTotal
                                // below.
                                optionValueCross += temp > 0 ? 0 : temp;

                                fAllProfit += GlobalFunctions.PaseDecimal(GlobalFunctions.isNull(GlobalValues.ChiCangDataList[holdindex].optionProfit) ? "0" : GlobalValues.ChiCangDataList[holdindex].optionProfit);
                            }
                        }
                        // These sums are stored as formatted strings, and the later steps parse
                        // them back, so rounding to moneyDotLen is already applied before they are
                        // reused.
                        GlobalValues.ZiJinDataList[i].preFuYing = GlobalFunctions.getFormatMoney(FuYingSum.ToString(), GlobalValues.moneyDotLen); 
                        GlobalValues.ZiJinDataList[i].todayTotalProfit = GlobalFunctions.getFormatMoney(FuYingSum_today.ToString(), GlobalValues.moneyDotLen);//现金总盈亏
                        GlobalValues.ZiJinDataList[i].optionValue = GlobalFunctions.getFormatMoney(optionValue.ToString(), GlobalValues.moneyDotLen);//期权总盈累
                        GlobalValues.ZiJinDataList[i].optionProfit = GlobalFunctions.getFormatMoney(fAllProfit.ToString(), GlobalValues.moneyDotLen);//陌拉开出期权平仓盈亏


                        decimal todayAccount = 0, unaccountProfit = 0, unexpiredProfit = 0, todayTotal = 0
                            , promiseMoney = 0, freezenMoney = 0, credit = 0;
                        // fAddCapital is read through ZDExtensionMethods.Decimal rather than
                        // TryParse, so it never blocks the todayTotal update.
                        decimal fAddCapital = ZDExtensionMethods.Decimal(GlobalValues.ZiJinDataList[i].fAddCapital);//出入金

                        // todayTotal is only rewritten when all three fields parse; otherwise the
                        // previous todayTotal string remains and is used by the next step.
                        // Example: todayAccount 1000, FuYingSum 50, unaccountProfit -20,
                        // unexpiredProfit 0, optionValueCross -3, fAddCapital 100 gives 1127.
                        if (decimal.TryParse(GlobalValues.ZiJinDataList[i].todayAccount, out todayAccount)
                            && decimal.TryParse(GlobalValues.ZiJinDataList[i].unaccountProfit, out unaccountProfit)
                            && decimal.TryParse(GlobalValues.ZiJinDataList[i].unexpiredProfit, out unexpiredProfit))
                        {
                            GlobalValues.ZiJinDataList[i].todayTotal = GlobalFunctions.getFormatMoney((todayAccount + FuYingSum + unaccountProfit + unexpiredProfit + optionValueCross + fAddCapital).ToString(), GlobalValues.moneyDotLen);

                        }
                        // This parses the todayTotal just written. Continuing the example, 1127 -
                        // promiseMoney 300 - freezenMoney 27 + credit 100 gives todayCanUse 900.
                        if (decimal.TryParse(GlobalValues.ZiJinDataList[i].todayTotal, out todayTotal)
                            && decimal.TryParse(GlobalValues.ZiJinDataList[i].promiseMoney, out promiseMoney)
                            && decimal.TryParse(GlobalValues.ZiJinDataList[i].freezenMoney, out freezenMoney)
                            && decimal.TryParse(GlobalValues.ZiJinDataList[i].credit, out credit))
                        {
                            GlobalValues.ZiJinDataList[i].todayCanUse = GlobalFunctions.getFormatMoney((todayTotal - promiseMoney - freezenMoney + credit).ToString(), GlobalValues.moneyDotLen);//今日可用
                        }
                        // FCanCashOut is todayCanUse minus credit minus the positive part of
                        // unaccountProfit + unexpiredProfit. With todayCanUse 900 and credit 100,
                        // a sum of -20 is clamped to 0 and gives 800, while a sum of 30 gives 770.
                        if (decimal.TryParse(GlobalValues.ZiJinDataList[i].unaccountProfit, out unaccountProfit)
                            && decimal.TryParse(GlobalValues.ZiJinDataList[i].unexpiredProfit, out unexpiredProfit)
                            && decimal.TryParse(GlobalValues.ZiJinDataList[i].credit, out credit))
                        {
                            decimal unEycloire = unaccountProfit + unexpiredProfit;
                            unEycloire = (unEycloire > 0) ? unaccountProfit + unexpiredProfit : 0;
                            // todayCanUse is read with ZDExtensionMethods.Decimal here, and the
                            // result is formatted with ZDExtensionMethods.ToString instead of
                            // getFormatMoney.
                            GlobalValues.ZiJinDataList[i].FCanCashOut = ZDExtensionMethods.ToString(ZDExtensionMethods.Decimal(GlobalValues.ZiJinDataList[i].todayCanUse) - credit - unEycloire, GlobalValues.moneyDotLen);
                        }
                    }
                }

                //2 - 固定逻辑-结算计算

                GlobalFunctions.frushBaseFutures();


                // The INE cash ratio scales FCanCashOut for every INE account; when there are
                // neither INE holdings nor INE fill details it is replaced by 1, so with
                // todayCanUse 1000 the result is 1000 instead of, say, 800 at a ratio of 0.8.
                decimal tempINECashRatio = GlobalValues.INECashRatio;
                if (GlobalValues.ChiCangDataListIne.Count == 0 && GlobalValues.ChengJiaoDataListDetailIne.Count == 0)
                {
                    tempINECashRatio = 1;
                }


                //1 - 重新计算FCanCashOut
                for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                {
                    // The record whose accountNo equals baseAccountNoINE is left out, as in the
                    // futures loop.
                    if (GlobalValues.ZiJinDataINEList[i].accountNo != GlobalConstants.baseAccountNoINE)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataINEList[i];

                        //总持仓浮盈，总持仓浮盈F_7，总整体盯市盈亏
                        decimal todayTotalProfit = 0.00M;
                        for (int j = 0; j < GlobalValues.ChiCangDataListIne.Count; j++)
                        {
                            HoldInfoInner h = GlobalValues.ChiCangDataListIne[j];
                            if (zijin.accountNo == h.accountNo)
                            {
                                // Market profit is taken per side, and a side counts only when its
                                // total held quantity is positive, so a stale profit on a fully
                                // closed side is ignored.
                                if (h.totalHoldBuyNumber > 0)
                                {
                                    todayTotalProfit += GlobalFunctions.PaseDecimal(h.holdProfitMarketBuy);
                                }
                                if (h.totalHoldSaleNumber > 0)
                                {
                                    todayTotalProfit += GlobalFunctions.PaseDecimal(h.holdProfitMarketSale);
                                }
                            }
                        }
                        zijin.todayTotalProfit = GlobalFunctions.getFormatMoney(todayTotalProfit.ToString(), GlobalValues.moneyDotLen); //现金总盈亏

                        // INE todayTotal is built from the holdings profit plus prePingYing,
                        // inMoney, oldAccount, minus outMoney and operationMoney, all read with
                        // ZDExtensionMethods.Decimal. Example: profit 200, prePingYing 50, inMoney
                        // 1000, outMoney 0, oldAccount 3750, operationMoney 0 gives 5000.
                        zijin.todayTotal = GlobalFunctions.getFormatMoney((todayTotalProfit + ZDExtensionMethods.Decimal(zijin.prePingYing) + ZDExtensionMethods.Decimal(zijin.inMoney) 
                            - ZDExtensionMethods.Decimal(zijin.outMoney) + ZDExtensionMethods.Decimal(zijin.oldAccount) 
                            - ZDExtensionMethods.Decimal(zijin.operationMoney)).ToString(), GlobalValues.moneyDotLen);


                        decimal todayTotal = 0;
                        decimal promiseMoney = 0;
                        decimal freezenMoney = 0;
                        // Positive holding profit is subtracted again from todayCanUse, so
                        // floating gains are not usable while floating losses already lower
                        // todayTotal. Example: todayTotal 5000, promiseMoney 1000, freezenMoney 0,
                        // profit 200 gives 3800; with profit -200 nothing extra is subtracted.
                        if (decimal.TryParse(zijin.todayTotal, out todayTotal) && decimal.TryParse(zijin.promiseMoney, out promiseMoney) && decimal.TryParse(zijin.freezenMoney, out freezenMoney))
                        {
                            zijin.todayCanUse = GlobalFunctions.getFormatMoney((todayTotal - promiseMoney - freezenMoney - ((todayTotalProfit > 0) ? todayTotalProfit : 0)).ToString(), GlobalValues.moneyDotLen);//今日可用
                        }

                        decimal todayCanUse_Double = 0;
                        decimal preFuyingCal_Double = 0;
                        // FCanCashOut = (todayCanUse - positive prePingYing) * ratio; e.g. (3800 -
                        // 50) * 0.8 = 3000. It is skipped, leaving the old value, if either string
                        // fails to parse.
                        if (decimal.TryParse(zijin.todayCanUse, out todayCanUse_Double) && decimal.TryParse(zijin.prePingYing, out preFuyingCal_Double))
                        {
                            zijin.FCanCashOut = GlobalFunctions.getFormatMoney(((todayCanUse_Double - ((preFuyingCal_Double > 0) ? preFuyingCal_Double : 0)) * tempINECashRatio).ToString(), GlobalValues.moneyDotLen);
                        }
                    }
                }

                //2 - 固定逻辑-结算计算
                GlobalFunctions.frushBaseFuturesINE();
            }
            catch (Exception ex)
            {
                // Errors are only logged; the fund fields keep whatever values were written before
                // the exception.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 定时重新计算主界面现货CN数据
        /// </summary>
        void doUpdateAccountDataFutureCN()
        {
            try
            {
                // The two branches update different lists: the true branch recomputes per-account
                // totals in ZiJinDataList, while the false branch only refreshes fuying in
                // ZiJinDataListFuturesCNInner and may ask the server for the account list.
                if (GlobalValues.InnerTradeFlag)
                {//内盘是现货(内盘时，因为客户端内部计算可能出现差错，所以启用服务器接口来取值。外盘时，本地计算即可)
                    for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                    {
                        // The record whose accountNo equals baseAccountNo is skipped here as well.
                        if (GlobalValues.ZiJinDataList[i].accountNo != GlobalConstants.baseAccountNo)
                        {
                            ZiJinInfo zijin = GlobalValues.ZiJinDataList[i];

                            //1 - 重新计算FFloatingProfit
                            decimal FloatingProfit = 0;
                            for (int j = 0; j < GlobalValues.ChiCangDataCNList.Count; j++)
                            {
                                HoldInfoInner h = GlobalValues.ChiCangDataCNList[j];
                                if (zijin.accountNo == h.accountNo)
                                {
                                    // Buy and sell floating profit are added per side, each only
                                    // while that side's total held quantity is positive; an empty
                                    // value that isNull reports counts as "0".
                                    if (h.totalHoldBuyNumber > 0)
                                    {
                                        FloatingProfit += GlobalFunctions.PaseDecimal(GlobalFunctions.isNull(h.fuyingBuy) ? "0" : h.fuyingBuy);
                                    }
                                    if (h.totalHoldSaleNumber > 0)
                                    {
                                        FloatingProfit += GlobalFunctions.PaseDecimal(GlobalFunctions.isNull(h.fuyingSale) ? "0" : h.fuyingSale);
                                    }
                                }
                            }




                            zijin.preFuYing = GlobalFunctions.getFormatMoney(FloatingProfit.ToString(), GlobalValues.moneyDotLen); 

                            decimal todayAccount = 0, todayUnprofitLoss = 0, todayLockProfitLoss = 0;
                            if (decimal.TryParse(zijin.todayAccount, out todayAccount)
                                && decimal.TryParse(zijin.unaccountProfit, out todayUnprofitLoss)
                                && decimal.TryParse(zijin.unexpiredProfit, out todayLockProfitLoss))
                            {
                                // todayTotal is todayAccount + floating profit + unaccountProfit +
                                // unexpiredProfit; e.g. 1000 + 50 - 10 + 5 = 1045. It is only
                                // written when all three parse.
                                zijin.todayTotal = GlobalFunctions.getFormatMoney((todayAccount + FloatingProfit + todayUnprofitLoss + todayLockProfitLoss + (0 < 0 ? 0 : 0)).ToString(), GlobalValues.moneyDotLen);
                            }

                            decimal todayTotal = 0, promiseMoney = 0, freezenMoney = 0, credit = 0;
                            // Same todayCanUse rule as the futures pass (total - promise - freezen
                            // + credit); this branch sets no FCanCashOut.
                            if (decimal.TryParse(zijin.todayTotal, out todayTotal)
                                && decimal.TryParse(zijin.promiseMoney, out promiseMoney)
                                && decimal.TryParse(zijin.freezenMoney, out freezenMoney)
                                && decimal.TryParse(zijin.credit, out credit))
                            {
                                zijin.todayCanUse = GlobalFunctions.getFormatMoney((todayTotal - promiseMoney - freezenMoney + credit).ToString(), GlobalValues.moneyDotLen);
                            }
                        }
                    }
                }
                else
                {//内盘是期货

                    // Holdings are not filtered by accountNo in this branch, so each entry
                    // receives the sum over all of ChiCangDataCNList.
                    for (int i = 0; i < GlobalValues.ZiJinDataListFuturesCNInner.Count; i++)
                    {
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListFuturesCNInner[i];

                        //1 - 重新计算FFloatingProfit
                        decimal FloatingProfit = 0;
                        for (int j = 0; j < GlobalValues.ChiCangDataCNList.Count; j++)
                        {
                            HoldInfoInner h = GlobalValues.ChiCangDataCNList[j];
                            if (h.totalHoldBuyNumber > 0)
                            {
                                FloatingProfit += GlobalFunctions.PaseDecimal(GlobalFunctions.isNull(h.fuyingBuy) ? "0" : h.fuyingBuy);
                            }
                            if (h.totalHoldSaleNumber > 0)
                            {
                                FloatingProfit += GlobalFunctions.PaseDecimal(GlobalFunctions.isNull(h.fuyingSale) ? "0" : h.fuyingSale);
                            }


                        }
                        // The sum is rounded through getFormatMoney and parsed back before the
                        // comparison, so differences smaller than moneyDotLen do not count as a
                        // change and trigger no request.
                        FloatingProfit = GlobalFunctions.PaseDecimal(GlobalFunctions.getFormatMoney(FloatingProfit.ToString(), GlobalValues.moneyDotLen));
                        if (FloatingProfit != GlobalValues.ZiJinDataListFuturesCNInner[i].fuying)
                        {
                            GlobalValues.ZiJinDataListFuturesCNInner[i].fuying = FloatingProfit;
                            // The account list is requested only when the connection object and
                            // its tradeInnerObj exist, its status is TRADE_NETSTATUS_OK and it is
                            // logged in; otherwise fuying is still updated locally but no request
                            // is sent.
                            if (this.main.frontServerConnectionObj_CITT != null && this.main.frontServerConnectionObj_CITT.tradeInnerObj != null
                               && this.main.frontServerConnectionObj_CITT.connection_status == GlobalConstants.TRADE_NETSTATUS_OK
                               && this.main.frontServerConnectionObj_CITT.IsLogin)
                            {

                                this.main.frontServerConnectionObj_CITT.requestAccountList();
                            }

                        }

                        // The change event is raised for each entry on every run, whether or not
                        // fuying changed; the null check covers the case with no subscribers.
                        if (GlobalValues.ZiJinDataChanged != null)
                        {
                            GlobalValues.ZiJinDataChanged(TradeType.InnerTrade_CN);
                        }

                    }

                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 定时重新计算主界面股票数据
        /// </summary>
        void doUpdateAccountDataStock()
        {
            try
            {
                //1 重新计算数据
                for (int i = 1; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                {
                    // The loop starts at index 1, so entry 0 of ZiJinDataListStockHK is never
                    // recomputed here.
                    ZiJinInfo zijin = GlobalValues.ZiJinDataListStockHK[i];
                    // A fresh accumulator carrying only currencyNo is used so that
                    // UpdateAccountDataStock, which adds onto existing field values, starts from
                    // zero instead of adding onto the previous run's totals held in zijin.
                    ZiJinInfo tempZiJin = new ZiJinInfo{currencyNo = zijin.currencyNo };

                    decimal todayFuYingSum = 0;
                    decimal preFuYingSum = 0;
                    decimal valueSum = 0;
                    decimal valueSumOld = 0;
                    decimal FMortgageMoneySum = 0;
                    decimal SellNeedAddMarginSum = 0;

                    for (int j = 0; j < TradeDataManager.StockHKEX.ChiCangDataList.Count; j++)
                    {
                        HoldInfoDispStockHK h = TradeDataManager.StockHKEX.ChiCangDataList[j];
                        // Holdings are grouped by the currency of their stock info; a holding for
                        // which getStockInfoStockHK returns null is skipped.
                        StockInfo st = GlobalFunctions.getStockInfoStockHK(h.FCommodityNo);
                        if (st != null && zijin.currencyNo == st.currencyNo)
                        {
                            preFuYingSum += GlobalFunctions.PaseDecimal(h.preFuYing);
                            // preFuYing of every matching holding goes into preFuYingSum, but into
                            // todayFuYingSum only while FHoldVol parses to a positive number.
                            if (GlobalFunctions.PaseInt(h.FHoldVol) > 0)
                            {
                                todayFuYingSum += GlobalFunctions.PaseDecimal(h.preFuYing);
                            }

                            // For HKEX holdings, market value is summed only for buy-direction
                            // holdings, while SellNeedAddMargin is summed for every matching
                            // holding.
                            if (h.Direction == BuySellDirection.Buy)
                            {
                                valueSum += h.marketValue;
                                valueSumOld += h.marketValueOld;
                            }
                            FMortgageMoneySum += GlobalFunctions.PaseDecimal(h.FMortgageMoney);
                            SellNeedAddMarginSum += h.SellNeedAddMargin;
                        }
                    }
                    for (int j = 0; j < TradeDataManager.StockNASD.ChiCangDataList.Count; j++)
                    {
                        HoldInfoDispStockHK h = TradeDataManager.StockNASD.ChiCangDataList[j];
                        StockInfo st = GlobalFunctions.getStockInfoStockHK(h.FCommodityNo);
                        if (st != null && zijin.currencyNo == st.currencyNo)
                        {
                            preFuYingSum += GlobalFunctions.PaseDecimal(h.preFuYing);
                            if (GlobalFunctions.PaseInt(h.FHoldVol) > 0)
                            {
                                todayFuYingSum += GlobalFunctions.PaseDecimal(h.preFuYing);
                            }
                            // NASD holdings follow the same buy-only market value rule and also
                            // add SellNeedAddMargin.
                            if (h.Direction == BuySellDirection.Buy)
                            {
                                valueSum += h.marketValue;
                                valueSumOld += h.marketValueOld;
                            }
                            FMortgageMoneySum += GlobalFunctions.PaseDecimal(h.FMortgageMoney);
                            SellNeedAddMarginSum += h.SellNeedAddMargin;
                        }
                    }
                    for (int j = 0; j < TradeDataManager.StockKRX.ChiCangDataList.Count; j++)
                    {
                        HoldInfoDispStockHK h = TradeDataManager.StockKRX.ChiCangDataList[j];
                        StockInfo st = GlobalFunctions.getStockInfoStockHK(h.FCommodityNo);
                        if (st != null && zijin.currencyNo == st.currencyNo)
                        {
                            preFuYingSum += GlobalFunctions.PaseDecimal(h.preFuYing);
                            if (GlobalFunctions.PaseInt(h.FHoldVol) > 0)
                            {
                                todayFuYingSum += GlobalFunctions.PaseDecimal(h.preFuYing);
                            }
                            // KRX holdings add market value regardless of direction and contribute
                            // nothing to SellNeedAddMarginSum.
                            valueSum += h.marketValue;
                            valueSumOld += h.marketValueOld;
                            FMortgageMoneySum += GlobalFunctions.PaseDecimal(h.FMortgageMoney);
                        }
                    }
                    for (int j = 0; j < TradeDataManager.StockSGXQ.ChiCangDataList.Count; j++)
                    {
                        HoldInfoDispStockHK h = TradeDataManager.StockSGXQ.ChiCangDataList[j];
                        StockInfo st = GlobalFunctions.getStockInfoStockHK(h.FCommodityNo);
                        if (st != null && zijin.currencyNo == st.currencyNo)
                        {
                            preFuYingSum += GlobalFunctions.PaseDecimal(h.preFuYing);
                            if (GlobalFunctions.PaseInt(h.FHoldVol) > 0)
                            {
                                todayFuYingSum += GlobalFunctions.PaseDecimal(h.preFuYing);
                            }
                            // SGXQ holdings are summed like KRX: every direction counts for market
                            // value and no SellNeedAddMargin is added.
                            valueSum += h.marketValue;
                            valueSumOld += h.marketValueOld;
                            FMortgageMoneySum += GlobalFunctions.PaseDecimal(h.FMortgageMoney);
                        }
                    }

                    tempZiJin.SellNeedAddMargin = GlobalFunctions.getFormatMoney(SellNeedAddMarginSum.ToString(), GlobalValues.moneyDotLen);
                    tempZiJin.todayFuYing = GlobalFunctions.getFormatMoney(todayFuYingSum.ToString(), GlobalValues.moneyDotLen);
                    tempZiJin.preFuYing = GlobalFunctions.getFormatMoney(preFuYingSum.ToString(), GlobalValues.moneyDotLen);
                    // promiseMoney of the accumulator holds the summed market value of the
                    // matching holdings.
                    tempZiJin.promiseMoney = GlobalFunctions.getFormatMoney(valueSum.ToString(), GlobalValues.moneyDotLen);
                    tempZiJin.FMortgageMoney = GlobalFunctions.getFormatMoney(FMortgageMoneySum.ToString(), GlobalValues.moneyDotLen);

                    // The four markets already summed above are skipped so they are not counted
                    // twice; every other stock trade type is added onto the accumulator by
                    // UpdateAccountDataStock.
                    foreach (var OneTradeType in TradeDataManager.StockTradeTypeList)
                    {
                        if (OneTradeType == TradeType.StockHK)
                        {
                            continue;
                        }
                        if (OneTradeType == TradeType.StockKRX)
                        {
                            continue;
                        }
                        if (OneTradeType == TradeType.StockNASD)
                        {
                            continue;
                        }
                        if (OneTradeType == TradeType.StockSGXQ)
                        {
                            continue;
                        }
                        UpdateAccountDataStock(tempZiJin, OneTradeType);
                    }

                    zijin.SellNeedAddMargin = tempZiJin.SellNeedAddMargin;
                    zijin.todayFuYing = tempZiJin.todayFuYing;
                    zijin.preFuYing = tempZiJin.preFuYing;
                    zijin.promiseMoney = tempZiJin.promiseMoney;
                    zijin.FMortgageMoney = tempZiJin.FMortgageMoney;
                    // todayTotal is the server-supplied total plus only the HKEX and NASD sell
                    // margin summed here; e.g. TodayTotalServerValue 10000 and
                    // SellNeedAddMarginSum 250 give 10250.
                    zijin.todayTotal = GlobalFunctions.getFormatMoney((ZDExtensionMethods.Decimal(zijin.TodayTotalServerValue) + SellNeedAddMarginSum).ToString(), GlobalValues.moneyDotLen);
                    zijin.todayTotalDisplay = zijin.todayTotal;
                }

                //2 - 固定逻辑-结算计算
                GlobalFunctions.frushBaseStockHK();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Adds one trade type's holdings in zijin's currency onto zijin's current field values. It
        /// returns without change when zijin is null, the trade data is missing, or it has no
        /// holdings, which leaves the caller's accumulator as it was.
        /// </summary>
        void UpdateAccountDataStock(ZiJinInfo zijin, TradeType tradeType)
        {
            try
            {
                if (zijin == null)
                {
                    return;
                }
                TradeDataInfo tradeData = TradeDataManager.Instance[tradeType];
                if (tradeData == null || tradeData.ChiCangDataList.Count == 0)
                {
                    return;
                }

                decimal todayFuYingSum = 0;
                decimal preFuYingSum = 0;
                decimal valueSum = 0;
                decimal valueSumOld = 0;
                decimal FMortgageMoneySum = 0;
                // SellNeedAddMarginSum is never increased in the loop below, so the
                // SellNeedAddMargin update only reformats the existing value.
                decimal SellNeedAddMarginSum = 0;

                for (int j = 0; j < tradeData.ChiCangDataList.Count; j++)
                {
                    HoldInfoDispStockHK h = tradeData.ChiCangDataList[j];
                    StockInfo st = GlobalFunctions.getStockInfoStockHK(h.FCommodityNo);
                    if (st != null && zijin.currencyNo == st.currencyNo)
                    {
                        preFuYingSum += GlobalFunctions.PaseDecimal(h.preFuYing);
                        if (GlobalFunctions.PaseInt(h.FHoldVol) > 0)
                        {
                            todayFuYingSum += GlobalFunctions.PaseDecimal(h.preFuYing);
                        }
                        // Unlike the HKEX and NASD loops, market value is added here for every
                        // direction.
                        valueSum += h.marketValue;
                        valueSumOld += h.marketValueOld;
                        FMortgageMoneySum += GlobalFunctions.PaseDecimal(h.FMortgageMoney);
                    }
                }

                // Each field is read with ZDExtensionMethods.Decimal, increased by this trade
                // type's sum and re-formatted, so calls for several trade types accumulate.
                zijin.SellNeedAddMargin = GlobalFunctions.getFormatMoney((ZDExtensionMethods.Decimal(zijin.SellNeedAddMargin) + SellNeedAddMarginSum).ToString(), GlobalValues.moneyDotLen);
                zijin.todayFuYing = GlobalFunctions.getFormatMoney((ZDExtensionMethods.Decimal(zijin.todayFuYing) + todayFuYingSum).ToString(), GlobalValues.moneyDotLen);
                zijin.preFuYing = GlobalFunctions.getFormatMoney((ZDExtensionMethods.Decimal(zijin.preFuYing) + preFuYingSum).ToString(), GlobalValues.moneyDotLen);
                zijin.promiseMoney = GlobalFunctions.getFormatMoney((ZDExtensionMethods.Decimal(zijin.promiseMoney) + valueSum).ToString(), GlobalValues.moneyDotLen);
                zijin.FMortgageMoney = GlobalFunctions.getFormatMoney((ZDExtensionMethods.Decimal(zijin.FMortgageMoney) + FMortgageMoneySum).ToString(), GlobalValues.moneyDotLen);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 定时重新计算主界面中国股票数据
        /// </summary>
        void doUpdateAccountDataStockCN()
        {
            try
            {
                //1 重新计算数据
                for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                {
                    decimal preFuYingValue = 0;
                    decimal promiseMoneyValue = 0;

                    for (int j = 0; j < GlobalValues.ChiCangDetailDataListStockCN.Count; j++)
                    {
                        // Chinese stock holdings are looked up with getStockInfoStockHK and
                        // matched to the fund record by currency; a null lookup skips the holding.
                        StockInfo st = GlobalFunctions.getStockInfoStockHK(GlobalValues.ChiCangDetailDataListStockCN[j].FCommodityNo);
                        if (st != null && GlobalValues.ZiJinDataListStockCN[i].currencyNo == st.currencyNo)
                        {
                            // Floating profit that isNull reports is summed as "0", while
                            // marketValue is added directly into promiseMoneyValue.
                            preFuYingValue += GlobalFunctions.PaseDecimal(GlobalFunctions.isNull(GlobalValues.ChiCangDetailDataListStockCN[j].preFuYing) ? "0" : GlobalValues.ChiCangDetailDataListStockCN[j].preFuYing);
                            promiseMoneyValue += GlobalValues.ChiCangDetailDataListStockCN[j].marketValue;
                        }
                    }
                    GlobalValues.ZiJinDataListStockCN[i].preFuYing = GlobalFunctions.getFormatMoney(preFuYingValue.ToString(), GlobalValues.moneyDotLen);
                    GlobalValues.ZiJinDataListStockCN[i].promiseMoney = GlobalFunctions.getFormatMoney(promiseMoneyValue.ToString(), GlobalValues.moneyDotLen);


                    decimal todayCanUse = 0, freezenMoney = 0;
                    if (decimal.TryParse(GlobalValues.ZiJinDataListStockCN[i].todayCanUse, out todayCanUse)
                        && decimal.TryParse(GlobalValues.ZiJinDataListStockCN[i].freezenMoney, out freezenMoney))
                    {
                        // userBalance = market value + todayCanUse + freezenMoney, e.g. 1100 + 500
                        // + 0 = 1600; it is left unchanged if either string fails to parse.
                        GlobalValues.ZiJinDataListStockCN[i].userBalance = GlobalFunctions.getFormatMoney((promiseMoneyValue + todayCanUse + freezenMoney).ToString(), GlobalValues.moneyDotLen);
                    }
                    // profitRate divides profit by market value minus profit, a zero denominator
                    // giving an empty string instead of a DivideByZeroException. Example: market
                    // value 1100 and profit 100 give 100 / 1000 * 100 = 10.00%.
                    if (promiseMoneyValue - preFuYingValue != 0)
                    {
                        decimal rateTemp = preFuYingValue / (promiseMoneyValue - preFuYingValue) * 100;
                        GlobalValues.ZiJinDataListStockCN[i].profitRate = GlobalFunctions.getFormatMoney(rateTemp.ToString(), 2) + "%";

                    }
                    else
                    {
                        GlobalValues.ZiJinDataListStockCN[i].profitRate = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; records processed before the exception keep their new
                // values.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 定时重新计算主界面现货数据
        /// </summary>
        void doUpdateAccountDataSpot()
        {
            try
            {
                //1 重新计算数据
                for (int i = 0; i < GlobalValues.ZiJinDataListSpot.Count; i++)
                {
                    decimal preFuYingValue = 0;
                    decimal promiseMoneyValue = 0;

                    for (int j = 0; j < GlobalValues.ChiCangDetailDataListSpot.Count; j++)
                    {
                        // Spot holdings are looked up with getStockInfoSpotGold and matched to the
                        // fund record by currency; a null lookup skips the holding.
                        StockInfo st = GlobalFunctions.getStockInfoSpotGold(GlobalValues.ChiCangDetailDataListSpot[j].FCommodityNo);
                        if (st != null && GlobalValues.ZiJinDataListSpot[i].currencyNo == st.currencyNo)
                        {
                            preFuYingValue += GlobalFunctions.PaseDecimal(GlobalFunctions.isNull(GlobalValues.ChiCangDetailDataListSpot[j].preFuYing) ? "0" : GlobalValues.ChiCangDetailDataListSpot[j].preFuYing);
                            promiseMoneyValue += GlobalValues.ChiCangDetailDataListSpot[j].marketValue;
                        }
                    }
                    GlobalValues.ZiJinDataListSpot[i].preFuYing = GlobalFunctions.getFormatMoney(preFuYingValue.ToString(), GlobalValues.moneyDotLen);
                    GlobalValues.ZiJinDataListSpot[i].promiseMoney = GlobalFunctions.getFormatMoney(promiseMoneyValue.ToString(), GlobalValues.moneyDotLen);


                    decimal todayCanUse = 0, freezenMoney = 0;
                    if (decimal.TryParse(GlobalValues.ZiJinDataListSpot[i].todayCanUse, out todayCanUse)
                        && decimal.TryParse(GlobalValues.ZiJinDataListSpot[i].freezenMoney, out freezenMoney))
                    {
                        // Same rule as for Chinese stocks: market value + todayCanUse +
                        // freezenMoney, written only when both strings parse.
                        GlobalValues.ZiJinDataListSpot[i].userBalance = GlobalFunctions.getFormatMoney((promiseMoneyValue + todayCanUse + freezenMoney).ToString(), GlobalValues.moneyDotLen);
                    }
                    // Same rate rule: profit over (market value - profit) * 100 with two decimals,
                    // or an empty string when that difference is zero.
                    if (promiseMoneyValue - preFuYingValue != 0)
                    {
                        decimal rateTemp = preFuYingValue / (promiseMoneyValue - preFuYingValue) * 100;
                        GlobalValues.ZiJinDataListSpot[i].profitRate = GlobalFunctions.getFormatMoney(rateTemp.ToString(), 2) + "%";

                    }
                    else
                    {
                        GlobalValues.ZiJinDataListSpot[i].profitRate = "";
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a failing record leaves the remaining spot records
                // with their previous values.
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
    }
}
