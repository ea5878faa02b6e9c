/*
 * Builds one shared right-click menu for the resting-order grids and handles events from those
 * grids. The column-setup command chooses a grid and its column-layout file from the captions of
 * the currently selected tabs. Cell formatting colors the buy/sell, status and filled-quantity
 * cells, and for domestic futures also the open/close cell. A double-click on a row can cancel or
 * modify the order, depending on two config flags, and then sends the row's instrument out through
 * InfoHandler. initContentMenuNoModify must run before these grids can show the menu, because it
 * creates the items and assigns the strip. Each handler with a body catches and logs its own
 * exceptions, so none of them propagates out of an event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BaseLib.Bean;
using System.Windows.Forms;
using BaseLib;
using System.Drawing;
using BaseLib.Menu;
using FenneLio;
using BaseLib.ZDMenuTrip;

/// <summary>
/// FormSearchGuaDan 搜索挂单窗体
/// </summary>
namespace VelnoVik.search
{
    /// <summary>
    /// FormSearchGuaDan 搜索挂单窗体
    /// </summary>
    public partial class FormSearchGuaDan : DummyDoc, FormInterface
    {
        #region 右键菜单
        /// <summary>
        /// 初始化表格右键菜单
        /// </summary>
        private void initContentMenuNoModify()
        {
            // One try covers the whole setup, so a failure partway leaves the menu partly built;
            // the exception is logged and not rethrown.
            try
            {
                // The item fields are created first because the AddRange call below reads these
                // fields; if AddRange ran before they were created, it would receive nulls.
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelSelected = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_CancelAll = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_ModifyOrder = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();
                // The skin item is its own menu type and is built with the form's InfoHandler and
                // the form itself, unlike the plain items around it.
                this.toolStripMenuItem_SetSkin = new SetSkinMenu(this.InfoHandler, this);
                // A single strip instance is created here and shared by every grid assigned below,
                // so a change to its items shows up on all of them.
                this.MarketPopMenuNOModifyOrder = new ZDContextMenuStrip();

                //
                // MarketPopMenuNOModifyOrder
                //
                this.dataGrid_GuaDanStockAM.ContextMenuStrip = this.MarketPopMenuNOModifyOrder;
                this.dataGrid_GuaDanStockCN.ContextMenuStrip = this.MarketPopMenuNOModifyOrder;
                this.dataGrid_GuaDanFuturesCN.ContextMenuStrip = this.MarketPopMenuNOModifyOrder;
                this.dataGrid_GuaDanSpotGold.ContextMenuStrip = this.MarketPopMenuNOModifyOrder;
                this.dataGrid_GuaDanINE.ContextMenuStrip = this.MarketPopMenuNOModifyOrder;

                // Display order is set by this array: column setup, cancel selected, cancel all,
                // then skin. The auto-size item is appended later, in the Opening handler.
                this.MarketPopMenuNOModifyOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { 
                    this.toolStripMenuItem_SetColumnHead, 
                    this.toolStripMenuItem_CancelSelected, 
                    this.toolStripMenuItem_CancelAll,                    
                    this.toolStripMenuItem_SetSkin});
                this.MarketPopMenuNOModifyOrder.Name = "MarketPopMenuNOModifyOrder";
                // The strip size and the 120x22 item sizes are designer-style starting values;
                // WinForms strips normally resize to fit their items when shown.
                this.MarketPopMenuNOModifyOrder.Size = new System.Drawing.Size(181, 110);
                // Opening fires on each right-click before the menu shows, and that is where the
                // auto-size item gets added.
                this.MarketPopMenuNOModifyOrder.Opening += new CancelEventHandler(MarketPopMenu_Opening);
                //
                // toolStripMenuItem_SetColumnHead
                //
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                // Captions come from a localization key lookup, so what appears on screen depends
                // on the loaded text table, not on these names.
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                // Opens the column-visibility dialog for whichever grid the current tab selection
                // points to.
                this.toolStripMenuItem_SetColumnHead.Click += new EventHandler(this.toolStripMenuItem_SetColumnHead_Click);
                //
                // toolStripMenuItem_CancelSelected
                //
                this.toolStripMenuItem_CancelSelected.Name = "toolStripMenuItem_CancelSelected";
                this.toolStripMenuItem_CancelSelected.Size = new System.Drawing.Size(120, 22);
                // Caption for cancelling the selected order or orders.
                this.toolStripMenuItem_CancelSelected.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelSelected_1");
                // The handler forwards to the Cancel Selected button logic, so the menu and the
                // button share one cancel path.
                this.toolStripMenuItem_CancelSelected.Click += new EventHandler(this.toolStripMenuItem_CancelSelected_Click);
                //
                // toolStripMenuItem_CancelAll
                //
                this.toolStripMenuItem_CancelAll.Name = "toolStripMenuItem_CancelAll";
                this.toolStripMenuItem_CancelAll.Size = new System.Drawing.Size(120, 22);
                // Caption for cancelling all resting orders.
                this.toolStripMenuItem_CancelAll.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_CancelAll_1");
                // The handler calls cancelAll with false, which is the same argument the menu
                // always passes.
                this.toolStripMenuItem_CancelAll.Click += new EventHandler(this.toolStripMenuItem_CancelAll_Click);
                //
                // toolStripMenuItem_ModifyOrder
                //
                this.toolStripMenuItem_ModifyOrder.Name = "toolStripMenuItem_ModifyOrder";
                this.toolStripMenuItem_ModifyOrder.Size = new System.Drawing.Size(120, 22);
                // The modify item gets its caption and Click handler here, like the other items.
                this.toolStripMenuItem_ModifyOrder.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_ModifyOrder_1");
                // The handler forwards to button_Modify_Click, passing this item as sender.
                this.toolStripMenuItem_ModifyOrder.Click += new EventHandler(this.toolStripMenuItem_ModifyOrder_Click);
                //
                // toolStripMenuItem_StyleSelf
                //
                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                // The style item is set up here with its caption and handler.
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                // Its handler opens the settings dialog in search-style mode.
                this.toolStripMenuItem_StyleSelf.Click += new EventHandler(this.toolStripMenuItem_StyleSelf_Click);
                //
                // toolStripMenuItem_SetSkin
                //
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                // No Click handler is attached to the skin item here; its behavior comes from the
                // SetSkinMenu built with the form and InfoHandler.
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            }
            catch (Exception ex)
            {
                // Setup errors are only logged, and the form keeps running with whatever menu
                // state was reached.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置展示列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_SetColumnHead_Click(object sender, EventArgs e)
        {
            // Reading SelectedTab.Text throws if a tab control has no selected tab; this catch
            // logs that and no dialog opens.
            try
            {
                // The operation log records that the column-setup command was chosen, before any
                // grid is resolved.
                GlobalFunctions.logOperation("挂单查询窗体右键菜单打开设置列头显示操作");

                // The null grid and empty file name act as "not found" markers; if no tab
                // combination below matches, both stay unset and the dialog is skipped.
                DoubleBufferDataGridView dataGridView = null;
                string htmlFileName = "";

                // title2 is the outer tab caption, title3 the caption of the stock sub-tab, and
                // title4 the caption of the futures sub-tab. Together they decide which grid is in
                // view.
                string title2 = this.tabControl_GuaDanSearch.SelectedTab.Text;
                string title3 = this.tabControl_GuaDanStockSearch.SelectedTab.Text;
                string title4 = this.tabControlEx_futures.SelectedTab.Text;
                // The page captions are captured so the branches below can compare by text.
                // Matching depends only on caption strings, so two pages with the same caption
                // would resolve to the first matching branch.
                string titleHK = this.tabPageStockHK.Text;
                string titleIFuture = this.tabPageFutures.Text;
                string titleCN = this.tabPageStockCN.Text;
                string titleCF = this.tabPageFuturesCN.Text;
                string titleUS = this.tabPageStockAM.Text;
                string titleAU = this.tabPageSpotGold.Text;
                string titleKRX = this.tabPageStockKRX.Text;


                // Stock pages need two levels: the outer tab must be the stock page and the inner
                // tab must be the HK page. For example, outer "stock" with inner "HK" selects the
                // HK grid and its layout file.
                if (title2 == tabPageStock.Text && title3 == titleHK)
                {
                    htmlFileName = GlobalValues.ColumnDisplayFile_GuaDan_StockHK;
                    dataGridView = this.dataGrid_GuaDanStockHK;
                }
                else if (title2 == titleIFuture)
                {
                    // Inside the international futures page, the INE sub-tab selects the INE grid.
                    // Any other sub-tab falls through to the general futures grid.
                    if (title4 == tabPage_INE.Text)
                    {
                        // The INE grid has its own layout file, separate from the general futures
                        // grid.
                        htmlFileName = GlobalValues.ColumnDisplayFile_GuaDan_INE;
                        dataGridView = this.dataGrid_GuaDanINE;
                    }
                    else
                    {
                        // This default covers every futures sub-tab except INE.
                        htmlFileName = GlobalValues.ColumnDisplayFile_GuaDan_Futures;
                        dataGridView = this.dataGrid_GuaDanFutures;
                    }

                }
                else if (title2 == titleCN)
                {
                    // Domestic stock is matched on the outer tab alone, with no sub-tab check.
                    htmlFileName = GlobalValues.ColumnDisplayFile_GuaDan_StockCN;
                    dataGridView = this.dataGrid_GuaDanStockCN;
                }
                else if (title2 == titleCF)
                {
                    // Domestic futures is also matched on the outer tab alone.
                    htmlFileName = GlobalValues.ColumnDisplayFile_GuaDan_FuturesCN;
                    dataGridView = this.dataGrid_GuaDanFuturesCN;
                }
                else if (title2 == tabPageStock.Text && title3 == titleUS)
                {
                    // US stock uses the same two-level test as HK, with the US page caption as the
                    // inner tab.
                    htmlFileName = GlobalValues.ColumnDisplayFile_GuaDan_StockAM;
                    dataGridView = this.dataGrid_GuaDanStockAM;
                }
                else if (title2 == titleAU)
                {
                    // The spot-gold page pairs the spot-gold grid with
                    // GlobalValues.ColumnDisplayFile_Fill_SpotGold as its layout file.
                    htmlFileName = GlobalValues.ColumnDisplayFile_Fill_SpotGold;
                    dataGridView = this.dataGrid_GuaDanSpotGold;
                }
                else if (title2 == tabPageStock.Text && title3 == titleKRX)
                {
                    // KRX stock is the third stock sub-tab and is checked last.
                    htmlFileName = GlobalValues.ColumnDisplayFile_GuaDan_StockKRX;
                    dataGridView = this.dataGrid_GuaDanStockKRX;
                }

                // The dialog opens only when a branch set both the grid and the file. Any other
                // tab combination ends quietly, with only the log entry written.
                if (dataGridView != null && htmlFileName != "")
                {
                    // The dialog gets this form's key, the layout file name and the live grid, so
                    // it can change which columns that grid shows.
                    FormSetColumnHead f = new FormSetColumnHead(this.GetFromKey(), htmlFileName, dataGridView);
                    // ShowDialog blocks until the user closes the dialog, and the form stays
                    // unusable for that time.
                    f.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键菜单撤选中单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_CancelSelected_Click(object sender, EventArgs e)
        {
            // Errors from the forwarded cancel logic are caught here as well, since the call runs
            // inside this try.
            try
            {
                // The log line marks that the cancel came from the context menu and not from the
                // button.
                GlobalFunctions.logOperation("挂单查询窗体右键菜单撤销选中单操作");
                // Both sender and event args are null, so the cancel button handler must not read
                // either of them.
                this.button_Cancel_Selected_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键菜单撤全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_CancelAll_Click(object sender, EventArgs e)
        {
            // Any exception from cancelAll is logged here and goes no further.
            try
            {
                // The log line marks a cancel-all coming from the context menu.
                GlobalFunctions.logOperation("挂单查询窗体右键菜单撤销全部操作");
                // The menu always passes false to cancelAll; what the flag controls is decided
                // inside cancelAll.
                this.cancelAll(false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 右键菜单修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ModifyOrder_Click(object sender, EventArgs e)
        {
            // Exceptions from the modify logic are logged here.
            try
            {
                GlobalFunctions.logOperation("挂单查询窗体右键菜单改单操作");
                // The menu item is passed as sender with null args, so button_Modify_Click sees a
                // ToolStripMenuItem here instead of its button.
                this.button_Modify_Click(sender, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 自定义风格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_StyleSelf_Click(object sender, EventArgs e)
        {
            // Any error in building or showing the settings form is logged.
            try
            {
                GlobalFunctions.logOperation("挂单查询窗体右键菜单打开自定义风格选项操作");
                // A new settings form is created on every click and dropped after the dialog
                // closes.
                FormSetting form = new FormSetting();
                // Binding InfoHandler.Invoke needs InfoHandler to be non-null at this point; if it
                // is null, this line throws and the catch logs it, so no dialog opens. Messages
                // from the settings form are forwarded to this form's handler.
                form.InfoHandler += new InfoEvent.InfoEventHander(InfoHandler.Invoke);
                // This global flag is set before the dialog opens, so the settings form can read
                // it. It is not reset in this method.
                GlobalValues.isSearchStyleFlag = true;
                // Runs modally; the flag stays set after it returns.
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// MarketPopMenu_Opening
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Menu opening is logged on every right-click, before the menu appears.
            try
            {
                // This entry is written each time the shared strip opens, for any of the grids.
                GlobalFunctions.logOperation("挂单查询窗体打开右键菜单操作");
                // A sender that is not a ContextMenuStrip makes the handler return without
                // changing the menu.
                ContextMenuStrip cms = sender as ContextMenuStrip;
                if (cms == null)
                {
                    return;
                }
                // The auto-size item is added on every opening, after the four fixed items. It is
                // not created in initContentMenuNoModify, so it comes from elsewhere in the class.
                cms.Items.Add(this.toolStripMenuItem_AutoSizeColumnsWidth);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// DataGridView_RowsAdded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_GuaDanStockHK_RowsAdded(object sender, EventArgs e)
        {
            // Each RowsAdded handler only calls displayDataGridRow; any exception is logged.
            try
            {
                // The grid is taken from sender, so the handler works for whichever grid raised
                // the event. The parameter type is plain EventArgs, which lets it accept the
                // RowsAdded arguments.
                DataGridView dataGridView = sender as DataGridView;
                // The grid is passed with 0 as the second argument. The five RowsAdded handlers in
                // this file have identical bodies.
                GlobalFunctions.displayDataGridRow(dataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// DataGridView_RowsAdded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_GuaDanStockCN_RowsAdded(object sender, EventArgs e)
        {
            // Same body as the HK handler, attached to the domestic stock grid.
            try
            {
                // The grid comes from sender, not from the field.
                DataGridView dataGridView = sender as DataGridView;
                // The same call with 0, so the domestic stock grid behaves like the others when
                // rows are added.
                GlobalFunctions.displayDataGridRow(dataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// DataGridView_RowsAdded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_GuaDanFutures_RowsAdded(object sender, EventArgs e)
        {
            // The international futures grid uses the same RowsAdded body.
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                // Same call and argument as the other grids.
                GlobalFunctions.displayDataGridRow(dataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// DataGridView_RowsAdded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_GuaDanFuturesCN_RowsAdded(object sender, EventArgs e)
        {
            // The domestic futures grid uses the same RowsAdded body.
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                // Same call and argument as the other grids.
                GlobalFunctions.displayDataGridRow(dataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// DataGridView_RowsAdded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_GuaDanStockAM_RowsAdded(object sender, EventArgs e)
        {
            // The US stock grid uses the same RowsAdded body.
            try
            {
                DataGridView dataGridView = sender as DataGridView;
                // Same call and argument as the other grids.
                GlobalFunctions.displayDataGridRow(dataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region SelectionChanged
        /// <summary>
        /// SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanStockCN_SelectionChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// DataGridView_GuaDanStockHK_SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanStockHK_SelectionChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// DataGridView_GuaDanFutures_SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanFutures_SelectionChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// DataGridView_GuaDanFuturesCN_SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanFuturesCN_SelectionChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// DataGridView_GuaDanStockAM_SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanStockAM_SelectionChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region CellFormatting
        /// <summary>
        /// DataGridView_GuaDanStockHK_CellFormatting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanStockHK_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // CellFormatting runs for each cell as it is painted, so this work repeats often. Any
            // exception here is logged and the cell keeps its default style.
            try
            {
                // The cast targets DoubleBufferDataGridView, so the handler relies on the sender
                // being that grid type.
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                // Row indexes at or past the row count are skipped before Rows is indexed.
                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }
                int colIndex = e.ColumnIndex;
                // The row's bound object is read as GuaDanInfo; the branches below read its
                // fields.
                GuaDanInfo info = dataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;
                // Columns are matched by Name, so renaming a column in the grid setup stops its
                // coloring without any error.
                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    // Buy rows get the buy color and sell rows the sell color. Any other side
                    // value keeps the default color.
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "status")
                {
                    // Status color comes from one shared lookup, so status colors are the same
                    // across all the grids.
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(info.status);
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // Filled quantity is a string and is parsed first. For example, "5" gives 5,
                    // which is above 0, so the text turns red; "0" keeps the default color.
                    int okNumber = GlobalFunctions.PaseInt(info.okNumber);
                    if (okNumber > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// DataGridView_GuaDanStockCN_CellFormatting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanStockCN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The domestic stock grid uses the same formatting rules as HK.
            try
            {
                // Needs the double-buffered grid type, as in the HK handler.
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                // Skips row indexes at or past the row count.
                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }
                int colIndex = e.ColumnIndex;
                // The bound row object is read as GuaDanInfo.
                GuaDanInfo info = dataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;
                // Columns are matched by name, as in the HK handler.
                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    // Buy and sell colors come from the global settings; other side values keep
                    // the default.
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "status")
                {
                    // Shared status color lookup.
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(info.status);
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // A filled quantity above 0 turns red. For example, "10" becomes 10, so the
                    // cell is red.
                    int okNumber = GlobalFunctions.PaseInt(info.okNumber);
                    if (okNumber > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// DataGridView_GuaDanFutures_CellFormatting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // International futures formatting is the same as for stocks.
            try
            {
                // Same grid type requirement.
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                // Same row range check.
                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }
                int colIndex = e.ColumnIndex;
                // The bound row object is read as GuaDanInfo.
                GuaDanInfo info = dataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;
                // The branch is chosen by column name.
                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    // Side coloring works the same way as for stocks.
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "status")
                {
                    // Status color comes from the shared lookup.
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(info.status);
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // A filled quantity above 0 shows in red.
                    int okNumber = GlobalFunctions.PaseInt(info.okNumber);
                    if (okNumber > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// DataGridView_GuaDanFuturesCN_CellFormatting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanFuturesCN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Domestic futures adds a fourth rule, for the open/close column, on top of the three
            // shared ones.
            try
            {
                // Same grid type requirement.
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                // Same row range check.
                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }
                int colIndex = e.ColumnIndex;
                // The bound row object is read as GuaDanInfo.
                GuaDanInfo info = dataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;
                // The branch is chosen by column name.
                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    // Side coloring works the same way as elsewhere.
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "status")
                {
                    // Status color comes from the shared lookup.
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(info.status);
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // A filled quantity above 0 shows in red.
                    int okNumber = GlobalFunctions.PaseInt(info.okNumber);
                    if (okNumber > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "addReduce")
                {
                    // An opening order gets the buy color. Every other value, including an empty
                    // one, gets the sell color, because this test has a plain else with no second
                    // check.
                    if (info.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else
                    { e.CellStyle.ForeColor = GlobalValues.saleForeColor; }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// DataGridView_GuaDanStockAM_CellFormatting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanStockAM_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // US stock formatting is the same as for HK.
            try
            {
                // Same grid type requirement.
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                // Same row range check.
                if (e == null || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }
                int colIndex = e.ColumnIndex;
                // The bound row object is read as GuaDanInfo.
                GuaDanInfo info = dataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;
                // The branch is chosen by column name.
                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale")
                {
                    // Buy and sell colors follow the global settings.
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "status")
                {
                    // Status color comes from the shared lookup.
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(info.status);
                }
                else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber")
                {
                    // A filled quantity above 0 shows in red.
                    int okNumber = GlobalFunctions.PaseInt(info.okNumber);
                    if (okNumber > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region CellDoubleClick
        /// <summary>
        /// 双击港股挂单明细表(撤单或改单或选中查询相关股票)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanStockHK_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any error from the forwarded cancel or modify, or from sending the instrument, is
            // logged here.
            try
            {
     
                // The double-click is logged before any checks, so clicks that end at a check
                // below are logged too.
                GlobalFunctions.logOperation("挂单查询窗体双击一条港股挂单数据操作");
                DataGridView dataGridView = sender as DataGridView;
                // The RowIndex < 0 test stops at header double-clicks, which report row -1.
                if (e == null || e.RowIndex < 0 || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }
                // Rows without a GuaDanInfo behind them are ignored.
                GuaDanInfo info = dataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;
                if (info == null)
                {
                    return;
                }
                // A row with no code returns before the cancel or modify step, so it triggers
                // neither.
                if (string.IsNullOrEmpty(info.code))
                {
                    return;
                }
                // Both flags are read on every double-click, so a settings change takes effect at
                // once. Only the exact string "1" counts as on.
                string isCancel = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                string isModify = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
                // Cancel takes priority: with both flags set to "1", only the cancel runs. The
                // grid is passed as sender with null args.
                if (isCancel == "1")
                {
                    this.button_Cancel_Selected_Click(sender, null);
                }
                else if (isModify == "1")
                {
                    // Modify runs only when cancel is off and modify is on.
                    this.button_Modify_Click(sender, null);
                }

                // The instrument lookup runs after any cancel or modify, so a failed lookup does
                // not undo that action.
                StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.code);
                if (stock == null)
                {
                    // An unknown code stops here, and nothing is sent.
                    return;
                }
                // The instrument is sent only when someone is subscribed to InfoHandler.
                if (this.InfoHandler != null)
                {
                    this.sendStockInfo(stock);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// DataGridView_GuaDanStockCN_CellDoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanStockCN_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same flow as HK for the domestic stock grid, except that only the cancel flag is
            // acted on.
            try
            {
                // Logged on every double-click.
                GlobalFunctions.logOperation("挂单查询窗体双击一条国内股票挂单数据操作");
                DataGridView dataGridView = sender as DataGridView;
                // Skips header rows and indexes past the row count.
                if (e == null || e.RowIndex < 0 || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }
                // Needs a GuaDanInfo row.
                GuaDanInfo info = dataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;
                if (info == null)
                {
                    return;
                }
                // Rows with an empty code are ignored.
                if (string.IsNullOrEmpty(info.code))
                {
                    return;
                }
                string isCancel = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                string isModify = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
                // When the cancel flag is "1", the selected order is cancelled; no modify step
                // follows here.
                if (isCancel == "1")
                {
                    this.button_Cancel_Selected_Click(sender, null);
                }
                // The stock lookup happens after the cancel step.
                StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.code);
                if (stock == null)
                {
                    // Nothing is sent when the lookup finds no stock.
                    return;
                }
                // The instrument is sent only when InfoHandler has subscribers.
                if (this.InfoHandler != null)
                {
                    this.sendStockInfo(stock);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// DataGridView_GuaDanFutures_CellDoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanFutures_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same flow as HK for international futures.
            try
            {
                // Logged on every double-click.
                GlobalFunctions.logOperation("挂单查询窗体双击一条国际期货挂单数据操作");
                DataGridView dataGridView = sender as DataGridView;
                // Skips header rows and indexes past the row count.
                if (e == null || e.RowIndex < 0 || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }
                // Needs a GuaDanInfo row.
                GuaDanInfo info = dataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;
                if (info == null)
                {
                    return;
                }
                // Rows with an empty code are ignored.
                if (string.IsNullOrEmpty(info.code))
                {
                    return;
                }
                string isCancel = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                string isModify = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
                // Cancel has priority over modify, as in the HK handler.
                if (isCancel == "1")
                {
                    this.button_Cancel_Selected_Click(sender, null);
                }
                else if (isModify == "1")
                {
                    this.button_Modify_Click(sender, null);
                }
                // Futures codes are resolved with the futures-specific lookup.
                StockInfo stock = GlobalFunctions.getStockInfoFutures(info.code);
                if (stock == null)
                {
                    // An unknown contract stops here, with nothing sent.
                    return;
                }
                // The instrument is sent only when InfoHandler has subscribers.
                if (this.InfoHandler != null)
                {
                    this.sendStockInfo(stock);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// DataGridView_GuaDanFuturesCN_CellDoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanFuturesCN_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same flow as HK for domestic futures.
            try
            {
                // Logged on every double-click.
                GlobalFunctions.logOperation("挂单查询窗体双击一条国内期货挂单数据操作");
                DataGridView dataGridView = sender as DataGridView;
                // Skips header rows and indexes past the row count.
                if (e == null || e.RowIndex < 0 || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }
                // Needs a GuaDanInfo row.
                GuaDanInfo info = dataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;
                if (info == null)
                {
                    return;
                }
                // Rows with an empty code are ignored.
                if (string.IsNullOrEmpty(info.code))
                {
                    return;
                }
                string isCancel = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                string isModify = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
                // Cancel has priority over modify.
                if (isCancel == "1")
                {
                    this.button_Cancel_Selected_Click(sender, null);
                }
                else if (isModify == "1")
                {
                    this.button_Modify_Click(sender, null);
                }
                // Domestic futures codes are resolved with the domestic-futures lookup.
                StockInfo stock = GlobalFunctions.getStockInfoFuturesInner(info.code);
                if (stock == null)
                {
                    // An unknown contract stops here.
                    return;
                }
                // The instrument is sent only when InfoHandler has subscribers.
                if (this.InfoHandler != null)
                {
                    this.sendStockInfo(stock);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// DataGridView_GuaDanStockAM_CellDoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_GuaDanStockAM_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same flow as HK for US stock.
            try
            {
                // Logged on every double-click.
                GlobalFunctions.logOperation("挂单查询窗体双击一条美股挂单数据操作");
                DataGridView dataGridView = sender as DataGridView;
                // Skips header rows and indexes past the row count.
                if (e == null || e.RowIndex < 0 || e.RowIndex >= dataGridView.Rows.Count)
                {
                    return;
                }
                // Needs a GuaDanInfo row.
                GuaDanInfo info = dataGridView.Rows[e.RowIndex].DataBoundItem as GuaDanInfo;
                if (info == null)
                {
                    return;
                }
                // Rows with an empty code are ignored.
                if (string.IsNullOrEmpty(info.code))
                {
                    return;
                }
                string isCancel = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                string isModify = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
                // Cancel has priority over modify.
                if (isCancel == "1")
                {
                    this.button_Cancel_Selected_Click(sender, null);
                }
                else if (isModify == "1")
                {
                    this.button_Modify_Click(sender, null);
                }
                // The stock is resolved with the same lookup call as the HK handler.
                StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.code);
                if (stock == null)
                {
                    // Nothing is sent when the lookup returns null.
                    return;
                }
                // The instrument is sent only when InfoHandler has subscribers.
                if (this.InfoHandler != null)
                {
                    this.sendStockInfo(stock);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
