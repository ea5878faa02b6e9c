/*
 * Sets up and handles events for the position grids of the hold search form. Three init methods
 * configure the domestic futures, spot gold and Hong Kong stock grids as read-only, virtual-mode
 * lists whose columns come from a display file. Each init method attaches its grid's handlers and
 * records that file for the grid in viewColumnInitFileDic. The CellFormatting handlers colour the
 * direction column of a row by comparing its bound item with buy and sale constants. The
 * CellDoubleClick handlers resolve the clicked row to an instrument and pass it to sendStockInfo.
 * When the autofill setting is "1", they also push the row into an open trade form, picked by
 * useNewTradeFlag and, for stocks, by activedTradeFormKey; every handler logs exceptions instead
 * of letting them reach the grid.
 */
using System;
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using System.ComponentModel;
using System.Windows.Forms;

using System.Linq;
using VelnoVik;

namespace VelnoVik.search
{
    /** -----------------------------------------------------------------------<br>
     *  ★★★一切和查询持仓有关的操作请放在本类中★★★<br>
     *  -----------------------------------------------------------------------*/
    public partial class FormSearchHold : DummyDoc, FormInterface
    {
        #region 各类型持仓列表初始化
        /// <summary>
        /// 国内期货持仓的列表初始化
        /// </summary>
        private void initDataGridFuturesCN()
        {
            // All setup steps share one try, so an exception part way through leaves the grid half
            // configured. Handlers after the failing step are not attached, and the error is only
            // logged.
            try
            {
                this.dataGrid_HoldFuturesCN.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldFuturesCN.ReadOnly = true;
                this.dataGrid_HoldFuturesCN.AllowDrop = false;

                this.dataGrid_HoldFuturesCN.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                // Columns are built from the display file before AutoGenerateColumns is switched
                // off. The same file name is then stored through SetViewColumnInitFileConfig, so
                // the dictionary maps this grid to the file its columns came from.
                this.dataGrid_HoldFuturesCN.InitColumns(GlobalValues.ColumnDisplayFile_Hold_FuturesCN, false);
                this.dataGrid_HoldFuturesCN.AutoGenerateColumns = false;

                this.dataGrid_HoldFuturesCN.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldFuturesCN.VirtualMode = true;
                // Handlers are added with +=, so calling this init method a second time attaches
                // each one again, and each event would then run its handler twice.
                this.dataGrid_HoldFuturesCN.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_HoldFuturesCN_CellDoubleClick);
                this.dataGrid_HoldFuturesCN.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_HoldFuturesCN_CellFormatting);
                this.dataGrid_HoldFuturesCN.RowsAdded += dataGrid_HoldFuturesCN_RowsAdded;
                this.dataGrid_HoldFuturesCN.SelectionChanged += new EventHandler(DataGridView_HoldFuturesCN_SelectionChanged);
                this.SetViewColumnInitFileConfig(dataGrid_HoldFuturesCN, GlobalValues.ColumnDisplayFile_Hold_FuturesCN);
                initContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 黄金持仓的列表初始化
        /// </summary>
        private void initDataGridSpotGold()
        {
            try
            {
                // Unlike the other two grids, this one also handles CellClick and attaches no
                // SelectionChanged handler. Its column file is recorded only after every handler
                // is attached.
                this.dataGrid_HoldSpotGold.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldSpotGold.ReadOnly = true;
                this.dataGrid_HoldSpotGold.AllowDrop = false;
                this.dataGrid_HoldSpotGold.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                this.dataGrid_HoldSpotGold.InitColumns(GlobalValues.ColumnDisplayFile_Hold_SpotGold, false);
                this.dataGrid_HoldSpotGold.AutoGenerateColumns = false;

                this.dataGrid_HoldSpotGold.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldSpotGold.VirtualMode = true;
                this.dataGrid_HoldSpotGold.CellClick += DataGrid_HoldSpotGold_CellClick;
                this.dataGrid_HoldSpotGold.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_HoldSpotGold_CellDoubleClick);
                this.dataGrid_HoldSpotGold.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_HoldSpotGold_CellFormatting);
                this.dataGrid_HoldSpotGold.RowsAdded += DataGrid_HoldSpotGold_RowsAdded;

