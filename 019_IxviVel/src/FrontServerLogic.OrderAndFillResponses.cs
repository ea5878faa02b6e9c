/*
 * Handles order and fill responses from the server: each handler parses the NetInfo payload into a
 * response object, updates the in-memory order (WeiTuoInfo) or fill records held in
 * BaseLib.GlobalValues, and pushes list changes, sounds and windows onto main's thread. Order
 * records are indexed in shared dictionaries keyed by exchange code, the split char and a system
 * or order number, and are then routed to the pending-order update that matches their exchange
 * kind. Fill handling drops repeats, builds a detail record, updates positions and totals, and
 * pairs market-maker futures fills with stock fills already waiting in a shared list. A separate
 * method keeps profit/loss setting (yingsun) records in step with the status and filled quantity
 * of the orders they placed. Every handler catches and logs its own exceptions, so one bad message
 * does not stop the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using IxviVel;
using System.Windows.Forms;
using CommonClassLib;

namespace IxviVel
{
    #region 与服务器通讯数据接收后的逻辑处理函数

    public partial class FrontServerLogic
    {
        /// <summary>
        /// Routes a stock order to the pending-order update for its market. The stock is found
        /// through the HK-stock lookup by code, and only the MarketType_StockHK and
        /// MarketType_StockAM types are handled, both in "insert" mode. A missing stock or any
        /// other market type returns without doing anything.
        /// </summary>
        public void updateGuadanDataByWeituoInfo(BaseLib.Bean.WeiTuoInfo orderInfo)
        {
            // Exceptions are logged and not rethrown, so the caller carries on with the next
            // message.
            try
            {

                BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoStockHK(orderInfo.code);
                if (stockInfo != null)
                {
                    if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_StockHK)
                    {
                        updateGuaDanDataByWeituoInfoStockHK(orderInfo, "insert");
                    }
                    else if (stockInfo.MarketType == BaseLib.GlobalConstants.MarketType_StockAM)
                    {
                        updateGuaDanDataByWeituoInfoStockAM(orderInfo, "insert");
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        public void do_ErrorOrderSearchData(NetInfo obj)
        {

        }
        public void do_ErrorFilledSearchData(NetInfo obj)
        {

        }

        /// <summary>
        /// 处理响应的委托数据
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoOrder(NetInfo obj)
        {
            try
            {
                // The payload string obj.infoT is read into the response fields. The exchange,
                // system number and command code still come from obj itself.
                CommonClassLib.OrderResponseInfo responseInfo = new OrderResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                // The lookup key is exchange code + split char + system code, the same form used
                // for weituoDataDicSystemNo below. A null result means the order is not in the
                // local list yet and is handled by the else branch.
                BaseLib.Bean.WeiTuoInfo weituoInfo = BaseLib.GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode
                    + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                // A response whose contract can't be found returns here, before any record is
                // changed. The order is then neither updated nor created, and no sound,
                // condition-order or search-window step runs.
                CommonClassLib.UseContract contract = BaseLib.GlobalFunctions.getContractInfoByCodeAndExchange(responseInfo.code, responseInfo.exchangeCode);
                if (contract == null)
                {
                    return;
                }
                int priceDotLength = 0;
                // The decimal count is used only when a new record is built from the response in
                // the else branch.
                priceDotLength = BaseLib.GlobalFunctions.getMoneyDotLength(contract);
                if (weituoInfo != null)
                {
                    // Command ORDER002 marks the order as a forced close. Any other command clears
                    // the flag, so a later response with a different command overwrites it.
                    weituoInfo.isForcePingCang = (obj.code == CommandCode.ORDER002) ? true : false;
                    weituoInfo.systemNo = obj.systemCode;
                    weituoInfo.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                    weituoInfo.date = responseInfo.orderDate;
                    weituoInfo.time = responseInfo.orderTime;
                    // Both user fields take obj.todayCanUse.
                    weituoInfo.userId = obj.todayCanUse;
                    weituoInfo.xiadanUser = obj.todayCanUse;

                    // An empty order number in the response keeps the one already stored, so a
                    // response without it does not blank a known order number.
                    if (!BaseLib.GlobalFunctions.isNull(responseInfo.orderNo))
                    {
                        weituoInfo.orderNo = responseInfo.orderNo;
                    }
                    weituoInfo.origOrderNo = responseInfo.origOrderNo;
                    // The status moves to TRADE_STATUS_YIPAIDUI only if the record is not already
                    // partly filled, fully filled, cancelled, in one of the failure states, or in
                    // TRADE_STATUS_YICHEYUDAN. A fill or cancel that arrives before this order
                    // response therefore keeps its status, colour and response text.
                    if (weituoInfo.status != BaseLib.GlobalConstants.TRADE_STATUS_BUFEN && weituoInfo.status != BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN && weituoInfo.status != BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN
                    && weituoInfo.status != BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN && weituoInfo.status != BaseLib.GlobalConstants.TRADE_STATUS_ZHILING_FAIL && weituoInfo.status != BaseLib.GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        weituoInfo.status = BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        weituoInfo.cellFontColor = getStatusColor(weituoInfo.status);
                        weituoInfo.responseInfo = BaseLib.GlobalConstants.TRADE_RESPONSE_SUCCESS;
                        // Applies only to strategy orders that have a zhudongWeituoInfo, are not
                        // isZhuiDan and have ZhiSunOrder > 0. The matching StockInfo, looked up by
                        // code and exchange, gets hasNewMarketNeedUpdate set.
                        if (!string.IsNullOrEmpty(weituoInfo.strategyId) && weituoInfo.zhudongWeituoInfo != null && !weituoInfo.isZhuiDan && weituoInfo.ZhiSunOrder > 0)
                        {
                            BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoByCodeAndMarketType(weituoInfo.code, weituoInfo.jiaoyisuo_code);
                            if (stockInfo != null)
                            {
                                stockInfo.hasNewMarketNeedUpdate = true;
                            }
                        }
                    }
                    // Each index is filled only when its key is absent, so the first object
                    // registered under a key stays there and later objects never replace it.
                    if (!BaseLib.GlobalValues.weituoDataDicSystemNo.ContainsKey(weituoInfo.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar
                        + weituoInfo.systemNo))
                    {
                        BaseLib.GlobalValues.weituoDataDicSystemNo.TryAdd(weituoInfo.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo, weituoInfo);
                    }
                    if (!BaseLib.GlobalValues.weituoDataDicOrderNo.ContainsKey(weituoInfo.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo))
                    {
                        BaseLib.GlobalValues.weituoDataDicOrderNo.TryAdd(weituoInfo.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo, weituoInfo);
                    }

                    // Inner-futures exchanges go to the inner pending-order update, CN-out futures
                    // go to the INE update (which takes no mode argument), and everything else
                    // goes to the general update.
                    if (BaseLib.GlobalFunctions.isInnerFuturesContract(weituoInfo.jiaoyisuo_code))
                    {
                        updateGuaDanDataInnerByWeituoInfo(weituoInfo, "insert");
                    }
                    else if (BaseLib.ExchangeCode.IsFuturesCNOut(weituoInfo.jiaoyisuo_code))
                    {
                        updateGuaDanDataINEByWeituoInfo(weituoInfo);
                    }
                    else
                    {
                        updateGuaDanDataByWeituoInfo(weituoInfo, "insert");
                    }

                    if (weituoInfo.excelOrderFlag)
                    {
                        string orderMsg = CommandCode.ORDER
                        + "@" + weituoInfo.localNo
                        + "@" + weituoInfo.systemNo
                        + "@" + weituoInfo.orderNo
                        + "@" + weituoInfo.jiaoyisuo_code
                        + "@" + weituoInfo.code
                        + "@" + BaseLib.GlobalFunctions.getBuySaleByName(weituoInfo.buySale)
                        + "@" + weituoInfo.tradeNumber
                        + "@" + weituoInfo.tradePrice
                        + "@" + weituoInfo.date
                        + "@" + weituoInfo.time
                        + "@" + weituoInfo.status;
                    }
                }
                else //web 端下单 收到的尚未插入到本人下单数据列表中的 委托数据
                {
                    // Builds a new record from the response, using the contract and its price
                    // decimal count. It is registered under the local number as well as the system
                    // and order number keys, because nothing local knew this order before.
                    weituoInfo = generateWeituoInfoByOrderResponseInfo(obj, responseInfo, contract, priceDotLength);
                    weituoInfo.isForcePingCang = (obj.code == CommandCode.ORDER002) ? true : false;

                    if (!BaseLib.GlobalValues.weituoDataDicLocal.ContainsKey(weituoInfo.localNo))
                    {
                        BaseLib.GlobalValues.weituoDataDicLocal.TryAdd(weituoInfo.localNo, weituoInfo);
                    }
                    if (!BaseLib.GlobalValues.weituoDataDicSystemNo.ContainsKey(weituoInfo.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar
                        + weituoInfo.systemNo))
                    {
                        BaseLib.GlobalValues.weituoDataDicSystemNo.TryAdd(weituoInfo.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.systemNo, weituoInfo);
                    }
                    if (!BaseLib.GlobalValues.weituoDataDicOrderNo.ContainsKey(weituoInfo.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar
                        + weituoInfo.orderNo))
                    {
                        BaseLib.GlobalValues.weituoDataDicOrderNo.TryAdd(weituoInfo.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + weituoInfo.orderNo, weituoInfo);
                    }
                    // The record is put at the head of the INE list or the general list on main's
                    // thread, under that list's lock, so the newest order comes first.
                    main.Invoke(new System.Action(() =>
                    {
                        bool hasYingsunDataSystemNo = true;//这里是以本地或系统单号查找，不再使用对象，所以此处应该都是true。
                        if (!BaseLib.GlobalFunctions.isNull(weituoInfo.strategyId))
                        {
                            BaseLib.GlobalFunctions.getWeituoInfoByLocalNo(weituoInfo.strategyId);
                        }
                        if (hasYingsunDataSystemNo)
                        {
                            if (BaseLib.ExchangeCode.IsFuturesCNOut(weituoInfo.jiaoyisuo_code))
                            {
                                lock (BaseLib.GlobalValues.WeiTuoDataListIne) { BaseLib.GlobalValues.WeiTuoDataListIne.Insert(0, weituoInfo); }
                            }
                            else
                            {
                                lock (BaseLib.GlobalValues.WeiTuoDataList) { BaseLib.GlobalValues.WeiTuoDataList.Insert(0, weituoInfo); }
                            }
                        }
                    }));
                    // Uses the same routing as the known-order branch, except there is no
                    // inner-futures case here.
                    if (BaseLib.ExchangeCode.IsFuturesCNOut(weituoInfo.jiaoyisuo_code))
                    {
                        updateGuaDanDataINEByWeituoInfo(weituoInfo);
                    }
                    else
                    {
                        updateGuaDanDataByWeituoInfo(weituoInfo, "insert");
                    }
                    // OrderReceived is raised only for records created here, not for known orders,
                    // and it runs on this thread rather than inside Invoke.
                    if (OrderReceived != null)
                    {
                        OrderReceived(weituoInfo);
                    }
                }

                //播放提示声音文件
                if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new System.Action(() =>
                    {
                        BaseLib.GlobalFunctions.playVoice(BaseLib.GlobalValues.orderedSoundPlayer, BaseLib.GlobalValues.orderedSoundFile);
                    }));
                }

                //增加条件单的处理
                if (obj.localSystemCode.StartsWith(BaseLib.GlobalConstants.CONDITION_ORDER_LOCALNO_START))
                {
                    //获取条件单信息
                    BaseLib.bean.ConditionOrderInfo conditionInfo = BaseLib.GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == obj.localSystemCode.Replace(BaseLib.GlobalConstants.CONDITION_ORDER_LOCALNO_START,""));
                    // Without a matching condition record, no status, window or event update
                    // happens.
                    if (conditionInfo != null)
                    {
                        // The condition status name becomes the one for code "5".
                        conditionInfo.tjStatus = BaseLib.GlobalFunctions.getYingSunSetStatusNameByCode("5");
                        if (BaseLib.GlobalFunctions.FormIsExist(BaseLib.GlobalFormIDDefine.FormConditionSet))
                        {
                            VelnoVik.search.FormConditionSet win = BaseLib.GlobalFunctions.getFormByFormKey(BaseLib.GlobalFormIDDefine.FormConditionSet)
                            as VelnoVik.search.FormConditionSet;
                            // The open condition window is cleared only when it is showing this
                            // same condition number.
                            if(!BaseLib.GlobalFunctions.isNull(win.currentConditionNo) && win.currentConditionNo == conditionInfo.tjSequence){
                                main.Invoke(new System.Action(() =>
                                {
                                    win.clearData();
                                }));
                            }

                        }
                        // A SmartOrder carrying the condition's sequence, ActionType 4 and the new
                        // status text is passed to RefreshOrders. OnUpdateConditionRecord is then
                        // raised with the Futures trade type.
                        main.Invoke(new System.Action(() =>
                        {
                            BaseLib.OrderHelper.SmartOrder so = new BaseLib.OrderHelper.SmartOrder();
                            so.ID = conditionInfo.tjSequence;
                            so.ActionType = 4;
                            so.StatusMessage = conditionInfo.tjStatus;
                            BaseLib.OrderHelper.RefreshOrders(new BaseLib.OrderHelper.SmartOrder[] { so });
                            if (BaseLib.GlobalEvents.OnUpdateConditionRecord != null)
                            {
                                BaseLib.GlobalEvents.OnUpdateConditionRecord(this, BaseLib.TradeType.Futures);
                            }
                        }));
                    }

                }

                // Uses BeginInvoke rather than Invoke, so opening the order search window when
                // common_order_weituosearch_flag is "1" does not hold up this handler.
                main.BeginInvoke(new System.Action(() =>
                {
                    if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag",
                        BaseLib.GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.OpenOrderSearch();
                    }
                }));
                
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
            
        }


        /// <summary>
        /// 收集反向关系信息。
        /// </summary>
        public void addYingSunOrderData(BaseLib.Bean.WeiTuoInfo weituo)
        {
            // Called from inside main.Invoke in updateYingsunSetInfoByWeituoInf, which is why
            // these list changes run without a lock.
            try
            {
                // Repeats are detected by system number. An order that is already present is left
                // as it was and is not refreshed.
                BaseLib.Bean.WeiTuoInfo temp = BaseLib.GlobalValues.WeiTuoDataList_chaodan_all.FirstOrDefault(p => p.systemNo == weituo.systemNo);
                if (temp == null)
                {
                    BaseLib.GlobalValues.WeiTuoDataList_chaodan_all.Insert(0, weituo);
                    // The visible list gets the order only when the FormChaoDan window is open and
                    // showing the same code. The all-orders list gets it every time.
                    if (BaseLib.GlobalFunctions.FormIsExist(BaseLib.GlobalFormIDDefine.FormChaoDan))
                    {
                        VelnoVik.FormChaoDan win = BaseLib.GlobalFunctions.getFormByFormKey(BaseLib.GlobalFormIDDefine.FormChaoDan) as VelnoVik.FormChaoDan;
                        if (win.stockInfo.code == weituo.code)
                        {
                            BaseLib.GlobalValues.WeiTuoDataList_chaodan.Insert(0, weituo);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Syncs a profit/loss setting with an update to the order it placed, or keeps a latest
        /// copy of orders that match no setting. Setting updates end by raising
        /// OnUpdateProfitLossRecord with the Futures type.
        /// </summary>
        public void updateYingsunSetInfoByWeituoInf(BaseLib.Bean.WeiTuoInfo weituo)
        {
            try
            {
                BaseLib.bean.YingSunSetInfo yingsun = null;
                lock (BaseLib.GlobalValues.yingsunsetDataList)
                {
                    // A setting matches when its yingsunNo equals the local number with its first
                    // two characters dropped, for example local number "AB1001" gives "1001". A
                    // local number shorter than two characters, or a null one, throws here, and
                    // the exception is caught and logged below.
                    yingsun = BaseLib.GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == weituo.localNo.Substring(2));
                }
                if (yingsun != null)
                {
                    // Only settings with a chaodanSystemNo record the order in the chaodan lists
                    // and check the auto-order triggers. All of this runs on main's thread.
                    if (!BaseLib.GlobalFunctions.isNull(yingsun.chaodanSystemNo))
                    {
                        main.Invoke(new System.Action(() =>
                        {
                            addYingSunOrderData(weituo);

                            #region 当为反向单的状态为已成、已撤时，处理自动委托的触发标识
                            // The trigger check runs only when the order has finished: fully
                            // filled, cancelled, or in TRADE_STATUS_YICHEYUDAN.
                            if (weituo.status == BaseLib.GlobalConstants.TRADE_STATUS_WANQUAN ||
                                    weituo.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN||weituo.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN)
                            {
                                if (BaseLib.GlobalFunctions.FormIsExist(BaseLib.GlobalFormIDDefine.FormChaoDan))
                                {
                                    VelnoVik.FormChaoDan win = BaseLib.GlobalFunctions.getFormByFormKey(BaseLib.GlobalFormIDDefine.FormChaoDan) as VelnoVik.FormChaoDan;
                                    if (win.stockInfo.code == weituo.code)
                                    {
                                        if (win.isStartAutoOrder)
                                        {
                                            // The chaodan order is found by the setting's
                                            // exchangeNo + split char + chaodanSystemNo. The
                                            // window's pending auto orders are matched against its
                                            // local number.
                                            BaseLib.Bean.WeiTuoInfo chaodanInfo = BaseLib.GlobalFunctions.getWeituoInfoBySystemNo(yingsun.exchangeNo + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + yingsun.chaodanSystemNo);

                                            if (chaodanInfo != null)
                                            {
                                                // The buy side is checked before the sale side. When
                                                // one matches, its trigger flag is set and its
                                                // tjLocalNo is cleared, so a later update for the
                                                // same order no longer matches and cannot set the
                                                // flag again.
                                                if (win.autoBuyOrderInfo != null && win.autoBuyOrderInfo.tjLocalNo == chaodanInfo.localNo)
                                                {
                                                    win.needTriggerAutoBuyOrderFlag = true;//进入成功之后需要触发的自动委托以及情况信息
                                                    win.autoBuyOrderInfo.tjLocalNo = "";
                                                }
                                                else if (win.autoSaleOrderInfo != null && win.autoSaleOrderInfo.tjLocalNo == chaodanInfo.localNo)
                                                {
                                                    win.needTriggerAutoSaleOrderFlag = true;//进入成功之后需要触发的自动委托以及情况信息
                                                    win.autoSaleOrderInfo.tjLocalNo = "";
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }));
                    }
                    // For a cancelled order, the status name becomes code "3" and the unfilled
                    // rest counts as cancelled. For example, 10 ordered with 4 filled gives
                    // filledQuantity "4" and canceledQuantity "6".
                    if (weituo.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN || weituo.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                    {
                        yingsun.status = BaseLib.GlobalFunctions.getYingSunSetStatusNameByCode("3");
                        yingsun.filledQuantity = weituo.okNumber;
                        yingsun.canceledQuantity = (BaseLib.GlobalFunctions.PaseInt(weituo.tradeNumber) - BaseLib.GlobalFunctions.PaseInt(weituo.okNumber)).ToString();
                    }
                    else
                    {
                        // Otherwise the status comes from the fill: 0 filled gives code "8", a
                        // partial fill gives "4" and a full fill gives "5". The full-fill test
                        // compares tradeNumber and okNumber as strings, so "10" and "10" count as
                        // full, while "10" with "4" counts as partial.
                        if (BaseLib.GlobalFunctions.PaseInt(weituo.okNumber) == 0)
                        {
                            yingsun.status = BaseLib.GlobalFunctions.getYingSunSetStatusNameByCode("8");
                        }
                        else if (weituo.tradeNumber != weituo.okNumber)
                        {
                            yingsun.status = BaseLib.GlobalFunctions.getYingSunSetStatusNameByCode("4");
                        }
                        else
                        {
                            yingsun.status = BaseLib.GlobalFunctions.getYingSunSetStatusNameByCode("5");
                        }
                        yingsun.filledQuantity = weituo.okNumber;
                    }
                    //当如果设置已经处于非未启用状态时，则将订单信息窗体清空。
                    if (yingsun.status != BaseLib.GlobalFunctions.getYingSunSetStatusNameByCode("1") && BaseLib.GlobalFunctions.FormIsExist(BaseLib.GlobalFormIDDefine.FormYingSunSet))
                    {
                        main.Invoke(new System.Action(() =>
                        {
                            VelnoVik.search.FormYingSunSet win = BaseLib.GlobalFunctions.getFormByFormKey(BaseLib.GlobalFormIDDefine.FormYingSunSet) as VelnoVik.search.FormYingSunSet;
                            if (win.currYingSunNo == yingsun.yingsunNo)
                            {
                                win.clearData();
                                win.updateSetQuantity();
                            }
                        }));
                    }

                    if (BaseLib.GlobalEvents.OnUpdateProfitLossRecord != null)
                    {
                        BaseLib.GlobalEvents.OnUpdateProfitLossRecord(this, BaseLib.TradeType.Futures);

                    }
                }
                else
                {
                    #region 对yingsunWeiTuoInfoList data存储进行优化
                    // With no matching setting, yingsunWeiTuoInfoList keeps one entry per local
                    // number, and that entry is replaced only by a newer update.
                    BaseLib.Bean.WeiTuoInfo getWeituoInfo = null;
                    lock (BaseLib.GlobalValues.yingsunWeiTuoInfoList)
                    {
                        getWeituoInfo = BaseLib.GlobalValues.yingsunWeiTuoInfoList.FirstOrDefault(p => p.localNo == weituo.localNo);
                    }

                    bool isInsertFlag = false;
                    if (getWeituoInfo != null)
                    {
                        // Replacement happens when the filled count has risen, or when it is
                        // unchanged and the order is now cancelled. For example, stored okNumber 3
                        // with incoming 5 is replaced, but incoming 3 that is not cancelled is
                        // ignored. The find and the replacement take the lock separately.
                        if (BaseLib.GlobalFunctions.PaseInt(getWeituoInfo.okNumber) < BaseLib.GlobalFunctions.PaseInt(weituo.okNumber))
                        {
                            lock (BaseLib.GlobalValues.yingsunWeiTuoInfoList)
                            {
                                BaseLib.GlobalValues.yingsunWeiTuoInfoList[BaseLib.GlobalValues.yingsunWeiTuoInfoList.IndexOf(getWeituoInfo)] = weituo;
                            }
                            getWeituoInfo = weituo;//成交数发生了变化
                        }
                        else if (BaseLib.GlobalFunctions.PaseInt(getWeituoInfo.okNumber) == BaseLib.GlobalFunctions.PaseInt(weituo.okNumber) &&
                            (weituo.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEDAN || weituo.status == BaseLib.GlobalConstants.TRADE_STATUS_YICHEYUDAN))//撤掉了。
                        {
                            lock (BaseLib.GlobalValues.yingsunWeiTuoInfoList)
                            {
                                BaseLib.GlobalValues.yingsunWeiTuoInfoList[BaseLib.GlobalValues.yingsunWeiTuoInfoList.IndexOf(getWeituoInfo)] = weituo;
                            }
                            getWeituoInfo = weituo;
                        }
                    }
                    else
                    {
                        // Orders seen for the first time are appended to the end of the list.
                        isInsertFlag = true;
                    }
                    if (isInsertFlag)
                    {
                        lock (BaseLib.GlobalValues.yingsunWeiTuoInfoList)
                        {
                            BaseLib.GlobalValues.yingsunWeiTuoInfoList.Add(weituo);
                        }
                    }
                    #endregion
                    if (BaseLib.GlobalEvents.OnUpdateProfitLossRecord != null)
                    {
                        BaseLib.GlobalEvents.OnUpdateProfitLossRecord(this, BaseLib.TradeType.Futures);

                    }
                }
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// 处理服务器返回的成交数据
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoFilled(NetInfo obj)
        {
            try
            {
                // The fill payload is parsed from obj.infoT. The local number is taken from obj
                // further down.
                CommonClassLib.FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                // A fill whose filledNo and time already appear in the detail list is logged and
                // dropped. A repeated push then does not update positions or totals a second time.
                lock(BaseLib.GlobalValues.ChengJiaoDetailDataList){
                    if (BaseLib.GlobalValues.ChengJiaoDetailDataList.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
                    {
                        BaseLib.GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }
                bool onlyAddFilledDataFlag = false;
                // Fills of type "C" and "T" are flagged. They get the "调期单" trade type, are also
                // stored in TiaoqiDetailDataList, and show no fill popup, but they still play the
                // fill sound.
                if (responseInfo.filledType == "C")
                {
                    //主力合约平仓
                    onlyAddFilledDataFlag = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    //调期成交
                    onlyAddFilledDataFlag = true;
                }

                // The contract may be missing. The decimal count then stays 0, and name, currency,
                // exchange address and code type are left unset.
                CommonClassLib.UseContract contract = BaseLib.GlobalFunctions.getContractInfoByCodeAndExchange(responseInfo.code, responseInfo.exchangeCode);
                
                int priceDotLength = 0;
                if (contract != null)
                {
                    priceDotLength = BaseLib.GlobalFunctions.getMoneyDotLength(contract);
                }

                //根据成交回报信息生成成交数据
                BaseLib.Bean.ChengJiaoDetailInfo chengjiaoInfo = new BaseLib.Bean.ChengJiaoDetailInfo();
                chengjiaoInfo.accountNo = responseInfo.accountNo;
                chengjiaoInfo.buySale = BaseLib.GlobalFunctions.getBuySaleByCode(responseInfo.buySale);
                chengjiaoInfo.code = responseInfo.code;
                chengjiaoInfo.jiaoyisuo_code = responseInfo.exchangeCode;
                BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.code, responseInfo.exchangeCode);
                 if (contract != null)
                {
                    // A missing StockInfo leaves name and currencyName null through the ?.
                    // operator, while the contract fields are still filled in.
                    chengjiaoInfo.name = stockInfo?.name;
                    chengjiaoInfo.currencyNo = contract.CommodityFCurrencyNo;
                    chengjiaoInfo.currencyName = stockInfo?.currencyNo;
                    chengjiaoInfo.tradeAddress = contract.FExchangeNo;
                    chengjiaoInfo.codeType = getHeYueTypeName(contract.FCommodityType);
                }
                chengjiaoInfo.filledNo = responseInfo.filledNo;
                chengjiaoInfo.okNumber = responseInfo.filledNumber;
                chengjiaoInfo.pingcangNumber = "0";
                // Prices use the contract's decimal count. The fee and royalty use the global
                // moneyDotLen.
                chengjiaoInfo.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.filledPrice, priceDotLength);
                chengjiaoInfo.orderNo = responseInfo.orderNo;
                chengjiaoInfo.shouxufei = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.commsion,
                    BaseLib.GlobalValues.moneyDotLen);
                chengjiaoInfo.systemNo = responseInfo.systemNo;
                chengjiaoInfo.time = responseInfo.filledTime;
                chengjiaoInfo.date = responseInfo.filledDate;
                // The local number comes from the NetInfo envelope, not from the parsed response.
                chengjiaoInfo.localNo = obj.localSystemCode;
                chengjiaoInfo.tradeType = getOrderTypeByCd(responseInfo.orderType);
                if (onlyAddFilledDataFlag)
                {
                    chengjiaoInfo.tradeType = "调期单";
                }
                chengjiaoInfo.deliveryDate = responseInfo.deliveryDate;
                chengjiaoInfo.deliveryDateDisplay = BaseLib.GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);

                chengjiaoInfo.tradePrice = BaseLib.GlobalFunctions.getFormatMoney(responseInfo.errorCode, priceDotLength);//成交的"errorcode"字段中填有实际的成交价格
                //处理系统返回成交数据中交易价格为0的情况
                if (!BaseLib.GlobalFunctions.isNull(chengjiaoInfo.tradePrice))
                {
                    decimal temp = 0;
                    decimal.TryParse(chengjiaoInfo.tradePrice, out temp);
                    if (temp == 0)
                    {
                        chengjiaoInfo.tradePrice = "";
                    }
                }
                // For options whose FOptionStyle is not "E", the royalty is the real price of
                // okAdvPrice times the real unit value times the filled quantity, made negative
                // for a buy. For example, real price 2.5, unit 100 and quantity 3 give 750, so a
                // buy records -750.
                if (chengjiaoInfo.codeType == BaseLib.GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN
                    && contract.FOptionStyle != "E")
                {
                    decimal priceRate = BaseLib.GlobalFunctions.getRealUnitValue(contract);
                    {
                        decimal temp = BaseLib.GlobalFunctions.getRealPrice(contract, BaseLib.GlobalFunctions.PaseDecimal(chengjiaoInfo.okAdvPrice)) * priceRate
                            * BaseLib.GlobalFunctions.PaseInt(chengjiaoInfo.okNumber);
                        if (chengjiaoInfo.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)//买入
                        {
                            temp = temp * (-1);//支出资金
                        }
                        chengjiaoInfo.royalty = BaseLib.GlobalFunctions.getFormatMoney(temp.ToString(), BaseLib.GlobalValues.moneyDotLen);
                    }
                }
                //处理持仓及交割明细数据
                updateChicangByFilledData(chengjiaoInfo, responseInfo, contract);

                //处理成交总计数据
                generateChengJiaoTotalDataAccordingToChengJiaoDetailInfo(chengjiaoInfo);

                // Only when the order number is not yet indexed is the order found by system
                // number and registered under its order number. A fill larger than the order is
                // logged and capped, for example 12 filled against 10 ordered is recorded as 10.
                if (!BaseLib.GlobalValues.weituoDataDicOrderNo.ContainsKey(chengjiaoInfo.jiaoyisuo_code
                    + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoInfo.orderNo))
                {
                    BaseLib.Bean.WeiTuoInfo weituoInfo = BaseLib.GlobalFunctions.getWeituoInfoBySystemNo(chengjiaoInfo.jiaoyisuo_code
                        + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoInfo.systemNo);
                    if (weituoInfo != null)
                    {
                        BaseLib.GlobalValues.weituoDataDicOrderNo.TryAdd(chengjiaoInfo.jiaoyisuo_code
                            + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoInfo.orderNo, weituoInfo);
                        if (BaseLib.GlobalFunctions.PaseInt(responseInfo.filledNumber) > BaseLib.GlobalFunctions.PaseInt(weituoInfo.tradeNumber))
                        {
                            //成交量大于委托量，先记录下来
                            BaseLib.GlobalFunctions.logReceived("收到的成交数据中成交量比委托量还大！FilledResponseInfo=" + responseInfo.MyToString());
                            chengjiaoInfo.okNumber = weituoInfo.tradeNumber;
                        }
                    }
                }

                //处理期货代单返回的成交数据，扔到等待处理列表里面
                BaseLib.Bean.WeiTuoInfo futureWeituoInfo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(chengjiaoInfo.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + chengjiaoInfo.orderNo);
                // Market-maker orders are recognised by their local number prefix. Their
                // strategyId must split on '~' into exactly two parts, and the second part must
                // name a maker known to GetMaker.
                if (futureWeituoInfo != null && futureWeituoInfo.localNo.StartsWith(BaseLib.GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                {
                    string[] tempInfo = futureWeituoInfo.strategyId.Split('~');
                    if (tempInfo.Length == 2)
                    {
                        if (ValneNia.CommonFunction.GetMaker(tempInfo[1]) != null)
                        {
                            BaseLib.Bean.FilledDataFutureStock fd = new BaseLib.Bean.FilledDataFutureStock();
                            // The date and time are joined with "-".
                            fd.filledDateTime = responseInfo.filledDate + "-" + responseInfo.filledTime;
                            fd.futureOrderNo = responseInfo.orderNo;
                            fd.futureBuySale = responseInfo.buySale;
                            fd.futureExchange = responseInfo.exchangeCode;
                            fd.futureCode = responseInfo.code;
                            fd.futureFilledNo = responseInfo.filledNo;
                            fd.futureFilledPrice = responseInfo.filledPrice;
                            fd.futureFilledVol = responseInfo.filledNumber;
                            fd.futureFilledFee = responseInfo.commsion;

                            // Looks for a stock fill that arrived before this futures fill, with
                            // the same futures order number, volume and buy/sale. When one is
                            // found, its stock fields are copied in, both entries are marked
                            // matched and the waiting entry is removed. Otherwise fd is stored
                            // unmatched.
                            lock (BaseLib.GlobalValues.listWaitFilledFuture)
                            {
                                //这样避免股票成交数据已经比获取到的期货订单信息早，
                                BaseLib.Bean.FilledDataFutureStock temp = BaseLib.GlobalValues.listWaitFilledFuture.FirstOrDefault(p => p.futureOrderNo == responseInfo.orderNo && p.futureFilledVol == responseInfo.filledNumber && p.futureBuySale == fd.futureBuySale);
                                if (temp != null)
                                {
                                    lock (temp)
                                    {
                                        fd.stockCode = temp.stockCode;
                                        fd.stockExchange = temp.stockExchange;
                                        fd.stockFilledFee = temp.stockFilledFee;
                                        fd.stockFilledPriceAvg = temp.stockFilledPriceAvg;
                                        fd.stockFilledVol = temp.stockFilledVol;
                                        fd.stockOrderNo = temp.stockOrderNo;
                                        fd.stockOrderVol = temp.stockOrderVol;
                                        fd.stockBuySale = temp.stockBuySale;
                                        fd.stockLocalNo = temp.stockLocalNo;
                                        fd.stockSystemNo = temp.stockSystemNo;

                                        fd.matchedFlag = true;
                                        temp.matchedFlag = true;

                                        BaseLib.GlobalValues.listWaitFilledFuture.Remove(temp);
                                    }

                                    BaseLib.GlobalFunctions.logTradeData("期货成交数据后来，将等待列表中的数据的股票部分信息更新到新数据中！futureOrderNo=" + temp.futureOrderNo + ";stockLocalNo=" + temp.stockLocalNo);
                                }
                            }

                            // The paired or unpaired entry is added on main's thread under the
                            // list's lock.
                            main.Invoke(new System.Action(() =>
                            {
                                lock (BaseLib.GlobalValues.listFilledFutureStock)
                                {
                                    BaseLib.GlobalValues.listFilledFutureStock.Add(fd);
                                }
                            }));
                        }
                    }
                }

                //将成交数据放到成交查询数据中
                main.Invoke(new System.Action(() =>
                    {
                        //调期单保存到一个特殊的列表中去
                        if (onlyAddFilledDataFlag)
                        {
                            // Fills of type "C" or "T" are put at the head of both lists. Every
                            // other fill goes only into the detail list, which is also the list
                            // the repeat check above reads.
                            lock (BaseLib.GlobalValues.TiaoqiDetailDataList) { BaseLib.GlobalValues.TiaoqiDetailDataList.Insert(0, chengjiaoInfo); }
                        }
                        lock (BaseLib.GlobalValues.ChengJiaoDetailDataList) { BaseLib.GlobalValues.ChengJiaoDetailDataList.Insert(0, chengjiaoInfo); }
                    }));

                //增加成交提示窗口
                if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1" && (!onlyAddFilledDataFlag))
                {
                    ShowOrderFilledMsg(chengjiaoInfo, false);
                }

                //播放提示声音文件
                if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new System.Action(() =>
                    {
                        BaseLib.GlobalFunctions.playVoice(BaseLib.GlobalValues.filledSoundPlayer, BaseLib.GlobalValues.filledSoundFile);
                    }));
                }

            }
            catch (Exception e)
            {
                // A failure at any step is logged. Steps already done, such as position updates,
                // are not undone.
                BaseLib.GlobalFunctions.logException(e);
            }
        }
    }
    #endregion

}
