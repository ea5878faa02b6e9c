/*
 * Handles the grid and tab events of the order query form. Clicking or double-clicking an order
 * row resolves that row's instrument with a GlobalFunctions lookup chosen per market (HK, CN, US,
 * Korean and spot stock, futures, condition orders, strategies). The instrument is then passed to
 * sendStockInfo, which stores it in GlobalValues.currSelectedStockInfo and calls SynchroStockInfo.
 * On some grids a double-click can also cancel or modify the order, depending on user config
 * flags. CellFormatting handlers colour cells by side, status, filled quantity and open/close. The
 * tab handlers switch button visibility and re-run the order search tab handler. Every handler
 * logs its exceptions instead of letting them escape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using ZalveVia.Trading.CTP;
using DevExpress.XtraEditors;
using GroupTradeLib;
using BaseLib.bean;
using BaseLib.Bean;


namespace VelnoVik.search
{
    /*
     * 委托查询窗体
     *
     * 这是一个DummyDoc类型的窗体，作用是作为“委托查询”，实现了FormInterface接口。
     * */

    public partial class FormSearchOrder : DummyDoc, FormInterface
    {
        //同步股票信息
        public void sendStockInfo(StockInfo stock)
        {
            // Pushes a stock to the form's linked views. It returns quietly when the stock is
            // null, when no InfoHandler subscriber is attached, or while data is still loading.
            try
            {

                // While GlobalValues.IsLoadingDataFlag is set, selection changes are ignored. Rows
                // that are bound or selected during a load therefore don't each fire a sync.
                if (GlobalValues.IsLoadingDataFlag)
                {
                    return;
                }

                // InfoHandler is the form's outgoing event. With no subscriber there is nobody to
                // sync with, so even the global selection is left unchanged.
                if (stock != null && InfoHandler != null)
                {
                    // The global is assigned first, so it already holds the new stock when
                    // SynchroStockInfo runs.
                    GlobalValues.currSelectedStockInfo = stock;
                    SynchroStockInfo();
                }
            }
            catch (Exception exp)
            {
                // Failures are only logged, so a bad row or lookup never reaches the grid's event
                // loop.
                GlobalFunctions.logException(exp);
            }
           
        }


        #region DataGrid的点击和双击事件
        /// <summary>
        /// HK stock grid. It reads the order from the first selected row, not from e.RowIndex. With
        /// full-row selection the two normally match, but an empty selection does nothing.
        /// </summary>
        private void dataGrid_WeituoStockHK_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条港股委托数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                // SelectedRows is empty when the click lands on a header or the grid has no rows.
                // Indexing [0] would then throw, so it is guarded.
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    // DataBoundItem is the WeiTuoInfo object bound to the row. "as" yields null
                    // for unbound or differently typed rows, which are skipped below.
                    WeiTuoInfo weituo = dgv.SelectedRows[0].DataBoundItem as WeiTuoInfo;

                    if (weituo != null)
                    {
                        // Resolves the instrument from the order code alone. A null result is
                        // passed on, and sendStockInfo drops it.
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(weituo.code);
                        sendStockInfo(stock);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// Domestic stock grid. The flow matches the HK handler, with the same code-only lookup
        /// through getStockInfoStockHK.
        /// </summary>
        private void dataGrid_WeituoStockCN_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条国内股票委托数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    WeiTuoInfo weituo = dgv.SelectedRows[0].DataBoundItem as WeiTuoInfo;

                    if (weituo != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(weituo.code);
                        sendStockInfo(stock);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// US stock grid. It follows the same selected-row flow and code-only getStockInfoStockHK
        /// lookup as the HK handler.
        /// </summary>
        private void dataGrid_WeituoStockAM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条美股委托数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    WeiTuoInfo weituo = dgv.SelectedRows[0].DataBoundItem as WeiTuoInfo;

                    if (weituo != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(weituo.code);
                        sendStockInfo(stock);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// Domestic futures grid. Futures are resolved by code plus jiaoyisuo_code, so the exchange
        /// on the order decides which contract is found.
        /// </summary>
        private void dataGrid_WeituoFuturesCN_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条国内期货委托数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    WeiTuoInfo weituo = dgv.SelectedRows[0].DataBoundItem as WeiTuoInfo;

                    if (weituo != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
                        sendStockInfo(stock);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// International futures grid. The flow is the same as for domestic futures, looked up by
        /// order code and exchange code.
        /// </summary>
        private void dataGrid_WeituoFutures_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条国际期货委托数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    WeiTuoInfo weituo = dgv.SelectedRows[0].DataBoundItem as WeiTuoInfo;

                    if (weituo != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
                        sendStockInfo(stock);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Condition orders are bound as ConditionOrderInfo, not WeiTuoInfo, so the instrument
        /// comes from contractNo and exchangeNo. Rows of any other type give null and are ignored.
        /// </summary>
        private void dataGrid_ConditionFutures_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条国际期货条件单数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    ConditionOrderInfo weituo = dgv.SelectedRows[0].DataBoundItem as ConditionOrderInfo;

                    if (weituo != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituo.contractNo, weituo.exchangeNo);
                        sendStockInfo(stock);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

		/// <summary>
		/// Strategy order grid. The code is resolved through GetStockInfoStrategy, not a market
		/// lookup.
		/// </summary>
		private void dataGrid_WeituoStrategy_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("委托查询窗体单击一条策略委托数据操作");
				DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
				if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
				{
					WeiTuoInfo weituo = dgv.SelectedRows[0].DataBoundItem as WeiTuoInfo;

					if (weituo != null)
					{
						StockInfo stock = GlobalFunctions.GetStockInfoStrategy(weituo.code);
						sendStockInfo(stock);
					}
				}
			}
			catch (Exception exp)
			{
				GlobalFunctions.logException(exp);
			}
		}
		/// <summary>
		/// Strategy detail grid. Each leg is a WeiTuoInfo and is resolved as a futures contract by
		/// code and exchange.
		/// </summary>
		private void dataGrid_WeituoStrategyDetail_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				GlobalFunctions.logOperation("委托查询窗体单击一条策略明细委托数据操作");
				DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
				if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
				{
					WeiTuoInfo weituo = dgv.SelectedRows[0].DataBoundItem as WeiTuoInfo;

					if (weituo != null)
					{
						StockInfo stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(weituo.code, weituo.jiaoyisuo_code);
						sendStockInfo(stock);
					}
				}
			}
			catch (Exception exp)
			{
				GlobalFunctions.logException(exp);
			}
		}

        /// <summary>
        /// Forwards a switch-menu click to the form's listener as a Common_SwitchSynchroForm
        /// message. The clicked menu object is the payload.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体菜单项点击操作");
                // Without a subscriber there is no one to receive the switch request, so nothing
                // is built.
                if (InfoHandler == null)
                {
                    return;
                }

                InfoData infoData = new InfoData();
                // The sender, not e, is wrapped as Info. The receiver gets the menu control itself
                // and identifies the choice from it.
                infoData.Info = sender;
                infoData.InfoType = InfoType.Common_SwitchSynchroForm;

                // The form is passed as the event source so the receiver knows which window asked
                // to switch.
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }


        /*
         * 点击tabControl_futures内部组件，切换TabPage响应的方法
         * */
        private void tabControl_futures_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The order matters. Button visibility for the new futures tab is fixed first, then
            // the order search tab handler is called with null arguments. That handler must
            // therefore accept a null sender and null e.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体期货子tab选中tab改变操作");

                //重置 tabControl_future内部组件
                ResetTabControlFutures();

				//重置 tabControl_Order 内部组件
				tabControl_OrderSearch_SelectedIndexChanged(null, null);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        //重置 tabControl_future内部组件
        private void ResetTabControlFutures()
        {
            // Picks the toolbar for the selected futures sub-tab. Condition hides all three
            // buttons. INE shows both cancel buttons but hides Modify. Any other tab shows all
            // three.
            if (tabControl_futures.SelectedTab == tabPage_condition)
            {
                button_Cancel_All.Visible = false;
                button_Cancel_Selected.Visible = false;
                button_Modify.Visible = false;
                // Each branch stretches its grid to the tab control's current width, so the grid
                // fills the page after the buttons change.
                dataGrid_ConditionFutures.Width = tabControl_futures.Width;
            }
			else if (tabControl_futures.SelectedTab == tabPage_INE)
			{
                button_Cancel_All.Visible = true;
                button_Cancel_Selected.Visible = true;
                button_Modify.Visible = false;
                // In the INE branch, the widened grid is dataGrid_WeituoFutures, not
                // dataGrid_WeituoINE.
                dataGrid_WeituoFutures.Width = tabControl_futures.Width;
			}
            else
            {
                // Default case, for every futures tab that is neither condition nor INE: cancel
                // all, cancel selected and modify are all available.
                button_Cancel_All.Visible = true;
                button_Cancel_Selected.Visible = true;
                button_Modify.Visible = true;
                dataGrid_WeituoFutures.Width = tabControl_futures.Width;
            }
        }
        #endregion


        #region 现货委托 dataGrid 相关事件
        /// <summary>
        /// Spot order grid. The code from the first selected row is resolved with
        /// getStockInfoSpotGold and passed to sendStockInfo.
        /// </summary>
        private void dataGrid_WeituoSpotGold_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条现货委托数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    WeiTuoInfo weituo = dgv.SelectedRows[0].DataBoundItem as WeiTuoInfo;

                    if (weituo != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoSpotGold(weituo.code);
                        sendStockInfo(stock);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Spot double-click. It can cancel the clicked order and then syncs its instrument. Unlike
        /// the click handlers, it reads the row from e.RowIndex.
        /// </summary>
        private void DataGridView_WeituoSpotGold_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体双击一条现货委托数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                // RowIndex is -1 for a header double-click, and it can exceed the row count after
                // a refresh. Both are rejected before Rows is indexed.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dgv.Rows.Count)
                {
                    WeiTuoInfo weituo = dgv.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                    if (weituo != null && !string.IsNullOrEmpty(weituo.code))
                    {
                        // The flag is read from the user's own parameter dictionary on every
                        // double-click, so changing the setting takes effect at once. Any value
                        // other than "1", including missing or empty, leaves cancel off.
                        string cancel_flag = GlobalFunctions.getIniValueFromDic("common",
                                                    "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                        if (cancel_flag == "1")
                        {
                            // The cancel button handler is called directly with null event args.
                            // Whatever it acts on is taken from the grid state, not from this
                            // event.
                            button_Cancel_Selected_Click(sender, null);
                        }

                        // The sync runs whether or not a cancel was issued. The stock and
                        // InfoHandler are checked again here, though sendStockInfo checks them as
                        // well.
                        StockInfo stock = GlobalFunctions.getStockInfoSpotGold(weituo.code);
                        if (stock != null && InfoHandler != null)
                        {
                            sendStockInfo(stock);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Colours spot order cells while they are painted. Only the buySale, status, okNumber and
        /// addReduce columns are styled; all other columns keep the grid style.
        /// </summary>
        private void DataGridView_WeituoSpotGold_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                // Guards against formatting a row index beyond the current row count, which can
                // happen while rows are being replaced.
                if (e == null || e.RowIndex >= dgv.Rows.Count)
                {
                    return;
                }
                // The order is read on every paint of every cell. This handler runs very often, so
                // it only reads values and sets colours.
                WeiTuoInfo weituo = dgv.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                string col_name = dgv.Columns[e.ColumnIndex].Name;
                // A buySale value that is neither the buy nor the sale constant keeps the default
                // colour.
                if (col_name.Equals("buySale"))
                {
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (col_name.Equals("status"))
                {
                    // Status colour comes from the shared getStatusColor, so all order grids show
                    // a given status in the same colour.
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(weituo.status);
                }
                else if (col_name.Equals("okNumber"))
                {
                    // okNumber is parsed with PaseInt. Any filled quantity above zero turns red;
                    // for example, okNumber "5" becomes red and "0" keeps the default.
                    if (GlobalFunctions.PaseInt(weituo.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                else if (col_name.Equals("addReduce"))
                {
                    // Only the open constant gets the buy colour. Every other addReduce value,
                    // whatever its meaning, falls to the sale colour.
                    if (weituo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Runs after rows are added. Its parameter is typed EventArgs, which delegate
        /// contravariance allows for a DataGridViewRowsAddedEventHandler. The added range is
        /// therefore never read.
        /// </summary>
        private void dataGrid_WeituoSpotGold_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                // Row 0 is always passed to displayDataGridRow, whichever rows were actually
                // added.
                int newRowIndex = 0;
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                GlobalFunctions.displayDataGridRow(dgv, newRowIndex);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        #endregion

        #region 韩国放心委托 dataGrid 相关事件
        /// <summary>
        /// Korean stock grid. The order from the first selected row is resolved by code through
        /// getStockInfoStockHK.
        /// </summary>
        private void dataGrid_WeituoStockKRX_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条韩股委托数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    WeiTuoInfo weituo = dgv.SelectedRows[0].DataBoundItem as WeiTuoInfo;

                    if (weituo != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(weituo.code);
                        sendStockInfo(stock);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Korean double-click. It can either cancel or modify the clicked order, depending on two
        /// config flags, and then syncs the instrument.
        /// </summary>
        private void DataGridView_WeituoStockKRX_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体双击一条韩股委托数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dgv.Rows.Count)
                {
                    WeiTuoInfo weituo = dgv.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                    if (weituo != null && !string.IsNullOrEmpty(weituo.code))
                    {
                        string cancel_flag = GlobalFunctions.getIniValueFromDic("common",
                                                    "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                        string modify_flag = GlobalFunctions.getIniValueFromDic("common",
                                                    "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
                        // Cancel takes precedence. If both flags are "1", only the cancel runs and
                        // modify is skipped, so one double-click never does both.
                        if (cancel_flag == "1")
                        {
                            button_Cancel_Selected_Click(sender, null);
                        }
                        else if (modify_flag == "1")
                        {
                            // The modify handler, like the cancel handler, gets null args and
                            // works from the grid's own state.
                            button_Modify_Click(sender, null);
                        }

                        // As on the spot grid, the instrument sync runs after any cancel or
                        // modify.
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(weituo.code);
                        if (stock != null && InfoHandler != null)
                        {
                            sendStockInfo(stock);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Korean cell colours. Same rules as the spot grid, but with no addReduce branch, so that
        /// column is never coloured here.
        /// </summary>
        private void DataGridView_WeituoStockKRX_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (e == null || e.RowIndex >= dgv.Rows.Count)
                {
                    return;
                }
                WeiTuoInfo weituo = dgv.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                string col_name = dgv.Columns[e.ColumnIndex].Name;
                if (col_name.Equals("buySale"))
                {
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (col_name.Equals("status"))
                {
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(weituo.status);
                }
                else if (col_name.Equals("okNumber"))
                {
                    // A filled quantity above zero is shown in red; zero or an unparseable value
                    // keeps the default.
                    if (GlobalFunctions.PaseInt(weituo.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Same as the spot RowsAdded handler: the added-row args are ignored and row 0 is passed
        /// to displayDataGridRow.
        /// </summary>
        private void dataGrid_WeituoStockKRX_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                int newRowIndex = 0;
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                GlobalFunctions.displayDataGridRow(dgv, newRowIndex);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        #endregion


        #region init datagrid ini 交易所 ---
        //初始化 上海能源交易所 的 委托 DataGrid
        private void initDataGridINE()
        {
            // Configures the INE order grid and attaches its four event handlers. Each call adds
            // the handlers again, so a second call would make every event fire its handler twice.
            try
            {
                //初始化 上海能源 指标 DataGrid
                this.dataGrid_WeituoINE.BorderStyle = BorderStyle.None;
                // Read-only and no drag-drop: orders are changed only through the cancel and
                // modify actions, never by editing cells.
                this.dataGrid_WeituoINE.ReadOnly = true;
                this.dataGrid_WeituoINE.AllowDrop = false;
                this.dataGrid_WeituoINE.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                // Columns come from the INE column display file. AutoGenerateColumns is turned off
                // next so that data binding doesn't add columns for every bound property.
                this.dataGrid_WeituoINE.InitColumns(GlobalValues.ColumnDisplayFile_Order_INE, false);
                this.dataGrid_WeituoINE.AutoGenerateColumns = false;
                this.dataGrid_WeituoINE.setSearchListStyle(GlobalValues.DrabetorGe);
                // In virtual mode the grid asks for cell values on demand instead of holding them
                // all.
                this.dataGrid_WeituoINE.VirtualMode = true;
                // The handlers are wired here in code, not in the designer, which is why this
                // setup must run before the grid receives data.
                this.dataGrid_WeituoINE.CellClick += new DataGridViewCellEventHandler(dataGrid_WeituoINE_CellClick);
                this.dataGrid_WeituoINE.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_WeituoINE_CellDoubleClick);
                this.dataGrid_WeituoINE.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_WeituoINE_CellFormatting);
                this.dataGrid_WeituoINE.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_WeituoINE_RowsAdded);
                initContentMenuNoModify();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// INE grid click. The order code is resolved with getStockInfoFutures, using the code only
        /// and not the exchange, and then synced.
        /// </summary>
        private void dataGrid_WeituoINE_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体单击一条港股委托数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                if (dgv.SelectedRows != null && dgv.SelectedRows.Count > 0)
                {
                    WeiTuoInfo weituo = dgv.SelectedRows[0].DataBoundItem as WeiTuoInfo;

                    if (weituo != null)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoFutures(weituo.code);
                        sendStockInfo(stock);
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        /// <summary>
        /// INE double-click. It uses the same cancel-then-modify flag precedence as the Korean
        /// grid, then syncs the contract found by code.
        /// </summary>
        private void DataGridView_WeituoINE_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体双击一条上海能源委托数据操作");
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                // Header double-clicks give RowIndex -1, and rows may have been removed by a
                // refresh. Both cases are rejected.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dgv.Rows.Count)
                {
                    WeiTuoInfo weituo = dgv.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                    if (weituo != null && !string.IsNullOrEmpty(weituo.code))
                    {
                        string cancel_flag = GlobalFunctions.getIniValueFromDic("common",
                                                    "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                        string modify_flag = GlobalFunctions.getIniValueFromDic("common",
                                                    "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
                        // If both flags are "1", cancel wins and modify is not called.
                        if (cancel_flag == "1")
                        {
                            button_Cancel_Selected_Click(sender, null);
                        }
                        else if (modify_flag == "1")
                        {
                            button_Modify_Click(sender, null);
                        }

                        // The futures lookup here uses the code alone, while the futures grid
                        // click handlers also pass the exchange.
                        StockInfo stock = GlobalFunctions.getStockInfoFutures(weituo.code);
                        if (stock != null && InfoHandler != null)
                        {
                            sendStockInfo(stock);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// INE cell colours: side, status, filled quantity and open/close, with the same rules as
        /// the spot grid.
        /// </summary>
        private void DataGridView_WeituoINE_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                // Rows can be removed between scheduling and painting, so indexes at or past the
                // count are skipped.
                if (e == null || e.RowIndex >= dgv.Rows.Count)
                {
                    return;
                }
                WeiTuoInfo weituo = dgv.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                string col_name = dgv.Columns[e.ColumnIndex].Name;
                if (col_name.Equals("buySale"))
                {
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
                else if (col_name.Equals("status"))
                {
                    e.CellStyle.ForeColor = GlobalFunctions.getStatusColor(weituo.status);
                }
                else if (col_name.Equals("okNumber"))
                {
                    // PaseInt turns the text quantity into a number. Only a positive fill is shown
                    // in red.
                    if (GlobalFunctions.PaseInt(weituo.okNumber) > 0)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                else if (col_name.Equals("addReduce"))
                {
                    //开平，添加列颜色显示
                    if (weituo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Same as the spot RowsAdded handler: row 0 is always passed to displayDataGridRow,
        /// whatever rows were added.
        /// </summary>
        private void dataGrid_WeituoINE_RowsAdded(object sender, EventArgs e)
        {
            try
            {
                int newRowIndex = 0;
                DoubleBufferDataGridView dgv = sender as DoubleBufferDataGridView;
                GlobalFunctions.displayDataGridRow(dgv, newRowIndex);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        #endregion
		//点击交易所的tab，更新exchangeSearchControl_Order的查询
		private void tabControl_OrderStockSearch_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changing the exchange tab doesn't search on its own. It reruns the order search tab
			// handler with null args, so both tab levels share a single refresh path.
			try
			{
				tabControl_OrderSearch_SelectedIndexChanged(null, null);
			}
			catch (Exception exp)
			{
				GlobalFunctions.logException(exp);
			}
		}

		/// <summary>
		/// 释放所有资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
        {
            // components is the designer container. It is only disposed when disposing is true,
            // meaning managed cleanup was requested, and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class's own cleanup always runs, whether or not components existed.
            base.Dispose(disposing);
        }
    }
}
