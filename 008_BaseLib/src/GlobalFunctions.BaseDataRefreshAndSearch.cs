/*
 * Rebuilds the aggregate "base" funds record for each market by summing every other account's
 * figures into a fresh accumulator, writing the totals into the list entry whose accountNo is the
 * base account, and raising GlobalValues.ZiJinDataChanged. It also reads the system idle time,
 * sorts contracts into market types by exchange, fills the keyword lists and pinyin-keyed search
 * dictionaries, and adds or updates stock contracts with their StockInfo quote records. The
 * search-dictionary builders read GlobalValues.ContractListFutures, ContractListFuturesInner and
 * ContractListStockHK, and addOrUpdateContractAndStockInfoByContractStockHK is one of the places
 * that appends to ContractListStockHK. All shared state lives in static GlobalValues collections
 * and TradeDataManager, and every public method catches and logs its own exceptions instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using DevExpress.Utils;
using System.Runtime.InteropServices;
using StockCNLib;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 刷新全局<基础>账户资金信息
        /// </summary>
        public static void frushBaseFutures()
        {
            try
            {
                // Each refresh builds a new accumulator with the summed fields set to "0", so the
                // totals start from zero and never carry over from the previous refresh.
                BaseLib.Bean.ZiJinInfo baseFuInfo = new BaseLib.Bean.ZiJinInfo();
                baseFuInfo.freezenMoney = "0";
                baseFuInfo.inMoney = "0";
                baseFuInfo.oldAccount = "0";
                baseFuInfo.oldCanUse = "0";
                baseFuInfo.oldTotal = "0";
                baseFuInfo.operationMoney = "0";
                baseFuInfo.outMoney = "0";
                baseFuInfo.prePingYing = "0";
                baseFuInfo.preTotalProfit = "0";
                baseFuInfo.promiseMoney = "0";
                baseFuInfo.todayAccount = "0";
                baseFuInfo.todayCanUse = "0";
                baseFuInfo.todayTotal = "0";
                baseFuInfo.todayTotalProfit = "0";
                baseFuInfo.preFuYing = "0";
                baseFuInfo.keepDeposit = "0";
                baseFuInfo.unaccountProfit = "0";
                baseFuInfo.unexpiredProfit = "0";
                baseFuInfo.optionProfit = "0";
                baseFuInfo.optionValue = "0";
                baseFuInfo.royalty = "0";

                // The loop starts at index 1, so the entry at position 0 is never summed, whatever
                // its account number; the stock version below starts at 0.
                for (int i = 1; i < GlobalValues.ZiJinDataList.Count; i++)
                {
                    //根据账号循坏各账号资金数据：
                    BaseLib.Bean.ZiJinInfo fuInfoTmp = GlobalValues.ZiJinDataList[i];
                    // Skipping the base entry keeps its previous aggregate from being added back
                    // into the new total.
                    if (fuInfoTmp.accountNo == GlobalConstants.baseAccountNo) { continue; }

                    //基础资金数据赋值
                    BusinessFunction.AddToBaseInfo(baseFuInfo, fuInfoTmp);                    
                }
                // An empty list leaves the base record as it was and raises no change event.
                if (GlobalValues.ZiJinDataList.Count == 0) { return; }                                                   
                // The base record is found by account number rather than position, so it may sit
                // anywhere in the list.
                BaseLib.Bean.ZiJinInfo baseZjInfo = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                // If no entry carries the base account number, the sums are discarded and
                // listeners are not notified.
                if (baseZjInfo != null)
                {
                    //更新[基础资金]账户值
                    BusinessFunction.UpdateBaseInfo(baseFuInfo, baseZjInfo, false);
                    // Only subscribers of ZiJinDataChanged see the refresh; the futures version
                    // passes TradeType.Futures.
                    if (GlobalValues.ZiJinDataChanged != null)
                    {
                        GlobalValues.ZiJinDataChanged(TradeType.Futures);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 刷新全局<基础>账户资金信息INE
        /// </summary>
        public static void frushBaseFuturesINE()
        {
            try
            {
                // Same steps as frushBaseFutures but over ZiJinDataINEList: the base entry is
                // matched by baseAccountNoINE, UpdateBaseInfo gets true instead of false, and
                // listeners receive TradeType.FuturesCNOut.
                BaseLib.Bean.ZiJinInfo baseFuInfo = new BaseLib.Bean.ZiJinInfo();
                baseFuInfo.freezenMoney = "0";
                baseFuInfo.inMoney = "0";
                baseFuInfo.oldAccount = "0";
                baseFuInfo.oldCanUse = "0";
                baseFuInfo.oldTotal = "0";
                baseFuInfo.operationMoney = "0";
                baseFuInfo.outMoney = "0";
                baseFuInfo.prePingYing = "0";
                baseFuInfo.preTotalProfit = "0";
                baseFuInfo.promiseMoney = "0";
                baseFuInfo.todayAccount = "0";
                baseFuInfo.todayCanUse = "0";
                baseFuInfo.todayTotal = "0";
                baseFuInfo.todayTotalProfit = "0";
                baseFuInfo.preFuYing = "0";
                baseFuInfo.keepDeposit = "0";
                baseFuInfo.unaccountProfit = "0";
                baseFuInfo.unexpiredProfit = "0";
                baseFuInfo.optionProfit = "0";
                baseFuInfo.optionValue = "0";
                baseFuInfo.royalty = "0";

                // The loop also starts at index 1, so position 0 of the INE list is never summed.
                for (int i = 1; i < GlobalValues.ZiJinDataINEList.Count; i++)
                {
                    //根据账号循坏各账号资金数据：
                    BaseLib.Bean.ZiJinInfo fuInfoTmp = GlobalValues.ZiJinDataINEList[i];
                    // The INE base account is excluded so its stored totals are not counted twice.
                    if (fuInfoTmp.accountNo == GlobalConstants.baseAccountNoINE) { continue; }
                    
                    //基础资金数据赋值
                    BusinessFunction.AddToBaseInfo(baseFuInfo, fuInfoTmp);
                }
                // With no INE entries there is nothing to update and no event is raised.
                if (GlobalValues.ZiJinDataINEList.Count == 0) { return; }  
                BaseLib.Bean.ZiJinInfo baseZjInfo = GlobalValues.ZiJinDataINEList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNoINE);
                if (baseZjInfo != null)
                {
                    //更新[基础资金]账户值
                    BusinessFunction.UpdateBaseInfo(baseFuInfo, baseZjInfo,true);
                    // Raised only when an INE base record was found and updated.
                    if (GlobalValues.ZiJinDataChanged != null)
                    {
                        GlobalValues.ZiJinDataChanged(TradeType.FuturesCNOut);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 刷新全局<基础>账户资金信息港股
        /// </summary>
        public static void frushBaseStockHK()
        {
            try
            {
                // Unlike the futures methods, the stock summing is done inline and covers more
                // fields, including display totals, cash-out, interest and the T1 to TN columns.
                BaseLib.Bean.ZiJinInfo baseFuInfo = new BaseLib.Bean.ZiJinInfo();
                baseFuInfo.freezenMoney = "0";
                baseFuInfo.inMoney = "0";
                baseFuInfo.oldAccount = "0";
                baseFuInfo.oldCanUse = "0";
                baseFuInfo.oldTotal = "0";
                baseFuInfo.operationMoney = "0";
                baseFuInfo.outMoney = "0";
                baseFuInfo.prePingYing = "0";
                baseFuInfo.preTotalProfit = "0";
                baseFuInfo.promiseMoney = "0";
                baseFuInfo.todayAccount = "0";
                baseFuInfo.todayCanUse = "0";
                baseFuInfo.todayTotal = "0";
                baseFuInfo.todayTotalDisplay = "0";
                baseFuInfo.todayTotalProfit = "0";
                baseFuInfo.preFuYing = "0";
                baseFuInfo.todayFuYing = "0";
                baseFuInfo.keepDeposit = "0";
                baseFuInfo.unaccountProfit = "0";
                baseFuInfo.unexpiredProfit = "0";
                baseFuInfo.optionProfit = "0";
                baseFuInfo.optionValue = "0";
                baseFuInfo.royalty = "0";

                // These four fields are set to "0" and are not in the futures accumulator.
                // FCanCashOut, FAccruedCrInt and FAccruedDrInt are summed below; TotalMoney is
                // later computed directly on the base record.
                baseFuInfo.FCanCashOut = "0";
                baseFuInfo.TotalMoney = "0";
                baseFuInfo.FAccruedCrInt = "0";
                baseFuInfo.FAccruedDrInt = "0";

                // One decimal length from GlobalValues.moneyDotLen is used for every formatted
                // sum, so all aggregate strings share the same precision.
                int dotlen = GlobalValues.moneyDotLen;
                // All entries from index 0 are visited here, except the base account.
                for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                {
                    //根据账号循坏各账号资金数据：
                    BaseLib.Bean.ZiJinInfo fuInfoTmp = GlobalValues.ZiJinDataListStockHK[i];

                    // Skipping the base entry stops its old aggregate from feeding into the new
                    // one.
                    if (fuInfoTmp.accountNo == GlobalConstants.baseAccountNo) { continue; }
                    // Each field follows the same pattern: parse the running total, add the
                    // account's value passed through transferMoneyToBase with that account's
                    // currencyRate, then format the result back to a string of dotlen decimals.
                    // Example: converted values 100 and 50 from two accounts leave freezenMoney at
                    // 150.
                    baseFuInfo.freezenMoney = getFormatMoney((PaseDecimal(baseFuInfo.freezenMoney) + transferMoneyToBase(fuInfoTmp.freezenMoney, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.inMoney = getFormatMoney((PaseDecimal(baseFuInfo.inMoney) + transferMoneyToBase(fuInfoTmp.inMoney, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.oldAccount = getFormatMoney((PaseDecimal(baseFuInfo.oldAccount) + transferMoneyToBase(fuInfoTmp.oldAccount, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.oldCanUse = getFormatMoney((PaseDecimal(baseFuInfo.oldCanUse) + transferMoneyToBase(fuInfoTmp.oldCanUse, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.oldTotal = getFormatMoney((PaseDecimal(baseFuInfo.oldTotal) + transferMoneyToBase(fuInfoTmp.oldTotal, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.operationMoney = getFormatMoney((PaseDecimal(baseFuInfo.operationMoney) + transferMoneyToBase(fuInfoTmp.operationMoney, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.outMoney = getFormatMoney((PaseDecimal(baseFuInfo.outMoney) + transferMoneyToBase(fuInfoTmp.outMoney, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.prePingYing = getFormatMoney((PaseDecimal(baseFuInfo.prePingYing) + transferMoneyToBase(fuInfoTmp.prePingYing, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.preTotalProfit = getFormatMoney((PaseDecimal(baseFuInfo.preTotalProfit) + transferMoneyToBase(fuInfoTmp.preTotalProfit, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.todayAccount = getFormatMoney((PaseDecimal(baseFuInfo.todayAccount) + transferMoneyToBase(fuInfoTmp.todayAccount, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.todayCanUse = getFormatMoney((PaseDecimal(baseFuInfo.todayCanUse) + transferMoneyToBase(fuInfoTmp.todayCanUse, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.todayTotal = getFormatMoney((PaseDecimal(baseFuInfo.todayTotal) + transferMoneyToBase(fuInfoTmp.todayTotal, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.todayTotalDisplay = getFormatMoney((PaseDecimal(baseFuInfo.todayTotalDisplay) + transferMoneyToBase(fuInfoTmp.todayTotalDisplay, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.todayTotalProfit = getFormatMoney((PaseDecimal(baseFuInfo.todayTotalProfit) + transferMoneyToBase(fuInfoTmp.todayTotalProfit, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.keepDeposit = getFormatMoney((PaseDecimal(baseFuInfo.keepDeposit) + transferMoneyToBase(fuInfoTmp.keepDeposit, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.unaccountProfit = getFormatMoney((PaseDecimal(baseFuInfo.unaccountProfit) + transferMoneyToBase(fuInfoTmp.unaccountProfit, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.unexpiredProfit = getFormatMoney((PaseDecimal(baseFuInfo.unexpiredProfit) + transferMoneyToBase(fuInfoTmp.unexpiredProfit, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.royalty = getFormatMoney((PaseDecimal(baseFuInfo.royalty) + transferMoneyToBase(fuInfoTmp.royalty, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    // These fields were not seeded with "0" above, so their first addition parses
                    // an unset string.
                    baseFuInfo.fAddCapital = getFormatMoney((PaseDecimal(baseFuInfo.fAddCapital) + transferMoneyToBase(fuInfoTmp.fAddCapital, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.fIniEquity = getFormatMoney((PaseDecimal(baseFuInfo.fIniEquity) + transferMoneyToBase(fuInfoTmp.fIniEquity, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.credit = getFormatMoney((PaseDecimal(baseFuInfo.credit) + transferMoneyToBase(fuInfoTmp.credit, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.FMortgageMoney = getFormatMoney((PaseDecimal(baseFuInfo.FMortgageMoney) + transferMoneyToBase(fuInfoTmp.FMortgageMoney, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.BorrowValue = getFormatMoney((PaseDecimal(baseFuInfo.BorrowValue) + transferMoneyToBase(fuInfoTmp.BorrowValue, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.MarginLimit = getFormatMoney((PaseDecimal(baseFuInfo.MarginLimit) + transferMoneyToBase(fuInfoTmp.MarginLimit, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.T1 = getFormatMoney((PaseDecimal(baseFuInfo.T1) + transferMoneyToBase(fuInfoTmp.T1, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.T2 = getFormatMoney((PaseDecimal(baseFuInfo.T2) + transferMoneyToBase(fuInfoTmp.T2, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.T3 = getFormatMoney((PaseDecimal(baseFuInfo.T3) + transferMoneyToBase(fuInfoTmp.T3, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.TN = getFormatMoney((PaseDecimal(baseFuInfo.TN) + transferMoneyToBase(fuInfoTmp.TN, fuInfoTmp.currencyRate)).ToString(), dotlen);

                    baseFuInfo.tradeLimit = getFormatMoney((PaseDecimal(baseFuInfo.tradeLimit) + transferMoneyToBase(fuInfoTmp.tradeLimit, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.promiseMoney = getFormatMoney((PaseDecimal(baseFuInfo.promiseMoney) + transferMoneyToBase(fuInfoTmp.promiseMoney, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.preFuYing = getFormatMoney((PaseDecimal(baseFuInfo.preFuYing) + transferMoneyToBase(fuInfoTmp.preFuYing, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.todayFuYing = getFormatMoney((PaseDecimal(baseFuInfo.todayFuYing) + transferMoneyToBase(fuInfoTmp.todayFuYing, fuInfoTmp.currencyRate)).ToString(), dotlen);

                    // SellNeedAddMargin is parsed from the account's own record before its
                    // cash-out value is summed.
                    decimal mort = PaseDecimal(fuInfoTmp.SellNeedAddMargin);
                    if (mort < 0)
                    {
                        // Only when SellNeedAddMargin is negative is the account's own FCanCashOut
                        // rewritten from FCanCashOutServerValue. Example: server value 1000 and
                        // margin -200 give 800. A zero or positive margin leaves the account's
                        // FCanCashOut as received.
                        fuInfoTmp.FCanCashOut = getFormatMoney((fuInfoTmp.FCanCashOutServerValue + mort).ToString(), dotlen);
                    }
                    // Summing after the adjustment above means the aggregate cash-out already
                    // includes each account's negative margin.
                    baseFuInfo.FCanCashOut = getFormatMoney((PaseDecimal(baseFuInfo.FCanCashOut) + transferMoneyToBase(fuInfoTmp.FCanCashOut, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.FAccruedCrInt = getFormatMoney((PaseDecimal(baseFuInfo.FAccruedCrInt) + transferMoneyToBase(fuInfoTmp.FAccruedCrInt, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.FAccruedDrInt = getFormatMoney((PaseDecimal(baseFuInfo.FAccruedDrInt) + transferMoneyToBase(fuInfoTmp.FAccruedDrInt, fuInfoTmp.currencyRate)).ToString(), dotlen);

                    baseFuInfo.SellFreezenMoney = getFormatMoney((PaseDecimal(baseFuInfo.SellFreezenMoney) + transferMoneyToBase(fuInfoTmp.SellFreezenMoney, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    baseFuInfo.SellInterest = getFormatMoney((PaseDecimal(baseFuInfo.SellInterest) + transferMoneyToBase(fuInfoTmp.SellInterest, fuInfoTmp.currencyRate)).ToString(), dotlen);
                    // The aggregate margin is a converted sum, while the per-account adjustment
                    // above used the unconverted local value.
                    baseFuInfo.SellNeedAddMargin = getFormatMoney((PaseDecimal(baseFuInfo.SellNeedAddMargin) + transferMoneyToBase(fuInfoTmp.SellNeedAddMargin, fuInfoTmp.currencyRate)).ToString(), dotlen);
                }
                // An empty list returns before any base record is touched or any event is raised.
                if (GlobalValues.ZiJinDataListStockHK.Count == 0) { return; }
                // The base record is located by the shared baseAccountNo, the same constant
                // frushBaseFutures uses for its own list.
                BaseLib.Bean.ZiJinInfo baseZjInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (baseZjInfo != null)
                {
                    //重新计算[基础资金]账户值
                    baseZjInfo.freezenMoney = baseFuInfo.freezenMoney;
                    // Copies the aggregate fields onto the base record. optionValue and
                    // optionProfit are never summed in the loop, so the base record gets their
                    // seeded "0".
                    baseZjInfo.inMoney = baseFuInfo.inMoney;
                    baseZjInfo.oldAccount = baseFuInfo.oldAccount;
                    baseZjInfo.oldCanUse = baseFuInfo.oldCanUse;
                    baseZjInfo.oldTotal = baseFuInfo.oldTotal;
                    baseZjInfo.operationMoney = baseFuInfo.operationMoney;
                    baseZjInfo.outMoney = baseFuInfo.outMoney;
                    baseZjInfo.preTotalProfit = baseFuInfo.preTotalProfit;
                    baseZjInfo.todayAccount = baseFuInfo.todayAccount;
                    baseZjInfo.todayCanUse = baseFuInfo.todayCanUse;
                    baseZjInfo.todayTotal = baseFuInfo.todayTotal;
                    baseZjInfo.todayTotalDisplay = baseFuInfo.todayTotalDisplay;
                    baseZjInfo.todayTotalProfit = baseFuInfo.todayTotalProfit;
                    baseZjInfo.preFuYing = baseFuInfo.preFuYing;
                    baseZjInfo.prePingYing = baseFuInfo.prePingYing;

                    baseZjInfo.SellFreezenMoney = baseFuInfo.SellFreezenMoney;
                    baseZjInfo.SellInterest = baseFuInfo.SellInterest;
                    baseZjInfo.SellNeedAddMargin = baseFuInfo.SellNeedAddMargin;

                    baseZjInfo.keepDeposit = baseFuInfo.keepDeposit;
                    baseZjInfo.unaccountProfit = baseFuInfo.unaccountProfit;
                    baseZjInfo.unexpiredProfit = baseFuInfo.unexpiredProfit;
                    baseZjInfo.optionValue = baseFuInfo.optionValue;
                    baseZjInfo.optionProfit = baseFuInfo.optionProfit;
                    baseZjInfo.royalty = baseFuInfo.royalty;
                    baseZjInfo.fAddCapital = baseFuInfo.fAddCapital;
                    baseZjInfo.fIniEquity = baseFuInfo.fIniEquity;
                    baseZjInfo.credit = baseFuInfo.credit;
                    baseZjInfo.FMortgageMoney = baseFuInfo.FMortgageMoney;
                    baseZjInfo.BorrowValue = baseFuInfo.BorrowValue;
                    baseZjInfo.MarginLimit = baseFuInfo.MarginLimit;
                    baseZjInfo.T1 = baseFuInfo.T1;
                    baseZjInfo.T2 = baseFuInfo.T2;
                    baseZjInfo.T3 = baseFuInfo.T3;
                    baseZjInfo.TN = baseFuInfo.TN;
                    baseZjInfo.tradeLimit = baseFuInfo.tradeLimit;
                    baseZjInfo.promiseMoney = baseFuInfo.promiseMoney;
                    baseZjInfo.preFuYing = baseFuInfo.preFuYing;
                    baseZjInfo.FCanCashOut = baseFuInfo.FCanCashOut;
                    baseZjInfo.FAccruedCrInt = baseFuInfo.FAccruedCrInt;
                    baseZjInfo.FAccruedDrInt = baseFuInfo.FAccruedDrInt;

                    // userBalance is the summed todayTotal minus the base record's fAddCapital,
                    // which was set to the summed fAddCapital just above. Example: 10000 minus
                    // 2000 gives 8000.
                    baseFuInfo.userBalance = getFormatMoney((PaseDecimal(baseFuInfo.todayTotal) 
                        - PaseDecimal(baseZjInfo.fAddCapital)).ToString(), GlobalValues.moneyDotLen);
                    baseZjInfo.userBalance = baseFuInfo.userBalance;

                    // TotalMoney is computed from the already-copied aggregates rather than summed
                    // per account: promiseMoney plus todayTotalDisplay.
                    baseZjInfo.TotalMoney = getFormatMoney((PaseDecimal(baseZjInfo.promiseMoney) + PaseDecimal(baseZjInfo.todayTotalDisplay)).ToString(), dotlen);

                    decimal outCanUse = PaseDecimal(baseZjInfo.cashable);
                    decimal val;
                    // The mortgage figure passed to getCashableStockHK is the summed
                    // FMortgageMoney plus the amount returned by getGuaDanMortgageMoneyStockAll.
                    decimal mort = PaseDecimal(baseFuInfo.FMortgageMoney);
                    mort += getGuaDanMortgageMoneyStockAll();
                    // The cashable value comes from getCashableStockHK applied to the accumulator,
                    // not from the accounts' own cashable fields, and is then formatted and copied
                    // to the base record.
                    val = getCashableStockHK(baseFuInfo, mort);
                    baseFuInfo.cashable = getFormatMoney(val.ToString(), dotlen);
                    baseZjInfo.cashable = baseFuInfo.cashable;
                    //风险率：使用保证金/客户权益X100%
                    if (!isNull(baseZjInfo.todayTotal) && PaseDecimal(baseZjInfo.todayTotal) > 0 && PaseDecimal(baseZjInfo.promiseMoney) != 0)
                    {
                        // riskRate is promiseMoney / todayTotal × 100, formatted to moneyDotLen
                        // places with "%" appended. Example: 2500 / 10000 gives 25 followed by
                        // "%". It is computed only when todayTotal is positive and promiseMoney is
                        // non-zero.
                        baseZjInfo.riskRate = getFormatMoney((PaseDecimal(baseZjInfo.promiseMoney) / PaseDecimal(baseZjInfo.todayTotal) * 100).ToString(), GlobalValues.moneyDotLen) + "%";
                    }
                    else
                    {
                        // An empty string, rather than "0%", marks the rate as not applicable;
                        // this covers both a zero margin and a non-positive or empty todayTotal.
                        baseZjInfo.riskRate = "";
                    }
                    //升贴水比例：
                    decimal dec = 0;
                    // Each of the four profit components is added only when present, so missing
                    // fields count as zero instead of reaching PaseDecimal.
                    if (!isNull(baseZjInfo.preFuYing))
                    {
                        dec += PaseDecimal(baseZjInfo.preFuYing);
                    }
                    if (!isNull(baseZjInfo.prePingYing))
                    {
                        dec += PaseDecimal(baseZjInfo.prePingYing);
                    }
                    if (!isNull(baseZjInfo.unaccountProfit))
                    {
                        dec += PaseDecimal(baseZjInfo.unaccountProfit);
                    }
                    if (!isNull(baseZjInfo.unexpiredProfit))
                    {
                        dec += PaseDecimal(baseZjInfo.unexpiredProfit);
                    }
                    // Unlike riskRate, a negative todayTotal still produces a profitRate; only a
                    // zero sum or a zero todayTotal yields "". Example: preFuYing 300 and
                    // prePingYing 200 over 10000 give 5 followed by "%".
                    if (dec != 0 && PaseDecimal(baseZjInfo.todayTotal) != 0)
                    {
                        baseZjInfo.profitRate = getFormatMoney((dec / PaseDecimal(baseZjInfo.todayTotal) * 100).ToString(), GlobalValues.moneyDotLen) + "%";
                    }
                    else
                    {
                        baseZjInfo.profitRate = "";
                    }
                    //触发全局币种资金账户刷新回调函数：
                    if (GlobalValues.ZiJinDataChanged != null)
                    {
                        // Listeners of the stock refresh receive TradeType.StockHA.
                        GlobalValues.ZiJinDataChanged(TradeType.StockHA);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// Returns the milliseconds since the last keyboard or mouse input through the Win32
        /// GetLastInputInfo call, or 0 when that call fails.
        /// </summary>
        public static long GetLastInputTime()
        {
            LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
            // The Win32 call requires cbSize to hold the structure size before the call, otherwise
            // it fails.
            vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);
            // A failed call reads as 0 ms idle, the same as input at this instant.
            if (!GetLastInputInfo(ref vLastInputInfo)) return 0;
            // Both tick values are cast to uint and subtracted unchecked, so the difference stays
            // correct when the tick counter wraps. Example: a TickCount of 5000 and a dwTime of
            // 3000 give 2000.
            return (long)unchecked((uint)Environment.TickCount - (uint)vLastInputInfo.dwTime);
        }
        /// <summary>
        /// Classifies a futures contract as inner or outer market by its exchange number.
        /// </summary>
        public static string getMarketTypeByContractFutures(CommonClassLib.UseContract info)
        {
            string marketType = "";
            try
            {
                // The outer market is assigned before the exchange test, so if reading
                // info.FExchangeNo throws, the caller still gets MarketType_FuturesOut.
                marketType = GlobalConstants.MarketType_FuturesOut;
                if (isInnerFuturesContract(info.FExchangeNo))
                {
                    marketType = GlobalConstants.MarketType_FuturesInner;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            // Returns "" only if an exception occurs before the default is assigned.
            return marketType;
        }
        /// <summary>
        /// The tests run in order HK, then domestic stock, then AM, so the first matching exchange
        /// decides the type.
        /// </summary>
        public static string getMarketTypeByContractStockHK(CommonClassLib.ContractStockHK info)
        {
            string marketType = "";
            try
            {
                if (isStockHKContract(info.FExchangeNo))
                {
                    marketType = GlobalConstants.MarketType_StockHK;
                }
                else if (isInnerStockContract(info.FExchangeNo))
                {
                    marketType = GlobalConstants.MarketType_StockCN;
                }
                else if (isStockAMContract(info.FExchangeNo))
                {
                    marketType = GlobalConstants.MarketType_StockAM;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }

            // An exchange that matches none of the three checks yields "", which callers must
            // handle as "no market".
            return marketType;
        }

        /// <summary>
        /// 初始化期货搜索字典
        /// </summary>
        public static void addContractDataToSearchDicFuture()
        {
            try
            {
                // Builds the outer-futures search list and a dictionary from the key's pinyin
                // string back to the key. Nothing here clears them, so a second call appends every
                // key to the list again.
                foreach (CommonClassLib.UseContract item in GlobalValues.ContractListFutures)
                {
                    // Contracts whose FCommodityType is "O" are left out of the search data.
                    if (item.FCommodityType == "O") { continue; }
                    string contractName = getContractNameByUseContract(item);
                    // The key joins the code and display name with a full-width colon, and that
                    // exact string is what the dictionaries map back to.
                    string key = item.code + "：" + contractName;
                    GlobalValues.glstKeyWordsFutures.Add(key);
                    // TryAdd keeps the first key for a given pinyin string, so two keys with the
                    // same pinyin both appear in the list but only the first is reachable through
                    // the dictionary.
                    GlobalValues.glstKeyWordsDicFutues.TryAdd(ChinesePY.GetPYString(key), key);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 初始化股票搜索字典
        /// </summary>
        public static void addContractDataToSearchDicStock()
        {
            try
            {
                string contractName = "";
                string key = "";
                // Each stock contract goes into exactly one market's list and dictionary, chosen
                // by exchange in the order KRX, SGXQ, HKEX, AM, domestic, then the per-exchange
                // TradeDataManager store.
                foreach (var item in GlobalValues.ContractListStockHK)
                {
                    contractName = getContractNameByContractStockHK(item);
                    key = item.FCommodityNo + "：" + contractName;
                    if (item.FExchangeNo == "KRX")
                    {
                        GlobalValues.glstKeyWordsStockKRX.Add(key);
                        GlobalValues.glstKeyWordsDicStockKRX.TryAdd(ChinesePY.GetPYString(key), key);
                    }
                    else if (item.FExchangeNo == "SGXQ")
                    {
                        GlobalValues.glstKeyWordsStockSGXQ.Add(key);
                        GlobalValues.glstKeyWordsDicStockSGXQ.TryAdd(ChinesePY.GetPYString(key), key);
                    }
                    else if (item.FExchangeNo == "HKEX")
                    {
                        GlobalValues.glstKeyWords.Add(key);
                        GlobalValues.glstKeyWordsDic.TryAdd(ChinesePY.GetPYString(key), key);
                        // HKEX codes also get a numeric index: the ".HK" suffix is removed and the
                        // rest parsed, so a code such as "00005.HK" maps to 5.
                        int index = PaseInt(item.FCommodityNo.Replace(".HK", ""));
                        // Only codes that parse to a positive number are indexed, both by search
                        // key and by raw commodity code.
                        if (index > 0)
                        {
                            GlobalValues.stockHKCodeIndexDic.TryAdd(key, index);
                            GlobalValues.stockHKCodeListDic.TryAdd(item.FCommodityNo, index);
                        }
                    }
                    else if (isStockAMContract(item.FExchangeNo))
                    {
                        GlobalValues.glstKeyWordsStockAM.Add(key);
                        GlobalValues.glstKeyWordsDicStockAM.TryAdd(ChinesePY.GetPYString(key), key);
                    }
                    else if (isInnerStockContract(item.FExchangeNo))
                    {
                        // the A-shares, kept apart from the trade-data exchanges as in their contract store
                        GlobalValues.glstKeyWordsStockCN.Add(key);
                        GlobalValues.glstKeyWordsDicStockCN.TryAdd(ChinesePY.GetPYString(key), key);
                    }
                    else
                    {
                        // Any other exchange is looked up in TradeDataManager. Any exception
                        // inside the loop is caught outside it, so it ends the whole pass and the
                        // remaining contracts are not indexed.
                        TradeDataManager.Instance[item.FExchangeNo].glstKeyWordsStock.Add(key);
                        TradeDataManager.Instance[item.FExchangeNo].glstKeyWordsDicStock.TryAdd(ChinesePY.GetPYString(key), key);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 初始化内盘期货搜索字典
        /// </summary>
        public static void addContractDataToSearchDicFutureInner()
        {
            try
            {
                // Mirrors the outer-futures builder over ContractListFuturesInner, filling the
                // inner-market list and pinyin dictionary.
                foreach (CommonClassLib.UseContract item in GlobalValues.ContractListFuturesInner)
                {
                    // Type "O" contracts are excluded here as well.
                    if (item.FCommodityType == "O") { continue; }
                    string contractName = getContractNameByUseContract(item);
                    string key = item.code + "：" + contractName;
                    GlobalValues.glstKeyWordsFuturesInner.Add(key);
                    GlobalValues.glstKeyWordsDicFutuesInner.TryAdd(ChinesePY.GetPYString(key), key);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 添加[港股]基本信息
        /// </summary>
        public static void addOrUpdateContractAndStockInfoByContractStockHK(CommonClassLib.ContractStockHK tmp,bool addCommodityFlag)
        {
            try
            {
                // Before any storage, an expired contract is dropped: type "1" is checked on
                // FLastTradeDay and every other type on FExpireDate.
                if (tmp.FCommodityType == "1")
                {
                    // The dates are compared as strings against tradeDate, so the order holds only
                    // if both use the same digit layout. A contract with no last trade day passes.
                    if (!isNull(tmp.FLastTradeDay) && nvl(tmp.FLastTradeDay).CompareTo(GlobalValues.TradeDateTime.tradeDate) < 0) { return; }
                }
                else
                {
                    // Dashes are removed from FExpireDate before the comparison, and an empty
                    // expire date never filters the contract out.
                    if (!isNull(tmp.FExpireDate) && nvl(tmp.FExpireDate).Replace("-", "").CompareTo(GlobalValues.TradeDateTime.tradeDate) < 0) { return; }
                }
                // Type "8" entries are filtered by name: every "CSI" name is dropped.
                if (tmp.FCommodityType == "8")
                {
                    if (tmp.FCommodityName.StartsWith("CSI")) { return; }
                    // Of the "SSE" names, only these five commodity numbers are kept; other SSE
                    // entries return before being stored.
                    if (tmp.FCommodityName.StartsWith("SSE") && (tmp.FCommodityNo != "000001"
                        && tmp.FCommodityNo != "000009"
                        && tmp.FCommodityNo != "000010"
                        && tmp.FCommodityNo != "000016"
                        && tmp.FCommodityNo != "000021"
                        )) { return; }
                }


                // The per-exchange store is fetched once up front. It is used both as the last
                // routing branch and by the extra registration after routing, and it may be null.
                TradeDataInfo tradeDataInfo = TradeDataManager.Instance[tmp.FExchangeNo];
                CommonClassLib.ContractStockHK oldContractStockHK = null;

                string stockName = getContractNameByContractStockHK(tmp);
                // Each exchange branch either stores tmp as a new contract or merges it into the
                // stored one through updateContractInfoStockHK; in the update case the stored
                // object is kept and tmp is not put in the dictionary.
                if (tmp.FExchangeNo == "KRX")
                {
                    if (!GlobalValues.ContractDataDicStockKRX.ContainsKey(tmp.FCommodityNo))
                    {
                        // New KRX contracts are forced to 0 decimal places before being stored.
                        tmp.FDotNum = 0;
                        GlobalValues.ContractDataDicStockKRX.TryAdd(tmp.FCommodityNo, tmp);
                        GlobalValues.CommondityListStockKRX.Add(tmp);
                        GlobalValues.ContractListStockHK.Add(tmp);
                    }
                    else
                    {
                        // The existing KRX contract is kept and refreshed from tmp, and it is also
                        // the object later used to refresh its StockInfo.
                        oldContractStockHK = GlobalValues.ContractDataDicStockKRX[tmp.FCommodityNo];
                        updateContractInfoStockHK(oldContractStockHK, tmp);
                    }
                }
                else if (tmp.FExchangeNo == "SGXQ")
                {
                    if (!GlobalValues.ContractDataDicStockSGXQ.ContainsKey(tmp.FCommodityNo))
                    {
                        // New SGXQ contracts use 3 decimal places.
                        tmp.FDotNum = 3;
                        GlobalValues.ContractDataDicStockSGXQ.TryAdd(tmp.FCommodityNo, tmp);
                        GlobalValues.CommondityListStockSGXQ.Add(tmp);
                        GlobalValues.ContractListStockHK.Add(tmp);
                    }
                    else
                    {
                        oldContractStockHK = GlobalValues.ContractDataDicStockSGXQ[tmp.FCommodityNo];
                        updateContractInfoStockHK(oldContractStockHK, tmp);
                    }
                }
                else if (isInnerStockContract(tmp.FExchangeNo))
                {
                    // the A-shares (SH, SZ), which the A-share ticket finds in ContractDataDicStockCN
                    if (!GlobalValues.ContractDataDicStockCN.ContainsKey(tmp.FCommodityNo))
                    {
                        // Domestic contracts keep their incoming FDotNum and, unlike the other
                        // branches, are not added to a commodity list.
                        GlobalValues.ContractDataDicStockCN.TryAdd(tmp.FCommodityNo, tmp);
                        GlobalValues.ContractListStockHK.Add(tmp);
                    }
                    else
                    {
                        oldContractStockHK = GlobalValues.ContractDataDicStockCN[tmp.FCommodityNo];
                        updateContractInfoStockHK(oldContractStockHK, tmp);
                    }
                }
                else if (tmp.FExchangeNo == "HKEX")
                {
                    if (!GlobalValues.ContractDataDicStockHK.ContainsKey(tmp.FCommodityNo))
                    {
                        // New HKEX contracts are set to 3 decimals first, because the strike and
                        // receive prices below are formatted with this FDotNum.
                        tmp.FDotNum = 3;
                        tmp.FStrikeRate = FormatDecimal(tmp.FStrikeRate, 2, 3);
                        tmp.FStrikePrice = FormatDecimal(tmp.FStrikePrice, tmp.FDotNum, 3);
                        tmp.FReceivePrice = FormatDecimal(tmp.FReceivePrice, tmp.FDotNum, 3);
                        // An expire date that PaseDateTime cannot parse (DateTime.MinValue)
                        // becomes "", otherwise it is rewritten as yyyy-MM-dd.
                        tmp.FExpireDate = PaseDateTime(tmp.FExpireDate) == DateTime.MinValue ? "" : PaseDateTime(tmp.FExpireDate).ToString("yyyy-MM-dd");
                        GlobalValues.ContractListStockHK.Add(tmp);
                        GlobalValues.ContractDataDicStockHK.TryAdd(tmp.FCommodityNo, tmp);
                        // The HK commodity list and dictionary receive only the first contract
                        // seen for a commodity number.
                        if (!GlobalValues.CommondityDataDicStock.ContainsKey(tmp.FCommodityNo))
                        {
                            GlobalValues.CommondityListStock.Add(tmp);
                            GlobalValues.CommondityDataDicStock.TryAdd(tmp.FCommodityNo, tmp);
                        }
                    }
                    else
                    {
                        // HKEX updates refresh the stored contract from tmp and keep the stored
                        // object.
                        oldContractStockHK = GlobalValues.ContractDataDicStockHK[tmp.FCommodityNo];
                        updateContractInfoStockHK(oldContractStockHK, tmp);
                    }
                }
                else if (isStockAMContract(tmp.FExchangeNo))
                {
                    if (!GlobalValues.ContractDataDicStockAM.ContainsKey(tmp.FCommodityNo))
                    {
                        // New AM contracts use 4 decimal places.
                        tmp.FDotNum = 4;
                        GlobalValues.ContractDataDicStockAM.TryAdd(tmp.FCommodityNo, tmp);
                        GlobalValues.CommondityListStockAM.Add(tmp);
                        GlobalValues.ContractListStockHK.Add(tmp);
                    }
                    else
                    {
                        oldContractStockHK = GlobalValues.ContractDataDicStockAM[tmp.FCommodityNo];
                        updateContractInfoStockHK(oldContractStockHK, tmp);
                    }
                }
                else if (tradeDataInfo != null)
                {
                    // For other exchanges, FDotNum is taken from the exchange's DotLength in
                    // TradeConfigDataManager.StockInstance before the new-or-update check, so tmp
                    // gets it in both cases.
                    tmp.FDotNum = TradeConfigDataManager.StockInstance[tmp.FExchangeNo].DotLength;
                    if (!tradeDataInfo.ContractDataDic.ContainsKey(tmp.FCommodityNo))
                    {
                        tradeDataInfo.ContractDataDic.TryAdd(tmp.FCommodityNo, tmp);
                        tradeDataInfo.CommondityList.Add(tmp);
                        GlobalValues.ContractListStockHK.Add(tmp);
                    }
                    else
                    {
                        oldContractStockHK = tradeDataInfo.ContractDataDic[tmp.FCommodityNo];
                        updateContractInfoStockHK(oldContractStockHK, tmp);
                    }
                }
                else
                {
                    // An exchange that no branch recognises is ignored entirely: no contract and
                    // no StockInfo are stored.
                    return;
                }

                // An exchange that matched an earlier branch but also has a TradeDataManager store
                // gets tmp added there too, if its number is not already present, so the
                // per-exchange dictionary and commodity list stay complete.
                if (tradeDataInfo != null && !tradeDataInfo.ContractDataDic.ContainsKey(tmp.FCommodityNo))
                {
                    tradeDataInfo.ContractDataDic.TryAdd(tmp.FCommodityNo, tmp);
                    tradeDataInfo.CommondityList.Add(tmp);
                }

                //行情信息：
                if (!GlobalValues.allMarketInfoDicStockHK.ContainsKey(tmp.FCommodityNo))
                {
                    // When no StockInfo exists for the commodity number, one is generated from tmp
                    // and added to the global dictionary and list. AM contracts are also added to
                    // the AM list, and any exchange with a TradeDataManager store adds it to that
                    // exchange's list and the shared TradeDataManager.MarketInfoList.
                    StockInfo info = generateStockInfoByContractInfo(tmp);
                    // If generateStockInfoByContractInfo returns null, the contract stays stored
                    // but has no quote record, and a later call for it tries to generate one
                    // again.
                    if (info != null)
                    {
                        GlobalValues.allMarketInfoDicStockHK.TryAdd(tmp.FCommodityNo, info);
                        GlobalValues.AllMarketInfoListStockHK.Add(info);
                        if (isStockAMContract(tmp.FExchangeNo))
                        {
                            GlobalValues.AllMarketInfoListStockAM.Add(info);
                        }
                        if (TradeDataManager.Instance[tmp.FExchangeNo] != null)
                        {
                            TradeDataManager.Instance[tmp.FExchangeNo].MarketInfoList.Add(info);
                            TradeDataManager.MarketInfoList.Add(info);
                        }
                    }
                }
                else
                {
                    // An existing StockInfo is refreshed only when this call updated a stored
                    // contract. A newly stored contract whose number already has a StockInfo
                    // leaves that record unchanged.
                    if (oldContractStockHK != null)
                    {
                        // The refresh reads from the stored contract, which
                        // updateContractInfoStockHK has just merged with tmp, not from tmp itself.
                        StockInfo info = GlobalValues.allMarketInfoDicStockHK[tmp.FCommodityNo];
                        updateStockInfoByContractInfo(oldContractStockHK, info);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }


        }

    }
}
