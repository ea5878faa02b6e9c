/*
 * Drives the futures order-entry panel of the trade form: keeps the price, trigger and quantity
 * inputs consistent with the selected order type, direction and quick-order mode, and keeps the
 * maximum buy and sell quantity labels and the follow-price value current. Spinner handlers step
 * the paired text boxes, delegating tick or lot rules to GlobalFunctions where they can. Market
 * pushes and order-book picks (fillFiveOrderData, fillFiveOrderDataPic) set direction and price.
 * Changing the direction triggers a follow-price refresh. Activation, synchronisation and closing
 * read and write shared GlobalValues state, and logout and form-sync requests leave as InfoData
 * messages raised through InfoHandler.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
namespace VelnoVik
{
  public partial class FormTradeFuturesNew : DummyDoc, FormInterface
 {
        /// <summary>
        /// Sets which price inputs are usable for the selected order type, then recalculates the
        /// maximum quantities, since the price they use depends on the type. Value "2" clears and
        /// disables the order price and disables the trigger. Value "4" clears and disables the
        /// order price but enables the trigger. Value "3" enables both. Any other value enables the
        /// price and disables the trigger. A selected item that is not a ComboboxInfo throws here,
        /// and the catch only logs it.
        /// </summary>
        private void comboBox_OrderType_TradeFutures_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版下单类型改变操作");
                // The order of the branches matters: for value "4" the order price is cleared
                // while the trigger stays enabled, so a trigger-only entry is left.
                if ((comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value == "2")
                {
                    textBox_OrderPrice.Text = "";
                    textBox_OrderPrice.Enabled = false;
                    numericUpDown_OrderPrice.Enabled = false;
                    showHideConditions(0);
                }
                else if ((comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value == "4")
                {
                    textBox_OrderPrice.Text = "";
                    textBox_OrderPrice.Enabled = false;
                    numericUpDown_OrderPrice.Enabled = false;
                    showHideConditions(1);
                }
                else if ((comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value == "3")
                {
                    textBox_OrderPrice.Enabled = true;
                    numericUpDown_OrderPrice.Enabled = true;
                    showHideConditions(1);
                }
                else
                {
                    textBox_OrderPrice.Enabled = true;
                    numericUpDown_OrderPrice.Enabled = true;
                    showHideConditions(0);
                }
                // Runs after the inputs change, so that a cleared price text is never used unless
                // the type is market or stop-market, which updateMaxOrderQuantity prices from
                // quotes instead.
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /**
         * 条件栏显示
         * 0:全部隐藏，1:触发价格显示
         **/
        private void showHideConditions(int showHideFlag)
        {
            try
            {
                if (showHideFlag == 1)
                {
                    textBox_triggerPrice.Enabled = true;
                    numericUpDown_triggerPrice.Enabled = true;
                }
                else
                {
                    textBox_triggerPrice.Text = "";
                    textBox_triggerPrice.Enabled = false;
                    numericUpDown_triggerPrice.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Steps the order price when its spinner moves. Nothing happens until a stock is loaded,
        /// because the tick size and format come from that stock.
        /// </summary>
        private void numericUpDown_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版委托价格上下变动操作");
                ZDNumericUpDown numberUpDown = sender as ZDNumericUpDown;
                if (numberUpDown != null)
                {
                    if (stock != null)
                    {
                        ZDTextBoxWithUpDown txt = this.textBox_OrderPrice;
                        // CanFuShu is switched on only for productType "S". The stepping itself is
                        // done by NumericUpDownValueChangedPrice, which gets the stock so it can
                        // apply its price rules.
                        if (stock.productType == "S")
                        {
                            txt.CanFuShu = true;
                        }
                        else
                        {
                            txt.CanFuShu = false;
                        }
                        GlobalFunctions.NumericUpDownValueChangedPrice(txt, numberUpDown, stock, true);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Quantity, display-volume and min-fill spinners all hand off to
        /// NumericUpDownValueChangedNumber with a step of 1. Each first sets stockInfo on the text
        /// box, so that the shared helper can see which contract is loaded.
        /// </summary>
        private void numericUpDown_orderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版委托数量上下变动操作");
                ZDNumericUpDown numberUpDown = sender as ZDNumericUpDown;
                if (numberUpDown != null)
                {
                    ZDTextBoxWithUpDown txt = this.textBox_orderQuantity;
                    txt.stockInfo = stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(txt, numberUpDown, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void numericUpDown_maxShow_ValueChanged(object sender, EventArgs e)
        {

            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版最大数上下变动操作");
                ZDNumericUpDown numberUpDown = sender as ZDNumericUpDown;
                if (numberUpDown != null)
                {
                    ZDTextBoxWithUpDown txt = this.textBox_showVol;
                    txt.stockInfo = stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(txt, numberUpDown, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void numericUpDown_minFillVol_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版最小数上下变动操作");
                ZDNumericUpDown numberUpDown = sender as ZDNumericUpDown;
                if (numberUpDown != null)
                {
                    ZDTextBoxWithUpDown txt = this.textBox_minFilledVol;
                    txt.stockInfo = stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(txt, numberUpDown, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Steps the trigger price by the contract's minimum price change. An empty box is first
        /// filled from the current price, or from oldTradePrice if that yields nothing, so the
        /// first click seeds a sensible value instead of stepping from zero.
        /// </summary>
        private void numericUpDown_triggerPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版触发价格上下变动操作");
                ZDNumericUpDown numberUpDown = sender as ZDNumericUpDown;
                if (numberUpDown != null)
                {  
                    if (this.stock != null)
                    {
                        ZDTextBoxWithUpDown txt = this.textBox_triggerPrice;
                        if (string.IsNullOrEmpty(txt.Text))
                        {
                            if (string.IsNullOrEmpty(txt.Text)){ txt.Text = GlobalFunctions.getMarketHideData(stock.currPrice);}
                            if (string.IsNullOrEmpty(txt.Text)) { txt.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice); }
                        }
                        else
                        {
                            // Example: text "100.50", minChanged 0.25, spinner moved up gives
                            // 100.75, formatted to the decimal length getMoneyDotLength returns
                            // for this stock and value. Stepping down from 0.25 gives 0, and the
                            // box is then cleared.
                            decimal value = GlobalFunctions.PaseDecimal(txt.Text);
                            int length = GlobalFunctions.getMoneyDotLength(stock, value);
                            decimal minChanged = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(value.ToString(), stock, true));
                            // The direction is inferred by comparing the spinner's new Value with
                            // the number still shown in its own text. Greater means an up click,
                            // anything else means a down click.
                            if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                            {
                                txt.Text = GlobalFunctions.getFormatMoney((value + minChanged).ToString(), length);
                            }
                            else
                            {
                                txt.Text = GlobalFunctions.getFormatMoney((value - minChanged).ToString(), length);
                            }

                            // A result of zero is shown as empty, so a trigger price of 0 is never
                            // left in the box.
                            if (GlobalFunctions.PaseDecimal(txt.Text) == 0)
                            {
                                txt.Text = "";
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
        /// Restores the follow-price checkbox from the persisted "common_order_sameprice_flag"
        /// setting, where only "1" means checked. checkBox_FollowPrice_CheckedChanged writes the
        /// same key.
        /// </summary>
        public void initFollowPrice()
        {
            try
            {

                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    checkBox_FollowPrice.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        ///  读取下单页面的初始化信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTradeFuturesOld_Load(object sender, EventArgs e)
        {
            // Load defers all setup to initData; any failure is logged and the form still opens.
            try
            {
                initData();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
       public bool showLogin()
        {
           return false;
        }

        private void button_Login_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        ///     显示登陆错误信息
        /// </summary>
        /// <param name="obj"></param>
        private void doLoginFail(NetInfo obj)
        {
            try
            {
               
                string msg = "";
                if (obj.errorCode == ErrorCode.ERR_LOGIN_0001)
                {

                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                }

                Invoke(new Action(delegate
                {
                    showFailMsg(msg);
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        ///     登陆成功回应函数。
        /// </summary>
        public void do_login_success()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(delegate
                    {
                        showLogin();
                    }));
                }
                else
                {
                    showLogin();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// 登陆失败的显示
        /// </summary>
        /// <param name="msg"></param>
        public void showFailMsg(string msg)
        {
               
        }

        /// <summary>
        /// 快速下单的选择事件，隐藏和显示数量编辑器和快速选择按钮；
        /// 把一些文本框设置为只读或者普通编辑框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_quick_order_futures_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版快速下单选择操作");

                bool isQuickOrder = this.checkBox_quick_order_futures.Checked;
                textBox_OrderPrice.textBox.IsLock = isQuickOrder;
                textBox_orderQuantity.textBox.IsLock = isQuickOrder;
                textBox_showVol.textBox.IsLock = isQuickOrder;
                textBox_minFilledVol.textBox.IsLock = isQuickOrder;
                textBox_triggerPrice.textBox.IsLock = isQuickOrder;
                panel_quickorder_num.Visible = isQuickOrder;
                if (!isQuickOrder) {
                    comboBox_OrderType_TradeFutures_1_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Persists the checkbox as "1" or "0" under the same key that initFollowPrice and
        /// WindowActived read. SynFollowPrice then propagates the change, and updateFollowPrice
        /// applies it at once.
        /// </summary>
        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e)
       {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版跟价选择操作");
                // The final true argument is passed through to updateDictionaryValue along with
                // the SelfParamSetConfig dictionary.
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", checkBox_FollowPrice.Checked ? "1" : "0", BaseLib.GlobalValues.SelfParamSetConfig, true);
               
                SynFollowPrice();
                updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 跟价更新主方法
        /// </summary>
        private void updateFollowPrice()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(delegate
                   {
                      
                       updateFollowPriceReal();
                   }));
                }
                else
                {
                    updateFollowPriceReal();
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 跟价更新实际操作方法
        /// </summary>
        private void updateFollowPriceReal()
        {
            try
            {
                if (stock != null)
                {
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY && checkBox_FollowPrice.Checked)
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    }
                    else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE && checkBox_FollowPrice.Checked)
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// 交易页面实时行情显示
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="marketData"></param>
        public void updateMarketPrice(StockInfo stockInfo, MarketInfo marketData)
        {
            try
            {
                if (stockInfo == null || marketData == null || !stockInfo.displayFlag)
                {
                    //如果未录入股票代码则清空行情显示
                    clearLblPrice();
                    return;
                }

                //跟价更新
                updateFollowPrice();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
       
       
       /// <summary>
       /// 计算最大可买卖量
       /// </summary>
        public void updateMaxOrderQuantity()
        {
            try
            {
                if (stock != null)
                {
                    string price = this.textBox_OrderPrice.Text;
                    string direct = this.textBox_direct.Text;
                    //市价的时候，要用现价做计算

                    if (comboBox_OrderType_TradeFutures_1.Text == GlobalConstants.TRADE_ORDERTYPE_MARKET || comboBox_OrderType_TradeFutures_1.Text == GlobalConstants.TRADE_ORDERTYPE_STOPMARKET)
                    {
                        // The market-price fallback chain is currPrice, then the side a trade
                        // would hit (salePrice for a buy, buyPrice for a sell), then
                        // oldTradePrice. The first value that isNull rejects passes on to the
                        // next.
                        price = stock.currPrice;
                        if (GlobalFunctions.isNull(price)) { if (direct == GlobalConstants.TRADE_BUYSALE_BUY) { price = GlobalFunctions.getMarketHideData(stock.salePrice); } else { price = GlobalFunctions.getMarketHideData(stock.buyPrice); } }
                        if (GlobalFunctions.isNull(price)) { price = GlobalFunctions.getMarketHideData(stock.oldTradePrice); }
                    }

                    long buyNumberMax = 0;
                    long saleNumberMax = 0;
                    GlobalFunctions.calMaxOrderNumberFutures(stock, price, ref buyNumberMax, ref saleNumberMax);
                    // The buy label is blanked when the buy maximum is 0 or less, while the sell
                    // label is always written, so a sell maximum of 0 shows as the text plus "0".
                    if (buyNumberMax > 0)
                    {
                        lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol") + buyNumberMax;
                    }
                    else
                    {
                        lbl_BuyMaxVol.Text = "";
                    }
                    lbl_BuyMaxVol.ForeColor = BaseLib.GlobalValues.buyForeColor;

                    lbl_SaleMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol") + saleNumberMax;

                    lbl_SaleMaxVol.ForeColor = BaseLib.GlobalValues.saleForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

       

        private void clearLblPrice()
        {

        }
        /// <summary>
        /// On close, drops this form from the shared active-form key, the FormTradeFutures
        /// reference and the loaded-form registry, so no later linkage or sync call reaches a
        /// disposed form. It also passes the history-clear handler back to
        /// RegisterHistoryLoginInfoClear with false.
        /// </summary>
        private void FormTradeFuturesOld_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版关闭操作");
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeFutures = null;
                GlobalFunctions.RemoveForm(this.AddKey);

                GlobalFunctions.RegisterHistoryLoginInfoClear(GlobalValues_HistoryLoginInfoClear, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void FormTradeFuturesOld_Activated(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Brings shared state in line when this form becomes the active trade form. Nothing
        /// happens when linkage is off, or when the form is floating, is not its pane's active
        /// content and is not activated.
        /// </summary>
        public void WindowActived(bool isManualFlag = false)
        {

            try
            {
                if (!BaseLib.GlobalValues.linkageFlag)
                {
                    return;
                }
                GlobalFunctions.logOperation("国际期货交易窗体新版激活操作");
                if (IsFloat && FloatPane.ActiveContent != this && !this.IsActivated)
                {
                    return;
                }
                // Only in trade model 1 does activation claim the global active-trade-form slot
                // and broadcast a form sync.
                if (GlobalValues.CurrentTradeModel == 1)
                {
                    GlobalValues.activedTradeFormKey = this.GetFromKey();
                    GlobalValues.FormTradeFutures = this;
                    SynchroForm();
                }
                // Reloads the form for the globally selected stock when it differs from this
                // form's stock. A null global selection leaves the current stock alone.
                if (stock != GlobalValues.currSelectedStockInfo && GlobalValues.currSelectedStockInfo != null)
                {
                    initDataByCode(GlobalValues.currSelectedStockInfo.code);
                }
                // Re-reads the follow-price setting because another form may have changed it. If
                // the read value differs from the checkbox, setting Checked fires CheckedChanged,
                // which writes back that same value.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    checkBox_FollowPrice.Checked = false;
                }
                //到跟价。

                updateFollowPrice();
                doWinActive();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        

        /// <summary>
        /// Broadcasts a Common_SynchroForm message carrying this form's key. needSynForm is cleared
        /// while the handler runs, so a sync triggered by that handler's reaction does not send
        /// again, and it is set back afterwards, including in the catch, so one failure does not
        /// block later syncs.
        /// </summary>
        public void SynchroForm()
        {
            try
            {
                if (!BaseLib.GlobalValues.linkageFlag)
                {
                    return;
                }

                if (InfoHandler != null && GlobalValues.needSynForm)
                {
                    GlobalValues.needSynForm = false;
                    InfoData data = new InfoData();

                    data.InfoType = InfoType.Common_SynchroForm;
                    data.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(data));
                    GlobalValues.needSynForm = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynForm = true;
            }
        }

        /// <summary>
        /// Tells each open search form to refresh its tab display. Forms are picked by their
        /// registered key, 1004 to 1008, and cast to the matching search form type. An exception
        /// from any one form is logged and ends the loop for the rest.
        /// </summary>
        public void changeSearchTabDisplay()
        {
            try
            {
                foreach (KeyValuePair<int, FormInterface> form in GlobalValues.LoadFormList)
                {
                    if (form.Value.GetFromKey() == 1004)
                    {
                        (form.Value as VelnoVik.search.FormSearchOrder).changeTabDisplay();
                    }
                    else if (form.Value.GetFromKey() == 1005)
                    {
                        (form.Value as VelnoVik.search.FormSearchGuaDan).changeTabDisplay();
                    }
                    else if (form.Value.GetFromKey() == 1006)
                    {
                        (form.Value as VelnoVik.search.FormSearchFill).changeTabDisplay();

                    }
                    else if (form.Value.GetFromKey() == 1007)
                    {
                        (form.Value as VelnoVik.search.FormSearchHold).changeTabDisplay();

                    }
                    else if (form.Value.GetFromKey() == 1008)
                    {
                        (form.Value as VelnoVik.search.FormSearchAccount).changeTabDisplay();
                    }
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 防止手动输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_direct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed character so the direction box can change only through the key
            // and mouse handlers.
            e.Handled = true;
        }
        /// <summary>
        /// Up or Down arrows reuse the double-click handler. The digit 1 on either the main row or
        /// the keypad sets buy, and 2 sets sell, each with its side colour. All keys are marked
        /// handled.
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

                    // Setting Text fires textBox_direct_TextChanged, so the follow price is
                    // refreshed as soon as the direction flips.
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;

                }
                else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
                {

                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                e.Handled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }


        /// <summary>
        ///  新版买入按键点击操作。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_buyPrice_MouseUp(object sender, MouseEventArgs e)
        {
            // The price label, the side label and the line label for buy all place the same buy
            // order through DoOrderBuy. Exceptions are logged here so that a failed click does not
            // escape the mouse handler.
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void label_buy_MouseUp(object sender, MouseEventArgs e)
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

        private void label_lineBuy_MouseUp(object sender, MouseEventArgs e)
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


        /// <summary>
        ///  新版卖出按键点击操作。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_sale_MouseUp(object sender, MouseEventArgs e)
        {
            // Sell counterpart of the buy label handlers: all three sell labels route to
            // DoOrderSale.
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void label_salePrice_MouseUp(object sender, MouseEventArgs e)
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

         private void label_lineSale_MouseUp(object sender, MouseEventArgs e)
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

        /// <summary>
        /// 价格更新回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_direct_TextChanged(object sender, EventArgs e)
        {
            // Every direction change re-prices under follow price and sets changeflag.
            try
            {
                updateFollowPrice();
                changeflag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 鼠标点击窗体事件，币填写窗口更加容易一些
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTradeFuturesOld_MouseClick(object sender, MouseEventArgs e)
        {
            // A click anywhere on a floating form that is not its pane's active content activates
            // it, which routes activation through the form's activation handling.
            try
            {
                if (IsFloat && FloatPane.ActiveContent != this)
                {
                    Activate();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        

        /// <summary>
        /// 五档青玉赋值
        /// </summary>
        /// <param name="fiveInfo"></param>
        public void fillFiveOrderData(PopupInfo fiveInfo)
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
                if (fiveInfo.BuyOrSale == 0)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }

                textBox_OrderPrice.Text = fiveInfo.price.Replace("*", "");
                
                if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    // The default quantity comes from getDefaultOrderNumber with side code "1" for
                    // buy or "2" for sell, starting from the current quantity with thousands
                    // separators stripped. getTextFomatting then formats the result for display.
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", this.textBox_orderQuantity.Text.Replace(",", ""), false, false));
                }
                else
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", this.textBox_orderQuantity.Text.Replace(",", ""), false, false));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        
        /// <summary>
        /// 退出登陆
        /// </summary>
        public void doExitLogin()
        {
            try
            {
                InfoData data = new InfoData();
                data.InfoType = InfoType.Common_Send_ExitInfo;
                NetInfo info = new NetInfo();
                info.code = CommandCode.UNLOGIN;
                info.clientNo = GlobalValues.CurrentUserFutures;
                // The logout request carries the futures client number and
                // FormTradeFutures.userType in todayCanUse. It is sent as a Common_Send_ExitInfo
                // message through InfoHandler, and the actual logout happens in whatever handles
                // that event.
                info.todayCanUse = FormTradeFutures.userType;
                data.Info = info;
                InfoHandler(this, new InfoEvent(data));
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 退出登陆操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_Exit_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版退出登录操作");
                // Logout is sent only after the user confirms with OK; Cancel leaves the session
                // untouched.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222"), GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    doExitLogin();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        public void exitLogin()
        {
            try
            {
                showLogin();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
      

        /// <summary>
        /// 清除用户名历史信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版清除用户名历史纪录操作");
                // Clears the stored login history for the futures trade type only.
                GlobalFunctions.ClearHistoryLogin(BaseLib.TradeType.Futures);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 登陆数据
        /// </summary>
        /// <param name="type"></param>
        private void GlobalValues_HistoryLoginInfoClear(BaseLib.TradeType type)
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
            
           
        }

        private void cmb_userId_Leave(object sender, EventArgs e)
        {
           
        }

        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// 根据推送的图片格式做图片赋值
        /// </summary>
        /// <param name="fiveInfo"></param>
        public void fillFiveOrderDataPic(string fiveInfo)
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(fiveInfo))
                {
                    return;
                }
                string[] msgs = fiveInfo.Split('@');
                if (msgs.Length != 4)
                {
                    return;
                }
                if (msgs[1].Length != 2)
                {
                    return;
                }
                // The code check drops messages meant for another contract, so a push for a
                // different stock cannot overwrite this form's price.
                if (msgs[3] != stock.code)
                {
                    return;
                }
                // Only the first character of the second part decides the side: "2" means buy, and
                // anything else means sell.
                if (msgs[1].Substring(0, 1) == "2")
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }

                textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(msgs[2]);

                if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", this.textBox_orderQuantity.Text.Replace(",", ""), false, false));
                }
                else
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", this.textBox_orderQuantity.Text.Replace(",", ""), false, false));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// Steps the display volume by whole units, without the shared helper. An empty box becomes
        /// "1". Otherwise the value moves by 1 in the direction inferred from the spinner. Example:
        /// "3" up gives "4", and "1" down gives "0", which is then cleared to empty.
        /// </summary>
        private void numericUpDown_showVol_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版显示数量上下变动操作");
                NumericUpDown numberUpDown = sender as NumericUpDown;
                if (numberUpDown != null)
                {
                    ZDTextBoxWithUpDown txt = this.textBox_showVol;
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        txt.Text = "1";
                    }
                    else
                    {
                        int quantity = GlobalFunctions.PaseInt(txt.Text);

                        // The direction test is the same as for the trigger price: a spinner Value
                        // greater than its still-displayed text counts as an up click.
                        if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                        {
                            txt.Text = (quantity + 1).ToString();
                        }
                        else
                        {
                            txt.Text = (quantity - 1).ToString();
                        }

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
        /// Same stepping rules as the display volume, applied to the minimum filled volume: empty
        /// becomes "1", the value moves by 1 per click, and a result of 0 clears the box.
        /// </summary>
        private void numericUpDown_minFilledVol_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版最小成交量上下变动操作");
                NumericUpDown numberUpDown = sender as NumericUpDown;
                if (numberUpDown != null)
                {
                    ZDTextBoxWithUpDown txt = this.textBox_minFilledVol;
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        txt.Text = "1";
                    }
                    else
                    {
                        int quantity = GlobalFunctions.PaseInt(txt.Text);

                        if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                        {
                            txt.Text = (quantity + 1).ToString();
                        }
                        else
                        {
                            txt.Text = (quantity - 1).ToString();
                        }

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
    }
}
