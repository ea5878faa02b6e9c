/*
 * Folds each fill or status report for a single leg order into its parent spread-strategy order,
 * and opens or reuses a per-order worker for the single-leg window. When the active leg fills, the
 * method sizes, prices and sends the matching passive-leg orders. When a passive leg fills, it
 * recomputes how many whole strategy units are complete and the strategy price from the strategy's
 * formula. Failures either close the active leg or mark the parent as failed, then drop it from
 * the stock's strategy order list. Reports for one leg must be handled in arrival order, because
 * each fill delta is measured against the oldFilledNum and ActOkAdvPriceOld values stored on the
 * leg order by the previous report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib;
using CommonClassLib;
using BaseLib.Bean;
using CommonFunction;
using System.Net.Sockets;
using System.Windows.Media;
using System.Timers;
using System.Windows.Controls;
using StockCNLib;

namespace IxviVel
{
    //客户端管理服务器的对象
    public partial class FrontServerObj : ClientConnectionBase
    {
        //根据策略主动或者被动成交明细委托回报更新策略委托回报
        public void updateStrategyOrderDataByDetailWeiTuoInfo(WeiTuoInfo weituo)
        {
            // The whole update runs inside one try block; any exception is logged at the end and
            // the caller sees a normal return.
            try
            {
                // A null report is ignored.
                if (weituo == null) return;

                // The parent strategy order is linked from the leg report. A leg order without a
                // parent is not processed at all.
                WeiTuoInfo weituoInfo = weituo.strategyWeituoInfo;

                if (weituoInfo != null)
                {
                    // Colours the parent's completed-quantity cell red once any strategy units are
                    // complete. This runs before the terminal-status check, so finished parents
                    // get the colour too.
                    if (GlobalFunctions.PaseInt(weituoInfo.okNumber) != 0)
                    {
                        weituoInfo.cellFontColor4 = System.Drawing.Brushes.Red;
                    }

                    //已经处于终止状态的不能更新
                    if (weituoInfo.status == GlobalConstants.TRADE_STATUS_WANQUAN || weituoInfo.status == GlobalConstants.TRADE_STATUS_YICHEDAN ||
                        weituoInfo.status == GlobalConstants.TRADE_STATUS_ZHILING_FAIL || weituoInfo.status == GlobalConstants.TRADE_STATUS_YIZHONGZHI ||
                        weituoInfo.status == GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI)
                    {
                        // A parent in any of the five terminal statuses is never modified again,
                        // so late fills or status reports for its legs are dropped here.
                        return;
                    }

                    // The stock looked up by the parent's code carries strategyInfo: selfList
                    // holds the leg definitions, price holds the formula and beidongPriceCalType
                    // holds the passive pricing mode. When this lookup returns null, nothing below
                    // runs.
                    StockInfo stock = GlobalFunctions.getStockInfoFutures(weituoInfo.code);
                    StockInfo stock2 = GlobalFunctions.getStockInfoFutures(weituo.code);

                    if (stock != null)
                    { 

                        // 当前委托所在腿的策略描述
                        StrategyDetailDef zhudongStrategy = stock.strategyInfo.selfList.FirstOrDefault(p => p.code == weituo.code);

                        // 被动腿2策略描述
                        StrategyDetailDef beidong2Strategy = null;

                        // In the three-leg layout, when the reporting leg is passive, this finds
                        // the other passive leg. Its quantity is paired with the second passive
                        // fill counter further down. When the reporting leg is active,
                        // beidong2Strategy stays null.
                        if (stock.strategyInfo.selfList.Count == 3 && zhudongStrategy.orderType == GlobalConstants.MODAL_BEIDONG)
                        { 
                            // 如果模式用的是 1打X
                            // 取出被动腿2策略描述
                            foreach (StrategyDetailDef detail in stock.strategyInfo.selfList)
                            {
                                // The other passive leg is the first passive definition whose code
                                // differs from the reporting leg's code.
                                if (detail.code != zhudongStrategy.code && detail.orderType == GlobalConstants.MODAL_BEIDONG)
                                {
                                    beidong2Strategy = detail;
                                    break;
                                }
                            }
                        }

                        int filledNum = GlobalFunctions.PaseInt(weituo.okNumber); // 当前总的成交数量
                        // Fill processing runs only when the cumulative fill count grew. A
                        // repeated report with the same count falls through to the status branches
                        // below, so those branches act only on reports that bring no new fills.
                        if (filledNum > weituo.oldFilledNum)
                        {
                            // Always at least 1 here, so the division on the next line cannot be
                            // by zero.
                            int newFilledNum = filledNum - weituo.oldFilledNum; // 新的成交数量

                            // Derives the average price of only the new fills from two cumulative
                            // averages. Example: 2 lots at an average of 100 earlier, now 5 lots
                            // at an average of 101 gives (5×101 − 2×100) / 3 = 305 / 3 ≈ 101.67.
                            decimal filledAdvPrice = ((decimal)filledNum * GlobalFunctions.PaseDecimal(weituo.ActOkAdvPrice)
                                - (decimal)weituo.oldFilledNum * weituo.ActOkAdvPriceOld) / (decimal)newFilledNum; // 每笔成交数量的成交均价

                            // These must be saved after the delta and price above are computed.
                            // Saving them first would make the next report measure against
                            // already-updated values. Once saved, a fill is never reprocessed,
                            // even if a later step throws.
                            weituo.ActOkAdvPriceOld = GlobalFunctions.PaseDecimal(weituo.ActOkAdvPrice);
                            weituo.oldFilledNum = filledNum;

                            // The branch depends on the role of the reporting leg in the strategy:
                            // active legs drive passive orders, and passive legs complete strategy
                            // units.
                            if (zhudongStrategy.orderType == GlobalConstants.MODAL_ZHUDONG)
                            {
                                // Fills on an order that closes out the active leg only raise
                                // zhudongPingcangFilledNum. They do not change the active average
                                // price and do not trigger passive orders.
                                if (weituo.ZhuDongPingCangFlag)
                                {
                                    weituoInfo.zhudongPingcangFilledNum = weituoInfo.zhudongPingcangFilledNum + newFilledNum;

                                    updateStrategyOrderStatus(weituoInfo);
                                }
                                else
                                {
                                    // Running weighted average of all active fills. Example: 4
                                    // lots at 100 plus 2 new lots at 103 gives (400 + 206) / 6 =
                                    // 101. The denominator is at least 1 because newFilledNum is
                                    // positive.
                                    weituoInfo.zhudongFilledAdvPrice = (weituoInfo.zhudongFilledAdvPrice * weituoInfo.zhudongFilledNum + newFilledNum * filledAdvPrice) / (weituoInfo.zhudongFilledNum + newFilledNum);
                                    weituoInfo.zhudongFilledNum = weituoInfo.zhudongFilledNum + newFilledNum;

                                    // With two legs, each passive definition gets its own hedge
                                    // order for the part matching the new active fill.
                                    if (stock.strategyInfo.selfList.Count == 2)
                                    {
                                        // 做被动腿
                                        foreach (StrategyDetailDef detail in stock.strategyInfo.selfList)
                                        {
                                            if (detail.orderType == GlobalConstants.MODAL_BEIDONG)
                                            {
                                                // 被动腿买卖方向
                                                string buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                                                // The passive order goes in the opposite direction
                                                // to the reporting active order: a buy is hedged
                                                // with a sale, and anything else with a buy.
                                                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                                {
                                                    buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                                                }

                                                // 计算被动腿下单价格
                                                decimal beidongPrice = 0;

                                                StockInfo beidongStock = GlobalFunctions.getStockInfoFutures(detail.code);

                                                // Mode "1" lets calStrategyBeiDongOrderPrice write
                                                // the price through ref, using the new fills'
                                                // average price. Any other mode takes the opposite
                                                // side of the passive contract's quote: buys at
                                                // salePrice, sells at buyPrice, both read through
                                                // getMarketHideData.
                                                if (stock.strategyInfo.beidongPriceCalType == "1")
                                                {
                                                    beidongStock.calStrategyBeiDongOrderPrice(ref beidongPrice, weituoInfo, stock.strategyInfo, filledAdvPrice, beidongStock, buySale);
                                                }
                                                else
                                                {
                                                    if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                                    {
                                                        beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidongStock.salePrice));
                                                    }
                                                    else
                                                    {
                                                        beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidongStock.buyPrice));
                                                    }
                                                }

                                                // 考虑安全性
                                                if (weituo.isSafeOrder)
                                                {
                                                    // Safe orders move the price safeDeep minimum ticks
                                                    // further across the market: up for buys, down for
                                                    // sells. Example: tick 0.2 and safeDeep 3 move a buy
                                                    // from 50.0 to 50.6.
                                                    if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                                    {
                                                        beidongPrice = beidongPrice + GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(beidongStock)) * detail.safeDeep;
                                                    }
                                                    else
                                                    {
                                                        beidongPrice = beidongPrice - GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(beidongStock)) * detail.safeDeep;
                                                    }
                                                }

                                                // beidongNumber = ((zhudongFilledNum - zhiliNum) * beidongStrategy.quantity / zhudongStrategy.quantity
                                                int beidongOldNumber = (int)GlobalFunctions.ChinaRound((decimal)(weituoInfo.zhudongFilledNum - newFilledNum) * detail.quantity / stock.strategyInfo.selfList[0].quantity, 0);
                                                // Passive size comes from rounding the cumulative
                                                // active fill before and after this report, then
                                                // taking the difference, so rounding never piles up.
                                                // The ratio divides by the first definition's
                                                // quantity. Example: ratio 2/3, with active fills
                                                // going 1→2 gives round(0.67) = 1 and round(1.33) =
                                                // 1, so the difference is 0. Going 2→3 gives 1 and
                                                // 2, so the difference is 1.
                                                int beidongNewNumber = (int)GlobalFunctions.ChinaRound((decimal)weituoInfo.zhudongFilledNum * detail.quantity / stock.strategyInfo.selfList[0].quantity, 0);
                                                int newSortBeiDongNum = beidongNewNumber - beidongOldNumber;
                                                // A zero difference sends no order now. The
                                                // remainder is covered when later active fills push
                                                // the rounded total up.
                                                if (newSortBeiDongNum == 0)
                                                {
                                                    continue;
                                                }

                                                //保证自身策略的被动模式必定是以匹配速度优先的
                                                do_order_for_selfstrategy(stock, stock.strategyInfo, detail, weituoInfo, beidongPrice, newSortBeiDongNum, weituo, false, true);
                                                // Logged only after the order call for this leg has
                                                // been made.
                                                GlobalFunctions.logOperation("被动腿下单：合约=" + weituo.code + ";买卖=" + buySale + ";价格=" + beidongPrice + ";数量=" + newSortBeiDongNum +
                                                ";容忍度=" + detail.priceTolerance + ";行情买价=" + beidongStock.buyPrice + ";行情卖价=" + beidongStock.salePrice + ";安全深度=" + detail.safeDeep +
                                                    ";最小跳点=" + beidongStock.minPriceChange + ";策略公式=" + stock.strategyInfo.price);
                                            }
                                        }
                                    }
                                    else if (stock.strategyInfo.selfList.Count == 3)
                                    {
                                        // 处理被动腿2
                                        StrategyDetailDef detail1 = null;
                                        // Slots for up to two passive orders, so that both passive
                                        // legs can be sent together in one call below.
                                        decimal filledAdvPrice1 = 0;
                                        int filledNumber1 = 0;
                                        StrategyDetailDef detail2 = null;
                                        decimal filledAdvPrice2 = 0;
                                        int filledNumber2 = 0;
                                        // 做被动腿
                                        foreach (StrategyDetailDef detail in stock.strategyInfo.selfList)
                                        {
                                            if (detail.orderType == GlobalConstants.MODAL_BEIDONG)
                                            {
                                                // 被动腿买卖方向
                                                string buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                                                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                                {
                                                    buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                                                }

                                                // 计算被动腿下单价格
                                                decimal beidongPrice = 0;

                                                StockInfo beidongStock = GlobalFunctions.getStockInfoFutures(detail.code);

                                                // In mode "1" with three legs, the price also uses
                                                // the other passive leg's opposite-side quote.
                                                // anotherType tells calStrategyBeiDongOrderPrice2
                                                // which slot this leg fills: 3 when indexNo is "3",
                                                // otherwise 2.
                                                if (stock.strategyInfo.beidongPriceCalType == "1")
                                                {
                                                    decimal anotherPrice = 0;
                                                    int anotherType = 1; //1主动,2被动1,3被动2
                                                    if (detail.indexNo == "3")
                                                    {
                                                        anotherType = 3;
                                                    }
                                                    else
                                                    {
                                                        anotherType = 2;
                                                    }
                                                    // The other passive leg is the definition whose
                                                    // indexNo is neither this leg's nor "1". When none
                                                    // is found, anotherPrice stays 0.
                                                    StrategyDetailDef detail3 = stock.strategyInfo.selfList.FirstOrDefault(p => p.indexNo != detail.indexNo && p.indexNo != "1"); //另一个被动腿的策略详情
                                                    if (detail3 != null)
                                                    {
                                                        StockInfo beidong3Stock = GlobalFunctions.getStockInfoFutures(detail3.code);
                                                        // The other leg's quote side is chosen using this
                                                        // leg's direction: its ask for a buy and its bid for
                                                        // a sale.
                                                        if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                                        {
                                                            anotherPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong3Stock.salePrice));
                                                        }
                                                        else
                                                        {
                                                            anotherPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidong3Stock.buyPrice));
                                                        }
                                                    }
                                                    
                                                    beidongStock.calStrategyBeiDongOrderPrice2(ref beidongPrice, weituoInfo, stock.strategyInfo, filledAdvPrice, beidongStock, buySale, anotherPrice, anotherType);
                                                }
                                                else
                                                {
                                                    // Same counter-side pricing as in the two-leg case.
                                                    if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                                    {
                                                        beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidongStock.salePrice));
                                                    }
                                                    else
                                                    {
                                                        beidongPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidongStock.buyPrice));
                                                    }
                                                }

                                                // 考虑安全性
                                                if (weituo.isSafeOrder)
                                                {
                                                    if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                                    {
                                                        beidongPrice = beidongPrice + GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(beidongStock)) * detail.safeDeep;
                                                    }
                                                    else
                                                    {
                                                        beidongPrice = beidongPrice - GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(beidongStock)) * detail.safeDeep;
                                                    }
                                                }

                                                // beidongNumber = ((zhudongFilledNum - zhiliNum) * beidongStrategy.quantity / zhudongStrategy.quantity
                                                int beidongOldNumber = (int)GlobalFunctions.ChinaRound((decimal)(weituoInfo.zhudongFilledNum - newFilledNum) * detail.quantity / stock.strategyInfo.selfList[0].quantity, 0);
                                                // Same cumulative rounding as in the two-leg case,
                                                // again divided by the first definition's quantity.
                                                int beidongNewNumber = (int)GlobalFunctions.ChinaRound((decimal)weituoInfo.zhudongFilledNum * detail.quantity / stock.strategyInfo.selfList[0].quantity, 0);
                                                int newSortBeiDongNum = beidongNewNumber - beidongOldNumber;
                                                if (newSortBeiDongNum == 0)
                                                {
                                                    continue;
                                                }

                                                // The first passive leg with a non-zero size takes
                                                // slot 1 and the next takes slot 2. If the first leg
                                                // rounds to zero, the remaining leg lands in slot 1.
                                                if (detail1 == null)
                                                {
                                                    detail1 = detail;
                                                    filledAdvPrice1 = beidongPrice;
                                                    filledNumber1 = newSortBeiDongNum;
                                                }
                                                else
                                                {
                                                    detail2 = detail;
                                                    filledAdvPrice2 = beidongPrice;
                                                    filledNumber2 = newSortBeiDongNum;
                                                }
                                            }
                                        }

                                        // Both slots filled: one combined call sends both legs.
                                        // Only slot 1 filled: the single-leg call is used. Neither
                                        // filled: no order is sent for this fill.
                                        if (detail1 != null && detail2 != null)
                                        {
                                            do_order_for_selfstrategy2(stock, stock.strategyInfo, detail1, weituoInfo, filledAdvPrice1, filledNumber1, weituo, false, true, false, detail2, filledAdvPrice2, filledNumber2);
                                            GlobalFunctions.logOperation("被动腿1下单：合约=" + weituo.code + ";价格=" + filledAdvPrice1 + ";数量=" + filledNumber1 +
                                                ";容忍度=" + detail1.priceTolerance + ";安全深度=" + detail1.safeDeep);
                                            GlobalFunctions.logOperation("被动腿2下单：合约=" + weituo.code + ";价格=" + filledAdvPrice2 + ";数量=" + filledNumber2 +
                                                ";容忍度=" + detail2.priceTolerance + ";安全深度=" + detail2.safeDeep);
                                        }
                                        else if (detail1!= null)
                                        {
                                            do_order_for_selfstrategy(stock, stock.strategyInfo, detail1, weituoInfo, filledAdvPrice1, filledNumber1, weituo, false, true);
                                            GlobalFunctions.logOperation("被动腿下单：合约=" + weituo.code + ";价格=" + filledAdvPrice1 + ";数量=" + filledNumber1 +
                                                ";容忍度=" + detail1.priceTolerance + ";安全深度=" + detail1.safeDeep);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // 处理主动腿
                                StrategyDetailDef beidongDetail = stock.strategyInfo.selfList.FirstOrDefault(p => p.orderType == GlobalConstants.MODAL_ZHUDONG);

                                // From here the reporting leg is passive. beidongDetail holds the
                                // active (MODAL_ZHUDONG) leg's definition, and zhudongStrategy
                                // holds the reporting passive leg's definition. With two legs,
                                // fills go into the first passive accumulators.
                                if (stock.strategyInfo.selfList.Count == 2)
                                {
                                    weituoInfo.beidongFilledAdvPrice = (weituoInfo.beidongFilledAdvPrice * weituoInfo.beidongFilledNum + newFilledNum * filledAdvPrice) / (weituoInfo.beidongFilledNum + newFilledNum);
                                    weituoInfo.beidongFilledNum = weituoInfo.beidongFilledNum + newFilledNum;
                                }
                                else if (stock.strategyInfo.selfList.Count == 3)
                                {
                                    // With three legs, a reporting leg with indexNo "2" feeds the
                                    // first passive accumulators and indexNo "3" feeds the second.
                                    // Any other index updates neither.
                                    if (zhudongStrategy.indexNo == "2")
                                    {
                                        weituoInfo.beidongFilledAdvPrice = (weituoInfo.beidongFilledAdvPrice * weituoInfo.beidongFilledNum + newFilledNum * filledAdvPrice) / (weituoInfo.beidongFilledNum + newFilledNum);
                                        weituoInfo.beidongFilledNum = weituoInfo.beidongFilledNum + newFilledNum;
                                    }
                                    else if (zhudongStrategy.indexNo == "3")
                                    {
                                        weituoInfo.beidongFilledAdvPrice2 = (weituoInfo.beidongFilledAdvPrice2 * weituoInfo.beidongFilledNum2 + newFilledNum * filledAdvPrice) / (weituoInfo.beidongFilledNum2 + newFilledNum);
                                        weituoInfo.beidongFilledNum2 = weituoInfo.beidongFilledNum2 + newFilledNum;
                                    }
                                }

                                // Snapshot of completed units taken before recomputing. It is
                                // compared at the price step to decide whether the strategy price
                                // needs recalculating.
                                int oldOkNumber = GlobalFunctions.PaseInt(weituoInfo.okNumber);

                                if (stock.strategyInfo.selfList.Count == 2)
                                {
                                    // Each leg's fill divided by that leg's per-unit quantity
                                    // gives whole strategy units, rounded with ChinaRound.
                                    // Completed units are the smallest across legs. Example:
                                    // active quantity 2 with 6 filled gives 3; passive quantity 3
                                    // with 7 filled gives round(2.33) = 2; so okNumber is 2.
                                    decimal zhuDongNumberDec = ((decimal)weituoInfo.zhudongFilledNum / beidongDetail.quantity); // 主动腿de成交数量 smallest(m3,k3)
                                    int zhuDongNumberInt = (int)GlobalFunctions.ChinaRound(zhuDongNumberDec, 0);

                                    decimal beiDongNumberDec = ((decimal)weituoInfo.beidongFilledNum / zhudongStrategy.quantity); // 被动腿的成交数量 
                                    int beiDongNumberInt = (int)GlobalFunctions.ChinaRound(beiDongNumberDec, 0);

                                    int okNumber = zhuDongNumberInt;
                                    if (beiDongNumberInt < okNumber)
                                    {
                                        okNumber = beiDongNumberInt;
                                    }

                                    int oldOkNumber2 = GlobalFunctions.PaseInt(weituoInfo.okNumber);
                                    // okNumber only ever rises and is capped at tradeNumber.
                                    // ActOkAdvNumber is kept equal to it whenever it changes.
                                    if (oldOkNumber2 < okNumber) //这个条件已经确保这个条件的成立概率非常小
                                    {
                                        if (okNumber <= GlobalFunctions.PaseInt(weituoInfo.tradeNumber))
                                        {
                                            weituoInfo.okNumber = okNumber.ToString();
                                        }
                                        else
                                        {
                                            weituoInfo.okNumber = weituoInfo.tradeNumber;
                                        }
                                        weituoInfo.ActOkAdvNumber = weituoInfo.okNumber;
                                    }
                                }
                                else if (stock.strategyInfo.selfList.Count == 3)
                                {
                                    // Same unit count as the two-leg case, extended to three legs.
                                    decimal zhuDongNumberDec = ((decimal)weituoInfo.zhudongFilledNum / beidongDetail.quantity); // 主动腿de成交数量 smallest(m3,k3)
                                    int zhuDongNumberInt = (int)GlobalFunctions.ChinaRound(zhuDongNumberDec, 0);

                                    decimal beiDongNumberDec = 0;
                                    int beiDongNumberInt = 0;
                                    decimal beiDongNumberDec2 = 0;
                                    int beiDongNumberInt2 = 0;
                                    // Pairs each passive fill counter with its own leg's quantity.
                                    // zhudongStrategy is the reporting leg and beidong2Strategy is
                                    // the other passive leg, so the pairing flips depending on
                                    // which index reported.
                                    if (zhudongStrategy.indexNo == "2")
                                    {
                                        beiDongNumberDec = ((decimal)weituoInfo.beidongFilledNum / zhudongStrategy.quantity); // 被动腿的成交数量 
                                        beiDongNumberDec2 = ((decimal)weituoInfo.beidongFilledNum2 / beidong2Strategy.quantity); // 被动2腿的成交数量 
                                    }
                                    else if (zhudongStrategy.indexNo == "3")
                                    {
                                        beiDongNumberDec = ((decimal)weituoInfo.beidongFilledNum / beidong2Strategy.quantity); // 被动腿的成交数量 
                                        beiDongNumberDec2 = ((decimal)weituoInfo.beidongFilledNum2 / zhudongStrategy.quantity); // 被动2腿的成交数量 
                                    }

                                    beiDongNumberInt = (int)GlobalFunctions.ChinaRound(beiDongNumberDec, 0);
                                    beiDongNumberInt2 = (int)GlobalFunctions.ChinaRound(beiDongNumberDec2, 0);

                                    // Completed units are the minimum over the active leg and both
                                    // passive legs.
                                    int okNumber = zhuDongNumberInt;
                                    if (beiDongNumberInt < okNumber)
                                    {
                                        okNumber = beiDongNumberInt;
                                    }
                                    if (beiDongNumberInt2 < okNumber)
                                    {
                                        okNumber = beiDongNumberInt2;
                                    }

                                    int oldOkNumber2 = GlobalFunctions.PaseInt(weituoInfo.okNumber);
                                    if (oldOkNumber2 < okNumber) //这个条件已经确保这个条件的成立概率非常小
                                    {
                                        if (okNumber <= GlobalFunctions.PaseInt(weituoInfo.tradeNumber))
                                        {
                                            weituoInfo.okNumber = okNumber.ToString();
                                        }
                                        else
                                        {
                                            weituoInfo.okNumber = weituoInfo.tradeNumber;
                                        }
                                        weituoInfo.ActOkAdvNumber = weituoInfo.okNumber;
                                    }
                                }
                                // The strategy price is recalculated only when some units are
                                // complete and the count grew in this report.
                                if (GlobalFunctions.PaseInt(weituoInfo.okNumber) > 0)
                                {
                                    if (oldOkNumber < GlobalFunctions.PaseInt(weituoInfo.okNumber))
                                    {
                                        // 根据策略公式计算出成交价格
                                        decimal strategyOkPrice = 0;
                                        // The formula text has p1, p2 and p3 replaced by the
                                        // active, first passive and second passive average prices,
                                        // written in their decimal ToString form. With two legs,
                                        // only p1 and p2 are replaced.
                                        string strategyText = stock.strategyInfo.price;
                                        if (stock.strategyInfo.selfList.Count == 2)
                                        {
                                            strategyText = strategyText.Replace("p1", weituoInfo.zhudongFilledAdvPrice.ToString());
                                            strategyText = strategyText.Replace("p2", weituoInfo.beidongFilledAdvPrice.ToString());
                                        }
                                        else if (stock.strategyInfo.selfList.Count == 3)
                                        {
                                            strategyText = strategyText.Replace("p1", weituoInfo.zhudongFilledAdvPrice.ToString());
                                            strategyText = strategyText.Replace("p2", weituoInfo.beidongFilledAdvPrice.ToString());
                                            strategyText = strategyText.Replace("p3", weituoInfo.beidongFilledAdvPrice2.ToString());
                                        }

                                        // ZDMathExpr evaluates the substituted formula to a
                                        // double. The result is parsed back to decimal, stored raw
                                        // in ActOkAdvPrice, and shown in okAdvPrice formatted to
                                        // the stock's money decimal length.
                                        ZDMathExpr calculate = new ZDMathExpr();
                                        double result = calculate.DoExpression(strategyText);
                                        strategyOkPrice = GlobalFunctions.PaseDecimal(result.ToString());
                                        weituoInfo.ActOkAdvPrice = strategyOkPrice.ToString();
                                        weituoInfo.okAdvPrice = GlobalFunctions.getFormatMoney(weituoInfo.ActOkAdvPrice, GlobalFunctions.getMoneyDotLength(stock));
                                    }
                                }

                                // The parent status is refreshed after every passive fill, whether
                                // or not okNumber changed.
                                updateStrategyOrderStatus(weituoInfo);
                            }
                        }
                        else if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weituo.status == GlobalConstants.TRADE_STATUS_YIQINGQIU || weituo.status == GlobalConstants.TRADE_STATUS_WANQUAN 
                            || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                        {

                        }
                        else if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN || weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            // Cancelled and cancel-pending leg reports refresh the parent status
                            // but keep it in the stock's strategy order list.
                            updateStrategyOrderStatus(weituoInfo);
                        }
                        else
                        {
                            // Every other status ends up here. For the active leg, only a status
                            // refresh happens before the parent is removed from the list below.
                            if (zhudongStrategy.orderType == GlobalConstants.MODAL_ZHUDONG)
                            {
                                updateStrategyOrderStatus(weituoInfo);
                            }
                            else
                            {
                                // Closes out the active leg through PingCangZhuDong only when all
                                // of these hold: the config flag equals "1", the report links an
                                // active-leg order, the strategy has two legs, and
                                // BeiDongDealedFlag is not set. In that case no failure message is
                                // written here.
                                if (GlobalFunctions.getIniValueFromDic("common", "common_order_strategy_orderfail_autopingzhudong_flag", GlobalValues.SelfParamSetConfig) == "1" && weituo.zhudongWeituoInfo!=null && stock.strategyInfo.selfList.Count==2
                                    && !weituo.BeiDongDealedFlag)
                                {
                                    //因为依赖主动腿需要成功成交才导致的被动腿下单失败：
                                    //如果主动腿订单下达成功，但被动腿订单下达失败，这时我们根据公式，
                                    //在无法将主动腿增加包含本应该成交的部分情况下，只能冲销、挂单
                                    PingCangZhuDong(weituo);
                                }
                                else
                                {
                                    //被动
                                    //订单下单失败，将策略状态改为废单，并将成交数量置0
                                    main.Invoke(new Action(() =>
                                    {
                                        // 处理关联了冲销的被动订单下单失败的错误
                                        string message = weituoInfo.cellData25;
                                        // Keeps an existing message that already starts with the
                                        // 冲销 prefix plus the leg's order type, comparing its first
                                        // five characters. The Length check avoids Substring
                                        // throwing on shorter text.
                                        if (message.Length < 5 || message.Substring(0, 5) != "冲销" + zhudongStrategy.orderType)
                                        {
                                            // 因为冲销为被动腿下单失败，生成错误提示
                                            WeiTuoInfo pingcangOrder = GlobalFunctions.getWeiTuoInfoByOrderId(weituoInfo.zhudongChongxiaoOrderId);

                                            // If the active leg's close-out order is found by
                                            // zhudongChongxiaoOrderId, a new failure message
                                            // naming its code is built. Otherwise the existing
                                            // cell text is kept.
                                            if (pingcangOrder != null)
                                            {
                                                message = "冲销" + zhudongStrategy.orderType + ";" + pingcangOrder.code + "为" + zhudongStrategy.orderType + "下单失败！";
                                            }
                                        }

                                        // These cell writes run inside main.Invoke, so the
                                        // message, the red colour and the log all happen on main's
                                        // thread.
                                        weituoInfo.cellData25 = message;
                                        weituoInfo.cellFontColor25 = Brushes.Red;
                                        GlobalFunctions.logOperation(message);
                                    }));

                                    // The parent status is refreshed after the failure message has
                                    // been handed to main.Invoke.
                                    updateStrategyOrderStatus(weituoInfo);
                                }
                            }

                            // The list is locked while the parent is removed, for both active and
                            // passive failures. Other code that walks strategyOrderList under the
                            // same lock never sees it half removed.
                            lock (stock.strategyOrderList)
                            {
                                stock.strategyOrderList.Remove(weituoInfo);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed. Leg values saved before the failure, such
                // as oldFilledNum, stay updated.
                GlobalFunctions.logException(e);
            }
        }

        // 开启策略的单腿委托窗口
        public void OpenStrategyDanTuiWin(WeiTuoInfo weituo)
        {
            // Keeps exactly one StrategyWeiTuoLogic per order id in strategyWeituoLogicList and
            // wakes it for each call.
            StrategyWeiTuoLogic slogic = null;

            try 
            {
                // 查询是否已经创建了对象，如果不存在就创建一个
                lock (strategyWeituoLogicList)
                {
                    // The lookup and the add happen under the same lock, so two concurrent calls
                    // for one order id cannot both create a worker.
                    slogic = strategyWeituoLogicList.FirstOrDefault(p => p.weituo.orderId == weituo.orderId);

                    if (slogic == null)
                    {
                        slogic = new StrategyWeiTuoLogic();
                        slogic.weituo = weituo;
                        slogic.server = this;
                        // The new worker is linked back to this server. NotifyMsg is called after
                        // the lock is released, for both new and existing workers.
                        strategyWeituoLogicList.Add(slogic);
                    }
                }

                // 通知线程
                slogic.NotifyMsg();
            }
            catch(Exception e)
            {
                // Failures while finding, creating or notifying the worker are only logged.
                GlobalFunctions.logException(e);
            }
        }
    }
}
