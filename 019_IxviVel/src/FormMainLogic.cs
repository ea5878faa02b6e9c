/*
 * Holds the main window's data-side logic: it reacts to account login events, rebuilds the global
 * trade lists, retries dropped server connections, and computes profit for filled future-and-stock
 * pairs. The constructor subscribes to static login, order and hold events. The login handlers
 * push connection and login state to the main form through SendInfoToFrom, close the login dialog,
 * save login history and recalculate tradable volumes. doOnLoadServerReconnect is a blocking
 * polling loop that runs only while GlobalValues.IsLoadingDataFlag is true. Every handler
 * dereferences main, so main must be assigned before any subscribed event is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO.Compression;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Xml.Serialization;

using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using WPFFiveTen;
using GroupTradeLib;

namespace IxviVel
{
    /// <summary>
    /// 数据请求和执行逻辑
    /// </summary>
    public partial class FormMainLogic
    {
        /// <summary>
        /// The form that handlers marshal UI work onto with Invoke and send state messages through.
        /// The constructor does not set it, so the creator must assign it after construction.
        /// </summary>
        public FormMain main;

        private decimal tmpMarketMoney = 0;
        private decimal tmpFMortgageMoney = 0;
        public VelnoVik.FormFuturesInnerSettleWin settleWin;
        public bool settleInfoDisplayedFlag = false;
        /// <summary>
        /// Subscriptions are made through the type name, so they attach to static events and each
        /// constructed instance adds its own handlers. Both hold events share one handler because a
        /// full hold list and a single hold update lead to the same full recalculation.
        /// </summary>
        public FormMainLogic()
        {
            try
            {
                // The three login events carry the AccountDataInfo as sender. Each handler casts
                // it back and ignores any other sender.
                AccountManager.OnLoginStateChanged += AccountManager_OnLoginStateChanged;
                AccountManager.OnLoginSuccess += AccountManager_OnLoginSuccess;
                AccountManager.OnLoginExit += AccountManager_OnLoginExit;

                // Fires when an order stops or starts working. This drives a per-contract volume
                // recalculation rather than the full one used for holds.
                GlobalEvents.ZDOrderEvent.OnOrderingChanged += ZDOrderEvent_OnOrderingChanged;
                GlobalEvents.OnHoldListReceived += GlobalEvents_OnHoldChanged;
                GlobalEvents.OnUpdateHoldRecord += GlobalEvents_OnHoldChanged;
            }
            catch (Exception ex)
            {
                // If a subscription throws, the exception is only logged, and the subscriptions
                // after it are not made.
                GlobalFunctions.logException(ex);
            }
        }

        //检查前置服务器是否可以选择（检查版本过程中 不可选择）
        bool CanSelectServer = false;
        bool frontServerSelected = false;
        bool marketServerStockSelected = false;
        bool marketServerFuturesSelected = false;
        BackgroundWorker loginWorkerFrontServer;
        BackgroundWorker loginWorkerMarketServerStock;
        BackgroundWorker loginWorkerMarketServerFutures;
        DateTime waitEndCancelTime = DateTime.MinValue;

        /// <summary>
        /// 初始化程序
        /// </summary>
        public void initGlobalDataList()
        {
            // Replaces every global trade, news, funds and settings list with a new empty
            // instance. A control bound to the previous list object keeps that object, so call
            // this before views bind to GlobalValues. If an exception is raised partway, the lists
            // after it keep their previous instances.
            try
            {
                GlobalValues.IPOInfoList = new BindingList<BaseLib.Bean.IPOInfo>();
                GlobalValues.NewsNOWInfoList = new BindingList<BaseLib.Bean.NewsInfo>();
                GlobalValues.NewsRUMInfoList = new BindingList<BaseLib.Bean.NewsInfo>();
                GlobalValues.NewsTAInfoList = new BindingList<BaseLib.Bean.NewsInfo>();
                GlobalValues.NewsHKInfoList = new BindingList<BaseLib.Bean.NewsInfo>();
                GlobalValues.NewsRECInfoList = new BindingList<BaseLib.Bean.NewsInfo>();
                GlobalValues.NewsStockInfoList = new BindingList<BaseLib.Bean.NewsInfo>();
                // Futures-family lists are TradeDataCollection instances tagged with their
                // TradeType (Futures, FuturesInner or FuturesCNOut). Stock and spot lists are
                // plain BindingList or BindingCollection instances with no market tag.
                GlobalValues.WeiTuoDataList = new TradeDataCollection<WeiTuoInfo>(TradeType.Futures);
                GlobalValues.WeiTuoDataListStrategy = new BindingList<WeiTuoInfo>();
                GlobalValues.WeiTuoDataListMarketMaker = new BindingList<WeiTuoInfo>();
                GlobalValues.WeiTuoDataList_chaodan = new BindingList<WeiTuoInfo>();
                GlobalValues.WeiTuoDataListFuturesCN = new TradeDataCollection<WeiTuoInfo>(TradeType.FuturesInner);
                GlobalValues.WeiTuoDataListStockCN = new BindingList<BaseLib.Bean.WeiTuoInfo>();
                GlobalValues.WeiTuoDataListSpot = new BindingCollection<BaseLib.Bean.WeiTuoInfo>();
                GlobalValues.WeiTuoDataListIne = new TradeDataCollection<WeiTuoInfo>(TradeType.FuturesCNOut);

                // Working (hanging) orders get one collection per market, in the same market split
                // as the order lists above.
                GlobalValues.GuaDanDataList = new TradeDataCollection<GuaDanInfo>(TradeType.Futures);
                GlobalValues.GuaDanDataListFuturesCN = new TradeDataCollection<GuaDanInfo>(TradeType.FuturesInner);
                GlobalValues.GuaDanDataListStockCN = new BindingList<BaseLib.Bean.GuaDanInfo>();
                GlobalValues.GuaDanDataListSpot = new BindingCollection<BaseLib.Bean.GuaDanInfo>();
                GlobalValues.GuaDanDataListIne = new TradeDataCollection<GuaDanInfo>(TradeType.FuturesCNOut);
                // Fill lists come in pairs, a per-fill detail list and an aggregated list, for
                // each futures market. Stock and spot keep only the detail list.
                GlobalValues.ChengJiaoDetailDataList = new TradeDataCollection<ChengJiaoDetailInfo>(TradeType.Futures);
                GlobalValues.ChengJiaoDataList = new TradeDataCollection<ChengJiaoInfo>(TradeType.Futures);
                GlobalValues.TiaoqiDetailDataList = new BindingCollection<BaseLib.Bean.ChengJiaoDetailInfo>();

                GlobalValues.ChengJiaoDetailDataListFuturesCN = new TradeDataCollection<ChengJiaoDetailInfo>(TradeType.FuturesInner);
                GlobalValues.ChengJiaoDataListFuturesCN = new TradeDataCollection<ChengJiaoInfo>(TradeType.FuturesInner);
                GlobalValues.ChengJiaoDetailDataListStockCN = new BindingCollection<BaseLib.Bean.ChengJiaoDetailInfo>();
                GlobalValues.ChengJiaoDetailDataListSpot = new BindingCollection<BaseLib.Bean.ChengJiaoDetailInfo>();

                GlobalValues.ChengJiaoDataListDetailIne = new TradeDataCollection<ChengJiaoDetailInfo>(TradeType.FuturesCNOut);
                GlobalValues.ChengJiaoDataListTotalIne = new TradeDataCollection<ChengJiaoInfo>(TradeType.FuturesCNOut);
                // ChiCangDataCNList and ChiCangDataListIne hold HoldInfoInner rows in typed
                // collections. The stock and spot hold lists use the HoldInfoDispStockHK display
                // type.
                GlobalValues.ChiCangDetailDataList = new BindingList<BaseLib.Bean.ChiCangDetailInfo>();
                GlobalValues.ChiCangDataList = new BindingList<BaseLib.ChiCangInfo>();
                GlobalValues.ChiCangDataCNList = new TradeDataCollection<HoldInfoInner>(TradeType.FuturesInner);
                GlobalValues.ChiCangDetailDataListStockCN = new BindingList<BaseLib.Bean.HoldInfoDispStockHK>();
                GlobalValues.ChiCangDetailDataListSpot = new BindingList<BaseLib.Bean.HoldInfoDispStockHK>();
                GlobalValues.ChiCangDataListIne = new TradeDataCollection<HoldInfoInner>(TradeType.FuturesCNOut);
                // Funds lists are split by market. Only ZiJinDataListFuturesCNInner uses
                // AccountInfoInner rows instead of ZiJinInfo.
                GlobalValues.ZiJinDataList = new BindingList<BaseLib.Bean.ZiJinInfo>();
                GlobalValues.ZiJinDataListFuturesCN = new BindingList<BaseLib.Bean.ZiJinInfo>();
                GlobalValues.ZiJinDataListFuturesCNInner = new BindingList<BaseLib.Bean.AccountInfoInner>();
                GlobalValues.ZiJinDataListStockHK = new BindingList<BaseLib.Bean.ZiJinInfo>();
                GlobalValues.ZiJinDataListStockCN = new BindingList<BaseLib.Bean.ZiJinInfo>();
                GlobalValues.ZiJinDataListStockAM = new BindingList<BaseLib.Bean.ZiJinInfo>();
                GlobalValues.ZiJinDataListSpot = new BindingList<BaseLib.Bean.ZiJinInfo>();
                GlobalValues.yingsunsetDataList = new BindingList<BaseLib.bean.YingSunSetInfo>();
                GlobalValues.conditionDataList = new BindingCollection<BaseLib.bean.ConditionOrderInfo>();
                GlobalValues.moneyApplyDataList = new BindingList<BaseLib.bean.MoneyApplyDisplayInfo>();
                GlobalValues.moneyApplyDataListStockHK = new BindingList<BaseLib.bean.MoneyApplyDisplayInfo>();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public bool isFirstLoginFlag = false;
        /// <summary>
        /// Prompts only when the HKEX futures config reports too many terminals and a positive fee
        /// is set, so a fee of 0 never prompts. On Yes, it sends an OverTeminal request that
        /// carries the user id, the HKEX rights type and the fee as text.
        /// </summary>
        public void FuturesMultiLoginMarketPrompt()
        {
            try
            {
                TradeConfigData tradeConfig = TradeConfigDataManager.FuturesInstance["HKEX"];
                if (tradeConfig.IsOverMaxTerminal && tradeConfig.OverMaxTerminalMoney > 0)
                {
                    // task.Start returns at once, so the caller (the login-success handler) goes
                    // on to reset the layout. The pool thread then waits inside main.Invoke until
                    // the modal dialog is closed.
                    Task task = new Task(() =>
                    {
                        main.Invoke(new Action(() =>
                        {                            
                            String warnMsg = GlobalFunctions.getTxtByKey("Msg_Content_100828");
                            // The resource text stores line breaks as the two characters backslash
                            // and n. These are split out and rejoined with CRLF, then
                            // string.Format fills any placeholder with the fee. For example,
                            // literal "A\nB {0}" with a fee of 100 becomes "A", CRLF, "B 100".
                            DialogResult result = MessageBox.Show(string.Format(string.Join("\r\n", warnMsg.Split(new[] { "\\n" }, StringSplitOptions.None)), tradeConfig.OverMaxTerminalMoney), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.YesNo);                                                        
                            // Any result other than Yes, including closing the box, only logs the
                            // choice and sends nothing.
                            if(result!= DialogResult.Yes)
                            {
                                GlobalFunctions.logOperation("【否】不准备开启此台设备同时查阅");
                                return;
                            }
                            GlobalFunctions.logOperation("【是】准备开启此台设备同时查阅");

                            NetInfo noc = new NetInfo();
                            noc.code = CommandCode.OverTeminal;
                            noc.clientNo = AccountManager.Futures.UserId;
                            LoginResponseInfo newLRI = new LoginResponseInfo();
                            newLRI.userId = AccountManager.Futures.UserId;
                            newLRI.FHKEXMarket = BaseLib.GlobalValues.HKEXFuturesRightType;
                            // Reads the fee again from the same HKEX config entry rather than from
                            // tradeConfig. It is sent as text inside the serialised login info
                            // that becomes infoT.
                            newLRI.HKEXOverMoney = BaseLib.TradeConfigDataManager.FuturesInstance["HKEX"].OverMaxTerminalMoney.ToString();
                            noc.infoT = newLRI.MyToString();
                            main.frontServerObj.sendData(noc, true, true);
                        }));
                    });
                    task.Start();
 
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Replays every stored login history NetInfo through the front-server logic, shows the
        /// multi-terminal prompt for futures accounts only, and then switches the layout to the
        /// logged-in form. An exception at any step skips the steps after it, including the layout
        /// reset.
        /// </summary>
        private void AccountManager_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                AccountDataInfo info = sender as AccountDataInfo;
                if (info == null)
                {
                    return;
                }

                foreach (NetInfo historyInfo in info.LoginHistoryList)
                {
                    main.frontserverLogic.do_ReceiveLoginHistoryListData(historyInfo);
                }

                if (info.TradeType == TradeType.Futures)
                {
                    FuturesMultiLoginMarketPrompt();
                }

                main.ResetLayout(true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Recalculates tradable volume only for the order's contract and for the opposite of its
        /// direction, as given by Direction.Reversal(). A full recalculation is avoided here.
        /// </summary>
        private void ZDOrderEvent_OnOrderingChanged(GuaDanInfo order)
        {
            try
            {
                // raised with null when a finished order was never working
                if (order == null)
                {
                    return;
                }
                //部分成交撤单时有一笔成交就需要重算下单量
                BaseLib.ZDTradeHandler.TradeHandlerManager.Futures.ReCalCanTradeVol(order.code, order.Direction.Reversal());
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// The tradeType argument is not consulted. A hold list or hold update from any market
        /// triggers a full recalculation on the Futures trade handler.
        /// </summary>
        private void GlobalEvents_OnHoldChanged(object sender, TradeType tradeType)
        {
            try
            {
                //收到持仓的时候只能以全部重算的方式重算下单量
                BaseLib.ZDTradeHandler.TradeHandlerManager.Futures.ReCalCanTradeVol();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reports a LoginFail connect state for the market that exited. The layout returns to its
        /// logged-out form only when no logged-in account remains. For example, if futures and
        /// stock are both logged in and futures exits, the count is 1 and the layout stays.
        /// </summary>
        private void AccountManager_OnLoginExit(object sender, EventArgs e)
        {
            try
            {
                AccountDataInfo info = sender as AccountDataInfo;

                if (info == null)
                {
                    return;
                }
                main.SendInfoToFrom(FormMain.INFO_MAIN_CONNECT_STATE, BaseLib.InfoType.LoginFail, info.TradeType);

                if (AccountManager.GetLoginAccountList().Count == 0)
                {
                    main.ResetLayout(false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Splits on the new state. Any state other than Login is handled on the UI thread: it
        /// refreshes profit/loss-condition rights for futures and reports the login state unless
        /// this is a reconnect. Login closes the login dialog, saves history, notifies the
        /// all-market form, and reports login and connect success.
        /// </summary>
        private void AccountManager_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
                AccountDataInfo info = sender as AccountDataInfo;
                if (info == null)
                {
                    return;
                }
                // The ConnectFail message is sent from the raising thread, not through Invoke.
                // LoginError also falls into the next branch, so it produces both messages.
                if (info.LoginState == AccountState.LoginError)
                {
                    //发送账户连接状态改变消息
                    main.SendInfoToFrom(FormMain.INFO_MAIN_CONNECT_STATE, BaseLib.InfoType.ConnectFail, info.TradeType);
                }

                // The early return keeps the success steps below from running for LoginError or
                // any other non-Login state.
                if (info.LoginState != AccountState.Login)
                {
                    main.Invoke(new Action(() =>
                    {
                        if (info.TradeType == TradeType.Futures)
                        {
                            main.SetYinSunConditionRight();
                        }

                        if (!info.IsReConnectLogin)
                        {
                            main.SendInfoToFrom(FormMain.INFO_MAIN_LOGIN_STATE, 1145, info);
                        }
                    }));
                    return;
                }

                //登录成功时  关闭登录
                main.Invoke(new Action(() =>
                {
                    //关闭已经登录的登录窗口
                    // Closed, not hidden: under Mono a dialog that is only hidden ends its modal
                    // loop without enabling the main window again.
                    if (GlobalValues.CurrentLoginingForm != null)
                    {
                        (GlobalValues.CurrentLoginingForm as Form)?.Close();
                    }

                    //保存登录账号到本地文件中
                    GlobalFunctions.addOrUpdateHistoryLoginInfo(info.DefaultLoginInfo);
                    // The account is first added or updated in the in-memory history and then
                    // written to the history file. The logged-user dictionary is then converted to
                    // lines and written to its own file as UTF-8.
                    BaseLib.Bean.HistoryLoginInfo.SaveHistoryLoginInfo();
                    GlobalFunctions.saveFileContent_UTF8(GlobalValues.LoginedUserFile, GlobalFunctions.changeDictionaryToListString(GlobalValues.LoginedUserConfig));
                    // Sends message 2026 to the all-market form through the default layout form's
                    // handler. This needs GlobalValues.DefaultLayoutForm to be set at this point.
                    BaseLib.GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FenneLio.FormAllMarket>(2026, null);                              
                    //发送账户连接状态改变消息
                    if (!info.IsReConnectLogin)
                    {
                        main.SendInfoToFrom(FormMain.INFO_MAIN_LOGIN_STATE, 1145, info);
                    }
                    // ConnectOk is sent on reconnects too, unlike the login-state message above,
                    // which reconnects skip.
                    main.SendInfoToFrom(FormMain.INFO_MAIN_CONNECT_STATE, BaseLib.InfoType.ConnectOk, info.TradeType);
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 账户异常操作
        /// </summary>
        public void doSystemFileNotFind()
        {
            // The same three steps run either way. They are marshalled onto the UI thread when
            // called from another thread and run directly otherwise. exitNoNoticeFlag is set
            // before Close, so it is already true when closing begins.
            try
            {
                if (main.InvokeRequired)
                {
                    main.Invoke(new Action(() =>
                      {
                          MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100706"));
                          GlobalValues.exitNoNoticeFlag = true;
                          main.Close();
                      }));
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100706"));
                    GlobalValues.exitNoNoticeFlag = true;
                    main.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 自动重连
        /// <summary>
        /// 线程不断判断该类是否加载完成。如果该所有行情资料，字段，合约都已经重新加载了，那么判断需要尝试连接的集合有多少个。
        /// 如果连接集合中有首次加载（HistoryServerObj 历史行情服务器  AllServer行情服务器， 前置服务器）
        /// 然后把该集合数据取出。
        /// </summary>

        public void doOnLoadServerReconnect()
        {
            // Blocks its thread and polls the reconnect list once a second for as long as
            // IsLoadingDataFlag stays true, so it must run on a background thread. Each pass calls
            // Connect on at most one server, because a connect sets removeFlag, which removes that
            // entry and ends the pass.
            while (GlobalValues.IsLoadingDataFlag)
            {
                try
                {
                    if (GlobalValues.needReconnectServerObjList.Count > 0)
                    {
                        // A fresh scan starts at index 0 on every pass. index is advanced as soon
                        // as an entry is read, which is why a null entry is removed at index - 1.
                        int index = 0;
                        bool removeFlag = false;
                        while (GlobalValues.needReconnectServerObjList.Count > index)
                        {
                            object obj = null;
                            // The list lock is held while the entry is examined and while Connect
                            // runs. Other code that locks this list waits until the connect
                            // attempt returns.
                            lock (GlobalValues.needReconnectServerObjList)
                            {
                                obj = GlobalValues.needReconnectServerObjList[index++];
                                if (obj == null)
                                {
                                    GlobalValues.needReconnectServerObjList.RemoveAt(index - 1); //数量减少 时间改变索引也需要变化
                                    // Removing a null entry ends the pass at once. Entries after
                                    // it are scanned on the next pass.
                                    break;
                                }
                                lock (obj)
                                {
                                    // All six server types follow the same rule. If both reconnect
                                    // flags are set, the entry waits until its step time has
                                    // elapsed and then connects unless exitFlag is set. If either
                                    // flag is clear, the entry is dropped. An object of any other
                                    // type stays in the list and is never connected.
                                    if (obj is MarketServerObj)
                                    {
                                        MarketServerObj inner = obj as MarketServerObj;
                                        // If the step time has elapsed but exitFlag is true,
                                        // removeFlag stays false, so the entry remains and is
                                        // checked again each second.
                                        if (inner.reconnectFlag && inner.needReconnectFlag)
                                        {
                                            //验证是否到时间重新连接服务器
                                            if (inner.isEndReconnectStepTime())
                                            {
                                                // 如果间隔时间已经到了再重新连接。
                                                if (inner.exitFlag == false)
                                                {

                                                    removeFlag = true;
                                                    // A full garbage collection is forced before every
                                                    // reconnect attempt, on the polling thread.
                                                    GC.Collect();
                                                    inner.Connect();
                                                }
                                            }
                                            else
                                            {
                                                //如果没有到达时间 不需要相应  继续扫描其他服务器 等下一个秒数
                                            }
                                        }
                                        else
                                        {
                                            // Dropping an entry here does not end the pass. The
                                            // next entry slides into the slot already passed and
                                            // is reached on the following pass.
                                            GlobalValues.needReconnectServerObjList.Remove(obj);
                                        }
                                    }
                                    else if (obj is FrontServerObj)
                                    {
                                        FrontServerObj inner = obj as FrontServerObj;
                                        if (inner.reconnectFlag && inner.needReconnectFlag)
                                        {
                                            //验证是否到时间重新连接服务器
                                            if (inner.isEndReconnectStepTime())
                                            {
                                                // 如果间隔时间已经到了再重新连接。
                                                if (inner.exitFlag == false)
                                                {
                                                    removeFlag = true;
                                                    GC.Collect();
                                                    inner.Connect();
                                                }
                                            }
                                            else
                                            {
                                                //如果没有到达时间 不需要相应  继续扫描其他服务器 等下一个秒数
                                            }
                                        }
                                        else
                                        {
                                            GlobalValues.needReconnectServerObjList.Remove(obj);
                                        }
                                    }
                                    else if (obj is HistoryServerObj)
                                    {
                                        HistoryServerObj inner = obj as HistoryServerObj;
                                        if (inner.reconnectFlag && inner.needReconnectFlag)
                                        {
                                            //验证是否到时间重新连接服务器
                                            if (inner.isEndReconnectStepTime())
                                            {
                                                // 如果间隔时间已经到了再重新连接。
                                                if (inner.exitFlag == false)
                                                {
                                                    removeFlag = true;
                                                    GC.Collect();
                                                    inner.Connect();
                                                }
                                            }
                                            else
                                            {
                                                //如果没有到达时间 不需要相应  继续扫描其他服务器 等下一个秒数
                                            }
                                        }
                                        else
                                        {
                                            GlobalValues.needReconnectServerObjList.Remove(obj);
                                        }
                                    }
                                    else if (obj is MsgServerObj)
                                    {
                                        MsgServerObj inner = obj as MsgServerObj;
                                        if (inner.reconnectFlag && inner.needReconnectFlag)
                                        {
                                            //验证是否到时间重新连接服务器
                                            if (inner.isEndReconnectStepTime())
                                            {
                                                // 如果间隔时间已经到了再重新连接。
                                                if (inner.exitFlag == false)
                                                {
                                                    removeFlag = true;
                                                    GC.Collect();
                                                    inner.Connect();
                                                }
                                            }
                                            else
                                            {
                                                //如果没有到达时间 不需要相应  继续扫描其他服务器 等下一个秒数
                                            }
                                        }
                                        else
                                        {
                                            GlobalValues.needReconnectServerObjList.Remove(obj);
                                        }
                                    }
                                    else if (obj is AllServerObj)
                                    {
                                        AllServerObj inner = obj as AllServerObj;
                                        if (inner.reconnectFlag && inner.needReconnectFlag)
                                        {
                                            //验证是否到时间重新连接服务器
                                            if (inner.isEndReconnectStepTime())
                                            {
                                                // 如果间隔时间已经到了再重新连接。
                                                if (inner.exitFlag == false)
                                                {
                                                    removeFlag = true;
                                                    GC.Collect();
                                                    inner.Connect();
                                                }
                                            }
                                            else
                                            {
                                                //如果没有到达时间 不需要相应  继续扫描其他服务器 等下一个秒数
                                            }
                                        }
                                        else
                                        {
                                            GlobalValues.needReconnectServerObjList.Remove(obj);
                                        }
                                    }
                                    else if (obj is StrategyServerObj)
                                    {
                                        StrategyServerObj inner = obj as StrategyServerObj;
                                        if (inner.reconnectFlag && inner.needReconnectFlag)
                                        {
                                            //验证是否到时间重新连接服务器
                                            if (inner.isEndReconnectStepTime())
                                            {
                                                // 如果间隔时间已经到了再重新连接。
                                                if (inner.exitFlag == false)
                                                {
                                                    removeFlag = true;
                                                    GC.Collect();
                                                    inner.Connect();
                                                }
                                            }
                                            else
                                            {
                                                //如果没有到达时间 不需要相应  继续扫描其他服务器 等下一个秒数
                                            }
                                        }
                                        else
                                        {
                                            GlobalValues.needReconnectServerObjList.Remove(obj);
                                        }
                                    }

                                    // Example: the list holds A (not due) and B (due). A is left
                                    // alone, B connects, and B is removed, which leaves only A for
                                    // the next second.
                                    if (removeFlag)
                                    {
                                        GlobalValues.needReconnectServerObjList.Remove(obj);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
                // The sleep also runs after a logged exception, so a failing entry is retried at
                // most once a second.
                Thread.Sleep(1000);// 每秒重试一次
            }
        }

        #endregion

        DateTime startTime = DateTime.Now;

        /// <summary>
        /// Works only while the maker window instance exists. It fills the profit columns of each
        /// filled future-and-stock row and sums them into a total row kept at index 0. An empty
        /// list gets no total row and nothing is computed.
        /// </summary>
        private void doCalMakerFilledFutureStock()
        {
            try
            {
                if (ValneNia.FormMakerMain.Instance == null)
                {
                    return;
                }
                // The total row is recognised by futureCode equal to baseChiCangTotal. It is
                // inserted through Invoke, on the UI thread, and only when row 0 is not already
                // that row. Because Invoke waits, the row exists before the loop starts at 1.
                if ((GlobalValues.listFilledFutureStock.Count > 0) && (GlobalValues.listFilledFutureStock[0].futureCode != GlobalConstants.baseChiCangTotal))
                {
                    main.Invoke(new Action(() =>
                    {
                        GlobalValues.listFilledFutureStock.Insert(0, new BaseLib.Bean.FilledDataFutureStock() { futureCode = GlobalConstants.baseChiCangTotal });
                    }));
                }
                for (int i = 1; i < GlobalValues.listFilledFutureStock.Count; i++)
                {
                    BaseLib.Bean.FilledDataFutureStock fdfs = GlobalValues.listFilledFutureStock[i];
                    StockInfo futureStockInfo = GlobalFunctions.getStockInfoFutures(fdfs.futureCode);

                    // The stock leg below reuses nowPriceFuture and priceFuture. decimal.TryParse
                    // writes 0 on failure, so an unparsable last price makes the nonzero check
                    // skip that leg.
                    decimal nowPriceFuture = 0, priceFuture = 0, fxRateFuture=0, fxRateStock = 0;
                    if (futureStockInfo != null)
                        decimal.TryParse(futureStockInfo.lastPrice, out nowPriceFuture);
                    bool isValidFuture = false, isValidStock = false;
                    if (futureStockInfo != null && nowPriceFuture != 0)
                    {                        
                        decimal.TryParse(fdfs.futureFilledPrice, out priceFuture);
                        decimal priceFactor = GlobalFunctions.getRealUnitValue(GlobalFunctions.getContractInfoFutures(fdfs.futureCode));
                        int factor_moneyDotLen = GlobalFunctions.getMoneyDotLength(futureStockInfo);
                        decimal priceFutureReal = GlobalFunctions.getRealPrice(futureStockInfo, priceFuture);
                        // Future profit is (real last price − real filled price) × filled volume ×
                        // contract unit value. If getRealPrice returns prices unchanged, filled
                        // 100, last 102, volume 3 and unit 50 give 2 × 3 × 50 = 300.
                        decimal gap = GlobalFunctions.getRealPrice(futureStockInfo, nowPriceFuture)-priceFutureReal;                        

                        fdfs.futureFuYing = (gap * fdfs.futureFilledVol.Decimal() * priceFactor).ToString();

                        // futureFuYing is written even when no funds record is found. Only a found
                        // record, which supplies the currency rate, marks the future leg valid.
                        ZiJinInfo zi = GlobalFunctions.getZiJinInfoByStockInfo(futureStockInfo);
                        if (zi != null)
                        {
                            fxRateFuture = zi.currencyRate;
                            isValidFuture = true;
                        }
                    }
                    StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(fdfs.stockCode);
                    if (stockInfo != null)
                    {
                        // The stock last price passes through getMarketHideData before parsing,
                        // and the stock average fill price is parsed from stockFilledPriceAvg.
                        decimal.TryParse(GlobalFunctions.getMarketHideData(stockInfo.lastPrice), out nowPriceFuture);
                        if (stockInfo != null && nowPriceFuture != 0)
                        {
                            decimal.TryParse(fdfs.stockFilledPriceAvg, out priceFuture);
                            ContractStockHK ci = GlobalFunctions.getContractInfoStockHK(fdfs.stockCode);
                            // The stock leg uses a factor of 1, so its profit is the price gap
                            // times the filled share count.
                            decimal priceFactor = 1;

                            int factor_moneyDotLen = GlobalFunctions.getMoneyDotLength(stockInfo);
                            decimal priceFutureReal = GlobalFunctions.getRealPrice(stockInfo, priceFuture);
                            decimal gap = GlobalFunctions.getRealPrice(stockInfo, nowPriceFuture) - priceFutureReal;
                            fdfs.stockFuYing = (gap * fdfs.stockFilledVol.Decimal() * priceFactor).ToString();

                            ZiJinInfo zi = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                            if (zi != null)
                            {
                                fxRateStock = zi.currencyRate;
                                isValidStock = true;
                            }
                        }

                        // Both valid flags are reset for each row. totalProfit is rewritten only
                        // when both legs have a price and a currency rate, otherwise it keeps its
                        // previous value. For example, (300 − 10) × 1 + (200 − 5) × 0.9 = 465.5,
                        // which is then formatted to moneyDotLen places.
                        if (isValidFuture && isValidStock)
                        {
                            fdfs.totalProfit = ((fdfs.futureFuYing.Decimal()-fdfs.futureFilledFee.Decimal()) * fxRateFuture + (fdfs.stockFuYing.Decimal()-fdfs.stockFilledFee.Decimal()) * fxRateStock).ToString();
                            fdfs.totalProfit = GlobalFunctions.getFormatMoney(fdfs.totalProfit, GlobalValues.moneyDotLen);
                        }                        
                    }
                }
                // A count above 1 means at least one detail row exists besides the total row.
                // GroupBy on a constant puts all non-total rows into a single group, so each Sum
                // yields the grand total of its column.
                if (GlobalValues.listFilledFutureStock.Count > 1)
                {
                    var sumData = GlobalValues.listFilledFutureStock.Where(x => x.futureCode != GlobalConstants.baseChiCangTotal).GroupBy(g => 1).Select(g => new
                    {
                        futureFilledFee = g.Sum((x) => x.futureFilledFee.Decimal()),
                        futureFuYing = g.Sum((x) => x.futureFuYing.Decimal()),
                        stockFilledFee = g.Sum((x) => x.stockFilledFee.Decimal()),
                        stockFuYing = g.Sum((x) => x.stockFuYing.Decimal()),
                        totalProfit = g.Sum((x) => x.totalProfit.Decimal())
                    }).FirstOrDefault();
                     // The sums are written into row 0, which is the total row ensured above. This
                     // runs on the calling thread, not through Invoke.
                     var dataStime = GlobalValues.listFilledFutureStock[0];
                     dataStime.futureFilledFee = sumData.futureFilledFee.ToString();
                     dataStime.futureFuYing = sumData.futureFuYing.ToString();
                     dataStime.stockFilledFee = sumData.stockFilledFee.ToString();
                     dataStime.stockFuYing = sumData.stockFuYing.ToString();
                     dataStime.totalProfit = sumData.totalProfit.ToString();
                }                
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Runs the futures, inner-futures and stock hold calculations in that order. They share
        /// one try, so an exception in one skips those after it.
        /// </summary>
        private void doCalHoldData()
        {            
            try
            {
                doCalHoldDataFuture();                
                doCalHoldDataFutureCN();
                doCalHoldDataStock();
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
    }
}
