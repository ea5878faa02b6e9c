/*
 * Processes order-accepted and fill responses from the trade server and applies them to the
 * client's shared order, fill and position data. doReceivedResponseInfoOrder parses an order
 * response and looks up the order by an exchange-plus-system-number key. It either updates the
 * known WeiTuoInfo or builds a new one, registers it in the GlobalValues lookup dictionaries,
 * refreshes Guadan data and advances any linked condition order. doReceivedResponseInfoFilled
 * parses a fill, drops repeats, builds a ChengJiaoDetailInfo and updates positions and totals,
 * links the fill to its order, and for market-maker orders pairs it with waiting stock data.
 * updateYingsunSetInfoByWeituoInf carries an order's progress into its YingSunSetInfo, or keeps
 * the latest copy of an unlinked order in a side list. Changes to grid-bound lists and forms go
 * through main.Invoke or BeginInvoke, and each method with a body catches and logs exceptions
 * instead of rethrowing.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.DataManager.Contract;
using BaseLib.DataManager.Market;
using BaseLib.Entity;
using BaseLib.IImpl;
using BaseLib.OrderHelper;
using BaseLib.Params;
using BaseLib.Session;
using BaseLib.Util;
using BaseLib.Util.CacheManager;
using BaseLib.Util.ScreenControl.Grid;
using BaseLib.VersionInfo;
using BaseLib.WebApi.DataProvider.Response;
using ChartHelper;
using CommonClassLib;
using CommonFunction;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using MarketMessageConvert;
using PubClass;
using ShZd.Common.Extensions;
using ShZd.Common.FunctionHelper;
using ShZd.Common.Log;
using ShZd.Common.StringHelper;
using ShZdQuoteModel.Bean;
using ShZdQuoteModel.Bean.Entity;
using ShZdQuoteModel.DataManager;
using ShZdQuoteModel.Util;
using ShZdStockGroupTransfer.Params;
using FenneLio;
using FenneLio.Model;
using VelnoVik;
using VelnoVik.Params;
using VelnoVik.Util;
using VelnoVik.Util.Control;
using VelnoVik.Util.Control.Grid;
using VelnoVik.Util.Control.Grid.common_use;
using VelnoVik.Util.DataManager;
using VelnoVik.Util.Extend;
using VelnoVik.Util.Extend.IO;
using VelnoVik.Util.TradeWsConnect;
using VelnoVik.WaiPan;
using VelnoVik.WaiPan.Model;
using VelnoVik.WaiPan.Model.Payload;
using SystemLogin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Sends an order to the Hong Kong or AM stock Guadan update, chosen by the market type of
        /// its StockInfo and always with the "insert" action; a code with no StockInfo, or with any
        /// other market type, is ignored.
        /// </summary>
        public void updateGuadanDataByWeituoInfo(WeiTuoInfo orderInfo)
        {
            try
            {
                StockInfo sInfo = GlobalFunctions.getStockInfoStockHK(orderInfo.code);
                if (sInfo != null)
                {
                    if (sInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        updateGuaDanDataByWeituoInfoStockHK(orderInfo, "insert");
                    }
                    else
                        if (sInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        updateGuaDanDataByWeituoInfoStockAM(orderInfo, "insert");
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
       public void do_ErrorOrderSearchData(NetInfo obj)
        {
           
        }
       public void do_ErrorFilledSearchData(NetInfo obj)
        {
           
        }
        /// <summary>
        /// Handles an order-accepted response: obj carries the envelope codes and obj.infoT the
        /// payload. Known orders are updated in place; unknown ones are created, registered and
        /// shown newest-first. Afterwards it plays the notice sound, advances a matching condition
        /// order and may open the order search window.
        /// </summary>
        public void doReceivedResponseInfoOrder(NetInfo obj)
        {

            try
            {
                OrderResponseInfo oriInfo = new OrderResponseInfo();
                oriInfo.MyReadString(obj.infoT);
                // The lookup key is the exchange code, the split character and the system code
                // joined, e.g. exchange "E" and system "77" give "E"+split+"77"; the same key
                // shape is used for weituoDataDicSystemNo below.
                WeiTuoInfo orderInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                UseContract contractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(oriInfo.code, oriInfo.exchangeCode);
                // With no contract info the whole response is dropped: no order update, sound,
                // condition-order step or search-window opening takes place.
                if (contractInfo == null)
                {
                    return;
                }
                int dotLength = 0;
                // dotLength is used only when a new WeiTuoInfo is built in the else branch.
                dotLength = GlobalFunctions.getMoneyDotLength(contractInfo);
                if (orderInfo != null)
                {
                    // A response with command code ORDER002 marks the order as a forced close; the
                    // flag is set the same way on both branches.
                    orderInfo.isForcePingCang = (obj.code == CommandCode.ORDER002);
                    orderInfo.systemNo = obj.systemCode;
                    orderInfo.tradeType = getTradeTypeNameByCode(oriInfo.FIsRiskOrder);
                    orderInfo.date = oriInfo.orderDate;
                    orderInfo.time = oriInfo.orderTime;
                    orderInfo.userId = obj.todayCanUse;
                    orderInfo.xiadanUser = obj.todayCanUse;//传回数据无xiadanUser相关字段，但原代码用到了此字段，所以在此赋值
                    // An empty orderNo in the response never overwrites an order number the order
                    // already holds.
                    if (BaseLib.GlobalFunctions.isNull(oriInfo.orderNo) == false)
                    {
                        orderInfo.orderNo = oriInfo.orderNo;
                    }
                    orderInfo.origOrderNo = oriInfo.origOrderNo;

                    // The status moves to TRADE_STATUS_YIPAIDUI only when the order is in none of
                    // the six listed states, so an acceptance that arrives after a fill, cancel or
                    // failure does not roll the status back; colour and response text are updated
                    // only in that case.
                    if (orderInfo.status != GlobalConstants.TRADE_STATUS_BUFEN && orderInfo.status != GlobalConstants.TRADE_STATUS_WANQUAN && orderInfo.status != GlobalConstants.TRADE_STATUS_YICHEDAN && orderInfo.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN && orderInfo.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL && orderInfo.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)
                    {
                        orderInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;

                        orderInfo.cellFontColor = getStatusColor(orderInfo.status);
                        orderInfo.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;

                        // For a strategy order that has zhudongWeituoInfo, is not a chase order
                        // and has ZhiSunOrder above zero, the matching stock is flagged with
                        // hasNewMarketNeedUpdate.
                        if (string.IsNullOrEmpty(orderInfo.strategyId) == false && orderInfo.zhudongWeituoInfo != null && orderInfo.isZhuiDan == false && orderInfo.ZhiSunOrder > 0)
                        {
                            StockInfo sInfo = GlobalFunctions.getStockInfoByCodeAndMarketType(orderInfo.code, orderInfo.jiaoyisuo_code);
                            if (sInfo != null)
                            {
                                sInfo.hasNewMarketNeedUpdate = true;
                            }
                        }

                    }

                    // Entries are added only when the key is absent, so a WeiTuoInfo already
                    // registered under the same system-number or order-number key is kept and not
                    // replaced.
                    if (GlobalValues.weituoDataDicSystemNo.ContainsKey(orderInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.systemNo) == false)
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(orderInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.systemNo, orderInfo);
                    }
                    if (GlobalValues.weituoDataDicOrderNo.ContainsKey(orderInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.orderNo) == false)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(orderInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.orderNo, orderInfo);
                    }

                    // The Guadan refresh is chosen by exchange: inner futures, then CN-out futures
                    // (whose update takes no action argument), then everything else.
                    if (GlobalFunctions.isInnerFuturesContract(orderInfo.jiaoyisuo_code))
                    {
                        updateGuaDanDataInnerByWeituoInfo(orderInfo, "insert");
                    }
                    else if (ExchangeCode.IsFuturesCNOut(orderInfo.jiaoyisuo_code))
                    {
                        updateGuaDanDataINEByWeituoInfo(orderInfo);
                    }
                    else
                    {
                        updateGuaDanDataByWeituoInfo(orderInfo, "insert");
                    }

                    if (orderInfo.excelOrderFlag)
                    {
                        string pInfo = "";
                        pInfo += CommandCode.ORDER + "@" +
                            orderInfo.localNo + "@" +
                            orderInfo.systemNo + "@" +
                            orderInfo.orderNo + "@" +
                            orderInfo.jiaoyisuo_code + "@" +
                            orderInfo.code + "@" +
                            getBuySaleByName(orderInfo.buySale) + "@" +
                            orderInfo.tradeNumber + "@" +
                            orderInfo.tradePrice + "@" +
                            orderInfo.date + "@" +
                            orderInfo.time + "@" +
                            orderInfo.status;
                    }
                }
                else
                {

                    // A response for an unknown order creates the WeiTuoInfo from the response,
                    // the envelope, the contract and dotLength.
                    orderInfo = generateWeituoInfoByOrderResponseInfo(obj, oriInfo, contractInfo, dotLength);
                    orderInfo.isForcePingCang = (obj.code == CommandCode.ORDER002);

                    // New orders are also registered by local number, which the branch for known
                    // orders does not do.
                    if (GlobalValues.weituoDataDicLocal.ContainsKey(orderInfo.localNo) == false)
                    {
                        GlobalValues.weituoDataDicLocal.TryAdd(orderInfo.localNo, orderInfo);
                    }
                    if (GlobalValues.weituoDataDicSystemNo.ContainsKey(orderInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.systemNo) == false)
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(orderInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.systemNo, orderInfo);
                    }
                    if (GlobalValues.weituoDataDicOrderNo.ContainsKey(orderInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.orderNo) == false)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(orderInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.orderNo, orderInfo);
                    }

                    // Invoke runs the list insert synchronously on the UI thread; Insert(0, …)
                    // keeps the newest order first, and CN-out futures orders go to the separate
                    // Ine list.
                    main.Invoke(new Action(() =>
                    {
                        bool addWeituoDataFlag = true;
                        if (GlobalFunctions.isNull(orderInfo.strategyId) == false)
                        {
                            WeiTuoInfo winInfo = GlobalFunctions.getWeituoInfoByLocalNo(orderInfo.strategyId);
                        }
                        if (addWeituoDataFlag)
                        {
                            if (ExchangeCode.IsFuturesCNOut(orderInfo.jiaoyisuo_code))
                            {
                                lock (GlobalValues.WeiTuoDataListIne)
                                {
                                    GlobalValues.WeiTuoDataListIne.Insert(0, orderInfo);
                                }
                            }
                            else {
                                lock (GlobalValues.WeiTuoDataList)
                                {
                                    GlobalValues.WeiTuoDataList.Insert(0, orderInfo);
                                }
                            }
                        }
                    }));

                    // Only two routes exist here: CN-out futures get the INE Guadan update and all
                    // other exchanges the generic one with "insert".
                    if (ExchangeCode.IsFuturesCNOut(orderInfo.jiaoyisuo_code))
                    {
                        updateGuaDanDataINEByWeituoInfo(orderInfo);
                    }
                    else
                    {
                        updateGuaDanDataByWeituoInfo(orderInfo, "insert");
                    }

                    // OrderReceived is raised only when a new order was created, not when a known
                    // order was updated.
                    if (OrderReceived != null)
                    {
                        OrderReceived(orderInfo);
                    }
                }

                // The order sound plays for both branches when the config flag
                // "common_notice_ordered_flag" is "1".
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    }));
                }

                // A condition order is recognised by its local number prefix; removing the prefix
                // gives its tjSequence, e.g. prefix P and "P42" give "42".
                if (obj.localSystemCode.StartsWith(GlobalConstants.CONDITION_ORDER_LOCALNO_START))
                {
                    ConditionOrderInfo conditionInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == obj.localSystemCode.Replace(GlobalConstants.CONDITION_ORDER_LOCALNO_START, ""));
                    if (conditionInfo != null)
                    {
                        // The condition order's status is set to the name for code "5" before any
                        // form or list is refreshed.
                        conditionInfo.tjStatus = GlobalFunctions.getTJStatusByCode("5");
                        //下单成功后清空条件单设置界面左侧显示的单号单价等信息
                        if (GlobalFunctions.FormIsExist(1019) == true)
                        {
                            VelnoVik.search.FormConditionSet w = GlobalFunctions.getFormByFormKey(1019) as VelnoVik.search.FormConditionSet;
                            //判断左侧显示的单号是否为下单成功的单
                            if (!GlobalFunctions.isNull(w.currentConditionNo) && w.currentConditionNo == conditionInfo.tjSequence)
                            {
                                // Clearing the condition-setting form is done on the UI thread,
                                // and only when that form shows this condition order.
                                main.Invoke(new Action(() =>
                                {
                                    w.clearData();
                                }));
                            }
                        }

                        // An Add SmartOrder carrying the condition order's sequence and new status
                        // is passed to OrderHelper.RefreshOrders, and then OnUpdateConditionRecord
                        // is raised so condition lists reload.
                        main.Invoke(new Action(() =>
                        {
                            SmartOrder newOrder = new SmartOrder();
                            newOrder.ID = conditionInfo.tjSequence;
                            newOrder.ActionType = (int)SmartOrderAction.Add;
                            newOrder.StatusMessage = conditionInfo.tjStatus;

                            //从单前自发委托列表中把 已成交，已撤单等不在已执行查询中的数据 清除
                            //点同意下单时，添加智能单系统也调用了此快捷方法
                            OrderHelper.RefreshOrders(newOrder);
                            //相应当前条件设置列表
                            GlobalEvents.OnUpdateConditionRecord?.Invoke(this, TradeType.TradeDataReceived);
                        }));
                    }
                }

                //打开自发委托列表
                main.BeginInvoke(new Action(() =>
                {
                    // BeginInvoke queues this without waiting, so the handler returns before the
                    // search window opens; the flag is read when the queued action runs.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.OpenOrderSearch();
                    }
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Adds an order to the all-chaodan list unless an entry with the same systemNo is already
        /// there, newest first. It also adds it to WeiTuoDataList_chaodan when the form under key
        /// 1030 is open and its stock code matches. Callers in this document run it inside
        /// main.Invoke.
        /// </summary>
        public void addYingSunOrderData(WeiTuoInfo weituo)
        {
            try
            {
                //判断是否在智能单界面是否存在
                if (GlobalValues.WeiTuoDataList_chaodan_all.FirstOrDefault(p => p.systemNo == weituo.systemNo) == null)
                {
                    //智能单界面的委托，保存到智能单的委托dataSource中
                    GlobalValues.WeiTuoDataList_chaodan_all.Insert(0, weituo);
                    if (GlobalFunctions.FormIsExist(1030) == true)
                    {
                        VelnoVik.FormChaoDan w = GlobalFunctions.getFormByFormKey(1030) as VelnoVik.FormChaoDan;
                        //保存到智能单中
                        if (w.stockInfo.code == weituo.code)
                        {
                            GlobalValues.WeiTuoDataList_chaodan.Insert(0, weituo);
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
        /// Applies an order update to the YingSunSetInfo it belongs to: the status and quantities
        /// are set, auto-order triggers are armed on the form under key 1030, and the form under
        /// key 1018 is cleared. An order with no such record is kept in yingsunWeiTuoInfoList, one
        /// copy per local number.
        /// </summary>
        public void updateYingsunSetInfoByWeituoInf(WeiTuoInfo weituo)
        {
            try
            {
                YingSunSetInfo yingsun = null;
                lock (GlobalValues.yingsunsetDataList)
                {
                    // The record is matched by the order's local number without its first two
                    // characters, e.g. "AB123" matches yingsunNo "123"; a local number shorter
                    // than two characters throws, and the exception is caught and logged below.
                    yingsun = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == weituo.localNo.Substring(2));
                }
                if (yingsun != null)
                {
                    // Chaodan handling runs only when the record has a chaodanSystemNo, and all of
                    // it runs on the UI thread.
                    if (GlobalFunctions.isNull(yingsun.chaodanSystemNo) == false)
                    {
                        main.Invoke(new Action(() =>
                        {
                            //将委托数据添加到智能单数据集中
                            addYingSunOrderData(weituo);

                            // Only filled or cancelled states can arm an auto order, and only
                            // while the form under key 1030 shows the same code with auto ordering
                            // started.
                            if (weituo.status == GlobalConstants.TRADE_STATUS_WANQUAN || weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN || weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN)
                            {
                                //判断是否存在智能单，并且判断是否是启动的变化之后的
                                if (GlobalFunctions.FormIsExist(1030) == true)
                                {
                                    FormChaoDan w = GlobalFunctions.getFormByFormKey(1030) as FormChaoDan;
                                    if (w.stockInfo.code == weituo.code && w.isStartAutoOrder == true)
                                    {
                                        WeiTuoInfo satisfiedOrder = GlobalFunctions.getWeituoInfoBySystemNo(yingsun.exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + yingsun.chaodanSystemNo);
                                        //对应的智能单成交了
                                        if (satisfiedOrder != null)
                                        {
                                            // The buy side is checked first, so at most one flag
                                            // is set per update; clearing tjLocalNo stops a later
                                            // update for the same order from arming it again.
                                            if (w.autoBuyOrderInfo != null && w.autoBuyOrderInfo.tjLocalNo == satisfiedOrder.localNo)
                                            {
                                                w.needTriggerAutoBuyOrderFlag = true;
                                                w.autoBuyOrderInfo.tjLocalNo = "";//一旦成交之后需要将上一个智能单的本地号标记清空
                                            }
                                            else if (w.autoSaleOrderInfo != null && w.autoSaleOrderInfo.tjLocalNo == satisfiedOrder.localNo)
                                            {
                                                w.needTriggerAutoSaleOrderFlag = true;
                                                w.autoSaleOrderInfo.tjLocalNo = "";//一旦成交之后需要将上一个智能单的本地号标记清空
                                            }
                                        }
                                    }
                                    
                                }
                            }
                        }));
                    }

                    // On cancellation the record gets the status name for code "3", and the
                    // cancelled quantity is ordered minus filled, e.g. tradeNumber "10" and
                    // okNumber "4" give "6".
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN || weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                    {
                        yingsun.status = GlobalFunctions.getYingSunSetStatusNameByCode("3");
                        yingsun.filledQuantity = weituo.okNumber;
                        yingsun.canceledQuantity = (GlobalFunctions.PaseInt(weituo.tradeNumber) - GlobalFunctions.PaseInt(weituo.okNumber)).ToString();
                    }
                    else
                    {
                        // Otherwise a zero fill gives code "8", a fill that differs from the order
                        // size gives code "4" (e.g. 4 of 10), and a full fill gives code "5" (e.g.
                        // 10 of 10).
                        if (GlobalFunctions.PaseInt(weituo.okNumber) == 0)
                        {
                            yingsun.status = GlobalFunctions.getYingSunSetStatusNameByCode("8");
                        }
                        else if (weituo.tradeNumber != weituo.okNumber)
                        {
                            yingsun.status = GlobalFunctions.getYingSunSetStatusNameByCode("4");
                        }
                        else
                        {
                            yingsun.status = GlobalFunctions.getYingSunSetStatusNameByCode("5");
                        }
                        yingsun.filledQuantity = weituo.okNumber;
                    }

                    // For any status other than the name for code "1", the form under key 1018 is
                    // cleared and its quantity refreshed, but only if it is showing this same
                    // record.
                    if (yingsun.status != GlobalFunctions.getYingSunSetStatusNameByCode("1"))
                    {
                        //预设单可以停止跟踪了，
                        if (GlobalFunctions.FormIsExist(1018) == true)
                        {
                            main.Invoke(new Action(() =>
                            {
                                VelnoVik.search.FormYingSunSet w = GlobalFunctions.getFormByFormKey(1018) as VelnoVik.search.FormYingSunSet;
                                if (w.currYingSunNo == yingsun.yingsunNo)
                                {
                                    w.clearData();
                                    w.updateSetQuantity();
                                }
                            }));
                        }
                    }
                    //预设委托单相关
                    GlobalEvents.OnUpdateProfitLossRecord?.Invoke(this, TradeType.TradeDataReceived);
                }
                else
                {
                    // With no matching record, the list keeps one WeiTuoInfo per local number. A
                    // stored copy is replaced when the incoming fill count is higher, or equal
                    // with a cancelled status; e.g. stored 3 and incoming 5 replaces it, while
                    // incoming 2 keeps the stored copy. An unseen local number is appended.
                    WeiTuoInfo sameLocalInfo = null;
                    lock (GlobalValues.yingsunWeiTuoInfoList)
                    {
                        sameLocalInfo = GlobalValues.yingsunWeiTuoInfoList.FirstOrDefault(p => p.localNo == weituo.localNo);
                    }
                    bool addFlag = false;
                    if (sameLocalInfo != null)
                    {
                        if (GlobalFunctions.PaseInt(sameLocalInfo.okNumber) < GlobalFunctions.PaseInt(weituo.okNumber))
                        {
                            lock (GlobalValues.yingsunWeiTuoInfoList)
                            {
                                GlobalValues.yingsunWeiTuoInfoList[GlobalValues.yingsunWeiTuoInfoList.IndexOf(sameLocalInfo)] = weituo;
                            }
                            sameLocalInfo = weituo;
                        }
                        else if (GlobalFunctions.PaseInt(sameLocalInfo.okNumber) == GlobalFunctions.PaseInt(weituo.okNumber))
                        {
                            //成交数量小于委托数量
                            if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN || weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                            {
                                lock (GlobalValues.yingsunWeiTuoInfoList)
                                {
                                    GlobalValues.yingsunWeiTuoInfoList[GlobalValues.yingsunWeiTuoInfoList.IndexOf(sameLocalInfo)] = weituo;
                                }
                                sameLocalInfo = weituo;
                            }
                        }
                    }
                    else
                    {
                        addFlag = true;
                    }

                    if (addFlag)
                    {
                        lock (GlobalValues.yingsunWeiTuoInfoList)
                        {
                            GlobalValues.yingsunWeiTuoInfoList.Add(weituo);
                        }
                    }
                    GlobalEvents.OnUpdateProfitLossRecord?.Invoke(this, TradeType.TradeDataReceived);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Handles a fill response. It builds a ChengJiaoDetailInfo and updates positions and
        /// totals, then links the fill to its order and, for market-maker orders, pairs it with
        /// waiting stock data. It then inserts the fill into the detail lists on the UI thread and
        /// gives the popup and sound notices.
        /// </summary>
        public void doReceivedResponseInfoFilled(NetInfo obj)
        {
            try
            {
                FilledResponseInfo responseInfo = new FilledResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                lock (GlobalValues.ChengJiaoDetailDataList)
                {
                    // A fill is treated as a repeat when its filledNo and time match an entry
                    // already in the detail list; it is logged and nothing else happens. This
                    // works because the insert below runs synchronously through Invoke.
                    if (GlobalValues.ChengJiaoDetailDataList.FirstOrDefault(p => p.filledNo == responseInfo.filledNo && p.time == responseInfo.filledTime) != null)
                    {
                        GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                        return;
                    }
                }

                bool onlyAddFilledDataFlag = false;
                // Fill types "C" and "T" set onlyAddFilledDataFlag: the trade type label is
                // forced, the fill is also added to TiaoqiDetailDataList, and no fill popup is
                // shown, though the sound still plays.
                if (responseInfo.filledType == "C")
                {
                    onlyAddFilledDataFlag = true;
                }
                else if (responseInfo.filledType == "T")
                {
                    onlyAddFilledDataFlag = true;
                }

                UseContract contractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(responseInfo.code, responseInfo.exchangeCode);

                // dotLength stays 0 when the contract is not found, and the price is then
                // formatted with it.
                int dotLength = 0;

                if (contractInfo != null)
                {
                    dotLength = GlobalFunctions.getMoneyDotLength(contractInfo);
                }

                ChengJiaoDetailInfo infoNet = new ChengJiaoDetailInfo();
                infoNet.accountNo = responseInfo.accountNo;
                infoNet.buySale = getBuySaleByCode(responseInfo.buySale);
                infoNet.code = responseInfo.code;
                infoNet.jiaoyisuo_code = responseInfo.exchangeCode;

                StockInfo sInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(responseInfo.code, responseInfo.exchangeCode);
                // Name, currency, exchange and contract type are filled only when contract info
                // exists; otherwise they keep their defaults.
                if (contractInfo != null)
                {
                    //由产品管理方决定使用商品名称+月份的格式显示名称
                    infoNet.name = sInfo.name;
                    infoNet.currencyNo = ContractDataManager.GetCommissionCurrencyCode(sInfo);
                    infoNet.currencyName = infoNet.currencyNo;
                    infoNet.tradeAddress = contractInfo.FExchangeNo;
                    infoNet.codeType = getHeYueTypeName(contractInfo.FCommodityType);
                }
                infoNet.filledNo = responseInfo.filledNo;
                infoNet.okNumber = responseInfo.filledNumber;
                infoNet.pingcangNumber = "0";
                // The fill price uses the contract's money precision, while the commission uses
                // the global moneyDotLen.
                infoNet.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotLength);
                infoNet.orderNo = responseInfo.orderNo;
                infoNet.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.commsion, GlobalValues.moneyDotLen);

                infoNet.systemNo = responseInfo.systemNo;
                infoNet.time = responseInfo.filledTime;
                infoNet.date = responseInfo.filledDate;

                // The local number comes from the envelope, not from the fill payload.
                infoNet.localNo = obj.localSystemCode;

                infoNet.tradeType = getOrderTypeByCd(responseInfo.orderType);
                if (onlyAddFilledDataFlag)
                {
                    infoNet.tradeType = "调期单";
                }

                infoNet.deliveryDate = responseInfo.deliveryDate;
                infoNet.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);

                infoNet.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.errorCode, dotLength);
                if (GlobalFunctions.isNull(infoNet.tradePrice) == false)
                {
                    //为0时的特殊判断（防止成交回报中价格为0导致异常）
                    decimal checkPrice = default(decimal);
                    // TryParse leaves checkPrice at zero when the text does not parse, so
                    // unparseable text is cleared as well as a real zero.
                    decimal.TryParse(infoNet.tradePrice, out checkPrice);
                    if (checkPrice == decimal.Zero)
                    {
                        infoNet.tradePrice = "";
                    }
                }
                // For options whose FOptionStyle is not "E", royalty is the real price times the
                // unit value times the filled quantity, made negative for buys; e.g. price 2, unit
                // 100, quantity 3 gives 600, or -600 on a buy.
                if (infoNet.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN && contractInfo.FOptionStyle != "E")
                {
                    decimal realUnitValue = GlobalFunctions.getRealUnitValue(contractInfo);
                    decimal commission = GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(infoNet.okAdvPrice)) * realUnitValue * GlobalFunctions.PaseInt(infoNet.okNumber);
                    if (infoNet.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        commission = commission * (-1);
                    }
                    infoNet.royalty = GlobalFunctions.getFormatMoney(commission.ToString(), GlobalValues.moneyDotLen);
                }
                // Positions and then totals are updated from infoNet before the fill is linked to
                // its order or added to any list.
                updateChicangByFilledData(infoNet, responseInfo, contractInfo);

                generateChengJiaoTotalDataAccordingToChengJiaoDetailInfo(infoNet);

                // When the order number is not yet mapped, the order is found by system number and
                // registered under the order-number key. In that case a fill larger than the order
                // size is logged and capped, e.g. a fill of 12 on an order of 10 gives okNumber
                // "10".
                if (GlobalValues.weituoDataDicOrderNo.ContainsKey(infoNet.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + infoNet.orderNo) == false)
                {
                    WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoBySystemNo(infoNet.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + infoNet.systemNo);
                    if (weituo != null)
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(infoNet.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + infoNet.orderNo, weituo);
                        if (GlobalFunctions.PaseInt(responseInfo.filledNumber) > GlobalFunctions.PaseInt(weituo.tradeNumber))
                        {
                            GlobalFunctions.logReceived("收到的成交数据中成交量比委托量还大！FilledResponseInfo=" + responseInfo.MyToString());
                            infoNet.okNumber = weituo.tradeNumber;
                        }
                    }
                }
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByOrderNo(infoNet.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + infoNet.orderNo);
                if (weituoInfo != null)
                {
                    // Market-maker orders are recognised by their local number prefix; their
                    // strategyId must split on '~' into exactly two parts, the second naming a
                    // maker known to GetMaker.
                    if (weituoInfo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                    {
                        string[] sarry = weituoInfo.strategyId.Split(new char[] { '~' });

                        if (sarry.Length == 2 && ValneNia.CommonFunction.GetMaker(sarry[1]) != null)
                        {
                            //接到期货成交回报后，带入股票下单计算所需参数进行下单
                            BaseLib.Bean.FilledDataFutureStock data = new BaseLib.Bean.FilledDataFutureStock();
                            data.filledDateTime = responseInfo.filledDate + "-" + responseInfo.filledTime;
                            data.futureOrderNo = responseInfo.orderNo;
                            data.futureBuySale = responseInfo.buySale;
                            data.futureExchange = responseInfo.exchangeCode;
                            data.futureCode = responseInfo.code;
                            data.futureFilledNo = responseInfo.filledNo;
                            data.futureFilledPrice = responseInfo.filledPrice;
                            data.futureFilledVol = responseInfo.filledNumber;
                            data.futureFilledFee = responseInfo.commsion;

                            // The waiting list holds stock-side data that arrived before this
                            // futures fill; an entry matches on order number, filled volume and
                            // buy/sale. When one matches, its stock fields are copied, both are
                            // marked matched and it is removed; otherwise the data is added
                            // unmatched.
                            lock (GlobalValues.listWaitFilledFuture)
                            {
                                BaseLib.Bean.FilledDataFutureStock infoFuture = GlobalValues.listWaitFilledFuture.FirstOrDefault(p => p.futureOrderNo == responseInfo.orderNo && p.futureFilledVol == responseInfo.filledNumber && p.futureBuySale == data.futureBuySale);
                                if (infoFuture != null)
                                {
                                    lock (infoFuture)//股票股票下单数据找不到，原因是成交数据先来，股票成交数据后来，
                                    {

                                        //需要将等待列表中的数据的股票部分信息更新到新数据中

                                        data.stockCode = infoFuture.stockCode;
                                        data.stockExchange = infoFuture.stockExchange;
                                        data.stockFilledFee = infoFuture.stockFilledFee;
                                        data.stockFilledPriceAvg = infoFuture.stockFilledPriceAvg;
                                        data.stockFilledVol = infoFuture.stockFilledVol;
                                        data.stockOrderNo = infoFuture.stockOrderNo;
                                        data.stockOrderVol = infoFuture.stockOrderVol;
                                        data.stockBuySale = infoFuture.stockBuySale;
                                        data.stockLocalNo = infoFuture.stockLocalNo;
                                        data.stockSystemNo = infoFuture.stockSystemNo;

                                        data.matchedFlag = true;
                                        infoFuture.matchedFlag = true;

                                        GlobalValues.listWaitFilledFuture.Remove(infoFuture);
                                    }
                                    GlobalFunctions.logTradeData("期货成交数据后来，将等待列表中的数据的股票部分信息更新到新数据中！futureOrderNo=" + infoFuture.futureOrderNo + ";stockLocalNo=" + infoFuture.stockLocalNo);
                                }
                            }

                            // The futures/stock record is added on the UI thread whether or not a
                            // waiting entry matched.
                            main.Invoke(new Action(() =>
                            {
                                lock (GlobalValues.listFilledFutureStock)
                                {
                                    GlobalValues.listFilledFutureStock.Add(data);
                                }
                            }));
                        }

                    }
                }


                // The fill is inserted newest-first on the UI thread; "C" and "T" fills go into
                // both the Tiaoqi list and the detail list.
                main.Invoke(new Action(() =>
                {
                    if (onlyAddFilledDataFlag)
                    {
                        lock (GlobalValues.TiaoqiDetailDataList)
                        {
                            GlobalValues.TiaoqiDetailDataList.Insert(0, infoNet);
                        }
                    }

                    lock (GlobalValues.ChengJiaoDetailDataList)
                    {
                        GlobalValues.ChengJiaoDetailDataList.Insert(0, infoNet);
                    }
                }));

                // The fill popup is shown only for ordinary fills and only when
                // "common_notice_filledwin_flag" is "1".
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filledwin_flag", GlobalValues.SelfParamSetConfig) == "1" && onlyAddFilledDataFlag == false)
                {
                    ShowOrderFilledMsg(infoNet, false);
                }


                // The fill sound depends only on "common_notice_filled_flag", so "C" and "T" fills
                // also play it.
                if (GlobalFunctions.getIniValueFromDic("common", "common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile);
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }

}
