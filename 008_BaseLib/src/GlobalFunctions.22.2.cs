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
        /// 计算最大开仓手数，参数：交易所代码、合约代码、买卖方向、委托价格
        /// </summary>
        /// <param name="jiaoyisuoCode"></param>
        /// <param name="contractNo"></param>
        /// <param name="buySale"></param>
        /// <param name="orderPrice"></param>
        /// <returns></returns>
        public static long calMaxOrderNumberFutures(string jiaoyisuoCode, string contractNo, BuySellDirection buySale, string orderPrice)
        {
            long vol = 0;

            try
            {
                // A missing input, an unparsable or zero price, or a missing contract, quote or
                // funds record each return 0 lots.
                if (isNull(jiaoyisuoCode))
                {
                    return vol;
                }
                if (isNull(contractNo))
                {
                    return vol;
                }
                if (buySale != BuySellDirection.Buy && buySale != BuySellDirection.Sell)
                {
                    return vol;
                }
                if (isNull(orderPrice))
                {
                    return vol;
                }

                decimal price = 0;
                if (decimal.TryParse(orderPrice, out price) == false)
                {
                    return vol;
                }
                if (price == 0)
                {
                    return vol;
                }
                
                //合约信息
                CommonClassLib.UseContract c = null;
                StockInfo stockInfo = null;

                c = GlobalFunctions.getContractInfoByCodeAndExchange(contractNo, jiaoyisuoCode);
                stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(contractNo, jiaoyisuoCode);
                
                if (c == null)
                {
                    return vol;
                }
                if (stockInfo == null)
                {
                    return vol;
                }
                
                //账户币种
                BaseLib.Bean.ZiJinInfo ziJinBase = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                // ziJinBase is the record for the base account number; its todayCanUse is the pool
                // of funds.
                if (ziJinBase == null)
                {
                    return vol;
                }

                //合约币种
                BaseLib.Bean.ZiJinInfo ziJinContract = getZiJinInfoByStockInfo(stockInfo);
                // ziJinContract is used only for the currency rate of the contract's currency.
                if (ziJinContract == null)
                {
                    return vol;
                }
                
                decimal maxVol = 0;
                int holdNumber = 0;
                int holdbuyVol = 0;
                //持仓手数
                GlobalFunctions.calContractHoldNumberFutures(c.FExchangeNo, c.code, out holdbuyVol, out holdNumber);
                int PaiDuibuyVol = 0;
                int PaiDuisaleVol = 0;
                //排队中的手数
                GlobalFunctions.calContractPaiDuiNumberFutures(c.FExchangeNo, c.code, out PaiDuisaleVol, out PaiDuibuyVol);
                // Nets the two sides so that at most one stays above zero. For example, 5 held
                // sells and 3 held buys leave holdNumber at 2 and holdbuyVol at 0.
                if (holdNumber >= holdbuyVol)
                {
                    holdNumber = holdNumber - holdbuyVol;
                    holdbuyVol = 0;
                }
                else
                {
                    holdbuyVol = holdbuyVol - holdNumber;
                    holdNumber = 0;
                }
                int canNumber = 0;
                // Opposite-side lots count up to twice the net holding, less what is already
                // queued (see the out mapping above). For example, a net sell of 2 with 1 queued
                // buy gives 2*2-1 = 3.
                if (buySale == BuySellDirection.Buy)
                {
                    canNumber = holdNumber * 2 - PaiDuisaleVol;
                }
                else
                {
                    canNumber = holdbuyVol * 2 - PaiDuibuyVol;
                }

                if (canNumber < 0)
                {
                    canNumber = 0;
                }

                    decimal todayCanUse = 0;
                    //币种为基础币种
                    if (ziJinBase.currencyNo == GlobalConstants.baseCurrencyNo)
                    {
                        todayCanUse = PaseDecimal(ziJinBase.todayCanUse);
                    }
                    else
                    {
                        todayCanUse = PaseDecimal(ziJinBase.todayCanUse);
                    }

                    // Funds at or below zero skip the whole cost calculation.
                    if (todayCanUse > 0)
                    {
                        decimal Num = 1;
                        decimal freezenMD = 0;      //保证金（基础币种）
                        decimal feeI = 0;           //交易费用（合约币种）
                        decimal contractMoneyI = 0;  //合约价值（合约币种）

                        decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));     //最小变动价位
                        decimal freezenMoney = GlobalFunctions.PaseDecimal(stockInfo.freezenMoney);                             //保证金（固定金额）
                        decimal freezenPercent = GlobalFunctions.PaseDecimal(stockInfo.freezenPercent);                         //保证金（基于合约价值的比例）
                        decimal productDot = GlobalFunctions.PaseDecimal(stockInfo.productDot);                                 //每笔乘数
                        decimal marketPrice = GlobalFunctions.getRealPrice(stockInfo, price);                             //当前价格
                        decimal feeMoney = GlobalFunctions.PaseDecimal(stockInfo.feeMoney);                                     //交易费用（固定金额）
                        decimal feePercent = GlobalFunctions.PaseDecimal(stockInfo.feePercent);                                 //交易费用（基于合约价值的比例）

                        //期货
                        if (stockInfo.productType == "F" || stockInfo.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                        {
                            if (minPriceChange != 0)
                            {
                                // Contract value in the contract currency is price times
                                // multiplier over the minimum tick, for example 3500 * 10 / 1 =
                                // 35000. A zero tick leaves the value at 0.
                                contractMoneyI = marketPrice * Num * productDot / minPriceChange;
                            }

                            // A percentage margin takes priority over a fixed amount, for example
                            // 35000 * 0.1 = 3500. With neither set, the margin stays 0.
                            if (freezenPercent > 0 && minPriceChange != 0)
                            {
                                freezenMD = marketPrice * Num * productDot / minPriceChange * freezenPercent;
                            }
                            else if (freezenMoney > 0)
                            {
                                freezenMD = freezenMoney * Num;
                            }

                            // When no percentage fee is set, the fixed fee applies, even if it is
                            // 0.
                            if (feePercent > 0)
                            {
                                feeI = contractMoneyI * feePercent;
                            }
                            else
                            {
                                feeI = feeMoney * Num;
                            }
                        }
                        else
                        {
                            if (minPriceChange != 0)
                            {
                                contractMoneyI = marketPrice * Num * productDot / minPriceChange;
                            }

                            // Option margin is based on the strike price, strike multiplier and
                            // strike tick rather than on the order price. FUpperTickStrike must be
                            // non-zero because it is the divisor.
                            if (freezenPercent > 0 && minPriceChange != 0 && stockInfo.FUpperTickStrike != 0)
                            {
                                freezenMD = GlobalFunctions.getRealPrice(stockInfo, stockInfo.FPriceStrike) * Num * stockInfo.FProductDotStrike / stockInfo.FUpperTickStrike * freezenPercent;
                                
                            }
                            else if (freezenMoney > 0)
                            {
                                freezenMD = freezenMoney * Num;
                            }

                            if (feePercent > 0)
                            {
                                feeI = contractMoneyI * feePercent;
                            }
                            else
                            {
                                feeI = feeMoney * Num;
                            }

                            // An option buy ties up the full contract value. A sell ties up the
                            // strike-based margin less the contract value, and that amount can be
                            // negative.
                            if (buySale == BuySellDirection.Buy)
                            {
                                freezenMD = contractMoneyI;
                            }
                            else
                            {
                                freezenMD = freezenMD - contractMoneyI;
                            }
                        }

                        // Margin and fee go through ToString and transferMoneyToBase with the
                        // contract currency's rate, so they are compared against funds held in the
                        // base currency.
                        decimal vMargin = GlobalFunctions.transferMoneyToBase(freezenMD.ToString(), ziJinContract.currencyRate);
                        decimal vFee = GlobalFunctions.transferMoneyToBase(feeI.ToString(), ziJinContract.currencyRate);

                        // If margin plus fee is zero or negative, maxVol stays 0 and no
                        // funds-based lots are added.
                        if (vMargin + vFee > 0)
                        {
                            if (canNumber > 0)
                            {
                                // Each of the canNumber lots still pays a fee, so those fees come
                                // off the funds before dividing by the cost of one new lot. For
                                // example, funds 10000, canNumber 3, fee 10 and margin 990 give
                                // (10000-30)/1000 = 9.97.
                                maxVol = (todayCanUse - canNumber * vFee) / (vMargin + vFee);
                            }
                            else
                            {
                                maxVol = todayCanUse / (vMargin + vFee);
                            }
                        }
                        if (maxVol < 0)
                        {
                            maxVol = 0;
                        }
                        // Keeps only the digits before the decimal point, so 9.97 becomes 9. This
                        // truncates rather than rounds, and values that are already whole skip
                        // this step.
                        if (maxVol % 1 != 0)
                        {
                            maxVol = GlobalFunctions.PaseDecimal(maxVol.ToString().Substring(0, maxVol.ToString().IndexOf(".")));
                        }
                    }
                    // The result is the whole lots that funds allow plus canNumber, for example 9
                    // + 3 = 12. When funds are at or below zero, maxVol stays 0 and only canNumber
                    // is returned.
                    vol = long.Parse(maxVol.ToString("0")) + canNumber;
            }
            catch(Exception ex)
            {
                // Any exception is logged and vol is returned as it stands; vol is only set on the
                // last line, so the result is 0.
                GlobalFunctions.logException(ex);
            }

            return vol;
        }

        /// <summary>
        /// Same calculation as above, done for both directions at once. Holdings, queued counts,
        /// funds and the currency rate are passed in instead of being looked up. Early returns
        /// leave maxBuyNum and maxSaleNum unchanged.
        /// </summary>
        public static void calMaxOrderNumberFutures(string jiaoyisuoCode, string contractNo, decimal contractCurrencyToBase,
            string orderPrice, int holdbuyNum, int holdsaleNum, int PaiDuibuyNum, int PaiDuisaleNum, decimal todayCanUseBase, 
            ref int maxBuyNum, ref int maxSaleNum)
       {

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
                    return ;
                }

                decimal price = 0;
                if (decimal.TryParse(orderPrice, out price) == false)
                {
                    return;
                }
                if (price == 0)
                {
                    return;
                }

                // Zero funds return without touching the ref results. Negative funds skip the cost
                // block, so the results are just canBuy and canSell.
                if (todayCanUseBase == 0)
                {
                    return ;
                }
                

                //合约信息
                CommonClassLib.UseContract c = null;
                StockInfo stockInfo = null;

                c = GlobalFunctions.getContractInfoByCodeAndExchange(contractNo, jiaoyisuoCode);
                stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(contractNo, jiaoyisuoCode);

                if (c == null)
                {
                    return;
                }
                if (stockInfo == null)
                {
                    return;
                }

                decimal maxBuyVol = 0;
                decimal maxSaleVol = 0;

                // Netting works as above. For example, 4 held sells and 6 held buys leave
                // holdbuyNum at 2 and holdsaleNum at 0.
                if (holdsaleNum >= holdbuyNum)
                {
                    holdsaleNum = holdsaleNum - holdbuyNum;
                    holdbuyNum = 0;
                }
                else
                {
                    holdbuyNum = holdbuyNum - holdsaleNum;
                    holdsaleNum = 0;
                }

                int canBuy = 0;
                int canSell = 0;

                // canBuy uses net sells and queued buys; canSell uses net buys and queued sells.
                canBuy = holdsaleNum * 2 - PaiDuibuyNum;

                canSell = holdbuyNum * 2 - PaiDuisaleNum;

                if (canBuy < 0)
                {
                    canBuy = 0;
                }
                if (canSell < 0)
                {
                    canSell = 0;
                }

                if (todayCanUseBase > 0)
                {
                    decimal Num = 1;
                    decimal freezenMD_buy = 0;       //保证金（基础币种）
                    decimal freezenMD_sale = 0;       //保证金（基础币种）
                    decimal vMargin_buy = 0;       //保证金（基础币种）
                    decimal vMargin_sale = 0;      //保证金（基础币种）
                    decimal vFee = 0;              //交易费用（基础币种）                 
                    decimal feeI = 0;           //交易费用（合约币种）
                    decimal contractMoneyI = 0;  //合约价值（合约币种）

                    decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));     //最小变动价位
                    decimal freezenMoney = GlobalFunctions.PaseDecimal(stockInfo.freezenMoney);                             //保证金（固定金额）
                    decimal freezenPercent = GlobalFunctions.PaseDecimal(stockInfo.freezenPercent);                         //保证金（基于合约价值的比例）
                    decimal productDot = GlobalFunctions.PaseDecimal(stockInfo.productDot);                                 //每笔乘数
                    decimal marketPrice = GlobalFunctions.getRealPrice(stockInfo, price);                                   //当前价格
                    decimal feeMoney = GlobalFunctions.PaseDecimal(stockInfo.feeMoney);                                     //交易费用（固定金额）
                    decimal feePercent = GlobalFunctions.PaseDecimal(stockInfo.feePercent);                                 //交易费用（基于合约价值的比例）

                    //期货
                    if (stockInfo.productType == "F" || stockInfo.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                    {
                        if (minPriceChange != 0)
                        {
                            contractMoneyI = marketPrice * Num * productDot / minPriceChange;
                        }

                        if (freezenPercent > 0 && minPriceChange != 0)
                        {
                            freezenMD_buy = marketPrice * Num * productDot / minPriceChange * freezenPercent;
                        }
                        else if (freezenMoney > 0)
                        {
                            freezenMD_buy = freezenMoney * Num;
                        }
                        // For futures, the sell side ties up the same margin as the buy side.
                        freezenMD_sale = freezenMD_buy;

                        if (feePercent > 0)
                        {
                            feeI = contractMoneyI * feePercent;
                        }
                        else
                        {
                            feeI = feeMoney * Num;
                        }
                    }
                    else
                    {
                        if (minPriceChange != 0)
                        {
                            contractMoneyI = marketPrice * Num * productDot / minPriceChange;
                        }

                        if (freezenPercent > 0 && minPriceChange != 0 && stockInfo.FUpperTickStrike != 0)
                        {
                            freezenMD_buy = GlobalFunctions.getRealPrice(stockInfo, stockInfo.FPriceStrike) * Num * stockInfo.FProductDotStrike / stockInfo.FUpperTickStrike * freezenPercent;

                        }
                        else if (freezenMoney > 0)
                        {
                            freezenMD_buy = freezenMoney * Num;
                        }
                        if (feePercent > 0)
                        {
                            feeI = contractMoneyI * feePercent;
                        }
                        else
                        {
                            feeI = feeMoney * Num;
                        }

                        // Order matters here: the sale margin must be taken from the strike-based
                        // value before freezenMD_buy is overwritten with the contract value.
                        freezenMD_sale = freezenMD_buy - contractMoneyI;
                        freezenMD_buy = contractMoneyI;
                    }

                    vMargin_buy = GlobalFunctions.transferMoneyToBase(freezenMD_buy.ToString(), contractCurrencyToBase); //买开平保
                    vMargin_sale = GlobalFunctions.transferMoneyToBase(freezenMD_sale.ToString(), contractCurrencyToBase);  //卖开平保
                    vFee = GlobalFunctions.transferMoneyToBase(feeI.ToString(), contractCurrencyToBase);              //交易费用

                    if (vMargin_buy + vFee > 0)
                    {
                        if (canBuy > 0)
                        {
                            // As in the single-direction version, fees for the canBuy lots are
                            // taken off the funds first.
                            maxBuyVol = (todayCanUseBase - canBuy * vFee) / (vMargin_buy + vFee);
                        }
                        else
                        {
                            maxBuyVol = todayCanUseBase / (vMargin_buy + vFee);
                        }
                    }
                    if (maxBuyVol < 0)
                    {
                        maxBuyVol = 0;
                    }
                    if (maxBuyVol % 1 != 0)
                    {
                        maxBuyVol = GlobalFunctions.PaseDecimal(maxBuyVol.ToString().Substring(0, maxBuyVol.ToString().IndexOf(".")));
                    }

                    if (vMargin_sale + vFee > 0)
                    {
                        if (canSell > 0)
                        {
                            maxSaleVol = (todayCanUseBase - canSell * vFee) / (vMargin_sale + vFee);
                        }
                        else
                        {
                            maxSaleVol = todayCanUseBase / (vMargin_sale + vFee);
                        }
                    }
                    if (maxSaleVol < 0)
                    {
                        maxSaleVol = 0;
                    }
                    if (maxSaleVol % 1 != 0)
                    {
                        maxSaleVol = GlobalFunctions.PaseDecimal(maxSaleVol.ToString().Substring(0, maxSaleVol.ToString().IndexOf(".")));
                    }
                }
                // The values are already whole after truncation, so ToString("0") does not change
                // them.
                maxBuyNum = PaseInt(maxBuyVol.ToString("0")) + canBuy;
                maxSaleNum = PaseInt(maxSaleVol.ToString("0")) + canSell;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
       }

        /// <summary>
        /// 计算最大开仓手数
        /// </summary>
        public static void calMaxOrderNumberFutures(StockInfo stockInfo, string orderPrice, ref long maxBuyVol, ref long maxSaleVol)
        {
            try
            {
                if (stockInfo == null)
                {
                    return;
                }

                // The chained assignment gives both ref results the same value.
                maxBuyVol = maxSaleVol = CalMaxOrderNumberFutures(stockInfo, orderPrice);
                if(stockInfo.productType == "O" || stockInfo.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    maxBuyVol = CalMaxOrderNumberOptionBuy(stockInfo);
                }                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// This is a funds-only count: holdings and queued orders are not taken into account. The
        /// price comes from the 卖价 market quote, not from orderPrice.
        /// </summary>
        public static int CalMaxOrderNumberFutures(StockInfo stockInfo, string orderPrice)
        {
            try
            {
                if (stockInfo == null)
                {
                    return 0;
                }
                // Only TradeType.Futures quotes are handled; any other type returns 0.
                if(stockInfo.TradeType != TradeType.Futures)
                {
                    return 0;
                }

                decimal bidPrice = stockInfo.GetMarketPrice(MarketPriceType.卖价);
                if (bidPrice == 0)
                {
                    return 0;
                }

                //合约信息
                CommonClassLib.UseContract contractInfo = getContractInfoByStockInfo(stockInfo);
                 if (contractInfo == null)
                {
                    return 0;
                }
                                
                //账户币种
                BaseLib.Bean.ZiJinInfo ziJinBase = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (ziJinBase == null)
                {
                    return 0;
                }

                //合约币种
                BaseLib.Bean.ZiJinInfo ziJinContract = getZiJinInfoByStockInfo(stockInfo);
                if (ziJinContract == null)
                {
                    return 0;
                }

                decimal todayCanUse = PaseDecimal(ziJinBase.todayCanUse);
                if (todayCanUse <= 0)
                {
                    return 0;
                }
                decimal Num = 1; 
                decimal freezenMD = 0;      //保证金（基础币种）
                decimal feeI = 0;           //交易费用（合约币种）
                decimal contractMoneyI = 0;  //合约价值（合约币种）

                decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));     //最小变动价位
                decimal freezenMoney = GlobalFunctions.PaseDecimal(stockInfo.freezenMoney);                             //保证金（固定金额）
                decimal freezenPercent = GlobalFunctions.PaseDecimal(stockInfo.freezenPercent);                         //保证金（基于合约价值的比例）
                decimal productDot = GlobalFunctions.PaseDecimal(stockInfo.productDot);                                 //每笔乘数
                decimal marketPrice = GlobalFunctions.getRealPrice(stockInfo, bidPrice);    //当前价格
                decimal feeMoney = GlobalFunctions.PaseDecimal(stockInfo.feeMoney);                                     //交易费用（固定金额）
                decimal feePercent = GlobalFunctions.PaseDecimal(stockInfo.feePercent);                                 //交易费用（基于合约价值的比例）

                if (minPriceChange != 0)
                {
                    contractMoneyI = marketPrice * Num * productDot / minPriceChange;
                }

                if (freezenPercent > 0 && minPriceChange != 0)
                {
                    freezenMD = marketPrice * Num * productDot / minPriceChange * freezenPercent;
                }
                else if (freezenMoney > 0)
                {
                    freezenMD = freezenMoney * Num;
                }

                if (feePercent > 0)
                {
                    feeI = contractMoneyI * feePercent;
                }
                else
                {
                    feeI = feeMoney * Num;
                }
                
                decimal vMargin = GlobalFunctions.transferMoneyToBase(freezenMD.ToString(), ziJinContract.currencyRate);     //保平仓
                decimal vFee = GlobalFunctions.transferMoneyToBase(feeI.ToString(), ziJinContract.currencyRate);   //交易费用

                // A zero total cost returns 0 instead of dividing by zero.
                if (vMargin + vFee == 0)
                {
                    return 0;
                }

                // Math.Floor and then a cast to int. For example, 10000 / 1000.5 = 9.99 gives 9.
                return (int)Math.Floor(todayCanUse / (vMargin + vFee));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return 0;
        }

        /// <summary>
        /// An option buy needs the full contract value per lot, with no margin or fee. For example,
        /// funds of 10000 and a value of 3000 allow 3 lots.
        /// </summary>
        public static int CalMaxOrderNumberOptionBuy(StockInfo stockInfo)
        {
            try
            {
                if (stockInfo == null || stockInfo.TradeType != TradeType.Futures || (stockInfo.productType != "O" && stockInfo.productType != GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN))
                {
                    return 0;
                }

                decimal bidPrice = stockInfo.GetMarketPrice(MarketPriceType.卖价);
                if (bidPrice == 0)
                {
                    return 0;
                }

                //合约信息
                CommonClassLib.UseContract contractInfo = getContractInfoByStockInfo(stockInfo);
                if (contractInfo == null)
                {
                    return 0;
                }

                //账户币种
                BaseLib.Bean.ZiJinInfo ziJinBase = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                if (ziJinBase == null)
                {
                    return 0;
                }

                //合约币种
                BaseLib.Bean.ZiJinInfo ziJinContract = getZiJinInfoByStockInfo(stockInfo);
                if (ziJinContract == null)
                {
                    return 0;
                }

                decimal todayCanUse = PaseDecimal(ziJinBase.todayCanUse);
                if (todayCanUse <= 0)
                {
                    return 0;
                }
                decimal Num = 1;
                decimal contractMoneyI = 0;  //合约价值（合约币种）

                decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));     //最小变动价位
                decimal productDot = GlobalFunctions.PaseDecimal(stockInfo.productDot);                                 //每笔乘数
                decimal marketPrice = GlobalFunctions.getRealPrice(stockInfo, bidPrice);    //当前价格
                
                if (minPriceChange != 0)
                {
                    contractMoneyI = marketPrice * Num * productDot / minPriceChange;
                }

                // A zero tick leaves the contract value at 0, which would make the division below
                // fail, so 0 is returned.
                if (contractMoneyI == 0)
                {
                    return 0;
                }
                // Funds and contract value are divided as they stand. ziJinContract is only
                // checked for presence, and its rate is not used here.
                return (int)Math.Floor(todayCanUse /contractMoneyI);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return 0;
        }
        /// <summary>
        /// 计算最大开仓手数
        /// </summary>
        public static void calMaxOrderNumberFuturesINE(StockInfo stockInfo, string orderPrice, ref long maxBuyVol, ref long maxSaleVol)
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
                if (decimal.TryParse(orderPrice, out price) == false)
                {
                    return;
                }
                if (price == 0)
                {
                    return;
                }

                //合约信息
                CommonClassLib.UseContract c = getContractInfoByStockInfo(stockInfo);
                if (c == null)
                {
                    return;
                }

                //账户币种
                BaseLib.Bean.ZiJinInfo ziJinEntity = getZiJinInfoByStockInfo(stockInfo);
                if (ziJinEntity == null)
                {
                    return;
                }
                decimal maxBuyVol1 = 0;
                decimal maxSaleVol1 = 0;

                // The holding and queue counts are local zeros, so canBuy and canSale always end
                // up 0 and the result is only the funds-based count.
                int holdBuyNum = 0;
                int holdSaleNum = 0;
                int PaiduiBuyNum = 0;
                int PaiduiSaleNum = 0;
                int canBuy = 0;
                int canSale = 0;

                canBuy = holdBuyNum * 2 - PaiduiSaleNum;

                canSale = holdSaleNum * 2 - PaiduiBuyNum;

                if (canBuy < 0)
                {
                    canBuy = 0;
                }
                if (canSale < 0)
                {
                    canSale = 0;
                }

                // The funds pool starts from the contract-currency record. It then adds every
                // other INE currency account, except the base currency and the contract's own
                // currency, converted through the two rates. For example, 1000 at rate 7 into a
                // record with rate 1 adds 7000.
                decimal todayCanUse = PaseDecimal(ziJinEntity.todayCanUse);
                for (int i = 0; i < GlobalValues.ZiJinDataINEList.Count; i++)
                {
                    BaseLib.Bean.ZiJinInfo item = GlobalValues.ZiJinDataINEList[i];
                    if (item.currencyNo != GlobalConstants.baseCurrencyNo && item.currencyNo != c.CommodityFCurrencyNo && BusinessFunction.IsINECurrency(item.currencyNo))
                    {
                        todayCanUse += PaseDecimal(item.todayCanUse) * item.currencyRate / ziJinEntity.currencyRate;
                    }
                }

                if (todayCanUse > 0)
                {
                    //数量
                    decimal Num = 1;
                    decimal freezenMD_buy = 0;       //保证金（基础币种）
                    decimal freezenMD_sale = 0;
                    decimal vMargin_buy = 0;       //保平仓（基础币种）
                    decimal vMargin_sale = 0;
                    decimal vFee = 0;
                    decimal feeI = 0;           //交易费用（合约币种）
                    decimal contractMoneyI = 0;   //合约价值（合约币种）   

                    decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));     //最小变动价位

                    // Only futures types compute costs here. For any other type, margins and fee
                    // stay 0 and both results come out as 0.
                    if (stockInfo.productType == "F" || stockInfo.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                    {
                        if (minPriceChange != 0)
                        {
                            contractMoneyI = GlobalFunctions.getRealPrice(stockInfo, price) * Num * GlobalFunctions.PaseDecimal(stockInfo.productDot) / minPriceChange;
                        }

                        if (!isNull(stockInfo.freezenPercent) && GlobalFunctions.PaseDecimal(stockInfo.freezenPercent) > 0 && minPriceChange != 0)
                        {
                            if (GlobalFunctions.PaseDecimal(stockInfo.freezenPercent) != 0)
                            {
                                freezenMD_buy = GlobalFunctions.getRealPrice(stockInfo, price) * Num * GlobalFunctions.PaseDecimal(stockInfo.productDot) / minPriceChange * GlobalFunctions.PaseDecimal(stockInfo.freezenPercent);
                            }
                            // The sale margin uses the parsed FOptionCommodityNo as its ratio and
                            // stays 0 when that parses to 0. With a fixed amount instead, both
                            // sides share the same margin.
                            if (GlobalFunctions.PaseDecimal(stockInfo.FOptionCommodityNo) != 0)
                            {
                                freezenMD_sale = GlobalFunctions.getRealPrice(stockInfo, price) * Num * GlobalFunctions.PaseDecimal(stockInfo.productDot) / minPriceChange * GlobalFunctions.PaseDecimal(stockInfo.FOptionCommodityNo);
                            }
                        }
                        else if (!isNull(stockInfo.freezenMoney) && GlobalFunctions.PaseDecimal(stockInfo.freezenMoney) > 0)
                        {
                            freezenMD_buy = GlobalFunctions.PaseDecimal(stockInfo.freezenMoney) * Num;
                            freezenMD_sale = freezenMD_buy;
                        }

                        if (!isNull(stockInfo.feePercent) && GlobalFunctions.PaseDecimal(stockInfo.feePercent) > 0)
                        {
                            feeI = contractMoneyI * GlobalFunctions.PaseDecimal(stockInfo.feePercent);
                        }
                        else
                        {
                            feeI = GlobalFunctions.PaseDecimal(stockInfo.feeMoney) * Num;
                        }
                    }

                    // No currency conversion is applied: costs stay in the contract currency, the
                    // same currency as the funds pool built above.
                    vMargin_buy = freezenMD_buy;
                    vMargin_sale = freezenMD_sale;
                    vFee = feeI;

                    // Lots are funds over per-lot cost with no fee deduction for canBuy, then
                    // truncated the same way as elsewhere.
                    if (vMargin_buy + vFee > 0)
                    {
                        maxBuyVol1 = todayCanUse / (vMargin_buy + vFee);
                    }
                    if (maxBuyVol1 < 0)
                    {
                        maxBuyVol1 = 0;
                    }
                    if (maxBuyVol1 % 1 != 0)
                    {
                        maxBuyVol1 = GlobalFunctions.PaseDecimal(maxBuyVol1.ToString().Substring(0, maxBuyVol1.ToString().IndexOf(".")));
                    }

                    if (vMargin_sale + vFee > 0)
                    {
                        maxSaleVol1 = todayCanUse / (vMargin_sale + vFee);
                    }
                    if (maxSaleVol1 < 0)
                    {
                        maxSaleVol1 = 0;
                    }
                    if (maxSaleVol1 % 1 != 0)
                    {
                        maxSaleVol1 = GlobalFunctions.PaseDecimal(maxSaleVol1.ToString().Substring(0, maxSaleVol1.ToString().IndexOf(".")));
                    }
                }
                maxBuyVol = long.Parse(maxBuyVol1.ToString("0")) + canBuy;
                maxSaleVol = long.Parse(maxSaleVol1.ToString("0")) + canSale;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return;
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
                if (isNull(contractNo))
                {
                    return;
                }
                // LME holdings come from the detail list, where each row counts filled lots less
                // those already closed. For example, okNumber 5 with pingcangVol 2 adds 3.
                if (exchangeNo == "LME")
                {
                    for (int i = 0; i < GlobalValues.ChiCangDetailDataList.Count; i++)
                    {
                        if (GlobalValues.ChiCangDetailDataList[i].code == contractNo)
                        {
                            // Any buySale value other than the buy constant is counted as a sale.
                            if (GlobalValues.ChiCangDetailDataList[i].buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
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

                if (GlobalValues.ChiCangDataListIne != null && GlobalValues.ChiCangDataListIne.Count > 0)
                {
                    for (int i = 0; i < GlobalValues.ChiCangDataListIne.Count; i++)
                    {
                        BaseLib.Bean.HoldInfoInner temp2 = GlobalValues.ChiCangDataListIne[i];
                        // Every matching INE row adds both of its totals, whatever its side.
                        if (temp2.code == contractNo)
                        {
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
                    BaseLib.Bean.GuaDanInfo temp = GlobalValues.GuaDanDataListIne[i];
                    if (temp.code == contractNo)
                    {
                        if (temp.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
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
                GlobalFunctions.logException(ex);
            }
        }

    }
}
