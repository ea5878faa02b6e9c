using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Input;
using System.Drawing;
using System.Data;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;
using GroupTradeLib;

namespace VelnoVik
{
    public partial class FormTradeStockOld : DummyDoc, FormInterface
    {
        /// <summary>
        /// 根据订单类型切换价格输入状态
        /// </summary>
        /// <param name="noticeFlag"></param>
        public void changeOrderType(bool noticeFlag = true)
        {
            try
            {
                // Index 0 of the deposit combo reads the order type by its bound value; the other
                // markets decide by list position instead.
                if (comboBox_StockType_Deposit.SelectedIndex == 0)
                {
                    var _selectedValue = comboBox_OrderType_StockHK_Buy.SelectedValue;
                    // The order-type combo can have no value while the deposit handler clears its
                    // selection and data source, so this exits before touching the price box.
                    if (_selectedValue == null)
                    {
                        return;
                    }
                    //普通订单类型，价格直接置空灰化，不可编辑
                    string temp = _selectedValue.ToString();
                    // For the values "2" and "6" the price box is cleared and locked, whatever the
                    // quick-order checkbox says.
                    if (temp == "2" || temp == "6")
                    {
                        textBox_OrderPrice.Text = "";
                        textBox_OrderPrice.Enabled = false;
                    }
                    else if (checkBox_quick_order_stockHK.Checked)
                    {
                        textBox_OrderPrice.Enabled = false;
                    }
                    else
                    {
                        textBox_OrderPrice.Enabled = true;
                    }
                    // The price box may have just changed state, so the max quantity is recomputed
                    // at the end of this branch.
                    updateMaxOrderQuantity();
                }
                else
                {
                    // The first list entry keeps the price editable unless quick order is on;
                    // every later entry clears and locks the price box.
                    if (comboBox_OrderType_StockHK_Buy.SelectedIndex == 0)
                    {
                        if (checkBox_quick_order_stockHK.Checked)
                        {
                            textBox_OrderPrice.Enabled = false;
                        }
                        else
                        {
                            textBox_OrderPrice.Enabled = true;
                        }
                        return;
                    }
                    textBox_OrderPrice.Enabled = false;
                    textBox_OrderPrice.Text = "";

                    // The notice appears only for the second entry, only while the global notice
                    // flag is set, and only when the caller passes noticeFlag true, so callers can
                    // switch order types without a popup.
                    if (comboBox_OrderType_StockHK_Buy.SelectedIndex == 1 &&
                        GlobalValues.isStockAMMarketOrderNoticeFlag && noticeFlag)
                    {
                        FormMsgWithCheckBox msgBoxForm = new FormMsgWithCheckBox();
                        string msgContent = GlobalFunctions.getTxtByKey("Msg_Content_100467");
                        string msgContent2 = GlobalFunctions.getTxtByKey("Msg_Content_100468");
                        string msgTitile = GlobalFunctions.getTxtByKey("Msg_Title_200005");
                        msgBoxForm.Init(msgContent, msgContent2, msgTitile);
                        msgBoxForm.TopMost = true;
                        msgBoxForm.StartPosition = FormStartPosition.CenterScreen;
                        msgBoxForm.ShowInTaskbar = false;
                        // Show is non-modal, so this method returns while the message form is
                        // still open.
                        msgBoxForm.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A user's pick in the order-type combo always passes true, so the optional notice can
        /// appear here.
        /// </summary>
        private void comboBox_OrderType_StockHK_Buy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股美股交易窗体新版下单类型选择操作");
                var noticeFlag = true;
                changeOrderType(noticeFlag);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_commondity_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sizes column 1 of the table to fit the name, with at least 120 pixels; a name that
        /// measures 150.4 pixels gives (int)150.4 + 3 = 153, while one at 100 pixels gives 103 and
        /// falls back to 120.
        /// </summary>
        private void textBox_StockHK_Name_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Graphics ag = this.textBox_StockHK_Name.CreateGraphics();
                SizeF sf = ag.MeasureString(this.textBox_StockHK_Name.Text, this.textBox_StockHK_Name.Font);

                int width = (int)sf.Width + 3;
                if (width > 120)
                {
                    FormTradeTable_TradeFutures_Buy.ColumnStyles[1].Width = width;
                }
                else
                {
                    FormTradeTable_TradeFutures_Buy.ColumnStyles[1].Width = 120;
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Every price edit recomputes the max quantity, including edits made by code such as
        /// fillFiveOrderDataPic.
        /// </summary>
        private void textBox_OrderPrice_TextChanged(object sender, EventArgs e)
        {
            updateMaxOrderQuantity();
        }

        /// <summary>
        /// 填充行情数据
        /// </summary>
        /// <param name="fiveInfo"></param>
        public void fillFiveOrderDataPic(string fiveInfo)
        {
            try
            {
                if (stock == null || string.IsNullOrEmpty(fiveInfo))
                {
                    return;
                }

                var _baseContractInfo = fiveInfo.Split('@');
                if (_baseContractInfo.Length != 4)
                {
                    return;
                }
                if (_baseContractInfo[1].Length != 2)
                {
                    return;
                }
                // Quote data for another code is dropped, so a late update cannot overwrite the
                // fields of a stock the user has already switched away from.
                if (_baseContractInfo[3] != stock.code)
                {
                    return;
                }
                // Only the first character of field 1 decides direction: "2" gives buy and
                // anything else gives sell. For "A@20@P@C" with stock.code "C", the direction
                // becomes buy.
                if (_baseContractInfo[1].Substring(0, 1) == "2")
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(_baseContractInfo[2]);
                // Commas are removed before the current quantity goes to getDefaultOrderNumber,
                // and the result is formatted again for display.
                string _qty = textBox_orderQuantity.Text.Replace(",", "");
                // This tests the direction text set just above, so "1" goes with buy and "2" with
                // sell.
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "1", _qty));
                }
                else
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "2", _qty));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdTextBox_Code_UserControlValueChanged(object sender, ZDTextBox.TextChangeEventArgs e)
        {
            try
            {
                // Anything from the first ASCII or full-width colon on is cut off, so "CODE:Name"
                // and "CODE：Name" both reduce to "CODE".
                var _code = this.zdTextBox_Code.Text.Trim();
                if (_code.IndexOf(":") != -1)
                {
                    _code = _code.Substring(0, _code.IndexOf(":"));
                }
                if (_code.IndexOf("：") != -1)
                {
                    _code = _code.Substring(0, _code.IndexOf("："));
                }
                // oldText holds the last code typed, and the Leave and KeyDown handlers compare it
                // with newText.
                oldText = _code;
                var _stock = GlobalFunctions.getStockInfoStockHK(_code);
                // A full switch happens only when the lookup finds a stock, it differs from the
                // current one, and its market matches the one for the selected deposit index. A
                // deposit index of -1 makes the array access throw, and the catch below logs it.
                if (_stock != null && _stock != stock && _stock.MarketType == marketTypeArray[this.comboBox_StockType_Deposit.SelectedIndex])
                {
                    this.textBox_StockHK_Name.Text = _stock.name;
                    this.zdTextBox_Code.Text = _code;
                    // The price and quantity boxes share the same stock object, so their own
                    // checks follow the new contract.
                    stock = _stock;
                    textBox_OrderPrice.stockInfo = this.stock;
                    textBox_orderQuantity.stockInfo = this.stock;
                    this.contractchangeflag = true;

                    // If writing the trimmed code back raised this event again, the second pass
                    // would find _stock equal to stock and take the name-only branch, so
                    // initDataByCode is not repeated.
                    this.initDataByCode(_stock.code);
                }
                else if (_stock != null)
                {
                    this.zdTextBox_Code.Text = _code;
                    this.textBox_StockHK_Name.Text = _stock.name;
                }
                else
                {
                    // An unknown code clears the name but leaves stock and its dependent boxes
                    // untouched.
                    this.textBox_StockHK_Name.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Validates the code when focus leaves the box; the finally block stores the final text in
        /// newText on every exit, the early returns included.
        /// </summary>
        private void zdTextBox_Code_Leave(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.zdTextBox_Code.Text))
                {
                    return;
                }
                else
                {
                    // The box text is replaced with the dropdown's selected item text before
                    // validation, so that text is the dictionary key that gets checked.
                    this.zdTextBox_Code.Text = this.zdTextBox_Code.textBox.getSelectedItemText();
                }
                // newText holds the text left behind at the previous Leave; if the current code
                // was already typed then, it has been checked before and is skipped.
                if (!string.IsNullOrEmpty(newText))
                {
                    if (oldText == newText)
                    {
                        return;
                    }
                    var isKnownCode = false;
                    // Each market index has its own contract dictionary; when that dictionary is
                    // null or empty the code is accepted unchecked rather than rejected.
                    if (this.comboBox_StockType_Deposit.SelectedIndex == 0)
                    {
                        if (GlobalValues.ContractDataDicStockHK == null || GlobalValues.ContractDataDicStockHK.Count == 0)
                        {
                            return;
                        }
                        isKnownCode = GlobalValues.ContractDataDicStockHK.ContainsKey(this.zdTextBox_Code.Text);
                    }
                    else if (this.comboBox_StockType_Deposit.SelectedIndex == 1)
                    {
                        if (GlobalValues.ContractDataDicStockAM == null || GlobalValues.ContractDataDicStockAM.Count == 0)
                        {
                            return;
                        }
                        isKnownCode = GlobalValues.ContractDataDicStockAM.ContainsKey(this.zdTextBox_Code.Text);
                    }
                    else if (this.comboBox_StockType_Deposit.SelectedIndex == 2)
                    {
                        if (GlobalValues.ContractDataDicStockKRX == null || GlobalValues.ContractDataDicStockKRX.Count == 0)
                        {
                            return;
                        }
                        isKnownCode = GlobalValues.ContractDataDicStockKRX.ContainsKey(this.zdTextBox_Code.Text);
                    }
                    // With a deposit index other than 0 to 2, isKnownCode stays false and the
                    // error is shown as well.
                    if (!isKnownCode)
                    {
                        MessageBox.Show("输入的证券代码不正确！");
                        this.zdTextBox_Code.Focus();
                        return;
                    }
                }
                else
                {
                    // If there was no earlier Leave text and nothing typed, there is nothing to
                    // check; otherwise this branch runs the same per-market check.
                    if (string.IsNullOrEmpty(oldText))
                    {
                        return;
                    }
                    var isKnownCode = false;
                    if (this.comboBox_StockType_Deposit.SelectedIndex == 0)
                    {
                        if (GlobalValues.ContractDataDicStockHK == null || GlobalValues.ContractDataDicStockHK.Count == 0)
                        {
                            return;
                        }
                        isKnownCode = GlobalValues.ContractDataDicStockHK.ContainsKey(this.zdTextBox_Code.Text);
                    }
                    else if (comboBox_StockType_Deposit.SelectedIndex == 1)
                    {
                        if (GlobalValues.ContractDataDicStockAM == null || GlobalValues.ContractDataDicStockAM.Count == 0)
                        {
                            return;
                        }
                        isKnownCode = GlobalValues.ContractDataDicStockAM.ContainsKey(this.zdTextBox_Code.Text);
                    }
                    else if (this.comboBox_StockType_Deposit.SelectedIndex == 2)
                    {
                        if (GlobalValues.ContractDataDicStockKRX == null || GlobalValues.ContractDataDicStockKRX.Count == 0)
                        {
                            return;
                        }
                        isKnownCode = GlobalValues.ContractDataDicStockKRX.ContainsKey(this.zdTextBox_Code.Text);
                    }
                    if (!isKnownCode)
                    {
                        MessageBox.Show("输入的证券代码不正确！");
                        this.zdTextBox_Code.Focus();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                newText = this.zdTextBox_Code.Text;
            }
        }

        /// <summary>
        /// Enter moves focus along a fixed chain: quick-order checkbox, market, code, direction,
        /// order type, price, quantity, then the buy or sell button, where a further Enter places
        /// the order.
        /// </summary>
        private void FormTradeStockHKOld_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.checkBox_quick_order_stockHK.Focused)
                    {
                        comboBox_StockType_Deposit.Focus();
                    }
                    else if (this.comboBox_StockType_Deposit.Focused)
                    {
                        zdTextBox_Code.Focus();
                    }
                    else if (this.zdTextBox_Code.ContainsFocus)
                    {
                        // With no typed code, Enter moves on at once; otherwise focus moves to
                        // direction depending on whether the typed code is in stockHKCodeListDic,
                        // with keys compared case-insensitively.
                        if (string.IsNullOrEmpty(oldText))
                        {
                            textBox_direct.Focus();
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(newText))
                            {
                                if (!GlobalValues.isLeaveFlag)
                                {
                                    textBox_direct.Focus();
                                }
                                // FirstOrDefault on a miss yields a default pair whose Key is
                                // null, which counts as empty here. Returning skips the e.Handled
                                // line below, so the Enter key is not marked handled in that case.
                                if (string.IsNullOrEmpty(GlobalValues.stockHKCodeListDic.FirstOrDefault(p => p.Key.ToLower() == oldText.ToLower()).Key)) return;
                                textBox_direct.Focus();
                            }
                            else
                            {
                                if (oldText == newText)
                                {
                                    textBox_direct.Focus();
                                }
                                else
                                {
                                    // The typed code differs from the text left at the last Leave:
                                    // a known code always moves focus on, while an unknown one
                                    // moves it only when isLeaveFlag is not set.
                                    var hkKeyValue = GlobalValues.stockHKCodeListDic.FirstOrDefault(p => p.Key.ToLower() == oldText.ToLower()).Key;
                                    if (string.IsNullOrEmpty(hkKeyValue))
                                    {
                                        if (!GlobalValues.isLeaveFlag)
                                        {
                                            textBox_direct.Focus();
                                        }
                                    }
                                    else
                                    {
                                        textBox_direct.Focus();
                                    }
                                }
                            }
                        }
                    }
                    else if (this.textBox_direct.Focused)
                    {
                        comboBox_OrderType_StockHK_Buy.Focus();
                    }
                    else if (this.comboBox_OrderType_StockHK_Buy.Focused)
                    {
                        textBox_OrderPrice.Focus();
                    }
                    else if (this.textBox_OrderPrice.Focused)
                    {
                        textBox_orderQuantity.Focus();
                        // Commas are removed when focus reaches the quantity so the raw number can
                        // be edited.
                        textBox_orderQuantity.Text = this.textBox_orderQuantity.Text.Replace(",", "");
                    }
                    else if (this.textBox_orderQuantity.Focused)
                    {
                        // The next stop depends on the direction text; if it matches neither
                        // constant, focus stays on the quantity box.
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            zdButton_buy.Focus();
                        }
                        else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            zdButton_sale.Focus();
                        }
                    }
                    else if (this.zdButton_buy.Focused)
                    {
                        DoOrderBuy();
                        // doEnterFlag is reset after a buy placed with Enter; the sell path does
                        // not touch it.
                        if (doEnterFlag)
                        {
                            doEnterFlag = false;
                        }
                    }
                    else if (this.zdButton_sale.Focused)
                    {
                        DoOrderSale();
                    }
                    // Every Enter that gets this far is marked handled, including when none of the
                    // listed controls has focus.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Click and Enter both remove separators for editing, and Leave formats the number again.
        /// </summary>
        private void textBox_orderQuantity_Click(object sender, EventArgs e)
        {
            try
            {
                textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_orderQuantity_Leave(object sender, EventArgs e)
        {
            try
            {
                // After formatting, a result with no comma makes the preview label redundant, so
                // the label is cleared.
                textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text);
                if (textBox_orderQuantity.Text.IndexOf(",") < 0)
                {
                    label_orderQty.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_orderQuantity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // While the user types a number with no commas, the label shows a formatted copy
                // as a live preview; once the box itself holds commas, the label is cleared.
                if (textBox_orderQuantity.Text.IndexOf(",") < 0)
                {
                    if (textBox_orderQuantity.Focused)
                    {
                        label_orderQty.Text = BaseLib.GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text);
                    }
                }
                else
                {
                    label_orderQty.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void numericUpDown_quickorder_rate_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the login click handler with null sender and args.
        /// </summary>
        private void FormLoginPanel_button_Login_Click(object sender, EventArgs e)
        {
            button_Login_Click(null, null);
        }

        private void zdTextBox_Code_Enter(object sender, EventArgs e)
        {
            try
            {
                if (this.zdTextBox_Code.Text.Length > 0)
                {
                    // Selects the whole existing code on entry, so typing replaces it instead of
                    // appending.
                    this.zdTextBox_Code.textBox.Select(0, this.zdTextBox_Code.Text.Length);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region Init

        /// <summary>
        /// Both overloads do the same work, so either text-box variant can be wired to the
        /// direction box; the follow price is refreshed before the max quantity, and changeflag
        /// records that the direction changed.
        /// </summary>
        private void textBox_direct_UserControlValueChanged(object sender, ZDTextBoxTouMing.TextChangeEventArgs e)
        {
            try
            {
                this.updateFollowPrice();
                this.updateMaxOrderQuantity();
                this.changeflag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_direct_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            try
            {
                this.updateFollowPrice();
                this.updateMaxOrderQuantity();
                this.changeflag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_orderQuantity_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
        {
            try
            {
                // Same preview rule as the TextChanged handler, with a length threshold: "1234"
                // shows a formatted copy, while "999" clears the label.
                if (textBox_orderQuantity.Text.IndexOf(",") < 0)
                {
                    if (textBox_orderQuantity.Focused && textBox_orderQuantity.Text.Length > 3)
                    {
                        label_orderQty.Text = GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text);
                    }
                    else
                    {
                        label_orderQty.Text = "";
                    }
                }
                else
                {
                    label_orderQty.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The order buttons call delegates that the market handler assigns, so the same button
        /// places orders for whichever market is selected.
        /// </summary>
        private void zdButton_sale_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton_buy_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton_shortSell_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoOrderShortSell(this.stock);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton_clearShortSell_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderClearShortSell(this.stock);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_orderQuantity_Enter(object sender, EventArgs e)
        {
            try
            {
                textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Key releases in the user-id and password boxes go to the form-level KeyUp handler with
        /// the form as sender.
        /// </summary>
        private void cmb_userId_KeyUp(object sender, KeyEventArgs e)
        {
            FormTradeStockHKOld_KeyUp(this, e);
        }

        private void textBox_pwd_KeyUp(object sender, KeyEventArgs e)
        {
            FormTradeStockHKOld_KeyUp(this, e);
        }



        private void textBox_quickorder_rate_Leave(object sender, EventArgs e)
        {
            try
            {
                var numericUpDown_quickorder_rateTemp = textBox_quickorder_rate;
                // An entry that parses to 0 is reset to "1" on leaving the box.
                int temp = GlobalFunctions.PaseInt(numericUpDown_quickorder_rateTemp.Text);
                if (temp == 0)
                {
                    numericUpDown_quickorder_rateTemp.Text = "1";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        private void textBox_OrderPrice_Leave(object sender, EventArgs e)
        {
        }

        private void comboBox_StockType_Deposit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The order-type selection and data source are cleared first, and the
                // default-selection delegate is set to null, so nothing from the previous market
                // remains bound. These changes, and the new DataSource below, can fire the
                // order-type handler, which is why changeOrderType checks for a null value.
                var selectedIndex = this.comboBox_StockType_Deposit.SelectedIndex;
                comboBox_OrderType_StockHK_Buy.SelectedIndex = -1;
                comboBox_OrderType_StockHK_Buy.DataSource = null;
                SetDefaultSelectedStockOrderType = null;
                // Short-sell buttons and their labels are hidden for index 2; for other indexes
                // they follow the global CanUseShortSell setting.
                var visibleFlag = selectedIndex == 2 ? false : GlobalValues.CanUseShortSell;
                zdButton_shortSell.Visible = visibleFlag;
                zdButton_clearShortSell.Visible = visibleFlag;
                label_shortSell_maxVol.Visible = visibleFlag;
                label_clearShortSell_maxVol.Visible = visibleFlag;

                if (selectedIndex == 0)
                {
                    GlobalValues.CurrentStockTradeType = 0;
                    comboBox_OrderType_StockHK_Buy.DataSource = orderTypeStockHk;
                    zdTextBox_Code.textBox.type = 1;

                    DoOrderBuy = DoOrderBuyHK;
                    DoOrderSale = DoOrderSaleHK;
                    // For index 0, the short-sell and clear-short-sell delegates both point to the
                    // same GlobalFunctions method.
                    DoOrderShortSell = GlobalFunctions.DoOrderShortSellHK;
                    DoOrderClearShortSell = GlobalFunctions.DoOrderShortSellHK;

                    do_Quick = do_QuickHK;
                    KeyUpQuickOrder = KeyUpQuickOrderHK;
                    SetDefaultSelectedStockOrderType = GlobalFunctions.setOrderTypeDefaultSelectedStockHK;

                    // The display member is set before the default selection is applied to the new
                    // list, in each of the three branches.
                    GlobalFunctions.setComboboxListDisplayMember(comboBox_OrderType_StockHK_Buy);
                    SetDefaultSelectedStockOrderType(comboBox_OrderType_StockHK_Buy);
                }
                else if (selectedIndex == 1)
                {
                    GlobalValues.CurrentStockTradeType = 1;
                    comboBox_OrderType_StockHK_Buy.DataSource = orderTypeStockAm;
                    zdTextBox_Code.textBox.type = 2;

                    DoOrderBuy = DoOrderBuyAM;
                    DoOrderSale = DoOrderSaleAM;
                    DoOrderShortSell = DoOrderShortSellAM;
                    DoOrderClearShortSell = DoOrderClearShortSellAM;

                    do_Quick = do_QuickAM;
                    KeyUpQuickOrder = KeyUpQuickOrderAM;
                    SetDefaultSelectedStockOrderType = GlobalFunctions.setOrderTypeDefaultSelectedStockAM;

                    GlobalFunctions.setComboboxListDisplayMember(comboBox_OrderType_StockHK_Buy);
                    SetDefaultSelectedStockOrderType(comboBox_OrderType_StockHK_Buy);
                }
                else if (selectedIndex == 2)
                {
                    GlobalValues.CurrentStockTradeType = 2;
                    comboBox_OrderType_StockHK_Buy.DataSource = orderTypeStockKrx;
                    zdTextBox_Code.textBox.type = 8;

                    // Index 2 replaces only the buy and sell delegates; the short-sell delegates
                    // keep their earlier values while those buttons are hidden. An index outside 0
                    // to 2 changes no delegates and leaves SetDefaultSelectedStockOrderType null.
                    DoOrderBuy = DoOrderBuyKRX;
                    DoOrderSale = DoOrderSaleKRX;

                    do_Quick = do_QuickKRX;
                    KeyUpQuickOrder = KeyUpQuickOrderKRX;
                    SetDefaultSelectedStockOrderType = GlobalFunctions.setOrderTypeDefaultSelectedStockKRX;

                    GlobalFunctions.setComboboxListDisplayMember(comboBox_OrderType_StockHK_Buy);
                    SetDefaultSelectedStockOrderType(comboBox_OrderType_StockHK_Buy);
                }
                // The code is cleared and focused so a code from the previous market is not
                // reused; SynchroForm then runs with the new settings.
                this.zdTextBox_Code.Text = "";
                this.zdTextBox_Code.Focus();
                this.SynchroForm();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            // The menu click is passed on only when a listener is attached, with the clicked menu
            // as the Info payload.
            if (this.InfoHandler != null)
            {
                InfoData infoData = new InfoData();
                infoData.Info = sender;
                infoData.InfoType = InfoType.Common_SwitchSynchroForm;
                InfoHandler(this, new InfoEvent(infoData));
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // The auto-size layout switch happens only on a real size change after a size has been
            // recorded; the first call, with oldFontSize still 0, skips it.
            if (this.oldFontSize != 0f && this.oldFontSize != base.Font.Size)
            {
                this.checkBox_FollowPrice.AutoSize = true;
                this.panel_OrderPrice.AutoSize = true;
                this.panel_OrderQuantity.AutoSize = true;
                this.FormTradeTable_TradeFutures_Buy.ColumnStyles[5].SizeType = SizeType.AutoSize;
                this.FormTradeTable_TradeFutures_Buy.ColumnStyles[6].SizeType = SizeType.AutoSize;
            }
            // The buttons are always placed again left to right with 5-pixel gaps, and each
            // max-volume label is aligned to its button; buy at Left 10 and Width 80 puts sell at
            // 95.
            this.zdButton_sale.Left = this.zdButton_buy.Left + this.zdButton_buy.Width + 5;
            this.zdButton_shortSell.Left = this.zdButton_sale.Left + this.zdButton_sale.Width + 5;
            label_shortSell_maxVol.Left = this.zdButton_shortSell.Left;
            this.zdButton_clearShortSell.Left = this.zdButton_shortSell.Left + this.zdButton_shortSell.Width + 5;
            label_clearShortSell_maxVol.Left = this.zdButton_clearShortSell.Left;
            this.oldFontSize = base.Font.Size;
        }
    }
}
