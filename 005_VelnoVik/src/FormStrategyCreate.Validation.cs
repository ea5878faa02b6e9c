/*
 * Validates and keeps in sync the inputs of a spread-strategy form with one active leg and up to
 * two passive legs. Change handlers recolour the buy/sell direction labels, retitle the direction
 * button, step order quantities and reset the pricing formula to match how many legs are filled.
 * Check runs the field rules in a fixed order, and the first failure shows a message, focuses the
 * field and returns false. tradeDic links each leg's code box to its StockInfo, and
 * controlGroupDic links the same box to its direction, tolerance and quantity controls.
 * InitControlGroupDic must fill controlGroupDic before CodeValidate runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using GroupTradeLib;

namespace VelnoVik
{

    public partial class FormStrategyCreate : DummyDoc, FormInterface
    {
        /// <summary>
        /// Shared handler for the direction labels. A label whose trimmed text equals the buy
        /// constant is painted in the buy colour, and any other text, including an empty one, gets
        /// the sale colour. Only the active leg's label also changes the direction button's
        /// caption.
        /// </summary>
        void label_buySale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Control control = sender as Control;
                string value = control.Text.Trim();
                if (value == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    control.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    control.ForeColor = GlobalValues.saleForeColor;
                }

                // Compared by reference, so only the active label retitles btn_direction. The
                // passive labels only get their colour changed.
                if (sender == label_direction_active)
                {
                    if (value == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        btn_direction.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_strategyCreate_btn_direction", null);
                    }
                    else
                    {
                        btn_direction.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_strategyCreate_btn_direction_0", null);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Moves the direction texts between the three labels. label_direction_passive is written
        /// first and then read back for label_direction_passive2, so the order of these three
        /// assignments decides which text each label ends up with.
        /// </summary>
        private void btn_direction_Click(object sender, EventArgs e)
        {
            try
            {
                label_direction_passive.Text = label_direction_active.Text;
                label_direction_active.Text = label_direction_passive2.Text;
                label_direction_passive2.Text = label_direction_passive.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Treats the up-down control only as a step-direction signal and writes the stepped result
        /// into another text box. For example, text "3" stepping up gives "4", and "0" stepping
        /// down gives -1, which is clamped to "0" unless the target allows negatives.
        /// </summary>
        private void zdNumericUpDown1_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("止损止盈设置窗体下单数量上下变动操作");

                var control = sender as ZDNumericUpDown;
                if (control == null)
                {
                    return;
                }
                // The Tag holds the name of the target text box. Without a Tag there is nothing to
                // update.
                if (control.Tag == null || control.Tag.ToString().Trim() == "")
                {
                    return;
                }

                // Controls.Find with true searches every nested container of the form. If the name
                // is missing, or the control is not a ZDTextBoxBack, the handler stops.
                var textBox = this.Controls.Find(control.Tag.ToString(), true).FirstOrDefault() as ZDTextBoxBack;
                if (textBox == null)
                {
                    return;
                }
                if (!textBox.Enabled)
                {
                    return;
                }

                // An empty box stepped upward starts at 1 rather than going through the integer
                // parse.
                if (string.IsNullOrEmpty(textBox.Text) && control.Value > GlobalFunctions.PaseDecimal(control.Text))
                {
                    textBox.Text = "1";
                    return;
                }
                int value = GlobalFunctions.PaseInt(textBox.Text);
                int steppedValue = 0;
                // The step is upward when Value is larger than the number parsed from the
                // control's Text. In every other case, including equal values, it is downward.
                if (control.Value > GlobalFunctions.PaseDecimal(control.Text))
                {
                    steppedValue = value + 1;
                }
                else
                {
                    steppedValue = value - 1;
                }

                // With CanFuShu false the result is floored at zero.
                if (steppedValue < 0 && !textBox.CanFuShu)
                {
                    steppedValue = 0;
                }

                textBox.Text = steppedValue.ToString();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fills txt_formula with a default formula, and label3 with a sample formula, chosen by
        /// two things: difference versus ratio mode, and whether every leg code box has text. For
        /// example, three filled legs in difference mode give "p1-p2-p3", while any empty leg gives
        /// the two-leg form "p1-p2".
        /// </summary>
        private void rdo_difference_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // True only when no key in tradeDic has empty text, so a single blank leg falls
                // back to the two-leg formulas.
                if (tradeDic.Count(x => !GlobalFunctions.isNull(x.Key.Text)) == tradeDic.Count)
                {
                    if (rdo_difference.Checked)
                    {
                        txt_formula.Text = "p1-p2-p3";
                        label3.Text = "0.9*p1-1.1*p2-1.2*p3+1.3";
                    }
                    else
                    {
                        txt_formula.Text = "p1/(p2*p3)";
                        label3.Text = "0.9*p1/(1.1*p2*1.2*p3)+1.3";
                    }
                }
                else if (rdo_difference.Checked)
                {
                    txt_formula.Text = "p1-p2";
                    label3.Text = "0.9*p1-1.1*p2+1.2";
                }
                else
                {
                    txt_formula.Text = "p1/p2";
                    label3.Text = "0.9*p1/(1.1*p2)+1.2";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Passing null for sender and args works because the radio handler reads neither of them.
        /// It re-derives the formula after the active code changes and then refreshes
        /// currentUserId.
        /// </summary>
        private void txt_active_code_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            rdo_difference_CheckedChanged(null, null);
            currentUserId = GetUserId();
        }

        /// <summary>
        /// Runs every save-time rule in sequence and stops at the first one that fails. It returns
        /// true only when all of them pass. Any exception is logged and treated as a failure, so an
        /// unexpected error blocks the save instead of letting it through.
        /// </summary>
        private bool Check()
        {
            try
            {
                var control = txt_strategyCode;
                if (string.IsNullOrEmpty(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100476", null));
                    control.Focus();
                    return false;
                }
                else if (Encoding.GetEncoding("GB2312").GetBytes(control.Text).Length > 50)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100476", null));
                    control.Focus();
                    return false;
                }
                else if (GlobalFunctions.isNull(strategyId) && GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fCode == control.Text) > 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100481", null));
                    control.Focus();
                    return false;
                }

                // The name gets the same three rules as the code: not empty, at most 50 GB2312
                // bytes, and unique when strategyId is null.
                control = txt_strategyName;
                if (string.IsNullOrEmpty(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100477", null));
                    control.Focus();
                    return false;
                }
                else if (Encoding.GetEncoding("GB2312").GetBytes(control.Text).Length > 50)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100477", null));
                    control.Focus();
                    return false;
                }
                else if (GlobalFunctions.isNull(strategyId) && GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fName == control.Text) > 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100504", null));
                    control.Focus();
                    return false;
                }

                // The active leg is mandatory and fully validated: contract, funds account,
                // tolerance, quantity and order filter.
                if (!CodeValidate(txt_active_code))
                {
                    return false;
                }
                // At least one passive leg must be given, but either one may be the blank one.
                if (GlobalFunctions.isNull(txt_passive_code.Text) && GlobalFunctions.isNull(txt_passive_code2.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036", null));
                    txt_passive_code.Focus();
                    return false;
                }

                // A passive leg is validated only when its code is present, so a blank second
                // passive leg is allowed.
                if (!string.IsNullOrEmpty(txt_passive_code.Text) && !CodeValidate(txt_passive_code))
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(txt_passive_code2.Text) && !CodeValidate(txt_passive_code2))
                {
                    return false;
                }

                // Groups the codes of the filled legs by text and fails if any code appears more
                // than once. For example, the same contract entered as both the active and a
                // passive leg is rejected.
                if (tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).Select(x => x.Key.Text).GroupBy(x => x).Select(x => new { Key = x.Key, Count = x.Count() }).Count(x => (x.Count > 1)) > 0)
                {
                    MessageBox.Show("合约不能重复");
                    return false;
                }

                if (!ControlValueValidateNull(txt_formula, "Msg_Content_100478"))
                {
                    return false;
                }

                // The formula is checked for being present first, so FormulaValidate always
                // receives text.
                if (!FormulaValidate(txt_formula))
                {
                    return false;
                }

                if (!ControlValueValidateDecimal(txt_minChange, "Msg_Content_100487", "Msg_Content_100488"))
                {
                    return false;
                }

                // This can show an OK/Cancel prompt. It runs after the decimal check, so
                // txt_minChange is a positive decimal or disabled by this point.
                if (!MinChangeValidate())
                {
                    return false;
                }

                if (!ControlValueValidateNonnegativeInt(txt_maxOrderNum, "Msg_Content_100489"))
                {
                    return false;
                }

                if (!ControlValueValidatePositiveInt(txt_SuportQuantity, "Msg_Content_100533", "Msg_Content_100490"))
                {
                    return false;
                }
                // When chk_1 is checked, txt_SuportQuantity must be at least each filled passive
                // leg's lot. For example, a passive lot of 5 with a value of 3 fails.
                if (chk_1.Checked)
                {
                    if (!string.IsNullOrEmpty(txt_passive_code.Text))
                    {
                        if (GlobalFunctions.PaseInt(txt_SuportQuantity.Text) < GlobalFunctions.PaseInt(txt_passive_lot.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100543", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                            txt_SuportQuantity.Focus();
                            return false;
                        }
                    }
                    if (!string.IsNullOrEmpty(txt_passive_code2.Text))
                    {
                        if (GlobalFunctions.PaseInt(txt_SuportQuantity.Text) < GlobalFunctions.PaseInt(txt_passive2_lot.Text))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100543", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                            txt_SuportQuantity.Focus();
                            return false;
                        }
                    }
                }

                if (!ControlValueValidatePositiveInt(txt_safeDeep, "Msg_Content_100534", "Msg_Content_100491"))
                {
                    return false;
                }

                if (!ControlValueValidatePositiveInt(txt_mainRange, "Msg_Content_100535", "Msg_Content_100492"))
                {
                    return false;
                }

                if (!ControlValueValidateNonnegativeInt(txt_manualPingZhuDongBeyondNum, "Msg_Content_100493"))
                {
                    return false;
                }

                if (!ControlValueValidateNonnegativeInt(txt_manualZhuiDanBeyondNum, "Msg_Content_100494"))
                {
                    return false;
                }

                if (!ControlValueValidatePositiveInt(txt_autoGuaDanSeconds, "Msg_Content_100531", "Msg_Content_100495"))
                {
                    return false;
                }

                if (!ControlValueValidateNonnegativeInt(txt_autoZhuiBeiDongDots, "Msg_Content_100496"))
                {
                    return false;
                }

                if (!ControlValueValidateNonnegativeInt(txt_autoPingZhuDongDots, "Msg_Content_100497"))
                {
                    return false;
                }

                if (!ControlValueValidatePositiveInt(txt_autoZhiSunDot, "Msg_Content_100532", "Msg_Content_100498"))
                {
                    return false;
                }

                if (!ControlValueValidateNonnegativeInt(txt_autoZhiSunZhuiBeiDongDots, "Msg_Content_100499"))
                {
                    return false;
                }

                if (!ControlValueValidateNonnegativeInt(txt_autoZhiSunPingZhuDongDots, "Msg_Content_100500"))
                {
                    return false;
                }

                // With more than two filled legs, both auto-close dot fields must be disabled or
                // empty. Enabled negative values were already rejected above, so any value that
                // reaches this point triggers the message.
                if (tradeDic.Count(x => !GlobalFunctions.isNull(x.Key.Text)) > 2)
                {
                    if ((txt_autoPingZhuDongDots.Enabled && !GlobalFunctions.isNull(txt_autoPingZhuDongDots.Text) && GlobalFunctions.PaseInt(txt_autoPingZhuDongDots.Text) >= 0)
                    || (txt_autoZhiSunPingZhuDongDots.Enabled && !GlobalFunctions.isNull(txt_autoZhiSunPingZhuDongDots.Text) && GlobalFunctions.PaseInt(txt_autoZhiSunPingZhuDongDots.Text) >= 0))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100523", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Checks only that the field is filled. Unlike the numeric validators, this runs even when
        /// the control is disabled.
        /// </summary>
        private bool ControlValueValidateNull(Control control, string key)
        {
            try
            {
                if (GlobalFunctions.isNull(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(key, null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                    control.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Disabled or empty controls pass. Any integer passes, including negative ones, so an
        /// empty price tolerance is accepted.
        /// </summary>
        private bool ControlValueValidateInt(Control control, string msgKey)
        {
            try
            {
                if (!control.Enabled)
                {
                    return true;
                }

                if (GlobalFunctions.isNull(control.Text))
                {
                    return true;
                }

                if (!GlobalFunctions.IsInteger(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(msgKey, null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                    control.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Disabled or empty controls pass. A filled value must be an integer of 0 or more, so "0"
        /// passes and "-1" or "1.5" fail.
        /// </summary>
        private bool ControlValueValidateNonnegativeInt(Control control, string msgKey)
        {
            try
            {
                if (!control.Enabled)
                {
                    return true;
                }

                if (GlobalFunctions.isNull(control.Text))
                {
                    return true;
                }

                if (!GlobalFunctions.IsInteger(control.Text) || GlobalFunctions.PaseInt(control.Text) < 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(msgKey, null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                    control.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Disabled controls pass, but an empty enabled control fails with emptyMsgKey. A filled
        /// value must be an integer above 0, so "0" fails with msgKey.
        /// </summary>
        private bool ControlValueValidatePositiveInt(Control control, string emptyMsgKey, string msgKey)
        {
            try
            {
                if (!control.Enabled)
                {
                    return true;
                }

                if (GlobalFunctions.isNull(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(emptyMsgKey, null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                    control.Focus();
                    return false;
                }

                if (!GlobalFunctions.IsInteger(control.Text) || GlobalFunctions.PaseInt(control.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(msgKey, null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                    control.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Same pattern as the positive integer check, but it accepts any decimal above 0. For
        /// example, "0.2" passes and "0" fails.
        /// </summary>
        private bool ControlValueValidateDecimal(Control control, string emptyMsgKey, string msgKey)
        {
            try
            {
                if (!control.Enabled)
                {
                    return true;
                }

                if (GlobalFunctions.isNull(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(emptyMsgKey, null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                    control.Focus();
                    return false;
                }

                if (!GlobalFunctions.IsDecimal(control.Text) || GlobalFunctions.PaseDecimal(control.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(msgKey, null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                    control.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Validates one leg starting from its code box. The box must be a key in both tradeDic and
        /// controlGroupDic, otherwise the lookup throws, which is logged and returns false.
        /// </summary>
        private bool CodeValidate(ZDTextBoxBack control)
        {
            try
            {
                if (string.IsNullOrEmpty(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                    control.Focus();
                    return false;
                }

                // The contract is resolved from the StockInfo stored for this box, not from the
                // typed text.
                UseContract heyue = GlobalFunctions.getContractInfoByStockInfo(tradeDic[control]);
                if (heyue == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100469", null), GlobalFunctions.getTxtByKey("Msg_Title_200000", null));
                    control.Focus();
                    return false;
                }

                // For inner futures while InnerTradeFlag is false, a funds entry whose currencyNo
                // matches the contract's commodity currency is required. In every other case the
                // funds lookup goes through a StockInfo rebuilt from the typed code.
                if (tradeDic[control].MarketType == GlobalConstants.MarketType_FuturesInner && !GlobalValues.InnerTradeFlag)
                {
                    if (GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.currencyNo == heyue.CommodityFCurrencyNo) == null)
                    {
                        MessageBox.Show(control.Text + ":" + GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { heyue.CommodityFCurrencyNo }));
                        control.Focus();
                        return false;
                    }
                }
                else
                {
                    if (GlobalFunctions.getZiJinInfoByStockInfo(GlobalFunctions.getStockInfoFutures(control.Text)) == null)
                    {
                        MessageBox.Show(control.Text + ":" + GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { heyue.CommodityFCurrencyNo }));
                        control.Focus();
                        return false;
                    }
                }

                // Tolerance may be empty or any integer, while quantity must be a positive
                // integer. Both are skipped when the control is disabled.
                var group = controlGroupDic[control];
                if (!ControlValueValidateInt(group.PriceTolerance, "Msg_Content_100501"))
                {
                    return false;
                }

                if (!ControlValueValidatePositiveInt(group.Quantity, "Msg_Content_100502", "Msg_Content_100503"))
                {
                    return false;
                }

                // No message is shown here when the filter rejects the leg.
                if (!GlobalFunctions.DoOrderFilter(tradeDic[control]))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Checks that the formula can be evaluated. It replaces p1 to pN with the numbers 1 to N,
        /// where N is the number of filled legs, and evaluates the result. For example, with three
        /// legs "p1/(p2*p3)" becomes "1/(2*3)". A NaN result or a thrown exception both give false,
        /// and no message is shown.
        /// </summary>
        private bool FormulaValidate(ZDTextBoxBack control)
        {
            try
            {
                string formula = control.Text;
                // N counts only filled legs, so a formula that mentions more legs than are filled
                // keeps its extra placeholders unreplaced.
                List<StockInfo> legStocks = tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).Select(x => x.Value).ToList();
                for (int i = 0; i < legStocks.Count; i++)
                {
                    formula = formula.Replace("p" + (i + 1), (i + 1).ToString());
                }
                ZDMathExpr zDMathExpr = new ZDMathExpr();
                double value = zDMathExpr.DoExpression(formula);
                if (double.IsNaN(value))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Compares the entered minimum change with GetDefaultMinChange after trailing zeros are
        /// stripped. For example, "0.50" becomes "0.5" and is accepted without asking when the
        /// default string is "0.5". On a mismatch the user confirms through OK/Cancel, and only OK
        /// lets the save go on.
        /// </summary>
        private bool MinChangeValidate()
        {
            try
            {
                string value = txt_minChange.Text;
                value = value.TrimEnd(new char[] { '0' });
                string defaultMinChange = GetDefaultMinChange();
                if (value == defaultMinChange)
                {
                    return true;
                }
                var ret = MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100675", null), defaultMinChange, value), GlobalFunctions.getTxtByKey("Msg_Title_200000", null), MessageBoxButtons.OKCancel);
                return ret == DialogResult.OK;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Reads an integer from an enabled control. A disabled control counts as 0.
        /// </summary>
        private int GetControlValueNum(Control control)
        {
            try
            {
                if (control.Enabled)
                {
                    return GlobalFunctions.PaseInt(control.Text);
                }
                return 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return 0;
            }
        }

        /// <summary>
        /// Returns "" for a disabled control, "0" for an enabled but empty one, and the raw text
        /// otherwise. Callers can therefore tell "not applicable" apart from "zero".
        /// </summary>
        private string GetControlValueString(Control control)
        {
            try
            {
                if (!control.Enabled)
                {
                    return "";
                }
                if (GlobalFunctions.isNull(control.Text))
                {
                    return "0";
                }
                return control.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        /// <summary>
        /// Fills controlGroupDic with one group per leg, keyed by the leg's code box. The active
        /// leg is model 1 and both passive legs are model 2. Dictionary.Add throws on a repeated
        /// key, so a second call fails at the first entry and is only logged, which means this is
        /// meant to run once.
        /// </summary>
        private void InitControlGroupDic() 
        {
            try
            {
                ControlGroup controlGroup = new ControlGroup();
                controlGroup.model = 1;

                controlGroup.PictureBox = pictureBox1;
                controlGroup.Direction = label_direction_active;
                controlGroup.OrderType = comboBox_OrderType_TradeStrategy_1;
                controlGroup.PriceTolerance = txt_active_cj;
                controlGroup.Quantity = txt_active_lot;
                controlGroupDic.Add(txt_active_code, controlGroup);

                controlGroup = new ControlGroup();
                controlGroup.model = 2;
                controlGroup.PictureBox = pictureBox2;
                controlGroup.Direction = label_direction_passive;
                controlGroup.OrderType = comboBox_OrderType_TradeStrategy_2;
                controlGroup.PriceTolerance = txt_passive_cj;
                controlGroup.Quantity = txt_passive_lot;
                controlGroupDic.Add(txt_passive_code, controlGroup);


                controlGroup = new ControlGroup();
                controlGroup.model = 2;
                controlGroup.PictureBox = pictureBox3;
                controlGroup.Direction = label_direction_passive2;
                controlGroup.OrderType = comboBox_OrderType_TradeStrategy_3;
                controlGroup.PriceTolerance = txt_passive2_cj;
                controlGroup.Quantity = txt_passive2_lot;
                controlGroupDic.Add(txt_passive_code2, controlGroup);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
