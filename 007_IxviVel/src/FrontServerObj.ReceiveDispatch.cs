/*
 * Routes each message received from the front server to the handler for its command code, then
 * passes the same object on to the open forms. A single method, do_ReceiveData, first sends error
 * replies down a shared error path, then walks an if/else chain on obj.code. Many stock commands
 * choose a second handler by testing obj.exchangeCode or obj.clientNo against market kinds.
 * Handlers live on main.frontserverLogic and on do_Receive… methods of this class; some run on the
 * form's UI thread through main.Invoke and the rest run on the calling thread. State is shared
 * through globals: GlobalValues flags and lists and TradeConfigDataManager entries are read and
 * written here.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

using CommonClassLib;

using BaseLib;

using VelnoVik;
using FenneLio;

using CommonFunction;


namespace IxviVel
{
    /// <summary>
    /// Front-server object whose receive path is defined here. main must be set to the main form
    /// before any message arrives, because the branches reach the UI and frontserverLogic through
    /// it.
    /// </summary>
    public class FrontServerObj:ZDFrontServer
    {
        /// <summary>
        /// Main window, used as the target of Invoke for UI-thread work and as the holder of
        /// frontserverLogic. It is dereferenced with no null check, so if it is unset every message
        /// ends in the catch block and is only logged.
        /// </summary>
        public FormMain main;

        /// <summary>
        /// Dispatches one received message in a fixed order: the error check first, then at most
        /// one branch chosen by command code (the chain stops at the first match), then
        /// sendInfoToForm. Codes that match no branch are still forwarded to forms. An exception
        /// thrown on this thread is logged and swallowed, so the caller never sees it and the
        /// message does not reach the forms.
        /// </summary>
        public void do_ReceiveData(NetInfo obj)
        {
            try
            {
                // A null or empty errorCode counts as success, so only a non-empty code other than
                // SUCCESS takes the error path. For example, errorCode "" falls through to normal
                // dispatch, while any other non-empty code runs the steps below and returns.
                if (obj.errorCode != ErrorCode.SUCCESS && !string.IsNullOrEmpty(obj.errorCode))//错误返回
                {
                    
                    // Invoke runs doTradeError on the UI thread and blocks this thread until it
                    // finishes, so the error is handled before the forms receive the same object
                    // in the next step.
                    main.Invoke(new Action(() =>
                    {
                        main.frontserverLogic.doTradeError(obj);
                    }));

                    // Error replies are still forwarded to forms. The return below keeps them from
                    // also reaching a command handler and a second sendInfoToForm.
                    sendInfoToForm(obj);//发送数据到界面

                    //错误时，结束加载数据状态
                    if (GlobalValues.IsLoadingDataFlag)
                    {
                        // Any failed reply ends the loading state, whichever command it answers.
                        GlobalValues.IsLoadingDataFlag = false;
                    }

                   
                    return;
                }

                if (obj.code == CommandCode.LOGIN
                    || obj.code == CommandCode.LOGINHK)
                {
                    // Login handling runs on a new task that is started but not awaited. Dispatch
                    // goes on at once, so sendInfoToForm below may run before do_ReceiveLoginData
                    // finishes. Exceptions thrown inside the task never reach the catch at the end
                    // of this method.
                    Task task = new Task(() =>
                    {
                        do_ReceiveLoginData(obj);
                    }
                    );
                    task.Start();
                }
                else if (obj.code == CommandCode.LOGINM)
                {
                    // Runs on the calling thread, unlike the branches that go through Invoke.
                    main.frontserverLogic.DoResponseSHZDLogin(obj);
                }
                else if (obj.code == CommandCode.FROZENUSER)
                {
                    // The message box and the flag update both run on the UI thread. Invoke waits
                    // for the delegate and the box is modal, so this thread stays blocked until
                    // the user closes it.
                    main.Invoke(new Action(() =>
                    {
                        MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("ErrorCode_ERR_LOGIN_0004_MSG", null), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200005", null),
                            MessageBoxButtons.OK);
                        // todayCanUse picks which kind of account is frozen: "0" sets the futures
                        // flag and "1" the stock flag. Any other value sets neither flag, but the
                        // message has already been shown.
                        if (obj.todayCanUse == "0")
                        {
                            GlobalValues.isUserFrozenFlagFutures = true;
                        }
                        else if (obj.todayCanUse == "1")
                        {
                            GlobalValues.isUserFrozenFlagStock = true;
                        }
                    }));
                    // Returns without sendInfoToForm, so forms never see freeze notices. The
                    // unfreeze and LOGINRID branches return the same way.
                    return;
                }
                else if (obj.code == CommandCode.UNFROZENUSER)
                {
                    main.Invoke(new Action(() =>
                    {
                        // Mirror of the freeze branch: "0" clears the futures flag, "1" clears the
                        // stock flag, and any other value changes nothing. No message is shown.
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
                    // Handled on the calling thread and, like the freeze branches, not forwarded
                    // to forms.
                    do_ReceiveLoginRidData(obj);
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
                else if (obj.code == CommandCode.ModifyPW)
                {
                    // MODIFYPW and ModifyPW are separate constants that differ only in letter
                    // case, and each goes to its own handler.
                    do_ReceiveModifyPwd_SHZD(obj);
                }
                else if (obj.code == CommandCode.TransferMoney)
                {
                    do_ReceiveTransferMoney(obj);
                }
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
                else if (obj.code == CommandCode.GETTCONTRACT)//获取交易合约
                {
                    do_ReceiveContractData(obj);
                }
                else if (obj.code == CommandCode.GetContractStock)
                {
                    do_ReceiveContractDataStock(obj);
                }
                else if (obj.code == CommandCode.ReqContractData)//客户端合约信息请求
                {
                    // todayCanUse "1" marks a Hong Kong connect contract reply. Every other value,
                    // including null, goes to the futures contract handler.
                    if (obj.todayCanUse == "1")
                    {//港股通
                        main.frontserverLogic.do_ReceiveContractStockHKData(obj);
                    }
                    else
                    {//期货
                        main.frontserverLogic.do_ReceiveUseContractData(obj);
                    }
                }
                else if (obj.code == CommandCode.GetContractStockUpperTick)
                {
                    do_ReceiveUpperTickDataStock(obj);
                }
                else if (obj.code == CommandCode.GETSTRATEGY)
                {
                    do_ReceiveStrategyData(obj);
                    // After the strategy data is handled, the global futures contract list is
                    // re-sorted by code using string.CompareTo, which compares by culture. For
                    // codes "GC" and "CL" the order becomes CL, GC. The sort runs on this thread,
                    // not through Invoke.
                    GlobalValues.ContractListFutures.Sort((x,y)=> { return x.code.CompareTo(y.code); });
                }
                else if (obj.code == CommandCode.GETSTRATEGYDETAIL)
                {
                    do_ReceiveStrategyDetailData(obj);
                }
                else if (obj.code == CommandCode.GetPlateList)
                {
                    // Futures and stock plate lists go to separate handlers.
                    do_receivePlateDataFutures(obj);
                }
                else if (obj.code == CommandCode.GetPlateListStockHK)
                {
                    do_receivePlateDataStock(obj);
                }
                else if (obj.code == CommandCode.CURRENCYLIST)//账户币种
                {
                    // A null or empty clientNo is treated as a futures request. A clientNo that
                    // matches neither user type reaches no handler but is still forwarded to
                    // forms.
                    if (obj.clientNo == FormTradeFutures.userType || string.IsNullOrEmpty(obj.clientNo))
                    {
                        do_ReceiveCurrencyData(obj);
                    }
                    else if (obj.clientNo == FormTradeStockHK.userType)//港股通发起
                    {
                        do_ReceiveCurrencyDataStock(obj);
                    }
                }
                else if (obj.code == CommandCode.ACCOUNTSEARCH)//账户查询
                {
                    // The futures account list has one handler. The stock list below splits by
                    // clientNo.
                    do_ReceiveAccountData(obj);
                }
                else if (obj.code == CommandCode.GetAccountListStock)//账户查询
                {
                    // clientNo selects the market: "1" Hong Kong connect, "2" Shanghai/Shenzhen,
                    // "3" US, "5" spot gold. Any other value reaches no handler. The hold and
                    // filled list branches below use the same mapping.
                    if (obj.clientNo == "1")//港股通
                    {
                        do_ReceiveAccountDataStockHK(obj);
                    }
                    else if (obj.clientNo == "2")//沪深股
                    {
                        do_ReceiveAccountDataStockCN(obj);
                    }
                    else if (obj.clientNo == "3")//美股
                    {
                        do_ReceiveAccountDataStockAM(obj);
                    }
                    else if (obj.clientNo == "5")//黄金现货
                    {
                        do_ReceiveAccountDataSpotGold(obj);
                    }
                }
                else if (obj.code == CommandCode.OPENDETAIL)//持仓查询
                {
                    do_ReceiveHoldDetailData(obj);
                }
                else if (obj.code == CommandCode.GetHoldListStock)//持仓查询
                {
                    if (obj.clientNo == "1")//港股通
                    {
                        do_ReceiveHoldDetailDataStockHK(obj);
                    }
                    else if (obj.clientNo == "2")//沪深股
                    {
                        do_ReceiveHoldDetailDataStockCN(obj);
                    }
                    else if (obj.clientNo == "3")//美股
                    {
                        do_ReceiveHoldDetailDataStockAM(obj);
                    }
                    else if (obj.clientNo == "5")//黄金现货
                    {
                        do_ReceiveHoldDetailDataSpotGold(obj);
                    }
                }
                else if (obj.code == CommandCode.GETYINGSUNLIST)//止损止盈设置查询
                {
                    do_ReceiveYingSunSetData(obj);
                }
                else if (obj.code == CommandCode.GetConditionList)//条件单查询
                {
                    do_ReceiveConditionSetListData(obj);
                }
                else if (obj.code == CommandCode.FILLEDSEARCH)//成交查询
                {
                    do_ReceiveFilledData(obj);
                }
                else if (obj.code == CommandCode.GetFilledListStock)//成交查询
                {
                    if (obj.clientNo == "1")//港股通
                    {
                        do_ReceiveFilledDataStockHK(obj);
                    }
                    else if (obj.clientNo == "2")//沪深股
                    {
                        do_ReceiveFilledDataStockCN(obj);
                    }
                    else if (obj.clientNo == "3")//美股
                    {
                        do_ReceiveFilledDataStockAM(obj);
                    }
                    else if (obj.clientNo == "5")//黄金现货
                    {
                        do_ReceiveFilledDataSpotGold(obj);
                    }
                }
                else if (obj.code == CommandCode.ORDERSEARCH)//下单查询
                {
                    do_ReceiveOrderData(obj);
                }
                else if (obj.code == CommandCode.GetOrderListStock)//下单查询
                {
                    // Order lists have cases for "1", "2" and "5" only. A "3" reply matches none
                    // of them and is only forwarded to forms.
                    if (obj.clientNo == "1")//港股通
                    {
                        do_ReceiveOrderDataStockHK(obj);
                    }
                    else if (obj.clientNo == "2")//沪深股
                    {
                        do_ReceiveOrderDataStockCN(obj);
                    }
                    else if (obj.clientNo == "5")//黄金现货
                    {
                        do_ReceiveOrderDataSpotGold(obj);
                    }
                }
                else if (obj.code == CommandCode.SYSTEMNOGET)//获取系统号
                {
                    // The futures system-number reply is applied on the UI thread through a
                    // blocking Invoke.
                    main.Invoke(new Action(() =>
                    {
                        main.frontserverLogic.doReceivedResponseInfoSystemNo(obj);
                    }));
                }
                else if (obj.code == CommandCode.SystemNoStockHK)//获取系统号
                {
                    main.Invoke(new Action(() =>
                    {
                        // The trade type is read from the stock config by exchange code before any
                        // market test, so the lookup happens even when the code turns out to be a
                        // Hong Kong contract.
                        TradeType eTradeType = TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                        // (离岸美股 & e) == e holds when every bit set in eTradeType is also set in
                        // 离岸美股, and also when eTradeType has no bits set. Order matters here: this
                        // test shares the first branch with Hong Kong contracts, so such types go
                        // to the Hong Kong handler before the mainland, US, KRX and SGQ tests are
                        // tried.
                        if (GlobalFunctions.isStockHKContract(obj.exchangeCode) || (TradeType.离岸美股 & eTradeType) == eTradeType)
                        {
                            main.frontserverLogic.doReceivedResponseInfoSystemNoStockHK(obj);
                        }
                        else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                        {
                            main.frontserverLogic.doReceivedResponseInfoSystemNoStockCN(obj);
                        }
                        else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                        {
                            main.frontserverLogic.doReceivedResponseInfoSystemNoStockAM(obj);
                        }
                        else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))
                        {
                            // KRX and SGQ contracts share the Hong Kong system-number handler;
                            // they have no handler of their own.
                            main.frontserverLogic.doReceivedResponseInfoSystemNoStockHK(obj);
                        }
                        else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))
                        {
                            main.frontserverLogic.doReceivedResponseInfoSystemNoStockHK(obj);
                        }
                        else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0])) //现货
                        {
                            // Only the part of exchangeCode before the first '_' is tested, so
                            // "X_Y" is checked as "X". A code with no '_' is tested whole.
                            main.frontserverLogic.doReceivedResponseInfoSystemNoSpot(obj);
                        }
                    }));
                }
                else if (obj.code == CommandCode.ORDER
                    || obj.code == CommandCode.ORDER002
                    || obj.code == CommandCode.ORDER003
                    || obj.code == CommandCode.ORDER004)//交易系统下单
                {
                    // All four futures order codes share one handler, which runs on the UI thread.
                    main.Invoke(new Action(() =>
                    {
                        main.frontserverLogic.doReceivedResponseInfoOrder(obj);
                    }));
                }
                else if (obj.code == CommandCode.OrderStockHK)//交易系统下单
                {
                    main.Invoke(new Action(() =>
                    {
                        // The lookup is done up front, as in the system-number branch. Here the
                        // 离岸美股 subset test comes after the SGQ test, so a contract that passes an
                        // earlier market test never reaches the generic stock handler.
                        TradeType eTradeType = TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                        if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                        {
                            main.frontserverLogic.doReceivedResponseInfoOrderStockHK(obj);
                        }
                        else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                        {
                            main.frontserverLogic.doReceivedResponseInfoOrderStockCN(obj);
                        }
                        else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                        {
                            main.frontserverLogic.doReceivedResponseInfoOrderStockAM(obj);
                        }
                        else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))
                        {
                            main.frontserverLogic.doReceivedResponseInfoOrderStockKRX(obj);
                        }
                        else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))
                        {
                            main.frontserverLogic.doReceivedResponseInfoOrderStockSGXQ(obj);
                        }
                        else if ((TradeType.离岸美股 & eTradeType) == eTradeType)
                        {
                            main.frontserverLogic.doReceivedResponseInfoOrderStock(obj);
                        }
                        else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0])) //现货
                        {
                            main.frontserverLogic.doReceivedResponseInfoOrderSpot(obj);
                        }
                    }));
                }
                else if (obj.code == CommandCode.FILLEDCAST)//成交推送
                {
                    // Futures fill pushes split three ways: mainland futures contracts first, then
                    // codes for which IsFuturesCNOut is true, then all other codes to the general
                    // handler. These run on the calling thread, not through Invoke.
                    if (GlobalFunctions.isInnerFuturesContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoFilledInner(obj);
                    }
                    else if (ExchangeCode.IsFuturesCNOut(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoFilledINE(obj);
                    }
                    else
                    {
                        main.frontserverLogic.doReceivedResponseInfoFilled(obj);
                    }
                }
                else if (obj.code == CommandCode.FilledStockHK)//成交推送
                {
                    // Stock fill pushes test the markets in the same order as stock order replies,
                    // with 离岸美股 types going to the generic stock handler and spot gold last. They
                    // run on the calling thread.
                    TradeType eTradeType = TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoFilledStockHK(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoFilledStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoFilledStockAM(obj);
                    }
                    else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoFilledStockKRX(obj);
                    }
                    else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoFilledStockSGXQ(obj);
                    }
                    else if ((TradeType.离岸美股 & eTradeType) == eTradeType)
                    {
                        main.frontserverLogic.doReceivedResponseInfoFilledStock(obj);
                    }
                    else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0])) //现货
                    {
                        main.frontserverLogic.doReceivedResponseInfoFilledSpot(obj);
                    }
                }
                else if (obj.code == CommandCode.MODIFY)//交易系统改单
                {
                    main.frontserverLogic.doReceivedResponseInfoModify(obj);
                }
                else if (obj.code == CommandCode.ModifyStockHK)//交易系统改单
                {
                    // Modify replies test Hong Kong, US, KRX and SGQ before mainland stock, and
                    // there is no spot-gold case. A spot-gold modify reply therefore reaches no
                    // handler but is still forwarded to forms.
                    TradeType eTradeType = TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoModifyStockHK(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoModifyStockAM(obj);
                    }
                    else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoModifyStockKRX(obj);
                    }
                    else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoModifyStockSGXQ(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoModifyStockCN(obj);
                    }
                    else if ((TradeType.离岸美股 & eTradeType) == eTradeType)
                    {
                        main.frontserverLogic.doReceivedResponseInfoModifyStock(obj);
                    }
                }
                else if (obj.code == CommandCode.CANCELCAST)//交易系统撤单
                {
                    // The futures cancel reply is handled on the calling thread.
                    main.frontserverLogic.doReceivedResponseInfoCancel(obj);
                }
                else if (obj.code == CommandCode.CancelStockHK)//交易系统撤单
                {
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoCancelStockHK(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoCancelStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoCancelStockAM(obj);
                    }
                    else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoCancelStockKRX(obj);
                    }
                    else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoCancelStockSGXQ(obj);
                    }
                    else if (TradeType.离岸美股.Contains(
                        TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType))
                    {
                        // Unlike the other stock branches, the trade type is looked up only here,
                        // after every market test has failed. It is tested with Contains instead
                        // of the bit test.
                        main.frontserverLogic.doReceivedResponseInfoCancelStock(obj);
                    }
                    else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0]))
                    {
                        main.frontserverLogic.doReceivedResponseInfoCancelSpot(obj);
                    }
                }
                else if (obj.code == CommandCode.ACCOUNTLAST)//交易系统账户查询
                {
                    // Futures account replies: mainland futures contracts go to the inner handler,
                    // and every other exchange code goes to the general one.
                    if (GlobalFunctions.isInnerFuturesContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastAccountInner(obj);
                    }
                    else
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastAccount(obj);
                    }
                    
                }
                else if (obj.code == CommandCode.AccountStockHK)//交易系统账户查询
                {
                    // Hong Kong, the 离岸美股 subset, US, KRX and SGQ all share the Hong Kong account
                    // handler. Only mainland stock and spot gold have their own handlers.
                    TradeType eTradeType = TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode) ||
                        (TradeType.离岸美股 & eTradeType) == eTradeType)
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastAccountStockHK(obj);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastAccountStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastAccountStockHK(obj);
                    }
                    else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastAccountStockHK(obj);
                    }
                    else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastAccountStockHK(obj);
                    }
                    else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0])) //现货
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastAccountSpot(obj);
                    }
                }
                else if (obj.code == CommandCode.ORDERSTATUS)//交易系统订单状态查询
                {
                    // The futures order status is applied on the UI thread.
                    main.Invoke(new Action(() =>
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastOrderStatus(obj);
                    }));
                }
                else if (obj.code == CommandCode.StatusStockHK)//交易系统订单状态查询
                {
                    main.Invoke(new Action(() =>
                    {
                        TradeType eTradeType = TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                        if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                        {
                            main.frontserverLogic.doReceivedResponseInfoLastOrderStatusStockHK(obj);
                        }
                        else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                        {
                            main.frontserverLogic.doReceivedResponseInfoLastOrderStatusStockCN(obj);
                        }
                        else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                        {
                            main.frontserverLogic.doReceivedResponseInfoLastOrderStatusStockAM(obj);
                        }
                        else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))
                        {
                            main.frontserverLogic.doReceivedResponseInfoLastOrderStatusStockKRX(obj);
                        }
                        else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))
                        {
                            main.frontserverLogic.doReceivedResponseInfoLastOrderStatusStockSGXQ(obj);
                        }
                        else if ((TradeType.离岸美股 & eTradeType) == eTradeType)
                        {
                            // Types that pass the 离岸美股 subset test use the Hong Kong status
                            // handler, not a separate one.
                            main.frontserverLogic.doReceivedResponseInfoLastOrderStatusStockHK(obj);
                        }
                        else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0])) //现货
                        {
                            main.frontserverLogic.doReceivedResponseInfoLastOrderStatusSpot(obj);
                        }
                    }));
                }
                else if (obj.code.Equals(CommandCode.HOLDSTATUS))//交易系统持仓状态查询
                {
                    // RefreshHoldInfo for foreign futures runs after the update, so it sees the
                    // new hold data. Both calls run on the calling thread.
                    main.frontserverLogic.doReceivedResponseInfoLastHoldStatus(obj);
                    main.RefreshHoldInfo(TradeType.期货外盘);
                }
                else if (obj.code == CommandCode.HoldStockHK)//交易系统持仓状态查询
                {
                    // In each market branch the holding update comes before that market's refresh.
                    // Mainland stock and spot gold get no refresh here, and the 离岸美股 branch
                    // refreshes with the looked-up type itself.
                    TradeType eTradeType = TradeConfigDataManager.StockInstance[obj.exchangeCode].TradeType;
                    if (GlobalFunctions.isStockHKContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastHoldStatusStockHK(obj);
                        main.RefreshHoldInfo(TradeType.港股通);
                    }
                    else if (GlobalFunctions.isInnerStockContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastHoldStatusStockCN(obj);
                    }
                    else if (GlobalFunctions.isStockAMContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastHoldStatusStockAM(obj);
                        main.RefreshHoldInfo(TradeType.美股通);
                    }
                    else if (GlobalFunctions.isStockKRXContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastHoldStatusStockKRX(obj);
                        main.RefreshHoldInfo(TradeType.韩股通);
                    }
                    else if (GlobalFunctions.isStockSGQContract(obj.exchangeCode))
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastHoldStatusStockSGXQ(obj);
                        main.RefreshHoldInfo(TradeType.新交通);
                    }
                    else if ((TradeType.离岸美股 & eTradeType) == eTradeType)
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastHoldStatusStock(obj);
                        main.RefreshHoldInfo(eTradeType);
                    }
                    else if (GlobalFunctions.isSpotGoldContract(obj.exchangeCode.Split('_')[0])) //现货
                    {
                        main.frontserverLogic.doReceivedResponseInfoLastHoldStatusSpot(obj);
                    }
                }
                else if (obj.code.Equals(CommandCode.SETYINGSUN))
                {
                    // Times the stop-loss/take-profit update. DateTime.Now.Ticks counts 100 ns
                    // units, so a difference of 150,000 ticks is logged as 15 milliseconds.
                    // Duration() keeps the span positive even if the clock moves backward between
                    // the two reads.
                    TimeSpan startTime = new TimeSpan(System.DateTime.Now.Ticks);
                    // startTime holds the span since the DateTime epoch, so the logged value reads
                    // as a large day count plus time of day, not a calendar date.
                    GlobalFunctions.logOperation("止损止盈设置开始时间：" + startTime.ToString());
                    //表示设置止损止盈信息的指令
                    main.frontserverLogic.updateYingSunData(obj);
                    TimeSpan endTime = new TimeSpan(System.DateTime.Now.Ticks);
                    TimeSpan ts = endTime.Subtract(startTime).Duration();
                    GlobalFunctions.logOperation("止损止盈设置处理结束时间：" + endTime.ToString() + ";止损止盈设置处理需要的时间："
                        + ts.TotalMilliseconds + "毫秒");
                    
                }
                else if (obj.code.Equals(CommandCode.DELYINGSUN))
                {
                    // Same timing and logging pattern as the set branch, wrapped around the
                    // delete.
                    TimeSpan startTime = new TimeSpan(System.DateTime.Now.Ticks);
                    GlobalFunctions.logOperation("止损止盈设置删除开始时间：" + startTime.ToString());
                    //表示删除止损止盈信息的指令
                    main.frontserverLogic.delYingSunData(obj);
                    TimeSpan endTime = new TimeSpan(System.DateTime.Now.Ticks);
                    TimeSpan ts = endTime.Subtract(startTime).Duration();
                    GlobalFunctions.logOperation("止损止盈设置删除处理结束时间：" + endTime.ToString() + ";止损止盈设置删除处理需要的时间："
                        + ts.TotalMilliseconds + "毫秒");
                    
                }
                else if (obj.code.Equals(CommandCode.ConditionSet))//条件单设置
                {
                    // Condition-order set and delete replies go to separate handlers on the
                    // calling thread.
                    do_ReceiveConditionSetData(obj);
                }
                else if (obj.code.Equals(CommandCode.ConditionDel))//条件单删除
                {
                    do_ReceiveConditionSetDelData(obj);
                }
                else if (obj.code == CommandCode.MoneyApply)//出入金申请客户端
                {
                    // The per-account handler runs only when clientNo matches an account type.
                    // do_ReceiveTransferMoney below runs for every MoneyApply reply, including one
                    // whose clientNo matches neither type.
                    if (obj.clientNo == FormTradeFutures.userType)
                    {
                        main.frontserverLogic.doReceivedMoneyApplyInfoFutures(obj);
                    }
                    else if (obj.clientNo == FormTradeStockHK.userType)
                    {
                        main.frontserverLogic.doReceivedMoneyApplyInfoStockHK(obj);
                    }
                    do_ReceiveTransferMoney(obj);   //两个账户的申请返回信息会添加到相应的对象中
                }
                else if (obj.code == CommandCode.GetMoneyApplyList)//获取出入金申请记录
                {
                    // The list update and the form refresh run together on the UI thread. The
                    // refresh happens only when a form with that key is open: the futures list
                    // refreshes the form under the 庄股通出入金 key and the stock list the one under the
                    // 股票帐户 key.
                    main.Invoke(new Action(() =>
                    {
                        if (obj.clientNo == FormTradeFutures.userType)
                        {
                            main.frontserverLogic.doReceivedMoneyApplyDataListFutures(obj);
                            if (GlobalFunctions.FormIsExist((int)FormID.庄股通出入金))
                            {
                                (GlobalFunctions.getFormByFormKey((int)FormID.庄股通出入金) as FormStockMoney).ShowFirstDataFutures();
                            }
                        }
                        else if (obj.clientNo == FormTradeStockHK.userType)
                        {
                            main.frontserverLogic.doReceivedMoneyApplyDataListStockHK(obj);
                            if (GlobalFunctions.FormIsExist((int)FormID.股票帐户))
                            {
                                (GlobalFunctions.getFormByFormKey((int)FormID.股票帐户) as FormMoneyApply).ShowFirstDataStockHK();
                            }
                        }
                    }));
                }
                else if (obj.code == CommandCode.GetBankInfoList)//获取绑定银行卡信息
                {
                    main.frontserverLogic.doReceivedClientBankCardList(obj);
                }
                else if (obj.code == CommandCode.SaveBankInfo)//增加银行卡绑定信息
                {
                    (GlobalFunctions.getFormByFormKey((int)FormID.添加银行卡) as FormAddBankCard)?.showResultMsg(obj);
                    // The add-card form, if it is open, shows the result first. Replies with a
                    // non-empty error code already returned at the top, so those reaching here
                    // carry SUCCESS or an empty code. Only SUCCESS adds the card to the local
                    // data.
                    if (obj.errorCode == ErrorCode.SUCCESS)
                    {
                        main.frontserverLogic.doReceivedAddBankCard(obj);
                    }
                }
                else if (obj.code == CommandCode.DelBankInfo)//删除绑定银行卡信息
                {
                    main.frontserverLogic.doReceivedDelBankCard(obj);
                }
                else if (obj.code == CommandCode.GoodsApply)
                {
                    // Deposit replies are handled only for the stock user type. Other clientNo
                    // values reach no handler but are still forwarded.
                    if (obj.clientNo == FormTradeStockHK.userType)
                    {
                        main.frontserverLogic.doReceivedDepositGoodsInfoStockHK(obj);
                    }
                }
                else if (obj.code == CommandCode.GetGoodsApplyList)
                {
                    main.Invoke(new Action(() =>
                    {
                        if (obj.clientNo == FormTradeStockHK.userType)
                        {
                            main.frontserverLogic.doReceivedDepositGoodsDataListStockHK(obj);
                        }
                    }));
                }
                else if (obj.code == CommandCode.GetLoginHistoryList)//登陆历史记录
                {
                    do_ReceiveLoginHistoryListData(obj);
                }
                else if (obj.code == CommandCode.UpdateContractStock)//港股通合约配置信息修改
                {
                    // Stock and futures contract-config updates use separate handlers. The branch
                    // below updates client contract data through frontserverLogic.
                    do_UpdateContractDataStock(obj);
                }
                else if (obj.code == CommandCode.UpdateContractFuture)//期货合约配置信息修改
                {
                    do_UpdateContractDataFuture(obj);
                }
                else if (obj.code == CommandCode.UpdateClientContractData)
                {//客户端合约信息变化
                    main.frontserverLogic.DoUpdateClientContractDataInfo(obj);
                }
                else if(obj.code == CommandCode.GetUserCommondityFeeList)//获取手续费列表
                {
                    do_ReceiveCommodityFeeLst(obj);
                }
                else if (obj.code == CommandCode.GetCommondityInfoList)//手续费信息更新
                {
                    do_ReceiveCommodityInfoLst(obj);
                }
                else if(obj.code == CommandCode.GetVerifyQuestionList)
                {
                    // Replaces the global question list with one parsed from infoT, using the
                    // property list from MyPropToString to read each entry. This runs on the
                    // calling thread.
                    GlobalValues.questionInfoLst = CommonFunction.CommonFunction.
                        ObjectListFromString<QuestionInfo>(QuestionInfo.MyPropToString(), obj.infoT);
                }
                else if(obj.code == CommandCode.GetMarketStockList || obj.code == CommandCode.GetMarketFutureList)
                {
                    // The stock and futures market-list codes share one handler, and so do the two
                    // ask-market codes below.
                    do_ReceiveProcessInfo(obj);
                }
                else if(obj.code == CommandCode.AskMarketStock || obj.code == CommandCode.AskMarketFuture)
                {
                    do_ReceiveAskMarketRslt(obj);
                }
                else if(obj.code == CommandCode.ReqNoSelfFillList)
                {
                    // The list is parsed for every reply but stored only when todayCanUse is "1".
                    // Otherwise the global list keeps its old value.
                    List<Exchange> lstExchange = CommonFunction.CommonFunction.ObjectListFromString<Exchange>(Exchange.MyPropToString(), obj.infoT);
                    if (obj.todayCanUse == "1")
                    {
                        GlobalValues.noChkSelfFilledStockExchangeLst = lstExchange;
                    }

                }
                else if(obj.code == CommandCode.OverTeminal)
                {
                    main.frontserverLogic.DoMultiTeminalMarketResponse(obj);
                }
                else if (obj.code == CommandCode.ReqStockMarketInfo)
                {
                    main.frontserverLogic.DoReqStockMarketInfo(obj);
                }
                else if (obj.code == CommandCode.ChangeFillMail)
                {
                    // Sets automatic fill mail on the default foreign-futures config entry: true
                    // only when localSystemCode is exactly "1", false for any other value,
                    // including null.
                    TradeConfigDataManager.FuturesCNOutInstance["ZD_Futures_DEFAULT"].IsAutoMailSend = obj.localSystemCode == "1";
                }
                else if (obj.code == CommandCode.GetFeeList)//国外期货手续费查询
                {
                    // Foreign-futures and stock commission replies go to separate frontserverLogic
                    // handlers on the calling thread.
                    main.frontserverLogic.ReceiveCommissionFuturesOut(obj);
                }
                else if (obj.code == CommandCode.GetFeeStockList)//股票手续费查询
                {
                    main.frontserverLogic.ReceiveCommissionStock(obj);
                }

                // Reached by every branch that did not return early, and by codes that matched no
                // branch, so forms receive those messages too.
                sendInfoToForm(obj);//发送数据到界面

            }
            catch (Exception e)
            {
                // Logged and swallowed with no rethrow. A failing handler drops the message
                // without the caller knowing, and sendInfoToForm is skipped.
                GlobalFunctions.logException(e);
            }
            
        }
    }
}
