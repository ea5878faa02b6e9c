/*
 * Sets up the fill-query grids of the search form and the right-click menus attached to them. Each
 * grid init method gives one market's grid, and for futures also its total and TiaoQi companions,
 * a borderless, read-only, non-droppable look. It then rebuilds the grid's columns from a column
 * display file held in GlobalValues, records that file in viewColumnInitFileDic, applies the
 * search list style, switches on virtual mode and attaches the grid's event handlers. Every init
 * method then calls initContentMenu, and the two futures methods also call
 * initContentMenuFilledTotal; each call builds a fresh shared menu and rebinds it to all of its
 * grids, so the last call decides which menu instance the grids hold.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml; // XmlTextWriter
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;

using BaseLib;
using CommonClassLib;
using ZalveVia.Trading.CTP;

using BaseLib.Menu;

namespace VelnoVik.search
{
    // 继承 DummyDoc 
    public partial class FormSearchFill : DummyDoc, FormInterface
    {
        // 目前需要调整列显示顺序，列宽度，改动某列前景背景颜色的网格（没有公共“列属性配置”菜单）用这种右键菜单
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AutoSizeColumnsWidth;
        /// <summary>
        /// Shared by both menu builders: initContentMenu and initContentMenuFilledTotal each store
        /// a new item here, so after initDataGridFutures or initDataGridFuturesCN this field refers
        /// to the totals menu's item, not the one inside MarketPopMenu.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetColumnHead;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Refresh;        
        /// <summary>
        /// Built together with the refresh and auto-size items in InitContentMenuItem; neither
        /// context menu builder in this file adds it to a menu.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SearchHistory;
        //
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DataExport;
        /// <summary>
        /// Recreated and rewired by both menu builders, so like the column-head item it ends up
        /// pointing at whatever the most recent builder created.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_StyleSelf;
        /// <summary>
        /// Detail-grid menu, replaced by every initContentMenu call and bound to eight grids; built
        /// with three entries: column heads, data export and skin.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip MarketPopMenu;
        /// <summary>
        /// Totals menu, replaced by every initContentMenuFilledTotal call and bound to the futures
        /// total, domestic futures total and TiaoQi grids; built with two entries: column heads and
        /// skin.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip MarketPopMenuFilledTotal;
        //账户样式皮肤选择
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetSkin;  
        //
        private BaseLib.DoubleBufferDataGridView dataGrid_FillFutures;//期货
        private BaseLib.DoubleBufferDataGridView dataGrid_FillStockCN;//A股
        private BaseLib.DoubleBufferDataGridView dataGrid_FillFuturesCN;//国内期货
        private BaseLib.DoubleBufferDataGridView dataGrid_FillFuturesTotal;//成交汇总（合计）
        private BaseLib.DoubleBufferDataGridView dataGrid_FillFuturesCN_Total;//成交汇总（合计）
        /// <summary>
        /// Bound to the totals menu rather than the detail menu, so the data export entry is not
        /// offered on it.
        /// </summary>
        private BaseLib.DoubleBufferDataGridView dataGrid_FillFutures_TiaoQi;//调期成交
        /// <summary>
        /// Not configured by any init method here, yet initContentMenu assigns MarketPopMenu to it,
        /// so this field must already hold a grid before any init method runs or the menu build
        /// fails.
        /// </summary>
        private BaseLib.DoubleBufferDataGridView dataGrid_FillSpotGold;//现货黄金
        private BaseLib.DoubleBufferDataGridView dataGrid_FillStockHK;//港股
        private BaseLib.DoubleBufferDataGridView dataGrid_FillStockAM;//海外股票
        private BaseLib.DoubleBufferDataGridView dataGrid_FillStockKRX;//韩股
        /// <summary>
        /// Same condition as the spot gold grid: only touched by initContentMenu, which needs it to
        /// be non-null.
        /// </summary>
        private BaseLib.DoubleBufferDataGridView dataGrid_FillINE;

        /// <summary>
        /// Maps each configured grid to the column display file it was built from; every init
        /// method except the KRX one writes its grids' entries, and the dictionary itself must be
        /// created before any of them runs.
        /// </summary>
        private Dictionary<BaseLib.DoubleBufferDataGridView, string> viewColumnInitFileDic; //保存网格对应的列配置

        /// <summary>
        /// 成交查询 期货网格初始化 用新封装网格类方法生成列头
        /// </summary>
        private void initDataGridFutures()
        {
            // Any exception is logged and ends the method, leaving later steps undone; for
            // example, a null viewColumnInitFileDic makes ContainsKey throw after the columns are
            // built, so no handlers are attached and neither menu is built.
            try
            {
                //dataGrid_FillFutures
                this.dataGrid_FillFutures.BorderStyle = System.Windows.Forms.BorderStyle.None;
                // ReadOnly stops users editing cells in place; the grid is a display of query
                // results only.
                this.dataGrid_FillFutures.ReadOnly = true; //只读           
                this.dataGrid_FillFutures.AllowDrop                 = false;    //禁止拖动行号、
                this.dataGrid_FillFutures.Margin                    = new System.Windows.Forms.Padding(0);

                // Clearing first means a repeated call starts from an empty column set instead of
                // keeping columns left over from a previous run.
                this.dataGrid_FillFutures.Columns.Clear();
                // The second argument is false for every grid in this file; the file path comes
                // from GlobalValues, so changing the displayed columns means changing that file,
                // not this code.
                dataGrid_FillFutures.InitColumns(GlobalValues.ColumnDisplayFile_Fill_Futures, false);
                // Update-or-add keeps re-initialisation from failing, because Dictionary.Add
                // throws on a key that is already present while the indexer simply replaces the
                // value.
                if (viewColumnInitFileDic.ContainsKey(dataGrid_FillFutures))
                {
                    viewColumnInitFileDic[dataGrid_FillFutures] = GlobalValues.ColumnDisplayFile_Fill_Futures;
                }
                else
                {
                    viewColumnInitFileDic.Add(dataGrid_FillFutures, GlobalValues.ColumnDisplayFile_Fill_Futures);
                }

                // With AutoGenerateColumns off, binding a data source cannot add extra columns
                // beyond those InitColumns created.
                dataGrid_FillFutures.AutoGenerateColumns = false;
                // Every grid in this file gets the same style argument, GlobalValues.DrabetorGe,
                // so all the fill grids share one look.
                dataGrid_FillFutures.setSearchListStyle(GlobalValues.DrabetorGe);

                // VirtualMode is switched on only after the columns exist, matching the order used
                // by every init method here.
                this.dataGrid_FillFutures.VirtualMode = true;
                // The futures detail grid gets four handlers: double-click, formatting, selection
                // change and rows added; the companion grids below get fewer.
                this.dataGrid_FillFutures.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_FillFutures_CellDoubleClick);
                this.dataGrid_FillFutures.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FillFutures_CellFormatting);
                this.dataGrid_FillFutures.SelectionChanged += new System.EventHandler(this.DataGridView_FillFutures_SelectionChanged);
                this.dataGrid_FillFutures.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_FillFutures_RowsAdded);

                //dataGrid_FillFutures_TiaoQi, CTP的调期成交
                this.dataGrid_FillFutures_TiaoQi.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_FillFutures_TiaoQi.ReadOnly = true; //只读           
                this.dataGrid_FillFutures_TiaoQi.AllowDrop                 = false;    //禁止拖动行号、
                this.dataGrid_FillFutures_TiaoQi.Margin                    = new System.Windows.Forms.Padding(0);

                this.dataGrid_FillFutures_TiaoQi.Columns.Clear();
                // The TiaoQi grid follows the same column-file pattern with its own file constant,
                // so its columns can differ from the futures detail grid.
                dataGrid_FillFutures_TiaoQi.InitColumns(GlobalValues.ColumnDisplayFile_Fill_Futures_TiaoQi, false);
                if (viewColumnInitFileDic.ContainsKey(dataGrid_FillFutures_TiaoQi))
                {
                    viewColumnInitFileDic[dataGrid_FillFutures_TiaoQi] = GlobalValues.ColumnDisplayFile_Fill_Futures_TiaoQi;
                }
                else
                {
                    viewColumnInitFileDic.Add(dataGrid_FillFutures_TiaoQi, GlobalValues.ColumnDisplayFile_Fill_Futures_TiaoQi);
                }

                dataGrid_FillFutures_TiaoQi.AutoGenerateColumns = false;
                dataGrid_FillFutures_TiaoQi.setSearchListStyle(GlobalValues.DrabetorGe);

                this.dataGrid_FillFutures_TiaoQi.VirtualMode = true;
                // Only double-click and formatting are wired for this grid; it has no selection or
                // rows-added handling.
                this.dataGrid_FillFutures_TiaoQi.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_FillFutures_TiaoQi_CellDoubleClick);
                this.dataGrid_FillFutures_TiaoQi.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FillFutures_TiaoQi_CellFormatting);

                //dataGrid_FillFuturesTotal
                this.dataGrid_FillFuturesTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_FillFuturesTotal.ReadOnly = true; //只读           
                this.dataGrid_FillFuturesTotal.AllowDrop                 = false;    //禁止拖动行号、
                this.dataGrid_FillFuturesTotal.Margin                    = new System.Windows.Forms.Padding(0);

                this.dataGrid_FillFuturesTotal.Columns.Clear();
                // The futures totals grid uses its own column file and is recorded in
                // viewColumnInitFileDic under its own key.
                dataGrid_FillFuturesTotal.InitColumns(GlobalValues.ColumnDisplayFile_Fill_FuturesTotal, false);
                if (viewColumnInitFileDic.ContainsKey(dataGrid_FillFuturesTotal))
                {
                    viewColumnInitFileDic[dataGrid_FillFuturesTotal] = GlobalValues.ColumnDisplayFile_Fill_FuturesTotal;
                }
                else
                {
                    viewColumnInitFileDic.Add(dataGrid_FillFuturesTotal, GlobalValues.ColumnDisplayFile_Fill_FuturesTotal);
                }

                dataGrid_FillFuturesTotal.AutoGenerateColumns = false;
                dataGrid_FillFuturesTotal.setSearchListStyle(GlobalValues.DrabetorGe);

                this.dataGrid_FillFuturesTotal.VirtualMode = true;
                this.dataGrid_FillFuturesTotal.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_FillFuturesTotal_CellDoubleClick);
                this.dataGrid_FillFuturesTotal.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FillFuturesTotal_CellFormatting);
                // The totals grid reacts to selection changes but has no rows-added handler,
                // unlike the detail grid.
                this.dataGrid_FillFuturesTotal.SelectionChanged += new System.EventHandler(this.DataGridView_FillFuturesTotal_SelectionChanged);

                // initContentMenu runs first and initContentMenuFilledTotal second; since both
                // overwrite the shared column-head, style and skin item fields, after this pair
                // those fields refer to the totals menu's items.
                initContentMenu();
                initContentMenuFilledTotal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 成交查询 港股网格初始化（用新封装网格类方法生成列头）
        /// </summary>
        private void initDataGridStockHK()
        {
            // Same setup sequence as the futures grid; an exception logs and skips the rest,
            // including the menu rebuild.
            try
            {
                this.dataGrid_FillStockHK.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_FillStockHK.ReadOnly = true; //只读           
                this.dataGrid_FillStockHK.AllowDrop                 = false;    //禁止拖动行号、
                this.dataGrid_FillStockHK.Margin                    = new System.Windows.Forms.Padding(0);

                this.dataGrid_FillStockHK.Columns.Clear();
                dataGrid_FillStockHK.InitColumns(GlobalValues.ColumnDisplayFile_Fill_StockHK, false);
                if (viewColumnInitFileDic.ContainsKey(dataGrid_FillStockHK))
                {
                    viewColumnInitFileDic[dataGrid_FillStockHK] = GlobalValues.ColumnDisplayFile_Fill_StockHK;
                }
                else
                {
                    viewColumnInitFileDic.Add(dataGrid_FillStockHK, GlobalValues.ColumnDisplayFile_Fill_StockHK);
                }

                dataGrid_FillStockHK.AutoGenerateColumns = false;
                dataGrid_FillStockHK.setSearchListStyle(GlobalValues.DrabetorGe);

                this.dataGrid_FillStockHK.VirtualMode = true;
                // Hong Kong stock grid also handles single cell clicks, which the futures and
                // A-share grids do not.
                this.dataGrid_FillStockHK.CellClick          += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_FillStockHK_CellClick);
                this.dataGrid_FillStockHK.CellDoubleClick    += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_FillStockHK_CellDoubleClick);
                this.dataGrid_FillStockHK.CellFormatting     += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FillStockHK_CellFormatting);
                this.dataGrid_FillStockHK.SelectionChanged   += new System.EventHandler(this.DataGridView_FillStockHK_SelectionChanged);
                this.dataGrid_FillStockHK.RowsAdded          += new DataGridViewRowsAddedEventHandler(dataGrid_FillStockHK_RowsAdded);

                // Each call builds a new MarketPopMenu and rebinds every detail grid to it; if
                // futures, HK and CN init run in that order, the menu is built three times and all
                // eight grids end on the third instance.
                initContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// 成交查询 韩股网格初始化（用新封装网格类方法生成列头）
        /// </summary>
        private void initDataGridStockKRX()
        {
            try
            {
                this.dataGrid_FillStockKRX.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_FillStockKRX.ReadOnly = true; //只读           
                this.dataGrid_FillStockKRX.AllowDrop                 = false;    //禁止拖动行号、
                this.dataGrid_FillStockKRX.Margin                    = new System.Windows.Forms.Padding(0);

                dataGrid_FillStockKRX.InitColumns(GlobalValues.ColumnDisplayFile_Fill_StockKRX, false);
               

                dataGrid_FillStockKRX.AutoGenerateColumns = false;
                dataGrid_FillStockKRX.setSearchListStyle(GlobalValues.DrabetorGe);

                this.dataGrid_FillStockKRX.VirtualMode = true;
                // KRX grid wires click, double-click, formatting and rows added, but no selection
                // handler.
                this.dataGrid_FillStockKRX.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_FillStockKRX_CellClick);
                this.dataGrid_FillStockKRX.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_FillStockKRX_CellDoubleClick);
                this.dataGrid_FillStockKRX.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FillStockKRX_CellFormatting);
                this.dataGrid_FillStockKRX.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_FillStockKRX_RowsAdded);

                initContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// 成交查询 A股网格初始化（用新封装网格类方法生成列头）
        /// </summary>
        private void initDataGridStockCN()
        { 
            // Same pattern as the other stock grids; failure at any step is logged and the
            // remaining setup, including the menu, is skipped.
            try
            {
                this.dataGrid_FillStockCN.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_FillStockCN.ReadOnly = true; //只读           
                this.dataGrid_FillStockCN.AllowDrop                 = false;    //禁止拖动行号、
                this.dataGrid_FillStockCN.Margin                    = new System.Windows.Forms.Padding(0);

                // Columns are cleared and rebuilt from the A-share column file, and the dictionary
                // entry is updated or added as for the futures grid.
                this.dataGrid_FillStockCN.Columns.Clear();
                dataGrid_FillStockCN.InitColumns(GlobalValues.ColumnDisplayFile_Fill_StockCN, false);
                if (viewColumnInitFileDic.ContainsKey(dataGrid_FillStockCN))
                {
                    viewColumnInitFileDic[dataGrid_FillStockCN] = GlobalValues.ColumnDisplayFile_Fill_StockCN;
                }
                else
                {
                    viewColumnInitFileDic.Add(dataGrid_FillStockCN, GlobalValues.ColumnDisplayFile_Fill_StockCN);
                }

                dataGrid_FillStockCN.AutoGenerateColumns = false;
                dataGrid_FillStockCN.setSearchListStyle(GlobalValues.DrabetorGe);

                this.dataGrid_FillStockCN.VirtualMode = true;
                this.dataGrid_FillStockCN.CellDoubleClick    += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_FillStockCN_CellDoubleClick);
                this.dataGrid_FillStockCN.CellFormatting     += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FillStockCN_CellFormatting);
                // A-share grid handles double-click, formatting, selection change and rows added,
                // with no single-click handler.
                this.dataGrid_FillStockCN.SelectionChanged   += new System.EventHandler(this.DataGridView_FillStockCN_SelectionChanged);
                this.dataGrid_FillStockCN.RowsAdded          += new DataGridViewRowsAddedEventHandler(dataGrid_FillStockCN_RowsAdded);

                initContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 成交查询 国内期货成交查询
        /// </summary>
        private void initDataGridFuturesCN()
        { 
            // Configures two grids, the domestic futures detail grid and its total grid, inside
            // one try block, so an exception in the first grid's setup also leaves the total grid
            // unconfigured.
            try
            {
                this.dataGrid_FillFuturesCN.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_FillFuturesCN.ReadOnly = true; //只读           
                this.dataGrid_FillFuturesCN.AllowDrop                 = false;    //禁止拖动行号、
                this.dataGrid_FillFuturesCN.Margin                    = new System.Windows.Forms.Padding(0);

                this.dataGrid_FillFuturesCN.Columns.Clear();
                dataGrid_FillFuturesCN.InitColumns(GlobalValues.ColumnDisplayFile_Fill_FuturesCN, false);
                if (viewColumnInitFileDic.ContainsKey(dataGrid_FillFuturesCN))
                {
                    viewColumnInitFileDic[dataGrid_FillFuturesCN] = GlobalValues.ColumnDisplayFile_Fill_FuturesCN;
                }
                else
                {
                    viewColumnInitFileDic.Add(dataGrid_FillFuturesCN, GlobalValues.ColumnDisplayFile_Fill_FuturesCN);
                }

                dataGrid_FillFuturesCN.AutoGenerateColumns = false;
                dataGrid_FillFuturesCN.setSearchListStyle(GlobalValues.DrabetorGe);

                this.dataGrid_FillFuturesCN.VirtualMode = true;
                this.dataGrid_FillFuturesCN.CellDoubleClick     += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_FillFuturesCN_CellDoubleClick);
                this.dataGrid_FillFuturesCN.CellFormatting      += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FillFuturesCN_CellFormatting);
                this.dataGrid_FillFuturesCN.SelectionChanged    += new System.EventHandler(this.DataGridView_FillFuturesCN_SelectionChanged);
                this.dataGrid_FillFuturesCN.RowsAdded           += new DataGridViewRowsAddedEventHandler(dataGrid_FillFuturesCN_RowsAdded);

                //国内合计
                this.dataGrid_FillFuturesCN_Total.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_FillFuturesCN_Total.ReadOnly = true; //只读           
                this.dataGrid_FillFuturesCN_Total.AllowDrop                 = false;    //禁止拖动行号、
                this.dataGrid_FillFuturesCN_Total.Margin                    = new System.Windows.Forms.Padding(0);

                this.dataGrid_FillFuturesCN_Total.Columns.Clear();
                // The domestic total grid has its own column file, separate from the overseas
                // futures total file used in initDataGridFutures.
                dataGrid_FillFuturesCN_Total.InitColumns(GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal, false);
                if (viewColumnInitFileDic.ContainsKey(dataGrid_FillFuturesCN_Total))
                {
                    viewColumnInitFileDic[dataGrid_FillFuturesCN_Total] = GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal;
                }
                else
                {
                    viewColumnInitFileDic.Add(dataGrid_FillFuturesCN_Total, GlobalValues.ColumnDisplayFile_Fill_FuturesCNTotal);
                }

                dataGrid_FillFuturesCN_Total.AutoGenerateColumns = false;
                dataGrid_FillFuturesCN_Total.setSearchListStyle(GlobalValues.DrabetorGe);

                this.dataGrid_FillFuturesCN_Total.VirtualMode = true;
                // The total grid's handlers are distinct methods from the detail grid's, so
                // formatting and selection can behave differently for summary rows.
                this.dataGrid_FillFuturesCN_Total.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_FillFuturesCNTotal_CellDoubleClick);
                this.dataGrid_FillFuturesCN_Total.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FillFuturesCNTotal_CellFormatting);
                this.dataGrid_FillFuturesCN_Total.SelectionChanged += new System.EventHandler(this.DataGridView_FillFuturesCNTotal_SelectionChanged);

                // As in initDataGridFutures, the detail menu is rebuilt before the totals menu,
                // leaving the shared item fields pointing at the totals menu's items.
                initContentMenu();
                initContentMenuFilledTotal();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 成交查询 海外股票成交查询（用新封装网格类方法生成列头）
        /// </summary>
        private void initDataGridStockAM()
        {
            // Overseas stock grid setup; like the HK grid it also handles single cell clicks.
            try
            {
                this.dataGrid_FillStockAM.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dataGrid_FillStockAM.ReadOnly = true; //只读           
                this.dataGrid_FillStockAM.AllowDrop                 = false;    //禁止拖动行号、
                this.dataGrid_FillStockAM.Margin                    = new System.Windows.Forms.Padding(0);

                this.dataGrid_FillStockAM.Columns.Clear();
                dataGrid_FillStockAM.InitColumns(GlobalValues.ColumnDisplayFile_Fill_StockAM, false);
                if (viewColumnInitFileDic.ContainsKey(dataGrid_FillStockAM))
                {
                    viewColumnInitFileDic[dataGrid_FillStockAM] = GlobalValues.ColumnDisplayFile_Fill_StockAM;
                }
                else
                {
                    viewColumnInitFileDic.Add(dataGrid_FillStockAM, GlobalValues.ColumnDisplayFile_Fill_StockAM);
                }

                dataGrid_FillStockAM.AutoGenerateColumns = false;
                dataGrid_FillStockAM.setSearchListStyle(GlobalValues.DrabetorGe);

                this.dataGrid_FillStockAM.VirtualMode = true;
                // Five handlers are attached here: click, double-click, formatting, selection
                // change and rows added.
                this.dataGrid_FillStockAM.CellClick          += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_FillStockAM_CellClick);
                this.dataGrid_FillStockAM.CellDoubleClick    += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_FillStockAM_CellDoubleClick);
                this.dataGrid_FillStockAM.CellFormatting     += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_FillStockAM_CellFormatting);
                this.dataGrid_FillStockAM.SelectionChanged   += new System.EventHandler(this.DataGrid_FillStockAM_SelectionChanged);
                this.dataGrid_FillStockAM.RowsAdded          += new DataGridViewRowsAddedEventHandler(dataGrid_FillStockAM_RowsAdded);

                initContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }


         //刷新、自动列宽、历史查询菜单项
         private void InitContentMenuItem()
         {            
              // Only builds the refresh, auto-size and history items and wires their clicks;
              // placing them in a menu is left to the caller, and each call creates new item
              // objects.
              toolStripMenuItem_Refresh = new System.Windows.Forms.ToolStripMenuItem();
              toolStripMenuItem_Refresh.Name = "toolStripMenuItem_Refresh";
              // All menu items in this file use a 120 by 22 size, which the context menu heights
              // below are computed from.
              toolStripMenuItem_Refresh.Size = new System.Drawing.Size(120, 22);
              // Label text is looked up by key through GlobalFunctions.getTxtByKey, so the shown
              // text depends on the loaded text resources.
              toolStripMenuItem_Refresh.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Refresh_1");
              toolStripMenuItem_Refresh.Click += new System.EventHandler(this.toolStripMenuItem_Refresh_Click);

              toolStripMenuItem_AutoSizeColumnsWidth = new System.Windows.Forms.ToolStripMenuItem();
              toolStripMenuItem_AutoSizeColumnsWidth.Name = "toolStripMenuItem_AutoSizeColumnsWidth";
              toolStripMenuItem_AutoSizeColumnsWidth.Size = new System.Drawing.Size(120, 22);
              toolStripMenuItem_AutoSizeColumnsWidth.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_AutoSizeColumnsWidth_1");
              toolStripMenuItem_AutoSizeColumnsWidth.Click += new System.EventHandler(this.toolStripMenuItem_AutoSizeColumnsWidth_Click);

              toolStripMenuItem_SearchHistory = new System.Windows.Forms.ToolStripMenuItem();
              toolStripMenuItem_SearchHistory.Name = "toolStripMenuItem_SearchHistory";
              toolStripMenuItem_SearchHistory.Size = new System.Drawing.Size(120, 22);
              toolStripMenuItem_SearchHistory.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SearchFillHistory_1");
              toolStripMenuItem_SearchHistory.Click += new System.EventHandler(this.toolStripMenuItem_SearchHistory_Click);
         }

        /// <summary>
        /// 初始化网格右键菜单（含账户样式皮肤替换）
        /// </summary>
        private void initContentMenu()
        {
            try
            {
                //初始化菜单项
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                // New item objects are created on every call, replacing the field values; items
                // from an earlier call remain only inside the earlier menu they were added to.
                this.toolStripMenuItem_DataExport    = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf     = new System.Windows.Forms.ToolStripMenuItem();
                // The skin item is constructed with InfoHandler and this form, so InfoHandler must
                // be available before this menu is built.
                this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(InfoHandler, this);                

                // 用新封装的方法，不用对右键菜单控件加new关键字修饰了
                this.MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();

                //把右键菜单绑定到网格上
                this.dataGrid_FillFutures.ContextMenuStrip      = this.MarketPopMenu;
                
                // Binding covers eight grids, including the spot gold and INE grids that no init
                // method here sets up, so each must already exist or the assignment throws and the
                // rest of the menu setup is skipped.
                this.dataGrid_FillStockHK.ContextMenuStrip      = this.MarketPopMenu;
                this.dataGrid_FillStockCN.ContextMenuStrip      = this.MarketPopMenu;
                this.dataGrid_FillFuturesCN.ContextMenuStrip    = this.MarketPopMenu;
                this.dataGrid_FillStockAM.ContextMenuStrip      = this.MarketPopMenu;
                this.dataGrid_FillSpotGold.ContextMenuStrip     = this.MarketPopMenu;
                this.dataGrid_FillStockKRX.ContextMenuStrip     = this.MarketPopMenu;
                this.dataGrid_FillINE.ContextMenuStrip = this.MarketPopMenu;
                //菜单项添加事件
                this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {                    
                    this.toolStripMenuItem_SetColumnHead
                    ,this.toolStripMenuItem_DataExport
                    , this.toolStripMenuItem_SetSkin
                });
                // The Name is a plain identifier; it does not have to match the field name to
                // work.
                this.MarketPopMenu.Name = "MarketPopMenu";
                // Height 66 equals the three added items at 22 pixels each.
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 66);
                // Both context menus send Opening to the same MarketPopMenu_Opening handler.
                this.MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);

                // 
                // toolStripMenuItem_SetColumnHead
                // 
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                // The column-head item is configured after being added to Items; its name, size,
                // text and handler are set on the same object that the menu already holds.
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

                // 
                // toolStripMenuItem_DataExport
                // 
                this.toolStripMenuItem_DataExport.Name = "toolStripMenuItem_DataExport";
                this.toolStripMenuItem_DataExport.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_DataExport.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_DataExport_1");
                // Data export is wired here and appears only in the detail menu; the totals menu
                // has no export item.
                this.toolStripMenuItem_DataExport.Click += new System.EventHandler(this.toolStripMenuItem_DataExport_Click);

                // 
                // toolStripMenuItem_StyleSelf
                // 
                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                // The style item is wired to toolStripMenuItem_StyleSelf_Click in both menu
                // builders.
                this.toolStripMenuItem_StyleSelf.Click += new System.EventHandler(this.toolStripMenuItem_StyleSelf_Click);

                // Unlike the other items, no Click handler is attached to the skin item in this
                // file.
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            }
            catch (Exception ex)
            {
                // A failure anywhere above is logged only; grids bound before the failure keep the
                // new, possibly incomplete menu.
                GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// 初始化成交汇总（合计）网格右键菜单（含账户样式皮肤替换）
        /// </summary>
        private void initContentMenuFilledTotal()
        {
            try
            {
                //初始化菜单项
                this.toolStripMenuItem_SetColumnHead = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf     = new System.Windows.Forms.ToolStripMenuItem();
                // Reassigns the same three item fields that initContentMenu set, so the detail
                // menu's items are no longer reachable through these fields.
                this.toolStripMenuItem_SetSkin = new BaseLib.Menu.SetSkinMenu(InfoHandler, this);

                // 用新封装的方法，不用对右键菜单控件加new关键字修饰了
                this.MarketPopMenuFilledTotal = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();

                // Only these three grids receive the totals menu; the detail grids keep
                // MarketPopMenu.
                this.dataGrid_FillFuturesTotal.ContextMenuStrip     = this.MarketPopMenuFilledTotal;
                this.dataGrid_FillFuturesCN_Total.ContextMenuStrip  = this.MarketPopMenuFilledTotal;
                this.dataGrid_FillFutures_TiaoQi.ContextMenuStrip   = this.MarketPopMenuFilledTotal;

                //菜单项添加事件
                this.MarketPopMenuFilledTotal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {                    
                    this.toolStripMenuItem_SetColumnHead
                    , this.toolStripMenuItem_SetSkin
                });
                this.MarketPopMenuFilledTotal.Name = "MarketPopMenuFilledTotal";
                // Height 44 equals the two added items at 22 pixels each.
                this.MarketPopMenuFilledTotal.Size = new System.Drawing.Size(181, 44);
                // Shares MarketPopMenu_Opening with the detail menu, so that handler runs for both
                // menus.
                this.MarketPopMenuFilledTotal.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Opening);

                // 
                // toolStripMenuItem_SetColumnHead
                // 
                this.toolStripMenuItem_SetColumnHead.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1");
                // Uses the same click handler as the detail menu's column-head item, so both menus
                // reach one column-head routine.
                this.toolStripMenuItem_SetColumnHead.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Click);

                // 
                // toolStripMenuItem_StyleSelf
                // 
                this.toolStripMenuItem_StyleSelf.Name = "toolStripMenuItem_StyleSelf";
                this.toolStripMenuItem_StyleSelf.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_StyleSelf.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_StyleSelf_1");
                this.toolStripMenuItem_StyleSelf.Click += new System.EventHandler(this.toolStripMenuItem_StyleSelf_Click);

                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                // Text uses the same key as the detail menu's skin item, so both menus show the
                // same label.
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
            }
            catch (Exception ex)
            {
                // Logged and swallowed like the other init methods, so the calling grid init
                // continues as if the menu had been built.
                GlobalFunctions.logException(ex);
            }
        }

    }
}
