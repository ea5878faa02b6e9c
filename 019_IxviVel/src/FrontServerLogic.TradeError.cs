/*
 * Handles a failure reply from the trading server, passed in as a NetInfo, and updates the
 * matching order record (a WeiTuoInfo) in place. It first finds that record in up to three ways:
 * by exchange plus system number, by local number, or by building one from the message for a plain
 * ORDER. It then notifies strategy logic and branches on the error code or the failed command to
 * set status and responseInfo, refresh related screens, or show a message. Work that touches forms
 * goes through main.Invoke or pwdWin.Invoke. It ends by forwarding market-maker order failures to
 * FormMakerMain, and any exception is logged and swallowed.
 */
using BaseLib.Bean;
using BaseLib;
using BaseLib.bean;
using CommonClassLib;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using ValneNia;
using FenneLio;
using VelnoVik;
using VelnoVik.search;
using System;
using System.Linq;
using System.Windows.Forms;
using static BaseLib.OrderHelper;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Reads code (the command that failed), errorCode, errorMsg, systemCode, localSystemCode,
        /// infoT and clientNo from obj. Each branch below picks the fields it needs. Nothing is
        /// returned; the caller sees the effect only through the mutated order record, the raised
        /// events and the forms.
        /// </summary>
        public void doTradeError(NetInfo obj)
        {
            // Everything sits in one try, so an exception in any branch ends processing at that
            // point. Status or text already written to orderInfo stays, while later steps, such as
            // the market-maker forwarding at the end, are skipped.
            try
            {
                // The whole message is logged before any lookup, so the failure is on record even
                // when no order can be matched or a later step throws.
                GlobalFunctions.logOperation("交易操作失败：" + obj.MyToString());
                // Stays null unless one of the lookups below succeeds. Most later branches test it
                // before writing to it.
                WeiTuoInfo orderInfo = null;
                if (!GlobalFunctions.isNull(obj.systemCode))
                {
                    // The lookup key is the exchange code, the split character and the system
                    // number joined together. For exchange "EX_1" and system number "77", the key
                    // is "EX_1", the split character, then "77".
                    orderInfo = GlobalFunctions.getWeituoInfoBySystemNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                    if (orderInfo == null)
                    {
                        // Second try using only the part of the exchange code before the first
                        // underscore, so "EX_1" becomes "EX". If the code has no underscore, Split
                        // returns the whole string and the same key is simply tried again.
                        string exchange = obj.exchangeCode.Split('_')[0];
                        orderInfo = GlobalFunctions.getWeituoInfoBySystemNo(exchange + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode);
                    }
                }
                //特定主机上，系统号偶尔会错，导致找不到委托信息，取消委托失败
                if (orderInfo == null && !obj.localSystemCode.IsNull())
                {
                    // The local-number lookup is used only for system-number requests
                    // (SYSTEMNOGET, SystemNoStockHK) or when the message carries no system number.
                    // For other commands, a wrong system number is not recovered through the local
                    // number.
                    if (obj.code == CommandCode.SYSTEMNOGET || obj.code == CommandCode.SystemNoStockHK || obj.systemCode.IsNull())
                    {
                        // Looks up the record by local number alone. The exchange plays no part in
                        // this key.
                        orderInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                    }
                }
                // For a failed plain ORDER with no stored record, GenerateOrderByTradeErrorMsg
                // supplies one from the message. This lets the order branch below still set a
                // status and text. The other order codes (ORDER002–ORDER004, OrderStockHK) get no
                // such fallback.
                if (orderInfo == null && obj.code == CommandCode.ORDER)
                {
                    orderInfo = this.GenerateOrderByTradeErrorMsg(obj);
                }
                // The steps up to the strategy callbacks run only when a record was found. The
                // status and text mapping further down comes after them.
                if (orderInfo != null)
                {
                    //因增加了委托回报判断当前系统号是否已存在委托，在持仓单建仓时，返回新增委托报文带回了系统号，可以覆盖当前委托信息
                    if (!GlobalFunctions.isNull(obj.systemCode))
                    {
                        // This runs before the strategy callbacks, so they see the system number
                        // the server just reported.
                        orderInfo.systemNo = obj.systemCode;
                    }
                    // Only strategy-created orders, those with a non-empty strategyId, go to
                    // strategyTriggerLogic. These callbacks run before the status mapping below,
                    // so they see the record as it was before this method changes its status or
                    // responseInfo.
                    if (!GlobalFunctions.isNull(orderInfo.strategyId))
                    {
                        if (obj.code == CommandCode.CANCEL)
                        {
                            // A failed cancel of a strategy order is reported to the strategy
                            // logic here, separately from the cancel branch's own handling further
                            // down.
                            main.strategyTriggerLogic.doAfterCancelFailed(orderInfo);
                        }
                        else if (obj.code == CommandCode.MODIFY)
                        {
                            // Modify failures go to doAfterModifyFailed. The modify branch below
                            // still changes the record afterwards.
                            main.strategyTriggerLogic.doAfterModifyFailed(orderInfo);
                        }
                        else if (obj.code == CommandCode.ORDER || obj.code == CommandCode.SYSTEMNOGET)
                        {
                            // Placement failures for strategy orders whose local system number has
                            // the market-maker prefix go to the market-maker screen instead of the
                            // strategy logic.
                            if (obj.localSystemCode.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                            {
                                // Sends the record to the market-maker main form as an order
                                // response, so that screen can show the failure.
                                main.SendInfoToFrom(GlobalFormIDDefine.FormMakerMain, InfoType.Received_OrderResponseInfo, orderInfo);
                            }
                            else
                            {
                                // All other failed placements of strategy orders are handed back
                                // to the strategy logic.
                                main.strategyTriggerLogic.doAfterOrderFailed(orderInfo);
                            }
                        }
                    }
                }
                //更改委托状态为错误
                if (obj.errorCode == ErrorCode.ERR_SERVER_0001 || obj.errorCode == ErrorCode.ERR_SERVER_0002 || obj.errorCode == ErrorCode.ERR_SERVER_0003
                    || obj.errorCode == ErrorCode.ERR_SERVER_0005 || obj.errorCode == ErrorCode.ERR_SERVER_0006 || obj.errorCode == ErrorCode.ERR_SERVER_0007)
                {
                    // This error-code group (server 0001–0003 and 0005–0007) is tested before any
                    // command-code branch. A failed ORDER, CANCEL or MODIFY with one of these
                    // codes therefore gets only this generic status and text, and none of the
                    // command-specific handling that follows.
                    if (orderInfo != null)
                    {
                        // TRADE_STATUS_ZHILING_FAIL is the failure status used by most branches in
                        // this method.
                        orderInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        // Every code in this group shows the same fixed text, ERR_SERVER_0000_MSG,
                        // whatever errorMsg the server sent.
                        orderInfo.responseInfo = ErrorCode.ERR_SERVER_0000_MSG;
                    }
                }
                else if (obj.errorCode == ErrorCode.ERR_SERVER_0009 || obj.errorCode == ErrorCode.ERR_SERVER_0010
                    || obj.errorCode == ErrorCode.ERR_SERVER_0011 || obj.errorCode == ErrorCode.ERR_SERVER_0012
                    || obj.errorCode == ErrorCode.ERR_SERVER_0013 || obj.errorCode == ErrorCode.ERR_SERVER_0014
                    || obj.errorCode == ErrorCode.ERR_SERVER_0015 || obj.errorCode == ErrorCode.ERR_SERVER_0016 || obj.errorCode == ErrorCode.ERR_SERVER_0017 || obj.errorCode == ErrorCode.ERR_SERVER_0018 || obj.errorCode == ErrorCode.ERR_SERVER_0021)
                {
                    // This second group (server 0009–0018 and 0021) also takes precedence over the
                    // command-code branches and gets one shared text.
                    if (orderInfo != null)
                    {
                        orderInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        // ERR_ORDER_0015_MSG is used here for every code in the group. The order
                        // branch further down uses the same text only for ERR_ORDER_0015 itself.
                        orderInfo.responseInfo = ErrorCode.ERR_ORDER_0015_MSG;
                    }
                }
                else if (obj.code == CommandCode.SystemNoStockHK || obj.code == CommandCode.SYSTEMNOGET)//请求系统号行情异常
                {
                    // Reached for failed system-number requests. Unlike the two error-code groups,
                    // the record here comes from the local-number lookup above, and orderInfo is
                    // not checked for null before the status is written.
                    orderInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                    // For the client type that matches FormTradeStockCN.userType, the text depends
                    // on GlobalValues.isTradeStockCN. When it is true, a fixed message is used;
                    // when false, the server's errorMsg is shown as sent.
                    if (obj.clientNo == FormTradeStockCN.userType)
                    {
                        if (GlobalValues.isTradeStockCN)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                        }
                        else
                        {
                            orderInfo.responseInfo = obj.errorMsg;
                        }
                    }
                    else//CTP的、通道服务没有正常返回的
                    {
                        // All other clients get the fixed ERR_ORDER_0000_MSG, never the server's
                        // own text.
                        orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                    }
                }
                else if (obj.code == "NETERROR")
                {
                    // "NETERROR" is compared as a literal rather than through CommandCode. Only
                    // the old stock-trading form reacts, and only when it is open. The call goes
                    // through main.Invoke because it drives a form.
                    main.Invoke(new Action(() =>
                    {
                        // FormIsExist guards the cast, so nothing happens when that form was never
                        // opened.
                        if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNOld))
                        {
                            (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormTradeStockCNOld) as FormTradeStockCNOld).exitToLogin();
                        }
                    }));
                }
                else if (obj.code == CommandCode.ORDERSEARCH)
                {
                    // Failed order queries are handled by do_ErrorOrderSearchData. orderInfo plays
                    // no part here.
                    do_ErrorOrderSearchData(obj);
                }
                else if (obj.code == CommandCode.FILLEDSEARCH)
                {
                    // Failed fill queries are handled by do_ErrorFilledSearchData.
                    do_ErrorFilledSearchData(obj);
                }
                else if (obj.code == CommandCode.ORDER || obj.code == CommandCode.ORDER002 || obj.code == CommandCode.ORDER003
                    || obj.code == CommandCode.ORDER004 || obj.code == CommandCode.OrderStockHK)//新增委托失败
                {
                    // Placement failures with a resolved record take the long path below. Without
                    // a record, only condition orders, recognised by the prefix on
                    // localSystemCode, get any handling.
                    if (orderInfo != null)
                    {
                        // infoT holds a serialized order response. It matters only for the COMMON
                        // error codes and for the order time and date.
                        if (!string.IsNullOrEmpty(obj.infoT))
                        {
                            // The two COMMON codes are tested only when infoT is non-empty. With
                            // an empty infoT they fall through to the general mapping below and
                            // match none of its codes.
                            if (obj.errorCode == ErrorCode.ERR_COMMON_0001 || obj.errorCode == ErrorCode.ERR_COMMON_0002)
                            {
                                orderInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                                if (obj.errorCode == ErrorCode.ERR_COMMON_0001)
                                {
                                    orderInfo.responseInfo = ErrorCode.ERR_COMMON_0001_MSG;
                                }
                                else if (obj.errorCode == ErrorCode.ERR_COMMON_0002)
                                {
                                    orderInfo.responseInfo = ErrorCode.ERR_COMMON_0002_MSG;
                                }
                                // This return skips the date fill, the errorMsg override, the
                                // condition and YingSun clean-up, the hanging-order update and the
                                // market-maker forwarding at the end of the method.
                                return;
                            }
                            try
                            {
                                // Takes the order time and date from the server's response, so the
                                // failed order shows when the server handled it. A parse failure
                                // is only logged, and the date is then filled from the clock
                                // below.
                                OrderResponseInfo newObj = new OrderResponseInfo();
                                newObj.MyReadString(obj.infoT);
                                orderInfo.time = newObj.orderTime;
                                orderInfo.date = newObj.orderDate;
                            }
                            catch (Exception ex)
                            {
                                GlobalFunctions.logException(ex);
                            }
                        }
                        // Failure is the default status for every placement error. The chain below
                        // only picks the text, except for ERR_ORDER_0001, which also changes the
                        // status.
                        orderInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                        {
                            // Each listed code maps to its own message constant. A code not listed
                            // leaves responseInfo as it was, and only a non-empty errorMsg below
                            // replaces it.
                            orderInfo.responseInfo = ErrorCode.ERR_LOGIN_0004_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0000)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0001)
                        {
                            // ERR_ORDER_0001 is the one code that replaces the failure status just
                            // set, using TRADE_STATUS_ZIJIN_LESS instead.
                            orderInfo.status = GlobalConstants.TRADE_STATUS_ZIJIN_LESS;
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0001_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0002)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0002_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0003)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0003_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0004)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0004_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0005)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0005_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0006)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0006_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0007)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0007_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0008)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0008_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0009)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0009_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0010)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0010_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0011)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0011_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0012)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0012_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0013)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0013_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0015)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0015_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0019)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0019_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0020)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0020_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0021)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0021_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0022)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0022_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0023)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0023_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0024)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0024_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0025)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0025_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0026)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0026_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0027)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0027_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0028)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0028_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0029)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0029_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0032)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0032_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0033)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0033_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0035)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0035_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0036)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0036_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0037)
                        {
                            // ERR_ORDER_0037 starts from its default text and may swap it for a
                            // localized one based on the order's own fields. It is also the only
                            // code in this chain that shows a popup.
                            string msg = ErrorCode.ERR_ORDER_0037_MSG;
                            // The checks run in a fixed order: priceType "2", then addReduce "1",
                            // then addReduce "2", then buy, then sell. The buy and sell texts are
                            // used only when none of the earlier checks match. If nothing matches,
                            // the default ERR_ORDER_0037_MSG remains.
                            if (orderInfo.priceType == "2")
                            {
                                msg = msg = GlobalFunctions.getTxtByKey("Msg_Content_100485");//"下单价不在当前可买的价格区间内";
                            }
                            else if (orderInfo.addReduce == "1")
                            {
                                msg = msg = GlobalFunctions.getTxtByKey("Msg_Content_100673");//"开仓价格有误，禁止下单";
                            }
                            else if (orderInfo.addReduce == "2")
                            {
                                msg = msg = GlobalFunctions.getTxtByKey("Msg_Content_100674");//"平仓价格有误，禁止下单";
                            }
                            else if (orderInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                msg = msg = GlobalFunctions.getTxtByKey("Msg_Content_100484");//"买入价没有在涨跌停之间";
                            }
                            else if (orderInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                msg = msg = GlobalFunctions.getTxtByKey("Msg_Content_100483");//"卖出价没有在涨跌停之间";
                            }
                            // Stored before the popup. A non-empty errorMsg below can still
                            // replace the stored text, while the popup always shows this localized
                            // one.
                            orderInfo.responseInfo = msg;
                            // Control.Invoke is synchronous and MessageBox.Show is modal, so this
                            // thread waits until the user closes the box. Everything after it is
                            // delayed until then.
                            main.Invoke(new Action(() =>
                            {
                                MessageBox.Show(msg);
                            }));
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0038)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0038_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0039)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0039_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0040)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0040_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0041)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0041_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0042)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0042_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0043)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0043_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0044)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0044_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0045)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0045_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0050)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0050_MSG;
                        }
                        // Used only when infoT supplied no date or could not be parsed. Time and
                        // date are then both taken from the local clock, so the record is never
                        // left without a date.
                        if (string.IsNullOrEmpty(orderInfo.date))
                        {
                            orderInfo.date = GlobalFunctions.getCurrentDate("yyyy-MM-dd");
                            orderInfo.time = GlobalFunctions.getCurrentTime();
                        }
                        // A non-empty server message always has the last word on responseInfo. It
                        // overrides every mapped constant above, including the ERR_ORDER_0037 text
                        // already shown in the popup.
                        if (!string.IsNullOrEmpty(obj.errorMsg))
                        {
                            orderInfo.responseInfo = obj.errorMsg;
                        }
                        // Condition orders are recognised by the prefix on their local number.
                        // Their clean-up runs on the UI thread because it touches FormConditionSet
                        // and the smart-order list.
                        if (orderInfo.localNo.StartsWith(GlobalConstants.CONDITION_ORDER_LOCALNO_START))
                        {
                            main.Invoke(new Action(() =>
                            {
                                // The sequence number is the local number with the prefix removed.
                                // For a prefix "X", "X42" gives "42". string.Replace removes every
                                // occurrence of the prefix, not just the leading one.
                                string tjSequence = orderInfo.localNo.Replace(GlobalConstants.CONDITION_ORDER_LOCALNO_START, "");
                                // Finds the condition record by sequence number in the global
                                // list. FirstOrDefault returns the first match if there are
                                // duplicates.
                                ConditionOrderInfo condition = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == tjSequence);
                                // Marking the condition as failed here is what the status refresh
                                // and the OnUpdateConditionRecord event below report.
                                condition.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_ORDER_FAIL;
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormConditionSet))
                                {
                                    FormConditionSet formConditionSet = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormConditionSet) as FormConditionSet;
                                    // The condition form is cleared only when it is showing the
                                    // same condition that failed, so an edit of another condition
                                    // is left alone.
                                    if (formConditionSet.currentConditionNo == tjSequence)
                                    {
                                        formConditionSet.clearData();
                                    }
                                }
                                // An UpdateStatus entry carrying only the ID asks
                                // OrderHelper.RefreshOrders to update that one smart order's
                                // status.
                                SmartOrder order = new SmartOrder { ID = condition.tjSequence, ActionType = SmartOrder.ACTION_TYPE.UpdateStatus };
                                OrderHelper.RefreshOrders(new SmartOrder[] { order });
                                // Raised with TradeType.Futures, for listeners that show condition
                                // records.
                                GlobalEvents.OnUpdateConditionRecord?.Invoke(this, TradeType.Futures);
                            }));
                        }
                        else if (orderInfo.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                        {
                            // Orders with the YingSun prefix only clear FormYingSunSet, and only
                            // when its current number equals the local number with the prefix
                            // removed. No status record is updated for them.
                            main.Invoke(new Action(() =>
                            {
                                if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormYingSunSet))
                                {
                                    FormYingSunSet form = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormYingSunSet) as FormYingSunSet;
                                    if (form.currYingSunNo == orderInfo.localNo.Replace(GlobalConstants.YINGSUN_ORDER_LOCALNO_START, ""))
                                    {
                                        form.clearData();
                                    }
                                }
                            }));
                        }
                        // Only these two codes update the hanging-order data. OrderStockHK uses
                        // the one-argument method and ORDER uses the two-argument one with
                        // "insert". ORDER002–ORDER004 call neither.
                        if (obj.code == CommandCode.OrderStockHK)
                        {
                            this.updateGuadanDataByWeituoInfo(orderInfo);
                        }
                        else if (obj.code == CommandCode.ORDER)
                        {
                            this.updateGuaDanDataByWeituoInfo(orderInfo, "insert");
                        }

                    }
                    // 智能下单 新增失败
                    else if (obj.localSystemCode.StartsWith(GlobalConstants.CONDITION_ORDER_LOCALNO_START))
                    {
                        // With no resolved record, a condition order's failure is still recorded,
                        // using localSystemCode instead of orderInfo.localNo. The steps are
                        // otherwise the same as in the condition block above.
                        main.Invoke(new Action(() =>
                        {
                            // Example: with prefix "X", a localSystemCode of "X7" gives sequence
                            // "7". That sequence is used to find the condition, clear the form and
                            // refresh the smart order.
                            string tjSequence = obj.localSystemCode.Replace(GlobalConstants.CONDITION_ORDER_LOCALNO_START, "");
                            ConditionOrderInfo condition = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == tjSequence);
                            condition.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_ORDER_FAIL;
                            if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormConditionSet))
                            {
                                FormConditionSet formConditionSet = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormConditionSet) as FormConditionSet;
                                if (formConditionSet.currentConditionNo == tjSequence)
                                {
                                    formConditionSet.clearData();
                                }
                            }
                            SmartOrder order = new SmartOrder { ID = condition.tjSequence, ActionType = SmartOrder.ACTION_TYPE.UpdateStatus };
                            //委托更新事件触发
                            OrderHelper.RefreshOrders(new SmartOrder[] { order });
                            GlobalEvents.OnUpdateConditionRecord?.Invoke(this, TradeType.Futures);
                        }));
                    }
                }
                else if (obj.code == CommandCode.CANCEL || obj.code == CommandCode.CANCELCAST
                    || obj.code == CommandCode.CancelStockHK)
                {
                    // Cancel failures change the record only when one was found. Without a record,
                    // nothing happens except logging.
                    if (orderInfo != null)
                    {
                        // A record already in TRADE_STATUS_YICHEDAN or TRADE_STATUS_YICHEYUDAN is
                        // left as it is. The return also skips the auto-cancel reset, the cancel
                        // event and the market-maker forwarding.
                        if (orderInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN)
                            || orderInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN))//避免正常委托被修改
                        {
                            return;
                        }
                        // Every other found order gets the cancel-failure text, whatever its
                        // status.
                        orderInfo.responseInfo = ErrorCode.ERR_ORDER_0014_MSG;
                        // Only an order still in TRADE_STATUS_DAICHEDAN has its status rolled
                        // back. Other statuses keep their value and get only the text, the reset
                        // and the event.
                        if (orderInfo.status == GlobalConstants.TRADE_STATUS_DAICHEDAN)
                        {
                            // The rollback target depends on the filled count. For example,
                            // okNumber "3" gives TRADE_STATUS_BUFEN, while okNumber "0" gives
                            // TRADE_STATUS_YIPAIDUI.
                            if (GlobalFunctions.PaseInt(orderInfo.okNumber) > 0)
                            {
                                orderInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                            }
                            else
                            {
                                orderInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                            }
                            // When the reply carries the order's current state, the price,
                            // quantities and average fill price are refreshed from it. The status
                            // is then decided again from the new filled count.
                            if (!string.IsNullOrEmpty(obj.infoT))
                            {
                                // Unlike the modify branch, this parse has no local try. An
                                // exception here goes to the outer catch, and the rest of this
                                // branch does not run.
                                OrderResponseInfo newObj = new OrderResponseInfo();
                                newObj.MyReadString(obj.infoT);
                                orderInfo.tradePrice = newObj.orderPrice;
                                // Round-tripping through PaseInt and ToString turns the number
                                // strings into plain integer text.
                                orderInfo.tradeNumber = GlobalFunctions.PaseInt(newObj.orderNumber).ToString();
                                orderInfo.okNumber = GlobalFunctions.PaseInt(newObj.filledNumber).ToString();
                                orderInfo.okAdvPrice = newObj.filledPrice;
                                // Decided again after the refresh. For example, a stored okNumber
                                // of "0" with filledNumber "5" in infoT ends as
                                // TRADE_STATUS_BUFEN, not TRADE_STATUS_YIPAIDUI.
                                if (GlobalFunctions.PaseInt(orderInfo.okNumber) > 0)
                                {
                                    orderInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                                }
                                else
                                {
                                    orderInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                                }
                            }
                            // Pushes the rolled-back record into the hanging-order data. This
                            // happens only inside the DAICHEDAN case.
                            this.updateGuadanDataByWeituoInfo(orderInfo);
                        }
                        // For every found order not already cancelled, the auto-cancel list is
                        // reset for this system number and contract code. OnCancelOrderReturn is
                        // then raised with false, marking the cancel as unsuccessful.
                        this.resetAutoCancelList(obj.systemCode, orderInfo.code);

                        //委托回报
                        GlobalEvents.OnCancelOrderReturn?.Invoke(orderInfo, false);
                    }
                }
                else if (obj.code == CommandCode.MODIFY || obj.code == CommandCode.ModifyStockHK)
                {
                    if (orderInfo != null)
                    {
                        // For the client type that matches FormTradeStockCN.userType, status and
                        // data stay untouched. responseInfo changes only when isTradeStockCN is
                        // false, and then it takes the server's errorMsg.
                        if (obj.clientNo == FormTradeStockCN.userType)//深圳股票模拟账户比较特殊
                        {
                            if (!GlobalValues.isTradeStockCN)
                            {
                                orderInfo.responseInfo = obj.errorMsg;
                            }
                        }
                        else
                        {
                            // All other clients get the modify-failure text first. The
                            // ERR_ORDER_0037 check below may replace it.
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0016_MSG;
                            // Only an order in TRADE_STATUS_DAIGENGGAI is rolled back, using the
                            // same okNumber rule as the cancel branch: more than zero filled gives
                            // BUFEN, otherwise YIPAIDUI.
                            if (orderInfo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                            {
                                if (GlobalFunctions.PaseInt(orderInfo.okNumber) > 0)
                                {
                                    orderInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                                }
                                else
                                {
                                    orderInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                                }
                                // Refreshes price and quantities from infoT, as in the cancel
                                // branch. Here a parse error is caught and logged, and the status
                                // set just above is kept.
                                if (!string.IsNullOrEmpty(obj.infoT))
                                {
                                    try
                                    {
                                        OrderResponseInfo newObj = new OrderResponseInfo();
                                        newObj.MyReadString(obj.infoT);
                                        orderInfo.tradePrice = newObj.orderPrice;
                                        orderInfo.tradeNumber = GlobalFunctions.PaseInt(newObj.orderNumber).ToString();
                                        orderInfo.okNumber = GlobalFunctions.PaseInt(newObj.filledNumber).ToString();
                                        orderInfo.okAdvPrice = newObj.filledPrice;
                                        if (GlobalFunctions.PaseInt(orderInfo.okNumber) > 0)
                                        {
                                            orderInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                                        }
                                        else
                                        {
                                            orderInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        GlobalFunctions.logException(ex);
                                    }
                                }
                                // The hanging-order data is updated after the rollback, whether or
                                // not infoT was present.
                                this.updateGuadanDataByWeituoInfo(orderInfo);
                            }
                            // The localized price-error text is chosen only by priceType and side
                            // here. Unlike the placement branch, addReduce is not checked.
                            if (obj.errorCode == ErrorCode.ERR_ORDER_0037)//新需求，下单禁止价格错误特殊处理
                            {
                                string msg = ErrorCode.ERR_ORDER_0037_MSG;
                                // The priceType "2" text wins over the buy and sell texts. Any
                                // other case keeps the default ERR_ORDER_0037_MSG.
                                if (orderInfo.priceType == "2")
                                {
                                    msg = msg = GlobalFunctions.getTxtByKey("Msg_Content_100485");//"下单价不在当前可买的价格区间内";
                                }
                                else if (orderInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    msg = msg = GlobalFunctions.getTxtByKey("Msg_Content_100484");//"买入价没有在涨跌停之间";
                                }
                                else if (orderInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                                {
                                    msg = msg = GlobalFunctions.getTxtByKey("Msg_Content_100483");//"卖出价没有在涨跌停之间";
                                }
                                orderInfo.responseInfo = msg;
                                // Shown synchronously on the main form's thread, so this handler
                                // waits for the user to close the box.
                                main.Invoke(new Action(() =>
                                {
                                    MessageBox.Show(msg);
                                }));
                            }
                        }
                    }
                }
                else if (obj.code == CommandCode.MODIFYPW)
                {
                    // Password-change failures are reported only if the password window exists.
                    // The work runs through pwdWin.Invoke because it drives that window.
                    if (main.pwdWin != null)
                    {
                        main.pwdWin.Invoke(new Action(() =>
                        {
                            string msg = "";
                            // ERR_MODIFY_001, ERR_LOGIN_0004 and ERR_MODIFY_003 each get their own
                            // text. Every other code gets the generic server-failure text. Only
                            // the ERR_LOGIN_0004 text is built with a fixed Chinese prefix rather
                            // than a text key.
                            if (obj.errorCode == ErrorCode.ERR_MODIFY_001)
                            {
                                msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_PwdError");//"当前密码输入错误";
                            }
                            else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                            {
                                msg = "密码修改失败，" + ErrorCode.ERR_LOGIN_0004_MSG;
                            }
                            else if (obj.errorCode == ErrorCode.ERR_MODIFY_003)//密码不符合规则
                            {
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100827");
                            }
                            else
                            {
                                msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_ServerError");//"服务端修改失败，请连管理人员";
                            }
                            // Shows the text in the password window and gives it focus back, so
                            // the user can try again.
                            main.pwdWin.showFailMsg(msg);
                            main.pwdWin.Focus();
                        }));
                    }
                }
                else if (obj.code == CommandCode.SETYINGSUN)
                {
                    // Both YingSun setting forms are told the save failed if they are open. One
                    // failure message can therefore update both.
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormYingSunSet))
                    {
                        FormYingSunSet form = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormYingSunSet) as FormYingSunSet;
                        form.setFail();
                    }
					if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormYingSunSimpleSet))
                    {
                        FormYingSunSimpleSet form = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormYingSunSimpleSet) as FormYingSunSimpleSet;
                        form.setFail();
                    }
                }
                else if (obj.code == CommandCode.ConditionSet)
                {
                    // Only an open FormConditionSet is told that saving the condition failed. No
                    // order record is involved.
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormConditionSet))
                    {
                        FormConditionSet form = GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormConditionSet) as FormConditionSet;
                        form.setFail();
                    }
                }
                else if (obj.code == CommandCode.ConditionDel)
                {

                }
                else if (obj.code == CommandCode.MoneyApply)//出入金处理
                {
                    //关闭页面，请求可提金额
                    main.frontServerObj.do_ReceiveTransferMoney(obj);
                }
                else if (obj.code == CommandCode.StatusStockHK)//上海手机现货状态
                {
                    // As in the system-number branch, the record is written without a null check.
                    // The status is always set to failure.
                    orderInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                    // Non-matching clients get the fixed ERR_ORDER_0000_MSG. Matching clients with
                    // isTradeStockCN set get the same fixed text, whatever errorCode is.
                    if (obj.clientNo == FormTradeStockCN.userType)
                    {
                        if (GlobalValues.isTradeStockCN)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                        }
                        else if (obj.errorCode == "20032")//上海黄金交易所数据尚未初始化，不能交易
                        {
                            // Each listed server code maps to its own localized text key, in the
                            // order the comments beside them give.
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100424");

                        }
                        else if (obj.errorCode == "20000")//非当前品种合约的代码
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100425");

                        }
                        else if (obj.errorCode == "20001")//报价方式类型有误
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100426");

                        }
                        else if (obj.errorCode == "20002")//报价数量超过限制
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100427");

                        }
                        else if (obj.errorCode == "20003")//改价服务未开放
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100428");
                        }
                        else if (obj.errorCode == "20004")//无行情价格，该服务不开启
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100429");
                        }
                        else if (obj.errorCode == "20005")//一口价价格不在买卖价格内或当前行情价告
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100430");
                        }
                        else if (obj.errorCode == "20006")//下单状态有误
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100431");
                        }
                        else if (obj.errorCode == "20007")//交易时间禁止该操作
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100432");
                        }
                        else if (obj.errorCode == "20008")//存在限价委托订单，无法产生交易价格
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100433");
                        }
                        else if (obj.errorCode == "20009")//该品种产生交易价格未初始化
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100434");
                        }
                        else if (obj.errorCode == "20010")//未确认产生交易价格计算方式
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100435");
                        }
                        else if (obj.errorCode == "20011")//保证金计算方式有误
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100436");
                        }
                        else if (obj.errorCode == "20012")//交收方式有误
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100437");
                        }
                        else if (obj.errorCode == "20013")//本地技术服务器不支持交易
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100438");
                        }
                        else if (obj.errorCode == "20015")//交易员没有交易权限
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100439");
                        }
                        else if (obj.errorCode == "20019")//保证金率有误
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100440");
                        }
                        else if (obj.errorCode == "20020")//盈利率有误
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100441");
                        }
                        else if (obj.errorCode == "20021")//确认产生交易价格的计算方式有误	
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100442");
                        }
                        else if (obj.errorCode == "20022")//查看自己委托参数2有误
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100443");
                        }
                        else if (obj.errorCode == "20023")//非当前品种合约的代码
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100444");
                        }
                        else if (obj.errorCode == "20024")//订单编号已经存在
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100445");
                        }
                        else if (obj.errorCode == "20025")//订单编号存在客户端
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100446");
                        }
                        else if (obj.errorCode == "20026")//订单已处于成交状态，不能修改
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100447");
                        }
                        else if (obj.errorCode == "20027")//订单已处于撤销状态，不能修改
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100448");
                        }
                        else if (obj.errorCode == "20028")//修改交易价格小于或等于0
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100449");
                        }
                        else if (obj.errorCode == "20029")//系统非交易状态
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100450");
                        }
                        else if (obj.errorCode == "20033")//品种已到交易时间范围
                        {
                            orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100451");
                        }
                        else
                        {
                            // Codes not in the list fall back to the server's own errorMsg.
                            orderInfo.responseInfo = obj.errorMsg;
                        }
                    }
                    else
                    {
                        orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                    }
                }
                else if (obj.code == CommandCode.SaveBankInfo)
                {
                    // Bank-card save failures are passed whole to FormAddBankCard, which shows its
                    // own result text. The call runs on the main thread.
                    main.Invoke(new Action(() =>
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormAddBankCard) as FormAddBankCard).showResultMsg(obj);
                    }));
                }
                else if (obj.code == CommandCode.DelBankInfo)
                {
                    // Failures to delete a bank card show a fixed localized text in
                    // FormMoneyApply. The server's errorMsg is not used.
                    main.Invoke(new Action(() =>
                    {
                        (GlobalFunctions.getFormByFormKey(GlobalFormIDDefine.FormMoneyApply) as FormMoneyApply).showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100726"));
                    }));
                }
                else if (obj.code == CommandCode.AskMarketStock || obj.code == CommandCode.AskMarketFuture)
                {
                    // Failed market-data applications for stocks and futures are passed on
                    // unchanged to the online business service form as a Common_SendApply message.
                    main.Invoke(new Action(() =>
                    {
                        main.SendInfoToFrom(GlobalFormIDDefine.FormOnlineBusinessService, InfoType.Common_SendApply, obj);
                    }));
                }
                else if (obj.code == CommandCode.OverTeminal)
                {
                    // The text is chosen on the calling thread. ERR_ORDER_0001 gets one key and
                    // every other code gets another.
                    string msg = "";
                    if (obj.errorCode == ErrorCode.ERR_ORDER_0001)
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100735");
                    }
                    else
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100745");
                    }
                    // Shown synchronously through the main form, so this thread waits until the
                    // box is closed.
                    main.Invoke(new Action(() =>
                    {
                        MessageBox.Show(msg);
                    }));
                }
                //做市下单失败推送到做市商配资画面
                if (obj.code == CommandCode.ORDER || obj.code == CommandCode.ORDER002
                    || obj.code == CommandCode.ORDER003 || obj.code == CommandCode.ORDER004
                    || obj.code == CommandCode.OrderStockHK
                    || obj.code == CommandCode.CANCEL || obj.code == CommandCode.CANCELCAST
                     || obj.code == CommandCode.CancelStockHK
                    || obj.code == CommandCode.MODIFY || obj.code == CommandCode.ModifyStockHK)
                {
                    // Runs after whichever branch above was taken, for all order, cancel and
                    // modify codes, whenever the record's local number has the market-maker
                    // prefix. The prefix is taken from orderInfo.localNo here, while the strategy
                    // callback above tests obj.localSystemCode.
                    if (orderInfo != null && orderInfo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                    {
                        // Sends the record, with the status and text set above, to the
                        // market-maker main form.
                        main.SendInfoToFrom(GlobalFormIDDefine.FormMakerMain, InfoType.Received_OrderResponseInfo, orderInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any branch are logged and not rethrown, so the caller never sees
                // a failure from this method.
                GlobalFunctions.logException(ex);
                return;
            }
        }
    }
}
