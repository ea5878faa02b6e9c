/*
 * Routes each received NetInfo message to a handler chosen by its command code, and for stock and
 * spot messages also by the kind of exchange named in exchangeCode. The handlers are mostly
 * methods on main.frontserverLogic or other do_Receive methods of this class. taskDoReceiveData is
 * the consumer loop: it takes queued messages one at a time and passes each to do_ReceiveData.
 * Messages carrying a non-empty error code are diverted to the error handler before any routing
 * happens. Handling touches shared GlobalValues state (login, frozen-user and loading flags,
 * global lists) and trade configuration. Most paths end by forwarding the message to
 * sendInfoToForm.
 */
using BaseLib;
using BaseLib.TelnoRio.Communication;
using CommonClassLib;
using CommonFunction;
using VelnoVik;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxviVel
{
    /// <summary>
    /// 期交所后台通讯逻辑处理类
    /// </summary>
    public partial class FrontServerObj : BaseLib.TelnoRio.Communication.ClientConnectionBase
    {
        #region

        /// <summary>
        /// A TradeType flag set that the stock routing tests against with (StockTradeTypes &amp;
        /// ttype) == ttype. That test is true only when every bit of ttype also lies inside this
        /// mask. A ttype with no bits set passes it as well.
        /// </summary>
        private const TradeType StockTradeTypes = (TradeType)61184;
        #endregion

        #region 接收响应信息放入命令队列
        #endregion

        #region 处理接收的响应报文
        /// <summary>
        /// 处理接收到的报文
        /// </summary>
        public void do_ReceiveData(NetInfo obj)
        {
            // Any exception thrown inside the routing is caught and logged at the end of this
            // method. The message is then dropped without reaching sendInfoToForm, and the
            // consumer loop goes on to the next one.
            try
            {
                // A null or empty errorCode counts as success and goes on to normal routing. Only
                // a non-empty code other than SUCCESS takes this branch.
                if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))
                {
                    // The trade error handler runs through main.Invoke, the same way as the other
                    // handlers in this method that touch forms.
                    this.main.Invoke(new Action(() =>
                    {
                        this.main.frontserverLogic.doTradeError(obj);
                    }));
                    // Forms are told about the failed response as well, so they can react to the
                    // error.
                    this.sendInfoToForm(obj);
                    // A failed response ends any data load that is in progress, so the loading
                    // flag is cleared here.
                    if (GlobalValues.IsLoadingDataFlag)
                    {
                        GlobalValues.IsLoadingDataFlag = false;
                    }
                    // This return keeps an error response out of the command routing below and
                    // stops a second sendInfoToForm call at the end of the method.
                    return;
                }
                #region 用户相关功能
                // Both login response codes share a single handler.
                if (obj.code == CommandCode.LOGIN||obj.code== CommandCode.LOGINHK)
                {
                    // Login handling runs on a separate Task that is started but never awaited.
                    // The dispatcher goes straight on to sendInfoToForm, so the forms may see the
                    // login response before or after do_ReceiveLoginData has finished with it.
                    System.Threading.Tasks.Task t = new System.Threading.Tasks.Task(() =>
                    {
                        this.do_ReceiveLoginData(obj);
                    });
                    t.Start();
                }
                else if (obj.code == CommandCode.FROZENUSER)
                {
                    // The frozen-user message and the flag updates run together on main's thread.
                    main.Invoke(new Action(() =>
                    {
                        // The failure text goes to the login form while it still exists. Otherwise
                        // it is shown in a standalone message box.
                        if (main.login != null)
                        {
                            main.login.showFailMsg(GlobalFunctions.getTxtByKey("ErrorCode_ERR_LOGIN_0004_MSG"));
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("ErrorCode_ERR_LOGIN_0004_MSG"),
                                GlobalFunctions.getTxtByKey("Msg_Title_200005"), MessageBoxButtons.OK);
                        }
                        // todayCanUse chooses which side is frozen: "0" sets the futures flag and
                        // "1" sets the stock flag. Any other value shows the message but sets no
                        // flag.
                        if (obj.todayCanUse == "0")
                        {
                            GlobalValues.isUserFrozenFlagFutures = true;
                        }
                        else if (obj.todayCanUse == "1")
                        {
                            GlobalValues.isUserFrozenFlagStock = true;
                        }
                    }));
                    // This branch, UNFROZENUSER and LOGINRID all return early, so sendInfoToForm
                    // is never called for them.
                    return;
                }
                else if (obj.code == CommandCode.UNFROZENUSER)
                {
                    // This mirrors the frozen case. "0" clears the futures flag, "1" clears the
                    // stock flag, and any other value leaves both flags unchanged.
                    this.main.Invoke(new Action(() =>
                    {
                        if (obj.todayCanUse == "0")
                        {
                            GlobalValues.isUserFrozenFlagFutures = false;
                        }
                        else if (obj.todayCanUse == "1")
                        {
                            GlobalValues.isUserFrozenFlagStock = false;
                        }
                    }));
                    return;
                }
                else if (obj.code == CommandCode.LOGINRID)
                {
                    // do_ReceiveLoginRidData is the only forwarding that LOGINRID gets, because
                    // the return below skips sendInfoToForm.
                    this.do_ReceiveLoginRidData(obj);
                    return;
                }
                else if (obj.code == CommandCode.LOGINMULTI)
                {
                    do_ReceiveLoginMultData(obj);
                }
                else if (obj.code == CommandCode.MODIFYPW)
                {
                    do_ReceiveModifyPwd(obj);
                }
                else if (obj.code == CommandCode.TransferMoney)
                {
                    do_ReceiveTransferMoney(obj);
                }
                #endregion
                #region 交易相关功能_期货
                #region 获取后台情报
                else if (obj.code == CommandCode.GetTradeTime)
                {
                    do_ReceiveTradeTimeData(obj);
                }
                else if (obj.code == CommandCode.GETVERSION)
                {
                    do_ReceiveVersionData(obj);
                }
                else if (obj.code == CommandCode.GETEXCHANGE)
                {
                    do_ReceiveExchangeData(obj);
                }
                else if (obj.code == CommandCode.GetExchangeStock)
                {
                    do_ReceiveExchangeDataStock(obj);
                }
                else if (obj.code == CommandCode.GETTCONTRACT)
                {
                    do_ReceiveContractData(obj);
                }
                else if (obj.code == CommandCode.GetContractStock)
                {
                    do_ReceiveContractDataStock(obj);
                }
                else if (obj.code == CommandCode.ReqContractData)
                {
                    // For ReqContractData, todayCanUse picks the parser: "1" sends the data to the
                    // HK stock contract handler, and every other value sends it to the general
                    // contract handler.
                    if (obj.todayCanUse == "1")
                    {
                        do_ReceiveContractStockHKData(obj);
                    }
                    else
                    {
                        do_ReceiveUseContractData(obj);
                    }
                }
                else if (obj.code == CommandCode.GetContractStockUpperTick)
                {
                    do_ReceiveUpperTickDataStock(obj);
                }
                else if (obj.code == CommandCode.GETSTRATEGY)
                {
                    // The futures contract list is sorted only after the strategy data has been
                    // merged in.
                    do_ReceiveStrategyData(obj);
                    // The list is ordered by ascending code through CompareTo. It is sorted in
                    // place, so anything holding a reference to this list sees the new order.
                    BaseLib.GlobalValues.ContractListFutures.Sort((UseContract x, UseContract y) =>
                    {
                        return x.code.CompareTo(y.code);
                    });
                }
                else if (obj.code == CommandCode.GETSTRATEGYDETAIL)
                {
                    do_ReceiveStrategyDetailData(obj);
                }
                else if (obj.code == CommandCode.GetPlateList)
                {
                    do_receivePlateDataFutures(obj);
                }
                else if (obj.code == CommandCode.GetPlateListStockHK)
                {
                    do_receivePlateDataStock(obj);
                }
                else if (obj.code == CommandCode.CURRENCYLIST)
                {
                    // An empty clientNo is treated as a futures client. A clientNo that matches
                    // neither user type is passed on to the forms without any currency handling.
                    if (obj.clientNo == FormTradeFutures.userType ||
                        string.IsNullOrEmpty(obj.clientNo))
                    {
                        do_ReceiveCurrencyData(obj);
                    }
                    else if (obj.clientNo == FormTradeStockHK.userType)
                    {
                        do_ReceiveCurrencyDataStock(obj);
                    }
                }
                else if (obj.code == CommandCode.ACCOUNTSEARCH)
                {
                    do_ReceiveAccountData(obj);
                }
                else if (obj.code == CommandCode.GetAccountListStock)
                {
                    // clientNo picks the stock account handler: "1" goes to StockHK, "2" to
                    // StockCN, "3" to StockAM and "5" to SpotGold. Any other value skips the
                    // parse.
                    if (obj.clientNo == "1")
                    {
                        do_ReceiveAccountDataStockHK(obj);
                    }
                    else if (obj.clientNo == "2")
                    {
                        do_ReceiveAccountDataStockCN(obj);
                    }
                    else if (obj.clientNo == "3")
                    {
                        do_ReceiveAccountDataStockAM(obj);
                    }
                    else if (obj.clientNo == "5")
                    {
                        do_ReceiveAccountDataSpotGold(obj);
                    }
                }
                else if (obj.code == CommandCode.OPENDETAIL)
                {
                    do_ReceiveHoldDetailData(obj);
                }
                else if (obj.code == CommandCode.GetHoldListStock)
                {
                    // The hold list uses the same clientNo mapping as the account list: "1", "2",
                    // "3" and "5" each go to their own handler.
                    if (obj.clientNo == "1")
                    {
                        do_ReceiveHoldDetailDataStockHK(obj);
                    }
                    else if (obj.clientNo == "2")
                    {
                        do_ReceiveHoldDetailDataStockCN(obj);
                    }
                    else if (obj.clientNo == "3")
                    {
                        do_ReceiveHoldDetailDataStockAM(obj);
                    }
                    else if (obj.clientNo == "5")
                    {
                        do_ReceiveHoldDetailDataSpotGold(obj);
                    }
                }
                else if (obj.code == CommandCode.GETYINGSUNLIST)
                {
                    do_ReceiveYingSunSetData(obj);
                }
                else if (obj.code == CommandCode.GetConditionList)
                {
                    do_ReceiveConditionSetListData(obj);
                }
                else if (obj.code == CommandCode.FILLEDSEARCH)
                {
                    do_ReceiveFilledData(obj);
                }
                else if (obj.code == CommandCode.GetFilledListStock)
                {
                    // The filled list also uses this mapping; a clientNo not listed here is
                    // forwarded without being parsed.
                    if (obj.clientNo == "1")
                    {
                        do_ReceiveFilledDataStockHK(obj);
                    }
                    else if (obj.clientNo == "2")
                    {
                        do_ReceiveFilledDataStockCN(obj);
                    }
                    else if (obj.clientNo == "3")
                    {
                        do_ReceiveFilledDataStockAM(obj);
                    }
                    else if (obj.clientNo == "5")
                    {
                        do_ReceiveFilledDataSpotGold(obj);
                    }
                }
                else if (obj.code == CommandCode.ORDERSEARCH)
                {
                    do_ReceiveOrderData(obj);
                }
                else if (obj.code == CommandCode.GetOrderListStock)
                {
                    // The order list has branches only for "1", "2" and "5". A "3" order list
                    // therefore reaches the forms without being parsed.
                    if (obj.clientNo == "1")
                    {
                        do_ReceiveOrderDataStockHK(obj);
                    }
                    else if (obj.clientNo == "2")
                    {
                        do_ReceiveOrderDataStockCN(obj);
                    }
                    else if (obj.clientNo == "5")
                    {
                        do_ReceiveOrderDataSpotGold(obj);
                    }
                }
                #endregion
                #region 单笔下单相关
                else if (obj.code == CommandCode.SYSTEMNOGET)
                {
                    // Responses carrying a system number are applied on main's thread through
                    // Invoke.
                    this.main.Invoke(new Action(() =>
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoSystemNo(obj);
                    }));
                }
                else if (obj.code == CommandCode.SystemNoStockHK)
                {
                    this.main.Invoke(new Action(() =>
                    {
                        // The trade type is looked up in the stock trade configuration before any
                        // test runs, so the lookup happens even when the exchange turns out to be
                        // an HK one.
                        TradeType ttype = BaseLib.TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                        
                        // The mask test comes first here, so any exchange whose trade type lies
                        // inside StockTradeTypes goes to the HK handler, even one that the CN or
                        // AM checks below would also accept.
                        if (GlobalFunctions.isStockHKContract(obj.exchangeCode) || (StockTradeTypes & ttype) == ttype)
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoSystemNoStockHK(obj);
                        }
                        else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoSystemNoStockCN(obj);
                        }
                        else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoSystemNoStockAM(obj);
                        }
                        else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))//韩股交易类型
                        {
                            // KRX and SGQ exchanges have no system-number handler of their own and
                            // reuse the HK one.
                            this.main.frontserverLogic.doReceivedResponseInfoSystemNoStockHK(obj);
                        }
                        else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))//新加坡股期
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoSystemNoStockHK(obj);
                        }
                        else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0]))
                        {
                            // The spot gold test uses only the text before the first '_'. For
                            // example, "X_Y" is tested as "X", and a code with no '_' is tested
                            // whole.
                            this.main.frontserverLogic.doReceivedResponseInfoSystemNoSpot(obj);
                        }
                    }));
                }
                else if (obj.code == CommandCode.ORDER
                      || obj.code == CommandCode.ORDER002
                    || obj.code == CommandCode.ORDER003
                    || obj.code == CommandCode.ORDER004)
                {
                    // All four order codes share one futures order handler, which runs on main's
                    // thread.
                    this.main.Invoke(new Action(() =>
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoOrder(obj);
                    }));
                }
                else if (obj.code == CommandCode.OrderStockHK)
                {
                    this.main.Invoke(new Action(() =>
                    {
                        // In this branch the trade type is fetched first but only used by the mask
                        // test further down.
                        TradeType ttype = BaseLib.TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                        // Unlike the system-number branch, each named exchange kind is checked
                        // before the mask. A trade type inside the mask only reaches
                        // doReceivedResponseInfoOrderStock when none of the named checks match.
                        if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoOrderStockHK(obj);
                        }
                        else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoOrderStockCN(obj);
                        }
                        else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoOrderStockAM(obj);
                        }
                        else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))//韩股交易类型
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoOrderStockKRX(obj);
                        }
                        else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))//新加坡股期
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoOrderStockSGXQ(obj);
                        }
                        else if ((StockTradeTypes & ttype) == ttype)
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoOrderStock(obj);
                        }
                        else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0]))
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoOrderSpot(obj);
                        }
                    }));
                }
                else if (obj.code == CommandCode.FILLEDCAST)
                {
                    // Futures fills are split three ways: inner futures, the CN-out futures that
                    // IsFuturesCNOut recognises, and everything else. They run on the receive
                    // thread, without Invoke.
                    if (GlobalFunctions.isInnerFuturesContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoFilledInner(obj);
                    }
                    else if (ExchangeCode.IsFuturesCNOut(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoFilledINE(obj);
                    }
                    else
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoFilled(obj);
                    }
                }
                else if (obj.code == CommandCode.FilledStockHK)
                {
                    // Stock fills are also handled on the receive thread, unlike the order and
                    // status branches, which go through Invoke.
                    TradeType ttype = BaseLib.TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoFilledStockHK(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoFilledStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoFilledStockAM(obj);
                    }
                    else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))//韩股交易类型
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoFilledStockKRX(obj);
                    }
                    else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))//新加坡股期
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoFilledStockSGXQ(obj);
                    }
                    else if ((StockTradeTypes & ttype) == ttype)
                    {
                        // A trade type inside the mask is handled here only if none of the named
                        // exchange checks above matched first.
                        this.main.frontserverLogic.doReceivedResponseInfoFilledStock(obj);
                    }
                    else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0]))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoFilledSpot(obj);
                    }
                }
                else if (obj.code == CommandCode.MODIFY)
                {
                    // Futures modify results run on the receive thread without Invoke.
                    this.main.frontserverLogic.doReceivedResponseInfoModify(obj);
                }
                else if (obj.code == CommandCode.ModifyStockHK)
                {
                    TradeType ttype = BaseLib.TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                    // In this branch the inner CN check comes after AM, KRX and SGQ, and there is
                    // no spot gold branch. A spot gold modify therefore falls through to
                    // sendInfoToForm only.
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoModifyStockHK(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoModifyStockAM(obj);
                    }
                    else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))//韩股交易类型
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoModifyStockKRX(obj);
                    }
                    else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))//新加坡股期
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoModifyStockSGXQ(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoModifyStockCN(obj);
                    }
                    else if ((StockTradeTypes & ttype) == ttype)
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoModifyStock(obj);
                    }
                }
                else if (obj.code == CommandCode.CANCELCAST)
                {
                    // Futures cancel results go straight to the handler on the receive thread.
                    this.main.frontserverLogic.doReceivedResponseInfoCancel(obj);
                }
                else if (obj.code == CommandCode.CancelStockHK)
                {
                    // This branch has no up-front ttype variable. The configuration lookup only
                    // runs if all the named exchange checks fail.
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoCancelStockHK(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoCancelStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoCancelStockAM(obj);
                    }
                    else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))//韩股交易类型
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoCancelStockKRX(obj);
                    }
                    else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))//新加坡股期
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoCancelStockSGXQ(obj);
                    }
                    else if (StockTradeTypes.Contains(BaseLib.TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType))
                    {
                        // This is the only branch that tests the mask through Contains instead of
                        // the (mask & ttype) == ttype pattern used elsewhere.
                        this.main.frontserverLogic.doReceivedResponseInfoCancelStock(obj);
                    }
                    else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0]))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoCancelSpot(obj);
                    }
                }
                #endregion
                #region 最后信息
                else if (obj.code == CommandCode.ACCOUNTLAST)
                {
                    // The last account for futures is split only into inner futures and everything
                    // else.
                    if (GlobalFunctions.isInnerFuturesContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastAccountInner(obj);
                    }
                    else
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastAccount(obj);
                    }
                }
                else if (obj.code == CommandCode.AccountStockHK)
                {
                    TradeType ttype = BaseLib.TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                    // HK exchanges and trade types inside the mask both go to the HK last-account
                    // handler. AM, KRX and SGQ reuse it below; only CN and spot gold have their
                    // own handlers.
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode) || (StockTradeTypes & ttype) == ttype)
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastAccountStockHK(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastAccountStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastAccountStockHK(obj);
                    }
                    else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))//韩股交易类型
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastAccountStockHK(obj);
                    }
                    else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))//新加坡股期
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastAccountStockHK(obj);
                    }
                    else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0]))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastAccountSpot(obj);
                    }
                }
                else if (obj.code == CommandCode.ORDERSTATUS)
                {
                    // Futures order-status changes are applied on main's thread.
                    this.main.Invoke(new Action(() =>
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastOrderStatus(obj);
                    }));
                }
                else if (obj.code == CommandCode.StatusStockHK)
                {
                    this.main.Invoke(new Action(() =>
                    {
                        TradeType ttype = BaseLib.TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                        if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoLastOrderStatusStockHK(obj);
                        }
                        else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoLastOrderStatusStockCN(obj);
                        }
                        else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoLastOrderStatusStockAM(obj);
                        }
                        else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))//韩股交易类型
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoLastOrderStatusStockKRX(obj);
                        }
                        else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))//新加坡股期
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoLastOrderStatusStockSGXQ(obj);
                        }
                        else if ((StockTradeTypes & ttype) == ttype)
                        {
                            // A trade type inside the mask is handled by the HK status handler;
                            // there is no separate Stock status handler.
                            this.main.frontserverLogic.doReceivedResponseInfoLastOrderStatusStockHK(obj);
                        }
                        else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0]))
                        {
                            this.main.frontserverLogic.doReceivedResponseInfoLastOrderStatusSpot(obj);
                        }
                    }));
                }
                else if (obj.code.Equals(CommandCode.HOLDSTATUS))
                {
                    // HOLDSTATUS is compared with Equals, where most other branches use ==.
                    this.main.frontserverLogic.doReceivedResponseInfoLastHoldStatus(obj);
                    // The inner-futures hold view is refreshed after every HOLDSTATUS message,
                    // whichever exchange it names.
                    main.RefreshHoldInfo(TradeType.FuturesInner);
                }
                else if (obj.code == CommandCode.HoldStockHK)
                {
                    // Each stock hold handler is followed by a refresh of the matching trade
                    // type's hold view. The CN and spot gold branches refresh nothing.
                    TradeType ttype = BaseLib.TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastHoldStatusStockHK(obj);
                        main.RefreshHoldInfo(TradeType.StockHK);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastHoldStatusStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastHoldStatusStockAM(obj);
                        main.RefreshHoldInfo(TradeType.StockAM);
                    }
                    else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))//韩股交易类型
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastHoldStatusStockKRX(obj);
                        main.RefreshHoldInfo(TradeType.StockKR);
                    }
                    else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))//新加坡股期
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastHoldStatusStockSGXQ(obj);
                        main.RefreshHoldInfo(TradeType.StockSGQ);
                    }
                    else if ((StockTradeTypes & ttype) == ttype)
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastHoldStatusStock(obj);
                        // This branch refreshes using the trade type from the configuration
                        // itself, not a fixed TradeType value.
                        main.RefreshHoldInfo(ttype);
                    }
                    else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0]))
                    {
                        this.main.frontserverLogic.doReceivedResponseInfoLastHoldStatusSpot(obj);
                    }
                }
                else if (obj.code.Equals(CommandCode.SETYINGSUN))
                {
                    // A TimeSpan is built from the ticks of DateTime.Now, so ToString logs the
                    // clock reading in span form (days.hh:mm:ss.fffffff). It does not log a
                    // calendar date.
                    TimeSpan ts1 = new TimeSpan(System.DateTime.Now.Ticks);
                    GlobalFunctions.logOperation("止损止盈设置开始时间：" + ts1.ToString());
                    this.main.frontserverLogic.updateYingSunData(obj);

                    TimeSpan ts2 = new TimeSpan(System.DateTime.Now.Ticks);
                    // The elapsed time is taken as the absolute difference of the two tick counts.
                    // For example, 250,000 ticks of 100 ns each give a logged value of 25 ms.
                    TimeSpan ts3 = ts2.Subtract(ts1).Duration();
                    GlobalFunctions.logOperation("止损止盈设置处理结束时间：" + ts2.ToString() + ";止损止盈设置处理需要的时间：" + ts3.TotalMilliseconds + "毫秒");
                }
                else if (obj.code.Equals(CommandCode.DELYINGSUN))
                {
                    // The delete path is timed the same way as the set path above. The start and
                    // end readings come from DateTime.Now, so a change to the system clock during
                    // the call would show up in the logged duration.
                    TimeSpan ts1 = new TimeSpan(System.DateTime.Now.Ticks);
                    GlobalFunctions.logOperation("止损止盈设置删除开始时间：" + ts1.ToString());
                    this.main.frontserverLogic.delYingSunData(obj);

                    TimeSpan ts2 = new TimeSpan(System.DateTime.Now.Ticks);
                    TimeSpan ts3 = ts2.Subtract(ts1).Duration();
                    GlobalFunctions.logOperation("止损止盈设置删除处理结束时间：" + ts2.ToString() + ";止损止盈设置删除处理需要的时间：" + ts3.TotalMilliseconds + "毫秒");
                }
                else if(obj.code.Equals(CommandCode.ConditionSet))
                {
                    do_ReceiveConditionSetData(obj);
                }
                else if(obj.code.Equals(CommandCode.ConditionDel))
                {
                    do_ReceiveConditionSetDelData(obj);
                }
                else if (obj.code == CommandCode.MoneyApply)
                {
                    // The per-side money-apply handler runs only for a clientNo that matches a
                    // known user type. do_ReceiveTransferMoney below runs for every clientNo.
                    if (obj.clientNo == FormTradeFutures.userType)
                    {
                        this.main.frontserverLogic.doReceivedMoneyApplyInfoFutures(obj);
                    }
                    else if (obj.clientNo == FormTradeStockHK.userType)
                    {
                        this.main.frontserverLogic.doReceivedMoneyApplyInfoStockHK(obj);
                    }
                    do_ReceiveTransferMoney(obj);
                }
                else if (obj.code == CommandCode.GetMoneyApplyList)
                {
                    // The list update and the refresh of any open form run together on main's
                    // thread, so the form reads the list that has just been stored.
                    this.main.Invoke(new Action(() =>
                    {
                        if (obj.clientNo == FormTradeFutures.userType)
                        {
                            this.main.frontserverLogic.doReceivedMoneyApplyDataListFutures(obj);
                            // The form registered under key 1068 is refreshed only if it exists.
                            // The as-cast means a form of some other type under that key yields
                            // null and throws, and the exception is logged by the catch below.
                            if (GlobalFunctions.FormIsExist(1068))
                            {
                                (GlobalFunctions.getFormByFormKey(1068) as FormStockMoney).ShowFirstDataFutures();
                            }
                        }
                        else if (obj.clientNo == FormTradeStockHK.userType)
                        {
                            this.main.frontserverLogic.doReceivedMoneyApplyDataListStockHK(obj);
                            if (GlobalFunctions.FormIsExist(1036))
                            {
                                (GlobalFunctions.getFormByFormKey(1036) as FormMoneyApply).ShowFirstDataStockHK();
                            }
                        }
                    }));
                }
                else if (obj.code == CommandCode.GetBankInfoList)
                {
                    this.main.frontserverLogic.doReceivedClientBankCardList(obj);
                }
                else if (obj.code == CommandCode.SaveBankInfo)
                {
                    (GlobalFunctions.getFormByFormKey(1062) as FormAddBankCard).showResultMsg(obj);
                    // A non-empty error code has already returned at the top of this method. So
                    // this test only fails when errorCode is null or empty: the result message is
                    // shown, but no card is added.
                    if (obj.errorCode == ErrorCode.SUCCESS)
                    {
                        this.main.frontserverLogic.doReceivedAddBankCard(obj);
                    }
                }
                else if (obj.code == CommandCode.DelBankInfo)
                {
                    this.main.frontserverLogic.doReceivedDelBankCard(obj);
                }
                else if (obj.code == CommandCode.GoodsApply)
                {
                    // Goods-apply results are handled only for the HK stock user type. For any
                    // other clientNo the message is only forwarded to the forms.
                    if (obj.clientNo == FormTradeStockHK.userType)
                    {
                        this.main.frontserverLogic.doReceivedDepositGoodsInfoStockHK(obj);
                    }
                }
                else if (obj.code == CommandCode.GetGoodsApplyList)
                {
                    this.main.Invoke(new Action(() =>
                    {
                        if (obj.clientNo == FormTradeStockHK.userType)
                        {
                            this.main.frontserverLogic.doReceivedDepositGoodsDataListStockHK(obj);
                        }
                    }));
                }
                else if (obj.code == CommandCode.GetLoginHistoryList)
                {
                    do_ReceiveLoginHistoryListData(obj);
                }
                #endregion
                #region 期货合约，证券合约

                else if (obj.code == CommandCode.UpdateContractStock)
                {
                    do_UpdateContractDataStock(obj);
                }
                else if (obj.code == CommandCode.UpdateContractFuture)
                {
                    do_UpdateContractDataFuture(obj);
                }
                
                else if (obj.code == CommandCode.UpdateClientContractData)
                {
                    this.main.frontserverLogic.DoUpdateClientContractDataInfo(obj);
                }
                
                #endregion
                #region 手续费
                else if (obj.code == CommandCode.GetUserCommondityFeeList)
                {
                    do_ReceiveCommodityFeeLst(obj);
                }
                else if (obj.code == CommandCode.GetCommondityInfoList)
                {
                    do_ReceiveCommodityInfoLst(obj);
                }
                else if (obj.code == CommandCode.GetVerifyQuestionList)
                {
                    // The question list is parsed from infoT using QuestionInfo's property layout
                    // string. The result replaces the global list as a whole.
                    GlobalValues.questionInfoLst=CommonFunction.CommonFunction.ObjectListFromString<QuestionInfo>(QuestionInfo.MyPropToString(), obj.infoT);
                }
                #endregion
                #region 处理大宗市场信息上下架
                else if (obj.code == CommandCode.GetMarketStockList ||
                    obj.code == CommandCode.GetMarketFutureList)
                {
                    do_ReceiveProcessInfo(obj);
                }
                else if (obj.code == CommandCode.AskMarketStock ||
                    obj.code == CommandCode.AskMarketFuture)
                {
                    do_ReceiveAskMarketRslt(obj);
                }
                #endregion
                #region 处理不检查自己发起的成交回报是否过滤的交易所
                else if(obj.code == CommandCode.ReqNoSelfFillList)
                {
                    // The exchange list is always parsed, but it is only stored when todayCanUse
                    // is "1". Otherwise the parsed list is discarded and the earlier global list
                    // is kept.
                    List<Exchange> exLst = CommonFunction.CommonFunction.ObjectListFromString<Exchange>(Exchange.MyPropToString(), obj.infoT);
                    if (obj.todayCanUse == "1")
                    {
                        GlobalValues.noChkSelfFilledStockExchangeLst = exLst;
                    }
                }
                #endregion
                #region 多终端登录被挤退下线
                else if(obj.code == CommandCode.OverTeminal)
                {
                    this.main.frontserverLogic.DoMultiTeminalMarketResponse(obj);
                }
                #endregion
                #region 同步股票行情信息
                else if(obj.code == CommandCode.ReqStockMarketInfo)
                {
                    this.main.frontserverLogic.DoReqStockMarketInfo(obj);
                }
                #endregion
                #region 成交回报自动发送邮件开关
                else if(obj.code == CommandCode.ChangeFillMail)
                {
                    // Auto-mail on fills is set on one fixed configuration entry. It is true only
                    // when localSystemCode is exactly "1"; any other value, including null, turns
                    // it off.
                    TradeConfigDataManager.FuturesCNOutInstance["ZD_Futures_DEFAULT"].IsAutoMailSend = obj.localSystemCode == "1"?true:false;
                }
                #endregion
                #endregion
                // Every branch that did not return early reaches this call, including codes that
                // matched no branch at all.
                this.sendInfoToForm(obj);
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown. This keeps taskDoReceiveData's loop
                // running after a message that fails.
                BaseLib.GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region 任务函数，用于处理接收到的命令
        /// <summary>
        /// 任务函数，用于处理接收到的命令
        /// </summary>
        public void taskDoReceiveData()
        {
         
                // The loop is checked once per pass, so clearing IsFreshFuYingFlag stops it within
                // about one 10 ms sleep plus the time the current message takes.
                while (GlobalValues.IsFreshFuYingFlag)
                {
                    // Messages are handled one per pass, in the order they are dequeued. Because
                    // the Invoke calls inside do_ReceiveData keep this thread until the delegate
                    // has run, later messages cannot overtake earlier ones.
                    if (this.receiveDataQueue.Count > 0)
                    {
                        // The new NetInfo is only a placeholder. TryDequeue overwrites it, and if
                        // no item is taken it is never passed on.
                        NetInfo reFreshdata = new NetInfo();
                        if (receiveDataQueue.TryDequeue(out reFreshdata))
                        {
                            this.do_ReceiveData(reFreshdata);
                        }
                    }
                    // The sleep happens on every pass, even straight after a message has been
                    // handled. This limits the loop to at most about 100 messages a second, fewer
                    // once handling time is added.
                    System.Threading.Thread.Sleep(10);
                }
            }
        #endregion
    }
}
