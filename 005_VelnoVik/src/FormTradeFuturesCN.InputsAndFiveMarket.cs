/*
 * Runs a futures trading form: menu navigation, live order-amount and fee calculation,
 * contract-code lookup, two login flows, status messages, filling the order ticket from five-level
 * quote grids, and logout and login-history handling. Most outbound actions go through InfoHandler
 * as an InfoData carrying an InfoType, and the replies are handled elsewhere. The `stock` field
 * holds the current contract parameters that calTradeMoney and the ticket-filling methods read.
 * The `info` field keeps the LoginInfo of the latest login attempt. Nearly every handler wraps its
 * body in try/catch and only logs exceptions, so a failure leaves the UI as it was at that moment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BaseLib;
using TelnoRio.Common;
using FenneLio;

using CommonClassLib;
using System.Threading;
using System.Drawing.Imaging;
using DevExpress.XtraGrid.Views.Grid;



namespace VelnoVik
{
    public partial class FormTradeFuturesCN : DummyDoc, FormInterface
    {

        #region 各个节点菜单打开按钮事件

        /// <summary>
        /// 股票查询菜单节点点击事件
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_Menu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体树型节点点击操作");
                // Dispatches on the clicked node's Name. Buy and Sale switch the order tab (index
                // 0 is buy, index 1 is sell), Order, GuaDan, Fill, Hold and Account open their
                // query views, and Exit asks for confirmation. Any other node name does nothing
                // beyond the logged operation.
                if (e.Node.Name == "Buy")
                {
                    tabControl_TradeFutures_Trade.SelectedIndex = 0;
                }
                else if (e.Node.Name == "Sale")
                {
                    tabControl_TradeFutures_Trade.SelectedIndex = 1;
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
                    // Only OK proceeds: the exit notice is sent through InfoHandler first, then
                    // exitLogin clears the current users and shows the login screen. Cancel leaves
                    // the session untouched.
                    DialogResult dr = MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222", null), GlobalFunctions.getTxtByKey("Msg_Title_200009", null), MessageBoxButtons.OKCancel);
                    if (dr == DialogResult.OK)
                    {
                        InfoData data = new InfoData();
                        data.InfoType = InfoType.Common_Send_ExitInfo;//1155
                        InfoHandler((object)this, new InfoEvent(data));
                        exitLogin();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }        
        #endregion

        #region 动态调整下单数据

        /// <summary>
        /// 买委托价格TextChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TradeFutures_Buy_OrderPrice_TextChanged(object sender, EventArgs e)
        {
                // A buy price change refreshes the maximum buyable quantity before recomputing
                // money; the sell price handler only recomputes money.
                updateMaxBuyQuantity();
                calTradeMoney(); 
        }

        /// <summary>
        /// Reads price and quantity from the selected tab (index 0 is buy, any other index is sell)
        /// and writes the formatted money and fee into textBox_TradeMoney and textBox_TradeFee. All
        /// contract parameters come from the `stock` field, so it must be set before the tickets
        /// are edited.
        /// </summary>
        public void calTradeMoney()
        {
            try
            {
                if (tabControl_TradeFutures_Trade.SelectedIndex == 0)
                {
                    //买入
                    decimal price = GlobalFunctions.PaseDecimal(textBox_TradeFutures_Buy_OrderPrice.Text);
                    int quantity = GlobalFunctions.PaseInt(textBox_TradeFutures_Buy_OrderNumber.Text);

                    decimal tradeMoney = 0, amount = 0, fee = 0;
                    // A price or quantity that parses to 0 skips the whole computation, and both
                    // output boxes keep whatever they showed before.
                    if (price != 0 && quantity != 0)
                    {
                        // Contracts with productType "F" or TRADE_HEYUE_TYPE_QIHUO use the futures
                        // formulas. Every other type takes the else branch, whose margin comes
                        // from the strike fields.
                        if ((stock.productType == "F") || (stock.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO))
                        {
                            if (GlobalFunctions.PaseDecimal(((BaseLib.GlobalFunctions.getMinPriceChange(stock)))) != 0)
                            {
                                // amount = real price × quantity × productDot / minimum price
                                // change. For example, a real price of 3500, quantity 2,
                                // productDot 10 and a minimum change of 1 give 70000. The guard
                                // above leaves amount at 0 when the minimum change is 0, which
                                // avoids dividing by zero.
                                amount = GlobalFunctions.getRealPrice(stock, price) * quantity * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal((BaseLib.GlobalFunctions.getMinPriceChange(stock)));
                            }

                            // A positive fixed per-lot margin wins: freezenMoney 5000 with
                            // quantity 2 gives 10000. Otherwise the margin is a percentage of
                            // amount, so 70000 × 0.1 = 7000.
                            if (!GlobalFunctions.isNull(stock.freezenMoney) && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                tradeMoney = GlobalFunctions.PaseDecimal(stock.freezenMoney) * quantity;
                            }
                            else if (GlobalFunctions.PaseDecimal((BaseLib.GlobalFunctions.getMinPriceChange(stock))) != 0)
                            {
                                tradeMoney = amount * GlobalFunctions.PaseDecimal(stock.freezenPercent); ;
                            }

                            // The fee follows the same rule: a positive per-lot feeMoney is
                            // multiplied by quantity, otherwise feePercent is applied to amount.
                            // When amount stayed 0 because the minimum change is 0, the percentage
                            // fee is also 0.
                            if (!GlobalFunctions.isNull(stock.feeMoney) && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                fee = GlobalFunctions.PaseDecimal(stock.feeMoney) * quantity;
                            }
                            else
                            {
                                fee = amount * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.PaseDecimal(((BaseLib.GlobalFunctions.getMinPriceChange(stock)))) != 0)
                            {
                                amount = GlobalFunctions.getRealPrice(stock, price) * quantity * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal((BaseLib.GlobalFunctions.getMinPriceChange(stock)));
                            }                            

                            if (!GlobalFunctions.isNull(stock.freezenMoney) && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                tradeMoney = GlobalFunctions.PaseDecimal(stock.freezenMoney) * quantity;
                            }
                            else if (stock.FUpperTickStrike != 0)
                            {
                                // Margin from the strike fields: real strike price ×
                                // FProductDotStrike / FUpperTickStrike × freezenPercent ×
                                // quantity, guarded against a zero FUpperTickStrike. For example,
                                // 100 × 10 / 1 × 0.2 × 3 = 600.
                                tradeMoney = GlobalFunctions.getRealPrice(stock, stock.FPriceStrike) * stock.FProductDotStrike / stock.FUpperTickStrike * GlobalFunctions.PaseDecimal(stock.freezenPercent) * quantity;
                            }
                            if (!GlobalFunctions.isNull(stock.feeMoney) && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                fee = GlobalFunctions.PaseDecimal(stock.feeMoney) * quantity;
                            }
                            else
                            {
                                fee = amount * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }
                            tradeMoney = amount;
                        }

                        // The decimal is turned into a string by concatenation and then formatted
                        // to GlobalValues.moneyDotLen decimal places.
                        textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney(tradeMoney + "", GlobalValues.moneyDotLen);
                        textBox_TradeFee.Text = GlobalFunctions.getFormatMoney(fee + "", GlobalValues.moneyDotLen);
                    }
                }
                else
                {
                    //卖出
                    decimal price = GlobalFunctions.PaseDecimal(textBox_TradeFutures_Sale_OrderPrice.Text);
                    int quantity = GlobalFunctions.PaseInt(textBox_TradeFutures_Sale_OrderNumber.Text);

                    decimal tradeMoney = 0, amount = 0, fee = 0;
                    // The sell side repeats the buy-side computation field for field, reading the
                    // sale price and quantity boxes instead.
                    if (price != 0 && quantity != 0)
                    {
                        if ((stock.productType == "F") || (stock.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO))
                        {
                            if (GlobalFunctions.PaseDecimal(((BaseLib.GlobalFunctions.getMinPriceChange(stock)))) != 0)
                            {
                                amount = GlobalFunctions.getRealPrice(stock, price) * quantity * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal((BaseLib.GlobalFunctions.getMinPriceChange(stock)));
                            }

                            if (!GlobalFunctions.isNull(stock.freezenMoney) && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                tradeMoney = GlobalFunctions.PaseDecimal(stock.freezenMoney) * quantity;
                            }
                            else if (GlobalFunctions.PaseDecimal((BaseLib.GlobalFunctions.getMinPriceChange(stock))) != 0)
                            {
                                tradeMoney = amount * GlobalFunctions.PaseDecimal(stock.freezenPercent); ;
                            }

                            if (!GlobalFunctions.isNull(stock.feeMoney) && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                fee = GlobalFunctions.PaseDecimal(stock.feeMoney) * quantity;
                            }
                            else
                            {
                                fee = amount * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.PaseDecimal(((BaseLib.GlobalFunctions.getMinPriceChange(stock)))) != 0)
                            {
                                amount = GlobalFunctions.getRealPrice(stock, price) * quantity * GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal((BaseLib.GlobalFunctions.getMinPriceChange(stock)));
                            }

                            if (!GlobalFunctions.isNull(stock.freezenMoney) && GlobalFunctions.PaseDecimal(stock.freezenMoney) > 0)
                            {
                                tradeMoney = GlobalFunctions.PaseDecimal(stock.freezenMoney) * quantity;
                            }
                            else if (stock.FUpperTickStrike != 0)
                            {
                                tradeMoney = GlobalFunctions.getRealPrice(stock, stock.FPriceStrike) * stock.FProductDotStrike / stock.FUpperTickStrike * GlobalFunctions.PaseDecimal(stock.freezenPercent) * quantity;
                            }

                            if (!GlobalFunctions.isNull(stock.feeMoney) && GlobalFunctions.PaseDecimal(stock.feeMoney) > 0)
                            {
                                fee = GlobalFunctions.PaseDecimal(stock.feeMoney) * quantity;
                            }
                            else
                            {
                                fee = amount * GlobalFunctions.PaseDecimal(stock.feePercent);
                            }

                            tradeMoney -=  amount;
                        }



                        textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney(tradeMoney + "", GlobalValues.moneyDotLen);
                        textBox_TradeFee.Text = GlobalFunctions.getFormatMoney(fee + "", GlobalValues.moneyDotLen);
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 买委托数量TextChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TradeFutures_Buy_OrderNumber_TextChanged(object sender, EventArgs e)
        {
            // A quantity change only recomputes money; unlike a buy price change, it does not
            // refresh the maximum quantity.
            calTradeMoney();
        }
        /// <summary>
        /// 卖委托价格TextChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TradeFutures_Sale_OrderPrice_TextChanged(object sender, EventArgs e)
        {
            calTradeMoney();
        }
        /// <summary>
        /// 卖委托数量TextChanged事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TradeFutures_Sale_OrderNumber_TextChanged(object sender, EventArgs e)
        {
            calTradeMoney();
        }

        private void textBox_TradeFutures_Buy_Code_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is raised on every text change, even when the code ends up empty or
                // unknown.
                txtbuychangeflag = true;
                TextBox tb = sender as TextBox;
                if (tb != null)
                {
                    string code = tb.Text.Trim();
                    initDataByCode(code);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }   
        }
        /// <summary>
        /// Looks the trimmed code up with getStockInfoFuturesInner. Only a found contract whose
        /// MarketType equals MarketType_FuturesInner is broadcast as Common_SynchroStockInfo. An
        /// empty code, an unknown code or another market sends nothing. The local `stock` shadows
        /// the field, so this method never assigns the form's `stock` itself.
        /// </summary>
        private void initDataByCode(string code)
        {
            try
            {
                if (!string.IsNullOrEmpty(code))
                {
                    StockInfo stock = GlobalFunctions.getStockInfoFuturesInner(code);

                    if (stock != null)
                    {
                        if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            InfoData data = new InfoData();
                            data.InfoType = InfoType.Common_SynchroStockInfo;
                            data.Info = stock;
                            InfoHandler((object)this, new InfoEvent(data));
                        }
                    }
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
                // Same as the buy code box: the sale flag is raised on every change before the
                // shared lookup runs.
                txtsalechangeflag = true;
                TextBox tb = sender as TextBox;
                if (tb != null)
                {
                    string code = tb.Text.Trim();
                    initDataByCode(code);
                }
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }   
        }

        #endregion

        #region 登录操作

        #region private

        /// <summary>
        /// 登录按钮Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Login_Click(object sender, EventArgs e)
        {
            try
            {
                // Checks run in this order: empty user id, empty password, user already logged in,
                // and save-password without save-user. Each failure shows a red message, focuses
                // the offending control and returns with the login button still enabled.
                GlobalFunctions.logOperation("国内期货交易窗体登录按钮操作");
                string msg = "";
                if (cmb_userId.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty", null);
                    showFailMsg(msg);
                    cmb_userId.Focus();
                    return;
                }
                else if (textBox_pwd.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty", null);
                    showFailMsg(msg);
                    textBox_pwd.Focus();
                    return;
                }
                // The logged-in config is reloaded from LoginedUserFile on every click, so logins
                // recorded after the form opened are seen. A non-empty value for
                // FormTradeFutures.userType and this user id blocks the login.
                GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                if (!string.IsNullOrEmpty(GlobalFunctions.getIniValueFromDic(FormTradeFutures.userType, cmb_userId.Text.Trim(), GlobalValues.LoginedUserConfig)))
                {
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100359", null);
                    showFailMsg(msg);
                    cmb_userId.Focus();
                    return;
                }
                if (this.checkBox_SavePwd.Checked && !this.checkBox_SaveUser.Checked)
                {//勾选记住密码，却没勾选记住用户名
                    msg = GlobalFunctions.getTxtByKey("Msg_Content_100361", null);
                    showFailMsg(msg);
                    textBox_pwd.Focus();
                    return;
                }

                // The button stays disabled while the request is in flight. showFailMsg and
                // exitLogin are the paths in this code that enable it again.
                button_Login.Enabled = false;
                //登录
                InfoData data = new InfoData();
                data.InfoType = InfoType.SystemLogin;
                // Two different `info` objects are built here: the local NetInfo request and the
                // form's LoginInfo field. The LoginInfo is serialized by MyToString into infoT,
                // and the request also carries userType as clientNo.
                NetInfo info = new NetInfo();
                info.code = CommandCode.LOGIN;
                info.todayCanUse = "C";

                this.info = new LoginInfo();
                this.info.userId = this.cmb_userId.Text.Trim();
                this.info.userPwd = this.textBox_pwd.Text.Trim();
                this.info.userType = userType;
                info.infoT = this.info.MyToString();
                info.clientNo = this.info.userType;

                data.Info = info;
                // This only sends SystemLogin; the outcome is handled elsewhere, not in this
                // method.
                InfoHandler((object)this, new InfoEvent(data));                

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 显示错误信息

        /// <summary>
        /// Shows a blue status message in label_MsgInner. When called from a non-UI thread, Invoke
        /// runs the same body synchronously on the UI thread. Either way, the UI thread is blocked
        /// for 10 ms by the Sleep.
        /// </summary>
        public void showOkMsgInner(string msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        label_MsgInner.Text = msg;
                        label_MsgInner.ForeColor = System.Drawing.Color.Blue;
                        Thread.Sleep(10);
                    }));
                }
                else
                {
                    label_MsgInner.Text = msg;
                    label_MsgInner.ForeColor = System.Drawing.Color.Blue;
                    Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        public void showFailMsgInner(string msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Off the UI thread, the message is forwarded to showFailMsgInnerDelegate
                    // through a synchronous Invoke.
                    this.Invoke(showFailMsgInnerDelegate, msg);
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Off the UI thread, the message is marshalled through showFailMsgDelegate. On the UI
        /// thread it sets label_Msg in red and re-enables button_Login, which button_Login_Click
        /// disables before sending.
        /// </summary>
        public void showFailMsg(string msg)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(showFailMsgDelegate, msg);
                }
                else
                {

                    label_Msg.Text = msg;
                    label_Msg.ForeColor = System.Drawing.Color.Red;
                    this.button_Login.Enabled = true;
                    Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// Returns false on the first blank field (user name, then password) after trimming,
        /// showing the inner failure message and focusing that box. Otherwise it returns true.
        /// </summary>
        private bool checkDataInner()
        {
            try
            {
                string msg = "";
                if (textBox_UserName.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty", null);
                    showFailMsgInner(msg);
                    textBox_UserName.Focus();
                    return false;
                }
                else if (textBox_UserPassword.Text.Trim() == "")
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty", null);
                    showFailMsgInner(msg);
                    textBox_UserPassword.Focus();
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return true;
        }
        private void button_LoginInner_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体内盘登录按钮操作");
                if (checkDataInner())
                {
                    // The request is built like the account login but with InfoType
                    // SystemLoginFuturesInner, and it adds the chosen server's IP, MakrketIP and
                    // Port. If no server is selected, the `as` cast yields null and reading IP
                    // throws. The catch then logs the exception and re-enables the button.
                    this.button_LoginInner.Enabled = false;
                    //登录
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.SystemLoginFuturesInner;
                    NetInfo info = new NetInfo();
                    info.code = CommandCode.LOGIN;
                    info.todayCanUse = "C";

                    this.info = new LoginInfo();
                    this.info.userId = this.textBox_UserName.Text.Trim();
                    this.info.userPwd = this.textBox_UserPassword.Text.Trim();
                    this.info.userType = userType;
                    info.infoT = this.info.MyToString();
                    info.clientNo = this.info.userType;

                    //选择的服务器
                    info.localSystemCode = (comboBox_TradeServer.SelectedItem as ServerInfo).IP;
                    info.systemCode = (comboBox_TradeServer.SelectedItem as ServerInfo).MakrketIP;
                    info.accountNo = (comboBox_TradeServer.SelectedItem as ServerInfo).Port;

                    data.Info = info;

                    // A progress message is shown before sending. The server combo is locked only
                    // after InfoHandler returns without an exception.
                    showOkMsgInner(GlobalFunctions.getTxtByKey("Msg_Content_100362", null));

                    InfoHandler((object)this, new InfoEvent(data));

                    this.comboBox_TradeServer.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                this.button_LoginInner.Enabled = true;
            }
        }

        #endregion

        #region 鼠标双击事件

        /// <summary>
        /// 将五档行情中的价格填充到买入和卖出下单框中（单击事件）
        /// </summary>
        /// <param name="fiveInfo"></param>
        public void fillFiveOrderData(PopupInfo fiveInfo)
        {
            try
            {
                // BuyOrSale 0 selects the buy tab and any other value selects the sell tab. Every
                // '*' is stripped from the price. The quantity comes from getDefaultOrderNumber
                // with "1" for buy or "2" for sell and the box's current text. Setting each Text
                // raises that box's TextChanged.
                if (fiveInfo.BuyOrSale == 0)
                {
                    //设置为买入界面                    
                    this.tabControl_TradeFutures_Trade.SelectedIndex = 0;
                    this.textBox_TradeFutures_Buy_OrderPrice.Text = fiveInfo.price.Replace("*", ""); ;
                    this.textBox_TradeFutures_Buy_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", this.textBox_TradeFutures_Buy_OrderNumber.Text, true, false);
                }
                else
                {
                    //设置为卖出界面
                    this.tabControl_TradeFutures_Trade.SelectedIndex = 1;
                    this.textBox_TradeFutures_Sale_OrderPrice.Text = fiveInfo.price.Replace("*", ""); ;
                    this.textBox_TradeFutures_Sale_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", this.textBox_TradeFutures_Sale_OrderNumber.Text, true, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// datagrid的mouseclick事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fiveMarketSale_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体五档行情卖点击操作");
                //得到该单元对应的五档信息
                int currRowIndex = e.RowIndex;
                // Rows of fiveMarketSale fill the buy ticket and rows of fiveMarketBuy fill the
                // sell ticket. A single click and a double click do the same thing.
                fiveMarketInfo(currRowIndex, "Buy", fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// dataGrid中的双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fiveMarketSale_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体五档行情卖双击操作");
                //得到该单元对应的五档信息
                int currRowIndex = e.RowIndex;
                fiveMarketInfo(currRowIndex, "Buy", fiveMarketSale);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// dataGrid中的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fiveMarketBuy_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体五档行情买点击操作");
                //得到该单元对应的五档信息
                int currRowIndex = e.RowIndex;
                //设置为卖出界面
                fiveMarketInfo(currRowIndex, "Sale", fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// dataGrid中的双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fiveMarketBuy_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体五档行情买双击操作");
                //得到该单元对应的五档信息
                int currRowIndex = e.RowIndex;
                //设置为卖出界面
                fiveMarketInfo(currRowIndex, "Sale", fiveMarketBuy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 将五档价格中的带*的价格赋值到下单界面
        /// </summary>
        /// <param name="currRowIndex"></param>
        /// <param name="buyflag"></param>
        private void fiveMarketInfo(int currRowIndex, string buyflag,DoubleBufferDataGridView datagrid)
        {
            try
            {
                // A header click gives RowIndex -1, and Rows[-1] throws. A row whose bound item is
                // not a PopupInfo gives null and throws on fiveInfo.price. Both cases are only
                // logged. A row is skipped only when both price and quantity are blank or "—", so
                // a row with just one of them still fills the ticket.
                PopupInfo fiveInfo = datagrid.Rows[currRowIndex].DataBoundItem as PopupInfo;
                if ((string.IsNullOrEmpty(fiveInfo.price) || fiveInfo.price == "—") &&
                    (string.IsNullOrEmpty(fiveInfo.quantity) || fiveInfo.quantity == "—"))
                {
                    return;
                }
                else
                {
                    //买
                    if (buyflag == "Buy")
                    {
                        //设置为买入界面                    
                        this.tabControl_TradeFutures_Trade.SelectedIndex = 0;
                        this.textBox_TradeFutures_Buy_OrderPrice.Text = fiveInfo.price.Replace("*", ""); ;
                        this.textBox_TradeFutures_Buy_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", this.textBox_TradeFutures_Buy_OrderNumber.Text, true, false);
                    }
                    else
                    {
                        //设置为卖出界面
                        this.tabControl_TradeFutures_Trade.SelectedIndex = 1;
                        this.textBox_TradeFutures_Sale_OrderPrice.Text = fiveInfo.price.Replace("*", ""); ;
                        this.textBox_TradeFutures_Sale_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", this.textBox_TradeFutures_Sale_OrderNumber.Text, true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
       

        #endregion

        #region 重置

        /// <summary>
        /// Clears both current-user strings, shows the login screen and re-enables button_Login.
        /// button_LoginInner and comboBox_TradeServer are not re-enabled here.
        /// </summary>
        public void exitLogin()
        {
            try
            {
                GlobalValues.CurrentUserFutures = "";
                GlobalValues.CurrentUserFuturesInner = "";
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
                GlobalFunctions.logOperation("国内期货交易窗体清除用户名历史纪录操作");
                // After SaveHistoryLoginInfo is called, the combo is unbound and autocomplete is
                // switched off, so the old entries stop being offered in this form.
                BaseLib.Bean.HistoryLoginInfo.SaveHistoryLoginInfo();
                cmb_userId.DataSource = null;
                cmb_userId.AutoCompleteMode = AutoCompleteMode.None; ;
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
                GlobalFunctions.logOperation("国内期货交易窗体选择历史记录用户名操作");
                BaseLib.Bean.HistoryLoginInfo item = cmb_userId.SelectedItem as BaseLib.Bean.HistoryLoginInfo;
                if (item != null)
                {
                    // A flag of "0" means the option was saved. A saved password is filled in and
                    // focus moves to the login button. Any other value clears the password and
                    // focuses the password box.
                    if (item.isSaveUserFlag == "0")
                    {
                        checkBox_SaveUser.Checked = true;
                    }
                    else
                        checkBox_SaveUser.Checked = false;
                    if (item.isSavePwdFlag == "0")
                    {
                        this.textBox_pwd.Text = item.userPwd;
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

        private void cmb_userId_Leave(object sender, EventArgs e)
        {
            try
            {
                // The typed text is matched exactly, with no trimming, against each history
                // userId, and the first match is selected. Selecting it fires
                // SelectedIndexChanged, which restores the saved flags and password. With no
                // selection left, the password and both checkboxes are cleared.
                for (int i = 0; i < cmb_userId.Items.Count; i++)
                {
                    BaseLib.Bean.HistoryLoginInfo item = cmb_userId.Items[i] as BaseLib.Bean.HistoryLoginInfo;
                    if (cmb_userId.Text == item.userId)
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

        private void textBox_todayCanUse_TextChanged(object sender, EventArgs e)
        {

        }

        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体记录用户名选择操作");
                // Unchecking save-user disables and clears save-password. This keeps to the same
                // rule button_Login_Click enforces: a password is only saved together with the
                // user name.
                if (checkBox_SaveUser.Checked)
                {
                    checkBox_SavePwd.Enabled = true;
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only when disposing is true. The base Dispose
            // is always called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
