/*
 * Handles the user actions of an order query window that shows orders per market on nested tabs:
 * stock (Hong Kong, US and Korean sub-tabs), futures (order, INE and condition sub-tabs), A-share
 * stock, domestic futures and spot. The cancel path turns the selected tab pair into a type number
 * with getSelectTabType, maps that number to a grid with selectedOrderGrid, and maps it again to a
 * message code. Every request leaves the window as an InfoData raised through InfoHandler. Refresh
 * first empties the shared order lists held in GlobalValues and TradeDataManager, each under its
 * own lock, and only then raises its refresh message. Double-click, context-menu and per-grid
 * handlers forward to shared methods, and the three Synchro methods pass tab and instrument
 * changes to linked windows behind global re-entry flags.
 */
using System;
using System.Windows.Forms;
using BaseLib.bean;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using BaseLib;
using BaseLib.Bean;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraBars;
using FenneLio;
using ZalveVia.Trading.CTP;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik.search
{
    public partial class FormSearchOrder : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        /// <summary>
        /// Runs as the window closes. It unregisters the window under AddKey. If this window was
        /// the one recorded as the active search window, it resets that shared marker to -1.
        /// </summary>
        private void FormSearchOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalFunctions.RemoveForm(AddKey);
            if (GlobalValues.activedSearchFormKey == GetFromKey())
            {
                GlobalValues.activedSearchFormKey = -1;
            }
        }

        /// <summary>
        /// The order grid of the selected tab (null on the condition sub-tab).
        /// </summary>
        private DoubleBufferDataGridView selectedOrderGrid(int type)
        {
            // The type comes from getSelectTabType. Any value not listed, such as -1 or 6, gives
            // null, and the cancel handler then does nothing. Example: the futures tab with its
            // INE sub-tab selected yields type 9 and so the INE grid, while its condition sub-tab
            // yields type 2 and null.
            switch (type)
            {
                case 1: return dataGrid_WeituoStockHK;
                case 2: return tabControl_futures.SelectedTab == tabPage_condition ? null : dataGrid_WeituoFutures;
                case 3: return dataGrid_WeituoStockCN;
                case 4: return dataGrid_WeituoFuturesCN;
                case 5: return dataGrid_WeituoStockAM;
                case 7: return dataGrid_WeituoSpotGold;
                case 8: return dataGrid_WeituoStockKRX;
                case 9: return dataGrid_WeituoINE;
                default: return null;
            }
        }

        /// <summary>
        /// 撤选中: cancels the selected order of the tab's market once it is queued or partly
        /// filled (stock orders also while waiting to be sent or changed), after the confirmation
        /// the settings ask for; the cancel goes out under the market's code (1052 HK, 1078 A-share,
        /// 1051 futures and INE, 1091 domestic futures, 1094 US, 1213 spot, 1234 Korea).
        /// </summary>
        private void button_Cancel_Selected_Click(object sender, EventArgs e)
        {
            // Any exception in the steps below is logged and the click is dropped, so no error
            // reaches the user.
            try
            {
                GlobalFunctions.logOperation("委托查询窗体撤选中按钮操作");
                // Neither sender nor e is read, so menu items and the double-click handler can
                // call this with null. The order always comes from the grid of the tab selected
                // now.
                int type = getSelectTabType();
                DoubleBufferDataGridView grid = selectedOrderGrid(type);
                if (grid == null)
                {
                    return;
                }
                // Only the first selected row is cancelled, even when several rows are selected.
                if (grid.SelectedRows.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100007"));
                    return;
                }
                // A row not bound to a WeiTuoInfo ends the click silently, without the warning
                // shown for an empty selection.
                WeiTuoInfo weituo = grid.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                if (weituo == null)
                {
                    return;
                }
                // Types 1, 5 and 8 are the three stock sub-tabs, and they also accept orders
                // waiting to be sent or to be changed. A-share stock (3), futures, INE, domestic
                // futures and spot accept only queued and partly filled orders.
                bool stockOrder = type == 1 || type == 5 || type == 8;
                if (!(weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN
                    || (stockOrder && (weituo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU || weituo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI))))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                    return;
                }
                // The confirmation box appears only when the setting is exactly "1". Any other
                // value, or a missing one, sends the cancel at once. Pressing Cancel in the box
                // abandons the cancel.
                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1"
                    && MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
                InfoData info = new InfoData();
                // Types 2 and 9, and any type not listed, fall through to 1051. For example, type
                // 8 fails the first five tests and takes 1234.
                info.InfoType = type == 1 ? 1052 : type == 3 ? 1078 : type == 4 ? 1091 : type == 5 ? 1094 : type == 7 ? 1213 : type == 8 ? 1234 : 1051;
                info.Info = weituo;
                InfoHandler(this, new InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Double-click on an order: cancels or modifies it as the settings ask, then sends its
        /// instrument to the linked windows.
        /// </summary>
        private void weituoCellDoubleClick(object sender, DataGridViewCellEventArgs e, Func<string, StockInfo> lookup)
        {
            // lookup turns an order code into an instrument, and each per-grid handler below
            // supplies it. A sender that is not a DataGridView, or any failure in the steps, ends
            // in the catch and is logged.
            try
            {
                DataGridView dgv = sender as DataGridView;
                // RowIndex is -1 for a header double-click. Header clicks, out-of-range rows and
                // orders without a code are all ignored.
                if (e == null || e.RowIndex < 0 || e.RowIndex >= dgv.Rows.Count)
                {
                    return;
                }
                WeiTuoInfo weituo = dgv.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                if (weituo == null || string.IsNullOrEmpty(weituo.code))
                {
                    return;
                }
                // The cancel setting wins: with both flags at "1", only the cancel runs. The
                // cancel acts on the selected row of the current tab's grid, not on the row at
                // e.RowIndex.
                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    button_Cancel_Selected_Click(sender, null);
                }
                else if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    button_Modify_Click(sender, null);
                }
                // The instrument is sent whether or not a cancel or modify ran, including after a
                // declined confirmation. Nothing is sent when the lookup finds no instrument or no
                // handler is attached.
                StockInfo stock = lookup(weituo.code);
                if (stock != null && InfoHandler != null)
                {
                    sendStockInfo(stock);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGridView_WeituoStockHK_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            weituoCellDoubleClick(sender, e, GlobalFunctions.getStockInfoStockHK);
        }

        /// <summary>
        /// The US and A-share stock grids use the Hong Kong stock lookup as well. The two futures
        /// grids each use their own lookup.
        /// </summary>
        private void DataGridView_WeituoStockAM_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            weituoCellDoubleClick(sender, e, GlobalFunctions.getStockInfoStockHK);
        }

        private void DataGridView_WeituoStockCN_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            weituoCellDoubleClick(sender, e, GlobalFunctions.getStockInfoStockHK);
        }

        private void DataGridView_WeituoFutures_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            weituoCellDoubleClick(sender, e, GlobalFunctions.getStockInfoFutures);
        }

        private void DataGridView_WeituoFuturesCN_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            weituoCellDoubleClick(sender, e, GlobalFunctions.getStockInfoFuturesInner);
        }

        // the stock grids colour as the Korean one does, the futures grids as the INE one does
        private void DataGridView_WeituoStockHK_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView_WeituoStockKRX_CellFormatting(sender, e);
        }

        private void DataGridView_WeituoStockAM_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView_WeituoStockKRX_CellFormatting(sender, e);
        }

        private void DataGridView_WeituoStockCN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView_WeituoStockKRX_CellFormatting(sender, e);
        }

        private void DataGridView_WeituoFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView_WeituoINE_CellFormatting(sender, e);
        }

        private void DataGridView_WeituoFuturesCN_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView_WeituoINE_CellFormatting(sender, e);
        }

        // a new order row scrolls its grid to the top, as on the other grids
        private void dataGrid_WeituoStockHK_RowsAdded(object sender, EventArgs e)
        {
            dataGrid_WeituoSpotGold_RowsAdded(sender, e);
        }

        private void dataGrid_WeituoStockAM_RowsAdded(object sender, EventArgs e)
        {
            dataGrid_WeituoSpotGold_RowsAdded(sender, e);
        }

        private void dataGrid_WeituoStockCN_RowsAdded(object sender, EventArgs e)
        {
            dataGrid_WeituoSpotGold_RowsAdded(sender, e);
        }

        private void dataGrid_WeituoFutures_RowsAdded(object sender, EventArgs e)
        {
            dataGrid_WeituoSpotGold_RowsAdded(sender, e);
        }

        private void dataGrid_WeituoFuturesCN_RowsAdded(object sender, EventArgs e)
        {
            dataGrid_WeituoSpotGold_RowsAdded(sender, e);
        }

        private void DataGridView_WeituoStockHK_SelectionChanged(object sender, EventArgs e) { }

        private void DataGridView_WeituoStockAM_SelectionChanged(object sender, EventArgs e) { }

        private void DataGridView_WeituoStockCN_SelectionChanged(object sender, EventArgs e) { }

        private void DataGridView_WeituoFutures_SelectionChanged(object sender, EventArgs e) { }

        private void dataGrid_WeituoFuturesCN_SelectionChanged(object sender, EventArgs e) { }

        /// <summary>
        /// Each opening puts the refresh item first and the column auto-size item last.
        /// </summary>
        private void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A ToolStripItem belongs to one strip at a time. Placing the two shared items on each
            // opening therefore moves them into whichever context menu is being shown.
            ContextMenuStrip cms = sender as ContextMenuStrip;
            // An opening raised by anything other than a ContextMenuStrip leaves both items where
            // they are.
            if (cms != null)
            {
                cms.Items.Insert(0, toolStripMenuItem_Refresh);
                cms.Items.Add(toolStripMenuItem_AutoSizeColumnsWidth);
            }
        }

        /// <summary>
        /// Passing nulls is fine for the cancel-selected path, because that handler reads neither
        /// argument.
        /// </summary>
        private void toolStripMenuItem_CancelSelected_Click(object sender, EventArgs e)
        {
            button_Cancel_Selected_Click(null, null);
        }

        private void toolStripMenuItem_CancelAll_Click(object sender, EventArgs e)
        {
            button_Cancel_All_Click(null, null);
        }

        /// <summary>
        /// The strategy-detail entries run the same handlers as the plain entries. They therefore
        /// act on whatever tab is selected, not on a strategy grid.
        /// </summary>
        private void toolStripMenuItem_CancelSelectedStrategyDetail_Click(object sender, EventArgs e)
        {
            button_Cancel_Selected_Click(null, null);
        }

        private void toolStripMenuItem_CancelAllStrategyDetail_Click(object sender, EventArgs e)
        {
            button_Cancel_All_Click(null, null);
        }

        private void toolStripMenuItem_ModifyOrder_Click(object sender, EventArgs e)
        {
            button_Modify_Click(null, null);
        }

        /// <summary>
        /// Opens the settings window modally. Its messages are raised through this window's
        /// InfoHandler. isSearchStyleFlag is set before the window opens and is not cleared in this
        /// method.
        /// </summary>
        private void toolStripMenuItem_StyleSelf_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("委托查询窗体右键菜单打开选项窗体操作");
            FenneLio.FormSetting myStyleSelf = new FenneLio.FormSetting();
            myStyleSelf.InfoHandler += new InfoEvent.InfoEventHander(this.InfoHandler);
            GlobalValues.isSearchStyleFlag = true;
            myStyleSelf.ShowDialog();
        }

        /// <summary>
        /// The selected condition order, or null.
        /// </summary>
        private ConditionOrderInfo selectedCondition()
        {
            // Reads only the condition grid, whatever tab is selected. The first selected row
            // counts, and a row bound to another type also gives null.
            return dataGrid_ConditionFutures.SelectedRows.Count > 0 ? dataGrid_ConditionFutures.SelectedRows[0].DataBoundItem as ConditionOrderInfo : null;
        }

        /// <summary>
        /// 设置条件单: opens the condition window for the selected instrument (not a main
        /// contract), with the selected not-yet-triggered order as its template.
        /// </summary>
        private void toolStripMenuItem_SetCondition_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("委托查询窗体右键菜单打开设置条件单操作");
            // With no instrument selected, the menu entry does nothing and shows no message.
            if (GlobalValues.currSelectedStockInfo == null)
            {
                return;
            }
            if (GlobalValues.currSelectedStockInfo.IsMain)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100715"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                return;
            }
            ConditionOrderInfo row = selectedCondition();
            InfoData info = new InfoData();
            info.InfoType = InfoType.OrderFutures_Send_Message_OpenConditionSet;
            // A selected row that has already triggered, or no selection at all, opens the window
            // with a null payload instead of a template.
            info.Info = row != null && row.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA ? row : null;
            InfoHandler(this, new InfoEvent(info));
        }

        /// <summary>
        /// 修改条件单: only a condition order that has not triggered.
        /// </summary>
        private void toolStripMenuItem_ModifyCondition_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("委托查询窗体右键菜单修改条件单操作");
            // The two refusals show different message keys under the same title: one when nothing
            // is selected, one when the order is no longer waiting to trigger.
            ConditionOrderInfo row = selectedCondition();
            if (row == null)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100129"), GlobalFunctions.getTxtByKey("Msg_Title_200012"));
            }
            else if (row.tjStatus != GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100128"), GlobalFunctions.getTxtByKey("Msg_Title_200012"));
            }
            else
            {
                InfoData info = new InfoData();
                info.InfoType = InfoType.OrderFutures_Send_Message_ModifyConditionSet;
                info.Info = row;
                InfoHandler(this, new InfoEvent(info));
            }
        }

        /// <summary>
        /// 撤销条件单: only a condition order that has not triggered, once confirmed.
        /// </summary>
        private void toolStripMenuItem_DelCondition_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("委托查询窗体右键菜单撤销条件单操作");
            ConditionOrderInfo row = selectedCondition();
            if (row == null)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100131"), GlobalFunctions.getTxtByKey("Msg_Title_200012"));
            }
            else if (row.tjStatus != GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA)
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100130"), GlobalFunctions.getTxtByKey("Msg_Title_200012"));
            }
            else if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100077"), GlobalFunctions.getTxtByKey("Msg_Title_200006"), MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Reached only after OK in the confirmation. Pressing Cancel or closing the box
                // sends nothing.
                InfoData info = new InfoData();
                info.InfoType = InfoType.OrderFutures_Send_Message_DelConditionSet;
                info.Info = row;
                InfoHandler(this, new InfoEvent(info));
            }
        }

        /// <summary>
        /// 获取已选择委托Tab的委托类型
        /// </summary>
        /// <returns>已选择委托Tab的委托类型</returns>
        public int getSelectTabType()
        {
            // The result starts at -1 and stays -1 when no branch matches. It also stays -1 when
            // an exception is logged, for example when a tab control has no selected tab and
            // reading its Text throws. No branch yields 6.
            int type = -1;
            try
            {
                // Tabs are matched by caption text, not by reference, so the branches rely on
                // distinct captions, and the first match wins. Types 1, 5 and 8 need both the
                // outer stock tab and the Hong Kong, US or Korean inner sub-tab.
                if (tabControl_OrderSearch.SelectedTab.Text == tabPageStock.Text
                    && tabControl_OrderStockSearch.SelectedTab.Text == tabPageStockHK.Text)
                {
                    type = 1;
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageFutures.Text)
                {
                    // Every futures sub-tab other than INE gives 2, the condition sub-tab
                    // included. The INE sub-tab is compared by reference rather than by caption.
                    type = 2;
                    if (tabControl_futures.SelectedTab == tabPage_INE)
                    {
                        type = 9;
                    }
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageStockCN.Text)
                {
                    type = 3;
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageFuturesCN.Text)
                {
                    type = 4;
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageStock.Text
                     && tabControl_OrderStockSearch.SelectedTab.Text == tabPageStockAM.Text)
                {
                    type = 5;
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageSpotGold.Text)
                {
                    type = 7;
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageStock.Text
                     && tabControl_OrderStockSearch.SelectedTab.Text == tabPageStockKRX.Text)
                {
                    type = 8;
                }
            }
            catch (Exception eex)
            {
                GlobalFunctions.logException(eex);
            }

            return type;
        }

        /// <summary>
        /// 根据委托类型选择对应的Tab
        /// 0=股票,1=股票（港股）,2=期货,3=股票（A股）,4=期货（A股）。
        /// 根据类型设置委托对话框的Tab
        /// </summary>
        /// <param name="type">Tab类型</param>
        /// <returns>对应的委托类型</returns>
        public int setSelectTabByType(int type)
        {
            // Returns its argument unchanged in every case. Type 0 selects the stock tab and
            // leaves its inner sub-tab as it was. Types 6, 9 and any unlisted value change
            // nothing, so setSelectTabByType(9) does not select the INE sub-tab even though
            // getSelectTabType reports 9 for it. Types 5, 7 and 8 are handled, beyond those the
            // summary lists.
            try
            {
                if (type == 0)
                {
                    tabControl_OrderSearch.SelectedTab = tabPageStock;
                }
                else if (type == 1)
                {
                    // The outer tab is set first, then the inner sub-tab. Type 2 leaves the
                    // futures sub-tab as it was.
                    tabControl_OrderSearch.SelectedTab = tabPageStock;
                    tabControl_OrderStockSearch.SelectedTab = tabPageStockHK;
                }
                else if (type == 2)
                {
                    tabControl_OrderSearch.SelectedTab = tabPageFutures;
                }
                else if (type == 3)
                {
                    tabControl_OrderSearch.SelectedTab = tabPageStockCN;
                }
                else if (type == 4)
                {
                    tabControl_OrderSearch.SelectedTab = tabPageFuturesCN;
                }
                else if (type == 5)
                {
					tabControl_OrderSearch.SelectedTab = tabPageStock;
                    tabControl_OrderStockSearch.SelectedTab = tabPageStockAM;
                }
                else if (type == 7)
                {
					tabControl_OrderSearch.SelectedTab = tabPageSpotGold;
                }
                else if (type == 8)
                {
                    tabControl_OrderSearch.SelectedTab = tabPageStock;
                    tabControl_OrderStockSearch.SelectedTab = tabPageStockKRX;
                }
            }
            catch (Exception eex)
            {
                GlobalFunctions.logException(eex);
            }

            return type;
        }

        public void changeTab(int index)
        {
            // Selects the outer tab by position rather than by type number, so the meaning of
            // index follows the tab order of tabControl_OrderSearch.
            tabControl_OrderSearch.SelectedIndex = index;
        }

        private void tabControl_OrderSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体Tab切换操作");
                // The search-window sync runs only when the active market window key equals 2010.
                // The general form sync and the button update run on every switch, in that order.
                if (GlobalValues.activedMarketFormKey == 2010)
                {
                    this.SynchroSearchForm();//同步对应查询窗口
                }
                this.SynchroForm();
                this.showHideModifyButton();
            }
            catch (Exception eex)
            {
                GlobalFunctions.logException(eex);
            }
        }

        public void showHideModifyButton()
        {
            try
            {
                // All three buttons are made visible first, so switching away from a tab that hid
                // the modify button shows it again.
                button_Cancel_All.Visible = true;   //撤销全部委托
                button_Cancel_Selected.Visible = true;  //撤销所选委托
                button_Modify.Visible = true;   //改单按钮

                // On these three tabs only the modify button is hidden, and both cancel buttons
                // stay visible.
                if (this.tabControl_OrderSearch.SelectedTab == this.tabPageStockCN || this.tabControl_OrderSearch.SelectedTab == this.tabPageFuturesCN || this.tabControl_OrderSearch.SelectedTab == this.tabPageSpotGold)
                {
                    button_Modify.Visible = false;
                }
                else if (this.tabControl_OrderSearch.SelectedTab == this.tabPageFutures)
                {
                    // The futures tab keeps all three buttons visible and then hands over to
                    // ResetTabControlFutures.
                    ResetTabControlFutures();
                }
              
            }
            catch (Exception eex)
            {
                GlobalFunctions.logException(eex);
            }
        }

        private void button_Frush_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体刷新按钮操作");
                // Each branch checks that the market's user is set; if not, it shows a message and
                // stops. Otherwise it empties the cached order and pending lists, raises its
                // refresh message and disables the button through FreshBtnSet. The branch order
                // differs from getSelectTabType, but with distinct captions the same tab is
                // chosen.
                if (this.tabControl_OrderSearch.SelectedTab.Text == this.tabPageStock.Text
                    && this.tabControl_OrderStockSearch.SelectedTab.Text == this.tabPageStockHK.Text)
                {
                    //当前股票港股
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100058"));
                        return;
                    }

                    // The Hong Kong, US and Korean branches each clear the HKEX, NASD and KRX
                    // lists together, and also the A-share stock lists when isTradeStockCN is set.
                    // A refresh from any stock sub-tab therefore empties all of them. Each list is
                    // cleared under a lock on that same list.
                    lock (BaseLib.TradeDataManager.StockHKEX.WeiTuoDataList)
                    {
                        BaseLib.TradeDataManager.StockHKEX.WeiTuoDataList.Clear();
                    }
                    lock (BaseLib.TradeDataManager.StockNASD.WeiTuoDataList)
                    {
                        BaseLib.TradeDataManager.StockNASD.WeiTuoDataList.Clear();
                    }
                    lock (BaseLib.TradeDataManager.StockHKEX.GuaDanDataList)
                    {
                        BaseLib.TradeDataManager.StockHKEX.GuaDanDataList.Clear();
                    }
                    lock (BaseLib.TradeDataManager.StockNASD.GuaDanDataList)
                    {
                        BaseLib.TradeDataManager.StockNASD.GuaDanDataList.Clear();
                    }
                    //韩股
                    lock (BaseLib.TradeDataManager.StockKRX.WeiTuoDataList)
                    {
                        BaseLib.TradeDataManager.StockKRX.WeiTuoDataList.Clear();
                    }
                    lock (BaseLib.TradeDataManager.StockKRX.GuaDanDataList)
                    {
                        BaseLib.TradeDataManager.StockKRX.GuaDanDataList.Clear();
                    }
                    if (GlobalValues.isTradeStockCN)
                    {
                        lock (GlobalValues.WeiTuoDataListStockCN)
                        {
                            GlobalValues.WeiTuoDataListStockCN.Clear();
                        }

                        lock (GlobalValues.GuaDanDataListStockCN)
                        {
                            GlobalValues.GuaDanDataListStockCN.Clear();
                        }
                    }

                    // Clearing comes before the message is raised. A handler that fills the lists
                    // during the call therefore does not have its rows wiped afterwards.
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.OrderList_Send_FrushInfoStockHK;
                    this.InfoHandler(this, new InfoEvent(info));

                    FreshBtnSet();
                }
                else if (this.tabControl_OrderSearch.SelectedTab.Text == tabPageFutures.Text)
                {
                    //当前期货
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                        return;
                    }
                    else
                    {
                        // The order and INE sub-tabs both clear the regular and INE lists, set
                        // isFrushFutures, and send the list name "WeiTuoDataList". Any other
                        // sub-tab clears only the condition list and sends "conditionDataList"
                        // under the same message type.
                        if (this.tabControl_futures.SelectedTab == this.tabPage_order || this.tabControl_futures.SelectedTab == tabPage_INE)
                        {
                            InfoData info = new InfoData();
                            info.Info = "WeiTuoDataList";
                            info.InfoType = InfoType.OrderList_Send_FrushInfoFutures;
                            lock (GlobalValues.WeiTuoDataList)
                            {
                                GlobalValues.WeiTuoDataList.Clear();
                            }
                            lock (GlobalValues.GuaDanDataList)
                            {
                                GlobalValues.GuaDanDataList.Clear();
                            }

                            lock (GlobalValues.WeiTuoDataListIne)
                            {
                                GlobalValues.WeiTuoDataListIne.Clear();
                            }
                            lock (GlobalValues.GuaDanDataListIne)
                            {
                                GlobalValues.GuaDanDataListIne.Clear();
                            }
                            BaseLib.AccountManager.Futures.isFrushFutures = true;
                            this.InfoHandler(this, new InfoEvent(info));
                        }
                        else {
                            InfoData info = new InfoData();
                            info.Info = "conditionDataList";
                            info.InfoType = InfoType.OrderList_Send_FrushInfoFutures;
                            lock (GlobalValues.conditionDataList)
                            {
                                GlobalValues.conditionDataList.Clear();
                            }
                            this.InfoHandler(this, new InfoEvent(info));
                        }

                        FreshBtnSet();
                    }
                }
                else if (this.tabControl_OrderSearch.SelectedTab.Text == tabPageFuturesCN.Text)
                {
                    //当前期货（A股）
                    if ((!GlobalValues.InnerTradeFlag && string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner)) || (GlobalValues.InnerTradeFlag && string.IsNullOrEmpty(GlobalValues.CurrentUserFutures)))
                    {
                        // The required user depends on InnerTradeFlag: with the flag set it is the
                        // futures user, otherwise the domestic futures user. Example: with the
                        // flag set and CurrentUserFutures empty, this message shows even when
                        // CurrentUserFuturesInner is filled.
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                        return;
                    }
                    else
                    {
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.OrderList_Send_FrushInfoFuturesInner;

                        lock (GlobalValues.WeiTuoDataListFuturesCN)
                        {
                            GlobalValues.WeiTuoDataListFuturesCN.Clear();
                        }
                        lock (GlobalValues.GuaDanDataListFuturesCN)
                        {
                            GlobalValues.GuaDanDataListFuturesCN.Clear();
                        }
                        // isFrushFutures on the domestic account is raised only when
                        // InnerTradeFlag is set. isFrushOrderDataList is raised on every refresh
                        // of this tab.
                        if (GlobalValues.InnerTradeFlag)
                        {
                            BaseLib.AccountManager.FuturesCN.isFrushFutures = true;
                        }
                        BaseLib.AccountManager.FuturesCN.isFrushOrderDataList = true;
                        this.InfoHandler(this, new InfoEvent(info));

                        FreshBtnSet();
                    }
                }
                else if (this.tabControl_OrderSearch.SelectedTab.Text == tabPageStockCN.Text)
                {
                    //当前股票（A股）
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100060"));
                        return;
                    }
                    else
                    {
                        // This branch always empties the A-share lists and empties the Hong Kong,
                        // US and Korean lists only when isTradeStockCN is set. It mirrors the
                        // stock sub-tab branches, which empty the A-share lists under the same
                        // flag.
                        lock (GlobalValues.WeiTuoDataListStockCN)
                        {
                            GlobalValues.WeiTuoDataListStockCN.Clear();
                        }

                        lock (GlobalValues.GuaDanDataListStockCN)
                        {
                            GlobalValues.GuaDanDataListStockCN.Clear();
                        }
                        if (GlobalValues.isTradeStockCN)
                        {
                            lock (BaseLib.TradeDataManager.StockHKEX.WeiTuoDataList)
                            {
                                BaseLib.TradeDataManager.StockHKEX.WeiTuoDataList.Clear();
                            }
                            lock (BaseLib.TradeDataManager.StockNASD.WeiTuoDataList)
                            {
                                BaseLib.TradeDataManager.StockNASD.WeiTuoDataList.Clear();
                            }
                            lock (BaseLib.TradeDataManager.StockHKEX.GuaDanDataList)
                            {
                                BaseLib.TradeDataManager.StockHKEX.GuaDanDataList.Clear();
                            }
                            lock (BaseLib.TradeDataManager.StockNASD.GuaDanDataList)
                            {
                                BaseLib.TradeDataManager.StockNASD.GuaDanDataList.Clear();
                            }
                            //韩股
                            lock (BaseLib.TradeDataManager.StockKRX.WeiTuoDataList)
                            {
                                BaseLib.TradeDataManager.StockKRX.WeiTuoDataList.Clear();
                            }
                            lock (BaseLib.TradeDataManager.StockKRX.GuaDanDataList)
                            {
                                BaseLib.TradeDataManager.StockKRX.GuaDanDataList.Clear();
                            }
                        }

                        InfoData info = new InfoData();
                        info.InfoType = InfoType.OrderList_Send_FrushInfoStockCN;
                        this.InfoHandler(this, new InfoEvent(info));

                        FreshBtnSet();
                    }
                }

                else if (this.tabControl_OrderSearch.SelectedTab.Text == tabPageStock.Text
                         && this.tabControl_OrderStockSearch.SelectedTab.Text == tabPageStockAM.Text)
                {
                    //当前股票美股
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockAM))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100061"));
                        return;
                    }

                    lock (BaseLib.TradeDataManager.StockHKEX.WeiTuoDataList)
                    {
                        BaseLib.TradeDataManager.StockHKEX.WeiTuoDataList.Clear();
                    }
                    lock (BaseLib.TradeDataManager.StockNASD.WeiTuoDataList)
                    {
                        BaseLib.TradeDataManager.StockNASD.WeiTuoDataList.Clear();
                    }
                    lock (BaseLib.TradeDataManager.StockHKEX.GuaDanDataList)
                    {
                        BaseLib.TradeDataManager.StockHKEX.GuaDanDataList.Clear();
                    }
                    lock (BaseLib.TradeDataManager.StockNASD.GuaDanDataList)
                    {
                        BaseLib.TradeDataManager.StockNASD.GuaDanDataList.Clear();
                    }
                    //韩股
                    lock (BaseLib.TradeDataManager.StockKRX.WeiTuoDataList)
                    {
                        BaseLib.TradeDataManager.StockKRX.WeiTuoDataList.Clear();
                    }
                    lock (BaseLib.TradeDataManager.StockKRX.GuaDanDataList)
                    {
                        BaseLib.TradeDataManager.StockKRX.GuaDanDataList.Clear();
                    }
                    if (GlobalValues.isTradeStockCN)
                    {
                        lock (GlobalValues.WeiTuoDataListStockCN)
                        {
                            GlobalValues.WeiTuoDataListStockCN.Clear();
                        }

                        lock (GlobalValues.GuaDanDataListStockCN)
                        {
                            GlobalValues.GuaDanDataListStockCN.Clear();
                        }
                    }

                    InfoData info = new InfoData();
                    info.InfoType = InfoType.OrderList_Send_FrushInfoStockAM;
                    this.InfoHandler(this, new InfoEvent(info));

                    FreshBtnSet();
                }
                else if (this.tabControl_OrderSearch.SelectedTab.Text == this.tabPageSpotGold.Text)
                {
                    //现货
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserSpot))
                    {
                        System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100511"));
                        return;
                    }
                    // The spot lists are the only ones here cleared without taking a lock.
                    GlobalValues.WeiTuoDataListSpot.Clear();
                    GlobalValues.GuaDanDataListSpot.Clear();
                    BaseLib.InfoData info = new BaseLib.InfoData();
                    info.InfoType = InfoType.OrderList_Send_FrushInfoSpot;
                    this.InfoHandler(this, new BaseLib.InfoEvent(info));

                    FreshBtnSet();
                }
                else if (this.tabControl_OrderSearch.SelectedTab.Text == tabPageStock.Text
                         && this.tabControl_OrderStockSearch.SelectedTab.Text == tabPageStockKRX.Text)
                {
                    //当前股票韩股
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        // The Korean sub-tab checks the Hong Kong stock user and uses the Hong
                        // Kong message key. Below, it raises the same Hong Kong refresh message as
                        // that sub-tab.
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100058"));
                        return;
                    }

                    lock (BaseLib.TradeDataManager.StockHKEX.WeiTuoDataList)
                    {
                        BaseLib.TradeDataManager.StockHKEX.WeiTuoDataList.Clear();
                    }
                    lock (BaseLib.TradeDataManager.StockNASD.WeiTuoDataList)
                    {
                        BaseLib.TradeDataManager.StockNASD.WeiTuoDataList.Clear();
                    }
                    lock (BaseLib.TradeDataManager.StockHKEX.GuaDanDataList)
                    {
                        BaseLib.TradeDataManager.StockHKEX.GuaDanDataList.Clear();
                    }
                    lock (BaseLib.TradeDataManager.StockNASD.GuaDanDataList)
                    {
                        BaseLib.TradeDataManager.StockNASD.GuaDanDataList.Clear();
                    }
                    //韩股
                    lock (BaseLib.TradeDataManager.StockKRX.WeiTuoDataList)
                    {
                        BaseLib.TradeDataManager.StockKRX.WeiTuoDataList.Clear();
                    }
                    lock (BaseLib.TradeDataManager.StockKRX.GuaDanDataList)
                    {
                        BaseLib.TradeDataManager.StockKRX.GuaDanDataList.Clear();
                    }
                    if (GlobalValues.isTradeStockCN)
                    {
                        lock (GlobalValues.WeiTuoDataListStockCN)
                        {
                            GlobalValues.WeiTuoDataListStockCN.Clear();
                        }

                        lock (GlobalValues.GuaDanDataListStockCN)
                        {
                            GlobalValues.GuaDanDataListStockCN.Clear();
                        }
                    }

                    InfoData info = new InfoData();
                    info.InfoType = InfoType.OrderList_Send_FrushInfoStockHK;
                    this.InfoHandler(this, new InfoEvent(info));

                    FreshBtnSet();
                }
            }
            catch (Exception eex)
            {
                GlobalFunctions.logException(eex);
            }
        }

        /// <summary>
        /// Disables refresh and records the click time, this window's key and a global refreshing
        /// flag. FreshBtnReset re-enables the button and clears the flag but keeps the time and
        /// key. Each call here follows a raised refresh message, so a failed user check leaves the
        /// button enabled.
        /// </summary>
        private void FreshBtnSet()
        {
            this.button_Frush.Enabled = false;
            GlobalValues.SearchFormClickFreshDt = DateTime.Now;
            GlobalValues.ClickFreshFormKey = this.GetFromKey();
			GlobalValues.SearchFormIsFreshing = true;
        }

        private void FreshBtnReset()
        {
            this.button_Frush.Enabled = true;
			GlobalValues.SearchFormIsFreshing = false;
        }

        private void dataGrid_WeituoStrategy_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {

        }

        public void SynchroSearchForm()
        {
            try
            {
                // Nothing is sent while linkage between windows is switched off.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }

                if (this.InfoHandler != null &&
                    GlobalValues.needSynSearchWin)
                {
                    // needSynSearchWin is global. Clearing it while the message is handled makes
                    // any nested call, from this window or another, return without sending, so a
                    // handler that starts another sync cannot recurse. The flag is set again
                    // afterwards.
                    GlobalValues.needSynSearchWin = false;
                    BaseLib.InfoData info = new BaseLib.InfoData();
                    info.InfoType = InfoType.Common_ActiveSearchTab;
                    // The payload is this window's key from GetFromKey, not the tab type.
                    info.Info = this.GetFromKey();
                    this.InfoHandler(this, new BaseLib.InfoEvent(info));

                    GlobalValues.needSynSearchWin = true;
                }
            }
            catch (Exception eex)
            {
                GlobalFunctions.logException(eex);

                // Also restored on failure; otherwise one failed send would leave the global flag
                // false and block every later search-window sync.
                GlobalValues.needSynSearchWin = true;
            }
        }

        public void SynchroForm()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }

                if (this.InfoHandler != null && GlobalValues.needSynForm)
                {
                    // Uses the same re-entry guard as SynchroSearchForm, with needSynForm, and
                    // also sends this window's key.
                    GlobalValues.needSynForm = false;
                    BaseLib.InfoData info = new BaseLib.InfoData();
                    info.InfoType = InfoType.Common_SynchroForm;
                    info.Info = this.GetFromKey();
                    this.InfoHandler(this, new BaseLib.InfoEvent(info));

                    GlobalValues.needSynForm = true;
                }
            }
            catch (Exception eex)
            {
                GlobalFunctions.logException(eex);
                // Restored here too, so a thrown handler does not disable form sync for every
                // window from then on.
                GlobalValues.needSynForm = true;
            }
        }

        /// <summary>
        /// 同步委托相关信息
        /// </summary>
        public void SynchroStockInfo()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }

                if (this.InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    // Uses the same re-entry guard, with needSynMarketInfo.
                    GlobalValues.needSynMarketInfo = false;
                    BaseLib.InfoData info = new BaseLib.InfoData();
                    info.InfoType = InfoType.Common_SynchroStockInfo;
                    // Sends the globally selected instrument, which this method does not check for
                    // null.
                    info.Info = GlobalValues.currSelectedStockInfo;
                    this.InfoHandler(this, new BaseLib.InfoEvent(info));

                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception eex)
            {
                GlobalFunctions.logException(eex);

                // Restored on failure so later instrument syncs still run.
                GlobalValues.needSynMarketInfo = true;
            }
        }
    }
}
