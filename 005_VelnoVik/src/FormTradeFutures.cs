/*
 * Runs the futures trading form's order-entry helpers, login panel and quote-book clicks. Edits to
 * the order fields call calTradeMoney. It reads the shared stock field and the buy or sale tab and
 * writes the estimated amount and fee boxes. Changing a contract code looks up its StockInfo and
 * raises it through InfoHandler. Clicks on a quote-book row fill the price and quantity of the
 * opposite tab. Pressing login validates the inputs, disables button_Login and sends a LOGIN
 * NetInfo through InfoHandler. The later reply is handled by doLoginFail or do_login_success,
 * which run their UI work on the form's thread, and showFailMsg or exitLogin re-enable the button.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormTradeFutures : DummyDoc, FormInterface
    {

        /// <summary>
        /// 计算交易金额和费用
        /// </summary>
        public void calTradeMoney()
        {
            // Works on whichever tab is selected (0 is buy, anything else is sale) and rewrites
            // only textBox_TradeMoney and textBox_TradeFee. Every figure starts from orderMoney,
            // which is getRealPrice(stock, price) * quantity * productDot / minimum price change.
            // A fixed per-lot freezenMoney or feeMoney wins over the matching percentage whenever
            // it parses above zero. Any exception is logged and both boxes keep their previous
            // text.
            try
            {
                // Tab 0 holds the buy inputs. The else branch below repeats the same calculation
                // for the sale inputs, so a change to one side usually needs the same change on
                // the other.
                if (tabControl_TradeFutures_Trade.SelectedIndex == 0)
                {
                    //交易金额(买)=委托价格*委托数量*合约单位/最小波动点*冻结资金比例（或冻结保证金金额）
                    //交易费用(买)=交易金额*交易费用比例（或交易费用金额）

                    decimal inputPrice = GlobalFunctions.PaseDecimal(textBox_TradeFutures_Buy_OrderPrice.Text);
                    int orderNumber = GlobalFunctions.PaseInt(textBox_TradeFutures_Buy_OrderNumber.Text);

                    decimal orderMoney = 0;
                    decimal tradeMoney = 0;
                    decimal tradefee = 0;

                    // A zero price or zero quantity skips the whole calculation, including the
                    // display, so the two boxes keep whatever they showed before. An empty price
                    // box after choosing a market order, for example, leaves the old figures on
                    // screen.
                    if (inputPrice != 0 && orderNumber != 0)
                    {
                        // Contracts whose productType is "F" or TRADE_HEYUE_TYPE_QIHUO take this
                        // branch, where both the margin and the fee come from the order value. Any
                        // other productType takes the else branch, whose margin uses the stock's
                        // strike fields instead.
                        if (stock.productType == "F" || stock.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                        {
                            // This guard prevents a division by zero. When the minimum price
                            // change parses to 0, orderMoney stays 0, so the percentage-based
                            // margin and fee below also come out as 0.
                            if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)//最小波动点不能为空
                            {
                                // Worked example: if getRealPrice returns 3500, quantity is 2,
                                // productDot is 10 and the minimum change is 1, then orderMoney =
                                // 3500 * 2 * 10 / 1 = 70000.
                                orderMoney = GlobalFunctions.getRealPrice(stock, inputPrice) * orderNumber * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                            }

                            // A fixed per-lot margin is used when freezenMoney is present and
                            // positive. With freezenMoney 5000 and 2 lots, tradeMoney = 10000,
                            // whatever the price is.
                            if (GlobalFunctions.isNull(stock.freezenMoney) == false && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                tradeMoney = GlobalFunctions.PaseDecimal(stock.freezenMoney) * orderNumber;
                            }
                            else if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                            {
                                // Percentage margin: with orderMoney 70000 and freezenPercent 0.1,
                                // tradeMoney = 7000. It is reached only when no positive fixed
                                // margin exists and the minimum change is non-zero.
                                tradeMoney = orderMoney * GlobalFunctions.PaseDecimal(stock.freezenPercent);
                            }


                            // The fee follows the same rule: a positive per-lot feeMoney times
                            // quantity (3 * 2 = 6), otherwise orderMoney * feePercent (70000 *
                            // 0.0001 = 7).
                            if (GlobalFunctions.isNull(stock.feeMoney) == false && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                tradefee = GlobalFunctions.PaseDecimal(stock.feeMoney) * orderNumber;
                            }
                            else
                            {
                                tradefee = orderMoney * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }
                        }
                        else
                        {
                            // This branch handles types other than "F" and TRADE_HEYUE_TYPE_QIHUO.
                            // The order value is computed the same way as above, while the margin
                            // fallback uses the stock's strike fields.
                            if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)//最小波动点不能为空
                            {
                                orderMoney = GlobalFunctions.getRealPrice(stock, inputPrice) * orderNumber * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                            }

                            if (GlobalFunctions.isNull(stock.freezenMoney) == false && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                tradeMoney = GlobalFunctions.PaseDecimal(stock.freezenMoney) * orderNumber;
                            }
                            else if (stock.FUpperTickStrike != 0)
                            {
                                // Margin from the strike fields is getRealPrice(stock,
                                // FPriceStrike) * FProductDotStrike / FUpperTickStrike *
                                // freezenPercent * quantity. The FUpperTickStrike check above
                                // keeps this from dividing by zero.
                                tradeMoney = GlobalFunctions.getRealPrice(stock, stock.FPriceStrike) * stock.FProductDotStrike / stock.FUpperTickStrike * GlobalFunctions.PaseDecimal(stock.freezenPercent) * orderNumber;
                            }

                            if (GlobalFunctions.isNull(stock.feeMoney) == false && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                tradefee = GlobalFunctions.PaseDecimal(stock.feeMoney) * orderNumber;
                            }
                            else
                            {
                                tradefee = orderMoney * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }

                            // For these types the buy-side amount shown is the order value itself.
                            // It replaces the margin figure worked out just above, so only the fee
                            // from that work reaches the screen.
                            tradeMoney = orderMoney;
                        }
                        // Both results are formatted with GlobalValues.moneyDotLen decimals. The
                        // ToString call on a decimal follows the current culture's decimal
                        // separator before getFormatMoney sees it.
                        textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney(tradeMoney.ToString(), GlobalValues.moneyDotLen);
                        textBox_TradeFee.Text = GlobalFunctions.getFormatMoney(tradefee.ToString(), GlobalValues.moneyDotLen);
                    }
                }
                else
                {
                    //交易金额(卖)=委托价格*委托数量*合约单位/最小波动点*冻结资金比例（或冻结保证金金额） - 委托价格*委托数量*合约单位/最小波动点 
                    //交易费用(卖)=委托价格*委托数量*合约单位/最小波动点*交易费用比例（或交易费用金额）
                    decimal inputPrice = GlobalFunctions.PaseDecimal(textBox_TradeFutures_Sale_OrderPrice.Text);
                    // The sale tab reads its own price and quantity boxes, so the two tabs never
                    // mix their inputs.
                    int orderNumber = GlobalFunctions.PaseInt(textBox_TradeFutures_Sale_OrderNumber.Text);

                    decimal orderMoney = 0;
                    decimal tradeMoney = 0;
                    decimal tradefee = 0;

                    // The same zero guard applies here: with no price or no quantity, the
                    // sale-side figures on screen are left untouched.
                    if (inputPrice != 0 && orderNumber != 0)
                    {
                        // The futures sale calculation is the same as the buy side: orderMoney,
                        // then a fixed or percentage margin, then a fixed or percentage fee.
                        if (stock.productType == "F" || stock.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                        {
                            if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)//最小波动点不能为空
                            {
                                orderMoney = GlobalFunctions.getRealPrice(stock, inputPrice) * orderNumber * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                            }

                            if (GlobalFunctions.isNull(stock.freezenMoney) == false && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                tradeMoney = GlobalFunctions.PaseDecimal(stock.freezenMoney) * orderNumber;
                            }
                            else if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                            {
                                tradeMoney = orderMoney * GlobalFunctions.PaseDecimal(stock.freezenPercent);
                            }

                            if (GlobalFunctions.isNull(stock.feeMoney) == false && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                tradefee = GlobalFunctions.PaseDecimal(stock.feeMoney) * orderNumber;
                            }
                            else
                            {
                                tradefee = orderMoney * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)//最小波动点不能为空
                            {
                                orderMoney = GlobalFunctions.getRealPrice(stock, inputPrice) * orderNumber * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                            }

                            if (GlobalFunctions.isNull(stock.freezenMoney) == false && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                tradeMoney = GlobalFunctions.PaseDecimal(stock.freezenMoney) * orderNumber;
                            }
                            else if (stock.FUpperTickStrike != 0)
                            {
                                tradeMoney = GlobalFunctions.getRealPrice(stock, stock.FPriceStrike) * stock.FProductDotStrike / stock.FUpperTickStrike * GlobalFunctions.PaseDecimal(stock.freezenPercent) * orderNumber;
                            }

                            if (GlobalFunctions.isNull(stock.feeMoney) == false && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                tradefee = GlobalFunctions.PaseDecimal(stock.feeMoney) * orderNumber;
                            }
                            else
                            {
                                tradefee = orderMoney * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }
                            // For other types the sale amount is the margin minus the order value.
                            // For example, a strike-based margin of 7000 and an orderMoney of 2000
                            // give 5000. With no fixed margin and FUpperTickStrike 0, the margin
                            // stays 0 and the result is negative, e.g. -2000.
                            tradeMoney -= orderMoney;
                        }

                        // The output boxes are shared with the buy side; whichever tab was
                        // calculated last decides what they show.
                        textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney(tradeMoney.ToString(), GlobalValues.moneyDotLen);
                        textBox_TradeFee.Text = GlobalFunctions.getFormatMoney(tradefee.ToString(), GlobalValues.moneyDotLen);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, which also covers a null stock when no contract has
                // been loaded yet.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Editing the buy quantity recomputes the estimate at once. Each keystroke causes a full
        /// recalculation.
        /// </summary>
        private void textBox_TradeFutures_Buy_OrderNumber_TextChanged(object sender, EventArgs e)
        {
            calTradeMoney();
        }

        /// <summary>
        /// The sale price and sale quantity edits trigger the same recalculation, which reads the
        /// currently selected tab rather than the box that raised the event.
        /// </summary>
        private void textBox_TradeFutures_Sale_OrderPrice_TextChanged(object sender, EventArgs e)
        {
            calTradeMoney();
        }

        private void textBox_TradeFutures_Sale_OrderNumber_TextChanged(object sender, EventArgs e)
        {
            calTradeMoney();
        }

        private void textBox_TradeFutures_Buy_Code_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before the lookup, so it is already true even if the lookup
                // below throws and is logged.
                txtbuychangeflag = true;
                TextBox textBox = sender as TextBox;
                if (textBox != null)
                {
                    string stockCode = textBox.Text.Trim();
                    // The trimmed code is passed on; blank text is ignored inside initDataByCode.
                    initDataByCode(stockCode);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 交易代码改变后刷新行情信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TradeFutures_Sale_Code_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The sale-side flag mirrors txtbuychangeflag and is also set before the lookup
                // runs.
                txtsalechangeflag = true;
                TextBox textBox = sender as TextBox;
                if (textBox != null)
                {
                    string stockCode = textBox.Text.Trim();
                    initDataByCode(stockCode);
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
                // Null or empty codes are skipped, so clearing the code box raises no event.
                if (!string.IsNullOrEmpty(code))
                {
                    StockInfo si = GlobalFunctions.getStockInfoFutures(code);
                    // Only codes whose StockInfo is found and whose MarketType is
                    // MarketType_FuturesOut are published. Unknown codes, or codes from another
                    // market, are silently ignored.
                    if (si != null && si.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        InfoData info = new InfoData();
                        info.InfoType = InfoType.Common_SynchroStockInfo;
                        info.Info = si;
                        // The StockInfo is wrapped as a Common_SynchroStockInfo message and raised
                        // through InfoHandler, with this form as the sender.
                        InfoHandler(this, new InfoEvent(info));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 匹配登录返回操作
        /// <summary>
        /// 登录失败后操作
        /// </summary>
        /// <param name="obj"></param>
        private void doLoginFail(NetInfo obj)
        {
            try
            {
                string msg = "";
                // The four known login error codes map to localized text keys. Any other code
                // leaves msg as an empty string, so the label is cleared rather than showing an
                // error.
                if (obj.errorCode == ErrorCode.ERR_LOGIN_0001)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError", null);
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError", null);
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond", null);
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen", null);
                }

                // Invoke is used without checking InvokeRequired, so this method blocks until the
                // UI thread has shown the message and re-enabled button_Login.
                this.Invoke(new Action(() =>
                {
                    this.showFailMsg(msg);
                    this.button_Login.Enabled = true;
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 登录成功后操作
        /// </summary>
        public void do_login_success()
        {
            try
            {
                // Both branches do the same work: switch the panel with showLogin, then store or
                // clear the default futures user. Invoke is used only when called from another
                // thread, so any edit must be made in both copies.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.showLogin();
                        if (this.checkBox_SaveUser.Checked)
                        {
                            // A saved username is written under section "Login", key
                            // "DefaultUserFutures", in GlobalValues.SelfSystemSetConfig. Unticking
                            // "save user" writes an empty string instead, so no stale name is
                            // kept.
                            GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", this.cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                        }
                        else
                        {
                            GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", "", GlobalValues.SelfSystemSetConfig, true);
                        }
                    }));
                }
                else
                {
                    this.showLogin();
                    if (this.checkBox_SaveUser.Checked)
                    {
                        GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", this.cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                    }
                    else
                    {
                        GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", "", GlobalValues.SelfSystemSetConfig, true);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        #endregion
        #region 登录操作
        /// <summary>
        /// 登录按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Login_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in order: empty user, then empty password, then "save password"
                // without "save user". The first failure shows its message, focuses the field and
                // returns before any request is sent.
                GlobalFunctions.logOperation("期货交易窗体登录按钮操作");
                string msg = "";
                if (cmb_userId.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty", null);
                    showFailMsg(msg);
                    cmb_userId.Focus();
                    return;
                }

                if (textBox_pwd.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty", null);
                    showFailMsg(msg);
                    textBox_pwd.Focus();
                    return;
                }

                // Saving the password is refused unless the username is also saved.
                // checkBox_SaveUser_CheckedChanged enforces the same pairing on the check boxes
                // themselves.
                if (checkBox_SavePwd.Checked && checkBox_SaveUser.Checked == false)
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100361", null);
                    showFailMsg(msg);
                    textBox_pwd.Focus();
                    return;
                }

                // The button stays disabled until a reply re-enables it through showFailMsg or
                // doLoginFail, or until exitLogin does. This blocks a second login request while
                // one is pending.
                this.button_Login.Enabled = false;

                InfoData infodata = new InfoData();
                infodata.InfoType = InfoType.SystemLogin;

                NetInfo netInfo = new NetInfo();
                netInfo.code = CommandCode.LOGIN;
                netInfo.todayCanUse = "C";
                // The LoginInfo is stored in the form's info field, not a local variable, so it
                // remains available after this handler returns.
                info = new LoginInfo();
                info.userId = cmb_userId.Text.Trim();
                info.userPwd = textBox_pwd.Text.Trim();
                info.userType = userType;
                // The credentials travel as the string form produced by MyToString in infoT, and
                // clientNo carries the same userType.
                netInfo.infoT = info.MyToString();
                netInfo.clientNo = info.userType;
                infodata.Info = netInfo;
                // The request is only handed to InfoHandler here. The outcome arrives later
                // through doLoginFail or do_login_success.
                InfoHandler(this, new InfoEvent(infodata));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 提示信息操作
        /// <summary>
        /// 显示提示信息操作
        /// </summary>
        /// <param name="msg"></param>
        public void showFailMsg(string msg)
        {
            try
            {
                // This method is safe to call from any thread: off the UI thread it re-enters
                // itself through showFailMsgDelegate with the same message.
                if (this.InvokeRequired)
                {
                    this.Invoke(showFailMsgDelegate, new object[] { msg });
                }
                else
                {
                    // Showing any message in red also re-enables button_Login, so each login
                    // failure path makes the button usable again.
                    this.label_Msg.Text = msg;
                    this.label_Msg.ForeColor = Color.Red;
                    this.button_Login.Enabled = true;
                    // The short sleep runs on the UI thread, so it briefly blocks the form each
                    // time a message is shown.
                    Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 下单时委托类型选择
        private void comboBox_OrderType_TradeFutures_Buy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体买订单类型选择操作");
                // The price and trigger fields follow the order type's value. "2" clears and locks
                // both fields. "4" clears and locks price but unlocks trigger. "3" unlocks both.
                // Any other value unlocks price and clears and locks trigger.
                if ((comboBox_OrderType_TradeFutures_Buy.SelectedItem as ComboboxInfo).value == "2")//市价委托
                {
                    // The text is cleared as well as disabled, so a hidden old price cannot remain
                    // in a field the user can no longer edit.
                    textBox_TradeFutures_Buy_OrderPrice.Text = "";
                    textBox_TradeFutures_Buy_OrderPrice.Enabled = false;
                    numericUpDown_TradeFutures_Buy_OrderPrice.Enabled = false;

                    textBox_TradeFutures_Buy_TriggerPrice.Text = "";
                    textBox_TradeFutures_Buy_TriggerPrice.Enabled = false;
                    numericUpDown_TradeFutures_Buy_TriggerPrice.Enabled = false;
                }
                else if ((comboBox_OrderType_TradeFutures_Buy.SelectedItem as ComboboxInfo).value == "4")//止损限价委托
                {
                    textBox_TradeFutures_Buy_OrderPrice.Text = "";
                    textBox_TradeFutures_Buy_OrderPrice.Enabled = false;
                    numericUpDown_TradeFutures_Buy_OrderPrice.Enabled = false;

                    // The trigger text is not cleared here, so a value typed earlier stays
                    // available for this order type.
                    textBox_TradeFutures_Buy_TriggerPrice.Enabled = true;
                    numericUpDown_TradeFutures_Buy_TriggerPrice.Enabled = true;
                }
                else if ((comboBox_OrderType_TradeFutures_Buy.SelectedItem as ComboboxInfo).value == "3")//限价止损委托
                {
                    textBox_TradeFutures_Buy_OrderPrice.Enabled = true;
                    numericUpDown_TradeFutures_Buy_OrderPrice.Enabled = true;

                    textBox_TradeFutures_Buy_TriggerPrice.Enabled = true;
                    numericUpDown_TradeFutures_Buy_TriggerPrice.Enabled = true;
                }
                else
                {
                    // The default case covers every value other than 2, 3 and 4. The trigger field
                    // is cleared because these orders do not use one.
                    textBox_TradeFutures_Buy_OrderPrice.Enabled = true;
                    numericUpDown_TradeFutures_Buy_OrderPrice.Enabled = true;

                    textBox_TradeFutures_Buy_TriggerPrice.Text = "";
                    textBox_TradeFutures_Buy_TriggerPrice.Enabled = false;
                    numericUpDown_TradeFutures_Buy_TriggerPrice.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_OrderType_TradeFutures_Sale_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体卖订单类型操作");
                // The sale-side rules are identical to the buy side, keyed on the same "2", "4"
                // and "3" values.
                if ((comboBox_OrderType_TradeFutures_Sale.SelectedItem as ComboboxInfo).value == "2")//市价委托
                {
                    textBox_TradeFutures_Sale_OrderPrice.Text = "";
                    textBox_TradeFutures_Sale_OrderPrice.Enabled = false;
                    numericUpDown_TradeFutures_Sale_OrderPrice.Enabled = false;

                    textBox_TradeFutures_Sale_TriggerPrice.Text = "";
                    textBox_TradeFutures_Sale_TriggerPrice.Enabled = false;
                    numericUpDown_TradeFutures_Sale_TriggerPrice.Enabled = false;
                }
                else if ((comboBox_OrderType_TradeFutures_Sale.SelectedItem as ComboboxInfo).value == "4")//止损限价委托
                {
                    textBox_TradeFutures_Sale_OrderPrice.Text = "";
                    textBox_TradeFutures_Sale_OrderPrice.Enabled = false;
                    numericUpDown_TradeFutures_Sale_OrderPrice.Enabled = false;

                    textBox_TradeFutures_Sale_TriggerPrice.Enabled = true;
                    numericUpDown_TradeFutures_Sale_TriggerPrice.Enabled = true;
                }
                else if ((comboBox_OrderType_TradeFutures_Sale.SelectedItem as ComboboxInfo).value == "3")//限价止损委托
                {
                    textBox_TradeFutures_Sale_OrderPrice.Enabled = true;
                    numericUpDown_TradeFutures_Sale_OrderPrice.Enabled = true;

                    textBox_TradeFutures_Sale_TriggerPrice.Enabled = true;
                    numericUpDown_TradeFutures_Sale_TriggerPrice.Enabled = true;
                }
                else
                {
                    textBox_TradeFutures_Sale_OrderPrice.Enabled = true;
                    numericUpDown_TradeFutures_Sale_OrderPrice.Enabled = true;

                    textBox_TradeFutures_Sale_TriggerPrice.Text = "";
                    textBox_TradeFutures_Sale_TriggerPrice.Enabled = false;
                    numericUpDown_TradeFutures_Sale_TriggerPrice.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 五档行情点击
        /// <summary>
        /// 五档行情信息赋值
        /// </summary>
        /// <param name="fiveInfo"></param>
        public void fillFiveOrderData(PopupInfo fiveInfo)
        {
            try
            {
                // BuyOrSale 0 fills the buy tab; any other value fills the sale tab. Switching
                // tabs first changes which inputs calTradeMoney later reads.
                if (fiveInfo.BuyOrSale == 0)//买
                {
                    tabControl_TradeFutures_Trade.SelectedIndex = 0;
                    // Any "*" characters are stripped from the displayed price before it is used
                    // as an order price.
                    textBox_TradeFutures_Buy_OrderPrice.Text = fiveInfo.price.Replace("*", "");

                    // The default quantity comes from the current stock, with "1" for buy or "2"
                    // for sale, the quantity already typed, and the flags true and false. The same
                    // call is used in fiveMarketInfo.
                    textBox_TradeFutures_Buy_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(this.stock, "1", textBox_TradeFutures_Buy_OrderNumber.Text, true,false);
                }
                else
                {
                    tabControl_TradeFutures_Trade.SelectedIndex = 1;
                    textBox_TradeFutures_Sale_OrderPrice.Text = fiveInfo.price.Replace("*", "");

                    textBox_TradeFutures_Sale_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(this.stock, "2", textBox_TradeFutures_Sale_OrderNumber.Text, true, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击卖五档行情带价买入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fiveMarketSale_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体五档行情卖点击操作");
                int currRowIndex = e.RowIndex;
                // A row in the sell-side book fills a buy order, so the row's price becomes the
                // buy price.
                fiveMarketInfo(currRowIndex, "Buy", fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 双击卖五档行情带价买入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fiveMarketSale_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体五档行情卖双击操作");
                int currRowIndex = e.RowIndex;
                fiveMarketInfo(currRowIndex, "Buy", fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 点击买五档行情带价卖出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fiveMarketBuy_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体五档行情买点击操作");
                int currRowIndex = e.RowIndex;
                // A row in the buy-side book fills a sale order, the mirror of the sell-book
                // handlers.
                fiveMarketInfo(currRowIndex, "Sale", fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 双击买五档行情带价卖出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fiveMarketBuy_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体五档行情买双击操作");
                int currRowIndex = e.RowIndex;
                fiveMarketInfo(currRowIndex, "Sale", fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void fiveMarketInfo(int currRowIndex, string buyflag, DoubleBufferDataGridView datagrid)
        {
            try
            {
                // The row's bound object is read as a PopupInfo. A header click gives RowIndex -1,
                // the indexer throws, and the catch below logs it.
                PopupInfo fiveinfo = datagrid.Rows[currRowIndex].DataBoundItem as PopupInfo;
                // The click is ignored only when both price and quantity are empty or "—". A row
                // with a quantity but an empty price still goes on and writes an empty price.
                if ((string.IsNullOrEmpty(fiveinfo.price) || fiveinfo.price == "—") && (string.IsNullOrEmpty(fiveinfo.quantity) || fiveinfo.quantity == "—"))
                {
                    return;
                }

                // This method repeats the logic of fillFiveOrderData, with a string flag instead
                // of BuyOrSale; keep the two in step.
                if (buyflag == "Buy")//买
                {
                    tabControl_TradeFutures_Trade.SelectedIndex = 0;
                    textBox_TradeFutures_Buy_OrderPrice.Text = fiveinfo.price.Replace("*","");
                    textBox_TradeFutures_Buy_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(this.stock, "1", textBox_TradeFutures_Buy_OrderNumber.Text, true,false);
                }
                else//卖
                {
                    tabControl_TradeFutures_Trade.SelectedIndex = 1;
                    textBox_TradeFutures_Sale_OrderPrice.Text = fiveinfo.price.Replace("*", "");
                    textBox_TradeFutures_Sale_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(this.stock, "2", textBox_TradeFutures_Sale_OrderNumber.Text, true,false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 退出登录
        /// </summary>
        public void exitLogin()
        {
            try
            {
                // Clearing the current futures user before showLogin ensures nothing reading
                // GlobalValues.CurrentUserFutures still sees the old user once the login panel is
                // back.
                GlobalValues.CurrentUserFutures = "";
                showLogin();
                this.button_Login.Enabled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 用户名下拉框选择
        /// <summary>
        /// 清除历史纪录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体清除用户名历史纪录操作");
                // After HistoryLoginInfo.SaveHistoryLoginInfo() is called with no arguments, the
                // combo box is unbound and autocomplete is turned off, so the old names no longer
                // appear in the list.
                HistoryLoginInfo.SaveHistoryLoginInfo();
                this.cmb_userId.DataSource = null;
                this.cmb_userId.AutoCompleteMode = AutoCompleteMode.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 选择历史记录中用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体选择历史记录用户名操作");
                HistoryLoginInfo item = this.cmb_userId.SelectedItem as HistoryLoginInfo;
                if (item != null)
                {
                    // A flag of "0" means saved, for both the user flag and the password flag.
                    if (item.isSaveUserFlag == "0")
                    {
                        // "Save user" is set first. Its CheckedChanged handler then enables or
                        // disables and clears "save password" before that box is set below.
                        this.checkBox_SaveUser.Checked = true;
                    }
                    else
                    {
                        this.checkBox_SaveUser.Checked = false;
                    }
                    if (item.isSavePwdFlag == "0")
                    {
                        // With a saved password, it is filled in and focus jumps to the login
                        // button so Enter logs in. Otherwise the password box is emptied and
                        // focused.
                        this.textBox_pwd.Text = item.userPwd;
                        this.checkBox_SavePwd.Checked = true;
                        this.button_Login.Focus();
                    }
                    else
                    {
                        this.textBox_pwd.Text = null;
                        this.checkBox_SavePwd.Checked = false;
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
        /// 用户名输入框离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_userId_Leave(object sender, EventArgs e)
        {
            try
            {
                //如果输入的内容真实存在，则匹配正常，如果不存在，则选中的索引设为-1
                for (int i = 0; i < this.cmb_userId.Items.Count; i++)
                {
                    // The typed text is compared case-sensitively with each stored userId. The
                    // first match selects that row, which fires cmb_userId_SelectedIndexChanged
                    // and fills the saved settings.
                    HistoryLoginInfo item = this.cmb_userId.Items[i] as HistoryLoginInfo;
                    if (this.cmb_userId.Text == item.userId)
                    {
                        this.cmb_userId.SelectedIndex = i;
                        break;
                    }
                }
                // This reset runs only while no row is selected; it clears the password and both
                // save options.
                if (this.cmb_userId.SelectedIndex < 0)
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
        /// 是否保存用户状态更新事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体是否记录用户操作");
                // Turning off "save user" also unticks and disables "save password", keeping the
                // same pairing that button_Login_Click checks.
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
        #endregion

        #region 代码生成部分
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called from Dispose(), then
            // lets the base class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
