/*
 * Handles the quick-order panel of the lightning order form: buy and sell buttons, a close-all
 * button, and the helpers they rely on. A buy or sell click validates the current contract, asks
 * GetOrderTypeAndPriceByForm for an order type and price, checks that price, and sends the order
 * through logic.DoOrder. For FuturesOut contracts it runs extra filters, and group-trade orders
 * then get stop-loss or take-profit settings via UpdateWeituoByYinSun, which finds the new entrust
 * by its local number. The handlers share the stock field, the logic object and several
 * GlobalValues lists: WeiTuoDataList, yingsunsetDataList_QuickHand and ChiCangDataCNList. Separate
 * helpers close inner futures holdings, show hold and profit figures, sync the selected contract,
 * and toggle the open/close row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using BaseLib.Bean;
using BaseLib.bean;
using BaseLib.TelnoRio.Forms;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using ZalveVia.Trading.CTP;

namespace VelnoVik
{
    public partial class FormLightningHandOrder : FormLayoutContentBase, FormInterface
    {
        /// <summary>
        /// Selects a localized text key for login error codes ERR_LOGIN_0001 to 0004; any other
        /// code matches no branch and nothing is looked up. Exceptions from the lookup are logged
        /// and not rethrown.
        /// </summary>
        private void doLoginFail(NetInfo reply)
        {
            try
            {
                if (reply.errorCode == ErrorCode.ERR_LOGIN_0001)
                {
                    GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
                }
                else if (reply.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");
                }
                else if (reply.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                }
                else if (reply.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        public void do_login_success()
        {
            try
            {
                // Control.Invoke runs showLogin on the UI thread and blocks the calling thread
                // until it returns, so a network callback can safely trigger this.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        showLogin();
                    }));
                }
                else
                {
                    showLogin();
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        /// <summary>
        /// Strips thousands separators when the box gains focus so the user edits plain digits,
        /// e.g. "1,000" becomes "1000"; the order code also strips commas from this text before
        /// sending.
        /// </summary>
        private void textBox_orderNumber_Enter(object sender, EventArgs e)
        {
            try
            {
                textBox_orderNumber.Text = textBox_orderNumber.Text.Replace(",", "");
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        /// <summary>
        /// 便捷买入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Buy_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("便捷下单买入操作");
                // With no contract selected the click is ignored without a message.
                if (stock == null)
                {
                    return;
                }
                if (!GlobalFunctions.TradeLoginValidate(stock))
                {
                    return;
                }
                // Contracts whose productType is "8" cannot be ordered from this panel and get a
                // message instead.
                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                // First checkData pass for the Buy direction; any failure stops the order before a
                // price is derived.
                if (!checkData(BuySellDirection.Buy))
                {
                    return;
                }
                // Mode "1" is passed unchanged to DoOrder for every quick order from this handler.
                string mode = "1";
                string orderType;
                string price;
                // The buy flag makes the counterparty choice (combo index 0) use the sale price
                // and the own-side choice (index 1) use the buy price.
                GetOrderTypeAndPriceByForm(GlobalConstants.TRADE_BUYSALE_BUY, out orderType, out price);
                string orderTypeName = GlobalFunctions.getOrderTypeByCd(orderType);
                // Group-trade contracts may carry a zero or negative price; every other contract
                // needs a positive one, but a typed FuturesOut price was judged by checkData, which
                // lets options and spreads go at zero or below. decimal.Parse throws on non-numeric
                // typed text, and the outer catch only logs it.
                if (string.IsNullOrEmpty(price) || (stock.TradeType != TradeType.GroupTrade && decimal.Parse(price) <= 0))
                {
                    // Runs only when the derived price is empty or not positive. Typed prices
                    // (index -1) outside FuturesOut are rejected here, and each quote-based index
                    // gets its own message. Index 3 (market order) yields an empty price, but no
                    // branch matches 3, so it falls through and is sent with order type "2". Index
                    // -1 on FuturesOut also falls through.
                    if (comboBox_orderPrice_lightningHang.SelectedIndex == -1 && stock.MarketType != GlobalConstants.MarketType_FuturesOut)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        comboBox_orderPrice_lightningHang.Focus();
                        return;
                    }
                    // Indexes 0, 1 and 2 take their price from a live quote, so an empty or
                    // non-positive price means that quote is missing; the message names which
                    // source failed.
                    if (comboBox_orderPrice_lightningHang.SelectedIndex == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormLightningHandOrder_Msg"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                    else if (comboBox_orderPrice_lightningHang.SelectedIndex == 1)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormLightningHandOrder_Msg1"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                    else if (comboBox_orderPrice_lightningHang.SelectedIndex == 2)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormLightningHandOrder_Msg2"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                }
                // Only FuturesOut contracts go through DoOrderFilter, a second checkData and
                // YingSunSetMsg before ordering; other markets send the order directly.
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    if (!GlobalFunctions.DoOrderFilter(stock))
                    {
                        return;
                    }
                    // Both checkData and YingSunSetMsg must return true, with YingSunSetMsg
                    // receiving the quantity with commas removed. A false from either silently
                    // drops the order.
                    if (checkData(BuySellDirection.Buy) && GlobalFunctions.YingSunSetMsg(stock.code, BuySellDirection.Buy, textBox_orderNumber.Text.Replace(",", "")))
                    {
                        // External买入
                        string locolSystemCd = logic.DoOrder(BuySellDirection.Buy, price, textBox_orderNumber.Text.Replace(",", ""), comboBox_KaiPing_Buy.Text
                            , mode, string.Empty, string.Empty, string.Empty, orderType, orderTypeName, orderType, orderTypeName, false, true);
                        // For group trades, the string returned by DoOrder is used as the local
                        // number to find the new entrust in WeiTuoDataList. FirstOrDefault gives
                        // null when none matches, and UpdateWeituoByYinSun returns early on null.
                        if (stock.TradeType == TradeType.GroupTrade)
                        {
                            #region 成交后试算止损
                            WeiTuoInfo weiTuoInfo = GlobalValues.WeiTuoDataList.FirstOrDefault(a => a.localNo == locolSystemCd);
                            UpdateWeituoByYinSun(weiTuoInfo);
                            #endregion
                        }
                    }
                }
                else
                {
                    // Outside FuturesOut the return value of DoOrder is not used, so no stop-loss
                    // or take-profit is attached. The open/close value comes from
                    // comboBox_KaiPing_Buy.
                    logic.DoOrder(BuySellDirection.Buy, price, textBox_orderNumber.Text.Replace(",", ""), comboBox_KaiPing_Buy.Text
                        , mode, string.Empty, string.Empty, string.Empty, orderType, orderTypeName, orderType, orderTypeName, false, true);
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }

        /// <summary>
        /// 便捷卖出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Sale_Click(object sender, EventArgs e)
        {
            // Mirrors btn_Buy_Click step for step with the Sell direction. The open/close text
            // still comes from comboBox_KaiPing_Buy, because that single combo serves both
            // buttons.
            try
            {
                GlobalFunctions.logOperation("便捷下单卖出操作");
                if (stock == null)
                {
                    return;
                }
                if (!GlobalFunctions.TradeLoginValidate(stock))
                {
                    return;
                }

                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                if (!checkData(BuySellDirection.Sell))
                {
                    return;
                }
                string mode = "1";
                string orderType;
                string price;
                // The sale flag swaps the quotes: index 0 takes the buy price and index 1 the sale
                // price. Index 2 uses the last price for both directions.
                GetOrderTypeAndPriceByForm(GlobalConstants.TRADE_BUYSALE_SALE, out orderType, out price);
                string orderTypeName = GlobalFunctions.getOrderTypeByCd(orderType);
                // Same price rule as the buy side: a non-numeric typed price makes decimal.Parse
                // throw, and the outer catch only logs it.
                if (string.IsNullOrEmpty(price) || (stock.TradeType != TradeType.GroupTrade && decimal.Parse(price) <= 0))
                {
                    if (comboBox_orderPrice_lightningHang.SelectedIndex == -1 && stock.MarketType != GlobalConstants.MarketType_FuturesOut)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        comboBox_orderPrice_lightningHang.Focus();
                        return;
                    }
                    if (comboBox_orderPrice_lightningHang.SelectedIndex == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormLightningHandOrder_Msg"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                    else if (comboBox_orderPrice_lightningHang.SelectedIndex == 1)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormLightningHandOrder_Msg1"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                    else if (comboBox_orderPrice_lightningHang.SelectedIndex == 2)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormLightningHandOrder_Msg2"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                }
                if (stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    if (!GlobalFunctions.DoOrderFilter(stock))
                    {
                        return;
                    }

                    // Same gate as for buy, with Sell passed to both checkData and YingSunSetMsg.
                    if (checkData(BuySellDirection.Sell) && GlobalFunctions.YingSunSetMsg(stock.code, BuySellDirection.Sell, textBox_orderNumber.Text.Replace(",", "")))
                    {
                        // External卖出
                        string locolSystemCd = logic.DoOrder(BuySellDirection.Sell, price, textBox_orderNumber.Text.Replace(",", ""), comboBox_KaiPing_Buy.Text
                            , mode, string.Empty, string.Empty, string.Empty, orderType, orderTypeName, orderType, orderTypeName, false, true);
                        // Group-trade sells also get their stop settings attached, by looking up
                        // the entrust with the local number returned by DoOrder.
                        if (stock.TradeType == TradeType.GroupTrade)
                        {
                            #region 成交后试算止损
                            WeiTuoInfo weiTuoInfo = GlobalValues.WeiTuoDataList.FirstOrDefault(a => a.localNo == locolSystemCd);
                            UpdateWeituoByYinSun(weiTuoInfo);
                            #endregion
                        }
                    }
                }
                else
                {
                    logic.DoOrder(BuySellDirection.Sell, price, textBox_orderNumber.Text.Replace(",", ""), comboBox_KaiPing_Buy.Text
                        , mode, string.Empty, string.Empty, string.Empty, orderType, orderTypeName, orderType, orderTypeName, false, true);
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }

        private void btn_PingCang_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike buy and sell, this path also checks trade rights and requires a typed
                // contract code before closing.
                GlobalFunctions.logOperation("便捷对价平仓操作");
                if (stock == null)
                {
                    return;
                }
                if (!GlobalFunctions.TradeLoginValidate(stock))
                {
                    return;
                }
                if (!GlobalFunctions.TradeRightValidate(stock))
                {
                    textBox_stockCode.Focus();
                    return;
                }
                if (stock.productType == "8")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100466"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                if (string.IsNullOrEmpty(textBox_stockCode.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    textBox_stockCode.Focus();
                    return;
                }
                StockInfo codeStock;
                // The market type of the globally selected contract picks the lookup that resolves
                // the typed code. Any market other than FuturesOut, FuturesInner and Spot falls to
                // the HK stock lookup.
                if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    codeStock = GlobalFunctions.getStockInfoFutures(textBox_stockCode.Text);
                }
                else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    codeStock = GlobalFunctions.getStockInfoFuturesInner(textBox_stockCode.Text);
                }
                else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_Spot)
                {
                    codeStock = GlobalFunctions.getStockInfoSpotGold(textBox_stockCode.Text);
                }
                else
                {
                    codeStock = GlobalFunctions.getStockInfoStockHK(textBox_stockCode.Text);
                }
                // The resolved contract only proves that the typed code exists; it is not passed
                // on.
                if (codeStock == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100469"));
                    textBox_stockCode.Focus();
                    return;
                }
                // The close is done by logic for its current stock, not for codeStock.
                logic.CounterPingCangAllByCurrentStock();
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        /// <summary>
        /// 根据界面得到订单类型和价格
        /// </summary>
        /// <param name="buySale"></param>
        /// <param name="orderType"></param>
        /// <param name="price"></param>
        private void GetOrderTypeAndPriceByForm(string buySale, out string orderType, out string price)
        {
            // Decimal places for formatting come from the contract and its current price; every
            // quote-based price below is rendered with this precision.
            int moneyDot = GlobalFunctions.getMoneyDotLength(stock, GlobalFunctions.PaseDecimal(stock.currPrice));
            orderType = "";
            price = "";
            // Index -1 means the user typed a price: it becomes a limit order (type "1") with the
            // text used as is, commas included.
            if (comboBox_orderPrice_lightningHang.SelectedIndex == -1)
            {
                orderType = "1";
                price = comboBox_orderPrice_lightningHang.Text;
            }
            else if (comboBox_orderPrice_lightningHang.SelectedIndex == 0)
            {
                orderType = "1";
                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    price = GlobalFunctions.getFormatMoney(GlobalFunctions.getMarketHideData(stock.salePrice), moneyDot);
                }
                else
                {
                    price = GlobalFunctions.getFormatMoney(GlobalFunctions.getMarketHideData(stock.buyPrice), moneyDot);
                }
            }
            else if (comboBox_orderPrice_lightningHang.SelectedIndex == 1)
            {
                orderType = "1";
                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    price = GlobalFunctions.getFormatMoney(GlobalFunctions.getMarketHideData(stock.buyPrice), moneyDot);
                }
                else
                {
                    price = GlobalFunctions.getFormatMoney(GlobalFunctions.getMarketHideData(stock.salePrice), moneyDot);
                }
            }
            else if (comboBox_orderPrice_lightningHang.SelectedIndex == 2)
            {
                orderType = "1";
                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    price = GlobalFunctions.getFormatMoney(stock.currPrice, moneyDot);
                }
                else
                {
                    price = GlobalFunctions.getFormatMoney(stock.currPrice, moneyDot);
                }
            }
            else if (comboBox_orderPrice_lightningHang.SelectedIndex == 3)
            {
                orderType = "2";
                price = string.Empty;
            }
            // The beyond option shifts the price by N minimum ticks: up for buys, down for sells.
            // For example, if getMinPriceChange returns 0.5 and the box holds 2, priceChange is
            // 1.0; addPrice then gets +1.0 for a buy or -1.0 for a sell along with the base price,
            // and the result is re-formatted with moneyDot.
            if (checkBox_beyond.Checked && GlobalFunctions.PaseInt(textBox_beyond.Text) != 0)
            {
                decimal priceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(price, stock, true)) * GlobalFunctions.PaseInt(textBox_beyond.Text);
                if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    priceChange = GlobalFunctions.addPrice(stock, GlobalFunctions.PaseDecimal(price), priceChange);
                }
                else
                {
                    priceChange = GlobalFunctions.addPrice(stock, GlobalFunctions.PaseDecimal(price), -1 * priceChange);
                }
                price = GlobalFunctions.getFormatMoney(priceChange.ToString(), moneyDot);
            }
        }
        /// <summary>
        /// 成交后试算止损
        /// </summary>
        /// <param name="weituo"></param>
        private void UpdateWeituoByYinSun(WeiTuoInfo weituo)
        {
            {
                // Null is expected when the entrust lookup by local number found nothing; no
                // settings are added then.
                if (weituo == null)
                {
                    return;
                }
                #region 最价止损设置
                // The trailing-stop checkbox takes precedence. When it is checked, the fixed-price
                // stop boxes are ignored, and at most one setting is added per call.
                if (this.checkBox_ZuiJia.Checked)
                {
                    YingSunSetInfo info = new YingSunSetInfo();
                    info.contractNo = weituo.code;
                    info.localNo = weituo.localNo;
                    //条件单属性
                    info.orderType = "2";
                    if (stock.jiaoyisuo == "HKEX")
                    {
                        info.orderType = "1";
                        info.stopLossDot = "20";
                    }
                    // Trigger type follows the entrust's direction: "2" for buy entrusts and "3"
                    // for all others.
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        info.triggerType = "2";
                    }
                    else
                    {
                        info.triggerType = "3";
                    }
                    // traceFlag "1" marks this setting as trailing; the fixed-price branch below
                    // uses "0".
                    info.traceFlag = "1";
                    info.validity = "1";
                    //条件设置
                    info.stopLossPrice = txt_ZhiSunPrice.Text.Trim();
                    info.openPrice = 1;
                    info.tracePriceDiff = 1;
                    info.closeFlag = "0";
                    // The setting is added to the quick-hand list before the entrust fields are
                    // updated; both refer to the same localNo.
                    GlobalValues.yingsunsetDataList_QuickHand.Add(info);

                    weituo.hasYingSunSetFlag = true;

                    // The entrust's fields are filled crosswise from info. stopReducePrice takes
                    // the typed stop price, while stopProfitPrice and stopLossPrice take openPrice
                    // and tracePriceDiff, both 1 here.
                    weituo.validDate = GlobalFunctions.getValidateByCode(info.validity);
                    weituo.stopReducePrice = info.stopLossPrice;
                    weituo.stopProfitPrice = info.openPrice.ToString();
                    weituo.stopLossPrice = info.tracePriceDiff.ToString();
                    weituo.reduceType = info.closeFlag;
                    weituo.yingsunOrderType = GlobalFunctions.getOrderTypeByCd(info.orderType);
                    weituo.yingsunTriggerType = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(info.triggerType);
                }
                #endregion
                #region 指价止损设置
                else if (!GlobalFunctions.isNull(this.textBox_stopLossPrice.Text.Trim()) || !GlobalFunctions.isNull(this.textBox_stopProfitPrice.Text.Trim()))
                {
                    YingSunSetInfo info = new YingSunSetInfo();
                    info.traceFlag = "0";
                    info.contractNo = weituo.code;
                    info.localNo = weituo.localNo;
                    info.orderType = "2";
                    // Each side is set only when its box is filled, so a one-sided setting leaves
                    // the other price at its default.
                    if (!GlobalFunctions.isNull(this.textBox_stopLossPrice.Text.Trim()))
                    {
                        info.stopLossPrice = this.textBox_stopLossPrice.Text.Trim();
                    }
                    if (!GlobalFunctions.isNull(this.textBox_stopProfitPrice.Text.Trim()))
                    {
                        info.stopProfitPrice = this.textBox_stopProfitPrice.Text.Trim();
                    }
                    // On HKEX the order type becomes "1", and a dot of "20" is set only for the
                    // sides that have a price.
                    if (stock.jiaoyisuo == "HKEX")
                    {
                        info.orderType = "1";
                        if (!string.IsNullOrEmpty(info.stopLossPrice))
                        {
                            info.stopLossDot = "20";
                        }
                        if (!string.IsNullOrEmpty(info.stopProfitPrice))
                        {
                            info.stopProfitDot = "20";
                        }
                    }
                    if (weituo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        info.triggerType = "2";
                    }
                    else
                    {
                        info.triggerType = "3";
                    }
                    // The same trigger-type rule as the trailing branch applies before the setting
                    // is stored and copied onto the entrust.
                    GlobalValues.yingsunsetDataList_QuickHand.Add(info);

                    weituo.hasYingSunSetFlag = true;
                    weituo.stopLossDot = info.stopLossDot;
                    weituo.stopLossPrice = info.stopLossPrice;
                    weituo.stopProfitDot = info.stopProfitDot;
                    weituo.stopProfitPrice = info.stopProfitPrice;
                    weituo.yingsunOrderType = GlobalFunctions.getOrderTypeByCd(info.orderType);
                    weituo.yingsunTriggerType = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(info.triggerType);
                }
                #endregion
            }
        }
        private void textBox_stockCode_UserControlValueChanged(object sender, StockInfo selectStock)
        {
            try
            {
                // A new selection becomes the global current contract. The code box is then filled
                // from this.stock, not from selectStock, before syncing and resetting the form.
                if (selectStock != null && selectStock != this.stock)
                {
                    GlobalFunctions.logOperation("便捷下单合约选择操作");
                    GlobalValues.currSelectedStockInfo = selectStock;
                    textBox_stockCode.Text = stock.code;
                    SynchroStockInfo();
                    RstFormByCurStock();
                }
                else if (this.stock != null)
                {
                    textBox_stockCode.Text = this.stock.code;
                }
                else
                {
                    this.textBox_stockCode.Text = string.Empty;
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        /// <summary>
        /// 同步窗体合约信息
        /// </summary>
        public void SynchroStockInfo()
        {
            try
            {
                // The selection is pushed to the shared handler only when global linkage is on and
                // this form wants syncing.
                if (!GlobalValues.linkageFlag || !this.needSynStockInfo)
                {
                    return; 
                }
                BaseForm.handler.CurrSelectedStockInfo = GlobalValues.currSelectedStockInfo;
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
                // If the push throws, needSynMarketInfo is set so that syncing can be retried
                // elsewhere.
                GlobalValues.needSynMarketInfo = true;
            }
        }
        /// <summary>
        /// Empty body: calls leave the form unchanged.
        /// </summary>
        public void showFailMsgInner(string msg)
        {
        }
        /// <summary>
        /// Empty body: calls leave the form unchanged.
        /// </summary>
        public void showOkMsgInner(string msg)
        {
        }

        /// <summary>
        /// 开平标识
        /// </summary>
        private void showOrHidekaiPing()
        {
            try
            {
                // The open/close row is shown when the active market list is the CN futures or
                // spot gold form, whatever contract is selected. Row 3 gets 24 × scaleRate for the
                // combo and row 4 gets a 5-pixel spacer.
                if (GlobalValues.activedMarketFormKey == FenneLio.FormFuturesCNList.FORM_KEY || GlobalValues.activedMarketFormKey == FenneLio.FormSpotGoldList.FORM_KEY)
                {
                    label_kaiping_1.Visible = true;
                    comboBox_KaiPing_Buy.Visible = true;
                    tableLayoutPanel_LightningOrder.RowStyles[3].Height = 24 * scaleRate;
                    tableLayoutPanel_LightningOrder.RowStyles[4].Height = 5;
                }
                else if (GlobalValues.currSelectedStockInfo != null)
                {
                    if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesInner || GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_Spot || GlobalValues.currSelectedStockInfo.TradeType == TradeType.IB)
                    {
                        label_kaiping_1.Visible = true;
                        comboBox_KaiPing_Buy.Visible = true;
                        tableLayoutPanel_LightningOrder.RowStyles[3].Height = 24 * scaleRate;
                        tableLayoutPanel_LightningOrder.RowStyles[4].Height = 5;
                    }
                    else
                    {
                        label_kaiping_1.Visible = false;
                        comboBox_KaiPing_Buy.Visible = false;
                        tableLayoutPanel_LightningOrder.RowStyles[3].Height = 0;
                        tableLayoutPanel_LightningOrder.RowStyles[4].Height = 0;
                    }
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        /// <summary>
        /// 内盘对价平仓
        /// </summary>
        private void DoInnerPingCang()
        {
            try
            {
                // These strings are reassigned before each Order call; localFlag stays "1" for
                // every order sent here.
                string accountID = "";
                string localNo = "";

                string buySale = "";
                string kaiPing = "";

                string holdNum = "";
                string localFlag = "1";
                string transFlag = "";
                string price = "";

                GlobalFunctions.logOperation("内盘期货便捷窗体对价平仓操作");
                // The buy quote must be non-zero before any close is attempted, otherwise a
                // message is shown and nothing is sent.
                if (stock != null)
                {
                    price = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    if (GlobalFunctions.PaseDecimal(price) == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                        return;
                    }
                }
                BaseLib.Bean.HoldInfoInner chiCangInfoInner = null;
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    chiCangInfoInner = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == stock.code);
                    // Returns silently when there is no holding for this code or both total sides
                    // are zero.
                    if (chiCangInfoInner == null || (chiCangInfoInner.totalHoldBuyNumber <= 0 && chiCangInfoInner.totalHoldSaleNumber <= 0))
                    {
                        return;
                    }
                    // Button2 makes Cancel the default, so pressing Enter on the dialog does not
                    // close positions.
                    DialogResult result = MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                string userType = FormTradeFuturesCN.userType;
                string currentUser = GlobalValues.CurrentUserFuturesInner;
                // Account selection: InnerTradeFlag takes the account from the contract's fund
                // info. Otherwise the first inner account whose currency matches the contract is
                // used; if none matches, accountID stays empty.
                if (GlobalValues.InnerTradeFlag)
                {
                    accountID = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                }
                else
                {
                    foreach (AccountInfoInner item in GlobalValues.ZiJinDataListFuturesCNInner)
                    {
                        if (item.currencyNo == stock.currencyNo)
                        {
                            accountID = item.userID;
                            break;
                        }
                    }
                }
                transFlag = CommandCode.ORDER;
                // Long positions are closed by selling ("2") at the buy quote. When the exchange
                // supports close-today and today's long is positive, today's lots go out with
                // kaiPing "3" and the remainder with "2". For example, a total of 5 with 3 opened
                // today gives one order for 3 with "3" and one for 2 with "2".
                if (chiCangInfoInner.todayHoldBuyNumber > 0 && GlobalFunctions.isSupportPingJin(chiCangInfoInner.jiaoyisuo_code))
                {
                    localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                    buySale = "2";
                    kaiPing = "3";
                    holdNum = chiCangInfoInner.todayHoldBuyNumber.ToString();
                    price = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    Order(accountID, transFlag, localNo, buySale, price, holdNum, localFlag, userType, kaiPing);
                    if (chiCangInfoInner.totalHoldBuyNumber > chiCangInfoInner.todayHoldBuyNumber)
                    {
                        localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                        buySale = "2";
                        kaiPing = "2";
                        holdNum = (chiCangInfoInner.totalHoldBuyNumber - chiCangInfoInner.todayHoldBuyNumber).ToString();
                        price = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        Order(accountID, transFlag, localNo, buySale, price, holdNum, localFlag, userType, kaiPing);
                    }
                }
                else if (chiCangInfoInner.totalHoldBuyNumber > 0)
                {
                    localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                    buySale = "2";
                    kaiPing = "2";
                    holdNum = chiCangInfoInner.totalHoldBuyNumber.ToString();
                    price = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    Order(accountID, transFlag, localNo, buySale, price, holdNum, localFlag, userType, kaiPing);
                }
                // Short positions follow the same split but buy ("1") at the sale quote. Every
                // order, long or short, takes a fresh local number from
                // getNextLocalNumberFuturesCN.
                if (chiCangInfoInner.todayHoldSaleNumber > 0 && GlobalFunctions.isSupportPingJin(chiCangInfoInner.jiaoyisuo_code))
                {
                    localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                    buySale = "1";
                    kaiPing = "3";
                    holdNum = chiCangInfoInner.todayHoldSaleNumber.ToString();
                    price = GlobalFunctions.getMarketHideData(stock.salePrice);
                    Order(accountID, transFlag, localNo, buySale, price, holdNum, localFlag, userType, kaiPing);
                    if (chiCangInfoInner.totalHoldSaleNumber > chiCangInfoInner.todayHoldSaleNumber)
                    {
                        localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                        buySale = "1";
                        kaiPing = "2";
                        holdNum = (chiCangInfoInner.totalHoldSaleNumber - chiCangInfoInner.todayHoldSaleNumber).ToString();
                        price = GlobalFunctions.getMarketHideData(stock.salePrice);
                        Order(accountID, transFlag, localNo, buySale, price, holdNum, localFlag, userType, kaiPing);
                    }
                }
                else if (chiCangInfoInner.totalHoldSaleNumber > 0)
                {
                    localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                    buySale = "1";
                    kaiPing = "2";
                    holdNum = chiCangInfoInner.totalHoldSaleNumber.ToString();
                    price = GlobalFunctions.getMarketHideData(stock.salePrice);
                    Order(accountID, transFlag, localNo, buySale, price, holdNum, localFlag, userType, kaiPing);
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
        private void searchInnerChiCang()
        {
            try
            {
                if (stock != null)
                {
                    // Shows holding and profit for the current inner contract. When both sides are
                    // held, only the long side is displayed.
                    BaseLib.Bean.HoldInfoInner chiCangInfoInner = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == stock.code);
                    if (chiCangInfoInner != null)
                    {
                        string holdText = "";
                        decimal fuying = 0;
                        if (chiCangInfoInner.totalHoldBuyNumber > 0)
                        {
                            holdText += string.Format(GlobalFunctions.getTxtByKey("FormLightningHandOrder_label_pingcangNum_buydesc"), chiCangInfoInner.totalHoldBuyNumber);
                            btn_PingCang.PriceText = chiCangInfoInner.openPriceBuy;
                            fuying = GlobalFunctions.PaseDecimal(chiCangInfoInner.fuyingBuy);
                        }
                        else if (chiCangInfoInner.totalHoldSaleNumber > 0)
                        {
                            holdText += string.Format(GlobalFunctions.getTxtByKey("FormLightningHandOrder_label_pingcangNum_saledesc"), chiCangInfoInner.totalHoldSaleNumber);
                            btn_PingCang.PriceText = chiCangInfoInner.openPriceSale;
                            fuying = GlobalFunctions.PaseDecimal(chiCangInfoInner.fuyingSale);
                        }
                        // If a record exists but both totals are zero, the text stays empty and
                        // fuying stays 0, so the labels take the buy color and the button is still
                        // enabled.
                        label_pingcangNum.Text = holdText;
                        label_FuYing.Visible = true;
                        fuying = GlobalFunctions.FormatDecimal(fuying, 1, 0);
                        // Zero or positive profit uses the buy color and a loss uses the sale
                        // color, on both the profit and hold labels.
                        if (fuying >= 0)
                        {
                            label_FuYing.ForeColor = GlobalValues.buyForeColor;
                            label_pingcangNum.ForeColor = GlobalValues.buyForeColor;
                        }
                        else
                        {
                            label_FuYing.ForeColor = GlobalValues.saleForeColor;
                            label_pingcangNum.ForeColor = GlobalValues.saleForeColor;
                        }
                        label_FuYing.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_FuYing") + fuying.ToString();
                        btn_PingCang.Enabled = true;
                        label_pingcangNum.Enabled = true;
                    }
                    else
                    {
                        // With no holding record the button is disabled and the profit label
                        // hidden. A null stock leaves every control unchanged.
                        label_pingcangNum.Text = GlobalFunctions.getTxtByKey("FormLightningHandOrder_label_pingcangNum_Nonedesc");
                        label_pingcangNum.ForeColor = GlobalValues.MainFontColor;
                        btn_PingCang.PriceText = "";
                        label_FuYing.Visible = false;
                        btn_PingCang.Enabled = false;
                    }
                }
            }
            catch (Exception error)
            {
                GlobalFunctions.logException(error);
            }
        }
    }
}
