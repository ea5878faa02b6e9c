/*
 * Handles the strategy-creation form, which holds one active contract leg and up to two passive
 * legs, and checks its fields before a strategy is accepted. The event handlers keep the direction
 * labels, their colours, the swap button caption and the default spread formula in step with what
 * the user enters. Check runs the field checks in a fixed order and stops at the first failure,
 * showing a message and focusing the control at fault. The per-leg checks look each code box up in
 * tradeDic (code box to StockInfo) and in controlGroupDic, so InitControlGroupDic must fill the
 * latter before CodeValidate runs. The numeric helpers treat disabled controls as valid, so only
 * the parameters that apply are enforced.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using BaseLib;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.Utils.Menu;
using blf = BaseLib.GlobalFunctions;
using blc = BaseLib.GlobalConstants;
using blv = BaseLib.GlobalValues;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace VelnoVik
{
    public partial class FormStrategyCreateNew : DummyDoc, FormInterface
    {
        /// <summary>
        /// Loads the strategy of the selected grid row into the form's controls through
        /// InitControlValue. With no grid, or no selected row, it returns without changing
        /// anything.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null ||
                    dgv_StrategyList.SelectedRows.Count == 0)
                {
                    return;
                }

                // Only the first selected row is read, even when several rows are selected.
                var s = (dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo).strategyInfo;
                
                InitControlValue(s, true, true);
            }
            catch (Exception exp)
            {
                blf.logException(exp);
            }
        }

        /// <summary>
        /// Closes the form. An exception thrown while closing is logged and not rethrown.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exp)
            {
                blf.logException(exp);
            }
        }

        /// <summary>
        /// Shared TextChanged handler for the direction labels. The label text is compared with the
        /// buy constant, and the result picks both the label colour and, for the active label only,
        /// the swap button caption.
        /// </summary>
        private void label_buySale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Control control = sender as Control;
                // Trimming first means text with surrounding spaces still matches the buy
                // constant.
                string curTrdDir = control.Text.Trim();
                if (curTrdDir == blc.TRADE_BUYSALE_BUY)
                {
                    control.ForeColor = blv.buyForeColor;
                }
                else
                {
                    control.ForeColor = blv.saleForeColor;
                }

                //交换买卖方向
                if (sender == label_direction_active)
                {
                    // Only a change to the active leg's label changes the swap button caption. The
                    // caption comes from one of two text keys, depending on whether the active leg
                    // buys.
                    if (curTrdDir == blc.TRADE_BUYSALE_BUY)
                    {
                        btn_direction.Text = blf.getTxtByKey("tableLayoutPanel_strategyCreate_btn_direction");
                    }
                    else
                    {
                        btn_direction.Text = blf.getTxtByKey("tableLayoutPanel_strategyCreate_btn_direction_0");
                    }
                }
            }
            catch (Exception exp)
            {
                blf.logException(exp);
            }
        }
        
        /// <summary>
        /// Copies texts between the three direction labels in the order shown. With old texts A
        /// (active), P (passive) and Q (passive2), the labels end as passive A, active Q and
        /// passive2 A, because the passive label is overwritten before passive2 reads it.
        /// </summary>
        private void btn_direction_Click(object sender, EventArgs e)
        {
            try
            {
                label_direction_passive.Text = label_direction_active.Text;
                label_direction_active.Text = label_direction_passive2.Text;
                label_direction_passive2.Text = label_direction_passive.Text;
            }
            catch (Exception exp)
            {
                blf.logException(exp);
            }
        }

        /// <summary>
        /// Shared up/down handler. The numeric control's Tag names a ZDTextBoxBack, and each step
        /// adds or subtracts one on that box's integer text. The direction comes from comparing the
        /// new Value with the parsed Text: a larger Value counts as an up step.
        /// </summary>
        private void zdNumericUpDown1_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Logged before any check, so every change is recorded even when it is then
                // ignored.
                blf.logOperation("止损止盈设置窗体下单数量上下变动操作");

                var numeric = sender as ZDNumericUpDown;
                if (numeric == null)
                {
                    return;
                }

                // A missing or blank Tag means there is no target box, so nothing changes.
                if (numeric.Tag == null || numeric.Tag.ToString().Trim() == "")
                {
                    return;
                }

                // The search covers nested containers, and only the first match is used.
                var controls = this.Controls.Find(numeric.Tag.ToString(), true);
                var t = controls.FirstOrDefault() as ZDTextBoxBack;
                if (t == null)
                {
                    return;
                }
                // A disabled target box is left unchanged.
                if (!t.Enabled)
                {
                    return;
                }

                //第一次上下拖动，设置生效
                if (string.IsNullOrEmpty(t.Text) && numeric.Value > blf.PaseDecimal(numeric.Text))
                {
                    t.Text = "1";
                }
                else
                {
                    int val = blf.PaseInt(t.Text);
                    int newVal = 0;

                    // Example: the box holds "3"; an up step writes "4" and a down step writes
                    // "2".
                    if (numeric.Value > blf.PaseDecimal(numeric.Text))
                    {
                        newVal = val + 1;
                    }
                    else
                    {
                        newVal = val - 1;
                    }

                    // A box that holds "0" and is stepped down would go to -1. Unless CanFuShu
                    // allows negatives, it is held at 0.
                    if (newVal < 0 && !t.CanFuShu)
                    {
                        newVal = 0;
                    }

                    t.Text = newVal.ToString();
                }
            }
            catch (Exception exp)
            {
                blf.logException(exp);
            }
        }
        
        /// <summary>
        /// Writes a default formula into txt_formula from two inputs. It counts the code boxes that
        /// have text and checks whether difference or ratio is selected.
        /// </summary>
        private void rdo_difference_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var cnt = this.tradeDic.Count(x => !blf.isNull(x.Key.Text));
                // Three terms are used only when every code box in tradeDic is filled. Example:
                // all three filled with difference selected gives "p1-p2-p3". If any box is empty,
                // the two-term form is used.
                if (cnt == this.tradeDic.Count)
                {
                    if (rdo_difference.Checked)
                    {
                        txt_formula.Text = "p1-p2-p3";
                    }
                    else
                    {
                        txt_formula.Text = "p1/(p2*p3)";
                    }
                }
                else
                {
                    if (rdo_difference.Checked)
                    {
                        txt_formula.Text = "p1-p2";
                    }
                    else
                    {
                        txt_formula.Text = "p1/p2";
                    }
                }
            }
            catch (Exception exp)
            {
                blf.logException(exp);
            }
        }

        /// <summary>
        /// Runs when the active code changes. It rebuilds the default formula, refreshes
        /// currentUserId from GetUserId and reloads the trade time list.
        /// </summary>
        private void txt_active_code_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            // The formula handler reads neither sender nor e, so passing null is enough to reuse
            // it here.
            rdo_difference_CheckedChanged(null, null);

            currentUserId = GetUserId();

            blf.getTradeTimeList(null);
        }

        //策略校验
        private bool Check()
        {
            // Order: strategy code, strategy name, legs, duplicate legs, formula, minimum price
            // change, numeric parameters, then the three-leg rule. The first failure returns
            // false. An unexpected exception is logged and also returns false.
            try
            {
                Control control;
                //名称
                control = txt_strategyCode;
                if (string.IsNullOrEmpty(control.Text))
                {
                    MessageBox.Show(blf.getTxtByKey("Msg_Content_100476"));
                    control.Focus();
                    return false;
                }

                //字符串长度不超过50英文（或25中文）
                if (Encoding.GetEncoding("GB2312").GetBytes(control.Text).Length > 50)
                {
                    MessageBox.Show(blf.getTxtByKey("Msg_Content_100476"));
                    control.Focus();
                    return false;
                }

                // Uniqueness against all loaded strategies is checked only while strategyId is
                // empty, that is, when a new strategy is being created.
                if (blf.isNull(strategyId) &&
                    blv.StrategyMarketDataListAll.Where(x => x.strategyInfo.fCode == control.Text).Count() > 0)
                {
                    MessageBox.Show(blf.getTxtByKey("Msg_Content_100481"));
                    control.Focus();
                    return false;
                }


                //合约名称
                control = txt_strategyName;
                if (string.IsNullOrEmpty(control.Text))
                {
                    MessageBox.Show(blf.getTxtByKey("Msg_Content_100477"));
                    control.Focus();
                    return false;
                }

                //字符串长度不超过50英文（或25中文）
                if (Encoding.GetEncoding("GB2312").GetBytes(control.Text).Length > 50)
                {
                    MessageBox.Show(blf.getTxtByKey("Msg_Content_100477"));
                    control.Focus();
                    return false;
                }

                // Same uniqueness rule as the code, applied to the name, with its own message.
                if (blf.isNull(strategyId) &&
                    blv.StrategyMarketDataListAll.Where(x => x.strategyInfo.fName == control.Text).Count() > 0)
                {
                    MessageBox.Show(blf.getTxtByKey("Msg_Content_100504"));
                    control.Focus();
                    return false;
                }


                //主动合约
                if (!CodeValidate(txt_active_code)) { return false; }
                // At least one passive code is required. Each passive code that is filled in then
                // gets the same full checks as the active code.
                if (blf.isNull(this.txt_passive_code.Text) && blf.isNull(this.txt_passive_code2.Text))
                {
                    MessageBox.Show(blf.getTxtByKey("Msg_Content_100036"));
                    this.txt_passive_code.Focus();
                    return false;
                }
                if (!string.IsNullOrEmpty(this.txt_passive_code.Text))
                {
                    if (!CodeValidate(txt_passive_code)) { return false; }
                }
                if (!string.IsNullOrEmpty(this.txt_passive_code2.Text))
                {
                    if (!CodeValidate(txt_passive_code2)) { return false; }
                }
                // Groups the filled code texts and fails if any text occurs more than once.
                // Example: the same contract in the active and second passive boxes. The message
                // is a literal string rather than a text key, and focus is not moved.
                if (tradeDic.Where(x => !blf.isNull(x.Key.Text))
                    .Select(x => x.Key.Text)
                    .GroupBy(x => x).Select(x => new { Name = x.Key, Count = x.Count() })
                    .Where(x => x.Count > 1)
                    .Count() > 0)
                {
                    MessageBox.Show("合约不能重复");
                    return false;
                }


                //表达式
                if (!ControlValueValidateNull(txt_formula, "Msg_Content_100478")) { return false; }
                // Runs only after the formula is known to be non-empty.
                if (!FormulaValidate(txt_formula)) { return false; }


                //最小变动价位
                if (!ControlValueValidateDecimal(txt_minChange, "Msg_Content_100487", "Msg_Content_100488")) { return false; }
                // Runs after the decimal check, so the confirmation prompt never compares text
                // that is not a number.
                if (!MinChangeValidate()) { return false; }


                //最大同时下单数
                if (!ControlValueValidateNonnegativeInt(txt_maxOrderNum, "Msg_Content_100489")) { return false; }


                //拆分挂单数量					
                if (!ControlValueValidatePositiveInt(txt_SuportQuantity, "Msg_Content_100533", "Msg_Content_100490")) { return false; }
                // With chk_1 checked, the split order quantity must be at least the lot of each
                // filled passive leg. Example: quantity 5 with a passive lot of 8 is rejected.
                if (chk_1.Checked)
                {
                    if (!string.IsNullOrEmpty(this.txt_passive_code.Text) && blf.PaseInt(this.txt_SuportQuantity.Text) < blf.PaseInt(this.txt_passive_lot.Text))//被动腿下单数量超过拆分挂单数量
                    {
                        MessageBox.Show(blf.getTxtByKey("Msg_Content_100543"), blf.getTxtByKey("Msg_Title_200000"));
                        this.txt_SuportQuantity.Focus();
                        return false;
                    }
                    if (!string.IsNullOrEmpty(this.txt_passive_code2.Text) && blf.PaseInt(this.txt_SuportQuantity.Text) < blf.PaseInt(this.txt_passive2_lot.Text))//被动腿下单数量超过拆分挂单数量
                    {
                        MessageBox.Show(blf.getTxtByKey("Msg_Content_100543"), blf.getTxtByKey("Msg_Title_200000"));
                        this.txt_SuportQuantity.Focus();
                        return false;
                    }
                }



                //主力合约移仓安全深度					
                if (!ControlValueValidatePositiveInt(txt_safeDeep, "Msg_Content_100534", "Msg_Content_100491")) { return false; }


                //主力合约偏移打点范围					
                if (!ControlValueValidatePositiveInt(txt_mainRange, "Msg_Content_100535", "Msg_Content_100492")) { return false; }


                //手工平主动失败超价	
                if (!ControlValueValidateNonnegativeInt(txt_manualPingZhuDongBeyondNum, "Msg_Content_100493")) { return false; }



                //手工追单失败超价						
                if (!ControlValueValidateNonnegativeInt(txt_manualZhuiDanBeyondNum, "Msg_Content_100494")) { return false; }



                //自动追单规则时间间隔(秒)					
                if (!ControlValueValidatePositiveInt(txt_autoGuaDanSeconds, "Msg_Content_100531", "Msg_Content_100495")) { return false; }


                //自动追被动腿错误跳数	
                if (!ControlValueValidateNonnegativeInt(txt_autoZhuiBeiDongDots, "Msg_Content_100496")) { return false; }

                //自动平主动超时跳数		
                if (!ControlValueValidateNonnegativeInt(txt_autoPingZhuDongDots, "Msg_Content_100497")) { return false; }


                //自动止损超出平均损失打点数															
                if (!ControlValueValidatePositiveInt(txt_autoZhiSunDot, "Msg_Content_100532", "Msg_Content_100498")) { return false; }


                //自动止损追被动腿错误跳数			
                if (!ControlValueValidateNonnegativeInt(txt_autoZhiSunZhuiBeiDongDots, "Msg_Content_100499")) { return false; }


                //自动止损平主动超时跳数	
                if (!ControlValueValidateNonnegativeInt(txt_autoZhiSunPingZhuDongDots, "Msg_Content_100500")) { return false; }


                //组合数>=3时，自动平主动超时跳数、自动止损平主动超时跳数必须为空
                if (tradeDic.Count(x => !blf.isNull(x.Key.Text)) > 2)
                {
                    // With three filled legs, both fields must be blank. The earlier non-negative
                    // checks let only blank text or integers of 0 or more through, so any value
                    // still present here fails.
                    if ((txt_autoPingZhuDongDots.Enabled && !blf.isNull(txt_autoPingZhuDongDots.Text) && blf.PaseInt(txt_autoPingZhuDongDots.Text) >= 0)
                        || (txt_autoZhiSunPingZhuDongDots.Enabled && !blf.isNull(txt_autoZhiSunPingZhuDongDots.Text) && blf.PaseInt(txt_autoZhiSunPingZhuDongDots.Text) >= 0)
                        )
                    {
                        MessageBox.Show(blf.getTxtByKey("Msg_Content_100523"), blf.getTxtByKey("Msg_Title_200000"));
                        return false;
                    }
                }
                // Reached only when every check above has passed.
                return true;
            }
            catch (Exception exp)
            {
                blf.logException(exp);
                return false;
            }
        }

        //控件值，不能为空校验
        private bool ControlValueValidateNull(Control control, string key)
        {
            // Unlike the numeric helpers below, this check also applies to disabled controls.
            try
            {
                if (blf.isNull(control.Text))
                {
                    MessageBox.Show(blf.getTxtByKey(key), blf.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception exp)
            {
                blf.logException(exp);
                return false;
            }
        }

        //int控件校验
        private bool ControlValueValidateInt(Control control, string msgKey)
        {
            try
            {
                // Disabled or blank controls pass. Only text that is not an integer fails, so
                // negative values such as "-2" are accepted.
                if (!control.Enabled)
                {
                    return true;
                }
                if (blf.isNull(control.Text))
                {
                    return true;
                }

                if (!blf.IsInteger(control.Text))
                {
                    MessageBox.Show(blf.getTxtByKey(msgKey), blf.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception exp)
            {
                blf.logException(exp);
                return false;
            }
        }

        //大于等于0整数控件校验
        private bool ControlValueValidateNonnegativeInt(Control control, string msgKey)
        {
            try
            {
                // Disabled or blank controls pass. "0" passes, while "-1" and "1.5" fail with
                // msgKey.
                if (!control.Enabled)
                {
                    return true;
                }
                if (blf.isNull(control.Text))
                {
                    return true;
                }
                if (!blf.IsInteger(control.Text) || blf.PaseInt(control.Text) < 0)
                {
                    MessageBox.Show(blf.getTxtByKey(msgKey), blf.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception exp)
            {
                blf.logException(exp);
                return false;
            }
        }

        //大于0整数控件校验
        private bool ControlValueValidatePositiveInt(Control control, string emptyMsgKey, string msgKey)
        {
            try
            {
                // A disabled control passes. An enabled control must not be blank (emptyMsgKey)
                // and must be an integer of at least 1 (msgKey), so "0" fails.
                if (!control.Enabled)
                {
                    return true;
                }
                if (blf.isNull(control.Text))
                {
                    MessageBox.Show(blf.getTxtByKey(emptyMsgKey), blf.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }
                if (!blf.IsInteger(control.Text) || blf.PaseInt(control.Text) <= 0)
                {
                    MessageBox.Show(blf.getTxtByKey(msgKey), blf.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception exp)
            {
                blf.logException(exp);
                return false;
            }
        }

        //大于0小数控件校验
        private bool ControlValueValidateDecimal(Control control, string emptyMsgKey, string msgKey)
        {
            try
            {
                // A disabled control passes. Blank fails with emptyMsgKey, and text that is not a
                // decimal, or is zero or less, fails with msgKey. Example: "0.5" passes and "0"
                // fails.
                if (!control.Enabled)
                {
                    return true;
                }
                if (blf.isNull(control.Text))
                {
                    MessageBox.Show(blf.getTxtByKey(emptyMsgKey), blf.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }
                if (!blf.IsDecimal(control.Text) || blf.PaseDecimal(control.Text) <= 0)
                {
                    MessageBox.Show(blf.getTxtByKey(msgKey), blf.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception exp)
            {
                blf.logException(exp);
                return false;
            }
        }

        //CodeValidate
        private bool CodeValidate(ZDTextBoxBack control)
        {
            // Validates one leg in order: non-empty code, contract lookup, funds account, the
            // leg's price tolerance and quantity, then the order filter. A code box that is not a
            // key in tradeDic or controlGroupDic makes the indexer throw, and the catch returns
            // false.
            try
            {
                //不为空
                if (string.IsNullOrEmpty(control.Text))
                {
                    MessageBox.Show(blf.getTxtByKey("Msg_Content_100036"), blf.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }

                // The contract is resolved from the StockInfo that tradeDic holds for this box,
                // not from the box text.
                var heyue = blf.getContractInfoByStockInfo(this.tradeDic[control]);
                if (heyue == null)
                {
                    MessageBox.Show(blf.getTxtByKey("Msg_Content_100469"), blf.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }

                //资金
                if (this.tradeDic[control].MarketType == blc.MarketType_FuturesInner
                    && !blv.InnerTradeFlag)
                {
                    if (blv.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.currencyNo == heyue.CommodityFCurrencyNo) == null)
                    {
                        MessageBox.Show(control.Text + ":" + blf.getTxtByKey("Msg_Content_100160", new[] { heyue.CommodityFCurrencyNo }));
                        control.Focus();
                        return false;
                    }
                }
                else
                {
                    if (blf.getZiJinInfoByStockInfo(blf.getStockInfoFutures(control.Text.ToString())) == null)
                    {
                        MessageBox.Show(control.Text + ":" + blf.getTxtByKey("Msg_Content_100160", new[] { heyue.CommodityFCurrencyNo }));
                        control.Focus();
                        return false;
                    }
                }

                // The leg's row of controls supplies the price tolerance and quantity boxes
                // checked next.
                ControlGroup g = this.controlGroupDic[control];

                //价格超价
                if (!ControlValueValidateInt(g.PriceTolerance, "Msg_Content_100501"))
                {
                    return false;
                }

                //追价次数
                if (!ControlValueValidatePositiveInt(g.Quantity, "Msg_Content_100502", "Msg_Content_100503"))
                {
                    return false;
                }

                //是否下单过滤
                if (!blf.DoOrderFilter(this.tradeDic[control]))
                {
                    return false;
                }

                return true;
            }
            catch (Exception exp)
            {
                blf.logException(exp);
                return false;
            }
        }

        //Formula表达式校验
        private bool FormulaValidate(ZDTextBoxBack control)
        {
            // Replaces p1, p2, ... with the leg numbers 1, 2, ..., counting only the filled legs,
            // then evaluates the result. Example: "p1/(p2*p3)" with three legs becomes "1/(2*3)".
            // A NaN result fails without showing a message here.
            try
            {
                string formula = control.Text;
                var stocks = this.tradeDic.Where(x => !blf.isNull(x.Key.Text)).Select(x => x.Value).ToList();
                for (int i = 0; i < stocks.Count(); i++)
                {
                    formula = formula.Replace("p" + (i + 1), (i + 1).ToString());
                }
                double d = new ZDMathExpr().DoExpression(formula);
                if (double.IsNaN(d))
                {
                    return false;
                }

                return true;
            }
            catch (Exception exp)
            {
                blf.logException(exp);
                return false;
            }
        }

        private void TestFangChengGongShiIsRight()
        {
        }

        //MinChange
        private bool MinChangeValidate()
        {
            // Trailing zeros are removed from the entered text before comparing it with the
            // default. Example: "0.010" becomes "0.01" and matches a default of "0.01".
            try
            {
                string minChange = this.txt_minChange.Text;
                minChange = minChange.TrimEnd('0');
                string minChange2 = GetDefaultMinChange();
                if (minChange == minChange2)
                {
                    return true;
                }

                // On a mismatch the user sees the default and the entered values. Choosing OK
                // accepts the entered value, and Cancel fails the check.
                return MessageBox.Show(string.Format(blf.getTxtByKey("Msg_Content_100675"), minChange2, minChange),
                    blf.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK;
            }
            catch (Exception exp)
            {
                blf.logException(exp);
                return false;
            }
        }
        
        /// <summary>
        /// A disabled control counts as 0. Otherwise the result is whatever PaseInt gives for the
        /// text.
        /// </summary>
        private int GetControlValueNum(Control control)
        {
            try
            {
                if (!control.Enabled)
                {
                    return 0;
                }

                return blf.PaseInt(control.Text);
            }
            catch (Exception exp)
            {
                blf.logException(exp);
                return 0;
            }
        }

        /// <summary>
        /// A disabled control yields "" and a blank one yields "0", so callers can tell a parameter
        /// that does not apply from one left empty.
        /// </summary>
        private string GetControlValueString(Control control)
        {
            try
            {
                if (!control.Enabled)
                {
                    return ""; //策略参数控件与执行控件不一致的
                }
                if (blf.isNull(control.Text))
                {
                    return "0";
                }
                return control.Text;
            }
            catch (Exception exp)
            {
                blf.logException(exp);
                return "";
            }
        }

        /// <summary>
        /// Maps each code box to its row of controls: picture, direction label, order type, price
        /// tolerance and quantity. model is 1 for the active leg and 2 for both passive legs.
        /// CodeValidate and the leg checks depend on this map.
        /// </summary>
        private void InitControlGroupDic()
        {
            try
            {
                //主动合约
                ControlGroup g = new ControlGroup();
                g.model = 1;
                g.PictureBox = this.pictureBox1;
                g.Direction = this.label_direction_active;
                g.OrderType = this.comboBox_OrderType_TradeStrategy_1;
                g.PriceTolerance = this.txt_active_cj;
                g.Quantity = this.txt_active_lot;

                controlGroupDic.Add(txt_active_code, g);

                //被动合约
                g = new ControlGroup();
                g.model = 2;
                g.PictureBox = this.pictureBox2;
                g.Direction = this.label_direction_passive;
                g.OrderType = this.comboBox_OrderType_TradeStrategy_2;
                g.PriceTolerance = this.txt_passive_cj;
                g.Quantity = this.txt_passive_lot;
                controlGroupDic.Add(txt_passive_code, g);

                //被动合约2
                g = new ControlGroup();
                g.model = 2;
                g.PictureBox = this.pictureBox3;
                g.Direction = this.label_direction_passive2;
                g.OrderType = this.comboBox_OrderType_TradeStrategy_3;
                g.PriceTolerance = this.txt_passive2_cj;
                g.Quantity = this.txt_passive2_lot;
                controlGroupDic.Add(txt_passive_code2, g);

            }
            catch (Exception exp)
            {
                blf.logException(exp);
            }
        }
        
    }
}
