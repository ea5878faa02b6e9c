/*
 * Runs delayed, one-shot follow-up actions for a single order held in weituo: a reminder popup, an
 * automatic order chase, an automatic price chase and an automatic close. Each public Task method
 * uses Invoke to move onto the main form's thread. There it disposes any pending timer of its kind
 * and starts a fresh WinForms timer, so at most one of each kind waits at a time. When a timer
 * fires, its handler checks the order's current status, acts through server or
 * server.main.strategyTriggerLogic, and disposes that timer so it fires only once. weituo and
 * server must be set before any Task method is called.
 */
using System;
using System.Threading;

using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Controls;

using FenneLio;
using VelnoVik.Strategy;
using VelnoVik;
using BaseLib;
using BaseLib.Bean;

namespace IxviVel
{
    /// <summary>
    /// Keeps one order and its timers; each timer field is null whenever nothing of that kind is
    /// pending.
    /// </summary>
    public class StrategyWeiTuoLogic
    {
        /// <summary>
        /// The order that the timer handlers read and change; its status and BeiDongDealedFlag
        /// decide what each tick does.
        /// </summary>
        public WeiTuoInfo weituo;
        /// <summary>
        /// Supplies the main form used for Invoke and the trigger logic; a null server makes each
        /// Task method throw inside its try, so the error is logged and no timer starts.
        /// </summary>
        public FrontServerObj server;

        //<提醒用>
        public FormMsgDanTui msgWin;
        //<定时Notify>
        public System.Windows.Forms.Timer timer_Notify;
        /// <summary>
        /// These timers are created only on the main form's thread, because a WinForms timer raises
        /// Tick on the thread that created it and needs that thread's message loop.
        /// </summary>
        public System.Windows.Forms.Timer timer_Order;
        public System.Windows.Forms.Timer timer_OrderPrice;
        public System.Windows.Forms.Timer timer_PingCang;

