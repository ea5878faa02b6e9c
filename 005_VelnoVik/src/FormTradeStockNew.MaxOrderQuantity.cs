/*
 * Validates the order-entry form for two stock markets and computes the largest quantity that can
 * be ordered, for display. checkDataHK and checkDataAM check the form in a fixed order: login and
 * market availability, the funds record, direction, order type and price, quantity, and then fund
 * or holding limits. On the first failure each shows a message, focuses the control at fault and
 * returns false. Both read the shared `stock` field and the form controls, and either may rewrite
 * the direction box. calMaxOrderQuantity works out a buy quantity from cash and limits, or a sell
 * quantity from holdings; updateMaxOrderQuantity fills the max-quantity labels through
 * GlobalFunctions helpers.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System.Linq;
using TelnoRio.Common;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.Utils.WXPaint;

using FenneLio;
using System.Drawing.Printing;

namespace VelnoVik
{
    public partial class FormTradeStockNew : DummyDoc, FormInterface
    {
        /// <summary>
        /// 检查界面数据是否合法
        /// </summary>
        /// <returns>是否合法数据</returns>
        bool checkDataHK(BuySellDirection buySaleFlag)
        {
            // Any exception raised by these checks is logged by the catch at the end and reported
            // as invalid input. Callers therefore only ever get true or false from this method.
            // For example, calling ToString on a null SelectedValue of the order type combo ends
            // here.
            try
            {
                // `stock` is the form's current instrument and every later check reads it, so
                // without it the method returns false at once and shows no message.
                if (stock == null) { return false; }
                // Instruments whose productType is "8" are refused with a titled message box,
                // before any login or market check runs.
                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                // When the login check fails, this method itself shows nothing and just returns
                // false.
                if (!GlobalFunctions.TradeLoginValidate(stock)) { return false; }

                string strErrInfo = "";
                // istradeCan fills strErrInfo through ref with the text shown when the HK market
                // type cannot be traded; focus then goes back to the code box.
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockHK, ref strErrInfo))
                {
                    MessageBox.Show(strErrInfo);
                    zdTextBox_Code.Focus();
                    return false;
                }
                // Without a funds record for the stock, no later funds check can be made. The
                // message is formatted with stock.currencyNo.
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return false;
                }

                #region 买卖方向
                // Direction is read from the text box rather than taken from buySaleFlag, so an
                // empty box stops validation.
                if (string.IsNullOrEmpty(textBox_direct.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    textBox_direct.Focus();
                    return false;
                }
                string strDirection = textBox_direct.Text;
                // The direction box disagrees with the button pressed (buySaleFlag). If the
                // self-parameter setting common_order_auto_direct_flag is "1", the box is flipped
                // to match the button and recoloured, and the flipped value is used from here on.
                // Otherwise the mismatch is rejected. Example: the box shows the buy text and Sell
                // is pressed, so the box becomes the sale text in saleForeColor.
                if ((strDirection == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == BuySellDirection.Sell) ||
                    (strDirection == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == BuySellDirection.Buy))
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        if (strDirection == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            strDirection = GlobalConstants.TRADE_BUYSALE_SALE;
                            textBox_direct.ForeColor = GlobalValues.saleForeColor;
                        }
                        else
                        {
                            strDirection = GlobalConstants.TRADE_BUYSALE_BUY;
                            textBox_direct.ForeColor = GlobalValues.buyForeColor;
                        }
                        textBox_direct.Text = strDirection;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                        textBox_direct.Focus();
                        return false;
                    }
                }
                #endregion

                #region 交易类型
                // Only checks that some order type is chosen; its SelectedValue decides below
                // whether a price is required.
                if (string.IsNullOrEmpty(comboBox_OrderType_StockHK_Buy.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100161"));
                    comboBox_OrderType_StockHK_Buy.Focus();
                    return false;
                }
                #endregion

                #region 交易商品
                if (!string.IsNullOrEmpty(zdTextBox_Code.Text))
                {
                    // The typed code must appear in GlobalValues.ContractListStockHK. The match
                    // itself is used only as an existence test.
                    CommonClassLib.ContractStockHK stockHKInfo = GlobalValues.ContractListStockHK.FirstOrDefault(p => p.FCommodityNo == zdTextBox_Code.Text);
                    if (stockHKInfo != null)
                    {
                        // The name box shows the name of the form's `stock` field, not the name of
                        // the matched list entry.
                        textBox_StockHK_Name.Text = stock.name;
                    }
                    else
                    {
                        textBox_StockHK_Name.Text = "";
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                        zdTextBox_Code.Focus();
                        return false;
                    }
                }
                else
                {
                    textBox_StockHK_Name.Text = "";
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    zdTextBox_Code.Focus();
                    return false;
                }
                #endregion

                #region 委托价格
                // orderPrice stays 0 for order types "2" and "6", which skip every price check.
                // That 0 is later passed to the sell-side max-quantity check.
                decimal orderPrice = 0;
                StockInfo contract = GlobalFunctions.getStockInfoStockHK(zdTextBox_Code.Text);
                decimal dNowPrice = GlobalFunctions.PaseDecimal(contract.currPrice);
                // Fallback chain for the reference price when currPrice parses to 0. A buy first
                // tries the sell-side quote and a sell the buy-side quote, then the opposite side,
                // then oldTradePrice. Example: a buy with currPrice 0, salePrice parsing to 0 and
                // buyPrice 10.5 ends with dNowPrice 10.5. The result feeds the first tick lookup
                // and the tick log line.
                if (dNowPrice == 0)
                {
                    if (strDirection == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        dNowPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(contract.salePrice));//卖盘价
                    }
                    else
                    {
                        dNowPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(contract.buyPrice));//买盘价
                    }
                    if (dNowPrice == 0)
                    {
                        if (strDirection == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            dNowPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(contract.buyPrice)); //买盘价
                        }
                        else
                        {
                            dNowPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(contract.salePrice));//卖盘价
                        }
                    }
                    if (dNowPrice == 0)
                    {
                        dNowPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(contract.oldTradePrice));//昨结算          
                    }
                }

                //获取最小变动跳点
                decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(dNowPrice.ToString(), contract));

                // Order types "2" and "6" skip the whole price section. Every other type needs a
                // non-empty, non-zero price that lies in the band and is aligned to the tick.
                if (comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" &&
                    comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                {
                    // A blank price is rejected before parsing so that a different message is
                    // shown than for text that is not a number.
                    if (textBox_OrderPrice.Text.Trim().Equals(""))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }

                    //委托价格只能是数字
                    if (!Decimal.TryParse(textBox_OrderPrice.Text.Trim(), out orderPrice) ||
                        orderPrice == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }

                    //限制委托价格浮动，按盘价上下20个价位
                    decimal newPrice = GlobalFunctions.PaseDecimal(stock.nominalPrice);//最新价
                    // The band is built around stock.nominalPrice, not dNowPrice. It is skipped
                    // when either the nominal price or the tick is 0. The bounds are 20 steps up
                    // and 20 steps down through AddMinPriceChange. Example: with a flat 0.01 step
                    // and a nominal price of 10.00, prices from 9.80 to 10.20 pass and 10.21
                    // fails.
                    if (newPrice != 0 && minPriceChange != 0)
                    {
                        decimal maxPrice = GlobalFunctions.AddMinPriceChange(stock, newPrice, 20);
                        decimal minPrice = GlobalFunctions.AddMinPriceChange(stock, newPrice, -20);
                        if (orderPrice > maxPrice ||
                            orderPrice < minPrice)
                        {
                            // The message and the operation log text depend on the direction. Both
                            // logs record the order, nominal, max and min prices to help trace
                            // rejected orders.
                            if (strDirection == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100416"));
                                GlobalFunctions.logOperation("卖出价格必须是按盘价的上下20个价位内！下单价格：" + orderPrice + ";最新价：" + newPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100415"));
                                GlobalFunctions.logOperation("买入价格必须是按盘价的上下20个价位内！下单价格：" + orderPrice + ";最新价：" + newPrice + ";最大价：" + maxPrice + ";最小价：" + minPrice);
                            }
                            textBox_OrderPrice.Focus();
                            return false;
                        }
                    }

                    //行情价格最小变动跳点（提单）
                    minPriceChange = GlobalFunctions.getMinPriceChange(orderPrice, contract);
                    // The tick is looked up again for the order price itself, and the price must
                    // be an exact multiple of it. Example: tick 0.05 and price 10.03 give 10.03 %
                    // 0.05 = 0.03, so it is rejected; 10.05 passes. A tick of 0 throws
                    // DivideByZeroException, and the catch then returns false.
                    if (orderPrice % minPriceChange != 0)
                    {
                        GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍."
                            + "委托价格=" + orderPrice
                            + ";最小跳点=" + minPriceChange
                            + ";行情价格=" + dNowPrice
                            + ";合约跳点=" + contract.minPriceChange);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    // Contracts of the KUAQI type or type "D" are exempt from this check. TryParse
                    // above already rejects 0, so this only catches negative prices.
                    if (contract.productType != GlobalConstants.TRADE_HEYUE_TYPE_KUAQI &&
                        contract.productType != "D" &&
                        orderPrice <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                }
                #endregion

                #region 委托数量
                // Thousands separators are removed before parsing. On later failures sVol is
                // written back into the box, so the commas disappear from it.
                string sVol = textBox_orderQuantity.Text.Replace(",", "");
                if (sVol.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    textBox_orderQuantity.Focus();
                    return false;
                }
                // vol <= 0 covers both zero and negative parse results, which get a message of
                // their own.
                long vol = GlobalFunctions.PaseLong(sVol.Trim());
                if (vol <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    textBox_orderQuantity.Focus();
                    textBox_orderQuantity.Text = sVol;
                    return false;
                }
                // The quantity must be a whole number of lots. Example: FLotSize "500" with vol
                // 1200 gives 1200 % 500 = 200, so it is rejected; 1500 passes. A lot size that
                // parses to 0 skips this check. The message key depends on the direction and is
                // formatted with the lot size.
                if (GlobalFunctions.PaseInt(stock.FLotSize) != 0 && vol % GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                {
                    string[] strMsg = new string[1];
                    strMsg[0] = stock.FLotSize;
                    if (buySaleFlag == BuySellDirection.Sell)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", strMsg));
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", strMsg));
                    }
                    textBox_orderQuantity.Focus();
                    textBox_orderQuantity.Text = sVol;
                    return false;
                }
                #endregion

                #region 是否结算组
                #region 不分账户
                //买卖方向是否不分账户的平仓
                if (buySaleFlag == BuySellDirection.Sell)
                {
                    // Sell orders end in this block. The quantity may not exceed
                    // calMaxOrderQuantityStockHK for the sell side, which is given orderPrice (0
                    // for types "2"/"6"), vol and the selected order type. No funds check follows
                    // for sells.
                    if (vol > GlobalFunctions.calMaxOrderQuantityStockHK(
                            stock,
                            buySaleFlag,
                            orderPrice.ToString(),
                            vol.ToString(),
                            comboBox_OrderType_StockHK_Buy.SelectedValue.ToString()))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                        textBox_orderQuantity.Focus();
                        textBox_orderQuantity.Text = sVol;
                        return false;
                    }
                    return true;
                }
                #endregion

                #region 检查结算组买卖开仓资金
                // Buy orders are checked here. The price is parsed again from the text box, not
                // taken from orderPrice, so types "2"/"6" pass whatever text is in the box. The
                // order type comes from the value of the selected ComboboxInfo.
                int orderVol = GlobalFunctions.PaseInt(sVol.Trim());
                decimal price = GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim());
                string orderType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                // The last argument is false for this plain buy; checkDataAM passes true only for
                // a short sell. A failure returns false without any message from this method.
                if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, orderVol, price, orderType, false))
                {
                    return false;
                }
                #endregion
                #endregion
                // Reached only by a buy that passed the funds check; sells return inside the block
                // above.
                return true;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
                return false;
            }
        }

        /// <summary>
        /// 检查界面数据是否合法
        /// </summary>
        /// <param name="buySaleFlag">买卖方向</param>
        /// <param name="isShortSell">是否沽空</param>
        /// <returns>是否合法数据</returns>
        bool checkDataAM(String buySaleFlag, bool isShortSell = false)
        {
            // As in checkDataHK, exceptions are logged and reported as invalid input.
            try
            {
                // The order differs from checkDataHK: the login and AM market checks run before
                // the code, existence and product-type checks.
                if (!GlobalFunctions.TradeLoginValidate(stock)) { return false; }

                string strErrInfo = "";
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref strErrInfo))
                {
                    MessageBox.Show(strErrInfo);
                    zdTextBox_Code.Focus();
                    return false;
                }

                #region 商品代码不能为空
                // The code is trimmed here, while checkDataHK compares the untrimmed text.
                string contractNo = zdTextBox_Code.Text.Trim();
                if (contractNo == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    zdTextBox_Code.Focus();
                    return false;
                }
                #endregion 商品代码不能为空

                #region 是否存在该品种
                // The AM check uses the same getStockInfoStockHK lookup. Unlike checkDataHK, a
                // null result is reported as an unknown code.
                StockInfo contractInfo = GlobalFunctions.getStockInfoStockHK(contractNo);
                if (contractInfo == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                    zdTextBox_Code.Focus();
                    return false;
                }
                // The same product-type "8" refusal as in checkDataHK, but applied to the
                // looked-up contract rather than to `stock`.
                if (contractInfo.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                #endregion 是否存在该品种

                #region 结算组中是否存在资金信息(没取到结算组资金表)
                // The funds lookup and later limit checks use the form field `stock`, not
                // contractInfo. They only match the typed code if `stock` was set for that code.
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return false;
                }
                #endregion

                #region 买卖方向
                if (string.IsNullOrEmpty(textBox_direct.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    textBox_direct.Focus();
                    return false;
                }
                string strDirection = textBox_direct.Text;
                // buySaleFlag is a string here: "2" conflicts with the buy text and "1" with the
                // sale text. The auto-flip setting then works as in checkDataHK.
                if ((strDirection == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == "2") ||
                    (strDirection == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == "1"))
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        if (strDirection == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            strDirection = GlobalConstants.TRADE_BUYSALE_SALE;
                            textBox_direct.ForeColor = GlobalValues.saleForeColor;
                        }
                        else
                        {
                            strDirection = GlobalConstants.TRADE_BUYSALE_BUY;
                            textBox_direct.ForeColor = GlobalValues.buyForeColor;
                        }
                        textBox_direct.Text = strDirection;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                        textBox_direct.Focus();
                        return false;
                    }
                }
                #endregion

                #region 上下10个涨跌停板
                // Price checks run only when the first order type (index 0) is selected; any other
                // index skips them entirely.
                if (comboBox_OrderType_StockHK_Buy.SelectedIndex == 0)
                {
                    if (textBox_OrderPrice.Text.Trim() == "")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    // A zero or negative parsed price gets a different message from an empty box.
                    if (GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim()) <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    // The tick is looked up for the entered price and the price must be a multiple
                    // of it. Example: tick 0.01 and price 3.125 leave a remainder of 0.005, so it
                    // is rejected. A tick of 0 throws, and the catch returns false.
                    decimal orderPrice = GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim());//默认委托价格                  
                    //获取最小变动单位
                    decimal minPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(orderPrice.ToString(), contractInfo));
                    //限制委托价格最小变动单位（提单）
                    if (orderPrice % minPriceChange != 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    // The band is ±20% of stock.currPrice (priceFuDong 0.2). Example: currPrice 50
                    // allows 40 to 60, so 61 is rejected.
                    decimal dNowPrice = GlobalFunctions.PaseDecimal(stock.currPrice);//现价下超过上下10个涨板
                    decimal priceFuDong = new decimal(0.2);
                    if (dNowPrice > 0)
                    {
                        if (orderPrice < dNowPrice - dNowPrice * priceFuDong ||
                            orderPrice > dNowPrice + dNowPrice * priceFuDong)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100456"));
                            textBox_OrderPrice.Focus();
                            return false;
                        }
                    }
                    // oldClose is used as the base only when currPrice is not positive, with the
                    // same ±20%. For example oldClose 10 allows 8 to 12. When both are 0 no band
                    // check is made.
                    decimal dClearPrice = GlobalFunctions.PaseDecimal(stock.oldClose);//昨日结算
                    if (dNowPrice <= 0 && dClearPrice > 0)
                    {
                        if (orderPrice < dClearPrice - dClearPrice * priceFuDong ||
                            orderPrice > dClearPrice + dClearPrice * priceFuDong)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100459"));
                            textBox_OrderPrice.Focus();
                            return false;
                        }
                    }
                }
                #endregion

                #region 委托数量
                // Commas are removed as in checkDataHK, but the quantity is parsed as int and
                // there is no lot-size check.
                string sVol = textBox_orderQuantity.Text.Replace(",", "");
                if (sVol.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    textBox_orderQuantity.Focus();
                    return false;
                }
                int vol = GlobalFunctions.PaseInt(sVol.Trim());
                if (vol <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    textBox_orderQuantity.Focus();
                    textBox_orderQuantity.Text = sVol;
                    return false;
                }
                #endregion

                #region 是否结算组
                // The final branch reads textBox_direct.Text, which may have been flipped above,
                // not buySaleFlag. A buy with isShortSell set is judged only by
                // StockTradeValidateClearShortSellAM, and the funds check is skipped.
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    if (isShortSell)
                    {
                        if (!GlobalFunctions.StockTradeValidateClearShortSellAM(stock, vol)) { return false; }
                        return true;
                    }
                    else
                    {
                        // A plain buy goes through the funds check with the short-sell argument
                        // false.
                        decimal price = GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim());
                        string orderType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                        if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, vol, price, orderType, false)) { return false; }
                    }
                    return true;
                }
                else
                {
                    if (isShortSell)
                    {
                        // A short sell first passes the funds check with the short-sell argument
                        // true, and then StockTradeValidateShortSellAM.
                        decimal price = GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim());
                        string orderType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                        if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stock, vol, price, orderType, true))
                        {
                            return false;
                        }

                        bool isClearFlag;
                        bool retFlag = GlobalFunctions.StockTradeValidateShortSellAM(
                            stock, vol, price, orderType, out isClearFlag);

                        if (retFlag) { return true; }
                        else
                        {
                            // When the short-sell check fails and reports isClearFlag,
                            // DoOrderSaleAM2 is called as a side effect of validation before false
                            // is returned.
                            if (isClearFlag)
                            {
                                DoOrderSaleAM2();
                            }
                            return false;
                        }
                    }
                    else
                    {
                        // A plain sell is capped by the available volume in
                        // StockNASD.ChiCangDataList with the same code and HOLD_DIRECTORY_BUY
                        // direction. Without such a holding holdVol stays 0, so any positive
                        // quantity is rejected. Example: FCanTradeVol "300" with vol 400 fails.
                        int holdVol = 0;
                        #region 根据当前商品代码、买卖方向获取持仓信息
                        HoldInfoDispStockHK holdInfoStockHK = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code && p.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY);
                        if (holdInfoStockHK != null)
                        {
                            holdVol = GlobalFunctions.PaseInt(holdInfoStockHK.FCanTradeVol);//可用持仓数量
                        }
                        if (vol > holdVol)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                            textBox_orderQuantity.Focus();
                            textBox_orderQuantity.Text = sVol;
                            return false;
                        }
                        #endregion
                    }
                }
                #endregion 是否结算组
                // Reached only by a plain sell within the holding; the other branches return
                // earlier.
                return true;
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
                return false;
            }
        }
        /// <summary>
        /// 计算最大可下单数量
        /// </summary>
        /// <returns></returns>   
        public long calMaxOrderQuantity()
        {
            // Returns 0 when there is no stock, no funds record, no usable price, no base account
            // or an exception. Only the two price failures also clear label_max_ordervol.
            long retValue = 0;
            try
            {
                if (stock != null)
                {
                    ZiJinInfo ziJinData = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    if (ziJinData == null) { return retValue; }
                    decimal orderPrice = 0;
                    decimal orderMoney = 0;
                    long maxVol = 0;
                    #region 买卖方向
                    // Any direction text other than the buy constant takes the holdings branch
                    // below.
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        // Types other than "2"/"6" use the entered price; a zero price clears the
                        // label and returns 0.
                        if (comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "2" &&
                            comboBox_OrderType_StockHK_Buy.SelectedValue.ToString() != "6")
                        {
                            orderPrice = GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text);
                            if (orderPrice == 0)
                            {
                                label_max_ordervol.Text = "";
                                return retValue;
                            }
                        }
                        else
                        {
                            // For types "2"/"6" the price is currPrice, or oldClose when currPrice
                            // is 0. When both are positive the larger is used. Example: currPrice
                            // 9.8 and oldClose 10.2 give 10.2.
                            orderPrice = GlobalFunctions.PaseDecimal(stock.currPrice);
                            if (orderPrice == 0)
                            {
                                orderPrice = GlobalFunctions.PaseDecimal(stock.oldClose);
                            }
                            else
                            {
                                if (GlobalFunctions.PaseDecimal(stock.oldClose) > 0 &&
                                    GlobalFunctions.PaseDecimal(stock.oldClose) > orderPrice)
                                {
                                    orderPrice = GlobalFunctions.PaseDecimal(stock.oldClose);
                                }
                            }
                            if (orderPrice == 0)
                            {
                                label_max_ordervol.Text = "";
                                return retValue;
                            }
                        }
                        // orderMoney is the per-share price converted by transferMoneyToBase with
                        // the stock's funds currencyRate. Every quantity below divides by it.
                        orderMoney = GlobalFunctions.transferMoneyToBase(orderPrice.ToString(), ziJinData.currencyRate);

                        // Cash and limits come from the base account entry in
                        // ZiJinDataListStockHK, not from ziJinData. Without that entry the result
                        // stays 0.
                        ZiJinInfo zijinInfo = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo);
                        #region 港股
                        if (zijinInfo != null)
                        {
                            // Basecashable is updated with the raw cashable string whenever a base
                            // account is found.
                            Basecashable = zijinInfo.cashable;
                            decimal cashable = GlobalFunctions.PaseDecimal(zijinInfo.cashable);
                            // The mortgage percent acts as a fraction: each bought share adds
                            // orderMoney times this rate to the mortgage total.
                            decimal sheFangRate = GlobalFunctions.PaseDecimal(stock.FMortgagePercent);//涉及比例
                            decimal tradeLimit = GlobalFunctions.PaseDecimal(zijinInfo.tradeLimit);
                            decimal mortgageMoney = GlobalFunctions.PaseDecimal(zijinInfo.FMortgageMoney);
                            // The existing mortgage total is the account's FMortgageMoney plus the
                            // amount from getGuaDanMortgageMoneyStockAll.
                            mortgageMoney += GlobalFunctions.getGuaDanMortgageMoneyStockAll();

                            decimal freeMoney = cashable;
                            // Package "1" with a non-"M" user: the candidate is cashable / (1 -
                            // rate) / orderMoney, truncated. It is kept if tradeLimit covers the
                            // existing mortgage plus the new one. Example: cashable 10000, rate
                            // 0.5, orderMoney 10 give 2000 and a new mortgage of 10000. With
                            // tradeLimit 15000 and 3000 existing, 15000 >= 13000, so the result is
                            // 2000. A rate of 1 divides by zero and the catch leaves 0.
                            if (GlobalValues.PackageTypeStockHK == "1")
                            {
                                if (GlobalValues.userTypeStockHK != "M")
                                {
                                    tradeLimit = GlobalFunctions.PaseDecimal(zijinInfo.tradeLimit);
                                    long maxVol1 = (long)(freeMoney / (1 - sheFangRate) / orderMoney);
                                    decimal dMortgageMoney = orderMoney * maxVol1 * sheFangRate;
                                    if (tradeLimit >= mortgageMoney + dMortgageMoney)
                                    {
                                        maxVol = maxVol1;
                                    }
                                    else
                                    {
                                        // Fallback when the limit is exceeded: (todayTotal +
                                        // tradeLimit) / orderMoney, truncated through an int cast.
                                        maxVol = (int)((GlobalFunctions.PaseDecimal(zijinInfo.todayTotal) + tradeLimit) / orderMoney);//结存+交收=可用
                                    }
                                }
                                else
                                {
                                    // A "M" user under package "1" uses the same formula, but the
                                    // limit is MarginLimit and the candidate is truncated to int.
                                    int maxVol1 = (int)(freeMoney / (1 - sheFangRate) / orderMoney);
                                    decimal dMortgageMoney = orderMoney * maxVol1 * sheFangRate;
                                    tradeLimit = GlobalFunctions.PaseDecimal(zijinInfo.MarginLimit);//交收
                                    if (tradeLimit >= mortgageMoney + dMortgageMoney)
                                    {
                                        maxVol = maxVol1;
                                    }
                                    else
                                    {
                                        maxVol = (int)((GlobalFunctions.PaseDecimal(zijinInfo.todayTotal) + tradeLimit) / orderMoney);//结存+交收=可用
                                    }
                                }
                            }
                            else if (GlobalValues.PackageTypeStockHK == "2")
                            {
                                // Under package "2" a non-"M" user gets simply cashable /
                                // orderMoney. A "M" user uses the mortgage formula with credit as
                                // the limit. Any other package value leaves maxVol at 0.
                                if (GlobalValues.userTypeStockHK != "M")
                                {
                                    maxVol = (int)(freeMoney / orderMoney);
                                }
                                else
                                {
                                    int maxVol1 = (int)(freeMoney / (1 - sheFangRate) / orderMoney);
                                    decimal dMortgageMoney = orderMoney * maxVol1 * sheFangRate;
                                    tradeLimit = GlobalFunctions.PaseDecimal(zijinInfo.credit);//信用
                                    if (tradeLimit >= mortgageMoney + dMortgageMoney)
                                    {
                                        maxVol = maxVol1;
                                    }
                                    else
                                    {
                                        maxVol = (int)((GlobalFunctions.PaseDecimal(zijinInfo.todayTotal) + tradeLimit) / orderMoney);//结存+交收=可用
                                    }
                                }
                            }
                            // The result is rounded down to whole lots. Example: maxVol 2000 and
                            // lot 300 give 2000 - 200 = 1800. A lot size of 0 leaves it as is.
                            if (GlobalFunctions.PaseInt(stock.FLotSize) != 0)
                            {
                                retValue = maxVol - (maxVol % GlobalFunctions.PaseInt(stock.FLotSize)); //港美股持仓展示都是整数所以可消除小数点计算
                            }
                            else
                            {
                                retValue = maxVol;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // The sell side reads StockHKEX holdings matched by code only, with no
                        // direction filter, and returns their available volume.
                        HoldInfoDispStockHK holdInfoStockHK = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                        if (holdInfoStockHK != null)
                        {
                            retValue = GlobalFunctions.PaseInt(holdInfoStockHK.FCanTradeVol); //港美股持仓展示都是整数所以可消除小数点计算
                        }
                    }
                    #endregion 买卖方向
                }
            }
            catch (Exception err)
            {
                GlobalFunctions.logException(err);
            }
            // The single exit returns 0 on every failure path that did not return early.
            return retValue;
        }

        /// <summary>
        /// The labels are refreshed only for package "1"; otherwise they keep their old text. The
        /// buy and sell maxima always pass order type "1", while the short-sell maxima use the
        /// selected type.
        /// </summary>
        public void updateMaxOrderQuantity()
        {
            try
            {
                if (stock != null && GlobalValues.PackageTypeStockHK == "1")
                {
                    long max = 0;
                    #region 买最大可下单数量
                    max = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Buy, textBox_OrderPrice.Text,
                                      textBox_orderQuantity.Text.Replace(",", ""),
                                      "1");
                    // The buy label is blanked when the max is 0 or less, but the sell label
                    // always shows its number, even 0.
                    if (max > 0)
                    {
                        lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol") + max;
                    }
                    else
                    {
                        lbl_BuyMaxVol.Text = "";
                    }
                    #endregion 买入最大可下单数量

                    #region 卖最大可下单数量
                    max = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Sell, textBox_OrderPrice.Text,
                                      textBox_orderQuantity.Text.Replace(",", ""),
                                      "1");
                    lbl_SaleMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol") + max;
                    #endregion 卖最大可下单数量

                    #region 根据买卖方向，显示相应的最大量label
                    // label_max_ordervol copies the label for the side shown in the direction box;
                    // any text other than the buy constant is treated as sell.
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        label_max_ordervol.ForeColor = GlobalValues.buyForeColor;
                        label_max_ordervol.Text = lbl_BuyMaxVol.Text;
                    }
                    else
                    {
                        label_max_ordervol.ForeColor = GlobalValues.saleForeColor;
                        label_max_ordervol.Text = lbl_SaleMaxVol.Text;
                    }
                    #endregion

                    #region 沽空最大可下单数量
                    // If the selected item is not a ComboboxInfo, `as` gives null and reading
                    // value throws. The labels set above keep their new text.
                    string orderType = (comboBox_OrderType_StockHK_Buy.SelectedItem as ComboboxInfo).value;
                    // Flag "1" gives the short-sell maximum and flag "2" below gives the
                    // clear-short-sell maximum, from the same price and quantity text.
                    max = GlobalFunctions.CalMaxOrderQuantityStockSellEmpty(stock, "1", textBox_OrderPrice.Text,
                                      textBox_orderQuantity.Text.Replace(",", ""), orderType);
                    lbl_ShortSellMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_label_shortSell_maxVol") + max;
                    #endregion 沽空最大可下单数量

                    #region 平仓沽空最大可下单数量
                    max = GlobalFunctions.CalMaxOrderQuantityStockSellEmpty(stock, "2", textBox_OrderPrice.Text,
                                      textBox_orderQuantity.Text.Replace(",", ""), orderType);
                    lbl_ClearShortSellMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_label_clearShortSell_maxVol") + max;
                    #endregion 平仓沽空最大可下单数量
                }
            }
            catch (Exception err)
            {
                // After an exception, labels already updated earlier in this call are left as they
                // are.
                GlobalFunctions.logException(err);
            }
        }
    }
}
