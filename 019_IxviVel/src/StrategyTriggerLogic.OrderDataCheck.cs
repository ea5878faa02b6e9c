/*
 * Reconciles each locally run strategy order's detail (leg) orders with freshly queried order
 * records, then rebuilds its fill totals and decides what follow-up orders or status updates are
 * needed. For every entry in GlobalValues.WeiTuoDataListStrategy, the fill aggregates are zeroed
 * and the details are walked from last to first. Each detail is matched to a fresh record by
 * exchange plus system number, or else by local number. A match takes over the detail's local
 * flags and links and replaces it in the list through main.Invoke. A detail still in
 * TRADE_STATUS_YIQINGQIU with no fresh record is dropped and placed again. Per strategy order, at
 * most one follow-up runs: a new active-leg fill, a failed order, or a plain status refresh. After
 * all strategy orders, resetStrategyOrderDataCheckData runs and, if needConfirm is set, a message
 * box is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using SystemLogin;

namespace IxviVel {
    public partial class StrategyTriggerLogic {

        #region 触发策略数据检测（处理策略成交查询无结果的情况）

        /// <summary>
        /// The work is done one strategy order at a time. An exception inside one detail is logged
        /// and the loop moves on to the next detail. An exception anywhere else ends the whole
        /// pass, including the reset at the end.
        /// </summary>
        public void updateStrategyOrderDataByDataCheck() {
            try {
                // When strategies are not run locally, nothing is reconciled here; only the detail
                // refresh callback is raised, if one is set.
                if (!GlobalValues.isStrategyOnLocalFlag) {
                    if (this.StrategyOrderDetailRefreshCallBack != null) {
                        this.StrategyOrderDetailRefreshCallBack.Invoke();
                    }
                    return;
                }
                for (int j = 0; j < GlobalValues.WeiTuoDataListStrategy.Count; j++) {
                    WeiTuoInfo strategyWeiTuo = GlobalValues.WeiTuoDataListStrategy[j];
                    // Without its strategy definition, the order's details cannot be mapped to
                    // legs, so the order is logged and left exactly as it was.
                    StrategyCombination strategyInfo = GlobalFunctions.getStrategyInfoByStrategyId(strategyWeiTuo.strategyId);
                    if (strategyInfo == null) {
                        GlobalFunctions.logTradeData("策略数据没找到,策略订单数据校对失败！策略id=" + strategyWeiTuo.strategyId, null, null);
                        continue;
                    }
                    // fstock is the strategy's own quote record. Later steps need it to place
                    // passive orders after an active fill and to place a dropped passive order
                    // again.
                    StockInfo fstock = GlobalFunctions.GetStockInfoStrategy(strategyInfo.fCode);
                    if (fstock == null) {
                        GlobalFunctions.logTradeData("策略行情数据没找到,策略订单数据校对失败！策略代码=" + strategyWeiTuo.code + ";策略本地号=" + strategyWeiTuo.localNo, null, null);
                        continue;
                    }
                    // Per-strategy results of the detail walk. hasChange is set when any detail
                    // was matched or dropped. isManualOrder with manualInfo, advPrice and number
                    // describe an active-leg fill that still needs passive orders. update_detail
                    // with zhudongInfo marks an order that failed. Because the walk runs backward,
                    // a later match overwrites an earlier one, so the values kept come from the
                    // lowest-index detail that qualified.
                    bool hasChange = false;
                    bool isManualOrder = false;
                    WeiTuoInfo manualInfo = null;
                    decimal advPrice = 0;
                    int number = 0;
                    bool update_detail = false;
                    WeiTuoInfo zhudongInfo = null;

                    int i;

                    // The aggregates are rebuilt from scratch by summing every matched detail
                    // below. Without this reset, each check would add the same fills again.
                    strategyWeiTuo.zhudongPingcangFilledNum = 0;
                    strategyWeiTuo.zhudongFilledNum = 0;
                    strategyWeiTuo.beidongFilledNum = 0;
                    strategyWeiTuo.beidongFilledNum2 = 0;
                    strategyWeiTuo.zhudongFilledAdvPrice = 0;
                    strategyWeiTuo.beidongFilledAdvPrice = 0;
                    strategyWeiTuo.beidongFilledAdvPrice2 = 0;
                    strategyWeiTuo.okAdvPrice = "";
                    strategyWeiTuo.okNumber = "";
                    #region 校对明细订单数据

                    // Walking backward keeps removals at index i from shifting entries not yet
                    // visited. It also means entries after i are already refreshed when the
                    // three-leg pairing below looks at them, and i gives the slot where the fresh
                    // record is reinserted.
                    for (i = strategyWeiTuo.WeiTuoDataList.Count - 1; i >= 0; i--) {
                        try {
                            WeiTuoInfo detail = strategyWeiTuo.WeiTuoDataList[i];
                            // The leg definition is found by contract code and exchange. model on
                            // that definition separates active (1) from passive (2) legs, as the
                            // log line below labels them.
                            StrategyDetailDef strategyDetail = strategyInfo.selfList.FirstOrDefault(p => p.code == detail.code && p.exchangeNo == detail.jiaoyisuo_code);
                            StockInfo detailStock = GlobalFunctions.getStockInfoByStrategyDetailInfo(strategyDetail);
                            // The lookup key is the exchange code, the split character and the
                            // system number. Orders that are not yet known by system number fall
                            // back to the local-number lookup.
                            WeiTuoInfo freshOrder = GlobalFunctions.getWeituoInfoBySystemNo(detail.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + detail.systemNo);
                            if (freshOrder == null) {
                                freshOrder = GlobalFunctions.getWeituoInfoByLocalNo(detail.localNo);
                            }
                            // A fresh record was found, so the detail will be replaced by it.
                            if (freshOrder != null) {
                                hasChange = true;
                                GlobalFunctions.logTradeData("校对策略明细订单：localNo=" + detail.localNo + ";" + (strategyDetail.model == 2 ? "被动腿" : "主动腿") + detail.code + ";校对前状态：" + detail.status + ";校对后状态：" + freshOrder.status, null, null);
                                // The fresh record replaces detail, so every strategy-side flag
                                // and link kept on detail is copied onto it. A flag left out of
                                // this list would take whatever value the fresh record already
                                // holds.
                                freshOrder.isZhuiDan = detail.isZhuiDan;
                                freshOrder.isZhuiDanOrder = detail.isZhuiDanOrder;
                                freshOrder.isZhuiDanOrdered = detail.isZhuiDanOrdered;
                                freshOrder.BeiDongDealedFlag = detail.BeiDongDealedFlag;
                                freshOrder.isZhiSunZhuiDan = detail.isZhiSunZhuiDan;
                                freshOrder.isPingZhuDong = detail.isPingZhuDong;
                                freshOrder.isPingZhuDongAutoZhiSun = detail.isPingZhuDongAutoZhiSun;
                                freshOrder.ZhuDongPingCangFlag = detail.ZhuDongPingCangFlag;
                                freshOrder.isAutoModify = detail.isAutoModify;
                                freshOrder.canModifyFlag = detail.canModifyFlag;
                                freshOrder.isAutoZhudongCancelAndReorder = detail.isAutoZhudongCancelAndReorder;
                                freshOrder.isAutoTimerZhuiDan = detail.isAutoTimerZhuiDan;
                                freshOrder.canCancelFlag = detail.canCancelFlag;
                                freshOrder.isSafeOrder = detail.isSafeOrder;
                                freshOrder.strategyWeituoInfo = strategyWeiTuo;
                                freshOrder.strategyInfo = strategyInfo;
                                freshOrder.zhudongMax = detail.zhudongMax;
                                freshOrder.zhudongMin = detail.zhudongMin;

                                freshOrder.manualCancelFlag = detail.manualCancelFlag;

                                freshOrder.IsManualComplementFlag = detail.IsManualComplementFlag;

                                // The fill values seen at this check are saved on the fresh record
                                // as its old average price and old filled count.
                                freshOrder.ActOkAdvPriceOld = freshOrder.okAdvPrice.PaseDecimal();
                                freshOrder.oldFilledNum = freshOrder.okNumber.Int();
                                // Fills of active closing orders are tallied separately. The
                                // active-leg totals further down skip these orders.
                                if (freshOrder.ZhuDongPingCangFlag) {
                                    strategyWeiTuo.zhudongPingcangFilledNum += freshOrder.okNumber.Int();
                                }



                                // For a passive leg, the link to the active order that caused it
                                // is rebuilt from strategyId, split on ';'. For example, "S;123;1"
                                // gives order number "123" and safe flag "1".
                                if (strategyDetail.model == 2) {
                                    //找到主动订单

                                    string zhudongOrderNo = "";
                                    string isSafe = ""; //是否主动腿安全被动成交

                                    if (freshOrder.strategyId.IndexOf(";") >= 0) {
                                        string[] temps = freshOrder.strategyId.Split(';');
                                        if (temps.Length > 1) {
                                            zhudongOrderNo = temps[1];
                                        }
                                        if (temps.Length > 2) {
                                            isSafe = temps[2];
                                        }

                                    }


                                    // The active order is searched for among the same strategy
                                    // order's details by orderNo. A safe flag of "1" marks that
                                    // active order as a safe order.
                                    if (zhudongOrderNo != "") {
                                        WeiTuoInfo zhudongWeituoInfo = strategyWeiTuo.WeiTuoDataList.FirstOrDefault(p => p.orderNo == zhudongOrderNo);
                                        if (zhudongWeituoInfo != null && isSafe == "1") {
                                            zhudongWeituoInfo.isSafeOrder = true;
                                        }
                                        freshOrder.zhudongWeituoInfo = zhudongWeituoInfo;
                                        // A manually complemented passive order keeps the
                                        // active-order link it already had, rather than the one
                                        // just looked up.
                                        if (detail.IsManualComplementFlag) {
                                            freshOrder.zhudongWeituoInfo = detail.zhudongWeituoInfo;
                                        }

                                        // With three legs, two passive orders that share the same
                                        // active order but trade different contracts are linked to
                                        // each other in both directions. Only entries after i are
                                        // checked, and those have already been refreshed.
                                        if (strategyInfo.selfList.Count == 3) {
                                            for (int jj = strategyWeiTuo.WeiTuoDataList.Count - 1; jj > i; jj--) {
                                                WeiTuoInfo deatilTemp = strategyWeiTuo.WeiTuoDataList[jj];

                                                if (deatilTemp.zhudongWeituoInfo == zhudongWeituoInfo && deatilTemp.code != freshOrder.code) {
                                                    freshOrder.beidongWeituoInfo2 = deatilTemp;
                                                    deatilTemp.beidongWeituoInfo2 = freshOrder;
                                                }
                                            }
                                        }
                                    }
                                }

                                //覆盖原来数据
                                main.Invoke(new Action(
                                    () => {
                                        // Removing and then inserting at i keeps the detail's
                                        // position in the list. This runs through main.Invoke, so
                                        // it happens on main's thread before the code below
                                        // continues.
                                        strategyWeiTuo.WeiTuoDataList.Remove(detail);
                                        strategyWeiTuo.WeiTuoDataList.Insert(i, freshOrder);
                                        if (strategyDetail.model == 2) {
                                            // A passive leg's trigger logic still points at the
                                            // old detail, so its triggers are removed. If the
                                            // fresh order is still working (YIPAIDUI or BUFEN),
                                            // the logic and any open window are repointed to it.
                                            // Otherwise the window is closed.
                                            StrategyWeiTuoLogic weituoLogic = strategyWeituoLogicList.FirstOrDefault(p => p.weituo == detail);
                                            if (weituoLogic != null) {
                                                delTriggerFromWeituo(detail, detailStock);
                                                if (freshOrder.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || freshOrder.status == GlobalConstants.TRADE_STATUS_BUFEN) {
                                                    weituoLogic.weituo = freshOrder;
                                                    if (weituoLogic.msgWin != null) {
                                                        weituoLogic.msgWin.weituoInfo = freshOrder;
                                                        weituoLogic.msgWin.WeiTuoDataList_dantui.Clear();
                                                        weituoLogic.msgWin.WeiTuoDataList_dantui.Add(freshOrder);
                                                    }

                                                }
                                                else {
                                                    if (weituoLogic.msgWin != null) {
                                                        weituoLogic.msgWin.Close();
                                                        weituoLogic.msgWin = null;
                                                    }

                                                }
                                            }
                                        }

                                    }
                                ));
                                // The active-leg average is weighted by quantity. Example: 3
                                // filled at 100, then a fresh order with 2 filled at 105, gives
                                // (100*3+105*2)/5 = 102 with a count of 5.
                                if (strategyDetail.model == 1 && !freshOrder.ZhuDongPingCangFlag) {
                                    #region 主明成交均价、数量

                                    if (freshOrder.okNumber.Int() > 0) {
                                        strategyWeiTuo.zhudongFilledAdvPrice = (strategyWeiTuo.zhudongFilledAdvPrice * strategyWeiTuo.zhudongFilledNum + freshOrder.okAdvPrice.PaseDecimal() * freshOrder.okNumber.Int()) / (strategyWeiTuo.zhudongFilledNum + freshOrder.okNumber.Int());
                                        strategyWeiTuo.zhudongFilledNum += freshOrder.okNumber.Int();
                                    }

                                    #endregion





                                    // Manually complemented active orders get no follow-up from
                                    // this check.
                                    if (freshOrder.IsManualComplementFlag) {

                                    }
                                    else {
                                        // The detail was last seen as YIQINGQIU or YIPAIDUI and is
                                        // now WANQUAN or BUFEN. Its whole fill is therefore new
                                        // and needs passive orders for its full count at its
                                        // average price.
                                        if (detail.status == GlobalConstants.TRADE_STATUS_YIQINGQIU || detail.status == GlobalConstants.TRADE_STATUS_YIPAIDUI) {
                                            if (freshOrder.status == GlobalConstants.TRADE_STATUS_WANQUAN || freshOrder.status == GlobalConstants.TRADE_STATUS_BUFEN) {
                                                #region
                                                isManualOrder = true;
                                                manualInfo = freshOrder;
                                                number = freshOrder.okNumber.Int();
                                                advPrice = freshOrder.okAdvPrice.PaseDecimal();

                                                #endregion
                                            }
                                            else {
                                                // The order is still queued, so the quote's modify
                                                // list is updated under its lock to hold the fresh
                                                // object in place of the old one.
                                                if (freshOrder.status == GlobalConstants.TRADE_STATUS_YIPAIDUI) {
                                                    #region 修改被动状态待成交明细订单的已报状态数据
                                                    lock (detailStock.ModifyOrderList) {
                                                        if (detailStock.ModifyOrderList.Contains(detail)) {
                                                            detailStock.ModifyOrderList.Remove(detail);
                                                        }
                                                        detailStock.ModifyOrderList.Add(freshOrder);
                                                    }
                                                    #endregion
                                                }
                                                else if (freshOrder.status == GlobalConstants.TRADE_STATUS_ZHILING_FAIL || freshOrder.status == GlobalConstants.TRADE_STATUS_ZIJIN_LESS) {
                                                    update_detail = true;
                                                    zhudongInfo = freshOrder;
                                                }
                                            }
                                        }
                                        else if (detail.status == GlobalConstants.TRADE_STATUS_BUFEN) {
                                            if (freshOrder.status == GlobalConstants.TRADE_STATUS_WANQUAN) {
                                                #region
                                                isManualOrder = true;
                                                manualInfo = freshOrder;
                                                advPrice = (freshOrder.okAdvPrice.PaseDecimal() * freshOrder.okNumber.Int() - detail.okAdvPrice.PaseDecimal() * detail.okNumber.Int()) / (freshOrder.okNumber.Int() - detail.okNumber.Int());
                                                number = freshOrder.okNumber.Int() - detail.okNumber.Int();
                                                #endregion
                                            }
                                            else if (freshOrder.status == GlobalConstants.TRADE_STATUS_BUFEN) {
                                                // The raw okNumber values are compared. If they are
                                                // equal, nothing new was filled and only the modify
                                                // list is swapped; otherwise the new part is handled
                                                // as in the WANQUAN case.
                                                if (detail.okNumber == freshOrder.okNumber) {
                                                    #region 修改被动状态待成交明细订单的已报状态数据
                                                    lock (detailStock.ModifyOrderList) {
                                                        if (detailStock.ModifyOrderList.Contains(detail)) {
                                                            detailStock.ModifyOrderList.Remove(detail);
                                                        }
                                                        detailStock.ModifyOrderList.Add(freshOrder);
                                                    }
                                                    #endregion
                                                }
                                                else {
                                                    #region
                                                    isManualOrder = true;
                                                    manualInfo = freshOrder;
                                                    advPrice = (freshOrder.okAdvPrice.PaseDecimal() * freshOrder.okNumber.Int() - detail.okAdvPrice.PaseDecimal() * detail.okNumber.Int()) / (freshOrder.okNumber.Int() - detail.okNumber.Int());
                                                    number = freshOrder.okNumber.Int() - detail.okNumber.Int();
                                                    #endregion
                                                }

                                            }
                                        }
                                        else if (detail.status == GlobalConstants.TRADE_STATUS_WANQUAN && i == 0) {
                                            isManualOrder = true;
                                            manualInfo = freshOrder;
                                            number = freshOrder.okNumber.Int();
                                            advPrice = freshOrder.okAdvPrice.PaseDecimal();
                                        }

                                    }
                                }
                                else if (strategyDetail.model == 2) {
                                    #region 被动成交均价、数量
                                    // Passive fills are summed per leg, kept apart by indexNo: "2"
                                    // feeds the first passive totals and "3" feeds the second.
                                    if (strategyDetail.indexNo == "2") {
                                        if (freshOrder.okNumber.Int() > 0) {
                                            strategyWeiTuo.beidongFilledAdvPrice = (strategyWeiTuo.beidongFilledAdvPrice * strategyWeiTuo.beidongFilledNum + freshOrder.okAdvPrice.PaseDecimal() * freshOrder.okNumber.Int()) / (strategyWeiTuo.beidongFilledNum + freshOrder.okNumber.Int());
                                            strategyWeiTuo.beidongFilledNum += freshOrder.okNumber.Int();
                                        }
                                    }
                                    else if (strategyDetail.indexNo == "3") {
                                        if (freshOrder.okNumber.Int() > 0) {
                                            strategyWeiTuo.beidongFilledAdvPrice2 = (strategyWeiTuo.beidongFilledAdvPrice2 * strategyWeiTuo.beidongFilledNum2 + freshOrder.okAdvPrice.PaseDecimal() * freshOrder.okNumber.Int()) / (strategyWeiTuo.beidongFilledNum2 + freshOrder.okNumber.Int());
                                            strategyWeiTuo.beidongFilledNum2 += freshOrder.okNumber.Int();
                                        }
                                    }

                                    // Manually complemented passive orders get no follow-up from
                                    // this check.
                                    if (freshOrder.IsManualComplementFlag) {

                                    }
                                    else {
                                        // A passive order that is still working has its automatic
                                        // flags cleared and its triggers added again. needTrigger
                                        // is false when an existing trigger logic for it already
                                        // has an open window.
                                        if (detail.status == GlobalConstants.TRADE_STATUS_YIQINGQIU || detail.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || detail.status == GlobalConstants.TRADE_STATUS_BUFEN) {
                                            if (freshOrder.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || freshOrder.status == GlobalConstants.TRADE_STATUS_BUFEN) {
                                                bool needTrigger = true;

                                                StrategyWeiTuoLogic weituoLogic = strategyWeituoLogicList.FirstOrDefault(p => p.weituo == freshOrder);
                                                if (weituoLogic != null) {
                                                    if (weituoLogic.msgWin != null) {
                                                        needTrigger = false;
                                                    }
                                                }
                                                freshOrder.BeiDongDealedFlag = false;
                                                freshOrder.isZhuiDan = false;
                                                freshOrder.isZhuiDanOrder = false;
                                                freshOrder.isZhuiDanOrdered = false;
                                                freshOrder.isZhiSunZhuiDan = false;
                                                freshOrder.isPingZhuDong = false;
                                                freshOrder.isPingZhuDongAutoZhiSun = false;
                                                freshOrder.ZhuDongPingCangFlag = false;
                                                freshOrder.isAutoModify = false;
                                                freshOrder.canModifyFlag = true;
                                                freshOrder.isAutoZhudongCancelAndReorder = false;
                                                freshOrder.isAutoTimerZhuiDan = false;
                                                freshOrder.canCancelFlag = true;
                                                freshOrder.manualCancelFlag = false;
                                                addTriggerToWeiTuo(freshOrder, strategyDetail, strategyInfo, detailStock, needTrigger);
                                            }
                                            else if (freshOrder.status == GlobalConstants.TRADE_STATUS_ZHILING_FAIL || freshOrder.status == GlobalConstants.TRADE_STATUS_ZIJIN_LESS) {
                                                update_detail = true;
                                                zhudongInfo = freshOrder;
                                            }
                                        }
                                    }
                                    #endregion
                                }


                            }
                            else if (detail.status == GlobalConstants.TRADE_STATUS_YIQINGQIU) {
                                #region
                                main.Invoke(new Action(
                                   () => {
                                       strategyWeiTuo.WeiTuoDataList.Remove(detail);
                                   }
                               ));
                                // A dropped active closing order is issued again through
                                // PingCangZhuDong. The mode chosen depends on the passive order it
                                // closes: 1 for the timer flag, 2 for the stop-loss flag, 4 for a
                                // failed or ZIJIN_LESS status, and 3 otherwise.
                                if (strategyDetail.model == 1) {
                                    if (detail.ZhuDongPingCangFlag) {
                                        //平仓主动
                                        if (detail.beidongWeituoInfoPingZhuDong.isPingZhuDongAutoTimer) {
                                            main.strategyTriggerLogic.PingCangZhuDong(detail.beidongWeituoInfoPingZhuDong, 1);
                                        }
                                        else if (detail.beidongWeituoInfoPingZhuDong.isPingZhuDongAutoZhiSun) {
                                            main.strategyTriggerLogic.PingCangZhuDong(detail.beidongWeituoInfoPingZhuDong, 2);
                                        }
                                        else if (detail.beidongWeituoInfoPingZhuDong.status == GlobalConstants.TRADE_STATUS_ZHILING_FAIL || detail.beidongWeituoInfoPingZhuDong.status == GlobalConstants.TRADE_STATUS_ZIJIN_LESS) {
                                            main.strategyTriggerLogic.PingCangZhuDong(detail.beidongWeituoInfoPingZhuDong, 4);
                                        }
                                        else {
                                            main.strategyTriggerLogic.PingCangZhuDong(detail.beidongWeituoInfoPingZhuDong, 3);
                                        }
                                    }
                                    else {
                                        // A dropped normal active order lets the strategy trigger
                                        // again. If no details remain, the total status goes back
                                        // from YICHUFA to WEICHUFA.
                                        strategyWeiTuo.triggerZhuDongFlag = true;
                                        //更新总状态
                                        if (strategyWeiTuo.status == GlobalConstants.TRADE_STATUS_YICHUFA && strategyWeiTuo.WeiTuoDataList.Count == 0) {
                                            strategyWeiTuo.status = GlobalConstants.TRADE_STATUS_WEICHUFA;
                                        }
                                    }

                                }
                                else if (strategyDetail.model == 2) {
                                    // A dropped passive order is placed again at its original
                                    // price and quantity, still linked to the same active order
                                    // and keeping its isZhuiDanOrder setting.
                                    strategyWeiTuo.manualCancelFlag = false;
                                    GlobalFunctions.logTradeData("主动腿成交触发的被动腿下单重新下单：合约=" + detailStock.code + ";买卖=" + detail.buySale + ";价格=" + detail.tradePrice + ";数量=" + detail.tradeNumber
                                         + ";容忍度=" + strategyDetail.priceTolerance + ";行情买价=" + detailStock.buyPrice + ";行情卖价=" + detailStock.salePrice + ";主动腿成交价格=" + detail.zhudongWeituoInfo.okAdvPrice
                                         + ";安全深度=" + fstock.strategyInfo.safeDeep + ";最小跳点=" + detailStock.minPriceChange + ";策略公式=" + fstock.strategyInfo.priceFormula, null, null);
                                    do_order_for_selfstrategy(fstock, fstock.strategyInfo, strategyDetail, strategyWeiTuo, detail.tradePrice.PaseDecimal(), detail.tradeNumber.Int(), detail.zhudongWeituoInfo, false, true, detail.isZhuiDanOrder, null, "", "", 0);
                                }
                                // A dropped detail counts as a change, so the follow-up block
                                // below runs.
                                hasChange = true;
                                #endregion
                            }



                        }
                        catch (Exception ex) {
                            // The exception is logged and the walk goes on to the next detail.
                            GlobalFunctions.logException(ex);
                        }

                    }

                    #endregion

                    //更新策略订单主数据
                    if (hasChange) {
                        // Totals are recomputed first. Then exactly one follow-up runs, in this
                        // order of precedence: passive orders for a new active fill, then handling
                        // of a failed order, then a plain status update.
                        updateStrategyOrderMainData(strategyWeiTuo);
                        if (isManualOrder) {
                            strategyWeiTuo.manualCancelFlag = false;

                            // The fill's automatic flags are cleared and it is made modifiable and
                            // cancelable again before passive orders are placed for advPrice and
                            // number.
                            manualInfo.BeiDongDealedFlag = false;
                            manualInfo.isZhuiDan = false;
                            manualInfo.isZhuiDanOrder = false;
                            manualInfo.isZhuiDanOrdered = false;
                            manualInfo.isZhiSunZhuiDan = false;
                            manualInfo.isPingZhuDong = false;
                            manualInfo.isPingZhuDongAutoZhiSun = false;
                            manualInfo.ZhuDongPingCangFlag = false;
                            manualInfo.isAutoModify = false;
                            manualInfo.canModifyFlag = true;
                            manualInfo.isAutoZhudongCancelAndReorder = false;
                            manualInfo.isAutoTimerZhuiDan = false;
                            manualInfo.canCancelFlag = true;
                            manualInfo.manualCancelFlag = false;
                            beidongOrderByZhuDongFilled(fstock, manualInfo, strategyWeiTuo, advPrice, number);
                        }
                        else if (update_detail) {
                            // The failed order's flags are cleared in the same way before it is
                            // handed on for the detail update.
                            zhudongInfo.BeiDongDealedFlag = false;
                            zhudongInfo.isZhuiDan = false;
                            zhudongInfo.isZhuiDanOrder = false;
                            zhudongInfo.isZhuiDanOrdered = false;
                            zhudongInfo.isZhiSunZhuiDan = false;
                            zhudongInfo.isPingZhuDong = false;
                            zhudongInfo.isPingZhuDongAutoZhiSun = false;
                            zhudongInfo.ZhuDongPingCangFlag = false;
                            zhudongInfo.isAutoModify = false;
                            zhudongInfo.canModifyFlag = true;
                            zhudongInfo.isAutoZhudongCancelAndReorder = false;
                            zhudongInfo.isAutoTimerZhuiDan = false;
                            zhudongInfo.canCancelFlag = true;
                            zhudongInfo.manualCancelFlag = false;
                            updateStrategyOrderDataByDetailWeiTuoInfo(zhudongInfo);
                        }
                        else {
                            // Without a fill or a failure, only the strategy order's status is
                            // recalculated from its details.
                            updateStrategyOrderStatus(strategyWeiTuo);
                        }
                        //刷新行情
                        if (strategyWeiTuo.triggerZhuDongFlag) {
                            // When the strategy may trigger its active leg, its quote is marked as
                            // having new data, so a quote update will follow. If the quote is
                            // missing, the method returns at once.
                            StockInfo tstocl = GlobalFunctions.GetStockInfoStrategy(strategyWeiTuo.code);
                            if (tstocl == null) {
                                return;
                            }
                            tstocl.hasNewMarketNeedUpdate = true;
                        }
                    }
                    else {
                        // Even with no detail changes, the totals and status are recomputed,
                        // because the aggregates were zeroed above.
                        updateStrategyOrderMainData(strategyWeiTuo);
                        updateStrategyOrderStatus(strategyWeiTuo);
                        //刷新行情
                        if (strategyWeiTuo.triggerZhuDongFlag) {
                            // The same quote flag is set here, and a missing quote returns from
                            // the method in the same way.
                            StockInfo ts = GlobalFunctions.GetStockInfoStrategy(strategyWeiTuo.code);
                            if (ts == null) {
                                return;
                            }
                            ts.hasNewMarketNeedUpdate = true;

                        }
                    }
                }
                // Reset runs only after every strategy order has been handled.
                resetStrategyOrderDataCheckData();

                //处理策略张数溢出问题后的弹窗提醒
                if (needConfirm) {
                    // needConfirm is not set anywhere in this method. When it is true at this
                    // point, a single message box is shown per pass.
                    System.Windows.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100563"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                }
            }
            catch (Exception ex) {
                // Exceptions outside the per-detail handler end the whole pass; they are logged
                // here.
                GlobalFunctions.logException(ex);
            }

        }
        #endregion
    }
}
