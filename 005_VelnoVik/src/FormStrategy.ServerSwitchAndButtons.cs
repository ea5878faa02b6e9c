/*
 * Handles UI events for the strategy form. It keeps the run-log and order-detail grids showing
 * their first row as rows arrive, and switches strategy execution between client and server after
 * confirmation. It also tracks a manual completion order with a ten-second timeout warning, and
 * sends button clicks on to order and settings actions. Switching and bulk cancelling are not
 * carried out here; both are raised as InfoData messages through InfoHandler. The flag
 * StrategyGlobalValues.isManualCompOrdering is shared by the before-order handler, its background
 * task and the callback.
 */
#region using

using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GroupTradeLib;

#endregion

namespace VelnoVik
{
    public partial class FormStrategy : DummyDoc, FormInterface
    {
        /// <summary>
        /// Does nothing when the option is unchecked; when it is checked, scrolls the run log back
        /// to row 0. dgv_RunLog_RowsAdded also calls it with null arguments, so every batch of
        /// added rows re-applies the setting.
        /// </summary>
        private void chk_ShowFirstRow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //勾选[自动定位到日志头]选项时
                if (chk_ShowFirstRow.Checked == false)
                {
                    return;
                }

                // All three checks must pass before scrolling: rows exist, row 0 is bound to data,
                // and at least one row is fully displayed. Otherwise the scroll position is left
                // untouched.
                if (dgv_RunLog.Rows.Count > 0
                    && dgv_RunLog.Rows[0].DataBoundItem != null
                    && dgv_RunLog.DisplayedRowCount(false) > 0)
                {
                    // 自动定位到第一行 需要判断第一行是否为可视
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
            try
            {
                // Passing null sender and args is fine because the checkbox handler reads neither,
                // only the checkbox and the grid.
                chk_ShowFirstRow_CheckedChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Keeps the selection in the order detail grid pinned to row 0 as rows are added, unless
        /// the user has selected some row other than index 1.
        /// </summary>
        private void dgv_OrderListDetail_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // An empty grid has no row 0 to select, so it returns before any indexing.
                if (dgv_OrderListDetail.Rows.Count == 0)
                {
                    return;
                }

                // With nothing selected, row 0 becomes the selection.
                if (dgv_OrderListDetail.SelectedRows.Count == 0)
                {
                    dgv_OrderListDetail.Rows[0].Selected = true;
                    return;
                }

                // A selection at index 1 is moved back to row 0. Selections at index 0 or at index
                // 2 and beyond are kept as they are.
                if (dgv_OrderListDetail.SelectedRows[0].Index == 1)
                {
                    dgv_OrderListDetail.Rows[0].Selected = true;
                    return;
                }

                if (dgv_OrderListDetail.SelectedRows[0].Index == 1 && dgv_OrderListDetail.Rows[0].DataBoundItem != null
                    && dgv_OrderListDetail.DisplayedRowCount(false) > 0)
                {
                    dgv_OrderListDetail.FirstDisplayedScrollingRowIndex = 0;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 获取所列表第一个选中行
        /// </summary>
        /// <param name="view">列表控件</param>
        /// <returns></returns>
        private DataGridViewRow GetGridViewFirstSelectedRow(DoubleBufferDataGridView view)
        {
            try
            {
                // Returns null for a null view, a null selection collection or an empty selection,
                // and also after a logged exception. Callers must therefore check for null rather
                // than expect a row.
                if (null == view || null == view.SelectedRows || view.SelectedRows.Count == 0)
                {
                    return null;
                }

                return view.SelectedRows[0];
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        private void pictureBox_tip_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pictureBox_tip_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 切换客户端/服务端
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SwitchServer_Click(object sender, EventArgs e)
        {
            try
            {
                // While the strategy order data check is running, the switch is refused with a
                // message and nothing changes.
                if (StrategyGlobalValues.isOnDoingStrategyOrderDataCheck)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100681"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }
                var nowTxt = "";
                string msg;
                // The current mode flag picks both the caption the button will show after the
                // switch and the wording of the confirmation prompt. When running locally, the
                // caption becomes the client text built from panel_button_SwitchClient.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    nowTxt = GlobalFunctions.getTxtByKey("panel_button_SwitchClient");
                    msg = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100643"), nowTxt);
                }
                else
                {
                    nowTxt = GlobalFunctions.getTxtByKey("panel_button_SwitchServer");
                    msg = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100644"), nowTxt);
                }

                // Button2 (Cancel) is the default, so pressing Enter aborts the switch.
                if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }

                //先取消服务器端未执行的策略委托
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    // Orders whose status is not in the stop-status list still count as active.
                    // Only when at least one exists does a second confirmation appear; cancelling
                    // it aborts the whole switch before any state changes.
                    var statusList = GlobalFunctions.GetStopOrderStatusList();
                    var weituolist = GlobalValues.WeiTuoDataListStrategy.Where(x => !statusList.Contains(x.status))
                        .ToList();
                    if (weituolist.Count > 0)
                    {
                        msg = string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100640"),
                            nowTxt);

                        if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }

                        // All active orders go out as a single
                        // OrderList_Send_CancelInfoStrategyAll message, with the list itself as
                        // the payload.
                        var dataInfo = new InfoData();
                        dataInfo.InfoType = InfoType.OrderList_Send_CancelInfoStrategyAll;
                        dataInfo.Info = weituolist;
                        InfoHandler(this, new InfoEvent(dataInfo));
                    }
                }

                // Visibility of the two BeiDong buttons is set from the mode flag's value before
                // SwitchServer runs. This code never flips the flag itself; that is left to
                // whatever handles Strategy_Switch_Server.
                this.btn_CancelBeiDong.Visible = this.button_ModifyBeiDong.Visible = !GlobalValues.isStrategyOnLocalFlag;
                button_SwitchServer.Text = nowTxt;

                SwitchServer();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 切换客户端/服务端
        /// </summary>
        private void SwitchServer()
        {
            try
            {
                // The message has no payload, so the receiver decides the target mode from its own
                // state.
                var dataInfo = new InfoData();
                dataInfo.InfoType =
                    InfoType.Strategy_Switch_Server;
                InfoHandler(this, new InfoEvent(dataInfo));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void StrategyGlobalValues_OnBeforeManualCompOrder()
        {
            try
            {
                // The flag is set before the task starts, so a callback that arrives early is
                // still seen as clearing it.
                StrategyGlobalValues.isManualCompOrdering = true;
                var t = new Task(() =>
                {
                    // The ten-second wait (10000 ms) runs on a pool thread, so the UI does not
                    // block.
                    Thread.Sleep(10000);
                    if (StrategyGlobalValues.isManualCompOrdering)
                    {
                        // Invoke marshals the warning onto the UI thread and blocks this task
                        // until the box is closed. As a result, the flag below is cleared only
                        // after the user dismisses the warning.
                        Invoke((Action)delegate
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100693"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        });
                    }
                    // The flag is cleared whether or not the warning was shown, ending this manual
                    // order's tracking.
                    StrategyGlobalValues.isManualCompOrdering = false;
                });
                t.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void StrategyGlobalValues_OnManualCompOrderCallBack(bool success)
        {
            try
            {
                // The flag is cleared regardless of success, which stops the pending timeout task
                // from showing its warning.
                StrategyGlobalValues.isManualCompOrdering = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void zdButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the strategy settings form in mode 1; zdButton2 uses mode 2.
                OpenStrategySetForm(1);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton2_Click(object sender, EventArgs e)
        {
            try
            {
                OpenStrategySetForm(2);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void SoundCheck_Changed(object sender, EventArgs e)
        {

        }

        private void zdButton3_Click(object sender, EventArgs e)
        {
            // The settings form is shown modally. There is no try/catch here, so exceptions are
            // not logged by this handler.
            FormStrategySet2 form = new FormStrategySet2();
            form.ShowDialog();
        }
        private void zdButton4_Click(object sender, EventArgs e)
        {
            try
            {
                // Buy button; any failure in DoOrderBuy is logged and swallowed.
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton5_Click(object sender, EventArgs e)
        {
            try
            {
                // Sell button; any failure in DoOrderSale is logged and swallowed.
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void zdTextBoxBack3_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The double-click is logged before the direction changes.
                GlobalFunctions.logOperation("策略买/卖方向双击操作");
                // Double-clicking cycles the direction: empty goes to buy, buy to sell, and sell
                // back to buy, with matching buy and sell colours. Any other text is left
                // unchanged.
                if (zdTextBoxBack3.Text == "")
                {
                    zdTextBoxBack3.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    zdTextBoxBack3.ForeColor = GlobalValues.buyForeColor;
                }
                else if (zdTextBoxBack3.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    zdTextBoxBack3.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    zdTextBoxBack3.ForeColor = GlobalValues.saleForeColor;
                }
                else if (zdTextBoxBack3.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    zdTextBoxBack3.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    zdTextBoxBack3.ForeColor = GlobalValues.buyForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void Label27_Click(object sender, EventArgs e)
        {

        }
        private void Buy_Move(object sender, MouseEventArgs e)
        {
            // Mouse movement paints the buy button red; nothing in this file restores the colour.
            this.zdButton_buy.BackColor = Color.Red;
        }
        private void Sell_Move(object sender, MouseEventArgs e)
        {
            // Mouse movement paints the sell button green; nothing in this file restores the
            // colour.
            this.zdButton_sale.BackColor = Color.Green;
        }
        private void Price_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                var nowPrice = this.textBox_OrderPrice.Text;
                var sPrice = this.currentStockInfo.minPriceChange;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on explicit disposal, not from a
            // finalizer path. The base class then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
