/*
 * Builds client requests for the front server and reacts to some of its notifications.
 * generateOrderInfoByWeituoInfo turns a weituo entry into an ORDER NetInfo whose infoT carries the
 * serialized OrderInfo. doCancelOrderFuturesAllSel walks GuaDanDataList and hands each matching
 * pending order to doCancelOrderFutures. The insert handlers optionally cancel queued orders and
 * open the order search, each step gated by a "1" flag in GlobalValues.SelfParamSetConfig, and the
 * contract handlers deserialize lists from infoT and apply them on the UI thread. logException and
 * do_UnLogin send LogException and UNLOGIN requests, while ChkSecurityCertificate runs a
 * dynamic-password dialog on the UI thread and updates futures or stock HK account state in
 * AccountManager from its outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using VelnoVik;
using BaseLib.TelnoRio.Communication;

namespace IxviVel
{
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        /// <summary>
        /// Returns the ORDER message, or null after logging if any step throws. It also changes the
        /// caller's weituo: it clears tradePrice for price types "2" and "4", copies in the chosen
        /// accountNo, and clears addReduce for contracts that are neither inner futures nor inner
        /// energy contracts.
        /// </summary>
        public NetInfo generateOrderInfoByWeituoInfo(WeiTuoInfo weituo)
        {
            try
            {
                NetInfo msg = new NetInfo();

                OrderInfo order = new OrderInfo();
                // The user id comes from the global current futures user, not from weituo.
                order.userId = GlobalValues.CurrentUserFutures;//用当前用户的id
                order.FIsRiskOrder = "C";//初始化所有都是C类
                order.strategyId = weituo.strategyId;

                // Takes the first ZiJin entry whose currency matches and that is not the base
                // account; with no match, order.accountNo keeps its default and msg.accountNo
                // copies that same value.
                ZiJinInfo account = GlobalValues.ZiJinDataList.FirstOrDefault(
                    p => p.currencyNo == weituo.currencyNo && p.accountNo != GlobalConstants.baseAccountNo);
                if (account != null)
                {
                    order.accountNo = account.accountNo;
                }
                order.exchangeCode = weituo.jiaoyisuo_code;
                // An exchange code equal to the strategy name is swapped for the strategy code, so
                // both order and msg carry the code form.
                if (order.exchangeCode == GlobalConstants.STARTEGY_NAME) { order.exchangeCode = GlobalConstants.STARTEGY_CODE; }
                order.code = weituo.code;
                order.buySale = GlobalFunctions.getBuySaleByName(weituo.buySale);
                order.orderNumber = weituo.tradeNumber;
                // The price is copied here, before tradePrice is blanked for market types below,
                // so the order keeps weituo's original price and only weituo itself is cleared.
                order.orderPrice = weituo.tradePrice;
                order.tradeType = weituo.fillType;
                order.priceType = weituo.priceType;
                order.triggerPrice = weituo.triggerPrice;
                order.validDate = GlobalFunctions.getValidateByName(weituo.validDate);
                order.MaxShow = weituo.MaxShow;
                order.MinQty = weituo.MinQty;

                msg.code = CommandCode.ORDER;
                msg.localSystemCode = weituo.localNo;
                msg.accountNo = order.accountNo;
                msg.exchangeCode = order.exchangeCode;
                // todayCanUse is reused to carry the user type rather than an amount; do_UnLogin
                // fills it the same way.
                msg.todayCanUse = FormTradeFutures.userType;//用户类型

                // Only the weituo copy is cleared, e.g. priceType "2" with tradePrice "3500"
                // leaves order.orderPrice at "3500" but weituo.tradePrice at "".
                if (weituo.priceType == "2" || weituo.priceType == "4")//2市价,4止损市价
                {
                    weituo.tradePrice = "";
                }
                // Writes the chosen account back so the caller's weituo matches the account the
                // order is sent under.
                weituo.accountNo = order.accountNo;

                //内盘使用增减仓
                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code)
                    || GlobalFunctions.isInnerContractNengYuan(weituo.jiaoyisuo_code))
                {
                    // For other exchanges order.addReduce keeps its default and weituo.addReduce
                    // is blanked, so only inner contracts send an add/reduce value.
                    order.addReduce = GlobalFunctions.getAddReduceByName(weituo.addReduce);
                }
                else
                {
                    weituo.addReduce = "";
                }

                // infoT is a string snapshot of order, so every order field must be set before
                // this call; later changes to order would not reach the message.
                msg.infoT = order.MyToString();

                return msg;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
                return null;
            }
        }
        /// <summary>
        /// Cancels every pending order in GuaDanDataList whose code equals futuresCode; an
        /// exception stops the loop and is only logged, so orders not yet reached stay uncancelled.
        /// </summary>
        public void doCancelOrderFuturesAllSel(string futuresCode)
        {
            try
            {
                // Iterates from the end so that entries removed from the list during cancellation
                // do not shift the indices still to be visited.
                for (int i = GlobalValues.GuaDanDataList.Count - 1; i >= 0; i--)
                {
                    var item = GlobalValues.GuaDanDataList[i];
                    if (item.code == futuresCode)
                    {
                        // The lookup key is the exchange code, the split character and the order
                        // number joined, e.g. exchange "X" and order "12" give "X" + split char +
                        // "12".
                        WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByOrderNo(item.jiaoyisuo_code
                            + GlobalConstants.ExchangeAndContract_SplitChar + item.orderNo);
                        doCancelOrderFutures(weituoInfo);
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 当前用户的报单通知回来，要把它加入到委托成交查询中
        /// </summary>
        public void InsertDataByWeituoInfo(NetInfo obj)
        {
            try
            {
                // weituo starts empty and is filled only for inner stock exchange codes; for any
                // other code the flag-driven steps below get an unfilled WeiTuoInfo.
                WeiTuoInfo weituo = new WeiTuoInfo();
                if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                {
                    main.frontserverLogic.generateWeiTuoInfoByOrderInfoStockCN(weituo, obj);
                }

                // The flag must be exactly "1"; any other value, or a missing entry, skips the
                // cancel step.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_cancel_paidui_flag", GlobalValues.SelfParamSetConfig)
                    == "1")
                {
                    main.CancelDiffDirectPaiduiOrder(weituo);//撤同方向排队单
                }

                // This step is independent of the cancel step, so both, one or neither may run for
                // one notification.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig)
                    == "1")
                {
                    main.OpenOrderSearch();//打开委托成交查询
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 现货报单通知回来，加入到委托成交查询中
        /// </summary>
        /// <param name="obj"></param>
        public void InsertSpotDataByWeituoInfo(NetInfo obj)
        {
            try
            {
                // Same flow as InsertDataByWeituoInfo, except weituo is filled only when the
                // exchange code is a spot gold contract.
                WeiTuoInfo weituo = new WeiTuoInfo();
                if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode))
                {
                    main.frontserverLogic.generateWeiTuoInfoByOrderInfoSpot(weituo, obj);
                }

                if (GlobalFunctions.getIniValueFromDic("common", "common_order_cancel_paidui_flag", GlobalValues.SelfParamSetConfig)
                    == "1")
                {
                    main.CancelDiffDirectPaiduiOrder(weituo);//撤同方向排队单
                }

                if (GlobalFunctions.getIniValueFromDic("common", "common_order_weituosearch_flag", GlobalValues.SelfParamSetConfig)
                    == "1")
                {
                    main.OpenOrderSearch();//打开委托成交查询
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 更新股票合约
        /// </summary>
        /// <param name="obj"></param>
        private void do_UpdateContractDataStock(NetInfo obj)
        {
            try
            {
                // Parses infoT against the property layout returned by
                // ContractStockHK.MyPropToString, so the text's field order must match that
                // layout.
                List<ContractStockHK> info = CommonFunction.CommonFunction.ObjectListFromString<ContractStockHK>(
                    ContractStockHK.MyPropToString(), obj.infoT);

                if (info != null && info.Count > 0)
                {
                    // Control.Invoke runs the updates synchronously on the UI thread, so the log
                    // line below runs only after every contract has been applied.
                    main.Invoke(new Action(() =>
                    {
                        foreach (var temp in info)
                        {
                            GlobalFunctions.addOrUpdateContractAndStockInfoByContractStockHK(temp, false);
                        }
                    }));
                }
                GlobalFunctions.logOperation("共更新股票合约数：" + info.Count);
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 更新期货合约信息
        /// </summary>
        /// <param name="obj"></param>
        private void do_UpdateContractDataFuture(NetInfo obj)
        {
            try
            {
                // Same flow as the stock update, using the UseContract layout and
                // addOrUpdateContractAndStockInfoByUseContract.
                List<UseContract> info = CommonFunction.CommonFunction.ObjectListFromString<UseContract>(
                    UseContract.MyPropToString(), obj.infoT);

                if (info != null && info.Count > 0)
                {
                    main.Invoke(new Action(() =>
                    {
                        foreach (var temp in info)
                        {
                            GlobalFunctions.addOrUpdateContractAndStockInfoByUseContract(temp, false);
                        }
                    }));
                }
                GlobalFunctions.logOperation("共更新股票合约数：" + info.Count);
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        public void logException(InfoData data)
        {
            try
            {
                // Sends nothing unless data holds an Exception, its type is Common_LogException
                // and the connection flag is set.
                if (data != null && data.Info != null && data.Info is Exception && data.InfoType == InfoType.Common_LogException && connectedFlag)
                {
                    NetInfo requestM = new NetInfo();
                    requestM.code = CommandCode.LogException;

                    ExceptionLogInfo info = new ExceptionLogInfo();
                    info.userId = GlobalValues.CurrentUser;
                    info.exceptionSource = "C";
                    info.userIpPort = GlobalFunctions.GetAddressIP();//获取ip地址
                    Exception err = data.Info as Exception;
                    // Exceptions with an empty message are dropped without sending.
                    if (err == null || String.IsNullOrEmpty(err.Message))
                    {
                        return;
                    }
                    // Joins TargetSite, Message and StackTrace and turns every @, ^ and & into a
                    // space before serializing, e.g. a message "a&b" is sent as "a b".
                    info.exceptionInfo = ((err.TargetSite + err.Message) + err.StackTrace).Replace("@", " ").Replace("^", " ").Replace("&", " ");
                    requestM.infoT = info.MyToString();

                    this.sendData(requestM, false, false);
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Sends UNLOGIN with the user id in clientNo and the user type in todayCanUse, the same
        /// field reuse as the order message.
        /// </summary>
        public void do_UnLogin(string userID,string userType)
        {
            try
            {
                NetInfo requestInfo = new NetInfo();
                requestInfo.code = CommandCode.UNLOGIN;
                requestInfo.clientNo = userID;
                requestInfo.todayCanUse=userType;

                sendData(requestInfo, true, true);
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Returns true when isFirstLogin is not "1", or when the dynamic-password dialog closes
        /// with OK. Returns false when accountNo is "0" or the dialog is cancelled, with the
        /// account's LoginState set to UnLogin in both cases, and also when
        /// GlobalFunctions.FormIsExist(4001) reports true.
        /// </summary>
        private bool ChkSecurityCertificate(LoginResponseInfo info, NetInfo obj)
        {
            //用于动态密码登录
            if (info.isFirstLogin == "1")
            {
                if (obj.accountNo != "0")
                {
                    // clientNo equal to FormTradeFutures.userType selects the futures account; any
                    // other value is treated as the stock HK account.
                    if (obj.clientNo == FormTradeFutures.userType)
                    {
                        // IsRunTime is held false while the dialog is open and set back to true
                        // once a result is known.
                        AccountManager.Futures.IsRunTime = false;
                    }
                    else
                    {
                        AccountManager.StockHK.IsRunTime = false;
                    }

                    if (GlobalFunctions.FormIsExist(4001))
                    {
                        return false;
                    }
                    // Result flag: 0 while the dialog is pending, 1 for OK, 2 for cancel; it is
                    // written inside the UI-thread delegate.
                    int dialogRsult = 0;
                    // Control.Invoke waits for the delegate to finish, so when it returns
                    // dialogRsult is normally already 1 or 2 and the polling loop ends at once.
                    main.Invoke(new Action(() =>
                    {
                        BaseLib.CommonForm.FormSecurityCertificate formSecurityCertificate = new BaseLib.CommonForm.FormSecurityCertificate();
                        formSecurityCertificate.mainFrm = main;
                        formSecurityCertificate.InfoHandler += new InfoEvent.InfoEventHander(main.Info_InfoHandler);
                        GlobalFunctions.AddForm(formSecurityCertificate);
                        formSecurityCertificate.userMobile = info.userMobile;
                        formSecurityCertificate.userId = info.userId;
                        formSecurityCertificate.userPwd = info.loginPwd;
                        formSecurityCertificate.userType = obj.clientNo;
                        // Only the exact value "1" changes these options; anything else leaves the
                        // dialog defaults.
                        if (info.hasSetQA == "1")
                        {
                            formSecurityCertificate.hasSetQA = true;
                        }
                        if (info.existMac == "1")
                        {
                            formSecurityCertificate.canSetQuestion = false;
                        }
                        if (formSecurityCertificate.ShowDialog(main) == DialogResult.OK)
                        {
                            dialogRsult = 1;
                        }
                        else
                        {
                            dialogRsult = 2;
                        }
                        // The form is removed from the global form registry by its AddKey and
                        // disposed after it closes, whatever the result.
                        GlobalFunctions.RemoveForm(formSecurityCertificate.AddKey);
                        formSecurityCertificate.Dispose();
                    }));
                    // Polls every 500 ms until the delegate has written a result.
                    while (dialogRsult == 0)
                    {
                        System.Threading.Thread.Sleep(500);
                    }

                    if (obj.clientNo == FormTradeFutures.userType)
                    {
                        AccountManager.Futures.IsRunTime = true;
                    }
                    else
                    {
                        AccountManager.StockHK.IsRunTime = true;
                    }

                    if (dialogRsult == 2)//动态密码界面取消了
                    {
                        if (obj.clientNo == FormTradeFutures.userType)
                        {
                            AccountManager.Futures.LoginState = AccountState.UnLogin;
                        }
                        else
                        {
                            AccountManager.StockHK.LoginState = AccountState.UnLogin;
                        }
                        return false;
                    }
                }
                else
                {
                    if (obj.clientNo == FormTradeFutures.userType)
                    {
                        AccountManager.Futures.LoginState = AccountState.UnLogin;
                    }
                    else
                    {
                        AccountManager.StockHK.LoginState = AccountState.UnLogin;
                    }
                    return false;
                }
            }
            return true;
        }
    }
}
