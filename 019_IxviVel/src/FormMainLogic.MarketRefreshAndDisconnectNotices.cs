/*
 * Keeps market quotes and order data current for the main form. Two background polling loops push
 * pending quote updates to instruments and strategies. Two clear routines wipe one exchange's
 * stock trade data. Notice routines show and place the single warning window, and two refresh
 * routines empty futures order lists and ask a server to send them again. Both loops share
 * marketFreshFlag and marketStopTime, so either Stop method ends whichever loop is running, and
 * both read the same pause timer. Each loop wakes every 100 ms and sets startReceiveMarketDataFlag
 * again once a pause has lasted long enough.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Communication;


namespace IxviVel
{
    public partial class FormMainLogic
    {
        /// <summary>
        /// Run flag for both polling loops; set true when a loop starts and cleared by either Stop
        /// method, so it never tells which loop it belongs to.
        /// </summary>
        private bool marketFreshFlag = false;
        /// <summary>
        /// Time the quote refresh was first seen paused, held as a TimeSpan of DateTime ticks; the
        /// 1900-01-01 value is a sentinel meaning no pause is being timed, and both loops compare
        /// against that exact value.
        /// </summary>
        private TimeSpan marketStopTime = new TimeSpan(new DateTime(1900,1,1).Ticks);


        /// <summary>
        /// Empties every KRX stock list in TradeDataManager and drops KRX orders from the three
        /// global order dictionaries, leaving orders of other markets untouched; any exception is
        /// logged and stops the remaining steps.
        /// </summary>
        public void clearTradeDataStockKRX()
        {
            try
            {
                // Each list is locked on its own object only while it is cleared, so other threads
                // that lock the same list never see it half emptied.
                lock(TradeDataManager.StockKRX.ChiCangDataList) { TradeDataManager.StockKRX.ChiCangDataList.Clear(); }
                lock (TradeDataManager.StockKRX.ChengJiaoDataList) { TradeDataManager.StockKRX.ChengJiaoDataList.Clear(); }
                lock (TradeDataManager.StockKRX.ChengJiaoDetailDataList) { TradeDataManager.StockKRX.ChengJiaoDetailDataList.Clear(); }
                lock (TradeDataManager.StockKRX.WeiTuoDataList) { TradeDataManager.StockKRX.WeiTuoDataList.Clear(); }
                // The three dictionaries index the same orders by local number, order number and
                // system number, so an order must be removed from all three; entries are removed
                // while the dictionary is being enumerated.
                foreach (KeyValuePair<string, WeiTuoInfo> item in GlobalValues.weituoDataDicLocal)
                {
                    // KRX orders are recognised only by the prefix of localNo, never by key,
                    // because the OrderNo and SystemNo dictionaries are keyed by other numbers.
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKKRX_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicLocal.TryRemove(item.Key, out value);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> item in GlobalValues.weituoDataDicOrderNo)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKKRX_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(item.Key, out value);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> item in GlobalValues.weituoDataDicSystemNo)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKKRX_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(item.Key, out value);
                    }
                }
                // Pending-order list is cleared after the dictionaries, so an exception in the
                // loops above leaves it filled.
                lock (TradeDataManager.StockKRX.GuaDanDataList) { TradeDataManager.StockKRX.GuaDanDataList.Clear(); }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }

        }
        /// <summary>
        /// Same sequence as the KRX routine but for the SGXQ market and its local-number prefix;
        /// both routines must be kept in step if a list or dictionary is added.
        /// </summary>
        public void clearTradeDataStockSGXQ()
        {
            try
            {
                lock (TradeDataManager.StockSGXQ.ChiCangDataList) { TradeDataManager.StockSGXQ.ChiCangDataList.Clear(); }
                lock (TradeDataManager.StockSGXQ.ChengJiaoDataList) { TradeDataManager.StockSGXQ.ChengJiaoDataList.Clear(); }
                lock (TradeDataManager.StockSGXQ.ChengJiaoDetailDataList) { TradeDataManager.StockSGXQ.ChengJiaoDetailDataList.Clear(); }
                lock (TradeDataManager.StockSGXQ.WeiTuoDataList) { TradeDataManager.StockSGXQ.WeiTuoDataList.Clear(); }
                // Only entries whose localNo starts with the SGXQ prefix are removed, so a KRX
                // order with the same key shape survives.
                foreach (KeyValuePair<string, WeiTuoInfo> item in GlobalValues.weituoDataDicLocal)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKSGXQ_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicLocal.TryRemove(item.Key, out value);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> item in GlobalValues.weituoDataDicOrderNo)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKSGXQ_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicOrderNo.TryRemove(item.Key, out value);
                    }
                }
                foreach (KeyValuePair<string, WeiTuoInfo> item in GlobalValues.weituoDataDicSystemNo)
                {
                    if (item.Value.localNo.StartsWith(GlobalConstants.STOCKSGXQ_ORDER_LOCALNO_START))
                    {
                        WeiTuoInfo value;
                        GlobalValues.weituoDataDicSystemNo.TryRemove(item.Key, out value);
                    }
                }
                lock (TradeDataManager.StockSGXQ.GuaDanDataList) { TradeDataManager.StockSGXQ.GuaDanDataList.Clear(); }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }

        }


        /// <summary>
        /// Blocking polling loop that applies pending quotes to stocks, futures, inner futures and
        /// spot instruments; meant to run on its own thread until TaskFreshMarket_Stop or
        /// TaskFreshMarketStrategy_Stop clears marketFreshFlag or needFreshMarketFlag turns false.
        /// </summary>
        public void TaskFreshMarket_Start()
        {
            try
            {
                // Setting the flag here means a Stop call made before this line runs has no effect
                // and the loop still starts.
                marketFreshFlag = true;
                while (marketFreshFlag && needFreshMarketFlag)
                {
                    try
                    {
                        // While the main form is dragged, no quotes are applied, which also keeps
                        // the pause timer from advancing in that time.
                        if (GlobalValues.isMovingMainForm)
                        {
                            Thread.Sleep(100);
                            continue;
                        }
                        // Paused branch: with quotes not being received, the first pass stamps
                        // marketStopTime and later passes measure from it; during data loading
                        // nothing is timed.
                        if (!GlobalValues.startReceiveMarketDataFlag)
                        {
                            if (!GlobalValues.IsLoadingDataFlag)
                            {
                                if (marketStopTime == new TimeSpan(new DateTime(1900, 1, 1).Ticks))
                                {
                                    marketStopTime = new TimeSpan(DateTime.Now.Ticks);
                                }
                                else
                                {
                                    TimeSpan tsk = new TimeSpan(DateTime.Now.Ticks);
                                    // Only the Seconds component of the difference is compared;
                                    // for example, stamped at 09:00:00 and checked at 09:00:12
                                    // gives Seconds 12, so refresh is switched back on; a
                                    // difference of 1 min 5 s gives Seconds 5 and does not.
                                    if (tsk.Subtract(marketStopTime).Seconds >= 10)
                                    {
                                        // Turning the flag back on makes the next pass take the
                                        // refresh branch, and the sentinel is restored so a later
                                        // pause is timed from zero.
                                        GlobalValues.startReceiveMarketDataFlag = true;
                                        marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);
                                        GlobalFunctions.logOperation("行情停止刷新10秒后没有恢复刷新，系统自动恢复刷新！");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any running refresh clears the pause timer, so a pause is always
                            // timed from the pass where it begins.
                            marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);

                            // Lists are walked from the end, and the Count > i check skips an
                            // index that another thread has removed since the loop bound was read.
                            for (int i = GlobalValues.currRequestedMarketStockList.Count - 1; i >= 0; i--)
                            {
                                if (GlobalValues.currRequestedMarketStockList.Count > i)
                                {
                                    StockInfo stock = GlobalValues.currRequestedMarketStockList[i];
                                    if (stock.hasNewMarketNeedUpdate)
                                    {
                                        stock.freshMarket();
                                        // After a stock's quote is applied, each running market
                                        // maker attached to it is flagged hasMarketChanged so it
                                        // reacts to the new price; stopped or null makers are
                                        // skipped.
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
                            // Futures only have their quote applied; no market maker or strategy
                            // is notified here.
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
                            // When isFreshFuturesInnerMarketDirectly is true, inner futures quotes
                            // are applied elsewhere and this loop leaves them alone.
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
                            // Spot instruments also run local strategy order triggers, but only
                            // when isStrategyOnLocalFlag is set and only for instruments that just
                            // received a new quote.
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
                                            main.strategyTriggerLogic.doStrategyOrderTrigger(stock);
                                        }
                                    }
                                }
                            }
                            // Alarm checks and the multi-level refresh event fire once per refresh
                            // pass, after every list has been handled, and not at all while
                            // paused.
                            main.alarmtimer_Tick();
                            GlobalEvents.OnRefreshMarketMultiLevel?.Invoke();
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
        /// Second polling loop for instruments in currRequestedMarketSelfStrategyList; it uses the
        /// same pause timer and 100 ms cadence as TaskFreshMarket_Start but feeds quotes to
        /// strategy objects and fires their orders and cancels.
        /// </summary>
        public void TaskFreshMarketStrategy_Start()
        {
            try
            {
                // Shares marketFreshFlag with the first loop, so starting and stopping them cannot
                // be done separately.
                marketFreshFlag = true;
                while (marketFreshFlag && needFreshMarketFlag)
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
                            /////行情服务器断开10秒后，若没有重新连接上，则自动恢复刷新，系统启动时默认停止刷新，加载数据期间，不记录这个时间////
                            if (!GlobalValues.IsLoadingDataFlag)
                            {
                                if (marketStopTime == new TimeSpan(new DateTime(1900, 1, 1).Ticks))
                                {
                                    marketStopTime = new TimeSpan(DateTime.Now.Ticks);
                                }
                                else
                                {
                                    TimeSpan tsk = new TimeSpan(DateTime.Now.Ticks);
                                    if (tsk.Subtract(marketStopTime).Seconds >= 10)
                                    {
                                        GlobalValues.startReceiveMarketDataFlag = true;
                                        marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);
                                        GlobalFunctions.logOperation("行情停止刷新10秒后没有恢复刷新，系统自动恢复刷新！");
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Resetting here also resets the timer used by TaskFreshMarket_Start,
                            // since marketStopTime is one field.
                            marketStopTime = new TimeSpan(new DateTime(1900, 1, 1).Ticks);
                            // With isStrategyOnLocalFlag false the refresh branch does nothing,
                            // not even raising OnRefreshMarketMultiLevel.
                            if (GlobalValues.isStrategyOnLocalFlag)
                            {
                                // Walked forward with a Count > i recheck, so a removal by another
                                // thread during the pass may skip the item that moves into the
                                // freed index.
                                for (int i = 0; i < GlobalValues.currRequestedMarketSelfStrategyList.Count; i++)
                                {
                                    if (GlobalValues.currRequestedMarketSelfStrategyList.Count > i)
                                    {
                                        StockInfo stock = GlobalValues.currRequestedMarketSelfStrategyList[i];
                                        if (stock != null && stock.hasNewMarketNeedUpdate && stock.strategyInfo != null)
                                        {
                                            // The update flag is cleared before processing, so a
                                            // quote that arrives during the steps below sets it
                                            // again and is handled on the next pass rather than
                                            // lost.
                                            stock.hasNewMarketNeedUpdate = false;
                                            //更新自主交易策略数据
                                            stock.strategyInfo.SetNewMarketInfo(null, stock);
                                            // Condition orders are re-evaluated only if the
                                            // strategy owns orders; the active and two passive
                                            // legs are then triggered each in turn when present.
                                            if (stock.strategyOrderList.Count > 0)
                                            {
                                                //更新自主交易条件单的触发条件及生成的报单数据
                                                main.strategyTriggerLogic.triggerOrder(stock);
                                            }
                                            //触发委托
                                            if (stock.strategyInfo.zhudong != null)
                                            {
                                                main.strategyTriggerLogic.doStrategyOrderTrigger(stock.strategyInfo.zhudong);
                                            }
                                            if (stock.strategyInfo.beidong1 != null)
                                            {
                                                main.strategyTriggerLogic.doStrategyOrderTrigger(stock.strategyInfo.beidong1);
                                            }
                                            if (stock.strategyInfo.beidong2 != null)
                                            {
                                                main.strategyTriggerLogic.doStrategyOrderTrigger(stock.strategyInfo.beidong2);
                                            }
                                            //触发撤单
                                            if (stock.strategyInfo.needCancelFlag)
                                            {
                                                for (int j = stock.strategyOrderList.Count - 1; j >= 0; j--)
                                                {
                                                    WeiTuoInfo weituo = stock.strategyOrderList[j];
                                                    weituo.triggerZhuDongFlag = false;
                                                    main.strategyTriggerLogic.doCancelOrderStrategy(weituo);
                                                }
                                            }
                                        }
                                    }
                                }
                                // Raised once per pass after all strategy instruments are
                                // processed.
                                GlobalEvents.OnRefreshMarketMultiLevel?.Invoke();
                            }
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
        /// Only clears the shared run flag; the loop ends at its next check, up to about 100 ms
        /// later, and this also stops TaskFreshMarketStrategy_Start.
        /// </summary>
        public void TaskFreshMarket_Stop()
        {
            try
            {
                marketFreshFlag = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Identical to TaskFreshMarket_Stop: it clears the same flag, so it stops whichever
        /// polling loop is running.
        /// </summary>
        public void TaskFreshMarketStrategy_Stop()
        {
            try
            {
                marketFreshFlag = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 公共的服务器断开链接通知
        /// </summary>
        /// <param name="openFlag">类别</param>
        public void ServerDisconnectedToNotice(string openFlag)
        {
            try
            {
                // The warning window (BaseLib's one instance) lists the disconnected servers itself
                // from the servers' connect events. When it is already registered under key 3010,
                // it is shown again only if IsOpenWarningFlag is false.
                if (GlobalFunctions.FormIsExist(3010) && FormWarningInfo.Instance != null)
                {
                    FormWarningInfo frm = FormWarningInfo.Instance;
                    // An existing window is shown again only when IsOpenWarningFlag is false; when
                    // the flag is true the call leaves the window as it is.
                    if (!GlobalValues.IsOpenWarningFlag)
                    {
                        frm.Show();
                    }
                }
                else
                {
                    // First display: the window is owned by the main form, shown, and then moved
                    // near the main form's lower-right corner.
                    FormWarningInfo frm = FormWarningInfo.Instance;
                    frm.Owner = main;

                    frm.Show();
                    // Left and Top use the main form's Width and Height with a 30 px margin; for
                    // example, a 1200 px wide main form and a 400 px window give Left 770.
                    frm.Left = main.Width - frm.Width - 30;
                    frm.Top = main.Height - frm.Height - 30;
                    // Clamping to zero keeps the window's corner on screen when the main form is
                    // smaller than the window.
                    if (frm.Left < 0) frm.Left = 0;
                    if (frm.Top < 0) frm.Top = 0;
                    // Marks the warning window as open, which the single-string overload checks
                    // before showing an existing window again.
                    GlobalValues.IsOpenWarningFlag = true;
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        /// <summary>
        /// 公共的服务器断开链接通知
        /// </summary>
        /// <param name="openFlagList">类别</param>
        public void ServerDisconnectedToNotice(List<string> openFlagList)
        {
            try
            {
                // Unlike the single-string overload, an existing window is shown again without
                // checking IsOpenWarningFlag.
                if (GlobalFunctions.FormIsExist(3010) && FormWarningInfo.Instance != null)
                {
                    FormWarningInfo frm = FormWarningInfo.Instance;
                    frm.Show();
                }
                else
                {
                    FormWarningInfo frm = FormWarningInfo.Instance;
                    // Manual start position is needed so the Location set below is kept when the
                    // window is first shown.
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Owner = main;

                    frm.StartPosition = FormStartPosition.Manual;
                    frm.ShowInTaskbar = false;

                    // Placed from the screen working area rather than the main form; for example,
                    // a 1920x1040 working area and a 400x200 window give left 1500 and top 790.
                    int left = SystemInformation.WorkingArea.Width - frm.Width - 20;
                    int top = SystemInformation.WorkingArea.Height - frm.Height - 50;
                    // Only the rectangle's Location is used; the extra 20 px on its size has no
                    // effect on the window.
                    Rectangle rectFloat = new Rectangle(left, top, frm.Width + 20, frm.Height + 20);

                    frm.Location = rectFloat.Location;
                    frm.Show();

                    GlobalValues.IsOpenWarningFlag = true;
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        /// <summary>
        /// Moves an open warning window to the lower-right corner, of the screen working area when
        /// isNomal is true or of the main form otherwise, with a 30 px margin; does nothing if no
        /// window is registered under key 3010.
        /// </summary>
        public void SetFormWarningInfoLocation(bool isNomal=false)
        {
            try
            {
                if (GlobalFunctions.FormIsExist(3010))
                {
                    // Width and height are read on the calling thread before the move is sent to
                    // the main form's UI thread with Invoke.
                    int frmWidth = (GlobalFunctions.getFormByFormKey(3010) as FormWarningInfo).Width;
                    int frmHeight = (GlobalFunctions.getFormByFormKey(3010) as FormWarningInfo).Height;
                    if (isNomal)
                    {
                        // Invoke blocks until the UI thread has moved the window, so this must not
                        // be called from a thread the UI thread is waiting on.
                        main.Invoke(new Action(() => {
                            (GlobalFunctions.getFormByFormKey(3010) as FormWarningInfo).Left = SystemInformation.WorkingArea.Width - frmWidth - 30;
                            (GlobalFunctions.getFormByFormKey(3010) as FormWarningInfo).Top = SystemInformation.WorkingArea.Height - frmHeight - 30;
                        }));
                    }
                    else {
                        // Main-form-relative placement matches the one used on first display in
                        // the single-string ServerDisconnectedToNotice.
                        main.Invoke(new Action(() => {
                            (GlobalFunctions.getFormByFormKey(3010) as FormWarningInfo).Left = main.Width - frmWidth - 30;
                            (GlobalFunctions.getFormByFormKey(3010) as FormWarningInfo).Top = main.Height - frmHeight - 30;
                        }));
                    }

                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }


        /// <summary>
        /// Empties the futures order lists and pending-order lists, including the Ine lists, then
        /// asks frontServerObj to send the orders again.
        /// </summary>
        public void doFreshOrderDataListFutures()
        {
            try
            {
                // Lists are cleared before the request, so replies are added to empty lists
                // instead of being appended to old entries.
                lock (GlobalValues.WeiTuoDataList) { GlobalValues.WeiTuoDataList.Clear(); }
                lock (GlobalValues.GuaDanDataList) { GlobalValues.GuaDanDataList.Clear(); }
                lock (GlobalValues.WeiTuoDataListIne) { GlobalValues.WeiTuoDataListIne.Clear(); }
                lock (GlobalValues.GuaDanDataListIne) { GlobalValues.GuaDanDataListIne.Clear(); }

                // Both flags are set before the request is sent, so they are already in place when
                // the reply is handled.
                GlobalValues.isFrushFutures = true;
                GlobalValues.isFrushOrderDataList = true;
                main.frontServerObj.requestOrder(true);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }


        }
        /// <summary>
        /// Empties the CN futures order and pending-order lists and requests them again from one of
        /// two servers, chosen by InnerTradeFlag.
        /// </summary>
        public void doFreshOrderDataListFuturesInner()
        {
            try
            {
                lock (GlobalValues.WeiTuoDataListFuturesCN) { GlobalValues.WeiTuoDataListFuturesCN.Clear(); }
                lock (GlobalValues.GuaDanDataListFuturesCN) { GlobalValues.GuaDanDataListFuturesCN.Clear(); }

                // With InnerTradeFlag true, isFrushFuturesCN is set and the request goes through
                // frontServerObj; with it false, the CITT connection's requestOrderList is used
                // and isFrushFuturesCN is left unchanged.
                if (GlobalValues.InnerTradeFlag)
                {
                    GlobalValues.isFrushFuturesCN = true;
                }
                GlobalValues.isFrushOrderDataList = true;
                if (!GlobalValues.InnerTradeFlag)
                {
                    main.frontServerConnectionObj_CITT.requestOrderList();
                }
                else
                {
                    main.frontServerObj.requestOrder(true);
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }


        }
    }
}
