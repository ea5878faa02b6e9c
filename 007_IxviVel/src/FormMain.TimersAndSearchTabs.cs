/*
 * Runs the main window's timed housekeeping and maps market and trade forms to query-window tabs.
 * timerMain_Tick acts on every fifth tick. It re-enables market sync, nudges open query windows to
 * refresh, and checks startTime against a configured hour to decide whether the trade day has
 * rolled over. On a rollover it advances the trade days and starts a background task that requests
 * settlement prices and reloads charts and strategy data, with isOnRestarting held true until that
 * task ends. timer_Tick runs once after the layout switch: it sets the global loading flags, hooks
 * up list forms, picks the default page, starts three background refresh tasks and then stops its
 * own timer. ServerManager_OnServerSwitch reconnects one server by type, and the remaining methods
 * turn a form key or a StockInfo into a query tab id (-1 for no match) or a registered form, and
 * send the chosen tab to each open query window.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using BaseLib.DraraVio;
using SystemLogin;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using FenneLio;
using System.Threading;
using System.Threading.Tasks;
using VelnoVik;
using VelnoVik.search;

namespace IxviVel
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// 重启开始标记
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerMain_Tick(object sender, EventArgs e)
        {
            // Any exception in the pass is logged by the catch at the end, and the timer keeps
            // ticking, so the next fifth tick tries the whole body again.
            try
            {
                tmrCnt++;
                // The body runs only on every fifth tick: tmrCnt counts 1 to 4 and returns, and on
                // the fifth tick it resets to 0 and falls through.
                if (tmrCnt <= 4) {
                    return;
                }
                else {
                    // The counter is reset before any of the work below, so an exception later in
                    // this pass does not change the spacing of the next run.
                    tmrCnt = 0;
                }

                //过5秒后 需要同步行情信息的开关为true
                if (GlobalValues.needSynMarketInfo == false
                    && DateTime.Now.Subtract(GlobalValues.SynMarketInfoBeginTime).TotalSeconds > 5)
                {
                    // The elapsed time is only checked on every fifth tick, so the flag flips at
                    // the first check after 5 seconds have passed, and the real delay can exceed 5
                    // seconds by up to the gap between checks. Once the flag is true, this block
                    // leaves it alone.
                    GlobalValues.needSynMarketInfo = true;
                }
                //查找窗口刷新
                if (GlobalValues.SearchFormIsFreshing &&
                    DateTime.Compare(DateTime.Now,GlobalValues.SearchFormClickFreshDt.AddSeconds(3)) >=0) {
                    // Both conditions are needed. The flag alone does not fire a refresh, and the
                    // time test waits until at least 3 seconds after SearchFormClickFreshDt: a
                    // click stamped 10:00:00 refreshes on the first check at or after 10:00:03.
                    // Nothing in this method clears SearchFormIsFreshing, so the message goes out
                    // again on each fifth tick while the flag stays set.
                    InfoData info1179 = new InfoData();
                    // One InfoData instance carries subForm_freshPositionWin to every open query
                    // window below.
                    info1179.InfoType = InfoTypeCodes.subForm_freshPositionWin;
                    // Each window is checked with FormIsExist before it is fetched, so closed
                    // query windows are skipped and the others still receive the message.
                    if (GlobalFunctions.FormIsExist(ActionCodeInfo.search_SearchAccount)) {
                        GlobalFunctions.getFormByFormKey(ActionCodeInfo.search_SearchAccount).SendInfoToFrom(info1179);
                    }
                    if (GlobalFunctions.FormIsExist(ActionCodeInfo.search_SearchFill))
                    {
                        GlobalFunctions.getFormByFormKey(ActionCodeInfo.search_SearchFill).SendInfoToFrom(info1179);
                    }
                    if (GlobalFunctions.FormIsExist(ActionCodeInfo.search_SearchHold)) {
                        GlobalFunctions.getFormByFormKey(ActionCodeInfo.search_SearchHold).SendInfoToFrom(info1179);
                    }
                    if (GlobalFunctions.FormIsExist(ActionCodeInfo.search_SearchOrder))
                    {
                        GlobalFunctions.getFormByFormKey(ActionCodeInfo.search_SearchOrder).SendInfoToFrom(info1179);
                    }
                    if (GlobalFunctions.FormIsExist(ActionCodeInfo.search_SearchOrderAll))
                    {
                        GlobalFunctions.getFormByFormKey(ActionCodeInfo.search_SearchOrderAll).SendInfoToFrom(info1179);
                    }
                }
                
                // Placed after the search refresh so search windows still refresh during a
                // rollover, while a second rollover and the grid refresh below are held off until
                // the background task clears isOnRestarting.
                if (isOnRestarting)
                {
                    return;
                }

                // Now is read once, so the date strings and the hour below all come from the same
                // instant. Separate reads could straddle midnight or an hour boundary and mix two
                // days.
                DateTime curDateTime = DateTime.Now;

                // needReset stays false unless one branch below sets it. It is set when a start
                // before the reset hour today is followed by a check after that hour, when a start
                // before the reset hour happened on any earlier day, or when a start at or after
                // the reset hour is followed by a check past that hour on the next day, or by any
                // check two or more days later.
                bool needReset = false;
                // The value is looked up again on each check rather than kept in a field.
                string nrH = GlobalFunctions.getIniValueFromDic("TradeFlag",
                    "Common_RestartHour",
                    GlobalValues.SystemSetConfig
                    );
                int needResetHour = 6;
                // int.TryParse writes 0 to the out value when parsing fails, so the default of 6
                // has to be written again below. Without that line an empty or non-numeric setting
                // would make the restart hour 0. A value that parses is used as it stands, with no
                // range check.
                if (!int.TryParse(nrH, out needResetHour))
                {
                    needResetHour = 6;
                }
                // Calendar days are compared as yyyy-MM-dd text, so the time of day plays no part
                // in the same-day test. With the reset hour at 6: started 05:30 today, a reset
                // fires once the hour reaches 7; started 07:00 today, no reset until tomorrow.
                if (startTime.ToString("yyyy-MM-dd") == curDateTime.ToString("yyyy-MM-dd"))
                {
                    //是同一天
                    if (startTime.Hour < needResetHour && curDateTime.Hour > needResetHour)
                    {
                        needReset = true;
                    }
                }
                else
                {
                    //不是同一天
                    if (startTime.Hour < needResetHour)
                    {
                        // Started before the reset hour on an earlier day means the settlement
                        // point has already passed, so the rollover fires on the first check of
                        // any later day.
                        needReset = true;
                    }
                    else
                    {
                        // Started after the reset hour yesterday: the rollover waits until the
                        // hour today is above the reset hour. For example, started 20:00 with the
                        // reset hour at 6, it fires from 07:00 today.
                        if (startTime.AddDays(1).ToString("yyyy-MM-dd") == curDateTime.ToString("yyyy-MM-dd"))
                        {
                            //到了结算点了
                            if (curDateTime.Hour > needResetHour)
                            {
                                needReset = true;
                            }
                        }
                        else
                        {
                            //不是同一天 且不是第二天，说明隔了2天以上
                            needReset = true;
                        }
                    }
                }

                // This first log line records the trade day and startTime as they were, so it has
                // to come before both are changed below.
                if (needReset)
                {
                    GlobalFunctions.logOperation(
                        "》》》结算重启前交易日：" + GlobalValues.tradeDay.ToLongDateString()
                        + ";系统启动时间：" + startTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    //停止全部刷新
                    isOnRestarting = true;

                    //修改系统内部交易日
                    GlobalValues.tradeDay = GlobalValues.tradeDay.AddDays(1);
                    // Every trade day moves forward exactly one calendar day, whatever the
                    // weekday, and the three stay in step with each other.
                    GlobalValues.tradeDayStockHK = GlobalValues.tradeDayStockHK.AddDays(1);
                    GlobalValues.tradeDayStockAM = GlobalValues.tradeDayStockAM.AddDays(1);
                    // Moving startTime to now is what stops the same rollover from firing again on
                    // the next fifth tick, because the checks above all measure from startTime.
                    startTime = DateTime.Now;

                    // Logged after the update, so the pair of log lines shows the old and the new
                    // trade day together.
                    GlobalFunctions.logOperation(
                        "》》》结算重启后交易日：" + GlobalValues.tradeDay.ToLongDateString()
                        + ";重置后启动时间：" + startTime.ToString("yyyy-MM-dd HH:mm:ss"));

                    //请求结算价
                    marketServerFuturesObj.SettlePriceLoadedFlag = false;
                    // Runs off the UI thread so the pauses do not freeze the window. The 10 second
                    // waits let the feed settle before the settlement price request, and they
                    // space out the chart reloads so the history server gets one request at a
                    // time.
                    Task newTask = new Task(() =>
                    {
                      // The finally clears isOnRestarting whatever happens in the task. Without
                      // it, a thrown exception would leave the flag set, and every later tick
                      // would return before the rollover check and the grid refresh. There is no
                      // catch here, and the tick's own catch does not cover code running in this
                      // task, so an exception skips the remaining steps.
                      try
                      {
                        // The settlement price is requested only when the futures market
                        // connection reports itself connected. Otherwise the first 10 second pause
                        // is skipped as well, and no request follows the SettlePriceLoadedFlag
                        // reset above.
                        if (marketServerFuturesObj.connectedFlag) {
                            Thread.Sleep(10000);
                            GlobalFunctions.logOperation("》》》结算重启后请求结算价");
                            marketServerFuturesObj.requestSettlePrice(false);
                        }
                        // This pause runs whether or not the request was made. For example, when
                        // connected and with two chart windows open, the task takes about 10 + 10
                        // + 2 × 10 = 40 seconds plus the UI work, and isOnRestarting stays true
                        // for all of it.
                        Thread.Sleep(10000);

                        //刷新技术图
                        foreach (KeyValuePair<int, FormInterface> itemDic in GlobalValues.NeedMarketFormList) {
                            // Only the three chart form keys are reloaded, and other forms in
                            // NeedMarketFormList are passed over. GetFromKey is called up to three
                            // times per entry.
                            if (itemDic.Value.GetFromKey() == ActionCodeInfo.market_ZDChart
                                || itemDic.Value.GetFromKey() == ActionCodeInfo.market_TimeChart
                                || itemDic.Value.GetFromKey() == ActionCodeInfo.market_Chart) {
                                GlobalFunctions.logOperation("》》》结算重启后刷新技术图数据");
                                // Each chart gets its own InfoData instance, unlike the single
                                // message shared by the query windows above.
                                InfoData info = new InfoData();
                                info.InfoType = InfoTypeCodes.subForm_freshAll;
                                itemDic.Value.SendInfoToFrom(info);
                                // The wait follows every reload, including the last one, so the
                                // loop holds the task for 10 seconds per chart.
                                Thread.Sleep(10000);
                            }
                        }
                        // The strategy reload depends on a form being registered under key 1049.
                        // The value of the as cast below is used directly, so that form has to be
                        // a FormStrategy.
                        if (GlobalFunctions.FormIsExist(1049)) {
                            // FormStrategy and its data lists are touched on the UI thread through
                            // Invoke, because this code runs inside a background task.
                            this.Invoke(new Action(() => {
                                // The three list loads run before BindData so the form binds the
                                // freshly loaded lists. Invoke waits for the UI thread to finish
                                // this block, so isOnRestarting is cleared only after the binding
                                // is done.
                                GlobalFunctions.loadSelfDefineStrategyOrdersDataList(true);
                                GlobalFunctions.LoadWeituoDataListStrategy();
                                GlobalFunctions.LoadWeituoDataListStrategyShow();
                                (GlobalFunctions.getFormByFormKey(1049) as FormStrategy).BindData();
                            }));
                        }
                      }
                      finally
                      {
                        isOnRestarting = false;
                      }
                    });
                    // Start queues the task on the default scheduler and returns at once. This
                    // same pass still goes on to the grid refresh below, because isOnRestarting
                    // was tested before it was set.
                    newTask.Start();
                }

                #region 主页面表格/资金栏 刷新
                
                // Runs on each fifth tick outside a rollover, and also once on the pass that
                // starts a rollover.
                BaseLib.Menu.ZDMarketBar.RefreshValue();
                ZDMarketGridView changeWidObj;
                // Drains everything queued since the last pass. Null entries are skipped rather
                // than ending the loop.
                while (GlobalValues.NeedAutoChangeColWidQueen.TryDequeue(out changeWidObj))
                {
                    // Each dequeue recomputes one grid's column widths, so a grid queued twice is
                    // processed twice. The loop ends as soon as the queue is empty.
                    changeWidObj?.ChangeGridViewColumnWidth();
                }
                #endregion

            }
            catch (Exception ep) {
                // The exception is logged and swallowed here, so a failure in one pass does not
                // stop the timer.
                GlobalFunctions.logException(ep);
            }            
        }

        #region 切换版面
        // 切换版面 开始 处理消息
        private void timer_Tick(object sender, EventArgs e)
        {
            // On success, the timer is stopped and disposed at the end, so this handler runs once.
            // On any exception, the catch stops the timer without disposing it, and the steps
            // after the failure are never run, including the background tasks.
            try
            {
                // 切换一次服务器
                ServerManager.SwitchOptimalServer();
                
                // These flags are set before any form is touched, because the event hookups and
                // the synchronisation below depend on data loading being allowed.
                GlobalValues.exitNeedSaveDataFlag = true;
                GlobalValues.IsLoadingDataFlag = false;
                GlobalValues.linkageFlag = true;
                //可以加载窗口数据
                GlobalValues.canInitFormDataFlag = true;
                //初始化比较快的界面直接订阅事件等价格变化自动改变
                if (GlobalFunctions.FormIsExist(ActionCodeInfo.market_StockHAList))
                {
                    (GlobalFunctions.getFormByFormKey(ActionCodeInfo.market_StockHAList) as FormStockHAList).addFormControlEvent();
                }
                // Each list form is hooked up only when it is registered. The cast result is used
                // without a null check, so each key has to map to the form type it is cast to.
                if (GlobalFunctions.FormIsExist(ActionCodeInfo.market_FuturesCNList))
                {
                    (GlobalFunctions.getFormByFormKey(ActionCodeInfo.market_FuturesCNList) as FormFuturesCNList).addFormControlEvent();
                }
                if (GlobalFunctions.FormIsExist(ActionCodeInfo.market_FuturesList))
                {
                    (GlobalFunctions.getFormByFormKey(ActionCodeInfo.market_FuturesList) as FormFuturesList).addFormControlEvent();
                }
                if (GlobalFunctions.FormIsExist(ActionCodeInfo.market_MarketSelfList))
                {
                    (GlobalFunctions.getFormByFormKey(ActionCodeInfo.market_MarketSelfList) as FormMarketSelfList).addFormControlEvent();
                }

                //切换初始莫认板面
                //板面定版后，listform初始化后这里默认触发选中1次
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    // CanUseStockHKAMFlag wins when both flags are set, and with neither set no
                    // list window is activated here. activeWindow2 runs before SynchroForm, so the
                    // list is activated before it synchronises.
                    FormInterface fiInter = GlobalFunctions.getFormByFormKey(ActionCodeInfo.market_StockHAList);
                    if (fiInter != null)
                    {
                        activeWindow2(fiInter as FormStockHAList, false);
                        (fiInter as FormStockHAList).SynchroForm();
                    }
                }
                else if (GlobalValues.CanUseFuturesOutFlag)
                {
                    FormInterface fiInter = GlobalFunctions.getFormByFormKey(ActionCodeInfo.market_FuturesList);
                    if (fiInter != null)
                    {
                        activeWindow2(fiInter as FormFuturesList, false);
                        (fiInter as FormFuturesList).SynchroForm();
                    }
                }
                // The spot gold list key is sent twice: once through this form's own
                // SendInfoToFrom, aimed at the combined market form, and once through the default
                // layout's handler, typed to FormAllMarket. Both sends carry null data.
                SendInfoToFrom(ActionCodeInfo.market_MarketAll
                , ActionCodeInfo.market_spotGoldList, null);
                GlobalValues.DefaultLayoutForm.handler.SendInfoToFrom<FormAllMarket>(
                    ActionCodeInfo.market_spotGoldList, null);

                //加载窗口后窗口比例保持和之前一致
                if (otherOrderDockPane != null)
                {
                    // Each proportion is read after the forms are loaded and the default list is
                    // activated. A pane that is null keeps its previous percent value.
                    otherOrderDockPanePercent = otherOrderDockPane.NestedDockingStatus.Proportion;
                }
                if (tradeDockPane != null)
                {
                    tradeDockPanePercent = tradeDockPane.NestedDockingStatus.Proportion;
                }
                if (marketDockPane != null)
                {
                    marketDockPanePercent = marketDockPane.NestedDockingStatus.Proportion;
                }
                if (searchDockPane != null)
                {
                    searchDockPanePercent = searchDockPane.NestedDockingStatus.Proportion;
                }
                if (newsDockPane != null)
                {
                    newsDockPanePercent = newsDockPane.NestedDockingStatus.Proportion;
                }

                //保存系统配置文件里保留的默认版面
                string DefaultFormShow = GlobalFunctions.getIniValueFromDic("DefaultLayOut",
                    "IOCType", GlobalValues.SelfSystemSetConfig);
                //默认进自选行情
                if (string.IsNullOrEmpty(DefaultFormShow))
                {
                    // Both branches assign "1", so the IOCType value read above never changes the
                    // outcome. Only InitialFormWithOutConfig changes it, to "3", whatever the
                    // setting was.
                    DefaultFormShow = "1";
                }
                else
                {
                    DefaultFormShow = "1";
                }
                //没有自选项的话，默认进入期货行情
                if (GlobalValues.InitialFormWithOutConfig) {
                    DefaultFormShow = "3";
                }

                // Only "1" leads to the self-select market menu click. With "3", no menu click is
                // made in this method.
                if (GlobalFunctions.PaseInt(DefaultFormShow) == 1)
                {
                    doLeftMainMenuClick(ActionCodeInfo.hangqing_SelfMarket);
                }
                // Logged before the refresh tasks start, so this log line marks the end of the
                // layout switch rather than the end of the handler.
                GlobalFunctions.logOperation(">>>切换版面结束！");

                // The refresh loops start only after the layout switch is done and
                // canInitFormDataFlag is true, so they never feed forms that are still building.
                Task newTask = new Task(() => {
                    // None of the three tasks is awaited, and they run in no guaranteed order
                    // relative to each other. An exception inside one of them does not reach this
                    // handler's catch.
                    mainLogicObj.TaskFreshMarket_Start();
                });
                newTask.Start();

                Task newTaskS = new Task(() => {
                    mainLogicObj.TaskFreshMarketStrategy_Start();
                });
                newTaskS.Start();
                
                Task newTaskWin = new Task(() => {
                    mainLogicObj.doMainWinTask();
                });
                newTaskWin.Start();
                
                // Runs after the tasks are started. The timer is stopped and disposed only after
                // this call returns, so an exception from it goes to the catch, which stops the
                // timer without disposing it.
                ShowNoticeInfoWhenStart();

                //主动释放定时器
                (sender as System.Windows.Forms.Timer).Stop();
                (sender as System.Windows.Forms.Timer).Dispose();
                

            }
            catch (Exception ep) {
                // Stopping the timer here keeps a failed layout switch from running again on the
                // next tick, while the tasks it did not reach stay unstarted.
                GlobalFunctions.logException(ep);
                (sender as System.Windows.Forms.Timer).Stop();
            }
        }

        /// <summary>
        /// Reconnects one server of the given type. The handler only catches and logs, so if a
        /// connect call throws, control jumps to the catch and the warning flag for that type is
        /// left false.
        /// </summary>
        private void ServerManager_OnServerSwitch(ServerType type, ServerInfo server) {
            try
            {
                // A null server is logged through LogException and ends the handler with no
                // connection attempt.
                if (server == null)
                {
                    GlobalFunctions.LogException($"切换最优服务器 未找到服务器配置 ServerType={type}");
                    return;
                }
                GlobalFunctions.logOperation($"切换最优服务器 开始切换服务器 ServerType={type} IP={server.IP} Port={server.Port}");
                // Connection warnings for this server type are suppressed while the reconnect runs
                // and switched back on afterwards. A null server returns earlier and leaves the
                // flag untouched.
                ServerManager.GetServerManagerConfig(type).IsNeedWarning = false;
                // A type with no branch below still has its warning flag switched off and on
                // again, but no connection is made.
                if (type == ServerType.ServerTrade)
                {
                    // The trade, simulation, stock market and futures market connections take the
                    // IP and port, and only the stock and futures market calls pass true as a
                    // third argument. The remaining types take the whole ServerInfo.
                    mainLogicObj.ConnectFrontServer(server.IP, server.Port);
                }
                else if (type == ServerType.ServerTradeSimulation)
                {
                    mainLogicObj.ConnectFrontServerSimulation(server.IP, server.Port);
                }
                else if (type == ServerType.ServerMarketStock)
                {
                    mainLogicObj.ConnectMarketServerStock(server.IP, server.Port, true);
                }
                else if (type == ServerType.ServerMarketFutures)
                {
                    mainLogicObj.ConnectMarketServerFutures(server.IP, server.Port, true);
                }
                else if (type == ServerType.ServerMarketFuturesOption)
                {
                    mainLogicObj.ConnectMarketServerFuturesOption(server);
                }
                else if (type == ServerType.ServerHistoryStock)
                {
                    mainLogicObj.ConnectHistoryServerStock(server);
                }
                else if (type == ServerType.ServerHistoryFutures)
                {
                    mainLogicObj.ConnectHistoryServerFutures(server);
                }
                else if (type == ServerType.ServerMsg)
                {
                    mainLogicObj.ConnectMsgServer(server);
                }
                // Switched back on only when the connect call above returns without throwing.
                ServerManager.GetServerManagerConfig(type).IsNeedWarning = true;
            }
            catch (Exception ep)
            {
                GlobalFunctions.logException(ep);
            }
        }
        #endregion 切换版面

        /// <summary>
        /// 判断某窗口是否被激活。
        /// </summary>
        /// <param name="doc">窗口句柄</param>
        /// <returns>激活状态</returns>
        public bool isActived(DockContent doc) {
            // ret is never changed. A true result comes only from the early return inside the
            // loop, and every other path, including the catch, ends with false.
            bool ret = false;
            try
            {
                // Returns true only when doc is hosted in dockPanel and is the active content of
                // its own pane. A doc that is not hosted never has its Pane read. An exception is
                // logged and reported as false.
                for (int i = 0; i < dockPanel.Contents.Count; i++)
                {
                    // Contents are compared by reference, so only the same DockContent instance
                    // matches, not an equal one.
                    if (dockPanel.Contents[i] == doc && doc.Pane.ActiveContent == doc)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ep) {
                GlobalFunctions.logException(ep);
            }
            return ret;
        }
        /// <summary>
        /// 根据需要发送消息的form的key值获得反馈来源的页面tabType值
        /// </summary>
        /// <param name="actionType">1.行情，2.交易，3.查询</param>
        /// <param name="actionFormKey">需要发送消息的form的key值</param>
        /// <returns>查询页面的tabType值</returns>
        public int getSearchTabType(int actionType, int actionFormKey) {
            // -1 means no query tab matches. It is returned when actionType is unknown or the key
            // has no case, and when an exception is caught.
            int searchTabType = -1;
            // A single try covers every branch. An exception partway through returns whatever
            // value was stored before it, which is -1 only if no assignment had run yet.
            try {
                if (actionType == ActionCodeInfo.MenuTypeMarket) {
                    if (actionFormKey == ActionCodeInfo.market_StockHAList) {
                        // The HA list's selected market type decides the tab only when that form
                        // exists. Otherwise the combined market form may answer instead.
                        if (GlobalFunctions.FormIsExist(ActionCodeInfo.market_StockHAList))
                        {
                            // SelectedMarketType is compared with exact strings, so a title that
                            // differs in case or spelling falls through and leaves -1.
                            string titleText = (GlobalFunctions.getFormByFormKey(ActionCodeInfo.market_StockHAList) as FormStockHAList).SelectedMarketType;
                            // SelectedMarketType picks the tab. For "StockSell" the list's current
                            // stock type decides between AM and HK, and any other title leaves -1.
                            if (titleText == "StockHK") {
                                searchTabType = GlobalConstants.TabId_22_stockHK;
                            }
                            else if (titleText == "StockAM") {
                                searchTabType = GlobalConstants.TabId_15_stockAM;
                            }
                            else if (titleText == "StockKR") {
                                searchTabType = GlobalConstants.TabId_30_stockKR;
                            }
                            else if (titleText == "StockSell") {
                                // Any stock type other than MarketType_StockAM, KR included, maps
                                // to the HK tab here.
                                if ((GlobalFunctions.getFormByFormKey(ActionCodeInfo.market_StockHAList) as FormStockHAList).getstockType() == GlobalConstants.MarketType_StockAM) {
                                    searchTabType = GlobalConstants.TabId_15_stockAM;
                                }
                                else {
                                    searchTabType = GlobalConstants.TabId_22_stockHK;
                                }
                            }
                        }
                        else {
                            // When the combined list is not in use and the HA list is closed, the
                            // result stays -1.
                            if (GlobalValues.isUseFormMarketAll) {
                                // The combined market form is fetched without an existence check,
                                // and GetStockType's result becomes the tab id as it stands.
                                searchTabType = (GlobalFunctions.getFormByFormKey(ActionCodeInfo.market_MarketAll) as FormAllMarket).GetStockType(ZDEnumCls.MarketType.stock_HK);
                            }
                        }
                    }
                    else if (actionFormKey == ActionCodeInfo.market_FuturesList) {
                        // Futures default to the overseas tab. The combined market form overrides
                        // that when it is in use, and otherwise the NY-INE exchange switches to
                        // its own tab.
                        searchTabType = GlobalConstants.TabId_20_futuresOut;
                        // TabId_20_futuresOut is stored before the lookups below. If either lookup
                        // throws, the catch leaves the overseas tab as the result rather than -1.
                        if (GlobalValues.isUseFormMarketAll) {
                            searchTabType = (GlobalFunctions.getFormByFormKey(ActionCodeInfo.market_MarketAll) as FormAllMarket).GetStockType(ZDEnumCls.MarketType.futures_out);
                        }
                        else if ((GlobalFunctions.getFormByFormKey(ActionCodeInfo.market_FuturesList) as FormFuturesList).getfuturesType() == "NY-INE")
                        {
                            searchTabType = GlobalConstants.TabId_35_FuturesIne;
                        }
                    }
                    else if (actionFormKey == ActionCodeInfo.market_StockHKList) {
                        // The remaining market lists each map to one fixed tab, with no form
                        // lookup.
                        searchTabType = GlobalConstants.TabId_22_stockHK;
                    }
                    else if (actionFormKey == ActionCodeInfo.market_StockCNList) {
                        searchTabType = GlobalConstants.TabId_25_stockCNList;
                    }
                    else if (actionFormKey == ActionCodeInfo.market_FuturesCNList) {
                        searchTabType = GlobalConstants.TabId_29_FuturesCNList;
                    }
                    else if (actionFormKey == ActionCodeInfo.market_StockAMList) {
                        searchTabType = GlobalConstants.TabId_15_stockAM;
                    }
                    else if (actionFormKey == ActionCodeInfo.market_Strategy3List) {
                        searchTabType = GlobalConstants.TabId_34_strategy3List;
                    }
                    else if (actionFormKey == ActionCodeInfo.market_spotGoldList) {
                        searchTabType = GlobalConstants.TabId_40_spotGold;
                    }
                }
                else if (actionType == ActionCodeInfo.MenuTypeTrade)
                {
                    // The new and old trade windows use different form keys for the same markets,
                    // so only the set matching useNewTradeFlag is checked.
                    if (GlobalValues.useNewTradeFlag) {
                        // In the new trade set each key maps straight to one tab, and
                        // CurrentStockTradeType plays no part.
                        if (actionFormKey == ActionCodeInfo.tradeHK_trade) {
                            searchTabType = GlobalConstants.TabId_22_stockHK;
                        }
                        else if (actionFormKey == ActionCodeInfo.trade_Futures) {
                            searchTabType = GlobalConstants.TabId_20_futuresOut;
                        }
                        else if (actionFormKey == ActionCodeInfo.tradeCN_Trade) {
                            searchTabType = GlobalConstants.TabId_25_stockCNList;
                        }
                        else if (actionFormKey == ActionCodeInfo.tradeCN_TradeFutures) {
                            searchTabType = GlobalConstants.TabId_29_FuturesCNList;
                        }
                        else if (actionFormKey == ActionCodeInfo.tradeCN_TradeAM) {
                            searchTabType = GlobalConstants.TabId_15_stockAM;
                        }
                        else if (actionFormKey == ActionCodeInfo.StrategyOrder) {
                            searchTabType = GlobalConstants.TabId_34_strategy3List;
                        }
                    }
                    else {
                        // The two "all" trade keys are shared by several markets.
                        // CurrentStockTradeType selects the market: 0 is HK, 1 is AM and 2 is KR.
                        // Any other value leaves -1.
                        if (actionFormKey == ActionCodeInfo.yBTtrade_hk500
                            || ((actionFormKey == ActionCodeInfo.tradeHK_trade_All || actionFormKey == ActionCodeInfo.tradeHK_trade_HK_all)
                                && GlobalValues.CurrentStockTradeType == 0)) {
                            // A trace through the old set: key tradeHK_trade_All with
                            // CurrentStockTradeType 1 misses the HK, futures and CN branches and
                            // matches the AM branch. With type 2 it reaches the last branch and
                            // gets the KR tab.
                            searchTabType = GlobalConstants.TabId_22_stockHK;
                        }
                        else if (actionFormKey == ActionCodeInfo.tradeHK_tradeOld || actionFormKey == ActionCodeInfo.trade_Futures_All) {
                            // As in the market branch, the overseas tab is stored first, so an
                            // exception from the FuturesList lookup still returns
                            // TabId_20_futuresOut.
                            searchTabType = GlobalConstants.TabId_20_futuresOut;
                            // The NY-INE test reads the market futures list form, not the trade
                            // window that the key names.
                            if ((GlobalFunctions.getFormByFormKey(ActionCodeInfo.market_FuturesList) as FormFuturesList).getfuturesType() == "NY-INE") {
                                searchTabType = GlobalConstants.TabId_35_FuturesIne;
                            }
                        }
                        else if (actionFormKey == ActionCodeInfo.yBTtrade_hzShoujia) {
                            searchTabType = GlobalConstants.TabId_25_stockCNList;
                        }
                        else if (actionFormKey == ActionCodeInfo.tradeCN_TradeFuturesOld || actionFormKey == ActionCodeInfo.tradeCN_TradeFuturesNew) {
                            searchTabType = GlobalConstants.TabId_29_FuturesCNList;
                        }
                        else if (actionFormKey == ActionCodeInfo.yBTtrade_amzz
                            || ((actionFormKey == ActionCodeInfo.tradeHK_trade_All || actionFormKey == ActionCodeInfo.tradeHK_trade_HK_all)
                                && GlobalValues.CurrentStockTradeType == 1)) {
                            searchTabType = GlobalConstants.TabId_15_stockAM;
                        }
                        else if (actionFormKey == ActionCodeInfo.StrategyOrderOld) {
                            searchTabType = GlobalConstants.TabId_34_strategy3List;
                        }
                        else if (actionFormKey == ActionCodeInfo.SpotGold_OldTrade || actionFormKey == ActionCodeInfo.SpotGold_NewTrade) {
                            searchTabType = GlobalConstants.TabId_40_spotGold;
                        }
                        else if (actionFormKey == ActionCodeInfo.tradeHK_trade_All || actionFormKey == ActionCodeInfo.tradeHK_trade_HK_all) {
                            // The KR tab is tested last. For these two keys, the earlier branches
                            // have already taken types 0 and 1.
                            if (GlobalValues.CurrentStockTradeType == 2) {
                                searchTabType = GlobalConstants.TabId_30_stockKR;
                            }
                        }
                    }
                    // Runs after either trade branch and overrides its result. The classic and
                    // modern trade windows report their own current stock type.
                    if (actionFormKey == ActionCodeInfo.tradeHK_JsForm && GlobalValues.FormTradeClassic != null) {
                        // The override applies only when the key matches and the stored form
                        // object is not null. GetCurStockType's value is returned as the tab id
                        // without any mapping.
                        searchTabType = (GlobalValues.FormTradeClassic as FormTradeClassic).GetCurStockType();
                    }
                    else if (actionFormKey == ActionCodeInfo.tradeHK_JsFormModern && GlobalValues.FormTradeModern != null) {
                        searchTabType = (GlobalValues.FormTradeModern as FormTradeModern).GetCurStockType();
                    }
                }
                else if (actionType == ActionCodeInfo.MenuTypeSearch)
                {
                    // For query windows the tab comes from the active query window, not from a
                    // fixed table.
                    searchTabType = GetActiveSearchWinTabType(actionFormKey);
                }
            }
            catch (Exception ep) {
                GlobalFunctions.logException(ep);
            }
            return searchTabType;
        }

        /// <summary>
        /// Each branch casts to a concrete form class and assigns it to a DummyDoc, so every class
        /// named here must convert to DummyDoc or the assignment does not compile. A key with no
        /// branch here always yields null.
        /// </summary>
        public DummyDoc getDummyDocByFormKey(int actionFormKey)
        {
            // Returns null when the key has no case, when the form is absent, or when the
            // registered form is not of the expected type, since "as" yields null.
            DummyDoc doc = null;
            try {
                // Keys are tested in this order, and the first equal one wins.
                if (actionFormKey == ActionCodeInfo.tradeHK_trade) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeStockHK;
                }
                else if (actionFormKey == ActionCodeInfo.trade_Futures) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeFutures;
                }
                else if (actionFormKey == ActionCodeInfo.search_SearchOrder) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormSearchOrder;
                }
                else if (actionFormKey == ActionCodeInfo.search_SearchGuaDan) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormSearchGuaDan;
                }
                else if (actionFormKey == ActionCodeInfo.search_SearchFill) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormSearchFill;
                }
                else if (actionFormKey == ActionCodeInfo.search_SearchHold) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormSearchHold;
                }
                else if (actionFormKey == ActionCodeInfo.search_SearchAccount) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormSearchAccount;
                }
                else if (actionFormKey == ActionCodeInfo.tradeCN_Trade) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeStockCN;
                }
                else if (actionFormKey == ActionCodeInfo.tradeCN_TradeFutures) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeFuturesCN;
                }
                else if (actionFormKey == ActionCodeInfo.tradeCN_TradeAM) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeStockAM;
                }
                else if (actionFormKey == ActionCodeInfo.tradeHK_tradeOld) {
                    // The pairing of key and class here has to agree with the form actually
                    // registered under that key. If it does not, the cast yields null.
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeFuturesOld;
                }
                else if (actionFormKey == ActionCodeInfo.tradeCN_TradeFuturesOld) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeFuturesCNOld;
                }
                else if (actionFormKey == ActionCodeInfo.yBTtrade_hk500) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeStockHKOld;
                }
                else if (actionFormKey == ActionCodeInfo.yBTtrade_hzShoujia) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeStockCNOld;
                }
                else if (actionFormKey == ActionCodeInfo.yBTtrade_amzz) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeStockAMOld;
                }
                else if (actionFormKey == ActionCodeInfo.StrategyOrder) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeStrategy;
                }
                else if (actionFormKey == ActionCodeInfo.StrategyOrderOld) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeStrategyOld;
                }
                else if (actionFormKey == ActionCodeInfo.market_FuturesList) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormFuturesList;
                }
                else if (actionFormKey == ActionCodeInfo.market_StockHKList) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormStockHKList;
                }
                else if (actionFormKey == ActionCodeInfo.market_StockCNList) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormStockCNList;
                }
                else if (actionFormKey == ActionCodeInfo.market_MarketSelfList) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormMarketSelfList;
                }
                else if (actionFormKey == ActionCodeInfo.market_StockAMList) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormStockAMList;
                }
                else if (actionFormKey == ActionCodeInfo.market_FuturesCNList) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormFuturesCNList;
                }
                else if (actionFormKey == ActionCodeInfo.market_Strategy3List) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormStrategy3List;
                }
                else if (actionFormKey == ActionCodeInfo.tradeHK_trade_All) {
                    // The two all-market stock keys resolve to different classes:
                    // tradeHK_trade_All to FormTradeStockNew and tradeHK_trade_HK_all to
                    // FormTradeStockOld.
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeStockNew;
                }
                else if (actionFormKey == ActionCodeInfo.trade_Futures_All) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeFuturesNew;
                }
                else if (actionFormKey == ActionCodeInfo.tradeHK_trade_HK_all) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeStockOld;
                }
                else if (actionFormKey == ActionCodeInfo.tradeCN_TradeGroup) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeStockCNNew;
                }
                else if (actionFormKey == ActionCodeInfo.market_StockHAList) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormStockHAList;
                }
                else if (actionFormKey == ActionCodeInfo.tradeCN_TradeFuturesNew) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeFuturesCNNew;
                }

                else if (actionFormKey == ActionCodeInfo.market_spotGoldList) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormSpotGoldList;
                }
                else if (actionFormKey == ActionCodeInfo.SpotGold_OldTrade) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeSpotGoldOld;
                }
                else if (actionFormKey == ActionCodeInfo.SpotGold_NewTrade) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeSpotGoldNew;
                }

                else if (actionFormKey == ActionCodeInfo.search_SearchOrderAll) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormSearchOrderAll;
                }
                else if (actionFormKey == ActionCodeInfo.tradeHK_JsForm) {
                    // The classic and modern trade windows are found here by key, while
                    // getSearchTabType reads them from GlobalValues.FormTradeClassic and
                    // FormTradeModern.
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeClassic;
                }
                else if (actionFormKey == ActionCodeInfo.tradeHK_JsFormModern) {
                    doc = GlobalFunctions.getFormByFormKey(actionFormKey) as FormTradeModern;
                }
            }
            catch (Exception ep) {
                // doc is assigned only after the lookup completes, so a lookup that throws leaves
                // null as the result.
                GlobalFunctions.logException(ep);
            }
            return doc;
        }

        /// <summary>
        /// Maps a stock's MarketType straight to a query tab without reading any open form. Unlike
        /// getSearchTabType, there is no branch for TabId_40_spotGold, so a StockInfo never selects
        /// that tab here.
        /// </summary>
        public int getSearchTabTypeByStockInfo(StockInfo stock)
        {
            int searchTabType = -1;
            try {
                // A null stock returns -1 before any lookup. A MarketType with no case also yields
                // -1.
                if (stock == null) { return searchTabType; }
                if (stock.MarketType == GlobalConstants.MarketType_StockHK) {
                    searchTabType = GlobalConstants.TabId_22_stockHK;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesOut) {
                    // The NY-INE choice here comes from the stock's own jiaoyisuo field, whereas
                    // getSearchTabType reads the futures list form's getfuturesType.
                    searchTabType = GlobalConstants.TabId_20_futuresOut;
                    // NY-INE overseas futures use their own query tab rather than the general
                    // overseas futures one.
                    if (stock.jiaoyisuo == "NY-INE") {
                        searchTabType = GlobalConstants.TabId_35_FuturesIne;
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN) {
                    searchTabType = GlobalConstants.TabId_25_stockCNList;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_FuturesInner) {
                    searchTabType = GlobalConstants.TabId_29_FuturesCNList;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM) {
                    searchTabType = GlobalConstants.TabId_15_stockAM;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_Strategy) {//3.策略
                    searchTabType = GlobalConstants.TabId_34_strategy3List;
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX) {
                    searchTabType = GlobalConstants.TabId_30_stockKR;
                }
            }
            catch (Exception ep) {
                GlobalFunctions.logException(ep);
            }
            return searchTabType;
        }
        /// <summary>
        /// 由stockinfo找到对应label给查询窗口发送点击事件
        /// </summary>
        /// <param name="stock"></param>
        public void changeActionSearchFormTabByStockInfo(StockInfo stock)
        {
            // Any exception is logged and stops the remaining sends, whether it comes from the tab
            // lookup or from one window's SendInfoToFrom, so windows later in the order miss the
            // switch.
            try {
                // The tab is sent even when it is -1, so a stock with no matching market still
                // reaches every open query window.
                int searchTabType = getSearchTabTypeByStockInfo(stock);
                //让查询窗口执行相应切换模拟点击
                InfoData info1146 = new InfoData();
                // Switches the query tab without reloading the data. The same InfoData instance
                // goes to each open query window in turn.
                info1146.InfoType = ActionCodeInfo.InfoType_SearchTabActiveNotRefresh;
                info1146.Info = searchTabType;

                // Covers the pending-order window as well, which the timed position refresh does
                // not include.
                if (GlobalFunctions.FormIsExist(ActionCodeInfo.search_SearchOrder))
                {
                    // The windows receive the message in a fixed order: order, pending order,
                    // fill, hold, account, then all orders.
                    GlobalFunctions.getFormByFormKey(ActionCodeInfo.search_SearchOrder).SendInfoToFrom(info1146);
                }
                if (GlobalFunctions.FormIsExist(ActionCodeInfo.search_SearchGuaDan))
                {
                    GlobalFunctions.getFormByFormKey(ActionCodeInfo.search_SearchGuaDan).SendInfoToFrom(info1146);
                }
                if (GlobalFunctions.FormIsExist(ActionCodeInfo.search_SearchFill))
                {
                    GlobalFunctions.getFormByFormKey(ActionCodeInfo.search_SearchFill).SendInfoToFrom(info1146);
                }
                if (GlobalFunctions.FormIsExist(ActionCodeInfo.search_SearchHold))
                {
                    GlobalFunctions.getFormByFormKey(ActionCodeInfo.search_SearchHold).SendInfoToFrom(info1146);
                }
                if (GlobalFunctions.FormIsExist(ActionCodeInfo.search_SearchAccount))
                {
                    GlobalFunctions.getFormByFormKey(ActionCodeInfo.search_SearchAccount).SendInfoToFrom(info1146);
                }
                if (GlobalFunctions.FormIsExist(ActionCodeInfo.search_SearchOrderAll))
                {
                    GlobalFunctions.getFormByFormKey(ActionCodeInfo.search_SearchOrderAll).SendInfoToFrom(info1146);
                }
            }
            catch (Exception ep) {
                GlobalFunctions.logException(ep);
            }
        }
    }
}
