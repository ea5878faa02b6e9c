/*
 * Validates the condition-order form before it is submitted, and reacts to the outcome of setting
 * or deleting a condition order. checkData walks the controls in a fixed order: trigger settings,
 * the order price with a plausibility check against live quotes, quantity, exchange and order-type
 * support, and then the optional stop-loss and stop-profit block. It stops at the first failure,
 * focusing the control concerned and returning false. The delSuccess, setSuccess and setFail
 * callbacks update the message label and the form. delSuccess and setSuccess share
 * currentConditionNo: setSuccess records the sequence of the first successful set, and delSuccess
 * clears the form only when that same sequence is deleted.
 */
using System;
using System.Windows.Forms;
using CommonClassLib;
using System.Drawing;
using BaseLib.bean;
using BaseLib;
using FenneLio;
using BaseLib.TelnoRio.Controls;

namespace VelnoVik.search
{
    public partial class FormConditionSet : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Returns true only when every check passes and the final order filter accepts the stock.
        /// Each failure shows a localized message, focuses the control concerned and returns false
        /// straight away, so only the first problem is reported. Some checks only warn: they show
        /// an OK/Cancel dialog whose default button is Cancel, so pressing Enter aborts, and OK
        /// lets validation go on.
        /// </summary>
        private bool checkData()
        {
            // Starts false, so an exception caught at the bottom also makes the method return
            // false.
            bool isValid = false;
            try
            {
                // Supplies the exchange and commodity codes for the LME/HKEX rules and the
                // order-type support lookups further down.
                UseContract contractInfo = GlobalFunctions.getContractInfoByStockInfo(stock);
                StockInfo stockTemp = stock;        //试探性下单，仅供提示用
                //条件下单质价类型
                if (comboBox_triggerMethod_1.SelectedIndex < 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100132"));
                    comboBox_triggerMethod_1.Focus();
                    return false;
                }
                //条件下单的条件
                if (comboBox_compare.SelectedIndex < 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100133"));
                    comboBox_compare.Focus();
                    return false;
                }
                //条件下单触发价格
                if (GlobalFunctions.isNull(textBox_conditionPrice.Text)  && comboBox_condition_trigger_type_0.SelectedIndex != 1)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100134"));
                    textBox_conditionPrice.Focus();
                    return false;
                }
                // dTemp is only a parse target. The parsed value is not used afterwards; the check
                // only rejects text that is not a decimal.
                decimal dTemp;
                if (  !decimal.TryParse(textBox_conditionPrice.Text, out dTemp)   && comboBox_condition_trigger_type_0.SelectedIndex != 1)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100135"));
                    textBox_conditionPrice.Focus();
                    return false;
                }

                if (comboBox_OrderType_TradeFutures_2.SelectedIndex < 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100136"));
                    comboBox_OrderType_TradeFutures_2.Focus();
                    return false;
                }

