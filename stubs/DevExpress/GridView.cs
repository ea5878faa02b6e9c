// Stand-in for the DevExpress WinForms controls (DevExpress.XtraGrid.Views.Grid and its ViewInfo: the
// grid view), an outside library that is not served here. Only the members the parts use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect }
    public enum ScrollStyleFlags { None }

    public class GridOptionsView : ViewOptionsBase
    {
        bool columnAutoWidth = true, showIndicator = true, showColumnHeaders = true, rowAutoHeight;
        DefaultBoolean showVerticalLines = DefaultBoolean.Default, showHorizontalLines = DefaultBoolean.Default;
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { Set(ref columnAutoWidth, value); } }
        public bool ShowIndicator { get { return showIndicator; } set { Set(ref showIndicator, value); } }
        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { Set(ref showColumnHeaders, value); } }
        public DefaultBoolean ShowVerticalLines { get { return showVerticalLines; } set { Set(ref showVerticalLines, value); } }
        public DefaultBoolean ShowHorizontalLines { get { return showHorizontalLines; } set { Set(ref showHorizontalLines, value); } }
        public bool RowAutoHeight { get { return rowAutoHeight; } set { Set(ref rowAutoHeight, value); } }
        public bool ShowGroupPanel { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    /// <summary>The appearances of a grid view's parts.</summary>
    public class GridViewAppearances
    {
        internal GridViewAppearances(Action changed)
        {
            foreach (var a in new[] { Row, FocusedRow, HideSelectionRow, HeaderPanel, Empty, HorzLine, VertLine })
                a.Changed += (s, e) => changed();
        }
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
        public object CellValue { get; internal set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int rowHeight) { RowHandle = rowHandle; RowHeight = rowHeight; }
        public int RowHandle { get; }
        public int RowHeight { get; set; }
    }
    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

    /// <summary>The grid view: columns, options, appearances and events of a grid control.</summary>
    public class GridView : ColumnView
    {
        int rowHeight = -1, columnPanelRowHeight = -1;
        // The lookup editors of the parts set this filter and re-apply it by reflection, under these names.
        string extraFilter;
        private protected override string ExtraFilterText { get { return extraFilter; } }
        void ApplyColumnsFilterEx() { ReloadRows(); }
        public GridView()
        {
            Appearance = new GridViewAppearances(ApplyOptions);
            OptionsView.Changed = ApplyOptions;
        }
        public GridView(GridControl grid) : this() { GridControl = grid; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridViewAppearances Appearance { get; }
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public int RowHeight { get { return rowHeight; } set { rowHeight = value; ApplyOptions(); } }
        public int ColumnPanelRowHeight { get { return columnPanelRowHeight; } set { columnPanelRowHeight = value; ApplyOptions(); } }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();

        public event RowCellClickEventHandler RowCellClick;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        /// <summary>No group rows are shown, so this is never raised.</summary>
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowHeightEventHandler CalcRowHeight;
        public event RowAllowEventHandler GroupRowCollapsing, GroupRowExpanding;
        public int DetailHeight { get; set; }
        public int FixedLineWidth { get; set; }
        readonly Dictionary<object, bool> expanded = new Dictionary<object, bool>();

        /// <summary>Keeps a group's expanded state; group rows are not drawn, so their data rows stay shown.</summary>
        public void SetRowExpanded(int rowHandle, bool expand)
        {
            if (!IsGroupRow(rowHandle)) return;
            object key = GetGroupRowValue(rowHandle) ?? DBNull.Value;
            bool was;
            if (expanded.TryGetValue(key, out was) && was == expand) return;
            // The new state is stored before GroupRowExpanding or GroupRowCollapsing runs, and
            // nothing is read back from the arguments. So a handler cannot stop the change here,
            // though DevExpress lets these events cancel it.
            expanded[key] = expand;
            (expand ? GroupRowExpanding : GroupRowCollapsing)?.Invoke(this, new RowAllowEventArgs(rowHandle));
        }

        /// <summary>Width that shows the column's header and every shown cell whole.</summary>
        public int CalcColumnBestWidth(GridColumn column)
        {
            var grid = GridControl;
            if (grid == null || column == null) return column?.Width ?? 0;
            int w = TextRenderer.MeasureText(column.Caption ?? "", column.AppearanceHeader.GetFont(grid.ColumnHeadersDefaultCellStyle.Font ?? grid.Font)).Width + 10;
            var font = column.AppearanceCell.GetFont(grid.DefaultCellStyle.Font ?? grid.Font);
            for (int h = 0; h < RowCount; h++) w = Math.Max(w, TextRenderer.MeasureText(GetRowCellDisplayText(h, column), font).Width + 6);
            return w;
        }

        internal override void ApplyOptions()
        {
            base.ApplyOptions();
            var grid = GridControl;
            if (grid == null) return;
            if (grid.RowHeadersVisible != OptionsView.ShowIndicator) grid.RowHeadersVisible = OptionsView.ShowIndicator;
            if (grid.ColumnHeadersVisible != OptionsView.ShowColumnHeaders) grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            var fill = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (grid.AutoSizeColumnsMode != fill) grid.AutoSizeColumnsMode = fill;
            var wrap = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            if (grid.AutoSizeRowsMode != wrap) grid.AutoSizeRowsMode = wrap;
            bool v = OptionsView.ShowVerticalLines != DefaultBoolean.False, h = OptionsView.ShowHorizontalLines != DefaultBoolean.False;
            var border = v && h ? DataGridViewCellBorderStyle.Single : v ? DataGridViewCellBorderStyle.SingleVertical : h ? DataGridViewCellBorderStyle.SingleHorizontal : DataGridViewCellBorderStyle.None;
            if (grid.CellBorderStyle != border) grid.CellBorderStyle = border;
            if (rowHeight > 0 && grid.RowTemplate.Height != rowHeight)
            {
                grid.RowTemplate.Height = rowHeight;
                int n = grid.RowCount;
                if (n > 0 && !loading) { loading = true; try { grid.RowCount = 0; grid.RowCount = n; } finally { loading = false; } }
            }
            if (columnPanelRowHeight > 0 && grid.ColumnHeadersHeight != columnPanelRowHeight)
            {
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                grid.ColumnHeadersHeight = columnPanelRowHeight;
            }
            ApplyStyle(grid.DefaultCellStyle, Appearance.Row);
            if (Appearance.Row.Options.UseFont && Appearance.Row.Font != null && grid.Font != Appearance.Row.Font) grid.RowTemplate.DefaultCellStyle.Font = Appearance.Row.Font;
            var focusedRow = Appearance.FocusedRow;
            if (OptionsSelection.EnableAppearanceFocusedRow && focusedRow.Options.UseBackColor) grid.DefaultCellStyle.SelectionBackColor = focusedRow.BackColor;
            else if (!OptionsSelection.EnableAppearanceFocusedRow) grid.DefaultCellStyle.SelectionBackColor = grid.DefaultCellStyle.BackColor.IsEmpty ? SystemColors.Window : grid.DefaultCellStyle.BackColor;
            if (OptionsSelection.EnableAppearanceFocusedRow && focusedRow.Options.UseForeColor) grid.DefaultCellStyle.SelectionForeColor = focusedRow.ForeColor;
            else if (!OptionsSelection.EnableAppearanceFocusedRow) grid.DefaultCellStyle.SelectionForeColor = grid.DefaultCellStyle.ForeColor.IsEmpty ? SystemColors.WindowText : grid.DefaultCellStyle.ForeColor;
            if (Appearance.HeaderPanel.Options.UseBackColor || Appearance.HeaderPanel.Options.UseForeColor) grid.EnableHeadersVisualStyles = false;
            ApplyStyle(grid.ColumnHeadersDefaultCellStyle, Appearance.HeaderPanel);
            if (Appearance.Empty.Options.UseBackColor) grid.BackgroundColor = Appearance.Empty.BackColor;
            if (Appearance.HorzLine.Options.UseBackColor) grid.GridColor = Appearance.HorzLine.BackColor;
        }

        /// <summary>Colours a cell by RowStyle and RowCellStyle.</summary>
        internal void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            if (RowStyle == null && RowCellStyle == null) return;
            if (!(GridControl.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            var a = new AppearanceObject();
            // RowStyle is raised here once for every cell, each time with a new appearance, while
            // DevExpress raises it once per row. A handler that keeps state between calls sees
            // more calls. RowCellStyle then gets the appearance that RowStyle filled for that
            // cell.
            RowStyle?.Invoke(this, new RowStyleEventArgs(e.RowIndex, a));
            var ce = new RowCellStyleEventArgs(e.RowIndex, c, a) { CellValue = GetRowCellValue(e.RowIndex, c) };
            RowCellStyle?.Invoke(this, ce);
            ApplyStyle(e.CellStyle, a);
        }

        /// <summary>
        /// Lets CustomDrawCell draw a cell; the handler sets Handled when it drew the whole cell. The cell's
        /// background is drawn before the handler and, unless it handled the cell, its content after it, so
        /// what the handler drew stays under the text (a new back colour paints the whole cell again).
        /// </summary>
        internal void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (!(GridControl.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            var a = new AppearanceObject { Font = e.CellStyle.Font, ForeColor = e.CellStyle.ForeColor, BackColor = e.CellStyle.BackColor };
            var args = new RowCellCustomDrawEventArgs
            {
                Graphics = e.Graphics, Bounds = e.CellBounds, Appearance = a, RowHandle = e.RowIndex, Column = c,
                CellValue = GetRowCellValue(e.RowIndex, c), DisplayText = Convert.ToString(e.FormattedValue),
            };
            var back = e.CellStyle.BackColor;
            var content = DataGridViewPaintParts.All & ~(DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);
            args.paint = () => { e.CellStyle.ForeColor = a.ForeColor; e.CellStyle.BackColor = a.BackColor; if (a.Font != null) e.CellStyle.Font = a.Font; e.Paint(e.ClipBounds, a.BackColor.Equals(back) ? content : DataGridViewPaintParts.All); };
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);
            CustomDrawCell(this, args);
            if (!args.Handled) args.DefaultDraw();
            e.Handled = true;
        }

        /// <summary>Gives each shown row the height that CalcRowHeight asks for.</summary>
        private protected override void OnRowsShown()
        {
            var grid = GridControl;
            if (CalcRowHeight == null || grid == null) return;
            for (int h = 0; h < grid.RowCount; h++)
            {
                var a = new RowHeightEventArgs(h, grid.RowTemplate.Height);
                CalcRowHeight(this, a);
                if (a.RowHeight > 0 && grid.Rows[h].Height != a.RowHeight) grid.Rows[h].Height = a.RowHeight;
            }
        }

        internal void OnGridCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var c = e.ColumnIndex >= 0 ? GridControl.Columns[e.ColumnIndex].Tag as GridColumn : null;
            var cell = e.ColumnIndex >= 0 ? GridControl.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false) : GridControl.GetRowDisplayRectangle(e.RowIndex, false);
            var me = new MouseEventArgs(e.Button, e.Clicks, cell.X + e.X, cell.Y + e.Y, 0);
            // A click on the row header also reaches here, with a null Column and CellValue, while
            // DevExpress raises RowCellClick only for data cells. Nothing reads args.Handled
            // afterwards, so setting it changes nothing in this stub.
            var args = new RowCellClickEventArgs(me, e.RowIndex, c, c == null ? null : GetRowCellValue(e.RowIndex, c));
            RowCellClick?.Invoke(this, args);
        }

        public override object GetViewInfo() { return new GridViewInfo(this); }

        // Group rows: handle -1 is the first group, -2 the second, ...; their data rows are consecutive handles.
        RowGroup GroupOf(int rowHandle) { int i = -rowHandle - 1; return rowHandle < 0 && i < groups.Count ? groups[i] : null; }
        public bool IsGroupRow(int rowHandle) { return GroupOf(rowHandle) != null; }
        public int GetChildRowCount(int rowHandle) { return GroupOf(rowHandle)?.Count ?? 0; }
        public int GetChildRowHandle(int rowHandle, int childIndex)
        {
            var g = GroupOf(rowHandle);
            return g != null && childIndex >= 0 && childIndex < g.Count ? g.Start + childIndex : GridControl.InvalidRowHandle;
        }
        public int GetParentRowHandle(int rowHandle)
        {
            for (int i = 0; i < groups.Count; i++) if (rowHandle >= groups[i].Start && rowHandle < groups[i].Start + groups[i].Count) return -i - 1;
            return GridControl.InvalidRowHandle;
        }
        public int GetDataRowHandleByGroupRowHandle(int groupRowHandle) { return GroupOf(groupRowHandle)?.Start ?? groupRowHandle; }
        public object GetGroupRowValue(int rowHandle) { return GroupOf(rowHandle)?.Value; }

        /// <summary>The shown table: the visible columns' captions, then each row's shown texts.</summary>
        List<string[]> ShownTable()
        {
            var cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var table = new List<string[]> { cols.Select(c => c.Caption ?? "").ToArray() };
            for (int h = 0; h < RowCount; h++) table.Add(cols.Select(c => GetRowCellDisplayText(h, c) ?? "").ToArray());
            return table;
        }

        /// <summary>Writes the shown rows as comma separated text.</summary>
        public void ExportToCsv(string filePath)
        {
            var sb = new StringBuilder();
            foreach (var row in ShownTable()) sb.AppendLine(string.Join(",", row.Select(s => Quote(s, ','))));
            File.WriteAllText(filePath, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>Writes the shown rows as a workbook of one sheet (cells as inline text).</summary>
        public void ExportToXlsx(string filePath)
        {
            var sheet = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            int r = 0;
            foreach (var row in ShownTable())
            {
                r++;
                sheet.Append("<row r=\"" + r + "\">");
                // Every cell is written as an inline string, so numbers and dates become text
                // cells with no formatting. DevExpress keeps value types and formats in its
                // data-aware export.
                foreach (var cell in row) sheet.Append("<c t=\"inlineStr\"><is><t>" + System.Security.SecurityElement.Escape(cell) + "</t></is></c>");
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");
            const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                ["_rels/.rels"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + rel + "\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                ["xl/worksheets/sheet1.xml"] = sheet.ToString(),
            };
            using (var zip = new System.IO.Compression.ZipArchive(File.Create(filePath), System.IO.Compression.ZipArchiveMode.Create))
                foreach (var p in parts)
                    using (var w = new StreamWriter(zip.CreateEntry(p.Key).Open(), new UTF8Encoding(false))) w.Write(p.Value);
        }

        static string Quote(string s, char sep)
        {
            s = s ?? "";
            return s.IndexOf(sep) >= 0 || s.IndexOf('"') >= 0 || s.IndexOf('\n') >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, EmptyRow, Column, ColumnPanel, RowIndicator, RowCell, Row }

    /// <summary>What is at a point of a grid view.</summary>
    public class GridHitInfo
    {
        internal GridHitTest HitTest { get; set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public GridView View { get; internal set; }
        public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row; } }
        internal bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
    }

    /// <summary>Where a row of a grid view is drawn.</summary>
    public class GridRowInfo
    {
        public int RowHandle { get; internal set; }
        public Rectangle Bounds { get; internal set; }
    }

    public class GridGroupRowInfo : GridRowInfo
    {
        public string GroupText { get; set; }
        public object GroupValueText { get; set; }
    }

    public class GridCellInfo
    {
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public Rectangle Bounds { get; internal set; }
    }

    public class GridRowInfoCollection : List<GridRowInfo>
    {
        public GridRowInfo FindRow(int rowHandle) { return this.FirstOrDefault(r => r.RowHandle == rowHandle); }
    }

    /// <summary>Where the parts of a grid view are drawn now.</summary>
    public class GridViewInfo
    {
        readonly GridView view;
        public GridViewInfo(GridView view)
        {
            this.view = view;
            var grid = view.GridControl;
            if (grid == null) return;
            for (int i = 0; i < grid.RowCount; i++)
            {
                var r = grid.GetRowDisplayRectangle(i, true);
                if (!r.IsEmpty) RowsInfo.Add(new GridRowInfo { RowHandle = i, Bounds = r });
            }
        }
        public GridRowInfoCollection RowsInfo { get; } = new GridRowInfoCollection();
        public int MinRowHeight { get { return view.GridControl?.RowTemplate.Height ?? 20; } }
        public GridCellInfo GetGridCellInfo(GridHitInfo hit)
        {
            var grid = view.GridControl;
            if (grid == null || !hit.InRowCell) return null;
            foreach (DataGridViewColumn dc in grid.Columns)
                if (dc.Tag == hit.Column) return new GridCellInfo { RowHandle = hit.RowHandle, Column = hit.Column, Bounds = grid.GetCellDisplayRectangle(dc.Index, hit.RowHandle, false) };
            return null;
        }
    }
}
