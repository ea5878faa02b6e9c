/*
 * Runs the lifecycle, tab choice, quick keys and modify action of a docked form that shows order
 * records in one grid per market tab. On activation it stores its key in
 * GlobalValues.activedSearchFormKey and moves to the tab that matches the active trade form. On
 * closing it saves the grids' column layouts, removes itself from the form registry and resets
 * that key to -1. changeTabDisplayByType lets callers choose a tab by a numeric market type
 * instead, and both tab paths end by calling showHideModifyButton. The modify button checks the
 * selected row of the visible tab and passes a typed InfoData message to InfoHandler; quick keys
 * and the cancel-all button go to cancelAll and button_Cancel_Selected_Click. Each handler wraps
 * its whole body in try/catch, so exceptions are logged rather than passed up to the UI event
 * loop.
 */
namespace VelnoVik.search
{
    using BaseLib;
    using BaseLib.Bean;
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    public partial class FormSearchGuaDan : DummyDoc, FormInterface
    {
        /// <summary>
        /// Saves the column layout of six grids and then unregisters the form. For each grid,
        /// GetConfigFileOrDefaultFile is called with a GlobalValues file name, and its result goes
        /// to SavehangqingheadInfo together with the grid and that same name. All steps share one
        /// try block, so if any save throws, the later saves, RemoveForm and the key reset are
        /// skipped and only the exception is logged.
        /// </summary>
        private void FormSearchGuaDan_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                try
                {
                    GlobalFunctions.logOperation("挂单查询窗体关闭操作");
                    string futuresFile = GlobalValues.ColumnDisplayFile_GuaDan_Futures;
                    string stockCNFile = GlobalValues.ColumnDisplayFile_GuaDan_StockCN;
                    string stockHKFile = GlobalValues.ColumnDisplayFile_GuaDan_StockHK;
                    string futuresCNFile = GlobalValues.ColumnDisplayFile_GuaDan_FuturesCN;
                    string stockAMFile = GlobalValues.ColumnDisplayFile_GuaDan_StockAM;
                    string spotGoldFile = GlobalValues.ColumnDisplayFile_GuaDan_SpotGold;
                    string futuresPath = "";
                    string stockCNPath = "";
                    string stockHKPath = "";
                    string futuresCNPath = "";
                    string stockAMPath = "";
                    string spotGoldPath = "";
                    futuresPath = GlobalFunctions.GetConfigFileOrDefaultFile(futuresFile);
                    stockCNPath = GlobalFunctions.GetConfigFileOrDefaultFile(stockCNFile);
                    stockHKPath = GlobalFunctions.GetConfigFileOrDefaultFile(stockHKFile);
                    futuresCNPath = GlobalFunctions.GetConfigFileOrDefaultFile(futuresCNFile);
                    stockAMPath = GlobalFunctions.GetConfigFileOrDefaultFile(stockAMFile);
                    spotGoldPath = GlobalFunctions.GetConfigFileOrDefaultFile(spotGoldFile);
                    GlobalFunctions.SavehangqingheadInfo(dataGrid_GuaDanFutures, futuresPath, futuresFile);
                    GlobalFunctions.SavehangqingheadInfo(dataGrid_GuaDanStockHK, stockHKPath, stockHKFile);
                    GlobalFunctions.SavehangqingheadInfo(dataGrid_GuaDanStockCN, stockCNPath, stockCNFile);
                    GlobalFunctions.SavehangqingheadInfo(dataGrid_GuaDanFuturesCN, futuresCNPath, futuresCNFile);
                    GlobalFunctions.SavehangqingheadInfo(dataGrid_GuaDanStockAM, stockAMPath, stockAMFile);
                    GlobalFunctions.SavehangqingheadInfo(dataGrid_GuaDanSpotGold, spotGoldPath, spotGoldFile);
                    GlobalFunctions.RemoveForm(AddKey);
                    // Resetting to -1 after removal leaves no search form marked active once this
                    // one is gone; the Activated handler sets the key again from GetFromKey.
                    GlobalValues.activedSearchFormKey = -1;
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormSearchGuaDan_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("挂单查询窗体激活操作");
                // A floating form can get Activated while other content is active in its float
                // pane. Unless IsActivated is set, returning here stops it from overwriting
                // activedSearchFormKey and switching tabs.
                if (IsFloat && FloatPane.ActiveContent != this && !IsActivated)
                {
                    return;
                }
                // This form's key is published as the active search form first. changeTabDisplay
                // then follows the active trade form, and moveButtons runs only after the tab has
                // been settled.
                GlobalValues.activedSearchFormKey = GetFromKey();
                changeTabDisplay();
                moveButtons();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Selects a top-level tab, and for some types a sub-tab, from a numeric market type. 1, 5
        /// and 8 open the stock page with the HK, AM or KRX sub-tab; 2 and 9 open futures; 3, 4 and
        /// 7 each open a single page. A value with no branch, such as 0 or 6, changes no tab but
        /// still refreshes the modify button.
        /// </summary>
        public void changeTabDisplayByType(int type)
        {
            try
            {
                if (type == 1)
                {
                    tabControl_GuaDanSearch.SelectTab(tabPageStock);
                    tabControl_GuaDanStockSearch.SelectTab(tabPageStockHK);
                }
                else if (type == 2)
                {
                    tabControl_GuaDanSearch.SelectTab(tabPageFutures);
                    // When INE is enabled, type 2 moves off the INE sub-tab onto the general
                    // futures sub-tab. When INE is disabled, the futures sub-tab is left as it
                    // was.
                    if (GlobalValues.CanUseINEFlag && tabControlEx_futures.SelectedTab == tabPage_INE)
                    {
                        tabControlEx_futures.SelectTab(tabPage_futures);
                    }
                }
                else if (type == 3)
                {
                    tabControl_GuaDanSearch.SelectTab(tabPageStockCN);
                }
                else if (type == 4)
                {
                    tabControl_GuaDanSearch.SelectTab(tabPageFuturesCN);
                }
                else if (type == 5)
                {
                    tabControl_GuaDanSearch.SelectTab(tabPageStock);
                    tabControl_GuaDanStockSearch.SelectTab(tabPageStockAM);
                }
                else if (type == 7)
                {
                    tabControl_GuaDanSearch.SelectTab(tabPageSpotGold);
                }
                else if (type == 8)
                {
                    tabControl_GuaDanSearch.SelectTab(tabPageStock);
                    tabControl_GuaDanStockSearch.SelectTab(tabPageStockKRX);
                }
                else if (type == 9)
                {
                    tabControl_GuaDanSearch.SelectTab(tabPageFutures);
                    // Type 9 mirrors type 2: it switches to the INE sub-tab only when INE use is
                    // allowed; otherwise only the futures page is selected.
                    if (GlobalValues.CanUseINEFlag && tabControlEx_futures.SelectedTab != tabPage_INE)
                    {
                        tabControlEx_futures.SelectTab(tabPage_INE);
                    }
                }
                // Runs after every branch, including unmatched types, so the modify button matches
                // whichever tab ended up selected.
                showHideModifyButton();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Follows the trade form that is currently active. A form key counts only if that form
        /// exists and also equals activedTradeFormKey, so a stale key for a closed form is ignored.
        /// For example, with useNewTradeFlag off and activedTradeFormKey 1020 for an open form, the
        /// futures page is selected. If nothing matches, the tabs stay unchanged and only the
        /// modify button is refreshed.
        /// </summary>
        public void changeTabDisplay()
        {
            try
            {
                // useNewTradeFlag chooses which set of five form keys is checked. When it is set,
                // the second set is never consulted, even if none of the first set matches.
                if (GlobalValues.useNewTradeFlag)
                {
                    if (GlobalFunctions.FormIsExist(1002) && GlobalValues.activedTradeFormKey == 1002)
                    {
                        tabControl_GuaDanSearch.SelectTab(tabPageStock);
                        tabControl_GuaDanStockSearch.SelectTab(tabPageStockHK);
                    }
                    else if (GlobalFunctions.FormIsExist(1003) && GlobalValues.activedTradeFormKey == 1003)
                    {
                        tabControl_GuaDanSearch.SelectTab(tabPageFutures);
                    }
                    else if (GlobalFunctions.FormIsExist(1010) && GlobalValues.activedTradeFormKey == 1010)
                    {
                        tabControl_GuaDanSearch.SelectTab(tabPageStockCN);
                    }
                    else if (GlobalFunctions.FormIsExist(1015) && GlobalValues.activedTradeFormKey == 1015)
                    {
                        tabControl_GuaDanSearch.SelectTab(tabPageFuturesCN);
                    }
                    else if (GlobalFunctions.FormIsExist(1016) && GlobalValues.activedTradeFormKey == 1016)
                    {
                        tabControl_GuaDanSearch.SelectTab(tabPageStock);
                        tabControl_GuaDanStockSearch.SelectTab(tabPageStockAM);
                    }
                }
                else if (GlobalFunctions.FormIsExist(1022) && GlobalValues.activedTradeFormKey == 1022)
                {
                    tabControl_GuaDanSearch.SelectTab(tabPageStock);
                    tabControl_GuaDanStockSearch.SelectTab(tabPageStockHK);
                }
                else if (GlobalFunctions.FormIsExist(1020) && GlobalValues.activedTradeFormKey == 1020)
                {
                    tabControl_GuaDanSearch.SelectTab(tabPageFutures);
                }
                else if (GlobalFunctions.FormIsExist(1023) && GlobalValues.activedTradeFormKey == 1023)
                {
                    tabControl_GuaDanSearch.SelectTab(tabPageStockCN);
                }
                else if (GlobalFunctions.FormIsExist(1021) && GlobalValues.activedTradeFormKey == 1021)
                {
                    tabControl_GuaDanSearch.SelectTab(tabPageFuturesCN);
                }
                else if (GlobalFunctions.FormIsExist(1024) && GlobalValues.activedTradeFormKey == 1024)
                {
                    tabControl_GuaDanSearch.SelectTab(tabPageStock);
                    tabControl_GuaDanStockSearch.SelectTab(tabPageStockAM);
                }
                showHideModifyButton();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormSearchGuaDan_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Both key names and the enable flag are read from SelfParamSetConfig on every key
                // release rather than cached in the form.
                string cancelAllKey = GlobalFunctions.getIniValueFromDic("common", "common_cancel_all_quickkey", GlobalValues.SelfParamSetConfig);
                string cancelSelectKey = GlobalFunctions.getIniValueFromDic("common", "common_cancel_select_quickkey", GlobalValues.SelfParamSetConfig);
                // Both quick keys are disabled unless this flag is exactly "1"; an empty key name
                // disables only that key.
                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_all_quickkey_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    GlobalFunctions.logOperation("挂单查询窗体一键撤单操作");
                    Keys key = Keys.None;
                    if (cancelAllKey != "")
                    {
                        // The configured name is first resolved through keybordMap and compared
                        // with e.KeyCode. littleKeybordMap is tried only when that lookup fails or
                        // gives a different key, so a name present in both maps fires for either
                        // mapped Keys value.
                        if (GlobalValues.keybordMap.TryGetValue(cancelAllKey, out key) && e.KeyCode == key)
                        {
                            // The keyboard path passes true to cancelAll, whereas
                            // button_Cancel_All_Click passes false.
                            cancelAll(true);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(cancelAllKey, out key) && e.KeyCode == key)
                        {
                            cancelAll(true);
                        }
                    }
                    // Checked separately from the cancel-all key, so if both settings resolve to
                    // the same key, one release runs cancelAll and then also cancels the
                    // selection.
                    if (cancelSelectKey != "")
                    {
                        if (GlobalValues.keybordMap.TryGetValue(cancelSelectKey, out key) && e.KeyCode == key)
                        {
                            // The click handler is reused directly, with null for both the sender
                            // and the event arguments.
                            button_Cancel_Selected_Click(null, null);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(cancelSelectKey, out key) && e.KeyCode == key)
                        {
                            button_Cancel_Selected_Click(null, null);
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
        /// Dispatches on the visible tab by comparing tab captions (Text) rather than tab objects,
        /// testing the HK stock sub-tab first. In each market branch the first selected row must
        /// bind to the expected record type and have an allowed status. A row whose DataBoundItem
        /// is some other type is skipped without any message. A valid record is wrapped in InfoData
        /// with a market-specific InfoType and passed to InfoHandler, with this form as the sender.
        /// </summary>
        private void button_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("挂单查询窗体改单按钮操作");
                if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStock.Text && tabControl_GuaDanStockSearch.SelectedTab.Text == tabPageStockHK.Text)
                {
                    string errormesage = "";
                    // For HK stocks the trade permission check comes before the selection check,
                    // so a blocked market reports its error even when no row is selected.
                    // istradeCan fills errormesage through ref.
                    if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockHK, ref errormesage))
                    {
                        MessageBox.Show(errormesage);
                        return;
                    }
                    if (dataGrid_GuaDanStockHK.SelectedRows.Count > 0)
                    {
                        // Only SelectedRows[0] is used, so when several rows are selected just one
                        // record is sent for modification.
                        GuaDanInfo tempinfo = dataGrid_GuaDanStockHK.SelectedRows[0].DataBoundItem as GuaDanInfo;
                        if (tempinfo != null)
                        {
                            // HK, AM and KRX records accept four statuses, while the futures
                            // branch and the FuturesCN-tab branch accept only YIPAIDUI and BUFEN.
                            if (tempinfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || tempinfo.status == GlobalConstants.TRADE_STATUS_BUFEN || tempinfo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU || tempinfo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                            {
                                if (tempinfo != null)
                                {
                                    // Records whose addReduce is "1" or "2" are refused with a
                                    // message formatted with GlobalValues.TradeDeptPhone, and
                                    // nothing is sent.
                                    if (tempinfo.addReduce == "1" || tempinfo.addReduce == "2")
                                    {
                                        MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100661", null), GlobalValues.TradeDeptPhone), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                                        return;
                                    }
                                    InfoData info = new InfoData();
                                    info.InfoType = InfoType.SearchStockHK_Send_ModifyInfo;
                                    info.Info = tempinfo;
                                    InfoHandler(this, new InfoEvent(info));
                                }
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003", null));
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004", null));
                    }
                }
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageFutures.Text)
                {
                    if (dataGrid_GuaDanFutures.SelectedRows.Count > 0)
                    {
                        GuaDanInfo tempinfo = dataGrid_GuaDanFutures.SelectedRows[0].DataBoundItem as GuaDanInfo;
                        if (tempinfo != null)
                        {
                            if (tempinfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || tempinfo.status == GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                // Futures records face two more refusals before sending: exchange
                                // codes for which isInnerFuturesContract is true, and records for
                                // which StrategyGlobalFunctions.IsServerDetailOrder is true.
                                if (GlobalFunctions.isInnerFuturesContract(tempinfo.jiaoyisuo_code))
                                {
                                    MessageBox.Show("国内市场暂时不支持改单操作！", "改单提示");
                                    return;
                                }
                                if (StrategyGlobalFunctions.IsServerDetailOrder(tempinfo))
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100688", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                                    return;
                                }

                                if (tempinfo != null)
                                {
                                    InfoData info = new InfoData();
                                    info.InfoType = InfoType.SearchFutures_Send_ModifyInfo;
                                    info.Info = tempinfo;
                                    InfoHandler(this, new InfoEvent(info));
                                }
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003", null));
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004", null));
                    }
                }
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockCN.Text)
                {
                    // The StockCN tab never sends a modify request; it always shows message
                    // 100005.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100005", null));
                }
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageFuturesCN.Text)
                {
                    // When isTradeStockCN is set, this branch only shows message 100005 and
                    // ignores the selection.
                    if (GlobalValues.isTradeStockCN)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100005", null));
                    }
                    else if (dataGrid_GuaDanStockCN.SelectedRows.Count > 0)
                    {
                        WeiTuoInfo tempobj = dataGrid_GuaDanStockCN.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                        if (tempobj != null)
                        {
                            if (tempobj.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || tempobj.status == GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                // The record sent is the entry in GuaDanDataListStockCN with the
                                // same orderNo, not the grid item itself. If no entry matches,
                                // nothing is sent and no message appears.
                                var tempinfo = GlobalValues.GuaDanDataListStockCN.FirstOrDefault(p => p.orderNo == tempobj.orderNo);
                                if (tempinfo != null)
                                {
                                    InfoData info = new InfoData();
                                    info.InfoType = InfoType.SearchStockCN_Send_ModifyInfo;
                                    info.Info = tempinfo;
                                    InfoHandler(this, new InfoEvent(info));
                                }
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003", null));
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004", null));
                    }
                }
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStock.Text && tabControl_GuaDanStockSearch.SelectedTab.Text == tabPageStockAM.Text)
                {
                    // Unlike the HK branch, the AM branch checks the selection before trade
                    // permission, so with no row selected the selection message is shown even if
                    // the market is blocked.
                    if (dataGrid_GuaDanStockAM.SelectedRows.Count > 0)
                    {
                        string errormesage = "";
                        if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref errormesage))
                        {
                            MessageBox.Show(errormesage);
                            return;
                        }
                        GuaDanInfo tempinfo = dataGrid_GuaDanStockAM.SelectedRows[0].DataBoundItem as GuaDanInfo;
                        if (tempinfo != null)
                        {
                            if (tempinfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || tempinfo.status == GlobalConstants.TRADE_STATUS_BUFEN || tempinfo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU || tempinfo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                            {
                                if (tempinfo != null)
                                {
                                    InfoData info = new InfoData();
                                    info.InfoType = InfoType.SearchStockAM_Send_ModifyInfo;
                                    info.Info = tempinfo;
                                    InfoHandler(this, new InfoEvent(info));
                                }
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003", null));
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004", null));
                    }
                }
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStock.Text && tabControl_GuaDanStockSearch.SelectedTab.Text == tabPageStockKRX.Text)
                {
                    // KRX follows the HK order: permission first, then selection.
                    string errormesage = "";
                    if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_KRX, ref errormesage))
                    {
                        MessageBox.Show(errormesage);
                        return;
                    }
                    if (dataGrid_GuaDanStockKRX.SelectedRows.Count > 0)
                    {
                        GuaDanInfo tempinfo = dataGrid_GuaDanStockKRX.SelectedRows[0].DataBoundItem as GuaDanInfo;
                        if (tempinfo != null)
                        {
                            if (tempinfo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || tempinfo.status == GlobalConstants.TRADE_STATUS_BUFEN || tempinfo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU || tempinfo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                            {
                                if (tempinfo != null)
                                {
                                    InfoData info = new InfoData();
                                    info.InfoType = InfoType.SearchStockKRX_Send_ModifyInfo;
                                    info.Info = tempinfo;
                                    InfoHandler(this, new InfoEvent(info));
                                }
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003", null));
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004", null));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Cancels through the same cancelAll that the quick key uses, but passes false instead of
        /// true.
        /// </summary>
        private void button_Cancel_All_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("挂单查询窗体撤全部按钮操作");
                cancelAll(false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
