/*
 * Turns key presses on a Hong Kong stock trading form into actions, sends one-key quick orders,
 * and validates a manual order before it is placed. The key-up handler branches on the quick-order
 * checkbox. When it is checked, hotkeys read from the "quickstockhk" settings call do_Quick with
 * "buy1", "buy2", "sale1" or "sale2". When it is unchecked, B and S start a manual order, K turns
 * quick mode on and Tab moves focus around the form. do_Quick builds an OrderInfo from the current
 * `stock` field, the settings and the rate box, and hands it to InfoHandler as a
 * TradeStockHK_Send_OrderInfo event. checkData runs the manual-order checks; on the first failure
 * it shows a message, usually focuses the control at fault, and returns false.
 */
using System;
using System.Runtime.Remoting.Contexts;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;
using GroupTradeLib;
using BaseLib.Bean;
using BaseLib.Input;

namespace VelnoVik
{
    /// <summary>
    /// 用于港股交易的窗体
    /// </summary>
    public partial class FormTradeStockHKOld : DummyDoc, FormInterface
    {
        #region 添加事件处理
        /// <summary>
        /// 快捷键处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTradeStockHKOld_KeyUp(object sender, KeyEventArgs e)
        {
            // Any exception thrown while handling the key is logged here and not passed back to
            // the form's message loop.
            try
            {
                // Keys are handled only while this form is the active content of its docking pane,
                // so a key press in another document in the same pane does nothing here.
                if (checkBox_quick_order_stockHK.Checked && this.Pane.ActiveContent == this )
                {
                    // In quick mode, Tab and Return only swap focus between the checkbox and the
                    // rate box. The early return keeps them from also being tested against the
                    // configured hotkeys below.
                    if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                    {
                        #region 快捷下单TAB键切换操作
                        if (checkBox_quick_order_stockHK.Focused)
                        {
                            textBox_quickorder_rate.Focus();
                        }
                        else if (textBox_quickorder_rate.Focused)
                        {
                            checkBox_quick_order_stockHK.Focus();
                        }
                        #endregion
                        return;
                    }

                    // K leaves quick mode. Unchecking the box and then calling its click handler
                    // with null arguments runs the same code path as a mouse click.
                    if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("港股交易窗体老版K键操作");
                        checkBox_quick_order_stockHK.Checked = false;
                        checkBox_quick_order_stockHK_Click(null, null);
                    }
                    else
                    {
                        // The four hotkey slots are read from GlobalValues.SelfParamSetConfig on
                        // every key-up, so the current value in that dictionary is always the one
                        // used. A blank or whitespace-only setting turns the slot off.
                        string quick_buy_1_key_stockhk = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                        #region 快捷买-1键操作
                        if (!quick_buy_1_key_stockhk.Trim().Equals(""))
                        {
                            GlobalFunctions.logOperation("港股交易窗体老版买入快捷键1操作");

                            Keys keys = Keys.None;
                            // The setting's name is looked up first in keybordMap and then in
                            // littleKeybordMap, so a key listed in either map can fire the order.
                            // The four slots are tested one after another, not as else-if, so two
                            // slots bound to the same key both place an order on one press.
                            if (GlobalValues.keybordMap.TryGetValue(quick_buy_1_key_stockhk, out keys) && e.KeyCode == keys)
                            {
                                do_Quick("buy1");
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_1_key_stockhk, out keys) && e.KeyCode == keys)
                            {
                                do_Quick("buy1");
                            }
                        }
                        #endregion

                        // Second buy slot, same lookup as the first; a match sends "buy2", which
                        // reads its own price and order-type settings in do_Quick.
                        string quick_buy_2_key_stockhk = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                        #region 快捷买-2键操作
                        if (!quick_buy_2_key_stockhk.Trim().Equals(""))
                        {
                            GlobalFunctions.logOperation("港股交易窗体老版买入快捷键2操作");

                            Keys keys = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(quick_buy_2_key_stockhk, out keys) && e.KeyCode == keys)
                            {
                                do_Quick("buy2");
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_2_key_stockhk, out keys) && e.KeyCode == keys)
                            {
                                do_Quick("buy2");
                            }
                        }
                        #endregion

