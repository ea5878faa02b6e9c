/*
 * Keeps the shared position-detail and fund lists held in GlobalValues up to date.
 * addChiCangDetailData puts a new detail row into ChiCangDetailDataList, either grouped behind
 * rows with the same code or appended at the end. updateZiJinInfoByAccountResponseInfo copies one
 * account response into a ZiJinInfo and formats its money fields to GlobalValues.moneyDotLen
 * places. The two generate methods build a summary row by converting every row in a fund list with
 * that row's currencyRate and summing the results. Each then inserts the summary at index 0 and a
 * 0 at the front of its status list. Every method logs exceptions and swallows them.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Timers;
using System.Collections.Concurrent;

using BaseLib;
using IxviVel;

using BaseLib.Bean;

using CommonClassLib;
using CommonFunction;
using ZalvoVelDemo;
using DcatService;
using ZDService.common;
using PageMoveV2.TradeFrame;
using HmClient.model;
using SystemLogin.language;
using HmClient.backdata;
using VelnoVik;
using WpfPicture;
using IxviVel.tsl;
using IxviVel.hx;
using IxviVel.ljh;
using IxviVel.zhixiao;
using FenneLio;
using ZDDataTrade;
using StockCNLib.data_struct;
using ZDService.bean;
using CommonTools;
using ZDTradeService;
using ZDDefineDll.bean.respon;
using CommonDataDLL;
using ZDDataTrade_Success;


namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Adds one position-detail row to the shared list; holdInfo is not read here. Where the
        /// row lands depends on GlobalValues.ChiCangDetailOrderFlag, and each write to the list
        /// happens inside a lock on the list itself.
        /// </summary>
        public void addChiCangDetailData(BaseLib.Bean.ChiCangDetailInfo chicangDetailInfo,
                                                                 CommonClassLib.HoldDetailResponseInfo holdInfo)
        {
            try
            {
                // With the flag set, the new row goes right after the last existing row with the
                // same code, so rows for one code stay next to each other. Example: codes [A, B,
                // A, C] with a new A gives mn = 2 and an insert at 3, which yields [A, B, A, A,
                // C].
                if (GlobalValues.ChiCangDetailOrderFlag)//从原来排序中间插入
                {
                    // -1 means no row with this code has been found yet.
                    int mn = -1;
                    // The loop runs outside the lock and never breaks, so mn ends at the last
                    // match, not the first.
                    for (int i = 0; i < GlobalValues.ChiCangDetailDataList.Count; i++)
                    {
                        if (GlobalValues.ChiCangDetailDataList[i].code == chicangDetailInfo.code)
                            mn = i;
                    }

                    // A code not yet in the list is appended at the end, as in the unordered
                    // branch.
                    if (mn == -1)
                    {
                        lock (GlobalValues.ChiCangDetailDataList)
                        {
                            GlobalValues.ChiCangDetailDataList.Add(chicangDetailInfo);
                        }
                    }
                    else
                    {
                        lock (GlobalValues.ChiCangDetailDataList)
                        {
                            // Inserting at mn + 1 places the row after the matched one; if the
                            // match is the last element, this is the same as appending.
                            GlobalValues.ChiCangDetailDataList.Insert(mn + 1, chicangDetailInfo);
                        }
                    }
                }
                else
                {
                    // With the flag off, rows simply keep their order of arrival.
                    lock (GlobalValues.ChiCangDetailDataList)
                    {
                        GlobalValues.ChiCangDetailDataList.Add(chicangDetailInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, so the caller gets no sign that the row may not have
                // been added.
                GlobalFunctions.logException(ex);
            }
        }


        //解析资金信息
        public void updateZiJinInfoByAccountResponseInfo(BaseLib.Bean.ZiJinInfo info, CommonClassLib.AccountResponseInfo responseInfo)
        {
            // Fills an existing ZiJinInfo in place from the response; fields assigned before an
            // exception keep their new values, and the rest keep their old ones.
            try
            {
                // Account and currency identifiers are copied unformatted.
                info.accountNo = responseInfo.accountNo;
                info.currencyNo = responseInfo.currencyNo;

                // One decimal length is used for every money field below, so all fields are
                // formatted the same way.
                int len = GlobalValues.moneyDotLen;
                // freezenMoney is passed to getFormatMoney as received, with no empty-string
                // check, unlike inMoney and outMoney.
                info.freezenMoney = GlobalFunctions.getFormatMoney(responseInfo.freezenMoney, len);
                // A null or empty inMoney is replaced by "0" before formatting.
                info.inMoney = GlobalFunctions.getFormatMoney(   //金额较大
                    ((String.IsNullOrEmpty(responseInfo.inMoney)) ? "0" : responseInfo.inMoney), len);
                info.oldAccount = GlobalFunctions.getFormatMoney(
                    ((responseInfo.oldAmount)), len);
                info.oldCanUse = GlobalFunctions.getFormatMoney(
                    ((responseInfo.oldCanUse)), len);
                info.oldTotal = GlobalFunctions.getFormatMoney(
                    (responseInfo.oldBalance), len);
                info.operationMoney = GlobalFunctions.getFormatMoney(((responseInfo.commission)), len);
                // outMoney gets the same null/empty-to-"0" substitution as inMoney.
                info.outMoney = GlobalFunctions.getFormatMoney(
                    (String.IsNullOrEmpty(responseInfo.outMoney)) ? "0" : responseInfo.outMoney, len);
                // floatingProfit is defaulted to "0", parsed with PaseDecimal and turned back into
                // a string before formatting, so the value reaches getFormatMoney in decimal's own
                // text form.
                info.prePingYing = GlobalFunctions.getFormatMoney(
                    (GlobalFunctions.PaseDecimal((String.IsNullOrEmpty(responseInfo.floatingProfit)) ? "0" : responseInfo.floatingProfit).ToString()
                        ), len);

                // preTotalProfit is taken from netProfit, the same source later used for
                // todayTotalProfit.
                info.preTotalProfit = GlobalFunctions.getFormatMoney(
                    ((responseInfo.netProfit)), len);
                // profitRate is copied as is, without money formatting; riskRate and currencyRate
                // are treated the same way.
                info.profitRate = (responseInfo.profitRate);
                info.promiseMoney = GlobalFunctions.getFormatMoney((
                    (responseInfo.margin)), len);
                info.riskRate =
                  ((responseInfo.riskRate));
                info.todayAccount = GlobalFunctions.getFormatMoney(
                    (responseInfo.todayAmount), len);
                info.todayCanUse = GlobalFunctions.getFormatMoney(
                    (responseInfo.todayCanUse), len);
                info.todayTotal = GlobalFunctions.getFormatMoney((
                    (responseInfo.todayBalance)), len);
                // todayTotalProfit and preTotalProfit both end up as the formatted netProfit.
                info.todayTotalProfit = GlobalFunctions.getFormatMoney(
                    (responseInfo.netProfit), len);
                info.credit = GlobalFunctions.getFormatMoney(
                    (responseInfo.credit.ToString()), len);
                info.currencyRate = (responseInfo.currencyRate);
                info.keepDeposit = GlobalFunctions.getFormatMoney(
                    (responseInfo.keepDeposit.ToString()), len);
                info.unaccountProfit = GlobalFunctions.getFormatMoney(
                    (responseInfo.unaccountProfit.ToString()), len);
                info.unexpiredProfit = GlobalFunctions.getFormatMoney(
                    (responseInfo.unexpiredProfit.ToString()), len);
                info.royalty = GlobalFunctions.getFormatMoney(
                    (responseInfo.royalty.ToString()), len);
                info.fAddCapital = GlobalFunctions.getFormatMoney(
                    (responseInfo.FAddCapital.ToString()), len);
                info.fIniEquity = GlobalFunctions.getFormatMoney(
                    (responseInfo.FIniEquity.ToString()), len);
                info.FMortgageMoney = GlobalFunctions.getFormatMoney(
                   (responseInfo.FMortgageMoney.ToString()), len);
                info.BorrowValue = GlobalFunctions.getFormatMoney(
                   (responseInfo.BorrowValue.ToString()), len);
                info.MarginLimit = GlobalFunctions.getFormatMoney(
                   (responseInfo.MarginLimit.ToString()), len);
                // The T1, T2, T3 and TN values are each formatted separately with the same decimal
                // length.
                info.T1 = GlobalFunctions.getFormatMoney((responseInfo.T1.ToString()), len);
                info.T2 = GlobalFunctions.getFormatMoney((responseInfo.T2.ToString()), len);
                info.T3 = GlobalFunctions.getFormatMoney((responseInfo.T3.ToString()), len);
                info.TN = GlobalFunctions.getFormatMoney((responseInfo.TN.ToString()), len);
                info.tradeLimit = GlobalFunctions.getFormatMoney(
                   (responseInfo.tradeLimit.ToString()), len);

                //新加的字段
                info.FCanCashOut = GlobalFunctions.getFormatMoney(
                    (responseInfo.FCanCashOut.ToString()), len);

                //自己定义的穿仓相关字段
                info.FAccruedCrInt = GlobalFunctions.getFormatMoney(
                    (responseInfo.FAccruedCrInt.ToString()), len);

                info.FAccruedDrInt = GlobalFunctions.getFormatMoney(
                    (responseInfo.FAccruedDrInt.ToString()), len);

            }
            catch (Exception ex)
            {
                // Logged and dropped; the caller cannot tell that info was only partly updated.
                GlobalFunctions.logException(ex);
            }
        }

        //生成基本金额的资金信息数据
        public void generateAndInsertSumBaseZiJinInfo()
        {
            // Builds the summary fund row for GlobalValues.ZiJinDataList, expressed in the base
            // currency, and puts it first in the list.
            try
            {
                ZiJinInfo info = new ZiJinInfo();
                // The summary row uses the fixed base account number, not any real account.
                info.accountNo = GlobalConstants.baseAccountNo;

                //推送中资金信息中没有币种编号
                CommonClassLib.CurrencyInfo currInfo = GlobalValues.CurrencyList.FirstOrDefault(p => p.isBase == 1);
                if (currInfo != null)
                {
                    GlobalConstants.baseCurrencyNo = currInfo.currencyNo;
                    info.currencyName = currInfo.currencyNo;
                    info.currencyNo = GlobalConstants.baseCurrencyNo;
                }
                else
                {
                    // With no base entry in CurrencyList, the row falls back to the current
                    // GlobalConstants.baseCurrencyNo for both name and number.
                    info.currencyName = GlobalConstants.baseCurrencyNo;
                    info.currencyNo = GlobalConstants.baseCurrencyNo;
                }

                // The rate is 1 because every summed value has already been converted to the base
                // currency.
                info.currencyRate = 1;

                // Each seeded field starts at "0", so the first PaseDecimal in the loop adds to
                // zero; fAddCapital and fIniEquity are summed below but not seeded here.
                info.freezenMoney = "0";
                info.inMoney = "0";
                info.oldAccount = "0";
                info.oldCanUse = "0";
                info.oldTotal = "0";
                info.operationMoney = "0";
                info.outMoney = "0";
                info.prePingYing = "0";
                info.preTotalProfit = "0";
                info.promiseMoney = "0";
                info.todayAccount = "0";
                info.todayCanUse = "0";
                info.todayTotal = "0";
                info.todayTotalProfit = "0";
                info.keepDeposit = "0";
                info.unaccountProfit = "0";
                info.unexpiredProfit = "0";
                info.royalty = "0";

                // The same decimal length is used for every running total in the loop.
                int len = GlobalValues.moneyDotLen;

                // The list is read without taking its lock. Each field's running total is parsed
                // from its string, the row's value converted with that row's currencyRate is
                // added, and the sum is formatted back into the string. Example: a total of 100
                // plus a converted 350 is stored as the formatted 450.
                for (int i = 0; i < GlobalValues.ZiJinDataList.Count; i++)
                {
                    // temp is only read; the rows being summed are not changed.
                    ZiJinInfo temp = GlobalValues.ZiJinDataList[i];
                    info.freezenMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.freezenMoney)
                        + GlobalFunctions.transferMoneyToBase(temp.freezenMoney, temp.currencyRate)).ToString(), len);

                    info.inMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.inMoney)
                        + GlobalFunctions.transferMoneyToBase(temp.inMoney, temp.currencyRate)).ToString(), len);

                    info.oldAccount = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.oldAccount)
                        + GlobalFunctions.transferMoneyToBase(temp.oldAccount, temp.currencyRate)).ToString(), len);

                    info.oldCanUse = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.oldCanUse)
                        + GlobalFunctions.transferMoneyToBase(temp.oldCanUse, temp.currencyRate)).ToString(), len);

                    info.oldTotal = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.oldTotal)
                        + GlobalFunctions.transferMoneyToBase(temp.oldTotal, temp.currencyRate)).ToString(), len);

                    info.operationMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.operationMoney)
                        + GlobalFunctions.transferMoneyToBase(temp.operationMoney, temp.currencyRate)).ToString(), len);

                    info.outMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.outMoney)
                        + GlobalFunctions.transferMoneyToBase(temp.outMoney, temp.currencyRate)).ToString(), len);

                    info.prePingYing = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.prePingYing)
                        + GlobalFunctions.transferMoneyToBase(temp.prePingYing, temp.currencyRate)).ToString(), len);

                    info.preTotalProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.preTotalProfit)
                        + GlobalFunctions.transferMoneyToBase(temp.preTotalProfit, temp.currencyRate)).ToString(), len);

                    info.promiseMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.promiseMoney)
                        + GlobalFunctions.transferMoneyToBase(temp.promiseMoney, temp.currencyRate)).ToString(), len);

                    info.todayAccount = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.todayAccount)
                        + GlobalFunctions.transferMoneyToBase(temp.todayAccount, temp.currencyRate)).ToString(), len);

                    info.todayCanUse = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.todayCanUse)
                        + GlobalFunctions.transferMoneyToBase(temp.todayCanUse, temp.currencyRate)).ToString(), len);

                    info.todayTotal = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.todayTotal)
                        + GlobalFunctions.transferMoneyToBase(temp.todayTotal, temp.currencyRate)).ToString(), len);

                    info.todayTotalProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.todayTotalProfit)
                        + GlobalFunctions.transferMoneyToBase(temp.todayTotalProfit, temp.currencyRate)).ToString(), len);

                    info.keepDeposit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.keepDeposit)
                        + GlobalFunctions.transferMoneyToBase(temp.keepDeposit, temp.currencyRate)).ToString(), len);
                    info.unaccountProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.unaccountProfit)
                        + GlobalFunctions.transferMoneyToBase(temp.unaccountProfit, temp.currencyRate)).ToString(), len);
                    info.unexpiredProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.unexpiredProfit)
                        + GlobalFunctions.transferMoneyToBase(temp.unexpiredProfit, temp.currencyRate)).ToString(), len);
                    info.royalty = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.royalty)
                        + GlobalFunctions.transferMoneyToBase(temp.royalty, temp.currencyRate)).ToString(), len);
                    // fAddCapital is summed so that userBalance can subtract it after the loop.
                    info.fAddCapital = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.fAddCapital)
                        + GlobalFunctions.transferMoneyToBase(temp.fAddCapital, temp.currencyRate)).ToString(), len);
                    info.fIniEquity = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.fIniEquity)
                        + GlobalFunctions.transferMoneyToBase(temp.fIniEquity, temp.currencyRate)).ToString(), len);
                }


                // userBalance is derived from the totals and is not summed. Example: todayTotal
                // 1000 and fAddCapital 200 give 800.
                info.userBalance = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.todayTotal) - GlobalFunctions.PaseDecimal(info.fAddCapital)).ToString(), len);

                // Inserting at index 0 makes the summary the first row.
                lock (GlobalValues.ZiJinDataList)
                    GlobalValues.ZiJinDataList.Insert(0, info);

                // A 0 is pushed onto the front of listCurrStatus to keep its indexes lined up with
                // ZiJinDataList after that insert.
                listCurrStatus.Insert(0, 0);

            }
            catch (Exception ex)
            {
                // Logged and dropped; if the failure comes before the inserts, neither list
                // changes.
                GlobalFunctions.logException(ex);
            }
        }

        //生成港股基本金额的资金信息数据
        public void generateAndInsertSumBaseZiJinInfoStockHK()
        {
            // Builds the Hong Kong stock summary row the same way, working on CurrencyListStockHK,
            // ZiJinDataListStockHK and listCurrStatusStockHK.
            try
            {
                ZiJinInfo info = new ZiJinInfo();
                info.accountNo = GlobalConstants.baseAccountNo;

                //推送中资金信息中没有币种编号
                CommonClassLib.CurrencyInfo currInfo = GlobalValues.CurrencyListStockHK.FirstOrDefault(p => p.isBase == 1);
                if (currInfo != null)
                {
                    GlobalConstants.baseCurrencyNoStockHK = currInfo.currencyNo;
                    info.currencyName = currInfo.currencyNo;
                    info.currencyNo = GlobalConstants.baseCurrencyNoStockHK;
                }
                else
                {
                    // With no base entry, the row falls back to the current baseCurrencyNoStockHK.
                    info.currencyName = GlobalConstants.baseCurrencyNoStockHK;
                    info.currencyNo = GlobalConstants.baseCurrencyNoStockHK;
                }

                // The rate is 1 for the same reason as in the general summary: the totals are
                // already in the base currency.
                info.currencyRate = 1;

                // Only these fields are seeded with "0"; the extra fields summed in this version's
                // loop start from ZiJinInfo's own values.
                info.freezenMoney = "0";
                info.inMoney = "0";
                info.oldAccount = "0";
                info.oldCanUse = "0";
                info.oldTotal = "0";
                info.operationMoney = "0";
                info.outMoney = "0";
                info.prePingYing = "0";
                info.preTotalProfit = "0";
                info.promiseMoney = "0";
                info.todayAccount = "0";
                info.todayCanUse = "0";
                info.todayTotal = "0";
                info.todayTotalProfit = "0";
                info.keepDeposit = "0";
                info.unaccountProfit = "0";
                info.unexpiredProfit = "0";
                info.royalty = "0";

                int len = GlobalValues.moneyDotLen;

                // Each row is converted with its own currencyRate and added, as in the general
                // version. Besides those fields, this loop also sums credit, FMortgageMoney,
                // BorrowValue, MarginLimit, T1, T2, T3, TN and tradeLimit.
                for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                {
                    ZiJinInfo temp = GlobalValues.ZiJinDataListStockHK[i];
                    info.freezenMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.freezenMoney)
                        + GlobalFunctions.transferMoneyToBase(temp.freezenMoney, temp.currencyRate)).ToString(), len);

                    info.inMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.inMoney)
                        + GlobalFunctions.transferMoneyToBase(temp.inMoney, temp.currencyRate)).ToString(), len);

                    info.oldAccount = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.oldAccount)
                        + GlobalFunctions.transferMoneyToBase(temp.oldAccount, temp.currencyRate)).ToString(), len);

                    info.oldCanUse = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.oldCanUse)
                        + GlobalFunctions.transferMoneyToBase(temp.oldCanUse, temp.currencyRate)).ToString(), len);

                    info.oldTotal = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.oldTotal)
                        + GlobalFunctions.transferMoneyToBase(temp.oldTotal, temp.currencyRate)).ToString(), len);

                    info.operationMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.operationMoney)
                        + GlobalFunctions.transferMoneyToBase(temp.operationMoney, temp.currencyRate)).ToString(), len);

                    info.outMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.outMoney)
                        + GlobalFunctions.transferMoneyToBase(temp.outMoney, temp.currencyRate)).ToString(), len);

                    info.prePingYing = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.prePingYing)
                        + GlobalFunctions.transferMoneyToBase(temp.prePingYing, temp.currencyRate)).ToString(), len);

                    info.preTotalProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.preTotalProfit)
                        + GlobalFunctions.transferMoneyToBase(temp.preTotalProfit, temp.currencyRate)).ToString(), len);

                    info.promiseMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.promiseMoney)
                        + GlobalFunctions.transferMoneyToBase(temp.promiseMoney, temp.currencyRate)).ToString(), len);

                    info.todayAccount = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.todayAccount)
                        + GlobalFunctions.transferMoneyToBase(temp.todayAccount, temp.currencyRate)).ToString(), len);

                    info.todayCanUse = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.todayCanUse)
                        + GlobalFunctions.transferMoneyToBase(temp.todayCanUse, temp.currencyRate)).ToString(), len);

                    info.todayTotal = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.todayTotal)
                        + GlobalFunctions.transferMoneyToBase(temp.todayTotal, temp.currencyRate)).ToString(), len);

                    info.todayTotalProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.todayTotalProfit)
                        + GlobalFunctions.transferMoneyToBase(temp.todayTotalProfit, temp.currencyRate)).ToString(), len);

                    info.keepDeposit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.keepDeposit)
                        + GlobalFunctions.transferMoneyToBase(temp.keepDeposit, temp.currencyRate)).ToString(), len);
                    info.unaccountProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.unaccountProfit)
                        + GlobalFunctions.transferMoneyToBase(temp.unaccountProfit, temp.currencyRate)).ToString(), len);
                    info.unexpiredProfit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.unexpiredProfit)
                        + GlobalFunctions.transferMoneyToBase(temp.unexpiredProfit, temp.currencyRate)).ToString(), len);
                    info.royalty = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.royalty)
                        + GlobalFunctions.transferMoneyToBase(temp.royalty, temp.currencyRate)).ToString(), len);
                    info.fAddCapital = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.fAddCapital)
                        + GlobalFunctions.transferMoneyToBase(temp.fAddCapital, temp.currencyRate)).ToString(), len);
                    info.fIniEquity = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.fIniEquity)
                        + GlobalFunctions.transferMoneyToBase(temp.fIniEquity, temp.currencyRate)).ToString(), len);
                    // credit is among the fields summed only in the Hong Kong summary.
                    info.credit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.credit)
                        + GlobalFunctions.transferMoneyToBase(temp.credit, temp.currencyRate)).ToString(), len);
                    info.FMortgageMoney = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.FMortgageMoney)
                        + GlobalFunctions.transferMoneyToBase(temp.FMortgageMoney, temp.currencyRate)).ToString(), len);
                    info.BorrowValue = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.BorrowValue)
                        + GlobalFunctions.transferMoneyToBase(temp.BorrowValue, temp.currencyRate)).ToString(), len);
                    info.MarginLimit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.MarginLimit)
                        + GlobalFunctions.transferMoneyToBase(temp.MarginLimit, temp.currencyRate)).ToString(), len);
                    // The T1, T2, T3 and TN totals are each accumulated separately.
                    info.T1 = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.T1)
                        + GlobalFunctions.transferMoneyToBase(temp.T1, temp.currencyRate)).ToString(), len);
                    info.T2 = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.T2)
                        + GlobalFunctions.transferMoneyToBase(temp.T2, temp.currencyRate)).ToString(), len);
                    info.T3 = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.T3)
                        + GlobalFunctions.transferMoneyToBase(temp.T3, temp.currencyRate)).ToString(), len);
                    info.TN = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.TN)
                        + GlobalFunctions.transferMoneyToBase(temp.TN, temp.currencyRate)).ToString(), len);
                    // tradeLimit is the last field summed; userBalance below does not use it.
                    info.tradeLimit = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.tradeLimit)
                        + GlobalFunctions.transferMoneyToBase(temp.tradeLimit, temp.currencyRate)).ToString(), len);
                }


                // userBalance is todayTotal minus fAddCapital after the loop, the same rule as in
                // the general summary.
                info.userBalance = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(info.todayTotal) - GlobalFunctions.PaseDecimal(info.fAddCapital)).ToString(), len);

                // The lock covers only the insert; the summing loop above ran without it.
                lock (GlobalValues.ZiJinDataListStockHK)
                    GlobalValues.ZiJinDataListStockHK.Insert(0, info);

                // Pushing a 0 onto listCurrStatusStockHK keeps it index-aligned with
                // ZiJinDataListStockHK.
                listCurrStatusStockHK.Insert(0, 0);

            }
            catch (Exception ex)
            {
                // Logged and dropped, leaving both Hong Kong lists unchanged if the failure comes
                // before the inserts.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
