/*
 * Handles server replies that confirm an order was modified or cancelled, with one handler per
 * market family. Each handler parses the reply's infoT text into an OrderResponseInfo or a
 * CancelResponseInfo. It then finds the locally held WeiTuoInfo under a key made of an exchange
 * code, ExchangeAndContract_SplitChar and an order or system number, and updates that shared
 * record in place before refreshing the matching pending-order table through an updateGuaDanData
 * method. Modify handlers set canModifyFlag again and may show a notice on the main form's thread.
 * Cancel handlers also tick off entries in the shared CancelOrderDic during a cancel-all run and
 * start liquidation once none is left unticked. Every handler catches and logs its own exceptions,
 * so a failure part way through keeps the field updates already made and is not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib.Bean;
using BaseLib;
using CommonClassLib;
using System.Windows.Forms;
using System.Threading;
using VelnoVik;
using VelnoVik.search;

namespace IxviVel
{
    /// <summary>
    /// 着力处理前置信息逻辑
    /// </summary>
    public partial class FrontServerLogic
    {
        /// <summary>
        /// 改单通知
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoModify(NetInfo obj)
        {
            // Everything below runs inside this try, so a parse or lookup failure is only logged
            // at the catch and the caller never sees it.
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                // MyReadString fills the reply fields from the raw infoT payload; every later step
                // reads from info, not from obj.
                info.MyReadString(obj.infoT);
                // The contract is found by code and exchange together, and only its money decimal
                // count is used here, to format the new order and trigger prices.
                UseContract contractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(info.code, info.exchangeCode);
                int moneyDotLength = 0;
                moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfo);
                // The key is the reply's exchange code, the split character and the order number
                // joined, so an order is matched only when both exchange and order number agree.
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByOrderNo(
                                        info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                // A reply for an order that is not held locally is dropped without any update or
                // notice.
                if (weituoInfo != null)
                {
                    if (ModifyOrderReceived != null)
                    {
                        // The event is raised before any field is overwritten, so subscribers
                        // receive the order still holding its old quantity and prices next to the
                        // reply that carries the new ones.
                        ModifyOrderReceived(weituoInfo, info);
                    }
                    // After a successful modify, the order's quantity becomes the quantity echoed
                    // back in the reply.
                    weituoInfo.tradeNumber = info.orderNumber;
                    // For priceType "2" or "4" the stored tradePrice is left as it was and the
                    // reply's orderPrice is ignored.
                    if (weituoInfo.priceType != "2"
                        && weituoInfo.priceType != "4")
                    {
                        weituoInfo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, moneyDotLength);
                    }
                    // Only stop-limit and stop-market orders carry a trigger price, so only they
                    // take the reply's trigger price.
                    if (weituoInfo.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT
                        || weituoInfo.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPMARKET)
                    {
                        weituoInfo.triggerPrice = GlobalFunctions.getFormatMoney(info.triggerPrice, moneyDotLength);
                    }
                    weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;

                    //止盈止损价格调整
                    if (!GlobalFunctions.isNull(weituoInfo.strategyId) && weituoInfo.strategyWeituoInfo != null)
                    {
                        // A strategy order, which has both a strategyId and a linked
                        // strategyWeituoInfo, gets its take-profit and stop-loss adjusted here,
                        // after price and quantity were updated, so the adjustment works from the
                        // new values.
                        main.strategyTriggerLogic.doAfterModifySuccess(weituoInfo);
                    }
                    
                    //添加挂单表
                    if (GlobalFunctions.isInnerFuturesContract(weituoInfo.jiaoyisuo_code))
                    {
                        // The pending-order table is chosen by exchange: inner futures use the
                        // inner table with "insert", IsFuturesCNOut exchanges use the INE variant,
                        // and everything else uses the general table.
                        updateGuaDanDataInnerByWeituoInfo(weituoInfo, "insert");
                    }
                    else if (ExchangeCode.IsFuturesCNOut(weituoInfo.jiaoyisuo_code))
                    {
                        updateGuaDanDataINEByWeituoInfo(weituoInfo);
                    }
                    else
                    {
                        updateGuaDanDataByWeituoInfo(weituoInfo, "insert");
                    }
                    // This is set only after the table refresh, so the order is offered for
                    // another modification only once its row shows the confirmed values.
                    weituoInfo.canModifyFlag = true;
                    
                    WeiTuoInfo matchWeituo = weituoInfo;

                    //做市单改单跟踪
                    if (matchWeituo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                    {
                        var arrStra = matchWeituo.strategyId.Split('~');
                        if (arrStra.Length == 2)
                        {
                            var maker = ValneNia.CommonFunction.GetMaker(arrStra[1]);
                            if (maker != null)
                            {
                                //检查是否有已申报，等待改单的
                                WeiTuoInfo waitModifyWeituo = null;
                                // The lock makes finding, removing and clearing the queued entry
                                // one step for any code that locks the same list.
                                lock (GlobalValues.listWaitModifyResponseFutureOrder)
                                {
                                    // Only the first queued entry with the same orderNo is
                                    // considered.
                                    waitModifyWeituo = GlobalValues.listWaitModifyResponseFutureOrder.FirstOrDefault(p => p.orderNo == matchWeituo.orderNo);
                                    if (waitModifyWeituo != null)
                                    {
                                        // An entry with no queued price has nothing left to send,
                                        // so it is taken out of the list.
                                        if (string.IsNullOrEmpty(waitModifyWeituo.marketMakerModifyPrice))
                                        {
                                            //没有传值，清除
                                            GlobalValues.listWaitModifyResponseFutureOrder.Remove(waitModifyWeituo);
                                        }
                                        else
                                        {
                                            //有等待改单的，那么获取最新参数改单
                                            lock (waitModifyWeituo)
                                            {
                                                // A queued modification is sent now that the
                                                // previous one is confirmed, but only when the maker
                                                // form exists and the queued volume parses above
                                                // zero. If either test fails, nothing is sent and
                                                // the values are simply cleared below.
                                                if (ValneNia.FormMakerMain.Instance != null
                                                    && GlobalFunctions.PaseInt(waitModifyWeituo.marketMakerModifyVol) > 0 &&
                                                    !ValneNia.FormMakerMain.Instance.trigger.modifyOrderByNewPriceAndVol(matchWeituo, waitModifyWeituo.marketMakerModifyPrice, waitModifyWeituo.marketMakerModifyVol, maker))
                                                {
                                                    // If sending the queued modification fails, the
                                                    // maker is flagged with hasDataException and the
                                                    // method returns at once, which also skips the
                                                    // optional notice below.
                                                    GlobalFunctions.logOperation("个股期货买改单失败，不再触发！code=" + maker.FutureDetail.code);
                                                    maker.hasDataException = true;
                                                    waitModifyWeituo.marketMakerModifyPrice = ""; waitModifyWeituo.marketMakerModifyVol = "";
                                                    return;
                                                }
                                                // The entry stays in the list with empty values, so
                                                // the next confirmed modify for this order finds no
                                                // queued price and removes it.
                                                waitModifyWeituo.marketMakerModifyPrice = ""; waitModifyWeituo.marketMakerModifyVol = "";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The popup appears only when the user setting common_notice_modifyedwin_flag
                    // in section "common" equals "1".
                    if (GlobalFunctions.getIniValueFromDic("common",
                        "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig)
                        == "1")
                    {
                        // Invoke runs the message box on the main form's UI thread and waits for
                        // it, so this handler does not continue until the user closes the box.
                        main.Invoke(new Action(() =>
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009"), GlobalFunctions.getTxtByKey("Msg_Title_200001"));
                            }));
                    }

                    if (weituoInfo.excelOrderFlag)
                    {
                        // For orders placed from a spreadsheet, the reply fields are joined with
                        // "@" in this order: command, system number, order number, exchange, code,
                        // buy/sell, quantity, price, reply date and reply time.
                        string returnMsg = CommandCode.MODIFY
                                        + "@" + weituoInfo.systemNo
                                        + "@" + weituoInfo.orderNo
                                        + "@" + weituoInfo.jiaoyisuo_code
                                        + "@" + weituoInfo.code
                                        + "@" + GlobalFunctions.getBuySaleByName(weituoInfo.buySale)
                                        + "@" + weituoInfo.tradeNumber
                                        + "@" + weituoInfo.tradePrice
                                        + "@" + info.orderDate
                                        + "@" + info.orderTime;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so fields already changed on weituoInfo
                // before the failure stay changed.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Stock modify confirmation. Unlike the futures handler it raises no event, always
        /// overwrites tradePrice, ignores trigger prices, strategies and market makers, and
        /// recomputes status from the reply.
        /// </summary>
        public void doReceivedResponseInfoModifyStockHK(NetInfo obj)
        {
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockHK(info.code);
                int moneyDotLength = 0;
                // When the contract is not found, prices are formatted with zero decimals instead
                // of failing.
                if (contractInfo != null)
                {
                    moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                }
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByOrderNo(
                                        info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                if (weituoInfo != null)
                {
                    weituoInfo.tradeNumber = info.orderNumber;
                    weituoInfo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, moneyDotLength);
                    weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    // orderState "8" sets TRADE_STATUS_DAISONGCHU and "9" sets
                    // TRADE_STATUS_DAIGENGGAI. Any other state falls back to the filled count:
                    // okNumber "300" gives TRADE_STATUS_BUFEN, and "0" gives
                    // TRADE_STATUS_YIPAIDUI.
                    if (info.orderState == "8")
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                    }
                    else if (info.orderState == "9")
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                    }
                    else
                    {
                        if (GlobalFunctions.PaseInt(weituoInfo.okNumber) > 0)
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                        }
                        else
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        }
                    }
                    // The row is refreshed after status is set, so the table shows the recomputed
                    // status.
                    updateGuaDanDataByWeituoInfoStockHK(weituoInfo, "insert");
                    // Setting the flag after the refresh lets the order be modified again only
                    // once its row is current.
                    weituoInfo.canModifyFlag = true;
                    // Same optional popup as the futures handler, controlled by the same setting
                    // and waiting on the UI thread in the same way.
                    if (GlobalFunctions.getIniValueFromDic("common",
                        "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig)
                        == "1")
                    {
                        main.Invoke(new Action(() =>
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009"), GlobalFunctions.getTxtByKey("Msg_Title_200001"));
                            }));
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; a partly updated order is left as it is.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same flow as the handler above, but with its own contract lookup and pending-order
        /// table.
        /// </summary>
        public void doReceivedResponseInfoModifyStockAM(NetInfo obj)
        {
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);
                // The contract is still read as ContractStockHK, and only its decimal count is
                // used.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockAM(info.code);
                int moneyDotLength = 0;
                if (contractInfo != null)
                {
                    moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                }
                // The lookup key here is built from obj.exchangeCode, the envelope's exchange
                // code, while the other modify handlers use info.exchangeCode from the parsed
                // reply.
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByOrderNo(
                                        obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                if (weituoInfo != null)
                {
                    weituoInfo.tradeNumber = info.orderNumber;
                    weituoInfo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, moneyDotLength);
                    weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    // The same mapping applies: "8" and "9" set fixed statuses, and any other
                    // state chooses between TRADE_STATUS_BUFEN and TRADE_STATUS_YIPAIDUI by
                    // whether okNumber is above zero.
                    if (info.orderState == "8")
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                    }
                    else if (info.orderState == "9")
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                    }
                    else
                    {
                        if (GlobalFunctions.PaseInt(weituoInfo.okNumber) > 0)
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                        }
                        else
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        }
                    }
                    // The row is refreshed with the updated price, quantity and status.
                    updateGuaDanDataByWeituoInfoStockAM(weituoInfo, "insert");
                    weituoInfo.canModifyFlag = true;
                    if (GlobalFunctions.getIniValueFromDic("common",
                        "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig)
                        == "1")
                    {
                        main.Invoke(new Action(() =>
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009"), GlobalFunctions.getTxtByKey("Msg_Title_200001"));
                            }));
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same flow as the other stock modify handlers, with its own contract lookup and
        /// pending-order table.
        /// </summary>
        public void doReceivedResponseInfoModifyStockKRX(NetInfo obj)
        {
            try
            {
                OrderResponseInfo info = new OrderResponseInfo();
                info.MyReadString(obj.infoT);
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockKRX(info.code);
                int moneyDotLength = 0;
                if (contractInfo != null)
                {
                    moneyDotLength = GlobalFunctions.getMoneyDotLength(contractInfo, 0);
                }
                // The key uses the parsed reply's exchange code and order number.
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByOrderNo(
                                        info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                if (weituoInfo != null)
                {
                    weituoInfo.tradeNumber = info.orderNumber;
                    weituoInfo.tradePrice = GlobalFunctions.getFormatMoney(info.orderPrice, moneyDotLength);
                    weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    // The status mapping is the same as in the other stock modify handlers.
                    if (info.orderState == "8")
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAISONGCHU;
                    }
                    else if (info.orderState == "9")
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAIGENGGAI;
                    }
                    else
                    {
                        if (GlobalFunctions.PaseInt(weituoInfo.okNumber) > 0)
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                        }
                        else
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        }
                    }
                    // The refreshed row reflects the status chosen just above.
                    updateGuaDanDataByWeituoInfoStockKRX(weituoInfo, "insert");
                    weituoInfo.canModifyFlag = true;
                    if (GlobalFunctions.getIniValueFromDic("common",
                        "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig)
                        == "1")
                    {
                        main.Invoke(new Action(() =>
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009"), GlobalFunctions.getTxtByKey("Msg_Title_200001"));
                            }));
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 撤单成功
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoCancelSpot(NetInfo obj)
        {
            try
            {
                // Replies whose command code equals CANCEL are dropped here, so only replies
                // carrying another code go on to be processed.
                if (obj.code.Equals(CommandCode.CANCEL))
                {
                    return;
                }
                CancelResponseInfo info = new CancelResponseInfo();
                info.MyReadString(obj.infoT);

                // The order is found by exchange code plus the reply's system number.
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(
                                    obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);

                if (weituoInfo == null)
                {
                    return;
                }

                // During a cancel-all run, each confirmed order is ticked in CancelOrderDic.
                // Orders not already in the dictionary are not added.
                if (GlobalValues.CancelAllFlag)
                {
                    lock (GlobalValues.CancelOrderDic)
                    {
                        if (GlobalValues.CancelOrderDic.ContainsKey(weituoInfo))
                        {
                            GlobalValues.CancelOrderDic[weituoInfo] = true;
                        }

                        // When no entry is still false, for example after the third of three
                        // tracked orders is confirmed, liquidation starts. An empty dictionary
                        // passes this test too.
                        if (GlobalValues.CancelOrderDic.Count(x => x.Value == false) == 0)
                        {
                            if (GlobalFunctions.FormIsExist(1007))
                            {
                                // The flag is cleared before liquidation is queued, so later
                                // cancel replies skip this block and cannot start liquidation a
                                // second time. If form 1007 is not open, the flag stays set.
                                GlobalValues.CancelAllFlag = false;
                                // The pause and LiquidationAll on the FormSearchHold registered
                                // under key 1007 both run on the main form's thread through
                                // Invoke.
                                main.Invoke(new Action(() =>
                                {
                                    Thread.Sleep(1000);
                                    ((FormSearchHold)(GlobalFunctions.getFormByFormKey(1007))).LiquidationAll();
                                }));

                            }
                        }
                    }
                }
                
                // This bookkeeping runs before this check, so a reply whose filled count equals
                // the order quantity, for example "10" and "10", still counts toward cancel-all
                // but otherwise leaves the order untouched.
                if (!GlobalFunctions.isNull(info.filledNumber) && info.filledNumber == weituoInfo.tradeNumber)
                {
                    return;
                }

                // The canceller and cancel time are written before the status check, so they
                // change even when the method then returns without a status change.
                weituoInfo.chedanUser = info.userId;
                weituoInfo.chedanTime = info.cancelTime;
                weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                // An order already in either cancelled status keeps that status, and its row is
                // not refreshed again.
                if (weituoInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN)
                    || weituoInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                {
                    return;
                }
                else if (weituoInfo.status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI))
                {
                    // A queued order with nothing filled becomes TRADE_STATUS_YICHEDAN, while a
                    // partly filled order becomes TRADE_STATUS_YICHEYUDAN below.
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (weituoInfo.status.Equals(GlobalConstants.TRADE_STATUS_BUFEN))
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                else
                {
                    // Any other status is left unchanged, and neither the colour nor the table is
                    // updated.
                    return;
                }
                // The colour is recomputed from the new status before the row is written, so the
                // table shows the matching colour.
                weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);
                //添加挂单表
                updateGuaDanDataByWeituoInfoSpotGold(weituoInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same flow as the handler above, plus handling of a reply whose errorCode is "A".
        /// </summary>
        public void doReceivedResponseInfoCancelStockAM(NetInfo obj)
        {
            try
            {
                // As in the other cancel handlers, replies coded CANCEL are ignored.
                if (obj.code.Equals(CommandCode.CANCEL))
                {
                    return;
                }
                CancelResponseInfo info = new CancelResponseInfo();
                info.MyReadString(obj.infoT);

                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(
                                    obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);

                if (weituoInfo == null)
                {
                    return;
                }

                // This is the same cancel-all bookkeeping as in the other cancel handlers: tick
                // this order, and liquidate through form 1007 once nothing is left unticked.
                if (GlobalValues.CancelAllFlag)
                {
                    lock (GlobalValues.CancelOrderDic)
                    {
                        if (GlobalValues.CancelOrderDic.ContainsKey(weituoInfo))
                        {
                            GlobalValues.CancelOrderDic[weituoInfo] = true;
                        }

                        if (GlobalValues.CancelOrderDic.Count(x => x.Value == false) == 0)
                        {
                            if (GlobalFunctions.FormIsExist(1007))
                            {
                                GlobalValues.CancelAllFlag = false;
                                main.Invoke(new Action(() =>
                                {
                                    Thread.Sleep(1000);
                                    ((FormSearchHold)(GlobalFunctions.getFormByFormKey(1007))).LiquidationAll();
                                }));

                            }
                        }
                    }
                }
                // A fully filled order, where the filled count equals the quantity, is left as it
                // is.
                if (!GlobalFunctions.isNull(info.filledNumber) && info.filledNumber == weituoInfo.tradeNumber)
                {
                    return;
                }

                // These fields are recorded even when the status checks below then return.
                weituoInfo.chedanUser = info.userId;
                weituoInfo.chedanTime = info.cancelTime;
                weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                // An order waiting for its cancel takes its final status from the next reply.
                if (weituoInfo.status == GlobalConstants.TRADE_STATUS_YICHEDAN
                    || weituoInfo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                    return;
                }

                // An "A" reply puts the order into TRADE_STATUS_DAICHEDAN whatever its current
                // status is, and also writes that constant into responseInfo, replacing the
                // cancel-success value set just above.
                if (info.errorCode == "A")
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                    weituoInfo.responseInfo = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                }
                else if (weituoInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (weituoInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                //单据状态看不出是部分成交了剩余量已撤单还是剩余量等待撤单状态
                else if (weituoInfo.status == GlobalConstants.TRADE_STATUS_DAICHEDAN)
                {
                    if (info.errorCode == "A")
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                        weituoInfo.responseInfo = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                    }
                    else
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                    }
                }
                else
                {
                    // Statuses not listed here are left as they are, and no row refresh happens.
                    return;
                }
                // The colour follows whichever status was set by the branches above.
                weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);
                //添加挂单表
                updateGuaDanDataByWeituoInfoStockAM(weituoInfo, "insert");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same flow as the previous cancel handler, writing to its own pending-order table.
        /// </summary>
        public void doReceivedResponseInfoCancelStockKRX(NetInfo obj)
        {
            try
            {
                if (obj.code.Equals(CommandCode.CANCEL))
                {
                    return;
                }
                CancelResponseInfo info = new CancelResponseInfo();
                info.MyReadString(obj.infoT);

                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(
                                    obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);

                if (weituoInfo == null)
                {
                    return;
                }

                // Cancel-all tracking works the same way: tick this order, and once no false entry
                // remains, clear the flag and liquidate through form 1007.
                if (GlobalValues.CancelAllFlag)
                {
                    lock (GlobalValues.CancelOrderDic)
                    {
                        if (GlobalValues.CancelOrderDic.ContainsKey(weituoInfo))
                        {
                            GlobalValues.CancelOrderDic[weituoInfo] = true;
                        }

                        if (GlobalValues.CancelOrderDic.Count(x => x.Value == false) == 0)
                        {
                            if (GlobalFunctions.FormIsExist(1007))
                            {
                                GlobalValues.CancelAllFlag = false;
                                main.Invoke(new Action(() =>
                                {
                                    Thread.Sleep(1000);
                                    ((FormSearchHold)(GlobalFunctions.getFormByFormKey(1007))).LiquidationAll();
                                }));

                            }
                        }
                    }
                }
                // Replies whose filled count equals the order quantity stop here.
                if (!GlobalFunctions.isNull(info.filledNumber) && info.filledNumber == weituoInfo.tradeNumber)
                {
                    return;
                }

                weituoInfo.chedanUser = info.userId;
                weituoInfo.chedanTime = info.cancelTime;
                weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                if (weituoInfo.status == GlobalConstants.TRADE_STATUS_YICHEDAN
                    || weituoInfo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                    return;
                }

                // "A" moves the order to TRADE_STATUS_DAICHEDAN and overwrites responseInfo with
                // that status.
                if (info.errorCode == "A")
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                    weituoInfo.responseInfo = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                }
                else if (weituoInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (weituoInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                //单据状态看不出是部分成交了剩余量已撤单还是剩余量等待撤单状态
                else if (weituoInfo.status == GlobalConstants.TRADE_STATUS_DAICHEDAN)
                {
                    if (info.errorCode == "A")
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                        weituoInfo.responseInfo = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                    }
                    else
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                    }
                }
                else
                {
                    return;
                }
                // The colour and row are refreshed only when one of the branches above changed the
                // status.
                weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);
                //添加挂单表
                updateGuaDanDataByWeituoInfoStockKRX(weituoInfo, "insert");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Same flow as the previous cancel handler, writing to its own pending-order table.
        /// </summary>
        public void doReceivedResponseInfoCancelStockSGXQ(NetInfo obj)
        {
            try
            {
                if (obj.code.Equals(CommandCode.CANCEL))
                {
                    return;
                }
                CancelResponseInfo info = new CancelResponseInfo();
                info.MyReadString(obj.infoT);

                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(
                                    obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);

                if (weituoInfo == null)
                {
                    return;
                }
                // The cancel-all bookkeeping is the same as in the other cancel handlers.
                if (GlobalValues.CancelAllFlag)
                {
                    lock (GlobalValues.CancelOrderDic)
                    {
                        if (GlobalValues.CancelOrderDic.ContainsKey(weituoInfo))
                        {
                            GlobalValues.CancelOrderDic[weituoInfo] = true;
                        }

                        if (GlobalValues.CancelOrderDic.Count(x => x.Value == false) == 0)
                        {
                            if (GlobalFunctions.FormIsExist(1007))
                            {
                                GlobalValues.CancelAllFlag = false;
                                main.Invoke(new Action(() =>
                                {
                                    Thread.Sleep(1000);
                                    ((FormSearchHold)(GlobalFunctions.getFormByFormKey(1007))).LiquidationAll();
                                }));

                            }
                        }
                    }
                }
                // A reply showing the whole quantity filled leaves the order unchanged.
                if (!GlobalFunctions.isNull(info.filledNumber) && info.filledNumber == weituoInfo.tradeNumber)
                {
                    return;
                }

                weituoInfo.chedanUser = info.userId;
                weituoInfo.chedanTime = info.cancelTime;
                weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                if (weituoInfo.status == GlobalConstants.TRADE_STATUS_YICHEDAN
                    || weituoInfo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                    return;
                }

                // The errorCode "A" handling is the same as in the other handlers that support it:
                // TRADE_STATUS_DAICHEDAN for both status and responseInfo.
                if (info.errorCode == "A")
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                    weituoInfo.responseInfo = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                }
                else if (weituoInfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (weituoInfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                //单据状态看不出是部分成交了剩余量已撤单还是剩余量等待撤单状态
                else if (weituoInfo.status == GlobalConstants.TRADE_STATUS_DAICHEDAN)
                {
                    if (info.errorCode == "A")
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                        weituoInfo.responseInfo = GlobalConstants.TRADE_STATUS_DAICHEDAN;
                    }
                    else
                    {
                        weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                    }
                }
                else
                {
                    return;
                }
                // The colour is recomputed before the row is written.
                weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);
                //添加挂单表
                updateGuaDanDataByWeituoInfoStockSGXQ(weituoInfo, "insert");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// This handler uses the simpler status mapping without errorCode "A" handling, and writes
        /// to its own pending-order table.
        /// </summary>
        public void doReceivedResponseInfoCancelStockCN(NetInfo obj)
        {
            try
            {
                if (obj.code.Equals(CommandCode.CANCEL))
                {
                    return;
                }
                CancelResponseInfo info = new CancelResponseInfo();
                info.MyReadString(obj.infoT);

                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(
                                    obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);

                if (weituoInfo == null)
                {
                    return;
                }

                // The cancel-all bookkeeping is the same as in the other cancel handlers.
                if (GlobalValues.CancelAllFlag)
                {
                    lock (GlobalValues.CancelOrderDic)
                    {
                        if (GlobalValues.CancelOrderDic.ContainsKey(weituoInfo))
                        {
                            GlobalValues.CancelOrderDic[weituoInfo] = true;
                        }

                        if (GlobalValues.CancelOrderDic.Count(x => x.Value == false) == 0)
                        {
                            if (GlobalFunctions.FormIsExist(1007))
                            {
                                GlobalValues.CancelAllFlag = false;
                                main.Invoke(new Action(() =>
                                {
                                    Thread.Sleep(1000);
                                    ((FormSearchHold)(GlobalFunctions.getFormByFormKey(1007))).LiquidationAll();
                                }));

                            }
                        }
                    }
                }

                // A fully filled order is not marked cancelled.
                if (!GlobalFunctions.isNull(info.filledNumber) && info.filledNumber == weituoInfo.tradeNumber)
                {
                    return;
                }

                weituoInfo.chedanUser = info.userId;
                weituoInfo.chedanTime = info.cancelTime;
                weituoInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                // An already cancelled order returns without a refresh. Only TRADE_STATUS_YIPAIDUI
                // and TRADE_STATUS_BUFEN change status, and any other status returns unchanged.
                if (weituoInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN)
                    || weituoInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                {
                    return;
                }
                else if (weituoInfo.status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI))
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (weituoInfo.status.Equals(GlobalConstants.TRADE_STATUS_BUFEN))
                {
                    weituoInfo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                else
                {
                    return;
                }
                // The colour and table row are updated only after a status change.
                weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);
                //添加挂单表
                updateGuaDanDataByWeituoInfoStockCN(weituoInfo, "insert");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
}
