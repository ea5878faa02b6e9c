/*
 * Prepares the application for exit or a strategy switch by asking the user whether to cancel
 * unfinished local strategy orders. It rebuilds a parent strategy order's fill totals from its
 * child orders. It also acts on passive-leg timers by cancelling the order, closing the active
 * leg, chasing the market or stepping the order's own price. updateStrategyOrderMainData
 * recomputes the per-leg filled counts and average prices on the parent WeiTuoInfo, then calls
 * calStrategyOrderFilledData, which turns those totals into a combination count and price. The
 * automatic close and the two chase handlers share BeiDongDealedFlag on the child order as a
 * once-only latch, and every method catches and logs exceptions instead of throwing them.
 */
using BaseLib;
using BaseLib.Bean;
using System;
using System.Linq;
using System.Windows.Forms;

namespace IxviVel
{
    public partial class StrategyTriggerLogic
    {
        #region 退出提示函数
        /// <summary>
        /// 退出前准备
        /// </summary>
        /// <param name="exitFlag"></param>
        /// <param name="cancelStrategyFlag"></param>
        /// <param name="type">类型 1-退出前，2-切换本地策略挂单前</param>
        public void doPrepareExit(ref bool exitFlag, ref bool cancelStrategyFlag, int type = 0)
        {
            // The two ref flags are the result for the caller: exitFlag says whether to go on and
            // cancelStrategyFlag says whether cancels were sent. Type 0 targets every unfinished
            // local strategy order. Type 1 targets orders whose strategy has a futures leg, or an
            // inner leg while GlobalValues.InnerTradeFlag is on. Type 2 targets inner legs only
            // while that flag is off. Any other type leaves exitFlag true and cancels nothing.
            try
            {
                // The defaults mean "exit, nothing cancelled", and only the Cancel button sets
                // exitFlag back to false. If an exception is thrown, it is logged and both flags
                // keep whatever was already assigned.
                cancelStrategyFlag = false;
                exitFlag = true;
                // The message and title are fetched by key once and shared by all three prompts.
                string strMsgContent = GlobalFunctions.getTxtByKey("Msg_Content_100561", null);
                string strMsgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200009", null);
                DialogResult dr;
                // Each branch acts only while GlobalValues.isStrategyOnLocalFlag is set. With it
                // off, or with no order in TRADE_STATUS_WEICHUFA, TRADE_STATUS_YICHUFA or
                // TRADE_STATUS_BUFEN, the method returns without a prompt and with exitFlag true.
                if (type == 0)
                {
                    if (GlobalValues.isStrategyOnLocalFlag)
                    {
                        //本地策略有未完成的委托单
                        if (GlobalValues.WeiTuoDataListStrategy.FirstOrDefault(p => p.status == GlobalConstants.TRADE_STATUS_WEICHUFA || p.status == GlobalConstants.TRADE_STATUS_YICHUFA || p.status == GlobalConstants.TRADE_STATUS_BUFEN) != null)
                        {
                            // Button2 (Cancel) is the default, so pressing Enter keeps the
                            // application running and sends no cancels.
                            dr = MessageBox.Show(strMsgContent, strMsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (dr.Equals(DialogResult.Cancel))
                            {
                                exitFlag = false;
                                return;
                            }
                            else
                            {
                                cancelStrategyFlag = true;
                                // Walks the shared list by index and cancels only orders in the
                                // same three statuses the FirstOrDefault check used. Orders in any
                                // other status are left untouched.
                                for (int i = 0; i < GlobalValues.WeiTuoDataListStrategy.Count; i++)
                                {
                                    WeiTuoInfo checkOrder = GlobalValues.WeiTuoDataListStrategy[i];
                                    if (checkOrder.status == GlobalConstants.TRADE_STATUS_WEICHUFA || checkOrder.status == GlobalConstants.TRADE_STATUS_YICHUFA || checkOrder.status == GlobalConstants.TRADE_STATUS_BUFEN)
                                    {
                                        doCancelOrderStrategy(checkOrder);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (type == 1)
                {
                    if (GlobalValues.isStrategyOnLocalFlag)
                    {
                        //本地策略有未完成的期货委托单
                        if (GlobalValues.WeiTuoDataListStrategy.FirstOrDefault(p => p.status == GlobalConstants.TRADE_STATUS_WEICHUFA || p.status == GlobalConstants.TRADE_STATUS_YICHUFA || p.status == GlobalConstants.TRADE_STATUS_BUFEN) != null)
                        {
                            // The first pass checks every order in the list, whatever its status,
                            // for a strategy matching the type 1 contract rule. The user is asked
                            // only if at least one order matches.
                            bool containFlag = false;
                            for (int i = 0; i < GlobalValues.WeiTuoDataListStrategy.Count; i++)
                            {
                                WeiTuoInfo checkOrder = GlobalValues.WeiTuoDataListStrategy[i];
                                // The strategy record is looked up by the order's code, and its
                                // strategyInfo decides whether the order's strategy has a futures
                                // or inner contract.
                                StockInfo checkStockInfo = GlobalFunctions.GetStockInfoStrategy(checkOrder.code);
                                if (GlobalFunctions.hasFuturesContract(checkStockInfo.strategyInfo) || (GlobalFunctions.hasInnerContract(checkStockInfo.strategyInfo) && GlobalValues.InnerTradeFlag))
                                {
                                    //国内期货-可用
                                    containFlag = true;
                                    break;
                                }
                            }

                            if (containFlag)
                            {
                                dr = MessageBox.Show(strMsgContent, strMsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                if (dr.Equals(DialogResult.Cancel))
                                {
                                    exitFlag = false;
                                    return;
                                }
                                else
                                {
                                    cancelStrategyFlag = true;
                                    // The second pass applies both filters: an order must be
                                    // unfinished and its strategy must match the same contract
                                    // rule. Unfinished orders of other strategies therefore stay
                                    // live.
                                    for (int i = 0; i < GlobalValues.WeiTuoDataListStrategy.Count; i++)
                                    {
                                        WeiTuoInfo checkOrder = GlobalValues.WeiTuoDataListStrategy[i];
                                        if (checkOrder.status == GlobalConstants.TRADE_STATUS_WEICHUFA || checkOrder.status == GlobalConstants.TRADE_STATUS_YICHUFA || checkOrder.status == GlobalConstants.TRADE_STATUS_BUFEN)
                                        {
                                            StockInfo checkStockInfo = GlobalFunctions.GetStockInfoStrategy(checkOrder.code);
                                            if (GlobalFunctions.hasFuturesContract(checkStockInfo.strategyInfo) || (GlobalFunctions.hasInnerContract(checkStockInfo.strategyInfo) && GlobalValues.InnerTradeFlag))
                                            {
                                                //国内期货-可用
                                                doCancelOrderStrategy(checkOrder);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                else if (type == 2)
                {
                    if (GlobalValues.isStrategyOnLocalFlag)
                    {
                        //本地策略有未完成的委托单
                        if (GlobalValues.WeiTuoDataListStrategy.FirstOrDefault(p => p.status == GlobalConstants.TRADE_STATUS_WEICHUFA || p.status == GlobalConstants.TRADE_STATUS_YICHUFA || p.status == GlobalConstants.TRADE_STATUS_BUFEN) != null)
                        {
                            // Same two-pass shape as type 1, but the InnerTradeFlag test is
                            // inverted: an inner-contract strategy counts only while that switch
                            // is off.
                            bool containFlag = false;
                            for (int i = 0; i < GlobalValues.WeiTuoDataListStrategy.Count; i++)
                            {
                                WeiTuoInfo checkOrder = GlobalValues.WeiTuoDataListStrategy[i];
                                StockInfo checkStockInfo = GlobalFunctions.GetStockInfoStrategy(checkOrder.code);
                                if (GlobalFunctions.hasInnerContract(checkStockInfo.strategyInfo) && !GlobalValues.InnerTradeFlag)
                                {
                                    //内盘合约 且 盈透或易盛 且 内盘对应的开关没有打开
                                    containFlag = true;
                                    break;
                                }
                            }

                            if (containFlag)
                            {
                                dr = MessageBox.Show(strMsgContent, strMsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                if (dr.Equals(DialogResult.Cancel))
                                {
                                    exitFlag = false;
                                    return;
                                }
                                else
                                {
                                    cancelStrategyFlag = true;
                                    // Only unfinished orders whose strategy has an inner contract
                                    // are cancelled, and only while InnerTradeFlag is off.
                                    for (int i = 0; i < GlobalValues.WeiTuoDataListStrategy.Count; i++)
                                    {
                                        WeiTuoInfo checkOrder = GlobalValues.WeiTuoDataListStrategy[i];
                                        if (checkOrder.status == GlobalConstants.TRADE_STATUS_WEICHUFA || checkOrder.status == GlobalConstants.TRADE_STATUS_YICHUFA || checkOrder.status == GlobalConstants.TRADE_STATUS_BUFEN)
                                        {
                                            StockInfo checkStockInfo = GlobalFunctions.GetStockInfoStrategy(checkOrder.code);
                                            if (GlobalFunctions.hasInnerContract(checkStockInfo.strategyInfo) && !GlobalValues.InnerTradeFlag)
                                            {
                                                //内盘合约 且 盈透或易盛 且 内盘对应的开关没有打开
                                                doCancelOrderStrategy(checkOrder);
                                            }
                                        }
                                    }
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
        #endregion


        #region updateStrategyOrderMainData 更新主动方数据
        /// <summary>
        /// 更新主动方数据
        /// </summary>
        /// <param name="strategyWeiTuo"></param>
        public void updateStrategyOrderMainData(WeiTuoInfo strategyWeiTuo)
        {
            // Rebuilds the parent order's leg totals from the child orders in its WeiTuoDataList,
            // then passes them to calStrategyOrderFilledData to derive the combination fill and
            // price.
            try
            {
                if (strategyWeiTuo == null)
                {
                    return;
                }

                // The totals are zeroed before the lookups. If the strategy or its quote record is
                // missing, the parent is left with zeroed leg totals and
                // calStrategyOrderFilledData is not called.
                strategyWeiTuo.zhudongFilledNum = 0;
                strategyWeiTuo.zhudongFilledAdvPrice = 0;
                strategyWeiTuo.zhudongPingcangFilledNum = 0;
                strategyWeiTuo.beidongFilledNum = 0;
                strategyWeiTuo.beidongFilledNum2 = 0;
                strategyWeiTuo.beidongFilledAdvPrice = 0;
                strategyWeiTuo.beidongFilledAdvPrice2 = 0;
                StrategyCombination objStrategy = GlobalFunctions.getStrategyInfoByStrategyId(strategyWeiTuo.strategyId);
                if (objStrategy == null)
                {
                    return;
                }
                // The strategy's fCode identifies the StockInfo whose strategyInfo defines the
                // legs, their quantities and the price formula used in the next step.
                StockInfo strategyStock = GlobalFunctions.GetStockInfoStrategy(objStrategy.fCode);
                if (strategyStock == null)
                {
                    return;
                }
                // Walks the child list from last to first, which does not change the sums.
                // Children with okNumber of zero or less contribute nothing, which also keeps
                // every average's divisor above zero.
                for (int i = strategyWeiTuo.WeiTuoDataList.Count - 1; i >= 0; i--)
                {
                    WeiTuoInfo checkOrder = strategyWeiTuo.WeiTuoDataList[i];
                    int okNumber = GlobalFunctions.PaseInt(checkOrder.okNumber);
                    // A child without zhudongWeituoInfo is counted as an active-leg order; a child
                    // that has one is counted as a passive-leg order.
                    if (checkOrder.zhudongWeituoInfo == null && okNumber > 0)
                    {
                        //主动方-日内结
                        if (checkOrder.ZhuDongPingCangFlag)
                        {
                            // Active-leg closing fills are only counted. They stay out of the
                            // active average price and out of zhudongFilledNum, so they never
                            // raise the combination fill.
                            strategyWeiTuo.zhudongPingcangFilledNum += okNumber;
                        }
                        else
                        {
                            // Running volume-weighted average: with 2 lots already at 100 and a
                            // new child of 3 lots at 105, the price becomes (100*2 + 3*105)/5 =
                            // 103 and the count becomes 5. The average must be updated before the
                            // count because it uses the old count.
                            strategyWeiTuo.zhudongFilledAdvPrice = (strategyWeiTuo.zhudongFilledAdvPrice * strategyWeiTuo.zhudongFilledNum + okNumber * GlobalFunctions.PaseDecimal(checkOrder.okAdvPrice)) / (strategyWeiTuo.zhudongFilledNum + okNumber);
                            strategyWeiTuo.zhudongFilledNum += okNumber;
                        }
                    }
                    else if (checkOrder.zhudongWeituoInfo != null && okNumber > 0)
                    {
                        //被动方-日内结
                        if (objStrategy.selfList.Count == 2)
                        {
                            // With two legs, every passive fill goes into the single passive
                            // total.
                            strategyWeiTuo.beidongFilledAdvPrice = (strategyWeiTuo.beidongFilledAdvPrice * strategyWeiTuo.beidongFilledNum + okNumber * GlobalFunctions.PaseDecimal(checkOrder.okAdvPrice)) / (strategyWeiTuo.beidongFilledNum + okNumber);
                            strategyWeiTuo.beidongFilledNum += okNumber;
                        }
                        else if (objStrategy.selfList.Count == 3)
                        {
                            // With three legs, a passive child is assigned by matching both code
                            // and exchange against selfList[1] or selfList[2]. A child matching
                            // neither is not counted at all.
                            if (objStrategy.selfList[1].code == checkOrder.code && objStrategy.selfList[1].exchangeNo == checkOrder.jiaoyisuo_code)
                            {
                                //被动方1
                                strategyWeiTuo.beidongFilledAdvPrice = (strategyWeiTuo.beidongFilledAdvPrice * strategyWeiTuo.beidongFilledNum + okNumber * GlobalFunctions.PaseDecimal(checkOrder.okAdvPrice)) / (strategyWeiTuo.beidongFilledNum + okNumber);
                                strategyWeiTuo.beidongFilledNum += okNumber;
                            }
                            else if (objStrategy.selfList[2].code == checkOrder.code && objStrategy.selfList[2].exchangeNo == checkOrder.jiaoyisuo_code)
                            {
                                //被动方2
                                strategyWeiTuo.beidongFilledAdvPrice2 = (strategyWeiTuo.beidongFilledAdvPrice2 * strategyWeiTuo.beidongFilledNum2 + okNumber * GlobalFunctions.PaseDecimal(checkOrder.okAdvPrice)) / (strategyWeiTuo.beidongFilledNum2 + okNumber);
                                strategyWeiTuo.beidongFilledNum2 += okNumber;
                            }
                        }
                    }
                }

                //计算成交数据
                calStrategyOrderFilledData(strategyWeiTuo, strategyStock);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        } 
        #endregion

        #region calStrategyOrderFilledData 计算成交数据
        /// <summary>
        /// 计算成交数据
        /// </summary>
        /// <param name="strategyWeiTuo"></param>
        /// <param name="strategyStock"></param>
        public void calStrategyOrderFilledData(WeiTuoInfo strategyWeiTuo, StockInfo strategyStock)
        {
            try
            {
                // selfList[0] is the active leg, and selfList[1] (plus selfList[2] for three legs)
                // are the passive legs, in the same index order used when
                // updateStrategyOrderMainData collected the totals.
                if (strategyStock == null || strategyWeiTuo == null || strategyStock.strategyInfo == null)
                {
                    return;
                }
                StrategyDetailDef zhudongStrategyInfo = strategyStock.strategyInfo.selfList[0];
                StrategyDetailDef beidongStrategyInfo = strategyStock.strategyInfo.selfList[1];
                StrategyDetailDef beidongStrategyInfo2 = null;
                if (strategyStock.strategyInfo.selfList.Count == 3)
                {
                    beidongStrategyInfo2 = strategyStock.strategyInfo.selfList[2];
                }

                //计算已成交数量
                int preOkNum = GlobalFunctions.PaseInt(strategyWeiTuo.okNumber);

                // preOkNum, read just above, holds the combination count from before this call, so
                // the price below is recomputed only when the count grows.
                if (strategyStock.strategyInfo.selfList.Count == 2)
                {
                    //两腿组合
                    int minOkNum = (int)(strategyWeiTuo.zhudongFilledNum / zhudongStrategyInfo.quantity);
                    // The combination count is the smallest number of whole ratio units any leg
                    // has filled. With quantities 1 and 2 and fills 5 and 7, the legs give 5 and
                    // 3, so 3 combinations are done.
                    int okNum1 = (int)(strategyWeiTuo.beidongFilledNum / beidongStrategyInfo.quantity);
                    int okNum = minOkNum;
                    if (okNum1 < okNum)
                    {
                        okNum = okNum1;
                    }

                    // okNumber only ever moves upward and is capped at tradeNumber. A smaller
                    // recomputed count, for example after updateStrategyOrderMainData zeroed the
                    // totals, leaves it unchanged.
                    if (GlobalFunctions.PaseInt(strategyWeiTuo.okNumber) < okNum)
                    {
                        if (okNum <= GlobalFunctions.PaseInt(strategyWeiTuo.tradeNumber))
                        {
                            strategyWeiTuo.okNumber = okNum.ToString();
                        }
                        else
                        {
                            strategyWeiTuo.okNumber = strategyWeiTuo.tradeNumber;
                        }
                        // ActOkAdvNumber is kept equal to okNumber whenever okNumber is raised.
                        strategyWeiTuo.ActOkAdvNumber = strategyWeiTuo.okNumber;
                    }
                }
                else if (strategyStock.strategyInfo.selfList.Count == 3)
                {
                    //三腿组合
                    int minNum1 = (int)(strategyWeiTuo.zhudongFilledNum / zhudongStrategyInfo.quantity);
                    // Three-leg ratios are computed in decimal and then truncated, so 7 lots
                    // filled against a quantity of 2 gives 3.5, which counts as 3.
                    decimal okNum1 = 0, okNum2 = 0;
                    if (beidongStrategyInfo2 != null)
                    {
                        okNum1 = (decimal)strategyWeiTuo.beidongFilledNum / beidongStrategyInfo.quantity;
                        okNum2 = (decimal)strategyWeiTuo.beidongFilledNum2 / beidongStrategyInfo2.quantity;
                    }
                    int okNum11 = (int)okNum1;
                    int okNum22 = (int)okNum2;
                    // The active-leg count is the starting minimum, and each passive count can
                    // only lower it.
                    int okNum = minNum1;
                    if (okNum11 < okNum)
                    {
                        okNum = okNum11;
                    }
                    if (okNum22 < okNum)
                    {
                        okNum = okNum22;
                    }

                    if (GlobalFunctions.PaseInt(strategyWeiTuo.okNumber) < okNum)
                    {
                        if (okNum <= GlobalFunctions.PaseInt(strategyWeiTuo.tradeNumber))
                        {
                            strategyWeiTuo.okNumber = okNum.ToString();
                        }
                        else
                        {
                            strategyWeiTuo.okNumber = strategyWeiTuo.tradeNumber;
                        }
                        strategyWeiTuo.ActOkAdvNumber = strategyWeiTuo.okNumber;
                    }
                }

                // The price is recomputed only when at least one combination is filled and the
                // count grew in this call. Otherwise ActOkAdvPrice and okAdvPrice keep their
                // previous values.
                if (GlobalFunctions.PaseInt(strategyWeiTuo.okNumber) > 0 && preOkNum < GlobalFunctions.PaseInt(strategyWeiTuo.okNumber))
                {
                    //需要重新计算价格
                    decimal cal_result = 0;
                    string price_formula = strategyStock.strategyInfo.priceFormula;
                    if (strategyStock.strategyInfo.selfList.Count == 2)
                    {
                        // The formula is text with placeholders p1 for the active leg, and p2 and
                        // p3 for the passive legs. Each placeholder is replaced by that leg's
                        // average fill price as text, so "p1-p2" with averages 103 and 98 becomes
                        // "103-98".
                        price_formula = price_formula.Replace("p1", strategyWeiTuo.zhudongFilledAdvPrice.ToString());
                        price_formula = price_formula.Replace("p2", strategyWeiTuo.beidongFilledAdvPrice.ToString());
                    }
                    else if (strategyStock.strategyInfo.selfList.Count == 3)
                    {
                        price_formula = price_formula.Replace("p1", strategyWeiTuo.zhudongFilledAdvPrice.ToString());
                        price_formula = price_formula.Replace("p2", strategyWeiTuo.beidongFilledAdvPrice.ToString());
                        price_formula = price_formula.Replace("p3", strategyWeiTuo.beidongFilledAdvPrice2.ToString());
                    }
                    // The substituted text is evaluated by ZDMathExpr.DoExpression and parsed back
                    // to decimal. ActOkAdvPrice keeps the raw value, while okAdvPrice is formatted
                    // to the quote's money decimal length.
                    ZDMathExpr math = new ZDMathExpr();
                    cal_result = GlobalFunctions.PaseDecimal(math.DoExpression(price_formula).ToString());
                    strategyWeiTuo.ActOkAdvPrice = cal_result.ToString();
                    strategyWeiTuo.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(strategyWeiTuo.ActOkAdvPrice, BaseLib.GlobalFunctions.getMoneyDotLength(strategyStock));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        } 
        #endregion



        #region autoTimerPingCang 被动方-自动定时平仓
        /// <summary>
        /// 被动方-自动定时平仓
        /// </summary>
        /// <param name="weituo"></param>
        public void autoTimerPingCang(WeiTuoInfo weituo)
        {
            // Timer-driven close for a passive-leg order. Each branch that runs sets
            // BeiDongDealedFlag, so an order already handled skips every branch and nothing
            // further happens.
            try
            {
                // A resting order (TRADE_STATUS_YIPAIDUI) or a partly filled one is only cancelled
                // here. The active-leg close is not placed in this branch; it is only marked
                // through isPingZhuDong and isPingZhuDongAutoTimer.
                if ((weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN) && (!weituo.BeiDongDealedFlag))
                {
                    //被动已经挂单 或者被动腿部分成交，需要先撤单 然后 再处理被动腿平仓
                    weituo.isPingZhuDong = true;
                    weituo.isPingZhuDongAutoTimer = true;
                    weituo.BeiDongDealedFlag = true;
                    // The exchange code picks the cancel route: inner futures contracts go through
                    // doCancelOrderFuturesCN, and all others through doCancelOrderFutures.
                    if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                    {
                        this.main.frontServerObj.doCancelOrderFuturesCN(weituo);
                    }
                    else
                    {
                        this.main.frontServerObj.doCancelOrderFutures(weituo);
                    }

                    // The strategy and leg are looked up only for logging. The auto-timer close
                    // entry is written first, then the cancel entry.
                    StrategyCombination selectedStrategyObj = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == weituo.strategyWeituoInfo.strategyId);
                    StrategyDetailDef detailInfo = selectedStrategyObj.selfList.FirstOrDefault(p => p.code == weituo.code);

                    //记日志
                    logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongAutoTimerPingZhuDong, string.Empty, string.Empty);
                    logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongCancel, string.Empty, string.Empty);

                }
                else if (weituo.status != GlobalConstants.TRADE_STATUS_BUFEN && weituo.status != GlobalConstants.TRADE_STATUS_WANQUAN && (!weituo.BeiDongDealedFlag))
                {
                    //被动未挂单 或者 暂挂 或者 部分成交 或者被动全成交，直接平仓
                    weituo.BeiDongDealedFlag = true;
                    // This branch is reached for any status other than TRADE_STATUS_YIPAIDUI,
                    // TRADE_STATUS_BUFEN and TRADE_STATUS_WANQUAN. With no working order to
                    // cancel, the active leg is closed at once through PingCangZhuDong with mode
                    // 1.
                    weituo.isPingZhuDong = true;
                    weituo.isPingZhuDongAutoTimer = true;
                    PingCangZhuDong(weituo, 1);
                }
                else if (weituo.status == GlobalConstants.TRADE_STATUS_BUFEN && (!weituo.BeiDongDealedFlag))
                {
                    weituo.BeiDongDealedFlag = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        } 
        #endregion

        #region manualPingZhuDong 被动方-手动定时平仓
        /// <summary>
        /// 被动方-手动定时平仓
        /// </summary>
        /// <param name="info"></param>
        public void manualPingZhuDong(WeiTuoInfo info)
        {
            // Manual counterpart of autoTimerPingCang. It neither reads nor sets BeiDongDealedFlag
            // or the isPingZhuDong flags, so every call acts again on the order's current status.
            try
            {
                // A resting or partly filled passive order is cancelled through the same CN or
                // non-CN route chosen by exchange code.
                if (info.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || info.status == GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    //被动方已经挂单 或者被动腿部分成交，需要先撤单 然后 再处理被动腿平仓
                    if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code))
                    {
                        this.main.frontServerObj.doCancelOrderFuturesCN(info);
                    }
                    else
                    {
                        this.main.frontServerObj.doCancelOrderFutures(info);
                    }


                    // These lookups serve only the log: the manual-timer entry is written first,
                    // then the cancel entry.
                    StrategyCombination selectedStrategyObj = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == info.strategyWeituoInfo.strategyId);
                    StrategyDetailDef detailInfo = selectedStrategyObj.selfList.FirstOrDefault(p => p.code == info.code);

                    //记日志
                    logOrder(info, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongManualTimerPingZhuDong, string.Empty, string.Empty);
                    logOrder(info, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongCancel, string.Empty, string.Empty);
                }
                else if (info.status != GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    // Every other status, including TRADE_STATUS_WANQUAN, closes the active leg
                    // through PingCangZhuDong with mode 3 rather than the automatic path's mode 1.
                    PingCangZhuDong(info, 3);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        } 
        #endregion

        #region BeiDongZhuiDan 被动方-追单
        /// <summary>
        /// 被动方-追单
        /// </summary>
        /// <param name="weituo"></param>
        public void BeiDongZhuiDan(WeiTuoInfo weituo)
        {
            try
            {
                // Chases a passive-leg order to the opposite side of the market. The latch is
                // checked first, so a second trigger only writes a log line.
                if (weituo.BeiDongDealedFlag)
                {
                    GlobalFunctions.logTradeData("策略被动腿单腿已经处理过，不用追单！");
                    return;
                }
                StockInfo beidegStockInfo = null;
                // The flags are set before any lookup. If the method later stops because the
                // strategy, leg, quote or opposite price is missing, the order still counts as
                // handled and will not be chased again.
                weituo.isZhuiDan = true;
                weituo.BeiDongDealedFlag = true;
                decimal zhudong_adv_price = 0;
                StrategyCombination selectedStrategyObj = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == weituo.strategyWeituoInfo.strategyId);
                StrategyDetailDef detailInfo = null;
                // dianhua is the number of ticks to go beyond the opposite price. It is
                // overwritten from the strategy settings whenever the leg is found.
                int dianhua = 5;


                if (selectedStrategyObj != null)
                {
                    detailInfo = selectedStrategyObj.selfList.FirstOrDefault(p => p.code == weituo.code);
                    if (detailInfo != null)
                    {
                        // The tick count is chosen by priority: a stop-loss chase uses
                        // autoZhiSunZhuiBeiDongDots, an auto-timer chase uses autoZhuiBeiDongDots,
                        // and any other chase uses manualZhuiDanBeyondNum parsed to int.
                        if (weituo.isZhiSunZhuiDan)
                        {
                            dianhua = selectedStrategyObj.autoZhiSunZhuiBeiDongDots;
                        }
                        else if (weituo.isAutoTimerZhuiDan)
                        {
                            dianhua = selectedStrategyObj.autoZhuiBeiDongDots;
                        }
                        else
                        {
                            dianhua = GlobalFunctions.PaseInt(selectedStrategyObj.manualZhuiDanBeyondNum);
                        }

                        beidegStockInfo = GlobalFunctions.getStockInfoByStrategyDetailInfo(detailInfo);
                    }
                    else
                    {
                        GlobalFunctions.logTradeData("策略被动腿数据没找到，不用追单！code=" + weituo.code);
                        return;
                    }
                }
                else
                {
                    GlobalFunctions.logTradeData("策略数据没找到，不用追单！code=" + weituo.code);
                    return;
                }

                if (beidegStockInfo == null)
                {
                    GlobalFunctions.logTradeData("策略被动腿行情数据没找到，不用追单！code=" + weituo.code);
                    return;
                }

                // The price is based on the opposite side of the book. A buy takes salePrice plus
                // dianhua ticks and a sale takes buyPrice minus them, so with a price of 3500, a
                // tick of 1 and dianhua 5, a buy goes to 3505 and a sale to 3495. A zero opposite
                // price stops the chase.
                decimal min_price_change = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(beidegStockInfo));
                decimal currPrice = 0;
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidegStockInfo.salePrice));
                    if (currPrice == 0)
                    {
                        GlobalFunctions.logTradeData("策略被动腿行情对盘价数据没有，无法追单！code=" + weituo.code);
                        return;
                    }
                    zhudong_adv_price = currPrice + min_price_change * dianhua;
                }
                else
                {
                    currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(beidegStockInfo.buyPrice));
                    if (currPrice == 0)
                    {
                        GlobalFunctions.logTradeData("策略被动腿行情对盘价数据没有，无法追单！code=" + weituo.code);
                        return;
                    }
                    zhudong_adv_price = currPrice - min_price_change * dianhua;
                }

                // The remaining quantity is tradeNumber minus okNumber. It appears only in the
                // logs and on newWeituoInfo.
                int track_number = GlobalFunctions.PaseInt(weituo.tradeNumber) - GlobalFunctions.PaseInt(weituo.okNumber);

                // Non-inner contracts are re-priced in place with modifyOrderByNewPrice.
                // newWeituoInfo is not sent anywhere here; its tradePrice, formatted to the
                // quote's decimal length, is what the modify log entry records.
                if (!GlobalFunctions.isInnerFuturesContract(beidegStockInfo))
                {
                    GlobalFunctions.logTradeData("国际期货被动腿追单触发直接改单：code=" + weituo.code + ";原价格=" + weituo.tradePrice + ";追单后价格=" +
                        zhudong_adv_price + ";委托数量=" + track_number + ";localNo=" + weituo.localNo + ";buysale=" + weituo.buySale + ";currPrice=" +
                        beidegStockInfo.currPrice + ";buyPrice=" + beidegStockInfo.buyPrice + ";salePrice=" + beidegStockInfo.salePrice +
                        ";追单滑点数=" + dianhua + ";最小跳点=" + min_price_change);

                    modifyOrderByNewPrice(weituo, zhudong_adv_price.ToString());
                    WeiTuoInfo newWeituoInfo = new WeiTuoInfo();
                    newWeituoInfo.code = weituo.code;
                    newWeituoInfo.buySale = weituo.buySale;
                    newWeituoInfo.priceType = weituo.priceType;
                    newWeituoInfo.tradeNumber = track_number.ToString();
                    newWeituoInfo.tradePrice = BaseLib.GlobalFunctions.getFormatMoney(zhudong_adv_price.ToString(), beidegStockInfo.getDotLen());
                    if (weituo.isZhiSunZhuiDan)
                    {
                        logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongAutoZhiSunZhuiDan, string.Empty, string.Empty);
                    }
                    else if (weituo.isAutoTimerZhuiDan)
                    {
                        logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongAutoTimerZhuiDan, string.Empty, string.Empty);
                    }
                    else
                    {
                        logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongManualTimerZhuiDan, string.Empty, string.Empty);
                    }
                    logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongModify, newWeituoInfo.tradePrice, string.Empty);
                }
                else
                {
                    GlobalFunctions.logTradeData("国内期货被动腿追单触发先撤单：code=" + weituo.code + ";原价格=" + weituo.tradePrice + ";追单后价格=" +
                        zhudong_adv_price + ";委托数量=" + track_number + ";localNo=" + weituo.localNo + ";buysale=" + weituo.buySale + ";currPrice=" +
                        beidegStockInfo.currPrice + ";buyPrice=" + beidegStockInfo.buyPrice + ";salePrice=" + beidegStockInfo.salePrice +
                        ";追单滑点数=" + dianhua + ";最小跳点=" + min_price_change);
                    //国内期货-先撤单
                    this.main.frontServerObj.doCancelOrderFuturesCN(weituo);
                    // Inner contracts only get a cancel request in this method, and no replacement
                    // order is placed here. The log entry type follows the same priority as the
                    // tick count and is followed by the cancel entry.
                    if (weituo.isZhiSunZhuiDan)
                    {
                        logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongAutoZhiSunZhuiDan, string.Empty, string.Empty);
                    }
                    else if (weituo.isAutoTimerZhuiDan)
                    {
                        logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongAutoTimerZhuiDan, string.Empty, string.Empty);
                    }
                    else
                    {
                        logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongManualTimerZhuiDan, string.Empty, string.Empty);
                    }
                    logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongCancel, string.Empty, string.Empty);
                }
                //系统设置=自动母单提交后发送声音
                if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_strategyset_voice_prompts_after_order_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1")
                {
                    // The sound setting is read from SelfParamSetConfig, and playback is
                    // marshalled through this.main.Invoke so it runs on the UI thread. It plays
                    // after either route, but not when the method returned early.
                    this.main.Invoke(new Action(() =>
                    {
                        BaseLib.GlobalFunctions.playVoice(BaseLib.GlobalValues.alarmSoundPlayer, BaseLib.GlobalValues.alarmSoundFile);
                    }));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        } 
        #endregion


        #region BeiDongZhuiJia 被动方-追价
        /// <summary>
        /// 被动方-追价
        /// </summary>
        /// <param name="weituo"></param>
        public void BeiDongZhuiJia(WeiTuoInfo weituo)
        {
            try
            {
                // Moves a passive-leg order's own price by a set number of ticks when the auto
                // timer fires. If the latch is already set, only the auto-timer price-chase flag
                // is cleared.
                if (weituo.BeiDongDealedFlag)
                {
                    weituo.isAutoTimerZhuiJia = false;
                    return;
                }
                StockInfo beidegStockInfo = null;
                // Both flags are set before the trigger-limit check below, which may reset them.
                weituo.isZhuiJia = true;
                weituo.BeiDongDealedFlag = true;
                decimal zhudong_adv_price = 0;
                StrategyCombination selectedStrategyObj = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == weituo.strategyWeituoInfo.strategyId);
                StrategyDetailDef detailInfo = null;
                int dianhua = 0;


                if (selectedStrategyObj != null)
                {
                    detailInfo = selectedStrategyObj.selfList.FirstOrDefault(p => p.code == weituo.code);
                    if (detailInfo != null)
                    {
                        beidegStockInfo = GlobalFunctions.getStockInfoByStrategyDetailInfo(detailInfo);

                        // Once TimerOrderPriceTriggeredNum reaches the leg's
                        // TimerOrderPriceTriggerNum, the method gives up and clears
                        // BeiDongDealedFlag again, leaving the order free for other passive-leg
                        // handling. With a limit of 3, every call after three counted modifies
                        // stops here.
                        if (weituo.TimerOrderPriceTriggeredNum >= GlobalFunctions.PaseInt(detailInfo.TimerOrderPriceTriggerNum))
                        {
                            weituo.isAutoTimerZhuiJia = false;
                            weituo.BeiDongDealedFlag = false;
                            return;
                        }
                        else
                        {
                            if (weituo.isAutoTimerZhuiJia)
                            {
                                // Only an auto-timer chase reads TimerOrderPriceBeyondNum.
                                // Otherwise dianhua stays 0 and the new price equals the current
                                // one.
                                dianhua = GlobalFunctions.PaseInt(detailInfo.TimerOrderPriceBeyondNum);
                            }
                        }
                    }
                }

                // Unlike BeiDongZhuiDan, the base is the order's own tradePrice rather than the
                // market. A buy at 3500 with a tick of 1 and 2 ticks becomes 3502, and a sale
                // becomes 3498.
                decimal min_price_change = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(beidegStockInfo));
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    zhudong_adv_price = GlobalFunctions.PaseDecimal(weituo.tradePrice) + min_price_change * dianhua;
                }
                else
                {
                    zhudong_adv_price = GlobalFunctions.PaseDecimal(weituo.tradePrice) - min_price_change * dianhua;
                }

                int track_number = GlobalFunctions.PaseInt(weituo.tradeNumber) - GlobalFunctions.PaseInt(weituo.okNumber);
                if (!GlobalFunctions.isInnerFuturesContract(beidegStockInfo))
                {
                    modifyOrderByNewPrice(weituo, zhudong_adv_price.ToString());
                    // The trigger count rises only on the modify route, so inner contracts, which
                    // get a cancel instead, do not move toward the limit in this method.
                    weituo.TimerOrderPriceTriggeredNum++;
                    WeiTuoInfo newWeituoInfo = new WeiTuoInfo();
                    newWeituoInfo.code = weituo.code;
                    newWeituoInfo.buySale = weituo.buySale;
                    newWeituoInfo.priceType = weituo.priceType;
                    newWeituoInfo.tradeNumber = track_number.ToString();
                    newWeituoInfo.tradePrice = BaseLib.GlobalFunctions.getFormatMoney(zhudong_adv_price.ToString(), beidegStockInfo.getDotLen());
                    logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongAutoTimerZhuiJia, string.Empty, string.Empty);
                    logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongModify, newWeituoInfo.tradePrice, string.Empty);
                }
                else
                {
                    //国内期货-先撤单
                    this.main.frontServerObj.doCancelOrderFuturesCN(weituo);
                    // The inner route writes the price-chase entry and then the cancel entry; the
                    // stepped price is not sent from here.
                    logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongAutoTimerZhuiJia, string.Empty, string.Empty);
                    logOrder(weituo, selectedStrategyObj, detailInfo, StrategyActionType.BeiDongCancel, string.Empty, string.Empty);
                }


                // Both routes end by writing the computed price, the remaining quantity and the
                // current quote prices to the operation log.
                GlobalFunctions.logOperation("被动追价触发：code=" + weituo.code + ";orderPrice=" + zhudong_adv_price + ";orderNum="
                    + track_number + ";localNo=" + weituo.localNo + ";buysale=" + weituo.buySale + ";currPrice=" +
                    beidegStockInfo.currPrice + ";buyPrice=" + beidegStockInfo.buyPrice + ";salePrice=" + beidegStockInfo.salePrice);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        } 
        #endregion


    }
}
