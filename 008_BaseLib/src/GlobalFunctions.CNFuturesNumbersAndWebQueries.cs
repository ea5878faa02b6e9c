/*
 * Works out order-size limits for domestic futures and options and for Hong Kong stocks, checks
 * whether the user may trade a market, converts amounts to Chinese uppercase text, and fetches IPO
 * and news feeds over HTTP. The sizing methods read shared account, position and pending-order
 * lists from GlobalValues and turn per-lot margin and fee into whole-lot counts. The permission
 * checks read GlobalValues flags or TradeConfigDataManager entries and build a message from a
 * resource text plus the customer service contact. The feed methods build a URL, call sendPost,
 * parse the XML reply into IPOInfo or NewsInfo objects and append the ones not already listed.
 * Almost every method catches its own exceptions, logs them with logException and returns a
 * neutral value instead of throwing.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Net;
using System.Xml;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;

using BaseLib.Bean;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// 计算国内期货最大可买、可卖手数
        /// </summary>
        /// <param name="orderPrice">下单价</param>
        public static void calMaxOrderNumberFuturesCN(StockInfo stockInfo, string orderPrice, ref long maxBuyVol, ref long maxSaleVol)
        {
            //1、计算实际金余额
            //2、计算实际订单价格
            //3、计算冻结资金
            //4、计算费用
            //5、求出最终最大订单量

            try
            {
                // Every early return leaves maxBuyVol and maxSaleVol exactly as the caller passed
                // them in, because they are only written at the very end; callers should set them
                // to 0 beforehand if they need a defined result.
                if (stockInfo == null) { return; }
                if (GlobalFunctions.isNull(orderPrice)) { return; }
                decimal orderprice = 0;
                // The price must parse as a decimal and must not be zero, because it drives the
                // contract value used as a divisor basis further down.
                if (!decimal.TryParse(orderPrice, out orderprice)) { return; }
                if (orderprice == 0M) { return; }
                // A contract definition must exist for the instrument, even though its value is
                // not used afterwards in this method.
                if (GlobalFunctions.getContractInfoByStockInfo(stockInfo) == null) { return; }

                ZiJinInfo ziJinInfo = null;
                AccountInfoInner innerAccountInfo = null;

                // With InnerTradeFlag set, available funds come from the base account in
                // ZiJinDataListFuturesCN; otherwise they come from the current user's row in
                // ZiJinDataListFuturesCNInner. Missing funds in either source abort the
                // calculation.
                if (GlobalValues.InnerTradeFlag)
                {
                    ziJinInfo = GlobalValues.ZiJinDataListFuturesCN.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                    if (ziJinInfo == null) { return; }
                }
                else
                {
                    innerAccountInfo = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.userID == GlobalValues.CurrentUserFuturesInner);
                    if (innerAccountInfo == null) { return; }
                }

                // The contract's own currency entry is needed only on the InnerTradeFlag path,
                // where its currencyRate converts margin and fee to the base currency; the other
                // path uses amounts unconverted.
                ZiJinInfo contractZiJin = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                if (GlobalValues.InnerTradeFlag)
                {
                    if (contractZiJin == null) { return; }
                }

                //手数
                decimal canBuyShou = 0M;
                decimal canSaleShou = 0M;
                int contractHoldLong = 0;
                int contractHoldShort = 0;
                int contractPaddingLong = 0;
                int contractPaddingShort = 0;

                //新增持仓和订单挂单的统计手数
                int zengjiashoushu_buy = 0;
                int zengjiashouShu_short = 0;

                // Doubles the held lots and subtracts the pending ones, clamped to zero below, and
                // the result is added to the fund-based maximum at the end. Example: 3 held and 2
                // pending gives 3*2-2 = 4 extra lots.
                zengjiashoushu_buy = contractHoldLong * 2 - contractPaddingLong;
                zengjiashouShu_short = contractHoldShort * 2 - contractPaddingShort;

                if (zengjiashoushu_buy < 0) { zengjiashoushu_buy = 0; }
                if (zengjiashouShu_short < 0) { zengjiashouShu_short = 0; }


                //资金余额
                decimal totalMoney = 0M; //实际可用资金

                // Both currency branches read todayCanUse the same way, so the available amount
                // does not depend on whether the account currency is the base currency.
                if (GlobalValues.InnerTradeFlag)
                {
                    if (ziJinInfo.currencyNo == GlobalConstants.baseCurrencyNo)
                    {
                        totalMoney = GlobalFunctions.PaseDecimal(ziJinInfo.todayCanUse);
                    }
                    else
                    {
                        totalMoney = GlobalFunctions.PaseDecimal(ziJinInfo.todayCanUse);
                    }
                }
                else
                {
                    // Without InnerTradeFlag, available funds are already a decimal on the inner
                    // account and need no parsing.
                    totalMoney = innerAccountInfo.available;
                }


                // With no positive funds the lot counts stay 0, and only the position-based extras
                // are returned.
                if (totalMoney > 0)
                {
                    // Multiplier applied to every per-lot amount; at 1 all figures are per single
                    // lot.
                    decimal beiShu = 1M;

                    decimal yuanBiDongJieZiJin = 0M; //买方向原币冻结资金
                    decimal dongJieZiJin = 0M; //卖方向原币冻结资金
                    decimal jiaoyiFY = 0M; //交易手续费
                    decimal hetongJiaZhi = 0M; //合同价值

                    // Futures ("F" or the futures type constant) and everything else (treated as
                    // options) differ only in how margin is derived and in the option premium
                    // split below.
                    if (stockInfo.productType == "F" || stockInfo.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                    {
                        //期货
                        if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo)) != 0M) //TICK
                        {
                            // Contract value per lot is price times contract multiplier divided by
                            // the minimum tick, and it is skipped when the tick is 0 to avoid
                            // dividing by zero. Example: price 3500, productDot 10, tick 1 gives
                            // 3500*10/1 = 35000.
                            hetongJiaZhi = GlobalFunctions.getRealPrice(stockInfo, orderprice) * beiShu * GlobalFunctions.PaseDecimal(stockInfo.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                        }

                        //获取冻结资金
                        if (!GlobalFunctions.isNull(stockInfo.freezenMoney) && GlobalFunctions.PaseDecimal(stockInfo.freezenMoney) > 0)
                        {
                            // A fixed per-lot freezenMoney above zero takes priority; only without
                            // it is margin computed from the contract value times freezenPercent,
                            // e.g. 35000 * 0.1 = 3500.
                            yuanBiDongJieZiJin = GlobalFunctions.PaseDecimal(stockInfo.freezenMoney) * beiShu;
                        }
                        else if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo)) != 0M)
                        {
                            yuanBiDongJieZiJin = GlobalFunctions.getRealPrice(stockInfo, orderprice) * beiShu * GlobalFunctions.PaseDecimal(stockInfo.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo)) * GlobalFunctions.PaseDecimal(stockInfo.freezenPercent);
                        }

                        // For futures the buy side and the sell side freeze the same margin.
                        dongJieZiJin = yuanBiDongJieZiJin;

                        //计算手续费用
                        if (!GlobalFunctions.isNull(stockInfo.feeMoney) && GlobalFunctions.PaseDecimal(stockInfo.feeMoney) > 0)
                        {
                            jiaoyiFY = GlobalFunctions.PaseDecimal(stockInfo.feeMoney) * beiShu;
                        }
                        else
                        {
                            // Without a fixed per-lot fee the fee is a rate on contract value; if
                            // the contract value was skipped for a zero tick, this fee is 0.
                            jiaoyiFY = hetongJiaZhi * GlobalFunctions.PaseDecimal(stockInfo.feePercent);
                        }
                    }
                    else
                    {
                        //期权
                        if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo)) != 0M)
                        {
                            // For options the contract value at the order price is the premium per
                            // lot.
                            hetongJiaZhi = GlobalFunctions.getRealPrice(stockInfo, orderprice) * beiShu * GlobalFunctions.PaseDecimal(stockInfo.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                        }

                        //获取冻结资金
                        if (!GlobalFunctions.isNull(stockInfo.freezenMoney) && GlobalFunctions.PaseDecimal(stockInfo.freezenMoney) > 0)
                        {
                            yuanBiDongJieZiJin = GlobalFunctions.PaseDecimal(stockInfo.freezenMoney) * beiShu;
                        }
                        else if (stockInfo.FUpperTickStrike != 0M)
                        {
                            // Option margin without a fixed amount is derived from the strike
                            // fields (price, multiplier and tick of the strike) times
                            // freezenPercent, and it is skipped when that tick is 0.
                            yuanBiDongJieZiJin = GlobalFunctions.getRealPrice(stockInfo, stockInfo.FPriceStrike) * stockInfo.FProductDotStrike / stockInfo.FUpperTickStrike * GlobalFunctions.PaseDecimal(stockInfo.freezenPercent) * beiShu;
                        }

                        //计算手续费用
                        if (!GlobalFunctions.isNull(stockInfo.feeMoney) && GlobalFunctions.PaseDecimal(stockInfo.feeMoney) > 0)
                        {
                            jiaoyiFY = GlobalFunctions.PaseDecimal(stockInfo.feeMoney) * beiShu;
                        }
                        else
                        {
                            jiaoyiFY = hetongJiaZhi * GlobalFunctions.PaseDecimal(stockInfo.feePercent);
                        }

                        //卖方冻结保证金扣除权利金，买方只需支付权利金
                        dongJieZiJin = yuanBiDongJieZiJin - hetongJiaZhi;
                        // After this swap the buyer freezes only the premium and the seller
                        // freezes margin minus premium. Example: margin 8000 and premium 1200 give
                        // buy 1200 and sell 6800.
                        yuanBiDongJieZiJin = hetongJiaZhi;
                    }

                    decimal dongJieZiJinBase;
                    decimal dongJieZiJinBaseShort;
                    decimal jiaoyiFYBase;
                    // Per-lot amounts are in the contract currency; on the InnerTradeFlag path
                    // they are converted with the contract currency's rate so they can be compared
                    // with totalMoney.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        dongJieZiJinBase = GlobalFunctions.transferMoneyToBase(yuanBiDongJieZiJin.ToString(), contractZiJin.currencyRate);
                        dongJieZiJinBaseShort = GlobalFunctions.transferMoneyToBase(dongJieZiJin.ToString(), contractZiJin.currencyRate);

                        jiaoyiFYBase = GlobalFunctions.transferMoneyToBase(jiaoyiFY.ToString(), contractZiJin.currencyRate);
                    }
                    else
                    {
                        dongJieZiJinBase = yuanBiDongJieZiJin;
                        dongJieZiJinBaseShort = dongJieZiJin;
                        jiaoyiFYBase = jiaoyiFY;
                    }

                    //最大可买手 = 可用资金 / (冻结资金 + 手续费)
                    if ((dongJieZiJinBase + jiaoyiFYBase) > 0)
                    {
                        // Lots equal available funds divided by per-lot margin plus fee, and they
                        // stay 0 when that sum is not positive. Example: 100000 / (3500 + 5) =
                        // 28.53...
                        canBuyShou = totalMoney / (dongJieZiJinBase + jiaoyiFYBase);
                    }

                    if (canBuyShou < 0)
                    {
                        canBuyShou = 0M;
                    }
                    // A fractional result is truncated toward zero by keeping the digits before
                    // the decimal point, so 28.53 becomes 28 and buying never exceeds the funds.
                    if (canBuyShou % 1 != 0)
                    {
                        canBuyShou = GlobalFunctions.PaseDecimal(canBuyShou.ToString().Substring(0, canBuyShou.ToString().IndexOf(".")));
                    }

                    //最大可卖手 = 可用资金 / (冻结资金 + 手续费)
                    if ((dongJieZiJinBaseShort + jiaoyiFYBase) > 0)
                    {
                        // The sell side uses the seller's margin, which for options is margin
                        // minus premium, so a premium above margin can make the divisor
                        // non-positive and leave 0 lots.
                        canSaleShou = totalMoney / (dongJieZiJinBaseShort + jiaoyiFYBase);
                    }
                    if (canSaleShou < 0)
                    {
                        canSaleShou = 0M;
                    }
                    if (canSaleShou % 1 != 0)
                    {
                        canSaleShou = GlobalFunctions.PaseDecimal(canSaleShou.ToString().Substring(0, canSaleShou.ToString().IndexOf(".")));
                    }

                }

                // Both lot counts are whole by now, so formatting with "0" does not round; the
                // position-based extras are then added.
                maxBuyVol = long.Parse(canBuyShou.ToString("0")) + zengjiashoushu_buy;
                maxSaleVol = long.Parse(canSaleShou.ToString("0")) + zengjiashouShu_short;
            }
            catch (Exception ex)
            {
                // Any failure inside the calculation is logged, and the ref outputs keep whatever
                // they held before.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 统计合约的买、卖持仓量
        /// </summary>
        public static void calContractHoldNumberFuturesCN(string exchangeNo, string contractNo, out int buyNumber, out int saleNumber)
        {
            // Out parameters are zeroed first so they are defined even on the empty-code return or
            // an exception.
            buyNumber = 0;
            saleNumber = 0;

            try
            {
                if (GlobalFunctions.isNull(contractNo))
                {
                    return;
                }

                // A null or empty position list leaves both totals at 0.
                if ((GlobalValues.ChiCangDataCNList != null) && (GlobalValues.ChiCangDataCNList.Count > 0))
                {
                    for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                    {
                        //对应合约的持仓
                        if (GlobalValues.ChiCangDataCNList[i].code == contractNo)
                        {
                            // Positions are matched on code alone, and every matching row adds its
                            // buy and sell totals. Example: two rows with buy 3 and 5 give
                            // buyNumber 8.
                            buyNumber += GlobalValues.ChiCangDataCNList[i].totalHoldBuyNumber;
                            saleNumber += GlobalValues.ChiCangDataCNList[i].totalHoldSaleNumber;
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
        /// 统计合约的买、卖挂单未成交量
        /// </summary>
        public static void calContractPaiDuiNumberFuturesCN(string exchangeNo, string contractNo, out int buyingNumber, out int salingNumber)
        {
            // Both counts start at 0, so an empty code or a failure returns 0 or whatever had been
            // summed before it.
            buyingNumber = 0;
            salingNumber = 0;

            try
            {
                if (GlobalFunctions.isNull(contractNo)) { return; }

                // The list is read without a null check; if it is null the exception is logged and
                // both counts stay 0.
                for (int i = 0; i < GlobalValues.GuaDanDataListFuturesCN.Count; i++)
                {
                    if (GlobalValues.GuaDanDataListFuturesCN[i].code == contractNo)
                    {
                        // Any order side other than the buy constant is counted as a sale.
                        if (GlobalValues.GuaDanDataListFuturesCN[i].buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            // Pending quantity is ordered minus filled, e.g. 10 ordered and 3
                            // filled adds 7; unparsable numbers go through PaseInt.
                            buyingNumber += GlobalFunctions.PaseInt(GlobalValues.GuaDanDataListFuturesCN[i].tradeNumber) - GlobalFunctions.PaseInt(GlobalValues.GuaDanDataListFuturesCN[i].okNumber);
                        }
                        else
                        {
                            salingNumber += GlobalFunctions.PaseInt(GlobalValues.GuaDanDataListFuturesCN[i].tradeNumber) - GlobalFunctions.PaseInt(GlobalValues.GuaDanDataListFuturesCN[i].okNumber);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #region 金额转换大写
        /// <summary>
        /// 将数字金额转换成中文大写金额的函数.
        /// 数字最大到万亿位,如999,999,999,999,99 
        /// 小数点后超过两位元时将作四舍五入处理
        /// </summary>
        /// <param name="money">彼转换的数值金额</param>
        /// <returns>中文大写金额</returns>
        public static string MoneyToDaXie(string money)
        {
            try
            {
                // Input that is not a decimal returns an empty string rather than throwing.
                if ((GlobalFunctions.IsDecimal(money)))
                {
                    decimal value = GlobalFunctions.PaseDecimal(money);
                    // Three steps: the value is formatted with a custom pattern that places a
                    // letter marker after each digit position, the regex removes leading zeros and
                    // collapses zero runs next to those markers, and each remaining character is
                    // replaced by the character in the lookup string at index (character code
                    // minus the code of '-'). The lookup string therefore has to stay aligned with
                    // that character range.
                    string src = Regex.Replace(
                       Regex.Replace(
                       value.ToString("#L#E#D#C#K#E#D#C#J#E#D#C#I#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A"),
                       @"((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[.]|$))))",
                       "${b}${z}"),
                     ".",
                     m => "负圆空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万億兆京垓秭穰"[m.Value[0] - '-'].ToString());

                    return src;
                }
                else
                {
                    // Non-numeric input, including empty text, yields "".
                    return "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

                return "";
            }
        }

        #endregion

        #region 转换成千分位
        #endregion

        #region 去掉千分位
        /// <summary>
        /// 去掉千分位
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string getTextUnFomatting(string text)
        {
            try
            {
                // Null is returned unchanged rather than turned into "".
                if (text == null)
                {
                    return text;
                }
                // Removes every comma, e.g. "1,234,567.89" becomes "1234567.89"; no other
                // characters are touched.
                return text.Replace(",", "");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

                return "";
            }
        }

        #endregion

        #region 计算港股交易所可交易手数：如果买,可买；如果卖，可卖。只考虑持仓和可用资金，不考虑挂单。

        /// <summary>
        /// 计算可交易手数
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="buySale"></param>
        /// <param name="orderPrice"></param>
        /// <returns></returns>
        public static long calMaxOrderNumberStockHK(StockInfo stockInfo, string buySale, string orderPrice)
        {
            // Returns 0 for a null stock, a missing currency entry, missing base-account funds, a
            // margin ratio of 1 or more, or any exception.
            long result = 0;

            try
            {
                if (stockInfo != null)
                {
                    // The stock's currency entry supplies the rate that converts the order price
                    // to the base currency.
                    ZiJinInfo zzjInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (zzjInfo == null) { return result; }

                    decimal totalMoney = 0M;
                    decimal orderPriceBase = 0M;
                    long canBuy = 0;

                    // Only the buy side uses funds and credit; any other side value returns the
                    // sellable holding.
                    if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        //买 = [总资金 - 保证金]/([下单价 + 交易费用][1-保证金比例系数])
                        //最后取整
                        orderPriceBase = GlobalFunctions.transferMoneyToBase(orderPrice.ToString(), zzjInfo.currencyRate);

                        // Funds come from the base account's cashable amount in
                        // ZiJinDataListStockHK; without that account the result stays 0.
                        ZiJinInfo ziJinInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                        if (ziJinInfo != null)
                        {
                            totalMoney = GlobalFunctions.PaseDecimal(ziJinInfo.cashable);

                            decimal marginPercent = GlobalFunctions.PaseDecimal(stockInfo.FMortgagePercent);
                            // A margin ratio of 1 or more would make (1 - ratio) zero or negative
                            // in the leveraged formulas, so it is logged and the method returns 0.
                            if (marginPercent >= 1)
                            {
                                GlobalFunctions.logOperation("股票" + stockInfo.code + "的按揭百分比设置异常：" + marginPercent);

                                return result;
                            }

                            // Credit in use so far equals the account's margin money plus the
                            // margin held by every pending stock order, taken from
                            // getGuaDanMortgageMoneyStockAll.
                            decimal currentCreditLimit = GlobalFunctions.PaseDecimal(ziJinInfo.tradeLimit);//使用额度
                            decimal totalOccupyMargin = GlobalFunctions.PaseDecimal(ziJinInfo.FMortgageMoney);//已用保证金
                            totalOccupyMargin = totalOccupyMargin + GlobalFunctions.getGuaDanMortgageMoneyStockAll();

                            decimal moneyCanUse = totalMoney;

                            // Package type "1" and "2" select which credit figure applies; any
                            // other value leaves canBuy at 0.
                            if (GlobalValues.PackageTypeStockHK == "1")//临时额度
                            {
                                if (GlobalValues.userTypeStockHK != "M")
                                {
                                    currentCreditLimit = GlobalFunctions.PaseDecimal(ziJinInfo.tradeLimit);
                                    // Leveraged quantity is cash divided by the cash share of each
                                    // share and then by the price. Example: cash 10000, ratio 0.5
                                    // and price 10 give 10000 / 0.5 / 10 = 2000 shares.
                                    long newCanBuy = (long)(moneyCanUse / (1 - marginPercent) / orderPriceBase);

                                    // Margin the new order would borrow is price times quantity
                                    // times ratio, e.g. 10 * 2000 * 0.5 = 10000.
                                    decimal needMarginMoney = orderPriceBase * newCanBuy * marginPercent;
                                    // If the credit limit covers existing plus new margin, the
                                    // leveraged quantity stands; otherwise the quantity falls back
                                    // to (todayTotal + limit) / price.
                                    if ((currentCreditLimit >= (totalOccupyMargin + needMarginMoney)))
                                    {
                                        canBuy = newCanBuy;
                                    }
                                    else
                                    {
                                        // A zero base price raises a division error here or above,
                                        // which is caught and logged and gives 0.
                                        canBuy = (long)(((GlobalFunctions.PaseDecimal(ziJinInfo.todayTotal) + currentCreditLimit)) / orderPriceBase);
                                    }
                                }
                                else
                                {
                                    long newCanBuy = (long)(moneyCanUse / (1 - marginPercent) / orderPriceBase);

                                    decimal needMarginMoney = orderPriceBase * newCanBuy * marginPercent;
                                    // For user type "M" under package "1", the limit compared
                                    // against is MarginLimit instead of tradeLimit.
                                    currentCreditLimit = GlobalFunctions.PaseDecimal(ziJinInfo.MarginLimit);
                                    if ((currentCreditLimit >= (totalOccupyMargin + needMarginMoney)))
                                    {
                                        canBuy = newCanBuy;
                                    }
                                    else
                                    {
                                        canBuy = (long)(((GlobalFunctions.PaseDecimal(ziJinInfo.todayTotal) + currentCreditLimit)) / orderPriceBase);
                                    }
                                }
                            }
                            else if (GlobalValues.PackageTypeStockHK == "2")//长期额度
                            {
                                if (GlobalValues.userTypeStockHK != "M")
                                {
                                    // Under package "2" only type "M" users are leveraged;
                                    // everyone else buys with cash alone at cash / price.
                                    canBuy = (long)(moneyCanUse / orderPriceBase);//现金账户不需要考虑保证金
                                }
                                else
                                {
                                    long newCanBuy = (long)(moneyCanUse / (1 - marginPercent) / orderPriceBase);

                                    decimal needMarginMoney = orderPriceBase * newCanBuy * marginPercent;
                                    // Type "M" under package "2" checks against the credit field.
                                    currentCreditLimit = GlobalFunctions.PaseDecimal(ziJinInfo.credit);
                                    if ((currentCreditLimit >= (totalOccupyMargin + needMarginMoney)))
                                    {
                                        canBuy = newCanBuy;
                                    }
                                    else
                                    {
                                        canBuy = (long)(((GlobalFunctions.PaseDecimal(ziJinInfo.todayTotal) + currentCreditLimit)) / orderPriceBase);
                                    }
                                }
                            }

                            // 最大可买数要保证是交易单位的整数倍
                            if (GlobalFunctions.PaseInt(stockInfo.FLotSize) != 0)
                            {
                                // Rounds down to a whole number of lots, e.g. 1234 with lot size
                                // 100 becomes 1200; a lot size of 0 or unparsable leaves the
                                // quantity unrounded.
                                result = canBuy - (canBuy % GlobalFunctions.PaseInt(stockInfo.FLotSize));
                            }
                            else
                            {
                                result = canBuy;
                            }

                        }

                    }
                    else
                    {
                        // Selling is limited by the holding alone; pending sell orders are not
                        // subtracted here.
                        result = GlobalFunctions.getHoldVolStock(stockInfo);
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return result;
        }

        /// <summary>
        /// 获取最大可交易的证书股数
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <returns></returns>
        public static int getHoldVolStock(StockInfo stockInfo)
        {
            int result = 0;

            try
            {
                // The sellable quantity is FCanTradeVol of the matching holding; no holding or a
                // failure gives 0.
                HoldInfoDispStockHK holdInfo = GlobalFunctions.getHoldInfoStock(stockInfo);
                if (holdInfo != null) { result = GlobalFunctions.PaseInt(holdInfo.FCanTradeVol); }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return result;
        }

        #endregion

        #region 获取期货交易所持仓量：买方向，为买方向持仓量，卖方向为卖方向持仓量


        #endregion

        #region 获取期货交易所挂单量：如果买，为买挂单量；如果卖，为卖挂单量


        #endregion

        /// <summary>
        /// 当前市场是否支持交易
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool istradeCan(StockInfo info, ref string msg)
        {
            // Delegates on the stock's MarketType; a null stock throws here, because this overload
            // does not catch.
            return GlobalFunctions.istradeCan(info.MarketType, ref msg);
        }

        /// <summary>
        /// Starts from true and turns false only when the market type matches one of the listed
        /// markets whose trade flag is off; unlisted market types are always allowed.
        /// </summary>
        public static bool istradeCan(string tradeflag, ref string msg)
        {
            bool result = true;

            try
            {
                // ASX is checked through TradeConfigDataManager rather than a GlobalValues flag,
                // so a missing "ASX" entry raises an exception and falls to the catch.
                if ((tradeflag == GlobalConstants.MarketType_StockHK && !GlobalValues.canTradeStockHK)
                    || (tradeflag == GlobalConstants.MarketType_StockAM && !GlobalValues.canTradeStockAM)
                    || (tradeflag == GlobalConstants.MarketType_KRX && !GlobalValues.canTradeStockKRX)
                    || (tradeflag == GlobalConstants.MarketType_SGQ && !GlobalValues.canTradeStockSGQ)
                     || (tradeflag == TradeType.StockASX.GetTradeTypeConfig().Text && !TradeConfigDataManager.StockInstance["ASX"].TradeRight))
                {
                    result = false;
                    // msg is written only when trading is refused; otherwise the caller's text is
                    // left untouched.
                    msg = ZDExtensionMethods.ResourceValue("Msg_Content_100826") + GlobalValues.CustomerServiceContact;
                }

                return result;
            }
            catch (Exception ex)
            {
                // On an exception the result is still true unless the refusing branch had already
                // run, so errors allow trading.
                GlobalFunctions.logException(ex);

                return result;
            }
        }

        /// <summary>
        /// 交易类型是否有交易权限
        /// </summary>
        /// <param name="tradetype"></param>
        /// <param name="msg">提示信息</param>
        /// <returns></returns>
        public static bool TradeRightValidate(TradeType tradetype, ref string msg)
        {
            bool result = true;

            try
            {
                // A trade type with no configuration entry throws, which is logged, and the method
                // returns true.
                if (!TradeConfigDataManager.StockInstance[tradetype].TradeRight)
                {
                    result = false;
                    msg = ZDExtensionMethods.ResourceValue("Msg_Content_100826") + GlobalValues.CustomerServiceContact;
                }

                return result;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

                return result;
            }
        }

        /// <summary>
        /// 交易类型是否有交易权限（没有权限时弹出提示）
        /// </summary>
        /// <param name="stock"></param>
        /// <returns></returns>
        public static bool TradeRightValidate(StockInfo stock)
        {
            bool result = true;

            try
            {
                // Unlike the other overloads, a null stock is refused.
                if (stock == null)
                {
                    return false;
                }

                TradeConfigData tradeConfigData;
                // Stock trade types look up their entry by trade type and outer futures by
                // exchange; any other type skips the check and is allowed.
                if (TradeType.Stock.Contains(stock.TradeType))
                {
                    tradeConfigData = TradeConfigDataManager.StockInstance[stock.TradeType];
                }
                else if (stock.TradeType == TradeType.FuturesCNOut)
                {
                    tradeConfigData = TradeConfigDataManager.FuturesCNOutInstance[stock.jiaoyisuo];
                }
                else
                {
                    return true;
                }

                // A missing configuration entry refuses trading without showing a message.
                if (tradeConfigData == null)
                {
                    return false;
                }

                if (!tradeConfigData.TradeRight)
                {
                    result = false;

                    // This overload shows the refusal in a message box instead of returning it
                    // through a parameter, so it needs a UI context.
                    ZDExtensionMethods.ShowMessageBox(ZDExtensionMethods.ResourceValue("Msg_Content_100826") + GlobalValues.CustomerServiceContact);
                }

                return result;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

                return result;
            }
        }

        /// <summary>
        /// 获取IPO新股列表
        /// groupby 市场
        /// </summary>
        public static void getIPOList(string strlanguage = "chn", string strType = "b", string strMax = "100")
        {
            // Results are appended to shared IPO lists; nothing is returned, and any failure, such
            // as an empty or invalid reply, is only logged.
            try
            {
                string urlFormat = "";

                string strBroker = "YOUR_BROKER_CODE";
                string strLanguage = strlanguage; //Language 语言
                string strEncoding = "big5";      //strEncoding 文字编码
                string strinType = strType;     //Type 过滤种类 strType
                string strMaximum = strMax;     //Maximum 上限
                //strFormat Unicode编码
                String strFormat = "1";

                // The emulation flag selects the test host of the feed and the production host
                // otherwise; both take the same six placeholders.
                if (GlobalValues.IsMoNiFlag)
                {
                    urlFormat = "http://product1-uat.aastocks.com/xml/datafeed/getipo.ashx?broker={0}&language={1}&encoding={2}&type={3}&max={4}&format={5}";
                }
                else
                {
                    urlFormat = "http://product1.aastocks.com/xml/datafeed/getipo.ashx?broker={0}&language={1}&encoding={2}&type={3}&max={4}&format={5}";
                }

                // Empty language falls back to "chn"; "eng" and "chn" each set their own encoding
                // code, and other languages keep the initial default.
                if (String.IsNullOrEmpty(strLanguage))
                {
                    strLanguage = "chn";
                    strEncoding = "big5";
                }
                else
                {
                    if (strLanguage == "eng")
                    {
                        strEncoding = "uft8";
                    }
                    else if (strLanguage == "chn")
                    {
                        strEncoding = "big5";
                    }
                }

                // An empty type falls back to "b".
                if (string.IsNullOrEmpty(strinType)) { strinType = "b"; }//获取B类股，默认的新股价格是T+2不准确

                string[] parameters = { strBroker, strLanguage, strEncoding, strinType, strMaximum, strFormat };

                // The GET path of sendPost fills the placeholders in order and returns "" on
                // failure, which makes LoadXml throw and lands in the catch below.
                string result = GlobalFunctions.sendPost(urlFormat, parameters, "GET");


                //< Root >
                //< IPO >
                //< StockID >836 </ StockID >
                //< Symbol >HK.00836 </ Symbol >
                //< StockName > 华润电力 </ StockName >
                //< ListingDate > 2015/09/30 24:00 </ ListingDate >
                //< LotSize >1000 </ LotSize >
                //< IssuePrice >0 </ IssuePrice >
                //</ IPO >
                //</ Root >

                XmlDocument xmlDoc = new XmlDocument();
                // Clearing the resolver stops the parser from fetching external DTDs or entities
                // referenced by the reply.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(result);

                // Only IPO elements directly under the Root element are read.
                XmlNodeList nodeList = xmlDoc.SelectNodes("Root/IPO");
                foreach (XmlNode node in nodeList)
                {
                    XmlNodeList xnl = node.ChildNodes;

                    IPOInfo ipoInfo = new IPOInfo();
                    // Fields are taken by child position, so the feed must keep this element order
                    // (as in the sample above); an IPO element with fewer than six children makes
                    // Item return null and throws, which ends the whole loop.
                    ipoInfo.stockID = xnl.Item(0).InnerText;
                    ipoInfo.symbol = xnl.Item(1).InnerText;
                    ipoInfo.stockName = xnl.Item(2).InnerText;
                    ipoInfo.listingDate = xnl.Item(3).InnerText;
                    ipoInfo.lotSize = xnl.Item(4).InnerText;
                    ipoInfo.issuePrice = xnl.Item(5).InnerText;

                    // An entry is appended only when IPOInfoList has no row with the same stockID
                    // and symbol, so repeated calls do not duplicate rows that appear there.
                    if (GlobalValues.IPOInfoList.FirstOrDefault(p => p.stockID == ipoInfo.stockID && p.symbol == ipoInfo.symbol) == null)
                    {
                        GlobalValues.listIPOInfo.Add(ipoInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Maps "Futures" to 0, "StockHK" to 1 and "StockAM" to 3; every other text, including
        /// null, gives -1, and 2 is never produced.
        /// </summary>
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
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

                return -1;
            }
        }

        /// <summary>
        /// 获取新闻
        /// groupby 新闻种类
        /// </summary>
        /// <param name="strReal"></param>
        /// <param name="strNewstype"></param>
        /// <param name="strMax"></param>
        public static void getNewsList(string strReal, string strNewstype = "", string newsID = "", string strOper = "", string strMax = "", string strType = "1")
        {
            try
            {
                string urlFormat = "";

                string strBroker = "YOUR_BROKER_CODE";
                string strSource = "AAFN";
                string strreal = strReal;       //real是否实时

                string strnewstype = strNewstype;   //newstype 新闻样式：NOW - 最新新闻；TA - 技术分析；.HK - 港股消息；REC - 评级转变。不分大小写。(Default :"")
                string strenewsID = newsID;     //id新闻标号：numeric。(DefaultStr :"")
                string stroper = strOper;       //oper运算：NEXT 向下转；LAST 向上转。
                string strmaximum = strMax;     //max上限：1 - 50。(Default :1)
                string strtype = strType;        //Type：Temporary temp 只有一天（Default）；Delta delta 10日；Extended extend 20日。 2017.1.7增加1下一条有消息的，3下一条没有的，4上一条有消息的 ,5上一条没有的

                // The emulation flag selects the test or production news host; the URL carries
                // eight placeholders filled in order from the parameters below.
                if (GlobalValues.IsMoNiFlag)
                {
                    urlFormat = "http://product1-uat.aastocks.com/Xml/DataFeed/GetNews.ashx?broker={0}&source={1}&real={2}&newstype={3}&id={4}&oper={5}&max={6}&type={7}";
                }
                else
                {
                    urlFormat = "http://product1.aastocks.com/Xml/DataFeed/GetNews.ashx?broker={0}&source={1}&real={2}&newstype={3}&id={4}&oper={5}&max={6}&type={7}";
                }

                // An empty real-time flag defaults to "2".
                if (string.IsNullOrEmpty(strreal))
                {
                    strreal = "2";
                }

                // Paging direction only makes sense relative to a news id: without an id the
                // operation is cleared, and with an id it defaults to "NOW".
                if (string.IsNullOrEmpty(newsID))
                {
                    stroper = "";
                }
                else
                {
                    if (string.IsNullOrEmpty(stroper))
                    {
                        stroper = "NOW";     //默认实时
                    }
                }

                string[] parameters = { strBroker, strSource, strreal, strnewstype, strenewsID, stroper, strmaximum, strtype };
                // A failed request returns "", so LoadXml throws and the catch ends the update
                // without touching the lists.
                string result = GlobalFunctions.sendPost(urlFormat, parameters, "GET");

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(result);

                foreach (XmlNode node in xmlDoc.SelectNodes("Root/NewsItem"))
                {
                    XmlNodeList xnl = node.ChildNodes;

                    // Items without child elements are skipped; items with fewer than seven
                    // children throw on the positional reads and stop the loop.
                    if (xnl.Count > 0)
                    {
                        NewsInfo newsinfo = new NewsInfo();
                        newsinfo.newsID = xnl.Item(0).InnerText;
                        newsinfo.newsDate = xnl.Item(1).InnerText;
                        newsinfo.category = xnl.Item(2).InnerText;
                        newsinfo.author = xnl.Item(3).InnerText;
                        newsinfo.headline = xnl.Item(4).InnerText;
                        newsinfo.content = xnl.Item(5).InnerText;
                        newsinfo.related_Stocks = xnl.Item(6).InnerText;

                        // The requested news type, not the item's own category, selects the target
                        // list; "" and "NOW" share one list, and any unlisted type parses the item
                        // without storing it.
                        if (strNewstype == "" || strNewstype == "NOW")
                        {
                            if (GlobalValues.NewsNOWInfoList.FirstOrDefault(p => p.newsID == newsinfo.newsID) == null)
                            {
                                GlobalValues.listNewsNOWInfo.Add(newsinfo);
                            }
                        }
                        else if (strNewstype == "RUM")
                        {
                            if (GlobalValues.NewsRUMInfoList.FirstOrDefault(p => p.newsID == newsinfo.newsID) == null)
                            {
                                GlobalValues.listNewsRUMInfo.Add(newsinfo);
                            }
                        }
                        else if (strNewstype == "TA")
                        {
                            if (GlobalValues.NewsTAInfoList.FirstOrDefault(p => p.newsID == newsinfo.newsID) == null)
                            {
                                GlobalValues.listNewsTAInfo.Add(newsinfo);
                            }
                        }
                        else if (strNewstype == ".HK")
                        {
                            if (GlobalValues.NewsHKInfoList.FirstOrDefault(p => p.newsID == newsinfo.newsID) == null)
                            {
                                GlobalValues.listNewsHKInfo.Add(newsinfo);
                            }
                        }
                        else if (strNewstype == "REC")
                        {
                            if (GlobalValues.NewsRECInfoList.FirstOrDefault(p => p.newsID == newsinfo.newsID) == null)
                            {
                                GlobalValues.listNewsRECInfo.Add(newsinfo);
                            }
                        }

                        // Runs for every parsed item, stored or not, so the highest known id
                        // advances even for duplicates.
                        getMaxNewsID(newsinfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Strips the category prefix from the id and keeps the larger number in
        /// GlobalValues.islastNOWID. Example: "NOW.1234" gives "1234", which replaces a stored
        /// "1200". Every listed category writes that same field, and other categories change
        /// nothing.
        /// </summary>
        private static void getMaxNewsID(NewsInfo info)
        {
            try
            {
                if (info.category == "NOW")
                {
                    // Replace removes the prefix anywhere in the id, not only at the start; an
                    // empty remainder is ignored.
                    string newsNumber = info.newsID.Replace("NOW.", "");
                    if (!string.IsNullOrEmpty(newsNumber))
                    {
                        // Numbers are compared through PaseInt, so an unparsable stored or new id
                        // compares as whatever PaseInt returns for it.
                        if (GlobalFunctions.PaseInt(newsNumber) > GlobalFunctions.PaseInt(GlobalValues.islastNOWID))
                        {
                            GlobalValues.islastNOWID = newsNumber;
                        }
                    }
                }
                else if (info.category == "RUM")
                {
                    string newsNumber = info.newsID.Replace("RUM.", "");
                    if (!string.IsNullOrEmpty(newsNumber))
                    {
                        if (GlobalFunctions.PaseInt(newsNumber) > GlobalFunctions.PaseInt(GlobalValues.islastNOWID))
                        {
                            GlobalValues.islastNOWID = newsNumber;
                        }
                    }
                }
                else if (info.category == "TA")
                {
                    string newsNumber = info.newsID.Replace("TA.", "");
                    if (!string.IsNullOrEmpty(newsNumber))
                    {
                        if (GlobalFunctions.PaseInt(newsNumber) > GlobalFunctions.PaseInt(GlobalValues.islastNOWID))
                        {
                            GlobalValues.islastNOWID = newsNumber;
                        }
                    }
                }
                else if (info.category == "HK")
                {
                    string newsNumber = info.newsID.Replace("HK.", "");
                    if (!string.IsNullOrEmpty(newsNumber))
                    {
                        if (GlobalFunctions.PaseInt(newsNumber) > GlobalFunctions.PaseInt(GlobalValues.islastNOWID))
                        {
                            GlobalValues.islastNOWID = newsNumber;
                        }
                    }
                }
                else if (info.category == "REC")
                {
                    string newsNumber = info.newsID.Replace("REC.", "");
                    if (!string.IsNullOrEmpty(newsNumber))
                    {
                        if (GlobalFunctions.PaseInt(newsNumber) > GlobalFunctions.PaseInt(GlobalValues.islastNOWID))
                        {
                            GlobalValues.islastNOWID = newsNumber;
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
        /// 发送HTTP请求并返回响应文本
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        public static string sendPost(String url, String[] parameters, String method)
        {
            // The method is compared case-insensitively with "post"; every other value, including
            // "GET", goes to the URL-template path, and a null method throws and returns "".
            try
            {
                // POST sends the parameters as the form body, and the URL is used unchanged, so
                // its placeholders are not filled.
                if (method.ToLower() == "post")
                {
                    HttpWebResponse response = null;
                    Stream reqStream = null;

                    try
                    {
                        HttpWebRequest request;

                        request = (HttpWebRequest)WebRequest.Create(url);
                        request.Method = method;
                        // Each POST uses a one-shot HTTP/1.0 connection with a 5-second timeout.
                        request.KeepAlive = false;
                        request.ProtocolVersion = HttpVersion.Version10;
                        request.Timeout = 5000;
                        // 发送POST数据  
                        request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";  //post
                        // The parameters are joined with '&' as given, so each element should
                        // already be a "name=value" pair; null parameters send an empty body.
                        byte[] postData = Encoding.UTF8.GetBytes(parameters == null ? "" : string.Join("&", parameters));
                        request.ContentLength = postData.Length;
                        reqStream = request.GetRequestStream();
                        reqStream.Write(postData, 0, postData.Length);
                        reqStream.Close();

                        response = (HttpWebResponse)request.GetResponse();
                        // The reply is decoded with the charset the server declares in its
                        // headers.
                        Encoding encoding = Encoding.GetEncoding(response.CharacterSet);
                        return GetResponseAsString(response, encoding);
                    }
                    catch (Exception ex)
                    {
                        // On this path a failure returns the exception message text instead of "",
                        // so callers cannot tell an error from a reply by emptiness.
                        return ex.Message;
                    }
                    finally
                    {
                        // Closing again is harmless, because GetResponseAsString has already
                        // closed the response and its stream.
                        if (reqStream != null) reqStream.Close();
                        if (response != null) response.Close();
                    }
                }
                else
                {
                    // GET fills the {0}, {1}, ... placeholders from parameters; if that fails the
                    // URL becomes "" and WebRequest.Create throws into the outer catch.
                    String strURL = getUrlByParam(url, parameters);
                    HttpWebRequest request;

                    request = (HttpWebRequest)WebRequest.Create(strURL);
                    request.Method = "GET";
                    // Only the read and write timeout is set here; the connect timeout stays at
                    // the request default.
                    request.ReadWriteTimeout = 5000;
                    request.ContentType = "text/html;charset=big5";

                    // The reply is always decoded as big5, whatever charset the server declares,
                    // and both the response and the reader are disposed on return.
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    using (StreamReader myStreamReader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("big5")))
                    {
                        return myStreamReader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

                return "";
            }
        }

        /// <summary>
        /// 将参数依次替换到URL的{0}、{1}...占位符中
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static String getUrlByParam(String url, String[] param = null)
        {

            //格式化字符串返回
            try
            {
                // Placeholders are filled one index at a time with values inserted as given,
                // without URL encoding. Example: "a?x={0}&y={1}" with ["1","2"] gives "a?x=1&y=2".
                // A value that itself contains "{1}" would be replaced on a later pass.
                String tempStr = url;
                // A null param array throws here; the exception is logged and "" is returned.
                for (int i = 0; i < param.Length; i++)
                {
                    // Placeholders with no matching index stay in the URL as literal text.
                    tempStr = tempStr.Replace("{" + i + "}", param[i]);
                }
                return tempStr;
            }
            catch (Exception ex)
            {
                // An empty URL returned here makes the caller's request creation fail.
                GlobalFunctions.logException(ex);

                return "";
            }
        }

        /// <summary>
        /// 读取HTTP响应文本
        /// </summary>
        /// <param name="rsp"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            // Takes ownership of the response: it is closed in the finally block, so the caller
            // must not read it afterwards.
            Stream stream = null;
            StreamReader reader = null;

            try
            {
                // 以字符流的方式读取HTTP响应  
                stream = rsp.GetResponseStream();
                // The caller chooses the encoding; no charset detection happens here.
                reader = new StreamReader(stream, encoding);

                return reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

                return "";
            }
            finally
            {
                // 释放资源  
                if (reader != null) reader.Close();
                // Stream and response are closed after the reader, each only if it was obtained,
                // so a failure in GetResponseStream still closes the response.
                if (stream != null) stream.Close();
                if (rsp != null) rsp.Close();
            }
        }
    }
}
