/*
 * Handles the maker window's buttons, left menu and panel events. Start and stop pass
 * currentStockInfo to the trigger, then refresh the buttons from its MarketMaker's IsRunning.
 * Modify and cancel read the rows selected in the order grid and act only on queued or partly
 * filled orders. The size and splitter handlers keep holdWidthRate and runLogWidthRate in step
 * with the panel widths, so that resizing the window or hiding the log restores the same shares.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;

namespace ValneNia
{
    /// <summary>
    /// The handlers the designer wires and the other pieces call that no piece holds: start and
    /// stop of the selected maker set, modify and cancel of its orders, the left menu and the
    /// layout of the log, hold and fill panels.
    /// </summary>
    public partial class FormMakerMain : DummyDoc, FormInterface
    {
        #region 做市启停
        /// <summary>
        /// Start is enabled for a selected set that stands still, stop for one that runs.
        /// </summary>
        private void SetBtnEnable()
        {
            try
            {
                // The call may come from a non-UI thread; it is re-run on the UI thread through
                // Invoke, and this call returns, so the buttons are only touched there.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(SetBtnEnable));
                    return;
                }
                // With no selected item, or no set on it, both buttons are disabled.
                MakerSet maker = currentStockInfo == null ? null : currentStockInfo.MarketMaker;
                btn_start.Enabled = maker != null && !maker.IsRunning;
                btn_stop.Enabled = maker != null && maker.IsRunning;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("做市商启动操作");
                // The button state is refreshed right after the call, so it shows whatever
                // IsRunning now reports.
                trigger.StartOneMarketSet(currentStockInfo);
                SetBtnEnable();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_stop_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("做市商停止操作");
                trigger.StopOneMarketSet(currentStockInfo);
                SetBtnEnable();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 改单撤单
        /// <summary>
        /// A working order (queued or partly filled) is modified in the futures or the stock
        /// modify window, which the main window opens for the resting order of the same number.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("做市商改单操作");
                // Only the first selected row is modified, even when several are selected.
                WeiTuoInfo weituo = SelectedOrders().FirstOrDefault();
                if (weituo == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004"));
                    return;
                }
                if (!IsWorking(weituo))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003"));
                    return;
                }
                // The resting order is looked up first in GlobalValues.GuaDanDataList, which
                // raises code 1068, and otherwise in the StockHKEX list, which raises 1066. If
                // neither list has the order number, nothing is raised and no message is shown.
                GuaDanInfo guaDan = GlobalValues.GuaDanDataList.FirstOrDefault(p => p.orderNo == weituo.orderNo);
                int infoType = 1068;
                if (guaDan == null)
                {
                    guaDan = TradeDataManager.StockHKEX.GuaDanDataList.FirstOrDefault(p => p.orderNo == weituo.orderNo);
                    infoType = 1066;
                }
                if (guaDan != null)
                {
                    TriggerEvent(this, infoType, guaDan);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btnCancelSelected_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("做市商撤选中操作");
            List<WeiTuoInfo> orders = SelectedOrders();
            if (orders.Count == 0)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004"));
                return;
            }
            // CancelOrders has its own try/catch, so an error while cancelling is logged instead
            // of escaping this handler.
            CancelOrders(orders);
        }

        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("做市商撤全部操作");
            // ToList takes a copy, so the loop in CancelOrders walks a fixed list.
            CancelOrders(GlobalValues.WeiTuoDataListMarketMaker.ToList());
        }

        private List<WeiTuoInfo> SelectedOrders()
        {
            // Rows whose bound item is not a WeiTuoInfo are dropped; the order follows
            // SelectedRows.
            return dgv_OrderListDetail.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as WeiTuoInfo).Where(w => w != null).ToList();
        }

        private static bool IsWorking(WeiTuoInfo weituo)
        {
            return weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN;
        }

        /// <summary>
        /// Each working order is cancelled through the trigger under the set that placed it.
        /// </summary>
        private void CancelOrders(List<WeiTuoInfo> orders)
        {
            try
            {
                // Orders that are not working are skipped silently; a selection of only filled
                // orders cancels nothing and shows no message.
                foreach (WeiTuoInfo weituo in orders.Where(IsWorking))
                {
                    // The set is found by matching the order's strategyId to KeyId; the last
                    // argument is true only when a match was found.
                    MakerSet makerSet = CommonValues.MakerSetList.FirstOrDefault(x => x.KeyId == weituo.strategyId);
                    trigger.cancelOrderByWeiTuoInfo(weituo, makerSet, makerSet != null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 窗体激活时调用: with linkage on, this window becomes the active market window and asks
        /// for its quotes again.
        /// </summary>
        public void WindowActived(bool isManualFlag = false)
        {
            try
            {
                // With linkage off, activation changes nothing.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                GlobalValues.activedMarketFormKey = FORM_KEY;
                // The selection handler is called with null sender and null args, so it must not
                // use them.
                this.DataGridView_Market_SelectionChanged(null, null);
                this.sendMarketDataRequestMessageReal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 左侧菜单
        /// <summary>
        /// 同时修改所在面板中所有控件的颜色
        /// </summary>
        private void SetMenuItemColor(Control control, Color foreColor, Color backColor)
        {
            // Only a control inside a Panel is handled, and every control in that panel is
            // recolored, including the one passed in.
            if (control == null || !(control.Parent is Panel))
            {
                return;
            }
            foreach (Control item in control.Parent.Controls)
            {
                item.ForeColor = foreColor;
                item.BackColor = backColor;
            }
        }

        private static Label MenuLabel(object sender)
        {
            Control control = sender as Control;
            // A Label sender is used as is; for any other control, the first Label in its parent
            // is the menu item.
            return control == null ? null : (control as Label ?? control.Parent.Controls.OfType<Label>().FirstOrDefault());
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Label label = MenuLabel(sender);
                if (label == null)
                {
                    return;
                }
                // The old item is reset before the new one is stored, so only one item keeps the
                // selected color.
                setMenuNomalColor(currentSelectedItem);
                currentSelectedItem = label;
                setMenuSelectColor(label);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void MenuItem_MouseEnter(object sender, EventArgs e)
        {
            Label label = MenuLabel(sender);
            // The current item is left alone on hover, so leaving it does not reset its selected
            // color.
            if (label != null && label != currentSelectedItem)
            {
                setMenuSelectColor(label);
            }
        }

        private void MenuItem_MouseLeave(object sender, EventArgs e)
        {
            Label label = MenuLabel(sender);
            if (label != null && label != currentSelectedItem)
            {
                setMenuNomalColor(label);
            }
        }
        #endregion

        #region 面板布局
        private void FormStrategy_SizeChanged(object sender, EventArgs e)
        {
        }

        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        private void splitter2_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        private void splitter_market_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        /// <summary>
        /// 运行日志隐藏和显示: hidden, the log keeps only its toggle strip and the hold list takes
        /// its holdWidthRate share of the freed width.
        /// </summary>
        private void pic_HideLog_Click(object sender, EventArgs e)
        {
            try
            {
                // showFlag is the log's visibility before the click; each control is set to the
                // opposite.
                bool showFlag = this.tab_StrategyRunLog.Visible;
                this.splitter_RunLog.Visible = !showFlag;
                this.tab_StrategyRunLog.Visible = !showFlag;
                this.panel_RunLog.LeftBorderFlag = showFlag;
                if (showFlag)
                {
                    // The width is stored so a later show can restore it; hidden, the panel is
                    // only as wide as the toggle container.
                    runLogWidth = panel_RunLog.Width;
                    panel_RunLog.Width = panel_runlog_showhideContainer.Width;
                    // For example, a 400-wide log tab with holdWidthRate 0.5 adds 200 to the hold
                    // list; showing the log takes the same 200 back.
                    tab_HoldList.Width += (int)(tab_StrategyRunLog.Width * this.holdWidthRate);
                }
                else
                {
                    panel_RunLog.Width = runLogWidth;
                    tab_HoldList.Width -= (int)(tab_StrategyRunLog.Width * this.holdWidthRate);
                }
                // The triangle's direction depends on the log's visibility, so the toggle is
                // repainted right after the switch.
                this.panel_runLogShowHide.Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The toggle is a triangle pointing right (hide) while the log shows, left (show) while not.
        /// </summary>
        private void panel_runLogShowHide_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int w = this.panel_runLogShowHide.Width, h = this.panel_runLogShowHide.Height;
                // For w=10 and h=20, the visible case gives (1,1), (9,10) and (1,19), a triangle
                // whose tip is at the right middle.
                PointF[] points = this.tab_StrategyRunLog.Visible
                    ? new[] { new PointF(1, 1), new PointF(w - 1, h / 2), new PointF(1, h - 1) }
                    : new[] { new PointF(1, h / 2), new PointF(w - 1, 1), new PointF(w - 1, h - 1) };
                using (SolidBrush brush = new SolidBrush(GlobalValues.MainFontColor))
                {
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.FillPolygon(brush, points);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_runlog_showhideContainer_SizeChanged(object sender, EventArgs e)
        {
            // Only Y changes, which centres the toggle vertically in its container.
            this.panel_runLogShowHide.Location = new Point(this.panel_runLogShowHide.Location.X,
                (this.panel_runlog_showhideContainer.Height - this.panel_runLogShowHide.Height) / 2);
        }

        /// <summary>
        /// The log takes runLogWidthRate of the bottom width while it shows, the hold list
        /// holdWidthRate of what is left after the log.
        /// </summary>
        private void panel_bottom_holdFill_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // For example, a width of 1000 with two 4-wide splitters gives 992; a rate of 0.3
                // gives a 297 log (297.6 truncated), and a hold rate of 0.5 gives a (992-297)*0.5
                // = 347 hold list.
                int left = this.panel_bottom_holdFill.Width - this.splitter_hold_fill.Width - this.splitter_RunLog.Width;
                this.panel_RunLog.Width = this.tab_StrategyRunLog.Visible ? (int)(left * this.runLogWidthRate) : panel_runlog_showhideContainer.Width;
                tab_HoldList.Width = (int)((left - this.panel_RunLog.Width) * this.holdWidthRate);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void splitter_hold_fill_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                // For example, hold 300 and fill 600 give 0.333. If both are 0, the decimal
                // division throws, and the exception is caught and logged.
                this.holdWidthRate = (decimal)this.tab_HoldList.Width / (this.tab_HoldList.Width + this.tab_FillList.Width);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void splitter_RunLog_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                // For example, hold 300, fill 500 and log 200 with holdWidthRate 0.5: hold becomes
                // 400, and runLogWidthRate becomes 200/1000 = 0.2.
                int left = tab_HoldList.Width + tab_FillList.Width;
                tab_HoldList.Width = (int)(left * holdWidthRate);
                this.runLogWidthRate = this.panel_RunLog.Width * 1.0m / (left + this.panel_RunLog.Width);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A click on the scroll bar strip of an overflowing log clears its selection.
        /// </summary>
        private void dgv_RunLog_MouseClick(object sender, MouseEventArgs e)
        {
            // This acts only when rows overflow the view, the click lands in the rightmost 18
            // pixels, and a row is selected.
            if (dgv_RunLog.DisplayedRowCount(false) < dgv_RunLog.Rows.Count
                && e.X > this.dgv_RunLog.Location.X + this.dgv_RunLog.Width - 18
                && dgv_RunLog.SelectedRows.Count > 0)
            {
                dgv_RunLog.SelectedRows[0].Selected = false;
            }
        }

        /// <summary>
        /// 自动定位到日志头: with the box checked, the newest log row (the first) stays in view.
        /// </summary>
        private void chk_ShowFirstRow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Each guard avoids scrolling an empty, unbound or undisplayed grid, where setting
                // FirstDisplayedScrollingRowIndex can throw.
                if (chk_ShowFirstRow.Checked && dgv_RunLog.Rows.Count > 0
                    && dgv_RunLog.Rows[0].DataBoundItem != null && dgv_RunLog.DisplayedRowCount(false) > 0)
                {
                    dgv_RunLog.FirstDisplayedScrollingRowIndex = 0;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dgv_RunLog_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Each added row re-runs the check, so the newest row stays in view while the box is
            // checked.
            chk_ShowFirstRow_CheckedChanged(null, null);
        }

        /// <summary>
        /// A new order row is selected when nothing, or the row below it, was.
        /// </summary>
        private void dgv_OrderListDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // A selected index of 1 means a row was inserted above the one that was selected
                // at index 0; the selection then moves to the new top row.
                if (dgv_OrderListDetail.Rows.Count > 0 && (dgv_OrderListDetail.SelectedRows.Count == 0 || dgv_OrderListDetail.SelectedRows[0].Index == 1))
                {
                    dgv_OrderListDetail.Rows[0].Selected = true;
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
