/*
 * Works out how many lots a futures or option order can take from available money and held
 * positions, and copies incoming ten-level quotes into a StockInfo. Each max-order routine checks
 * its inputs, finds the contract, its StockInfo and the fund records in the GlobalValues lists,
 * and derives a margin and a fee per lot. It divides available money by their sum, cuts the result
 * to whole lots and, where positions are counted, adds lots from netted holdings. The StockInfo
 * overload picks a helper by TradeType and product type. Every method catches exceptions and
 * passes them to logException instead of rethrowing.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using CommonClassLib;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using BaseLib.Bean;
using Microsoft.Win32;
using System.Management;
using System.Resources;
using StockCNLib;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        #region 更新弹出五档列表
        /// <summary>
        /// 更新弹出五档列表
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="marketData"></param>
        public static void updatePopupList(StockInfo stockInfo,CommonClassLib.MarketInfo marketData)
        {
            // Any exception during the quote update is logged and swallowed, so a bad tick does
            // not reach the caller.
            try
            {
                // Nothing changes unless both objects exist, the instrument is flagged for
                // display, quote reception has started and the quote type is not "Y". Each check
                // returns silently.
                if (stockInfo == null)
                    return;
                if (marketData == null)
                    return;
                if (!stockInfo.displayFlag)
                    return;
                if (!GlobalValues.startReceiveMarketDataFlag)
                {
                    return;
                }
                if(marketData.type=="Y")
                {
                    return;
                }
                decimal numberDot = stockInfo.getDotLen(0);

                // Feeds each of the ten sell levels, as a price and volume pair, into stockInfo
                // through SetPriceLevel. Level 1 is the pair of fields with no numeric suffix.
                stockInfo.SetPriceLevel(BuySellDirection.Sell, 1, marketData.salePrice, marketData.saleNumber);
                stockInfo.SetPriceLevel(BuySellDirection.Sell, 2, marketData.salePrice2, marketData.saleNumber2);
                stockInfo.SetPriceLevel(BuySellDirection.Sell, 3, marketData.salePrice3, marketData.saleNumber3);
                stockInfo.SetPriceLevel(BuySellDirection.Sell, 4, marketData.salePrice4, marketData.saleNumber4);
                stockInfo.SetPriceLevel(BuySellDirection.Sell, 5, marketData.salePrice5, marketData.saleNumber5);
                stockInfo.SetPriceLevel(BuySellDirection.Sell, 6, marketData.salePrice6, marketData.saleNumber6);
                stockInfo.SetPriceLevel(BuySellDirection.Sell, 7, marketData.salePrice7, marketData.saleNumber7);
                stockInfo.SetPriceLevel(BuySellDirection.Sell, 8, marketData.salePrice8, marketData.saleNumber8);
                stockInfo.SetPriceLevel(BuySellDirection.Sell, 9, marketData.salePrice9, marketData.saleNumber9);
                stockInfo.SetPriceLevel(BuySellDirection.Sell, 10, marketData.salePrice10, marketData.saleNumber10);

                // Same feed for the ten buy levels, with level 1 taken from buyPrice and
                // buyNumber.
                stockInfo.SetPriceLevel(BuySellDirection.Buy, 1, marketData.buyPrice, marketData.buyNumber);
                stockInfo.SetPriceLevel(BuySellDirection.Buy, 2, marketData.buyPrice2, marketData.buyNumber2);
                stockInfo.SetPriceLevel(BuySellDirection.Buy, 3, marketData.buyPrice3, marketData.buyNumber3);
                stockInfo.SetPriceLevel(BuySellDirection.Buy, 4, marketData.buyPrice4, marketData.buyNumber4);
                stockInfo.SetPriceLevel(BuySellDirection.Buy, 5, marketData.buyPrice5, marketData.buyNumber5);
                stockInfo.SetPriceLevel(BuySellDirection.Buy, 6, marketData.buyPrice6, marketData.buyNumber6);
                stockInfo.SetPriceLevel(BuySellDirection.Buy, 7, marketData.buyPrice7, marketData.buyNumber7);
                stockInfo.SetPriceLevel(BuySellDirection.Buy, 8, marketData.buyPrice8, marketData.buyNumber8);
                stockInfo.SetPriceLevel(BuySellDirection.Buy, 9, marketData.buyPrice9, marketData.buyNumber9);
                stockInfo.SetPriceLevel(BuySellDirection.Buy, 10, marketData.buyPrice10, marketData.buyNumber10);




                // Copies every level back from stockInfo onto marketData, so marketData ends up
                // holding whatever SetPriceLevel stored rather than the raw incoming values.
                marketData.saleNumber = stockInfo.saleNumber;
                marketData.saleNumber2 = stockInfo.saleNumber2;
                marketData.saleNumber3 = stockInfo.saleNumber3;
                marketData.saleNumber4 = stockInfo.saleNumber4;
                marketData.saleNumber5 = stockInfo.saleNumber5;
                marketData.salePrice = stockInfo.salePrice;
                marketData.salePrice2 = stockInfo.salePrice2;
                marketData.salePrice3 = stockInfo.salePrice3;
                marketData.salePrice4 = stockInfo.salePrice4;
                marketData.salePrice5 = stockInfo.salePrice5;


                marketData.saleNumber6 = stockInfo.saleNumber6;
                marketData.saleNumber7 = stockInfo.saleNumber7;
                marketData.saleNumber8 = stockInfo.saleNumber8;
                marketData.saleNumber9 = stockInfo.saleNumber9;
                marketData.saleNumber10 = stockInfo.saleNumber10;

                marketData.salePrice6 = stockInfo.salePrice6;
                marketData.salePrice7 = stockInfo.salePrice7;
                marketData.salePrice8 = stockInfo.salePrice8;
                marketData.salePrice9 = stockInfo.salePrice9;
                marketData.salePrice10 = stockInfo.salePrice10;

                marketData.buyNumber = stockInfo.buyNumber;
                marketData.buyNumber2 = stockInfo.buyNumber2;
                marketData.buyNumber3 = stockInfo.buyNumber3;
                marketData.buyNumber4 = stockInfo.buyNumber4;
                marketData.buyNumber5 = stockInfo.buyNumber5;
                marketData.buyPrice = stockInfo.buyPrice;
                marketData.buyPrice2 = stockInfo.buyPrice2;
                marketData.buyPrice3 = stockInfo.buyPrice3;
                marketData.buyPrice4 = stockInfo.buyPrice4;
                marketData.buyPrice5 = stockInfo.buyPrice5;

                marketData.buyNumber6 = stockInfo.buyNumber6;
                marketData.buyNumber7 = stockInfo.buyNumber7;
                marketData.buyNumber8 = stockInfo.buyNumber8;
                marketData.buyNumber9 = stockInfo.buyNumber9;
                marketData.buyNumber10 = stockInfo.buyNumber10;

                marketData.buyPrice6 = stockInfo.buyPrice6;
                marketData.buyPrice7 = stockInfo.buyPrice7;
                marketData.buyPrice8 = stockInfo.buyPrice8;
                marketData.buyPrice9 = stockInfo.buyPrice9;
                marketData.buyPrice10 = stockInfo.buyPrice10;

                // When this instrument is linked to a main instrument, the main one is refreshed
                // from this instrument's levels after the copy-back.
                if (stockInfo.MainStockInfo != null)
                {
                    stockInfo.MainStockInfo.UpdateMultiLevel(stockInfo);
                }
            }
            catch (Exception newError)
            {
                logException(newError);
            }

        }


        #endregion

        #region 委托转换
        #endregion

        #region 根据交易所代码、合约理代码、买卖方向、当前价格计算最大可下单手数
        /// <summary>
        /// 根据交易所代码、合约理代码、买卖方向、当前价格计算最大可下单手数
        /// </summary>
        /// <param name="jiaoyisuoCode"></param>
        /// <param name="contractNo"></param>
        /// <param name="buySale"></param>
        /// <param name="orderPrice"></param>
        /// <returns></returns>
        public static long calMaxOrderNumberFutures(string jiaoyisuoCode, string contractNo, BuySellDirection buySale, string orderPrice)
        {
            // ret stays 0 on every early return and on any exception, because it is assigned only
            // on the last line of the try block.
            long ret = 0;
            try
            {
                // Requires an exchange code, a contract code, a Buy or Sell direction and a price
                // that parses to a nonzero decimal. Any miss yields 0 lots.
                if (isNull(jiaoyisuoCode))
                {
                    return ret;
                }
                if (isNull(contractNo))
                {
                    return ret;
                }

                if (buySale != BuySellDirection.Buy && buySale != BuySellDirection.Sell)
                {
                    return ret;
                }


                if (isNull(orderPrice))
                {
                    return ret;
                }

                decimal dOrderPrice = 0;

                if (!decimal.TryParse(orderPrice, out dOrderPrice))
                {
                    return ret;
                }

                if (dOrderPrice==0)
                {
                    return ret;
                }
                UseContract contractInfo = null;
                StockInfo stockInfoItem = null;
                // Both the contract record and its futures StockInfo must be found by contract and
                // exchange code. The StockInfo supplies the tick, margin, fee and size fields used
                // below.
                contractInfo = getContractInfoByCodeAndExchange(contractNo, jiaoyisuoCode);

                stockInfoItem = getStockInfoFuturesByCodeAndExchange(contractNo, jiaoyisuoCode);

                if (contractInfo == null)
                {
                    return ret;
                }
                if (stockInfoItem == null)
                {
                    return ret;
                }

                // Available money comes from the record for GlobalConstants.baseAccountNo in
                // GlobalValues.ZiJinDataList. contractZijinInfo, found for the instrument,
                // supplies the currencyRate used later for conversion.
                ZiJinInfo zjInfo = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (zjInfo == null)
                {
                    return ret;
                }
                ZiJinInfo contractZijinInfo = getZiJinInfoByStockInfo(stockInfoItem);
                if (contractZijinInfo == null)
                {
                    return ret;
                }
                decimal todayCanUse = 0;

                int oppositeNum = 0;//买对应卖;卖对应买的合约数量
                int samePositionNum = 0;//同向持仓
                // Fills the held and pending counts for this contract through out parameters,
                // keyed by the contract's own exchange and code.
                calContractHoldNumberFutures(contractInfo.FExchangeNo, contractInfo.code, out oppositeNum, out samePositionNum);
                int oppositePendingCount = 0;//买对应卖;卖对应买的合约数量
                int samePendingCount = 0;//同向持仓
                calContractPaiDuiNumberFutures(contractInfo.FExchangeNo, contractInfo.code, out samePendingCount, out oppositePendingCount);
                // Nets the two holdings against each other so that at most one side stays nonzero.
                // For example, same 5 and opposite 3 become 2 and 0, while same 2 and opposite 5
                // become 0 and 3.
                if (samePositionNum >= oppositeNum)
                {
                    samePositionNum -= oppositeNum;
                    oppositeNum = 0;
                }
                else
                {
                    oppositeNum -= samePositionNum;
                    samePositionNum = 0;
                }

                int todayCanbuyOrSaleFutures = 0;
                int todayHoldFutures = 0;

                // Position lots are twice the remaining netted holding on the chosen side minus
                // that side's pending count. For example, Buy with samePositionNum 2 and
                // samePendingCount 1 gives 3. Negative values are clamped to 0 below.
                if (buySale == BuySellDirection.Buy)
                {
                    todayCanbuyOrSaleFutures = samePositionNum * 2 - samePendingCount;
                    todayHoldFutures = samePositionNum;
                }
                else
                {
                    todayCanbuyOrSaleFutures = oppositeNum * 2 - oppositePendingCount;
                    todayHoldFutures = oppositeNum;
                }
                if (todayCanbuyOrSaleFutures < 0)
                {
                    todayCanbuyOrSaleFutures = 0;
                }
                decimal perNum = 0;
                decimal todayCanUseNum = 0;
                // todayCanUse is parsed from the base account's text field with PaseDecimal,
                // whatever currency the account holds.
                if (zjInfo.currencyNo == GlobalConstants.baseCurrencyNo)
                {
                    todayCanUse = PaseDecimal(zjInfo.todayCanUse);
                }
                else
                {
                    todayCanUse = PaseDecimal(zjInfo.todayCanUse);
                }
                // When available money is not positive, the funds term stays 0 and only the
                // position lots are returned.
                if (todayCanUse > 0)
                {

                    //合约乘数
                    decimal multiply = 1;
                    //冻结保证金
                    decimal freezenMoneyFutures = 0;
                    decimal friFutures = 0;
                    decimal friInFee = 0;

                    // Tick size, margin, fee and productDot are parsed from the StockInfo's
                    // fields. multiply is fixed at 1, so it scales nothing in these formulas.
                    decimal minPriceChange = PaseDecimal(getMinPriceChange(stockInfoItem));

                    decimal freezenMoney = PaseDecimal(stockInfoItem.freezenMoney);
                    decimal freezenPercent = PaseDecimal(stockInfoItem.freezenPercent);
                    decimal productDot = 1;
                    decimal price = getRealPrice(stockInfoItem, dOrderPrice);
                    decimal feeMoney = PaseDecimal(stockInfoItem.feeMoney);
                    decimal feePercent = PaseDecimal(stockInfoItem.feePercent);

                    productDot = PaseDecimal(stockInfoItem.productDot);

                    // Futures path (productType "F" or the QIHUO constant). friFutures = price *
                    // productDot / minPriceChange is the per-lot base for the percentage rates.
                    // For example, price 3500, productDot 10 and tick 1 give 35000.
                    if (stockInfoItem.productType == "F" || stockInfoItem.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                    {
                        if (minPriceChange != 0)
                        {
                            friFutures = price * multiply * productDot / minPriceChange;
                        }



                        // Percentage margin applies when freezenPercent is positive and the tick
                        // is nonzero, e.g. 35000 * 0.1 = 3500. Otherwise a positive fixed
                        // freezenMoney per lot is used, and with neither the margin stays 0.
                        if (freezenPercent > 0 && minPriceChange != 0)
                        {
                            freezenMoneyFutures = price * multiply * productDot / minPriceChange * freezenPercent;
                        }
                        else if (freezenMoney > 0)
                        {
                            freezenMoneyFutures = freezenMoney * multiply;
                        }

                        // The fee is friFutures * feePercent when feePercent is positive, e.g.
                        // 35000 * 0.0001 = 3.5. Otherwise it is the fixed feeMoney per lot, which
                        // may be 0.
                        if (feePercent > 0)
                        {
                            friInFee = friFutures * feePercent;
                        }
                        else
                        {
                            friInFee = feeMoney * multiply;
                        }
                    }
                    else
                    {
                        // Other product types compute friFutures the same way. Percentage margin
                        // is instead based on the strike fields: getRealPrice of FPriceStrike *
                        // FProductDotStrike / FUpperTickStrike * freezenPercent. FUpperTickStrike
                        // must be nonzero to avoid dividing by zero.
                        if (minPriceChange != 0)
                        {
                            friFutures = price * multiply * productDot / minPriceChange;
                        }



                        if (freezenPercent > 0 && minPriceChange != 0 && stockInfoItem.FUpperTickStrike != 0)
                        {
                            freezenMoneyFutures = getRealPrice(stockInfoItem, stockInfoItem.FPriceStrike)
                                * multiply * stockInfoItem.FProductDotStrike / stockInfoItem.FUpperTickStrike * freezenPercent;
                        }
                        else if (freezenMoney > 0)
                        {
                            freezenMoneyFutures = freezenMoney * multiply;
                        }

                        if (feePercent > 0)
                        {
                            friInFee = friFutures * feePercent;
                        }
                        else
                        {
                            friInFee = feeMoney * multiply;
                        }


                        // A Buy is charged friFutures alone. A Sell is charged the strike-based
                        // margin minus friFutures, e.g. 5000 - 1200 = 3800.
                        if (buySale == BuySellDirection.Buy)
                        {
                            freezenMoneyFutures = friFutures;
                        }
                        else
                        {
                            freezenMoneyFutures -= friFutures;
                        }
                    }
                    // The per-lot margin and fee go through transferMoneyToBase as strings,
                    // together with the instrument's currencyRate.
                    perNum = transferMoneyToBase(freezenMoneyFutures.ToString(), contractZijinInfo.currencyRate);
                    decimal perNum2InFee = transferMoneyToBase(friInFee.ToString(), contractZijinInfo.currencyRate);

                    decimal allowMoneyFutures = todayHoldFutures * perNum;
                    // Funds lots are the money left after paying fees on the position lots,
                    // divided by margin plus fee per lot. For example, (10000 - 3 * 100) / (900 +
                    // 100) = 9.7. This step is skipped when the per-lot cost is not positive,
                    // leaving 0.
                    if (perNum + perNum2InFee > 0)
                    {
                        if (todayCanbuyOrSaleFutures > 0)
                        {
                            todayCanUseNum = (todayCanUse - todayCanbuyOrSaleFutures * perNum2InFee) / (perNum + perNum2InFee);
                        }
                        else
                        {
                            todayCanUseNum = (todayCanUse) / (perNum + perNum2InFee);
                        }

                    }
                    if (todayCanUseNum < 0)
                    {
                        todayCanUseNum = 0;
                    }
                    // A fractional count is cut at the decimal point in its text form, so 9.7
                    // becomes 9 rather than rounding up to 10.
                    if (todayCanUseNum % decimal.One != 0)//小数
                    {
                        todayCanUseNum = PaseDecimal(todayCanUseNum.ToString().Substring(0, todayCanUseNum.ToString().IndexOf(".")));
                    }


                }

                // The result is the whole funds lots plus the position lots, e.g. 9 + 3 = 12.
                // Because the value is already whole, ToString("0") does not round it.
                ret = long.Parse(todayCanUseNum.ToString("0")) + todayCanbuyOrSaleFutures;
            }
            catch (Exception newError)
            {
                logException(newError);
            }

            return ret;
        }


        /// <summary>
        /// Variant where the caller supplies the holdings, pending counts, conversion rate and
        /// money. It fills the buy and sell limits together through the ref outputs.
        /// </summary>
        public static void calMaxOrderNumberFutures(string jiaoyisuoCode, string contractNo, decimal contractCurrencyToBase, string orderPrice,
            int holdbuyNum, int holdsaleNum, int PaiDuibuyNum, int PaiDuisaleNum, decimal todayCanUseBase,
                       ref   int maxBuyNum, ref   int maxSaleNum)
        {
            // Early returns and exceptions leave maxBuyNum and maxSaleNum as the caller set them.
            // Zero available money also returns early, with no output change.
            try
            {
                if (isNull(jiaoyisuoCode))
                {
                    return;
                }
                if (isNull(contractNo))
                {
                    return;
                }

                if (isNull(orderPrice))
                {
                    return;
                }

                decimal dOrderPrice = 0;

                if (!decimal.TryParse(orderPrice, out dOrderPrice))
                {
                    return;
                }

                if (dOrderPrice == 0)
                {
                    return;
                }
                if (todayCanUseBase == 0)
                {
                    return;
                }
                StockInfo stockInfoItem = null;
                UseContract contractInfo = getContractInfoByCodeAndExchange(contractNo, jiaoyisuoCode);

                stockInfoItem = getStockInfoFuturesByCodeAndExchange(contractNo, jiaoyisuoCode);

                if (contractInfo == null)
                {
                    return;
                }
                if (stockInfoItem == null)
                {
                    return;
                }

                int oppositeNum = 0;//买对应卖;卖对应买的合约数量
                int samePositionNum = 0;//同向持仓
                // Sell holdings act as the opposite side and buy holdings as the same side.
                // Netting keeps only the larger side's excess, so buy 2 and sell 5 become 0 and 3.
                oppositeNum = holdsaleNum;
                samePositionNum = holdbuyNum;

                if (samePositionNum >= oppositeNum)
                {
                    samePositionNum -= oppositeNum;
                    oppositeNum = 0;
                }
                else
                {
                    oppositeNum -= samePositionNum;
                    samePositionNum = 0;
                }

                int todayCanbuyOrSaleFuturesBuy = 0;
                int todayCanbuyOrSaleFuturesSale = 0;

                int todayHoldFuturesBuy = 0;
                int todayHoldFuturesSale = 0;

                // Buy position lots come from the netted sell holding and Sell position lots from
                // the netted buy holding. Each is doubled and reduced by that side's pending
                // count, e.g. 3 * 2 - 1 = 5 buy lots. Negative values clamp to 0.
                todayCanbuyOrSaleFuturesBuy = oppositeNum * 2 - PaiDuibuyNum;
                todayHoldFuturesBuy = oppositeNum;

                todayCanbuyOrSaleFuturesSale = samePositionNum * 2 - PaiDuisaleNum;
                todayHoldFuturesSale = samePositionNum;

                if (todayCanbuyOrSaleFuturesBuy < 0)
                {
                    todayCanbuyOrSaleFuturesBuy = 0;
                }
                if (todayCanbuyOrSaleFuturesSale < 0)
                {
                    todayCanbuyOrSaleFuturesSale = 0;
                }
                decimal perNumBuy = 0;
                decimal perNumSale = 0;
                decimal todayCanUseNumBuy = 0;
                decimal todayCanUseNumSale = 0;
                if (todayCanUseBase > 0)
                {

                    //合约乘数
                    decimal multiply = 1;
                    //冻结保证金
                    decimal freezenMoneyFutures = 0;
                    decimal freezenMoneyOption = 0;
                    decimal friFutures = 0;
                    decimal friInFee = 0;

                    decimal minPriceChange = PaseDecimal(getMinPriceChange(stockInfoItem));

                    decimal freezenMoney = PaseDecimal(stockInfoItem.freezenMoney);
                    decimal freezenPercent = PaseDecimal(stockInfoItem.freezenPercent);
                    decimal productDot = PaseDecimal(stockInfoItem.productDot);
                    decimal price = getRealPrice(stockInfoItem, dOrderPrice);
                    decimal feeMoney = PaseDecimal(stockInfoItem.feeMoney);
                    decimal feePercent = PaseDecimal(stockInfoItem.feePercent);

                    if (stockInfoItem.productType == "F" || stockInfoItem.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                    {
                        if (minPriceChange != 0)
                        {
                            friFutures = price * multiply * productDot / minPriceChange;
                        }

                        if (freezenPercent > 0 && minPriceChange != 0)
                        {
                            freezenMoneyFutures = price * multiply * productDot / minPriceChange * freezenPercent;
                        }
                        else if (freezenMoney > 0)
                        {
                            freezenMoneyFutures = freezenMoney * multiply;
                        }

                        // On the futures path both sides use one margin, so freezenMoneyOption
                        // copies freezenMoneyFutures.
                        freezenMoneyOption = freezenMoneyFutures;

                        if (feePercent > 0)
                        {
                            friInFee = friFutures * feePercent;
                        }
                        else
                        {
                            friInFee = feeMoney * multiply;
                        }
                    }
                    else
                    {
                        if (minPriceChange != 0)
                        {
                            friFutures = price * multiply * productDot / minPriceChange;
                        }
                        if (freezenPercent > 0 && minPriceChange != 0 && stockInfoItem.FUpperTickStrike != 0)
                        {
                            freezenMoneyFutures = getRealPrice(stockInfoItem, stockInfoItem.FPriceStrike)
                                * multiply * stockInfoItem.FProductDotStrike / stockInfoItem.FUpperTickStrike * freezenPercent;
                        }
                        else if (freezenMoney > 0)
                        {
                            freezenMoneyFutures = freezenMoney * multiply;
                        }

                        if (feePercent > 0)
                        {
                            friInFee = friFutures * feePercent;
                        }
                        else
                        {
                            friInFee = feeMoney * multiply;
                        }


                        // On the other path the sides split. The sell side carries the
                        // strike-based margin minus friFutures, and the buy side carries
                        // friFutures alone.
                        freezenMoneyOption = freezenMoneyFutures - friFutures;
                        freezenMoneyFutures = friFutures;
                    }
                    // Each side's per-lot margin and the shared fee are converted with
                    // contractCurrencyToBase.
                    perNumBuy = transferMoneyToBase(freezenMoneyFutures.ToString(), contractCurrencyToBase);
                    perNumSale = transferMoneyToBase(freezenMoneyOption.ToString(), contractCurrencyToBase);

                    decimal perNum2InFee = transferMoneyToBase(friInFee.ToString(), contractCurrencyToBase);

                    decimal allowMoneyFuturesBuy = todayHoldFuturesBuy * perNumBuy;
                    decimal allowMoneyFuturesSale = todayHoldFuturesSale * perNumSale;
                    // Buy funds lots first take the fees for the buy position lots out of the
                    // money, then divide by buy margin plus fee. The sell block below repeats this
                    // with the sell figures.
                    if (perNumBuy + perNum2InFee > 0)
                    {
                        if (todayCanbuyOrSaleFuturesBuy > 0)
                        {
                            todayCanUseNumBuy = (todayCanUseBase - todayCanbuyOrSaleFuturesBuy * perNum2InFee) / (perNumBuy + perNum2InFee);
                        }
                        else
                        {
                            todayCanUseNumBuy = (todayCanUseBase) / (perNumBuy + perNum2InFee);
                        }

                    }
                    if (todayCanUseNumBuy < 0)
                    {
                        todayCanUseNumBuy = 0;
                    }
                    // Cuts the fractional part at the decimal point in the text form, as in the
                    // single-direction overload.
                    if (todayCanUseNumBuy % decimal.One != 0)//小数
                    {
                        todayCanUseNumBuy = PaseDecimal(todayCanUseNumBuy.ToString().Substring(0, todayCanUseNumBuy.ToString().IndexOf(".")));
                    }
                    if (perNumSale + perNum2InFee > 0)
                    {
                        if (todayCanbuyOrSaleFuturesSale > 0)
                        {
                            todayCanUseNumSale = (todayCanUseBase - todayCanbuyOrSaleFuturesSale * perNum2InFee) / (perNumSale + perNum2InFee);
                        }
                        else
                        {
                            todayCanUseNumSale = (todayCanUseBase) / (perNumSale + perNum2InFee);
                        }

                    }
                    if (todayCanUseNumSale < 0)
                    {
                        todayCanUseNumSale = 0;
                    }
                    if (todayCanUseNumSale % decimal.One != 0)//小数
                    {
                        todayCanUseNumSale = PaseDecimal(todayCanUseNumSale.ToString().Substring(0, todayCanUseNumSale.ToString().IndexOf(".")));
                    }



                }

                // Each limit is its whole funds lots plus its position lots. PaseInt parses the
                // already whole text.
                maxBuyNum = PaseInt(todayCanUseNumBuy.ToString("0")) + todayCanbuyOrSaleFuturesBuy;
                maxSaleNum = PaseInt(todayCanUseNumSale.ToString("0")) + todayCanbuyOrSaleFuturesSale;
            }
            catch (Exception newError)
            {
                logException(newError);
            }

        }

        /// <summary>
        /// 计算内盘最大可下单手数
        /// </summary>
        /// <param name="stockInfo">合约信息</param>
        /// <param name="orderPrice">价格</param>
        /// <param name="maxBuyVol">最多买量</param>
        /// <param name="maxSaleVol">最多卖量</param>
        public static void calMaxOrderNumberFutures(StockInfo stockInfo, string orderPrice, ref long maxBuyVol, ref long maxSaleVol)
        {
            try
            {
                // A null instrument leaves both ref outputs as the caller set them.
                if (stockInfo == null)
                {
                    return;
                }
                //期货内盘计算持仓限制
                if (stockInfo.TradeType == TradeType.FuturesCNOut)
                {
                    // FuturesCNOut instruments use the INE calculation, and the same limit is
                    // given to both directions.
                    maxBuyVol = maxSaleVol = CalMaxOrderNumberFuturesINE(stockInfo, orderPrice);

                }
                else
                {
                    // Other trade types get the funds-only limit for both sides. That limit is 0
                    // unless TradeType is Futures.
                    maxBuyVol = maxSaleVol = CalMaxOrderNumberFutures(stockInfo, orderPrice);
                    // Options then replace only the buy limit with the friFutures-only count, so
                    // the sell limit keeps the funds-only result.
                    if (stockInfo.productType == "O" || stockInfo.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                    {
                        maxBuyVol = CalMaxOrderNumberOptionBuy(stockInfo);
                        return;
                    }
                }

            }
            catch (Exception newError)
            {
                logException(newError);
            }

        }
        #endregion

        #region 期货持仓下单
        /// <summary>
        /// 根据合约持仓
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="orderPrice"></param>
        /// <returns></returns>
        public static int CalMaxOrderNumberFutures(StockInfo stockInfo, string orderPrice)
        {
            // Funds-only limit for Futures instruments. No position or pending lots are counted,
            // and any failed lookup or non-positive money returns 0.
            try
            {
                if (stockInfo == null)
                {
                    return 0;
                }
                if (stockInfo.TradeType != TradeType.Futures)
                {
                    return 0;
                }

                // The price comes from the instrument's FCurrentPrice market value. A zero price
                // returns 0 lots.
                decimal orderPriceMine = stockInfo.GetMarketPrice(MarketPriceType.FCurrentPrice);
                if (orderPriceMine == 0)
                {
                    return 0;
                }
                UseContract contractInfo = getContractInfoByStockInfo(stockInfo);
                if (contractInfo == null)
                {
                    return 0;
                }
                ZiJinInfo zjInfo = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (zjInfo == null)
                {
                    return 0;
                }
                ZiJinInfo contractZijinInfo = getZiJinInfoByStockInfo(stockInfo);
                if (contractZijinInfo == null)
                {
                    return 0;
                }
                decimal todayCanUse = 0;


                if (zjInfo.currencyNo == GlobalConstants.baseCurrencyNo)
                {
                    todayCanUse = PaseDecimal(zjInfo.todayCanUse);
                }
                else
                {
                    todayCanUse = PaseDecimal(zjInfo.todayCanUse);
                }
                if (todayCanUse <= 0)
                {
                    return 0;
                }
                //合约乘数
                decimal multiply = 1;
                //冻结保证金
                decimal freezenMoneyFutures = 0;
                decimal friFutures = 0;
                decimal friInFee = 0;

                decimal minPriceChange = PaseDecimal(getMinPriceChange(stockInfo));

                decimal freezenMoney = PaseDecimal(stockInfo.freezenMoney);
                decimal freezenPercent = PaseDecimal(stockInfo.freezenPercent);
                decimal productDot = PaseDecimal(stockInfo.productDot);
                decimal price = getRealPrice(stockInfo, orderPriceMine);
                decimal feeMoney = PaseDecimal(stockInfo.feeMoney);
                decimal feePercent = PaseDecimal(stockInfo.feePercent);

                // Uses the same per-lot base, margin and fee rules as the futures path of the
                // order-price overload, here at the market price.
                if (minPriceChange != 0)
                {
                    friFutures = price * multiply * productDot / minPriceChange;
                }



                if (freezenPercent > 0 && minPriceChange != 0)
                {
                    freezenMoneyFutures = price * multiply * productDot / minPriceChange * freezenPercent;
                }
                else if (freezenMoney > 0)
                {
                    freezenMoneyFutures = freezenMoney * multiply;
                }

                if (feePercent > 0)
                {
                    friInFee = friFutures * feePercent;
                }
                else
                {
                    friInFee = feeMoney * multiply;
                }

                decimal perNum = transferMoneyToBase(freezenMoneyFutures.ToString(), contractZijinInfo.currencyRate);
                decimal perNum2InFee = transferMoneyToBase(friInFee.ToString(), contractZijinInfo.currencyRate);

                // A zero per-lot cost returns 0 instead of dividing by zero.
                if ((perNum + perNum2InFee) == 0)
                {
                    return 0;
                }

                // Floors money over per-lot cost, so 10000 / 1100 = 9.09 gives 9.
                return (int)Math.Floor((todayCanUse) / (perNum + perNum2InFee));

            }
            catch (Exception newError)
            {
                logException(newError);
            }

            return 0;
        }
        #endregion

        #region 计算内盘期货持仓数量
        /// <summary>
        /// 根据合约持仓
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="orderPrice"></param>
        /// <returns></returns>
        public static int CalMaxOrderNumberFuturesINE(StockInfo stockInfo, string orderPrice)
        {
            try
            {
                if (stockInfo == null)
                {
                    return 0;
                }
                // Only FuturesCNOut instruments qualify. Every other trade type returns 0.
                if (stockInfo.TradeType != TradeType.FuturesCNOut)
                {
                    return 0;
                }

                decimal orderPriceMine = stockInfo.GetMarketPrice(MarketPriceType.FCurrentPrice);
                if (orderPriceMine == 0)
                {
                    return 0;
                }
                UseContract contractInfo = null;
                contractInfo = getContractInfoByStockInfo(stockInfo);
                if (contractInfo == null)
                {
                    return 0;
                }
                // Starts from the base account's record in ZiJinDataINEList, not ZiJinDataList.
                ZiJinInfo zjInfo = GlobalValues.ZiJinDataINEList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (zjInfo == null)
                {
                    return 0;
                }
                ZiJinInfo contractZijinInfo = getZiJinInfoByStockInfo(stockInfo);
                if (contractZijinInfo == null)
                {
                    return 0;
                }
                decimal todayCanUse = PaseDecimal(zjInfo.todayCanUse);
                // Adds money held in every other INE currency, skipping the base currency and the
                // contract's own currency. Each amount is scaled by its record's currencyRate over
                // the contract record's rate, so 1000 at rate 7 over rate 1 adds 7000.
                for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                {
                    var ziJinInfo = GlobalValues.ZiJinDataINEList[i];
                    if (ziJinInfo.currencyNo != GlobalConstants.baseCurrencyNo && ziJinInfo.currencyNo != contractInfo.CommodityFCurrencyNo
                                && BusinessFunction.IsINECurrency(ziJinInfo.currencyNo))
                    {
                        todayCanUse += PaseDecimal(ziJinInfo.todayCanUse) * ziJinInfo.currencyRate / contractZijinInfo.currencyRate;
                    }
                }


                if (todayCanUse <= 0)
                {
                    return 0;
                }
                //合约乘数
                decimal multiply = 1;
                //冻结保证金
                decimal freezenMoneyFutures = 0;
                decimal friFutures = 0;
                decimal friInFee = 0;

                decimal minPriceChange = PaseDecimal(getMinPriceChange(stockInfo));

                decimal freezenMoney = PaseDecimal(stockInfo.freezenMoney);
                decimal freezenPercent = PaseDecimal(stockInfo.freezenPercent);
                decimal productDot = PaseDecimal(stockInfo.productDot);
                decimal price = getRealPrice(stockInfo, orderPriceMine);
                decimal feeMoney = PaseDecimal(stockInfo.feeMoney);
                decimal feePercent = PaseDecimal(stockInfo.feePercent);

                // Per-lot base, margin and fee follow the same rules as CalMaxOrderNumberFutures,
                // at the current market price.
                if (minPriceChange != 0)
                {
                    friFutures = price * multiply * productDot / minPriceChange;
                }



                if (freezenPercent > 0 && minPriceChange != 0)
                {
                    freezenMoneyFutures = price * multiply * productDot / minPriceChange * freezenPercent;
                }
                else if (freezenMoney > 0)
                {
                    freezenMoneyFutures = freezenMoney * multiply;
                }

                if (feePercent > 0)
                {
                    friInFee = friFutures * feePercent;
                }
                else
                {
                    friInFee = feeMoney * multiply;
                }

                decimal perNum = transferMoneyToBase(freezenMoneyFutures.ToString(), contractZijinInfo.currencyRate);
                decimal perNum2InFee = transferMoneyToBase(friInFee.ToString(), contractZijinInfo.currencyRate);

                // A zero per-lot cost returns 0 rather than dividing by zero.
                if ((perNum + perNum2InFee) == 0)
                {
                    return 0;
                }

                // Floors the combined money over margin plus fee per lot.
                return (int)Math.Floor((todayCanUse) / (perNum + perNum2InFee));

            }
            catch (Exception newError)
            {
                logException(newError);
            }

            return 0;
        }
        #endregion

        #region 根据合约计算最大可开期权买入数量
        /// <summary>
        /// 根据合约计算最大可开买入数量
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <returns></returns>
        public static int CalMaxOrderNumberOptionBuy(StockInfo stockInfo)
        {
            try
            {
                if (stockInfo == null)
                {
                    return 0;
                }
                // Only Futures-trade instruments whose productType is "O" or the QIQUAN constant
                // qualify.
                if (stockInfo.TradeType != TradeType.Futures || (stockInfo.productType != "O" && stockInfo.productType != GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN))
                {
                    return 0;
                }

                decimal orderPriceMine = stockInfo.GetMarketPrice(MarketPriceType.FCurrentPrice);
                if (orderPriceMine == 0)
                {
                    return 0;
                }
                UseContract contractInfo = getContractInfoByStockInfo(stockInfo);
                if (contractInfo == null)
                {
                    return 0;
                }
                ZiJinInfo zjInfo = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (zjInfo == null)
                {
                    return 0;
                }
                ZiJinInfo contractZijinInfo = getZiJinInfoByStockInfo(stockInfo);
                if (contractZijinInfo == null)
                {
                    return 0;
                }
                decimal todayCanUse = 0;


                if (zjInfo.currencyNo == GlobalConstants.baseCurrencyNo)
                {
                    todayCanUse = PaseDecimal(zjInfo.todayCanUse);
                }
                else
                {
                    todayCanUse = PaseDecimal(zjInfo.todayCanUse);
                }
                if (todayCanUse <= 0)
                {
                    return 0;
                }
                //合约乘数
                decimal multiply = 1;
                decimal friFutures = 0;


                decimal minPriceChange = PaseDecimal(getMinPriceChange(stockInfo));
                decimal productDot = PaseDecimal(stockInfo.productDot);
                decimal price = getRealPrice(stockInfo, orderPriceMine);

                // The per-lot cost is friFutures alone (price * productDot / minPriceChange), with
                // no margin or fee. A zero tick leaves it 0, and the method then returns 0.
                if (minPriceChange != 0)
                {

                    friFutures = price * multiply * productDot / minPriceChange;
                }



                friFutures = transferMoneyToBase(friFutures.ToString(), contractZijinInfo.currencyRate);
                if (friFutures == 0)
                {
                    return 0;
                }


                // Floors money over the converted per-lot friFutures, e.g. 10000 / 3000 gives 3.
                return (int)Math.Floor((todayCanUse) / (friFutures));

            }
            catch (Exception newError)
            {
                logException(newError);
            }

            return 0;

        }


        /// <summary>
        /// 根据合约、当前价格计算最大可下单手数
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="orderPrice"></param>
        /// <param name="maxBuyVol"></param>
        /// <param name="maxSaleVol"></param>
        public static void calMaxOrderNumberFuturesINE(StockInfo stockInfo, string orderPrice, ref long maxBuyVol, ref long maxSaleVol)
        {
            // Buy and sell limits on the INE path, priced at the given order price. Early returns
            // and exceptions leave the ref outputs as the caller set them.
            try
            {


                if (stockInfo == null)
                {
                    return;
                }



                // Requires a price that parses to a nonzero decimal.
                if (isNull(orderPrice))
                {
                    return;
                }

                decimal dOrderPrice = 0;

                if (!decimal.TryParse(orderPrice, out dOrderPrice))
                {
                    return;
                }

                if (dOrderPrice == 0)
                {
                    return;
                }
                UseContract contractInfo = null;
                contractInfo = getContractInfoByStockInfo(stockInfo);

                if (contractInfo == null)
                {
                    return;
                }

                ZiJinInfo contractZijinInfo = getZiJinInfoByStockInfo(stockInfo);
                if (contractZijinInfo == null)
                {
                    return;
                }
                decimal todayCanUse = 0;

                long oppositeNum = 0;//买对应卖;卖对应买的合约数量
                long samePositionNum = 0;//同向持仓
                long oppositePendingCount = 0;
                long samePendingCount = 0;

                long todayCanbuyOrSaleFuturesBuy = 0;
                long todayCanbuyOrSaleFuturesSale = 0;

                long todayHoldFuturesBuy = 0;
                long todayHoldFuturesSale = 0;

                todayCanbuyOrSaleFuturesBuy = oppositeNum * 2 - samePendingCount;
                todayHoldFuturesBuy = oppositeNum;

                todayCanbuyOrSaleFuturesSale = samePositionNum * 2 - oppositePendingCount;
                todayHoldFuturesSale = samePositionNum;

                if (todayCanbuyOrSaleFuturesBuy < 0)
                {
                    todayCanbuyOrSaleFuturesBuy = 0;
                }
                if (todayCanbuyOrSaleFuturesSale < 0)
                {
                    todayCanbuyOrSaleFuturesSale = 0;
                }
                decimal perNumBuy = 0;
                decimal perNumSale = 0;
                decimal todayCanUseNumBuy = 0;
                decimal todayCanUseNumSale = 0;


                // Money starts from contractZijinInfo, the instrument's own fund record. Other INE
                // currencies are then added with the same rate-ratio rule as
                // CalMaxOrderNumberFuturesINE.
                todayCanUse = PaseDecimal(contractZijinInfo.todayCanUse);
                for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                {
                    var ziJinInfo = GlobalValues.ZiJinDataINEList[i];
                    if (ziJinInfo.currencyNo != GlobalConstants.baseCurrencyNo && ziJinInfo.currencyNo != contractInfo.CommodityFCurrencyNo
                            && BusinessFunction.IsINECurrency(ziJinInfo.currencyNo))
                    {
                        todayCanUse += PaseDecimal(ziJinInfo.todayCanUse) * ziJinInfo.currencyRate / contractZijinInfo.currencyRate;
                    }
                }


                // When the combined money is not positive, both funds terms stay 0.
                if (todayCanUse > 0)
                {

                    //合约乘数
                    decimal multiply = 1;
                    //冻结保证金
                    decimal freezenMoneyFutures = 0;
                    decimal freezenMoneyOption = 0;
                    decimal friFutures = 0;
                    decimal friInFee = 0;

                    decimal minPriceChange = PaseDecimal(getMinPriceChange(stockInfo));

                    // Only futures-type products get a margin and a fee here. For other types
                    // every per-lot figure stays 0, so both funds terms stay 0.
                    if (stockInfo.productType == "F" || stockInfo.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                    {
                        decimal freezenMoney = PaseDecimal(stockInfo.freezenMoney);
                        decimal freezenPercent = PaseDecimal(stockInfo.freezenPercent);
                        // The sell-side margin rate is parsed from FOptionCommodityNo. Under the
                        // percentage rule, sell margin uses it when it is nonzero and otherwise
                        // stays 0.
                        decimal saleFreezenPercent = PaseDecimal(stockInfo.FOptionCommodityNo);
                        decimal productDot = PaseDecimal(stockInfo.productDot);
                        decimal price = getRealPrice(stockInfo, dOrderPrice);
                        decimal feeMoney = PaseDecimal(stockInfo.feeMoney);
                        decimal feePercent = PaseDecimal(stockInfo.feePercent);

                        if (minPriceChange != 0)
                        {
                            friFutures = price * multiply * productDot / minPriceChange;
                        }



                        // Each rate is used only when its text field is not null and its parsed
                        // value is positive. A fixed freezenMoney applies to both sides alike.
                        if (!isNull(stockInfo.freezenPercent) && freezenPercent > 0 && minPriceChange != 0)
                        {
                            freezenMoneyFutures = price * multiply * productDot / minPriceChange * freezenPercent;
                            if (saleFreezenPercent != 0)
                            {
                                freezenMoneyOption = price * multiply * productDot / minPriceChange * saleFreezenPercent;
                            }
                        }
                        else if (!isNull(stockInfo.freezenMoney) && freezenMoney > 0)
                        {
                            freezenMoneyFutures = freezenMoney * multiply;
                            freezenMoneyOption = freezenMoneyFutures;
                        }

                        // The fee is percentage-based when feePercent text is present and
                        // positive, and otherwise the fixed feeMoney.
                        if (!isNull(stockInfo.feePercent) && feePercent > 0)
                        {
                            friInFee = friFutures * feePercent;
                        }
                        else
                        {
                            friInFee = feeMoney * multiply;
                        }
                    }
                    // Here the margin and fee are used as computed, with no transferMoneyToBase
                    // step.
                    perNumBuy = freezenMoneyFutures;
                    perNumSale = freezenMoneyOption;

                    decimal perNum2InFee = friInFee;

                    decimal allowMoneyFuturesBuy = todayHoldFuturesBuy * perNumBuy;
                    decimal allowMoneyFuturesSale = todayHoldFuturesSale * perNumSale;
                    // Buy funds lots are money over buy margin plus fee, with no fee taken out
                    // first for position lots. The value is then clamped at 0 and cut to a whole
                    // number.
                    if (perNumBuy + perNum2InFee > 0)
                    {
                        todayCanUseNumBuy = (todayCanUse) / (perNumBuy + perNum2InFee);
                    }
                    if (todayCanUseNumBuy < 0)
                    {
                        todayCanUseNumBuy = 0;
                    }
                    if (todayCanUseNumBuy % decimal.One != 0)//小数
                    {
                        todayCanUseNumBuy = PaseDecimal(todayCanUseNumBuy.ToString().Substring(0, todayCanUseNumBuy.ToString().IndexOf(".")));
                    }
                    // The sell side repeats the buy calculation with perNumSale, clamping and
                    // cutting the fraction the same way.
                    if (perNumSale + perNum2InFee > 0)
                    {
                        todayCanUseNumSale = (todayCanUse) / (perNumSale + perNum2InFee);
                    }
                    if (todayCanUseNumSale < 0)
                    {
                        todayCanUseNumSale = 0;
                    }
                    if (todayCanUseNumSale % decimal.One != 0)//小数
                    {
                        todayCanUseNumSale = PaseDecimal(todayCanUseNumSale.ToString().Substring(0, todayCanUseNumSale.ToString().IndexOf(".")));
                    }



                }

                // Each limit is its whole funds lots plus its position lots, parsed with
                // long.Parse from the whole-number text.
                maxBuyVol = long.Parse(todayCanUseNumBuy.ToString("0")) + todayCanbuyOrSaleFuturesBuy;
                maxSaleVol = long.Parse(todayCanUseNumSale.ToString("0")) + todayCanbuyOrSaleFuturesSale;
            }
            catch (Exception newError)
            {
                logException(newError);
            }
            return;
        }
        #endregion

    }
}
