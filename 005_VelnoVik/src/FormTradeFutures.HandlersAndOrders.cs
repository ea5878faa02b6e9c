/*
 * Handles the foreign futures ticket's user actions and turns them into order messages. A buy or
 * sell click first goes through showLogin, which swaps in the login panel and stops the click when
 * no futures user is set. It then goes through checkData, builds a NetInfo whose infoT holds the
 * serialized OrderInfo, optionally asks for confirmation, and raises it through InfoHandler as
 * TradeFutures_Send_OrderInfo. Hot keys in FormTradeFutures_KeyUp go to do_Quick, which builds the
 * same message from saved settings without checks or a dialog. The field stock is the contract
 * that every fill, spinner, check and order reads, and GlobalValues.activedTradeFormKey, set in
 * WindowActived and cleared on closing, decides whether hot keys act.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace VelnoVik
{
    /// <summary>
    /// The members of the international futures ticket that its designer and its other pieces
    /// call and that no piece of it held: login panel, buy and sell with their checks, the menu
    /// tree and its query windows, quick orders, follow price and the price and quantity spinners,
    /// written as the domestic ticket FormTradeFuturesCN has them, for the foreign futures account.
    /// </summary>
    public partial class FormTradeFutures
    {
        /// <summary>
        /// 买入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_StockHK_Buy_Click(object sender, EventArgs e)
        {
            // Any exception while building or sending is logged and swallowed, so a click that
            // fails partway shows the user nothing.
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体买入按钮操作");
                // A true result means no futures user is logged in and the login panel has already
                // replaced the ticket, so the click ends without an order.
                if (showLogin() == true)
                {
                    return;
                }
                // When checkDataBuy returns false it has already shown its message and focused the
                // control to correct, so nothing more is reported here.
                if (checkDataBuy() == true)
                {
                    NetInfo info = new NetInfo();
                    // checkData refuses the order when this same lookup on stock is null, so here
                    // it returns an account.
                    info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    info.code = CommandCode.ORDER;
                    info.todayCanUse = userType;
                    info.clientNo = GlobalValues.CurrentUserFutures;
                    // The local order number is requested before the confirmation dialog, and a
                    // cancel there returns without sending the message that carries it.
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();
                    info.exchangeCode = stock.jiaoyisuo;
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;// 交易所代码
                    order.code = stock.code;// 合约代码
                    order.orderNumber = this.textBox_TradeFutures_Buy_OrderNumber.Text;// 委托数量
                    order.orderPrice = this.textBox_TradeFutures_Buy_OrderPrice.Text;// 委托价格
                    // An empty order type selection makes the cast null and the dereference throws
                    // into the catch; validDate below uses ?. instead and carries null on.
                    order.priceType = (comboBox_OrderType_TradeFutures_Buy.SelectedItem as ComboboxInfo).value;// 价格类型，见说明
                    // Direction 1 is buy and the sell handler sends 2. FIsRiskOrder is C in each
                    // of the three order builders in this class.
                    order.buySale = "1";//买卖方向，固定为1买入
                    order.FIsRiskOrder = "C";
                    // The trigger text is sent whatever the order type; only the confirmation
                    // chooses whether to display it.
                    order.triggerPrice = this.textBox_TradeFutures_Buy_TriggerPrice.Text;
                    order.validDate = (comboBox_ValidDate_TradeFutures_Buy.SelectedItem as ComboboxInfo)?.value;
                    order.accountNo = info.accountNo;
                    order.userId = info.clientNo;
                    // The order is serialized into infoT now. The confirmation below only reads
                    // order's fields and does not rebuild the string.
                    info.infoT = order.MyToString();
                    //订单确认
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        GlobalFunctions.getContractInfoFutures(order.code);
                        // The message is built from language keys: a begin text, one indented line
                        // per order field, then an end text.
                        string confirmMsg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        confirmMsg = confirmMsg + "\r\n\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + stock.name + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + order.code + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1") + this.comboBox_OrderType_TradeFutures_Buy.Text + "\r\n";
                        // The price is shown for types 1 and 3 and the trigger price for types 4
                        // and 3, so type 3 shows both.
                        if (order.priceType == "1" || order.priceType == "3")
                        {
                            confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order.orderPrice + "\r\n";
                        }
                        if (order.priceType == "4" || order.priceType == "3")
                        {
                            confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1") + order.triggerPrice + "\r\n";
                        }
                        // Quantity and validity are always listed; getValidateByCode turns the
                        // validity code into display text.
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order.orderNumber + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1") + GlobalFunctions.getValidateByCode(order.validDate) + "\r\n";
                        confirmMsg = confirmMsg + "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        // Cancel returns before sending and leaves the ticket's fields as they
                        // were; OK falls through to the send.
                        if (MessageBox.Show(confirmMsg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    // The order leaves the form only through InfoHandler, whose subscriber
                    // receives the NetInfo under TradeFutures_Send_OrderInfo. With no subscriber
                    // the invocation throws and the catch logs it.
                    InfoData data = new InfoData();
                    data.Info = info;
                    data.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(data));
                    //判断是否保存数据
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        // Unless the keep-data setting is exactly 1, the ticket is cleared after
                        // each order that was sent.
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
        /// 卖出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_StockHK_Sale_Click(object sender, EventArgs e)
        {
            try
            {
                // Same sequence as the buy click: login test, then checkDataSale, build, optional
                // confirmation, send, clear.
                GlobalFunctions.logOperation("国际期货交易窗体卖出按钮操作");
                if (showLogin() == true)
                {
                    return;
                }
                if (checkDataSale() == true)
                {
                    NetInfo info = new NetInfo();
                    // The account comes from stock, as on the buy side; checkData has already
                    // refused a null result.
                    info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    info.code = CommandCode.ORDER;
                    info.todayCanUse = userType;
                    info.clientNo = GlobalValues.CurrentUserFutures;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();
                    info.exchangeCode = stock.jiaoyisuo;
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;// 交易所代码
                    order.code = stock.code;// 合约代码
                    order.orderNumber = this.textBox_TradeFutures_Sale_OrderNumber.Text;// 委托数量
                    order.orderPrice = this.textBox_TradeFutures_Sale_OrderPrice.Text;// 委托价格
                    order.priceType = (comboBox_OrderType_TradeFutures_Sale.SelectedItem as ComboboxInfo).value;// 价格类型，见说明
                    // Direction 2 marks a sell. Quantity, price, type, trigger and validity come
                    // from the sale page's controls.
                    order.buySale = "2";//买卖方向，固定为2卖出
                    order.FIsRiskOrder = "C";
                    order.triggerPrice = this.textBox_TradeFutures_Sale_TriggerPrice.Text;
                    order.validDate = (comboBox_ValidDate_TradeFutures_Sale.SelectedItem as ComboboxInfo)?.value;
                    order.accountNo = info.accountNo;
                    order.userId = info.clientNo;
                    // Serialized before the confirmation, as in the buy handler.
                    info.infoT = order.MyToString();
                    //订单确认
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        GlobalFunctions.getContractInfoFutures(order.code);
                        string confirmMsg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        confirmMsg = confirmMsg + "\r\n\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + stock.name + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + order.code + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1") + this.comboBox_OrderType_TradeFutures_Sale.Text + "\r\n";
                        if (order.priceType == "1" || order.priceType == "3")
                        {
                            confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order.orderPrice + "\r\n";
                        }
                        if (order.priceType == "4" || order.priceType == "3")
                        {
                            confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1") + order.triggerPrice + "\r\n";
                        }
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order.orderNumber + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1") + GlobalFunctions.getValidateByCode(order.validDate) + "\r\n";
                        confirmMsg = confirmMsg + "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        // Cancel returns without sending and keeps the entered data.
                        if (MessageBox.Show(confirmMsg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    InfoData data = new InfoData();
                    data.Info = info;
                    data.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                    // Raised with the same InfoType as a buy, so the subscriber tells the two
                    // apart only by buySale inside infoT.
                    InfoHandler(this, new InfoEvent(data));
                    //判断是否保存数据
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        // Cleared unless the keep-data setting is 1.
                        clearOrderData();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void checkBox_TradeFutures_Buy_Price_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体买入跟价选择操作");
                // Setting the other box raises its CheckedChanged, which copies the same value
                // back. That second assignment changes nothing and raises no event, so the pair
                // settles after one round trip.
                this.checkBox_TradeFutures_Sale_Price.Checked = this.checkBox_TradeFutures_Buy_Price.Checked;
                // The shared flag is stored as 1 or 0 under common_order_sameprice_flag, and
                // initFollowPrice reads it back on each activation.
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", this.checkBox_TradeFutures_Buy_Price.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                // Because both handlers run in the round trip, one click saves the flag and calls
                // updateFollowPrice twice.
                this.updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void checkBox_TradeFutures_Sale_Price_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体卖出跟价选择操作");
                // Mirror of the buy box. The save reads the buy box, which already equals this box
                // after the copy.
                this.checkBox_TradeFutures_Buy_Price.Checked = this.checkBox_TradeFutures_Sale_Price.Checked;
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", this.checkBox_TradeFutures_Buy_Price.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                this.updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 实时行情->快速下单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_quick_order_futures_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体快速下单选择操作");
                // A null sender does nothing. FormTradeFutures_KeyUp calls this with null after it
                // sets Checked itself.
                if (sender == null)
                {
                    return;
                }
                else
                {
                    // Quick mode disables the whole buy/sell tab control, and turning quick mode
                    // off enables it again.
                    if ((sender as CheckBox).Checked)
                    {
                        this.tabControl_TradeFutures_Trade.Enabled = false;
                    }
                    else
                    {
                        this.tabControl_TradeFutures_Trade.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void initFollowPrice()
        {
            try
            {
                // Only the value 1 checks both boxes; anything else, including an unset flag,
                // unchecks them. A real change of Checked raises the handlers above, which save
                // the same flag back and refresh follow price.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.checkBox_TradeFutures_Buy_Price.Checked = true;
                    this.checkBox_TradeFutures_Sale_Price.Checked = true;
                }
                else
                {
                    this.checkBox_TradeFutures_Buy_Price.Checked = false;
                    this.checkBox_TradeFutures_Sale_Price.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 买卖切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_StockHK_Trade_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体买入卖出选择操作");
                // Tab 0 is the buy page and tab 1 the sell page. Each fills its page from stock
                // and then selects the matching menu node.
                if (tabControl_TradeFutures_Trade.SelectedIndex == 0)
                {
                    this.FillBuy();
                    foreach (TreeNode node in treeView_Menu.Nodes)
                    {
                        if (node.Name == "Buy")
                        {
                            // Setting SelectedNode in code does not raise NodeMouseClick, so this
                            // selection does not switch the tab back again.
                            this.treeView_Menu.SelectedNode = node;
                            break;
                        }
                    }
                }
                else if (tabControl_TradeFutures_Trade.SelectedIndex == 1)
                {
                    this.FillSale();
                    foreach (TreeNode node in treeView_Menu.Nodes)
                    {
                        if (node.Name == "Sale")
                        {
                            this.treeView_Menu.SelectedNode = node;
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
        /// 买委托价格TextChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TradeFutures_Buy_OrderPrice_TextChanged(object sender, EventArgs e)
        {
                // Every edit of the buy price recomputes the maximum lots and the trade amount, so
                // typing a price repeats this for each keystroke.
                updateMaxBuyQuantity();
                calTradeMoney(); 
        }

        private void treeView_StockHK_Menu_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// 在左侧菜单选择前的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_StockHK_Menu_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                TreeView tree = treeView_Menu;

                TreeNode node = tree.SelectedNode;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void treeView_StockHK_Menu_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                // Selected nodes are painted by hand as white text on blue; all other nodes fall
                // back to default drawing.
                if ((e.State & TreeNodeStates.Selected) != 0)
                {
                    e.Graphics.FillRectangle(Brushes.Blue, e.Node.Bounds);
                    Font nodeFont = e.Node.NodeFont;
                    if (nodeFont == null)
                        nodeFont = ((Control)sender).Font;
                    // The text rectangle is widened by 2 pixels on each side, so the painted text
                    // is not clipped at the node's edges.
                    e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
                }
                else
                {
                    e.DrawDefault = true;
                }
                // The dotted focus frame is added for a focused node whether it was painted by
                // hand or by default.
                if ((e.State & TreeNodeStates.Focused) != 0)
                {
                    using (Pen focusPen = new Pen(Color.Black))
                    {
                        focusPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        Rectangle focusBounds = e.Node.Bounds;
                        // Width and height shrink by 1 because DrawRectangle with a 1-pixel pen
                        // covers one pixel more than the rectangle's size, which keeps the frame
                        // inside the node bounds.
                        focusBounds.Size = new System.Drawing.Size(focusBounds.Width - 1,
                          focusBounds.Height - 1);
                        e.Graphics.DrawRectangle(focusPen, focusBounds);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 菜单选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_StockHK_Menu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体菜单选择操作");
                // Buy and Sale only switch the tab, whose SelectedIndexChanged fills the page.
                // Setting the index already shown raises no event, so that page is not refilled.
                if (e.Node.Name == "Buy")
                {
                    this.tabControl_TradeFutures_Trade.SelectedIndex = 0;
                }
                else if (e.Node.Name == "Sale")
                {
                    this.tabControl_TradeFutures_Trade.SelectedIndex = 1;
                }
                else if (e.Node.Name == "Order")
                {
                    // Each query node raises an InfoData with its own InfoType and a fixed number
                    // in Info, and leaves opening the window to the InfoHandler subscriber.
                    this.openOrderSearch();
                }
                else if (e.Node.Name == "GuaDan")
                {
                    this.openGuaDanSearch();
                }
                else if (e.Node.Name == "Fill")
                {
                    this.openFillSearch();
                }
                else if (e.Node.Name == "Hold")
                {
                    this.openHoldSearch();
                }
                else if (e.Node.Name == "Account")
                {
                    this.openAccountSearch();
                }
                else if (e.Node.Name == "Exit")
                {
                    // Exit first tells listeners through Common_Send_ExitInfo, then calls
                    // exitLogin.
                    InfoData tradeData = new InfoData();
                    tradeData.InfoType = InfoType.Common_Send_ExitInfo;
                    //发送给群组窗体
                    InfoHandler(this, new InfoEvent(tradeData));
                    exitLogin();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示登陆界面
        /// </summary>
        public bool showLogin()
        {
            try
            {
                this.checkBox_SaveUser_CheckedChanged(null, null);
                //还没登录，显示登陆界面
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    // Menu and trade panel are hidden, and their widths are saved before being set
                    // to 0, so the trading branch below can give them back.
                    this.treeView_Menu.Visible = false;
                    this.menuWidth = this.treeView_Menu.Width;
                    this.treeView_Menu.Width = 0;
                    this.panel_TradeFutures_Trade.Visible = false;
                    this.traderWidth = this.panel_TradeFutures_Trade.Width;
                    this.panel_TradeFutures_Trade.Width = 0;
                    this.FormLoginTable.Visible = true;
                    this.label_Msg.Text = "";

                    initHistoryLoginedUser();
                    // true tells each caller that login is required and the action must stop.
                    return true;
                }
                else//进入交易界面
                {
                    this.FormLoginTable.Visible = false;
                    this.treeView_Menu.Visible = true;
                    this.panel_TradeFutures_Trade.Visible = true;
                    // Widths are restored only when a saved width is not 0, which happens once the
                    // login branch has run. A form that was logged in from the start keeps its
                    // designer widths.
                    if (this.menuWidth != 0)
                    {
                        this.treeView_Menu.Width = this.menuWidth;
                        this.panel_TradeFutures_Trade.Width = this.traderWidth;
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // This is reached when a user is logged in and also after a logged exception, so in
            // both cases callers go on with their action.
            return false;
        }

        private void FormTradeFutures_Load(object sender, EventArgs e)
        {
            try
            {
                // Foreign futures keep every order type the language lists give the combo boxes;
                // the login or trading panel is chosen on load.
                this.showLogin();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeFutures_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体激活操作");
                // Activation hands over to WindowActived, which also claims the hot keys for this
                // form.
                this.WindowActived();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeFutures_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Resetting activedTradeFormKey to -1 stops FormTradeFutures_KeyUp acting for this
                // form. The global form reference is then dropped, and the form is removed under
                // its AddKey.
                GlobalFunctions.logOperation("国际期货交易窗体关闭操作");
                //没有激活的股票窗口
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeFutures = null;
                GlobalFunctions.RemoveForm(this.AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void FormTradeFutures_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Hot keys act only while this ticket is the active trade form. With quick mode
                // on, K switches it off and ends the key handling before any slot is tested.
                if (this.checkBox_quick_order_futures.Checked == true && GlobalValues.activedTradeFormKey == this.GetFromKey())
                {
                    if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("国际期货交易窗体K键操作");
                        this.checkBox_quick_order_futures.Checked = false;
                        this.checkBox_quick_order_futures_CheckedChanged(null, null);
                        return;
                    }
                    // Each of the four slots reads its key name from the quickfutures settings,
                    // and a blank name disables that slot.
                    string key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        // This log line is written whenever the slot has a key set, whether or not
                        // the released key matches it.
                        GlobalFunctions.logOperation("国际期货交易窗体快速下单键操作");
                        Keys k = Keys.None;
                        // The name is looked up first in keybordMap, then in littleKeybordMap. A
                        // match with the released key sends that slot's quick order.
                        if (GlobalValues.keybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("buy1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("buy1");
                        }
                    }

                    // The slots are tested one after another without else, so a key bound to
                    // several slots sends one order for each of them.
                    key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国际期货交易窗体快速下单键操作");
                        Keys k = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("buy2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("buy2");
                        }
                    }


                    // Sale slots follow the buy slots and use the same two maps.
                    key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国际期货交易窗体快速下单键操作");
                        Keys k = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("sale1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("sale1");
                        }
                    }

                    key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_key_futures", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国际期货交易窗体快速下单键操作");
                        Keys k = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("sale2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("sale2");
                        }
                    }
                }
                else if (this.checkBox_quick_order_futures.Checked == false && GlobalValues.activedTradeFormKey == this.GetFromKey() && e.KeyCode == Keys.K)
                {
                    // With quick mode off, K turns it on; every other key is ignored.
                    GlobalFunctions.logOperation("国际期货交易窗体K键操作");
                    this.checkBox_quick_order_futures.Checked = true;
                    this.checkBox_quick_order_futures_CheckedChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void numericUpDown_StockHK_Buy_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体买入委托价格上下变动操作");
                NumericUpDown numberUpDown = sender as NumericUpDown;
                // The spinner only steps the price box, and only when a contract is loaded; its
                // own numeric value is never sent.
                if (numberUpDown != null && stock != null)
                {
                    TextBox textBoxPrice = this.textBox_TradeFutures_Buy_OrderPrice;

                    if (string.IsNullOrEmpty(textBoxPrice.Text) == true)
                    {
                        // An empty buy price is filled from the ask, then the last price, then the
                        // previous settlement, each through getMarketHideData. The arrow's
                        // direction does not matter on this click.
                        textBoxPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        if (string.IsNullOrEmpty(textBoxPrice.Text) == true)
                        {
                            textBoxPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        }
                        if (string.IsNullOrEmpty(textBoxPrice.Text) == true)
                        {
                            textBoxPrice.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        decimal tmpPice = GlobalFunctions.PaseDecimal(textBoxPrice.Text);
                        int cDot = GlobalFunctions.getMoneyDotLength(stock, tmpPice);

                        // Otherwise the price moves by the tick for the current price and is
                        // formatted to that price's decimal count. With a 0.5 tick and 1 decimal,
                        // 100.5 becomes 101.0 on up and 100.0 on down.
                        decimal pirceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(tmpPice.ToString(), stock, true));
                        if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                        {
                            textBoxPrice.Text = GlobalFunctions.getFormatMoney((tmpPice + pirceChange).ToString(), cDot);
                        }
                        else
                        {
                            textBoxPrice.Text = GlobalFunctions.getFormatMoney((tmpPice - pirceChange).ToString(), cDot);
                        }
                        // A result of 0 clears the box instead of showing a zero price.
                        if (GlobalFunctions.PaseDecimal(textBoxPrice.Text) == 0)
                        {
                            textBoxPrice.Text = "";
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void numericUpDown_StockHK_Buy_OrderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体买入委托数量上下变动操作");
                NumericUpDown numberUpDown = sender as NumericUpDown;
                if (numberUpDown != null)
                {

                    TextBox textBoxNumer = this.textBox_TradeFutures_Buy_OrderNumber;

                    // An empty quantity reacts only to the up arrow, which writes PaseInt of the
                    // empty text plus one. The down arrow leaves the box empty.
                    if (string.IsNullOrEmpty(textBoxNumer.Text) == true)
                    {
                        int quantity = GlobalFunctions.PaseInt(textBoxNumer.Text);
                        if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                        {
                            textBoxNumer.Text = (quantity + 1).ToString();
                        }
                    }
                    else
                    {
                        // A filled box steps by one lot. For example, 1 stepped down gives 0,
                        // which the check below turns into an empty box.
                        int quantity = GlobalFunctions.PaseInt(textBoxNumer.Text);
                        if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                        {
                            textBoxNumer.Text = (quantity + 1).ToString();
                        }
                        else
                        {
                            textBoxNumer.Text = (quantity - 1).ToString();
                        }
                        if (GlobalFunctions.PaseDecimal(textBoxNumer.Text) == 0)
                        {
                            textBoxNumer.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void numericUpDown_StockHK_Sale_OrderPrice_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体卖出委托价格上下变动操作");
                NumericUpDown numberUpDown = sender as NumericUpDown;
                if (numberUpDown != null && this.stock != null)
                {
                    TextBox txt = this.textBox_TradeFutures_Sale_OrderPrice;
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        //获取买1价已经格式化，不需要其他格式化
                        txt.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                        // If the bid is empty, the last price and then the previous settlement are
                        // tried, the bid-first counterpart of the buy side's ask-first order.
                        if (string.IsNullOrEmpty(txt.Text))
                        {
                            txt.Text = GlobalFunctions.getMarketHideData(this.stock.currPrice);
                        }
                        if (string.IsNullOrEmpty(txt.Text))
                        {
                            txt.Text = GlobalFunctions.getMarketHideData(this.stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        decimal oldValue = GlobalFunctions.PaseDecimal(txt.Text);
                        //获取该标的的小数点保留位数
                        int dotLength = GlobalFunctions.getMoneyDotLength(stock, oldValue);
                        decimal change = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(oldValue.ToString(), stock, true));
                        // numberUpDown.Text still holds the previous displayed value when ValueChanged
                        // fires, so a Value greater than the text means the up arrow was pressed.
                        if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                        {
                            txt.Text = GlobalFunctions.getFormatMoney((oldValue + change).ToString(), dotLength);
                        }
                        else
                        {
                            txt.Text = GlobalFunctions.getFormatMoney((oldValue - change).ToString(), dotLength);
                        }
                        // As on the buy side, a zero result clears the box.
                        if (GlobalFunctions.PaseDecimal(txt.Text) == 0)
                        {
                            txt.Text = "";
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void numericUpDown_StockHK_Sale_OrderQuantity_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体卖出委托数量上下变动操作");
                NumericUpDown numberUpDown = sender as NumericUpDown;
                if (numberUpDown != null)
                {
                    TextBox txt = this.textBox_TradeFutures_Sale_OrderNumber;
                    // As on the buy side, an empty box reacts only to the up arrow.
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        int oldValue = GlobalFunctions.PaseInt(txt.Text);
                        if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                        {
                            txt.Text = (oldValue + 1).ToString();
                        }
                    }
                    else
                    {
                        int oldValue = GlobalFunctions.PaseInt(txt.Text);
                        if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                        {
                            txt.Text = (oldValue + 1).ToString();
                        }
                        else
                        {
                            txt.Text = (oldValue - 1).ToString();
                        }
                        // A quantity stepped down to 0 is shown as empty.
                        if (GlobalFunctions.PaseDecimal(txt.Text) == 0)
                        {
                            txt.Text = "";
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
        /// 填充买入数据
        /// </summary>
        private void FillBuy()
        {
            try
            {
                // Nothing is filled without a contract.
                if (stock != null)
                {
                    textBox_TradeFutures_Buy_Code.Text = stock.code;
                    textBox_Futures_Name_Buy.Text = stock.name;
                    // The default quantity is computed only while txtbuychangeflag is set, and the
                    // flag is cleared either way. Later fills therefore keep the quantity the user
                    // typed until the flag is set again.
                    if (this.txtbuychangeflag == true)
                    {
                        textBox_TradeFutures_Buy_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_TradeFutures_Buy_OrderNumber.Text, false, false);
                        this.txtbuychangeflag = false;
                    }
                    else
                    {
                        this.txtbuychangeflag = false;
                    }
                    // The buy price starts at the ask, and validity starts at the first entry of
                    // its list.
                    textBox_TradeFutures_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    this.comboBox_ValidDate_TradeFutures_Buy.SelectedIndex = 0;
                    // Max lots depend on the new price, so they are recomputed after it is
                    // written.
                    updateMaxBuyQuantity();
                    calTradeMoney();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 填充卖出信息
        /// </summary>
        private void FillSale()
        {
            try
            {
                if (stock != null)
                {
                    this.textBox_TradeFutures_Sale_Code.Text = this.stock.code;
                    textBox_Futures_Name_Sale.Text = stock.name;
                    // Same one-time default quantity rule as FillBuy, with txtsalechangeflag.
                    if (this.txtsalechangeflag == true)
                    {
                        textBox_TradeFutures_Sale_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", textBox_TradeFutures_Sale_OrderNumber.Text, false, false);
                        this.txtsalechangeflag = false;
                    }
                    else
                    {
                        this.txtsalechangeflag = false;
                    }
                    // The sell price starts at the bid.
                    textBox_TradeFutures_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);

                    this.comboBox_ValidDate_TradeFutures_Sale.SelectedIndex = 0;
                    // Only the amount is recomputed; max lots exist for the buy page alone.
                    calTradeMoney();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Fills the ticket to close a position the query windows hand over (FormSearchHold,
        /// FormSearchGuaDan, FormSearchAccount): a long goes to the sell page, a short to the buy
        /// page, with the position's quantity, as the other futures tickets' FillHold does.
        /// </summary>
        public void FillHold(ChiCangInfo chicang)
        {
            if (chicang != null)
            {
                // A position is long only when buySale equals the buy constant. Anything else is
                // treated as short and bought back with totalHoldSaleNumber.
                bool isLong = chicang.buySale == GlobalConstants.TRADE_BUYSALE_BUY;
                FillClose(chicang.code, chicang.jiaoyisuo_code, isLong, isLong ? chicang.totalHoldBuyNumber : chicang.totalHoldSaleNumber);
            }
        }

        /// <summary>
        /// The same for an energy-exchange position; any long quantity makes it a sell.
        /// </summary>
        public void FillINEHold(HoldInfoInner chicang)
        {
            if (chicang != null)
            {
                // Any long lots make the position long. With 3 long and 2 short, the ticket offers
                // to sell 3 and ignores the short side.
                bool isLong = chicang.totalHoldBuyNumber > 0;
                FillClose(chicang.code, chicang.jiaoyisuo_code, isLong, (isLong ? chicang.totalHoldBuyNumber : chicang.totalHoldSaleNumber).ToString());
            }
        }

        private void FillClose(string code, string exchange, bool isLong, string quantity)
        {
            try
            {
                // stock is replaced by the lookup before the null test, so an unknown code leaves
                // the ticket with no contract loaded.
                stock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(code, exchange);
                if (stock == null)
                {
                    return;
                }
                // Long positions open the sell tab (1) and short ones the buy tab (0). The tab
                // switch may itself refill that page before the explicit fill below.
                this.tabControl_TradeFutures_Trade.SelectedIndex = isLong ? 1 : 0;
                if (isLong)
                {
                    FillSale();
                    // The quantity is written after FillSale, so it replaces any default quantity
                    // that the fill sets.
                    textBox_TradeFutures_Sale_OrderNumber.Text = GlobalFunctions.getTextFomatting(quantity);
                }
                else
                {
                    FillBuy();
                    // Written after FillBuy for the same reason.
                    textBox_TradeFutures_Buy_OrderNumber.Text = GlobalFunctions.getTextFomatting(quantity);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void WindowActived()
        {
            try
            {
                // A floating pane that is neither its pane's active content nor activated returns
                // without claiming focus or hot keys.
                if (this.IsFloat && this.FloatPane.ActiveContent != this && !this.IsActivated)
                {
                    return;
                }
                //窗口被激活时获取焦点
                this.Focus();
                //激活窗口的key
                GlobalValues.activedTradeFormKey = this.GetFromKey();
                //当前激活的证券窗体对象
                GlobalValues.FormTradeFutures = this;
                // Listeners learn the active form through Common_SynchroForm with this form's key.
                // This path tests for a subscriber first, unlike the order paths.
                if (this.InfoHandler != null)
                {
                    InfoData st = new InfoData();
                    st.InfoType = InfoType.Common_SynchroForm;
                    st.Info = this.GetFromKey();
                    //发送给激活窗体
                    InfoHandler(this, new InfoEvent(st));
                }
                if(this.stock !=null)
                {
                    // The ticket's data is initialised again from the current contract code on
                    // each activation.
                    this.initDataByCode(stock.code);
                }
                // The follow-price boxes are reset from the saved flag, so a value saved while
                // another form was active shows here.
                this.initFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 检查买入或者卖出数据
        /// </summary>
        /// <returns></returns>
        private bool checkDataBuy()
        {
            try
            {
                // checkData runs under its own catch, and any exception counts as a failed check.
                return checkData("1");
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                return false;
            }
        }

        private bool checkDataSale()
        {
            try
            {
                // Same wrapper for the sell page.
                return checkData("2");
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                return false;
            }
        }

        public void do_Quick(string type)
        {
            try
            {
                // A quick order needs a loaded contract and a funds account in its currency.
                // Without a contract it is dropped silently; without an account it is dropped
                // after a message.
                if (this.stock == null)
                {
                    return;
                }
                NetInfo netTmp = new NetInfo();

                ZiJinInfo zijinTmp = GlobalFunctions.getZiJinInfoByStockInfo(this.stock);
                if (zijinTmp == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                    return;
                }
                netTmp.accountNo = zijinTmp.accountNo;


                netTmp.exchangeCode = this.stock.jiaoyisuo;
                netTmp.code = CommandCode.ORDER;
                netTmp.todayCanUse = userType;
                netTmp.clientNo = GlobalValues.CurrentUserFutures;

                netTmp.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();

                OrderInfo order = new OrderInfo();
                order.exchangeCode = this.stock.jiaoyisuo;
                order.code = this.stock.code;


                // The direction comes from the type's prefix. Any other type is logged and dropped
                // before a price or volume is read.
                if (type.StartsWith("buy"))
                {
                    order.buySale = "1";
                }
                else if (type.StartsWith("sale"))
                {
                    order.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }
                // hands is fixed at 1, so count equals the configured volume of the slot.
                int hands = 1;
                int count = 0;
                string price = "";
                string priceType = "";
                if (type == "buy1")
                {
                    count = hands * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_vol_futures", GlobalValues.SelfParamSetConfig));
                    price = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_price_futures", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    count = hands * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_vol_futures", GlobalValues.SelfParamSetConfig));
                    price = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_price_futures", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    count = hands * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_vol_futures", GlobalValues.SelfParamSetConfig));
                    price = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_price_futures", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    count = hands * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_vol_futures", GlobalValues.SelfParamSetConfig));
                    price = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_price_futures", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                }
                // A volume that parses to 0 stops the order, with only a log line.
                if (count == 0)
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }
                order.orderNumber = count.ToString();
                // getQuickPrice turns the slot's price setting into a price for stock, and an
                // empty result stops the order.
                string strResult = GlobalFunctions.getQuickPrice(this.stock, type, price);
                if (strResult == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                order.orderPrice = strResult;
                order.priceType = priceType;
                order.FIsRiskOrder = "C";
                order.accountNo = netTmp.accountNo;
                // Quick orders always use validity 1 and the slot's saved price type. They skip
                // checkData and the confirmation dialog entirely.
                order.validDate = "1";
                order.userId = netTmp.clientNo;
                netTmp.infoT = order.MyToString();


                InfoData tradeData = new InfoData();
                tradeData.Info = netTmp;
                tradeData.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                // Sent the same way as a ticket order. A missing subscriber throws into the catch.
                InfoHandler(this, new InfoEvent(tradeData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化登录过的用户名
        /// </summary>
        private void initHistoryLoginedUser()
        {

        }

        /// <summary>
        /// 打开账户资金
        /// </summary>
        private void openAccountSearch()
        {
            try
            {
                // Each query opener sends only an InfoType and a fixed number in Info. Which
                // window opens is up to the InfoHandler subscriber.
                InfoData data = new InfoData();
                data.InfoType = InfoType.TradeFutures_Send_OpenAccountSearch;
                data.Info = 1008;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开成交查询
        /// </summary>
        private void openFillSearch()
        {
            try
            {
                // Fill query, same pattern as the other openers.
                InfoData data = new InfoData();
                data.InfoType = InfoType.TradeFutures_Send_OpenFillSearch;
                data.Info = 1006;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开挂单查询
        /// </summary>
        private void openGuaDanSearch()
        {
            try
            {
                InfoData data = new InfoData();
                data.InfoType = InfoType.TradeFutures_Send_OpenGuaDanSearch;
                data.Info = 1005;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开持仓查询
        /// </summary>
        private void openHoldSearch()
        {
            try
            {
                InfoData data = new InfoData();
                data.InfoType = InfoType.TradeFutures_Send_OpenHoldSearch;
                data.Info = 1007;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开委托查询
        /// </summary>
        private void openOrderSearch()
        {
            try
            {
                InfoData data = new InfoData();
                data.InfoType = InfoType.TradeFutures_Send_OpenOrderSearch;
                data.Info = 1004;
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 刷新最大可买数量
        /// </summary>
        public void updateMaxBuyQuantity()
        {
            try
            {
                // Max lots need both account funds and a contract; otherwise the box keeps its
                // last value.
                if (account != null)
                {
                    if (stock != null)
                    {
                        decimal zijin = 0;
                        if (account != null)
                        {
                            zijin = GlobalFunctions.PaseDecimal(account.todayCanUse);
                        }
                        
                        //每手保证金跟合约单价，计量单位，最小涨跌挂钩
                        decimal price = GlobalFunctions.PaseDecimal(textBox_TradeFutures_Buy_OrderPrice.Text);
                        // Lot cost is productDot divided by the tick, times the real price. For
                        // example, productDot 10, tick 0.5 and real price 100 give 20 × 100 =
                        // 2000, so funds of 50000 allow 25 lots.
                        decimal lotCost = (GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock))) * GlobalFunctions.getRealPrice(stock, price);

                        if (lotCost != 0)
                        {
                            // The cast truncates toward zero, and negative funds are clamped to 0.
                            // When lotCost is 0 (blank price or zero tick) the box keeps its old
                            // value. A zero tick would throw in the division above, which the
                            // catch logs.
                            int maxLots = (int)(zijin / lotCost);
                            if (maxLots < 0)
                            {
                                maxLots = 0;
                            }
                            textBox_TradeFutures_Buy_MaxNumber.Text = maxLots.ToString();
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
        /// 检测输入的正确性
        /// </summary>
        /// <param name="buySaleFlag"></param>
        /// <returns></returns>
        private bool checkData(string buySaleFlag)
        {
            try
            {
                TextBox txtFind = null;
                TextBox txtPrice = null;
                TextBox txtNumber = null;
                ComboBox combOrderType = null;
                ComboBox combValidDate = null;
                // The flag picks a page's controls: 1 for buy, 2 for sell.
                if (buySaleFlag == "1")
                {
                    txtFind = textBox_TradeFutures_Buy_Code;
                    txtPrice = textBox_TradeFutures_Buy_OrderPrice;
                    txtNumber = textBox_TradeFutures_Buy_OrderNumber;
                    combOrderType = comboBox_OrderType_TradeFutures_Buy;
                    combValidDate = comboBox_ValidDate_TradeFutures_Buy;
                }
                else if (buySaleFlag == "2")
                {
                    txtFind = textBox_TradeFutures_Sale_Code;
                    txtPrice = textBox_TradeFutures_Sale_OrderPrice;
                    txtNumber = textBox_TradeFutures_Sale_OrderNumber;
                    combOrderType = comboBox_OrderType_TradeFutures_Sale;
                    combValidDate = comboBox_ValidDate_TradeFutures_Sale;
                }
                string code = "";
                // 代码
                code = txtFind.Text.Trim();
                // Checks run in a fixed order and stop at the first failure, which shows a message
                // and focuses the control to correct.
                if (string.IsNullOrEmpty(code))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    txtFind.Focus();
                    return false;
                }
                else
                {
                    // The typed code must name a known futures contract.
                    UseContract heyue = GlobalFunctions.getContractInfoFutures(code);
                    if (heyue == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100073"));
                        txtFind.Focus();
                        return false;
                    }
                    else
                    {
                        //判断是否属于本账户
                        if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                        {
                            // The account test uses the ticket's stock rather than the typed
                            // contract, while the message names the typed contract's currency.
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", heyue.CommodityFCurrencyNo));
                            txtFind.Focus();
                            return false;
                        }

                        // 买卖方向
                        string buySale = "";
                        if (buySaleFlag == "1")
                        {
                            buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                        }
                        else if (buySaleFlag == "2")
                        {
                            buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                        }
                        //是否支持该报价方式
                        if (!GlobalFunctions.checkIsSupportOrderType(stock.jiaoyisuo, stock.commodityNo, combOrderType.SelectedValue.ToString(), combValidDate.SelectedValue.ToString()))
                        {
                            // The pair of order type and validity must be supported for stock's
                            // exchange and commodity. Both combos' SelectedValue are read, so an
                            // empty one throws and the catch returns false.
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                            combOrderType.Focus();
                            return false;
                        }
                        decimal x;
                        decimal y;
                        string priceType;
                        StockInfo stock2 = GlobalFunctions.getStockInfoFutures(heyue.code);
                        // The reference price y is the last price. When that is 0, a buy tries the
                        // ask then the bid, a sell tries the bid then the ask, and last comes the
                        // previous settlement. priceType names the source for the warning below,
                        // so with no trade and an empty ask, a buy uses the bid.
                        y = GlobalFunctions.PaseDecimal(stock2.currPrice);
                        priceType = "最新价";
                        if (y == 0)
                        {
                            if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                priceType = "卖价";
                                y = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock2.salePrice));
                            }
                            else
                            {
                                priceType = "买价";
                                y = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock2.buyPrice));
                            }
                            if (y == 0)
                            {
                                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    priceType = "买价";
                                    y = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock2.buyPrice));
                                }
                                else
                                {
                                    priceType = "卖价";
                                    y = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock2.salePrice));
                                }
                            }
                            if (y == 0)
                            {
                                priceType = "前结算价";
                                y = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock2.oldTradePrice));
                            }
                        }
                        // The tick is taken for the reference price, not for the entered price.
                        decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(y.ToString(), stock2, true));

                        //检测委托价格
                        if (txtPrice.Text.Trim().Equals(""))
                        {
                            // 限价报单
                            if (combOrderType.SelectedIndex == 0 || combOrderType.SelectedIndex == 2)
                            {
                                // Order type indices 0 and 2 require a price; for the other types
                                // a blank price passes.
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                                txtPrice.Focus();
                                return false;
                            }
                        }
                        else
                        {
                            // A typed price is checked only for indices 0 and 2; for the other
                            // types any text passes.
                            if (combOrderType.SelectedIndex == 0 || combOrderType.SelectedIndex == 2)
                            {
                                if (!decimal.TryParse(txtPrice.Text.Trim(), out x))
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                                    txtPrice.Focus();
                                    return false;
                                }
                                else
                                {
                                    // The price must be a whole number of ticks. 100.25 with a 0.5
                                    // tick leaves 0.25 and is refused. A zero tick makes % throw,
                                    // and the check fails in the catch.
                                    if (x % minPriceChange != 0)
                                    {
                                        GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍." + "委托价格=" + x + ";最小跳点=" + minPriceChange + ";行情价格=" + y + ";合约跳点=" + stock2.minPriceChange);
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                                        txtPrice.Focus();
                                        return false;
                                    }
                                    else
                                    {
                                        // Prices of zero or below are refused, except for product
                                        // types S and D.
                                        if (stock2.productType != "S" && stock2.productType != "D" && x <= 0)
                                        {
                                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                                            txtPrice.Focus();
                                            return false;
                                        }
                                        // A price at least ten times the reference asks for
                                        // confirmation, with Cancel as the default button. A
                                        // reference of 50 and a price of 500 prompt. With no
                                        // reference price (y is 0) this test is skipped.
                                        if (Math.Abs(x) >= Math.Abs(y) * 10 && y != 0)
                                        {
                                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100169", priceType), GlobalFunctions.getTxtByKey("Msg_Title_200018"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                            {
                                                txtPrice.Focus();
                                                return false;
                                            }
                                        }

                                    }
                                }
                            }
                        }
                        // The quantity must be present and parse to more than 0.
                        if (txtNumber.Text.Trim() == "")
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                            txtNumber.Focus();
                            return false;
                        }
                        else
                        {
                            if (GlobalFunctions.PaseInt(txtNumber.Text.Trim()) <= 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                                txtNumber.Focus();
                                return false;
                            }
                        }
                        // The validity rule is tested last, so its message appears only when the
                        // price and quantity have passed.
                        if (combValidDate.SelectedIndex == 1)
                        {
                            // 通用限价只支持限价、市价
                            if (combOrderType.SelectedIndex == 1 || combOrderType.SelectedIndex == 3)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100172"));
                                combOrderType.Focus();
                                return false;
                            }
                        }
                    }

                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Any exception, such as a null selection or a null market record, counts as
                // invalid input.
                return false;
            }
        }

        private void numericUpDown_TradeFutures_Buy_TriggerPrice_ValueChanged(object sender, EventArgs e)
        {
            // Both trigger spinners share stepTriggerPrice, each with its own box.
            stepTriggerPrice(sender as NumericUpDown, this.textBox_TradeFutures_Buy_TriggerPrice);
        }

        private void numericUpDown_TradeFutures_Sale_TriggerPrice_ValueChanged(object sender, EventArgs e)
        {
            stepTriggerPrice(sender as NumericUpDown, this.textBox_TradeFutures_Sale_TriggerPrice);
        }

        /// <summary>
        /// 触发价上下变动：空时取最新价，否则按当前价位的最小变动价位增减一档
        /// </summary>
        private void stepTriggerPrice(NumericUpDown numberUpDown, TextBox textBoxPrice)
        {
            try
            {
                if (numberUpDown == null || stock == null)
                {
                    return;
                }
                // A blank box takes the last price and returns, so the first click only fills the
                // box.
                if (string.IsNullOrEmpty(textBoxPrice.Text))
                {
                    textBoxPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                    return;
                }
                decimal tmpPice = GlobalFunctions.PaseDecimal(textBoxPrice.Text);
                int cDot = GlobalFunctions.getMoneyDotLength(stock, tmpPice);
                decimal pirceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(tmpPice.ToString(), stock, true));
                // Direction follows the same Value-versus-Text test as the price spinners. With a
                // 0.5 tick, 99.5 goes to 100 on up or 99 on down before formatting to the price's
                // decimal count.
                decimal next = numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text) ? tmpPice + pirceChange : tmpPice - pirceChange;
                // A result of exactly 0 clears the box.
                textBoxPrice.Text = next == 0 ? "" : GlobalFunctions.getFormatMoney(next.ToString(), cDot);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
