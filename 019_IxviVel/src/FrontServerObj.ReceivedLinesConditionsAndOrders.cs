/*
 * Parses raw messages from the front server into NetInfo objects and queues them, and holds the
 * handlers that apply already-parsed messages to shared client state. These handlers cover
 * login-history records, condition-order deletions and confirmations, and order-list responses.
 * They update GlobalValues lists and lookup dictionaries, push changes to OrderHelper, and then
 * refresh any open forms through main.Invoke. The order handler works in two modes, chosen by
 * GlobalValues.isFrushOrderDataList: a full reload, which clears the reload flags when it
 * finishes, or an incremental merge that updates known orders in place. Exceptions are logged in
 * each handler and not rethrown.
 */
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;
using DevExpress.XtraEditors.Controls;
using HPSocketCS;
using ValneNia;
using VelnoVik;
using VelnoVik.search;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace IxviVel
{
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        //处理接受的数据
        public override void doOneReceivedData(string data)
        {
            // Parsing happens before anything is queued. If MyReadString or either log call
            // throws, the catch only logs, so that message never reaches tractorLine or
            // receiveDataQueue.
            try
            {
                GlobalFunctions.logOperation("开始接收数据！");
                NetInfo returnObj = new NetInfo();
                returnObj.MyReadString(data);

                GlobalFunctions.logReceived(data);

                GlobalFunctions.logOperation("数据解析完成！"+returnObj.code);
                // tractorLine gets the raw string, not the parsed object, and the null-conditional
                // call skips this step when no tractorLine is set.
                tractorLine?.Received(data);

                // Enqueuing comes last, so only messages that parsed and logged without error are
                // queued.
                receiveDataQueue.Enqueue(returnObj);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Routes the record by clientNo: a match with the futures userType goes to the futures
        /// account's history, a match with the old stock form's userType goes to the StockHK
        /// account's history, and any other clientNo is silently ignored.
        /// </summary>
        void do_ReceiveLoginHistoryListData(NetInfo obj)
        {
            try
            {
                if (obj.clientNo == FormTradeFutures.userType)
                {
                    AccountManager.Futures.LoginHistoryList.Add(obj);
                }
                else if (obj.clientNo == FormTradeStockOld.userType)
                {
                    AccountManager.StockHK.LoginHistoryList.Add(obj);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void do_ReceiveConditionSetDelData(NetInfo obj)
        {
            try
            {
                // The delete payload is in infoT, and its conditionNo is matched against
                // tjSequence, the server-assigned number, not the local number.
                ConditionDelInfo delInfo = new ConditionDelInfo();
                delInfo.MyReadString(obj.infoT);

                var dispInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == delInfo.conditionNo);
                // With no matching record the whole handler does nothing, so neither the UI nor
                // OrderHelper is told.
                if (dispInfo != null)
                {
                    // The status is changed before the UI call, so delSuccess and the
                    // OnUpdateConditionRecord handlers already see the record as deleted.
                    dispInfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_DEL;

                    // Invoke runs this block on the UI thread and waits for it. The form may be
                    // closed, so it is looked up by key first.
                    main.Invoke(new Action(() =>
                    {
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormConditionSet))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormConditionSet) as FormConditionSet).delSuccess(dispInfo);
                        }
                        if (GlobalEvents.OnUpdateConditionRecord != null)
                        {
                            GlobalEvents.OnUpdateConditionRecord(this, TradeType.Futures);
                        }
                    }));
                    // After the UI update, OrderHelper is sent a Remove action keyed by the same
                    // tjSequence.
                    OrderHelper.SmartOrder op = new OrderHelper.SmartOrder();
                    op.ID = dispInfo.tjSequence;
                    op.ActionType = OrderHelper.SmartOrder.ACTION_TYPE.Remove;

                    OrderHelper.RefreshOrders(op);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void do_ReceiveConditionSetData(NetInfo obj)
        {
            try
            {
                // A confirmation is matched by tjLocalNo, the number given when the request was
                // created locally, because a new request has no tjSequence yet.
                ConditionReqInfo requestInfo = new ConditionReqInfo();
                requestInfo.MyReadString(obj.infoT);

                var dispInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjLocalNo == requestInfo.tjLocalNo);

                bool needInsert = false;

                bool isAdd = false;
                if (dispInfo != null)
                {

                    // An existing record without tjSequence is the first confirmation of a local
                    // request: it takes the server sequence and counts as an add (New below). A
                    // record that already has a sequence is updated field by field and counts as a
                    // Change.
                    if (GlobalFunctions.isNull(dispInfo.tjSequence))
                    {
                        dispInfo.tjSequence = requestInfo.tjSequence;
                        isAdd = true;
                    }
                    else
                    {
                        main.frontserverLogic.updateConditionOrderInfoByConditionReqInfo(dispInfo, requestInfo);
                    }
                    // Both cases set the status to CONDITION_ORDER_STATUS_WEICHUFA, and the
                    // SmartOrder's StatusMessage is copied from it further down.
                    dispInfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA;
                }
                else
                {
                    // An unknown tjLocalNo builds a new record. It is only inserted into
                    // conditionDataList later, inside the UI-thread block.
                    needInsert = true;
                    isAdd = true;

                    dispInfo = main.frontserverLogic.generateConditionOrderInfoByConditionReqInfo(requestInfo);
                }

                OrderHelper.SmartOrder op = new OrderHelper.SmartOrder();
                op.ID = dispInfo.tjSequence;
                // The order fields are filled only when tjTriggerMethod is "1". Any other value
                // sends a Remove for this ID, even for a record that was just created.
                if (requestInfo.tjTriggerMethod == "1")
                {
                    op.ID = dispInfo.tjSequence;
                    op.Instrument = requestInfo.contractNo;
                    if (isAdd)
                    {
                        op.ActionType = OrderHelper.SmartOrder.ACTION_TYPE.New;
                    }
                    else
                    {
                        op.ActionType = OrderHelper.SmartOrder.ACTION_TYPE.Change;
                    }

                    op.OrderFunction = GlobalFunctions.PaseInt(requestInfo.tjOrderDirect);
                    // The mapping is inverted: a tjOrderValidate of 1 gives GoOnOption 2, and any
                    // other value gives 1.
                    op.GoOnOption = GlobalFunctions.PaseInt(requestInfo.tjOrderValidate) == 1 ? 2 : 1;
                    op.TriggerPriceStr = requestInfo.tjTriggerPrice.ToString();
                    // A tjOrderType of 2 gives OrderPriceType 1, and anything else gives 2, which
                    // is the case that computes OrderPriceFloat below.
                    op.OrderPriceType = GlobalFunctions.PaseInt(requestInfo.tjOrderType) == 2 ? 1 : 2;

                    if (op.OrderPriceType == 2)
                    {
                        //如果是限价单 需要计算出下单价格
                        StockInfo stockInfo = GlobalFunctions.GetStockInfo(requestInfo.contractNo, TradeType.Futures);
                        // OrderPriceFloat stays unset when the contract's StockInfo is missing or
                        // when tjOrderDirect is neither "1" nor "2".
                        if (stockInfo != null)
                        {
                            if (requestInfo.tjOrderDirect == "1")
                            {
                                op.OrderPriceFloat = stockInfo.GetPriceOffset(requestInfo.tjTriggerPrice, requestInfo.tjOrderPrice);
                            }
                            else if (requestInfo.tjOrderDirect == "2")
                            {
                                // For direction "2" the offset from GetPriceOffset, taken between
                                // the trigger price and the order price, is negated. Direction "1"
                                // uses it as is.
                                op.OrderPriceFloat = -stockInfo.GetPriceOffset(requestInfo.tjTriggerPrice, requestInfo.tjOrderPrice);
                            }
                        }
                    }

                    op.StatusMessage = dispInfo.tjStatus;
                    // The quantity is turned into a string and then parsed into the unsigned
                    // volume.
                    op.OrderVolume = GlobalFunctions.PaseUInt(requestInfo.tjOrderQuentity.ToString());


                }
                else
                {
                    op.ActionType = OrderHelper.SmartOrder.ACTION_TYPE.Remove;
                }

                // This block runs on the UI thread. The insert comes before setSuccess and
                // RefreshOrders, so both can find the new record.
                main.Invoke(new Action(() =>
                {
                    if (needInsert)
                    {
                        // Insert(0, …) puts the newest condition first, under the list's own lock.
                        lock (GlobalValues.conditionDataList)
                        {
                            GlobalValues.conditionDataList.Insert(0, dispInfo);

                        }
                    }


                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormConditionSet))
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormConditionSet) as FormConditionSet).setSuccess(requestInfo);
                    }
                    OrderHelper.RefreshOrders(op);

                    if (GlobalEvents.OnUpdateConditionRecord != null)
                    {
                        GlobalEvents.OnUpdateConditionRecord(this, TradeType.Futures);
                    }

                }));


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Merges an order-list response into the order dictionaries and then refreshes the views.
        /// In reload mode it also totals fees from trade details and clears the reload flags.
        /// </summary>
        void do_ReceiveOrderData(NetInfo obj)
        {
            try
            {
                // Parse and merge errors are caught here, so the post-processing below still runs
                // on whatever was merged.
                try
                {
                    // infoT carries a list of OrderResponseInfo, read using the property layout
                    // from MyPropToString.
                    List<OrderResponseInfo> listInfo = CommonFunction.CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);

                    // During a reload, localSystemCode is cleared before it is read below, so the
                    // minOrderRequestId branch does not run and updateMaxLocalNo gets an empty string.
                    // During a reload, every incoming order is also first dropped from all three
                    // lookup dictionaries (by exchange and system number, local number, and
                    // exchange and order number), so it is rebuilt through the add paths instead of
                    // updated in place. Outside a reload, known orders are updated in place.
                    if (GlobalValues.isFrushOrderDataList)
                    {
                        obj.localSystemCode = "";
                        for (int i = 0; i < listInfo.Count; i++)
                        {

                            OrderResponseInfo item = listInfo[i];

                            BaseLib.Bean.WeiTuoInfo ent2 = null;
                            GlobalValues.weituoDataDicSystemNo.TryRemove(item.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + item.systemNo, out ent2);

                            GlobalValues.weituoDataDicLocal.TryRemove(item.localNo, out ent2);

                            GlobalValues.weituoDataDicOrderNo.TryRemove(item.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo, out ent2);
                        }
                    }
                    // Every drag-order form with a stock clears its pending-order data before the
                    // merge. The data is rebuilt for those forms afterwards.
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormDragOrder))
                    {
                        foreach (var item in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (item is FormDragOrder)
                            {
                                if ((item as FormDragOrder).stock != null)
                                {
                                    (item as FormDragOrder).clearGuaDanData();
                                }
                            }
                        }
                    }
                    // minOrderRequestId keeps the smallest localSystemCode seen. For example, with
                    // a stored value of "120", an incoming "95" replaces it and an incoming "130"
                    // leaves it.
                    if (!string.IsNullOrEmpty(obj.localSystemCode))
                    {
                        if (string.IsNullOrEmpty(GlobalValues.minOrderRequestId) || GlobalFunctions.PaseInt(GlobalValues.minOrderRequestId) > GlobalFunctions.PaseInt(obj.localSystemCode))
                        {
                            GlobalValues.minOrderRequestId = obj.localSystemCode;
                        }
                    }
                    GlobalFunctions.updateMaxLocalNo(obj.localSystemCode);

                    // NeedShowFirstRow stays false for the merge, and the finally block sets it
                    // back to true even after an exception or an early return.
                    GlobalValues.NeedShowFirstRow = false;

                    for (int i = 0; i < listInfo.Count; i++)
                    {
                        if (GlobalValues.isFrushOrderDataList)
                        {
                            //如果是新请求
                            if (!string.IsNullOrEmpty(obj.RequestNo) && GlobalFunctions.PaseInt(obj.RequestNo) != GlobalValues.SearchDataFreshRequestNo)
                            {
                                // A reload answer whose RequestNo no longer matches
                                // SearchDataFreshRequestNo ends the handler here. The remaining
                                // items, the reload flag reset and the events below are all
                                // skipped.
                                return;
                            }
                        }

                        OrderResponseInfo responseInfo = listInfo[i];
                        // The lookup key is exchangeCode, the split char and systemNo, the same
                        // key that the reload loop above removes.
                        BaseLib.Bean.WeiTuoInfo ent = GlobalFunctions.getWeituoInfoBySystemNo(responseInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.systemNo);


                        if (ent != null)
                        {

                            main.frontserverLogic.updateWeituoInfoByOrderResponseInfo(ent, responseInfo);

                        }
                        else
                        {
                            // Unknown orders are added only outside a reload, or during a reload
                            // of their own group. For example, a reload with isFrushFutures true
                            // and isFrushFuturesCN false adds the non-inner orders but skips the
                            // inner-exchange ones.
                            if (GlobalFunctions.isInnerFuturesContract(responseInfo.exchangeCode))
                            {
                                if ((GlobalValues.isFrushFuturesCN && GlobalValues.isFrushOrderDataList)
                                      || !GlobalValues.isFrushOrderDataList)
                                {
                                    main.frontserverLogic.addOrderDataInner(responseInfo);
                                }
                            }
                            else
                            {
                                if ((GlobalValues.isFrushFutures && GlobalValues.isFrushOrderDataList)
                                 || !GlobalValues.isFrushOrderDataList)
                                {
                                    // Among the non-inner exchanges, those for which
                                    // IsFuturesCNOut is true use the INE add path, and the rest
                                    // use the general one.
                                    if (ExchangeCode.IsFuturesCNOut(responseInfo.exchangeCode))
                                    {
                                        main.frontserverLogic.addOrderDataINE(responseInfo);
                                    }
                                    else
                                    {
                                        main.frontserverLogic.addOrderData(responseInfo);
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


                // In incremental mode, the drag-order forms are refreshed here only while data is
                // loading after a reconnect.
                if (!GlobalValues.isFrushOrderDataList)
                {
                    requestFilled();
                    if (GlobalValues.IsLoadingDataFlag)
                    {
                        if (GlobalValues.isReconnectedFrontServer)
                        {
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormDragOrder))
                            {
                                main.Invoke(new Action(() =>
                                {
                                    foreach (var item in GlobalValues.NeedMarketFormList.Values)
                                    {

                                        if (item is FormDragOrder)
                                        {
                                            var form = item as FormDragOrder;
                                            if ((form.stock) != null)
                                            {
                                                // Only forms whose stock code has entries in
                                                // GuaDanDataList are refreshed.
                                                if (GlobalValues.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                                {
                                                    (item as FormDragOrder).refreshGuaDanData();
                                                }
                                            }

                                        }
                                    }
                                }));
                            }
                        }
                    }
                }
                else
                {
                    // After a reload, each trade-detail fee is added to the matching order's
                    // shouxufei. For example, "1.5" plus "0.5" gives "2.0". isFrushFutures decides
                    // which detail list is used, so this step has to run before that flag is
                    // cleared.
                    if (GlobalValues.isFrushFutures)
                    {
                        //期货成交详情 需要处理
                        foreach (var item in GlobalValues.ChengJiaoDetailDataList)
                        {
                            var weituo = GlobalFunctions.getWeituoInfoByOrderNo(item.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo);
                            if (weituo != null)
                            {
                                weituo.shouxufei = (GlobalFunctions.PaseDecimal(weituo.shouxufei) + GlobalFunctions.PaseDecimal(item.shouxufei)).ToString();
                            }
                        }
                    }
                    else
                    {
                        //期货成交详情 需要处理
                        foreach (var item in GlobalValues.ChengJiaoDetailDataListFuturesCN)
                        {
                            var weituo = GlobalFunctions.getWeituoInfoByOrderNo(item.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo);
                            if (weituo != null)
                            {
                                weituo.shouxufei = (GlobalFunctions.PaseDecimal(weituo.shouxufei) + GlobalFunctions.PaseDecimal(item.shouxufei)).ToString();
                            }
                        }
                    }


                    // Clearing all three flags makes the next response merge incrementally.
                    GlobalValues.isFrushFutures = false;
                    GlobalValues.isFrushFuturesCN = false;
                    GlobalValues.isFrushOrderDataList = false;
                    // During a strategy data check, either the inner futures order list is fetched
                    // next or the strategy orders are updated. OnOrderRefreshCallBack fires only
                    // when no such check is running.
                    if (main.strategyTriggerLogic.isOnDoingStrategyOrderDataCheck)
                    {
                        if (main.strategyTriggerLogic.isNeedCheckFuturesInner)
                        {
                            main.mainLogicObj.doFreshOrderDataListFuturesInner();
                        }
                        else
                        {
                            main.strategyTriggerLogic.updateStrategyOrderDataByDataCheck();
                        }

                    }
                    else
                    {
                        if (OnOrderRefreshCallBack != null)
                        {
                            OnOrderRefreshCallBack(TradeType.Futures);
                        }
                    }
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormDragOrder))
                    {
                        // Pending-order data, cleared before the merge, is rebuilt on the UI
                        // thread for forms whose stock has entries.
                        main.Invoke(new Action(() =>
                        {
                            foreach (var item in GlobalValues.NeedMarketFormList.Values)
                            {

                                if (item is FormDragOrder)
                                {
                                    var form = item as FormDragOrder;
                                    if ((form.stock) != null)
                                    {
                                        if (GlobalValues.GuaDanDataList.FirstOrDefault(q => q.code == form.stock.code) != null)
                                        {
                                            (item as FormDragOrder).refreshGuaDanData();
                                        }
                                    }

                                }
                            }
                        }));
                    }
                    // The main form's futures refresh button is reset only after a completed
                    // reload.
                    main.SendInfoToFrom(GlobalFormIDDefine.FormMakerMain, BaseLib.InfoType.Fresh_Button_Reset, TradeType.Futures);
                }

                // This event and the following refreshes run in both modes, unless the handler
                // returned early.
                if (GlobalEvents.OnDataSourceReceived != null)
                {
                    GlobalEvents.OnDataSourceReceived(TradeType.All, BaseLib.DraraVio.DataSourceType.Weituo);
                }
                main.SendInfoToFrom(GlobalFormIDDefine.FormSearchOrderAll, BaseLib.InfoType.Fresh_Button_Reset);

                // The hold form's order count is updated on the UI thread, and only if that form
                // is open.
                main.Invoke(new Action(() =>
                {

                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormSearchHold))
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormSearchHold) as FormSearchHold).UpdatePLOrderCount();

                    }
                }));
            }
            catch (Exception ex)
            {
                // This outer catch covers failures in the post-processing. Failures in the merge
                // were already caught by the inner try.
                GlobalFunctions.logException(ex);
                return;
            }
            finally
            {
                // This restores the flag cleared before the merge, whichever way the method ends.
                GlobalValues.NeedShowFirstRow = true;
            }

        }
    }
}
