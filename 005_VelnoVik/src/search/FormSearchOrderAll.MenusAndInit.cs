/*
 * Builds the right-click menus and the initial tab, grid and event setup for the order search
 * form. InitData runs the startup order: it builds menu items, prunes tabs by feature flags, sets
 * the Hold view on HK stocks, lays out the grids and only then attaches event handlers.
 * SetMenuItemByType and SetSubViewMenuItemByType rebuild a grid's context menu from shared
 * menu-item fields, so each item shows in at most one strip at a time. InitDataGrid rebinds a grid
 * to a column config and data source, and pauses the global market-data flag while it does so.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BaseLib;
using BaseLib.DraraVio;
using BaseLib.bean;
using GroupTradeLib;
using BaseLib.TelnoRio.Controls;
using BaseLib.Menu;
using StockType = BaseLib.DraraVio.ZDEnumCls.StockType;
using SearchType = BaseLib.DraraVio.ZDEnumCls.SearchType;

namespace VelnoVik.search
{
    /// <summary>
    /// 主界面
    /// FormSearchOrderAll
    /// </summary>
    public partial class FormSearchOrderAll : DummyDoc, FormInterface
    {
        #region SetMenuItemByType 设置右键菜单
        /// <summary>
        /// 设置右键菜单
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="searchType"></param>
        /// <param name="stockType"></param>
        private void SetMenuItemByType(DoubleBufferDataGridView dgv, SearchType searchType, StockType stockType)
        {
            // A new strip is built on every call and replaces the grid's previous menu; adding an
            // existing ToolStripItem to the new strip moves it from whatever strip held it before.
            MarketPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
            dgv.ContextMenuStrip = MarketPopMenu;
            MarketPopMenu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
            if (searchType == SearchType.Weituo || searchType == SearchType.Guadan)
            {
                // Conditional-order accounts (FUTURE_CON) get only condition set, modify and
                // delete items; every other type in these two views gets cancel items.
                if (stockType == StockType.FUTURE_CON)
                {
                    MarketPopMenu.Items.Add(toolStripMenuItem_SetCondition);
                    MarketPopMenu.Items.Add(toolStripMenuItem_ModifyCondition);
                    MarketPopMenu.Items.Add(toolStripMenuItem_DelCondition);
                }
                else
                {
                    MarketPopMenu.Items.Add(toolStripMenuItem_CancelSelected);
                    MarketPopMenu.Items.Add(toolStripMenuItem_CancelAll);
                    // Modify-order is offered only for the HK, US, KR, SGQ and ASX stock types and
                    // for FUTURE; for example, FUTURE_CN gets the two cancel items and nothing
                    // more.
                    if (stockType == StockType.STOCK_HK || 
                        stockType == StockType.STOCK_AM || 
                        stockType == StockType.STOCK_KR || 
                        stockType == StockType.STOCK_SGQ ||
                        stockType == StockType.STOCK_ASX)
                    {
                        MarketPopMenu.Items.Add(toolStripMenuItem_ModifyOrder);
                    }
                    else if(stockType == StockType.FUTURE)
                    {
                        MarketPopMenu.Items.Add(toolStripMenuItem_ModifyOrder);
                    }
                }
            }
            // This check and the ones inside it read the form's SearchType and StockType
            // properties.
            if (SearchType == SearchType.Filled)
            {
                // Export is added for every current StockType except FUTURE, FUTURE_TIAOQI and
                // FUTURE_CN, while history search goes to four futures types, so FUTURE gets
                // history but no export.
                if (StockType != StockType.FUTURE && StockType != StockType.FUTURE_TIAOQI && StockType != StockType.FUTURE_CN)
                {                  
                        MarketPopMenu.Items.Add(toolStripMenuItem_DataExport);                   
                }
                if (StockType == StockType.FUTURE || StockType == StockType.FUTURE_DETAIL || StockType == StockType.FUTURE_TIAOQI || StockType == StockType.FUTURE_INE)
                {
                    MarketPopMenu.Items.Add(toolStripMenuItem_SearchHistory);
                }
            }
            if (SearchType == SearchType.Hold)
            {
                if (stockType == StockType.FUTURE)
                {
                    MarketPopMenu.Items.Add(toolStripMenuItem_LiquidationAll);
                    MarketPopMenu.Items.Add(toolStripMenuItem_MarketClose);
                    MarketPopMenu.Items.Add(toolStripMenuItem_CounterClose);
                    MarketPopMenu.Items.Add(toolStripMenuItem_ConvertOpenMarket);
                    // Profit/loss setting on FUTURE holdings needs the global permission flag and
                    // a non-empty current futures user; FUTURE_STOPLOSS below adds it with no such
                    // check.
                    if (GlobalValues.canUseYingSunFlag && !string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                        MarketPopMenu.Items.Add(toolStripMenuItem_SetYingSun);
                }
                else if (stockType == StockType.FUTURE_STOPLOSS)
                {
                    MarketPopMenu.Items.Add(toolStripMenuItem_SetYingSun);
                    MarketPopMenu.Items.Add(toolStripMenuItem_ModifyYingSun);
                    MarketPopMenu.Items.Add(toolStripMenuItem_DelYingSun);
                }
                else if (stockType == StockType.STOCK_AM)
                {
                    MarketPopMenu.Items.Add(toolStripMenuItem_MarketClose);
                    MarketPopMenu.Items.Add(toolStripMenuItem_CounterClose);
                }
                else if (StockType != StockType.FUTURE_DETAIL && StockType != StockType.STOCK_ASX)
                {
                    MarketPopMenu.Items.Add(toolStripMenuItem_CounterClose);
                }
                // Every Hold view, whatever its close items, ends its block with a separator and
                // the four row-moving items.
                MarketPopMenu.Items.Add(new ToolStripSeparator());
                MarketPopMenu.Items.Add(toolStripMenuItem_UpToTop);
                MarketPopMenu.Items.Add(toolStripMenuItem_DownToBottom);
                MarketPopMenu.Items.Add(toolStripMenuItem_Up);
                MarketPopMenu.Items.Add(toolStripMenuItem_Down);
            }
            // The column-header and auto-width items follow in every view, with separators on both
            // sides.
            MarketPopMenu.Items.Add(new ToolStripSeparator());
            MarketPopMenu.Items.Add(toolStripMenuItem_SetColumnHead);
            MarketPopMenu.Items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
            MarketPopMenu.Items.Add(new ToolStripSeparator());

            // The Guadan view has no Refresh item; it gets its show-order items instead.
            if (searchType != SearchType.Guadan)
            {
                MarketPopMenu.Items.Add(toolStripMenuItem_Refresh);
            }

            if (searchType == SearchType.Hold)
            {
                MarketPopMenu.Items.Add(toolStripMenuItem_HoldInfoAll);
            }
            else if (searchType == SearchType.Account)
            {
                MarketPopMenu.Items.Add(toolStripMenuItem_ShowAccount);
                MarketPopMenu.Items.Add(toolStripMenuItem_ShowAccountHold);
            }
            else if (searchType == SearchType.Guadan)
            {
                MarketPopMenu.Items.Add(toolStripMenuItem_ShowOrder);
                MarketPopMenu.Items.Add(toolStripMenuItem_ShowOrderFill);
                MarketPopMenu.Items.Add(toolStripMenuItem_ShowOrderHold);
            }
        }
        #endregion

        #region SetSubViewMenuItemByType 设置右键菜单
        /// <summary>
        /// 设置右键菜单
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="searchType"></param>
        /// <param name="stockType"></param>
        private void SetSubViewMenuItemByType(DoubleBufferDataGridView dgv, SearchType searchType, StockType stockType)
        {
            // The sub-view menu always holds the column-header and auto-width items, plus Refresh
            // for any view other than Guadan.
            MarketSubPopMenu = new BaseLib.ZDMenuTrip.ZDContextMenuStrip();
            dgv.ContextMenuStrip = MarketSubPopMenu;
            MarketSubPopMenu.Renderer = GlobalValues.SystemColorConfig.DefaultMenuRender;
            MarketSubPopMenu.Items.Add(toolStripMenuItem_SetColumnHead_Sub);
            MarketSubPopMenu.Items.Add(toolStripMenuItem_AutoSizeColumnsWidth_Sub);
            MarketSubPopMenu.Items.Add(new ToolStripSeparator());
            if (searchType != SearchType.Guadan)
            {
                MarketSubPopMenu.Items.Add(toolStripMenuItem_Refresh_Sub);
            }
        }
        #endregion

        #region ChangeIntTypeToEnum 交易类型转换
        /// <summary>
        /// 将整型交易类型转换为账户类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private StockType ChangeIntTypeToEnum(int type)
        {
            // An unmatched code falls through to this default, so both an unknown value such as 3
            // and the codes 0 and 1 yield STOCK_HK.
            StockType result = StockType.STOCK_HK;
            if (type == 0 || type == 1)
            {
                result = StockType.STOCK_HK;
            }
            else if (type == 5)
            {
                result = StockType.STOCK_AM;
            }
            else if (type == 8)
            {
                result = StockType.STOCK_KR;
            }
            else if (type == 2)
            {
                result = StockType.FUTURE;
            }
            else if (type == 4)
            {
                result = StockType.FUTURE_CN;
            }
            else if (type == 7)
            {
                result = StockType.SPOTGOLD;
            }
            else if (type == 9)
            {
                result = StockType.FUTURE_INE;
            }
            else if (type == 10)
            {
                result = StockType.FUTURE_DETAIL;
            }
            else if (type == 11)
            {
                result = StockType.FUTURE_TIAOQI;
            }
            else if (type == 12)
            {
                result = StockType.FUTURE_CN_DETAIL;
            }
            else if (type == 13)
            {
                result = StockType.FUTURE_STOPLOSS;
            }
            else if (type == 14)
            {
                result = StockType.FUTURE_CON;
            }
            else if (type == 17)
            {
                result = StockType.STOCK_SGQ;
            }
            else if (type == (int)StockType.STOCK_ASX)
            {
                result = StockType.STOCK_ASX;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 初始化界面相关数据
        /// </summary>
        private void InitData()
        {
            try
            {
                // Menu items are built before tabs are pruned and before the grid is set up, since
                // SetDgvBySelectTabType and the later calls follow this one.
                InitContentMenuItem();
                InitTabPage(GlobalValues.TradeType);
                // The view starts as Hold on STOCK_HK, and these properties are set before the
                // grid and layout calls that come after.
                SearchType = SearchType.Hold;
                StockType = StockType.STOCK_HK;
                SetDgvBySelectTabType();
                RstFormLayout();
                ShowHideModifyButton();
                setYinSunConditionRight();
                // Both the Guadan and Account sub-views begin hidden.
                ShowSubView(ViewType.HideSubView, SearchType.Guadan);
                ShowSubView(ViewType.HideSubView, SearchType.Account);

                // Handlers are attached only after InitTabPage has removed pages, so page changes
                // made during setup don't reach tabControl_OrderSearch_SelectedIndexChanged.
                tabControl_futures.SelectedPageChanged += tabControl_OrderSearch_SelectedIndexChanged;
                tabControl_OrderStockSearch.SelectedPageChanged += tabControl_OrderSearch_SelectedIndexChanged;

                GlobalValues.StopLossProfitFilterHandle += CodeFilter;

                Activated += FormSearchOrder_Activated;
                // The search menu gets its SearchType before SearchMenu_Changed is attached, so
                // anything that assignment raises isn't handled here.
                zdSearchMenu1.SearchType = SearchType;//初始化询询查
                zdSearchMenu1.SearchMenu_Changed += ZDSearchMenu_Changed;
                // The header is sized to the menu's bottom edge: with Top 4 and Height 30 it
                // becomes 34.
                pnlHeader.Height = zdSearchMenu1.Height + zdSearchMenu1.Top;
            }
            catch (Exception ex)
            {
                // A failure is logged and swallowed, so every step after the failing one is
                // skipped and the form opens part-initialised.
                GlobalFunctions.logException(ex);
            }
        }
        private void InitTabPage(string tradeType)
        {
            try
            {
                //期货外盘
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    // Each disabled feature flag removes its page for good; these checks never add
                    // a page back.
                    tabControl_OrderSearch.TabPages.Remove(tabPageFutures);
                }
                //期货内盘
                if (!GlobalValues.CanUseFuturesInnerFlag)
                {
                    tabControl_OrderSearch.TabPages.Remove(tabPageFuturesCN);
                }
                //A股
                if (!GlobalValues.CanUseStockCNFlag)
                {
                    tabControl_OrderSearch.TabPages.Remove(tabPageStockCN);
                }
                //现货
                if (!GlobalValues.CanUseSpotFlag)
                {
                    tabControl_OrderSearch.TabPages.Remove(tabPageSpotGold);
                }
                //港股、美股
                if (!GlobalValues.CanUseStockHKAMFlag)
                {
                    // Turning off the HK/US flag removes the parent stock page and also its HK and
                    // US sub-pages.
                    tabControl_OrderSearch.TabPages.Remove(tabPageStock);
                    tabControl_OrderStockSearch.TabPages.Remove(tabPageStockHK);
                    tabControl_OrderStockSearch.TabPages.Remove(tabPageStockAM);
                }
                if (!GlobalValues.CanUseStockKRXFlag)
                {
                    tabControl_OrderStockSearch.TabPages.Remove(tabPageStockKRX);

                }
                if (!GlobalValues.CanUseStockSGQFlag)
                {
                    tabControl_OrderStockSearch.TabPages.Remove(tabPageStockSGQ);
                }

                // ASX visibility comes from the "ASX" entry in the stock trade configuration, not
                // from a GlobalValues flag.
                if (!TradeConfigDataManager.StockInstance["ASX"].IsOpen)
                {
                    tabControl_OrderStockSearch.TabPages.Remove(tabPageStockASX);
                }

                if (!GlobalValues.CanUseINEFlag)
                {
                    tabControl_futures.TabPages.Remove(tabPage_INE);
                }

                // The three top-level pages are hidden whether or not they were removed above, so
                // a page that was kept stays in the collection but isn't shown.
                tabPageStock.PageVisible = false;
                tabPageFutures.PageVisible = false;
                tabPageFuturesCN.PageVisible = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化表格列头信息配置
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="configFile">列头信息保存文件</param>
        private void InitDataGrid(DoubleBufferDataGridView dgv, String configFile, Object ds, bool allowUserToSortCol = false)
        {
            // Any failure is logged and swallowed, leaving the grid in whatever state it had
            // reached.
            try
            {
                try
                {
                    // Handlers are removed before they are added again further down, so calling
                    // this more than once on a grid leaves one subscription per event, not a
                    // growing stack; removing a handler that isn't attached does nothing.
                    dgv.CellClick -= new DataGridViewCellEventHandler(dataGrid_CellClick);
                    dgv.CellDoubleClick -= new DataGridViewCellEventHandler(dataGrid_CellDoubleClick);
                    dgv.CellFormatting -= new DataGridViewCellFormattingEventHandler(dataGrid_CellFormatting);
                    dgv.RowsAdded -= new DataGridViewRowsAddedEventHandler(dataGrid_RowsAdded);
                    dgv.ColumnWidthChanged -= new DataGridViewColumnEventHandler(dataGrid_ColumnWidthChanged);
                }
                catch (Exception ex)
                { GlobalFunctions.logException(ex); }

                //清除列头
                dgv.Columns.Clear();
                // Columns and the old binding are cleared first so InitColumns rebuilds the grid
                // only from configFile.
                dgv.DataSource = null;
                dgv.BorderStyle = BorderStyle.None;
                dgv.ReadOnly = true;
                dgv.AllowDrop = false;
                dgv.InitColumns(configFile, allowUserToSortCol);
                // Auto-generation is turned off after the configured columns exist, so binding ds
                // adds no extra columns.
                dgv.AutoGenerateColumns = false;
                dgv.RefreshStyle(GlobalValues.DrabetorGe);
                dgv.VirtualMode = true;
                dgv.CellClick += new DataGridViewCellEventHandler(dataGrid_CellClick);
                dgv.CellDoubleClick += new DataGridViewCellEventHandler(dataGrid_CellDoubleClick);
                dgv.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGrid_CellFormatting);
                dgv.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGrid_RowsAdded);
                dgv.ColumnWidthChanged += new DataGridViewColumnEventHandler(dataGrid_ColumnWidthChanged);
                // The global market-data flag is off while the data source is bound and rows are
                // walked; the finally block turns it on again even if binding throws.
                GlobalValues.startReceiveMarketDataFlag = false;
                try
                {
                dgv.DataSource = ds;
                // The first visible row is scrolled into view, selected and made current, and the
                // loop then stops; if there are no rows or none are visible, nothing is selected.
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    if (dgv.Rows[i].Visible)
                    {
                        GlobalFunctions.displayDataGridRow(dgv, i);
                        dgv.Rows[i].Selected = true;
                        dgv.CurrentCell = dgv.Rows[i].Cells[0];
                        break;
                    }
                }
                // A sort column and direction that remain after rebinding are applied again in the
                // same direction; with no sort column or SortOrder.None, row order is left as
                // bound.
                if (dgv.SortedColumn != null && dgv.SortOrder != System.Windows.Forms.SortOrder.None)
                {
                    if (dgv.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                    {
                        dgv.Sort(dgv.SortedColumn, System.ComponentModel.ListSortDirection.Ascending);
                    }
                    else
                    {
                        dgv.Sort(dgv.SortedColumn, System.ComponentModel.ListSortDirection.Descending);
                    }
                }
                }
                finally
                {
                    GlobalValues.startReceiveMarketDataFlag = true;
                }
                // Only a completed run logs the config file name; an exception above jumps to the
                // catch and skips this line.
                GlobalFunctions.logOperation("列配置文件：" + configFile);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
    }
}
