/*
 * Event handlers for a search form's holdings grids, tab controls and layout, each wrapped in a
 * try/catch that logs any exception instead of letting it propagate. A holdings grid colours its
 * buy/sell column by direction, passes row index 0 to a display helper whenever rows are added,
 * and on a cell click looks up futures stock info for the selected row's code and sends it on.
 * Both tab-change handlers reuse the main search tab's selection handler. Resizing re-spaces the
 * toolbar buttons, and disposal releases the designer components.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using TelnoRio.Common;

namespace VelnoVik.search
{
    public partial class FormSearchGuaDan : DummyDoc, FormInterface
    {
        /// <summary>
        /// 设置买卖方向字体颜色
        /// </summary>
        private void DataGridView_HoldINE_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                // The row check guards formatting calls whose index is beyond the grid's current
                // rows.
                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                    return;
                int colIndex = e.ColumnIndex;
                ChiCangDetailInfo dataItem = dataGridView.Rows[e.RowIndex].DataBoundItem as ChiCangDetailInfo;

                // Only the buySale column is recoloured; a direction matching neither constant
                // keeps the grid's default colour.
                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (dataItem.buySale == GlobalConstants.Hold_Direct_Buy) //如果是买
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (dataItem.buySale == GlobalConstants.Hold_Direct_Sale) //如果是卖
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_HoldINE_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                // Index 0 is always passed, whatever rows were just added.
                GlobalFunctions.displayDataGridRow(dataGridView, 0);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void dataGrid_HoldINE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条上海能源持仓数据操作");
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0)
                {
                    // Only the first selected row is used; if its bound item is not a
                    // HoldInfoInner, the as cast yields null and nothing is sent.
                    HoldInfoInner dataItem = (dataGridView.SelectedRows[0].DataBoundItem as HoldInfoInner);
                    if(dataItem!=null)
                    {
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(dataItem.code);
                        //以插件形式发生这个K线数据
                        sendStockInfo(stockInfo);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void tabControl_GuaDanStockSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Null sender and arguments are passed, so the main tab's handler runs the same
                // way for a change on this tab.
                tabControl_GuaDanSearch_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormSearchGuaDan_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // A zero-width form has no room to lay out, so it is skipped.
                if (this.Width == 0)
                    return;
                // Buttons are moved only when the last one's right edge would overflow the form
                // width.
                if (btn_ShowRestingHold.Location.X + btn_ShowRestingHold.Width <= this.Width)
                    return;
                int minWidth = 1;
                int maxWidth = 20;
                List<Control> lstControl = new List<Control>();
                lstControl.Add(button_Cancel_All);
                lstControl.Add(button_Cancel_Selected);
                lstControl.Add(button_Modify);
                lstControl.Add(btn_ShowRestingOrder);
                lstControl.Add(btn_ShowRestingFill);
                lstControl.Add(btn_ShowRestingHold);
                // The extra 2 pixels leave a margin after the tab headers.
                int tabWidth = GlobalFunctions.getTabControlHeadWidth(tabControl_GuaDanSearch) + 2;
                // The free width left after the tab headers and all six buttons is shared equally
                // as a gap, using integer division. For example, width 800, tab X 0, tabWidth 302
                // and six 70-pixel buttons give (800-0-302-420)/6 = 13.
                int updateSpaceWidth = (this.Width - tabControl_GuaDanSearch.Location.X - tabWidth - (lstControl.Sum(x => x.Width))) / lstControl.Count;
                // The gap is clamped to 1..20, so a negative result from a narrow form becomes 1
                // and a wide form never spreads buttons beyond 20 pixels apart.
                if (updateSpaceWidth > (maxWidth))
                    updateSpaceWidth = maxWidth;
                if (updateSpaceWidth < (minWidth))
                    updateSpaceWidth = (minWidth);
                // Each button is placed after the previous one's new X plus its width plus the
                // gap, so this order must be kept. The Y positions stay unchanged.
                button_Cancel_All.Location = new Point(tabControl_GuaDanSearch.Location.X + tabWidth + updateSpaceWidth, button_Cancel_All.Location.Y);
                button_Cancel_Selected.Location = new Point(button_Cancel_All.Location.X + button_Cancel_All.Width + updateSpaceWidth, button_Cancel_Selected.Location.Y);
                button_Modify.Location = new Point(button_Cancel_Selected.Location.X + button_Cancel_Selected.Width + updateSpaceWidth, button_Modify.Location.Y);
                btn_ShowRestingOrder.Location = new Point(button_Modify.Location.X + button_Modify.Width + updateSpaceWidth, btn_ShowRestingOrder.Location.Y);
                btn_ShowRestingFill.Location = new Point(btn_ShowRestingOrder.Location.X + btn_ShowRestingOrder.Width + updateSpaceWidth, btn_ShowRestingFill.Location.Y);
                btn_ShowRestingHold.Location = new Point(btn_ShowRestingFill.Location.X + btn_ShowRestingFill.Width + updateSpaceWidth, btn_ShowRestingHold.Location.Y);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void tabControlEx_futures_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // As with the other tab control, the main search tab's handler is reused with null
                // arguments.
                tabControl_GuaDanSearch_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
