/*
 * Builds, confirms and sends buy orders from the old futures trade form, and fills the order
 * fields from a clicked position or from the selected quote. DoOrderBuy reads the form controls
 * into an OrderInfo, wraps it in a NetInfo and raises InfoHandler. FillHold and FillINEHold preset
 * the direction and quantity from a position. doWinActive runs fillStockData and then, if
 * configured, fillOrderData, which calls fillOrderPrice. These methods share the fields stock,
 * oldHeyue, changeflag, contractchangeflag, needInitStockInfo and onfillingflag, and their order
 * matters. fillStockData sets stock, contractchangeflag and oldHeyue, and the fill methods read
 * and reset them afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using BaseLib.Bean;

namespace VelnoVik
{
    public partial class FormTradeFuturesOld : DummyDoc, FormInterface
    {
        #region 下单

        /// <summary>
        /// 下买单
        /// </summary>
        private void DoOrderBuy()
        {
            // Every step sits inside one try block, so any exception is logged and no order is
            // sent. The form stays as it was when that happens.
            try
            {
                GlobalFunctions.logOperation("国际期货交易窗体老版下买单操作");
                // A global check can veto all ordering; returning here skips validation and leaves
                // doEnterFlag untouched.
                if (!GlobalFunctions.isCanMakeOrder())
                {
                    return;
                }
                // checkData is called with "1", the same value later written to buySale. When it
                // fails, the else branch clears doEnterFlag and nothing is sent.
                if (checkData("1"))
                {
                    NetInfo ni = new NetInfo();

                    // The account number comes from the fund record matched to the current stock.
                    // The order copies it later, so both objects carry the same account.
                    BaseLib.Bean.ZiJinInfo zijininfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    ni.accountNo = zijininfo.accountNo;

                    ni.code = CommandCode.ORDER;
                    ni.clientNo = GlobalValues.CurrentUserFutures;
                    ni.todayCanUse = FormTradeFutures.userType;
                    ni.exchangeCode = stock.jiaoyisuo;
                    // A fresh local sequence number is taken for every attempt, even if the user
                    // cancels the confirmation dialog afterwards.
                    ni.localSystemCode = GlobalFunctions.getNextLocalNumberFutures();
                    OrderInfo oi = new OrderInfo();
                    oi.exchangeCode = stock.jiaoyisuo;
                    oi.code = stock.code;
                    // Thousands separators are stripped from the quantity, display-volume and
                    // minimum-fill fields before sending, so "1,000" goes out as "1000". The price
                    // fields are sent as typed.
                    oi.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    oi.MaxShow = textBox_showVol.Text.Replace(",", "");
                    oi.MinQty = textBox_minFilledVol.Text.Replace(",", "");
                    oi.orderPrice = textBox_OrderPrice.Text;
                    // priceType and validDate come from the ComboboxInfo value of each selected
                    // item, not from the displayed text. An empty selection would throw here and
                    // be logged by the catch.
                    oi.priceType = (this.comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                    oi.triggerPrice = textBox_triggerPrice.Text;
                    oi.validDate = (this.comboBox_ValidDate_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                    oi.buySale = "1";
                    oi.FIsRiskOrder = "C";
                    // The open/close flag is only filled for the "NY-INE" exchange. For other
                    // exchanges addReduce is not assigned in this method.
                    if (stock.jiaoyisuo == "NY-INE")
                    {
                        oi.addReduce = comboBox_KaiPing_Buy.Text;
                        if (oi.addReduce == GlobalConstants.TRADE_KAIPING_AUTO)
                        {
                            // When the combo shows the auto constant, setKaiPingByStockInfo
                            // resolves it from the stock, the buy side and the order quantity. The
                            // result is then matched against the named constants below.
                            oi.addReduce = GlobalFunctions.setKaiPingByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, GlobalConstants.TRADE_KAIPING_AUTO, oi.orderNumber);
                        }
                        // The chosen constant is mapped to the wire codes "1", "2" or "3". Its
                        // name is kept in kaipingName for the confirmation text. A value that
                        // matches none of the three is sent unchanged and leaves kaipingName as it
                        // was.
                        if (oi.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                        {
                            oi.addReduce = "1";
                            kaipingName = GlobalConstants.TRADE_KAIPING_KAICANG;
                        }
                        else if (oi.addReduce == GlobalConstants.TRADE_KAIPING_PINGCANG)
                        {
                            oi.addReduce = "2";
                            kaipingName = GlobalConstants.TRADE_KAIPING_PINGCANG;
                        }
                        else if (oi.addReduce == GlobalConstants.TRADE_KAIPING_PINGJIN)
                        {
                            oi.addReduce = "3";
                            kaipingName = GlobalConstants.TRADE_KAIPING_PINGJIN;
                        }
                    }
                    oi.accountNo = ni.accountNo;
                    oi.userId = ni.clientNo;
                    // Stock with productType "S" is tagged with htsType "STARTEGY"; other products
                    // leave htsType unset here.
                    if (this.stock.productType == "S")
                    {
                        oi.htsType = "STARTEGY";
                    }

                    // The order is serialized into infoT only after every field is set. This
                    // includes accountNo and userId copied from ni just above.
                    ni.infoT = oi.MyToString();

                    // The confirmation dialog appears only when the user setting
                    // common_order_notice_flag is exactly "1". Any other value sends the order
                    // without asking.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        UseContract contractinfo = GlobalFunctions.getContractInfoByStockInfo(stock);
                        string test = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");

                        string msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1") + stock.name + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1") + oi.code + "\r\n";
                        // The open/close line is added only for "NY-INE", matching the only case
                        // where kaipingName was set above.
                        if (stock.jiaoyisuo == "NY-INE")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1") + kaipingName + "\r\n";
                        }
                        msg += "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(oi.buySale) + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1") + this.comboBox_OrderType_TradeFutures_1.Text + "\r\n";
                        // The price line is shown for priceType "1" or "3" and the trigger line
                        // for "4" or "3". A type "3" order therefore shows both lines, and other
                        // types show neither.
                        if (oi.priceType == "1" || oi.priceType == "3")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + oi.orderPrice + "\r\n";
                        }
                        if (oi.priceType == "4" || oi.priceType == "3")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1") + oi.triggerPrice + "\r\n";
                        }
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + oi.orderNumber + "\r\n" +
                             "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1") + GlobalFunctions.getValidateByCode(oi.validDate) + "\r\n\r\n" +
                             GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        // Choosing Cancel returns before the event is raised, so nothing is sent
                        // and the form keeps its data.
                        if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData data = new InfoData();
                    data.Info = ni;
                    data.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                    // The order leaves the form only through InfoHandler, carrying the NetInfo as
                    // TradeFutures_Send_OrderInfo. Whoever handles that event does the actual
                    // sending.
                    InfoHandler(this, new InfoEvent(data));
                    // After sending, the form is cleared unless common_order_keep_data_flag is
                    // "1". Clearing resets the direction to buy and the order and validity combos
                    // to index 0.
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
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        #endregion

        /// <summary>
        /// Any mouse button released over the buy panel places a buy order. DoOrderBuy already logs
        /// its own exceptions, so this outer catch only covers failures outside it.
        /// </summary>
        private void panel_buttonBuy_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        #region 持仓点击后分发数据
        /// <summary>
        /// 持仓点击后分发数据
        /// </summary>
        /// <param name="chicang"></param>
        public void FillHold(ChiCangInfo chicang)
        {
            try
            {
                // A null position does nothing. Otherwise the stock is looked up again only when
                // the position's code differs from the current one, so the cached quote is reused
                // for the same contract.
                if (chicang != null)
                {
                    if (stock == null || stock.code != chicang.code)
                    {
                        stock = GlobalFunctions.getStockInfoFutures(chicang.code);
                    }

                    // The exchange, commodity and contract combos are set only when a matching
                    // entry exists. If none is found, each combo keeps its previous selection.
                    JiaoYiSuoInfo jiaoyisuo = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == stock.jiaoyisuo);
                    if (jiaoyisuo != null)
                    {
                        comboBox_exchange.SelectedItem = jiaoyisuo;
                    }

                    if (GlobalValues.CommondityDataDicFutures.ContainsKey(stock.commodityNo))
                    {
                        UseContract commondity = GlobalValues.CommondityDataDicFutures[stock.commodityNo];
                        comboBox_commondity.SelectedItem = commondity;
                    }

                    if (GlobalValues.ContractDataDicFutures.ContainsKey(stock.code))
                    {
                        UseContract contract = GlobalValues.ContractDataDicFutures[stock.code];
                        comboBox_contract.SelectedItem = contract;
                    }

                    // The direction is set opposite to the held side, because filling from a
                    // position prepares an order that closes it. A held buy produces a sale.
                    if (chicang.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                    else
                    {
                        this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    }

                    // The default order type is a 1-based config value, so "2" selects index 1. An
                    // empty value, or one outside the item count, falls back to index 0.
                    string orderTypeSave = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);
                    if (string.IsNullOrEmpty(orderTypeSave))
                    {
                        comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                    }
                    else
                    {
                        int selectIndex = GlobalFunctions.PaseInt(orderTypeSave) - 1;
                        if (selectIndex >= 0 && selectIndex < comboBox_OrderType_TradeFutures_1.Items.Count)
                        {
                            comboBox_OrderType_TradeFutures_1.SelectedIndex = selectIndex;
                        }
                        else
                        {
                            comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                        }
                    }

                    // The quantity comes from the opposite side's total. For example, a buy
                    // position of 5 sets the direction to sale and fills totalHoldBuyNumber,
                    // formatted by getTextFomatting.
                    if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.totalHoldSaleNumber);
                    }
                    else
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.totalHoldBuyNumber);
                    }

                    comboBox_ValidDate_TradeFutures_1.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// INE持仓点击后分发数据，支持平今
        /// </summary>
        /// <param name="chicang"></param>
        public void FillINEHold(HoldInfoInner chicang)
        {
            try
            {
                if (chicang != null)
                {
                    // Same combo synchronisation as FillHold, but it takes a HoldInfoInner, which
                    // carries separate today counts.
                    if (stock == null || stock.code != chicang.code)
                    {
                        stock = GlobalFunctions.getStockInfoFutures(chicang.code);
                    }

                    JiaoYiSuoInfo jiaoyisuo = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == stock.jiaoyisuo);
                    if (jiaoyisuo != null)
                    {
                        comboBox_exchange.SelectedItem = jiaoyisuo;
                    }

                    if (GlobalValues.CommondityDataDicFutures.ContainsKey(stock.commodityNo))
                    {
                        UseContract commondity = GlobalValues.CommondityDataDicFutures[stock.commodityNo];
                        comboBox_commondity.SelectedItem = commondity;
                    }

                    if (GlobalValues.ContractDataDicFutures.ContainsKey(stock.code))
                    {
                        UseContract contract = GlobalValues.ContractDataDicFutures[stock.code];
                        comboBox_contract.SelectedItem = contract;
                    }

                    // The direction is chosen by whether any buy quantity is held, not by a side
                    // field. A position with both buy and sale quantities becomes a sale.
                    if (chicang.totalHoldBuyNumber > 0)
                    {
                        this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    }
                    else
                    {
                        this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    }


                    string orderTypeSave = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);
                    if (string.IsNullOrEmpty(orderTypeSave))
                    {
                        comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                    }
                    else
                    {
                        int selectIndex = GlobalFunctions.PaseInt(orderTypeSave) - 1;
                        if (selectIndex >= 0 && selectIndex < comboBox_OrderType_TradeFutures_1.Items.Count)
                        {
                            comboBox_OrderType_TradeFutures_1.SelectedIndex = selectIndex;
                        }
                        else
                        {
                            comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                        }
                    }

                    // The price takes the opposite side of the quote: a buy uses stock.salePrice
                    // and a sale uses stock.buyPrice. getMarketHideData formats the value.
                    if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    }
                    else
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    }

                    // The quantity first gets the opposite side's total holding, formatted by
                    // getTextFomatting.
                    if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.totalHoldSaleNumber.ToString());
                    }
                    else
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.totalHoldBuyNumber.ToString());
                    }

                    // The open/close combo is set to index 2 first. Index 3 replaces it below only
                    // for exchanges that support closing today's positions.
                    comboBox_KaiPing_Buy.SelectedIndex = 2;

                    // When today's quantity on the relevant side is above zero, the quantity is
                    // replaced by that today count, unformatted. For example, a buy total of 5
                    // with a today buy of 2 sets a sale of "2" with index 3. With a today count of
                    // 0, the total and index 2 stay.
                    if (GlobalFunctions.isSupportPingJin(chicang.jiaoyisuo_code))
                    {
                        if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            if (chicang.todayHoldSaleNumber > 0)
                            {
                                this.textBox_orderQuantity.Text = chicang.todayHoldSaleNumber.ToString();
                                comboBox_KaiPing_Buy.SelectedIndex = 3;
                            }
                        }
                        else
                        {
                            if (chicang.todayHoldBuyNumber > 0)
                            {
                                this.textBox_orderQuantity.Text = chicang.todayHoldBuyNumber.ToString();
                                comboBox_KaiPing_Buy.SelectedIndex = 3;
                            }
                        }
                    }

                    comboBox_ValidDate_TradeFutures_1.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 窗体获得激活状态时的处理
        /// <summary>
        /// 窗体获得激活状态时的处理
        /// </summary>
        public void doWinActive()
        {
            try
            {
                // Nothing is refreshed unless GlobalValues.linkageFlag is set, so activating the
                // window then keeps whatever the form showed.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }

                // The quick-order checkbox handler is called with null sender and args to reapply
                // its state, so that handler must not use those arguments.
                checkBox_quick_order_futures_Click(null, null);//快速下单

                // fillStockData runs first because fillOrderData and fillOrderPrice read the
                // stock, oldHeyue and contractchangeflag that it sets.
                fillStockData();
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    // With the autofill setting "1", price and quantity are recalculated.
                    // Otherwise both fields are emptied, so the user must type them.
                    fillOrderData();
                }
                else
                {
                    textBox_OrderPrice.Text = "";
                    textBox_orderQuantity.Text = "";
                }
                SwitchPanelVisible(panelVisible);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        #endregion

        #region 填充行情数据
        /// <summary>
        /// 填充行情数据
        /// </summary>
        public void fillStockData()
        {
            try
            {
                // onfillingflag blocks re-entry while the combos below are being changed. Their
                // change handlers may call back into this method.
                if (onfillingflag)
                {
                    return;
                }
                onfillingflag = true;
                // With no received quote, the method returns. The finally block still clears the
                // guard.
                if (receivedStockInfo == null)
                {
                    return;
                }

                // Only a changed contract moves on. The new quote is handed to each numeric input
                // box, and contractchangeflag is set so later fills reset the price and quantity.
                if (stock == null || stock.code != receivedStockInfo.code)
                {
                    stock = receivedStockInfo;

                    this.textBox_OrderPrice.stockInfo = stock;
                    this.textBox_triggerPrice.stockInfo = stock;
                    this.textBox_orderQuantity.stockInfo = stock;
                    this.textBox_showVol.stockInfo = stock;
                    this.textBox_minFilledVol.stockInfo = stock;
                    needInitStockInfo = false;
                    contractchangeflag = true;
                }
                else
                {
                    // When the received quote is for the current contract, the method returns at
                    // once without touching the combos.
                    needInitStockInfo = false;
                    return;
                }
                if (stock != null)
                {
                    updateMarketPrice(stock, stock.marketData);
                }
                if (stock == null)
                {
                    return;
                }
                JiaoYiSuoInfo jiaoyisuo = null;
                // For productType "S" the exchange combo is matched against
                // GlobalConstants.KUAQI_NAME instead of the stock's own exchange code.
                if (stock.productType == "S")
                {
                    jiaoyisuo = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == GlobalConstants.KUAQI_NAME);
                }
                else
                {
                    jiaoyisuo = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == stock.jiaoyisuo);
                }
                if (jiaoyisuo != null)
                {
                    // The exchange combo is reassigned only when it is empty, when the product is
                    // "S", or when its code differs from stock.jiaoyisuo. This avoids needless
                    // selection-change events.
                    if (comboBox_exchange.SelectedItem != null)
                    {
                        JiaoYiSuoInfo jiaoyisuoTemp = comboBox_exchange.SelectedItem as JiaoYiSuoInfo;
                        if (stock.productType == "S")
                        {
                            comboBox_exchange.SelectedItem = jiaoyisuo;
                        }
                        if (jiaoyisuoTemp.code != stock.jiaoyisuo)
                        {
                            comboBox_exchange.SelectedItem = jiaoyisuo;
                        }
                    }
                    else
                    {
                        comboBox_exchange.SelectedItem = jiaoyisuo;
                    }
                }

                // While changeflag is set, the commodity and contract combos are left alone.
                // Otherwise each is reselected only when its current item differs from the stock.
                if (!changeflag && GlobalValues.CommondityDataDicFutures.ContainsKey(stock.commodityNo))
                {
                    UseContract commondity = GlobalValues.CommondityDataDicFutures[stock.commodityNo];
                    if (comboBox_commondity.SelectedItem != null)
                    {
                        if ((comboBox_commondity.SelectedItem as UseContract).FCommodityNo != stock.commodityNo)
                        {
                            comboBox_commondity.SelectedItem = commondity;
                        }
                    }
                    else
                    {
                        comboBox_commondity.SelectedItem = commondity;
                    }
                }

                if (!changeflag && GlobalValues.ContractDataDicFutures.ContainsKey(stock.code))
                {
                    UseContract contract = GlobalValues.ContractDataDicFutures[stock.code];
                    if (comboBox_contract.SelectedItem != null)
                    {
                        if ((comboBox_contract.SelectedItem as UseContract).code != stock.code)
                        {
                            comboBox_contract.SelectedItem = contract;
                        }
                    }
                    else
                    {
                        comboBox_contract.SelectedItem = contract;
                    }
                }

                // oldHeyue records the selected contract value, or "" when the selection is at
                // index 0 or none. The price fill methods compare it with stock.code to tell
                // whether the contract changed.
                if (comboBox_contract.SelectedIndex > 0)
                {
                    oldHeyue = this.comboBox_contract.SelectedValue.ToString();
                }
                else
                {
                    oldHeyue = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                // The guard is released here on every exit path. If needInitStockInfo is still
                // true, the method runs again so that a pending stock initialisation is completed.
                onfillingflag = false;
                if (needInitStockInfo)
                {
                    fillStockData();
                }
            }
        }
        #endregion

        #region 填充委托价格
        private void fillOrderPrice()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }

                // Order-type indexes 0 and 2 get a price from the common_order_default_orderPrice
                // setting. Every other order type only clears the price when the contract differs
                // from oldHeyue.
                if (comboBox_OrderType_TradeFutures_1.SelectedIndex == 0 ||
                    comboBox_OrderType_TradeFutures_1.SelectedIndex == 2)
                {
                    string priceValue = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                    // "1" uses the last price, "2" the opposite side (a buy takes salePrice), and
                    // "3" the same side (a buy takes buyPrice). "4" empties the field only after a
                    // contract change. Any other value, including empty, behaves like "2".
                    if (priceValue == "1")
                    {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                    }
                    else if (priceValue == "2")
                    {
                        if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                    else if (priceValue == "3")
                    {
                        if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                        else
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                    }
                    else if (priceValue == "4")
                    {
                        if (contractchangeflag)
                        {
                            this.textBox_OrderPrice.Text = "";
                        }
                    }
                    else
                    {
                        if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                }
                else
                {
                    if (oldHeyue != stock.code)
                    {
                        this.textBox_OrderPrice.Text = "";
                    }
                }

                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 填充下单数据
        /// <summary>
        /// 填充下单数据
        /// </summary>
        public void fillOrderData()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }

                // The direction box is filled first, because the price and quantity below depend
                // on textBox_direct.
                GlobalFunctions.fillDirect(textBox_direct);

                string orderTypeSave = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderType_futures", GlobalValues.SelfParamSetConfig);
                if (!string.IsNullOrEmpty(orderTypeSave))
                {
                    // A valid 1-based default order type is applied. Unlike FillHold, an empty or
                    // out-of-range value keeps the current selection instead of forcing index 0.
                    int selectIndex = GlobalFunctions.PaseInt(orderTypeSave) - 1;
                    if (selectIndex >= 0 && selectIndex < comboBox_OrderType_TradeFutures_1.Items.Count)
                    {
                        comboBox_OrderType_TradeFutures_1.SelectedIndex = selectIndex;
                    }
                }

                bool autoFillPrice = true;//改变后自动填充价格flag

                // A contract that differs from oldHeyue empties the price before fillOrderPrice
                // runs. That way a price from the old contract is never kept under modes that
                // would not overwrite it.
                if (oldHeyue != stock.code)
                {
                    this.textBox_OrderPrice.Text = "";
                }

                if (autoFillPrice)
                {
                    fillOrderPrice();
                }

                // The quantity is recalculated from getDefaultOrderNumber after a commodity or
                // contract change, or when the field is empty after removing commas. The side code
                // "1" or "2" follows the direction, and the current quantity is passed in.
                if (changeflag || contractchangeflag || string.IsNullOrEmpty(textBox_orderQuantity.Text.Replace(",", "")))
                {
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1",
                            textBox_orderQuantity.Text.Replace(",", ""), false, false));
                    }
                    else
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2",
                            textBox_orderQuantity.Text.Replace(",", ""), false, false));
                    }

                    // Both change flags are cleared on either branch, so each change triggers only
                    // one quantity reset.
                    changeflag = false;
                    contractchangeflag = false;
                }
                else
                {
                    changeflag = false;
                    contractchangeflag = false;
                }

                this.comboBox_ValidDate_TradeFutures_1.SelectedIndex = 0;
                // The validity combo is reset, and the maximum quantity is refreshed after the
                // price and quantity are final.
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        #endregion

        #region 清空填单数据
        /// <summary>
        /// 清空填单数据
        /// </summary>
        public void clearOrderData()
        {
            try
            {
                // Both combos return to index 0 and the direction to buy. Only changeflag is
                // cleared; contractchangeflag keeps its value for the next fill.
                comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                comboBox_ValidDate_TradeFutures_1.SelectedIndex = 0;
                textBox_triggerPrice.Text = "";
                textBox_orderQuantity.Text = "";
                textBox_OrderPrice.Text = "";
                textBox_minFilledVol.Text = "";
                textBox_showVol.Text = "";
                textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                changeflag = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
