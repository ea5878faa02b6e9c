/*
 * Extends the WinForms DataGridView into a styled grid whose columns, colors, layout and scroll
 * bars are driven by shared GlobalValues settings and by column display files. Columns come from
 * one of two places. The initColumns methods only fill the header-text list, the data-source-name
 * list and headerTitleDic in step. The InitColumns and InitSet overloads add real columns, then
 * hand the loaded ColumnDisplayInfo list to DataGridView_ColumnDisplay for visibility, alignment,
 * width and order, and SaveColumnsHeadInfo later writes the live layout back to strFilePath. The
 * style methods rebuild every cell style from a palette and must run after the columns exist,
 * because each column's current alignment picks its new style. ColoredVScrollBar and
 * ColoredHScrollBar children overlay the built-in bars and copy their size, place, range and
 * value, while the isScorllValChg flag marks changes that start on a colored bar so the sync
 * handlers copy only the range.
 */
using BaseLib.ZDDataGridViewColumn;
using BaseLib.ZDScrollBar;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls
{
    /// <summary>
    /// Owns three child controls, added to its own Controls collection in the constructor: the two
    /// colored scroll bars and a corner panel. All three stay hidden until the first scroll bar
    /// sync shows them.
    /// </summary>
    public class ZDDataGridView : DataGridView, IRefreshStyle
    {
        public bool UseCustomerStyle { get; set; } = true;

        /// <summary>
        /// OnCellClick checks this before widening a header-clicked column, and DgvCell_Paint
        /// checks it before drawing a sort glyph. When it is false, header clicks are left to the
        /// base grid alone.
        /// </summary>
        public bool IsShowSortColumn = true;

        /// <summary>
        /// Only setStyle and RefreshStyle(DrabetorGeInfo) read this. True paints grid lines in the
        /// palette's line color and false paints them in GlobalValues.MainBackColor. setFiveStyle
        /// and setSearchListStyle set GridColor without looking at it.
        /// </summary>
        public bool IsShowGridLine = true;

        /// <summary>
        /// Starting row height in pixels. Every style method overwrites it before applying it.
        /// setStyle, setFiveStyle and setSearchListStyle take GlobalValues.MarketListRowHeight, and
        /// RefreshStyle(DrabetorGeInfo) takes the line height in the DrabetorGeInfo.
        /// </summary>
        public int rowHeight = 22;

        /// <summary>
        /// Header texts appended by the initColumns methods. Entry i belongs with entry i of
        /// DataGridView_Columns_DataSourceName_List, so the two lists must always grow together.
        /// </summary>
        public List<string> DataGridView_Columns_HeaderText_List = new List<string>();

        /// <summary>
        /// Data source field names, parallel to the header text list. The initColumns methods
        /// append to it but never clear it, so calling two of them stacks both column sets.
        /// </summary>
        public List<string> DataGridView_Columns_DataSourceName_List = new List<string>();

        /// <summary>
        /// Maps a data source name to its header text, and DataGridView_ColumnDisplay uses it to
        /// replace the HeaderText of any column whose Name is a key. Add throws on a repeated key.
        /// For example, running initColumnsFiveMarket then initColumnsStockHK adds jiaoyisuo_name,
        /// currencyName and code, appends name to both lists, then throws on name. That leaves the
        /// lists at seven entries and the dictionary at six.
        /// </summary>
        public Dictionary<string, string> headerTitleDic = new Dictionary<string, string>();

        /// <summary>
        /// Drawn over the grid's own vertical bar. ReSetVScrollBar keeps its size, location, range,
        /// value and visibility equal to base.VerticalScrollBar.
        /// </summary>
        public ColoredVScrollBar vScrollbar = new ColoredVScrollBar();

        /// <summary>
        /// Drawn over the grid's own horizontal bar. ReSetHScrollBar keeps its size, location,
        /// range, value and visibility equal to base.HorizontalScrollBar.
        /// </summary>
        public ColoredHScrollBar hScrollbar = new ColoredHScrollBar();

        /// <summary>
        /// Filled square shown only while both built-in bars are visible, placed by ReSetScrollPnl
        /// over the corner where they meet. Its color comes from the brush_back_data setter and
        /// later from RefreshStyle().
        /// </summary>
        private Panel coverScrollPanel = new Panel();

        /// <summary>
        /// One-shot delayed repaint. ColoredHScrollbar_ValueChanged enables it after a drag moves
        /// the horizontal offset, and the tick handler repaints once and switches it off.
        /// </summary>
        private Timer tmrRefresh = new Timer();

        /// <summary>
        /// Stays true until ChkParentDelayRefresh runs while the grid has a top-level control.
        /// Until then, every runtime OnPaint repeats the parent check.
        /// </summary>
        private bool notSetDelay = true;

        /// <summary>
        /// Static, so it is shared by every grid. The DrabetorGeInfo overload of RefreshStyle reads it,
        /// while setStyle reads GlobalValues.GridFontSize.
        /// </summary>
        public static int GridFontSize = 10;

        /// <summary>
        /// Set to true by InitColumns(string) when no loaded entry has display "1", and never set
        /// back to false here. DataGridView_HideALLColumnDisplay hides every column only while it
        /// is true.
        /// </summary>
        public bool hideALLColumns;

        /// <summary>
        /// Column display file for this grid, stored by InitColumns(string). SaveColumnsHeadInfo
        /// reads its template through GlobalFunctions.GetDefaultFile(strFilePath) and writes the
        /// result to strFilePath itself.
        /// </summary>
        public string strFilePath = "";

        /// <summary>
        /// Backing field of brush_font_data. Assign through the property so the scroll bar buttons
        /// follow the change.
        /// </summary>
        private System.Drawing.Color brushFontData;

        /// <summary>
        /// Backing field of brush_back_data. The property setter also recolors both scroll bars and
        /// the corner panel.
        /// </summary>
        private System.Drawing.Color brushBackData;

        /// <summary>
        /// Header text color, used in the header cell styles built by the style methods.
        /// </summary>
        public System.Drawing.Color brush_font_header;

        /// <summary>
        /// Header background color. It is used in the header cell styles and as the fill
        /// DgvCell_Paint draws behind a sorted column's header.
        /// </summary>
        public System.Drawing.Color brush_back_header;

        /// <summary>
        /// When true, setStyle and RefreshStyle(DrabetorGeInfo) set the selection background equal
        /// to the data background, so a selected row keeps the normal background. setFiveStyle and
        /// setSearchListStyle do not read it.
        /// </summary>
        public bool NoSelColor;

        /// <summary>
        /// Ends as GlobalValues.buyForeColor after setStyle, setSearchListStyle and
        /// RefreshStyle(DrabetorGeInfo). setFiveStyle takes hangQing_Data_Color_Up_C from the
        /// DrabetorGeInfo instead.
        /// </summary>
        public System.Drawing.Color upColor;

        /// <summary>
        /// Ends as GlobalValues.saleForeColor after setStyle, setSearchListStyle and
        /// RefreshStyle(DrabetorGeInfo). setFiveStyle takes hangQing_Data_Color_Down_C instead.
        /// </summary>
        public System.Drawing.Color downColor;

        /// <summary>
        /// Ends as GlobalValues.MarketDataForeColor after setStyle, setSearchListStyle and
        /// RefreshStyle(DrabetorGeInfo). setFiveStyle takes hangQing_Data_Color_Change_C instead.
        /// </summary>
        public System.Drawing.Color changeColor;

        /// <summary>
        /// Ends equal to brush_font_data after setStyle, setSearchListStyle and
        /// RefreshStyle(DrabetorGeInfo). setFiveStyle uses hangQing_Data_Color_Same_C, falling back
        /// to brush_font_data when CommonFunction.isNull reports hangQing_Data_Color_Same as null.
        /// </summary>
        public System.Drawing.Color sameColor;

        /// <summary>
        /// White when CommonFunction.isNull reports hangQing_Selected_Border_Color as null,
        /// otherwise the DrabetorGeInfo color. RefreshStyle(DrabetorGeInfo) does not touch it, so
        /// it keeps the last value another style method set.
        /// </summary>
        public System.Drawing.Color rowBorderColor;

        /// <summary>
        /// Selection background placed into every cell style a style method builds. Changing it
        /// alone has no visible effect until a style method runs again.
        /// </summary>
        public System.Drawing.Color rowBackColor;

        /// <summary>
        /// Selection text color for the styles built by setStyle, setSearchListStyle and
        /// RefreshStyle(DrabetorGeInfo). setFiveStyle reads it only in its centered style and never
        /// assigns it. So there it holds whatever an earlier style method left, or Color.Empty if
        /// none ran.
        /// </summary>
        public System.Drawing.Color rowFontColor;

        /// <summary>
        /// True while a colored bar handler is moving the grid. VScrollbar_ValueChanged and
        /// HScrollbar_ValueChanged then copy only the range instead of resyncing, and
        /// ColoredHScrollbar_ValueChanged takes its column-mapping path instead of its pixel-offset
        /// path. Every handler that sets it clears it again on a normal return.
        /// </summary>
        private bool isScorllValChg;

        /// <summary>
        /// Everything is wired inside one try block. A failure part-way is logged and leaves the
        /// later subscriptions and child controls missing.
        /// </summary>
        public ZDDataGridView()
        {
            try
            {
                // Double buffering paints into an off-screen buffer, which keeps frequent value
                // updates from flickering. UpdateStyles applies the new style bits to the existing
                // window.
                base.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
                base.UpdateStyles();
                // Starting font only. setStyle, setFiveStyle, setSearchListStyle and
                // RefreshStyle(DrabetorGeInfo) each replace base.Font later.
                this.Font = GlobalValues.MainFont;
                // Handling DataError stops the base grid from showing its default error dialog.
                // The handler only logs the exception.
                base.DataError += new DataGridViewDataErrorEventHandler(this.DoubleBufferDataGridView_DataError);
                // The built-in bars stay in charge of scrolling. These four events per bar are how
                // the colored overlays learn of every change in visibility, size, location or
                // value.
                base.VerticalScrollBar.VisibleChanged += new EventHandler(this.VScrollBar_VisibleChanged);
                base.VerticalScrollBar.SizeChanged += new EventHandler(this.VScrollBar_SizeChanged);
                base.VerticalScrollBar.LocationChanged += new EventHandler(this.VScrollbar_LocationChanged);
                base.VerticalScrollBar.ValueChanged += new EventHandler(this.VScrollbar_ValueChanged);
                base.HorizontalScrollBar.VisibleChanged += new EventHandler(this.HScrollBar_VisibleChanged);
                base.HorizontalScrollBar.SizeChanged += new EventHandler(this.HScrollBar_SizeChanged);
                base.HorizontalScrollBar.LocationChanged += new EventHandler(this.HScrollbar_LocationChanged);
                base.HorizontalScrollBar.ValueChanged += new EventHandler(this.HScrollbar_ValueChanged);
                // Hidden until the first ReSetVScrollBar copies the built-in bar's Visible.
                this.vScrollbar.Visible = false;
                // The colored vertical bar reports drags through ValueChanged and arrow clicks
                // through UpBtnClick and DownBtnClick. Each handler turns these into a first
                // displayed row.
                this.vScrollbar.ValueChanged += new ColoredVScrollBar.ValueChangeHandle(this.ColoredVScrollbar_ValueChanged);
                this.vScrollbar.UpBtnClick += new ColoredVScrollBar.UpButtonClickHandle(this.ColoredVScrollbar_UpBtnClick);
                this.vScrollbar.DownBtnClick += new ColoredVScrollBar.DownButtonClickHandle(this.ColoredVScrollbar_DownBtnClick);
                // Added as a child of the grid itself, so it lies over the client area where the
                // built-in bar sits. ReSetVScrollBar calls BringToFront to keep it on top.
                base.Controls.Add(this.vScrollbar);
                this.hScrollbar.Visible = false;
                // Horizontal drags come through ValueChanged and arrow clicks through
                // RightBtnClick and LeftBtnClick. Drags become a pixel offset and clicks become a
                // first displayed column.
                this.hScrollbar.ValueChanged += new ColoredHScrollBar.ValueChangeHandle(this.ColoredHScrollbar_ValueChanged);
                this.hScrollbar.RightBtnClick += new ColoredHScrollBar.RightButtonClickHandle(this.ColoredHScrollbar_RightBtnClick);
                this.hScrollbar.LeftBtnClick += new ColoredHScrollBar.LeftButtonClickHandle(this.ColoredHScrollbar_LeftBtnClick);
                base.Controls.Add(this.hScrollbar);
                // Hidden until both built-in bars are visible at the same time.
                this.coverScrollPanel.Visible = false;
                base.Controls.Add(this.coverScrollPanel);
                // The interval is 500 ms and the timer starts disabled. Only a drag on the colored
                // horizontal bar enables it.
                this.tmrRefresh.Tick += new EventHandler(this.tmrRefresh_Tick);
                this.tmrRefresh.Enabled = false;
                this.tmrRefresh.Interval = 500;
            }
            catch (Exception ex)
            {
                // Constructor errors are logged rather than thrown, so forms still get an
                // instance.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reapplies the market style from GlobalValues.DrabetorGe, always with row heights changed. A
        /// null DrabetorGe leaves the grid unchanged.
        /// </summary>
        public void RefreshStyle(bool isTradeForm = false)
        {
            try
            {
                this.setStyle(GlobalValues.DrabetorGe, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Data text color. The setter also makes it the arrow color of both colored bars, but
        /// brush_back_data's setter overwrites that arrow color. All four style methods set the
        /// font color and then the background, so the arrows end in GlobalValues.DataGridGridColor.
        /// </summary>
        public System.Drawing.Color brush_font_data
        {
            get
            {
                return this.brushFontData;
            }
            set
            {
                this.brushFontData = value;
                this.vScrollbar.BtnForeColor = this.brush_font_data;
                this.hScrollbar.BtnForeColor = this.brush_font_data;
            }
        }

        /// <summary>
        /// Data background color. The setter paints the channels and button faces of both bars in
        /// it, takes the arrow, drag and drag-enter colors from GlobalValues, and colors the corner
        /// panel with GlobalValues.BtnDragColor.
        /// </summary>
        public System.Drawing.Color brush_back_data
        {
            get
            {
                return this.brushBackData;
            }
            set
            {
                this.brushBackData = value;
                this.vScrollbar.ChannelColor = this.brush_back_data;
                this.vScrollbar.BtnBackColor = this.brush_back_data;
                this.vScrollbar.BtnForeColor = GlobalValues.DataGridGridColor;
                this.hScrollbar.ChannelColor = this.brush_back_data;
                this.hScrollbar.BtnBackColor = this.brush_back_data;
                this.hScrollbar.BtnForeColor = GlobalValues.DataGridGridColor;
                // Drag and drag-enter colors come from GlobalValues, not from the palette
                // argument, so every style method gives the thumbs the same colors.
                this.vScrollbar.BtnDragColor = GlobalValues.BtnDragColor;
                this.vScrollbar.BtnDragEnterColor = GlobalValues.BtnDragEnterColor;
                this.hScrollbar.BtnDragColor = GlobalValues.BtnDragColor;
                this.hScrollbar.BtnDragEnterColor = GlobalValues.BtnDragEnterColor;
                // The corner panel matches the thumb drag color until RefreshStyle() replaces both
                // with SystemColorConfig.ScrollBarBackColor.
                this.coverScrollPanel.BackColor = GlobalValues.BtnDragColor;
            }
        }

        /// <summary>
        /// Applies a loaded layout to columns that already exist, walking grid columns by
        /// collection index i. Columns at an index at or past list.Count are hidden and given
        /// DisplayIndex i. For smaller i, entry list[i] is matched to the first column whose Name
        /// equals its field, and an entry naming no column changes nothing. Entries at or past
        /// Columns.Count are never read. Columns must therefore carry Name values, as the
        /// InitColumns(string) and InitSet methods give them.
        /// </summary>
        public void DataGridView_ColumnDisplay(List<ColumnDisplayInfo> list)
        {
            // One try covers the whole pass and the horizontal resync. An exception while moving
            // one column stops the pass there and is logged, leaving the later columns as they
            // were.
            try
            {
                for (int i = 0; i < base.Columns.Count; i++)
                {
                    // With three entries and five columns, columns 3 and 4 end hidden at display
                    // positions 3 and 4, whatever an earlier entry set for them by name.
                    if (list.Count <= i)
                    {
                        base.Columns[i].DisplayIndex = i;
                        base.Columns[i].Visible = false;
                    }
                    else
                    {
                        ColumnDisplayInfo displayInfo = list[i];
                        for (int j = 0; j < base.Columns.Count; j++)
                        {
                            DataGridViewColumn col = base.Columns[j];
                            // Matching is by column Name, not by position, so list order and
                            // collection order may differ.
                            if (displayInfo.field != col.Name)
                            {
                                continue;
                            }
                            // display "1" shows the column, and any other value hides it.
                            if (displayInfo.display == "1")
                            {
                                col.Visible = true;
                            }
                            else
                            {
                                col.Visible = false;
                            }
                            // duiqi "1", "3" and "2" give left, right and center; any other value
                            // leaves the alignment as it was. The style methods later read this
                            // alignment to choose each column's new style, so this is where it is
                            // kept.
                            if (displayInfo.duiqi == "1")
                            {
                                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            }
                            else if (displayInfo.duiqi == "3")
                            {
                                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                            else if (displayInfo.duiqi == "2")
                            {
                                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                            // int.TryParse sets result to 0 when the text is not a number, so a
                            // blank or malformed width becomes 0 before it is given to Width.
                            int result = 0;
                            int.TryParse(displayInfo.GetColumnWidth(), out result);
                            col.Width = result;
                            // A header registered by an initColumns method wins over the one the
                            // column got from its file. changeCodeName then receives the column.
                            if (headerTitleDic.ContainsKey(col.Name))
                            {
                                col.HeaderText = headerTitleDic[col.Name];
                                GlobalFunctions.changeCodeName(col);
                            }
                            int colDspIdx = col.DisplayIndex;
                            // shunxu is read as the wanted display position.
                            int wantIdx = GlobalFunctions.PaseInt(displayInfo.shunxu);
                            // A column already at its wanted position needs no move.
                            if (colDspIdx == wantIdx)
                            {
                                break;
                            }
                            else
                            {
                                bool finded = false;
                                // Finds the column now holding wantIdx and exchanges positions
                                // with it in two DisplayIndex assignments. The grid renumbers
                                // other columns on each assignment, so which column moves first
                                // depends on direction.
                                for (int k = 0; k < base.Columns.Count; k++)
                                {
                                    if (Columns[k].DisplayIndex == wantIdx)
                                    {
                                        if (colDspIdx > wantIdx)
                                        {
                                            // col lies right of wantIdx, so the occupant is moved
                                            // out to col's old position before col takes wantIdx.
                                            Columns[k].DisplayIndex = colDspIdx;
                                            col.DisplayIndex = wantIdx;
                                        }
                                        else
                                        {
                                            // col lies left of wantIdx, so col moves to wantIdx
                                            // first, and then the column that held it goes to
                                            // col's old position.
                                            col.DisplayIndex = wantIdx;
                                            Columns[k].DisplayIndex = colDspIdx;
                                        }
                                        finded = true;
                                        break;
                                    }
                                }
                                // A found occupant means the move is done.
                                if (finded)
                                {
                                    break;
                                }
                                else if (Columns.Count > wantIdx)
                                {
                                    // No column holds wantIdx, so col is moved there directly when
                                    // wantIdx is below Columns.Count. A wantIdx at or past
                                    // Columns.Count leaves col where it is.
                                    col.DisplayIndex = wantIdx;
                                    break;
                                }
                            }
                            // Only the first column with the matching Name is handled.
                            break;
                        }
                    }
                }
                // Width and visibility changes alter the horizontal range, so the colored
                // horizontal bar is resynced.
                this.ReSetHScrollBar();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Appends three header and field pairs (name, price, quantity) to the two lists and
        /// headerTitleDic, and creates no grid columns. The dictionary value is read back as the
        /// header list's last entry, so the list Add must come first.
        /// </summary>
        public void initColumnsFiveMarket()
        {
            try
            {
                this.DataGridView_Columns_HeaderText_List.Add("名称");
                this.DataGridView_Columns_DataSourceName_List.Add("name");
                this.headerTitleDic.Add("name", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("报价");
                this.DataGridView_Columns_DataSourceName_List.Add("price");
                this.headerTitleDic.Add("price", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("数量");
                this.DataGridView_Columns_DataSourceName_List.Add("quantity");
                this.headerTitleDic.Add("quantity", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Appends 26 quote header and field pairs, from jiaoyisuo_name through upDownPercent, to
        /// the lists and headerTitleDic only. A field that is already a key throws at its
        /// dictionary Add; the exception is logged and the pairs after it are skipped.
        /// </summary>
        public void initColumnsStockHK()
        {
            try
            {
                // These first four header texts are the literals setFiveStyle checks to left-align
                // a column, once DataGridView_ColumnDisplay copies them onto columns through
                // headerTitleDic.
                this.DataGridView_Columns_HeaderText_List.Add("交易所");
                this.DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_name");
                this.headerTitleDic.Add("jiaoyisuo_name", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("货币");
                this.DataGridView_Columns_DataSourceName_List.Add("currencyName");
                this.headerTitleDic.Add("currencyName", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约");
                this.DataGridView_Columns_DataSourceName_List.Add("code");
                this.headerTitleDic.Add("code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("名称");
                this.DataGridView_Columns_DataSourceName_List.Add("name");
                this.headerTitleDic.Add("name", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交额");
                this.DataGridView_Columns_DataSourceName_List.Add("total");
                this.headerTitleDic.Add("total", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("最新价");
                this.DataGridView_Columns_DataSourceName_List.Add("currPrice");
                this.headerTitleDic.Add("currPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("买价");
                this.DataGridView_Columns_DataSourceName_List.Add("buyPrice");
                this.headerTitleDic.Add("buyPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("买量");
                this.DataGridView_Columns_DataSourceName_List.Add("buyNumber");
                this.headerTitleDic.Add("buyNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("卖价");
                this.DataGridView_Columns_DataSourceName_List.Add("salePrice");
                this.headerTitleDic.Add("salePrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("卖量");
                this.DataGridView_Columns_DataSourceName_List.Add("saleNumber");
                this.headerTitleDic.Add("saleNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("涨跌");
                this.DataGridView_Columns_DataSourceName_List.Add("upDown");
                this.headerTitleDic.Add("upDown", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("持仓量");
                this.DataGridView_Columns_DataSourceName_List.Add("holdNumber");
                this.headerTitleDic.Add("holdNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交量");
                this.DataGridView_Columns_DataSourceName_List.Add("totalNumber");
                this.headerTitleDic.Add("totalNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("均价");
                this.DataGridView_Columns_DataSourceName_List.Add("advPrice");
                this.headerTitleDic.Add("advPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("开盘价");
                this.DataGridView_Columns_DataSourceName_List.Add("open");
                this.headerTitleDic.Add("open", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("前收盘");
                this.DataGridView_Columns_DataSourceName_List.Add("oldClose");
                this.headerTitleDic.Add("oldClose", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("结算价");
                this.DataGridView_Columns_DataSourceName_List.Add("tradePrice");
                this.headerTitleDic.Add("tradePrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("前结算");
                this.DataGridView_Columns_DataSourceName_List.Add("oldTradePrice");
                this.headerTitleDic.Add("oldTradePrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("跌停价");
                this.DataGridView_Columns_DataSourceName_List.Add("minReducePrice");
                this.headerTitleDic.Add("minReducePrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("涨停价");
                this.DataGridView_Columns_DataSourceName_List.Add("maxAddPrice");
                this.headerTitleDic.Add("maxAddPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("现手");
                this.DataGridView_Columns_DataSourceName_List.Add("currNumber");
                this.headerTitleDic.Add("currNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("前持仓");
                this.DataGridView_Columns_DataSourceName_List.Add("oldNumber");
                this.headerTitleDic.Add("oldNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("最低价");
                this.DataGridView_Columns_DataSourceName_List.Add("low");
                this.headerTitleDic.Add("low", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("最高价");
                this.DataGridView_Columns_DataSourceName_List.Add("high");
                this.headerTitleDic.Add("high", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("收盘价");
                this.DataGridView_Columns_DataSourceName_List.Add("close");
                this.headerTitleDic.Add("close", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("涨幅%");
                this.DataGridView_Columns_DataSourceName_List.Add("upDownPercent");
                this.headerTitleDic.Add("upDownPercent", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Appends the same 26 pairs in the same order as initColumnsStockHK. The two share every
        /// key, so running both on one grid throws at the first pair.
        /// </summary>
        public void initColumnsFuture()
        {
            try
            {
                this.DataGridView_Columns_HeaderText_List.Add("交易所");
                this.DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_name");
                this.headerTitleDic.Add("jiaoyisuo_name", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("货币");
                this.DataGridView_Columns_DataSourceName_List.Add("currencyName");
                this.headerTitleDic.Add("currencyName", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约");
                this.DataGridView_Columns_DataSourceName_List.Add("code");
                this.headerTitleDic.Add("code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("名称");
                this.DataGridView_Columns_DataSourceName_List.Add("name");
                this.headerTitleDic.Add("name", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交额");
                this.DataGridView_Columns_DataSourceName_List.Add("total");
                this.headerTitleDic.Add("total", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("最新价");
                this.DataGridView_Columns_DataSourceName_List.Add("currPrice");
                this.headerTitleDic.Add("currPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("买价");
                this.DataGridView_Columns_DataSourceName_List.Add("buyPrice");
                this.headerTitleDic.Add("buyPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("买量");
                this.DataGridView_Columns_DataSourceName_List.Add("buyNumber");
                this.headerTitleDic.Add("buyNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("卖价");
                this.DataGridView_Columns_DataSourceName_List.Add("salePrice");
                this.headerTitleDic.Add("salePrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("卖量");
                this.DataGridView_Columns_DataSourceName_List.Add("saleNumber");
                this.headerTitleDic.Add("saleNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("涨跌");
                this.DataGridView_Columns_DataSourceName_List.Add("upDown");
                this.headerTitleDic.Add("upDown", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("持仓量");
                this.DataGridView_Columns_DataSourceName_List.Add("holdNumber");
                this.headerTitleDic.Add("holdNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交量");
                this.DataGridView_Columns_DataSourceName_List.Add("totalNumber");
                this.headerTitleDic.Add("totalNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("均价");
                this.DataGridView_Columns_DataSourceName_List.Add("advPrice");
                this.headerTitleDic.Add("advPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("开盘价");
                this.DataGridView_Columns_DataSourceName_List.Add("open");
                this.headerTitleDic.Add("open", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("前收盘");
                this.DataGridView_Columns_DataSourceName_List.Add("oldClose");
                this.headerTitleDic.Add("oldClose", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("结算价");
                this.DataGridView_Columns_DataSourceName_List.Add("tradePrice");
                this.headerTitleDic.Add("tradePrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("前结算");
                this.DataGridView_Columns_DataSourceName_List.Add("oldTradePrice");
                this.headerTitleDic.Add("oldTradePrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("跌停价");
                this.DataGridView_Columns_DataSourceName_List.Add("minReducePrice");
                this.headerTitleDic.Add("minReducePrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("涨停价");
                this.DataGridView_Columns_DataSourceName_List.Add("maxAddPrice");
                this.headerTitleDic.Add("maxAddPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("现手");
                this.DataGridView_Columns_DataSourceName_List.Add("currNumber");
                this.headerTitleDic.Add("currNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("前持仓");
                this.DataGridView_Columns_DataSourceName_List.Add("oldNumber");
                this.headerTitleDic.Add("oldNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("最低价");
                this.DataGridView_Columns_DataSourceName_List.Add("low");
                this.headerTitleDic.Add("low", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("最高价");
                this.DataGridView_Columns_DataSourceName_List.Add("high");
                this.headerTitleDic.Add("high", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("收盘价");
                this.DataGridView_Columns_DataSourceName_List.Add("close");
                this.headerTitleDic.Add("close", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("涨幅%");
                this.DataGridView_Columns_DataSourceName_List.Add("upDownPercent");
                this.headerTitleDic.Add("upDownPercent", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Appends 25 order header and field pairs, from currencyNo through shouxufei. Because code
        /// and name are also keys of the quote lists, combining it with initColumnsStockHK or
        /// initColumnsFuture throws at code.
        /// </summary>
        public void initColumnsFutureOrder()
        {
            try
            {
                this.DataGridView_Columns_HeaderText_List.Add("货币");
                this.DataGridView_Columns_DataSourceName_List.Add("currencyNo");
                this.headerTitleDic.Add("currencyNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约");
                this.DataGridView_Columns_DataSourceName_List.Add("code");
                this.headerTitleDic.Add("code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约名称");
                this.DataGridView_Columns_DataSourceName_List.Add("name");
                this.headerTitleDic.Add("name", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("定单编号");
                this.DataGridView_Columns_DataSourceName_List.Add("orderNo");
                this.headerTitleDic.Add("orderNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("资金账号");
                this.DataGridView_Columns_DataSourceName_List.Add("accountNo");
                this.headerTitleDic.Add("accountNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托状态");
                this.DataGridView_Columns_DataSourceName_List.Add("status");
                this.headerTitleDic.Add("status", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("买卖");
                this.DataGridView_Columns_DataSourceName_List.Add("buySale");
                this.headerTitleDic.Add("buySale", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托价");
                this.DataGridView_Columns_DataSourceName_List.Add("tradePrice");
                this.headerTitleDic.Add("tradePrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托量");
                this.DataGridView_Columns_DataSourceName_List.Add("tradeNumber");
                this.headerTitleDic.Add("tradeNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交量");
                this.DataGridView_Columns_DataSourceName_List.Add("okNumber");
                this.headerTitleDic.Add("okNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交均价");
                this.DataGridView_Columns_DataSourceName_List.Add("okAdvPrice");
                this.headerTitleDic.Add("okAdvPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托时间");
                this.DataGridView_Columns_DataSourceName_List.Add("time");
                this.headerTitleDic.Add("time", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("定单类型");
                this.DataGridView_Columns_DataSourceName_List.Add("orderType");
                this.headerTitleDic.Add("orderType", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("下单类型");
                this.DataGridView_Columns_DataSourceName_List.Add("tradeType");
                this.headerTitleDic.Add("tradeType", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("触发价格");
                this.DataGridView_Columns_DataSourceName_List.Add("triggerPrice");
                this.headerTitleDic.Add("triggerPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("有效日期");
                this.DataGridView_Columns_DataSourceName_List.Add("validDate");
                this.headerTitleDic.Add("validDate", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托日期");
                this.DataGridView_Columns_DataSourceName_List.Add("date");
                this.headerTitleDic.Add("date", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("下单人");
                this.DataGridView_Columns_DataSourceName_List.Add("xiadanUser");
                this.headerTitleDic.Add("xiadanUser", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("撤单人");
                this.DataGridView_Columns_DataSourceName_List.Add("chedanUser");
                this.headerTitleDic.Add("chedanUser", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("撤单时间");
                this.DataGridView_Columns_DataSourceName_List.Add("chedanTime");
                this.headerTitleDic.Add("chedanTime", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("反馈信息");
                this.DataGridView_Columns_DataSourceName_List.Add("responseInfo");
                this.headerTitleDic.Add("responseInfo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("交易所");
                this.DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_code");
                this.headerTitleDic.Add("jiaoyisuo_code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("本地号");
                this.DataGridView_Columns_DataSourceName_List.Add("localNo");
                this.headerTitleDic.Add("localNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("系统号");
                this.DataGridView_Columns_DataSourceName_List.Add("systemNo");
                this.headerTitleDic.Add("systemNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交手续费");
                this.DataGridView_Columns_DataSourceName_List.Add("shouxufei");
                this.headerTitleDic.Add("shouxufei", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Appends the same 25 pairs in the same order as initColumnsFutureOrder.
        /// </summary>
        public void initColumnsStockHKOrder()
        {
            try
            {
                this.DataGridView_Columns_HeaderText_List.Add("货币");
                this.DataGridView_Columns_DataSourceName_List.Add("currencyNo");
                this.headerTitleDic.Add("currencyNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约");
                this.DataGridView_Columns_DataSourceName_List.Add("code");
                this.headerTitleDic.Add("code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约名称");
                this.DataGridView_Columns_DataSourceName_List.Add("name");
                this.headerTitleDic.Add("name", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("定单编号");
                this.DataGridView_Columns_DataSourceName_List.Add("orderNo");
                this.headerTitleDic.Add("orderNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("资金账号");
                this.DataGridView_Columns_DataSourceName_List.Add("accountNo");
                this.headerTitleDic.Add("accountNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托状态");
                this.DataGridView_Columns_DataSourceName_List.Add("status");
                this.headerTitleDic.Add("status", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("买卖");
                this.DataGridView_Columns_DataSourceName_List.Add("buySale");
                this.headerTitleDic.Add("buySale", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托价");
                this.DataGridView_Columns_DataSourceName_List.Add("tradePrice");
                this.headerTitleDic.Add("tradePrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托量");
                this.DataGridView_Columns_DataSourceName_List.Add("tradeNumber");
                this.headerTitleDic.Add("tradeNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交量");
                this.DataGridView_Columns_DataSourceName_List.Add("okNumber");
                this.headerTitleDic.Add("okNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交均价");
                this.DataGridView_Columns_DataSourceName_List.Add("okAdvPrice");
                this.headerTitleDic.Add("okAdvPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托时间");
                this.DataGridView_Columns_DataSourceName_List.Add("time");
                this.headerTitleDic.Add("time", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("定单类型");
                this.DataGridView_Columns_DataSourceName_List.Add("orderType");
                this.headerTitleDic.Add("orderType", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("下单类型");
                this.DataGridView_Columns_DataSourceName_List.Add("tradeType");
                this.headerTitleDic.Add("tradeType", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("触发价格");
                this.DataGridView_Columns_DataSourceName_List.Add("triggerPrice");
                this.headerTitleDic.Add("triggerPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("有效日期");
                this.DataGridView_Columns_DataSourceName_List.Add("validDate");
                this.headerTitleDic.Add("validDate", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托日期");
                this.DataGridView_Columns_DataSourceName_List.Add("date");
                this.headerTitleDic.Add("date", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("下单人");
                this.DataGridView_Columns_DataSourceName_List.Add("xiadanUser");
                this.headerTitleDic.Add("xiadanUser", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("撤单人");
                this.DataGridView_Columns_DataSourceName_List.Add("chedanUser");
                this.headerTitleDic.Add("chedanUser", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("撤单时间");
                this.DataGridView_Columns_DataSourceName_List.Add("chedanTime");
                this.headerTitleDic.Add("chedanTime", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("反馈信息");
                this.DataGridView_Columns_DataSourceName_List.Add("responseInfo");
                this.headerTitleDic.Add("responseInfo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("交易所");
                this.DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_code");
                this.headerTitleDic.Add("jiaoyisuo_code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("本地号");
                this.DataGridView_Columns_DataSourceName_List.Add("localNo");
                this.headerTitleDic.Add("localNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("系统号");
                this.DataGridView_Columns_DataSourceName_List.Add("systemNo");
                this.headerTitleDic.Add("systemNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交手续费");
                this.DataGridView_Columns_DataSourceName_List.Add("shouxufei");
                this.headerTitleDic.Add("shouxufei", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Appends 26 pairs: the initColumnsFutureOrder list with restNumber inserted after
        /// tradeNumber. initColumnsStockHKGuaDan appends the same pairs.
        /// </summary>
        public void initColumnsFuturesGuaDan()
        {
            try
            {
                this.DataGridView_Columns_HeaderText_List.Add("货币");
                this.DataGridView_Columns_DataSourceName_List.Add("currencyNo");
                this.headerTitleDic.Add("currencyNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约");
                this.DataGridView_Columns_DataSourceName_List.Add("code");
                this.headerTitleDic.Add("code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约名称");
                this.DataGridView_Columns_DataSourceName_List.Add("name");
                this.headerTitleDic.Add("name", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("定单编号");
                this.DataGridView_Columns_DataSourceName_List.Add("orderNo");
                this.headerTitleDic.Add("orderNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("资金账号");
                this.DataGridView_Columns_DataSourceName_List.Add("accountNo");
                this.headerTitleDic.Add("accountNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托状态");
                this.DataGridView_Columns_DataSourceName_List.Add("status");
                this.headerTitleDic.Add("status", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("买卖");
                this.DataGridView_Columns_DataSourceName_List.Add("buySale");
                this.headerTitleDic.Add("buySale", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托价");
                this.DataGridView_Columns_DataSourceName_List.Add("tradePrice");
                this.headerTitleDic.Add("tradePrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托量");
                this.DataGridView_Columns_DataSourceName_List.Add("tradeNumber");
                this.headerTitleDic.Add("tradeNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                // restNumber is the one field this list has that the order lists lack.
                this.DataGridView_Columns_HeaderText_List.Add("剩余数量");
                this.DataGridView_Columns_DataSourceName_List.Add("restNumber");
                this.headerTitleDic.Add("restNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交量");
                this.DataGridView_Columns_DataSourceName_List.Add("okNumber");
                this.headerTitleDic.Add("okNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交均价");
                this.DataGridView_Columns_DataSourceName_List.Add("okAdvPrice");
                this.headerTitleDic.Add("okAdvPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托时间");
                this.DataGridView_Columns_DataSourceName_List.Add("time");
                this.headerTitleDic.Add("time", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("定单类型");
                this.DataGridView_Columns_DataSourceName_List.Add("orderType");
                this.headerTitleDic.Add("orderType", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("下单类型");
                this.DataGridView_Columns_DataSourceName_List.Add("tradeType");
                this.headerTitleDic.Add("tradeType", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("触发价格");
                this.DataGridView_Columns_DataSourceName_List.Add("triggerPrice");
                this.headerTitleDic.Add("triggerPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("有效日期");
                this.DataGridView_Columns_DataSourceName_List.Add("validDate");
                this.headerTitleDic.Add("validDate", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托日期");
                this.DataGridView_Columns_DataSourceName_List.Add("date");
                this.headerTitleDic.Add("date", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("下单人");
                this.DataGridView_Columns_DataSourceName_List.Add("xiadanUser");
                this.headerTitleDic.Add("xiadanUser", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("撤单人");
                this.DataGridView_Columns_DataSourceName_List.Add("chedanUser");
                this.headerTitleDic.Add("chedanUser", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("撤单时间");
                this.DataGridView_Columns_DataSourceName_List.Add("chedanTime");
                this.headerTitleDic.Add("chedanTime", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("反馈信息");
                this.DataGridView_Columns_DataSourceName_List.Add("responseInfo");
                this.headerTitleDic.Add("responseInfo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("交易所");
                this.DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_code");
                this.headerTitleDic.Add("jiaoyisuo_code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("本地号");
                this.DataGridView_Columns_DataSourceName_List.Add("localNo");
                this.headerTitleDic.Add("localNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("系统号");
                this.DataGridView_Columns_DataSourceName_List.Add("systemNo");
                this.headerTitleDic.Add("systemNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交手续费");
                this.DataGridView_Columns_DataSourceName_List.Add("shouxufei");
                this.headerTitleDic.Add("shouxufei", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Appends the same 26 pairs in the same order as initColumnsFuturesGuaDan.
        /// </summary>
        public void initColumnsStockHKGuaDan()
        {
            try
            {
                this.DataGridView_Columns_HeaderText_List.Add("货币");
                this.DataGridView_Columns_DataSourceName_List.Add("currencyNo");
                this.headerTitleDic.Add("currencyNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约");
                this.DataGridView_Columns_DataSourceName_List.Add("code");
                this.headerTitleDic.Add("code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约名称");
                this.DataGridView_Columns_DataSourceName_List.Add("name");
                this.headerTitleDic.Add("name", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("定单编号");
                this.DataGridView_Columns_DataSourceName_List.Add("orderNo");
                this.headerTitleDic.Add("orderNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("资金账号");
                this.DataGridView_Columns_DataSourceName_List.Add("accountNo");
                this.headerTitleDic.Add("accountNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托状态");
                this.DataGridView_Columns_DataSourceName_List.Add("status");
                this.headerTitleDic.Add("status", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("买卖");
                this.DataGridView_Columns_DataSourceName_List.Add("buySale");
                this.headerTitleDic.Add("buySale", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托价");
                this.DataGridView_Columns_DataSourceName_List.Add("tradePrice");
                this.headerTitleDic.Add("tradePrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托量");
                this.DataGridView_Columns_DataSourceName_List.Add("tradeNumber");
                this.headerTitleDic.Add("tradeNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("剩余数量");
                this.DataGridView_Columns_DataSourceName_List.Add("restNumber");
                this.headerTitleDic.Add("restNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交量");
                this.DataGridView_Columns_DataSourceName_List.Add("okNumber");
                this.headerTitleDic.Add("okNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交均价");
                this.DataGridView_Columns_DataSourceName_List.Add("okAdvPrice");
                this.headerTitleDic.Add("okAdvPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托时间");
                this.DataGridView_Columns_DataSourceName_List.Add("time");
                this.headerTitleDic.Add("time", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("定单类型");
                this.DataGridView_Columns_DataSourceName_List.Add("orderType");
                this.headerTitleDic.Add("orderType", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("下单类型");
                this.DataGridView_Columns_DataSourceName_List.Add("tradeType");
                this.headerTitleDic.Add("tradeType", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("触发价格");
                this.DataGridView_Columns_DataSourceName_List.Add("triggerPrice");
                this.headerTitleDic.Add("triggerPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("有效日期");
                this.DataGridView_Columns_DataSourceName_List.Add("validDate");
                this.headerTitleDic.Add("validDate", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("委托日期");
                this.DataGridView_Columns_DataSourceName_List.Add("date");
                this.headerTitleDic.Add("date", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("下单人");
                this.DataGridView_Columns_DataSourceName_List.Add("xiadanUser");
                this.headerTitleDic.Add("xiadanUser", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("撤单人");
                this.DataGridView_Columns_DataSourceName_List.Add("chedanUser");
                this.headerTitleDic.Add("chedanUser", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("撤单时间");
                this.DataGridView_Columns_DataSourceName_List.Add("chedanTime");
                this.headerTitleDic.Add("chedanTime", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("反馈信息");
                this.DataGridView_Columns_DataSourceName_List.Add("responseInfo");
                this.headerTitleDic.Add("responseInfo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("交易所");
                this.DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_code");
                this.headerTitleDic.Add("jiaoyisuo_code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("本地号");
                this.DataGridView_Columns_DataSourceName_List.Add("localNo");
                this.headerTitleDic.Add("localNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("系统号");
                this.DataGridView_Columns_DataSourceName_List.Add("systemNo");
                this.headerTitleDic.Add("systemNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("成交手续费");
                this.DataGridView_Columns_DataSourceName_List.Add("shouxufei");
                this.headerTitleDic.Add("shouxufei", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Appends 16 holding header and field pairs, from code through optionProfit. okAdvPrice
        /// and okNumber get header texts here that differ from the order lists, so a key's header
        /// depends on which method filled headerTitleDic.
        /// </summary>
        public void initColumnsFutureHold()
        {
            try
            {
                this.DataGridView_Columns_HeaderText_List.Add("合约");
                this.DataGridView_Columns_DataSourceName_List.Add("code");
                this.headerTitleDic.Add("code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约名称");
                this.DataGridView_Columns_DataSourceName_List.Add("name");
                this.headerTitleDic.Add("name", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("买卖");
                this.DataGridView_Columns_DataSourceName_List.Add("buySale");
                this.headerTitleDic.Add("buySale", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("持仓均价");
                this.DataGridView_Columns_DataSourceName_List.Add("okAdvPrice");
                this.headerTitleDic.Add("okAdvPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("数量");
                this.DataGridView_Columns_DataSourceName_List.Add("okNumber");
                this.headerTitleDic.Add("okNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("开仓均价");
                this.DataGridView_Columns_DataSourceName_List.Add("openPrice");
                this.headerTitleDic.Add("openPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("浮动盈利");
                this.DataGridView_Columns_DataSourceName_List.Add("preFuYing");
                this.headerTitleDic.Add("preFuYing", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("盯市盈亏");
                this.DataGridView_Columns_DataSourceName_List.Add("todayFuYing");
                this.headerTitleDic.Add("todayFuYing", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("交割日期");
                this.DataGridView_Columns_DataSourceName_List.Add("deliveryDate");
                this.headerTitleDic.Add("deliveryDate", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("持仓类型");
                this.DataGridView_Columns_DataSourceName_List.Add("chicangType");
                this.headerTitleDic.Add("chicangType", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约类型");
                this.DataGridView_Columns_DataSourceName_List.Add("codeType");
                this.headerTitleDic.Add("codeType", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("交易所");
                this.DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_code");
                this.headerTitleDic.Add("jiaoyisuo_code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("资金账号");
                this.DataGridView_Columns_DataSourceName_List.Add("accountNo");
                this.headerTitleDic.Add("accountNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("现价");
                this.DataGridView_Columns_DataSourceName_List.Add("currPrice");
                this.headerTitleDic.Add("currPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("期权价值");
                this.DataGridView_Columns_DataSourceName_List.Add("optionValue");
                this.headerTitleDic.Add("optionValue", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("期权净盈亏");
                this.DataGridView_Columns_DataSourceName_List.Add("optionProfit");
                this.headerTitleDic.Add("optionProfit", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Appends the same 16 pairs in the same order as initColumnsFutureHold.
        /// </summary>
        public void initColumnsStockHKHold()
        {
            try
            {
                this.DataGridView_Columns_HeaderText_List.Add("合约");
                this.DataGridView_Columns_DataSourceName_List.Add("code");
                this.headerTitleDic.Add("code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约名称");
                this.DataGridView_Columns_DataSourceName_List.Add("name");
                this.headerTitleDic.Add("name", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("买卖");
                this.DataGridView_Columns_DataSourceName_List.Add("buySale");
                this.headerTitleDic.Add("buySale", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("持仓均价");
                this.DataGridView_Columns_DataSourceName_List.Add("okAdvPrice");
                this.headerTitleDic.Add("okAdvPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("数量");
                this.DataGridView_Columns_DataSourceName_List.Add("okNumber");
                this.headerTitleDic.Add("okNumber", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("开仓均价");
                this.DataGridView_Columns_DataSourceName_List.Add("openPrice");
                this.headerTitleDic.Add("openPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("浮动盈利");
                this.DataGridView_Columns_DataSourceName_List.Add("preFuYing");
                this.headerTitleDic.Add("preFuYing", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("盯市盈亏");
                this.DataGridView_Columns_DataSourceName_List.Add("todayFuYing");
                this.headerTitleDic.Add("todayFuYing", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("交割日期");
                this.DataGridView_Columns_DataSourceName_List.Add("deliveryDate");
                this.headerTitleDic.Add("deliveryDate", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("持仓类型");
                this.DataGridView_Columns_DataSourceName_List.Add("chicangType");
                this.headerTitleDic.Add("chicangType", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("合约类型");
                this.DataGridView_Columns_DataSourceName_List.Add("codeType");
                this.headerTitleDic.Add("codeType", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("交易所");
                this.DataGridView_Columns_DataSourceName_List.Add("jiaoyisuo_code");
                this.headerTitleDic.Add("jiaoyisuo_code", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("资金账号");
                this.DataGridView_Columns_DataSourceName_List.Add("accountNo");
                this.headerTitleDic.Add("accountNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("现价");
                this.DataGridView_Columns_DataSourceName_List.Add("currPrice");
                this.headerTitleDic.Add("currPrice", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("期权价值");
                this.DataGridView_Columns_DataSourceName_List.Add("optionValue");
                this.headerTitleDic.Add("optionValue", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("期权净盈亏");
                this.DataGridView_Columns_DataSourceName_List.Add("optionProfit");
                this.headerTitleDic.Add("optionProfit", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the pairs from a column display file instead of literals, ordered by shunxu. The
        /// parameter hides the strFilePath field, which stays unchanged, so SaveColumnsHeadInfo
        /// does not learn this path.
        /// </summary>
        public void initColumnsFuturesAccount(string strFilePath)
        {
            try
            {
                new ColumnDisplayInfo();
                List<ColumnDisplayInfo> lstData = GlobalFunctions.LoadColumnDisplayData(strFilePath);
                // For each position j from 0 to Count-1, the inner loop appends every entry whose
                // shunxu is j, so entries come out sorted by shunxu. For example, shunxu values 2,
                // 0, 1 append the second entry, then the third, then the first. An entry with
                // shunxu outside 0..Count-1 is never appended, and entries sharing a shunxu are
                // appended in file order. A shunxu that int.Parse cannot read throws, is logged,
                // and stops the build part-way.
                for (int j = 0; j < lstData.Count; j++)
                {
                    for (int i = 0; i < lstData.Count; i++)
                    {
                        if (j != int.Parse(lstData[i].shunxu))
                        {
                            continue;
                        }
                        // GlobalValues.currentLanguage picks the name column: zh-CN, zh-TW and
                        // en-US select their own name, and any other value falls back to
                        // name_zh_CN.
                        if (GlobalValues.currentLanguage == "zh-CN")
                        {
                            this.DataGridView_Columns_HeaderText_List.Add(lstData[i].name_zh_CN);
                        }
                        else if (GlobalValues.currentLanguage == "zh-TW")
                        {
                            this.DataGridView_Columns_HeaderText_List.Add(lstData[i].name_zh_TW);
                        }
                        else if (GlobalValues.currentLanguage == "en-US")
                        {
                            this.DataGridView_Columns_HeaderText_List.Add(lstData[i].name_en_US);
                        }
                        else
                        {
                            this.DataGridView_Columns_HeaderText_List.Add(lstData[i].name_zh_CN);
                        }
                        this.DataGridView_Columns_DataSourceName_List.Add(lstData[i].field);
                        // field is the dictionary key, so a field listed twice throws here after
                        // both lists have already taken the pair.
                        this.headerTitleDic.Add(lstData[i].field, this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Appends 25 account header and field pairs, from accountNo through userBalance, from
        /// literals. Unlike initColumnsFuturesAccount, it reads no file.
        /// </summary>
        public void initColumnsStockHKAccount()
        {
            try
            {
                this.DataGridView_Columns_HeaderText_List.Add("资金帐号");
                this.DataGridView_Columns_DataSourceName_List.Add("accountNo");
                this.headerTitleDic.Add("accountNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("货币");
                this.DataGridView_Columns_DataSourceName_List.Add("currencyNo");
                this.headerTitleDic.Add("currencyNo", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("今权益");
                this.DataGridView_Columns_DataSourceName_List.Add("todayTotal");
                this.headerTitleDic.Add("todayTotal", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("今可用");
                this.DataGridView_Columns_DataSourceName_List.Add("todayCanUse");
                this.headerTitleDic.Add("todayCanUse", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("保证金");
                this.DataGridView_Columns_DataSourceName_List.Add("promiseMoney");
                this.headerTitleDic.Add("promiseMoney", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("今日浮盈");
                this.DataGridView_Columns_DataSourceName_List.Add("preFuYing");
                this.headerTitleDic.Add("preFuYing", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("入金");
                this.DataGridView_Columns_DataSourceName_List.Add("inMoney");
                this.headerTitleDic.Add("inMoney", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("出金");
                this.DataGridView_Columns_DataSourceName_List.Add("outMoney");
                this.headerTitleDic.Add("outMoney", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("今日平盈");
                this.DataGridView_Columns_DataSourceName_List.Add("prePingYing");
                this.headerTitleDic.Add("prePingYing", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("风险率");
                this.DataGridView_Columns_DataSourceName_List.Add("riskRate");
                this.headerTitleDic.Add("riskRate", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("维持保证金");
                this.DataGridView_Columns_DataSourceName_List.Add("keepDeposit");
                this.headerTitleDic.Add("keepDeposit", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("昨可用");
                this.DataGridView_Columns_DataSourceName_List.Add("oldCanUse");
                this.headerTitleDic.Add("oldCanUse", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("昨权益");
                this.DataGridView_Columns_DataSourceName_List.Add("oldTotal");
                this.headerTitleDic.Add("oldTotal", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("昨结存");
                this.DataGridView_Columns_DataSourceName_List.Add("oldAccount");
                this.headerTitleDic.Add("oldAccount", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("今结存");
                this.DataGridView_Columns_DataSourceName_List.Add("todayAccount");
                this.headerTitleDic.Add("todayAccount", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("冻结资金");
                this.DataGridView_Columns_DataSourceName_List.Add("freezenMoney");
                this.headerTitleDic.Add("freezenMoney", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("手续费");
                this.DataGridView_Columns_DataSourceName_List.Add("operationMoney");
                this.headerTitleDic.Add("operationMoney", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("盈利率");
                this.DataGridView_Columns_DataSourceName_List.Add("profitRate");
                this.headerTitleDic.Add("profitRate", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("盯市盈亏");
                this.DataGridView_Columns_DataSourceName_List.Add("todayTotalProfit");
                this.headerTitleDic.Add("todayTotalProfit", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("未到期平盈");
                this.DataGridView_Columns_DataSourceName_List.Add("unexpiredProfit");
                this.headerTitleDic.Add("unexpiredProfit", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("未结平盈");
                this.DataGridView_Columns_DataSourceName_List.Add("unaccountProfit");
                this.headerTitleDic.Add("unaccountProfit", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("权利金");
                this.DataGridView_Columns_DataSourceName_List.Add("royalty");
                this.headerTitleDic.Add("royalty", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("期权价值");
                this.DataGridView_Columns_DataSourceName_List.Add("optionValue");
                this.headerTitleDic.Add("optionValue", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("期权净盈亏");
                this.DataGridView_Columns_DataSourceName_List.Add("optionProfit");
                this.headerTitleDic.Add("optionProfit", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
                this.DataGridView_Columns_HeaderText_List.Add("客户权益");
                this.DataGridView_Columns_DataSourceName_List.Add("userBalance");
                this.headerTitleDic.Add("userBalance", this.DataGridView_Columns_HeaderText_List[this.DataGridView_Columns_HeaderText_List.Count - 1]);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// CellPainting handler that takes over the drawing of a header cell whose column is
        /// sortable and currently shows a sort direction. Data cells and headers with
        /// SortOrder.None are left to the default painter.
        /// </summary>
        private void DgvCell_Paint(object sender, DataGridViewCellPaintingEventArgs e)
        {
            string sortGlyph = "";
            // RowIndex -1 is the header row.
            if (e.RowIndex == -1 && this.IsShowSortColumn)
            {
                DataGridViewColumn col = base.Columns[e.ColumnIndex];
                if (col.SortMode != DataGridViewColumnSortMode.NotSortable)
                {
                    if (col.HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                    {
                        sortGlyph = "▲";
                    }
                    else if (col.HeaderCell.SortGlyphDirection == SortOrder.Descending)
                    {
                        sortGlyph = "▼";
                    }
                    if (col.HeaderCell.SortGlyphDirection != SortOrder.None)
                    {
                        // Closed outline of the cell from y 0 to Height-1. It is filled with the
                        // header background, then traced in the grid line color.
                        Point[] points = new Point[]
                        {
                            new Point(e.CellBounds.Left, 0),
                            new Point(e.CellBounds.Left, e.CellBounds.Height - 1),
                            new Point(e.CellBounds.Left + e.CellBounds.Width - 1, e.CellBounds.Height - 1),
                            new Point(e.CellBounds.Left + e.CellBounds.Width - 1, 0),
                            new Point(e.CellBounds.Left, 0)
                        };
                        e.Graphics.FillPolygon(new SolidBrush(this.brush_back_header), points);
                        e.Graphics.DrawLines(new Pen(GlobalValues.DataGridGridColor, 1f), points);
                        // The text and the glyph share one right-aligned StringFormat, trimmed at
                        // word boundaries with an ellipsis.
                        StringFormat format = new StringFormat();
                        format.Alignment = StringAlignment.Far;
                        format.Trimming = StringTrimming.EllipsisWord;
                        SizeF size = e.Graphics.MeasureString(col.HeaderText, this.Font);
                        // The header text goes in the cell width minus a square as wide as the
                        // cell is high, vertically centred, and the glyph goes in that square at
                        // the right. A header 100 wide and 22 high gives a text box 78 wide and a
                        // glyph box starting at Left+78, 22 wide.
                        e.Graphics.DrawString(col.HeaderText, this.Font, new SolidBrush(GlobalValues.BtnForeColor), new RectangleF(e.CellBounds.Left, e.CellBounds.Top + (e.CellBounds.Height - size.Height) / 2f, e.CellBounds.Width - e.CellBounds.Height, size.Height), format);
                        size = e.Graphics.MeasureString(sortGlyph, this.Font);
                        e.Graphics.DrawString(sortGlyph, this.Font, new SolidBrush(GlobalValues.BtnForeColor), new RectangleF(e.CellBounds.Left + e.CellBounds.Width - e.CellBounds.Height, e.CellBounds.Top + (e.CellBounds.Height - size.Height) / 2f, e.CellBounds.Height, size.Height), format);
                        // Handled stops the grid from painting its own header over this drawing.
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Base handling runs first, so CellClick subscribers see the click before focus moves or
        /// the column is widened.
        /// </summary>
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            try
            {
                base.OnCellClick(e);
                // Takes focus unless the grid or one of its children already has it.
                if (!base.ContainsFocus)
                {
                    base.Focus();
                }
                if (e.RowIndex == -1 && this.IsShowSortColumn)
                {
                    DataGridViewColumn col = base.Columns[e.ColumnIndex];
                    if (col.SortMode != DataGridViewColumnSortMode.NotSortable)
                    {
                        // A header click on a sortable column fits it to all cells but never
                        // shrinks it. A column 80 px wide whose content needs 60 stays at 80, and
                        // one whose content needs 120 becomes 120.
                        int oldWidth = col.Width;
                        base.AutoResizeColumn(e.ColumnIndex, DataGridViewAutoSizeColumnMode.AllCells);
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
        /// A ZDCheckBoxColumn cell never enters edit mode. Cancel is set before base raises
        /// CellBeginEdit, so subscribers see it already true and could still set it back.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (base.Columns[e.ColumnIndex] is ZDCheckBoxColumn)
            {
                e.Cancel = true;
            }
            base.OnCellBeginEdit(e);
        }

        /// <summary>
        /// After base painting, and only at run time, calls ChkParentDelayRefresh on each paint
        /// until notSetDelay is cleared.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                // Skipped in design mode and when the upper-cased process name is DEVENV.
                if (LicenseManager.UsageMode != LicenseUsageMode.Designtime && !Process.GetCurrentProcess().ProcessName.ToUpper().Equals("DEVENV") && this.notSetDelay)
                {
                    this.ChkParentDelayRefresh();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Marks the nearest TabControlEx ancestor for delayed refresh, but only when that tab
        /// control itself has a parent. setStyle and RefreshStyle(DrabetorGeInfo) call this too,
        /// regardless of notSetDelay.
        /// </summary>
        private void ChkParentDelayRefresh()
        {
            TabControlEx tabCtrl = this.GetParentTabCtrlEx(this);
            if (tabCtrl != null && tabCtrl.Parent != null)
            {
                tabCtrl.IsDelayRefresh = true;
            }
            // notSetDelay is cleared as soon as a top-level control exists, whether or not a
            // TabControlEx was found. A grid with no such ancestor therefore stops checking after
            // its first paint on a form.
            if (base.TopLevelControl != null)
            {
                this.notSetDelay = false;
            }
        }

        /// <summary>
        /// Walks up Parent links and returns the first TabControlEx, so nested tab controls resolve
        /// to the innermost one. Returns null at the top of the chain.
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
            return this.GetParentTabCtrlEx(ctrl.Parent);
        }

        /// <summary>
        /// Logs the exception and leaves e.ThrowException at its default, so the error is neither
        /// shown nor rethrown.
        /// </summary>
        private void DoubleBufferDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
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

        /// <summary>
        /// Adds one text box column per dataName entry, with header i from capName and visibility i
        /// from visList. A shorter capName or visList throws at the first missing index, and the
        /// columns added up to there remain. Only a visList value of 1 keeps a column visible. The
        /// columns get no Name here, while DataGridView_ColumnDisplay and SaveColumnsHeadInfo match
        /// columns by Name.
        /// </summary>
        public void InitColumns(List<string> dataName, List<string> capName, List<int> visList)
        {
            try
            {
                for (int i = 0; i < dataName.Count(); i++)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.DataPropertyName = dataName[i];
                    col.HeaderText = capName[i];
                    if (visList[i] != 1)
                    {
                        col.Visible = false;
                    }
                    this.Columns.Add(col);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same as the three-list overload, with every column left visible.
        /// </summary>
        public void InitColumns(List<string> dataName, List<string> capName)
        {
            try
            {
                for (int i = 0; i < dataName.Count(); i++)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.DataPropertyName = dataName[i];
                    col.HeaderText = capName[i];
                    this.Columns.Add(col);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds named, header-centred text box columns from a column display file, then lays them
        /// out with DataGridView_ColumnDisplay. The file is loaded before the try block, so a load
        /// failure reaches the caller with no columns added. GlobalValues.isInitColumns is set true
        /// first and set false once the layout is applied.
        /// </summary>
        public void InitColumns(string strFilePath, bool allowUserToSortCol = false)
        {
            GlobalValues.isInitColumns = true;
            List<ColumnDisplayInfo> lstData = GlobalFunctions.LoadColumnDisplayData(strFilePath);
            try
            {
                // Stored so that SaveColumnsHeadInfo writes the user's layout back to the same
                // file.
                this.strFilePath = strFilePath;
                for (int i = 0; i < lstData.Count(); i++)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.DataPropertyName = lstData[i].field;
                    col.HeaderText = lstData[i].getName();
                    // This header centring lasts only until a style method runs. Each style method
                    // replaces HeaderCell.Style wholesale with a style whose alignment follows the
                    // data cells.
                    col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    GlobalFunctions.changeCodeName(col);
                    // Name equals field. DataGridView_ColumnDisplay and SaveColumnsHeadInfo find
                    // columns by this Name.
                    col.Name = lstData[i].field;
                    // Automatic lets a header click sort and show a glyph. NotSortable also turns
                    // off OnCellClick's header widening for the column.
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
                // Runs only after every column exists, because an entry can position only a column
                // it can find by Name.
                DataGridView_ColumnDisplay(lstData);
                GlobalValues.isInitColumns = false;
                // Find returns null when no entry has display "1", and also for an empty list.
                if (lstData.Find((ColumnDisplayInfo p) => p.display == "1") == null)
                {
                    this.hideALLColumns = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Hides every column while hideALLColumns is set, and changes nothing when the flag is
        /// false or there are no columns. A column shown later stays visible unless this is called
        /// again.
        /// </summary>
        public void DataGridView_HideALLColumnDisplay()
        {
            if (this.hideALLColumns && Columns.Count > 0)
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    base.Columns[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Reapplies visibility, alignment, width and order from another file to the existing
        /// columns. It adds no columns and does not change strFilePath, so SaveColumnsHeadInfo
        /// still writes to the file given to InitColumns(string). The load runs outside the try, so
        /// its failures reach the caller.
        /// </summary>
        public void ResplaceColumns(string strFilePath)
        {
            List<ColumnDisplayInfo> lstData = GlobalFunctions.LoadColumnDisplayData(strFilePath);
            try
            {
                this.DataGridView_ColumnDisplay(lstData);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Works like InitColumns(string), except that the second entry becomes a plain
        /// DataGridViewCheckBoxColumn. Sort modes stay at the column defaults and strFilePath is
        /// not stored. OnCellBeginEdit cancels edits only in ZDCheckBoxColumn, so it does not block
        /// this check box column.
        /// </summary>
        public void InitSetHeadColumns(string strFilePath)
        {
            List<ColumnDisplayInfo> lstData = GlobalFunctions.LoadColumnDisplayData(strFilePath);
            try
            {
                for (int i = 0; i < lstData.Count(); i++)
                {
                    // Index 1 is counted in file order, not by shunxu. A file with a single entry
                    // gets no check box column.
                    if (i == 1)
                    {
                        DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
                        col.DataPropertyName = lstData[1].field;
                        col.HeaderText = lstData[1].getName();
                        col.Name = lstData[1].field;
                        this.Columns.Add(col);
                    }
                    else
                    {
                        DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
                        col2.DataPropertyName = lstData[i].field;
                        col2.HeaderText = lstData[i].getName();
                        col2.Name = lstData[i].field;
                        this.Columns.Add(col2);
                    }
                }
                this.DataGridView_ColumnDisplay(lstData);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same pattern, with the seventh entry in file order becoming a link column in
        /// GlobalValues link colors; files with fewer than seven entries get only text columns.
        /// setStyle and RefreshStyle(DrabetorGeInfo) reapply these link colors, while setFiveStyle
        /// and setSearchListStyle do not.
        /// </summary>
        public void InitSetNewsColumns(string strFilePath)
        {
            List<ColumnDisplayInfo> lstData = GlobalFunctions.LoadColumnDisplayData(strFilePath);
            try
            {
                for (int i = 0; i < lstData.Count(); i++)
                {
                    if (i == 6)
                    {
                        DataGridViewLinkColumn col = new DataGridViewLinkColumn();
                        col.DataPropertyName = lstData[6].field;
                        col.HeaderText = lstData[6].getName();
                        col.Name = lstData[6].field;
                        col.LinkColor = GlobalValues.linkColor;
                        col.ActiveLinkColor = GlobalValues.activeColor;
                        col.VisitedLinkColor = GlobalValues.visitedColor;
                        this.Columns.Add(col);
                    }
                    else
                    {
                        DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
                        col2.DataPropertyName = lstData[i].field;
                        col2.HeaderText = lstData[i].getName();
                        col2.Name = lstData[i].field;
                        this.Columns.Add(col2);
                    }
                }
                this.DataGridView_ColumnDisplay(lstData);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Entries 2, 3 and 4 in file order become combo box columns with two fixed items each, and
        /// every other entry becomes a text column. A bound value that is not one of a combo
        /// column's items makes the grid raise DataError, which DoubleBufferDataGridView_DataError
        /// logs.
        /// </summary>
        public void InitSetStrategyDefineColumns(string strFilePath)
        {
            List<ColumnDisplayInfo> lstData = GlobalFunctions.LoadColumnDisplayData(strFilePath);
            try
            {
                for (int i = 0; i < lstData.Count(); i++)
                {
                    if (i == 2)
                    {
                        DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();
                        col.Items.Add("买");
                        col.Items.Add("卖");
                        col.DataPropertyName = lstData[i].field;
                        col.HeaderText = lstData[i].getName();
                        col.Name = lstData[i].field;
                        this.Columns.Add(col);
                    }
                    else if (i == 3)
                    {
                        DataGridViewComboBoxColumn col2 = new DataGridViewComboBoxColumn();
                        col2.Items.Add("限价");
                        col2.Items.Add("市价");
                        col2.DataPropertyName = lstData[i].field;
                        col2.HeaderText = lstData[i].getName();
                        col2.Name = lstData[i].field;
                        this.Columns.Add(col2);
                    }
                    else if (i == 4)
                    {
                        DataGridViewComboBoxColumn col3 = new DataGridViewComboBoxColumn();
                        col3.Items.Add("主动");
                        col3.Items.Add("被动");
                        col3.DataPropertyName = lstData[i].field;
                        col3.HeaderText = lstData[i].getName();
                        col3.Name = lstData[i].field;
                        this.Columns.Add(col3);
                    }
                    else
                    {
                        DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
                        col4.DataPropertyName = lstData[i].field;
                        col4.HeaderText = lstData[i].getName();
                        col4.Name = lstData[i].field;
                        this.Columns.Add(col4);
                    }
                }
                this.DataGridView_ColumnDisplay(lstData);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies the market palette: colors mostly from GlobalValues, the selection border from
        /// the DrabetorGeInfo, and row height from GlobalValues.MarketListRowHeight. A null
        /// argument returns with nothing changed. Run it after the columns are added, because each
        /// column's current alignment picks its new style.
        /// </summary>
        public void setStyle(DrabetorGeInfo fenggeInfo, bool isChangeHeight = true)
        {
            try
            {
                if (fenggeInfo == null)
                {
                    return;
                }
                ColorConverter cc = new ColorConverter();
                // The font color is set before the background because the background setter
                // decides the scroll bar arrow color.
                this.brush_font_data = GlobalValues.MarketDataForeColor;
                this.brush_back_data = GlobalValues.MarketBackColor;
                this.brush_font_header = GlobalValues.MarketHeaderForeColor;
                this.brush_back_header = GlobalValues.MarketHeaderBackColor;
                this.upColor = fenggeInfo.hangQing_Data_Color_Up_C;
                this.upColor = GlobalValues.buyForeColor;
                this.downColor = fenggeInfo.hangQing_Data_Color_Down_C;
                this.downColor = GlobalValues.saleForeColor;
                this.changeColor = fenggeInfo.hangQing_Data_Color_Change_C;
                this.changeColor = GlobalValues.MarketDataForeColor;
                if (CommonFunction.isNull(fenggeInfo.hangQing_Data_Color_Same))
                {
                    this.sameColor = this.brush_font_data;
                }
                else
                {
                    this.sameColor = fenggeInfo.hangQing_Data_Color_Same_C;
                }
                this.sameColor = this.brush_font_data;
                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Border_Color))
                {
                    this.rowBorderColor = System.Drawing.Color.White;
                }
                else
                {
                    this.rowBorderColor = fenggeInfo.hangQing_Selected_Border_Color_C;
                }
                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Back_Color))
                {
                    this.rowBackColor = System.Drawing.Color.Blue;
                }
                else
                {
                    this.rowBackColor = GlobalValues.MarketDataSelectedBackColor;
                }
                this.rowBackColor = GlobalValues.MarketDataSelectedBackColor;
                // With NoSelColor, selected rows use the data background, so only the selection
                // text color marks them.
                if (this.NoSelColor)
                {
                    this.rowBackColor = this.brush_back_data;
                }
                // Row height becomes GlobalValues.MarketListRowHeight but reaches the rows only
                // when isChangeHeight is true.
                this.rowHeight = GlobalValues.MarketListRowHeight;
                base.ForeColor = this.brush_font_data;
                // The grid background is the data background, so the empty area below the last row
                // matches the cells.
                base.BackgroundColor = this.brush_back_data;
                this.rowFontColor = GlobalValues.MarketDataSelectedForeColor;
                // The left, right and centered value styles share their colors and differ only in
                // alignment, as do the three header styles. The grid-wide DefaultCellStyle is the
                // left one.
                DataGridViewCellStyle valueStyle = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    Alignment = DataGridViewContentAlignment.MiddleLeft,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.rowFontColor
                };
                base.DefaultCellStyle = valueStyle;
                DataGridViewCellStyle valueStyleR = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.rowFontColor,
                    Alignment = DataGridViewContentAlignment.MiddleRight
                };
                DataGridViewCellStyle valueStyleC = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.rowFontColor,
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                };
                DataGridViewCellStyle vs = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.rowFontColor
                };
                // RowsDefaultCellStyle carries the same colors without an alignment, so it does
                // not override the column alignments.
                base.RowsDefaultCellStyle = vs;
                DataGridViewCellStyle headerStyle = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_header,
                    ForeColor = this.brush_font_header,
                    Alignment = DataGridViewContentAlignment.MiddleLeft
                };
                DataGridViewCellStyle headerStyleR = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_header,
                    ForeColor = this.brush_font_header,
                    Alignment = DataGridViewContentAlignment.MiddleRight
                };
                DataGridViewCellStyle headerStyleC = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_header,
                    ForeColor = this.brush_font_header,
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                };
                // Headers default to the left style, and the loop below swaps in the right or
                // centered header style per column.
                base.ColumnHeadersDefaultCellStyle = headerStyle;
                // Each column keeps its alignment class. MiddleRight gets the right pair,
                // MiddleCenter the centered pair, and anything else, NotSet included, the left
                // pair. A column that DataGridView_ColumnDisplay set from duiqi "3" therefore
                // stays right-aligned, header included.
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns.Count <= i)
                    {
                        continue;
                    }
                    if (base.Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                    {
                        base.Columns[i].HeaderCell.Style = headerStyleR;
                        base.Columns[i].DefaultCellStyle = valueStyleR;
                    }
                    else if (base.Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                    {
                        base.Columns[i].HeaderCell.Style = headerStyleC;
                        base.Columns[i].DefaultCellStyle = valueStyleC;
                    }
                    else
                    {
                        base.Columns[i].HeaderCell.Style = headerStyle;
                        base.Columns[i].DefaultCellStyle = valueStyle;
                    }
                    // Link columns get their link colors reapplied on every restyle.
                    if (base.Columns[i] is DataGridViewLinkColumn)
                    {
                        DataGridViewLinkColumn ll = base.Columns[i] as DataGridViewLinkColumn;
                        ll.LinkColor = GlobalValues.linkColor;
                        ll.ActiveLinkColor = GlobalValues.activeColor;
                        ll.VisitedLinkColor = GlobalValues.visitedColor;
                    }
                }
                // Resizes the template and every existing row, and makes the header row as tall as
                // a data row.
                if (isChangeHeight)
                {
                    base.RowTemplate.Height = this.rowHeight;
                    if (base.RowCount > 0)
                    {
                        for (int j = 0; j < base.RowCount; j++)
                        {
                            base.Rows[j].Height = base.RowTemplate.Height;
                        }
                    }
                    base.ColumnHeadersHeight = this.rowHeight;
                }
                System.Drawing.Font font = fenggeInfo.hangQing_Font;
                // Uses GlobalValues.GridFontSize. The DrabetorGeInfo overload of RefreshStyle uses
                // this class's static GridFontSize.
                base.Font = new System.Drawing.Font(GlobalValues.MainFontYaHei.Name, GlobalValues.GridFontSize, GlobalValues.MainFontYaHei.Style);
                // A selected row's own selection colors would override the grid defaults. They are
                // cleared to Color.Empty so the row falls back to the defaults, which are then set
                // again.
                if (base.SelectedRows != null && base.SelectedRows.Count > 0)
                {
                    base.SelectedRows[0].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Empty;
                    base.SelectedRows[0].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Empty;
                    base.DefaultCellStyle.SelectionForeColor = this.rowFontColor;
                    base.DefaultCellStyle.SelectionBackColor = this.rowBackColor;
                }
                // Fixed behavior for every grid: one full row selected at a time, no row headers,
                // and no adding, deleting or resizing rows by the user. Columns stay resizable and
                // reorderable.
                base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                base.MultiSelect = false;
                base.RowHeadersVisible = false;
                base.AllowUserToAddRows = false;
                base.AllowUserToDeleteRows = false;
                base.AllowUserToResizeRows = false;
                base.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                base.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                // With AutoGenerateColumns off, binding a DataSource adds no columns. Every
                // displayed field needs a column from the InitColumns or InitSet methods whose
                // DataPropertyName matches.
                base.AutoGenerateColumns = false;
                // An empty alternating style lets alternating rows inherit the row style instead
                // of taking a separate color.
                base.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();
                if (this.IsShowGridLine)
                {
                    base.GridColor = GlobalValues.DataGridGridColor;
                }
                else
                {
                    base.GridColor = GlobalValues.MainBackColor;
                }
                base.ForeColor = GlobalValues.MainFontColor;
                // Visual styles are turned off so that the colors in the header styles are
                // actually drawn.
                base.EnableHeadersVisualStyles = false;
                base.AllowUserToResizeColumns = true;
                base.AllowUserToOrderColumns = true;
                // Cell and row error glyphs, cell tooltips and the editing icon are all turned
                // off.
                base.ShowCellErrors = false;
                base.ShowCellToolTips = false;
                base.ShowEditingIcon = false;
                base.ShowRowErrors = false;
                BorderStyle = BorderStyle.None;
                // Reruns the TabControlEx check even when notSetDelay is already false, then
                // repaints immediately.
                ChkParentDelayRefresh();
                Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies the trade palette. Data, header, selection and grid line colors come from
        /// GlobalValues.SystemColorConfig, and row height comes from the DrabetorGeInfo's
        /// other_Line_Height. A null argument returns with nothing changed, and rowBorderColor is
        /// left as it was. Otherwise the steps match setStyle.
        /// </summary>
        public void RefreshStyle(DrabetorGeInfo fenggeInfo, bool isChangeHeight = true)
        {
            try
            {
                if (fenggeInfo == null)
                {
                    return;
                }
                ColorConverter cc = new ColorConverter();
                this.brush_font_data = GlobalValues.SystemColorConfig.TradeGridForeColor;
                this.brush_back_data = GlobalValues.SystemColorConfig.TradeGridBackColor;
                // Headers use the data colors, so the header row shares the data rows' colors.
                this.brush_font_header = GlobalValues.SystemColorConfig.TradeGridForeColor;
                this.brush_back_header = GlobalValues.SystemColorConfig.TradeGridBackColor;
                this.upColor = GlobalValues.buyForeColor;
                this.downColor = GlobalValues.saleForeColor;
                this.changeColor = GlobalValues.MarketDataForeColor;
                this.sameColor = this.brush_font_data;
                // Selection background comes from SystemColorConfig, and NoSelColor can still
                // replace it with the data background.
                this.rowBackColor = GlobalValues.SystemColorConfig.TradeGridSelectBackColor;
                if (this.NoSelColor)
                {
                    this.rowBackColor = this.brush_back_data;
                }
                // other_Line_Height is converted with Int(). The result becomes the row height
                // and, when isChangeHeight is true, the header height as well.
                this.rowHeight = fenggeInfo.other_Line_Height.Int();
                base.ForeColor = this.brush_font_data;
                base.BackgroundColor = this.brush_back_data;
                this.rowFontColor = GlobalValues.SystemColorConfig.TradeGridSelectForeColor;
                DataGridViewCellStyle valueStyle = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    Alignment = DataGridViewContentAlignment.MiddleLeft,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.rowFontColor
                };
                base.DefaultCellStyle = valueStyle;
                DataGridViewCellStyle valueStyleR = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.rowFontColor,
                    Alignment = DataGridViewContentAlignment.MiddleRight
                };
                DataGridViewCellStyle valueStyleC = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.rowFontColor,
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                };
                DataGridViewCellStyle vs = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.rowFontColor
                };
                base.RowsDefaultCellStyle = vs;
                DataGridViewCellStyle headerStyle = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_header,
                    ForeColor = this.brush_font_header,
                    Alignment = DataGridViewContentAlignment.MiddleLeft
                };
                DataGridViewCellStyle headerStyleR = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_header,
                    ForeColor = this.brush_font_header,
                    Alignment = DataGridViewContentAlignment.MiddleRight
                };
                DataGridViewCellStyle headerStyleC = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_header,
                    ForeColor = this.brush_font_header,
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                };
                base.ColumnHeadersDefaultCellStyle = headerStyle;
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns.Count <= i)
                    {
                        continue;
                    }
                    if (base.Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                    {
                        base.Columns[i].HeaderCell.Style = headerStyleR;
                        base.Columns[i].DefaultCellStyle = valueStyleR;
                    }
                    else if (base.Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                    {
                        base.Columns[i].HeaderCell.Style = headerStyleC;
                        base.Columns[i].DefaultCellStyle = valueStyleC;
                    }
                    else
                    {
                        base.Columns[i].HeaderCell.Style = headerStyle;
                        base.Columns[i].DefaultCellStyle = valueStyle;
                    }
                    if (base.Columns[i] is DataGridViewLinkColumn)
                    {
                        DataGridViewLinkColumn ll = base.Columns[i] as DataGridViewLinkColumn;
                        ll.LinkColor = GlobalValues.linkColor;
                        ll.ActiveLinkColor = GlobalValues.activeColor;
                        ll.VisitedLinkColor = GlobalValues.visitedColor;
                    }
                }
                // With isChangeHeight false, existing row and header heights stay as they are and
                // only colors, font and behavior change.
                if (isChangeHeight)
                {
                    base.RowTemplate.Height = this.rowHeight;
                    if (base.RowCount > 0)
                    {
                        for (int j = 0; j < base.RowCount; j++)
                        {
                            base.Rows[j].Height = base.RowTemplate.Height;
                        }
                    }
                    base.ColumnHeadersHeight = this.rowHeight;
                }
                base.Font = new System.Drawing.Font(GlobalValues.MainFontYaHei.Name, ZDDataGridView.GridFontSize, GlobalValues.MainFontYaHei.Style);
                if (base.SelectedRows != null && base.SelectedRows.Count > 0)
                {
                    base.SelectedRows[0].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Empty;
                    base.SelectedRows[0].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Empty;
                    base.DefaultCellStyle.SelectionForeColor = this.rowFontColor;
                    base.DefaultCellStyle.SelectionBackColor = this.rowBackColor;
                }
                base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                base.MultiSelect = false;
                base.RowHeadersVisible = false;
                base.AllowUserToAddRows = false;
                base.AllowUserToDeleteRows = false;
                base.AllowUserToResizeRows = false;
                base.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                base.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                base.AutoGenerateColumns = false;
                base.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();
                // Grid lines use TradeGridLineColor, or MainBackColor when IsShowGridLine is
                // false.
                if (this.IsShowGridLine)
                {
                    base.GridColor = GlobalValues.SystemColorConfig.TradeGridLineColor;
                }
                else
                {
                    base.GridColor = GlobalValues.MainBackColor;
                }
                base.ForeColor = GlobalValues.MainFontColor;
                base.EnableHeadersVisualStyles = false;
                base.AllowUserToResizeColumns = true;
                base.AllowUserToOrderColumns = true;
                base.ShowCellErrors = false;
                base.ShowCellToolTips = false;
                base.ShowEditingIcon = false;
                base.ShowRowErrors = false;
                BorderStyle = BorderStyle.None;
                ChkParentDelayRefresh();
                // Calls the parameterless RefreshStyle, which C# prefers over RefreshStyle(bool)
                // with its default. It recolors the colored bars' drag color and the corner panel
                // in SystemColorConfig.ScrollBarBackColor, replacing what the brush_back_data
                // setter set, so it must come after that setter.
                RefreshStyle();
                Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Style for the quote-level grids, taken entirely from the DrabetorGeInfo. A null argument
        /// throws at the first line and is logged, with nothing applied. Alignment is chosen by
        /// header text: the four listed headers are left-aligned and every other column
        /// right-aligned. A header text changed by DataGridView_ColumnDisplay or changeCodeName
        /// therefore changes the alignment too.
        /// </summary>
        public void setFiveStyle(DrabetorGeInfo fenggeInfo)
        {
            try
            {
                ColorConverter cc = new ColorConverter();
                // All four base colors come from the DrabetorGeInfo here rather than GlobalValues.
                // The left and right styles use the data text color for selection text, so a
                // selected row keeps its normal text color.
                this.brush_font_data = fenggeInfo.hangQing_Font_Color_Data_C;
                this.brush_back_data = fenggeInfo.hangQing_BackColor_Data_C;
                this.brush_font_header = fenggeInfo.hangQing_Font_Color_Header_C;
                this.brush_back_header = fenggeInfo.hangQing_BackColor_Header_C;
                this.upColor = fenggeInfo.hangQing_Data_Color_Up_C;
                this.downColor = fenggeInfo.hangQing_Data_Color_Down_C;
                this.changeColor = fenggeInfo.hangQing_Data_Color_Change_C;
                // sameColor falls back to the data text color when the DrabetorGeInfo has none.
                if (CommonFunction.isNull(fenggeInfo.hangQing_Data_Color_Same))
                {
                    this.sameColor = this.brush_font_data;
                }
                else
                {
                    this.sameColor = fenggeInfo.hangQing_Data_Color_Same_C;
                }
                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Border_Color))
                {
                    this.rowBorderColor = System.Drawing.Color.White;
                }
                else
                {
                    this.rowBorderColor = fenggeInfo.hangQing_Selected_Border_Color_C;
                }
                // The selection background falls back to Blue when the DrabetorGeInfo has none.
                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Back_Color))
                {
                    this.rowBackColor = System.Drawing.Color.Blue;
                }
                else
                {
                    this.rowBackColor = fenggeInfo.hangQing_Selected_Back_Color_C;
                }
                // Row height still comes from GlobalValues.MarketListRowHeight, not from the
                // DrabetorGeInfo.
                this.rowHeight = GlobalValues.MarketListRowHeight;
                base.ForeColor = this.brush_font_data;
                base.BackgroundColor = this.brush_back_data;
                DataGridViewCellStyle valueStyle = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    Alignment = DataGridViewContentAlignment.MiddleLeft,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.brush_font_data
                };
                base.DefaultCellStyle = valueStyle;
                DataGridViewCellStyle valueStyleR = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.brush_font_data,
                    Alignment = DataGridViewContentAlignment.MiddleRight
                };
                DataGridViewCellStyle valueStyleC = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.rowFontColor,
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                };
                DataGridViewCellStyle vs = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.brush_font_data
                };
                base.RowsDefaultCellStyle = vs;
                DataGridViewCellStyle headerStyle = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_header,
                    ForeColor = this.brush_font_header,
                    Alignment = DataGridViewContentAlignment.MiddleLeft
                };
                DataGridViewCellStyle headerStyleR = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_header,
                    ForeColor = this.brush_font_header,
                    Alignment = DataGridViewContentAlignment.MiddleRight
                };
                DataGridViewCellStyle headerStyleC = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_header,
                    ForeColor = this.brush_font_header,
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                };
                base.ColumnHeadersDefaultCellStyle = headerStyle;
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns.Count > i)
                    {
                        if (base.Columns[i].HeaderText == "交易所" || base.Columns[i].HeaderText == "货币" || base.Columns[i].HeaderText == "合约" || base.Columns[i].HeaderText == "名称")
                        {
                            base.Columns[i].HeaderCell.Style = headerStyle;
                            base.Columns[i].DefaultCellStyle = valueStyle;
                        }
                        else
                        {
                            base.Columns[i].HeaderCell.Style = headerStyleR;
                            base.Columns[i].DefaultCellStyle = valueStyleR;
                        }
                    }
                }
                // Row heights always change here, because this method has no isChangeHeight
                // switch.
                base.RowTemplate.Height = this.rowHeight;
                if (base.RowCount > 0)
                {
                    for (int j = 0; j < base.RowCount; j++)
                    {
                        base.Rows[j].Height = base.RowTemplate.Height;
                    }
                }
                base.ColumnHeadersHeight = this.rowHeight;
                System.Drawing.Font font = fenggeInfo.hangQing_Font;
                // The face and style come from hangQing_Font, but the current size is kept. A 10
                // pt grid with a 12 pt bold hangQing_Font becomes a 10 pt bold grid in that face.
                base.Font = new System.Drawing.Font(font.Name, base.Font.Size, font.Style);
                // The fixed behavior settings match setStyle. BorderStyle, the TabControlEx check
                // and the forced repaint are not part of this method.
                base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                base.MultiSelect = false;
                base.RowHeadersVisible = false;
                base.AllowUserToAddRows = false;
                base.AllowUserToDeleteRows = false;
                base.AllowUserToResizeRows = false;
                base.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                base.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                base.AutoGenerateColumns = false;
                base.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();
                // Grid lines are DarkRed here, regardless of IsShowGridLine.
                base.GridColor = System.Drawing.Color.DarkRed;
                base.EnableHeadersVisualStyles = false;
                base.AllowUserToResizeColumns = true;
                base.AllowUserToOrderColumns = true;
                base.ShowCellErrors = false;
                base.ShowCellToolTips = false;
                base.ShowEditingIcon = false;
                base.ShowRowErrors = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies the market palette like setStyle, but with differences. NoSelColor and
        /// IsShowGridLine are not read, row heights always change, link colors are not reapplied,
        /// and no TabControlEx check or repaint follows. With a null argument the four base colors
        /// are already set when the first DrabetorGeInfo read throws, so the failure is logged with
        /// the grid partly restyled.
        /// </summary>
        public void setSearchListStyle(DrabetorGeInfo fenggeInfo)
        {
            try
            {
                ColorConverter cc = new ColorConverter();
                this.brush_font_data = GlobalValues.MarketDataForeColor;
                this.brush_back_data = GlobalValues.MarketBackColor;
                this.brush_font_header = GlobalValues.MarketHeaderForeColor;
                this.brush_back_header = GlobalValues.MarketHeaderBackColor;
                this.upColor = fenggeInfo.hangQing_Data_Color_Up_C;
                this.upColor = GlobalValues.buyForeColor;
                this.downColor = fenggeInfo.hangQing_Data_Color_Down_C;
                this.downColor = GlobalValues.saleForeColor;
                this.changeColor = fenggeInfo.hangQing_Data_Color_Change_C;
                this.changeColor = GlobalValues.MarketDataForeColor;
                if (CommonFunction.isNull(fenggeInfo.hangQing_Data_Color_Same))
                {
                    this.sameColor = this.brush_font_data;
                }
                else
                {
                    this.sameColor = fenggeInfo.hangQing_Data_Color_Same_C;
                }
                this.sameColor = this.brush_font_data;
                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Border_Color))
                {
                    this.rowBorderColor = System.Drawing.Color.White;
                }
                else
                {
                    this.rowBorderColor = fenggeInfo.hangQing_Selected_Border_Color_C;
                }
                if (CommonFunction.isNull(fenggeInfo.hangQing_Selected_Back_Color))
                {
                    this.rowBackColor = System.Drawing.Color.Blue;
                }
                else
                {
                    this.rowBackColor = GlobalValues.MarketDataSelectedBackColor;
                }
                this.rowBackColor = GlobalValues.MarketDataSelectedBackColor;
                // Row height comes from GlobalValues.MarketListRowHeight and is always applied to
                // every row below.
                this.rowHeight = GlobalValues.MarketListRowHeight;
                base.ForeColor = this.brush_font_data;
                base.BackgroundColor = this.brush_back_data;
                this.rowFontColor = GlobalValues.MarketDataSelectedForeColor;
                DataGridViewCellStyle valueStyle = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    Alignment = DataGridViewContentAlignment.MiddleLeft,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.rowFontColor
                };
                base.DefaultCellStyle = valueStyle;
                DataGridViewCellStyle valueStyleR = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.rowFontColor,
                    Alignment = DataGridViewContentAlignment.MiddleRight
                };
                DataGridViewCellStyle valueStyleC = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.rowFontColor,
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                };
                DataGridViewCellStyle vs = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_data,
                    ForeColor = this.brush_font_data,
                    SelectionBackColor = this.rowBackColor,
                    SelectionForeColor = this.rowFontColor
                };
                base.RowsDefaultCellStyle = vs;
                DataGridViewCellStyle headerStyle = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_header,
                    ForeColor = this.brush_font_header,
                    Alignment = DataGridViewContentAlignment.MiddleLeft
                };
                DataGridViewCellStyle headerStyleR = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_header,
                    ForeColor = this.brush_font_header,
                    Alignment = DataGridViewContentAlignment.MiddleRight
                };
                DataGridViewCellStyle headerStyleC = new DataGridViewCellStyle
                {
                    BackColor = this.brush_back_header,
                    ForeColor = this.brush_font_header,
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                };
                base.ColumnHeadersDefaultCellStyle = headerStyle;
                // Same alignment-driven loop as setStyle, without the link color pass.
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (Columns.Count <= i)
                    {
                        continue;
                    }
                    if (base.Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                    {
                        base.Columns[i].HeaderCell.Style = headerStyleR;
                        base.Columns[i].DefaultCellStyle = valueStyleR;
                    }
                    else if (base.Columns[i].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                    {
                        base.Columns[i].HeaderCell.Style = headerStyleC;
                        base.Columns[i].DefaultCellStyle = valueStyleC;
                    }
                    else
                    {
                        base.Columns[i].HeaderCell.Style = headerStyle;
                        base.Columns[i].DefaultCellStyle = valueStyle;
                    }
                }
                base.RowTemplate.Height = this.rowHeight;
                if (base.RowCount > 0)
                {
                    for (int j = 0; j < base.RowCount; j++)
                    {
                        base.Rows[j].Height = base.RowTemplate.Height;
                    }
                }
                base.ColumnHeadersHeight = this.rowHeight;
                System.Drawing.Font font = fenggeInfo.other_Font;
                // The face and style come from GlobalValues.MainFont, and the current size is
                // kept.
                base.Font = new System.Drawing.Font(GlobalValues.MainFont.Name, base.Font.Size, GlobalValues.MainFont.Style);
                base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                base.MultiSelect = false;
                base.RowHeadersVisible = false;
                base.AllowUserToAddRows = false;
                base.AllowUserToDeleteRows = false;
                base.AllowUserToResizeRows = false;
                base.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                base.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                base.AutoGenerateColumns = false;
                base.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();
                // Grid lines use GlobalValues.DataGridGridColor.
                base.GridColor = GlobalValues.DataGridGridColor;
                base.EnableHeadersVisualStyles = false;
                base.AllowUserToResizeColumns = true;
                base.AllowUserToOrderColumns = true;
                base.ShowCellErrors = false;
                base.ShowCellToolTips = false;
                base.ShowEditingIcon = false;
                base.ShowRowErrors = false;
                BorderStyle = BorderStyle.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Binds the list as the DataSource. Once a style method has turned AutoGenerateColumns
        /// off, only existing columns whose DataPropertyName matches a StockInfo property show
        /// data. Before that, the grid generates its own columns.
        /// </summary>
        public void bindData(BindingList<StockInfo> stockList)
        {
            try
            {
                base.DataSource = stockList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies GlobalValues.MarketListRowHeight to the template, the header row and every row.
        /// An empty grid returns at once, so its header height is not touched either. The header
        /// resize mode is switched to EnableResizing around the change and set back to
        /// DisableResizing before the repaint.
        /// </summary>
        public void reSetRowsHeight()
        {
            try
            {
                if (base.RowCount <= 0)
                {
                    return;
                }
                base.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                base.RowTemplate.Height = GlobalValues.MarketListRowHeight;
                base.ColumnHeadersHeight = base.RowTemplate.Height;
                if (base.RowCount > 0)
                {
                    for (int i = 0; i < base.RowCount; i++)
                    {
                        base.Rows[i].Height = base.RowTemplate.Height;
                    }
                }
                base.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns the cell in the first visible column of the first visible row, in collection
        /// order rather than display order. Only that first visible row is examined. If it has no
        /// visible column, the loop breaks and null is returned, as it is for an empty grid.
        /// </summary>
        public DataGridViewCell GetFirstVisibleCell()
        {
            for (int i = 0; i < base.RowCount; i++)
            {
                if (!base.Rows[i].Visible)
                {
                    continue;
                }
                for (int j = 0; j < base.ColumnCount; j++)
                {
                    if (base.Columns[j].Visible)
                    {
                        return base.Rows[i].Cells[j];
                    }
                }
                break;
            }
            return null;
        }

        /// <summary>
        /// This handler and the other geometry and value handlers below keep the colored vertical
        /// bar matching the built-in one.
        /// </summary>
        private void VScrollBar_VisibleChanged(object sender, EventArgs e)
        {
            this.ReSetVScrollBar();
        }

        private void VScrollBar_SizeChanged(object sender, EventArgs e)
        {
            this.ReSetVScrollBar();
        }

        private void VScrollbar_LocationChanged(object sender, EventArgs e)
        {
            this.ReSetVScrollBar();
        }

        /// <summary>
        /// A value change coming from the grid itself, such as a wheel, key or selection scroll,
        /// resyncs everything. When a colored bar handler caused it, only the range is copied, so
        /// the colored thumb is not pushed back to the built-in value.
        /// </summary>
        private void VScrollbar_ValueChanged(object sender, EventArgs e)
        {
            if (!this.isScorllValChg)
            {
                this.ReSetVScrollBar();
                return;
            }
            // Only the range is copied here. The colored bar's position is left to the handler
            // that set the flag.
            this.vScrollbar.Minimum = base.VerticalScrollBar.Minimum;
            this.vScrollbar.Maximum = base.VerticalScrollBar.Maximum;
        }

        /// <summary>
        /// Turns the colored bar's value into a first displayed row by its share of the total
        /// visible row height. With ten 22 px rows, allHgt is 220. A value of 50 with Maximum 100
        /// gives wantHgt 110. Rows 0 to 4 add up to 110, and row 5 is the first where 110 &lt;
        /// 110+22, so row 5 becomes the first displayed row.
        /// </summary>
        private void ColoredVScrollbar_ValueChanged(object sender, EventArgs e)
        {
            this.isScorllValChg = true;
            try
            {
                int alreadyIdx = 0;
                // RowCount-1 is -1 for an empty grid, and GetRowsHeight turns that into 0.
                int allHgt = this.GetRowsHeight(base.RowCount - 1);
                int wantHgt = (int)((float)this.vScrollbar.Value / (float)this.vScrollbar.Maximum * (float)allHgt);
                int nowHgt = 0;
                for (int i = 0; i < base.RowCount; i++)
                {
                    // Hidden and frozen rows are skipped. When the target lies past the last row,
                    // the last row checked is used.
                    if (base.Rows[i].Visible && !base.Rows[i].Frozen)
                    {
                        alreadyIdx = i;
                        if (wantHgt < nowHgt + base.Rows[i].Height)
                        {
                            break;
                        }
                        nowHgt += base.Rows[i].Height;
                    }
                }
                // -1 means no scrolling row is displayed, so nothing is moved.
                if (base.FirstDisplayedScrollingRowIndex != -1)
                {
                    base.FirstDisplayedScrollingRowIndex = alreadyIdx;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Cleared outside the try, so a logged failure does not leave the flag set.
            this.isScorllValChg = false;
        }

        /// <summary>
        /// Steps one visible row up. Reaching the first visible unfrozen row puts the colored bar
        /// at Minimum. Any other row is positioned with GetRowVscrollVal, which aims at the middle
        /// of the target row.
        /// </summary>
        private void ColoredVScrollbar_UpBtnClick(object sender, EventArgs e)
        {
            if (base.FirstDisplayedScrollingRowIndex == -1)
            {
                return;
            }
            this.isScorllValChg = true;
            int wantIdx = base.FirstDisplayedScrollingRowIndex;
            int topFreezeIdx = 0;
            // Frozen rows sit at the top, so the first visible unfrozen row, or 0 if there is
            // none, is the upper limit; at or above it nothing happens.
            for (int i = 0; i < base.RowCount; i++)
            {
                if (base.Rows[i].Visible && !base.Rows[i].Frozen)
                {
                    topFreezeIdx = i;
                    break;
                }
            }
            if (base.FirstDisplayedScrollingRowIndex > topFreezeIdx)
            {
                // Skips hidden rows to reach the nearest visible row above.
                for (int j = wantIdx - 1; j >= 0; j--)
                {
                    if (base.Rows[j].Visible)
                    {
                        wantIdx = j;
                        break;
                    }
                }
                if (wantIdx == topFreezeIdx)
                {
                    this.vScrollbar.SetPosByVal(this.vScrollbar.Minimum);
                }
                else
                {
                    this.vScrollbar.SetPosByVal(this.GetRowVscrollVal(wantIdx));
                }
            }
            this.isScorllValChg = false;
        }

        /// <summary>
        /// Steps one visible row down, mirroring the up handler. The last visible unfrozen row is
        /// the limit, reaching it puts the colored bar at Maximum, and any other row is positioned
        /// through GetRowVscrollVal.
        /// </summary>
        private void ColoredVScrollbar_DownBtnClick(object sender, EventArgs e)
        {
            if (base.FirstDisplayedScrollingRowIndex == -1)
            {
                return;
            }
            this.isScorllValChg = true;
            int wantIdx = base.FirstDisplayedScrollingRowIndex;
            int bottomFreezeIdx = base.RowCount - 1;
            for (int i = base.RowCount - 1; i >= 0; i--)
            {
                if (base.Rows[i].Visible && !base.Rows[i].Frozen)
                {
                    bottomFreezeIdx = i;
                    break;
                }
            }
            if (base.FirstDisplayedScrollingRowIndex < bottomFreezeIdx)
            {
                for (int j = wantIdx + 1; j < base.RowCount; j++)
                {
                    if (base.Rows[j].Visible)
                    {
                        wantIdx = j;
                        break;
                    }
                }
                if (wantIdx == bottomFreezeIdx)
                {
                    this.vScrollbar.SetPosByVal(this.vScrollbar.Maximum);
                }
                else
                {
                    this.vScrollbar.SetPosByVal(this.GetRowVscrollVal(wantIdx));
                }
            }
            this.isScorllValChg = false;
        }

        private void HScrollBar_VisibleChanged(object sender, EventArgs e)
        {
            this.ReSetHScrollBar();
        }

        private void HScrollBar_SizeChanged(object sender, EventArgs e)
        {
            this.ReSetHScrollBar();
        }

        private void HScrollbar_LocationChanged(object sender, EventArgs e)
        {
            this.ReSetHScrollBar();
        }

        /// <summary>
        /// Follows the same rule as the vertical handler. A grid-side change resyncs fully, and a
        /// change made while isScorllValChg is set copies only the range.
        /// </summary>
        private void HScrollbar_ValueChanged(object sender, EventArgs e)
        {
            if (!this.isScorllValChg)
            {
                this.ReSetHScrollBar();
                return;
            }
            this.hScrollbar.Minimum = base.HorizontalScrollBar.Minimum;
            this.hScrollbar.Maximum = base.HorizontalScrollBar.Maximum;
        }

        /// <summary>
        /// Repaints once, then disables the sender, which is tmrRefresh, the only timer wired to
        /// this handler.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            this.Refresh();
            (sender as Timer).Enabled = false;
        }

        /// <summary>
        /// Handles two sources of change. A drag, with the flag clear, sets the built-in value and
        /// uses the colored value directly as HorizontalScrollingOffset in pixels, then schedules
        /// the delayed repaint. A call made while an arrow handler holds the flag maps the value to
        /// a column, the same way the vertical handler maps rows.
        /// </summary>
        private void ColoredHScrollbar_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.isScorllValChg)
                {
                    // The built-in value is clamped to its range by SetScrollBarVal, while the
                    // offset takes the colored value as it is.
                    this.SetScrollBarVal(base.HorizontalScrollBar, this.hScrollbar.Value);
                    base.HorizontalScrollingOffset = this.hScrollbar.Value;
                    // The repaint is deferred to tmrRefresh, 500 ms later.
                    this.tmrRefresh.Enabled = true;
                    return;
                }
                this.isScorllValChg = true;
                int alreadyIdx = 0;
                int allWdh = this.GetColumnsWidth(base.ColumnCount - 1);
                // Same proportional mapping as the vertical case, over visible unfrozen column
                // widths in collection order.
                int wantWdh = (int)((float)this.hScrollbar.Value / (float)this.hScrollbar.Maximum * (float)allWdh);
                int nowWdh = 0;
                for (int i = 0; i < base.ColumnCount; i++)
                {
                    if (base.Columns[i].Visible && !base.Columns[i].Frozen)
                    {
                        alreadyIdx = i;
                        if (wantWdh < nowWdh + base.Columns[i].Width)
                        {
                            break;
                        }
                        nowWdh += base.Columns[i].Width;
                    }
                }
                // When the target is already the first displayed column, the pixel offset is
                // applied too. The column index is assigned in either case.
                if (base.FirstDisplayedScrollingColumnIndex != -1)
                {
                    if (base.FirstDisplayedScrollingColumnIndex == alreadyIdx)
                    {
                        base.HorizontalScrollingOffset = this.hScrollbar.Value;
                    }
                    base.FirstDisplayedScrollingColumnIndex = alreadyIdx;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Reached only on the column-mapping path. The drag path returned earlier, with the
            // flag already clear.
            this.isScorllValChg = false;
        }

        /// <summary>
        /// Steps to the next visible column. Nothing happens when no column is displayed or the
        /// first displayed column is already at or past the last visible unfrozen one. Reaching
        /// that column puts the bar at Maximum; otherwise GetColHscrollVal aims at the middle of
        /// the target column.
        /// </summary>
        private void ColoredHScrollbar_RightBtnClick(object sender, EventArgs e)
        {
            if (base.FirstDisplayedScrollingColumnIndex == -1)
            {
                return;
            }
            // Frozen columns sit at the left, so the last visible unfrozen column is the
            // right-hand limit.
            int bottomFreezeIdx = base.ColumnCount - 1;
            for (int i = base.ColumnCount - 1; i >= 0; i--)
            {
                if (base.Columns[i].Visible && !base.Columns[i].Frozen)
                {
                    bottomFreezeIdx = i;
                    break;
                }
            }
            if (base.FirstDisplayedScrollingColumnIndex >= bottomFreezeIdx)
            {
                return;
            }
            this.isScorllValChg = true;
            int wantIdx = base.FirstDisplayedScrollingColumnIndex;
            for (int j = wantIdx + 1; j < base.ColumnCount; j++)
            {
                if (base.Columns[j].Visible)
                {
                    wantIdx = j;
                    break;
                }
            }
            if (wantIdx == bottomFreezeIdx)
            {
                this.hScrollbar.SetPosByVal(this.hScrollbar.Maximum);
            }
            else
            {
                this.hScrollbar.SetPosByVal(this.GetColHscrollVal(wantIdx));
            }
            this.isScorllValChg = false;
        }

        /// <summary>
        /// Steps to the previous visible column. The colored bar goes to Minimum when that column
        /// is the first visible unfrozen one, and to GetColHscrollVal otherwise.
        /// </summary>
        private void ColoredHScrollbar_LeftBtnClick(object sender, EventArgs e)
        {
            if (base.FirstDisplayedScrollingColumnIndex == -1)
            {
                return;
            }
            int topFreezeIdx = 0;
            for (int i = 0; i < base.ColumnCount; i++)
            {
                if (base.Columns[i].Visible && !base.Columns[i].Frozen)
                {
                    topFreezeIdx = i;
                    break;
                }
            }
            // At or before the first scrolling column, the colored bar is not moved. When exactly
            // at it, that column is hidden and shown again. In both cases it is then made the
            // first displayed column.
            if (base.FirstDisplayedScrollingColumnIndex <= topFreezeIdx)
            {
                if (base.FirstDisplayedScrollingColumnIndex == topFreezeIdx)
                {
                    base.Columns[topFreezeIdx].Visible = false;
                    base.Columns[topFreezeIdx].Visible = true;
                }
                base.FirstDisplayedScrollingColumnIndex = topFreezeIdx;
                return;
            }
            this.isScorllValChg = true;
            int wantIdx = base.FirstDisplayedScrollingColumnIndex;
            for (int j = wantIdx - 1; j >= 0; j--)
            {
                if (base.Columns[j].Visible)
                {
                    wantIdx = j;
                    break;
                }
            }
            if (wantIdx == topFreezeIdx)
            {
                this.hScrollbar.SetPosByVal(this.hScrollbar.Minimum);
            }
            else
            {
                this.hScrollbar.SetPosByVal(this.GetColHscrollVal(wantIdx));
            }
            this.isScorllValChg = false;
        }

        /// <summary>
        /// Resyncs the colored vertical bar after rows arrive, once the window handle exists.
        /// Invoke runs the delegate directly on the UI thread, and blocks a calling worker thread
        /// until it has run there.
        /// </summary>
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);
            if (base.IsHandleCreated)
            {
                base.Invoke(new Action(delegate
                {
                    this.ReSetVScrollBar();
                }));
            }
        }

        /// <summary>
        /// Same resync after rows are removed.
        /// </summary>
        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            if (base.IsHandleCreated)
            {
                base.Invoke(new Action(delegate
                {
                    this.ReSetVScrollBar();
                }));
            }
        }

        /// <summary>
        /// Column changes resync the horizontal bar directly, without the handle check the row
        /// overrides make.
        /// </summary>
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            this.ReSetHScrollBar();
        }

        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            base.OnColumnRemoved(e);
            this.ReSetHScrollBar();
        }

        /// <summary>
        /// Direction of the last wheel event passed to the base grid; true means a positive Delta.
        /// </summary>
        private bool prvDeltaDirect;

        /// <summary>
        /// Event counter for the wheel throttle, cycling from 0 to 4.
        /// </summary>
        private int count;

        /// <summary>
        /// Time the last wheel event was passed on. It starts at DateTime.MinValue, so the first
        /// event always passes.
        /// </summary>
        private DateTime prvWhlTime;

        /// <summary>
        /// Throttles wheel scrolling. An event passes when more than 0.2 s have gone by since the
        /// last one passed, or when the counter wraps from 4 to 0. In a fast same-direction burst
        /// the 1st event passes, then the 4th, 8th, 12th and so on. A reversed event resets the
        /// counter and so never wraps it; reversed events are dropped until 0.2 s have passed.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if ((e.Delta > 0) != this.prvDeltaDirect)
            {
                this.count = 0;
            }
            if (this.count == 4)
            {
                this.count = 0;
            }
            else
            {
                this.count++;
            }
            TimeSpan tmSpn = DateTime.Now - this.prvWhlTime;
            if (this.count == 0 || tmSpn.TotalSeconds > 0.2)
            {
                this.count++;
                base.OnMouseWheel(e);
                this.prvWhlTime = DateTime.Now;
                this.prvDeltaDirect = e.Delta > 0;
            }
        }

        /// <summary>
        /// Scroll value aimed at the middle of a row: visible height through the row, minus half
        /// its height, as a share of all visible height, times the bar range, rounded up. Ten 22 px
        /// rows on a 0..100 bar give row 3 the value ceil((88-11)/220*100) = 35.
        /// ColoredVScrollbar_ValueChanged maps that back to 77 px, and so to row 3.
        /// </summary>
        private int GetRowVscrollVal(int rwIdx)
        {
            int allHgt = this.GetRowsHeight(base.RowCount - 1);
            return (int)Math.Ceiling((double)(((float)this.GetRowsHeight(rwIdx) - (float)base.Rows[rwIdx].Height / 2f) / (float)allHgt * (float)(this.vScrollbar.Maximum - this.vScrollbar.Minimum)));
        }

        /// <summary>
        /// Column counterpart of GetRowVscrollVal, built on visible widths in collection order.
        /// </summary>
        private int GetColHscrollVal(int colIdx)
        {
            int allWdh = this.GetColumnsWidth(base.ColumnCount - 1);
            return (int)Math.Ceiling((double)(((float)this.GetColumnsWidth(colIdx) - (float)base.Columns[colIdx].Width / 2f) / (float)allWdh * (float)(this.hScrollbar.Maximum - this.hScrollbar.Minimum)));
        }

        /// <summary>
        /// Sum of the heights of visible rows from index 0 through rwIdx inclusive. Frozen rows
        /// count, and -1 gives 0.
        /// </summary>
        private int GetRowsHeight(int rwIdx)
        {
            int hgt = 0;
            for (int i = 0; i <= rwIdx; i++)
            {
                if (base.Rows[i].Visible)
                {
                    hgt += base.Rows[i].Height;
                }
            }
            return hgt;
        }

        /// <summary>
        /// Sum of visible column widths from collection index 0 through colIdx. It follows
        /// collection order, not DisplayIndex, so after the user reorders columns the sum can
        /// differ from what is on screen.
        /// </summary>
        private int GetColumnsWidth(int colIdx)
        {
            int wdh = 0;
            for (int i = 0; i <= colIdx; i++)
            {
                if (base.Columns[i].Visible)
                {
                    wdh += base.Columns[i].Width;
                }
            }
            return wdh;
        }

        /// <summary>
        /// Copies size, location, range, step sizes, value and visibility from the built-in bar,
        /// then brings the colored bar to the front and updates the corner panel.
        /// </summary>
        private void ReSetVScrollBar()
        {
            try
            {
                this.vScrollbar.Size = base.VerticalScrollBar.Size;
                this.vScrollbar.Location = base.VerticalScrollBar.Location;
                this.vScrollbar.Minimum = base.VerticalScrollBar.Minimum;
                this.vScrollbar.Maximum = base.VerticalScrollBar.Maximum;
                this.vScrollbar.SmallChange = base.VerticalScrollBar.SmallChange;
                this.vScrollbar.LargeChange = base.VerticalScrollBar.LargeChange;
                // SetPosByVal runs after Minimum and Maximum so the value is placed within the
                // copied range.
                this.vScrollbar.SetPosByVal(base.VerticalScrollBar.Value);
                this.vScrollbar.Visible = base.VerticalScrollBar.Visible;
                this.vScrollbar.BringToFront();
                this.ReSetScrollPnl();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Horizontal counterpart of ReSetVScrollBar. It has no try block, so a failure propagates
        /// to its caller.
        /// </summary>
        private void ReSetHScrollBar()
        {
            this.hScrollbar.Size = base.HorizontalScrollBar.Size;
            this.hScrollbar.Location = base.HorizontalScrollBar.Location;
            this.hScrollbar.Minimum = base.HorizontalScrollBar.Minimum;
            this.hScrollbar.Maximum = base.HorizontalScrollBar.Maximum;
            this.hScrollbar.SmallChange = base.HorizontalScrollBar.SmallChange;
            this.hScrollbar.LargeChange = base.HorizontalScrollBar.LargeChange;
            this.hScrollbar.SetPosByVal(base.HorizontalScrollBar.Value);
            this.hScrollbar.Visible = base.HorizontalScrollBar.Visible;
            this.hScrollbar.BringToFront();
            this.ReSetScrollPnl();
        }

        /// <summary>
        /// With both built-in bars visible, the panel takes the vertical bar's left and width and
        /// the horizontal bar's top and height, which is the square where the bars meet. Otherwise
        /// it is hidden.
        /// </summary>
        private void ReSetScrollPnl()
        {
            if (base.HorizontalScrollBar.Visible && base.VerticalScrollBar.Visible)
            {
                this.coverScrollPanel.Visible = true;
                this.coverScrollPanel.Top = base.HorizontalScrollBar.Top;
                this.coverScrollPanel.Height = base.HorizontalScrollBar.Height;
                this.coverScrollPanel.Left = base.VerticalScrollBar.Left;
                this.coverScrollPanel.Width = base.VerticalScrollBar.Width;
            }
            else
            {
                this.coverScrollPanel.Visible = false;
            }
        }

        /// <summary>
        /// Darkens or lightens a color by a factor, keeping alpha. A negative factor scales each
        /// channel toward 0 by 1+factor, and a positive one moves it toward 255 by that share of
        /// the gap. For (100,150,200), -0.5 gives (50,75,100) and 0.5 gives (177,202,227). Factors
        /// below -1 or above 1 push channels outside 0..255, which the clamps catch.
        /// </summary>
        public Color ChangeColor(Color color, float correctionFactor)
        {
            float red = color.R;
            float green = color.G;
            float blue = color.B;
            if (correctionFactor < 0f)
            {
                correctionFactor = 1f + correctionFactor;
                red *= correctionFactor;
                green *= correctionFactor;
                blue *= correctionFactor;
            }
            else
            {
                red = (255f - red) * correctionFactor + red;
                green = (255f - green) * correctionFactor + green;
                blue = (255f - blue) * correctionFactor + blue;
            }
            if (red < 0f)
            {
                red = 0f;
            }
            if (red > 255f)
            {
                red = 255f;
            }
            if (green < 0f)
            {
                green = 0f;
            }
            if (green > 255f)
            {
                green = 255f;
            }
            if (blue < 0f)
            {
                blue = 0f;
            }
            if (blue > 255f)
            {
                blue = 255f;
            }
            // The casts truncate toward zero, so 177.5 becomes 177.
            return Color.FromArgb((int)color.A, (int)red, (int)green, (int)blue);
        }

        /// <summary>
        /// Clamps val into Minimum..Maximum before assigning it, because ScrollBar.Value throws
        /// ArgumentOutOfRangeException outside that range.
        /// </summary>
        private void SetScrollBarVal(ScrollBar sb, int val)
        {
            if (sb.Minimum > val)
            {
                sb.Value = sb.Minimum;
            }
            else if (sb.Maximum < val)
            {
                sb.Value = sb.Maximum;
            }
            else
            {
                sb.Value = val;
            }
        }

        /// <summary>
        /// Recolors only the drag color of both colored bars and the corner panel, from
        /// SystemColorConfig.ScrollBarBackColor. Cell colors are untouched.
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
        /// Writes the current column layout to strFilePath in display order, using the default file
        /// for strFilePath as the template. It returns without writing when the grid has no columns
        /// or the template cannot be read. The column at each display position is matched by Name
        /// to a template entry, whose shunxu, width and display flag are updated and serialized.
        /// Unmatched columns and unmatched template entries are left out.
        /// </summary>
        public void SaveColumnsHeadInfo()
        {
            try
            {
                if (base.Columns.Count == 0)
                {
                    return;
                }
                List<ColumnDisplayInfo> modula = new List<ColumnDisplayInfo>();
                List<string> contList = new List<string>();
                string[] modulaLines = GlobalFunctions.getFileContent(GlobalFunctions.GetDefaultFile(this.strFilePath));
                if (modulaLines == null)
                {
                    return;
                }
                // A fixed header line is written first, and the template's own first line is
                // skipped below as its header.
                contList.Add("列字段名@列是否显示@列对齐方式@列显示顺序@列宽度@列简体中文名@列繁体中文名@列英文名@英文列宽度");
                // Blank template lines are skipped, and every other line is parsed by
                // ColumnDisplayInfo.MyReadString.
                for (int k = 1; k < modulaLines.Length; k++)
                {
                    string line = modulaLines[k].Trim();
                    if (!string.IsNullOrEmpty(line))
                    {
                        ColumnDisplayInfo col = new ColumnDisplayInfo();
                        col.MyReadString(line);
                        modula.Add(col);
                    }
                }
                // The outer loop runs over display positions and the inner loop finds the column
                // holding each one, so lines come out in on-screen order. With template entries A,
                // B, C, column A at position 1 and column B at position 0, the output is the
                // header, B with shunxu 0, then A with shunxu 1. C is dropped.
                for (int i = 0; i < base.ColumnCount; i++)
                {
                    for (int j = 0; j < base.ColumnCount; j++)
                    {
                        if (base.Columns[j].DisplayIndex != i)
                        {
                            continue;
                        }
                        for (int g = 0; g < modula.Count; g++)
                        {
                            if (base.Columns[j].Name == modula[g].field)
                            {
                                modula[g].shunxu = i.ToString();
                                modula[g].SetColumnWidth(base.Columns[j].Width);
                                // Hidden columns keep a display position, so they are saved too,
                                // with display "0".
                                if (base.Columns[j].Visible)
                                {
                                    modula[g].display = "1";
                                }
                                else
                                {
                                    modula[g].display = "0";
                                }
                                string modulaStr = modula[g].MyToString();
                                contList.Add(modulaStr);
                                break;
                            }
                        }
                        // Stops at the column holding position i even when no template entry
                        // matched it.
                        break;
                    }
                }
                // Fewer than two lines means no column matched the template. The dump logs the
                // grid name, the template lines, the parsed fields and each column's Name and
                // DisplayIndex. The file is then left as it is rather than cut to the header
                // line.
                if (contList.Count < 2 && !this.strFilePath.IsNull())
                {
                    GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, "################");
                    GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, base.Name);
                    GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, modulaLines.Length.ToString());
                    foreach (string line2 in modulaLines)
                    {
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, line2.Trim());
                    }
                    GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, modula.Count.ToString());
                    foreach (ColumnDisplayInfo col2 in modula)
                    {
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, col2.field.Trim());
                    }
                    GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, Columns.Count.ToString());
                    foreach (DataGridViewColumn col3 in base.Columns)
                    {
                        GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, col3.Name + "@" + col3.DisplayIndex);
                    }
                    GlobalValues.exceptionLog.log(LogLevel.SYSTEMERROR, "################");
                }
                if (contList.Count > 1)
                {
                    GlobalFunctions.saveFileContent_UTF8(this.strFilePath, contList);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
