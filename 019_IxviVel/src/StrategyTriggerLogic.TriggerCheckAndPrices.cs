/*
 * Decides whether a strategy order may go out and computes the prices it uses.
 * checkStrategyOrderIsTrigger sizes the quantity needed from the beidong entries and gets base
 * prices from setBasePrice or setBasePrice2. It then tests beidong depth, falling back to a price
 * offset by safeDeep ticks, and asks calStrategyZhuDongOrderPrice or its three-entry twin for
 * orderPrice, which it checks against zhudongBase and the mainRange band. Each price method writes
 * known values into the priceFormula text for some of p1, p2 and p3, passes the remaining name and
 * a live quote to DoExpressionSubPar, then snaps the result with AdjustOrderPrice. Results leave
 * through ref parameters, and exceptions are logged and swallowed.
 */
using System;
using BaseLib;
using System.Diagnostics;
using BaseLib.Bean;

namespace IxviVel
{
    public partial class StrategyTriggerLogic
    {

        // 判断策略是否触发
        public void checkStrategyOrderIsTrigger(WeiTuoInfo strategyWeituo, StrategyCombination strategyInfo, StockInfo stockZhuDong,
                                                StockInfo stockBeiDong, StockInfo stockBeiDong2, int zhudongOrderNum,
                                                decimal zhudongMinPriceChange, decimal beidongMinPriceChange, decimal beidongMinPriceChange2, ref string zhudongBuySale, ref decimal zhudongBase, ref decimal zhudongRangeBase,
                                                ref string zhudongMin, ref string zhudongMax, ref bool triggerFlag, ref bool triggerFlag2,
                                                ref bool isSafeOrder, ref decimal orderPrice, ref bool isMainRange, ref bool orderFlag)
        {
            // Results leave only through the ref parameters. triggerFlag, triggerFlag2,
            // isSafeOrder, isMainRange and orderFlag are only ever set to true here, so the caller
            // must pass them in as false for a fresh check. The two- or three-entry path needs
            // selfList.Count to be exactly 2 or 3; any other count sets no base and computes no
            // price.
            try
            {

                decimal beidongOrderNum;
                // Scratch value shared by every safe-price block below. It starts at 0, so a
                // priceTypeDetailTypeReal outside 1 to 4 produces a zero safe price, or reuses the
                // first entry's value in the second block.
                decimal beidongPrice = 0;

                //计算被动数量
                beidongOrderNum = (decimal)((int)GlobalFunctions.ChinaRound((decimal)zhudongOrderNum * strategyInfo.selfList[1].quantity / strategyInfo.selfList[0].quantity, 0) * strategyInfo.SuportQuantity) / strategyInfo.selfList[1].quantity;
                // The quantity above is zhudongOrderNum scaled by selfList[1].quantity /
                // selfList[0].quantity, rounded to a whole number, multiplied by SuportQuantity
                // and divided back by selfList[1].quantity. A zero quantity in either entry throws
                // and ends in the catch. Example: zhudongOrderNum 5, quantities 2 and 4,
                // SuportQuantity 1 gives 20/2 = 10, then 10/4 = 2.5, which becomes 3 below.
                if (beidongOrderNum % 1 > 0)
                {
                    // Adding 1 before the int cast turns the truncation into a ceiling, so 2.5
                    // becomes 3.5 and then 3; a partial unit always asks for a whole extra one.
                    beidongOrderNum = beidongOrderNum + 1;
                }

                //被动数量
                int beidongNumReal = (int)beidongOrderNum;

                //计算被动2数量
                decimal beidongOrderNum2 = 0;
                // Stays 0 for two-entry strategies, where every selfList[2] depth check is
                // skipped.
                int beidongNumReal2 = 0;//被动2数量
                if (strategyInfo.selfList.Count == 3)
                {
                    // Same sizing as the first beidong entry but using selfList[2].quantity.
                    // Example: zhudongOrderNum 5, quantities 2 and 6, SuportQuantity 1 gives 30/2
                    // = 15, then 15/6 = 2.5, rounded up to 3.
                    beidongOrderNum2 = (decimal)((int)GlobalFunctions.ChinaRound((decimal)zhudongOrderNum * strategyInfo.selfList[2].quantity / strategyInfo.selfList[0].quantity, 0) * strategyInfo.SuportQuantity) / strategyInfo.selfList[2].quantity;
                    if (beidongOrderNum2 % 1m > 0)
                    {
                        beidongOrderNum2 = beidongOrderNum2 + 1;
                    }

                    beidongNumReal2 = (int)beidongOrderNum2;
                }


                // Both bases reach the price formula later. They are filled by setBasePrice or
                // setBasePrice2 through ref and may be replaced below by a safe price; they stay 0
                // when selfList.Count is neither 2 nor 3.
                decimal beidongBase = 0, beidongBase2 = 0;
                //计算基准价格
                if (strategyInfo.selfList.Count == 2)
                {
                    // Called on stockZhuDong while also passing it as an argument. zhudongBase,
                    // beidongBase, zhudongBuySale and zhudongRangeBase go in by ref and are all
                    // read later, so this call must come before the depth checks overwrite
                    // beidongBase.
                    stockZhuDong.setBasePrice(strategyWeituo, strategyInfo, stockZhuDong, stockBeiDong, ref zhudongBase, ref beidongBase, ref zhudongBuySale, ref zhudongRangeBase);

                }
                else if (strategyInfo.selfList.Count == 3)
                {
                    // Three-entry form, which also takes beidongBase2 for the selfList[2] entry by
                    // ref.
                    stockZhuDong.setBasePrice2(strategyWeituo, strategyInfo, stockZhuDong, stockBeiDong, stockBeiDong2, ref zhudongBase, ref beidongBase, ref beidongBase2, ref zhudongBuySale, ref zhudongRangeBase);

                }

                //判断被动是否触发  
                if ((strategyWeituo.buySale == (GlobalConstants.TRADE_BUYSALE_BUY)) && strategyInfo.selfList[0].direct == 1)
                {   //主动买入，被动买入
                    // The four branches pair strategyWeituo.buySale with selfList[0].direct.
                    // Direct 1 tests the same side of the beidong quote as buySale (buy with
                    // buyNumber, sell with saleNumber), and direct 2 tests the opposite side. Any
                    // other buySale or direct runs no branch and leaves both flags as passed in.
                    if (strategyInfo.SuportQuantity != 0)
                    {  //设置了后备档位
                        // Triggers when stockBeiDong's buyNumber covers the rounded-up need, for
                        // example 5 shown against beidongNumReal 3.
                        if ((strategyInfo.SuportQuantity != 0) && (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockBeiDong.buyNumber)) >= beidongNumReal))
                        {
                            triggerFlag = true;
                        }

                        //如果数量支持不触发，则判断是否安全报价
                        if ((!triggerFlag) && strategyInfo.SuportQuantity != 0 && strategyInfo.safeDeep != 0)
                        {
                            //被动买入，采用买入价格-档位数
                            if (strategyInfo.priceTypeDetailTypeReal == 1 || strategyInfo.priceTypeDetailTypeReal == 3)
                            {
                                // A safe buy price sits safeDeep ticks under the buy price:
                                // buyPrice 10.50, safeDeep 2 and tick 0.01 give 10.48.
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.buyPrice)) - strategyInfo.safeDeep * beidongMinPriceChange;
                            }
                            else if (strategyInfo.priceTypeDetailTypeReal == 2 || strategyInfo.priceTypeDetailTypeReal == 4)
                            {
                                // Types 2 and 4 use the same offset as types 1 and 3.
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.buyPrice)) - strategyInfo.safeDeep * beidongMinPriceChange;
                            }
                            // Overwriting the base from setBasePrice is what carries the safe
                            // price into the zhudong formula as p2.
                            beidongBase = beidongPrice;
                            triggerFlag = true;