        public void TaskTimeNotify()
        {
            try
            {
                FormMain main = server.main;
                main.Invoke(new Action(() =>
                    {
                        // Disposing the pending timer first keeps an earlier countdown from also
                        // firing.
                        if (timer_Notify != null)
                        {
                            timer_Notify.Stop();
                            timer_Notify.Dispose();
                            timer_Notify = null;
                        }
                        //<提醒用>
                        if (msgWin != null)
                        {
                            // The open reminder is closed so the next tick can open a fresh one,
                            // since NotifyMsg does nothing while msgWin is set.
                            msgWin.Close();
                            msgWin = null;
                        }

                        timer_Notify = new System.Windows.Forms.Timer();
                        // Interval is in milliseconds, so a NotifyTimes of 5 gives 5000. A
                        // NotifyTimes of 0 or less gives an interval below 1, which the WinForms
                        // timer rejects with an exception that Invoke passes back to the catch
                        // below.
                        timer_Notify.Interval = weituo.NotifyTimes * 1000;
                        timer_Notify.Enabled = true;
                        // Subscribing after Enabled is set still catches the first tick, because
                        // that tick is queued on this same thread and cannot run until this lambda
                        // returns.
                        timer_Notify.Tick += new EventHandler(timer_TaskTimeNotify);
                        timer_Notify.Start();
                    }));
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }
        private void timer_TaskTimeNotify(object sender, EventArgs e)
        {
            try
            {
                if (server != null)
                {
                    // The reminder is shown only while the order is in one of these three
                    // statuses; for any other status the timer is simply disposed.
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN || weituo.status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                    {
                        NotifyMsg();

                        GlobalFunctions.logOperation(weituo.code + " ;策略被动腿单腿提醒");
                    }
                }
                // Disposal runs whether or not a reminder was shown, which is what makes this
                // timer one-shot.
                if (timer_Notify != null)
                {
                    timer_Notify.Stop();
                    timer_Notify.Dispose();
                    timer_Notify = null;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void NotifyMsg()
        {
            try
            {
                FormMain main = server.main;
                main.Invoke(new Action(() =>
                {
                    // Skips opening when a window is already up or when the close handler has
                    // already set BeiDongDealedFlag on the order.
                    if (msgWin == null && !weituo.BeiDongDealedFlag)
                    {
                        msgWin = new FormMsgDanTui(GlobalFunctions.getTxtByKey("Msg_Content_100390", null), weituo);
                        msgWin.InfoHandler += new InfoEvent.InfoEventHander(server.main.Info_InfoHandler);
                        // Places the window near the bottom-right using the main form's size: with
                        // a main width of 1200 and a window width of 300, Left is 1200 - 300 - 25
                        // = 875.
                        msgWin.Left = server.main.Width - msgWin.Width - 25;
                        msgWin.Top = server.main.Height - msgWin.Height - 55;
                        msgWin.Show();
                    }
                }
                                ));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        private void timer_TaskTimeOrder(object sender, EventArgs e)
        {
            try
            {
                if (server != null)
                {
                    // Only YIPAIDUI and BUFEN orders are chased. The flag is set on weituo before
                    // BeiDongZhuiDan is called, so it is already true when that call receives the
                    // order.
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        weituo.isAutoTimerZhuiDan = true;
                        server.main.strategyTriggerLogic.BeiDongZhuiDan(weituo);
                    }
                }
                if (timer_Order != null)
                {
                    timer_Order.Stop();
                    timer_Order.Dispose();
                    timer_Order = null;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Interval is secondes * 1000; calling this again before the tick replaces the pending
        /// countdown instead of adding a second one.
        /// </summary>
        public void TaskTimeOrder(int secondes)
        {
            try
            {
                FormMain main = server.main;
                main.Invoke(new Action(() =>
                {
                    if (timer_Order != null)
                    {
                        timer_Order.Stop();
                        timer_Order.Dispose();
                        timer_Order = null;
                    }

                    timer_Order = new System.Windows.Forms.Timer();
                    timer_Order.Interval = secondes * 1000;
                    timer_Order.Enabled = true;
                    timer_Order.Tick += new EventHandler(timer_TaskTimeOrder);
                    timer_Order.Start();
                }));
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Works the same way as TaskTimeOrder but for the price chase; it has its own timer, so
        /// both kinds can be pending at once.
        /// </summary>
        public void TaskTimeOrderPrice(int secondes)
        {
            try
            {
                FormMain main = server.main;
                main.Invoke(new Action(() =>
                {
                    if (timer_OrderPrice != null)
                    {
                        timer_OrderPrice.Stop();
                        timer_OrderPrice.Dispose();
                        timer_OrderPrice = null;
                    }

                    timer_OrderPrice = new System.Windows.Forms.Timer();
                    timer_OrderPrice.Interval = secondes * 1000;
                    timer_OrderPrice.Enabled = true;
                    timer_OrderPrice.Tick += new EventHandler(timer_TaskTimeOrderPrice);
                    timer_OrderPrice.Start();
                }));
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }

        private void timer_TaskTimeOrderPrice(object sender, EventArgs e)
        {
            try
            {
                if (server != null)
                {
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                    {
                        // As with the order chase, the auto-timer flag is set before
                        // BeiDongZhuiJia runs.
                        weituo.isAutoTimerZhuiJia = true;
                        server.main.strategyTriggerLogic.BeiDongZhuiJia(weituo);
                    }
                }
                if (timer_OrderPrice != null)
                {
                    timer_OrderPrice.Stop();
                    timer_OrderPrice.Dispose();
                    timer_OrderPrice = null;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Picks at most one close action per order. Every branch sets BeiDongDealedFlag, and every
        /// branch needs it clear, so a later close timer does nothing for this order.
        /// </summary>
        private void timer_TaskTimePingCang(object sender, EventArgs e)
        {
            try
            {
                if (server != null)
                {
                    // A YIPAIDUI order is cancelled rather than closed. Orders whose
                    // jiaoyisuo_code passes isInnerFuturesContract go through
                    // doCancelOrderFuturesCN, and all others go through doCancelOrderFutures.
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI  && !weituo.BeiDongDealedFlag)
                    {
                        weituo.isPingZhuDong = true;
                        weituo.isPingZhuDongAutoTimer = true;
                        weituo.BeiDongDealedFlag = true;
                        if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                        {
                            server.doCancelOrderFuturesCN(weituo);
                        }
                        else
                        {
                            server.doCancelOrderFutures(weituo);
                        }
                    }
                    else if (weituo.status != GlobalConstants.TRADE_STATUS_BUFEN && !weituo.BeiDongDealedFlag)
                    {
                        // Reached for any status other than YIPAIDUI and BUFEN, because a YIPAIDUI
                        // order with the flag clear is taken by the first branch. The order is
                        // closed through PingCangZhuDong with 1 as the second argument.
                        weituo.BeiDongDealedFlag = true;
                        weituo.isPingZhuDong = true;
                        weituo.isPingZhuDongAutoTimer = true;
                        server.main.strategyTriggerLogic.PingCangZhuDong(weituo, 1);
                    }
                    else if (weituo.status == GlobalConstants.TRADE_STATUS_BUFEN && !weituo.BeiDongDealedFlag)
                    {
                        // A BUFEN order is only marked as handled: no cancel or close is sent, but
                        // NotifyMsg will no longer open a reminder for it.
                        weituo.BeiDongDealedFlag = true;
                    }
                }
                if (timer_PingCang != null)
                {
                    timer_PingCang.Stop();
                    timer_PingCang.Dispose();
                    timer_PingCang = null;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A secondes of 10 runs the close check once after 10000 ms; a value of 0 fails when
        /// Interval is set, and the failure is logged.
        /// </summary>
        public void TaskTimePingCang(int secondes)
        {
            try
            {
                FormMain main = server.main;
                main.Invoke(new Action(() =>
                {
                    if (timer_PingCang != null)
                    {
                        timer_PingCang.Stop();
                        timer_PingCang.Dispose();
                        timer_PingCang = null;
                    }

                    timer_PingCang = new System.Windows.Forms.Timer();
                    timer_PingCang.Interval = secondes * 1000;
                    timer_PingCang.Enabled = true;
                    timer_PingCang.Tick += new EventHandler(timer_TaskTimePingCang);
                    timer_PingCang.Start();
                }));
            }
            catch (Exception e)
            {
                BaseLib.GlobalFunctions.logException(e);
            }
        }
    }
}
