/*
 * Extends the WinForms DataGridView with column layouts read from and saved to configuration
 * files, a shared colour and font scheme, faster mouse-wheel scrolling and header sort glyphs.
 * InitColumns, InitSetNewsColumns and InitSetStrategyDefineColumns build columns from a list
 * returned by LoadColumnDisplayData, then pass that list to DataGridView_ColumnDisplay.
 * DataGridView_ColumnDisplay sets visibility, alignment, width and display order by matching each
 * entry's field to a column Name. SaveColumnsHeadInfo later walks the columns in display order and
 * writes their current state back to the path kept in strFilePath. RefreshStyle builds shared cell
 * styles from styleConfig and picks each column's style from the alignment
 * DataGridView_ColumnDisplay left on it, so layout should be applied before styling. Errors in
 * most methods are logged and swallowed rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using static WPFFiveTen.WPFCommon;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// Implements IRefreshStyle so callers can restyle it through the same RefreshStyle entry
    /// points as ZDGridControl.
    /// </summary>
    public class ZDGridBase : DataGridView, IRefreshStyle
    {
        /// <summary>
        /// Hidden from the designer's property grid; when true, each mouse-wheel event that
        /// OnMouseWheel lets through moves the view a further 10 rows.
        /// </summary>
        [Browsable(false)]
        public bool AddScrollRowCount { get; set; } = true;

        public bool UseCustomerStyle { get; set; } = true;

        /// <summary>
        /// Static, so one value is shared by every grid instance.
        /// </summary>
        public static int GridFontSize = 10;

        /// <summary>
        /// Turns on double buffering so frequent repaints do not flicker, takes the shared main
        /// font and hooks DataError; any exception here is logged and the grid is still created.
        /// </summary>
        public ZDGridBase()
        {
            try
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
                UpdateStyles();
                Font = GlobalValues.MainFont;
                // With a DataError handler attached, DataGridView no longer shows its default
                // error dialog, and bad values are logged instead.
                this.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DoubleBufferDataGridView_DataError);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Paints a header with a ▲ or ▼ glyph in a square at its right end. Only header cells
        /// (RowIndex -1) of sortable columns that currently show a sort direction are painted here;
        /// all others fall through to default painting.
        /// </summary>
        private void DgvCell_Paint(object sender, DataGridViewCellPaintingEventArgs e)
        {
            string strSortGlyphDirection = "";
            if (e.RowIndex == -1 && IsShowSortColumn)
            {
                DataGridViewColumn column = this.Columns[e.ColumnIndex];

                if (column.SortMode != DataGridViewColumnSortMode.NotSortable)
                {
                    if (column.HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Ascending)
                        strSortGlyphDirection = "▲";
                    else if (column.HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Descending)
                        strSortGlyphDirection = "▼";

                    if (column.HeaderCell.SortGlyphDirection != System.Windows.Forms.SortOrder.None)
                    {
                        // Closed outline of the cell, filled with the header colour and then
                        // stroked with the grid colour; its y values are 0 and Height-1, as for a
                        // header row at the top of the grid.
                        Point[] pointArray = new Point[] {
                           new Point(e.CellBounds.Left,0 ),
                           new Point(e.CellBounds.Left, e.CellBounds.Height-1),
                           new Point(e.CellBounds.Left+e.CellBounds.Width-1,e.CellBounds.Height-1),
                           new Point(e.CellBounds.Left+e.CellBounds.Width-1,  0 ),
                           new Point(e.CellBounds.Left, 0),
                       };
                        e.Graphics.FillPolygon(new SolidBrush(styleConfig.HeaderBackColor), pointArray);
                        e.Graphics.DrawLines(new Pen(GlobalValues.DataGridGridColor, 1), pointArray);


                        StringFormat strFormat = new StringFormat();
                        strFormat.Alignment = StringAlignment.Far;
                        strFormat.Trimming = StringTrimming.EllipsisWord;

                        SizeF sizef = e.Graphics.MeasureString(column.HeaderText, this.Font);
                        // The text gets the cell width minus a square as wide as the cell is tall,
                        // right-aligned and vertically centred. For example, a 100x24 cell gives a
                        // text area 76 wide and a glyph area 24 wide starting at Left+76.
                        e.Graphics.DrawString(column.HeaderText, this.Font, new SolidBrush(GlobalValues.BtnForeColor),
                            new RectangleF(e.CellBounds.Left, e.CellBounds.Top + (e.CellBounds.Height - sizef.Height) / 2, e.CellBounds.Width - e.CellBounds.Height, sizef.Height),
                            strFormat);

                        sizef = e.Graphics.MeasureString(strSortGlyphDirection, this.Font);
                        e.Graphics.DrawString(strSortGlyphDirection, this.Font, new SolidBrush(GlobalValues.BtnForeColor),
                            new RectangleF(e.CellBounds.Left + e.CellBounds.Width - e.CellBounds.Height, e.CellBounds.Top + (e.CellBounds.Height - sizef.Height) / 2, e.CellBounds.Height, sizef.Height),
                            strFormat);

                        // Handled stops the default header painting from drawing over this.
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Focuses the grid on any click unless it or a child already holds focus.
        /// </summary>
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            try
            {
                base.OnCellClick(e);

                if (this.ContainsFocus == false)
                    this.Focus();

                if (e.RowIndex == -1 && IsShowSortColumn)
                {
                    DataGridViewColumn column = this.Columns[e.ColumnIndex];

                    if (column.SortMode != DataGridViewColumnSortMode.NotSortable)
                    {
                        // A header click on a sortable column fits its width to the header and all
                        // cells but never narrows it: width 80 with content needing 60 stays 80,
                        // and content needing 120 gives 120.
                        int iColumnSize = column.Width;
                        this.AutoResizeColumn(e.ColumnIndex, DataGridViewAutoSizeColumnMode.AllCells);

                        if (column.Width < iColumnSize)
                            column.Width = iColumnSize;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// Cells of a ZDCheckBoxColumn never enter edit mode; Cancel is set before base runs so
        /// that BeginEdit subscribers already see it.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (this.Columns[e.ColumnIndex] is ZDDataGridViewColumn.ZDCheckBoxColumn)
                e.Cancel = true;
            base.OnCellBeginEdit(e);
        }

        /// <summary>
        /// Logs only the exception carried by the event and leaves the event's other settings
        /// unchanged.
        /// </summary>
        private void DoubleBufferDataGridView_DataError(Object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                if (e.Exception != null)
                    GlobalFunctions.logException(e.Exception);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Path remembered by InitColumns; SaveColumnsHeadInfo writes to it and derives the file it
        /// reads from it.
        /// </summary>
        public string strFilePath = "";
        /// <summary>
        /// Rebuilds all columns as text columns, one per entry in file order. Name and
        /// DataPropertyName are both set to the entry's field so DataGridView_ColumnDisplay and
        /// SaveColumnsHeadInfo can find the column by name. Loading runs before the try block, so a
        /// failure there reaches the caller.
        /// </summary>
        public virtual void InitColumns(string strFilePath, bool allowUserToSortCol = false)
        {
            GlobalValues.isInitColumns = true;
            Columns.Clear();

            List<ColumnDisplayInfo> list = GlobalFunctions.LoadColumnDisplayData(strFilePath);

            try
            {
                this.strFilePath = strFilePath;

                for (int i = 0; i < list.Count(); i++)
                {
                    DataGridViewTextBoxColumn column0 = new DataGridViewTextBoxColumn();
                    column0.DataPropertyName = list[i].field;
                    column0.HeaderText = list[i].getName();
                    column0.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    GlobalFunctions.changeCodeName(column0);
                    column0.Name = list[i].field;
                    // Sorting is off by default; Automatic lets a header click sort and gives the
                    // sort direction that DgvCell_Paint shows.
                    if (allowUserToSortCol == true)
                        column0.SortMode = DataGridViewColumnSortMode.Automatic;
                    else
                        column0.SortMode = DataGridViewColumnSortMode.NotSortable;
                    Columns.Add(column0);
                }

                /////////////////////////// column_display scheme
                DataGridView_ColumnDisplay(list);

                GlobalValues.isInitColumns = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 重新设置列表显示位置
        /// </summary>
        /// <param name="strFilePath"></param>
        public void ResplaceColumns(string strFilePath)
        {

            // Applies a layout file to the columns already present without adding or removing any;
            // entries are matched to columns by field name.
            List<ColumnDisplayInfo> list = GlobalFunctions.LoadColumnDisplayData(strFilePath);
            try
            {
                DataGridView_ColumnDisplay(list);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Appends columns without clearing existing ones. The seventh entry (index 6) becomes a
        /// link column coloured from GlobalValues and the rest become text columns, so a list of
        /// fewer than seven entries gives no link column.
        /// </summary>
        public void InitSetNewsColumns(string strFilePath)
        {
            List<ColumnDisplayInfo> list = GlobalFunctions.LoadColumnDisplayData(strFilePath);

            try
            {
                for (int i = 0; i < list.Count(); i++)
                {
                    if (i == 6)
                    {
                        DataGridViewLinkColumn column0 = new DataGridViewLinkColumn();
                        column0.DataPropertyName = list[6].field;
                        column0.HeaderText = list[6].getName();
                        column0.Name = list[6].field;
                        column0.LinkColor = GlobalValues.linkColor;
                        column0.ActiveLinkColor = GlobalValues.activeColor;
                        column0.VisitedLinkColor = GlobalValues.visitedColor;
                        Columns.Add(column0);
                    }
                    else
                    {
                        DataGridViewTextBoxColumn column0 = new DataGridViewTextBoxColumn();
                        column0.DataPropertyName = list[i].field;
                        column0.HeaderText = list[i].getName();
                        column0.Name = list[i].field;
                        Columns.Add(column0);
                    }
                }

                DataGridView_ColumnDisplay(list);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Appends columns like InitSetNewsColumns, but entries at indexes 2, 3 and 4 become
        /// combo-box columns, each offering two fixed text items. A bound value not among those
        /// items raises DataError, which this grid logs.
        /// </summary>
        public void InitSetStrategyDefineColumns(string strFilePath)
        {
            List<ColumnDisplayInfo> list = GlobalFunctions.LoadColumnDisplayData(strFilePath);

            try
            {
                for (int i = 0; i < list.Count(); i++)
                {
                    if (i == 2)
                    {
                        DataGridViewComboBoxColumn column0 = new DataGridViewComboBoxColumn();
                        column0.Items.Add("买");
                        column0.Items.Add("卖");
                        column0.DataPropertyName = list[i].field;
                        column0.HeaderText = list[i].getName();
                        column0.Name = list[i].field;
                        Columns.Add(column0);
                    }
                    else if (i == 3)
                    {
                        DataGridViewComboBoxColumn column0 = new DataGridViewComboBoxColumn();
                        column0.Items.Add("限价");
                        column0.Items.Add("市价");
                        column0.DataPropertyName = list[i].field;
                        column0.HeaderText = list[i].getName();
                        column0.Name = list[i].field;
                        Columns.Add(column0);
                    }
                    else if (i == 4)
                    {
                        DataGridViewComboBoxColumn column0 = new DataGridViewComboBoxColumn();
                        column0.Items.Add("主动");
                        column0.Items.Add("被动");
                        column0.DataPropertyName = list[i].field;
                        column0.HeaderText = list[i].getName();
                        column0.Name = list[i].field;
                        Columns.Add(column0);
                    }
                    else
                    {
                        DataGridViewTextBoxColumn column0 = new DataGridViewTextBoxColumn();
                        column0.DataPropertyName = list[i].field;
                        column0.HeaderText = list[i].getName();
                        column0.Name = list[i].field;
                        Columns.Add(column0);
                    }
                }

                DataGridView_ColumnDisplay(list);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Pairs list and Columns by index i. A column at an index past the end of the list is
        /// hidden and put at display index i; otherwise entry list[i] is applied to whichever
        /// column has a Name equal to its field, wherever that column sits. Entries whose field
        /// matches no column change nothing.
        /// </summary>
        public virtual void DataGridView_ColumnDisplay(List<ColumnDisplayInfo> list)
        {
            try
            {
                for (int i = 0; i < ColumnCount; i++)
                {
                    if (list.Count <= i)
                    {
                        Columns[i].DisplayIndex = i;
                        Columns[i].Visible = false;
                    }
                    else
                    {
                        ColumnDisplayInfo info = list[i];
                        for (int j = 0; j < ColumnCount; j++)
                        {
                            var dc = Columns[j];
                            if (info.field == dc.Name)
                            {
                                // A display value of "1" shows the column; any other value hides
                                // it.
                                if (info.display == "1")
                                {
                                    dc.Visible = true;
                                }
                                else
                                {
                                    dc.Visible = false;
                                }

                                // A duiqi value of "1" means left, "2" centre and "3" right; any
                                // other value keeps the current alignment, which RefreshStyle
                                // later reads to choose the header and row styles.
                                if (info.duiqi == "1")
                                {
                                    dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                }
                                else if (info.duiqi == "3")
                                {
                                    dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                }
                                else if (info.duiqi == "2")
                                {
                                    dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                }
                                int width = 0;
                                // TryParse leaves width at 0 when the text is not a number.
                                int.TryParse(info.GetColumnWidth(), out width);
                                dc.Width = width;
                                //SHOWLEFTNO.TRADERULESCHK 时这行是空行，代码抛出“shunxu”不是有效的 Int32 导致不能正常显示列表
                                int prvIndex = dc.DisplayIndex;
                                int shunxu = GlobalFunctions.PaseInt(info.shunxu);
                                // If the column is already in place, break leaves the search over
                                // columns after visibility, alignment and width have been applied.
                                if (prvIndex == shunxu) break;

                                bool isFind = false;
                                // Otherwise the column swaps places with the one at the target
                                // display index. Example: with dc at 5 and a target of 2, the
                                // column at 2 moves to 5 first and then dc moves to 2; when moving
                                // right, dc is set first.
                                for (int k = 0; k < ColumnCount; k++)
                                {
                                    if (Columns[k].DisplayIndex == shunxu)
                                    {
                                        if (prvIndex > shunxu)
                                        {
                                            Columns[k].DisplayIndex = prvIndex;
                                            dc.DisplayIndex = shunxu;
                                        }
                                        else
                                        {
                                            dc.DisplayIndex = shunxu;
                                            Columns[k].DisplayIndex = prvIndex;
                                        }
                                        isFind = true;
                                        break;
                                    }
                                }

                                // If no column holds that display index, dc moves there only when
                                // the index is below ColumnCount, since DataGridView accepts
                                // display indexes from 0 to ColumnCount-1 only.
                                if (isFind == false)
                                {
                                    if (ColumnCount > shunxu)
                                    {
                                        dc.DisplayIndex = shunxu;
                                    }
                                }

                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Returns the cell in the first visible row at the lowest Columns index that is visible,
        /// going by Columns index rather than display order. Only that first visible row is
        /// examined, so if it has no visible column the result is null, as it is for a grid with no
        /// rows.
        /// </summary>
        public DataGridViewCell GetFirstVisibleCell()
        {
            for (int i = 0; i < RowCount; i++)
            {
                if (Rows[i].Visible)
                {
                    for (int j = 0; j < ColumnCount; j++)
                    {
                        if (Columns[j].Visible)
                        {
                            return Rows[i].Cells[j];
                        }
                    }
                    break;
                }
            }

            return null;
        }

        /// <summary>
        /// Wheel throttle state: the count of events since one was passed on, the time of the last
        /// handled event and its direction (true for up).
        /// </summary>
        int count = 0;
        DateTime prvWhlTime = DateTime.Now;
        bool prvDeltaDirect = false;
        /// <summary>
        /// Within 0.2 seconds of the last handled event, same-direction events are counted and only
        /// some are passed on. In a fast burst, an event handled through the reset leaves count at
        /// 1; the next three raise it to 2, 3 and 4 and are dropped, and the fourth resets it to 0
        /// and is handled, so one event in four gets through. Reversing direction restarts the
        /// count, and after 0.2 seconds any event is handled. Any exception is dropped without
        /// logging.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                if ((e.Delta > 0) != prvDeltaDirect)
                {
                    count = 0;
                }
                if (count == 4)
                {
                    count = 0;
                }
                else
                {
                    count++;
                }
                var ts = DateTime.Now - prvWhlTime;
                if (count == 0 || ts.TotalSeconds > 0.2)
                {
                    count++;
                    base.OnMouseWheel(e);
                    prvWhlTime = DateTime.Now;
                    prvDeltaDirect = (e.Delta > 0);
                    if (AddScrollRowCount == true)
                    {
                        if (e.Delta > 0)
                        {
                            // Adds 10 rows to the step that base scrolling already made, clamped
                            // at the ends. Going up from index 7 gives 0; going down with 100
                            // rows, index 85 gives 99 and index 30 gives 40.
                            FirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex >= 10 ? FirstDisplayedScrollingRowIndex - 10 : 0;
                        }
                        else
                        {
                            FirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex >= RowCount - 10 ? RowCount - 1 : FirstDisplayedScrollingRowIndex + 10;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads entries from the default file derived from strFilePath, updates each with the live
        /// column state and writes them to strFilePath in current display order. Nothing happens
        /// when there are no columns or when reading yields null.
        /// </summary>
        public void SaveColumnsHeadInfo()
        {
            try
            {
                if (Columns.Count == 0) return;
                List<ColumnDisplayInfo> list = new List<ColumnDisplayInfo>();
                List<string> output = new List<string>();
                string defaultFileName = GlobalFunctions.GetDefaultFile(strFilePath);

                /////////////////////////// column_display scheme
                /** SHOWLEFTNO.TRADERULESCHK 文件为空文件，代码抛出“数组下标超出数组的边界”异常 */
                string[] lines = GlobalFunctions.getFileContent(defaultFileName);

                if (lines != null)    //若该文件不存在，则返回空
                {
                    output.Add("列字段名" + "@" + "列是否显示" + "@" + "列对齐方式" + "@" + "列显示顺序" + "@" + "列宽度" + "@" + "列简体中文名" + "@" + "列繁体中文名" + "@" + "列英文名" + "@" + "英文列宽度");
                    // Starts at 1 because the file's first line is its title line, which is
                    // replaced by the one built above; blank lines are skipped.
                    for (int j = 1; j < lines.Count(); j++)
                    {
                        String line = lines[j].Trim();

                        if (!String.IsNullOrEmpty(line))
                        {
                            ColumnDisplayInfo info = new ColumnDisplayInfo();
                            info.MyReadString(line);
                            list.Add(info);
                        }
                    }

                    /** SHOWLEFTNO.TRADERULESCHK 打开该文件，提示消息，但从左到右显示的列表信息层次未加载，文件修改作废 */
                    for (int i = 0; i < ColumnCount; i++)
                    {
                        // For each display position i, finds the column shown there and then its
                        // entry by name, so output lines come out in display order. Example: A at
                        // display 1 and visible, B at 0 and hidden gives B (order 0, display 0)
                        // then A (order 1, display 1). Columns without an entry and entries
                        // without a column are left out.
                        for (int j = 0; j < ColumnCount; j++)
                        {
                            if (Columns[j].DisplayIndex == i)
                            {
                                for (int k = 0; k < list.Count; k++)
                                {
                                    if (Columns[j].Name == list[k].field)
                                    {
                                        list[k].shunxu = i.ToString();
                                        list[k].SetColumnWidth(Columns[j].Width);

                                        if (Columns[j].Visible == true)
                                            list[k].display = "1";
                                        else
                                            list[k].display = "0";

                                        // For this one file, visibility comes from
                                        // GlobalValues.displayOptionList rather than from the
                                        // grid, and FOptionStrikePrice is always shown. IndexOf >
                                        // 0 matches the name anywhere after the path's first
                                        // character.
                                        if (defaultFileName.IndexOf("columns_selectoption_yearmonth.cfg") > 0)
                                        {
                                            if (GlobalValues.displayOptionList.Contains(list[k].field) ||
                                                list[k].field == "FOptionStrikePrice")
                                                list[k].display = "1";
                                            else
                                                list[k].display = "0";
                                        }

                                        string item = list[k].MyToString();
                                        output.Add(item);
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }

                    // Only the header line was produced, so nothing matched. The source lines,
                    // entries and columns are logged, and the file is left as it is rather than
                    // cut to the header line.
                    if (output.Count < 2 && strFilePath.IsNull() == false)
                    {
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, "################");
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, this.Name);
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, lines.Length.ToString());
                        foreach (var s in lines)
                        {
                            GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, s.Trim());
                        }
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, list.Count.ToString());
                        foreach (var s in list)
                        {
                            GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, s.field.Trim());
                        }
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, Columns.Count.ToString());
                        foreach (var s in Columns)
                        {
                            GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, ((DataGridViewColumn)s).Name + "@" + ((DataGridViewColumn)s).DisplayIndex);
                        }
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, "################");
                    }

                    if (output.Count > 1)
                    {
                        // Writes to strFilePath, although the entries were read from the default
                        // file derived from it.
                        GlobalFunctions.saveFileContent_UTF8(strFilePath, output);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Returns a new style object on each call and returns null only if reading styleConfig
        /// throws.
        /// </summary>
        private DataGridViewCellStyle GetRowStyle(System.Windows.Forms.DataGridViewContentAlignment alignment)
        {
            try
            {
                return new DataGridViewCellStyle
                {
                    BackColor = styleConfig.RowBackColor,
                    ForeColor = styleConfig.RowForeColor,
                    SelectionBackColor = styleConfig.SelectionBackColor,
                    SelectionForeColor = styleConfig.SelectionForeColor,
                    Alignment = alignment,
                    // the grid's font: Mono fills no missing font of a cell style from its grid
                    Font = styleConfig.Font,
                };
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

            return null;
        }

        /// <summary>
        /// Sets no font; the header font comes from ColumnHeadersDefaultCellStyle, which
        /// RefreshStyle sets.
        /// </summary>
        private DataGridViewCellStyle GetHeaderStyle(System.Windows.Forms.DataGridViewContentAlignment alignment)
        {
            try
            {
                return new DataGridViewCellStyle
                {
                    BackColor = styleConfig.HeaderBackColor,
                    ForeColor = styleConfig.HeaderForeColor,
                    Alignment = alignment,
                };
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

            return null;
        }


        /// <summary>
        /// Colours, font and row height for this grid; RefreshStyle(SystemColorConfig) replaces it
        /// with the Clone result of the config's market grid settings before use.
        /// </summary>
        public SystemColorConfig.GridColorConfig styleConfig = new SystemColorConfig.GridColorConfig();

        /// <summary>
        /// Controls both the sort-glyph header painting and the auto-size on a header click.
        /// </summary>
        public bool IsShowSortColumn = true;

        /// <summary>
        /// When false, grid lines take the row background colour and so do not show.
        /// </summary>
        public bool IsShowGridLine = true;

        /// <summary>
        /// Set in RefreshStyle to the default family at two points below styleConfig's font size;
        /// for example, 12 gives 10.
        /// </summary>
        protected System.Drawing.Font FontName { get; set; }

        /// <summary>
        /// When true, RefreshStyle gives selected cells the row background colour, so selection
        /// changes only the text colour.
        /// </summary>
        public bool NoSelColor = false;
        /// <summary>
        /// isTradeForm is not read; this overload ends in RefreshStyle(SystemColorConfig) with
        /// GlobalValues.SystemColorConfig.
        /// </summary>
        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                RefreshStyle();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Returns at once on a null config. styleConfig is replaced and adjusted first; the four
        /// row styles and three header styles are then built from it and shared among the columns.
        /// </summary>
        public void RefreshStyle(SystemColorConfig config)
        {
            try
            {
                if (config == null) return;

                styleConfig = config.MarketGridConfig.Clone() as SystemColorConfig.GridColorConfig;

                FontName = new System.Drawing.Font(ZDFontConfig.FontDefault.Font10.FontFamily.ToString(), styleConfig.Font.Size - 2, System.Drawing.FontStyle.Regular);

                if (NoSelColor) styleConfig.SelectionBackColor = styleConfig.RowBackColor;
                ForeColor = styleConfig.RowForeColor;
                BackgroundColor = styleConfig.RowBackColor;

                DataGridViewCellStyle rowStyle0 = GetRowStyle(System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
                DataGridViewCellStyle rowStyle1 = GetRowStyle(System.Windows.Forms.DataGridViewContentAlignment.MiddleRight);
                DataGridViewCellStyle rowStyle2 = GetRowStyle(System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
                DataGridViewCellStyle rowStyle3 = GetRowStyle(System.Windows.Forms.DataGridViewContentAlignment.NotSet);

                // DefaultCellStyle is the left-aligned style. RowsDefaultCellStyle has alignment
                // NotSet, so each column's own alignment still applies to its cells, while its
                // colours and font take precedence over column values.
                DefaultCellStyle = rowStyle0;

                RowsDefaultCellStyle = rowStyle3;

                DataGridViewCellStyle headerStyle0 = GetHeaderStyle(System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
                DataGridViewCellStyle headerStyle1 = GetHeaderStyle(System.Windows.Forms.DataGridViewContentAlignment.MiddleRight);
                DataGridViewCellStyle headerStyle2 = GetHeaderStyle(System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);

                ColumnHeadersDefaultCellStyle = headerStyle0;
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns.Count > i)
                    {

                        // Each column keeps the alignment DataGridView_ColumnDisplay gave it by
                        // receiving the shared style for that alignment; left, NotSet and any
                        // other alignment get the left style. Because these objects are shared, a
                        // later change to one column's DefaultCellStyle affects every column given
                        // the same style.
                        if (Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                        {
                            Columns[i].HeaderCell.Style = headerStyle1;
                            Columns[i].DefaultCellStyle = rowStyle1;
                        }
                        else if (Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                        {
                            Columns[i].HeaderCell.Style = headerStyle2;
                            Columns[i].DefaultCellStyle = rowStyle2;
                        }
                        else
                        {
                            Columns[i].HeaderCell.Style = headerStyle0;
                            Columns[i].DefaultCellStyle = rowStyle0;
                        }

                        // Link colours are applied again so that link columns follow the current
                        // GlobalValues colours.
                        if (this.Columns[i] is DataGridViewLinkColumn)
                        {
                            DataGridViewLinkColumn link = this.Columns[i] as DataGridViewLinkColumn;
                            link.LinkColor = GlobalValues.linkColor;
                            link.ActiveLinkColor = GlobalValues.activeColor;
                            link.VisitedLinkColor = GlobalValues.visitedColor;
                        }
                    }
                }

                ColumnHeadersHeight = styleConfig.RowHeight;
                RowTemplate.Height = styleConfig.RowHeight;
                // Existing rows are resized only when the first row's height differs from the
                // template.
                if (this.RowCount > 0 && Rows[0].Height != RowTemplate.Height)
                    for (int i = 0; i < RowCount; i++)
                        Rows[i].Height = RowTemplate.Height;
                this.Font = styleConfig.Font;
                // ColumnHeadersDefaultCellStyle is headerStyle0, the same object given to
                // left-aligned headers, so they get this font directly; the right and centre
                // header styles set no font and inherit it.
                ColumnHeadersDefaultCellStyle.Font = ZDFontConfig.FontDefault.Font9;

                // Row-level selection colours on the selected row are cleared so the grid's
                // selection colours show on it; DefaultCellStyle is rowStyle0 at this point.
                if (SelectedRows != null && SelectedRows.Count > 0)
                {
                    SelectedRows[0].DefaultCellStyle.SelectionForeColor = Color.Empty;
                    SelectedRows[0].DefaultCellStyle.SelectionBackColor = Color.Empty;

                    DefaultCellStyle.SelectionForeColor = styleConfig.SelectionForeColor;
                    DefaultCellStyle.SelectionBackColor = styleConfig.SelectionBackColor;
                }

                // These behaviour settings are applied again on every call, so any change made
                // elsewhere lasts only until the next RefreshStyle.
                SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                MultiSelect = false;
                RowHeadersVisible = false;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                AutoGenerateColumns = false;
                // an empty style, as .NET's getter makes of null; Mono keeps null, and odd rows then fail to paint
                AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();

                GridColor = IsShowGridLine ? styleConfig.GridColor : styleConfig.RowBackColor;
                ForeColor = styleConfig.RowForeColor;

                EnableHeadersVisualStyles = false;

                AllowUserToResizeColumns = true;
                AllowUserToOrderColumns = true;
                ShowCellErrors = false;
                ShowCellToolTips = false;
                ShowEditingIcon = false;
                ShowRowErrors = false;
                BorderStyle = System.Windows.Forms.BorderStyle.None;
                // Repaints at once with the new styles.
                Refresh();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

        }

        /// <summary>
        /// Uses the application-wide config; if that config is null,
        /// RefreshStyle(SystemColorConfig) returns without changing anything.
        /// </summary>
        public void RefreshStyle()
        {
            try
            {
                RefreshStyle(GlobalValues.SystemColorConfig);

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
    }
}
