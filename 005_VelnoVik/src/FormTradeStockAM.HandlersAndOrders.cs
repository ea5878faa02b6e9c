/*
 * Handles the order-entry side of a stock trading form. It validates and assembles buy and sell
 * orders, either from the form's text boxes or from quick-order settings, and packs each one as a
 * NetInfo that carries a serialized OrderInfo. Each order is handed to InfoHandler as a
 * TradeStockAM_Send_OrderInfo event. The form keeps its buy/sell tab and tree menu in step, sends
 * menu picks to the search windows or to logout, registers itself in GlobalValues when activated
 * and unregisters when closed. FillBuy and FillSale load the shared stock into both sides, then
 * updateMaxBuyQuantity and calTradeMoney derive the buy limit and the order value from the account
 * balance, price and tick data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.XtraGrid.Views.Grid;
using WeifenLuo.WinFormsUI.Docking;
using VelnoVik;
using VelnoVik.search;
namespace VelnoVik
{
    /// <summary>
    /// 美股股票交易窗体
    /// </summary>
    public partial class FormTradeStockAM : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        #region 数据检查

        /// <summary>
        /// Checks the sell tab before an order is built and returns true only when every check
        /// passes. It stops at the first failure, shows that message and usually focuses the
        /// offending box. Any exception is logged and counts as a failure, so
        /// button_StockHK_Sale_Click never sends an order on an exception path.
        /// </summary>
        private bool checkDataSale()
        {
            try
            {
                // The code is checked first because every later check depends on resolving it to a
                // StockInfo.
                if (textBox_StockHK_Sale_Code.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    textBox_StockHK_Sale_Code.Focus();
                    return false;
                }
                // The typed code must resolve to a known stock, or the order is refused before any
                // account or price check runs.
                StockInfo s = GlobalFunctions.getStockInfoStockHK(textBox_StockHK_Sale_Code.Text.Trim());
                if (s == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                    textBox_StockHK_Sale_Code.Focus();
                    return false;
                }
                // The looked-up stock is adopted only when the form has none yet. When a stock is
                // already held, it is kept, and s serves only as the existence check for the typed
                // code.
                if (stock == null)
                {
                    stock = s;
                }
                // An account must exist for the stock's currency. The sell button later reads
                // accountNo from this same lookup, so passing here guarantees that lookup returns
                // an account.
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return false;
                }
                if (textBox_StockHK_Sale_OrderPrice.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100023"));
                    textBox_StockHK_Sale_OrderPrice.Focus();
                    return false;
                }
                // Price and quantity must each be non-empty and also parse to a strictly positive
                // number. For example, "0" or "-1" is rejected with the second message, not the
                // empty-field one.
                if (GlobalFunctions.PaseDecimal(textBox_StockHK_Sale_OrderPrice.Text.Trim()) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100024"));
                    textBox_StockHK_Sale_OrderPrice.Focus();
                    return false;
                }
                if (textBox_StockHK_Sale_OrderQuantity.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100025"));
                    textBox_StockHK_Sale_OrderQuantity.Focus();
                    return false;
                }
                // Quantity is parsed as an integer here, while price above is parsed as a decimal.
                if (GlobalFunctions.PaseInt(textBox_StockHK_Sale_OrderQuantity.Text.Trim()) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100026"));
                    textBox_StockHK_Sale_OrderQuantity.Focus();
                    return false;
                }
                // The quantity may not exceed the figure shown in the sellable-maximum box. For
                // example, with a maximum of "500", a quantity of "600" is rejected and "500"
                // passes.
                if (GlobalFunctions.PaseInt(textBox_StockHK_Sale_OrderQuantity.Text.Trim()) > GlobalFunctions.PaseInt(textBox_StockHK_Sale_Max.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                    textBox_StockHK_Sale_OrderQuantity.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Returning false here makes an unexpected error behave like a failed check, so no
                // order goes out.
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        #endregion

        #region 界面操作

        /// <summary>
        /// 关闭操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTradeStockAM_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体关闭操作");
                // Clears the global registration that WindowActived set, so no other code keeps
                // treating this closed form as the active trade window.
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeStockAM = null;
                // Removes the form from the shared form registry under the key it was added with.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 买入卖出tab切换回到，树型菜单选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_StockHK_Trade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体买入卖出tab切换操作");

                // Tab 0 is the buy page and tab 1 is the sell page. The matching tree node is
                // selected by name, and the loop stops at the first match. Setting SelectedNode in
                // code does not raise NodeMouseClick, so this cannot bounce back into the tree
                // handler.
                if (tabControl_StockHK_Trade.SelectedIndex == 0)
                {
                    foreach (TreeNode n in treeView_Menu.Nodes)
                    {
                        if (n.Name == "Buy")
                        {
                            treeView_Menu.SelectedNode = n;
                            break;
                        }
                    }
                }
                else if (tabControl_StockHK_Trade.SelectedIndex == 1)
                {
                    foreach (TreeNode n in treeView_Menu.Nodes)
                    {
                        if (n.Name == "Sale")
                        {
                            treeView_Menu.SelectedNode = n;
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
        /// 树型菜单选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_StockHK_Menu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体树型菜单选择操作");

                // Only a mouse click reaches this dispatch. Buy and Sale switch the tab, which in
                // turn reselects the tree node through the tab handler. The other names open their
                // search windows or log out, and a node with any other name does nothing.
                if (e.Node.Name == "Buy")
                {
                    tabControl_StockHK_Trade.SelectedIndex = 0;
                }
                else if (e.Node.Name == "Sale")
                {
                    tabControl_StockHK_Trade.SelectedIndex = 1;
                }
                else if (e.Node.Name == "Order")//查委托
                {
                    openOrderSearch();
                }
                else if (e.Node.Name == "GuaDan")//条件单
                {
                    openGuaDanSearch();
                }
                else if (e.Node.Name == "Fill")//查成交
                {
                    openFillSearch();
                }
                else if (e.Node.Name == "Hold")//查持仓
                {
                    openHoldSearch();
                }
                else if (e.Node.Name == "Account")//查帐户
                {
                    openAccountSearch();
                }
                else if (e.Node.Name == "Exit")//退出
                {
                    // Logout runs only when the user presses OK. Cancel, or closing the dialog,
                    // leaves the session open.
                    string s = GlobalFunctions.getTxtByKey("Msg_Content_100222");
                    if (MessageBox.Show(s, GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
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
        /// 改价格触发买入可买数量更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_StockHK_Buy_OrderPrice_TextChanged(object sender, EventArgs e)
        {
            // The maximum buy quantity is refreshed first, then the order value is recalculated
            // from the new price.
            updateMaxBuyQuantity();
            calTradeMoney();
        }

        /// <summary>
        /// 改价格触发卖出可买数量更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_StockHK_Sale_OrderPrice_TextChanged(object sender, EventArgs e)
        {
            // Same order of updates as on the buy side, but it refreshes the sellable maximum
            // instead of the buy maximum.
            updateMaxSaleQuantity();
            calTradeMoney();
        }

        /// <summary>
        /// 窗口激活方法
        /// </summary>
        public void WindowActived()
        {
            try
            {
                // A floating window that is neither the active content of its pane nor activated
                // leaves the global active-form state unchanged. This keeps an inactive floating
                // copy from taking over the active-form state.
                if (this.IsFloat && this.FloatPane.ActiveContent != this && !this.IsActivated)
                {
                    return;
                }
                this.Focus();
                // Records this form as the current trade window so that other parts of the
                // application send their actions here.
                GlobalValues.activedTradeFormKey = this.GetFromKey();
                GlobalValues.FormTradeStockAM = this;

                // Tells listeners which form became active. The payload is only this form's key,
                // and nothing is sent when no handler is attached.
                if (this.InfoHandler != null)
                {
                    InfoData s = new InfoData();
                    s.InfoType = InfoType.Common_SynchroForm;
                    s.Info = this.GetFromKey();
                    this.InfoHandler(this, new InfoEvent(s));
                }
                // The checkboxes are reloaded on every activation, so they reflect the setting
                // even if another window changed it.
                initFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化跟价选项
        /// </summary>
        public void initFollowPrice()
        {
            try
            {
                // Both follow-price boxes are set together from one shared setting, where "1"
                // means on and anything else means off. A change of Checked raises the
                // CheckedChanged handlers below, which write the same value back and call
                // updateFollowPrice.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_TradeStockHK_Buy_Price.Checked = true;
                    checkBox_TradeStockHK_Sale_Price.Checked = true;
                }
                else
                {
                    checkBox_TradeStockHK_Buy_Price.Checked = false;
                    checkBox_TradeStockHK_Sale_Price.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗体激活带的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTradeStockAM_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体激活操作");
                WindowActived();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变查询界面的排序方式
        /// </summary>
        public void changeSearchTabDisplay()
        {
            try
            {
                // Walks every loaded form and picks out the search windows by key. Keys 1004 to
                // 1008 are matched to the search form types they are cast to, and forms with other
                // keys are skipped.
                foreach (KeyValuePair<int, FormInterface> pair in GlobalValues.LoadFormList)
                {
                    // The cast is only valid when the form registered under this key is the
                    // matching search form type. Otherwise the call throws, and the catch ends the
                    // walk over the remaining forms.
                    if (pair.Value.GetFromKey() == 1004)
                    {
                        (pair.Value as FormSearchOrder).changeTabDisplay();
                    }
                    else if (pair.Value.GetFromKey() == 1005)
                    {
                        (pair.Value as FormSearchGuaDan).changeTabDisplay();
                    }
                    else if (pair.Value.GetFromKey() == 1006)
                    {
                        (pair.Value as FormSearchFill).changeTabDisplay();
                    }
                    else if (pair.Value.GetFromKey() == 1007)
                    {
                        (pair.Value as FormSearchHold).changeTabDisplay();
                    }
                    else if (pair.Value.GetFromKey() == 1008)
                    {
                        (pair.Value as FormSearchAccount).changeTabDisplay();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 跟价格控制，买入和卖出是否相同同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_TradeStockHK_Sale_Price_CheckedChanged(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("美股交易窗体卖出跟价选择操作");
            // Copies the state onto the buy box. A CheckBox raises CheckedChanged only when the
            // value actually changes, so the two handlers stop after one round instead of looping.
            // The shared setting is then saved with the new state.
            checkBox_TradeStockHK_Buy_Price.Checked = checkBox_TradeStockHK_Sale_Price.Checked;
            GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", checkBox_TradeStockHK_Buy_Price.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
            updateFollowPrice();
        }

        /// <summary>
        /// 跟价格控制，买入和卖出是否相同同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_TradeStockHK_Buy_Price_CheckedChanged(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("美股交易窗体买入跟价选择操作");

            // Mirrors the sell-side handler. Whichever box the user clicks, both boxes end up
            // equal, and one setting holds the result.
            checkBox_TradeStockHK_Sale_Price.Checked = checkBox_TradeStockHK_Buy_Price.Checked;
            GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", checkBox_TradeStockHK_Buy_Price.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
            updateFollowPrice();
        }



        /// <summary>
        /// 快速下单控制选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_quick_order_stockhk_CheckedChanged(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("美股交易窗体快速下单选择操作");

        }

        /// <summary>
        /// 快速下单
        /// </summary>
        /// <param name="type"></param>
        public void do_Quick(string type)
        {
            try
            {
                // Quick orders need a current stock. Without one, the call returns quietly without
                // showing a message.
                if (stock == null)
                {
                    return;
                }
                NetInfo data = new NetInfo();
                // The account is chosen by the stock's currency. When there is none, the user is
                // told which currency lacks an account and nothing is sent.
                ZiJinInfo z = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                if (z == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return;
                }
                data.accountNo = z.accountNo;
                data.exchangeCode = stock.jiaoyisuo;
                data.code = CommandCode.OrderStockHK;
                data.clientNo = GlobalValues.CurrentUserStockAM;
                data.todayCanUse = userType;

                // The local number is drawn before the side, quantity and price checks below, so
                // it is taken even for calls that return early.
                data.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                OrderInfo order = new OrderInfo();
                order.exchangeCode = stock.jiaoyisuo;
                order.code = stock.code;
                // Only the prefix decides the side, "1" for buy and "2" for sell. Any type that
                // starts with neither is logged and dropped.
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
                // Quantity is given in lots: the lot size times a configured multiple for the
                // slot. For example, FLotSize "100" with a configured volume of "3" gives 300
                // shares.
                int lot = GlobalFunctions.PaseInt(stock.FLotSize);
                int orderNum = 0;
                string orderPriceSource = "";
                string orderPriceType = "";
                // Only the exact types buy1, buy2, sale1 and sale2 have settings. A type such as
                // "buy3" passes the prefix check, matches no branch, and ends with orderNum 0.
                if (type == "buy1")
                {
                    orderNum = lot * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_vol_stockam", GlobalValues.SelfParamSetConfig));
                    orderPriceSource = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_price_stockam", GlobalValues.SelfParamSetConfig);
                    orderPriceType = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_1_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    orderNum = lot * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_vol_stockam", GlobalValues.SelfParamSetConfig));
                    orderPriceSource = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_price_stockam", GlobalValues.SelfParamSetConfig);
                    orderPriceType = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_buy_2_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    orderNum = lot * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_vol_stockam", GlobalValues.SelfParamSetConfig));
                    orderPriceSource = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_price_stockam", GlobalValues.SelfParamSetConfig);
                    orderPriceType = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_1_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    orderNum = lot * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_vol_stockam", GlobalValues.SelfParamSetConfig));
                    orderPriceSource = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_price_stockam", GlobalValues.SelfParamSetConfig);
                    orderPriceType = GlobalFunctions.getIniValueFromDic("quickstockam", "quick_sale_2_ordertype_stockam", GlobalValues.SelfParamSetConfig);
                }
                // A zero quantity stops the order. This covers an unknown slot, as well as a lot
                // size or multiple that parses to 0.
                if (orderNum == 0)
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }
                order.orderNumber = orderNum.ToString();

                // The price comes from the stock's data, using the price source configured for
                // this slot. An empty string means no usable price, and the order is dropped with
                // a log line.
                string price = GlobalFunctions.getQuickPrice(stock, type, orderPriceSource);
                if (price == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                order.orderPrice = price;
                order.priceType = orderPriceType;
                // These fixed fields carry the same values as the manual buy and sell buttons, so
                // quick and manual orders differ only in side, quantity, price and price type.
                order.FIsRiskOrder = "C";
                order.accountNo = data.accountNo;
                order.validDate = "1";
                order.userId = data.clientNo;
                data.infoT = order.MyToString();

                InfoData infoData = new InfoData();
                infoData.Info = data;
                infoData.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                // Quick orders are sent at once, with no confirmation dialog and no clearing of
                // the entry fields, unlike the buttons.
                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改了买入或卖出的下单数量的时候需要兑换对应的能买和资金的计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_StockHK_Buy_OrderQuantity_TextChanged(object sender, EventArgs e)
        {
            calTradeMoney();
        }

        /// <summary>
        /// 改了买入或卖出的下单数量的时候需要兑换对应的能买和资金的计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_StockHK_Sale_OrderQuantity_TextChanged(object sender, EventArgs e)
        {
            calTradeMoney();
        }

        /// <summary>
        /// 键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTradeStockAM_KeyUp(object sender, KeyEventArgs e)
        {

        }
        #endregion

        #region 处理逻辑

        /// <summary>
        /// 下单买入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_StockHK_Buy_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体买入按钮操作");

                // An order is built only when checkDataBuy returns true. Otherwise that check has
                // already told the user what is wrong.
                if (checkDataBuy())
                {
                    NetInfo data = new NetInfo();
                    // The account is looked up again by the stock's currency, not read from a
                    // stored value.
                    data.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    data.code = CommandCode.OrderStockHK;
                    data.clientNo = GlobalValues.CurrentUserStockAM;
                    data.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                    data.exchangeCode = stock.jiaoyisuo;
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;
                    order.code = stock.code;
                    order.buySale = "1";
                    order.orderNumber = textBox_StockHK_Buy_OrderQuantity.Text;
                    order.orderPrice = textBox_StockHK_Buy_OrderPrice.Text;
                    // The price type comes from the selected combo item. If nothing is selected,
                    // the cast or member access throws, the catch logs it, and no order is sent.
                    order.priceType = ((ComboboxInfo)comboBox_OrderType_StockHK_Buy.SelectedItem).value;
                    order.FIsRiskOrder = "C";
                    order.accountNo = data.accountNo;
                    order.validDate = "1";
                    order.userId = data.clientNo;
                    data.infoT = order.MyToString();

                    // The confirmation dialog appears only when the notice setting is "1". With
                    // any other value the order goes out at once.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        GlobalFunctions.getContractInfoStockAM(order.code);
                        GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        // The summary shows the name, code, side, the order type text as the combo
                        // shows it, price and quantity. Cancel, or closing an OK/Cancel box,
                        // returns before anything is sent.
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_Code_1") + order.code + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockHK_Buy.Text + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order.orderPrice + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order.orderNumber + "\r\n" +
                            GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End"), GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    // The order is handed to the listener as a send request and is not transmitted
                    // from this form directly.
                    InfoData infoData = new InfoData();
                    infoData.Info = data;
                    infoData.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(infoData));

                    // After sending, the entry fields are cleared unless the keep-data setting is
                    // "1". If the user cancels the dialog, the fields stay as they were.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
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
        /// 下单卖出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_StockHK_Sale_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股交易窗体卖出按钮操作");

                // checkDataSale has already ensured that a stock is set and that an account exists
                // for its currency, so the lookup below finds an account.
                if (checkDataSale())
                {
                    NetInfo data = new NetInfo();
                    data.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    data.code = CommandCode.OrderStockHK;
                    data.clientNo = GlobalValues.CurrentUserStockAM;
                    data.localSystemCode = GlobalFunctions.getNextLocalNumberStockAM();
                    data.exchangeCode = stock.jiaoyisuo;
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;
                    order.code = stock.code;
                    order.buySale = "2";
                    order.orderNumber = textBox_StockHK_Sale_OrderQuantity.Text;
                    order.orderPrice = textBox_StockHK_Sale_OrderPrice.Text;
                    // Same combo rule as on the buy side: without a selected item the order is not
                    // sent.
                    order.priceType = ((ComboboxInfo)comboBox_OrderType_StockHK_Sale.SelectedItem).value;
                    order.FIsRiskOrder = "C";
                    order.accountNo = data.accountNo;
                    order.validDate = "1";
                    order.userId = data.clientNo;
                    data.infoT = order.MyToString();

                    // The sell confirmation differs from the buy one only in the side and in which
                    // combo's text it shows.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        GlobalFunctions.getContractInfoStockAM(order.code);
                        GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_Code_1") + order.code + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockHK_Sale.Text + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order.orderPrice + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order.orderNumber + "\r\n" +
                            GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End"), GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }


                    // Sent through the same event type as buy orders. The side is carried only by
                    // buySale "2" inside the serialized order.
                    InfoData infoData = new InfoData();
                    infoData.Info = data;
                    infoData.InfoType = InfoType.TradeStockAM_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(infoData));

                    // The same keep-data rule as the buy button decides whether the fields are
                    // cleared after a send.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 功能函数

        /// <summary>
        /// 填充买入窗口
        /// </summary>
        /// <param name="order"></param>
        private void FillBuy(OrderInfo order)
        {
            try
            {
                // With no current stock, nothing is filled and the order argument is ignored.
                if (stock != null)
                {
                    textBox_StockHK_Buy_Code.Text = stock.code;
                    textBox_StockHK_Buy_Name.Text = stock.name;
                    comboBox_OrderType_StockHK_Buy.SelectedIndex = 0;


                    // When txtbuychangeflag is set, the unit and quantity boxes are replaced by
                    // getDefaultOrderNumber for side "1", with the current text passed in. The
                    // flag is cleared either way, so the defaults are applied at most once until
                    // something sets it again.
                    if (txtbuychangeflag == true)
                    {
                        textBox_StockHK_Buy_Unit.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_StockHK_Buy_Unit.Text);
                        textBox_StockHK_Buy_OrderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_StockHK_Buy_OrderQuantity.Text);
                        txtbuychangeflag = false;
                    }
                    else
                    {
                        txtbuychangeflag = false;
                    }


                    // The sell side is updated only when it shows a different code, so a sell
                    // entry already set up for this stock keeps its values.
                    if (textBox_StockHK_Sale_Code.Text.Trim() != stock.code)
                    {
                        textBox_StockHK_Sale_Code.Text = stock.code;
                        textBox_StockHK_Sale_Name.Text = stock.name;
                        comboBox_OrderType_StockHK_Sale.SelectedIndex = 0;

                        if (txtsalechangeflag == true)
                        {
                            textBox_StockHK_Sale_Unit.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", textBox_StockHK_Sale_Unit.Text);
                            textBox_StockHK_Sale_OrderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", textBox_StockHK_Sale_OrderQuantity.Text);
                            txtsalechangeflag = false;
                        }
                        else
                        {
                            txtsalechangeflag = false;
                        }
                    }

                    // Setting the price text raises its TextChanged handler, which already updates
                    // the maximum quantity and the order value. The explicit calls at the end
                    // repeat them once the numeric controls are set.
                    textBox_StockHK_Buy_OrderPrice.Text = order.orderPrice;
                    // The spinner is set to one lot. A lot size outside the spinner's minimum and
                    // maximum makes the Value setter throw, and the catch then skips the updates
                    // below.
                    numericUpDown_StockHK_Buy_OrderQuantity.Value = GlobalFunctions.PaseInt(stock.FLotSize);
                    numericUpDown_StockHK_Buy_OrderPrice.Increment = GlobalFunctions.PaseDecimal(stock.FLotSize);
                    numericUpDown_StockHK_Buy_OrderPrice.DecimalPlaces = 0;

                    // Recomputed after the price and controls are in place, so the maximum and the
                    // value match the filled order.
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
        /// 填充卖出窗口
        /// </summary>
        /// <param name="order"></param>
        private void FillSale(OrderInfo order)
        {
            try
            {
                if (stock != null)
                {
                    // Mirror of FillBuy. The buy side is copied only when it shows a different
                    // code, and its default-quantity flag is handled the same way.
                    if (textBox_StockHK_Buy_Code.Text.Trim() != stock.code)
                    {
                        textBox_StockHK_Buy_Code.Text = stock.code;
                        textBox_StockHK_Buy_Name.Text = stock.name;
                        comboBox_OrderType_StockHK_Buy.SelectedIndex = 0;

                        if (txtbuychangeflag == true)
                        {
                            textBox_StockHK_Buy_Unit.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_StockHK_Buy_Unit.Text);
                            textBox_StockHK_Buy_OrderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_StockHK_Buy_OrderQuantity.Text);
                            txtbuychangeflag = false;
                        }
                        else
                        {
                            txtbuychangeflag = false;
                        }

                    }

                    // The sell side is always overwritten with the current stock and resets its
                    // order type to the first entry.
                    textBox_StockHK_Sale_Code.Text = stock.code;
                    textBox_StockHK_Sale_Name.Text = stock.name;
                    comboBox_OrderType_StockHK_Sale.SelectedIndex = 0;

                    // Defaults for side "2" are applied only while txtsalechangeflag is set, and
                    // the flag is cleared in every case.
                    if (txtsalechangeflag == true)
                    {
                        textBox_StockHK_Sale_Unit.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", textBox_StockHK_Sale_Unit.Text);
                        textBox_StockHK_Sale_OrderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", textBox_StockHK_Sale_OrderQuantity.Text);
                        txtsalechangeflag = false;
                    }
                    else
                    {
                        txtsalechangeflag = false;
                    }
                    // As in FillBuy, setting the price text triggers the sell price handler before
                    // the explicit recalculation below.
                    textBox_StockHK_Sale_OrderPrice.Text = order.orderPrice;
                    numericUpDown_StockHK_Sale_OrderQuantity.Value = GlobalFunctions.PaseInt(stock.FLotSize);
                    numericUpDown_StockHK_Sale_OrderPrice.Increment = GlobalFunctions.PaseDecimal(stock.FLotSize);
                    numericUpDown_StockHK_Sale_OrderPrice.DecimalPlaces = 0;

                    updateMaxSaleQuantity();
                    calTradeMoney();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更新资金信息
        /// </summary>
        public void updateAccountInfo()
        {
            try
            {
                // A null account leaves all fund fields as they are.
                if (account != null)
                {
                    decimal dke = GlobalFunctions.PaseDecimal(account.userBalance);


                    // Account values are copied as the raw strings received. The balance box is
                    // later rewritten in formatted form by updateMaxBuyQuantity.
                    textBox_todayCanUse.Text = account.todayCanUse;
                    textBox_StockHK_Buy_Total.Text = account.userBalance;
                    textBox_credit.Text = account.credit;
                    textBox_freezenMoney.Text = account.freezenMoney;
                    // The value and fee boxes are blanked because they belong to the order being
                    // typed, not to the account snapshot.
                    textBox_TradeMoney.Text = "";
                    textBox_TradeFee.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 计算买入卖出的成交金额
        /// </summary>
        public void calTradeMoney()
        {
            try
            {
                // The page is chosen by the selected tab: 0 reads the buy boxes, and any other
                // index reads the sell boxes.
                if (tabControl_StockHK_Trade.SelectedIndex == 0)
                {
                    decimal price = GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderPrice.Text);
                    int quantity = GlobalFunctions.PaseInt(textBox_StockHK_Buy_OrderQuantity.Text);
                    // When the price or quantity is zero, the value box keeps its previous text
                    // instead of being cleared.
                    if (price != 0 && quantity != 0)
                    {
                        // The value is price times quantity, formatted to moneyDotLen decimals.
                        // For example, price 12.5 and quantity 200 give 2500.
                        decimal tradeMoney = price * quantity;
                        textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney(tradeMoney + "", GlobalValues.moneyDotLen);
                    }
                }
                else
                {
                    decimal price = GlobalFunctions.PaseDecimal(textBox_StockHK_Sale_OrderPrice.Text);
                    int quantity = GlobalFunctions.PaseInt(textBox_StockHK_Sale_OrderQuantity.Text);
                    if (price != 0 && quantity != 0)
                    {
                        decimal tradeMoney = price * quantity;
                        textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney(tradeMoney + "", GlobalValues.moneyDotLen);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 计算最大可买数量
        /// </summary>
        public void updateMaxBuyQuantity()
        {
            try
            {
                // Both the account and the stock are needed. Without either one, neither the
                // maximum nor the balance box is touched.
                if (account != null && stock != null)
                {
                    decimal total = GlobalFunctions.PaseDecimal(account.userBalance);
                    decimal c = GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderPrice.Text);

                    // The tick entry for the typed price supplies the per-tick value used to turn
                    // a price into money per share.
                    CommonClassLib.UpperTick tick = stock.getUpperTickStockHK(c, true);
                    if (tick != null)
                    {
                        // The money needed per share is the tick value divided by the tick size,
                        // times the real price. For example, tick value 1, tick size 0.01 and real
                        // price 10 give 1000. A tick size of 0 throws, and the catch leaves both
                        // boxes unchanged.
                        decimal needMoney = GlobalFunctions.PaseDecimal(tick.FProductDot) / GlobalFunctions.PaseDecimal(tick.FUpperTick) * GlobalFunctions.getRealPriceStockHK(stock, c);
                        if (needMoney != decimal.Zero)
                        {
                            // The cast truncates toward zero. For example, a balance of 25,500
                            // over 1000 per share gives 25. A quotient beyond the int range throws
                            // and is caught.
                            int maxBuy = (int)(total / needMoney);
                            // A negative balance would give a negative count, so it is clamped to
                            // 0. For example, -1500 / 1000 gives -1, which becomes 0.
                            if (maxBuy < 0)
                            {
                                maxBuy = 0;
                            }
                            textBox_StockHK_Buy_Max.Text = maxBuy.ToString();
                        }
                    }
                    // The balance box is refreshed even when no tick or price was usable, so it
                    // always shows the formatted balance while the maximum may keep its old value.
                    textBox_StockHK_Buy_Total.Text = GlobalFunctions.getFormatMoney(total.ToString(), GlobalValues.moneyDotLen);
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
