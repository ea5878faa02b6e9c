#region Using Directives

using BaseLib.ZDDataGridViewColumn;
using BaseLib.ZDScrollBar;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace BaseLib
{
    /// <summary>
    /// 带双缓冲机制的DataGridView
    /// </summary>
    public class DoubleBufferDataGridView : DataGridView
    {
        #region Base Variables

        /// <summary>字号</summary>
        public static int GridFontSize = 10;
        /// <summary>隐藏全部列(true-isc3Message.xml中列配置为0则不显示 false-isc3Message.xml中列配置通f)</summary>
        public bool hideALLColumns = false;

        /// <summary>
        /// Backing value for brush_font_data; it stays Color.Red until a style method assigns a
        /// theme color.
        /// </summary>
        private Color brushFontData = Color.Red;
        /// <summary>数据文字颜色</summary>
        public Color brush_font_data
        {
            // Besides storing the color, the setter pushes it to the arrow-button foreground of
            // both custom scrollbars. When brush_back_data is assigned afterwards, as every style
            // method here does, that setter replaces the button foreground with the grid line
            // color.
            set
            {
                brushFontData = value;
                vScrollbar.BtnForeColor = brush_font_data;
                hScrollbar.BtnForeColor = brush_font_data;
            }
            get { return brushFontData; }
        }

        /// <summary>
        /// Backing value for brush_back_data; it stays Color.Red until one of the style methods
        /// assigns it.
        /// </summary>
        private Color brushBackData = Color.Red;
        /// <summary>数据背景颜色</summary>
        public Color brush_back_data
        {
            // Besides storing the color, the setter restyles both custom scrollbars and the corner
            // cover panel. Button foreground, drag colors and the panel color are read from
            // GlobalValues at the moment of assignment, so a later change to those globals shows
            // only after brush_back_data is assigned again.
            set
            {
                brushBackData = value;

                vScrollbar.ChannelColor = brush_back_data;
                vScrollbar.BtnBackColor = brush_back_data;
                // The button foreground written by the brush_font_data setter is replaced here, so
                // with the usual order (font color first, back color second) the arrows take
                // GlobalValues.DataGridGridColor.
                vScrollbar.BtnForeColor = GlobalValues.DataGridGridColor;

                hScrollbar.ChannelColor = brush_back_data;
                hScrollbar.BtnBackColor = brush_back_data;
                hScrollbar.BtnForeColor = GlobalValues.DataGridGridColor;

                // RefreshStyle() later overwrites the drag color and the corner panel color with
                // SystemColorConfig.ScrollBarBackColor; the drag-enter colors set here remain.
                vScrollbar.BtnDragColor = GlobalValues.BtnDragColor;
                vScrollbar.BtnDragEnterColor = GlobalValues.BtnDragEnterColor;
                hScrollbar.BtnDragColor = GlobalValues.BtnDragColor;
                hScrollbar.BtnDragEnterColor = GlobalValues.BtnDragEnterColor;

                // The panel fills the square where the two custom bars meet, so it takes the drag
                // color rather than the data background.
                coverScrollPanel.BackColor = GlobalValues.BtnDragColor;
            }
            get { return brushBackData; }
        }

        /// <summary>标头文字颜色</summary>
        public Color brush_font_header = Color.Red;
        /// <summary>标头背景颜色</summary>
        public Color brush_back_header = Color.Red;

        /// <summary> 选中行不显示变色 </summary>
        public bool NoSelColor = false;
        /// <summary>涨颜色(红涨)</summary>
        public Color upColor = Color.Red;
        /// <summary>跌颜色(绿跌)</summary>
        public Color downColor = Color.Red;
        /// <summary>变化颜色(黄变)</summary>
        public Color changeColor = Color.Red;
        /// <summary>平盘颜色(白平)</summary>
        public Color sameColor = Color.Red;
        /// <summary>选中行边框颜色</summary>
        public Color rowBorderColor = Color.Red;
        /// <summary>选中行背景颜色</summary>
        public Color rowBackColor = Color.Red;
        /// <summary>选中行前景颜色</summary>
        public Color rowFontColor = Color.Red;


        /// <summary>是否显示排序图标</summary>
        public bool IsShowSortColumn = true;
        /// <summary>是否显示网格线</summary>
        public bool IsShowGridLine = true;
        /// <summary>行高</summary>
        public int rowHeight = 22;

        /// <summary>列标题</summary>
        public List<string> DataGridView_Columns_HeaderText_List = new List<string>();
        /// <summary>列名称</summary>
        public List<string> DataGridView_Columns_DataSourceName_List = new List<string>();
        /// <summary>列标题 字典</summary>
        public Dictionary<string, string> headerTitleDic = new Dictionary<string, string>();

        /// <summary>
        /// Raised while this class itself is moving a scrollbar: in the custom-bar value handler
        /// and the arrow-button handlers. While it is up, the built-in bars' ValueChanged handlers
        /// copy only Minimum and Maximum onto the custom bars instead of re-copying the position
        /// from the built-in bar.
        /// </summary>
        private bool isScorllValChg;

        /// <summary>
        /// Default true: each custom bar is shown wherever the matching built-in bar is visible.
        /// RefreshToNormalStyle turns it off, and RefreshToTradeStyle turns it off only for the
        /// Black skin.
        /// </summary>
        private bool useCustomerScrollBar = true;
        /// <summary>是否使用自定义滚动条</summary>
        [Browsable(false)]
        public bool UseCustomerScrollBar
        {
            get { return useCustomerScrollBar; }
            set
            {
                // An unchanged value returns at once, sparing three resync passes.
                if (useCustomerScrollBar == value)
                {
                    return;
                }
                useCustomerScrollBar = value;
                // Each resync recomputes custom-bar visibility as "built-in bar visible AND this
                // flag", and the corner panel follows the same rule.
                ReSetVScrollBar();
                ReSetHScrollBar();
                ReSetScrollPnl();
            }
        }

        /// <summary>
        /// Stays true until a paint happens while the grid already has a top-level control. Until
        /// then every OnPaint calls ChkParentDelayRefresh again.
        /// </summary>
        private bool notSetDelay = true;
        #endregion

        #region Constructor

        /// <summary>
        /// Field initializers have already created vScrollbar, hScrollbar, coverScrollPanel and
        /// tmrRefresh before this body runs, even though those fields are declared near the end of
        /// the class.
        /// </summary>
        public DoubleBufferDataGridView()
        {
            try
            {
                // AllPaintingInWmPaint together with the double-buffer styles makes the control
                // paint in one pass into an off-screen buffer, cutting flicker when many cells
                // change. UpdateStyles applies the new styles to the existing window.
                this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
                this.UpdateStyles();
                this.Font = GlobalValues.MainFont;
                // With a handler attached to DataError, the grid no longer shows its default
                // message box for a failing cell value or conversion; the handler below only logs
                // the exception.
                DataError += DoubleBufferDataGridView_DataError;

                // The built-in scrollbars stay the source of position and range. Any change in
                // their visibility, size, location or value is mirrored onto the custom bars
                // through ReSetVScrollBar and ReSetHScrollBar.
                VerticalScrollBar.VisibleChanged += VScrollBar_VisibleChanged;
                VerticalScrollBar.SizeChanged += VScrollBar_SizeChanged;
                VerticalScrollBar.LocationChanged += VScrollbar_LocationChanged;
                VerticalScrollBar.ValueChanged += VScrollbar_ValueChanged;

                // Same wiring for the built-in horizontal bar, which drives hScrollbar through
                // ReSetHScrollBar.
                HorizontalScrollBar.VisibleChanged += HScrollBar_VisibleChanged;
                HorizontalScrollBar.SizeChanged += HScrollBar_SizeChanged;
                HorizontalScrollBar.LocationChanged += HScrollbar_LocationChanged;
                HorizontalScrollBar.ValueChanged += HScrollbar_ValueChanged;

                // The custom bar starts hidden. ReSetVScrollBar shows it once the built-in bar is
                // visible and UseCustomerScrollBar is true. As a child control, it sits inside the
                // grid at the built-in bar's location.
                vScrollbar.Visible = false;
                // Dragging the custom bar and clicking its arrows are handled separately: value
                // changes map a proportion onto rows, and arrow clicks step to the neighbouring
                // visible row.
                vScrollbar.ValueChanged += ColoredVScrollbar_ValueChanged;
                vScrollbar.UpBtnClick += ColoredVScrollbar_UpBtnClick;
                vScrollbar.DownBtnClick += ColoredVScrollbar_DownBtnClick;
                this.Controls.Add(vScrollbar);

                // The horizontal custom bar follows the same pattern as the vertical one, with
                // left and right arrow events.
                hScrollbar.Visible = false;
                hScrollbar.ValueChanged += ColoredHScrollbar_ValueChanged;
                hScrollbar.RightBtnClick += ColoredHScrollbar_RightBtnClick;
                hScrollbar.LeftBtnClick += ColoredHScrollbar_LeftBtnClick;
                this.Controls.Add(hScrollbar);

                // Hidden until both built-in bars are visible with custom bars enabled;
                // ReSetScrollPnl then places it over the corner square.
                coverScrollPanel.Visible = false;
                this.Controls.Add(coverScrollPanel);

                // One-shot refresh: the horizontal custom-bar handler enables it, and its own Tick
                // switches it off, so the grid repaints once about 500 ms after a horizontal move.
                tmrRefresh.Tick += tmrRefresh_Tick;
                tmrRefresh.Enabled = false;
                tmrRefresh.Interval = 500;
            }
            catch (Exception ex)
            {
                // A failure anywhere in this wiring is logged and construction still completes, so
                // later steps of the list above may not be in place.
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Besides normal cell-click handling, a click moves keyboard focus into the grid, and a
        /// click on a sortable header widens that column to fit its contents.
        /// </summary>
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            try
            {
                base.OnCellClick(e);
                // ContainsFocus is also true when a child such as an editing control has focus,
                // and in that case focus is left where it is.
                if (!this.ContainsFocus)
                {
                    this.Focus();
                }
                // RowIndex -1 is the column header row. Only header clicks are handled here, and
                // only while IsShowSortColumn is on.
                if (e.RowIndex == -1 && IsShowSortColumn)
                {
                    DataGridViewColumn col = Columns[e.ColumnIndex];
                    if (col.SortMode != DataGridViewColumnSortMode.NotSortable)
                    {
                        int oldWidth = col.Width;
                        // Example: a column 80 px wide whose contents need 60 px is put back to
                        // 80, while one whose contents need 120 px keeps 120. A header click can
                        // therefore widen a column but never narrow it.
                        AutoResizeColumn(e.ColumnIndex, DataGridViewAutoSizeColumnMode.AllCells);
                        if (col.Width < oldWidth)
                        {
                            col.Width = oldWidth;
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
        /// Cells of ZDCheckBoxColumn never enter edit mode. Cancel is set before
        /// base.OnCellBeginEdit raises CellBeginEdit, so subscribers see it already true and could
        /// still clear it.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (Columns[e.ColumnIndex] is ZDCheckBoxColumn)
            {
                e.Cancel = true;
            }
            base.OnCellBeginEdit(e);
        }

        /// <summary>
        /// Runs the normal paint first. Then, outside design time and while notSetDelay is still
        /// true, it lets ChkParentDelayRefresh mark a parent TabControlEx.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                // Design time is checked two ways: by the license usage mode and by the
                // upper-cased host process name DEVENV. Either one skips the parent lookup.
                if (LicenseManager.UsageMode != LicenseUsageMode.Designtime
                    && !Process.GetCurrentProcess().ProcessName.ToUpper().Equals("DEVENV")
                    && notSetDelay)
                {
                    ChkParentDelayRefresh();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Finds the nearest TabControlEx ancestor and sets its IsDelayRefresh flag, but only when
        /// that tab control itself has a parent. setStyle and RefreshStyle(DrabetorGeInfo, bool)
        /// call it directly too.
        /// </summary>
        private void ChkParentDelayRefresh()
        {
            TabControlEx tabCtrl = GetParentTabCtrlEx(this);
            if (tabCtrl != null && tabCtrl.Parent != null)
            {
                tabCtrl.IsDelayRefresh = true;
            }
            // notSetDelay is cleared only once the grid sits under a top-level control. A grid not
            // yet placed on a form therefore repeats the lookup on each paint until it is.
            if (this.TopLevelControl != null)
            {
                notSetDelay = false;
            }
        }

        /// <summary>
        /// Walks up the Parent chain one level per call and returns the first TabControlEx found,
        /// or null at the top of the chain. Example: grid, Panel, TabPage, TabControlEx, Form
        /// returns the TabControlEx three levels up.
        /// </summary>
        private TabControlEx GetParentTabCtrlEx(Control ctrl)
        {
            if (ctrl.Parent == null)
            {
                return null;
            }
            if (ctrl.Parent is TabControlEx)
            {
                return ctrl.Parent as TabControlEx;
            }
            return GetParentTabCtrlEx(ctrl.Parent);
        }

        /// <summary>
        /// Attaching this handler suppresses the grid's default error dialog. It only logs, so the
        /// offending value stays in place and the event's Cancel and ThrowException settings are
        /// left as the grid set them.
        /// </summary>
        private void DoubleBufferDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                // DataError can arrive without an exception object; only real exceptions are
                // logged.
                if (e.Exception != null)
                {
                    GlobalFunctions.logException(e.Exception);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region DataGridViewColum Display
        /// <summary>
        /// 对列名排序，同时隐藏不需要显示的列。
        /// </summary>
        /// <param name="list">ColumnDisplayInfo List</param>
        public virtual void DataGridView_ColumnDisplay(List<ColumnDisplayInfo> list)
        {
            // Matches each entry to a column in two ways: by the entry's position i in the list,
            // and by column Name equal to the entry's field. Only columns whose Name was set to
            // the field are affected, which InitColumns(string, bool) and the InitSet* methods do.
            // Entries beyond the column count are never read. The horizontal bar is resynced at
            // the end because widths and visibility may have changed.
            try
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    // Columns with no entry at their position are hidden and placed in order.
                    // Example: 5 columns and 3 entries hide the columns at index 3 and 4 and give
                    // them DisplayIndex 3 and 4.
                    if (list.Count <= i)
                    {
                        Columns[i].DisplayIndex = i;
                        Columns[i].Visible = false;
                        continue;
                    }

                    // The entry at list position i is applied to whichever column carries its
                    // field name, not necessarily to column i.
                    ColumnDisplayInfo newInfo = list[i];
                    // An entry whose field names no column changes nothing. Matching stops at the
                    // first column with that name.
                    for (int j = 0; j < Columns.Count; j++)
                    {
                        DataGridViewColumn col = Columns[j];
                        if (newInfo.field == col.Name)
                        {
                            // Only the exact string "1" shows the column; any other value, empty
                            // included, hides it.
                            if (newInfo.display == "1")
                            {
                                col.Visible = true;
                            }
                            else
                            {
                                col.Visible = false;
                            }

                            // Values other than "1", "2" or "3" leave the alignment as it was.
                            // Most style methods later read this alignment to choose left, centred
                            // or right cell and header styles, so this setting survives restyling.
                            if (newInfo.duiqi == "1")//左对齐
                            {
                                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            }
                            else if (newInfo.duiqi == "3")//右对齐
                            {
                                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                            else if (newInfo.duiqi == "2")//居中
                            {
                                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }

                            int colWidth = 0;
                            // When the width text does not parse, TryParse sets colWidth to 0, and
                            // that 0 is still assigned to the column.
                            Int32.TryParse(newInfo.GetColumnWidth(), out colWidth);
                            col.Width = colWidth;
                            // Header text comes from headerTitleDic, which the init* methods fill.
                            // With no entry for the column's name, the header text from column
                            // creation is kept.
                            if (headerTitleDic.ContainsKey(col.Name))
                            {
                                col.HeaderText = headerTitleDic[col.Name];
                                // changeCodeName receives the column after its header text has
                                // been replaced, the same order InitColumns uses.
                                GlobalFunctions.changeCodeName(col);
                            }

                            int currentIdx = col.DisplayIndex;
                            // Target display position taken from shunxu. When the column is
                            // already there, matching for this entry ends at once.
                            int configIdx = GlobalFunctions.PaseInt(newInfo.shunxu);
                            if (currentIdx == configIdx)
                                break;

                            // Looks for the column currently shown at the target position and
                            // trades places with it. The two DisplayIndex assignments are ordered
                            // by direction: moving a column from 2 to 0 first gives the column at
                            // 0 index 2 and then the moved column 0, while moving from 0 to 2
                            // assigns the moved column first.
                            bool isSwitch = false;
                            for (int k = 0; k < Columns.Count; k++)
                            {
                                if (Columns[k].DisplayIndex == configIdx)
                                {
                                    if (currentIdx > configIdx)
                                    {
                                        Columns[k].DisplayIndex = currentIdx;
                                        col.DisplayIndex = configIdx;
                                    }
                                    else
                                    {
                                        col.DisplayIndex = configIdx;
                                        Columns[k].DisplayIndex = currentIdx;
                                    }
                                    isSwitch = true;
                                    break;
                                }
                            }
                            // No column holds the target position. The index is applied only when
                            // it is smaller than the column count, so a shunxu past the end leaves
                            // the order unchanged.
                            if (!isSwitch)
                            {
                                if (Columns.Count > configIdx)
                                {
                                    col.DisplayIndex = configIdx;
                                }
                            }
                            break;
                        }
                    }

                }
                // Runs after all widths and visibility changes, so the custom horizontal bar picks
                // up the new total width.
                ReSetHScrollBar();
            }
            catch (Exception ex)
            {
                // An exception stops the remaining columns. Changes already made stay applied, and
                // the horizontal bar is not resynced.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化DataGridView的列
        /// </summary>
        public void initColumnsFiveMarket()
        {
            // Appends three field/header pairs for a short quote list. Each pair goes to both
            // lists and to headerTitleDic keyed by field. Dictionary.Add throws on a key already
            // present, so calling this twice, or after another init method that added "name",
            // stops at the first duplicate. The catch logs it and leaves each list one entry
            // longer than the dictionary.
            try
            {
                DataGridView_Columns_HeaderText_List.Add("名称");
                DataGridView_Columns_DataSourceName_List.Add("name");
                // Key and value are read back as the last item of each list, which ties this line
                // to the two Add calls just above; those calls must stay first and in step.
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("报价");
                DataGridView_Columns_DataSourceName_List.Add("price");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("数量");
                DataGridView_Columns_DataSourceName_List.Add("quantity");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 初始化DataGridView的列
        /// </summary>
        public void initColumnsStockHK()
        {
            // Registers 26 field/header pairs for a quote list, in display order.
            // initColumnsFuture registers the same 26 fields, so only one of the two can run on a
            // grid before duplicate keys make Dictionary.Add throw.
            try
            {
                // jiaoyisuo_name is the exchange field for quote lists. The order, pending-order
                // and position lists use jiaoyisuo_code, so a configuration file has to name the
                // field of the list it drives.
                DataGridView_Columns_HeaderText_List.Add("交易所");
                DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_name");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // currencyName here; the order and account lists use currencyNo for the currency
                // column.
                DataGridView_Columns_HeaderText_List.Add("货币");
                DataGridView_Columns_DataSourceName_List.Add("currencyName");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("合约");
                DataGridView_Columns_DataSourceName_List.Add("code");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("名称");
                DataGridView_Columns_DataSourceName_List.Add("name");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);


                // total is the turnover amount, separate from totalNumber further down. Both names
                // are keys in headerTitleDic.
                DataGridView_Columns_HeaderText_List.Add("成交额");
                DataGridView_Columns_DataSourceName_List.Add("total");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("最新价");
                DataGridView_Columns_DataSourceName_List.Add("currPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("买价");
                DataGridView_Columns_DataSourceName_List.Add("buyPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("买量");
                DataGridView_Columns_DataSourceName_List.Add("buyNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("卖价");
                DataGridView_Columns_DataSourceName_List.Add("salePrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("卖量");
                DataGridView_Columns_DataSourceName_List.Add("saleNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("涨跌");
                DataGridView_Columns_DataSourceName_List.Add("upDown");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);


                // holdNumber is registered here; oldNumber further down is a separate key with its
                // own header.
                DataGridView_Columns_HeaderText_List.Add("持仓量");
                DataGridView_Columns_DataSourceName_List.Add("holdNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("成交量");
                DataGridView_Columns_DataSourceName_List.Add("totalNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("均价");
                DataGridView_Columns_DataSourceName_List.Add("advPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("开盘价");
                DataGridView_Columns_DataSourceName_List.Add("open");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("前收盘");
                DataGridView_Columns_DataSourceName_List.Add("oldClose");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // In quote lists, tradePrice carries the settlement price header. The order lists
                // register the same field name under the order price header, so the text a column
                // gets depends on which init method filled headerTitleDic.
                DataGridView_Columns_HeaderText_List.Add("结算价");
                DataGridView_Columns_DataSourceName_List.Add("tradePrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("前结算");
                DataGridView_Columns_DataSourceName_List.Add("oldTradePrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("跌停价");
                DataGridView_Columns_DataSourceName_List.Add("minReducePrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("涨停价");
                DataGridView_Columns_DataSourceName_List.Add("maxAddPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("现手");
                DataGridView_Columns_DataSourceName_List.Add("currNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("前持仓");
                DataGridView_Columns_DataSourceName_List.Add("oldNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("最低价");
                DataGridView_Columns_DataSourceName_List.Add("low");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("最高价");
                DataGridView_Columns_DataSourceName_List.Add("high");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("收盘价");
                DataGridView_Columns_DataSourceName_List.Add("close");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Last pair. The header text includes a percent sign, while the field
                // upDownPercent is what configuration files must name.
                DataGridView_Columns_HeaderText_List.Add("涨幅%");
                DataGridView_Columns_DataSourceName_List.Add("upDownPercent");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 初始化DataGridView的列
        /// </summary>
        public void initColumnsFuture()
        {
            // Registers the same 26 fields and headers as initColumnsStockHK, in the same order.
            // The two differ only in name, and running both on one grid fails at the first key.
            try
            {
                // The exchange field is jiaoyisuo_name here too, matching the stock quote list.
                DataGridView_Columns_HeaderText_List.Add("交易所");
                DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_name");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("货币");
                DataGridView_Columns_DataSourceName_List.Add("currencyName");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("合约");
                DataGridView_Columns_DataSourceName_List.Add("code");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("名称");
                DataGridView_Columns_DataSourceName_List.Add("name");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);


                // Everything from total onward repeats the stock quote list, so a change to one
                // list's headers has to be copied to the other by hand.
                DataGridView_Columns_HeaderText_List.Add("成交额");
                DataGridView_Columns_DataSourceName_List.Add("total");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("最新价");
                DataGridView_Columns_DataSourceName_List.Add("currPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("买价");
                DataGridView_Columns_DataSourceName_List.Add("buyPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("买量");
                DataGridView_Columns_DataSourceName_List.Add("buyNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("卖价");
                DataGridView_Columns_DataSourceName_List.Add("salePrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("卖量");
                DataGridView_Columns_DataSourceName_List.Add("saleNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("涨跌");
                DataGridView_Columns_DataSourceName_List.Add("upDown");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);


                DataGridView_Columns_HeaderText_List.Add("持仓量");
                DataGridView_Columns_DataSourceName_List.Add("holdNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("成交量");
                DataGridView_Columns_DataSourceName_List.Add("totalNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("均价");
                DataGridView_Columns_DataSourceName_List.Add("advPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("开盘价");
                DataGridView_Columns_DataSourceName_List.Add("open");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("前收盘");
                DataGridView_Columns_DataSourceName_List.Add("oldClose");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Same settlement-price mapping for tradePrice as in the stock quote list.
                DataGridView_Columns_HeaderText_List.Add("结算价");
                DataGridView_Columns_DataSourceName_List.Add("tradePrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("前结算");
                DataGridView_Columns_DataSourceName_List.Add("oldTradePrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("跌停价");
                DataGridView_Columns_DataSourceName_List.Add("minReducePrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("涨停价");
                DataGridView_Columns_DataSourceName_List.Add("maxAddPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("现手");
                DataGridView_Columns_DataSourceName_List.Add("currNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("前持仓");
                DataGridView_Columns_DataSourceName_List.Add("oldNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("最低价");
                DataGridView_Columns_DataSourceName_List.Add("low");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("最高价");
                DataGridView_Columns_DataSourceName_List.Add("high");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("收盘价");
                DataGridView_Columns_DataSourceName_List.Add("close");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("涨幅%");
                DataGridView_Columns_DataSourceName_List.Add("upDownPercent");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>初始化DataGridView订单初化</summary>
        public void initColumnsFutureOrder()
        {
            // Registers 25 field/header pairs for an order list. The trailing comments on several
            // fields give a type and length and are not used by the code.
            try
            {
                // currencyNo is the currency field for orders, unlike the currencyName used by the
                // quote lists.
                DataGridView_Columns_HeaderText_List.Add("货币");
                DataGridView_Columns_DataSourceName_List.Add("currencyNo");// 币种号
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("合约");
                DataGridView_Columns_DataSourceName_List.Add("code");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("合约名称");
                DataGridView_Columns_DataSourceName_List.Add("name");// 合约名称		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("定单编号");
                DataGridView_Columns_DataSourceName_List.Add("orderNo");// 定单编号		string	8
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("资金账号");
                DataGridView_Columns_DataSourceName_List.Add("accountNo");// 资金账号		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // status has no trailing type comment, but it is registered like the others.
                DataGridView_Columns_HeaderText_List.Add("委托状态");
                DataGridView_Columns_DataSourceName_List.Add("status");

                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("买卖");
                DataGridView_Columns_DataSourceName_List.Add("buySale");// 买卖		string	4
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Here tradePrice gets the order price header rather than the settlement price
                // header used in quote lists.
                DataGridView_Columns_HeaderText_List.Add("委托价");
                DataGridView_Columns_DataSourceName_List.Add("tradePrice");// 委托价		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托量");
                DataGridView_Columns_DataSourceName_List.Add("tradeNumber");// 委托量		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // okNumber and okAdvPrice are the filled quantity and filled average price. The
                // position lists reuse these two field names with different headers.
                DataGridView_Columns_HeaderText_List.Add("成交量");
                DataGridView_Columns_DataSourceName_List.Add("okNumber");// 成交量		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("成交均价");
                DataGridView_Columns_DataSourceName_List.Add("okAdvPrice");// 成交均价		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托时间");
                DataGridView_Columns_DataSourceName_List.Add("time");// 委托时间		string	8
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("定单类型");
                DataGridView_Columns_DataSourceName_List.Add("orderType");// 定单类型
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // tradeType sits next to orderType; both are separate keys and both need their own
                // configuration entry.
                DataGridView_Columns_HeaderText_List.Add("下单类型");
                DataGridView_Columns_DataSourceName_List.Add("tradeType");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);


                DataGridView_Columns_HeaderText_List.Add("触发价格");
                DataGridView_Columns_DataSourceName_List.Add("triggerPrice");// 触发价格		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("有效日期");
                DataGridView_Columns_DataSourceName_List.Add("validDate");// 有效日期		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托日期");
                DataGridView_Columns_DataSourceName_List.Add("date");// 委托日期		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("下单人");
                DataGridView_Columns_DataSourceName_List.Add("xiadanUser");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("撤单人");
                DataGridView_Columns_DataSourceName_List.Add("chedanUser");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("撤单时间");
                DataGridView_Columns_DataSourceName_List.Add("chedanTime");// 撤单时间		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("反馈信息");
                DataGridView_Columns_DataSourceName_List.Add("responseInfo");// 反馈信息		string	200
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Orders identify the exchange by jiaoyisuo_code, not jiaoyisuo_name.
                DataGridView_Columns_HeaderText_List.Add("交易所");
                DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_code");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("本地号");
                DataGridView_Columns_DataSourceName_List.Add("localNo");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("系统号");
                DataGridView_Columns_DataSourceName_List.Add("systemNo");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Final pair; shouxufei is the field a configuration file must use for the fee
                // column.
                DataGridView_Columns_HeaderText_List.Add("成交手续费");
                DataGridView_Columns_DataSourceName_List.Add("shouxufei");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// 初始化DataGridView港股订单初化
        /// </summary>
        public void initColumnsStockHKOrder()
        {
            // Registers the same 25 fields and headers as initColumnsFutureOrder, in the same
            // order, for stock orders.
            try
            {
                // Same currency field, currencyNo, as the futures order list.
                DataGridView_Columns_HeaderText_List.Add("货币");
                DataGridView_Columns_DataSourceName_List.Add("currencyNo");// 币种号

                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("合约");
                DataGridView_Columns_DataSourceName_List.Add("code");

                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("合约名称");
                DataGridView_Columns_DataSourceName_List.Add("name");// 合约名称		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("定单编号");
                DataGridView_Columns_DataSourceName_List.Add("orderNo");// 定单编号		string	8
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("资金账号");
                DataGridView_Columns_DataSourceName_List.Add("accountNo");// 资金账号		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // The blank line after this Add does not separate anything; the dictionary entry
                // still follows its pair directly.
                DataGridView_Columns_HeaderText_List.Add("委托状态");
                DataGridView_Columns_DataSourceName_List.Add("status");

                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("买卖");
                DataGridView_Columns_DataSourceName_List.Add("buySale");// 买卖		string	4
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托价");
                DataGridView_Columns_DataSourceName_List.Add("tradePrice");// 委托价		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托量");
                DataGridView_Columns_DataSourceName_List.Add("tradeNumber");// 委托量		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("成交量");
                DataGridView_Columns_DataSourceName_List.Add("okNumber");// 成交量		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("成交均价");
                DataGridView_Columns_DataSourceName_List.Add("okAdvPrice");// 成交均价		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托时间");
                DataGridView_Columns_DataSourceName_List.Add("time");// 委托时间		string	8
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("定单类型");
                DataGridView_Columns_DataSourceName_List.Add("orderType");// 定单类型
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // tradeType follows orderType exactly as in the futures order list.
                DataGridView_Columns_HeaderText_List.Add("下单类型");
                DataGridView_Columns_DataSourceName_List.Add("tradeType");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("触发价格");
                DataGridView_Columns_DataSourceName_List.Add("triggerPrice");// 触发价格		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("有效日期");
                DataGridView_Columns_DataSourceName_List.Add("validDate");// 有效日期		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托日期");
                DataGridView_Columns_DataSourceName_List.Add("date");// 委托日期		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("下单人");
                DataGridView_Columns_DataSourceName_List.Add("xiadanUser");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("撤单人");
                DataGridView_Columns_DataSourceName_List.Add("chedanUser");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("撤单时间");
                DataGridView_Columns_DataSourceName_List.Add("chedanTime");// 撤单时间		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("反馈信息");
                DataGridView_Columns_DataSourceName_List.Add("responseInfo");// 反馈信息		string	200
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Exchange again keyed as jiaoyisuo_code.
                DataGridView_Columns_HeaderText_List.Add("交易所");
                DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_code");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("本地号");
                DataGridView_Columns_DataSourceName_List.Add("localNo");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("系统号");
                DataGridView_Columns_DataSourceName_List.Add("systemNo");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Last pair, identical to the futures order list.
                DataGridView_Columns_HeaderText_List.Add("成交手续费");
                DataGridView_Columns_DataSourceName_List.Add("shouxufei");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 初始化DataGridView订单初化
        /// </summary>
        public void initColumnsFuturesGuaDan()
        {
            // Registers 26 pairs for a pending-order list: the 25 order fields plus restNumber,
            // the remaining quantity, placed right after tradeNumber.
            try
            {
                // Starts with the same currency, code and name fields as the order lists.
                DataGridView_Columns_HeaderText_List.Add("货币");
                DataGridView_Columns_DataSourceName_List.Add("currencyNo");// 币种号
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("合约");
                DataGridView_Columns_DataSourceName_List.Add("code");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("合约名称");
                DataGridView_Columns_DataSourceName_List.Add("name");// 合约名称		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("定单编号");
                DataGridView_Columns_DataSourceName_List.Add("orderNo");// 定单编号		string	8
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("资金账号");
                DataGridView_Columns_DataSourceName_List.Add("accountNo");// 资金账号		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托状态");
                DataGridView_Columns_DataSourceName_List.Add("status");

                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("买卖");
                DataGridView_Columns_DataSourceName_List.Add("buySale");// 买卖		string	4
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托价");
                DataGridView_Columns_DataSourceName_List.Add("tradePrice");// 委托价		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托量");
                DataGridView_Columns_DataSourceName_List.Add("tradeNumber");// 委托量		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // restNumber is the only field that the pending-order lists add to the order
                // lists.
                DataGridView_Columns_HeaderText_List.Add("剩余数量");
                DataGridView_Columns_DataSourceName_List.Add("restNumber");// 剩余数量
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // From here on the list matches the order lists field for field.
                DataGridView_Columns_HeaderText_List.Add("成交量");
                DataGridView_Columns_DataSourceName_List.Add("okNumber");// 成交量		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("成交均价");
                DataGridView_Columns_DataSourceName_List.Add("okAdvPrice");// 成交均价		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托时间");
                DataGridView_Columns_DataSourceName_List.Add("time");// 委托时间		string	8
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("定单类型");
                DataGridView_Columns_DataSourceName_List.Add("orderType");// 定单类型
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("下单类型");
                DataGridView_Columns_DataSourceName_List.Add("tradeType");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("触发价格");
                DataGridView_Columns_DataSourceName_List.Add("triggerPrice");// 触发价格		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("有效日期");
                DataGridView_Columns_DataSourceName_List.Add("validDate");// 有效日期		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托日期");
                DataGridView_Columns_DataSourceName_List.Add("date");// 委托日期		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("下单人");
                DataGridView_Columns_DataSourceName_List.Add("xiadanUser");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("撤单人");
                DataGridView_Columns_DataSourceName_List.Add("chedanUser");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("撤单时间");
                DataGridView_Columns_DataSourceName_List.Add("chedanTime");// 撤单时间		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("反馈信息");
                DataGridView_Columns_DataSourceName_List.Add("responseInfo");// 反馈信息		string	200
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("交易所");
                DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_code");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("本地号");
                DataGridView_Columns_DataSourceName_List.Add("localNo");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("系统号");
                DataGridView_Columns_DataSourceName_List.Add("systemNo");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Final pair, same as in the order lists.
                DataGridView_Columns_HeaderText_List.Add("成交手续费");
                DataGridView_Columns_DataSourceName_List.Add("shouxufei");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// 初始化DataGridView港股挂单初化
        /// </summary>
        public void initColumnsStockHKGuaDan()
        {
            // Registers the same 26 fields and headers as initColumnsFuturesGuaDan, restNumber
            // included, for stock pending orders.
            try
            {
                // Same currency field as the other order lists.
                DataGridView_Columns_HeaderText_List.Add("货币");
                DataGridView_Columns_DataSourceName_List.Add("currencyNo");// 币种号
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("合约");
                DataGridView_Columns_DataSourceName_List.Add("code");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("合约名称");
                DataGridView_Columns_DataSourceName_List.Add("name");// 合约名称		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("定单编号");
                DataGridView_Columns_DataSourceName_List.Add("orderNo");// 定单编号		string	8
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("资金账号");
                DataGridView_Columns_DataSourceName_List.Add("accountNo");// 资金账号		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托状态");
                DataGridView_Columns_DataSourceName_List.Add("status");

                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("买卖");
                DataGridView_Columns_DataSourceName_List.Add("buySale");// 买卖		string	4
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托价");
                DataGridView_Columns_DataSourceName_List.Add("tradePrice");// 委托价		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托量");
                DataGridView_Columns_DataSourceName_List.Add("tradeNumber");// 委托量		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Remaining quantity column, placed at the same position as in the futures
                // pending-order list.
                DataGridView_Columns_HeaderText_List.Add("剩余数量");
                DataGridView_Columns_DataSourceName_List.Add("restNumber");// 剩余数量
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("成交量");
                DataGridView_Columns_DataSourceName_List.Add("okNumber");// 成交量		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("成交均价");
                DataGridView_Columns_DataSourceName_List.Add("okAdvPrice");// 成交均价		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托时间");
                DataGridView_Columns_DataSourceName_List.Add("time");// 委托时间		string	8
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("定单类型");
                DataGridView_Columns_DataSourceName_List.Add("orderType");// 定单类型
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("下单类型");
                DataGridView_Columns_DataSourceName_List.Add("tradeType");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("触发价格");
                DataGridView_Columns_DataSourceName_List.Add("triggerPrice");// 触发价格		decimal	16,6
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("有效日期");
                DataGridView_Columns_DataSourceName_List.Add("validDate");// 有效日期		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("委托日期");
                DataGridView_Columns_DataSourceName_List.Add("date");// 委托日期		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("下单人");
                DataGridView_Columns_DataSourceName_List.Add("xiadanUser");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("撤单人");
                DataGridView_Columns_DataSourceName_List.Add("chedanUser");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("撤单时间");
                DataGridView_Columns_DataSourceName_List.Add("chedanTime");// 撤单时间		string	20
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("反馈信息");
                DataGridView_Columns_DataSourceName_List.Add("responseInfo");// 反馈信息		string	200
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("交易所");
                DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_code");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("本地号");
                DataGridView_Columns_DataSourceName_List.Add("localNo");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("系统号");
                DataGridView_Columns_DataSourceName_List.Add("systemNo");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Final pair.
                DataGridView_Columns_HeaderText_List.Add("成交手续费");
                DataGridView_Columns_DataSourceName_List.Add("shouxufei");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 初始化DataGridView持仓初化
        /// </summary>
        public void initColumnsFutureHold()
        {
            // Registers 16 field/header pairs for a position list, starting with code rather than
            // currency.
            try
            {

                // The position list has no currency column; it starts at the contract code.
                DataGridView_Columns_HeaderText_List.Add("合约");
                DataGridView_Columns_DataSourceName_List.Add("code");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("合约名称");
                DataGridView_Columns_DataSourceName_List.Add("name");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);


                DataGridView_Columns_HeaderText_List.Add("买卖");
                DataGridView_Columns_DataSourceName_List.Add("buySale");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // okAdvPrice and okNumber are reused from the order lists but get the average
                // holding price and quantity headers. Because headerTitleDic is keyed by field,
                // the header a column shows depends on which init method ran.
                DataGridView_Columns_HeaderText_List.Add("持仓均价");
                DataGridView_Columns_DataSourceName_List.Add("okAdvPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("数量");
                DataGridView_Columns_DataSourceName_List.Add("okNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("开仓均价");
                DataGridView_Columns_DataSourceName_List.Add("openPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // preFuYing here is the floating profit; the stock account list reuses the same
                // field under a different header.
                DataGridView_Columns_HeaderText_List.Add("浮动盈利");
                DataGridView_Columns_DataSourceName_List.Add("preFuYing");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("盯市盈亏");
                DataGridView_Columns_DataSourceName_List.Add("todayFuYing");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Delivery date of the held contract.
                DataGridView_Columns_HeaderText_List.Add("交割日期");
                DataGridView_Columns_DataSourceName_List.Add("deliveryDate");// 交割日期
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("持仓类型");
                DataGridView_Columns_DataSourceName_List.Add("chicangType");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);


                DataGridView_Columns_HeaderText_List.Add("合约类型");
                DataGridView_Columns_DataSourceName_List.Add("codeType");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("交易所");
                DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_code");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("资金账号");
                DataGridView_Columns_DataSourceName_List.Add("accountNo");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // currPrice is shared with the quote lists under a different header.
                DataGridView_Columns_HeaderText_List.Add("现价");
                DataGridView_Columns_DataSourceName_List.Add("currPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("期权价值");
                DataGridView_Columns_DataSourceName_List.Add("optionValue");// 期权价值
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Last of the 16 pairs; option profit follows option value.
                DataGridView_Columns_HeaderText_List.Add("期权净盈亏");
                DataGridView_Columns_DataSourceName_List.Add("optionProfit");// 期权净盈亏
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 初始化DataGridView港股持仓初化
        /// </summary>
        public void initColumnsStockHKHold()
        {
            // Registers the same 16 fields and headers as initColumnsFutureHold, in the same
            // order, for stock positions.
            try
            {

                // Starts at the contract code, like the futures position list.
                DataGridView_Columns_HeaderText_List.Add("合约");
                DataGridView_Columns_DataSourceName_List.Add("code");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("合约名称");
                DataGridView_Columns_DataSourceName_List.Add("name");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);


                DataGridView_Columns_HeaderText_List.Add("买卖");
                DataGridView_Columns_DataSourceName_List.Add("buySale");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("持仓均价");
                DataGridView_Columns_DataSourceName_List.Add("okAdvPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("数量");
                DataGridView_Columns_DataSourceName_List.Add("okNumber");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("开仓均价");
                DataGridView_Columns_DataSourceName_List.Add("openPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("浮动盈利");
                DataGridView_Columns_DataSourceName_List.Add("preFuYing");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("盯市盈亏");
                DataGridView_Columns_DataSourceName_List.Add("todayFuYing");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("交割日期");
                DataGridView_Columns_DataSourceName_List.Add("deliveryDate");// 交割日期
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);


                // Position type and contract type keep the futures keys chicangType and codeType.
                DataGridView_Columns_HeaderText_List.Add("持仓类型");
                DataGridView_Columns_DataSourceName_List.Add("chicangType");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);


                DataGridView_Columns_HeaderText_List.Add("合约类型");
                DataGridView_Columns_DataSourceName_List.Add("codeType");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("交易所");
                DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_code");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("资金账号");
                DataGridView_Columns_DataSourceName_List.Add("accountNo");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("现价");
                DataGridView_Columns_DataSourceName_List.Add("currPrice");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("期权价值");
                DataGridView_Columns_DataSourceName_List.Add("optionValue");// 期权价值
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Last pair, identical to the futures list.
                DataGridView_Columns_HeaderText_List.Add("期权净盈亏");
                DataGridView_Columns_DataSourceName_List.Add("optionProfit");// 期权净盈亏
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }


        /// <summary>
        /// 初始化DataGridView账户状态
        /// </summary>
        public void initColumnsFuturesAccount(string strFilePath)
        {
            // Builds the header lists from a configuration file instead of fixed strings. Entries
            // are appended in shunxu order, with header text in the current interface language.
            try
            {
                ColumnDisplayInfo newInfo = new ColumnDisplayInfo();

                // An unreadable file is handled inside LoadColumnDisplayData; this method only
                // iterates what it returns.
                List<ColumnDisplayInfo> list = GlobalFunctions.LoadColumnDisplayData(strFilePath);

                // For each position i from 0 to n-1, scans every entry for shunxu equal to i.
                // Example: entries with shunxu "2", "0", "1" are appended in the order of their
                // shunxu values. An entry whose shunxu is n or more, or negative, is never
                // appended.
                for (int i = 0; i < list.Count; i++)
                {
                    for (int k = 0; k < list.Count; k++)
                    {
                        // int.Parse throws on a shunxu that is not an integer. The catch logs it,
                        // and the entries appended so far stay in the lists.
                        if (i == int.Parse(list[k].shunxu))
                        {
                            // Chooses the header by language code. Any code other than the three
                            // listed falls back to the simplified Chinese name.
                            if (GlobalValues.currentLanguage == "zh-CN")
                            {
                                DataGridView_Columns_HeaderText_List.Add(list[k].name_zh_CN);
                            }
                            else if (GlobalValues.currentLanguage == "zh-TW")
                            {
                                DataGridView_Columns_HeaderText_List.Add(list[k].name_zh_TW);
                            }
                            else if (GlobalValues.currentLanguage == "en-US")
                            {
                                DataGridView_Columns_HeaderText_List.Add(list[k].name_en_US);
                            }
                            else
                            {
                                DataGridView_Columns_HeaderText_List.Add(list[k].name_zh_CN);
                            }

                            // Two entries with the same field make Dictionary.Add throw here,
                            // ending the load as above.
                            DataGridView_Columns_DataSourceName_List.Add(list[k].field);
                            headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);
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
        /// 初始化DataGridView港股账户状态
        /// </summary>
        public void initColumnsStockHKAccount()
        {
            // Registers 25 fixed field/header pairs for a stock account list. The futures account
            // list is instead read from a file by initColumnsFuturesAccount.
            try
            {


                // accountNo comes first here, while the position lists place it near the end.
                DataGridView_Columns_HeaderText_List.Add("资金帐号");
                DataGridView_Columns_DataSourceName_List.Add("accountNo");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("货币");
                DataGridView_Columns_DataSourceName_List.Add("currencyNo");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("今权益");
                DataGridView_Columns_DataSourceName_List.Add("todayTotal");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("今可用");
                DataGridView_Columns_DataSourceName_List.Add("todayCanUse");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("保证金");
                DataGridView_Columns_DataSourceName_List.Add("promiseMoney");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // preFuYing appears here with a different header from the one in the position
                // lists.
                DataGridView_Columns_HeaderText_List.Add("今日浮盈");
                DataGridView_Columns_DataSourceName_List.Add("preFuYing");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("入金");
                DataGridView_Columns_DataSourceName_List.Add("inMoney");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("出金");
                DataGridView_Columns_DataSourceName_List.Add("outMoney");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("今日平盈");
                DataGridView_Columns_DataSourceName_List.Add("prePingYing");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // riskRate and the margin fields follow; each one is a separate configuration key.
                DataGridView_Columns_HeaderText_List.Add("风险率");
                DataGridView_Columns_DataSourceName_List.Add("riskRate");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("维持保证金");
                DataGridView_Columns_DataSourceName_List.Add("keepDeposit");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("昨可用");
                DataGridView_Columns_DataSourceName_List.Add("oldCanUse");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("昨权益");
                DataGridView_Columns_DataSourceName_List.Add("oldTotal");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("昨结存");
                DataGridView_Columns_DataSourceName_List.Add("oldAccount");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("今结存");
                DataGridView_Columns_DataSourceName_List.Add("todayAccount");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("冻结资金");
                DataGridView_Columns_DataSourceName_List.Add("freezenMoney");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("手续费");
                DataGridView_Columns_DataSourceName_List.Add("operationMoney");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("盈利率");
                DataGridView_Columns_DataSourceName_List.Add("profitRate");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("盯市盈亏");
                DataGridView_Columns_DataSourceName_List.Add("todayTotalProfit");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("未到期平盈");
                DataGridView_Columns_DataSourceName_List.Add("unexpiredProfit");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("未结平盈");
                DataGridView_Columns_DataSourceName_List.Add("unaccountProfit");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // The option-related fields that close the list are shared with the position
                // lists.
                DataGridView_Columns_HeaderText_List.Add("权利金");
                DataGridView_Columns_DataSourceName_List.Add("royalty");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("期权价值");
                DataGridView_Columns_DataSourceName_List.Add("optionValue");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                DataGridView_Columns_HeaderText_List.Add("期权净盈亏");
                DataGridView_Columns_DataSourceName_List.Add("optionProfit");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);

                // Last pair, the client balance.
                DataGridView_Columns_HeaderText_List.Add("客户权益");
                DataGridView_Columns_DataSourceName_List.Add("userBalance");
                headerTitleDic.Add(DataGridView_Columns_DataSourceName_List[DataGridView_Columns_DataSourceName_List.Count - 1], DataGridView_Columns_HeaderText_List[DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        #endregion

        #region DataGridView Columns

        /// <summary>
        ///初试化列(并添加预留文字)
        /// </summary>
        public void InitColumns(List<String> dataName, List<String> capName, List<int> visList)
        {
            // Creates one text column per entry of dataName, bound by DataPropertyName. capName
            // and visList are read at the same index and must be at least as long as dataName, or
            // the indexer throws and the columns added so far stay. Column Name is left unset, so
            // DataGridView_ColumnDisplay and SaveColumnsHeadInfo, which match on Name, do not see
            // these columns.
            try
            {
                for (int i = 0; i < dataName.Count(); i++)
                {
                    DataGridViewTextBoxColumn loginCol = new DataGridViewTextBoxColumn();

                    loginCol.DataPropertyName = dataName[i];
                    loginCol.HeaderText = capName[i];
                    // Only a value of exactly 1 keeps the column visible; 0, 2 or any other value
                    // hides it.
                    if (visList[i] != 1)
                    {
                        loginCol.Visible = false;
                    }

                    this.Columns.Add(loginCol);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初试化列(并添加预留文字)
        /// </summary>
        public void InitColumns(List<String> dataName, List<String> capName)
        {
            // Same as the overload above without visibility: every column is added visible.
            // capName must be at least as long as dataName, and Name is left unset here too.
            try
            {
                for (int i = 0; i < dataName.Count(); i++)
                {
                    DataGridViewTextBoxColumn loginCol = new DataGridViewTextBoxColumn();

                    loginCol.DataPropertyName = dataName[i];
                    loginCol.HeaderText = capName[i];

                    this.Columns.Add(loginCol);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the grid's columns from a configuration file and remembers the path for
        /// SaveColumnsHeadInfo. Each entry becomes a text column whose Name and DataPropertyName
        /// both equal its field, which is what DataGridView_ColumnDisplay and SaveColumnsHeadInfo
        /// match on. Columns are created in file order and then reordered, shown and sized by
        /// DataGridView_ColumnDisplay.
        /// </summary>
        public virtual void InitColumns(string strFilePath, bool allowUserToSortCol = false)
        {
            // GlobalValues.isInitColumns is raised for the whole build and lowered after
            // DataGridView_ColumnDisplay. If anything in between throws, the catch logs the
            // exception and the flag stays raised.
            GlobalValues.isInitColumns = true;
            // The file is loaded outside the try block, so a failure while loading reaches the
            // caller instead of being logged here.
            List<ColumnDisplayInfo> list = GlobalFunctions.LoadColumnDisplayData(strFilePath);
            try
            {
                // Stored before any column is added, so a save still targets this file even if the
                // build stops partway.
                this.strFilePath = strFilePath;
                for (int i = 0; i < list.Count(); i++)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.DataPropertyName = list[i].field;
                    col.HeaderText = list[i].getName();
                    // Header text is centred here. The style methods later replace the header
                    // style according to each column's cell alignment.
                    col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    GlobalFunctions.changeCodeName(col);
                    col.Name = list[i].field;
                    // With the default false, columns cannot be sorted, and OnCellClick's
                    // header-click widening then does nothing for them.
                    if (allowUserToSortCol)
                    {
                        col.SortMode = DataGridViewColumnSortMode.Automatic;
                    }
                    else
                    {
                        col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    this.Columns.Add(col);
                }

                // Applies visibility, width, alignment, header text and order after all columns
                // exist, because reordering needs every target column to be present.
                DataGridView_ColumnDisplay(list);
                GlobalValues.isInitColumns = false;

                // If no entry is marked "1", hideALLColumns is raised for
                // DataGridView_HideALLColumnDisplay. No method in this class lowers it again.
                if (list.Find(p => p.display == "1") == null)
                {
                    hideALLColumns = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 在DataGridView_ColumnDisplay之前隐藏全部列hideALLColumns = false的情况下无需执行
        /// </summary>
        public void DataGridView_HideALLColumnDisplay()
        {
            // Acts only when hideALLColumns is true; otherwise it returns without touching any
            // column.
            if (hideALLColumns)
                if (Columns.Count > 0)
                {
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        Columns[i].Visible = false;
                    }
                }
        }

        /// <summary>
        /// 重新加载数据
        /// </summary>
        public void ResplaceColumns(string strFilePath)
        {
            // Reapplies a configuration file to the columns that already exist, matching them by
            // Name, without creating or removing any. strFilePath is not updated, so
            // SaveColumnsHeadInfo keeps writing to the file InitColumns recorded. The load runs
            // outside the try, so a loading failure reaches the caller.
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
        /// 加载canshuList
        /// </summary>
        public void InitSetHeadColumns(string strFilePath)
        {
            // Creates columns from a configuration file where the entry at position 1 becomes a
            // check box column and every other entry a text column. With fewer than two entries,
            // no check box column is made. Name and DataPropertyName are both the field so that
            // DataGridView_ColumnDisplay can match them. strFilePath is not stored.
            List<ColumnDisplayInfo> list = GlobalFunctions.LoadColumnDisplayData(strFilePath);
            try
            {
                for (int i = 0; i < list.Count(); i++)
                {
                    if (i == 1)
                    {
                        // Only list position 1 decides the column type, so reordering the file's
                        // lines changes which field gets the check box.
                        DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
                        col.DataPropertyName = list[1].field;
                        col.HeaderText = list[1].getName();
                        col.Name = list[1].field;
                        this.Columns.Add(col);
                    }
                    else
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        col.DataPropertyName = list[i].field;
                        col.HeaderText = list[i].getName();
                        col.Name = list[i].field;
                        this.Columns.Add(col);
                    }
                }

                // Order, widths and visibility are applied only after every column has been added.
                DataGridView_ColumnDisplay(list);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 自动加载资讯列头数据
        /// </summary>
        public void InitSetNewsColumns(string strFilePath)
        {
            // Creates columns from a configuration file where the entry at position 6 becomes a
            // link column and all others text columns. With seven entries or fewer, that is with
            // no position 6, every column is text. strFilePath is not stored.
            List<ColumnDisplayInfo> list = GlobalFunctions.LoadColumnDisplayData(strFilePath);
            try
            {
                for (int i = 0; i < list.Count(); i++)
                {
                    if (i == 6)
                    {
                        DataGridViewLinkColumn col = new DataGridViewLinkColumn();
                        col.DataPropertyName = list[6].field;
                        col.HeaderText = list[6].getName();
                        col.Name = list[6].field;
                        // Added before its colours are set: Mono's link column reaches its grid in those setters.
                        this.Columns.Add(col);
                        // These are the same three GlobalValues link colors that the style methods
                        // apply again to every link column.
                        col.LinkColor = GlobalValues.linkColor;
                        col.ActiveLinkColor = GlobalValues.activeColor;
                        col.VisitedLinkColor = GlobalValues.visitedColor;
                    }
                    else
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        col.DataPropertyName = list[i].field;
                        col.HeaderText = list[i].getName();
                        col.Name = list[i].field;
                        this.Columns.Add(col);
                    }
                }

                // Display settings are applied after creation, as in the other InitSet* methods.
                DataGridView_ColumnDisplay(list);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 自动加载策略定义为买卖特殊处理列头数据
        /// </summary>
        public void InitSetStrategyDefineColumns(string strFilePath)
        {
            // Creates columns from a configuration file where positions 2, 3 and 4 become
            // drop-down columns with two fixed items each, and the rest text columns. The type
            // depends only on the entry's position in the file.
            List<ColumnDisplayInfo> list = GlobalFunctions.LoadColumnDisplayData(strFilePath);
            try
            {
                for (int i = 0; i < list.Count(); i++)
                {
                    if (i == 2)
                    {
                        // A bound value that is not one of the column's items makes the grid raise
                        // DataError for that cell; the handler attached in the constructor only
                        // logs it.
                        DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();
                        col.Items.Add("买");
                        col.Items.Add("卖");
                        col.DataPropertyName = list[i].field;
                        col.HeaderText = list[i].getName();
                        col.Name = list[i].field;
                        this.Columns.Add(col);
                    }
                    else if (i == 3)
                    {
                        // Fixed pair of items for position 3; the bound field must hold exactly
                        // one of these two strings.
                        DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();
                        col.Items.Add("限价");
                        col.Items.Add("市价");
                        col.DataPropertyName = list[i].field;
                        col.HeaderText = list[i].getName();
                        col.Name = list[i].field;
                        this.Columns.Add(col);
                    }
                    else if (i == 4)
                    {
                        // Fixed pair of items for position 4, handled the same way as positions 2
                        // and 3.
                        DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();
                        col.Items.Add("主动");
                        col.Items.Add("被动");
                        col.DataPropertyName = list[i].field;
                        col.HeaderText = list[i].getName();
                        col.Name = list[i].field;
                        this.Columns.Add(col);
                    }
                    else
                    {
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        col.DataPropertyName = list[i].field;
                        col.HeaderText = list[i].getName();
                        col.Name = list[i].field;
                        this.Columns.Add(col);
                    }
                }
                // Display settings are applied after all drop-down and text columns exist.
                DataGridView_ColumnDisplay(list);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 样式设置
        /// <summary>
        /// 根据传递的信息设置样式样式
        /// </summary>
        public void setStyle(DrabetorGeInfo fenggeInfo, bool isChangeHeight = true)
        {
            // Applies the market-list theme and the fixed grid behaviour; a null fenggeInfo
            // returns before anything changes. Data and header colors come from GlobalValues, and
            // the selected-row border comes from fenggeInfo, falling back to white when its text
            // is empty. The steps run in order: theme colors, cell styles built from them,
            // per-column styles, heights, fonts, behaviour flags, then the parent delay flag and a
            // repaint.
            try
            {
                if (fenggeInfo == null)
                {
                    return;
                }
                ColorConverter cFC = new ColorConverter();

                // Both setters also restyle the custom scrollbars (see brush_back_data). The back
                // color is assigned second, so the arrows end up in the grid line color.
                brush_font_data = GlobalValues.MarketDataForeColor;
                brush_back_data = GlobalValues.MarketBackColor;

                brush_font_header = GlobalValues.MarketHeaderForeColor;
                brush_back_header = GlobalValues.MarketHeaderBackColor;

                upColor = fenggeInfo.hangQing_Data_Color_Up_C;
                upColor = GlobalValues.buyForeColor;

                downColor = fenggeInfo.hangQing_Data_Color_Down_C;
                downColor = GlobalValues.saleForeColor;

                changeColor = fenggeInfo.hangQing_Data_Color_Change_C;
                changeColor = GlobalValues.MarketDataForeColor;

                if (CommonFunction.isNull(fenggeInfo.hangQing_Data_Color_Same))
                {
                    sameColor = brush_font_data;
                }
                else
                {
                    sameColor = fenggeInfo.hangQing_Data_Color_Same_C;
                }

                sameColor = brush_font_data;

                // An empty border color text falls back to white; otherwise the parsed color from
                // fenggeInfo is used.
                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Border_Color))
                {
                    rowBorderColor = Color.White;
                }
                else
                {
                    rowBorderColor = fenggeInfo.hangQing_Selected_Border_Color_C;
                }

                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Back_Color))
                {
                    rowBackColor = Color.Blue;
                }
                else
                {
                    rowBackColor = GlobalValues.MarketDataSelectedBackColor;
                }
                rowBackColor = GlobalValues.MarketDataSelectedBackColor;
                // With NoSelColor, the selection background equals the normal background, so only
                // the selection text color marks the selected row.
                if (NoSelColor)
                {
                    rowBackColor = brush_back_data;
                }

                // Taken from the global row height, not from fenggeInfo; isChangeHeight decides
                // below whether it is applied.
                rowHeight = GlobalValues.MarketListRowHeight;

                ForeColor = brush_font_data;
                BackgroundColor = brush_back_data;

                rowFontColor = GlobalValues.MarketDataSelectedForeColor;

                // The three data styles and three header styles differ only in alignment. Each
                // column gets the pair that matches the alignment it already has, so alignments
                // set by DataGridView_ColumnDisplay from the file pick the right or centred pair.
                DataGridViewCellStyle dataStyle = new DataGridViewCellStyle();
                dataStyle.BackColor = brush_back_data;
                dataStyle.ForeColor = brush_font_data;
                dataStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataStyle.SelectionBackColor = rowBackColor;//行被选中后背景色
                dataStyle.SelectionForeColor = rowFontColor;//行被选中后前景色
                // DefaultCellStyle is the grid-wide fallback; RowsDefaultCellStyle below repeats
                // the same colors at row level.
                DefaultCellStyle = dataStyle;

                DataGridViewCellStyle dataStyle_Right = new DataGridViewCellStyle();
                dataStyle_Right.BackColor = brush_back_data;
                dataStyle_Right.ForeColor = brush_font_data;
                dataStyle_Right.SelectionBackColor = rowBackColor;//行被选中后背景色
                dataStyle_Right.SelectionForeColor = rowFontColor;//行被选中后前景色
                dataStyle_Right.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataGridViewCellStyle dataStyle_Cneter = new DataGridViewCellStyle();
                dataStyle_Cneter.BackColor = brush_back_data;
                dataStyle_Cneter.ForeColor = brush_font_data;
                dataStyle_Cneter.SelectionBackColor = rowBackColor;//行被选中后背景色
                dataStyle_Cneter.SelectionForeColor = rowFontColor;//行被选中后前景色
                dataStyle_Cneter.Alignment = DataGridViewContentAlignment.MiddleCenter;

                DataGridViewCellStyle RowsDefaultCellStyles = new DataGridViewCellStyle();
                RowsDefaultCellStyles.BackColor = brush_back_data;
                RowsDefaultCellStyles.ForeColor = brush_font_data;
                RowsDefaultCellStyles.SelectionBackColor = rowBackColor;//行被选中后背景色
                RowsDefaultCellStyles.SelectionForeColor = rowFontColor;//行被选中后前景色
                // Row-level defaults sit above column styles when the grid resolves a cell's
                // style, so these colors and selection colors win over the column styles set
                // below.
                RowsDefaultCellStyle = RowsDefaultCellStyles;

                DataGridViewCellStyle headStyle = new DataGridViewCellStyle();
                headStyle.BackColor = brush_back_header;
                headStyle.ForeColor = brush_font_header;
                headStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                DataGridViewCellStyle headStyle_Right = new DataGridViewCellStyle();
                headStyle_Right.BackColor = brush_back_header;
                headStyle_Right.ForeColor = brush_font_header;
                headStyle_Right.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataGridViewCellStyle headStyle_Cneter = new DataGridViewCellStyle();
                headStyle_Cneter.BackColor = brush_back_header;
                headStyle_Cneter.ForeColor = brush_font_header;
                headStyle_Cneter.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Header fallback for the whole grid; each column's header cell style below
                // overrides it.
                ColumnHeadersDefaultCellStyle = headStyle;
                // Any alignment other than MiddleRight or MiddleCenter, NotSet included, gets the
                // left pair.
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns.Count > i)
                    {
                        if (Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                        {
                            Columns[i].HeaderCell.Style = headStyle_Right;
                            Columns[i].DefaultCellStyle = dataStyle_Right;
                        }
                        else if (Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                        {
                            Columns[i].HeaderCell.Style = headStyle_Cneter;
                            Columns[i].DefaultCellStyle = dataStyle_Cneter;
                        }
                        else
                        {
                            Columns[i].HeaderCell.Style = headStyle;
                            Columns[i].DefaultCellStyle = dataStyle;
                        }

                        // Link colors are reapplied so link columns follow the same GlobalValues
                        // colors after a theme change.
                        if (Columns[i] is DataGridViewLinkColumn)
                        {
                            DataGridViewLinkColumn col = Columns[i] as DataGridViewLinkColumn;
                            col.LinkColor = GlobalValues.linkColor;
                            col.ActiveLinkColor = GlobalValues.activeColor;
                            col.VisitedLinkColor = GlobalValues.visitedColor;
                        }
                    }
                }
                // RowTemplate affects only rows created later, so existing rows are set one by
                // one, and the header row takes the same height.
                if (isChangeHeight)
                {
                    RowTemplate.Height = rowHeight;
                    if (this.RowCount > 0)
                    {
                        for (int i = 0; i < this.RowCount; i++)
                        {
                            this.Rows[i].Height = RowTemplate.Height;
                        }
                    }
                    ColumnHeadersHeight = rowHeight;
                }

                Font fn = fenggeInfo.hangQing_Font;
                // The grid font and the left data style font come from
                // ZDFontConfig.DefaultMarketFont; headers use its Font9 entry.
                this.Font = ZDFontConfig.DefaultMarketFont.Default;
                dataStyle.Font = Font;
                this.ColumnHeadersDefaultCellStyle.Font = ZDFontConfig.DefaultMarketFont.Font9;
                // A selected row may carry its own selection colors in its row style, which take
                // precedence over the grid's. Setting them to Color.Empty removes that override,
                // so the new selection colors show on the row.
                if (SelectedRows != null && SelectedRows.Count > 0)
                {
                    SelectedRows[0].DefaultCellStyle.SelectionForeColor = Color.Empty;
                    SelectedRows[0].DefaultCellStyle.SelectionBackColor = Color.Empty;
                    DefaultCellStyle.SelectionForeColor = rowFontColor;
                    DefaultCellStyle.SelectionBackColor = rowBackColor;
                }

                //设置DataGridView风格信息
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Full-row single selection, no row headers, and no user-added, deleted or resized
                // rows; every style method sets the same flags.
                MultiSelect = false;
                RowHeadersVisible = false;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;

                ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                // Columns come only from the init methods; a DataSource bound later does not add
                // columns for its properties.
                AutoGenerateColumns = false;
                // A fresh, empty alternating style clears any earlier alternate-row colors, so
                // every row uses RowsDefaultCellStyle.
                AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();

                // With grid lines off, the lines are still drawn, in the main background color.
                GridColor = IsShowGridLine ? GlobalValues.DataGridGridColor : GlobalValues.MainBackColor;
                ForeColor = GlobalValues.MainFontColor;
                // Header BackColor and ForeColor take effect only with visual styles off for
                // headers; otherwise the system theme draws them.
                EnableHeadersVisualStyles = false;

                AllowUserToResizeColumns = true;
                AllowUserToOrderColumns = true;
                ShowCellErrors = false;
                ShowCellToolTips = false;
                ShowEditingIcon = false;
                ShowRowErrors = false;
                BorderStyle = BorderStyle.None;
                // Marks a parent TabControlEx now instead of waiting for the next paint.
                ChkParentDelayRefresh();
                Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据传递的信息设置样式样式 交易模式visual studio 2010的主题.
        /// </summary>
        public void RefreshToTradeStyle(DrabetorGeInfo fenggeInfo, bool isChangeHeight = true)
        {
            // Same steps as setStyle with the trade palette from GlobalValues.SystemColorConfig; a
            // null fenggeInfo returns before anything changes. It differs in a few ways: custom
            // scrollbars are switched off for the Black skin, the selection colors are the trade
            // selection colors, header font is left as it was, and ChkParentDelayRefresh is not
            // called.
            try
            {
                if (fenggeInfo == null)
                {
                    return;
                }

                // The setter resyncs both bars at once, before the color setters below run.
                UseCustomerScrollBar = !(ZDSkinManager.Skin == Skin.Black);

                ColorConverter cFC = new ColorConverter();

                // Data and header rows share the same trade foreground and background.
                brush_font_data = GlobalValues.SystemColorConfig.TradeGridForeColor;
                brush_back_data = GlobalValues.SystemColorConfig.TradeGridBackColor;

                brush_font_header = GlobalValues.SystemColorConfig.TradeGridForeColor;
                brush_back_header = GlobalValues.SystemColorConfig.TradeGridBackColor;

                upColor = fenggeInfo.hangQing_Data_Color_Up_C;
                upColor = GlobalValues.buyForeColor;

                downColor = fenggeInfo.hangQing_Data_Color_Down_C;
                downColor = GlobalValues.saleForeColor;

                changeColor = fenggeInfo.hangQing_Data_Color_Change_C;
                changeColor = GlobalValues.MarketDataForeColor;

                if (CommonFunction.isNull(fenggeInfo.hangQing_Data_Color_Same))
                {
                    sameColor = brush_font_data;
                }
                else
                {
                    sameColor = fenggeInfo.hangQing_Data_Color_Same_C;
                }

                sameColor = brush_font_data;
                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Border_Color))
                {
                    rowBorderColor = Color.White;
                }
                else
                {
                    rowBorderColor = fenggeInfo.hangQing_Selected_Border_Color_C;
                }

                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Back_Color))
                {
                    rowBackColor = Color.Blue;
                }
                else
                {
                    rowBackColor = GlobalValues.MarketDataSelectedBackColor;
                }
                // The selection background is the trade selection color unless NoSelColor replaces
                // it below.
                rowBackColor = GlobalValues.SystemColorConfig.TradeGridSelectBackColor;
                if (NoSelColor)
                {
                    rowBackColor = brush_back_data;
                }
                rowHeight = GlobalValues.MarketListRowHeight;

                ForeColor = brush_font_data;
                BackgroundColor = brush_back_data;

                rowFontColor = GlobalValues.SystemColorConfig.TradeGridSelectForeColor;

                // Styles are built only now, after rowBackColor and rowFontColor have their final
                // values.
                DataGridViewCellStyle dataStyle = new DataGridViewCellStyle();
                dataStyle.BackColor = brush_back_data;
                dataStyle.ForeColor = brush_font_data;
                dataStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataStyle.SelectionBackColor = rowBackColor;//行被选中后背景色
                dataStyle.SelectionForeColor = rowFontColor;//行被选中后前景色
                DefaultCellStyle = dataStyle;

                DataGridViewCellStyle dataStyle_Right = new DataGridViewCellStyle();
                dataStyle_Right.BackColor = brush_back_data;
                dataStyle_Right.ForeColor = brush_font_data;
                dataStyle_Right.SelectionBackColor = rowBackColor;//行被选中后背景色
                dataStyle_Right.SelectionForeColor = rowFontColor;//行被选中后前景色
                dataStyle_Right.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataGridViewCellStyle dataStyle_Cneter = new DataGridViewCellStyle();
                dataStyle_Cneter.BackColor = brush_back_data;
                dataStyle_Cneter.ForeColor = brush_font_data;
                dataStyle_Cneter.SelectionBackColor = rowBackColor;//行被选中后背景色
                dataStyle_Cneter.SelectionForeColor = rowFontColor;//行被选中后前景色
                dataStyle_Cneter.Alignment = DataGridViewContentAlignment.MiddleCenter;

                DataGridViewCellStyle RowsDefaultCellStyles = new DataGridViewCellStyle();
                RowsDefaultCellStyles.BackColor = brush_back_data;
                RowsDefaultCellStyles.ForeColor = brush_font_data;
                RowsDefaultCellStyles.SelectionBackColor = rowBackColor;//行被选中后背景色
                RowsDefaultCellStyles.SelectionForeColor = rowFontColor;//行被选中后前景色
                RowsDefaultCellStyle = RowsDefaultCellStyles;

                DataGridViewCellStyle headStyle = new DataGridViewCellStyle();
                headStyle.BackColor = brush_back_header;
                headStyle.ForeColor = brush_font_header;
                headStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                DataGridViewCellStyle headStyle_Right = new DataGridViewCellStyle();
                headStyle_Right.BackColor = brush_back_header;
                headStyle_Right.ForeColor = brush_font_header;
                headStyle_Right.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataGridViewCellStyle headStyle_Cneter = new DataGridViewCellStyle();
                headStyle_Cneter.BackColor = brush_back_header;
                headStyle_Cneter.ForeColor = brush_font_header;
                headStyle_Cneter.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Same alignment-driven choice of style pairs as setStyle.
                ColumnHeadersDefaultCellStyle = headStyle;
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns.Count > i)
                    {
                        if (Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                        {
                            Columns[i].HeaderCell.Style = headStyle_Right;
                            Columns[i].DefaultCellStyle = dataStyle_Right;
                        }
                        else if (Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                        {
                            Columns[i].HeaderCell.Style = headStyle_Cneter;
                            Columns[i].DefaultCellStyle = dataStyle_Cneter;
                        }
                        else
                        {
                            Columns[i].HeaderCell.Style = headStyle;
                            Columns[i].DefaultCellStyle = dataStyle;
                        }

                        if (Columns[i] is DataGridViewLinkColumn)
                        {
                            DataGridViewLinkColumn col = Columns[i] as DataGridViewLinkColumn;
                            col.LinkColor = GlobalValues.linkColor;
                            col.ActiveLinkColor = GlobalValues.activeColor;
                            col.VisitedLinkColor = GlobalValues.visitedColor;
                        }
                    }
                }
                // Heights are applied only when isChangeHeight is true, as in setStyle.
                if (isChangeHeight)
                {
                    RowTemplate.Height = rowHeight;
                    if (this.RowCount > 0)
                    {
                        for (int i = 0; i < this.RowCount; i++)
                        {
                            this.Rows[i].Height = RowTemplate.Height;
                        }
                    }
                    ColumnHeadersHeight = rowHeight;
                }

                Font fn = fenggeInfo.hangQing_Font;
                // Grid font from ZDFontConfig.DefaultMarketFont; no separate header font is set in
                // this method.
                this.Font = ZDFontConfig.DefaultMarketFont.Default;
                dataStyle.Font = Font;
                if (SelectedRows != null && SelectedRows.Count > 0)
                {
                    SelectedRows[0].DefaultCellStyle.SelectionForeColor = Color.Empty;
                    SelectedRows[0].DefaultCellStyle.SelectionBackColor = Color.Empty;
                    DefaultCellStyle.SelectionForeColor = rowFontColor;
                    DefaultCellStyle.SelectionBackColor = rowBackColor;
                }
                //设置DataGridView风格信息
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                MultiSelect = false;
                RowHeadersVisible = false;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;

                ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                AutoGenerateColumns = false;
                AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();

                // Grid lines use the trade line color, or the trade default background when lines
                // are turned off.
                GridColor = IsShowGridLine ? GlobalValues.SystemColorConfig.TradeGridLineColor : GlobalValues.SystemColorConfig.TradeDefaultBackColor;
                // The control's ForeColor ends as the trade default foreground, replacing
                // brush_font_data set earlier.
                ForeColor = GlobalValues.SystemColorConfig.TradeDefaultForeColor;
                EnableHeadersVisualStyles = false;

                AllowUserToResizeColumns = true;
                AllowUserToOrderColumns = true;
                ShowCellErrors = false;
                ShowCellToolTips = false;
                ShowEditingIcon = false;
                ShowRowErrors = false;
                BorderStyle = BorderStyle.None;

                Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据传递的信息设置样式样式 普通模式.
        /// </summary>
        public void RefreshToNormalStyle(DrabetorGeInfo fenggeInfo, bool isChangeHeight = true)
        {
            // Light palette with fixed colors and no custom scrollbars; a null fenggeInfo returns
            // before anything changes. Selection colors still come from SystemColorConfig.
            // GridColor is not assigned, so grid lines keep whatever color they had before.
            try
            {
                if (fenggeInfo == null)
                {
                    return;
                }

                // The setter hides both custom bars and the corner panel at once, leaving the
                // built-in scrollbars in view.
                UseCustomerScrollBar = false;

                ColorConverter cFC = new ColorConverter();

                // Fixed HTML colors, black text on a light grey background, used for both data and
                // headers.
                brush_font_data = GlobalFunctions.GetHtmlColor("#000000");
                brush_back_data = GlobalFunctions.GetHtmlColor("#F3F3F3");

                brush_font_header = GlobalFunctions.GetHtmlColor("#000000");
                brush_back_header = GlobalFunctions.GetHtmlColor("#F3F3F3");

                upColor = fenggeInfo.hangQing_Data_Color_Up_C;
                upColor = GlobalValues.buyForeColor;

                downColor = fenggeInfo.hangQing_Data_Color_Down_C;
                downColor = GlobalValues.saleForeColor;

                changeColor = fenggeInfo.hangQing_Data_Color_Change_C;
                changeColor = GlobalValues.MarketDataForeColor;

                if (CommonFunction.isNull(fenggeInfo.hangQing_Data_Color_Same))
                {
                    sameColor = brush_font_data;
                }
                else
                {
                    sameColor = fenggeInfo.hangQing_Data_Color_Same_C;
                }

                sameColor = brush_font_data;
                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Border_Color))
                {
                    rowBorderColor = Color.White;
                }
                else
                {
                    rowBorderColor = fenggeInfo.hangQing_Selected_Border_Color_C;
                }

                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Back_Color))
                {
                    rowBackColor = Color.Blue;
                }
                else
                {
                    rowBackColor = GlobalValues.MarketDataSelectedBackColor;
                }
                // The selection colors come from the trade palette even in this light theme.
                rowBackColor = GlobalValues.SystemColorConfig.TradeGridSelectBackColor;
                if (NoSelColor)
                {
                    rowBackColor = brush_back_data;
                }
                rowHeight = GlobalValues.MarketListRowHeight;

                ForeColor = brush_font_data;
                BackgroundColor = brush_back_data;

                rowFontColor = GlobalValues.SystemColorConfig.TradeGridSelectForeColor;

                DataGridViewCellStyle dataStyle = new DataGridViewCellStyle();
                dataStyle.BackColor = brush_back_data;
                dataStyle.ForeColor = brush_font_data;
                dataStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataStyle.SelectionBackColor = rowBackColor;//行被选中后背景色
                dataStyle.SelectionForeColor = rowFontColor;//行被选中后前景色
                DefaultCellStyle = dataStyle;

                DataGridViewCellStyle dataStyle_Right = new DataGridViewCellStyle();
                dataStyle_Right.BackColor = brush_back_data;
                dataStyle_Right.ForeColor = brush_font_data;
                dataStyle_Right.SelectionBackColor = rowBackColor;//行被选中后背景色
                dataStyle_Right.SelectionForeColor = rowFontColor;//行被选中后前景色
                dataStyle_Right.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataGridViewCellStyle dataStyle_Cneter = new DataGridViewCellStyle();
                dataStyle_Cneter.BackColor = brush_back_data;
                dataStyle_Cneter.ForeColor = brush_font_data;
                dataStyle_Cneter.SelectionBackColor = rowBackColor;//行被选中后背景色
                dataStyle_Cneter.SelectionForeColor = rowFontColor;//行被选中后前景色
                dataStyle_Cneter.Alignment = DataGridViewContentAlignment.MiddleCenter;

                DataGridViewCellStyle RowsDefaultCellStyles = new DataGridViewCellStyle();
                RowsDefaultCellStyles.BackColor = brush_back_data;
                RowsDefaultCellStyles.ForeColor = brush_font_data;
                RowsDefaultCellStyles.SelectionBackColor = rowBackColor;//行被选中后背景色
                RowsDefaultCellStyles.SelectionForeColor = rowFontColor;//行被选中后前景色
                RowsDefaultCellStyle = RowsDefaultCellStyles;

                DataGridViewCellStyle headStyle = new DataGridViewCellStyle();
                headStyle.BackColor = brush_back_header;
                headStyle.ForeColor = brush_font_header;
                headStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                DataGridViewCellStyle headStyle_Right = new DataGridViewCellStyle();
                headStyle_Right.BackColor = brush_back_header;
                headStyle_Right.ForeColor = brush_font_header;
                headStyle_Right.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataGridViewCellStyle headStyle_Cneter = new DataGridViewCellStyle();
                headStyle_Cneter.BackColor = brush_back_header;
                headStyle_Cneter.ForeColor = brush_font_header;
                headStyle_Cneter.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Same alignment-driven choice of style pairs as the other style methods.
                ColumnHeadersDefaultCellStyle = headStyle;
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns.Count > i)
                    {
                        if (Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                        {
                            Columns[i].HeaderCell.Style = headStyle_Right;
                            Columns[i].DefaultCellStyle = dataStyle_Right;
                        }
                        else if (Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                        {
                            Columns[i].HeaderCell.Style = headStyle_Cneter;
                            Columns[i].DefaultCellStyle = dataStyle_Cneter;
                        }
                        else
                        {
                            Columns[i].HeaderCell.Style = headStyle;
                            Columns[i].DefaultCellStyle = dataStyle;
                        }

                        if (Columns[i] is DataGridViewLinkColumn)
                        {
                            DataGridViewLinkColumn col = Columns[i] as DataGridViewLinkColumn;
                            col.LinkColor = GlobalValues.linkColor;
                            col.ActiveLinkColor = GlobalValues.activeColor;
                            col.VisitedLinkColor = GlobalValues.visitedColor;
                        }
                    }
                }
                if (isChangeHeight)
                {
                    RowTemplate.Height = rowHeight;
                    if (this.RowCount > 0)
                    {
                        for (int i = 0; i < this.RowCount; i++)
                        {
                            this.Rows[i].Height = RowTemplate.Height;
                        }
                    }
                    ColumnHeadersHeight = rowHeight;
                }

                Font fn = fenggeInfo.hangQing_Font;
                // Font family and style from GlobalValues.MainFontYaHei at
                // GlobalValues.GridFontSize, which is a different value from this class's static
                // GridFontSize.
                Font = new System.Drawing.Font(GlobalValues.MainFontYaHei.Name, GlobalValues.GridFontSize, GlobalValues.MainFontYaHei.Style);
                dataStyle.Font = Font;
                if (SelectedRows != null && SelectedRows.Count > 0)
                {
                    SelectedRows[0].DefaultCellStyle.SelectionForeColor = Color.Empty;
                    SelectedRows[0].DefaultCellStyle.SelectionBackColor = Color.Empty;
                    DefaultCellStyle.SelectionForeColor = rowFontColor;
                    DefaultCellStyle.SelectionBackColor = rowBackColor;
                }

                //设置DataGridView风格信息
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // The behaviour flags match the other style methods; only the final GridColor and
                // ForeColor assignments are absent.
                MultiSelect = false;
                RowHeadersVisible = false;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;

                ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                AutoGenerateColumns = false;
                AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();

                EnableHeadersVisualStyles = false;

                AllowUserToResizeColumns = true;
                AllowUserToOrderColumns = true;
                ShowCellErrors = false;
                ShowCellToolTips = false;
                ShowEditingIcon = false;
                ShowRowErrors = false;
                BorderStyle = BorderStyle.None;

                Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据传递的信息设置样式样式
        /// </summary>
        public void RefreshStyle(DrabetorGeInfo fenggeInfo, bool isChangeHeight = true)
        {
            // Trade-palette restyle whose row height comes from fenggeInfo; a null fenggeInfo
            // returns before anything changes. It finishes by marking a parent TabControlEx,
            // recoloring the scrollbar drag parts through RefreshStyle(), and repainting.
            try
            {
                if (fenggeInfo == null)
                {
                    return;
                }
                ColorConverter cFC = new ColorConverter();

                brush_font_data = GlobalValues.SystemColorConfig.TradeGridForeColor;
                brush_back_data = GlobalValues.SystemColorConfig.TradeGridBackColor;

                brush_font_header = GlobalValues.SystemColorConfig.TradeGridForeColor;
                brush_back_header = GlobalValues.SystemColorConfig.TradeGridBackColor;

                // The up, down and change colors are taken straight from GlobalValues.
                upColor = GlobalValues.buyForeColor;

                downColor = GlobalValues.saleForeColor;

                changeColor = GlobalValues.MarketDataForeColor;

                sameColor = brush_font_data;
                rowBackColor = GlobalValues.SystemColorConfig.TradeGridSelectBackColor;
                if (NoSelColor)
                {
                    rowBackColor = brush_back_data;
                }
                // Unlike the other style methods, the row height comes from
                // fenggeInfo.other_Line_Height, through the Int() conversion.
                rowHeight = fenggeInfo.other_Line_Height.Int();

                ForeColor = brush_font_data;
                BackgroundColor = brush_back_data;

                rowFontColor = GlobalValues.SystemColorConfig.TradeGridSelectForeColor;

                // Styles are built after rowBackColor, rowFontColor and NoSelColor have been
                // settled.
                DataGridViewCellStyle dataStyle = new DataGridViewCellStyle();
                dataStyle.BackColor = brush_back_data;
                dataStyle.ForeColor = brush_font_data;
                dataStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataStyle.SelectionBackColor = rowBackColor;//行被选中后背景色
                dataStyle.SelectionForeColor = rowFontColor;//行被选中后前景色.
                DefaultCellStyle = dataStyle;

                DataGridViewCellStyle dataStyle_Right = new DataGridViewCellStyle();
                dataStyle_Right.BackColor = brush_back_data;
                dataStyle_Right.ForeColor = brush_font_data;
                dataStyle_Right.SelectionBackColor = rowBackColor;//行被选中后背景色.
                dataStyle_Right.SelectionForeColor = rowFontColor;//行被选中后前景色.
                dataStyle_Right.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataGridViewCellStyle dataStyle_Cneter = new DataGridViewCellStyle();
                dataStyle_Cneter.BackColor = brush_back_data;
                dataStyle_Cneter.ForeColor = brush_font_data;
                dataStyle_Cneter.SelectionBackColor = rowBackColor;//行被选中后背景色.
                dataStyle_Cneter.SelectionForeColor = rowFontColor;//行被选中后前景色.
                dataStyle_Cneter.Alignment = DataGridViewContentAlignment.MiddleCenter;

                DataGridViewCellStyle RowsDefaultCellStyles = new DataGridViewCellStyle();
                RowsDefaultCellStyles.BackColor = brush_back_data;
                RowsDefaultCellStyles.ForeColor = brush_font_data;
                RowsDefaultCellStyles.SelectionBackColor = rowBackColor;//行被选中后背景色
                RowsDefaultCellStyles.SelectionForeColor = rowFontColor;//行被选中后前景色
                RowsDefaultCellStyle = RowsDefaultCellStyles;

                DataGridViewCellStyle headStyle = new DataGridViewCellStyle();
                headStyle.BackColor = brush_back_header;
                headStyle.ForeColor = brush_font_header;
                headStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                DataGridViewCellStyle headStyle_Right = new DataGridViewCellStyle();
                headStyle_Right.BackColor = brush_back_header;
                headStyle_Right.ForeColor = brush_font_header;
                headStyle_Right.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataGridViewCellStyle headStyle_Cneter = new DataGridViewCellStyle();
                headStyle_Cneter.BackColor = brush_back_header;
                headStyle_Cneter.ForeColor = brush_font_header;
                headStyle_Cneter.Alignment = DataGridViewContentAlignment.MiddleCenter;

                ColumnHeadersDefaultCellStyle = headStyle;

                // Columns receive left, right or centred pairs by their existing alignment.
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns.Count > i)
                    {
                        if (Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                        {
                            Columns[i].HeaderCell.Style = headStyle_Right;
                            Columns[i].DefaultCellStyle = dataStyle_Right;
                        }
                        else if (Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                        {
                            Columns[i].HeaderCell.Style = headStyle_Cneter;
                            Columns[i].DefaultCellStyle = dataStyle_Cneter;
                        }
                        else
                        {
                            Columns[i].HeaderCell.Style = headStyle;
                            Columns[i].DefaultCellStyle = dataStyle;
                        }

                        if (Columns[i] is DataGridViewLinkColumn)
                        {
                            DataGridViewLinkColumn col = Columns[i] as DataGridViewLinkColumn;
                            col.LinkColor = GlobalValues.linkColor;
                            col.ActiveLinkColor = GlobalValues.activeColor;
                            col.VisitedLinkColor = GlobalValues.visitedColor;
                        }
                    }
                }
                // isChangeHeight gates the row, template and header heights together.
                if (isChangeHeight)
                {
                    RowTemplate.Height = rowHeight;

                    if (RowCount > 0)
                    {
                        for (int i = 0; i < RowCount; i++)
                        {
                            Rows[i].Height = RowTemplate.Height;
                        }
                    }
                    ColumnHeadersHeight = rowHeight;
                }

                // Uses this class's static GridFontSize, shared by every instance, with the
                // MainFontYaHei family and style.
                Font = new System.Drawing.Font(GlobalValues.MainFontYaHei.Name, GridFontSize, GlobalValues.MainFontYaHei.Style);

                if (SelectedRows != null && SelectedRows.Count > 0)
                {
                    SelectedRows[0].DefaultCellStyle.SelectionForeColor = Color.Empty;
                    SelectedRows[0].DefaultCellStyle.SelectionBackColor = Color.Empty;
                    DefaultCellStyle.SelectionForeColor = rowFontColor;
                    DefaultCellStyle.SelectionBackColor = rowBackColor;
                }

                //设置DataGridView风格信息
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                MultiSelect = false;
                RowHeadersVisible = false;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;

                ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                AutoGenerateColumns = false;
                AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();
                // With grid lines off, they are drawn in GlobalValues.MainBackColor rather than a
                // trade color.
                GridColor = IsShowGridLine ? GlobalValues.SystemColorConfig.TradeGridLineColor : GlobalValues.MainBackColor;
                ForeColor = GlobalValues.MainFontColor;
                EnableHeadersVisualStyles = false;

                AllowUserToResizeColumns = true;
                AllowUserToOrderColumns = true;
                ShowCellErrors = false;
                ShowCellToolTips = false;
                ShowEditingIcon = false;
                ShowRowErrors = false;
                BorderStyle = BorderStyle.None;
                ChkParentDelayRefresh();
                // Runs after the brush_back_data setter, so the scroll bar back color replaces the
                // drag colors and the corner panel color that setter took from GlobalValues.
                RefreshStyle();
                Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据传递的信息设置样式样式
        /// </summary>
        public void setFiveStyle(DrabetorGeInfo fenggeInfo)
        {
            // Styles a quote grid entirely from fenggeInfo colors, with no null check: a null
            // fenggeInfo throws at its first use, before any assignment, and the catch logs it.
            // Column alignment here is chosen from header text, not from the column's alignment.
            // The method ends without Refresh, BorderStyle or ChkParentDelayRefresh.
            try
            {
                ColorConverter cFC = new ColorConverter();

                // Data and header colors all come from fenggeInfo here, unlike the other style
                // methods, which read GlobalValues.
                brush_font_data = fenggeInfo.hangQing_Font_Color_Data_C;
                brush_back_data = fenggeInfo.hangQing_BackColor_Data_C;

                brush_font_header = fenggeInfo.hangQing_Font_Color_Header_C;
                brush_back_header = fenggeInfo.hangQing_BackColor_Header_C;

                upColor = fenggeInfo.hangQing_Data_Color_Up_C;
                downColor = fenggeInfo.hangQing_Data_Color_Down_C;
                changeColor = fenggeInfo.hangQing_Data_Color_Change_C;

                if (CommonFunction.isNull(fenggeInfo.hangQing_Data_Color_Same))
                {
                    sameColor = brush_font_data;
                }
                else
                {
                    sameColor = fenggeInfo.hangQing_Data_Color_Same_C;
                }

                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Border_Color))
                {
                    rowBorderColor = Color.White;
                }
                else
                {
                    rowBorderColor = fenggeInfo.hangQing_Selected_Border_Color_C;
                }

                // An empty selected-background text falls back to Color.Blue; otherwise the parsed
                // color from fenggeInfo is used.
                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Back_Color))
                {
                    rowBackColor = Color.Blue;
                }
                else
                {
                    rowBackColor = fenggeInfo.hangQing_Selected_Back_Color_C;
                }

                rowHeight = GlobalValues.MarketListRowHeight;

                ForeColor = brush_font_data;
                BackgroundColor = brush_back_data;

                DataGridViewCellStyle dataStyle = new DataGridViewCellStyle();
                dataStyle.BackColor = brush_back_data;
                dataStyle.ForeColor = brush_font_data;
                dataStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataStyle.SelectionBackColor = rowBackColor;//行被选中后背景色.
                // For the left, right and row styles the selection text stays in the data text
                // color, so a selected row changes only its background.
                dataStyle.SelectionForeColor = brush_font_data;//行被选中后前景色.
                DefaultCellStyle = dataStyle;

                DataGridViewCellStyle dataStyle_Right = new DataGridViewCellStyle();
                dataStyle_Right.BackColor = brush_back_data;
                dataStyle_Right.ForeColor = brush_font_data;
                dataStyle_Right.SelectionBackColor = rowBackColor;//行被选中后背景色.
                dataStyle_Right.SelectionForeColor = brush_font_data;//行被选中后前景色
                dataStyle_Right.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataGridViewCellStyle dataStyle_Cneter = new DataGridViewCellStyle();
                dataStyle_Cneter.BackColor = brush_back_data;
                dataStyle_Cneter.ForeColor = brush_font_data;
                dataStyle_Cneter.SelectionBackColor = rowBackColor;//行被选中后背景色.
                dataStyle_Cneter.SelectionForeColor = rowFontColor;//行被选中后前景色.
                dataStyle_Cneter.Alignment = DataGridViewContentAlignment.MiddleCenter;

                DataGridViewCellStyle RowsDefaultCellStyles = new DataGridViewCellStyle();
                RowsDefaultCellStyles.BackColor = brush_back_data;
                RowsDefaultCellStyles.ForeColor = brush_font_data;
                RowsDefaultCellStyles.SelectionBackColor = rowBackColor;//行被选中后背景色
                RowsDefaultCellStyles.SelectionForeColor = brush_font_data;//行被选中后前景色
                RowsDefaultCellStyle = RowsDefaultCellStyles;

                DataGridViewCellStyle headStyle = new DataGridViewCellStyle();
                headStyle.BackColor = brush_back_header;
                headStyle.ForeColor = brush_font_header;
                headStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                DataGridViewCellStyle headStyle_Right = new DataGridViewCellStyle();
                headStyle_Right.BackColor = brush_back_header;
                headStyle_Right.ForeColor = brush_font_header;
                headStyle_Right.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataGridViewCellStyle headStyle_Cneter = new DataGridViewCellStyle();
                headStyle_Cneter.BackColor = brush_back_header;
                headStyle_Cneter.ForeColor = brush_font_header;
                headStyle_Cneter.Alignment = DataGridViewContentAlignment.MiddleCenter;

                ColumnHeadersDefaultCellStyle = headStyle;
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns.Count > i)
                    {
                        // Alignment comes from header text: the exchange, currency, contract and
                        // name headers stay left, and every other column is right-aligned.
                        // Renaming one of those headers, or loading them in another language,
                        // moves that column to the right pair.
                        if (Columns[i].HeaderText == "交易所" || Columns[i].HeaderText == "货币" || Columns[i].HeaderText == "合约" || Columns[i].HeaderText == "名称")
                        {
                            Columns[i].HeaderCell.Style = headStyle;
                            Columns[i].DefaultCellStyle = dataStyle;
                        }
                        else
                        {
                            Columns[i].HeaderCell.Style = headStyle_Right;
                            Columns[i].DefaultCellStyle = dataStyle_Right;
                        }
                    }
                }
                // Heights are always applied here; there is no isChangeHeight switch.
                RowTemplate.Height = rowHeight;
                if (this.RowCount > 0)
                {
                    for (int i = 0; i < this.RowCount; i++)
                    {
                        this.Rows[i].Height = RowTemplate.Height;
                    }
                }
                ColumnHeadersHeight = rowHeight;

                Font fn = fenggeInfo.hangQing_Font;
                // Keeps the current font size and takes only the family and style from
                // fenggeInfo.hangQing_Font.
                this.Font = new Font(fn.Name, this.Font.Size, fn.Style);

                //设置DataGridView风格信息
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                MultiSelect = false;
                RowHeadersVisible = false;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;

                ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                AutoGenerateColumns = false;
                AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();
                // The grid line color is fixed and does not depend on IsShowGridLine.
                GridColor = Color.DarkRed;

                EnableHeadersVisualStyles = false;

                AllowUserToResizeColumns = true;
                AllowUserToOrderColumns = true;
                ShowCellErrors = false;
                ShowCellToolTips = false;
                ShowEditingIcon = false;
                ShowRowErrors = false;


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 行情样式设置

        /// <summary>
        /// 自选股行情列表样式
        /// </summary>
        public void setSearchListStyle(DrabetorGeInfo fenggeInfo)
        {
            // Market-list theme for a watch list, close to setStyle but with no null check and no
            // height switch. The brush setters run before fenggeInfo is first read, so a null
            // fenggeInfo leaves the new data and header colors in place when the exception is
            // logged. Link columns are not recolored, and no repaint is requested.
            try
            {
                ColorConverter cFC = new ColorConverter();

                brush_font_data = GlobalValues.MarketDataForeColor;
                brush_back_data = GlobalValues.MarketBackColor;

                brush_font_header = GlobalValues.MarketHeaderForeColor;
                brush_back_header = GlobalValues.MarketHeaderBackColor;

                upColor = fenggeInfo.hangQing_Data_Color_Up_C;
                upColor = GlobalValues.buyForeColor;

                downColor = fenggeInfo.hangQing_Data_Color_Down_C;
                downColor = GlobalValues.saleForeColor;

                changeColor = fenggeInfo.hangQing_Data_Color_Change_C;
                changeColor = GlobalValues.MarketDataForeColor;

                if (CommonFunction.isNull(fenggeInfo.hangQing_Data_Color_Same))
                {
                    sameColor = brush_font_data;
                }
                else
                {
                    sameColor = fenggeInfo.hangQing_Data_Color_Same_C;
                }

                sameColor = brush_font_data;

                // An empty border color text falls back to white; otherwise the parsed color is
                // used.
                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Border_Color))
                {
                    rowBorderColor = Color.White;
                }
                else
                {
                    rowBorderColor = fenggeInfo.hangQing_Selected_Border_Color_C;
                }

                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Back_Color))
                {
                    rowBackColor = Color.Blue;
                }
                else
                {
                    rowBackColor = GlobalValues.MarketDataSelectedBackColor;
                }
                // The selection background is always the global market selection color; NoSelColor
                // is not consulted here.
                rowBackColor = GlobalValues.MarketDataSelectedBackColor;

                // Row height comes from the global market row height.
                rowHeight = GlobalValues.MarketListRowHeight;

                ForeColor = brush_font_data;
                BackgroundColor = brush_back_data;

                rowFontColor = GlobalValues.MarketDataSelectedForeColor;

                DataGridViewCellStyle dataStyle = new DataGridViewCellStyle();
                dataStyle.BackColor = brush_back_data;
                dataStyle.ForeColor = brush_font_data;
                dataStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataStyle.SelectionBackColor = rowBackColor;//行被选中后背景色.
                dataStyle.SelectionForeColor = rowFontColor;//行被选中后前景色.
                DefaultCellStyle = dataStyle;

                DataGridViewCellStyle dataStyle_Right = new DataGridViewCellStyle();
                dataStyle_Right.BackColor = brush_back_data;
                dataStyle_Right.ForeColor = brush_font_data;
                dataStyle_Right.SelectionBackColor = rowBackColor;//行被选中后背景色.
                dataStyle_Right.SelectionForeColor = rowFontColor;//行被选中后前景色.
                dataStyle_Right.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataGridViewCellStyle dataStyle_Cneter = new DataGridViewCellStyle();
                dataStyle_Cneter.BackColor = brush_back_data;
                dataStyle_Cneter.ForeColor = brush_font_data;
                dataStyle_Cneter.SelectionBackColor = rowBackColor;//行被选中后背景色.
                dataStyle_Cneter.SelectionForeColor = rowFontColor;//行被选中后前景色.
                dataStyle_Cneter.Alignment = DataGridViewContentAlignment.MiddleCenter;

                DataGridViewCellStyle RowsDefaultCellStyles = new DataGridViewCellStyle();
                RowsDefaultCellStyles.BackColor = brush_back_data;
                RowsDefaultCellStyles.ForeColor = brush_font_data;
                RowsDefaultCellStyles.SelectionBackColor = rowBackColor;//行被选中后背景色
                RowsDefaultCellStyles.SelectionForeColor = rowFontColor;//行被选中后前景色
                RowsDefaultCellStyle = RowsDefaultCellStyles;

                DataGridViewCellStyle headStyle = new DataGridViewCellStyle();
                headStyle.BackColor = brush_back_header;
                headStyle.ForeColor = brush_font_header;
                headStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                DataGridViewCellStyle headStyle_Right = new DataGridViewCellStyle();
                headStyle_Right.BackColor = brush_back_header;
                headStyle_Right.ForeColor = brush_font_header;
                headStyle_Right.Alignment = DataGridViewContentAlignment.MiddleRight;

                DataGridViewCellStyle headStyle_Cneter = new DataGridViewCellStyle();
                headStyle_Cneter.BackColor = brush_back_header;
                headStyle_Cneter.ForeColor = brush_font_header;
                headStyle_Cneter.Alignment = DataGridViewContentAlignment.MiddleCenter;

                ColumnHeadersDefaultCellStyle = headStyle;
                // Same alignment-driven choice of style pairs as setStyle.
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns.Count > i)
                    {
                        if (Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                        {
                            Columns[i].HeaderCell.Style = headStyle_Right;
                            Columns[i].DefaultCellStyle = dataStyle_Right;
                        }
                        else if (Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                        {
                            Columns[i].HeaderCell.Style = headStyle_Cneter;
                            Columns[i].DefaultCellStyle = dataStyle_Cneter;
                        }
                        else
                        {
                            Columns[i].HeaderCell.Style = headStyle;
                            Columns[i].DefaultCellStyle = dataStyle;
                        }
                    }
                }
                // Template, existing rows and header all get the same height.
                RowTemplate.Height = rowHeight;
                if (this.RowCount > 0)
                {
                    for (int i = 0; i < this.RowCount; i++)
                    {
                        this.Rows[i].Height = RowTemplate.Height;
                    }
                }
                ColumnHeadersHeight = rowHeight;

                Font fn = fenggeInfo.other_Font;
                // Font family and style from GlobalValues.MainFont, keeping the grid's current
                // size.
                this.Font = new Font(GlobalValues.MainFont.Name, this.Font.Size, GlobalValues.MainFont.Style);
                dataStyle.Font = Font;

                //设置DataGridView风格信息
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                MultiSelect = false;
                RowHeadersVisible = false;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;

                ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                AutoGenerateColumns = false;
                AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();
                // Grid lines always use the global grid color, whatever IsShowGridLine says.
                GridColor = GlobalValues.DataGridGridColor;

                EnableHeadersVisualStyles = false;
                AllowUserToResizeColumns = true;
                AllowUserToOrderColumns = true;
                ShowCellErrors = false;
                ShowCellToolTips = false;
                ShowEditingIcon = false;
                ShowRowErrors = false;
                BorderStyle = BorderStyle.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion

        #region 数据绑定

        /// <summary>
        /// 自选股列表绑定
        /// </summary>
        public void bindData(BindingList<StockInfo> stockList)
        {
            // A BindingList raises list-change notifications, so added and removed items show up
            // in the grid without rebinding, and OnRowsAdded and OnRowsRemoved then resync the
            // vertical bar. With AutoGenerateColumns off, as the style methods leave it, only
            // existing columns whose DataPropertyName names a StockInfo property show values.
            try
            {
                DataSource = stockList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 调整行高
        /// </summary>
        public void reSetRowsHeight()
        {
            // Does nothing on an empty grid. Otherwise it opens header resizing, gives the header,
            // the template and every row GlobalValues.MarketListRowHeight, returns to
            // DisableResizing (the mode the style methods use), and repaints.
            try
            {
                if (RowCount > 0)
                {
                    ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                    RowTemplate.Height = GlobalValues.MarketListRowHeight;
                    ColumnHeadersHeight = RowTemplate.Height;
                    if (RowCount > 0)
                    {
                        for (int i = 0; i < RowCount; i++)
                        {
                            Rows[i].Height = RowTemplate.Height;
                        }
                    }
                    ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 可视单元格

        /// <summary>
        /// 获取第一个可视单元格
        /// </summary>
        public DataGridViewCell GetFirstVisibleCell()
        {
            // Returns the first visible cell of the first visible row, or null. Columns are
            // scanned by collection index, not display order, so after reordering the result may
            // not be the leftmost cell on screen. If the first visible row has no visible column,
            // null is returned without checking later rows.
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

        #endregion

        #region ScrollBar Events
        /// <summary>
        /// Any visibility, size or location change of the built-in vertical bar re-copies geometry,
        /// range and position onto the custom bar.
        /// </summary>
        private void VScrollBar_VisibleChanged(Object sender, EventArgs e)
        {
            ReSetVScrollBar();
        }

        private void VScrollBar_SizeChanged(Object sender, EventArgs e)
        {
            ReSetVScrollBar();
        }

        private void VScrollbar_LocationChanged(Object sender, EventArgs e)
        {
            ReSetVScrollBar();
        }

        /// <summary>
        /// A value change that the class did not cause (flag clear) is mirrored in full, position
        /// included. A change caused by the custom bar's own handlers copies only the range, so the
        /// custom bar keeps the position the user gave it.
        /// </summary>
        private void VScrollbar_ValueChanged(Object sender, EventArgs e)
        {
            if (isScorllValChg == false)
            {
                ReSetVScrollBar();
            }
            else
            {
                vScrollbar.Minimum = VerticalScrollBar.Minimum;
                vScrollbar.Maximum = VerticalScrollBar.Maximum;
            }
        }

        /// <summary>
        /// Turns the custom bar's position into a first displayed row. Value/Maximum is taken as a
        /// fraction of the total height of visible rows, and the row holding that pixel offset
        /// becomes the first scrolling row. The flag is raised meanwhile so the built-in bar's
        /// resulting ValueChanged copies only the range back.
        /// </summary>
        private void ColoredVScrollbar_ValueChanged(Object sender, EventArgs e)
        {
            isScorllValChg = true;
            try
            {
                int newDispRowIdx = 0;
                // The local rowHeight is a pixel offset and hides the rowHeight field inside this
                // method.
                int rowsTotalHeight = GetRowsHeight(RowCount - 1);
                int rowHeight = (int)((float)vScrollbar.Value / (float)vScrollbar.Maximum * rowsTotalHeight);
                int prevRowsHeight = 0;
                // Example: 100 visible rows of 22 px (2200 in total) and Value 50 of Maximum 100
                // give an offset of 1100. Rows 0 to 49 add up to exactly 1100, and row 50 is the
                // first whose bottom passes it, so row 50 is chosen. Frozen and hidden rows are
                // skipped.
                for (int i = 0; i < RowCount; i++)
                {
                    if (Rows[i].Visible && !Rows[i].Frozen)
                    {
                        newDispRowIdx = i;
                        if (rowHeight < prevRowsHeight + Rows[i].Height) break;
                        prevRowsHeight += Rows[i].Height;
                    }
                }
                // -1 means no scrolling row is displayed, for example with no rows; the index is
                // left alone then.
                if (FirstDisplayedScrollingRowIndex != -1)
                {
                    FirstDisplayedScrollingRowIndex = newDispRowIdx;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Lowered outside the try block, so an exception inside does not leave the flag
            // raised.
            isScorllValChg = false;
        }

        /// <summary>
        /// Steps one visible row up by moving the custom bar; the rows are not scrolled here
        /// directly. The first scrollable row is the first visible, non-frozen one. Reaching it
        /// snaps the bar to Minimum; otherwise the bar value comes from GetRowVscrollVal for the
        /// new row.
        /// </summary>
        private void ColoredVScrollbar_UpBtnClick(Object sender, EventArgs e)
        {
            if (FirstDisplayedScrollingRowIndex != -1)
            {
                int newDispRowIdx = FirstDisplayedScrollingRowIndex;
                int firstRowIdx = 0;
                for (int i = 0; i < RowCount; i++)
                {
                    if (Rows[i].Visible && !Rows[i].Frozen)
                    {
                        firstRowIdx = i;
                        break;
                    }
                }
                // Already at or above the first scrollable row: nothing to do.
                if (FirstDisplayedScrollingRowIndex <= firstRowIdx) { return; }
                isScorllValChg = true;
                // Looks for the nearest visible row above the current first row. If none exists,
                // newDispRowIdx keeps the current index.
                for (int i = newDispRowIdx - 1; i >= 0; i--)
                {
                    if (Rows[i].Visible)
                    {
                        newDispRowIdx = i;
                        break;
                    }
                }
                if (newDispRowIdx == firstRowIdx)
                {
                    // The top row maps to Minimum exactly instead of a computed value.
                    vScrollbar.SetPosByVal(vScrollbar.Minimum);
                }
                else
                {
                    int value = GetRowVscrollVal(newDispRowIdx);
                    vScrollbar.SetPosByVal(value);
                }
                isScorllValChg = false;
            }
        }

        /// <summary>
        /// Mirror of the up handler: steps one visible row down by moving the custom bar. Reaching
        /// the last visible, non-frozen row snaps the bar to Maximum.
        /// </summary>
        private void ColoredVScrollbar_DownBtnClick(Object sender, EventArgs e)
        {
            if (FirstDisplayedScrollingRowIndex != -1)
            {
                int newDispRowIdx = FirstDisplayedScrollingRowIndex;
                int lastRowIdx = RowCount - 1;
                for (int i = RowCount - 1; i >= 0; i--)
                {
                    if (Rows[i].Visible && !Rows[i].Frozen)
                    {
                        lastRowIdx = i;
                        break;
                    }
                }
                // The first displayed row is already the last scrollable one: nothing to do.
                if (FirstDisplayedScrollingRowIndex >= lastRowIdx) { return; }
                isScorllValChg = true;
                for (int i = newDispRowIdx + 1; i < RowCount; i++)
                {
                    if (Rows[i].Visible)
                    {
                        newDispRowIdx = i;
                        break;
                    }
                }
                if (newDispRowIdx == lastRowIdx)
                {
                    // The last row maps to Maximum exactly instead of a computed value.
                    vScrollbar.SetPosByVal(vScrollbar.Maximum);
                }
                else
                {
                    int value = GetRowVscrollVal(newDispRowIdx);
                    vScrollbar.SetPosByVal(value);
                }
                isScorllValChg = false;
            }
        }

        /// <summary>
        /// Horizontal counterparts of the vertical mirror handlers; each re-copies geometry, range
        /// and position through ReSetHScrollBar.
        /// </summary>
        private void HScrollBar_VisibleChanged(Object sender, EventArgs e)
        {
            ReSetHScrollBar();
        }

        private void HScrollBar_SizeChanged(Object sender, EventArgs e)
        {
            ReSetHScrollBar();
        }

        private void HScrollbar_LocationChanged(Object sender, EventArgs e)
        {
            ReSetHScrollBar();
        }

        /// <summary>
        /// As for the vertical bar: a full resync when the class did not cause the change, and only
        /// the range while the flag is raised.
        /// </summary>
        private void HScrollbar_ValueChanged(Object sender, EventArgs e)
        {
            if (isScorllValChg == false)
            {
                ReSetHScrollBar();
            }
            else
            {
                hScrollbar.Minimum = HorizontalScrollBar.Minimum;
                hScrollbar.Maximum = HorizontalScrollBar.Maximum;
            }
        }

        /// <summary>
        /// Shared one-shot timer used after horizontal moves, configured in the constructor for 500
        /// ms.
        /// </summary>
        private System.Windows.Forms.Timer tmrRefresh = new System.Windows.Forms.Timer();

        /// <summary>
        /// Repaints once and then disables itself, so each horizontal move causes at most one
        /// delayed repaint.
        /// </summary>
        private void tmrRefresh_Tick(Object sender, EventArgs e)
        {
            this.Refresh();
            (sender as Timer).Enabled = false;
        }

        /// <summary>
        /// Two paths. With the flag clear, the custom bar's value is a pixel offset copied straight
        /// to the built-in bar and HorizontalScrollingOffset, and a delayed repaint is scheduled.
        /// With the flag raised, the value is mapped to a first displayed column the same way the
        /// vertical handler maps rows.
        /// </summary>
        private void ColoredHScrollbar_ValueChanged(Object sender, EventArgs e)
        {
            try
            {
                if (isScorllValChg == false)
                {
                    // The built-in bar rejects values outside its range, so SetScrollBarVal clamps
                    // first. Because the custom bar copies its range from the built-in bar, its
                    // value is in pixels, the same unit as HorizontalScrollingOffset.
                    SetScrollBarVal(HorizontalScrollBar, hScrollbar.Value);
                    HorizontalScrollingOffset = hScrollbar.Value;
                    tmrRefresh.Enabled = true;
                    return;
                }
                isScorllValChg = true;
                int newDispColIdx = 0;
                int colsTotalWidth = GetColumnsWidth(ColumnCount - 1);
                // Example: visible columns of 100, 80 and 120 px (300 in total), and Value 50 of
                // Maximum 100, give 150 px. Column 0 ends at 100 and column 1 at 180, so column 1
                // is chosen.
                int colWidth = (int)((float)hScrollbar.Value / (float)hScrollbar.Maximum * colsTotalWidth);
                int prevColsWidth = 0;
                for (int i = 0; i < ColumnCount; i++)
                {
                    if (Columns[i].Visible && !Columns[i].Frozen)
                    {
                        newDispColIdx = i;
                        if (colWidth < prevColsWidth + Columns[i].Width) break;
                        prevColsWidth += Columns[i].Width;
                    }
                }
                if (FirstDisplayedScrollingColumnIndex != -1)
                {
                    // When the target column is already first, the pixel offset is applied as well
                    // before the index is assigned again.
                    if (FirstDisplayedScrollingColumnIndex == newDispColIdx)
                    {
                        HorizontalScrollingOffset = hScrollbar.Value;
                    }

                    FirstDisplayedScrollingColumnIndex = newDispColIdx;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            isScorllValChg = false;
        }

        /// <summary>
        /// Steps one visible column right by moving the custom bar. Reaching the last visible,
        /// non-frozen column snaps the bar to Maximum; otherwise the value comes from
        /// GetColHscrollVal.
        /// </summary>
        private void ColoredHScrollbar_RightBtnClick(Object sender, EventArgs e)
        {
            if (FirstDisplayedScrollingColumnIndex != -1)
            {
                int lastColIdx = ColumnCount - 1;
                for (int i = ColumnCount - 1; i >= 0; i--)
                {
                    if (Columns[i].Visible && !Columns[i].Frozen)
                    {
                        lastColIdx = i;
                        break;
                    }
                }
                // The first displayed column is already the last scrollable one: nothing to do.
                if (FirstDisplayedScrollingColumnIndex >= lastColIdx) { return; }
                isScorllValChg = true;
                int newDispColIdx = FirstDisplayedScrollingColumnIndex;
                for (int i = newDispColIdx + 1; i < ColumnCount; i++)
                {
                    if (Columns[i].Visible)
                    {
                        newDispColIdx = i;
                        break;
                    }
                }
                if (newDispColIdx == lastColIdx)
                {
                    hScrollbar.SetPosByVal(hScrollbar.Maximum);
                }
                else
                {
                    int value = GetColHscrollVal(newDispColIdx);
                    hScrollbar.SetPosByVal(value);
                }
                isScorllValChg = false;
            }
        }

        /// <summary>
        /// Steps one visible column left by moving the custom bar. The first scrollable column is
        /// handled separately and snaps the bar to Minimum when reached by a step.
        /// </summary>
        private void ColoredHScrollbar_LeftBtnClick(Object sender, EventArgs e)
        {
            if (FirstDisplayedScrollingColumnIndex != -1)
            {
                int firstColIdx = 0;
                for (int i = 0; i < ColumnCount; i++)
                {
                    if (Columns[i].Visible && !Columns[i].Frozen)
                    {
                        firstColIdx = i;
                        break;
                    }
                }
                // At the first scrollable column, the column's visibility is switched off and on,
                // the column is made the first displayed one, and the method returns without
                // moving the custom bar.
                if (FirstDisplayedScrollingColumnIndex <= firstColIdx)
                {
                    if (FirstDisplayedScrollingColumnIndex == firstColIdx)
                    {
                        Columns[firstColIdx].Visible = false;
                        Columns[firstColIdx].Visible = true;
                    }
                    FirstDisplayedScrollingColumnIndex = firstColIdx;
                    return;
                }
                isScorllValChg = true;
                int newDispColIdx = FirstDisplayedScrollingColumnIndex;
                for (int i = newDispColIdx - 1; i >= 0; i--)
                {
                    if (Columns[i].Visible)
                    {
                        newDispColIdx = i;
                        break;
                    }
                }
                if (newDispColIdx == firstColIdx)
                {
                    // The first column maps to Minimum exactly.
                    hScrollbar.SetPosByVal(hScrollbar.Minimum);
                }
                else
                {
                    int value = GetColHscrollVal(newDispColIdx);
                    hScrollbar.SetPosByVal(value);
                }
                isScorllValChg = false;
            }
        }

        /// <summary>
        /// 当添加行之后 设置滚动条的值
        /// </summary>
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            // The base call runs first so the row collection and the built-in bar already include
            // the new rows. Invoke needs a window handle, hence the check; on the UI thread it
            // runs the resync at once, and from another thread it waits until the UI thread has
            // run it.
            base.OnRowsAdded(e);
            if (this.IsHandleCreated)
            {
                this.Invoke(new Action(() =>
                {
                    this.ReSetVScrollBar();
                }));
            }
        }

        /// <summary>
        /// 当删除行之后 设置滚动条的值
        /// </summary>
        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            if (this.IsHandleCreated)
            {
                // From another thread the reset is posted, not waited for: under Mono a drop-down's host
                // disposes the grid it holds on the finalizer thread, where an Invoke would wait for good.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() => { this.ReSetVScrollBar(); }));
                    return;
                }
                // On the UI thread Invoke simply runs the resync in place before returning.
                this.Invoke(new Action(() =>
                {
                    this.ReSetVScrollBar();
                }));
            }
        }

        /// <summary>
        /// 当添加列之后 设置滚动条的值
        /// </summary>
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            // A new column changes the total width, so the horizontal custom bar takes the
            // built-in bar's new range and position.
            base.OnColumnAdded(e);
            this.ReSetHScrollBar();
        }

        /// <summary>
        /// 当删除列之后 设置滚动条的值
        /// </summary>
        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            // A removed column shrinks the total width, so the horizontal bar is resynced the same
            // way.
            base.OnColumnRemoved(e);
            this.ReSetHScrollBar();
        }
        #endregion

        #region 重写鼠标滚轮事件--百推动行
        /// <summary>
        /// 重写鼠标滚轮事件.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Throttles fast wheel input. Within 0.2 s of the last handled event, only every
            // fourth event is passed on. When AddScrollRowCount is true, each handled event then
            // moves the first displayed row by ten. Any exception is swallowed without logging.
            try
            {
                // A change of direction clears count, restarting the counting cycle below.
                if ((e.Delta > 0) != prvDeltaDirect)
                {//如果反方向推滚轮, 立刻解锁
                    count = 0;
                }

                // count runs 1, 2, 3, 4 and then wraps to 0. An event that sees 0 after the wrap
                // passes the test below, whatever the time gap.
                if (count == 4)
                {
                    count = 0;
                }
                else
                {
                    count++;
                }

                // prvWhlTime starts at DateTime.MinValue, so the very first wheel event always
                // passes the time test.
                TimeSpan ts = DateTime.Now - prvWhlTime;

                // Example with events under 0.2 s apart in one direction: the first passes and
                // leaves count at 2, the next two are dropped, then one passes and leaves count at
                // 1. After that, three are dropped and the fourth passes. An event more than 0.2 s
                // after the last handled one always passes.
                if (count == 0 || ts.TotalSeconds > 0.2)
                {
                    count++;
                    base.OnMouseWheel(e);

                    prvWhlTime = DateTime.Now;
                    prvDeltaDirect = (e.Delta > 0);

                    // The base handler has already scrolled by the system amount; the assignments
                    // below replace that position with a ten-row jump.
                    if (AddScrollRowCount)
                    {
                        // 每次只滚动一行会触发OnRowEnter，触发OnRowEnter事件会将行置为选中状态
                        // 鼠标滚动时重新计算可显示的行数，整行滚动(当前显示的第一行会出现在顶部)
                        if (e.Delta > 0)
                        {
                            // Wheel up: example first row 25 becomes 15, and first row 7 becomes
                            // 0.
                            FirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex >= 10 ? FirstDisplayedScrollingRowIndex - 10 : 0;
                        }
                        else
                        {
                            // Wheel down with 100 rows: first row 40 becomes 50, and first row 95
                            // (at least 90) becomes 99.
                            FirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex >= RowCount - 10 ? RowCount - 1 : FirstDisplayedScrollingRowIndex + 10;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Position in the one-in-four cycle used by OnMouseWheel.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Time of the last wheel event that was passed on.
        /// </summary>
        private DateTime prvWhlTime;
        /// <summary>
        /// Direction of the last handled wheel event; true means the wheel moved up (positive
        /// Delta).
        /// </summary>
        private bool prvDeltaDirect;

        #endregion

        #region Private Variables

        /// <summary>是否添加滚动条一行(点鼠标滚轮)</summary> 
        [Browsable(false)]
        public bool AddScrollRowCount { get; set; } = true;

        /// <summary>竖向自定义滚动条</summary>
        public ColoredVScrollBar vScrollbar = new ColoredVScrollBar();
        /// <summary>横向自定义滚动条</summary>
        public ColoredHScrollBar hScrollbar = new ColoredHScrollBar();
        /// <summary>遮盖滚动条交叉位置的 孤独的一块</summary>
        private Panel coverScrollPanel = new Panel();

        #endregion

        #region Private Methods

        /// <summary>
        /// Custom-bar value for a row, taken at the middle of that row and rounded up. Example:
        /// eight visible rows of 32 px (256 in total) and a range of 64 give (96 - 16) / 256 * 64 =
        /// 20 for row 2.
        /// </summary>
        private int GetRowVscrollVal(int rwIdx)
        {
            int rowsTotalHeight = GetRowsHeight(RowCount - 1);
            return (int)Math.Ceiling(
                (double)((GetRowsHeight(rwIdx) - Rows[rwIdx].Height / 2f) / rowsTotalHeight * (vScrollbar.Maximum - vScrollbar.Minimum))
                );
        }

        /// <summary>
        /// Adds up the heights of visible rows from 0 through rwIdx inclusive; frozen rows count
        /// and hidden rows do not. rwIdx -1, as on an empty grid, gives 0.
        /// </summary>
        private int GetRowsHeight(int rwIdx)
        {
            int totHeight = 0;
            for (int i = 0; i <= rwIdx; i++)
            {
                if (Rows[i].Visible)
                    totHeight += Rows[i].Height;
            }
            return totHeight;
        }

        /// <summary>
        /// Column counterpart of GetRowVscrollVal. Example: four visible columns of 64 px (256 in
        /// total) and a range of 256 give (128 - 32) / 256 * 256 = 96 for column 1.
        /// </summary>
        private int GetColHscrollVal(int colIdx)
        {
            int colsTotalWidth = GetColumnsWidth(ColumnCount - 1);
            return (int)Math.Ceiling(
                (double)((GetColumnsWidth(colIdx) - Columns[colIdx].Width / 2f) / colsTotalWidth * (hScrollbar.Maximum - hScrollbar.Minimum))
                );
        }

        /// <summary>
        /// Adds up the widths of visible columns from index 0 through colIdx inclusive, in
        /// collection order rather than display order.
        /// </summary>
        private int GetColumnsWidth(int colIdx)
        {
            int totWidth = 0;
            for (int i = 0; i <= colIdx; i++)
            {
                if (Columns[i].Visible)
                    totWidth += Columns[i].Width;
            }
            return totWidth;
        }

        /// <summary>
        /// Copies size, location, range, step sizes and position from the built-in vertical bar,
        /// then brings the custom bar to the front so it is drawn over the built-in one. Failures
        /// are logged here.
        /// </summary>
        private void ReSetVScrollBar()
        {
            try
            {
                vScrollbar.Size = VerticalScrollBar.Size;
                vScrollbar.Location = VerticalScrollBar.Location;
                vScrollbar.Minimum = VerticalScrollBar.Minimum;
                vScrollbar.Maximum = VerticalScrollBar.Maximum;
                vScrollbar.SmallChange = VerticalScrollBar.SmallChange;
                vScrollbar.LargeChange = VerticalScrollBar.LargeChange;
                vScrollbar.SetPosByVal(VerticalScrollBar.Value);
                // The custom bar is shown only where the built-in bar is visible and custom bars
                // are enabled.
                vScrollbar.Visible = VerticalScrollBar.Visible && UseCustomerScrollBar;
                vScrollbar.BringToFront();
                // The corner panel depends on both bars, so it is recomputed after each one
                // changes.
                ReSetScrollPnl();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Horizontal counterpart of ReSetVScrollBar, without a try block: an exception here
        /// reaches the caller, for example the UseCustomerScrollBar setter or OnColumnAdded.
        /// </summary>
        private void ReSetHScrollBar()
        {
            hScrollbar.Size = HorizontalScrollBar.Size;
            hScrollbar.Location = HorizontalScrollBar.Location;
            hScrollbar.Minimum = HorizontalScrollBar.Minimum;
            hScrollbar.Maximum = HorizontalScrollBar.Maximum;
            hScrollbar.SmallChange = HorizontalScrollBar.SmallChange;
            hScrollbar.LargeChange = HorizontalScrollBar.LargeChange;
            hScrollbar.SetPosByVal(HorizontalScrollBar.Value);
            hScrollbar.Visible = HorizontalScrollBar.Visible && UseCustomerScrollBar;
            hScrollbar.BringToFront();
            ReSetScrollPnl();
        }

        /// <summary>
        /// Covers the square where both bars meet, taking its top and height from the horizontal
        /// bar and its left and width from the vertical bar. It is hidden whenever either built-in
        /// bar is hidden or custom bars are off.
        /// </summary>
        private void ReSetScrollPnl()
        {
            if (HorizontalScrollBar.Visible && VerticalScrollBar.Visible && UseCustomerScrollBar)
            {
                coverScrollPanel.Visible = true;
                coverScrollPanel.Top = HorizontalScrollBar.Top;
                coverScrollPanel.Height = HorizontalScrollBar.Height;
                coverScrollPanel.Left = VerticalScrollBar.Left;
                coverScrollPanel.Width = VerticalScrollBar.Width;
            }
            else
            {
                coverScrollPanel.Visible = false;
            }
        }

        /// <summary>
        /// 颜色处理函数
        /// </summary>
        /// <param name="correctionFactor">颜色深浅程度</param>
        public Color ChangeColor(Color color, float correctionFactor)
        {
            // A negative factor darkens by scaling each channel by 1 + factor; zero or a positive
            // factor lightens toward 255. Example: R 100 with -0.2 gives 80, and with 0.5 gives
            // (155 * 0.5 + 100) = 177.5, truncated to 177. Alpha is kept unchanged.
            float red = (float)color.R;
            float green = (float)color.G;
            float blue = (float)color.B;

            if (correctionFactor < 0)
            {
                correctionFactor = 1 + correctionFactor;
                red *= correctionFactor;
                green *= correctionFactor;
                blue *= correctionFactor;
            }
            else
            {
                red = (255 - red) * correctionFactor + red;
                green = (255 - green) * correctionFactor + green;
                blue = (255 - blue) * correctionFactor + blue;
            }
            // Clamping keeps factors below -1 or above 1 from producing channel values outside 0
            // to 255, which Color.FromArgb would reject.
            if (red < 0) red = 0;
            if (red > 255) red = 255;
            if (green < 0) green = 0;
            if (green > 255) green = 255;
            if (blue < 0) blue = 0;
            if (blue > 255) blue = 255;
            return Color.FromArgb((int)color.A, (int)red, (int)green, (int)blue);
        }

        /// <summary>
        /// ScrollBar.Value throws when set outside Minimum to Maximum, so the value is clamped
        /// first. Example: range 0 to 500 with val 620 sets 500.
        /// </summary>
        private void SetScrollBarVal(ScrollBar sb, int val)
        {
            if (sb.Minimum > val)
                sb.Value = sb.Minimum;
            else if (sb.Maximum < val)
                sb.Value = sb.Maximum;
            else
                sb.Value = val;
        }

        /// <summary>
        /// Recolors the drag parts of both custom bars and the corner panel with
        /// SystemColorConfig.ScrollBarBackColor, replacing the colors the brush_back_data setter
        /// took from GlobalValues. The drag-enter colors are left untouched.
        /// </summary>
        public void RefreshStyle()
        {
            try
            {
                this.vScrollbar.BtnDragColor = GlobalValues.SystemColorConfig.ScrollBarBackColor;
                this.hScrollbar.BtnDragColor = GlobalValues.SystemColorConfig.ScrollBarBackColor;
                this.coverScrollPanel.BackColor = GlobalValues.SystemColorConfig.ScrollBarBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 将表头现状写入列配置文件中.
        /// </summary>
        public void SaveColumnsHeadInfo()
        {
            // Rewrites the configuration file from the grid's current state. It re-reads the
            // existing entries, then walks display positions 0, 1, 2 and so on, taking for each
            // the column shown there and updating the matching entry's order, width and
            // visibility. An empty grid returns at once.
            try
            {
                if (Columns.Count == 0)
                {
                    return;
                }
                List<ColumnDisplayInfo> list = new List<ColumnDisplayInfo>();
                List<String> writeList = new List<string>();
                // Entries are read from the file that GetDefaultFile derives from strFilePath, but
                // the result is written to strFilePath itself.
                string localAppData = GlobalFunctions.GetDefaultFile(strFilePath);
                string[] lines = GlobalFunctions.getFileContent(localAppData);

                if (lines != null)
                {
                    writeList.Add("列字段名@列是否显示@列对齐方式@列显示顺序@列宽度@列简体中文名@列繁体中文名@列英文名@英文列宽度");
                    for (int i = 1; i < lines.Length; i++)
                    {
                        string s = lines[i].Trim();
                        if (!string.IsNullOrEmpty(s))
                        {
                            ColumnDisplayInfo info = new ColumnDisplayInfo();
                            info.MyReadString(s);
                            list.Add(info);
                        }
                    }

                    // Output order follows DisplayIndex. Example: a column dragged to the front
                    // gets shunxu "0" and is written first, whatever its collection index.
                    for (int i = 0; i < ColumnCount; i++)
                    {
                        for (int j = 0; j < ColumnCount; j++)
                        {
                            if (Columns[j].DisplayIndex == i)
                            {
                                for (int k = 0; k < list.Count; k++)
                                {
                                    // An entry whose field matches no column, or a column whose
                                    // Name matches no entry, is left out of the written file.
                                    if (Columns[j].Name == list[k].field)
                                    {
                                        // Display position, width and visibility are the only
                                        // values updated; names and alignment keep what the file
                                        // had.
                                        list[k].shunxu = i.ToString();
                                        list[k].SetColumnWidth(Columns[j].Width);
                                        if (Columns[j].Visible)
                                        {
                                            list[k].display = "1";
                                        }
                                        else
                                        {
                                            list[k].display = "0";
                                        }
                                        string newLine = list[k].MyToString();
                                        writeList.Add(newLine);
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }

                    // Only the header line was produced. The file lines, the parsed fields and the
                    // grid columns with their display indexes are logged for diagnosis, and the
                    // file is left as it is rather than cut to the header line.
                    if (writeList.Count < 2 && !strFilePath.IsNull())
                    {
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, "################");
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, Name);
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, lines.Length.ToString());
                        foreach (var item in lines)
                        {
                            GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, item.Trim());
                        }
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, list.Count.ToString());
                        foreach (var item in list)
                        {
                            GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, item.field.Trim());
                        }
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, Columns.Count.ToString());
                        foreach (DataGridViewColumn item in this.Columns)
                        {
                            GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, item.Name + "@" + item.DisplayIndex);
                        }
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, "################");
                    }
                    if (writeList.Count > 1)
                    {
                        GlobalFunctions.saveFileContent_UTF8(strFilePath, writeList);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
        /// <summary>字典相应dgv</summary>
        public string strFilePath = string.Empty;
    }
}
