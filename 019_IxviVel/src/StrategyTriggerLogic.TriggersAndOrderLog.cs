/*
 * Links strategy triggers to single orders and records strategy actions in the run log. Arming a
 * passive-leg order starts timer tasks and adds it to the stock's stop-loss lists, while a chase
 * order only joins ZhuiDanOrderIsFilledList. Disarming stops those timers and takes the order out
 * of the same lists, so arming must come first. A strategy order's child list is kept current by
 * localNo. Log lines are built from localized texts, inserted at the top of
 * GlobalValues.StrategyRunLogList on main's thread, then written to file. Shared lists are locked
 * on themselves, and each method logs and swallows its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;
using System.Timers;

namespace IxviVel {
    public partial class StrategyTriggerLogic {

        /// <summary>
        /// Undoes addTriggerToWeiTuo for one order. It stops and drops its timers and removes it
        /// from every per-stock trigger list. Calling it for an order with no triggers does
        /// nothing.
        /// </summary>
        public void delTriggerFromWeituo(WeiTuoInfo detail, StockInfo detailStock) {
            // The StrategyWeiTuoLogic record itself stays in strategyWeituoLogicList; only its two
            // timers are cleared. A later lookup therefore still finds the record, with both
            // timers null.
            try {
                //取消对应的strategyWeituoLogicList记录。
                StrategyWeiTuoLogic detailStrategyWeituoLogic = null;
                // Timers are stopped, disposed and nulled under the list lock, so a concurrent
                // lookup sees either a live timer or null, never a disposed one.
                lock (strategyWeituoLogicList) {
                    // Matches with ==, and only the first record for the order is handled; any
                    // further record for the same order keeps its timers.
                    detailStrategyWeituoLogic = strategyWeituoLogicList.FirstOrDefault(p => p.weituo == detail);
                    if (detailStrategyWeituoLogic != null) {
                        if (detailStrategyWeituoLogic.timer_Order != null) {
                            detailStrategyWeituoLogic.timer_Order.Stop();
                            detailStrategyWeituoLogic.timer_Order.Dispose();
                            detailStrategyWeituoLogic.timer_Order = null;
                        }
                        if (detailStrategyWeituoLogic.timer_PingCang != null) {
                            detailStrategyWeituoLogic.timer_PingCang.Stop();
                            detailStrategyWeituoLogic.timer_PingCang.Dispose();
                            detailStrategyWeituoLogic.timer_PingCang = null;
                        }
                    }
                }
                // Each list is locked separately; removal goes by reference equality unless
                // WeiTuoInfo overrides Equals. Contains before Remove is redundant but harmless.
                lock (detailStock.ModifyOrderList) {
                    if (detailStock.ModifyOrderList.Contains(detail)) {
                        detailStock.ModifyOrderList.Remove(detail);
                    }
                }
                // addTriggerToWeiTuo puts chase orders in ZhuiDanOrderIsFilledList and passive-leg
                // stop-loss orders in the two zhisun lists. All four lists are checked whatever
                // kind of order this is.
                lock (detailStock.ZhuiDanOrderIsFilledList) {
                    if (detailStock.ZhuiDanOrderIsFilledList.Contains(detail)) {
                        detailStock.ZhuiDanOrderIsFilledList.Remove(detail);
                    }
                }
                lock (detailStock.zhisunPingZhuDongList) {
                    if (detailStock.zhisunPingZhuDongList.Contains(detail)) {
                        detailStock.zhisunPingZhuDongList.Remove(detail);
                    }
                }
                lock (detailStock.zhisunOrderList) {
                    if (detailStock.zhisunOrderList.Contains(detail)) {
                        detailStock.zhisunOrderList.Remove(detail);
                    }
                }
            } catch (Exception exp) {
                // A failure part way skips the removals still to come and is only logged. For
                // example, a null detailStock fails after the timers are already stopped.
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 添加策略编辑
        /// </summary>
        /// <param name="weituo"></param>
        /// <param name="detailInfo"></param>
        /// <param name="strategyInfo"></param>
        /// <param name="stock"></param>
        /// <param name="needDanTuiNotic"></param>
        public void addTriggerToWeiTuo(WeiTuoInfo weituo, StrategyDetailDef detailInfo, StrategyCombination strategyInfo, StockInfo stock,bool needDanTuiNotic = true) {
            // Chase orders and other orders are armed differently. For other orders, each feature
            // needs detailInfo.model 2 plus its own settings. For example, autoGuaDanSeconds 5
            // with autoZhuiBeiDongDots 0 arms the timed chase, while autoZhuiBeiDongDots -1 or
            // autoGuaDanSeconds 0 skips it. Both timed features use autoGuaDanSeconds, so when
            // both are armed they wait the same time.
            try {
                //被动下单触发需要执行的动作
                if (weituo.isZhuiDanOrder == false) {
                    //定时追单
                    if (detailInfo.model == 2 && strategyInfo.autoGuaDanSeconds > 0 && strategyInfo.autoZhuiBeiDongDots >= 0) {
                        // Timer setup runs on a separate task so this call returns without waiting
                        // for addTaskTimeOrder.
                        Task autoGuanDanTast = new Task(() => {
                            // autoGuaDanSeconds is read when the task runs, not when this method
                            // is called.
                            addTaskTimeOrder(weituo, strategyInfo.autoGuaDanSeconds);
                        });
                        autoGuanDanTast.Start();
                        // This line can be written before addTaskTimeOrder has run.
                        GlobalFunctions.logTradeData("设置了被动腿定时追单：时间=" + strategyInfo.autoGuaDanSeconds + "；滑点数=" + strategyInfo.autoZhuiBeiDongDots);
                    }
                    //止损
                    if (detailInfo.model == 2 && strategyInfo.autoZhiSunDot > 0 && strategyInfo.autoZhiSunZhuiBeiDongDots >= 0) {
                        // Both stop-loss branches write the same autoZhiSunDot into ZhiSunOrder,
                        // so with both enabled the order sits in zhisunOrderList and
                        // zhisunPingZhuDongList with one shared threshold.
                        weituo.ZhiSunOrder = strategyInfo.autoZhiSunDot;
                        // List.Add does not check for duplicates, so arming the same order twice
                        // leaves two entries here.
                        lock (stock.zhisunOrderList) {
                            stock.zhisunOrderList.Add(weituo);
                        }
                        GlobalFunctions.logTradeData("设置了被动腿止损追单：止损点数=" + strategyInfo.autoZhiSunDot + "；滑点数=" + strategyInfo.autoZhiSunZhuiBeiDongDots);
                    }
                    //定时平主动
                    if (detailInfo.model == 2 && strategyInfo.autoGuaDanSeconds > 0 && strategyInfo.autoPingZhuDongDots >= 0) {
                        Task autoGuanDanTast = new Task(() => {
                            // Follows the same pattern as the timed chase but starts
                            // addTaskTimePingCang. Both tasks can run at once for one order.
                            addTaskTimePingCang(weituo, strategyInfo.autoGuaDanSeconds);
                        });
                        autoGuanDanTast.Start();
                        GlobalFunctions.logTradeData("设置了被动腿定时平主动：时间=" + strategyInfo.autoGuaDanSeconds + "；滑点数=" + strategyInfo.autoPingZhuDongDots);
                    }
                    //止损
                    if (detailInfo.model == 2 && strategyInfo.autoZhiSunDot > 0 && strategyInfo.autoZhiSunPingZhuDongDots >= 0) {
                        weituo.ZhiSunOrder = strategyInfo.autoZhiSunDot;
                        lock (stock.zhisunPingZhuDongList) {
                            stock.zhisunPingZhuDongList.Add(weituo);
                        }
                        GlobalFunctions.logTradeData("设置了被动腿止损平主动：止损点数=" + strategyInfo.autoZhiSunDot + "；滑点数=" + strategyInfo.autoZhiSunPingZhuDongDots);
                    }
                    //手动单腿提示
                    if (needDanTuiNotic && detailInfo.model == 2 && (!GlobalFunctions.isNull(strategyInfo.manualPingZhuDongBeyondNum) || !GlobalFunctions.isNull(strategyInfo.manualZhuiDanBeyondNum))) {
                        // Unlike the two timer setups, this is called directly, so any time it
                        // takes is spent inside this call.
                        addTaskTimeNotify(weituo);
                        GlobalFunctions.logTradeData("设置了被动腿10秒后单腿提示：手动追单滑点数=" + strategyInfo.manualZhuiDanBeyondNum + "；手动平主动滑点数=" + strategyInfo.manualPingZhuDongBeyondNum);
                    }
                } else {
                    // A chase order skips every passive-leg feature, even when detailInfo.model is
                    // 2, and is only recorded here.
                    lock (stock.ZhuiDanOrderIsFilledList) {
                        stock.ZhuiDanOrderIsFilledList.Add(weituo);
                    }
                }
            } catch (Exception exp) {
                // If one branch throws, the branches already run keep their effects: started tasks
                // and list entries stay in place.
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// Keeps strategyWeiTuo.WeiTuoDataList current with one child order, matched by localNo.
        /// Example: with the list [A(localNo 3), B(localNo 2)], a detail with localNo 2 replaces B
        /// at index 1 and takes B's OrderIndex. A detail C with localNo 7 gets a fresh index and
        /// goes to index 0, giving [C, A, B].
        /// </summary>
        public void addOrUpdateStrategyDetailWeiTuoInfo(WeiTuoInfo strategyWeiTuo, WeiTuoInfo strategyDetailWeiTuo) {
            try {
                //添加或修改操作指令面板数据
                bool weituoInfoModified = false;
                //修改
                for (int i = strategyWeiTuo.WeiTuoDataList.Count - 1; i >= 0; i--) {
                    WeiTuoInfo weituo = strategyWeiTuo.WeiTuoDataList[i];
                    if (weituo.localNo == strategyDetailWeiTuo.localNo) {
                        // The replacement keeps a link to the entry it displaces and inherits its
                        // OrderIndex, so the row keeps its position and index after the update.
                        strategyDetailWeiTuo.oldWeituoInfo = weituo;
                        strategyDetailWeiTuo.OrderIndex = weituo.OrderIndex;
                        // RemoveAt followed by Insert at the same index swaps the object in place;
                        // list order and the other entries' positions stay unchanged.
                        strategyWeiTuo.WeiTuoDataList.RemoveAt(i);
                        strategyWeiTuo.WeiTuoDataList.Insert(i, strategyDetailWeiTuo);
                        weituoInfoModified = true;
                        break;
                    }
                }
                //添加
                if (weituoInfoModified == false) {
                    // The index is computed from the list before the new entry is added, then the
                    // entry is put at the head, so the newest detail order shows first.
                    GlobalFunctions.setWeiTuoInfoOrderIndex(strategyDetailWeiTuo, strategyWeiTuo.WeiTuoDataList);
                    strategyWeiTuo.WeiTuoDataList.Insert(0, strategyDetailWeiTuo);
                }
            } catch (Exception exp) {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// Builds one localized run-log line for a manual or strategy action, puts it at the top of
        /// the on-screen list, and also writes it to the run-log file. modifyPrice and modifyNum
        /// are used only by the modify texts.
        /// </summary>
        public void logOrder(WeiTuoInfo weituo, StrategyCombination strategy, StrategyDetailDef detailInfo, int actionType, String modifyPrice = "", String modifyNum = "") {
            try {
                StrategyRunLogInfo log = new StrategyRunLogInfo();
                // Only the time of day is taken from the local clock, so the line carries no date.
                log.logTime = DateTime.Now.ToString("HH:mm:ss");
                bool isZhuDongTuiFlag = false;
                bool isCancelFlag = false;
                bool isModifyFlag = false;
                bool isCompleteFlag = false;
                //策略名称
                String strategyName = strategy.fName;
                // When the order is linked through strategyWeituoInfo, the header shows the linked
                // order's localNo, so a strategy's lines and its legs' lines share one number.
                String strategyDetailNo = "";
                //查看是否是止损追主动的委托。
                if (weituo.strategyWeituoInfo != null) {
                    strategyDetailNo = weituo.strategyWeituoInfo.localNo;
                } else {
                    strategyDetailNo = weituo.localNo;
                }
                // Each action type picks a header text and sets flags for the suffix below.
                // isZhuDongTuiFlag adds order price and volume, isCancelFlag adds the order
                // number, isModifyFlag adds old and new values, and isCompleteFlag marks a
                // strategy-level action rather than a single leg.
                if (actionType == StrategyActionType.StrategyOrder) {
                    // Example: code 1 gets price and volume without the contract code, then the
                    // open/close text when the strategy has a domestic contract.
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100564", new String[] { strategyName, strategyDetailNo });
                    isZhuDongTuiFlag = true;
                    isCompleteFlag = true;
                } else if (actionType == StrategyActionType.StrategyOrderModify) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100565", new String[] { strategyName, strategyDetailNo });
                    isModifyFlag = true;
                    isCompleteFlag = true;
                } else if (actionType == StrategyActionType.ManualCancelStrategyOrder) {
                    // Code 3 sets only the complete flag, so it falls to the final else and gets
                    // no suffix at all; codes 4 and 5 do the same.
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100566", new String[] { strategyName, strategyDetailNo });
                    isCompleteFlag = true;
                } else if (actionType == StrategyActionType.StrategyManualCompleteDuiJia) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100601", new String[] { strategyName, strategyDetailNo });
                    isCompleteFlag = true;
                } else if (actionType == StrategyActionType.StrategyManualCompleteShiJia) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100602", new String[] { strategyName, strategyDetailNo });
                    isCompleteFlag = true;
                } else if (actionType == StrategyActionType.ZhuDongManualComplete) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100603", new String[] { strategyName, strategyDetailNo });
                    isZhuDongTuiFlag = true;
                } else if (actionType == StrategyActionType.BeiDongManualComplete) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100604", new String[] { strategyName, strategyDetailNo });
                    isZhuDongTuiFlag = true;
                } else if (actionType == StrategyActionType.ZhuDongOrder) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100567", new String[] { strategyName, strategyDetailNo });
                    isZhuDongTuiFlag = true;
                } else if (actionType == StrategyActionType.BeiDongOrder) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100568", new String[] { strategyName, strategyDetailNo });
                    isZhuDongTuiFlag = true;
                } else if (actionType == StrategyActionType.ZhuDongCancel) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100569", new String[] { strategyName, strategyDetailNo });
                    isCancelFlag = true;
                } else if (actionType == StrategyActionType.BeiDongCancel) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100570", new String[] { strategyName, strategyDetailNo });
                    isCancelFlag = true;
                } else if (actionType == StrategyActionType.BeiDongManualCancel) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100571", new String[] { strategyName, strategyDetailNo });
                    isCancelFlag = true;
                } else if (actionType == StrategyActionType.ZhuDongModify) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100572", new String[] { strategyName, strategyDetailNo });
                    isModifyFlag = true;
                } else if (actionType == StrategyActionType.BeiDongModify) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100573", new String[] { strategyName, strategyDetailNo });
                    isModifyFlag = true;
                } else if (actionType == StrategyActionType.BeiDongManualModify) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100574", new String[] { strategyName, strategyDetailNo });
                    isModifyFlag = true;
                } else if (actionType == StrategyActionType.BeiDongAutoTimerZhuiDan) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100575", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.BeiDongAutoTimerPingZhuDong) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100576", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.BeiDongAutoZhiSunZhuiDan) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100577", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.BeiDongAutoZhiSunPingZhuDong) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100578", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.BeiDongManualTimerZhuiDan) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100579", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.BeiDongManualTimerPingZhuDong) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100580", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.BeiDongFailPingZhuDong) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100581", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.ZhuDongCancelAndOrder) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100582", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.BeiDongAutoTimerZhuiJia) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100583", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.ZhuDongCancelOutMainRange) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100584", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.ZhuDongModifyInMainRange) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100585", new String[] { strategyName, strategyDetailNo });
                }
                //下单和修改
                if (isZhuDongTuiFlag) {
                    // Only price types "1" and "2" append price details; any other price type
                    // leaves just the header text from the branch above.
                    if (weituo.priceType == "1") {
                        // Any buySale other than the buy constant takes the sell texts.
                        if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY) {
                            // Strategy-level actions (isCompleteFlag) omit the contract code
                            // because the header already names the strategy and detail number;
                            // leg-level actions add weituo.code.
                            if (isCompleteFlag) {
                                log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100586", new String[] { weituo.tradePrice, weituo.tradeNumber });
                            } else {
                                log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100587", new String[] { weituo.code, weituo.tradePrice, weituo.tradeNumber });
                            }
                        } else {
                            if (isCompleteFlag) {
                                log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100588", new String[] { weituo.tradePrice, weituo.tradeNumber });
                            } else {
                                log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100589", new String[] { weituo.code, weituo.tradePrice, weituo.tradeNumber });
                            }
                        }
                    } else if (weituo.priceType == "2") {
                        if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY) {
                            if (isCompleteFlag) {
                                log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100590", new String[] { weituo.tradeNumber });
                            } else {
                                log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100591", new String[] { weituo.code, weituo.tradeNumber });
                            }
                        } else {
                            if (isCompleteFlag) {
                                log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100592", new String[] { weituo.tradeNumber });
                            } else {
                                log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100593", new String[] { weituo.code, weituo.tradeNumber });
                            }
                        }
                    }
                    // For strategy-level actions the open/close suffix depends on whether the
                    // strategy contains a domestic contract; for a single leg it depends on that
                    // leg's exchange code.
                    if (isCompleteFlag) {
                        if (GlobalFunctions.hasInnerContract(strategy)) {
                            // The addReduce text is appended as is, after the price and volume
                            // text from the branch above.
                            log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100594", new String[] { weituo.addReduce });
                        }
                    } else {
                        if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code) || GlobalFunctions.isInnerContractNengYuan(weituo.jiaoyisuo_code)) {
                            log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100594", new String[] { weituo.addReduce });
                        }
                    }
                } else if (isCancelFlag) {
                    // No shown code sets the cancel and complete flags together, so this suffix
                    // always names the leg's contract and order number.
                    log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100595", new String[] { weituo.code, weituo.orderNo });
                } else if (isModifyFlag) {
                    if (isCompleteFlag) {
                        // modifyPrice and modifyNum default to empty strings, so a caller that
                        // omits them gets those slots blank. The old values come from the order
                        // itself.
                        log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100596", new String[] { weituo.tradePrice, modifyPrice, weituo.tradeNumber, modifyNum });
                    } else {
                        // Leg-level modify lines show prices only; modifyNum is not used here.
                        log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100597", new String[] { weituo.code, weituo.orderNo, weituo.tradePrice, modifyPrice });
                    }
                } else {
                    if (isCompleteFlag == false) {
                        log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100598", new String[] { weituo.code, weituo.orderNo });
                    }
                }
                // StrategyRunLogList is inserted into on the main form's thread, so calls from
                // timer or task threads marshal through Invoke. Invoke blocks until the insert has
                // run, so the file log below always follows the list insert.
                if (main.InvokeRequired) {
                    main.Invoke(new Action(() => {
                        GlobalValues.StrategyRunLogList.Insert(0, log);
                    }));
                }
                else {
                    GlobalValues.StrategyRunLogList.Insert(0, log);
                }
                GlobalFunctions.logStrategyRunLog(log);
            } catch (Exception exp) {
                // Any exception, including one from Invoke, is only logged, and in that case the
                // file line is not written.
                GlobalFunctions.logException(exp);
            }


        }

        /// <summary>
        /// 自动触发
        /// </summary>
        /// <param name="triggerInfo"></param>
        public void logOrder(StrategyTriggerInfo triggerInfo) {
            // Handles trigger-driven modifications: the order, its strategy and the action code
            // all come from triggerInfo. A null StrategyOrder or strategyInfo throws here and is
            // only logged.
            try {
                WeiTuoInfo weituo = triggerInfo.StrategyOrder;
                StrategyCombination strategy = triggerInfo.StrategyOrder.strategyInfo;
                int actionType = triggerInfo.TriggerCode;
                StrategyRunLogInfo log = new StrategyRunLogInfo();
                log.logTime = DateTime.Now.ToString("HH:mm:ss");
                //策略名称
                String strategyName = strategy.fName;
                // The number comes from DetailOrderLocalNo rather than from strategyWeituoInfo, as
                // the other overload does.
                String strategyDetailNo = triggerInfo.DetailOrderLocalNo;
                // For any other TriggerCode, logContent stays unset and only the suffix is
                // appended.
                if (actionType == StrategyActionType.StrategyOrderModify) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100565", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.ZhuDongModify) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100572", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.BeiDongModify) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100573", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.BeiDongManualModify) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100574", new String[] { strategyName, strategyDetailNo });
                } else if (actionType == StrategyActionType.ZhuDongModifyInMainRange) {
                    log.logContent = GlobalFunctions.getTxtByKey("Msg_Content_100585", new String[] { strategyName, strategyDetailNo });
                }
                // Message is split on '@', and its first two parts fill the slots where the other
                // overload puts tradePrice and modifyPrice; for example "3520@3522" gives 3520 and
                // 3522. A Message with no '@' has no second part, so [1] throws; nothing is
                // inserted or written, and the exception is only logged. Unlike in the other
                // overload, this suffix is appended for every code.
                log.logContent += GlobalFunctions.getTxtByKey("Msg_Content_100597", new String[] { weituo.code, weituo.orderNo, triggerInfo.Message.Split(new char[] { '@' })[0], triggerInfo.Message.Split(new char[] { '@' })[1] });
                // Marshals to main's thread the same way as the other overload, so the list insert
                // happens before the file write.
                if (main.InvokeRequired) {
                    main.Invoke(new Action(() => {
                        GlobalValues.StrategyRunLogList.Insert(0, log);
                    }));
                } else {
                    GlobalValues.StrategyRunLogList.Insert(0, log);
                }
                GlobalFunctions.logStrategyRunLog(log);
            } catch (Exception exp) {
                GlobalFunctions.logException(exp);
            }
        }
    }
}
