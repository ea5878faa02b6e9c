using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik
{
    public partial class FormTradeFutures : DummyDoc, FormInterface
    {
        #region 自定义变量
        public static String userType;
        #endregion

        #region 函数声明
        /// <summary>
        /// 计算交易金额，手续费
        /// </summary>
        public void calTradeMoney()
        {
            // Works out the estimated frozen money and fee for the current tab and writes both to
            // the display boxes. Any error is only logged, so the boxes keep their previous text.
            try
            {
                // Tab 0 is the buy page and any other index is the sell page. Each side reads only
                // its own price and quantity boxes.
                if (this.tabControl_TradeFutures_Trade.SelectedIndex == 0)
                {
                    decimal orderPrice = GlobalFunctions.PaseDecimal(this.textBox_TradeFutures_Buy_OrderPrice.Text);
                    int orderNumber = GlobalFunctions.PaseInt(this.textBox_TradeFutures_Buy_OrderNumber.Text);
                    decimal freezenMoney = 0;//冻结金额
                    decimal tradeMoney = 0;//成交金额
                    decimal tradeFee = 0;//成交手续费
                    // A zero or unparsable price or quantity leaves both boxes showing their old
                    // values instead of clearing them. Market-type orders blank the price box, so
                    // they never update the estimate here.
                    if (orderPrice != 0 && orderNumber != 0)
                    {
                        if (stock.productType == "F" || stock.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                        {
                            if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                            {
                                // Trade amount is real price times lots times productDot, divided
                                // by the minimum price change. With real price 100, 3 lots,
                                // productDot 5 and minimum change 0.5, it is 100*3*5/0.5 = 3000.
                                // The check above keeps the divisor from being zero.
                                tradeMoney = GlobalFunctions.getRealPrice(stock, orderPrice) * orderNumber * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                            } 
                            if (!GlobalFunctions.isNull(stock.freezenMoney) && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                // A positive fixed frozen amount per lot takes priority over the
                                // percentage. With freezenMoney 200 and 3 lots, 600 is frozen.
                                freezenMoney = GlobalFunctions.PaseDecimal(stock.freezenMoney) * orderNumber;
                            }
                            else if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                            {
                                // Used only when no fixed frozen amount is set. It needs
                                // tradeMoney, so tradeMoney must be worked out first. If the
                                // minimum price change is zero, the frozen amount stays 0.
                                freezenMoney = tradeMoney * GlobalFunctions.PaseDecimal(stock.freezenPercent);
                            }

                            if (!GlobalFunctions.isNull(stock.feeMoney) && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                // A positive fixed fee per lot takes priority over feePercent. The
                                // percentage fallback gives 0 when tradeMoney could not be worked
                                // out.
                                tradeFee = GlobalFunctions.PaseDecimal(stock.feeMoney) * orderNumber;
                            }
                            else
                            {
                                tradeFee = tradeMoney * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                            {
                                tradeMoney = GlobalFunctions.getRealPrice(stock, orderPrice) * orderNumber * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                            }
                            if (!GlobalFunctions.isNull(stock.freezenMoney) && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                freezenMoney = GlobalFunctions.PaseDecimal(stock.freezenMoney) * orderNumber;
                            }
                            else if(stock.FUpperTickStrike != 0)
                            {
                                // Frozen money here comes from the strike fields, not the order
                                // price. With real strike price 50, FProductDotStrike 10,
                                // FUpperTickStrike 0.5, freezenPercent 0.1 and 2 lots, it is
                                // 50*10/0.5*0.1*2 = 200.
                                freezenMoney = GlobalFunctions.getRealPrice(stock, stock.FPriceStrike) * stock.FProductDotStrike / stock.FUpperTickStrike  * GlobalFunctions.PaseDecimal(stock.freezenPercent) * orderNumber;
                            }

                            if (!GlobalFunctions.isNull(stock.feeMoney) && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                tradeFee = GlobalFunctions.PaseDecimal(stock.feeMoney) * orderNumber;
                            }
                            else
                            {
                                tradeFee = tradeMoney * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }
                            // For this branch the buy side shows the trade amount, so the frozen
                            // value worked out above is overwritten here and only the fee keeps
                            // its own result.
                            freezenMoney = tradeMoney;
                        }
                        this.textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney("" + freezenMoney, GlobalValues.moneyDotLen);

                        this.textBox_TradeFee.Text = GlobalFunctions.getFormatMoney("" + tradeFee, GlobalValues.moneyDotLen);
                    }
                }
                else
                {
                    decimal orderPrice = GlobalFunctions.PaseDecimal(this.textBox_TradeFutures_Sale_OrderPrice.Text);
                    int orderNumber = GlobalFunctions.PaseInt(this.textBox_TradeFutures_Sale_OrderNumber.Text);
                    decimal freezenMoney = 0;//冻结金额
                    decimal tradeMoney = 0;//成交金额
                    decimal tradeFee = 0;//成交手续费
                    if (orderPrice != 0 && orderNumber != 0)
                    {
                        if (stock.productType == "F" || stock.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                        {
                            if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                            {
                                tradeMoney = GlobalFunctions.getRealPrice(stock, orderPrice) * orderNumber * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                            }
                            if (!GlobalFunctions.isNull(stock.freezenMoney) && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                freezenMoney = GlobalFunctions.PaseDecimal(stock.freezenMoney) * orderNumber;
                            }
                            else if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                            {
                                freezenMoney = tradeMoney * GlobalFunctions.PaseDecimal(stock.freezenPercent);
                            }

                            if (!GlobalFunctions.isNull(stock.feeMoney) && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                tradeFee = GlobalFunctions.PaseDecimal(stock.feeMoney) * orderNumber;
                            }
                            else
                            {
                                tradeFee = tradeMoney * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) != 0)
                            {
                                tradeMoney = GlobalFunctions.getRealPrice(stock, orderPrice) * orderNumber * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));
                            }
                            if (!GlobalFunctions.isNull(stock.freezenMoney) && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                freezenMoney = GlobalFunctions.PaseDecimal(stock.freezenMoney) * orderNumber;
                            }
                            else if (stock.FUpperTickStrike != 0)
                            {
                                freezenMoney = GlobalFunctions.getRealPrice(stock, stock.FPriceStrike) * stock.FProductDotStrike / stock.FUpperTickStrike * GlobalFunctions.PaseDecimal(stock.freezenPercent) * orderNumber;
                            }

                            if (!GlobalFunctions.isNull(stock.feeMoney) && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                tradeFee = GlobalFunctions.PaseDecimal(stock.feeMoney) * orderNumber;
                            }
                            else
                            {
                                tradeFee = tradeMoney * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }

                            // On the sell side of this branch the shown amount is the strike-based
                            // frozen value minus the trade amount. When FUpperTickStrike is 0 and
                            // no fixed frozen money is set, this comes out as minus the trade
                            // amount.
                            freezenMoney = freezenMoney - tradeMoney;
                        }
                        this.textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney("" + freezenMoney,GlobalValues.moneyDotLen);

                        this.textBox_TradeFee.Text = GlobalFunctions.getFormatMoney("" + tradeFee, GlobalValues.moneyDotLen);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 事件
        private void textBox_TradeFutures_Buy_OrderNumber_TextChanged(object sender, EventArgs e)
        {
            calTradeMoney();
        }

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
                // Marks that the buy code was edited before the lookup runs, so the flag is set
                // even when the code is empty or unknown.
                txtbuychangeflag = true;
                TextBox obj = sender as TextBox;
                if (obj != null)
                {
                    string code = obj.Text.Trim();
                    initDataByCode(code);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_TradeFutures_Sale_Code_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtsalechangeflag = true;
                TextBox obj = sender as TextBox;
                if (obj != null)
                {
                    string code = obj.Text.Trim();
                    initDataByCode(code);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initDataByCode(String code)
        {
            try
            {
                if (!string.IsNullOrEmpty(code))
                {
                    StockInfo info = GlobalFunctions.getStockInfoFutures(code);
                    // Only a foreign futures contract is forwarded. Other market types and unknown
                    // codes are dropped without any message.
                    if (info != null && info.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        InfoData infoData = new InfoData();
                        // Info type 1099 sends the chosen contract to the handler, which switches
                        // this window to it.
                        infoData.InfoType = 1099;
                        infoData.Info = info;
                        InfoHandler(this, new InfoEvent(infoData));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //登录失败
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

                // The failure reply can arrive off the UI thread, so the message and button update
                // are marshalled through Invoke. An unknown error code shows an empty message.
                this.Invoke(new Action(() =>
                    {
                        showFailMsg(msg);
                        this.button_Login.Enabled = true;
                    }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //登录操作
        public void do_login_success()
        {
            try
            {
                // Success may come from a network thread. Both paths do the same work: show the
                // login state and then store or clear the default futures user.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        showLogin();
                        if (this.checkBox_SaveUser.Checked)
                        {
                            //记录默认的账户
                            GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", this.cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                        }
                        else
                        {
                            // Unchecking "save user" writes an empty default, so no user is
                            // prefilled next time.
                            GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", "", GlobalValues.SelfSystemSetConfig, true);
                        }
                    }));
                }
                else
                {
                    showLogin();
                    if (this.checkBox_SaveUser.Checked)
                    {
                        //记录默认的账户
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

        //点击登录时触发
        private void button_Login_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体登录按钮操作");
                string msg = "";
                if (this.cmb_userId.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty");
                    showFailMsg(msg);
                    cmb_userId.Focus();
                    return;
                }

                if (this.textBox_pwd.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty");
                    showFailMsg(msg);
                    this.textBox_pwd.Focus();
                    return;
                }
                // The logged-in user file is reread on every attempt, so an account already logged
                // in under this user type is refused before any request is sent.
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile,false);
                if (!String.IsNullOrEmpty(GlobalFunctions.getIniValueFromDic(userType, cmb_userId.Text.Trim(), GlobalValues.LoginedUserConfig)))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100359");
                    showFailMsg(msg);
                    cmb_userId.Focus();
                    return;
                }

                // A password can only be remembered along with the user name, which matches the
                // checkbox rule in checkBox_SaveUser_CheckedChanged.
                if (checkBox_SavePwd.Checked && !checkBox_SaveUser.Checked)
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100361");
                    showFailMsg(msg);
                    textBox_pwd.Focus();
                    return;
                }
                // The button stays disabled until showFailMsg, doLoginFail or exitLogin turns it
                // back on, which blocks duplicate login requests.
                this.button_Login.Enabled = false;
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.SystemLogin;
                NetInfo obj = new NetInfo();
                obj.code = CommandCode.LOGIN;
                // The login request carries todayCanUse "C" and uses the user type as clientNo.
                obj.todayCanUse = "C";
                this.info = new LoginInfo();
                this.info.userId = this.cmb_userId.Text.Trim();
                this.info.userPwd = this.textBox_pwd.Text.Trim();
                this.info.userType = userType;
                obj.infoT = info.MyToString();
                obj.clientNo = info.userType;
                infoData.Info = obj;
                InfoHandler(this, new InfoEvent(infoData));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //显示登录信息
        public void showFailMsg(String msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Rerouted to the UI thread. Showing a failure always re-enables the login
                    // button.
                    this.Invoke(this.showFailMsgDelegate, new Object[] { msg });
                }
                else
                {
                    this.label_Msg.Text = msg;
                    this.label_Msg.ForeColor = Color.Red;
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
        /// 交易界面点击买类型选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_OrderType_TradeFutures_Buy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体买订单类型选择操作");
                // Order type "2" uses neither an order price nor a trigger price, so both are
                // cleared and locked. Type "4" uses only a trigger price. Type "3" uses both.
                // Every other type uses only a price. The cast assumes each item is a
                // ComboboxInfo.
                if ((this.comboBox_OrderType_TradeFutures_Buy.SelectedItem as ComboboxInfo).value == "2")
                {
                    this.textBox_TradeFutures_Buy_OrderPrice.Text = "";
                    this.textBox_TradeFutures_Buy_OrderPrice.Enabled = false;
                    this.numericUpDown_TradeFutures_Buy_OrderPrice.Enabled = false;
                    this.textBox_TradeFutures_Buy_TriggerPrice.Text = "";
                    this.textBox_TradeFutures_Buy_TriggerPrice.Enabled = false;
                    this.numericUpDown_TradeFutures_Buy_TriggerPrice.Enabled = false;
                }
                else if ((this.comboBox_OrderType_TradeFutures_Buy.SelectedItem as ComboboxInfo).value == "4")
                {
                    this.textBox_TradeFutures_Buy_OrderPrice.Text = "";
                    this.textBox_TradeFutures_Buy_OrderPrice.Enabled = false;
                    this.numericUpDown_TradeFutures_Buy_OrderPrice.Enabled = false;
                    this.textBox_TradeFutures_Buy_TriggerPrice.Enabled = true;
                    this.numericUpDown_TradeFutures_Buy_TriggerPrice.Enabled = true;
                }
                else if ((this.comboBox_OrderType_TradeFutures_Buy.SelectedItem as ComboboxInfo).value == "3")
                {
                    this.textBox_TradeFutures_Buy_OrderPrice.Enabled = true;
                    this.numericUpDown_TradeFutures_Buy_OrderPrice.Enabled = true;
                    this.textBox_TradeFutures_Buy_TriggerPrice.Enabled = true;
                    this.numericUpDown_TradeFutures_Buy_TriggerPrice.Enabled = true;
                }
                else
                {
                    this.textBox_TradeFutures_Buy_OrderPrice.Enabled = true;
                    this.numericUpDown_TradeFutures_Buy_OrderPrice.Enabled = true;
                    this.textBox_TradeFutures_Buy_TriggerPrice.Text = "";
                    this.textBox_TradeFutures_Buy_TriggerPrice.Enabled = false;
                    this.numericUpDown_TradeFutures_Buy_TriggerPrice.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 交易界面点击卖类型选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_OrderType_TradeFutures_Sale_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体卖订单类型操作");
                if ((this.comboBox_OrderType_TradeFutures_Sale.SelectedItem as ComboboxInfo).value == "2")
                {
                    this.textBox_TradeFutures_Sale_OrderPrice.Text = "";
                    this.textBox_TradeFutures_Sale_OrderPrice.Enabled = false;
                    this.numericUpDown_TradeFutures_Sale_OrderPrice.Enabled = false;
                    this.textBox_TradeFutures_Sale_TriggerPrice.Text = "";
                    this.textBox_TradeFutures_Sale_TriggerPrice.Enabled = false;
                    this.numericUpDown_TradeFutures_Sale_TriggerPrice.Enabled = false;
                }
                else if ((this.comboBox_OrderType_TradeFutures_Sale.SelectedItem as ComboboxInfo).value == "4")
                {
                    this.textBox_TradeFutures_Sale_OrderPrice.Text = "";
                    this.textBox_TradeFutures_Sale_OrderPrice.Enabled = false;
                    this.numericUpDown_TradeFutures_Sale_OrderPrice.Enabled = false;
                    this.textBox_TradeFutures_Sale_TriggerPrice.Enabled = true;
                    this.numericUpDown_TradeFutures_Sale_TriggerPrice.Enabled = true;
                }
                else if ((this.comboBox_OrderType_TradeFutures_Sale.SelectedItem as ComboboxInfo).value == "3")
                {
                    this.textBox_TradeFutures_Sale_OrderPrice.Enabled = true;
                    this.numericUpDown_TradeFutures_Sale_OrderPrice.Enabled = true;
                    this.textBox_TradeFutures_Sale_TriggerPrice.Enabled = true;
                    this.numericUpDown_TradeFutures_Sale_TriggerPrice.Enabled = true;
                }
                else
                {
                    this.textBox_TradeFutures_Sale_OrderPrice.Enabled = true;
                    this.numericUpDown_TradeFutures_Sale_OrderPrice.Enabled = true;
                    this.textBox_TradeFutures_Sale_TriggerPrice.Text = "";
                    this.textBox_TradeFutures_Sale_TriggerPrice.Enabled = false;
                    this.numericUpDown_TradeFutures_Sale_TriggerPrice.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void fillFiveOrderData(PopupInfo fiveInfo)
        {
            try
            {
                // BuyOrSale 0 selects the buy tab. Any other value selects the sell tab.
                if (fiveInfo.BuyOrSale == 0)
                {
                    this.tabControl_TradeFutures_Trade.SelectedIndex = 0;
                    this.textBox_TradeFutures_Buy_OrderPrice.Text = fiveInfo.price.Replace("*", "");
                    // The current quantity text is passed in so the helper can keep or replace
                    // what the trader typed. "1" marks buy and "2" marks sell.
                    this.textBox_TradeFutures_Buy_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", this.textBox_TradeFutures_Buy_OrderNumber.Text, true, false);
                }
                else
                {
                    this.tabControl_TradeFutures_Trade.SelectedIndex = 1;
                    this.textBox_TradeFutures_Sale_OrderPrice.Text = fiveInfo.price.Replace("*", "");
                    this.textBox_TradeFutures_Sale_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", this.textBox_TradeFutures_Sale_OrderNumber.Text, true, false);

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void fiveMarketSale_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体五档行情卖点击操作");
                int currRowIndex = e.RowIndex;
                // Clicking the ask rows fills the buy tab, and clicking the bid rows fills the
                // sell tab, so an order takes the opposite side of the clicked quote.
                fiveMarketInfo(currRowIndex, "Buy", fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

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

        private void fiveMarketBuy_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体五档行情买点击操作");
                int currRowIndex = e.RowIndex;
                fiveMarketInfo(currRowIndex, "Sale", fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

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

        private void fiveMarketInfo(int currRowIndex, String buyflag, DoubleBufferDataGridView datagrid)
        {
            try
            {
                // DataBoundItem is cast without a null check. A header click gives RowIndex -1,
                // which makes Rows[] throw, and that exception ends in the catch below.
                PopupInfo fiveInfo = datagrid.Rows[currRowIndex].DataBoundItem as PopupInfo;
                // A row is ignored only when both price and quantity are empty or the dash
                // placeholder. A row with a quantity but no price still goes on to fill the order.
                // The "*" marker is stripped before the price is copied.
                if (string.IsNullOrEmpty(fiveInfo.price) || fiveInfo.price == "—")
                {
                    if (string.IsNullOrEmpty(fiveInfo.quantity) || fiveInfo.quantity == "—")
                    {
                        return;
                    }
                }
                if (buyflag == "Buy")
                {
                    this.tabControl_TradeFutures_Trade.SelectedIndex = 0;
                    this.textBox_TradeFutures_Buy_OrderPrice.Text = fiveInfo.price.Replace("*", "");
                    this.textBox_TradeFutures_Buy_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", this.textBox_TradeFutures_Buy_OrderNumber.Text, true, false);
                }
                else
                {
                    this.tabControl_TradeFutures_Trade.SelectedIndex = 1;
                    this.textBox_TradeFutures_Sale_OrderPrice.Text = fiveInfo.price.Replace("*", "");
                    this.textBox_TradeFutures_Sale_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", this.textBox_TradeFutures_Sale_OrderNumber.Text, true, false);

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
                // Clearing the current futures user logs the window out before it returns to the
                // login view.
                GlobalValues.CurrentUserFutures = "";
                showLogin();
                this.button_Login.Enabled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体清除用户名历史纪录操作");
                // The history is saved before the combo box is unbound. After this the box offers
                // no saved users and no autocomplete.
                BaseLib.Bean.HistoryLoginInfo.SaveHistoryLoginInfo();
                cmb_userId.DataSource = null;
                cmb_userId.AutoCompleteMode = AutoCompleteMode.None;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体选择历史记录用户名操作");
                BaseLib.Bean.HistoryLoginInfo info = cmb_userId.SelectedItem as BaseLib.Bean.HistoryLoginInfo;
                if (info != null)
                {
                    // In the saved history, a flag value of "0" means remembered and any other
                    // value means not remembered.
                    if (info.isSaveUserFlag == "0")
                    {
                        this.checkBox_SaveUser.Checked = true;
                    }
                    else
                    {
                        this.checkBox_SaveUser.Checked = false;
                    }
                    if (info.isSavePwdFlag == "0")
                    {
                        // A remembered password is filled in and focus moves to Login. Otherwise
                        // the password is cleared and the user must type it.
                        this.textBox_pwd.Text = info.userPwd;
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

        private void cmb_userId_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box matches typed text against saved users so their flags and
                // password are applied. A user not in the history resets the password and both
                // checkboxes.
                for (int i = 0; i < cmb_userId.Items.Count; i++)
                {
                    BaseLib.Bean.HistoryLoginInfo info = cmb_userId.Items[i] as BaseLib.Bean.HistoryLoginInfo;
                    if (cmb_userId.Text == info.userId)
                    {
                        cmb_userId.SelectedIndex = i;
                        break;
                    }
                }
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

        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("期货交易窗体是否记录用户操作");
                if (this.checkBox_SaveUser.Checked)
                {
                    this.checkBox_SavePwd.Enabled = true;
                }
                else
                {
                    // Turning off "save user" also clears "save password", so the password is
                    // never stored without the user name.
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
        #endregion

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
