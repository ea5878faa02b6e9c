/*
 * Event handlers for the manual-order tab and the conditional auto-order tab keep the input
 * controls enabled, disabled or emptied to match the chosen order types and check boxes, and pass
 * spinner changes to the paired text boxes. Every handler first writes an operation log entry
 * through GlobalFunctions.logOperation, then does its work inside a try whose catch hands any
 * exception to GlobalFunctions.logException, so no exception leaves the UI event. Price spinners
 * go through GlobalFunctions.NumericUpDownValueChangedPrice together with the form's stockInfo
 * field and do nothing while it is null. Quantity and point spinners go through
 * NumericUpDownValueChangedNumber with the argument 1. Switching tabs resizes panel_order and the
 * form, and Dispose releases the components container before the base disposal.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using TelnoRio.Common;
using FenneLio;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik
{
    /// <summary>
    /// 炒单手下单配置界面
    /// 为了简单与普通的OrderForm分开写了
    /// </summary>
    public partial class FormChaoDan : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        #region 手动下单

        /// <summary>
        /// Runs when the manual order type changes. Index 0, marked in the code as a limit order,
        /// turns on the price inputs and the follow and beyond check boxes; any other index turns
        /// all of them off. The controls that depend on the check boxes are set from the boxes'
        /// current states rather than simply enabled, so this handler leaves the same state the two
        /// check box click handlers would have left.
        /// </summary>
        private void comboBox_OrderType_TradeFutures_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The log call sits inside the try as well, so if logging throws, the exception
            // reaches logException and none of the control states below change for this event.
            try
            {
                GlobalFunctions.logOperation("炒单手窗体手动下单订单类型选择改变操作"); // 日志记录

                if (comboBox_OrderType_TradeFutures_manualOrder.SelectedIndex == 0)
                {
                    //enum_OrderType 0 限价委托
                    textBox_orderPrice.Enabled = true;
                    numericUpDown_orderPrice.Enabled = true;
                    checkBox_follow.Enabled = true;

                    // Mirrors checkBox_follow_Click. The trigger-method combo box is usable only
                    // while following is checked, so switching back to index 0 with an unchecked
                    // box keeps the combo box disabled.
                    if (checkBox_follow.Checked)
                        comboBox_triggerMethod_manual.Enabled = true;
                    else
                        comboBox_triggerMethod_manual.Enabled = false;

                    checkBox_beyond.Enabled = true;

                    // Mirrors checkBox_beyond_Click, including emptying the beyond text when the
                    // box is unchecked, so a leftover beyond value cannot remain in a field the
                    // user can no longer edit.
                    if (checkBox_beyond.Checked)
                    {
                        textBox_beyond.Enabled = true;
                        numericUpDown_beyond.Enabled = true;
                    }
                    else
                    {
                        textBox_beyond.Text = "";
                        textBox_beyond.Enabled = false;
                        numericUpDown_beyond.Enabled = false;
                    }
                }
                else
                {
                    // Any non-zero index lands here, and so does -1 when nothing is selected. The
                    // beyond text is emptied, but textBox_orderPrice keeps its text, so the last
                    // price stays visible in the disabled field.
                    textBox_orderPrice.Enabled = false;
                    numericUpDown_orderPrice.Enabled = false;
                    checkBox_follow.Enabled = false;
                    comboBox_triggerMethod_manual.Enabled = false;
                    checkBox_beyond.Enabled = false;
                    textBox_beyond.Text = "";
                    textBox_beyond.Enabled = false;
                    numericUpDown_beyond.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs on Click rather than CheckedChanged, so only user clicks update the combo box.
        /// Setting checkBox_follow.Checked from code does not raise Click, which leaves
        /// comboBox_triggerMethod_manual unchanged unless the caller syncs it, as the order-type
        /// handler does.
        /// </summary>
        private void checkBox_follow_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体手动下单跟价选择框单击操作"); // 日志记录

                if (checkBox_follow.Checked)
                    comboBox_triggerMethod_manual.Enabled = true;
                else
                    comboBox_triggerMethod_manual.Enabled = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The beyond text and spinner are enabled only while the box is checked. Unchecking also
        /// empties the text, which matches the same branch in the order-type handler, so both paths
        /// leave identical state.
        /// </summary>
        private void checkBox_beyond_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体手动下单超价选择框单击操作"); // 日志记录

                if (checkBox_beyond.Checked)
                {
                    textBox_beyond.Enabled = true;
                    numericUpDown_beyond.Enabled = true;
                }
                else
                {
                    textBox_beyond.Text = "";
                    textBox_beyond.Enabled = false;
                    numericUpDown_beyond.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Hands the sender, textBox_orderPrice and stockInfo to
        /// GlobalFunctions.NumericUpDownValueChangedPrice with false as the last argument. The call
        /// is skipped while stockInfo is null, so spinner moves made before stockInfo is set leave
        /// the text box as it is.
        /// </summary>
        private void numericUpDown_orderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体手动下单委托价格上下变动操作"); // 日志记录

                // The as cast yields null for a sender of any other type, and the null check then
                // skips the update instead of throwing.
                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null && stockInfo != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedPrice(textBox_orderPrice, zdNumericUpDown, stockInfo, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Routes the beyond spinner to NumericUpDownValueChangedNumber with 1 and true. Every
        /// beyond, stop-loss and stop-profit spinner in this file passes true, while the three
        /// quantity spinners pass false.
        /// </summary>
        private void numericUpDown_beyond_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体手动下单超价点数上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_beyond, zdNumericUpDown, 1, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unlike the price spinners, this quantity spinner does not need stockInfo, so it updates
        /// textBox_orderNumber even before stockInfo is set.
        /// </summary>
        private void numericUpDown_orderNumber_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体手动下单委托数量上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_orderNumber, zdNumericUpDown, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only the two Dot inputs depend on this order type; the stop-loss and stop-profit Price
        /// inputs are left alone. Index 0 enables the Dot inputs, and any other index disables them
        /// and empties their text. checkBox_unvalid_Click also calls this handler directly with
        /// null arguments, which works because sender and e are never read here.
        /// </summary>
        private void comboBox_OrderType_TradeFutures_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体手动下单止盈损订单类型改变操作"); // 日志记录

                if (comboBox_OrderType_TradeFutures_manualYingsun.SelectedIndex == 0)
                {
                    //enum_TradeFutures_OrderType_OPTIONAL 0 触价限价单0  超价市价单1
                    textBox_stopLossDot.Enabled = true;
                    numericUpDown_stopLossDot.Enabled = true;
                    textBox_stopProfitDot.Enabled = true;
                    numericUpDown_stopProfitDot.Enabled = true;
                }
                else
                {
                    textBox_stopLossDot.Enabled = false;
                    textBox_stopLossDot.Text = "";
                    numericUpDown_stopLossDot.Enabled = false;
                    textBox_stopProfitDot.Enabled = false;
                    textBox_stopProfitDot.Text = "";
                    numericUpDown_stopProfitDot.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Although the field name says price, this spinner goes through
        /// NumericUpDownValueChangedNumber with 1 and true, the same way as the point spinners, so
        /// it does not depend on stockInfo.
        /// </summary>
        private void numericUpDown_stopLossPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体手动下单止盈损止损点数上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_stopLossPrice, zdNumericUpDown, 1, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Feeds textBox_stopLossDot. The order-type handler and checkBox_unvalid both disable this
        /// spinner and empty its text box.
        /// </summary>
        private void numericUpDown_stopLossDot_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体手动下单止损超价点数上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_stopLossDot, zdNumericUpDown, 1, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same pattern for the stop-profit price field; as with the stop-loss price, it is
        /// independent of stockInfo.
        /// </summary>
        private void numericUpDown_stopProfitPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体手动下单止盈点数上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_stopProfitPrice, zdNumericUpDown, 1, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same pattern for the stop-profit Dot field. Both a non-zero stop order type and a
        /// checked checkBox_unvalid switch this spinner off.
        /// </summary>
        private void numericUpDown_stopProfitDot_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体手动下单止盈超价点数变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_stopProfitDot, zdNumericUpDown, 1, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Checking the box disables and empties every stop-loss and stop-profit input, and also
        /// disables both stop combo boxes and checkBox_keep. Unchecking enables all of them but
        /// still empties the four texts, so the fields always start blank after a toggle in either
        /// direction.
        /// </summary>
        private void checkBox_unvalid_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体手动下单止盈损设置无效选择框点击操作"); // 日志记录

                if (checkBox_unvalid.Checked)
                {
                    comboBox_OrderType_TradeFutures_manualYingsun.Enabled = false;
                    comboBox_triggerType_manual.Enabled = false;
                    textBox_stopLossDot.Enabled = false;
                    textBox_stopLossDot.Text = "";
                    textBox_stopLossPrice.Enabled = false;
                    textBox_stopLossPrice.Text = "";
                    textBox_stopProfitDot.Enabled = false;
                    textBox_stopProfitDot.Text = "";
                    textBox_stopProfitPrice.Enabled = false;
                    textBox_stopProfitPrice.Text = "";
                    numericUpDown_stopLossDot.Enabled = false;
                    numericUpDown_stopLossPrice.Enabled = false;
                    numericUpDown_stopProfitDot.Enabled = false;
                    numericUpDown_stopProfitPrice.Enabled = false;

                    checkBox_keep.Enabled = false;
                }
                else
                {
                    comboBox_OrderType_TradeFutures_manualYingsun.Enabled = true;
                    comboBox_triggerType_manual.Enabled = true;
                    textBox_stopLossDot.Enabled = true;
                    textBox_stopLossDot.Text = "";
                    textBox_stopLossPrice.Enabled = true;
                    textBox_stopLossPrice.Text = "";
                    textBox_stopProfitDot.Enabled = true;
                    textBox_stopProfitDot.Text = "";
                    textBox_stopProfitPrice.Enabled = true;
                    textBox_stopProfitPrice.Text = "";
                    numericUpDown_stopLossDot.Enabled = true;
                    numericUpDown_stopLossPrice.Enabled = true;
                    numericUpDown_stopProfitDot.Enabled = true;
                    numericUpDown_stopProfitPrice.Enabled = true;

                    checkBox_keep.Enabled = true;

                    // This call must come after the blanket enable above. It disables and empties
                    // the two Dot inputs again when the stop order type is not index 0; without it
                    // those fields would stay enabled for an order type that does not use them. It
                    // also writes a second operation log entry for the same click.
                    comboBox_OrderType_TradeFutures_1_SelectedIndexChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 条件自动下单

        /// <summary>
        /// The conditional buy side uses the same helpers as the manual tab. Its condition price
        /// spinner needs stockInfo and skips the update while stockInfo is null.
        /// </summary>
        private void numericUpDown_conditionPrice_buy_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单买入条件价格上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null && stockInfo != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedPrice(textBox_conditionPrice_buy, zdNumericUpDown, stockInfo, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The buy order price spinner follows the same null-stockInfo rule, so it updates
        /// textBox_orderPrice_buy only once stockInfo is available.
        /// </summary>
        private void numericUpDown_orderPrice_buy_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单买入下单价格上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null && stockInfo != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedPrice(textBox_orderPrice_buy, zdNumericUpDown, stockInfo, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The quantity spinner passes false as the last argument, the same as the other quantity
        /// spinners, and needs no stockInfo.
        /// </summary>
        private void numericUpDown_buyNumber_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单买入下单数量上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_buyNumber, zdNumericUpDown, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Index 0, noted as a limit order, enables textBox_orderPrice_buy; other indexes disable
        /// and empty it. Unlike the manual tab, this handler toggles only the text box and never
        /// touches the buy order price spinner.
        /// </summary>
        private void comboBox_OrderType_TradeFutures_buyorder_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单买入下单类型变动操作"); // 日志记录

                if (comboBox_OrderType_TradeFutures_buyorder.SelectedIndex == 0)
                {
                    //enum_OrderType 0 限价委托
                    textBox_orderPrice_buy.Enabled = true;
                }
                else
                {
                    textBox_orderPrice_buy.Enabled = false;
                    textBox_orderPrice_buy.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sale-side copy of the buy condition price handler, with the same skip while stockInfo is
        /// null.
        /// </summary>
        private void numericUpDown_conditionPrice_sale_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单卖出条件价格上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null && stockInfo != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedPrice(textBox_conditionPrice_sale, zdNumericUpDown, stockInfo, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sale-side copy of the buy order price handler, writing into textBox_orderPrice_sale.
        /// </summary>
        private void numericUpDown_orderPrice_sale_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单卖出下单价格上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null && stockInfo != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedPrice(textBox_orderPrice_sale, zdNumericUpDown, stockInfo, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sale quantity follows the buy quantity: 1 and false, with no stockInfo check.
        /// </summary>
        private void numericUpDown_saleNumber_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单卖出下单数量上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_saleNumber, zdNumericUpDown, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sale-side copy of the buy order-type handler. Index 0 enables textBox_orderPrice_sale,
        /// and anything else, including -1, disables and empties it.
        /// </summary>
        private void comboBox_OrderType_TradeFutures_saleorder_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单卖出下单类型变动操作"); // 日志记录

                if (comboBox_OrderType_TradeFutures_saleorder.SelectedIndex == 0)
                {
                    //enum_OrderType 0 限价委托
                    textBox_orderPrice_sale.Enabled = true;
                }
                else
                {
                    textBox_orderPrice_sale.Enabled = false;
                    textBox_orderPrice_sale.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Buy-side counterpart of the manual stop order-type handler. The two Dot inputs are
        /// enabled at index 0 and are disabled and emptied otherwise, while the buy stop Price
        /// inputs are left alone.
        /// </summary>
        private void comboBox_OrderType_TradeFutures_buyYingSun_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单买入止盈损下单类型改变操作"); // 日志记录

                if (comboBox_OrderType_TradeFutures_buyYingSun.SelectedIndex == 0)
                {
                    //enum_TradeFutures_OrderType_OPTIONAL 0 触价限价单0  超价市价单1
                    textBox_stopLossDot_buy.Enabled = true;
                    numericUpDown_stopLossDot_buy.Enabled = true;
                    textBox_stopProfitDot_buy.Enabled = true;
                    numericUpDown_stopProfitDot_buy.Enabled = true;
                }
                else
                {
                    textBox_stopLossDot_buy.Enabled = false;
                    textBox_stopLossDot_buy.Text = "";
                    numericUpDown_stopLossDot_buy.Enabled = false;
                    textBox_stopProfitDot_buy.Enabled = false;
                    textBox_stopProfitDot_buy.Text = "";
                    numericUpDown_stopProfitDot_buy.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Like the manual stop-loss price spinner, this goes through the Number helper with 1 and
        /// true and does not depend on stockInfo.
        /// </summary>
        private void numericUpDown_stopLossPrice_buy_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单买入止盈损止损点数上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_stopLossPrice_buy, zdNumericUpDown, 1, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Feeds textBox_stopLossDot_buy. The buy stop order type disables this spinner and empties
        /// its text whenever the selected index is not 0.
        /// </summary>
        private void numericUpDown_stopLossDot_buy_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单买入止盈损止损超价点数上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_stopLossDot_buy, zdNumericUpDown, 1, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same Number-helper pattern for the buy stop-profit price field.
        /// </summary>
        private void numericUpDown_stopProfitPrice_buy_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单买入止盈损止盈点数上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_stopProfitPrice_buy, zdNumericUpDown, 1, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same pattern for the buy stop-profit Dot field, which the buy stop order-type handler
        /// controls in the same way as the stop-loss Dot field.
        /// </summary>
        private void numericUpDown_stopProfitDot_buy_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单买入止盈损止盈超价点数上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_stopProfitDot_buy, zdNumericUpDown, 1, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sale-side copy of the buy stop order-type handler, toggling and emptying only the sale
        /// Dot inputs.
        /// </summary>
        private void comboBox_OrderType_TradeFutures_saleYingSun_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单卖出止盈损下单类型改变操作"); // 日志记录

                if (comboBox_OrderType_TradeFutures_saleYingSun.SelectedIndex == 0)
                {
                    //enum_TradeFutures_OrderType_OPTIONAL 0 触价限价单0  超价市价单1
                    textBox_stopLossDot_sale.Enabled = true;
                    numericUpDown_stopLossDot_sale.Enabled = true;
                    textBox_stopProfitDot_sale.Enabled = true;
                    numericUpDown_stopProfitDot_sale.Enabled = true;
                }
                else
                {
                    textBox_stopLossDot_sale.Enabled = false;
                    textBox_stopLossDot_sale.Text = "";
                    numericUpDown_stopLossDot_sale.Enabled = false;
                    textBox_stopProfitDot_sale.Enabled = false;
                    textBox_stopProfitDot_sale.Text = "";
                    numericUpDown_stopProfitDot_sale.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sale stop-loss price spinner, handled through the Number helper with 1 and true, like
        /// its buy and manual counterparts.
        /// </summary>
        private void numericUpDown_stopLossPrice_sale_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单卖出止盈损止损点数上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_stopLossPrice_sale, zdNumericUpDown, 1, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Feeds textBox_stopLossDot_sale. It is disabled together with its text box whenever the
        /// sale stop order type is not index 0.
        /// </summary>
        private void numericUpDown_stopLossDot_sale_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单卖出止盈损止损超价点数上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_stopLossDot_sale, zdNumericUpDown, 1, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same Number-helper pattern for the sale stop-profit price field.
        /// </summary>
        private void numericUpDown_stopProfitPrice_sale_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单卖出止盈损止盈点数上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_stopProfitPrice_sale, zdNumericUpDown, 1, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same pattern for the sale stop-profit Dot field, which ends the set of conditional-order
        /// spinner handlers.
        /// </summary>
        private void numericUpDown_stopProfitDot_sale_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体条件自动下单卖出止盈损止盈超价点数上下变动操作"); // 日志记录

                ZDNumericUpDown zdNumericUpDown = sender as ZDNumericUpDown;
                if (zdNumericUpDown != null)
                {
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_stopProfitDot_sale, zdNumericUpDown, 1, true);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        // 因为界面太长了，这里在Tab切换时进行界面的缩放
        private void tabControl_order_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("炒单手窗体Tab切换操作"); // 日志记录

                // Index 0 gets the short layout, and every other index gets the tall one. In both
                // layouts the form stays 324 taller than panel_order (510 - 186 = 324, 608 - 284 =
                // 324), so the panel's growth of 98 is added to the form as well. Any change to
                // one height needs the matching change to the other.
                if (tabControl_order.SelectedIndex == 0)
                {
                    panel_order.Height = 186;
                    this.Height = 510;
                }
                else
                {
                    panel_order.Height = 284;
                    this.Height = 608;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 加载与初始化

        /// <summary>
        /// Disposes the components container only when disposing is true and the container exists.
        /// During finalization, when disposing is false, only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Sits outside the if, so the base class cleans up even when components is null or
            // disposing is false.
            base.Dispose(disposing);
        }

        #endregion
    }
}
