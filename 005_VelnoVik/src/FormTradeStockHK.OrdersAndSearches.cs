/*
 * Validates and submits Hong Kong stock buy and sell orders from the trading form, fills the order
 * panels from the form's current stock, and keeps the trade amount and the maximum buy and sell
 * quantities current. A buy or sell click runs showLogin, then the matching check method, then
 * builds a NetInfo holding a serialized OrderInfo and raises it through InfoHandler, optionally
 * after a confirmation dialog. The form fields stock and account are shared by these methods, and
 * most of them return quietly while they are null. The menu tree switches between the buy and sell
 * tabs or raises requests to open query views.
 */
using System;
using System.Drawing;
using System.Linq;
using BaseLib;
using BaseLib.Bean;
using System.Windows.Forms;
using CommonClassLib;

namespace VelnoVik
{
    /// <summary>
    /// 港股交易界面
    /// </summary>
    public partial class FormTradeStockHK : DummyDoc, FormInterface
    {
        /// <summary>
        /// 数据检查买
        /// </summary>
        /// <returns></returns>
        private bool checkDataBuy()
        {
            // Runs the buy checks in a fixed order: code, resolvable stock, funds account, price,
            // 20-tick band, tick multiple, quantity, lot size. The first failure shows a localized
            // message, moves focus to the offending text box where there is one, and returns
            // false. True means the button handler may build the order.
            try
            {
                //股票--1
                if (textBox_StockHK_Buy_Code.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016")); textBox_StockHK_Buy_Code.Focus(); return false;
                }
                // The typed code must resolve to a stock, otherwise message 100211 is shown and
                // the method returns false.
                StockInfo tmpStock = GlobalFunctions.getStockInfoStockHK(textBox_StockHK_Buy_Code.Text.Trim());
                if (tmpStock == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211")); textBox_StockHK_Buy_Code.Focus(); return false;
                }
                // The resolved stock fills the form's stock field only while that field is still
                // null; all later checks and the order itself read the form's stock field, not
                // tmpStock.
                if (stock == null) { stock = tmpStock; }

                //检查资金账号
                ZiJinInfo tempzjinfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                // An order needs a funds account for the stock, and the stock's currency number is
                // passed into the message so the user sees which account is missing.
                if (tempzjinfo == null) { MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[]{ stock.currencyNo }));return false; }

