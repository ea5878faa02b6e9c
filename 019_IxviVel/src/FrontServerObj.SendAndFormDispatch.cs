/*
 * Sends requests to the front server over the base connection, drains the queue of received
 * replies, and routes each reply to the window waiting for it. sendData checks canTrade, runs
 * doBeforeSendDataLogic on the UI thread, checks canTrade again, and only then calls
 * base.sendData. doBeforeSendDataLogic adds local machine details to a login and issues cancels
 * before an order. A request stopped before sending is turned into a local ERR_SERVER_0001 reply
 * through doOneReceivedData. sendInfoToForm sets the InfoType from the command code and errorCode,
 * then picks the window from main.login, clientNo and shared GlobalValues flags, some of which it
 * clears. canTrade is not read-only: while disconnected it marks every account as UnLogin.
 */
using System;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Communication;
using CommonClassLib;
using VelnoVik;

namespace IxviVel
{
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        /// <summary>
        /// 发送请求至前置服务器
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="needLogic">是否需要发送前的逻辑处理</param>
        /// <param name="needNotice">是否需要发送前的连接失败弹窗提示</param>
        public void sendData(NetInfo obj, bool needLogic = true, bool needNotice = true)
        {
            try
            {
                if (base.Isencryption)
                {
                    // On an encrypted connection, compress is cleared before anything else touches
                    // obj.
                    obj.compress = "";
                }
                // When the connection is down, the request is only logged, the connection check
                // runs on the UI thread, and the method returns. Nothing is sent and no failure
                // reply is produced.
                if (!canTrade())
                {
                    // The log line holds the whole request as serialised by MyToString, so a
                    // dropped request can still be traced from the log.
                    GlobalFunctions.logOperation("前置服务器未连接，不能发送数据请求！" + obj.MyToString());

                    // main is a form. InvokeRequired is true when sendData runs on a thread other
                    // than main's UI thread. TradeConnectValidate shows a modal message box, so it
                    // must run on that thread, and Invoke blocks this thread until the user
                    // answers.
                    if (main.InvokeRequired)
                    {
                        main.Invoke((MethodInvoker)delegate
                        {
                            TradeConnectValidate();
                        });
                    }
                    else
                    {
                        TradeConnectValidate();
                    }
                    return;
                }

                // This call is made even when needLogic is false, because it sits outside the
                // needLogic block.
                if (obj.code == CommandCode.LOGIN)
                {
                    // RegisterTractor runs before the send logic, and only for LOGIN (futures
                    // login). LOGINHK does not trigger it.
                    RegisterTractor();
                }

                // needLogic = false skips the pre-send business logic entirely. needNotice is
                // passed through so that logic can also stay quiet.
                if (needLogic)
                {
                    // Invoke waits until doBeforeSendDataLogic has finished on the UI thread. The
                    // changes it makes to obj, such as the login address and machine fields, are
                    // therefore in place before the second canTrade check and base.sendData.
                    if (main.InvokeRequired)
                    {
                        main.Invoke((Action)delegate
                        {
                            //发送前的业务逻辑处理
                            doBeforeSendDataLogic(obj, needNotice);
                        });
                    }
                    else
                    {
                        //发送前的业务逻辑处理
                        doBeforeSendDataLogic(obj, needNotice);
                    }
                }

                // canTrade is checked a second time because doBeforeSendDataLogic runs between the
                // two checks and can leave the connection unusable. In that case no request goes
                // out. A failure reply with ERR_SERVER_0001 is built instead and fed back through
                // the normal receive path.
                if (!canTrade())
                {
                    //弹窗弹出系统提示消息
                    if (needNotice)
                    {
                        // main.Invoke is called here without an InvokeRequired check, unlike the
                        // two earlier calls.
                        main.Invoke((Action)delegate
                        {
                            // Both texts are looked up by resource key. The failed-login popups
                            // further down use the same pair of keys.
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
                        });
                    }

                    // The order branches of doBeforeSendDataLogic stamp this same code on a
                    // request they reject locally, so every local rejection looks the same to
                    // reply handlers.
                    obj.errorCode = ErrorCode.ERR_SERVER_0001;
                    // The local reply carries only the error code. Any message text obj already
                    // held is dropped.
                    obj.errorMsg = string.Empty;
                    // The same obj, now carrying the error code, is treated as if the server had
                    // answered. Handlers waiting on this request therefore see a failure, not
                    // silence.
                    doOneReceivedData(obj.MyToString());

                    return;
                }

                // The request counts as sent only when base.sendData returns true. This failure
                // path does not call doOneReceivedData, so unlike the two checks above it produces
                // no error reply.
                if (base.sendData(obj))
                {
                    // Only the login, order, modify and cancel codes, for futures and stock, get a
                    // trade log line. Every other code gets only the general logSended line.
                    if (obj.code == CommandCode.LOGIN)
                    {
                        GlobalFunctions.logTradeData("期货登录请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.LOGINHK)
                    {
                        GlobalFunctions.logTradeData("股票登录请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.ORDER)
                    {
                        GlobalFunctions.logTradeData("期货下单请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.OrderStockHK)
                    {
                        GlobalFunctions.logTradeData("股票下单请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.MODIFY)
                    {
                        GlobalFunctions.logTradeData("期货改单请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.ModifyStockHK)
                    {
                        GlobalFunctions.logTradeData("股票改单请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.CANCEL)
                    {
                        GlobalFunctions.logTradeData("期货撤单请求发送成功", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.CancelStockHK)
                    {
                        GlobalFunctions.logTradeData("股票撤单请求发送成功", obj.MyToString(), null);
                    }

                    // This line is written for every successful send, so the eight codes above are
                    // logged twice: once in the trade log and once here.
                    GlobalFunctions.logSended("数据发送成功：" + obj.MyToString());
                }
                else
                {
                    // The connection-failure popup appears only for the two login commands. For
                    // order, modify and cancel, a failed send is only logged.
                    if (obj.code == CommandCode.LOGIN)
                    {
                        GlobalFunctions.logTradeData("期货登录请求发送失败", obj.MyToString(), null);

                        // With needNotice false, a failed login leaves only the log entries and
                        // shows no popup.
                        if (needNotice)
                        {
                            // Invoke runs the message box on main's UI thread and blocks this
                            // thread until the user closes it.
                            main.Invoke((Action)delegate
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
                            });
                        }
                    }
                    else if (obj.code == CommandCode.LOGINHK)
                    {
                        GlobalFunctions.logTradeData("股票登录请求发送失败", obj.MyToString(), null);

                        if (needNotice)
                        {
                            main.Invoke((Action)delegate
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100397", null), GlobalFunctions.getTxtByKey("Msg_Title_200005", null));
                            });
                        }
                    }
                    else if (obj.code == CommandCode.ORDER)
                    {
                        GlobalFunctions.logTradeData("期货下单请求发送失败", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.OrderStockHK)
                    {
                        GlobalFunctions.logTradeData("股票下单请求发送失败", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.MODIFY)
                    {
                        GlobalFunctions.logTradeData("期货改单请求发送失败", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.ModifyStockHK)
                    {
                        GlobalFunctions.logTradeData("股票改单请求发送失败", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.CANCEL)
                    {
                        GlobalFunctions.logTradeData("期货撤单请求发送失败", obj.MyToString(), null);
                    }
                    else if (obj.code == CommandCode.CancelStockHK)
                    {
                        GlobalFunctions.logTradeData("股票撤单请求发送失败", obj.MyToString(), null);
                    }

                    // This line is written for every failed send, after the code-specific trade
                    // log line if there was one.
                    GlobalFunctions.logSended("数据发送失败：" + obj.MyToString());
                }
            }
            catch (Exception error)
            {
                // Every exception is logged and swallowed, so callers never learn that a send
                // failed by exception.
                GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// The lock guards only queueOnDoingFlag. It is held just long enough to test, set or clear
        /// the flag and is never held while do_ReceiveData runs.
        /// </summary>
        private readonly object queueDoingLock = new object();

        /// <summary>
        /// Drains receiveDataQueue until it is empty. If a drain is already running, the call
        /// returns at once, so no two callers process items side by side. The flag is cleared in
        /// finally, so an exception thrown while handling an item doesn't block later drains, and
        /// the queue is checked again after that, so an item enqueued meanwhile is not left behind.
        /// </summary>
        public void do_ReceiveDataQueue()
        {
            // The outer loop covers a caller that enqueued an item and then returned early because
            // the flag was still set. Once the flag is cleared, this drain sees Count above zero
            // and starts another pass for that item.
            do
            {
                // The test and the set happen under one lock, so two callers can never both see
                // false and both start draining.
                lock (queueDoingLock)
                {
                    // A caller that arrives during a drain returns at once. Its items are handled
                    // by the drain that is already running.
                    if (queueOnDoingFlag)
                    {
                        return;
                    }
                    queueOnDoingFlag = true;
                }
                try
                {
                    while (receiveDataQueue.Count > 0)
                    {
                        NetInfo netInfo = new NetInfo();
                        // TryDequeue can fail if another consumer emptied the queue after the Count
                        // check. In that case the item is skipped and the loop checks Count again.
                        if (receiveDataQueue.TryDequeue(out netInfo))
                        {
                            // Items are handled one at a time, in dequeue order, on the thread
                            // that won the flag. An exception from do_ReceiveData ends this pass,
                            // and the item that threw is not retried because it has already left
                            // the queue.
                            do_ReceiveData(netInfo);
                        }
                    }
                }
                catch (Exception error)
                {
                    // After logging, finally clears the flag. The do-while condition then starts a
                    // new pass if items remain, so one failing item does not strand the rest.
                    GlobalFunctions.logException(error);
                }
                finally
                {
                    lock (queueDoingLock)
                    {
                        queueOnDoingFlag = false;
                    }
                }
            } while (receiveDataQueue.Count > 0);
        }

        /// <summary>
        /// Wraps one server reply in an InfoData and delivers it to a window. When the market login
        /// window exists, every reply is typed by command code and errorCode and goes to
        /// main.login. Otherwise only login, deposit, money and verification replies are routed,
        /// mostly to trade windows looked up by form key.
        /// </summary>
        public void sendInfoToForm(NetInfo obj)
        {
            try
            {
                // A new InfoData is made on every call, so no InfoType from an earlier reply
                // carries over.
                InfoData info = new InfoData();
                // Once market login exists, every reply goes to that login window, including codes
                // matched by no branch below. Those arrive with whatever InfoType a new InfoData
                // holds by default.
                if (main.login != null) //行情已经登录
                {
                    // UNLOGIN replies use the login result types, so a logout is reported as
                    // LoginOk or LoginFail.
                    if (obj.code == CommandCode.LOGIN || obj.code == CommandCode.LOGINHK || obj.code == CommandCode.UNLOGIN)
                    {
                        // A null or empty errorCode counts as success, the same as SUCCESS. Only a
                        // non-empty, non-SUCCESS code is a failure. Every load branch below uses
                        // the same rule.
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            // Example: an errorCode of ERR_SERVER_0001, such as the one sendData
                            // stamps on a request it could not send, gives LoginFail. A null,
                            // empty or SUCCESS errorCode gives LoginOk.
                            info.InfoType = InfoType.LoginFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoginOk;
                        }
                    }
                    else if (obj.code == CommandCode.LOGINRID)
                    {
                        // LOGINRID and LOGINMULTI ignore errorCode. The window gets the same type
                        // on success and on failure and must read obj.errorCode itself.
                        info.InfoType = InfoType.LoginRid;
                    }
                    else if (obj.code == CommandCode.LOGINMULTI)
                    {
                        info.InfoType = InfoType.LoginMult;
                    }
                    else if (obj.code == CommandCode.GetTradeTime)
                    {
                        // Each load reply below maps to its own Ok or Fail pair by the same
                        // errorCode rule used for login.
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadTradeTimeFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadTradeTimeOk;
                        }
                    }
                    else if (obj.code == CommandCode.GETVERSION)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadVersionFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadVersionOk;
                        }
                    }
                    else if (obj.code == CommandCode.GETEXCHANGE)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadExchangeFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadExchangeOk;
                        }
                    }
                    else if (obj.code == CommandCode.GetExchangeStock)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadExchangeStockFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadExchangeStockOk;
                        }
                    }
                    else if ((obj.code == CommandCode.GETTCONTRACT) && string.IsNullOrEmpty(obj.infoT))
                    {
                        // Only a GETTCONTRACT reply with an empty infoT is typed here. With infoT
                        // set, the reply matches none of the later checks and reaches main.login
                        // with the default InfoType.
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadContractFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadContractOk;
                        }
                    }
                    else if ((obj.code == CommandCode.GetContractStock) && string.IsNullOrEmpty(obj.infoT))
                    {
                        // The same infoT rule applies to stock contracts: a non-empty infoT leaves
                        // the type unset.
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadContractStockFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadContractStockOk;
                        }
                    }
                    else if (obj.code == CommandCode.GetContractStockUpperTick)
                    {
                        //暂时忽略
                    }
                    else if (obj.code == CommandCode.GETSTRATEGY)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadStrategyFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadStrategyOk;
                        }
                    }
                    else if (obj.code == CommandCode.GETSTRATEGYDETAIL)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadStrategyDetailFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadStrategyDetailOk;
                        }
                    }
                    else if (obj.code == CommandCode.CURRENCYLIST)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadCurrencyFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadCurrencyOk;
                        }
                    }
                    else if (obj.code == CommandCode.ACCOUNTSEARCH)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadAccountFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadAccountOk;
                        }
                    }
                    else if (obj.code == CommandCode.GetAccountListStock)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadAccountStockFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadAccountStockOk;
                        }
                    }
                    else if (obj.code == CommandCode.OPENDETAIL)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadHoldDetailFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadHoldDetailOk;
                        }
                    }
                    else if (obj.code == CommandCode.GetHoldListStock)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadHoldStockFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadHoldStockOk;
                        }
                    }
                    else if (obj.code == CommandCode.GETYINGSUNLIST)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadYingSunFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadYingSunOk;
                        }
                    }
                    else if (obj.code == CommandCode.GetConditionList)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadConditionFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadConditionOk;
                        }
                    }
                    else if (obj.code == CommandCode.FILLEDSEARCH)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadFilledFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadFilledOk;
                        }
                    }
                    else if (obj.code == CommandCode.GetFilledListStock)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadFilledStockFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadFilledStockOk;
                        }
                    }
                    else if (obj.code == CommandCode.ORDERSEARCH)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadOrderFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadOrderOk;
                        }
                    }
                    else if (obj.code == CommandCode.GetOrderListStock)
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoadOrderStockFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoadOrderStockOk;
                        }
                    }
                    // The reply object itself is attached, so the window reads the raw server data
                    // together with the classified type.
                    info.Info = obj;
                    // Every reply in this branch reaches main.login, including
                    // GetContractStockUpperTick, whose branch sets no type.
                    main.login.SendInfoToFrom(info);  //返回给界面
                }
                else  //行情未登陆
                {
                    // Without market login, only login, goods-apply, money-apply and verification
                    // replies are delivered. All other codes are dropped silently.
                    if (obj.code == CommandCode.LOGIN || obj.code == CommandCode.LOGINHK) //登录
                    {
                        if (obj.errorCode != CommonClassLib.ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                        {
                            info.InfoType = InfoType.LoginFail;
                        }
                        else
                        {
                            info.InfoType = InfoType.LoginOk;
                        }
                        // Info is attached before routing, so every window reached below gets the
                        // reply together with its type.
                        info.Info = obj;
                        // A refused login also goes to the account login window that sent it.
                        if (info.InfoType == InfoType.LoginFail && GlobalValues.CurrentLoginingForm != null)
                        {
                            // LoginOk is never sent to CurrentLoginingForm here. A reply whose
                            // clientNo matches none of the userType checks below reaches no other
                            // window, so this is its only delivery, and only when it is a failure.
                            GlobalValues.CurrentLoginingForm.SendInfoToFrom(info);
                        }
                        // Routing depends on clientNo first, then on the global new/old trade
                        // flag, then on one-shot login flags. The first matching flag wins, so the
                        // order of these checks decides which window gets the reply.
                        if (obj.clientNo == FormTradeFutures.userType) //期货
                        {
                            // useNewTradeFlag is global and not stored with the request. A reply
                            // is routed by the mode that is active when it arrives.
                            if (GlobalValues.useNewTradeFlag) //新版交易
                            {
                                //新版强平登陆
                                if (GlobalValues.IsFuturesCNLoginFlag)
                                {
                                    if (GlobalValues.IsStrategyLoginFlag)
                                    {
                                        // The strategy flag is cleared before the lookup, so it is
                                        // consumed even when the strategy window no longer exists.
                                        // The next login reply then goes to the futures window.
                                        GlobalValues.IsStrategyLoginFlag = false;
                                        if (GlobalFunctions.FormIsExist(1031))
                                        {
                                            //策略交易平仓
                                            (GlobalFunctions.getFormByFormKey(1031) as FormTradeStrategy).SendInfoToFrom(info);
                                        }
                                    }
                                    else
                                    {
                                        // Without the strategy flag, the reply goes to the
                                        // FormTradeFuturesCN window under key 1015 if it is open,
                                        // and is dropped otherwise. IsFuturesCNLoginFlag is never
                                        // cleared in this method.
                                        if (GlobalFunctions.FormIsExist(1015))
                                        {
                                            (GlobalFunctions.getFormByFormKey(1015) as FormTradeFuturesCN).SendInfoToFrom(info);
                                        }
                                    }
                                }
                                else
                                {
                                    // For a login that is not CN-type in new mode, the
                                    // FormTradeFutures window under key 1003 takes the reply. No
                                    // one-shot flag is read or cleared.
                                    if (GlobalFunctions.FormIsExist(1003))
                                    {
                                        (GlobalFunctions.getFormByFormKey(1003) as FormTradeFutures).SendInfoToFrom(info);
                                    }
                                }
                            }
                            else  //旧版交易
                            {
                                //强平登陆
                                if (GlobalValues.IsFuturesCNLoginFlag)
                                {
                                    // Old mode mirrors new mode: the strategy flag is checked
                                    // first and cleared before the lookup, and the old CN futures
                                    // window is the alternative.
                                    if (GlobalValues.IsStrategyLoginFlag)
                                    {
                                        GlobalValues.IsStrategyLoginFlag = false;
                                        //策略交易
                                        if (GlobalFunctions.FormIsExist(1032))
                                        {
                                            (GlobalFunctions.getFormByFormKey(1032) as FormTradeStrategyOld).SendInfoToFrom(info);
                                        }
                                    }
                                    else
                                    {
                                        if (GlobalFunctions.FormIsExist(1021))
                                        {
                                            (GlobalFunctions.getFormByFormKey(FormTradeFuturesCNOld.FORM_KEY) as FormTradeFuturesCNOld).SendInfoToFrom(info);
                                        }
                                    }
                                }
                                else
                                {
                                    // In old mode without the CN flag, the one-shot flags are
                                    // tested in a fixed order: the quick, click and new-stock
                                    // group first, then isStockOldLogion, then isFuturesNewLogion.
                                    // Example: with isStockOldLogion and isFuturesNewLogion both
                                    // set, the old-stock window gets this reply and
                                    // isFuturesNewLogion waits for the next one.
                                    if (GlobalValues.isQuickLogin || GlobalValues.isClickLogion || GlobalValues.isStockNewLogion)
                                    {
                                        if (GlobalValues.isStockNewLogion)
                                        {
                                            if (GlobalFunctions.FormIsExist(1044))
                                            {
                                                // Each one-shot flag is cleared only when its window
                                                // exists. If the window was closed, the flag stays
                                                // set and takes the next login reply.
                                                GlobalValues.isStockNewLogion = false;
                                                (GlobalFunctions.getFormByFormKey(FormTradeStockNew.FORM_KEY) as FormTradeStockNew).SendInfoToFrom(info);
                                            }
                                        }
                                        // This check is not chained to the one above, so a single
                                        // reply can reach both the new-stock window and one of the
                                        // two order windows below. When only isStockNewLogion was
                                        // set, the else branch still hands the reply to the form
                                        // under key 1009, if it exists.
                                        if (GlobalValues.isQuickLogin)
                                        {
                                            if (GlobalFunctions.FormIsExist(1039))
                                            {
                                                GlobalValues.isQuickLogin = false;
                                                (GlobalFunctions.getFormByFormKey(FormLightningHandOrder.FORM_KEY) as FormLightningHandOrder).SendInfoToFrom(info);
                                            }
                                        }
                                        else
                                        {
                                            // isClickLogion is set to false here whether or not it
                                            // was the flag that led into this group.
                                            if (GlobalFunctions.FormIsExist(1009))
                                            {
                                                GlobalValues.isClickLogion = false;
                                                (GlobalFunctions.getFormByFormKey(FormDragOrder.FORM_KEY) as FormDragOrder).SendInfoToFrom(info);
                                            }
                                        }
                                    }
                                    else if (GlobalValues.isStockOldLogion)
                                    {
                                        // This branch is reached only when none of the quick,
                                        // click or new-stock flags is set.
                                        if (GlobalFunctions.FormIsExist(1046))
                                        {
                                            GlobalValues.isStockOldLogion = false;
                                            (GlobalFunctions.getFormByFormKey(FormTradeStockOld.FORM_KEY) as FormTradeStockOld).SendInfoToFrom(info);
                                        }
                                    }
                                    else if (GlobalValues.isFuturesNewLogion)
                                    {
                                        if (GlobalFunctions.FormIsExist(1045))
                                        {
                                            // Only the futures clientNo in old mode tries the
                                            // futures-new window. The HK and AM old-mode chains
                                            // below have no such step.
                                            GlobalValues.isFuturesNewLogion = false;
                                            (GlobalFunctions.getFormByFormKey(FormTradeFuturesNew.FORM_KEY) as FormTradeFuturesNew).SendInfoToFrom(info);
                                        }
                                    }
                                    else
                                    {
                                        // This is the fallback when no login flag is set. It does
                                        // not clear any flag.
                                        if (GlobalFunctions.FormIsExist(1020))
                                        {
                                            (GlobalFunctions.getFormByFormKey(FormTradeFuturesOld.FORM_KEY) as FormTradeFuturesOld).SendInfoToFrom(info);
                                        }
                                    }
                                }
                            }
                        }
                        else if ((obj.clientNo == FormTradeStockHK.userType) && GlobalValues.isTradeFormLogin) //港交所
                        {
                            //新版
                            if (GlobalValues.useNewTradeFlag)
                            {
                                // For HK stock in new mode, only the FormTradeStockHK window under
                                // key 1002 is tried, and no one-shot flag is consulted.
                                if (GlobalFunctions.FormIsExist(1002))
                                {
                                    (GlobalFunctions.getFormByFormKey(1002) as FormTradeStockHK).SendInfoToFrom(info);
                                }
                            }
                            else
                            {
                                // Old mode repeats the futures flag group without the
                                // isFuturesNewLogion step. When no flag is set, the fallback is
                                // the FormTradeStockHKOld window under key 1022.
                                if (GlobalValues.isQuickLogin || GlobalValues.isClickLogion || GlobalValues.isStockNewLogion)
                                {
                                    if (GlobalValues.isStockNewLogion)
                                    {
                                        if (GlobalFunctions.FormIsExist(1044))
                                        {
                                            GlobalValues.isStockNewLogion = false;
                                            (GlobalFunctions.getFormByFormKey(FormTradeStockNew.FORM_KEY) as FormTradeStockNew).SendInfoToFrom(info);
                                        }
                                    }
                                    if (GlobalValues.isQuickLogin)
                                    {
                                        if (GlobalFunctions.FormIsExist(1039))
                                        {
                                            GlobalValues.isQuickLogin = false;
                                            (GlobalFunctions.getFormByFormKey(FormLightningHandOrder.FORM_KEY) as FormLightningHandOrder).SendInfoToFrom(info);
                                        }
                                    }
                                    else
                                    {
                                        if (GlobalFunctions.FormIsExist(1009))
                                        {
                                            GlobalValues.isClickLogion = false;
                                            (GlobalFunctions.getFormByFormKey(FormDragOrder.FORM_KEY) as FormDragOrder).SendInfoToFrom(info);
                                        }
                                    }
                                }
                                else if (GlobalValues.isStockOldLogion)
                                {
                                    if (GlobalFunctions.FormIsExist(1046))
                                    {
                                        GlobalValues.isStockOldLogion = false;
                                        (GlobalFunctions.getFormByFormKey(FormTradeStockOld.FORM_KEY) as FormTradeStockOld).SendInfoToFrom(info);
                                    }
                                }
                                else
                                {
                                    if (GlobalFunctions.FormIsExist(1022))
                                    {
                                        (GlobalFunctions.getFormByFormKey(1022) as FormTradeStockHKOld).SendInfoToFrom(info);
                                    }
                                }
                            }
                        }
                        else if (obj.clientNo == FormTradeStockCN.userType) //深交所  沪交所
                        {
                            // The CN branch needs no isTradeFormLogin test. The HK and AM branches
                            // share FormTradeStockHK.userType and are told apart only by that
                            // flag.
                            if (GlobalValues.useNewTradeFlag)
                            {
                                // In new mode, CN stock replies go only to the FormTradeStockCN
                                // window under key 1010.
                                if (GlobalFunctions.FormIsExist(1010))
                                {
                                    (GlobalFunctions.getFormByFormKey(1010) as FormTradeStockCN).SendInfoToFrom(info);
                                }
                            }
                            else
                            {
                                // In old mode, both CN windows get the reply when both are open.
                                // This branch sets no one-shot flag.
                                if (GlobalFunctions.FormIsExist(1023))
                                {
                                    (GlobalFunctions.getFormByFormKey(FormTradeStockCNOld.FORM_KEY) as FormTradeStockCNOld).SendInfoToFrom(info);
                                }
                                //新沪市登陆 旧沪市登陆
                                if (GlobalFunctions.FormIsExist(1047))
                                {
                                    (GlobalFunctions.getFormByFormKey(1047) as FormTradeStockCNNew).SendInfoToFrom(info);
                                }
                            }
                        }
                        else if ((obj.clientNo == FormTradeStockHK.userType) && !GlobalValues.isTradeFormLogin) //美交所
                        {
                            // This branch has the same clientNo as the HK branch. It is taken
                            // instead when isTradeFormLogin is false, and sends the reply to key
                            // 1016 or to the shared old-mode flag group.
                            if (GlobalValues.useNewTradeFlag)
                            {
                                if (GlobalFunctions.FormIsExist(1016))
                                {
                                    (GlobalFunctions.getFormByFormKey(1016) as FormTradeStockAM).SendInfoToFrom(info);
                                }
                            }
                            else
                            {
                                if (GlobalValues.isQuickLogin || GlobalValues.isClickLogion || GlobalValues.isStockNewLogion)
                                {
                                    if (GlobalValues.isStockNewLogion)
                                    {
                                        if (GlobalFunctions.FormIsExist(1044))
                                        {
                                            GlobalValues.isStockNewLogion = false;
                                            (GlobalFunctions.getFormByFormKey(FormTradeStockNew.FORM_KEY) as FormTradeStockNew).SendInfoToFrom(info);
                                        }
                                    }
                                    if (GlobalValues.isQuickLogin)
                                    {
                                        if (GlobalFunctions.FormIsExist(1039))
                                        {
                                            GlobalValues.isQuickLogin = false;
                                            (GlobalFunctions.getFormByFormKey(FormLightningHandOrder.FORM_KEY) as FormLightningHandOrder).SendInfoToFrom(info);
                                        }
                                    }
                                    else
                                    {
                                        if (GlobalFunctions.FormIsExist(1009))
                                        {
                                            GlobalValues.isClickLogion = false;
                                            (GlobalFunctions.getFormByFormKey(FormDragOrder.FORM_KEY) as FormDragOrder).SendInfoToFrom(info);
                                        }
                                    }
                                }
                                else if (GlobalValues.isStockOldLogion)
                                {
                                    if (GlobalFunctions.FormIsExist(1046))
                                    {
                                        GlobalValues.isStockOldLogion = false;
                                        (GlobalFunctions.getFormByFormKey(FormTradeStockOld.FORM_KEY) as FormTradeStockOld).SendInfoToFrom(info);
                                    }
                                }
                                else
                                {
                                    // This is the old-mode fallback for this clientNo when no
                                    // one-shot flag is set. It clears no flag.
                                    if (GlobalFunctions.FormIsExist(1024))
                                    {
                                        (GlobalFunctions.getFormByFormKey(1024) as FormTradeStockAMOld).SendInfoToFrom(info);
                                    }
                                }
                            }
                        }
                    }
                    else if (obj.code == CommandCode.GoodsApply)
                    {
                        // 货点申请
                        if (GlobalFunctions.FormIsExist(1038))
                        {
                            // The type is always the Ok value, whatever errorCode says. The
                            // receiving window must check obj.errorCode itself. Nothing is sent
                            // when the window is closed.
                            info.InfoType = InfoType.DepositGoods_Send_RequestInfo;
                            info.Info = obj;
                            (GlobalFunctions.getFormByFormKey(1038) as FormDepositGoods).SendInfoToFrom(info);
                        }
                    }
                    else if (obj.code == CommandCode.MoneyApply)
                    {
                        //存取款申请
                        if (GlobalFunctions.FormIsExist(1037))
                        {
                            // As with goods apply, the type is Ok regardless of errorCode, and the
                            // reply is dropped when the window is closed.
                            info.InfoType = InfoType.TransferMoney_Send_RequestInfo;
                            info.Info = obj;
                            (GlobalFunctions.getFormByFormKey(1037) as FormAccessMoney).SendInfoToFrom(info);
                        }
                    }
                    else if (obj.code == CommandCode.ReqVerifyCode || obj.code == CommandCode.SafeVerify)
                    {
                        // 验证码或验证问答: the security certificate window (4001) of a first login
                        info.InfoType = InfoType.Common_SendApply;
                        info.Info = obj;
                        // The type does not depend on errorCode or on which of the two codes
                        // arrived. The window must read obj to tell them apart.
                        main.SendInfoToFrom(4001, info);
                    }
                    else if (obj.code == CommandCode.SetVerifyQA)
                    {
                        // 设置验证问答: the password window (1012) and the certificate window (4001)
                        info.InfoType = InfoType.ModifyPWD;
                        info.Info = obj;
                        // The same InfoData goes to both windows, first to 1012 and then to 4001.
                        main.SendInfoToFrom(1012, info);
                        main.SendInfoToFrom(4001, info);
                    }

                }
            }
            catch (Exception ex)
            {
                // Every routing failure, including a failed cast, is logged and swallowed. The
                // caller never learns that a reply went undelivered.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 判断账户是否已登录
        /// </summary>
        /// <returns></returns>
        public bool canTrade()
        {
            // Returns false only when the base connection flag is off. If marking the accounts
            // throws, the exception is logged and the method falls through to true.
            try
            {
                //判断账户是否已经登录了
                if (!base.connectedFlag)
                {
                    // While disconnected, every account in TELNORIOList is set to UnLogin. Every
                    // call made from sendData or doBeforeSendDataLogic therefore resets account
                    // state for as long as the link is down.
                    foreach (AccountDataInfo account in AccountManager.TELNORIOList)
                    {
                        account.LoginState = AccountState.UnLogin;
                    }
                    // FuturesCN is outside the TELNORIOList loop and is reset only when
                    // InnerTradeFlag is set.
                    if (GlobalValues.InnerTradeFlag) AccountManager.FuturesCN.LoginState = AccountState.UnLogin;
                    // False makes sendData show the connect dialog and stop. It also makes
                    // doBeforeSendDataLogic reject orders locally.
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return true;
        }

        /// <summary>
        /// 交易服务器是否没有完成
        /// </summary>
        private void TradeConnectValidate()
        {
            try
            {
                // The resource text marks line breaks with a literal backslash-n pair. It is split
                // on that pair and rejoined with CRLF for the message box.
                string[] arr = GlobalFunctions.getTxtByKey("Msg_Content_100748", null).Split(new string[] { @"\n" }, StringSplitOptions.None);
                // Example: a resource text "A\nB", where the backslash and n are two literal
                // characters, splits into "A" and "B" and is shown on two lines. Without the
                // split, the message box would show the pair as written.
                if (MessageBox.Show(string.Join("\r\n", arr), GlobalFunctions.getTxtByKey("Msg_Title_200000", null), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // OK starts a trade-server connect through the main form's menu handler;
                    // Cancel does nothing.
                    main.toolStripMenuItem_ConnectTradeServer_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送命令后处理
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="needNotice"></param>
        public void doBeforeSendDataLogic(NetInfo obj, bool needNotice)
        {
            try
            {
                // Both LOGIN and LOGINHK take this branch. It adds the client's address and
                // machine details before the request is sent.
                if (obj.code == CommandCode.LOGIN || obj.code == CommandCode.LOGINHK)//登录则加入本地的IP端口及mac地址等信息
                {
                    // exchangeCode is overwritten with the base connection's local IP and local
                    // port, joined by a colon.
                    obj.exchangeCode = base.localIp + ":" + base.localPort;
                    //登陆特殊处理
                    LoginInfo loginInfo = new LoginInfo();
                    // infoT holds the caller's login data. It is read into LoginInfo so the two
                    // machine fields can be set before it is serialised back into infoT.
                    loginInfo.MyReadString(obj.infoT);
                    loginInfo.macAddress = GlobalFunctions.GetLocalMacAdress();
                    // GetEnvironmentVariable returns null when ComputerName is not set in the
                    // process environment.
                    loginInfo.computerName = Environment.GetEnvironmentVariable("ComputerName");
                    // Writing back into obj.infoT is how the MAC address and computer name reach
                    // the server, because sendData sends obj after this method returns.
                    obj.infoT = loginInfo.MyToString();
                }

                //如果是港股下单则先进行撤单处理，再下单
                if (obj.code == CommandCode.OrderStockHK)
                {
                    //判断账户是否已经登录了
                    if (!canTrade())
                    {
                        // sendData checks canTrade before calling here, but this method is public
                        // and the link can drop between the two calls, so it checks again.
                        if (needNotice)
                        {
                            // This message box is shown without Invoke. When reached through
                            // sendData, the whole method already runs on the UI thread by way of
                            // main.Invoke.
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100011", null), GlobalFunctions.getTxtByKey("Msg_Title_200002", null));
                        }

                        // The order is rejected locally. ERR_SERVER_0001 is stamped on it and it
                        // is fed through doOneReceivedData, so listeners get a failure reply as if
                        // it came from the server. The return skips all cancel logic, and
                        // needNotice only decides whether a message box is shown first.
                        obj.errorCode = ErrorCode.ERR_SERVER_0001;
                        obj.errorMsg = string.Empty;
                        // When reached from sendData, sendData's own second check follows. If the
                        // link is still down, that check feeds its own ERR_SERVER_0001 reply for
                        // the same obj.
                        this.doOneReceivedData(obj.MyToString());
                        return;
                    }

                    // The first matching market decides how w is filled from obj. If none matches,
                    // the still-empty w is passed on to the cancel calls below anyway.
                    WeiTuoInfo w = new WeiTuoInfo();

                    //港股
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        // Each generator fills w from obj. The cancel calls below work from w, not
                        // from obj.
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoStockHK(w, obj);
                    }
                    //内盘股
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoStockCN(w, obj);
                    }
                    //A股
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoStockAM(w, obj);
                    }
                    //韩国
                    else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoStockKRX(w, obj);
                    }
                    else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoStockSGXQ(w, obj);
                    }
                    else if (((TradeType)61184).Contains(TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType))
                    {
                        // This last test indexes StockInstance by exchangeCode and runs only when
                        // none of the named market checks matched.
                        main.frontserverLogic.GenerateWeiTuoInfoByOrderInfoStock(w, obj);
                    }
                    // cancelFlag starts as None and gains Same only when the same-direction
                    // setting is on. CancelOrder is still called when it stays None.
                    BaseLib.DraraVio.DirectionContrast cancelFlag = BaseLib.DraraVio.DirectionContrast.None;
                    // The queued-order cancel runs only when the setting is exactly "1", and
                    // always before CancelOrder.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_cancel_paidui_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        // CancelDiffDirectPaiduiOrder receives only w. Because it runs before
                        // CancelOrder, its cancels are issued first.
                        main.CancelDiffDirectPaiduiOrder(w);
                    }

                    if (GlobalValues.ParameterConfig.Common.IsNeedCancelSameDirectionOrder)
                    {
                        // |= adds Same to the flag bits. Starting from None, the result is just
                        // Same.
                        cancelFlag |= BaseLib.DraraVio.DirectionContrast.Same;
                    }
                    // CancelOrder is called for every order that passed canTrade. What it cancels
                    // depends on w and cancelFlag. All of it happens before sendData sends the new
                    // order.
                    main.frontserverLogic.CancelOrder(w, cancelFlag);



                    // The order search window opens after the cancels have been issued, and only
                    // when its setting is exactly "1".
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        // When reached through sendData, the search window opens on the UI thread
                        // before the new order is sent.
                        main.OpenOrderSearch();
                    }
                }
                //期货
                else if (obj.code == CommandCode.ORDER)
                {
                    //判断账户是否已经登录了
                    if (!canTrade())
                    {
                        // This is the same local rejection as in the stock branch: an optional
                        // message box, ERR_SERVER_0001, a local reply, and a return before any
                        // cancel.
                        if (needNotice)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100011", null), GlobalFunctions.getTxtByKey("Msg_Title_200002", null));
                        }

                        obj.errorCode = ErrorCode.ERR_SERVER_0001;
                        obj.errorMsg = string.Empty;
                        this.doOneReceivedData(obj.MyToString());
                        return;
                    }

                    #region 撤单处理
                    // w is filled from obj here and then passed to the cancel calls.
                    WeiTuoInfo w = new WeiTuoInfo();

                    // Domestic futures and FuturesCNOut contracts use the CN generator; every
                    // other code is treated as foreign futures.
                    if (GlobalFunctions.isInnerFuturesContract(obj.exchangeCode) || ExchangeCode.IsFuturesCNOut(obj.exchangeCode))   //内盘类
                    {
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoFuturesCN(w, obj);
                    }
                    else
                    {
                        // Every code that fails both tests takes this generator, so w is always
                        // filled in this branch, unlike the stock branch.
                        main.frontserverLogic.generateWeiTuoInfoByOrderInfoFutures(w, obj);
                    }
                    BaseLib.DraraVio.DirectionContrast cancelFlag = BaseLib.DraraVio.DirectionContrast.None;
                    // Same order as the stock branch: the queued-order cancel first, then
                    // CancelOrder with a flag that is None unless same-direction cancelling is on.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_cancel_paidui_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.CancelDiffDirectPaiduiOrder(w);
                    }

                    if (GlobalValues.ParameterConfig.Common.IsNeedCancelSameDirectionOrder)
                    {
                        cancelFlag |= BaseLib.DraraVio.DirectionContrast.Same;
                    }
                    // As with stock orders, this runs before sendData sends the new futures order.
                    main.frontserverLogic.CancelOrder(w, cancelFlag);



                    // This setting is read from the same config dictionary as the queued-order
                    // flag. Any value other than exactly "1" skips the search window.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.OpenOrderSearch();
                    }

                    #endregion
                }

            }
            catch (Exception ex)
            {
                // An exception here ends the pre-send logic early. sendData still goes on to its
                // second check and may then send obj without the cancels or login details that
                // were not reached.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
