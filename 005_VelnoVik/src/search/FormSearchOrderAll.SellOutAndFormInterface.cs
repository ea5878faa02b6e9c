/*
 * Handles actions on a combined order and holding search form. Two routines close a selected
 * STOCK_AM holding by sending a sell order, either at the quote's sale price or at market. Row
 * clicks sync the selected quote to other windows and can push a prefilled order ticket. The
 * form-interface callbacks let the main window push events, language, skin, background and tab
 * changes into the form. Most of the interface methods return early until isLoaded is set, and
 * they log exceptions through GlobalFunctions.logException instead of raising them. Calls that
 * arrive off the UI thread are marshalled with Invoke or BeginInvoke before touching controls, and
 * StockType and SearchType decide which tabs, menus and views are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CommonClassLib;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using BaseLib.TelnoRio;
using BaseLib.DraraVio;
using BaseLib.bean;

namespace VelnoVik.search
{
    public partial class FormSearchOrderAll : DummyDoc, FormInterface
    {
        #region 私有

        #region 事件

        #region 平仓处理

        /// <summary>
        /// 对价平仓
        /// </summary>
        private void SellOutCounterPingcang()
        {
            // Closes the whole tradable quantity of the selected STOCK_AM holding with a sell at
            // the current sale price. The checks run in a fixed order, and each failure shows a
            // message and returns: a row is selected, the market allows trading, the holding is
            // not a buy-direction one, the stock can be sold, and selling is enabled globally. For
            // any other StockType the method does nothing.
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体对价平仓按钮操作");
                string accountNo = "";//资金账号
                string localNo = "";
                string transactionType = "";
                string xsOrderType = "";//自主下单类型
                string orderPrice = "";
                string orderVolume = "";
                string priceType = "";
                string userType = "";
                // placeOrder becomes false only when the tradable quantity is smaller than the
                // held quantity and the user cancels that prompt; in every other case the order
                // goes out for the tradable quantity.
                bool placeOrder = true;//平仓数量超过最大平仓数，且用户选择是，则数量设为可用数。

                StockInfo stockInfo = null;
                if (this.StockType == ZDEnumCls.StockType.STOCK_AM)
                {
                    if (dgvOrder.SelectedRows == null || dgvOrder.SelectedRows.Count == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                        return;
                    }
                    string msg = string.Empty;
                    if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref msg))
                    {
                        MessageBox.Show(msg);
                        return;
                    }
                    // Only the first selected row is acted on, even when several rows are
                    // selected.
                    HoldInfoDispStockHK select = dgvOrder.SelectedRows[0].DataBoundItem as HoldInfoDispStockHK;
                    if (select != null && select.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100682"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }

                    stockInfo = GlobalFunctions.getStockInfoStockHK(select.FCommodityNo);
                    if (!stockInfo.FCanSell)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100666"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }

                    if (!GlobalValues.SellStockAM)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100658"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                    // The quote must carry the same commodity code as the row; if the lookup
                    // returned a different code, nothing happens and no message is shown.
                    if (select.FCommodityNo == stockInfo.code)
                    {
                        #region 对价平仓

                        // The counter price comes from the quote's sale price through
                        // getMarketHideData. If that price parses to 0, the order is refused
                        // before any confirmation is asked.
                        orderPrice = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                        if (GlobalFunctions.PaseDecimal(orderPrice) == 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                            return;
                        }

                        //询问是否下单
                        if (chkNeedConfirm.Checked)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }

                        // The fund account is resolved from the quote. If none is found, the
                        // quote's currency number is put into the message and nothing is sent.
                        ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (zijin != null)
                        {
                            accountNo = zijin.accountNo;//资金账号，自动
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                            return;
                        }
                        // A tradable quantity of zero stops the order. Both quantities are parsed
                        // from strings and compared in absolute value. Example: FCanTradeVol "300"
                        // and FHoldVol "500" give 300 < 500, so the user is asked; OK sends a sell
                        // of 300 and Cancel sends nothing.
                        if (GlobalFunctions.PaseInt(select.FCanTradeVol) == 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                            return;
                        }
                        if (Math.Abs(GlobalFunctions.PaseInt(select.FCanTradeVol)) < Math.Abs(GlobalFunctions.PaseInt(select.FHoldVol)))
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                placeOrder = false;
                            }
                        }
                        if (placeOrder)
                        {
                            userType = FormTradeStockAM.userType;
                            // The local order number is requested only after every check and
                            // prompt has passed.
                            localNo = GlobalFunctions.getNextLocalNumberStockAM();
                            xsOrderType = CommandCode.OrderStockHK;
                            transactionType = "1";
                            orderVolume = Math.Abs(GlobalFunctions.PaseInt(select.FCanTradeVol)).ToString();
                            priceType = "1";
                            // The price is read again from stockInfo after the prompts, instead of
                            // reusing the value checked above.
                            orderPrice = GlobalFunctions.getMarketHideData(stockInfo.salePrice);

                            try
                            {
                                // This counter-price variant passes transactionType "1" and
                                // priceType "1" with a price. The market variant passes priceType
                                // "2" with an empty price, and both pass "2" as the last argument.
                                // Exceptions from Order are logged here, so they never reach the
                                // outer handler.
                                this.Order(stockInfo, accountNo, xsOrderType, localNo, transactionType, orderPrice, orderVolume, priceType, userType, "2");
                            }
                            catch (Exception excp)
                            {
                                GlobalFunctions.logException(excp);
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception excp)
            {
                GlobalFunctions.logException(excp);
            }
        }

        /// <summary>
        /// 市价平仓
        /// </summary>
        private void SellOutMarketPingcang()
        {
            // Follows the same flow as the counter-price close, but sends the sell with priceType
            // "2" and no price. It skips the zero-price check and may show a market-order notice.
            // Unlike the counter version, it does not check that the quote's code matches the row.
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体市价平仓按钮操作");
                string accountNo = "";//资金账号
                string localNo = "";
                string transactionType = "";
                string xsOrderType = "";//自主下单类型
                string orderPrice = "";
                string orderVolume = "";
                string priceType = "";
                string userType = "";
                bool placeOrder = true;//平仓数量超过最大平仓数，且用户选择是，则数量设为可用数。

                StockInfo stockInfo = null;
                if (this.StockType == ZDEnumCls.StockType.STOCK_AM)
                {
                    if (dgvOrder.SelectedRows == null || dgvOrder.SelectedRows.Count == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100028"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                        return;
                    }
                    string msg = string.Empty;
                    if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref msg))
                    {
                        MessageBox.Show(msg);
                        return;
                    }
                    HoldInfoDispStockHK select = dgvOrder.SelectedRows[0].DataBoundItem as HoldInfoDispStockHK;
                    if (select != null && select.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100682"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }

                    stockInfo = GlobalFunctions.getStockInfoStockHK(select.FCommodityNo);
                    if (!stockInfo.FCanSell)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100666"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }

                    if (!GlobalValues.SellStockAM)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100658"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }

                    #region 市价
                    // When the notice flag is set, a modal check-box dialog is shown topmost and
                    // centred. Only a No result aborts; any other result carries on to the
                    // confirmation prompt.
                    if (GlobalValues.isStockAMMarketOrderNoticeFlag)
                    {
                        FormMsgWithCheckBox formMsgWithCheckBox = new FormMsgWithCheckBox();
                        string line1 = GlobalFunctions.getTxtByKey("Msg_Content_100467");
                        string line2 = GlobalFunctions.getTxtByKey("Msg_Content_100468");
                        string title = GlobalFunctions.getTxtByKey("Msg_Title_200005");
                        formMsgWithCheckBox.Init(line1, line2, title, true);
                        formMsgWithCheckBox.TopMost = true;
                        formMsgWithCheckBox.StartPosition = FormStartPosition.CenterScreen;
                        formMsgWithCheckBox.ShowInTaskbar = false;
                        formMsgWithCheckBox.ShowDialog();

                        if (formMsgWithCheckBox.DialogResult == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                    #endregion

                    //询问是否下单
                    if (chkNeedConfirm.Checked)
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    // stockInfo is fetched again after the dialogs, and this copy is used to
                    // resolve the fund account and to place the order.
                    stockInfo = GlobalFunctions.getStockInfoStockHK(select.FCommodityNo);
                    ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (zijin != null)
                    {
                        accountNo = zijin.accountNo;//资金账号，自动
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stockInfo.currencyNo }));
                        return;
                    }
                    if (GlobalFunctions.PaseInt(select.FCanTradeVol) == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                        return;
                    }
                    if (Math.Abs(GlobalFunctions.PaseInt(select.FCanTradeVol)) < Math.Abs(GlobalFunctions.PaseInt(select.FHoldVol)))
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            placeOrder = false;
                        }
                    }
                    if (placeOrder)
                    {
                        userType = FormTradeStockAM.userType;
                        localNo = GlobalFunctions.getNextLocalNumberStockAM();
                        xsOrderType = CommandCode.OrderStockHK;
                        transactionType = "1";
                        orderVolume = Math.Abs(GlobalFunctions.PaseInt(select.FCanTradeVol)).ToString();
                        // priceType "2" is paired with an empty orderPrice here, whereas the
                        // counter-price close sends "1" together with a price.
                        priceType = "2";
                        orderPrice = "";

                        try
                        {
                            this.Order(stockInfo, accountNo, xsOrderType, localNo, transactionType, orderPrice, orderVolume, priceType, userType, "2");
                        }
                        catch (Exception excp)
                        {
                            GlobalFunctions.logException(excp);
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                GlobalFunctions.logException(excp);
            }
        }
        #endregion

        /// <summary>
        /// Stores the chosen sub-view on the selector for the Guadan or Account search only. Other
        /// search types leave both selectors unchanged, yet they still rerun the view selection and
        /// then the layout reset, in that order.
        /// </summary>
        private void ShowSubView(ViewType subViewType, ZDEnumCls.SearchType type)
        {
            switch (type)
            {
                case ZDEnumCls.SearchType.Guadan:
                    viewTypeGuadan.ViewType = subViewType;
                    break;
                case ZDEnumCls.SearchType.Account:
                    viewTypeAccount.ViewType = subViewType;
                    break;
                default:
                    break;
            }

            ShowSubViewBySearchAndStock();
            RstFormLayout();
        }

        /// <summary>
        /// Row filter for YingSunSetInfo records, driven by the filter combo box. A null record is
        /// rejected. An index below 1 (no selection or the first entry) lets every record through.
        /// Index 1 keeps only records whose contractNo matches no code in ChiCangDataList: with
        /// holdings in A and B, a record for C passes and one for A does not. Any higher index
        /// compares contractNo with the combo text exactly, and an exception rejects the record.
        /// </summary>
        private bool CodeFilter(YingSunSetInfo record)
        {
            try
            {
                if (record == null)
                {
                    return false;
                }
                int index = this.cmbFilterList.SelectedIndex;
                if (index < 1)
                {
                    return true;
                }
                if (index == 1)
                {
                    //持仓品种
                    return (GlobalValues.ChiCangDataList.Count(x => x.code == record.contractNo) == 0);
                }
                string code = this.cmbFilterList.Text;
                return (record.contractNo == code);
            }
            catch (Exception excp)
            {
                GlobalFunctions.logException(excp);
                return false;
            }
        }

        /// <summary>
        /// Handles a click or double click on a grid row. It first takes the contract code from
        /// whichever bean type the row is bound to, and for holding rows also the direction and
        /// fillable quantity. It then syncs the quote window and may push a prefilled order to
        /// listeners.
        /// </summary>
        private void DoDgvClick(DataGridViewRow row, bool isDbl = false)
        {
            string code = string.Empty;
            string buySell = string.Empty;
            string canFillVol = string.Empty;
            if (row.DataBoundItem is WeiTuoInfo)
            {
                WeiTuoInfo weituo = row.DataBoundItem as WeiTuoInfo;
                if (weituo != null
                    && !string.IsNullOrEmpty(weituo.code))
                {
                    code = weituo.code;
                    // On a double click of an order row, the config flags pick the action. Cancel
                    // wins when its flag is "1". Modify runs only when cancel is off, its flag is
                    // "1" and the selected tab is not STOCK_HK. Both handlers are called with a
                    // null sender and null args.
                    if (isDbl)
                    {
                        string cancelFlag = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                        string modifyFlag = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
                        BaseLib.DraraVio.ZDEnumCls.StockType stockType = (BaseLib.DraraVio.ZDEnumCls.StockType)getSelectTabType();
                        if (cancelFlag == "1")
                        {
                            this.button_Cancel_Selected_Click(null, null);
                        }
                        else if (modifyFlag == "1" && stockType != ZDEnumCls.StockType.STOCK_HK)
                        {
                            this.button_Modify_Click(null, null);
                        }
                    }
                }
            }
            else if (row.DataBoundItem is GuaDanInfo)
            {
                // GuaDanInfo rows follow the same double-click rules as WeiTuoInfo rows.
                GuaDanInfo guadan = row.DataBoundItem as GuaDanInfo;
                if (guadan != null
                    && !string.IsNullOrEmpty(guadan.code))
                {
                    code = guadan.code;
                    if (isDbl)
                    {
                        string cancelFlag = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_cancel_flag", GlobalValues.SelfParamSetConfig);
                        string modifyFlag = GlobalFunctions.getIniValueFromDic("common", "common_cancel_dblclick_modify_flag", GlobalValues.SelfParamSetConfig);
                        BaseLib.DraraVio.ZDEnumCls.StockType stockType = (BaseLib.DraraVio.ZDEnumCls.StockType)getSelectTabType();
                        if (cancelFlag == "1")
                        {
                            this.button_Cancel_Selected_Click(null, null);
                        }
                        else if (modifyFlag == "1" && stockType != ZDEnumCls.StockType.STOCK_HK)
                        {
                            this.button_Modify_Click(null, null);
                        }
                    }
                }
            }
            else if (row.DataBoundItem is ChengJiaoDetailInfo)
            {
                // ChengJiaoDetailInfo, ChengJiaoInfo and ChiCangDetailInfo rows supply only the
                // code. With buySell and canFillVol left empty, they sync the quote but never
                // prefill an order.
                ChengJiaoDetailInfo cj = row.DataBoundItem as ChengJiaoDetailInfo;
                if (cj != null)
                {
                    code = cj.code;
                }
            }
            else if (row.DataBoundItem is ChengJiaoInfo)
            {
                ChengJiaoInfo combinecj = row.DataBoundItem as ChengJiaoInfo;
                if (combinecj != null)
                {
                    code = combinecj.code;
                }
            }
            else if (row.DataBoundItem is ChiCangDetailInfo)
            {
                ChiCangDetailInfo chicang = row.DataBoundItem as ChiCangDetailInfo;
                if (chicang != null)
                {
                    code = chicang.code;
                }
            }
            else if (row.DataBoundItem is ChiCangInfo)
            {
                // A ChiCangInfo row uses its buySale field to choose between the total buy and
                // total sale hold numbers as the fillable quantity.
                ChiCangInfo combinechicang = row.DataBoundItem as ChiCangInfo;
                if (combinechicang != null)
                {
                    code = combinechicang.code;
                    buySell = combinechicang.buySale;
                    if (buySell == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        canFillVol = combinechicang.totalHoldBuyNumber;
                    }
                    else
                    {
                        canFillVol = combinechicang.totalHoldSaleNumber;
                    }
                }
            }
            else if (row.DataBoundItem is HoldInfoInner)
            {
                // For HoldInfoInner, the buySale value is overwritten. Any positive
                // totalHoldBuyNumber makes the row a buy, with pingcangBuyNumber as the quantity;
                // otherwise it is a sale, with pingcangSaleNumber. Example: totalHoldBuyNumber 0
                // gives direction sale and quantity pingcangSaleNumber.
                HoldInfoInner chicang = row.DataBoundItem as HoldInfoInner;
                if (chicang != null)
                {
                    code = chicang.code;
                    buySell = chicang.buySale;
                    if (chicang.totalHoldBuyNumber > 0)
                    {
                        buySell = GlobalConstants.TRADE_BUYSALE_BUY;
                        canFillVol = chicang.pingcangBuyNumber.ToString();
                    }
                    else
                    {
                        buySell = GlobalConstants.TRADE_BUYSALE_SALE;
                        canFillVol = chicang.pingcangSaleNumber.ToString();
                    }
                }
            }
            else if (row.DataBoundItem is HoldInfoDispStockHK)
            {
                // HoldInfoDispStockHK rows supply FDirect and FCanTradeVol directly as strings.
                HoldInfoDispStockHK chicang = row.DataBoundItem as HoldInfoDispStockHK;
                if (chicang != null)
                {
                    code = chicang.FCommodityNo;
                    buySell = chicang.FDirect;
                    canFillVol = chicang.FCanTradeVol;
                }
            }


            // The quote is looked up by the form's current StockType, not by the row's bean type.
            // The else branch logs when either the quote or InfoHandler is missing.
            StockInfo stockInfo = this.GetStockInfoByCdType(this.StockType, code);
            if (stockInfo != null && InfoHandler != null)
            {
                #region 同步行情窗体
                sendStockInfo(stockInfo);
                #endregion

                // Prefilling needs the config flag to be "1" plus a non-empty direction and
                // quantity, so only holding rows can trigger it.
                string fillOrderFlag = GlobalFunctions.getIniValueFromDic("common", "common_order_dblclick_hold_autofill_flag", GlobalValues.SelfParamSetConfig);
                #region 快速将持仓中的信息填写到下单界面
                if (fillOrderFlag == "1" && !string.IsNullOrEmpty(buySell) && !string.IsNullOrEmpty(canFillVol))
                {
                    FillOrderInfo info = new FillOrderInfo();
                    info.stockInfo = stockInfo;
                    // The ticket is set to the side opposite the holding. A buy holding, matched
                    // by any of three buy markers including the literal "1", becomes direct 2 at
                    // the buy price; anything else becomes direct 1 at the sale price. Example: a
                    // HoldInfoInner with pingcangBuyNumber 5 gives direct 2, quantity "5" and a
                    // price from stockInfo.buyPrice.
                    if (buySell == GlobalConstants.TRADE_BUYSALE_BUY || buySell == GlobalConstants.HOLD_DIRECTORY_BUY
                        || buySell == "1")//股票买
                    {
                        info.direct = 2;//股票卖
                        info.price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                    }
                    else
                    {
                        info.direct = 1;//股票买
                        info.price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                    }

                    info.quantity = canFillVol;

                    InfoData result = new InfoData();
                    result.InfoType = InfoType.Common_Send_FillOrderInfo;
                    result.Info = info;
                    // Listeners receive the FillOrderInfo through InfoHandler as
                    // Common_Send_FillOrderInfo, after the quote sync above.
                    InfoHandler(this, new InfoEvent(result));
                }
                #endregion
            }
            else
            {
                GlobalFunctions.logOperation("行情对象没找到，无法同步行情！type=" + this.StockType + ";code=" + code);
            }
        }
        #endregion

        #endregion

        #region 公共

        #region 接口实现

        /// <summary>
        /// 接收事件，刷新页面
        /// </summary>
        /// <param name="obj"></param>
        public void SendInfoToFrom(InfoData obj)
        {
            // Dispatches an InfoData pushed by other windows according to its InfoType. Events
            // that arrive before the form is loaded are dropped, and any exception, including a
            // failed cast of obj.Info, is logged rather than raised to the sender.
            try
            {
                if (!isLoaded)
                {
                    return;
                }
                //条件单行情发射
                if (obj.InfoType == InfoType.MinuteChart_Send_SelectConditionOrder)
                {
                    BaseLib.bean.ConditionOrderInfo info = obj.Info as BaseLib.bean.ConditionOrderInfo;
                    this.selectConditionInfo(info);
                }
                //快速到定位输入框
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    // Forwarded key events are passed to the form's own KeyUp handler with the
                    // form as sender.
                    System.Windows.Forms.KeyEventArgs e = obj.Info as System.Windows.Forms.KeyEventArgs;
                    this.FormSearchOrder_KeyUp(this, e);
                }
                else if (obj.InfoType == InfoType.TYP_SET_STYLE)
                {
                    this.dgvOrder.setSearchListStyle(GlobalValues.DrabetorGe);
                }
                else if (obj.InfoType == InfoType.Common_ActiveSearchTab)
                {
                    if (!isLoaded)
                    {
                        return;
                    }
                    // obj.Info must be a boxed int here. The tab switch is marshalled to the UI
                    // thread when the event arrives on another thread.
                    int type = (int)obj.Info;
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            this.changeTabDisplayByType(type);
                        }));
                    }
                    else
                    {
                        this.changeTabDisplayByType(type);
                    }
                     
                }
                else if (obj.InfoType == InfoType.Fresh_Button_Reset)
                {
                    if (!isLoaded)
                    {
                        return;
                    }
                    // This branch always goes through Invoke; when it is already on the UI thread,
                    // Control.Invoke runs the delegate directly.
                    this.Invoke(new Action(() =>
                    {
                        this.FreshBtnReset();
                    }));
                }
                else if (obj.InfoType == InfoType.Common_ActiveForm)
                {
                    this.SearchType = (ZDEnumCls.SearchType)obj.Info;
                }
                else if (obj.InfoType == InfoType.Common_ShowForm)
                {
                    ShowHideModifyButton();
                }
                else if (obj.InfoType == InfoType.Common_SynchroStockInfo)
                {
                    DoOnlyShowSelectStock(this.chkShowSelOnly.Checked);
                }
                else if (obj.InfoType == InfoType.ConnectFail)
                {
                    // A connection failure drops the grid bindings only when the failed trade type
                    // matches the family of the current StockType, as checked through IsStock,
                    // IsFutures or IsFuturesCN.
                    BaseLib.TradeType type = (BaseLib.TradeType)(obj.Info);
                    bool isMe = false;
                    if (type == BaseLib.TradeType.Stock && BaseLib.BusinessFunction.IsStock(this.StockType))
                    {
                        isMe = true;
                    }
                    else if (type == BaseLib.TradeType.Futures && BaseLib.BusinessFunction.IsFutures(StockType))
                    {
                        isMe = true;
                    }
                    else if (type == BaseLib.TradeType.FuturesInner && BaseLib.BusinessFunction.IsFuturesCN(StockType))
                    {
                        isMe = true;
                    }

                    if (isMe)
                    {
                        this.DisposeBinding();
                    }
                }
                else if (obj.InfoType == BaseLib.InfoType.ConnectOk)
                {
                    // A successful connection rebinds whatever the trade type, then shows that
                    // type's tab header. A login failure only hides the header.
                    this.RstBinding();
                    BaseLib.TradeType type = (BaseLib.TradeType)(obj.Info);
                    this.TabHeaderVisible(type, true);
                }
                else if (obj.InfoType == BaseLib.InfoType.LoginFail)
                {
                    BaseLib.TradeType type = (BaseLib.TradeType)(obj.Info);
                    this.TabHeaderVisible(type, false);
                }
            }
            catch (Exception excp)
            {
                GlobalFunctions.logException(excp);
            }

        }

        /// <summary>
        /// Uses BeginInvoke, so when called from another thread the language change is queued and
        /// this call returns before it runs.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    BaseLib.GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception excp)
            {
                GlobalFunctions.logException(excp);
            }
        }

        /// <summary>
        /// Marshals synchronously to the UI thread. base.changeFormSkinNo runs before RstFormColor,
        /// so the form's own colors are reset after the base skin is applied.
        /// </summary>
        public override void changeFormSkinNo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(ChangeSkinNODelegate);
                return;
            }
            base.changeFormSkinNo();
            this.RstFormColor();
        }

        /// <summary>
        /// Uses the same synchronous marshalling as the skin change and hands the background work
        /// to GlobalFunctions.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }

        public void selectConditionInfo(BaseLib.bean.ConditionOrderInfo info)
        {
            // Runs selectConditionInfoReal on the UI thread. When the call is marshalled, the
            // caller blocks until it finishes.
            try
            {
                if (!isLoaded)
                {
                    return;
                }
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        selectConditionInfoReal(info);
                    }));
                    return;
                }
                selectConditionInfoReal(info);
            }
            catch (Exception excp)
            {
                GlobalFunctions.logException(excp);
            }
        }
        public void setYinSunConditionRight()
        {
            // Shows or hides the condition tab for Weituo search and the yingsun tab for Hold
            // search. Each is shown only when canUseYingSunFlag is set and CurrentUserFutures is
            // non-empty. The Contains checks keep a page from being added twice or removed when it
            // is absent.
            try
            {
                if (!isLoaded)
                {
                    return;
                }
                if (this.SearchType == BaseLib.DraraVio.ZDEnumCls.SearchType.Weituo)
                {
                    if (BaseLib.GlobalValues.canUseYingSunFlag && !string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        if (!this.tabControl_futures.TabPages.Contains(this.tabPage_condition))
                        {
                            this.tabControl_futures.TabPages.Add(this.tabPage_condition);
                        }
                        this.tabPage_condition.ForeColor = GlobalValues.MainFontColor;
                    }
                    else
                    {
                        if (this.tabControl_futures.TabPages.Contains(this.tabPage_condition))
                        {
                            this.tabControl_futures.TabPages.Remove(this.tabPage_condition);
                        }
                    }
                }
                else if (this.SearchType == BaseLib.DraraVio.ZDEnumCls.SearchType.Hold)
                {
                    if (BaseLib.GlobalValues.canUseYingSunFlag && !string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        if (!this.tabControl_futures.TabPages.Contains(this.tabPage_yingsun))
                        {
                            this.tabControl_futures.TabPages.Add(this.tabPage_yingsun);
                        }
                        // The SetYingSun menu item is added only when StockType is FUTURE, but it
                        // is removed for any type when the feature is off. InitContentMenuItem
                        // runs after these menu changes for Hold search only.
                        if (!GlobalFunctions.IsMenuContainsItem(MarketPopMenu, this.toolStripMenuItem_SetYingSun) && this.StockType == ZDEnumCls.StockType.FUTURE)
                        {
                            MarketPopMenu.Items.Add(this.toolStripMenuItem_SetYingSun);
                        }
                        this.tabPage_yingsun.ForeColor = GlobalValues.MainFontColor;
                    }
                    else
                    {
                        if (this.tabControl_futures.TabPages.Contains(this.tabPage_yingsun))
                        {
                            this.tabControl_futures.TabPages.Remove(this.tabPage_yingsun);
                        }
                        if (GlobalFunctions.IsMenuContainsItem(MarketPopMenu, this.toolStripMenuItem_SetYingSun))
                        {
                            MarketPopMenu.Items.Remove(this.toolStripMenuItem_SetYingSun);
                        }
                    }
                    InitContentMenuItem();
                }
                // The stock tabs and sort buttons are reset for every search type, not only for
                // Weituo and Hold.
                this.SetStockTabAndPnlSortBtnBySearchTypeAndStockType(SearchType, StockType);
            }
            catch (Exception excp)
            {
                GlobalFunctions.logException(excp);
            }
        }

        public void changeTabDisplay()
        {
            try
            {
                if (!isLoaded)
                {
                    return;
                }
                // Picks StockType from the trade form that both exists and is the active one,
                // using a separate set of form keys for trade model 2 and trade model 1. If no
                // form matches, StockType is left as it is. Any other model takes the type from
                // the selected stock info. Futures forms go through SetStockTypeWhenFutures rather
                // than a direct assignment.
                if (GlobalValues.CurrentTradeModel == 2)
                {
                    if (GlobalFunctions.FormIsExist(1044)
                        && GlobalValues.activedTradeFormKey == 1044)
                    {
                        this.StockType = GlobalFunctions.getStockTradeType();
                    }
                    else if (GlobalFunctions.FormIsExist(1045)
                        && GlobalValues.activedTradeFormKey == 1045)
                    {
                        SetStockTypeWhenFutures(ZDEnumCls.StockType.FUTURE);
                    }
                    else if (GlobalFunctions.FormIsExist(1051)
                        && GlobalValues.activedTradeFormKey == 1051)
                    {
                        this.StockType = ZDEnumCls.StockType.FUTURE_CN;
                    }
                    else if (GlobalFunctions.FormIsExist(1055)
                        && GlobalValues.activedTradeFormKey == 1055)
                    {
                        this.StockType = ZDEnumCls.StockType.STOCK_HK;
                    }

                }
                else if (GlobalValues.CurrentTradeModel == 1)
                {
                    if (GlobalFunctions.FormIsExist(1046)
                        && GlobalValues.activedTradeFormKey == 1046)
                    {
                        this.StockType = GlobalFunctions.getStockTradeType();
                    }
                    else if (GlobalFunctions.FormIsExist(1020)
                        && GlobalValues.activedTradeFormKey == 1020)
                    {
                        SetStockTypeWhenFutures(ZDEnumCls.StockType.FUTURE);
                    }
                    else if (GlobalFunctions.FormIsExist(1021)
                        && GlobalValues.activedTradeFormKey == 1021)
                    {
                        this.StockType = ZDEnumCls.StockType.FUTURE_CN;
                    }
                    else if (GlobalFunctions.FormIsExist(1054)
                        && GlobalValues.activedTradeFormKey == 1054)
                    {
                        this.StockType = ZDEnumCls.StockType.STOCK_HK;
                    }
                }
                else
                {
                    this.StockType = GlobalFunctions.getTradeTypeBySelectedStockInfo();
                }
            }
            catch (Exception excp)
            {
                GlobalFunctions.logException(excp);
            }
        }

        public void bindData()
        {
            try
            {
                if (!isLoaded)
                {
                    return;
                }
                // dgvOrder.Refresh repaints the grid with its current rows, and FreshBtnReset
                // follows it.
                this.dgvOrder.Refresh();
                FreshBtnReset();
            }
            catch (Exception excp)
            {
                GlobalFunctions.logException(excp);
            }
        }

        public void setSelectTabByType(int type)
        {
            try
            {
                if (!isLoaded)
                {
                    return;
                }
                // Converts the int through ChangeIntTypeToEnum and assigns StockType directly,
                // even for futures types, unlike changeTabDisplayByType.
                ZDEnumCls.StockType searchType = ChangeIntTypeToEnum(type);
                this.StockType = searchType;
            }
            catch (Exception excp)
            {
                GlobalFunctions.logException(excp);
            }
        }

        public void changeTabDisplayByType(int type)
        {
            try
            {
                if (!isLoaded)
                {
                    return;
                }
                // Uses the same conversion as setSelectTabByType, but futures types are routed
                // through SetStockTypeWhenFutures instead of a direct assignment.
                ZDEnumCls.StockType searchType = ChangeIntTypeToEnum(type);
                if (BusinessFunction.IsFutures(searchType))
                {
                    SetStockTypeWhenFutures(searchType);
                }
                else
                {
                    this.StockType = searchType;
                }
            }
            catch (Exception excp)
            {
                GlobalFunctions.logException(excp);
            }
        }

        #endregion

        #endregion
    }
}
