/*
 * Code-behind for the classic order form: it keeps the order price, buttons and layout in step
 * with the selected contract and with the shared trade handler. UpdateFollowPrice copies the
 * opposite best quote into the price box when the follow-price box is ticked, refreshes the max
 * quantity and button captions, and is re-run by DoChangeFollowPriceSet after a config change.
 * Selection changes flow both ways through BaseForm.handler, with the needSynStockInfo flag
 * stopping an incoming stock from being pushed back out. Handlers that can arrive off the UI
 * thread re-enter themselves through Invoke first. btn_Fold_Toggled recomputes the form height,
 * and the placement helpers position floating labels after it.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using BaseLib.TelnoRio.Forms;
using ZalveVia.Trading.CTP;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Columns.Serializable;
using DevExpress.XtraGrid.Views.Layout;
using TelnoRio.Common;
using FenneLio;
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Linq;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib.DraraVio;

namespace VelnoVik
{
    /// <summary>
    /// 经典下单（设计器版本）
    /// </summary>
    public partial class FormTradeClassic : FormLayoutContentBase, FormInterface
    {
        /// <summary>
        /// 同价挂单
        /// </summary>
        private void UpdateFollowPrice()
        {
            try
            {
                // Invoke is synchronous, so the caller waits while the same method re-runs on the
                // UI thread; the early return stops the rest running on the wrong thread.
                if (InvokeRequired)
                {
                    Invoke(new Action(delegate { UpdateFollowPrice(); }));
                    return;
                }
                //选择的价格类型为对价时，无挂单价，隐藏同价选项
                checkBox_FollowPrice.Enabled = ZDTxtOrderPrice.SelectedIndex < 0;
                if (StockInfo != null)
                {
                    // A buy follows the sell-side quote (salePrice) and a sell follows the
                    // buy-side quote (buyPrice). For example, with a buy direction and a salePrice
                    // of 101.5, the price box takes the text built from 101.5. If the box is not
                    // usable-checked, the price box is left as it is.
                    if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_BUY && checkBox_FollowPrice.CheckedCanUse)
                    {
                         
                        ZDTxtOrderPrice.Text = GlobalFunctions.getMarketHideData(StockInfo.salePrice);
                    }
                    else if (txtDirect.Text == GlobalConstants.TRADE_BUYSALE_SALE && checkBox_FollowPrice.CheckedCanUse)
                    {
                        ZDTxtOrderPrice.Text = GlobalFunctions.getMarketHideData(StockInfo.buyPrice);
                    }
                    // The quantity limit is refreshed after the price is set, so it is worked out
                    // from the price just written.
                    UpdateMaxOrderQuantity();

                    if (ZDTxtOrderPrice.Enabled)
                    {
                        // Buy and clear-short-sell show the buy-side value of the price box, while
                        // sell and short-sell show the sell-side value, so each pair can differ
                        // when the box yields different values per direction.
                        this.zdButton_buy.PriceText = this.zdButton_clearShortSell.PriceText = ZDTxtOrderPrice.GetEditValue(BuySellDirection.Buy);
                        this.zdButton_sale.PriceText = this.zdButton_shortSell.PriceText = ZDTxtOrderPrice.GetEditValue(BuySellDirection.Sell);
                    }
                    else
                    {
                        // With the price box disabled, the buttons show a fixed resource caption
                        // instead of a number.
                        zdButton_buy.PriceText = "Common_comboBox_OrderType_TradeFutures_2".ResourceValue();
                        zdButton_sale.PriceText = zdButton_buy.PriceText;
                        zdButton_clear.PriceText = zdButton_buy.PriceText;
                    }
                    // The clear price is set last, once the direction price captions are in place.
                    SetClearPrice();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void DoChangeFollowPriceSet()
        {
            try
            {
                // The config value is read before the thread check, so when marshalling is needed
                // it is read once here and read again on the UI thread.
                string followPrice = GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig);
                if (InvokeRequired)
                {
                    Invoke(new Action(delegate { DoChangeFollowPriceSet(); }));
                    return;
                }
                // Only the exact string "1" ticks the box. Any other value, including an empty or
                // missing entry, unticks it.
                if(followPrice == "1")
                {
                    checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    checkBox_FollowPrice.Checked = false;
                }
                // Re-applies the price so the new checkbox state takes effect at once.
                UpdateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearOrderData(bool isClearAll = false)
        {
            try
            {
                // A full clear also resets the exchange, commodity, contract and stock-type
                // selectors to their first entry and blanks the code and name. Without it those
                // choices are kept and only the order fields reset.
                if (isClearAll)
                {
                    this.cmbExchange.SelectedIndex = 0;
                    this.cmbCommondity.SelectedIndex = 0;
                    this.cmbContract.SelectedIndex = 0;
                    this.cmbStockType.SelectedIndex = 0;
                    this.txtStockCd.Text = "";
                    this.lblStockNm.Text = "";
                }
                // Direction always returns to buy, with the buy colour, whatever isClearAll says.
                this.txtDirect.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                this.txtDirect.ForeColor = GlobalValues.buyForeColor;

                this.cmbOrderType.SelectedIndex = 0;
                this.cmbOrderTypePrice.SelectedIndex = 0;
                this.cmbKaiPing.SelectedIndex = 0;


                // Null EditValues leave the price, quantity and trigger boxes empty rather than
                // zero.
                this.ZDTxtOrderPrice.EditValue = null;
                this.ZDTxtOrderQuantity.EditValue = null;
                this.ZDTxtTriggerPrice.EditValue = null;

                this.cmbValidDate.SelectedIndex = 0;

                this.ZDTxtMinFilledVol.EditValue = null;
                this.ZDTxtShowVol.EditValue = null;
            }
            catch (Exception ex)
            {
                // An exception stops the remaining resets, so fields after the failing one keep
                // their old values.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Walks child controls in collection order and returns the width of the first one that is
        /// not a label or checkbox. When a Panel comes first, the result comes from inside that
        /// panel alone, even if it is 0, and later siblings are never looked at. Example: [Label,
        /// Panel[Label, TextBox width 80], ComboBox] returns 80. With no qualifying control it
        /// returns 0.
        /// </summary>
        private int GetInputControlWidth(Control target)
        {
            //寻找第一个输入控件的宽度
            foreach (Control c in target.Controls)
            {
                if (c is Panel)
                {
                    return GetInputControlWidth(c);
                }
                if (c is Label || c is CheckBox || c is ZDCheckEdit)
                {
                    continue;
                }
                return c.Width;
            }
            return 0;
        }

        /// <summary>
        /// Returns false when nothing is selected or the item is not a JiaoYiSuoInfo. Otherwise the
        /// answer comes from ExchangeCode.IsFuturesCNOut on the item's code.
        /// </summary>
        private bool IsINE()
        {
            if (this.cmbExchange.SelectedIndex != -1)
            {
                var item = (cmbExchange.SelectedItem as JiaoYiSuoInfo);
                if (item != null)
                {
                    return ExchangeCode.IsFuturesCNOut(item.code);
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// 是否有在交易的输入框
        /// </summary>
        /// <returns></returns>
        private bool IsInput()
        {
            try
            {
                // True while the user is typing in the direction, price, quantity or trigger box.
                if (txtDirect.Focused || this.ZDTxtOrderPrice.Focused || this.ZDTxtOrderQuantity.Focused || this.ZDTxtTriggerPrice.Focused)
                {
                    return true; ;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }

        /// <summary>
        /// 同步界面数据
        /// </summary>
        private void SynchroForm()
        {
            // Pushes this form's trade type to the shared handler, but only when linkage is on and
            // the stock code box is visible.
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (!txtStockCd.Visible)
                {
                    return;
                }
                this.BaseForm.handler.CurrTradeType = this.txtStockCd.TradeType;
            }

            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // On failure the global needSynForm flag is set, recording that the form sync did
                // not complete.
                GlobalValues.needSynForm = true;

            }



        }

        /// <summary>
        /// 同步数据(code) 参数StockInfo
        /// </summary>
        private void SynchroDataByCode(StockInfo stock)
        {
            try
            {
                // A null stock is ignored. The compare is by reference, so assigning the same
                // object again, and running the StockInfo setter again, is skipped.
                if (stock != null)
                {
                    if (this.StockInfo != stock)
                    {
                        this.StockInfo = stock;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }


        }
        /// <summary>
        /// 同步选取的合约价格信息
        /// </summary>
        private void SynFollowPrice()
        {
            try
            {
                // Broadcasts a Common_SynchroFollowPrice event with empty Info through DummyDoc,
                // with this form as sender.
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.Common_SynchroFollowPrice;
                infoData.Info = "";
                DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void SynchroStockInfo()
        {
            try
            {
                // Skipped when linkage is off, or while needSynStockInfo is false, which
                // Handler_SelectedStockInfoChanged sets during its own assignment.
                if (!GlobalValues.linkageFlag || !this.needSynStockInfo)
                {
                    return;
                }
                this.BaseForm.handler.CurrSelectedStockInfo = StockInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // A failed push leaves GlobalValues.needSynMarketInfo set to true.
                GlobalValues.needSynMarketInfo = true;
            }
        }
        private void Handler_SelectedStockInfoChanged()
        {
            try
            {
                // The handler event can fire off the UI thread, so the call is re-run through
                // Invoke before controls are touched.
                if (this.InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        Handler_SelectedStockInfoChanged();
                    }));
                    return;
                }
                StockInfo stockInfo = this.BaseForm.handler.CurrSelectedStockInfo;
                if (stockInfo != null)
                {
                    // Turning needSynStockInfo off around the assignment means that
                    // SynchroStockInfo, if reached while StockInfo is being set, returns without
                    // writing the same stock back to the handler. The flag is then turned back on
                    // so later user selections are shared again.
                    needSynStockInfo = false;
                    StockInfo = stockInfo;
                    needSynStockInfo = true;
                }
                else
                {
                    // A null selection uses the default partial clear, so the exchange and
                    // contract selectors keep their values.
                    ClearOrderData();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void GlobalEvents_ZDCommonEvent_OnQuickOrderChanged()
        {
            // Mirrors the global quick-order flag into this form's checkbox.
            this.checkBox_quick_order_futures.Checked = GlobalValues.IsOpenQuickOrder;
        }

        private void rdoSimply_Paint(object sender, PaintEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmbIOCType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 disables the minimum filled volume box. Any change clears its value, so
                // a stale minimum never carries over to a new IOC type.
                this.ZDTxtMinFilledVol.Enabled = this.cmbIOCType.SelectedIndex != 0;
                this.ZDTxtMinFilledVol.EditValue = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 是否不允许挂不完整股票数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void IncompleteStockQty_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                ZDCheckEdit chk = sender as ZDCheckEdit;
                this.label_IncompleteStock_tip.Visible = chk.CheckedCanUse;
                if (chk == null)
                {
                    return;
                }
                // While the box is usable-checked, the quantity editor uses the Quality spin type,
                // and otherwise Normal.
                if (chk.CheckedCanUse)
                {
                    this.ZDTxtOrderQuantity.SpinEditType = SpinEditType.Quality;
                }
                else
                {
                    this.ZDTxtOrderQuantity.SpinEditType = SpinEditType.Normal;
                }

                // Toggling the box shows or hides the tip label, so the fold handler is called to
                // recompute the height.
                btn_Fold_Toggled(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void cmbTriggerpPriceName_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体价格类型选择操作");
                // With no stkInfo, the condition price is blanked and no quote is read.
                if (stkInfo == null)
                {
                    this.zdTextPrice.Text = string.Empty;
                    return;
                }
                // Index 0 takes currPrice, 1 buyPrice and 2 salePrice. Any other index leaves the
                // price text unchanged.
                if (this.cmbTriggerpPriceName.SelectedIndex == 0)
                {
                    this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(stkInfo.currPrice);
                }
                else if (this.cmbTriggerpPriceName.SelectedIndex == 1)
                {
                    this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(stkInfo.buyPrice);
                }
                else if (this.cmbTriggerpPriceName.SelectedIndex == 2)
                {
                    this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(stkInfo.salePrice);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void numericUpDown_conditionPrice_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体设置条件价格上下变动操作");
                ZDNumericUpDown zdNup = sender as ZDNumericUpDown;
                // Nothing happens unless the sender is a ZDNumericUpDown and stkInfo is set.
                if (zdNup != null && stkInfo != null)
                {
                    // An empty price is seeded rather than stepped: currPrice first, then
                    // oldTradePrice if the text is still empty.
                    if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                    {
                        if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(stkInfo.currPrice);
                        }
                        if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(stkInfo.oldTradePrice);

                        }
                    }
                    else
                    {
                        decimal conditionPrice = GlobalFunctions.PaseDecimal(zdTextPrice.Text);
                        // len is the number of decimals for this contract and arg is one minimum
                        // price tick. Both come from stkInfo, so each spin moves exactly one tick.
                        int len = GlobalFunctions.getMoneyDotLength(stkInfo, decimal.Zero);
                        decimal arg = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stkInfo));
                        // The direction comes from comparing the spinner's new Value with its
                        // displayed text: a larger Value means up, and anything else means down.
                        // Example: price 3500.0, tick 0.2, len 1 gives 3500.2 up or 3499.8 down.
                        if (zdNup.Value > GlobalFunctions.PaseDecimal(zdNup.Text))
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getFormatMoney((conditionPrice + arg).ToString(), len);
                        }
                        else
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getFormatMoney((conditionPrice - arg).ToString(), len);
                        }
                        // A result of zero clears the box; for example, stepping down from 0.2
                        // with a 0.2 tick leaves it empty instead of showing 0.
                        if (GlobalFunctions.PaseDecimal(this.zdTextPrice.Text) == decimal.Zero)
                        {
                            zdTextPrice.Text = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void linkLbl_AdvancedSettings_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {

                // Main contracts cannot open the condition settings. A message box is shown and
                // the method returns.
                if (StockInfo.IsMain)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100715"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                // The condition settings dialog is modal, so this handler waits until it is
                // closed.
                VelnoVik.search.FormConditionSet condition = new VelnoVik.search.FormConditionSet();
                condition.setStockData(StockInfo);
                condition.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Follows the same seed-or-step steps as the handler above: seed an empty price from
        /// currPrice then oldTradePrice, otherwise move one tick in the spin direction and blank a
        /// zero result.
        /// </summary>
        private void numericUpDown_conditionPrice_NumericUpDownValueChanged_2(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体设置条件价格上下变动操作");
                ZDNumericUpDown zdNup = sender as ZDNumericUpDown;
                if (zdNup != null && stkInfo != null)
                {
                    if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                    {
                        if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(stkInfo.currPrice);
                        }
                        if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(stkInfo.oldTradePrice);
                        }
                    }
                    else
                    {
                        decimal conditionPrice = GlobalFunctions.PaseDecimal(zdTextPrice.Text);
                        int len = GlobalFunctions.getMoneyDotLength(stkInfo, decimal.Zero);
                        decimal arg = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stkInfo));
                        if (zdNup.Value > GlobalFunctions.PaseDecimal(zdNup.Text))
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getFormatMoney((conditionPrice + arg).ToString(), len);
                        }
                        else
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getFormatMoney((conditionPrice - arg).ToString(), len);
                        }
                        if (GlobalFunctions.PaseDecimal(zdTextPrice.Text) == decimal.Zero)
                        {
                            zdTextPrice.Text = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmbOrderTypeConditions_EditValueChanged(object sender, EventArgs e)
        {
            // Index 0 is price-only: the trigger time is disabled, the price controls are enabled,
            // and an empty price is seeded from currPrice, then oldTradePrice.
            if (this.cmbOrderTypeConditions.SelectedIndex == 0)
            {
                this.dateTimePickerTriggerTime.Enabled = false;
                this.cmbTriggerpPriceName.Enabled = true;
                this.cmbTriggerpPriceCompare.Enabled = true;
                this.zdTextPrice.Enabled = true;
                {
                    if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                    {
                        // The early return skips only the seeding. The controls have already been
                        // enabled above.
                        if (stkInfo == null)
                        {
                            return;
                        }
                        if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(stkInfo.currPrice);
                        }
                        if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                        {
                            this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(stkInfo.oldTradePrice);

                        }
                    }
                }

            }
            else if (this.cmbOrderTypeConditions.SelectedIndex == 1)
            {
                // Index 1 is time-only: the trigger time is reset to now and all price controls
                // are disabled.
                this.dateTimePickerTriggerTime.EditValue = DateTime.Now;
                this.cmbTriggerpPriceName.Enabled = false;
                this.cmbTriggerpPriceCompare.Enabled = false;
                this.dateTimePickerTriggerTime.Enabled = true;
                this.zdTextPrice.Enabled = false;
            }
            else if (this.cmbOrderTypeConditions.SelectedIndex == 2)
            {
                // Index 2 enables both time and price. The time is reset to now and an empty price
                // is seeded the same way as for index 0.
                this.dateTimePickerTriggerTime.EditValue = DateTime.Now;
                this.cmbTriggerpPriceName.Enabled = true;
                this.cmbTriggerpPriceCompare.Enabled = true;
                this.dateTimePickerTriggerTime.Enabled = true;
                this.zdTextPrice.Enabled = true;

                if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                {
                    if (stkInfo == null)
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                    {
                        this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(stkInfo.currPrice);
                    }
                    if (string.IsNullOrEmpty(this.zdTextPrice.Text))
                    {
                        this.zdTextPrice.Text = GlobalFunctions.getMarketHideData(stkInfo.oldTradePrice);

                    }
                }

            }
        }

        private void ChangeStockNameControlLocation()
        {
            try
            {
                if (!label_stockDesc.Visible)
                {
                    return;
                }
                // The label is moved into the scrollable container and undocked so it can float
                // over the other controls at a fixed position.
                this.xtraScrollableControl1.Controls.Add(this.label_stockDesc);
                this.label_stockDesc.Dock = DockStyle.None;
                label_stockDesc.BringToFront();
                // The contract combo position is mapped through screen coordinates into the
                // container's client space. The label is then placed 5 pixels below the combo,
                // left-aligned with it.
                var point = xtraScrollableControl1.PointToClient(cmbContract.PointToScreen(cmbContract.Location));
                label_stockDesc.Top = point.Y + cmbContract.Height + 5;
                label_stockDesc.Left = point.X;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ChangeIncompleteStockTipControlLocation()
        {
            try
            {
                // For FutureIn the tip is placed 5 pixels below the incomplete-quantity checkbox
                // and 10 pixels left of it. It is shown only while that box is usable-checked, and
                // the quantity panel widens to 100 DPI-scaled pixels. Other trade types hide the
                // tip and use 70.
                if (this.TradeType == ZDEnumCls.TradeKind.FutureIn)
                {
                    var point = xtraScrollableControl1.PointToClient(chk_IncompleteStockQty.PointToScreen(chk_IncompleteStockQty.Location));
                    this.label_IncompleteStock_tip.Top = point.Y + chk_IncompleteStockQty.Height + 5;
                    this.label_IncompleteStock_tip.Left = point.X - 10;
                    label_IncompleteStock_tip.Visible = chk_IncompleteStockQty.CheckedCanUse;
                    pnlOrderQuantity.Width = 100.ToDpiSize();
                }
                else
                {
                    label_IncompleteStock_tip.Visible = false;
                    pnlOrderQuantity.Width = 70.ToDpiSize();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_Fold_Toggled(object sender, EventArgs e)
        {
            try
            {
                // Runs only when something has subscribed to OnChangeSize, so without a listener
                // neither the fold state nor the saved setting changes.
                if (OnChangeSize != null)
                {
                    pnlTop.Visible = btn_Fold.IsOn;
                    // Folded height is 70 plus the move panel's top and bottom padding, DPI-scaled
                    // as one sum. Example at 100% scale with 5+5 padding: 80. A usable-checked
                    // incomplete-quantity box adds the tip height plus 5, so a 20-pixel tip gives
                    // 105.
                    var size = (70 + this.pnlMovePart.Padding.Top + this.pnlMovePart.Padding.Bottom).ToDpiSize();
                    if (this.chk_IncompleteStockQty.CheckedCanUse)
                    {
                        size += this.label_IncompleteStock_tip.Height + 5;
                        ChangeIncompleteStockTipControlLocation();
                    }

                    // When unfolded, the top panel's height is added: 105 plus a 120-pixel panel
                    // gives 225 for panel_trade.
                    int height = btn_Fold.IsOn ? size + pnlTop.Height : size;
                    this.panel_trade.Height = height;

                    // A visible horizontal scrollbar adds 17 scaled pixels, rounded up, to the
                    // reported height only; panel_trade keeps the height set above. Example: 225
                    // becomes 242, and the form's top padding is added before OnChangeSize is
                    // raised.
                    if (this.xtraScrollableControl1.HorizontalScroll.Visible)
                    {
                        height += 17.ToDpiSize((double v) => Math.Ceiling(v));
                    }

                    OnChangeSize(this, height + this.Padding.Top);
                    // The stock name label is repositioned after the resize, since the contract
                    // combo may have moved.
                    ChangeStockNameControlLocation();
                    // The fold state is saved as "1" or "0" under SystemParams in the self system
                    // config.
                    GlobalFunctions.updateDictionaryValue("SystemParams", "FormTradeClassic_IsOn", btn_Fold.IsOn ? "1" : "0", GlobalValues.SelfSystemSetConfig);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeClassic_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches from the shared handler and the static login and quick-order events.
            // Otherwise those events would keep calling and referencing this form after it closes.
            this.BaseForm.handler.SelectedStockInfoChanged -= new Action(Handler_SelectedStockInfoChanged);
            AccountManager.OnLoginSuccess -= AccountManager_OnLoginSuccess;
            GlobalEvents.ZDCommonEvent.OnQuickOrderChanged -= GlobalEvents_ZDCommonEvent_OnQuickOrderChanged;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit dispose.
            // base.Dispose runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