                            // isSafeOrder is shared by both beidong entries, so a safe price on
                            // either one sets it.
                            isSafeOrder = true; //安全报价标记
                        }
                    }
                    else
                    {
                        // With SuportQuantity 0 no depth is required, so the first entry triggers
                        // at once.
                        triggerFlag = true;
                    }

                    #region 被动2设置
                    // For two-entry strategies, or when SuportQuantity is 0, the else branch sets
                    // triggerFlag2, so it always comes back true there.
                    if (strategyInfo.selfList.Count == 3 && strategyInfo.SuportQuantity != 0)
                    {
                        //被动2买入与被动买入一致
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockBeiDong2.buyNumber)) >= beidongNumReal2)
                        {
                            // Compared against beidongNumReal2, the rounded-up need of the
                            // selfList[2] entry.
                            triggerFlag2 = true;

                        }
                        //如果数量支持不触发，则判断是否安全报价
                        if ((!triggerFlag2) && strategyInfo.SuportQuantity != 0 && strategyInfo.safeDeep != 0)
                        {
                            //被动买入，采用买入价格-档位数
                            if (strategyInfo.priceTypeDetailTypeReal == 1 || strategyInfo.priceTypeDetailTypeReal == 3)
                            {
                                // Same offset as the first entry, but using stockBeiDong2's buy
                                // price and beidongMinPriceChange2.
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong2.buyPrice)) - strategyInfo.safeDeep * beidongMinPriceChange2;
                            }
                            else if (strategyInfo.priceTypeDetailTypeReal == 2 || strategyInfo.priceTypeDetailTypeReal == 4)
                            {
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong2.buyPrice)) - strategyInfo.safeDeep * beidongMinPriceChange2;
                            }
                            // Feeds the formula as p3 in the three-entry price method.
                            beidongBase2 = beidongPrice;
                            triggerFlag2 = true;
                            isSafeOrder = true; //安全报价标记
                        }

                    }
                    else
                    {
                        triggerFlag2 = true;
                    }
                    #endregion
                }
                else if ((strategyWeituo.buySale == (GlobalConstants.TRADE_BUYSALE_BUY)) && strategyInfo.selfList[0].direct == 2)

                {   //主动买入，被动卖出
                    if (strategyInfo.SuportQuantity != 0)
                    {  //设置了后备档位
                        // Buy order with direct 2 tests the opposite side: stockBeiDong's
                        // saleNumber.
                        if ((strategyInfo.SuportQuantity != 0) && (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockBeiDong.saleNumber)) >= beidongNumReal))
                        {
                            triggerFlag = true;
                            
                        }

                        //如果数量支持不触发，则判断是否安全报价
                        if ((!triggerFlag) && strategyInfo.SuportQuantity != 0 && strategyInfo.safeDeep != 0)
                        {  //被动卖出，采用卖出价格+档位数
                            if (strategyInfo.priceTypeDetailTypeReal == 1 || strategyInfo.priceTypeDetailTypeReal == 3)
                            {
                                // A safe sell price sits safeDeep ticks above the sale price:
                                // salePrice 10.52, safeDeep 2 and tick 0.01 give 10.54.
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.salePrice)) + strategyInfo.safeDeep * beidongMinPriceChange;
                            }
                            else if (strategyInfo.priceTypeDetailTypeReal == 2 || strategyInfo.priceTypeDetailTypeReal == 4)
                            {
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.salePrice)) + strategyInfo.safeDeep * beidongMinPriceChange;
                            }
                            beidongBase = beidongPrice;
                            triggerFlag = true;
                            isSafeOrder = true; //安全报价标记
                        }
                    }
                    else
                    {
                        // No SuportQuantity means no depth test, so the entry triggers directly.
                        triggerFlag = true;
                    }

                    #region 被动2设置
                    if (strategyInfo.selfList.Count == 3 && strategyInfo.SuportQuantity != 0)
                    {
                        // The second entry follows the first entry's side here, reading
                        // stockBeiDong2's saleNumber against beidongNumReal2.
                        if ((GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockBeiDong2.saleNumber)) >= beidongNumReal2))
                        {
                            triggerFlag2 = true;

                        }
                        //如果数量支持不触发，则判断是否安全报价
                        if ((!triggerFlag2) && strategyInfo.SuportQuantity != 0 && strategyInfo.safeDeep != 0)
                        {  //被动卖出，采用卖出价格+档位数
                            if (strategyInfo.priceTypeDetailTypeReal == 1 || strategyInfo.priceTypeDetailTypeReal == 3)
                            {
                                // Uses beidongMinPriceChange2, because the second entry has its
                                // own tick.
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong2.salePrice)) + strategyInfo.safeDeep * beidongMinPriceChange2;
                            }
                            else if (strategyInfo.priceTypeDetailTypeReal == 2 || strategyInfo.priceTypeDetailTypeReal == 4)
                            {
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong2.salePrice)) + strategyInfo.safeDeep * beidongMinPriceChange2;
                            }
                            beidongBase2 = beidongPrice;
                            triggerFlag2 = true;
                            isSafeOrder = true; //安全报价标记
                        }
                    }
                    else
                    {
                        triggerFlag2 = true;
                    }
                    #endregion
                }
                else if ((strategyWeituo.buySale == (GlobalConstants.TRADE_BUYSALE_SALE)) && strategyInfo.selfList[0].direct == 1)
                {   //主动卖出，被动卖出
                    if (strategyInfo.SuportQuantity != 0)
                    {
                        // A sell order with direct 1 tests the sell side, like the previous
                        // branch, so both branches share the above-price offset.
                        if ((strategyInfo.SuportQuantity != 0) && (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockBeiDong.saleNumber)) >= beidongNumReal))
                        {
                            triggerFlag = true;
                           
                        }

                        //如果数量支持不触发，则判断是否安全报价
                        if ((!triggerFlag) && strategyInfo.SuportQuantity != 0 && strategyInfo.safeDeep != 0)
                        {
                            //被动卖出，采用卖出价格+档位数
                            if (strategyInfo.priceTypeDetailTypeReal == 1 || strategyInfo.priceTypeDetailTypeReal == 3)
                            {
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.salePrice)) + strategyInfo.safeDeep * beidongMinPriceChange;
                            }
                            else if (strategyInfo.priceTypeDetailTypeReal == 2 || strategyInfo.priceTypeDetailTypeReal == 4)
                            {
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.salePrice)) + strategyInfo.safeDeep * beidongMinPriceChange;
                            }
                            beidongBase = beidongPrice;
                            triggerFlag = true;
                            isSafeOrder = true; //安全报价标记
                        }
                    }
                    else
                    {
                        triggerFlag = true;
                    }

                    #region 被动2
                    if (strategyInfo.selfList.Count == 3 && strategyInfo.SuportQuantity != 0)
                    {
                        // Same sale-side depth test for the second entry, using beidongNumReal2.
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockBeiDong2.saleNumber)) >= beidongNumReal2)
                        {
                            triggerFlag2 = true;
                        }
                        //如果数量支持不触发，则判断是否安全报价
                        if ((!triggerFlag2) && strategyInfo.SuportQuantity != 0 && strategyInfo.safeDeep != 0)
                        {
                            //被动卖出，采用卖出价格+档位数
                            if (strategyInfo.priceTypeDetailTypeReal == 1 || strategyInfo.priceTypeDetailTypeReal == 3)
                            {
                                // Above-price offset with the second entry's tick: salePrice 5.20,
                                // safeDeep 1 and tick 0.05 give 5.25.
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong2.salePrice)) + strategyInfo.safeDeep * beidongMinPriceChange2;
                            }
                            else if (strategyInfo.priceTypeDetailTypeReal == 2 || strategyInfo.priceTypeDetailTypeReal == 4)
                            {
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong2.salePrice)) + strategyInfo.safeDeep * beidongMinPriceChange2;
                            }
                            beidongBase2 = beidongPrice;

                            triggerFlag2 = true;
                            isSafeOrder = true; //安全报价标记
                        }
                    }
                    else
                    {
                        triggerFlag2 = true;
                    }
                    #endregion
                }
                else if ((strategyWeituo.buySale == (GlobalConstants.TRADE_BUYSALE_SALE)) && strategyInfo.selfList[0].direct == 2)
                {   //主动卖出，被动买入
                    if (strategyInfo.SuportQuantity != 0)
                    {
                        // A sell order with direct 2 tests buyNumber and uses the below-price
                        // offset, mirroring the first branch.
                        if ((strategyInfo.SuportQuantity != 0) && (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockBeiDong.buyNumber)) >= beidongNumReal))
                        {
                            triggerFlag = true;

                        }

                        //如果数量支持不触发，则判断是否安全报价
                        if ((!triggerFlag) && strategyInfo.SuportQuantity != 0 && strategyInfo.safeDeep != 0)
                        {
                            //被动买入，取买入价格-档位数
                            if (strategyInfo.priceTypeDetailTypeReal == 1 || strategyInfo.priceTypeDetailTypeReal == 3)
                            {
                                // Below-price offset: buyPrice 10.50, safeDeep 3 and tick 0.01
                                // give 10.47.
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.buyPrice)) - strategyInfo.safeDeep * beidongMinPriceChange;
                            }
                            else if (strategyInfo.priceTypeDetailTypeReal == 2 || strategyInfo.priceTypeDetailTypeReal == 4)
                            {
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.buyPrice)) - strategyInfo.safeDeep * beidongMinPriceChange;
                            }
                            beidongBase = beidongPrice;
                            triggerFlag = true;
                            isSafeOrder = true; //安全报价标记
                        }
                    }
                    else
                    {
                        triggerFlag = true;
                    }

                    #region 被动2
                    if (strategyInfo.selfList.Count == 3 && strategyInfo.SuportQuantity != 0)
                    {
                        // The second entry reads buyNumber as well, compared with beidongNumReal2.
                        if (GlobalFunctions.PaseInt(GlobalFunctions.getMarketHideData(stockBeiDong2.buyNumber)) >= beidongNumReal2)
                        {
                            triggerFlag2 = true;

                        }
                        //如果数量支持不触发，则判断是否安全报价
                        if ((!triggerFlag2) && strategyInfo.SuportQuantity != 0 && strategyInfo.safeDeep != 0)
                        {

                            //被动买入，取买入价格-档位数
                            if (strategyInfo.priceTypeDetailTypeReal == 1 || strategyInfo.priceTypeDetailTypeReal == 3)
                            {
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong2.buyPrice)) - strategyInfo.safeDeep * beidongMinPriceChange2;
                            }
                            else if (strategyInfo.priceTypeDetailTypeReal == 2 || strategyInfo.priceTypeDetailTypeReal == 4)
                            {
                                beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong2.buyPrice)) - strategyInfo.safeDeep * beidongMinPriceChange2;
                            }
                            beidongBase2 = beidongPrice;
                            triggerFlag2 = true;
                            isSafeOrder = true; //安全报价标记
                        }
                    }
                    else
                    {
                        // Reached for two-entry strategies and when SuportQuantity is 0.
                        triggerFlag2 = true;
                    }
                    #endregion
                }

                //判断主动是否有报价
                if (strategyInfo.selfList.Count == 2)
                {
                    // orderPrice is computed whether or not any entry triggered, so the caller
                    // gets a price even when the checks below are skipped.
                    Stopwatch stopwatch3 = new Stopwatch();
                    stopwatch3.Start();
                    //计算主动价格
                    calStrategyZhuDongOrderPrice(ref orderPrice, strategyWeituo, strategyInfo, beidongBase, stockZhuDong, zhudongBuySale, zhudongMinPriceChange);
                    stopwatch3.Stop();
                    TimeSpan timespan7 = stopwatch3.Elapsed;
                }
                else if (strategyInfo.selfList.Count == 3)
                {
                    // The three-entry price also substitutes beidongBase2 as p3.
                    Stopwatch stopwatch3 = new Stopwatch();
                    stopwatch3.Start();
                    //计算主动价格
                    calStrategyZhuDongOrderPrice2(ref orderPrice, strategyWeituo, strategyInfo, beidongBase, beidongBase2, stockZhuDong, zhudongBuySale, zhudongMinPriceChange);
                    stopwatch3.Stop();
                    TimeSpan timespan7 = stopwatch3.Elapsed;
                }

                // Two-entry strategies need only triggerFlag, and three-entry ones need both
                // flags. Otherwise zhudongMin, zhudongMax and orderFlag are left as passed in.
                if ((strategyInfo.selfList.Count == 2 && triggerFlag) || (strategyInfo.selfList.Count == 3 && triggerFlag && triggerFlag2))
                {
                    //点差保护区间
                    if (strategyInfo.mainRange != 0)
                    {
                        // The band spans mainRange - 1 ticks on each side of zhudongRangeBase.
                        // With rangeBase 10.00, mainRange 3 and tick 0.01 it gives max 10.02 and
                        // min 9.98; mainRange 1 gives a zero-width band.
                        zhudongMax = (zhudongRangeBase + (strategyInfo.mainRange - 1) * zhudongMinPriceChange).ToString();
                        zhudongMin = (zhudongRangeBase - (strategyInfo.mainRange - 1) * zhudongMinPriceChange).ToString();
                    }
                    else
                    {
                        // Without a band both limits collapse to zhudongBase. The limits are kept
                        // as strings and parsed back below.
                        zhudongMax = zhudongBase.ToString();
                        zhudongMin = zhudongBase.ToString();
                    }

                    //委托报价等于锚定价格直接可以报价
                    if (!orderFlag && orderPrice != 0)
                    {
                        // A zero orderPrice, as after a failed formula, never sets orderFlag. A
                        // buy accepts a price at or above zhudongBase; any other zhudongBuySale is
                        // treated as a sell and accepts a price at or below it.
                        if (zhudongBuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            if (orderPrice >= zhudongBase)
                            {
                                orderFlag = true;
                            }
                        }
                        else
                        {
                            if (orderPrice <= zhudongBase)
                            {
                                orderFlag = true;
                            }
                        }
                    }

                    //报价在主区间
                    if (!orderFlag && orderPrice != 0 && strategyInfo.mainRange != 0 && zhudongRangeBase != 0)
                    {//点差保护开启
                        // Second chance inside the band, only when zhudongRangeBase is non-zero. A
                        // buy with zhudongBase 10.05, orderPrice 10.00 and zhudongMin 9.98 fails
                        // the check above but passes here, which sets isMainRange. Only an exact
                        // SALE value takes the sell path.
                        if (zhudongBuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            if (orderPrice >= GlobalFunctions.PaseDecimal(zhudongMin))
                            {
                                isMainRange = true;
                                orderFlag = true;
                            }
                        }
                        else if (zhudongBuySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            if (orderPrice <= GlobalFunctions.PaseDecimal(zhudongMax))
                            {
                                isMainRange = true;
                                orderFlag = true;
                            }
                        }
                    }

                    //价格容忍
                    if (orderFlag && strategyInfo.selfList[0].priceTolerance != 0)
                    {
                        // Tolerance moves the price in the trading direction after the checks, so
                        // it never decides orderFlag. A buy at 10.00 with tolerance 2 and tick
                        // 0.01 becomes 10.02, and a sell becomes 9.98. It also applies when
                        // orderFlag came in true, and the result is not passed through
                        // AdjustOrderPrice again.
                        if (zhudongBuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            orderPrice = orderPrice + strategyInfo.selfList[0].priceTolerance * zhudongMinPriceChange;

                        }
                        else
                        {
                            orderPrice = orderPrice - strategyInfo.selfList[0].priceTolerance * zhudongMinPriceChange;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a zero quantity divisor, is logged and swallowed. The ref
                // outputs keep whatever was assigned before the throw.
                GlobalFunctions.logException(ex);
            }
        }

        //计算主动方价格
        public void calStrategyZhuDongOrderPrice(ref decimal orderPrice, WeiTuoInfo p, StrategyCombination strategyInfo, decimal beidongBase, StockInfo stockZhuDong, string zhudongBuySale, decimal zhudongMinPriceChange)
        {
            // Writes beidongBase into the formula as p2. It then passes DoExpressionSubPar the
            // formula, p's tradePrice, the name p1, the live zhudong price, a tick, and a tenth of
            // the strategy's minChangePrice. On an exception orderPrice keeps its incoming value.
            try
            {
                ZDMathExpr zm = new ZDMathExpr();

                string strategyFormula = strategyInfo.priceFormula;
                // Plain text replacement with the decimal's ToString output, so the formula must
                // refer to the beidong base as p2.
                strategyFormula = strategyFormula.Replace("p2", beidongBase.ToString());
                // 替换公式

                decimal zhudongPrice = 0;

                // A buy is priced from the zhudong sale price and a sell from its buy price. Any
                // other zhudongBuySale leaves zhudongPrice at 0.
                if (zhudongBuySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    zhudongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.salePrice)); //主动基准价格

                }
                else if (zhudongBuySale == BaseLib.GlobalConstants.TRADE_BUYSALE_SALE)
                {

                    zhudongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.buyPrice));    //主动基准价格

                }

                // 如果策略的最小报价精度小于行情的最小报价精度，以策略的最小报价精度为准

                decimal minChangePrice = zhudongMinPriceChange;

                // The finer of the two ticks wins: a market tick of 0.01 and a strategy tick of
                // 0.005 give 0.005. Only the evaluator sees it, because AdjustOrderPrice below
                // still uses zhudongMinPriceChange.
                if (strategyInfo.minChangePrice < zhudongMinPriceChange)
                {

                    minChangePrice = strategyInfo.minChangePrice;

                }

                // The last argument is a tenth of the strategy's tick, for example 0.001 when
                // minChangePrice is 0.01.
                double result = zm.DoExpressionSubPar(strategyFormula, GlobalFunctions.PaseDecimal(p.tradePrice), "p1", zhudongPrice, minChangePrice, (strategyInfo.minChangePrice / 10));
                //记录日志
                if (result == 0)
                {
                    // A zero result is only logged. It still becomes orderPrice 0, which
                    // checkStrategyOrderIsTrigger treats as no usable price.
                    GlobalFunctions.logOperation("策略计算主动价格异常，公式=" + strategyFormula + ";主动基准价格=" + zhudongPrice + ";被动价格=" + beidongBase);
                }

                // The double goes through its string form back to decimal, then is rounded to the
                // market tick and side with the money decimals from getMoneyDotLength.
                orderPrice = GlobalFunctions.PaseDecimal(result.ToString());

                orderPrice = GlobalFunctions.AdjustOrderPrice(orderPrice, zhudongMinPriceChange, zhudongBuySale, GlobalFunctions.getMoneyDotLength(stockZhuDong, 0));


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //计算主动方价格
        public void calStrategyZhuDongOrderPrice2(ref decimal orderPrice, WeiTuoInfo p, StrategyCombination strategyInfo, decimal beidongBase, decimal beidongBase2, StockInfo stockZhuDong, string zhudongBuySale, decimal zhudongMinPriceChange)
        {
            // Three-entry twin of the zhudong price. It also substitutes beidongBase2 for p3 and
            // logs both bases on a zero result.
            try
            {
                ZDMathExpr zm = new ZDMathExpr();

                string strategyFormula = strategyInfo.priceFormula;
                strategyFormula = strategyFormula.Replace("p2", beidongBase.ToString());
                // Both beidong bases are fixed in the text, so only p1 is left for the evaluator
                // to fill with the live zhudong quote.
                strategyFormula = strategyFormula.Replace("p3", beidongBase2.ToString());
                // 替换公式

                decimal zhudongPrice = 0;

                if (zhudongBuySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    zhudongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.salePrice)); //主动基准价格

                }
                else if (zhudongBuySale == BaseLib.GlobalConstants.TRADE_BUYSALE_SALE)
                {

                    zhudongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockZhuDong.buyPrice));    //主动基准价格

                }

                // 如果策略的最小报价精度小于行情的最小报价精度，以策略的最小报价精度为准

                decimal minChangePrice = zhudongMinPriceChange;

                // Same finer-tick choice as the two-entry method; the rounding below still uses
                // the market tick.
                if (strategyInfo.minChangePrice < zhudongMinPriceChange)
                {

                    minChangePrice = strategyInfo.minChangePrice;

                }

                double result = zm.DoExpressionSubPar(strategyFormula, GlobalFunctions.PaseDecimal(p.tradePrice), "p1", zhudongPrice, minChangePrice, (strategyInfo.minChangePrice / 10));
                //记录日志
                if (result == 0)
                {
                    GlobalFunctions.logOperation("策略计算主动价格异常，公式=" + strategyFormula + ";主动基准价格=" + zhudongPrice + ";被动1价格=" + beidongBase + ";被动2价格=" + beidongBase2);
                }

                orderPrice = GlobalFunctions.PaseDecimal(result.ToString());

                // Same snapping as the two-entry method, using zhudongMinPriceChange and
                // stockZhuDong's money decimals.
                orderPrice = GlobalFunctions.AdjustOrderPrice(orderPrice, zhudongMinPriceChange, zhudongBuySale, GlobalFunctions.getMoneyDotLength(stockZhuDong, 0));


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        //计算被动方价格
        public void calStrategyBeiDongOrderPrice(ref decimal orderPrice, WeiTuoInfo p, StrategyCombination strategyInfo, decimal zhudongFilledPrice, StockInfo stockBeiDong, string beidongBuySale, decimal minPriceChange)
        {
            // Reverses the zhudong method: zhudongFilledPrice is written into p1 and the live
            // stockBeiDong quote is passed as p2, so the same priceFormula yields the beidong
            // price.
            try
            {
                ZDMathExpr zm = new ZDMathExpr();

                string strategyFormula = strategyInfo.priceFormula;
                strategyFormula = strategyFormula.Replace("p1", zhudongFilledPrice.ToString());
                // 替换公式

                decimal beidongPrice = 0;

                // A buy uses the sale price and a sell uses the buy price, as on the zhudong side.
                // Any other beidongBuySale leaves 0.
                if (beidongBuySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.salePrice)); //被动基准价格

                }
                else if (beidongBuySale == BaseLib.GlobalConstants.TRADE_BUYSALE_SALE)
                {

                    beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.buyPrice));    //被动基准价格

                }

                // 如果策略的最小报价精度小于行情的最小报价精度，以策略的最小报价精度为准

                decimal minChangePrice = minPriceChange;

                // The finer of minPriceChange and the strategy tick goes to the evaluator, while
                // the rounding below uses minPriceChange.
                if (strategyInfo.minChangePrice < minPriceChange)
                {

                    minChangePrice = strategyInfo.minChangePrice;

                }

                double result = zm.DoExpressionSubPar(strategyFormula, GlobalFunctions.PaseDecimal(p.tradePrice), "p2", beidongPrice, minChangePrice, (strategyInfo.minChangePrice / 10));
                //记录日志
                if (result == 0)
                {
                    // A zero result is logged with both input prices and still returned as 0 after
                    // adjustment.
                    GlobalFunctions.logOperation("策略计算被动价格异常，公式=" + strategyFormula + ";被动基准价格=" + beidongPrice + ";主动成交价格=" + zhudongFilledPrice);
                }



                orderPrice = GlobalFunctions.PaseDecimal(result.ToString());

                // Snapped to minPriceChange in beidongBuySale's direction, with stockBeiDong's
                // money decimals.
                orderPrice = GlobalFunctions.AdjustOrderPrice(orderPrice, minPriceChange, beidongBuySale, GlobalFunctions.getMoneyDotLength(stockBeiDong, 0));


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        //计算被动方价格
        public void calStrategyBeiDongOrderPrice2(ref decimal orderPrice, WeiTuoInfo p, StrategyCombination strategyInfo, decimal zhudongFilledPrice, StockInfo stockBeiDong, string beidongBuySale, decimal beidongBase2, int beidongSeq, decimal minPriceChange)
        {
            // Prices one of the two beidong entries of a three-entry formula, and p1 always gets
            // zhudongFilledPrice. With beidongSeq 1 the solved name is p2 and beidongBase2, the
            // other entry's price, fills p3. Any other beidongSeq solves p3 and fills p2.
            try
            {
                ZDMathExpr zm = new ZDMathExpr();

                string strategyFormula = strategyInfo.priceFormula;
                strategyFormula = strategyFormula.Replace("p1", zhudongFilledPrice.ToString());
                if (beidongSeq == 1)
                {   //被动
                    strategyFormula = strategyFormula.Replace("p3", beidongBase2.ToString());
                }
                else
                {
                    strategyFormula = strategyFormula.Replace("p2", beidongBase2.ToString());
                }
                // 替换公式

                decimal beidongPrice = 0;

                if (beidongBuySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.salePrice)); //被动基准价格

                }
                else if (beidongBuySale == BaseLib.GlobalConstants.TRADE_BUYSALE_SALE)
                {

                    beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBeiDong.buyPrice));    //被动基准价格

                }
                // Set by exactly one of the two evaluator calls below, chosen by beidongSeq.
                double result = 0;

                // 如果策略的最小报价精度小于行情的最小报价精度，以策略的最小报价精度为准

                decimal minChangePrice = minPriceChange;

                if (strategyInfo.minChangePrice < minPriceChange)
                {

                    minChangePrice = strategyInfo.minChangePrice;

                }

                // The name passed must be the token not replaced above: p2 when beidongSeq is 1,
                // otherwise p3.
                if (beidongSeq == 1)
                {
                    result = zm.DoExpressionSubPar(strategyFormula, GlobalFunctions.PaseDecimal(p.tradePrice), "p2", beidongPrice, minChangePrice, (strategyInfo.minChangePrice / 10));
                }
                else
                {
                    result = zm.DoExpressionSubPar(strategyFormula, GlobalFunctions.PaseDecimal(p.tradePrice), "p3", beidongPrice, minChangePrice, (strategyInfo.minChangePrice / 10));
                }

                //记录日志
                if (result == 0)
                {
                    // beidongSeq is logged with beidongBase2 so the message shows which entry's
                    // price was substituted.
                    GlobalFunctions.logOperation("策略计算被动价格异常，公式=" + strategyFormula + ";被动基准价格=" + beidongPrice + ";主动成交价格=" + zhudongFilledPrice + ";被动" + beidongSeq + "价格=" + beidongBase2);
                }



                orderPrice = GlobalFunctions.PaseDecimal(result.ToString());

                // Rounds with the market tick minPriceChange rather than the finer minChangePrice
                // given to the evaluator.
                orderPrice = GlobalFunctions.AdjustOrderPrice(orderPrice, minPriceChange, beidongBuySale, GlobalFunctions.getMoneyDotLength(stockBeiDong, 0));


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
}
