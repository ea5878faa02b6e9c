/*
 * Handles the position query window's user actions and keeps it in step with the rest of the
 * program through shared GlobalValues flags and InfoHandler messages. SelectedHoldPage resolves
 * the nested stock tabs to one page, and the refresh, close, reverse-open, tab-sync and
 * button-layout code all branch on that page. Orders, stop-loss changes and refresh requests are
 * not sent from here: they go out as Order calls or as InfoData raised through InfoHandler.
 * getSelectTabType and changeTabDisplayByType share one page numbering, and changeTabDisplay maps
 * the active trade ticket onto it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using CommonClassLib;
using FenneLio;

namespace VelnoVik.search
{
    /// <summary>
    /// Members of FormSearchHold that its pieces and designer call and none holds, written as the
    /// window's siblings do the same jobs: FormSearchGuaDan's hold tab (refresh, reverse open, the
    /// stop-loss menu, the row clicks), FormSearchAccount (activation, sync messages 1146/1147/1169,
    /// the refresh button) and FormSearchOrderAll's market close.
    /// </summary>
    public partial class FormSearchHold : DummyDoc, FormInterface
    {
        /// <summary>
        /// The page shown: the stock tab's inner page (HK, AM, KRX) when the stock tab is selected,
        /// else the outer page.
        /// </summary>
        private TabPage SelectedHoldPage()
        {
            // Outer and inner tabs are compared by reference, so every page check in this file
            // gets one TabPage whatever the nesting.
            return this.tabControl_HoldSearch.SelectedTab == this.tabPageStock ? this.tabControl_HoldStockSearch.SelectedTab : this.tabControl_HoldSearch.SelectedTab;
        }

        /// <summary>
        /// Runs on each activation: it records this window as the active search window, then
        /// realigns its page and buttons.
        /// </summary>
        private void FormSearchHold_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体激活操作");
                // A floating window that is not its pane's active content and not marked activated
                // leaves the shared key and its page untouched.
                if (IsFloat && FloatPane.ActiveContent != this && !IsActivated)
                {
                    return;
                }
                // Other windows read this key to know which search window is in front; closing
                // sets it back to -1.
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
        /// On close, saves every grid's columns, unregisters the window and clears the active
        /// search key.
        /// </summary>
        private void FormSearchHold_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体关闭操作");
                // Each grid's column layout goes back to the file it was built from.
                foreach (var kv in this.viewColumnInitFileDic)
                {
                    // The layout is written to the grid's config file, or to the default one when
                    // the config lookup falls back, and the source name is passed as well.
                    GlobalFunctions.SavehangqingheadInfo(kv.Key, GlobalFunctions.GetConfigFileOrDefaultFile(kv.Value), kv.Value);
                }
                // Done after the layouts are saved; if a save throws, the catch skips both the
                // removal and the key reset.
                GlobalFunctions.RemoveForm(AddKey);
                GlobalValues.activedSearchFormKey = -1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Asks for the positions of the page shown; each market needs its user logged in.
        /// </summary>
        private void button_Frush_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体刷新按钮操作");
                // HK and KRX both resolve to an inner stock page here, so they take the same
                // branch below.
                TabPage page = SelectedHoldPage();
                InfoData id = new InfoData();
                // Both pages need the HK user and request the HK list, so a KRX refresh clears and
                // refills the HK position list.
                if (page == tabPageStockHK || page == tabPageStockKRX)
                {
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100058"));
                        return;
                    }
                    id.InfoType = InfoType.HoldSearch_Send_FrushInfoStockHK;
                    // The list is emptied before the request goes out, so the reply fills an empty
                    // list rather than adding to old rows.
                    TradeDataManager.StockHKEX.ChiCangDataList.Clear();
                }
                else if (page == tabPageFutures)
                {
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                        return;
                    }
                    // On the futures page the inner tab picks the data set: the stop-loss page
                    // asks for the stop-loss list, and every other inner tab asks for the
                    // positions and clears both the summary and the detail list.
                    if (this.tabControl_hold.SelectedTab == this.tabPage_yingsun)
                    {
                        id.Info = "yingsunsetDataList";
                        GlobalValues.yingsunsetDataList.Clear();
                    }
                    else
                    {
                        id.Info = "ChiCangDataList";
                        GlobalValues.ChiCangDataList.Clear();
                        GlobalValues.ChiCangDetailDataList.Clear();
                    }
                    // Only one of the two futures flags is true after a refresh, which lets the
                    // reply handling tell an overseas refresh from a domestic one.
                    GlobalValues.isFrushFutures = true;
                    GlobalValues.isFrushFuturesCN = false;
                    id.InfoType = InfoType.HoldSearch_Send_FrushInfoFutures;
                }
                else if (page == tabPageFuturesCN)
                {
                    // && binds tighter than ||, so this reads as (not inner-trade and no inner
                    // user) or (inner-trade and no futures user); with InnerTradeFlag set, the
                    // domestic page uses the overseas futures login.
                    if (!GlobalValues.InnerTradeFlag && string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner)
                        || (GlobalValues.InnerTradeFlag && string.IsNullOrEmpty(GlobalValues.CurrentUserFutures)))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100059"));
                        return;
                    }
                    // Unlike the overseas branch, no detail list is cleared here.
                    GlobalValues.ChiCangDataCNList.Clear();
                    GlobalValues.isFrushFutures = false;
                    GlobalValues.isFrushFuturesCN = true;
                    id.InfoType = InfoType.HoldSearch_Send_FrushInfoFuturesInner;
                }
                else if (page == tabPageStockCN)
                {
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100060"));
                        return;
                    }
                    id.InfoType = InfoType.HoldSearch_Send_FrushInfoStockCN;
                    GlobalValues.ChiCangDetailDataListStockCN.Clear();
                }
                else if (page == tabPageStockAM)
                {
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockAM))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100061"));
                        return;
                    }
                    id.InfoType = InfoType.HoldSearch_Send_FrushInfoStockAM;
                    TradeDataManager.StockNASD.ChiCangDataList.Clear();
                }
                else
                {
                    // Spot gold, and any other page, falls through here: nothing is sent and the
                    // button stays enabled.
                    return;
                }
                // The request is raised as an InfoEvent for whatever is subscribed to InfoHandler;
                // this method does not send anything itself.
                InfoHandler(this, new InfoEvent(id));
                // Called only after the request is raised, so a return above (no user, unknown
                // page) never disables the button.
                FreshBtnSet();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Marks a refresh as running: the button stays disabled until FreshBtnReset is called.
        /// </summary>
        private void FreshBtnSet()
        {
            this.button_Frush.Enabled = false;
            // The click time and this window's key are stored globally, so code elsewhere can tell
            // which window is waiting and since when.
            GlobalValues.SearchFormClickFreshDt = DateTime.Now;
            GlobalValues.ClickFreshFormKey = GetFromKey();
            GlobalValues.SearchFormIsFreshing = true;
        }

        /// <summary>
        /// Ends a refresh: enables the button again and clears the global refreshing flag.
        /// FreshBtnSet leaves the time and key in place.
        /// </summary>
        private void FreshBtnReset()
        {
            this.button_Frush.Enabled = true;
            GlobalValues.SearchFormIsFreshing = false;
        }

        /// <summary>
        /// Closes the selected futures position at market (price type "2", no price), each side
        /// with its whole quantity, as the order query window's market close does.
        /// </summary>
        private void button_MarketPingCang_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体市价平仓按钮操作");
                // Only the futures page with its positions sub-tab qualifies; the stop-loss, INE
                // and other sub-tabs show the unsupported message.
                if (SelectedHoldPage() != tabPageFutures || this.tabControl_hold.SelectedTab != this.tabPage_hold)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                    return;
                }
                if (dataGrid_HoldFutures.SelectedRows == null || dataGrid_HoldFutures.SelectedRows.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100028"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }
                // Only the first selected row is closed, even when several rows are selected.
                ChiCangInfo chicang = dataGrid_HoldFutures.SelectedRows[0].DataBoundItem as ChiCangInfo;
                // This assigns the form's stockInfo member, so the contract stays set after the
                // click.
                stockInfo = GlobalFunctions.getStockInfoFutures(chicang.code);
                if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                    return;
                }
                // The confirmation is asked only while the checkbox is ticked; with it cleared,
                // the orders go out straight away.
                if (checkBox_needConfirm.Checked && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344"), GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
                // The account is picked by the contract's currency; with none found, the message
                // names that currency and nothing is sent.
                ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                if (zijin == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                    return;
                }
                // A long is closed by a sell ("2"), a short by a buy ("1").
                if (GlobalFunctions.PaseInt(chicang.totalHoldBuyNumber) > 0 && GlobalFunctions.YingSunSetMsg(stockInfo.code, "2", chicang.totalHoldBuyNumber))
                {
                    // Each side is checked on its own, so a row holding 2 long and 1 short sends a
                    // sell of 2 and a buy of 1, each under its own local number. An order goes out
                    // only when YingSunSetMsg returns true for that side.
                    Order(zijin.accountNo, CommandCode.ORDER, GlobalFunctions.getNextLocalNumberFutures(), "2", "", chicang.totalHoldBuyNumber, "2", FormTradeFutures.userType, "");
                }
                // The empty price with signal type "2" makes this a market order, as in the sell
                // above.
                if (GlobalFunctions.PaseInt(chicang.totalHoldSaleNumber) > 0 && GlobalFunctions.YingSunSetMsg(stockInfo.code, "1", chicang.totalHoldSaleNumber))
                {
                    Order(zijin.accountNo, CommandCode.ORDER, GlobalFunctions.getNextLocalNumberFutures(), "1", "", chicang.totalHoldSaleNumber, "2", FormTradeFutures.userType, "");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 转换开仓按钮操作
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void button_convertkaicang_market_Click(object sender, EventArgs e)
        {
            // Unlike the market close, this always asks for confirmation and ignores the
            // needConfirm checkbox.
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体市价反手开仓按钮操作");
                // These locals carry the order fields into the Order calls in the futures branch;
                // price stays empty for a market order.
                string userId = "";
                string localNumber = "";
                string commandCode = "";
                string direction = "";
                string price = "";
                string qty = "";
                string signalType = "";
                string currentUserStockCN = "";
                //港股交易页签
                if (SelectedHoldPage() == tabPageStockHK)
                {
                    // The pages are checked in order; the KRX and spot gold pages match no branch,
                    // so the click does nothing there.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100346", null)/*港股交易不支持反手开仓*/);
                    return;
                }
                //国内贵金属页签
                else if (SelectedHoldPage() == tabPageFutures)
                {
                    // Only the futures page can reverse, using the first selected row and no check
                    // of the inner sub-tab.
                    if (dataGrid_HoldFutures.SelectedRows != null && dataGrid_HoldFutures.SelectedRows.Count > 0)
                    {
                        ChiCangInfo holdInfoZD = dataGrid_HoldFutures.SelectedRows[0].DataBoundItem as ChiCangInfo;
                        stockInfo = GlobalFunctions.getStockInfoFutures(holdInfoZD.code);
                        // The same market-order support check as the market close, so unsupported
                        // contracts stop before any confirmation.
                        if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062", null)/*当前商品暂不支持市价委托！*/);
                            return;
                        }
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100347", null)/*确定进行市价反手开仓委托操作？*/,
                            GlobalFunctions.getTxtByKey("Msg_Title_200000", null)/*提示*/, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                        // An account is needed before any order is built; the message names the
                        // contract's currency when none is found.
                        ZiJinInfo tempzijinCN = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (tempzijinCN != null)
                        {
                            userId = tempzijinCN.accountNo;
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stockInfo.currencyNo })/*没有找到可用的账号，或者账号设置有问题，请检查。[货币编号：{0}]*/);
                            return;
                        }
                        commandCode = CommandCode.ORDER;
                        signalType = "2";
                        currentUserStockCN = FormTradeFutures.userType;
                        // A long of 3 becomes a sell of 6: three close the long and three open an
                        // equal short.
                        if (GlobalFunctions.PaseInt(holdInfoZD.totalHoldBuyNumber) > 0)
                        {
                            localNumber = GlobalFunctions.getNextLocalNumberFutures();
                            direction = "2";
                            qty = (GlobalFunctions.PaseInt(holdInfoZD.totalHoldBuyNumber) * 2).ToString();
                            Order(userId, commandCode, localNumber, direction, price, qty, signalType, currentUserStockCN,"");
                        }
                        if (GlobalFunctions.PaseInt(holdInfoZD.totalHoldSaleNumber) > 0)
                        {
                            // Each side gets a fresh local number, so a row with both sides sends
                            // two independent orders.
                            localNumber = GlobalFunctions.getNextLocalNumberFutures();
                            direction = "1";
                            // A short of 2 becomes a buy of 4, closing 2 and opening 2 long.
                            qty = (GlobalFunctions.PaseInt(holdInfoZD.totalHoldSaleNumber) * 2).ToString();
                            Order(userId, commandCode, localNumber, direction, price, qty, signalType, currentUserStockCN, "");
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100348", null)/*没有选择需要进行反手开仓操作的持仓列表记录*/);
                        return;
                    }
                }
                //国内股票页签
                else if (SelectedHoldPage() == tabPageStockCN)
                {
                    // The A-share, domestic futures and AM pages only explain that reversal is not
                    // offered there.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100349", null)/*A股交易不支持反手开仓*/);
                    return;
                }
                //国内期货-股指
                else if (SelectedHoldPage() == tabPageFuturesCN)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100350", null)/*国内期货-股指不支持反手开仓*/);
                    return;
                }
                //A股交易（马来AM市场）页签
                else if (SelectedHoldPage() == tabPageStockAM)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100351", null)/*A股交易（马来AM市场）不支持反手开仓*/);
                    return;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持有查询窗体菜单修改止损止盈
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e"></param>
        private void toolStripMenuItem_ModifyYingSun_Click(object sender, EventArgs e)
        {
            // Sends a change request for the first selected stop-loss row, but only while that row
            // is still in the not-triggered status.
            try
            {
                //持有查询窗体右键菜单修改止损止盈操作
                GlobalFunctions.logOperation("持仓查询窗体右键菜单修改止损止盈操作");
                // The menu acts on the stop-loss grid whichever grid the menu was opened from.
                DoubleBufferDataGridView dataGridView = DataGridView_YingSunSet;
                if (dataGridView != null && dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0)
                {
                    YingSunSetInfo item = dataGridView.SelectedRows[0].DataBoundItem as YingSunSetInfo;
                    // Rows in any other status get the cannot-modify message instead of a request.
                    if (item.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                    {
                        //修改止损止盈
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.HoldFutures_Send_Message_ModifyYingSunSet;
                        infoData.Info = item;
                        // The bound record is passed as-is; the edit itself happens in the
                        // subscriber to this message.
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        MsgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                        MsgContent = GlobalFunctions.getTxtByKey("Msg_Content_100096");
                        MessageBox.Show(MsgContent, MsgTitle);
                    }
                }
                else
                {
                    MsgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                    MsgContent = GlobalFunctions.getTxtByKey("Msg_Content_100092");
                    MessageBox.Show(MsgContent, MsgTitle);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 持有查询窗体菜单撤消止损止盈
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e"></param>
        private void toolStripMenuItem_DelYingSun_Click(object sender, EventArgs e)
        {
            // Deletes the first selected stop-loss row after an OK/Cancel confirmation, and only
            // while it is still in the not-triggered status.
            try
            {
                //持有查询窗体右键菜单撤销止损止盈操作
                GlobalFunctions.logOperation("持仓查询窗体右键菜单撤销止损止盈操作");
                DoubleBufferDataGridView dataGridView = DataGridView_YingSunSet;
                if (dataGridView != null && dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0)
                {
                    YingSunSetInfo item = dataGridView.SelectedRows[0].DataBoundItem as YingSunSetInfo;
                    if (item.status == GlobalConstants.TRADE_STATUS_WEICHUFA)
                    {
                        //止损止盈删除
                        MsgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200006");
                        MsgContent = GlobalFunctions.getTxtByKey("Msg_Content_100077");
                        // Cancel leaves the rule in place with no further message.
                        if (MessageBox.Show(MsgContent, MsgTitle, MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            InfoData infoData = new InfoData();
                            infoData.InfoType = InfoType.HoldFutures_Send_Message_DelYingSunSet;
                            infoData.Info = item;
                            // The delete request carries the same record the grid is showing; this
                            // window does not remove the row itself.
                            InfoHandler(this, new InfoEvent(infoData));
                        }
                    }
                    else
                    {
                        MsgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                        MsgContent = GlobalFunctions.getTxtByKey("Msg_Content_100095");
                        MessageBox.Show(MsgContent, MsgTitle);
                    }
                }
                else
                {
                    MsgTitle = GlobalFunctions.getTxtByKey("Msg_Title_200011");
                    MsgContent = GlobalFunctions.getTxtByKey("Msg_Content_100091");
                    MessageBox.Show(MsgContent, MsgTitle);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Moves the selected Hong Kong row one up; row 0 stays in place, as the other moves keep it.
        /// </summary>
        private void btn_Contractlist_up_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股持仓选中行 上移操作");
                // The HK grid's selection picks the row; its index is used directly as a position
                // in the HK data list.
                DataGridViewRow row = dataGrid_HoldStockHK.SelectedRows[0];
                int index = row.Index;
                // Rows 0 and 1 both return here, so only a row at index 2 or below moves up.
                if (index <= 1)
                    return;
                // Swapping the two list items moves the row; for index 3 the items at 3 and 2
                // change places.
                HoldInfoDispStockHK data = TradeDataManager.StockHKEX.ChiCangDataList[index];
                TradeDataManager.StockHKEX.ChiCangDataList[index] = TradeDataManager.StockHKEX.ChiCangDataList[index - 1];
                TradeDataManager.StockHKEX.ChiCangDataList[index - 1] = data;
                // The new order is saved to the HK hold config file before the selection follows
                // the moved row.
                SaveHoldList(dataGrid_HoldStockHK, holdConfigFilePath_HK);
                dataGrid_HoldStockHK.Rows[index - 1].Selected = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Adds the shared refresh and column-width items to whichever context menu is opening.
        /// </summary>
        private void MarketPopMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体打开右键菜单操作");
                // A sender that is not a ContextMenuStrip leaves the menu as it is.
                ContextMenuStrip menu = sender as ContextMenuStrip;
                if (menu == null)
                {
                    return;
                }
                // The shared items go into whichever menu opens: refresh first, column width last.
                menu.Items.Insert(0, this.toolStripMenuItem_Refresh);
                menu.Items.Add(this.toolStripMenuItem_AutoSizeColumnsWidth);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens the style settings dialog modally, with the search-style flag set first.
        /// </summary>
        private void toolStripMenuItem_StyleSelf_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体右键菜单打开选项自定义风格操作");
                FormSetting form = new FormSetting();
                // The dialog's messages go through this window's InfoHandler, so the settings it
                // sends reach this window's subscribers.
                form.InfoHandler += new InfoEvent.InfoEventHander(InfoHandler);
                // The flag is set before ShowDialog so the dialog can read it on opening; nothing
                // here clears it afterwards.
                GlobalValues.isSearchStyleFlag = true;
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The bound record of the grid's first selected row, or null.
        /// </summary>
        private static T SelectedRecord<T>(object grid) where T : class
        {
            // A sender that is not a DataGridView, an empty selection, or a bound item of another
            // type all give null.
            DataGridView view = grid as DataGridView;
            return view != null && view.SelectedRows.Count > 0 ? view.SelectedRows[0].DataBoundItem as T : null;
        }

        // A click on a position sends its contract to the linked windows; the double-click fills the ticket.
        private void dataGrid_HoldFutures_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Overseas futures rows are looked up by code in the futures contracts.
            ChiCangInfo info = SelectedRecord<ChiCangInfo>(sender);
            if (info != null) sendStockInfo(GlobalFunctions.getStockInfoFutures(info.code));
        }

        /// <summary>
        /// Detail rows find their contract by code the same way as summary rows.
        /// </summary>
        private void dataGrid_HoldFuturesDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ChiCangDetailInfo info = SelectedRecord<ChiCangDetailInfo>(sender);
            if (info != null) sendStockInfo(GlobalFunctions.getStockInfoFutures(info.code));
        }

        /// <summary>
        /// Stop-loss rows carry both contract and exchange, so the lookup uses the pair.
        /// </summary>
        private void DataGridView_YingSunSet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            YingSunSetInfo info = SelectedRecord<YingSunSetInfo>(sender);
            if (info != null) sendStockInfo(GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.contractNo, info.exchangeNo));
        }

        /// <summary>
        /// Domestic rows use the inner futures lookup.
        /// </summary>
        private void dataGrid_HoldFuturesCN_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            HoldInfoInner info = SelectedRecord<HoldInfoInner>(sender);
            if (info != null) sendStockInfo(GlobalFunctions.getStockInfoFuturesInner(info.code));
        }

        /// <summary>
        /// HK rows are looked up by their commodity number in the HK stock contracts.
        /// </summary>
        private void dataGrid_HoldStockHK_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            HoldInfoDispStockHK info = SelectedRecord<HoldInfoDispStockHK>(sender);
            if (info != null) sendStockInfo(GlobalFunctions.getStockInfoStockHK(info.FCommodityNo));
        }

        /// <summary>
        /// Reuses the HK handler, so a row is sent only when its bound item is a
        /// HoldInfoDispStockHK.
        /// </summary>
        private void dataGrid_HoldStockAM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGrid_HoldStockHK_CellClick(sender, e);
        }

        /// <summary>
        /// Also the HK handler, with the same bound-type condition on what gets sent.
        /// </summary>
        private void dataGrid_HoldStockCN_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGrid_HoldStockHK_CellClick(sender, e);
        }

        // Added rows bring the list back to its top row, as the other grids of this window do.
        private void dataGrid_HoldFutures_RowsAdded(object sender, EventArgs e)
        {
            // Every grid passes row 0, and the sender cast yields null for anything that is not a
            // DoubleBufferDataGridView.
            GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
        }

        private void dataGrid_HoldFuturesCN_RowsAdded(object sender, EventArgs e)
        {
            GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
        }

        private void dataGrid_HoldStockHK_RowsAdded(object sender, EventArgs e)
        {
            GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
        }

        private void dataGrid_HoldStockCN_RowsAdded(object sender, EventArgs e)
        {
            GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
        }

        private void dataGrid_HoldStockAM_RowsAdded(object sender, EventArgs e)
        {
            GlobalFunctions.displayDataGridRow(sender as DoubleBufferDataGridView, 0);
        }

        /// <summary>
        /// Makes the contract the selected one and tells the linked windows (1169), as the other
        /// query windows do; nothing is sent while data loads.
        /// </summary>
        private void sendStockInfo(StockInfo stock)
        {
            // The contract becomes the global selection even with linkage off; only the broadcast
            // depends on the flags.
            try
            {
                // While data loads, for a null contract, or with no subscriber, even the global
                // selection is left as it was.
                if (GlobalValues.IsLoadingDataFlag || stock == null || InfoHandler == null)
                {
                    return;
                }
                GlobalValues.currSelectedStockInfo = stock;
                if (GlobalValues.linkageFlag && GlobalValues.needSynMarketInfo)
                {
                    // Cleared before raising, so a nested call made while the handler runs finds
                    // it false and does not broadcast again.
                    GlobalValues.needSynMarketInfo = false;
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_SynchroStockInfo;
                    data.Info = stock;
                    InfoHandler(this, new InfoEvent(data));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // The reset sits after the try, so the flag is true again even if the handler throws;
            // the early return above ends the method before reaching it.
            GlobalValues.needSynMarketInfo = true;
        }

        /// <summary>
        /// A tab change shows the page's buttons and, with linkage on, moves the other windows to
        /// the same market (1146 while the self list 2010 is active, 1147 always), as the funds
        /// query does.
        /// </summary>
        private void tabControl_HoldSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both tab controls route here, so any outer or inner tab change refreshes the buttons
            // and may broadcast.
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体Tab切换操作");
                this.showPingCangButtons();
                // The buttons are updated first, so with linkage off the view still changes and
                // only the sync is skipped.
                if (!GlobalValues.linkageFlag || InfoHandler == null)
                {
                    return;
                }
                // The two broadcasts are independent: with the self list active both can go out on
                // one change, otherwise only the form sync can.
                if (GlobalValues.activedMarketFormKey == 2010 && GlobalValues.needSynSearchWin)
                {
                    GlobalValues.needSynSearchWin = false;
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_ActiveSearchTab;
                    data.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(data));
                }
                // Cleared before raising, like needSynSearchWin, so a reply that changes this
                // window's tab does not send the same message back.
                if (GlobalValues.needSynForm)
                {
                    GlobalValues.needSynForm = false;
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_SynchroForm;
                    data.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(data));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Both flags are reset after the try, so a failed handler does not leave syncing
            // switched off.
            GlobalValues.needSynSearchWin = true;
            GlobalValues.needSynForm = true;
        }

        private void tabControl_hold_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Inner futures tab changes take the same path as outer tab changes.
            tabControl_HoldSearch_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Shows the close buttons that fit the page: the stop-loss page has its clear-all and code
        /// filter, spot gold its own counter and market close, the others the general ones.
        /// </summary>
        public void showButtons()
        {
            TabPage page = SelectedHoldPage();
            // The stop-loss layout applies only to the futures page with the stop-loss sub-tab;
            // the INE and detail sub-tabs keep the general layout.
            bool yingsun = page == tabPageFutures && this.tabControl_hold.SelectedTab == tabPage_yingsun;
            bool spot = page == tabPageSpotGold;
            this.button_ysClearAll.Visible = yingsun;
            this.cmb_codeList.Visible = yingsun;
            this.button_mkdjpc.Visible = spot;
            this.button_mksjpc.Visible = spot;
            // Result per page: stop-loss shows only clear-all and the code filter; spot gold shows
            // liquidation and its two spot buttons; other pages show liquidation, counter close
            // and market close, with reverse open on futures only.
            this.button_LiquidationAll.Visible = !yingsun;
            this.button_CounterPingCang.Visible = !yingsun && !spot;
            this.button_MarketPingCang.Visible = !yingsun && !spot;
            this.button_convertkaicang_market.Visible = page == tabPageFutures && !yingsun;
            this.checkBox_needConfirm.Visible = !yingsun;
            // Positions are set only for the two special layouts; the general buttons keep the
            // places they already have.
            if (yingsun)
            {
                // Each control is positioned against the one before it with 10 passed as the gap,
                // so the code filter follows clear-all, which follows refresh.
                ChangeControlLocation(this.button_ysClearAll, this.button_Frush, 10);
                ChangeControlLocation(this.cmb_codeList, this.button_ysClearAll, 10);
            }
            else if (spot)
            {
                // The spot pair follows the liquidation button in the same way.
                ChangeControlLocation(this.button_mkdjpc, this.button_LiquidationAll, 10);
                ChangeControlLocation(this.button_mksjpc, this.button_mkdjpc, 10);
            }
        }

        /// <summary>
        /// The page's type, in the numbers the program's search sync uses: 1 HK, 2 futures (9 its
        /// INE page), 3 mainland stock, 4 mainland futures, 5 US, 7 spot gold, 8 Korea; -1 for none.
        /// </summary>
        public int getSelectTabType()
        {
            TabPage page = SelectedHoldPage();
            if (page == tabPageStockHK) return 1;
            // The futures page gives 9 only while its INE sub-tab is selected; any other sub-tab
            // gives 2.
            if (page == tabPageFutures) return this.tabControl_hold.SelectedTab == tabPage_INE ? 9 : 2;
            if (page == tabPageStockCN) return 3;
            if (page == tabPageFuturesCN) return 4;
            if (page == tabPageStockAM) return 5;
            if (page == tabPageSpotGold) return 7;
            if (page == tabPageStockKRX) return 8;
            // Any page these checks do not match gives -1.
            return -1;
        }

        /// <summary>
        /// Selects the page of a type in getSelectTabType's numbers; other numbers leave it.
        /// </summary>
        public void changeTabDisplayByType(int type)
        {
            try
            {
                // Types 2 and 9 both lead to the futures page; 6 and any other number give null
                // and the method returns without changing anything.
                TabPage page = type == 1 ? tabPageStockHK : type == 2 || type == 9 ? tabPageFutures : type == 3 ? tabPageStockCN
                    : type == 4 ? tabPageFuturesCN : type == 5 ? tabPageStockAM : type == 7 ? tabPageSpotGold : type == 8 ? tabPageStockKRX : null;
                if (page == null)
                {
                    return;
                }
                // Stock pages sit inside the stock tab, so the outer tab is selected first and
                // then the inner one.
                if (page == tabPageStockHK || page == tabPageStockAM || page == tabPageStockKRX)
                {
                    this.tabControl_HoldSearch.SelectTab(tabPageStock);
                    this.tabControl_HoldStockSearch.SelectTab(page);
                }
                else
                {
                    this.tabControl_HoldSearch.SelectTab(page);
                }
                // Type 9 opens INE only while CanUseINEFlag is set; otherwise the futures page
                // keeps its current sub-tab.
                if (type == 9 && GlobalValues.CanUseINEFlag)
                {
                    this.tabControl_hold.SelectTab(tabPage_INE);
                }
                else if (type == 2 && this.tabControl_hold.SelectedTab == tabPage_INE)
                {
                    // A plain futures request moves off INE to the positions sub-tab, so type 2
                    // never leaves INE showing.
                    this.tabControl_hold.SelectTab(tabPage_hold);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows the page of the trade ticket that is open and active (the new tickets' keys, or
        /// the old ones'), as the other query windows do; with none, the page stays.
        /// </summary>
        public void changeTabDisplay()
        {
            int key = GlobalValues.activedTradeFormKey;
            // If the active ticket's window no longer exists, the page stays as it is.
            if (!GlobalFunctions.FormIsExist(key))
            {
                return;
            }
            // New and old tickets use different form keys, so each set is mapped to the shared
            // type numbers on its own.
            if (GlobalValues.useNewTradeFlag)
            {
                // The new-ticket mapping has no spot gold or KRX entry, so those tickets give -1
                // and the page stays.
                changeTabDisplayByType(key == GlobalFormIDDefine.FormTradeStockHK ? 1 : key == GlobalFormIDDefine.FormTradeFutures ? 2
                    : key == GlobalFormIDDefine.FormTradeStockCN ? 3 : key == GlobalFormIDDefine.FormTradeFuturesCN ? 4 : key == GlobalFormIDDefine.FormTradeStockAM ? 5 : -1);
            }
            else
            {
                // In the old-ticket mapping, both the old and the new spot gold keys give 7 and
                // select the spot gold page.
                changeTabDisplayByType(key == GlobalFormIDDefine.FormTradeStockHKOld ? 1 : key == GlobalFormIDDefine.FormTradeFuturesOld ? 2
                    : key == GlobalFormIDDefine.FormTradeStockCNOld ? 3 : key == GlobalFormIDDefine.FormTradeFuturesCNOld ? 4 : key == GlobalFormIDDefine.FormTradeStockAMOld ? 5
                    : key == GlobalFormIDDefine.FormTradeSpotGoldOld || key == GlobalFormIDDefine.FormTradeSpotGoldNew ? 7 : -1);
            }
        }
    }
}
