/*
 * Validates the buy and sell conditional auto-order entries of FormChaoDan and handles the stop,
 * clear and close buttons for that feature. checkAutoOrderData runs its checks in a fixed order:
 * open positions, existing pending stop settings, then the buy side, then the sell side. Each side
 * is checked only if one of its key fields is filled in, and the sides that pass are recorded in
 * canTriggerAutoBuyOrderFlag and canTriggerAutoSaleOrderFlag. button_stop_Click clears those flags
 * together with isStartAutoOrder, the stored order info and the need-trigger flags, and unlocks
 * the inputs. button_close_auto_Click reuses button_stop_Click when automatic ordering still
 * appears to run, then closes the form.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using GroupTradeLib;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib;
using BaseLib.Bean;

namespace VelnoVik
{
    /// <summary>
    /// 炒单手下单窗体
    /// </summary>
    public partial class FormChaoDan : BaseLib.DummyDoc, FormInterface
    {
        /// <summary>
        /// 检查条件自动下单数据能否合法执行
        /// </summary>
        /// <returns></returns>
        private bool checkAutoOrderData()
        {
            // The catch below logs and then returns false, so an exception thrown anywhere in
            // validation keeps automatic ordering from starting.
            try
            {
                // Both flags are reset first so that a side whose block is skipped or fails stays
                // false; each flag is set to true only as the last step of its own side's checks.
                canTriggerAutoBuyOrderFlag = false;
                canTriggerAutoSaleOrderFlag = false;
                // The open-position check runs only when chicangInfo is set. With a null
                // chicangInfo it is skipped, and validation goes straight on to the pending-order
                // check.
                if (null != chicangInfo) //有持仓的要求平完才可以进行条件自动下单
                {
                    // A position on either side blocks validation before any input field is read.
                    // For example, 0 long and 2 short lots still shows the message and returns
                    // false.
                    if (GlobalFunctions.PaseInt(chicangInfo.totalHoldBuyNumber) > 0 || GlobalFunctions.PaseInt(chicangInfo.totalHoldSaleNumber) > 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100223"));
                        return false;
                    }
                }

                // Automatic ordering is refused when GlobalValues.GuaDanDataList already holds an
                // entry for this contract code, so pending-order stop-loss/take-profit settings
                // and conditional orders never coexist for one contract.
                if(BaseLib.GlobalValues.GuaDanDataList.FirstOrDefault(p=>p.code==stockInfo.code)!=null)//已经设置过挂单止损止赢的合约则不可以再进行条件自动下单
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100224"));
                    return false;
                }

                //买条件单数据验证--开始
                if ((!GlobalFunctions.isNull(textBox_conditionPrice_buy.Text) || !GlobalFunctions.isNull(textBox_buyNumber.Text) || (comboBox_OrderType_TradeFutures_buyorder.SelectedIndex == 0 && !GlobalFunctions.isNull(textBox_orderPrice_buy.Text))))//有买条件单
                {
                    // The buy side counts as filled in when its condition price or quantity has
                    // text, or when order type index 0 is chosen and an order price is typed. An
                    // order price typed under another order type does not start buy checks on its
                    // own. Once the block is entered, the condition price is mandatory and must
                    // pass IsDecimal.
                    if (GlobalFunctions.isNull(textBox_conditionPrice_buy.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100134"));
                        textBox_conditionPrice_buy.Focus();
                        return false;
                    }
                    else if (!GlobalFunctions.IsDecimal(textBox_conditionPrice_buy.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100225"));
                        textBox_conditionPrice_buy.Focus();
                        return false;
                    }
                    // Order type index 0 needs an explicit order price, which is compared with a
                    // live reference price. Index 1 is the market-price branch, checked against
                    // contract support. Any other index skips both branches and goes straight to
                    // the quantity check.
                    if (0 == comboBox_OrderType_TradeFutures_buyorder.SelectedIndex)
                    {
                        if (GlobalFunctions.isNull(textBox_orderPrice_buy.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100226"));
                            textBox_orderPrice_buy.Focus();
                            return false;
                        }
                        // The price is parsed before the IsDecimal check, so PaseDecimal receives
                        // the raw text even when it is not a valid decimal.
                        decimal v = GlobalFunctions.PaseDecimal(textBox_orderPrice_buy.Text);
                        // The order price is checked with IsDecimal, the quantity later with
                        // IsNumber, and the tick offsets with IsInteger. Text that fails here
                        // returns before the quote or the trigger method is read.
                        if (!GlobalFunctions.IsDecimal(textBox_orderPrice_buy.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100227"));
                            textBox_orderPrice_buy.Focus();
                            return false;
                        }
                        // stockInfo.currPrice is parsed directly and stays the reference price
                        // unless the trigger method is index 1 or 2.
                        decimal currPrice = GlobalFunctions.PaseDecimal(stockInfo.currPrice);
                        string buyOrderPriceTypeStr = "最新价";
                        // The reference price follows the trigger method: index 0 keeps the latest
                        // price, 1 uses the buy price, 2 uses the sell price. The label string is
                        // passed into the confirmation text.
                        if (1 == comboBox_triggerMethod_buy.SelectedIndex)//买价
                        {
                            buyOrderPriceTypeStr = "买价";
                            // Bid and ask quotes go through getMarketHideData before parsing,
                            // unlike currPrice above.
                            currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice));
                        }
                        else if (2 == comboBox_triggerMethod_buy.SelectedIndex)//卖价
                        {
                            buyOrderPriceTypeStr = "卖价";
                            currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice));
                        }
                        // A zero reference price means no usable quote; without this check the
                        // tenfold comparison would flag every nonzero order price.
                        if (decimal.Zero == currPrice)
                        {
                            // Unlike the field checks, this failure moves focus to no control.
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100139"));
                            return false;
                        }
                        // The threshold compares absolute values, so it also applies to negative
                        // prices. For example, with a reference price of 350, an order price of
                        // 3500 or more triggers the prompt, while 3499 passes silently. The dialog
                        // defaults to Cancel.
                        if (Math.Abs(v) >= Math.Abs(currPrice * 10))//是否需要提示下单价格过高
                        {
                            // The chosen label is passed as the argument array of getTxtByKey for
                            // the prompt text. Only an explicit OK lets validation continue;
                            // Cancel also moves focus back to the order price.
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100228", new string[] { buyOrderPriceTypeStr }), GlobalFunctions.getTxtByKey("Msg_Title_200023"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                textBox_orderPrice_buy.Focus();
                                return false;
                            }
                        }
                    }
                    else if (1 == comboBox_OrderType_TradeFutures_buyorder.SelectedIndex)//判断是否支持行情价开仓
                    {
                        // LME contracts are rejected for market-price orders before the contract's
                        // order-type support is queried.
                        if(stockInfo.jiaoyisuo=="LME")
                        {
                            // This failure keeps the focus on the buy order type combo so a
                            // different type can be picked.
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100143"));
                            comboBox_OrderType_TradeFutures_buyorder.Focus();
                            return false;
                        }
                        // These literals are the arguments used to ask whether this exchange and
                        // commodity support order type "2" when opening a position.
                        string OpenVol = "1";
                        string orderType = "2";
                        // The exchange and commodity numbers for the support query come from the
                        // UseContract returned for stockInfo.
                        UseContract useContract = GlobalFunctions.getContractInfoByStockInfo(stockInfo);
                        if (!GlobalFunctions.checkIsSupportOrderType(useContract.FExchangeNo, useContract.FCommodityNo, orderType, OpenVol))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100229"));
                            // A false answer from checkIsSupportOrderType ends validation and
                            // focuses the buy order type combo.
                            comboBox_OrderType_TradeFutures_buyorder.Focus();
                            return false;
                        }
                    }
                    // The quantity is checked for every order type and only after the price
                    // checks. A form with both a missing order price and a missing quantity
                    // therefore reports the price first.
                    if (GlobalFunctions.isNull(textBox_buyNumber.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100230"));
                        textBox_buyNumber.Focus();
                        return false;
                    }
                    else if (!GlobalFunctions.IsNumber(textBox_buyNumber.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100231"));
                        textBox_buyNumber.Focus();
                        return false;
                    }
                    // This block is entered only when a stop-loss or take-profit price is filled
                    // in. Tick offsets alone do not enter it: the warning confirmation in the else
                    // branch is shown instead, and the offsets are not validated.
                    if (!GlobalFunctions.isNull(textBox_stopLossPrice_buy.Text) || !GlobalFunctions.isNull(textBox_stopProfitPrice_buy.Text))//有止损止盈条件
                    {
                        // Stop-loss and take-profit settings are not allowed at all for LME
                        // contracts, so the later LME check inside the market-type branch can only
                        // be reached for other exchanges.
                        if(stockInfo.jiaoyisuo=="LME")
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100146"));
                            return false;
                        }
                        // Index 1 of the buy stop-loss/take-profit order type is the market-price
                        // case. It repeats the LME and order-type support checks with its own
                        // failure message and focus.
                        if (1 == comboBox_OrderType_TradeFutures_buyYingSun.SelectedIndex)
                        {
                            if (stockInfo.jiaoyisuo == "LME")
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100143"));
                                comboBox_OrderType_TradeFutures_buyYingSun.Focus();
                                return false;
                            }
                            string OpenVol = "1";
                            string orderType = "2";
                            UseContract useContract = GlobalFunctions.getContractInfoByStockInfo(stockInfo);
                            if (!GlobalFunctions.checkIsSupportOrderType(useContract.FExchangeNo, useContract.FCommodityNo, orderType, OpenVol))
                            {
                                // This message key differs from the order-branch one, and focus
                                // goes to the stop-loss/take-profit order type combo.
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100232"));
                                comboBox_OrderType_TradeFutures_buyYingSun.Focus();
                                return false;
                            }
                        }

                        // Price fields are validated with IsNumber, while the tick-offset fields
                        // below use IsInteger; each check applies only when its field is
                        // non-empty.
                        if (!GlobalFunctions.isNull(textBox_stopLossPrice_buy.Text) && !GlobalFunctions.IsNumber(textBox_stopLossPrice_buy.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100219"));
                            textBox_stopLossPrice_buy.Focus();
                            return false;
                        }
                        if (!GlobalFunctions.isNull(textBox_stopProfitPrice_buy.Text) && !GlobalFunctions.IsNumber(textBox_stopProfitPrice_buy.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100220"));
                            textBox_stopProfitPrice_buy.Focus();
                            return false;
                        }
                        if (!GlobalFunctions.isNull(textBox_stopLossDot_buy.Text) && !GlobalFunctions.IsInteger(textBox_stopLossDot_buy.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100098"));
                            textBox_stopLossDot_buy.Focus();
                            return false;
                        }
                        if (!GlobalFunctions.isNull(textBox_stopProfitDot_buy.Text) && !GlobalFunctions.IsInteger(textBox_stopProfitDot_buy.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100221"));
                            textBox_stopProfitDot_buy.Focus();
                            return false;
                        }
                        // A nonzero tick offset only makes sense relative to a base price, so it
                        // requires the matching price to be present and not zero. A zero or empty
                        // offset needs no price.
                        if (!GlobalFunctions.isNull(textBox_stopLossDot_buy.Text) && GlobalFunctions.PaseInt(textBox_stopLossDot_buy.Text) != 0)
                        {
                            // For example, a stop-loss offset of 5 with an empty price or a price
                            // of 0 fails here. An offset of 0, or an empty offset, skips this
                            // check whatever the price.
                            if (GlobalFunctions.isNull(textBox_stopLossPrice_buy.Text) || (!GlobalFunctions.isNull(textBox_stopLossPrice_buy.Text) && GlobalFunctions.PaseDecimal(textBox_stopLossPrice_buy.Text) == decimal.Zero))
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100233"));
                                textBox_stopLossDot_buy.Focus();
                                return false;
                            }
                        }
                        // The take-profit offset follows the same rule against the take-profit
                        // price, with its own message and focus.
                        if (!GlobalFunctions.isNull(textBox_stopProfitDot_buy.Text) && GlobalFunctions.PaseInt(textBox_stopProfitDot_buy.Text) != 0)
                        {
                            if (GlobalFunctions.isNull(textBox_stopProfitPrice_buy.Text) || (!GlobalFunctions.isNull(textBox_stopProfitPrice_buy.Text) && GlobalFunctions.PaseDecimal(textBox_stopProfitPrice_buy.Text) == decimal.Zero))
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100234"));
                                textBox_stopProfitDot_buy.Focus();
                                return false;
                            }
                        }
                    }
                    else if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100235") + "\r\n" + GlobalFunctions.getTxtByKey("Msg_Content_100334") + "\r\n\r\n" + GlobalFunctions.getTxtByKey("Msg_Content_100337"), GlobalFunctions.getTxtByKey("Msg_Title_200008"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        // This line is reached when neither stop price was filled in and the user
                        // cancels the combined warning, whose default button is Cancel. The buy
                        // flag then stays false, and the sell side is never checked.
                        return false;
                    }
                    // The flag is set only after every buy check passed or was confirmed. Any
                    // earlier return leaves it false from the reset at the top.
                    canTriggerAutoBuyOrderFlag = true;
                }
                //买条件单数据验证--结束

                //卖条件单数据验证--开始
                if ((!GlobalFunctions.isNull(textBox_conditionPrice_sale.Text) || !GlobalFunctions.isNull(textBox_saleNumber.Text) || (comboBox_OrderType_TradeFutures_saleorder.SelectedIndex == 0 && !GlobalFunctions.isNull(textBox_orderPrice_sale.Text))))//有卖条件单
                {
                    // The sell side repeats the buy-side checks in the same order against the
                    // _sale controls and comboBox_triggerMethod_sale. It runs even when the buy
                    // side was skipped, but never after a buy-side failure, because each failure
                    // returns at once.
                    if (GlobalFunctions.isNull(textBox_conditionPrice_sale.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100134"));
                        textBox_conditionPrice_sale.Focus();
                        return false;
                    }
                    else if (!GlobalFunctions.IsDecimal(textBox_conditionPrice_sale.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100225"));
                        textBox_conditionPrice_sale.Focus();
                        return false;
                    }
                    // The order type split is the same as on the buy side: index 0 needs a price
                    // and the tenfold check, index 1 the LME and support checks, other indexes
                    // neither.
                    if (0 == comboBox_OrderType_TradeFutures_saleorder.SelectedIndex)
                    {
                        if (GlobalFunctions.isNull(textBox_orderPrice_sale.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100226"));
                            textBox_orderPrice_sale.Focus();
                            return false;
                        }
                        decimal v = GlobalFunctions.PaseDecimal(textBox_orderPrice_sale.Text);
                        if (!GlobalFunctions.IsDecimal(textBox_orderPrice_sale.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100227"));
                            textBox_orderPrice_sale.Focus();
                            return false;
                        }
                        decimal currPrice = GlobalFunctions.PaseDecimal(stockInfo.currPrice);
                        // The variable keeps the buy-side name but holds the sell side's reference
                        // label. That label becomes the argument of the high-price prompt.
                        string buyOrderPriceTypeStr = "最新价";
                        if (1 == comboBox_triggerMethod_sale.SelectedIndex)//买价
                        {
                            buyOrderPriceTypeStr = "买价";
                            currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)); 
                        }
                        else if (2 == comboBox_triggerMethod_sale.SelectedIndex)//卖价
                        {
                            buyOrderPriceTypeStr = "卖价";
                            currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice));
                        }
                        if (decimal.Zero == currPrice)
                        {
                            // A zero sell-side reference price ends validation with the same
                            // message as on the buy side and no focus change.
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100139"));
                            return false;
                        }
                        // This check works the same way as on the buy side: an absolute order
                        // price of ten times the chosen reference price or more needs
                        // confirmation, and Cancel is the default button.
                        if (Math.Abs(v) >= Math.Abs(currPrice * 10))//是否需要提示下单价格过高
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100228", new string[] { buyOrderPriceTypeStr }), GlobalFunctions.getTxtByKey("Msg_Title_200023"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                textBox_orderPrice_sale.Focus();
                                return false;
                            }
                        }
                    }
                    else if (1 == comboBox_OrderType_TradeFutures_saleorder.SelectedIndex)//判断是否支持行情价开仓
                    {
                        if (stockInfo.jiaoyisuo == "LME")
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100143"));
                            comboBox_OrderType_TradeFutures_saleorder.Focus();
                            return false;
                        }
                        string OpenVol = "1";
                        string orderType = "2";
                        UseContract useContract = GlobalFunctions.getContractInfoByStockInfo(stockInfo);
                        if (!GlobalFunctions.checkIsSupportOrderType(useContract.FExchangeNo, useContract.FCommodityNo, orderType, OpenVol))
                        {
                            // The sell side has its own message key for an unsupported
                            // market-price order type, and focus goes to the sell order type
                            // combo.
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100236"));
                            comboBox_OrderType_TradeFutures_saleorder.Focus();
                            return false;
                        }
                    }
                    // Quantity messages are shared with the buy side; only the focused control
                    // differs.
                    if (GlobalFunctions.isNull(textBox_saleNumber.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100230"));
                        textBox_saleNumber.Focus();
                        return false;
                    }
                    else if (!GlobalFunctions.IsNumber(textBox_saleNumber.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100231"));
                        textBox_saleNumber.Focus();
                        return false;
                    }
                    // This block is entered only when a sell stop-loss or take-profit price is
                    // filled in. LME then fails at once with the same message as on the buy side.
                    if (!GlobalFunctions.isNull(textBox_stopLossPrice_sale.Text) || !GlobalFunctions.isNull(textBox_stopProfitPrice_sale.Text))//有止损止盈条件
                    {
                        if(stockInfo.jiaoyisuo=="LME")
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100146"));
                            return false;
                        }
                        if (1 == comboBox_OrderType_TradeFutures_saleYingSun.SelectedIndex)
                        {
                            if (stockInfo.jiaoyisuo == "LME")
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100143"));
                                comboBox_OrderType_TradeFutures_saleYingSun.Focus();
                                return false;
                            }
                            string OpenVol = "1";
                            string orderType = "2";
                            UseContract useContract = GlobalFunctions.getContractInfoByStockInfo(stockInfo);
                            if (!GlobalFunctions.checkIsSupportOrderType(useContract.FExchangeNo, useContract.FCommodityNo, orderType, OpenVol))
                            {
                                // The message key differs from the buy side's, and focus goes to
                                // the sell stop-loss/take-profit order type combo.
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100237"));
                                comboBox_OrderType_TradeFutures_saleYingSun.Focus();
                                return false;
                            }
                        }

                        // The sell stop price and offset format checks mirror the buy side and
                        // reuse its message keys.
                        if (!GlobalFunctions.isNull(textBox_stopLossPrice_sale.Text) && !GlobalFunctions.IsNumber(textBox_stopLossPrice_sale.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100219"));
                            textBox_stopLossPrice_sale.Focus();
                            return false;
                        }
                        if (!GlobalFunctions.isNull(textBox_stopProfitPrice_sale.Text) && !GlobalFunctions.IsNumber(textBox_stopProfitPrice_sale.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100220"));
                            textBox_stopProfitPrice_sale.Focus();
                            return false;
                        }
                        if (!GlobalFunctions.isNull(textBox_stopLossDot_sale.Text) && !GlobalFunctions.IsInteger(textBox_stopLossDot_sale.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100098"));
                            textBox_stopLossDot_sale.Focus();
                            return false;
                        }
                        if (!GlobalFunctions.isNull(textBox_stopProfitDot_sale.Text) && !GlobalFunctions.IsInteger(textBox_stopProfitDot_sale.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100221"));
                            textBox_stopProfitDot_sale.Focus();
                            return false;
                        }
                        // For example, a sell stop-loss offset of 3 with a price of 0 fails, while
                        // an offset of 0 passes even when the price is empty.
                        if (!GlobalFunctions.isNull(textBox_stopLossDot_sale.Text) && GlobalFunctions.PaseInt(textBox_stopLossDot_sale.Text) != 0)
                        {
                            if (GlobalFunctions.isNull(textBox_stopLossPrice_sale.Text) || (!GlobalFunctions.isNull(textBox_stopLossPrice_sale.Text) && GlobalFunctions.PaseDecimal(textBox_stopLossPrice_sale.Text) == decimal.Zero))
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100233"));
                                textBox_stopLossDot_sale.Focus();
                                return false;
                            }
                        }
                        if (!GlobalFunctions.isNull(textBox_stopProfitDot_sale.Text) && GlobalFunctions.PaseInt(textBox_stopProfitDot_sale.Text) != 0)
                        {
                            if (GlobalFunctions.isNull(textBox_stopProfitPrice_sale.Text) || (!GlobalFunctions.isNull(textBox_stopProfitPrice_sale.Text) && GlobalFunctions.PaseDecimal(textBox_stopProfitPrice_sale.Text) == decimal.Zero))
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100234"));
                                textBox_stopProfitDot_sale.Focus();
                                return false;
                            }
                        }
                    }
                    else if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100238") + "\r\n" + GlobalFunctions.getTxtByKey("Msg_Content_100334") + "\r\n\r\n" + GlobalFunctions.getTxtByKey("Msg_Content_100337"), GlobalFunctions.getTxtByKey("Msg_Title_200008"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        // Cancelling the sell-side warning returns false even when the buy side
                        // already passed. canTriggerAutoBuyOrderFlag can therefore remain true
                        // after a false result.
                        return false;
                    }
                    // This flag is set last, after all sell checks and any confirmation have
                    // passed.
                    canTriggerAutoSaleOrderFlag = true;
                }
                //卖条件单数据验证--结束
                if (!canTriggerAutoBuyOrderFlag && !canTriggerAutoSaleOrderFlag)
                {
                    // Reached only when neither side had a key field filled in, since a side that
                    // fails returns earlier. At least one side must be active for the method to
                    // return true.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100239"));
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged. The flags keep the values they had when it was
                // thrown, which can include a buy flag already set to true.
                GlobalFunctions.logException(ex);
                return false;
            }
            // A true result means at least one side's flag is set and every side that was filled
            // in passed its checks.
            return true;
        }

        /// <summary>
        /// 停止条件自动下单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_stop_Click(object sender, EventArgs e)
        {
            try
            {
                // The action is logged even when nothing is running and the method returns at
                // once.
                GlobalFunctions.logOperation("炒单手窗体条件自动下单停止按钮操作");
                // Stopping when nothing is running is a no-op, so the controls are left in
                // whatever state they are in.
                if (!isStartAutoOrder)
                {
                    return;  
                }
                // All trigger state is cleared together, so a pending buy or sell condition cannot
                // fire after the stop.
                isStartAutoOrder = false;
                needTriggerAutoOrderFlag = false;
                autoBuyOrderInfo = null;
                autoSaleOrderInfo = null;
                canTriggerAutoBuyOrderFlag = false;
                canTriggerAutoSaleOrderFlag = false;
                needTriggerAutoBuyOrderFlag = false;
                needTriggerAutoSaleOrderFlag = false;

                // Controls that were locked while automatic ordering ran are re-enabled so the
                // entries can be edited again.
                button_start.Enabled = true;
                // The start, clear and both close-position buttons get Yellow back as their colour
                // when they are re-enabled.
                button_start.BackColor = Color.Yellow;

                button_clear_auto.BackColor = Color.Yellow;
                button_clear_auto.Enabled = true;

                button_pingcang_duijia.BackColor = Color.Yellow;
                button_pingcang_duijia.Enabled = true;

                button_pingcang_market.BackColor = Color.Yellow;
                button_pingcang_market.Enabled = true;

                // The manual ordering panels, the auto buy and sell input areas and the autoFill
                // checkbox are unlocked together with the buttons above.
                tableLayoutPanel_manual_order.Enabled = true;
                panel_manual_yingsunset.Enabled = true;
                panel_manualbuttons.Enabled = true;
                panel_autobuy.Enabled = true;
                panel_autobuyorder.Enabled = true;
                tableLayoutPanel_autobuyyingsun.Enabled = true;
                panel_autosale.Enabled = true;
                panel_autosaleorder.Enabled = true;
                tableLayoutPanel_autosaleyingsun.Enabled = true;
                checkBox_autoFill.Enabled = true;
            }
            catch (Exception ex)
            {
                // Errors are only logged. If an exception occurs part-way, some flags or controls
                // may already be reset while others are not.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清除自动下单条件数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_clear_auto_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing changes only the input controls. It does not reset isStartAutoOrder or
                // any auto-order flag or stored order info, and it does not call
                // button_stop_Click.
                GlobalFunctions.logOperation("炒单手窗体清除按钮操作");
                // All fourteen buy and sell text boxes are emptied. Afterwards, neither side
                // counts as filled in for checkAutoOrderData.
                textBox_buyNumber.Text = "";
                textBox_conditionPrice_buy.Text = "";
                textBox_conditionPrice_sale.Text = "";
                textBox_orderPrice_buy.Text = "";
                textBox_orderPrice_sale.Text = "";
                textBox_saleNumber.Text = "";
                textBox_stopLossDot_buy.Text = "";
                textBox_stopLossDot_sale.Text = "";
                textBox_stopLossPrice_buy.Text = "";
                textBox_stopLossPrice_sale.Text = "";
                textBox_stopProfitDot_buy.Text = "";
                textBox_stopProfitDot_sale.Text = "";
                textBox_stopProfitPrice_buy.Text = "";
                textBox_stopProfitPrice_sale.Text = "";

                // Combo boxes go back to their defaults; for the stop-loss/take-profit order type
                // the default is index 1, not 0.
                comboBox_compare_buy.SelectedIndex = 0;
                comboBox_compare_sale.SelectedIndex = 0;
                comboBox_OrderType_TradeFutures_buyorder.SelectedIndex = 0;
                comboBox_OrderType_TradeFutures_buyYingSun.SelectedIndex = 1;
                comboBox_OrderType_TradeFutures_saleorder.SelectedIndex = 0;
                comboBox_OrderType_TradeFutures_saleYingSun.SelectedIndex = 1;
                comboBox_triggerMethod_buy.SelectedIndex = 0;
                comboBox_triggerMethod_sale.SelectedIndex = 0;

                // The trigger type combos are reset too, though checkAutoOrderData reads neither
                // them nor the compare combos.
                comboBox_triggerType_buy.SelectedIndex = 0;
                comboBox_triggerType_sale.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Only logged; fields cleared before the exception stay cleared.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 条件自动下单窗口关闭按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_close_auto_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体关闭按钮操作");
                // A disabled start button is used as the sign that automatic ordering is running;
                // in that case it is stopped before the window closes.
                if (button_start.Enabled == false)
                {
                    // In the running case the user must confirm stopping. Cancel, the default
                    // button, leaves both the auto order and the window as they are.
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100240"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    // This is called with null sender and null arguments; button_stop_Click uses
                    // neither of them.
                    button_stop_Click(null, null);  // 如果点击窗体关闭按钮时仍然处于条件自动下单的过程中，那么就先要中止自动下单
                }
                else if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
                {
                    // In the idle case a separate close confirmation is shown, and Cancel keeps
                    // the window open.
                    return;
                }
                // Close is reached only after OK in one of the two dialogs, and in the running
                // case only after the stop has reset the flags and controls. button_stop_Click
                // catches and logs its own exceptions, so Close still runs if part of the stop
                // failed.
                this.Close();
            }
            catch (Exception ex)
            {
                // An exception from the dialogs or from Close is logged here and not rethrown.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
