/*
 * Runs the strategy edit form: it switches dependent inputs on and off, lays out rows, collects
 * the fields into a StrategyCombination on save, and shows the result when it comes back.
 * InitControlTree fills controlTreeDic with a map from each toggle (check box or radio button) to
 * the inputs it governs. CheckedChanged cascades down that map, ChangeControlEnable walks up it to
 * switch on the parents of filled inputs, and ResetControlChecked clears it downward.
 * btn_save_Click records each outgoing strategy in StrategyDataList, flagged true for an add or
 * false for a modify, and raises an InfoEvent. AddStrategyCallbackHandle later finds that entry by
 * fKeyId, updates the grid and message label, and normally removes it.
 */
using BaseLib;
using DevExpress.XtraGrid;
using TelnoRio.Common;
using FenneLio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormStrategyCreate : DummyDoc, FormInterface
    {
        /// <summary>
        /// 获取用户ID
        /// </summary>
        /// <returns></returns>
        private string GetUserId()
        {
            try
            {
                // Distinct market types among tradeDic entries whose key Text is not blank. Each
                // present market adds one comma-separated entry in the fixed order 1, 2, 3,
                // whatever order tradeDic has. For example, outer futures plus spot gives
                // "1,<futures user>:3,<spot user>,<spot broker>". With no market the join gives an
                // empty string, and an exception also returns an empty string.
                string[] markets = tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).GroupBy(x => x.Value.MarketType).Select(x => x.Key).ToArray();

                List<string> lst = new List<string>();

                if (markets.Contains(GlobalConstants.MarketType_FuturesOut))
                {
                    lst.Add("1," + GlobalValues.CurrentUserFutures);
                }

                if (markets.Contains(GlobalConstants.MarketType_FuturesInner))
                {
                    lst.Add("2," + GlobalValues.CurrentUserFuturesInner + "," + GlobalValues.CurrentUserBrokerIdFuturesInner);
                }

                if (markets.Contains(GlobalConstants.MarketType_Spot))
                {
                    lst.Add("3," + GlobalValues.CurrentUserSpot + "," + GlobalValues.CurrentUserBrokerIdSpot);
                }


                return String.Join(":", lst);



            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }
        /// <summary>
        /// 清空当前合约
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("清空合约操作");

                PictureBox pb = sender as PictureBox;

                if (pb == null)
                {
                    return;
                }

                // The picture box's Tag holds the name of the text box it clears, so a blank Tag
                // means there is nothing to clear.
                if (pb.Tag == null || pb.Tag.ToString().Trim() == "")
                {
                    return;
                }

                // Find with true searches nested containers too, and only the first match is used.
                // A name that does not resolve to a ZDTextBoxBack leaves everything unchanged.
                ZDTextBoxBack txt = this.Controls.Find(pb.Tag.ToString(), true).FirstOrDefault() as ZDTextBoxBack;

                if (txt == null)
                {
                    return;
                }

                txt.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void AddStrategyCallbackHandle(string strategyId, bool success = true)
        {
            try
            {
                // A result for an id that has no pending entry is ignored, and that entry list is
                // left unchanged.
                StrategyCombination strategy = StrategyDataList.Keys.Where(x => x.fKeyId == strategyId).FirstOrDefault();

                if (strategy == null)
                {
                    return;
                }

                // The bool stored by btn_save_Click tells the two flows apart: true means the
                // entry was sent as a new strategy, false means it was a modification.
                if (StrategyDataList[strategy])
                {
                    if (success)
                    {
                        GlobalFunctions.logOperation($"策略新增成功userId={strategy.userId}，fcode={strategy.fCode}");

                        InitControlValue(strategy, false, true);

                        // Rebinds the grid to every market entry that carries strategy info, then
                        // selects the last row.
                        dgv_StrategyList.DataSource = GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo != null).ToList();

                        dgv_StrategyList.Rows[dgv_StrategyList.Rows.Count - 1].Selected = true;

                        label_showMsg.ForeColor = GlobalValues.MainFontColor;

                        label_showMsg.Text = "新增成功";

                    }
                    else
                    {

                        GlobalFunctions.logOperation($"策略新增失败userId={strategy.userId}，fcode={strategy.fCode}");

                        // Clearing strategyId only when it still belongs to this failed add makes
                        // the next save go out as an add again instead of a modification.
                        if (this.strategyId == strategy.fKeyId)
                        {
                            this.strategyId = "";
                        }

                        label_showMsg.ForeColor = GlobalValues.buyForeColor;

                        label_showMsg.Text = "新增失败";
                    }
                }
                else
                {
                    if (success)
                    {
                        // When the code is not found, this returns before the Remove below, so the
                        // pending entry stays in StrategyDataList.
                        if (!GlobalValues.StockDataDicStrategy.ContainsKey(strategy.fCode))
                        {
                            GlobalFunctions.logOperation($"未找到修改的策略userId={strategy.userId}，fcode={strategy.fCode}");

                            return;
                        }
                        else
                        {
                            GlobalFunctions.logOperation($"策略修改成功userId={strategy.userId}，fcode={strategy.fCode}");

                            InitControlValue(strategy, false, false);

                            label_showMsg.ForeColor = GlobalValues.MainFontColor;

                            label_showMsg.Text = "修改成功";

                        }
                    }
                    else
                    {
                        GlobalFunctions.logOperation($"策略修改失败userId={strategy.userId}，fcode={strategy.fCode}");

                        label_showMsg.ForeColor = GlobalValues.buyForeColor;

                        label_showMsg.Text = "修改失败";
                    }

                }

                // Consumes the pending entry, so a second callback for the same id finds nothing
                // and returns at the null check.
                StrategyDataList.Remove(strategy);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化控件树
        /// </summary>
        private void InitControlTree()
        {
            try
            {
                // chk_enable is the root; its children are the five feature check boxes. Each
                // later entry maps one toggle to the inputs it switches.
                List<Control> lst = new List<Control>();

                lst.Add(chk_1);
                lst.Add(chk_3);
                lst.Add(chk_4);
                lst.Add(chk_5);
                lst.Add(chk_6);
                controlTreeDic.Add(chk_enable, lst);


                // chk_2 is both a child of chk_1 and a key of its own, so the tree is two levels
                // deep here: turning off chk_1 also governs the safety-depth inputs.
                lst = new List<Control>();
                lst.Add(txt_SuportQuantity);
                lst.Add(zdNumericUpDown6);
                lst.Add(chk_2);
                controlTreeDic.Add(chk_1, lst);

                lst = new List<Control>();
                lst.Add(txt_safeDeep);
                lst.Add(zdNumericUpDown3);
                controlTreeDic.Add(chk_2, lst);

                lst = new List<Control>();
                lst.Add(txt_mainRange);
                lst.Add(zdNumericUpDown7);
                controlTreeDic.Add(chk_3, lst);


                lst = new List<Control>();
                lst.Add(txt_manualPingZhuDongBeyondNum);
                lst.Add(zdNumericUpDown8);
                lst.Add(txt_manualZhuiDanBeyondNum);
                lst.Add(zdNumericUpDown9);
                controlTreeDic.Add(chk_4, lst);

                // chk_5 owns two radio buttons, and each radio button owns its own pair of inputs
                // below. chk_6 repeats the same shape with rdo_3 and rdo_4.
                lst = new List<Control>();
                lst.Add(txt_autoGuaDanSeconds);
                lst.Add(zdNumericUpDown10);
                lst.Add(rdo_1);
                lst.Add(rdo_2);
                controlTreeDic.Add(chk_5, lst);

                lst = new List<Control>();
                lst.Add(txt_autoZhuiBeiDongDots);
                lst.Add(zdNumericUpDown11);

                // Dictionary.Add throws on a repeated key, so calling InitControlTree a second
                // time fails at the first Add and is only logged.
                controlTreeDic.Add(rdo_1, lst);

                lst = new List<Control>();
                lst.Add(txt_autoPingZhuDongDots);
                lst.Add(zdNumericUpDown12);
                controlTreeDic.Add(rdo_2, lst);

                lst = new List<Control>();
                lst.Add(txt_autoZhiSunDot);
                lst.Add(zdNumericUpDown15);
                lst.Add(rdo_3);
                lst.Add(rdo_4);
                controlTreeDic.Add(chk_6, lst);

                lst = new List<Control>();
                lst.Add(txt_autoZhiSunZhuiBeiDongDots);
                lst.Add(zdNumericUpDown14);
                controlTreeDic.Add(rdo_3, lst);

                lst = new List<Control>();
                lst.Add(txt_autoZhiSunPingZhuDongDots);
                lst.Add(zdNumericUpDown13);
                controlTreeDic.Add(rdo_4, lst);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool bChecked;

                bool bFather = false;

                // Each toggle type reports whether it is on and whether it is itself usable.
                // RadioButtonEx and CheckBoxEx use Enabled, while ZDCheckBoxEX uses ReadOnly.
                if (sender is RadioButtonEx)
                {
                    bChecked = (sender as RadioButtonEx).Checked;
                    bFather = (sender as RadioButtonEx).Enabled;
                }
                else if (sender is CheckBoxEx)
                {
                    bChecked = (sender as CheckBoxEx).Checked;
                    bFather = (sender as CheckBoxEx).Enabled;
                }
                else if (sender is ZDCheckBoxEX)
                {
                    bChecked = (sender as ZDCheckBoxEX).Checked;
                    bFather = !(sender as ZDCheckBoxEX).ReadOnly;
                }
                else
                {
                    return;
                }

                // Children are active only if their parent is checked and the parent is usable. So
                // a checked box whose own parent is off still disables its children.
                bChecked = bChecked && bFather;

                Control ctrl = sender as Control;

                // Controls that govern nothing, or that InitControlTree has not yet added, stop
                // here.
                if (!controlTreeDic.ContainsKey(ctrl))
                {
                    return;
                }

                // Each child type gets the matching switch: Enabled for RadioButtonEx, CheckBoxEx
                // and text boxes, ReadOnly for numeric boxes and ZDCheckBoxEX. Numeric boxes and
                // text boxes are also recoloured.
                foreach (Control c in controlTreeDic[ctrl])
                {
                    if (c is RadioButtonEx)
                    {
                        (c as RadioButtonEx).Enabled = bChecked;
                    }
                    else if (c is ZDNumericUpDown)
                    {
                        ZDNumericUpDown np = c as ZDNumericUpDown;

                        np.ReadOnly = !bChecked;

                        if (bChecked)
                        {
                            np.setColor(GlobalValues.MainBackColor, GlobalValues.DataGridGridColor);
                        }
                        else
                        {
                            // Inactive inputs are drawn in the menu font colour darkened by 30
                            // percent, through GlobalFunctions.ChangeColor.
                            Color col = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3f);
                            np.setColor(col, col);
                        }
                    }
                    else if (c is ZDTextBoxBack)
                    {
                        ZDTextBoxBack txt = c as ZDTextBoxBack;

                        txt.Enabled = bChecked;

                        if (bChecked)
                        {
                            txt.setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
                        }
                        else
                        {
                            Color col = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3f);
                            txt.setColor(col, col, GlobalValues.MainBackColor);
                        }
                    }
                    else if (c is CheckBoxEx)
                    {
                        (c as CheckBoxEx).Enabled = bChecked;
                    }
                    else if (c is ZDCheckBoxEX)
                    {
                        (c as ZDCheckBoxEX).ReadOnly = !bChecked;
                    }


                    // Whatever toggle raised the event, chk_2 is forced off whenever chk_1 is off,
                    // so safety depth cannot stay checked without its parent. The check runs once
                    // per child.
                    if (!chk_1.Checked)
                    {
                        chk_2.Checked = false;
                    }

                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ChangeControlEnable()
        {
            try
            {
                // For each toggle, the first governed text box that holds a value makes its whole
                // chain of ancestors active. The break moves on to the next toggle after one
                // match.
                foreach (Control c in controlTreeDic.Keys)
                {
                    foreach (Control cIn in controlTreeDic[c])
                    {
                        // A value of "0" does not count as filled, except in the two manual
                        // beyond-number boxes, where "0" is still a meaningful setting.
                        if (cIn is ZDTextBoxBack && !GlobalFunctions.isNull(cIn.Text) && (cIn.Text != "0" || (cIn == txt_manualZhuiDanBeyondNum) || (cIn == txt_manualPingZhuDongBeyondNum)))
                        {
                            ChangeControlEnable(cIn);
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

        private void ChangeControlEnable(Control control)
        {
            try
            {
                // Finds the toggle whose list contains the control, switches it on and makes it
                // usable, then recurses on that toggle. Example: txt_safeDeep filled turns on
                // chk_2, then chk_1, then chk_enable.
                foreach (Control c in controlTreeDic.Keys)
                {
                    if (controlTreeDic[c].Contains(control))
                    {
                        if (c is CheckBoxEx)
                        {
                            (c as CheckBoxEx).Checked = true;
                            (c as CheckBoxEx).Enabled = true;
                        }
                        else if (c is ZDCheckBoxEX)
                        {
                            (c as ZDCheckBoxEX).Checked = true;
                            (c as ZDCheckBoxEX).ReadOnly = false;
                        }
                        else if (c is RadioButtonEx)
                        {
                            (c as RadioButtonEx).Checked = true;
                            (c as RadioButtonEx).Enabled = true;
                        }

                        // Recursion ends at chk_enable, because no list in controlTreeDic contains
                        // it. It also ends at any control that appears in no list.
                        ChangeControlEnable(c);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ResetControlChecked(Control ctrl)
        {
            try
            {
                // Clears everything below ctrl but not ctrl itself. Descendant toggles end up
                // unchecked and unusable, and inputs end up disabled.
                if (!controlTreeDic.ContainsKey(ctrl))
                {
                    return;
                }

                foreach (Control c in controlTreeDic[ctrl])
                {
                    if (c is CheckBoxEx)
                    {
                        (c as CheckBoxEx).Checked = false;
                        (c as CheckBoxEx).Enabled = false;
                    }
                    else if (c is ZDCheckBoxEX)
                    {
                        (c as ZDCheckBoxEX).Checked = false;
                        (c as ZDCheckBoxEX).ReadOnly = true;
                    }
                    else if (c is RadioButtonEx)
                    {
                        (c as RadioButtonEx).Checked = false;
                        (c as RadioButtonEx).Enabled = false;
                    }
                    else if (c is ZDNumericUpDown)
                    {
                        (c as ZDNumericUpDown).ReadOnly = true;
                    }
                    else if (c is ZDTextBoxBack)
                    {
                        (c as ZDTextBoxBack).Enabled = false;
                    }
                    else
                    {
                        continue;
                    }

                    // Depth-first: each child is reset in turn. Children that are not keys return
                    // at the check above, and control types not listed are skipped without
                    // recursing.
                    ResetControlChecked(c);


                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void SetControlEnabled(bool enabled)
        {
            try
            {
                // The top-level pricing fields follow the enabled flag directly. They are not part
                // of controlTreeDic.
                rdo_difference.ReadOnly = !enabled;
                rdo_parity.Enabled = enabled;
                txt_formula.ReadOnly = !enabled;
                txt_minChange.ReadOnly = !enabled;
                txt_maxOrderNum.ReadOnly = !enabled;
                zdNumericUpDown21.ReadOnly = !enabled;
                comboBox_triggerMode_1.ReadOnly = !enabled;

                // Passes whether no strategy is loaded (blank strategyId) together with the
                // enabled flag.
                SetDetailControlEnable(GlobalFunctions.isNull(strategyId), enabled);

                // Order matters here. The tree is first cleared from the root, then
                // ChangeControlEnable re-checks only the branches whose inputs hold values.
                ResetControlChecked(chk_enable);

                ChangeControlEnable();

                // The radio pair is chosen from which field holds text: a value for follow-passive
                // dots selects rdo_1, otherwise rdo_2. The same applies to rdo_3 and rdo_4 for
                // stop-loss.
                if (!GlobalFunctions.isNull(txt_autoZhuiBeiDongDots.Text))
                {
                    rdo_1.Checked = true;
                }
                else
                {
                    rdo_2.Checked = true;
                }

                if (!GlobalFunctions.isNull(txt_autoZhiSunZhuiBeiDongDots.Text))
                {
                    rdo_3.Checked = true;
                }
                else
                {
                    rdo_4.Checked = true;
                }


                chk_enable.ReadOnly = !enabled;

                // Called directly to push chk_enable's effective state onto its direct children.
                // CheckedChanged does not read e, so null is accepted.
                CheckedChanged(chk_enable, null);

                btn_save.Enabled = enabled;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public static Color ChangeColor(Color color, float correctionFactor)
        {
            try
            {
                float red = (float)color.R;
                float green = (float)color.G;
                float blue = (float)color.B;

                // A negative factor darkens by scaling each channel by 1 plus the factor, so R=200
                // with -0.3 gives 140. A positive factor moves each channel toward 255.
                if (correctionFactor < 0)
                {
                    correctionFactor = 1 + correctionFactor;
                    red *= correctionFactor;
                    green *= correctionFactor;
                    blue *= correctionFactor;
                }
                else
                {
                    // Lightening example: R=100 with factor 0.5 gives (255-100)*0.5+100 = 177.5,
                    // which the int cast below truncates to 177.
                    red = (255 - red) * correctionFactor + red;
                    green = (255 - green) * correctionFactor + green;
                    blue = (255 - blue) * correctionFactor + blue;
                }

                // Clamping keeps channels within 0..255 for factors outside -1..1. Alpha is
                // carried over unchanged from the input.
                if (red < 0) red = 0;
                if (red > 255) red = 255;
                if (green < 0) green = 0;
                if (green > 255) green = 255;
                if (blue < 0) blue = 0;
                if (blue > 255) blue = 255;

                return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

                // On failure an empty Color is returned instead of throwing.
                return new Color();
            }
        }

        private void InitControlLocationDic()
        {
            try
            {

                int iDistance = 5;//说明label与统一显示在后面的控件的最小间距

                // Each entry maps a control to its anchor and the gap in pixels.
                // ChangeControlLocation places the control that many pixels to the right of the
                // anchor.
                KeyValuePair<Control, int> kvp = new KeyValuePair<Control, int>(label_msg1, iDistance);

                controlLocationDic.Add(txt_minChange, kvp);

                kvp = new KeyValuePair<Control, int>(label_msg2, iDistance);
                controlLocationDic.Add(txt_maxOrderNum, kvp);

                kvp = new KeyValuePair<Control, int>(label_msg3, iDistance);
                controlLocationDic.Add(comboBox_triggerMode_1, kvp);

                kvp = new KeyValuePair<Control, int>(chk_1, iDistance);
                controlLocationDic.Add(txt_SuportQuantity, kvp);

                kvp = new KeyValuePair<Control, int>(chk_2, iDistance);
                controlLocationDic.Add(txt_safeDeep, kvp);

                kvp = new KeyValuePair<Control, int>(chk_3, iDistance);
                controlLocationDic.Add(txt_mainRange, kvp);

                kvp = new KeyValuePair<Control, int>(label_msg10, iDistance);
                controlLocationDic.Add(txt_manualZhuiDanBeyondNum, kvp);

                kvp = new KeyValuePair<Control, int>(label_msg9, iDistance);
                controlLocationDic.Add(txt_manualPingZhuDongBeyondNum, kvp);

                kvp = new KeyValuePair<Control, int>(chk_5, iDistance);
                controlLocationDic.Add(txt_autoGuaDanSeconds, kvp);

                kvp = new KeyValuePair<Control, int>(rdo_1, iDistance);
                controlLocationDic.Add(txt_autoZhuiBeiDongDots, kvp);

                // The two radio buttons that sit after a numeric box use a 10-pixel gap. Each of
                // them is added before the text box that is anchored to it.
                kvp = new KeyValuePair<Control, int>(zdNumericUpDown11, 10);
                controlLocationDic.Add(rdo_2, kvp);

                kvp = new KeyValuePair<Control, int>(rdo_2, iDistance);
                controlLocationDic.Add(txt_autoPingZhuDongDots, kvp);

                kvp = new KeyValuePair<Control, int>(chk_6, iDistance);
                controlLocationDic.Add(txt_autoZhiSunDot, kvp);

                kvp = new KeyValuePair<Control, int>(rdo_3, iDistance);
                controlLocationDic.Add(txt_autoZhiSunZhuiBeiDongDots, kvp);

                kvp = new KeyValuePair<Control, int>(zdNumericUpDown14, 10);
                controlLocationDic.Add(rdo_4, kvp);

                kvp = new KeyValuePair<Control, int>(rdo_4, iDistance);
                controlLocationDic.Add(txt_autoZhiSunPingZhuDongDots, kvp);

                kvp = new KeyValuePair<Control, int>(label_example, iDistance);
                controlLocationDic.Add(label3, kvp);



            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ChangeControlLocation()
        {
            try
            {
                // Entries are processed in the order they were added, so a control that is itself
                // moved, such as rdo_2, is placed before the control anchored to it.
                foreach (Control ctrl in controlLocationDic.Keys)
                {
                    KeyValuePair<Control, int> kvp = controlLocationDic[ctrl];

                    // Only X changes. For an anchor at X=100 with width 60 and gap 5, the control
                    // moves to X=165 and keeps its own Y.
                    ctrl.Location = new Point(kvp.Key.Location.X + kvp.Key.Width + kvp.Value, ctrl.Location.Y);

                    // A key with a blank Tag has no companion control to place.
                    if (ctrl.Tag == null || ctrl.Tag.ToString().Trim() == "")
                    {
                        continue;
                    }

                    // The companion named in Tag is placed flush against the control's right edge
                    // on the same Y. A name that finds nothing is skipped.
                    Control c = this.Controls.Find(ctrl.Tag.ToString(), true).FirstOrDefault();

                    if (c != null)
                    {
                        c.Location = new Point(ctrl.Location.X + ctrl.Width, ctrl.Location.Y);
                    }


                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {

                // Resets the form to defaults for a new strategy. Whether the next save adds or
                // modifies still depends on strategyId.
                InitControlDefaultValue();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation comes first, so nothing is recorded in StrategyDataList when Check()
                // fails.
                if (!Check())
                {
                    return;
                }

                StrategyCombination fo = new StrategyCombination();

                fo.setType = "2";

                fo.userId = currentUserId;

                fo.fCode = txt_strategyCode.Text.Trim();

                if (GlobalFunctions.isNull(strategyId))
                {
                    // After the first save, strategyId is set, so any later save from this form is
                    // sent as a modification, unless the add is reported as failed.
                    strategyId = fo.userId + "~" + fo.fCode;
                    
                    // Each save creates a new StrategyCombination as the key, so repeated saves do
                    // not collide in StrategyDataList. The flag records add versus modify.
                    StrategyDataList.Add(fo, true);

                }
                else
                {
                    StrategyDataList.Add(fo, false);
                }


                // The key id is set after the entry is added. AddStrategyCallbackHandle later
                // matches on this fKeyId.
                fo.fKeyId = strategyId;

                fo.fName = txt_strategyName.Text.Trim();

                // priceTypeReal is 1 when the difference radio is checked and 2 otherwise.
                fo.priceTypeReal = rdo_difference.Checked ? 1 : 2;

                fo.priceFormula = txt_formula.Text.Trim().ToLower();

                // The detail type is 1 or 2 for difference pricing and 3 or 4 otherwise; the
                // second value of each pair is used when "p1" appears after "p2". Example: "p2-p1"
                // gives p1 at 3 and p2 at 0, so 2. A formula without "p2" gives -1 for p2, so any
                // "p1" also picks the second value. The formula is lowercased first, so "P1"
                // counts.
                if (fo.priceTypeReal == 1)
                {
                    fo.priceTypeDetailTypeReal = 1;
                    if (fo.priceFormula.IndexOf("p1") > fo.priceFormula.IndexOf("p2"))
                    {
                        fo.priceTypeDetailTypeReal = 2;
                    }
                }
                else if (fo.priceTypeReal == 2)
                {
                    fo.priceTypeDetailTypeReal = 3;
                    if (fo.priceFormula.IndexOf("p1") > fo.priceFormula.IndexOf("p2"))
                    {
                        fo.priceTypeDetailTypeReal = 4;
                    }
                }

                // Empty or unparsable text is handled by the GlobalFunctions parse helpers.
                // SelectedValue must not be null, or the exception skips the send.
                fo.minChangePrice = GlobalFunctions.PaseDecimal(txt_minChange.Text);
                fo.maxNum = GlobalFunctions.PaseInt(txt_maxOrderNum.Text);
                fo.triggerMethod = GlobalFunctions.PaseInt(comboBox_triggerMode_1.SelectedValue.ToString());

                fo.SuportQuantity = GetControlValueNum(txt_SuportQuantity);

                fo.safeDeep = GetControlValueNum(txt_safeDeep);
                fo.mainRange = GetControlValueNum(txt_mainRange);
                fo.manualZhuiDanBeyondNum = GetControlValueString(txt_manualZhuiDanBeyondNum);
                fo.manualPingZhuDongBeyondNum = GetControlValueString(txt_manualPingZhuDongBeyondNum);
                fo.autoGuaDanSeconds = GetControlValueNum(txt_autoGuaDanSeconds);
                fo.autoZhuiBeiDongDots = GetControlValueNum(txt_autoZhuiBeiDongDots);
                fo.autoPingZhuDongDots = GetControlValueNum(txt_autoPingZhuDongDots);
                fo.autoZhiSunDot = GetControlValueNum(txt_autoZhiSunDot);
                fo.autoZhiSunZhuiBeiDongDots = GetControlValueNum(txt_autoZhiSunZhuiBeiDongDots);
                fo.autoZhiSunPingZhuDongDots = GetControlValueNum(txt_autoZhiSunPingZhuDongDots);

                // Only the branch of the selected radio keeps its value; the other branch's field
                // is overwritten with -1. The same rule applies to rdo_3 and rdo_4 below.
                if (rdo_1.Checked)
                {
                    fo.autoPingZhuDongDots = -1;
                }
                else
                {
                    fo.autoZhuiBeiDongDots = -1;
                }

                if (rdo_3.Checked)
                {
                    fo.autoZhiSunPingZhuDongDots = -1;
                }
                else
                {
                    fo.autoZhiSunZhuiBeiDongDots = -1;
                }

                // selfList is assigned before it is filled, so it holds every controlGroupDic text
                // box with non-blank text, each turned into a detail by GetDetail.
                ObservableCollection<StrategyDetailDef> lst = new ObservableCollection<StrategyDetailDef>();
                fo.selfList = lst;
                foreach (ZDTextBoxBack ctrl in controlGroupDic.Keys)
                {
                    if (!GlobalFunctions.isNull(ctrl.Text))
                    {
                        lst.Add(GetDetail(ctrl));
                    }
                }

                //添加小数位
                fo.dotLen = fo.minChangePrice.ToString().Contains(".") ? fo.minChangePrice.ToString().Split('.')[1].TrimEnd('0').Length : 0;

                // dotLen, set just above, counts minChangePrice's decimals after trailing zeros
                // are trimmed: 0.50 gives "50", then "5", so 1; a whole number gives 0. The
                // finished object goes out as a Strategy_Set message through InfoHandler.
                InfoData id = new InfoData();

                id.Info = fo;

                id.InfoType = InfoType.Strategy_Set;

                InfoHandler(this, new InfoEvent(id));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// 选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens without a selected row.
                if (this.dgv_StrategyList == null || this.dgv_StrategyList.SelectedRows == null || this.dgv_StrategyList.SelectedRows.Count == 0)
                {
                    return;
                }

                // Each grid row is bound to a StockInfo, and its strategyInfo is loaded into the
                // form through InitControlValue(fo, true, true).
                StrategyCombination fo = ((this.dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo)).strategyInfo;

                InitControlValue(fo, true, true);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the form without saving; anything still pending in StrategyDataList is
                // left as it is.
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
