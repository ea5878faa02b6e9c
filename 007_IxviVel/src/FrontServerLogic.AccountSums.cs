/*
 * Totals per-account fund rows into one summary row in base currency and puts it at the front of a
 * shared fund list. There is one builder for the general futures list, one for the INE list and
 * one for the HK stock list. Each builder zeroes a fresh row with initSumZiJinInfo, then adds
 * every row in its list through addZiJinToSum, which converts each field with that row's own
 * currencyRate via addMoneyToBase. setUserBalance then derives userBalance, and the row is
 * inserted at index 0 under a lock on the list. updateTradeDataFuture drains one contract's
 * buffered orders, fills and holdings and forwards each item to the handler for its exchange
 * group.
 */
using System;
using System.Linq;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Parses the running total, adds value converted by transferMoneyToBase at the given rate,
        /// and formats the result to dotLen decimals. For example, a total of "100" plus a
        /// converted 350 becomes "450" at dotLen places.
        /// </summary>
        private static string addMoneyToBase(string total, string value, decimal rate, int dotLen)
        {
            return GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(total) + GlobalFunctions.transferMoneyToBase(value, rate)).ToString(), dotLen);
        }

        /// <summary>
        /// currencyRate is set to 1 so the summary row itself counts as base currency. Money fields
        /// start as the string "0" so PaseDecimal has a number to add to. fAddCapital, fIniEquity,
        /// userBalance and the HK-only fields are not set here and keep whatever ZiJinInfo gives
        /// them.
        /// </summary>
        private static void initSumZiJinInfo(ZiJinInfo sumInfo)
        {
            sumInfo.currencyRate = decimal.One;
            sumInfo.freezenMoney = "0";
            sumInfo.inMoney = "0";
            sumInfo.oldAccount = "0";
            sumInfo.oldCanUse = "0";
            sumInfo.oldTotal = "0";
            sumInfo.operationMoney = "0";
            sumInfo.outMoney = "0";
            sumInfo.prePingYing = "0";
            sumInfo.preTotalProfit = "0";
            sumInfo.promiseMoney = "0";
            sumInfo.todayAccount = "0";
            sumInfo.todayCanUse = "0";
            sumInfo.todayTotal = "0";
            sumInfo.todayTotalProfit = "0";
            sumInfo.keepDeposit = "0";
            sumInfo.unaccountProfit = "0";
            sumInfo.unexpiredProfit = "0";
            sumInfo.royalty = "0";
        }

        /// <summary>
        /// The rate is taken from the account row, not the summary, so each field of that account
        /// is converted at the same rate before being added. Every sum is reformatted to dotLen
        /// after each addition, so rounding happens per step.
        /// </summary>
        private static void addZiJinToSum(ZiJinInfo sumInfo, ZiJinInfo info, int dotLen)
        {
            decimal rate = info.currencyRate;
            sumInfo.freezenMoney = addMoneyToBase(sumInfo.freezenMoney, info.freezenMoney, rate, dotLen);
            sumInfo.inMoney = addMoneyToBase(sumInfo.inMoney, info.inMoney, rate, dotLen);
            sumInfo.oldAccount = addMoneyToBase(sumInfo.oldAccount, info.oldAccount, rate, dotLen);
            sumInfo.oldCanUse = addMoneyToBase(sumInfo.oldCanUse, info.oldCanUse, rate, dotLen);
            sumInfo.oldTotal = addMoneyToBase(sumInfo.oldTotal, info.oldTotal, rate, dotLen);
            sumInfo.operationMoney = addMoneyToBase(sumInfo.operationMoney, info.operationMoney, rate, dotLen);
            sumInfo.outMoney = addMoneyToBase(sumInfo.outMoney, info.outMoney, rate, dotLen);
            sumInfo.prePingYing = addMoneyToBase(sumInfo.prePingYing, info.prePingYing, rate, dotLen);
            sumInfo.preTotalProfit = addMoneyToBase(sumInfo.preTotalProfit, info.preTotalProfit, rate, dotLen);
            sumInfo.promiseMoney = addMoneyToBase(sumInfo.promiseMoney, info.promiseMoney, rate, dotLen);
            sumInfo.todayAccount = addMoneyToBase(sumInfo.todayAccount, info.todayAccount, rate, dotLen);
            sumInfo.todayCanUse = addMoneyToBase(sumInfo.todayCanUse, info.todayCanUse, rate, dotLen);
            sumInfo.todayTotal = addMoneyToBase(sumInfo.todayTotal, info.todayTotal, rate, dotLen);
            sumInfo.todayTotalProfit = addMoneyToBase(sumInfo.todayTotalProfit, info.todayTotalProfit, rate, dotLen);
            sumInfo.keepDeposit = addMoneyToBase(sumInfo.keepDeposit, info.keepDeposit, rate, dotLen);
            sumInfo.unaccountProfit = addMoneyToBase(sumInfo.unaccountProfit, info.unaccountProfit, rate, dotLen);
            sumInfo.unexpiredProfit = addMoneyToBase(sumInfo.unexpiredProfit, info.unexpiredProfit, rate, dotLen);
            sumInfo.royalty = addMoneyToBase(sumInfo.royalty, info.royalty, rate, dotLen);
            sumInfo.fAddCapital = addMoneyToBase(sumInfo.fAddCapital, info.fAddCapital, rate, dotLen);
            sumInfo.fIniEquity = addMoneyToBase(sumInfo.fIniEquity, info.fIniEquity, rate, dotLen);
        }

        /// <summary>
        /// userBalance is todayTotal minus fAddCapital, both already summed in base currency. For
        /// example, 1000 minus 200 gives "800" formatted to dotLen places. It must run after all
        /// accounts are added, or it uses partial totals.
        /// </summary>
        private static void setUserBalance(ZiJinInfo sumInfo, int dotLen)
        {
            sumInfo.userBalance = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sumInfo.todayTotal) - GlobalFunctions.PaseDecimal(sumInfo.fAddCapital)).ToString(), dotLen);
        }

        /// <summary>
        /// Builds the summary row for the general futures fund list.
        /// </summary>
        public void generateAndInsertSumBaseZiJinInfo()
        {
            try
            {
                ZiJinInfo sumInfo = new ZiJinInfo();
                sumInfo.accountNo = GlobalConstants.baseAccountNo;
                // The first currency flagged isBase == 1 is used. When one exists it also
                // overwrites the shared GlobalConstants.baseCurrencyNo. Otherwise the row falls
                // back to the value already held there.
                CurrencyInfo baseCurrency = GlobalValues.CurrencyList.FirstOrDefault(p => p.isBase == 1);
                if (baseCurrency != null)
                {
                    GlobalConstants.baseCurrencyNo = baseCurrency.currencyNo;
                    sumInfo.currencyName = baseCurrency.currencyNo;
                    sumInfo.currencyNo = GlobalConstants.baseCurrencyNo;
                }
                else
                {
                    sumInfo.currencyName = GlobalConstants.baseCurrencyNo;
                    sumInfo.currencyNo = GlobalConstants.baseCurrencyNo;
                }
                // Zeroing comes after the currency fields are set; initSumZiJinInfo leaves
                // accountNo, currencyName and currencyNo untouched, so this order keeps them.
                initSumZiJinInfo(sumInfo);
                int dotLen = GlobalValues.moneyDotLen;
                // The loop reads the list without the lock; only the insert below is guarded.
                for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                {
                    addZiJinToSum(sumInfo, GlobalValues.ZiJinDataList[i], dotLen);
                }
                setUserBalance(sumInfo, dotLen);
                lock (GlobalValues.ZiJinDataList)
                {
                    // Inserting at index 0 shifts every account row down by one, so the summary is
                    // always the first row.
                    GlobalValues.ZiJinDataList.Insert(0, sumInfo);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and not rethrown, and the partly built row is discarded
                // without being inserted.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same steps for the INE list, but the currency name and number are fixed rather than
        /// looked up from a currency list.
        /// </summary>
        public void generateAndInsertSumBaseZiJinInfoINE()
        {
            try
            {
                ZiJinInfo sumInfo = new ZiJinInfo();
                sumInfo.accountNo = GlobalConstants.baseAccountNoINE;
                sumInfo.currencyName = "RMB";
                sumInfo.currencyNo = GlobalConstants.baseCurrencyNoINE;
                initSumZiJinInfo(sumInfo);
                int dotLen = GlobalValues.moneyDotLen;
                for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                {
                    addZiJinToSum(sumInfo, GlobalValues.ZiJinDataINEList[i], dotLen);
                }
                setUserBalance(sumInfo, dotLen);
                lock (GlobalValues.ZiJinDataINEList)
                {
                    GlobalValues.ZiJinDataINEList.Insert(0, sumInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same steps for the HK stock list, which uses the same base account number as the futures
        /// summary and its own currency list and base-currency constant.
        /// </summary>
        public void generateAndInsertSumBaseZiJinInfoStockHK()
        {
            try
            {
                ZiJinInfo sumInfo = new ZiJinInfo();
                sumInfo.accountNo = GlobalConstants.baseAccountNo;
                CurrencyInfo baseCurrency = GlobalValues.CurrencyListStockHK.FirstOrDefault(p => p.isBase == 1);
                if (baseCurrency != null)
                {
                    GlobalConstants.baseCurrencyNoStockHK = baseCurrency.currencyNo;
                    sumInfo.currencyName = baseCurrency.currencyNo;
                    sumInfo.currencyNo = GlobalConstants.baseCurrencyNoStockHK;
                }
                else
                {
                    sumInfo.currencyName = GlobalConstants.baseCurrencyNoStockHK;
                    sumInfo.currencyNo = GlobalConstants.baseCurrencyNoStockHK;
                }
                initSumZiJinInfo(sumInfo);
                int dotLen = GlobalValues.moneyDotLen;
                for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                {
                    ZiJinInfo info = GlobalValues.ZiJinDataListStockHK[i];
                    decimal rate = info.currencyRate;
                    addZiJinToSum(sumInfo, info, dotLen);
                    // These fields exist only on HK stock rows, so they are added here on top of
                    // addZiJinToSum, each with the account's own rate.
                    sumInfo.credit = addMoneyToBase(sumInfo.credit, info.credit, rate, dotLen);
                    sumInfo.FMortgageMoney = addMoneyToBase(sumInfo.FMortgageMoney, info.FMortgageMoney, rate, dotLen);
                    sumInfo.BorrowValue = addMoneyToBase(sumInfo.BorrowValue, info.BorrowValue, rate, dotLen);
                    sumInfo.MarginLimit = addMoneyToBase(sumInfo.MarginLimit, info.MarginLimit, rate, dotLen);
                    sumInfo.T1 = addMoneyToBase(sumInfo.T1, info.T1, rate, dotLen);
                    sumInfo.T2 = addMoneyToBase(sumInfo.T2, info.T2, rate, dotLen);
                    sumInfo.T3 = addMoneyToBase(sumInfo.T3, info.T3, rate, dotLen);
                    sumInfo.TN = addMoneyToBase(sumInfo.TN, info.TN, rate, dotLen);
                    sumInfo.tradeLimit = addMoneyToBase(sumInfo.tradeLimit, info.tradeLimit, rate, dotLen);
                }
                setUserBalance(sumInfo, dotLen);
                lock (GlobalValues.ZiJinDataListStockHK)
                {
                    GlobalValues.ZiJinDataListStockHK.Insert(0, sumInfo);
                }
                // A 0 status is inserted at the front of listCurrStatusStockHK so its positions
                // stay aligned with the fund list after the summary row shifts it.
                listCurrStatusStockHK.Insert(0, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Picks the buffer by exchange, removes the contract's entry and replays its orders, fills
        /// and holdings into the display handlers, then empties each buffered list.
        /// </summary>
        public void updateTradeDataFuture(UseContract useContract)
        {
            try
            {
                TradeDataInfo tradeData;
                // Contracts on exchanges matching IsFuturesCNOut use the FuturesCNOut buffer; all
                // others use the general Futures buffer.
                if (ExchangeCode.IsFuturesCNOut(useContract.FExchangeNo))
                {
                    tradeData = TradeDataManager.FuturesCNOut;
                }
                else
                {
                    tradeData = TradeDataManager.Futures;
                }
                if (!tradeData.dicContractTradeData.ContainsKey(useContract.code))
                {
                    return;
                }
                ContractTradeDataInfo contractData = null;
                // TryRemove takes the entry out of the dictionary, so its data is forwarded at
                // most once. The null check returns early if another thread removed the entry
                // after the ContainsKey test.
                tradeData.dicContractTradeData.TryRemove(useContract.code, out contractData);
                if (contractData == null)
                {
                    return;
                }
                if (contractData.listOrder.Count > 0)
                {
                    lock (contractData.listOrder)
                    {
                        for (int i = 0; i < contractData.listOrder.Count; i++)
                        {
                            OrderResponseInfo order = contractData.listOrder[i];
                            // Each order is routed by its own exchange code: inner futures, then
                            // the CN-out group, then everything else. The first match wins.
                            if (GlobalFunctions.isInnerFuturesContract(order.exchangeCode))
                            {
                                // An order is forwarded unless isFrushOrderDataList is true while
                                // isFrushFutures is false. The same test with
                                // AccountManager.Futures guards the other two branches.
                                if (AccountManager.FuturesCN.isFrushFutures && AccountManager.FuturesCN.isFrushOrderDataList || !AccountManager.FuturesCN.isFrushOrderDataList)
                                {
                                    main.frontserverLogic.addOrderDataInner(order);
                                }
                            }
                            else if (ExchangeCode.IsFuturesCNOut(order.exchangeCode))
                            {
                                if (AccountManager.Futures.isFrushFutures && AccountManager.Futures.isFrushOrderDataList || !AccountManager.Futures.isFrushOrderDataList)
                                {
                                    main.frontserverLogic.addOrderDataINE(order);
                                }
                            }
                            else if (AccountManager.Futures.isFrushFutures && AccountManager.Futures.isFrushOrderDataList || !AccountManager.Futures.isFrushOrderDataList)
                            {
                                main.frontserverLogic.addOrderData(order);
                            }
                        }
                        // The list is cleared inside the lock after every order is forwarded.
                        contractData.listOrder.Clear();
                    }
                }
                if (contractData.listFill.Count > 0)
                {
                    lock (contractData.listFill)
                    {
                        // Fills are forwarded with no refresh-flag check, routed by the same
                        // exchange order as orders.
                        for (int i = 0; i < contractData.listFill.Count; i++)
                        {
                            FilledResponseInfo fill = contractData.listFill[i];
                            if (GlobalFunctions.isInnerFuturesContract(fill.exchangeCode))
                            {
                                main.frontserverLogic.addFilledDataInner(fill);
                            }
                            else if (ExchangeCode.IsFuturesCNOut(fill.exchangeCode))
                            {
                                main.frontserverLogic.addFilledDataINE(fill);
                            }
                            else
                            {
                                main.frontserverLogic.addFilledData(fill);
                            }
                        }
                        contractData.listFill.Clear();
                    }
                }
                if (contractData.listHoldFuture.Count > 0)
                {
                    lock (contractData.listHoldFuture)
                    {
                        for (int i = 0; i < contractData.listHoldFuture.Count; i++)
                        {
                            HoldDetailResponseInfo hold = contractData.listHoldFuture[i];
                            // Each holding looks up its contract by code and exchange. If the
                            // lookup returns null, reading FExchangeNo throws. The outer catch
                            // then logs it, and the remaining buffered data for this contract is
                            // not forwarded, because the entry has already been removed.
                            UseContract contract = GlobalFunctions.getContractInfoByCodeAndExchange(hold.FCode, hold.FExchangeNo);
                            // Holding values use two more decimals than the contract's money
                            // precision; for example, a precision of 2 gives dotLen 4.
                            int dotLen = GlobalFunctions.getMoneyDotLength(contract) + 2;
                            if (GlobalFunctions.isInnerFuturesContract(contract.FExchangeNo))
                            {
                                // Same flag rule as for orders, using the hold-list flag. For
                                // non-inner contracts the flag test comes before the CN-out split,
                                // so both of those handlers share AccountManager.Futures flags.
                                if (AccountManager.FuturesCN.isFrushHoldDataList && AccountManager.FuturesCN.isFrushFutures || !AccountManager.FuturesCN.isFrushHoldDataList)
                                {
                                    main.frontserverLogic.addHoldDetailDataInnerByHoldDetailResponseInfo(hold, contract, dotLen);
                                }
                            }
                            else if (AccountManager.Futures.isFrushHoldDataList && AccountManager.Futures.isFrushFutures || !AccountManager.Futures.isFrushHoldDataList)
                            {
                                if (ExchangeCode.IsFuturesCNOut(hold.FExchangeNo))
                                {
                                    main.frontserverLogic.addHoldDetailDataIneByHoldDetailResponseInfo(hold, contract, dotLen);
                                }
                                else
                                {
                                    main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfo(hold, contract, dotLen);
                                }
                            }
                        }
                        // Holdings are cleared after forwarding, even those skipped by the flag
                        // test.
                        contractData.listHoldFuture.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
