/*
 * Rebuilds domestic futures orders from exchange order responses and keeps the domestic hold list
 * in step with fills. generateOrderDataInner parses a response, finds or creates the matching
 * WeiTuoInfo, refreshes it, and then either recomputes its fill totals or requests a fresh hold
 * list. Fills are folded into per-contract HoldInfoInner records by quantity-weighted averaging.
 * updateChicangTotalInner then re-sums every record into one summary row, whose code is
 * GlobalConstants.baseChiCangTotal. Lookups in the shared GlobalValues lists happen under a lock,
 * while inserts and removals are passed through main.Invoke and take the same lock again inside
 * the delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;

using BaseLib;
using ZD_CTrader;
using BaseLib.Bean;
using BaseLib.Daily.BLL;
using BaseLib.Daily.Model;
using CommonClassLib;
using CommonClassLib.CTP;
using ZDQuoteLib;
using MarketMessageConvert;
using GroupTradeLib;
using IxviVel.Core;
using Chart;
using StockCNLib;
using CommonFunction;

namespace IxviVel
{
    /// <summary>
    /// CTP接口处理行情委托类
    /// </summary>
    public partial class FrontServerLogic
    {
        
        /// <summary>
        /// 0通过回报重新生成订单
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="isFresh"></param>
        public void generateOrderDataInner(NetInfo obj, bool isFresh)
        {

            // Any exception from parsing, lookup or refresh is caught below and logged, and the
            // response is dropped; nothing is rethrown to the caller.
            try
            {
                // The raw response text in obj.infoT is parsed into a fresh OrderResponseInfo, and
                // all later steps read from this parsed copy.
                OrderResponseInfo tmpInfo = new OrderResponseInfo();
                tmpInfo.MyReadString(obj.infoT);

                // This runs before any lookup or early return, so the highest local number seen is
                // updated even for a response that is skipped below.
                updateMaxLocalNo(obj.localSystemCode);

                // Orders are matched by local system code: a hit means this response updates a
                // known order, and a miss means a new order is built from the response.
                WeiTuoInfo weituoTmp = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
               
                CommonClassLib.UseContract heyueTmpInfo = GlobalFunctions.getContractInfoFuturesInner(tmpInfo.code);
                // Without contract data there is no price precision, exchange or name, so the
                // response is logged with its full text and ignored.
                if (heyueTmpInfo == null)
                {
                    GlobalFunctions.logOperation("generateOrderDataInner处理合约不存在！" + obj.MyToString());
                    return;
                }
                int useMoneyDotLen = 0;
                {
                    // This is the number of decimal places for money on this contract, used when
                    // prices are formatted back onto the order.
                    useMoneyDotLen = GlobalFunctions.getMoneyDotLength(heyueTmpInfo);
                }
                // isOld records whether the order existed before this response; it decides the
                // final branch below.
                bool isOld = true;
                if (weituoTmp == null)
                {
                    // generateWeituoInfoByOrderResponseInfoInner returns null when it throws,
                    // which is why the refresh below checks for null.
                    isOld = false;
                    //生成委托结构体
                    weituoTmp = generateWeituoInfoByOrderResponseInfoInner(tmpInfo, heyueTmpInfo);
                }

                //刷新委托界面
                //显示委托详细                
                if (weituoTmp != null)
                {
                    //刷新委托数据对象
                    updateWeituoInfoByOrderResponseInner(weituoTmp, tmpInfo, useMoneyDotLen);
                }
                // For a newly built order, fills already in ChengJiaoDetailDataListFuturesCN with
                // the same order number are counted into it;
                // updateFillInfoOfWeiTuoDataFuturesInner returns at once if the order is null.
                if (!isOld)
                {
                    //刷新委托成交信息                           
                    updateFillInfoOfWeiTuoDataFuturesInner(weituoTmp);
                }
                else
                {
                    // For a known order, the hold list is requested again only while the
                    // connection object's isLoadDataFlag is false.
                    if (!main.frontServerConnectionObj_CITT.isLoadDataFlag)
                    {
                        main.frontServerConnectionObj_CITT.requestHoldList();
                    }

                }

            }
            catch (Exception ex)
            {
                // The exception is only logged, so the order may be left partly updated.
                GlobalFunctions.logException(ex);

            }
        }


        /// <summary>
        /// 改为即时根据成交表统计持仓信息，分品种多空单独统计
        /// </summary>
        /// <param name="filledInfo"></param>
        private void updateChicangByFilledDataInnerNew(ChengJiaoDetailInfo filledInfo)
        {
            // Any failure in the lookup, the arithmetic or the UI calls is logged by the catch at
            // the end, and the summary recount is then skipped.
            try
            {



                // This stays null when no matching hold record exists. In that case an opening
                // fill creates one, while a closing fill changes no holding and only the summary
                // is recounted.
                BaseLib.Bean.HoldInfoInner tmpChicangInfo = null;


                // The lock is held only for the lookup; the numbers on a found record are changed
                // after it is released.
                lock (GlobalValues.ChiCangDataCNList)
                {
                    // In two-record mode each contract has a separate long record and short
                    // record. An opening fill goes to its own direction, while a closing fill is
                    // matched against the opposite one, so a buy-close finds the sell-side record.
                    if (GlobalValues.isInnerHoldTwoRecordFlag)
                    {
                        string holdBuySale = filledInfo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG ? filledInfo.buySale
                            : (filledInfo.buySale == Core.GlobalConstants.TRADE_BUYSALE_BUY ? Core.GlobalConstants.TRADE_BUYSALE_SALE : Core.GlobalConstants.TRADE_BUYSALE_BUY);
                        // The direction is compared through getHoldDirectoryByBuySaleName, the
                        // same mapping used when a new record is created below, so lookups match
                        // the records this method creates.
                        tmpChicangInfo = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == filledInfo.code && p.buySale == GlobalFunctions.getHoldDirectoryByBuySaleName(holdBuySale));
                    }
                    else
                    {
                        // Otherwise a single record per contract carries both long and short
                        // quantities, and the first record with the code is used.
                        tmpChicangInfo = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == filledInfo.code);
                    }

                }



                // Only KAICANG counts as an opening fill; any other addReduce value takes the
                // closing branch.
                if (filledInfo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                {
                    if (tmpChicangInfo != null)
                    {


                        // The fill quantity arrives as a string and is parsed here before it is
                        // used in the averages and counts.
                        int useOkNumber = GlobalFunctions.PaseInt(filledInfo.okNumber);
                        int useMoneyDotLen = 0;
                        {
                            CommonClassLib.UseContract ctUse = GlobalFunctions.getContractInfoFuturesInner(filledInfo.code);
                            if (ctUse != null)
                            {
                                useMoneyDotLen = GlobalFunctions.getMoneyDotLength(ctUse);
                            }
                        }
                        // Both the average hold price and the open price become quantity-weighted
                        // averages of the held lots and the new fill. For example, holding 2 lots
                        // at 100 and buying 3 more at 110 gives (100*2 + 3*110) / (2+3) = 106.
                        if (filledInfo.buySale == Core.GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            //买开
                            tmpChicangInfo.totalHoldBuyAdvPriceAct = (tmpChicangInfo.totalHoldBuyAdvPriceAct * tmpChicangInfo.totalHoldBuyNumber + useOkNumber * GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice)) / (tmpChicangInfo.totalHoldBuyNumber + useOkNumber);
                            // Both averages use totalHoldBuyNumber before it is raised, so the
                            // count updates must stay after these two lines.
                            tmpChicangInfo.openPriceBuyAct = (tmpChicangInfo.openPriceBuyAct * tmpChicangInfo.totalHoldBuyNumber + useOkNumber * GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice)) / (tmpChicangInfo.totalHoldBuyNumber + useOkNumber);

                            // The today, total and pingcang counts all grow by the filled lots.
                            tmpChicangInfo.todayHoldBuyNumber += useOkNumber;
                            tmpChicangInfo.totalHoldBuyNumber += useOkNumber;
                            tmpChicangInfo.pingcangBuyNumber += useOkNumber;

                            // The string fields are rounded display copies; the unrounded Act
                            // fields are what later averages read, so rounding does not carry into
                            // them.
                            tmpChicangInfo.openPriceBuy = GlobalFunctions.ChinaRound(tmpChicangInfo.openPriceBuyAct, useMoneyDotLen).ToString();
                            tmpChicangInfo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(tmpChicangInfo.totalHoldBuyAdvPriceAct, useMoneyDotLen).ToString();
                        }
                        else if (filledInfo.buySale == Core.GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            //卖开，平均成交价，
                            tmpChicangInfo.totalHoldSaleAdvPriceAct = (tmpChicangInfo.totalHoldSaleAdvPriceAct * tmpChicangInfo.totalHoldSaleNumber + useOkNumber * GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice)) / (tmpChicangInfo.totalHoldSaleNumber + useOkNumber);
                            // This is the same weighted average on the short side, again computed
                            // before totalHoldSaleNumber is raised.
                            tmpChicangInfo.openPriceSaleAct = (tmpChicangInfo.openPriceSaleAct * tmpChicangInfo.totalHoldSaleNumber + useOkNumber * GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice)) / (tmpChicangInfo.totalHoldSaleNumber + useOkNumber);
                            tmpChicangInfo.todayHoldSaleNumber += useOkNumber;
                            tmpChicangInfo.totalHoldSaleNumber += useOkNumber;
                            tmpChicangInfo.pingcangSaleNumber += useOkNumber;
                            // The short-side display strings are rounded to the contract's money
                            // precision.
                            tmpChicangInfo.openPriceSale = GlobalFunctions.ChinaRound(tmpChicangInfo.openPriceSaleAct, useMoneyDotLen).ToString();
                            tmpChicangInfo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(tmpChicangInfo.totalHoldSaleAdvPriceAct, useMoneyDotLen).ToString();
                        }
                    }
                    else
                    {
                        // An opening fill for a contract with no matching record starts a new one.
                        tmpChicangInfo = new BaseLib.Bean.HoldInfoInner();

                        tmpChicangInfo.strategyID = "";
                        tmpChicangInfo.strategyName = "";
                        tmpChicangInfo.code = filledInfo.code;
                        // The record's direction comes from the fill itself, and in two-record
                        // mode later lookups match on it.
                        tmpChicangInfo.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(filledInfo.buySale);
                        tmpChicangInfo.jiaoyisuo_code = filledInfo.jiaoyisuo_code;
                        tmpChicangInfo.currencyName = filledInfo.currencyName;
                        tmpChicangInfo.currencyNo = filledInfo.currencyNo;
                        tmpChicangInfo.name = filledInfo.name;

                        tmpChicangInfo.codeType = filledInfo.codeType;

                        // If the contract is unknown, the precision stays 0 and the prices round
                        // to whole numbers.
                        int useMoneyDotLen = 0;
                        {
                            UseContract ctUse = GlobalFunctions.getContractInfoFuturesInner(filledInfo.code);
                            if (ctUse != null)
                            {
                                useMoneyDotLen = GlobalFunctions.getMoneyDotLength(ctUse);
                            }
                        }
                        // On a fresh record the old count and averages are zero, so the formula
                        // reduces to the fill price: (0*0 + 4*250) / (0+4) = 250. If the fill
                        // quantity is zero, the divisor is zero, so the catch logs the exception
                        // and the record is never added.
                        int useOkNumber = GlobalFunctions.PaseInt(filledInfo.okNumber);
                        if (filledInfo.buySale == Core.GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            //买开
                            tmpChicangInfo.totalHoldBuyAdvPriceAct = (tmpChicangInfo.totalHoldBuyAdvPriceAct * tmpChicangInfo.totalHoldBuyNumber + useOkNumber * GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice)) / (tmpChicangInfo.totalHoldBuyNumber + useOkNumber);
                            tmpChicangInfo.openPriceBuyAct = (tmpChicangInfo.openPriceBuyAct * tmpChicangInfo.totalHoldBuyNumber + useOkNumber * GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice)) / (tmpChicangInfo.totalHoldBuyNumber + useOkNumber);

                            tmpChicangInfo.todayHoldBuyNumber += useOkNumber;
                            tmpChicangInfo.totalHoldBuyNumber += useOkNumber;
                            tmpChicangInfo.pingcangBuyNumber += useOkNumber;

                            tmpChicangInfo.openPriceBuy = GlobalFunctions.ChinaRound(tmpChicangInfo.openPriceBuyAct, useMoneyDotLen).ToString();
                            tmpChicangInfo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(tmpChicangInfo.totalHoldBuyAdvPriceAct, useMoneyDotLen).ToString();
                        }
                        else if (filledInfo.buySale == Core.GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            //卖开，平均成交价，
                            tmpChicangInfo.totalHoldSaleAdvPriceAct = (tmpChicangInfo.totalHoldSaleAdvPriceAct * tmpChicangInfo.totalHoldSaleNumber + useOkNumber * GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice)) / (tmpChicangInfo.totalHoldSaleNumber + useOkNumber);
                            tmpChicangInfo.openPriceSaleAct = (tmpChicangInfo.openPriceSaleAct * tmpChicangInfo.totalHoldSaleNumber + useOkNumber * GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice)) / (tmpChicangInfo.totalHoldSaleNumber + useOkNumber);

                            tmpChicangInfo.todayHoldSaleNumber += useOkNumber;
                            tmpChicangInfo.totalHoldSaleNumber += useOkNumber;
                            tmpChicangInfo.pingcangSaleNumber += useOkNumber;

                            tmpChicangInfo.openPriceSale = GlobalFunctions.ChinaRound(tmpChicangInfo.openPriceSaleAct, useMoneyDotLen).ToString();
                            tmpChicangInfo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(tmpChicangInfo.totalHoldSaleAdvPriceAct, useMoneyDotLen).ToString();
                        }
                        // A record created from a fill is always marked as today's holding.
                        tmpChicangInfo.holdType = Core.GlobalConstants.TRADE_CHICANG_TYPE_TODAY;

                        // New records are inserted at index 0 on main's thread, which keeps the
                        // summary row that updateChicangTotalInner appends at the end below them.
                        main.Invoke(new ThreadStart(() =>
                        {

                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                int fftmpi = 0;
                                GlobalValues.ChiCangDataCNList.Insert(fftmpi, tmpChicangInfo);
                            }
                        }));
                    }
                }
                else
                {
                    // A closing fill with no matching record leaves the holdings unchanged.
                    if (tmpChicangInfo != null)
                    {
                        int useOkNumber = GlobalFunctions.PaseInt(filledInfo.okNumber);
                        int useMoneyDotLen = 0;
                        {
                            CommonClassLib.UseContract ctUse = GlobalFunctions.getContractInfoFuturesInner(filledInfo.code);
                            if (ctUse != null)
                            {
                                useMoneyDotLen = GlobalFunctions.getMoneyDotLength(ctUse);
                            }
                        }
                        // A buy-close reduces the short side, and a sell-close reduces the long
                        // side.
                        if (filledInfo.buySale == Core.GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            //平空
                            if (tmpChicangInfo.totalHoldSaleNumber - useOkNumber > 0)
                            {

                                // Closing part of the short side takes the closed lots out at the
                                // old average, so the remaining lots keep their original cost.
                                tmpChicangInfo.totalHoldSaleAdvPriceAct = (tmpChicangInfo.totalHoldSaleAdvPriceAct * tmpChicangInfo.totalHoldSaleNumber - useOkNumber * tmpChicangInfo.totalHoldSaleAdvPriceAct) / (tmpChicangInfo.totalHoldSaleNumber - useOkNumber);
                                // Taking the closed lots out at the old average leaves the average
                                // unchanged: 5 short at 106 with 2 bought back gives (530 - 212) /
                                // 3 = 106.
                                tmpChicangInfo.openPriceSaleAct = (tmpChicangInfo.openPriceSaleAct * tmpChicangInfo.totalHoldSaleNumber - useOkNumber * tmpChicangInfo.openPriceSaleAct) / (tmpChicangInfo.totalHoldSaleNumber - useOkNumber);
                                // The today, total and pingcang counts shrink by the closed lots.
                                tmpChicangInfo.todayHoldSaleNumber -= useOkNumber;
                                tmpChicangInfo.totalHoldSaleNumber -= useOkNumber;
                                tmpChicangInfo.pingcangSaleNumber -= useOkNumber;
                                tmpChicangInfo.openPriceSale = GlobalFunctions.ChinaRound(tmpChicangInfo.openPriceSaleAct, useMoneyDotLen).ToString();
                                tmpChicangInfo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(tmpChicangInfo.totalHoldSaleAdvPriceAct, useMoneyDotLen).ToString();
                            }
                            else
                            {
                                // When the close is equal to or larger than the held quantity, the
                                // side is reset to zero and its strings are blanked, so counts
                                // never go negative: holding 3 and closing 5 leaves 0.
                                tmpChicangInfo.totalHoldSaleAdvPriceAct = 0;
                                tmpChicangInfo.openPriceSaleAct = 0;

                                tmpChicangInfo.todayHoldSaleNumber = 0;
                                tmpChicangInfo.totalHoldSaleNumber = 0;
                                tmpChicangInfo.pingcangSaleNumber = 0;
                                tmpChicangInfo.openPriceSale = "";
                                tmpChicangInfo.totalHoldSaleAdvPrice = "";
                            }
                        }
                        else if (filledInfo.buySale == Core.GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            //平多
                            if (tmpChicangInfo.totalHoldBuyNumber - useOkNumber > 0)
                            {
                                // The long side is handled the same way: 4 lots at 50 with 1 sold
                                // back gives (200 - 50) / 3 = 50, so the remaining lots keep their
                                // cost.
                                tmpChicangInfo.totalHoldBuyAdvPriceAct = (tmpChicangInfo.totalHoldBuyAdvPriceAct * tmpChicangInfo.totalHoldBuyNumber - useOkNumber * tmpChicangInfo.totalHoldBuyAdvPriceAct) / (tmpChicangInfo.totalHoldBuyNumber - useOkNumber);
                                tmpChicangInfo.openPriceBuyAct = (tmpChicangInfo.openPriceBuyAct * tmpChicangInfo.totalHoldBuyNumber - useOkNumber * tmpChicangInfo.openPriceBuyAct) / (tmpChicangInfo.totalHoldBuyNumber - useOkNumber);

                                tmpChicangInfo.todayHoldBuyNumber -= useOkNumber;
                                tmpChicangInfo.totalHoldBuyNumber -= useOkNumber;
                                tmpChicangInfo.pingcangBuyNumber -= useOkNumber;

                                tmpChicangInfo.openPriceBuy = GlobalFunctions.ChinaRound(tmpChicangInfo.openPriceBuyAct, useMoneyDotLen).ToString();
                                tmpChicangInfo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(tmpChicangInfo.totalHoldBuyAdvPriceAct, useMoneyDotLen).ToString();
                            }
                            else
                            {
                                // A full close, or a close larger than the holding, empties the
                                // long side.
                                tmpChicangInfo.totalHoldBuyAdvPriceAct = 0;
                                tmpChicangInfo.openPriceBuyAct = 0;

                                tmpChicangInfo.todayHoldBuyNumber = 0;
                                tmpChicangInfo.totalHoldBuyNumber = 0;
                                tmpChicangInfo.pingcangBuyNumber = 0;
                                tmpChicangInfo.openPriceBuy = "";
                                tmpChicangInfo.totalHoldBuyAdvPrice = "";

                            }
                        }
                    }

                    // A record is removed only when both sides are zero, so in single-record mode
                    // a contract stays listed while either side still holds lots.
                    if (tmpChicangInfo != null
                        && tmpChicangInfo.totalHoldBuyNumber == 0
                        && tmpChicangInfo.totalHoldSaleNumber == 0)
                    {

                        // Removal goes through main.Invoke under the list lock, in the same way as
                        // insertion.
                        main.Invoke(new ThreadStart(() =>
                        {

                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                GlobalValues.ChiCangDataCNList.Remove(tmpChicangInfo);
                            }
                        }));

                    }



                }

                //更新持仓统计
                updateChicangTotalInner();




            }
            catch (Exception ex)
            {
                // The exception is only logged, and any changes made before it stay in place.
                GlobalFunctions.logException(ex);
            }



        }


        /// <summary>
        /// 重新计算持仓总信息
        /// </summary>
        public void updateChicangTotalInner()
        {
            // Any exception is logged by the catch below, and the summary row is left as it was.
            try
            {
                // These six running sums feed the summary row.
                int buynumber = 0;
                int salenumber = 0;
                int buynumberToday = 0;
                int salenumberToday = 0;
                int buynumberPingcangNumber = 0;
                int salenumberPingcangNumber = 0;
                // The loop reads every record without taking the list lock.
                for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                {
                    // The summary row is skipped so its own counts are not added back into the new
                    // totals.
                    if (GlobalValues.ChiCangDataCNList[i].code != GlobalConstants.baseChiCangTotal)
                    {
                        buynumber = buynumber + GlobalValues.ChiCangDataCNList[i].totalHoldBuyNumber;
                        salenumber = salenumber + GlobalValues.ChiCangDataCNList[i].totalHoldSaleNumber;
                        buynumberToday = buynumberToday + GlobalValues.ChiCangDataCNList[i].todayHoldBuyNumber;
                        salenumberToday = salenumberToday + GlobalValues.ChiCangDataCNList[i].todayHoldSaleNumber;

                        buynumberPingcangNumber = buynumberPingcangNumber + GlobalValues.ChiCangDataCNList[i].pingcangBuyNumber;
                        salenumberPingcangNumber = salenumberPingcangNumber + GlobalValues.ChiCangDataCNList[i].pingcangSaleNumber;

                    }

                }



                // At most one row is expected to carry the summary code; the first one found is
                // updated.
                HoldInfoInner tmpChicang = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == GlobalConstants.baseChiCangTotal);

                if (tmpChicang != null)
                {
                    // Only the total long and short counts decide removal: when both are zero, the
                    // summary row goes away even if the today or pingcang counts are not zero.
                    if (buynumber == 0 && salenumber == 0)
                    {
                        main.Invoke(new ThreadStart(() =>
                        {
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                GlobalValues.ChiCangDataCNList.Remove(tmpChicang);
                            }
                        }));
                    }
                    else
                    {
                        // The counts are overwritten rather than added to, so calling this method
                        // again gives the same summary. No prices are set on the summary row.
                        tmpChicang.totalHoldBuyNumber = buynumber;
                        tmpChicang.totalHoldSaleNumber = salenumber;
                        tmpChicang.todayHoldBuyNumber = buynumberToday;
                        tmpChicang.todayHoldSaleNumber = salenumberToday;

                        tmpChicang.pingcangBuyNumber = buynumberPingcangNumber;
                        tmpChicang.pingcangSaleNumber = salenumberPingcangNumber;
                    }

                }
                else
                {
                    // With no holdings and no existing summary row, there is nothing to show.
                    if (buynumber == 0 && salenumber == 0)
                    {
                        return;
                    }
                    // The new summary row carries only its code and the six counts.
                    HoldInfoInner tmpInfo = new HoldInfoInner();
                    tmpInfo.code = GlobalConstants.baseChiCangTotal;
                    tmpInfo.todayHoldBuyNumber = buynumberToday;
                    tmpInfo.todayHoldSaleNumber = salenumberToday;
                    tmpInfo.totalHoldBuyNumber = buynumber;
                    tmpInfo.totalHoldSaleNumber = salenumber;
                    tmpInfo.pingcangBuyNumber = buynumberPingcangNumber;
                    tmpInfo.pingcangSaleNumber = salenumberPingcangNumber;
                    // The summary row is appended at the end of the list, below the per-contract
                    // rows that are inserted at index 0.
                    main.Invoke(new ThreadStart(() =>
                    {
                        lock (GlobalValues.ChiCangDataCNList)
                        {
                            GlobalValues.ChiCangDataCNList.Add(tmpInfo);
                        }
                    }));

                }
            }
            catch (Exception ex)
            {
                // The exception is only logged, so the summary may be out of date until the next
                // call.
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 查询委托，查询成交回报，都会调用此方法,去掉更改主界面button状态
        /// 根据成交，重新计算订单中成交价格，更新成交
        /// </summary>
        /// <param name="weituo"></param>
        public void updateFillInfoOfWeiTuoDataFuturesInner(WeiTuoInfo weituo)
        {
            // Any exception in the loop is logged below, which can leave the order's fill fields
            // partly recomputed.
            try
            {

                if (weituo == null)
                {
                    return;
                }
                // The fill fields are cleared first so the loop rebuilds them from the whole fill
                // list; calling this again for the same order gives the same totals instead of
                // counting fills twice.
                weituo.ActOkAdvPrice = "";
                weituo.okAdvPrice = "";
                weituo.okNumber = "";

                // The fill list is walked from the last entry to the first, and every fill whose
                // orderNo matches is used.
                for (int i = GlobalValues.ChengJiaoDetailDataListFuturesCN.Count - 1; i >= 0; i--)
                {
                    ChengJiaoDetailInfo filledInfo = GlobalValues.ChengJiaoDetailDataListFuturesCN[i];
                    if (filledInfo.orderNo == weituo.orderNo)
                    {
                        // The stock info supplies the decimal length used to format the average
                        // price.
                        StockInfo tmpStockInfo = GlobalFunctions.getStockInfoFuturesInner(weituo.code);

                        // This keeps a running quantity-weighted average: fills of 2 at 100 and
                        // then 1 at 103 give 100 after the first and (100*2 + 103*1) / 3 = 101
                        // after the second. It reads okNumber before the count is raised on the
                        // next line but one, so that order must stay.
                        weituo.ActOkAdvPrice = ((GlobalFunctions.PaseDecimal(weituo.ActOkAdvPrice) * GlobalFunctions.PaseInt(weituo.okNumber) + (GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * GlobalFunctions.PaseInt(filledInfo.okNumber))) / (GlobalFunctions.PaseInt(weituo.okNumber) + GlobalFunctions.PaseInt(filledInfo.okNumber))).ToString();

                        weituo.okAdvPrice = GlobalFunctions.getFormatMoney(weituo.ActOkAdvPrice.ToString(), tmpStockInfo.getDotLen(0m));
                        // The filled quantity is kept as a string sum of every matching fill.
                        weituo.okNumber = (GlobalFunctions.PaseInt(weituo.okNumber) + GlobalFunctions.PaseInt(filledInfo.okNumber)).ToString();
                        // updateGuaDanDataInnerByWeituoInfo is called with "insert" after every
                        // matching fill, so an order with three fills triggers it three times.
                        updateGuaDanDataInnerByWeituoInfo(weituo, "insert");
                    }


                }





            }

            catch (Exception ex)
            {
                // Only logging happens here, so the caller still gets an order with fill fields
                // that may be partly recomputed.
                GlobalFunctions.logException(ex);

            }
        }


        /// <summary>
        /// 根据报单原始数据生成委托
        /// </summary>
        /// <param name="responseInfo"></param>
        /// <param name="heyueTmpInfo"></param>
        /// <returns></returns>
        private WeiTuoInfo generateWeituoInfoByOrderResponseInfoInner(OrderResponseInfo responseInfo, UseContract heyueTmpInfo)
        {

            // Any exception here is logged and the method returns null, and generateOrderDataInner
            // then skips the refresh for that response.
            try
            {

                // 委托数据结构体
                WeiTuoInfo weituo = new WeiTuoInfo();
                // The trigger settings start at fixed defaults; only triggerPrice is later taken
                // from the response, and only when contract data is present.
                weituo.orderNo = "";
                weituo.triggerMethod = "无";
                weituo.triggerCondition = "无";
                weituo.triggerPrice = "0";
                weituo.triggerCancelFlag = "0";
                weituo.triggerCancelSeconds = "0";
                weituo.triggerReOrderFlag = "0";
                weituo.localNo = "";
                // The exchange-side system number is copied straight from the response.
                weituo.systemNo = responseInfo.systemNo;

                // This first status is overwritten on the next line by the mapping of the upstream
                // order state, and the cell color follows the mapped status.
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                //待成交
                weituo.status = GlobalFunctions.getStatusFuturesInnerByUpperState(responseInfo.orderState);
                weituo.cellFontColor = getStatusColor(weituo.status);

                // Every order rebuilt here gets the market trade type whatever its price type;
                // priceType and orderType are stored separately below.
                weituo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;

                // submitTime is the local time of rebuilding; the response's own order date and
                // time go into date and time below.
                weituo.submitTime = GlobalFunctions.getCurrentDateTime("yyyy-MM-dd HH:mm:ss");

                int useMoneyDotLen = 0;
                // The name, side, currency, exchange, price type and trigger price are filled only
                // when contract data is present.
                if (heyueTmpInfo != null)
                {
                    useMoneyDotLen = GlobalFunctions.getMoneyDotLength(heyueTmpInfo);

                    weituo.code = GlobalFunctions.nvl(heyueTmpInfo.code);

                    // The display name and the currencyName field are taken from the stock info
                    // for the same code.
                    StockInfo stockTmpInfo = GlobalFunctions.getStockInfoFuturesInner(heyueTmpInfo.code);
                    weituo.name = GlobalFunctions.nvl(stockTmpInfo.name);

                    // The raw buy/sell code from the response is mapped to the side constant that
                    // the color checks below compare against.
                    weituo.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);

                    weituo.currencyNo = heyueTmpInfo.CommodityFCurrencyNo;
                    weituo.currencyName = stockTmpInfo.currencyNo;

                    weituo.jiaoyisuo_code = heyueTmpInfo.FExchangeNo;

                    weituo.priceType = responseInfo.priceType;

                    // The trigger price is formatted to the contract's money precision.
                    weituo.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, useMoneyDotLen);
                    weituo.orderType = GlobalFunctions.getOrderTypeByCd(weituo.priceType);
                    weituo.okAdvPrice = GlobalFunctions.getFormatMoney("0", useMoneyDotLen);
                }

                // The order quantity and price are kept as trimmed raw strings from the response.
                weituo.tradeNumber = responseInfo.orderNumber.Trim();
                weituo.tradePrice = responseInfo.orderPrice.Trim();

                weituo.accountNo = GlobalValues.CurrentUserFuturesInner;

                // Buy orders get red in the second color column, and all other sides get green.
                if (weituo.buySale.Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                {
                    weituo.cellFontColor2 = Brushes.Red;
                }
                else
                {
                    weituo.cellFontColor2 = Brushes.Green;
                }

                // The raw open/close code is mapped first; then any raw code of 2 or more becomes
                // a plain close for every exchange except SHFE, where the mapped value is kept.
                weituo.addReduce = GlobalFunctions.getAddReduceByCode(responseInfo.addReduce);
                if (GlobalFunctions.PaseInt(responseInfo.addReduce) >= 2
                    && (weituo.jiaoyisuo_code != "SHFE"))
                {
                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;

                }
                // Opening orders get red in the third color column, and every other open/close
                // value gets green.
                if (weituo.addReduce.Equals(GlobalConstants.TRADE_KAIPING_KAICANG))
                {
                    weituo.cellFontColor3 = Brushes.Red;
                }
                else
                {
                    weituo.cellFontColor3 = Brushes.Green;
                }

                // The fill quantity starts at "0"; the real fill totals come from
                // updateFillInfoOfWeiTuoDataFuturesInner.
                weituo.okNumber = "0";
                weituo.code2 = "";

                weituo.reduceType = "";


                // The order date and time come from the response, unlike submitTime above.
                weituo.date = responseInfo.orderDate;
                weituo.time = responseInfo.orderTime;
                weituo.xiadanUser = GlobalValues.CurrentUserFuturesInner;
                weituo.chedanUser = "";
                weituo.chedanTime = "";
                // The raw validity code is mapped through getValidateByCode.
                weituo.validDate = GlobalFunctions.getValidateByCode(responseInfo.validDate);
                // localNo, set to an empty string above, now takes the response's local number,
                // which is also the key of the local dictionary below.
                weituo.localNo = responseInfo.localNo;
                weituo.strategyId = responseInfo.strategyId;
                // The order number is trimmed; when it is empty, the order-number index below is
                // not written.
                weituo.orderNo = responseInfo.orderNo.Trim();
                weituo.stopAddPrice = "0";
                weituo.stopReducePrice = "0";
                // The fee is formatted with the global money precision rather than the contract's.
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // An existing entry under the same local number is left untouched, so the first
                // order stored for that number stays in the dictionary.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                }




                // The second index is keyed by exchange code, the split character and the order
                // number, so equal order numbers on different exchanges do not collide.
                if (!GlobalFunctions.isNull(weituo.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(weituo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituo.orderNo))
                {

                    GlobalValues.weituoDataDicOrderNo.TryAdd(weituo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituo.orderNo, weituo);

                }

                //加入委托列表
                main.Invoke(new ThreadStart(() =>
                {
                    // Only orders without a strategyId are added to WeiTuoDataListFuturesCN and
                    // its display. The check runs inside the delegate, so it reads strategyId at
                    // the moment the delegate executes.
                    if (GlobalFunctions.isNull(weituo.strategyId))
                    {

                        addWeituoInfoToWeituoDataListAndDisplayList(weituo, GlobalValues.WeiTuoDataListFuturesCN);
                    }

                }));


                //实时策略订单
                if (GlobalFunctions.isNull(weituo.strategyId))
                {
                    // When the response gave no strategy, one is derived from the last six
                    // characters of localNo, unless those equal FuturesCNEndLocalNo. A localNo of
                    // six or fewer characters is left alone, and for a ten-character "ABCD123456"
                    // the derived id is "123456".
                    if (weituo.localNo != null && weituo.localNo.Length > 6)
                    {
                        string strategyTmp = weituo.localNo.Substring(weituo.localNo.Length - 6);
                        if (strategyTmp != Core.GlobalConstants.FuturesCNEndLocalNo)
                        {
                            weituo.strategyId = strategyTmp;
                        }
                    }

                }

                //实时刷新监视1
                if (OrderReceived != null)
                {
                    // OrderReceived subscribers get the finished order, including any strategyId
                    // derived above.
                    OrderReceived(weituo);
                }


                // The same instance stored in both dictionaries is returned, so the caller's later
                // updates reach those entries too.
                return weituo;





            }
            catch (Exception ex)
            {
                // The order may already be in the dictionaries when an exception occurs, but the
                // caller still receives null.
                GlobalFunctions.logException(ex);
                return null;
            }

        }
    }
}
