/*
 * Fills and edits the order-entry and login fields of a trading form for stocks looked up through
 * the StockHK helpers. Order fields get their direction, price and quantity from one of four
 * sources: a quote (`fillOrderData`), a held position (`FillHold`), a picked order-book level
 * (`fillFiveOrderData`) or an '@'-separated string (`fillFiveOrderDataPic`). The form fields
 * `stock`, `changeflag`, `contractchangeflag`, `oldHeyue`, `oldText` and `newText` carry state
 * between handlers. Changing the code sets `stock` and `contractchangeflag`, and changing the
 * direction sets `changeflag`. The next `fillOrderData` reads both flags to decide whether to
 * recompute the default quantity, then clears them. Enter-key navigation steps focus through the
 * order fields and the login panel, and it submits an order when a buy or sale button has focus.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using BaseLib.Bean;
using BaseLib.Input;

namespace VelnoVik
{
    public partial class FormTradeStockHKOld : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        /// <summary>
        /// Sets the price box from the current quote, following a per-user setting, when the order
        /// type takes a price. For order types "2" and "6", which
        /// `comboBox_OrderType_StockHK_Buy_SelectedIndexChanged` disables for price entry, it only
        /// clears a price left over from a different code.
        /// </summary>
        private void fillOrderPrice()
        {
            try
            {
                // Returns without touching the price unless a stock is loaded and the global
                // double-click flag is set, so callers cannot force a price fill on their own.
                if (stock == null || !GlobalValues.currMouseDoubleClickFlag)
                {
                    return;
                }

                // `SelectedValue` must be non-null here; if it is null, the `ToString` call throws
                // and the catch below only logs the error.
                if (comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" &&
                comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                {
                    // The setting picks the price source. "1" uses the last price. "2", and any
                    // unknown or missing value, uses the opposite side of the book: a buy takes
                    // `salePrice` and a sale takes `buyPrice`. "3" uses the same side, and "4"
                    // leaves the current text alone.
                    string checkedValue = GlobalFunctions.getIniValueFromDic("common",
                       "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                    if (checkedValue == "1")
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                    }
                    else if (checkedValue == "2")
                    {
                        if ((textBox_direct.Text).Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                    else if (checkedValue == "3")
                    {
                        if ((textBox_direct.Text).Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                        else
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                    }
                    else if (checkedValue == "4")
                    {
                    }
                    else
                    {
                        if ((textBox_direct.Text).Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                }
                else
                {
                    // For market-style types the price box stays empty. It is cleared only when
                    // the code differs from `oldHeyue`, so it is not wiped again on every refresh
                    // of the same code.
                    if (oldHeyue != stock.code)
                    {
                        textBox_OrderPrice.Text = "";
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Refreshes the order panel for the current `stock`: default direction, default order
        /// type, price and quantity. It then recomputes the maximum order quantity from the result.
        /// </summary>
        public void fillOrderData()
        {
            try
            {
                if (this.stock == null)
                {
                    return;
                }
                // Direction and order type are reset first because the price and quantity steps
                // below branch on the direction text.
                GlobalFunctions.fillDirect(textBox_direct);
                GlobalFunctions.setOrderTypeDefaultSelectedStockHK(comboBox_OrderType_StockHK_Buy);

                int is_mouse_double_click = 1;//双击


                // A change of code invalidates the typed price, so it is cleared before
                // `fillOrderPrice` decides whether to refill it.
                if (oldHeyue != stock.code)
                {
                    this.textBox_OrderPrice.Text = "";
                }

                if (is_mouse_double_click != 0)
                {
                    fillOrderPrice();
                }

                // The quantity box may hold display commas; they are stripped so the helper
                // receives a plain number string.
                string tempNum = textBox_orderQuantity.Text.Replace(",", "");


                // The default quantity is recomputed only after a direction change (`changeflag`),
                // a code change (`contractchangeflag`) or when the box is empty. Otherwise the
                // user's own quantity is kept. The helper gets "1" for buy and "2" for sale, plus
                // the flag saying whether the contract changed.
                if (changeflag || contractchangeflag || (string.IsNullOrEmpty(tempNum)))
                {
                    if ((textBox_direct.Text).Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                    {
                        textBox_orderQuantity.Text = BaseLib.GlobalFunctions.getTextFomatting(BaseLib.GlobalFunctions.getDefaultOrderNumber(stock, "1", tempNum, false, contractchangeflag));
                    }
                    else
                    {
                        textBox_orderQuantity.Text = BaseLib.GlobalFunctions.getTextFomatting(BaseLib.GlobalFunctions.getDefaultOrderNumber(stock, "2", tempNum, false, contractchangeflag));
                    }
                    changeflag = false;
                    contractchangeflag = false;
                }
                else
                {
                    // Both flags are cleared on either path, so one change triggers at most one
                    // recompute.
                    changeflag = false;
                    contractchangeflag = false;
                }



                // Runs last because the maximum depends on the direction, type and price set
                // above.
                updateMaxOrderQuantity();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Prepares an order that trades against a held position: the opposite direction, a price
        /// from the book and the position's tradable volume. A null row does nothing.
        /// </summary>
        public void FillHold(HoldInfoDispStockHK chicang)
        {
            try
            {
                if (chicang != null)
                {
                    // The stock is reloaded only when no stock is loaded or the row is for another
                    // code, so a repeated click on the same row reuses the cached quote.
                    if (stock == null || stock.code != chicang.FCommodityNo)
                    {
                        stock = GlobalFunctions.getStockInfoStockHK(chicang.FCommodityNo);
                    }
                    ContractStockHK contract = GlobalFunctions.getContractInfoStockHK(stock.code);
                    zdTextBox_Code.Text = contract.FCommodityNo;          //代码
                    // A long holding (`HOLD_DIRECTORY_BUY`) is offered as a sale, and any other
                    // holding is offered as a buy. The text colour follows the direction.
                    if (chicang.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY)
                    {
                        textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;      //买卖
                        textBox_direct.ForeColor = GlobalValues.saleForeColor;
                    }
                    else
                    {
                        textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;      //买卖
                        textBox_direct.ForeColor = GlobalValues.buyForeColor;
                    }
                    // Setting `textBox_direct.Text` above fires `textBox_direct_TextChanged`,
                    // which sets `changeflag`. Clearing it here stops the next `fillOrderData`
                    // from replacing the hold quantity with a default.
                    changeflag = false;
                    GlobalFunctions.setOrderTypeDefaultSelectedStockHK(comboBox_OrderType_StockHK_Buy);

                    // Same opposite-side rule as the default price setting: a buy takes the sale
                    // price and a sale takes the buy price.
                    if ((textBox_direct.Text).Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                    {
                        textBox_OrderPrice.Text = BaseLib.GlobalFunctions.getMarketHideData(stock.salePrice);      //价格
                    }
                    else
                    {
                        textBox_OrderPrice.Text = BaseLib.GlobalFunctions.getMarketHideData(stock.buyPrice);      //价格
                    }

                    // The quantity is the position's `FCanTradeVol`, formatted for display,
                    // whatever the direction.
                    if ((textBox_direct.Text).Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                    {
                        textBox_orderQuantity.Text = BaseLib.GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);    //委托量 可平
                    }
                    else
                    {
                        textBox_orderQuantity.Text = BaseLib.GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);    //委托量 可平
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Swallows every typed character so the direction box cannot be edited as free text. It
        /// changes only through `textBox_direct_KeyUp` or the fill methods.
        /// </summary>
        private void textBox_direct_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The Enter and Leave handlers of both button panels draw a single border while a panel
        /// has focus and remove it on leave, so keyboard focus is visible.
        /// </summary>
        private void panel_buttonBuy_Enter(object sender, EventArgs e)
        {
            panel_buttonBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        private void panel_buttonBuy_Leave(object sender, EventArgs e)
        {
            panel_buttonBuy.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        private void panel_buttonSale_Enter(object sender, EventArgs e)
        {
            panel_buttonSale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        private void panel_buttonSale_Leave(object sender, EventArgs e)
        {
            panel_buttonSale.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        /// <summary>
        /// Any direction change re-derives the follow price and the maximum quantity. It also sets
        /// `changeflag` so the next `fillOrderData` recomputes the default quantity for the new
        /// side.
        /// </summary>
        private void textBox_direct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                updateFollowPrice();
                updateMaxOrderQuantity();
                changeflag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Up or Down passes on to the double-click handler with null sender and arguments, so that
        /// handler must not use them. Keys 1 and 2, on the main row or the numpad, set buy or sale
        /// directly.
        /// </summary>
        private void textBox_direct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    textBox_direct_MouseDoubleClick(null, null);
                }
                else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                // Marks every key as handled, including keys that changed nothing.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies an order-book level the user picked: direction from `BuyOrSale` (0 is buy, any
        /// other value is sale), the level's price, and a default quantity for that side.
        /// </summary>
        public void fillFiveOrderData(BaseLib.PopupInfo fiveInfo)
        {
            try
            {
                if (fiveInfo.BuyOrSale == 0)
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }

                GlobalFunctions.setOrderTypeDefaultSelectedStockHK(comboBox_OrderType_StockHK_Buy);

                // Asterisks are stripped from the level's price text before it goes into the price
                // box. For example "12.5*" becomes "12.5".
                this.textBox_OrderPrice.Text = fiveInfo.price.Replace("*", "");


                // The helper gets the current quantity without commas. Its fourth argument is true
                // on this path, unlike in `fillOrderData`, and the contract-changed argument is
                // always false.
                string currentQuantity = textBox_orderQuantity.Text.Replace(",", "");

                if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", currentQuantity, true, false));
                }
                else
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", currentQuantity, true, false));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// After OK on the confirmation box, it raises an `InfoEvent` of type `ModifyPWD` to the
        /// form's subscribers before logging out. Cancel leaves the session alone.
        /// </summary>
        private void lbl_Exit_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版退出登录操作");
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222"), GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.ModifyPWD;
                    InfoHandler.Invoke(this, new InfoEvent(info));
                    exitLogin();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Logs out locally by clearing the current StockHK user and showing the login panel again.
        /// </summary>
        public void exitLogin()
        {
            try
            {
                // With the user empty, `fillFiveOrderDataPic` returns early. With `stock` null,
                // both `fillOrderPrice` and `fillOrderData` return at their guards until a code is
                // chosen again.
                GlobalValues.CurrentUserStockHK = "";
                this.showLogin();
                this.button_Login.Enabled = true;
                this.stock = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Calls `SaveHistoryLoginInfo` with no arguments and unbinds the combo's list, so the
        /// saved user entries disappear from the drop-down.
        /// </summary>
        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版清除用户名历史纪录操作");
                HistoryLoginInfo.SaveHistoryLoginInfo();
                cmb_userId.DataSource = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Restores the saved options of a history entry. A flag of "0" means the option was saved
        /// (checked), and any other value means it was not.
        /// </summary>
        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版选择历史记录用户名操作");
                HistoryLoginInfo historyLoginInfo = cmb_userId.SelectedItem as HistoryLoginInfo;
                if (historyLoginInfo != null)
                {
                    if (historyLoginInfo.isSaveUserFlag == "0")
                    {
                        this.checkBox_SaveUser.Checked = true;
                    }
                    else
                    {
                        this.checkBox_SaveUser.Checked = false;
                    }
                    // With a saved password, the password is filled in and focus jumps to the
                    // login button. Otherwise the password is cleared and focus goes to the
                    // password box for typing.
                    if (historyLoginInfo.isSavePwdFlag == "0")
                    {
                        this.textBox_pwd.Text = historyLoginInfo.userPwd;
                        this.checkBox_SavePwd.Checked = true;
                        this.button_Login.Focus();
                    }
                    else
                    {
                        this.textBox_pwd.Text = null;
                        this.checkBox_SavePwd.Checked = false;
                        textBox_pwd.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Matches typed text to a history entry by exact `userId`. Setting `SelectedIndex` then
        /// fires `cmb_userId_SelectedIndexChanged`, which restores that entry's options.
        /// </summary>
        private void cmb_userId_Leave(object sender, EventArgs e)
        {
            try
            {
                // Each item is cast with `as`. An item that is not a `HistoryLoginInfo` yields
                // null, and reading `userId` from it throws into the catch.
                for (int i = 0; i < cmb_userId.Items.Count; i++)
                {
                    HistoryLoginInfo info = cmb_userId.Items[i] as HistoryLoginInfo;
                    if (cmb_userId.Text == info.userId)
                    {
                        this.cmb_userId.SelectedIndex = i;
                        break;
                    }
                }
                // When nothing is selected, the password and both save options are cleared, so a
                // typed unknown user starts blank.
                if (cmb_userId.SelectedIndex < 0)
                {
                    this.textBox_pwd.Text = null;
                    this.checkBox_SaveUser.Checked = false;
                    this.checkBox_SavePwd.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Saving the password is allowed only while saving the user is checked. Unchecking
        /// save-user also unchecks save-password.
        /// </summary>
        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版是否记录用户选择操作");
                if (this.checkBox_SaveUser.Checked)
                {
                    this.checkBox_SavePwd.Enabled = true;
                }
                else
                {
                    this.checkBox_SavePwd.Enabled = false;
                    this.checkBox_SavePwd.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Order types "2" and "6" clear and lock both price inputs, matching the branch of
        /// `fillOrderPrice` that skips price filling for these types. Every other type unlocks
        /// them.
        /// </summary>
        private void comboBox_OrderType_StockHK_Buy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版下单类型选择操作");
                if (comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() == "2" ||
                    comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() == "6")
                {
                    textBox_OrderPrice.Text = "";
                    textBox_OrderPrice.Enabled = false;
                    numericUpDown_OrderPrice.Enabled = false;
                }
                else
                {
                    textBox_OrderPrice.Enabled = true;
                    numericUpDown_OrderPrice.Enabled = true;
                }
                // Clearing the price above already fired `textBox_OrderPrice_TextChanged`. This
                // second call covers the other types, where the price text does not change.
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_commondity_Leave(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Widens column 1 of the trade table to fit the stock name: the measured width plus 3
        /// pixels, with 120 as the minimum.
        /// </summary>
        private void textBox_StockHK_Name_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                SizeF sizef = textBox_StockHK_Name.CreateGraphics().MeasureString(textBox_StockHK_Name.Text, textBox_StockHK_Name.Font);
                // Example: a name measuring 150.7 px gives (int)150.7 + 3 = 153, which is over
                // 120, so the column becomes 153. A name measuring 80 px gives 83, so the column
                // stays at 120.
                if ((int)sizef.Width + 3 > 120)
                {
                    FormTradeTable_TradeFutures_Buy.ColumnStyles[1].Width = (int)sizef.Width + 3;
                }
                else
                {
                    FormTradeTable_TradeFutures_Buy.ColumnStyles[1].Width = 120;
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The maximum order quantity depends on the price, so it is recomputed on every keystroke
        /// in the price box.
        /// </summary>
        private void textBox_OrderPrice_TextChanged(object sender, System.EventArgs e)
        {
            updateMaxOrderQuantity();
        }

        /// <summary>
        /// Applies an order-book pick passed as an '@'-separated string. The string is ignored
        /// unless a stock is loaded, the string is non-empty and a user is logged in.
        /// </summary>
        public void fillFiveOrderDataPic(string fiveInfo)
        {
            try
            {
                if (stock == null || string.IsNullOrEmpty(fiveInfo) || string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                {
                    return;
                }
                // The string must split into exactly 4 parts. Part 1 must be exactly 2 characters,
                // and part 3 must equal the loaded stock code, so a pick for another code is
                // dropped.
                string[] lists = fiveInfo.Split('@');
                if (lists.Length != 4 || lists[1].Length != 2 || lists[3] != stock.code)
                {
                    return;
                }
                if (lists[1].Substring(0, 1) == "2")
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                GlobalFunctions.setOrderTypeDefaultSelectedStockHK(comboBox_OrderType_StockHK_Buy);
                textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(lists[2]);
                string tempNum = textBox_orderQuantity.Text.Replace(",", "");
                if ((textBox_direct.Text).Equals(GlobalConstants.TRADE_BUYSALE_BUY))
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", tempNum, true, false));
                }
                else
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", tempNum, true, false));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Resolves the typed code to a stock and updates the name box. When the stock object
        /// changes, it rebinds the price and quantity boxes to the new stock and reloads the code's
        /// data.
        /// </summary>
        private void zdTextBox_Code_UserControlValueChanged(object sender, ZDTextBox.TextChangeEventArgs e)
        {
            try
            {
                string code = zdTextBox_Code.Text;
                // Cuts the text at the first full-width colon, so "ABC：xyz" becomes "ABC". A colon
                // at position 0 is left in place because the test is `> 0`.
                if (code.IndexOf("：") > 0)
                {
                    code = code.Substring(0, code.IndexOf("："));
                }
                StockInfo tempStock = GlobalFunctions.getStockInfoStockHK(code);
                // This compares object references. Only a different `StockInfo` instance counts as
                // a change that sets `contractchangeflag` and calls `initDataByCode`; the same
                // instance only refreshes the name.
                if (tempStock != null && tempStock != this.stock)
                {
                    textBox_StockHK_Name.Text = tempStock.name;
                    this.stock = tempStock;
                    this.textBox_OrderPrice.stockInfo = this.stock;
                    this.textBox_orderQuantity.stockInfo = this.stock;
                    contractchangeflag = true;
                    initDataByCode(tempStock.code);

                }
                else if (tempStock != null)
                {
                    textBox_StockHK_Name.Text = tempStock.name;
                }
                else
                {
                    textBox_StockHK_Name.Text = string.Empty;
                }
                // The trimmed code is written back, and `oldText` records it as the last accepted
                // text. `zdTextBox_Code_Leave` and the Enter handler compare against it.
                zdTextBox_Code.Text = code;
                oldText = zdTextBox_Code.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// On leaving the code box, the text is replaced by the selected drop-down item's text. It
        /// is then checked against the keys of `stockHKCodeListDic`.
        /// </summary>
        private void zdTextBox_Code_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(zdTextBox_Code.Text))
                {
                    zdTextBox_Code.Text = zdTextBox_Code.textBox.getSelectedItemText();
                }
                // `newText` still holds the text from the previous leave. It is checked only if it
                // differs from `oldText`. When `newText` is empty, it is checked only if `oldText`
                // is non-empty. The check also needs a non-empty code list.
                if (!string.IsNullOrEmpty(newText))
                {
                    if (oldText != newText && GlobalValues.stockHKCodeListDic != null && GlobalValues.stockHKCodeListDic.Count > 0)
                    {
                        // This key match is exact and case-sensitive, unlike the lower-cased match
                        // in `FormTradeStockHKOld_KeyDown`. When no key matches, `FirstOrDefault`
                        // returns a default pair whose `Key` is null, which triggers the message
                        // and returns focus to the box.
                        if (string.IsNullOrEmpty(GlobalValues.stockHKCodeListDic.FirstOrDefault(p => p.Key == zdTextBox_Code.Text).Key))
                        {
                            MessageBox.Show("输入的证券代码不正确！");
                            zdTextBox_Code.Focus();
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(oldText) && GlobalValues.stockHKCodeListDic != null && GlobalValues.stockHKCodeListDic.Count > 0)
                {
                    if (string.IsNullOrEmpty(GlobalValues.stockHKCodeListDic.FirstOrDefault(p => p.Key == zdTextBox_Code.Text).Key))
                    {
                        MessageBox.Show("输入的证券代码不正确！");
                        zdTextBox_Code.Focus();
                    }
                }
                // Remembers this leave's text for the next comparison and for the Enter handler.
                newText = zdTextBox_Code.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Enter moves focus along fixed chains. The order chain runs quick-order check, exchange,
        /// code, direction, order type, price, quantity, then the buy or sale button. The login
        /// chain runs user, password, login; the save-user and save-password checks lead on to the
        /// login button. From the login button, Enter moves to the user box.
        /// </summary>
        private void FormTradeStockHKOld_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return is acted on and marked handled. Other keys pass through untouched.
                if (e.KeyCode == Keys.Return)
                {
                    if (this.checkBox_quick_order_stockHK.Focused)
                    {
                        this.comboBox_exchange.Focus();
                    }
                    else if (this.comboBox_exchange.Focused)
                    {
                        this.zdTextBox_Code.Focus();
                    }
                    else if (this.zdTextBox_Code.ContainsFocus)
                    {
                        // With no accepted code yet (`oldText` empty), Enter moves straight on to
                        // the direction box.
                        if (string.IsNullOrEmpty(oldText))
                        {
                            this.textBox_direct.Focus();
                        }
                        else if (!string.IsNullOrEmpty(newText))
                        {
                            if (oldText == newText)
                            {
                                this.textBox_direct.Focus();
                            }
                            else if (string.IsNullOrEmpty(GlobalValues.stockHKCodeListDic.FirstOrDefault(p => p.Key.ToLower() == oldText.ToLower()).Key))
                            {
                                // When `oldText` is not a known code (matched ignoring case),
                                // focus moves on only while `GlobalValues.isLeaveFlag` is false.
                                // Known or unchanged codes always move on.
                                if (!GlobalValues.isLeaveFlag)
                                {
                                    this.textBox_direct.Focus();
                                }
                            }
                            else
                            {
                                this.textBox_direct.Focus();
                            }
                        }
                        else
                        {
                            if (!GlobalValues.isLeaveFlag)
                            {
                                this.textBox_direct.Focus();
                            }
                            // This branch runs when `newText` is empty. It returns early for an
                            // unknown `oldText`, but focus may already have moved by the
                            // `isLeaveFlag` test just above.
                            if (!string.IsNullOrEmpty(oldText))
                            {
                                if (string.IsNullOrEmpty(GlobalValues.stockHKCodeListDic.FirstOrDefault(p => p.Key.ToLower() == oldText.ToLower()).Key))
                                {
                                    return;
                                }
                                this.textBox_direct.Focus();
                            }
                        }
                    }
                    else if (this.textBox_direct.Focused)
                    {
                        this.comboBox_OrderType_StockHK_Buy.Focus();
                    }
                    else if (this.comboBox_OrderType_StockHK_Buy.Focused)
                    {
                        this.textBox_OrderPrice.Focus();
                    }
                    else if (this.textBox_OrderPrice.Focused)
                    {
                        this.textBox_orderQuantity.Focus();
                        // Commas are stripped as focus enters the quantity box, so the number can
                        // be edited as plain digits.
                        this.textBox_orderQuantity.Text = this.textBox_orderQuantity.Text.Replace(",", "");
                    }
                    else if (this.textBox_orderQuantity.Focused)
                    {
                        if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            this.zdButton_buy.Focus();
                        }
                        else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            this.zdButton_sale.Focus();
                        }
                    }
                    else if (this.zdButton_buy.Focused)
                    {
                        DoOrderBuy();
                        // `DoOrderBuy` may set `doEnterFlag`. It is reset right after, so the flag
                        // lasts only through this one Enter.
                        if (doEnterFlag)
                        {
                            doEnterFlag = false;
                        }
                    }
                    else if (this.zdButton_sale.Focused)
                    {
                        DoOrderSale();
                    }
                    else if (this.cmb_userId.Focused)
                    {
                        // `clickFlag` swallows exactly one Enter in the user box and then clears.
                        // Without it set, Enter moves to the password box.
                        if (clickFlag == true)
                        {
                            clickFlag = false;
                        }
                        else
                        {
                            this.textBox_pwd.Focus();
                        }
                    }
                    else if (this.textBox_pwd.Focused)
                    {
                        this.FormLoginPanel_button_Login_Click(null, null);
                    }
                    else if (this.checkBox_SaveUser.Focused)
                    {
                        this.checkBox_SavePwd.Focus();
                    }
                    else if (this.checkBox_SavePwd.Focused)
                    {
                        this.button_Login.Focus();
                    }
                    else if (this.button_Login.Focused)
                    {
                        this.cmb_userId.Focus();
                    }
                    // Marking the key handled stops the Enter from also reaching the focused
                    // control.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clicking the quantity box removes the display commas for editing, as entering it by
        /// Enter does.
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

        /// <summary>
        /// Formats the quantity on leave. If the result has no comma, the preview label is cleared
        /// here. If it does, `textBox_orderQuantity_TextChanged` already cleared the label, so the
        /// label is empty after leaving in both cases.
        /// </summary>
        private void textBox_orderQuantity_Leave(object sender, EventArgs e)
        {
            try
            {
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

        /// <summary>
        /// While the user types an unformatted quantity with focus in the box, the label previews
        /// its formatted form. Text that contains a comma is already formatted, so the label is
        /// cleared.
        /// </summary>
        private void textBox_orderQuantity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBox_orderQuantity.Text.IndexOf(",") < 0)
                {
                    if (textBox_orderQuantity.Focused)
                    {
                        label_orderQty.Text = (GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text));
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

        /// <summary>
        /// Steps the quick-order rate box by 1 through the shared numeric helper. The box's
        /// `stockInfo` is set to null first, so the helper gets no stock with this control.
        /// </summary>
        private void numericUpDown_quickorder_rate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版下单量倍数上下变动操作");
                ZDNumericUpDown nud = sender as ZDNumericUpDown;
                if (nud != null)
                {
                    ZDTextBoxBack tempControl = this.textBox_quickorder_rate;
                    tempControl.stockInfo = null;
                    GlobalFunctions.NumericUpDownValueChangedNumber(tempControl, nud, 1, false);
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void pictureBox_sale_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The four MouseEnter and MouseLeave handlers of the buy and sale picture boxes switch the
        /// form's cursor to a hand and back to the default.
        /// </summary>
        private void pictureBox_sale_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.Hand;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void pictureBox_sale_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void pictureBox_buy_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void pictureBox_buy_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.Hand;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void pictureBox_buy_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Both login shortcuts forward to `button_Login_Click` with null arguments, so that
        /// handler must not rely on its sender or event arguments.
        /// </summary>
        private void pictureBox_login_Click(object sender, EventArgs e)
        {
            this.button_Login_Click(null, null);
        }

        private void FormLoginPanel_button_Login_Click(object sender, EventArgs e)
        {
            this.button_Login_Click(null, null);
        }

        private void panel_buttonBuy_label_buy_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_buttonSale_label_sale_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
