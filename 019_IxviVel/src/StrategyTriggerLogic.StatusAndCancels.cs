/*
 * Tracks and cancels strategy orders whose legs are held as detail orders in WeiTuoDataList, and
 * re-places cancelled legs. updateStrategyOrderStatus keeps only strategy orders and passes them
 * to updateStrategyOrderStatusReal. That method reads the leg statuses and the ratio check in
 * isStrategyFilledWithRate to decide whether the parent is complete, terminated, or partial with
 * triggerZhuDongFlag set, then closes leg pop-ups through closeAllDanTuiWin. Pop-ups are tracked
 * as StrategyWeiTuoLogic entries in the shared strategyWeituoLogicList: the Open methods add them,
 * closeDanTuiWin removes them, and a pop-up that is still open and unhandled stops the status
 * decision. doCancelOrderStrategy marks a parent as manually cancelled and sends cancels for its
 * live legs through doCancelOrderStrategyDetail. The two BeiDong methods re-order a cancelled leg
 * through do_order_for_selfstrategy at a price a number of ticks away from either the market or
 * the leg's old price.
 */
using BaseLib;
using BaseLib.Bean;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxviVel
{
    public partial class StrategyTriggerLogic
    {
        /// <summary>
        /// 内盘被动腿改价被拒，需要撤单追单
        /// </summary>
        public void modifyOrderByNewPrice(WeiTuoInfo weituo, string modifyPrice)
        {
            // Builds a full modify request from the order, but only exchanges outside
            // isInnerFuturesContract receive it; for inner contracts the order is cancelled
            // instead, and modifyPrice is not passed along on that path.
            try
            {

                // modifyNumber and orderNumber both take tradeNumber, so the quantity stays the
                // same and only the price changes; tradeType is always "1" here.
                CommonClassLib.ModifyInfo mInfo = new CommonClassLib.ModifyInfo();
                mInfo.accountNo = weituo.accountNo;
                mInfo.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                mInfo.code = weituo.code;
                mInfo.exchangeCode = weituo.jiaoyisuo_code;
                mInfo.filledNumber = weituo.okNumber;
                mInfo.FIsRiskOrder = GlobalFunctions.getTradeTypeCodeByName(weituo.tradeType);
                mInfo.modifyNumber = weituo.tradeNumber;
                mInfo.modifyPrice = modifyPrice;
                mInfo.modifyTriggerPrice = weituo.triggerPrice;
                mInfo.orderNo = weituo.orderNo;
                mInfo.orderNumber = weituo.tradeNumber;
                mInfo.orderPrice = weituo.tradePrice;
                mInfo.priceType = weituo.priceType;
                mInfo.tradeType = "1";
                mInfo.triggerPrice = weituo.triggerPrice;
                mInfo.userId = weituo.userId;
                // The request travels as the MyToString text of mInfo under the MODIFY command
                // code, together with both the local and the system order numbers.
                CommonClassLib.NetInfo info = new CommonClassLib.NetInfo();
                info.infoT = mInfo.MyToString();
                info.code = CommonClassLib.CommandCode.MODIFY;
                info.exchangeCode = weituo.jiaoyisuo_code;
                info.localSystemCode = weituo.localNo;
                info.systemCode = weituo.systemNo;
                info.accountNo = weituo.accountNo;
                // todayCanUse is filled from the trading form's userType, not from the order.
                info.todayCanUse = VelnoVik.FormTradeFutures.userType;
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                {//中金所内盘
                    //改单需要先撤单再下单
                    GlobalFunctions.logTradeData("策略内盘主动腿改单先撤单：" + weituo.tradePrice + ";订单号=" + weituo.orderNo);
                    // The flag is set to false before the cancel request goes out, so it already
                    // reads false while the cancel is pending.
                    weituo.canCancelFlag = false;
                    main.frontServerObj.doCancelOrderFuturesCN(weituo);
                }
                else
                {//外盘
                    //主线程发送改单号
                    main.mainLogicObj.SendDataToFrontServer(info, true, true);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed here and in every catch below, so callers
                // get no failure signal.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Finds or creates the StrategyWeiTuoLogic for this detail order, matched with == on
        /// weituo. Both the lookup and the add happen under the list lock, so concurrent callers
        /// end up with a single entry for each order.
        /// </summary>
        public void OpenStrategyDanTuiWin(WeiTuoInfo weituo)
        {
            try
            {
                StrategyWeiTuoLogic logic = null;
                lock (strategyWeituoLogicList)
                {
                    logic = strategyWeituoLogicList.FirstOrDefault(p => p.weituo == weituo);
                    if (logic == null)
                    {
                        logic = new StrategyWeiTuoLogic();
                        logic.weituo = weituo;
                        logic.server = main.frontServerObj;

                        strategyWeituoLogicList.Add(logic);
                    }
                }

                // NotifyMsg runs after the lock is released, so it does not hold
                // strategyWeituoLogicList while it executes.
                logic.NotifyMsg();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The body is identical to OpenStrategyDanTuiWin, so both methods share the same entry for
        /// a given detail order, and calling one after the other notifies that single entry twice.
        /// </summary>
        public void OpenStrategyZhuiDanFailWin(WeiTuoInfo weituo)
        {
            try
            {
                StrategyWeiTuoLogic logic = null;
                lock (strategyWeituoLogicList)
                {
                    logic = strategyWeituoLogicList.FirstOrDefault(p => p.weituo == weituo);
                    if (logic == null)
                    {
                        logic = new StrategyWeiTuoLogic();
                        logic.weituo = weituo;
                        logic.server = main.frontServerObj;

                        strategyWeituoLogicList.Add(logic);
                    }
                }

                logic.NotifyMsg();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更新策略下单状态
        /// </summary>
        public void updateStrategyOrderStatus(WeiTuoInfo weituo)
        {
            try
            {
                // Strategy parents are recognised only by the STRATEGY_ORDER_LOCALNO_START prefix
                // on localNo; every other order returns here untouched.
                if (weituo == null || !weituo.localNo.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {//不是策略订单
                    return;
                }
                if (weituo != null)
                {
                    // updateStrategyOrderStatusReal repeats the prefix check and also requires
                    // isStrategyOnLocalFlag.
                    updateStrategyOrderStatusReal(weituo);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 判断策略多腿是否有符合比例的成交
        /// </summary>
        /// <param name="strategyWeituo"></param>
        /// <returns></returns>
        public bool isStrategyFilledWithRate(WeiTuoInfo strategyWeituo, int type = 1)
        {
            // Returns true only when the passive fills equal the net active fill scaled by the leg
            // ratio. type 1 also requires the net active fill to be a whole multiple of the leg 0
            // quantity; type 2 skips that test. A null order, or a strategy that cannot be found,
            // returns false.
            try
            {
                if (strategyWeituo == null)
                {
                    GlobalFunctions.logTradeData("策略委托数据为null,判断策略是否按比例成交失败！");
                    return false;
                }
                // result starts as false, so a strategy with neither 2 nor 3 legs always fails the
                // check.
                bool result = false;
                StockInfo strategyStock = GlobalFunctions.GetStockInfoStrategy(strategyWeituo.code);
                if (strategyStock == null)
                {
                    GlobalFunctions.logTradeData("策略行情数据没找到,判断策略是否按比例成交失败！策略代码=" + strategyWeituo.code
                        + ";策略本地号=" + strategyWeituo.localNo);
                    return false;
                }

                if (type == 1)
                {
                    // Net active fill means zhudongFilledNum minus zhudongPingcangFilledNum. For
                    // example, a leg 0 quantity of 2 with 7 filled and 1 pingcang filled gives 6,
                    // and 6 % 2 = 0 passes.
                    if ((strategyWeituo.zhudongFilledNum - strategyWeituo.zhudongPingcangFilledNum) % strategyStock.strategyInfo.selfList[0].quantity != 0)
                    {
                        GlobalFunctions.logTradeData("策略主动腿成交数不是主动腿比例的整数倍,判断策略是否按比例成交失败！策略代码=" + strategyWeituo.code
                        + ";策略本地号=" + strategyWeituo.localNo);
                        return false;
                    }
                }
                if (strategyStock.strategyInfo.selfList.Count == 2)
                {
                    // Expected passive fill is net active fill times leg 2 quantity over leg 1
                    // quantity, rounded with ChinaRound. Example: ratio 2:3 with 4 net active lots
                    // gives 4*3/2 = 6, so beidongFilledNum must be exactly 6. The division is done
                    // in decimal, so any remainder reaches ChinaRound before rounding.
                    if ((int)GlobalFunctions.ChinaRound((strategyWeituo.zhudongFilledNum - strategyWeituo.zhudongPingcangFilledNum) * strategyStock.strategyInfo.selfList[1].quantity / strategyStock.strategyInfo.selfList[0].quantity, 0) == strategyWeituo.beidongFilledNum)
                    {
                        result = true;
                    }
                }
                else if (strategyStock.strategyInfo.selfList.Count == 3)
                {
                    // With three legs, both passive targets are scaled from leg 0. With quantities
                    // 1:2:1 and a net active fill of 3, leg 2 needs beidongFilledNum = 6 and leg 3
                    // needs beidongFilledNum2 = 3, and both must match.
                    int leg2Num = (int)GlobalFunctions.ChinaRound((strategyWeituo.zhudongFilledNum - strategyWeituo.zhudongPingcangFilledNum) * strategyStock.strategyInfo.selfList[1].quantity / strategyStock.strategyInfo.selfList[0].quantity, 0);
                    int leg3Num = (int)GlobalFunctions.ChinaRound((strategyWeituo.zhudongFilledNum - strategyWeituo.zhudongPingcangFilledNum) * strategyStock.strategyInfo.selfList[2].quantity / strategyStock.strategyInfo.selfList[0].quantity, 0);
                    if (leg2Num == strategyWeituo.beidongFilledNum
                        && leg3Num == strategyWeituo.beidongFilledNum2)
                    {
                        result = true;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Closes the pop-up and drops the logic entry for each leg of the parent. A null or empty
        /// leg list does nothing.
        /// </summary>
        public void closeAllDanTuiWin(WeiTuoInfo strategyWeituo)
        {
            try
            {
                if (strategyWeituo.WeiTuoDataList != null && strategyWeituo.WeiTuoDataList.Count > 0)
                {
                    for (int i = strategyWeituo.WeiTuoDataList.Count - 1; i >= 0; i--)
                    {
                        closeDanTuiWin(strategyWeituo.WeiTuoDataList[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void closeDanTuiWin(WeiTuoInfo detailWeituo)
        {
            try
            {
                // With no logic entry for this detail, nothing is changed, not even
                // BeiDongDealedFlag.
                StrategyWeiTuoLogic logic = strategyWeituoLogicList.FirstOrDefault(p => p.weituo == detailWeituo);
                if (logic != null)
                {
                    if (logic.msgWin != null)
                    {
                        // Setting BeiDongDealedFlag lets the blocking scan in
                        // updateStrategyOrderStatusReal skip this leg even if its window reference
                        // is still set.
                        detailWeituo.BeiDongDealedFlag = true;
                        // Off the UI thread, the close is sent through main.Invoke, and msgWin is
                        // checked again inside the delegate; on the UI thread the window is closed
                        // directly and its reference cleared.
                        if (main.InvokeRequired)
                        {
                            main.Invoke(new Action(() =>
                            {
                                if (logic.msgWin != null)
                                {
                                    logic.msgWin.Close();
                                }
                            }));

                        }
                        else
                        {
                            if (logic.msgWin != null)
                            {
                                logic.msgWin.Close();
                                logic.msgWin = null;
                            }
                        }
                    }

                    // The entry is removed under the lock whether or not a window existed.
                    lock (strategyWeituoLogicList)
                    {
                        strategyWeituoLogicList.Remove(logic);
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更新策略下单状态
        /// </summary>
        public void updateStrategyOrderStatusReal(WeiTuoInfo weituo)
        {
            // Only parents in WEICHUFA, YICHUFA or BUFEN are re-evaluated; every other status
            // passes through unchanged. oldStatus is kept so the UI refresh at the end runs only
            // on a real change.
            try
            {
                if (weituo == null || !weituo.localNo.StartsWith(GlobalConstants.STRATEGY_ORDER_LOCALNO_START))
                {//不是策略订单
                    return;
                }
                // While isStrategyOnLocalFlag is false, no strategy status is ever updated here.
                if (!GlobalValues.isStrategyOnLocalFlag)
                {
                    return;
                }
                string oldStatus = weituo.status;

                if (weituo.status == GlobalConstants.TRADE_STATUS_WEICHUFA
                    || weituo.status == GlobalConstants.TRADE_STATUS_YICHUFA
                    || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    //只要有一个弹窗
                    if (weituo.WeiTuoDataList != null && weituo.WeiTuoDataList.Count > 0)
                    {
                        // If any leg still has an open window that has not been marked
                        // BeiDongDealedFlag, the whole update stops and the status stays as it was
                        // until that window is dealt with. A leg with no entry or no window does
                        // not block.
                        for (int i = weituo.WeiTuoDataList.Count - 1; i >= 0; i--)
                        {
                            StrategyWeiTuoLogic logic = strategyWeituoLogicList.FirstOrDefault(p => p.weituo == weituo.WeiTuoDataList[i]);
                            if (logic != null)
                            {
                                if (logic.msgWin != null)
                                {//只要有一个，就不处理
                                    if (!(weituo.WeiTuoDataList[i].BeiDongDealedFlag))//别人处理过了
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    // With no active fill, only the first leg is inspected, and any leg 0 status
                    // other than the ones tested below leaves the parent unchanged.
                    if (weituo.zhudongFilledNum == 0)
                    {
                        if (weituo.WeiTuoDataList.Count >= 1)
                        {
                            // A first leg that failed with ZHILING_FAIL or ZIJIN_LESS ends the
                            // parent as YIZHONGZHI.
                            if (weituo.WeiTuoDataList[0].status == GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                                || weituo.WeiTuoDataList[0].status == GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                            }
                            else if (weituo.WeiTuoDataList[0].status == GlobalConstants.TRADE_STATUS_YICHEDAN)
                            {//撤单追单失败
                                // For a cancelled first leg, a manual cancel terminates the
                                // parent. Otherwise, when both automatic cancel-and-reorder and
                                // auto modify are on, the method returns and leaves the re-order
                                // to that path. In every other case only triggerZhuDongFlag is set
                                // and the status is kept.
                                if (weituo.manualCancelFlag)
                                {
                                    weituo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                                }
                                else
                                {
                                    if (weituo.isAutoZhudongCancelAndReorder && weituo.isAutoModify)
                                    {
                                        return;
                                    }
                                    weituo.triggerZhuDongFlag = true;
                                }
                            }
                        }

                    }
                    else
                    {
                        // leg1ErrFlag covers a failed leg whose code and exchange match
                        // selfList[0]; leg2alsoErrFlag covers a failed leg of any other kind.
                        bool leg1ErrFlag = false;
                        bool leg2alsoErrFlag = false;

                        // allBeidongStatusOver stays true only when no leg is YIPAIDUI, BUFEN or
                        // YIQINGQIU. Any live leg skips the whole decision, including the window
                        // closing.
                        bool allBeidongStatusOver = true;
                        StockInfo strategyStock = GlobalFunctions.GetStockInfoStrategy(weituo.code);
                        for (int i = weituo.WeiTuoDataList.Count - 1; i >= 0; i--)
                        {
                            //主动腿没成交完被动腿不能先变成未成功
                            if (weituo.WeiTuoDataList[i].status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                                || weituo.WeiTuoDataList[i].status == GlobalConstants.TRADE_STATUS_BUFEN
                                || weituo.WeiTuoDataList[i].status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                            {
                                allBeidongStatusOver = false;
                            }
                            else if (weituo.WeiTuoDataList[i].code == strategyStock.strategyInfo.selfList[0].code
                                && weituo.WeiTuoDataList[i].jiaoyisuo_code == strategyStock.strategyInfo.selfList[0].exchangeNo)
                            {
                                // A live status is tested first, so a leg counts toward a failure
                                // flag only when it is not live.
                                if (weituo.WeiTuoDataList[i].status == GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                                        || weituo.WeiTuoDataList[i].status == GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                                {
                                    leg1ErrFlag = true;
                                }
                            }
                            else
                            {
                                if (weituo.WeiTuoDataList[i].status == GlobalConstants.TRADE_STATUS_ZHILING_FAIL
                                    || weituo.WeiTuoDataList[i].status == GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                                {
                                    leg2alsoErrFlag = true;
                                }
                            }
                        }

                        // Every leg has reached a final state, so the parent status is decided
                        // from the fills and the flags.
                        if (allBeidongStatusOver)
                        {
                            // The ratio holds under the stricter type 1 test.
                            if (isStrategyFilledWithRate(weituo, 1))
                            {
                                // A parent whose okNumber equals tradeNumber is complete.
                                if (weituo.tradeNumber == weituo.okNumber)
                                {
                                    weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                                }
                                else
                                {
                                    // The tests run in order and the first match wins. A manual
                                    // complement on leg 0 gives YICHEYUDAN, an active pingcang
                                    // fill gives YIZHONGZHI, a manual cancel gives YICHEYUDAN, and
                                    // a leg 1 failure gives YIZHONGZHI. For example, a parent that
                                    // is both manually complemented and manually cancelled gets
                                    // YICHEYUDAN from the first test.
                                    if (weituo.WeiTuoDataList[0].IsManualComplementFlag)
                                    {//手动补齐
                                        weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                                    }
                                    else if (weituo.zhudongPingcangFilledNum > 0)
                                    {
                                        weituo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                                    }
                                    else if (weituo.manualCancelFlag)
                                    {//手动撤单，缺腿终止
                                        weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                                    }
                                    else if (leg1ErrFlag)
                                    {
                                        weituo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                                    }
                                    else
                                    {
                                        // This return also skips closeAllDanTuiWin, so the windows
                                        // stay open while the automatic re-order on leg 0 runs.
                                        if (weituo.WeiTuoDataList[0].isAutoModify && weituo.WeiTuoDataList[0].isAutoZhudongCancelAndReorder)
                                        {//追单任务执行中
                                            return;
                                        }
                                        // Otherwise the parent stays partial and
                                        // triggerZhuDongFlag asks for the active leg to be ordered
                                        // again.
                                        weituo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                                        //成交不成比例，被动腿都成交完了，需要立即追单
                                        weituo.triggerZhuDongFlag = true;

                                    }
                                }
                            }
                            else
                            {
                                // When the ratio fails, any leg failure, a manual cancel, or any
                                // active pingcang fill ends the parent as QUETUIZHONGZHI, tested
                                // in that order.
                                if (leg1ErrFlag || leg2alsoErrFlag)
                                {
                                    weituo.status = GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI;
                                    GlobalFunctions.logTradeData("成交不成比例，策略有主动腿或者被动腿下单失败状态变缺腿终止！");
                                }
                                else if (weituo.manualCancelFlag)
                                {//手动撤单，缺腿终止
                                    weituo.status = GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI;
                                    GlobalFunctions.logTradeData("成交不成比例，策略手动撤单状态变缺腿终止！");
                                }
                                else if (weituo.zhudongPingcangFilledNum > 0)
                                {
                                    weituo.status = GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI;
                                    GlobalFunctions.logTradeData("成交不成比例，策略有平主动状态变缺腿终止！");
                                }
                                else//成交不符合策略比例
                                {
                                    // The type 2 test drops the whole-multiple rule and keeps only
                                    // the leg ratio; it is combined with a pingcang fill of zero.
                                    if (isStrategyFilledWithRate(weituo, 2) && weituo.zhudongPingcangFilledNum == 0)
                                    {
                                        if (weituo.WeiTuoDataList[0].isAutoModify && weituo.WeiTuoDataList[0].isAutoZhudongCancelAndReorder)
                                        {
                                            //主动腿在追单
                                            return;
                                        }

                                        //只有被动腿成交delta的整数倍，主动腿才成交了delta的整数倍
                                        //要求平仓为零，否则平仓+主动 = delta的整数倍时会走两次

                                        //全部处理完成再追单
                                        weituo.triggerZhuDongFlag = true;
                                    }
                                    else
                                    {
                                        // Passive fills below what the ratio requires end the
                                        // parent as QUETUIZHONGZHI.
                                        weituo.status = GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI;
                                        GlobalFunctions.logTradeData("成交不成比例，被动腿按比例应该成交的数量也没达到，状态变缺腿终止！");
                                    }
                                }
                            }
                            // This is reached after every outcome of the final-state branch except
                            // the two early returns.
                            closeAllDanTuiWin(weituo);//只要确认了所有被动腿下单状态，就关闭对应所有弹窗
                        }
                    }
                }

                // Only a status change refreshes the strategy list on the UI; setting only
                // triggerZhuDongFlag causes no refresh.
                if (weituo.status != oldStatus)
                {
                    //调用界面更新
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.LoadWeituoDataListStrategyShow();
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 撤销策略委托明细
        /// </summary>
        public void doCancelOrderStrategyDetail(WeiTuoInfo weituoInfo, StockInfo strategyStock)
        {
            // Finds the leg definition by code, resolves its StockInfo and sends the cancel
            // through the path for its MarketType. A market type other than out-futures, inner
            // futures or spot sends nothing but is still logged.
            try
            {
                StrategyDetailDef detail = strategyStock.strategyInfo.selfList.FirstOrDefault(x => x.code == weituoInfo.code);
                StockInfo detailStock = GlobalFunctions.getStockInfoByStrategyDetailInfo(detail);
                if (detailStock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    main.frontServerObj.doCancelOrderFutures(weituoInfo);
                }
                else if (detailStock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    main.frontServerObj.doCancelOrderFuturesCN(weituoInfo);
                }
                else if (detailStock.MarketType == GlobalConstants.MarketType_Spot)
                {
                    main.frontServerObj.doCancelOrderSpot(weituoInfo);
                }
                // A model value of 1 is logged as an active-leg cancel; every other value is
                // logged as a passive-leg cancel.
                if (detail.model == 1)
                {
                    logOrder(weituoInfo, strategyStock.strategyInfo, detail, StrategyActionType.ZhuDongCancel, "", "");
                }
                else
                {
                    logOrder(weituoInfo, strategyStock.strategyInfo, detail, StrategyActionType.BeiDongCancel, "", "");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 撤销策略委托
        /// </summary>
        public void doCancelOrderStrategy(WeiTuoInfo weituoInfo)
        {
            try
            {
                // manualCancelFlag is set first, so that any later status evaluation of this
                // parent takes the manual-cancel outcomes.
                weituoInfo.manualCancelFlag = true;
                StrategyCombination strategy = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == weituoInfo.strategyId);
                logOrder(weituoInfo, strategy, null, StrategyActionType.ManualCancelStrategyOrder, "", "");
                // A WEICHUFA parent goes straight to YIZHONGZHI and sends no leg cancels.
                if (weituoInfo.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                    // The list refresh is marshalled to the UI thread when needed; the same
                    // pattern repeats below.
                    if (main.InvokeRequired)
                    {
                        main.Invoke(new Action(() =>
                        {
                            GlobalFunctions.LoadWeituoDataListStrategyShow();
                        }));
                    }
                    else
                    {
                        GlobalFunctions.LoadWeituoDataListStrategyShow();
                    }
                }
                else
                {
                    // Otherwise the cancel time and user are recorded, and the parent is removed
                    // from its stock's strategyOrderList under that list's lock.
                    weituoInfo.chedanTime = GlobalFunctions.getCurrentTime();
                    weituoInfo.chedanUser = GlobalValues.CurrentUserFutures;
                    StockInfo stock = GlobalFunctions.GetStockInfoStrategy(weituoInfo.code);
                    if (stock != null)
                    {
                        lock (stock.strategyOrderList)
                        {
                            stock.strategyOrderList.Remove(weituoInfo);
                        }
                    }

                    bool needCheckStatusFlag = false;
                    // Only YIPAIDUI or BUFEN legs whose code belongs to the strategy get a cancel.
                    // Once at least one cancel is sent, the final status is left to later status
                    // updates.
                    foreach (WeiTuoInfo detail in weituoInfo.WeiTuoDataList)
                    {
                        if (detail.status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                            || detail.status == GlobalConstants.TRADE_STATUS_BUFEN)
                        {//已排队，部分，才需要撤单
                            if (stock != null && stock.strategyInfo.selfList.Any(x => x.code == detail.code))
                            {
                                doCancelOrderStrategyDetail(detail, stock);
                                needCheckStatusFlag = true;
                            }
                        }
                    }

                    // When no cancel was sent, an empty leg list ends the parent as YIZHONGZHI,
                    // and otherwise the parent's status is worked out again from the current legs.
                    if (!needCheckStatusFlag)
                    {//所有明细都下委托失败
                        if (weituoInfo.WeiTuoDataList.Count == 0)
                        {//所有明细都删除了（在资金不足或指令失败的情况下一定会触发）
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_YIZHONGZHI;
                            if (main.InvokeRequired)
                            {
                                main.Invoke(new Action(() =>
                                {
                                    GlobalFunctions.LoadWeituoDataListStrategyShow();
                                }));
                            }
                            else
                            {
                                GlobalFunctions.LoadWeituoDataListStrategyShow();
                            }
                        }
                        else
                        {//可能主动委托下单状态变化触发了策略委托状态变换，没收到所有明细委托的委托失败消息，导致策略委托状态没更新为“指令失败”或者“资金不足”
                         //先按现在的逻辑，用明细指令来判断主被动成交比例，来看是否需要变成未成功
                            updateStrategyOrderStatus(weituoInfo);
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
        /// 撤销策略委托
        /// </summary>
        public void doCancelOrderStrategyAll()
        {
            try
            {
                // Every parent in WeiTuoDataListStrategy goes through doCancelOrderStrategy, which
                // checks no status apart from WEICHUFA. Count is read again on each pass.
                for (int i = 0; i < GlobalValues.WeiTuoDataListStrategy.Count; i++)
                {
                    WeiTuoInfo weituoInfo = GlobalValues.WeiTuoDataListStrategy[i];
                    doCancelOrderStrategy(weituoInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 批量撤单
        /// </summary>
        /// <param name="cancelList"></param>
        public void doCancelOrderStrategyAll(List<WeiTuoInfo> cancelList)
        {
            try
            {
                // Same as the version without arguments, but it walks the list supplied by the
                // caller.
                for (int i = 0; i < cancelList.Count; i++)
                {
                    WeiTuoInfo weituoInfo = cancelList[i];
                    doCancelOrderStrategy(weituoInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void BeiDongZhuiDanInnerCanceledOrder(WeiTuoInfo weituo)
        {
            // Re-places the unfilled part of a cancelled leg at the opposite-side market price
            // moved by a number of ticks. The default of 5 ticks is replaced on every path that
            // goes on: stop-loss chasing uses autoZhiSunZhuiBeiDongDots, timer chasing uses
            // autoZhuiBeiDongDots, and all other cases use manualZhuiDanBeyondNum.
            try
            {
                StockInfo strategyStock = null;
                decimal zhuiDanPrice = 0;
                StrategyCombination strategy = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == weituo.strategyWeituoInfo.strategyId);
                StrategyDetailDef detail = null;
                int betweenDots = 5;
                if (strategy != null)
                {
                    detail = strategy.selfList.FirstOrDefault(p => p.code == weituo.code);
                    if (detail != null)
                    {
                        if (weituo.isZhiSunZhuiDan)
                        {
                            betweenDots = strategy.autoZhiSunZhuiBeiDongDots;
                        }
                        else if (weituo.isAutoTimerZhuiDan)
                        {
                            betweenDots = strategy.autoZhuiBeiDongDots;
                        }
                        else
                        {
                            betweenDots = GlobalFunctions.PaseInt(strategy.manualZhuiDanBeyondNum);
                        }
                        strategyStock = GlobalFunctions.getStockInfoByStrategyDetailInfo(detail);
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

                if (strategyStock == null)
                {
                    GlobalFunctions.logTradeData("策略被动腿行情数据没找到，不用追单！code=" + weituo.code);
                    return;
                }

                decimal minDotPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(strategyStock));
                decimal duipanPrice = 0;
                // A buy starts from the sale price and adds ticks, and a sell starts from the buy
                // price and subtracts them. For example, a buy with a sale price of 100.0, a tick
                // of 0.2 and 5 ticks gives 101.0. A missing price of zero stops the re-order.
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    duipanPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(strategyStock.salePrice));
                    if (duipanPrice == 0)
                    {
                        GlobalFunctions.logTradeData("策略被动腿行情对盘价数据没有，无法追单！code=" + weituo.code);
                        return;
                    }
                    zhuiDanPrice = duipanPrice + minDotPrice * betweenDots;
                }
                else
                {
                    duipanPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(strategyStock.buyPrice));
                    if (duipanPrice == 0)
                    {
                        GlobalFunctions.logTradeData("策略被动腿行情对盘价数据没有，无法追单！code=" + weituo.code);
                        return;
                    }
                    zhuiDanPrice = duipanPrice - minDotPrice * betweenDots;
                }

                // Only the remaining quantity is ordered again, so 10 ordered with 4 filled gives
                // 6.
                int zhuidanNum = GlobalFunctions.PaseInt(weituo.tradeNumber) - GlobalFunctions.PaseInt(weituo.okNumber);
                // The strategy is looked up again through the parent's code, and tempDetail is the
                // leg whose code matches this order.
                var tempStrategyPram = GlobalFunctions.GetStockInfoStrategy(weituo.strategyWeituoInfo.code);
                var tempDetail = tempStrategyPram.strategyInfo.selfList.FirstOrDefault(p => p.code == weituo.code);
                // A two-leg strategy passes null as the leg argument, while a three-leg strategy
                // passes the cancelled leg itself; any other leg count places nothing.
                if (tempStrategyPram.strategyInfo.selfList.Count == 2)
                {//距离2腿
                    GlobalFunctions.logTradeData("2腿被动腿撤单后追单：合约=" + strategyStock.code + ";买卖=" + weituo.buySale
                        + ";原价格=" + weituo.tradePrice + ";滑点数=" + betweenDots + ";追单价格=" + zhuiDanPrice
                        + ";数量=" + zhuidanNum + ";容忍度=" + tempDetail.priceTolerance + ";行情买价=" + strategyStock.buyPrice
                        + ";行情卖价=" + strategyStock.salePrice + ";安全深度=" + tempStrategyPram.strategyInfo.safeDeep
                        + ";最小跳点=" + strategyStock.minPriceChange + ";策略公式=" + tempStrategyPram.strategyInfo.priceFormula);
                    do_order_for_selfstrategy(tempStrategyPram, tempStrategyPram.strategyInfo, tempDetail, weituo.strategyWeituoInfo, zhuiDanPrice,
                          zhuidanNum, weituo.zhudongWeituoInfo, false, false, true, null, "", "");
                    WeiTuoInfo tempweituo = new WeiTuoInfo();
                    tempweituo.code = weituo.code;
                    tempweituo.buySale = weituo.buySale;
                    tempweituo.priceType = weituo.priceType;
                    tempweituo.tradeNumber = zhuidanNum + "";
                    tempweituo.tradePrice = GlobalFunctions.getFormatMoney("" + zhuiDanPrice, strategyStock.getDotLen(0));
                }
                else if (tempStrategyPram.strategyInfo.selfList.Count == 3)
                {//距离3腿
                    GlobalFunctions.logTradeData("3腿被动腿撤单后追单：合约=" + strategyStock.code + ";买卖=" + weituo.buySale
                        + ";原价格=" + weituo.tradePrice + ";滑点数=" + betweenDots + ";追单价格=" + zhuiDanPrice
                        + ";数量=" + zhuidanNum + ";容忍度=" + tempDetail.priceTolerance + ";行情买价=" + strategyStock.buyPrice
                        + ";行情卖价=" + strategyStock.salePrice + ";安全深度=" + tempStrategyPram.strategyInfo.safeDeep
                        + ";最小跳点=" + strategyStock.minPriceChange + ";策略公式=" + tempStrategyPram.strategyInfo.priceFormula);

                    do_order_for_selfstrategy(tempStrategyPram, tempStrategyPram.strategyInfo, tempDetail, weituo.strategyWeituoInfo, zhuiDanPrice,
                      zhuidanNum, weituo.zhudongWeituoInfo, false, false, true, weituo, "", "");
                    WeiTuoInfo tempweituo = new WeiTuoInfo();
                    tempweituo.code = weituo.code;
                    tempweituo.buySale = weituo.buySale;
                    tempweituo.priceType = weituo.priceType;
                    tempweituo.tradeNumber = zhuidanNum + "";
                    tempweituo.tradePrice = GlobalFunctions.getFormatMoney("" + zhuiDanPrice, strategyStock.getDotLen(0));

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void BeiDongZhuiJiaInnerCanceledOrder(WeiTuoInfo weituo)
        {
            // Re-places a cancelled leg starting from its own old tradePrice. Extra ticks from
            // TimerOrderPriceBeyondNum are added only when isAutoTimerZhuiJia is set; otherwise
            // the tick count is 0 and the price is unchanged.
            try
            {
                StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(weituo.code);
                StrategyCombination selStrategy = GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fKeyId == weituo.strategyWeituoInfo.strategyId);
                int jiaLadderTicks = 0;
                if (selStrategy != null)
                {
                    StrategyDetailDef selDef = selStrategy.selfList.FirstOrDefault(p => p.code == weituo.code);
                    if (selDef != null)
                    {
                        if (weituo.isAutoTimerZhuiJia == true)//重挂单同时追价，增加的追价
                        {
                            jiaLadderTicks = GlobalFunctions.PaseInt(selDef.TimerOrderPriceBeyondNum);
                        }
                    }
                }
                decimal orderPrice = 0;
                if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    // For example, a buy at 50.5 with a tick of 0.5 and 2 extra ticks gives 51.5,
                    // and a sell gives 49.5.
                    orderPrice = GlobalFunctions.PaseDecimal(weituo.tradePrice) + GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo)) * jiaLadderTicks;
                }
                else
                {
                    orderPrice = GlobalFunctions.PaseDecimal(weituo.tradePrice) - GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo)) * jiaLadderTicks;
                }
                
                // As in the chase method above, only tradeNumber minus okNumber is ordered again.
                int orderNum = GlobalFunctions.PaseInt(weituo.tradeNumber) - GlobalFunctions.PaseInt(weituo.okNumber);

                StockInfo info_zhudong = GlobalFunctions.getStockInfoFutures(weituo.strategyWeituoInfo.code);
                // The leg definition passed on is the selfList entry whose code matches the parent
                // strategy's own code, not the cancelled leg's code.
                StrategyDetailDef zhudongDef = info_zhudong.strategyInfo.selfList.FirstOrDefault(p => p.code == info_zhudong.code);

                // The counter is increased before ordering and handed to do_order_for_selfstrategy
                // as the trigger count.
                weituo.TimerOrderPriceTriggeredNum = weituo.TimerOrderPriceTriggeredNum + 1;
                if (info_zhudong.strategyInfo.selfList.Count == 2)
                {
                    do_order_for_selfstrategy(info_zhudong, info_zhudong.strategyInfo, zhudongDef, weituo.strategyWeituoInfo, orderPrice, orderNum, weituo.zhudongWeituoInfo, false, false, false, null, "", "", weituo.TimerOrderPriceTriggeredNum);
                }
                else if (info_zhudong.strategyInfo.selfList.Count == 3)
                {
                    do_order_for_selfstrategy(info_zhudong, info_zhudong.strategyInfo, zhudongDef, weituo.strategyWeituoInfo, orderPrice, orderNum, weituo.zhudongWeituoInfo, false, false, false, weituo, "", "", weituo.TimerOrderPriceTriggeredNum);
                }

                // The flag is cleared after ordering, so the next call adds no extra ticks unless
                // it is set again.
                weituo.isAutoTimerZhuiJia = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
