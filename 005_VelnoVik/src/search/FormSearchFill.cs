/*
 * Shows the filled trades of several markets in one tabbed window. Each market's grid is set up
 * and bound to a shared global list only when the user may trade that market, and the tabs of the
 * other markets are removed. Other windows drive the form through SendInfoToFrom, which can
 * restyle the grids, switch tabs, re-enable refresh or reload columns. The form raises InfoHandler
 * to ask for fresh data. A refresh clears the selected market's lists, sends the request and
 * disables the button until a reset arrives. outportFilledDetailDataList writes every visible
 * tab's fills and buy and sell totals into an Excel workbook, one sheet per tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

using Microsoft.Office.Interop.Excel;

using static VelnoVik.TradeSearch.FormTradeSearchBase;
using static VelnoVik.TradeSearch.FormTradeSearchFuturesCN;

namespace VelnoVik.search
{
    public partial class FormSearchFill : DummyDoc
    {
        /// <summary>
        /// GetFromKey returns this value and Activated stores it as the active search form key.
        /// FreshBtnSet stores it as the key of the form that started a refresh, and FormClosing
        /// compares against it. It is a constant, so every instance of this form reports the same
        /// key.
        /// </summary>
        public const int FORM_KEY = 1006;

        /// <summary>
        /// 窗体在全局窗体表中的键
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// A failure while building the controls or reading the language is logged and swallowed,
        /// so the constructor still returns a form. A caller cannot tell from here whether
        /// InitializeComponent finished.
        /// </summary>
        public FormSearchFill()
        {
            try
            {
                InitializeComponent();
                // The language is read once from the global setting when the form is built.
                this.winlanguage = GlobalValues.currentLanguage;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Raised by the refresh button with an InfoData that carries only the request type. It is
        /// invoked without a null check, so with no subscriber the click throws and its catch logs
        /// the exception. The history button passes the current subscribers on to the history
        /// window.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Returns the constant kind key, not AddKey; AddKey is this window's slot in the global
        /// form table.
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// Until this is called AddKey stays -1, and FormClosing passes whatever value it holds to
        /// GlobalFunctions.RemoveForm.
        /// </summary>
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        /// <summary>
        /// 供外部调用的方法: 2012 restyles the grids, 1146 selects a market's tab, 1179 enables
        /// the refresh button again, 1198 reloads the columns of the grids that use the given file.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // Style messages reach every grid registered in viewColumnInitFileDic. This branch
                // runs on the caller's thread, while the tab and button branches below go through
                // onUiThread.
                if (obj.InfoType == InfoType.TYP_SET_STYLE)
                {
                    foreach (DoubleBufferDataGridView grid in viewColumnInitFileDic.Keys)
                    {
                        grid.setSearchListStyle(GlobalValues.DrabetorGe);
                    }
                }
                else if (obj.InfoType == InfoType.Common_ActiveSearchTab)
                {
                    // Info is unboxed before the delegate is built, so a non-int or null Info
                    // throws here and is logged, and the delegate captures a plain int rather than
                    // the message object.
                    int tradeType = (int)obj.Info;
                    onUiThread(delegate { changeTabDisplayByType(tradeType); });
                }
                else if (obj.InfoType == InfoType.Fresh_Button_Reset)
                {
                    // Ends one refresh cycle. The button is enabled again and
                    // GlobalValues.SearchFormIsFreshing, which FreshBtnSet raised when the request
                    // went out, is cleared.
                    onUiThread(FreshBtnReset);
                }
                else if (obj.InfoType == InfoType.Column_Head_Changed)
                {
                    // The message carries a column file path. Grids are matched by exact string
                    // equality with the path each was registered under, so the same file written
                    // another way matches none.
                    string filePath = obj.Info.ToString();
                    // The dictionary is copied into a list first, so the loop is unaffected if
                    // ResplaceColumns changes viewColumnInitFileDic. For example, two grids
                    // registered with the same file both reload, and grids registered with other
                    // files keep their columns.
                    foreach (var curr in new List<KeyValuePair<DoubleBufferDataGridView, string>>(viewColumnInitFileDic))
                    {
                        if (curr.Value == filePath)
                        {
                            curr.Key.ResplaceColumns(filePath);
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
        /// Control.Invoke is synchronous. The caller waits until the UI thread has run the action,
        /// and an exception thrown by the action comes back to the caller, where SendInfoToFrom's
        /// catch logs it.
        /// </summary>
        private void onUiThread(Action action)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Grids are built and bound when the form loads, before it is first shown.
        /// </summary>
        private void FormSearchFill_Load(object sender, EventArgs e)
        {
            initData();
        }

        private void FormSearchFill_Activated(object sender, EventArgs e)
        {
            try
            {
                // A floating window that is neither the active content of its float pane nor
                // flagged as activated ignores the event and leaves the global key and the tabs as
                // they are. Otherwise this form becomes the active search form, and its tab
                // follows the order ticket that is currently active.
                if (IsFloat && FloatPane.ActiveContent != this && !IsActivated)
                {
                    return;
                }
                GlobalValues.activedSearchFormKey = GetFromKey();
                changeTabDisplay();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormSearchFill_FormClosing(object sender, FormClosingEventArgs e)
        {
            GlobalFunctions.RemoveForm(AddKey);
            // The active search key is reset to -1 only while it still holds this form's key, so
            // closing leaves a different key set by another form in place.
            if (GlobalValues.activedSearchFormKey == GetFromKey())
            {
                GlobalValues.activedSearchFormKey = -1;
            }
        }

        /// <summary>
        /// 初始化数据: the grids of the markets the user may trade, their data, and the tabs.
        /// </summary>
        public void initData()
        {
            try
            {
                // The context menu is set up first and depends on no trading permission.
                InitContentMenuItem();
                // Each block runs only when the user may trade that market. Grids of other markets
                // get no columns, data source or handlers here, and initTabPage removes their tabs
                // afterwards.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    initDataGridFutures();
                    if (GlobalValues.CanUseINEFlag)
                    {
                        // The INE grid is set up inside the overseas futures block, so its columns
                        // are loaded only when that flag is on as well. Registering it in
                        // viewColumnInitFileDic lets style and column-file messages reach it, and
                        // its double-clicks reuse the handler named for the futures detail grid.
                        dataGrid_FillINE.InitColumns(GlobalValues.ColumnDisplayFile_Fill_INE, false);
                        viewColumnInitFileDic[dataGrid_FillINE] = GlobalValues.ColumnDisplayFile_Fill_INE;
                        // AutoGenerateColumns is turned off before bindData assigns the data
                        // source. Left on, the grid would add a column for each public property of
                        // the bound items, beside the columns loaded from the file.
                        dataGrid_FillINE.AutoGenerateColumns = false;
                        dataGrid_FillINE.CellDoubleClick += DataGridView_FillFutures_CellDoubleClick;
                    }
                }
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    initDataGridStockHK();
                    initDataGridStockAM();
                }
                if (GlobalValues.CanUseStockKRXFlag)
                {
                    initDataGridStockKRX();
                }
                if (GlobalValues.CanUseStockCNFlag)
                {
                    initDataGridStockCN();
                }
                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    initDataGridFuturesCN();
                }
                if (GlobalValues.CanUseSpotFlag)
                {
                    dataGrid_FillSpotGold.InitColumns(GlobalValues.ColumnDisplayFile_Fill_SpotGold, false);
                    viewColumnInitFileDic[dataGrid_FillSpotGold] = GlobalValues.ColumnDisplayFile_Fill_SpotGold;
                    dataGrid_FillSpotGold.AutoGenerateColumns = false;
                }
                // Binding comes after every allowed grid has its columns, and tab removal comes
                // last. bindData also ends by re-enabling the refresh button.
                bindData();
                initTabPage();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Removes the tabs of the markets the user may not trade; the stock tab goes when none of
        /// its sub-tabs is left.
        /// </summary>
        private void initTabPage()
        {
            // Each check mirrors a permission flag used in initData, so a market whose grid was
            // never set up shows no tab. The INE sub-tab is removed by its own flag, whatever the
            // overseas futures flag says.
            if (!GlobalValues.CanUseFuturesOutFlag)
            {
                tabControl_FillSearch.TabPages.Remove(tabPageFutures);
            }
            if (!GlobalValues.CanUseINEFlag)
            {
                tabControl_filledfutures.TabPages.Remove(tabPage_INE);
            }
            if (!GlobalValues.CanUseFuturesInnerFlag)
            {
                tabControl_FillSearch.TabPages.Remove(tabPageFuturesCN);
            }
            if (!GlobalValues.CanUseStockHKAMFlag)
            {
                tabControl_FillStockSearch.TabPages.Remove(tabPageStockHK);
                tabControl_FillStockSearch.TabPages.Remove(tabPageStockAM);
            }
            if (!GlobalValues.CanUseStockKRXFlag)
            {
                tabControl_FillStockSearch.TabPages.Remove(tabPageStockKRX);
            }
            if (!GlobalValues.CanUseStockCNFlag)
            {
                tabControl_FillSearch.TabPages.Remove(tabPageStockCN);
            }
            if (!GlobalValues.CanUseSpotFlag)
            {
                tabControl_FillSearch.TabPages.Remove(tabPageSpotGold);
            }
            // The stock tab holds only the HK, US and Korean sub-tabs. With HKAM off and KRX on,
            // one sub-tab is left and the stock tab stays. With both off, zero are left and the
            // stock tab is removed too.
            if (tabControl_FillStockSearch.TabPages.Count == 0)
            {
                tabControl_FillSearch.TabPages.Remove(tabPageStock);
            }
        }

        /// <summary>
        /// 绑定数据: each market's fill lists to its grids.
        /// </summary>
        public void bindData()
        {
            try
            {
                // The grids are bound to the shared global lists themselves, so a clear or a fill
                // of those lists, such as the one done by the refresh button, shows up in the
                // grids.
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    // Overseas futures feed three grids: fill details, per-contract totals, and
                    // the list named TiaoqiDetailDataList.
                    dataGrid_FillFutures.DataSource = GlobalValues.ChengJiaoDetailDataList;
                    dataGrid_FillFuturesTotal.DataSource = GlobalValues.ChengJiaoDataList;
                    dataGrid_FillFutures_TiaoQi.DataSource = GlobalValues.TiaoqiDetailDataList;
                }
                if (GlobalValues.CanUseINEFlag)
                {
                    dataGrid_FillINE.DataSource = GlobalValues.ChengJiaoDataListDetailIne;
                }
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    dataGrid_FillStockHK.DataSource = TradeDataManager.StockHKEX.ChengJiaoDetailDataList;
                    dataGrid_FillStockAM.DataSource = TradeDataManager.StockNASD.ChengJiaoDetailDataList;
                }
                if (GlobalValues.CanUseStockKRXFlag)
                {
                    dataGrid_FillStockKRX.DataSource = TradeDataManager.StockKRX.ChengJiaoDetailDataList;
                }
                if (GlobalValues.CanUseStockCNFlag)
                {
                    dataGrid_FillStockCN.DataSource = GlobalValues.ChengJiaoDetailDataListStockCN;
                }
                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    dataGrid_FillFuturesCN.DataSource = GlobalValues.ChengJiaoDetailDataListFuturesCN;
                    dataGrid_FillFuturesCN_Total.DataSource = GlobalValues.ChengJiaoDataListFuturesCN;
                }
                if (GlobalValues.CanUseSpotFlag)
                {
                    dataGrid_FillSpotGold.DataSource = GlobalValues.ChengJiaoDetailDataListSpot;
                }
                // Binding finishes by enabling the refresh button and clearing
                // GlobalValues.SearchFormIsFreshing.
                FreshBtnReset();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 获取已选择Tab的类型: 1 HK, 2 futures (9 its INE sub-tab), 3 A-share, 4 domestic futures,
        /// 5 US, 7 spot gold, 8 Korea; -1 for none.
        /// </summary>
        public int getSelectTabType()
        {
            // These codes are the ones changeTabDisplayByType and button_Frush_Click take, so a
            // value read here can be passed to either. For example, the stock tab with its US
            // sub-tab gives 5, and the futures tab gives 9 on the INE sub-tab and 2 on any other.
            TabPage page = tabControl_FillSearch.SelectedTab;
            if (page == tabPageStock)
            {
                TabPage stockPage = tabControl_FillStockSearch.SelectedTab;
                // A stock tab whose sub-tab selection matches none of the three yields -1, and
                // refresh then does nothing.
                return stockPage == tabPageStockHK ? 1 : stockPage == tabPageStockAM ? 5 : stockPage == tabPageStockKRX ? 8 : -1;
            }
            if (page == tabPageFutures)
            {
                return tabControl_filledfutures.SelectedTab == tabPage_INE ? 9 : 2;
            }
            // Any other top-level page, or no selection, falls through to -1.
            return page == tabPageStockCN ? 3 : page == tabPageFuturesCN ? 4 : page == tabPageSpotGold ? 7 : -1;
        }

        /// <summary>
        /// Selects the tab of a market type (the codes getSelectTabType returns).
        /// </summary>
        public void changeTabDisplayByType(int type)
        {
            try
            {
                // Codes 1, 5 and 8 first bring the stock tab forward and then pick the sub-tab.
                // Code 8 is the last choice of the inner conditional, so it selects the Korean
                // sub-tab. Codes handled by no branch, such as -1 or 6, change nothing.
                if (type == 1 || type == 5 || type == 8)
                {
                    tabControl_FillSearch.SelectTab(tabPageStock);
                    tabControl_FillStockSearch.SelectTab(type == 1 ? tabPageStockHK : type == 5 ? tabPageStockAM : tabPageStockKRX);
                }
                else if (type == 2 || type == 9)
                {
                    tabControl_FillSearch.SelectTab(tabPageFutures);
                    // The futures sub-tab is switched only when INE is allowed and the requested
                    // side differs from the current one. Type 9 on a non-INE sub-tab moves to INE,
                    // and type 2 on INE moves to tabPage_total. Type 2 on any other non-INE
                    // sub-tab leaves the user's choice alone.
                    if (GlobalValues.CanUseINEFlag && (type == 9) != (tabControl_filledfutures.SelectedTab == tabPage_INE))
                    {
                        tabControl_filledfutures.SelectTab(type == 9 ? tabPage_INE : tabPage_total);
                    }
                }
                else if (type == 3)
                {
                    tabControl_FillSearch.SelectTab(tabPageStockCN);
                }
                else if (type == 4)
                {
                    tabControl_FillSearch.SelectTab(tabPageFuturesCN);
                }
                else if (type == 7)
                {
                    tabControl_FillSearch.SelectTab(tabPageSpotGold);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Follows the active order ticket (new or old forms by the trade flag): HK, futures,
        /// A-share, domestic futures or US stock.
        /// </summary>
        public void changeTabDisplay()
        {
            // Both arrays list the order-ticket window IDs in one fixed order: HK, futures,
            // A-share, domestic futures, US. GlobalValues.useNewTradeFlag picks the new IDs or the
            // old ones.
            int[] keys = GlobalValues.useNewTradeFlag
                ? new int[] { GlobalFormIDDefine.FormTradeStockHK, GlobalFormIDDefine.FormTradeFutures, GlobalFormIDDefine.FormTradeStockCN, GlobalFormIDDefine.FormTradeFuturesCN, GlobalFormIDDefine.FormTradeStockAM }
                : new int[] { GlobalFormIDDefine.FormTradeStockHKOld, GlobalFormIDDefine.FormTradeFuturesOld, GlobalFormIDDefine.FormTradeStockCNOld, GlobalFormIDDefine.FormTradeFuturesCNOld, GlobalFormIDDefine.FormTradeStockAMOld };
            // The position found here maps, in the same order, onto the tab codes 1 to 5. For
            // example, an active key equal to the A-share ticket ID gives index 2, then code 3,
            // then the A-share tab. A key not in the array gives -1. Korean stock and spot have no
            // entry, so this method never selects their tabs.
            int index = Array.IndexOf(keys, GlobalValues.activedTradeFormKey);
            // The ticket must also still be in the global form table, so an active key left over
            // from a closed ticket does not move the tab.
            if (index >= 0 && GlobalFunctions.FormIsExist(keys[index]))
            {
                changeTabDisplayByType(new int[] { 1, 2, 3, 4, 5 }[index]);
            }
        }

        /// <summary>
        /// Marks a refresh as under way. The button is disabled, and the click time, this form's
        /// key and the busy flag are stored in GlobalValues. FreshBtnReset undoes the button and
        /// the flag but leaves the time and the key.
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

        /// <summary>
        /// 刷新: clears the selected market's fill lists and asks for them again (1120 HK and
        /// Korean stocks, 1123 US stocks, 1122 A-shares, 1121 futures, 1132 domestic futures, 1214
        /// spot), once that market has a logged-in user.
        /// </summary>
        private void button_Frush_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("成交查询窗体刷新按钮操作");
                int type = getSelectTabType();
                // Every branch that goes on assigns infoType, and the last else returns instead.
                int infoType;
                // The HK stock user and its message key are defaults. They serve types 1 and 8,
                // and the spot branch changes only the user, so spot keeps the HK message key.
                string user = GlobalValues.CurrentUserStockHK;
                string noUserMsg = "Msg_Content_100058";
                // For any stock code all three stock lists are emptied here, before the user check
                // below. With no user logged in they are already empty when the message shows.
                // Korea is checked against the HK stock user, like HK itself.
                if (type == 1 || type == 8 || type == 5)
                {
                    infoType = type == 5 ? 1123 : 1120;
                    if (type == 5)
                    {
                        user = GlobalValues.CurrentUserStockAM;
                        noUserMsg = "Msg_Content_100061";
                    }
                    TradeDataManager.StockHKEX.ChengJiaoDetailDataList.Clear();
                    TradeDataManager.StockNASD.ChengJiaoDetailDataList.Clear();
                    TradeDataManager.StockKRX.ChengJiaoDetailDataList.Clear();
                }
                else if (type == 2 || type == 9)
                {
                    infoType = InfoType.FillSearch_Send_FrushInfoFutures;
                    user = GlobalValues.CurrentUserFutures;
                    noUserMsg = "Msg_Content_100059";
                }
                else if (type == 3)
                {
                    infoType = InfoType.FillSearch_Send_FrushInfoStockCN;
                    user = GlobalValues.CurrentUserStockCN;
                    noUserMsg = "Msg_Content_100060";
                }
                else if (type == 4)
                {
                    infoType = InfoType.FillSearch_Send_FrushInfoFuturesInner;
                    // Under GlobalValues.InnerTradeFlag the domestic futures tab uses the futures
                    // account, and otherwise its own inner account. The futures message key is
                    // used either way.
                    user = GlobalValues.InnerTradeFlag ? GlobalValues.CurrentUserFutures : GlobalValues.CurrentUserFuturesInner;
                    noUserMsg = "Msg_Content_100059";
                }
                else if (type == 7)
                {
                    infoType = InfoType.OrderList_Send_FrushInfoSpot;
                    user = GlobalValues.CurrentUserSpot;
                }
                else
                {
                    // Code -1, meaning no tab or no sub-tab selected, ends here without a message,
                    // without clearing anything and without touching the button.
                    return;
                }
                // With no user for the chosen market, the text for the message key is shown and no
                // request is sent. For non-stock types nothing has been cleared yet at this point.
                if (string.IsNullOrEmpty(user))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(noUserMsg));
                    return;
                }
                // Futures and INE share one refresh, so both detail lists and the list named
                // TiaoqiDetailDataList are cleared together, whichever futures sub-tab was
                // selected.
                if (type == 2 || type == 9)
                {
                    GlobalValues.ChengJiaoDetailDataList.Clear();
                    GlobalValues.TiaoqiDetailDataList.Clear();
                    GlobalValues.ChengJiaoDataListDetailIne.Clear();
                    GlobalValues.isFrushFuturesCN = true;
                }
                else if (type == 3)
                {
                    GlobalValues.ChengJiaoDetailDataListStockCN.Clear();
                }
                else if (type == 4)
                {
                    GlobalValues.ChengJiaoDataListFuturesCN.Clear();
                    GlobalValues.ChengJiaoDetailDataListFuturesCN.Clear();
                    // The domestic futures tab clears both its detail and totals lists. The
                    // futures refresh flag is raised only under GlobalValues.InnerTradeFlag, the
                    // same condition that makes this tab use the futures user above.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        GlobalValues.isFrushFutures = true;
                    }
                    GlobalValues.isFrushFilledDataList = true;
                }
                // Spot (7) clears no list here. Only its request goes out.
                InfoData info = new InfoData();
                info.InfoType = infoType;
                // Whatever receives InfoHandler decides what to fetch from the type alone. If the
                // call throws, FreshBtnSet below is skipped and the button stays enabled.
                InfoHandler(this, new InfoEvent(info));
                // The button is disabled only after the request has been raised.
                FreshBtnSet();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 查询历史成交 of the futures account (market "0").
        /// </summary>
        private void button_searchHistory_Click(object sender, EventArgs e)
        {
            // Only the futures user is checked. Without it the futures no-user message is shown
            // and no window opens. This handler has no catch of its own.
            GlobalFunctions.logOperation("成交查询窗体查询历史成交记录按钮操作");
            if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
            {
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                return;
            }
            // GlobalValues.isNewHistorySearch chooses between two history windows. Both are
            // created with market "0" and used through FormInterface.
            FormInterface history = GlobalValues.isNewHistorySearch ? (FormInterface)new FormTransactionHistory("0") : new FormSearchFilledHistory("0");
            // Adds the delegates subscribed to this form right now. Handlers that subscribe to
            // this form later are not forwarded to the history window.
            history.InfoHandler += InfoHandler;
            // The window is put in the global form table before ShowDialog, which blocks this
            // handler until the dialog closes.
            GlobalFunctions.AddForm(history);
            (history as Form).ShowDialog();
        }

        /// <summary>
        /// Sends the instrument of the clicked fill row (detail or total) to the linked windows.
        /// </summary>
        private void sendRowStockInfo(object sender, DataGridViewCellEventArgs e, Func<string, StockInfo> lookup)
        {
            try
            {
                DataGridView grid = sender as DataGridView;
                // Stops on a sender that is not a grid, missing event data, header clicks
                // (RowIndex -1) and indexes past the last row.
                if (grid == null || e == null || e.RowIndex < 0 || e.RowIndex >= grid.Rows.Count)
                {
                    return;
                }
                object row = grid.Rows[e.RowIndex].DataBoundItem;
                // Detail rows are tested before total rows. A bound item of any other type, or a
                // row with no bound item, gives a null code.
                string code = row is ChengJiaoDetailInfo ? ((ChengJiaoDetailInfo)row).code : row is ChengJiaoInfo ? ((ChengJiaoInfo)row).code : null;
                if (!String.IsNullOrEmpty(code))
                {
                    // Empty and missing codes stop here, so lookup never receives them. Whatever
                    // lookup returns goes straight to sendStockInfo.
                    sendStockInfo(lookup(code));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGridView_FillFutures_TiaoQi_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // These wrappers only choose the lookup. Overseas futures grids use
            // getStockInfoFutures, and domestic futures grids use getStockInfoFuturesInner.
            sendRowStockInfo(sender, e, GlobalFunctions.getStockInfoFutures);
        }

        private void DataGridView_FillFuturesTotal_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            sendRowStockInfo(sender, e, GlobalFunctions.getStockInfoFutures);
        }

        private void DataGridView_FillFuturesCN_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            sendRowStockInfo(sender, e, GlobalFunctions.getStockInfoFuturesInner);
        }

        private void DataGridView_FillFuturesCNTotal_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            sendRowStockInfo(sender, e, GlobalFunctions.getStockInfoFuturesInner);
        }

        private void dataGrid_FillStockHK_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            sendRowStockInfo(sender, e, GlobalFunctions.getStockInfoStockHK);
        }

        /// <summary>
        /// The US and Korean grids resolve codes through getStockInfoStockHK too, and are wired
        /// here for both single and double clicks.
        /// </summary>
        private void dataGrid_FillStockAM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            sendRowStockInfo(sender, e, GlobalFunctions.getStockInfoStockHK);
        }

        private void dataGrid_FillStockKRX_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            sendRowStockInfo(sender, e, GlobalFunctions.getStockInfoStockHK);
        }

        private void DataGridView_FillStockAM_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            sendRowStockInfo(sender, e, GlobalFunctions.getStockInfoStockHK);
        }

        private void DataGridView_FillStockKRX_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            sendRowStockInfo(sender, e, GlobalFunctions.getStockInfoStockHK);
        }

        private void DataGridView_FillStockKRX_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Korean grid formatting and rows-added events are handed to the HK grid handlers, so
            // the Korean grid behaves the same on those events.
            DataGridView_FillStockHK_CellFormatting(sender, e);
        }

        private void dataGrid_FillStockKRX_RowsAdded(object sender, EventArgs e)
        {
            dataGrid_FillStockHK_RowsAdded(sender, e);
        }

        /// <summary>
        /// Builds one workbook and saves it to fileName. Each top-level tab gets a sheet, but the
        /// stock tab becomes one sheet per stock sub-tab. Each sheet has a notice line, bilingual
        /// titles, the user and date, Chinese and English header rows, one row per fill and a
        /// totals row.
        /// </summary>
        private void outportFilledDetailDataList(String fileName)
        {
            try
            {
                // 如果已存在，则删除旧的报表
                if (System.IO.File.Exists(fileName))
                {
                    // The old report is removed first, so SaveAs below never finds a file at this
                    // path. If the file is locked, Delete throws and the outer catch logs it and
                    // throws it on.
                    // This runs before Excel is checked, so a failed start still leaves no report
                    // at the path.
                    System.IO.File.Delete(fileName);
                }

                // 定义工作簿
                Microsoft.Office.Interop.Excel.Application excelApp = ExcelFunction.CreateExcelApp(false, false, false);
                // When CreateExcelApp returns null the method ends normally, without an exception
                // to the caller.
                if (excelApp == null)
                {
                    return;
                }
                try
                {
                    // row is the 1-based Excel row on the current sheet and starts again at 4 for
                    // each sheet. rowTmp is the 1-based index of the worksheet being filled and
                    // only grows, apart from one step back at the stock tab.
                    Int32 row = 0;
                    Int32 rowTmp = 0;
                    Int32 sheetNum = 0;

                    Microsoft.Office.Interop.Excel.Workbook xlBook = excelApp.Workbooks.Add(Type.Missing);
                    // The stock tab counts as its sub-tabs rather than as itself, hence the minus
                    // one. For example, futures, stock, A-share and spot tabs (4) plus HK, US and
                    // Korean sub-tabs (3) give 4 + 3 - 1 = 6 sheets.
                    sheetNum = this.tabControl_FillSearch.TabPages.Count + this.tabControl_FillStockSearch.TabPages.Count - 1;

                    // 处理Sheet跳数超过三个的情况
                    for (int i = xlBook.Sheets.Count; i < sheetNum; i++)
                    {
                        // Sheets are only added, never removed, so a new workbook that already has
                        // enough keeps any extras. Where Excel puts each new sheet does not
                        // matter, because sheets are fetched by index below.
                        xlBook.Sheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    // Pages are visited in tab order, so sheet order follows tab order, and a
                    // removed tab gets no sheet.
                    foreach (TabPage page in this.tabControl_FillSearch.TabPages)
                    {
                        // The pre-increment takes the next unused worksheet, since Excel worksheet
                        // indexes start at 1.
                        Microsoft.Office.Interop.Excel.Worksheet sheet = xlBook.Worksheets[++rowTmp] as Microsoft.Office.Interop.Excel.Worksheet;
                        String pageName = page.Text;

                        // The tab caption becomes the sheet name. Excel rejects a duplicate or
                        // invalid sheet name with an exception. The catch below then logs it and
                        // throws it on, and the workbook is never saved.
                        sheet.Name = pageName;

                        // The notice goes in row 1 and the titles start at row 4, leaving rows 2
                        // and 3 empty.
                        row = 4;

                        // Layouts are chosen by comparing captions, not page objects, and the
                        // first matching caption wins. Domestic futures spans A to O because it
                        // has an extra open/close column at G, which moves buy, sell, price,
                        // premium, commission and currency one column right of the overseas
                        // layout.
                        if (pageName == this.tabPageFuturesCN.Text)
                        {
                            ExcelFunction.SetRangeValue(sheet, "A" + 1, "O" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                            ExcelFunction.SetRangeValue(sheet, "A" + row, "O" + row, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, "A" + row, "O" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;
                            row++;

                            // Trace of this header: title at row 4 and English subtitle at 5, row
                            // 6 empty, user label and value at 7, date at 8, row 9 empty, Chinese
                            // headers at 10 and English headers at 11. The user shown is the
                            // futures account and its name.
                            ExcelFunction.SetRangeValue(sheet, "K" + row, "M" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "N" + row, "O" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " +
                                GlobalValues.CurrentFuturesUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, "J" + row, "M" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "N" + row, "O" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);

                            row++;
                            row++;

                            // Each header spans the columns its value uses. Time is A to B, fill
                            // number C and contract D to F. The sums in the totals row land under
                            // the buy (H) and sell (I) headers of this layout.
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "开/平", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("L", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("M", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("O", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            // The English header row repeats the spans of the Chinese row above
                            // it, so each column has both captions.
                            row++;

                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Open/Close", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("L", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("M", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("O", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }
                        else if (pageName == this.tabPageFutures.Text)
                        {
                            // Overseas futures uses the same header sequence as domestic futures
                            // but has fourteen columns, A to N, with no open/close column. Buy is
                            // G, sell H, price I, premium J to K, commission L to M and currency
                            // N.
                            ExcelFunction.SetRangeValue(sheet, "A" + 1, "N" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                            ExcelFunction.SetRangeValue(sheet, "A" + row, "N" + row, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, "A" + row, "N" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;
                            row++;

                            // The user and date labels end at L, one column left of the domestic
                            // layout, and their values sit in M to N.
                            ExcelFunction.SetRangeValue(sheet, "K" + row, "L" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "M" + row, "N" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserFutures + " " +
                                GlobalValues.CurrentFuturesUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, "J" + row, "L" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "M" + row, "N" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);

                            row++;
                            row++;

                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("K", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "权利金", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", row), ExcelFunction.getCellName("M", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "手续费", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("N", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("K", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Premium", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", row), ExcelFunction.getCellName("M", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Commission", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("N", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }
                        else if (pageName == this.tabPageStock.Text)
                        {
                            // 股票按各市场分页输出
                            rowTmp = rowTmp - 1;

                            // rowTmp was stepped back above, so the first sub-tab gets the sheet
                            // just fetched for the stock page and renames it. For example, futures
                            // on sheet 1 and the stock tab on sheet 2 give rowTmp 1; then HK takes
                            // sheet 2, US 3 and Korea 4, and the next top-level tab continues at
                            // 5.
                            foreach (TabPage pageStock in this.tabControl_FillStockSearch.TabPages)
                            {
                                rowTmp++;
                                
                                Microsoft.Office.Interop.Excel.Worksheet sheetStock = xlBook.Worksheets[rowTmp] as Microsoft.Office.Interop.Excel.Worksheet;
                                String pageStockName = pageStock.Text;

                                // The sub-tab caption replaces the stock page caption, which on
                                // the first pass had been set on this same sheet.
                                sheetStock.Name = pageStockName;

                                row = 4;
                                
                                ExcelFunction.SetRangeValue(sheetStock, "A" + 1, "J" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true,
                                    ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                                ExcelFunction.SetRangeValue(sheetStock, "A" + row, "J" + row, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true,
                                    ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                                row++;

                                ExcelFunction.SetRangeValue(sheetStock, "A" + row, "J" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true,
                                    ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                                row++;
                                row++;

                                // Every stock sheet, the US and Korean ones included, shows the HK
                                // stock user and the stock user name.
                                ExcelFunction.SetRangeValue(sheetStock, "G" + row, "H" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, "I" + row, "J" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserStockHK + " " +
                                    GlobalValues.CurrentStockUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                                row++;

                                ExcelFunction.SetRangeValue(sheetStock, "F" + row, "H" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, "I" + row, "J" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING,
                                    0, 0, 0, 0, false, 0, false, false);

                                row++;
                                row++;

                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                    "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                                row++;

                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                    "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                    "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                                // The counters are declared inside the sub-tab loop, so each
                                // sheet's totals cover only its own market.
                                Int32 buySum = 0;
                                Int32 soldSum = 0;
                                Int32 buyQty = 0;
                                Int32 soldQty = 0;

                                // The data list is chosen by matching the sub-tab caption with
                                // known page captions. A caption that matches none writes no fill
                                // rows and leaves both totals at 0.
                                if (pageStockName == this.tabPageStockHK.Text)
                                {
                                    // 香港成交明细
                                    foreach (ChengJiaoDetailInfo infoStock in TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                                    {
                                        // WriteFilledInfoRow takes the current row, returns the
                                        // row to continue from, and reports that fill's buy and
                                        // sell quantities through its out parameters. For example,
                                        // two fills reporting (100, 0) and (0, 300) leave buySum
                                        // 100 and soldSum 300.
                                        row = WriteFilledInfoRow(infoStock, row, sheetStock, out buyQty, out soldQty);
                                        buySum += buyQty;
                                        soldSum += soldQty;
                                    }
                                }
                                else if (pageStockName == this.tabPageStockCN.Text)
                                {
                                    // 中国成交明细
                                    foreach (ChengJiaoDetailInfo infoStock in GlobalValues.ChengJiaoDetailDataListStockCN)
                                    {
                                        row = WriteFilledInfoRow(infoStock, row, sheetStock, out buyQty, out soldQty);
                                        buySum += buyQty;
                                        soldSum += soldQty;
                                    }
                                }
                                else if (pageStockName == this.tabPageStockAM.Text)
                                {
                                    // 美国成交明细
                                    foreach (ChengJiaoDetailInfo infoStock in TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                                    {
                                        row = WriteFilledInfoRow(infoStock, row, sheetStock, out buyQty, out soldQty);
                                        buySum += buyQty;
                                        soldSum += soldQty;
                                    }
                                }
                                else if (pageStockName == this.tabPageStockKRX.Text)
                                {
                                    // 韩国成交明细
                                    foreach (ChengJiaoDetailInfo infoStock in TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                                    {
                                        row = WriteFilledInfoRow(infoStock, row, sheetStock, out buyQty, out soldQty);
                                        buySum += buyQty;
                                        soldSum += soldQty;
                                    }
                                }

                                // The totals go one row below the row WriteFilledInfoRow last
                                // returned, or below the English header row when there are no
                                // fills. The label spans E to F, with the sums in G and H under
                                // the buy and sell headers.
                                row++;

                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                    "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                    buySum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                    soldSum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);

                                row++;

                                // A range from A to J with empty text is written one row below the
                                // totals, closing the sub-sheet.
                                ExcelFunction.SetRangeValue(sheetStock, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true,
                                    ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            }
                        }
                        else
                        {
                            // Any other top-level page, such as A-share or spot gold, gets the
                            // ten-column header, again showing the HK stock user and the stock
                            // user name.
                            ExcelFunction.SetRangeValue(sheet, "A" + 1, "J" + 1, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_LEFT, GlobalFunctions.getTxtByKey("Common_FilledReport_Notic"), true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, true);
                            ExcelFunction.SetRangeValue(sheet, "A" + row, "J" + row, ExcelFunction.FONT_LARGE_SIZE, ExcelFunction.ALIGN_CENTER, "客户成交明细", true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, "A" + row, "J" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "CLIENT FILLED DETAIL", true,
                                ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;
                            row++;

                            ExcelFunction.SetRangeValue(sheet, "G" + row, "H" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "客户 User：", true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "I" + row, "J" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, GlobalValues.CurrentUserStockHK + " " +
                                GlobalValues.CurrentStockUserName, true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, "F" + row, "H" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_RIGHT, "制表日期 Make Date：", true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, "I" + row, "J" + row, ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_LEFT, DateTime.Now.ToString("yyyy-MM-dd"), true, ExcelFunction.FORMAT_STRING,
                                0, 0, 0, 0, false, 0, false, false);

                            row++;
                            row++;

                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "成交时间", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "成交编码", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "合约", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "买", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "卖", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "成交价", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "币种", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);

                            row++;

                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("B", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Filled Time", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("C", row), ExcelFunction.getCellName("C", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Filled No", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("D", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Contract", true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Buy", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Sell", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                "Price", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                            ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_CENTER,
                                "Currency", false, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, ExcelFunction.LINE_NONE, true, 0, false, false);
                        }

                        // The stock page wrote its own rows and totals in its sub-sheet loop, so
                        // it is skipped here. Every other page gets its rows and a totals row now.
                        if (pageName != this.tabPageStock.Text)
                        {
                            // 总计金额
                            Int32 sum = 0;
                            // Quantities add up as Int32, and premium and commission as Decimal.
                            // Only the two futures pages add to the Decimal sums, so they stay 0
                            // on every other sheet.
                            Int32 soldSum = 0;
                            Decimal royaltySum = 0;
                            Decimal shouxufeiSum = 0;
                            Int32 buyQty = 0;
                            Int32 soldQty = 0;

                            // Rows come from the list whose page caption matches. The spot page
                            // matches no branch, so its sheet gets headers and a totals row of 0
                            // and 0 but no fill rows.
                            if (pageName == this.tabPageStockHK.Text)
                            {
                                foreach (ChengJiaoDetailInfo info in TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                                {
                                    row = WriteFilledInfoRow(info, row, sheet, out buyQty, out soldQty);
                                    sum += buyQty;
                                    soldSum += soldQty;
                                }
                            }
                            else if (pageName == this.tabPageFutures.Text)
                            {
                                // Only the detail list is written for the overseas futures tab.
                                // Its INE fills and per-contract totals do not reach any sheet.
                                foreach (ChengJiaoDetailInfo info in GlobalValues.ChengJiaoDetailDataList)
                                {
                                    row = WriteFilledInfoRowFutures(info, row, sheet, out buyQty, out soldQty);
                                    sum += buyQty;
                                    soldSum += soldQty;
                                    // Each fill's royalty and shouxufei go through
                                    // GlobalFunctions.PaseDecimal before being added. If two fills
                                    // give 12.5 and -2.5, royaltySum ends at 10.0.
                                    royaltySum += GlobalFunctions.PaseDecimal(info.royalty);
                                    shouxufeiSum += GlobalFunctions.PaseDecimal(info.shouxufei);
                                }
                            }
                            else if (pageName == this.tabPageStockCN.Text)
                            {
                                foreach (ChengJiaoDetailInfo info in GlobalValues.ChengJiaoDetailDataListStockCN)
                                {
                                    row = WriteFilledInfoRow(info, row, sheet, out buyQty, out soldQty);
                                    sum += buyQty;
                                    soldSum += soldQty;
                                }
                            }
                            else if (pageName == this.tabPageFuturesCN.Text)
                            {
                                foreach (ChengJiaoDetailInfo info in GlobalValues.ChengJiaoDetailDataListFuturesCN)
                                {
                                    // Domestic futures rows go through
                                    // WriteFilledInfoRowFuturesCN, which receives and returns the
                                    // row the same way as the other row writers.
                                    row = WriteFilledInfoRowFuturesCN(info, row, sheet, out buyQty, out soldQty);
                                    sum += buyQty;
                                    soldSum += soldQty;
                                    royaltySum += GlobalFunctions.PaseDecimal(info.royalty);
                                    shouxufeiSum += GlobalFunctions.PaseDecimal(info.shouxufei);
                                }
                            }
                            else if (pageName == this.tabPageStockAM.Text)
                            {
                                foreach (ChengJiaoDetailInfo info in TradeDataManager.StockNASD.ChengJiaoDetailDataList)
                                {
                                    row = WriteFilledInfoRow(info, row, sheet, out buyQty, out soldQty);
                                    sum += buyQty;
                                    soldSum += soldQty;
                                }
                            }

                            // The totals row follows each sheet's own header columns. Domestic
                            // futures puts the buy and sell sums in H and I, while overseas
                            // futures and the other pages use G and H.
                            if (pageName == this.tabPageFuturesCN.Text)
                            {
                                row++;

                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        sum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("I", row), ExcelFunction.getCellName("I", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        soldSum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);

                                // A premium total of exactly zero leaves the premium cells empty,
                                // while the commission total is written even when it is zero. For
                                // example, premiums of 5 and -5 sum to 0, so K to L stays blank.
                                if (royaltySum != Decimal.Zero)
                                {
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("K", row), ExcelFunction.getCellName("L", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                            royaltySum, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                }

                                // The Decimal totals are written with the string format flag,
                                // while the integer quantity sums use the number format.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("M", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        shouxufeiSum, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);

                                row++;

                                // The closing range with empty text spans the full domestic
                                // futures width, A to O.
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("O", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true,
                                    ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            }
                            else if (pageName == this.tabPageFutures.Text)
                            {
                                // Overseas futures uses the same totals sequence one column to the
                                // left: buy G, sell H, premium J to K, commission L to M, and a
                                // closing range from A to N.
                                row++;

                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        sum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        soldSum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);

                                if (royaltySum != Decimal.Zero)
                                {
                                    ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("J", row), ExcelFunction.getCellName("K", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                            royaltySum, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                }

                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("L", row), ExcelFunction.getCellName("M", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        shouxufeiSum, true, ExcelFunction.FORMAT_STRING, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);

                                row++;

                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("N", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true,
                                    ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            }
                            else
                            {
                                // The remaining pages, such as A-share and spot, get only the buy
                                // and sell sums at G and H and a closing range from A to J.
                                row++;

                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("E", row), ExcelFunction.getCellName("F", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        "总合计 Total：", true, ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("G", row), ExcelFunction.getCellName("G", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        sum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);
                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("H", row), ExcelFunction.getCellName("H", row), ExcelFunction.FONT_LITTLE_SIZE, ExcelFunction.ALIGN_RIGHT,
                                        soldSum, false, ExcelFunction.FORMAT_NUMBER, ExcelFunction.LINE_SOLID_DOTTED, 0, 0, 0, false, 0, false, false);

                                row++;

                                ExcelFunction.SetRangeValue(sheet, ExcelFunction.getCellName("A", row), ExcelFunction.getCellName("J", row), ExcelFunction.FONT_NORMAL_SIZE, ExcelFunction.ALIGN_CENTER, "", true,
                                    ExcelFunction.FORMAT_STRING, 0, 0, 0, 0, false, 0, false, false);
                            }
                        }
                    }

                    // 保存工作簿
                    xlBook.SaveAs(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    if (xlBook != null)
                    {
                        // Closing the workbook after SaveAs leaves Excel with no open workbook
                        // before Quit runs in the finally block.
                        xlBook.Close(true, fileName, false);
                    }

                    // Dropping this reference lets the workbook wrapper be reclaimed by the
                    // collection in the finally block.
                    xlBook = null;
                }
                catch (Exception ex)
                {
                    // A failure anywhere after Excel starts is logged and thrown on. Nothing is saved
                    // if it happens before SaveAs, and the finally block still shuts Excel down.
                    GlobalFunctions.logException(ex);
                    throw;
                }
                finally
                {
                    Int32 gen = 0;
                    // The generation is read while the reference is still held, because
                    // GC.GetGeneration needs the object. excelApp cannot be null here, as the null
                    // case returned before this try.
                    gen = GC.GetGeneration(excelApp);

                    if (excelApp != null)
                    {
                        // Quit runs on success and on failure alike, so the Excel instance started
                        // above is asked to close in both cases.
                        excelApp.Quit();
                        excelApp = null;
                    }
                    // With the variable cleared, a collection up to that generation can reclaim
                    // the Excel application wrapper.
                    GC.Collect(gen);
                }
            }
            catch (Exception ex)
            {
                // This catches failures in the delete and in starting Excel. Like the inner catch,
                // it logs and throws on, so the caller learns that no file was written.
                GlobalFunctions.logException(ex);
                throw;
            }
        }
    }
}
