/*
 * Wraps a DevExpress GridView with fixed settings: read-only, single-row selection and no group or
 * filter panels. It loads its column layout from a per-grid configuration file and saves it back
 * there. The constructor hooks DataSourceChanged so that, whenever the data source is an
 * IBindingList, item additions in that list raise RowsAdded; the previous list is unhooked first.
 * InitColumns builds the columns from the file and remembers its path in strFilePath, and
 * SaveColumnsHeadInfo needs that path to write visibility, width and visible order back.
 * ChangeGridViewColumnWidth sizes columns to their widest text, and SaveHoldList writes the first
 * column of every row to a file.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    public class ZDGridView : GridView
    {
        /// <summary>
        /// Last data source seen by the DataSourceChanged handler, kept so that its ListChanged
        /// subscription can be removed when the source is replaced.
        /// </summary>
        private object dataSource;

        /// <summary>
        /// Raised with null event args once for each ItemAdded notification from the bound
        /// IBindingList; other kinds of list change do not raise it.
        /// </summary>
        public event DataGridViewRowsAddedEventHandler RowsAdded;

        #region del
        public ZDGridView()
        {
            // Settings are applied in order, so FocusRectStyle ends as None because the later
            // assignment replaces CellFocus. An exception is logged and construction carries on.
            try
            {
                FocusRectStyle = DrawFocusRectStyle.CellFocus;
                OptionsBehavior.ReadOnly = true;
                OptionsBehavior.Editable = false;
                OptionsSelection.EnableAppearanceFocusedCell = false;
                OptionsSelection.MultiSelect = false;
                OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
                OptionsView.ColumnAutoWidth = false;
                OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
                OptionsView.ShowGroupPanel = false;
                OptionsView.ShowIndicator = false;
                Appearance.Row.Font = ZDFontConfig.FontTahoma.Font10;
                FocusRectStyle = DrawFocusRectStyle.None;
                OptionsDetail.EnableMasterViewMode = false;
                OptionsMenu.EnableColumnMenu = false;
                OptionsCustomization.AllowFilter = false;
                // Subscribed once here; the handler then moves the ListChanged subscription from
                // the old list to the new one on every source change.
                base.DataSourceChanged += ZDGridView_DataSourceChanged;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        private void ZDGridView_DataSourceChanged(object sender, EventArgs e)
        {
            try
            {
                // The old source is read before the field is overwritten; otherwise the previous
                // list could not be unsubscribed and would keep raising RowsAdded.
                var oldbind = dataSource as IBindingList;
                dataSource = DataSource;
                if (oldbind != null)
                {
                    oldbind.ListChanged -= DataSourceBindingList_ListChanged;
                }
                // A source that is not an IBindingList, such as a plain array, gets no
                // subscription, so RowsAdded never fires for it.
                var bind = this.DataSource as IBindingList;
                if (bind != null)
                {
                    bind.ListChanged += DataSourceBindingList_ListChanged;
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        private void DataSourceBindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                // Only additions matter here; resets, deletions, moves and item changes return
                // without raising anything.
                if (e.ListChangedType != ListChangedType.ItemAdded)
                {
                    return;
                }
                RowsAdded?.Invoke(this, null);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        #endregion
        /// <summary>
        /// Configuration path from the last InitColumns call; SaveColumnsHeadInfo returns early
        /// while IsNull() is true for it.
        /// </summary>
        public string strFilePath { get; set; }
        /// <summary>
        /// 初始化GridView列
        /// </summary>
        public void InitColumns(string strFilePath)
        {
            // isInitColumns is set true here and reset only after every column has been added.
            GlobalValues.isInitColumns = true;
            Columns.Clear();
            // LoadColumnDisplayData is called before the try block, so an exception it throws is
            // not caught and logged by this method.
            List<ColumnDisplayInfo> list = GlobalFunctions.LoadColumnDisplayData(strFilePath);
            try
            {
                this.strFilePath = strFilePath;
                for (int i = 0; i < list.Count(); i++)
                {
                    ColumnDisplayInfo info = list[i];
                    GridColumn col = new GridColumn();
                    col.FieldName = info.field;
                    col.Caption = info.getName();
                    GlobalFunctions.changeCodeName(col);
                    col.Name = info.field;
                    // Only the exact string "1" makes the column visible; any other value hides
                    // it.
                    col.Visible = info.display == "1";
                    // duiqi holds the numeric value of a HorzAlignment member as text. It is
                    // compared with Near, Center and Far in turn, and any other value leaves the
                    // header alignment at its default.
                    if (info.duiqi == ((int)HorzAlignment.Near).ToString())
                    {
                        col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Near;
                    }
                    else if (info.duiqi == ((int)HorzAlignment.Center).ToString())
                    {
                        col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                    }
                    else if (info.duiqi == ((int)HorzAlignment.Far).ToString())
                    {
                        col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
                    }
                    col.AppearanceHeader.Options.UseTextOptions = true;
                    col.AppearanceCell.Options.UseTextOptions = true;
                    // Cells take the same horizontal alignment as the header, whatever was chosen
                    // above.
                    col.AppearanceCell.TextOptions.HAlignment = col.AppearanceHeader.TextOptions.HAlignment;
                    int n_Width = 0;
                    // A width that fails to parse leaves n_Width at 0, so the column is added with
                    // width 0.
                    int.TryParse(info.GetColumnWidth(), out n_Width);
                    this.Columns.Add(col);
                    col.Width = n_Width;
                }
                GlobalValues.isInitColumns = false;
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Applies visibility, alignment, width and position from list to existing columns,
        /// matching Name against field. The outer loop runs Columns.Count times and reads list[i],
        /// so list needs at least that many entries. When shunxu parses to an index that differs
        /// from the column's AbsoluteIndex, the column trades AbsoluteIndex with whichever column
        /// already holds that index.
        /// </summary>
        private void DataGridView_ColumnDisplay(List<ColumnDisplayInfo> list)
        {
            try
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    ColumnDisplayInfo info = list[i];
                    for (int j = 0; j < Columns.Count; j++)
                    {
                        GridColumn col = Columns[j];
                        if (info.field == col.Name)
                        {
                            col.Visible = info.display == "1";
                            if (info.duiqi == ((int)HorzAlignment.Near).ToString())
                            {
                                col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Near;
                            }
                            else if (info.duiqi == ((int)HorzAlignment.Center).ToString())
                            {
                                col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                            }
                            else if (info.duiqi == ((int)HorzAlignment.Far).ToString())
                            {
                                col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
                            }
                            col.AppearanceCell.TextOptions.HAlignment = col.AppearanceHeader.TextOptions.HAlignment;
                            int n_Width = 0;
                            int.TryParse(info.GetColumnWidth(), out n_Width);
                            col.Width = n_Width;
                            int indexInt = col.AbsoluteIndex;
                            int index = GlobalFunctions.PaseInt(info.shunxu);
                            //原来就在这个位置
                            if (indexInt == index)
                            {
                                break;
                            }
                            bool isFinded = false;
                            for (int k = 0; k < Columns.Count; k++)
                            {
                                //仅切换显示顺序
                                if (Columns[k].AbsoluteIndex == index)
                                {
                                    // Example: col is at 4 and shunxu is 1, with another column at
                                    // 1. That column is moved to 4 and col to 1; for the opposite
                                    // direction the two assignments run in reverse order.
                                    if (indexInt > index)
                                    {
                                        Columns[k].AbsoluteIndex = indexInt;
                                        col.AbsoluteIndex = index;
                                    }
                                    else
                                    {
                                        col.AbsoluteIndex = index;
                                        Columns[k].AbsoluteIndex = indexInt;
                                    }
                                    isFinded = true;
                                    break;
                                }
                            }
                            // An index at or beyond Columns.Count is ignored. Otherwise, when no
                            // column held that index, the column is placed there directly.
                            if (isFinded || Columns.Count <= index)
                            {
                                break;
                            }
                            col.AbsoluteIndex = index;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Sets each column that has a field name to the larger of two measured widths, rounded up,
        /// plus 15. One is the widest non-null cell text in the row font, the other is the caption
        /// in the view-caption font. Example: widest cell 62.3, caption 48 gives 63 + 15 = 78.
        /// </summary>
        public void ChangeGridViewColumnWidth()
        {
            try
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    string fieldStr = Columns[i].FieldName;
                    if (fieldStr.IsNull())
                    {
                        continue;
                    }
                    float width = 0;
                    // Every row is measured, so the cost grows with rows times columns.
                    for (int j = 0; j < RowCount; j++)
                    {
                        if (GetRowCellValue(j, fieldStr) != null)
                        {
                            float cellWidth = GlobalFunctions.GetFontWidth(GetRowCellValue(j, fieldStr).ToString(), Appearance.Row.Font);
                            if (cellWidth > width)
                            {
                                width = cellWidth;
                            }
                        }
                    }
                    float captionWidth = GlobalFunctions.GetFontWidth(Columns[i].Caption, Appearance.ViewCaption.Font);
                    int bestWidth = (int)Math.Ceiling(Math.Max(width, captionWidth)) + 15;
                    Columns[i].Width = bestWidth;
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        /// <summary>
        /// 保存市场。主要是交易/自选股（Control）
        /// </summary>
        /// <param name="path"></param>
        public void SaveHoldList(string path)
        {
            try
            {
                // Collects the first column's value for row handles 0 to RowCount - 1. A null cell
                // value throws on ToString, and the exception is logged without the file being
                // written.
                List<string> stockCodeList = new List<string>();
                for (int i = 0; i < this.RowCount; i++)
                {
                    stockCodeList.Add(GetRowCellValue(i, Columns[0]).ToString());
                }
                GlobalFunctions.saveFileContent_UTF8(path, stockCodeList);
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Rebuilds the layout file at strFilePath from the current columns. It writes a header
        /// line, then one line per column that has a matching entry, with visible columns in
        /// display order.
        /// </summary>
        public void SaveColumnsHeadInfo()
        {
            try
            {
                if (this.Columns.Count == 0)
                {
                    return;
                }
                //有一些BaseGridView是没有初始化列的
                if (this.strFilePath.IsNull())
                {
                    return;
                }
                List<ColumnDisplayInfo> oldlist = new List<ColumnDisplayInfo>();
                List<string> newlist = new List<string>();
                string strFilePath = this.strFilePath;
                // Existing entries come from the file GetDefaultFile returns for the path, not
                // from the path itself; a null result ends the save without writing.
                string[] arrTemp = GlobalFunctions.getFileContent(GlobalFunctions.GetDefaultFile(strFilePath));
                if (arrTemp == null)
                {
                    return;
                }
                newlist.Add("列字段名@列是否显示@列对齐方式@列显示顺序@列宽度@列简体中文名@列繁体中文名@列英文名@英文列宽度");
                // Starts at 1 to skip that file's header line; blank lines are ignored.
                for (int i = 1; i < arrTemp.Length; i++)
                {
                    string str = arrTemp[i].Trim();
                    if (!string.IsNullOrEmpty(str))
                    {
                        ColumnDisplayInfo info = new ColumnDisplayInfo();
                        info.MyReadString(str);
                        oldlist.Add(info);
                    }
                }
                int displayCount = 0;
                // Exchange sort by VisibleIndex. A pair is compared only when both columns are
                // visible; hidden columns have VisibleIndex -1, so they never move from their
                // collection position. Example: [2, hidden, 0] becomes [0, hidden, 2].
                List<GridColumn> _columns = Columns.ToList();
                for (int i = 0; i < _columns.Count - 1; i++)
                {
                    for (int j = i + 1; j < _columns.Count; j++)
                    {
                        if (_columns[i].VisibleIndex != -1 && _columns[j].VisibleIndex != -1)
                        {
                            if (_columns[i].VisibleIndex > _columns[j].VisibleIndex)
                            {
                                GridColumn temp = _columns[i];
                                _columns[i] = _columns[j];
                                _columns[j] = temp;
                            }
                        }
                    }
                }
                foreach (GridColumn column in _columns)
                {
                    // Columns whose FieldName has no entry in the old file are skipped, and
                    // entries with no matching column are dropped as well; neither appears in the
                    // saved file.
                    ColumnDisplayInfo info = oldlist.FirstOrDefault(x => x.field == column.FieldName);
                    if (info != null)
                    {
                        // shunxu counts written lines from 0, so hidden columns also get order
                        // numbers, according to where they sit in the sorted list.
                        info.shunxu = (displayCount++).ToString();
                        info.SetColumnWidth(column.Width);
                        info.display = column.Visible ? "1" : "0";
                        string strLine = info.MyToString();
                        newlist.Add(strLine);
                    }
                }
                // Only the header matched. Diagnostics are logged, and the file is left as it is
                // rather than cut to the header line.
                if (newlist.Count < 2 && !strFilePath.IsNull())
                {
                    GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, "################");
                    GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, this.Name);
                    GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, arrTemp.Length.ToString());
                    foreach (string s in arrTemp)
                    {
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, s.Trim());
                    }
                    GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, oldlist.Count.ToString());
                    foreach (ColumnDisplayInfo s in oldlist)
                    {
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, s.field.Trim());
                    }
                    GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, Columns.Count.ToString());
                    foreach (GridColumn s in Columns)
                    {
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, s.Name + "@" + s.AbsoluteIndex);
                    }
                    GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, "################");
                }
                // The file is written only when at least one column line follows the header.
                if (newlist.Count > 1)
                {
                    GlobalFunctions.saveFileContent_UTF8(strFilePath, newlist);
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
    }
}
