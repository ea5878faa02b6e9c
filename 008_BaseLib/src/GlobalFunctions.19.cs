using BaseLib.Bean;
using ComputerNetworking;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Loader;
using CommonClassLib;
using ObjectModel;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 计算期货合约的持仓数量
        /// </summary>
        /// <param name="exchangeNo">交易所代码</param>
        /// <param name="contractNo">合约代码</param>
        /// <param name="buyNumber">持买合约数</param>
        /// <param name="saleNumber">持卖合约数</param>
        public static void calContractHoldNumberFutures(string exchangeNo, string contractNo, out int buyNumber, out int saleNumber)
        {
            // Outputs are set to 0 before anything else, so an empty contract code or a caught
            // exception always returns 0 and 0.
            buyNumber = 0;
            saleNumber = 0;
            try
            {
                if (isNull(contractNo))
                {
                    return;
                }

                if (exchangeNo == "LME")
                {
                    // For LME the open amount is built from individual fills: filled quantity
                    // minus quantity already closed.
                    for (int i = 0; i < GlobalValues.ChiCangDetailDataList.Count; i++)
                    {
                        if (GlobalValues.ChiCangDetailDataList[i].code == contractNo)
                        {
                            if (GlobalValues.ChiCangDetailDataList[i].buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                buyNumber += (PaseInt(GlobalValues.ChiCangDetailDataList[i].okNumber) - GlobalValues.ChiCangDetailDataList[i].pingcangVol);
                            }
                            else
                            {
                                saleNumber += (PaseInt(GlobalValues.ChiCangDetailDataList[i].okNumber) - GlobalValues.ChiCangDetailDataList[i].pingcangVol);
                            }
                        }
                    }
                }
                else
                {
                    // For other exchanges the held totals already add up each position. Buy rows
                    // add only their buy total and sell rows only their sell total.
                    if (GlobalValues.ChiCangDataList != null && GlobalValues.ChiCangDataList.Count > 0)
                    {
                        for (int i = 0; i < GlobalValues.ChiCangDataList.Count; i++)
                        {
                            if (GlobalValues.ChiCangDataList[i].code == contractNo)
                            {
                                if (GlobalValues.ChiCangDataList[i].buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    buyNumber += PaseInt(GlobalValues.ChiCangDataList[i].totalHoldBuyNumber);
                                }
                                else
                                {
                                    saleNumber += PaseInt(GlobalValues.ChiCangDataList[i].totalHoldSaleNumber);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// 计算INE期货合约的持仓数量
        /// </summary>
        /// <param name="exchangeNo">交易所代码</param>
        /// <param name="contractNo">合约代码</param>
        /// <param name="buyNumber">持买合约数</param>
        /// <param name="saleNumber">持卖合约数</param>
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

                if (GlobalValues.ChiCangDataListIne != null && GlobalValues.ChiCangDataListIne.Count > 0)
                {
                    for (int i = 0; i < GlobalValues.ChiCangDataListIne.Count; i++)
                    {
                        BaseLib.Bean.HoldInfoInner info = GlobalValues.ChiCangDataListIne[i];
                        if (info.code == contractNo)
                        {
                            // Each INE row holds both directions, so both totals are added from
                            // every matching row no matter which direction the row has.
                            buyNumber += info.totalHoldBuyNumber;
                            saleNumber += info.totalHoldSaleNumber;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// 计算期货合约的挂单数量
        /// </summary>
        /// <param name="exchangeNo">交易所代码</param>
        /// <param name="contractNo">合约代码</param>
        /// <param name="buyNumber">持买合约数</param>
        /// <param name="saleNumber">持卖合约数</param>
        public static void calContractPaiDuiNumberFutures(string exchangeNo, string contractNo, out int buyingNumber, out int salingNumber)
        {
            buyingNumber = 0;
            salingNumber = 0;
            try
            {

                if (isNull(contractNo))
                {
                    return;
                }
                for (int i = 0; i < GlobalValues.GuaDanDataList.Count; i++)
                {
                    if (GlobalValues.GuaDanDataList[i].code == contractNo)
                    {
                        if (GlobalValues.GuaDanDataList[i].buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            // Pending volume is what is still unfilled: ordered quantity minus
                            // filled quantity, e.g. 10 ordered and 4 filled gives 6.
                            buyingNumber += (PaseInt(GlobalValues.GuaDanDataList[i].tradeNumber) - PaseInt(GlobalValues.GuaDanDataList[i].okNumber));
                        }
                        else
                        {
                            salingNumber += (PaseInt(GlobalValues.GuaDanDataList[i].tradeNumber) - PaseInt(GlobalValues.GuaDanDataList[i].okNumber));
                        }
                    }
                }




            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// 计算INE期货合约的挂单数量
        /// </summary>
        /// <param name="exchangeNo">交易所代码</param>
        /// <param name="contractNo">合约代码</param>
        /// <param name="buyNumber">持买合约数</param>
        /// <param name="saleNumber">持卖合约数</param>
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
                for (int i = 0; i < GlobalValues.GuaDanDataListIne.Count; i++)
                {
                    Bean.GuaDanInfo info = GlobalValues.GuaDanDataListIne[i];
                    if (info.code == contractNo)
                    {
                        if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            buyingNumber += (PaseInt(info.tradeNumber) - PaseInt(info.okNumber));
                        }
                        else
                        {
                            salingNumber += (PaseInt(info.tradeNumber) - PaseInt(info.okNumber));
                        }
                    }
                }




            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// 快速买卖下单数量
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="buySale"></param>
        /// <returns></returns>
        public static void calMaxOrderNumberFuturesCN(StockInfo stockInfo, string orderPrice, ref long maxBuyVol, ref long maxSaleVol)
        {
            try
            {
                if (stockInfo == null)
                {
                    return;
                }
                if (isNull(orderPrice))
                {
                    return;
                }
                decimal price = 0;
                if (!Decimal.TryParse(orderPrice, out price))
                {
                    return;
                }
                // A zero price would make every per-lot cost zero, so nothing is calculated.
                if (price == 0)
                {
                    return;
                }

                ContractInfo contractInfo = getContractInfoByStockInfo(stockInfo);
                if (contractInfo == null)
                {
                    return;
                }

                BaseLib.Bean.ZiJinInfo ziJinInfo = null;
                BaseLib.Bean.AccountInfoInner ziJinInfoInner = null;
                // Which funds list is read depends on InnerTradeFlag: the base account's row in
                // one mode, the current user's row in the other. Either one missing stops the
                // calculation.
                if (GlobalValues.InnerTradeFlag)
                {
                    ziJinInfo = GlobalValues.ZiJinDataListFuturesCN.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    if (ziJinInfo == null)
                    {
                        return;
                    }
                }
                else
                {
                    ziJinInfoInner = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.userID == GlobalValues.CurrentUserFuturesInner);
                    if (ziJinInfoInner == null)
                    {
                        return;
                    }
                }

                BaseLib.Bean.ZiJinInfo contractZiJinInfo = getZiJinInfoByStockInfo(stockInfo);
                // The contract's own funds row supplies the currency rate used in this mode, so
                // without it nothing can be converted.
                if (GlobalValues.InnerTradeFlag && contractZiJinInfo == null)
                {
                    return;
                }

                decimal buyCan = 0;
                decimal saleCan = 0;
                int tradeVol = 0;
                int holdBuyVol = 0;
                int holdSaleVol = 0;

                int holdBuyDoubleVol = 0;
                int holdSaleDoubleVol = 0;
                int kaiBuyDoubleVol = 0;
                int kaiSaleDoubleVol = 0;


                //更正持仓逻辑
                holdBuyDoubleVol = holdBuyVol * 2 - holdSaleVol;
                kaiBuyDoubleVol = tradeVol;
                holdSaleDoubleVol = holdSaleVol * 2 - holdBuyVol;
                kaiSaleDoubleVol = tradeVol;
                if (holdBuyDoubleVol < 0)
                {
                    holdBuyDoubleVol = 0;
                }
                if (holdSaleDoubleVol < 0)
                {
                    holdSaleDoubleVol = 0;
                }









                decimal todayCanUse = 0;
                if (GlobalValues.InnerTradeFlag)
                {
                    if (ziJinInfo.currencyNo == GlobalConstants.baseCurrencyNo)
                    {
                        todayCanUse = PaseDecimal(ziJinInfo.todayCanUse);
                    }
                    else
                    {
                        todayCanUse = PaseDecimal(ziJinInfo.todayCanUse);
                    }
                }
                else
                {
                    todayCanUse = ziJinInfoInner.available;
                }

                // With no positive available funds buyCan and saleCan stay 0, and the result is
                // only the hold-based part.
                if (todayCanUse > 0)
                {
                    // All costs below are per single lot; the totals are divided by them later.
                    decimal cur_Volume = 1;
                    decimal buyCost = 0;
                    decimal saleIncome = 0;
                    decimal contractBuyCost = 0;
                    decimal buyFee = 0;

                    if (stockInfo.productType == "F" || stockInfo.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                    {
                        if (PaseDecimal(getMinPriceChange(stockInfo)) != 0)
                        {
                            // Value of one lot at the order price. productDot / minimum price
                            // change scales the price to money, e.g. price 3500, productDot 10,
                            // tick 1 gives 3500 * 10 / 1 = 35000. With a zero tick this stays 0,
                            // which keeps the fee below at 0 too.
                            contractBuyCost = getRealPrice(stockInfo, price) * cur_Volume * PaseDecimal(stockInfo.productDot) / PaseDecimal(getMinPriceChange(stockInfo));
                        }

                        if (!isNull(stockInfo.freezenMoney) && PaseDecimal(stockInfo.freezenMoney) > 0)
                        {
                            buyCost = PaseDecimal(stockInfo.freezenMoney) * cur_Volume;
                        }
                        else if (PaseDecimal(getMinPriceChange(stockInfo)) != 0)
                        {
                            // Margin per lot when no fixed amount is set: lot value times
                            // freezenPercent, e.g. 35000 * 0.1 = 3500. Futures freeze the same
                            // margin for either direction, so saleIncome copies it.
                            buyCost = getRealPrice(stockInfo, price) * cur_Volume * PaseDecimal(stockInfo.productDot) / PaseDecimal(getMinPriceChange(stockInfo)) * PaseDecimal(stockInfo.freezenPercent);
                        }
                        saleIncome = buyCost;

                        if (!isNull(stockInfo.feeMoney) && PaseDecimal(stockInfo.feeMoney) > 0)
                        {
                            buyFee = PaseDecimal(stockInfo.feeMoney) * cur_Volume;
                        }
                        else
                        {
                            buyFee = contractBuyCost * PaseDecimal(stockInfo.feePercent);
                        }
                    }
                    else
                    {
                        if (PaseDecimal(getMinPriceChange(stockInfo)) != 0)
                        {
                            contractBuyCost = getRealPrice(stockInfo, price) * cur_Volume * PaseDecimal(stockInfo.productDot) / PaseDecimal(getMinPriceChange(stockInfo));
                        }

                        if (!isNull(stockInfo.freezenMoney) && PaseDecimal(stockInfo.freezenMoney) > 0)
                        {
                            buyCost = PaseDecimal(stockInfo.freezenMoney) * cur_Volume;
                        }
                        else if (stockInfo.FUpperTickStrike != 0)
                        {
                            // The frozen amount comes from the strike fields, not the order price.
                            // It is only taken when FUpperTickStrike is non-zero, so the division
                            // cannot fail.
                            buyCost = getRealPrice(stockInfo, stockInfo.FPriceStrike) * stockInfo.FProductDotStrike / stockInfo.FUpperTickStrike * PaseDecimal(stockInfo.freezenPercent) * cur_Volume;
                        }

                        if (!isNull(stockInfo.feeMoney) && PaseDecimal(stockInfo.feeMoney) > 0)
                        {
                            buyFee = PaseDecimal(stockInfo.feeMoney) * cur_Volume;
                        }
                        else
                        {
                            buyFee = contractBuyCost * PaseDecimal(stockInfo.feePercent);
                        }

                        // For this product type, buying is priced at contractBuyCost only. Selling
                        // is priced at the frozen amount minus contractBuyCost, e.g. 5000 - 1200 =
                        // 3800 per lot.
                        saleIncome = buyCost - contractBuyCost;
                        buyCost = contractBuyCost;
                    }




                    decimal buyFreezenMonestalCan;
                    decimal saleFreezenMonestalCan;
                    decimal buyFeestalCan = 0;

                    // In this mode costs are in the contract's currency and are converted with its
                    // rate before they are compared with the account's available funds. Otherwise
                    // they are used as they are.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        buyFreezenMonestalCan = transferMoneyToBase(buyCost.ToString(), contractZiJinInfo.currencyRate);
                        saleFreezenMonestalCan = transferMoneyToBase(saleIncome.ToString(), contractZiJinInfo.currencyRate);
                        buyFeestalCan = transferMoneyToBase(buyFee.ToString(), contractZiJinInfo.currencyRate);
                    }
                    else
                    {
                        buyFreezenMonestalCan = buyCost;
                        saleFreezenMonestalCan = saleIncome;
                        buyFeestalCan = buyFee;
                    }
                    // kaiBuyDoubleVol and kaiSaleDoubleVol are copies of tradeVol.
                    decimal canTotalBuy = kaiBuyDoubleVol * buyFreezenMonestalCan;
                    decimal canTotalSale = kaiSaleDoubleVol * saleFreezenMonestalCan;
                    if ((buyFreezenMonestalCan + buyFeestalCan) > 0)
                    {
                        // Each lot costs its margin plus its fee. Only a positive total is used as
                        // a divisor, so zero or negative per-lot costs leave buyCan at 0.
                        buyCan = todayCanUse / (buyFreezenMonestalCan + buyFeestalCan);
                    }
                    if (buyCan < 0)
                        buyCan = 0;
                    if (buyCan % 1 != 0)
                    {
                        // Drop the fraction so only whole lots count, e.g. 10000 / (3500 + 3.5) =
                        // 2.85 becomes 2. buyCan is never negative here, so cutting at the decimal
                        // point rounds down.
                        buyCan = PaseDecimal(buyCan.ToString().Substring(0, buyCan.ToString().IndexOf(".")));
                    }
                    if ((saleFreezenMonestalCan + buyFeestalCan) > 0)
                    {
                        // The sell side shares the buy fee, since only one fee figure is worked
                        // out.
                        saleCan = todayCanUse / (saleFreezenMonestalCan + buyFeestalCan);
                    }
                    if (saleCan < 0)
                    {
                        saleCan = 0;
                    }
                    if (saleCan % 1 != 0)
                    {
                        saleCan = PaseDecimal(saleCan.ToString().Substring(0, saleCan.ToString().IndexOf(".")));
                    }
                }

                // maxBuyVol and maxSaleVol are assigned only here. Every early return and every
                // caught exception leaves the caller's values unchanged.
                maxBuyVol = long.Parse((buyCan).ToString("0")) + holdBuyDoubleVol;
                maxSaleVol = long.Parse((saleCan).ToString("0")) + holdSaleDoubleVol;

            }
            catch (Exception ex)
            {
                logException(ex);
            }

        }
        /// <summary>
        /// 计算期货合约的持仓数量
        /// </summary>
        /// <param name="exchangeNo">交易所代码</param>
        /// <param name="contractNo">合约代码</param>
        /// <param name="buyNumber">持买合约数</param>
        /// <param name="saleNumber">持卖合约数</param>
        public static void calContractHoldNumberFuturesCN(string exchangeNo, string contractNo, out int buyNumber, out int saleNumber)
        {
            buyNumber = 0;
            saleNumber = 0;
            try
            {
                if (isNull(contractNo))
                {
                    return;
                }
                if (GlobalValues.ChiCangDataCNList != null && GlobalValues.ChiCangDataCNList.Count > 0)
                {
                    for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                    {
                        if (GlobalValues.ChiCangDataCNList[i].code == contractNo)
                        {
                            // Each row carries both directions, so both totals are added from
                            // every matching row.
                            buyNumber += GlobalValues.ChiCangDataCNList[i].totalHoldBuyNumber;
                            saleNumber += GlobalValues.ChiCangDataCNList[i].totalHoldSaleNumber;
                        }
                    }
                }





            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// 计算期货合约的挂单数量
        /// </summary>
        /// <param name="exchangeNo">交易所代码</param>
        /// <param name="contractNo">合约代码</param>
        /// <param name="buyNumber">持买合约数</param>
        /// <param name="saleNumber">持卖合约数</param>
        public static void calContractPaiDuiNumberFuturesCN(string exchangeNo, string contractNo, out int buyingNumber, out int salingNumber)
        {
            buyingNumber = 0;
            salingNumber = 0;
            try
            {

                if (isNull(contractNo))
                {
                    return;
                }
                for (int i = 0; i < GlobalValues.GuaDanDataListFuturesCN.Count; i++)
                {
                    if (GlobalValues.GuaDanDataListFuturesCN[i].code == contractNo)
                    {
                        if (GlobalValues.GuaDanDataListFuturesCN[i].buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            // Remaining volume of each matching order: ordered minus filled
                            // quantity.
                            buyingNumber += (PaseInt(GlobalValues.GuaDanDataListFuturesCN[i].tradeNumber) - PaseInt(GlobalValues.GuaDanDataListFuturesCN[i].okNumber));
                        }
                        else
                        {
                            salingNumber += (PaseInt(GlobalValues.GuaDanDataListFuturesCN[i].tradeNumber) - PaseInt(GlobalValues.GuaDanDataListFuturesCN[i].okNumber));
                        }
                    }
                }




            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// 获取下单默认数量
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="buySale"></param>
        /// <returns></returns>
        public static string getQuickDefaultOrderNumber(StockInfo stock, BuySellDirection buySale)
        {
            try
            {
                string orderNumber = BaseLib.Bean.DefaultOrderQualityInfo.GetDefaultOrderQuality(stock, buySale);
                return orderNumber;
            }
            catch (Exception ex)
            {
                logException(ex);
                // If the configured default cannot be read, one unit is used.
                return "1";
            }
        }
        /// <summary>
        /// 数字转换为大写金额
        /// </summary>
        /// <param name="money">数字金额</param>
        /// <returns></returns>
        public static string MoneyToDaXie(string money)
        {
            try
            {
                if (IsDecimal(money))
                {
                    decimal num = PaseDecimal(money);
                    Regex rex = new Regex(@"((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L\.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[\.]|$))))");//替换
                    // The format string puts a marker letter after each digit position and before
                    // the decimal part. The regex then collapses runs of zeros together with their
                    // markers. The last pass maps every remaining character to one Chinese
                    // character by its offset from '-' in the table. Input that is not a decimal
                    // gives "".
                    string tmpStr = num.ToString("#L#E#D#C#K#E#D#C#J#E#D#C#I#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A");
                    return Regex.Replace(rex.Replace(tmpStr, "${b}${z}"), ".", m => "负圆空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万億兆京垓秭穰"[m.Value[0] - '-'].ToString());
                }
                return "";
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 数字转换格式
        /// </summary>
        /// <param name="text">数字金额</param>
        /// <returns></returns>
        public static string getTextFomatting(string text)
        {
            try
            {
                if (IsDecimal(text))
                {

                    string level4String = "";

                    int tempLocation;
                    // Commas are stripped first, so text that is already formatted gets the same
                    // result as raw digits.
                    string noFomatText = text.Replace(",", "");
                    string strPlus = "";
                    if (text.StartsWith("-"))
                    {
                        strPlus = "-";
                        noFomatText = noFomatText.Substring(1);
                    }
                    int last4Location = noFomatText.IndexOf(".");
                    string last4 = "";
                    if (last4Location >= 0)
                    {
                        // With fewer than four integer digits no separator is needed, so the text
                        // comes back without commas.
                        if (last4Location < 4) return strPlus + noFomatText;
                        last4 = noFomatText.Substring(last4Location);
                        noFomatText = noFomatText.Substring(0, last4Location);
                    }




                    if (noFomatText.Length >= 4)
                    {
                        int modAdd = 0;

                        // The first group takes length % 3 digits. E.g. "1234567" gives 1 here: a
                        // comma goes after index 1, then after 5, because every insert moves later
                        // positions by one (modAdd). The result is "1,234,567". Position 0 is
                        // skipped so "123456" gets no leading comma.
                        tempLocation = noFomatText.Length % 3;
                        for (int i = 0; i < noFomatText.Length / 3; i++)
                        {
                            if ((i * 3 + tempLocation + modAdd) != 0 && (i * 3 + tempLocation + modAdd) < noFomatText.Length)
                            {
                                level4String = noFomatText.Insert(i * 3 + tempLocation + modAdd, ",");
                                noFomatText = level4String;
                                modAdd++;
                            }
                        }
                    }
                    else
                    {
                        level4String = noFomatText;
                    }
                    // The sign and decimal part that were split off are put back around the
                    // grouped digits.
                    return strPlus + level4String + last4;
                }
                return text;
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 处理输入的数量
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string getTextUnFomatting(string text)
        {
            try
            {
                // null is returned unchanged instead of throwing.
                if (text == null)
                {
                    return text;
                }
                return text.Replace(",", "");
            }
            catch (Exception ex)
            {
                logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 港股快速买卖最大下单股数
        /// </summary>
        /// <param name="stock"></param>
        /// <param name="buySale"></param>
        /// <returns></returns>
        public static long calMaxOrderNumberStockHK(StockInfo stockInfo, string buySale, string orderPrice)
        {
            long volumeTemp = 0;
            try
            {
                if (stockInfo != null)
                {
                    BaseLib.Bean.ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (ziJinInfo == null)
                    {
                        return volumeTemp;
                    }
                    decimal cashable = 0;
                    decimal moneyPerStock = 0;


                    long maxNumberStock = 0;
                    if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        // Price is converted to the base currency with the stock's currency rate,
                        // so it can be compared with the base account cash. A price of 0 makes the
                        // divisions below throw; the exception is logged and 0 is returned.
                        moneyPerStock = transferMoneyToBase(orderPrice.ToString(), ziJinInfo.currencyRate);

                        BaseLib.Bean.ZiJinInfo ziJinCash = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                        if (ziJinCash != null)
                        {
                            cashable = PaseDecimal(ziJinCash.cashable);//T+0可提现余额
                            decimal mortgage_percent = PaseDecimal(stockInfo.FMortgagePercent);//新按揭比例
                            // A percentage of 1 or more would make 1 - mortgage_percent zero or
                            // negative below, so the order size is refused (0) and the value is
                            // logged.
                            if (mortgage_percent >= 1)
                            {
                                logOperation("股票" + stockInfo.code + "的按揭百分比设置异常：" + mortgage_percent);
                                return volumeTemp;
                            }
                            decimal tradeLimit = PaseDecimal(ziJinCash.tradeLimit);
                            decimal filMortgageMoney = PaseDecimal(ziJinCash.FMortgageMoney);

                            // Loan amounts held by pending orders count as used, so open orders
                            // reduce the room under the limit.
                            filMortgageMoney += getGuaDanMortgageMoneyStockAll();
                            decimal zijinPKUse = cashable;//可用


                            if (GlobalValues.PackageTypeStockHK == "1")//标准版
                            {
                                if (GlobalValues.userTypeStockHK != "M")
                                {

                                    tradeLimit = PaseDecimal(ziJinCash.tradeLimit);
                                    // Cash may cover only the part not lent, so it stretches by 1
                                    // / (1 - mortgage_percent). E.g. cash 10000, percent 0.5,
                                    // price 10 gives 10000 / 0.5 / 10 = 2000 shares, which lend 10
                                    // * 2000 * 0.5 = 10000.
                                    long tempVolume = (long)(zijinPKUse / (1 - mortgage_percent) / moneyPerStock);
                                    decimal mortgageMoneyTemp = moneyPerStock * tempVolume * mortgage_percent;
                                    // The cash-based size is kept only if the loan it needs, plus
                                    // loans already used and those held by pending orders, fits
                                    // under the limit. Otherwise the size is (todayTotal + limit)
                                    // / price.
                                    if (tradeLimit >= filMortgageMoney + mortgageMoneyTemp)
                                    {
                                        maxNumberStock = tempVolume;
                                    }
                                    else
                                    {
                                        maxNumberStock = (long)((PaseDecimal(ziJinCash.todayTotal) + tradeLimit) / moneyPerStock);
                                    }
                                }
                                else
                                {
                                    long tempVolume = (long)(zijinPKUse / (1 - mortgage_percent) / moneyPerStock);
                                    decimal mortgageMoneyTemp = moneyPerStock * tempVolume * mortgage_percent;
                                    tradeLimit = PaseDecimal(ziJinCash.MarginLimit);
                                    if (tradeLimit >= filMortgageMoney + mortgageMoneyTemp)
                                    {
                                        maxNumberStock = tempVolume;
                                    }
                                    else
                                    {
                                        maxNumberStock = (long)((PaseDecimal(ziJinCash.todayTotal) + tradeLimit) / moneyPerStock);
                                    }
                                }
                            }
                            else if (GlobalValues.PackageTypeStockHK == "2")//融资版
                            {
                                if (GlobalValues.userTypeStockHK != "M")
                                {
                                    // In this package a non-"M" user gets plain cash divided by
                                    // price, with no loan added.
                                    maxNumberStock = (long)(zijinPKUse / moneyPerStock);
                                }
                                else
                                {
                                    long tempVolume = (long)(zijinPKUse / (1 - mortgage_percent) / moneyPerStock);
                                    decimal mortgageMoneyTemp = moneyPerStock * tempVolume * mortgage_percent;
                                    tradeLimit = PaseDecimal(ziJinCash.credit);
                                    if (tradeLimit >= filMortgageMoney + mortgageMoneyTemp)
                                    {
                                        maxNumberStock = tempVolume;
                                    }
                                    else
                                    {
                                        maxNumberStock = (long)((PaseDecimal(ziJinCash.todayTotal) + tradeLimit) / moneyPerStock);
                                    }
                                }
                            }
                            if (PaseInt(stockInfo.FLotSize) != 0)
                            {
                                // Round down to whole board lots, e.g. 2350 shares with lot size
                                // 500 gives 2000. A lot size of 0 or an unparsable one leaves the
                                // count as is.
                                volumeTemp = maxNumberStock - maxNumberStock % PaseInt(stockInfo.FLotSize);
                            }
                            else
                            {
                                volumeTemp = maxNumberStock;
                            }


                        }
                    }
                    else
                    {
                        // The sell side is limited to the held volume that can still be traded;
                        // funds do not matter.
                        volumeTemp = getHoldVolStock(stockInfo);
                    }







                }

            }
            catch (Exception e)
            {
                logException(e);
            }
            return volumeTemp;
        }

        public static int getHoldVolStock(StockInfo stockInfo)
        {
            int fTotalNumber = 0;
            try
            {
                BaseLib.Bean.HoldInfoDispStockHK holdInfo = getHoldInfoStock(stockInfo);
                if (holdInfo != null)
                {
                    fTotalNumber = PaseInt(holdInfo.FCanTradeVol);
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return fTotalNumber;
        }
        public static int getHoldVolFuture(StockInfo stockInfo, string buySale)
        {
            int fTotalNumber = 0;
            try
            {
                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    for (int i = 0; i < GlobalValues.ChiCangDataList.Count; i++)
                    {
                        ChiCangInfo holdInfo = GlobalValues.ChiCangDataList[i];
                        // A row must match code, exchange and direction. Any direction other than
                        // buy or sell returns 0.
                        if (holdInfo.code == stockInfo.code
                            && holdInfo.jiaoyisuo_code == stockInfo.jiaoyisuo
                            && holdInfo.buySale == buySale)
                        {
                            fTotalNumber += PaseInt(holdInfo.totalHoldBuyNumber);
                        }
                    }
                }
                else if (buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    for (int i = 0; i < GlobalValues.ChiCangDataList.Count; i++)
                    {
                        ChiCangInfo holdInfo = GlobalValues.ChiCangDataList[i];
                        if (holdInfo.code == stockInfo.code
                            && holdInfo.jiaoyisuo_code == stockInfo.jiaoyisuo
                            && holdInfo.buySale == buySale)
                        {
                            fTotalNumber += PaseInt(holdInfo.totalHoldSaleNumber);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return fTotalNumber;
        }
        public static int getPaddingVolFuture(StockInfo stockInfo, string buySale)
        {
            int fTotalNumber = 0;
            try
            {
                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    for (int i = 0; i < GlobalValues.GuaDanDataList.Count; i++)
                    {
                        BaseLib.Bean.GuaDanInfo guaDanInfo = GlobalValues.GuaDanDataList[i];
                        if (guaDanInfo.code == stockInfo.code
                            && guaDanInfo.jiaoyisuo_code == stockInfo.jiaoyisuo
                            && guaDanInfo.buySale == buySale)
                        {
                            // Here the order's own remaining-quantity field is summed, not ordered
                            // minus filled.
                            fTotalNumber += PaseInt(guaDanInfo.restNumber);
                        }
                    }
                }
                else if (buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    for (int i = 0; i < GlobalValues.GuaDanDataList.Count; i++)
                    {
                        BaseLib.Bean.GuaDanInfo GuaDanInfo = GlobalValues.GuaDanDataList[i];
                        if (GuaDanInfo.code == stockInfo.code
                            && GuaDanInfo.jiaoyisuo_code == stockInfo.jiaoyisuo
                            && GuaDanInfo.buySale == buySale)
                        {
                            fTotalNumber += PaseInt(GuaDanInfo.restNumber);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return fTotalNumber;
        }

        #region 品种权限验证

        public static bool istradeCan(StockInfo info, ref string msg)
        {
            return istradeCan(info.MarketType, ref msg);
        }

        public static bool istradeCan(string tradeflag, ref string msg)
        {
            // A market is tradable unless it is one of those listed here and its permission flag
            // is off. A caught exception also leaves it tradable.
            bool flag = true;
            try
            {
                if ((tradeflag == GlobalConstants.MarketType_StockHK && !GlobalValues.canTradeStockHK)
                    || (tradeflag == GlobalConstants.MarketType_StockAM && !GlobalValues.canTradeStockAM)
                    || (tradeflag == GlobalConstants.MarketType_KRX && !GlobalValues.canTradeStockKRX)
                    || (tradeflag == GlobalConstants.MarketType_SGQ && !GlobalValues.canTradeStockSGQ)
                    || (tradeflag == TradeType.StockASX.GetTradeTypeConfig().Text && !TradeConfigDataManager.StockInstance["ASX"].TradeRight))
                {
                    flag = false;
                    msg = ZDExtensionMethods.ResourceValue("Msg_Content_100826") + GlobalValues.CustomerServiceContact;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return flag;
        }

        #endregion





        #region 品种权限验证

        public static bool TradeRightValidate(TradeType tradetype, ref string msg)
        {
            bool flag = true;
            try
            {
                if (!TradeConfigDataManager.StockInstance[tradetype].TradeRight)
                {
                    flag = false;
                    msg = ZDExtensionMethods.ResourceValue("Msg_Content_100826") + GlobalValues.CustomerServiceContact;
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return flag;
        }

        /// <summary>
        /// 按交易类型验证
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static bool TradeRightValidate(StockInfo stock)
        {
            bool flag = true;
            try
            {
                // No stock means no trading. Trade types other than stocks and FuturesCNOut are
                // not checked and return true.
                if (stock == null) return false;
                TradeConfigData StockTradeConfigData = null;
                if (TradeType.Stock.Contains(stock.TradeType))
                {
                    StockTradeConfigData = TradeConfigDataManager.StockInstance[stock.TradeType];
                }
                else if (stock.TradeType == TradeType.FuturesCNOut)
                {
                    StockTradeConfigData = TradeConfigDataManager.FuturesCNOutInstance[stock.jiaoyisuo];
                }
                else return true;
                // A stock or FuturesCNOut type with no config entry counts as not permitted.
                if (StockTradeConfigData == null)
                {
                    return false;
                }
                else if (!StockTradeConfigData.TradeRight)
                {
                    // This overload shows the message box itself instead of passing the text back.
                    flag = false;
                    (ZDExtensionMethods.ResourceValue("Msg_Content_100826") + GlobalValues.CustomerServiceContact).ShowMessageBox();
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            return flag;
        }
        #endregion

        public static void getIPOList(string strlanguage = "chn", string strType = "b", string strMax = "100")
        {
            try
            {
                string ipoUrl = "";
                string strBroker = "BROKER_ID";
                string strLanguage = strlanguage;
                string encoding = "big5";
                string type = strType;
                string max = strMax;
                string format = "1";

                if (GlobalValues.IsMoNiFlag)
                {
                    ipoUrl = "http://product1-uat.aastocks.com/xml/datafeed/getipo.ashx?broker={0}&language={1}&encoding={2}&type={3}&max={4}&format={5}";
                }
                else
                {
                    ipoUrl = "http://product1.aastocks.com/xml/datafeed/getipo.ashx?broker={0}&language={1}&encoding={2}&type={3}&max={4}&format={5}";
                }
                // A missing language falls back to "chn" with the "big5" encoding. Any other
                // language keeps the encoding passed earlier.
                if (string.IsNullOrEmpty(strLanguage))
                {
                    strLanguage = "chn";
                    encoding = "big5";
                }
                else if (strLanguage == "eng")
                {
                    encoding = "uft8";
                }
                else if (strLanguage == "chn")
                {
                    encoding = "big5";
                }
                if (string.IsNullOrEmpty(type))
                {
                    type = "b";
                }
                // The order of the array values matches the {0}..{5} placeholders in the URL.
                string result = @sendPost(ipoUrl, new string[] { strBroker, strLanguage, encoding, type, max, format }, "GET");//恒生行情post api

                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities in the feed are not loaded.
                doc.XmlResolver = null;
                doc.LoadXml(result);
                XmlNodeList rootNodelist = doc.SelectNodes("Root/IPO");
                foreach (XmlNode node in rootNodelist)
                {
                    XmlNodeList nodelist = node.ChildNodes;
                    BaseLib.Bean.IPOInfo ipoInfo = new BaseLib.Bean.IPOInfo();

                    // Fields are read by child position, not by element name, so the feed's child
                    // order must stay the same. An item with fewer than six children throws, and
                    // the caught exception stops all later items.
                    ipoInfo.stockID = nodelist.Item(0).InnerText;
                    ipoInfo.symbol = nodelist.Item(1).InnerText;
                    ipoInfo.stockName = nodelist.Item(2).InnerText;
                    ipoInfo.listingDate = nodelist.Item(3).InnerText;
                    ipoInfo.lotSize = nodelist.Item(4).InnerText;
                    ipoInfo.issuePrice = nodelist.Item(5).InnerText;
                    // An IPO already known with the same stockID and symbol is not added again.
                    if (GlobalValues.IPOInfoList.FirstOrDefault(p => p.stockID == ipoInfo.stockID && p.symbol == ipoInfo.symbol) == null)
                    {
                        GlobalValues.listIPOInfo.Add(ipoInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// 根据字符型板块名称返回int。
        /// </summary>
        /// <param name="plateStr">板块名称。</param>
        /// <returns>int板块名称。</returns>
        public static int getPlateTypeByString(string plateStr)
        {
            try
            {
                if (plateStr == "Futures")
                {
                    return 0;
                }
                else if (plateStr == "StockHK")
                {
                    return 1;
                }
                else if (plateStr == "StockAM")
                {
                    return 3;
                }
                // Any other name, including null, gives -1.
                return -1;
            }
            catch (Exception ex)
            {
                logException(ex);
                return -1;
            }
        }
        public static void getNewsList(string strReal, string strNewstype = "", string newsID = "", string strOper = "", string strMax = "",
            string strType = "1")
        {
            try
            {
                string newsUrl = "";
                string strBroker = "BROKER_ID";
                string strSource = "AAFN";
                string strLanguage = strReal;
                string newstype = strNewstype;
                string id = newsID;
                string oper = strOper;
                string max = strMax;
                string type = strType;

                if (GlobalValues.IsMoNiFlag)
                {
                    newsUrl = "http://product1-uat.aastocks.com/Xml/DataFeed/GetNews.ashx?broker={0}&source={1}&real={2}&newstype={3}&id={4}&oper={5}&max={6}&type={7}";
                }
                else
                {
                    newsUrl = "http://product1.aastocks.com/Xml/DataFeed/GetNews.ashx?broker={0}&source={1}&real={2}&newstype={3}&id={4}&oper={5}&max={6}&type={7}";
                }
                if (string.IsNullOrEmpty(strLanguage))
                {
                    strLanguage = "2";
                }
                // oper is sent only when a news id is given, and then defaults to "NOW". Without
                // an id it is always empty.
                if (string.IsNullOrEmpty(newsID))
                {
                    oper = "";
                }
                else if (string.IsNullOrEmpty(oper))
                {
                    oper = "NOW";
                }
                string result = @sendPost(newsUrl, new string[] { strBroker, strSource, strLanguage, newstype, id, oper, max, type }, "GET");//恒生行情post api

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(result);
                XmlNodeList rootNodelist = doc.SelectNodes("Root/NewsItem");
                foreach (XmlNode node in rootNodelist)
                {
                    XmlNodeList nodelist = node.ChildNodes;
                    // Items with no child elements are skipped. The others need at least seven
                    // children, read by position.
                    if (nodelist.Count > 0)
                    {
                        BaseLib.Bean.NewsInfo newsinfo = new BaseLib.Bean.NewsInfo();
                        newsinfo.newsID = nodelist.Item(0).InnerText;
                        newsinfo.newsDate = nodelist.Item(1).InnerText;
                        newsinfo.category = nodelist.Item(2).InnerText;
                        newsinfo.author = nodelist.Item(3).InnerText;
                        newsinfo.headline = nodelist.Item(4).InnerText;
                        newsinfo.content = nodelist.Item(5).InnerText;
                        newsinfo.related_Stocks = nodelist.Item(6).InnerText;
                        // An empty type and "NOW" share one list. Each list skips ids it already
                        // has. Unknown types are stored nowhere, but still reach getMaxNewsID.
                        if (newstype == "" || newstype == "NOW")
                        {
                            if (GlobalValues.NewsNOWInfoList.FirstOrDefault(p => p.newsID == newsinfo.newsID) == null)
                            {
                                GlobalValues.listNewsNOWInfo.Add(newsinfo);
                            }
                        }
                        else if (newstype == "RUM")
                        {
                            if (GlobalValues.NewsRUMInfoList.FirstOrDefault(p => p.newsID == newsinfo.newsID) == null)
                            {
                                GlobalValues.listNewsRUMInfo.Add(newsinfo);
                            }
                        }
                        else if (newstype == "TA")
                        {
                            if (GlobalValues.NewsTAInfoList.FirstOrDefault(p => p.newsID == newsinfo.newsID) == null)
                            {
                                GlobalValues.listNewsTAInfo.Add(newsinfo);
                            }
                        }
                        else if (newstype == ".HK")
                        {
                            if (GlobalValues.NewsHKInfoList.FirstOrDefault(p => p.newsID == newsinfo.newsID) == null)
                            {
                                GlobalValues.listNewsHKInfo.Add(newsinfo);
                            }
                        }
                        else if (newstype == "REC")
                        {
                            if (GlobalValues.NewsRECInfoList.FirstOrDefault(p => p.newsID == newsinfo.newsID) == null)
                            {
                                GlobalValues.listNewsRECInfo.Add(newsinfo);
                            }
                        }
                        getMaxNewsID(newsinfo);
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
