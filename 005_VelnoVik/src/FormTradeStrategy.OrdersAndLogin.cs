/*
 * Validates and sends futures orders from a strategy-trading form, keeps its buy and sell order
 * fields filled from the current quote, and switches the form between a login panel and the
 * trading view. Validation and sending read the form's shared `stock` quote and the controls of
 * one side. A sell order is sent only when `showLogin` reports a logged-in user and the input
 * passes validation. The order is raised through `InfoHandler` for a subscriber to send, rather
 * than sent directly. The tree menu and the buy/sell tab control drive each other, and each tab
 * change refills that side's fields from `stock`. Login results come back through `doLoginFail` or
 * `do_login_success`, which marshal onto the UI thread. `showLogin` hides the menu and trade panel
 * and keeps their widths in `menuWidth` and `traderWidth`, so they can be restored once a user is
 * set.
 */
using System;

using System.Windows.Forms;
using System.ComponentModel;

using System.Drawing;

using BaseLib;
using CommonClassLib;

using GroupTradeLib;
using FenneLio;

using BaseLib.Bean;

namespace VelnoVik
{
    public partial class FormTradeStrategy : DummyDoc, FormInterface
    {
        /// <summary>
        /// Checks one side's order input before it is sent, showing a message, focusing the control
        /// at fault and returning false on the first problem. The checks run in this order: code,
        /// contract, order type, price, quantity, then the validity/type combination. The price
        /// checks depend on a reference price taken from `stock`. Any exception is logged and also
        /// yields false, so callers only ever see true or false.
        /// </summary>
        private bool checkData(string buySaleFlag)
        {
            try
            {
                // These locals are chosen by the flag: "1" picks the buy-tab controls and "2" the
                // sell-tab controls. Every later check reads only these locals, so one body serves
                // both sides.
                TextBox _txtCode = null;
                TextBox _txtOrderPrice = null;
                TextBox _txtOrderNumber = null;

                ComboBox _cmbOrderType = null;
                ComboBox _cmbValidDate = null;
                if (buySaleFlag == "1")
                {
                    _txtCode = textBox_TradeFutures_Buy_Code;
                    _txtOrderPrice = textBox_TradeFutures_Buy_OrderPrice;
                    _txtOrderNumber = textBox_TradeFutures_Buy_OrderNumber;

                    _cmbOrderType = comboBox_OrderType_TradeFutures_Buy;
                    _cmbValidDate = comboBox_ValidDate_TradeFutures_Buy;
                }
                else if (buySaleFlag == "2")
                {
                    _txtCode = textBox_TradeFutures_Sale_Code;
                    _txtOrderPrice = textBox_TradeFutures_Sale_OrderPrice;
                    _txtOrderNumber = textBox_TradeFutures_Sale_OrderNumber;

                    _cmbOrderType = comboBox_OrderType_TradeFutures_Sale;
                    _cmbValidDate = comboBox_ValidDate_TradeFutures_Sale;
                }

                // The code is trimmed first, so a code made only of spaces is treated as missing.
                if (string.IsNullOrEmpty(_txtCode.Text.Trim()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    _txtCode.Focus();
                    return false;
                }
                // This lookup uses the form's `stock` field rather than the typed text, so it
                // checks that the quote currently loaded resolves to a contract.
                if (GlobalFunctions.getContractInfoByStockInfo(stock) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100073"));
                    _txtCode.Focus();
                    return false;
                }

                // Maps the side flag to the trade constant that the reference-price fallback below
                // compares against.
                string buySaleFlagS = "";
                if (buySaleFlag == "1")
                {
                    buySaleFlagS = GlobalConstants.TRADE_BUYSALE_BUY;
                }
                else if (buySaleFlag == "2")
                {
                    buySaleFlagS = GlobalConstants.TRADE_BUYSALE_SALE;
                }
                // Asks whether the exchange and commodity of `stock` accept the selected order
                // type together with the selected validity. It passes the combo `SelectedValue`s
                // as strings.
                if (!GlobalFunctions.checkIsSupportOrderType(stock.jiaoyisuo, stock.commodityNo, _cmbOrderType.SelectedValue.ToString(), _cmbValidDate.SelectedValue.ToString()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                    _cmbOrderType.Focus();
                    return false;
                }

                // Stays 0 unless the price is parsed below, which only happens for order types 0
                // and 3.
                decimal _dOrderPrice = 0;

                StockInfo stockNowData = stock;

                // Works out a reference price for the tick and deviation checks, and records in
                // `_SCurrPriceName` which quote it came from so the warning can name it. The last
                // price is tried first.
                decimal _DCurrPrice = GlobalFunctions.PaseDecimal(stockNowData.currPrice);
                string _SCurrPriceName = "最新价";

                // When the last price is 0 the fallback depends on the side. A buy tries the sell
                // quote, then the buy quote. A sell tries the buy quote, then the sell quote. If
                // both give 0, the previous settlement price is used. Example: a buy with last 0,
                // sell quote 0 and buy quote 3500 ends with 3500, labelled "买价".
                if (_DCurrPrice == 0)
                {
                    if (buySaleFlagS == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        _SCurrPriceName = "卖价";
                        _DCurrPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockNowData.salePrice));
                    }
                    else
                    {
                        _SCurrPriceName = "买价";
                        _DCurrPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockNowData.buyPrice));
                    }
                    if (_DCurrPrice == 0)
                    {
                        if (buySaleFlagS == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            _SCurrPriceName = "买价";
                            _DCurrPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockNowData.buyPrice));
                        }
                        else
                        {
                            _SCurrPriceName = "卖价";
                            _DCurrPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockNowData.salePrice));
                        }
                    }
                    if (_DCurrPrice == 0)
                    {
                        _SCurrPriceName = "前结算价";
                        _DCurrPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockNowData.oldTradePrice));
                    }
                }
                // The minimum tick is derived from the reference price, not from the entered
                // price. Any tick rule that depends on price level is therefore judged at the
                // market level.
                decimal _dMinPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(_DCurrPrice.ToString(), stockNowData, true));

                // An empty price is an error only for order types 0 and 3. For other types, such
                // as a market order, an empty price passes through unchecked.
                if (_txtOrderPrice.Text.Trim().Equals(""))
                {
                    if (_cmbOrderType.SelectedIndex == 0 || _cmbOrderType.SelectedIndex == 3)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        _txtOrderPrice.Focus();
                        return false;
                    }
                }
                else
                {
                    // For order types other than 0 and 3, a filled-in price is not parsed or
                    // checked at all.
                    if (_cmbOrderType.SelectedIndex == 0 || _cmbOrderType.SelectedIndex == 3)
                    {
                        if (!decimal.TryParse(_txtOrderPrice.Text.Trim(), out _dOrderPrice))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                            _txtOrderPrice.Focus();
                            return false;
                        }
                        // Decimal remainder is exact, so the tick rule holds precisely. Example:
                        // with tick 0.2, a price of 3500.3 gives a remainder of 0.1 and is
                        // rejected, while 3500.4 gives 0 and passes. A tick of 0 skips the rule,
                        // and the details are logged before the message is shown.
                        if (_dMinPriceChange != 0 && _dOrderPrice % _dMinPriceChange != 0)
                        {
                            GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍" + ".委托价格=" + _dOrderPrice + ";最小跳点=" + _dMinPriceChange + ";行情价格=" + _DCurrPrice + ";合约跳点=" + stockNowData.minPriceChange);
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                            _txtOrderPrice.Focus();
                            return false;
                        }
                        // A zero or negative price is rejected unless the quote has `IsKuaQi` set
                        // or `productType` is "D". Those quotes may carry non-positive prices.
                        if (!stockNowData.IsKuaQi && stockNowData.productType != "D" && _dOrderPrice <= 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                            _txtOrderPrice.Focus();
                            return false;
                        }
                        // A price at least ten times the reference, compared by absolute value,
                        // asks for confirmation. Example: with reference 350, a price of 3500
                        // prompts and 3499 does not. A zero reference skips this check.
                        if (Math.Abs(_dOrderPrice) >= Math.Abs(_DCurrPrice) * 10 && _DCurrPrice != 0)
                        {
                            // `MessageBoxDefaultButton.Button2` makes Cancel the default, so
                            // pressing Enter rejects the suspicious price and returns the focus to
                            // it.
                            if (DialogResult.Cancel == MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100169", _SCurrPriceName), GlobalFunctions.getTxtByKey("Msg_Title_200018"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                            {
                                _txtOrderPrice.Focus();
                                return false;
                            }
                        }
                    }
                }
                // The quantity must be non-blank and must parse to a positive integer through
                // `PaseInt`. Both checks run whatever the order type.
                if (_txtOrderNumber.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    _txtOrderNumber.Focus();
                    return false;
                }
                if (GlobalFunctions.PaseInt(_txtOrderNumber.Text.Trim()) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    _txtOrderNumber.Focus();
                    return false;
                }
                // Validity index 1 cannot be combined with order type index 1 or 3. The index
                // pairs are compared by position in the combo lists, so reordering either list
                // changes this rule.
                if (_cmbValidDate.SelectedIndex == 1)
                {
                    if (_cmbOrderType.SelectedIndex == 1 || _cmbOrderType.SelectedIndex == 3)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100172"));
                        _cmbOrderType.Focus();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Any failure, including a missing selected value, is logged and treated as
                // invalid input without a message box.
                GlobalFunctions.logException(e);
                return false;
            }
        }

        #region  下单

        //策略交易的卖出按钮
        private void button_Strategy_Sale_Click(object sender, EventArgs e)
        {
            try
            {
                // `showLogin` returns true when no futures user is set and it has just shown the
                // login panel. Only a false result, meaning a user is present, lets the sell order
                // proceed.
                GlobalFunctions.logOperation("策略交易窗体卖出按钮操作");
                //没有连接上服务器，直接return
                if (!showLogin())
                {
                    if (checkDataSale())
                    {
                        // The `NetInfo` envelope carries the order command, the current user and a
                        // locally numbered reference. The order details themselves travel as the
                        // serialized string in `infoT`.
                        NetInfo objInfo = new NetInfo();

                        objInfo.code = CommandCode.ORDER;
                        objInfo.todayCanUse = FormTradeFutures.userType;
                        objInfo.clientNo = GlobalValues.CurrentUserFutures;
                        objInfo.localSystemCode = GlobalFunctions.getNextLocalNumberStrategy();
                        objInfo.exchangeCode = stock.jiaoyisuo;

                        OrderInfo objSubInfo = new OrderInfo();

                        objSubInfo.exchangeCode = stock.jiaoyisuo;
                        objSubInfo.code = stock.code;

                        objSubInfo.orderNumber = textBox_TradeFutures_Sale_OrderNumber.Text;
                        objSubInfo.orderPrice = textBox_TradeFutures_Sale_OrderPrice.Text;

                        // The price type sent is the `value` of the selected `ComboboxInfo`, not
                        // its display text. The display text is what appears in the confirmation
                        // below.
                        objSubInfo.priceType = (comboBox_OrderType_TradeFutures_Sale.SelectedItem as BaseLib.Bean.ComboboxInfo).value;

                        // The side is fixed to "2", the same flag value that `checkData` uses for
                        // the sell tab.
                        objSubInfo.buySale = "2";
                        objSubInfo.FIsRiskOrder = "C";

                        objSubInfo.addReduce = comboBox_KaiPing_Sale.Text;

                        objSubInfo.accountNo = objInfo.accountNo;
                        objSubInfo.userId = objInfo.clientNo;

                        // The order is serialized before the optional confirmation. The dialog
                        // only reads values from `objSubInfo` and cannot alter what is sent.
                        objInfo.infoT = objSubInfo.MyToString();
                        //下单确认
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                        {
                            // The shared `sendList` array is filled by position for the
                            // confirmation dialog: code, contract name, side text, open/close,
                            // order type text, price, quantity, and an empty eighth slot.
                            UseContract useModelInfo = GlobalFunctions.getContractInfoByStockInfo(stock);
                            sendList[0] = objSubInfo.code;
                            sendList[1] = useModelInfo.ContractFName;
                            sendList[2] = GlobalFunctions.getBuySaleByCode(objSubInfo.buySale);
                            sendList[3] = objSubInfo.addReduce;
                            sendList[4] = comboBox_OrderType_TradeFutures_Sale.Text;
                            sendList[5] = objSubInfo.orderPrice;
                            sendList[6] = objSubInfo.orderNumber;
                            sendList[7] = "";


                            FormStrategyOrderConfirm orderConfirmForm = new FormStrategyOrderConfirm(sendList);
                            // Cancelling the confirmation returns before the event is raised, so
                            // nothing is sent and the fields are kept.
                            if (DialogResult.Cancel == orderConfirmForm.ShowDialog())
                            {
                                return;
                            }
                        }

                        // Sending is left to whichever subscriber handles
                        // `TradeStrategy_Send_OrderInfo`. This form only publishes the envelope.
                        InfoHandler(this, new InfoEvent(new InfoData { Info = objInfo, InfoType = InfoType.TradeStrategy_Send_OrderInfo }));
                        // Unless the keep-data setting is "1", the order fields are cleared after
                        // each send. Any other value, including an absent one, clears them.
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                        {
                            clearOrderData();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        #endregion
        /// <summary>
        /// 更新最大可开数量
        /// </summary>
        public void updateMaxBuyQuantity()
        {
            try
            {
                if (account != null && stock != null)
                {
                    // The maximum is `todayCanUse` divided by the cost of one lot, where the cost
                    // is `productDot` ÷ tick × `getRealPrice` at the entered buy price. Example:
                    // 10000 available, `productDot` 10, tick 1 and real price 500 give 5000 per
                    // lot and a maximum of 2.
                    decimal _DMyMoney = GlobalFunctions.PaseDecimal(account.todayCanUse);

                    decimal _DPrice = GlobalFunctions.PaseDecimal(textBox_TradeFutures_Buy_OrderPrice.Text);

                    decimal _DOrderMoney = GlobalFunctions.PaseDecimal(stock.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock)) * GlobalFunctions.getRealPrice(stock, _DPrice);

                    if (_DOrderMoney != 0)
                    {
                        // The cast to int truncates toward zero. A negative result, for example
                        // from negative available funds, is shown as 0.
                        int _IMaxQuantity = (int)(_DMyMoney / _DOrderMoney);
                        if (_IMaxQuantity < 0)
                        {
                            _IMaxQuantity = 0;
                        }
                        textBox_TradeFutures_Buy_MaxNumber.Text = _IMaxQuantity.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Refills the buy tab from `stock`: code, name, first open/close choice, the sell-side
        /// quote as the price, and possibly a default quantity. It then recomputes the maximum
        /// quantity and the money used.
        /// </summary>
        private void FillBuy()
        {
            try
            {
                if (stock != null)
                {
                    textBox_TradeFutures_Buy_Code.Text = stock.code;
                    textBox_Futures_Name_Buy.Text = stock.name;
                    comboBox_KaiPing_Buy.SelectedIndex = 0;
                    // A default quantity is computed only when `txtbuychangeflag` was set, and the
                    // flag is always cleared. A typed quantity therefore survives later refills
                    // until something sets the flag again.
                    if (txtbuychangeflag)
                    {
                        textBox_TradeFutures_Buy_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "1", textBox_TradeFutures_Buy_OrderNumber.Text);
                        txtbuychangeflag = false;
                    }
                    else
                    {
                        txtbuychangeflag = false;
                    }
                    // A buy is priced at the sell-side quote of `stock`, as passed through
                    // `getMarketHideData`.
                    textBox_TradeFutures_Buy_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    updateMaxBuyQuantity();
                    //更新资金占用
                    calTradeMoney();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// The sell-side counterpart of `FillBuy`. It prices at the buy-side quote and uses
        /// `txtsalechangeflag`, and it does not update the maximum-quantity box.
        /// </summary>
        private void FillSale()
        {
            try
            {
                if (stock != null)
                {
                    textBox_TradeFutures_Sale_Code.Text = stock.code;
                    textBox_Futures_Name_Sale.Text = stock.name;
                    comboBox_KaiPing_Sale.SelectedIndex = 0;
                    if (txtsalechangeflag)
                    {
                        textBox_TradeFutures_Sale_OrderNumber.Text = GlobalFunctions.getDefaultOrderNumber(stock, "2", textBox_TradeFutures_Sale_OrderNumber.Text);
                        txtsalechangeflag = false;
                    }
                    else { txtsalechangeflag = false; }
                    textBox_TradeFutures_Sale_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    //更新资金占用
                    calTradeMoney();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        #region 自定义项

        /// <summary>
        /// Owner-draws tree nodes so that a selected node gets a solid blue background with white
        /// text even when the tree lacks focus. Unselected nodes fall back to default drawing.
        /// </summary>
        private void treeView_StockHK_Menu_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                if ((e.State & TreeNodeStates.Selected) != 0)
                {
                    // 为所选节点绘制一个带蓝色背景的矩形
                    e.Graphics.FillRectangle(Brushes.Blue, e.Node.Bounds);

                    // 使用所选节点的字体，如果未指定就使用当前节点字体
                    Font nodeFont = e.Node.NodeFont;
                    if (nodeFont == null)
                    {
                        nodeFont = ((TreeView)sender).Font;
                    }

                    // The text rectangle is widened by 2 pixels on each side horizontally so the
                    // drawn text is not clipped at the node edges.
                    e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White, Rectangle.Inflate(e.Bounds, 2, 0));
                }
                else
                {
                    e.DrawDefault = true;
                }

                // 如果选定节点具有样式焦点，则绘制焦点矩形
                if ((e.State & TreeNodeStates.Focused) != 0)
                {
                    // The focus outline is drawn after the fill and text so it sits on top. Width
                    // and height are reduced by 1 because `DrawRectangle` covers one extra pixel
                    // to the right and below, which keeps the dotted outline inside the node
                    // bounds.
                    using (Pen focusPen = new Pen(Color.Black))
                    {
                        focusPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        Rectangle focusBounds = e.Node.Bounds;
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
        /// 打开报单查询窗口
        /// </summary>
        private void openOrderSearch()
        {
            try
            {
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.TradeFutures_Send_OpenOrderSearch;
                // The subscriber tells the requests apart by `InfoType`, and the integer placed in
                // `Info` is passed along unchanged with it.
                infoData.Info = 1004;

                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开挂单查询窗口
        /// </summary>
        private void openGuaDanSearch()
        {
            try
            {
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.TradeFutures_Send_OpenGuaDanSearch;
                // Same request pattern as the order search, with its own `InfoType` and number.
                infoData.Info = 1005;

                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开成交查询窗口
        /// </summary>
        private void openFillSearch()
        {

            try
            {
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.TradeFutures_Send_OpenFillSearch;
                // Same request pattern, with its own `InfoType` and number.
                infoData.Info = 1006;

                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 打开持仓窗口
        /// </summary>
        private void openHoldSearch()
        {
            try
            {
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.TradeFutures_Send_OpenHoldSearch;
                // Same request pattern, with its own `InfoType` and number.
                infoData.Info = 1007;

                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 打开资金窗口
        /// </summary>
        private void openAccountSearch()
        {
            try
            {
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.TradeFutures_Send_OpenAccountSearch;
                // Same request pattern, with its own `InfoType` and number.
                infoData.Info = 1008;

                this.InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region numericUpDown买卖单价和数量的上下箭头操作

        /// <summary>
        /// 现货-买价格上下变动
        /// </summary>
        private void numericUpDown_FuturesCN_Buy_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体委托价格上下变动操作");

                // The spinner is used only for its arrow direction. The price text box is the real
                // value, and it moves by one tick per click.
                NumericUpDown numeric = (sender as NumericUpDown);
                if (numeric != null && stock != null)
                {
                    TextBox txtOrderPrice = textBox_TradeFutures_Buy_OrderPrice;
                    // An empty price is seeded instead of stepped. The buy side tries the
                    // sell-side quote, then the last price, then the previous settlement price,
                    // stopping at the first non-empty text.
                    if (string.IsNullOrEmpty(txtOrderPrice.Text))
                    {
                        txtOrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        if (string.IsNullOrEmpty(txtOrderPrice.Text))
                        {
                            txtOrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        }
                        if (string.IsNullOrEmpty(txtOrderPrice.Text))
                        {
                            txtOrderPrice.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        decimal decimalTxtBuyPrice1 = GlobalFunctions.PaseDecimal(txtOrderPrice.Text);
                        int dotLength = GlobalFunctions.getMoneyDotLength(stock, decimalTxtBuyPrice1);
                        decimal decimalPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(decimalTxtBuyPrice1.ToString(), stock, true));
                        // The direction is detected by comparing the new `Value` with `Text`,
                        // which still shows the previous value while `ValueChanged` runs. A larger
                        // `Value` means the up arrow was pressed.
                        if (numeric.Value > GlobalFunctions.PaseDecimal(numeric.Text))//上
                        {
                            // The tick is looked up at the current entered price, and the result
                            // is formatted to the quote's decimal places. Example: 3500.0 with
                            // tick 0.2 and one decimal becomes 3500.2 going up and 3499.8 going
                            // down.
                            txtOrderPrice.Text = GlobalFunctions.getFormatMoney((decimalTxtBuyPrice1 + decimalPriceChange).ToString(), dotLength);
                        }
                        else//下
                        {
                            txtOrderPrice.Text = GlobalFunctions.getFormatMoney((decimalTxtBuyPrice1 - decimalPriceChange).ToString(), dotLength);
                        }
                        // A price stepped down to zero is cleared, so the next click seeds it
                        // again from the quote.
                        if (GlobalFunctions.PaseDecimal(txtOrderPrice.Text) == 0)
                        {
                            txtOrderPrice.Text = "";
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
        /// 现货买交易-委托量上下变动 
        /// </summary>
        private void numericUpDown_FuturesCN_Buy_OrderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体委托数量上下变动操作");

                NumericUpDown numeric = (sender as NumericUpDown);
                if (numeric != null)
                {
                    TextBox txtOrderQuantity = textBox_TradeFutures_Buy_OrderNumber;
                    // With an empty quantity, only the up arrow changes the box. A down click
                    // leaves it empty.
                    if (string.IsNullOrEmpty(txtOrderQuantity.Text))
                    {
                        int intTxtBuyNumber1 = GlobalFunctions.PaseInt(txtOrderQuantity.Text);
                        if (numeric.Value > GlobalFunctions.PaseDecimal(numeric.Text))//上
                        {
                            txtOrderQuantity.Text = (intTxtBuyNumber1 + 1).ToString();
                        }
                    }
                    else
                    {
                        int intTxtBuyNumber1 = GlobalFunctions.PaseInt(txtOrderQuantity.Text);
                        if (numeric.Value > GlobalFunctions.PaseDecimal(numeric.Text))//上
                        {
                            txtOrderQuantity.Text = (intTxtBuyNumber1 + 1).ToString();
                        }
                        else//下
                        {
                            txtOrderQuantity.Text = (intTxtBuyNumber1 - 1).ToString();
                        }
                        // Stepping down to 0 clears the box rather than showing 0. For example, 1
                        // followed by a down click gives an empty box.
                        if (GlobalFunctions.PaseDecimal(txtOrderQuantity.Text) == 0)
                        {
                            txtOrderQuantity.Text = "";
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
        /// 现货卖-委托价格上下变动
        /// </summary>
        private void numericUpDown_FuturesCN_Sale_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体卖出委托价格上下变动操作");
                NumericUpDown numeric = (sender as NumericUpDown);
                if (numeric != null && stock != null)
                {
                    TextBox txtOrderPrice = textBox_TradeFutures_Sale_OrderPrice;
                    if (string.IsNullOrEmpty(txtOrderPrice.Text))
                    {
                        // An empty sell price is seeded from the buy-side quote first, then the
                        // last price, then the previous settlement price.
                        txtOrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        if (string.IsNullOrEmpty(txtOrderPrice.Text))
                        {
                            txtOrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        }
                        if (string.IsNullOrEmpty(txtOrderPrice.Text))
                        {
                            txtOrderPrice.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        decimal decimalTxtSalePrice1 = GlobalFunctions.PaseDecimal(txtOrderPrice.Text);
                        int dotLength = GlobalFunctions.getMoneyDotLength(stock, decimalTxtSalePrice1);
                        // As on the buy side, the step is one tick at the current price, and a
                        // result of zero clears the box.
                        decimal decimalPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(decimalTxtSalePrice1.ToString(), stock, true));
                        if (numeric.Value > GlobalFunctions.PaseDecimal(numeric.Text))//上
                        {
                            txtOrderPrice.Text = GlobalFunctions.getFormatMoney((decimalTxtSalePrice1 + decimalPriceChange).ToString(), dotLength);
                        }
                        else//下
                        {
                            txtOrderPrice.Text = GlobalFunctions.getFormatMoney((decimalTxtSalePrice1 - decimalPriceChange).ToString(), dotLength);
                        }
                        if (GlobalFunctions.PaseDecimal(txtOrderPrice.Text) == 0)
                        {
                            txtOrderPrice.Text = "";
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
        /// 现货卖交易-委托量上下变动 
        /// </summary>
        private void numericUpDown_FuturesCN_Sale_OrderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体卖出委托数量上下变动操作");
                NumericUpDown numeric = (sender as NumericUpDown);
                if (numeric != null)
                {
                    TextBox txtOrderQuantity = textBox_TradeFutures_Sale_OrderNumber;
                    // Mirrors the buy quantity handler: an empty box only responds to the up
                    // arrow, and a result of 0 clears it.
                    if (string.IsNullOrEmpty(txtOrderQuantity.Text))
                    {
                        int intTxtSaleNumber1 = GlobalFunctions.PaseInt(txtOrderQuantity.Text);
                        if (numeric.Value > GlobalFunctions.PaseDecimal(numeric.Text))//上
                        {
                            txtOrderQuantity.Text = (intTxtSaleNumber1 + 1).ToString();
                        }
                    }
                    else
                    {
                        int intTxtSaleNumber1 = GlobalFunctions.PaseInt(txtOrderQuantity.Text);
                        if (numeric.Value > GlobalFunctions.PaseDecimal(numeric.Text))//上
                        {
                            txtOrderQuantity.Text = (intTxtSaleNumber1 + 1).ToString();
                        }
                        else//下
                        {
                            txtOrderQuantity.Text = (intTxtSaleNumber1 - 1).ToString();
                        }
                        if (GlobalFunctions.PaseDecimal(txtOrderQuantity.Text) == 0)
                        {
                            txtOrderQuantity.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 策略交易的tabControl改变是跟随改变
        /// <summary>
        /// TAB发生变化是改变TREEVIEW菜单焦点
        /// </summary>
        private void tabControl_TradeStrategy_Trade_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体买入卖出tab切换操作");
                // Tab 0 is the buy side and tab 1 the sell side. Each change refills that side
                // from `stock` and then highlights the matching tree node.
                if (tabControl_TradeStrategy_Trade.SelectedIndex == 0)
                {
                    FillBuy();
                    // Setting `SelectedNode` from code does not raise `NodeMouseClick`, so this
                    // does not loop back into the menu click handler.
                    foreach (TreeNode tn in treeView_Menu.Nodes)
                    {
                        if (tn.Name == "Buy")
                        {
                            treeView_Menu.SelectedNode = tn;
                            break;
                        }
                    }
                }
                else if (tabControl_TradeStrategy_Trade.SelectedIndex == 1)
                {

                    FillSale();
                    foreach (TreeNode tn in treeView_Menu.Nodes)
                    {
                        if (tn.Name == "Sale")
                        {
                            treeView_Menu.SelectedNode = tn;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
        #region 左边菜单点击显示对应的页面

        /// <summary>
        /// Menu nodes are recognised by `Name`. "Buy" and "Sale" switch tabs, and the other known
        /// names publish a request to open another window. Unknown names do nothing.
        /// </summary>
        private void treeView_StockHK_Menu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体树型菜单选择操作");
                if (e.Node.Name == "Buy")
                {
                    // The refill happens in the tab change handler. Clicking the node for the tab
                    // already shown does not change `SelectedIndex` and so does not refill.
                    tabControl_TradeStrategy_Trade.SelectedIndex = 0;
                }
                else if (e.Node.Name == "Sale")
                {
                    tabControl_TradeStrategy_Trade.SelectedIndex = 1;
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

        #endregion

        private void FormTradeStrategy_Load(object sender, EventArgs e)
        {
            try
            {
                BindingList<ComboboxInfo> _removeInfos = comboBox_OrderType_TradeFutures_Buy.DataSource as BindingList<ComboboxInfo>;
                // Each side's order type list is cut down to its first two entries, removing from
                // the end so the remaining indices stay valid. Example: with 5 entries, indices 4,
                // 3 and 2 are removed.
                for (int i = _removeInfos.Count - 1; i > 1; i--)
                {
                    _removeInfos.RemoveAt(i);
                }
                _removeInfos = comboBox_OrderType_TradeFutures_Sale.DataSource as BindingList<ComboboxInfo>;
                for (int i = _removeInfos.Count - 1; i > 1; i--)
                {
                    _removeInfos.RemoveAt(i);
                }

                //默认选中限价单
                comboBox_OrderType_TradeFutures_Buy.SelectedIndex = 0;
                // Index 0 is selected on both sides, and `showLogin` then decides whether the
                // login panel or the trade view is shown first.
                comboBox_OrderType_TradeFutures_Sale.SelectedIndex = 0;

                showLogin();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows the trading view and restores the menu and panel widths that `showLogin` stored.
        /// It also saves or clears the remembered user name according to the checkbox.
        /// </summary>
        public void showTrade()
        {
            try
            {
                treeView_Menu.Visible = true;
                treeView_Menu.Width = menuWidth;

                panel_TradeFutures_Trade.Visible = true;
                panel_TradeFutures_Trade.Width = traderWidth;

                FormLoginTable.Visible = false;
                FormLoginTable.Width = 0;

                // The user name is written to the system config when "save user" is checked.
                // Otherwise an empty value replaces any saved name.
                if (checkBox_SaveUser.Checked)
                {
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig);
                }
                else
                {
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", "", GlobalValues.SelfSystemSetConfig);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Turns a login error code into a message. The four known codes each get a text key, and
        /// any other code shows an empty message.
        /// </summary>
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
                // The message and the re-enabled login button are applied through `Invoke`, so
                // this can be called from a non-UI thread.
                this.Invoke(
                    new Action(() =>
                    {
                        showFailMsg(msg);
                        button_Login.Enabled = true;
                    }
                    ));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Runs `showLogin` and then `saveUser` on the UI thread, marshalling through `Invoke` when
        /// called from another thread.
        /// </summary>
        public void do_login_success()
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        showLogin();
                        saveUser();
                    }
                    ));
                }
                else
                {
                    showLogin();
                    saveUser();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Persists the same remembered-user setting as `showTrade`. If it fails, the login button
        /// is re-enabled so the user can try again.
        /// </summary>
        private void saveUser()
        {
            try
            {
                if (checkBox_SaveUser.Checked)
                {
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig);
                }
                else
                {
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", "", GlobalValues.SelfSystemSetConfig);
                }
            }
            catch (Exception ex)
            {
                button_Login.Enabled = true;
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Returns true when no futures user is set and the login panel has been shown in place of
        /// the trade view. Callers such as the sell button stop there.
        /// </summary>
        public bool showLogin()
        {
            try
            {
                checkBox_SaveUser_CheckedChanged(null, null);
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    treeView_Menu.Visible = false;
                    // The widths are saved before being set to 0 so that the logged-in branch and
                    // `showTrade` can restore them later.
                    menuWidth = treeView_Menu.Width;
                    treeView_Menu.Width = 0;

                    panel_TradeFutures_Trade.Visible = false;
                    traderWidth = panel_TradeFutures_Trade.Width;
                    panel_TradeFutures_Trade.Width = 0;

                    FormLoginTable.Visible = true;
                    label_Msg.Text = "";

                    initHistoryLoginedUser();
                    return true;
                }
                else
                {
                    FormLoginTable.Visible = false;

                    treeView_Menu.Visible = true;
                    panel_TradeFutures_Trade.Visible = true;

                    // A `menuWidth` of 0 means no widths were saved, and the current widths are
                    // then left as they are.
                    if (menuWidth != 0)
                    {
                        treeView_Menu.Width = menuWidth;
                        panel_TradeFutures_Trade.Width = traderWidth;
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // Reached on the logged-in path and after an exception, so a failure here reads as
            // logged in to callers.
            return false;
        }

        private void initHistoryLoginedUser()
        {
        }

        /// <summary>
        /// Activating the window is logged and then handled by `WindowActived`.
        /// </summary>
        private void FormTradeStrategy_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略交易窗体激活操作");
                WindowActived();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Both follow-price checkboxes are set from the "same price" setting. Only a value of "1"
        /// checks them.
        /// </summary>
        public void initFollowPrice()
        {
            try
            {
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_TradeFutures_Buy_Price.Checked = true;
                    checkBox_TradeFutures_Sale_Price.Checked = true;
                }
                else
                {
                    checkBox_TradeFutures_Buy_Price.Checked = false;
                    checkBox_TradeFutures_Sale_Price.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles activation: it marks this form as the active trade form, publishes a form-sync
        /// request, reloads the data for the current stock code, and reapplies the follow-price
        /// setting.
        /// </summary>
        public void WindowActived()
        {
            try
            {
                // A floating window that is neither its pane's active content nor activated
                // returns without taking focus or announcing itself.
                if (base.IsFloat && base.FloatPane.ActiveContent != this && !base.IsActivated)
                {
                    return;
                }

                Focus();
                // The form key is stored globally before the sync event is raised, so subscribers
                // see this form as active.
                GlobalValues.activedTradeFormKey = GetFromKey();
                if (InfoHandler != null)
                {
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_SynchroForm;
                    infoData.Info = GetFromKey();

                    this.InfoHandler(this, new InfoEvent(infoData));
                }

                if (stock != null)
                {
                    // With no `stock` loaded, this reload is skipped, but the follow-price setting
                    // is still applied.
                    initDataByCode(stock.code);
                }
                initFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
