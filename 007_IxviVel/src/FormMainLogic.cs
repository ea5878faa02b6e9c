/*
 * Keeps the main window in step with account logins and trading events, and sets up global data
 * lists and the server reconnect loop during loading. The constructor subscribes to static
 * account, order and position events. Those handlers use the public field main, so main has to be
 * assigned before any of those events fire. Most UI work is sent to main's thread with Invoke.
 * Dialogs are opened from a background task, so the thread that raised the event does not wait for
 * the user. Every public method and handler catches its own exceptions and passes them to
 * GlobalFunctions.logException.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using BaseLib.TelnoRio;
using BaseLib.TelnoRio.Communication;
using VelnoVik.util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IxviVel.Competition;
namespace IxviVel
{
    /// <summary>
    /// 降低FormMain代码量
    /// </summary>
    public partial class FormMainLogic
    {
        /// <summary>
        /// The form that every handler and helper here sends messages to and Invokes on; if it is
        /// still null when an event arrives, the resulting exception is only logged.
        /// </summary>
        public FormMain main;
        public bool settleInfoDisplayedFlag = false;

        public bool isFirstLoginFlag = false;


        private DateTime waitEndCancelTime = DateTime.MinValue;
        private bool marketFreshFlag = true;
        private TimeSpan marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);
        System.DateTime startTime = System.DateTime.Now;
        decimal tmpMarketMoney = 0.0M;
        decimal tmpFMortgageMoney = 0.0M;
        public VelnoVik.FormFuturesInnerSettleWin settleWin;
        /// <summary>
        /// Subscribes once to static events; nothing here unsubscribes, so each instance created
        /// adds another set of handlers to those static events.
        /// </summary>
        public FormMainLogic()
        {
            try
            {
                AccountManager.OnLoginStateChanged += AccountManager_OnLoginStateChanged;
                AccountManager.OnLoginSuccess += AccountManager_OnLoginSuccess;
                AccountManager.OnLoginExit += AccountManager_OnLoginExit;

                ZDOrderEvents.OnOrderChanged += ZDOrderEvents_OnOrderChanged;
                ZDHoldEvents.OnHoldListReceived += ZDHoldEvents_OnHoldListReceived;
                ZDHoldEvents.OnUpdateHoldRecord += ZDHoldEvents_OnUpdateHoldRecord;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reacts to any account's login-state change: reports a kick-out, rolls child-account
        /// states up into the linked parent account, then updates the UI for either the logged-in
        /// or the not-logged-in case.
        /// </summary>
        private void AccountManager_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
                var loginInfo = sender as AccountDataInfo;
                // The sender carries the account; any other sender type is ignored.
                if (loginInfo == null) return;
                if (loginInfo.LoginState == AccountState.被踢出)
                {
                    //被踢掉线的赶紧给tabItem收幅结尾显示被踢
                    main.SendInfoToFrom((int)EnumFromMessage.登入状态, InfoType.ConnectFail, loginInfo.TradeType);
                }

                // Only child accounts in multi-login mode affect the parent account's state; a
                // change on the parent account itself is skipped here so it does not feed back
                // into this rule.
                if (AccountManager.SHZD.LoginMode == LoginMode.Multi && loginInfo != AccountManager.SHZD)
                {
                    //一个账户都不在线时需要完全退出登录状态
                    lock (AccountManager.SHZDChildrenList)
                    {
                        int total = AccountManager.SHZDChildrenList.Count();
                        // The all-not-logged-in test comes first, so an empty child list (total 0,
                        // count 0) always takes the exit path. Example: three children all 未登陆
                        // exits the parent login; two 已登陆 and one 登入失败 gives 3 == 3 in the next
                        // test; one child still in any other state matches neither branch and
                        // leaves the parent unchanged.
                        if (AccountManager.SHZDChildrenList.Count(x => x.LoginState == AccountState.未登陆) == total)
                        {
                            BaseLib.FormOperationEvents.LoginEvents.OnExitLogin.Invoke(this, new ZDOperationEventArgs(TradeType.联动母账户));
                        }
                        else if (AccountManager.SHZDChildrenList.Count(x => x.IsLoggedIn || x.LoginState == AccountState.已退出 || x.LoginState == AccountState.登入失败) == total)
                        {
                            //全部子账户 已登陆、已退出、登录失败 后母账户置为已登陆
                            AccountManager.SHZD.LoginState = AccountState.已登陆;
                        }
                    }
                }

                // Any state other than 已登陆 gets only the UI notification below, and the method
                // returns before the logged-in steps run.
                if (loginInfo.LoginState != AccountState.已登陆)
                {
                    // Control.Invoke is synchronous, so the thread that raised the event waits
                    // until this block has run on the UI thread.
                    main.Invoke(new Action(() =>
                    {
                        if (loginInfo.TradeType == TradeType.期货)
                        {
                            main.SetYinSunConditionRight();
                        }

                        // Reconnect logins are not reported as a fresh login return, so the login
                        // screen is not refreshed again during an automatic reconnect.
                        if (!loginInfo.IsReConnectLogin)
                        {
                            main.SendInfoToFrom((int)EnumFromMessage.登入信息, (int)EnumFromMessage.登入返回, loginInfo);
                        }
                    }));
                    return;
                }
                // Logged-in path: close the login form, store the account in the recent-login
                // history and save it, tell the market list to open its local code tables, then
                // report the login result and a ConnectOk status.
                main.Invoke(new Action(new Action(() =>
                {
                    //刷新我的最近登录
                    if (GlobalValues.CurrentLoginingForm != null)
                    {
                        GlobalValues.CurrentLoginingForm.Hide();
                    }
                    GlobalFunctions.addOrUpdateHistoryLoginInfo(loginInfo.DefaultLoginInfo);
                    HistoryLoginInfo.SaveHistoryLoginInfo();
                    GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FenneLio.FormAllMarket>((int)EnumDefLayoutFormMessage.从属性账户码表界面打开本地码表和本地码表界面, null);
                    if (!loginInfo.IsReConnectLogin)
                    {
                        main.SendInfoToFrom((int)EnumFromMessage.登入信息, (int)EnumFromMessage.登入返回, loginInfo);
                    }
                    main.SendInfoToFrom((int)EnumFromMessage.登入状态, InfoType.ConnectOk, loginInfo.TradeType);
                })));
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Runs the one-off setup after a successful login: clears the account's remark, replays
        /// its login history to the front-server logic, shows prompts by trade type, and finally
        /// resets the layout to the logged-in form.
        /// </summary>
        private void AccountManager_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                var loginInfo = sender as AccountDataInfo;
                if (loginInfo == null) return;

                loginInfo.LoginAccountView.Remark = "";
                // Each stored history entry is passed on one at a time, in list order.
                foreach (var info in loginInfo.LoginHistoryList)
                {
                    main.frontserverLogic.do_ReceiveLoginHistoryListData(info);
                }

                // Futures accounts get the extra-terminal market prompt and the account-binding
                // dialog; HSCEI gets only the binding dialog; the linked parent account saves its
                // history and registers the user; other types go straight to the layout reset.
                if (loginInfo.TradeType == TradeType.期货)
                {
                    FuturesMultiLoginMarketPrompt();
                    ShowAccountBinding(loginInfo.TradeType);
                }
                else if (loginInfo.TradeType == TradeType.HSCEI)
                {
                    ShowAccountBinding(loginInfo.TradeType);
                }
                else if (loginInfo.TradeType == TradeType.联动母账户)
                {
                    GlobalFunctions.saveHistoryLoginInfo(loginInfo.TradeType);
                    addLoginUser(loginInfo.UserType.GetValue(), loginInfo.LoginAccountView.UserId, loginInfo.LoginAccountView.Password);
                }

                main.ResetLayout(true);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles logout of one account: marks its tab as LoginFail, resets the layout to the
        /// default only once no logged-in account remains, and unregisters the user.
        /// </summary>
        private void AccountManager_OnLoginExit(object sender, EventArgs e)
        {
            try
            {
                var loginInfo = sender as AccountDataInfo;
                if (loginInfo == null) return;
                main.SendInfoToFrom((int)EnumFromMessage.登入状态, InfoType.LoginFail, loginInfo.TradeType);
                // Example: with futures and HSCEI logged in, logging out futures leaves one
                // account, so the layout stays; logging out HSCEI afterwards leaves zero and
                // triggers the reset.
                if (AccountManager.GetLoginAccountList().Count == 0)
                {
                    //all logout ，so reset for_default_layoutform
                    main.ResetLayout(false);
                }
                delLoginUser(loginInfo.UserType.GetValue(),loginInfo.LoginAccountView.UserId, loginInfo.LoginAccountView.Password);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// For futures orders, recalculates the tradable volume of the order's code for the
        /// direction that Reversal() returns, not the order's own direction.
        /// </summary>
        private void ZDOrderEvents_OnOrderChanged(object sender, ZDOrderChangedEventArgs e)
        {
            try
            {
                //部分成交撤单时有一笔成交就需要重算下单量
                if (e.Order.TradeDataType == TradeType.期货)
                {
                    ZDTradeHandler.TradeHandlerManager.Futures.ReCalCanTradeVol(e.Order.code, e.Order.Direction.Reversal());
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// A full position list replaces all holdings at once, so tradable volume is recalculated
        /// for all futures codes instead of for one record.
        /// </summary>
        private void ZDHoldEvents_OnHoldListReceived(object sender, ZDOperationEventArgs e)
        {
            try
            {
                //收到持仓的时候只能以全部重算的方式重算下单量
                if (e.UserType == ZDUserType.期货用户)
                {
                    ZDTradeHandler.TradeHandlerManager.Futures.ReCalCanTradeVol();
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// A single updated position, e.Value, allows a recalculation limited to that record.
        /// </summary>
        private void ZDHoldEvents_OnUpdateHoldRecord(object sender, ZDOperationEventArgs<StockInfo> e)
        {
            try
            {
                //正常成交时可以按单笔成交重新计算下单量
                if (e.UserType == ZDUserType.期货用户)
                {
                    ZDTradeHandler.TradeHandlerManager.Futures.ReCalCanTradeVol(e.Value);
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 超出最大终端数时提示是否在本终端开启港交所行情
        /// </summary>
        public void FuturesMultiLoginMarketPrompt()
        {
            try
            {
                // Reads the HKEX entry of the futures config; the prompt appears only when the
                // terminal limit is exceeded and a positive fee applies.
                var hkexConfig = TradeConfigDataManager.FuturesInstance["HKEX"];
                if (hkexConfig.IsOverMaxTerminal && hkexConfig.OverMaxTerminalMoney > 0)
                {
                    // The task thread is the one that blocks in Invoke while the modal dialog is
                    // open, so the caller returns at once.
                    Task t = new Task(new Action(() =>
                    {
                        main.Invoke(new Action(() =>
                        {
                            // The localized text holds literal backslash-n pairs, which are split
                            // and joined with CRLF to get real line breaks; the result is then
                            // used as a format string with the fee in slot 0.
                            string val = string.Join("\r\n", GlobalFunctions.getTxtByKey("Msg_Content_100828", null).Split(new string[] { "\\n" }, StringSplitOptions.None));

                            // Anything other than Yes, including closing the dialog, is logged as
                            // a refusal and sends nothing.
                            if (MessageBox.Show(string.Format(val, hkexConfig.OverMaxTerminalMoney),
                                GlobalFunctions.getTxtByKey("Msg_Title_200000", null), MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                GlobalFunctions.logOperation("【否】不准备开启此台设备同时查阅");
                                return;
                            }
                            GlobalFunctions.logOperation("【是】准备开启此台设备同时查阅");

                            // Builds an over-terminal request for the futures user, carrying the
                            // HKEX market right and the fee. The login info is serialized into
                            // infoT with MyToString before it is sent through the front server.
                            var netInfo = new CommonClassLib.NetInfo();
                            netInfo.code = CommonClassLib.CommandCode.OverTeminal;//超终端
                            netInfo.clientNo = AccountManager.Futures.UserId;
                            var info = new CommonClassLib.LoginResponseInfo();
                            info.userId = AccountManager.Futures.UserId;
                            info.FHKEXMarket = GlobalValues.HKEXFuturesRightType;
                            // Reads the fee again from the config instead of using hkexConfig, so
                            // the value sent is the one current when the user confirms.
                            info.HKEXOverMoney = TradeConfigDataManager.FuturesInstance["HKEX"].OverMaxTerminalMoney.ToString();
                            netInfo.infoT = info.MyToString();
                            main.frontServerObj.SendData(netInfo, true, true, true);
                        }));
                    }));
                    t.Start();
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens the account-binding form for a trade type, but only when that type has login info
        /// and its ShowAccountBinding flag is set.
        /// </summary>
        public void ShowAccountBinding(TradeType type)
        {
            try
            {
                var loginInfo = AccountManager.GetLoginInfo(type);
                if (loginInfo == null || !loginInfo.ShowAccountBinding) return;

                // Started on a task and then Invoked, so the form opens on the UI thread after the
                // caller has finished; with no subscriber the null-conditional call does nothing.
                Task.Factory.StartNew(() =>
                {
                    main.Invoke(new Action(() =>
                    {
                        FormOperationEvents.OnOpenFormAccountBinding?.Invoke(this, new ZDOperationEventArgs(type));
                    }));
                });
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// Shows the missing-system-file message and closes the main window. exitNoNoticeFlag is
        /// set before Close so that flag is already set while the window closes. Both branches run
        /// the same steps; the first only moves them to the UI thread when called from elsewhere.
        /// </summary>
        public void doSystemFileNotFind()
        {
            try
            {

                if (main.InvokeRequired)
                {
                    main.Invoke((System.Action)delegate
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100706", null));
                        GlobalValues.exitNoNoticeFlag = true;
                        main.Close();
                    }
                    );
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100706", null));
                    GlobalValues.exitNoNoticeFlag = true;
                    main.Close();
                }

            }
            catch (System.Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Replaces every global data list with a new empty instance instead of clearing the
        /// existing ones. Anything that kept a reference to a previous list, such as an existing
        /// binding, keeps the old object. TradeDataCollection instances are tied to one trade type
        /// (futures, mainland futures or international crude), while the BindingList and
        /// BindingCollection instances carry no type.
        /// </summary>
        public void initGlobalDataList()
        {
            try
            {
                GlobalValues.IPOInfoList = new BindingList<IPOInfo>();
                GlobalValues.NewsNOWInfoList = new BindingList<NewsInfo>();
                GlobalValues.NewsRUMInfoList = new BindingList<NewsInfo>();
                GlobalValues.NewsTAInfoList = new BindingList<NewsInfo>();
                GlobalValues.NewsHKInfoList = new BindingList<NewsInfo>();
                GlobalValues.NewsRECInfoList = new BindingList<NewsInfo>();
                GlobalValues.NewsStockInfoList = new BindingList<NewsInfo>();

                GlobalValues.WeiTuoDataList = new TradeDataCollection<WeiTuoInfo>(TradeType.期货);
                GlobalValues.WeiTuoDataListStrategy = new BindingList<WeiTuoInfo>();
                GlobalValues.WeiTuoDataListMarketMaker = new BindingList<WeiTuoInfo>();
                GlobalValues.WeiTuoDataList_chaodan = new BindingList<WeiTuoInfo>();
                GlobalValues.WeiTuoDataListFuturesCN = new TradeDataCollection<WeiTuoInfo>(TradeType.大陆期货);
                GlobalValues.WeiTuoDataListStockCN = new BindingList<WeiTuoInfo>();
                GlobalValues.WeiTuoDataListSpot = new BindingCollection<WeiTuoInfo>();
                GlobalValues.WeiTuoDataListIne = new TradeDataCollection<WeiTuoInfo>(TradeType.国际版原油);

                GlobalValues.GuaDanDataList = new TradeDataCollection<GuaDanInfo>(TradeType.期货);
                GlobalValues.GuaDanDataListFuturesCN = new TradeDataCollection<GuaDanInfo>(TradeType.大陆期货);
                GlobalValues.GuaDanDataListStockCN = new BindingList<GuaDanInfo>();
                GlobalValues.GuaDanDataListSpot = new BindingCollection<GuaDanInfo>();
                GlobalValues.GuaDanDataListIne = new TradeDataCollection<GuaDanInfo>(TradeType.国际版原油);

                GlobalValues.ChengJiaoDetailDataList = new TradeDataCollection<ChengJiaoDetailInfo>(TradeType.期货);
                GlobalValues.ChengJiaoDataList = new TradeDataCollection<ChengJiaoInfo>(TradeType.期货);
                GlobalValues.TiaoqiDetailDataList = new BindingCollection<ChengJiaoDetailInfo>();
                GlobalValues.ChengJiaoDetailDataListFuturesCN = new TradeDataCollection<ChengJiaoDetailInfo>(TradeType.大陆期货);
                GlobalValues.ChengJiaoDataListFuturesCN = new TradeDataCollection<ChengJiaoInfo>(TradeType.大陆期货);
                GlobalValues.ChengJiaoDetailDataListStockCN = new BindingCollection<ChengJiaoDetailInfo>();
                GlobalValues.ChengJiaoDetailDataListSpot = new BindingCollection<ChengJiaoDetailInfo>();
                GlobalValues.ChengJiaoDataListDetailIne = new TradeDataCollection<ChengJiaoDetailInfo>(TradeType.国际版原油);
                GlobalValues.ChengJiaoDataListTotalIne = new TradeDataCollection<ChengJiaoInfo>(TradeType.国际版原油);

                GlobalValues.ChiCangDetailDataList = new BindingList<ChiCangDetailInfo>();
                GlobalValues.ChiCangDataList = new BindingList<ChiCangInfo>();
                GlobalValues.ChiCangDataCNList = new TradeDataCollection<HoldInfoInner>(TradeType.大陆期货);
                GlobalValues.ChiCangDetailDataListStockCN = new BindingList<HoldInfoDispStockHK>();
                GlobalValues.ChiCangDetailDataListSpot = new BindingList<HoldInfoDispStockHK>();
                GlobalValues.ChiCangDataListIne = new TradeDataCollection<HoldInfoInner>(TradeType.国际版原油);

                GlobalValues.ZiJinDataList = new BindingList<ZiJinInfo>();
                GlobalValues.ZiJinDataListFuturesCN = new BindingList<ZiJinInfo>();
                GlobalValues.ZiJinDataListFuturesCNInner = new BindingList<AccountInfoInner>();
                GlobalValues.ZiJinDataListStockHK = new BindingList<ZiJinInfo>();
                GlobalValues.ZiJinDataListStockCN = new BindingList<ZiJinInfo>();
                GlobalValues.ZiJinDataListStockAM = new BindingList<ZiJinInfo>();
                GlobalValues.ZiJinDataListSpot = new BindingList<ZiJinInfo>();

                GlobalValues.yingsunsetDataList = new BindingList<YingSunSetInfo>();
                GlobalValues.conditionDataList = new BindingCollection<ConditionOrderInfo>();
                GlobalValues.moneyApplyDataList = new BindingList<MoneyApplyDisplayInfo>();
                GlobalValues.moneyApplyDataListStockHK = new BindingList<MoneyApplyDisplayInfo>();
            }
            catch (System.Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// Reconnect loop run while data is loading: every second it scans the pending list,
        /// reconnects at most one server object per pass, and stops once IsLoadingDataFlag turns
        /// false.
        /// </summary>
        public void doOnLoadServerReconnect()
        {
            while (GlobalValues.IsLoadingDataFlag)
            {
                try
                {
                    if (GlobalValues.needReconnectServerObjList.Count > 0)
                    {
                        // idx advances before the entry is examined, so after a removal at idx - 1
                        // the element that moves into that slot is reached on a later pass.
                        int idx = 0;
                        bool canSleep = false;
                        while (GlobalValues.needReconnectServerObjList.Count > idx)
                        {
                            object serverObj = null;
                            // The list lock is taken first and the object lock inside it, so each
                            // check and removal sees a stable list and stable object flags.
                            lock (GlobalValues.needReconnectServerObjList)
                            {
                                serverObj = GlobalValues.needReconnectServerObjList[idx++];
                                // A null entry is removed and the scan ends for this pass; the
                                // next pass starts again at index 0.
                                if (serverObj == null)
                                {
                                    GlobalValues.needReconnectServerObjList.RemoveAt(idx - 1);
                                    break;
                                }
                                lock (serverObj)
                                {
                                    // The same rule is repeated for each of the six server types.
                                    // While both reconnectFlag and needReconnectFlag are set, the
                                    // object stays in the list until its step time has elapsed and
                                    // it is not exiting; then it connects. If either flag is
                                    // clear, the object is removed without connecting. An object
                                    // of any other type is left in the list untouched.
                                    if (serverObj is MarketServerObj)
                                    {
                                        MarketServerObj obj = serverObj as MarketServerObj;
                                        if (obj.reconnectFlag && obj.needReconnectFlag)
                                        {
                                            // Until the step time is up, the object stays queued
                                            // and the scan moves on to the next entry.
                                            if (obj.isEndReconnectStepTime())
                                            {
                                                // An exiting object with both flags set is neither
                                                // connected nor removed, so it stays queued and is
                                                // checked again on each pass.
                                                if (!obj.exitFlag)
                                                {
                                                    // canSleep marks that a Connect was attempted; it
                                                    // triggers the removal and the end of the scan
                                                    // below.
                                                    canSleep = true;
                                                    GC.Collect();
                                                    obj.Connect();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            GlobalValues.needReconnectServerObjList.Remove(serverObj);
                                        }
                                    }
                                    else if (serverObj is FrontServerObj)
                                    {
                                        FrontServerObj obj = serverObj as FrontServerObj;
                                        if (obj.reconnectFlag && obj.needReconnectFlag)
                                        {
                                            if (obj.isEndReconnectStepTime())
                                            {
                                                if (!obj.exitFlag)
                                                {
                                                    canSleep = true;
                                                    GC.Collect();
                                                    obj.Connect();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            GlobalValues.needReconnectServerObjList.Remove(serverObj);
                                        }
                                    }
                                    else if (serverObj is HistoryServerObj)
                                    {
                                        HistoryServerObj obj = serverObj as HistoryServerObj;
                                        if (obj.reconnectFlag && obj.needReconnectFlag)
                                        {
                                            if (obj.isEndReconnectStepTime())
                                            {
                                                if (!obj.exitFlag)
                                                {
                                                    canSleep = true;
                                                    GC.Collect();
                                                    obj.Connect();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            GlobalValues.needReconnectServerObjList.Remove(serverObj);
                                        }
                                    }
                                    else if (serverObj is MsgServerObj)
                                    {
                                        MsgServerObj obj = serverObj as MsgServerObj;
                                        if (obj.reconnectFlag && obj.needReconnectFlag)
                                        {
                                            if (obj.isEndReconnectStepTime())
                                            {
                                                if (!obj.exitFlag)
                                                {
                                                    canSleep = true;
                                                    GC.Collect();
                                                    obj.Connect();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            GlobalValues.needReconnectServerObjList.Remove(serverObj);
                                        }
                                    }
                                    else if (serverObj is AllServerObj)
                                    {
                                        AllServerObj obj = serverObj as AllServerObj;
                                        if (obj.reconnectFlag && obj.needReconnectFlag)
                                        {
                                            if (obj.isEndReconnectStepTime())
                                            {
                                                if (!obj.exitFlag)
                                                {
                                                    canSleep = true;
                                                    GC.Collect();
                                                    obj.Connect();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            GlobalValues.needReconnectServerObjList.Remove(serverObj);
                                        }
                                    }
                                    else if (serverObj is StrategyServerObj)
                                    {
                                        StrategyServerObj obj = serverObj as StrategyServerObj;
                                        if (obj.reconnectFlag && obj.needReconnectFlag)
                                        {
                                            if (obj.isEndReconnectStepTime())
                                            {
                                                if (!obj.exitFlag)
                                                {
                                                    canSleep = true;
                                                    GC.Collect();
                                                    obj.Connect();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            GlobalValues.needReconnectServerObjList.Remove(serverObj);
                                        }
                                    }
                                    // After one Connect the object leaves the list and the scan
                                    // stops, so reconnects are spaced by the one-second sleep.
                                    // Example: with [A ready, B ready], A connects on this pass
                                    // and B on the next, one second later.
                                    if (canSleep)
                                    {
                                        GlobalValues.needReconnectServerObjList.Remove(serverObj);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
                // The sleep runs even when the list is empty or an exception was logged, which
                // limits the loop to one pass per second.
                System.Threading.Thread.Sleep(1000);
            }
        }
    }
}
