/*
 * Derives futures figures from the shared global order and position lists: a pending order copied
 * into an order record, the lots held on each side, and the lots still queued on each side. The
 * hold and queue methods all work the same way. They set both out parameters to zero, return at
 * once when isNull(contractNo) is true, then scan one list for rows whose code equals contractNo
 * and add each row to the buy or sale total by its buySale. The INE variants read the separate
 * GlobalValues ...Ine lists. exchangeNo is used only to pick the LME detail list in
 * calContractHoldNumberFutures; the other methods ignore it. Exceptions are logged, and the out
 * values keep whatever was summed before the failure.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 将"挂单"数据转换为"委托"数据
        /// </summary>
        /// <param name="weituo"></param>
        /// <returns></returns>
        public static BaseLib.Bean.WeiTuoInfo changeGuaDanToWeiTuo(BaseLib.Bean.GuaDanInfo weituo)
        {
            try
            {
                // Field-by-field copy. A field added to both types must also be added here, or it
                // is left at its default.
                BaseLib.Bean.WeiTuoInfo temp = new BaseLib.Bean.WeiTuoInfo
                {
                    accountNo = weituo.accountNo,
                    addReduce = weituo.addReduce,
                    currencyNo = weituo.currencyNo,
                    currencyName = weituo.currencyName,
                    buySale = weituo.buySale,
                    code = weituo.code,
                    name = weituo.name,
                    code2 = weituo.code2,
                    date = weituo.date,
                    localNo = weituo.localNo,
                    menberNo = weituo.menberNo,
                    responseInfo = weituo.responseInfo,
                    stopAddPrice = weituo.stopAddPrice,
                    stopReducePrice = weituo.stopReducePrice,
                    submitTime = weituo.submitTime,
                    systemNo = weituo.systemNo,
                    toubao = weituo.toubao,
                    tradeAccountNo = weituo.tradeAccountNo,
                    jiaoyisuo_code = weituo.jiaoyisuo_code,
                    validDate = weituo.validDate,
                    xiadanUser = weituo.xiadanUser,
                    xiweiNo = weituo.xiweiNo,
                    okAdvPrice = weituo.okAdvPrice,
                    okNumber = weituo.okNumber,
                    orderNo = weituo.orderNo,
                    orderType = weituo.orderType,
                    priceType = weituo.priceType,
                    reduceType = weituo.reduceType,
                    status = weituo.status,
                    time = weituo.time,
                    tradeNumber = weituo.tradeNumber,
                    tradePrice = weituo.tradePrice,
                    tradeType = weituo.tradeType,
                    triggerCondition = weituo.triggerCondition,
                    triggerMethod = weituo.triggerMethod,
                    triggerPrice = weituo.triggerPrice,
                    branchCd = weituo.branchCd,
                    conditionPrice = weituo.conditionPrice,
                    conditionType = weituo.conditionType,
                    errorCd = weituo.errorCd,
                    fillType = weituo.fillType,
                    ipAddress = weituo.ipAddress,
                    numbers = weituo.numbers,
                    originalPrice = weituo.originalPrice,
                    userId = weituo.userId,
                    yingsunNo = weituo.yingsunNo,
                    strategyId = weituo.strategyId,
                    MaxShow = weituo.MaxShow,
                    MinQty = weituo.MinQty
                };

                // A new object is returned and the input record is left unchanged.
                return temp;
            }
            catch (Exception e)
            {
                // Any exception, including one from a null argument, is logged and yields a new
                // empty record, so callers never receive null.
                GlobalFunctions.logException(e);
                return new BaseLib.Bean.WeiTuoInfo();
            }
        }






        /// <summary>
        /// 计算"合约"的实时持仓量「用于'账户计算'」
        /// </summary>
        public static void calContractHoldNumberFutures(string exchangeNo, string contractNo, out int buyNumber, out int saleNumber)
        {
            // Outputs start at 0, so an early return or an exception yields 0 lots.
            buyNumber = 0;
            saleNumber = 0;

            try
            {
                // A contract code for which isNull is true leaves both totals at 0.
                if (isNull(contractNo))
                {
                    return;
                }
                // LME holdings come from the detail list, where each row counts filled lots less
                // those already closed. For example, okNumber 5 with pingcangVol 2 adds 3.
                if (exchangeNo == "LME")
                {
                    // Detail rows are matched on code alone, so the exchange is checked only to
                    // choose this list.
                    for (int i = 0; i < GlobalValues.ChiCangDetailDataList.Count; i++)
                    {
                        if (GlobalValues.ChiCangDetailDataList[i].code == contractNo)
                        {
                            // Any buySale value other than the buy constant is counted as a sale.
                            if (GlobalValues.ChiCangDetailDataList[i].buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                // okNumber is converted with PaseInt, while pingcangVol is added
                                // as it stands.
                                buyNumber = buyNumber + (PaseInt(GlobalValues.ChiCangDetailDataList[i].okNumber) - GlobalValues.ChiCangDetailDataList[i].pingcangVol);
                            }
                            else
                            {
                                saleNumber = saleNumber + (PaseInt(GlobalValues.ChiCangDetailDataList[i].okNumber) - GlobalValues.ChiCangDetailDataList[i].pingcangVol);
                            }
                        }
                    }
                }
                else
                {
                    // Other exchanges use the summary list. A buy row adds its totalHoldBuyNumber
                    // and any other row adds its totalHoldSaleNumber. Rows match on code alone.
                    if (GlobalValues.ChiCangDataList != null && GlobalValues.ChiCangDataList.Count > 0)
                    {

                        // Each row adds only the total for its own side. For example, a buy row
                        // with totalHoldBuyNumber "3" adds 3 to buyNumber and never touches
                        // saleNumber, even if its totalHoldSaleNumber is non-zero.
                        for (int i = 0; i < GlobalValues.ChiCangDataList.Count; i++)
                        {
                            if (GlobalValues.ChiCangDataList[i].code == contractNo)
                            {
                                if (GlobalValues.ChiCangDataList[i].buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    buyNumber = buyNumber + PaseInt(GlobalValues.ChiCangDataList[i].totalHoldBuyNumber);
                                }
                                else
                                {
                                    saleNumber = saleNumber + PaseInt(GlobalValues.ChiCangDataList[i].totalHoldSaleNumber);
                                }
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

        /// <summary>
        /// 计算"合约"的实时持仓量（包含今仓 + 昨仓） 「用于'账户计算'」(INE行情)
        /// </summary>
        public static void calContractHoldNumberFuturesINE(string exchangeNo, string contractNo, out int buyNumber, out int saleNumber)
        {
            buyNumber = 0;
            saleNumber = 0;

            try
            {
                if (isNull(contractNo))
                {
                    return;
                }

                // An empty or null INE list leaves both totals at 0.
                if (GlobalValues.ChiCangDataListIne != null && GlobalValues.ChiCangDataListIne.Count > 0)
                {
                    for (int i = 0; i < GlobalValues.ChiCangDataListIne.Count; i++)
                    {
                        BaseLib.Bean.HoldInfoInner temp2 = GlobalValues.ChiCangDataListIne[i];
                        // Every matching INE row adds both of its totals, whatever its side.
                        if (temp2.code == contractNo)
                        {
                            // INE totals are added without PaseInt. For example, matching rows
                            // with buy/sale totals (2, 0) and (1, 4) give buyNumber 3 and
                            // saleNumber 4.
                            buyNumber = buyNumber + temp2.totalHoldBuyNumber;
                            saleNumber = saleNumber + temp2.totalHoldSaleNumber;                      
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
        /// 计算"合约"当前排队中的手数「用于'账户计算'」
        /// </summary>
        public static void calContractPaiDuiNumberFutures(string exchangeNo, string contractNo, out int buyingNumber, out int salingNumber)
        {
            // Starting at 0 means a contract with no pending orders reports no queued lots on
            // either side.
            buyingNumber = 0;
            salingNumber = 0;

            try
            {
                if (isNull(contractNo))
                {
                    return;
                }

                // Queued lots are the unfilled remainder, tradeNumber minus okNumber; for example,
                // 10 ordered with 4 filled adds 6. Rows match on code alone, and any non-buy side
                // counts as a sale.
                for (int i = 0; i < GlobalValues.GuaDanDataList.Count; i++)
                {
                    // Every pending row for the contract is summed, so several open orders on one
                    // side add up. For example, buy orders of 10 with 4 filled and 3 with 0 filled
                    // give 9.
                    if (GlobalValues.GuaDanDataList[i].code == contractNo)
                    {
                        if (GlobalValues.GuaDanDataList[i].buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            buyingNumber = buyingNumber + (PaseInt(GlobalValues.GuaDanDataList[i].tradeNumber) - PaseInt(GlobalValues.GuaDanDataList[i].okNumber));
                        }
                        else
                        {
                            salingNumber = salingNumber + (PaseInt(GlobalValues.GuaDanDataList[i].tradeNumber) - PaseInt(GlobalValues.GuaDanDataList[i].okNumber));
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
        /// 计算"合约"当前排队中的手数「用于'账户计算'」(INE行情)
        /// </summary>
        public static void calContractPaiDuiNumberFuturesINE(string exchangeNo, string contractNo, out int buyingNumber, out int salingNumber)
        {
            buyingNumber = 0;
            salingNumber = 0;

            try
            {
                if (isNull(contractNo))
                {
                    return;
                }

                // Same unfilled-remainder count as above, taken from the INE pending list.
                for (int i = 0; i < GlobalValues.GuaDanDataListIne.Count; i++)
                {
                    // The INE pending list is read through a local reference to each row, and the
                    // row is not modified.
                    BaseLib.Bean.GuaDanInfo temp = GlobalValues.GuaDanDataListIne[i];
                    if (temp.code == contractNo)
                    {
                        if (temp.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            // The remainder is computed from text fields through PaseInt, exactly
                            // as in calContractPaiDuiNumberFutures.
                            buyingNumber = buyingNumber + (PaseInt(temp.tradeNumber) - PaseInt(temp.okNumber));
                        }
                        else
                        {
                            salingNumber = salingNumber + (PaseInt(temp.tradeNumber) - PaseInt(temp.okNumber));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The out values keep whatever was summed before the exception, because they were
                // assigned before the loop started.
                GlobalFunctions.logException(ex);
            }
        }

    }
}
