// Stand-in for the DevExpress WinForms controls (DevExpress.XtraGrid.Views: the views that lay out a grid
// control's rows and columns), an outside library that is not served here. Only the members the parts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// DevExpress also has a ShowAlways filter panel mode, which this stub leaves out.
    /// </summary>
    public enum ShowFilterPanelMode { Default, Never }
    public enum ScrollVisibility { Auto, Never }

    /// <summary>Options whose change is applied to the grid control at once.</summary>
    public class ViewOptionsBase
    {
        internal Action Changed;
        private protected void Set<T>(ref T field, T value) { field = value; Changed?.Invoke(); }
    }

    public class ColumnViewOptionsBehavior : ViewOptionsBase
    {
        bool editable = true, readOnly, autoPopulateColumns = true;
        public bool Editable { get { return editable; } set { Set(ref editable, value); } }
        public bool ReadOnly { get { return readOnly; } set { Set(ref readOnly, value); } }
        public bool AutoPopulateColumns { get { return autoPopulateColumns; } set { Set(ref autoPopulateColumns, value); } }
    }

    public class ColumnViewOptionsSelection : ViewOptionsBase
    {
        bool multiSelect, enableAppearanceFocusedCell = true, enableAppearanceFocusedRow = true;
        GridMultiSelectMode multiSelectMode;
        public bool MultiSelect { get { return multiSelect; } set { Set(ref multiSelect, value); } }
        public GridMultiSelectMode MultiSelectMode { get { return multiSelectMode; } set { Set(ref multiSelectMode, value); } }
        public bool EnableAppearanceFocusedCell { get { return enableAppearanceFocusedCell; } set { Set(ref enableAppearanceFocusedCell, value); } }
        public bool EnableAppearanceFocusedRow { get { return enableAppearanceFocusedRow; } set { Set(ref enableAppearanceFocusedRow, value); } }
    }

    public class ColumnViewOptionsCustomization : ViewOptionsBase
    {
        /// <summary>
        /// Unlike the behavior and selection options, these are plain properties that never call
        /// Changed, so a change shows only at the next reload or column change; in DevExpress,
        /// changing a view option updates the view at once.
        /// </summary>
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class ColumnViewOptionsMenu
    {
        /// <summary>
        /// Nothing in this stub reads this flag; in DevExpress, when it is true, right-clicking a
        /// column header shows the column menu.
        /// </summary>
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class ColumnViewOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; internal set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    /// <summary>What a custom-draw handler draws on, and whether it drew all.</summary>
    public class CustomDrawEventArgs : EventArgs
    {
        public Graphics Graphics { get; internal set; }
        public Rectangle Bounds { get; internal set; }
        public AppearanceObject Appearance { get; internal set; }
        public bool Handled { get; set; }
    }

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public object CellValue { get; internal set; }
        public string DisplayText { get; set; }
        /// <summary>Draws the cell as it would be drawn without the handler.</summary>
        internal void DefaultDraw() { paint?.Invoke(); Handled = true; }
        internal Action paint;
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public int RowHandle { get; internal set; }
        public object Info { get; internal set; }
    }
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public int ListSourceRowIndex { get; internal set; }
        public object Row { get; internal set; }
        internal bool IsGetData { get; set; }
        public object Value { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value1 { get; internal set; }
        public object Value2 { get; internal set; }
        public ColumnSortOrder SortOrder { get; internal set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class RowAllowEventArgs : EventArgs
    {
        public RowAllowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);


    /// <summary>A view of a grid control; it shows through the grid it belongs to.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public BaseView() { }
        public BaseView(IContainer container) { container?.Add(this); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridControl GridControl
        {
            get { return grid; }
            set
            {
                if (grid == value) return;
                grid = value;
                if (value != null && value.MainView == null) value.MainView = this;
                OnGridControlChanged();
            }
        }
        protected virtual void OnGridControlChanged() { }
        public string Name { get; set; }
        public object Tag { get; set; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public virtual void RefreshData() { }
        public void Invalidate() { grid?.Invalidate(); }
        public void Focus() { grid?.Focus(); }
        /// <summary>
        /// Always null in this stub, unlike DevExpress, where it returns the view's layout
        /// information object.
        /// </summary>
        public virtual object GetViewInfo() { return null; }

        public event MouseEventHandler MouseDown, MouseUp, MouseMove;
        public event EventHandler Click, DoubleClick;
        public event KeyEventHandler KeyDown, KeyUp;
        internal void RaiseMouse(int kind, MouseEventArgs e) { (kind == 0 ? MouseDown : kind == 1 ? MouseUp : MouseMove)?.Invoke(this, e); }
        internal void RaiseClick(bool twice, EventArgs e) { (twice ? DoubleClick : Click)?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
    }

    /// <summary>A view of rows and columns: keeps the row order, the focused row and the selection.</summary>
    public class ColumnView : BaseView
    {
        IList list = new ArrayList();
        int[] order = new int[0];
        PropertyDescriptorCollection props;
        int focused = GridControl.InvalidRowHandle;
        string activeFilterString = "";
        internal bool loading;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior.Changed = OptionsSelection.Changed = ApplyOptions;
        }

        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public ColumnViewOptionsMenu OptionsMenu { get; } = new ColumnViewOptionsMenu();
        public ColumnViewOptionsDetail OptionsDetail { get; } = new ColumnViewOptionsDetail();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler RowCountChanged, DataSourceChanged;
        public object DataSource { get { return GridControl?.DataSource; } }
        object lastSource;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnSortEventHandler CustomColumnSort;

        // ---- data ----

        /// <summary>Number of rows shown (after filter).</summary>
        public int RowCount { get { return order.Length; } }
        /// <summary>
        /// Here this equals RowCount; in DevExpress, RowCount also counts group rows when the view
        /// is grouped, while DataRowCount counts only data rows.
        /// </summary>
        public int DataRowCount { get { return order.Length; } }

        /// <summary>Reads the rows from the grid's data source, sorts and filters them, and shows them.</summary>
        internal void ReloadRows()
        {
            if (columnsLock > 0) return;
            var grid = GridControl;
            if (grid != null && grid.IsHandleCreated && grid.InvokeRequired) { grid.BeginInvoke((Action)ReloadRows); return; }
            list = grid != null ? grid.GetList() : new ArrayList();
            bool sourceChanged = !ReferenceEquals(lastSource, grid?.DataSource);
            lastSource = grid?.DataSource;
            props = list is ITypedList tl ? tl.GetItemProperties(null) : (list.Count > 0 && list[0] != null ? TypeDescriptor.GetProperties(list[0]) : null);
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns && props != null) PopulateColumns();
            int prevCount = order.Length;
            var rows = Enumerable.Range(0, list.Count).Where(PassesFilter).ToList();
            var sorted = SortedColumns;
            // Only the first column in the collection that has a group index is grouped on;
            // DevExpress nests one group level for each grouped column.
            var groupBy = Columns.FirstOrDefault(c => c.groupIndex >= 0);
            if (groupBy != null) sorted.Insert(0, groupBy);
            if (sorted.Count > 0) rows.Sort(new RowComparer(this, sorted));
            order = rows.ToArray();
            groups.Clear();
            if (groupBy != null)
                for (int h = 0; h < order.Length; h++)
                {
                    object v = GetListValue(order[h], groupBy);
                    if (groups.Count > 0 && Equals(groups[groups.Count - 1].Value, v)) groups[groups.Count - 1].Count++;
                    else groups.Add(new RowGroup { Value = v, Start = h, Count = 1 });
                }
            ShowRows();
            if (sourceChanged) DataSourceChanged?.Invoke(this, EventArgs.Empty);
            if (prevCount != order.Length) RowCountChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A run of rows with one value of the grouping column; group row handles are -1, -2, ...</summary>
        internal class RowGroup { public object Value; public int Start, Count; }
        internal readonly List<RowGroup> groups = new List<RowGroup>();

        class RowComparer : IComparer<int>
        {
            readonly ColumnView v; readonly List<GridColumn> cols;
            public RowComparer(ColumnView v, List<GridColumn> cols) { this.v = v; this.cols = cols; }
            public int Compare(int a, int b)
            {
                foreach (var c in cols)
                {
                    object x = v.GetListValue(a, c), y = v.GetListValue(b, c);
                    int r;
                    if (c.SortMode == ColumnSortMode.Custom && v.CustomColumnSort != null)
                    {
                        var e = new CustomColumnSortEventArgs { Column = c, Value1 = x, Value2 = y, SortOrder = c.SortOrder };
                        v.CustomColumnSort(v, e);
                        r = e.Handled ? e.Result : CompareValues(x, y);
                        if (e.Handled) { if (r != 0) return r; continue; }
                    }
                    else r = c.SortMode == ColumnSortMode.DisplayText ? string.Compare(v.GetDisplayText(a, c), v.GetDisplayText(b, c), StringComparison.CurrentCulture) : CompareValues(x, y);
                    if (r != 0) return c.SortOrder == ColumnSortOrder.Descending ? -r : r;
                }
                return a.CompareTo(b);
            }
            static int CompareValues(object x, object y)
            {
                if (x == null || x is DBNull) return y == null || y is DBNull ? 0 : -1;
                if (y == null || y is DBNull) return 1;
                try { return Comparer.Default.Compare(x, y); } catch (ArgumentException) { return string.CompareOrdinal(x.ToString(), y.ToString()); }
            }
        }

        /// <summary>Shows the current rows in the grid control and keeps the focused row in range.</summary>
        void ShowRows()
        {
            var grid = GridControl;
            if (grid == null) return;
            loading = true;
            try
            {
                SyncColumns();
                if (grid.ColumnCount > 0)
                {
                    if (grid.RowCount != order.Length) grid.RowCount = order.Length;
                    grid.Invalidate();
                }
                int f = focused;
                if (order.Length == 0) f = GridControl.InvalidRowHandle;
                else if (f < 0) f = 0;
                else if (f >= order.Length) f = order.Length - 1;
                SetFocus(f);
            }
            finally { loading = false; }
            ApplyOptions();
            OnRowsShown();
        }

        private protected virtual void OnRowsShown() { }

        internal void PopulateColumns()
        {
            if (props == null) return;
            int i = 0;
            foreach (PropertyDescriptor pd in props)
            {
                if (!pd.IsBrowsable) continue;
                Columns.Add(new GridColumn { FieldName = pd.Name, Caption = pd.DisplayName, VisibleIndex = i++ });
            }
        }

        internal object GetListValue(int listIndex, GridColumn c)
        {
            if (listIndex < 0 || listIndex >= list.Count) return null;
            object row = list[listIndex];
            if (c.UnboundType != UnboundColumnType.Bound)
            {
                var e = new CustomColumnDataEventArgs { Column = c, ListSourceRowIndex = listIndex, Row = row, IsGetData = true };
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            if (row == null || string.IsNullOrEmpty(c.FieldName)) return null;
            var pd = props?.Find(c.FieldName, false);
            if (pd != null && pd.ComponentType.IsInstanceOfType(row)) return pd.GetValue(row);
            return RepositoryItemLookUpEditBase.GetMemberValue(row, c.FieldName);
        }

        /// <summary>The text a cell shows: formatted by the column, its editor and CustomColumnDisplayText.</summary>
        internal string GetDisplayText(int listIndex, GridColumn c)
        {
            object value = GetListValue(listIndex, c);
            string text;
            if (c.ColumnEdit is RepositoryItemLookUpEditBase lu && value != null)
            {
                int i = lu.GetIndexByKeyValue(value);
                text = i >= 0 ? lu.GetDisplayText(lu.GetRows()[i]) : Convert.ToString(value);
            }
            else if (c.DisplayFormat.FormatType != FormatType.None) text = c.DisplayFormat.GetDisplayText(value);
            else if (c.ColumnEdit != null && c.ColumnEdit.DisplayFormat.FormatType != FormatType.None) text = c.ColumnEdit.DisplayFormat.GetDisplayText(value);
            else text = value == null || value is DBNull ? "" : Convert.ToString(value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs { Column = c, Value = value, DisplayText = text, ListSourceRowIndex = listIndex };
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        internal object GetCellShownValue(int rowIndex, int gridColumnIndex)
        {
            var grid = GridControl;
            if (grid == null || rowIndex < 0 || rowIndex >= order.Length || gridColumnIndex < 0 || gridColumnIndex >= grid.ColumnCount) return null;
            var c = grid.Columns[gridColumnIndex].Tag as GridColumn;
            if (c == null) return null;
            if (c.ColumnEdit is RepositoryItemCheckEdit) { object v = GetListValue(order[rowIndex], c); return v is bool b && b; }
            if (c.ColumnEdit is RepositoryItemPictureEdit) return GetListValue(order[rowIndex], c) as Image;
            return GetDisplayText(order[rowIndex], c);
        }

        internal void PushCellValue(int rowIndex, int gridColumnIndex, object value)
        {
            var grid = GridControl;
            if (grid == null || rowIndex < 0 || rowIndex >= order.Length) return;
            if (grid.Columns[gridColumnIndex].Tag is GridColumn c) SetRowCellValue(rowIndex, c, value);
        }

        // ---- filter ----

        /// <summary>A filter such as "[Field] = 'x' And [Other] != ''"; the rows that fail it are hidden.</summary>
        public string ActiveFilterString
        {
            get { return activeFilterString; }
            set { activeFilterString = value ?? ""; ReloadRows(); }
        }

        /// <summary>A second filter that rows must pass as well; the grid view keeps it.</summary>
        private protected virtual string ExtraFilterText { get { return null; } }

        bool PassesFilter(int listIndex)
        {
            return Matches(listIndex, activeFilterString) && Matches(listIndex, ExtraFilterText);
        }

        bool Matches(int listIndex, string filter)
        {
            if (string.IsNullOrWhiteSpace(filter)) return true;
            foreach (var orPart in SplitWord(filter, "Or"))
            {
                bool all = true;
                foreach (var cond in SplitWord(orPart, "And")) if (!Test(listIndex, cond.Trim())) { all = false; break; }
                if (all) return true;
            }
            return false;
        }

        static IEnumerable<string> SplitWord(string s, string word)
        {
            return System.Text.RegularExpressions.Regex.Split(s, @"\s+" + word + @"\s+(?=(?:[^']*'[^']*')*[^']*$)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        bool Test(int listIndex, string cond)
        {
            cond = cond.Trim();
            while (cond.StartsWith("(") && cond.EndsWith(")")) cond = cond.Substring(1, cond.Length - 2).Trim();
            var m = System.Text.RegularExpressions.Regex.Match(cond, @"^(?<fn>Contains|StartsWith|EndsWith)\(\s*\[(?<f>[^\]]+)\]\s*,\s*'(?<v>(?:[^']|'')*)'\s*\)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (m.Success)
            {
                string text = FieldText(listIndex, m.Groups["f"].Value), v = m.Groups["v"].Value.Replace("''", "'");
                switch (m.Groups["fn"].Value.ToLowerInvariant())
                {
                    case "contains": return text.IndexOf(v, StringComparison.CurrentCultureIgnoreCase) >= 0;
                    case "startswith": return text.StartsWith(v, StringComparison.CurrentCultureIgnoreCase);
                    default: return text.EndsWith(v, StringComparison.CurrentCultureIgnoreCase);
                }
            }
            m = System.Text.RegularExpressions.Regex.Match(cond, @"^\[(?<f>[^\]]+)\]\s*(?<op>=|!=|<>|Like)\s*'(?<v>(?:[^']|'')*)'$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Only two kinds of condition are understood here: [Field] with =, !=, <> or Like
            // against a quoted text, and Contains, StartsWith or EndsWith with a quoted text, all
            // compared as text. Any other condition lets every row pass, unlike DevExpress, which
            // parses its full criteria language.
            if (!m.Success) return true;
            string t = FieldText(listIndex, m.Groups["f"].Value), val = m.Groups["v"].Value.Replace("''", "'");
            switch (m.Groups["op"].Value.ToLowerInvariant())
            {
                case "=": return t == val;
                case "like": return System.Text.RegularExpressions.Regex.IsMatch(t, "^" + System.Text.RegularExpressions.Regex.Escape(val).Replace("%", ".*").Replace("_", ".") + "$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                default: return t != val;
            }
        }

        string FieldText(int listIndex, string field)
        {
            var c = Columns.ColumnByFieldName(field) ?? new GridColumn { FieldName = field };
            return Convert.ToString(GetListValue(listIndex, c)) ?? "";
        }

        // ---- sorting ----

        public List<GridColumn> SortedColumns
        {
            get { return Columns.Where(c => c.SortOrder != ColumnSortOrder.None).ToList(); }
        }

        internal void OnHeaderClick(int gridColumnIndex)
        {
            if (!OptionsCustomization.AllowSort || GridControl == null) return;
            if (!(GridControl.Columns[gridColumnIndex].Tag is GridColumn c) || !c.OptionsColumn.AllowSort) return;
            var next = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            foreach (var o in Columns) if (o != c && o.SortOrder != ColumnSortOrder.None) o.SortOrder = ColumnSortOrder.None;
            c.SortOrder = next;
        }

        // ---- columns ----

        int columnsLock;
        internal void ColumnsChanged()
        {
            if (loading || columnsLock > 0 || GridControl == null) return;
            ShowRows();
        }

        /// <summary>Makes the grid's columns those of the visible view columns, in visible order.</summary>
        void SyncColumns()
        {
            var grid = GridControl;
            var visible = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c)).ToList();
            bool same = grid.ColumnCount == visible.Count;
            for (int i = 0; same && i < visible.Count; i++) same = grid.Columns[i].Tag == visible[i] && GridColumnKindMatches(grid.Columns[i], visible[i]);
            if (!same)
            {
                grid.RowCount = 0;
                grid.Columns.Clear();
                foreach (var c in visible)
                {
                    DataGridViewColumn dc = c.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn()
                        : c.ColumnEdit is RepositoryItemPictureEdit ? (DataGridViewColumn)new DataGridViewImageColumn() : new DataGridViewTextBoxColumn();
                    dc.Tag = c;
                    dc.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    grid.Columns.Add(dc);
                }
            }
            bool editable = OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
            for (int i = 0; i < visible.Count; i++)
            {
                var c = visible[i];
                var dc = grid.Columns[i];
                dc.HeaderText = c.Caption;
                dc.MinimumWidth = Math.Max(2, c.MinWidth);
                if (dc.Width != c.Width && c.Width > 0) dc.Width = Math.Max(dc.MinimumWidth, c.Width);
                dc.FillWeight = Math.Max(1, c.Width);
                dc.SortMode = OptionsCustomization.AllowSort && c.OptionsColumn.AllowSort ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
                dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                dc.ReadOnly = !(editable && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly);
                dc.Frozen = c.Fixed == FixedStyle.Left;
                ApplyStyle(dc.DefaultCellStyle, c.AppearanceCell);
                ApplyStyle(dc.HeaderCell.Style, c.AppearanceHeader);
            }
        }

        static bool GridColumnKindMatches(DataGridViewColumn dc, GridColumn c)
        {
            return (c.ColumnEdit is RepositoryItemCheckEdit) == (dc is DataGridViewCheckBoxColumn) && (c.ColumnEdit is RepositoryItemPictureEdit) == (dc is DataGridViewImageColumn);
        }

        internal static void ApplyStyle(DataGridViewCellStyle s, AppearanceObject a)
        {
            if (a.Options.UseFont && a.Font != null) s.Font = a.Font;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) s.ForeColor = a.ForeColor;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) s.BackColor = a.BackColor;
            if (a.TextOptions.HAlignment != HorzAlignment.Default || a.TextOptions.VAlignment != VertAlignment.Default)
                s.Alignment = (DataGridViewContentAlignment)a.TextOptions.ToContentAlignment();
            if (a.TextOptions.WordWrap == WordWrap.Wrap) s.WrapMode = DataGridViewTriState.True;
        }

        internal void BestFitColumn(GridColumn c)
        {
            var grid = GridControl;
            if (grid == null) return;
            foreach (DataGridViewColumn dc in grid.Columns) if (dc.Tag == c) { grid.AutoResizeColumn(dc.Index, DataGridViewAutoSizeColumnMode.AllCells); c.SetWidthFromGrid(dc.Width); }
        }

        public void BestFitColumns() { foreach (var c in Columns.Where(x => x.Visible)) BestFitColumn(c); }

        /// <summary>Applies the view's options to the grid control.</summary>
        internal virtual void ApplyOptions()
        {
            var grid = GridControl;
            if (grid == null) return;
            bool editable = OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
            if (grid.ReadOnly == editable) grid.ReadOnly = !editable;
            if (grid.MultiSelect != OptionsSelection.MultiSelect) grid.MultiSelect = OptionsSelection.MultiSelect;
            var mode = OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            if (grid.SelectionMode != mode) grid.SelectionMode = mode;
            grid.EditMode = editable ? DataGridViewEditMode.EditOnKeystrokeOrF2 : DataGridViewEditMode.EditProgrammatically;
        }

        /// <summary>While a designer sets the view up, nothing is shown; EndInit shows it all once.</summary>
        public override void BeginInit() { columnsLock++; }
        public override void EndInit() { if (columnsLock > 0) columnsLock--; ReloadRows(); }
        public override void RefreshData() { ReloadRows(); }
        protected override void OnGridControlChanged() { ReloadRows(); }

        // ---- rows ----

        internal bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < order.Length; }
        public int GetDataSourceRowIndex(int rowHandle) { return IsValidRowHandle(rowHandle) ? order[rowHandle] : -1; }
        public int GetRowHandle(int dataSourceIndex) { int i = Array.IndexOf(order, dataSourceIndex); return i < 0 ? GridControl.InvalidRowHandle : i; }
        public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? list[order[rowHandle]] : null; }
        public object GetFocusedRow() { return GetRow(focused); }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return column != null && IsValidRowHandle(rowHandle) ? GetListValue(order[rowHandle], column) : null; }
        public object GetRowCellValue(int rowHandle, string fieldName) { return GetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }); }
        internal string GetRowCellDisplayText(int rowHandle, GridColumn column) { return column != null && IsValidRowHandle(rowHandle) ? GetDisplayText(order[rowHandle], column) : ""; }
        internal string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focused, fieldName); }

        /// <summary>Writes a value to the row's member (or through CustomUnboundColumnData) and shows it.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            // Unlike DevExpress, this stub raises no cell value changed event after a value is
            // written; it only repaints the row.
            if (column == null || !IsValidRowHandle(rowHandle)) return;
            int li = order[rowHandle];
            object row = list[li];
            if (column.UnboundType != UnboundColumnType.Bound)
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs { Column = column, ListSourceRowIndex = li, Row = row, IsGetData = false, Value = value });
            else
            {
                var pd = props?.Find(column.FieldName, false) ?? (row == null ? null : TypeDescriptor.GetProperties(row).Find(column.FieldName, false));
                if (pd != null && !pd.IsReadOnly)
                {
                    Type t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                    object v = value == null || value is DBNull || t.IsInstanceOfType(value) ? value : Convert.ChangeType(value, t);
                    pd.SetValue(row, v ?? (pd.PropertyType == typeof(object) || !pd.PropertyType.IsValueType ? null : DBNull.Value));
                }
                else if (row != null && row.GetType().GetField(column.FieldName) is System.Reflection.FieldInfo f)
                    f.SetValue(row, value == null || f.FieldType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, f.FieldType));
            }
            GridControl?.InvalidateRow(rowHandle);
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }, value); }

        /// <summary>Handle of the first row whose member equals the value, or InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value, params OperationCompleted[] completed)
        {
            // The completed callbacks are never called in this stub, which always searches the
            // shown rows at once. A match also counts when both values give the same ToString
            // text.
            var c = Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName };
            for (int h = 0; h < order.Length; h++)
            {
                object v = GetListValue(order[h], c);
                if (Equals(v, value) || (v != null && value != null && v.ToString() == value.ToString())) return h;
            }
            return GridControl.InvalidRowHandle;
        }

        // ---- focus and selection ----

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int FocusedRowHandle
        {
            get { return focused; }
            set { if (IsValidRowHandle(value) || value == GridControl.InvalidRowHandle) SetFocus(value); }
        }

        void SetFocus(int handle)
        {
            int prev = focused;
            focused = handle;
            var grid = GridControl;
            if (grid != null && grid.ColumnCount > 0)
            {
                bool was = loading;
                loading = true;
                try
                {
                    if (IsValidRowHandle(handle) && handle < grid.RowCount)
                    {
                        int col = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : 0;
                        if (grid.CurrentCell == null || grid.CurrentCell.RowIndex != handle) grid.CurrentCell = grid.Rows[handle].Cells[Math.Max(0, Math.Min(col, grid.ColumnCount - 1))];
                        if (!OptionsSelection.MultiSelect && !grid.Rows[handle].Selected) { grid.ClearSelection(); grid.Rows[handle].Selected = true; }
                    }
                    else if (handle == GridControl.InvalidRowHandle && grid.CurrentCell != null) grid.CurrentCell = null;
                }
                catch (InvalidOperationException) { }
                finally { loading = was; }
            }
            if (prev != handle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(handle));
        }

        internal void OnGridCurrentCellChanged()
        {
            if (loading) return;
            var cell = GridControl.CurrentCell;
            if (cell == null) return;
            if (cell.RowIndex != focused) SetFocus(cell.RowIndex);
        }

        public int[] GetSelectedRows()
        {
            var grid = GridControl;
            if (grid == null) return new int[0];
            var rows = new SortedSet<int>();
            foreach (DataGridViewRow r in grid.SelectedRows) rows.Add(r.Index);
            foreach (DataGridViewCell c in grid.SelectedCells) rows.Add(c.RowIndex);
            if (rows.Count == 0 && IsValidRowHandle(focused)) rows.Add(focused);
            return rows.Where(IsValidRowHandle).ToArray();
        }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public void SelectAll() { GridControl?.SelectAll(); }

        internal void MakeRowVisible(int rowHandle) { if (IsValidRowHandle(rowHandle) && GridControl != null && GridControl.ColumnCount > 0) try { GridControl.FirstDisplayedScrollingRowIndex = rowHandle; } catch (InvalidOperationException) { } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TopRowIndex
        {
            get { var g = GridControl; return g == null || g.RowCount == 0 ? 0 : Math.Max(0, g.FirstDisplayedScrollingRowIndex); }
            set { MakeRowVisible(Math.Max(0, Math.Min(value, order.Length - 1))); }
        }

        /// <summary>What is at a point of the grid control.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo();
            var grid = GridControl;
            if (grid == null) return info;
            var ht = grid.HitTest(pt.X, pt.Y);
            var c = ht.ColumnIndex >= 0 && ht.ColumnIndex < grid.ColumnCount ? grid.Columns[ht.ColumnIndex].Tag as GridColumn : null;
            // Only cells, row headers, column headers and the top-left corner are told apart here;
            // everything else inside the control counts as an empty row. DevExpress reports many
            // more areas, such as group rows, the footer and the filter panel.
            switch (ht.Type)
            {
                case DataGridViewHitTestType.Cell: info.HitTest = GridHitTest.RowCell; info.RowHandle = ht.RowIndex; info.Column = c; break;
                case DataGridViewHitTestType.RowHeader: info.HitTest = GridHitTest.RowIndicator; info.RowHandle = ht.RowIndex; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; info.Column = c; break;
                case DataGridViewHitTestType.TopLeftHeader: info.HitTest = GridHitTest.ColumnPanel; break;
                default: info.HitTest = grid.ClientRectangle.Contains(pt) ? GridHitTest.EmptyRow : GridHitTest.None; break;
            }
            info.View = this as GridView;
            return info;
        }
        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }


        // ---- editing ----

    }
}

namespace DevExpress.Data
{
    public delegate void OperationCompleted(object arguments);
}
