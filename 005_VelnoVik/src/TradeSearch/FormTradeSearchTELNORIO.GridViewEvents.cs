/*
 * Adds grid behaviour to a trade search form: a quick key that clears all positions, a custom sort
 * on the HoldVol column, and a flyout listing stop-loss or stop-profit orders for rows that hold
 * two or more of them. Group rows keep their expanded state across reloads. The expand and
 * collapse handlers write each group value's state into GroupRowExpandDic on the TabPageConfig
 * held in the grid control's Tag. ResetGroupRowExpand reads that dictionary back after every new
 * data source. Custom cell drawing and the cell click handler both use a two-order threshold, so
 * only cells that show the arrow icon open the flyout.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Properties;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using static BaseLib.GlobalValues;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using BaseLib.TelnoRio.Controls;
using System.ComponentModel;

namespace VelnoVik.TradeSearch
{
    public partial class FormTradeSearchTELNORIO : FormTradeSearchBase
    {



        /// <summary>
        /// A key that matches the configured clear-position quick key liquidates everything in
        /// QuickKey mode, and any other key goes to the base form. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        public override void ReceiveKey(KeyEventArgs e)
        {
            try
            {
                //一键清仓
                if (e.KeyCode.IsEquals(GlobalValues.ParameterConfig.QuickOrder.ClearPositionQuickKey))
                {
                    GlobalFunctions.logOperation("查询窗体一键撤单操作  一键清仓");
                    LiquidationAll(ClearPositionMode.QuickKey);
                }
                else
                {
                    base.ReceiveKey(e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 排序
        /// </summary>
        private void gv_main_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            try
            {
                if (e.Column.FieldName != "HoldVol")
                {
                    return;
                }

                if (e.Column != null && e.Value1 != null && e.Value2 != null)
                {
                    // Signs are dropped, so a short holding and a long holding of the same size
                    // count as the same magnitude.
                    var int1 = Math.Abs(e.Value1.ToString().Int());
                    var int2 = Math.Abs(e.Value2.ToString().Int());

                    // Any two nonzero volumes compare as equal, so this sort only separates zero
                    // holdings from nonzero ones. For example, 5 and -3 give 0, while 0 and -3
                    // give -1, which puts the zero row first when ascending.
                    if ((int1 > 0 && int2 > 0) || int1 == int2)
                    {
                        e.Result = 0;
                    }
                    else
                    {
                        e.Result = int1 > int2 ? 1 : -1;
                    }

                    // Handled makes the grid use e.Result instead of its own comparison; when
                    // either value is null, the default comparison applies.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void gv_main_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                if (e.Column.Name != col_stopLossPrice_name
                    && e.Column.Name != col_stopProfitPrice_name)
                {
                    return;
                }

                var ccinfo = gv_main.GetRow(e.RowHandle) as ChiCangInfo;
                if (ccinfo == null)
                {
                    return;
                }
                if (e.Column.Name == col_stopLossPrice_name)
                {
                    // With fewer than two orders no flyout opens, matching CustomDrawCell, which
                    // draws no icon in that case.
                    if (ccinfo.LOrderDataList.Count < 2)
                    {
                        return;
                    }

                    // The secondary grid is rebound to the clicked row's own order list each time,
                    // so it shows only that position's orders.
                    gridControl1.DataSource = ccinfo.LOrderDataList;
                }
                else if (e.Column.Name == col_stopProfitPrice_name)
                {
                    if (ccinfo.POrderDataList.Count < 2)
                    {
                        return;
                    }

                    gridControl1.DataSource = ccinfo.POrderDataList;
                }

                // Only the price column that matches the clicked column stays visible, and
                // quantity is kept at visible index 2.
                col_stopLossPrice.Visible = e.Column.Name == col_stopLossPrice_name;

                col_stopProfitPrice.Visible = e.Column.Name == col_stopProfitPrice_name;

                col_orderQuantity.VisibleIndex = 2;

                // Hit info for the click point gives the cell bounds. The flyout opens under the
                // cell's bottom-left corner in screen coordinates and is as wide as the column or
                // 200 DPI-scaled pixels, whichever is larger.
                var hitInfo = e.Column.View.CalcHitInfo(e.Location) as GridHitInfo;
                var cellInfo = (gv_main.GetViewInfo() as GridViewInfo).GetGridCellInfo(hitInfo);

                flyoutPanel1.Options.Location = gc_main.PointToScreen(new System.Drawing.Point(cellInfo.Bounds.X, cellInfo.Bounds.Bottom));
                flyoutPanel1.Width = Math.Max(e.Column.VisibleWidth, 200.ToDpiSize());
                flyoutPanel1.ShowPopup(true);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void gv_main_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.Name != col_stopLossPrice_name
                    && e.Column.Name != col_stopProfitPrice_name)
                {
                    return;
                }

                // Empty cells are left to the grid's normal drawing.
                if (e.CellValue == null
                    || e.CellValue.ToString().IsNull())
                {
                    return;
                }

                var ccinfo = gv_main.GetRow(e.RowHandle) as ChiCangInfo;

                if (ccinfo == null)
                {
                    return;
                }

                if (e.Column.Name == col_stopLossPrice_name)
                {
                    if (ccinfo.LOrderDataList.Count < 2)
                    {
                        return;
                    }

                    // The normal cell content is painted first, then the arrow image is placed 2
                    // pixels in from the right edge and centred vertically. For a 20-pixel cell
                    // and a 12-pixel image, it sits 4 pixels below the top. Handled stops the grid
                    // from painting over it.
                    e.DefaultDraw();
                    e.Graphics.DrawImage(GlobalResources.grid_left,
                        e.Bounds.Right - GlobalResources.grid_left.Width - 2,
                        e.Bounds.Y + (e.Bounds.Height - GlobalResources.grid_left.Height) / 2);
                    e.Handled = true;
                }
                else if (e.Column.Name == col_stopProfitPrice_name)
                {
                    if (ccinfo.POrderDataList.Count < 2)
                    {
                        return;
                    }

                    e.DefaultDraw();
                    e.Graphics.DrawImage(GlobalResources.grid_right,
                        e.Bounds.Right - GlobalResources.grid_right.Width - 2,
                        e.Bounds.Y + (e.Bounds.Height - GlobalResources.grid_right.Height) / 2);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void Gv_main_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            var info = e.Info as GridGroupRowInfo;
            // Looks for the group value text, with its spaces removed, inside the group text and
            // cuts off everything before it. If it is not found, the text is unchanged.
            var index = info.GroupText.IndexOf(info.GroupValueText.Replace(" ", ""));

            if (index != -1)
            {
                info.GroupText = info.GroupText.Substring(index);
            }
        }

        /// <summary>
        /// 展开分组
        /// </summary>
        private void gv_main_GroupRowExpanding(object sender, RowAllowEventArgs e)
        {
            try
            {
                var gridView = sender as ZDGridView;

                // The group value is the dictionary key, so groups with the same value share one
                // saved state across reloads; a null value is not recorded.
                var val = gridView.GetGroupRowValue(e.RowHandle);

                if (val == null)
                {
                    return;
                }

                (gridView.GridControl.Tag as TabPageConfig).GroupRowExpandDic[val] = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 折叠分组
        /// </summary>
        private void gv_main_GroupRowCollapsing(object sender, RowAllowEventArgs e)
        {
            try
            {
                var gridView = sender as ZDGridView;

                // Collapsing stores false under the same key that expanding sets to true.
                var val = gridView.GetGroupRowValue(e.RowHandle);

                if (val == null)
                {
                    return;
                }

                (gridView.GridControl.Tag as TabPageConfig).GroupRowExpandDic[val] = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 自动调整列宽
        /// </summary>
        private void AutoSizeColumnsWidthFund()
        {
            //资金列
            #region 资金

            try
            {
                // Only columns 0 and 3 are resized, each to its best width plus 5 pixels, and each
                // only if the view has that many columns.
                GlobalFunctions.logOperation("查询窗体右键菜单调整列宽操作");

                var gControl = this.gc_main;

                if (gControl == null)
                {
                    return;
                }

                var gridView = gControl.MainView as ZDGridView;
                if (gridView.Columns.Count > 0)
                {
                    gridView.Columns[0].Width = gridView.CalcColumnBestWidth(gridView.Columns[0]) + 5;
                }
                if (gridView.Columns.Count > 3)
                {
                    gridView.Columns[3].Width = gridView.CalcColumnBestWidth(gridView.Columns[3]) + 5;
                }
            }
            catch (Exception ex)
            {
               GlobalFunctions.logException(ex);
            }
            #endregion
        }

        protected void ResetGroupRowExpand()
        {
            try
            {
                var tabPageConfig = gv_main.GridControl.Tag as TabPageConfig;

                if (tabPageConfig == null)
                {
                    return;
                }

                // Group row handles are negative, starting at -1 and counting down, and the loop
                // ends at the first handle that is not a group row.
                for (int i = -1; gv_main.IsGroupRow(i); i--)
                {
                    var gv = gv_main.GetGroupRowValue(i);

                    if (gv == null)
                    {
                        // A null group value ends the whole pass, so any later groups keep their
                        // current expansion.
                        return;
                    }

                    if (tabPageConfig.GroupRowExpandDic.ContainsKey(gv))
                    {
                        gv_main.SetRowExpanded(i, tabPageConfig.GroupRowExpandDic[gv]);
                    }
                    else
                    {
                        // Groups with no saved state open expanded by default.
                        gv_main.SetRowExpanded(i, true);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnDataSourceReceived()
        {
            base.OnDataSourceReceived();
            // The base class handles the new data first, so group rows exist before their saved
            // expansion is applied.
            ResetGroupRowExpand();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, before the base form
            // disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
