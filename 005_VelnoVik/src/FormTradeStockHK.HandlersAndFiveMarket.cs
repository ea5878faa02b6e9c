/*
 * Handles events for the Hong Kong stock trade form, as its log messages name it. The stepper
 * handlers move the order quantity by one lot and the sell price by one tick. The buy/sell tab and
 * the tree menu keep each other in step. Activation marks this form as the active trade form and
 * re-broadcasts its stock. Keyboard shortcuts build and send quick orders from settings. Code
 * changes, five-level quote clicks and the login button all work on the shared `stock` field and
 * GlobalValues, and every outgoing request goes through InfoHandler as an InfoData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using VelnoVik.search;

namespace VelnoVik
{
    public partial class FormTradeStockHK : DummyDoc, FormInterface
    {
        /// <summary>
        /// 增減買進委託數量
        /// 2011.8.7
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StockHK_Buy_OrderQuantity_ValueChanged(object sender, EventArgs e)
        {
            // The quantity moves by one lot per click. Direction is inferred by comparing the
            // stepper's Value with its parsed Text: a larger Value counts as an up click, anything
            // else as down. Example with lot size 100: "500" up becomes "600", and "100" down
            // becomes "0", which is then cleared.
            try
            {
                GlobalFunctions.logOperation("港股交易窗体委托数量上下变动操作");
                if (sender as NumericUpDown != null)
                {
                    if (this.stock != null)
                    {
                        NumericUpDown tempNum = sender as NumericUpDown;
                        TextBox textbox = this.textBox_StockHK_Buy_OrderQuantity;
                        if (string.IsNullOrEmpty(textbox.Text))
                        {
                            // An empty box is seeded with exactly one lot whichever way the
                            // stepper moved, so the first click never adds to or subtracts from
                            // nothing.
                            textbox.Text = stock.FLotSize;
                        }
                        else
                        {
                            int quantity = GlobalFunctions.PaseInt(textbox.Text);
                            if (tempNum.Value > GlobalFunctions.PaseDecimal(tempNum.Text))
                            {
                                textbox.Text = (quantity + GlobalFunctions.PaseInt(stock.FLotSize)).ToString();
                            }
                            else
                            {
                                textbox.Text = (quantity - GlobalFunctions.PaseInt(stock.FLotSize)).ToString();
                            }
                            // Only a result of exactly zero is blanked, which lets the next click
                            // take the seeding branch above again.
                            if (GlobalFunctions.PaseDecimal(textbox.Text) == 0)
                            {
                                textbox.Text = "";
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
        /// 增減賣出委託價位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StockHK_Sale_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            // An empty box is seeded from the first quote that yields non-empty text, in order:
            // buy price, then current price, then the previous trade price. Otherwise the price
            // moves by the tick for its current band.
            try
            {
                GlobalFunctions.logOperation("港股交易窗体卖出委托价格上下变动操作");
                if (sender as NumericUpDown != null)
                {
                    if (this.stock != null)
                    {
                        NumericUpDown tempNum = sender as NumericUpDown;
                        TextBox textbox = this.textBox_StockHK_Sale_OrderPrice;
                        if (string.IsNullOrEmpty(textbox.Text))
                        {
                            // Each fallback below runs only if the previous getMarketHideData
                            // result left the box empty.
                            textbox.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                            if (string.IsNullOrEmpty(textbox.Text))
                            {
                                textbox.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                            }
                            if (string.IsNullOrEmpty(textbox.Text))
                            {
                                textbox.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                            }
                        }
                        else
                        {
                            decimal price = GlobalFunctions.PaseDecimal(textbox.Text);
                            // The tick band is looked up for the price now in the box. If no band
                            // is found the text is left unchanged, so the click has no effect.
                            UpperTick ut = stock.getUpperTickStockHK(price, true);
                            if (ut != null)
                            {
                                // FDotNum gives the decimals used to format the result. Example:
                                // price "10.50", FUpperTick "0.02" and FDotNum "2" make an up
                                // click produce 10.52 formatted to two places.
                                int decimals = GlobalFunctions.PaseInt(ut.FDotNum);
                                if (tempNum.Value > GlobalFunctions.PaseDecimal(tempNum.Text))
                                {
                                    textbox.Text = GlobalFunctions.getFormatMoney((price + GlobalFunctions.PaseDecimal(ut.FUpperTick)).ToString(), decimals);
                                }
                                else
                                {
                                    textbox.Text = GlobalFunctions.getFormatMoney((price - GlobalFunctions.PaseDecimal(ut.FUpperTick)).ToString(), decimals);
                                }

                                // A price stepped down to zero is cleared, so the next click
                                // reseeds it from the quotes instead of going below zero.
                                if (GlobalFunctions.PaseDecimal(textbox.Text) == 0)
                                {
                                    textbox.Text = "";
                                }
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
        /// 增減賣出委託數量
        /// 2011.8.7
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StockHK_Sale_OrderQuantity_ValueChanged(object sender, EventArgs e)
        {
            // Uses the same lot-size stepping as the buy quantity handler, but acts on the sell
            // quantity box.
            try
            {
                GlobalFunctions.logOperation("港股交易窗体卖出委托数量上下变动操作");
                if (sender as NumericUpDown != null)
                {
                    if (this.stock != null)
                    {
                        NumericUpDown tempNum = sender as NumericUpDown;
                        TextBox textbox = this.textBox_StockHK_Sale_OrderQuantity;
                        if (string.IsNullOrEmpty(textbox.Text))
                        {
                            // As on the buy side, an empty box gets one lot regardless of
                            // direction.
                            textbox.Text = stock.FLotSize;
                        }
                        else
                        {
                            int quantity = GlobalFunctions.PaseInt(textbox.Text);
                            if (tempNum.Value > GlobalFunctions.PaseDecimal(tempNum.Text))
                            {
                                textbox.Text = (quantity + GlobalFunctions.PaseInt(stock.FLotSize)).ToString();
                            }
                            else
                            {
                                textbox.Text = (quantity - GlobalFunctions.PaseInt(stock.FLotSize)).ToString();
                            }
                            // Exact zero is blanked so the following click starts again from one
                            // lot.
                            if (GlobalFunctions.PaseDecimal(textbox.Text) == 0)
                            {
                                textbox.Text = "";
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
        /// 關閉交易窗口
        /// 2011-08-09
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTradeHK_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Resetting the active key to -1 stops the keyboard handler of any form from matching
            // this one. Nulling the global reference and removing the AddKey entry keep closed
            // forms out of the shared registries.
            try
            {
                GlobalFunctions.logOperation("港股交易窗体关闭操作");
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeStockHK = null;
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Index 0 is the buy page and 1 the sell page; any other index does nothing. Selecting a
        /// node from code does not raise NodeMouseClick, which is mouse-driven, so this sync does
        /// not bounce back into the menu handler.
        /// </summary>
        private void tabControl_StockHK_Trade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体买入卖出tab切换操作");
                if (tabControl_StockHK_Trade.SelectedIndex == 0)
                {
                    // The buy page is refilled before its menu node is highlighted.
                    FillBuy();
                    foreach (TreeNode tn in treeView_Menu.Nodes)
                    {
                        if (tn.Name == "Buy")
                        {
                            treeView_Menu.SelectedNode = tn;
                            break;
                        }
                    }
                }
                else if (tabControl_StockHK_Trade.SelectedIndex == 1)
                {
                    FillSale();
                    foreach (TreeNode tn in treeView_Menu.Nodes)
                    {
                        if (tn.Name == "Sale")
                        {
                            treeView_Menu.SelectedNode = tn;
                            break;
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
        /// 树型菜单点击事件
        /// 2011-08-09
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_StockHK_Menu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Dispatches on the clicked node's Name. Buy and Sale only switch tabs, and the tab
            // handler above then refills the page and reselects the node. The query entries open
            // their windows, and Exit asks for confirmation first.
            try
            {
                GlobalFunctions.logOperation("港股交易窗体树型菜单操作");
                if (e.Node.Name == "Buy")
                {
                    tabControl_StockHK_Trade.SelectedIndex = 0;
                }
                else if (e.Node.Name == "Sale")
                {
                    tabControl_StockHK_Trade.SelectedIndex = 1;
                }
                else if (e.Node.Name == "Order")
                {
                    openOrderSearch();
                }
                else if (e.Node.Name == "GuaDan")
                {
                    openGuaDanSearch();
                }
                else if (e.Node.Name == "Fill")
                {
                    openFillSearch();
                }
                else if (e.Node.Name == "Hold")
                {
                    openHoldSearch();
                }
                else if (e.Node.Name == "Account")
                {
                    openAccountSearch();
                }
                else if (e.Node.Name == "Exit")
                {
                    // Only an OK answer leads to exitLogin; Cancel or closing the box leaves the
                    // session as it is.
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222", null), GlobalFunctions.getTxtByKey("Msg_Title_200009", null), MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        exitLogin();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 鼠标点击树型菜单项目前节点操作
        /// 2011-08-09
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_StockHK_Menu_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                TreeNode node = treeView_Menu.SelectedNode;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 计算最大可买数量
        /// 2011-08-10
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_StockHK_Buy_OrderPrice_TextChanged(object sender, EventArgs e)
        {
            // A new buy price changes how many shares can be bought, so the maximum is updated
            // before the trade amount is recalculated.
            updateMaxBuyQuantity();
            calTradeMoney();
        }
        /// <summary>
        /// 计算最大可卖数量
        /// 2011-08-10
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_StockHK_Sale_OrderPrice_TextChanged(object sender, EventArgs e)
        {
            // As on the buy side, the maximum sell quantity is refreshed before the trade amount.
            updateMaxSaleQuantity();
            calTradeMoney();
        }

        /// <summary>
        /// 鼠标点击树型菜单项目后操作
        /// 2011-08-10
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_StockHK_Menu_NodeMouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// 交易窗口激活
        /// 2011-08-10
        /// </summary>
        public void WindowActived()
        {
            // Marks this form as the active trade form and re-announces it and its stock. A
            // floating form that is not its pane's active content bails out unless IsActivated is
            // already set.
            try
            {
                if (IsFloat && FloatPane.ActiveContent != this)
                {
                    if (!IsActivated)
                        return; //浮动、切换tag状态下的上一个状态还是处于活动状态，第二个状态才是最终状态
                }
                // Later keyboard shortcuts act only when activedTradeFormKey equals this form's
                // key, so this assignment is what enables quick orders here.
                this.Focus();
                GlobalValues.activedTradeFormKey = GetFromKey();
                GlobalValues.FormTradeStockHK = this;

                // Other listeners are told which form is now in front by passing the form key as a
                // Common_SynchroForm message. This is skipped when nothing is subscribed.
                if (InfoHandler != null)
                {
                    var peer = new InfoData();
                    peer.InfoType = InfoType.Common_SynchroForm;
                    peer.Info = this.GetFromKey();
                    InfoHandler(this, new BaseLib.InfoEvent(peer));
                }
                // The current stock is re-sent so the market side follows this form when it
                // regains focus.
                if (stock != null)
                {
                    initDataByCode(stock.code);
                }
                // The follow-price checkboxes are reloaded from settings because another form may
                // have changed the shared flag.
                initFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// 初始化价格是否跟随最新价格
        /// </summary>
        public void initFollowPrice()
        {
            try
            {
                // Only the value "1" turns following on; any other value, including a missing
                // entry, turns it off. Changing Checked here raises the checkbox handlers below,
                // which write the flag back and call updateFollowPrice.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.checkBox_TradeStockHK_Buy_Price.Checked = true;
                    this.checkBox_TradeStockHK_Sale_Price.Checked = true;
                }
                else
                {
                    this.checkBox_TradeStockHK_Buy_Price.Checked = false;
                    this.checkBox_TradeStockHK_Sale_Price.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 交易窗体激活事件
        /// 2011.8.7
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTradeHK_Activated(object sender, EventArgs e)
        {
            // All activation logic lives in WindowActived so the Activated event and other callers
            // share one path.
            try
            {
                GlobalFunctions.logOperation("港股交易窗体激活操作");
                WindowActived();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 刷新各個查詢窗口
        /// </summary>
        public void changeSearchTabDisplay()
        {
            // Walks every loaded form and asks each query window type to redraw its tabs. The
            // window type is chosen by form key 1004 to 1008, and forms with other keys are
            // skipped.
            try
            {

                foreach (KeyValuePair<int, FormInterface> kv in GlobalValues.LoadFormList)
                {
                    // Each branch casts to the window type tied to that key before calling
                    // changeTabDisplay.
                    if (kv.Value.GetFromKey() == 1004)
                    {
                        (kv.Value as FormSearchOrder).changeTabDisplay();
                    }
                    else if (kv.Value.GetFromKey() == 1005)
                    {
                        (kv.Value as FormSearchGuaDan).changeTabDisplay();
                    }
                    else if (kv.Value.GetFromKey() == 1006)
                    {
                        (kv.Value as FormSearchFill).changeTabDisplay();
                    }
                    else if (kv.Value.GetFromKey() == 1007)
                    {
                        (kv.Value as FormSearchHold).changeTabDisplay();
                    }
                    else if (kv.Value.GetFromKey() == 1008)
                    {
                        (kv.Value as FormSearchAccount).changeTabDisplay();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void numericUpDown_StockHK_Buy_OrderPrice_Click(object sender, EventArgs e)
        {

        }

        private void FormTradeTable_StockHK_Account_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel_StockHK_Trade_Paint(object sender, PaintEventArgs e)
        {

        }

        private void FormTradeTable_StockHK_Account_Paint_1(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Buy and sell follow-price boxes always share one value. Setting the buy box raises its
        /// handler, which writes the same value back to this box. That write changes nothing, so no
        /// further event fires and the loop stops.
        /// </summary>
        private void checkBox_TradeStockHK_Sale_Price_CheckedChanged(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("港股交易窗体卖出跟价选择操作");
            // Because of the mirrored handler, one user click stores the flag and calls
            // updateFollowPrice twice: once inside the other handler and once here.
            this.checkBox_TradeStockHK_Buy_Price.Checked = this.checkBox_TradeStockHK_Sale_Price.Checked;
            // Stores "1" or "0" under common_order_sameprice_flag, the same key initFollowPrice
            // reads when the form is activated.
            GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", this.checkBox_TradeStockHK_Buy_Price.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
            updateFollowPrice();
        }

        private void FormTradeTable_StockHK_Buy_Paint(object sender, PaintEventArgs e)
        {

        }

        private void checkBox_TradeStockHK_Buy_Price_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the sell handler: copies the state across, saves the shared flag, and
            // refreshes following.
            GlobalFunctions.logOperation("港股交易窗体买入跟价选择操作");
            this.checkBox_TradeStockHK_Sale_Price.Checked = this.checkBox_TradeStockHK_Buy_Price.Checked;
            GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", this.checkBox_TradeStockHK_Buy_Price.Checked ? "1" : "0", BaseLib.GlobalValues.SelfParamSetConfig, true);
            updateFollowPrice();
        }

        /// <summary>
        /// 快速下单check事件
        /// 2012-03-03
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_quick_order_stockhk_CheckedChanged(object sender, EventArgs e)
        {
            // While quick ordering is on, the buy/sell tab control is disabled so orders come only
            // from the shortcut keys.
            try
            {
                GlobalFunctions.logOperation("港股交易窗体快速下单选择操作");
                // The K-key branch of the key handler calls this method with a null sender, which
                // returns here without touching the tab control.
                if (sender == null)
                {
                    return;
                }
                if ((sender as CheckBox).Checked == true)
                {
                    this.tabControl_StockHK_Trade.Enabled = false;
                }
                else
                {
                    this.tabControl_StockHK_Trade.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Acts only when this form is the active trade form. With quick order on, K switches it
        /// off and any other key is compared against four configured shortcut slots. With quick
        /// order off, K switches it on.
        /// </summary>
        private void FormTradeStockHK_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (this.checkBox_quick_order_stockhk.Checked && GlobalValues.activedTradeFormKey == this.GetFromKey())
                {
                    //是否允许当前窗口快速下单

                    if (e.KeyCode == Keys.K)  //K 组合键关闭当前快速下单
                    {
                        // K is checked first and returns at once, so K cannot also fire a
                        // quick-order slot.
                        GlobalFunctions.logOperation("港股交易窗体K键操作");
                        this.checkBox_quick_order_stockhk.Checked = false;
                        checkBox_quick_order_stockhk_CheckedChanged(null, null);
                        return;
                    }
                    // The four slots below are checked one after another with no early return. If
                    // two slots share a key, one key press sends both orders. Each slot's log
                    // entry is written whenever its key is configured, even if the pressed key
                    // does not match.
                    string key = "";
                    key = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("港股交易窗体香港股票买入快捷键1操作");
                        Keys k = Keys.None;
                        // The configured key name is looked up in the main keyboard map first and
                        // then in the keypad map. A match in either fires the same order.
                        if (GlobalValues.keybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            do_Quick("buy1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            do_Quick("buy1");
                        }
                    }
                    // Slot two for buying works the same way as slot one.
                    key = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("港股交易窗体买入快捷键2操作");
                        Keys k = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            do_Quick("buy2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            do_Quick("buy2");
                        }
                    }
                    // First sell slot; the order type passed to do_Quick starts with "sale", which
                    // sets the sell side.
                    key = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("港股交易窗体卖出快捷键1操作");
                        Keys k = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            do_Quick("sale1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            do_Quick("sale1");
                        }
                    }
                    // Second sell slot, handled like the others.
                    key = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("港股交易窗体卖出快捷键2操作");
                        Keys k = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            do_Quick("sale2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            do_Quick("sale2");
                        }
                    }
                }
                else if (!this.checkBox_quick_order_stockhk.Checked && GlobalValues.activedTradeFormKey == this.GetFromKey() && e.KeyCode == Keys.K)
                { //是否允许当前窗口快速下单

                    // Turning quick order on only needs K; no slot keys are checked in this
                    // branch.
                    GlobalFunctions.logOperation("港股交易窗体K键操作");
                    this.checkBox_quick_order_stockhk.Checked = true;
                    checkBox_quick_order_stockhk_CheckedChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds and sends a quick order for the current stock. The type string is one of "buy1",
        /// "buy2", "sale1" or "sale2" and selects which settings slot supplies the volume, price
        /// rule and order type.
        /// </summary>
        public void do_Quick(string type)
        {
            try
            {
                // Without a selected stock there is nothing to order, so the key press is ignored.
                if (stock == null)
                    return;
                NetInfo netinfo = new NetInfo();
                // The funding account is resolved from the stock. If there is none, the user sees
                // a message naming the stock's currency and nothing is sent.
                BaseLib.Bean.ZiJinInfo zjinfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                if (zjinfo == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return;
                }
                netinfo.accountNo = zjinfo.accountNo;
                netinfo.exchangeCode = stock.jiaoyisuo;
                netinfo.code = CommandCode.OrderStockHK;
                netinfo.clientNo = GlobalValues.CurrentUserStockHK;
                netinfo.todayCanUse = userType;
                // Each order gets a new local number from the shared counter.
                netinfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();
                OrderInfo oriorder = new OrderInfo();
                oriorder.exchangeCode = stock.jiaoyisuo;
                oriorder.code = stock.code;

                // Only the prefix is used for the side: "buy…" becomes "1" and "sale…" becomes
                // "2". Any other prefix is logged and dropped.
                if (type.StartsWith("buy"))
                    oriorder.buySale = "1";
                else if (type.StartsWith("sale"))
                    oriorder.buySale = "2";
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }
                // Volume is the lot size times the configured number of lots. Example: lot size
                // 500 and a setting of "4" give 2000 shares.
                int lotSize = GlobalFunctions.PaseInt(stock.FLotSize);
                int vol = 0;
                string price = "";
                string pricetype = "";

                if (type == "buy1")
                {
                    vol = lotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_vol_stockhk", GlobalValues.SelfParamSetConfig));
                    price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                    pricetype = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    vol = lotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_vol_stockhk", GlobalValues.SelfParamSetConfig));
                    price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                    pricetype = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    vol = lotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_vol_stockhk", GlobalValues.SelfParamSetConfig));
                    price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                    pricetype = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    vol = lotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_vol_stockhk", GlobalValues.SelfParamSetConfig));
                    price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                    pricetype = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                // A zero lot size or a zero lot count gives zero volume, and the order is logged
                // and abandoned.
                if (vol == 0)
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }

                oriorder.orderNumber = vol.ToString();
                // getQuickPrice turns the slot's price setting into an actual price for this
                // stock. An empty result means no usable price, and the order is not sent.
                string orderPrice = GlobalFunctions.getQuickPrice(stock, type, price);
                if (orderPrice == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                oriorder.orderPrice = orderPrice;
                oriorder.priceType = pricetype;
                // These fields are filled with fixed values for every quick order, as is validDate
                // below.
                oriorder.FIsRiskOrder = "C";
                oriorder.accountNo = netinfo.accountNo;
                oriorder.validDate = "1";
                oriorder.userId = netinfo.clientNo;
                // The order is serialized with MyToString into the network payload. It is then
                // raised as TradeStockHK_Send_OrderInfo for the InfoHandler subscriber to
                // transmit.
                netinfo.infoT = oriorder.MyToString();
                InfoData peer = new InfoData();
                peer.Info = netinfo;
                peer.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                InfoHandler(this, new BaseLib.InfoEvent(peer));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 买入计算交易金额
        /// 2011-08-13
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_StockHK_Buy_OrderQuantity_TextChanged(object sender, EventArgs e)
        {
            // Any change to the buy quantity, including stepper-driven ones, recalculates the
            // trade amount.
            calTradeMoney();
        }

        /// <summary>
        /// 卖出计算交易金额
        /// 2011-08-13
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_StockHK_Sale_OrderQuantity_TextChanged(object sender, EventArgs e)
        {
            // Same recalculation for the sell quantity.
            calTradeMoney();
        }

        /// <summary>
        /// 买入代码改变
        /// 2011-08-13
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_StockHK_Buy_Code_TextChanged(object sender, EventArgs e)
        {
            // Sets the buy-code change flag, then looks up the typed code. Trimming makes
            // surrounding spaces irrelevant to the lookup.
            try
            {
                this.txtbuychangeflag = true;
                TextBox textbox = sender as TextBox;
                if (textbox != null)
                {
                    initDataByCode(textbox.Text.Trim());
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// 卖出代码改变
        /// 2011-08-13
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_StockHK_Sale_Code_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Sets the sell-code flag before the lookup, mirroring the buy-code handler.
                this.txtsalechangeflag = true;

                TextBox textbox = sender as TextBox;
                if (textbox != null)
                {
                    initDataByCode(textbox.Text.Trim());

                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// 根据代码初始化下单页面的数值
        /// </summary>
        private void initDataByCode(string code)
        {
            // Empty codes are ignored. A code is broadcast as SelectMarket_Send_StockInfo only
            // when its stock info exists and belongs to the Hong Kong stock market type; unknown
            // codes and other markets are dropped silently. This method does not set `stock`
            // itself.
            try
            {
                if (!string.IsNullOrEmpty(code))
                {
                    BaseLib.StockInfo info = GlobalFunctions.getStockInfoStockHK(code);
                    if (info != null && info.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        InfoData peer = new InfoData();
                        peer.InfoType = InfoType.SelectMarket_Send_StockInfo;
                        peer.Info = info;
                        InfoHandler(this, new BaseLib.InfoEvent(peer));
                    }
                }
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// 登录按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Login_Click(object sender, EventArgs e)
        {
            // Checks run in order: user id, password, user already in the logged-in list, and
            // save-password without save-user. The first failure shows its message, focuses the
            // relevant field and stops.
            try
            {
                GlobalFunctions.logOperation("港股交易窗体登录按钮操作");
                string strmsg = "";
                if (this.cmb_userId.Text.Trim() == "")
                {
                    strmsg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty", null);
                    showFailMsg(strmsg);
                    cmb_userId.Focus();
                    return;
                }
                if (this.textBox_pwd.Text.Trim() == "")
                {
                    strmsg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty", null);
                    showFailMsg(strmsg);
                    textBox_pwd.Focus();
                    return;
                }
                // The logged-in user file is reread on each attempt so the duplicate check below
                // reflects its current contents.
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile,false);
                // A non-empty entry for this id under the current user type's section means the
                // user is already logged in.
                if (!string.IsNullOrEmpty(GlobalFunctions.getIniValueFromDic(userType, cmb_userId.Text.Trim(), GlobalValues.LoginedUserConfig)))
                {
                    strmsg = GlobalFunctions.getTxtByKey("Msg_Content_100359", null);
                    showFailMsg(strmsg);
                    cmb_userId.Focus();
                    return;
                }
                if (checkBox_SavePwd.Checked && !checkBox_SaveUser.Checked)
                {
                    strmsg = GlobalFunctions.getTxtByKey("Msg_Content_100361", null);
                    showFailMsg(strmsg);
                    textBox_pwd.Focus();
                    return;
                }
                // The button stays disabled while the request is in flight; showFailMsg enables it
                // again.
                button_Login.Enabled = false;
                InfoData peer = new InfoData();
                peer.InfoType = InfoType.SystemLogin;
                NetInfo netinfo = new NetInfo();
                netinfo.todayCanUse = "C";
                // The LoginInfo is kept in the `info` field and also serialized into the network
                // payload.
                info = new LoginInfo();
                info.userId = cmb_userId.Text.Trim();
                info.userPwd = textBox_pwd.Text.Trim();
                info.userType = userType;
                netinfo.infoT = info.MyToString();
                netinfo.clientNo = info.userType;
                // Both the client number and the request code are derived from the user type.
                netinfo.code = GlobalFunctions.getLoginCodeByUserType(info.userType);
                peer.Info = netinfo;
                InfoHandler(this, new BaseLib.InfoEvent(peer));
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// 登录失败显示提示信息
        /// </summary>
        /// <param name="msg"></param>
        public void showFailMsg(string msg)
        {
            // May be called from a non-UI thread. In that case it re-enters on the UI thread
            // through showFailMsgDelegate and returns. On the UI thread it shows the message in
            // red and re-enables login so the user can retry.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(showFailMsgDelegate, msg);
                    return;
                }
                this.label_Msg.Text = msg;
                this.label_Msg.ForeColor = Color.Red;
                button_Login.Enabled = true;
                System.Threading.Thread.Sleep(10);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void FillHold(BaseLib.Bean.HoldInfoDispStockHK chicang)
        {
            try
            {
                // A null holding is ignored. The stock is reloaded only when the holding's
                // commodity number differs from the current code, and the buy order type is reset
                // to its first entry.
                if (chicang != null)
                {
                    // 股票代码发生变更是赋新值
                    if (stock == null || stock.code != chicang.FCommodityNo)
                    {
                        stock = GlobalFunctions.getStockInfoStockHK(chicang.FCommodityNo);
                    }
                    // The contract lookup result is not kept.
                    GlobalFunctions.getContractInfoStockHK(stock.code);
                    comboBox_OrderType_StockHK_Buy.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 五档行情赋值
        /// 2011-08-15
        /// </summary>
        /// <param name="fiveInfo">序列化的五档请求数据</param>
        public void fillFiveOrderData(PopupInfo fiveInfo)
        {
            // BuyOrSale 0 fills the buy page; any other value fills the sell page. The tab is
            // switched first, so the page refill triggered by the tab handler runs before the
            // price and quantity are written and cannot overwrite them.
            try
            {
                if (fiveInfo.BuyOrSale == 0)
                {
                    this.tabControl_StockHK_Trade.SelectedIndex = 0;
                    // Asterisks are stripped from the quoted price before it goes into the box.
                    // Writing the box raises its TextChanged handler, which updates the maximum
                    // quantity and the trade amount.
                    this.textBox_StockHK_Buy_OrderPrice.Text = fiveInfo.price.Replace("*", "");
                    // The default quantity is worked out for the buy side, "1", from the stock and
                    // the quantity already in the box.
                    this.textBox_StockHK_Buy_OrderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", this.textBox_StockHK_Buy_OrderQuantity.Text, true, false);
                }
                else
                {
                    this.tabControl_StockHK_Trade.SelectedIndex = 1;

                    this.textBox_StockHK_Sale_OrderPrice.Text = fiveInfo.price.Replace("*", "");
                    // Same defaulting for the sell side, "2".
                    this.textBox_StockHK_Sale_OrderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", this.textBox_StockHK_Sale_OrderQuantity.Text, true, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clicking a level in the sell-side grid prepares a buy order, and the bid grid below
        /// prepares a sell.
        /// </summary>
        private void fiveMarketSale_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体五档行情卖点击操作");
                int indexRow = e.RowIndex;
                fiveMarketInfo(indexRow, "Buy", this.fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A double-click also raises the click events first, so fiveMarketInfo runs again with the
        /// same row and side.
        /// </summary>
        private void fiveMarketSale_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体五档行情卖双击操作");
                int indexRow = e.RowIndex;
                fiveMarketInfo(indexRow, "Buy", this.fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Clicking a level in the buy-side grid prepares a sell order at that level.
        /// </summary>
        private void fiveMarketBuy_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体五档行情买点击操作");
                int indexRow = e.RowIndex;
                fiveMarketInfo(indexRow, "Sale", this.fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// As with the sell grid, a double-click repeats the single-click action.
        /// </summary>
        private void fiveMarketBuy_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体五档行情买双击操作");
                int indexRow = e.RowIndex;
                fiveMarketInfo(indexRow, "Sale", this.fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
