/*
 * Parses each raw message from the front server into a NetInfo and routes it by command code to a
 * handler on this object or on the shared logic instance. Error replies skip the dispatch: they go
 * to logic.doTradeError and are forwarded straight to the form. Stock messages are split a second
 * time, query results by clientNo ("1", "2", "3") and pushes by how GlobalFunctions classifies the
 * exchange code. Handlers work on shared GlobalValues lists and dictionaries, and UI changes are
 * marshalled onto the main form's thread through Invoke or BeginInvoke. The order-list handler
 * reads and then clears the global refresh flags, so a reload drops stale orders before adding
 * them again.
 */
using System;
using System.Collections.Generic;

using CommonClassLib;

using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;

using System.Linq;


using BaseLib;
using BaseLib.bean;
using BaseLib.ConditionOrder;
using BaseLib.Bean;
using BaseLib.Market;

using BaseLib.bean.IB;

using ATPPackage;

using VelnoVik;
using VelnoVik.search;
using CommonFunction;

namespace IxviVel
{
    /// <summary>
    /// Receives server messages for one client connection. The main and logic fields are used
    /// without null checks, so both must be set before data arrives; if one is missing, the
    /// exception is caught and logged by doOneReceivedData.
    /// </summary>
    public class FrontServerObj : ClientConnectionBase
    {
        /// <summary>
        /// Main window, used to run UI updates on its thread and to refresh holdings, condition
        /// orders and money or goods lists.
        /// </summary>
        public FormMain main;
        /// <summary>
        /// Applies pushed trading data (orders, fills, holdings, accounts, stop settings) to the
        /// shared global data.
        /// </summary>
        public FrontServerLogic logic;

