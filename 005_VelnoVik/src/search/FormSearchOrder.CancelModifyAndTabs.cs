/*
 * Cancel-all, modify, activation, tab selection and shortcut-key handling for the order search
 * window, all routed by the selected tab. The top-level tab picks the market, and for the stock
 * tab the inner stock tab picks HK, AM or KRX. cancelAll and the modify handler run that market's
 * checks and then pass an InfoData to InfoHandler; its InfoType names the market-specific action,
 * and for modify it carries the selected order's GuaDanInfo. Activation records this window's key,
 * selects the tab matching the active trade form, refreshes the modify button and moves the
 * buttons. KeyUp maps configured keys onto cancelAll(true) or the cancel-selected handler.
 */
using BaseLib;
using BaseLib.Bean;
using System;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik.search
{
    public partial class FormSearchOrder : BaseLib.DummyDoc, FormInterface
    {
        /// <summary>
        /// Button path for cancel-all; any exception is logged rather than shown.
        /// </summary>
        private void button_Cancel_All_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体撤全部按钮操作");
                // false marks a manual click, so cancelAll may show the confirmation dialog and
                // the "nothing to cancel" message; the shortcut-key path passes true to suppress
                // both.
                cancelAll(false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Chooses the market from the selected tabs, then for that market checks that something is
        /// cancellable, checks trading permission (HK, AM, KRX), optionally confirms, runs any
        /// validator, and finally sends one cancel-all InfoType through InfoHandler. Each rejection
        /// returns before anything is sent. If no branch matches, for example the stock tab with an
        /// inner tab other than HK, AM or KRX, nothing happens. Exceptions, including a null
        /// SelectedTab, are caught and logged.
        /// </summary>
        public void cancelAll(bool isQuickCancel)
        {
            try
            {
                // 港股撤单全部入口
                if (tabControl_OrderSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_OrderStockSearch.SelectedTab.Text == tabPageStockHK.Text)
                {
                    // 撤单校验
                    WeiTuoInfo weiTuo = TradeDataManager.StockHKEX.WeiTuoDataList.FirstOrDefault(p => p.status == GlobalConstants.TRADE_STATUS_DAISONGCHU || p.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI);
                    // There is something to cancel if the HK order list (GuaDanDataList) is
                    // non-empty, or if any entry (WeiTuoDataList) has status
                    // TRADE_STATUS_DAISONGCHU or TRADE_STATUS_DAIGENGGAI, so those entries count
                    // even when the first list is empty.
                    if ((TradeDataManager.StockHKEX.GuaDanDataList.Count > 0) || (weiTuo != null))
                    {
                        string msg = "";
                        // The permission check runs only after orders were found, so an empty HK
                        // list never shows the permission message. Its text comes back through msg
                        // and is shown even when isQuickCancel is true.
                        if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockHK, ref msg))
                        {
                            MessageBox.Show(msg);
                            return;
                        }

                        // Confirmation is asked only when the config value is exactly "1"; any
                        // other value skips the dialog and cancels directly.
                        if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            // Shortcut-key cancels never prompt, even when confirmation is
                            // switched on.
                            if (!isQuickCancel)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"),
                                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        // 撤单校验
                        if (!GlobalFunctions.StockHKCancelOrderValidate())
                        {
                            return;
                        }

                        // 通知撤港股全部
                        InfoData infoData = new InfoData();
                        // This point is reached only after StockHKCancelOrderValidate returns
                        // true; a false result ends the call silently here.
                        infoData.InfoType = InfoType.OrderList_Send_CancelInfoStockHKAll;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        // With nothing to cancel, a manual click gets Msg_Content_100008, while a
                        // shortcut press does nothing visible.
                        if(!isQuickCancel)
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                    }
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageFutures.Text)
                {
                    // The INE sub-tab is told apart by page reference rather than caption, and it
                    // uses its own list, GuaDanDataListIne.
                    if (tabControl_futures.SelectedTab == tabPage_INE)
                    {
                        // INE has no permission check and no extra validator; only the optional
                        // confirmation stands between a non-empty list and the send.
                        if (GlobalValues.GuaDanDataListIne.Count > 0)
                        {
                            if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                            {
                                if (!isQuickCancel)
                                {
                                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"),
                                        MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                            }

                            // 通知撤上海能源全部
                            InfoData infoData = new InfoData();
                            // Sends the INE cancel-all type, which is separate from the futures
                            // cancel-all sent below.
                            infoData.InfoType = InfoType.OrderList_Send_CancelInfoINEAll;
                            InfoHandler(this, new InfoEvent(infoData));
                        }
                        else
                        {
                            if(!isQuickCancel)
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                        }
                    }
                    else
                    {
                        // Any futures sub-tab other than INE checks GlobalValues.GuaDanDataList.
                        // This branch does not read the confirmation flag; isQuickCancel goes to
                        // StockCancelOrderValidate with TradeType.Futures, and a false result
                        // stops the cancel.
                        if (GlobalValues.GuaDanDataList.Count > 0)
                        {
                            // 撤单校验
                            if (!StrategyGlobalFunctions.StockCancelOrderValidate(TradeType.Futures, isQuickCancel))
                            {
                                return;
                            }

                            // 通知撤股指、商品全部
                            InfoData infoData = new InfoData();
                            // Sent only when the list is non-empty and the validator passed.
                            infoData.InfoType = InfoType.OrderList_Send_CancelInfoFuturesAll;
                            InfoHandler(this, new InfoEvent(infoData));
                        }
                        else
                        {
                            if(!isQuickCancel)
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                        }
                    }
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageStockCN.Text)
                {
                    // StockCN uses GuaDanDataListStockCN, with the optional confirmation and no
                    // permission check or validator.
                    if (GlobalValues.GuaDanDataListStockCN.Count > 0)
                    {
                        if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (!isQuickCancel)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"),
                                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        // 通知撤沪A全部
                        InfoData infoData = new InfoData();
                        // Sends the StockCN cancel-all type once the list is non-empty and the
                        // user did not press Cancel.
                        infoData.InfoType = InfoType.OrderList_Send_CancelInfoStockCNAll;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        if(!isQuickCancel)
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                    }
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageFuturesCN.Text)
                {
                    // FuturesCN checks GuaDanDataListFuturesCN and uses the same validator as
                    // futures, but with TradeType.FuturesInner and isQuickCancel passed through.
                    if (GlobalValues.GuaDanDataListFuturesCN.Count > 0)
                    {
                        // 撤单校验
                        if (!StrategyGlobalFunctions.StockCancelOrderValidate(TradeType.FuturesInner, isQuickCancel))
                        {
                            return;
                        }

                        // 撤中金所全部
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.OrderList_Send_CancelInfoFuturesCNAll;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        if(!isQuickCancel)
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                    }
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_OrderStockSearch.SelectedTab.Text == tabPageStockAM.Text)
                {
                    // Unlike HK and KRX, the AM permission check runs before looking for orders. A
                    // denied market shows msg even when there is nothing to cancel, and even for a
                    // shortcut press.
                    string msg = "";
                    if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref msg))
                    {
                        MessageBox.Show(msg);
                        return;
                    }

                    // 撤单校验
                    WeiTuoInfo weiTuo = TradeDataManager.StockNASD.WeiTuoDataList.FirstOrDefault(p => p.status == GlobalConstants.TRADE_STATUS_DAISONGCHU || p.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI);
                    // Same "something to cancel" rule as HK, applied to
                    // TradeDataManager.StockNASD.
                    if ((TradeDataManager.StockNASD.GuaDanDataList.Count > 0) || (weiTuo != null))
                    {
                        if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (!isQuickCancel)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"),
                                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        // 通知撤纳斯达克全部
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.OrderList_Send_CancelInfoStockAMAll;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        if (!isQuickCancel)
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                    }
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageSpotGold.Text)
                {
                    // Spot gold checks GuaDanDataListSpot with the optional confirmation and no
                    // permission check.
                    if (GlobalValues.GuaDanDataListSpot.Count > 0)
                    {
                        if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (!isQuickCancel)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"),
                                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        // 通知撤现货黄金全部
                        InfoData infoData = new InfoData();
                        infoData.InfoType = InfoType.OrderList_Send_CancelInfoSpotAll;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        if(!isQuickCancel)
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                    }
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_OrderStockSearch.SelectedTab.Text == tabPageStockKRX.Text)
                {
                    // 撤单校验
                    WeiTuoInfo weiTuo = TradeDataManager.StockKRX.WeiTuoDataList.FirstOrDefault(p => p.status == GlobalConstants.TRADE_STATUS_DAISONGCHU || p.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI);
                    // KRX follows the HK order of steps: find orders first, then check permission,
                    // then confirm. It has no market-specific validator.
                    if ((TradeDataManager.StockKRX.GuaDanDataList.Count > 0) || (weiTuo != null))
                    {
                        // msg is filled by istradeCan only when KRX trading is refused.
                        string msg = "";
                        if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_KRX, ref msg))
                        {
                            MessageBox.Show(msg);
                            return;
                        }

                        if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (!isQuickCancel)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"),
                                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }

                        // 通知撤韩股全部
                        InfoData infoData = new InfoData();
                        // Sends the KRX cancel-all type after the permission check and optional
                        // confirmation.
                        infoData.InfoType = InfoType.OrderList_Send_CancelInfoStockKRXAll;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        if (!isQuickCancel)
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure inside cancelAll is only logged, so a shortcut press that throws
                // gives the user no feedback.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Modify opens for at most one order, the first selected row of the active market's grid.
        /// Only a grid row that binds to a WeiTuoInfo and has a modifiable status is used; its
        /// GuaDanInfo, found by orderNo in that market's list, is sent as infoData.Info. StockCN
        /// and FuturesCN only show a message.
        /// </summary>
        private void button_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体改单按钮操作");

                // For HK, permission is checked before the selection, so a denied market is
                // reported even if no row is selected.
                if (tabControl_OrderSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_OrderStockSearch.SelectedTab.Text == tabPageStockHK.Text)
                {
                    string msg = "";
                    if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockHK, ref msg))
                    {
                        MessageBox.Show(msg);
                        return;
                    }

                    // No selected row shows Msg_Content_100004. A row whose DataBoundItem is not a
                    // WeiTuoInfo passes this check but then does nothing.
                    if (this.dataGrid_WeituoStockHK.SelectedRows.Count > 0)
                    {
                        WeiTuoInfo weituo = this.dataGrid_WeituoStockHK.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                        if (weituo != null)
                        {
                            // HK, AM and KRX accept four statuses: YIPAIDUI, BUFEN, DAISONGCHU and
                            // DAIGENGGAI. Any other status shows Msg_Content_100003.
                            if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI ||
                                weituo.status == GlobalConstants.TRADE_STATUS_BUFEN ||
                                 weituo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU ||
                                  weituo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                            {
                                // The modify payload is the GuaDanInfo with the same orderNo, not
                                // the grid row. If no such entry exists, the method returns
                                // without any message.
                                GuaDanInfo guaDanInfo = TradeDataManager.StockHKEX.GuaDanDataList.FirstOrDefault(p => p.orderNo == weituo.orderNo);
                                if (guaDanInfo == null)
                                {
                                    return;
                                }

                                // An HK order whose addReduce is "1" or "2" cannot be modified
                                // here. The message is formatted with GlobalValues.TradeDeptPhone,
                                // and nothing is sent.
                                if (guaDanInfo.addReduce == "1" || guaDanInfo.addReduce == "2")
                                {
                                    MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                    return;
                                }

                                InfoData infoData = new InfoData();
                                // Sends the HK modify type with the matching GuaDanInfo as Info.
                                infoData.InfoType = InfoType.SearchStockHK_Send_ModifyInfo;
                                infoData.Info = guaDanInfo;
                                InfoHandler(this, new InfoEvent(infoData));
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003"));
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004"));
                    }
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageFutures.Text)
                {
                    // INE is rejected before the selection is even looked at.
                    if (tabControl_futures.SelectedTab == tabPage_INE)
                    {
                        MessageBox.Show("上海能源暂时不支持改单操作！", "改单提示");
                        return;
                    }

                    if (this.dataGrid_WeituoFutures.SelectedRows.Count > 0)
                    {
                        WeiTuoInfo weituo = this.dataGrid_WeituoFutures.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                        if (weituo != null)
                        {
                            // Futures accept only YIPAIDUI and BUFEN; unlike the stock markets,
                            // DAISONGCHU and DAIGENGGAI fall through to Msg_Content_100003.
                            if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || weituo.status == GlobalConstants.TRADE_STATUS_BUFEN )
                            {
                                // A futures-tab order whose jiaoyisuo_code counts as an inner
                                // futures contract is refused here, even though it is listed on
                                // this tab.
                                if (GlobalFunctions.isInnerFuturesContract(weituo.jiaoyisuo_code))
                                {
                                    MessageBox.Show("国内市场市场暂时不支持改单操作！", "改单提示");
                                    return;
                                }

                                // 明细类型委托可能为未知类型，无需改单
                                if (StrategyGlobalFunctions.IsServerDetailOrder(weituo))
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100688"),
                                        GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                    return;
                                }

                                // The lookup runs only after the inner-contract and
                                // IsServerDetailOrder checks both pass.
                                GuaDanInfo guaDanInfo = GlobalValues.GuaDanDataList.FirstOrDefault(p => p.orderNo == weituo.orderNo);
                                // A missing GuaDanInfo ends silently, as for AM and KRX; only HK
                                // returns explicitly, with the same effect.
                                if (guaDanInfo != null)
                                {
                                    InfoData infoData = new InfoData();
                                    infoData.InfoType = InfoType.SearchFutures_Send_ModifyInfo;
                                    infoData.Info = guaDanInfo;
                                    InfoHandler(this, new InfoEvent(infoData));
                                }
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003"));
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004"));
                    }
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageStockCN.Text)
                {
                    // StockCN orders cannot be modified from this window; the tab only shows an
                    // explanatory message.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100005"));
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageFuturesCN.Text)
                {
                    // FuturesCN is refused in the same way, with its own message key.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100186"));
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_OrderStockSearch.SelectedTab.Text == tabPageStockAM.Text)
                {
                    // AM checks permission first, then uses the same status set and orderNo lookup
                    // as HK, without HK's addReduce restriction.
                    string msg = "";
                    if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref msg))
                    {
                        MessageBox.Show(msg);
                        return;
                    }

                    if (this.dataGrid_WeituoStockAM.SelectedRows.Count > 0)
                    {
                        WeiTuoInfo weituo = this.dataGrid_WeituoStockAM.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                        if (weituo != null)
                        {
                            if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI ||
                                weituo.status == GlobalConstants.TRADE_STATUS_BUFEN ||
                                 weituo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU ||
                                  weituo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                            {
                                // Matches against TradeDataManager.StockNASD, the same store that
                                // cancelAll uses for the AM tab.
                                GuaDanInfo guaDanInfo = TradeDataManager.StockNASD.GuaDanDataList.FirstOrDefault(p => p.orderNo == weituo.orderNo);
                                // Sends the AM modify type only when a matching entry exists.
                                if (guaDanInfo != null)
                                {
                                    InfoData infoData = new InfoData();
                                    infoData.InfoType = InfoType.SearchStockAM_Send_ModifyInfo;
                                    infoData.Info = guaDanInfo;
                                    InfoHandler(this, new InfoEvent(infoData));
                                }
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003"));
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004"));
                    }
                }
                else if (tabControl_OrderSearch.SelectedTab.Text == tabPageStock.Text && this.tabControl_OrderStockSearch.SelectedTab.Text == tabPageStockKRX.Text)
                {
                    string msg = "";
                    if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_KRX, ref msg))
                    {
                        MessageBox.Show(msg);
                        return;
                    }

                    // KRX repeats the AM flow against TradeDataManager.StockKRX and sends
                    // SearchStockKRX_Send_ModifyInfo.
                    if (this.dataGrid_WeituoStockKRX.SelectedRows.Count > 0)
                    {
                        WeiTuoInfo weituo = this.dataGrid_WeituoStockKRX.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                        if (weituo != null)
                        {
                            if (weituo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI ||
                                weituo.status == GlobalConstants.TRADE_STATUS_BUFEN ||
                                 weituo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU ||
                                  weituo.status == GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                            {
                                // If no entry in the KRX list has the selected orderNo, nothing is
                                // sent and no message is shown.
                                GuaDanInfo guaDanInfo = TradeDataManager.StockKRX.GuaDanDataList.FirstOrDefault(p => p.orderNo == weituo.orderNo);
                                if (guaDanInfo != null)
                                {
                                    InfoData infoData = new InfoData();
                                    infoData.InfoType = InfoType.SearchStockKRX_Send_ModifyInfo;
                                    infoData.Info = guaDanInfo;
                                    InfoHandler(this, new InfoEvent(infoData));
                                }
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003"));
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100004"));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// On activation, this window's key is recorded globally and its tabs are lined up with the
        /// active trade form. That step also refreshes the modify button, and then the buttons are
        /// moved.
        /// </summary>
        private void FormSearchOrder_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("委托查询窗体激活操作");

                // A floating window that is neither its pane's active content nor activated
                // returns early, leaving the global key and tabs unchanged.
                if (this.IsFloat)
                {
                    if (this.FloatPane.ActiveContent != this && !this.IsActivated)
                        return;
                }

                // The key is stored before the tabs change, so code reached during tab selection
                // already sees this window as the active search form.
                GlobalValues.activedSearchFormKey = this.GetFromKey();

                // Picks the tab from activedTradeFormKey and then refreshes the modify button.
                changeTabDisplay();

                // Button positions are adjusted last, after the tab selection is settled.
                this.moveButtons();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Selects tabs from a numeric market code. For example, 1 gives stock+HK, 5 gives stock+AM
        /// and 8 gives stock+KRX, while 2 and 9 select futures and then its order or INE sub-tab.
        /// Any other value, such as 6, changes no tab, but the modify button is still refreshed.
        /// </summary>
        public void changeTabDisplayByType(int type)
        {
            try
            {
                // A stock code needs two selections: first the outer stock page, then the inner
                // market page.
                if (type == 1)
                {
                    this.tabControl_OrderSearch.SelectTab(this.tabPageStock);
                    this.tabControl_OrderStockSearch.SelectTab(this.tabPageStockHK);
                }
                else if (type == 2)
                {
                    // Code 2 moves off INE to tabPage_order only when INE is enabled and currently
                    // selected; otherwise the futures sub-tab is left as it is.
                    this.tabControl_OrderSearch.SelectTab(this.tabPageFutures);
                    // 切换到普通期货委托
                    if (GlobalValues.CanUseINEFlag)
                    {
                        if (this.tabControl_futures.SelectedTab == this.tabPage_INE)
                        {
                            this.tabControl_futures.SelectTab(this.tabPage_order);
                        }
                    }
                }
                else if (type == 3)
                {
                    this.tabControl_OrderSearch.SelectTab(this.tabPageStockCN);
                }
                else if (type == 4)
                {
                    this.tabControl_OrderSearch.SelectTab(this.tabPageFuturesCN);
                }
                else if (type == 5)
                {
                    this.tabControl_OrderSearch.SelectTab(this.tabPageStock);
                    this.tabControl_OrderStockSearch.SelectTab(this.tabPageStockAM);
                }
                else if (type == 7)
                {
                    this.tabControl_OrderSearch.SelectTab(this.tabPageSpotGold);
                }
                else if (type == 8)
                {
                    this.tabControl_OrderSearch.SelectTab(this.tabPageStock);
                    this.tabControl_OrderStockSearch.SelectTab(this.tabPageStockKRX);
                }
                else if (type == 9)
                {
                    this.tabControl_OrderSearch.SelectTab(this.tabPageFutures);
                    // 切换到上海能源委托
                    if (GlobalValues.CanUseINEFlag)
                    {
                        // Code 9 selects INE only when CanUseINEFlag is set; without it, only the
                        // outer futures page is selected.
                        if (this.tabControl_futures.SelectedTab != this.tabPage_INE)
                        {
                            this.tabControl_futures.SelectTab(this.tabPage_INE);
                        }
                    }
                }

                // Runs after every code, so the modify button always matches the final tab.
                showHideModifyButton();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Aligns the tabs with the trade form recorded in activedTradeFormKey, using either the
        /// new or the Old form IDs depending on useNewTradeFlag. A form must both exist and be the
        /// recorded active one, and the first match wins. Only five markets are mapped, so spot
        /// gold, KRX or no match leave the tabs unchanged.
        /// </summary>
        public void changeTabDisplay()
        {
            try
            {
                // 显示方案
                if (GlobalValues.useNewTradeFlag)
                {
                    // Both conditions are needed. If the key still names a trade form that no
                    // longer exists, the tab is not switched to it.
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockHK) && GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockHK)
                    {
                        this.tabControl_OrderSearch.SelectTab(this.tabPageStock);
                        this.tabControl_OrderStockSearch.SelectTab(this.tabPageStockHK);
                    }
                    else if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFutures) && GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeFutures)
                    {
                        this.tabControl_OrderSearch.SelectTab(this.tabPageFutures);
                    }
                    else if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCN) && GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockCN)
                    {
                        this.tabControl_OrderSearch.SelectTab(this.tabPageStockCN);
                    }
                    else if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesCN) && GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeFuturesCN)
                    {
                        this.tabControl_OrderSearch.SelectTab(this.tabPageFuturesCN);
                    }
                    else if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockAM) && GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockAM)
                    {
                        this.tabControl_OrderSearch.SelectTab(this.tabPageStock);
                        this.tabControl_OrderStockSearch.SelectTab(this.tabPageStockAM);
                    }
                }
                else
                {
                    // The legacy path mirrors the new one, but with the Old form identifiers.
                    if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockHKOld) && GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockHKOld)
                    {
                        this.tabControl_OrderSearch.SelectTab(this.tabPageStock);
                        this.tabControl_OrderStockSearch.SelectTab(this.tabPageStockHK);
                    }
                    else if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesOld) && GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeFuturesOld)
                    {
                        this.tabControl_OrderSearch.SelectTab(this.tabPageFutures);
                    }
                    else if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockCNOld) && GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockCNOld)
                    {
                        this.tabControl_OrderSearch.SelectTab(this.tabPageStockCN);
                    }
                    else if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeFuturesCNOld) && GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeFuturesCNOld)
                    {
                        // In the legacy path the FuturesCN page is selected only if the tab
                        // control still contains it; otherwise the selection is left alone.
                        if (this.tabControl_OrderSearch.Contains(this.tabPageFuturesCN))
                        {
                            this.tabControl_OrderSearch.SelectTab(this.tabPageFuturesCN);
                        }
                    }
                    else if (GlobalFunctions.FormIsExist(GlobalFormIDDefine.FormTradeStockAMOld) && GlobalValues.activedTradeFormKey == GlobalFormIDDefine.FormTradeStockAMOld)
                    {
                        this.tabControl_OrderSearch.SelectTab(this.tabPageStock);
                        this.tabControl_OrderStockSearch.SelectTab(this.tabPageStockAM);
                    }
                }

                // Refreshes the modify button after any change, or after none.
                showHideModifyButton();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 快捷键操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSearchOrder_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // 一键撤单
                string keyValue = GlobalFunctions.getIniValueFromDic("common", "common_cancel_all_quickkey", GlobalValues.SelfParamSetConfig);
                // The cancel-all key, the cancel-selected key and the enable flag all come from
                // the self-parameter config on every key-up, so changes to the settings take
                // effect on the next press.
                string weituo_selected_keyValue = GlobalFunctions.getIniValueFromDic("common", "common_cancel_select_quickkey", GlobalValues.SelfParamSetConfig);
                // Both shortcuts are handled only when the cancel-all flag is "1" and a cancel-all
                // key is configured. The cancel-selected key therefore has no effect on its own.
                if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_all_quickkey_flag", GlobalValues.SelfParamSetConfig) == "1" && keyValue != "")
                {
                    // Logged on every key-up once shortcuts are enabled, whether or not the key
                    // matches.
                    GlobalFunctions.logOperation("委托查询窗体一键撤单操作");
                    Keys key = Keys.None;

                    if (keyValue != "")
                    {
                        // The configured name is looked up in keybordMap first and then in
                        // littleKeybordMap. A name missing from both maps, or a different KeyCode,
                        // triggers nothing.
                        if (GlobalValues.keybordMap.TryGetValue(keyValue, out key) && e.KeyCode == key)
                        {
                            this.cancelAll(true);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(keyValue, out key) && e.KeyCode == key)
                        {
                            // Same quick cancel-all, reached through the littleKeybordMap entry
                            // for the configured name.
                            this.cancelAll(true);
                        }
                    }
                    
                    // 支持撤选中委托
                    if (weituo_selected_keyValue != "")
                    {
                        // This check is independent of the cancel-all check. If both settings
                        // resolve to the same key, one press runs cancel-all and then
                        // cancel-selected.
                        if (GlobalValues.keybordMap.TryGetValue(weituo_selected_keyValue, out key) && e.KeyCode == key)
                        {
                            // Calls the cancel-selected click handler directly, passing null for
                            // both sender and event args.
                            this.button_Cancel_Selected_Click(null, null);
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(weituo_selected_keyValue, out key) && e.KeyCode == key)
                        {
                            this.button_Cancel_Selected_Click(null, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Lookup or cancel errors during a key press are only logged.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
