/*
 * Turns raw front-server text into NetInfo messages and applies them to shared client state.
 * doOneReceivedData parses each message and queues it, and taskDoReceiveData drains that queue on
 * a polling loop and passes each message to do_ReceiveData. The handlers here update global lists
 * and dictionaries on the receiving thread. They then use main.Invoke to update forms on main's
 * thread and raise GlobalEvents. For order data, AccountManager.Futures.isFrushOrderDataList
 * decides between a full refresh, which drops indexed orders, clears the order stores and resets
 * the refresh flags at the end, and an incremental update.
 */
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using BaseLib.Menu;
using CommonClassLib;
using CommonFunction;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IxviVel
{
    public partial class FrontServerObj : ZDFrontServer
    {
        /// <summary>
        /// Consumer side of the queue, and it runs on the calling thread until
        /// GlobalValues.IsFreshFuYingFlag becomes false. It takes at most one message per pass, so
        /// a backlog of 50 messages needs at least 50 passes of about 10 ms each.
        /// </summary>
        public void taskDoReceiveData()
        {
            while (GlobalValues.IsFreshFuYingFlag)
            {
                if (receiveDataQueue.Count > 0)
                {
                    NetInfo msg = new NetInfo();
                    // TryDequeue still decides whether a message was taken, even after the Count
                    // check. If it returns false, the pass ends without calling the handler.
                    if (receiveDataQueue.TryDequeue(out msg))
                    {
                        do_ReceiveData(msg);
                    }
                }
                // The sleep runs on every pass, whether or not a message was handled, and this
                // sets the loop's top rate.
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Producer side, with no bounds on the queue. If MyReadString throws, the exception is
        /// logged and nothing is enqueued or logged as received, so a malformed message is dropped.
        /// </summary>
        public override void doOneReceivedData(String data)
        {
            try
            {
                GlobalFunctions.logOperation("开始接收数据！");
                NetInfo obj = new NetInfo();
                obj.MyReadString(data);
                GlobalFunctions.logReceived(data);
                GlobalFunctions.logOperation("数据解析完成！" + obj.code);
                this.receiveDataQueue.Enqueue(obj);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Chooses a history list by comparing clientNo with the userType of two form types. A
        /// record that matches neither is discarded without logging.
        /// </summary>
        void do_ReceiveLoginHistoryListData(NetInfo obj)
        {
            try
            {
                if (obj.clientNo == VelnoVik.FormTradeFutures.userType)
                    AccountManager.Futures.LoginHistoryList.Add(obj);
                else if (obj.clientNo == VelnoVik.FormTradeStockOld.userType)
                    AccountManager.StockHK.LoginHistoryList.Add(obj);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles the removal of a condition order. The entry is found by matching tjSequence
        /// against conditionNo. If no entry matches, nothing happens at all. A matched entry stays
        /// in conditionDataList and only has its status changed, and OrderHelper is then told to
        /// drop it with ActionType 4.
        /// </summary>
        void do_ReceiveConditionSetDelData(NetInfo obj)
        {
            try
            {
                ConditionDelInfo conditionDelInfo = new ConditionDelInfo();
                conditionDelInfo.MyReadString(obj.infoT);
                ConditionOrderInfo dispInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == conditionDelInfo.conditionNo);
                if (dispInfo != null)
                {
                    dispInfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_DEL;

                    // The form update and the event are run through main.Invoke so they happen on
                    // main's thread. The status change above is made first, so both see the
                    // deleted state.
                    main.Invoke(new Action(() =>
                    {
                        if (GlobalFunctions.FormIsExist((int)FormNameEnum.FormConditionSet))
                        {
                            (GlobalFunctions.getFormByFormKey((int)FormNameEnum.FormConditionSet) as VelnoVik.search.FormConditionSet).delSuccess(dispInfo);
                        }
                        GlobalEvents.OnUpdateConditionRecord?.Invoke(this, TradeType.FuturesHK);
                    }));

                    // Unlike the set path, this RefreshOrders call runs on the receiving thread,
                    // outside main.Invoke.
                    OrderHelper.SmartOrder so = new OrderHelper.SmartOrder();
                    so.ID = dispInfo.tjSequence;
                    so.ActionType = 4;
                    OrderHelper.RefreshOrders(so);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles the creation or change of a condition order, with the entry matched by
        /// tjLocalNo. An entry with an empty tjSequence is a first confirmation: it takes the
        /// server's sequence and counts as an insert. An entry with a sequence already set is
        /// updated in place. If no entry exists, a new one is built and queued for insertion.
        /// </summary>
        void do_ReceiveConditionSetData(NetInfo obj)
        {
            try
            {
                ConditionReqInfo conditionReqInfo = new ConditionReqInfo();
                conditionReqInfo.MyReadString(obj.infoT);
                ConditionOrderInfo dispInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjLocalNo == conditionReqInfo.tjLocalNo);
                bool needInsert = false;
                bool isInsert = false;
                if (dispInfo != null)
                {
                    if (GlobalFunctions.isNull(dispInfo.tjSequence))
                    {
                        dispInfo.tjSequence = conditionReqInfo.tjSequence;
                        isInsert = true;
                    }
                    else
                    {
                        main.frontserverLogic.updateConditionOrderInfoByConditionReqInfo(dispInfo, conditionReqInfo);
                    }
                    // Only existing entries are forced to the WEICHUFA status here. A newly
                    // generated entry keeps whatever status
                    // generateConditionOrderInfoByConditionReqInfo gave it.
                    dispInfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA;
                }
                else
                {
                    needInsert = true;
                    isInsert = true;
                    dispInfo = main.frontserverLogic.generateConditionOrderInfoByConditionReqInfo(conditionReqInfo);
                }

                OrderHelper.SmartOrder so = new OrderHelper.SmartOrder();
                so.ID = dispInfo.tjSequence;
                // Only trigger method "1" fills a full SmartOrder, with ActionType 1 for an insert
                // and 2 for a change. Any other trigger method sends ActionType 4, the same action
                // the delete handler uses.
                if (conditionReqInfo.tjTriggerMethod == "1")
                {
                    so.ID = dispInfo.tjSequence;
                    so.Instrument = conditionReqInfo.contractNo;
                    if (isInsert)
                    {
                        so.ActionType = 1;
                    }
                    else
                    {
                        so.ActionType = 2;
                    }
                    so.OrderFunction = GlobalFunctions.PaseInt(conditionReqInfo.tjOrderDirect);
                    // tjOrderValidate 1 maps to GoOnOption 2, and every other parsed value maps to
                    // 1.
                    so.GoOnOption = GlobalFunctions.PaseInt(conditionReqInfo.tjOrderValidate) == 1 ? 2 : 1;
                    so.TriggerPriceStr = conditionReqInfo.tjTriggerPrice.ToString();
                    // The mapping is reversed: tjOrderType 2 gives OrderPriceType 1, and anything
                    // else gives 2. Only type 2 gets a price offset from the trigger price.
                    so.OrderPriceType = GlobalFunctions.PaseInt(conditionReqInfo.tjOrderType) == 2 ? 1 : 2;
                    if (so.OrderPriceType == 2)
                    {
                        StockInfo stock = GlobalFunctions.GetStockInfo(conditionReqInfo.contractNo, TradeType.FuturesHK);
                        if (stock != null)
                        {
                            // The offset is positive for direct "1" and negated for "2". If the
                            // direction is some other value or no StockInfo is found,
                            // OrderPriceFloat is left as it is.
                            if (conditionReqInfo.tjOrderDirect == "1")
                            {
                                so.OrderPriceFloat = stock.GetPriceOffset(conditionReqInfo.tjTriggerPrice, conditionReqInfo.tjOrderPrice);
                            }
                            else if (conditionReqInfo.tjOrderDirect == "2")
                            {
                                so.OrderPriceFloat = -stock.GetPriceOffset(conditionReqInfo.tjTriggerPrice, conditionReqInfo.tjOrderPrice);
                            }
                        }
                    }
                    so.StatusMessage = dispInfo.tjStatus;
                    // The quantity is turned into a string and then parsed as an unsigned integer.
                    so.OrderVolume = GlobalFunctions.PaseUInt(conditionReqInfo.tjOrderQuentity.ToString());
                }
                else
                {
                    so.ActionType = 4;
                }

                // The insert, the form notice, RefreshOrders and the event all run together on
                // main's thread. A new entry goes to index 0, so the newest comes first, under a
                // lock on the list itself. The FirstOrDefault lookups in these handlers read the
                // list without that lock.
                main.Invoke(new Action(() =>
                {
                    if (needInsert)
                    {
                        lock (GlobalValues.conditionDataList)
                        {
                            GlobalValues.conditionDataList.Insert(0, dispInfo);
                        }
                    }
                    if (GlobalFunctions.FormIsExist((int)FormNameEnum.FormConditionSet))
                    {
                        (GlobalFunctions.getFormByFormKey((int)FormNameEnum.FormConditionSet) as VelnoVik.search.FormConditionSet).setSuccess(conditionReqInfo);
                    }
                    
                    OrderHelper.RefreshOrders(so);
                    GlobalEvents.OnUpdateConditionRecord?.Invoke(this, TradeType.FuturesHK);
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies a batch of order responses. During a full refresh, stale replies are filtered
        /// out, the batch's orders are removed from the three indexes and the order stores are
        /// cleared before the orders are applied again. Each response either updates the order
        /// found by exchange and system number or is added through the route for its exchange. The
        /// rest of the method then either reports fills or finishes the refresh.
        /// </summary>
        void do_ReceiveOrderData(NetInfo obj)
        {
            try
            {
                try
                {
                    // During a refresh, a reply whose RequestNo is set and differs from
                    // SearchDataFreshRequestNo is logged and ignored. A reply with an empty
                    // RequestNo is still processed. This return skips everything after it,
                    // including the events and form updates, but the finally block still runs.
                    if (AccountManager.Futures.isFrushOrderDataList && !ZDExtensionMethods.IsNull(obj.RequestNo)
                            && ZDExtensionMethods.Int(obj.RequestNo) != AccountManager.Futures.SearchDataFreshRequestNo)
                    {
                        GlobalFunctions.logOperation(string.Format("do_ReceiveOrderData不是当前请求编号返回的数据不处理obj.RequestNo={0},SearchDataFreshRequestNo={1}", obj.RequestNo, AccountManager.Futures.SearchDataFreshRequestNo));
                        return;
                    }
                    List<OrderResponseInfo> infos = CommonFunction.CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);
                    if (AccountManager.Futures.isFrushOrderDataList)
                    {
                        // Clearing localSystemCode during a refresh means the minimum-id block
                        // below is skipped and updateMaxLocalNo receives an empty string.
                        obj.localSystemCode = "";
                        for (int i = 0; i < infos.Count; i++)
                        {
                            OrderResponseInfo info = infos[i];
                            WeiTuoInfo dispInfo = null;
                            // During a full list refresh, the first pass removes every incoming
                            // order from all three indexes before the second pass looks any of
                            // them up. Keys are exchange code, split char, then system or order
                            // number; the local number is used bare.
                            GlobalValues.weituoDataDicSystemNo.TryRemove(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, out dispInfo);
                            GlobalValues.weituoDataDicLocal.TryRemove(info.localNo, out dispInfo);
                            GlobalValues.weituoDataDicOrderNo.TryRemove(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, out dispInfo);
                        }
                    }

                    // Resting-order data is cleared on every drag-order form that has a stock, for
                    // each batch, whether or not a refresh is under way.
                    if (GlobalFunctions.FormIsExist((int)FormNameEnum.FormDragOrder))
                    {
                        foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                        {
                            if (form is VelnoVik.FormDragOrder && (form as VelnoVik.FormDragOrder).stock != null)
                            {
                                (form as VelnoVik.FormDragOrder).clearGuaDanData();
                            }
                        }
                    }
                    if (AccountManager.Futures.isFrushOrderDataList)
                    {
                        TradeDataManager.Futures.ClearOrders();
                        TradeDataManager.FuturesCNOut.ClearOrders();
                    }
                    if (!string.IsNullOrEmpty(obj.localSystemCode))
                    {
                        // Keeps the smallest id by numeric comparison. If the current id is "120"
                        // and a message brings "95", then 120 > 95 and the id becomes "95". A
                        // message with "130" leaves it at "120".
                        if (string.IsNullOrEmpty(GlobalValues.minOrderRequestId) || GlobalFunctions.PaseInt(GlobalValues.minOrderRequestId) > GlobalFunctions.PaseInt(obj.localSystemCode))
                            GlobalValues.minOrderRequestId = obj.localSystemCode;
                    }
                    main.frontserverLogic.updateMaxLocalNo(obj.localSystemCode);

                    // This flag stays false while the batch is applied, and the finally block sets
                    // it back to true on every exit path.
                    GlobalValues.NeedShowFirstRow = false;
                    for (int i = 0; i < infos.Count; i++)
                    {
                        OrderResponseInfo info = infos[i];
                        WeiTuoInfo dispInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                        if (dispInfo != null)
                        {
                            main.frontserverLogic.updateWeituoInfoByOrderResponseInfo(dispInfo, info);
                        }
                        else
                        {
                            if (GlobalFunctions.isInnerFuturesContract(info.exchangeCode))
                            {
                                // The && is evaluated before the ||. An unknown order is added
                                // when no order-list refresh is pending, or when one is pending
                                // together with a futures refresh. During a refresh of the order
                                // list alone, new orders are not added. Inner contracts check the
                                // FuturesCN flags, and all others check the Futures flags.
                                if (AccountManager.FuturesCN.isFrushFutures && AccountManager.FuturesCN.isFrushOrderDataList || !AccountManager.FuturesCN.isFrushOrderDataList)
                                {
                                    main.frontserverLogic.addOrderDataInner(info);
                                }
                            }
                            else
                            {
                                if (AccountManager.Futures.isFrushFutures && AccountManager.Futures.isFrushOrderDataList || !AccountManager.Futures.isFrushOrderDataList)
                                {
                                    if (ExchangeCode.IsFuturesCNOut(info.exchangeCode))
                                    {
                                        main.frontserverLogic.addOrderDataINE(info);
                                    }
                                    else
                                    {
                                        main.frontserverLogic.addOrderData(info);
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

                // This block runs even when the inner try failed, because the inner catch only
                // logs the exception. Whether a refresh is running still decides between reporting
                // fills and finishing the refresh.
                if (!AccountManager.Futures.isFrushOrderDataList)
                {
                    requestFilled();
                    // Resting-order views are rebuilt only while loading after a reconnect, and
                    // only on forms whose stock code has an entry in GuaDanDataList.
                    if (GlobalValues.IsLoadingDataFlag && GlobalValues.isReconnectedFrontServer)
                    {
                        if (GlobalFunctions.FormIsExist((int)FormNameEnum.FormDragOrder))
                        {
                            main.Invoke(new Action(() =>
                            {
                                foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                                {
                                    if (form is VelnoVik.FormDragOrder)
                                    {
                                        VelnoVik.FormDragOrder fdorder = form as VelnoVik.FormDragOrder;
                                        if (fdorder.stock != null && GlobalValues.GuaDanDataList.FirstOrDefault(q => q.code == fdorder.stock.code) != null)
                                        {
                                            (form as VelnoVik.FormDragOrder).refreshGuaDanData();
                                        }
                                    }
                                }
                            }));
                        }
                    }
                }
                else
                {
                    // When a futures refresh was part of this run, fees are recomputed from fills.
                    // Otherwise each domestic fill detail adds its fee to the matching order's
                    // existing fee, so "1.5" plus "2" gives "3.5".
                    if (AccountManager.Futures.isFrushFutures)
                    {
                        TradeDataManager.Futures.RefreshOrderFeeByFill();
                        TradeDataManager.FuturesCNOut.RefreshOrderFeeByFill();
                    }
                    else
                    {
                        foreach (BaseLib.Bean.ChengJiaoDetailInfo detail in GlobalValues.ChengJiaoDetailDataListFuturesCN)
                        {
                            WeiTuoInfo dispInfo = GlobalFunctions.getWeituoInfoByOrderNo(detail.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + detail.orderNo);
                            if (dispInfo != null)
                            {
                                dispInfo.shouxufei = (GlobalFunctions.PaseDecimal(dispInfo.shouxufei) + GlobalFunctions.PaseDecimal(detail.shouxufei)).ToString();
                            }
                        }
                    }
                    // All four refresh flags are cleared here, so later order messages are treated
                    // as incremental updates.
                    AccountManager.Futures.isFrushFutures = false;
                    AccountManager.Futures.isFrushOrderDataList = false;
                    AccountManager.FuturesCN.isFrushFutures = false;
                    AccountManager.FuturesCN.isFrushOrderDataList = false;
                    // If a strategy data check is running, the chain continues with an inner
                    // futures refresh or a strategy data update, and OnOrderRefreshCallBack is not
                    // raised.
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
                        OnOrderRefreshCallBack?.Invoke(TradeType.FuturesHK);
                    }
                    if (GlobalFunctions.FormIsExist((int)FormNameEnum.FormDragOrder))
                    {
                        main.Invoke(new Action(() =>
                        {
                            foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (form is VelnoVik.FormDragOrder)
                                {
                                    VelnoVik.FormDragOrder fdorder = form as VelnoVik.FormDragOrder;
                                    if (fdorder.stock != null && GlobalValues.GuaDanDataList.FirstOrDefault(q => q.code == fdorder.stock.code) != null)
                                    {
                                        (form as VelnoVik.FormDragOrder).refreshGuaDanData();
                                    }
                                }
                            }
                        }));
                    }
                    // The refresh path sends FuturesHK here, and a second send with null follows
                    // for every batch that is not filtered out.
                    main.SendInfoToFrom((int)FormNameEnum.FormLogin, (int)FormNameEnum.FormSearchWeiTuoHK, TradeType.FuturesHK);
                }
                GlobalEvents.OnDataSourceReceived?.Invoke(BaseLib.TradeType.FuturesHK, ZDEnum.DataSourceType.PY);
                if (ZDLoginMenu.SupportTELNORIO)
                {
                    // The combined data-source event is raised only when no logged-in TELNORIO
                    // account still has an order-list refresh pending.
                    if (AccountManager.TELNORIOContainsList.Count(x => x.IsLoggedIn && x.isFrushOrderDataList) == 0)
                    {
                        GlobalEvents.OnDataSourceReceived?.Invoke(BaseLib.TradeType.TELNORIO_FuturesHK, ZDEnum.DataSourceType.PY);
                    }
                }
                main.SendInfoToFrom((int)FormNameEnum.FormLogin, (int)FormNameEnum.FormSearchWeiTuoHK, null);
                // The profit/loss order count on the hold form is refreshed on main's thread after
                // each batch that is processed.
                main.Invoke(new Action(() =>
                {
                    if (GlobalFunctions.FormIsExist((int)FormNameEnum.FormSearchHold))
                    {
                        (GlobalFunctions.getFormByFormKey((int)FormNameEnum.FormSearchHold) as VelnoVik.search.FormSearchHold).UpdatePLOrderCount();
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // Restores the flag even after the early return or an exception that escaped to
                // the outer catch.
                GlobalValues.NeedShowFirstRow = true;
            }
        }

    }
}
