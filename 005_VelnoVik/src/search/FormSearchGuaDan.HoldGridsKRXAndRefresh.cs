/*
 * Handles the position views of a search form: it sets up two hold grids, reacts to clicks on them
 * and on a profit/loss-setting grid, and builds context-menu items that forward to the refresh and
 * liquidate-all buttons. Clicking or double-clicking a row resolves a StockInfo for the row's
 * contract and passes it to sendStockInfo. When the autofill setting in SelfParamSetConfig is "1",
 * the row is also pushed into an open trade form, chosen by useNewTradeFlag and
 * activedTradeFormKey. Refresh picks a market from the selected tabs, raises a request through
 * InfoHandler and clears the shared global position lists. CancelBeforeLiquidationAll collects
 * working orders that oppose held positions and cancels each one before liquidation may go ahead;
 * each event handler logs exceptions instead of letting them reach the UI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using DevExpress.XtraGrid.Views.Base;

namespace VelnoVik.search
{
    public partial class FormSearchGuaDan:DummyDoc,FormInterface
    {

        #region 持仓查询部分
        //盈损设置的应用操作
        private void DataGridView_YingSunSet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a profit/loss-setting row publishes that row's contract, looked up by
            // contract number and exchange number together.
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条盈损设置数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                // Reads the first selected row instead of e.RowIndex, so a click on a header cell
                // (RowIndex -1) still acts on the current selection, and an empty selection does
                // nothing.
                if (dgv.SelectedRows!=null && dgv.SelectedRows.Count>0)
                {
                    // The as-cast yields null for a row whose bound item is not a YingSunSetInfo,
                    // and the click is then ignored.
                    YingSunSetInfo rowinfo =  dgv.SelectedRows[0].DataBoundItem as YingSunSetInfo;
                    if (rowinfo != null)
                    {
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(rowinfo.contractNo, rowinfo.exchangeNo);
                        // sendStockInfo is the same call every row-click handler in this file ends
                        // with, so all grids hand the selected instrument onward the same way.
                        sendStockInfo(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 国内期货持仓查询处理函数
        /// <summary>
        /// Configures the domestic futures hold grid as a read-only list with no drag-drop, then
        /// subscribes its handlers. The handlers are attached with +=, so running this method twice
        /// would subscribe each one twice and fire it twice per event.
        /// </summary>
        private void initDataGridFuturesCN_Hold()
        {
            try
            {
                this.dataGrid_HoldFuturesCN.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldFuturesCN.ReadOnly = true;
                this.dataGrid_HoldFuturesCN.AllowDrop = false;
                this.dataGrid_HoldFuturesCN.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                // Columns come from the display file before AutoGenerateColumns is switched off.
                // With the switch off, binding a data source no longer adds a column per public
                // property, so only the configured columns appear.
                dataGrid_HoldFuturesCN.InitColumns(GlobalValues.ColumnDisplayFile_Hold_FuturesCN, false);
                this.dataGrid_HoldFuturesCN.AutoGenerateColumns = false;//是否自动as

                dataGrid_HoldFuturesCN.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldFuturesCN.VirtualMode = true;
                this.dataGrid_HoldFuturesCN.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_HoldFuturesCN_CellDoubleClick);
                //修改买卖方向颜色
                this.dataGrid_HoldFuturesCN.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_HoldFuturesCN_CellFormatting);
                //修改行号
                this.dataGrid_HoldFuturesCN.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGrid_HoldFuturesCN_RowsAdded);
                // Single click only publishes the instrument; the double-click handler adds the
                // trade-form autofill on top of that.
                this.dataGrid_HoldFuturesCN.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dataGrid_HoldFuturesCN_CellClick);
                // Applies the column configuration from the same display file used for InitColumns
                // above; the stock grid setup below has no such call.
                this.SetViewColumnInitFileConfig(this.dataGrid_HoldFuturesCN, GlobalValues.ColumnDisplayFile_Hold_FuturesCN);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A double click on a domestic futures position publishes its instrument and can prefill
        /// the open trade form with that position.
        /// </summary>
        private void DataGridView_HoldFuturesCN_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条国内期货持仓数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                // RowIndex must be 0 or more, so double-clicking the column header (RowIndex -1)
                // does nothing, and it must be below Rows.Count to stay inside the grid.
                if (e!=null && e.RowIndex>=0 && e.RowIndex<dgv.Rows.Count)
                {
                    HoldInfoInner hc = dgv.Rows[e.RowIndex].DataBoundItem as HoldInfoInner;
                    // The lookup is by code alone, so a row with an empty code is skipped before
                    // any lookup.
                    if (hc != null && !string.IsNullOrEmpty(hc.code))
                    {
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(hc.code);
                        if (stockInfo != null)
                        {
                            sendStockInfo(stockInfo);
                            // Autofill runs only when the stored setting is exactly the string
                            // "1"; any other value leaves every trade form untouched.
                            if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag",
                                GlobalValues.SelfParamSetConfig) == "1")
                            {
                                // useNewTradeFlag picks the receiving form: the one under key 1015
                                // as FormTradeFuturesCN when set, otherwise the one under key 1021
                                // as FormTradeFuturesCNOld.
                                if (GlobalValues.useNewTradeFlag)
                                {
                                    // FormIsExist gates the fill, so when that form is not open
                                    // nothing is created and the position is only published.
                                    if (GlobalFunctions.FormIsExist(1015))
                                    {
                                        FormTradeFuturesCN form = GlobalFunctions.getFormByFormKey(
                                            1015) as FormTradeFuturesCN;
                                        form.fillHoldData(hc);
                                    }
                                }
                                else
                                {
                                    if (GlobalFunctions.FormIsExist(1021))
                                    {
                                        FormTradeFuturesCNOld form = GlobalFunctions.getFormByFormKey(
                                            1021) as FormTradeFuturesCNOld;
                                        form.fillHoldData(hc);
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
        /// Runs for every cell that is painted, so it does only a column-name test and a colour
        /// choice.
        /// </summary>
        private void DataGridView_HoldFuturesCN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                // Returns early when the event refers to a row index at or past the current row
                // count.
                if (e == null || e.RowIndex >= dgv.Rows.Count)
                {
                    return;
                }
                ChiCangDetailInfo row = dgv.Rows[e.RowIndex].DataBoundItem as ChiCangDetailInfo;
                // Only the buySale column is recoloured. A buy direction gets buyForeColor, a sale
                // direction gets saleForeColor, and any other value keeps the grid's default
                // colour.
                if (dgv.Columns[e.ColumnIndex].Name == "buySale")
                {
                    if (row.buySale == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (row.buySale == GlobalConstants.Hold_Direct_Sale)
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
        /// Runs on every RowsAdded event, so the row-number display is redone for each batch of
        /// rows that the grid adds.
        /// </summary>
        private void dataGrid_HoldFuturesCN_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Single click on a domestic futures position publishes its instrument from the first
        /// selected row; unlike the double click it neither checks the code for empty nor fills any
        /// trade form.
        /// </summary>
        private void dataGrid_HoldFuturesCN_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条国内期货持仓数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    HoldInfoInner holdInfo = dgv.SelectedRows[0].DataBoundItem as HoldInfoInner;
                    if (holdInfo != null)
                    {
                        StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesInner(holdInfo.code);
                        sendStockInfo(stockInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 港股持仓查询处理函数
        /// <summary>
        /// Same setup as the domestic futures grid, using the StockKRX display file and this grid's
        /// own handlers.
        /// </summary>
        private void initDataGridStockKRX_Hold()
        {
            try
            {
                this.dataGrid_HoldStockKRX.BorderStyle = BorderStyle.None;
                this.dataGrid_HoldStockKRX.ReadOnly = true;
                this.dataGrid_HoldStockKRX.AllowDrop = false;
                this.dataGrid_HoldStockKRX.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                dataGrid_HoldStockKRX.InitColumns(GlobalValues.ColumnDisplayFile_Hold_StockKRX, false);
                this.dataGrid_HoldStockKRX.AutoGenerateColumns = false;//是否自动as
                
                dataGrid_HoldStockKRX.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_HoldStockKRX.VirtualMode = true;
                this.dataGrid_HoldStockKRX.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_HoldStockKRX_CellDoubleClick);
                //修改买卖方向颜色
                this.dataGrid_HoldStockKRX.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridView_HoldStockKRX_CellFormatting);
                //修改行号
                this.dataGrid_HoldStockKRX.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGrid_HoldStockKRX_RowsAdded);
                this.dataGrid_HoldStockKRX.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dataGrid_HoldStockKRX_CellClick);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A double click on a stock position publishes its instrument and can prefill an open
        /// stock trade form with the row.
        /// </summary>
        private void DataGridView_HoldStockKRX_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体双击一条港股持仓数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dgv.Rows.Count)
                {
                    HoldInfoDispStockHK hc = dgv.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                    // FCommodityNo is the only key used for the lookup, so rows without it are
                    // ignored.
                    if (hc != null && !string.IsNullOrEmpty(hc.FCommodityNo))
                    {
                        StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(hc.FCommodityNo);
                        // Besides a found quote, this also requires an InfoHandler subscriber.
                        // Without one, neither the publish nor the autofill happens.
                        if (stockInfo != null && InfoHandler != null)
                        {
                            sendStockInfo(stockInfo);
                            if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag",
                                GlobalValues.SelfParamSetConfig) == "1")
                            {
                                // With useNewTradeFlag set, the target is the form under key 1002.
                                // Otherwise activedTradeFormKey decides among 1022, 1044 and 1046,
                                // and any other active key means no fill. Example: flag off,
                                // active key 1044 and that form open, so
                                // FormTradeStockNew.FillHold(hc) runs.
                                if (GlobalValues.useNewTradeFlag)
                                {
                                    if (GlobalFunctions.FormIsExist(1002))
                                    {
                                        FormTradeStockHK form = GlobalFunctions.getFormByFormKey(1002) as FormTradeStockHK;
                                        form.FillHold(hc);
                                    }
                                }
                                else
                                {
                                    if (GlobalValues.activedTradeFormKey == 1022)
                                    {
                                        if (GlobalFunctions.FormIsExist(1022))
                                        {
                                            FormTradeStockHKOld form = GlobalFunctions.getFormByFormKey(1022) as FormTradeStockHKOld;
                                            form.FillHold(hc);
                                        }
                                    }
                                    else if (GlobalValues.activedTradeFormKey == 1044)
                                    {
                                        if (GlobalFunctions.FormIsExist(1044))
                                        {
                                            FormTradeStockNew form = GlobalFunctions.getFormByFormKey(1044) as FormTradeStockNew;
                                            form.FillHold(hc);
                                        }
                                    }
                                    else if (GlobalValues.activedTradeFormKey == 1046)
                                    {
                                        if (GlobalFunctions.FormIsExist(1046))
                                        {
                                           FormTradeStockOld form = GlobalFunctions.getFormByFormKey(1046) as FormTradeStockOld;
                                            form.FillHold(hc);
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
        /// Same direction colouring as the futures grid, but it reads the FDirect column and
        /// property of HoldInfoDispStockHK.
        /// </summary>
        private void DataGridView_HoldStockKRX_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= dgv.Rows.Count)
                {
                    return;
                }
                HoldInfoDispStockHK row = dgv.Rows[e.RowIndex].DataBoundItem as HoldInfoDispStockHK;
                if (dgv.Columns[e.ColumnIndex].Name == "FDirect")
                {
                    if (row.FDirect == GlobalConstants.Hold_Direct_Buy)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (row.FDirect == GlobalConstants.Hold_Direct_Sale)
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
        /// Row numbering for the stock grid, redone on each RowsAdded event as for the futures
        /// grid.
        /// </summary>
        private void dataGrid_HoldStockKRX_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Single click on a stock position publishes the instrument and runs the same autofill as
        /// the double click. A double click also raises CellClick, so FillHold can run from both
        /// handlers for one double click.
        /// </summary>
        private void dataGrid_HoldStockKRX_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体单击一条港股持仓数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    HoldInfoDispStockHK holdInfo = dgv.SelectedRows[0].DataBoundItem as HoldInfoDispStockHK;
                    if (holdInfo != null)
                    {
                        StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);
                        sendStockInfo(stockInfo);
                        #region 双击自动带入
                        // Same rule as the double click: the fill happens only when the setting
                        // equals "1".
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag",
                            GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (GlobalValues.useNewTradeFlag)
                            {
                                if (GlobalFunctions.FormIsExist(1002))
                                {
                                    FormTradeStockHK form = GlobalFunctions.getFormByFormKey(1002) as FormTradeStockHK;
                                    form.FillHold(holdInfo);
                                }
                            }
                            else
                            {
                                // Without the new trade flag, only the form matching
                                // activedTradeFormKey receives the row, and only if that form is
                                // open.
                                if (GlobalValues.activedTradeFormKey == 1022)
                                {
                                    if (GlobalFunctions.FormIsExist(1022))
                                    {
                                        FormTradeStockHKOld form = GlobalFunctions.getFormByFormKey(1022) as FormTradeStockHKOld;
                                        form.FillHold(holdInfo);
                                    }
                                }
                                else if (GlobalValues.activedTradeFormKey == 1044)
                                {
                                    if (GlobalFunctions.FormIsExist(1044))
                                    {
                                        FormTradeStockNew form = GlobalFunctions.getFormByFormKey(1044) as FormTradeStockNew;
                                        form.FillHold(holdInfo);
                                    }
                                }
                                else if (GlobalValues.activedTradeFormKey == 1046)
                                {
                                    if (GlobalFunctions.FormIsExist(1046))
                                    {
                                       FormTradeStockOld form = GlobalFunctions.getFormByFormKey(1046) as FormTradeStockOld;
                                        form.FillHold(holdInfo);
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 持仓右键菜单功能
        /// <summary>
        /// Creates five context-menu items, each 120x22 with text taken from getTxtByKey, and wires
        /// their Click handlers. It only creates and wires them; calling it again replaces the
        /// fields with new item objects.
        /// </summary>
        private void InitHoldContentMenuItem()
        {
            this.toolStripMenuItem_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Refresh.Name = "toolStripMenuItem_Refresh";
            this.toolStripMenuItem_Refresh.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_Refresh.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_Refresh_1");
            this.toolStripMenuItem_Refresh.Click += new System.EventHandler(this.toolStripMenuItem_Refresh_Click);

            this.toolStripMenuItem_LiquidationAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_LiquidationAll.Name = "toolStripMenuItem_LiquidationAll";
            this.toolStripMenuItem_LiquidationAll.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_LiquidationAll.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_LiquidationAll");
            this.toolStripMenuItem_LiquidationAll.Click += new System.EventHandler(this.toolStripMenuItem_LiquidationAll_Click);

            this.toolStripMenuItem_MarketClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_MarketClose.Name = "toolStripMenuItem_MarketClose";
            this.toolStripMenuItem_MarketClose.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_MarketClose.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_MarketPingCang");
            this.toolStripMenuItem_MarketClose.Click += new System.EventHandler(this.toolStripMenuItem_MarketClose_Click);

            this.toolStripMenuItem_CounterClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_CounterClose.Name = "toolStripMenuItem_CounterClose";
            this.toolStripMenuItem_CounterClose.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_CounterClose.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_CounterPingCang"); ;
            this.toolStripMenuItem_CounterClose.Click += new System.EventHandler(this.toolStripMenuItem_CounterClose_Click);

            this.toolStripMenuItem_ConvertOpenMarket = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ConvertOpenMarket.Name = "toolStripMenuItem_ConvertOpenMarket";
            this.toolStripMenuItem_ConvertOpenMarket.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem_ConvertOpenMarket.Text = GlobalFunctions.getTxtByKey("FormSearchHold_button_convertkaicang_market");
            this.toolStripMenuItem_ConvertOpenMarket.Click += new System.EventHandler(this.toolStripMenuItem_ConvertOpenMarket_Click);
        }
        /// <summary>
        /// Forwards to the refresh button with null sender and args; the button handler reads
        /// neither, so this matches pressing the button.
        /// </summary>
        private void toolStripMenuItem_Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.button_Hold_Frush_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// The market is chosen by comparing the selected tabs' Text values, and the first matching
        /// branch wins. The stock tab with the HK sub-tab is tested first, then the futures,
        /// domestic futures, CN stock and stock-with-AM tabs; if none match, no request is sent.
        /// </summary>
        private void button_Hold_Frush_Click(object sender, EventArgs e)
        {
            try 	
	        {
                GlobalFunctions.logOperation("持仓查询窗体刷新按钮操作");
                if (this.tabControl_GuaDanSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_GuaDanStockSearch.SelectedTab.Text == tabPageStockHK.Text)//港股
                {
                    // Without a logged-in account for this market, the user gets a message and no
                    // request goes out; the other markets follow the same pattern with their own
                    // account field.
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100058"));
                    }
                    else
                    {
                        InfoData id = new InfoData();
                        id.InfoType = InfoType.HoldSearch_Send_FrushInfoStockHK;

                        // The request is raised first and the button state set next. The position
                        // lists for the HK and NASD exchanges are cleared after that, along with
                        // the CN stock detail list when isTradeStockCN is set.
                        InfoHandler(this, new InfoEvent(id));
                        FreshBtnSet();
                        TradeDataManager.StockHKEX.ChiCangDataList.Clear();
                        TradeDataManager.StockNASD.ChiCangDataList.Clear();
                        if (GlobalValues.isTradeStockCN)
                        {
                            GlobalValues.ChiCangDetailDataListStockCN.Clear();
                        }
                    }
                }
                else if (this.tabControl_GuaDanSearch.SelectedTab.Text == tabPageFutures.Text)//INTL
                {
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                    }
                    else if (this.tabControl_hold.SelectedIndex == 0 || this.tabControl_hold.SelectedIndex == 1)//持仓查询
                    {
                        InfoData id = new InfoData();
                        id.Info = "ChiCangDataList";
                        GlobalValues.ChiCangDataList.Clear();
                        GlobalValues.ChiCangDetailDataList.Clear();
                        // Both futures branches set isFrushFutures true and isFrushFuturesCN
                        // false; the domestic futures branch below sets the opposite pair.
                        GlobalValues.isFrushFutures = true;
                        GlobalValues.isFrushFuturesCN = false;
                        id.InfoType = InfoType.HoldSearch_Send_FrushInfoFutures;
                        InfoHandler(this, new InfoEvent(id));
                        FreshBtnSet();
                    }
                    else
                    {
                        InfoData id = new InfoData();
                        id.Info = "yingsunsetDataList";
                        GlobalValues.yingsunsetDataList.Clear();
                        GlobalValues.isFrushFutures = true;
                        GlobalValues.isFrushFuturesCN = false;
                        id.InfoType = InfoType.HoldSearch_Send_FrushInfoFutures;
                        InfoHandler(this, new InfoEvent(id));
                        FreshBtnSet();
                    }
                }
                else if (this.tabControl_GuaDanSearch.SelectedTab.Text == tabPageFuturesCN.Text)//国内期货
                {
                    // && binds tighter than ||, so the test is (not inner and no inner account) or
                    // (inner and no futures account). With InnerTradeFlag set, the futures account
                    // is the one required.
                    if (!GlobalValues.InnerTradeFlag && string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner)
                        || (GlobalValues.InnerTradeFlag && string.IsNullOrEmpty(GlobalValues.CurrentUserFutures)))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                    }
                    else //持仓查询
                    {
                        InfoData id = new InfoData();
                        // Only the domestic summary list is cleared before the request; the flags
                        // are then set to mark the domestic side.
                        GlobalValues.ChiCangDataCNList.Clear();
                        id.InfoType = InfoType.HoldSearch_Send_FrushInfoFuturesInner;//国内期货持仓
                        GlobalValues.isFrushFutures = false;
                        GlobalValues.isFrushFuturesCN = true;
                        InfoHandler(this, new InfoEvent(id));
                        FreshBtnSet();
                    }
                }
                else if (this.tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockCN.Text)//沪深
                {
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100060"));
                    }
                    else
                    {
                        InfoData id = new InfoData();
                        id.InfoType = InfoType.HoldSearch_Send_FrushInfoStockCN;
                        InfoHandler(this, new InfoEvent(id));
                        FreshBtnSet();
                        // CN stock clears its own detail list after sending, and clears the HK and
                        // NASD position lists only when isTradeStockCN is set.
                        GlobalValues.ChiCangDetailDataListStockCN.Clear();
                        if (GlobalValues.isTradeStockCN)
                        {
                           TradeDataManager.StockHKEX.ChiCangDataList.Clear();
                           TradeDataManager.StockNASD.ChiCangDataList.Clear();
                        }
                    }
                }
                else if (this.tabControl_GuaDanSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_GuaDanStockSearch.SelectedTab.Text == tabPageStockAM.Text)
                {
                    // Reached only when the stock tab shows the AM sub-tab; it clears the same
                    // lists as the HK branch.
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockAM))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100061"));
                    }
                    else
                    {
                        InfoData id = new InfoData();
                        id.InfoType = InfoType.HoldSearch_Send_FrushInfoStockAM;
                        InfoHandler(this, new InfoEvent(id));
                        FreshBtnSet();
                        TradeDataManager.StockHKEX.ChiCangDataList.Clear();
                        TradeDataManager.StockNASD.ChiCangDataList.Clear();
                        if (GlobalValues.isTradeStockCN)
                        {
                            GlobalValues.ChiCangDetailDataListStockCN.Clear();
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
        /// Forwards to the liquidate-all button handler with null sender and args.
        /// </summary>
        private void toolStripMenuItem_LiquidationAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.button_LiquidationAll_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Returns false to abort liquidation and true to let it proceed. Orders to cancel are
        /// first collected into infoSets as order/quote pairs and cancelled only after the whole
        /// scan.
        /// </summary>
        private bool CancelBeforeLiquidationAll()
        {

            var infoSets = new List<KeyValuePair<WeiTuoInfo, StockInfo>>();

            // The selected tab is matched here by object reference; the branches inside then match
            // by Text.
            if (this.tabControl_GuaDanSearch.SelectedTab == tabPageStockHK
                || this.tabControl_GuaDanSearch.SelectedTab == tabPageStockAM
                || this.tabControl_GuaDanSearch.SelectedTab == tabPageStockCN)
            {
                bool beforeresult = false;
                //要分市场判断，但是不能查已撤单和已成交的
                if (this.tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockHK.Text)
                {
                    // CanCancelOrderList gets the market's position list, its working-order list
                    // and infoSets to fill, plus 1 for this market and 2 for the other two; a
                    // false result aborts.
                    beforeresult = CanCancelOrderList(TradeDataManager.StockHKEX.ChiCangDataList,
                        TradeDataManager.StockHKEX.GuaDanDataList, infoSets, 1);
                }
                else if (this.tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockAM.Text)
                {
                    beforeresult = CanCancelOrderList(TradeDataManager.StockNASD.ChiCangDataList,
                        TradeDataManager.StockNASD.GuaDanDataList, infoSets, 2);
                }
                else if (this.tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockCN.Text)
                {
                    beforeresult = CanCancelOrderList(GlobalValues.ChiCangDetailDataListStockCN, 
                        GlobalValues.GuaDanDataListStockCN, infoSets, 2);
                }
                if (!beforeresult)
                {
                    return false;
                }
            }
            else if (this.tabControl_GuaDanSearch.SelectedTab.Text == tabPageFutures.Text)
            {
                #region 方式一
                // With no futures positions the user is told so and liquidation stops.
                if (GlobalValues.ChiCangDataList.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100454"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return false;
                }
                else if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100455"),
                            GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return false;
                }
                else
                {
                    // Counts LME detail positions whose chicangType is not the today type.
                    // Example: two such rows give 2, which triggers an extra confirmation, and
                    // Cancel there aborts.
                    int intraday_count = GlobalValues.ChiCangDetailDataList.Count(
                        x => x.jiaoyisuo_code == "LME" && x.chicangType != GlobalConstants.TRADE_CHICANG_TYPE_TODAY);

                    if (intraday_count != 0 && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100458"),
                       GlobalFunctions.getTxtByKey("Msg_Title_200005"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return false;
                    }
                    //不能存在成交或成交状态的订单,并且买卖匹配的
                    foreach (WeiTuoInfo wft in GlobalValues.WeiTuoDataList)
                    {
                        if (wft.status == GlobalConstants.TRADE_STATUS_YIPAIDUI
                            || wft.status == GlobalConstants.TRADE_STATUS_BUFEN
                            || wft.status == GlobalConstants.TRADE_STATUS_DAISONGCHU)
                        {
                            foreach (ChiCangInfo chicang in GlobalValues.ChiCangDataList)
                            {
                                if (wft.code == chicang.code && wft.buySale != chicang.buySale)
                                {
                                    // The quote is stored in the form's stockInfo field, so the
                                    // value read by the rest of the form changes as a side effect.
                                    this.stockInfo = GlobalFunctions.getStockInfoFutures(chicang.code);
                                    //若不支持改单撤单且行情价为0不执行撤单
                                    if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1")
                                        && GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.currPrice)) == 0
                                        && ((GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice)) == 0
                                                && chicang.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                            || (GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)) == 0
                                                && chicang.buySale == GlobalConstants.TRADE_BUYSALE_SALE))
                                    )
                                    {
                                        continue;
                                    }
                                    // Marks the order in the global CancelOrderDic with false
                                    // before it is queued for cancellation.
                                    GlobalValues.CancelOrderDic.Add(wft, false);

                                    StockInfo wftStock = GlobalFunctions.getStockInfoFutures(wft.code);
                                    infoSets.Add(new KeyValuePair<WeiTuoInfo, StockInfo>(wft, wftStock));
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            // CancelAllFlag is set whenever the global dictionary holds entries, including entries
            // added before this call, since it is not cleared here.
            if (GlobalValues.CancelOrderDic.Count != 0)
            {
                GlobalValues.CancelAllFlag = true;
            }

            // Each collected order/quote pair is cancelled once, after every branch has finished
            // collecting, and the method reports true even when nothing was collected.
            foreach (var item in infoSets)
            {
                this.cancelOneWeituoInfo(item.Key, item.Value);
            }

            return true;
        }


        #endregion
        #endregion
    }
}
