/*
 * Sets up and handles the spot-gold, Korean-stock and INE grids of the pending-order query form,
 * and switches the form into its holdings view. Each init method makes its grid borderless,
 * read-only and virtual-mode, builds columns from a configured column file and attaches cell
 * handlers; the spot-gold grids reuse the FuturesCN and StockCN handlers, while the INE grids have
 * their own. Click handlers map the clicked row's bound object to a StockInfo and pass it on, and
 * double-clicks may also cancel or modify an order, or fill a trade form from a holding, depending
 * on config flags. Formatting handlers colour cells by side, status, filled quantity and
 * open/close. The UnClick flag lets SetWidth resize the pending grids only once until it is set
 * true again.
 */
using System;
using BaseLib;
using BaseLib.Bean;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace VelnoVik.search
{
    public partial class FormSearchGuaDan : DummyDoc , FormInterface 
    {
        // 显示持仓
        private void btn_ShowRestingHold_Click(object sender, EventArgs e)
        {
            // Switches every market tab to the pending-plus-holdings layout: fill grids are
            // hidden, holding grids are shown, and pending grids dock left beside them. Any
            // exception is logged, and the remaining steps are skipped.
            try
            {
                // Records which toolbar button is active so other code on the form can tell which
                // view is showing.
                curClickControl = btn_ShowRestingHold;
                // Highlights the holdings button and resets the other two, so only one of the
                // three view buttons looks selected.
                btn_ShowRestingHold.BackColor = GlobalValues.MainSelectBackColor;
                btn_ShowRestingOrder.BackColor = GlobalValues.MainBackColor;
                btn_ShowRestingFill.BackColor = GlobalValues.MainBackColor;
                btn_ShowRestingHold.ForeColor = GlobalValues.MainSelectForeColor;
                btn_ShowRestingOrder.ForeColor = GlobalValues.MainFontColor;
                btn_ShowRestingFill.ForeColor = GlobalValues.MainFontColor;
                // Splitters are shown so the user can drag the border between the pending grid and
                // the grid beside it on each tab.
                splitter1.Visible = true;       // 显示输出窗体之间的分隔符
                splitter2.Visible = true;
                splitter3.Visible = true;
                splitter4.Visible = true;
                splitter5.Visible = true;
                splitter6.Visible = true;
                splitterKRX.Visible = true;
                splitter7.Visible = true;
                // WinForms docks controls in reverse child order, so moving each splitter to index
                // 1 places it in the docking sequence right next to the control at index 0. This
                // keeps it between the left-docked pending grid and the other grid instead of at
                // the tab edge.
                splitter1.Parent.Controls.SetChildIndex(splitter1, 1) ;
                splitter2.Parent.Controls.SetChildIndex(splitter2, 1) ;
                splitter3.Parent.Controls.SetChildIndex(splitter3, 1) ;
                // Uses tabPage_futures's collection directly rather than splitter4.Parent, so
                // splitter4 must be a child of that tab page; otherwise SetChildIndex throws, and
                // the catch logs it with the grid changes below left undone.
                tabPage_futures.Controls.SetChildIndex(splitter4, 1) ;
                splitter5.Parent.Controls.SetChildIndex(splitter5, 1) ;
                splitter6.Parent.Controls.SetChildIndex(splitter6, 1) ;
                splitterKRX.Parent.Controls.SetChildIndex(splitterKRX, 1) ;
                splitter7.Parent.Controls.SetChildIndex(splitter7, 1) ;
                // Fill grids are hidden because the holdings view shows positions, not fill
                // totals, next to the pending orders.
                dataGrid_FillStockHK.Visible = false;
                dataGrid_FillStockAM.Visible = false;
                dataGrid_FillStockCN.Visible = false;
                dataGrid_FillFutures.Visible = false;
                dataGrid_FillFuturesCN_Total.Visible = false;
                dataGrid_FillSpotGold.Visible = false;
                dataGrid_FillStockKRX.Visible = false;
                dataGrid_FillINE.Visible = false;

                // Every holding grid is shown, one per market tab, to fill the space beside its
                // pending grid.
                dataGrid_HoldStockHK.Visible = true;
                dataGrid_HoldStockAM.Visible = true;
                dataGrid_HoldStockCN.Visible = true;
                dataGrid_HoldFutures.Visible = true;
                dataGrid_HoldFuturesCN.Visible = true;
                dataGrid_HoldSpotGold.Visible = true;
                dataGrid_HoldStockKRX.Visible = true;
                dataGrid_HoldINE.Visible = true;

                // Docking left gives each pending grid a fixed width taken from SetWidth, and the
                // holdings grid and splitter share the rest of the tab.
                dataGrid_GuaDanStockHK.Dock = DockStyle.Left;
                dataGrid_GuaDanStockAM.Dock = DockStyle.Left;
                dataGrid_GuaDanStockCN.Dock = DockStyle.Left;
                dataGrid_GuaDanFutures.Dock = DockStyle.Left;
                dataGrid_GuaDanFuturesCN.Dock = DockStyle.Left;
                dataGrid_GuaDanSpotGold.Dock = DockStyle.Left;
                dataGrid_GuaDanStockKRX.Dock = DockStyle.Left;
                dataGrid_GuaDanINE.Dock = DockStyle.Left;
                // Runs last, after the docking change, so the new left-docked widths apply to the
                // final layout.
                SetWidth(); 
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 设置挂单表格宽度
        /// </summary>
        private void SetWidth()
        {
            // Gives every pending grid half of the tab control's width minus one splitter, so
            // pending and holding grids start out equal. It only acts while UnClick is true and
            // clears the flag afterwards, so later view switches keep any widths the user dragged.
            try
            {
                // Once UnClick is false this returns at once and widths stay as they are;
                // something else must set it true again to get another reset.
                if (!this.UnClick) return;
                // Integer division truncates. For example, a tab width of 1001 and a splitter
                // width of 4 give (1001 - 4) / 2 = 498 pixels per pending grid. Only splitter1's
                // width is subtracted, so all tabs assume splitters of that width.
                int width = (tabControl_GuaDanSearch.Width - splitter1.Width) / 2;

                dataGrid_GuaDanStockHK.Width = width;
                dataGrid_GuaDanStockAM.Width = width;
                dataGrid_GuaDanStockCN.Width = width;
                dataGrid_GuaDanFutures.Width = width;
                dataGrid_GuaDanFuturesCN.Width = width;
                dataGrid_GuaDanSpotGold.Width = width;
                dataGrid_GuaDanStockKRX.Width = width;
                dataGrid_GuaDanINE.Width = width;

                // Cleared only after all eight widths are set; if an assignment throws, the flag
                // stays true and the next call tries again.
                UnClick = false;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 沪金纸挂单
        /// </summary>
        private void initDataGridSpotGold()
        {
            // Prepares the spot-gold pending grid. Because the handlers below are added with +=,
            // this must run only once per grid, or each event would fire its handler twice.
            try
            {
                this.dataGrid_GuaDanSpotGold.BorderStyle = BorderStyle.None;
                this.dataGrid_GuaDanSpotGold.ReadOnly = true;
                this.dataGrid_GuaDanSpotGold.AllowDrop = false;
                this.dataGrid_GuaDanSpotGold.Margin = new Padding(0, 0, 0, 0);

                // Columns come from the spot-gold pending column file; AutoGenerateColumns is
                // turned off right after, so binding data does not add columns beyond those
                // defined there.
                this.dataGrid_GuaDanSpotGold.InitColumns(GlobalValues.ColumnDisplayFile_GuaDan_SpotGold, false);
                this.dataGrid_GuaDanSpotGold.AutoGenerateColumns = false;

                // Applies the shared search-list look from the global style value also used by the
                // other grids in this file.
                this.dataGrid_GuaDanSpotGold.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_GuaDanSpotGold.VirtualMode = true;
                
                // Reuses the FuturesCN pending handlers, so double-click, formatting, row-added
                // and selection behaviour on spot-gold orders matches the domestic futures grid.
                this.dataGrid_GuaDanSpotGold.CellDoubleClick += this.DataGridView_GuaDanFuturesCN_CellDoubleClick;
                this.dataGrid_GuaDanSpotGold.CellFormatting += this.DataGridView_GuaDanFuturesCN_CellFormatting;
                this.dataGrid_GuaDanSpotGold.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_GuaDanFuturesCN_RowsAdded);
                this.dataGrid_GuaDanSpotGold.SelectionChanged += new EventHandler(DataGridView_GuaDanFuturesCN_SelectionChanged);
                
                // Attaches the pending-order context menu variant without a modify entry.
                initContentMenuNoModify();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 沪金纸成交合计
        /// </summary>
        private void initDataGridSpotGold_Fill()
        {
            // Prepares the spot-gold fill-total grid with the StockCN fill handlers. Calling it
            // twice would attach those handlers twice.
            try
            {
                this.dataGrid_FillSpotGold.BorderStyle = BorderStyle.None;
                this.dataGrid_FillSpotGold.ReadOnly = true;
                this.dataGrid_FillSpotGold.AllowDrop = false;
                this.dataGrid_FillSpotGold.Margin = new Padding(0, 0, 0, 0);

                // Unlike the pending and holdings inits, this empties the column collection first,
                // so InitColumns starts from a grid with no columns.
                this.dataGrid_FillSpotGold.Columns.Clear();
                this.dataGrid_FillSpotGold.InitColumns(GlobalValues.ColumnDisplayFile_Fill_SpotGold, false);
                this.dataGrid_FillSpotGold.AutoGenerateColumns = false;

                this.dataGrid_FillSpotGold.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_FillSpotGold.VirtualMode = true;

                // Reuses the StockCN fill handlers for double-click, formatting, rows-added and
                // single-click on spot-gold fills.
                this.dataGrid_FillSpotGold.CellDoubleClick += this.DataGridView_FillStockCN_CellDoubleClick;
                this.dataGrid_FillSpotGold.CellFormatting += this.DataGridView_FillStockCN_CellFormatting;
                this.dataGrid_FillSpotGold.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_FillStockCN_RowsAdded);
                this.dataGrid_FillSpotGold.CellClick += new DataGridViewCellEventHandler(dataGrid_FillStockCN_CellClick);
                
                // Applies the per-column settings from the same file used to build the columns,
                // after the columns exist, since those settings act on them.
                SetViewColumnInitFileConfig(dataGrid_FillSpotGold, GlobalValues.ColumnDisplayFile_Fill_SpotGold);
                initContentMenu_Fill();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 沪金纸持仓
        /// </summary>
        private void initDataGridSpotGold_Hold()
        {
            // Prepares the spot-gold holdings grid with the StockCN holding handlers and the
            // holdings context menu; it must run once per grid because handlers are added with +=.
            try
            {
                this.dataGrid_HoldSpotGold.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldSpotGold.ReadOnly = true;
                this.dataGrid_HoldSpotGold.AllowDrop = false;
                this.dataGrid_HoldSpotGold.Margin = new Padding(0, 0, 0, 0);

                this.dataGrid_HoldSpotGold.InitColumns(GlobalValues.ColumnDisplayFile_Hold_SpotGold, false);
                this.dataGrid_HoldSpotGold.AutoGenerateColumns = false;

                this.dataGrid_HoldSpotGold.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldSpotGold.VirtualMode = true;

                // Holding rows on this grid use the StockCN holding handlers, including that
                // handler's single-click behaviour.
                this.dataGrid_HoldSpotGold.CellDoubleClick += this.DataGridView_HoldStockCN_CellDoubleClick;
                this.dataGrid_HoldSpotGold.CellFormatting += this.DataGridView_HoldStockCN_CellFormatting;
                this.dataGrid_HoldSpotGold.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_HoldStockCN_RowsAdded);
                this.dataGrid_HoldSpotGold.CellClick += new DataGridViewCellEventHandler(dataGrid_HoldStockCN_CellClick);

                // Applies the per-column settings from the holdings column file after InitColumns
                // has built the columns.
                SetViewColumnInitFileConfig(dataGrid_HoldSpotGold, GlobalValues.ColumnDisplayFile_Hold_SpotGold);
                initContentMenu_Hold();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 韩股挂单表格单击
        /// </summary>
        private void dataGrid_GuaDanStockKRX_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Sends the selected order's instrument to the rest of the application. It reads the
            // first selected row, not necessarily the clicked cell's row, so with a multi-row
            // selection the first selected order wins.
            try
            {
                GlobalFunctions.logOperation("挂单查询窗体单击一条韩股挂单数据操作");
                // The grid is taken from sender; a sender of another type would make this null and
                // the next line would throw, which the catch logs.
                DoubleBufferDataGridView iDataGridView = sender as DoubleBufferDataGridView;
                if ((iDataGridView.SelectedRows != null) && (iDataGridView.SelectedRows.Count > 0))
                {
                    // The row must be bound to a GuaDanInfo; rows bound to anything else give null
                    // and nothing is sent.
                    GuaDanInfo iGuaDanInfo = iDataGridView.SelectedRows[0].DataBoundItem as GuaDanInfo;
                    if (iGuaDanInfo != null)
                    {
                        // The instrument is looked up by code through getStockInfoStockHK and
                        // passed to sendStockInfo without checking the result for null, unlike the
                        // double-click handler.
                        StockInfo iStockInfo = GlobalFunctions.getStockInfoStockHK(iGuaDanInfo.code);
                        sendStockInfo(iStockInfo);
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 挂单查询表格一行双击
        /// </summary>
        private void DataGridView_GuaDanStockKRX_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Handles a double-click on a Korean-stock pending row. Depending on two config flags,
            // it may first cancel or modify the selected order, and then it sends the instrument
            // on.
            try
            {
                GlobalFunctions.logOperation("挂单查询窗体双击一条韩股挂单数据操作");
                DoubleBufferDataGridView iDataGridView = sender as DoubleBufferDataGridView;
                // Rejects header clicks, where RowIndex is -1, and any index past the last row, so
                // only real data rows are handled.
                if ((e != null) && (e.RowIndex >= 0) && (e.RowIndex < iDataGridView.Rows.Count))
                {
                    GuaDanInfo iGuaDanInfo = iDataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;
                    // Rows with no bound order or an empty code do nothing at all: no cancel, no
                    // modify, no instrument sent.
                    if ((iGuaDanInfo != null) && (!String.IsNullOrEmpty(iGuaDanInfo.code)))
                    {
                        // Both flags are read fresh on every double-click, so changing the user's
                        // settings takes effect without reinitialising the grid.
                        String cancel_flag = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                        String modify_flag = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
                        
                        // Only the exact string "1" turns an action on. If both flags are "1",
                        // only cancel runs, because modify sits in the else branch.
                        if (cancel_flag == "1")
                        {
                            // The grid is passed as sender with null event args, so the cancel
                            // handler works on the grid's current selection.
                            button_Cancel_Selected_Click(sender, null);
                        }
                        else if (modify_flag == "1")
                        {
                            button_Modify_Click(sender, null);
                        }

                        // Runs after any cancel or modify. The instrument is sent only when the
                        // lookup found it and something is subscribed to InfoHandler.
                        StockInfo iStockInfo = GlobalFunctions.getStockInfoStockHK(iGuaDanInfo.code);
                        if ((iStockInfo != null) && (InfoHandler != null))
                        {
                            sendStockInfo(iStockInfo);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 韩股挂单委托样式
        /// </summary>
        private void DataGridView_GuaDanStockKRX_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Colours cells of Korean-stock pending rows by side, status and filled quantity.
            // Other columns keep the grid's default style.
            try
            {
                DoubleBufferDataGridView iDataGridView = sender as DoubleBufferDataGridView;
                // Bails out on null args or a row index past the row count; a negative index is
                // not checked here.
                if ((e == null) || (e.RowIndex >= iDataGridView.Rows.Count))
                {
                    return;
                }
                int iLocalIndex = e.ColumnIndex;
                // If the row has no bound GuaDanInfo, the field accesses below throw, and the
                // catch only logs it, so the cell keeps its default colour.
                GuaDanInfo iGuaDanInfo = iDataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;

                // Columns are matched by Name, so the column file must use exactly "buySale",
                // "status" and "okNumber" for these rules to apply.
                if (iDataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    // Buy and sell get the configured buy and sell colours; any other side value
                    // leaves the colour unchanged.
                    if (iGuaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (iGuaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (iDataGridView.Columns[e.ColumnIndex].Name == "status")
                {
                    // The status colour comes entirely from getStatusColor, so the
                    // status-to-colour table is kept in one place for every grid.
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(iGuaDanInfo.status);
                }
                else if (iDataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // Any filled quantity that parses above zero turns red. For example, "0" stays
                    // the default colour while "100" turns red.
                    if (GlobalFunctions.PaseInt(iGuaDanInfo.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 一行挂单添加时
        /// </summary>
        private void dataGrid_GuaDanStockKRX_RowsAdded(Object sender, EventArgs e)
        {
            // Asks displayDataGridRow to show row 0 whenever rows are added, whatever rows were
            // inserted. The (object, EventArgs) signature can stand in for
            // DataGridViewRowsAddedEventHandler through delegate parameter variance.
            try
            {
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 上海能源挂单表格
        /// </summary>
        private void initDataGridINE()
        {
            // Prepares the INE pending grid with its own double-click, formatting and rows-added
            // handlers. It adds no single-click or selection handler, and it must run once per
            // grid because handlers are added with +=.
            try
            {
                this.dataGrid_GuaDanINE.BorderStyle = BorderStyle.None;
                this.dataGrid_GuaDanINE.ReadOnly = true;
                this.dataGrid_GuaDanINE.AllowDrop = false;
                this.dataGrid_GuaDanINE.Margin = new Padding(0, 0, 0, 0);

                // Columns come from the INE pending column file, and AutoGenerateColumns is then
                // turned off so binding adds none of its own.
                this.dataGrid_GuaDanINE.InitColumns(GlobalValues.ColumnDisplayFile_GuaDan_INE, false);
                this.dataGrid_GuaDanINE.AutoGenerateColumns = false;

                this.dataGrid_GuaDanINE.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_GuaDanINE.VirtualMode = true;

                this.dataGrid_GuaDanINE.CellDoubleClick += this.DataGridView_GuaDanINE_CellDoubleClick;
                this.dataGrid_GuaDanINE.CellFormatting += this.DataGridView_GuaDanINE_CellFormatting;
                this.dataGrid_GuaDanINE.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_GuaDanINE_RowsAdded);

                // Uses the same context menu without a modify entry as the spot-gold pending grid.
                initContentMenuNoModify();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 上海能源成交合计
        /// </summary>
        private void initDataGridINE_Fill()
        {
            // Prepares the INE fill-total grid with double-click and formatting handlers only,
            // with no rows-added or single-click handler.
            try
            {
                this.dataGrid_FillINE.BorderStyle = BorderStyle.None;
                this.dataGrid_FillINE.ReadOnly = true;
                this.dataGrid_FillINE.AllowDrop = false;
                this.dataGrid_FillINE.Margin = new Padding(0, 0, 0, 0);

                // Empties the columns first so InitColumns builds the fill columns on an empty
                // grid.
                this.dataGrid_FillINE.Columns.Clear();
                this.dataGrid_FillINE.InitColumns(GlobalValues.ColumnDisplayFile_Fill_INE, false);
                this.dataGrid_FillINE.AutoGenerateColumns = false;

                this.dataGrid_FillINE.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_FillINE.VirtualMode = true;

                this.dataGrid_FillINE.CellDoubleClick += this.DataGridView_FillINE_CellDoubleClick;
                this.dataGrid_FillINE.CellFormatting += this.DataGridView_FillINE_CellFormatting;
                
                // Column settings from the INE fill file are applied after the columns have been
                // built from that same file.
                SetViewColumnInitFileConfig(dataGrid_FillINE, GlobalValues.ColumnDisplayFile_Fill_INE);
                initContentMenu_Fill();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 上海能源持仓
        /// </summary>
        private void initDataGridINE_Hold()
        {
            // Prepares the INE holdings grid with its own double-click, formatting, rows-added and
            // single-click handlers and the holdings context menu.
            try
            {
                this.dataGrid_HoldINE.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldINE.ReadOnly = true;
                this.dataGrid_HoldINE.AllowDrop = false;
                this.dataGrid_HoldINE.Margin = new Padding(0, 0, 0, 0);

                this.dataGrid_HoldINE.InitColumns(GlobalValues.ColumnDisplayFile_Hold_INE, false);
                this.dataGrid_HoldINE.AutoGenerateColumns = false;

                this.dataGrid_HoldINE.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldINE.VirtualMode = true;

                this.dataGrid_HoldINE.CellDoubleClick += this.DataGridView_HoldINE_CellDoubleClick;
                this.dataGrid_HoldINE.CellFormatting += this.DataGridView_HoldINE_CellFormatting;
                this.dataGrid_HoldINE.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_HoldINE_RowsAdded);
                this.dataGrid_HoldINE.CellClick += new DataGridViewCellEventHandler(dataGrid_HoldINE_CellClick);
                
                // Applies the per-column settings from the holdings column file once the columns
                // exist.
                SetViewColumnInitFileConfig(dataGrid_HoldINE, GlobalValues.ColumnDisplayFile_Hold_INE);
                initContentMenu_Hold();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 挂单查询表格一行双击
        /// </summary>
        private void DataGridView_GuaDanINE_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Handles a double-click on an INE pending row in the same way as the Korean handler,
            // except that the instrument is looked up with getStockInfoFutures.
            try
            {
                GlobalFunctions.logOperation("挂单查询窗体双击一条国内期货挂单数据操作");
                DoubleBufferDataGridView iDataGridView = sender as DoubleBufferDataGridView;
                // Header clicks (RowIndex -1) and indexes past the last row are ignored.
                if ((e != null) && (e.RowIndex >= 0) && (e.RowIndex < iDataGridView.Rows.Count))
                {
                    GuaDanInfo iGuaDanInfo = iDataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;
                    if ((iGuaDanInfo != null) && (!String.IsNullOrEmpty(iGuaDanInfo.code)))
                    {
                        // Read on every double-click from the user's settings; only "1" turns an
                        // action on.
                        String cancel_flag = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                        String modify_flag = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);

                        // Cancel has priority. Modify runs only when the cancel flag is not "1",
                        // so at most one of the two runs per double-click.
                        if (cancel_flag == "1")
                        {
                            button_Cancel_Selected_Click(sender, null);
                        }
                        else if (modify_flag == "1")
                        {
                            button_Modify_Click(sender, null);
                        }

                        // Runs after the cancel or modify step. The instrument is sent only if it
                        // is found and InfoHandler has subscribers.
                        StockInfo iStockInfo = GlobalFunctions.getStockInfoFutures(iGuaDanInfo.code);
                        if ((iStockInfo != null) && (InfoHandler != null))
                        {
                            sendStockInfo(iStockInfo);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 上海能源委托样式
        /// </summary>
        private void DataGridView_GuaDanINE_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Colours INE pending cells. It has the same rules as the Korean grid plus an
            // open/close column.
            try
            {
                DoubleBufferDataGridView iDataGridView = sender as DoubleBufferDataGridView;
                // Null args or a row index past the row count return with nothing coloured.
                if ((e == null) || (e.RowIndex >= iDataGridView.Rows.Count))
                {
                    return;
                }
                int iLocalIndex = e.ColumnIndex;
                // A row with no bound GuaDanInfo makes the accesses below throw; the exception is
                // logged and the cell keeps its default style.
                GuaDanInfo iGuaDanInfo = iDataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;

                if (iDataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (iGuaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (iGuaDanInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (iDataGridView.Columns[e.ColumnIndex].Name == "status")
                {
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(iGuaDanInfo.status);
                }
                else if (iDataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // A filled quantity that parses above zero is shown in red.
                    if (GlobalFunctions.PaseInt(iGuaDanInfo.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                else if (iDataGridView.Columns[e.ColumnIndex].Name == "addReduce")
                {
                    // Opening an order uses the buy colour, and every other open/close value,
                    // including empty, uses the sell colour. Unlike the side column, this rule
                    // never leaves the colour at its default.
                    if (iGuaDanInfo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 一行挂单添加时
        /// </summary>
        private void dataGrid_GuaDanINE_RowsAdded(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Requests that row 0 be shown whenever rows are added to the INE pending grid.
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 成交查询表格一行双击
        /// </summary>
        private void DataGridView_FillINE_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Sends the instrument of a double-clicked INE fill row. It raises InfoHandler
            // directly with a SelectMarket_Send_StockInfo message instead of calling
            // sendStockInfo, and has no cancel or modify step.
            try
            {
                GlobalFunctions.logOperation("成交查询窗体双击一条国内期货成交合计数据操作");
                DoubleBufferDataGridView iDataGridView = sender as DoubleBufferDataGridView;
                // Only real data rows pass; a header double-click gives RowIndex -1 and is
                // ignored.
                if ((e != null) && (e.RowIndex >= 0) && (e.RowIndex < iDataGridView.Rows.Count))
                {
                    ChengJiaoInfo iChengJiaoInfo = iDataGridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoInfo;
                    // The row must be bound to a ChengJiaoInfo with a non-empty code.
                    if ((iChengJiaoInfo != null) && (!String.IsNullOrEmpty(iChengJiaoInfo.code)))
                    {
                        StockInfo iStockInfo = GlobalFunctions.getStockInfoFutures(iChengJiaoInfo.code);
                        // Checking InfoHandler for null before raising it avoids a
                        // NullReferenceException when nothing is subscribed.
                        if ((iStockInfo != null) && (InfoHandler != null))
                        {
                            InfoData iInfoData = new InfoData();
                            iInfoData.InfoType = InfoType.SelectMarket_Send_StockInfo;
                            iInfoData.Info = iStockInfo;
                            InfoHandler(this, new InfoEvent(iInfoData));
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 上海能源成交样式
        /// </summary>
        private void DataGridView_FillINE_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Colours INE fill cells by side, filled quantity and open/close. There is no status
            // rule, because fill rows are coloured without one.
            try
            {
                DoubleBufferDataGridView iDataGridView = sender as DoubleBufferDataGridView;
                if ((e == null) || (e.RowIndex >= iDataGridView.Rows.Count))
                {
                    return;
                }
                int iLocalIndex = e.ColumnIndex;
                // A row not bound to a ChengJiaoInfo makes the branches below throw; the exception
                // is logged and the cell keeps its default colour.
                ChengJiaoInfo iChengJiaoInfo = iDataGridView.Rows[e.RowIndex].DataBoundItem as ChengJiaoInfo;

                if (iDataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (iChengJiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (iChengJiaoInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (iDataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // A fill quantity that parses above zero is shown in red.
                    if (GlobalFunctions.PaseInt(iChengJiaoInfo.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                else if (iDataGridView.Columns[e.ColumnIndex].Name == "addReduce")
                {
                    // Opening fills take the buy colour and all other values take the sell colour.
                    if (iChengJiaoInfo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 上海能源持仓表格双击
        /// </summary>
        private void DataGridView_HoldINE_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Sends the instrument of a double-clicked INE holding and, if the user turned it on,
            // fills the holding into whichever futures trade form is in use.
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条上海能源持仓数据操作");
                DoubleBufferDataGridView iDataGridView = sender as DoubleBufferDataGridView;
                if ((e != null) && (e.RowIndex >= 0) && (e.RowIndex < iDataGridView.Rows.Count))
                {
                    // The row must be bound to a HoldInfoInner with a non-empty code, or nothing
                    // happens.
                    HoldInfoInner iHoldInfo = iDataGridView.Rows[e.RowIndex].DataBoundItem as HoldInfoInner;
                    if ((iHoldInfo != null) && (!String.IsNullOrEmpty(iHoldInfo.code)))
                    {
                        StockInfo iStockInfo = GlobalFunctions.getStockInfoFutures(iHoldInfo.code);
                        if (iStockInfo != null)
                        {
                            // Unlike the pending handlers, this does not check InfoHandler here,
                            // and sending happens before any auto-fill.
                            sendStockInfo(iStockInfo);
                            // Read on each double-click, so turning auto-fill on or off in the
                            // settings takes effect at once.
                            String localFlag = GlobalFunctions.getIniValueFromDic("common",
                                    "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig);
                            if (localFlag == "1")       // 双击持仓自动填单到新的交易界面
                            {
                                // The global trade-UI flag picks the form key: 1015 with the
                                // FormTradeFuturesCN type when set, 1021 with
                                // FormTradeFuturesCNOld otherwise.
                                if (GlobalValues.useNewTradeFlag)   // new
                                {
                                    // Auto-fill only happens when that form is already open; this
                                    // never opens a form.
                                    if (GlobalFunctions.FormIsExist(1015))
                                    {
                                        // The 'as' cast gives null if the form under this key is
                                        // of a different type, and the fillHoldData call would
                                        // then throw and be logged.
                                        FormTradeFuturesCN iFormTradeFuturesCN = GlobalFunctions.getFormByFormKey(1015) as FormTradeFuturesCN;
                                        iFormTradeFuturesCN.fillHoldData(iHoldInfo);
                                    }
                                }
                                else    // old
                                {
                                    if (GlobalFunctions.FormIsExist(1021))
                                    {
                                        FormTradeFuturesCNOld iFormTradeFuturesCN = GlobalFunctions.getFormByFormKey(1021) as FormTradeFuturesCNOld;
                                        iFormTradeFuturesCN.fillHoldData(iHoldInfo);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
