/*
 * Builds and sends stock orders for the KRX market from this trading form, and lays out its order
 * panel whenever the form is shown or resized. The quick path, do_QuickKRX, takes its quantity,
 * price and order type from saved presets and the rate box and runs its own checks. The manual
 * paths, DoOrderBuyKRX and DoOrderSaleKRX, first call checkDataKRX, which reads and sometimes
 * rewrites the form fields. All three wrap an OrderInfo, serialised by MyToString, inside a
 * NetInfo and pass it to InfoHandler as a TradeStockHK_Send_OrderInfo event. OnShown and
 * OnSizeChanged both call ResetPnl, which sizes the order table from the measured font height and
 * turns the horizontal scrollbar on or off.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.Input;
using BaseLib.ZDScrollBar;
using CommonClassLib;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormTradeStockOld : DummyDoc, FormInterface
    {

        /// <summary>
        /// Sends a one-click order built from saved quick presets. Every failed check returns
        /// without sending, and most of them do so silently with only a log entry. Exceptions are
        /// logged and swallowed.
        /// </summary>
        public void do_QuickKRX(string type)
        {
            // Any exception from the lookups or the send lands in the catch below, so callers
            // never see a failure beyond the log entry.
            try
            {
                // 合约不为空时的处理
                if (stock == null)
                {
                    // With no stock selected, the request is ignored with no message and no log
                    // entry.
                    return;
                }

                // Product type "8" is refused for both quick and normal orders.
                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }

                // A false result ends the quick order here, and this method adds no message of its
                // own.
                if (!GlobalFunctions.TradeLoginValidate(this.stock)) return;

                // istradeCan fills message through ref, and that text is exactly what the user
                // sees when trading is refused.
                string message = "";
                // 交易版下单判断
                if (!GlobalFunctions.istradeCan(this.stock, ref message))
                {
                    MessageBox.Show(message);
                    zdTextBox_Code.Focus();
                    return;
                }

                //境外下单
                NetInfo netinfo = new NetInfo();
                // The funds record supplies the account number for both NetInfo and OrderInfo, so
                // nothing can be sent without one. The message passes the stock's currencyNo to
                // getTxtByKey.
                ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                OrderInfo order;

                if (zijin == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                    return;
                }

                netinfo.accountNo = zijin.accountNo;
                netinfo.exchangeCode = stock.jiaoyisuo;
                // The command code and clientNo are the same values the manual buy and sell paths
                // in this file use.
                netinfo.code = CommandCode.OrderStockHK;
                netinfo.clientNo = GlobalValues.CurrentUserStockHK;
                netinfo.todayCanUse = FormTradeStockHK.userType;
                // The local number is taken here, before the direction, quantity and price checks,
                // which can still stop the order.
                netinfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockKRX();

                order = new OrderInfo();

                order.exchangeCode = stock.jiaoyisuo;
                order.code = stock.code;

                // Direction is chosen by prefix, and the exact preset is chosen by full name
                // below. Both must agree on the same type strings.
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

                // This lot size is used only by the sell trimming further down. A value of 0 or
                // less turns that trimming off.
                int FLotSize = GlobalFunctions.PaseInt(stock.FLotSize); // 最小下单数量

                string orderNo = "0";
                string orderPrice = "";
                string orderType = "";

                // Only buy1, buy2, sale1 and sale2 load presets. Any other type that starts with
                // buy or sale keeps orderNo "0" and is stopped by the zero-quantity check.
                if (type == "buy1")
                {
                    // The preset quantity comes back as text and is only parsed and scaled by the
                    // rate further down.
                    orderNo = GlobalFunctions.getQuickDefaultOrderNumber(this.stock, BuySellDirection.Buy);
                    // The price preset is not sent as the price. It goes to getQuickPrice together
                    // with the type to work out targetPrice, while the order-type preset becomes
                    // priceType unchanged.
                    orderPrice = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_buy_1_price_stockkrx", GlobalValues.SelfParamSetConfig);
                    orderType = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_buy_1_ordertype_stockkrx", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    // buy2 reads the same quantity preset as buy1. Only the price and order-type
                    // keys differ.
                    orderNo = GlobalFunctions.getQuickDefaultOrderNumber(this.stock, BuySellDirection.Buy);
                    orderPrice = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_buy_2_price_stockkrx", GlobalValues.SelfParamSetConfig);
                    orderType = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_buy_2_ordertype_stockkrx", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    // Sell presets ask for the default quantity in the Sell direction, and the
                    // result may still be trimmed to the position below.
                    orderNo = GlobalFunctions.getQuickDefaultOrderNumber(this.stock, BuySellDirection.Sell);
                    orderPrice = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_sale_1_price_stockkrx", GlobalValues.SelfParamSetConfig);
                    orderType = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_sale_1_ordertype_stockkrx", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    // sale2 shares the sale1 quantity preset and differs only in its price and
                    // order-type keys.
                    orderNo = GlobalFunctions.getQuickDefaultOrderNumber(this.stock, BuySellDirection.Sell);
                    orderPrice = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_sale_2_price_stockkrx", GlobalValues.SelfParamSetConfig);
                    orderType = GlobalFunctions.getIniValueFromDic("quickstockkrx", "quick_sale_2_ordertype_stockkrx", GlobalValues.SelfParamSetConfig);
                }

                //快速下单基础数量
                if (string.IsNullOrEmpty(textBox_quickorder_rate.Text))
                {
                    // An empty rate box is filled with 1 on screen, so the user can see the
                    // multiplier that was applied.
                    textBox_quickorder_rate.Text = "1";
                }

                // A rate of zero or less stops with a message and puts focus on the rate box.
                // Unlike the zero-quantity case, the user is told.
                if (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420"));
                    textBox_quickorder_rate.Focus();
                    return;
                }

                // The preset quantity is multiplied by the quick-order rate. For example, a preset
                // of 10 with rate 3 sends 30. A preset that parses to 0 gives "0" and the order is
                // dropped silently.
                orderNo = (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) * GlobalFunctions.PaseInt(orderNo)).ToString();

                if (orderNo == "0")
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }

                // Only sells are checked against the held position. Buys go to the funds check
                // further down instead.
                if (order.buySale == "2")
                {
                    int canTradeVol = 0; // 可卖数量
                    // 与持仓里面的可平数量比较，另外下单数量不能小于最小下单数量的离散值上限
                    HoldInfoDispStockHK serach = TradeDataManager.StockKRX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                    if (serach != null)
                    {
                        canTradeVol = GlobalFunctions.PaseInt(serach.FCanTradeVol);
                    }

                    // A quick sell larger than the sellable position is cut down to the largest
                    // whole lot within it. For example, canTradeVol 250 with FLotSize 100 gives
                    // 200, and canTradeVol 80 gives 0, which is rejected below. When FLotSize is 0
                    // or less, no trimming happens and the modulo is never reached.
                    if ((GlobalFunctions.PaseInt(orderNo) > canTradeVol) && FLotSize > 0)
                    {
                        orderNo = ((canTradeVol - (canTradeVol % FLotSize))).ToString();
                    }

                    // This second zero check catches only a trimmed result, because a zero preset
                    // has already returned above.
                    if (orderNo == "0")
                    {
                        GlobalFunctions.logOperation("可卖数量为0，快速下单类型：" + type);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                        return;
                    }
                }

                // 行情数据
                string targetPrice = GlobalFunctions.getQuickPrice(this.stock, type, orderPrice);

                // An empty string is the only price failure checked here. Any other text from
                // getQuickPrice is sent as it is.
                if (targetPrice == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }

                /*************买开下单资金校验**********/
                if (order.buySale == "1")
                {
                    // The funds check sees the scaled quantity and the computed quick price, with
                    // the same false flag that checkDataKRX passes for manual buys.
                    int orderNumber = GlobalFunctions.PaseInt(orderNo);
                    decimal orderPriceMoney = GlobalFunctions.PaseDecimal(targetPrice);
                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(this.stock, orderNumber, orderPriceMoney, orderType, false))
                    {
                        return;
                    }
                }

                // Quantity, price and type are written into the order only after every check has
                // passed.
                order.orderNumber = orderNo;
                order.orderPrice = targetPrice;
                order.priceType = orderType;
                // These fields are fixed for every order from this window, and they match the
                // manual buy and sell paths.
                order.FIsRiskOrder = "C";
                order.accountNo = netinfo.accountNo;
                order.validDate = "1";
                order.userId = netinfo.clientNo;
                // MyToString is called after all order fields are set. Any field assigned after
                // this line would not reach infoT.
                netinfo.infoT = order.MyToString();

                InfoData info = new InfoData();
                info.Info = netinfo;
                // Message type 1040 is the same one the manual order paths use to hand an order to
                // InfoHandler.
                info.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                InfoHandler(this, new InfoEvent(info));
            }
            catch (Exception e)
            {
                // Errors are only logged, so the user gets no message when something in the quick
                // path throws.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Sends a manual buy after checkDataKRX passes. When the check fails, doEnterFlag is
        /// cleared.
        /// </summary>
        private void DoOrderBuyKRX()
        {
            try
            {
                GlobalFunctions.logOperation("韩股交易窗体老版下买单操作");
                // The side sent is fixed by this method as buySale "1". It is not read back from
                // textBox_direct, which checkDataKRX may have flipped.
                if (checkDataKRX(BuySellDirection.Buy))
                {
                    //境外下单
                    NetInfo netinfo = new NetInfo();
                    // This dereference depends on checkDataKRX having already rejected a null
                    // funds record.
                    netinfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock).accountNo;
                    netinfo.code = CommandCode.OrderStockHK;
                    netinfo.clientNo = GlobalValues.CurrentUserStockHK;
                    netinfo.todayCanUse = FormTradeStockHK.userType;
                    netinfo.exchangeCode = stock.jiaoyisuo;
                    netinfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockKRX();

                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;
                    order.code = stock.code;
                    // Thousands separators are stripped, the same way checkDataKRX stripped them
                    // before parsing. The price box is sent as typed, without the Trim used during
                    // the check.
                    order.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    order.orderPrice = textBox_OrderPrice.Text;
                    order.priceType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    order.validDate = "1";
                    order.buySale = "1";
                    order.FIsRiskOrder = "C";
                    order.accountNo = netinfo.accountNo;
                    // userId is read from the global user here, while the quick path copies
                    // netinfo.clientNo. Both hold CurrentUserStockHK.
                    order.userId = GlobalValues.CurrentUserStockHK;

                    // The order is serialised before the confirmation, so the dialog shows exactly
                    // the values already packed into infoT.
                    netinfo.infoT = order.MyToString();
                    //下单前，如果配置了设置下单提示，则弹出确认窗口
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        CommonClassLib.ContractStockHK ci = GlobalFunctions.getContractInfoStockHK(order.code);
                        // The confirmation takes the name from this.stock, the order type from the
                        // combo's display text, and turns the buySale code into a label with
                        // getBuySaleByCode.
                        string msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_Name_1") + this.stock.name + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_Code_1") + order.code + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";

                        // Order types "2" and "6" carry no user price, so the confirmation text
                        // leaves the price line out for them.
                        if (!((comboBox_OrderType_StockHK_Buy.SelectedValue).ToString().Equals("2") ||
                            (comboBox_OrderType_StockHK_Buy.SelectedValue).ToString().Equals("6")))
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order.orderPrice + "\r\n";
                        }
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order.orderNumber + "\r\n";

                        msg += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        // Cancel returns before anything is sent, and the form fields are left
                        // untouched.
                        if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData info = new InfoData();
                    info.Info = netinfo;
                    info.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                    // The send happens before the keep-data check, so clearing the fields
                    // afterwards cannot change what was sent.
                    InfoHandler(this, new InfoEvent(info));

                    // Fields are cleared after sending unless the keep-data setting is "1".
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
                else
                {
                    // doEnterFlag is cleared only when validation fails. A cancel in the dialog or
                    // a successful send leaves it as it was.
                    this.doEnterFlag = false;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Sell counterpart of DoOrderBuyKRX. It reads the same order-type combo box and differs
        /// only in buySale "2".
        /// </summary>
        private void DoOrderSaleKRX()
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版下卖单操作");
                if (checkDataKRX(BuySellDirection.Sell))
                {
                    //境外下单
                    NetInfo netinfo = new NetInfo();
                    // As on the buy side, this lookup relies on checkDataKRX having returned false
                    // when there is no funds record.
                    netinfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock).accountNo;
                    netinfo.code = CommandCode.OrderStockHK;
                    netinfo.clientNo = GlobalValues.CurrentUserStockHK;
                    netinfo.todayCanUse = FormTradeStockHK.userType;
                    netinfo.exchangeCode = stock.jiaoyisuo;
                    netinfo.localSystemCode = GlobalFunctions.getNextLocalNumberStockKRX();

                    OrderInfo order = new OrderInfo();
                    order.exchangeCode = stock.jiaoyisuo;
                    order.code = stock.code;
                    order.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    order.orderPrice = textBox_OrderPrice.Text;
                    // The order type comes from the same combo box the buy path uses, because this
                    // form has one order-type selector for both sides.
                    order.priceType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    order.validDate = "1";
                    order.buySale = "2";
                    order.FIsRiskOrder = "C";
                    order.accountNo = netinfo.accountNo;
                    order.userId = GlobalValues.CurrentUserStockHK;

                    netinfo.infoT = order.MyToString();

                    //下单前，如果配置了设置下单提示，则弹出确认窗口
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        CommonClassLib.ContractStockHK ci = GlobalFunctions.getContractInfoStockHK(order.code);

                        string msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_Name_1") + this.stock.name + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_Code_1") + order.code + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order.buySale) + "\r\n    " +
                            GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";

                        // The price line is left out for the same two order-type values as in the
                        // buy confirmation.
                        if (!((comboBox_OrderType_StockHK_Buy.SelectedValue).ToString().Equals("2") ||
                            (comboBox_OrderType_StockHK_Buy.SelectedValue).ToString().Equals("6")))
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order.orderPrice + "\r\n";
                        }
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order.orderNumber + "\r\n";

                        msg += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData info = new InfoData();
                    info.Info = netinfo;
                    info.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                    // As on the buy side, the order is sent before the keep-data setting decides
                    // whether the fields are cleared.
                    InfoHandler(this, new InfoEvent(info));

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
                else
                {
                    // Only a failed check clears doEnterFlag. A cancel or a send leaves it
                    // unchanged.
                    this.doEnterFlag = false;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        // 买卖单数据校验
        private Boolean checkDataKRX(BuySellDirection buySaleFlag)
        {
            // Each failing check shows its own message, focuses the control at fault and returns
            // false. An exception also yields false, so callers handle every failure the same way.
            try
            {
                // 合约不为空时的处理
                if (this.stock == null)
                {
                    // No message is shown when no stock is selected, unlike most later checks.
                    return false;
                }

                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }

                if (!GlobalFunctions.TradeLoginValidate(this.stock)) return false;

                string message = "";
                // 交易版下单判断
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_KRX, ref message))
                {
                    MessageBox.Show(message);
                    zdTextBox_Code.Focus();
                    return false;
                }
                else
                {
                    // The funds record is only tested for existence here. The order builders look
                    // it up again when they fill in the account number.
                    if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                        return false;
                    }
                }

                if (string.IsNullOrEmpty(textBox_direct.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    textBox_direct.Focus();
                    return false;
                }

                // direct is a local copy. The flip below writes it back to the box, and the later
                // price-band and fallback logic read the local value.
                string direct = textBox_direct.Text;

                // A direction that conflicts with the button pressed is either flipped, with its
                // colour updated, or rejected, depending on common_order_auto_direct_flag.
                if ((direct == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == BuySellDirection.Sell) ||
                    (direct == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == BuySellDirection.Buy))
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

                // Only the combo's text is tested for emptiness here. Its selected value and item
                // are read in the later steps.
                if (string.IsNullOrEmpty(this.comboBox_OrderType_StockHK_Buy.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100161"));
                    comboBox_OrderType_StockHK_Buy.Focus();
                    return false;
                }

                if (!string.IsNullOrEmpty(zdTextBox_Code.Text))
                {
                    ContractStockHK ci = GlobalValues.ContractListStockHK.FirstOrDefault(p => p.FCommodityNo == zdTextBox_Code.Text);
                    // An unknown code only clears the name and shows a message, and validation
                    // then continues.
                    if (ci != null)
                    {
                        // The name box is filled from this.stock, not from the matched contract
                        // ci.
                        this.textBox_StockHK_Name.Text = stock.name;
                    }
                    else
                    {
                        this.textBox_StockHK_Name.Text = "";
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                        zdTextBox_Code.Focus();
                    }
                }
                else
                {
                    this.textBox_StockHK_Name.Text = "";
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    zdTextBox_Code.Focus();
                    return false;
                }
                decimal orderPrice = 0;
                // Quote data is fetched by the code text. newprice is used only to find the first
                // tick size and for the log line, while the price band uses stock.lastPrice.
                StockInfo hqinfo = GlobalFunctions.getStockInfoStockHK(zdTextBox_Code.Text);
                decimal newprice = GlobalFunctions.PaseDecimal(hqinfo.currPrice);
                // The reference price falls back step by step. With no last price, the
                // opposite-side quote is tried first (ask for a buy, bid for a sell), then the
                // same-side quote, then the previous trade price.
                if (newprice == 0)
                {
                    if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        newprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(hqinfo.salePrice));
                    }
                    else
                    {
                        newprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(hqinfo.buyPrice));
                    }
                    if (newprice == 0)
                    {
                        if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            newprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(hqinfo.buyPrice));
                        }
                        else
                        {
                            newprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(hqinfo.salePrice));
                        }
                    }
                    if (newprice == 0)
                    {
                        newprice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(hqinfo.oldTradePrice));
                    }
                }
                // This first tick, from the reference price, only decides whether the price band
                // applies. It is replaced by the tick for the order price itself before the
                // multiple check.
                decimal hyPointJump = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(newprice.ToString(), hqinfo, true));
                // 委托价格校验
                if (!((comboBox_OrderType_StockHK_Buy.SelectedValue).ToString().Equals("2") ||
                    (comboBox_OrderType_StockHK_Buy.SelectedValue).ToString().Equals("6")))
                {
                    // An empty price and an unparsable price get different messages. A zero price
                    // shares the unparsable one.
                    if (textBox_OrderPrice.Text.Trim().Equals(""))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }

                    // Negative numbers parse and get past this check. They are handled by the band
                    // and by the sign check at the end of this block.
                    if (!decimal.TryParse(textBox_OrderPrice.Text.Trim(), out orderPrice) || orderPrice == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }

                    // 如果有最新价的话，检查本次订单价格在最新价上下20个价位内
                    decimal ci_newPrice = GlobalFunctions.PaseDecimal(stock.lastPrice);
                    // The price band applies only when both a last price and a tick are known. It
                    // is the last price plus or minus 20 ticks, with each step taken by
                    // AddMinPriceChange, so tick sizes can vary across the band.
                    if (ci_newPrice != 0 && hyPointJump != 0)
                    {
                        // AddMinPriceChange takes the stock and a signed step count, so -20 walks
                        // down 20 ticks from the last price.
                        decimal our_max_price = GlobalFunctions.AddMinPriceChange(stock, ci_newPrice, 20);
                        decimal our_min_price = GlobalFunctions.AddMinPriceChange(stock, ci_newPrice, -20);

                        if (orderPrice > our_max_price || orderPrice < our_min_price)
                        {
                            // Both directions use the same band. Only the message and the log text
                            // depend on the direction.
                            if (direct == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100033"));
                                GlobalFunctions.logOperation("卖出价格必须是最新价的上下20个价位内！下单价格：" + orderPrice +
                                                             ";最新价：" + ci_newPrice + ";最大价：" + our_max_price + ";最小价：" + our_min_price);
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100032"));
                                GlobalFunctions.logOperation("买入价格必须是按盘价的上下20个价位内！下单价格：" + orderPrice +
                                    ";最新价：" + ci_newPrice + ";最大价：" + our_max_price + ";最小价：" + our_min_price);
                            }
                            textBox_OrderPrice.Focus();
                            return false;
                        }
                    }
                    //委托价格必须是行情价格最小跳点的整数倍
                    hyPointJump = GlobalFunctions.getMinPriceChange(orderPrice, hqinfo, true);
                    // The price must be an exact multiple of that tick. For example, with a tick
                    // of 5, 10005 passes and 10003 fails.
                    if (orderPrice % hyPointJump != 0)
                    {
                        GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + orderPrice + ";最小跳点=" + hyPointJump + ";行情价格=" + newprice + ";合约跳点=" + hqinfo.minPriceChange);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    // This rejects a price at or below zero unless the quote's product type is the
                    // KUAQI constant or "D". For those two types, a negative price can pass this
                    // check.
                    if (hqinfo.productType != GlobalConstants.TRADE_HEYUE_TYPE_KUAQI && hqinfo.productType != "D" && orderPrice <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                }

                // 下单数量校验
                String quantity_tmp = textBox_orderQuantity.Text.Replace(",", "");
                // A box holding only commas becomes empty after the Replace and gets the
                // empty-quantity message.
                if (quantity_tmp.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    textBox_orderQuantity.Focus();
                    return false;
                }
                // The quantity is parsed as a long for the sign, lot-size and sell-maximum checks.
                Int64 quantity = GlobalFunctions.PaseLong(quantity_tmp.Trim());

                if (quantity <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    textBox_orderQuantity.Focus();
                    // The box is rewritten with commas removed, so the user sees the value that
                    // was actually checked.
                    textBox_orderQuantity.Text = quantity_tmp;
                    return false;
                }

                // The lot-size rule applies only when FLotSize parses to something other than
                // zero. For example, with a lot of 10, 35 is rejected.
                if (GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                {
                    // The lot size is parsed again at each use. The quantity must be an exact
                    // multiple of it.
                    if (quantity % GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                    {
                        // Sells and buys get different lot-size messages, and both are given
                        // FLotSize to show.
                        if (buySaleFlag == BuySellDirection.Sell)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", stock.FLotSize));
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", stock.FLotSize));
                        }
                        textBox_orderQuantity.Focus();
                        textBox_orderQuantity.Text = quantity_tmp;
                        return false;
                    }
                }

                // Sells are capped by calMaxOrderQuantityStockHK and return before the funds
                // check, so only buys reach DoOrderZijinCrossMaxValidate.
                if (buySaleFlag == BuySellDirection.Sell)
                {
                    //最大下单数量取卖出的可下数量
                    Int64 maxOrderNumber = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Sell, orderPrice.ToString(), quantity.ToString(), comboBox_OrderType_StockHK_Buy.SelectedValue.ToString());
                    //下单数量不能大于最大下单数量
                    if (quantity > maxOrderNumber)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                        textBox_orderQuantity.Focus();
                        // As in the other quantity checks, the box is reset to the comma-free text
                        // before returning.
                        textBox_orderQuantity.Text = quantity_tmp;
                        return false;
                    }
                    // A sell that fits the maximum returns true at once, without the funds check.
                    return true;
                }

                // The quantity is parsed here as int, while the earlier check used long. The funds
                // check receives this int value.
                int orderNumber = GlobalFunctions.PaseInt(quantity_tmp.Trim());
                // The price is read again from the box, not taken from orderPrice. For order types
                // that skip price validation, whatever text is in the box reaches the funds check.
                decimal orderPriceMoney = GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim());
                string orderType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                //买单必须校验资金大于保证金
                if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, orderNumber, orderPriceMoney, orderType, false))
                {
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                // Any exception counts as a failed check, so the callers clear doEnterFlag.
                return false;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The layout is computed once the form is shown, in addition to every size change
            // handled below.
            ResetPnl();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // OnSizeChanged can be raised during designer initialisation before panel_trade
            // exists, so layout is skipped until it does.
            if (panel_trade != null)
            {
                ResetPnl();
            }
        }

        /// <summary>
        /// Lays out the order panel beside switchMenu1 and shows the horizontal scrollbar only when
        /// the order table is wider than the panel. Row heights scale with the measured height of
        /// one CJK glyph, so the layout follows the form font.
        /// </summary>
        private void ResetPnl()
        {
            // The height of one glyph sets the first two row heights at 1.5 times, truncated by
            // the int cast. For example, a height of 16.6 gives 24.9, which becomes 24.
            SizeF _FontSizeCom = CreateGraphics().MeasureString("国", Font);
            panel_trade.Dock = DockStyle.Fill;
            panel_trade.Top = 0;
            panel_trade.Left = switchMenu1.Width;
            FormTradeTable_TradeFutures_Buy.Top = 0;
            FormTradeTable_TradeFutures_Buy.Left = 0;
            this.FormTradeTable_TradeFutures_Buy.RowStyles[0].Height = (int)(_FontSizeCom.Height * 1.5);
            this.FormTradeTable_TradeFutures_Buy.RowStyles[1].Height = (int)(_FontSizeCom.Height * 1.5);
            this.FormTradeTable_TradeFutures_Buy.RowStyles[2].SizeType = SizeType.AutoSize;
            // The table width is the right edge of panel_trade_btn, so that panel's position
            // decides when scrolling is needed.
            FormTradeTable_TradeFutures_Buy.Width = this.panel_trade_btn.Width + this.panel_trade_btn.Left;

            // The panel width is the form width less switchMenu1, matching the Left set above.
            // That width is compared with the table width to decide on scrolling.
            panel_trade.Width = this.Width - switchMenu1.Width;
            panel_trade.Height = this.Height;
            int FormTradeTableWidth = FormTradeTable_TradeFutures_Buy.Width;
            if (FormTradeTableWidth > panel_trade.Width)
            {
                hScrollbar.Visible = true;
                hScrollbar.Minimum = 0;
                // The scroll range is the overflow width in pixels. For example, a 900-wide table
                // in a 700-wide panel gives Maximum 200, SmallChange 6 (3% truncated) and
                // LargeChange 200*700/900 = 155.
                hScrollbar.Maximum = FormTradeTableWidth - panel_trade.Width;
                hScrollbar.SmallChange = (int)(hScrollbar.Maximum * 0.03);
                hScrollbar.LargeChange = (hScrollbar.Maximum * panel_trade.Width / FormTradeTableWidth);
                // The scroll position is reset to the left edge every time the layout is
                // recomputed while scrolling is needed.
                hScrollbar.Value = 0;
                // The table is shortened by the scrollbar height so its bottom row is not covered
                // while the bar is visible.
                FormTradeTable_TradeFutures_Buy.Height = this.Height - hScrollbar.Height;
            }
            else
            {
                // Value is reset before hiding so a stale offset is not kept when the form grows
                // back past the table width.
                hScrollbar.Value = 0;
                hScrollbar.Visible = false;
                // With no overflow, the table takes the full form height because no scrollbar
                // space is reserved.
                FormTradeTable_TradeFutures_Buy.Height = this.Height;
            }
        }
    }
}