                this.SetViewColumnInitFileConfig(dataGrid_HoldSpotGold, GlobalValues.ColumnDisplayFile_Hold_SpotGold);
                initContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 港股持仓的列表初始化
        /// </summary>
        private void initDataGridStockHK()
        {
            try
            {
                this.dataGrid_HoldStockHK.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldStockHK.ReadOnly = true;
                this.dataGrid_HoldStockHK.AllowDrop = false;
                this.dataGrid_HoldStockHK.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                // The package type is compared as a string. Only exactly "1" selects the StockHK2
                // column file, and any other value falls through to the default file. Both
                // InitColumns and the dictionary entry use the same branch, so the recorded file
                // always matches the columns that were built.
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    this.dataGrid_HoldStockHK.InitColumns(GlobalValues.ColumnDisplayFile_Hold_StockHK2, false);
                    this.SetViewColumnInitFileConfig(dataGrid_HoldStockHK, GlobalValues.ColumnDisplayFile_Hold_StockHK2);
                }
                else
                {
                    this.dataGrid_HoldStockHK.InitColumns(GlobalValues.ColumnDisplayFile_Hold_StockHK, false);
                    this.SetViewColumnInitFileConfig(dataGrid_HoldStockHK, GlobalValues.ColumnDisplayFile_Hold_StockHK);
                }
                // The columns already exist at this point, because they are created inside each
                // branch above before automatic column generation is turned off.
                this.dataGrid_HoldStockHK.AutoGenerateColumns = false;

                this.dataGrid_HoldStockHK.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldStockHK.VirtualMode = true;
                this.dataGrid_HoldStockHK.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_HoldStockHK_CellDoubleClick);
                this.dataGrid_HoldStockHK.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_HoldStockHK_CellFormatting);
                this.dataGrid_HoldStockHK.RowsAdded += dataGrid_HoldStockHK_RowsAdded;
                this.dataGrid_HoldStockHK.SelectionChanged += new EventHandler(DataGridView_HoldStockHK_SelectionChanged);
                initContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Stores which column display file a grid was built from, keyed by the grid instance
        /// itself. An existing key is overwritten, so a grid set up again keeps only its latest
        /// file, and a new grid is added as a fresh entry. Any exception from the dictionary is
        /// logged and the method returns without an entry.
        /// </summary>
        private void SetViewColumnInitFileConfig(DoubleBufferDataGridView view, string file)
        {
            try
            {
                if (viewColumnInitFileDic.ContainsKey(view))
                {
                    viewColumnInitFileDic[view] = file;
                }
                else
                {
                    viewColumnInitFileDic.Add(view, file);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 各类型持仓列表选择事件
        private void DataGridView_HoldFutures_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void DataGridView_HoldFuturesDetail_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void DataGridView_YingSunSetFutures_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void DataGridView_HoldFuturesCN_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void DataGridView_HoldStockHK_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void DataGridView_HoldStockCN_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void DataGridView_HoldStockAM_SelectionChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 设置各类型持仓列表的颜色
        /// <summary>
        /// Reads each row as HoldInfoDispStockHK, the same type the Hong Kong and US stock grids
        /// use, and colours only the FDirect column. A direction equal to neither the buy nor the
        /// sale constant keeps the cell's default fore colour.
        /// </summary>
        private void DataGridView_HoldStockCN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                // Only an index at or past Rows.Count returns early. A negative RowIndex goes on
                // to Rows[...], which throws ArgumentOutOfRangeException into the catch, so that
                // cell just keeps its default style.
                if (e == null || (e.RowIndex >= grid.Rows.Count))
                {
                    return;
                }
                int colIndex = e.ColumnIndex;
                // The as cast yields null when the row has no bound item or one of another type.
                // The bean is only read inside the FDirect branch, so a null bean does no harm for
                // other columns; in the FDirect column it throws and is logged.
                HoldInfoDispStockHK dataBean = grid.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                // The column is matched by Name rather than by position. Reordering or hiding
                // columns through the display file does not change which cell gets coloured, but
                // the column must be named exactly "FDirect".
                if (grid.Columns[e.ColumnIndex].Name == "FDirect")
                {
                    if (dataBean.FDirect == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (dataBean.FDirect == GlobalConstants.Hold_Direct_Sale)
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
        /// Same rule as the domestic stock grid. For example, a row whose FDirect equals
        /// Hold_Direct_Sale shows that one cell in saleForeColor, while every other cell of the row
        /// keeps its default colour.
        /// </summary>
        private void DataGridView_HoldStockHK_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                // The guard is the same as in the other formatting handlers: a null event args or
                // a row index beyond the last row returns before any row is read.
                if (e == null || (e.RowIndex >= grid.Rows.Count))
                {
                    return;
                }
                int colIndex = e.ColumnIndex;
                HoldInfoDispStockHK dataBean = grid.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                if (grid.Columns[e.ColumnIndex].Name == "FDirect")
                {
                    if (dataBean.FDirect == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (dataBean.FDirect == GlobalConstants.Hold_Direct_Sale)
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
        /// Colours the buySale cell of an international futures row. Rows are read as
        /// ChiCangInfo, so a row bound to another type hits the catch.
        /// </summary>
        private void DataGridView_HoldFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                if (e == null || (e.RowIndex >= grid.Rows.Count))
                {
                    return;
                }
                int colIndex = e.ColumnIndex;
                ChiCangInfo dataBean = grid.Rows[e.RowIndex].DataBoundItem as ChiCangInfo;
                if (grid.Columns[e.ColumnIndex].Name == "buySale")
                {
                    // This grid compares buySale with the TRADE_BUYSALE_* constants, while the
                    // domestic, detail and stop-setting futures grids compare with the
                    // Hold_Direct_* constants. A value matching neither constant of the pair
                    // leaves the colour unchanged.
                    if (dataBean.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (dataBean.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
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
        /// Rows are read as ChiCangDetailInfo, but their buySale is compared with the Hold_Direct_*
        /// pair. That is the same pair the stock grids use for FDirect, not the TRADE_BUYSALE_*
        /// pair used by the position grid above.
        /// </summary>
        private void DataGridView_HoldFuturesDetail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                if (e == null || (e.RowIndex >= grid.Rows.Count))
                {
                    return;
                }
                int colIndex = e.ColumnIndex;
                ChiCangDetailInfo dataBean = grid.Rows[e.RowIndex].DataBoundItem as ChiCangDetailInfo;
                if (grid.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (dataBean.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (dataBean.buySale == GlobalConstants.Hold_Direct_Sale)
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
        /// Rows are read as YingSunSetInfo. As with the detail grid, buySale is matched against
        /// Hold_Direct_Buy and Hold_Direct_Sale.
        /// </summary>
        private void DataGridView_YingSunSetFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                if (e == null || (e.RowIndex >= grid.Rows.Count))
                {
                    return;
                }
                int colIndex = e.ColumnIndex;
                YingSunSetInfo dataBean = grid.Rows[e.RowIndex].DataBoundItem as YingSunSetInfo;
                if (grid.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (dataBean.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (dataBean.buySale == GlobalConstants.Hold_Direct_Sale)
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
        /// Colours the buySale cell of a domestic futures row. Rows are read as HoldInfoInner,
        /// as the double-click handler for this grid reads them.
        /// </summary>
        private void DataGridView_HoldFuturesCN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                if (e == null || (e.RowIndex >= grid.Rows.Count))
                {
                    return;
                }
                int colIndex = e.ColumnIndex;
                HoldInfoInner dataBean = grid.Rows[e.RowIndex].DataBoundItem as HoldInfoInner;
                // Colouring depends on the display file naming this column exactly "buySale". A
                // direction column under any other name is left uncoloured.
                if (grid.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (dataBean.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (dataBean.buySale == GlobalConstants.Hold_Direct_Sale)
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
        /// US stock rows share HoldInfoDispStockHK and the FDirect colour rule with the Hong Kong
        /// and domestic stock grids.
        /// </summary>
        private void DataGridView_HoldStockAM_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                if (e == null || (e.RowIndex >= grid.Rows.Count))
                {
                    return;
                }
                int colIndex = e.ColumnIndex;
                HoldInfoDispStockHK dataBean = grid.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                if (grid.Columns[e.ColumnIndex].Name == "FDirect")
                {
                    if (dataBean.FDirect == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (dataBean.FDirect == GlobalConstants.Hold_Direct_Sale)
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

        #region 双击列表中一行的操作
        /// <summary>
        /// The action is logged before any check, so even a header double-click is logged. Then,
        /// for a row bound to ChiCangInfo with a non-empty code, the instrument is resolved from
        /// code and jiaoyisuo_code.
        /// </summary>
        private void DataGridView_HoldFutures_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条国际期货持仓数据操作");
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                // A header double-click gives RowIndex -1. This range check makes that case, and
                // any index past the last row, return without doing anything.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
                {
                    ChiCangInfo bean = grid.Rows[e.RowIndex].DataBoundItem as ChiCangInfo;
                    if (bean != null && !string.IsNullOrEmpty(bean.code))
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(bean.code, bean.jiaoyisuo_code);
                        // The instrument is only sent when the lookup found it and InfoHandler is
                        // set. A missing instrument skips just this step, not the autofill below.
                        if (stock != null && InfoHandler != null)
                        {
                            sendStockInfo(stock);
                        }
                        // Autofill does not depend on the lookup above. Even if no instrument was
                        // found or InfoHandler is null, an open trade form still receives the row.
                        // The setting must equal the string "1"; any other value turns autofill
                        // off.
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            // useNewTradeFlag picks between the form under key 1003 and the one
                            // under key 1020, so at most one form is filled per double-click.
                            // FormIsExist is checked before the form is fetched, so nothing
                            // happens when that form is not open.
                            if (GlobalValues.useNewTradeFlag)
                            {
                                if(GlobalFunctions.FormIsExist(1003))
                                {
                                    FormTradeFutures tradeFormEx = GlobalFunctions.getFormByFormKey(1003) as FormTradeFutures;
                                    tradeFormEx.FillHold(bean);
                                }
                            }
                            else
                            {
                                if (GlobalFunctions.FormIsExist(1020))
                                {
                                    FormTradeFuturesOld tradeFormEx = GlobalFunctions.getFormByFormKey(1020) as FormTradeFuturesOld;
                                    tradeFormEx.FillHold(bean);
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
        /// Uses the same code and jiaoyisuo_code lookup as the position grid, but it only sends the
        /// instrument. A detail row never fills a trade form.
        /// </summary>
        private void DataGridView_HoldFuturesDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条国际期货持仓明细数据操作");
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
                {
                    ChiCangDetailInfo bean = grid.Rows[e.RowIndex].DataBoundItem as ChiCangDetailInfo;
                    if (bean != null && !string.IsNullOrEmpty(bean.code))
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(bean.code, bean.jiaoyisuo_code);
                        if (stock != null && InfoHandler != null)
                        {
                            sendStockInfo(stock);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGridView_YingSunSetFutures_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条国际期货止损止盈设置数据操作");
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
                {
                    YingSunSetInfo bean = grid.Rows[e.RowIndex].DataBoundItem as YingSunSetInfo;
                    // Stop-setting rows identify the contract by contractNo and exchangeNo rather
                    // than code and jiaoyisuo_code. An empty contractNo skips the lookup entirely,
                    // and no trade form is filled from these rows.
                    if (bean != null && !string.IsNullOrEmpty(bean.contractNo))
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(bean.contractNo, bean.exchangeNo);
                        if (stock != null && InfoHandler != null)
                        {
                            sendStockInfo(stock);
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
        /// Differs from the international position handler in two ways. sendStockInfo runs without
        /// checking InfoHandler. Autofill sits inside the stock != null branch, so a row whose code
        /// does not resolve to an instrument fills no trade form.
        /// </summary>
        private void DataGridView_HoldFuturesCN_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条国内期货持仓数据操作");
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
                {
                    HoldInfoInner bean = grid.Rows[e.RowIndex].DataBoundItem as HoldInfoInner;
                    if (bean != null && !string.IsNullOrEmpty(bean.code))
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(bean.code, bean.jiaoyisuo_code);
                        if (stock != null)
                        {
                            sendStockInfo(stock);

                            if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                            {
                                // With useNewTradeFlag set, only the form under key 1015 is
                                // filled. Otherwise the forms under 1021 and 1051 are checked
                                // independently, so if both are open, both receive the same row
                                // through fillHoldData.
                                if (GlobalValues.useNewTradeFlag)//兼容传统模式
                                {
                                    if (GlobalFunctions.FormIsExist(1015))
                                    {
                                        FormTradeFuturesCN tradeFormEx = GlobalFunctions.getFormByFormKey(1015) as FormTradeFuturesCN;
                                        tradeFormEx.fillHoldData(bean);
                                    }
                                }
                                else
                                {
                                    if (GlobalFunctions.FormIsExist(1021))
                                    {
                                        FormTradeFuturesCNOld tradeFormEx = GlobalFunctions.getFormByFormKey(1021) as FormTradeFuturesCNOld;
                                        tradeFormEx.fillHoldData(bean);
                                    }
                                    if (GlobalFunctions.FormIsExist(1051))
                                    {
                                        FormTradeFuturesCNNew tradeFormEx = GlobalFunctions.getFormByFormKey(1051) as FormTradeFuturesCNNew;
                                        tradeFormEx.fillHoldData(bean);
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
        /// Hong Kong rows are resolved by FCommodityNo alone through getStockInfoStockHK. Because
        /// autofill is nested inside the stock and InfoHandler check, it needs both a found
        /// instrument and a non-null InfoHandler.
        /// </summary>
        private void DataGridView_HoldStockHK_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条港股持仓数据操作");
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
                {
                    HoldInfoDispStockHK bean = grid.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                    if (bean != null && !string.IsNullOrEmpty(bean.FCommodityNo))
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(bean.FCommodityNo);
                        if (stock != null && InfoHandler != null)
                        {
                            sendStockInfo(stock);

                            if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                            {
                                if (GlobalValues.useNewTradeFlag)//兼容传统模式
                                {
                                    if (GlobalFunctions.FormIsExist(1002))
                                    {
                                        FormTradeStockHK tradeFormEx = GlobalFunctions.getFormByFormKey(1002) as FormTradeStockHK;
                                        tradeFormEx.FillHold(bean);
                                    }
                                }
                                else
                                {
                                    // Outside the new trade mode, the target is the form named by
                                    // activedTradeFormKey, not every open form. Only keys 1022,
                                    // 1044 and 1046 are handled, and any other key fills nothing.
                                    // For example, with activedTradeFormKey 1044 and that form
                                    // open, only FormTradeStockNew gets the bean, even when the
                                    // forms under 1022 and 1046 are also open.
                                    if (GlobalValues.activedTradeFormKey == 1022)
                                    {
                                        if (GlobalFunctions.FormIsExist(1022))
                                        {
                                            FormTradeStockHKOld tradeFormExHK = GlobalFunctions.getFormByFormKey(1022) as FormTradeStockHKOld;
                                            tradeFormExHK.FillHold(bean);
                                        }
                                    }
                                    else if (GlobalValues.activedTradeFormKey == 1044)
                                    {
                                        if (GlobalFunctions.FormIsExist(1044))
                                        {
                                            FormTradeStockNew tradeFormExHK = GlobalFunctions.getFormByFormKey(1044) as FormTradeStockNew;
                                            tradeFormExHK.FillHold(bean);
                                        }
                                    }
                                    else if (GlobalValues.activedTradeFormKey == 1046)
                                    {
                                        if (GlobalFunctions.FormIsExist(1046))
                                        {
                                            FormTradeStockOld tradeFormExHK = GlobalFunctions.getFormByFormKey(1046) as FormTradeStockOld;
                                            tradeFormExHK.FillHold(bean);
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
        /// Domestic stock rows are bound as HoldInfoDispStockHK and resolved with
        /// getStockInfoStockHK, the same type and lookup the Hong Kong handler uses.
        /// </summary>
        private void DataGridView_HoldStockCN_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条国内股票持仓数据操作");
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
                {
                    HoldInfoDispStockHK bean = grid.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                    if (bean != null && !string.IsNullOrEmpty(bean.FCommodityNo))
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(bean.FCommodityNo);
                        if (stock != null && InfoHandler != null)
                        {
                            sendStockInfo(stock);

                            if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                            {
                                if (GlobalValues.useNewTradeFlag)//兼容传统模式
                                {
                                    if (GlobalFunctions.FormIsExist(1002))
                                    {
                                    }
                                }
                                else
                                {
                                    // Only the active form key is consulted here. The form under
                                    // 1023 or 1047 receives the row, and any other active key
                                    // leaves every trade form unchanged.
                                    if (GlobalValues.activedTradeFormKey == 1023)
                                    {
                                        if (GlobalFunctions.FormIsExist(1023))
                                        {
                                            FormTradeStockCNOld tradeFormExCN = GlobalFunctions.getFormByFormKey(1023) as FormTradeStockCNOld;
                                            tradeFormExCN.FillHold(bean);
                                        }
                                    }
                                    else if (GlobalValues.activedTradeFormKey == 1047)
                                    {
                                        if (GlobalFunctions.FormIsExist(1047))
                                        {
                                            FormTradeStockCNNew tradeFormExCN = GlobalFunctions.getFormByFormKey(1047) as FormTradeStockCNNew;
                                            tradeFormExCN.FillHold(bean);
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
        /// US stock rows follow the Hong Kong path: they are resolved by FCommodityNo, and autofill
        /// runs only when both the instrument and InfoHandler exist.
        /// </summary>
        private void DataGridView_HoldStockAM_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条美股持仓数据操作");
                DoubleBufferDataGridView grid = sender as DoubleBufferDataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < grid.Rows.Count)
                {
                    HoldInfoDispStockHK bean = grid.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                    if (bean != null && !string.IsNullOrEmpty(bean.FCommodityNo))
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(bean.FCommodityNo);
                        if (stock != null && InfoHandler != null)
                        {
                            sendStockInfo(stock);

                            if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                            {
                                // In the new trade mode the form under key 1016 is filled.
                                // Otherwise the active key chooses among 1024, 1044 and 1046; the
                                // last two are the same form types the Hong Kong handler fills for
                                // those keys.
                                if (GlobalValues.useNewTradeFlag)//兼容传统模式
                                {
                                    if (GlobalFunctions.FormIsExist(1016))
                                    {
                                        FormTradeStockAM tradeFormEx = GlobalFunctions.getFormByFormKey(1016) as FormTradeStockAM;
                                        tradeFormEx.FillHold(bean);
                                    }
                                }
                                else
                                {
                                    if (GlobalValues.activedTradeFormKey == 1024)
                                    {
                                        if (GlobalFunctions.FormIsExist(1024))
                                        {
                                            FormTradeStockAMOld tradeFormExAM = GlobalFunctions.getFormByFormKey(1024) as FormTradeStockAMOld;
                                            tradeFormExAM.FillHold(bean);
                                        }
                                    }
                                    else if (GlobalValues.activedTradeFormKey == 1044)
                                    {
                                        if (GlobalFunctions.FormIsExist(1044))
                                        {
                                            FormTradeStockNew tradeFormExHK = GlobalFunctions.getFormByFormKey(1044) as FormTradeStockNew;
                                            tradeFormExHK.FillHold(bean);
                                        }
                                    }
                                    else if (GlobalValues.activedTradeFormKey == 1046)
                                    {
                                        if (GlobalFunctions.FormIsExist(1046))
                                        {
                                            FormTradeStockOld tradeFormExHK = GlobalFunctions.getFormByFormKey(1046) as FormTradeStockOld;
                                            tradeFormExHK.FillHold(bean);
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
        #endregion

    }
}
