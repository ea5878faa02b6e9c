/*
 * Handles the cancel-selected button on an order query form that has one tab and grid per market.
 * The handler finds the grid that belongs to the active tab and takes its first selected row. It
 * then applies that market's status and order rules, asks for confirmation if the user setting
 * calls for it, and looks up the matching order record and instrument info. Both go to
 * cancelOneWeituoInfo, which turns the instrument's MarketType into an InfoType, wraps the order
 * in an InfoData and raises InfoHandler so that a listener sends the cancel. Exceptions in either
 * method are logged and go no further.
 */
namespace VelnoVik.search
{
    using FenneLio;
    using System;

    public partial class FormSearchGuaDan : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        /// <summary>
        /// Branches are tried top to bottom and only the first match runs. The stock branches need
        /// both the outer tab and the inner stock tab to match. Every branch acts only on
        /// SelectedRows[0], so a multi-row selection cancels just one order. Each branch ends
        /// either in a message box, a silent return, or one call to cancelOneWeituoInfo.
        /// </summary>
        private void button_Cancel_Selected_Click(object sender, EventArgs e)
        {
            // Any exception thrown below, including one from a message box or lookup, goes to the
            // catch at the end, where it is logged with no message to the user.
            try
            {
                // The press is logged before any check, so clicks that end up doing nothing are
                // still recorded.
                BaseLib.GlobalFunctions.logOperation("挂单查询窗体撤选中按钮操作");
                // Tabs are matched by comparing their Text captions, not by reference, so renaming
                // a tab caption changes which branch runs.
                if ((this.tabControl_GuaDanSearch.SelectedTab.Text == this.tabPageStock.Text) && (this.tabControl_GuaDanStockSearch.SelectedTab.Text == this.tabPageStockHK.Text))
                {
                    string error = string.Empty;
                    // For this market the trading permission check comes before the selection
                    // check. When it fails, istradeCan fills error through ref and that text is
                    // shown as is.
                    if (!BaseLib.GlobalFunctions.istradeCan(BaseLib.GlobalConstants.MarketType_StockHK, ref error))
                    {
                        System.Windows.Forms.MessageBox.Show(error);
                    }
                    else if (this.dataGrid_GuaDanStockHK.SelectedRows.Count > 0)
                    {
                        // The cast uses as, so a row whose bound item is not a GuaDanInfo gives
                        // null, and the null check below then ends the click silently.
                        BaseLib.Bean.GuaDanInfo guaDan = this.dataGrid_GuaDanStockHK.SelectedRows[0].DataBoundItem as BaseLib.Bean.GuaDanInfo;
                        if (guaDan != null)
                        {
                            // This market accepts four statuses: TRADE_STATUS_YIPAIDUI,
                            // TRADE_STATUS_BUFEN, TRADE_STATUS_DAISONGCHU and
                            // TRADE_STATUS_DAIGENGGAI. The futures, CN and spot branches accept
                            // only the first two.
                            if (((guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI || guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN) || guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_DAISONGCHU) || guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                            {
                                // The prompt appears only when the common_cancel_notice_flag
                                // setting is exactly "1". The && short-circuits, so with any other
                                // value no dialog is shown and the cancel goes ahead. Choosing
                                // Cancel in the dialog ends the click with nothing sent.
                                if ((BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1") && (System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg", null), BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel))
                                {
                                    return;
                                }
                                // If no instrument is found this is null, and cancelOneWeituoInfo
                                // then returns without sending anything.
                                BaseLib.StockInfo stockInfoStockHK = BaseLib.GlobalFunctions.getStockInfoStockHK(guaDan.code);
                                // The lookup key is the exchange code, then
                                // ExchangeAndContract_SplitChar, then the order number. For
                                // example, exchange code "E" and orderNo "1001" give "E", the
                                // split character and "1001" joined with nothing between them.
                                BaseLib.Bean.WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                                // If no order record matches the key, the click ends with no
                                // message.
                                if (weituo != null)
                                {
                                    // An addReduce value of "1" or "2" blocks the cancel and shows
                                    // a message instead. Any other value, including null, lets the
                                    // cancel go ahead.
                                    if (guaDan.addReduce == "1" || guaDan.addReduce == "2")
                                    {
                                        // The message template gets GlobalValues.TradeDeptPhone as
                                        // its first format argument.
                                        string reason = string.Format(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100661"), BaseLib.GlobalValues.TradeDeptPhone);
                                        System.Windows.Forms.MessageBox.Show(reason, BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                        return;
                                    }
                                    else
                                    {
                                        this.cancelOneWeituoInfo(weituo, stockInfoStockHK);
                                    }
                                }
                            }
                            else
                            {
                                // Shown when the selected order's status is not in the accepted
                                // set for this market.
                                System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                            }
                        }
                    }
                    else
                    {
                        // Shown when nothing is selected in this market's grid.
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100007"));
                    }
                }
                else if (this.tabControl_GuaDanSearch.SelectedTab.Text == this.tabPageFutures.Text)
                {
                    // The futures sub-tab is matched by reference here, unlike the Text
                    // comparisons on the outer tab control. Every futures sub-tab other than
                    // tabPage_INE falls through to the shared dataGrid_GuaDanFutures branch.
                    if (this.tabControlEx_futures.SelectedTab == this.tabPage_INE)
                    {
                        if (this.dataGrid_GuaDanINE.SelectedRows.Count > 0)
                        {
                            BaseLib.Bean.GuaDanInfo guaDan = this.dataGrid_GuaDanINE.SelectedRows[0].DataBoundItem as BaseLib.Bean.GuaDanInfo;
                            if (guaDan != null)
                            {
                                // This branch has no IsServerDetailOrder check, unlike the other
                                // futures grid and the CN futures branch.
                                if (guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI || guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)
                                {
                                    if ((BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1") && (System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg", null), BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel))
                                    {
                                        return;
                                    }
                                    // The instrument comes from the futures lookup. Its MarketType
                                    // later decides which cancel InfoType is sent.
                                    BaseLib.StockInfo stockInfoFutures = BaseLib.GlobalFunctions.getStockInfoFutures(guaDan.code);
                                    BaseLib.Bean.WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                                    if (weituo != null)
                                    {
                                        this.cancelOneWeituoInfo(weituo, stockInfoFutures);
                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                                }
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100007"));
                        }
                    }
                    else if (this.dataGrid_GuaDanFutures.SelectedRows.Count > 0)
                    {
                        // This grid serves every futures sub-tab except INE.
                        BaseLib.Bean.GuaDanInfo guaDan = this.dataGrid_GuaDanFutures.SelectedRows[0].DataBoundItem as BaseLib.Bean.GuaDanInfo;
                        if (guaDan != null)
                        {
                            if (guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI || guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                // Orders that IsServerDetailOrder flags are refused before the
                                // confirmation prompt, so the user is never asked to confirm a
                                // cancel that will be blocked anyway.
                                if (BaseLib.StrategyGlobalFunctions.IsServerDetailOrder(guaDan))
                                {
                                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100687"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                    return;
                                }
                                if ((BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1") && (System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg", null), BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel))
                                {
                                    return;
                                }
                                // If this returns null, cancelOneWeituoInfo returns without
                                // sending.
                                BaseLib.StockInfo stockInfoFutures1 = BaseLib.GlobalFunctions.getStockInfoFutures(guaDan.code);
                                BaseLib.Bean.WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                                if (weituo != null)
                                {
                                    this.cancelOneWeituoInfo(weituo, stockInfoFutures1);
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100007"));
                    }
                }
                else if (this.tabControl_GuaDanSearch.SelectedTab.Text == this.tabPageStockCN.Text)
                {
                    // Unlike the HK, AM and KRX branches, this branch calls istradeCan for no
                    // market.
                    if (this.dataGrid_GuaDanStockCN.SelectedRows.Count > 0)
                    {
                        BaseLib.Bean.GuaDanInfo guaDan = this.dataGrid_GuaDanStockCN.SelectedRows[0].DataBoundItem as BaseLib.Bean.GuaDanInfo;
                        if (guaDan != null)
                        {
                            if (guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI || guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                // An order on exchange "SZ" with order type
                                // TRADE_ORDERTYPE_STOCKCN_FIVECANCEL_SZ or
                                // TRADE_ORDERTYPE_STOCKCN_FILLCANCEL_SZ is refused with
                                // Msg_Content_100056. Any other exchange or order type goes on to
                                // the usual confirmation and cancel.
                                if (!((guaDan.jiaoyisuo_code == "SZ") && ((guaDan.orderType == BaseLib.GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FIVECANCEL_SZ) || (guaDan.orderType == BaseLib.GlobalConstants.TRADE_ORDERTYPE_STOCKCN_FILLCANCEL_SZ))))
                                {
                                    if ((BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1") && (System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg", null), BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel))
                                    {
                                        return;
                                    }
                                    // The instrument is looked up with getStockInfoStockHK. The
                                    // MarketType on whatever it returns decides the InfoType
                                    // chosen in cancelOneWeituoInfo.
                                    BaseLib.StockInfo stockInfoStockHK = BaseLib.GlobalFunctions.getStockInfoStockHK(guaDan.code);
                                    BaseLib.Bean.WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                                    if (weituo != null)
                                    {
                                        this.cancelOneWeituoInfo(weituo, stockInfoStockHK);
                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100056"));
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100007"));
                    }
                }
                else if (this.tabControl_GuaDanSearch.SelectedTab.Text == this.tabPageFuturesCN.Text)
                {
                    if (this.dataGrid_GuaDanFuturesCN.SelectedRows.Count > 0)
                    {
                        BaseLib.Bean.GuaDanInfo guaDan = this.dataGrid_GuaDanFuturesCN.SelectedRows[0].DataBoundItem as BaseLib.Bean.GuaDanInfo;
                        if (guaDan != null)
                        {
                            if (guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI || guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                // Same server-side order refusal as the other futures grid. It
                                // runs before the prompt for the same reason.
                                if (BaseLib.StrategyGlobalFunctions.IsServerDetailOrder(guaDan))
                                {
                                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100687"), BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                    return;
                                }
                                if ((BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1") && (System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg", null), BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel))
                                {
                                    return;
                                }
                                // This uses the inner futures lookup, so the returned MarketType
                                // is expected to choose the CN futures cancel type.
                                BaseLib.StockInfo stockInfoFuturesInner = BaseLib.GlobalFunctions.getStockInfoFuturesInner(guaDan.code);
                                BaseLib.Bean.WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                                if (weituo != null)
                                {
                                    this.cancelOneWeituoInfo(weituo, stockInfoFuturesInner);
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100007"));
                    }
                }
                else if ((this.tabControl_GuaDanSearch.SelectedTab.Text == this.tabPageStock.Text) && (this.tabControl_GuaDanStockSearch.SelectedTab.Text == this.tabPageStockAM.Text))
                {
                    // Here the selection is checked before istradeCan, the reverse of the HK and
                    // KRX branches. So with nothing selected the user sees the selection message
                    // even when trading is not allowed.
                    if (this.dataGrid_GuaDanStockAM.SelectedRows.Count > 0)
                    {
                        string error = "";
                        // When the permission check fails, the method returns right after showing
                        // the error.
                        if (!BaseLib.GlobalFunctions.istradeCan(BaseLib.GlobalConstants.MarketType_StockAM, ref  error))
                        {
                            System.Windows.Forms.MessageBox.Show(error);
                            return;
                        }
                        BaseLib.Bean.GuaDanInfo guaDan = this.dataGrid_GuaDanStockAM.SelectedRows[0].DataBoundItem as BaseLib.Bean.GuaDanInfo;
                        if (guaDan != null)
                        {
                            // This market accepts three statuses. TRADE_STATUS_DAIGENGGAI, which
                            // HK and KRX allow, is not among them.
                            if ((guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI || guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN) || guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_DAISONGCHU)
                            {
                                // jysCode stays empty if no instrument is found. The lookup key
                                // then starts with the split character.
                                string jysCode = "";
                                if ((BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1") && (System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg", null), BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel))
                                {
                                    return;
                                }
                                BaseLib.StockInfo stockInfoStockHK = BaseLib.GlobalFunctions.getStockInfoStockHK(guaDan.code);
                                if (stockInfoStockHK != null)
                                {
                                    // This branch takes the exchange part of the key from the
                                    // instrument info, not from guaDan.jiaoyisuo_code as the other
                                    // stock branches do.
                                    jysCode = stockInfoStockHK.jiaoyisuo;
                                }
                                BaseLib.Bean.WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(jysCode + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                                if (weituo != null)
                                {
                                    this.cancelOneWeituoInfo(weituo, stockInfoStockHK);
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100007"));
                    }
                }
                else if (this.tabControl_GuaDanSearch.SelectedTab.Text == this.tabPageSpotGold.Text)
                {
                    if (this.dataGrid_GuaDanSpotGold.SelectedRows.Count > 0)
                    {
                        BaseLib.Bean.GuaDanInfo guaDan = this.dataGrid_GuaDanSpotGold.SelectedRows[0].DataBoundItem as BaseLib.Bean.GuaDanInfo;
                        if (guaDan != null)
                        {
                            if (guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI || guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                if ((BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1") && (System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg", null), BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel))
                                {
                                    return;
                                }
                                // Spot gold builds its key from the instrument's jiaoyisuo, like
                                // the AM branch.
                                BaseLib.StockInfo stockInfoSpotGold = BaseLib.GlobalFunctions.getStockInfoSpotGold(guaDan.code);
                                BaseLib.Bean.WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(stockInfoSpotGold.jiaoyisuo + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                                // The order record is passed without a null check here.
                                // cancelOneWeituoInfo returns early on a null info, so a failed
                                // lookup sends nothing.
                                this.cancelOneWeituoInfo(weituo, stockInfoSpotGold);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100007"));
                    }
                }
                else if ((this.tabControl_GuaDanSearch.SelectedTab.Text == this.tabPageStock.Text) && (this.tabControl_GuaDanStockSearch.SelectedTab.Text == this.tabPageStockKRX.Text))
                {
                    string error = "";
                    // Like HK, the KRX permission check runs before the selection check, and a
                    // failure only shows the error text.
                    if (!BaseLib.GlobalFunctions.istradeCan(BaseLib.GlobalConstants.MarketType_KRX, ref error))
                    {
                        System.Windows.Forms.MessageBox.Show(error);
                    }
                    else if (this.dataGrid_GuaDanStockKRX.SelectedRows.Count > 0)
                    {
                        BaseLib.Bean.GuaDanInfo guaDan = this.dataGrid_GuaDanStockKRX.SelectedRows[0].DataBoundItem as BaseLib.Bean.GuaDanInfo;
                        if (guaDan != null)
                        {
                            // KRX accepts the same four statuses as HK.
                            if (((guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_YIPAIDUI || guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_BUFEN) || guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_DAISONGCHU) || guaDan.status == BaseLib.GlobalConstants.TRADE_STATUS_DAIGENGGAI)
                            {
                                if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", BaseLib.GlobalValues.SelfParamSetConfig) == "1" && System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg", null), BaseLib.GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title", null), System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                                {
                                    return;
                                }
                                // The instrument comes from the HK lookup, and its MarketType
                                // chooses the InfoType used for the cancel.
                                BaseLib.StockInfo stockInfoStockHK = BaseLib.GlobalFunctions.getStockInfoStockHK(guaDan.code);
                                BaseLib.Bean.WeiTuoInfo weituo = BaseLib.GlobalFunctions.getWeituoInfoByOrderNo(guaDan.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + guaDan.orderNo);
                                if (weituo != null)
                                {
                                    this.cancelOneWeituoInfo(weituo, stockInfoStockHK);
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100007"));
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors are only logged. The user gets no message, and whatever had already
                // happened before the exception stays in place.
                BaseLib.GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Sends one cancel request by raising InfoHandler. Callers pass the order record and the
        /// instrument info they found. The instrument's MarketType alone picks the request kind,
        /// and the order goes along unchanged as the payload.
        /// </summary>
        public void cancelOneWeituoInfo(BaseLib.Bean.WeiTuoInfo info, BaseLib.StockInfo stock)
        {
            try
            {
                // Either argument being null ends the call silently. This is what covers a failed
                // order or instrument lookup in the button handler.
                if ((info == null) || (stock == null))
                {
                    return;
                }
                BaseLib.InfoData data = new BaseLib.InfoData();
                // Seven market types are checked in turn. If MarketType matches none of them,
                // InfoType keeps whatever value a new InfoData starts with, and the event is still
                // raised.
                if (stock.MarketType == BaseLib.GlobalConstants.MarketType_StockHK)
                {
                    data.InfoType = BaseLib.InfoType.OrderList_Send_CancelInfoStockHK;
                }
                else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_StockCN)
                {
                    data.InfoType = BaseLib.InfoType.OrderList_Send_CancelInfoStockCN;
                }
                else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_FuturesOut)
                {
                    data.InfoType = BaseLib.InfoType.OrderList_Send_CancelInfoFutures;
                }
                else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_FuturesInner)
                {
                    data.InfoType = BaseLib.InfoType.OrderList_Send_CancelInfoFuturesCN;
                }
                else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_StockAM)
                {
                    data.InfoType = BaseLib.InfoType.OrderList_Send_CancelInfoStockAM;
                }
                else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_Spot)
                {
                    data.InfoType = BaseLib.InfoType.OrderList_Send_CancelInfoSpot;
                }
                else if (stock.MarketType == BaseLib.GlobalConstants.MarketType_KRX)
                {
                    data.InfoType = BaseLib.InfoType.OrderList_Send_CancelInfoKRX;
                }
                // The order object itself is the payload the listener receives.
                data.Info = info;
                // This form is passed as the sender. Whatever handles InfoHandler does the actual
                // sending, and any exception thrown while invoking it lands in the catch below.
                InfoHandler.Invoke(this, new BaseLib.InfoEvent(data));
            }
            catch (Exception exception)
            {
                // A failure while building or raising the event is logged and does not reach the
                // button handler.
                BaseLib.GlobalFunctions.logException(exception);
            }
        }
    }
}
