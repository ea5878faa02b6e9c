/*
 * Keeps a trade-search form in step with global hold, profit/loss and condition-order events and
 * with futures login events. It updates tab visibility, tab captions, grid grouping and the
 * enabled state of paired menu items and buttons. Load subscribes the handlers and then calls them
 * once directly, so the form reflects data that already exists. FormClosing removes the same
 * subscriptions. Grid overrides group the main view by TradeDataTypeName and attach click, draw
 * and sort handlers only for certain tab combinations. The four move buttons reorder rows within
 * their group by rearranging the bound data-source list, save the order with SaveHoldList, and
 * refocus the moved object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using System.Threading;
using GroupTradeLib;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid.Views.Layout;
using System.Threading.Tasks;

namespace VelnoVik.TradeSearch
{
    public partial class FormTradeSearchTELNORIO : FormTradeSearchBase
    {
        /// <summary>
        /// Handlers are attached before the direct calls below, so data that arrives while the form
        /// loads also triggers a refresh. Any exception is logged and swallowed, so a failure
        /// partway through leaves the subscriptions made before it in place.
        /// </summary>
        private void FormTradeSearchFutures_Load(object sender, EventArgs e)
        {
            try
            {
                // Each subscription here has a matching removal in FormClosing; without it the
                // global event would keep holding a delegate to this form instance.
                GlobalValues.StopLossProfitFilterHandle += CodeFilter;

                // Removal in FormClosing with a fresh new EventHandler still works because
                // delegate equality compares target and method, not the delegate instance.
                AccountManager.Futures.OnLoginSuccess +=
                    new EventHandler(Futures_OnLoginSuccess);

                AccountManager.Futures.OnLoginExit +=
                    new EventHandler(Futures_OnLoginExit);

                SetYinSunConditionRight();

                // Four hold and profit/loss events share one handler, which recomputes the PL
                // figures and rebinds the code list whichever event fired; the TradeType argument
                // is not read.
                GlobalEvents.OnHoldListReceived += GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnUpdateHoldRecord += GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnProfitLossListReceived += GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnUpdateProfitLossRecord += GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnConditionListReceived += GlobalEvents_OnConditionReceived;
                GlobalEvents.OnUpdateConditionRecord += GlobalEvents_OnConditionReceived;

                // These direct calls seed the condition tab caption and the hold data before any
                // event arrives; the HoldExchange argument is not read by either handler.
                GlobalEvents_OnHoldListReceived(null, TradeType.HoldExchange);
                GlobalEvents_OnConditionReceived(null, TradeType.HoldExchange);
                // Reuses the login-success handler with a null sender to reapply the tab and menu
                // rights after the earlier call above.
                Futures_OnLoginSuccess(null, e);
                InitGridView();
                gv_main.CustomDrawGroupRow += Gv_main_CustomDrawGroupRow;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Binds gridControl1 to the shared GlobalValues.yingsunsetDataList and takes the three
        /// column captions from resource keys through ResourceValue.
        /// </summary>
        private void InitGridView()
        {
            gridView1.OptionsView.ColumnAutoWidth = true;
            gridControl1.DataSource = GlobalValues.yingsunsetDataList;
            this.col_stopLossPrice.Caption = "panel_middle_common_label_stopLossPrice".ResourceValue();
            this.col_stopProfitPrice.Caption = "panel_middle_tab1_label_stopProfitPrice".ResourceValue();
            this.col_orderQuantity.Caption = "panel_middle_common_label_orderQuantity".ResourceValue();
        }

        private void Futures_OnLoginSuccess(object sender, EventArgs e)
        {
            try
            {
                SetYinSunConditionRight();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Uses the InvokeRequired pattern: off the UI thread it re-enters itself through a
        /// blocking Invoke and returns, so the body runs only on the UI thread.
        /// </summary>
        private void Futures_OnLoginExit(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() => Futures_OnLoginExit(sender, e)));
                    return;
                }

                // Resetting the captions drops any count that the condition handler appended; both
                // tabs then become visible whatever canUseYingSunFlag holds.
                this.tabPage_yingsun.Text = "tab_subMenu_tabPage_yingsun".ResourceValue();
                this.tabPage_condition.Text = "tab_menu_tabPage_condition".ResourceValue();
                this.tabPage_yingsun.Visible = true;
                this.tabPage_condition.Visible = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Removes exactly the subscriptions made in Load; removing a handler that was never
        /// attached does nothing, so this also runs after a load that failed partway.
        /// </summary>
        private void FormTradeSearchFutures_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalValues.StopLossProfitFilterHandle -= CodeFilter;

                AccountManager.Futures.OnLoginSuccess -=
                    new EventHandler(Futures_OnLoginSuccess);

                AccountManager.Futures.OnLoginExit -=
                    new EventHandler(Futures_OnLoginExit);

                GlobalEvents.OnHoldListReceived -= GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnUpdateHoldRecord -= GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnProfitLossListReceived -= GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnUpdateProfitLossRecord -= GlobalEvents_OnHoldListReceived;
                GlobalEvents.OnConditionListReceived -= GlobalEvents_OnConditionReceived;
                GlobalEvents.OnUpdateConditionRecord -= GlobalEvents_OnConditionReceived;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Called from Load and on every login success, so the Contains checks make adding and
        /// removing tabPage_yingsun in the hold list's SubPageList repeatable without creating
        /// duplicates.
        /// </summary>
        private void SetYinSunConditionRight()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() => SetYinSunConditionRight()));
                    return;
                }

                // Both tabs and the menu item all follow the same flag, so they appear and
                // disappear together.
                tabPage_condition.Visible = GlobalValues.canUseYingSunFlag;
                tabPage_yingsun.Visible = GlobalValues.canUseYingSunFlag;

                toolStripMenuItem_SetYingSun.Visible = GlobalValues.canUseYingSunFlag;

                if (GlobalValues.canUseYingSunFlag)
                {
                    if (!GetTabPageConfig(xtraTabPage_HoldList).SubPageList.Contains(tabPage_yingsun))
                        GetTabPageConfig(xtraTabPage_HoldList).SubPageList.Add(tabPage_yingsun);
                }
                else
                {
                    if (GetTabPageConfig(xtraTabPage_HoldList).SubPageList.Contains(tabPage_yingsun))
                        GetTabPageConfig(xtraTabPage_HoldList).SubPageList.Remove(tabPage_yingsun);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Not marshalled to the UI thread here: the two GlobalFunctions updates and
        /// BindHoldCodeList run on whichever thread raised the event.
        /// </summary>
        private void GlobalEvents_OnHoldListReceived(object sender, TradeType tradeType)
        {
            try
            {
                GlobalFunctions.UpdatePLOrderCount();
                GlobalFunctions.UpdatePLOrderDataList();

                BindHoldCodeList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Acts only while CancelAllFlag is set. For example, with two orders pending, the first
        /// return leaves one entry and the flag stays set; the second return empties the dictionary
        /// and clears it. A return for an order not in the dictionary still runs the count check.
        /// </summary>
        private void GlobalEvents_OnCancelOrderReturn(WeiTuoInfo updateInfo, bool success)
        {
            try
            {
                if (GlobalValues.CancelAllFlag)
                {
                    lock (GlobalValues.CancelOrderDic)
                    {
                        if (GlobalValues.CancelOrderDic.ContainsKey(updateInfo))
                        {
                            GlobalValues.CancelOrderDic.Remove(updateInfo);
                        }

                        if (GlobalValues.CancelOrderDic.Count == 0)
                        {
                            GlobalValues.CancelAllFlag = false;
                        }

                        // ClearPosition runs inside the lock, so it runs only after the dictionary
                        // update and before another return can take the lock.
                        if (success) ClearPosition(updateInfo.code);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The caption becomes the resource text plus the count of conditions whose tjStatus equals
        /// CONDITION_ORDER_STATUS_WEICHUFA; with three such entries, it is the text followed by
        /// "(3)".
        /// </summary>
        private void GlobalEvents_OnConditionReceived(object sender, TradeType tradeType)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    Invoke(new Action(() => GlobalEvents_OnConditionReceived(sender, tradeType)));
                    return;
                }

                tabPage_condition.Text = "tab_menu_tabPage_condition".ResourceValue()
                    + string.Format("({0})", GlobalValues.conditionDataList.Count(x => x.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void GlobalEvents_OnParameterReset()
        {
            try
            {
                // Both buttons follow the same ShowPingCangButtonOnHold setting, and it is applied
                // before the base reset runs.
                bool isVisible = GlobalValues.ParameterConfig.Common.ShowPingCangButtonOnHold;
                btnLiquidationAll.Visible = isVisible;
                btnConvertKaicangMarket.Visible = isVisible;
                base.GlobalEvents_OnParameterReset();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        protected override void ResetGridControl(NavigationBarItem page)
        {
            try
            {
                // Column headers are hidden only when the ZiJin list tab and the fund_TELNORIO
                // sub-tab are both selected.
                gv_main.OptionsView.ShowColumnHeaders = (
                    this.tab_menu.SelectedItem != this.xtraTabPage_ZiJinList 
                    || this.tab_subMenu.SelectedItem != this.tabPage_fund_TELNORIO);

                // Detaching first means the click and draw handlers stay off for every tab
                // combination except hold list with total hold.
                gv_main.RowCellClick -= gv_main_RowCellClick;
                gv_main.CustomDrawCell -= gv_main_CustomDrawCell;
                if (this.tab_menu.SelectedItem != this.xtraTabPage_HoldList 
                    || this.tab_subMenu.SelectedItem != this.tabPage_total_hold)
                {
                    base.ResetGridControl(page);
                    if (this.tab_menu.SelectedItem == this.xtraTabPage_ZiJinList
                        && this.tab_subMenu.SelectedItem == this.tabPage_fund_TELNORIO)
                    {
                        // Column auto-sizing for the fund page runs after the base reset, so it
                        // works on the columns that the base reset set up.
                        this.AutoSizeColumnsWidthFund();
                    }
                    return;
                }

                // Removing again just before adding leaves exactly one subscription of each
                // handler, however often this method runs.
                gv_main.RowCellClick -= gv_main_RowCellClick;
                gv_main.CustomDrawCell -= gv_main_CustomDrawCell;

                gv_main.RowCellClick += gv_main_RowCellClick;
                gv_main.CustomDrawCell += gv_main_CustomDrawCell;

                base.ResetGridControl(page);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        //绑定分组展开设置
        protected override void AfterInitColumns()
        {
            try
            {
                // Grouping is deferred to a task that sleeps 10 ms and then marshals back through
                // Invoke. The group and its expand state are therefore applied after this call
                // returns. If the column is absent, no grouping is done.
                DevExpress.XtraGrid.Columns.GridColumn col = gv_main.Columns["TradeDataTypeName"];
                if (col != null) Task.Factory.StartNew(() => 
                {
                    System.Threading.Thread.Sleep(10);
                    Invoke(new Action(()=>
                    {
                        col.Group();
                        ResetGroupRowExpand();
                    }));
                });

                // Detached before any reattach, so the custom sort handler is never attached twice
                // and is attached only for the hold-list tab.
                gv_main.CustomColumnSort -= gv_main_CustomColumnSort;
                if (tab_menu.SelectedItem == xtraTabPage_HoldList)
                {
                    if (tab_subMenu.SelectedItem != tabPage_total_hold || tab_subMenu.SelectedItem != tabPage_detail_hold)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn col_size = gv_main.Columns["HoldVol"];
                        if (col_size != null)
                        {
                            // HoldVol is sorted descending, with the row order decided by
                            // gv_main_CustomColumnSort.
                            col_size.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
                            col_size.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                            gv_main.CustomColumnSort += gv_main_CustomColumnSort;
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
        /// The tag of the grid control must be a TabPageConfig and the focused row must be a
        /// TradeDataInfoBase; otherwise the method returns and the earlier enabled states stay as
        /// they were. Trade types outside the three sets also leave them unchanged.
        /// </summary>
        protected override void MainItemSelectionChanged(DevExpress.XtraGrid.Views.Grid.GridView sender)
        {
            try
            {
                // This runs before the early returns, so the stop-loss controls are enabled
                // whenever tab_menu's selection is tabPage_yingsun, even with no usable focused
                // row.
                if (tab_menu.SelectedItem == this.tabPage_yingsun)
                {
                    toolStripMenuItem_SetYingSun.Enabled = btnStopLossProfit.Enabled = true;
                }

                TabPageConfig config = sender.GridControl.Tag as TabPageConfig;
                if (config == null) return;

                TradeDataInfoBase firstSell = sender.GetFocusedRow() as TradeDataInfoBase;
                if (firstSell == null) return;

                if (config.DataSourceType == BaseLib.DraraVio.DataSourceType.Special)
                {
                    // Foreign rows must also be HoldInfoDispStockHK. Market close is enabled only
                    // for exchange number NASD, and counter close for any exchange but ASX; the
                    // other three pairs are disabled.
                    if (TradeType.HoldForeign.Contains(firstSell.TradeDataType))
                    {
                        var pl = sender.GetFocusedRow() as HoldInfoDispStockHK;
                        if (pl == null) return;

                        toolStripMenuItem_MarketClose.Enabled = btnMarketPingCang.Enabled = pl.FExchangeNo == "NASD";
                        toolStripMenuItem_CounterClose.Enabled = btnCounterPingCang.Enabled = pl.FExchangeNo != "ASX";

                        toolStripMenuItem_ConvertOpenMarket.Enabled = btnConvertKaicangMarket.Enabled = false;
                        toolStripMenuItem_LiquidationAll.Enabled = btnLiquidationAll.Enabled = false;
                        toolStripMenuItem_SetYingSun.Enabled = btnStopLossProfit.Enabled = false;
                    }
                    else if (TradeType.HoldExchange.Contains(firstSell.TradeDataType))
                    {
                        toolStripMenuItem_MarketClose.Enabled = btnMarketPingCang.Enabled = true;
                        toolStripMenuItem_CounterClose.Enabled = btnCounterPingCang.Enabled = true;
                        toolStripMenuItem_ConvertOpenMarket.Enabled = btnConvertKaicangMarket.Enabled = true;
                        toolStripMenuItem_LiquidationAll.Enabled = btnLiquidationAll.Enabled = true;
                        toolStripMenuItem_SetYingSun.Enabled = btnStopLossProfit.Enabled = true;
                    }
                    else if (TradeType.HoldFutures.Contains(firstSell.TradeDataType))
                    {
                        toolStripMenuItem_MarketClose.Enabled = btnMarketPingCang.Enabled = false;
                        toolStripMenuItem_CounterClose.Enabled = btnCounterPingCang.Enabled = true;
                        toolStripMenuItem_ConvertOpenMarket.Enabled = btnConvertKaicangMarket.Enabled = false;
                        toolStripMenuItem_LiquidationAll.Enabled = btnLiquidationAll.Enabled = false;
                        toolStripMenuItem_SetYingSun.Enabled = btnStopLossProfit.Enabled = false;
                    }
                }
                else if (config.DataSourceType == BaseLib.DraraVio.DataSourceType.Entrust)
                {
                    WeiTuoInfo info = sender.GetFocusedRow() as WeiTuoInfo;
                    if (info == null) return;

                    if (TradeType.HoldForeign.Contains(firstSell.TradeDataType))
                    {
                        toolStripMenuItem_ModifyOrder.Enabled = btnModify.Enabled = info.jiaoyisuo_code != "XSSC" && info.jiaoyisuo_code != "XSEC";
                    }
                    else if (TradeType.HoldExchange.Contains(firstSell.TradeDataType))
                    {
                        toolStripMenuItem_ModifyOrder.Enabled = btnModify.Enabled = true;
                    }
                    else if (TradeType.HoldFutures.Contains(firstSell.TradeDataType))
                    {
                        toolStripMenuItem_ModifyOrder.Enabled = btnModify.Enabled = false;
                    }
                }
                else if (config.DataSourceType == BaseLib.DraraVio.DataSourceType.Bargain)
                {
                    GuaDanInfo trans = sender.GetFocusedRow() as GuaDanInfo;
                    if (trans == null) return;

                    if (TradeType.HoldForeign.Contains(firstSell.TradeDataType))
                    {
                        toolStripMenuItem_ModifyOrder.Enabled = btnModify.Enabled = trans.jiaoyisuo_code != "XSSC" && trans.jiaoyisuo_code != "XSEC";
                    }
                    else if (TradeType.HoldExchange.Contains(firstSell.TradeDataType))
                    {
                        toolStripMenuItem_ModifyOrder.Enabled = btnModify.Enabled = true;
                    }
                    else if (TradeType.HoldFutures.Contains(firstSell.TradeDataType))
                    {
                        toolStripMenuItem_ModifyOrder.Enabled = btnModify.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// grpIndex is the focused row's position inside its group: the focused handle minus the
        /// group's first data-row handle. For example, first handle 4 and focused 6 give grpIndex
        /// 2, which swaps with child 1. Row 0 never moves. When canMoveFirst is false, row 1 cannot
        /// move into slot 0.
        /// </summary>
        protected override void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓选中行 上移一条操作");

                ZDGridView grid = GetSourceView(sender);
                int fRow = grid.FocusedRowHandle;
                // Negative handles mean a group row or no focus, so only data rows are moved.
                if (fRow < 0) return;

                int parentHandle = grid.GetParentRowHandle(grid.FocusedRowHandle);
                int firstHandle = grid.GetDataRowHandleByGroupRowHandle(parentHandle);
                int grpIndex = fRow - firstHandle;

                int focusedDataIdx = grid.GetDataSourceRowIndex(fRow);

                if (grpIndex < 1) return;
                if (!canMoveFirst && grpIndex == 1) return;

                System.Collections.IList obList = GetTabPageConfig(sender).DataSource as System.Collections.IList;
                object focusData = obList[focusedDataIdx];
                int afterLst = grid.GetChildRowHandle(parentHandle, grpIndex - 1);
                int afterDataIdx = grid.GetDataSourceRowIndex(afterLst);

                // The swap exchanges the two objects in the bound list by their data-source
                // indices, not by their row handles.
                obList[focusedDataIdx] = obList[afterDataIdx];
                obList[afterDataIdx] = focusData;

                // The new order is saved right after the change, and the focus is then restored by
                // finding the object's new list index and converting it to a row handle.
                grid.SaveHoldList(TradeDataInfo.holdConfigFilePath);
                grid.FocusedRowHandle = grid.GetRowHandle(obList.IndexOf(focusData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Mirrors btnUp downward. In a group of 5 children, grpIndex 4 cannot move. When
        /// canMoveLast is false, grpIndex 3 cannot move either, so the last slot stays fixed.
        /// </summary>
        protected override void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓选中行 下移一条操作");

                ZDGridView grid = GetSourceView(sender);
                int fRow = grid.FocusedRowHandle;
                if (fRow < 0) return;

                int parentHandle = grid.GetParentRowHandle(grid.FocusedRowHandle);
                int firstHandle = grid.GetDataRowHandleByGroupRowHandle(parentHandle);
                int grpIndex = fRow - firstHandle;

                int focusedDataIdx = grid.GetDataSourceRowIndex(fRow);

                if (grpIndex == grid.GetChildRowCount(parentHandle) - 1) return;
                if (!canMoveLast && grpIndex == grid.GetChildRowCount(parentHandle) - 2) return;

                System.Collections.IList obList = GetTabPageConfig(sender).DataSource as System.Collections.IList;
                // The moved object is read from the grid row, then swapped with the data-source
                // entry of the next child in the same group.
                object focusData = grid.GetRow(fRow);
                int afterLst = grid.GetChildRowHandle(parentHandle, grpIndex + 1);
                int afterDataIdx = grid.GetDataSourceRowIndex(afterLst);

                obList[focusedDataIdx] = obList[afterDataIdx];
                obList[afterDataIdx] = focusData;

                grid.SaveHoldList(TradeDataInfo.holdConfigFilePath);
                grid.FocusedRowHandle = grid.GetRowHandle(obList.IndexOf(focusData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The same guards as btnUp apply. The focused object is removed and inserted at the
        /// data-source index of the group's first row.
        /// </summary>
        protected override void btnTop_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓选中行 移到顶部操作");

                ZDGridView grid = GetSourceView(sender);
                int fRow = grid.FocusedRowHandle;
                if (fRow < 0) return;

                int parentHandle = grid.GetParentRowHandle(grid.FocusedRowHandle);
                int firstHandle = grid.GetDataRowHandleByGroupRowHandle(parentHandle);
                int grpIndex = fRow - firstHandle;

                int focusedDataIdx = grid.GetDataSourceRowIndex(fRow);

                if (grpIndex < 1) return;
                if (!canMoveFirst && grpIndex == 1) return;

                System.Collections.IList obList = GetTabPageConfig(sender).DataSource as System.Collections.IList;
                object focusData = grid.GetRow(fRow);
                // Example: focused at source index 7 and group first at 3. Removing index 7 leaves
                // index 3 unchanged, so inserting at 3 puts the object first and shifts the others
                // down by one.
                int firstDataIdx = grid.GetDataSourceRowIndex(firstHandle);

                // The lock on the list object makes the remove and insert one step for any code
                // that locks the same list.
                lock (obList)
                {
                    obList.Remove(focusData);
                    obList.Insert(firstDataIdx, focusData);
                }

                grid.SaveHoldList(TradeDataInfo.holdConfigFilePath);
                grid.FocusedRowHandle = grid.GetRowHandle(obList.IndexOf(focusData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void btnBottom_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓选中行 移到底部操作");

                ZDGridView grid = GetSourceView(sender);
                int fRow = grid.FocusedRowHandle;
                if (fRow < 0) return;

                int parentHandle = grid.GetParentRowHandle(grid.FocusedRowHandle);
                int firstHandle = grid.GetDataRowHandleByGroupRowHandle(parentHandle);
                int grpIndex = fRow - firstHandle;

                int focusedDataIdx = grid.GetDataSourceRowIndex(fRow);

                if (grpIndex == grid.GetChildRowCount(parentHandle) - 1) return;
                if (!canMoveLast && grpIndex == grid.GetChildRowCount(parentHandle) - 2) return;
                // This assumes the group's child handles are consecutive from firstHandle, so the
                // last child is at firstHandle plus count minus 1.
                int lastDataIdx = grid.GetDataSourceRowIndex(firstHandle + grid.GetChildRowCount(parentHandle) - 1);

                System.Collections.IList obList = GetTabPageConfig(sender).DataSource as System.Collections.IList;
                object focusData = grid.GetRow(fRow);

                // Example: focused at index 2 and last at index 5. The removal shifts the last
                // item to 4, so inserting at 5 places the focused object directly after it.
                lock (obList)
                {
                    obList.Remove(focusData);
                    obList.Insert(lastDataIdx, focusData);
                }

                grid.SaveHoldList(TradeDataInfo.holdConfigFilePath);
                grid.FocusedRowHandle = grid.GetRowHandle(obList.IndexOf(focusData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
