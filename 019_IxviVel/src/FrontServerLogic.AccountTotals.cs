/*
 * Turns account fund data into per-currency fund rows, and builds a total row for each of three
 * shared global lists. updateZiJinInfoByAccountResponseInfo copies one AccountResponseInfo into a
 * ZiJinInfo and formats most money fields with GlobalFunctions.getFormatMoney at
 * GlobalValues.moneyDotLen decimals. Each generateAndInsertSumBase method reads every row of its
 * list, adds each money field after passing it with the row's currencyRate through
 * transferMoneyToBase, and inserts the total at index 0. Run them after the rows are filled: a
 * total row already in front is summed again. Every method logs and swallows its own exceptions.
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
        #region public method
        /// <summary>
                /// 将请求返回的账户money信息转换为ZiJinInfo信息
                /// </summary>
        public  void updateZiJinInfoByAccountResponseInfo(ZiJinInfo info, AccountResponseInfo responseInfo)
        {
            // Any exception is logged and swallowed, so a failure part way through leaves info
            // partly updated: fields assigned before the failing line hold the new values, and the
            // rest keep what they had before the call.
            try
            {
                // Account and currency numbers are copied exactly as received, without formatting.
                info.accountNo = responseInfo.accountNo;
                info.currencyNo = responseInfo.currencyNo;
                // Every formatted money field below uses this one precision, read once from
                // GlobalValues.moneyDotLen. A change to that setting affects all of them on the
                // next update.
                int len = GlobalValues.moneyDotLen;
                info.freezenMoney = GlobalFunctions.getFormatMoney(responseInfo.freezenMoney, len);//冻结金额
                // Only inMoney, outMoney and floatingProfit get a null-or-empty check. For these
                // three an empty value becomes "0" before formatting. Every other field is passed
                // to getFormatMoney or ToString as received.
                info.inMoney = GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(responseInfo.inMoney) ? "0" : responseInfo.inMoney, len);//转入金额
                info.oldAccount = GlobalFunctions.getFormatMoney(responseInfo.oldAmount, len);//上日账户余额
                info.oldCanUse = GlobalFunctions.getFormatMoney(responseInfo.oldCanUse, len);//上日可用
                info.oldTotal = GlobalFunctions.getFormatMoney(responseInfo.oldBalance, len);//上日结余
                info.operationMoney = GlobalFunctions.getFormatMoney(responseInfo.commission, len);//今日佣金（手续费）
                info.outMoney = GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(responseInfo.outMoney) ? "0" : responseInfo.outMoney, len);//转出金额
                // Floating profit takes an extra step. The text is parsed with PaseDecimal and
                // turned back into a string, so getFormatMoney receives the decimal's own ToString
                // text rather than the raw response text.
                info.prePingYing = GlobalFunctions.getFormatMoney(GlobalFunctions.PaseDecimal(string.IsNullOrEmpty(responseInfo.floatingProfit) ? "0" : responseInfo.floatingProfit).ToString(), len);//浮动盈亏
                // preTotalProfit and todayTotalProfit, set a few lines below, are both filled from
                // netProfit. After this method the two fields hold the same formatted value.
                info.preTotalProfit = GlobalFunctions.getFormatMoney(responseInfo.netProfit, len);
                // profitRate and riskRate are copied without getFormatMoney, so they keep whatever
                // precision the response carries.
                info.profitRate = responseInfo.profitRate;//盈亏率 ProfitLoseRate
                info.promiseMoney = GlobalFunctions.getFormatMoney(responseInfo.margin, len);//保证金／持仓占用
                info.riskRate = responseInfo.riskRate;//风险率
                info.todayAccount = GlobalFunctions.getFormatMoney(responseInfo.todayAmount, len);//今日账户余额
                info.todayCanUse = GlobalFunctions.getFormatMoney(responseInfo.todayCanUse, len);//今日可用
                info.todayTotal = GlobalFunctions.getFormatMoney(responseInfo.todayBalance, len);//今日结余
                // TodayTotalServerValue is given the already formatted todayTotal. It is not the
                // raw todayBalance from the response.
                info.TodayTotalServerValue = info.todayTotal;
                info.todayTotalProfit = GlobalFunctions.getFormatMoney(responseInfo.netProfit, len);//平仓盈亏
                // From here on each response value goes through ToString before formatting,
                // instead of being used directly as a string.
                info.credit = GlobalFunctions.getFormatMoney(responseInfo.credit.ToString(), len);//     期初信用额度
                // currencyRate is copied unchanged. The summary methods later pass it to
                // transferMoneyToBase, together with each money field of this row.
                info.currencyRate = responseInfo.currencyRate;//     币种汇率
                info.keepDeposit = GlobalFunctions.getFormatMoney(responseInfo.keepDeposit.ToString(), len);//持仓合约保证金
                info.unaccountProfit = GlobalFunctions.getFormatMoney(responseInfo.unaccountProfit.ToString(), len);//逐日盯市浮动盈亏
                info.unexpiredProfit = GlobalFunctions.getFormatMoney(responseInfo.unexpiredProfit.ToString(), len);//逐笔对冲浮动盈亏
                info.royalty = GlobalFunctions.getFormatMoney(responseInfo.royalty.ToString(), len);//权利金

                // fAddCapital and fIniEquity are also summed by all three summary methods. The
                // summed fAddCapital is what they subtract from todayTotal to get userBalance.
                info.fAddCapital = GlobalFunctions.getFormatMoney(responseInfo.FAddCapital.ToString(), len);//FAddCapital 追加金额
                info.fIniEquity = GlobalFunctions.getFormatMoney(responseInfo.FIniEquity.ToString(), len);//        '初始资金，默认为零，自定义模式下为初始值
                info.FMortgageMoney = GlobalFunctions.getFormatMoney(responseInfo.FMortgageMoney.ToString(), len);//FMortgageMoney '股票质押金额，AMP
                info.BorrowValue = GlobalFunctions.getFormatMoney(responseInfo.BorrowValue.ToString(), len);//BorrowValue '融资买入占用金额
                info.MarginLimit = GlobalFunctions.getFormatMoney(responseInfo.MarginLimit.ToString(), len);//   MarginLimit 融资额度
                // T1, T2, T3 and TN are formatted one by one with the same precision. Of the
                // summary methods, only the StockHK one adds them across currencies.
                info.T1 = GlobalFunctions.getFormatMoney(responseInfo.T1.ToString(), len);//                    T+1清算金额,输出为正,单位为账户币种。
                info.T2 = GlobalFunctions.getFormatMoney(responseInfo.T2.ToString(), len);//                    T+2清算金额,输出为正,单位为账户币种。
                info.T3 = GlobalFunctions.getFormatMoney(responseInfo.T3.ToString(), len);//                    T+3清算金额,输出为正,单位为账户币种。
                info.TN = GlobalFunctions.getFormatMoney(responseInfo.TN.ToString(), len);//                    T+N清算金额,输出为正,单位为账户币种。
                info.tradeLimit = GlobalFunctions.getFormatMoney(responseInfo.tradeLimit.ToString(), len);//    交易额度,输出为正,单位为账户币种。
                // FCanCashOut holds the formatted text. FCanCashOutServerValue, set just below,
                // keeps the response value with no formatting, so code reading this row can use
                // either one.
                info.FCanCashOut = GlobalFunctions.getFormatMoney(responseInfo.FCanCashOut.ToString(), len);//FCanDrawings 可提出的金额，适用于股票账户

                info.FCanCashOutServerValue = responseInfo.FCanCashOut;

                info.FAccruedCrInt = GlobalFunctions.getFormatMoney(responseInfo.FAccruedCrInt.ToString(), len);//期初权利方昨日计提利息
                info.FAccruedDrInt = GlobalFunctions.getFormatMoney(responseInfo.FAccruedDrInt.ToString(), len);//期初义务方昨日计提利息
				// FCrossMax, SellFreezenMoney and SellInterest are filled only here. None of the
				// summary methods add them up, so a total row leaves them as a new ZiJinInfo has
				// them.
				info.FCrossMax = GlobalFunctions.getFormatMoney(responseInfo.FCrossMax.ToString(), len);
				info.SellFreezenMoney = GlobalFunctions.getFormatMoney(responseInfo.SellFreezenMoney.ToString(), len);
				info.SellInterest = GlobalFunctions.getFormatMoney(responseInfo.SellInterest.ToString(), len);
            }
            catch (Exception ex)
            {
                // Logging is the only handling. The caller gets no signal that the copy stopped
                // early.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 生成一个和BaseMoney相同的资金对象，并且把该对象插入到List中的最前面
        /// </summary>
        public void generateAndInsertSumBaseZiJinInfo()
        {
            // The total row is inserted only as the last step. A failure anywhere before that
            // leaves ZiJinDataList unchanged.
            try
            {
                // The total row is a new object, not one of the list rows. Summing into it never
                // alters the per-currency rows it reads.
                ZiJinInfo sourceInfo = new ZiJinInfo();
                sourceInfo.accountNo = GlobalConstants.baseAccountNo;
                // The base currency is the first entry of GlobalValues.CurrencyList whose isBase
                // equals 1. If several entries are marked, only the first one counts.
                var currInfo = GlobalValues.CurrencyList.FirstOrDefault(p => p.isBase == 1);
                if (currInfo != null)
                {
                    // Finding a base currency also overwrites the shared
                    // GlobalConstants.baseCurrencyNo. Any code that reads it after this call sees
                    // the value taken from the currency list.
                    GlobalConstants.baseCurrencyNo = currInfo.currencyNo;
                    sourceInfo.currencyName = currInfo.currencyNo;
                    sourceInfo.currencyNo = GlobalConstants.baseCurrencyNo;
                }
                else
                {
                    // When no currency is marked as base, the total row uses whatever
                    // GlobalConstants.baseCurrencyNo already holds, for both its name and its
                    // number.
                    sourceInfo.currencyName = GlobalConstants.baseCurrencyNo;
                    sourceInfo.currencyNo = GlobalConstants.baseCurrencyNo;
                }

                // The total row's own rate is fixed at 1, and its money fields are all sums of
                // values passed through transferMoneyToBase.
                sourceInfo.currencyRate = 1;
                // Each summed field starts at "0" so that the first PaseDecimal in the loop has a
                // number to read. With an empty list the loop does nothing and these fields stay
                // "0".
                sourceInfo.freezenMoney = "0";
                sourceInfo.inMoney = "0";
                sourceInfo.oldAccount = "0";
                sourceInfo.oldCanUse = "0";
                sourceInfo.oldTotal = "0";
                sourceInfo.operationMoney = "0";
                sourceInfo.outMoney = "0";
                sourceInfo.prePingYing = "0";
                sourceInfo.preTotalProfit = "0";
                sourceInfo.promiseMoney = "0";
                sourceInfo.todayAccount = "0";
                sourceInfo.todayCanUse = "0";
                sourceInfo.todayTotal = "0";
                sourceInfo.todayTotalProfit = "0";
                sourceInfo.keepDeposit = "0";
                sourceInfo.unaccountProfit = "0";
                sourceInfo.unexpiredProfit = "0";
                sourceInfo.royalty = "0";

                // The loop reads ZiJinDataList without taking its lock. Only the insert at the end
                // is done under the lock.
                int len = GlobalValues.moneyDotLen;
                // Every row now in the list is added. If a total row from an earlier call still
                // sits at index 0, its values are counted again.
                for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                {
                    ZiJinInfo tempInfo = GlobalValues.ZiJinDataList[i];

                    // Each field follows the same three steps. First, parse the running total with
                    // PaseDecimal. Second, add the row's value after passing it with its
                    // currencyRate through transferMoneyToBase. Third, format the sum back to a
                    // string with len decimals. Between rows the running total is therefore kept
                    // as formatted text. Example: a running freezenMoney of "100.00" plus a
                    // converted row value of 25.5 gives 125.5, which is then formatted with len
                    // decimals.
                    sourceInfo.freezenMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.freezenMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.freezenMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.inMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.inMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.inMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.oldAccount = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.oldAccount) + GlobalFunctions.transferMoneyToBase(tempInfo.oldAccount, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.oldCanUse = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.oldCanUse) + GlobalFunctions.transferMoneyToBase(tempInfo.oldCanUse, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.oldTotal = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.oldTotal) + GlobalFunctions.transferMoneyToBase(tempInfo.oldTotal, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.operationMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.operationMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.operationMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.outMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.outMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.outMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.prePingYing = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.prePingYing) + GlobalFunctions.transferMoneyToBase(tempInfo.prePingYing, tempInfo.currencyRate)).ToString(), len);

                    // preTotalProfit and todayTotalProfit are summed separately, even though the
                    // update method fills both from the same netProfit.
                    sourceInfo.preTotalProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.preTotalProfit) + GlobalFunctions.transferMoneyToBase(tempInfo.preTotalProfit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.promiseMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.promiseMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.promiseMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.todayAccount = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayAccount) + GlobalFunctions.transferMoneyToBase(tempInfo.todayAccount, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.todayCanUse = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayCanUse) + GlobalFunctions.transferMoneyToBase(tempInfo.todayCanUse, tempInfo.currencyRate)).ToString(), len);

                    // The summed todayTotal is used again after the loop to derive userBalance.
                    sourceInfo.todayTotal = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayTotal) + GlobalFunctions.transferMoneyToBase(tempInfo.todayTotal, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.todayTotalProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayTotalProfit) + GlobalFunctions.transferMoneyToBase(tempInfo.todayTotalProfit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.keepDeposit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.keepDeposit) + GlobalFunctions.transferMoneyToBase(tempInfo.keepDeposit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.unaccountProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.unaccountProfit) + GlobalFunctions.transferMoneyToBase(tempInfo.unaccountProfit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.unexpiredProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.unexpiredProfit) + GlobalFunctions.transferMoneyToBase(tempInfo.unexpiredProfit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.royalty = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.royalty) + GlobalFunctions.transferMoneyToBase(tempInfo.royalty, tempInfo.currencyRate)).ToString(), len);

                    // The summed fAddCapital is what gets subtracted from todayTotal after the
                    // loop.
                    sourceInfo.fAddCapital = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.fAddCapital) + GlobalFunctions.transferMoneyToBase(tempInfo.fAddCapital, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.fIniEquity = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.fIniEquity) + GlobalFunctions.transferMoneyToBase(tempInfo.fIniEquity, tempInfo.currencyRate)).ToString(), len);
                }

                //增加userBalance字段

                sourceInfo.userBalance = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayTotal) - GlobalFunctions.PaseDecimal(sourceInfo.fAddCapital)).ToString(), len); //sourceInfo.todaybalance - sourceInfo.追加金额

                // userBalance, set just above, is the summed todayTotal minus the summed
                // fAddCapital. Example: todayTotal 1500.00 and fAddCapital 200.00 give 1300, which
                // is then formatted with len decimals. The lock only covers the insert below,
                // against other code that locks the same list object.
                lock (GlobalValues.ZiJinDataList)
                {
                    // Inserting at index 0 shifts every per-currency row down by one. Code that
                    // reads by index therefore sees the total row first.
                    GlobalValues.ZiJinDataList.Insert(0, sourceInfo);
                }
            }
            catch (Exception ex)
            {
                // On failure nothing is inserted, and the list keeps only the per-currency rows it
                // already had.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 生成一个和BaseMoney相同的资金对象，并且把该对象插入到List中的最前面
        /// </summary>
        public void generateAndInsertSumBaseZiJinInfoINE()
        {
            // Works like generateAndInsertSumBaseZiJinInfo, but on GlobalValues.ZiJinDataINEList
            // and with the INE account and currency constants.
            try
            {
                ZiJinInfo sourceInfo = new ZiJinInfo();
                // No currency list is searched here. The account and currency numbers come
                // straight from the INE constants, and no GlobalConstants value is changed by this
                // method.
                sourceInfo.accountNo = GlobalConstants.baseAccountNoINE;
                // The display name is a fixed literal rather than a currency number.
                sourceInfo.currencyName = "RMB";
                sourceInfo.currencyNo = GlobalConstants.baseCurrencyNoINE;
                // As in the main method, the total row carries a rate of 1. Its money fields start
                // at "0" so the first parse in the loop has a value.
                sourceInfo.currencyRate = 1;
                sourceInfo.freezenMoney = "0";
                sourceInfo.inMoney = "0";
                sourceInfo.oldAccount = "0";
                sourceInfo.oldCanUse = "0";
                sourceInfo.oldTotal = "0";
                sourceInfo.operationMoney = "0";
                sourceInfo.outMoney = "0";
                sourceInfo.prePingYing = "0";
                sourceInfo.preTotalProfit = "0";
                sourceInfo.promiseMoney = "0";
                sourceInfo.todayAccount = "0";
                sourceInfo.todayCanUse = "0";
                sourceInfo.todayTotal = "0";
                sourceInfo.todayTotalProfit = "0";
                sourceInfo.keepDeposit = "0";
                sourceInfo.unaccountProfit = "0";
                sourceInfo.unexpiredProfit = "0";
                sourceInfo.royalty = "0";

                // The precision is read once, so all fields of the INE total row use the same
                // number of decimals.
                int len = GlobalValues.moneyDotLen;
                // Every row present is summed, a leftover INE total row at index 0 included. So
                // this should run once each time ZiJinDataINEList is refilled.
                for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                {
                    ZiJinInfo tempInfo = GlobalValues.ZiJinDataINEList[i];

                    // Each field uses the same parse, convert, add and format step as the main
                    // method, and the set of fields summed is the same as well.
                    sourceInfo.freezenMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.freezenMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.freezenMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.inMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.inMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.inMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.oldAccount = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.oldAccount) + GlobalFunctions.transferMoneyToBase(tempInfo.oldAccount, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.oldCanUse = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.oldCanUse) + GlobalFunctions.transferMoneyToBase(tempInfo.oldCanUse, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.oldTotal = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.oldTotal) + GlobalFunctions.transferMoneyToBase(tempInfo.oldTotal, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.operationMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.operationMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.operationMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.outMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.outMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.outMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.prePingYing = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.prePingYing) + GlobalFunctions.transferMoneyToBase(tempInfo.prePingYing, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.preTotalProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.preTotalProfit) + GlobalFunctions.transferMoneyToBase(tempInfo.preTotalProfit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.promiseMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.promiseMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.promiseMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.todayAccount = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayAccount) + GlobalFunctions.transferMoneyToBase(tempInfo.todayAccount, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.todayCanUse = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayCanUse) + GlobalFunctions.transferMoneyToBase(tempInfo.todayCanUse, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.todayTotal = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayTotal) + GlobalFunctions.transferMoneyToBase(tempInfo.todayTotal, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.todayTotalProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayTotalProfit) + GlobalFunctions.transferMoneyToBase(tempInfo.todayTotalProfit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.keepDeposit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.keepDeposit) + GlobalFunctions.transferMoneyToBase(tempInfo.keepDeposit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.unaccountProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.unaccountProfit) + GlobalFunctions.transferMoneyToBase(tempInfo.unaccountProfit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.unexpiredProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.unexpiredProfit) + GlobalFunctions.transferMoneyToBase(tempInfo.unexpiredProfit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.royalty = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.royalty) + GlobalFunctions.transferMoneyToBase(tempInfo.royalty, tempInfo.currencyRate)).ToString(), len);

                    // fAddCapital is summed so that it can be subtracted from todayTotal to give
                    // userBalance after the loop.
                    sourceInfo.fAddCapital = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.fAddCapital) + GlobalFunctions.transferMoneyToBase(tempInfo.fAddCapital, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.fIniEquity = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.fIniEquity) + GlobalFunctions.transferMoneyToBase(tempInfo.fIniEquity, tempInfo.currencyRate)).ToString(), len);
                }

                //增加userBalance字段
                sourceInfo.userBalance = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayTotal) - GlobalFunctions.PaseDecimal(sourceInfo.fAddCapital)).ToString(), len); //sourceInfo.todaybalance - sourceInfo.追加金额

                // userBalance, computed just above, follows the same rule as the main method:
                // summed todayTotal minus summed fAddCapital.
                lock (GlobalValues.ZiJinDataINEList)
                {
                    // The INE total row is placed at index 0 of the INE list only. ZiJinDataList
                    // is not touched by this method.
                    GlobalValues.ZiJinDataINEList.Insert(0, sourceInfo);
                }
            }
            catch (Exception ex)
            {
                // On failure no INE total row is inserted, and the error is only logged.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 生成一个和BaseMoney相同的资金对象，并且把该对象插入到List中的最前面
        /// </summary>
        public void generateAndInsertSumBaseZiJinInfoStockHK()
        {
            // Works like generateAndInsertSumBaseZiJinInfo on ZiJinDataListStockHK. It takes the
            // base currency from CurrencyListStockHK and sums extra stock fields.
            try
            {
                ZiJinInfo sourceInfo = new ZiJinInfo();
                // The account number is the same GlobalConstants.baseAccountNo used by the main
                // total row. Only the currency comes from the StockHK settings.
                sourceInfo.accountNo = GlobalConstants.baseAccountNo;
                // The first StockHK currency with isBase equal to 1 is chosen. Any later marked
                // entries are ignored.
                var currInfo = GlobalValues.CurrencyListStockHK.FirstOrDefault(p => p.isBase == 1);
                if (currInfo != null)
                {
                    // A match overwrites GlobalConstants.baseCurrencyNoStockHK only. The
                    // baseCurrencyNo set by the main method is left as it is.
                    GlobalConstants.baseCurrencyNoStockHK = currInfo.currencyNo;
                    sourceInfo.currencyName = currInfo.currencyNo;
                    sourceInfo.currencyNo = GlobalConstants.baseCurrencyNoStockHK;
                }
                else
                {
                    // With no base currency marked, the current baseCurrencyNoStockHK value is
                    // used for both name and number.
                    sourceInfo.currencyName = GlobalConstants.baseCurrencyNoStockHK;
                    sourceInfo.currencyNo = GlobalConstants.baseCurrencyNoStockHK;
                }

                sourceInfo.currencyRate = 1;
                sourceInfo.freezenMoney = "0";
                sourceInfo.inMoney = "0";
                sourceInfo.oldAccount = "0";
                sourceInfo.oldCanUse = "0";
                sourceInfo.oldTotal = "0";
                sourceInfo.operationMoney = "0";
                sourceInfo.outMoney = "0";
                sourceInfo.prePingYing = "0";
                sourceInfo.preTotalProfit = "0";
                sourceInfo.promiseMoney = "0";
                sourceInfo.todayAccount = "0";
                sourceInfo.todayCanUse = "0";
                sourceInfo.todayTotal = "0";
                sourceInfo.todayTotalProfit = "0";
                sourceInfo.keepDeposit = "0";
                sourceInfo.unaccountProfit = "0";
                sourceInfo.unexpiredProfit = "0";
                sourceInfo.royalty = "0";

                // One precision is read for every field of the StockHK total row.
                int len = GlobalValues.moneyDotLen;
                // Every row in ZiJinDataListStockHK is summed, including a total row left at index
                // 0 by an earlier call.
                for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                {
                    ZiJinInfo tempInfo = GlobalValues.ZiJinDataListStockHK[i];

                    // The same parse, convert, add and format step as the main method, used here
                    // for the fields the three summary methods share.
                    sourceInfo.freezenMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.freezenMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.freezenMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.inMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.inMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.inMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.oldAccount = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.oldAccount) + GlobalFunctions.transferMoneyToBase(tempInfo.oldAccount, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.oldCanUse = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.oldCanUse) + GlobalFunctions.transferMoneyToBase(tempInfo.oldCanUse, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.oldTotal = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.oldTotal) + GlobalFunctions.transferMoneyToBase(tempInfo.oldTotal, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.operationMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.operationMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.operationMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.outMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.outMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.outMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.prePingYing = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.prePingYing) + GlobalFunctions.transferMoneyToBase(tempInfo.prePingYing, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.preTotalProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.preTotalProfit) + GlobalFunctions.transferMoneyToBase(tempInfo.preTotalProfit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.promiseMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.promiseMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.promiseMoney, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.todayAccount = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayAccount) + GlobalFunctions.transferMoneyToBase(tempInfo.todayAccount, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.todayCanUse = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayCanUse) + GlobalFunctions.transferMoneyToBase(tempInfo.todayCanUse, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.todayTotal = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayTotal) + GlobalFunctions.transferMoneyToBase(tempInfo.todayTotal, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.todayTotalProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayTotalProfit) + GlobalFunctions.transferMoneyToBase(tempInfo.todayTotalProfit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.keepDeposit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.keepDeposit) + GlobalFunctions.transferMoneyToBase(tempInfo.keepDeposit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.unaccountProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.unaccountProfit) + GlobalFunctions.transferMoneyToBase(tempInfo.unaccountProfit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.unexpiredProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.unexpiredProfit) + GlobalFunctions.transferMoneyToBase(tempInfo.unexpiredProfit, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.royalty = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.royalty) + GlobalFunctions.transferMoneyToBase(tempInfo.royalty, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.fAddCapital = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.fAddCapital) + GlobalFunctions.transferMoneyToBase(tempInfo.fAddCapital, tempInfo.currencyRate)).ToString(), len);

                    sourceInfo.fIniEquity = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.fIniEquity) + GlobalFunctions.transferMoneyToBase(tempInfo.fIniEquity, tempInfo.currencyRate)).ToString(), len);
                    // Beyond the fields shared with the other two methods, this loop also sums
                    // credit, FMortgageMoney, BorrowValue, MarginLimit, T1 to TN and tradeLimit.
                    // Each one goes through the same parse, convert, add and format step.
                    sourceInfo.credit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.credit) + GlobalFunctions.transferMoneyToBase(tempInfo.credit, tempInfo.currencyRate)).ToString(), len);
                    sourceInfo.FMortgageMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.FMortgageMoney) + GlobalFunctions.transferMoneyToBase(tempInfo.FMortgageMoney, tempInfo.currencyRate)).ToString(), len);
                    sourceInfo.BorrowValue = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.BorrowValue) + GlobalFunctions.transferMoneyToBase(tempInfo.BorrowValue, tempInfo.currencyRate)).ToString(), len);
                    sourceInfo.MarginLimit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.MarginLimit) + GlobalFunctions.transferMoneyToBase(tempInfo.MarginLimit, tempInfo.currencyRate)).ToString(), len);
                    // The settlement amounts T1, T2, T3 and TN are each added up on their own, row
                    // by row.
                    sourceInfo.T1 = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.T1) + GlobalFunctions.transferMoneyToBase(tempInfo.T1, tempInfo.currencyRate)).ToString(), len);
                    sourceInfo.T2 = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.T2) + GlobalFunctions.transferMoneyToBase(tempInfo.T2, tempInfo.currencyRate)).ToString(), len);
                    sourceInfo.T3 = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.T3) + GlobalFunctions.transferMoneyToBase(tempInfo.T3, tempInfo.currencyRate)).ToString(), len);
                    sourceInfo.TN = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.TN) + GlobalFunctions.transferMoneyToBase(tempInfo.TN, tempInfo.currencyRate)).ToString(), len);
                    sourceInfo.tradeLimit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.tradeLimit) + GlobalFunctions.transferMoneyToBase(tempInfo.tradeLimit, tempInfo.currencyRate)).ToString(), len);


                }

                //增加userBalance字段
                sourceInfo.userBalance = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(sourceInfo.todayTotal) - GlobalFunctions.PaseDecimal(sourceInfo.fAddCapital)).ToString(), len); //sourceInfo.todaybalance - sourceInfo.追加金额

                // userBalance, computed just above, is the summed todayTotal minus the summed
                // fAddCapital, as in the other two methods.
                lock (GlobalValues.ZiJinDataListStockHK)
                {
                    // The insert puts the StockHK total row in front of every per-currency StockHK
                    // row.
                    GlobalValues.ZiJinDataListStockHK.Insert(0, sourceInfo);
                }
                // A 0 goes in at index 0 of listCurrStatusStockHK right after the row insert,
                // which shifts its existing entries by one, as the row list was shifted. This line
                // runs outside the lock and is not reached if the insert throws.
                listCurrStatusStockHK.Insert(0, 0);
            }
            catch (Exception ex)
            {
                // On failure the error is logged. Depending on where it happened, neither list or
                // only the row list gained an entry.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
