/*
 * Applies server push messages about profit/loss settings and order cancellations to the shared
 * in-memory lists in GlobalValues, then refreshes whatever forms are open through main.Invoke on
 * the UI thread. updateYingSunData parses a profit/loss response and matches an entry first by
 * yingsunNo and then by an entry with no yingsunNo but the same localNo. With no match it builds a
 * new entry from a condition order with the same yingsunNo, or else from the response itself. The
 * cancel handlers find the order by exchange code, split character and system number, track
 * cancel-all progress, and move its status from queued or partly filled to cancelled. For futures,
 * the cancel handler first calls resetAutoCancelList, which resubmits a held order once every
 * pending auto-cancel has come back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxviVel.create;
using IxviVel.create.fom;
using VelnoVik.search;
using VelnoVik.trade;
using System.Threading;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using StockCNLib.bean;
using IxviVel.create.fom.tzzh;
using IxviVel.create.fom.tv;
using VelnoVik.search.futures;
using VelnoVik.search.TZZH;
using VelnoVik.create.futures.tzzh;
using VelnoVik.search.tv;
using BaseLib.fom;
using VelnoVik.fom;
using BaseLib.bean;
using IxviVel.StockCNQT;

namespace IxviVel {
    public partial class FrontServerLogic {

        //议价回复消息处理
        public void updateYingSunData(NetInfo obj) {
            // Any exception in parsing or updating is logged and the message is dropped; fields
            // assigned before the throw keep their new values.
            try {
                YingSunResponseInfo info = new YingSunResponseInfo();
                info.MyReadString(obj.infoT);
                if (info != null) {
                    // For status "6" an entry is only touched when it is already known by
                    // yingsunNo, and updating it is left to
                    // updateYingsunsetInfoByYingSunResponseInfo. This branch never creates an
                    // entry and never refreshes a form.
                    if (info.status == "6") {
                        YingSunSetInfo yingsunset = GlobalValues.yingsunsetDataList.FirstOrDefault(x => x.yingsunNo == info.yingsunNo);
                        if (yingsunset != null) {
                            updateYingsunsetInfoByYingSunResponseInfo(yingsunset, info);
                        }
                    }
                    else {
                        //修改议价信息
                        YingSunSetInfo yingsunset = GlobalValues.yingsunsetDataList.FirstOrDefault(x => x.yingsunNo == info.yingsunNo);
                        // Fallback match for an entry submitted locally that has no server
                        // yingsunNo yet; it is identified only by its localNo.
                        if (yingsunset == null) {
                            yingsunset = GlobalValues.yingsunsetDataList.FirstOrDefault(x => GlobalFunctions.isNull(x.yingsunNo) && x.localNo == info.localNo);
                        }
                        if (yingsunset != null) {
                            String msg = GlobalFunctions.getTxtByKey("Msg_Content_100154");
                            // An entry still missing its yingsunNo only adopts the server number
                            // here. An entry that already has one gets every field overwritten
                            // from the response in the else branch.
                            if (GlobalFunctions.isNull(yingsunset.yingsunNo)) {
                                //议价订单修改成功，再次查询后获得议价订单号
                                yingsunset.yingsunNo = info.yingsunNo;
                            }
                            else {
                                //更新议价订单状态
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100358");
                                // The contract lookup supplies display names. Its money decimal
                                // count is used only to format stopLossPrice; the other prices are
                                // copied as received.
                                UseContract con = GlobalFunctions.getContractInfoFutures(info.contractNo);
                                int dotLength = GlobalFunctions.getMoneyDotLength(con);
                                // Response codes for side, open/close, order type, status, trigger
                                // type and validity go through GlobalFunctions converters, so the
                                // entry stores display values rather than raw codes.
                                yingsunset.buySale = GlobalFunctions.getBuySaleByCode(info.buySale);
                                yingsunset.closeFlag = GlobalFunctions.getCloseFlagByCd(info.closeFlag);
                                yingsunset.contractName = con.ContractFName;
                                yingsunset.contractNo = info.contractNo;
                                yingsunset.exchangeName = con.FName;
                                yingsunset.exchangeNo = info.exchangeNo;
                                yingsunset.localNo = info.localNo;
                                yingsunset.orderType = GlobalFunctions.getOrderTypeByCd(info.orderType);
                                yingsunset.orderQuantity = info.orderQuantity;
                                yingsunset.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);
                                yingsunset.stopLossDot = info.stopLossDot;
                                yingsunset.stopLossOrderPrice = info.stopLossOrderPrice;
                                yingsunset.stopLossPrice = GlobalFunctions.getFormatMoney(info.stopLossPrice, dotLength);
                                yingsunset.stopProfitDot = info.stopProfitDot;
                                yingsunset.stopProfitOrderPrice = info.stopProfitOrderPrice;
                                yingsunset.stopProfitPrice = info.stopProfitPrice;
                                yingsunset.triggerType = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(info.triggerType);
                                yingsunset.userId = info.userId;
                                yingsunset.validity = GlobalFunctions.getValidityByCode(info.isPermanent);
                                yingsunset.openPrice = info.openPrice;
                                yingsunset.tracePriceDiff = info.tracePriceDiff;
                                yingsunset.traceFlag = info.traceFlag;

                                //强制为日期格式
                                if (!GlobalFunctions.isNull(info.activeDateTime)) {
                                    // The first eight characters go through getDateDisplay and the
                                    // rest is appended unchanged. A non-empty value shorter than
                                    // eight characters makes Substring throw, and the outer catch
                                    // drops the message.
                                    yingsunset.activeDateTime = GlobalFunctions.getDateDisplay(info.activeDateTime.Substring(0, 8)) + info.activeDateTime.Substring(8);
                                }
                                else {
                                    // An empty activeDateTime clears the field in this update
                                    // path, so a stale time is not left behind.
                                    yingsunset.activeDateTime = "";
                                }

                                // A triggerCondition of zero or below falls back to 1 before the
                                // display text is derived, so the display never reflects a
                                // non-positive value.
                                if (info.triggerCondition > 0) {
                                    yingsunset.triggerCondition = info.triggerCondition;
                                } else {
                                    yingsunset.triggerCondition = 1;
                                }
                                yingsunset.triggerConditionDisplay = GlobalFunctions.getTriggerConditionDisplay(yingsunset.triggerCondition);

                                // When traceFlag is "1", the stop-profit price, dot and order
                                // price are blanked whatever the response carried.
                                if (yingsunset.traceFlag == "1") {
                                    yingsunset.stopProfitPrice = "";
                                    yingsunset.stopProfitDot = "";
                                    yingsunset.stopProfitOrderPrice = 0;
                                }
                            }

                            // Status is set here again so that an entry that only adopted its
                            // yingsunNo also takes the response status.
                            yingsunset.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);


                            #region 更改议价成交的委托对应的条目
                            // The order spawned by this profit/loss entry carries the
                            // YINGSUN_ORDER_LOCALNO_START prefix plus the yingsunNo as its local
                            // number. When that order exists, the entry is updated from it.
                            string tmpLocal = GlobalConstants.YINGSUN_ORDER_LOCALNO_START + info.yingsunNo;
                            WeiTuoInfo dinfo = GlobalFunctions.getWeituoInfoByLocalNo(tmpLocal);
                            if (dinfo != null) {
                                updateYingsunSetInfoByWeituoInf(dinfo);
                            }

                            #endregion

                            //更改议价列表条目
                            if (GlobalFunctions.FormIsExist(1018)) {
                                // Invoke runs the delegate on the UI thread and blocks this thread
                                // until it returns.
                                main.Invoke(new Action(() => {
                                    FormSearchDayYingSunHold form = (FormSearchDayYingSunHold)GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_SEARCH_DAY_YINGSUN_HOLD);
                                    form.cbAutoSearch.Checked = false;
                                    form.cbAutoSearch.Checked = true;
                                }));
                            }

                            // Same toggle for the history list under form key 1043.
                            if (GlobalFunctions.FormIsExist(1043)) {
                                main.Invoke(new Action(() => {
                                    FormSearchDayYingSunHistory form = (FormSearchDayYingSunHistory)GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_SEARCH_YINGSUN_HISTORY);
                                    form.cbAutoSearch.Checked = false;
                                    form.cbAutoSearch.Checked = true;
                                }));
                            }
                        }
                        else {
                            //新建议价信息
                            ConditionOrderInfo ycondition = GlobalValues.conditionDataList.FirstOrDefault(x => x.yingsunNo == info.yingsunNo);
                            if (ycondition != null) {
                                //条件单已提交成功议价，生成议价条目
                                UseContract con = GlobalFunctions.getContractInfoFutures(ycondition.contractNo);
                                YingSunSetInfo ysinfo = new YingSunSetInfo();
                                ysinfo.buySale = ycondition.buySale;//买卖  
                                ysinfo.closeFlag = ycondition.closeFlag;//开平
                                ysinfo.contractName = ycondition.contractName;//合约名称  
                                ysinfo.contractNo = ycondition.contractNo;//合约号   
                                ysinfo.dataBackColor = ycondition.dataBackColor;
                                ysinfo.dataFontColor = ycondition.dataFontColor;
                                ysinfo.exchangeName = con.FName;//交易所名称   
                                ysinfo.exchangeNo = ycondition.exchangeNo;//交易所编号    
                                ysinfo.headerBackColor = ycondition.headerBackColor;
                                ysinfo.headerFontColor = ycondition.headerFontColor;
                                ysinfo.localNo = ycondition.localNo;//本地单号   
                                ysinfo.orderType = ycondition.orderType;//委托类型    
                                ysinfo.orderQuantity = ycondition.orderQuantity;//委托数量 
                                // Status is the one field converted from the response code,
                                // because the condition order carries no profit/loss status.
                                ysinfo.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);//触发状态  
                                ysinfo.stopLossDot = ycondition.stopLossDot;
                                ysinfo.stopLossOrderPrice = ycondition.stopLossOrderPrice;//止损委托价
                                ysinfo.stopLossPrice = ycondition.stopLossPrice;//止损价
                                ysinfo.stopProfitDot = ycondition.stopProfitDot;
                                ysinfo.stopProfitOrderPrice = ycondition.stopProfitOrderPrice;//止盈委托价
                                ysinfo.stopProfitPrice = ycondition.stopProfitPrice;//止盈价
                                ysinfo.triggerType = ycondition.triggerType;//触发方式
                                ysinfo.userId = ycondition.userId;//操作员 
                                ysinfo.validity = ycondition.isPermanent;//有效期    
                                ysinfo.yingsunNo = info.yingsunNo;
                                ysinfo.openPrice = info.openPrice;
                                ysinfo.tracePriceDiff = info.tracePriceDiff;
                                ysinfo.traceFlag = info.traceFlag;

                                //强制为日期格式
                                if (!GlobalFunctions.isNull(info.activeDateTime)) {
                                    // Unlike the update path, an empty activeDateTime leaves the
                                    // field at its default here instead of setting it to "".
                                    ysinfo.activeDateTime = GlobalFunctions.getDateDisplay(info.activeDateTime.Substring(0, 8)) + info.activeDateTime.Substring(8);
                                }


                                // Same non-positive fallback to 1 as in the update path.
                                if (info.triggerCondition > 0) {
                                    ysinfo.triggerCondition = info.triggerCondition;
                                } else {
                                    ysinfo.triggerCondition = 1;
                                }
                                ysinfo.triggerConditionDisplay = GlobalFunctions.getTriggerConditionDisplay(ysinfo.triggerCondition);


                                // Same stop-profit blanking as the update path, applied before the
                                // entry is handed to the UI thread.
                                if (ysinfo.traceFlag == "1") {
                                    ysinfo.stopProfitPrice = "";
                                    ysinfo.stopProfitDot = "";
                                    ysinfo.stopProfitOrderPrice = 0;
                                }
                                //添加议价列表条目
                                main.Invoke(new Action(() => {
                                    // The finished entry is passed to
                                    // ProcessAfterYingsunSelfDetailOrderAddSuccess on the UI
                                    // thread. This method does not add it to yingsunsetDataList
                                    // itself.
                                    ProcessAfterYingsunSelfDetailOrderAddSuccess(ysinfo);
                                }));
                            }
                            else {
                                //非条件单触发的议价
                                if (!GlobalFunctions.isNull(info.contractNo)) {
                                    UseContract con = GlobalFunctions.getContractInfoFutures(info.contractNo);
                                    YingSunSetInfo ysinfo = new YingSunSetInfo();
                                    // Here every coded field is converted from the response. The
                                    // condition-order path copies values that are already
                                    // converted.
                                    ysinfo.buySale = GlobalFunctions.getBuySaleByCode(info.buySale);//买卖  
                                    ysinfo.closeFlag = GlobalFunctions.getCloseFlagByCd(info.closeFlag);//开平
                                    ysinfo.contractName = con.ContractFName;//合约名称  
                                    ysinfo.contractNo = info.contractNo;//合约号   
                                    ysinfo.exchangeName = con.FName;//交易所名称   
                                    ysinfo.exchangeNo = info.exchangeNo;//交易所编号    
                                    ysinfo.localNo = info.localNo;//本地单号   
                                    ysinfo.orderType = GlobalFunctions.getOrderTypeByCd(info.orderType);//委托类型    
                                    ysinfo.orderQuantity = info.orderQuantity;//委托数量 
                                    ysinfo.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);//触发状态  
                                    ysinfo.stopLossDot = info.stopLossDot;
                                    ysinfo.stopLossOrderPrice = info.stopLossOrderPrice;//止损委托价
                                    // stopLossPrice is copied as received, without the
                                    // getFormatMoney formatting used in the update path.
                                    ysinfo.stopLossPrice = info.stopLossPrice;//止损价
                                    ysinfo.stopProfitDot = info.stopProfitDot;
                                    ysinfo.stopProfitOrderPrice = info.stopProfitOrderPrice;//止盈委托价
                                    ysinfo.stopProfitPrice = info.stopProfitPrice;//止盈价
                                    ysinfo.triggerType = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(info.triggerType);//触发方式
                                    ysinfo.userId = info.userId;//操作员 
                                    ysinfo.validity = GlobalFunctions.getValidityByCode(info.isPermanent);//有效期    
                                    ysinfo.yingsunNo = info.yingsunNo;
                                    ysinfo.openPrice = info.openPrice;
                                    ysinfo.tracePriceDiff = info.tracePriceDiff;
                                    ysinfo.traceFlag = info.traceFlag;

                                    //强制为日期格式
                                    if (!GlobalFunctions.isNull(info.activeDateTime)) {
                                        ysinfo.activeDateTime = GlobalFunctions.getDateDisplay(info.activeDateTime.Substring(0, 8)) + info.activeDateTime.Substring(8);
                                    }

                                    // Same triggerCondition fallback and stop-profit blanking as
                                    // the other two paths, so all three produce entries in the
                                    // same shape.
                                    if (info.triggerCondition > 0) {
                                        ysinfo.triggerCondition = info.triggerCondition;
                                    } else {
                                        ysinfo.triggerCondition = 1;
                                    }
                                    ysinfo.triggerConditionDisplay = GlobalFunctions.getTriggerConditionDisplay(ysinfo.triggerCondition);

                                    if (ysinfo.traceFlag == "1") {
                                        ysinfo.stopProfitPrice = "";
                                        ysinfo.stopProfitDot = "";
                                        ysinfo.stopProfitOrderPrice = 0;
                                    }
                                    //添加议价列表条目
                                    main.Invoke(new Action(() => {
                                        // Handed to the same UI-thread routine as entries built
                                        // from condition orders.
                                        ProcessAfterYingsunSelfDetailOrderAddSuccess(ysinfo);
                                    }));
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        //议价删除消息处理
        public void delYingSunData(NetInfo obj) {
            try {
                // The delete response is parsed from obj.infoT the same way as the update
                // response.
                YingSunDelResponseInfo info = new YingSunDelResponseInfo();
                info.MyReadString(obj.infoT);
                if (info != null) {
                    // Lookup is only by yingsunNo, with no localNo fallback. A delete for an entry
                    // that never received its server number is ignored.
                    YingSunSetInfo yingsunset = GlobalValues.yingsunsetDataList.FirstOrDefault(x => x.yingsunNo == info.yingsunNo);
                    if (yingsunset != null) {
                        // Only the status changes; the entry itself stays in yingsunsetDataList.
                        yingsunset.status = GlobalFunctions.getYingSunSetStatusNameByCode(info.status);
                        // The day-hold form is refreshed directly through refreshYingSunSetData
                        // instead of toggling its auto-search box.
                        if (GlobalFunctions.FormIsExist(1018)) {
                            main.Invoke(new Action(() => {
                                FormSearchDayYingSunHold form = (FormSearchDayYingSunHold)GlobalFunctions.getFormByFormKey(GlobalConstants.FORM_SEARCH_DAY_YINGSUN_HOLD);
                                //更改议价列表条目
                                form.refreshYingSunSetData();
                            }));
                        }
                    }
                }
            }

            catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Called with the system code of each futures cancel response. It does anything only while
        /// waitEndCancelFlag is set. Each response removes its matching pending auto-cancel. When
        /// none remain, the first held order is re-read, adjusted and resent, and the wait state is
        /// then cleared.
        /// </summary>
        private void resetAutoCancelList(String systemNo, String code) {
            try {
                if (GlobalValues.waitEndCancelFlag) {
                    WeiTuoInfo autoCancelInfo = null;
                    // The lookup and the removal each take a lock on autoCancelList.
                    lock (GlobalValues.autoCancelList) {
                        autoCancelInfo = GlobalValues.autoCancelList.FirstOrDefault(x => systemNo == x.systemNo);
                    }
                    if (autoCancelInfo != null) {
                        lock (GlobalValues.autoCancelList) {
                            GlobalValues.autoCancelList.Remove(autoCancelInfo);
                        }
                        // The held order is released only after the last outstanding auto-cancel
                        // has returned. Only the first waiting message is resent; the clear
                        // further down discards any others.
                        if ((GlobalValues.autoCancelList.Count == 0) && (GlobalValues.waitEndCancelOrderList.Count > 0)) {
                            NetInfo tmpInfo = GlobalValues.waitEndCancelOrderList[0];
                            OrderInfo tmpOrderInfo = new OrderInfo();
                            tmpOrderInfo.MyReadString(tmpInfo.infoT);
                            // The stock info supplies the exchange for the hold queries and the
                            // product type for the option check.
                            StockInfoFutures sinfo = GlobalFunctions.getStockInfoFutures(tmpOrderInfo.code);

                            //重设手数
                            int kcNum = 0;
                            int pcNum = 0;
                            // The out parameters come back in the order pcNum, kcNum.
                            GlobalFunctions.calContractHoldNumberFutures(sinfo.jiaoyisuo, tmpOrderInfo.code, out pcNum, out kcNum);

                            // The two hold sides are netted. For example, kc 5 and pc 2 become kc
                            // 3 and pc 0. Equal counts take the else branch and both become 0.
                            if (kcNum > pcNum) {
                                kcNum = kcNum - pcNum;
                                pcNum = 0;
                            }
                            else {
                                pcNum = pcNum - kcNum;
                                kcNum = 0;
                            }

                            int dmpcNum = 0;
                            int dmkcNum = 0;
                            // The queued (pending) counts come back in the order dmkcNum, dmpcNum.
                            // They hold quantities already committed by unfilled orders.
                            GlobalFunctions.calContractPaiDuiNumberFutures(sinfo.jiaoyisuo, sinfo.code, out dmkcNum, out dmpcNum);

                            int selfCanUseNumber = 0;
                            int betterCanUseNumber = 0;
                            // For side "1", a positive net kc hold turns the order into a close,
                            // and the closable amount is the net hold minus what is already
                            // queued. For example, net 3 with 1 queued gives 2. With no kc hold
                            // the order stays an open.
                            if (tmpOrderInfo.buySale == "1") {
                                selfCanUseNumber = dmkcNum;
                                if (kcNum > 0) {
                                    //开购平买
                                    tmpOrderInfo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                                    betterCanUseNumber = kcNum - dmkcNum;
                                }
                                else {
                                    //买开
                                    tmpOrderInfo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                                }
                            }
                            else {
                                // Side "2" mirrors this with the pc hold and the pc queued count.
                                selfCanUseNumber = dmpcNum;
                                if (pcNum > 0) {
                                    //开沽平卖
                                    tmpOrderInfo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                                    betterCanUseNumber = pcNum - dmpcNum;
                                }
                                else {
                                    //卖开
                                    tmpOrderInfo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                                }
                            }

                            // Quantity is capped only when closable room is positive. For example,
                            // an order of 5 with room 2 becomes "2". With room 0 or below the
                            // quantity is kept even though addReduce may already be set to close.
                            if (betterCanUseNumber > 0) {
                                if (GlobalFunctions.PaseInt(tmpOrderInfo.orderNumber) > betterCanUseNumber) {
                                    tmpOrderInfo.orderNumber = betterCanUseNumber.ToString();
                                }
                            }

                            // The adjusted order is serialised back into the held NetInfo, so the
                            // resubmitted message carries the new open/close flag and quantity.
                            tmpInfo.infoT = tmpOrderInfo.MyToString();

                            //判断是否是卖开 未开通权限 需要权限
                            if (tmpOrderInfo.buySale == "2" && !GlobalValues.canSellOptionFlag) {
                                if (sinfo.productType.Equals("O") || sinfo.productType.Equals("期权")) {
                                    //提示需要开通卖开的权限
                                    main.Invoke(new Action(() => {
                                        FormApplyForPermissionTVSH form = new FormApplyForPermissionTVSH();
                                        form.ShowDialog(main);
                                    }));

                                }
                            }

                            // InfoType 1055 marks the message as a resubmission for
                            // EvokeTradeThread, which runs on the UI thread.
                            InfoData data = new InfoData();
                            data.Info = tmpInfo;
                            data.InfoType = 1055;//重报
                            main.Invoke(new Action(() => {
                                main.EvokeTradeThread(data);
                            }));

                            // Clearing the held list and waitEndCancelFlag ends the wait state, so
                            // later cancel responses return at the flag check.
                            lock (GlobalValues.waitEndCancelOrderList) {
                                GlobalValues.waitEndCancelOrderList.Clear();
                            }
                            GlobalValues.waitEndCancelFlag = false;
                            GlobalFunctions.logOperation("自动撤单复位！");
                        }
                    }
                }
            }

            catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }

        //接受回报消息处理
        public void doReceivedResponseInfoCancel(NetInfo obj) {
            try {
                // Responses whose command code is CANCEL are ignored. Only other cancel
                // notifications change state.
                if (obj.code.Equals(CommandCode.CANCEL)) {
                    //正常的撤单返回 丢弃
                    return;
                }

                CancelResponseInfo cro = new CancelResponseInfo();
                cro.MyReadString(obj.infoT);

                //自动撤单等待列表复位操作
                resetAutoCancelList(obj.systemCode, cro.code);

                #region 查找对应委托 并设置撤单成功

                // The order key is the exchange code, the split character and the system number.
                // An unknown order ends processing here.
                WeiTuoInfo dinfo = GlobalFunctions.getWeituoInfoBySystemNo(
                   obj.exchangeCode + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + cro.systemNo);
                if (dinfo == null) {
                    return;
                }

                #region 更新全部撤单条目
                // During cancel-all, each response marks its order as done. When no order is left
                // unmarked and form 1007 exists, the flag is cleared and LiquidationAll runs after
                // a one-second sleep on the UI thread. If form 1007 is closed, the flag stays set.
                if (GlobalValues.CancelAllFlag) {
                    lock (GlobalValues.CancelOrderDic) {
                        if (GlobalValues.CancelOrderDic.ContainsKey(dinfo))
                            GlobalValues.CancelOrderDic[dinfo] = true;
                        int count = GlobalValues.CancelOrderDic.Count(x => !x.Value);
                        if (count == 0) {
                            if (GlobalFunctions.FormIsExist(1007)) {
                                GlobalValues.CancelAllFlag = false;
                                main.Invoke(new Action(() => {
                                    Thread.Sleep(1000);
                                    (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).LiquidationAll();
                                }));
                            }
                        }
                    }
                }
                #endregion

                //撤单澳门会出现成交量和委托量相同的情况，此时如果修改为撤单则数量不匹配
                if (!GlobalFunctions.isNull(cro.filledNumber) && cro.filledNumber == dinfo.tradeNumber) {
                    return;
                }
                //发送成功  正在撤单
                dinfo.chedanUser = cro.userId;
                dinfo.chedanTime = cro.cancelTime;
                dinfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;


                // Orders spawned by a profit/loss entry carry the prefixed local code. The
                // cancelled quantity is the ordered amount minus the filled amount; for example,
                // 10 ordered and 4 filled gives "6". Status code "3" is then applied.
                if (obj.localSystemCode.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START)) {
                    //更改议价列表
                    YingSunSetInfo ysinfo = null;
                    lock (GlobalValues.yingsunsetDataList) {
                        ysinfo = GlobalValues.yingsunsetDataList.FirstOrDefault(x => x.localNo == obj.localSystemCode);
                    }
                    if (ysinfo != null) {
                        ysinfo.canceledQuantity = (GlobalFunctions.PaseInt(dinfo.tradeNumber) - GlobalFunctions.PaseInt(dinfo.okNumber)).ToString();
                        ysinfo.status = GlobalFunctions.getYingSunSetStatusNameByCode("3");
                    }
                }
                //发送中 已撤单 已排队 已报过次数则废弃此消息
                if (dinfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) || dinfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN)) {
                    //已经撤单过了 丢弃
                    return;
                }

                // A queued order becomes fully cancelled and a partly filled one becomes
                // cancel-remainder. Any other status returns without changing the order, so none
                // of the follow-ups below run.
                if (dinfo.status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI)) {
                    dinfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (dinfo.status.Equals(GlobalConstants.TRADE_STATUS_BUFEN)) {
                    dinfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                else {
                    return;
                }

                // The cell font colour is recomputed from the new status so the grid shows the
                // change.
                dinfo.cellFontColor = getStatusColor(dinfo.status);

                #region 追单的问题

                // A chase order has its pending flag cleared and its ordered flag set before the
                // server places the follow-up, so the same order is not treated as a fresh chase
                // again.
                if (dinfo.isZhuiDan) {
                    //监听是否是追单，
                    dinfo.isZhuiDan = false;
                    dinfo.isZhuiDanOrdered = true;//只要追单 这里就是true
                    server.BeiDongZhuiDanInnerCanceledOrder(dinfo);
                }

                #endregion

                #region 主动平仓

                // Only one of these branches runs, in this priority. Active close goes first; an
                // order linked to an active-close order is only flagged as handled; an automatic
                // cancel-and-reorder is resubmitted.
                if (dinfo.isPingZhuDong) {
                    server.PingCangZhuDong(dinfo);
                } else if (dinfo.zhudongWeituoInfo != null) {
                    dinfo.BeiDongDealedFlag = true;
                } else if (dinfo.isAutoZhudongCancelAndReorder) {
                    //重新下单 
                    server.ReorderZhuDong(dinfo);
                }

                #endregion

                #region 条件单主动追价
                // The timer-driven price chase is checked independently of the close branches
                // above, so both can run for one order.
                if (dinfo.isAutoTimerZhuiJia) {
                    dinfo.isZhuiJia = false;
                    dinfo.isZhuiJiaOrdered = true;//只要追价 就是true
                    server.BeiDongZhuiJiaInnerCanceledOrder(dinfo);
                }

                #endregion

                // Domestic futures contracts use the inner pending-order update. All others use
                // the general one.
                if (GlobalFunctions.isInnerFuturesContract(dinfo.jiaoyisuo_code)) {
                    updateGuaDanDataInnerByWeituoInfo(dinfo);
                }
                else {
                    updateGuaDanDataByWeituoInfo(dinfo);
                }

                #endregion

            }

            catch (Exception e) {
                GlobalFunctions.logException(e);
            }

        }

        /// <summary>
        /// Same flow for Hong Kong stock cancellations, but with no auto-cancel reset, no
        /// profit/loss entry update and no chase or close follow-ups.
        /// </summary>
        public void doReceivedResponseInfoCancelStockHK(NetInfo obj) {
            try {
                if (obj.code.Equals(CommandCode.CANCEL)) {
                    //正常的撤单返回 丢弃
                    return;
                }
                CancelResponseInfo tmpCancel = new CancelResponseInfo();
                tmpCancel.MyReadString(obj.infoT);

                //更改查询委托条目
                WeiTuoInfo dinfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + tmpCancel.systemNo);
                if (dinfo == null) {
                    return;
                }

                #region 更新全部撤单条目
                // Cancel-all tracking is identical to the futures handler, including the
                // one-second sleep on the UI thread before LiquidationAll.
                if (GlobalValues.CancelAllFlag) {
                    lock (GlobalValues.CancelOrderDic) {
                        if (GlobalValues.CancelOrderDic.ContainsKey(dinfo))
                            GlobalValues.CancelOrderDic[dinfo] = true;
                        int count = GlobalValues.CancelOrderDic.Count(x => !x.Value);
                        if (count == 0) {
                            if (GlobalFunctions.FormIsExist(1007)) {
                                GlobalValues.CancelAllFlag = false;
                                main.Invoke(new Action(() => {
                                    Thread.Sleep(1000);
                                    (GlobalFunctions.getFormByFormKey(1007) as FormSearchHold).LiquidationAll();
                                }));
                            }
                        }
                    }
                }
                #endregion

                //撤单澳门会出现成交量和委托量相同的情况，此时如果修改为撤单则数量不匹配
                if (!GlobalFunctions.isNull(tmpCancel.filledNumber) && tmpCancel.filledNumber == dinfo.tradeNumber) {
                    return;
                }
                //发送成功  正在撤单
                dinfo.chedanUser = tmpCancel.userId;
                dinfo.chedanTime = tmpCancel.cancelTime;
                dinfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;

                //发送中 已撤单 已排队 已报过次数则废弃此消息
                if (dinfo.status == GlobalConstants.TRADE_STATUS_YICHEDAN || dinfo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN) {
                    //已经撤单过了 丢弃
                    return;
                }

                // Unlike the futures handler, an order that is still awaiting send (DAISONGCHU)
                // can also move to fully cancelled here.
                if (dinfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || dinfo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU) {
                    dinfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (dinfo.status == GlobalConstants.TRADE_STATUS_BUFEN) {
                    dinfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                else {
                    return;
                }

                dinfo.cellFontColor = getStatusColor(dinfo.status);
                // The Hong Kong stock pending-order view is updated from the changed order after
                // its colour is set.
                updateGuaDanDataByWeituoInfoStockHK(dinfo);
            }

            catch (Exception e) {
                GlobalFunctions.logException(e);
            }
        }
    }
}
