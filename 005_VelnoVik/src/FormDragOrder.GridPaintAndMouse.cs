/*
 * Paints and handles mouse input for the drag-order price ladder grid. The paint handlers draw
 * stop-order icons over pending-volume cells, label rows at held-position prices and at the
 * session high/low, and colour each row by whether its price sits at or above the ask, at or below
 * the bid, or in between. Mouse down picks a drag source with a positive pending volume, and mouse
 * move starts a drag-drop once the pointer has travelled more than 10 pixels. Mouse enter previews
 * the order quantity in a buyVol/saleVol cell and mouse leave restores the saved value, sharing
 * mouseOverCell and mouseOverVol with the formatting handler. Every handler catches and logs its
 * own exceptions, so a failure stays inside that one grid event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Forms;
using BaseLib.TelnoRio.Controls;

namespace VelnoVik
{
    public partial class FormDragOrder : FormLayoutContentBase, FormInterface, ILocationToQuantityControl
    {
        /// <summary>
        /// Custom-paints only buyOrderVol and saleOrderVol cells whose row has a non-zero real
        /// pending volume and at least one stop flag set. Every other cell returns without setting
        /// Handled, so the grid paints it normally. Header cells (negative row or column index) and
        /// rows not bound to a DragOrderInfo are skipped.
        /// </summary>
        private void dataGridView_Order_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                DragOrderInfo orderInfo = this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo;
                if (orderInfo == null)
                {
                    return;
                }
                if (this.dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName == "buyOrderVol")
                {
                    if (orderInfo.buyOrderVolReal == 0)
                    {
                        return;
                    }
                    if (orderInfo.BuyStopLimitFlag == false && orderInfo.BuyStopMarketFlag == false)
                    {
                        return;
                    }

                    // The outline and fill use Width - 1 and Height - 1 so the rectangle stays
                    // inside the cell and does not bleed into the next cell's first pixel.
                    e.Graphics.DrawRectangle(penGridColor, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                    e.Graphics.FillRectangle(new SolidBrush(this.hasGuaDanColor), e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);

                    // format is a shared field that RowPostPaint also changes, so alignment is set
                    // again before every use; Far/Center puts the volume text at the right edge,
                    // vertically centred, like the other volume cells.
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(orderInfo.buyOrderVol, e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), e.CellBounds, format);

                    // Stacks the icons: the stop-limit icon sits at the top-left. If both flags
                    // are set, the stop-market icon is pushed down by the stop-limit icon's height
                    // so the two don't overlap; for example, an icon 10 px tall puts the second
                    // one at Y + 10. With only the stop-market flag, height stays 0 and that icon
                    // takes the top position.
                    int height = 0;
                    if (orderInfo.BuyStopLimitFlag == true)
                    {
                        // DrawImageUnscaled draws the resource at its own pixel size, not
                        // stretched to the cell.
                        e.Graphics.DrawImageUnscaled(BaseLib.Properties.GlobalResources.order_stl, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                        height = BaseLib.Properties.GlobalResources.order_stl.Height;
                    }
                    if (orderInfo.BuyStopMarketFlag == true)
                    {
                        e.Graphics.DrawImageUnscaled(BaseLib.Properties.GlobalResources.order_stp, e.CellBounds.X, e.CellBounds.Y + height, e.CellBounds.Width, e.CellBounds.Height);
                    }

                    // Marks the cell as painted so the default background and text don't draw over
                    // the custom fill, text and icons.
                    e.Handled = true;//背景
                }
                else if (this.dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName == "saleOrderVol")
                {
                    if (orderInfo.saleOrderVolReal == 0)
                    {
                        return;
                    }
                    if (orderInfo.SaleStopLimitFlag == false && orderInfo.SaleStopMarketFlag == false)
                    {
                        return;
                    }

                    e.Graphics.DrawRectangle(penGridColor, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                    e.Graphics.FillRectangle(new SolidBrush(this.hasGuaDanColor), e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);

                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(orderInfo.saleOrderVol, e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), e.CellBounds, format);

                    int height = 0;
                    if (orderInfo.SaleStopLimitFlag == true)
                    {
                        e.Graphics.DrawImageUnscaled(BaseLib.Properties.GlobalResources.order_stl, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);
                        height = BaseLib.Properties.GlobalResources.order_stl.Height;
                    }
                    if (orderInfo.SaleStopMarketFlag == true)
                    {
                        e.Graphics.DrawImageUnscaled(BaseLib.Properties.GlobalResources.order_stp, e.CellBounds.X, e.CellBounds.Y + height, e.CellBounds.Width, e.CellBounds.Height);
                    }

                    // Same reason as the buy side: without Handled the grid would repaint the cell
                    // and erase the overlay.
                    e.Handled = true;//背景
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Draws text labels after a row is painted, only in continuous-market mode, with a stock
        /// loaded and a row whose real price is non-zero. It first labels a row whose price equals
        /// the held buy or sell price. It then labels the row at the session high, the low, or both
        /// when they are equal.
        /// </summary>
        private void dataGridView_Order_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                if (!this.isContinuousMarket)
                {
                    return;
                }
                if (e.RowIndex < 0)
                {
                    return;
                }
                if (this.stock == null)
                {
                    return;
                }
                DragOrderInfo orderInfo = this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo;
                if (orderInfo == null || orderInfo.priceReal == 0)
                {
                    return;
                }
                // Near/Far puts the labels at the bottom-left of their rectangle.
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Far;
                // Both hold prices are checked first so a row matching both gets the red label
                // once. A row matching only the sell hold price gets green instead.
                if (orderInfo.priceReal == holdBuyPrice && orderInfo.priceReal == holdSalePrice)
                {
                    // The label rectangle starts after the high-low line and the first column. For
                    // example, a 300 px row with highLowLineWidth 4 and columnWidth 60 gives a
                    // rectangle at X + 64 that is 236 px wide.
                    RectangleF rectF = new RectangleF(e.RowBounds.X + highLowLineWidth + columnWidth, e.RowBounds.Y,
                        e.RowBounds.Width - highLowLineWidth - columnWidth, e.RowBounds.Height);
                    e.Graphics.DrawString("FormPicMinute_holdVol".ResourceValue(), ZDFontConfig.FontYaHei.Font9, Brushes.Red, rectF, format);
                }
                else if (orderInfo.priceReal == holdBuyPrice)
                {
                    RectangleF rectF = new RectangleF(e.RowBounds.X + highLowLineWidth + columnWidth, e.RowBounds.Y,
                        e.RowBounds.Width - highLowLineWidth - columnWidth, e.RowBounds.Height);
                    e.Graphics.DrawString("FormPicMinute_holdVol".ResourceValue(), ZDFontConfig.FontYaHei.Font9, Brushes.Red, rectF, format);
                }
                else if (orderInfo.priceReal == holdSalePrice)
                {
                    RectangleF rectF = new RectangleF(e.RowBounds.X + highLowLineWidth + columnWidth, e.RowBounds.Y,
                        e.RowBounds.Width - highLowLineWidth - columnWidth, e.RowBounds.Height);
                    e.Graphics.DrawString("FormPicMinute_holdVol".ResourceValue(), ZDFontConfig.FontYaHei.Font9, Brushes.Green, rectF, format);
                }

                // Only when both high and low are the market placeholder is there nothing to mark;
                // the comparisons below then convert both with Decimal().
                if (this.stock.high == GlobalConstants.Market_Space_Char && this.stock.low == GlobalConstants.Market_Space_Char)
                {
                    return;
                }

                // The equal high-and-low case is tested first so that price gets the combined
                // label instead of only the high label. These labels use the full row bounds and
                // start at the row's left edge.
                if (orderInfo.priceReal == this.stock.high.Decimal() && this.stock.high.Decimal() == this.stock.low.Decimal())
                {
                    e.Graphics.DrawString("market_describe_low_high".ResourceValue(), ZDFontConfig.FontYaHei.Font9, Brushes.Red, e.RowBounds, format);
                }
                else if (orderInfo.priceReal == this.stock.high.Decimal())
                {
                    e.Graphics.DrawString("market_describe_high".ResourceValue(), ZDFontConfig.FontYaHei.Font9, Brushes.Red, e.RowBounds, format);
                }
                else if (orderInfo.priceReal == this.stock.low.Decimal())
                {
                    e.Graphics.DrawString("market_describe_low".ResourceValue(), ZDFontConfig.FontYaHei.Font9, Brushes.Red, e.RowBounds, format);
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Starts a possible drag. It records the press point for the distance test in
        /// CellMouseMove, then picks the pressed cell as drag source only if it is in an
        /// order-volume column and holds a positive volume.
        /// </summary>
        private void dataGridView_Order_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e == null || e.ColumnIndex < 0 || e.RowIndex < 0
                    || this.dataGridView_Order.Rows.Count <= e.RowIndex
                    || this.dataGridView_Order.Columns.Count <= e.ColumnIndex)
                {
                    return;
                }

                // Stored before the sender and canUseDragOrder checks, so the press position is
                // updated on every valid press even when dragging is off.
                mouseDownPosition = new Point(e.X, e.Y);

                GlobalFunctions.logOperation("拖拉下单窗体鼠标拖动操作");
                if (sender == null)
                {
                    return;
                }
                if (!this.canUseDragOrder)
                {
                    return;
                }

                // Cleared on every press so a drag source from an earlier press is never reused;
                // CellMouseMove starts no drag while currValue is empty.
                currDragCell = null;
                currValue = "";
                DataGridViewCell cell = this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (cell.OwningColumn.DataPropertyName == "buyOrderVol" || cell.OwningColumn.DataPropertyName == "saleOrderVol")
                {
                    // Thousands separators are removed before parsing, so "1,200" is read as 1200.
                    // Zero or unparsable text leaves no drag source.
                    if (GlobalFunctions.PaseInt(cell.Value.ToString().Replace(",", "")) > 0)
                    {
                        currDragCell = cell;
                        currValue = currDragCell.Value.ToString().Replace(",", "");
                    }
                    else
                    {
                        currDragCell = null;
                        currValue = "";
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Starts the drag-drop for the cell picked in CellMouseDown. It only does this with the
        /// left button held, dragging enabled, the pointer over an order-volume column, and a
        /// non-zero currValue.
        /// </summary>
        private void dataGridView_Order_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("拖拉下单窗体鼠标移动操作");
                if (e == null || e.ColumnIndex < 0 || e.RowIndex < 0
                    || this.dataGridView_Order.Rows.Count <= e.RowIndex
                    || this.dataGridView_Order.Columns.Count <= e.ColumnIndex)
                {
                    return;
                }
                if (e.Button == System.Windows.Forms.MouseButtons.Left && this.canUseDragOrder)
                {
                    DataGridViewCell cell = this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (cell.OwningColumn.DataPropertyName == "buyOrderVol" || cell.OwningColumn.DataPropertyName == "saleOrderVol")
                    {
                        //超出10个像素才进行拖动检测
                        if ((Math.Abs(this.mouseDownPosition.X - e.X) > 10 || Math.Abs(this.mouseDownPosition.Y - e.Y) > 10)
                            && GlobalFunctions.PaseInt(currValue) != 0)
                        {
                            // The dragged data is the DataGridViewCell itself. DoDragDrop does not
                            // return until the drop or cancel finishes.
                            this.dataGridView_Order.DoDragDrop(this.currDragCell, DragDropEffects.All);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// On entering a buyVol or saleVol cell, saves the row's volume in mouseOverVol and writes
        /// the formatted order quantity into the bound item so the cell previews it. It also
        /// records the cell in mouseOverCell and sets mouseOverBuySale to 1 for the buyVol column
        /// or 2 for saleVol. CellMouseLeave undoes this, and CellFormatting leaves the hovered
        /// cell's colours alone.
        /// </summary>
        private void dataGridView_Order_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Assigned before any guard, so currentEventArgs tracks the last entered cell even
                // when that cell is skipped.
                this.currentEventArgs = e;//用于刷新绘制位置
                // Drag mode, row 0 (the summary row) and out-of-range indices are skipped.
                // CellMouseLeave uses the same guard, so the enter and leave changes stay paired.
                if (this.checkBox_DragModal.Checked
                    || e == null || e.ColumnIndex < 0 || e.RowIndex <= 0
                    || this.dataGridView_Order.Rows.Count <= e.RowIndex
                    || this.dataGridView_Order.Columns.Count <= e.ColumnIndex)
                {
                    return;
                }

                GlobalFunctions.getUnitNameByStockInfo(this.stock);

                String property = this.dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName;
                if (property != "buyVol" && property != "saleVol")
                {
                    return;
                }

                // orderMethod picks the direction of the preview. Method 1 previews a buy on
                // buyVol and a sell on saleVol. Method 2 swaps them, both in the quantity
                // formatting and in the focus colour. Any other orderMethod value changes nothing.
                if (this.dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName == "buyVol")//买入
                {
                    if (this.orderMethod == 1)
                    {//方式1：单击买盘
                        this._mouseEnterBindingChanged = true;
                        this.mouseOverCell = this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        this.mouseOverBuySale = 1;
                        // The original volume must be saved before the next statement overwrites
                        // it, because CellMouseLeave writes this saved value back.
                        this.mouseOverVol = (this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo).buyVol;

                        (this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo).buyVol = GetFormatedQuantity(BuySellDirection.Buy, this.textBox_orderQuantity.Text); ;
                        // These colours are set on the cell's own Style. CellFormatting returns
                        // early for mouseOverCell, so they are not overwritten while the pointer
                        // stays here.
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = focusColorBuy;
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = focusColorBuy;
                    }
                    else if (this.orderMethod == 2)
                    {//方式2：单击卖盘
                        this._mouseEnterBindingChanged = true;
                        this.mouseOverCell = this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        // mouseOverBuySale follows the column (1 for buyVol), not the direction
                        // given to GetFormatedQuantity, which is Sell under method 2.
                        this.mouseOverBuySale = 1;
                        this.mouseOverVol = (this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo).buyVol;

                        (this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo).buyVol = GetFormatedQuantity(BuySellDirection.Sell, this.textBox_orderQuantity.Text); ;
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = focusColorSale;
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = focusColorSale;
                    }
                }
                else if (this.dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName == "saleVol")//卖出
                {
                    if (this.orderMethod == 1)
                    {//方式1：单击卖盘
                        this._mouseEnterBindingChanged = true;
                        this.mouseOverCell = this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        // 2 marks the saleVol column, the same under both order methods.
                        this.mouseOverBuySale = 2;
                        this.mouseOverVol = (this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo).saleVol;

                        (this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo).saleVol = GetFormatedQuantity(BuySellDirection.Sell, this.textBox_orderQuantity.Text); ;
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = focusColorSale;
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = focusColorSale;
                    }
                    else if (this.orderMethod == 2)
                    {//方式2：单击买盘

                        // Method 2 mirrors the buyVol case: the saleVol column previews a buy
                        // quantity in the buy focus colour.
                        this._mouseEnterBindingChanged = true;
                        this.mouseOverCell = this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        this.mouseOverBuySale = 2;
                        this.mouseOverVol = (this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo).saleVol;

                        (this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo).saleVol = GetFormatedQuantity(BuySellDirection.Buy, this.textBox_orderQuantity.Text); ;
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = focusColorBuy;
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = focusColorBuy;
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Restores a buyVol or saleVol cell after the pointer leaves. It resets the colours,
        /// writes mouseOverVol back into the bound item and clears mouseOverCell so CellFormatting
        /// styles the cell normally again.
        /// </summary>
        private void dataGridView_Order_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.checkBox_DragModal.Checked
                    || e == null || e.ColumnIndex < 0 || e.RowIndex <= 0
                    || this.dataGridView_Order.Rows.Count <= e.RowIndex
                    || this.dataGridView_Order.Columns.Count <= e.ColumnIndex)
                {
                    return;
                }
                if (this.dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName == "buyVol")
                {
                    _mouseEnterBindingChanged = false;
                    // With no stock loaded the cell gets the plain grid background. Otherwise it
                    // gets firstColor for buyVol, or endColor on the sale side.
                    if (stock == null)
                    {
                        var tmpCell = this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        tmpCell.Style.BackColor = GlobalValues.SystemColorConfig.TradeGridBackColor;
                        tmpCell.Style.SelectionBackColor = GlobalValues.SystemColorConfig.TradeGridBackColor;
                    }
                    else
                    {
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = firstColor;
                    }
                    this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = this.buyColor;

                    (this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo).buyVol = this.mouseOverVol;

                    // Clearing this lets CellFormatting apply the region colours to this cell on
                    // its next format pass.
                    this.mouseOverCell = null;
                }
                else if (this.dataGridView_Order.Columns[e.ColumnIndex].DataPropertyName == "saleVol")
                {
                    _mouseEnterBindingChanged = false;
                    if (stock == null)
                    {
                        var tmpCell = this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        tmpCell.Style.BackColor = GlobalValues.SystemColorConfig.TradeGridBackColor;
                        tmpCell.Style.SelectionBackColor = GlobalValues.SystemColorConfig.TradeGridBackColor;
                    }
                    else
                    {
                        this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = endColor;
                    }
                    this.dataGridView_Order.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = this.saleColor;

                    (this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo).saleVol = this.mouseOverVol;
                    this.mouseOverCell = null;
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        private void dataGridView_Order_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        #region dragevent

        /// <summary>
        /// Accepts any drag over the grid as a move, whatever data it carries, which sets the move
        /// cursor.
        /// </summary>
        private void dataGridView_Order_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                e.Effect = DragDropEffects.Move;//鼠标样式
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 单元格格式改变（修改数据类型时）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_Order_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Styles every cell on each format pass. Row 0 is the summary row and gets the sum
            // colours in every handled column. Other rows are coloured by side and by where their
            // price sits against the current bid and ask. Nothing is styled until a stock is
            // loaded or for rows without a DragOrderInfo.
            try
            {
                if (this.stock == null)
                {
                    return;
                }
                DataGridView dgv = (sender as DataGridView);
                if (dgv == null)
                {
                    return;
                }
                DataGridViewCell cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (e == null || e.RowIndex < 0
                    || cell == null)
                {
                    return;
                }
                DragOrderInfo orderInfo = this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo;
                if (orderInfo == null)
                {
                    return;
                }
                // Classifies the row's price against the quote. At or above the ask it is 1, and
                // at or below the bid it is -1; otherwise, or when a quote is the placeholder, it
                // stays 0. The ask is tested first, so a price meeting both gets 1. For example,
                // with bid 10.00 and ask 10.02: 10.05 gives 1, 9.98 gives -1 and 10.01 gives 0.
                int demarcationLine = 0;//0：区域分割线；1：卖；-1：买
                if (stock.salePrice != GlobalConstants.Market_Space_Char && orderInfo.price.Decimal() >= stock.salePrice.Decimal())
                {
                    demarcationLine = 1;
                }
                else if (stock.buyPrice != GlobalConstants.Market_Space_Char && orderInfo.price.Decimal() <= stock.buyPrice.Decimal())
                {
                    demarcationLine = -1;
                }
                DataGridViewColumn column = this.dataGridView_Order.Columns[e.ColumnIndex];
                if (column.DataPropertyName == "buyVol")
                {
                    if (e.RowIndex == 0)
                    {
                        e.CellStyle.ForeColor = sumForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        e.CellStyle.BackColor = sumBackColor;
                        e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    }
                    else
                    {
                        // The hovered cell keeps the colours set in CellMouseEnter; without this
                        // return they would be replaced on every repaint.
                        if (mouseOverCell == cell)
                        {
                            return;
                        }

                        e.CellStyle.ForeColor = this.buyColor;
                        e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                        e.CellStyle.SelectionForeColor = this.buyColor;
                        // The background comes from GetColor using the region, the row and the buy
                        // direction; the sale column passes Sell.
                        e.CellStyle.BackColor = GetColor(demarcationLine, orderInfo, BuySellDirection.Buy);
                        e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    }
                }
                else if (column.DataPropertyName == "saleVol")
                {
                    if (e.RowIndex == 0)
                    {
                        e.CellStyle.ForeColor = sumForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        e.CellStyle.BackColor = sumBackColor;
                        e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    }
                    else
                    {
                        if (mouseOverCell == cell)
                        {
                            return;
                        }

                        e.CellStyle.ForeColor = this.saleColor;
                        e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                        e.CellStyle.SelectionForeColor = this.saleColor;
                        e.CellStyle.BackColor = GetColor(demarcationLine, orderInfo, BuySellDirection.Sell);
                        e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    }
                }
                else if (column.DataPropertyName == "buyOrderVol")
                {
                    if (e.RowIndex == 0)
                    {
                        e.CellStyle.ForeColor = sumForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        e.CellStyle.BackColor = sumBackColor;
                        e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    }
                    else
                    {
                        // This side decides by buyOrderVolReal; the saleOrderVol branch decides by
                        // the cell's displayed text instead.
                        if (orderInfo != null && orderInfo.buyOrderVolReal > 0)
                        {
                            // If the displayed text contains the buy marker and the cell is not
                            // the hovered one, the value is cleared. Otherwise the cell gets the
                            // pending-order colours.
                            if (cell.Value.ToString().IndexOf(GlobalConstants.TRADE_BUYSALE_BUY) >= 0 && cell != mouseOverCell)
                            {
                                cell.Value = "";
                            }
                            else
                            {
                                e.CellStyle.ForeColor = hasGuaDanForeColor;
                                e.CellStyle.SelectionForeColor = hasGuaDanForeColor;
                                e.CellStyle.BackColor = hasGuaDanColor;
                            }
                        }
                        else
                        {
                            // With no pending buy volume the cell is emptied and takes the region
                            // background: buyRegionBackColor or saleRegionBackColor chosen by
                            // demarcationLine.
                            cell.Value = "";
                            e.CellStyle.BackColor = this.GetColor(demarcationLine, buyRegionBackColor, saleRegionBackColor);
                        }
                        // Runs after either branch so a selected cell shows the same background as
                        // an unselected one.
                        e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    }
                }
                else if (column.DataPropertyName == "saleOrderVol")
                {
                    if (e.RowIndex == 0)
                    {
                        e.CellStyle.ForeColor = sumForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        e.CellStyle.BackColor = sumBackColor;
                        e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    }
                    else
                    {
                        if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()))
                        {
                            // Mirrors the buy side: text containing the sale marker is cleared
                            // unless the cell is the hovered one.
                            if (cell.Value.ToString().IndexOf(GlobalConstants.TRADE_BUYSALE_SALE) >= 0 && cell != mouseOverCell)
                            {
                                cell.Value = "";
                            }
                            else
                            {
                                e.CellStyle.ForeColor = hasGuaDanForeColor;
                                e.CellStyle.SelectionForeColor = hasGuaDanForeColor;
                                e.CellStyle.BackColor = hasGuaDanColor;
                            }
                        }
                        else
                        {
                            // An empty or null sale pending cell is set to "" and coloured by
                            // region like the buy side.
                            cell.Value = "";
                            e.CellStyle.BackColor = this.GetColor(demarcationLine, buyRegionBackColor, saleRegionBackColor);
                        }
                        e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    }
                }
                else if (column.DataPropertyName == "price")
                {
                    // Price text is always centred, including in the summary row.
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    if (e.RowIndex == 0)
                    {
                        e.CellStyle.ForeColor = sumForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        e.CellStyle.BackColor = sumBackColor;
                        e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    }
                    else
                    {
                        // The row price is passed through getMarketHideData before being compared
                        // with the current price. A match gets currpriceColor, and the placeholder
                        // price is never compared.
                        if (orderInfo != null && this.stock != null && orderInfo.price != GlobalConstants.Market_Space_Char && GlobalFunctions.getMarketHideData(orderInfo.price).Decimal() == this.stock.currPrice.Decimal())
                        {
                            e.CellStyle.ForeColor = this.currpriceColor;
                            e.CellStyle.SelectionForeColor = this.currpriceColor;
                        }
                        else
                        {
                            e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.TradeGridForeColor;
                            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        }
                        // The price column takes the region background by demarcationLine, like
                        // the empty pending-order cells.
                        e.CellStyle.BackColor = GetColor(demarcationLine, this.buyRegionBackColor, this.saleRegionBackColor);
                        e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }


        #endregion

        #region clickevent

        /// <summary>
        /// Places a click order only when drag mode is off, the row is not the summary row and the
        /// row's real price is non-zero. Every click that passes the index check is then handed to
        /// doCancelOrder, in either mode and after any click order.
        /// </summary>
        private void dataGridView_Order_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("拖拉下单窗体单元格点击下单操作");
                if (e == null || e.ColumnIndex < 0 || e.RowIndex < 0
                    || this.dataGridView_Order.Rows.Count <= e.RowIndex
                    || this.dataGridView_Order.Columns.Count <= e.ColumnIndex)
                {
                    return;
                }
                if (!this.checkBox_DragModal.Checked && e.RowIndex != 0
                    && (this.dataGridView_Order.Rows[e.RowIndex].DataBoundItem as DragOrderInfo).priceReal != 0)
                {
                    DoClickOrder(e);
                }
                doCancelOrder(e);
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// A double click is only logged; it places no order.
        /// </summary>
        private void dataGridView_Order_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("拖拉下单窗体单元格双击操作");
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        #endregion

    }
}
