/*
 * Runs the domestic stock trading form's login gate, its manual and hotkey order entry, and the
 * follow-price and order-type controls. Login requests and orders are not sent from here: each is
 * packed into a NetInfo, wrapped in InfoData with an InfoType, and raised through InfoHandler for
 * the subscriber to handle. Login results come back through do_login_success or showFailMsg, which
 * may run off the UI thread and so marshal through Invoke. The form-level stock field,
 * GlobalValues.CurrentUserStockCN and GlobalValues.activedTradeFormKey decide what is shown and
 * which keys act. Flags in GlobalValues.SelfParamSetConfig switch the confirmation dialog, data
 * clearing, follow price and quick-order keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System.Security.Authentication.ExtendedProtection;

namespace VelnoVik
{
    public partial class FormTradeStockCN : DummyDoc, FormInterface
    {
        /// <summary>
        /// 下单按钮单击事件
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件参数</param>
        private void button_StockCN_Sale_Click(object sender, EventArgs e)
        {
            // Every handler in this form wraps its body this way, so an exception is logged and
            // the event returns without a message to the user.
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体卖出按钮操作");

                // An order is built only when checkDataSale returns true; otherwise the click does
                // nothing more.
                if (checkDataSale())
                {
                    NetInfo netInfo = new NetInfo();
                    // The account comes from the fund record matched to the current stock, and it
                    // is copied into the order below, so the envelope and the order carry the same
                    // account.
                    netInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    netInfo.exchangeCode = stock.jiaoyisuo;
                    netInfo.code = CommandCode.OrderStockHK;
                    netInfo.clientNo = GlobalValues.CurrentUserStockCN;

                    netInfo.exchangeCode = stock.jiaoyisuo;
                    // A new local number is taken for each order sent, before the confirmation
                    // prompt, so a cancelled order has still used one.
                    netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockCN();

                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.exchangeCode = stock.jiaoyisuo;
                    orderInfo.code = stock.code;
                    // "2" marks a sell, matching do_Quick, where sale types map to "2" and buy
                    // types to "1"; getBuySaleByCode turns it back into text for the confirmation
                    // message.
                    orderInfo.buySale = "2";
                    // Quantity and price are passed on as the raw text of the input boxes; the
                    // form's own checks live in checkDataSale.
                    orderInfo.orderNumber = textBox_StockHK_Sale_OrderQuantity.Text;
                    orderInfo.orderPrice = textBox_StockHK_Sale_OrderPrice.Text;
                    // The order carries the stored value of the selected order type, while the
                    // confirmation message below shows the combo box's display text.
                    orderInfo.priceType = (this.comboBox_OrderType_StockCN_Sale.SelectedItem as ComboboxInfo).value;
                    orderInfo.FIsRiskOrder = "C";
                    orderInfo.accountNo = netInfo.accountNo;
                    orderInfo.validDate = "1";
                    orderInfo.userId = netInfo.clientNo;

                    // The order is serialized into infoT here, so every OrderInfo field must be
                    // set before this line; a later change to orderInfo would not reach the sent
                    // data.
                    netInfo.infoT = orderInfo.MyToString();

                    // The confirmation dialog appears only when the flag is exactly "1"; any other
                    // value, including an empty one, sends the order at once.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK contractQuoteInfo = GlobalFunctions.getContractInfoStock(orderInfo.code);

                        //语言包
                        string title_Order = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title");
                        string head_Order = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        string end_Order = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        string name_1 = GlobalFunctions.getTxtByKey("Common_label_Name_1");
                        string code_1 = GlobalFunctions.getTxtByKey("Common_label_Code_1");
                        string buysale_1 = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale");
                        string orderType_1 = GlobalFunctions.getTxtByKey("Common_label_OrderType_1");
                        string orderPrice_1 = GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1");
                        string orderNumber_1 = GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1");
                        // The message is the header, a blank line, one indented label-and-value
                        // row each for name, code, side, order type, price and quantity, and then
                        // the footer text.
                        string messgae_Confirm = head_Order + "\r\n\r\n" + "    " + name_1 + stock.name +
                                        "\r\n" + "    " + code_1 + orderInfo.code +
                                        "\r\n" + "    " + buysale_1 + GlobalFunctions.getBuySaleByCode(orderInfo.buySale) +
                                        "\r\n" + "    " + orderType_1 + this.comboBox_OrderType_StockCN_Sale.Text +
                                        "\r\n" + "    " + orderPrice_1 + orderInfo.orderPrice +
                                        "\r\n" + "    " + orderNumber_1 + orderInfo.orderNumber + "\r\n" + end_Order;
                        // Cancel returns before the order is raised and before the inputs are
                        // cleared, so the user can edit the same values and retry.
                        if (MessageBox.Show(messgae_Confirm, title_Order, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // The order leaves the form only as this event; sending it is left to the
                    // InfoHandler subscriber.
                    InfoData iData = new InfoData();
                    iData.Info = netInfo;
                    iData.InfoType = InfoType.TradeStockCN_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(iData));
                    //是否保留数据
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        // Inputs are cleared after each sent order unless the keep-data flag is
                        // exactly "1".
                        clearOrderData();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 处理登录请求的方法（在Socket线程中被调用）
        /// </summary>
        public void do_login_success()
        {
            // Both branches below do the same two steps: switch the view with showLogin, then
            // store or clear the remembered user.
            try
            {
                // The login reply can arrive on the socket thread, and controls may only be
                // touched on the UI thread, so the work is marshalled there with Invoke.
                if (this.InvokeRequired)
                {
                    this.Invoke((Action)(() =>
                    {
                        showLogin();
                        if (checkBox_SaveUser.Checked)
                        {
                            // With "save user" checked, the trimmed user id is written under
                            // Login/DefaultUserStockCN so it can be offered next time.
                            GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockCN", this.cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                        }
                        else
                        {
                            // An empty value clears the remembered user when "save user" is
                            // unchecked.
                            GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockCN", "", GlobalValues.SelfSystemSetConfig, true);
                        }
                    }));
                }
                else
                {
                    showLogin();
                    if (checkBox_SaveUser.Checked)
                    {
                        GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockCN", this.cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                    }
                    else
                    {
                        GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockCN", "", GlobalValues.SelfSystemSetConfig, true);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示是否为登录页面
        /// </summary>
        public bool showLogin()
        {
            try
            {
                //初始化 保存密码 自动登录 勾选状态
                checkBox_SaveUser_CheckedChanged(null, null);
                // With no current user, the form shows only the login table and returns true;
                // otherwise it shows the menu and trade panel and returns false. The same call
                // therefore serves for startup, login success and logout.
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                {
                    this.treeView_Menu.Visible = false;
                    // The width is saved before it is set to 0; reversing the two steps would save
                    // 0 and lose the width needed to restore the panel.
                    this.menuWidth = treeView_Menu.Width;
                    this.treeView_Menu.Width = 0;
                    this.panel_StockHK_Trade.Visible = false;
                    this.traderWidth = panel_StockHK_Trade.Width;
                    this.panel_StockHK_Trade.Width = 0;
                    this.FormLoginTable.Visible = true;
                    this.label_Msg.Text = "";
                    // The previously logged-in user list is refreshed each time the login view is
                    // shown.
                    this.initHistoryLoginedUser();
                    return true;
                }
                else
                {
                    this.FormLoginTable.Visible = false;
                    this.treeView_Menu.Visible = true;
                    this.panel_StockHK_Trade.Visible = true;
                    // A zero menuWidth means no width was ever saved, so the current widths stay.
                    // Otherwise both saved widths are restored; for example, a menu saved at 180
                    // returns to 180.
                    if (menuWidth != 0)
                    {
                        this.treeView_Menu.Width = menuWidth;
                        this.panel_StockHK_Trade.Width = traderWidth;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // False is returned both in the logged-in case and when an exception was logged.
            return false;
        }

        #region 初始化账户列表

        /// <summary>
        /// 初始化最后登录的账户
        /// </summary>
        private void initHistoryLoginedUser()
        {
        }
        #endregion

        private void FormTradeCN_Load(object sender, EventArgs e)
        {
            try
            {
                // On load the form starts in the login view unless CurrentUserStockCN is already
                // set.
                showLogin();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        /// <summary>
        /// 初始化跟价
        /// </summary>
        public void initFollowPrice()
        {
            try
            {
                // Both follow-price boxes are always set to the same state, taken from the shared
                // common_order_sameprice_flag, which the follow-price handlers below write back.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.checkBox_TradeStockCN_Buy_Price.Checked = true;
                    this.checkBox_TradeStockCN_Sale_Price.Checked = true;
                }
                else
                {
                    this.checkBox_TradeStockCN_Buy_Price.Checked = false;
                    this.checkBox_TradeStockCN_Sale_Price.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeCN_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体关闭操作");

                // Clearing the active key and the global reference means the key checks in
                // FormTradeStockCN_KeyUp, and anything else looking for the active trade form, no
                // longer match this closed form.
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeStockCN = null;
                GlobalFunctions.RemoveForm(AddKey);


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体激活时
        /// </summary>
        public void WindowActived()
        {
            try
            {
                // A floating window that is not the active content of its pane and not activated
                // takes no action, so only the window actually in front claims the global
                // active-form state.
                if (IsFloat && FloatPane.ActiveContent != this && !IsActivated)
                {
                    return;
                }
                this.Focus();
                // This key is what FormTradeStockCN_KeyUp compares against, so quick-order keys
                // act only in the form activated most recently.
                GlobalValues.activedTradeFormKey = this.GetFromKey();
                GlobalValues.FormTradeStockCN = this;
                // Other forms are told which form is now active, through Common_SynchroForm
                // carrying this form's key.
                if (this.InfoHandler != null)
                {
                    InfoData iData = new InfoData();
                    iData.InfoType = InfoType.Common_SynchroForm;
                    iData.Info = this.GetFromKey();
                    InfoHandler(this, new InfoEvent(iData));
                }

                /*********** 数据获取 *************/
                if (stock != null)
                {
                    // The current stock is broadcast again, and follow-price settings are reloaded
                    // because another form may have changed the shared flag.
                    initDataByCode(stock.code);
                }
                initFollowPrice();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体激活事件
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件参数</param>
        private void FormTradeCN_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体激活操作");
                // The Activated event and outside callers share WindowActived, so both take the
                // same activation steps.
                WindowActived();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void numericUpDown_StockHK_Buy_OrderPrice_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void numericUpDown_StockHK_Buy_OrderPrice_Click(object sender, EventArgs e)
        {
        }

        private void textBox_todayCanUse_TextChanged(object sender, EventArgs e)
        {
        }

        private void comboBox_OrderType_StockCN_Buy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体买入订单类型操作");
                // Any selection after the first item is treated as an order type without a user
                // price; index 0, or -1 when nothing is selected, falls to the else branch and
                // re-enables price entry.
                ComboBox selectCB = sender as ComboBox;
                if (selectCB != null)
                {
                    //非普通单，如开盘竞价，收盘竞价将价格值清空并设置为不可输入
                    if (selectCB.SelectedIndex > 0)
                    {
                        // The price is cleared, and the price box, spinner and follow-price box
                        // are disabled, so no price can be typed or filled in for this order type.
                        this.textBox_StockHK_Buy_OrderPrice.Text = "";
                        this.textBox_StockHK_Buy_OrderPrice.Enabled = false;
                        this.numericUpDown_StockHK_Buy_OrderPrice.Enabled = false;
                        this.checkBox_TradeStockCN_Buy_Price.Enabled = false;
                    }
                    else
                    {
                        // Re-enabling does not restore the price cleared earlier; the user or
                        // follow price must set it again.
                        this.textBox_StockHK_Buy_OrderPrice.Enabled = true;
                        this.numericUpDown_StockHK_Buy_OrderPrice.Enabled = true;
                        this.checkBox_TradeStockCN_Buy_Price.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_StockHK_Buy_Unit_TextChanged(object sender, EventArgs e)
        {
        }

        private void FormTradeTable_StockHK_Buy_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 选中和取消选中牌价跟随
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_TradeStockCN_Buy_Price_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体买入跟价选择操作");
                // Setting Checked to the value it already holds raises no CheckedChanged event, so
                // the two follow-price handlers stop after one round trip. For example, checking
                // Buy sets Sale to true, Sale's handler sets Buy to true again without firing, and
                // both store "1".
                this.checkBox_TradeStockCN_Sale_Price.Checked = checkBox_TradeStockCN_Buy_Price.Checked;
                // The saved flag is what initFollowPrice reads on the next activation, so the
                // choice carries across forms and sessions.
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", (checkBox_TradeStockCN_Buy_Price.Checked ? "1" : "0"), GlobalValues.SelfParamSetConfig, true);
                this.updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置价格
        /// </summary>
        private void updateFollowPriceReal()
        {
            try
            {
                // Only the tab in front is filled: tab 0 (buy) follows the stock's sale price and
                // tab 1 (sell) follows its buy price. Any other tab index, an unchecked box or no
                // stock leaves the prices unchanged.
                if (stock != null)
                {
                    if (tabControl_StockCN_Trade.SelectedIndex == 0)
                    {
                        if (checkBox_TradeStockCN_Buy_Price.Checked)
                        {
                            textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }

                    }
                    else if (tabControl_StockCN_Trade.SelectedIndex == 1)
                    {
                        if (checkBox_TradeStockCN_Sale_Price.Checked)
                        {
                            textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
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
        /// 设置价格
        /// </summary>
        private void updateFollowPrice()
        {
            try
            {

                // Follow price may be triggered from a non-UI thread, so the text box update is
                // marshalled onto the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke((Action)(() =>
                    {
                        updateFollowPriceReal();
                    }));
                }
                else
                {
                    updateFollowPriceReal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void checkBox_TradeStockCN_Sale_Price_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体卖出跟价选择操作");
                this.checkBox_TradeStockCN_Buy_Price.Checked = checkBox_TradeStockCN_Sale_Price.Checked;
                // The flag is read from the Buy box, which the line above has just made equal to
                // the Sale box.
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", (checkBox_TradeStockCN_Buy_Price.Checked ? "1" : "0"), GlobalValues.SelfParamSetConfig, true);
                this.updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void checkBox_quick_order_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体快速下单选择操作");
                //修改快速下单选择框状态时，若快速下单被选中则限制tabControl_StockCN_Trade不可用，否则可用
                if (sender == null)
                {
                    return;
                }
                // While quick order is on, the manual order tabs are disabled, so orders come only
                // from the configured hotkeys.
                if ((sender as CheckBox).Checked)
                {
                    this.tabControl_StockCN_Trade.Enabled = false;
                }
                else
                {
                    this.tabControl_StockCN_Trade.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体键盘响应时间
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件参数</param>
        private void FormTradeStockCN_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys act only in the active trade form. In quick mode, K switches quick mode off
                // and the four configured slots can fire orders; outside quick mode, only K does
                // something, switching quick mode on.
                if (checkBox_quick_order_stockcn.Checked && GlobalValues.activedTradeFormKey == this.GetFromKey())
                {
                    //K
                    if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("国内股票交易窗体K键操作");
                        // K returns at once after leaving quick mode, so the same key release
                        // cannot also fire a quick order.
                        checkBox_quick_order_stockcn.Checked = false;
                        checkBox_quick_order_CheckedChanged(null, null);
                        return;
                    }

                    // Each slot repeats the same steps: read the configured key name, skip the
                    // slot if it is blank, and look the name up in the main keyboard map and then
                    // in the number-pad map. A slot fires only when the mapped key equals the
                    // released key.
                    string key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        // This operation is logged for every configured slot on every key release
                        // in quick mode, whether or not the key matches.
                        GlobalFunctions.logOperation("国内股票交易窗体快速下单键操作");
                        Keys myKeys = Keys.None;

                        //key是大键盘
                        if (GlobalValues.keybordMap.TryGetValue(key, out myKeys) == true)
                        {
                            //满足大键盘键值
                            if (e.KeyCode == myKeys)
                            {
                                do_Quick("buy1");
                            }
                        }
                        //key是小键盘
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out myKeys) == true)
                        {
                            //满足小键盘键值
                            if (e.KeyCode == myKeys)
                            {
                                do_Quick("buy1");
                            }
                        }
                    }


                    // The slots are checked one after another without returning, so if two slots
                    // share a key, one release sends an order for each of them.
                    key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内股票交易窗体快速下单键操作");
                        Keys myKeys2 = Keys.None;
                        //是大键盘
                        if (GlobalValues.keybordMap.TryGetValue(key, out myKeys2) == true)
                        {
                            //满足大键盘键值
                            if (e.KeyCode == myKeys2)
                            {
                                do_Quick("buy2");
                            }
                        }
                        //是小键盘
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out myKeys2) == true)
                        {
                            //满足小键盘键值
                            if (e.KeyCode == myKeys2)
                            {
                                do_Quick("buy2");
                            }
                        }
                    }

                    key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内股票交易窗体快速下单键操作");
                        Keys myKeys = Keys.None;

                        //key是大键盘
                        if (GlobalValues.keybordMap.TryGetValue(key, out myKeys) == true)
                        {
                            //满足大键盘键值
                            if (e.KeyCode == myKeys)
                            {
                                do_Quick("sale1");
                            }
                        }
                        //key是小键盘
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out myKeys) == true)
                        {
                            //满足小键盘键值
                            if (e.KeyCode == myKeys)
                            {
                                do_Quick("sale1");
                            }
                        }
                    }

                    key = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内股票交易窗体快速下单键操作");
                        Keys myKeys = Keys.None;
                        //是大键盘
                        if (GlobalValues.keybordMap.TryGetValue(key, out myKeys) == true)
                        {
                            //满足大键盘键值
                            if (e.KeyCode == myKeys)
                            {
                                do_Quick("sale2");
                            }
                        }
                        //是小键盘
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out myKeys) == true)
                        {
                            //满足小键盘键值
                            if (e.KeyCode == myKeys)
                            {
                                do_Quick("sale2");
                            }
                        }
                    }

                }
                else if (checkBox_quick_order_stockcn.Checked == false
                    && GlobalValues.activedTradeFormKey == this.GetFromKey())
                {
                    //K
                    if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("国内股票交易窗体K键操作");
                        // Outside quick mode, K turns it on; other keys are ignored here.
                        checkBox_quick_order_stockcn.Checked = true;
                        checkBox_quick_order_CheckedChanged(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 快速下单
        /// </summary>
        /// <param name="type"></param>
        public void do_Quick(string type)
        {
            try
            {
                // Without a selected stock there is nothing to order, so the call is dropped
                // silently.
                if (stock == null)
                {
                    return;
                }
                NetInfo netInfo = new NetInfo();
                ZiJinInfo ziJin = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                // Without a fund record for the stock there is no account to trade from; the user
                // is told, with the stock's currency as message argument, and nothing is sent.
                if (ziJin == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                    return;
                }
                netInfo.accountNo = ziJin.accountNo;
                netInfo.exchangeCode = stock.jiaoyisuo;
                netInfo.code = CommandCode.OrderStockHK;
                netInfo.clientNo = GlobalValues.CurrentUserStockCN;
                //表明为现金账户
                netInfo.todayCanUse = userType;
                netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockCN();

                OrderInfo orderInfo = new OrderInfo();
                orderInfo.exchangeCode = stock.jiaoyisuo;
                orderInfo.code = stock.code;
                // The side comes from the type's prefix: "buy…" becomes "1" and "sale…" becomes
                // "2". Any other type is logged and dropped. A prefix match with no known slot,
                // such as "buy3", leaves orderAmount at 0 and is dropped at the zero check below.
                if (type.StartsWith("buy"))
                {
                    orderInfo.buySale = "1";
                }
                else if (type.StartsWith("sale"))
                {
                    orderInfo.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }
                // The configured volume is counted in lots and multiplied by the stock's lot size.
                // For example, with FLotSize 100 and quick_buy_1_vol_stockcn 3, orderAmount is
                // 300.
                int lotSize = GlobalFunctions.PaseInt(stock.FLotSize);
                int orderAmount = 0;
                string key_price = "";
                string key_ordertype = "";
                if (type == "buy1")
                {
                    orderAmount = lotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_vol_stockcn", GlobalValues.SelfParamSetConfig));
                    key_price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                    key_ordertype = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    orderAmount = lotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_vol_stockcn", GlobalValues.SelfParamSetConfig));
                    key_price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                    key_ordertype = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    orderAmount = lotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_vol_stockcn", GlobalValues.SelfParamSetConfig));
                    key_price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                    key_ordertype = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    orderAmount = lotSize * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_vol_stockcn", GlobalValues.SelfParamSetConfig));
                    key_price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                    key_ordertype = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                }
                //下单数量为0时不下单
                if (orderAmount == 0)
                {
                    // Zero results when the lot size or the configured volume parses to 0, or when
                    // the type matched none of the four slots.
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }

                orderInfo.orderNumber = orderAmount.ToString();
                //快捷下单不需要检查可下单数量

                string quickPrice = GlobalFunctions.getQuickPrice(stock, type, key_price);
                //选择价格无数据
                if (quickPrice == "")
                {
                    // An empty quick price means the chosen price source has no data, so the order
                    // is skipped and only logged.
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                // Unlike the sale button, a quick order has no confirmation dialog, no form-data
                // check and no input clearing. Its order type is the configured value used as
                // stored.
                orderInfo.orderPrice = quickPrice;
                orderInfo.priceType = key_ordertype;
                orderInfo.FIsRiskOrder = "C";
                orderInfo.accountNo = netInfo.accountNo;
                orderInfo.validDate = "1";
                orderInfo.userId = netInfo.clientNo;

                // Serialization comes last so that all OrderInfo fields above are included in
                // infoT.
                netInfo.infoT = orderInfo.MyToString();

                InfoData iData = new InfoData();
                iData.Info = netInfo;
                iData.InfoType = InfoType.TradeStockCN_Send_OrderInfo;
                // Quick orders leave through the same event type as manual orders, so the receiver
                // handles both the same way.
                InfoHandler(this, new InfoEvent(iData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeStockCN_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void textBox_StockHK_Buy_OrderQuantity_TextChanged(object sender, EventArgs e)
        {
            // Any change to either quantity box recalculates the trade amount.
            calTradeMoney();
        }

        private void textBox_StockHK_Sale_OrderQuantity_TextChanged(object sender, EventArgs e)
        {
            calTradeMoney();
        }

        private void textBox_StockHK_Buy_Code_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The change flag is set before the lookup, even when the code turns out to be
                // empty or unknown.
                txtbuychangeflag = true;
                TextBox lbc = sender as TextBox;
                if (lbc != null)
                {
                    string code = lbc.Text.Trim();
                    initDataByCode(code);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_StockHK_Sale_Code_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtsalechangeflag = true;
                TextBox lbc = sender as TextBox;
                if (lbc != null)
                {
                    string code = lbc.Text.Trim();
                    initDataByCode(code);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initDataByCode(string code)
        {
            try
            {
                // Empty or null codes are ignored. The local stock variable hides the form's stock
                // field and this method never assigns that field; it only broadcasts a found stock
                // through Common_SynchroStockInfo. Stocks whose MarketType is not
                // MarketType_StockCN are ignored.
                if (!string.IsNullOrEmpty(code))
                {
                    StockInfo stock = GlobalFunctions.getStockInfoStockHK(code);
                    if (stock != null && stock.MarketType == GlobalConstants.MarketType_StockCN)
                    {
                        InfoData iData = new InfoData();
                        iData.InfoType = InfoType.Common_SynchroStockInfo;
                        iData.Info = stock;
                        InfoHandler(this, new InfoEvent(iData));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_OrderType_StockCN_Sale_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体卖出订单类型操作");
                // Mirrors the buy-side handler for the sell tab: an index above 0 clears and locks
                // the sell price inputs, and any other index unlocks them.
                ComboBox selectCB = sender as ComboBox;
                if (selectCB != null)
                {
                    //非普通单，如开盘竞价，收盘竞价将价格值清空并设置为不可输入
                    if (selectCB.SelectedIndex > 0)
                    {
                        this.textBox_StockHK_Sale_OrderPrice.Text = "";
                        this.textBox_StockHK_Sale_OrderPrice.Enabled = false;
                        this.numericUpDown_StockHK_Sale_OrderPrice.Enabled = false;
                        this.checkBox_TradeStockCN_Sale_Price.Enabled = false;
                    }
                    else
                    {
                        this.textBox_StockHK_Sale_OrderPrice.Enabled = true;
                        this.numericUpDown_StockHK_Sale_OrderPrice.Enabled = true;
                        this.checkBox_TradeStockCN_Sale_Price.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 登录按钮单击事件
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件参数</param>
        private void button_Login_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体登录按钮操作");
                string resultStr = "";
                // The checks run in this order and the first one that fails ends the click: empty
                // user, empty password, user already logged in elsewhere, save-password without
                // save-user. Each one shows its message, focuses the field concerned and leaves
                // the login button enabled.
                if (cmb_userId.Text.Trim() == "")
                {
                    resultStr = BaseLib.GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty");
                    showFailMsg(resultStr);
                    this.cmb_userId.Focus();
                    return;
                }
                if (textBox_pwd.Text.Trim() == "")
                {
                    resultStr = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty");
                    showFailMsg(resultStr);
                    this.textBox_pwd.Focus();
                    return;
                }
                //判断账户在其它行情窗体是否已经登录
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile);//刷新本地登录记录文件
                // The logged-user file is re-read just before this lookup so logins made by other
                // forms are seen. Any non-empty entry for this user id, under the section named by
                // userType, blocks the login.
                if (!string.IsNullOrEmpty(GlobalFunctions.getIniValueFromDic(userType,
                               cmb_userId.Text.Trim(), GlobalValues.LoginedUserConfig)))
                {
                    resultStr = GlobalFunctions.getTxtByKey("Msg_Content_100359");
                    showFailMsg(resultStr);
                    this.cmb_userId.Focus();
                    return;
                }
                // Saving the password is allowed only together with saving the user.
                if (checkBox_SavePwd.Checked && !checkBox_SaveUser.Checked)
                {
                    resultStr = GlobalFunctions.getTxtByKey("Msg_Content_100361");
                    showFailMsg(resultStr);
                    this.textBox_pwd.Focus();
                    return;
                }
                // The button stays disabled until showFailMsg enables it again, which blocks
                // repeat requests while one is pending.
                this.button_Login.Enabled = false;
                InfoData iData = new InfoData();
                iData.InfoType = InfoType.SystemLogin;
                CommonClassLib.NetInfo netInfo = new NetInfo();

                netInfo.todayCanUse = "C";
                // The login info is kept in the form's info field as well as serialized into infoT
                // below.
                info = new CommonClassLib.LoginInfo();
                info.userId = this.cmb_userId.Text.Trim();
                info.userPwd = textBox_pwd.Text.Trim();
                info.userType = userType;
                netInfo.infoT = info.MyToString();
                // clientNo carries the user type, not the user id, and the command code is chosen
                // from that same user type.
                netInfo.clientNo = info.userType;
                netInfo.code = GlobalFunctions.getLoginCodeByUserType(info.userType);
                iData.Info = netInfo;
                // The result returns asynchronously: do_login_success on success, showFailMsg on
                // failure.
                InfoHandler(this, new InfoEvent(iData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        /// <summary>
        /// Has the same signature as showFailMsg, taking only the message text.
        /// </summary>
        public delegate void ShowFailMsg(string msg);

        /// <summary>
        /// 登录失败时的提示
        /// </summary>
        /// <param name="msg"></param>
        public void showFailMsg(string msg)
        {
            try
            {
                // A call from another thread re-enters through the stored delegate on the UI
                // thread. On the UI thread the message is shown in red and the login button is
                // enabled again, so the user can retry.
                if (this.InvokeRequired)
                {
                    this.Invoke(showFailMsgDelegate, msg);
                }
                else
                {

                    this.label_Msg.Text = msg;
                    label_Msg.ForeColor = Color.Red;
                    this.button_Login.Enabled = true;
                    System.Threading.Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        /// <summary>
        /// 填充五档行情点击行，双击行的下单数据
        /// </summary>
        /// <param name="fiveInfo"></param>
        public void fillFiveOrderData(PopupInfo fiveInfo)
        {
            try
            {
                // BuyOrSale 0 fills the buy tab, and any other value fills the sell tab. The
                // clicked price has every "*" removed before use, and the quantity is recomputed
                // from the current box text for the matching side, "1" or "2".
                if (fiveInfo.BuyOrSale == 0)
                {
                    this.tabControl_StockCN_Trade.SelectedIndex = 0;
                    this.textBox_StockHK_Buy_OrderPrice.Text = fiveInfo.price.Replace("*", "");
                    //交易数量按照最小交易数量倍数填写
                    this.textBox_StockHK_Buy_OrderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", this.textBox_StockHK_Buy_OrderQuantity.Text, true, false); ;
                }
                else
                {
                    this.tabControl_StockCN_Trade.SelectedIndex = 1;
                    this.textBox_StockHK_Sale_OrderPrice.Text = fiveInfo.price.Replace("*", "");
                    //交易数量按照最小交易数量倍数填写
                    this.textBox_StockHK_Sale_OrderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", this.textBox_StockHK_Sale_OrderQuantity.Text, true, false); ;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 卖五档单击行事件
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件参数</param>
        private void fiveMarketSale_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体五档行情卖点击操作");
                int rowIndex = e.RowIndex;
                // A click on the sale ladder fills a buy order and a click on the buy ladder fills
                // a sell order. Single clicks and double clicks on the same ladder make identical
                // calls.
                fiveMarketInfo(rowIndex, "Buy", fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        /// <summary>
        /// 卖五档双击行事件
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件参数</param>
        private void fiveMarketSale_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体五档行情卖双击操作");
                int rowIndex = e.RowIndex;
                fiveMarketInfo(rowIndex, "Buy", fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 买五档单击行事件
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件参数</param>
        private void fiveMarketBuy_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体五档行情买点击操作");
                int rowIndex = e.RowIndex;
                // The buy ladder passes "Sale", so its rows fill the sell side, the reverse of
                // fiveMarketSale.
                fiveMarketInfo(rowIndex, "Sale", fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 买五档双击行事件
        /// </summary>
        /// <param name="sender">触发事件源</param>
        /// <param name="e">事件参数</param>
        private void fiveMarketBuy_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体五档行情买双击操作");
                int rowIndex = e.RowIndex;
                fiveMarketInfo(rowIndex, "Sale", fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