                //价格--1
                if (textBox_StockHK_Buy_OrderPrice.Text.Trim() == "")
                { MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100017")); textBox_StockHK_Buy_OrderPrice.Focus(); return false; }
                // Any text that PaseDecimal turns into zero or less is rejected by the next test
                // rather than by the empty-text test above.
                decimal orderprice = GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderPrice.Text.Trim());
                if (orderprice <= 0)
                { MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100018")); textBox_StockHK_Buy_OrderPrice.Focus(); return false; }

                // The tick size is looked up from the order price and the stock, and the same
                // value is used for both the band check and the multiple check.
                decimal minpricechange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(orderprice.ToString(), stock, true));
                decimal nowprice = GlobalFunctions.PaseDecimal(stock.nominalPrice);
                // With no nominal price or no tick size, the 20-tick band check is skipped
                // entirely.
                if (nowprice != 0 && minpricechange != 0)
                {
                    // Example: a nominal price of 10.00 and a tick of 0.02 give an allowed range
                    // of 9.60 to 10.40 inclusive; 10.42 or 9.58 is rejected, and the price,
                    // nominal price and tick are written to the operation log.
                    if (orderprice > (nowprice + 20 * minpricechange) || orderprice < (nowprice - 20 * minpricechange))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100417"));
                        GlobalFunctions.logOperation("买入价格必须是按盘价的上下20个价位内！下单价格：" + orderprice + ";最新价：" + nowprice+ ";最小跳点："+minpricechange);
                        textBox_StockHK_Buy_OrderPrice.Focus(); return false;
                    }
                }
                // Example: 10.03 % 0.02 leaves 0.01, so the price is rejected, while 10.04 passes.
                // When the tick size is zero, decimal % throws DivideByZeroException, which the
                // catch below logs before returning false.
                if (orderprice % minpricechange != 0)
                {
                    GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + orderprice +";最小跳点="+ minpricechange
                        +";行情价格="+nowprice+";合约跳点=" + minpricechange);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                    textBox_StockHK_Buy_OrderPrice.Focus(); return false;
                }

                //数量--1
                if (textBox_StockHK_Buy_OrderQuantity.Text.Trim() == "")
                { MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100019")); textBox_StockHK_Buy_OrderQuantity.Focus(); return false; }
                // The quantity must parse to a positive integer.
                if (GlobalFunctions.PaseInt(textBox_StockHK_Buy_OrderQuantity.Text.Trim()) <= 0)
                { MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100020")); textBox_StockHK_Buy_OrderQuantity.Focus(); return false; }

                //码表单位
                if (GlobalFunctions.PaseInt(stock.FLotSize) != 0 && GlobalFunctions.PaseInt(textBox_StockHK_Buy_OrderQuantity.Text.Trim()) % GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                {
                    // The lot check is skipped when the lot size parses to 0. Otherwise, for
                    // example, 1500 shares with a lot of 1000 leave 500 and are rejected, while
                    // 2000 pass. The lot size is inserted into the message.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", new string[] { stock.FLotSize }));
                    textBox_StockHK_Buy_OrderQuantity.Focus(); return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception during the checks is logged and treated as a failed check, so the
                // click handler sends no order.
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        /// <summary>
        /// 数据检查卖
        /// </summary>
        /// <returns></returns>
        private bool checkDataSale()
        {
            // Follows the same sequence as checkDataBuy with the sell-side controls and messages,
            // and adds a check against the displayed maximum sellable quantity.
            try
            {
                //股票--1
                if (textBox_StockHK_Sale_Code.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016")); textBox_StockHK_Sale_Code.Focus(); return false;
                }
                StockInfo tmpStock = GlobalFunctions.getStockInfoStockHK(textBox_StockHK_Sale_Code.Text.Trim());
                if (tmpStock == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211")); textBox_StockHK_Sale_Code.Focus(); return false;
                }
                if (stock == null) { stock = tmpStock; }
                //检查资金账号
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null) { MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo })); return false; }

                //价格--1
                if (textBox_StockHK_Sale_OrderPrice.Text.Trim() == "")
                { MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100023")); textBox_StockHK_Sale_OrderPrice.Focus(); return false; }
                // The tick size and nominal price are read here, before the price is tested for
                // being positive; the tests that follow use them in the same way as on the buy
                // side.
                decimal orderprice = GlobalFunctions.PaseDecimal(textBox_StockHK_Sale_OrderPrice.Text.Trim());
                decimal minpricechange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(orderprice.ToString(), stock, true));
                decimal nowprice = GlobalFunctions.PaseDecimal(stock.nominalPrice);
                if (orderprice <= 0)
                { MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100024")); textBox_StockHK_Sale_OrderPrice.Focus(); return false; }

                if (nowprice != 0 && minpricechange != 0)
                {
                    // Applies the same 20-tick band as the buy side, with the sell-side message
                    // and log text.
                    if (orderprice > (nowprice + 20 * minpricechange) || orderprice < (nowprice - 20 * minpricechange))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100416"));
                        GlobalFunctions.logOperation("卖出价格必须是按盘价的上下20个价位内！下单价格：" + orderprice + ";最新价：" + nowprice + ";最小跳点：" + minpricechange);
                        textBox_StockHK_Sale_OrderPrice.Focus(); return false;
                    }
                }
                // Applies the same tick-multiple rule as the buy check; a zero tick size again
                // ends in the catch.
                if (orderprice % minpricechange != 0)
                {
                    GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + orderprice
                        + ";最小跳点=" + minpricechange + ";行情价格=" + nowprice + ";合约跳点=" + minpricechange);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                    textBox_StockHK_Sale_OrderPrice.Focus(); return false;
                }

                //数量--1
                if (textBox_StockHK_Sale_OrderQuantity.Text.Trim() == "")
                { MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100025")); textBox_StockHK_Sale_OrderQuantity.Focus(); return false; }
                if (GlobalFunctions.PaseInt(textBox_StockHK_Sale_OrderQuantity.Text.Trim()) <= 0)
                { MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100026")); textBox_StockHK_Sale_OrderQuantity.Focus(); return false; }
                // The quantity may not exceed the number in textBox_StockHK_Sale_Max, which
                // updateMaxSaleQuantity fills from the holding's tradable volume. That method must
                // therefore have run for the current stock. When there is no holding the box shows
                // 0, and every positive quantity fails here.
                if (GlobalFunctions.PaseInt(textBox_StockHK_Sale_OrderQuantity.Text.Trim()) > GlobalFunctions.PaseInt(textBox_StockHK_Sale_Max.Text))
                { MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027")); textBox_StockHK_Sale_OrderQuantity.Focus(); return false; }
                
                //码表单位
                if (GlobalFunctions.PaseInt(stock.FLotSize) != 0 && GlobalFunctions.PaseInt(textBox_StockHK_Sale_OrderQuantity.Text.Trim()) % GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                {
                    // Uses the same lot rule as buying, but with message 100403.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", new string[] { stock.FLotSize }));
                    textBox_StockHK_Sale_OrderQuantity.Focus(); return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // A failure while checking is logged and stops the sell order from being built.
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        /// <summary>
        /// 买按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_StockHK_Buy_Click(object sender, EventArgs e)
        {
            // Logs the click and stops when showLogin returns true. It then validates with
            // checkDataBuy, builds the order and raises it. Nothing is raised when validation
            // fails or the user cancels the confirmation.
            try
            {
                GlobalFunctions.logOperation("港股交易窗体买入按钮操作");
                if (showLogin()) return;
                if (checkDataBuy())
                {
                    //数据包头 合约号 买卖方向 下单手数 下单价格 价格类型
                    NetInfo info = new NetInfo();
                    // checkDataBuy has already confirmed that this account lookup returns non-null
                    // for the form's stock, so accountNo is read directly.
                    info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock).accountNo;
                    info.code = CommonClassLib.CommandCode.OrderStockHK;
                    info.clientNo = GlobalValues.CurrentUser;
                    // A local sequence number is taken for each order built, before the
                    // confirmation dialog appears.
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();
                    info.exchangeCode = stock.jiaoyisuo;
                    OrderInfo data = new OrderInfo();
                    data.exchangeCode = stock.jiaoyisuo;
                    data.code = stock.code;
                    // Direction code "1" marks a buy here; the sell handler uses "2". These match
                    // the codes FillBuy and FillSale pass to getDefaultOrderNumber.
                    data.buySale = "1";
                    data.orderNumber = textBox_StockHK_Buy_OrderQuantity.Text;
                    // Price and quantity are sent as the text-box text, not as the parsed numbers
                    // used by the checks.
                    data.orderPrice = textBox_StockHK_Buy_OrderPrice.Text;
                    // The price type comes from the selected ComboboxInfo's value, and FillBuy
                    // selects index 0 so an item is normally selected. With no selection the cast
                    // yields null, and the resulting exception is logged by the catch, so nothing
                    // is sent.
                    data.priceType = ((comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value);
                    data.FIsRiskOrder = "C";
                    data.accountNo = info.accountNo;
                    data.validDate = "1";
                    data.userId = GlobalValues.CurrentUser;
                    // The order is serialized into infoT before the confirmation, so the dialog
                    // only displays values and cannot change what is sent.
                    info.infoT = data.MyToString();

                    // When the user setting common_order_notice_flag is "1", a summary of name,
                    // code, direction, order type, price and quantity is shown with OK and Cancel.
                    // Cancel returns before anything is raised.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK tmpcon = GlobalFunctions.getContractInfoStockHK(data.code);
                        string msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin")
                             + "\r\n\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name
                             + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + data.code
                             + "\r\n    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(data.buySale)
                             + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockHK_Buy.Text
                             + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + data.orderPrice
                             + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + data.orderNumber + "\r\n";


                        if (MessageBox.Show(msg + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End"), GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // The order reaches the rest of the program only through InfoHandler as a
                    // TradeStockHK_Send_OrderInfo event; this method does not transmit it itself.
                    InfoData id = new InfoData();
                    id.Info = info;
                    id.InfoType = (InfoType.TradeStockHK_Send_OrderInfo);
                    InfoHandler(this, new InfoEvent(id));
                    // Unless common_order_keep_data_flag is "1", clearOrderData empties the entry
                    // fields after each raised order.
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
        /// 卖按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_StockHK_Sale_Click(object sender, EventArgs e)
        {
            // Mirrors the buy handler, using the sell controls, checkDataSale and direction "2".
            // The confirmation and keep-data settings apply in the same way.
            try
            {
                GlobalFunctions.logOperation("港股交易窗体卖出按钮操作");
                if (showLogin()) return;
                if (checkDataSale())
                {
                    //数据包头 合约号 买卖方向 下单手数 下单价格 价格类型
                    NetInfo info = new NetInfo();
                    info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock).accountNo;
                    info.code = CommonClassLib.CommandCode.OrderStockHK;
                    info.clientNo = GlobalValues.CurrentUser;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();
                    info.exchangeCode = stock.jiaoyisuo;
                    OrderInfo data = new OrderInfo();
                    data.exchangeCode = stock.jiaoyisuo;
                    data.code = stock.code;
                    // Direction "2" marks a sell.
                    data.buySale = "2";
                    data.orderNumber = textBox_StockHK_Sale_OrderQuantity.Text;
                    data.orderPrice = textBox_StockHK_Sale_OrderPrice.Text;
                    data.priceType = ((comboBox_OrderType_StockHK_Sale.SelectedItem as ComboboxInfo).value);
                    data.FIsRiskOrder = "C";
                    data.accountNo = info.accountNo;
                    data.validDate = "1";
                    data.userId = GlobalValues.CurrentUser;
                    info.infoT = data.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK tmpcon = GlobalFunctions.getContractInfoStockHK(data.code);
                        string msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin")
                             + "\r\n\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name
                             + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + data.code
                             + "\r\n    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(data.buySale)
                             + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_StockHK_Sale.Text
                             + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + data.orderPrice
                             + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + data.orderNumber + "\r\n";


                        if (MessageBox.Show(msg + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End"), GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData id = new InfoData();
                    id.Info = info;
                    id.InfoType = (InfoType.TradeStockHK_Send_OrderInfo);
                    InfoHandler(this, new InfoEvent(id));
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
        /// 买方向填写
        /// </summary>
        private void FillBuy()
        {
            // Copies the form's stock into the buy panel: code, name, the first order type, a
            // price from stock.salePrice through getMarketHideData, and the lot size. Nothing is
            // done while stock is null.
            try
            {
                if (stock != null)
                {
                    textBox_StockHK_Buy_Code.Text = stock.code;
                    textBox_StockHK_Buy_Name.Text = stock.name;
                    comboBox_OrderType_StockHK_Buy.SelectedIndex = 0;
                    // The same getMarketHideData result is parsed into nowprice and written into
                    // the price box. The buy side takes it from salePrice and the sell side from
                    // buyPrice.
                    decimal nowprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice));
                    textBox_StockHK_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    stock.getUpperTickStockHK(nowprice, true);
                    textBox_StockHK_Buy_Unit.Text = stock.FLotSize;
                    // The quantity spinner starts at one lot.
                    numericUpDown_StockHK_Buy_OrderQuantity.Value = GlobalFunctions.PaseInt(stock.FLotSize);
                    numericUpDown_StockHK_Buy_OrderPrice.Increment = GlobalFunctions.PaseDecimal(stock.FLotSize);
                    numericUpDown_StockHK_Buy_OrderPrice.DecimalPlaces = 0;

                    // When txtbuychangeflag is set, the quantity text is replaced by
                    // getDefaultOrderNumber for direction "1". Both branches leave the flag false,
                    // so the replacement happens once each time the flag is set.
                    if (txtbuychangeflag)
                    {
                        textBox_StockHK_Buy_OrderQuantity.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_StockHK_Buy_OrderQuantity.Text, false, false);
                        txtbuychangeflag = false;
                    }
                    else { txtbuychangeflag = false; }

                    // These calls come after the price and quantity boxes are filled because both
                    // of them read those boxes.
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
        /// 卖方向填写
        /// </summary>
        private void FillSale()
        {
            // The sell-side counterpart of FillBuy. It takes the price from stock.buyPrice, uses
            // txtsalechangeflag and direction "2", and refreshes the maximum sellable quantity
            // instead of the buyable one.
            try
            {
                if (stock != null)
                {
                    textBox_StockHK_Sale_Code.Text = stock.code;
                    textBox_StockHK_Sale_Name.Text = stock.name;
                    comboBox_OrderType_StockHK_Sale.SelectedIndex = 0;
                    decimal nowprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice));
                    textBox_StockHK_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    stock.getUpperTickStockHK(nowprice, true);
                    textBox_StockHK_Sale_Unit.Text = stock.FLotSize;
                    numericUpDown_StockHK_Sale_OrderQuantity.Value = GlobalFunctions.PaseInt(stock.FLotSize);
                    numericUpDown_StockHK_Sale_OrderPrice.Increment = GlobalFunctions.PaseDecimal(stock.FLotSize);
                    numericUpDown_StockHK_Sale_OrderPrice.DecimalPlaces = 0;
                    
                    if (txtsalechangeflag)
                    {
                        textBox_StockHK_Sale_OrderQuantity.Text =
                            GlobalFunctions.getDefaultOrderNumber(stock, "2", textBox_StockHK_Sale_OrderQuantity.Text, false, false);
                        txtsalechangeflag = false;
                    }
                    else { txtsalechangeflag = false; }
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
        /// 更新账户信息
        /// </summary>
        public void updateAccountInfo()
        {
            // Copies the account's balance fields into the account text boxes as text, unchanged.
            // It then blanks the trade amount and fee boxes so they do not show figures computed
            // for earlier input. Nothing happens while account is null.
            try
            {
                if (account != null)
                {
                    decimal nowmoney = GlobalFunctions.PaseDecimal(account.userBalance);
                    textBox_todayCanUse.Text = account.todayCanUse;
                    textBox_todayTotal.Text = account.userBalance;
                    textBox_StockHK_Buy_Total.Text = account.userBalance;
                    textBox_credit.Text = account.credit;
                    textBox_FMortgageMoney.Text = account.FMortgageMoney;
                    textBox_freezenMoney.Text = account.freezenMoney;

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
        /// 计算成交金额,成交金额=价格X数量
        /// </summary>
        public void calTradeMoney()
        {
            // The trade amount is price times quantity for whichever tab is selected: index 0 is
            // the buy tab and any other index is the sell tab, matching the menu handler. Example:
            // 10.02 × 2000 = 20040, formatted with GlobalValues.moneyDotLen decimals.
            try
            {
                if (tabControl_StockHK_Trade.SelectedIndex == 0)
                {
                    decimal orderprice = GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderPrice.Text);
                    int ordernumber = GlobalFunctions.PaseInt(textBox_StockHK_Buy_OrderQuantity.Text);
                    decimal trademoney = 0;
                    // When price or quantity parses to zero, the amount box keeps its previous
                    // text rather than being cleared.
                    if (orderprice != 0 && ordernumber != 0)
                    {
                        trademoney = orderprice * ordernumber;
                        textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney(trademoney + "", GlobalValues.moneyDotLen);
                    }
                }
                else
                {
                    decimal orderprice = GlobalFunctions.PaseDecimal(textBox_StockHK_Sale_OrderPrice.Text);
                    int ordernumber = GlobalFunctions.PaseInt(textBox_StockHK_Sale_OrderQuantity.Text);
                    decimal trademoney = 0;
                    if (orderprice != 0 && ordernumber != 0)
                    {
                        trademoney = orderprice * ordernumber;
                        textBox_TradeMoney.Text = GlobalFunctions.getFormatMoney(trademoney + "", GlobalValues.moneyDotLen);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 更新买最大可买量
        /// </summary>
        public void updateMaxBuyQuantity()
        {
            // Estimates how many shares the balance can buy at the typed price and shows that in
            // the buy maximum box, then shows the balance in the buy total box. Both account and
            // stock must be set.
            try
            {
                if (account != null && stock != null)
                {
                    decimal FuserBalance = GlobalFunctions.PaseDecimal(account.userBalance);
                    decimal orderprice = GlobalFunctions.PaseDecimal(textBox_StockHK_Buy_OrderPrice.Text);
                    // The tick entry is chosen from the typed price. If none is found, the maximum
                    // box keeps its previous value while the total is still refreshed.
                    CommonClassLib.UpperTick curuppertick = stock.getUpperTickStockHK(orderprice, true);
                    if (curuppertick != null)
                    {
                        // The per-share cost is FProductDot divided by FUpperTick, times
                        // getRealPriceStockHK of the price. Example: FProductDot 0.01, FUpperTick
                        // 0.01 and a real price of 10 give 10, so a balance of 10,005 yields 1000
                        // because the int cast truncates toward zero. A zero FUpperTick throws,
                        // and the catch logs it.
                        decimal FExchRate = GlobalFunctions.PaseDecimal(curuppertick.FProductDot) / GlobalFunctions.PaseDecimal(curuppertick.FUpperTick) * GlobalFunctions.getRealPriceStockHK(this.stock, orderprice);
                        if (FExchRate != 0)
                        {
                            int maxn = (int)(FuserBalance / FExchRate);
                            // A negative balance gives a negative quotient, which is clamped to 0.
                            if (maxn < 0) { maxn = 0; }
                            textBox_StockHK_Buy_Max.Text = maxn + "";
                        }
                    }
                    textBox_StockHK_Buy_Total.Text = GlobalFunctions.getFormatMoney(FuserBalance.ToString(), GlobalValues.moneyDotLen);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 更新最大卖出量
        /// </summary>
        public void updateMaxSaleQuantity()
        {
            // Shows the tradable volume of the first holding in
            // TradeDataManager.StockHKEX.ChiCangDataList whose FCommodityNo equals the stock code,
            // or "0" when there is none. checkDataSale compares the order quantity against this
            // box.
            try
            {
                if (stock != null)
                {
                    HoldInfoDispStockHK HoldInfoDisp = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault<HoldInfoDispStockHK>(
                                p => p.FCommodityNo == this.stock.code);
                    if (HoldInfoDisp != null)
                    {
                        textBox_StockHK_Sale_Max.Text = HoldInfoDisp.FCanTradeVol;
                    }
                    else
                    {
                        textBox_StockHK_Sale_Max.Text = "0";
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 重绘菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_StockHK_Menu_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Owner-draws the menu nodes. A selected node gets a blue fill and white text, any
            // other node is left to default drawing, and a dotted focus rectangle is added on top
            // in either case.
            try
            {
                if ((e.State & TreeNodeStates.Selected) != 0)
                {
                    e.Graphics.FillRectangle(Brushes.Blue, e.Node.Bounds);
                    // Retrieve the node font. If the node font has not been set, use the TreeView font.
                    Font nodeFont = e.Node.NodeFont;
                    if (nodeFont == null)
                    {
                        nodeFont = ((TreeView)sender).Font;
                    }
                    // Draw the node text.
                    e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
                }
                else
                {
                    // Setting DrawDefault lets the TreeView draw unselected nodes itself.
                    e.DrawDefault = true;
                }

                // Draw a focus (dotted) rectangle.
                if ((e.State & TreeNodeStates.Focused) != 0)
                {
                    using (Pen focusPen = new Pen(Color.Black))
                    {
                        focusPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        Rectangle focusBounds = e.Node.Bounds;
                        // Width and height shrink by one so the rectangle's right and bottom edges
                        // stay inside the node bounds.
                        focusBounds.Size = new Size(focusBounds.Width - 1,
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
        /// 菜单选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_StockHK_Menu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Maps node names to actions. Buy and Sale switch the trade tab to 0 or 1, the
                // other names raise a request to open a query view, and unknown names do nothing.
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
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 打开订单查询界面
        /// </summary>
        private void openOrderSearch()
        {
            try
            {
                // Raises TradeStockHK_Send_OpenOrderSearch through InfoHandler with the integer
                // 1004 as its payload; this method only raises the event.
                InfoData id = new InfoData();
                id.InfoType = (InfoType.TradeStockHK_Send_OpenOrderSearch);
                id.Info = 1004;
                InfoHandler(this, new InfoEvent(id));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 打开挂单查询界面
        /// </summary>
        private void openGuaDanSearch()
        {
            try
            {
                // Follows the same pattern as openOrderSearch with its own event type and payload
                // 1005. Each open method uses a distinct type and number.
                InfoData id = new InfoData();
                id.InfoType = (InfoType.TradeStockHK_Send_OpenGuaDanSearch);
                id.Info = 1005;
                InfoHandler(this, new InfoEvent(id));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 打开当日成交查询界面
        /// </summary>
        private void openFillSearch()
        {
            try
            {
                // The same pattern for the fill query, with payload 1006.
                InfoData id = new InfoData();

                id.InfoType = (InfoType.TradeStockHK_Send_OpenFillSearch);
                id.Info = 1006;
                InfoHandler(this, new InfoEvent(id));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 打开持仓查询界面
        /// </summary>
        private void openHoldSearch()
        {
            try
            {
                // The same pattern for the holding query, with payload 1007.
                InfoData id = new InfoData();
                id.InfoType = (InfoType.TradeStockHK_Send_OpenHoldSearch);
                id.Info = 1007;
                InfoHandler(this, new InfoEvent(id));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 打开账号查询界面
        /// </summary>
        private void openAccountSearch()
        {
            try
            {
                // The same pattern for the account query, with payload 1008.
                InfoData id = new InfoData();
                id.InfoType = (InfoType.TradeStockHK_Send_OpenAccountSearch);
                id.Info = 1008;
                InfoHandler(this, new InfoEvent(id));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 委托价格上下调整按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_StockHK_Buy_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            // Uses the spinner only as an up or down signal and rewrites
            // textBox_StockHK_Buy_OrderPrice. An empty price box is first filled from salePrice,
            // then currPrice, then oldTradePrice, taking the first non-empty value; that change
            // does no stepping.
            try
            {
                GlobalFunctions.logOperation("港股交易窗体委托价格上下变动操作");
                NumericUpDown nud = sender as NumericUpDown;
                if (nud != null && stock != null)
                {
                    TextBox textb = textBox_StockHK_Buy_OrderPrice;

                    if (string.IsNullOrEmpty(textb.Text))
                    {
                        textb.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        if (string.IsNullOrEmpty(textb.Text))
                        {
                            textb.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        }
                        if (string.IsNullOrEmpty(textb.Text))
                        {
                            textb.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        decimal curprice = GlobalFunctions.PaseDecimal(textb.Text);
                        // The tick entry is chosen from the current price, so the step size
                        // follows the price band. If no entry is found, the text is left
                        // unchanged.
                        UpperTick tmpferm = stock.getUpperTickStockHK(curprice, true);
                        if (tmpferm != null)
                        {
                            int xs = GlobalFunctions.PaseInt(tmpferm.FDotNum);
                            // The control's Text is treated as the previous value, so a Value
                            // above it counts as a step up and adds FUpperTick, and anything else
                            // subtracts it. Example: 10.00 with a tick of 0.02 and FDotNum 2
                            // becomes 10.02 or 9.98.
                            if (nud.Value > GlobalFunctions.PaseDecimal(nud.Text))
                            {
                                textb.Text = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(textb.Text) + GlobalFunctions.PaseDecimal(tmpferm.FUpperTick)) + "",xs);
                            }
                            else
                            {
                                textb.Text = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(textb.Text) - GlobalFunctions.PaseDecimal(tmpferm.FUpperTick)) + "", xs); 
                            }
                            // A result of exactly zero empties the box rather than showing 0.
                            if (GlobalFunctions.PaseDecimal(textb.Text) == 0)
                            {
                                textb.Text = "";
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
    }
}
