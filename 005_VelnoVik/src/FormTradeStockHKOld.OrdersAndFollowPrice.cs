/*
 * Handles the older Hong Kong stock trade form's order flow. It works out how many shares can be
 * bought or sold, builds and sends buy and sell orders, keeps the price box in step with the quote
 * when follow-price is on, and refreshes the form when it is activated or given a new stock. Every
 * button, label and line mouse-up handler goes to DoOrderBuy or DoOrderSale. Those check the input
 * with checkData, may ask for confirmation, then raise InfoHandler with a
 * TradeStockHK_Send_OrderInfo event. Activation runs WindowActived, which registers the form
 * globally, syncs linked forms, restores follow-price from SelfParamSetConfig and calls
 * doWinActive. fillStockData uses the onfillingflag and needInitStockInfo pair to block re-entrant
 * refills.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using DevExpress.XtraGrid.Columns;
using BaseLib;
using BaseLib.Bean;
using VelnoVik.search;

namespace VelnoVik
{
	/// <summary>
	/// 股票交易窗口
	/// </summary>
	public partial class FormTradeStockHKOld : BaseLib.DummyDoc, BaseLib.FormInterface
	{
        /// <summary>
        /// 计算最大委托量
        /// 依赖stock>>>block>>>ChiCangDataListStockHK成员和资金信息
        /// 如果stock != null : 逻辑返回最大委托量
        /// 如果stock == null : 逻辑返回0
        /// </summary>
        /// <returns>最大委托量</returns>
        public long calMaxOrderQuantity()
        {
            // Stays 0 on every early exit and when an exception is caught. So the caller gets 0
            // when there is no stock, no funds record, a zero price or no base account record, or
            // when no holding matches on the sell side.
            long result = 0;
            try
            {
                if (stock != null)
                {
                    // The funds record for the stock's own account supplies the currency rate.
                    // Without it no conversion to base currency is possible, so 0 is returned.
                    ZiJinInfo zj = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    if (zj == null)
                    {
                        return result;
                    }
                    decimal price = default(decimal);
                    GlobalFunctions.PaseInt(this.textBox_orderQuantity.Text);
                    decimal jinEByPrice = new decimal();
                    long quantity = 0;
                    //买入
                    if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        // For order types other than "2" and "6" the price typed by the user is
                        // used. A blank or zero price blanks the max label and returns 0 rather
                        // than dividing by zero further down.
                        if (this.comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2"
                            && this.comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                        {
                            price = GlobalFunctions.PaseDecimal(this.textBox_OrderPrice.Text);
                            if (price == 0)
                            {
                                this.label_max_ordervol.Text = "";
                                return result;
                            }
                        }
                        else
                        {
                            // For types "2" and "6" the price comes from the quote. The current
                            // price is used first. If it is zero, the previous close is used. If
                            // the previous close is higher, the previous close is used. Example:
                            // currPrice 10.2 and oldClose 10.5 give 10.5. currPrice 0 and oldClose
                            // 10.5 also give 10.5. The higher price yields the smaller, more
                            // conservative quantity.
                            price = GlobalFunctions.PaseDecimal(stock.currPrice);
                            if (price == 0)
                            {
                                price = GlobalFunctions.PaseDecimal(stock.oldClose);
                            }
                            else if (GlobalFunctions.PaseDecimal(stock.oldClose) > 0
                                && GlobalFunctions.PaseDecimal(stock.oldClose) > price)
                            {//港股市价策略补充昨收计算处理
                                price = GlobalFunctions.PaseDecimal(stock.oldClose);
                            }
                            if (price == 0)
                            {
                                this.label_max_ordervol.Text = "";
                                return result;
                            }
                        }

                        // Converts the per-share price into base currency with the stock account's
                        // rate, so it can be divided into base-account cash below.
                        jinEByPrice = GlobalFunctions.transferMoneyToBase(price.ToString(), zj.currencyRate);//资金率修改

                        // Cash, limits and margin are read from the base account record, not from
                        // the stock's own account. If no record has baseAccountNo, result stays 0.
                        ZiJinInfo basezj = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => { return p.accountNo == GlobalConstants.baseAccountNo; });
                        if (basezj != null)
                        {
                            // Keeps the raw cashable string on the form before parsing it.
                            Basecashable = basezj.cashable;
                            decimal cashable = GlobalFunctions.PaseDecimal(basezj.cashable);
                            ///现金属性:
                            ///股票杠杆比例 = commodity.FMortgagePercent
                            ///股票杠杆保证金 = zj.FMortgageMoney + gua.FMortgageMoney
                            ///股票杠杆算出来的可买数量 /股票融资算出来的可买数量
                            ///现金靠自己保证金融资融劵的剩余资金 = zj.cashable / (1 - stock.FMortgagePercent)
                            decimal rate = GlobalFunctions.PaseDecimal(stock.FMortgagePercent);//股票杠杆比例
                            decimal limitmoney = GlobalFunctions.PaseDecimal(basezj.tradeLimit);//总杠杆授信额度
                            decimal mortgage = GlobalFunctions.PaseDecimal(basezj.FMortgageMoney);//股票杠杆保证金
                            // Total margin in use is the base account margin plus the margin held
                            // by pending orders. The credit limit is checked against this total.
                            mortgage += GlobalFunctions.getGuaDanMortgageMoneyStockAll();
                            decimal freecashable = cashable;
                            #region 计算个人最大数
                            // Only package types "1" and "2" are handled. Any other value leaves
                            // quantity at 0, so the lot rounding below returns 0.
                            if (GlobalValues.PackageTypeStockHK == "1")
                            {
                                if (GlobalValues.userTypeStockHK != "M")
                                {
                                    limitmoney = GlobalFunctions.PaseDecimal(basezj.tradeLimit);//总杠杆授信额度
                                    // Example: cashable 10000, rate 0.5, converted price 100 gives
                                    // 10000 / 0.5 / 100 = 200 shares, and the leveraged part is
                                    // 100 * 200 * 0.5 = 10000. If tradeLimit covers mortgage plus
                                    // 10000, the 200 stands. Otherwise the quantity becomes
                                    // (todayTotal + limit) / price. A rate of exactly 1 divides by
                                    // zero, which the catch logs, and 0 is returned.
                                    quantity = (long)(freecashable / (1 - rate) / jinEByPrice);
                                    decimal cashablesub = jinEByPrice * quantity * rate;
                                    if (limitmoney >= mortgage + cashablesub)
                                    {
                                        quantity = quantity;
                                    }
                                    else
                                    {
                                        // The fallback ignores cash and rate. It divides today's
                                        // total plus the limit by the price and truncates toward
                                        // zero through the int cast.
                                        quantity = (int)((GlobalFunctions.PaseDecimal(basezj.todayTotal) + limitmoney) / jinEByPrice);
                                    }
                                }
                                else//添加机构客户
                                {
                                    //账号类型为M
                                    int nCash = (int)(freecashable / (1 - rate) / jinEByPrice);
                                    decimal cashablesub = jinEByPrice * nCash * rate;
                                    // Same calculation as the branch above, but for user type "M"
                                    // the limit is MarginLimit rather than tradeLimit.
                                    limitmoney = GlobalFunctions.PaseDecimal(basezj.MarginLimit);
                                    if (limitmoney >= mortgage + cashablesub)
                                    {
                                        quantity = nCash;
                                    }
                                    else
                                    {
                                        quantity = (int)((GlobalFunctions.PaseDecimal(basezj.todayTotal) + limitmoney) / jinEByPrice);
                                    }
                                }
                            }
                            else if (GlobalValues.PackageTypeStockHK == "2")
                            {
                                if (GlobalValues.userTypeStockHK != "M")
                                {
                                    // Package "2" for users other than "M" uses cash alone with no
                                    // leverage. Example: 10000 / 100 gives 100 shares.
                                    quantity = (int)(freecashable / jinEByPrice);
                                }
                                else //添加机构客户
                                {
                                    //账号类型为M
                                    int nCash = (int)(freecashable / (1 - rate) / jinEByPrice);
                                    decimal cashablesub = jinEByPrice * nCash * rate;
                                    // Package "2" with user type "M" reuses the leveraged
                                    // calculation, taking credit as the limit.
                                    limitmoney = GlobalFunctions.PaseDecimal(basezj.credit);
                                    if (limitmoney >= mortgage + cashablesub)
                                    {
                                        quantity = nCash;
                                    }
                                    else
                                    {
                                        quantity = (int)((GlobalFunctions.PaseDecimal(basezj.todayTotal) + limitmoney) / jinEByPrice);
                                    }
                                }
                            }
                            #endregion

                            // Rounds down to whole lots. Example: quantity 1234 with lot size 100
                            // gives 1234 - 34 = 1200. A lot size that parses to 0 skips rounding,
                            // which avoids a modulo by zero.
                            if (GlobalFunctions.PaseInt(stock.FLotSize) != 0)//港股最大买入量有些情况下，lotsize为0
                            {
                                result = quantity - quantity % GlobalFunctions.PaseInt(stock.FLotSize);
                            }
                            else
                            {
                                result = quantity;
                            }
                        }
                    }
                    else//卖出
                    {
                        // Selling is capped by the holding whose FCommodityNo equals the stock
                        // code. With no such holding, 0 is returned.
                        HoldInfoDispStockHK holdInfo = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => { return p.FCommodityNo == stock.code; });
                        if (holdInfo != null)
                        {
                            result = GlobalFunctions.PaseInt(holdInfo.FCanTradeVol);//港股期可平量刷新时将可用量赋值给期可平量，所以这里直接用期可平量
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                // Any exception is logged and swallowed, and the method still returns result,
                // which is 0 in that case.
                GlobalFunctions.logException(ee);
            }
            return result;
        }

        /// <summary>
        /// 重新计算可下单量，因为港股支持市价策略，需要用昨收重新计算
        /// </summary>
        public void updateMaxOrderQuantity()
        {
            try
            {
                // Runs only for package type "1". For other package types the buy, sell and max
                // labels are left as they were.
                if (this.stock != null && GlobalValues.PackageTypeStockHK == "1")
                {
                    // The counting is delegated to GlobalFunctions.calMaxOrderQuantityStockHK for
                    // both sides. It passes the typed price and the quantity with thousands
                    // separators removed. The buy label is blanked when the result is 0 or less.
                    long maxOrderQuantity = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Buy, this.textBox_OrderPrice.Text, this.textBox_orderQuantity.Text.Replace(",", ""), "1");
                    if (maxOrderQuantity > 0)
                    {
                        lbl_BuyMaxVol.Text = "可买" + maxOrderQuantity;
                    }
                    else
                    {
                        lbl_BuyMaxVol.Text = "";
                    }

                    maxOrderQuantity = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Sell, this.textBox_OrderPrice.Text, this.textBox_orderQuantity.Text.Replace(",", ""), "1");
                    // Unlike the buy label, the sell label always shows its number, even 0.
                    lbl_SaleMaxVol.Text = "可卖" + maxOrderQuantity;

                    // The main max label copies whichever side textBox_direct selects and takes
                    // that side's colour.
                    if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        this.label_max_ordervol.ForeColor = GlobalValues.buyForeColor;
                        this.label_max_ordervol.Text = lbl_BuyMaxVol.Text;
                    }
                    else
                    {
                        this.label_max_ordervol.ForeColor = GlobalValues.saleForeColor;
                        this.label_max_ordervol.Text = lbl_SaleMaxVol.Text;
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

		#region Buy : 买单
		/// <summary>
		/// 买单入口函数
		/// </summary>
		private void DoOrderBuy()
		{
			try
			{
                GlobalFunctions.logOperation("港股交易窗体老版下买单操作");
                string ret = "";
                // Trading permission for the Hong Kong market is checked first. On refusal the
                // reason is shown, focus returns to the code box and nothing is sent.
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockHK, ref ret))
                {
                    MessageBox.Show(ret);
                    this.zdTextBox_Code.Focus();
                    return;
                }
                // checkData(Buy) decides whether an order is built. When it fails, doEnterFlag is
                // reset in the else branch.
                if (checkData(BuySellDirection.Buy))
                {
                    NetInfo packet = new NetInfo();
                    // The account comes from the stock's funds record. If there is none, the
                    // .accountNo access throws, the catch logs it and no order is sent.
                    packet.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    packet.code = CommandCode.OrderStockHK;
                    packet.clientNo = GlobalValues.CurrentUserStockHK;
                    packet.todayCanUse = FormTradeStockHK.userType;
                    packet.exchangeCode = stock.jiaoyisuo;
                    // A local order number is taken here, before the confirmation dialog, so it is
                    // used up even if the user then cancels.
                    packet.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();

                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.exchangeCode = stock.jiaoyisuo;
                    orderInfo.code = stock.code;
                    // Thousands separators are removed from the quantity. The price text is sent
                    // as typed, also for order types "2" and "6".
                    orderInfo.orderNumber = this.textBox_orderQuantity.Text.Replace(",", "");
                    orderInfo.orderPrice = this.textBox_OrderPrice.Text;//股票委托价格
                    // The price type is the value of the selected ComboboxInfo in the order-type
                    // combo.
                    orderInfo.priceType = (this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    orderInfo.validDate = "1";
                    // buySale "1" marks a buy. DoOrderSale sends "2". The other fixed fields are
                    // the same for both sides.
                    orderInfo.buySale = "1";
                    orderInfo.FIsRiskOrder = "C";
                    orderInfo.accountNo = packet.accountNo;
                    orderInfo.userId = GlobalValues.CurrentUserStockHK;

                    // The order is serialised into the packet before the confirmation. The dialog
                    // reads orderInfo again only to build its text.
                    packet.infoT = orderInfo.MyToString();

                    // Confirmation is shown only when common_order_notice_flag is "1". Otherwise
                    // the order goes straight out.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK note = GlobalFunctions.getContractInfoStockHK(orderInfo.code);
                        GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        string msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n" +
                                     "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n" +
                                     "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + orderInfo.code + "\r\n" +
                                     "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(orderInfo.buySale) + "\r\n" +
                                     "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";
                        // The price line is left out for order types "2" and "6", the same types
                        // that calMaxOrderQuantity prices from the quote.
                        if (this.comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2"
                          && this.comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderInfo.orderPrice + "\r\n";
                        }
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderInfo.orderNumber + "\r\n";
                        msg += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        // Cancel returns before anything is raised and leaves the entered fields
                        // intact.
                        if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData di = new InfoData();
                    di.Info = packet;
                    di.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                    // Sending is done by raising InfoHandler with TradeStockHK_Send_OrderInfo. The
                    // packet travels in InfoData.Info.
                    InfoHandler(this, new InfoEvent(di));
                    // Fields are cleared after sending unless common_order_keep_data_flag is "1".
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
                else
                {
                    // Reached only when checkData rejects the input.
                    doEnterFlag = false;
                }
            }
			catch (Exception ee)
			{
				GlobalFunctions.logException(ee);
			}
		}

        /// <summary>
        /// 买卖交易操作完后，清空数据
        /// </summary>
        public void clearOrderData()
        {
            try
            {
                // Resets the order type to its default and blanks quantity and price. It always
                // sets the direction back to buy, even after a sell order, and clears changeflag.
                GlobalFunctions.setOrderTypeDefaultSelectedStockHK(this.comboBox_OrderType_StockHK_Buy);
                this.textBox_orderQuantity.Text = "";
                this.textBox_OrderPrice.Text = "";
                this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                changeflag = false;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
		#endregion Buy

		#region Sale : 卖单
		#region 卖出 辅助函数
		/// <summary>
		/// 卖出入口函数
		/// </summary>
		private void DoOrderSale()
		{
			try
			{
                // Follows DoOrderBuy step for step: permission check, checkData, packet and order
                // build, optional confirmation, raise, optional clear. The direction check and
                // buySale differ.
                GlobalFunctions.logOperation("港股交易窗体老版下卖单操作");
                string ret = "";
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockHK, ref ret))
                {
                    MessageBox.Show(ret);
                    this.zdTextBox_Code.Focus();
                    return;
                }
                if (checkData(BuySellDirection.Sell))
                {
                    NetInfo packet = new NetInfo();
                    packet.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    packet.code = CommandCode.OrderStockHK;
                    packet.clientNo = GlobalValues.CurrentUserStockHK;
                    packet.todayCanUse = FormTradeStockHK.userType;
                    packet.exchangeCode = stock.jiaoyisuo;
                    packet.localSystemCode = GlobalFunctions.getNextLocalNumberStockHK();

                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.exchangeCode = stock.jiaoyisuo;
                    orderInfo.code = stock.code;
                    orderInfo.orderNumber = this.textBox_orderQuantity.Text.Replace(",", "");
                    orderInfo.orderPrice = this.textBox_OrderPrice.Text;//股票委托价格
                    // Sell orders also take their price type from comboBox_OrderType_StockHK_Buy,
                    // the only order-type combo this form uses.
                    orderInfo.priceType = (this.comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    orderInfo.validDate = "1";
                    // buySale "2" marks a sell. getBuySaleByCode turns this code into the side
                    // shown in the confirmation text.
                    orderInfo.buySale = "2";
                    orderInfo.FIsRiskOrder = "C";
                    orderInfo.accountNo = packet.accountNo;
                    orderInfo.userId = GlobalValues.CurrentUserStockHK;

                    packet.infoT = orderInfo.MyToString();

                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK note = GlobalFunctions.getContractInfoStockHK(orderInfo.code);
                        GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        string msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n" +
                                     "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n" +
                                     "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + orderInfo.code + "\r\n" +
                                     "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(orderInfo.buySale) + "\r\n" +
                                     "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + this.comboBox_OrderType_StockHK_Buy.Text + "\r\n";
                        if (this.comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2"
                          && this.comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderInfo.orderPrice + "\r\n";
                        }
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderInfo.orderNumber + "\r\n";
                        msg += GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");
                        if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData di = new InfoData();
                    di.Info = packet;
                    di.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(di));
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
                else
                {
                    // Validation failed, so doEnterFlag is cleared just as in the buy path.
                    doEnterFlag = false;
                }
			}
			catch (Exception ee)
			{
				GlobalFunctions.logException(ee);
			}
		}

        #endregion 卖出辅助函数
    
        #endregion Sale
    
        #region 窗体基本操作
        /// <summary>
        /// The panel buttons, the price labels and the line labels all start the same DoOrderBuy or
        /// DoOrderSale path. Each handler has its own catch.
        /// </summary>
        private void panel_buttonBuy_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void panel_buttonSale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        /// <summary>
        /// On close, the active trade-form key is reset to -1, the global FormTradeStockHK
        /// reference is cleared and the form is removed from the registry under AddKey, so global
        /// code no longer reaches this instance.
        /// </summary>
        private void FormTradeStockHKOld_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版关闭操作");
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeStockHK = null;

                GlobalFunctions.RemoveForm(this.AddKey);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Every activation logs and runs the full WindowActived refresh.
        /// </summary>
        private void FormTradeStockHKOld_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版激活操作");
                WindowActived(true);
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Refreshes the form when it becomes active. The order is register, sync linked forms,
        /// reload the stock, set follow-price, update the price, then fill data.
        /// </summary>
        public void WindowActived(bool isManualFlag = false)
        {
            try
            {
                // A floating form that is not its pane's active content goes on only if
                // IsActivated is set. Otherwise it returns without any global change.
                if (this.IsFloat && FloatPane.ActiveContent != this)
                    if (!this.IsActivated) return;
                GlobalFunctions.logOperation("港股交易窗体老版激活处理");
                // Makes this form the global active trade form and the FormTradeStockHK target,
                // with stock trade type 0.
                GlobalValues.activedTradeFormKey = GetFromKey();
                GlobalValues.CurrentStockTradeType = 0;
                GlobalValues.FormTradeStockHK = this;
                this.SynchroForm();
                // The comparison is by reference. When the globally selected stock is a different
                // object and not null, the form reloads by that stock's code.
                if ((this.stock != GlobalValues.currSelectedStockInfo) && (GlobalValues.currSelectedStockInfo != null))
                {
                    initDataByCode(GlobalValues.currSelectedStockInfo.code);
                }
                // The follow-price checkbox is restored from common_order_sameprice_flag, so every
                // form shares one setting.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    checkBox_FollowPrice.Checked = false;
                }
                updateFollowPrice();
                this.doWinActive();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// Broadcasts Common_SynchroForm with this form's key, so linked forms can follow. Nothing
        /// happens when linkage is off.
        /// </summary>
        public void SynchroForm()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (this.InfoHandler != null && GlobalValues.needSynForm)
                {
                    // needSynForm is false while the event is raised. A SynchroForm call made by
                    // any form during that raise therefore finds it false and does not broadcast
                    // again. It is set back to true afterwards, and also in the catch, so a
                    // failure cannot leave syncing off.
                    GlobalValues.needSynForm = false;
                    InfoData info = new InfoData();
                    info.InfoType = InfoType.Common_SynchroForm;
                    info.Info = this.GetFromKey();
                    InfoHandler(this, new InfoEvent(info));

                    GlobalValues.needSynForm = true;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                GlobalValues.needSynForm = true;
            }
        }
        public void changeSearchTabDisplay()
        {
            try
            {
                // Goes through the loaded forms and calls changeTabDisplay on those keyed 1004 to
                // 1008, each cast to its own search form type. A cast that yields null throws, the
                // catch logs it and the rest of the loop is skipped.
                foreach (var v in GlobalValues.LoadFormList)
                {
                    if (v.Value.GetFromKey() == 1004)
                    {
                        (v.Value as FormSearchOrder).changeTabDisplay();

                    }
                    else if (v.Value.GetFromKey() == 1005)
                    {
                        (v.Value as FormSearchGuaDan).changeTabDisplay();
                    }
                    else if (v.Value.GetFromKey() == 1006)
                    {
                        (v.Value as FormSearchFill).changeTabDisplay();
                    }
                    else if (v.Value.GetFromKey() == 1007)
                    {
                        (v.Value as FormSearchHold).changeTabDisplay();
                    }
                    else if (v.Value.GetFromKey() == 1008)
                    {
                        (v.Value as FormSearchAccount).changeTabDisplay();
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void checkBox_quick_order_stockHK_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版快速下单选择操作");
                // Quick-order mode locks manual entry. The price and quantity spinners become
                // read-only, the buttons, code, direction, price and quantity boxes are disabled,
                // the order type is locked and the quick-order panel is shown. Unchecking reverses
                // all of this.
                bool selected = checkBox_quick_order_stockHK.Checked;
                numericUpDown_OrderPrice.ReadOnly = selected;
                numericUpDown_orderQuantity.ReadOnly = selected;

                zdButton_buy.Enabled = !selected;
                zdButton_sale.Enabled = !selected;

                this.zdTextBox_Code.Enabled = !selected;
                this.textBox_direct.Enabled = !selected;
                this.textBox_OrderPrice.Enabled = !selected;
                this.textBox_orderQuantity.Enabled = !selected;

                comboBox_OrderType_StockHK_Buy.ReadOnly = selected;

                panel_quickorder_num.Visible = selected;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版跟价选择操作");
                // The choice is saved to common_order_sameprice_flag and then announced to other
                // forms, which re-read it from config.
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", this.checkBox_FollowPrice.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                SynFollowPrice();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void do_ChangeFollowPriceSet()
        {
            try
            {
                // Reads the shared flag and applies it to the checkbox, then recomputes the price.
                // When called off the UI thread, the same steps are marshalled through Invoke.
                string common_order_sameprice_flag = GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig);
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        if (common_order_sameprice_flag == "1")
                        {
                            this.checkBox_FollowPrice.Checked = true;
                        }
                        else
                        {
                            this.checkBox_FollowPrice.Checked = false;
                        }
                        updateFollowPriceReal();
                    }));
                }
                else
                {
                    if (common_order_sameprice_flag == "1")
                    {
                        this.checkBox_FollowPrice.Checked = true;
                    }
                    else
                    {
                        this.checkBox_FollowPrice.Checked = false;
                    }
                    updateFollowPriceReal();
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void SynFollowPrice()
        {
            try
            {
                if (this.InfoHandler != null)
                {
                    InfoData di = new InfoData();
                    // The event carries an empty Info. Receivers get the new value from
                    // SelfParamSetConfig, not from the event.
                    di.InfoType = InfoType.Common_SynchroFollowPrice;//同步跟价设置修改
                    di.Info = "";
                    InfoHandler(this, new InfoEvent(di));
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion 窗体基本操作
        #region 更新价格

        private void updateFollowPrice()
        {
            try
            {
                // The same work runs on the UI thread, through Invoke when needed. After the
                // follow-price update, the price is auto-filled only if autofill is on and the
                // price box is still empty, for example when follow-price is off.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        updateFollowPriceReal();
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1"
                            && this.textBox_OrderPrice.Text == "")
                        {
                            fillOrderPrice();
                        }
                    }));
                }
                else
                {
                    updateFollowPriceReal();
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1"
                        && this.textBox_OrderPrice.Text == "")
                    {
                        fillOrderPrice();
                    }
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void updateFollowPriceReal()
        {
            try
            {
                // Does nothing without a stock or when the price box is disabled, as it is in
                // quick-order mode. That keeps locked prices from changing.
                if (this.stock != null && this.textBox_OrderPrice.Enabled)
                {
                    // A buy follows the stock's salePrice and a sell follows its buyPrice. The
                    // price box changes only when follow-price is checked.
                    if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY && checkBox_FollowPrice.Checked)
                    {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    }
                    else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE && checkBox_FollowPrice.Checked)
                    {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    }
                    // The bid and ask labels are refreshed whether or not follow-price is on.
                    label_buyPrice.Text = stock.buyPrice;
                    label_salePrice.Text = stock.salePrice;
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion 更新价格

        #region 更新行情数据
        public void updateMarketPrice(StockInfo stockInfo, CommonClassLib.MarketInfo marketData)
        {
            try
            {
                // A missing stock, missing market data or a stock with displayFlag off only resets
                // the labels. Otherwise the follow-price refresh works from this.stock, not from
                // the stockInfo argument.
                if (stockInfo == null || marketData == null || !stockInfo.displayFlag)
                {
                    clearLblPrice();
                    return;
                }

                updateFollowPrice();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void clearLblPrice()
        {
            try
            {
                // With a current stock the labels show its stored buy and sale prices. They are
                // blank only when there is no stock.
                if (this.stock != null)
                {
                    label_buyPrice.Text = stock.buyPrice;
                    label_salePrice.Text = stock.salePrice;
                }
                else
                {
                    label_buyPrice.Text = "";
                    label_salePrice.Text = "";
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion 更新行情数据

        #region 买入交易的触发点
        /// <summary>
        /// All three buy labels go to DoOrderBuy, so every buy path uses the same checks and
        /// confirmation.
        /// </summary>
        private void label_buy_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void label_buyPrice_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void label_lineBuy_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        #endregion 买入交易的触发点
        #region 卖出交易的触发点
        /// <summary>
        /// All three sell labels go to DoOrderSale in the same way.
        /// </summary>
        private void label_sale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void label_salePrice_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        private void label_lineSale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }
        #endregion 卖出交易的触发点

        #region 填充交易界面信息
        /// <summary>
		/// 执行替换界面显示操作
		/// </summary>
		public void doWinActive()
		{
			try
			{
				// The stock data is filled first, so fillOrderData sees the current stock when
				// common_order_autofill_flag is "1".
				fillStockData();
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    fillOrderData();
                }
			}
			catch (Exception ee)
			{
				GlobalFunctions.logException(ee);
			}
		}

		/// <summary>
		/// 按照当前设置的代码显示期货界面数据
		/// </summary>
		public void fillStockData()
		{
			try
			{
				// Re-entrancy guard. A call made while a fill is in progress returns at once. The
				// finally block always clears the flag, also on the early returns.
				if (onfillingflag)
				{
					return;
				}
				else
				{
					onfillingflag = true;
				}
				// The stock is switched only when there is none or receivedStockInfo has a
				// different code. The new stock is also handed to the price and quantity boxes.
				// The same code returns early with needInitStockInfo cleared.
				if (stock == null || stock.code != receivedStockInfo.code)
				{
                    stock = receivedStockInfo;
                    this.textBox_OrderPrice.stockInfo = stock;
                    this.textBox_orderQuantity.stockInfo = stock;
					needInitStockInfo = false;
					contractchangeflag = true;
				}
				else
				{
                    needInitStockInfo = false;
					return;
				}

				//刷新当前的选定对象
				if (stock != null)
				{
					// Refreshes the price labels and follow-price for the newly set stock.
					updateMarketPrice(stock, stock.marketData);
				}


				//刷新交易所对象

				if (stock == null)
				{
					// stock is null here only when receivedStockInfo was null and there was no
					// previous stock.
					return;
				}

                // Selects the exchange whose code equals the stock's jiaoyisuo. An unknown
                // exchange leaves the combo as it was.
                JiaoYiSuoInfo exchanged = GlobalValues.ExchangeStockList.FirstOrDefault(p => { return p.code == stock.jiaoyisuo; });
                if (exchanged != null)
                {
                    comboBox_exchange.SelectedItem = exchanged;
                }

				 //合约信息位置: 代
                if (GlobalValues.ContractDataDicStockHK.ContainsKey(stock.commodityNo))
				{
                    // The code box shows the contract's FCommodityNo when a contract is keyed by
                    // commodityNo. The name box is set only when a contract is keyed by the stock
                    // code.
                    ContractStockHK conto = GlobalValues.ContractDataDicStockHK[stock.commodityNo];
                    this.zdTextBox_Code.Text = conto.FCommodityNo;
				}
                if (GlobalValues.ContractDataDicStockHK.ContainsKey(stock.code))
                {
                    ContractStockHK conto = GlobalValues.ContractDataDicStockHK[stock.code];
                    this.textBox_StockHK_Name.Text = stock.name;
                }

                // oldHeyue records the code now shown, or an empty string when the code box is
                // empty.
                if (zdTextBox_Code.Text != "")
                {
                    oldHeyue = zdTextBox_Code.Text;
                }
                else
                {
                    oldHeyue = "";
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
                return;
            }//防系统异常
            finally
            {
                // Both normal paths set needInitStockInfo to false. The refill therefore runs only
                // if the flag was set to true again later, or if an exception came before it was
                // cleared while it was still true.
                onfillingflag = false;
                if (needInitStockInfo)//PATCH for cancel...
                {
                    fillStockData();
                }
            }
        }
        #endregion
    }
}
