/*
 * Handles the order side of multi-leg strategy orders: it prices a single leg's limit order, folds
 * each leg's fill reports back into the parent strategy order, places passive-leg orders after the
 * active leg fills, and switches trigger flags on pending strategy orders. Fill reports enter
 * through updateStrategyOrderDataByDetailWeiTuoInfo. It works out what has newly filled since the
 * last report and accumulates it on the parent order by leg. For an active-leg (model 1) fill it
 * calls beidongOrderByZhuDongFilled to size and price the passive (model 2) legs. State is shared
 * through the parent WeiTuoInfo's filled counters and averages, each leg's
 * oldFilledNum/ActOkAdvPriceOld snapshot, and the strategy StockInfo's strategyOrderList and
 * hasNewMarketNeedUpdate flag, while UI work goes through main.Invoke.
 */
using BaseLib;
using BaseLib.Bean;
using VelnoVik;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace IxviVel
{
    public partial class StrategyTriggerLogic
    {
        /// <summary>
        /// 设置策略单场内报单单价
        /// </summary>
        /// <param name="weituo">场内报单</param>
        /// <param name="stock">合约数据</param>
        public void updateInnerMarketOrderData(ref WeiTuoInfo weituo, StockInfo stock)
        {
            try
            {
                // Forces a limit order first, because priceType is then derived from that order
                // type name, so the two assignments must stay in this order.
                weituo.orderType = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                weituo.priceType = GlobalFunctions.getOrderTypeByName(weituo.orderType);

                String price = "0";

                // The default price is the opposite best quote pushed five minimum ticks into the
                // book: with ask 100.0 and tick 0.2 a buy is priced 101.0, and with bid 100.0 a
                // sell is priced 99.0.
                int innerMultiple = 5;
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    price = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice)) + (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock))) * innerMultiple).ToString();
                }
                else
                {
                    price = (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice)) - (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock))) * innerMultiple).ToString();
                }
                // For contracts matched by isInnerFuturesContract, or by isInnerContractNengYuan
                // on the exchange field, the five-tick price is replaced by maxAddPrice for a buy
                // or minReducePrice for a sell, but only when that field is not null; otherwise
                // the five-tick price stays.
                if (GlobalFunctions.isInnerFuturesContract(stock) || GlobalFunctions.isInnerContractNengYuan(stock.jiaoyisuo))
                {
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        if (!GlobalFunctions.isNull(stock.maxAddPrice))
                        {
                            price = GlobalFunctions.getMarketHideData(stock.maxAddPrice);
                        }
                    }
                    else
                    {
                        if (!GlobalFunctions.isNull(stock.minReducePrice))
                        {
                            price = GlobalFunctions.getMarketHideData(stock.minReducePrice);
                        }
                    }
                }
                // The price is formatted to the contract's decimal length and written back into
                // weituo, which is passed by ref so the caller sees orderType, priceType and
                // tradePrice.
                weituo.tradePrice = GlobalFunctions.getFormatMoney(price, GlobalFunctions.getMoneyDotLength(stock, (Decimal)0));
            }
            catch (Exception e)
            {
                // Exceptions are only logged, so weituo keeps whatever fields were already set
                // before the failure (its order type may be changed while tradePrice is not).
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 更新策略单数据,根据已下单的明细数据
        /// </summary>
        /// <param name="weituo"></param>
        public void updateStrategyOrderDataByDetailWeiTuoInfo(WeiTuoInfo weituo)
        {
            try
            {
                // weituo is a single leg's order report; nothing is done for null, when strategies
                // are not run locally, or when the leg has no parent strategy order.
                if (weituo == null)
                {
                    return;
                }
                if (!GlobalValues.isStrategyOnLocalFlag)
                {
                    return;
                }

                WeiTuoInfo strategyWeiTuoInfo = weituo.strategyWeituoInfo;
                if (strategyWeiTuoInfo == null)
                {
                    return;
                }
                // The parent strategy's market record holds the leg definitions
                // (strategyInfo.selfList) and the live strategyOrderList; each lookup failure here
                // is logged and ends processing without touching the parent order.
                StockInfo strategyStock = GlobalFunctions.GetStockInfoStrategy(strategyWeiTuoInfo.code);
                if (strategyStock == null)
                {
                    GlobalFunctions.logTradeData("策略行情数据没找到，更新策略单数据失败！code=" + weituo.code + ";策略代码=" + strategyWeiTuoInfo.code, null, null);
                    return;
                }


                // The leg definition is matched by this report's code; its model decides below
                // whether the report is handled as the active leg (1) or a passive leg (2).
                StrategyDetailDef strategyDef = strategyStock.strategyInfo.selfList.FirstOrDefault(p => p.code == weituo.code);
                if (strategyDef == null)
                {
                    GlobalFunctions.logTradeData("策略明细定义数据没找到，更新策略单数据失败！code=" + weituo.code + ";策略代码=" + strategyStock.code, null, null);
                    return;
                }
                StockInfo stock = GlobalFunctions.getStockInfoByStrategyDetailInfo(strategyDef);
                if (stock == null)
                {
                    GlobalFunctions.logTradeData("策略明细行情数据没找到，更新策略单数据失败！code=" + weituo.code, null, null);
                    return;
                }

                String otherCode = "";
                if (strategyStock.strategyInfo.selfList.Count == 3 && strategyDef.model == 2)
                {
                    foreach (StrategyDetailDef anotherDetail in strategyStock.strategyInfo.selfList)
                    {
                        if (anotherDetail.code != strategyDef.code && anotherDetail.model == 2)
                        {
                            otherCode = anotherDetail.code;
                            break;
                        }
                    }
                }

                // Reports carry cumulative totals, so the leg keeps oldFilledNum and
                // ActOkAdvPriceOld from the previous report and only the growth is processed; when
                // okNumber has not grown, the report is handled as a status change in the else
                // branch instead.
                int newNum = GlobalFunctions.PaseInt(weituo.okNumber);
                if (newNum > weituo.oldFilledNum)
                {
                    // The increment's own price is backed out of the two cumulative averages: 2
                    // lots at 100 before and 5 lots at average 101 now gives (5*101 - 2*100)/3 =
                    // 101.67 for the 3 new lots.
                    int newNum2 = newNum - weituo.oldFilledNum;
                    decimal newPrice2 = (newNum * GlobalFunctions.PaseDecimal(weituo.ActOkAdvPrice) - weituo.oldFilledNum * weituo.ActOkAdvPriceOld) / newNum2;
                    // The snapshot is advanced before any branch below can return, so a repeated
                    // report with the same okNumber is not counted twice.
                    weituo.ActOkAdvPriceOld = GlobalFunctions.PaseDecimal(weituo.ActOkAdvPrice);
                    weituo.oldFilledNum = newNum;

                    if (strategyDef.model == 1)
                    {
                        // Fills of an active-leg closing order only advance
                        // zhudongPingcangFilledNum and the parent status; the return also skips
                        // the fill-list refresh at the end of the method.
                        if (weituo.ZhuDongPingCangFlag)
                        {
                            strategyWeiTuoInfo.zhudongPingcangFilledNum += newNum2;

                            updateStrategyOrderStatus(strategyWeiTuoInfo);
                            GlobalFunctions.logTradeData("主动腿平仓成交！num=" + newNum2, null, null);
                            return;
                        }
                        else
                        {
                            //主动腿合约处理
                            strategyWeiTuoInfo.zhudongFilledAdvPrice = (strategyWeiTuoInfo.zhudongFilledAdvPrice * strategyWeiTuoInfo.zhudongFilledNum + newNum2 * newPrice2) / (strategyWeiTuoInfo.zhudongFilledNum + newNum2);
                            // zhudongFilledNum is raised only after the lot-weighted average above
                            // has used the old count (4 lots at 100 plus 2 new at 103 gives 101),
                            // and before beidongOrderByZhuDongFilled, which reads it as the new
                            // cumulative total.
                            strategyWeiTuoInfo.zhudongFilledNum += newNum2;

                            //补腿处理
                            if (weituo.IsManualComplementFlag)
                            {
                                // A manual complement order places no passive orders; the parent's
                                // filled data is recomputed only once this leg reaches
                                // TRADE_STATUS_WANQUAN, and the method returns without the
                                // fill-list refresh.
                                if (weituo.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                                {
                                    calStrategyOrderFilledData(strategyWeiTuoInfo, strategyStock);
                                }
                                updateStrategyOrderStatus(strategyWeiTuoInfo);
                                GlobalFunctions.logTradeData("主动腿补腿成交！num=" + newNum2, null, null);
                                return;
                            }
                            else
                            {
                                //被动腿处理
                                beidongOrderByZhuDongFilled(strategyStock, weituo, strategyWeiTuoInfo, newPrice2, newNum2);
                                // Each active-leg increment sends passive orders sized to that
                                // increment first; only a full fill of the active order then
                                // recomputes the parent's filled data and status.
                                if (weituo.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                                {
                                    calStrategyOrderFilledData(strategyWeiTuoInfo, strategyStock);
                                    updateStrategyOrderStatus(strategyWeiTuoInfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        //被动腿的明细各自处理
                        StrategyDetailDef otherDetail = strategyStock.strategyInfo.selfList.FirstOrDefault(p => p.model == 1);
                        // Passive fills go into beidongFilledAdvPrice/beidongFilledNum for a
                        // two-leg strategy; in a three-leg strategy indexNo "2" and "3" select the
                        // first or second passive accumulator, and any other indexNo or leg count
                        // adds nothing.
                        if (strategyStock.strategyInfo.selfList.Count == 2)
                        {
                            strategyWeiTuoInfo.beidongFilledAdvPrice = (strategyWeiTuoInfo.beidongFilledAdvPrice * strategyWeiTuoInfo.beidongFilledNum + newNum2 * newPrice2) / (strategyWeiTuoInfo.beidongFilledNum + newNum2);
                            strategyWeiTuoInfo.beidongFilledNum += newNum2;
                        }
                        else if (strategyStock.strategyInfo.selfList.Count == 3)
                        {
                            if (strategyDef.indexNo == "2")
                            {
                                strategyWeiTuoInfo.beidongFilledAdvPrice = (strategyWeiTuoInfo.beidongFilledAdvPrice * strategyWeiTuoInfo.beidongFilledNum + newNum2 * newPrice2) / (strategyWeiTuoInfo.beidongFilledNum + newNum2);
                                strategyWeiTuoInfo.beidongFilledNum += newNum2;
                            }
                            else if (strategyDef.indexNo == "3")
                            {
                                strategyWeiTuoInfo.beidongFilledAdvPrice2 = (strategyWeiTuoInfo.beidongFilledAdvPrice2 * strategyWeiTuoInfo.beidongFilledNum2 + newNum2 * newPrice2) / (strategyWeiTuoInfo.beidongFilledNum2 + newNum2);
                                strategyWeiTuoInfo.beidongFilledNum2 += newNum2;
                            }
                        }

                        // Once this passive leg is fully filled, the parent's filled data and
                        // status are recomputed and closeDanTuiWin is called with this leg's
                        // order.
                        if (weituo.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            calStrategyOrderFilledData(strategyWeiTuoInfo, strategyStock);
                            closeDanTuiWin(weituo);
                            updateStrategyOrderStatus(strategyWeiTuoInfo);

                            //如果是β类型策略，被动腿成交
                            if (strategyWeiTuoInfo.triggerZhuDongFlag)
                            {
                                // Only for a parent carrying triggerZhuDongFlag is the strategy's
                                // market record flagged as having new data after a passive leg
                                // completes.
                                strategyStock.hasNewMarketNeedUpdate = true;
                            }
                        }
                    }
                }
                else
                {
                    // Without new fills the report is classified by status: queued, requested,
                    // fully or partly filled need no work except the queued case below; the two
                    // cancelled statuses go to cancel handling; any other status is treated as a
                    // failure.
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                    || weituo.status == GlobalConstants.TRADE_STATUS_YIQINGQIU || weituo.status == GlobalConstants.TRADE_STATUS_WANQUAN
                    || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                        {
                            // A queued passive leg with ZhiSunOrder above zero flags that leg's
                            // own market record, not the strategy's, with hasNewMarketNeedUpdate.
                            if (strategyDef.model == 2 && weituo.ZhiSunOrder > 0)
                            {
                                stock.hasNewMarketNeedUpdate = true;
                            }
                        }
                    }
                    else if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN
                        || weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                    {
                        // Only reports that carry a strategyId are passed to
                        // doAfterCancelResponsed.
                        if (!string.IsNullOrEmpty(weituo.strategyId))
                        {
                            main.strategyTriggerLogic.doAfterCancelResponsed(weituo);
                        }
                    }
                    else
                    {
                        //失败处理
                        if (strategyDef.model == 1)
                        {
                            // A failed active leg only refreshes the parent's status before the
                            // common removal below.
                            updateStrategyOrderStatus(strategyWeiTuoInfo);
                        }
                        else if (GlobalFunctions.getIniValueFromDic("common", "common_strategyset_orderfail_autopingzhudong_flag", GlobalValues.SelfParamSetConfig) == "1"
                            && weituo.zhudongWeituoInfo != null && strategyStock.strategyInfo.selfList.Count == 2 && !weituo.BeiDongDealedFlag)
                        {
                            //被动腿委托失败，主动腿平仓处理
                            logOrder(weituo, strategyStock.strategyInfo, strategyDef, StrategyActionType.BeiDongFailPingZhuDong, "", "");
                            // Closing the active leg after a passive failure needs the config flag
                            // set to "1", a linked active order, exactly two legs and
                            // BeiDongDealedFlag not yet set; the log entry is written before
                            // PingCangZhuDong is called with 4.
                            PingCangZhuDong(weituo, 4);
                        }
                        else
                        {
                            //打开补腿窗口处理
                            main.Invoke(new Action(
                                    () =>
                                    {
                                        // BeiDongDealedFlag is checked again inside the delegate
                                        // run through main.Invoke, so the complement window is not
                                        // opened for a leg that has already been handled.
                                        if (!weituo.BeiDongDealedFlag)
                                        {
                                            OpenStrategyDanTuiWin(weituo);
                                        }
                                    }
                            ));
                            updateStrategyOrderStatus(strategyWeiTuoInfo);
                        }

                        // Every failure path ends by removing the parent from strategyOrderList
                        // under a lock on that same list.
                        lock (strategyStock.strategyOrderList)
                        {
                            strategyStock.strategyOrderList.Remove(strategyWeiTuoInfo);
                        }

                        // The alarm sound plays only when the failure-voice config flag is "1" and
                        // GlobalValues.ZDToolTip.IsNeddTip is true, and it is played through
                        // main.Invoke.
                        if (GlobalFunctions.getIniValueFromDic("common", "common_strategyset_voice_prompts_order_failure_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            //委托失败语音提醒
                            if (GlobalValues.ZDToolTip.IsNeddTip)
                                main.Invoke(new Action(
                                    () =>
                                    {
                                        GlobalFunctions.playVoice(GlobalValues.alarmSoundPlayer, GlobalValues.alarmSoundFile);
                                    }
                                ));
                        }
                    }
                }

                // Reached by every path that does not return early; the fill list is reloaded only
                // while FormStrategy.StrategyForm exists.
                main.Invoke(new Action(() =>
                {
                    if (FormStrategy.StrategyForm != null)
                    {
                        StrategyHandle.LoadFillDataList();
                    }
                }));
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown; steps already done, such as the advanced
                // fill snapshot, are kept.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 主动腿成交后被动腿下单的处理
        /// </summary>
        /// <param name="strategyStockInfo"></param>
        /// <param name="zhudongWeituo"></param>
        /// <param name="strategyWeituoInfo"></param>
        /// <param name="newFilledPrice"></param>
        /// <param name="newFilledNum"></param>
        public void beidongOrderByZhuDongFilled(StockInfo strategyStockInfo, WeiTuoInfo zhudongWeituo, WeiTuoInfo strategyWeituoInfo, decimal newFilledPrice, int newFilledNum)
        {
            try
            {
                // newFilledPrice and newFilledNum describe the active leg's increment only; the
                // caller has already added newFilledNum to strategyWeituoInfo.zhudongFilledNum,
                // and the sizing below relies on that.
                if (strategyStockInfo == null || zhudongWeituo == null || strategyWeituoInfo == null || strategyStockInfo.strategyInfo == null)
                {
                    return;
                }

                // In a two-leg strategy each passive leg is ordered on its own inside the loop; a
                // missing market record, missing quote or zero size skips that leg via continue.
                if (strategyStockInfo.strategyInfo.selfList.Count == 2)
                {
                    foreach (StrategyDetailDef stockDef in strategyStockInfo.strategyInfo.selfList)
                    {
                        if (stockDef.model == 2)
                        {
                            // Passive legs always trade the side opposite to the active order:
                            // they buy when it sold and sell when it bought.
                            string newBuySale = GlobalConstants.TRADE_BUYSALE_BUY;
                            if (zhudongWeituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                newBuySale = GlobalConstants.TRADE_BUYSALE_SALE;
                            }

                            decimal newOrderPrice = 0;

                            StockInfo stockBDod = GlobalFunctions.getStockInfoByStrategyDetailInfo(stockDef);
                            if (stockBDod == null)
                            {
                                GlobalFunctions.logTradeData("策略明细行情数据没找到，被动腿下单失败！code=" + stockDef.code + ";策略代码=" + strategyStockInfo.code, null, null);
                                continue;
                            }

                            // Minimum tick of the passive contract, used later to turn
                            // priceTolerance from ticks into a price offset.
                            decimal innerUnitCode = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockBDod));
                            // triggerMethod 1 derives the price from the strategy formula through
                            // calStrategyBeiDongOrderPrice, which writes newOrderPrice through
                            // ref.
                            if (strategyStockInfo.strategyInfo.triggerMethod == 1)
                            {
                                Stopwatch stopw = new Stopwatch();
                                stopw.Start();
                                calStrategyBeiDongOrderPrice(ref newOrderPrice, strategyWeituoInfo, strategyStockInfo.strategyInfo,
                                    newFilledPrice, stockBDod, newBuySale, innerUnitCode);

                                stopw.Stop();
                                TimeSpan timeSpan1 = stopw.Elapsed;

                            }
                            else
                            {
                                //按行情对盘价处理
                                if (newBuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    // Otherwise the passive leg takes the opposite best quote (ask
                                    // to buy, bid to sell); a zero quote is read as no quote and
                                    // the leg is skipped.
                                    newOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBDod.salePrice));
                                }
                                else
                                {
                                    newOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBDod.buyPrice));
                                }

                                if (newOrderPrice == decimal.Zero)
                                {
                                    GlobalFunctions.logTradeData("按行情对盘价下单,行情对盘价没有，被动腿不下单！被动腿合约=" + stockBDod.code, null, null);
                                    continue;
                                }
                            }

                            // Size is the difference of two cumulative targets scaled by this
                            // leg's quantity over selfList[0].quantity: target after this fill
                            // minus target before it. With leg quantity 4, selfList[0].quantity 2,
                            // 1 lot filled before and 2 new, the targets are 2 and 6, so 4 are
                            // ordered. Differencing rounded totals keeps the passive total tied to
                            // the active total.
                            int newOrderNumber = (int)GlobalFunctions.ChinaRound(((strategyWeituoInfo.zhudongFilledNum - newFilledNum)*(stockDef.quantity) / strategyStockInfo.strategyInfo.selfList[0].quantity), 0);
                            int newOrderNumber2 = (int)GlobalFunctions.ChinaRound(((strategyWeituoInfo.zhudongFilledNum) * (stockDef.quantity) / strategyStockInfo.strategyInfo.selfList[0].quantity), 0) - newOrderNumber;
                            // A zero difference, possible when the leg ratio is below one, means
                            // nothing is sent for this increment.
                            if (newOrderNumber2 == 0)
                            {
                                GlobalFunctions.logTradeData("计算出被动腿的下单数量为0，被动腿不下单！被动腿合约=" + stockBDod.code, null, null);
                                continue;
                            }

                            //价格考虑容忍度
                            if (stockDef.priceTolerance != decimal.Zero)
                            {
                                if (newBuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    newOrderPrice = newOrderPrice + stockDef.priceTolerance * innerUnitCode;
                                }
                                else
                                {
                                    newOrderPrice = newOrderPrice - stockDef.priceTolerance * innerUnitCode;
                                }

                            }

                            // The log records the quotes, tolerance, tick, depth and formula
                            // behind the price and size, so a passive order can be traced back to
                            // the active fill.
                            GlobalFunctions.logTradeData("主动腿成交触发被动腿下单：合约="+stockBDod.code+";买卖="+ newBuySale+";价格=" + newOrderPrice + 
                                ";数量=" + newOrderNumber2+";容忍度="+stockDef.priceTolerance+";行情买价="+stockBDod.buyPrice+";行情卖价="
                                +stockBDod.salePrice + ";主动腿成交价格=" + newFilledPrice + ";安全深度=" + 
                                strategyStockInfo.strategyInfo.safeDeep+";最小跳点="+stockBDod.minPriceChange + ";策略公式=" + strategyStockInfo.strategyInfo.priceFormula, null, null);
                            // Sends the single passive order linked to both the parent strategy
                            // order and the active order that filled.
                            do_order_for_selfstrategy(strategyStockInfo, strategyStockInfo.strategyInfo, stockDef,
                                strategyWeituoInfo, newOrderPrice, newOrderNumber2, zhudongWeituo, false, true, false, null, "", "");
                        }

                    }
                }
                else if (strategyStockInfo.strategyInfo.selfList.Count == 3)
                {
                    //第一个被动腿合约
                    StrategyDetailDef detail1Def = null;
                    // For three legs both passive orders are computed first and kept in two slots,
                    // then sent together after the loop.
                    decimal newOrderPrice1 = 0;
                    int newOrderNumber1 = 0;
                    string newBuySale1 = "";
                    StockInfo detailStockInfo1 = null;

                    //第二个被动腿合约
                    StrategyDetailDef detail2Def = null;
                    decimal newOrderPrice2 = 0;
                    int detailOrderNumber2 = 0;
                    string newBuySale2 = "";
                    StockInfo detailStockInfo2 = null;

                    foreach (StrategyDetailDef stockDef in strategyStockInfo.strategyInfo.selfList)
                    {
                        if (stockDef.model == 2)
                        {
                            string newBuySale = GlobalConstants.TRADE_BUYSALE_BUY;
                            if (zhudongWeituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                newBuySale = GlobalConstants.TRADE_BUYSALE_SALE;
                            }

                            decimal newOrderPrice = 0;
                            StockInfo stockBDod = GlobalFunctions.getStockInfoByStrategyDetailInfo(stockDef);
                            if (stockBDod == null)
                            {
                                GlobalFunctions.logTradeData("策略明细行情数据没找到，被动腿下单失败！code=" + stockDef.code + ";策略代码=" + strategyStockInfo.code, null, null);
                                continue;
                            }

                            decimal innerUnitCode = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockBDod));
                            int newOrderNumber;
                            int newOrderNumber2;
                            if (strategyStockInfo.strategyInfo.triggerMethod == 1)
                            {
                                // The formula needs the other passive leg's opposite best quote;
                                // otherFilledPriceState, 1 or 2 when this leg's indexNo is "3", is
                                // passed along with it to calStrategyBeiDongOrderPrice2.
                                decimal otherPriceBDod2 = 0;
                                int otherFilledPriceState = 1;
                                if (stockDef.indexNo == "3")
                                {
                                    otherFilledPriceState = 2;
                                }
                                //另外一被动腿使用对盘价，如果另外一被动腿对盘价为0不下单
                                StrategyDetailDef otherDef2 = strategyStockInfo.strategyInfo.selfList.FirstOrDefault(p => p.model == 2 && p.code != stockDef.code);
                                // If the other passive leg's record is missing or its quote is
                                // zero, this leg is skipped; when no other passive leg exists,
                                // otherPriceBDod2 stays 0 and is passed on as is.
                                if (otherDef2 != null)
                                {
                                    StockInfo stockBDod2 = GlobalFunctions.getStockInfoByStrategyDetailInfo(otherDef2);
                                    if (stockBDod2 == null)
                                    {
                                        GlobalFunctions.logTradeData("策略另外一个被动腿明细行情数据没找到，被动腿下单失败！code=" + otherDef2.code + ";策略代码=" + strategyStockInfo.code, null, null);
                                        continue;
                                    }

                                    // Both passive legs trade the same side, since it comes from
                                    // the active order, so the other leg's quote is taken for this
                                    // leg's newBuySale.
                                    if (newBuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                    {
                                        otherPriceBDod2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBDod2.salePrice));
                                    }
                                    else
                                    {
                                        otherPriceBDod2 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBDod2.buyPrice));
                                    }

                                    if (otherPriceBDod2 == decimal.Zero)
                                    {
                                        GlobalFunctions.logTradeData("按公式推算价下单,另外一被动腿的行情对盘价没有，被动腿不下单！被动腿合约=" + stockBDod2.code, null, null);
                                        continue;
                                    }
                                }
                                Stopwatch stopw = new Stopwatch();
                                stopw.Start();
                                calStrategyBeiDongOrderPrice2(ref newOrderPrice, strategyWeituoInfo, strategyStockInfo.strategyInfo,
                                    newFilledPrice, stockBDod, newBuySale,
                                     otherPriceBDod2, otherFilledPriceState, innerUnitCode);

                                stopw.Stop();
                                TimeSpan timeSpan1 = stopw.Elapsed;
                            }
                            else
                            {
                                //按行情对盘价处理
                                if (newBuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    newOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBDod.salePrice));
                                }
                                else
                                {
                                    newOrderPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockBDod.buyPrice));
                                }

                                if (newOrderPrice == decimal.Zero)
                                {
                                    GlobalFunctions.logTradeData("按行情对盘价下单,行情对盘价没有，被动腿不下单！被动腿合约=" + stockBDod.code, null, null);
                                    continue;
                                }

                            }

                            // Sizing works exactly as in the two-leg case, as the difference of
                            // rounded cumulative targets.
                            newOrderNumber = (int)GlobalFunctions.ChinaRound(((strategyWeituoInfo.zhudongFilledNum - newFilledNum) * (stockDef.quantity) / strategyStockInfo.strategyInfo.selfList[0].quantity), 0);
                            newOrderNumber2 = (int)GlobalFunctions.ChinaRound(((strategyWeituoInfo.zhudongFilledNum) * (stockDef.quantity) / strategyStockInfo.strategyInfo.selfList[0].quantity), 0) - newOrderNumber;
                            if (newOrderNumber2 == 0)
                            {
                                GlobalFunctions.logTradeData("计算出被动腿的下单数量为0，被动腿不下单！被动腿合约=" + stockBDod.code, null, null);
                                continue;
                            }

                            //价格考虑容忍度
                            if (stockDef.priceTolerance != decimal.Zero)
                            {
                                if (newBuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    newOrderPrice = newOrderPrice + stockDef.priceTolerance * innerUnitCode;
                                }
                                else
                                {
                                    newOrderPrice = newOrderPrice - stockDef.priceTolerance * innerUnitCode;
                                }

                            }

                            // The first passive leg that gets through takes slot 1 and the next
                            // takes slot 2, so a lone surviving leg always lands in slot 1.
                            if (detail1Def == null)
                            {
                                detail1Def = stockDef;
                                newOrderPrice1 = newOrderPrice;
                                newOrderNumber1 = newOrderNumber2;
                                newBuySale1 = newBuySale;
                                detailStockInfo1 = stockBDod;
                            }
                            else
                            {
                                detail2Def = stockDef;
                                newOrderPrice2 = newOrderPrice;
                                detailOrderNumber2 = newOrderNumber2;
                                newBuySale2 = newBuySale;
                                detailStockInfo2 = stockBDod;
                            }

                        }
                    }

                    // The two passive legs are sent in one do_order_for_selfstrategy2 call only
                    // when both received a price and a nonzero size.
                    if (detail1Def != null && detail2Def != null)
                    {
                        GlobalFunctions.logTradeData("主动腿成交触发被动腿1下单：合约=" + detail1Def.code + ";买卖=" + newBuySale1 + ";价格=" + newOrderPrice1 +
                                    ";数量=" + newOrderNumber1 + ";容忍度=" + 
                                    detail1Def.priceTolerance+";行情买价=" + detailStockInfo1.buyPrice + ";行情卖价=" + detailStockInfo1.salePrice 
                                    + ";被动腿2行情买价=" + detailStockInfo2.buyPrice + ";被动腿2行情卖价=" + detailStockInfo2.salePrice + ";主动腿成交价格=" + newFilledPrice + ";安全深度="
                                    + strategyStockInfo.strategyInfo.safeDeep + ";最小跳点=" + detailStockInfo1.minPriceChange + ";策略公式=" + strategyStockInfo.strategyInfo.priceFormula, null, null);
                        GlobalFunctions.logTradeData("主动腿成交触发被动腿2下单：合约=" + detail2Def.code + ";买卖=" + newBuySale2 + ";价格=" + newOrderPrice2 +
                                    ";数量=" + detailOrderNumber2 + ";容忍度=" + detail2Def.priceTolerance + ";行情买价=" + detailStockInfo2.buyPrice + ";行情卖价=" + detailStockInfo2.salePrice
                                    + ";被动腿1行情买价=" + detailStockInfo1.buyPrice + ";被动腿1行情卖价=" + detailStockInfo1.salePrice + ";主动腿成交价格=" + newFilledPrice + ";安全深度="
                                    + strategyStockInfo.strategyInfo.safeDeep + ";最小跳点=" + detailStockInfo2.minPriceChange + ";策略公式=" + strategyStockInfo.strategyInfo.priceFormula, null, null);
                        do_order_for_selfstrategy2(strategyStockInfo, strategyStockInfo.strategyInfo, detail1Def,
                            strategyWeituoInfo, newOrderPrice1, newOrderNumber1, zhudongWeituo, false, true,false,
                            detail2Def,newOrderPrice2,detailOrderNumber2);
                    }
                    else
                    {
                        // If only one leg survived it is sent alone through
                        // do_order_for_selfstrategy; the log uses ?. because slot 2 is empty on
                        // this path.
                        if (detail1Def != null)
                        {
                            GlobalFunctions.logTradeData("主动腿成交触发被动腿下单：合约=" + detail1Def.code + ";买卖=" + newBuySale1 + ";价格=" + newOrderPrice1 +
                                         ";数量=" + newOrderNumber1 + ";容忍度=" + detail1Def.priceTolerance + ";行情买价=" + detailStockInfo1.buyPrice + ";行情卖价=" + detailStockInfo1.salePrice
                                         + ";被动腿2行情买价=" + detailStockInfo2?.buyPrice + ";被动腿2行情卖价=" + detailStockInfo2?.salePrice + ";主动腿成交价格=" + newFilledPrice + ";安全深度="
                                         + strategyStockInfo.strategyInfo.safeDeep + ";最小跳点=" + detailStockInfo1.minPriceChange + ";策略公式=" + strategyStockInfo.strategyInfo.priceFormula, null, null);
                            do_order_for_selfstrategy(strategyStockInfo, strategyStockInfo.strategyInfo, detail1Def,
                               strategyWeituoInfo, newOrderPrice1, newOrderNumber1, zhudongWeituo, false, true, false, null, "", "");
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Errors are logged; in the two-leg loop, orders sent before an exception stay
                // sent.
                GlobalFunctions.logException(e);
            }
        }



        /// <summary>
        /// 停止场内指标触发
        /// </summary>
        public void stopFuturesInnerTrigger()
        {
            try
            {
                // Only strategy orders whose status is TRADE_STATUS_WEICHUFA, TRADE_STATUS_YICHUFA
                // or TRADE_STATUS_BUFEN are considered; others keep their flags.
                foreach (WeiTuoInfo wtInfo in GlobalValues.WeiTuoDataListStrategyAll)
                {
                    if (wtInfo.status == GlobalConstants.TRADE_STATUS_WEICHUFA ||
                        wtInfo.status == GlobalConstants.TRADE_STATUS_YICHUFA ||
                        wtInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        // Strategy orders whose strategy market record is not found are skipped.
                        StockInfo stockInfo = GlobalFunctions.GetStockInfoStrategy(wtInfo.code);
                        if (stockInfo == null)
                        {
                            continue;
                        }
                        foreach (StrategyDetailDef stockDef in stockInfo.strategyInfo.selfList)
                        {
                            // A strategy with any leg of codeType "2" has its inner trigger flag
                            // cleared, but only while GlobalValues.InnerTradeFlag is false; when
                            // it is true this method changes nothing.
                            if (stockDef.codeType == "2" && !GlobalValues.InnerTradeFlag)
                            {
                                wtInfo.triggerOrderFlagInner = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 启动场内指标触发
        /// </summary>
        public void startFuturesInnerTrigger()
        {
            try
            {
                foreach (WeiTuoInfo wtInfo in GlobalValues.WeiTuoDataListStrategyAll)
                {
                    if (wtInfo.status == GlobalConstants.TRADE_STATUS_WEICHUFA ||
                        wtInfo.status == GlobalConstants.TRADE_STATUS_YICHUFA ||
                        wtInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        StockInfo stockInfo = GlobalFunctions.GetStockInfoStrategy(wtInfo.code);
                        if (stockInfo == null)
                        {
                            continue;
                        }
                        foreach (StrategyDetailDef stockDef in stockInfo.strategyInfo.selfList)
                        {
                            // Uses the same selection as stopFuturesInnerTrigger and sets
                            // triggerOrderFlagInner back to true.
                            if (stockDef.codeType == "2" && !GlobalValues.InnerTradeFlag)
                            {
                                wtInfo.triggerOrderFlagInner = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 启动场外指标触发
        /// </summary>
        public void startFuturesOutTrigger()
        {
            try
            {
                foreach (WeiTuoInfo wtInfo in GlobalValues.WeiTuoDataListStrategyAll)
                {
                    if (wtInfo.status == GlobalConstants.TRADE_STATUS_WEICHUFA ||
                        wtInfo.status == GlobalConstants.TRADE_STATUS_YICHUFA ||
                        wtInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    {

                        StockInfo stockInfo = GlobalFunctions.GetStockInfoStrategy(wtInfo.code);
                        if (stockInfo == null)
                        {
                            continue;
                        }
                        foreach (StrategyDetailDef stockDef in stockInfo.strategyInfo.selfList)
                        {
                            // Legs of codeType "1" always qualify here, and codeType "2" legs only
                            // while InnerTradeFlag is true, so for a strategy whose legs are all
                            // codeType "2" InnerTradeFlag decides whether the inner or the out
                            // pair of methods switches it.
                            if (stockDef.codeType == "1")
                            {
                                wtInfo.triggerOrderFlag = true;
                                break;
                            }
                            else if (stockDef.codeType == "2" && GlobalValues.InnerTradeFlag)
                            {
                                wtInfo.triggerOrderFlag = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        /// <summary>
        /// Clears triggerOrderFlag on the same pending strategy orders that startFuturesOutTrigger
        /// sets it on, using the same codeType and InnerTradeFlag rules.
        /// </summary>
        public void stopFuturesOutTrigger()
        {
            try
            {
                foreach (WeiTuoInfo wtInfo in GlobalValues.WeiTuoDataListStrategyAll)
                {
                    if (wtInfo.status == GlobalConstants.TRADE_STATUS_WEICHUFA ||
                        wtInfo.status == GlobalConstants.TRADE_STATUS_YICHUFA ||
                        wtInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        StockInfo stockInfo = GlobalFunctions.GetStockInfoStrategy(wtInfo.code);
                        if (stockInfo == null)
                        {
                            continue;
                        }
                        foreach (StrategyDetailDef stockDef in stockInfo.strategyInfo.selfList)
                        {
                            if (stockDef.codeType == "1")
                            {
                                wtInfo.triggerOrderFlag = false;
                                break;
                            }
                            else if (stockDef.codeType == "2" && GlobalValues.InnerTradeFlag)
                            {
                                wtInfo.triggerOrderFlag = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }



    }
}
