/*
 * Keeps the holding rows in GlobalValues.ChiCangDataCNList and the order (WeiTuoInfo) records up
 * to date as fills and order responses arrive. updateChicangByFilledDataInnerNew handles a fill:
 * it finds or creates the matching per-contract row, changes its counts and average prices, drops
 * the row once both sides reach zero, and then calls updateChicangTotalInner to rebuild the
 * summary row whose code is "合计". generateOrderDataInner handles an order response: it parses it
 * and looks up the record by local number. When no record exists, it builds one with
 * generateWeituoInfoByOrderResponseInfoInner, which also registers it in the two global order
 * dictionaries. Rows are added to and removed from the holdings list through main.Invoke under a
 * lock on that list, while row fields are changed on the calling thread.
 * addWeituoInfoToWeituoDataListAndDisplayList inserts a record into a bound list kept newest first
 * by date, time and order number.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CTPInvoke;

using IxviVel.Action;
using BaseLib;
using BaseLib.Bean;
using System.Windows.Forms;
using CommonClassLib;
using CommonFunction;
using System.Drawing;
using ShSmartDec;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Applies one fill to the holding row for its contract and direction. An open adds lots at
        /// a new weighted average price; a close takes lots off the opposite side at the old
        /// average. The summary row is recalculated afterwards in every case.
        /// </summary>
        private void updateChicangByFilledDataInnerNew(ChengJiaoDetailInfo filledInfo)
        {
            // Any exception is logged and swallowed, so a bad fill leaves the rows as far as they
            // got and does not reach the caller.
            try
            {
                int filledNumber = GlobalFunctions.PaseInt(filledInfo.okNumber);
                // If the contract is not found, the dot length stays 0 and the display prices
                // below are rounded to whole numbers.
                int filledPriceDotLen = 0;
                UseContract tmpContractInfoInner = GlobalFunctions.getContractInfoFutures(filledInfo.code);
                if (tmpContractInfoInner != null)
                {                    
                    filledPriceDotLen = GlobalFunctions.getMoneyDotLength(tmpContractInfoInner);
                }
                HoldInfoInner holdInfo = null;
                // An open adds to the fill's side, a close takes from the opposite side.
                string holdBuySale = filledInfo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG ? filledInfo.buySale
                    : (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY ? GlobalConstants.TRADE_BUYSALE_SALE : GlobalConstants.TRADE_BUYSALE_BUY);
                // The lookup converts the side with getHoldDirectoryByBuySaleName because new rows
                // store buySale in that converted form (see the new-row branch). The match must
                // use the same form or no row is found.
                lock (GlobalValues.ChiCangDataCNList)
                {
                    // With isInnerHoldTwoRecordFlag set, only the row whose holdType is today is
                    // matched, so older rows for the same contract are not touched. Without the
                    // flag, the first row for the code and direction is used.
                    if (GlobalValues.isInnerHoldTwoRecordFlag)
                    {
                        holdInfo = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => (p.code == filledInfo.code && p.buySale == GlobalFunctions.getHoldDirectoryByBuySaleName(holdBuySale) && p.holdType == GlobalConstants.TRADE_CHICANG_TYPE_TODAY));
                    }
                    else
                    {
                        holdInfo = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => (p.code == filledInfo.code && p.buySale == GlobalFunctions.getHoldDirectoryByBuySaleName(holdBuySale)));
                    }
                }                
                if (filledInfo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG) //开仓
                {
                    if (holdInfo != null)
                    {
                        if (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            // Weighted average of the old lots and the fill. The old count is read
                            // before the counters are raised further down, so these two price
                            // lines must stay ahead of the increments. Example: 2 lots at 100 plus
                            // a fill of 3 at 110 gives (200 + 330) / 5 = 106.
                            holdInfo.totalHoldBuyAdvPriceAct = (holdInfo.totalHoldBuyAdvPriceAct * holdInfo.totalHoldBuyNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * filledNumber) / (holdInfo.totalHoldBuyNumber + filledNumber);
                            holdInfo.openPriceBuyAct = (holdInfo.openPriceBuyAct * holdInfo.totalHoldBuyNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * filledNumber) / (holdInfo.totalHoldBuyNumber + filledNumber);
                            holdInfo.todayHoldBuyNumber += filledNumber;
                            holdInfo.totalHoldBuyNumber += filledNumber;
                            holdInfo.pingcangBuyNumber += filledNumber;
                            // The exact decimals are kept in the *Act fields and only the display
                            // strings are rounded. Later averages are therefore built from
                            // unrounded values.
                            holdInfo.openPriceBuy = GlobalFunctions.ChinaRound(holdInfo.openPriceBuyAct, filledPriceDotLen).ToString();
                            holdInfo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldBuyAdvPriceAct, filledPriceDotLen).ToString();
                        }
                        else if (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            holdInfo.totalHoldSaleAdvPriceAct = (holdInfo.totalHoldSaleAdvPriceAct * holdInfo.totalHoldSaleNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * filledNumber) / (holdInfo.totalHoldSaleNumber + filledNumber);
                            holdInfo.openPriceSaleAct = (holdInfo.openPriceSaleAct * holdInfo.totalHoldSaleNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * filledNumber) / (holdInfo.totalHoldSaleNumber + filledNumber);
                            holdInfo.todayHoldSaleNumber += filledNumber;
                            holdInfo.totalHoldSaleNumber += filledNumber;
                            holdInfo.pingcangSaleNumber += filledNumber;
                            holdInfo.openPriceSale = GlobalFunctions.ChinaRound(holdInfo.openPriceSaleAct, filledPriceDotLen).ToString();
                            holdInfo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldSaleAdvPriceAct, filledPriceDotLen).ToString();
                        }
                    }
                    else
                    {
                        // A new row starts at zero count and zero average, so the same formula
                        // gives the fill price itself: (0 * 0 + p * n) / (0 + n) = p.
                        holdInfo = new HoldInfoInner();
                        holdInfo.strategyID = "";
                        holdInfo.strategyName = "";
                        holdInfo.code = filledInfo.code;
                        holdInfo.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(filledInfo.buySale);
                        holdInfo.jiaoyisuo_code = filledInfo.jiaoyisuo_code;
                        holdInfo.currencyName = filledInfo.currencyName;
                        holdInfo.currencyNo = filledInfo.currencyNo;
                        holdInfo.name = filledInfo.name;
                        holdInfo.codeType = filledInfo.codeType;
                        if (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            holdInfo.totalHoldBuyAdvPriceAct = (holdInfo.totalHoldBuyAdvPriceAct * holdInfo.totalHoldBuyNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * filledNumber) / (holdInfo.totalHoldBuyNumber + filledNumber);
                            holdInfo.openPriceBuyAct = (holdInfo.openPriceBuyAct * holdInfo.totalHoldBuyNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * filledNumber) / (holdInfo.totalHoldBuyNumber + filledNumber);
                            holdInfo.todayHoldBuyNumber += filledNumber;
                            holdInfo.totalHoldBuyNumber += filledNumber;
                            holdInfo.pingcangBuyNumber += filledNumber;
                            holdInfo.openPriceBuy = GlobalFunctions.ChinaRound(holdInfo.openPriceBuyAct, filledPriceDotLen).ToString();
                            holdInfo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldBuyAdvPriceAct, filledPriceDotLen).ToString();
                        }
                        else if (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            holdInfo.totalHoldSaleAdvPriceAct = (holdInfo.totalHoldSaleAdvPriceAct * holdInfo.totalHoldSaleNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * filledNumber) / (holdInfo.totalHoldSaleNumber + filledNumber);
                            holdInfo.openPriceSaleAct = (holdInfo.openPriceSaleAct * holdInfo.totalHoldSaleNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * filledNumber) / (holdInfo.totalHoldSaleNumber + filledNumber);
                            holdInfo.todayHoldSaleNumber += filledNumber;
                            holdInfo.totalHoldSaleNumber += filledNumber;
                            holdInfo.pingcangSaleNumber += filledNumber;
                            holdInfo.openPriceSale = GlobalFunctions.ChinaRound(holdInfo.openPriceSaleAct, filledPriceDotLen).ToString();
                            holdInfo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldSaleAdvPriceAct, filledPriceDotLen).ToString();
                        }
                        // Rows created from fills are always marked as today's holdings, which is
                        // the type the flagged lookup above searches for.
                        holdInfo.holdType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
                        // The add runs inside main.Invoke, and the lock is taken again inside the
                        // delegate because the earlier lock was already released.
                        main.Invoke((System.Action)(() =>
                        {
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                GlobalValues.ChiCangDataCNList.Add(holdInfo);
                            }
                        }));
                    }
                }
                else
                {
                    // A close with no matching row changes nothing here; only the total is
                    // recalculated.
                    if (holdInfo != null)
                    {
                        // A buy fill that closes reduces the sale side, and a sale fill that
                        // closes reduces the buy side.
                        if (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            // Only a strictly positive remainder keeps the side. Example: 5 lots
                            // at 100 with a close of 2 gives (500 - 200) / 3 = 100, so the average
                            // is unchanged.
                            if (holdInfo.totalHoldSaleNumber - filledNumber > 0)
                            {
                                // The closed lots are taken out at the old average, so the
                                // remaining lots keep their original cost.
                                holdInfo.totalHoldSaleAdvPriceAct = (holdInfo.totalHoldSaleAdvPriceAct * holdInfo.totalHoldSaleNumber - holdInfo.totalHoldSaleAdvPriceAct * filledNumber) / (holdInfo.totalHoldSaleNumber - filledNumber);
                                holdInfo.openPriceSaleAct = (holdInfo.openPriceSaleAct * holdInfo.totalHoldSaleNumber - holdInfo.openPriceSaleAct * filledNumber) / (holdInfo.totalHoldSaleNumber - filledNumber);
                                holdInfo.todayHoldSaleNumber -= filledNumber;
                                holdInfo.totalHoldSaleNumber -= filledNumber;
                                holdInfo.pingcangSaleNumber -= filledNumber;
                                holdInfo.openPriceSale = GlobalFunctions.ChinaRound(holdInfo.openPriceSaleAct, filledPriceDotLen).ToString();
                                holdInfo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldSaleAdvPriceAct, filledPriceDotLen).ToString();
                            }
                            else
                            {
                                // Closing exactly the held amount, or more, clears the side to
                                // zero. The display strings become empty rather than "0".
                                holdInfo.totalHoldSaleAdvPriceAct = 0;
                                holdInfo.openPriceSaleAct = 0;
                                holdInfo.todayHoldSaleNumber = 0;
                                holdInfo.totalHoldSaleNumber = 0;
                                holdInfo.pingcangSaleNumber = 0;
                                holdInfo.openPriceSale = "";
                                holdInfo.totalHoldSaleAdvPrice = "";
                            }
                        }
                        else if (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            if (holdInfo.totalHoldBuyNumber - filledNumber > 0)
                            {
                                holdInfo.totalHoldBuyAdvPriceAct = (holdInfo.totalHoldBuyAdvPriceAct * holdInfo.totalHoldBuyNumber - holdInfo.totalHoldBuyAdvPriceAct * filledNumber) / (holdInfo.totalHoldBuyNumber - filledNumber);
                                holdInfo.openPriceBuyAct = (holdInfo.openPriceBuyAct * holdInfo.totalHoldBuyNumber - holdInfo.openPriceBuyAct * filledNumber) / (holdInfo.totalHoldBuyNumber - filledNumber);
                                holdInfo.todayHoldBuyNumber -= filledNumber;
                                holdInfo.totalHoldBuyNumber -= filledNumber;
                                holdInfo.pingcangBuyNumber -= filledNumber;
                                holdInfo.openPriceBuy = GlobalFunctions.ChinaRound(holdInfo.openPriceBuyAct, filledPriceDotLen).ToString();
                                holdInfo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldBuyAdvPriceAct, filledPriceDotLen).ToString();
                            }
                            else
                            {
                                holdInfo.totalHoldBuyAdvPriceAct = 0;
                                holdInfo.openPriceBuyAct = 0;
                                holdInfo.todayHoldBuyNumber = 0;
                                holdInfo.totalHoldBuyNumber = 0;
                                holdInfo.pingcangBuyNumber = 0;
                                holdInfo.openPriceBuy = "";
                                holdInfo.totalHoldBuyAdvPrice = "";
                            }
                        }

                        // A row is dropped only when both sides are empty, so a row still holding
                        // one side stays in the list.
                        if (holdInfo.totalHoldBuyNumber == 0 && holdInfo.totalHoldSaleNumber == 0)
                        {
                            main.Invoke((System.Action)(() =>
                            {
                                lock (GlobalValues.ChiCangDataCNList)
                                {
                                    GlobalValues.ChiCangDataCNList.Remove(holdInfo);
                                }
                            }));
                        }   
                    }
                }
                // Runs after opens and closes alike, including closes that matched no row.
                updateChicangTotalInner();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the summary row whose code is "合计" from all other rows. The summary row is
        /// created when the first lots appear, updated in place while any are held, and removed
        /// when buy and sale totals are both zero.
        /// </summary>
        public void updateChicangTotalInner()
        {
            try
            {
                int innerBuyTotal = 0;
                int innerSaleTotal = 0;
                int innerTodayBuyTotal = 0;
                int innerTodaySaleTotal = 0;
                int innerPingcangBuyTotal = 0;
                int innerPingcangSaleTotal = 0;
                // The loop reads the list and its rows directly, without taking the list lock.
                for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                {
                    // The summary row itself is skipped so its own counts are never added into the
                    // new totals.
                    if (GlobalValues.ChiCangDataCNList[i].code != "合计")
                    {
                        innerBuyTotal += GlobalValues.ChiCangDataCNList[i].totalHoldBuyNumber;
                        innerSaleTotal += GlobalValues.ChiCangDataCNList[i].totalHoldSaleNumber;
                        innerTodayBuyTotal += GlobalValues.ChiCangDataCNList[i].todayHoldBuyNumber;
                        innerTodaySaleTotal += GlobalValues.ChiCangDataCNList[i].todayHoldSaleNumber;
                        innerPingcangBuyTotal += GlobalValues.ChiCangDataCNList[i].pingcangBuyNumber;
                        innerPingcangSaleTotal += GlobalValues.ChiCangDataCNList[i].pingcangSaleNumber;
                    }
                }
                HoldInfoInner innerTotal = GlobalValues.ChiCangDataCNList.FirstOrDefault(p =>(p.code == "合计"));
                if (innerTotal != null)
                {
                    // Only the total buy and sale counts decide removal; the today and pingcang
                    // totals are not checked.
                    if (innerBuyTotal == 0 && innerSaleTotal == 0)
                    {
                        main.Invoke((System.Action)(() =>
                        {
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                GlobalValues.ChiCangDataCNList.Remove(innerTotal);
                            }
                        }));
                    }
                    else
                    {                        
                        // The existing summary row's counts are set on the calling thread, unlike
                        // the add and remove, which go through main.Invoke.
                        innerTotal.totalHoldBuyNumber = innerBuyTotal;
                        innerTotal.totalHoldSaleNumber = innerSaleTotal;
                        innerTotal.todayHoldBuyNumber = innerTodayBuyTotal;
                        innerTotal.todayHoldSaleNumber = innerTodaySaleTotal;
                        innerTotal.pingcangBuyNumber = innerPingcangBuyTotal;
                        innerTotal.pingcangSaleNumber = innerPingcangSaleTotal;
                    }
                }
                else
                {
                    // With no summary row and nothing held, no row is created.
                    if (innerBuyTotal == 0 && innerSaleTotal == 0)
                    {
                        return;
                    }
                    // The new summary row carries only the six counts; its code, prices and other
                    // fields are not filled from any contract.
                    HoldInfoInner total = new HoldInfoInner();
                    total.code = "合计";
                    total.todayHoldBuyNumber = innerTodayBuyTotal;
                    total.todayHoldSaleNumber = innerTodaySaleTotal;
                    total.totalHoldBuyNumber = innerBuyTotal;
                    total.totalHoldSaleNumber = innerSaleTotal;
                    total.pingcangBuyNumber = innerPingcangBuyTotal;
                    total.pingcangSaleNumber = innerPingcangSaleTotal;
                    main.Invoke(new System.Action(() =>
                    {
                        lock (GlobalValues.ChiCangDataCNList)
                        {
                            GlobalValues.ChiCangDataCNList.Add(total);
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles an order response held in obj. It parses the text payload into an
        /// OrderResponseInfo, raises the stored maximum local number, then either updates the
        /// existing record for obj.localSystemCode or creates one from the response.
        /// </summary>
        public void generateOrderDataInner(NetInfo obj)
        {
            try
            {
                OrderResponseInfo response = new OrderResponseInfo();
                response.MyReadString(obj.infoT);
                // updateMaxLocalNo is called before the lookup and before the contract check, so
                // the local number is counted even when the response is dropped below.
                updateMaxLocalNo(obj.localSystemCode);
                WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
               
                UseContract tmpContractInfoInner = GlobalFunctions.getContractInfoFutures(response.code);
                // An unknown contract code is logged and the response is dropped, so no record is
                // created or updated.
                if (tmpContractInfoInner == null)
                {
                    GlobalFunctions.logOperation("generateOrderDataInner处理合约不存在！" + obj.MyToString());
                    return;
                }
                int precision = 0;
                precision = GlobalFunctions.getMoneyDotLength(tmpContractInfoInner);
                // haveBuSou stays true only when a record already existed for this local number; a
                // record built from the response sets it false.
                bool haveBuSou = true;
                if (weituo == null)
                {
                    haveBuSou = false;
                    // The builder returns null if it throws, which the next check guards against.
                    weituo = generateWeituoInfoByOrderResponseInfoInner(response, tmpContractInfoInner);
                }
                if (weituo != null)
                {
                    // The precision passed comes from the contract's money dot length, the same
                    // value the builder uses for its prices.
                    if (updateWeituoInfoByOrderResponseInner(weituo, response, precision)) { 
                    }                        
                }
                // A record just built from the response returns here; only records that already
                // existed go on to the main.Invoke call.
                if (!haveBuSou)
                {
                   return;
                }
                main.Invoke((System.Action)(() =>
                {
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //生成委托显示的数据
        private WeiTuoInfo generateWeituoInfoByOrderResponseInfoInner(OrderResponseInfo responseInfo, UseContract heyueTmpInfo)
        {
            try
            {
                WeiTuoInfo weituo = new WeiTuoInfo();
                weituo.orderNo = "";
                // Trigger fields get fixed defaults ("无" and "0") because a record built from a
                // response carries no trigger settings.
                weituo.triggerMethod = "无";
                weituo.triggerCondition = "无";
                weituo.triggerPrice = "0";
                weituo.triggerCancelFlag = "0";
                weituo.triggerCancelSeconds = "0";
                weituo.triggerReOrderFlag = "0";
                weituo.localNo = "";
                weituo.systemNo = "";
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                weituo.cellFontColor = getStatusColor(weituo.status);

                // tradeType is always market here, while priceType and orderType come from the
                // response inside the contract block.
                weituo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                weituo.submitTime = GlobalFunctions.getCurrentTime();
                int precision = 0;
                // From generateOrderDataInner the contract is never null, because that caller
                // returns early when it is missing.
                if (heyueTmpInfo != null)
                {
                    precision = GlobalFunctions.getMoneyDotLength(heyueTmpInfo);
                    weituo.code = GlobalFunctions.nvl(heyueTmpInfo.code);
                    weituo.name = GlobalFunctions.nvl(heyueTmpInfo.ContractFName);
                    weituo.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);
                    weituo.currencyNo = heyueTmpInfo.CommodityFCurrencyNo;
                    weituo.currencyName = heyueTmpInfo.CurrencyFName;
                    weituo.jiaoyisuo_code = heyueTmpInfo.FExchangeNo;
                    weituo.priceType = responseInfo.priceType;
                    weituo.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, precision);
                    weituo.orderType = GlobalFunctions.getOrderTypeByCd(weituo.priceType);
                    weituo.okAdvPrice = GlobalFunctions.getFormatMoney("0", precision);
                }
                // Trim throws on a null orderNumber or orderPrice; the catch then logs it and
                // returns null.
                weituo.tradeNumber = responseInfo.orderNumber.Trim();
                weituo.tradePrice = responseInfo.orderPrice.Trim();
                
                weituo.accountNo = GlobalValues.CurrentUserFuturesInner;
                // Colour 2 marks the side: red for buy, green for anything else.
                if (weituo.buySale.Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                {
                    weituo.cellFontColor2 = Brushes.Red;
                }
                else
                {
                    weituo.cellFontColor2 = Brushes.Green;
                }
                weituo.addReduce = GlobalFunctions.getAddReduceByCode(responseInfo.addReduce);
                // Add/reduce codes of 2 or more become TRADE_KAIPING_PINGCANG unless the exchange
                // is "SHFE", where the value from getAddReduceByCode is kept. Example: code "3" on
                // any other exchange shows as TRADE_KAIPING_PINGCANG.
                if (GlobalFunctions.PaseInt(responseInfo.addReduce) >= 2 && weituo.jiaoyisuo_code != "SHFE")
                {
                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                }
                // Colour 3 marks open versus close: red for TRADE_KAIPING_KAICANG, green
                // otherwise.
                if (weituo.addReduce.Equals(GlobalConstants.TRADE_KAIPING_KAICANG))
                {
                    weituo.cellFontColor3 = Brushes.Red;
                }
                else
                {
                    weituo.cellFontColor3 = Brushes.Green;
                }
                weituo.okNumber = "0";
                weituo.code2 = "";
                weituo.reduceType = "";
                weituo.date = responseInfo.orderDate;
                weituo.time = responseInfo.orderTime; 
                weituo.xiadanUser = GlobalValues.CurrentUserFuturesInner;
                weituo.chedanUser = "";
                weituo.chedanTime = "";
                weituo.validDate = GlobalFunctions.getValidateByCode(responseInfo.validDate);

                // localNo and orderNo are set to empty strings at the start and are overwritten
                // here with the response values, which the dictionary keys below use.
                weituo.localNo = responseInfo.localNo;
                weituo.strategyId = responseInfo.strategyId;
                weituo.orderNo = responseInfo.orderNo.Trim();
                weituo.stopAddPrice = "0";
                weituo.stopReducePrice = "0";
                // The fee is formatted with the global money dot length, not the contract's
                // precision used for the prices above.
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0",GlobalValues.moneyDotLen);

                // An existing entry under the same local number is kept. The new object is still
                // returned, but it is not the one stored.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                }
                // The second index is keyed by exchange code, the split character and the order
                // number. It is only written when the order number is non-empty, because before
                // that point there is no order number to key on.
                if (!GlobalFunctions.isNull(weituo.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(weituo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituo.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(weituo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituo.orderNo, weituo);
                }
                main.Invoke((System.Action)(() =>
                {                    
                }));
                return weituo;
            }
            catch (Exception ex)
            {
                // Returning null tells the caller no record could be built.
                GlobalFunctions.logException(ex);
                return null;
            }
        }                       

        /// <summary>
        /// Inserts p into dataList so the list runs newest first: by date descending, then time
        /// descending, then order number descending. Dates and times are compared as strings, which
        /// orders them correctly only while p and the entries share the zero-padded "yyyy-MM-dd"
        /// style format used for today below.
        /// </summary>
        public void addWeituoInfoToWeituoDataListAndDisplayList(WeiTuoInfo p, BindingList<WeiTuoInfo> dataList)
        {
            try
            {
                // index_temp records where p was placed, or stays -1 if no branch placed it.
                int index_temp = -1;
                // An empty list takes p directly without comparisons.
                if (dataList.Count==0)
                {
                    dataList.Add(p);
                    index_temp = 0;
                }
                else  if (p.date.CompareTo(GlobalFunctions.getCurrentDate("yyyy-MM-dd"))>=0)
                {
                    // Records for today or later are searched from the top, where the newest
                    // entries sit. Entries with later dates are skipped by the last branch until
                    // p's date or an older one is reached.
                    for (int j = 0; j < dataList.Count; j++)
                    {
                        if (p.date == dataList[j].date)
                        {
                            // For equal times, p is compared only with the first entry of that
                            // time. It goes directly before that entry if its order number is
                            // greater, otherwise directly after it.
                            if (p.time.CompareTo(dataList[j].time) == 0)
                            {
                                if (p.orderNo.CompareTo(dataList[j].orderNo) > 0)
                                {
                                    lock (dataList)
                                    {
                                        dataList.Insert(j, p);
                                    }
                                    index_temp = j;
                                }
                                else
                                {
                                    if (j == dataList.Count - 1)
                                    { 
                                        lock (dataList) 
                                        {                                        
                                           dataList.Add(p);
                                        }
                                    }
                                    else
                                    {
                                        lock (dataList)
                                        {
                                            dataList.Insert(j + 1, p);
                                        }
                                    }
                                    index_temp = j + 1;
                                }
                                break;
                            }
                            else if (p.time.CompareTo(dataList[j].time) > 0)
                            {
                                lock (dataList)
                                {
                                    dataList.Insert(j, p);
                                }
                                index_temp = j;
                                break;
                            }
                            else
                            {
                                // An earlier time keeps the scan moving down; if the bottom is
                                // reached, p is appended.
                                if (j == dataList.Count - 1)
                                {
                                    lock (dataList)
                                    {
                                        dataList.Add(p);
                                    }
                                    index_temp = j + 1;
                                    break;
                                }
                            }
                        }
                        else if (p.date.CompareTo(dataList[j].date) > 0)
                        {
                            lock (dataList)
                            {
                                dataList.Insert(j, p);
                            }
                            index_temp = j;
                            break;
                        }
                        else if (p.date.CompareTo(dataList[j].date) < 0)
                        {
                            continue;
                        }
                    }
                }
                else
                { 
                    // Older records are searched from the bottom up, since they belong near the
                    // end. Example on one date: with times 10:05 and 10:01 and p at 10:03, j = 1
                    // is later and continues, then j = 0 is earlier and p is inserted at 1, giving
                    // 10:05, 10:03, 10:01.
                    for (int j = dataList.Count-1; j >=0 ; j--)
                    {
                        if (p.date == dataList[j].date)
                        {
                            // A later time at the list top falls to the last branch, which puts it first.
                            if (p.time.CompareTo(dataList[j].time) > 0 && j > 0)
                            {
                                continue;
                            }
                            else if (p.time.CompareTo(dataList[j].time) == 0)
                            {
                                if (p.orderNo.CompareTo(dataList[j].orderNo) > 0)
                                {
                                    lock (dataList)
                                    {
                                        dataList.Insert(j, p);
                                    }
                                    index_temp = j;
                                }
                                else
                                {
                                    if (j == dataList.Count - 1)
                                    { 
                                        lock (dataList) 
                                        {                                        
                                           dataList.Add(p);
                                        }
                                    }
                                    else
                                    {
                                        lock (dataList)
                                        {
                                             dataList.Insert(j + 1, p);
                                        }
                                    }
                                    index_temp = j + 1;
                                }
                                break;
                            }
                            else if (p.time.CompareTo(dataList[j].time) < 0)
                            {
                                // p's time is earlier than this entry's, so p goes directly after
                                // it; Add is used when the entry is the last one.
                                lock (dataList) 
                                {
                                    if (j == dataList.Count - 1)
                                    {
                                        dataList.Add(p);
                                    }
                                    else
                                    {
                                        dataList.Insert(j + 1, p);
                                    }
                                    index_temp = j+1;
                                }
                                break;
                            }
                            else
                            {
                                // Reached only at j == 0, because a later time with j > 0
                                // continues. p therefore becomes the first entry.
                                if (j == 0)
                                {
                                    lock (dataList)
                                    {
                                        dataList.Insert(0, p);
                                    }
                                    index_temp = j;
                                    break;
                                }
                            }
                        }
                        else if (p.date.CompareTo(dataList[j].date) > 0)
                        {
                            // p is newer than every entry below, so the scan goes on upward and p
                            // is placed at the top only after reaching index 0.
                            if (j == 0)
                            {
                                lock (dataList)
                                {
                                    dataList.Insert(0, p);
                                }
                                index_temp = j;
                                break;
                            }
                        }
                        else if (p.date.CompareTo(dataList[j].date) < 0)
                        {
                            // The first entry from the bottom with a later date than p marks where
                            // p goes: directly after it.
                            lock (dataList)
                            {
                                if (j == dataList.Count - 1)
                                {
                                    dataList.Add(p);
                                }
                                else
                                {
                                    dataList.Insert(j + 1, p);
                                }
                                index_temp = j + 1;
                            }
                            break;
                        }
                    }
                }
                if (index_temp != -1)
                {
                }
            }
            catch (Exception ex)
            { 
               GlobalFunctions.logException(ex);
            }
        }
    }
}
