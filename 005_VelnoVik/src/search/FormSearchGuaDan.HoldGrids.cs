/*
 * Sets up and handles events for the hold-query window's position grids: the HoldStockAM and
 * dataGrid_HoldStockCN stock grids, dataGrid_HoldFutures, dataGrid_HoldFuturesDetail and
 * DataGridView_YingSunSet. Each init method styles one grid, loads its columns from a column
 * display file and subscribes its handlers. When a row is clicked, its handlers turn the row's
 * bound object into a StockInfo and pass it to sendStockInfo. For some grids, when the autofill
 * setting is "1", they also hand the row to FillHold on an open trading form chosen by
 * GlobalValues.useNewTradeFlag and GlobalValues.activedTradeFormKey. Formatting handlers colour
 * the direction column by buy or sell, and every handler logs and swallows its own exceptions.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using BaseLib;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib.Bean;
using BaseLib.bean;
using GroupTradeLib;
using DevExpress.XtraGrid.Columns;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FenneLio;

namespace VelnoVik.search
{
    public partial class FormSearchGuaDan : DummyDoc, FormInterface
    {


        #region 美股持仓

        /// <summary>
        /// Double-click handler for the HoldStockAM grid. It reads the clicked row's bound
        /// HoldInfoDispStockHK, looks up its StockInfo by FCommodityNo and sends it through
        /// sendStockInfo. Only after that, and only when the autofill setting is "1", does it push
        /// the row into a trading form.
        /// </summary>
        private void DataGridView_HoldStockAM_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Logged before any validation, so even a double-click on a header or an empty
                // area is recorded.
                GlobalFunctions.logOperation("持仓查询窗体双击一条美股持仓数据操作");
                // sender is the grid that raised the event; the 'as' cast yields the
                // DoubleBufferDataGridView used for the row lookup.
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;
                // Accepts only real data rows: with 3 rows, indexes 0 to 2 pass, while -1 (a
                // header double-click) and 3 are skipped.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid.Rows.Count)
                {
                    // DataBoundItem is the object the row is bound to; the 'as' cast gives null
                    // for rows bound to any other type, which the next check filters out.
                    HoldInfoDispStockHK info = dataGrid.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                    if (info != null)
                    {

                        // An empty commodity code ends the handler: no lookup, no send and no
                        // autofill.
                        if (!string.IsNullOrEmpty(info.FCommodityNo))
                        {
                            StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.FCommodityNo);
                            // Both the lookup result and InfoHandler must be present; if either is
                            // null the autofill block is skipped too, because it is nested inside
                            // this check.
                            if (stock != null&& InfoHandler != null)
                            {
                                this.sendStockInfo(stock);
                                // Autofill is driven by the
                                // "common_order_dblclick_hold_autofill_flag" key in the "common"
                                // section of GlobalValues.SelfParamSetConfig. Only the exact
                                // string "1" enables it, so "0", "true" or an absent value leave
                                // trading forms untouched.
                                if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                                {
                                    // When the new-trade flag is set, only form key 1016 is
                                    // considered and activedTradeFormKey is not consulted.
                                    if (GlobalValues.useNewTradeFlag)
                                    {
                                        // FormIsExist is checked first, so getFormByFormKey is
                                        // only asked for a form that is currently open.
                                        if (GlobalFunctions.FormIsExist(1016))
                                        {
                                            FormTradeStockAM curFromTradeStockAM = GlobalFunctions.getFormByFormKey(1016) as FormTradeStockAM;
                                            curFromTradeStockAM.FillHold(info);
                                        }
                                    }
                                    else
                                    {
                                        // Without the new-trade flag, activedTradeFormKey chooses
                                        // the target: 1024, 1044 and 1046 each map to their own
                                        // form class. Any other value, for example 1016, matches
                                        // no branch and nothing is filled.
                                        if (GlobalValues.activedTradeFormKey== 1024)
                                        {
                                            if (GlobalFunctions.FormIsExist(1024))
                                            {
                                                // Each branch casts to the specific form class
                                                // registered under that key, because FillHold is
                                                // called on that class.
                                                FormTradeStockAMOld curFromTradeStockAM = GlobalFunctions.getFormByFormKey(1024) as FormTradeStockAMOld;
                                                curFromTradeStockAM.FillHold(info);
                                            }
                                        }
                                        else if (GlobalValues.activedTradeFormKey == 1044)
                                        {
                                            if (GlobalFunctions.FormIsExist(1044))
                                            {
                                                FormTradeStockNew curFromTradeStockAM = GlobalFunctions.getFormByFormKey(1044) as FormTradeStockNew;
                                                curFromTradeStockAM.FillHold(info);
                                            }
                                        }
                                        else if (GlobalValues.activedTradeFormKey == 1046)
                                        {
                                            if (GlobalFunctions.FormIsExist(1046))
                                            {
                                                FormTradeStockOld curFromTradeStockAM = GlobalFunctions.getFormByFormKey(1046) as FormTradeStockOld;
                                                curFromTradeStockAM.FillHold(info);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from lookups, casts or FillHold are logged here and go no further
                // than this handler.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Colours the FDirect column of the HoldStockAM grid; all other columns keep the style the
        /// grid already gives them.
        /// </summary>
        private void DataGridView_HoldStockAM_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;
                // Returns early when there are no event args or the row index lies past the last
                // row, so the bound-item lookup below is not attempted.
                if (e == null || e.RowIndex >= dataGrid.Rows.Count)
                {
                    return;
                }
                int col = e.ColumnIndex;
                HoldInfoDispStockHK info = dataGrid.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                // The column is matched by its Name, which comes from the column setup, so a
                // column with a different name is not coloured.
                if (dataGrid.Columns[e.ColumnIndex].Name == "FDirect")
                {
                    // Buy positions get buyForeColor and sell positions get saleForeColor; any
                    // other FDirect value keeps the default fore colour.
                    if (info.FDirect == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.FDirect == GlobalConstants.Hold_Direct_Sale)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs whenever rows are added to the HoldStockAM grid and passes the grid with 0 to
        /// GlobalFunctions.displayDataGridRow.
        /// </summary>
        private void dataGrid_HoldStockAM_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;
                GlobalFunctions.displayDataGridRow(dataGrid,0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Single-click handler for the HoldStockAM grid. Unlike the double-click handler, it reads
        /// the first selected row instead of e.RowIndex and does not check FCommodityNo or the
        /// lookup result. It also sends the StockInfo even when InfoHandler is null; the autofill
        /// path uses the same key-based routing.
        /// </summary>
        private void dataGrid_HoldStockAM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条美股持仓数据操作");
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;

                // With no selection, the handler does nothing beyond the log entry written above.
                if (dataGrid.SelectedRows != null && dataGrid.SelectedRows.Count > 0)
                {
                    // SelectedRows[0] is used, so with several rows selected only one of them is
                    // acted on.
                    HoldInfoDispStockHK info = dataGrid.SelectedRows[0].DataBoundItem as HoldInfoDispStockHK;
                    if (info != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.FCommodityNo);
                        // The lookup result is sent without a null check here; any exception
                        // raised along the way ends in the catch below.
                        this.sendStockInfo(stock);
                        // Same autofill switch as the double-click handler; the routing below
                        // matches it form key for form key.
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (GlobalValues.useNewTradeFlag)
                            {
                                if (GlobalFunctions.FormIsExist(1016))
                                {
                                    FormTradeStockAM curFromTradeStockAM = GlobalFunctions.getFormByFormKey(1016) as FormTradeStockAM;
                                    curFromTradeStockAM.FillHold(info);
                                }    
                            }
                            else
                            {
                                if (GlobalValues.activedTradeFormKey == 1024)
                                {
                                    if (GlobalFunctions.FormIsExist(1024))
                                    {
                                        FormTradeStockAMOld curFromTradeStockAM = GlobalFunctions.getFormByFormKey(1024) as FormTradeStockAMOld;
                                        curFromTradeStockAM.FillHold(info);
                                    }
                                }
                                else if (GlobalValues.activedTradeFormKey == 1044)
                                {
                                    if (GlobalFunctions.FormIsExist(1044))
                                    {
                                        FormTradeStockNew curFromTradeStockAM = GlobalFunctions.getFormByFormKey(1044) as FormTradeStockNew;
                                        curFromTradeStockAM.FillHold(info);
                                    }
                                }
                                else if (GlobalValues.activedTradeFormKey == 1046)
                                {
                                    if (GlobalFunctions.FormIsExist(1046))
                                    {
                                        FormTradeStockOld curFromTradeStockAM = GlobalFunctions.getFormByFormKey(1046) as FormTradeStockOld;
                                        curFromTradeStockAM.FillHold(info);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }


        #endregion

        #region 国内股票持仓



        /// <summary>
        /// Prepares dataGrid_HoldStockCN. It must run before the grid is used and only once,
        /// because each call adds another subscription to each of the four events and the handlers
        /// would then fire more than once per event.
        /// </summary>
        private void initDataGridStockCN_Hold()
        {
            try
            {
                // Borderless, read-only, no drag and drop and zero margin: the grid is a
                // display-only list.
                dataGrid_HoldStockCN.BorderStyle = BorderStyle.None;
                dataGrid_HoldStockCN.ReadOnly = true;
                dataGrid_HoldStockCN.AllowDrop = false;
                dataGrid_HoldStockCN.Margin = new Padding(0, 0, 0, 0);
                // Columns come from the configured column display file. AutoGenerateColumns is
                // then switched off, so a bound data source does not add its own property columns
                // next to these.
                dataGrid_HoldStockCN.InitColumns(GlobalValues.ColumnDisplayFile_Hold_StockCN, false);
                dataGrid_HoldStockCN.AutoGenerateColumns = false;
                // Applies the shared search-list style, passing GlobalValues.DrabetorGe.
                dataGrid_HoldStockCN.setSearchListStyle(GlobalValues.DrabetorGe);
                // In VirtualMode the grid raises value-request events for unbound cells instead of
                // storing their values itself.
                dataGrid_HoldStockCN.VirtualMode = true;

                dataGrid_HoldStockCN.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_HoldStockCN_CellDoubleClick);
                dataGrid_HoldStockCN.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_HoldStockCN_CellFormatting);
                dataGrid_HoldStockCN.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_HoldStockCN_RowsAdded);
                dataGrid_HoldStockCN.CellClick += new DataGridViewCellEventHandler(dataGrid_HoldStockCN_CellClick);

                // Called after the handlers are attached, with the same column display file that
                // InitColumns used.
                SetViewColumnInitFileConfig(dataGrid_HoldStockCN, GlobalValues.ColumnDisplayFile_Hold_StockCN);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        
        /// <summary>
        /// Double-click handler for the CN grid. Rows are read as HoldInfoDispStockHK and looked up
        /// with getStockInfoStockHK, as in the AM grid; the forms it can fill are the ones
        /// registered under keys 1023 and 1047.
        /// </summary>
        private void DataGridView_HoldStockCN_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条国内股票持仓数据操作");
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;
                // Same row-range rule as the AM handler: header clicks (RowIndex -1) and indexes
                // past the end are ignored.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid.Rows.Count)
                {
                    HoldInfoDispStockHK info = dataGrid.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                    if (info != null)
                    {

                        if (!string.IsNullOrEmpty(info.FCommodityNo))
                        {
                            StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.FCommodityNo);
                            // The autofill block is nested inside this check, so a failed lookup
                            // or a missing InfoHandler also prevents filling a trading form.
                            if (stock != null && InfoHandler != null)
                            {
                                this.sendStockInfo(stock);
                                if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                                {
                                    if (GlobalValues.useNewTradeFlag)
                                    {
                                        if (GlobalFunctions.FormIsExist(1002))
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // Without the new-trade flag, activedTradeFormKey picks
                                        // the target: 1023 maps to FormTradeStockCNOld and 1047
                                        // maps to FormTradeStockCNNew; other values fill nothing.
                                        if (GlobalValues.activedTradeFormKey == 1023)
                                        {
                                            if (GlobalFunctions.FormIsExist(1023))
                                            {
                                                FormTradeStockCNOld curFromTradeStockCN = GlobalFunctions.getFormByFormKey(1023) as FormTradeStockCNOld;
                                                curFromTradeStockCN.FillHold(info);
                                            }
                                        }
                                        else if (GlobalValues.activedTradeFormKey == 1047)
                                        {
                                            if (GlobalFunctions.FormIsExist(1047))
                                            {
                                                FormTradeStockCNNew curFromTradeStockCN = GlobalFunctions.getFormByFormKey(1047) as FormTradeStockCNNew;
                                                curFromTradeStockCN.FillHold(info);
                                            }
                                        }
                                    }
                                }
                            }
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
        /// Colours the FDirect column of the CN grid with the same buy and sell colours as the AM
        /// grid.
        /// </summary>
        private void DataGridView_HoldStockCN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;
                // Guards against missing args and row indexes past the last row before the bound
                // item is read.
                if (e == null || e.RowIndex >= dataGrid.Rows.Count)
                {
                    return;
                }
                int col = e.ColumnIndex;
                HoldInfoDispStockHK info = dataGrid.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                if (dataGrid.Columns[e.ColumnIndex].Name == "FDirect")
                {
                    // Only the two hold-direction constants are recognised; other values leave the
                    // default colour.
                    if (info.FDirect == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.FDirect == GlobalConstants.Hold_Direct_Sale)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Passes the CN grid with 0 to GlobalFunctions.displayDataGridRow each time rows are
        /// added.
        /// </summary>
        private void dataGrid_HoldStockCN_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;
                GlobalFunctions.displayDataGridRow(dataGrid, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Single-click handler for the CN grid. It acts on the first selected row and, like the AM
        /// click handler, sends the StockInfo without checking the code or the lookup result.
        /// </summary>
        private void dataGrid_HoldStockCN_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条国内股票持仓数据操作");
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;

                if (dataGrid.SelectedRows != null && dataGrid.SelectedRows.Count > 0)
                {
                    HoldInfoDispStockHK info = dataGrid.SelectedRows[0].DataBoundItem as HoldInfoDispStockHK;
                    if (info != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.FCommodityNo);
                        this.sendStockInfo(stock);
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (GlobalValues.useNewTradeFlag)
                            {
                                if (GlobalFunctions.FormIsExist(1002))
                                {
                                }    
                            }
                            else
                            {
                                // In this path only form key 1023 is tried and activedTradeFormKey
                                // is not checked. A click therefore fills FormTradeStockCNOld
                                // whenever that form is open, even if 1047 is the active key.
                                if (GlobalFunctions.FormIsExist(1023))
                                {
                                    FormTradeStockCNOld curFromTradeStockCN = GlobalFunctions.getFormByFormKey(1023) as FormTradeStockCNOld;
                                    curFromTradeStockCN.FillHold(info);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        #endregion



        #region 国际期货持仓


        /// <summary>
        /// Prepares dataGrid_HoldFutures from ColumnDisplayFile_Hold_Futures and subscribes its
        /// four handlers. As with the CN grid, call it once so that each handler runs once per
        /// event.
        /// </summary>
        private void initDataGridFutures_Hold()
        {
            try
            {
                dataGrid_HoldFutures.BorderStyle = BorderStyle.None;
                dataGrid_HoldFutures.ReadOnly = true;
                dataGrid_HoldFutures.AllowDrop = false;
                dataGrid_HoldFutures.Margin = new Padding(0, 0, 0, 0);
                // The column layout is read from the futures column display file before automatic
                // column generation is turned off.
                dataGrid_HoldFutures.InitColumns(GlobalValues.ColumnDisplayFile_Hold_Futures, false);
                dataGrid_HoldFutures.AutoGenerateColumns = false;
                dataGrid_HoldFutures.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_HoldFutures.VirtualMode = true;

                dataGrid_HoldFutures.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_HoldFutures_CellDoubleClick);
                dataGrid_HoldFutures.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_HoldFutures_CellFormatting);
                dataGrid_HoldFutures.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_HoldFutures_RowsAdded);
                dataGrid_HoldFutures.CellClick += new DataGridViewCellEventHandler(dataGrid_HoldFutures_CellClick);

                SetViewColumnInitFileConfig(dataGrid_HoldFutures, GlobalValues.ColumnDisplayFile_Hold_Futures);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Double-click handler for the futures grid, whose rows are ChiCangInfo objects keyed by
        /// code. Unlike the stock handlers, the autofill step is not nested under the lookup check.
        /// It runs whenever code is non-empty, even if the StockInfo lookup returns null.
        /// </summary>
        private void DataGridView_HoldFutures_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条国际期货持仓数据操作");
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid.Rows.Count)
                {
                    ChiCangInfo info = dataGrid.Rows[e.RowIndex].DataBoundItem as ChiCangInfo;
                    if (info != null )
                    {
                        if (!string.IsNullOrEmpty(info.code))
                        {
                            // Futures rows are resolved through getStockInfoFutures rather than
                            // the stock lookup used by the stock grids.
                            StockInfo stock = GlobalFunctions.getStockInfoFutures(info.code);
                            // Only the send depends on this check; the autofill below follows
                            // regardless.
                            if (stock != null && InfoHandler != null)
                            {
                                this.sendStockInfo(stock);
                            }
                            if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                            {
                                // With the new-trade flag set, FormTradeFutures under key 1003 is
                                // the only target.
                                if (GlobalValues.useNewTradeFlag)
                                {
                                    if (GlobalFunctions.FormIsExist(1003))
                                    {
                                        FormTradeFutures curFromTradeFutures = GlobalFunctions.getFormByFormKey(1003) as FormTradeFutures;
                                        curFromTradeFutures.FillHold(info);
                                    }    
                                }
                                else
                                {
                                    // Without the flag, key 1020 is tried directly and
                                    // activedTradeFormKey is not consulted, unlike in the
                                    // single-click handler.
                                    if (GlobalFunctions.FormIsExist(1020))
                                    {
                                        FormTradeFuturesOld curFromTradeFutures = GlobalFunctions.getFormByFormKey(1020) as FormTradeFuturesOld;
                                        curFromTradeFutures.FillHold(info);
                                    }
                                }
                            }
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
        /// Colours the buySale column. Rows here are read as ChiCangInfo; if a bound item is
        /// not of that type, info is null and the exception is logged by the catch.
        /// </summary>
        private void DataGridView_HoldFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;
                // Skips work when args are missing or the row index is past the last row.
                if (e == null || e.RowIndex >= dataGrid.Rows.Count)
                {
                    return;
                }
                int col = e.ColumnIndex;
                ChiCangInfo info = dataGrid.Rows[e.RowIndex].DataBoundItem as ChiCangInfo;
                // Only the buySale column is coloured. It is compared against the TRADE_BUYSALE
                // constants, not the hold-direction constants used by the detail and YingSunSet
                // grids.
                if (dataGrid.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Passes the futures grid with 0 to GlobalFunctions.displayDataGridRow after rows are
        /// added.
        /// </summary>
        private void dataGrid_HoldFutures_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;
                GlobalFunctions.displayDataGridRow(dataGrid,0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Single-click handler for the futures grid: reads the first selected ChiCangInfo, sends
        /// its StockInfo without a null check, then routes autofill.
        /// </summary>
        private void dataGrid_HoldFutures_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条国际期货持仓数据操作");
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;

                if (dataGrid.SelectedRows != null && dataGrid.SelectedRows.Count > 0)
                {
                    ChiCangInfo info = dataGrid.SelectedRows[0].DataBoundItem as ChiCangInfo;
                    if (info != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoFutures(info.code);
                        this.sendStockInfo(stock);
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (GlobalValues.useNewTradeFlag)
                            {
                                if (GlobalFunctions.FormIsExist(1003))
                                {
                                    FormTradeFutures curFromTradeFutures = GlobalFunctions.getFormByFormKey(1003) as FormTradeFutures;
                                    curFromTradeFutures.FillHold(info);
                                }    
                            }
                            else
                            {
                                // Without the new-trade flag, activedTradeFormKey 1020 fills
                                // FormTradeFuturesOld and 1045 fills FormTradeFuturesNew. The
                                // double-click handler, by contrast, always tries 1020 in this
                                // case.
                                if (GlobalValues.activedTradeFormKey == 1020)
                                {
                                    if (GlobalFunctions.FormIsExist(1020))
                                    {
                                        FormTradeFuturesOld curFromTradeFutures = GlobalFunctions.getFormByFormKey(1020) as FormTradeFuturesOld;
                                        curFromTradeFutures.FillHold(info);
                                    }
                                }
                                else if (GlobalValues.activedTradeFormKey == 1045)
                                {
                                    if (GlobalFunctions.FormIsExist(1045))
                                    {
                                        FormTradeFuturesNew curFromTradeFutures = GlobalFunctions.getFormByFormKey(1045) as FormTradeFuturesNew;
                                        curFromTradeFutures.FillHold(info);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }


        #endregion




        #region 期货明细


        /// <summary>
        /// Prepares dataGrid_HoldFuturesDetail with its own column display file. Only three
        /// handlers are attached here, so no RowsAdded callback runs for this grid.
        /// </summary>
        private void initDataGridFuturesDetail_Hold()
        {
            try
            {
                dataGrid_HoldFuturesDetail.BorderStyle = BorderStyle.None;
                dataGrid_HoldFuturesDetail.ReadOnly = true;
                dataGrid_HoldFuturesDetail.AllowDrop = false;
                dataGrid_HoldFuturesDetail.Margin = new Padding(0, 0, 0, 0);
                dataGrid_HoldFuturesDetail.InitColumns(GlobalValues.ColumnDisplayFile_HoldDetail_Futures, false);
                dataGrid_HoldFuturesDetail.AutoGenerateColumns = false;
                dataGrid_HoldFuturesDetail.setSearchListStyle(GlobalValues.DrabetorGe);
                dataGrid_HoldFuturesDetail.VirtualMode = true;

                dataGrid_HoldFuturesDetail.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_HoldFuturesDetail_CellDoubleClick);
                dataGrid_HoldFuturesDetail.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_HoldFuturesDetail_CellFormatting);
                dataGrid_HoldFuturesDetail.CellClick += new DataGridViewCellEventHandler(dataGrid_HoldFuturesDetail_CellClick);

                SetViewColumnInitFileConfig(dataGrid_HoldFuturesDetail, GlobalValues.ColumnDisplayFile_HoldDetail_Futures);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Double-click on a detail row only sends the matching StockInfo; detail rows never
        /// autofill a trading form.
        /// </summary>
        private void DataGridView_HoldFuturesDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条国际期货持仓明细数据操作");
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid.Rows.Count)
                {
                    // Rows are read as ChiCangDetailInfo; rows bound to other types give null and
                    // are ignored.
                    ChiCangDetailInfo info = dataGrid.Rows[e.RowIndex].DataBoundItem as ChiCangDetailInfo;
                    if (info != null )
                    {
                        if (!string.IsNullOrEmpty(info.code))
                        {
                            StockInfo stock = GlobalFunctions.getStockInfoFutures(info.code);
                            if (stock != null && InfoHandler != null)
                            {
                                this.sendStockInfo(stock);
                            }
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
        /// Colours the buySale column of the detail grid.
        /// </summary>
        private void DataGridView_HoldFuturesDetail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= dataGrid.Rows.Count)
                {
                    return;
                }
                int col = e.ColumnIndex;
                // The 'as' cast gives null for other row types; reading buySale on null then
                // throws, and the catch below logs it.
                ChiCangDetailInfo info = dataGrid.Rows[e.RowIndex].DataBoundItem as ChiCangDetailInfo;
                if (dataGrid.Columns[e.ColumnIndex].Name == "buySale")
                {
                    // Detail rows are compared with the hold-direction constants, not the
                    // TRADE_BUYSALE ones.
                    if (info.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.buySale == GlobalConstants.Hold_Direct_Sale)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        

        /// <summary>
        /// Single-click on a detail row sends the StockInfo for its code and does nothing else; the
        /// lookup result is passed on without a null check.
        /// </summary>
        private void dataGrid_HoldFuturesDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条国际期货明细数据操作");
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;

                if (dataGrid.SelectedRows != null && dataGrid.SelectedRows.Count > 0)
                {
                    ChiCangDetailInfo info = dataGrid.SelectedRows[0].DataBoundItem as ChiCangDetailInfo;
                    if (info != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoFutures(info.code);
                        this.sendStockInfo(stock);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        #endregion


        #region 止损止盈设置

        /// <summary>
        /// Prepares DataGridView_YingSunSet with the YingSunSet column display file and attaches
        /// its double-click, formatting and click handlers; call it once per grid.
        /// </summary>
        private void initDataGridFuturesYingSunSet_Hold()
        {
            try
            {
                DataGridView_YingSunSet.BorderStyle = BorderStyle.None;
                DataGridView_YingSunSet.ReadOnly = true;
                DataGridView_YingSunSet.AllowDrop = false;
                DataGridView_YingSunSet.Margin = new Padding(0, 0, 0, 0);
                DataGridView_YingSunSet.InitColumns(GlobalValues.ColumnDisplayFile_YingSunSet_Futures, false);
                DataGridView_YingSunSet.AutoGenerateColumns = false;
                DataGridView_YingSunSet.setSearchListStyle(GlobalValues.DrabetorGe);
                DataGridView_YingSunSet.VirtualMode = true;

                DataGridView_YingSunSet.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_YingSunSetFutures_CellDoubleClick);
                DataGridView_YingSunSet.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_YingSunSetFutures_CellFormatting);
                DataGridView_YingSunSet.CellClick += new DataGridViewCellEventHandler(DataGridView_YingSunSet_CellClick);

                SetViewColumnInitFileConfig(DataGridView_YingSunSet, GlobalValues.ColumnDisplayFile_YingSunSet_Futures);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        

        /// <summary>
        /// Double-click on a YingSunSet row sends the StockInfo found by contract and exchange; no
        /// trading form is filled.
        /// </summary>
        private void DataGridView_YingSunSetFutures_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条国际期货止损止盈设置数据操作");
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGrid.Rows.Count)
                {
                    YingSunSetInfo info = dataGrid.Rows[e.RowIndex].DataBoundItem as YingSunSetInfo;
                    if (info != null)
                    {
                        if (!string.IsNullOrEmpty(info.contractNo))
                        {
                            // The lookup uses both contractNo and exchangeNo, but only contractNo
                            // is checked for emptiness, so exchangeNo is passed as it is, null
                            // included.
                            StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.contractNo, info.exchangeNo);
                            if (stock != null && InfoHandler != null)
                            {
                                this.sendStockInfo(stock);
                            }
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
        /// Colours the buySale column of the YingSunSet grid.
        /// </summary>
        private void DataGridView_YingSunSetFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dataGrid = (sender) as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= dataGrid.Rows.Count)
                {
                    return;
                }
                int col = e.ColumnIndex;
                YingSunSetInfo info = dataGrid.Rows[e.RowIndex].DataBoundItem as YingSunSetInfo;
                // buySale is compared with the hold-direction constants; any other value keeps the
                // default colour.
                if (dataGrid.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (info.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (info.buySale == GlobalConstants.Hold_Direct_Sale)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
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
