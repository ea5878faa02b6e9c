// Stand-in for the DevExpress WinForms controls (DevExpress.XtraGrid: the grid control over the Windows Forms
// DataGridView and its views), an outside library that is not served here. Only the members the parts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, DisplayText, Custom }

    public class GridGroupSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridGroupSummaryItemCollection : XtraEditors.Controls.NotifyList<GridGroupSummaryItem> { }

    public class ViewRepositoryCollection : XtraEditors.Controls.NotifyList<BaseView> { }

    /// <summary>The record navigator under a grid; kept, not shown.</summary>
    public class ControlNavigator : Control
    {
        public XtraEditors.NavigatorButtonsTextLocation TextLocation { get; set; }
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
    }

    /// <summary>The grid control: a DataGridView in virtual mode whose rows and columns come from its main view.</summary>
    public class GridControl : DataGridView
    {
        internal const int InvalidRowHandle = int.MinValue;
        BaseView mainView;
        object dataSource;
        string dataMember = "";

        public GridControl()
        {
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            RowHeadersWidth = 20;
            BackgroundColor = SystemColors.Window;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                }
                RefreshDataSource();
            }
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public ViewRepositoryCollection Views { get { return ViewCollection; } }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= OnSourceListChanged;
                dataSource = value;
                if (GetList() is IBindingList bl) bl.ListChanged += OnSourceListChanged;
                RefreshDataSource();
            }
        }


        /// <summary>A change of a bound list shows at once; one that comes from another thread is shown on the grid's.</summary>
        void OnSourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (IsDisposed) return;
            if (InvokeRequired) { if (IsHandleCreated) BeginInvoke((Action)RefreshDataSource); return; }
            RefreshDataSource();
        }

        /// <summary>The rows of the data source as a list.</summary>
        internal IList GetList()
        {
            object src = dataSource;
            if (src is DataSet ds) src = string.IsNullOrEmpty(dataMember) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[dataMember];
            if (src is IListSource ls) src = ls.GetList();
            if (src is IList list) return list;
            if (src is IEnumerable en) { var rows = new ArrayList(); foreach (var o in en) rows.Add(o); return rows; }
            return new ArrayList();
        }

        /// <summary>Reads the data source again and shows it in the main view.</summary>
        internal void RefreshDataSource()
        {
            if (!(mainView is ColumnView v)) return;
            v.ReloadRows();
        }

        public void ForceInitialize() { RefreshDataSource(); }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            if (mainView is ColumnView v) e.Value = v.GetCellShownValue(e.RowIndex, e.ColumnIndex);
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValuePushed(e);
            if (mainView is ColumnView v) v.PushCellValue(e.RowIndex, e.ColumnIndex, e.Value);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (mainView is GridView v) v.FormatCell(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (!e.Handled && mainView is GridView v) v.PaintCell(e);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (mainView is ColumnView v) v.OnGridCurrentCellChanged();
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (mainView is GridView v) v.OnGridCellMouseClick(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (mainView is ColumnView v && e.Button == MouseButtons.Left) v.OnHeaderClick(e.ColumnIndex);
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (e.Column.Tag is GridColumn c) c.SetWidthFromGrid(e.Column.Width);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); (mainView as BaseView)?.RaiseMouse(0, e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); (mainView as BaseView)?.RaiseMouse(1, e); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); (mainView as BaseView)?.RaiseMouse(2, e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); (mainView as BaseView)?.RaiseClick(false, e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); (mainView as BaseView)?.RaiseClick(true, e); }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); (mainView as BaseView)?.RaiseKeyDown(e); }
        /// <summary>A key that the drop-down holding the grid passed on (see XtraEditors.PopupDropDown).</summary>
        internal void TakeKey(KeyEventArgs e) { OnKeyDown(e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); (mainView as BaseView)?.RaiseKeyUp(e); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
    }

    /// <summary>A column of a grid view: which member it shows, how and where.</summary>
    public class GridColumn : Component
    {
        string caption, fieldName = "";
        int visibleIndex = -1, width = 75;
        internal ColumnView view;
        public GridColumn()
        {
            AppearanceCell.Changed += (s, e) => Changed();
            AppearanceHeader.Changed += (s, e) => Changed();
        }
        void Changed() { view?.ColumnsChanged(); }
        public string Name { get; set; }
        public string Caption { get { return caption ?? fieldName; } set { caption = value; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public ColumnView View { get { return view; } }
        /// <summary>The column's place in its view's collection; setting it moves the column there, and the visible columns take that order.</summary>
        public int AbsoluteIndex
        {
            get { return view == null ? -1 : view.Columns.IndexOf(this); }
            set
            {
                var cols = view?.Columns;
                if (cols == null || value < 0 || value >= cols.Count || cols[value] == this) return;
                cols.Remove(this);
                cols.Insert(value, this);
                int v = 0;
                foreach (var c in cols) if (c.Visible) c.visibleIndex = v++;
                Changed();
            }
        }
        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (view == null ? 0 : view.Columns.Where(c => c.Visible).Select(c => c.visibleIndex + 1).DefaultIfEmpty(0).Max()) : -1;
                Changed();
            }
        }
        /// <summary>
        /// Only this column's index changes; the other columns keep theirs, so two visible columns
        /// can share an index. DevExpress shifts the other columns' visible indices when one is
        /// set.
        /// </summary>
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value < 0 ? -1 : value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        internal void SetWidthFromGrid(int w) { width = w; }
        public int VisibleWidth { get { var g = view?.GridControl; if (g != null) foreach (DataGridViewColumn dc in g.Columns) if (dc.Tag == this) return dc.Width; return Visible ? width : 0; } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public ColumnSortMode SortMode { get; set; }
        ColumnSortOrder sortOrder;
        public ColumnSortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; view?.ReloadRows(); } }
        internal int groupIndex = -1;
        public UnboundColumnType UnboundType { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FixedStyle Fixed { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        /// <summary>Groups the rows by this column: rows of one value follow each other (no group header rows are drawn).</summary>
        public void Group() { groupIndex = 0; view?.ReloadRows(); }
        public override string ToString() { return Caption; }
    }

    public class GridColumnCollection : XtraEditors.Controls.NotifyList<GridColumn>
    {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; ListChanged += (s, e) => view.ColumnsChanged(); }
        protected override void InsertItem(int index, GridColumn item) { item.view = view; base.InsertItem(index, item); }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        internal GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
    }

}
