/*
 * Builds Korean-exchange stock orders from this trading form and hands them off for sending, by
 * two routes: a one-click quick order whose price and order type come from configuration, and buy
 * and sell buttons that read the entry fields. Each route fills an OrderInfo, serialises it into a
 * NetInfo's infoT and raises InfoHandler with TradeStockHK_Send_OrderInfo, reusing the StockHK
 * command code, client and user type. The button routes first call checkDataKRX, which validates
 * contract, direction, order type, price grid and quantity and may rewrite the direction box. An
 * order is built only when it returns true. All routes read the form's shared stock field.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraGrid.Columns;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;

namespace VelnoVik
{
    public partial class FormTradeStockNew : DummyDoc, FormInterface
    {
        /// <summary>
        ///快速下单
        /// </summary>
        /// <param name="type"></param>
        public void do_QuickKRX(string type)
        {
            // Places a one-click order without reading the price or quantity fields. The type
            // string picks the side by its "buy" or "sale" prefix and, for buy1, buy2, sale1 and
            // sale2, the config keys for the price setting and order type. Each failed check
            // returns, silently or after a message box, and any exception is only logged.
            try
            {
                if (stock == null)
                {
                    return;
                }

                // Contracts whose productType is "8" are refused with a message before any login
                // or account check, the same as in checkDataKRX.
                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"),GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }

                if (!GlobalFunctions.TradeLoginValidate(stock))
                {
                    return;
                }

                //判断合约是否满足交易条件
                string istrade = "";
                // Unlike checkDataKRX, which checks the KRX market type, this call is given the
                // selected stock itself. On failure istrade holds the text shown to the user.
                if (!GlobalFunctions.istradeCan(stock, ref istrade))
                {
                    MessageBox.Show(istrade);
                    zdTextBox_Code.Focus();
                    return;
                }

                NetInfo newNetInfo = new NetInfo();

                // The funds account is looked up from the stock. Without one the order cannot
                // carry an account number, so the method stops with a message naming the stock's
                // currency.
                ZiJinInfo info = GlobalFunctions.getZiJinInfoByStockInfo(stock);

                if (info == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                    return;
                }

                newNetInfo.accountNo = info.accountNo;//资金账号
                newNetInfo.exchangeCode = stock.jiaoyisuo;//交易所
                // The network header reuses the StockHK command code, client number and user type
                // for this KRX order.
                newNetInfo.code = CommandCode.OrderStockHK;
                newNetInfo.clientNo = GlobalValues.CurrentUserStockHK;
                newNetInfo.todayCanUse = FormTradeStockHK.userType;
                // getNextLocalNumberStockKRX is called here, before the quantity and price checks,
                // so it runs even for orders that are later dropped without being sent.
                newNetInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockKRX();

                //解析合约
                OrderInfo newOrderInfo = new OrderInfo();
                newOrderInfo.exchangeCode = stock.jiaoyisuo; //交易所
                newOrderInfo.code = stock.code;//合约代码

                // Only the prefix decides the side, so a type such as "buy3" counts as a buy. A
                // type with neither prefix is logged and ignored.
                if (type.StartsWith("buy"))
                {
                    newOrderInfo.buySale = "1";
                }
                else if (type.StartsWith("sale"))
                {
                    newOrderInfo.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }

                // Lot size used later to round a sell quantity down to whole lots. A value that is
                // not positive turns that rounding off.
                int minQuantity = GlobalFunctions.PaseInt(stock.FLotSize);
                String orderQuantity = "0";
                string orderPrc = "";
                string priceType = "";


                // A type with a valid prefix but no branch here keeps quantity "0" and an empty
                // price setting. The zero-quantity check below then drops it.
                if (type == "buy1")
                {
                    orderQuantity = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    orderPrc = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_buy_1_price_stockkrx", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_buy_1_ordertype_stockkrx", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    orderQuantity = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Buy);
                    orderPrc = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_buy_2_price_stockkrx", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_buy_2_ordertype_stockkrx", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    orderQuantity = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    orderPrc = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_sale_1_price_stockkrx", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_sale_1_ordertype_stockkrx", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    orderQuantity = GlobalFunctions.getQuickDefaultOrderNumber(stock, BuySellDirection.Sell);
                    orderPrc = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_sale_2_price_stockkrx", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_sale_2_ordertype_stockkrx", GlobalValues.SelfParamSetConfig);
                }

                // An empty multiplier box is treated as 1, and the 1 is written back so the user
                // sees the value that was used.
                if(string.IsNullOrEmpty(textBox_quickorder_rate.Text))
                {
                    textBox_quickorder_rate.Text = "1";
                }

                // A zero or negative multiplier is refused, and focus moves to its box, instead of
                // producing a zero or negative order size.
                if(GlobalFunctions.PaseInt(textBox_quickorder_rate.Text)<=0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420"));
                    textBox_quickorder_rate.Focus();
                    return;
                }

                // 结果
                orderQuantity = (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text)* GlobalFunctions.PaseInt(orderQuantity)).ToString();

                //下单数量为0，不下单
                if (orderQuantity == "0")
                {
                    // Reached when multiplier times default is zero, for example when the
                    // configured default quantity is 0. With rate 3 and default 100 the quantity
                    // becomes "300" and this branch is skipped.
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }

                // Sells are capped by the held position. The holding whose FCommodityNo matches
                // the stock code supplies FCanTradeVol, and a stock with no holding counts as zero
                // sellable.
                if (newOrderInfo.buySale == "2")
                {
                    int sellAbleQuantity = 0;


                    HoldInfoDispStockHK hold = TradeDataManager.StockKRX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);


                    if (hold != null)
                    {
                        sellAbleQuantity = GlobalFunctions.PaseInt(hold.FCanTradeVol);
                    }

                    if (GlobalFunctions.PaseInt(orderQuantity) > sellAbleQuantity)
                    {
                        if (minQuantity > 0)
                        {
                            // Rounds the sellable volume down to whole lots: sellable 250 with lot
                            // 100 gives 250 - 50 = 200. When the lot size is not positive, the
                            // requested quantity is kept unchanged.
                            orderQuantity = (sellAbleQuantity - sellAbleQuantity % minQuantity).ToString();
                        }
                    }

                    //下单数量为0，不下单
                    if (orderQuantity == "0")
                    {
                        // Reached when the rounded sellable amount is zero, for example 80 shares
                        // held with lot 100, or no holding at all. The user is told there is
                        // nothing to sell.
                        GlobalFunctions.logOperation("可卖数量为0，快速下单类型：" + type);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                        return;
                    }
                }



                // getQuickPrice turns the configured price setting into an actual price for this
                // stock and type. An empty result means no price could be set, so nothing is sent
                // and the case is only logged.
                string orderPrice = GlobalFunctions.getQuickPrice(stock, type, orderPrc);

                //下单价格为空，不下单
                if (orderPrice == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }

                //买方向的检查可用资金
                if (newOrderInfo.buySale == "1")
                {
                    //检验下单最大数量
                    int numberInput = GlobalFunctions.PaseInt( orderQuantity);
                    decimal dprice = GlobalFunctions.PaseDecimal(orderPrice);

                    // Buys are checked against available funds for this quantity and price under
                    // the configured order type. Sells skip this check because the holding cap
                    // above already applied. A false result aborts the order.
                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, numberInput, dprice, priceType, false))
                    {
                        return;
                    }
                }

                //下单
                newOrderInfo.orderNumber = orderQuantity;
                newOrderInfo.orderPrice = orderPrice;
                newOrderInfo.priceType = priceType;

                // Quick orders use the same fixed FIsRiskOrder and validDate values as the button
                // routes.
                newOrderInfo.FIsRiskOrder = "C";//是否止损

                newOrderInfo.accountNo = newNetInfo.accountNo;
                newOrderInfo.validDate = "1";
                newOrderInfo.userId = newNetInfo.clientNo;

                //设置数据
                newNetInfo.infoT = newOrderInfo.MyToString();

                // infoT was serialised from the finished OrderInfo just above, so every order
                // field must be set before MyToString runs. Changes to newOrderInfo after that
                // point would not reach the message string.
                InfoData data = new InfoData();
                data.Info = newNetInfo;
                data.InfoType = InfoType.TradeStockHK_Send_OrderInfo;//下单

                // Sending is left to whatever handles InfoHandler. The InfoType tells that handler
                // the payload is an order to send, and this method does no I/O itself.
                InfoHandler.Invoke(this, new InfoEvent(data));

            }
            catch (Exception ex)
            {
                // Any exception ends the quick order and is only logged, so the user sees no
                // message.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 报单按钮
        /// </summary>
        private void DoOrderBuyKRX()
        {
            // Places a buy from the entry fields once checkDataKRX passes. Thousands separators
            // are stripped from the quantity, and the price text is sent as typed. A failed
            // validation resets doEnterFlag instead of sending.
            try
            {




                GlobalFunctions.logOperation("韩股交易窗体老版下买单操作");
                if (checkDataKRX(BuySellDirection.Buy))
                {
                    NetInfo newNetInfo = new NetInfo();

                    // checkDataKRX has already refused a missing funds record, so accountNo is
                    // read here without a null check.
                    ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);

                    newNetInfo.accountNo = ziJinInfo.accountNo;
                    newNetInfo.code = CommandCode.OrderStockHK;
                    newNetInfo.clientNo = GlobalValues.CurrentUserStockHK;
                    newNetInfo.todayCanUse = FormTradeStockHK.userType;

                    newNetInfo.exchangeCode = stock.jiaoyisuo;
                    newNetInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockKRX();

                    //解析合约
                    OrderInfo newOrderInfo = new OrderInfo();


                    newOrderInfo.exchangeCode = stock.jiaoyisuo;
                    newOrderInfo.code = stock.code;

                    //下单
                    newOrderInfo.orderNumber = textBox_orderQuantity.Text.Replace(",","");
                    // The price text goes out as typed. checkDataKRX verified that it parses and
                    // fits the tick grid only for order types that take a price.
                    newOrderInfo.orderPrice = textBox_OrderPrice.Text;
                    // The order type is the value of the selected ComboboxInfo item. checkDataKRX
                    // required the combo text to be non-empty.
                    newOrderInfo.priceType = (this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;

                    newOrderInfo.validDate = "1";
                    newOrderInfo.buySale = "1";
                    newOrderInfo.FIsRiskOrder = "C";//是否止损

                    newOrderInfo.accountNo = newNetInfo.accountNo;

                    newOrderInfo.userId = GlobalValues.CurrentUserStockHK;

                    //设置数据
                    newNetInfo.infoT = newOrderInfo.MyToString();

                    //确认交易对话框
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK newContract = GlobalFunctions.getContractInfoStockHK(newOrderInfo.code);
                        String down = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");


                        // When common_order_notice_flag is "1", the user sees a summary of name,
                        // code, side, order type, price and quantity. Cancel returns before
                        // anything is raised.
                        String msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + newOrderInfo.code + "\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(
                                    newOrderInfo.buySale) + "\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";

                        // For order types with value "2" or "6" the price line is left out of the
                        // summary, matching checkDataKRX, which skips price checks for them.
                        if (this.comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" &&
                           this.comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + newOrderInfo.orderPrice + "\r\n";
                        }


                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + newOrderInfo.orderNumber + "\r\n";

                        msg += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData data = new InfoData();
                    data.Info = newNetInfo;
                    data.InfoType = InfoType.TradeStockHK_Send_OrderInfo;//下单

                   InfoHandler.Invoke(this, new InfoEvent(data));

                    // Unless common_order_keep_data_flag is "1", the entry fields are cleared
                    // after the order is raised, so the next order starts blank.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }

                }
                else
                {
                    // Validation failed, so no order is built and doEnterFlag is reset.
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sell counterpart of DoOrderBuyKRX with the same fields, confirmation and clearing. It
        /// differs in setting buySale to "2" and in passing Sell to checkDataKRX, which then
        /// applies the sellable-quantity limit instead of the funds check.
        /// </summary>
        private void DoOrderSaleKRX()
        {
            try
            {


                GlobalFunctions.logOperation("港股交易窗体老版下卖单操作");
                if (checkDataKRX(BuySellDirection.Sell))
                {
                    NetInfo newNetInfo = new NetInfo();

                    ZiJinInfo ziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);

                    newNetInfo.accountNo = ziJinInfo.accountNo;
                    newNetInfo.code = CommandCode.OrderStockHK;
                    newNetInfo.clientNo = GlobalValues.CurrentUserStockHK;
                    newNetInfo.todayCanUse = FormTradeStockHK.userType;

                    newNetInfo.exchangeCode = stock.jiaoyisuo;
                    newNetInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockKRX();

                    //解析合约
                    OrderInfo newOrderInfo = new OrderInfo();


                    newOrderInfo.exchangeCode = stock.jiaoyisuo;
                    newOrderInfo.code = stock.code;

                    //下单
                    newOrderInfo.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    newOrderInfo.orderPrice = textBox_OrderPrice.Text;
                    // The sell route reads its order type from the same combo box as the buy
                    // route.
                    newOrderInfo.priceType = (this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    newOrderInfo.validDate = "1";
                    newOrderInfo.buySale = "2";
                    newOrderInfo.FIsRiskOrder = "C";//是否止损

                    newOrderInfo.accountNo = newNetInfo.accountNo;

                    newOrderInfo.userId = GlobalValues.CurrentUserStockHK;

                    //设置数据
                    newNetInfo.infoT = newOrderInfo.MyToString();


                    //确认交易对话框
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK newContract = GlobalFunctions.getContractInfoStockHK(newOrderInfo.code);
                        String down = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");


                        // Same confirmation summary as the buy route. getBuySaleByCode renders the
                        // "2" side for display.
                        String msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + newOrderInfo.code + "\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(
                                    newOrderInfo.buySale) + "\r\n" +
                                "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";

                        if (this.comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" &&
                           this.comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + newOrderInfo.orderPrice + "\r\n";
                        }

                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + newOrderInfo.orderNumber + "\r\n";

                        msg += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }


                    InfoData data = new InfoData();
                    data.Info = newNetInfo;
                    data.InfoType = InfoType.TradeStockHK_Send_OrderInfo;//下单

                    InfoHandler.Invoke(this, new InfoEvent(data));

                    // Same post-send clearing rule as the buy route.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }

                }
                else
                {
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 检查韩股交易数据
        /// </summary>
        /// <returns></returns>
        private bool checkDataKRX(BuySellDirection buySaleFlag)
        {
            // Validates the form before a button order, in this order: contract present and
            // tradable, funds account, direction, order type, code, price and quantity. On the
            // first failure it shows a message, focuses the field at fault and returns false. It
            // may rewrite the direction box, and any exception also yields false.
            try
            {
                if (stock == null)
                {
                    return false;
                }

                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }

                if (!GlobalFunctions.TradeLoginValidate(stock))
                {
                    return false;
                }

                //判断合约是否满足交易条件
                string istrade = "";
                // Here tradability is checked for the KRX market as a whole, not for the selected
                // stock.
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_KRX, ref istrade))
                {
                    MessageBox.Show(istrade);
                    zdTextBox_Code.Focus();
                    return false;
                }

                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                    return false;
                }

                //买或卖不匹配
                if (string.IsNullOrEmpty(textBox_direct.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    textBox_direct.Focus();
                    return false;
                }

                // A direction box that disagrees with the pressed button is either flipped to
                // match, when common_order_auto_direct_flag is "1", or refused. For example, if
                // the box shows buy and Sell is pressed, buySale becomes sale and the text takes
                // saleForeColor.
                string buySale = textBox_direct.Text;
                //买卖不匹配
                if ((buySale == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == BuySellDirection.Sell) ||
                    (buySale == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == BuySellDirection.Buy))
                {

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            buySale = GlobalConstants.TRADE_BUYSALE_SALE;

                            this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                        }
                        else
                        {
                            buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                            this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                        }
                        this.textBox_direct.Text = buySale;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                        textBox_direct.Focus();
                        return false;
                    }
                }

                // An order type must be chosen before any price checks, because those checks read
                // the combo's SelectedValue.
                if (string.IsNullOrEmpty(comboBox_OrderType_StockHK_Buy.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100161"));
                    comboBox_OrderType_StockHK_Buy.Focus();
                    return false;
                }


                if (!string.IsNullOrEmpty(zdTextBox_Code.Text))
                {

                    // The typed code must exist in the StockHK contract list. On success the name
                    // box is filled from stock.name, not from the matched contract. On failure it
                    // is blanked.
                    ContractStockHK contract = GlobalValues.ContractListStockHK.FirstOrDefault(p => p.FCommodityNo == zdTextBox_Code.Text);
                    if (contract != null)
                    {
                        this.textBox_StockHK_Name.Text = stock.name;
                    }
                    else
                    {
                        this.textBox_StockHK_Name.Text = "";
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                        zdTextBox_Code.Focus();
                        return false;
                    }
                }
                else
                {
                    // An empty code is refused and the name box is cleared.
                    this.textBox_StockHK_Name.Text = "";
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    zdTextBox_Code.Focus();
                    return false;
                }

                decimal dprice = 0;
                // Reference price for the tick lookup. It is the latest trade price, else the sell
                // quote for a buy or the buy quote for a sell, else the other quote, else
                // oldTradePrice.
                StockInfo info = GlobalFunctions.getStockInfoStockHK(zdTextBox_Code.Text);
                decimal lastPrice = GlobalFunctions.PaseDecimal(info.currPrice);//最新价
                if (lastPrice == 0)
                {
                    if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        lastPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info.salePrice));
                    }
                    else
                    {
                        lastPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info.buyPrice));
                    }

                    if (lastPrice == 0)
                    {
                        if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            lastPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info.buyPrice));
                        }
                        else
                        {
                            lastPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info.salePrice));
                        }
                    }

                    if (lastPrice == 0)
                    {
                        lastPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(info.oldTradePrice));
                    }
                }



                // This tick, based on the reference price, only gates the 20-tick band below. It
                // is worked out again from the entered price before the multiple check.
                decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(lastPrice.ToString(), info, true));

                // Price checks apply only to order types whose value is neither "2" nor "6". For
                // those two types dprice stays 0, and 0 is what the sell-quantity limit receives.
                if (comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" &&
                   comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                {
                    if (textBox_OrderPrice.Text.Trim().Equals(""))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        this.textBox_OrderPrice.Focus();
                        return false;
                    }
                    else if (!Decimal.TryParse(this.textBox_OrderPrice.Text.Trim(), out dprice) || dprice == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        this.textBox_OrderPrice.Focus();
                        return false;
                    }

                    // The band is built around the stock's own lastPrice, not the fallback
                    // reference above. It is skipped when either that price or the tick is 0.
                    decimal newPrice = GlobalFunctions.PaseDecimal(stock.lastPrice);//获取最新价
                    if (newPrice != 0 && minPriceChange != 0)
                    {
                        // AddMinPriceChange steps 20 ticks up and down. With a constant tick of 10
                        // and a latest price of 5000, the accepted range is 4800 to 5200, so an
                        // entry of 5210 is refused with the side-specific message.
                        decimal priceUp20 = GlobalFunctions.AddMinPriceChange(stock, newPrice, 20);
                        decimal priceDown20 = GlobalFunctions.AddMinPriceChange(stock, newPrice, 0 - 20);

                        if (dprice > priceUp20 || dprice < priceDown20)
                        {
                            if (buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100033"));
                                GlobalFunctions.logOperation("卖出价格必须是最新价的上下20个价位内！下单价格：" + dprice + ";最新价：" + newPrice + ";最大价：" + priceUp20 + ";最小价：" + priceDown20);
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100032"));
                                GlobalFunctions.logOperation("买入价格必须是最新价的上下20个价位内！下单价格：" + dprice + ";最新价：" + newPrice + ";最大价：" + priceUp20 + ";最小价：" + priceDown20);
                            }

                            this.textBox_OrderPrice.Focus();
                            return false;
                        }
                    }




                    // The tick for the entered price sets the grid. With tick 5, a price of 1002
                    // leaves remainder 2 and is refused. A zero tick makes decimal % throw
                    // DivideByZeroException, which the catch turns into false.
                    minPriceChange = GlobalFunctions.getMinPriceChange(dprice, info, true);
                    if (dprice % minPriceChange != 0)
                    {
                        GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍." +
                            "委托价格=" + dprice + ";最小跳点=" + minPriceChange + ";行情价格=" + lastPrice + ";合约跳点=" + info.minPriceChange);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                        this.textBox_OrderPrice.Focus();
                        return false;
                    }
                    //期权不能为0 期货放开，涨停价下单
                    if (info.productType != GlobalConstants.TRADE_HEYUE_TYPE_KUAQI && info.productType != "D" && dprice <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        this.textBox_OrderPrice.Focus();
                        return false;
                    }
                }


                // The quantity is read with commas removed. On rejection the stripped text is
                // written back to the box.
                string numberStr = textBox_orderQuantity.Text.Replace(",", "");

                if (numberStr.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    this.textBox_orderQuantity.Focus();
                    return false;
                }
                else if (GlobalFunctions.PaseLong(numberStr.Trim()) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    this.textBox_orderQuantity.Focus();
                    textBox_orderQuantity.Text = numberStr;
                    return false;
                }
                else if (GlobalFunctions.PaseInt(stock.FLotSize) != 0 &&
                    GlobalFunctions.PaseLong(numberStr.Trim()) % GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                {
                    // When FLotSize is non-zero, the quantity must be a whole number of lots. With
                    // lot 100, a quantity of 150 leaves 50 and is refused with a side-specific
                    // message naming the lot size.
                    if (buySaleFlag == BuySellDirection.Sell)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", stock.FLotSize));
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", stock.FLotSize));
                    }
                    this.textBox_orderQuantity.Focus();
                    textBox_orderQuantity.Text = numberStr;
                    return false;
                }

                long maxOrderMoney = 0;

                if (buySaleFlag == BuySellDirection.Sell)
                {
                    // The sell limit is the quantity calMaxOrderQuantityStockHK returns for this
                    // price, quantity and order type. Asking for more is refused, and the stripped
                    // quantity is written back.
                    maxOrderMoney = GlobalFunctions.calMaxOrderQuantityStockHK(stock, buySaleFlag, dprice.ToString(), GlobalFunctions.PaseLong(numberStr.Trim()).ToString(),comboBox_OrderType_StockHK_Buy.SelectedValue.ToString());

                    if (GlobalFunctions.PaseLong(numberStr.Trim()) > maxOrderMoney)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                        this.textBox_orderQuantity.Focus();
                        textBox_orderQuantity.Text = numberStr;
                        return false;
                    }
                }
                else
                {
                    int numberInput = GlobalFunctions.PaseInt(numberStr.Trim());

                    // Buys go through the funds validator instead, with the price read again from
                    // the text box rather than taken from dprice.
                    decimal dprice2 = GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim());
                    string priceType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;

                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, numberInput, dprice2, priceType, false))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }

            // Reached only when every check passed, possibly after the direction box was rewritten
            // to match the button.
            return true;
        }

    }
}
