/*
 * Clears each overseas stock market's trade data, runs two polling loops that push new quotes to
 * instruments and strategies, shows the disconnect warning window, and wipes futures order lists
 * before asking the server for them again. The clear methods empty shared GlobalValues and
 * TradeDataManager collections, each under a lock on that collection, and drop the market's orders
 * from three order dictionaries. The two _Start loops share marketFreshFlag, needFreshMarketFlag
 * and marketStopTime, and run until a flag is cleared, so each needs a thread of its own. The
 * _Stop methods only set flags, so a loop ends on its next check.
 */
using BaseLib;
using BaseLib.Bean;
using CommonFunction;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using StockCNLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using IxviVel.DAL;
using IxviVel.Strategy;
using IxviVel.Strategy.StrategyBeiDong;
using IxviVel.Strategy.StrategyLocal;
using IxviVel.Strategy.StrategyServer;

namespace IxviVel
{
    /// <summary>
    /// 处理MainFrom业务逻辑
    /// </summary>
    public partial class FormMainLogic
    {
        #region 清除数据

        /// <summary>
        /// Empties HK funds, positions, fills, fill details, orders and pending orders, drops HK
        /// orders from the order dictionaries, and resets sell limits. Each list is cleared under a
        /// lock on that same list, so code holding that lock never sees it half cleared. If any
        /// step throws, the exception is logged and the later steps are skipped, which can leave
        /// the data partly cleared.
        /// </summary>
        public void clearTradeDataStockHK()
        {
            try
            {
                lock (GlobalValues.ZiJinDataListStockHK)
                {
                    GlobalValues.ZiJinDataListStockHK.Clear();
                }
                lock (TradeDataManager.StockHKEX.ChiCangDataList)
                {
                    TradeDataManager.StockHKEX.ChiCangDataList.Clear();
                }
                lock (TradeDataManager.StockHKEX.ChengJiaoDataList)
                {
                    TradeDataManager.StockHKEX.ChengJiaoDataList.Clear();
                }
                lock (TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                {
                    TradeDataManager.StockHKEX.ChengJiaoDetailDataList.Clear();
                }
                lock (TradeDataManager.StockHKEX.WeiTuoDataList)
                {
                    TradeDataManager.StockHKEX.WeiTuoDataList.Clear();
                }
                // Orders are matched by the localNo prefix, not by key. The same order is
                // therefore found and removed in each of the three dictionaries, whichever number
                // it is keyed by there.
                foreach (KeyValuePair<string, WeiTuoInfo> kp in GlobalValues.weituoDataDicLocal)
                {
                    if (kp.Value.localNo.StartsWith(GlobalConstants.STOCKHK_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo wt;
                        GlobalValues.weituoDataDicLocal.TryRemove(kp.Key, out wt);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kp in GlobalValues.weituoDataDicOrderNo)
                {
                    if (kp.Value.localNo.StartsWith(GlobalConstants.STOCKHK_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo wt;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(kp.Key, out wt);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kp in GlobalValues.weituoDataDicSystemNo)
                {
                    if (kp.Value.localNo.StartsWith(GlobalConstants.STOCKHK_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo wt;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(kp.Key, out wt);
                    }
                }
                lock (TradeDataManager.StockHKEX.GuaDanDataList)
                {
                    TradeDataManager.StockHKEX.GuaDanDataList.Clear();
                }
                // Each listed stock's FSellMax is set to 0 before the list is emptied. A StockInfo
                // still referenced elsewhere then no longer carries the old sell limit.
                foreach (StockInfo stock in GlobalValues.StockSellMax)
                {
                    stock.FSellMax = 0;
                }
                GlobalValues.StockSellMax.Clear();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Follows the same steps as the HK clear with the KRX lists and order prefix. It has no
        /// fund list to clear and no sell-limit reset.
        /// </summary>
        public void clearTradeDataStockKRX()
        {
            try
            {
                lock (TradeDataManager.StockKRX.ChiCangDataList)
                {
                    TradeDataManager.StockKRX.ChiCangDataList.Clear();
                }
                lock (TradeDataManager.StockKRX.ChengJiaoDataList)
                {
                    TradeDataManager.StockKRX.ChengJiaoDataList.Clear();
                }
                lock (TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                {
                    TradeDataManager.StockKRX.ChengJiaoDetailDataList.Clear();
                }
                lock (TradeDataManager.StockKRX.WeiTuoDataList)
                {
                    TradeDataManager.StockKRX.WeiTuoDataList.Clear();
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kp in GlobalValues.weituoDataDicLocal)
                {
                    if (kp.Value.localNo.StartsWith(GlobalConstants.STOCKKRX_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo wt;
                        GlobalValues.weituoDataDicLocal.TryRemove(kp.Key, out wt);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kp in GlobalValues.weituoDataDicOrderNo)
                {
                    if (kp.Value.localNo.StartsWith(GlobalConstants.STOCKKRX_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo wt;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(kp.Key, out wt);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kp in GlobalValues.weituoDataDicSystemNo)
                {
                    if (kp.Value.localNo.StartsWith(GlobalConstants.STOCKKRX_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo wt;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(kp.Key, out wt);
                    }
                }
                lock (TradeDataManager.StockKRX.GuaDanDataList)
                {
                    TradeDataManager.StockKRX.GuaDanDataList.Clear();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Follows the same steps as the KRX clear with the SGXQ lists and the SGXQ order prefix.
        /// </summary>
        public void clearTradeDataStockSGXQ()
        {
            try
            {
                lock (TradeDataManager.StockSGXQ.ChiCangDataList)
                {
                    TradeDataManager.StockSGXQ.ChiCangDataList.Clear();
                }
                lock (TradeDataManager.StockSGXQ.ChengJiaoDataList)
                {
                    TradeDataManager.StockSGXQ.ChengJiaoDataList.Clear();
                }
                lock (TradeDataManager.StockSGXQ.ChengJiaoDetailDataList)
                {
                    TradeDataManager.StockSGXQ.ChengJiaoDetailDataList.Clear();
                }
                lock (TradeDataManager.StockSGXQ.WeiTuoDataList)
                {
                    TradeDataManager.StockSGXQ.WeiTuoDataList.Clear();
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kp in GlobalValues.weituoDataDicLocal)
                {
                    if (kp.Value.localNo.StartsWith(GlobalConstants.STOCKSGXQ_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo wt;
                        GlobalValues.weituoDataDicLocal.TryRemove(kp.Key, out wt);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kp in GlobalValues.weituoDataDicOrderNo)
                {
                    if (kp.Value.localNo.StartsWith(GlobalConstants.STOCKSGXQ_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo wt;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(kp.Key, out wt);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> kp in GlobalValues.weituoDataDicSystemNo)
                {
                    if (kp.Value.localNo.StartsWith(GlobalConstants.STOCKSGXQ_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo wt;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(kp.Key, out wt);
                    }
                }
                lock (TradeDataManager.StockSGXQ.GuaDanDataList)
                {
                    TradeDataManager.StockSGXQ.GuaDanDataList.Clear();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 刷新行情

        /// <summary>  
        /// 刷新行情线程
        /// </summary> 
        public void TaskFreshMarket_Start()
        {
            try
            {
                // Setting the flag on entry lets the loop run even after an earlier
                // TaskFreshMarket_Stop left it false.
                marketFreshFlag = true;
                // Both loops set and test the same marketFreshFlag, so TaskFreshMarket_Stop ends
                // both loops. needFreshMarketFlag must also stay true for a loop to keep running.
                while (marketFreshFlag && needFreshMarketFlag)
                {
                    try
                    {
                        // While the main form is being dragged, the pass is skipped entirely. That
                        // includes the stall timer, so dragging time never counts toward the 10
                        // second restart.
                        if (GlobalValues.isMovingMainForm)
                        {
                            Thread.Sleep(100);
                            continue;
                        }
                        // Acts as a stall watchdog. marketStopTime holds the ticks of 1900-01-01
                        // as a sentinel meaning not timing. The first idle pass starts the timer
                        // and later passes compare against it. For example, stopping at t and
                        // checking at t+10.3 s gives a Seconds value of 10, so reception is
                        // switched back on and the sentinel restored. The other loop runs the same
                        // check on the same field.
                        if (!GlobalValues.startReceiveMarketDataFlag)
                        {
                            // Nothing is timed while data is loading, so a long load is not
                            // treated as a stall.
                            if (!GlobalValues.IsLoadingDataFlag)
                            {
                                if (this.marketStopTime == new TimeSpan(new DateTime(1900, 1, 1).Ticks))
                                {
                                    this.marketStopTime = new TimeSpan(DateTime.Now.Ticks);
                                }
                                else
                                {
                                    TimeSpan ts = new TimeSpan(DateTime.Now.Ticks);
                                    if (ts.Subtract(this.marketStopTime).Seconds >= 10)
                                    {
                                        GlobalValues.startReceiveMarketDataFlag = true;
                                        this.marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);
                                        GlobalFunctions.logOperation("行情停止刷新10秒后没有恢复刷新，系统自动恢复刷新！");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Resets the sentinel on every receiving pass, so a later stall is
                            // timed from its own start.
                            this.marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);
                            // Iterates from the end and checks Count > i again before indexing. If
                            // the list shrinks while the loop runs, an index past the end is
                            // skipped instead of throwing.
                            for (int i = GlobalValues.currRequestedMarketStockList.Count - 1; i >= 0; i--)
                            {
                                if (GlobalValues.currRequestedMarketStockList.Count > i)
                                {
                                    StockInfo stock = GlobalValues.currRequestedMarketStockList[i];
                                    // Only instruments flagged as having a new quote are
                                    // refreshed; the rest are left untouched on this pass.
                                    if (stock.hasNewMarketNeedUpdate)
                                    {
                                        stock.freshMarket();
                                        // After a stock's quote is refreshed, each attached market
                                        // maker that exists and is running gets hasMarketChanged
                                        // set so it can react. Stopped or null makers are skipped.
                                        if (stock.marketMakerList.Count > 0)
                                        {
                                            for (int j = 0; j <= stock.marketMakerList.Count - 1; j++)
                                            {
                                                if (stock.marketMakerList[j].MarketMaker != null && stock.marketMakerList[j].MarketMaker.IsRunning)
                                                {
                                                    stock.marketMakerList[j].MarketMaker.hasMarketChanged = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            for (int i = GlobalValues.currRequestedMarketFuturesList.Count - 1; i >= 0; i--)
                            {
                                if (GlobalValues.currRequestedMarketFuturesList.Count > i)
                                {
                                    StockInfo stock = GlobalValues.currRequestedMarketFuturesList[i];
                                    if (stock.hasNewMarketNeedUpdate)
                                    {
                                        stock.freshMarket();
                                    }
                                }
                            }
                            // When isFreshFuturesInnerMarketDirectly is set, this loop does not
                            // refresh the domestic futures instruments at all.
                            if (!GlobalValues.isFreshFuturesInnerMarketDirectly)
                            {
                                for (int i = GlobalValues.currRequestedMarketFuturesInnerStockList.Count - 1; i >= 0; i--)
                                {
                                    if (GlobalValues.currRequestedMarketFuturesInnerStockList.Count > i)
                                    {
                                        StockInfo stock = GlobalValues.currRequestedMarketFuturesInnerStockList[i];
                                        if (stock.hasNewMarketNeedUpdate)
                                        {
                                            stock.freshMarket();
                                        }
                                    }
                                }
                            }
                            // For spot instruments, local strategy triggers are checked right
                            // after freshMarket, so they are evaluated against the quote just
                            // applied.
                            for (int i = GlobalValues.currRequestedMarketSpotList.Count - 1; i >= 0; i--)
                            {
                                if (GlobalValues.currRequestedMarketSpotList.Count > i)
                                {
                                    StockInfo stock = GlobalValues.currRequestedMarketSpotList[i];
                                    if (stock.hasNewMarketNeedUpdate)
                                    {
                                        stock.freshMarket();
                                        if (GlobalValues.isStrategyOnLocalFlag)
                                        {
                                            // 代码在本地触发操作
                                            main.strategyTriggerLogic.doStrategyOrderTrigger(stock);//局部委托单中的触发条件
                                        }
                                    }
                                }
                            }
                            // The alarm tick and the multi-level refresh run once per receiving
                            // pass, after all four lists. They are not called while reception is
                            // stopped.
                            this.main.alarmtimer_Tick();
                            // Invoking an event with no subscribers would throw, so it is called
                            // only when a handler is attached.
                            if (GlobalEvents.OnRefreshMarketMultiLevel != null)
                            {
                                GlobalEvents.OnRefreshMarketMultiLevel();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logException(ex);
                    }
                    // Paces the loop at about 10 passes a second. An exception inside a pass is
                    // logged by the inner catch and the loop goes on.
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                // Reached only if something outside the per-pass try throws, which ends the loop.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>    
        /// 刷新行情线程
        /// </summary> 
        public void TaskFreshMarketStrategy_Start()
        {
            // Runs the strategy refresh loop. It sets both its own flag and the shared one, so
            // either stop method, or needFreshMarketFlag going false, ends it. Its watchdog writes
            // the same marketStopTime as the quote loop.
            try
            {
                marketFreshFlag = true;
                marketStrategyFreshFlag = true;
                while (marketFreshFlag && marketStrategyFreshFlag && needFreshMarketFlag)
                {
                    try
                    {
                        if (GlobalValues.isMovingMainForm)
                        {
                            Thread.Sleep(100);
                            continue;
                        }
                        if (!GlobalValues.startReceiveMarketDataFlag)
                        {
                            if (!GlobalValues.IsLoadingDataFlag)
                            {
                                if (this.marketStopTime == new TimeSpan(new DateTime(1900, 1, 1).Ticks))
                                {
                                    this.marketStopTime = new TimeSpan(DateTime.Now.Ticks);
                                }
                                else
                                {
                                    TimeSpan ts = new TimeSpan(DateTime.Now.Ticks);
                                    if (ts.Subtract(this.marketStopTime).Seconds >= 10)
                                    {
                                        GlobalValues.startReceiveMarketDataFlag = true;
                                        this.marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);
                                        GlobalFunctions.logOperation("行情停止刷新10秒后没有恢复刷新，系统自动恢复刷新！");
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);
                            #region 刷新自定义合约行情
                            // Custom strategy instruments are processed only when strategies run
                            // locally. Otherwise a receiving pass does nothing beyond resetting
                            // the sentinel.
                            if (GlobalValues.isStrategyOnLocalFlag)
                            {
                                for (int i = 0; i < GlobalValues.currRequestedMarketSelfStrategyList.Count; i++)
                                {
                                    if (GlobalValues.currRequestedMarketSelfStrategyList.Count > i)
                                    {
                                        StockInfo stock = GlobalValues.currRequestedMarketSelfStrategyList[i];
                                        // Skips null entries and instruments without strategyInfo.
                                        // The new-quote flag is cleared here before processing, so
                                        // the same quote is not processed again on the next pass.
                                        if (stock != null && stock.hasNewMarketNeedUpdate && stock.strategyInfo != null)
                                        {
                                            stock.hasNewMarketNeedUpdate = false;
                                            // Passes the instrument as the second argument with
                                            // null as the first, and does this before any triggers
                                            // are checked.
                                            stock.strategyInfo.SetNewMarketInfo(null, stock);
                                            // Whole-strategy orders are triggered first. The
                                            // active leg and the two passive legs are then each
                                            // run through the single-instrument trigger if
                                            // present.
                                            if (stock.strategyOrderList.Count > 0)
                                            {
                                                main.strategyTriggerLogic.triggerOrder(stock);
                                            }
                                            if (stock.strategyInfo.zhudong != null)
                                            { main.strategyTriggerLogic.doStrategyOrderTrigger(stock.strategyInfo.zhudong); }
                                            if (stock.strategyInfo.beidong1 != null)
                                            { main.strategyTriggerLogic.doStrategyOrderTrigger(stock.strategyInfo.beidong1); }
                                            if (stock.strategyInfo.beidong2 != null)
                                            { main.strategyTriggerLogic.doStrategyOrderTrigger(stock.strategyInfo.beidong2); }
                                            // When the strategy asks for cancellation, every
                                            // strategy order has triggerZhuDongFlag cleared before
                                            // its cancel is sent. Walking from the end keeps the
                                            // remaining indexes valid if an entry leaves the list
                                            // during cancel.
                                            if (stock.strategyInfo.needCancelFlag)
                                            {
                                                for (int j = stock.strategyOrderList.Count - 1; j >= 0; j--)
                                                {
                                                    WeiTuoInfo order = stock.strategyOrderList[j];
                                                    order.triggerZhuDongFlag = false;
                                                    main.strategyTriggerLogic.doCancelOrderStrategy(order);
                                                }
                                            }
                                        }
                                    }
                                }
                                // In this loop the multi-level event fires only inside the
                                // local-strategy branch.
                                if (GlobalEvents.OnRefreshMarketMultiLevel != null)
                                {
                                    GlobalEvents.OnRefreshMarketMultiLevel();
                                }
                            }
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        GlobalFunctions.logException(ex);
                    }
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>  
        /// 停止刷新行情
        /// </summary> 
        public void TaskFreshMarket_Stop()
        {
            try
            {
                // Both loops test this flag, so both stop. Each ends within about one 100 ms sleep
                // plus the current pass.
                marketFreshFlag = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>    
        /// 停止刷新策略行情
        /// </summary> 
        public void TaskFreshMarketStrategy_Stop()
        {
            try
            {
                // Only the strategy loop's own flag, so the quote loop keeps running.
                marketStrategyFreshFlag = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Volatile, so a write from TaskFreshMarketStrategy_Stop on one thread is seen by the loop
        /// reading it on another.
        /// </summary>
        private volatile bool marketStrategyFreshFlag = false;


        #endregion 刷新行情

        #region 断开提示
        /// <summary>    
        /// 服务器连接已断开时显示提示窗体。
        /// </summary> 
        /// <param name="openFlag"></param>
        public void ServerDisconnectedToNotice(string openFlag)
        {
            // If a warning form is registered and an instance exists, it is reset and given the
            // new status. It is shown again only when IsOpenWarningFlag is false. Otherwise a new
            // form is created, owned by the main form, wired to its info handler, registered and
            // then shown.
            try
            {
                if (GlobalFunctions.FormIsExist((int)GlobalConstants.FormKey.OrderWarningInfo) && FormWarningInfo.Instance != null)
                {
                    FormWarningInfo tmForm = FormWarningInfo.Instance;
                    tmForm.InitForm();
                    tmForm.showStatus(openFlag);
                    if (!GlobalValues.IsOpenWarningFlag)
                    {
                        tmForm.Show();
                    }
                }
                else
                {
                    FormWarningInfo tmForm = new FormWarningInfo();
                    tmForm.Owner = this.main;
                    tmForm.InfoHandler += new InfoEvent.InfoEventHander(this.main.Info_InfoHandler);
                    GlobalFunctions.AddForm(tmForm);
                    tmForm.Show();
                    // The position is set after Show, 30 pixels in from the main form's bottom
                    // right. For example, a 1024 x 768 main form and a 300 x 200 warning form give
                    // Left 694 and Top 538. Negative values, from a main form smaller than the
                    // warning form, are clamped to 0.
                    tmForm.Left = this.main.Width - tmForm.Width - 30;
                    tmForm.Top = this.main.Height - tmForm.Height - 30;
                    if (tmForm.Left < 0)
                    {
                        tmForm.Left = 0;
                    }
                    if (tmForm.Top < 0)
                    {
                        tmForm.Top = 0;
                    }
                    // Marks the window as open so later calls through the reuse branch do not call
                    // Show again.
                    GlobalValues.IsOpenWarningFlag = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>  
        /// 服务器连接已断开时显示提示窗体。
        /// </summary> 
        /// <param name="openFlagList"></param>
        public void ServerDisconnectedToNotice(List<string> openFlagList)
        {
            // Shows one status per entry in the list. When the form is reused, its connect timer
            // is restarted and Show is always called, unlike the single-status overload.
            try
            {
                if (GlobalFunctions.FormIsExist((int)GlobalConstants.FormKey.OrderWarningInfo) && FormWarningInfo.Instance != null)
                {
                    FormWarningInfo tmForm = FormWarningInfo.Instance;
                    tmForm.InitForm();
                    foreach (string str in openFlagList)
                    {
                        tmForm.showStatus(str);
                    }
                    tmForm.timer_ConnectServer.Start();
                    tmForm.Show();
                }
                else
                {
                    FormWarningInfo formInfo = new FormWarningInfo();
                    formInfo.frmMain = main;
                    // A new form is positioned manually and floated in the main dock panel rather
                    // than shown as a plain window.
                    formInfo.StartPosition = FormStartPosition.Manual;
                    formInfo.Owner = this.main;
                    formInfo.InfoHandler += new InfoEvent.InfoEventHander(this.main.Info_InfoHandler);
                    GlobalFunctions.AddForm(formInfo);
                    formInfo.InitForm();
                    foreach (string str in openFlagList)
                    {
                        formInfo.showStatus(str);
                    }
                    formInfo.StartPosition = FormStartPosition.Manual;
                    formInfo.ShowInTaskbar = false;
                    // Places the form at the bottom right of the screen working area, 20 pixels
                    // from the right and 50 from the bottom. For example, a 1920 x 1040 area and a
                    // 300 x 200 form give x 1600 and y 790. The float rectangle is 20 pixels
                    // larger than the form each way, here 320 x 220.
                    int x = SystemInformation.WorkingArea.Width - formInfo.Width - 20;
                    int y = SystemInformation.WorkingArea.Height - formInfo.Height - 50;
                    Rectangle rect = new Rectangle(x, y, formInfo.Width + 20, formInfo.Height + 20);
                    formInfo.Show(this.main.dockPanel, DockState.Float, rect);
                    GlobalValues.IsOpenWarningFlag = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>  
        /// 设置消息隐藏提示框在右下角
        /// </summary> 
        /// <param name="isNomal"></param>
        public void SetFormWarningInfoLocation(bool isNomal = false)
        {
            // The form's size is read on the calling thread, while Left and Top are set through
            // main.Invoke. That makes the call safe to make off the UI thread, but it blocks until
            // the UI thread has run the assignment.
            try
            {
                if (GlobalFunctions.FormIsExist((int)GlobalConstants.FormKey.OrderWarningInfo))
                {
                    int frmWidth = ((FormWarningInfo)GlobalFunctions.getFormByFormKey(((int)GlobalConstants.FormKey.OrderWarningInfo))).Width;
                    int frmHeight = ((FormWarningInfo)GlobalFunctions.getFormByFormKey(((int)GlobalConstants.FormKey.OrderWarningInfo))).Height;
                    // With isNomal true the form is placed against the screen working area.
                    // Otherwise it is placed against the main form's size, with a 30 pixel margin
                    // in both cases. Nothing happens if no warning form is registered.
                    if (isNomal)
                    {
                        main.Invoke((Action)(() =>
                        {
                            ((FormWarningInfo)GlobalFunctions.getFormByFormKey(((int)GlobalConstants.FormKey.OrderWarningInfo))).Left = SystemInformation.WorkingArea.Width - frmWidth - 30;
                            ((FormWarningInfo)GlobalFunctions.getFormByFormKey(((int)GlobalConstants.FormKey.OrderWarningInfo))).Top = SystemInformation.WorkingArea.Height - frmHeight - 30;
                        }));
                    }
                    else
                    {
                        main.Invoke((Action)(() =>
                        {
                            ((FormWarningInfo)GlobalFunctions.getFormByFormKey(((int)GlobalConstants.FormKey.OrderWarningInfo))).Left = main.Width - frmWidth - 30;
                            ((FormWarningInfo)GlobalFunctions.getFormByFormKey(((int)GlobalConstants.FormKey.OrderWarningInfo))).Top = main.Height - frmHeight - 30;
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion 断开提示

        #region 处理全局委托

        //刷新期货数据
        public void doFreshOrderDataListFutures()
        {
            // Empties the general and Ine order and pending-order lists before the request. The
            // lists are then rebuilt from the server's reply instead of being merged with stale
            // rows.
            try
            {
                lock (GlobalValues.WeiTuoDataList)
                {
                    GlobalValues.WeiTuoDataList.Clear();
                }
                lock (GlobalValues.GuaDanDataList)
                {
                    GlobalValues.GuaDanDataList.Clear();
                }
                lock (GlobalValues.WeiTuoDataListIne)
                {
                    GlobalValues.WeiTuoDataListIne.Clear();
                }
                lock (GlobalValues.GuaDanDataListIne)
                {
                    GlobalValues.GuaDanDataListIne.Clear();
                }
                // Both refresh flags are set before requestOrder, so they are already in place
                // when the reply is handled.
                AccountManager.Futures.isFrushFutures = true;
                AccountManager.Futures.isFrushOrderDataList = true;
                AccountManager.Futures.FrontServer.requestOrder(true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //刷新内盘期货数据
        public void doFreshOrderDataListFuturesInner()
        {
            // Empties the domestic futures order and pending-order lists and marks the order list
            // for refresh.
            try
            {
                lock (GlobalValues.WeiTuoDataListFuturesCN)
                {
                    GlobalValues.WeiTuoDataListFuturesCN.Clear();
                }
                lock (GlobalValues.GuaDanDataListFuturesCN)
                {
                    GlobalValues.GuaDanDataListFuturesCN.Clear();
                }
                AccountManager.FuturesCN.isFrushOrderDataList = true;
                // InnerTradeFlag picks the server. When it is false, orders are requested over the
                // main form's CITT connection with the FuturesCN flag set. When it is true, they
                // go through the Futures front server with the Futures flag set instead.
                if (!GlobalValues.InnerTradeFlag)
                {
                    AccountManager.FuturesCN.isFrushFutures = true;
                    main.frontServerConnectionObj_CITT.requestOrderList();
                }
                else
                {
                    AccountManager.Futures.isFrushFutures = true;
                    AccountManager.Futures.FrontServer.requestOrder(true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
