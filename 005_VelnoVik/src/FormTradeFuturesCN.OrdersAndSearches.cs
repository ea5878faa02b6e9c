/*
 * Builds, checks and sends buy and sell futures orders from the trading form, pre-fills the order
 * panels from quotes or from a held position, and opens the related search windows. A click
 * handler calls showLogin, then a side-specific check, then assembles a NetInfo envelope around a
 * serialized OrderInfo, optionally shows a confirmation box, and raises InfoHandler with an
 * InfoData whose type depends on GlobalValues.InnerTradeFlag. checkData validates one side's
 * controls against contract data, quotes and the tick size. The pre-fill methods and spin handlers
 * write into the same text boxes the click handlers read, and all of them share the form's stock,
 * account and accountInner fields.
 */
using BaseLib;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Timers;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using ZalveVia.Trading.CTP;

namespace VelnoVik
{
    public partial class FormTradeFuturesCN : DummyDoc, FormInterface
    {

        /// <summary>
        /// 买入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_StockHK_Buy_Click(object sender, EventArgs e)
        {
            // Any exception while building or sending the order is logged by the catch and the
            // click ends quietly, so nothing reaches InfoHandler if the failure happens before it
            // is raised.
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体买入按钮操作");
                // A true result from showLogin ends the click before any validation runs or any
                // order is built.
                if (showLogin() == true)
                {
                    return;
                }
                // Everything below runs only after the buy-side inputs pass the check; a false
                // result sends nothing and leaves the inputs as typed.
                if (checkDataBuy() == true)
                {
                    NetInfo info = new NetInfo();
                    // With InnerTradeFlag set, the account number comes from the fund record
                    // matched to the current contract; otherwise it is the userID of the first
                    // fund record whose currency equals the contract's currency.
                    if (GlobalValues.InnerTradeFlag == true)
                    {
                        info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    }
                    else
                    {
                        // The loop stops at the first currency match, so with several accounts in
                        // one currency the earliest one in the list is used.
                        foreach (AccountInfoInner account1 in GlobalValues.ZiJinDataListFuturesCNInner)
                        {
                            if (account1.currencyNo == stock.currencyNo)
                            {
                                info.accountNo = account1.userID;
                                break;
                            }
                        }
                    }
                    info.code = CommandCode.ORDER;
                    info.todayCanUse = userType;
                    // The client number follows the same flag as the account choice, pairing
                    // CurrentUserFutures with the flag set and CurrentUserFuturesInner with it
                    // cleared.
                    if (GlobalValues.InnerTradeFlag == true)
                    {
                        info.clientNo = GlobalValues.CurrentUserFutures;
                    }
                    else
                    {
                        info.clientNo = GlobalValues.CurrentUserFuturesInner;
                    }
                    // The local number is taken before the confirmation box, so it is consumed
                    // even when the user cancels.
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();
                    info.exchangeCode = stock.jiaoyisuo;
                    // OrderInfo holds the order fields that travel as text inside info.infoT,
                    // while NetInfo carries the routing fields beside it.
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;// 交易所代码
                    order.code = stock.code;// 合约代码
                    order.orderNumber = this.textBox_TradeFutures_Buy_OrderNumber.Text;// 委托数量
                    order.orderPrice = this.textBox_TradeFutures_Buy_OrderPrice.Text;// 委托价格
                    // The price type is the value of the selected ComboboxInfo item rather than
                    // its display text; with no selection the as-cast yields null and the member
                    // access throws into the catch.
                    order.priceType = (comboBox_OrderType_TradeFutures_Buy.SelectedItem as ComboboxInfo).value;// 价格类型，见说明
                    order.buySale = "1";//买卖方向，固定为1买入
                    // FIsRiskOrder is set to "C" for every order built by this form, in both the
                    // buy and sell handlers.
                    order.FIsRiskOrder = "C";
                    // The open/close flag is taken from the combo box's display text, not from its
                    // index or a value field.
                    order.addReduce = this.comboBox_KaiPing_Buy.Text;//开平标志
                    order.accountNo = info.accountNo;
                    order.userId = info.clientNo;
                    // The order is serialized into infoT here, before confirmation, so any later
                    // change to the order object would not reach the envelope.
                    info.infoT = order.MyToString();
                    //订单确认
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        GlobalFunctions.getContractInfoFuturesInner(order.code);
                        string confirmMsg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        confirmMsg = confirmMsg + "\r\n\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + stock.name + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + order.code + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1") + order.addReduce + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1") + this.comboBox_OrderType_TradeFutures_Buy.Text + "\r\n";
                        // Price type codes "1" and "3" add the order price line and "4" and "3"
                        // add the trigger price line, so type "3" shows both lines and other codes
                        // show neither.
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
                        // Cancel returns before sending and before the clear step, so the typed
                        // order stays in the panel for editing.
                        if (MessageBox.Show(confirmMsg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    InfoData data = new InfoData();
                    data.Info = info;
                    // The InfoType follows the same InnerTradeFlag choice as the account and
                    // client number, so all three choices always move together.
                    if (GlobalValues.InnerTradeFlag == true)
                    {
                        data.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                    }
                    else
                    {
                        data.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
                    }
                    // The order leaves the form through InfoHandler; this method neither waits for
                    // nor reads any reply.
                    InfoHandler(this, new InfoEvent(data));
                    //判断是否保存数据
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
        /// 检测输入的正确性
        /// </summary>
        /// <param name="buySaleFlag"></param>
        /// <returns></returns>
        private bool checkData(string buySaleFlag)
        {
            // Validates one side's inputs, picked by buySaleFlag "1" for buy or "2" for sell,
            // showing a message and focusing the offending control at the first failure and
            // returning false; true means every check passed. Any other flag leaves the control
            // variables null, so the first Text read throws and the catch returns false.
            try
            {
                TextBox txtFind = null;
                TextBox txtPrice = null;
                TextBox txtNumber = null;
                ComboBox combOrderType = null;
                ComboBox combValidDate = null;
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
                if (string.IsNullOrEmpty(code))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    txtFind.Focus();
                    return false;
                }
                else
                {
                    UseContract heyue = GlobalFunctions.getContractInfoFuturesInner(code);
                    if (heyue == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100073"));
                        txtFind.Focus();
                        return false;
                    }
                    else
                    {
                        // With InnerTradeFlag set, the form's stock must map to a fund record;
                        // otherwise some AccountInfoInner must share the contract's commodity
                        // currency. Both failures show that currency in the message.
                        if (GlobalValues.InnerTradeFlag == true)
                        {
                            //判断是否属于本账户
                            if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", heyue.CommodityFCurrencyNo));
                                txtFind.Focus();
                                return false;
                            }
                        }
                        else
                        {
                            if (GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault<AccountInfoInner>(p => p.currencyNo == heyue.CommodityFCurrencyNo) == null)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", heyue.CommodityFCurrencyNo));
                                txtFind.Focus();
                                return false;
                            }
                        }

                        // 买卖方向
                        string buySale = "";
                        // buySale maps the flag to the GlobalConstants side values that steer the
                        // price fallback below.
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
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                            combOrderType.Focus();
                            return false;
                        }
                        // x receives the parsed typed price and y the reference market price used
                        // for the tick and the tenfold warning.
                        decimal x;
                        decimal y;
                        string priceType;
                        // Reference price y is the last price; when that is 0 a buy tries the sell
                        // quote then the buy quote, a sell tries the buy quote then the sell
                        // quote, and the previous settlement price is the last resort. priceType
                        // records the source for the warning text. Example: on a buy with last 0,
                        // ask 0 and bid 3500, y becomes 3500 labeled 买价.
                        StockInfo stock2 = GlobalFunctions.getStockInfoFuturesInner(heyue.code);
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
                        // The tick is computed for the reference price y, not for the typed price.
                        decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(y.ToString(), stock2, true));

                        //检测委托价格
                        if (txtPrice.Text.Trim().Equals(""))
                        {
                            // 限价报单
                            if (combOrderType.SelectedIndex == 0 || combOrderType.SelectedIndex == 2)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                                txtPrice.Focus();
                                return false;
                            }
                        }
                        else
                        {
                            if (combOrderType.SelectedIndex == 0 || combOrderType.SelectedIndex == 2)
                            {
                                // The typed price is parsed with decimal.TryParse here, while the
                                // reference prices go through the PaseDecimal helper.
                                if (!decimal.TryParse(txtPrice.Text.Trim(), out x))
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                                    txtPrice.Focus();
                                    return false;
                                }
                                else
                                {
                                    // The price must be an exact multiple of the tick: with tick
                                    // 0.2, 3501.4 leaves remainder 0 and passes, while 3501.3
                                    // leaves 0.1 and is rejected. A zero tick makes the decimal
                                    // remainder throw, which the catch turns into false.
                                    if (x % minPriceChange != 0)
                                    {
                                        GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍." + "委托价格=" + x + ";最小跳点=" + minPriceChange + ";行情价格=" + y + ";合约跳点=" + stock2.minPriceChange);
                                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                                        txtPrice.Focus();
                                        return false;
                                    }
                                    else
                                    {
                                        // Zero or negative prices are refused except for product
                                        // types "S" and "D".
                                        if (stock2.productType != "S" && stock2.productType != "D" && x <= 0)
                                        {
                                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                                            txtPrice.Focus();
                                            return false;
                                        }
                                        // A price whose magnitude is ten times the reference or
                                        // more asks for confirmation, with Cancel as the default
                                        // button; reference 350 and price 3500 trigger it. A zero
                                        // reference skips this check.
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
                        // The quantity must be non-empty and give a value above 0 through PaseInt.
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
                        // This pairing check runs last, so price and quantity errors are reported
                        // before it.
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
                return false;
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
                GlobalFunctions.logOperation("国内期货交易窗体卖出按钮操作");
                if (showLogin() == true)
                {
                    return;
                }
                // Mirrors the buy handler with the sell panel's controls and buySale fixed at "2";
                // account, client number and InfoType follow InnerTradeFlag the same way.
                if (checkDataSale() == true)
                {
                    NetInfo info = new NetInfo();
                    if (GlobalValues.InnerTradeFlag == true)
                    {
                        info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    }
                    else
                    {
                        foreach (AccountInfoInner account1 in GlobalValues.ZiJinDataListFuturesCNInner)
                        {
                            if (account1.currencyNo == stock.currencyNo)
                            {
                                info.accountNo = account1.userID;
                                break;
                            }
                        }
                    }
                    info.code = CommandCode.ORDER;
                    info.todayCanUse = userType;
                    if (GlobalValues.InnerTradeFlag == true)
                    {
                        info.clientNo = GlobalValues.CurrentUserFutures;
                    }
                    else
                    {
                        info.clientNo = GlobalValues.CurrentUserFuturesInner;
                    }
                    // As on the buy side, the local number is taken before confirmation and is
                    // consumed even on Cancel.
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();
                    info.exchangeCode = stock.jiaoyisuo;
                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;// 交易所代码
                    order.code = stock.code;// 合约代码
                    order.orderNumber = this.textBox_TradeFutures_Sale_OrderNumber.Text;// 委托数量
                    order.orderPrice = this.textBox_TradeFutures_Sale_OrderPrice.Text;// 委托价格
                    order.priceType = (comboBox_OrderType_TradeFutures_Sale.SelectedItem as ComboboxInfo).value;// 价格类型，见说明
                    order.buySale = "2";//买卖方向，固定为2卖出
                    order.FIsRiskOrder = "C";
                    order.addReduce = this.comboBox_KaiPing_Sale.Text;//开平标志
                    order.accountNo = info.accountNo;
                    order.userId = info.clientNo;
                    // Serialized before the confirmation box, just like the buy order.
                    info.infoT = order.MyToString();
                    //订单确认
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        GlobalFunctions.getContractInfoFuturesInner(order.code);
                        string confirmMsg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        confirmMsg = confirmMsg + "\r\n\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + stock.name + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + order.code + "\r\n";
                        confirmMsg = confirmMsg + "    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1") + order.addReduce + "\r\n";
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
                        // Cancel keeps the sell inputs in place and sends nothing.
                        if (MessageBox.Show(confirmMsg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    InfoData data = new InfoData();
                    data.Info = info;
                    if (GlobalValues.InnerTradeFlag == true)
                    {
                        data.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                    }
                    else
                    {
                        data.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
                    }
                    // The sell order leaves through the same InfoHandler event as the buy order,
                    // told apart only by the buySale field inside infoT.
                    InfoHandler(this, new InfoEvent(data));
                    //判断是否保存数据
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
        /// 刷新最大可买数量
        /// </summary>
        public void updateMaxBuyQuantity()
        {
            // account takes precedence: when it is set, accountInner is ignored even if also set.
            // The method reads only the buy price box and writes only the buy maximum box.
            try
            {
                if (account != null)
                {
                    if (stock != null)
                    {
                        decimal zijin = 0;
                        if (account != null)
                        {
                            // In this branch funds come from account.todayCanUse; the other branch
                            // uses accountInner.jingTaiQuanYi.
                            zijin = GlobalFunctions.PaseDecimal(account.todayCanUse);
                        }
                        
                        //每手保证金跟合约单价，计量单位，最小涨跌挂钩
                        decimal price = GlobalFunctions.PaseDecimal(textBox_TradeFutures_Buy_OrderPrice.Text);
                        // Per-lot cost is productDot divided by the tick, times the real price
                        // from getRealPrice. Example: productDot 10, tick 1 and real price 3500
                        // give 35000 per lot, so funds of 100000 show 2 lots. This branch takes
                        // the contract-level tick from getMinPriceChange(stock).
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
                else if (accountInner != null)
                {

                    if (stock != null)
                    {
                        decimal zijin = 0;
                        if (accountInner != null)
                        {
                            zijin = accountInner.jingTaiQuanYi;
                        }
                        //每手保证金跟合约单价，计量单位，最小涨跌挂钩
                        decimal price = GlobalFunctions.PaseDecimal(textBox_TradeFutures_Buy_OrderPrice.Text);
                        // Unlike the account branch, the tick here comes from the price-aware
                        // getMinPriceChange overload fed with the typed price.
                        decimal lotCost = (GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(price.ToString(), stock, true))) * GlobalFunctions.getRealPrice(stock, price);

                        if (lotCost != 0)
                        {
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
        /// 从持仓窗体赋值
        /// </summary>
        /// <param name="chicang"></param>
        public void fillHoldData(HoldInfoInner chicang)
        {
            // Pre-fills a closing order from a position: short holdings open the buy tab priced at
            // the sell quote, long holdings open the sell tab priced at the buy quote, each with
            // order type and validity index 0 and open/close index 2. Short holdings are tested
            // first, so a position with both sides only fills the buy panel. A null position does
            // nothing.
            try
            {
                if(chicang!=null)
                {
                    //获得当前的stockInfo
                    if(stock==null || stock.code!=chicang.code)
                    {
                        stock =GlobalFunctions.getStockInfoFuturesInner(chicang.code);
                    }

                    if (chicang.totalHoldSaleNumber > 0)
                    {
                        tabControl_TradeFutures_Trade.SelectedIndex = 0;
                        textBox_TradeFutures_Buy_Code.Text = stock.code;
                        textBox_Futures_Name_Buy.Text = stock.name;
                        comboBox_OrderType_TradeFutures_Buy.SelectedIndex = 0;
                        textBox_TradeFutures_Buy_OrderNumber.Text = chicang.totalHoldSaleNumber.ToString();
                        textBox_TradeFutures_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        this.comboBox_ValidDate_TradeFutures_Buy.SelectedIndex = 0;
                        comboBox_KaiPing_Buy.SelectedIndex = 2;
                        // On SHFE, today's positions close with a different open/close flag (index
                        // 3). When any are held, the quantity becomes today's lots only, so older
                        // lots need a second order.
                        if (chicang.jiaoyisuo_code == "SHFE")
                        {
                            if (chicang.todayHoldSaleNumber > 0)
                            {
                                textBox_TradeFutures_Buy_OrderNumber.Text = chicang.todayHoldSaleNumber.ToString();
                                comboBox_KaiPing_Buy.SelectedIndex = 3;
                            }
                        }
                        // Only the buy branch refreshes the maximum; updateMaxBuyQuantity writes
                        // only to the buy panel.
                        updateMaxBuyQuantity();
                        calTradeMoney();
                    }
                    else if (chicang.totalHoldBuyNumber > 0)
                    {
                        tabControl_TradeFutures_Trade.SelectedIndex = 1;
                        textBox_TradeFutures_Sale_Code.Text = stock.code;
                        textBox_Futures_Name_Sale.Text = stock.name;
                        comboBox_OrderType_TradeFutures_Sale.SelectedIndex = 0;
                        textBox_TradeFutures_Sale_OrderNumber.Text = chicang.totalHoldBuyNumber.ToString();
                        textBox_TradeFutures_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        this.comboBox_ValidDate_TradeFutures_Sale.SelectedIndex = 0;
                        comboBox_KaiPing_Sale.SelectedIndex = 2;
                        // The SHFE rule here uses today's long lots to set the sell quantity and
                        // index 3.
                        if (chicang.jiaoyisuo_code == "SHFE")
                        {
                            if (chicang.todayHoldBuyNumber > 0)
                            {
                                textBox_TradeFutures_Sale_OrderNumber.Text = chicang.todayHoldBuyNumber.ToString();
                                comboBox_KaiPing_Sale.SelectedIndex = 3;
                            }
                        }
                        calTradeMoney();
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
            // Loads the current stock into the buy panel (code, name, sell quote as price,
            // validity index 0), then recomputes the maximum and the trade amount. Nothing happens
            // when stock is null.
            try
            {
                if (stock != null)
                {
                    textBox_TradeFutures_Buy_Code.Text = stock.code;
                    textBox_Futures_Name_Buy.Text = stock.name;
                    // Index 0 resets the open/close flag to auto, unlike the close pre-fill, which
                    // uses 2 or 3.
                    comboBox_KaiPing_Buy.SelectedIndex = 0;
                    // The quantity is replaced by getDefaultOrderNumber only when txtbuychangeflag
                    // is set, and the flag is cleared on both paths, so the default applies once
                    // per raise of the flag; otherwise the typed quantity stays.
                    if (this.txtbuychangeflag == true)
                    {
                        textBox_TradeFutures_Buy_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_TradeFutures_Buy_OrderNumber.Text, false, false);
                        this.txtbuychangeflag = false;
                    }
                    else
                    {
                        this.txtbuychangeflag = false;
                    }
                    // A buy is priced at the sell quote, the same choice fillHoldData makes for
                    // closing a short.
                    textBox_TradeFutures_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    this.comboBox_ValidDate_TradeFutures_Buy.SelectedIndex = 0;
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
            // Sell-side counterpart of FillBuy: side "2" and txtsalechangeflag drive the default
            // quantity, the price comes from the buy quote, and updateMaxBuyQuantity is not
            // called.
            try
            {
                if (stock != null)
                {
                    this.textBox_TradeFutures_Sale_Code.Text = this.stock.code;
                    textBox_Futures_Name_Sale.Text = stock.name;
                    this.comboBox_KaiPing_Sale.SelectedIndex = 0;
                    // As on the buy side, the flag is cleared either way, so a default quantity is
                    // applied at most once per raise.
                    if (this.txtsalechangeflag == true)
                    {
                        textBox_TradeFutures_Sale_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", textBox_TradeFutures_Sale_OrderNumber.Text, false, false);
                        this.txtsalechangeflag = false;
                    }
                    else
                    {
                        this.txtsalechangeflag = false;
                    }
                    textBox_TradeFutures_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);

                    this.comboBox_ValidDate_TradeFutures_Sale.SelectedIndex = 0;
                    calTradeMoney();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Owner-draws tree nodes: a selected node gets a blue fill with white text in the node's
        /// font or, when it has none, the tree's font; other nodes fall back to default drawing. A
        /// focused node also gets a dotted black outline.
        /// </summary>
        private void treeView_StockHK_Menu_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                // State is a flags value that can combine several states, so selection and focus
                // are tested with bit masks.
                if ((e.State & TreeNodeStates.Selected) != 0)
                {
                    e.Graphics.FillRectangle(Brushes.Blue, e.Node.Bounds);
                    Font nodeFont = e.Node.NodeFont;
                    if (nodeFont == null)
                        nodeFont = ((Control)sender).Font;
                    // Inflate widens the text rectangle by 2 pixels on the left and right and
                    // keeps its height.
                    e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
                }
                else
                {
                    // DrawDefault hands unselected nodes to the control's own drawing; the focus
                    // outline below is still added on top.
                    e.DrawDefault = true;
                }
                if ((e.State & TreeNodeStates.Focused) != 0)
                {
                    using (Pen focusPen = new Pen(Color.Black))
                    {
                        focusPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        Rectangle focusBounds = e.Node.Bounds;
                        // DrawRectangle covers Width+1 by Height+1 pixels, so shrinking the size
                        // by 1 keeps the outline inside the node bounds.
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

        private void treeView_StockHK_Menu_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// 打开委托查询
        /// </summary>
        private void openOrderSearch()
        {
            try
            {
                // Each open*Search method raises InfoHandler with its own InfoType and a fixed
                // number as payload; opening the window is left to whoever handles the event.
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
        /// 打开挂单查询
        /// </summary>
        private void openGuaDanSearch()
        {
            try
            {
                // Same request pattern as openOrderSearch, with the pending-order type and its own
                // payload.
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
        /// 打开成交查询
        /// </summary>
        private void openFillSearch()
        {
            try
            {
                // Same request pattern, with the fill search type.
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
        /// 打开持仓查询
        /// </summary>
        private void openHoldSearch()
        {
            try
            {
                // Same request pattern, with the hold search type.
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
        /// 打开账户资金
        /// </summary>
        private void openAccountSearch()
        {
            try
            {
                // Same request pattern, with the account funds type.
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
        /// Steps the buy price by one tick per spin-button change, treating a Value larger than the
        /// parsed Text as a step up and anything else as a step down. An empty price box is instead
        /// seeded from the sell quote, then the last price, then the previous settlement price,
        /// without stepping. Nothing happens without a current stock.
        /// </summary>
        private void numericUpDown_FuturesCN_Buy_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体买入委托价格上下变动操作");
                NumericUpDown numberUpDown = sender as NumericUpDown;
                if (numberUpDown != null && stock != null)
                {
                    TextBox textBoxPrice = this.textBox_TradeFutures_Buy_OrderPrice;

                    if (string.IsNullOrEmpty(textBoxPrice.Text) == true)
                    {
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
                        // cDot from getMoneyDotLength sets the decimals of the stepped price, and
                        // the tick comes from the price-aware getMinPriceChange for the current
                        // price; 3500 with tick 1 becomes 3501 up or 3499 down.
                        int cDot = GlobalFunctions.getMoneyDotLength(stock, tmpPice);

                        decimal pirceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(tmpPice.ToString(), stock, true));
                        if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                        {
                            textBoxPrice.Text = GlobalFunctions.getFormatMoney((tmpPice + pirceChange).ToString(), cDot);
                        }
                        else
                        {
                            textBoxPrice.Text = GlobalFunctions.getFormatMoney((tmpPice - pirceChange).ToString(), cDot);
                        }
                        // A step that lands on 0 empties the box instead of showing zero.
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

        /// <summary>
        /// Steps the buy quantity by one lot, using the same Value-versus-Text comparison as the
        /// price spinner to pick the direction.
        /// </summary>
        private void numericUpDown_FuturesCN_Buy_OrderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体买入委托数量上下变动操作");
                NumericUpDown numberUpDown = sender as NumericUpDown;
                if (numberUpDown != null)
                {

                    TextBox textBoxNumer = this.textBox_TradeFutures_Buy_OrderNumber;

                    // On an empty box only an up step writes a value; a down step leaves the box
                    // empty.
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
                        int quantity = GlobalFunctions.PaseInt(textBoxNumer.Text);
                        if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                        {
                            textBoxNumer.Text = (quantity + 1).ToString();
                        }
                        else
                        {
                            textBoxNumer.Text = (quantity - 1).ToString();
                        }
                        // A down step from 1 gives 0, which is shown as an empty box.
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
    }
}
