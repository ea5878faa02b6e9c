/*
 * Checks a Hong Kong or AM stock order typed into the trading form before it is sent, and works
 * out the largest quantity that can be ordered. Each check reads the form's controls and the
 * shared `stock` field. On the first failure it shows a localized message, usually moves focus to
 * the field at fault and returns false, and a check may flip the direction text box to match the
 * button that was pressed. `calMaxOrderQuantity` finds the buy limit from the base-currency
 * account's cash and credit figures, or the sell limit from holdings, and stores the account's
 * cash figure in `Basecashable`. `updateMaxOrderQuantity` fills the maximum-volume labels from
 * library calculations.
 */
using System;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using System.Linq;

namespace VelnoVik {
    /// <summary>
    /// 窗口   下单操作
    /// </summary>
    public partial class FormTradeStockOld : DummyDoc, FormInterface {

        /// <summary>
        /// 下单校验 港股
        /// </summary>
        /// <returns></returns>
        private bool checkDataHK(BuySellDirection buySaleFlag) {
            // The checks run in a fixed order and the first failure ends the method. Any exception
            // thrown inside, including one from a null lookup result or a zero divisor, is logged
            // by the catch and the method returns false.
            try {
                #region 数据校验
                // With no stock selected the method returns false without showing a message.
                if (stock == null) {
                    return false;
                }

                // A product of type "8" is refused with its own titled message.
                if (stock.productType == "8") {
                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100466"),
                                     BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }

                if (!BaseLib.GlobalFunctions.TradeLoginValidate(stock)) {
                    return false;
                }

                string validMsg = "";
                // `istradeCan` fills `validMsg` by reference, so the message shown is the one the
                // library produced for the HK market.
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockHK, ref validMsg)) {
                    System.Windows.Forms.MessageBox.Show(validMsg);
                    zdTextBox_Code.Focus();
                    return false;
                }

                // A funds record must exist for the stock's currency. Otherwise the currency
                // number is put into the message.
                if (BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(stock)==null) {
                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return false;
                }

