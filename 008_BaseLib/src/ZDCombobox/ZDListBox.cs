/*
 * Shows a ListBox whose visible content is a double-buffered DataGridView docked over it. The data
 * source is copied into the grid, every column except the one named by DisplayMember is hidden,
 * and the box's width follows that column. Plain string lists are wrapped into ComboboxInfo items,
 * so the list box and the grid bind to the same objects and grid rows line up with list indices.
 * Clicks and Enter in the grid set SelectedIndex and are raised again as a left mouse click on the
 * list box, so code listening to the list box sees the choice. The list box's own vertical
 * scrollbar is hidden through user32 when the control is built, when the selection changes and
 * when it becomes visible.
 */
using System;
using System.Runtime.InteropServices;
using BaseLib.Bean;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace BaseLib.ZDCombobox
{
    /// <summary>
    /// 使用DataGridView实现的ListBox使用数据源进行绑定
    /// </summary>
    public class ZDListBox : ListBox
    {
        #region  WinAPI 函数
        /// <summary>
        /// In the Win32 ShowScrollBar call, iBar 1 is the vertical bar (SB_VERT) and bShow 0 hides
        /// it, which is how ShowScrollBarUnvisible uses it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int ShowScrollBar(IntPtr hWnd, int iBar, int bShow);
        #endregion

        /// <summary>
        /// 用于加载的类
        /// </summary>
        private DoubleBufferDataGridView dgv;
        /// <summary>
        /// 最小宽度
        /// </summary>
        public int MinWidth = -1;
        /// <summary>
        /// 选择的数据的属性名称
        /// </summary>
        public string DisplayMember
        {
            get
            {
                return base.DisplayMember;
            }
            set
            {
                // The name is stored on the list box first, because SetShowContent and ResizeCtrl
                // both read it back to pick the visible column and size the control.
                base.DisplayMember = value;
                SetShowContent();
                ResizeCtrl();
            }
        }
        /// <summary>
        /// 数据源
        /// </summary>
        new public object DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                base.DataSource = value;

                // A non-null value rebuilds the grid. Columns are cleared and the source reset so
                // that AutoGenerateColumns builds fresh columns for the new item type instead of
                // keeping the old ones.
                if (base.DataSource != null)
                {
                    dgv.Columns.Clear();
                    dgv.DataSource = null;

                    if (value is List<string>)
                    {
                        // Each string becomes a ComboboxInfo whose key, value and three text
                        // fields all equal it, so "A" gives key "A" and value "A".
                        List<ComboboxInfo> bindLst = new List<ComboboxInfo>();

                        foreach (string item in value as List<string>)
                        {
                            ComboboxInfo comboItem = new ComboboxInfo();
                            comboItem.key = item;
                            comboItem.txt_zh_CN = item;
                            comboItem.txt_zh_TW = item;
                            comboItem.txt_en_US = item;
                            comboItem.value = item;

                            bindLst.Add(comboItem);
                        }

                        dgv.DataSource = bindLst;
                        // The list box is rebound to the same wrapper list, replacing the raw
                        // strings set above, so list indices and grid rows refer to the same
                        // items.
                        base.DataSource = bindLst;

                        // This goes through this class's DisplayMember setter, so the key column
                        // is shown and the width is recomputed at once.
                        DisplayMember = "key";
                    }
                    else//默认IList
                    {
                        // Any other source is bound to the grid as it is, so its columns come from
                        // its item properties. If DisplayMember names none of them, SetShowContent
                        // hides every column.
                        dgv.DataSource = value;
                    }
                    SetShowContent();
                }
                else
                {
                    dgv.Columns.Clear();
                    dgv.DataSource = null;
                }
                // This runs on both paths; after a null source the grid has no source and
                // ResizeCtrl changes nothing.
                ResizeCtrl();
            }
        }
        /// <summary>
        /// 每行的高度
        /// </summary>
        new public int ItemHeight
        {
            get
            {
                // Returns the real height of the first row when rows exist, otherwise the template
                // height that new rows will get.
                if (dgv.RowCount > 0)
                {
                    return dgv.Rows[0].Height;
                }
                else
                {
                    return dgv.RowTemplate.Height;
                }
            }
            set
            {
                base.ItemHeight = value;
                if (dgv.RowCount > 0)
                {
                    // Existing rows are resized one by one, because changing RowTemplate only
                    // affects rows created later.
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        row.Height = value;
                    }
                }
                dgv.RowTemplate.Height = value;
                // GetTotalItemHeight multiplies by rowHeight, so rowHeight has to follow the same
                // value as the rows.
                dgv.rowHeight = value;
                // Setting the height also resets the grid font to the global YaHei font.
                dgv.Font = GlobalValues.MainFontYaHeiNomal;
            }
        }
        /// <summary>
        /// 当前选择的行的序号
        /// </summary>
        new public int SelectedIndex
        {
            get
            {
                return base.SelectedIndex;
            }
            set
            {
                base.SelectedIndex = value;
                // The grid row is selected only when value is a valid row index. For -1 or an
                // out-of-range value the list box selection changes but the grid keeps its current
                // selection.
                if (dgv != null && dgv.RowCount > 0 && value >= 0 && value < dgv.RowCount)
                {
                    dgv.Rows[value].Selected = true;
                }
                //隐藏纵向滚动条
                ShowScrollBarUnvisible();
            }
        }
        /// <summary>
        /// 字体
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // The assigned value is ignored: the font is always the global YaHei font,
                // whatever the caller passes.
                base.Font = GlobalValues.MainFontYaHeiNomal;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ZDListBox()
        {
            this.HorizontalScrollbar = false;
            dgv = new DoubleBufferDataGridView();
            // The grid is set up as a read-only, headerless, single-selection table with no
            // new-row line and only a vertical scrollbar, so it looks like a plain list.
            dgv.ColumnHeadersVisible = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.RowHeadersVisible = false;
            // With AutoGenerateColumns on, the DataSource setter and RstItem get one column per
            // property, which SetShowContent then shows or hides by DisplayMember.
            dgv.AutoGenerateColumns = true;
            dgv.AllowUserToAddRows = false;
            dgv.Dock = DockStyle.Fill;
            dgv.ScrollBars = ScrollBars.Vertical;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgv.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            // This goes through the new ItemHeight setter. With no rows yet it only sets the
            // template, the grid's rowHeight (one more than before) and the font.
            this.ItemHeight = dgv.rowHeight + 1;
            dgv.CellClick += new DataGridViewCellEventHandler(Dgv_CellClick);
            dgv.KeyDown += new KeyEventHandler(Dgv_KeyDown);
            this.Controls.Add(dgv);
            // Reading Handle here creates the native window during construction, so the scrollbar
            // can be hidden straight away.
            ShowScrollBarUnvisible();

            RstColor();
        }

        /// <summary>
        /// 获得焦点时将焦点交给内部表格
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus is handed to the grid so that key presses, Enter included, reach Dgv_KeyDown.
            dgv.Focus();
        }

        /// <summary>
        /// 可见性改变时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                // The scrollbar is hidden again each time the box becomes visible, not only at
                // construction.
                ShowScrollBarUnvisible();
            }
        }

        /// <summary>
        /// 重绘
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            // After repainting, the width is recomputed from the visible column.
            ResizeCtrl();
        }

        /// <summary>
        /// 单元格单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dgv_CellClick(object sender, EventArgs e)
        {
            // This relies on the grid having a current cell; Dgv_KeyDown checks for one before
            // calling.
            this.SelectedIndex = dgv.CurrentCell.RowIndex;
            //向上传递事件
            base.OnMouseClick(new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0));
            // The click is reported at (0,0) with one click, so handlers learn the button but not
            // the real pointer position. MouseClick is raised before MouseDown.
            base.OnMouseDown(new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// 按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)//回车键
            {
                // Marking the key handled stops the grid's own Enter handling, which would
                // otherwise move the current cell down one row.
                e.Handled = true;
                if (dgv.CurrentCell != null)
                {
                    Dgv_CellClick(sender,new EventArgs());
                }
            }
        }

        /// <summary>
        /// 设置颜色
        /// </summary>
        public void RstColor()
        {
            // Colours are read from GlobalValues, so calling this again after those change
            // recolours the grid. The grid's brush_font_data and brush_back_data members get the
            // same colours.
            dgv.DefaultCellStyle.ForeColor = GlobalValues.MainFontColor;
            dgv.DefaultCellStyle.BackColor = GlobalValues.MainBackColor;
            dgv.brush_font_data = GlobalValues.MainFontColor;
            dgv.brush_back_data = GlobalValues.MainBackColor;
            dgv.BackgroundColor = GlobalValues.MainBackColor;
        }

        /// <summary>
        /// 获取所有行的总高度
        /// </summary>
        /// <returns></returns>
        public int GetTotalItemHeight()
        {
            int totalHeight = 0;
            if (dgv != null && dgv.RowCount > 0)
            {
                // Each row counts as rowHeight plus 2 pixels, with 6 more for the whole list. With
                // rowHeight 20 and 5 rows this gives 22 × 5 + 6 = 116; an empty grid gives 0.
                totalHeight = (dgv.rowHeight + 2) * dgv.RowCount + 6;
            }
            return totalHeight;
        }

        /// <summary>
        /// 重置Item
        /// </summary>
        public void RstItem()
        {
            // Runs only for items added through Items with no DataSource bound; when a DataSource
            // is bound, its setter has already filled the grid.
            if (this.Items != null && this.Items.Count > 0 && this.DataSource == null)
            {               
                dgv.DataSource = null;
                List<ComboboxInfo> bindLst = new List<ComboboxInfo>();

                for (int i = 0; i < this.Items.Count; i++)
                {
                    // Strings are wrapped as in the DataSource setter, ComboboxInfo items are
                    // taken as they are, and items of any other type are left out of the grid.
                    if (this.Items[i] is string)
                    {
                        string item = this.Items[i] as string;
                        ComboboxInfo comboItem = new ComboboxInfo();
                        comboItem.key = item;
                        comboItem.txt_en_US = item;
                        comboItem.txt_zh_CN = item;
                        comboItem.txt_zh_TW = item;
                        comboItem.value = item;

                        bindLst.Add(comboItem);
                    }
                    else if (this.Items[i] is ComboboxInfo)
                    {
                        bindLst.Add(this.Items[i] as ComboboxInfo);
                    }
                }

                dgv.DataSource = bindLst;

                // DisplayMember defaults to "key" only when it is unset, so a name the caller
                // chose is kept. Going through the setter here also resizes the box.
                if (string.IsNullOrEmpty(this.DisplayMember))
                {
                    this.DisplayMember = "key";
                }
                
                SetShowContent();
            }
        }

        /// <summary>
        /// 重新设置控件大小
        /// </summary>
        private void ResizeCtrl()
        {
            // Does nothing until the grid has a source.
            if (dgv != null && dgv.DataSource != null)
            {
                //设置宽度
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    // Only the column bound to DisplayMember decides the width, and the loop stops
                    // at the first match.
                    if (column.DataPropertyName == this.DisplayMember)
                    {
                        //设置宽度如果用户有设置,则使用用户设置的大小
                        if (this.Parent != null && column.Width < this.MinWidth)
                        {
                            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                            column.Width = this.MinWidth;
                        }

                        // The box is made 2 pixels wider than the column, plus the grid's vertical
                        // scrollbar when it is showing. A 120 px column with a 17 px scrollbar
                        // gives 139.
                        if (dgv.vScrollbar.Visible)
                        {
                            this.Width = column.Width + dgv.vScrollbar.Width + 2;
                        }
                        else
                        {
                            this.Width = column.Width + 2;
                        }
                       
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 设置显示列
        /// </summary>
        private void SetShowContent()
        {
            // Needs both a DisplayMember and a grid source; otherwise every column keeps its
            // current visibility.
            if (!string.IsNullOrEmpty(this.DisplayMember) && dgv.DataSource != null)
            {
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    if (column.DataPropertyName != this.DisplayMember)
                    {
                        column.Visible = false;
                    }
                    else
                    {
                        // AllCells sizing makes the visible column as wide as its widest value,
                        // and ResizeCtrl then reads that width.
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        column.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// 设置纵向滚动条隐藏
        /// </summary>
        private void ShowScrollBarUnvisible()
        {
            // Uses the list box's own handle, not the grid's, so only the list box's native
            // scrollbar is hidden and the grid keeps its own.
            ShowScrollBar(this.Handle, 1, 0);
        }
    }

}
