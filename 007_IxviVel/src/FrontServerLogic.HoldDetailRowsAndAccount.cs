/*
 * Files newly received holding-detail rows into in-memory position lists, and copies an
 * account-funds response into a funds object. Stock rows go to one entry of TradeDataManager:
 * NASD, KRX, SGXQ, or the entry picked by the row's exchange number. Each such row is placed at
 * one shared position in three lists: ChiCangDataList, HoldTotalList and HoldDetailList. Futures
 * rows go into two global detail lists plus a list of the raw responses. When
 * GlobalValues.ChiCangDetailOrderFlag is set, a new row goes right after the last row of the same
 * commodity; otherwise it is appended, except that the US-stock method puts rows with nonzero
 * volume first. Each list is locked only while it is changed, and every method logs exceptions
 * instead of throwing them.
 */
using System;
using BaseLib;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 美股持仓明细
        /// </summary>
        public void addChiCangDetailDataStockAM(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, CommonClassLib.HoldResponseInfoStock holdInfo)
        {
            // Nothing is rolled back on an exception, so lists already changed keep the row and
            // the rest do not.
            try
            {
                int i;
                // Stays -1 unless the scan below finds a row of the same commodity; otherwise it
                // ends as the index of the last such row.
                int flag = -1;
                // With the ordering flag set, rows are grouped by commodity; with it clear,
                // placement depends only on holding volume.
                if (BaseLib.GlobalValues.ChiCangDetailOrderFlag)
                {
                    // The scan does not stop at the first match, so with codes [X, Y, X, Z] and a
                    // new X, flag ends at 2 rather than 0. The list is read here without taking
                    // its lock.
                    for (i = 0; i < BaseLib.TradeDataManager.StockNASD.ChiCangDataList.Count; i++)
                    {
                        if (BaseLib.TradeDataManager.StockNASD.ChiCangDataList[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            flag = i;
                        }
                    }
                    // A flag of -1 leads to a plain append to the end of all three lists.
                    if (flag == -1)
                    {
                        // Each list is locked on its own and only around its own change, so
                        // another thread can see the row in one list before it appears in the
                        // next.
                        lock (BaseLib.TradeDataManager.StockNASD.ChiCangDataList)
                        {
                            BaseLib.TradeDataManager.StockNASD.ChiCangDataList.Add(chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockNASD.HoldTotalList)
                        {
                            BaseLib.TradeDataManager.StockNASD.HoldTotalList.Add(chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockNASD.HoldDetailList)
                        {
                            BaseLib.TradeDataManager.StockNASD.HoldDetailList.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (BaseLib.TradeDataManager.StockNASD.ChiCangDataList)
                        {
                            // flag + 1 puts the new row just after the last row of its commodity:
                            // for [X, Y, X, Z] and a new X it lands at index 3, giving [X, Y, X,
                            // X, Z]. The same index is used in all three lists, which relies on
                            // them holding the same rows in the same order as ChiCangDataList.
                            BaseLib.TradeDataManager.StockNASD.ChiCangDataList.Insert(flag + 1, chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockNASD.HoldTotalList)
                        {
                            BaseLib.TradeDataManager.StockNASD.HoldTotalList.Insert(flag + 1, chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockNASD.HoldDetailList)
                        {
                            BaseLib.TradeDataManager.StockNASD.HoldDetailList.Insert(flag + 1, chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    // Rows with zero holding volume go to the end and all others to the front. For
                    // example, with [A(5), B(0)], adding C(3) gives [C, A, B], and then adding
                    // D(0) gives [C, A, B, D].
                    if (chicangDetailInfo.HoldVol.Int() == 0)
                    {
                        lock (BaseLib.TradeDataManager.StockNASD.ChiCangDataList)
                        {
                            BaseLib.TradeDataManager.StockNASD.ChiCangDataList.Add(chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockNASD.HoldTotalList)
                        {
                            BaseLib.TradeDataManager.StockNASD.HoldTotalList.Add(chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockNASD.HoldDetailList)
                        {
                            BaseLib.TradeDataManager.StockNASD.HoldDetailList.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (BaseLib.TradeDataManager.StockNASD.ChiCangDataList)
                        {
                            // Index 0 puts each new nonzero row above earlier ones, so the most
                            // recently added of these shows first.
                            BaseLib.TradeDataManager.StockNASD.ChiCangDataList.Insert(0, chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockNASD.HoldTotalList)
                        {
                            BaseLib.TradeDataManager.StockNASD.HoldTotalList.Insert(0, chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockNASD.HoldDetailList)
                        {
                            BaseLib.TradeDataManager.StockNASD.HoldDetailList.Insert(0, chicangDetailInfo);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The method returns normally after logging, so callers never see the failure.
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 韩国持仓明细
        /// </summary>
        public void addChiCangDetailDataStockKRX(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, CommonClassLib.HoldResponseInfoStock holdInfo)
        {
            try
            {
                int i;
                int flag = -1;
                if (BaseLib.GlobalValues.ChiCangDetailOrderFlag)
                {
                    // Same search as the US-stock method: flag ends as the index of the last row
                    // whose FCommodityNo equals the new one, or stays -1.
                    for (i = 0; i < BaseLib.TradeDataManager.StockKRX.ChiCangDataList.Count; i++)
                    {
                        if (BaseLib.TradeDataManager.StockKRX.ChiCangDataList[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            flag = i;
                        }
                    }
                    if (flag == -1)
                    {
                        lock (BaseLib.TradeDataManager.StockKRX.ChiCangDataList)
                        {
                            BaseLib.TradeDataManager.StockKRX.ChiCangDataList.Add(chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockKRX.HoldTotalList)
                        {
                            BaseLib.TradeDataManager.StockKRX.HoldTotalList.Add(chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockKRX.HoldDetailList)
                        {
                            BaseLib.TradeDataManager.StockKRX.HoldDetailList.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (BaseLib.TradeDataManager.StockKRX.ChiCangDataList)
                        {
                            // Insert after the last row of the same commodity, using one index for
                            // all three KRX lists so they stay aligned row for row.
                            BaseLib.TradeDataManager.StockKRX.ChiCangDataList.Insert(flag + 1, chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockKRX.HoldTotalList)
                        {
                            BaseLib.TradeDataManager.StockKRX.HoldTotalList.Insert(flag + 1, chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockKRX.HoldDetailList)
                        {
                            BaseLib.TradeDataManager.StockKRX.HoldDetailList.Insert(flag + 1, chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    // Unlike the US-stock method, volume is not checked here: with the ordering
                    // flag clear, every row is appended in arrival order.
                    lock (BaseLib.TradeDataManager.StockKRX.ChiCangDataList)
                    {
                        BaseLib.TradeDataManager.StockKRX.ChiCangDataList.Add(chicangDetailInfo);
                    }
                    lock (BaseLib.TradeDataManager.StockKRX.HoldTotalList)
                    {
                        BaseLib.TradeDataManager.StockKRX.HoldTotalList.Add(chicangDetailInfo);
                    }
                    lock (BaseLib.TradeDataManager.StockKRX.HoldDetailList)
                    {
                        BaseLib.TradeDataManager.StockKRX.HoldDetailList.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed; the row may be in none, some or all of the three lists
                // depending on where the exception arose.
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 新约所期股持仓明细
        /// </summary>
        public void addChiCangDetailDataStockSGXQ(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, CommonClassLib.HoldResponseInfoStock holdInfo)
        {
            try
            {
                int i;
                int flag = -1;
                if (BaseLib.GlobalValues.ChiCangDetailOrderFlag)
                {
                    // Same last-match search over the SGXQ list, keyed on FCommodityNo.
                    for (i = 0; i < BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList.Count; i++)
                    {
                        if (BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            flag = i;
                        }
                    }
                    if (flag == -1)
                    {
                        lock (BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList)
                        {
                            BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList.Add(chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockSGXQ.HoldTotalList)
                        {
                            BaseLib.TradeDataManager.StockSGXQ.HoldTotalList.Add(chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockSGXQ.HoldDetailList)
                        {
                            BaseLib.TradeDataManager.StockSGXQ.HoldDetailList.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList)
                        {
                            // flag + 1 again keeps rows of one commodity together, and the shared
                            // index keeps the three SGXQ lists in step.
                            BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList.Insert(flag + 1, chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockSGXQ.HoldTotalList)
                        {
                            BaseLib.TradeDataManager.StockSGXQ.HoldTotalList.Insert(flag + 1, chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.StockSGXQ.HoldDetailList)
                        {
                            BaseLib.TradeDataManager.StockSGXQ.HoldDetailList.Insert(flag + 1, chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    // With the ordering flag clear, rows are appended in arrival order regardless
                    // of volume.
                    lock (BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList)
                    {
                        BaseLib.TradeDataManager.StockSGXQ.ChiCangDataList.Add(chicangDetailInfo);
                    }
                    lock (BaseLib.TradeDataManager.StockSGXQ.HoldTotalList)
                    {
                        BaseLib.TradeDataManager.StockSGXQ.HoldTotalList.Add(chicangDetailInfo);
                    }
                    lock (BaseLib.TradeDataManager.StockSGXQ.HoldDetailList)
                    {
                        BaseLib.TradeDataManager.StockSGXQ.HoldDetailList.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are only logged, as in the other add methods.
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 通过市场和持仓明细初始化数据，添加持仓明细
        /// </summary>
        public void addChiCangDetailDataStock(BaseLib.Bean.HoldInfoDispStockHK chicangDetailInfo, CommonClassLib.HoldResponseInfoStock holdInfo)
        {
            try
            {
                // The exchange number picks which TradeDataInfo receives the row, so all three
                // lists below belong to that one exchange. An exception from this lookup or from
                // using its result is caught and logged below.
                BaseLib.TradeDataInfo info = BaseLib.TradeDataManager.Instance[chicangDetailInfo.FExchangeNo];
                int i;
                int flag = -1;
                // From here the logic matches the KRX and SGXQ methods, but on the looked-up entry
                // instead of a fixed one.
                if (BaseLib.GlobalValues.ChiCangDetailOrderFlag)
                {
                    // flag ends as the index of the last row with the same FCommodityNo in this
                    // exchange's list, or -1.
                    for (i = 0; i < info.ChiCangDataList.Count; i++)
                    {
                        if (info.ChiCangDataList[i].FCommodityNo == chicangDetailInfo.FCommodityNo)
                        {
                            flag = i;
                        }
                    }
                    if (flag == -1)
                    {
                        lock (info.ChiCangDataList)
                        {
                            info.ChiCangDataList.Add(chicangDetailInfo);
                        }
                        lock (info.HoldTotalList)
                        {
                            info.HoldTotalList.Add(chicangDetailInfo);
                        }
                        lock (info.HoldDetailList)
                        {
                            info.HoldDetailList.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (info.ChiCangDataList)
                        {
                            // Inserting at flag + 1 in each list places the row after its
                            // commodity group; the three lists are expected to share that order.
                            info.ChiCangDataList.Insert(flag + 1, chicangDetailInfo);
                        }
                        lock (info.HoldTotalList)
                        {
                            info.HoldTotalList.Insert(flag + 1, chicangDetailInfo);
                        }
                        lock (info.HoldDetailList)
                        {
                            info.HoldDetailList.Insert(flag + 1, chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    // No grouping when the flag is clear; the row simply goes to the end of each
                    // list.
                    lock (info.ChiCangDataList)
                    {
                        info.ChiCangDataList.Add(chicangDetailInfo);
                    }
                    lock (info.HoldTotalList)
                    {
                        info.HoldTotalList.Add(chicangDetailInfo);
                    }
                    lock (info.HoldDetailList)
                    {
                        info.HoldDetailList.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions, including one from the exchange lookup, end here and are not
                // rethrown.
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 添加持仓明细数据
        /// </summary>
        public void addChiCangDetailData(BaseLib.Bean.ChiCangDetailInfo chicangDetailInfo, CommonClassLib.HoldDetailResponseInfo holdInfo)
        {
            try
            {
                int chiCangDataListCount;
                int flag = -1;
                if (BaseLib.GlobalValues.ChiCangDetailOrderFlag)
                {
                    // Futures rows are matched on code, not FCommodityNo, and against the global
                    // ChiCangDetailDataList rather than a TradeDataManager entry.
                    for (chiCangDataListCount = 0; chiCangDataListCount < BaseLib.GlobalValues.ChiCangDetailDataList.Count; chiCangDataListCount++)
                    {
                        if (BaseLib.GlobalValues.ChiCangDetailDataList[chiCangDataListCount].code == chicangDetailInfo.code)
                        {
                            // Overwritten on each match, so the last matching index wins.
                            flag = chiCangDataListCount;
                        }
                    }
                    if (flag == -1)
                    {
                        lock (BaseLib.GlobalValues.ChiCangDetailDataList)
                        {
                            BaseLib.GlobalValues.ChiCangDetailDataList.Add(chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.Futures.HoldDetailList)
                        {
                            BaseLib.TradeDataManager.Futures.HoldDetailList.Add(chicangDetailInfo);
                        }
                        lock (BaseLib.GlobalValues.holdDetailList)
                        {
                            // The raw response is added in the same step as the display row, so it
                            // sits at the same index as that row in the other two lists.
                            BaseLib.GlobalValues.holdDetailList.Add(holdInfo);
                        }
                    }
                    else
                    {
                        lock (BaseLib.GlobalValues.ChiCangDetailDataList)
                        {
                            BaseLib.GlobalValues.ChiCangDetailDataList.Insert(flag + 1, chicangDetailInfo);
                        }
                        lock (BaseLib.TradeDataManager.Futures.HoldDetailList)
                        {
                            // The index comes from ChiCangDetailDataList, so
                            // Futures.HoldDetailList must hold the same rows in the same order for
                            // the row to land beside its commodity.
                            BaseLib.TradeDataManager.Futures.HoldDetailList.Insert(flag + 1, chicangDetailInfo);
                        }
                        lock (BaseLib.GlobalValues.holdDetailList)
                        {
                            // The same flag + 1 is used, so the raw response stays beside its
                            // display row.
                            BaseLib.GlobalValues.holdDetailList.Insert(flag + 1, holdInfo);
                        }
                    }
                }
                else
                {
                    // With the ordering flag clear, all three lists take the new entries at the
                    // end in arrival order.
                    lock (BaseLib.GlobalValues.ChiCangDetailDataList)
                    {
                        BaseLib.GlobalValues.ChiCangDetailDataList.Add(chicangDetailInfo);
                    }
                    lock (BaseLib.TradeDataManager.Futures.HoldDetailList)
                    {
                        BaseLib.TradeDataManager.Futures.HoldDetailList.Add(chicangDetailInfo);
                    }
                    lock (BaseLib.GlobalValues.holdDetailList)
                    {
                        BaseLib.GlobalValues.holdDetailList.Add(holdInfo);
                    }
                }
            }
            catch (Exception e)
            {
                // Only logged; a failure between the three changes leaves the lists with different
                // lengths.
                BaseLib.GlobalFunctions.logException(e);
            }
        }
    
        /// <summary>
        /// Copies one account response into an existing ZiJinInfo in place. Money amounts are
        /// formatted to moneyDotLen decimals by getFormatMoney, while rates are copied as given.
        /// </summary>
        public void updateZiJinInfoByAccountResponseInfo(BaseLib.Bean.ZiJinInfo info, CommonClassLib.AccountResponseInfo responseInfo)
        {
            try
            {
                // Identity fields are copied unformatted.
                info.accountNo = responseInfo.accountNo;
                info.currencyNo = responseInfo.currencyNo;

                // Read once, so every amount in this call is formatted with the same number of
                // decimals.
                int decimals = BaseLib.GlobalValues.moneyDotLen;

                info.freezenMoney = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.freezenMoney, decimals);
                // A null or empty inMoney is replaced by "0" before formatting; outMoney and
                // floatingProfit get the same default below.
                info.inMoney = BaseLib.GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(responseInfo.inMoney) ? "0" : responseInfo.inMoney, decimals);
                info.oldAccount = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.oldAmount, decimals);
                info.oldCanUse = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.oldCanUse, decimals);
                info.oldTotal = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.oldBalance, decimals);
                info.operationMoney = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.commission, decimals);
                info.outMoney = BaseLib.GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(responseInfo.outMoney) ? "0" : responseInfo.outMoney, decimals);
                // floatingProfit is first parsed with PaseDecimal and turned back into text, so
                // the formatter receives the parsed decimal's text rather than the raw string.
                info.prePingYing = BaseLib.GlobalFunctions.getFormatMoney(BaseLib.GlobalFunctions.PaseDecimal(string.IsNullOrEmpty(responseInfo.floatingProfit) ? "0" : responseInfo.floatingProfit).ToString(), decimals);
                // netProfit feeds both preTotalProfit and todayTotalProfit, so the two fields
                // always show the same value after this call.
                info.preTotalProfit = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.netProfit, decimals);
                // profitRate, riskRate and currencyRate are stored without money formatting.
                info.profitRate = responseInfo.profitRate;
                info.promiseMoney = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.margin, decimals);
                info.riskRate = responseInfo.riskRate;
                info.todayAccount = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.todayAmount, decimals);
                info.todayCanUse = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.todayCanUse, decimals);
                info.todayTotal = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.todayBalance, decimals);
                // TodayTotalServerValue receives the already formatted today total, so it carries
                // moneyDotLen decimals, unlike FCanCashOutServerValue below.
                info.TodayTotalServerValue = info.todayTotal;
                info.todayTotalProfit = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.netProfit, decimals);
                // From here the response values go through ToString before formatting, since
                // getFormatMoney is given text in every call.
                info.credit = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.credit.ToString(), decimals);
                info.currencyRate = responseInfo.currencyRate;
                info.keepDeposit = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.keepDeposit.ToString(), decimals);
                info.unaccountProfit = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.unaccountProfit.ToString(), decimals);
                info.unexpiredProfit = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.unexpiredProfit.ToString(), decimals);
                info.royalty = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.royalty.ToString(), decimals);

                info.fAddCapital = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.FAddCapital.ToString(), decimals);
                info.fIniEquity = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.FIniEquity.ToString(), decimals);
                info.FMortgageMoney = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.FMortgageMoney.ToString(), decimals);
                info.BorrowValue = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.BorrowValue.ToString(), decimals);
                info.MarginLimit = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.MarginLimit.ToString(), decimals);
                info.T1 = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.T1.ToString(), decimals);
                info.T2 = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.T2.ToString(), decimals);
                info.T3 = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.T3.ToString(), decimals);
                info.TN = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.TN.ToString(), decimals);
                info.tradeLimit = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.tradeLimit.ToString(), decimals);
                info.FCanCashOut = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.FCanCashOut.ToString(), decimals);
                // The unformatted FCanCashOut value is kept beside its formatted text, so later
                // code can use the original value without parsing the display string.
                info.FCanCashOutServerValue = responseInfo.FCanCashOut;
                info.FAccruedCrInt = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.FAccruedCrInt.ToString(), decimals);
                info.FAccruedDrInt = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.FAccruedDrInt.ToString(), decimals);
                info.FCrossMax = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.FCrossMax.ToString(), decimals);
                info.SellFreezenMoney = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.SellFreezenMoney.ToString(), decimals);
                info.SellInterest = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.SellInterest.ToString(), decimals);
            }
            catch (Exception ex)
            {
                // Fields are assigned in order, so a failure on one leaves the fields before it
                // updated and those after it holding their previous values.
                BaseLib.GlobalFunctions.logException(ex);
            }
        } 
    }
}
