/*
 * Processes the trade server's responses to cancel, modify and place-order requests for each
 * market variant (StockAM, StockCN, StockHK and futures). Each handler parses NetInfo.infoT into a
 * response object and finds the stored WeiTuoInfo by a key of exchange code, separator and system
 * or order number. It then changes that record and calls the matching updateGuaDanData method to
 * refresh the pending-order grid. Order handlers create and register records that the cancel and
 * modify handlers later look up. Cancel handlers also track a cancel-all run in
 * GlobalValues.CancelOrderDic under a lock. UI work goes through main.Invoke or BeginInvoke, and
 * every handler logs and swallows its exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CommonClassLib;
using BaseLib;
using BaseLib.Bean;

namespace IxviVel
{
    /// <summary>
    /// 交易请求相关处理
    /// </summary>
    public partial class FrontServerLogic
    {
        #region ========== 响应 - 撤单 ==========

        #region 响应 - 撤单 - 美股
        /// <summary>
        ///  美股_撤单_委托响应
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoCancelStockAM(NetInfo obj)
        {
            // Any exception from parsing, lookup, locking or UI calls ends in the catch below, so
            // a failed response only leaves a log entry. Field changes made before the failure
            // stay on the order record.
            try
            {
                // A NetInfo whose code is CommandCode.CANCEL returns before infoT is parsed, so
                // neither the order record nor the cancel-all bookkeeping changes.
                if (obj.code.Equals(CommandCode.CANCEL))
                {
                    // 手动点X关闭撤单按钮
                    return;
                }
                // MyReadString fills the response from the raw infoT text. Only systemNo,
                // filledNumber, userId and cancelTime are read from it below.
                var cancelInfo = new CancelResponseInfo();
                cancelInfo.MyReadString(obj.infoT);
                // The lookup key is the response's exchange code, the separator and the system
                // number. Order responses use the same layout when they register records, so a
                // cancel for an order this client never saw gives null and is ignored.
                var info = GlobalFunctions.getWeituoInfoBySystemNo(
                        obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + cancelInfo.systemNo);
                if (info == null)
                    return;

                // 全部停止标志
                if (GlobalValues.CancelAllFlag)
                {
                    // flag is passed by ref to Monitor.Enter and becomes true only once the lock
                    // is really taken, so the finally block releases only a lock that is held.
                    var flag = false;
                    // Both cancel handlers in this file lock on the CancelOrderDic instance
                    // itself, so their mark-and-count steps never interleave.
                    object tmpLockObject = GlobalValues.CancelOrderDic;
                    // Inside the lock the entry for this order is set to true, and then the
                    // entries still false are counted. For example, with three orders in a
                    // cancel-all run the count drops 2, 1, 0, and only the third response reaches
                    // the liquidation branch. An order that is not a key is not marked, but the
                    // count is still taken, and an empty dictionary gives 0 at once.
                    System.Threading.Monitor.Enter(tmpLockObject, ref flag);
                    try
                    {
                        // 标记撤单完成
                        if (GlobalValues.CancelOrderDic.ContainsKey(info))
                            GlobalValues.CancelOrderDic[info] = true;
                        // 获取所有撤单执行相应
                        var count = GlobalValues.CancelOrderDic.Count(x => x.Value == false);
                        // 撤单执行相应成功
                        if (count == 0)
                        {
                            // 要是持仓界面开启 关闭全部持仓按钮
                            if (GlobalFunctions.FormIsExist(1007))
                            {
                                // The flag is cleared before the UI call, so later cancel
                                // responses skip this block. If form 1007 is not open, the flag
                                // stays set and each later response counts again.
                                GlobalValues.CancelAllFlag = false;
                                // Invoke is synchronous and runs while this thread still holds the
                                // lock. Other cancel responses therefore wait until the UI thread
                                // has slept one second and LiquidationAll has returned.
                                main.Invoke(new Action(() =>
                                {
                                    // This one-second sleep runs on the UI thread, so the window
                                    // stops responding until LiquidationAll is called on the hold
                                    // form (form key 1007, cast to FormSearchHold).
                                    System.Threading.Thread.Sleep(1000);
                                    (GlobalFunctions
                                        .getFormByFormKey(1007) as VelnoVik.search.FormSearchHold)
                                        .LiquidationAll();
                                }));
                            }
                        }
                    }
                    finally
                    {
                        // The lock is released here even when the UI call throws; the exception
                        // then reaches the outer catch.
                        if (flag)
                            System.Threading.Monitor.Exit(tmpLockObject);
                    }
                }

                // 判断是否已经被撤单
                if (!GlobalFunctions.isNull(cancelInfo.filledNumber) && cancelInfo.filledNumber == info.tradeNumber)
                {
                    // When filledNumber is present and equals the order quantity (for example both
                    // 100), the order is taken as fully filled. The method returns before any
                    // cancel fields or status are written.
                    return;
                }

                // The cancel user, time and response text are written before the status checks, so
                // they are stored even when one of the returns below leaves the status unchanged.
                info.chedanUser = cancelInfo.userId; // 撤单号
                info.chedanTime = cancelInfo.cancelTime; // 撤单时间
                info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;

                // 如果是已经撤单 已撤单余单 已经回报 正在撤单中 继续等待
                if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN ||
                    info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                {
                    // A repeated cancel response for an order that is already cancelled or partly
                    // cancelled stops here without changing colour or refreshing the grid.
                    return;
                }
                // Queued (YIPAIDUI) or waiting-to-send (DAISONGCHU) orders become fully cancelled;
                // partly filled (BUFEN) orders become cancelled-with-remainder.
                if (info.status == GlobalConstants.TRADE_STATUS_YIPAIDUI ||
                    info.status == GlobalConstants.TRADE_STATUS_DAISONGCHU)
                {
                    info.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN)
                {
                    info.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                else
                {
                    // Any other status, such as fully filled, is left as it is and the grid is not
                    // refreshed.
                    return;
                }

                // The cell colour is derived from the new status before the grid refresh, so the
                // refreshed row shows the new state in its matching colour.
                info.cellFontColor = getStatusColor(info.status);
                updateGuaDanDataByWeituoInfoStockAM(info);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 响应 - 撤单 - A股
        /// <summary>
        /// A股_撤单_委托响应
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoCancelStockCN(NetInfo obj)
        {
            // Works like the US-stock cancel handler, except that statuses are compared with
            // Equals and only YIPAIDUI maps to full cancellation.
            try
            {
                // A CANCEL-coded NetInfo returns before parsing, as in the US-stock handler.
                if (obj.code.Equals(CommandCode.CANCEL))
                {
                    // 手动点X关闭撤单按钮
                    return;
                }
                // The payload is parsed into the same CancelResponseInfo fields used by the
                // US-stock handler.
                var cancelInfo = new CancelResponseInfo();
                cancelInfo.MyReadString(obj.infoT);
                // The key is exchange code, separator and system number, matching the keys
                // registered by the A-share order handler.
                var info = GlobalFunctions.getWeituoInfoBySystemNo(
                        obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + cancelInfo.systemNo);
                // A response for an unknown system number is dropped without touching
                // CancelOrderDic.
                if (info == null)
                    return;

                // 全部停止标志
                if (GlobalValues.CancelAllFlag)
                {
                    // Same lock pattern as above: flag is true only when the lock is taken, and
                    // only then is it released in finally.
                    var flag = false;
                    // This locks the same CancelOrderDic instance as the US-stock handler, so
                    // cancel responses from both markets are serialized against each other.
                    object tmpLockObject = GlobalValues.CancelOrderDic;
                    // Entries are marked and counted exactly as in the US-stock handler. The last
                    // pending entry of a cancel-all run triggers liquidation when the hold form is
                    // open.
                    System.Threading.Monitor.Enter(tmpLockObject, ref flag);
                    try
                    {
                        // 标记撤单完成
                        if (GlobalValues.CancelOrderDic.ContainsKey(info))
                            GlobalValues.CancelOrderDic[info] = true;
                        // 获取所有撤单执行相应
                        var count = GlobalValues.CancelOrderDic.Count(x => x.Value == false);
                        // 撤单执行相应成功
                        if (count == 0)
                        {
                            // 要是持仓界面开启 关闭全部持仓按钮
                            if (GlobalFunctions.FormIsExist(1007))
                            {
                                // Cleared before the UI call so later responses skip the
                                // cancel-all block. If form 1007 is not open, it stays set.
                                GlobalValues.CancelAllFlag = false;
                                // Synchronous Invoke while the lock is held, so competing cancel
                                // responses wait for the sleep and LiquidationAll to finish.
                                main.Invoke(new Action(() =>
                                {
                                    // This sleep blocks the UI thread for one second before
                                    // liquidation starts.
                                    System.Threading.Thread.Sleep(1000);
                                    (GlobalFunctions
                                        .getFormByFormKey(1007) as VelnoVik.search.FormSearchHold)
                                        .LiquidationAll();
                                }));
                            }
                        }
                    }
                    finally
                    {
                        // The lock is released whether or not the block above threw.
                        if (flag)
                            System.Threading.Monitor.Exit(tmpLockObject);
                    }
                }

                // 判断是否已经被撤单
                if (!GlobalFunctions.isNull(cancelInfo.filledNumber) && cancelInfo.filledNumber == info.tradeNumber)
                {
                    // A fully filled order (filledNumber equal to tradeNumber) ends processing
                    // here with its record unchanged.
                    return;
                }

                // These fields are written even if a status check below returns early.
                info.chedanUser = cancelInfo.userId; // 撤单号
                info.chedanTime = cancelInfo.cancelTime; // 撤单时间
                // The response text is set to the cancelled constant before the status is known to
                // change.
                info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;

                // 如果是已经撤单 已撤单余单 已经回报 正在撤单中 继续等待
                if (info.status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) ||
                    info.status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                {
                    // An already-cancelled or partly cancelled order is not refreshed again.
                    return;
                }
                // Only YIPAIDUI becomes fully cancelled here. A DAISONGCHU status, which the
                // US-stock handler also converts, falls through to the final else and is left
                // unchanged.
                if (info.status.Equals(GlobalConstants.TRADE_STATUS_YIPAIDUI))
                {
                    info.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                }
                else if (info.status.Equals(GlobalConstants.TRADE_STATUS_BUFEN))
                {
                    // A partly filled order keeps its fills and is marked
                    // cancelled-with-remainder.
                    info.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                }
                else
                {
                    // Other statuses return without a colour change or grid refresh.
                    return;
                }

                // The colour is updated from the new status and then the A-share grid row is
                // refreshed.
                info.cellFontColor = getStatusColor(info.status);
                updateGuaDanDataByWeituoInfoStockCN(info);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #endregion

        #region ========== 响应 - 修改 ==========

        /// <summary>
        /// 交易所_修改_委托响应
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoModify(NetInfo obj)
        {
            // The catch swallows and logs any failure, so a bad modify response leaves the order
            // as far as it had been updated.
            try
            {
                // The modify response is parsed into OrderResponseInfo, the same type the order
                // handlers use. Its orderNumber, orderPrice and triggerPrice give the new values.
                var responseInfo = new OrderResponseInfo();
                responseInfo.MyReadString(obj.infoT);

                // The futures contract gives the number of decimals used to format the returned
                // prices.
                var myContract = GlobalFunctions.getContractInfoFutures(responseInfo.code);
                // 保留小数点位数
                var dotLength = 0;
                {
                    // Unlike the stock variants, there is no null check on the contract and no
                    // fallback argument is passed.
                    dotLength = GlobalFunctions.getMoneyDotLength(myContract);
                }

                // Modify responses are matched by exchange code and order number, not by system
                // number. This relies on the order handlers having registered the order number
                // first.
                var info = GlobalFunctions.getWeituoInfoByOrderNo(
                    responseInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                // If no record is found, the response is ignored: no grid refresh and no notice.
                if (info != null)
                {
                    // The quantity is always taken from the response. The price is changed only
                    // when the guard below allows it.
                    info.tradeNumber = responseInfo.orderNumber;
                    // 国内期货的盘口单，不再更新委托价格
                    if (info.priceType != "2" &&
                        info.priceType != "4")
                    {
                        // For priceType "2" or "4" the displayed order price is kept as it was,
                        // per the existing comment on those order types.
                        info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.orderPrice, dotLength);
                    }
                    // 触发价仅对止损限价单和止损市价单有效
                    if (info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT ||
                        info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPMARKET)
                    {
                        // For other order types any trigger price in the response is ignored.
                        info.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, dotLength);
                    }

                    // 更新委托信息
                    if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code))
                    {
                        updateGuaDanDataInnerByWeituoInfo(info);
                    }
                    else
                    {
                        updateGuaDanDataByWeituoInfo(info);
                    }
                    // canModifyFlag is set only after the grid refresh and only when the order was
                    // found.
                    info.canModifyFlag = true;
                    // 修改成功的窗体 任意键关闭
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        // MessageBox.Show is modal and Invoke waits for it, so this receiving
                        // thread is blocked until the user closes the notice.
                        main.Invoke(new Action(() =>
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009"), GlobalFunctions.getTxtByKey("Msg_Title_200001"));
                        }));
                    }
                    // For orders flagged excelOrderFlag, a text record is built with "@" between
                    // the fields: the MODIFY code, system number, order number, exchange,
                    // contract, buy/sell code, quantity, price, then order date and time. An
                    // example is MODIFY@sys@ord@exch@code@side@qty@price@date@time.
                    if (info.excelOrderFlag)
                    {
                        //收到交易请求应答->修改->提交成功
                        var message = "";
                        message += CommandCode.MODIFY;
                        //委托系统号
                        message += "@" + info.systemNo;
                        //委托单号
                        message += "@" + info.orderNo;
                        //交易所
                        message += "@" + info.jiaoyisuo_code;
                        //合约代码
                        message += "@" + info.code;
                        //买卖
                        message += "@" + getBuySaleByName(info.buySale);
                        //委托数量
                        message += "@" + info.tradeNumber;
                        //委托价格
                        message += "@" + info.tradePrice;
                        //委托时间
                        message += "@" + responseInfo.orderDate;
                        // Date and time go in as two separate "@" fields, so the record has ten
                        // fields counting the command code.
                        message += "@" + responseInfo.orderTime;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the caller sees no failure.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 香港_修改_委托响应
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoModifyStockHK(NetInfo obj)
        {
            // Failures anywhere below are logged by the catch and not rethrown.
            try
            {
                // Same parse-and-lookup flow as the futures modify handler, but prices come from
                // the Hong Kong stock contract and there is no trigger-price or priceType
                // handling.
                var responseInfo = new OrderResponseInfo();
                responseInfo.MyReadString(obj.infoT);

                // A null contract is allowed here: dotLength then stays 0.
                var myContract = GlobalFunctions.getContractInfoStockHK(responseInfo.code);
                // 保留小数点位数
                var dotLength = 0;
                {
                    if (myContract != null)
                    {
                        // The second argument 0 is passed through to getMoneyDotLength for stock
                        // contracts.
                        dotLength = GlobalFunctions.getMoneyDotLength(myContract, 0);
                    }
                }

                // The lookup is by exchange code and order number, as registered by the Hong Kong
                // order handler.
                var info = GlobalFunctions.getWeituoInfoByOrderNo(
                    responseInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                if (info != null)
                {
                    // Quantity and price are both always replaced by the values from the response.
                    info.tradeNumber = responseInfo.orderNumber;
                    // With no contract, the price is formatted with dotLength 0.
                    info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.orderPrice, dotLength);
                    // 更新委托信息
                    updateGuaDanDataByWeituoInfoStockHK(info);
                    // Set only after the Hong Kong grid row has been refreshed.
                    info.canModifyFlag = true;
                    // 修改成功的窗体 任意键关闭
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        // A synchronous modal notice; this thread waits until it is dismissed.
                        main.Invoke(new Action(() =>
                        {
                            // The title and body come from text resources looked up by key.
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009"), GlobalFunctions.getTxtByKey("Msg_Title_200001"));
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
        /// 美股_修改_委托响应
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoModifyStockAM(NetInfo obj)
        {
            // Any failure in the steps below is logged by the catch and swallowed.
            try
            {
                // US-stock counterpart of the Hong Kong modify handler. Only the contract lookup
                // and the grid update method differ.
                var responseInfo = new OrderResponseInfo();
                responseInfo.MyReadString(obj.infoT);

                // A missing US contract leaves dotLength at 0.
                var myContract = GlobalFunctions.getContractInfoStockAM(responseInfo.code);
                // 保留小数点位数
                var dotLength = 0;
                {
                    if (myContract != null)
                    {
                        // Decimal count for formatting the returned order price.
                        dotLength = GlobalFunctions.getMoneyDotLength(myContract, 0);
                    }
                }

                // The order is matched by exchange code and order number.
                var info = GlobalFunctions.getWeituoInfoByOrderNo(
                    responseInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                if (info != null)
                {
                    // Quantity and price are always overwritten; no trigger price is handled for
                    // US stocks.
                    info.tradeNumber = responseInfo.orderNumber;
                    // The price is formatted with the contract's decimal count before it is
                    // stored.
                    info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.orderPrice, dotLength);
                    // 更新委托信息
                    updateGuaDanDataByWeituoInfoStockAM(info);
                    // Set after the US grid refresh.
                    info.canModifyFlag = true;
                    // 修改成功的窗体 任意键关闭
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        // Blocks this thread until the modal notice is closed.
                        main.Invoke(new Action(() =>
                        {
                            // Same resource keys as the other modify handlers.
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009"), GlobalFunctions.getTxtByKey("Msg_Title_200001"));
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A股_修改_委托响应
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoModifyStockCN(NetInfo obj)
        {
            // Failures below are logged by the catch and not rethrown.
            try
            {
                // A-share counterpart of the Hong Kong modify handler.
                var responseInfo = new OrderResponseInfo();
                responseInfo.MyReadString(obj.infoT);

                // The A-share contract lookup uses getContractInfoStock; a null result leaves
                // dotLength at 0.
                var myContract = GlobalFunctions.getContractInfoStock(responseInfo.code);
                // 保留小数点位数
                var dotLength = 0;
                {
                    // The contract is null-checked here, unlike the futures modify handler.
                    if (myContract != null)
                    {
                        // Decimal count used to format the returned price.
                        dotLength = GlobalFunctions.getMoneyDotLength(myContract, 0);
                    }
                }

                // Matched by exchange code and order number, as registered by the A-share order
                // handler.
                var info = GlobalFunctions.getWeituoInfoByOrderNo(
                    responseInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                // An unknown order number makes the response a no-op.
                if (info != null)
                {
                    // The modified quantity and price replace the stored values.
                    info.tradeNumber = responseInfo.orderNumber;
                    // Formatted with dotLength, which is 0 when no contract was found.
                    info.tradePrice = GlobalFunctions.getFormatMoney(responseInfo.orderPrice, dotLength);
                    // 更新委托信息
                    updateGuaDanDataByWeituoInfoStockCN(info);
                    // Set after the A-share grid refresh.
                    info.canModifyFlag = true;
                    // 修改成功的窗体 任意键关闭
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_modifyedwin_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        // A modal notice via synchronous Invoke, shown only when the config flag
                        // is "1".
                        main.Invoke(new Action(() =>
                        {
                            // Same resource keys as the other modify handlers.
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100009"), GlobalFunctions.getTxtByKey("Msg_Title_200001"));
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region ========== 响应 - 下单 ==========
        /// <summary>
        ///  国内股票_下单_委托响应
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoOrderStockCN(NetInfo obj)
        {
            // The record is either an existing order updated in place or a new one built from the
            // response. The same variable is used by both branches.
            WeiTuoInfo info;
            // Any exception, including one from the UI calls, is logged by the catch. Steps
            // already done stay in effect.
            try
            {
                // The order acknowledgement is parsed into OrderResponseInfo. Its fields give
                // date, time, order numbers, user and risk-order code.
                var responseInfo = new OrderResponseInfo();
                responseInfo.MyReadString(obj.infoT);

                // The A-share contract gives the decimal count that
                // generateWeituoInfoByOrderResponseInfoStockCN receives for new records.
                var myContract = GlobalFunctions.getContractInfoStock(responseInfo.code);
                // 保留小数点位数
                var dotLength = 0;
                {
                    // No null check here; 0 is passed through as the second argument.
                    dotLength = GlobalFunctions.getMoneyDotLength(myContract, 0);
                }

                // The existing record is looked up by exchange code and obj.systemCode. This is
                // the key the cancel handler builds from its response.
                info = GlobalFunctions.getWeituoInfoBySystemNo(
                    obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                // A record already exists, for example one created when the order was sent, so it
                // is completed in place instead of being replaced.
                if (info != null)
                {
                    // Every acknowledged order is marked as not a forced close.
                    info.isForcePingCang = false;
                    // systemNo is set to the value just used in the lookup key, so the registered
                    // key below matches it.
                    info.systemNo = obj.systemCode;

                    // With isTradeStockCN set, the trade type is mapped from the response's
                    // risk-order code. Otherwise the market constant is used.
                    if (GlobalValues.isTradeStockCN)
                    {
                        info.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                    }
                    else
                    {
                        // The fallback trade type when isTradeStockCN is false.
                        info.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                    }

                    // Order date and time come from the server response.
                    info.date = responseInfo.orderDate;
                    info.time = responseInfo.orderTime;
                    // userId comes from obj.clientNo, while xiadanUser comes from the response's
                    // userId. The Hong Kong and US handlers take both from obj.todayCanUse.
                    info.userId = obj.clientNo; //委托员 2014/10/12
                    // The placing user comes from the parsed response.
                    info.xiadanUser = responseInfo.userId;

                    // An empty order number in the response leaves any order number already
                    // stored.
                    if (!GlobalFunctions.isNull(responseInfo.orderNo))
                    {
                        // This order number becomes part of the key that modify responses use.
                        info.orderNo = responseInfo.orderNo;
                    }

                    // origOrderNo is always overwritten, even with an empty value.
                    info.origOrderNo = responseInfo.origOrderNo; // 订单号
                    // The status moves to queued only if no partial fill, full fill or cancel has
                    // been recorded. This keeps a report that arrived before the acknowledgement
                    // from being rolled back to queued.
                    if (info.status != GlobalConstants.TRADE_STATUS_BUFEN &&
                        info.status != GlobalConstants.TRADE_STATUS_WANQUAN &&
                        info.status != GlobalConstants.TRADE_STATUS_YICHEDAN &&
                        info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                    {
                        // Status, colour and response text change together, so the row shows a
                        // consistent queued state.
                        info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        info.cellFontColor = getStatusColor(info.status);
                        info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }

                    // The record is registered under exchange code plus system number for cancel
                    // lookups. ContainsKey then TryAdd never replaces an entry already present.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(info.jiaoyisuo_code +
                                                                GlobalConstants.ExchangeAndContract_SplitChar +
                                                                info.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(
                                info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                info.systemNo, info);
                    }

                    // It is also registered under exchange code plus order number, which modify
                    // responses look up. The keys use info.jiaoyisuo_code, not obj.exchangeCode.
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code +
                                                                       GlobalConstants.ExchangeAndContract_SplitChar +
                                                                       info.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(
                                info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                info.orderNo, info);
                    }
                    // The grid is refreshed after both dictionaries hold the record.
                    updateGuaDanDataByWeituoInfoStockCN(info);
                }
                else
                {
                    // No record existed, so a new WeiTuoInfo is built from the NetInfo, the
                    // response, the contract and dotLength.
                    info = generateWeituoInfoByOrderResponseInfoStockCN(obj, responseInfo, myContract, dotLength);
                    // A new record is also marked as not a forced close.
                    info.isForcePingCang = false;

                    // A new record is registered under its system number so later cancel responses
                    // can find it.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(info.jiaoyisuo_code +
                                                                GlobalConstants.ExchangeAndContract_SplitChar +
                                                                info.systemNo))
                    {
                        GlobalValues.weituoDataDicSystemNo.TryAdd(
                                info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                info.systemNo, info);
                    }

                    // It is also registered by order number for later modify responses.
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code +
                                                                       GlobalConstants.ExchangeAndContract_SplitChar +
                                                                       info.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(
                                info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                info.orderNo, info);
                    }

                    // The delegate does nothing. Because Invoke is synchronous, this thread waits
                    // until the UI thread has run it before the grid update below.
                    main.Invoke(new Action(
                        () =>
                        {
                        }
                        ));

                    // The new record is shown in the A-share grid.
                    updateGuaDanDataByWeituoInfoStockCN(info);
                }

                // If the config flag common_notice_ordered_flag is "1", the order-sound prompt
                // plays on the UI thread. Invoke makes this thread wait for playVoice to return.
                if (
                    GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag",
                        GlobalValues.SelfParamSetConfig) == "1")
                {
                    // 播放委托已成交语音提示
                    main.Invoke(new Action(() =>
                    {
                        // The player and sound file both come from GlobalValues.
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    }));
                }

                // BeginInvoke only queues the work, so the handler returns without waiting. The
                // config flag is read later, on the UI thread.
                main.BeginInvoke(new Action(() =>
                {
                    /****************************************************
                    * 根据配置文件控制是否自动显示委托查询界面
                    * **************************************************/
                    var openFlag = GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag",
                        GlobalValues.SelfParamSetConfig);
                    // Only the value "1" opens the order search view; any other value, or none,
                    // does nothing.
                    if (openFlag == "1")
                    {
                        // This runs on the UI thread because it was queued through BeginInvoke.
                        main.OpenOrderSearch();
                    }
                }));
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 香港_下单_委托响应
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoOrderStockHK(NetInfo obj)
        {
            // The same record variable is used by the update branch and the create branch.
            WeiTuoInfo info;
            // Failures are logged by the catch and not rethrown.
            try
            {
                // Hong Kong counterpart of the A-share order handler, with a wider status guard, a
                // local-number registration and the hk_last_trade flag.
                var responseInfo = new OrderResponseInfo();
                responseInfo.MyReadString(obj.infoT);

                // The contract gives the decimal count used when a new record is built.
                var myContract = GlobalFunctions.getContractInfoStockHK(responseInfo.code);
                // 保留小数点位数
                var dotLength = 0;
                {
                    // No null check; the 0 argument is passed through.
                    dotLength = GlobalFunctions.getMoneyDotLength(myContract, 0);
                }

                // Looked up by exchange code and obj.systemCode, the key the cancel flow also
                // uses.
                info = GlobalFunctions.getWeituoInfoBySystemNo(
                    obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                // An existing record is completed in place.
                if (info != null)
                {
                    // Acknowledged orders are marked as not forced closes.
                    info.isForcePingCang = false;
                    // Kept equal to the system code used in the lookup key.
                    info.systemNo = obj.systemCode;
                    // The trade type is always mapped from the risk-order code; there is no
                    // isTradeStockCN switch here.
                    info.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                    // Order date and time come from the response.
                    info.date = responseInfo.orderDate;
                    info.time = responseInfo.orderTime;
                    // Both user fields come from obj.todayCanUse rather than from the parsed
                    // response.
                    info.userId = obj.todayCanUse; //委托员 2014/10/12
                    // xiadanUser has the same source as userId here.
                    info.xiadanUser = obj.todayCanUse; //交易员 2018/12/04

                    // An empty order number keeps the one already stored.
                    if (!GlobalFunctions.isNull(responseInfo.orderNo))
                    {
                        // The order number is used below for the order-number dictionary key.
                        info.orderNo = responseInfo.orderNo;
                    }

                    // origOrderNo is always replaced.
                    info.origOrderNo = responseInfo.origOrderNo;
                    // Besides fills and cancels, the instruction-failed and insufficient-funds
                    // statuses are also kept. A rejection recorded earlier is therefore not turned
                    // back into queued.
                    if (info.status != GlobalConstants.TRADE_STATUS_BUFEN &&
                        info.status != GlobalConstants.TRADE_STATUS_WANQUAN &&
                        info.status != GlobalConstants.TRADE_STATUS_YICHEDAN &&
                        info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN &&
                        info.status != GlobalConstants.TRADE_STATUS_ZHILING_FAIL &&
                        info.status != GlobalConstants.TRADE_STATUS_ZIJIN_LESS)

                    {
                        // Status, colour and response text are set together.
                        info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        info.cellFontColor = getStatusColor(info.status);
                        // The response text shows success only when the status actually moved to
                        // queued.
                        info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }

                    // Registration by system number; an existing key is left untouched.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(info.jiaoyisuo_code +
                                                                GlobalConstants.ExchangeAndContract_SplitChar +
                                                                info.systemNo)
                        )
                        GlobalValues.weituoDataDicSystemNo.TryAdd(
                                info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                info.systemNo, info);
                    // Registration by order number for modify lookups.
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code +
                                                                       GlobalConstants.ExchangeAndContract_SplitChar +
                                                                       info.orderNo))
                        GlobalValues.weituoDataDicOrderNo.TryAdd(
                                info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                info.orderNo, info);
                    // The Hong Kong grid row is refreshed after registration.
                    updateGuaDanDataByWeituoInfoStockHK(info);
                }
                else
                {
                    // A new record is built from the response when no order matched.
                    info = generateWeituoInfoByOrderResponseInfoStockHK(obj, responseInfo, myContract, dotLength);
                    // New records start as not forced closes.
                    info.isForcePingCang = false;

                    // New records are registered by system number.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(info.jiaoyisuo_code +
                                                                GlobalConstants.ExchangeAndContract_SplitChar +
                                                                info.systemNo))
                        GlobalValues.weituoDataDicSystemNo.TryAdd(
                                info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                info.systemNo, info);
                    // They are also registered by order number.
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code +
                                                                       GlobalConstants.ExchangeAndContract_SplitChar +
                                                                       info.orderNo))
                        GlobalValues.weituoDataDicOrderNo.TryAdd(
                                info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar +
                                info.orderNo, info);
                    // Only new Hong Kong records are also added to weituoDataDicLocal, keyed by
                    // localNo.
                    if (!GlobalValues.weituoDataDicLocal.ContainsKey(info.localNo))
                        GlobalValues.weituoDataDicLocal.TryAdd(info.localNo, info);

                    // hk_last_trade is set on the UI thread, and Invoke makes this thread wait for
                    // the write before the grid update.
                    main.Invoke(new Action(
                        () =>
                        {
                            // Set only when a new record was created, not when an existing one was
                            // updated.
                            GlobalValues.hk_last_trade = true;
                        }
                        ));

                    // The new record is shown in the Hong Kong grid.
                    updateGuaDanDataByWeituoInfoStockHK(info);
                }

                // The optional order-sound prompt, played synchronously on the UI thread when the
                // flag is "1".
                if (
                    GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag",
                        GlobalValues.SelfParamSetConfig) == "1")
                {
                    // 播放委托已成交语音提示
                    main.Invoke(new Action(() =>
                    {
                        // The same shared player and sound file as the other order handlers.
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    }));
                }

                // Queued without waiting; the config value is read when the UI thread runs the
                // delegate.
                main.BeginInvoke(new Action(() =>
                {
                    /****************************************************
                    * 根据配置文件控制是否自动显示委托查询界面
                    * **************************************************/
                    var openFlag = GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag",
                        GlobalValues.SelfParamSetConfig);
                    // Only the exact value "1" opens the order search view.
                    if (openFlag == "1")
                    {
                        // This runs on the UI thread.
                        main.OpenOrderSearch();
                    }
                }));
            }
            catch (Exception ex)
            {
                // Logged and swallowed.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 美股_下单_委托响应
        /// </summary>
        /// <param name="obj"></param>
        public void doReceivedResponseInfoOrderStockAM(NetInfo obj)
        {
            // Any failure below ends in the catch and is only logged.
            try
            {
                // US-stock counterpart of the order handlers. It uses obj.exchangeCode for its
                // dictionary keys and has no order-search step.
                var responseInfo = new OrderResponseInfo();
                responseInfo.MyReadString(obj.infoT);

                // The US contract gives the decimal count passed to the record builder.
                var myContract = GlobalFunctions.getContractInfoStockAM(responseInfo.code);
                // 保留小数点位数
                var dotLength = 0;
                {
                    // Passed through with a fallback argument of 0.
                    dotLength = GlobalFunctions.getMoneyDotLength(myContract, 0);
                }

                // The existing record is looked up by exchange code and obj.systemCode.
                var info = GlobalFunctions.getWeituoInfoBySystemNo(
                    obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                // An existing record is completed in place.
                if (info != null)
                {
                    // Every acknowledged order is marked as not a forced close.
                    info.isForcePingCang = false;
                    // systemNo is set to the code used in the lookup key.
                    info.systemNo = obj.systemCode;
                    // The trade type is mapped from the risk-order code.
                    info.tradeType = getTradeTypeNameByCode(responseInfo.FIsRiskOrder);
                    // Order date and time come from the response.
                    info.date = responseInfo.orderDate;
                    info.time = responseInfo.orderTime;
                    // userId and xiadanUser both come from obj.todayCanUse.
                    info.userId = obj.todayCanUse; //委托员 2014/10/12
                    // The placing user has the same source as userId.
                    info.xiadanUser = obj.todayCanUse; //交易员 2018/12/04

                    // An empty order number leaves the stored one in place.
                    if (!GlobalFunctions.isNull(responseInfo.orderNo))
                    {
                        // The order-number key below is built from this value.
                        info.orderNo = responseInfo.orderNo;
                    }

                    // origOrderNo is always overwritten.
                    info.origOrderNo = responseInfo.origOrderNo;
                    // The queued status is applied only when no fill or cancel has been recorded,
                    // so an earlier report is not rolled back.
                    if (info.status != GlobalConstants.TRADE_STATUS_BUFEN &&
                        info.status != GlobalConstants.TRADE_STATUS_WANQUAN &&
                        info.status != GlobalConstants.TRADE_STATUS_YICHEDAN &&
                        info.status != GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                    {
                        // Status, colour and response text change together.
                        info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                        info.cellFontColor = getStatusColor(info.status);
                        // Success text is set only on the transition to queued.
                        info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    }

                    // Keys here use obj.exchangeCode, the same exchange code as the lookup above,
                    // rather than info.jiaoyisuo_code.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode +
                                                                GlobalConstants.ExchangeAndContract_SplitChar +
                                                                info.systemNo)
                        )
                        GlobalValues.weituoDataDicSystemNo.TryAdd(
                                obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar +
                                info.systemNo, info);
                    // The order number is registered with the same exchange prefix.
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(obj.exchangeCode +
                                                                       GlobalConstants
                                                                               .ExchangeAndContract_SplitChar +
                                                                       info.orderNo))
                        GlobalValues.weituoDataDicOrderNo.TryAdd(
                                obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar +
                                info.orderNo, info);
                    // The US grid row is refreshed after registration.
                    updateGuaDanDataByWeituoInfoStockAM(info);
                }
                else
                {
                    // A new record is built from the response when none matched.
                    info = generateWeituoInfoByOrderResponseInfoStockAM(obj, responseInfo, myContract,
                            dotLength);
                    // New records start as not forced closes.
                    info.isForcePingCang = false;

                    // New records are registered by system number under obj.exchangeCode.
                    if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(obj.exchangeCode +
                                                                GlobalConstants.ExchangeAndContract_SplitChar +
                                                                info.systemNo))
                        GlobalValues.weituoDataDicSystemNo.TryAdd(
                                obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar +
                                info.systemNo, info);
                    // They are also registered by order number for modify lookups.
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(obj.exchangeCode +
                                                                       GlobalConstants
                                                                               .ExchangeAndContract_SplitChar +
                                                                       info.orderNo))
                        GlobalValues.weituoDataDicOrderNo.TryAdd(
                                obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar +
                                info.orderNo, info);

                    // The delegate does nothing. The synchronous Invoke makes this thread wait for
                    // the UI thread before the grid update.
                    main.Invoke(new Action(
                        () =>
                        {
                        }
                        ));

                    // The new record is shown in the US grid.
                    updateGuaDanDataByWeituoInfoStockAM(info);
                }

                // The order-sound prompt plays when the flag is "1". This handler then ends
                // without opening the order search view.
                if (
                    GlobalFunctions.getIniValueFromDic("common", "common_notice_ordered_flag",
                        GlobalValues.SelfParamSetConfig) == "1")
                {
                    // 播放委托已成交语音提示
                    main.Invoke(new Action(() =>
                    {
                        // Played on the UI thread; Invoke makes this thread wait for it.
                        GlobalFunctions.playVoice(GlobalValues.orderedSoundPlayer, GlobalValues.orderedSoundFile);
                    }));
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown.
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

    }
}