        /// <summary>
        /// Handles one received message string. Everything runs inside a try block: an exception
        /// from parsing or from any handler is logged and not rethrown, and the final
        /// sendInfoToForm is then skipped for that message.
        /// </summary>
        public override void doOneReceivedData(string data)
        {
            try
            {
                GlobalFunctions.logOperation("开始接收数据！");
                
                NetInfo obj = new NetInfo();
                obj.MyReadString(data);

                GlobalFunctions.logOperation("数据解析完成！" + obj.code);

                // Contract, stock contract, strategy and strategy detail lists are left out of the
                // received-data log. Every other code, including error replies, is logged in full
                // before dispatch.
                if (obj.code != CommandCode.GETTCONTRACT && obj.code != CommandCode.GetContractStock && obj.code != CommandCode.GETSTRATEGY && obj.code != CommandCode.GETSTRATEGYDETAIL)
                {
                    GlobalFunctions.logReceived(data);
                }

                // A null or empty errorCode counts as success. Any other value that differs from
                // ErrorCode.SUCCESS sends the message to the error path, and none of the command
                // handlers below run for it.
                if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                {
                    logic.doTradeError(obj);

                    this.sendInfoToForm(obj);

                    return;
                }

                // Both login codes share one handler.
                if (obj.code == CommandCode.LOGIN || obj.code==CommandCode.LOGINHK)
                {
                    //登录成功
                    this.do_ReceiveLoginData(obj);
                }
                else if (obj.code.Equals(CommandCode.LOGINRID))
                {
                    //补原有的止损止盈单

                    //这里必须刷新界面因为，如果是调用do_ReceiveLoginData函数，界面可能还没完全起来
                    main.Invoke(new Action(() => {
                        // Invoke blocks the receiving thread until doGetYingSunData has run on the
                        // UI thread.
                        main.doGetYingSunData();
                    }));
                    // This early return means a LOGINRID message is never passed to
                    // sendInfoToForm, unlike the other successful codes.
                    return;
                }
                else if (obj.code.Equals(CommandCode.LOGINMULTI))
                {
                }
                else if (obj.code.Equals(CommandCode.MODIFYPW))
                {
                    //更改密码
                    this.do_ReceiveModifyPwd(obj);
                }
                else if (obj.code == CommandCode.TransferMoney)
                {
                    //账户出入金
                    this.do_ReceiveTransferMoney(obj);
                }
                else if (obj.code.Equals(CommandCode.GetTradeTime))
                {
                    //客户开市清市时间
                    this.do_ReceiveTradeTimeData(obj);
                }
                else if (obj.code == CommandCode.GETVERSION)
                {
                    //客户升级信息
                    this.do_ReceiveVersionData(obj);
                }
                else if (obj.code.Equals(CommandCode.GETEXCHANGE))
                {
                    //交易所
                    this.do_ReceiveExchangeData(obj);
                }
                else if (obj.code.Equals(CommandCode.GetExchangeStock))
                {
                    //交易所，股票
                    this.do_ReceiveExchangeDataStock(obj);
                }
                else if (obj.code.Equals(CommandCode.GETTCONTRACT))
                {
                    //商品
                    this.do_ReceiveContractData(obj);
                }
                else if (obj.code.Equals(CommandCode.GetContractStock))
                {
                    //商品,增加参数版
                    this.do_ReceiveContractDataStock(obj);
                }
                else if (obj.code.Equals(CommandCode.GetContractStockUpperTick))
                {
                    // The upper-tick stock reply has its own handler and is still forwarded to the
                    // form at the end.
                    this.do_ReceiveUpperTickDataStock(obj);
                }
                else if (obj.code.Equals(CommandCode.GETSTRATEGY))
                {
                    //通讯模式策略
                    this.do_ReceiveStrategyData(obj);
                }
                else if (obj.code.Equals(CommandCode.GETSTRATEGYDETAIL))
                {
                    // Strategy details, like strategy lists, were excluded from the received-data
                    // log above.
                    this.do_ReceiveStrategyDetailData(obj);
                }
                else if (obj.code.Equals(CommandCode.GetPlateList))
                {
                    // Plate lists come in two codes, one for futures and one for HK stock, and
                    // each has its own handler.
                    this.do_receivePlateDataFutures(obj);
                }
                else if (obj.code.Equals(CommandCode.GetPlateListStockHK))
                {
                    this.do_receivePlateDataStock(obj);
                }
                else if (obj.code.Equals(CommandCode.CURRENCYLIST))
                {
                    // The futures handler takes a clientNo equal to the futures user type and also
                    // an empty one. The stock user type goes to the stock handler. Any other
                    // clientNo is not handled, but the message is still forwarded to the form.
                    if (obj.clientNo == FormTradeFutures.userType || string.IsNullOrEmpty(obj.clientNo))
                    {
                        this.do_ReceiveCurrencyData(obj);
                    }
                    else if (obj.clientNo == FormTradeStockHK.userType)
                    {
                        this.do_ReceiveCurrencyDataStock(obj);
                    }
                }
                else if (obj.code.Equals(CommandCode.ACCOUNTSEARCH))
                {
                    //查询账户，期货
                    this.do_ReceiveAccountData(obj);
                }
                else if (obj.code.Equals(CommandCode.GetAccountListStock))
                {
                    //查询账户，股票
                    if (obj.clientNo == "1")
                    {
                        // For stock account queries, clientNo picks the market: "1" goes to the HK
                        // handler, "2" to the CN handler and "3" to the AM handler. Other values
                        // fall through with no handler.
                        this.do_ReceiveAccountDataStockHK(obj);
                    }
                    else if (obj.clientNo == "2")
                    {
                        this.do_ReceiveAccountDataStockCN(obj);
                    }
                    else if (obj.clientNo == "3")
                    {
                        this.do_ReceiveAccountDataStockAM(obj);
                    }
                }
                else if (obj.code == CommandCode.OPENDETAIL)
                {
                    //持仓信息，期货
                    this.do_ReceiveHoldDetailData(obj);
                }
                else if (obj.code == CommandCode.GetHoldListStock)
                {
                    //持仓信息，股票
                    if (obj.clientNo == "1")
                    {
                        // Same clientNo mapping as the account query: "1" HK, "2" CN, "3" AM.
                        this.do_ReceiveHoldDetailDataStockHK(obj);
                    }
                    else if (obj.clientNo == "2")
                    {
                        this.do_ReceiveHoldDetailDataStockCN(obj);
                    }
                    else if (obj.clientNo == "3")
                    {
                        this.do_ReceiveHoldDetailDataStockAM(obj);
                    }
                }
                else if (obj.code.Equals(CommandCode.GETYINGSUNLIST))
                {
                    //客户止损止盈
                    this.do_ReceiveYingSunSetData(obj);
                }
                else if (obj.code.Equals(CommandCode.GetConditionList))
                {
                    //客户条件单
                    this.do_ReceiveConditionSetData(obj);
                }
                else if (obj.code == CommandCode.FILLEDSEARCH)
                {
                    //历史成交，期货
                    this.do_ReceiveFilledData(obj);
                }
                else if (obj.code == CommandCode.GetFilledListStock)
                {
                    //历史成交，股票
                    if (obj.clientNo == "1")
                    {
                        // Filled-history replies use the same "1"/"2"/"3" market mapping.
                        this.do_ReceiveFilledDataStockHK(obj);
                    }
                    else if (obj.clientNo == "2")
                    {
                        this.do_ReceiveFilledDataStockCN(obj);
                    }
                    else if (obj.clientNo == "3")
                    {
                        this.do_ReceiveFilledDataStockAM(obj);
                    }
                }
                else if (obj.code == CommandCode.ORDERSEARCH)
                {
                    //历史委托，期货
                    this.do_ReceiveOrderData(obj);
                }
                else if (obj.code == CommandCode.GetOrderListStock)
                {
                    //历史委托，股票
                    if (obj.clientNo == "1")
                    {
                        // Order-history replies use the same "1"/"2"/"3" market mapping.
                        this.do_ReceiveOrderDataStockHK(obj);
                    }
                    else if (obj.clientNo == "2")
                    {
                        this.do_ReceiveOrderDataStockCN(obj);
                    }
                    else if (obj.clientNo == "3")
                    {
                        this.do_ReceiveOrderDataStockAM(obj);
                    }
                }
                else if (obj.code.Equals(CommandCode.SYSTEMNOGET))
                {
                    //系统号获取
                    logic.doReceivedResponseInfoSystemNo(obj);
                }
                else if (obj.code == CommandCode.SystemNoStockHK)
                {
                    //系统号获取,证券
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        // The exchange code is tested in order: HK, then inner (CN), then AM. If
                        // no predicate matches, no handler runs. Most stock push branches below
                        // follow this pattern.
                        logic.doReceivedResponseInfoSystemNoStockHK(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoSystemNoStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoSystemNoStockAM(obj);
                    }
                }
                else if (obj.code == CommandCode.ORDER || obj.code == CommandCode.ORDER002 || obj.code == CommandCode.ORDER003 || obj.code == CommandCode.ORDER004)
                {
                    //提交委托，期货
                    logic.doReceivedResponseInfoOrder(obj);
                }
                else if (obj.code == CommandCode.OrderStockHK)
                {
                    //提交委托，股票
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        // Stock order replies are routed with the same HK, inner, AM test order.
                        logic.doReceivedResponseInfoOrderStockHK(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoOrderStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoOrderStockAM(obj);
                    }
                }
                else if (obj.code == CommandCode.FILLEDCAST)
                {
                    //返回期货成交
                    if (GlobalFunctions.isInnerFuturesContract(obj.exchangeCode))
                    {
                        // Only exchanges classed as inner futures go to the inner handler. Every
                        // other exchange code, including an unknown one, goes to the general
                        // futures handler.
                        logic.doReceivedResponseInfoFilledInner(obj);
                    }
                    else
                    {
                        logic.doReceivedResponseInfoFilled(obj);
                    }
                }
                else if (obj.code == CommandCode.FilledStockHK)
                {
                    //返回证券成交
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        // Stock fill pushes use the HK, inner, AM test order, and an unmatched
                        // exchange code is dropped.
                        logic.doReceivedResponseInfoFilledStockHK(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoFilledStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoFilledStockAM(obj);
                    }
                }
                else if (obj.code == CommandCode.MODIFY)
                {
                    //修改委托，期货
                    logic.doReceivedResponseInfoModify(obj);
                }
                else if (obj.code == CommandCode.ModifyStockHK)
                {
                    //修改委托，股票
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        // Here the CN handler is the fallback for any exchange code that is
                        // neither HK nor AM. The other stock pushes instead test for inner stock
                        // and drop unmatched codes.
                        logic.doReceivedResponseInfoModifyStockHK(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoModifyStockAM(obj);
                    }
                    else
                    {
                        logic.doReceivedResponseInfoModifyStockCN(obj);
                    }
                }
                else if (obj.code == CommandCode.CANCELCAST)
                {
                    //返回期货撤单
                    logic.doReceivedResponseInfoCancel(obj);
                }
                else if (obj.code == CommandCode.CancelStockHK)
                {
                    //返回证券撤单
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        // Stock cancel pushes use the HK, inner, AM test order, and an unmatched
                        // exchange code is dropped.
                        logic.doReceivedResponseInfoCancelStockHK(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoCancelStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoCancelStockAM(obj);
                    }
                }
                else if (obj.code == CommandCode.ACCOUNTLAST)
                {
                    //期货用户账户信息推送
                    if (GlobalFunctions.isInnerFuturesContract(obj.exchangeCode))
                    {
                        // Account pushes split futures into inner and everything else, as the fill
                        // push does.
                        logic.doReceivedResponseInfoLastAccountInner(obj);
                    }
                    else
                    {
                        logic.doReceivedResponseInfoLastAccount(obj);
                    }
                }
                else if (obj.code == CommandCode.AccountStockHK)
                {
                    //证券用户账户信息推送
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        // Stock account pushes use the HK, inner, AM test order.
                        logic.doReceivedResponseInfoLastAccountStockHK(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoLastAccountStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoLastAccountStockAM(obj);
                    }
                }
                else if (obj.code == CommandCode.ORDERSTATUS)
                {
                    //返回期货委托状态更新
                    logic.doReceivedResponseInfoLastOrderStatus(obj);
                }
                else if (obj.code == CommandCode.StatusStockHK)
                {
                    //返回证券委托状态更新
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        // Stock order status pushes use the HK, inner, AM test order.
                        logic.doReceivedResponseInfoLastOrderStatusStockHK(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoLastOrderStatusStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoLastOrderStatusStockAM(obj);
                    }
                }
                else if (obj.code.Equals(CommandCode.HOLDSTATUS))
                {
                    //持仓更新,期货
                    logic.doReceivedResponseInfoLastHoldStatus(obj);

                    // The hold summary is rebuilt after each futures hold update, so the totals
                    // match the position just changed.
                    this.main.RefreshHoldSummary();
                }
                //证券
                else if (obj.code == CommandCode.HoldStockHK)
                {
                    //持仓更新,股票
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoLastHoldStatusStockHK(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoLastHoldStatusStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        logic.doReceivedResponseInfoLastHoldStatusStockAM(obj);
                    }
                    // This refresh runs after the classification chain whatever branch matched,
                    // even when the exchange code matched none.
                    this.main.RefreshHoldSummary();
                }
                else if (obj.code.Equals(CommandCode.SETYINGSUN))
                {
                    //设置止损
                    //只更新上下止损、上下止损状态和止损触发价格这3个属性
                    TimeSpan start = new TimeSpan(System.DateTime.Now.Ticks);
                    // Timing uses wall-clock ticks. If start is 10:00:00.000 and end is
                    // 10:00:00.015, dif.TotalMilliseconds logs 15. Duration() keeps the figure
                    // positive even if the clock moved backwards.
                    GlobalFunctions.logOperation("止损止盈设置开始时间：" + start.ToString());

                    // Per the existing note, only the up/down stop values, their states and the
                    // trigger price are updated.
                    logic.updateYingSunData(obj);

                    TimeSpan end = new TimeSpan(System.DateTime.Now.Ticks);
                    TimeSpan dif = end.Subtract(start).Duration();
                    GlobalFunctions.logOperation("止损止盈设置处理结束时间：" + end.ToString() + ";止损止盈设置处理需要的时间：" + dif.TotalMilliseconds + "毫秒");
                }
                else if (obj.code.Equals(CommandCode.DELYINGSUN))
                {
                    //删除止损
                    TimeSpan start = new TimeSpan(System.DateTime.Now.Ticks);
                    GlobalFunctions.logOperation("止损止盈设置删除开始时间：" + start.ToString());

                    // Deletion is timed and logged in the same way as setting.
                    logic.delYingSunData(obj);

                    TimeSpan end = new TimeSpan(System.DateTime.Now.Ticks);
                    TimeSpan dif = end.Subtract(start).Duration();
                    GlobalFunctions.logOperation("止损止盈设置删除处理结束时间：" + end.ToString() + ";止损止盈设置删除处理需要的时间：" + dif.TotalMilliseconds + "毫秒");
                }
                else if (obj.code.Equals(CommandCode.ConditionSet))
                {
                    //设置条件行
                    ConditionReqInfo info = new ConditionReqInfo();
                    // The condition order payload travels as a nested string in infoT and is
                    // parsed separately from the outer message.
                    info.MyReadString(obj.infoT);

                    // Matches on conditionOrderNo and takes the first entry found. A null result
                    // means the order is new to this client.
                    ConditionOrderInfo dispInfo = GlobalValues.conditionDataList.FirstOrDefault(m => m.conditionOrderNo == info.conditionOrderNo);
                    bool needInsert = false;
                    if (dispInfo != null)
                    {
                        //修改
                        //只有当修改内容时获取条件单内容才会返回有出发顺序的，前台修改暂停时管理端返回的顺序是空的
                        //此处只有修改内容时再次添加已经被取消的单条时，可以去掉之前确定的触发顺序
                        if (GlobalFunctions.isNull(dispInfo.tjSequence))
                        {
                            // When the stored trigger sequence is empty, only the sequence is
                            // copied from the reply and the other fields are left unchanged.
                            // Otherwise logic applies the full update from the request.
                            dispInfo.tjSequence = info.tjSequence;
                        }
                        else
                        {
                            logic.updateConditionOrderInfoByConditionReqInfo(dispInfo, info);
                        }
                        // In both update cases the status is reset to the not-yet-triggered
                        // constant, so a condition order that had been cancelled becomes active
                        // again.
                        dispInfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA;
                    }
                    else
                    {
                        needInsert = true;
                        // The new entry is built on this thread but added to conditionDataList
                        // only inside the Invoke below, on the UI thread, together with its view
                        // row.
                        dispInfo = logic.generateConditionOrderInfoByConditionReqInfo(info);
                    }

                    // Invoke is synchronous, so the list and the view are changed before this
                    // thread goes on to sendInfoToForm.
                    this.main.Invoke(new Action(() =>
                    {
                        // If another tab was showing, the warning label turns blue before tab 0 is
                        // selected. Its color is not reset here.
                        if (this.main.tabPageContainerConditionOrder.SelectedIndex != 0)
                        {
                            this.main.labConditionWarn.ForeColor = Color.Blue;
                        }
                        this.main.tabPageContainerConditionOrder.SelectedIndex = 0;


                        // needInsert decides between adding a new row and updating the existing
                        // one. The panel content is refreshed in both cases.
                        if (needInsert)
                        {
                            GlobalValues.conditionDataList.Add(dispInfo);
                            this.main.conditionAddToList(dispInfo);
                        }
                        else
                        {
                            this.main.conditionUpdateToList(dispInfo);
                        }
                        this.main.refreshConditionPanelContent();
                    }));
                }
                else if (obj.code.Equals(CommandCode.ConditionDel))
                {
                    //反馈设置条件行
                    ConditionDelInfo info = new ConditionDelInfo();
                    // A deletion reply carries its own ConditionDelInfo in infoT.
                    info.MyReadString(obj.infoT);

                    // A condition order number not found locally is ignored.
                    ConditionOrderInfo dispInfo = GlobalValues.conditionDataList.FirstOrDefault(m => m.conditionOrderNo == info.conditionOrderNo);
                    // The entry stays in conditionDataList and is only marked deleted, so its row
                    // is updated rather than removed.
                    if (dispInfo != null)
                    {
                        //修改
                        dispInfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_DEL;
                        this.main.Invoke(new Action(() =>
                        {
                            this.main.conditionUpdateToList(dispInfo);
                        }));
                    }
                }
                else if (obj.code == CommandCode.MoneyApply)
                {
                    //账户出入金回执
                    if (obj.clientNo == FormTradeFutures.userType)
                    {
                        // The apply receipt goes to the handler matching clientNo: futures or HK
                        // stock. Any other user type gets no receipt handling.
                        logic.doReceivedMoneyApplyInfoFutures(obj);
                    }
                    else if (obj.clientNo == FormTradeStockHK.userType)
                    {
                        logic.doReceivedMoneyApplyInfoStockHK(obj);
                    }
                    // The transfer-money handler runs for every MoneyApply reply, whatever the
                    // clientNo.
                    this.do_ReceiveTransferMoney(obj);
                }
                else if (obj.code == CommandCode.GetMoneyApplyList)
                {
                    //账户出入金流水
                    this.main.Invoke(new Action(() =>
                    {
                        // The payload is not read here. The list is rebuilt by the form on the UI
                        // thread.
                        this.main.buildMoneyApplyDataList();
                    }));
                }
                else if (obj.code == CommandCode.GoodsApply)
                {
                    if (obj.clientNo == FormTradeStockHK.userType)
                    {
                        // Goods applications are handled only for the HK stock user type.
                        logic.doReceivedDepositGoodsInfoStockHK(obj);
                    }
                }
                else if (obj.code == CommandCode.GetGoodsApplyList)
                {
                    //存取货流水
                    this.main.Invoke(new Action(() =>
                    {
                        // Goods flow lists are rebuilt by the form on the UI thread, like the
                        // money flow list.
                        this.main.buildGoodsApplyDataList();
                    }));
                }
                else if (obj.code == CommandCode.GetLoginHistoryList)
                {
                    //检查今日是否有登陆记录
                    this.main.BeginInvoke(new Action(() =>
                    {
                        // BeginInvoke queues the check without waiting, unlike the synchronous
                        // Invoke calls elsewhere in this method.
                        this.main.checkLoginHistoryToday();
                    }));
                }
                else if (obj.code == CommandCode.UpdateContractStock)
                {
                    //更改商品保证金
                    this.do_UpdateContractDataStock(obj);
                }
                // Reached after every dispatch branch except the error return, the LOGINRID return
                // and any exception.
                this.sendInfoToForm(obj);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so one bad message does not stop processing
                // of the next one.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles the futures order-history list in one of two modes. Normal load
        /// (isFrushOrderDataList false) adds orders, then requests fills. Refresh mode removes the
        /// chosen market's orders, re-adds them, adds up fees from fill details and then clears the
        /// refresh flags.
        /// </summary>
        private void do_ReceiveOrderData(NetInfo obj)
        {
            try
            {
                // Deserializes infoT into order replies, using the field order from
                // OrderResponseInfo.MyPropToString().
                List<OrderResponseInfo> responseInfoList=CommonFunction.CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);

                //重新加载委托的时候需要对清单重置
                if (GlobalValues.isFrushOrderDataList)
                {
                    // In refresh mode the request id is cleared. minOrderRequestId is then left
                    // alone and updateMaxLocalNo receives an empty string.
                    obj.localSystemCode = "";

                    for (int i = 0; i < responseInfoList.Count; i++)
                    {
                        OrderResponseInfo info = responseInfoList[i];

                        // Inner-futures orders are removed only when isFrushFuturesCN is set, and
                        // other futures only when isFrushFutures is set. The market not being
                        // refreshed keeps its entries.
                        if (GlobalFunctions.isInnerFuturesContract(info.exchangeCode) ? !GlobalValues.isFrushFuturesCN : !GlobalValues.isFrushFutures)
                        {
                            continue;
                        }

                        WeiTuoInfo weituoInfo = null;
                        // Each order is indexed three ways: by exchange plus system number, by
                        // local number, and by exchange plus order number. All three keys are
                        // removed so that no stale index survives. A missing key makes TryRemove
                        // return false, with no error.
                        GlobalValues.weituoDataDicSystemNo.TryRemove(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, out weituoInfo);
                        GlobalValues.weituoDataDicLocal.TryRemove(info.localNo, out weituoInfo);
                        GlobalValues.weituoDataDicOrderNo.TryRemove(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, out weituoInfo);
                    }
                }

                // Keeps the smallest request id seen. With a stored "120" and an incoming "95",
                // the id becomes "95". With an incoming "130", it stays "120".
                if (!string.IsNullOrEmpty(obj.localSystemCode))
                {
                    if (string.IsNullOrEmpty(GlobalValues.minOrderRequestId) || GlobalFunctions.PaseInt(GlobalValues.minOrderRequestId) > GlobalFunctions.PaseInt(obj.localSystemCode))
                    {
                        GlobalValues.minOrderRequestId = obj.localSystemCode;
                    }
                }

                //此属性没有用因为是成功之后透传的request值
                logic.updateMaxLocalNo(obj.localSystemCode);

                for (int i = 0; i < responseInfoList.Count; i++)
                {
                    OrderResponseInfo info = responseInfoList[i];

                    // Uses the same exchange plus system number key that the refresh loop removed.
                    // In refresh mode the refreshed market's orders therefore miss here and are
                    // added again.
                    WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);

                    if (weituoInfo != null)
                    {
                        logic.updateWeituoInfoByOrderResponseInfo(weituoInfo, info);
                    }
                    else
                    {
                        if (GlobalFunctions.isInnerFuturesContract(info.exchangeCode))
                        {
                            // Equivalent to not refreshing, or refreshing with the CN futures flag
                            // set. During a refresh of the other market only, inner orders that
                            // were not found are not added.
                            if ((GlobalValues.isFrushFuturesCN && GlobalValues.isFrushOrderDataList) || !GlobalValues.isFrushOrderDataList)
                            {
                                logic.addOrderDataInner(info);
                            }
                        }
                        else
                        {
                            // The same rule for non-inner futures, governed by isFrushFutures.
                            if ((GlobalValues.isFrushFutures && GlobalValues.isFrushOrderDataList) || !GlobalValues.isFrushOrderDataList)
                            {
                                logic.addOrderData(info);
                            }
                        }
                    }
                }
                // Normal load: strategy orders are loaded only if their list is still empty, and
                // the filled request is sent only after the order list has been processed.
                if (!GlobalValues.isFrushOrderDataList)
                {
                    //如果加载策略委单数据为空，则加载
                    if (GlobalValues.strategyAllOrderList.Count == 0)
                    {
                        GlobalFunctions.loadSelfDefineStrategyOrdersDataList();
                    }
                    // This order matters: fills are requested after the orders exist, so later
                    // fill handling can find the order each fill belongs to.
                    requestFilled();

                    //加载数据和自动断线重连必须进行拖拽单的刷新，这样才能防止断线之后，继续加委拖拽委托导致，推送给前台的拖拽单无效的可能性
                    if (GlobalValues.IsLoadingDataFlag && GlobalValues.isReconnectedFrontServer)
                    {
                        // Drag-order refresh needs both the loading flag and the reconnect flag,
                        // and also needs the form registered under key 1009 to exist.
                        if (GlobalFunctions.FormIsExist(1009))
                        {
                            main.Invoke(new Action(() => {
                                foreach (FormInterface item in GlobalValues.NeedMarketFormList.Values)
                                {
                                    if (item is FormDragOrder)
                                    {
                                        FormDragOrder form = item as FormDragOrder;
                                        // Only drag-order forms whose stock's guaDanNo is still in
                                        // GuaDanDataList are refreshed. The others are left as
                                        // they are.
                                        if (form.stock != null && GlobalValues.GuaDanDataList.FirstOrDefault(m => m.guaDanNo == form.stock.guaDanNo) != null)
                                        {
                                            (item as FormDragOrder).refreshGuaDanData();
                                        }
                                    }
                                }
                            }));
                        }
                    }
                }
                else
                {
                    //更新手续费和成交状态 
                    if (GlobalValues.isFrushFutures)
                    {
                        // isFrushFutures selects the general fill-detail list. Otherwise the CN
                        // futures list is used. Each fill's fee is added to its order's fee: an
                        // order fee of "2.5" plus a fill fee of "1.5" gives "4.0".
                        foreach (ChengJiaoDetailInfo info in GlobalValues.ChengJiaoDetailDataList)
                        {
                            ChengJiaoDetailInfo detailInfo = info;
                            WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByOrderNo(detailInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + detailInfo.orderNo);
                            if (weituoInfo != null)
                            {
                                weituoInfo.shouxufei = (GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(detailInfo.shouxufei)).ToString();
                            }
                        }
                    }
                    else
                    {
                        foreach (ChengJiaoDetailInfo info in GlobalValues.ChengJiaoDetailDataListFuturesCN)
                        {
                            ChengJiaoDetailInfo detailInfo = info;
                            // Orders are found by exchange code plus order number, the key shared
                            // with the order-number dictionary.
                            WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByOrderNo(detailInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + detailInfo.orderNo);
                            if (weituoInfo != null)
                            {
                                weituoInfo.shouxufei = (GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(detailInfo.shouxufei)).ToString();
                            }
                        }
                    }

                    // Clearing all three flags ends refresh mode. The next order list is treated
                    // as a normal load, which requests fills.
                    GlobalValues.isFrushFutures = false;
                    GlobalValues.isFrushFuturesCN = false;
                    GlobalValues.isFrushOrderDataList = false;

                    // The order search form under key 1004 is rebound on the UI thread so it shows
                    // the reloaded orders.
                    if (GlobalFunctions.FormIsExist(1004))
                    {
                        main.Invoke(new Action(() => {
                            ((GlobalFunctions.getFormByFormKey(1004)) as FormSearchOrder).bindData();
                        }));
                    }

                    if (GlobalFunctions.FormIsExist(1009))
                    {
                        // After a refresh, the drag-order forms are refreshed without the
                        // reconnect check used on the normal-load path.
                        main.Invoke(new Action(() => {
                            foreach (FormInterface item in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (item is FormDragOrder)
                                {
                                    FormDragOrder form = item as FormDragOrder;
                                    if (form.stock != null && GlobalValues.GuaDanDataList.FirstOrDefault(m => m.guaDanNo == form.stock.guaDanNo) != null)
                                    {
                                        (item as FormDragOrder).refreshGuaDanData();
                                    }
                                }
                            }
                        }));
                    }
                }
                
            }
            catch (Exception e)
            {
                // A failure part way through can leave refresh flags set and entries removed. The
                // exception is only logged.
                GlobalFunctions.logException(e);
            }
        }
    }
}
