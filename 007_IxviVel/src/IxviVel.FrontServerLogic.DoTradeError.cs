/*
 * Handles an error reply from the front server for trading, query, account and form commands. It
 * logs the message, then looks for the matching WeiTuoInfo order record: first by exchange plus
 * system number, then by local number, and for ORDER by generating one. Strategy logic is told
 * about failed cancels, modifies and orders. One else-if chain then sets status and response text
 * or updates forms, and it checks the server error-code groups before any command code. Form work
 * is marshalled through main.Invoke. A closing step forwards market-maker records to the
 * auto-maker form, and every exception is caught and logged.
 */
using BaseLib;
using BaseLib.bean;
using BaseLib.Bean;
using CommonClassLib;
using VelnoVik;
using VelnoVik.search;
using System;
using System.Linq;
using System.Windows.Forms;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Entry point for a failed command reply. The order matters: the record is found, strategy
        /// callbacks run, and only after that is the status rewritten, so the callbacks see the
        /// record as it was before this error.
        /// </summary>
        public void doTradeError(NetInfo obj)
        {
            // One try wraps the whole handler. An exception in any branch is logged at the end,
            // and any changes already made to the record before it stay in place.
            try
            {
                // Logs the full message text from MyToString before any lookup, so the log holds
                // every error reply, including those with no matching record.
                GlobalFunctions.logOperation("交易操作失败：" + obj.MyToString());
                // Stays null until one of the three lookups below finds or builds a record. Later
                // branches test it again wherever they use it.
                WeiTuoInfo orderInfo = null;
                // The system-number lookup runs only when the reply carries a system code.
                if (!GlobalFunctions.isNull(obj.systemCode))
                {
                    // The lookup key joins the exchange code and the system code with
                    // GlobalConstants.ExchangeAndContract_SplitChar, the same pattern as the retry
                    // below.
                    orderInfo = GlobalFunctions.getWeituoInfoBySystemNo((obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode));
                    // Retry with only the part of the exchange code before the first underscore.
                    // For example, "ABC_X" becomes "ABC". With no underscore, Split returns the
                    // whole string, so the retry repeats the same key.
                    if (orderInfo == null)
                    {
                        string extCode = obj.exchangeCode.Split('_')[0];
                        orderInfo = GlobalFunctions.getWeituoInfoBySystemNo((extCode + GlobalConstants.ExchangeAndContract_SplitChar + obj.systemCode));
                    }
                }
                // Falls back to the local number only if the system-number lookups found nothing
                // and the reply's localSystemCode is not flagged by IsNull.
                if (orderInfo == null && !obj.localSystemCode.IsNull())
                {
                    // The local-number lookup applies only to the two system-number commands, or
                    // when the reply has no system code at all.
                    if (((obj.code == CommandCode.SYSTEMNOGET || obj.code == CommandCode.SystemNoStockHK) || obj.systemCode.IsNull()))
                    {
                        orderInfo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                    }
                }
                // As a last resort for a plain ORDER, GenerateOrderByTradeErrorMsg is asked for a
                // record built from this message. Its result can still be null.
                if (orderInfo == null && obj.code == CommandCode.ORDER)
                {
                    orderInfo = GenerateOrderByTradeErrorMsg(obj);
                }
                // The strategy notification block below needs a record. Replies with no record
                // skip it entirely.
                if (orderInfo != null)
                {
                    // Copies the server's system code onto the record when present, overwriting
                    // any value it had.
                    if (!GlobalFunctions.isNull(obj.systemCode))
                    {
                        orderInfo.systemNo = obj.systemCode;
                    }
                    // Only records that carry a strategyId reach strategyTriggerLogic. The command
                    // code picks exactly one callback, and other commands notify nothing.
                    if (!GlobalFunctions.isNull(orderInfo.strategyId))
                    {
                        if (obj.code == CommandCode.CANCEL)
                        {
                            main.strategyTriggerLogic.doAfterCancelFailed(orderInfo);
                        }
                        else if (obj.code == CommandCode.MODIFY)
                        {
                            main.strategyTriggerLogic.doAfterModifyFailed(orderInfo);
                        }
                        else if (obj.code == CommandCode.ORDER || obj.code == CommandCode.SYSTEMNOGET)
                        {
                            // The prefix test uses the reply's localSystemCode, not the record's
                            // localNo. Market-maker orders are sent to the FormAutoMakerLX form
                            // instead of to doAfterOrderFailed.
                            if (obj.localSystemCode.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                            {
                                main.SendInfoToFrom((int)WinFormID.FormAutoMakerLX, (int)WinFormID.FormTradeWTDA, orderInfo);
                            }
                            else
                            {
                                main.strategyTriggerLogic.doAfterOrderFailed(orderInfo);
                            }
                        }
                    }
                }
                // The first server error group. Because it heads the else-if chain, a reply with
                // any of these codes skips every command-specific branch below, including the
                // order, cancel and modify handling. Only the closing market-maker step still
                // runs.
                if (obj.errorCode == ErrorCode.ERR_SERVER_0001 || obj.errorCode == ErrorCode.ERR_SERVER_0002 || obj.errorCode == ErrorCode.ERR_SERVER_0003 || obj.errorCode == ErrorCode.ERR_SERVER_0005 || obj.errorCode == ErrorCode.ERR_SERVER_0006 || obj.errorCode == ErrorCode.ERR_SERVER_0007)
                {
                    // With no record there is nothing to mark, so the reply is only logged and
                    // checked by the closing step.
                    if (orderInfo != null)
                    {
                        // Marks the record as TRADE_STATUS_ZHILING_FAIL and replaces its text with
                        // the shared ERR_SERVER_0000_MSG, ignoring the server's errorMsg.
                        orderInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        orderInfo.responseInfo = ErrorCode.ERR_SERVER_0000_MSG;
                    }
                }
                else if (obj.errorCode == ErrorCode.ERR_SERVER_0009 || obj.errorCode == ErrorCode.ERR_SERVER_0010 || obj.errorCode == ErrorCode.ERR_SERVER_0011 || obj.errorCode == ErrorCode.ERR_SERVER_0012 || obj.errorCode == ErrorCode.ERR_SERVER_0013 || obj.errorCode == ErrorCode.ERR_SERVER_0014 || obj.errorCode == ErrorCode.ERR_SERVER_0015 || obj.errorCode == ErrorCode.ERR_SERVER_0016 || obj.errorCode == ErrorCode.ERR_SERVER_0017 || obj.errorCode == ErrorCode.ERR_SERVER_0018 || obj.errorCode == ErrorCode.ERR_SERVER_0021)
                {
                    // The second server error group behaves like the first but stores
                    // ERR_ORDER_0015_MSG. Here too the command branches below are skipped.
                    if (orderInfo != null)
                    {
                        // The status is the same as in the first group; only the stored text
                        // differs.
                        orderInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        orderInfo.responseInfo = ErrorCode.ERR_ORDER_0015_MSG;
                    }
                }
                else if (obj.code == CommandCode.SystemNoStockHK || obj.code == CommandCode.SYSTEMNOGET)
                {
                    // Reached only when the error code is outside both server groups. The failure
                    // of a system-number command marks the record TRADE_STATUS_ZHILING_FAIL.
                    orderInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                    // The text depends on the client type. For the FormTradeStockCN user type, the
                    // server's own errorMsg is used only while GlobalValues.isTradeStockCN is
                    // false. Every other case gets the generic ERR_ORDER_0000_MSG.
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
                    else
                    {
                        orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                    }
                }
                else if (obj.code == "NETERROR")
                {
                    // Runs on the UI thread, and Control.Invoke blocks this thread until the
                    // delegate has finished.
                    main.Invoke(new Action(delegate ()
                    {
                        // The old stock form is sent back to login only if it is open. With the
                        // form closed, a network error changes nothing here.
                        if (GlobalFunctions.FormIsExist((int)WinFormID.FormTradeStockCNOld))
                        {
                            (GlobalFunctions.getFormByFormKey((int)WinFormID.FormTradeStockCNOld) as FormTradeStockCNOld).exitToLogin();
                        }
                    }));
                }
                else if (obj.code == CommandCode.ORDERSEARCH)
                {
                    // Order query failures are handed whole to do_ErrorOrderSearchData.
                    do_ErrorOrderSearchData(obj);
                }
                else if (obj.code == CommandCode.FILLEDSEARCH)
                {
                    // Filled-trade query failures are handed whole to do_ErrorFilledSearchData.
                    do_ErrorFilledSearchData(obj);
                }
                else if (obj.code == CommandCode.ORDER || obj.code == CommandCode.ORDER002 || obj.code == CommandCode.ORDER003 || obj.code == CommandCode.ORDER004 || obj.code == CommandCode.OrderStockHK)
                {
                    // The order family: ORDER, ORDER002 to ORDER004 and OrderStockHK. Most of the
                    // work needs a record. Without one, only the condition-order path and the
                    // ERR_ORDER_0065 step below can act.
                    if (orderInfo != null)
                    {
                        // Attached infoT data is read only when present. The two common errors are
                        // settled before anything else is parsed.
                        if (!string.IsNullOrEmpty(obj.infoT))
                        {
                            // Either common error marks the record failed and sets its own
                            // message, then leaves the method.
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
                                // This return skips the rest of the branch: the date fallback,
                                // errorMsg override, condition and stop forms, pending-order
                                // update and ERR_ORDER_0065 step. It also skips the closing
                                // market-maker forwarding.
                                return;
                            }
                            else
                            {
                                // Takes the server's order time and date from infoT. A parse
                                // failure is only logged, so handling goes on and the empty-date
                                // fallback below fills the time.
                                try
                                {
                                    OrderResponseInfo info = new OrderResponseInfo();
                                    info.MyReadString(obj.infoT);
                                    orderInfo.time = info.orderTime;
                                    orderInfo.date = info.orderDate;
                                }
                                catch (Exception ex)
                                {
                                    GlobalFunctions.logException(ex);
                                }
                            }
                        }

                        // The default failure status for every other code. Only ERR_ORDER_0001
                        // replaces it, with TRADE_STATUS_ZIJIN_LESS.
                        orderInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                        // Maps each known error code to its fixed message constant, in a chain
                        // where the first match wins. An unlisted code leaves responseInfo as it
                        // was. Any of these texts is later replaced if the server sent a non-empty
                        // errorMsg.
                        if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_LOGIN_0004_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0000)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                        }
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0001)
                        {
                            // This is the single code in the chain that sets a status other than
                            // TRADE_STATUS_ZHILING_FAIL.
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
                            // Starts from the constant text, then picks a more specific key. The
                            // checks run in a fixed order and the first match wins: priceType "2",
                            // then addReduce "1", then addReduce "2", then buy, then sell. For
                            // example, priceType "2" with a buy order gives Msg_Content_100485,
                            // and the side is never checked.
                            string msg = ErrorCode.ERR_ORDER_0037_MSG;
                            if (orderInfo.priceType == "2")
                            {
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100485");
                            }
                            else if (orderInfo.addReduce == "1")
                            {
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100673");
                            }
                            else if (orderInfo.addReduce == "2")
                            {
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100674");
                            }
                            else if (orderInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100484");
                            }
                            else if (orderInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                msg = GlobalFunctions.getTxtByKey("Msg_Content_100483");
                            }
                            // The chosen text is stored before the dialog opens. It can still be
                            // replaced by a non-empty errorMsg a few lines below, while the dialog
                            // shows the chosen text.
                            orderInfo.responseInfo = msg;
                            // MessageBox.Show is modal inside a synchronous Invoke, so this thread
                            // waits until the user closes the dialog before the record handling
                            // goes on.
                            main.Invoke(new Action(delegate ()
                            {
                                System.Windows.Forms.MessageBox.Show(msg);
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
                        else if (obj.errorCode == ErrorCode.ERR_ORDER_0065)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0065_MSG;
                        }
                        // When neither infoT nor the record gave a date, today's date is used in
                        // yyyy-MM-dd format, along with the current time, so the failed record
                        // always has a timestamp.
                        if (string.IsNullOrEmpty(orderInfo.date))
                        {
                            orderInfo.date = GlobalFunctions.getCurrentDate("yyyy-MM-dd");
                            orderInfo.time = GlobalFunctions.getCurrentTime();
                        }
                        // A non-empty server message always wins over the mapped constant text for
                        // order failures.
                        if (!string.IsNullOrEmpty(obj.errorMsg))
                        {
                            orderInfo.responseInfo = obj.errorMsg;
                        }
                        // Condition orders are recognised by their local-number prefix. The
                        // condition record list, the condition form and the order refresh are all
                        // updated on the UI thread.
                        if (orderInfo.localNo.StartsWith(GlobalConstants.CONDITION_ORDER_LOCALNO_START))
                        {
                            main.Invoke(new Action(delegate ()
                            {
                                // Removing the prefix gives the condition sequence. For example,
                                // the prefix followed by 17 gives "17", the key used to find the
                                // condition entry and to compare with the open form.
                                var tjSequence = orderInfo.localNo.Replace(GlobalConstants.CONDITION_ORDER_LOCALNO_START, "");
                                // Takes the first condition entry whose tjSequence matches.
                                var conditionInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == tjSequence);
                                // Marks the condition itself as failed, in addition to the order
                                // record.
                                conditionInfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_ORDER_FAIL;
                                // The open condition form is cleared only when it shows this same
                                // condition, so editing another condition is left alone.
                                if (GlobalFunctions.FormIsExist((int)WinFormID.FormConditionSet))
                                {
                                    var winObj = GlobalFunctions.getFormByFormKey((int)WinFormID.FormConditionSet) as FormConditionSet;
                                    if (winObj.currentConditionNo == tjSequence)
                                    {
                                        winObj.clearData();
                                    }
                                }
                                // A SmartOrder with the condition's sequence as ID and ActionType
                                // 4 is passed to OrderHelper.RefreshOrders.
                                var so = new OrderHelper.SmartOrder();
                                so.ID = conditionInfo.tjSequence;
                                so.ActionType = 4;
                                OrderHelper.RefreshOrders(so);

                                // Subscribers to OnUpdateConditionRecord are told to reload with
                                // FormConditionSet_Conditions2. The null-conditional call skips
                                // this when there are none.
                                GlobalEvents.OnUpdateConditionRecord?.Invoke(this, TradeType.FormConditionSet_Conditions2);
                            }));
                        }
                        else if (orderInfo.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                        {
                            // Stop orders are recognised by their own prefix. The stop-setting
                            // form is cleared on the UI thread only when its current number equals
                            // the local number with the prefix removed.
                            main.Invoke(new Action(delegate ()
                            {
                                if (GlobalFunctions.FormIsExist((int)WinFormID.FormYingSunSet))
                                {
                                    var winObj = GlobalFunctions.getFormByFormKey((int)WinFormID.FormYingSunSet) as FormYingSunSet;
                                    if (winObj.currYingSunNo == orderInfo.localNo.Replace(GlobalConstants.YINGSUN_ORDER_LOCALNO_START, ""))
                                    {
                                        winObj.clearData();
                                    }
                                }
                            }));
                        }
                        // The pending-order data is refreshed from the record through two
                        // different methods: updateGuadanDataByWeituoInfo for OrderStockHK, and
                        // updateGuaDanDataByWeituoInfo with "insert" for ORDER. ORDER002 to
                        // ORDER004 update neither.
                        if (obj.code == CommandCode.OrderStockHK)
                        {
                            this.updateGuadanDataByWeituoInfo(orderInfo);
                        }
                        else if (obj.code == CommandCode.ORDER)
                        {
                            this.updateGuaDanDataByWeituoInfo(orderInfo, "insert");
                        }
                    }
                    else if (obj.localSystemCode.StartsWith(GlobalConstants.CONDITION_ORDER_LOCALNO_START))
                    {
                        // With no record, a condition order can still be marked failed from the
                        // reply's localSystemCode. This repeats the same UI-thread steps used for
                        // records above.
                        main.Invoke(new Action(delegate ()
                        {
                            var tjSequence = obj.localSystemCode.Replace(GlobalConstants.CONDITION_ORDER_LOCALNO_START, "");
                            var conditionInfo = GlobalValues.conditionDataList.FirstOrDefault(p => p.tjSequence == tjSequence);
                            conditionInfo.tjStatus = GlobalConstants.CONDITION_ORDER_STATUS_ORDER_FAIL;
                            if (GlobalFunctions.FormIsExist((int)WinFormID.FormConditionSet))
                            {
                                var winObj = GlobalFunctions.getFormByFormKey((int)WinFormID.FormConditionSet) as FormConditionSet;
                                if (winObj.currentConditionNo == tjSequence)
                                {
                                    winObj.clearData();
                                }
                            }
                            var so = new OrderHelper.SmartOrder();
                            so.ID = conditionInfo.tjSequence;
                            so.ActionType = 4;
                            OrderHelper.RefreshOrders(so);

                            GlobalEvents.OnUpdateConditionRecord?.Invoke(this, TradeType.FormConditionSet_Conditions2);
                        }));
                    }
                    // The ERR_ORDER_0065 follow-up runs whether or not a record was found.
                    if (obj.errorCode == ErrorCode.ERR_ORDER_0065)
                    {
                        Do_ERR_ORDER_0065();
                    }
                }
                else if (obj.code == CommandCode.CANCEL || obj.code == CommandCode.CANCELCAST || obj.code == CommandCode.CancelStockHK)
                {
                    // The cancel family: CANCEL, CANCELCAST and CancelStockHK. All of its handling
                    // needs a record.
                    if (orderInfo != null)
                    {
                        // A cancel failure that arrives after the order is already in
                        // TRADE_STATUS_YICHEDAN or TRADE_STATUS_YICHEYUDAN is ignored. The return
                        // also skips the closing market-maker forwarding.
                        if (orderInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEDAN) || orderInfo.status.Equals(GlobalConstants.TRADE_STATUS_YICHEYUDAN))
                        {
                            return;
                        }
                        // Always stores the cancel-failed text ERR_ORDER_0014_MSG, even when the
                        // status is left as it is.
                        orderInfo.responseInfo = ErrorCode.ERR_ORDER_0014_MSG;
                        // Only a record still waiting on the cancel, in TRADE_STATUS_DAICHEDAN,
                        // gets its status rolled back. Other statuses keep their value.
                        if (orderInfo.status == GlobalConstants.TRADE_STATUS_DAICHEDAN)
                        {
                            // The rollback depends on fills: okNumber "3" gives
                            // TRADE_STATUS_BUFEN, while a value that parses to 0 gives
                            // TRADE_STATUS_YIPAIDUI.
                            if (GlobalFunctions.PaseInt(orderInfo.okNumber) > 0)
                            {
                                orderInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                            }
                            else
                            {
                                orderInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                            }
                            // When infoT is attached, the server's price, order quantity and
                            // filled figures replace the record's, and the status is derived again
                            // from the new filled count. There is no inner try here, so a parse
                            // exception goes to the outer catch and skips the steps below.
                            if (!string.IsNullOrEmpty(obj.infoT))
                            {
                                OrderResponseInfo info = new OrderResponseInfo();
                                info.MyReadString(obj.infoT);
                                orderInfo.tradePrice = info.orderPrice;
                                orderInfo.tradeNumber = GlobalFunctions.PaseInt(info.orderNumber).ToString();
                                orderInfo.okNumber = GlobalFunctions.PaseInt(info.filledNumber).ToString();
                                orderInfo.okAdvPrice = info.filledPrice;
                                if (GlobalFunctions.PaseInt(orderInfo.okNumber) > 0)
                                {
                                    orderInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                                }
                                else
                                {
                                    orderInfo.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                                }
                            }
                            // Pushes the restored record into the pending-order data, only in the
                            // waiting-on-cancel case.
                            updateGuadanDataByWeituoInfo(orderInfo);
                        }
                        // The auto-cancel list is reset by system code and contract, and
                        // OnCancelOrderReturn is raised with false. Both happen for every record
                        // whose status is not already cancelled.
                        this.resetAutoCancelList(obj.systemCode, orderInfo.code);
                        GlobalEvents.OnCancelOrderReturn?.Invoke(orderInfo, false);
                    }
                }
                else if (obj.code == CommandCode.MODIFY || obj.code == CommandCode.ModifyStockHK)
                {
                    // The modify family: MODIFY and ModifyStockHK. As with cancel, nothing happens
                    // without a record.
                    if (orderInfo != null)
                    {
                        // For the FormTradeStockCN user type, only the server's errorMsg is
                        // copied, and only while isTradeStockCN is false. The status and the
                        // dialogs are left alone.
                        if (obj.clientNo == FormTradeStockCN.userType)
                        {
                            if (!GlobalValues.isTradeStockCN)
                            {
                                orderInfo.responseInfo = obj.errorMsg;
                            }
                        }
                        else
                        {
                            // Other clients get the modify-failed text ERR_ORDER_0016_MSG. A
                            // record in TRADE_STATUS_DAIGENGGAI is rolled back exactly as in the
                            // cancel case.
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0016_MSG;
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
                                // The infoT figures replace the record's as for cancels, but here
                                // a parse failure is caught and logged. The rollback already done
                                // stays, and updating the pending-order data still happens.
                                if (!string.IsNullOrEmpty(obj.infoT))
                                {
                                    try
                                    {
                                        OrderResponseInfo info = new OrderResponseInfo();
                                        info.MyReadString(obj.infoT);
                                        orderInfo.tradePrice = info.orderPrice;
                                        orderInfo.tradeNumber = GlobalFunctions.PaseInt(info.orderNumber).ToString();
                                        orderInfo.okNumber = GlobalFunctions.PaseInt(info.filledNumber).ToString();
                                        orderInfo.okAdvPrice = info.filledPrice;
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
                                updateGuadanDataByWeituoInfo(orderInfo);
                            }
                            // Same message choice as the order branch, but with no addReduce
                            // checks: priceType "2", then buy, then sell. The modal dialog blocks
                            // this thread until it is closed.
                            if (obj.errorCode == ErrorCode.ERR_ORDER_0037)
                            {
                                string msg = ErrorCode.ERR_ORDER_0037_MSG;
                                if (orderInfo.priceType == "2")
                                {
                                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100485");
                                }
                                else if (orderInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100484");
                                }
                                else if (orderInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                                {
                                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100483");
                                }
                                orderInfo.responseInfo = msg;
                                main.Invoke(new Action(delegate ()
                                {
                                    System.Windows.Forms.MessageBox.Show(msg);
                                }));
                            }
                            else if (obj.errorCode == ErrorCode.ERR_ORDER_0065)
                            {
                                orderInfo.responseInfo = ErrorCode.ERR_ORDER_0065_MSG;
                                this.Do_ERR_ORDER_0065();
                            }
                        }
                    }
                }
                else if (obj.code == CommandCode.MODIFYPW || obj.code == CommandCode.ModifyPW)
                {
                    // Password changes report only to an open password window, and it does the
                    // work on its own UI thread.
                    if (main.pwdWin != null)
                    {
                        main.pwdWin.Invoke(new Action(delegate ()
                        {
                            string msg = "";
                            // Maps the three known codes to their texts. Any other code, including
                            // an empty one, shows the generic server-error text.
                            if (obj.errorCode == ErrorCode.ERR_MODIFY_001)
                            {
                                msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_PwdError");
                            }
                            else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                            {
                                msg = "密码修改失败，" + ErrorCode.ERR_LOGIN_0004_MSG;
                            }
                            else if (obj.errorCode == ErrorCode.ERR_MODIFY_003)
                            {
                                msg= GlobalFunctions.getTxtByKey("Msg_Content_100827");
                            }
                            else
                            {
                                msg = GlobalFunctions.getTxtByKey("FormModifyPassword_ModifyFail_ServerError");
                            }
                            // Shows the text in the window and then gives it focus back.
                            main.pwdWin.showFailMsg(msg);
                            main.pwdWin.Focus();
                        }));
                    }
                }
                else if (obj.code == CommandCode.SETYINGSUN)
                {
                    // A failed stop setting is reported to whichever of the two stop forms is
                    // open. The call is made directly on this thread, with no Invoke.
                    if (GlobalFunctions.FormIsExist((int)WinFormID.FormYingSunSet))
                    {
                        (GlobalFunctions.getFormByFormKey((int)WinFormID.FormYingSunSet) as FormYingSunSet).setFail();
                    }
                    if (GlobalFunctions.FormIsExist((int)WinFormID.FormYingSunSimpleSet))
                    {
                        (GlobalFunctions.getFormByFormKey((int)WinFormID.FormYingSunSimpleSet) as FormYingSunSimpleSet).setFail();
                    }
                }
                else if (obj.code == CommandCode.ConditionSet)
                {
                    // A failed condition setting is reported to the open condition form.
                    // ERR_ORDER_0049 also shows a message box through the UI thread.
                    if (GlobalFunctions.FormIsExist((int)WinFormID.FormConditionSet))
                    {
                        (GlobalFunctions.getFormByFormKey((int)WinFormID.FormConditionSet) as FormConditionSet).setFail();
                    }
                    if (obj.errorCode == ErrorCode.ERR_ORDER_0049)
                    {
                        main.Invoke(new Action(delegate ()
                        {
                            ZDExtensionMethods.ShowMessageBoxKey("Msg_Content_100840");
                        }));
                    }
                }
                else if (obj.code == CommandCode.ConditionDel)
                {
                }
                else if (obj.code == CommandCode.MoneyApply)
                {
                    // Money-transfer failures go to the same do_ReceiveTransferMoney handler,
                    // passing the whole message.
                    main.frontServerObj.do_ReceiveTransferMoney(obj);
                }
                else if (obj.code == CommandCode.StatusStockHK)
                {
                    // Hong Kong status failures mark the record failed. The text rules match the
                    // system-number branch, except that the non-CN-trade case uses a table.
                    orderInfo.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                    if (obj.clientNo == FormTradeStockCN.userType)
                    {
                        if (GlobalValues.isTradeStockCN)
                        {
                            orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                        }
                        else
                        {
                            // Each listed server code maps to its own text key. A code that is not
                            // listed falls back to the server's errorMsg.
                            if (obj.errorCode == "20032")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100424");
                            }
                            else if (obj.errorCode == "20000")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100425");
                            }
                            else if (obj.errorCode == "20001")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100426");
                            }
                            else if (obj.errorCode == "20002")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100427");
                            }
                            else if (obj.errorCode == "20003")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100428");
                            }
                            else if (obj.errorCode == "20004")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100429");
                            }
                            else if (obj.errorCode == "20005")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100430");
                            }
                            else if (obj.errorCode == "20006")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100431");
                            }
                            else if (obj.errorCode == "20007")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100432");
                            }
                            else if (obj.errorCode == "20008")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100433");
                            }
                            else if (obj.errorCode == "20009")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100434");
                            }
                            else if (obj.errorCode == "20010")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100435");
                            }
                            else if (obj.errorCode == "20011")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100436");
                            }
                            else if (obj.errorCode == "20012")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100437");
                            }
                            else if (obj.errorCode == "20013")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100438");
                            }
                            else if (obj.errorCode == "20015")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100439");
                            }
                            else if (obj.errorCode == "20019")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100440");
                            }
                            else if (obj.errorCode == "20020")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100441");
                            }
                            else if (obj.errorCode == "20021")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100442");
                            }
                            else if (obj.errorCode == "20022")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100443");
                            }
                            else if (obj.errorCode == "20023")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100444");
                            }
                            else if (obj.errorCode == "20024")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100445");
                            }
                            else if (obj.errorCode == "20025")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100446");
                            }
                            else if (obj.errorCode == "20026")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100447");
                            }
                            else if (obj.errorCode == "20027")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100448");
                            }
                            else if (obj.errorCode == "20028")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100449");
                            }
                            else if (obj.errorCode == "20029")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100450");
                            }
                            else if (obj.errorCode == "20033")
                            {
                                orderInfo.responseInfo = GlobalFunctions.getTxtByKey("Msg_Content_100451");
                            }
                            else
                            {
                                orderInfo.responseInfo = obj.errorMsg;
                            }
                        }
                    }
                    else
                    {
                        // Clients other than the FormTradeStockCN user type always get the generic
                        // ERR_ORDER_0000_MSG.
                        orderInfo.responseInfo = ErrorCode.ERR_ORDER_0000_MSG;
                    }
                }
                else if (obj.code == CommandCode.SaveBankInfo)
                {
                    // Passes the whole failed reply to FormAddBankCard.showResultMsg on the UI
                    // thread.
                    main.Invoke(new Action(delegate ()
                    {
                        var winObj = GlobalFunctions.getFormByFormKey((int)WinFormID.FormAddBankCard) as FormAddBankCard;
                        winObj.showResultMsg(obj);
                    }));
                }
                else if (obj.code == CommandCode.DelBankInfo)
                {
                    // A failed bank-card deletion shows a fixed text through
                    // FormMoneyApply.showErrMsg on the UI thread.
                    main.Invoke(new Action(delegate ()
                    {
                        var winObj = GlobalFunctions.getFormByFormKey((int)WinFormID.FormMoneyApply) as FormMoneyApply;
                        winObj.showErrMsg(GlobalFunctions.getTxtByKey("Msg_Content_100726"));
                    }));
                }
                else if (obj.code == CommandCode.AskMarketStock || obj.code == CommandCode.AskMarketFuture)
                {
                    // Market requests for stocks and futures pass the whole message through
                    // main.SendInfoToFrom with form ids FormBankZJZZ2 and FormMarket3.
                    main.Invoke(new Action(delegate ()
                    {
                        main.SendInfoToFrom((int)WinFormID.FormBankZJZZ2, (int)WinFormID.FormMarket3, obj);
                    }));
                }
                else if (obj.code == CommandCode.OverTeminal)
                {
                    // ERR_ORDER_0001 chooses one text and any other code the other. The text is
                    // shown in a modal box through the UI thread.
                    var msg = "";
                    if (obj.errorCode == ErrorCode.ERR_ORDER_0001)
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100735");
                    }
                    else
                    {
                        msg = GlobalFunctions.getTxtByKey("Msg_Content_100745");
                    }
                    main.Invoke(new Action(delegate ()
                    {
                        System.Windows.Forms.MessageBox.Show(msg);
                    }));
                }
                // This runs after the chain no matter which branch matched, including the server
                // error groups. It is skipped only by the early returns. Order, cancel and modify
                // records whose localNo has the market-maker prefix are forwarded to the
                // FormAutoMakerLX form.
                if (obj.code == CommandCode.ORDER || obj.code == CommandCode.ORDER002 || obj.code == CommandCode.ORDER003 || obj.code == CommandCode.ORDER004 || obj.code == CommandCode.OrderStockHK || obj.code == CommandCode.CANCEL || obj.code == CommandCode.CANCELCAST || obj.code == CommandCode.CancelStockHK || obj.code == CommandCode.MODIFY || obj.code == CommandCode.ModifyStockHK)
                {
                    if (orderInfo != null)
                    {
                        if (orderInfo.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START))
                        {
                            main.SendInfoToFrom((int)WinFormID.FormAutoMakerLX, (int)WinFormID.FormTradeWTDA, orderInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from lookups, parsing or form calls ends up here. It is only
                // logged, so the caller never sees it.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
