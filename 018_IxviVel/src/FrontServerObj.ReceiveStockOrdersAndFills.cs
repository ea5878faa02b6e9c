/*
 * Parses batched order and fill messages from the front connection and merges them into the shared
 * global order indexes and fill lists, choosing the market for each row by contract lookup or
 * exchange-code checks. Order handlers first remove, during a refresh, each listed order from the
 * system-number, local-number and order-number indexes. They then track the smallest and largest
 * request ids, add or update each order through logic, and finally either request fills or sum
 * stored fill fees into the rebuilt orders. Fill handlers either rebuild the fill lists and rebind
 * the fill search form during a refresh, or, on a normal load, report to the login form, start a
 * relogin or prepare the active market form. UI work goes through main.Invoke, and each handler
 * logs and swallows its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CTPInvoke;
using CommonClassLib;
using BaseLib;
using CommonClassLib.Bean;
using SystemLogin;
using CommonFunction;
using BaseLib.Bean;
using VelnoVik.search;
using VelnoVik;
using System.Linq;
using FenneLio;
using HPSocketCS;

namespace IxviVel
{
    public partial class FrontServerObj : ClientConnectionBase
    {
        /// <summary>
        /// Main window used for all UI-thread work here through Invoke; its login field decides
        /// whether a finished load is reported to the login form or leads to relogin and
        /// market-form setup.
        /// </summary>
        public FormMain main;

        /// <summary>
        /// Performs the actual inserts, updates and fill bookkeeping for each market; the handlers
        /// only choose which of its methods to call, and in what order.
        /// </summary>
        public FrontServerLogic logic;


        #region 处理类中的消息

        /// <summary>
        /// 处理港股的list消息
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveOrderDataStockHK(NetInfo obj)
        {
            // Any exception is logged and swallowed, so whatever ran before it stays applied; if
            // the failure comes before the refresh flag is reset, isFrushOrderDataList stays set
            // for the next message.
            try
            {
                // The infoT text is split into OrderResponseInfo objects against the property list
                // returned by MyPropToString.
                List<OrderResponseInfo> orderList = CommonFunction.CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);

                // The code field is blanked here during a refresh, so the smallest-request-id
                // check below does not fire for that message and updateMaxLocalNo receives an
                // empty string.
                if (GlobalValues.isFrushOrderDataList)
                {
                    obj.localSystemCode = "";
                }

                // First pass only removes; adding happens in a second pass after the request-id
                // bookkeeping, so every listed order is out of the indexes before any of them is
                // added again.
                for (int i = 0; i < orderList.Count; i++)
                {
                    OrderResponseInfo orderInfo = orderList[i];
                    WeiTuoInfo removeInfo = null;
                    // Resolution tries the HK contract table first and falls back to the US table;
                    // the exchange prefix of the index keys comes from the resolved contract's
                    // FExchangeNo, not from the response.
                    ContractStockHK tempSH = GlobalFunctions.getContractInfoStockHK(orderInfo.code);
                    if (tempSH == null)
                    {
                        tempSH = GlobalFunctions.getContractInfoStockAM(orderInfo.code);
                    }
                    if (tempSH != null && GlobalValues.isFrushOrderDataList)
                    {
                        // Each order is dropped from all three indexes before the second loop, so
                        // it is rebuilt from the server copy instead of merged with the old one.
                        // As in the CN and US handlers, this runs only during a refresh. Orders
                        // whose code resolves to no HK or US contract are left untouched.
                        GlobalValues.weituoDataDicSystemNo.TryRemove(tempSH.FExchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.systemNo, out removeInfo);
                        // The local-number index is keyed by localNo alone, with no exchange
                        // prefix, unlike the other two indexes.
                        GlobalValues.weituoDataDicLocal.TryRemove(orderInfo.localNo, out removeInfo);
                        GlobalValues.weituoDataDicOrderNo.TryRemove(tempSH.FExchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.orderNo, out removeInfo);
                    }
                }

                // Keeps the smallest request id seen: with minOrderRequestId "120", a
                // localSystemCode of "95" replaces it because PaseInt gives 120 > 95, while "130"
                // leaves it; an empty stored value is replaced by any non-empty code.
                if (!string.IsNullOrEmpty(obj.localSystemCode))
                {
                    if (string.IsNullOrEmpty(GlobalValues.minOrderRequestId) || GlobalFunctions.PaseInt(GlobalValues.minOrderRequestId) > GlobalFunctions.PaseInt(obj.localSystemCode))
                    {
                        GlobalValues.minOrderRequestId = obj.localSystemCode;
                    }
                }

                // Runs for every message, refresh or not, after the removals and before any order
                // is added.
                logic.updateMaxLocalNo(obj.localSystemCode);

                // Second pass resolves the contract again, since the first pass kept no results.
                for (int i = 0; i < orderList.Count; i++)
                {
                    OrderResponseInfo orderInfo = orderList[i];
                    ContractStockHK tempSH = GlobalFunctions.getContractInfoStockHK(orderInfo.code);
                    if (tempSH == null)
                    {
                        tempSH = GlobalFunctions.getContractInfoStockAM(orderInfo.code);
                    }
                    if (tempSH != null)
                    {

                        // Lookup key is FExchangeNo, the split character and systemNo, the same
                        // form as the key removed in the first pass. The branch is picked by the
                        // exchange, not by which table resolved the contract, so a contract whose
                        // exchange is neither HK nor US is skipped.
                        WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoBySystemNo(tempSH.FExchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.systemNo);
                        //港股和美股一起订阅
                        if (GlobalFunctions.isStockHKContract(tempSH.FExchangeNo))
                        {
                            if (wtInfo != null)
                            {
                                logic.updateWeituoInfoByOrderResponseInfoStockHK(wtInfo, orderInfo);
                            }
                            else
                            {
                                logic.addOrderDataStockHK(orderInfo);
                            }
                        }
                        else if (GlobalFunctions.isStockAMContract(tempSH.FExchangeNo))
                        {
                            if (wtInfo != null)
                            {
                                logic.updateWeituoInfoByOrderResponseInfoStockAM(wtInfo, orderInfo);
                            }
                            else
                            {
                                logic.addOrderDataStockAM(orderInfo);
                            }
                        }


                    }
                }

                // Normal message: asks for HK fills next. A refresh skips this request and works
                // with the fill details already held.
                if (!GlobalValues.isFrushOrderDataList)
                {
                    //item委托登录中的任务不会被加载，则用这里补救
                    requestFilledStockHK();

                    // Needs both IsLoadingDataFlag and isReconnectedFrontServer, so a plain first
                    // login does not refresh drag-order windows from here.
                    if (!GlobalValues.isFrushOrderDataList && GlobalValues.IsLoadingDataFlag && GlobalValues.isReconnectedFrontServer)
                    {
                        //刷新拖拽下单窗口中的委托信息
                        //在重连的时候刷新拖拽下单
                        if (GlobalFunctions.FormIsExist(1009))
                        {
                            // Invoke runs the loop on the UI thread and blocks until it ends. A
                            // drag-order window is refreshed only when its stock is HK or US and
                            // the matching GuaDan list holds an entry whose Code, split character
                            // and Exchange equal the window's OriCode, split character and
                            // ExchangeSimpleCode.
                            main.Invoke(new Action(() =>
                                {
                                    // Walks NeedMarketFormList and acts only on FormDragOrder
                                    // instances; other window types are ignored.
                                    foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                                    {
                                        if (form is FormDragOrder)
                                        {
                                            FormDragOrder currFrom = form as FormDragOrder;
                                            //需要判断当前FORM的股票是否符合遍历到的委托
                                            if (currFrom.stock != null && currFrom.stock.MarketType == GlobalConstants.MarketType_StockHK && GlobalValues.GuaDanDataListStockHK.FirstOrDefault(d => (d.Code + GlobalConstants.ExchangeAndContract_SplitChar + d.Exchange) == currFrom.stock.OriCode + GlobalConstants.ExchangeAndContract_SplitChar + currFrom.stock.ExchangeSimpleCode) != null)
                                            {
                                                (form as FormDragOrder).refreshGuaDanData();
                                            }
                                            else if (currFrom.stock != null && currFrom.stock.MarketType == GlobalConstants.MarketType_StockAM && GlobalValues.GuaDanDataListStockAM.FirstOrDefault(d => (d.Code + GlobalConstants.ExchangeAndContract_SplitChar + d.Exchange) == currFrom.stock.OriCode + GlobalConstants.ExchangeAndContract_SplitChar + currFrom.stock.ExchangeSimpleCode) != null)
                                            {
                                                (form as FormDragOrder).refreshGuaDanData();
                                            }
                                        }
                                    }
                                }));
                        }
                    }
                }
                else
                {
                    // Refresh path: fees of the rebuilt orders are summed from stored fill
                    // details. Each HK fill is matched through the order-number index by
                    // jiaoyisuo_code plus orderNo, and a fill with no match is ignored. Example: a
                    // parsed order fee of 2 and a fill fee of 1.5 store "3.5".
                    foreach (ChengJiaoDetailInfo cjinfo in GlobalValues.ChengJiaoDetailDataListStockHK)
                    {
                        ChengJiaoDetailInfo currCJInfo = cjinfo;
                        WeiTuoInfo currInfo = GlobalFunctions.getWeituoInfoByOrderNo(currCJInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + currCJInfo.orderNo);
                        if (currInfo != null)
                        {
                            // Fees are parsed, added as decimals and written back as a string, so
                            // several fills for one order add up across iterations.
                            currInfo.shouxufei = (GlobalFunctions.PaseDecimal(currInfo.shouxufei) + GlobalFunctions.PaseDecimal(currCJInfo.shouxufei)).ToString();
                        }
                    }

                    foreach (ChengJiaoDetailInfo cjinfo in GlobalValues.ChengJiaoDetailDataListStockAM)
                    {
                        ChengJiaoDetailInfo currCJInfo = cjinfo;
                        string exchangeCode = "";
                        // US fills take their exchange from the US contract table instead of
                        // jiaoyisuo_code; if the code has no contract, exchangeCode stays "" and
                        // the key is the split character followed by orderNo.
                        ContractStockHK tempSH = GlobalFunctions.getContractInfoStockAM(currCJInfo.code);
                        if (tempSH != null)
                        {
                            exchangeCode = tempSH.FExchangeNo;
                        }
                        WeiTuoInfo currInfo = GlobalFunctions.getWeituoInfoByOrderNo(exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + currCJInfo.orderNo);
                        if (currInfo != null)
                        {
                            currInfo.shouxufei = (GlobalFunctions.PaseDecimal(currInfo.shouxufei) + GlobalFunctions.PaseDecimal(currCJInfo.shouxufei)).ToString();
                        }
                    }

                    // Cleared only after both fee loops; the order search form is then rebound on
                    // the UI thread so it shows the rebuilt orders.
                    GlobalValues.isFrushOrderDataList = false;
                    if (GlobalFunctions.FormIsExist(GlobalValues.SEARCH_ORDERDATA_FORM_KEY))
                    {
                        main.Invoke(new Action(() =>
                        {
                            ((FormSearchOrder)GlobalFunctions.getFormByFormKey(GlobalValues.SEARCH_ORDERDATA_FORM_KEY)).bindData();
                        }));

                    }


                    // After a refresh the drag-order windows are refreshed with the same matching
                    // rule as in the reconnect case, but without the loading or reconnect
                    // conditions.
                    if (GlobalFunctions.FormIsExist(1009))
                    {
                        main.Invoke(new Action(() =>
                        {
                            foreach (FormInterface form in GlobalValues.NeedMarketFormList.Values)
                            {
                                if (form is FormDragOrder)
                                {
                                    FormDragOrder currFrom = form as FormDragOrder;
                                    //需要判断当前FORM的股票是否符合遍历到的委托
                                    if (currFrom.stock != null && currFrom.stock.MarketType == GlobalConstants.MarketType_StockHK && GlobalValues.GuaDanDataListStockHK.FirstOrDefault(d => (d.Code + GlobalConstants.ExchangeAndContract_SplitChar + d.Exchange) == currFrom.stock.OriCode + GlobalConstants.ExchangeAndContract_SplitChar + currFrom.stock.ExchangeSimpleCode) != null)
                                    {
                                        (form as FormDragOrder).refreshGuaDanData();
                                    }
                                    else if (currFrom.stock != null && currFrom.stock.MarketType == GlobalConstants.MarketType_StockAM && GlobalValues.GuaDanDataListStockAM.FirstOrDefault(d => (d.Code + GlobalConstants.ExchangeAndContract_SplitChar + d.Exchange) == currFrom.stock.OriCode + GlobalConstants.ExchangeAndContract_SplitChar + currFrom.stock.ExchangeSimpleCode) != null)
                                    {
                                        (form as FormDragOrder).refreshGuaDanData();
                                    }
                                }
                            }
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Swallowed after logging; the caller receives no sign of the failure.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Mainland-stock counterpart of the HK handler. The exchange comes from the response's
        /// exchangeCode, removals happen in the same block that blanks localSystemCode, and orders
        /// are processed in reverse list order.
        /// </summary>
        private void do_ReceiveOrderDataStockCN(NetInfo obj)
        {
            try
            {
                List<OrderResponseInfo> orderList = CommonFunction.CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);

                // Every listed order is removed during a refresh, without the contract check the
                // HK handler applies, so keys are built from exchangeCode even for orders the
                // later filter will skip.
                if (GlobalValues.isFrushOrderDataList)
                {
                    obj.localSystemCode = "";

                    for (int i = 0; i < orderList.Count; i++)
                    {
                        OrderResponseInfo orderInfo = orderList[i];
                        WeiTuoInfo removeInfo = null;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(orderInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.systemNo, out removeInfo);
                        GlobalValues.weituoDataDicLocal.TryRemove(orderInfo.localNo, out removeInfo);
                        GlobalValues.weituoDataDicOrderNo.TryRemove(orderInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.orderNo, out removeInfo);
                    }
                }

                if (!string.IsNullOrEmpty(obj.localSystemCode))
                {
                    if (string.IsNullOrEmpty(GlobalValues.minOrderRequestId) || GlobalFunctions.PaseInt(GlobalValues.minOrderRequestId) > GlobalFunctions.PaseInt(obj.localSystemCode))
                    {
                        GlobalValues.minOrderRequestId = obj.localSystemCode;
                    }
                }

                // Called after the min-id update and before any add, the same order as in the
                // other order handlers.
                logic.updateMaxLocalNo(obj.localSystemCode);

                //反向遍历以保证委托顺序的正确性
                for (int i = orderList.Count - 1; i >= 0; i--)
                {
                    // With a list [A, B, C], the calls run for C, then B, then A. An order whose
                    // exchange fails isInnerStockContract is looked up but neither updated nor
                    // added.
                    OrderResponseInfo orderInfo = orderList[i];
                    WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoBySystemNo(orderInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.systemNo);

                    if (GlobalFunctions.isInnerStockContract(orderInfo.exchangeCode))
                    {
                        if (wtInfo != null)
                        {
                            logic.updateWeituoInfoByOrderResponseInfoStockCN(wtInfo, orderInfo);
                        }
                        else
                        {
                            logic.addOrderDataStockCN(orderInfo);
                        }
                    }
                }
                // Normal message: requests mainland fills. A refresh instead sums fees from
                // ChengJiaoDetailDataListStockCN, matched by jiaoyisuo_code plus orderNo, clears
                // the flag and rebinds the search form; unlike the HK handler, no drag-order
                // window is refreshed.
                if (!GlobalValues.isFrushOrderDataList)
                {
                    //item委托登录中的任务不会被加载，则用这里补救
                    requestFilledStockCN();
                }
                else
                {
                    foreach (ChengJiaoDetailInfo cjinfo in GlobalValues.ChengJiaoDetailDataListStockCN)
                    {
                        WeiTuoInfo currInfo = GlobalFunctions.getWeituoInfoByOrderNo(cjinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + cjinfo.orderNo);
                        if (currInfo != null)
                        {
                            currInfo.shouxufei = (GlobalFunctions.PaseDecimal(currInfo.shouxufei) + GlobalFunctions.PaseDecimal(cjinfo.shouxufei)).ToString();
                        }
                    }

                    GlobalValues.isFrushOrderDataList = false;
                    if (GlobalFunctions.FormIsExist(GlobalValues.SEARCH_ORDERDATA_FORM_KEY))
                    {
                        main.Invoke(new Action(() =>
                        {
                            ((FormSearchOrder)GlobalFunctions.getFormByFormKey(GlobalValues.SEARCH_ORDERDATA_FORM_KEY)).bindData();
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
        /// 处理美股的list消息
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveOrderDataStockAM(NetInfo obj)
        {
            // US-only counterpart of the mainland handler that walks the list forward. The HK
            // handler also routes US orders, but through contract lookup instead of the response's
            // exchangeCode.
            try
            {
                List<OrderResponseInfo> orderList = CommonFunction.CommonFunction.ObjectListFromString<OrderResponseInfo>(OrderResponseInfo.MyPropToString(), obj.infoT);

                // Same refresh rule as the other order handlers: blank localSystemCode, then
                // remove each listed order from all three indexes before anything is re-added.
                if (GlobalValues.isFrushOrderDataList)
                {
                    obj.localSystemCode = "";

                    for (int i = 0; i < orderList.Count; i++)
                    {
                        OrderResponseInfo orderInfo = orderList[i];
                        WeiTuoInfo removeInfo = null;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(orderInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.systemNo, out removeInfo);
                        GlobalValues.weituoDataDicLocal.TryRemove(orderInfo.localNo, out removeInfo);
                        GlobalValues.weituoDataDicOrderNo.TryRemove(orderInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.orderNo, out removeInfo);
                    }
                }

                if (!string.IsNullOrEmpty(obj.localSystemCode))
                {
                    if (string.IsNullOrEmpty(GlobalValues.minOrderRequestId) || GlobalFunctions.PaseInt(GlobalValues.minOrderRequestId) > GlobalFunctions.PaseInt(obj.localSystemCode))
                    {
                        GlobalValues.minOrderRequestId = obj.localSystemCode;
                    }
                }

                logic.updateMaxLocalNo(obj.localSystemCode);

                for (int i = 0; i < orderList.Count; i++)
                {
                    OrderResponseInfo orderInfo = orderList[i];
                    WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoBySystemNo(orderInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + orderInfo.systemNo);

                    // Orders whose exchangeCode fails isStockAMContract are dropped here, even
                    // though they were removed from the indexes during a refresh.
                    if (GlobalFunctions.isStockAMContract(orderInfo.exchangeCode))
                    {
                        if (wtInfo != null)
                        {
                            logic.updateWeituoInfoByOrderResponseInfoStockAM(wtInfo, orderInfo);
                        }
                        else
                        {
                            logic.addOrderDataStockAM(orderInfo);
                        }
                    }
                }
                // Non-refresh messages request US fills; a refresh sums fees from
                // ChengJiaoDetailDataListStockAM by jiaoyisuo_code plus orderNo, then resets the
                // flag and rebinds the order search form.
                if (!GlobalValues.isFrushOrderDataList)
                {
                    //item委托登录中的任务不会被加载，则用这里补救
                    requestFilledStockAM();
                }
                else
                {
                    foreach (ChengJiaoDetailInfo cjinfo in GlobalValues.ChengJiaoDetailDataListStockAM)
                    {
                        WeiTuoInfo currInfo = GlobalFunctions.getWeituoInfoByOrderNo(cjinfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + cjinfo.orderNo);
                        if (currInfo != null)
                        {
                            currInfo.shouxufei = (GlobalFunctions.PaseDecimal(currInfo.shouxufei) + GlobalFunctions.PaseDecimal(cjinfo.shouxufei)).ToString();
                        }
                    }

                    GlobalValues.isFrushOrderDataList = false;
                    if (GlobalFunctions.FormIsExist(GlobalValues.SEARCH_ORDERDATA_FORM_KEY))
                    {
                        main.Invoke(new Action(() =>
                        {
                            ((FormSearchOrder)GlobalFunctions.getFormByFormKey(GlobalValues.SEARCH_ORDERDATA_FORM_KEY)).bindData();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed like the other handlers.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 处理成交类的list消息
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveFilledData(NetInfo obj)
        {
            // Futures fill handler: a refresh rebuilds the chosen fill lists and returns, while a
            // normal load adds fills and then drives login completion, relogin or market-form
            // setup.
            try
            {
                // Parsed against the property list from FilledResponseInfo.MyPropToString.
                List<FilledResponseInfo> filledList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);

                //如果为刷新成交数据，先把列表清空
                if (GlobalValues.isFrushFilledDataList)
                {
                    // Invoke blocks, so the lists are cleared on the UI thread before any fill
                    // below is added; which lists are cleared depends on isFrushFuturesCN and
                    // isFrushFutures separately.
                    main.Invoke(new Action(() =>
                        {
                            if (GlobalValues.isFrushFuturesCN)
                            {
                                GlobalValues.ChengJiaoDetailDataList.Clear();
                                GlobalValues.ChengJiaoDataList.Clear();
                                GlobalValues.TiaoqiDetailDataList.Clear();
                            }
                            if (GlobalValues.isFrushFutures)
                            {
                                GlobalValues.ChengJiaoDetailDataListFuturesCN.Clear();
                                GlobalValues.ChengJiaoDataListFuturesCN.Clear();
                            }
                        }));
                    // An inner-futures fill is re-added only while isFrushFuturesCN is false, any
                    // other fill only while isFrushFutures is false. Example: with isFrushFutures
                    // true and isFrushFuturesCN false, only inner-futures fills are added.
                    for (int i = 0; i < filledList.Count; i++)
                    {
                        FilledResponseInfo filledInfo = filledList[i];
                        if (GlobalFunctions.isInnerFuturesContract(filledInfo.exchangeCode))
                        {
                            if (!GlobalValues.isFrushFuturesCN)
                            {
                                logic.addFilledDataInner(filledInfo);
                            }
                        }
                        else
                        {
                            if (!GlobalValues.isFrushFutures)
                            {
                                logic.addFilledData(filledInfo);
                            }
                        }
                    }
                    // All three flags are reset after this one message, so a refresh covers
                    // exactly one fill message.
                    GlobalValues.isFrushFutures = false;
                    GlobalValues.isFrushFuturesCN = false;
                    GlobalValues.isFrushFilledDataList = false;
                    if (GlobalFunctions.FormIsExist(GlobalValues.SEARCH_FILLEDDATA_FORM_KEY))
                    {
                        main.Invoke(new Action(() =>
                        {
                            ((FormSearchFill)GlobalFunctions.getFormByFormKey(GlobalValues.SEARCH_FILLEDDATA_FORM_KEY)).bindData();
                        }));
                    }
                    // Returning here skips the login report, relogin, market-form setup and the
                    // LMEOvernightPrompt call.
                    return;
                }

                // Normal load: each fill goes to addFilledDataInner or addFilledData depending on
                // isInnerFuturesContract, with no refresh-flag checks.
                for (int i = 0; i < filledList.Count; i++)
                {
                    FilledResponseInfo filledInfo = filledList[i];
                    if (GlobalFunctions.isInnerFuturesContract(filledInfo.exchangeCode))
                    {
                        logic.addFilledDataInner(filledInfo);
                    }
                    else
                    {
                        logic.addFilledData(filledInfo);
                    }
                }

                //判断是否是主界面打开,如果是主界面的就更新状态信息
                //            判断是主交易界面的  CTP登录成功后，需要判断是否可以主界面登录成功
                //（1，主交易界面   2，不是重新登录时主交易界，必须判断标志位  3，查询了订单和成交信息）时,就发消息给主界面
                if (this.main.login != null)
                {
                    // While main.login is set, the login form receives a LoadDataEnd notice and no
                    // relogin or market-form setup happens.
                    BaseLib.InfoData infod = new BaseLib.InfoData();
                    infod.InfoType = BaseLib.InfoType.LoadDataEnd;
                    this.main.login.SendInfoToFrom(infod);
                }
                else
                {
                    //如果是重连前置连接且已登录，则进行账户内所有资源的恢复:
                    //零、对于是交易柜台已经登录后掉线且收到查询成交回报的情形
                    //一、重新登录所有账户相关的合约（内地、香港、海外）
                    //二、恢复所有账户内已经登录的交易界面
                    if (GlobalValues.isReconnectedFrontServer)
                    {
                        // Each of the four fill handlers here adds one to hasReloginUserCount
                        // before calling reloginUser when reconnected to the front server.
                        GlobalValues.hasReloginUserCount++;
                        //重登录
                        reloginUser();


                    }

                    //第一次加载成交数据
                    else if (GlobalValues.IsLoadingDataFlag)
                    {
                        // Cleared first, so only the first fill message of a load prepares a
                        // market form; IsFuturesCNLoginFlag picks FormFuturesCNList, otherwise
                        // FormFuturesList is used.
                        GlobalValues.IsLoadingDataFlag = false;
                        if (GlobalValues.IsFuturesCNLoginFlag)
                        {
                            // The market-data request is sent from the current thread, while
                            // selectCurrStockInfo runs on the UI thread through Invoke.
                            if (GlobalFunctions.FormIsExist(GlobalValues.MARKET_FORM_KEY_FUTURESCN))
                            {
                                ((FormFuturesCNList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_KEY_FUTURESCN)).sendMarketDataRequestMessage();

                                main.Invoke(new Action(() =>
                                {
                                    ((FormFuturesCNList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_KEY_FUTURESCN)).selectCurrStockInfo();
                                }));
                            }
                            // IsFuturesCNLoginFlag is reset only on this branch, whether or not
                            // the form exists.
                            GlobalValues.IsFuturesCNLoginFlag = false;
                        }
                        else
                        {
                            if (GlobalFunctions.FormIsExist(GlobalValues.MARKET_FORM_KEY))
                            {
                                ((FormFuturesList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_KEY)).sendMarketDataRequestMessage();

                                main.Invoke(new Action(() =>
                                {
                                    ((FormFuturesList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_KEY)).selectCurrStockInfo();
                                }));
                            }
                        }
                    }
                }
                //伦敦夜盘行情推送的提示
                main.Invoke(new Action(() =>
                {
                    // Runs for every non-refresh futures fill message, including the login and
                    // relogin cases, on the UI thread.
                    main.LMEOvernightPrompt();
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 处理港股类的成交list消息
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveFilledDataStockHK(NetInfo obj)
        {
            // HK and US fill handler: contracts are resolved through the HK table and then the US
            // table, and the resolved exchange decides which logic method adds the fill.
            try
            {
                List<FilledResponseInfo> filledList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);


                // Both the HK and US detail lists are cleared on every message, refresh or not,
                // and Invoke blocks until that is done, before any fill is added.
                main.Invoke(new Action(() =>
                    {
                        GlobalValues.ChengJiaoDetailDataListStockHK.Clear();
                        GlobalValues.ChengJiaoDetailDataListStockAM.Clear();
                    }));
                // Refresh path: unresolved fills are skipped, the flag is reset, the fill search
                // form is rebound and the method returns.
                if (GlobalValues.isFrushFilledDataList)
                {

                    for (int i = 0; i < filledList.Count; i++)
                    {
                        FilledResponseInfo filledInfo = filledList[i];

                        ContractStockHK tempSH = GlobalFunctions.getContractInfoStockHK(filledInfo.code);
                        if (tempSH == null)
                        {
                            tempSH = GlobalFunctions.getContractInfoStockAM(filledInfo.code);
                        }
                        if (tempSH != null)
                        {
                            //港股和美股一起处理
                            if (GlobalFunctions.isStockHKContract(tempSH.FExchangeNo))
                            {
                                logic.addFilledDataStockHK(filledInfo);
                            }
                            else if (GlobalFunctions.isStockAMContract(tempSH.FExchangeNo))
                            {
                                logic.addFilledDataStockAM(filledInfo);
                            }
                        }
                    }
                    GlobalValues.isFrushFilledDataList = false;
                    if (GlobalFunctions.FormIsExist(GlobalValues.SEARCH_FILLEDDATA_FORM_KEY))
                    {
                        main.Invoke(new Action(() =>
                        {
                            ((FormSearchFill)GlobalFunctions.getFormByFormKey(GlobalValues.SEARCH_FILLEDDATA_FORM_KEY)).bindData();
                        }));
                    }
                    return;
                }

                // Normal load path; fills are added in list order.
                for (int i = 0; i < filledList.Count; i++)
                {
                    FilledResponseInfo filledInfo = filledList[i];
                    // Each fill is appended to filledDataListStock before resolution, so fills
                    // with no HK or US contract are kept there too.
                    GlobalValues.filledDataListStock.Add(filledInfo);
                    ContractStockHK tempSH = GlobalFunctions.getContractInfoStockHK(filledInfo.code);
                    if (tempSH == null)
                    {
                        tempSH = GlobalFunctions.getContractInfoStockAM(filledInfo.code);
                    }
                    if (tempSH != null)
                    {
                        //港股和美股一起处理
                        if (GlobalFunctions.isStockHKContract(tempSH.FExchangeNo))
                        {
                            logic.addFilledDataStockHK(filledInfo);
                        }
                        else if (GlobalFunctions.isStockAMContract(tempSH.FExchangeNo))
                        {
                            logic.addFilledDataStockAM(filledInfo);
                        }
                    }
                }


                //判断是否是主界面打开,如果是主界面的就更新状态信息
                //  判断是主交易界面的  CTP登录成功后，需要判断是否可以主界面登录成功
                //（1，主交易界面   2，不是重新登录时主交易界，必须判断标志位  3，查询了订单和成交信息）时,就发消息给主界面
                if (this.main.login != null)
                {
                    // Same login-form notice as the futures handler while main.login is set.
                    BaseLib.InfoData infod = new BaseLib.InfoData();
                    infod.InfoType = BaseLib.InfoType.LoadDataEnd;
                    this.main.login.SendInfoToFrom(infod);
                }
                else
                {

                    //如果是重连前置连接且已登录，则进行账户内所有资源的恢复:
                    //零、对于是交易柜台已经登录后掉线且收到查询成交回报的情形
                    //一、重新登录所有账户相关的合约（内地、香港、海外）
                    //二、恢复所有账户内已经登录的交易界面
                    if (GlobalValues.isReconnectedFrontServer)
                    {
                        // After reloginUser, the return skips the IsLoadingDataFlag block that
                        // follows as a separate if.
                        GlobalValues.hasReloginUserCount++;
                        //重登录
                        reloginUser();
                        return;

                    }

                    //第一次加载成交数据
                    if (GlobalValues.IsLoadingDataFlag)
                    {
                        // activedTradeFormKey chooses the market form: 1023 uses FormStockCNList
                        // under MARKET_FORM_STOCK_KEY, the four HA keys use FormStockHAList, the
                        // US branch uses FormStockAMList and every other key falls back to the HK
                        // list form.
                        GlobalValues.IsLoadingDataFlag = false;
                        if (GlobalValues.activedTradeFormKey == 1023)
                        {
                            if (GlobalFunctions.FormIsExist(GlobalValues.MARKET_FORM_STOCK_KEY))
                            {
                                ((FormStockCNList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_STOCK_KEY)).sendMarketDataRequestMessage();

                                main.Invoke(new Action(() =>
                                {
                                    ((FormStockCNList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_STOCK_KEY)).selectCurrStockInfo();
                                }));
                            }
                        }
                        //美股行情（HA）界面
                        else if (GlobalValues.activedTradeFormKey == GlobalValues.TRADE_FORM_MARKET_HA_STOCK_KEY || GlobalValues.activedTradeFormKey == GlobalValues.TRADE_FORM_MARKET_HA_AH_STOCK_KEY || GlobalValues.activedTradeFormKey == GlobalValues.TRADE_FORM_MARKET_HA_HA_STOCK_KEY || GlobalValues.activedTradeFormKey == GlobalValues.TRADE_FORM_MARKET_HA_A50_STOCK_KEY)
                        {
                            // Covers any of the four TRADE_FORM_MARKET_HA keys; nothing happens if
                            // the form under MARKET_FORM_STOCK_AM_KEY is not open.
                            if (GlobalFunctions.FormIsExist(GlobalValues.MARKET_FORM_STOCK_AM_KEY))
                            {
                                ((FormStockHAList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_STOCK_AM_KEY)).sendMarketDataRequestMessage();

                                main.Invoke(new Action(() =>
                                {
                                    ((FormStockHAList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_STOCK_AM_KEY)).selectCurrStockInfo();
                                }));
                            }
                        }
                        //美股行情界面
                        else if (GlobalValues.activedTradeFormKey == 1024 || GlobalValues.activedTradeFormKey == 1044 && GlobalValues.CurrentStockTradeType == GlobalValues.TRADE_TYPE_BUY)
                        {
                            // Because && binds tighter than ||, the condition above reads key ==
                            // 1024 || (key == 1044 && CurrentStockTradeType == TRADE_TYPE_BUY);
                            // key 1044 with any other trade type falls through to the HK form.
                            if (GlobalFunctions.FormIsExist(GlobalValues.MARKET_FORM_KEY_STOCKAM))
                            {
                                ((FormStockAMList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_KEY_STOCKAM)).sendMarketDataRequestMessage();

                                main.Invoke(new Action(() =>
                                {
                                    ((FormStockAMList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_KEY_STOCKAM)).selectCurrStockInfo();
                                }));
                            }
                        }
                        else    //港股行情界面
                        {
                            // Fallback for every key not matched above.
                            if (GlobalFunctions.FormIsExist(GlobalValues.MARKET_FORM_STOCK_HK_KEY))
                            {
                                ((FormStockHKList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_STOCK_HK_KEY)).sendMarketDataRequestMessage();

                                main.Invoke(new Action(() =>
                                {
                                    ((FormStockHKList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_STOCK_HK_KEY)).selectCurrStockInfo();
                                }));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; IsLoadingDataFlag stays set if the failure comes before it
                // is cleared.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 处理内地股票的成交list消息
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveFilledDataStockCN(NetInfo obj)
        {
            // Mainland-stock fill handler, split by isInnerStockContract on the response's
            // exchangeCode rather than by contract lookup.
            try
            {
                List<FilledResponseInfo> filledList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);


                // Only the mainland detail list is cleared, and only during a refresh; the HK
                // handler clears its lists on every message.
                if (GlobalValues.isFrushFilledDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.ChengJiaoDetailDataListStockCN.Clear();
                    }));
                    for (int i = 0; i < filledList.Count; i++)
                    {
                        FilledResponseInfo filledInfo = filledList[i];
                        if (GlobalFunctions.isInnerStockContract(filledInfo.exchangeCode))
                        {
                            logic.addFilledDataStockCN(filledInfo);
                        }
                    }
                    GlobalValues.isFrushFilledDataList = false;
                    if (GlobalFunctions.FormIsExist(GlobalValues.SEARCH_FILLEDDATA_FORM_KEY))
                    {
                        main.Invoke(new Action(() =>
                        {
                            ((FormSearchFill)GlobalFunctions.getFormByFormKey(GlobalValues.SEARCH_FILLEDDATA_FORM_KEY)).bindData();
                        }));
                    }
                    return;
                }

                for (int i = 0; i < filledList.Count; i++)
                {
                    FilledResponseInfo filledInfo = filledList[i];
                    // Every fill, mainland or not, is appended to filledDataListStock; only
                    // mainland fills reach addFilledDataStockCN.
                    GlobalValues.filledDataListStock.Add(filledInfo);
                    if (GlobalFunctions.isInnerStockContract(filledInfo.exchangeCode))
                    {
                        logic.addFilledDataStockCN(filledInfo);
                    }
                }

                //判断是否是主界面打开,如果是主界面的就更新状态信息
                //  判断是主交易界面的  CTP登录成功后，需要判断是否可以主界面登录成功
                //（1，主交易界面   2，不是重新登录时主交易界，必须判断标志位  3，查询了订单和成交信息）时,就发消息给主界面
                if (this.main.login != null)
                {
                    BaseLib.InfoData infod = new BaseLib.InfoData();
                    infod.InfoType = BaseLib.InfoType.LoadDataEnd;
                    this.main.login.SendInfoToFrom(infod);
                }
                else
                {
                    //如果是重连前置连接且已登录，则进行账户内所有资源的恢复:
                    //零、对于是交易柜台已经登录后掉线且收到查询成交回报的情形
                    //一、重新登录所有账户相关的合约（内地、香港、海外）
                    //二、恢复所有账户内已经登录的交易界面
                    if (GlobalValues.isReconnectedFrontServer)
                    {
                        GlobalValues.hasReloginUserCount++;
                        //重登录
                        reloginUser();

                        // Return skips the loading block, matching the HK handler.
                        return;

                    }

                    //第一次加载成交数据
                    if (GlobalValues.IsLoadingDataFlag)
                    {
                        // This handler always targets FormStockCNList under
                        // MARKET_FORM_KEY_STOCKCN, regardless of activedTradeFormKey; the HK
                        // handler's mainland case uses MARKET_FORM_STOCK_KEY instead.
                        GlobalValues.IsLoadingDataFlag = false;
                        {
                            if (GlobalFunctions.FormIsExist(GlobalValues.MARKET_FORM_KEY_STOCKCN))
                            {
                                ((FormStockCNList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_KEY_STOCKCN)).sendMarketDataRequestMessage();

                                main.Invoke(new Action(() =>
                                {
                                    ((FormStockCNList)GlobalFunctions.getFormByFormKey(GlobalValues.MARKET_FORM_KEY_STOCKCN)).selectCurrStockInfo();
                                }));
                            }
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
        /// 处理美股的成交list消息
        /// </summary>
        /// <param name="obj"></param>
        private void do_ReceiveFilledDataStockAM(NetInfo obj)
        {
            // US fill handler with the same refresh and normal-load structure as the mainland one,
            // filtered by isStockAMContract.
            try
            {
                List<FilledResponseInfo> filledList = CommonFunction.CommonFunction.ObjectListFromString<FilledResponseInfo>(FilledResponseInfo.MyPropToString(), obj.infoT);


                // Only the US detail list is cleared on refresh, so HK detail data is left as it
                // is.
                if (GlobalValues.isFrushFilledDataList)
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.ChengJiaoDetailDataListStockAM.Clear();
                    }));
                    for (int i = 0; i < filledList.Count; i++)
                    {
                        FilledResponseInfo filledInfo = filledList[i];
                        if (GlobalFunctions.isStockAMContract(filledInfo.exchangeCode))
                        {
                            logic.addFilledDataStockAM(filledInfo);
                        }
                    }
                    GlobalValues.isFrushFilledDataList = false;
                    if (GlobalFunctions.FormIsExist(GlobalValues.SEARCH_FILLEDDATA_FORM_KEY))
                    {
                        main.Invoke(new Action(() =>
                        {
                            ((FormSearchFill)GlobalFunctions.getFormByFormKey(GlobalValues.SEARCH_FILLEDDATA_FORM_KEY)).bindData();
                        }));
                    }
                    return;
                }

                for (int i = 0; i < filledList.Count; i++)
                {
                    FilledResponseInfo filledInfo = filledList[i];
                    // Every fill is appended to filledDataListStock before the US filter.
                    GlobalValues.filledDataListStock.Add(filledInfo);
                    if (GlobalFunctions.isStockAMContract(filledInfo.exchangeCode))
                    {
                        logic.addFilledDataStockAM(filledInfo);
                    }
                }

                //判断是否是主界面打开,如果是主界面的就更新状态信息
                //  判断是主交易界面的  CTP登录成功后，需要判断是否可以主界面登录成功
                //（1，主交易界面   2，不是重新登录时主交易界，必须判断标志位  3，查询了订单和成交信息）时,就发消息给主界面
                if (this.main.login != null)
                {
                    BaseLib.InfoData infod = new BaseLib.InfoData();
                    infod.InfoType = BaseLib.InfoType.LoadDataEnd;
                    this.main.login.SendInfoToFrom(infod);
                }
                else
                {
                    //如果是重连前置连接且已登录，则进行账户内所有资源的恢复:
                    //零、对于是交易柜台已经登录后掉线且收到查询成交回报的情形
                    //一、重新登录所有账户相关的合约（内地、香港、海外）
                    //二、恢复所有账户内已经登录的交易界面
                    if (GlobalValues.isReconnectedFrontServer)
                    {
                        GlobalValues.hasReloginUserCount++;
                        //重登录
                        reloginUser();

                        // Return skips the loading block after a relogin.
                        return;

                    }

                    //第一次加载成交数据
                    if (GlobalValues.IsLoadingDataFlag)
                    {
                        // Only the flag is cleared; unlike the other fill handlers, no market form
                        // is asked for data.
                        GlobalValues.IsLoadingDataFlag = false;
                    }
                }


            }
            catch (Exception ex)
            {
                // Logged and swallowed; the caller receives no sign of the failure.
                GlobalFunctions.logException(ex);
            }
        }


        #endregion
    }
}
