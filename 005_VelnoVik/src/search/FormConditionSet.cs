/*
 * Validates and reports the outcome of a conditional-order settings form for the contract held in
 * `stock`. checkData walks the form's fields in a fixed order: trigger time, trigger method,
 * comparison, condition price, order type and price, quantity, exchange and order-type support,
 * then the optional stop-loss/stop-profit block. It stops at the first failure, shows a message,
 * focuses the offending control and returns false. The result callbacks share
 * `currentConditionNo`: setSuccess records the sequence number of the first saved condition, and
 * delSuccess clears the form only when that same condition is deleted.
 */
using BaseLib;
using BaseLib.bean;
using BaseLib.TelnoRio.Controls;
using FenneLio;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik.search
{
    public partial class FormConditionSet : ZDBaseForm, FormInterface
    {
        #region 方法

        /// <summary>
        /// 数据检查
        /// </summary>
        /// <returns></returns>
        private bool checkData()
        {
            // Stays false on every early return and on the exception path. Only the last step of
            // the try block sets it to true.
            bool isOk = false;
            try
            {
                // The contract record supplies the exchange and commodity codes that the
                // exchange-specific and order-type-support checks below rely on.
                CommonClassLib.UseContract contractSel = GlobalFunctions.getContractInfoByStockInfo(stock);
                StockInfo stockinfo = stock;

                // The trigger time must lie strictly in the future, but only while the picker is
                // enabled. A Text value that DateTime.Parse cannot read throws, and the catch
                // block then makes the method return false.
                if (DateTime.Parse(dateTimePickerTriggerTime.Text) <= DateTime.Now && dateTimePickerTriggerTime.Enabled)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100840"));
                    dateTimePickerTriggerTime.Focus();
                    return false;
                }
                if (comboBox_triggerMethod_1.SelectedIndex < 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100132"));
                    comboBox_triggerMethod_1.Focus();
                    return false;
                }
                if (comboBox_compare.SelectedIndex < 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100133"));
                    comboBox_compare.Focus();
                    return false;
                }
                // A condition price is required unless trigger type index 1 is selected. In that
                // mode both the empty check and the numeric check are skipped.
                if (GlobalFunctions.isNull(textBox_conditionPrice.Text) && comboBox_condition_trigger_type_0.SelectedIndex != 1)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100134"));
                    textBox_conditionPrice.Focus();
                    return false;
                }
                decimal num = 0m;
                // The parsed value in num is not used later. This step only rejects text that is
                // not a valid decimal.
                if (!decimal.TryParse(textBox_conditionPrice.Text, out num) && comboBox_condition_trigger_type_0.SelectedIndex != 1)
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
                // Order type index 0 is the only branch that needs an explicit order price. For
                // that branch the price must be present, numeric, and not wildly far from a
                // reference market price.
                if (comboBox_OrderType_TradeFutures_2.SelectedIndex == 0)
                {
                    if (GlobalFunctions.isNull(textBox_orderPrice.Text))
                    {

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100137"));
                        textBox_orderPrice.Focus();
                        return false;
                    }

                    decimal num8 = 0m;
                    if (!decimal.TryParse(textBox_orderPrice.Text, out num8))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100138"));
                        textBox_orderPrice.Focus();
                        return false;
                    }


                    // The reference price starts as the parsed current price, and txt holds the
                    // label shown in the warning. The fallback chain below runs only when this
                    // value is zero.
                    decimal num11 = GlobalFunctions.PaseDecimal(stockinfo.currPrice);
                    string txt = "最新价";
                    if (num11 == decimal.Zero)
                    {
                        // Direction index 0 tries the sale quote first and then the buy quote. Any
                        // other direction tries the buy quote first and then the sale quote. Each
                        // quote is read through getMarketHideData before parsing.
                        if (comboBox_direct_condition.SelectedIndex == 0)
                        {
                            txt = "卖价";
                            num11 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockinfo.salePrice));
                        }
                        else
                        {
                            txt = "买价";
                            num11 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockinfo.buyPrice));
                        }
                        if (num11 == decimal.Zero)
                        {
                            if (comboBox_direct_condition.SelectedIndex == 0)
                            {
                                txt = "买价";
                                num11 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockinfo.buyPrice));
                            }
                            else
                            {
                                txt = "卖价";
                                num11 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockinfo.salePrice));
                            }
                        }
                        // The last fallback is the previous settlement price. If that is also
                        // zero, no reference exists and the order price cannot be checked, so the
                        // method rejects.
                        if (num11 == decimal.Zero)
                        {
                            txt = "前结算价";
                            num11 = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockinfo.oldTradePrice));
                        }
                        if (num11 == decimal.Zero)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100139"));
                            textBox_orderPrice.Focus();
                            return false;
                        }
                    }
                    // Asks for confirmation when the absolute order price is at least ten times
                    // the reference. For example, with a reference of 3500, an order price of
                    // 35000 triggers the dialog, while 34999 does not. Only the order price is
                    // made absolute.
                    if (Math.Abs(num8) >= num11 * 10m && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100140", new string[]
                        {
                            txt
                        }), GlobalFunctions.getTxtByKey("Msg_Title_200013"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        textBox_orderPrice.Focus();
                        return false;
                    }
                }
                if (GlobalFunctions.isNull(textBox_orderNumber.Text))
                {

                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100141"));
                    textBox_orderNumber.Focus();
                    return false;
                }
                int num13 = 0;
                // Accepts only whole numbers of at least 1. For example, "0", "-3" and "2.5" all
                // fail here.
                if (!int.TryParse(textBox_orderNumber.Text, out num13) || num13 <= 0)
                {

                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100142"));
                    textBox_orderNumber.Focus();
                    return false;
                }
                // Order type index 1 is refused for contracts on the LME and HKEX exchanges before
                // the generic support check runs.
                if (comboBox_OrderType_TradeFutures_2.SelectedIndex == 1)
                {
                    if (contractSel.FExchangeNo == "LME")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100143"));
                        comboBox_OrderType_TradeFutures_2.Focus();
                        return false;
                    }
                    if (contractSel.FExchangeNo == "HKEX")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100144"));
                        comboBox_OrderType_TradeFutures_2.Focus();
                        return false;
                    }
                }
                // The order type name from the combo box is mapped to a code and checked together
                // with contingent condition "1" against the contract's exchange and commodity.
                string contingentCondition = "1";
                string orderType = GlobalFunctions.getOrderTypeByName(comboBox_OrderType_TradeFutures_2.Text);
                if (!GlobalFunctions.checkIsSupportOrderType(contractSel.FExchangeNo, contractSel.FCommodityNo, orderType, contingentCondition))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100145"));
                    comboBox_OrderType_TradeFutures_2.Focus();
                    return false;
                }

                // The whole stop-loss/stop-profit block runs only when at least one of the two
                // stop prices is filled in. Otherwise the flow goes straight to DoOrderFilter.
                if (!(GlobalFunctions.isNull(textBox_stopLossPrice.Text) && GlobalFunctions.isNull(textBox_stopProfitPrice.Text)))
                {
                    // Any stop price at all is refused for LME contracts, so execution past this
                    // check never has an LME contract.
                    if (contractSel.FExchangeNo == "LME")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100146"));
                        return false;
                    }
                    if (comboBox_OrderType_TradeFutures_1.SelectedIndex == 1 && contractSel.FExchangeNo == "LME")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100143"));
                        comboBox_OrderType_TradeFutures_1.Focus();
                        return false;
                    }
                    // IsDouble decides only whether the text is numeric. The tick-multiple test
                    // below runs separately.
                    if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) && !GlobalFunctions.IsDouble(textBox_stopLossPrice.Text))
                    {

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100102"));
                        textBox_stopLossPrice.Focus();
                        return false;
                    }
                    // The stop-loss price must be an exact multiple of the minimum tick that
                    // getMinPriceChange returns for that price and contract. A failure is also
                    // logged with both values before the user is told. If the tick parsed to zero,
                    // the decimal % would throw and the catch block would return false.
                    if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) && GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text) % GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(textBox_stopLossPrice.Text, stockinfo, true)) != 0m)
                    {
                        GlobalFunctions.logOperation(string.Concat(new string[]
                        {
                            "止损触发价必须是该合约价格最小变动数的整数倍.止损触发价=",
                            textBox_stopLossPrice.Text,
                            ";最小跳点=",
                            GlobalFunctions.getMinPriceChange(textBox_stopLossPrice.Text, stockinfo, true)
                        }));

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100101"));
                        textBox_stopLossPrice.Focus();
                        return false;
                    }
                    // The stop-profit price goes through the same numeric check and tick-multiple
                    // check as the stop-loss price.
                    if (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text) && !GlobalFunctions.IsDouble(textBox_stopProfitPrice.Text))
                    {

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100086"));
                        textBox_stopProfitPrice.Focus();
                        return false;
                    }
                    // The whole price is compared against the tick. For example, 3512.3 % 0.5 =
                    // 0.3, so it is rejected, while 3512.5 % 0.5 = 0 and passes.
                    if (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text) && GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text) % GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(textBox_stopProfitPrice.Text, stockinfo, true)) != 0m)
                    {
                        GlobalFunctions.logOperation(string.Concat(new string[]
                        {
                            "平仓触发价必须是该合约价格最小变动数的整数倍.平仓触发价=",
                            textBox_stopProfitPrice.Text,
                            ";最小跳点=",
                            GlobalFunctions.getMinPriceChange(textBox_stopProfitPrice.Text, stockinfo, true)
                        }));

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100085"));
                        textBox_stopProfitPrice.Focus();
                        return false;
                    }
                    // The two dot fields are optional, but when filled in they must be integers.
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
                    // A non-zero loss dot count requires a stop-loss price that is both present
                    // and non-zero. For example, dot "3" with an empty or "0" stop-loss price is
                    // rejected, while dot "0" is allowed.
                    if (!GlobalFunctions.isNull(textBox_stopLossDot.Text) && GlobalFunctions.PaseInt(textBox_stopLossDot.Text) != 0 && (GlobalFunctions.isNull(textBox_stopLossPrice.Text) || (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) && GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text) == 0m)))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100104"));
                        textBox_stopLossDot.Focus();
                        return false;
                    }
                    // The same rule applies to the profit side: a non-zero profit dot count needs
                    // a non-zero stop-profit price.
                    if (!GlobalFunctions.isNull(textBox_stopProfitDot.Text) && GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) != 0 && (GlobalFunctions.isNull(textBox_stopProfitPrice.Text) || (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text) && GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text) == 0m)))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100087"));
                        textBox_stopProfitDot.Focus();
                        return false;
                    }
                    // The stop quantity is required, must be a positive integer, and may not
                    // exceed the main order number. For example, with an order number of 5, a
                    // quantity of 6 is rejected and a quantity of 5 passes.
                    if (GlobalFunctions.isNull(textBox_orderQuantity.Text))
                    {

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100147"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    if (!GlobalFunctions.IsInteger(textBox_orderQuantity.Text) || GlobalFunctions.PaseInt(textBox_orderQuantity.Text) <= 0)
                    {

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100148"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    if (GlobalFunctions.PaseInt(textBox_orderQuantity.Text) > GlobalFunctions.PaseInt(textBox_orderNumber.Text))
                    {

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100149"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                   

                    // Each quote is parsed with TryParse, so a missing or unreadable quote leaves
                    // that variable at 0. Note the assignment: sellPrice receives
                    // stockinfo.buyPrice and buyPrice receives stockinfo.salePrice.
                    string triggerTypeInfo = "";
                    decimal sellPrice = 0m;
                    decimal.TryParse(GlobalFunctions.getMarketHideData(stockinfo.buyPrice), out sellPrice);
                    decimal buyPrice = 0m;
                    decimal.TryParse(GlobalFunctions.getMarketHideData(stockinfo.salePrice), out buyPrice);
                    decimal lastPrice = 0m;
                    decimal.TryParse(GlobalFunctions.getMarketHideData(stockinfo.currPrice), out lastPrice);
                    decimal oldTXPrice = 0m;
                    decimal.TryParse(GlobalFunctions.getMarketHideData(stockinfo.oldTradePrice), out oldTXPrice);
                    decimal compareVal = 0m;
                    bool includeYesterday = true;
                    // The trigger-type combo picks the comparison price. Index 0 uses the last
                    // price, index 1 uses the stockinfo.buyPrice value, and index 2 uses the
                    // stockinfo.salePrice value. Any other index leaves compareVal at 0 and falls
                    // through to the settlement fallback.
                    if (comboBox_triggerType_1.SelectedIndex == 0)
                    {
                        compareVal = lastPrice;
                        triggerTypeInfo = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_1");
                    }
                    else if (comboBox_triggerType_1.SelectedIndex == 1)
                    {
                        compareVal = sellPrice;
                        triggerTypeInfo = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                       
                    }
                    else if (comboBox_triggerType_1.SelectedIndex == 2)
                    {
                        compareVal = buyPrice;
                        triggerTypeInfo = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                      
                    }
                    // When the chosen quote is zero, the previous settlement price is used and
                    // includeYesterday is cleared. Clearing it makes the extra warning near the
                    // end of the block appear.
                    if (compareVal == 0m)
                    {
                        compareVal = oldTXPrice;
                        triggerTypeInfo = GlobalFunctions.getTxtByKey("Common_OldSettlementPrice");
                        includeYesterday = false;

                    }

                    // If even the settlement price is zero, no comparison base exists. The message
                    // then names the settlement label, because triggerTypeInfo was overwritten
                    // just above.
                    if (compareVal == 0m)
                    {

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100072", new string[]
                        {
                            triggerTypeInfo
                        }));
                        comboBox_triggerType_1.Focus();
                        return false;
                    }

                    if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text))
                    {
                      
                        // Uses the same ten-times rule as the order price, but both sides are
                        // absolute here. For example, with compareVal 400 a stop-loss price of
                        // 4000 asks for confirmation.
                        if (Math.Abs(GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text)) >= Math.Abs(compareVal) * 10m && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100079", new string[]
                        {
                            triggerTypeInfo
                        }), GlobalFunctions.getTxtByKey("Msg_Title_200014"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            textBox_stopLossPrice.Focus();
                            return false;
                        }

                        decimal num21 = 0m;
                        decimal.TryParse(textBox_stopLossPrice.Text, out num21);
                        // Direction index 0 subtracts a dot offset, and the other direction adds
                        // it. The offset is dots times the contract's minimum tick, each passed
                        // through getRealPrice. For example, 2 dots with a 0.5 tick give 1.0
                        // before conversion. With no dots, only the stop price is converted.
                        if (comboBox_direct_condition.SelectedIndex == 0)
                        {
                            if (!GlobalFunctions.isNull(textBox_stopLossDot.Text) && GlobalFunctions.PaseInt(textBox_stopLossDot.Text) != 0)
                            {
                                decimal realPrice = GlobalFunctions.getRealPrice(stockinfo, num21) - GlobalFunctions.getRealPrice(stockinfo, (decimal)GlobalFunctions.PaseInt(textBox_stopLossDot.Text) * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockinfo)));
                            }
                            else
                            {
                                decimal realPrice2 = GlobalFunctions.getRealPrice(stockinfo, num21);
                            }
                        }
                        else if (!GlobalFunctions.isNull(textBox_stopLossDot.Text) && GlobalFunctions.PaseInt(textBox_stopLossDot.Text) != 0)
                        {
                            decimal realPrice3 = GlobalFunctions.getRealPrice(stockinfo, num21) + GlobalFunctions.getRealPrice(stockinfo, (decimal)GlobalFunctions.PaseInt(textBox_stopLossDot.Text) * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockinfo)));
                        }
                        else
                        {
                            decimal realPrice4 = GlobalFunctions.getRealPrice(stockinfo, num21);
                        }
                    }
                    if (!GlobalFunctions.isNull(textBox_stopProfitPrice.Text))
                    {
                        // The stop-profit price gets the same confirmation against ten times the
                        // absolute compare value, followed by the same direction-based dot offset
                        // calculation.
                        if (Math.Abs(GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text)) >= Math.Abs(compareVal) * 10m && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100078", new string[]
                        {
                            triggerTypeInfo
                        }), GlobalFunctions.getTxtByKey("Msg_Title_200014"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            textBox_stopProfitPrice.Focus();
                            return false;
                        }

                        decimal num22 = 0m;
                        decimal.TryParse(textBox_stopProfitPrice.Text, out num22);
                        if (comboBox_direct_condition.SelectedIndex == 0)
                        {
                            if (!GlobalFunctions.isNull(textBox_stopProfitDot.Text) && GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) != 0)
                            {
                                decimal realPrice5 = GlobalFunctions.getRealPrice(stockinfo, num22) - GlobalFunctions.getRealPrice(stockinfo, (decimal)GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockinfo)));
                            }
                            else
                            {
                                decimal realPrice6 = GlobalFunctions.getRealPrice(stockinfo, num22);
                            }
                        }
                        else if (!GlobalFunctions.isNull(textBox_stopProfitDot.Text) && GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) != 0)
                        {
                            decimal realPrice7 = GlobalFunctions.getRealPrice(stockinfo, num22) + GlobalFunctions.getRealPrice(stockinfo, (decimal)GlobalFunctions.PaseInt(textBox_stopProfitDot.Text) * GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockinfo)));
                        }
                        else
                        {
                            decimal realPrice8 = GlobalFunctions.getRealPrice(stockinfo, num22);
                        }
                    }
                    // When both stop prices are set, their order is checked against the direction.
                    // With index 0, a stop-loss above the stop-profit (for example 3600 against
                    // 3500) asks for confirmation. With the other direction, a stop-loss below the
                    // stop-profit asks instead. Equal prices never prompt.
                    if (!GlobalFunctions.isNull(textBox_stopLossPrice.Text) && !GlobalFunctions.isNull(textBox_stopProfitPrice.Text))
                    {
                        if (comboBox_direct_condition.SelectedIndex == 0)
                        {
                            if (GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text) > GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text))
                            {

                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100068", new string[]
                                {
                                    textBox_stopLossPrice.Text,
                                    textBox_stopProfitPrice.Text
                                }), GlobalFunctions.getTxtByKey("Msg_Title_200014"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    textBox_stopLossPrice.Focus();
                                    return false;
                                }
                            }
                        }
                        else if (GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text) < GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text))
                        {


                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100069", new string[]
                            {
                                textBox_stopLossPrice.Text,
                                textBox_stopProfitPrice.Text
                            }), GlobalFunctions.getTxtByKey("Msg_Title_200014"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                textBox_stopLossPrice.Focus();
                                return false;
                            }
                        }
                    }
                    // The second order-type combo is checked for exchange support in the same way
                    // as the main order type above.
                    string contingentCondition2 = "1";
                    string orderType2 = GlobalFunctions.getOrderTypeByName(comboBox_OrderType_TradeFutures_1.Text);
                    if (!GlobalFunctions.checkIsSupportOrderType(contractSel.FExchangeNo, contractSel.FCommodityNo, orderType2, contingentCondition2))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100152"));
                        comboBox_OrderType_TradeFutures_1.Focus();
                        return false;
                    }

                    // Builds a three-part warning from three text keys, with a blank line before
                    // the last part.
                    string text2 = GlobalFunctions.getTxtByKey("Msg_Content_100107") + "\r\n";
                    text2 = text2 + GlobalFunctions.getTxtByKey("Msg_Content_100334") + "\r\n" + "\r\n";
                    text2 += GlobalFunctions.getTxtByKey("Msg_Content_100335");
                    // Shown only when the settlement price was used as the comparison base. Cancel
                    // aborts without focusing any control.
                    if (!includeYesterday && MessageBox.Show(text2, GlobalFunctions.getTxtByKey("Msg_Title_200008"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
                // DoOrderFilter is the last gate and applies to every path, with or without stop
                // prices. When it refuses, the method returns false without showing a message of
                // its own.
                if (!GlobalFunctions.DoOrderFilter(stock))
                {
                    return false;
                }
                isOk = true;
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
            return isOk;
        }

        #endregion

        /// <summary>
        /// 删除成功
        /// </summary>
        /// <param name="info"></param>
        public void delSuccess(ConditionOrderInfo info)
        {
            try
            {
                if (this.currentConditionNo == info.tjSequence)
                {
                    clearData();
                }
                System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100153"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置成功
        /// </summary>
        /// <param name="info"></param>
        public void setSuccess(CommonClassLib.ConditionReqInfo info)
        {
            try
            {
                label_msg.ForeColor = Color.Blue;
                if (GlobalFunctions.isNull(currentConditionNo))
                {
                    currentConditionNo = info.tjSequence;
                    label_msg.Text = GlobalFunctions.getTxtByKey("Msg_Content_100154");
                    button_set.Text = GlobalFunctions.getTxtByKey("FormTarget_button1");
                }
                else
                {
                    label_msg.Text = GlobalFunctions.getTxtByKey("Msg_Content_100155");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置失败
        /// </summary>
        public void setFail()
        {
            try
            {
                label_msg.ForeColor = Color.Red;
                label_msg.Text = GlobalFunctions.getTxtByKey("Common_TRADE_STATUS_SETFAIL");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