                        // First sell slot; a match sends "sale1", which do_Quick caps to the
                        // sellable holding.
                        string quick_sale_1_key_stockhk = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_key_stockhk", GlobalValues.SelfParamSetConfig);
                        #region 快捷卖-1键操作
                        if (!quick_sale_1_key_stockhk.Trim().Equals(""))
                        {
                            GlobalFunctions.logOperation("港股交易窗体老版卖出快捷键1操作");

                            Keys keys = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(quick_sale_1_key_stockhk, out keys) && e.KeyCode == keys)
                            {
                                do_Quick("sale1");
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_1_key_stockhk, out keys) && e.KeyCode == keys)
                            {
                                do_Quick("sale1");
                            }
                        }
                        #endregion

                        // Second sell slot, same lookup; a match sends "sale2".
                        string quick_sale_2_key_stockhk = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_key_stockhk", GlobalValues.SelfParamSetConfig);
                        #region 快捷卖-2键操作
                        if (!quick_sale_2_key_stockhk.Trim().Equals(""))
                        {
                            GlobalFunctions.logOperation("港股交易窗体老版卖出快捷键2操作");

                            Keys keys = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(quick_sale_2_key_stockhk, out keys) && e.KeyCode == keys)
                            {
                                do_Quick("sale2");
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_2_key_stockhk, out keys) && e.KeyCode == keys)
                            {
                                do_Quick("sale2");
                            }
                        }
                        #endregion
                    }
                }
                else if (!checkBox_quick_order_stockHK.Checked && this.Pane.ActiveContent == this)
                {
                    // While the stock code box has focus, B, S and K are letters being typed into
                    // the code, so they must not place orders or toggle quick mode.
                    if (zdTextBox_Code.ContainsFocus)
                    {
                        if (e.KeyCode == Keys.B || e.KeyCode == Keys.S || e.KeyCode == Keys.K)
                        {
                            return;
                        }
                    }
                    // B and S open a manual order only when isInput() is false and a Hong Kong
                    // trading user is logged in (CurrentUserStockHK is non-empty).
                    if (e.KeyCode == Keys.B && !isInput() && !(string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK)))
                    {
                        GlobalFunctions.logOperation("港股交易窗体老版B键操作");
                        DoOrderBuy();
                    }
                    else if (e.KeyCode == Keys.S && !isInput() && !(string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK)))
                    {
                        GlobalFunctions.logOperation("港股交易窗体老版S键操作");
                        DoOrderSale();
                    }
                    else if (e.KeyCode == Keys.K && checkBox_quick_order_stockHK.Visible)
                    {
                        GlobalFunctions.logOperation("港股交易窗体老版K键操作");
                        checkBox_quick_order_stockHK.Checked = true;
                        checkBox_quick_order_stockHK_Click(null, null);
                    }
                    else if (e.KeyCode == Keys.Tab)
                    {
                        #region TAB键切换操作
                        // When doEnterFlag is false, this Tab is used up only to set the flag back
                        // to true, and focus moves on the next Tab.
                        if (!doEnterFlag)
                        {
                            doEnterFlag = true;
                            return;
                        }
                        // Order-entry focus cycle: quick checkbox → code → direction → order type
                        // → price → quantity → buy or sell button → quick checkbox. From the
                        // exchange combo, focus also goes to the code box.
                        if (checkBox_quick_order_stockHK.Focused)
                        {
                            zdTextBox_Code.Focus();
                            // needSelectAll is set only when arriving from the checkbox, not from
                            // the exchange combo.
                            zdTextBox_Code.needSelectAll = true;
                        }
                        else if (comboBox_exchange.Focused)
                        {
                            zdTextBox_Code.Focus();
                        }
                        else if (zdTextBox_Code.ContainsFocus)
                        {
                            if (e.KeyCode == Keys.Return)
                            {
                                return;
                            }
                            else
                            {
                                textBox_direct.Focus();
                            }
                        }
                        else if (textBox_direct.Focused)
                        {
                            comboBox_OrderType_StockHK_Buy.Focus();
                        }
                        else if (comboBox_OrderType_StockHK_Buy.Focused)
                        {
                            textBox_OrderPrice.Focus();
                        }
                        else if (textBox_OrderPrice.Focused)
                        {
                            textBox_orderQuantity.Focus();
                            // Thousands separators are removed as focus enters the quantity box,
                            // so the user edits plain digits. checkData also strips commas before
                            // it parses.
                            textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
                        }
                        else if (textBox_orderQuantity.Focused)
                        {
                            // The button that gets focus follows the direction text. If that text
                            // matches neither the buy nor the sell constant, focus stays on the
                            // quantity box.
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                zdButton_buy.Focus();
                            }
                            else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                zdButton_sale.Focus();
                            }
                        }
                        else if (zdButton_buy.Focused || zdButton_sale.Focused)
                        {
                            checkBox_quick_order_stockHK.Focus();
                        }
                        else if (cmb_userId.textBox.Focused)
                        {
                            // When clickFlag is set, one Tab clears it without moving focus off
                            // the user-id box. The password box below follows the same rule.
                            if (clickFlag)
                            {
                                clickFlag = false;
                            }
                            else
                            {
                                textBox_pwd.Focus();
                            }
                        }
                        else if (textBox_pwd.Focused)
                        {
                            if (clickFlag)
                            {
                                clickFlag = false;
                            }
                            else
                            {
                                checkBox_SaveUser.Focus();
                            }
                        }
                        else if (checkBox_SaveUser.Focused)
                        {
                            // Login panel cycle: user → password → save-user → save-password (only
                            // when save-user is checked and save-password is visible) → login
                            // button → user.
                            if (checkBox_SaveUser.Checked)
                            {
                                if (checkBox_SavePwd.Visible)
                                {
                                    checkBox_SavePwd.Focus();
                                }
                                else
                                {
                                    FormLoginPanel_button_Login.Focus();
                                }
                            }
                            else
                            {
                                FormLoginPanel_button_Login.Focus();
                            }
                        }
                        else if (checkBox_SavePwd.Focused)
                        {
                            FormLoginPanel_button_Login.Focus();
                        }
                        else if (FormLoginPanel_button_Login.Focused)
                        {
                            cmb_userId.textBox.Focus();
                        }
                        // Tab is marked handled in every branch that reaches here. Only the
                        // doEnterFlag early return leaves it unhandled.
                        e.Handled = true;
                        #endregion
                    }
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        #endregion

        /// <summary>
        /// 进行快速报单
        /// </summary>
        /// <param name="type"></param>
        public void do_Quick(string type)
        {
            try
            {
                #region 快捷报单
                // With no stock selected, a quick key does nothing and shows no message.
                if (stock == null)
                {
                    return;
                }
                string timeStr = "";
                // istradeCan fills timeStr with the text to show when trading is not allowed now;
                // focus then goes back to the code box.
                if (!GlobalFunctions.istradeCan(stock, ref timeStr))
                {
                    MessageBox.Show(timeStr);
                    zdTextBox_Code.Focus();
                    return;
                }

                NetInfo info = new NetInfo();
                // Orders need a funds account in the stock's currency. If there is none, the
                // message names stock.currencyNo and the order is dropped.
                ZiJinInfo zj = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                if (zj == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return;
                }
                // NetInfo is the outer envelope: account, exchange, command code and client. The
                // OrderInfo built below is turned into a string and stored in info.infoT at the
                // end.
                info.accountNo = zj.accountNo;
                info.exchangeCode = stock.jiaoyisuo;
                info.code = CommandCode.OrderStockHK;
                info.clientNo = GlobalValues.CurrentUserStockHK;
                info.todayCanUse = FormTradeStockHK.userType;
                // The local order number is taken before the quantity, holding and price checks,
                // so it is requested even for quick orders those checks later abort.
                info.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();

                OrderInfo order = new OrderInfo();
                order.exchangeCode = stock.jiaoyisuo;
                order.code = stock.code;
                // Only the prefix of the type sets the direction. buySale holds the
                // BuySellDirection value as an integer string. Any type that starts with neither
                // "buy" nor "sale" is logged and ignored.
                if (type.StartsWith("buy"))
                {
                    order.buySale = (Convert.ToInt32(BuySellDirection.Buy)).ToString();
                }
                else if (type.StartsWith("sale"))
                {
                    order.buySale = (Convert.ToInt32(BuySellDirection.Sell)).ToString();
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }
                // The lot size is used below only to round a capped sell quantity down to whole
                // lots.
                int intlot = GlobalFunctions.PaseInt(stock.FLotSize);

                string quantity = "0";
                string price = "";
                string priceType = "";
                #region 各种订单参数处理


                // Each slot takes the default quantity for its direction and its own price and
                // order-type settings. For example, "sale2" reads quick_sale_2_price_stockhk and
                // quick_sale_2_ordertype_stockhk.
                if (type == "buy1")
                {
                    quantity = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    quantity = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_buy_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    quantity = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_price_stockhk", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_1_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    quantity = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    price = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_price_stockhk", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockhk", "quick_sale_2_ordertype_stockhk", GlobalValues.SelfParamSetConfig);
                }
                #endregion
                // An empty rate box is treated as a multiplier of 1, and "1" is written back into
                // the box.
                if (string.IsNullOrEmpty(textBox_quickorder_rate.Text))
                {
                    textBox_quickorder_rate.Text = "1";
                }
                // A rate of zero or less stops the order and puts focus on the rate box so it can
                // be corrected.
                if (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420"));
                    textBox_quickorder_rate.Focus();
                    return;
                }
                // The default quantity is multiplied by the rate. For example, a default of 500
                // with rate 3 gives "1500". A product of zero is logged and the order dropped with
                // no message.
                quantity = (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) * GlobalFunctions.PaseInt(quantity)).ToString();
                if (quantity == "0")
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }
                if (order.buySale == ((int)BuySellDirection.Sell).ToString())
                {
                    #region 检查最大可卖数量
                    int maxNumber = 0;
                    // The sellable volume comes from the first holding row whose commodity number
                    // equals the stock code. With no such row, maxNumber stays 0.
                    HoldInfoDispStockHK hold = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                    if (hold != null)
                    {
                        maxNumber = GlobalFunctions.PaseInt(hold.FCanTradeVol);
                    }

                    // Only when the request exceeds the sellable volume and the lot size is
                    // positive is the quantity cut to the largest whole-lot amount held. Example:
                    // 1700 sellable, lot 500 → 1700 − 1700 % 500 = 1500. With lot size 0, the
                    // quantity is left unchanged.
                    if (GlobalFunctions.PaseInt(quantity) > maxNumber && intlot > 0)
                    {
                        quantity = (maxNumber - maxNumber % intlot).ToString();
                    }
                    // If the cut leaves nothing, as with 300 sellable and a lot of 500, or no
                    // holding at all, the user is told and no order is sent.
                    if (quantity == "0")
                    {
                        GlobalFunctions.logOperation("可卖数量为0，快速下单类型：" + type);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                        return;
                    }
                    #endregion
                }
                // getQuickPrice turns the slot's price setting into an actual price for this
                // stock. An empty result is only logged, with no message to the user.
                string orderPrice = GlobalFunctions.getQuickPrice(stock, type, price);
                if (orderPrice == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                order.orderNumber = quantity;
                order.orderPrice = orderPrice;
                order.priceType = priceType;
                order.FIsRiskOrder = "C";

                order.accountNo = info.accountNo;
                order.validDate = "1";//默认为当日有效
                order.userId = info.clientNo;
                // The order is turned into a string only after every field is set. Any field
                // assigned after this line would not reach the envelope.
                info.infoT = order.MyToString();
                //报单
                BaseLib.InfoData infodata = new BaseLib.InfoData();
                infodata.Info = info;
                infodata.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                // Sending is left to InfoHandler's subscribers. This form only raises the event
                // carrying the envelope.
                InfoHandler.Invoke(this, new BaseLib.InfoEvent(infodata));
                #endregion
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        #region 验证值的有效性
        /// <summary>
        /// 验证值的有效性
        /// </summary>
        /// <returns></returns>
        private bool checkData(BuySellDirection buySaleFlag)
        {
            // Each check that fails shows a message and returns false at once. Any exception is
            // logged and also counts as invalid input.
            try
            {
                #region 检查数据

                // The same currency funds-account check as in do_Quick, run first so no field
                // checks happen without an account.
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)//检查是否有相关币种的资金账号
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return false;
                }
                if (string.IsNullOrEmpty(textBox_direct.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    textBox_direct.Focus();
                    return false;
                }
                else
                {
                    // If the direction text does not match the button pressed, and
                    // common_order_auto_direct_flag is "1", the text and its colour are switched
                    // to the pressed side. Example: the text shows buy and the sell button was
                    // pressed, so it becomes sale in the sell colour. Without that flag, the order
                    // is rejected.
                    string direct = textBox_direct.Text;
                    if ((direct == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == BuySellDirection.Sell)
                        || (direct == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == BuySellDirection.Buy))
                    {
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                direct = GlobalConstants.TRADE_BUYSALE_SALE;
                                textBox_direct.ForeColor = GlobalValues.saleForeColor;
                            }
                            else
                            {
                                direct = GlobalConstants.TRADE_BUYSALE_BUY;
                                textBox_direct.ForeColor = GlobalValues.buyForeColor;
                            }
                            textBox_direct.Text = direct;
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                            textBox_direct.Focus();
                            return false;
                        }
                    }
                }
                if (string.IsNullOrEmpty(comboBox_OrderType_StockHK_Buy.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100161"));
                    comboBox_OrderType_StockHK_Buy.Focus();
                    return false;
                }
                // An empty code is rejected. A code found in ContractListStockHK fills the name
                // box from the current stock's name.
                if (!string.IsNullOrEmpty(zdTextBox_Code.Text))
                {
                    ContractStockHK co = GlobalValues.ContractListStockHK.FirstOrDefault(p => p.FCommodityNo == zdTextBox_Code.Text);
                    if (co != null)
                    {
                        textBox_StockHK_Name.Text = stock.name;
                    }
                    else
                    {
                        textBox_StockHK_Name.Text = "";
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                        zdTextBox_Code.Focus();
                    }
                }
                else
                {
                    textBox_StockHK_Name.Text = "";
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    zdTextBox_Code.Focus();
                    return false;
                }


                decimal price = new decimal();

                // The market price falls back in order: current price, then the opposite side's
                // quote (a buy uses the sell quote), then the same side's quote, then the previous
                // trade price. It feeds the tick size and the log text.
                StockInfo info = GlobalFunctions.getStockInfoStockHK(zdTextBox_Code.Text);
                decimal marketPrice = GlobalFunctions.PaseDecimal(info.currPrice);
                if (marketPrice == new decimal())
                {
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info.salePrice));
                    }
                    else
                    {
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info.buyPrice));
                    }
                    if (marketPrice == new decimal())
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info.buyPrice));
                        }
                        else
                        {
                            marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info.salePrice));
                        }
                    }
                    if (marketPrice == new decimal())
                    {
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info.oldTradePrice));
                    }
                }
                decimal MinPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(marketPrice.ToString(), info, true));

                // The price checks below are skipped when the order type's SelectedValue is "2" or
                // "6". In that case price stays 0 and is passed as "0" to the quantity limits
                // further down.
                if (comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2"
                    && comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                {
                    #region 检查价格是否有效

                    if (textBox_OrderPrice.Text.Trim().Equals(""))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    // The price must parse as a decimal and must not be zero; either failure gives
                    // the same message.
                    if (!Decimal.TryParse(textBox_OrderPrice.Text.Trim(), out price) || price == new decimal())
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    //价格合理性判断，防止误操作
                    //取到最新价
                    decimal d_Newprice = GlobalFunctions.PaseDecimal(stock.nominalPrice);
                    // The ±20-tick range check runs only when both the nominal price and the tick
                    // size are non-zero. The bounds come from AddMinPriceChange and are inclusive,
                    // so a price exactly 20 ticks away passes.
                    if (d_Newprice != decimal.Zero && MinPriceChange != decimal.Zero)
                    {
                        //委托价不能大于最新价 + 20个价位(跳姿/最小变动价位)
                        //得到生刁价格 + 20跳姿 
                        decimal d_AddPrice = GlobalFunctions.AddMinPriceChange(stock, d_Newprice, 20);
                        //得到生刁价格 - 20跳姿
                        decimal d_MinPrice = GlobalFunctions.AddMinPriceChange(stock, d_Newprice, -20);
                        if (price > d_AddPrice || price < d_MinPrice)
                        {
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100416"));
                                GlobalFunctions.logOperation("卖出价格必须是按盘价的上下20个价位内！下单价格：" + price + ";最新价：" + d_Newprice + ";最大价：" + d_AddPrice + ";最小价：" + d_MinPrice);
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100415"));
                                GlobalFunctions.logOperation("买入价格必须是按盘价的上下20个价位内！下单价格：" + price + ";最新价：" + d_Newprice + ";最大价：" + d_AddPrice + ";最小价：" + d_MinPrice);
                            }
                            textBox_OrderPrice.Focus();
                            return false;
                        }
                    }
                    // The tick size is worked out again at the entered price rather than the
                    // market price, so the multiple check uses the tick that applies to the order
                    // price. Example: tick 0.01 accepts 10.05 and rejects 10.055.
                    MinPriceChange = GlobalFunctions.getMinPriceChange(price, info, true);
                    if (price % MinPriceChange != 0)
                    {
                        GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + price + ";最小跳点=" +
                                                 MinPriceChange + ";行情价格=" + marketPrice + ";合约跳点=" +
                                                 info.minPriceChange);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    // Prices at or below zero are refused except for the two product types named
                    // here.
                    if (info.productType != GlobalConstants.TRADE_HEYUE_TYPE_KUAQI && info.productType != "D" && price <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    #endregion
                }
                // The quantity is checked with commas removed, and on failure the box is refilled
                // with that comma-free text.
                string quantity = textBox_orderQuantity.Text.Replace(",", "");
                if (quantity.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    textBox_orderQuantity.Focus();
                    return false;
                }
                else
                {
                    long i = GlobalFunctions.PaseLong(quantity.Trim());
                    if (i <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                        textBox_orderQuantity.Focus();
                        textBox_orderQuantity.Text = quantity;
                        return false;
                    }
                    // The quantity must be a whole number of lots unless the lot size is 0.
                    // Example: lot 500, quantity 1200 → remainder 200 → rejected. The message for
                    // a sell differs from the one for a buy.
                    if (GlobalFunctions.PaseInt(stock.FLotSize) != 0 && i % GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                    {
                        string[] contents = { stock.FLotSize };
                        if (buySaleFlag == BuySellDirection.Sell)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", contents));
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", contents));
                        }
                        textBox_orderQuantity.Focus();
                        textBox_orderQuantity.Text = quantity;
                        return false;
                    }
                    // A sell must not exceed calMaxOrderQuantityStockHK. A buy is checked against
                    // the same limit only when PackageTypeStockHK is "1"; other package types skip
                    // the buy limit.
                    if (buySaleFlag == BuySellDirection.Sell)
                    {
                        //如果是卖出，判断卖出数量是否超过可卖数量
                        long canNum = GlobalFunctions.calMaxOrderQuantityStockHK(stock, buySaleFlag, price.ToString(), i.ToString(), comboBox_OrderType_StockHK_Buy.SelectedValue.ToString());
                        if (i > canNum)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                            textBox_orderQuantity.Focus();
                            textBox_orderQuantity.Text = quantity;
                            return false;
                        }
                    }
                    else
                    {
                        //如果是买入，直通车散户，需要判断是否超过最大买数量
                        if (GlobalValues.PackageTypeStockHK == "1" && GlobalFunctions.calMaxOrderQuantityStockHK(stock, buySaleFlag, price.ToString(), i.ToString(), comboBox_OrderType_StockHK_Buy.SelectedValue.ToString()) < i)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100402"));
                            textBox_orderQuantity.Focus();
                            textBox_orderQuantity.Text = quantity;
                            return false;
                        }
                    }
                }


                #endregion 检查数据
                // Reaching here means every check passed; the direction text may have been
                // switched above to match the pressed button.
                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return false;
            }
        }
        #endregion
    }
}
