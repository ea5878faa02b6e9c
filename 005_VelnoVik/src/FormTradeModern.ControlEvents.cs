/*
 * Keeps the trade form's cascading selectors and order inputs in step, and sends orders. Choosing
 * an exchange fills the commodity list, choosing a commodity fills the contract list, and choosing
 * a contract resolves a StockInfo that is passed to SynchroDataByCode. Each list is re-bound with
 * a "please select" entry at index 0, then pointed back at the current StockInfo when that stock
 * belongs to the new list. The shared isChanging flag makes several handlers return early, so
 * programmatic updates do not cascade. SendInfoToFrom receives messages from the rest of the
 * program and dispatches on InfoType, while DoOrderBuy and DoOrderSale validate with CheckData and
 * pass the field values to logic.DoOrder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.DraraVio;
using static BaseLib.DraraVio.ZDEnumCls;
using DevExpress.XtraEditors;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using DevExpress.XtraEditors.Controls;

namespace VelnoVik
{
    public partial class FormTradeModern : BaseLib.TelnoRio.Forms.FormLayoutContentBase, BaseLib.FormInterface, BaseLib.ILocationToQuantityControl
    {
        /// <summary>
        /// Rebuilds the commodity list for the chosen exchange. It then selects the commodity, or
        /// the contract if the commodity already matches, that belongs to the current StockInfo,
        /// and finally refreshes the open/close, panel and order-type controls. Only the Futures
        /// and FutureIn trade types are handled; any other trade type returns before either combo
        /// is touched.
        /// </summary>
        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var info = cmbExchange.SelectedItem as JiaoYiSuoInfo;
                if (info != null)
                {
                    List<UseContract> data = null;

                    if (this.TradeType == TradeKind.Futures)
                    {
                        // The KUAQI_NAME entry lists every commodity of type "S" across exchanges.
                        // A real exchange lists its own commodities but leaves out type "S", so
                        // the two views never overlap.
                        if (info.code == GlobalConstants.KUAQI_NAME)
                        {
                            data = GlobalValues.CommondityListFutures.FindAll(p => p.FCommodityType == "S");
                        }
                        else
                        {
                            data = GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == info.code && p.FCommodityType != "S");
                        }
                    }
                    else if (this.TradeType == TradeKind.FutureIn)
                    {
                        // FutureIn filters the inner-futures commodity list by exchange only, with
                        // no commodity-type filter.
                        data = GlobalValues.CommondityListFuturesInner.FindAll(p => p.FExchangeNo == info.code);
                    }
                    else
                    {
                        return;
                    }

                    // FindAll returns a new List, so inserting the placeholder at index 0 does not
                    // alter the global commodity list. The placeholder's empty commodity number
                    // keeps it apart from real entries.
                    UseContract search = new UseContract();
                    search.CommodityFName = GlobalFunctions.getTxtByKey("Common_PleaseSelect");
                    search.FCommodityNo = "";
                    data.Insert(0, search);
                    // Setting DataSource to null before assigning the new list forces a fresh
                    // binding, even if the combo was bound before.
                    cmbCommondity.DataSource = null;
                    cmbCommondity.DataSource = data;

                    if (StockInfo != null)
                    {
                        var com = data.FirstOrDefault(p => p.FCommodityNo == StockInfo.commodityNo);
                        if (com != null)
                        {
                            // contractSetted records whether the commodity selection was changed
                            // here. When it was, the contract is left to the commodity's change
                            // handler, which picks the StockInfo contract from its own rebuilt
                            // list.
                            bool contractSetted = false;
                            if (cmbCommondity.SelectedItem != null)
                            {
                                if ((cmbCommondity.SelectedItem as UseContract).FCommodityNo != StockInfo.commodityNo)
                                {
                                    cmbCommondity.SelectedValue = com.FCommodityNo;
                                    contractSetted = true;
                                }
                            }
                            else
                            {
                                cmbCommondity.SelectedValue = com.FCommodityNo;
                                contractSetted = true;
                            }

                            //期货中修改的是合约
                            if (!contractSetted && BaseLib.GlobalValues.ContractDataDicFutures.ContainsKey(StockInfo.code))
                            {
                                UseContract contract = BaseLib.GlobalValues.ContractDataDicFutures[StockInfo.code];

                                if (cmbContract.SelectedItem != null)
                                {
                                    if ((cmbContract.SelectedItem as UseContract).code != StockInfo.code)
                                    {
                                        cmbContract.SelectedValue = contract.code;
                                    }
                                }
                                else
                                {
                                    cmbContract.SelectedValue = contract.code;
                                }
                            }
                        }
                    }

                    // These refreshes run after the lists are rebuilt and the selection is
                    // restored, so they see the new exchange.
                    InitKaiPing();
                    RstPnlByTradeType();
                    InitOrderType();

                    // For exchanges accepted by ExchangeCode.IsFuturesCNOut, the trigger price,
                    // display volume and minimum filled volume are cleared and validity returns to
                    // its first entry, so values typed for the previous exchange are not carried
                    // over.
                    if (ExchangeCode.IsFuturesCNOut(info.code))
                    {
                        ZDTxtTriggerPrice.EditValue = null;
                        ZDTxtShowVol.EditValue = null;
                        cmbValidDate.SelectedIndex = 0;
                        ZDTxtMinFilledVol.EditValue = null;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the contract list for the selected commodity on the same exchange, with a
        /// placeholder first. It then selects the contract whose code equals StockInfo.code, if
        /// that contract is in the list. Trade types other than Futures and FutureIn return before
        /// the combo changes.
        /// </summary>
        private void cmbCommondity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var info = cmbCommondity.SelectedItem as UseContract;
                if (info != null)
                {
                    List<UseContract> data = null;

                    if (this.TradeType == TradeKind.Futures)
                    {
                        // For Futures, contracts for which IsMain() is true are left out. The
                        // FutureIn list below keeps every contract of the commodity.
                        data = GlobalValues.ContractListFutures.FindAll(p => p.FExchangeNo == info.FExchangeNo && p.FCommodityNo == info.FCommodityNo && !p.IsMain());
                    }
                    else if (this.TradeType == TradeKind.FutureIn)
                    {
                        data = GlobalValues.ContractListFuturesInner.FindAll(p => p.FExchangeNo == info.FExchangeNo && p.FCommodityNo == info.FCommodityNo);
                    }
                    else
                    {
                        return;
                    }

                    // The placeholder's code carries the localized prompt, which the contract
                    // combo shows as its first item.
                    UseContract search = new UseContract();
                    search.code = GlobalFunctions.getTxtByKey("Common_PleaseSelect");
                    data.Insert(0, search);
                    cmbContract.DataSource = null;
                    cmbContract.DataSource = data;

                    if (StockInfo != null)
                    {
                        var con = data.FirstOrDefault(p => p.code == StockInfo.code);
                        if (con != null)
                        {
                            // The contract is set only when nothing is selected or the selection
                            // differs from StockInfo.code, so a selection that already matches is
                            // left as it is.
                            if (cmbContract.SelectedItem != null)
                            {
                                if ((cmbContract.SelectedItem as UseContract).code != StockInfo.code)
                                {
                                    cmbContract.SelectedValue = con.code;
                                }
                            }
                            else
                            {
                                cmbContract.SelectedValue = con.code;
                            }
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
        /// Resolves the selected contract to a StockInfo and shows its exchange and name in
        /// label_stockDesc, or clears the label when no contract or stock is found. The label is
        /// updated even while isChanging is set; only the call to SynchroDataByCode is skipped
        /// then.
        /// </summary>
        private void cmbContract_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var con = cmbContract.SelectedItem as UseContract;
                StockInfo sion = null;
                if (con != null)
                {
                    if (TradeType == TradeKind.Futures)
                    {
                        // Futures uses the futures lookup, and every other trade type uses the
                        // inner-futures lookup.
                        sion = GlobalFunctions.getStockInfoFutures(con.code);
                    }
                    else
                    {
                        sion = GlobalFunctions.getStockInfoFuturesInner(con.code);
                    }
                }
                if (sion == null)
                {
                    label_stockDesc.Text = "";
                }
                else
                {
                    label_stockDesc.Text = sion.jiaoyisuo + " " + sion.name;
                }
                if (isChanging) {
                    return;
                }
                if (con != null)
                {
                    // Focus is noted before SynchroDataByCode and handed back afterwards only if
                    // the contract combo held it, so a user working in the combo stays there.
                    bool focused = cmbContract.ContainsFocus;
                    this.SynchroDataByCode(sion);
                    if (focused)
                    {
                        cmbContract.Focus();
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// Sets the price box and the condition inputs by the selected order-type value. "2" clears
        /// and disables the price and hides the conditions; "4" clears and disables the price but
        /// shows the conditions; "3" keeps the price enabled and shows the conditions. Any other
        /// value enables the price and hides the conditions. Max quantity and follow price are then
        /// recalculated for the new type.
        /// </summary>
        private void cmbOrderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var info = cmbOrderType.SelectedItem as ComboboxInfo;
                if (info == null)
                {
                    return;
                }

                //暂停
                if (info.value == "2")
                {
                    ZDTxtOrderPrice.Text = "";
                    ZDTxtOrderPrice.Enabled = false;
                    ShowHideConditions(false);
                }

                else if (info.value == "4")//条件单
                {
                    ZDTxtOrderPrice.Text = "";
                    ZDTxtOrderPrice.Enabled = false;
                    ShowHideConditions(true);
                }
                else if (info.value == "3")//保价单
                {
                    ZDTxtOrderPrice.Enabled = true;

                    ShowHideConditions(true);
                }
                else
                {
                    ZDTxtOrderPrice.Enabled = true;

                    ShowHideConditions(false);
                }
                UpdateMaxOrderQuantity();
                UpdateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmbValidDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 有效期为当日时，控制成交显示量
            try
            {
                // Only the third entry clears and disables the display volume. Any other choice
                // re-enables the box but does not restore the earlier value.
                if (cmbValidDate.SelectedIndex == 2)
                {
                    ZDTxtShowVol.Text = null;
                    ZDTxtShowVol.Enabled = false;
                }
                else
                {
                    ZDTxtShowVol.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the price-option combo for the chosen stock sub-type and records the sub-type
        /// in GlobalValues.CurrentStockTradeType. It also sets the code box's TradeType and a
        /// default price option, then clears the code and re-syncs the form. Nothing runs while
        /// isChanging is set.
        /// </summary>
        private void cmbStockType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isChanging)
                {
                    return;
                }
                int sIndex = cmbStockType.SelectedIndex;
                // The price-option combo is emptied before InitOrderTypePrice, so no selection
                // from the previous sub-type's list survives.
                this.cmbOrderTypePrice.SelectedIndex = -1;
                this.cmbOrderTypePrice.DataSource = null;

                // The short-sell buttons and their max-volume labels show only for indexes 0 and
                // 1, and only when CanUseShortSell is set. For example, index 1 with the flag on
                // shows them, while index 2 hides them whatever the flag.
                bool canUseShortSell = (sIndex < 2 && GlobalValues.CanUseShortSell);

                zdButton_shortSell.Visible = canUseShortSell;
                zdButton_clearShortSell.Visible = canUseShortSell;
                label_shortSell_maxVol.Visible = canUseShortSell;
                label_clearShortSell_maxVol.Visible = canUseShortSell;

                //A股买卖
                if (sIndex == 0)
                {
                    GlobalValues.CurrentStockTradeType = 0;
                    InitOrderTypePrice(1);
                    txtStockCd.TradeType = BaseLib.TradeType.StockHK;
                    this.cmbOrderTypePrice.SelectedValue = "7";
                }
                //A股申赎 StockAApply
                else if (sIndex == 1)
                {
                    GlobalValues.CurrentStockTradeType = 1;
                    InitOrderTypePrice(2);
                    txtStockCd.TradeType = BaseLib.TradeType.StockAM;
                    this.cmbOrderTypePrice.SelectedValue = "1";
                }
                //B股B股买卖 StockBBuySell
                else if (sIndex == 2)
                {
                    GlobalValues.CurrentStockTradeType = 2;
                    InitOrderTypePrice(3);
                    txtStockCd.TradeType = BaseLib.TradeType.StockKR;
                    this.cmbOrderTypePrice.SelectedValue = "1";
                }
                //沪港通 ShHkG
                else if (sIndex == 3)
                {
                    GlobalValues.CurrentStockTradeType = 3;
                    InitOrderTypePrice(3);
                    txtStockCd.TradeType = BaseLib.TradeType.StockSGQ;
                    this.cmbOrderTypePrice.SelectedValue = "1";
                }
                else
                {
                    // Indexes 0 to 3 use fixed values. Any higher index reads the
                    // BaseLib.TradeType from the bound SelectedValue and takes the stored type ID
                    // from its config.
                    BaseLib.TradeType selectedTradeType = (BaseLib.TradeType)cmbStockType.SelectedValue.Int();
                    GlobalValues.CurrentStockTradeType = selectedTradeType.GetTradeTypeConfig().ID;
                    InitOrderTypePrice(3);
                    txtStockCd.TradeType = selectedTradeType;
                    this.cmbOrderTypePrice.SelectedValue = "1";
                }
                // The incomplete-quantity option is enabled only when the code box's TradeType is
                // StockHK, which is what index 0 sets.
                chk_IncompleteStockQty.Enabled = txtStockCd.TradeType == BaseLib.TradeType.StockHK;
                // Clearing and focusing the code box makes the user enter a code for the new
                // sub-type before RstPnlByTradeType and SynchroForm refresh the layout.
                txtStockCd.Text = "";
                txtStockCd.Focus();
                RstPnlByTradeType();
                SynchroForm();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 证券代码

        /// <summary>
        /// Handles the stock picked in the code box. For StockOut, a stock whose TradeType differs
        /// from the code box's is treated as no stock. A stock other than the current StockInfo
        /// updates the name label, is handed to the price and quantity inputs, and is synchronised
        /// through SynchroDataByCode. The current stock only refreshes the label, and a null stock
        /// clears both the label and StockInfo.
        /// </summary>
        private void txtStockCd_UserControlValueChanged(object sender, StockInfo stock)
        {
            try
            {
                // 临时增加的
                if (isChanging)
                {
                    return;
                }
                if (this.TradeType == BaseLib.DraraVio.ZDEnumCls.TradeKind.StockOut && stock != null && stock.TradeType != txtStockCd.TradeType)
                {
                    stock = null;
                }
                if (stock != null && stock != StockInfo)
                {
                    this.lblStockNm.Text = stock.name;
                    this.ZDTxtOrderPrice.StockInfo = stock;
                    this.ZDTxtOrderQuantity.StockInfo = stock;
                    this.SynchroDataByCode(stock);
                }
                else if (stock != null)
                {
                    this.lblStockNm.Text = stock.name;
                }
                else
                {
                    this.lblStockNm.Text = string.Empty;
                    this.StockInfo = null;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 交易按钮

        /// <summary>
        /// The buy and sell buttons log the operation and leave all checks to DoOrderBuy and
        /// DoOrderSale.
        /// </summary>
        private void zdButton_buy_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("现代下单买入操作");
            DoOrderBuy();
        }

        private void zdButton_sale_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("现代下单卖出操作");
            DoOrderSale();
        }

        /// <summary>
        /// Stocks of the Hong Kong market type go to GlobalFunctions.DoOrderShortSellHK with the
        /// stock; other markets use the form's own short-sell routine.
        /// </summary>
        private void zdButton_shortSell_Click(object sender, EventArgs e)
        {
            // With no stock selected these buttons do nothing.
            if (StockInfo == null)
            {
                return;
            }
            if (StockInfo.MarketType == GlobalConstants.MarketType_StockHK)
            {
                GlobalFunctions.DoOrderShortSellHK(StockInfo);
            }
            else
            {
                DoOrderShortSellAM();
            }
        }

        /// <summary>
        /// Follows the short-sell button: the Hong Kong market type calls the same
        /// DoOrderShortSellHK routine, and other markets call the clear-short-sell routine.
        /// </summary>
        private void zdButton_clearShortSell_Click(object sender, EventArgs e)
        {
            if (StockInfo == null)
            {
                return;
            }
            if (StockInfo.MarketType == GlobalConstants.MarketType_StockHK)
            {
                GlobalFunctions.DoOrderShortSellHK(StockInfo);
            }
            else
            {
                DoOrderClearShortSellAM();
            }
        }

        /// <summary>
        /// Cycles the direction text: empty becomes buy, buy becomes sell, and sell becomes buy.
        /// Any other text is left unchanged. The event args are not read, so the key handler can
        /// pass null.
        /// </summary>
        private void txtDirect_MouseDoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.txtDirect.Text == "")
                {
                    txtDirect.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                }
                else if (this.txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.txtDirect.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                }
                else if (this.txtDirect.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    this.txtDirect.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void txtDirect_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled keeps typed characters out of the direction box,
            // so its text changes only through the double-click and key-up handlers.
            e.Handled = true;
        }
        
        private void txtDirect_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down toggle the direction only while Normal_UpDown_Equal_Tab_Flag is off.
                if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !GlobalValues.Normal_UpDown_Equal_Tab_Flag)
                {
                    txtDirect_MouseDoubleClick(sender, null);
                }

                // The 1 key on the main row or keypad forces buy and the 2 key forces sell,
                // whatever the toggle above did.
                if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
                {
                    txtDirect.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                }
                else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
                {
                    txtDirect.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                }

                e.Handled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Colours the direction text with the configured buy or sell colour; any other text keeps
        /// its colour. It then recalculates the follow price for the new direction. In
        /// single-trade-button mode it also re-lays out the trade buttons for the two futures trade
        /// types.
        /// </summary>
        private void txtDirect_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.txtDirect.ForeColor = GlobalValues.buyForeColor;
                }
                else if (this.txtDirect.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    this.txtDirect.ForeColor = GlobalValues.saleForeColor;
                }
                UpdateFollowPrice();

                //合并交易模式的解决方案
                if (GlobalValues.isUseSingleTradeBtn)
                {
                    if (TradeType == TradeKind.FutureIn || TradeType == TradeKind.Futures)
                    {
                        RstPnlTradeBtn();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 价格变动，触发相关联变动
        /// </summary>
        private void ZDTxtOrderPrice_UserControlValueChanged(object sender, EventArgs e)
        {
            // GetEditValue yields a price per direction: the buy and clear-short-sell buttons show
            // the buy-side price, and the sell and short-sell buttons show the sell-side price.
            this.zdButton_buy.PriceText = this.zdButton_clearShortSell.PriceText = this.ZDTxtOrderPrice.GetEditValue(BuySellDirection.Buy);
            this.zdButton_sale.PriceText = this.zdButton_shortSell.PriceText = this.ZDTxtOrderPrice.GetEditValue(BuySellDirection.Sell);

            // 根据价格变动获取委托数量组件的最大委托数量
            UpdateMaxOrderQuantity();
            UpdateFollowPrice();
        }

        /// <summary>
        /// Sets the close button's price text from the held position for StockInfo.code, and only
        /// when the button is visible and the form is in normal mode. No position shows "--", and a
        /// market order shows the localized market-order text. A limit order in customer mode or at
        /// the rival option copies the buy button. Otherwise a buy hold count above zero copies the
        /// sell button, for example a count of "3", and only a sale hold count above zero copies
        /// the buy button. Other cases leave the text unchanged.
        /// </summary>
        private void SetClearPrice()
        {
            try
            {
                if (!zdButton_clear.Visible)
                {
                    return;
                }
                if (!IsNormalMode()){
                    return;
                }

                ChiCangInfo info = GlobalValues.ChiCangDataList.FirstOrDefault(p=>p.code== StockInfo.code);
                    if (info == null)
                    {
                        zdButton_clear.PriceText = "--";
                        return;
                    }
                    if (cmbOrderType.SelectedValue == BaseLib.OrderType.Market.GetValue())
                    {
                        zdButton_clear.PriceText = "Common_comboBox_OrderType_TradeFutures_2".ResourceValue();
                    }
                    else if (cmbOrderType.SelectedValue == BaseLib.OrderType.Limit.GetValue())
                    {
                        if (ZDTxtOrderPrice.IsCustomerMode || ZDTxtOrderPrice.LookUpEdit.SelectedValue == OrderPriceOption.Rival.GetValue())
                        {
                            zdButton_clear.PriceText = zdButton_buy.PriceText;
                        }
                        else if (GlobalFunctions.PaseInt(info.totalHoldBuyNumber) > 0)
                        {
                            zdButton_clear.PriceText = zdButton_sale.PriceText;
                        }
                        else if (GlobalFunctions.PaseInt(info.totalHoldSaleNumber) > 0)
                        {
                            zdButton_clear.PriceText = zdButton_buy.PriceText;
                        }
                    }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// When a list is bound and both the price option and the stock sub-type are at index 1,
        /// the price box is cleared and disabled. Any other combination re-enables the price box.
        /// </summary>
        private void cmbOrderTypePrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbOrderTypePrice.DataSource != null && this.cmbOrderTypePrice.SelectedIndex == 1
                && this.cmbStockType.SelectedIndex == 1)
            {
                // If isStockAMMarketOrderNoticeFlag is set, a top-most notice with a check box is
                // first opened with Show, so it does not block this handler.
                if (GlobalValues.isStockAMMarketOrderNoticeFlag)
                {
                    FormMsgWithCheckBox msg = new FormMsgWithCheckBox();
                    string info = GlobalFunctions.getTxtByKey("Msg_Content_100467");
                    string checkTxt = GlobalFunctions.getTxtByKey("Msg_Content_100468");
                    string title = GlobalFunctions.getTxtByKey("Msg_Title_200005");
                    msg.Init(info, checkTxt, title, false);
                    msg.TopMost = true;
                    msg.StartPosition = FormStartPosition.CenterScreen;
                    msg.ShowInTaskbar = false;
                    msg.Show();
                }
                ZDTxtOrderPrice.Text = "";
                ZDTxtOrderPrice.Enabled = false;
            }
            else
            {
                ZDTxtOrderPrice.Enabled = true;
            }
        }

        private void textBox_quickorder_rate_UserControlValueChanged(object sender, EventArgs e)
        {
            // Each edit to the quick-order rate is saved at once under the current trade type. The
            // TRADE_UPDATE_DEFAULT_PARAM branch below reads it back through
            // GetQuickRateByTradeType.
            logic.SaveQuickRateByTradeType(TradeType, textBox_quickorder_rate.Text);
        }

        #endregion

        #region 类级别函数
        /// <summary>
        /// Maps the trade type, and for StockOut also the sub-type index, to a numeric stock type.
        /// The result starts at 1, so a trade type or StockOut index with no branch returns 1. For
        /// example, Futures gives 2 unless IsINE() holds, which gives 9, and StockOut at index 3
        /// gives 17.
        /// </summary>
        public int GetCurStockType()
        {
            int stockType = 1;

            //期货
            if (TradeType == TradeKind.Futures)
            {
                stockType = 2;
                // 上期能源类型
                if (IsINE())
                {
                    stockType = 9;
                }
            }
            //内盘期货
            else if (TradeType == TradeKind.FutureIn)
            {
                stockType = 4;
            }
            //期权
            else if (this.TradeType == TradeKind.FutureIn)
            {
                stockType = 7;
            }
            //股票
            else if (this.TradeType == TradeKind.StockOut)
            {
                //0:A股买卖  StockA
                //1:A股申赎 StockAApply
                //2:B股买卖 StockBBuySell
                //3:沪港通 ShHkG
                //4:深港通 SzHkG
                if (this.cmbStockType.SelectedIndex == 0)
                {
                    stockType = 1;
                }
                else if (this.cmbStockType.SelectedIndex == 1)
                {
                    stockType = 5;
                }
                else if (this.cmbStockType.SelectedIndex == 2)
                {
                    stockType = 8;
                }
                else if (cmbStockType.SelectedIndex == 3)
                {
                    stockType = 17;
                }
                else if (cmbStockType.SelectedIndex == 4)
                {
                    stockType = 18;
                }
            }
            return stockType;
        }

        /// <summary>
        /// Dispatches a message by its InfoType, and does nothing until the form is loaded. Most
        /// branches change TradeType, replace StockInfo or refresh parts of the form. Types without
        /// a branch are ignored, and exceptions, including failed casts of Info, are logged.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (!isLoaded)
                {
                    return;
                }
                if (obj.InfoType == InfoType.Common_Send_StockInfo
                    || obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    StockInfo stock = obj.Info as StockInfo;
                    if (stock != null)
                    {
                        // needSynStockInfo is false only while StockInfo is assigned from the
                        // message, and is set back to true right after.
                        needSynStockInfo = false;
                        this.StockInfo = stock;
                        needSynStockInfo = true;
                    }
                    else
                    {
                        ClearOrderData(false);
                    }
                }
                //切换交易类型
                else if (obj.InfoType == InfoType.Common_ZDSwitchButtonMenu_Click)
                {
                    // The sender puts the new TradeKind in Info, and assigning TradeType switches
                    // the form to it.
                    TradeType = (TradeKind)obj.Info;
                }
                //切换交易过类型
                else if (obj.InfoType == InfoType.Common_ZDSwitchTitleMenu_Click)
                {
                    if (obj.Info == null)
                    {
                        // For this message, a null Info clears the order inputs instead of
                        // changing the trade type.
                        ClearOrderData(false);
                    }
                    else
                    {
                        TradeType = (TradeKind)obj.Info;
                    }
                }
                else if(obj.InfoType == InfoType.Common_SynchroFollowPrice)
                {
                    DoChangeFollowPriceSet();
                }
                //如果显示的当前合约，那么数据需要更新
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    MarketInfo info = obj.Info as MarketInfo;
                    // Market updates are applied only when they carry the code of the stock on
                    // display.
                    if (StockInfo != null && info.code == StockInfo.code)
                    {
                        UpdateMarketPrice(StockInfo, info);
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    KeyEventArgs e = obj.Info as KeyEventArgs;
                    // Key presses forwarded by the main form are replayed through this form's own
                    // key-up handler.
                    this.FormTradeModern_KeyUp(this, e);
                }
                else if (obj.InfoType == InfoType.Common_ClearStockInfo)
                {

                    // Only a null Info clears the selection. The global selected stock is cleared
                    // as well, and ClearOrderData gets true here instead of the false used
                    // elsewhere.
                    if (obj.Info == null)
                    {
                        this.StockInfo = null;
                        GlobalValues.currSelectedStockInfo = null;
                        ClearOrderData(true);
                    }
                } else if (obj.InfoType == InfoType.TRADE_UPDATE_MAX_ORDER_QUANTITY)
                {
                    //修改下单界面委托确认数量按钮对应的委托数量
                    UpdateMaxOrderQuantity();
                }
                else if (obj.InfoType == InfoType.Common_Send_FillOrderInfo)
                {
                    FillOrderInfo info = (FillOrderInfo)obj.Info;

                    // StockInfo is set first, so the form has switched to the order's stock before
                    // its fields are filled.
                    StockInfo = info.stockInfo;

                    //【第2次下单】回填信息到下单界面，还是需要处理对应的合约,所以需要回填两次，另外一个原因是UserControl未加载完，
                    FillOrderInfo(info);
                }
                else if (obj.InfoType == InfoType.Common_ActiveSearchTab)
                {
                    // The search tab's stock type picks the trade kind. A type recognised as
                    // neither futures, IsFuturesCN nor stock falls back to FutureIn, and
                    // SetFormByStockType then adjusts the form for the exact type.
                    ZDEnumCls.StockType type = (ZDEnumCls.StockType)obj.Info;
                    if (BusinessFunction.IsFutures(type))
                    {
                        this.TradeType = TradeKind.Futures;
                    }
                    else if (BusinessFunction.IsFuturesCN(type))
                    {
                        this.TradeType = TradeKind.FutureIn;
                    }
                    else if (BusinessFunction.IsStock(type))
                    {
                        this.TradeType = TradeKind.StockOut;
                    }
                    else
                    {
                        this.TradeType = TradeKind.FutureIn;
                    }
                    SetFormByStockType(type);
                }
                else if (obj.InfoType == InfoType.Common_Send_ViewTenMarket)
                {
                    // The payload text and the current quantity without thousands separators are
                    // turned into fill data; a null result leaves the form unchanged.
                    FillOrderInfo info = logic.GetFillOrderInfoByFiveTen(obj.Info.ToString(), ZDTxtOrderQuantity.Text.Replace(",", ""));
                    if (info == null)
                    {
                        return;
                    }

                    FillOrderInfo(info);
                }
                else if (obj.InfoType == InfoType.Common_ActiveForm)
                {
                    // On activation, the quick-order box, the order-mode group and the trade
                    // buttons are set again from global settings.
                    checkBox_quick_order_futures.Checked = GlobalValues.IsOpenQuickOrder;
                    logic.SetSimplyModeStatus(radioGroup_OrderMode);
                    RstPnlTradeBtn();
                }
                else if (obj.InfoType == InfoType.Common_ZDSwitchMenu_Click)
                {
                    MenuOption option = (MenuOption)obj.Info;
                    this.TradeType = logic.GetTradeTypeByMenuOption(option);
                }
                else if (obj.InfoType == InfoType.TRADE_UPDATE_DEFAULT_PARAM)
                {
                    // Reloads the quick-order rate for the current trade type, and for Futures
                    // also resets the order type to its default.
                    this.textBox_quickorder_rate.Text = logic.GetQuickRateByTradeType(TradeType);
                    //期货时，切换交易页面还原默认委托类型
                    if (TradeType == TradeKind.Futures)
                    {
                        cmbOrderType.SelectedValue = logic.GetDefaultOrderTypeByTradeType(TradeType);
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion

        #region 方法

        /// <summary>
        /// Places a buy order. It stops when isCanMakeOrder() is false. In conditions mode with a
        /// futures stock, the condition inputs go to logic.DoConditionOrder instead. Otherwise
        /// CheckData must pass before the field values are read and sent through logic.DoOrder,
        /// with thousands separators removed from the quantity and display volume, so "1,000"
        /// becomes "1000".
        /// </summary>
        private void DoOrderBuy()
        {
            try
            {
                GlobalFunctions.logOperation("买单操作");
                if (!GlobalFunctions.isCanMakeOrder())
                {
                    return;
                }
                if (FormTradeClsLogic.OrderMode == OrderMode.Conditions && StockInfo != null && StockInfo.TradeType == BaseLib.TradeType.Futures)
                {
                    logic.DoConditionOrder(cmbTriggerpPriceName, cmbTriggerpPriceCompare, cmbOrderTypeConditions, zdTextPrice, dateTimePickerTriggerTime, cmbOrderType, ZDTxtOrderPrice, ZDTxtOrderQuantity, cmbValidDate, BuySellDirection.Buy);
                    return;
                }
                if (CheckData(BuySellDirection.Buy, false))
                {
                    string validDate = logic.GetCmbInfoVal(cmbValidDate.SelectedItem);
                    string oc = logic.GetCmbInfoVal(cmbOrderType.SelectedItem);
                    string prceOpiton = logic.GetCmbInfoVal(cmbOrderTypePrice.SelectedItem);
                    string validVol = logic.GetMinFilledVol(cmbIOCType, ZDTxtOrderQuantity, ZDTxtMinFilledVol);
                    logic.DoOrder(BuySellDirection.Buy, ZDTxtOrderPrice.GetEditValue(BuySellDirection.Buy), ZDTxtOrderQuantity.Text.Replace(",", ""), cmbKaiPing.Text, validDate, ZDTxtTriggerPrice.Text, ZDTxtShowVol.Text.Replace(",", ""), validVol, oc,
                       cmbOrderType.Text, prceOpiton, cmbOrderTypePrice.Text, false, true);

                    // The order inputs are cleared after sending unless the
                    // common_order_keep_data_flag setting is exactly "1"; a missing or different
                    // value clears them.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        ClearOrderData(false);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same steps as DoOrderBuy, but for the sell direction: the sell-side price from
        /// GetEditValue, the same checks and the same keep-data setting.
        /// </summary>
        private void DoOrderSale()
        {
            try
            {
                GlobalFunctions.logOperation("卖单操作");
                if (!GlobalFunctions.isCanMakeOrder())
                {
                    return;
                }
                if (FormTradeClsLogic.OrderMode == OrderMode.Conditions && StockInfo != null && StockInfo.TradeType == BaseLib.TradeType.Futures)
                {
                    logic.DoConditionOrder(cmbTriggerpPriceName, cmbTriggerpPriceCompare, cmbOrderTypeConditions, zdTextPrice, dateTimePickerTriggerTime, cmbOrderType, ZDTxtOrderPrice, ZDTxtOrderQuantity, cmbValidDate, BuySellDirection.Sell);
                    return;
                }
               
                if (CheckData(BuySellDirection.Sell, false))
                {
                    string validDate = logic.GetCmbInfoVal(cmbValidDate.SelectedItem);
                    string oc = logic.GetCmbInfoVal(cmbOrderType.SelectedItem);
                    string prceOpiton = logic.GetCmbInfoVal(cmbOrderTypePrice.SelectedItem);
                    string validVol = logic.GetMinFilledVol(cmbIOCType, ZDTxtOrderQuantity, ZDTxtMinFilledVol);
                    logic.DoOrder(BuySellDirection.Sell, ZDTxtOrderPrice.GetEditValue(BuySellDirection.Sell), ZDTxtOrderQuantity.Text.Replace(",", ""), cmbKaiPing.Text, validDate, ZDTxtTriggerPrice.Text, ZDTxtShowVol.Text.Replace(",", ""), validVol, oc,
                       cmbOrderType.Text, prceOpiton, cmbOrderTypePrice.Text, false, true);

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        ClearOrderData(false);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
    }


}