                if (string.IsNullOrEmpty(textBox_direct.Text)) {
                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    textBox_direct.Focus();
                    return false;
                }
                #region 委托 行保合法性校验
                string directTuoPan = textBox_direct.Text;
                // The direction text box and the button pressed must agree. A BUY text with a Sell
                // press, or a SALE text with a Buy press, counts as a mismatch.
                if ((directTuoPan == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == BuySellDirection.Sell)
                    || (directTuoPan == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == BuySellDirection.Buy)) {

                    // When the user setting `common_order_auto_direct_flag` is "1", the mismatch
                    // is settled by flipping the text box to the opposite direction and its
                    // colour. With any other value the order is refused.
                    if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag"
                                        , BaseLib.GlobalValues.SelfParamSetConfig) == "1") {
                        //设置允许自动下单方向
                        if (directTuoPan == GlobalConstants.TRADE_BUYSALE_BUY) {
                            directTuoPan = GlobalConstants.TRADE_BUYSALE_SALE;
                            textBox_direct.ForeColor = GlobalValues.saleForeColor;
                        }
                        else {
                            directTuoPan = GlobalConstants.TRADE_BUYSALE_BUY;
                            textBox_direct.ForeColor = GlobalValues.buyForeColor;
                        }
                        // Writing the flipped value back changes the form, so later code and the
                        // later dispatch see the corrected direction.
                        textBox_direct.Text = directTuoPan;
                    }
                    else {
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                        textBox_direct.Focus();
                        return false;
                    }
                }
                #endregion


                if (string.IsNullOrEmpty(comboBox_OrderType_StockHK_Buy.Text)) {
                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100161"));
                    comboBox_OrderType_StockHK_Buy.Focus();
                    return false;
                }


                //contract code
                if (!string.IsNullOrEmpty(zdTextBox_Code.Text)) {
                   
                    // The code must be in the HK contract list. The name shown comes from the
                    // form's `stock` field, not from the matched list entry.
                    if (BaseLib.GlobalValues.ContractListStockHK.FirstOrDefault(p => p.FCommodityNo == zdTextBox_Code.Text) != null) {
                        textBox_StockHK_Name.Text = stock.name;
                    }
                    else {
                        textBox_StockHK_Name.Text = "";
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                        zdTextBox_Code.Focus();
                        return false;
                    }
                }
                else {
                    textBox_StockHK_Name.Text = "";
                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    zdTextBox_Code.Focus();
                    return false;
                }

                // `dPrice` stays 0 for the order types that skip price checks, and that 0 is what
                // the sell-side maximum calculation receives.
                decimal dPrice = 0.0M;

                // Quote data for the typed code. It feeds the market-price fallback and the
                // tick-size lookups.
                BaseLib.StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(zdTextBox_Code.Text);

                // The reference price falls back in steps. First the current price, then the quote
                // on the opposite side (a buy looks at the sale price), then the quote on the same
                // side, and last the previous trade price.
                decimal marketPrice = GlobalFunctions.PaseDecimal(stockInfo.currPrice);
                if (marketPrice == 0) {
                    if (directTuoPan == GlobalConstants.TRADE_BUYSALE_BUY) {
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice));
                    }
                    else {
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice));
                    }
                    if (marketPrice == 0) {
                        if (directTuoPan == GlobalConstants.TRADE_BUYSALE_BUY) {
                            marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice));
                        }
                        else {
                            marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice));
                        }
                    }
                    if (marketPrice == 0) {
                        marketPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice));
                    }
                }
                // A first tick size is taken at the reference price. A zero result turns off the
                // nominal-price band check below.
                decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(marketPrice.ToString(), stockInfo, true));

                // The inline comment marks order types "2" and "6" as exempt. For those, no price
                // is read and `dPrice` stays 0.
                if (comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" && comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6") { //市价单(意向单)不校验价格
                    //price
                    if (textBox_OrderPrice.Text.Trim().Equals("")) {
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    else if (!decimal.TryParse(textBox_OrderPrice.Text.Trim(), out dPrice)) {
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    else if (dPrice == 0.0M) {
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    else {
                        // The band is built around the stock's nominal price. It is skipped when
                        // either the nominal price or the tick size is zero.
                        decimal lastPrice = GlobalFunctions.PaseDecimal(stock.nominalPrice);
                        if (lastPrice != 0 && minPriceChange != 0) {
                            // The upper and lower limits come from `AddMinPriceChange` with +20
                            // and -20. The log text describes these as 20 price steps either side.
                            decimal maxPrice = GlobalFunctions.AddMinPriceChange(stock, lastPrice, 20);
                            decimal minPrice = GlobalFunctions.AddMinPriceChange(stock, lastPrice, -20);
                            // An out-of-band price is logged with all four prices. The message
                            // shown depends on whether the direction, possibly just flipped, is
                            // SALE.
                            if (dPrice > maxPrice || dPrice < minPrice) {
                                if (directTuoPan == GlobalConstants.TRADE_BUYSALE_SALE) {
                                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100416"));
                                    BaseLib.GlobalFunctions.logOperation("卖出价格必须是按盘价的上下20个价位内！" + "下单价格：" + dPrice + ";最新价：" + lastPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                                }
                                else {
                                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100415"));
                                    BaseLib.GlobalFunctions.logOperation("买入价格必须是按盘价的上下20个价位内！" + "下单价格：" + dPrice + ";最新价：" + lastPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                                }
                                textBox_OrderPrice.Focus();
                                return false;
                            }
                        }
                    }
                    // The tick size is fetched again at the order price itself, so the multiple
                    // test uses the tick that applies at that price level.
                    minPriceChange = GlobalFunctions.getMinPriceChange(dPrice, stockInfo, true);
                    // The price must be an exact multiple of the tick. For example, 10.05 with a
                    // tick of 0.02 leaves 0.01 and is refused, while 10.04 leaves 0 and passes. A
                    // zero tick would make this modulo throw, and the catch would then return
                    // false.
                    if ((dPrice % minPriceChange) != 0) {
                        GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍." + "委托价格=" + dPrice + ";最小跳点=" + minPriceChange + ";行情价格=" + marketPrice + ";合约跳点=" + stockInfo.minPriceChange);
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }

                    // Negative prices pass only for the `TRADE_HEYUE_TYPE_KUAQI` product type and
                    // type "D". Zero was already refused above.
                    if (stockInfo.productType != GlobalConstants.TRADE_HEYUE_TYPE_KUAQI
                        && stockInfo.productType != "D"
                        && dPrice <= 0) {
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                }
                //quantity
                string strQuantity = textBox_orderQuantity.Text.Replace(",", "");
                // Thousands separators are removed first, so "1,000" is read as 1000.
                if (strQuantity.Trim() == "") {
                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    textBox_orderQuantity.Focus();
                    return false;
                }
                else {
                    // `PaseLong` turns the text into a number. Text that yields zero or a negative
                    // value falls through to the error branch at the end.
                    long nQuantity = BaseLib.GlobalFunctions.PaseLong(strQuantity.Trim());
                    if (nQuantity > 0) {
                        // The quantity must be a whole multiple of the lot size. For example, 2500
                        // with a lot of 1000 leaves 500 and is refused. A lot size that parses to
                        // 0 skips this check. The message shown depends on the pressed direction.
                        if (GlobalFunctions.PaseInt(stock.FLotSize) != 0 && nQuantity % GlobalFunctions.PaseInt(stock.FLotSize) != 0) {
                            if (buySaleFlag == BaseLib.BuySellDirection.Sell) {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", new string[] { stock.FLotSize}));
                            }
                            else {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", new string[] { stock.FLotSize }));
                            }
                            textBox_orderQuantity.Focus();
                            // The text box is rewritten without the separators that were removed.
                            textBox_orderQuantity.Text = strQuantity;
                            return false;
                        }

                        // A sell may not exceed the library's HK maximum, which is computed for
                        // this price, quantity and selected order type.
                        if (buySaleFlag == BuySellDirection.Sell) {
                            long maxQuantity = GlobalFunctions.calMaxOrderQuantityStockHK(stock, buySaleFlag,dPrice.ToString(), nQuantity.ToString(), comboBox_OrderType_StockHK_Buy.SelectedValue.ToString());
                            if (nQuantity > maxQuantity) {
                                System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                                textBox_orderQuantity.Focus();
                                textBox_orderQuantity.Text = strQuantity;
                                return false;
                            }
                        }
                        else {
                            // A buy goes to the funds and credit check. The quantity is narrowed
                            // to int and the price is parsed again from the text box, so a market
                            // order passes whatever price text is present there.
                            int nHoldVolTotal = BaseLib.GlobalFunctions.PaseInt(strQuantity.Trim());
                            decimal dPriceTuopan = BaseLib.GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim());
                            string orderType = (comboBox_OrderType_StockHK_Buy.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                            // A false result ends the check here with no message or focus change
                            // from this method.
                            if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, nHoldVolTotal, dPriceTuopan, orderType, false)) {
                                return false;
                            }
                        }
                    }
                    else {
                        // A zero or negative quantity is refused, and the separator-free text is
                        // written back.
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                        textBox_orderQuantity.Focus();
                        textBox_orderQuantity.Text = strQuantity;
                        return false;
                    }
                }
                #endregion
                return true;
            }
            catch (Exception exx) {
                // Any exception is logged and the order is refused.
                BaseLib.GlobalFunctions.logException(exx);
                return false;
            }
        }

        /// <summary>
        /// 下单校验 AM
        /// </summary>
        /// <returns></returns>
        private bool checkDataAM(string buySaleFlag,bool isShortSell=false) {
            // This is the AM variant. The direction arrives as a string flag plus a short-sell
            // switch, and the checks run in order with the first failure ending the method.
            try {
                #region 数据校验
                if (stock == null) {
                    return false;
                }
                if (!BaseLib.GlobalFunctions.TradeLoginValidate(stock)) {
                    return false;
                }

                string validMsg = "";
                // The trading-time check uses the AM market constant, and the library's message is
                // shown as it is.
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref validMsg)) {
                    System.Windows.Forms.MessageBox.Show(validMsg);
                    zdTextBox_Code.Focus();
                    return false;
                }

                // The code is trimmed before use. An empty code is refused before any quote
                // lookup.
                string strCode = zdTextBox_Code.Text.Trim();
                if (strCode == "") {
                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    zdTextBox_Code.Focus();
                    return false;
                }
                //商品
                BaseLib.StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(strCode);

                // Unlike the HK check, the code is resolved through the HK quote lookup, and a
                // null result is refused.
                if (stockInfo == null) {
                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                    zdTextBox_Code.Focus();
                    return false;
                }

                // The type "8" check here reads the looked-up quote, not the form's `stock` field.
                if (stockInfo.productType == "8") {
                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100466"),
                                     BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }

                // The funds lookup still uses the form's `stock` field, not the looked-up quote.
                if (BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(stock)==null) {
                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return false;
                }

                if (string.IsNullOrEmpty(this.textBox_direct.Text)) {
                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    textBox_direct.Focus();
                    return false;
                }
                #region 委托 行保合法性校验
                string directTuoPan = textBox_direct.Text;
                // As in `checkDataHK`, flag "2" counts as a mismatch against a BUY text and "1"
                // against a SALE text. The same setting decides between flipping the direction and
                // refusing.
                if ((directTuoPan == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag== "2")
                    ||(directTuoPan == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag== "1")){

                    if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag"
                                        , BaseLib.GlobalValues.SelfParamSetConfig)=="1") {
                        //设置允许自动下单方向
                        if (directTuoPan == GlobalConstants.TRADE_BUYSALE_BUY) {
                            directTuoPan = GlobalConstants.TRADE_BUYSALE_SALE;
                            textBox_direct.ForeColor = GlobalValues.saleForeColor;
                        }
                        else {
                            directTuoPan = GlobalConstants.TRADE_BUYSALE_BUY;
                            textBox_direct.ForeColor = GlobalValues.buyForeColor;
                        }
                        textBox_direct.Text = directTuoPan;
                    }
                    else{
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                        textBox_direct.Focus();
                        return false;
                    }
                }
                #endregion

                decimal dPriceTuopan;
                string orderType;
                string strQuantity;
                int nQuantity;
                // Price checks run only when the first order-type entry is selected. With any
                // other entry, price, tick and band checks are all skipped.
                if (comboBox_OrderType_StockHK_Buy.SelectedIndex == 0) { //市价单(意向单)不校验价格
                    //指令类型为限价单
                    if (textBox_OrderPrice.Text.Trim() == "") {
                        System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    else {
                        // `PaseDecimal` is used instead of `TryParse`, so text that yields zero or
                        // a negative value is refused with the invalid-price message.
                        if (GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim()) <= 0) {
                            System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                            textBox_OrderPrice.Focus();
                            return false;
                        }

                        dPriceTuopan = GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim());

                        // The tick size is read at the order price. A zero tick skips the multiple
                        // test instead of dividing by zero.
                        decimal minChangePrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(dPriceTuopan.ToString(), stockInfo, true));
                        if (minChangePrice != 0) {
                            if (dPriceTuopan % minChangePrice != 0) {
                                System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                                textBox_OrderPrice.Focus();
                                return false;
                            }
                        }

                        #region 涨停 跌停
                        // The band is ±20% of the current price. For example, a current price of
                        // 10 allows 8 to 12, and both ends are accepted.
                        decimal PriceZhangTing = GlobalFunctions.PaseDecimal(stock.currPrice);
                        decimal highLimit = 0.2M;//上下浮动百分之20

                        if (PriceZhangTing > 0) {
                            if (dPriceTuopan < (PriceZhangTing - PriceZhangTing * highLimit)
                              || dPriceTuopan > (PriceZhangTing + PriceZhangTing * highLimit)) {
                                System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100456"));
                                textBox_OrderPrice.Focus();
                                return false;
                            }
                        }
                        else {
                            // When the current price is not positive, the previous close sets the
                            // band and a different message is shown. When neither price is
                            // positive, any price passes.
                            decimal OldClose = GlobalFunctions.PaseDecimal(stock.oldClose);
                            if (OldClose > 0) {
                                if (dPriceTuopan < (OldClose - OldClose * highLimit) || dPriceTuopan > (OldClose + OldClose * highLimit)) {
                                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100459"));
                                    textBox_OrderPrice.Focus();
                                    return false;
                                }
                            }
                        }
                        #endregion
                    }
                }
            
                //quantity
                strQuantity = textBox_orderQuantity.Text.Replace(",", "");
                if (strQuantity.Trim() == "") {
                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    textBox_orderQuantity.Focus();
                    return false;
                }
                // The quantity is parsed as int. No lot-size check is made on this path.
                nQuantity = GlobalFunctions.PaseInt(strQuantity.Trim());
                if (nQuantity <= 0) {
                    System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    textBox_orderQuantity.Focus();
                    textBox_orderQuantity.Text = strQuantity;
                    return false;
                }

                // The branch reads the text box, which may have been flipped above, and not the
                // `buySaleFlag` argument.
                if (textBox_direct.Text==GlobalConstants.TRADE_BUYSALE_BUY) {
                    if (isShortSell) {
                        // A buy with the short-sell switch set goes through the short-sell
                        // clearing validation.
                        if (!GlobalFunctions.StockTradeValidateClearShortSellAM(stock, nQuantity)) {
                            return false;
                        }
                    }
                    else {
                        // An ordinary buy goes to the funds and credit check with the price parsed
                        // from the text box. For non-limit orders that text was never checked.
                        dPriceTuopan = GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim());
                        orderType = (comboBox_OrderType_StockHK_Buy.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                        if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, nQuantity, dPriceTuopan, orderType, false)) {
                            return false;
                        }
                    }
                }
                else {
                    bool isMp;
                    if (isShortSell) {
                        // A short sell first passes the funds check with the last argument set to
                        // true, then the short-sell rules.
                        decimal dPriceTuopan2 = GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim());
                        string orderType2 = (comboBox_OrderType_StockHK_Buy.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                        if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, nQuantity, dPriceTuopan2, orderType2, true)) {
                            return false;
                        }

                        // When the short-sell rules fail and report `isMp` as true,
                        // `DoOrderSaleAM2` is called before the method returns false.
                        if (!GlobalFunctions.StockTradeValidateShortSellAM(stock, nQuantity, dPriceTuopan2, orderType2, out isMp)) {
                            if (isMp) {
                                DoOrderSaleAM2();
                            }
                            return false;
                        }
                    }
                    else {
                        int tickets = 0;//例举持仓判断
                        // An ordinary sell is capped by the sellable volume of the buy-direction
                        // holding for this code in the `StockNASD` holding list. With no such
                        // holding the cap is 0, so every quantity is refused.
                        BaseLib.Bean.HoldInfoDispStockHK hold = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code && p.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY);
                        if (hold != null) { tickets = GlobalFunctions.PaseInt(hold.FCanTradeVol); }
                        if (nQuantity > tickets) {
                            System.Windows.Forms.MessageBox.Show(BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                            textBox_orderQuantity.Focus();
                            textBox_orderQuantity.Text = strQuantity;
                            return false;
                        }
                    }
                }
                
                #endregion


                return true;
             
            }
            catch (Exception exx) {
                // Any exception is logged and the order is refused.
                BaseLib.GlobalFunctions.logException(exx);
                return false;
            }
        }
        #region 可下单量


        /// <summary>
        /// 计算最大可下单量
        /// </summary>
        /// <returns></returns>
        public long calMaxOrderQuantity() {
            // The result stays 0 unless a branch sets it. It is also 0 when an exception is
            // caught, because the assignment happens last.
            long calMaxQuantity = 0;
            try {
                if (stock != null) {
                    // Without a funds record for the stock's currency, the method returns 0 at
                    // once.
                    BaseLib.Bean.ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    if (zijin == null) {
                        return calMaxQuantity;
                    }

                    decimal dable = 0.0M;
                    long tempQuantity = 0;
                    decimal dPrice = 0.0M;

                    // The text box direction picks the path. BUY is sized from cash and credit,
                    // and any other value from holdings.
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                        // For types other than "2" and "6", the price comes from the price text
                        // box, and a zero price gives 0.
                        if (comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" && comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6") { //市价单(意向单)不校验价格
                            dPrice = GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text);
                            if (dPrice == 0) {
                                return calMaxQuantity;
                            }
                        }
                        else {
                            // For the exempt types, the current price is used, but the previous
                            // close replaces it when it is higher or when the current price is
                            // zero. For example, current 9.8 and close 10 gives 10. If both are
                            // zero, the method returns 0.
                            dPrice = GlobalFunctions.PaseDecimal(stock.currPrice);
                            if (dPrice == 0) {
                                dPrice = GlobalFunctions.PaseDecimal(stock.oldClose);
                            }
                            else if (GlobalFunctions.PaseDecimal(stock.oldClose) > 0 && GlobalFunctions.PaseDecimal(stock.oldClose) > dPrice) {
                                dPrice = GlobalFunctions.PaseDecimal(stock.oldClose);
                            }

                            if (dPrice == 0) {
                                return calMaxQuantity;
                            }
                        }

                        // The unit price is converted to the base currency with the funds record's
                        // rate, because the cash figures below are in the base account.
                        dable = GlobalFunctions.transferMoneyToBase(dPrice.ToString(), zijin.currencyRate);

                        //现金 必须是基础币种账户
                        var baseZijinStockHK = BaseLib.GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                        // Without the base-currency account in the HK funds list, the buy result
                        // stays 0.
                        if (baseZijinStockHK != null) {
                            // The account's cash figure is stored on the form as a side effect of
                            // each buy-side calculation.
                            this.Basecashable = baseZijinStockHK.cashable;
                            decimal cashable = GlobalFunctions.PaseDecimal(baseZijinStockHK.cashable);
                            decimal legelHold = GlobalFunctions.PaseDecimal(stock.FMortgagePercent);
                            decimal rQuotaRemaining = GlobalFunctions.PaseDecimal(baseZijinStockHK.tradeLimit);
                            decimal markedNotonal = GlobalFunctions.PaseDecimal(baseZijinStockHK.FMortgageMoney);
                            decimal todayTotal = GlobalFunctions.PaseDecimal(baseZijinStockHK.todayTotal);
                            // The marked amount adds the amount the library reports for working
                            // orders that have not been filled.
                            markedNotonal += GlobalFunctions.getGuaDanMortgageMoneyStockAll();//累加挂单的港股未成交普通委托标记
                            decimal RealCashable = cashable;
                            // The package type "1" and "2" branches compute a raw quantity. For
                            // any other package type it stays 0.
                            if (GlobalValues.PackageTypeStockHK == "1") {
                                if (GlobalValues.userTypeStockHK != "M") {
                                    rQuotaRemaining = GlobalFunctions.PaseDecimal(baseZijinStockHK.tradeLimit);
                                    // For example, cash 10000, a mortgage percent of 0.5 and a
                                    // unit price of 10 give 10000 / 0.5 / 10 = 2000 shares, with a
                                    // new marked amount of 10 × 2000 × 0.5 = 10000. A mortgage
                                    // percent of 1 or a zero unit price divides by zero, and the
                                    // catch leaves the result at 0.
                                    long rSaleMaxVol = (long)(RealCashable / (1M - legelHold) / dable);
                                    decimal nextMarkedNotonal = dable * rSaleMaxVol * legelHold;
                                    // The cash-based amount is used only when the trade limit
                                    // covers the existing marked amount plus the new one.
                                    // Otherwise the quantity becomes (today total + limit) / unit
                                    // price.
                                    if (rQuotaRemaining >= markedNotonal + nextMarkedNotonal)//判断剩余授信大于标记额加最大可下量的标记额
                                    {
                                        tempQuantity = rSaleMaxVol;
                                    }
                                    else {
                                        tempQuantity = (int)((todayTotal + rQuotaRemaining) / dable);
                                    }
                                }
                                else {
                                    // For user type "M" the formula is the same, but the limit
                                    // comes from `MarginLimit` instead of `tradeLimit`.
                                    int rSaleMaxVol = (int)(RealCashable / (1M - legelHold) / dable);
                                    decimal nextMarkedNotonal = dable * rSaleMaxVol * legelHold;

                                    rQuotaRemaining = GlobalFunctions.PaseDecimal(baseZijinStockHK.MarginLimit);
                                    if (rQuotaRemaining >= markedNotonal + nextMarkedNotonal)//判断剩余授信大于标记额加最大可下量的标记额
                                    {
                                        tempQuantity = rSaleMaxVol;
                                    }
                                    else {
                                        tempQuantity = (int)((todayTotal + rQuotaRemaining) / dable);
                                    }
                                }
                            }
                            else if (GlobalValues.PackageTypeStockHK == "2") {
                                if (GlobalValues.userTypeStockHK != "M") {
                                    // For package type "2" and users other than "M", the quantity
                                    // is plain cash divided by the unit price, with no mortgage
                                    // adjustment.
                                    tempQuantity = (int)(RealCashable / dable);
                                }
                                else {
                                    //交易员计算可下单量 要 加可标记额。

                                    int rSaleMaxVol = (int)(RealCashable / (1M - legelHold) / dable);
                                    decimal nextMarkedNotonal = dable * rSaleMaxVol * legelHold;
                                    // For users of type "M", the limit in the comparison is the
                                    // account's `credit` value.
                                    rQuotaRemaining = GlobalFunctions.PaseDecimal(baseZijinStockHK.credit);
                                    if (rQuotaRemaining >= markedNotonal + nextMarkedNotonal)   //判断剩余授信大于标记额加最大可下量的标记额
                                    {
                                        tempQuantity = rSaleMaxVol;
                                    }
                                    else {
                                        tempQuantity = (int)((todayTotal + rQuotaRemaining) / dable);
                                    }
                                }
                            }

                            // The quantity is rounded down to a whole lot. For example, 2000 with
                            // a lot of 300 becomes 2000 − 200 = 1800. A lot size that parses to 0
                            // leaves it unchanged.
                            if (GlobalFunctions.PaseInt(stock.FLotSize) != 0) { //最小固定张数
                                calMaxQuantity = tempQuantity - tempQuantity % GlobalFunctions.PaseInt(stock.FLotSize);
                            }
                            else {
                                calMaxQuantity = tempQuantity;
                            }
                        }
                    }
                    else {
                        // A sell is sized from the first holding in the `StockHKEX` list with this
                        // code. Unlike the AM check, direction is not filtered. With no holding
                        // the result is 0.
                        BaseLib.Bean.HoldInfoDispStockHK hold = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                        if (hold != null) { calMaxQuantity = GlobalFunctions.PaseInt(hold.FCanTradeVol); }
                    }
                }
            }
            catch (Exception exx) {
                // The exception is logged and the value assigned so far is returned, which is 0
                // unless the final assignment was reached.
                BaseLib.GlobalFunctions.logException(exx);
            }
            return calMaxQuantity;
        }
        /// <summary>
        /// 更新最大可下单数
        /// </summary>
        public void updateMaxOrderQuantity() {
            // Updates the four maximum-volume labels. This method does not use
            // `calMaxOrderQuantity`.
            try {
                #region 香港最大可下单量进行更新
                if (stock != null){
                    // Nothing is updated unless a stock is selected and the package type is "1".
                    // Otherwise the labels keep their old text.
                    if (GlobalValues.PackageTypeStockHK == "1"){
                        long maxBuyOrderQuantity = 0;
                        // The buy maximum uses order type "1" and the raw price text, with only
                        // commas removed from the quantity.
                        maxBuyOrderQuantity = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Buy,
                            this.textBox_OrderPrice.Text, this.textBox_orderQuantity.Text.Replace(",", ""), "1");
                        // A buy maximum of zero or less clears the label instead of showing 0.
                        if (maxBuyOrderQuantity > 0) {
                            this.lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol")
                                                        + maxBuyOrderQuantity;
                        }
                        else {
                            this.lbl_BuyMaxVol.Text ="";
                        }
                        //卖要根据张数计算最大可下单量
                        long maxSaleOrderQuantity = 0;
                        // The sell maximum is shown even when it is 0.
                        maxSaleOrderQuantity = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Sell,
                            this.textBox_OrderPrice.Text, this.textBox_orderQuantity.Text.Replace(",", ""), "1");
                        this.lbl_SaleMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol")
                                                    + maxSaleOrderQuantity;
                        // The short-sell figures use the order type currently selected in the
                        // combo box. If nothing is selected, the cast yields null and the catch
                        // logs the exception.
                        string orderType = (comboBox_OrderType_StockHK_Buy.SelectedItem as BaseLib.Bean.ComboboxInfo).value;
                        //卖空可卖空量
                        long shortSellMaxVol = GlobalFunctions.CalMaxOrderQuantityStockSellEmpty(stock, "1",
                                            this.textBox_OrderPrice.Text, this.textBox_orderQuantity.Text.Replace(",", ""), orderType);
                        // Mode "1" gives the open short-sell maximum, and mode "2" below gives the
                        // maximum for closing a short sell.
                        label_shortSell_maxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_label_shortSell_maxVol")
                                                    + shortSellMaxVol;
                        //平仓卖空可下订单量
                        long closeShortSellMaxVol = GlobalFunctions.CalMaxOrderQuantityStockSellEmpty(stock, "2",
                                this.textBox_OrderPrice.Text, this.textBox_orderQuantity.Text.Replace(",", ""), orderType);
                        label_clearShortSell_maxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_label_clearShortSell_maxVol")
                                                    + closeShortSellMaxVol;
                    }
                }
                #endregion
            }
            catch (Exception exx) {
                // A failure is logged, and any labels already updated keep their new text.
                BaseLib.GlobalFunctions.logException(exx);
            }
        }
        #endregion
    }
}
