/*
 * Keeps the shared trading state in GlobalValues up to date: it fills StockInfo records from
 * contract data, rolls per-account fund rows into a base-account summary, and builds the keyword
 * lists and pinyin lookup dictionaries used for contract search. The fund roll-ups read the ZiJin
 * lists, write the totals into the entry whose accountNo matches the base constant, and then raise
 * GlobalValues.ZiJinDataChanged with the matching TradeType. Subscribers therefore see the totals
 * only after they are written. The search builders walk the contract lists and append to global
 * collections without clearing them, so each run adds to what earlier runs left there. Every
 * public method except GetLastInputTime catches and logs its own exceptions instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using CommonClassLib;
using BaseLib.Bean;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using DRAVOTRA.PublicDLL;
using StockTradeCommonLib.Authentication;
using AuthCommon.Model;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 解析合约数据转为StockInfo对象
        /// <summary>
        /// Copies a stock contract's fields onto an existing StockInfo, derives the display and
        /// market fields, and finally calls initStockInfoData once every field is set. If any step
        /// throws, the exception is logged and info is left partly updated, keeping the fields
        /// assigned before the failure.
        /// </summary>
        public static void updateStockInfoByContractInfo(CommonClassLib.ContractStockHK tmp, StockInfo info)
        {
            try
            {
                info.code = nvl(tmp.FCommodityNo);
                info.jiaoyisuo = nvl(tmp.FExchangeNo);
                info.jiaoyisuo_name = getExchangeNameByContractStockHK(tmp);
                info.name = getContractNameByContractStockHK(tmp);
                info.minPriceChange = nvl(tmp.FUpperTick.ToString());
                info.productType = nvl(tmp.FCommodityType);
                info.productDot = nvl(tmp.FProductDot.ToString());
                info.currencyNo = nvl(tmp.FCurrencyNo);
                // currencyName takes the currency code itself, because no name lookup is done
                // here.
                info.currencyName = nvl(tmp.FCurrencyNo);
                info.dotLength = tmp.FDotNum;
                info.dotLength_Carry = tmp.FDotNum_Carry;
                info.unit = tmp.FLowerTick;
                info.commodityNo = tmp.FCommodityNo;
                info.freezenPercent = tmp.FFreezenPercent.ToString();
                info.freezenMoney = tmp.FFreezenMoney.ToString();
                info.feeMoney = tmp.FFeeMoney.ToString();
                info.feePercent = tmp.FFeePercent.ToString();

                info.FPriceStrike = tmp.FPriceStrike;
                info.FProductDotStrike = tmp.FProductDotStrike;
                info.FUpperTickStrike = tmp.FUpperTickStrike;
                info.FLastTradeDay = tmp.FLastTradeDay;
                info.FLastUpdateDay = tmp.FLastUpdateDay;
                info.FCriticalPrice = tmp.FCriticalPrice;
                info.FCriticalMinChangedPrice = tmp.FCriticalMinChangedPrice;
                info.FOptionCommodityNo = tmp.FOptionCommodityNo;
                info.FOptionContractNo = tmp.FOptionContractNo;
                info.FOptionMonth = tmp.FOptionMonth;
                // The strike price is formatted with dotLength, so dotLength must be assigned
                // before this line.
                info.FOptionStrikePrice = getFormatMoney(tmp.FOptionStrikePrice, info.dotLength);
                info.FOptionType = tmp.FOptionType;
                info.FMortgagePercentReal = tmp.FMortgagePercent;
                info.FUpperTickCode = tmp.FUpperTickCode;
                info.FLotSize = tmp.FLotSize;
                info.FFlatTime = tmp.FFlatTime;
                info.CommodityFNameEN = tmp.CommodityFNameEN;
                // Only the exact string "1" counts as sellable; null, "0" or any other value gives
                // false.
                info.FCanSell = tmp.FCanSell == "1" ? true : false;
                info.FSellRate = tmp.FSellRate;
                info.FSellRateKeep = tmp.FSellRateKeep;
                info.FStrikeRate = tmp.FStrikeRate;
                info.FStrikePrice = tmp.FStrikePrice;
                info.FReceivePrice = tmp.FReceivePrice;
                info.FExpireDate = tmp.FExpireDate;
                info.FListDate = tmp.FListDay;
                info.FListPrice = tmp.FListPrice;
                // A last-trade-day display is shown only for commodity type "1" that has an expiry
                // date and an 8-character last trade day, for example "20241231"; every other case
                // gets the market placeholder character.
                if (tmp.FCommodityType == "1" && !string.IsNullOrEmpty(info.FExpireDate)
                    && !string.IsNullOrEmpty(info.FLastTradeDay) && info.FLastTradeDay.Length == 8)
                {
                    info.FLastTradeDayDisplay = getDateDisplay(info.FLastTradeDay);
                }
                else
                {
                    info.FLastTradeDayDisplay = GlobalConstants.Market_Space_Char;
                }
                // The exchange code picks the trade-type configuration. This lookup runs before
                // the market-type chain below, whose fallback branch reads info.TradeType.
                info.TradeType = TradeConfigDataManager.StockInstance[info.jiaoyisuo].TradeType;//设置品种所属交易类型
                // Order matters: ASX is tested first, then the exchange predicates in sequence,
                // and the first match wins. An exchange that satisfies none of them takes its
                // market text from the trade type set above.
                if (info.jiaoyisuo == "ASX")
                {
                    info.MarketType = TradeType.StockASX.GetTradeTypeConfig().Text;
                }
                else if (isStockHKContract(info.jiaoyisuo))
                {
                    info.MarketType = GlobalConstants.MarketType_StockHK;
                }
                else if (isInnerStockContract(info.jiaoyisuo))//如果是内盘股票，则设置所属市场为证券A股
                {
                    info.MarketType = GlobalConstants.MarketType_StockCN;
                }
                else if (isStockAMContract(info.jiaoyisuo))//如果是美股，则设置所属市场为美股
                {
                    info.MarketType = GlobalConstants.MarketType_StockAM;
                }
                else if (isSpotGoldContract(info.jiaoyisuo))
                {
                    info.MarketType = GlobalConstants.MarketType_Spot;
                }
                else if (isStockKRXContract(info.jiaoyisuo))
                {
                    info.MarketType = GlobalConstants.MarketType_KRX;
                }
                else if (isStockSGQContract(info.jiaoyisuo))
                {
                    info.MarketType = GlobalConstants.MarketType_SGQ;
                }
                else
                {
                    info.MarketType = info.TradeType.GetTradeTypeConfig().Text;
                }
                // The previous close and previous trade price start as the placeholder character
                // and the total starts as an empty string, so no earlier quote survives on a
                // reused StockInfo.
                info.oldClose = GlobalConstants.Market_Space_Char;
                info.oldTradePrice = GlobalConstants.Market_Space_Char;
                info.total = "";
                info.FStrikeCommodityNo = tmp.FStrikeCommodityNo;
                info.FCallPutFlag = tmp.FCallPutFlag;
                info.Fpublisher = tmp.FPublisher;
                initStockInfoData(info);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 汇总各账户资金到基础账户
        /// <summary>
        /// Sums the futures fund rows into the base account. It starts from an accumulator in which
        /// every field is "0", adds each non-base row through BusinessFunction.AddToBaseInfo, and
        /// passes the result to BusinessFunction.UpdateBaseInfo with false as the third argument.
        /// Nothing is written or raised unless the list is non-empty and has an entry with the base
        /// account number.
        /// </summary>
        public static void frushBaseFutures()
        {
            try
            {
                ZiJinInfo info = new ZiJinInfo();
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
                info.preFuYing = "0";
                info.keepDeposit = "0";
                info.unaccountProfit = "0";
                info.unexpiredProfit = "0";
                info.optionProfit = "0";
                info.optionValue = "0";
                info.royalty = "0";

                // The loop starts at index 1, so the row at index 0 is never added to the
                // accumulator, whatever its account number.
                for (int i = 1; i < GlobalValues.ZiJinDataList.Count; i++)
                {
                    ZiJinInfo tmp = GlobalValues.ZiJinDataList[i];
                    // The base account row is skipped so that it never adds its own earlier totals
                    // back into the new sum.
                    if (tmp.accountNo == GlobalConstants.baseAccountNo)
                    {
                        continue;
                    }
                    BusinessFunction.AddToBaseInfo(info, tmp);
                }
                // This empty check comes after the loop, which simply does not run on an empty
                // list, and it stops the method before the base lookup and the event.
                if (GlobalValues.ZiJinDataList.Count == 0)
                {
                    return;
                }
                ZiJinInfo baseZiJin = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (baseZiJin != null)
                {
                    BusinessFunction.UpdateBaseInfo(info, baseZiJin,false);
                    // The event fires only after the base row has been updated, and only when a
                    // base row exists.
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
        /// Same roll-up as frushBaseFutures, but over the ZiJinDataINEList list and its own base
        /// account number. It passes true to UpdateBaseInfo and raises the change event with
        /// FuturesCNOut.
        /// </summary>
        public static void frushBaseFuturesINE()
        {
            try
            {
                ZiJinInfo info = new ZiJinInfo();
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
                info.preFuYing = "0";
                info.keepDeposit = "0";
                info.unaccountProfit = "0";
                info.unexpiredProfit = "0";
                info.optionProfit = "0";
                info.optionValue = "0";
                info.royalty = "0";

                // As in the futures roll-up, summing starts at index 1, so the first row of the
                // list is not included.
                for (int i = 1; i < GlobalValues.ZiJinDataINEList.Count; i++)
                {
                    ZiJinInfo tmp = GlobalValues.ZiJinDataINEList[i];
                    if (tmp.accountNo == GlobalConstants.baseAccountNoINE)
                    {
                        continue;
                    }
                    BusinessFunction.AddToBaseInfo(info, tmp);
                }
                if (GlobalValues.ZiJinDataINEList.Count == 0)
                {
                    return;
                }
                ZiJinInfo baseZiJin = GlobalValues.ZiJinDataINEList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNoINE);
                if (baseZiJin != null)
                {
                    BusinessFunction.UpdateBaseInfo(info, baseZiJin, true);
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
        /// Sums the stock fund rows into the base account with its own field-by-field code instead
        /// of the BusinessFunction helpers. Each row's amount is converted with that row's
        /// currencyRate through transferMoneyToBase and then added. The method then copies the
        /// totals into the base row and derives userBalance, TotalMoney, cashable, riskRate and
        /// profitRate from them before raising the change event for TradeType.Stock.
        /// </summary>
        public static void frushBaseStockHK()
        {
            try
            {
                ZiJinInfo info = new ZiJinInfo();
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
                info.todayTotalDisplay = "0";
                info.todayTotalProfit = "0";
                info.preFuYing = "0";
                info.todayFuYing = "0";
                info.keepDeposit = "0";
                info.unaccountProfit = "0";
                info.unexpiredProfit = "0";
                info.optionProfit = "0";
                info.optionValue = "0";
                info.royalty = "0";
                info.FCanCashOut = "0";
                info.TotalMoney = "0";
                info.FAccruedCrInt = "0";
                info.FAccruedDrInt = "0";

                int dotLen = GlobalValues.moneyDotLen;

                // Unlike the futures roll-ups, this loop starts at index 0, so every non-base row
                // is summed.
                for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                {
                    ZiJinInfo tmp = GlobalValues.ZiJinDataListStockHK[i];
                    if (tmp.accountNo == GlobalConstants.baseAccountNo)
                    {
                        continue;
                    }
                    // Each running sum is formatted to moneyDotLen after every addition, so
                    // rounding is applied once per row rather than once at the end. For example,
                    // three rows that each convert to 0.004 stay at 0 under two-decimal
                    // formatting.
                    info.freezenMoney = getFormatMoney((PaseDecimal(info.freezenMoney) + transferMoneyToBase(tmp.freezenMoney, tmp.currencyRate)).ToString(), dotLen);
                    info.inMoney = getFormatMoney((PaseDecimal(info.inMoney) + transferMoneyToBase(tmp.inMoney, tmp.currencyRate)).ToString(), dotLen);
                    info.oldAccount = getFormatMoney((PaseDecimal(info.oldAccount) + transferMoneyToBase(tmp.oldAccount, tmp.currencyRate)).ToString(), dotLen);
                    info.oldCanUse = getFormatMoney((PaseDecimal(info.oldCanUse) + transferMoneyToBase(tmp.oldCanUse, tmp.currencyRate)).ToString(), dotLen);
                    info.oldTotal = getFormatMoney((PaseDecimal(info.oldTotal) + transferMoneyToBase(tmp.oldTotal, tmp.currencyRate)).ToString(), dotLen);
                    info.operationMoney = getFormatMoney((PaseDecimal(info.operationMoney) + transferMoneyToBase(tmp.operationMoney, tmp.currencyRate)).ToString(), dotLen);
                    info.outMoney = getFormatMoney((PaseDecimal(info.outMoney) + transferMoneyToBase(tmp.outMoney, tmp.currencyRate)).ToString(), dotLen);
                    info.prePingYing = getFormatMoney((PaseDecimal(info.prePingYing) + transferMoneyToBase(tmp.prePingYing, tmp.currencyRate)).ToString(), dotLen);
                    info.preTotalProfit = getFormatMoney((PaseDecimal(info.preTotalProfit) + transferMoneyToBase(tmp.preTotalProfit, tmp.currencyRate)).ToString(), dotLen);
                    info.todayAccount = getFormatMoney((PaseDecimal(info.todayAccount) + transferMoneyToBase(tmp.todayAccount, tmp.currencyRate)).ToString(), dotLen);
                    info.todayCanUse = getFormatMoney((PaseDecimal(info.todayCanUse) + transferMoneyToBase(tmp.todayCanUse, tmp.currencyRate)).ToString(), dotLen);
                    info.todayTotal = getFormatMoney((PaseDecimal(info.todayTotal) + transferMoneyToBase(tmp.todayTotal, tmp.currencyRate)).ToString(), dotLen);
                    info.todayTotalDisplay = getFormatMoney((PaseDecimal(info.todayTotalDisplay) + transferMoneyToBase(tmp.todayTotalDisplay, tmp.currencyRate)).ToString(), dotLen);
                    info.todayTotalProfit = getFormatMoney((PaseDecimal(info.todayTotalProfit) + transferMoneyToBase(tmp.todayTotalProfit, tmp.currencyRate)).ToString(), dotLen);
                    info.keepDeposit = getFormatMoney((PaseDecimal(info.keepDeposit) + transferMoneyToBase(tmp.keepDeposit, tmp.currencyRate)).ToString(), dotLen);
                    info.unaccountProfit = getFormatMoney((PaseDecimal(info.unaccountProfit) + transferMoneyToBase(tmp.unaccountProfit, tmp.currencyRate)).ToString(), dotLen);
                    info.unexpiredProfit = getFormatMoney((PaseDecimal(info.unexpiredProfit) + transferMoneyToBase(tmp.unexpiredProfit, tmp.currencyRate)).ToString(), dotLen);
                    info.royalty = getFormatMoney((PaseDecimal(info.royalty) + transferMoneyToBase(tmp.royalty, tmp.currencyRate)).ToString(), dotLen);
                    info.fAddCapital = getFormatMoney((PaseDecimal(info.fAddCapital) + transferMoneyToBase(tmp.fAddCapital, tmp.currencyRate)).ToString(), dotLen);
                    info.fIniEquity = getFormatMoney((PaseDecimal(info.fIniEquity) + transferMoneyToBase(tmp.fIniEquity, tmp.currencyRate)).ToString(), dotLen);
                    info.credit = getFormatMoney((PaseDecimal(info.credit) + transferMoneyToBase(tmp.credit, tmp.currencyRate)).ToString(), dotLen);
                    info.FMortgageMoney = getFormatMoney((PaseDecimal(info.FMortgageMoney) + transferMoneyToBase(tmp.FMortgageMoney, tmp.currencyRate)).ToString(), dotLen);
                    info.BorrowValue = getFormatMoney((PaseDecimal(info.BorrowValue) + transferMoneyToBase(tmp.BorrowValue, tmp.currencyRate)).ToString(), dotLen);
                    info.MarginLimit = getFormatMoney((PaseDecimal(info.MarginLimit) + transferMoneyToBase(tmp.MarginLimit, tmp.currencyRate)).ToString(), dotLen);
                    info.T1 = getFormatMoney((PaseDecimal(info.T1) + transferMoneyToBase(tmp.T1, tmp.currencyRate)).ToString(), dotLen);
                    info.T2 = getFormatMoney((PaseDecimal(info.T2) + transferMoneyToBase(tmp.T2, tmp.currencyRate)).ToString(), dotLen);
                    info.T3 = getFormatMoney((PaseDecimal(info.T3) + transferMoneyToBase(tmp.T3, tmp.currencyRate)).ToString(), dotLen);
                    info.TN = getFormatMoney((PaseDecimal(info.TN) + transferMoneyToBase(tmp.TN, tmp.currencyRate)).ToString(), dotLen);
                    info.tradeLimit = getFormatMoney((PaseDecimal(info.tradeLimit) + transferMoneyToBase(tmp.tradeLimit, tmp.currencyRate)).ToString(), dotLen);
                    info.promiseMoney = getFormatMoney((PaseDecimal(info.promiseMoney) + transferMoneyToBase(tmp.promiseMoney, tmp.currencyRate)).ToString(), dotLen);
                    info.preFuYing = getFormatMoney((PaseDecimal(info.preFuYing) + transferMoneyToBase(tmp.preFuYing, tmp.currencyRate)).ToString(), dotLen);
                    info.todayFuYing = getFormatMoney((PaseDecimal(info.todayFuYing) + transferMoneyToBase(tmp.todayFuYing, tmp.currencyRate)).ToString(), dotLen);
                    // A negative SellNeedAddMargin lowers the row's own FCanCashOut before it is
                    // summed. This changes the source row, not just the total. For example, a
                    // server value of 1000 and a margin call of -200 give FCanCashOut 800, in the
                    // row's currency, which is then converted and added.
                    decimal needAdd = PaseDecimal(tmp.SellNeedAddMargin);
                    if (needAdd < 0)
                    {
                        tmp.FCanCashOut = getFormatMoney((tmp.FCanCashOutServerValue + needAdd).ToString(), dotLen);//可提扣减补仓金额
                    }
                    info.FCanCashOut = getFormatMoney((PaseDecimal(info.FCanCashOut) + transferMoneyToBase(tmp.FCanCashOut, tmp.currencyRate)).ToString(), dotLen);
                    info.FAccruedCrInt = getFormatMoney((PaseDecimal(info.FAccruedCrInt) + transferMoneyToBase(tmp.FAccruedCrInt, tmp.currencyRate)).ToString(), dotLen);
                    info.FAccruedDrInt = getFormatMoney((PaseDecimal(info.FAccruedDrInt) + transferMoneyToBase(tmp.FAccruedDrInt, tmp.currencyRate)).ToString(), dotLen);
                    info.SellFreezenMoney = getFormatMoney((PaseDecimal(info.SellFreezenMoney) + transferMoneyToBase(tmp.SellFreezenMoney, tmp.currencyRate)).ToString(), dotLen);
                    info.SellInterest = getFormatMoney((PaseDecimal(info.SellInterest) + transferMoneyToBase(tmp.SellInterest, tmp.currencyRate)).ToString(), dotLen);
                    info.SellNeedAddMargin = getFormatMoney((PaseDecimal(info.SellNeedAddMargin) + transferMoneyToBase(tmp.SellNeedAddMargin, tmp.currencyRate)).ToString(), dotLen);
                }
                // The loop does not run on an empty list; this check is what stops the method
                // before the base lookup and the event fire.
                if (GlobalValues.ZiJinDataListStockHK.Count == 0)
                {
                    return;
                }
                ZiJinInfo baseZiJin = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (baseZiJin != null)
                {
                    // Totals are copied field by field. optionValue and optionProfit are never
                    // accumulated, so the base row receives the "0" they were initialised with.
                    baseZiJin.freezenMoney = info.freezenMoney;
                    baseZiJin.inMoney = info.inMoney;
                    baseZiJin.oldAccount = info.oldAccount;
                    baseZiJin.oldCanUse = info.oldCanUse;
                    baseZiJin.oldTotal = info.oldTotal;
                    baseZiJin.operationMoney = info.operationMoney;
                    baseZiJin.outMoney = info.outMoney;
                    baseZiJin.preTotalProfit = info.preTotalProfit;
                    baseZiJin.todayAccount = info.todayAccount;
                    baseZiJin.todayCanUse = info.todayCanUse;
                    baseZiJin.todayTotal = info.todayTotal;
                    baseZiJin.todayTotalDisplay = info.todayTotalDisplay;
                    baseZiJin.todayTotalProfit = info.todayTotalProfit;
                    baseZiJin.preFuYing = info.preFuYing;
                    baseZiJin.prePingYing = info.prePingYing;
                    baseZiJin.SellFreezenMoney = info.SellFreezenMoney;
                    baseZiJin.SellInterest = info.SellInterest;
                    baseZiJin.SellNeedAddMargin = info.SellNeedAddMargin;
                    baseZiJin.keepDeposit = info.keepDeposit;
                    baseZiJin.unaccountProfit = info.unaccountProfit;
                    baseZiJin.unexpiredProfit = info.unexpiredProfit;
                    baseZiJin.optionValue = info.optionValue;
                    baseZiJin.optionProfit = info.optionProfit;
                    baseZiJin.royalty = info.royalty;
                    baseZiJin.fAddCapital = info.fAddCapital;
                    baseZiJin.fIniEquity = info.fIniEquity;
                    baseZiJin.credit = info.credit;
                    baseZiJin.FMortgageMoney = info.FMortgageMoney;
                    baseZiJin.BorrowValue = info.BorrowValue;
                    baseZiJin.MarginLimit = info.MarginLimit;
                    baseZiJin.T1 = info.T1;
                    baseZiJin.T2 = info.T2;
                    baseZiJin.T3 = info.T3;
                    baseZiJin.TN = info.TN;
                    baseZiJin.tradeLimit = info.tradeLimit;
                    baseZiJin.promiseMoney = info.promiseMoney;
                    baseZiJin.preFuYing = info.preFuYing;
                    baseZiJin.FCanCashOut = info.FCanCashOut;
                    baseZiJin.FAccruedCrInt = info.FAccruedCrInt;
                    baseZiJin.FAccruedDrInt = info.FAccruedDrInt;

                    // userBalance is today's total minus fAddCapital. fAddCapital was overwritten
                    // with the summed value a few lines above, so this uses the new sum, for
                    // example 50000 - 20000 = 30000.
                    info.userBalance = getFormatMoney((PaseDecimal(info.todayTotal) - PaseDecimal(baseZiJin.fAddCapital)).ToString(), GlobalValues.moneyDotLen);
                    baseZiJin.userBalance = info.userBalance;

                    // TotalMoney adds margin, displayed total and frozen money, all read back from
                    // the base row after the copy.
                    baseZiJin.TotalMoney = getFormatMoney((PaseDecimal(baseZiJin.promiseMoney) + PaseDecimal(baseZiJin.todayTotalDisplay) + PaseDecimal(baseZiJin.freezenMoney)).ToString(), dotLen);
                    decimal canUseMoney = PaseDecimal(baseZiJin.cashable);
                    decimal cashAble = 0;
                    // The mortgage amount is the summed FMortgageMoney plus the value from
                    // getGuaDanMortgageMoneyStockAll, and both feed getCashableStockHK. The result
                    // becomes cashable on both the accumulator and the base row.
                    decimal mortgageMoneyHK = PaseDecimal(info.FMortgageMoney);
                    mortgageMoneyHK += getGuaDanMortgageMoneyStockAll();//保证金全部加总
                    cashAble = getCashableStockHK(info, mortgageMoneyHK);
                    info.cashable = getFormatMoney(cashAble.ToString(), dotLen);
                    baseZiJin.cashable = info.cashable;

                    // The risk rate is computed only when today's total is positive and the margin
                    // is non-zero, which also keeps the division away from zero. For example, a
                    // margin of 2500 against a total of 10000 gives 25, formatted to moneyDotLen
                    // decimals with "%" appended; otherwise the rate is blank.
                    if (!isNull(baseZiJin.todayTotal) && PaseDecimal(baseZiJin.todayTotal) > 0 && (PaseDecimal(baseZiJin.promiseMoney) != 0))
                    {
                        baseZiJin.riskRate = getFormatMoney((PaseDecimal(baseZiJin.promiseMoney) / PaseDecimal(baseZiJin.todayTotal) * 100).ToString(), GlobalValues.moneyDotLen) + "%";
                    }
                    else
                    {
                        baseZiJin.riskRate = "";
                    }
                    // The profit base is the sum of the four profit fields, with any null field
                    // skipped. For example, 300 + 200 + 0 + 0 = 500 against a total of 10000 gives
                    // a rate of 5 followed by "%". It is blank when either the profit sum or the
                    // total is zero.
                    decimal total = 0;
                    if (!isNull(baseZiJin.preFuYing))
                    {
                        total += PaseDecimal(baseZiJin.preFuYing);
                    }
                    if (!isNull(baseZiJin.prePingYing))
                    {
                        total += PaseDecimal(baseZiJin.prePingYing);
                    }
                    if (!isNull(baseZiJin.unaccountProfit))
                    {
                        total += PaseDecimal(baseZiJin.unaccountProfit);
                    }
                    if (!isNull(baseZiJin.unexpiredProfit))
                    {
                        total += PaseDecimal(baseZiJin.unexpiredProfit);
                    }
                    if (total != 0 && PaseDecimal(baseZiJin.todayTotal) != 0)
                    {
                        baseZiJin.profitRate = getFormatMoney((total / PaseDecimal(baseZiJin.todayTotal) * 100).ToString(), GlobalValues.moneyDotLen) + "%";
                    }
                    else
                    {
                        baseZiJin.profitRate = "";
                    }
                    if (GlobalValues.ZiJinDataChanged != null)
                    {
                        GlobalValues.ZiJinDataChanged(TradeType.Stock);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 获取距最后Input的时间间隔
        //获取距最后Input的时间间隔
        public static long GetLastInputTime()
        {
            // GetLastInputInfo requires cbSize to hold the structure size before the call; the
            // size is taken from the marshalled layout.
            LASTINPUTINFO vLastInputInfo = new LASTINPUTINFO();
            vLastInputInfo.cbSize = Marshal.SizeOf(vLastInputInfo);
            if (!GetLastInputInfo(ref vLastInputInfo))
            {
                // A failed call reports 0, which a caller cannot tell apart from input that
                // happened just now.
                return 0;
            }
            else
            {
                // Both tick values are treated as unsigned 32-bit millisecond counts and
                // subtracted without overflow checks, so the result stays correct after the
                // counter wraps. For example, if TickCount has wrapped to 100 and dwTime is
                // 4294967000, the result is 396 ms.
                return (long)unchecked((uint)Environment.TickCount - (uint)vLastInputInfo.dwTime);
            }
        }
        #endregion

        #region 获取市场类型-国内国外（期货）
        /// <summary>
        /// Returns the futures market label from the contract's exchange number.
        /// </summary>
        public static string getMarketTypeByContractFutures(CommonClassLib.UseContract info)
        {
            string str = "";
            try
            {
                // The outer-market label is set before the exchange check, so an unrecognised
                // exchange, and any exception thrown after this line, yields the outer-market
                // label.
                str = GlobalConstants.MarketType_FuturesOut;
                if (isInnerFuturesContract(info.FExchangeNo))
                {
                    str = GlobalConstants.MarketType_FuturesInner;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return str;
        }
        #endregion

        #region 获取市场类型-国内国外（港股通、A股、美股）
        /// <summary>
        /// Returns the stock market label for Hong Kong, domestic or US exchanges, and an empty
        /// string for any other exchange or after a logged exception. This chain has fewer branches
        /// than the market-type chain in updateStockInfoByContractInfo, so spot-gold, KRX, SGQ and
        /// ASX contracts get an empty string here.
        /// </summary>
        public static string getMarketTypeByContractStockHK(CommonClassLib.ContractStockHK info)
        {
            string str = "";
            try
            {
                if (isStockHKContract(info.FExchangeNo))
                {
                    str = GlobalConstants.MarketType_StockHK;
                }
                else if (isInnerStockContract(info.FExchangeNo))
                {
                    str = GlobalConstants.MarketType_StockCN;
                }
                else if (isStockAMContract(info.FExchangeNo))
                {
                    str = GlobalConstants.MarketType_StockAM;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return str;
        }
        #endregion

        #region 添加期货合约到搜索字典
        /// <summary>
        /// Builds the outer futures search entries. Each contract except those with commodity type
        /// "O" becomes a key made of its code, a full-width colon and its display name. The key is
        /// appended to the keyword list and also stored under its pinyin string.
        /// </summary>
        public static void addContractDataToSearchDicFuture()
        {
            try
            {
                foreach (CommonClassLib.UseContract tmp in GlobalValues.ContractListFutures)
                {
                    if(tmp.FCommodityType == "O") continue;
                    string codeName = getContractNameByUseContract(tmp);
                    string key = tmp.code + "：" + codeName;
                    // The list accepts duplicates, while TryAdd keeps the first key for a given
                    // pinyin string, so a later contract whose pinyin matches can be found by
                    // keyword but not through the dictionary. An exception partway through the
                    // list stops the remaining contracts from being added.
                    GlobalValues.glstKeyWordsFutures.Add(key);
                    GlobalValues.glstKeyWordsDicFutues.TryAdd(ChinesePY.GetPYString(key), key);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 添加股票合约到搜索字典
        /// <summary>
        /// Routes each stock contract's search key to the keyword list and pinyin dictionary of its
        /// market. KRX, SGXQ and HKEX are matched by exact exchange string, US exchanges by
        /// isStockAMContract, and every other exchange through the TradeDataManager entry for that
        /// exchange code.
        /// </summary>
        public static void addContractDataToSearchDicStock()
        {
            try
            {
                string codeName = "";
                string key = "";
                foreach (CommonClassLib.ContractStockHK tmp in GlobalValues.ContractListStockHK)
                {
                    codeName = getContractNameByContractStockHK(tmp);
                    key = tmp.FCommodityNo + "：" + codeName;
                    if (tmp.FExchangeNo == "KRX")
                    {
                        #region 韩股市场
                        GlobalValues.glstKeyWordsStockKRX.Add(key);
                        GlobalValues.glstKeyWordsDicStockKRX.TryAdd(ChinesePY.GetPYString(key), key);
                        #endregion
                    }
                    else if (tmp.FExchangeNo == "SGXQ")
                    {
                        #region 新加坡市场
                        GlobalValues.glstKeyWordsStockSGXQ.Add(key);
                        GlobalValues.glstKeyWordsDicStockSGXQ.TryAdd(ChinesePY.GetPYString(key), key);
                        #endregion
                    }
                    #region 香港市场
                    else if (tmp.FExchangeNo == "HKEX")
                    {
                        GlobalValues.glstKeyWords.Add(key);
                        GlobalValues.glstKeyWordsDic.TryAdd(ChinesePY.GetPYString(key), key);
                        // Removing ".HK" and parsing gives a numeric code, for example "00700.HK"
                        // becomes "00700", which parses to 700. Only codes greater than zero are
                        // put into the two code-index dictionaries, keyed by search key and by
                        // commodity number.
                        int stockCode = PaseInt(tmp.FCommodityNo.Replace(".HK", ""));
                        if (stockCode > 0)
                        {
                            GlobalValues.stockHKCodeIndexDic.TryAdd(key, stockCode);
                            GlobalValues.stockHKCodeListDic.TryAdd(tmp.FCommodityNo, stockCode);
                        }
                    }
                    #endregion
                    else if (isStockAMContract(tmp.FExchangeNo))
                    {
                        #region 美股市场
                        GlobalValues.glstKeyWordsStockAM.Add(key);
                        GlobalValues.glstKeyWordsDicStockAM.TryAdd(ChinesePY.GetPYString(key), key);
                        #endregion
                    }
                    else
                    {
                        #region 各个交易所市场
                        // Any exchange not matched above, ASX among them, goes to the
                        // TradeDataManager entry indexed by its exchange code.
                        TradeDataManager.Instance[tmp.FExchangeNo].glstKeyWordsStock.Add(key);
                        TradeDataManager.Instance[tmp.FExchangeNo].glstKeyWordsDicStock.TryAdd(ChinesePY.GetPYString(key), key);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion       

        #region 添加内盘期货合约到搜索字典
        /// <summary>
        /// Same search-building steps as the outer futures method, but over the inner futures
        /// contract list and its own keyword list and pinyin dictionary. Commodity type "O" is
        /// skipped here as well.
        /// </summary>
        public static void addContractDataToSearchDicFutureInner()
        {
            try
            {
                foreach (CommonClassLib.UseContract tmp in GlobalValues.ContractListFuturesInner)
                {
                    if(tmp.FCommodityType == "O") continue;
                    string codeName = getContractNameByUseContract(tmp);
                    string key = tmp.code + "：" + codeName;
                    GlobalValues.glstKeyWordsFuturesInner.Add(key);
                    GlobalValues.glstKeyWordsDicFutuesInner.TryAdd(ChinesePY.GetPYString(key), key);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion


    }
}
