/*
 * Handles the input events of a stock order-entry form. Picking a market in
 * comboBox_StockType_Deposit rebinds the order-type list and the buy, sell, short-sell,
 * quick-order and key-up delegates that the buttons and the Enter key later call. Editing the code
 * looks the stock up, switches the form's stock field and reloads its data. Price, direction and
 * quantity edits feed updateMaxOrderQuantity and the formatted quantity label. Code text is
 * tracked in two fields: oldText is set when the code changes and newText when the box is left,
 * and both steer validation and Enter-key focus moves. Most handlers catch and log exceptions, so
 * a failing step leaves the controls as far as it got.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using BaseLib;
using TelnoRio.Common;
using CommonClassLib;
using BaseLib.Bean;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik {
    public partial class FormTradeStockNew : DummyDoc, FormInterface {

        /// <summary>
        /// Decides whether the price box is editable. For market index 0 it tests the selected
        /// order-type value as text. For any other market it tests the order-type index: index 0
        /// follows the quick-order checkbox, and any other index disables and empties the price.
        /// Passing noticeFlag as false suppresses the popup that order-type index 1 can raise.
        /// </summary>
        public void changeOrderType(bool noticeFlag = true) {
            try {
                if (comboBox_StockType_Deposit.SelectedIndex == 0) {
                    object orderTypeObj = comboBox_OrderType_StockHK_Buy.SelectedValue;
                    // SelectedValue is null while no order type is selected, for example after the
                    // market switch sets SelectedIndex to -1. Returning here also skips
                    // updateMaxOrderQuantity.
                    if (orderTypeObj == null) {
                        return;
                    }
                    string orderTypeValue = orderTypeObj.ToString();
                    // The value is compared as a string, so only the exact texts "2" and "6" take
                    // this branch.
                    if (orderTypeValue == "2" || orderTypeValue == "6") {
                        //当前选择改单或者市价时，价格不可手动编辑
                        textBox_OrderPrice.Text = "";
                        textBox_OrderPrice.Enabled = false;
                    } else if (checkBox_quick_order_stockHK.Checked) {
                        //当前选择增强模式，价格不可手动编辑
                        textBox_OrderPrice.Enabled = false;
                    } else {
                        textBox_OrderPrice.Enabled = true;
                    }
                    // Only the index 0 market recomputes the maximum here. Elsewhere it is
                    // recomputed when clearing the price fires textBox_OrderPrice_TextChanged.
                    updateMaxOrderQuantity();
                } else if (comboBox_OrderType_StockHK_Buy.SelectedIndex == 0) {
                    //当前选择增强模式，价格不可手动编辑
                    if (checkBox_quick_order_stockHK.Checked)
                        textBox_OrderPrice.Enabled = false;
                    else
                        textBox_OrderPrice.Enabled = true;
                } else {
                    // This runs for any market other than index 0 when the order-type index is not
                    // 0, including -1 during a market switch.
                    textBox_OrderPrice.Enabled = false;
                    textBox_OrderPrice.Text = "";
                    // All three conditions must hold: order-type index 1, the global notice flag
                    // on, and noticeFlag true. Show is modeless, so the method returns without
                    // waiting for the window.
                    if (comboBox_OrderType_StockHK_Buy.SelectedIndex == 1 &&
                        GlobalValues.isStockAMMarketOrderNoticeFlag && noticeFlag) {
                        // A new message window is created on every qualifying change, so repeated
                        // changes can open several.
                        FormMsgWithCheckBox fmwcb = new FormMsgWithCheckBox();
                        string zh_content = GlobalFunctions.getTxtByKey("Msg_Content_100467");
                        string en_content = GlobalFunctions.getTxtByKey("Msg_Content_100468");
                        string title = GlobalFunctions.getTxtByKey("Msg_Title_200005");
                        fmwcb.Init(zh_content, en_content, title, false);
                        // Kept above other windows, centred on screen and out of the taskbar.
                        fmwcb.TopMost = true;
                        fmwcb.StartPosition = FormStartPosition.CenterScreen;
                        fmwcb.ShowInTaskbar = false;
                        fmwcb.Show();
                    }
                }
            } catch (Exception e) {
                // Swallowed after logging, so the price box may be left half updated.
                GlobalFunctions.logException(e);
            }
        }

        private void comboBox_OrderType_StockHK_Buy_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("港股美股交易窗体新版下单类型选择操作");
                // Called with the default noticeFlag, so a user's change of order type can raise
                // the notice popup.
                changeOrderType();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_commondity_Leave(object sender, EventArgs e) {
        }

        /// <summary>
        /// Widens column 1 of FormTradeTable_TradeFutures_Buy to fit the name, with 120 as the
        /// minimum. Example: a measured width of 150.6 gives (int)150.6 + 3 = 153, which is used. A
        /// width of 100 gives 103, so 120 is used instead.
        /// </summary>
        private void textBox_StockHK_Name_TextChanged(object sender, EventArgs e) {
            try {
                SizeF SzieInfoTmp = this.textBox_StockHK_Name.CreateGraphics().MeasureString(textBox_StockHK_Name.Text,
                              textBox_StockHK_Name.Font);
                if ((int)SzieInfoTmp.Width + 3 > 120) {
                    this.FormTradeTable_TradeFutures_Buy.ColumnStyles[1].Width = (int)SzieInfoTmp.Width + 3;
                } else {
                    this.FormTradeTable_TradeFutures_Buy.ColumnStyles[1].Width = 120;
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_OrderPrice_TextChanged(object sender, EventArgs e) {
            // Runs on every price edit, including the programmatic ones in changeOrderType and
            // fillFiveOrderDataPic.
            updateMaxOrderQuantity();
        }

        /// <summary>
        /// Fills direction, price and a default quantity from an '@'-separated message. It needs
        /// exactly four fields, a two-character second field and a fourth field equal to the
        /// current stock code. Field 0 is never read. Example: for "a@2x@p@C" with stock.code "C",
        /// the leading "2" selects buy and the price comes from "p" through getMarketHideData.
        /// </summary>
        public void fillFiveOrderDataPic(string fiveInfo) {
            try {
                // stock stays null until a code has been accepted, so messages are ignored before
                // then.
                if (stock == null || string.IsNullOrEmpty(fiveInfo)) {
                    return;
                }
                String[] strArray = fiveInfo.Split('@');
                // A message for any other code is dropped, so it cannot overwrite the price of the
                // stock on screen.
                if (strArray.Length != 4 || strArray[1].Length != 2 || strArray[3] != stock.code) {
                    return;
                }
                // Only a leading "2" means buy. Every other first character takes the sell branch.
                if (strArray[1].Substring(0, 1) == "2") {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                    textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(strArray[2]);
                } else {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                    textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(strArray[2]);
                }
                // Commas are stripped so the current quantity reaches getDefaultOrderNumber as
                // plain digits.
                string orderNumTmp = textBox_orderQuantity.Text.Replace(",", "");
                // The direction just written is read back, so "1" is passed for buy and "2" for
                // sell.
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", orderNumTmp));
                } else {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", orderNumTmp));
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reacts to code edits. It cuts the text at the first ASCII colon and then at the first
        /// full-width colon, so "ABC:xyz" becomes "ABC". It then stores the result in oldText,
        /// which zdTextBox_Code_Leave and the Enter-key handler compare against newText.
        /// </summary>
        private void zdTextBox_Code_UserControlValueChanged(object sender, BaseLib.Input.ZDTextBox.TextChangeEventArgs e) {
            try {
                string oldCode = zdTextBox_Code.Text.Trim();
                if (oldCode.IndexOf(":") != -1) {
                    oldCode = oldCode.Substring(0, oldCode.IndexOf(":"));
                }
                if (oldCode.IndexOf("：") != -1) {
                    oldCode = oldCode.Substring(0, oldCode.IndexOf("："));
                }
                this.oldText = oldCode;
                StockInfo stockT = GlobalFunctions.getStockInfoStockHK(oldCode);
                // The form switches stock only for a found stock that differs from the current one
                // and whose MarketType matches marketTypeArray at the selected market index.
                if (stockT != null && stockT != stock && stockT.MarketType == marketTypeArray[comboBox_StockType_Deposit.SelectedIndex]) {
                    textBox_StockHK_Name.Text = stockT.name;
                    // Writing the bare code back removes any ":suffix" from the box.
                    zdTextBox_Code.Text = oldCode;
                    this.stock = stockT;
                    // The price and quantity boxes get the same stock as the form.
                    textBox_OrderPrice.stockInfo = this.stock;
                    textBox_orderQuantity.stockInfo = this.stock;
                    // contractchangeflag is set before initDataByCode so that it is already true
                    // while the data loads.
                    contractchangeflag = true;
                    this.initDataByCode(stockT.code);
                } else if (stockT != null) {
                    zdTextBox_Code.Text = oldCode;
                    textBox_StockHK_Name.Text = stockT.name;
                } else {
                    // An unknown code blanks the name but leaves the stock field on the previous
                    // stock.
                    textBox_StockHK_Name.Text = string.Empty;
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// On leaving the code box, it replaces the text with the selected list item. It then
        /// checks the code against the contract dictionary of the chosen market and shows an error
        /// and refocuses if the code is absent. The finally block records the text in newText on
        /// every exit path, including the early returns.
        /// </summary>
        private void zdTextBox_Code_Leave(object sender, EventArgs e) {
            try {
                // An empty box returns at once, and finally then sets newText to the empty text.
                if (!string.IsNullOrEmpty(zdTextBox_Code.Text)) {
                    this.zdTextBox_Code.Text = this.zdTextBox_Code.textBox.getSelectedItemText();
                } else {
                    return;
                }
                // newText holds the text from the previous leave. When it is empty, the check runs
                // only if a code was typed, which oldText shows.
                if (string.IsNullOrEmpty(newText)) {
                    if (!string.IsNullOrEmpty(oldText)) {
                        bool hasCode = false;
                        if (comboBox_StockType_Deposit.SelectedIndex == 0) {
                            // A missing or empty dictionary skips validation, so no error is shown
                            // before contracts are loaded.
                            if (GlobalValues.ContractDataDicStockHK == null || GlobalValues.ContractDataDicStockHK.Count == 0) {
                                return;
                            }
                            hasCode = GlobalValues.ContractDataDicStockHK.ContainsKey(zdTextBox_Code.Text);
                        } else if (comboBox_StockType_Deposit.SelectedIndex == 1) {
                            if (GlobalValues.ContractDataDicStockAM == null || GlobalValues.ContractDataDicStockAM.Count == 0) {
                                return;
                            }
                            hasCode = GlobalValues.ContractDataDicStockAM.ContainsKey(zdTextBox_Code.Text);
                        } else if (comboBox_StockType_Deposit.SelectedIndex == 2) {
                            if (GlobalValues.ContractDataDicStockKRX == null || GlobalValues.ContractDataDicStockKRX.Count == 0) {
                                return;
                            }
                            hasCode = GlobalValues.ContractDataDicStockKRX.ContainsKey(zdTextBox_Code.Text);
                        }
                        if (!hasCode) {
                            MessageBox.Show("输入的证券代码不正确！");
                            this.zdTextBox_Code.Focus();
                        }
                    }
                } else {
                    // If the code is unchanged since the last leave, validation is skipped, so the
                    // error is not repeated for the same code.
                    if (oldText == newText) {
                        return;
                    }
                    bool hasCode = false;
                    if (comboBox_StockType_Deposit.SelectedIndex == 0) {
                        if (GlobalValues.ContractDataDicStockHK == null || GlobalValues.ContractDataDicStockHK.Count == 0) {
                            return;
                        }
                        hasCode = GlobalValues.ContractDataDicStockHK.ContainsKey(zdTextBox_Code.Text);
                    } else if (comboBox_StockType_Deposit.SelectedIndex == 1) {
                        if (GlobalValues.ContractDataDicStockAM == null || GlobalValues.ContractDataDicStockAM.Count == 0) {
                            return;
                        }
                        hasCode = GlobalValues.ContractDataDicStockAM.ContainsKey(zdTextBox_Code.Text);
                    } else if (comboBox_StockType_Deposit.SelectedIndex == 2) {
                        if (GlobalValues.ContractDataDicStockKRX == null || GlobalValues.ContractDataDicStockKRX.Count == 0) {
                            return;
                        }
                        hasCode = GlobalValues.ContractDataDicStockKRX.ContainsKey(zdTextBox_Code.Text);
                    }
                    if (!hasCode) {
                        MessageBox.Show("输入的证券代码不正确！");
                        this.zdTextBox_Code.Focus();
                    }
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            } finally {
                // Runs on every path, even after an exception, so newText always matches the box
                // as last left.
                this.newText = zdTextBox_Code.Text;
            }
        }

        /// <summary>
        /// Enter moves focus in a fixed chain: quick-order checkbox, market, code, direction, order
        /// type, price, quantity, then the buy or sell button chosen by the direction text.
        /// Pressing Enter on that button places the order. Other keys pass through untouched.
        /// </summary>
        private void FormTradeStockHKOld_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if (this.checkBox_quick_order_stockHK.Focused) {
                        this.comboBox_StockType_Deposit.Focus();
                    } else if (this.comboBox_StockType_Deposit.Focused) {
                        zdTextBox_Code.Focus();
                    } else if (zdTextBox_Code.ContainsFocus) {
                        // With no typed code, focus goes straight to the direction box.
                        if (string.IsNullOrEmpty(oldText)) {
                            this.textBox_direct.Focus();

                        } else if (!string.IsNullOrEmpty(newText)) {
                            if (oldText == newText) {
                                this.textBox_direct.Focus();//输入的合约代码和当前合约代码一样，焦点直接跳转到买卖方向
                            } else {
                                // When nothing matches, FirstOrDefault returns a default pair
                                // whose Key is null, and IsNullOrEmpty catches that. Keys are
                                // compared case-insensitively through ToLower.
                                KeyValuePair<string, int> kvp =
                                    GlobalValues.stockHKCodeListDic.FirstOrDefault<KeyValuePair<string, int>>(p => p.Key.ToLower() == oldText.ToLower());
                                if (string.IsNullOrEmpty(kvp.Key)) {
                                    // A code not found in stockHKCodeListDic still moves focus
                                    // unless isLeaveFlag is set.
                                    if (!GlobalValues.isLeaveFlag) {
                                        this.textBox_direct.Focus();
                                    }
                                } else {
                                    this.textBox_direct.Focus();
                                }
                            }
                        } else {
                            // Focus moves here whenever isLeaveFlag is false. When it is true,
                            // focus moves only if oldText matches a key in stockHKCodeListDic.
                            if (!GlobalValues.isLeaveFlag) {
                                this.textBox_direct.Focus();
                            }
                            if (!string.IsNullOrEmpty(oldText)) {
                                KeyValuePair<string, int> kvp =
                                    GlobalValues.stockHKCodeListDic.FirstOrDefault<KeyValuePair<string, int>>(p => p.Key.ToLower() == oldText.ToLower());
                                if (string.IsNullOrEmpty(kvp.Key))
                                    return;
                                this.textBox_direct.Focus();
                            }
                        }
                    } else if (this.textBox_direct.Focused) {
                        this.comboBox_OrderType_StockHK_Buy.Focus();
                    } else if (this.comboBox_OrderType_StockHK_Buy.Focused) {
                        this.textBox_OrderPrice.Focus();
                    } else if (this.textBox_OrderPrice.Focused) {
                        this.textBox_orderQuantity.Focus();
                        // Commas are removed on entering the quantity by Enter, as the Click and
                        // Enter handlers also do.
                        textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
                    } else if (this.textBox_orderQuantity.Focused) {
                        // If the direction text matches neither constant, focus stays on the
                        // quantity box.
                        if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                            this.zdButton_buy.Focus();
                        } else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE) {
                            this.zdButton_sale.Focus();
                        }
                    } else if (this.zdButton_buy.Focused) {
                        // DoOrderBuy is the delegate bound for the selected market in
                        // comboBox_StockType_Deposit_SelectedIndexChanged.
                        DoOrderBuy();
                        if (doEnterFlag) {
                            // Only the buy path clears doEnterFlag. The sale path leaves it
                            // unchanged.
                            doEnterFlag = false;
                        }
                    } else if (this.zdButton_sale.Focused) {
                        DoOrderSale();
                    }
                    // Set for every Enter press, even when no focused control matched, so Enter
                    // never reaches further handling.
                    e.Handled = true;
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows the raw digits for editing.
        /// </summary>
        private void textBox_orderQuantity_Click(object sender, EventArgs e) {
            try {
                this.textBox_orderQuantity.Text = this.textBox_orderQuantity.Text.Replace(",", "");
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reformats the quantity on leave. If the formatted text contains no comma, the helper
        /// label is cleared. Otherwise the label keeps its text.
        /// </summary>
        private void textBox_orderQuantity_Leave(object sender, EventArgs e) {
            try {
                this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(this.textBox_orderQuantity.Text);
                if (this.textBox_orderQuantity.Text.IndexOf(",") < 0) {
                    this.label_orderQty.Text = "";
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// While the focused box holds comma-free text, the label mirrors a formatted copy. Text
        /// with a comma clears the label. A comma-free change while unfocused leaves the label
        /// alone.
        /// </summary>
        private void textBox_orderQuantity_TextChanged(object sender, EventArgs e) {
            try {
                if (this.textBox_orderQuantity.Text.IndexOf(",") < 0) {
                    if (textBox_orderQuantity.Focused) {
                        this.label_orderQty.Text = GlobalFunctions.getTextFomatting(this.textBox_orderQuantity.Text);
                    }
                } else {
                    this.label_orderQty.Text = "";
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Steps the quick-order rate box from its up-down control.
        /// </summary>
        private void numericUpDown_quickorder_rate_ValueChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("港股美股交易窗体新版下单量倍数上下变动操作");
                ZDNumericUpDown objTmp = sender as ZDNumericUpDown;
                if (objTmp != null) {
                    ZDTextBoxWithUpDown textboxTmp = textBox_quickorder_rate;
                    // The rate box's stockInfo is set to null before the call, so the helper gets
                    // no stock for this box. The step passed is 1.
                    textboxTmp.stockInfo = null;
                    GlobalFunctions.NumericUpDownValueChangedNumber(textboxTmp, objTmp, 1);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormLoginPanel_button_Login_Click(object sender, EventArgs e) {
            // Forwards with null sender and arguments, so button_Login_Click must not depend on
            // them.
            this.button_Login_Click(null, null);
        }

        private void zdTextBox_Code_Enter(object sender, EventArgs e) {
            try {
                if (zdTextBox_Code.Text.Length > 0) {
                    // Selects all of the code so that typing replaces it.
                    zdTextBox_Code.textBox.Select(0, zdTextBox_Code.Text.Length);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Overload for the ZDTextBoxTouMing event-args type. A change of direction refreshes the
        /// follow price and the maximum quantity and marks the order as changed through changeflag.
        /// </summary>
        private void textBox_direct_UserControlValueChanged(object sender, ZDTextBoxTouMing.TextChangeEventArgs e) {
            try {
                updateFollowPrice();
                updateMaxOrderQuantity();
                changeflag = true;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same body as the overload above, for the ZDTextBoxBack event-args type.
        /// </summary>
        private void textBox_direct_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e) {
            try {
                updateFollowPrice();
                updateMaxOrderQuantity();
                changeflag = true;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Stricter than the TextChanged handler: the label shows only while the box is focused and
        /// holds more than three characters. For example, "999" clears the label and "1000" shows a
        /// formatted copy.
        /// </summary>
        private void textBox_orderQuantity_UserControlValueChanged(object sender,
            ZDTextBoxWithUpDown.TextChangeEventArgs e) {
            try {
                if (this.textBox_orderQuantity.Text.IndexOf(",") < 0) {
                    if (textBox_orderQuantity.Focused && textBox_orderQuantity.Text.Length > 3) {
                        this.label_orderQty.Text = GlobalFunctions.getTextFomatting(this.textBox_orderQuantity.Text);
                    } else {
                        this.label_orderQty.Text = "";
                    }
                } else {
                    this.label_orderQty.Text = "";
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton_sale_Click(object sender, EventArgs e) {
            try {
                // Calls whichever sell delegate the current market bound.
                DoOrderSale();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton_buy_Click(object sender, EventArgs e) {
            try {
                // Calls whichever buy delegate the current market bound.
                DoOrderBuy();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_orderQuantity_Enter(object sender, EventArgs e) {
            try {
                // Commas are stripped on focus so editing works on plain digits.
                this.textBox_orderQuantity.Text = this.textBox_orderQuantity.Text.Replace(",", "");
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmb_userId_KeyUp(object sender, KeyEventArgs e) {
            // Forwards the key with the form as sender, so the form's key-up logic also handles
            // this box.
            this.FormTradeStockHKOld_KeyUp(this, e);
        }

        private void textBox_pwd_KeyUp(object sender, KeyEventArgs e) {
            // Forwards the key with the form as sender, as for the user-id box.
            this.FormTradeStockHKOld_KeyUp(this, e);
        }

        private void textBox_quickorder_rate_Leave(object sender, EventArgs e) {
            try {
                ZDTextBoxWithUpDown textBox = this.textBox_quickorder_rate;
                // Any text that PaseInt reads as 0 is replaced with "1", so the rate never stays
                // at zero after leaving the box.
                if (GlobalFunctions.PaseInt(textBox.Text) == 0) {
                    textBox.Text = "1";
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_OrderPrice_Leave(object sender, EventArgs e) {
        }

        /// <summary>
        /// Switches market. It first clears the order-type selection and data source and drops the
        /// default-selection delegate. It then binds the list, the code-box type, the order and
        /// quick-order delegates and the default order type for the new market. Finally it clears
        /// the code and resynchronises.
        /// </summary>
        private void comboBox_StockType_Deposit_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                int index = this.comboBox_StockType_Deposit.SelectedIndex;
                // Setting SelectedIndex to -1 raises the order-type handler, which runs
                // changeOrderType while no type is selected.
                this.comboBox_OrderType_StockHK_Buy.SelectedIndex = -1;
                this.comboBox_OrderType_StockHK_Buy.DataSource = null;
                this.SetDefaultSelectedStockOrderType = null;
                // The short-sell controls show only for markets 0 and 1, and only when
                // CanUseShortSell is true.
                bool canShortSell = index != 2 && GlobalValues.CanUseShortSell;
                zdButton_shortSell.Visible = canShortSell;
                zdButton_clearShortSell.Visible = canShortSell;
                lbl_ShortSellMaxVol.Visible = canShortSell;
                lbl_ClearShortSellMaxVol.Visible = canShortSell;
                if (index == 0) {//港股
                    GlobalValues.CurrentStockTradeType = 0;
                    this.comboBox_OrderType_StockHK_Buy.DataSource = orderTypeStockHk;
                    this.zdTextBox_Code.textBox.type = 1;
                    this.DoOrderBuy = new Action(DoOrderBuyHK);
                    this.DoOrderSale = new Action(DoOrderSaleHK);
                    // Here short sell and clear short sell are both bound to
                    // GlobalFunctions.DoOrderShortSellHK.
                    this.DoOrderShortSell = new Action<StockInfo>(GlobalFunctions.DoOrderShortSellHK);
                    this.DoOrderClearShortSell = new Action<StockInfo>(GlobalFunctions.DoOrderShortSellHK);
                    this.do_Quick = new Action<String>(this.do_QuickHK);
                    this.KeyUpQuickOrder = new Action<KeyEventArgs>(this.KeyUpQuickOrderHK);
                    this.SetDefaultSelectedStockOrderType = new Action<ZDComboBoxBack>(GlobalFunctions.setOrderTypeDefaultSelectedStockHK);
                    GlobalFunctions.setComboboxListDisplayMember(comboBox_OrderType_StockHK_Buy);
                    // Applying the default selection can raise the order-type handler, which
                    // reruns changeOrderType for the new list.
                    this.SetDefaultSelectedStockOrderType(this.comboBox_OrderType_StockHK_Buy);
                } else if (index == 1) {//美股
                    GlobalValues.CurrentStockTradeType = 1;
                    this.comboBox_OrderType_StockHK_Buy.DataSource = orderTypeStockAm;
                    this.zdTextBox_Code.textBox.type = 2;
                    this.DoOrderBuy = new Action(DoOrderBuyAM);
                    this.DoOrderSale = new Action(DoOrderSaleAM);
                    this.DoOrderShortSell = new Action<StockInfo>(DoOrderShortSellAM);
                    this.DoOrderClearShortSell = new Action<StockInfo>(DoOrderClearShortSellAM);
                    this.do_Quick = new Action<String>(this.do_QuickAM);
                    this.KeyUpQuickOrder = new Action<KeyEventArgs>(this.KeyUpQuickOrderAM);
                    this.SetDefaultSelectedStockOrderType = new Action<ZDComboBoxBack>(GlobalFunctions.setOrderTypeDefaultSelectedStockAM);
                    GlobalFunctions.setComboboxListDisplayMember(comboBox_OrderType_StockHK_Buy);
                    this.SetDefaultSelectedStockOrderType(this.comboBox_OrderType_StockHK_Buy);
                } else if (index == 2) {//韩股
                    // This branch does not assign DoOrderShortSell or DoOrderClearShortSell, so
                    // they keep the previous market's delegates while their buttons are hidden.
                    GlobalValues.CurrentStockTradeType = 2;
                    this.comboBox_OrderType_StockHK_Buy.DataSource = orderTypeStockKrx;
                    this.zdTextBox_Code.textBox.type = 8;
                    this.DoOrderBuy = new Action(DoOrderBuyKRX);
                    this.DoOrderSale = new Action(DoOrderSaleKRX);
                    this.do_Quick = new Action<String>(this.do_QuickKRX);
                    this.KeyUpQuickOrder = new Action<KeyEventArgs>(this.KeyUpQuickOrderKRX);
                    this.SetDefaultSelectedStockOrderType = new Action<ZDComboBoxBack>(GlobalFunctions.setOrderTypeDefaultSelectedStockKRX);
                    GlobalFunctions.setComboboxListDisplayMember(comboBox_OrderType_StockHK_Buy);
                    this.SetDefaultSelectedStockOrderType(this.comboBox_OrderType_StockHK_Buy);

                }
                // The code is cleared so a code from the previous market is not carried into the
                // new one.
                this.zdTextBox_Code.Text = "";
                this.zdTextBox_Code.Focus();
                // Runs last, after all delegates and lists match the new market.
                this.SynchroForm();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Passes the menu click on as a Common_SwitchSynchroForm info event, with the clicked
        /// sender as its Info. With no InfoHandler attached, nothing happens.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, InfoEvent e) {
            if (this.InfoHandler == null) {
                return;
            }
            InfoData infoData = new InfoData();
            infoData.Info = sender;
            infoData.InfoType = InfoType.Common_SwitchSynchroForm;
            this.InfoHandler(this, new InfoEvent(infoData));
        }
    }
}