                // Index 0 of the order-type combo is the only choice that needs a typed order
                // price. Every other index skips the price checks and the plausibility test.
                if (comboBox_OrderType_TradeFutures_2.SelectedIndex == 0 )
                {
                    if (GlobalFunctions.isNull(textBox_orderPrice.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100137"));
                        textBox_orderPrice.Focus();
                        return false;
                    }
                    // The parsed order price is kept here because the region below compares it
                    // against the live reference price.
                    decimal dPirce;
                    if (!decimal.TryParse(textBox_orderPrice.Text, out dPirce))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100138"));
                        textBox_orderPrice.Focus();
                        return false;
                    }
                    #region 限价触发单
                    // Builds a reference price through a fallback chain, with 说明 naming whichever
                    // source was finally used. It starts from currPrice, parsed directly. If that
                    // is zero, it takes salePrice for direction index 0 or buyPrice otherwise,
                    // then the other side, then oldTradePrice. Example: currPrice 0, direction 0,
                    // salePrice 0, buyPrice 3500 gives limitPirce 3500, with 说明 set to the
                    // buy-price label.
                    decimal limitPirce = GlobalFunctions.PaseDecimal(stockTemp.currPrice);
                    string 说明 = "最新价";
                    if (limitPirce == decimal.Zero)
                    {
                        if (comboBox_direct_condition.SelectedIndex == 0)
                        {
                            说明 = "卖价";
                            limitPirce = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockTemp.salePrice));
                        }
                        else
                        {
                            说明 = "买价";
                            limitPirce = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockTemp.buyPrice));
                        }
                        if (limitPirce == decimal.Zero)
                        {
                            if (comboBox_direct_condition.SelectedIndex == 0)
                            {
                                说明 = "买价";
                                limitPirce = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockTemp.buyPrice));
                            }
                            else
                            {
                                说明 = "卖价";
                                limitPirce = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockTemp.salePrice));
                            }
                        }
                        // This fallback runs whatever the direction, and only when both quote
                        // sides gave zero.
                        if (limitPirce == decimal.Zero)
                        {
                            说明 = "前结算价";
                            limitPirce = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockTemp.oldTradePrice));
                        }
                        // All four sources were zero, so no plausibility check can be made and the
                        // order is refused outright.
                        if (limitPirce == decimal.Zero)
                        {
                            //无法进行试探性下单，因为[最新价]、[买价]、[卖价]和[前结算价]均为0。
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100139"));
                            textBox_orderPrice.Focus();
                            return false;
                        }

                    }
                    // A price ten or more times the reference asks for confirmation. With a
                    // reference of 350, a typed 3500 triggers the dialog and 3499 does not.
                    // Because Math.Abs is applied, a typed -3500 triggers it too.
                    if (Math.Abs(dPirce) >= limitPirce * 10)
                    {
                        //价格格式超出误差范围
                        string[] sPriceType = new string[1];
                        // The name of the price source fills the placeholder in the localized
                        // warning, so the user sees which price the comparison used.
                        sPriceType[0] = 说明;
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100140", sPriceType), GlobalFunctions.getTxtByKey("Msg_Title_200013"),
                                          MessageBoxButtons.OKCancel,
                                          MessageBoxIcon.Question,
                                          MessageBoxDefaultButton.Button2) != DialogResult.OK)
                        {
                            textBox_orderPrice.Focus();
                            return false;
                        }

                    }
                    #endregion
                }

                if(GlobalFunctions.isNull(textBox_orderNumber.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100141"));
                    textBox_orderNumber.Focus();
                    return false;
                }
                int iTemp = 0;
                // TryParse failing and a parsed value of zero or less both land here, so "0" and
                // "-3" are rejected like "abc".
                if(!int.TryParse(textBox_orderNumber.Text,out iTemp) || iTemp <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100142"));
                    textBox_orderNumber.Focus();
                    return false;
                }
                // Order-type index 1 is refused outright for contracts on the LME and HKEX
                // exchanges. Each exchange has its own message.
                if(comboBox_OrderType_TradeFutures_2.SelectedIndex == 1)
                {
                    if (contractInfo.FExchangeNo == "LME")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100143"));
                        comboBox_OrderType_TradeFutures_2.Focus();
                        return false;
                    }
                    else if (contractInfo.FExchangeNo == "HKEX")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100144"));
                        comboBox_OrderType_TradeFutures_2.Focus();
                        return false;
                    }
                }

                // The direction code "1" is always passed to the support lookup, whatever
                // direction is selected on the form.
                string s_Direct = "1";
                string s_OrderType = GlobalFunctions.getOrderTypeByName(comboBox_OrderType_TradeFutures_2.Text);
                if (!GlobalFunctions.checkIsSupportOrderType(contractInfo.FExchangeNo, contractInfo.FCommodityNo, s_OrderType, s_Direct))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100145"));
                    comboBox_OrderType_TradeFutures_2.Focus();
                    return false;
                }

                //---------------------价格--价格--价格--价格--价格--价格--价格--价格--价格--价格--价格--价格---------------------
                if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) || !GlobalFunctions.isNull(textBox_stopProfitPrice.Text))
                {
                    // Any stop price on an LME contract is rejected here, before any other stop
                    // check.
                    if(contractInfo.FExchangeNo == "LME")
                    {
                        //该品种不支持触发价下单
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100146"));
                        return false;
                    }
                    if(comboBox_OrderType_TradeFutures_1.SelectedIndex == 1 && contractInfo.FExchangeNo == "LME")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100143"));
                        comboBox_OrderType_TradeFutures_1.Focus();
                        return false;
                    }
                    if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) && !GlobalFunctions.IsDouble(textBox_stopLossPrice.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100102"));
                        textBox_stopLossPrice.Focus();
                        return false;
                    }

                    // The stop-loss must be a whole number of minimum ticks. With a tick of 0.5,
                    // 101.5 % 0.5 is 0 and passes, while 101.3 % 0.5 is 0.3 and is rejected. If
                    // the tick parsed to zero, the decimal remainder would throw
                    // DivideByZeroException, which the outer catch logs before the method returns
                    // false.
                    if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) && (GlobalFunctions.PaseDecimal( textBox_stopLossPrice.Text ) % GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(textBox_stopLossPrice.Text, stockTemp, true))) != decimal.Zero)
                    {
                        // The rejected price and the tick are logged before the user message, so
                        // the operation log records the figures behind the refusal.
                        GlobalFunctions.logOperation("止损触发价必须是该合约价格最小变动数的整数倍.止损触发价=" + textBox_stopLossPrice.Text + ";最小跳点=" + GlobalFunctions.getMinPriceChange(textBox_stopLossPrice.Text, stockTemp, true));
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100101"));
                        textBox_stopLossPrice.Focus();
                        return false;
                    }
                    if (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text) && !GlobalFunctions.IsDouble(textBox_stopProfitPrice.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100086"));
                        textBox_stopProfitPrice.Focus();
                        return false;
                    }
                    // Same tick-multiple rule as the stop-loss, applied to the stop-profit price
                    // with its own log text and message.
                    if (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text) && (GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text) % GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(textBox_stopProfitPrice.Text, stockTemp, true))) != decimal.Zero)
                    {
                        GlobalFunctions.logOperation("平仓触发价必须是该合约价格最小变动数的整数倍.平仓触发价=" + textBox_stopProfitPrice.Text + ";最小跳点=" + GlobalFunctions.getMinPriceChange(textBox_stopProfitPrice.Text, stockTemp,true));
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100085"));
                        textBox_stopProfitPrice.Focus();
                        return false;
                    }


                    //---------------------点位--点位--点位--点位--点位--点位--点位--点位--点位--点位--点位--点位---------------------
                    if (!GlobalFunctions.isNull(textBox_stopLossDot.Text) && !GlobalFunctions.IsInteger(textBox_stopLossDot.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100098"));
                        textBox_stopLossDot.Focus();
                        return false;
                    }
                    if (!GlobalFunctions.isNull(textBox_stopProfitDot.Text) && !GlobalFunctions.IsInteger(textBox_stopProfitDot.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100082"));
                        textBox_stopProfitDot.Focus();
                        return false;
                    }
                    // A nonzero stop-loss dot offset needs a nonzero stop-loss price, because the
                    // offset only means something relative to that price. An empty offset or an
                    // offset of 0 skips this rule.
                    if (!GlobalFunctions.isNull(textBox_stopLossDot.Text) && GlobalFunctions.PaseInt(textBox_stopLossDot.Text) != 0)
                    {

                        if (GlobalFunctions.isNull(textBox_stopLossPrice.Text) || (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) && GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text) == decimal.Zero))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100104"));
                            textBox_stopLossDot.Focus();
                            return false;
                        }
                    }
                    // Same pairing rule for the stop-profit dot offset and the stop-profit price.
                    if (!GlobalFunctions.isNull(textBox_stopProfitDot.Text) && GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) != 0)
                    {

                        if (GlobalFunctions.isNull(textBox_stopProfitPrice.Text) || (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text) && GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text) == decimal.Zero))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100087"));
                            textBox_stopProfitDot.Focus();
                            return false;
                        }
                    }
                    if (GlobalFunctions.isNull(textBox_orderQuantity.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100147"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }

                    // Accepts only a positive integer quantity. For example, "0", "-1" and "1.5"
                    // are all refused.
                    if (!GlobalFunctions.IsInteger(textBox_orderQuantity.Text) || (GlobalFunctions.PaseInt(textBox_orderQuantity.Text) <= 0))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100148"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }

                    // The stop quantity cannot exceed the main order number. With an order number
                    // of 5, a quantity of 6 is refused and 5 is accepted.
                    if (GlobalFunctions.PaseInt(textBox_orderQuantity.Text) > GlobalFunctions.PaseInt(textBox_orderNumber.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100149"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    string s_qd_type = "";
                    decimal priceTemp = decimal.Zero;
                    decimal ask = decimal.Zero;
                    decimal bid = decimal.Zero;
                    decimal current = decimal.Zero;
                    decimal settlement = decimal.Zero;
                    // Each quote is parsed with TryParse, so a quote that is missing or not
                    // numeric leaves its variable at zero. A zero here feeds the settlement
                    // fallback below.
                    decimal.TryParse(GlobalFunctions.getMarketHideData(stockTemp.buyPrice), out ask);
                    decimal.TryParse(GlobalFunctions.getMarketHideData(stockTemp.salePrice), out bid);
                    decimal.TryParse(GlobalFunctions.getMarketHideData(stockTemp.currPrice), out current);
                    decimal.TryParse(GlobalFunctions.getMarketHideData(stockTemp.oldTradePrice), out settlement);
                    decimal triggerPrice = decimal.Zero;
                    bool bSettle = true;
                    // Maps the trigger-type index to a quote. Index 0 uses the current price,
                    // index 1 buyPrice and index 2 salePrice, each with its localized label. Any
                    // other index leaves triggerPrice at zero and so falls through to the
                    // settlement price.
                    if (comboBox_triggerType_1.SelectedIndex == 0)//current
                    {
                        triggerPrice = current;
                        s_qd_type = GlobalFunctions.getTxtByKey( "Common_comboBox_triggerMethod_1");
                    }
                    else if (comboBox_triggerType_1.SelectedIndex == 1)//ask
                    {
                        triggerPrice = ask;
                        s_qd_type = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                    }
                    else if (comboBox_triggerType_1.SelectedIndex == 2)//bid
                    {
                        triggerPrice = bid;
                        s_qd_type = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                    }
                    //无法获得所选的取价基准时，改用前结算价
                    if (triggerPrice == decimal.Zero)
                    {
                        triggerPrice = settlement;
                        s_qd_type = GlobalFunctions.getTxtByKey("Common_OldSettlementPrice");
                        bSettle = false;
                    }
                    // With the settlement price also zero, there is no base price at all. The
                    // message names the last source tried, and focus goes to the trigger-type
                    // combo.
                    if (triggerPrice == decimal.Zero)
                    {
                        string[] sTemp = new string[1];
                        sTemp[0] = s_qd_type;
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100072",sTemp));
                        comboBox_triggerType_1.Focus();
                        return false;
                    }
                    else
                    {
                        #region 止损单
                        if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text))
                        {
                            // Same ten-times plausibility test as the order price, but against the
                            // chosen trigger base. Here Math.Abs is applied to both sides.
                            if (Math.Abs(GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text)) >= Math.Abs(triggerPrice) * 10)
                            {
                                string[] sTemp = new string[1];
                                sTemp[0] = s_qd_type;
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100079", sTemp),
                                                    GlobalFunctions.getTxtByKey("Msg_Title_200014"),
                                                      MessageBoxButtons.OKCancel,
                                                      MessageBoxIcon.Question,
                                                      MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    textBox_stopLossPrice.Focus();
                                    return false;
                                }
                            }
                            decimal stopLossPricetemp1 = decimal.Zero;
                            decimal.TryParse(textBox_stopLossPrice.Text, out stopLossPricetemp1);
                            if (comboBox_direct_condition.SelectedIndex == 0)
                            {
                                if (!GlobalFunctions.isNull(textBox_stopLossDot.Text) && GlobalFunctions.PaseInt(textBox_stopLossDot.Text) != 0)
                                {
                                    decimal stopLossPricetemp =
                                    GlobalFunctions.getRealPrice(stockTemp, stopLossPricetemp1) - GlobalFunctions.getRealPrice(stockTemp, GlobalFunctions.PaseInt(textBox_stopLossDot.Text) * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockTemp)));
                                }
                                else
                                {
                                    GlobalFunctions.getRealPrice(stockTemp, stopLossPricetemp1);
                                }
                            }
                            else
                            {
                                if (!GlobalFunctions.isNull(textBox_stopLossDot.Text) && GlobalFunctions.PaseInt(textBox_stopLossDot.Text) != 0)
                                {
                                    decimal stopLossPricetemp =
                                    GlobalFunctions.getRealPrice(stockTemp, stopLossPricetemp1) + GlobalFunctions.getRealPrice(stockTemp, GlobalFunctions.PaseInt(textBox_stopLossDot.Text) * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockTemp)));
                                }
                                else
                                {
                                    GlobalFunctions.getRealPrice(stockTemp, stopLossPricetemp1);
                                }
                            }

                        }
                        #endregion

                        #region 平仓单
                        if (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text))
                        {
                            // Stop-profit counterpart of the stop-loss ten-times test, with its
                            // own message.
                            if (Math.Abs(GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text)) >= Math.Abs(triggerPrice) * 10)
                            {
                                string[] sTemp = new string[1];
                                sTemp[0] = s_qd_type;
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100078", sTemp),
                                                     GlobalFunctions.getTxtByKey("Msg_Title_200014"),
                                                      MessageBoxButtons.OKCancel,
                                                      MessageBoxIcon.Question,
                                                      MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    textBox_stopProfitPrice.Focus();
                                    return false;
                                }
                            }
                            decimal stopProfitPricetemp1=decimal.Zero;
                            decimal.TryParse(textBox_stopProfitPrice.Text, out stopProfitPricetemp1);
                            if (comboBox_direct_condition.SelectedIndex == 0)
                            {
                                if (!GlobalFunctions.isNull(textBox_stopProfitDot.Text) && GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) != 0)
                                {
                                    decimal stopProfitPricetemp =
                                    GlobalFunctions.getRealPrice(stockTemp, stopProfitPricetemp1) - GlobalFunctions.getRealPrice(stockTemp, GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockTemp)));
                                }
                                else
                                {
                                    GlobalFunctions.getRealPrice(stockTemp, stopProfitPricetemp1);
                                }
                            }
                            else
                            {
                                if (!GlobalFunctions.isNull(textBox_stopProfitDot.Text) && GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) != 0)
                                {
                                    decimal stopProfitPricetemp =
                                    GlobalFunctions.getRealPrice(stockTemp, stopProfitPricetemp1) + GlobalFunctions.getRealPrice(stockTemp, GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockTemp)));
                                }
                                else
                                {
                                    GlobalFunctions.getRealPrice(stockTemp, stopProfitPricetemp1);
                                }
                            }
                        }

                        #endregion
                    }

                    #region 止损单取平仓单比较

                    // Compared only when both stop prices are entered. For direction index 0 a
                    // stop-loss above the stop-profit needs confirmation; for any other index, one
                    // below. Equal prices never prompt.
                    if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) && !GlobalFunctions.isNull(textBox_stopProfitPrice.Text))
                    {
                        if (comboBox_direct_condition.SelectedIndex == 0)//买
                        {
                            if (GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text) > GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text))
                            {
                                
                                string[] sTemp = new string[2];
                                // The two raw texts fill the placeholders of the localized
                                // warning, so the user sees the exact values entered.
                                sTemp[0] = textBox_stopLossPrice.Text;
                                sTemp[1] = textBox_stopProfitPrice.Text;
                                if(MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100068",sTemp),
                                               GlobalFunctions.getTxtByKey("Msg_Title_200014"),
                                                  MessageBoxButtons.OKCancel,
                                                  MessageBoxIcon.Question,
                                                  MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    textBox_stopLossPrice.Focus();
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            if (GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text) < GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text))
                            {
                                string[] sTemp = new string[2];
                                sTemp[0] = textBox_stopLossPrice.Text;
                                sTemp[1] = textBox_stopProfitPrice.Text;
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100069", sTemp),
                                                  GlobalFunctions.getTxtByKey("Msg_Title_200014"),
                                                  MessageBoxButtons.OKCancel,
                                                  MessageBoxIcon.Question,
                                                  MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    textBox_stopLossPrice.Focus();
                                    return false;
                                }
                            }
                        }
                    }
                    #endregion

                    //是否支持该止损价类别
                    string s_Direct2 = "1";
                    // The order type of the stop order comes from the first order-type combo. It
                    // is checked for support separately from the main order type checked above.
                    string s_OrderType2 = GlobalFunctions.getOrderTypeByName(comboBox_OrderType_TradeFutures_1.Text);
                    if (!GlobalFunctions.checkIsSupportOrderType(contractInfo.FExchangeNo, contractInfo.FCommodityNo, s_OrderType2, s_Direct2))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100152"));
                        comboBox_OrderType_TradeFutures_1.Focus();
                        return false;
                    }
                    
                    // The warning text is built from three localized parts with a blank line
                    // before the last part. The dialog is shown only when the trigger base fell
                    // back to the settlement price. The && short-circuits, so no dialog appears
                    // when bSettle is still true.
                    string message_sdr1 = GlobalFunctions.getTxtByKey("Msg_Content_100107") + "\r\n";
                    message_sdr1 = message_sdr1 +GlobalFunctions.getTxtByKey( "Msg_Content_100334" )+ "\r\n\r\n";
                    message_sdr1 += GlobalFunctions.getTxtByKey( "Msg_Content_100335" );
                    if (!bSettle &&
                        MessageBox.Show(message_sdr1,
                        GlobalFunctions.getTxtByKey( "Msg_Title_200008"),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                        == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
                // Last gate once all form checks pass. A false result rejects the order without a
                // message of its own here.
                if (!GlobalFunctions.DoOrderFilter(stock))
                {
                    return false;
                }
                
                isValid = true;
            }
            catch(Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
            return isValid;
        }

        #region 回调

        /// <summary>
        /// Called when a condition order has been deleted. The form is cleared only when the
        /// deleted order is the one it is showing, matched by tjSequence against
        /// currentConditionNo. The success message is shown either way.
        /// </summary>
        public void delSuccess(ConditionOrderInfo info)
        {
            try
            {
                if (currentConditionNo == info.tjSequence)
                {
                    clearData();
                }
                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100153"),GlobalFunctions.getTxtByKey("Msg_Title_200000"));
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Called when a set request succeeds. On the first success currentConditionNo is still
        /// empty. It then records the returned sequence, shows the "created" message and relabels
        /// the set button. Later successes, with a sequence already stored, only show the other
        /// message, and the stored sequence is left unchanged.
        /// </summary>
        public void setSuccess(ConditionReqInfo info)
        {
            try
            {
                // Blue marks success. setFail switches the same label to red, so the colour shows
                // the outcome of the latest request.
                label_msg.ForeColor = Color.Blue;
                if (GlobalFunctions.isNull(currentConditionNo))
                {
                    currentConditionNo = info.tjSequence;
                    label_msg.Text = GlobalFunctions.getTxtByKey( "Msg_Content_100154")
                        ;
                    button_set.Text = GlobalFunctions.getTxtByKey("FormTarget_button1");
                }
                else
                {
                    label_msg.Text = GlobalFunctions.getTxtByKey("Msg_Content_100155");
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        #endregion

        /// <summary>
        /// Reports a failed set request in red on the shared label. It leaves currentConditionNo
        /// and the button text as they were.
        /// </summary>
        public void setFail()
        {
            try
            {
                label_msg.ForeColor = Color.Red;
                label_msg.Text = GlobalFunctions.getTxtByKey( "Common_TRADE_STATUS_SETFAIL");
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
    }
}
