/*
 * Handles user input on the strategy trading window: quick-order hotkeys, the linked buy/sell
 * price-follow checkboxes, live amount and fee figures while an order is typed, menu-tree
 * navigation and the embedded login panel. Most outcomes leave the form as InfoData events raised
 * through InfoHandler, such as order sends, stock synchronisation, login and exit; the form makes
 * no network calls here. State is shared through GlobalValues. activedTradeFormKey limits hotkeys
 * to the active trade form, SelfParamSetConfig supplies the quick-order keys, volumes, price modes
 * and order types, and CurrentUserFutures identifies the client. Closing the window clears these
 * global references and unregisters the form.
 */
using BaseLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommonClassLib;

namespace VelnoVik
{
    public partial class FormTradeStrategy : DummyDoc, FormInterface
    {
        #region 全局定义项

        /// <summary>
        /// Static, so every instance of this form shares one value. Quick orders copy it into
        /// NetInfo.todayCanUse, and login copies it into both LoginInfo.userType and
        /// NetInfo.clientNo.
        /// </summary>
        public static string userType = "N";//"N-可转成期货的；C-客户期货"
        #endregion

        #region 全局函数
        /// <summary>
        /// Walks every loaded form and matches its form key against 1004–1008. For each match it
        /// casts the form to the search form type tied to that key and tells it to refresh its
        /// tabs. Forms with any other key are skipped.
        /// </summary>
        public void changeSearchTabDisplay()
        {
            try
            {
                // The cast only works if each key is registered by exactly that form type. An
                // exception on any form is caught below and ends the loop, so forms later in the
                // list are not refreshed.
                foreach (KeyValuePair<int, FormInterface> kv in GlobalValues.LoadFormList)
                {
                    if (kv.Value.GetFromKey() == 1004)//委托查询
                    {
                        ((VelnoVik.search.FormSearchOrder)kv.Value).changeTabDisplay();
                    }
                    else if (kv.Value.GetFromKey() == 1005)//挂单查询
                    {
                        ((VelnoVik.search.FormSearchGuaDan)kv.Value).changeTabDisplay();
                    }
                    else if (kv.Value.GetFromKey() == 1006)//成交查询
                    {
                        ((VelnoVik.search.FormSearchFill)kv.Value).changeTabDisplay();
                    }
                    else if (kv.Value.GetFromKey() == 1007)//持仓查询
                    {
                        ((VelnoVik.search.FormSearchHold)kv.Value).changeTabDisplay();
                    }
                    else if (kv.Value.GetFromKey() == 1008)//资金查询
                    {
                        ((VelnoVik.search.FormSearchAccount)kv.Value).changeTabDisplay();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error in the loop is logged and swallowed, so callers never see a failure.
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 窗体事件
        /// <summary>
        /// Runs while the window closes. It clears the global state that points at this form before
        /// it removes the form from the loaded-form list.
        /// </summary>
        private void FormTradeStrategy_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体关闭操作");
                // Setting -1 means the check in FormTradeStrategy_KeyUp, which compares this value
                // with the form's own key, can no longer match. Any hotkey still in flight is then
                // ignored.
                GlobalValues.activedTradeFormKey = -1;
                // Drops the global reference so other code cannot reach a window that has closed.
                GlobalValues.FormTradeStrategy = null;
                //从当前窗体列表中移除
                GlobalFunctions.RemoveForm(this.AddKey);
            }
            catch (Exception ex)
            {
                // Errors are logged so that a cleanup failure does not block the close.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 买入价格跟随 选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_TradeFutures_Buy_Price_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体跟价选择操作");
                // Mirrors the buy checkbox onto the sell checkbox. If the value changes, the sell
                // checkbox raises its own CheckedChanged, and that handler writes the same value
                // back here. A CheckBox raises no event when set to the value it already has, so
                // the exchange stops after one round. The flag write and updateFollowPrice
                // therefore each run twice per click.
                this.checkBox_TradeFutures_Sale_Price.Checked = this.checkBox_TradeFutures_Buy_Price.Checked;
                // Both checkboxes save into the same key, common_order_sameprice_flag: "1" when
                // checked and "0" when not. The saved value is the same whichever box was clicked.
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", checkBox_TradeFutures_Buy_Price.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                // Runs after the setting is saved, so the follow-price refresh sees the new state.
                updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 卖出价格跟随 选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_TradeFutures_Sale_Price_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体卖出跟价选择操作");
                // The sell-side twin of the buy handler. Setting the buy checkbox raises the buy
                // handler once if the value differs. The two boxes always end up equal.
                this.checkBox_TradeFutures_Buy_Price.Checked = this.checkBox_TradeFutures_Sale_Price.Checked;
                // Saves from the buy checkbox, which was just forced equal to the sell one, so the
                // result matches what the user clicked.
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", checkBox_TradeFutures_Buy_Price.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 快速下单 选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_quick_order_strategy_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体快速下单选择操作");
                // FormTradeStrategy_KeyUp calls this handler directly with a null sender after it
                // changes Checked. That call returns here. The Checked assignment itself has
                // already raised the real event whenever the value changed.
                if (sender == null)
                {
                    return;
                }
                // While quick-order mode is on, the whole manual buy/sell tab control is disabled.
                // Orders then come only from hotkeys through do_Quick.
                if ((sender as CheckBox).Checked == true)
                {
                    //禁用下单窗体操作
                    this.tabControl_TradeStrategy_Trade.Enabled = false;
                }
                else
                {
                    //启用下单窗体操作
                    this.tabControl_TradeStrategy_Trade.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the tab control keeps its previous enabled state.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Acts only when this form is the active trade form. The K key toggles quick-order mode in
        /// both states. With the mode on, the handler reads each of the four hotkey settings from
        /// SelfParamSetConfig on every key release and compares it with the released key. The
        /// main-keyboard map is checked first, then the numeric keypad map.
        /// </summary>
        private void FormTradeStrategy_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Compares the global active trade-form key with this form's key. Once FormClosing
                // sets it to -1, or another trade form becomes active, no branch runs.
                if (this.checkBox_quick_order_strategy.Checked == true && GlobalValues.activedTradeFormKey == this.GetFromKey())
                {
                    // K is handled first and the method returns. A quick-order slot set to K can
                    // therefore never fire while the mode is on, because the release turns the
                    // mode off instead.
                    if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("策略交易窗体K键操作");
                        this.checkBox_quick_order_strategy.Checked = false;
                        // Has no extra effect: the handler returns at once on a null sender. The
                        // tab control was already disabled or enabled by the event that the
                        // assignment above raised.
                        this.checkBox_quick_order_strategy_CheckedChanged(null, null);
                        return;
                    }
                    //买方向快捷键1
                    string quick_buy_1_key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_key_futures", GlobalValues.SelfParamSetConfig);
                    // A blank setting disables that slot. The operation log entry is written
                    // whenever the slot is set, even when the released key does not match.
                    if (!quick_buy_1_key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("策略交易窗体买入快捷键1操作");
                        Keys quickKey = Keys.None;
                        //大键盘
                        if (GlobalValues.keybordMap.TryGetValue(quick_buy_1_key, out quickKey) && e.KeyCode == quickKey)
                        {
                            // Each slot is checked on its own, with no early return. If two slots
                            // are set to the same key, one key release sends both orders.
                            this.do_Quick("buy1");
                        }
                        //小键盘
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_1_key, out quickKey) && e.KeyCode == quickKey)
                        {
                            this.do_Quick("buy1");
                        }
                    }
                    //买方向快捷键2
                    string quick_buy_2_key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_key_futures", GlobalValues.SelfParamSetConfig);
                    // Second buy slot. It follows the same blank-check, main-keyboard then keypad
                    // order as slot 1.
                    if (!quick_buy_2_key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("策略交易窗体买入快捷键2操作");
                        Keys quickKey = Keys.None;
                        //大键盘
                        if (GlobalValues.keybordMap.TryGetValue(quick_buy_2_key, out quickKey) && e.KeyCode == quickKey)
                        {
                            this.do_Quick("buy2");
                        }
                        //小键盘
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_2_key, out quickKey) && e.KeyCode == quickKey)
                        {
                            this.do_Quick("buy2");
                        }
                    }
                    //卖方向快捷键1
                    string quick_sale_1_key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_key_futures", GlobalValues.SelfParamSetConfig);
                    // First sell slot. The slot name passed to do_Quick starts with "sale", which
                    // do_Quick turns into the sell side "2".
                    if (!quick_sale_1_key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("策略交易窗体卖出快捷键1操作");
                        Keys quickKey = Keys.None;
                        //大键盘
                        if (GlobalValues.keybordMap.TryGetValue(quick_sale_1_key, out quickKey) && e.KeyCode == quickKey)
                        {
                            this.do_Quick("sale1");
                        }
                        //小键盘
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_1_key, out quickKey) && e.KeyCode == quickKey)
                        {
                            this.do_Quick("sale1");
                        }
                    }
                    //卖方向快捷键2
                    string quick_sale_2_key = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_key_futures", GlobalValues.SelfParamSetConfig);
                    // Second sell slot, checked the same way as the others.
                    if (!quick_sale_2_key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("策略交易窗体卖出快捷键2操作");
                        Keys quickKey = Keys.None;
                        //大键盘
                        if (GlobalValues.keybordMap.TryGetValue(quick_sale_2_key, out quickKey) && e.KeyCode == quickKey)
                        {
                            this.do_Quick("sale2");
                        }
                        //小键盘
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_2_key, out quickKey) && e.KeyCode == quickKey)
                        {
                            this.do_Quick("sale2");
                        }
                    }
                }
                else if (this.checkBox_quick_order_strategy.Checked == false && GlobalValues.activedTradeFormKey == this.GetFromKey())
                {
                    // With quick mode off, K is the only key handled. It switches the mode on, and
                    // the Checked change disables the manual order tabs.
                    if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("策略交易窗体K键操作");
                        this.checkBox_quick_order_strategy.Checked = true;
                        this.checkBox_quick_order_strategy_CheckedChanged(null, null);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while reading settings or sending are logged. A failed hotkey is dropped
                // without telling the user.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 执行快速下单
        /// </summary>
        /// <param name="type">buy1/sale1</param>
        public void do_Quick(string type)
        {
            try
            {
                // Sends nothing until a contract has been loaded into stock, because exchange and
                // code both come from it.
                if (this.stock == null)
                {
                    return;
                }
                // The NetInfo envelope carries the ORDER command, the exchange, the client number
                // and a local sequence code. The order details themselves travel as serialized
                // text in infoT, filled in at the end.
                NetInfo netInfo = new NetInfo();
                netInfo.exchangeCode = stock.jiaoyisuo;
                netInfo.code = CommandCode.ORDER;
                netInfo.todayCanUse = userType;
                netInfo.clientNo = GlobalValues.CurrentUserFutures;
                // The local number is requested before any validation below. A call that later
                // returns early has still asked for one.
                netInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStrategy();
                OrderInfo info = new OrderInfo();
                info.exchangeCode = stock.jiaoyisuo;
                info.code = stock.code;
                // The side comes from the prefix alone: "buy…" gives "1" and "sale…" gives "2". A
                // string such as "buy3" passes this check but matches no slot below. Its number
                // stays 0, so it is rejected by the zero check.
                if (type.StartsWith("buy"))
                {
                    info.buySale = "1";
                }
                else if (type.StartsWith("sale"))
                {
                    info.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }
                // Position is fixed at 1, so the quantity equals the configured volume. For
                // example, quick_buy_1_vol_futures = "5" gives number 5 and orderNumber "5".
                int position = 1;
                int number = 0;
                string orderPriceType = "";
                string orderType = "";
                // Each slot reads three settings from the "quickfutures" section: volume, price
                // mode and order type. The price mode is not a price. It is passed to
                // getQuickPrice below.
                if (type == "buy1")
                {
                    number = GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_vol_futures", GlobalValues.SelfParamSetConfig)) * position;
                    orderPriceType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_price_futures", GlobalValues.SelfParamSetConfig);
                    orderType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    number = GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_vol_futures", GlobalValues.SelfParamSetConfig)) * position;
                    orderPriceType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_price_futures", GlobalValues.SelfParamSetConfig);
                    orderType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_buy_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    number = GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_vol_futures", GlobalValues.SelfParamSetConfig)) * position;
                    orderPriceType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_price_futures", GlobalValues.SelfParamSetConfig);
                    orderType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_1_ordertype_futures", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    number = GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_vol_futures", GlobalValues.SelfParamSetConfig)) * position;
                    orderPriceType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_price_futures", GlobalValues.SelfParamSetConfig);
                    orderType = GlobalFunctions.getIniValueFromDic("quickfutures", "quick_sale_2_ordertype_futures", GlobalValues.SelfParamSetConfig);
                }
                // Only zero is rejected here. This covers an empty or zero volume setting and any
                // slot name that matched no branch above.
                if (number == 0)
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }
                info.orderNumber = number.ToString();
                // getQuickPrice receives the contract, the slot name and the slot's price mode,
                // and returns the price as text. An empty result aborts the order with a log
                // entry.
                string unitPrice = GlobalFunctions.getQuickPrice(this.stock, type, orderPriceType);
                if (unitPrice == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                info.orderPrice = unitPrice;
                // The configured order type goes into priceType, while the computed price goes
                // into orderPrice.
                info.priceType = orderType;
                info.FIsRiskOrder = "C";
                //客户账号
                info.accountNo = netInfo.accountNo;
                //当日委托
                info.validDate = "1";
                //客户代码
                info.userId = netInfo.clientNo;
                // Serializes the order here, after every field is set. Changes made to info after
                // this line would not reach the envelope.
                netInfo.infoT = info.MyToString();

                // The strategy handler builds the order record and sends it; this method does not
                // send anything itself.
                InfoHandler(this, new InfoEvent(new InfoData { Info = netInfo, InfoType = InfoType.TradeStrategy_Send_OrderInfo }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击菜单树
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_Menu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Dispatches on the clicked node's Name. Buy and Sale only switch tabs. The query
            // nodes open their search windows. Exit asks for confirmation and then logs out. Nodes
            // with any other name do nothing.
            try
            {
                GlobalFunctions.logOperation("策略交易窗体树型菜单选择操作");
                if (e.Node.Name == "Buy")
                {
                    // Tab index 0 is the buy page and 1 the sell page. calTradeMoney depends on
                    // the same indices to decide which side to calculate.
                    this.tabControl_TradeStrategy_Trade.SelectedIndex = 0;
                }
                else if (e.Node.Name == "Sale")
                {
                    this.tabControl_TradeStrategy_Trade.SelectedIndex = 1;
                }
                else if (e.Node.Name == "Order")//委托查询
                {
                    this.openOrderSearch();
                }
                else if (e.Node.Name == "GuaDan")//挂单查询
                {
                    this.openGuaDanSearch();
                }
                else if (e.Node.Name == "Fill")//成交查询
                {
                    this.openFillSearch();
                }
                else if (e.Node.Name == "Hold")//持仓查询
                {
                    this.openHoldSearch();
                }
                else if (e.Node.Name == "Account")//资金查询
                {
                    this.openAccountSearch();
                }
                else if (e.Node.Name == "Exit")
                {
                    // Both message texts are looked up by key through getTxtByKey. Only OK
                    // continues; Cancel leaves the session as it is.
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222", null), GlobalFunctions.getTxtByKey("Msg_Title_200009", null), MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        InfoData data = new InfoData();
                        data.InfoType = InfoType.Common_Send_ExitInfo;
                        // The exit event is raised before exitLogin clears the local user and
                        // shows the login panel again.
                        InfoHandler.Invoke(this, new InfoEvent(data));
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
        /// 买入价格改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TradeFutures_Buy_OrderPrice_TextChanged(object sender, EventArgs e)
        {
            // A buy price change also refreshes the maximum buy quantity before recalculating
            // amounts. The sell price handler only recalculates.
            updateMaxBuyQuantity();
            this.calTradeMoney();
        }

        /// <summary>
        /// 计算交易资金
        /// </summary>
        public void calTradeMoney()
        {
            try
            {

                // Works on the visible side only: tab 0 reads the buy boxes, and any other index
                // reads the sell boxes. If the price or quantity parses to 0, neither output box
                // is touched and the last figures stay on screen.
                if (this.tabControl_TradeStrategy_Trade.SelectedIndex == 0)
                {
                    decimal orderPrice = GlobalFunctions.PaseDecimal(this.textBox_TradeFutures_Buy_OrderPrice.Text);
                    int number = GlobalFunctions.PaseInt(this.textBox_TradeFutures_Buy_OrderNumber.Text);
                    decimal money = 0;
                    decimal netFreeze = 0;
                    decimal fee = 0;

                    if (orderPrice != 0 && number != 0)
                    {
                        // Futures branch. The amount is realPrice × number × productDot /
                        // minPriceChange. For example, a real price of 3500, 2 lots, productDot 10
                        // and minPriceChange 1 give 70000. The margin is either a fixed amount per
                        // lot or the amount times freezenPercent, and the fee is chosen the same
                        // way.
                        if (stock.productType == "F" || stock.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                        {
                            //总成交金额
                            if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                            {
                                money = GlobalFunctions.getRealPrice(stock, orderPrice) * number * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                            }
                            //履约保证金
                            if (!GlobalFunctions.isNull(stock.freezenMoney) && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                // A positive fixed margin per lot wins. For example, freezenMoney
                                // 5000 with 2 lots gives 10000. Otherwise, with freezenPercent 0.1
                                // and money 70000, the margin is 7000.
                                netFreeze = GlobalFunctions.PaseDecimal(stock.freezenMoney) * number;
                            }
                            else
                            {
                                if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                                {
                                    netFreeze = money * GlobalFunctions.PaseDecimal(stock.freezenPercent);
                                }
                            }
                            //交易手续费
                            if (!GlobalFunctions.isNull(stock.feeMoney) && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                // A positive fixed fee per lot wins. Otherwise the fee is a
                                // percentage of money, which is 0 whenever money could not be
                                // computed.
                                fee = GlobalFunctions.PaseDecimal(stock.feeMoney) * number;
                            }
                            else
                            {
                                fee = money * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }
                        }
                        else
                        {


                            //总成交金额
                            if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                            {
                                // Non-futures branch. The amount uses the same formula as the
                                // futures branch.
                                money = GlobalFunctions.getRealPrice(stock, orderPrice) * number * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                            }
                            //履约保证金
                            if (!GlobalFunctions.isNull(stock.freezenMoney) && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                netFreeze = GlobalFunctions.PaseDecimal(stock.freezenMoney) * number;
                            }
                            else
                            {
                                // With no fixed margin, the margin comes from the strike-side
                                // fields: realPrice(FPriceStrike) × FProductDotStrike /
                                // FUpperTickStrike × freezenPercent × number. The FUpperTickStrike
                                // check prevents division by zero.
                                if (stock.FUpperTickStrike != 0)
                                {
                                    netFreeze = GlobalFunctions.getRealPrice(stock, stock.FPriceStrike) * stock.FProductDotStrike / stock.FUpperTickStrike * GlobalFunctions.PaseDecimal(stock.freezenPercent) * number;
                                }
                            }

                            //交易手续费
                            if (!GlobalFunctions.isNull(stock.feeMoney) && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                fee = GlobalFunctions.PaseDecimal(stock.feeMoney) * number;
                            }
                            else
                            {
                                fee = money * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }
                            // On the buy side of this branch, the margin worked out above is
                            // replaced by money. The box below then shows the order amount.
                            netFreeze = money;
                        }
                        //总成交金额
                        this.textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney(("" + netFreeze), GlobalValues.moneyDotLen);
                        //交易手续费
                        this.textBox_TradeFee.Text = GlobalFunctions.getFormatMoney(("" + fee), GlobalValues.moneyDotLen);

                    }
                }
                else
                {
                    // The sell side repeats the buy calculation using the sell price and quantity
                    // boxes.
                    decimal orderPrice = GlobalFunctions.PaseDecimal(this.textBox_TradeFutures_Sale_OrderPrice.Text);
                    int number = GlobalFunctions.PaseInt(this.textBox_TradeFutures_Sale_OrderNumber.Text);
                    decimal money = 0;
                    decimal netFreeze = 0;
                    decimal fee = 0;

                    if (orderPrice != 0 && number != 0)
                    {
                        if (stock.productType == "F" || stock.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                        {
                            //总成交金额
                            if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                            {
                                money = GlobalFunctions.getRealPrice(stock, orderPrice) * number * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                            }
                            //履约保证金
                            if (!GlobalFunctions.isNull(stock.freezenMoney) && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                netFreeze = GlobalFunctions.PaseDecimal(stock.freezenMoney) * number;
                            }
                            else
                            {
                                if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                                {
                                    netFreeze = money * GlobalFunctions.PaseDecimal(stock.freezenPercent);
                                }
                            }
                            //交易手续费
                            if (!GlobalFunctions.isNull(stock.feeMoney) && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                fee = GlobalFunctions.PaseDecimal(stock.feeMoney) * number;
                            }
                            else
                            {
                                fee = money * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }
                        }
                        else
                        {


                            //总成交金额
                            if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                            {
                                money = GlobalFunctions.getRealPrice(stock, orderPrice) * number * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                            }

                            //履约保证金
                            if (!GlobalFunctions.isNull(stock.freezenMoney) && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                netFreeze = GlobalFunctions.PaseDecimal(stock.freezenMoney) * number;
                            }
                            else
                            {
                                if (stock.FUpperTickStrike != 0)
                                {
                                    netFreeze = GlobalFunctions.getRealPrice(stock, stock.FPriceStrike) * stock.FProductDotStrike / stock.FUpperTickStrike * GlobalFunctions.PaseDecimal(stock.freezenPercent) * number;
                                }
                            }

                            //交易手续费
                            if (!GlobalFunctions.isNull(stock.feeMoney) && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                fee = GlobalFunctions.PaseDecimal(stock.feeMoney) * number;
                            }
                            else
                            {
                                fee = money * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }
                            // On the sell side of the non-futures branch, the displayed figure is
                            // margin minus amount. For example, a margin of 800 and an amount of
                            // 300 show 500. With no margin source at all, netFreeze is 0 and the
                            // box shows the amount as a negative number.
                            netFreeze = netFreeze - money;
                        }
                        //总成交金额
                        textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney(("" + netFreeze), GlobalValues.moneyDotLen);
                        //交易手续费
                        textBox_TradeFee.Text = GlobalFunctions.getFormatMoney(("" + fee), GlobalValues.moneyDotLen);
                    }
                }
            }
            catch (Exception ex)
            {
                // A parse or formatting error is logged and leaves both boxes as they were.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 买入数量改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TradeFutures_Buy_OrderNumber_TextChanged(object sender, EventArgs e)
        {
            // A quantity change only recalculates. The maximum-quantity refresh is tied to the buy
            // price box.
            this.calTradeMoney();
        }

        /// <summary>
        /// 卖出价格改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TradeFutures_Sale_OrderPrice_TextChanged(object sender, EventArgs e)
        {
            // The sell price has no maximum-quantity refresh, unlike the buy price.
            this.calTradeMoney();
        }

        /// <summary>
        /// 卖出数量改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TradeFutures_Sale_OrderNumber_TextChanged(object sender, EventArgs e)
        {
            // Recalculates on each keystroke. calTradeMoney uses the sell boxes only while the
            // sell tab is selected.
            this.calTradeMoney();
        }

        /// <summary>
        /// 买入代码改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TradeFutures_Buy_Code_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is raised before the lookup, on every text change, including changes
                // that leave the code incomplete or empty.
                txtbuychangeflag = true;
                TextBox textBox = sender as TextBox;
                if (textBox != null)
                {
                    // The code is trimmed before lookup. Blank text is ignored inside
                    // initDataByCode.
                    string code = textBox.Text.Trim();
                    this.initDataByCode(code);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据代码初始化合约数据
        /// </summary>
        /// <param name="code"></param>
        private void initDataByCode(string code)
        {
            try
            {
                // Runs on every text change. Partial codes that do not resolve, or resolve to
                // another market, are ignored without a message.
                if (!string.IsNullOrEmpty(code))
                {
                    StockInfo stockInfo = GlobalFunctions.GetStockInfoStrategy(code);
                    // Only contracts in the inner futures market are synchronised. A code found in
                    // any other market type is dropped.
                    if (stockInfo != null && stockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        InfoData data = new InfoData();
                        data.InfoType = InfoType.Common_SynchroStockInfo;
                        data.Info = stockInfo;
                        // Synchronisation is handed to the InfoHandler subscriber as a
                        // Common_SynchroStockInfo event. This method does not set stock itself.
                        InfoHandler.Invoke(this, new InfoEvent(data));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 卖出代码改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TradeFutures_Sale_Code_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the buy-code handler. It raises its own flag and then runs the same
                // contract lookup.
                txtsalechangeflag = true;
                TextBox textBox = sender as TextBox;
                if (textBox != null)
                {
                    string code = textBox.Text.Trim();
                    this.initDataByCode(code);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 登录按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Login_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in a fixed order and stop at the first failure: empty user, empty
                // password, user already logged in, then save-password without save-user. Each
                // failure shows a message through showFailMsg, which also re-enables the button,
                // and moves focus to the field at fault.
                GlobalFunctions.logOperation("策略交易窗体登录按钮操作");
                string msg = "";
                //用户名不可以为空
                if (this.cmb_userId.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty", null);
                    this.showFailMsg(msg);
                    this.cmb_userId.Focus();
                    return;
                }
                //密码不可以为空
                if (this.textBox_pwd.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty", null);
                    this.showFailMsg(msg);
                    this.textBox_pwd.Focus();
                    return;
                }


                // Reloads the logged-in-user file from disk on every click, so entries written by
                // other windows are seen. A non-empty value for the entered id, under the section
                // named by FormTradeFutures.userType, blocks this login.
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                if (!string.IsNullOrEmpty(GlobalFunctions.getIniValueFromDic(FormTradeFutures.userType, this.cmb_userId.Text.Trim(), GlobalValues.LoginedUserConfig)))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100359", null);
                    this.showFailMsg(msg);
                    this.cmb_userId.Focus();
                    return;
                }

                // Saving a password requires saving the user. checkBox_SaveUser_CheckedChanged
                // enforces the same rule by disabling the password box.
                if (this.checkBox_SavePwd.Checked == true && this.checkBox_SaveUser.Checked == false)
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100361", null);
                    this.showFailMsg(msg);
                    this.textBox_pwd.Focus();
                    return;
                }

                // The button stays disabled until showFailMsg or exitLogin enables it again, so
                // repeated clicks cannot send several login requests. Both login flags are set
                // before any reply arrives.
                this.button_Login.Enabled = false;
                GlobalValues.IsFuturesCNLoginFlag = true;
                GlobalValues.IsStrategyLoginFlag = true;

                InfoData data = new InfoData();
                data.InfoType = InfoType.SystemLogin;
                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.LOGIN;
                // The login envelope uses the fixed value "C" here, while quick orders put
                // userType into the same field.
                netInfo.todayCanUse = "C";

                // Stored in the form's info field rather than a local variable, so the credentials
                // stay on the form after the event is raised.
                info = new LoginInfo();
                info.userId = (this.cmb_userId.Text.Trim());
                info.userPwd = this.textBox_pwd.Text.Trim();
                info.userType = userType;

                netInfo.infoT = (info.MyToString());
                // clientNo carries the user type, not the user id. The id and password travel only
                // inside the serialized infoT.
                netInfo.clientNo = info.userType;

                data.Info = netInfo;
                InfoHandler.Invoke(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="msg"></param>
        public void showFailMsg(string msg)
        {
            try
            {
                // May be called from a non-UI thread, for example when a login reply arrives.
                // Invoke runs the same method again on the UI thread and waits for it to finish.
                if (this.InvokeRequired)
                {
                    this.Invoke(showFailMsgDelegate, new object[] { msg });
                }
                else
                {
                    this.label_Msg.Text = msg;
                    this.label_Msg.ForeColor = Color.Red;
                    // Re-enables the login button that button_Login_Click disabled, so the user
                    // can retry.
                    this.button_Login.Enabled = true;
                    Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        public void exitLogin()
        {
            try
            {
                // Clears the current user. Quick orders sent afterwards carry an empty clientNo
                // until the next login sets it again.
                GlobalValues.CurrentUserFutures = "";
                this.showLogin();
                // Enabled again because a successful login leaves the button disabled.
                this.button_Login.Enabled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清除历史记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体清除用户名历史纪录操作");
                // The history is written back through SaveHistoryLoginInfo, called with no
                // arguments. The combo is then detached from its data and autocomplete is turned
                // off, so no old names are offered.
                BaseLib.Bean.HistoryLoginInfo.SaveHistoryLoginInfo();
                //清空显示数据
                this.cmb_userId.DataSource = null;
                this.cmb_userId.AutoCompleteMode = AutoCompleteMode.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 登录界面用户名下拉选项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体选择历史记录用户名操作");
                // Items that are not HistoryLoginInfo give null, and nothing changes.
                BaseLib.Bean.HistoryLoginInfo info = this.cmb_userId.SelectedItem as BaseLib.Bean.HistoryLoginInfo;
                if (info != null)
                {
                    //记住用户
                    if (info.isSaveUserFlag == "0")
                    {
                        this.checkBox_SaveUser.Checked = true;
                    }
                    else
                    {
                        this.checkBox_SaveUser.Checked = false;
                    }
                    //记住密码
                    if (info.isSavePwdFlag == "0")
                    {
                        // A saved password is filled in and focus jumps to the login button, so
                        // Enter logs in at once. Otherwise the password is cleared and focus goes
                        // to the password box.
                        this.textBox_pwd.Text = info.userPwd;
                        this.checkBox_SavePwd.Checked = true;
                        //将焦点移动到登录按钮
                        this.button_Login.Focus();
                    }
                    else
                    {
                        this.textBox_pwd.Text = null;
                        this.checkBox_SavePwd.Checked = false;
                        //将焦点定位到密码
                        this.textBox_pwd.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 登录名失去焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_userId_Leave(object sender, EventArgs e)
        {
            try
            {
                // Matches the typed text exactly, including case, against the saved user ids. A
                // match selects that item, which raises SelectedIndexChanged and restores that
                // user's saved password and checkboxes.
                for (int i = 0; i < cmb_userId.Items.Count; i++)
                {
                    BaseLib.Bean.HistoryLoginInfo info = cmb_userId.Items[i] as BaseLib.Bean.HistoryLoginInfo;
                    if (this.cmb_userId.Text == info.userId)
                    {
                        this.cmb_userId.SelectedIndex = i;
                        break;
                    }
                }
                // When no item is selected, the password and both save options are cleared.
                // Credentials from an earlier selection then do not carry over to a new name.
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
        /// 用户名保存状态改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体保存用户选择操作");
                // The password option is usable only while the user is saved. Unchecking the user
                // also unchecks the password, which keeps the rule tested in button_Login_Click.
                if (this.checkBox_SaveUser.Checked == true)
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

        #endregion

        /// <summary>
        /// Releases the designer's component container only when disposing explicitly. The base
        /// class then releases the window itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
