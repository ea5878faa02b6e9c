/*
 * Extends ZDMarketGridView into an option quote grid whose columns come in pairs: a name X from
 * GlobalValues.displayOptionList and a twin named X + "F", set around the columns up, down and
 * FOptionStrikePrice. Scroll bars are off, and the ReSet methods fit the grid to a given width
 * instead. They walk that list, count each pair as twice one column's width, and set Visible on
 * both members so only the pairs that fit are shown. The paging variants rebuild this from an
 * anchor column taken from what is currently visible. ReSetColumnWidth and the width-evening steps
 * keep both members of a pair equal, which makes doubling one width match the pair's real width.
 * Cell formatting colours price cells from the bound StockInfo, and the name column is drawn by
 * hand. Shared state lives in GlobalValues: the column list, IsOptionAutoFlag, IsShowButtonFlag
 * and the auto-width queue.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace BaseLib.TelnoRio.Controls
{
    public class ZDOptionTMarketGridView : ZDMarketGridView
    {
        /// <summary>
        /// Width of the UpDownFlag column, and the amount ChangeGridViewColumnWidth aims to leave
        /// over. The value 27 is passed through ToDpiSize once, when the type is first used, and
        /// the result is shared by every instance.
        /// </summary>
        private static readonly int upDownFlagColWidth = 27.ToDpiSize();

        /// <summary>
        /// Sum of the widths of the visible columns, refreshed after each resize and after each
        /// column width change that reaches the base handler.
        /// </summary>
        private int bestWidth;

        public ZDOptionTMarketGridView()
            : base()
        {
            // With no scroll bars, columns past the grid's width cannot be scrolled into view; the
            // ReSet methods choose which pairs are visible instead.
            this.ScrollBars = ScrollBars.None;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.bestWidth = this.Columns.GetColumnsWidth(DataGridViewElementStates.Visible);
            this.Refresh();
        }

        //base.OnColumnWidthChanged这个函数会重置HorizontalScrollingOffset,这里函数中先保存,再付回
        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            // Captured before the flag check, but written back only on the path that reaches the
            // base call.
            int tmpIndex = HorizontalScrollingOffset;
            // While GlobalValues.IsOptionAutoFlag is set, width changes stop here: the base
            // handler does not run, the offset is not restored and bestWidth keeps its previous
            // value.
            if (GlobalValues.IsOptionAutoFlag)
            {
                return;
            }
            
            base.OnColumnWidthChanged(e);

            HorizontalScrollingOffset = tmpIndex;
            this.bestWidth = this.Columns.GetColumnsWidth(DataGridViewElementStates.Visible);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // GlobalValues.IsShowButtonFlag is shared state that reads false only while the base
            // grid paints, and is true again once painting returns.
            GlobalValues.IsShowButtonFlag = false;
            base.OnPaint(e);
            GlobalValues.IsShowButtonFlag = true;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Point pPoint = this.PointToClient(MousePosition);
        }

        /// <summary>
        /// One StringFormat is shared by every instance. OnCellPainting resets its alignment and
        /// flags before each draw, so the Far line alignment set here is replaced at the first
        /// custom paint.
        /// </summary>
        static StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Far };

        /// <summary>
        /// The body is empty and there is no base call, so whatever the base classes do on a header
        /// click is skipped for this grid, including DataGridView raising ColumnHeaderMouseClick.
        /// </summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            // Only data cells are drawn here, because a row or column index of -1 marks a header,
            // and only when the column is bound to the "name" property. Every other cell keeps the
            // painting done by the base call.
            if ((e.RowIndex != -1) && (e.ColumnIndex != -1) && (this.Columns[e.ColumnIndex].DataPropertyName == "name"))
            {
                //绘制边框
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                //绘制背景
                e.PaintBackground(e.ClipBounds, true);

                // Set on every call because the StringFormat is static and another grid may have
                // changed it.
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.NoWrap;
                //绘制文字
                e.Graphics.DrawString(e.FormattedValue.ToString(), e.CellStyle.Font, this.BrushArrowForeColor,
                    e.CellBounds, format);
                // Marking the event handled stops DataGridView from painting the cell again over
                // the custom border, background and text.
                e.Handled = true;
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The base formatting runs first, so the colours set below override whatever it
                // chose for these columns.
                base.OnCellFormatting(e);

                string strColName = this.Columns[e.ColumnIndex].Name;
                // Rows not bound to a StockInfo keep the base formatting as it is.
                StockInfo currInfo = this.Rows[e.RowIndex].DataBoundItem as StockInfo;

                if (currInfo == null)
                {
                    return;
                }

                // Each price column takes its own colour property from the bound StockInfo.
                // SelectionForeColor is copied so that a selected row shows the same text colour
                // rather than the selection colour.
                if (strColName == "currPrice")
                {
                    e.CellStyle.ForeColor = currInfo.Color_currPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (strColName == "buyPrice")
                {
                    e.CellStyle.ForeColor = currInfo.Color_buyPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (strColName == "salePrice")
                {
                    e.CellStyle.ForeColor = currInfo.Color_salePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (strColName == "high")
                {
                    e.CellStyle.ForeColor = currInfo.Color_highPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (strColName == "low")
                {
                    e.CellStyle.ForeColor = currInfo.Color_lowPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (strColName == "open")
                {
                    e.CellStyle.ForeColor = currInfo.Color_openPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (strColName == "close")
                {
                    e.CellStyle.ForeColor = currInfo.Color_closePrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (strColName == "upDown")
                {
                    // upDown, upDownPercent and UpDownFlag all share Color_upDown.
                    e.CellStyle.ForeColor = currInfo.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (strColName == "upDownPercent")
                {
                    e.CellStyle.ForeColor = currInfo.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (strColName == "nominalPrice")
                {
                    e.CellStyle.ForeColor = currInfo.Color_nominalPrice;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (strColName == "UpDownFlag")
                {
                    e.CellStyle.ForeColor = currInfo.Color_upDown;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }

                // A currPrice of "—" affects every column in the row. Unless the price colour is
                // already the buy, sale or row colour, the text falls back to the grid's row
                // colour, overriding the per-column colour set above. For example, such a row
                // shows high, low and open in RowForeColor as well.
                if ((currInfo.currPrice == "—"))
                {
                    if (currInfo.Color_currPrice != GlobalValues.buyForeColor
                        && currInfo.Color_currPrice != GlobalValues.saleForeColor
                        && currInfo.Color_currPrice != GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor)
                    {
                        e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowForeColor;
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    }
                }

                // Checked last, so the name column always gets the title colour and Font10, even
                // on a row caught by the "—" rule.
                if (strColName == ZDOptionColEnum.name.ToString())
                {
                    e.CellStyle.ForeColor = GlobalValues.SystemColorConfig.MainTitleForeColor;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    e.CellStyle.Font = ZDFontConfig.FontDefault.Font10;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown; the cell keeps whatever style was set
                // before the failing step.
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        public override void InitColumns(string strFilePath, bool allowUserToSortCol = false)
        {
            try
            {
                // The base builds the columns first. The UpDownFlag setup below applies only when
                // that produced a column with that name.
                base.InitColumns(strFilePath, allowUserToSortCol);
                if (this.Columns.Contains(ZDOptionColEnum.UpDownFlag.ToString()))
                {
                    DataGridViewColumn column = this.Columns[ZDOptionColEnum.UpDownFlag.ToString()];

                    column.DataPropertyName = ZDOptionColEnum.UpDownFlag.ToString();
                    column.HeaderText = "";
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Frozen, not resizable, an empty header and display index 0 keep the flag
                    // column fixed at the leading edge at exactly upDownFlagColWidth.
                    column.Frozen = true;
                    column.Resizable = DataGridViewTriState.False;
                    column.MinimumWidth = upDownFlagColWidth;
                    column.Width = upDownFlagColWidth;
                    column.DisplayIndex = 0;
                }

                #region 获取自动列宽
                // When strFilePath names no existing file, this grid is added to the shared
                // GlobalValues.NeedAutoChangeColWidQueen.
                if (!File.Exists(strFilePath))
                {
                    GlobalValues.NeedAutoChangeColWidQueen.Enqueue(this);
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Spreads a width difference over the visible columns. sumDif is derived from the last
        /// displayed column and the grid width. Then sumDif minus upDownFlagColWidth is added to or
        /// taken from colCount - 2 visible columns in equal shares, with the remainder given out
        /// one unit at a time.
        /// </summary>
        public void ChangeGridViewColumnWidth()
        {
            try
            {
                // Nothing changes when all visible columns already fit within the grid width.
                if (this.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) <= this.Width)
                {
                    return;
                }

                // Displayed counts only columns currently on screen, which is a subset of the
                // Visible ones.
                var visibleWidth = this.Columns.GetColumnsWidth(DataGridViewElementStates.Displayed);
                int tmpWidth = 0;
                // colCount is the number of displayed columns; the shares below are divided among
                // colCount - 2 of them.
                int colCount = this.Columns.GetColumnCount(DataGridViewElementStates.Displayed);
                foreach (DataGridViewColumn col in this.Columns)
                {
                    if (col.Visible)
                    {
                        // Visible columns are walked in collection order. The column whose
                        // addition reaches visibleWidth is taken as the last one, and tmpWidth
                        // becomes that column's width alone. If the sum never reaches
                        // visibleWidth, tmpWidth stays the running sum.
                        if ((tmpWidth + col.Width) >= visibleWidth)
                        {
                            tmpWidth = col.Width;//获取最后一列的宽度
                            break;
                        }
                        else
                        {
                            tmpWidth += col.Width;
                        }
                    }
                }

                // Example: take Width 500 and visible, displayed columns of 27, 100, 100, 100,
                // 100, 100. Then visibleWidth is 527 and colCount is 6. The sixth column brings
                // the sum to 527, so tmpWidth = 100 and sumDif = 100 - 527 + 500 = 73.
                var sumDif = tmpWidth - visibleWidth + this.Width;///////必须计算差值

                // When sumDif equals upDownFlagColWidth there is nothing to spread.
                if (sumDif == upDownFlagColWidth)
                {
                    return;
                }

                #region if-esle
                if (sumDif > upDownFlagColWidth)
                {
                    // Continuing the example with upDownFlagColWidth at 27: 73 - 27 = 46 spread
                    // over 6 - 2 = 4 columns gives 11 each with 2 left over. With exactly two
                    // displayed columns the divisor is 0, and the exception is logged.
                    int averWidth = (sumDif - upDownFlagColWidth) / (colCount - 2);
                    int remaining = (sumDif - upDownFlagColWidth) % (colCount - 2);

                    //增加宽度均分
                    int index1 = 1;
                    int tmpCol1 = 0;
                    // Only visible columns are counted, but the whole collection is indexed from
                    // 1, so collection index 0 is never changed and hidden columns are stepped
                    // over.
                    while (tmpCol1 < colCount - 2)
                    {
                        DataGridViewColumn col = this.Columns[index1++];
                        if (col.Visible)
                        {
                            col.Width += averWidth;
                            tmpCol1++;
                        }
                    }
                    index1 = 1;
                    int remaining1 = 0;
                    // The remainder goes one unit at a time to the first visible columns from
                    // index 1. In the example, the first two of the four columns grow by 12 and
                    // the other two by 11, 46 in total.
                    while (remaining1 < remaining)
                    {
                        DataGridViewColumn col = this.Columns[index1++];
                        if (col.Visible)
                        {
                            col.Width += 1;
                            remaining1++;
                        }
                    }

                }
                else
                {
                    // Same spreading when sumDif is below upDownFlagColWidth, except the shares
                    // are subtracted. Math.Abs keeps both the share and the remainder
                    // non-negative.
                    int averWidth = Math.Abs(sumDif - upDownFlagColWidth) / (colCount - 2);
                    int remaining = Math.Abs(sumDif - upDownFlagColWidth) % (colCount - 2);

                    //减小宽度均分
                    int index1 = 1;
                    int tmpCol1 = 0;
                    while (tmpCol1 < colCount - 2)
                    {
                        DataGridViewColumn col = this.Columns[index1++];
                        if (col.Visible)
                        {
                            // Setting Width below a column's MinimumWidth makes DataGridView
                            // throw. The catch logs it, and columns already narrowed stay
                            // narrowed.
                            col.Width -= averWidth;
                            tmpCol1++;
                        }
                    }
                    index1 = 1;
                    int remaining1 = 0;
                    while (remaining1 < remaining)
                    {
                        DataGridViewColumn col = this.Columns[index1++];
                        if (col.Visible)
                        {
                            col.Width -= 1;
                            remaining1++;
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows or hides each option pair for a grid of width widthP. It works back from the end
        /// of GlobalValues.displayOptionList, so the pairs listed last are the ones kept.
        /// </summary>
        public void ReSetViewColumns(int widthP)
        {
            try
            {
                int colWidth = 0;
                // Width reserved for up, down and FOptionStrikePrice, which this method never
                // hides.
                int standCount = this.Columns[ZDOptionColEnum.up.ToString()].Width +
                    this.Columns[ZDOptionColEnum.down.ToString()].Width +
                    this.Columns[ZDOptionColEnum.FOptionStrikePrice.ToString()].Width
                    ;

                // Example: widthP 800 with 150 reserved leaves 800 - 160 = 640. With pair columns
                // of 80 each, the running sums 80, 160, 240, 320, 400 double to 160, 320, 480,
                // 640, 800. The four pairs nearest the end are shown, since 640 is not over 640,
                // and the rest are hidden.
                for (int i = GlobalValues.displayOptionList.Count - 1; i >= 0; i--)
                {
                    if (GlobalValues.displayOptionList[i] != ZDOptionColEnum.up.ToString()
                        && GlobalValues.displayOptionList[i] != ZDOptionColEnum.down.ToString()
                        && GlobalValues.displayOptionList[i] != ZDOptionColEnum.FOptionStrikePrice.ToString())
                    {
                        // Every column adds its width, visible or not, so a hidden column is shown
                        // here only when it fits.
                        colWidth += this.Columns[GlobalValues.displayOptionList[i]].Width;

                        //已知期权行权价格的宽度
                        if (colWidth * 2 > (widthP - (standCount + 10)))
                        {
                            // The running sum only grows, so once one pair is hidden every pair
                            // earlier in the list is hidden too. Doubling counts the F twin as the
                            // same width.
                            this.Columns[GlobalValues.displayOptionList[i]].Visible = false;
                            this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = false;
                        }
                        else
                        {
                            // Each listed name needs a column of that name and one with "F"
                            // appended. A missing one throws, and the catch logs it with the pairs
                            // already processed left changed.
                            this.Columns[GlobalValues.displayOptionList[i]].Visible = true;
                            this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Copies a resized column's width to its partner. A listed name pushes its width to name +
        /// "F"; a listed name + "F" pushes its width back to the name without the last character;
        /// up and down mirror each other. Names not listed here, such as FOptionStrikePrice or
        /// UpDownFlag, change nothing.
        /// </summary>
        public void ReSetColumnWidth(string colName)
        {
            try
            {
                if (colName == ZDOptionColEnum.currPrice.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.upDown.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.upDownPercent.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.buyPrice.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.buyNumber.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.salePrice.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.saleNumber.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.currNumber.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.totalNumber.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.total.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.holdNumber.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.oldNumber.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.high.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.low.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.maxAddPrice.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.minReducePrice.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.open.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.close.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.tradePrice.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.oldClose.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.oldTradePrice.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.advPrice.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.code.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.name.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.currencyName.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.jiaoyisuo_name.ToString())
                {
                    this.Columns[colName + "F"].Width = this.Columns[colName].Width;
                }


                else if (colName == ZDOptionColEnum.currPrice.ToString() + "F")
                {
                    // Substring drops the trailing "F" to find the partner, so "highF" updates
                    // "high".
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.upDown.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.upDownPercent.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.buyPrice.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.buyNumber.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.salePrice.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.saleNumber.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.currNumber.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.totalNumber.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.total.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.holdNumber.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.oldNumber.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.high.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.low.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.maxAddPrice.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.minReducePrice.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.open.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.close.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.tradePrice.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.oldClose.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.oldTradePrice.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.advPrice.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.code.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.name.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.currencyName.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.jiaoyisuo_name.ToString() + "F")
                {
                    this.Columns[colName.Substring(0, colName.Length - 1)].Width = this.Columns[colName].Width;
                }
                else if (colName == ZDOptionColEnum.up.ToString())
                {
                    // up and down are paired with each other rather than with an F column.
                    this.Columns[ZDOptionColEnum.down.ToString()].Width = this.Columns[ZDOptionColEnum.up.ToString()].Width;
                }
                else if (colName == ZDOptionColEnum.down.ToString())
                {
                    this.Columns[ZDOptionColEnum.up.ToString()].Width = this.Columns[ZDOptionColEnum.down.ToString()].Width;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds pair visibility for width widthP. The anchor is the visible column displayed
        /// just before up. Pairs after the anchor in the list are hidden; from the anchor toward
        /// the start of the list, pairs are shown while they fit.
        /// </summary>
        public void ReSetDgvSizeChangeViewColumns(int widthP)
        {
            try
            {
                // With fewer than four list entries nothing changes.
                if (GlobalValues.displayOptionList.Count < 4)
                {
                    return;
                }

                // GetPreviousColumn works in display order and returns null when no visible column
                // comes before up. Reading Name then throws, and the catch logs it with no
                // visibility changed.
                string perColName = this.Columns.GetPreviousColumn(this.Columns[ZDOptionColEnum.up.ToString()], DataGridViewElementStates.Visible, DataGridViewElementStates.None).Name;
                int columnWidth = 0;
                int diff = this.Columns[ZDOptionColEnum.up.ToString()].Width +
                    this.Columns[ZDOptionColEnum.down.ToString()].Width +
                    this.Columns[ZDOptionColEnum.FOptionStrikePrice.ToString()].Width;
                bool firstFlag = false;
                for (int i = GlobalValues.displayOptionList.Count - 1; i >= 0; i--)
                {
                    if ((GlobalValues.displayOptionList[i] != ZDOptionColEnum.up.ToString())
                       && (GlobalValues.displayOptionList[i] != ZDOptionColEnum.down.ToString())
                       && (GlobalValues.displayOptionList[i] != ZDOptionColEnum.FOptionStrikePrice.ToString()))
                    {
                        // If perColName is not in the list, firstFlag never turns on and every
                        // pair is hidden.
                        if (perColName == GlobalValues.displayOptionList[i])
                        {
                            firstFlag = true;
                        }

                        if (firstFlag)
                        {
                            // Before measuring, the narrower member of the pair is widened to
                            // match the wider, so doubling one width gives the pair's real width.
                            if (this.Columns[GlobalValues.displayOptionList[i]].Width < this.Columns[GlobalValues.displayOptionList[i] + "F"].Width)
                            {
                                this.Columns[GlobalValues.displayOptionList[i]].Width = this.Columns[GlobalValues.displayOptionList[i] + "F"].Width;
                            }
                            else if (this.Columns[GlobalValues.displayOptionList[i] + "F"].Width < this.Columns[GlobalValues.displayOptionList[i]].Width)
                            {
                                this.Columns[GlobalValues.displayOptionList[i] + "F"].Width = this.Columns[GlobalValues.displayOptionList[i]].Width;
                            }

                            columnWidth += this.Columns[GlobalValues.displayOptionList[i]].Width;
                            // Same budget as ReSetViewColumns: twice the running width may not
                            // exceed widthP minus the three fixed columns and 10.
                            if (columnWidth * 2 > (widthP - (diff + 10)))
                            {
                                this.Columns[GlobalValues.displayOptionList[i]].Visible = false;
                                this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = false;
                            }
                            else
                            {
                                this.Columns[GlobalValues.displayOptionList[i]].Visible = true;
                                this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = true;
                            }
                        }
                        else
                        {
                            // Pairs after the anchor in the list are hidden, whatever their width.
                            this.Columns[GlobalValues.displayOptionList[i]].Visible = false;
                            this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = false;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Takes the first visible column in display order as the anchor. It rebuilds visibility
        /// from there toward the start of displayOptionList and hides every pair after the anchor
        /// in the list.
        /// </summary>
        public void ReSetPageRightViewColumns(int widthP)
        {
            try
            {
                string perColName =
                    this.Columns.GetFirstColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None).Name;

                // When the first visible column is already the first list entry, the columns are
                // left as they are.
                if (perColName == GlobalValues.displayOptionList[0])
                {
                    return;
                }

                int columnWidth = 0;
                int diff = this.Columns[ZDOptionColEnum.up.ToString()].Width +
                    this.Columns[ZDOptionColEnum.down.ToString()].Width +
                    this.Columns[ZDOptionColEnum.FOptionStrikePrice.ToString()].Width;
                bool firstFlag = false;
                for (int i = GlobalValues.displayOptionList.Count - 1; i >= 0; i--)
                {
                    // up, down and FOptionStrikePrice are skipped here.
                    if ((GlobalValues.displayOptionList[i] != ZDOptionColEnum.up.ToString())
                       && (GlobalValues.displayOptionList[i] != ZDOptionColEnum.down.ToString())
                       && (GlobalValues.displayOptionList[i] != ZDOptionColEnum.FOptionStrikePrice.ToString()))
                    {
                        if (perColName == GlobalValues.displayOptionList[i])
                        {
                            firstFlag = true;
                        }

                        if (firstFlag)
                        {
                            if (this.Columns[GlobalValues.displayOptionList[i]].Width < this.Columns[GlobalValues.displayOptionList[i] + "F"].Width)
                            {
                                this.Columns[GlobalValues.displayOptionList[i]].Width = this.Columns[GlobalValues.displayOptionList[i] + "F"].Width;
                            }
                            else if (this.Columns[GlobalValues.displayOptionList[i] + "F"].Width < this.Columns[GlobalValues.displayOptionList[i]].Width)
                            {
                                this.Columns[GlobalValues.displayOptionList[i] + "F"].Width = this.Columns[GlobalValues.displayOptionList[i]].Width;
                            }

                            columnWidth += this.Columns[GlobalValues.displayOptionList[i]].Width;
                            if (columnWidth * 2 > widthP - (diff + 10))
                            {
                                //最后一列的个数可能为单数,需要给出补救
                                if ((i < GlobalValues.displayOptionList.Count - 1) && (this.Columns[GlobalValues.displayOptionList[i + 1]].Name == perColName))
                                {
                                    // When the entry processed just before this one, list[i + 1],
                                    // is the anchor and this pair overflows, the anchor pair is
                                    // hidden, this pair is shown in its place, and the anchor's
                                    // width leaves the total. Example with a budget of 250: an
                                    // anchor of 100 doubles to 200 and is shown. This pair of 100
                                    // brings it to 400, so the anchor is swapped out and the total
                                    // drops back to 100. If the anchor alone overflows, it is
                                    // simply hidden.
                                    this.Columns[GlobalValues.displayOptionList[i + 1]].Visible = false;
                                    this.Columns[GlobalValues.displayOptionList[i + 1] + "F"].Visible = false;
                                    this.Columns[GlobalValues.displayOptionList[i]].Visible = true;
                                    this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = true;
                                    columnWidth -= this.Columns[GlobalValues.displayOptionList[i + 1]].Width;
                                }
                                else
                                {
                                    this.Columns[GlobalValues.displayOptionList[i]].Visible = false;
                                    this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = false;
                                }
                            }
                            else
                            {
                                this.Columns[GlobalValues.displayOptionList[i]].Visible = true;
                                this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = true;
                            }
                        }
                        else
                        {
                            // Pairs after the anchor in the list are hidden.
                            this.Columns[GlobalValues.displayOptionList[i]].Visible = false;
                            this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = false;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Takes the visible column just before up as the anchor and walks displayOptionList
        /// forward from its start. Pairs before the anchor are hidden, and pairs from the anchor on
        /// are shown while they fit.
        /// </summary>
        public void ReSetPageLeftViewColumns(int widthP)
        {
            try
            {
                // No change when that column is already the third entry from the end of the list.
                // With fewer than three entries the index is negative, and the exception is
                // logged.
                if (this.Columns.GetPreviousColumn(this.Columns[ZDOptionColEnum.up.ToString()], DataGridViewElementStates.Visible, DataGridViewElementStates.None).Name ==
                       GlobalValues.displayOptionList[GlobalValues.displayOptionList.Count - 3])
                {
                    return;
                }

                string perColName = this.Columns.GetPreviousColumn(this.Columns[ZDOptionColEnum.up.ToString()], DataGridViewElementStates.Visible, DataGridViewElementStates.None).Name;
                if (perColName == GlobalValues.displayOptionList[GlobalValues.displayOptionList.Count - 3])
                {
                    return;
                }

                int columnWidth = 0;
                int diff = this.Columns[ZDOptionColEnum.up.ToString()].Width +
                    this.Columns[ZDOptionColEnum.down.ToString()].Width +
                    this.Columns[ZDOptionColEnum.FOptionStrikePrice.ToString()].Width;
                bool firstFlag = false;
                // The method returns at the first up or down entry, so only entries before it are
                // changed. FOptionStrikePrice is not skipped here and is handled as a pair if it
                // comes before them.
                for (int i = 0; i < GlobalValues.displayOptionList.Count; i++)
                {
                    if (GlobalValues.displayOptionList[i] == ZDOptionColEnum.up.ToString()
                      || GlobalValues.displayOptionList[i] == ZDOptionColEnum.down.ToString())
                    {
                        return;
                    }

                    if (perColName == GlobalValues.displayOptionList[i])
                    {
                        firstFlag = true;
                    }

                    if (firstFlag)
                    {
                        if (this.Columns[GlobalValues.displayOptionList[i]].Width < this.Columns[GlobalValues.displayOptionList[i] + "F"].Width)
                        {
                            this.Columns[GlobalValues.displayOptionList[i]].Width = this.Columns[GlobalValues.displayOptionList[i] + "F"].Width;
                        }
                        else if (this.Columns[GlobalValues.displayOptionList[i] + "F"].Width < this.Columns[GlobalValues.displayOptionList[i]].Width)
                        {
                            this.Columns[GlobalValues.displayOptionList[i] + "F"].Width = this.Columns[GlobalValues.displayOptionList[i]].Width;
                        }

                        columnWidth += this.Columns[GlobalValues.displayOptionList[i]].Width;
                        if (columnWidth * 2 > widthP - (diff + 10))
                        {
                            //最后一列的个数可能为单数,需要给出补救
                            if (i > 0 && this.Columns[GlobalValues.displayOptionList[i - 1]].Name == perColName)
                            {
                                // Mirror of the right-paging swap. If the previous entry, list[i -
                                // 1], is the anchor and this pair overflows, the anchor is
                                // replaced by this pair and its width is taken off the total.
                                this.Columns[GlobalValues.displayOptionList[i - 1]].Visible = false;
                                this.Columns[GlobalValues.displayOptionList[i - 1] + "F"].Visible = false;
                                this.Columns[GlobalValues.displayOptionList[i]].Visible = true;
                                this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = true;
                                columnWidth -= this.Columns[GlobalValues.displayOptionList[i - 1]].Width;
                            }
                            else
                            {
                                this.Columns[GlobalValues.displayOptionList[i]].Visible = false;
                                this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = false;
                            }
                        }
                        else
                        {
                            this.Columns[GlobalValues.displayOptionList[i]].Visible = true;
                            this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = true;
                        }
                    }
                    else
                    {
                        // Entries before the anchor are hidden.
                        this.Columns[GlobalValues.displayOptionList[i]].Visible = false;
                        this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = false; ;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fits pairs to widthP from the anchor before up toward the start of the list, as
        /// ReSetDgvSizeChangeViewColumns does. Unlike that method, it does not even out pair
        /// widths, accepts a missing anchor, and never hides a named anchor.
        /// </summary>
        public void ReSetDgvSizeByParent(int widthP)
        {
            try
            {
                if (GlobalValues.displayOptionList.Count < 4)
                {
                    return;
                }

                string perColName = null;
                // With no visible column before up, perColName stays null and the walk counts from
                // the last non-fixed list entry.
                if (this.Columns.GetPreviousColumn(this.Columns[ZDOptionColEnum.up.ToString()], DataGridViewElementStates.Visible, DataGridViewElementStates.None) != null)
                {
                    perColName = this.Columns.GetPreviousColumn(this.Columns[ZDOptionColEnum.up.ToString()], DataGridViewElementStates.Visible, DataGridViewElementStates.None).Name;
                }
                int columnWidth = 0;
                int diff = this.Columns[ZDOptionColEnum.up.ToString()].Width +
                    this.Columns[ZDOptionColEnum.down.ToString()].Width +
                    this.Columns[ZDOptionColEnum.FOptionStrikePrice.ToString()].Width;
                bool firstFlag = false;
                for (int i = GlobalValues.displayOptionList.Count - 1; i >= 0; i--)
                {
                    if ((GlobalValues.displayOptionList[i] != ZDOptionColEnum.up.ToString())
                       && (GlobalValues.displayOptionList[i] != ZDOptionColEnum.down.ToString())
                       && (GlobalValues.displayOptionList[i] != ZDOptionColEnum.FOptionStrikePrice.ToString()))
                    {
                        // A null anchor turns firstFlag on at the first non-fixed entry met, so
                        // every entry is measured.
                        if ((perColName == GlobalValues.displayOptionList[i]) || (perColName == null))
                        {
                            firstFlag = true;
                        }

                        if (firstFlag)
                        {
                            columnWidth += this.Columns[GlobalValues.displayOptionList[i]].Width;
                            if (columnWidth * 2 > (widthP - (diff + 10)))
                            {
                                // The anchor pair stays shown even when it alone overflows the
                                // budget. With a null anchor this never matches, so overflowing
                                // pairs are hidden.
                                if (this.Columns[GlobalValues.displayOptionList[i]].Name == perColName)
                                {
                                    this.Columns[GlobalValues.displayOptionList[i]].Visible = true;
                                    this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = true;
                                }
                                else
                                {
                                    this.Columns[GlobalValues.displayOptionList[i]].Visible = false;
                                    this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = false;
                                }
                            }
                            else
                            {
                                this.Columns[GlobalValues.displayOptionList[i]].Visible = true;
                                this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = true;
                            }
                        }
                        else
                        {
                            this.Columns[GlobalValues.displayOptionList[i]].Visible = false;
                            this.Columns[GlobalValues.displayOptionList[i] + "F"].Visible = false;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Evens out every pair except up and down by widening the narrower member to match the
        /// wider one. FOptionStrikePrice is included, so it needs an F twin too. There is no
        /// try/catch here, so a missing column throws to the caller.
        /// </summary>
        public void ReSetAutoColumnWith()
        {
            for (int i = GlobalValues.displayOptionList.Count - 1; i >= 0; i--)
            {
                if ((GlobalValues.displayOptionList[i] != ZDOptionColEnum.up.ToString())
                   && (GlobalValues.displayOptionList[i] != ZDOptionColEnum.down.ToString()))
                {
                    if (this.Columns[GlobalValues.displayOptionList[i]].Width < this.Columns[GlobalValues.displayOptionList[i] + "F"].Width)
                    {
                        this.Columns[GlobalValues.displayOptionList[i]].Width = this.Columns[GlobalValues.displayOptionList[i] + "F"].Width;
                    }
                    else if (this.Columns[GlobalValues.displayOptionList[i] + "F"].Width < this.Columns[GlobalValues.displayOptionList[i]].Width)
                    {
                        this.Columns[GlobalValues.displayOptionList[i] + "F"].Width = this.Columns[GlobalValues.displayOptionList[i]].Width;
                    }
                }
            }
        }
    }
}
