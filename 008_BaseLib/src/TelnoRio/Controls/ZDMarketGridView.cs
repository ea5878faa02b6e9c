/*
 * Adds horizontal paging and per-field text colors to a market quote grid built on ZDGridBase.
 * Scroll bars are turned off. When the view is scrolled, or content extends past the right edge,
 * "<<" markers are drawn in the header row. Clicks in the ArrowWidth strip at either end of the
 * header shift HorizontalScrollingOffset by one control width. bestWidth caches the total width of
 * the visible columns; it is refreshed on size and column-width changes, and the paging tests
 * compare it with Width plus the offset. InitColumns pins the flag, code and name columns at the
 * left, and ChangeGridViewColumnWidth spreads a width difference over the columns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// 行情，看盘，左右箭头，箭头在最左Or最右 Or 移动左右箭头
    /// </summary>
    public class ZDMarketGridView : ZDGridBase
    {
        #region 市场指数
        /// <summary>
        /// Width of the up/down flag column, scaled by ToDpiSize. ChangeGridViewColumnWidth also
        /// uses it as the deviation it aims for.
        /// </summary>
        private static readonly int upDownFlagColWidth = (27).ToDpiSize();
        /// <summary>
        /// A single StringFormat shared by all instances. Each drawing call resets Alignment,
        /// LineAlignment and FormatFlags before use, because an earlier call may have changed them.
        /// </summary>
        private static StringFormat format = new StringFormat(StringFormatFlags.NoWrap)
        {
            LineAlignment = StringAlignment.Far
        };

        /// <summary>
        /// Raised with null args by ResetValue after a page button click or a size change.
        /// </summary>
        public event EventHandler OnResetScrollInfo;

        /// <summary>
        /// Brush for the arrow markers and the name-cell text, created from MainTitleForeColor when
        /// each grid is constructed.
        /// </summary>
        public SolidBrush BrushArrowForeColor { get; set; } = new SolidBrush(GlobalValues.SystemColorConfig.MainTitleForeColor);

        public ZDMarketGridView()
        {
            // With the built-in scroll bars off, horizontal movement goes through
            // HorizontalScrollingOffset, which the header arrows change.
            ScrollBars = ScrollBars.None;
        }

        private void Bt_right_Click(object sender, EventArgs e)
        {
            HorizontalScrollingOffset += Width;
            ResetValue();
        }

        private void Bt_left_Click(object sender, EventArgs e)
        {
            // Pages left by one width and clamps at 0, so the offset never goes negative. Example
            // with Width 500: offset 300 becomes 0, and offset 1200 becomes 700.
            HorizontalScrollingOffset = HorizontalScrollingOffset >= Width ? HorizontalScrollingOffset - Width : 0;
            ResetValue();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ResetValue();
            // bestWidth has to follow the layout, because the marker and click tests compare Width
            // plus the offset against it.
            bestWidth = Columns.GetColumnsWidth(DataGridViewElementStates.Visible);
            Refresh();
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            // The offset is saved before the base handler runs and restored after it, so a width
            // change leaves the horizontal position where it was.
            var temp = HorizontalScrollingOffset;
            base.OnColumnWidthChanged(e);
            HorizontalScrollingOffset = temp;
            bestWidth = Columns.GetColumnsWidth(DataGridViewElementStates.Visible);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                // The left marker is drawn only when the view is scrolled away from 0 and
                // IsShowButtonFlag is set.
                if (HorizontalScrollingOffset != 0 && GlobalValues.IsShowButtonFlag)
                {
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    format.FormatFlags = StringFormatFlags.NoWrap;
                    e.Graphics.DrawString("<<", ZDFontConfig.FontYaHei.FontBold10, BrushArrowForeColor,
                        new RectangleF(0, 0, Width, ColumnHeadersHeight), format);
                }

                // The right marker shows while Width + offset <= bestWidth. Example: Width 600,
                // offset 0 and bestWidth 900 show it; after one page the offset is 600, 1200 >
                // 900, and it is hidden. DirectionRightToLeft with Near alignment puts the same
                // "<<" text at the right edge of the header.
                if (Width + HorizontalScrollingOffset <= bestWidth && GlobalValues.IsShowButtonFlag)
                {
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                    e.Graphics.DrawString("<<", ZDFontConfig.FontYaHei.FontBold10, BrushArrowForeColor,
                        new RectangleF(0, 0, Width, ColumnHeadersHeight), format);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private int bestWidth;
        /// <summary>
        /// Width of the clickable zone at each end of the header row. Unlike upDownFlagColWidth, it
        /// is not DPI-scaled.
        /// </summary>
        public const int ArrowWidth = 23;

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // The test uses the current mouse position converted to client coordinates, not the
            // event's cell coordinates. The base handler is not called, so no base header-click
            // behaviour runs.
            var pt = PointToClient(MousePosition);
            // Right zone: within ArrowWidth of the right edge, and only while more content remains
            // (the same test as the right marker). Returning after the move means one click never
            // pages both ways.
            if (Width + HorizontalScrollingOffset <= bestWidth && pt.Y <= ColumnHeadersHeight && pt.X >= Width - ArrowWidth && pt.Y >= 0 && pt.X <= Width)
            {
                HorizontalScrollingOffset += Width;
                Refresh();
                return;
            }

            // Left zone: within ArrowWidth of the left edge, and only when already scrolled; the
            // offset drops by one width, clamped at 0.
            if (HorizontalScrollingOffset != 0 && pt.Y <= ColumnHeadersHeight && pt.X <= ArrowWidth && pt.Y >= 0 && pt.X >= 0)
            {
                HorizontalScrollingOffset = HorizontalScrollingOffset >= Width ? HorizontalScrollingOffset - Width : 0;
                Refresh();
                return;
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                base.OnCellPainting(e);
                // Custom painting applies only to data cells of the column bound to "name". Header
                // cells, row headers and other columns keep the default painting.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || Columns[e.ColumnIndex].DataPropertyName != "name")
                    return;
                // Border and background are painted first. The text is then drawn left-aligned and
                // vertically centered, and Handled suppresses the default content painting.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                e.PaintBackground(e.ClipBounds, true);
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.NoWrap;
                e.Graphics.DrawString(e.FormattedValue.ToString(), e.CellStyle.Font, BrushArrowForeColor, e.CellBounds, format);
                e.Handled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                base.OnCellFormatting(e);
                var dgv = this;
                var columnName = dgv.Columns[e.ColumnIndex].Name;
                // Rows whose bound item is not a StockInfo keep the base formatting.
                var item = dgv.Rows[e.RowIndex].DataBoundItem as StockInfo;
                if (item == null)
                {
                    return;
                }

                switch (columnName)
                {
                    case "currPrice":
                        // Each price column takes its color from the matching StockInfo color
                        // property. SelectionForeColor is set to the same color so selected rows
                        // keep it.
                        e.CellStyle.ForeColor = item.Color_currPrice;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        break;
                    case "buyPrice":
                        e.CellStyle.ForeColor = item.Color_buyPrice;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        break;
                    case "salePrice":
                        e.CellStyle.ForeColor = item.Color_salePrice;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        break;
                    case "high":
                        e.CellStyle.ForeColor = item.Color_highPrice;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        break;
                    case "low":
                        e.CellStyle.ForeColor = item.Color_lowPrice;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        break;
                    case "open":
                        e.CellStyle.ForeColor = item.Color_openPrice;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        break;
                    case "close":
                        e.CellStyle.ForeColor = item.Color_closePrice;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        break;
                    case "upDown":
                        e.CellStyle.ForeColor = item.Color_upDown;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        break;
                    case "upDownPercent":
                        // upDownPercent and UpDownFlag share Color_upDown with the upDown column.
                        e.CellStyle.ForeColor = item.Color_upDown;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        break;
                    case "nominalPrice":
                        e.CellStyle.ForeColor = item.Color_nominalPrice;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        break;
                    case "UpDownFlag":
                        e.CellStyle.ForeColor = item.Color_upDown;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        break;
                    default:
                        break;
                }

                // When currPrice is the "—" text and its color is none of buy, sale or row color,
                // every cell in the row is reset to RowForeColor. This overrides the switch above.
                if (item.currPrice == "—" &&
                    item.Color_currPrice != GlobalValues.buyForeColor &&
                    item.Color_currPrice != GlobalValues.saleForeColor &&
                    item.Color_currPrice != GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor)
                {
                    e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }

                // The name column is handled last, so its title color and FontName win over the
                // earlier rules.
                if (columnName == "name")
                {
                    e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.MainTitleForeColor;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    e.CellStyle.Font = FontName;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            try
            {
                base.OnScroll(e);
                // Vertical scrolling returns here; only horizontal scrolling invalidates, so the
                // header markers follow the offset.
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                    return;
                Invalidate();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void InitColumns(string strFilePath, bool allowUserToSortCol = false)
        {
            try
            {
                base.InitColumns(strFilePath, allowUserToSortCol);
                //先显示涨跌标识列
                var visibleIndex = 0;
                if (Columns.Contains("UpDownFlag"))
                {
                    var MyColumn = Columns["UpDownFlag"];
                    // Flag column: blank centered header, fixed width upDownFlagColWidth, frozen
                    // and not resizable.
                    MyColumn.DataPropertyName = "UpDownFlag";
                    MyColumn.HeaderText = "";
                    MyColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    MyColumn.Frozen = true;
                    MyColumn.Resizable = DataGridViewTriState.False;
                    MyColumn.MinimumWidth = upDownFlagColWidth;
                    MyColumn.Width = upDownFlagColWidth;
                    MyColumn.DisplayIndex = visibleIndex++;
                }

                // For the columns_selectoption_yearmonth.cfg layout, code and name are not frozen
                // or moved.
                if (strFilePath.IndexOf("columns_selectoption_yearmonth.cfg") < 0)
                {
                    if (Columns.Contains("code"))
                    {
                        var MyColumn = Columns["code"];
                        MyColumn.Frozen = true;
                        MyColumn.DisplayIndex = visibleIndex++;
                    }

                    if (Columns.Contains("name"))
                    {
                        var MyColumn = Columns["name"];
                        MyColumn.Frozen = true;
                        MyColumn.DisplayIndex = visibleIndex++;
                    }
                }


                //首次打开软件
                if (!File.Exists(strFilePath))
                {
                    // When no file exists at strFilePath, this grid is queued in
                    // NeedAutoChangeColWidQueen for a later width adjustment.
                    GlobalValues.NeedAutoChangeColWidQueen.Enqueue(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ResetValue()
        {
            OnResetScrollInfo?.Invoke(this, null);
        }

        public void ChangeGridViewColumnWidth()
        {
            try
            {
                // Nothing changes when all visible columns already fit within Width.
                if (Columns.GetColumnsWidth(DataGridViewElementStates.Visible) <= Width)
                    return;
                //获取所有列的宽度

                //获取可见列宽度总和
                var sumVisibleColWidth = Columns.GetColumnsWidth(DataGridViewElementStates.Displayed);
                // sumVisibleColWidth covers only the columns currently displayed. The walk below
                // finds the first visible column at which the running total reaches that sum, and
                // keeps that column's own width.
                var currentSumColWidth = 0;

                //获取可见列数
                var colCount = Columns.GetColumnCount(DataGridViewElementStates.Displayed);

                //获取当前宽度刚大于等于dgv的最后一列
                foreach (DataGridViewColumn col in Columns)
                {
                    if (col.Visible)
                    {
                        // Example: Width 500 and displayed widths 27, 80, 100, 120, 200 give a sum
                        // of 527. The total reaches 527 at the last column, so currentSumColWidth
                        // becomes 200 and the deviation is 200 - 527 + 500 = 173.
                        if (currentSumColWidth + col.Width >= sumVisibleColWidth)
                        {
                            currentSumColWidth = col.Width;
                            break;
                        }

                        currentSumColWidth += col.Width;
                    }
                }

                //获取最后一列偏差宽度
                var deviationColWidth = currentSumColWidth - sumVisibleColWidth + Width;

                //等于0已经是最佳显示列宽
                if (deviationColWidth == upDownFlagColWidth)
                {
                    // A deviation equal to upDownFlagColWidth needs no change.
                    return;
                }

                //大于0
                if (deviationColWidth > upDownFlagColWidth)
                {
                    //不是每一列偏差宽度
                    var otherColNeedWidthAvg = (deviationColWidth - upDownFlagColWidth) / (colCount - 2);

                    //额外偏差宽度
                    var otherExtraNeedWidth = (deviationColWidth - upDownFlagColWidth) % (colCount - 2);

                    // Widens colCount - 2 visible columns, starting at collection index 1 so
                    // Columns[0] is never changed. Each gets the average, and the first remainder
                    // columns get 1 more. With the example above and a flag width of 27: 146 / 3 =
                    // 48 remainder 2, so widths grow by 49, 49 and 48.
                    var index = 1;
                    for (var i = 0; i < colCount - 2;)
                    {
                        var col = Columns[index++];
                        if (col.Visible)
                        {
                            col.Width += otherColNeedWidthAvg;
                            ++i;
                        }
                    }

                    index = 1;
                    for (var i = 0; i < otherExtraNeedWidth;)
                    {
                        var col = Columns[index++];
                        if (col.Visible)
                        {
                            col.Width += 1;
                            ++i;
                        }
                    }
                }
                else
                {
                    //获取每一列所需宽度
                    var everyColWidth = Math.Abs(deviationColWidth - upDownFlagColWidth) / (colCount - 2);

                    //额外偏差宽度
                    var extraWidth = Math.Abs(deviationColWidth - upDownFlagColWidth) % (colCount - 2);
                    // Mirror of the branch above: the absolute difference is split the same way
                    // and subtracted, starting from index 1, with the first remainder columns
                    // losing 1 more.
                    var index = 1;
                    for (var i = 0; i < colCount - 2;)
                    {
                        var col = Columns[index++];
                        if (col.Visible)
                        {
                            col.Width -= everyColWidth;
                            ++i;
                        }
                    }

                    index = 1;
                    for (var i = 0; i < extraWidth;)
                    {
                        var col = Columns[index++];
                        if (col.Visible)
                        {
                            col.Width -= 1;
                            ++i;
                        }
                    }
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
