/*
 * Manages the strategy editor's input state, layout and save feedback. InitControlTree fills
 * controlTreeDic, which maps each checkbox or radio button to the inputs it governs.
 * CheckedChanged pushes a parent's effective state down to its direct children.
 * ResetControlChecked clears a whole subtree, and ChangeControlEnable walks upward from filled-in
 * text boxes to re-check their ancestors. SetControlEnabled runs these in a fixed order. A second
 * map, filled by InitControlLocationDic, lets ChangeControlLocation place inputs and their clear
 * buttons beside their labels. AddStrategyCallbackHandle turns a pending entry in StrategyDataList
 * into a logged, displayed add or modify result.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using BaseLib;
using CommonClassLib;
using ZalveVia.Trading.CTP;
using DevExpress.Utils;
using TelnoRio.Common;

namespace VelnoVik
{
    public partial class FormStrategyCreateNew0703 : DummyDoc, FormInterface
    {
        /// <summary>
        /// Builds one entry per distinct market type found among tradeDic items whose key Text is
        /// non-empty, in the fixed order 1, 2, 3, joined with ":". For example, outer futures plus
        /// spot gives "1,&lt;futures user&gt;:3,&lt;spot user&gt;,&lt;spot broker id&gt;". Type 1
        /// carries only a user, while types 2 and 3 also carry a broker id. If no market matches,
        /// or an exception is logged, the result is "".
        /// </summary>
        private String GetUserId()
        {
            try
            {
                // GroupBy followed by selecting the group key yields each market type once,
                // however many contracts share it.
                var market = tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).GroupBy(x => x.Value.MarketType).Select(x => x.Key).ToArray();
                var arr = new List<string>();
                if (market.Contains(GlobalConstants.MarketType_FuturesOut))
                {
                    arr.Add("1," + GlobalValues.CurrentUserFutures);
                }
                if (market.Contains(GlobalConstants.MarketType_FuturesInner))
                {
                    arr.Add("2," + GlobalValues.CurrentUserFuturesInner + "," + GlobalValues.CurrentUserBrokerIdFuturesInner);
                }
                if (market.Contains(GlobalConstants.MarketType_Spot))
                {
                    arr.Add("3," + GlobalValues.CurrentUserSpot + "," + GlobalValues.CurrentUserBrokerIdSpot);
                }
                return String.Join(":", arr);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("清空合约操作");
                var btn = sender as PictureBox; if (btn == null) return;
                // The picture box's Tag holds the name of the text box it clears.
                // ChangeControlLocation reads the same Tag the other way round to put this button
                // just right of that text box.
                var tag = btn.Tag; if (tag == null || tag.ToString().Trim() == "") return;
                // Controls.Find with searchAllChildren true also finds text boxes inside nested
                // containers. A missing name, or a control that is not a ZDTextBoxBack, leaves
                // everything as it was.
                var txt = Controls.Find(btn.Tag.ToString(), true).FirstOrDefault() as ZDTextBoxBack; if (txt == null) return;
                txt.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// StrategyDataList holds pending save requests keyed by strategy object. A true value
        /// takes the add branch and false takes the modify branch. Only the first key whose fKeyId
        /// matches is handled. An unknown id returns without touching the form or the list.
        /// </summary>
        public void AddStrategyCallbackHandle(string strategyId, bool success = true)
        {
            try
            {
                var key = StrategyDataList.Keys.Where(x => x.fKeyId == strategyId).FirstOrDefault();
                if (key == null) return;
                if (StrategyDataList[key])
                {
                    if (success)
                    {
                        GlobalFunctions.logOperation("策略新增成功" + String.Format("userId={0}，fcode={1}", key.userId, key.fCode));
                        InitControlValue(key, false, true);
                        // Rebinding to a fresh list of only the entries that have strategyInfo
                        // makes the grid show the newly added strategy; the final row is then
                        // selected.
                        dgv_StrategyList.DataSource = GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo != null).ToList();
                        dgv_StrategyList.Rows[dgv_StrategyList.Rows.Count - 1].Selected = true;
                        label_showMsg.ForeColor = GlobalValues.MainFontColor;
                        label_showMsg.Text = "新增成功";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("策略新增失败" + String.Format("userId={0}，fcode={1}", key.userId, key.fCode));
                        // Nothing was added, so the next save is an add again, not a modify.
                        this.strategyId = "";
                        label_showMsg.ForeColor = GlobalValues.buyForeColor;
                        label_showMsg.Text = "新增失败";
                    }
                }
                else
                {
                    if (success)
                    {
                        // A successful modify whose fCode is missing from StockDataDicStrategy
                        // returns here. This skips the Remove below, so the pending entry stays in
                        // StrategyDataList.
                        if (!GlobalValues.StockDataDicStrategy.ContainsKey(key.fCode))
                        {
                            GlobalFunctions.logOperation("未找到修改的策略" + String.Format("userId={0}，fcode={1}", key.userId, key.fCode));
                            return;
                        }
                        GlobalFunctions.logOperation("策略修改成功" + String.Format("userId={0}，fcode={1}", key.userId, key.fCode));
                        InitControlValue(key, false, false);
                        label_showMsg.ForeColor = GlobalValues.MainFontColor;
                        label_showMsg.Text = "修改成功";
                    }
                    else
                    {
                        GlobalFunctions.logOperation("策略修改失败" + String.Format("userId={0}，fcode={1}", key.userId, key.fCode));
                        label_showMsg.ForeColor = GlobalValues.buyForeColor;
                        label_showMsg.Text = "修改失败";
                    }
                }
                // Dropping the handled request means a repeated callback for the same id finds no
                // key and does nothing.
                StrategyDataList.Remove(key);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Each parent key is added once, and each child sits in exactly one parent's list.
        /// ChangeControlEnable(Control) relies on that when it stops at the first parent that
        /// contains a control. The resulting tree is: chk_enable over chk_1, chk_3, chk_4, chk_5
        /// and chk_6; chk_1 over chk_2; chk_5 over rdo_1 and rdo_2; chk_6 over rdo_3 and rdo_4.
        /// Dictionary.Add throws on a repeated key, so a second call logs an exception and adds
        /// nothing new.
        /// </summary>
        private void InitControlTree()
        {
            try
            {
                List<Control> conList = new List<Control>();
                conList.Add(chk_1);
                conList.Add(chk_3);
                conList.Add(chk_4);
                conList.Add(chk_5);
                conList.Add(chk_6);
                controlTreeDic.Add(chk_enable, conList);

                conList = new List<Control>();
                conList.Add(txt_SuportQuantity);
                conList.Add(zdNumericUpDown6);
                conList.Add(chk_2);
                controlTreeDic.Add(chk_1, conList);

                conList = new List<Control>();
                conList.Add(txt_safeDeep);
                conList.Add(zdNumericUpDown3);
                controlTreeDic.Add(chk_2, conList);

                conList = new List<Control>();
                conList.Add(txt_mainRange);
                conList.Add(zdNumericUpDown7);
                controlTreeDic.Add(chk_3, conList);

                conList = new List<Control>();
                conList.Add(txt_manualPingZhuDongBeyondNum);
                conList.Add(zdNumericUpDown8);
                conList.Add(txt_manualZhuiDanBeyondNum);
                conList.Add(zdNumericUpDown9);
                controlTreeDic.Add(chk_4, conList);

                conList = new List<Control>();
                conList.Add(txt_autoGuaDanSeconds);
                conList.Add(zdNumericUpDown10);
                conList.Add(rdo_1);
                conList.Add(rdo_2);
                controlTreeDic.Add(chk_5, conList);

                conList = new List<Control>();
                conList.Add(txt_autoZhuiBeiDongDots);
                conList.Add(zdNumericUpDown11);
                controlTreeDic.Add(rdo_1, conList);

                conList = new List<Control>();
                conList.Add(txt_autoPingZhuDongDots);
                conList.Add(zdNumericUpDown12);
                controlTreeDic.Add(rdo_2, conList);

                conList = new List<Control>();
                conList.Add(txt_autoZhiSunDot);
                conList.Add(zdNumericUpDown15);
                conList.Add(rdo_3);
                conList.Add(rdo_4);
                controlTreeDic.Add(chk_6, conList);

                conList = new List<Control>();
                conList.Add(txt_autoZhiSunZhuiBeiDongDots);
                conList.Add(zdNumericUpDown14);
                controlTreeDic.Add(rdo_3, conList);

                conList = new List<Control>();
                conList.Add(txt_autoZhiSunPingZhuDongDots);
                conList.Add(zdNumericUpDown13);
                controlTreeDic.Add(rdo_4, conList);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only the sender's direct children are changed here. A child checkbox or radio button
        /// gets Enabled or ReadOnly, not Checked, so grandchildren change only when their own
        /// parent's handler runs.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool checkd;
                bool enabd = false;
                if (sender is RadioButtonEx)
                {
                    checkd = (sender as RadioButtonEx).Checked;
                    enabd = (sender as RadioButtonEx).Enabled;
                }
                else if (sender is CheckBoxEx)
                {
                    checkd = (sender as CheckBoxEx).Checked;
                    enabd = (sender as CheckBoxEx).Enabled;
                }
                else if (sender is ZDCheckBoxEX)
                {
                    checkd = (sender as ZDCheckBoxEX).Checked;
                    enabd = !(sender as ZDCheckBoxEX).ReadOnly;
                }
                else
                {
                    return;
                }
                // A parent counts as on only if it is both checked and usable. For example, chk_1
                // checked while disabled still greys out and disables txt_SuportQuantity,
                // zdNumericUpDown6 and chk_2.
                checkd = checkd && enabd;
                var key = sender as Control;
                // Senders that govern nothing (no entry in controlTreeDic) stop here.
                if (!controlTreeDic.ContainsKey(key)) return;
                foreach (var control in controlTreeDic[key])
                {
                    if (control is RadioButtonEx)
                    {
                        (control as RadioButtonEx).Enabled = checkd;
                    }
                    else if (control is ZDNumericUpDown)
                    {
                        var numup = control as ZDNumericUpDown;
                        numup.ReadOnly = !checkd;
                        if (checkd)
                        {
                            numup.setColor(GlobalValues.MainBackColor, GlobalValues.DataGridGridColor);
                        }
                        else
                        {
                            // A factor of -0.3f darkens the menu font colour to mark the input as
                            // inactive. The same colour is used for both setColor arguments.
                            var color = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3f);
                            numup.setColor(color, color);
                        }
                    }
                    else if (control is ZDTextBoxBack)
                    {
                        var txt = control as ZDTextBoxBack;
                        txt.Enabled = checkd;
                        if (checkd)
                        {
                            txt.setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
                        }
                        else
                        {
                            var color = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3f);
                            txt.setColor(color, color, GlobalValues.MainBackColor);
                        }
                    }
                    else if (control is CheckBoxEx)
                    {
                        (control as CheckBoxEx).Enabled = checkd;
                    }
                    else if (control is ZDCheckBoxEX)
                    {
                        (control as ZDCheckBoxEX).ReadOnly = !checkd;
                    }
                    // This sits inside the loop, so it runs for every child of any parent that
                    // fires. chk_2 is therefore forced off whenever chk_1 is unchecked, whichever
                    // control raised the event.
                    if (!chk_1.Checked)
                        chk_2.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// For each parent, the first child text box with a meaningful value re-checks that
        /// parent's ancestor chain; break then moves on to the next parent. "0" counts as unset,
        /// except in the two manual fields, where 0 is a real setting. Example: txt_safeDeep = "3"
        /// checks chk_2, then chk_1, then chk_enable.
        /// </summary>
        private void ChangeControlEnable()
        {
            try
            {
                foreach (var con in controlTreeDic.Keys)
                {
                    foreach (var control in controlTreeDic[con])
                    {
                        if (control is ZDTextBoxBack && !GlobalFunctions.isNull(control.Text))
                        {
                            if (control.Text != "0" || control == txt_manualZhuiDanBeyondNum || control == txt_manualPingZhuDongBeyondNum)
                            {
                                ChangeControlEnable(control);
                                break;
                            }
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
        /// Walks upward one level per call. It finds the parent that lists control, checks and
        /// enables it, then recurses on that parent. The walk ends at chk_enable, which is no
        /// parent's child, so the loop finds nothing. Without the acyclic, single-parent tree this
        /// recursion would not terminate.
        /// </summary>
        private void ChangeControlEnable(Control control)
        {
            try
            {
                foreach (var con in controlTreeDic.Keys)
                {
                    if (controlTreeDic[con].Contains(control))
                    {
                        if (con is CheckBoxEx)
                        {
                            (con as CheckBoxEx).Checked = true;
                            (con as CheckBoxEx).Enabled = true;
                        }
                        else if (con is ZDCheckBoxEX)
                        {
                            (con as ZDCheckBoxEX).Checked = true;
                            (con as ZDCheckBoxEX).ReadOnly = false;
                        }
                        else if (con is RadioButtonEx)
                        {
                            (con as RadioButtonEx).Checked = true;
                            (con as RadioButtonEx).Enabled = true;
                        }
                        ChangeControlEnable(con);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Depth-first reset of every descendant of ctrl: checkboxes and radio buttons are
        /// unchecked and disabled, and inputs are made read-only or disabled. Text values are kept
        /// so ChangeControlEnable can read them afterwards. No colours are changed here;
        /// CheckedChanged restyles the inputs. Leaves return at the ContainsKey test.
        /// </summary>
        private void ResetControlChecked(Control ctrl)
        {
            try
            {
                if (!controlTreeDic.ContainsKey(ctrl)) return;
                foreach (var control in controlTreeDic[ctrl])
                {
                    if (control is CheckBoxEx)
                    {
                        (control as CheckBoxEx).Checked = false;
                        (control as CheckBoxEx).Enabled = false;
                    }
                    else if (control is ZDCheckBoxEX)
                    {
                        (control as ZDCheckBoxEX).Checked = false;
                        (control as ZDCheckBoxEX).ReadOnly = true;
                    }
                    else if (control is RadioButtonEx)
                    {
                        (control as RadioButtonEx).Checked = false;
                        (control as RadioButtonEx).Enabled = false;
                    }
                    else if (control is ZDNumericUpDown)
                    {
                        (control as ZDNumericUpDown).ReadOnly = true;
                    }
                    else if (control is ZDTextBoxBack)
                    {
                        (control as ZDTextBoxBack).Enabled = false;
                    }
                    else
                    {
                        // Unknown control types are skipped without recursing, so nothing below
                        // them is reset.
                        continue;
                    }
                    ResetControlChecked(control);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The order matters. The tree under chk_enable is first cleared, then re-checked from the
        /// stored text values. Next the radio pairs are chosen. Finally CheckedChanged(chk_enable,
        /// null) restyles chk_enable's direct children. Running CheckedChanged before
        /// ChangeControlEnable would style children from the stale, cleared state.
        /// </summary>
        private void SetControlEnabled(bool enable)
        {
            try
            {
                rdo_difference.ReadOnly = !enable;
                rdo_parity.Enabled = enable;
                txt_formula.ReadOnly = !enable;
                txt_minChange.ReadOnly = !enable;
                txt_maxOrderNum.ReadOnly = !enable;
                zdNumericUpDown21.ReadOnly = !enable;
                comboBox_triggerMode_1.ReadOnly = !enable;
                // SetDetailControlEnable receives whether strategyId is empty alongside enable.
                SetDetailControlEnable(GlobalFunctions.isNull(strategyId), enable);
                // chk_enable itself is not in its own child list, so only the controls beneath it
                // are cleared.
                ResetControlChecked(chk_enable);
                ChangeControlEnable();
                // Within each pair, the trailing-side radio (rdo_1, rdo_3) wins when its text box
                // has a value; otherwise the leading-side one (rdo_2, rdo_4) is chosen.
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
                // ChangeControlEnable may have set chk_enable.ReadOnly to false; this line
                // overrides it with the caller's enable.
                chk_enable.ReadOnly = !enable;
                // Passing null for EventArgs is harmless because CheckedChanged never reads e.
                CheckedChanged(chk_enable, null);
                btn_save.Enabled = enable;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A negative factor scales each channel toward black, and a positive one moves it toward
        /// white by that fraction of the remaining gap. Example: -0.3 turns 200 into 200 × 0.7 =
        /// 140. Example: 0.5 turns 100 into 155 × 0.5 + 100 = 177.5, stored as 177. Alpha is kept.
        /// </summary>
        public static Color ChangeColor(Color color, float correctionFactor)
        {
            try
            {
                float red = (float)color.R;
                float green = (float)color.G;
                float blue = (float)color.B;

                if (correctionFactor < 0)
                {
                    correctionFactor = 1 + correctionFactor;
                    red *= correctionFactor;
                    green *= correctionFactor;
                    blue *= correctionFactor;
                }
                else
                {
                    red = (255 - red) * correctionFactor + red;
                    green = (255 - green) * correctionFactor + green;
                    blue = (255 - blue) * correctionFactor + blue;
                }

                // Clamping covers factors outside -1..1. For example, -1.5 multiplies by -0.5 and
                // the negative result becomes 0.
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
                // On failure the result is the default Color, with all components zero.
                return new Color();
            }
        }

        /// <summary>
        /// Maps each input to an anchor control and a pixel gap. The input's left edge goes that
        /// many pixels past the anchor's right edge. rdo_2 and rdo_4 are anchored 10 px after a
        /// numeric box, and the text boxes after them are anchored to the radio buttons. Chained
        /// entries are therefore added after their anchor.
        /// </summary>
        private void InitControlLocationDic()
        {
            try
            {
                var dis = 5;
                KeyValuePair<Control, int> kvp = new KeyValuePair<Control, int>(label_msg1, dis);
                controlLocationDic.Add(txt_minChange, kvp);
                kvp = new KeyValuePair<Control, int>(label_msg2, dis);
                controlLocationDic.Add(txt_maxOrderNum, kvp);
                kvp = new KeyValuePair<Control, int>(label_msg3, dis);
                controlLocationDic.Add(comboBox_triggerMode_1, kvp);
                kvp = new KeyValuePair<Control, int>(chk_1, dis);
                controlLocationDic.Add(txt_SuportQuantity, kvp);
                kvp = new KeyValuePair<Control, int>(chk_2, dis);
                controlLocationDic.Add(txt_safeDeep, kvp);
                kvp = new KeyValuePair<Control, int>(chk_3, dis);
                controlLocationDic.Add(txt_mainRange, kvp);
                kvp = new KeyValuePair<Control, int>(label_msg10, dis);
                controlLocationDic.Add(txt_manualZhuiDanBeyondNum, kvp);
                kvp = new KeyValuePair<Control, int>(label_msg9, dis);
                controlLocationDic.Add(txt_manualPingZhuDongBeyondNum, kvp);
                kvp = new KeyValuePair<Control, int>(chk_5, dis);
                controlLocationDic.Add(txt_autoGuaDanSeconds, kvp);
                kvp = new KeyValuePair<Control, int>(rdo_1, dis);
                controlLocationDic.Add(txt_autoZhuiBeiDongDots, kvp);
                kvp = new KeyValuePair<Control, int>(zdNumericUpDown11, 10);
                controlLocationDic.Add(rdo_2, kvp);
                kvp = new KeyValuePair<Control, int>(rdo_2, dis);
                controlLocationDic.Add(txt_autoPingZhuDongDots, kvp);
                kvp = new KeyValuePair<Control, int>(chk_6, dis);
                controlLocationDic.Add(txt_autoZhiSunDot, kvp);
                kvp = new KeyValuePair<Control, int>(rdo_3, dis);
                controlLocationDic.Add(txt_autoZhiSunZhuiBeiDongDots, kvp);
                kvp = new KeyValuePair<Control, int>(zdNumericUpDown14, 10);
                controlLocationDic.Add(rdo_4, kvp);
                kvp = new KeyValuePair<Control, int>(rdo_4, dis);
                controlLocationDic.Add(txt_autoZhiSunPingZhuDongDots, kvp);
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
                foreach (var control in controlLocationDic.Keys)
                {
                    var kvp = controlLocationDic[control];
                    // Only X changes. For example, an anchor at X = 100 with width 60 and gap 5
                    // puts the input at X = 165, keeping its own Y.
                    control.Location = new Point(kvp.Key.Location.X + kvp.Key.Width + kvp.Value, control.Location.Y);
                    // Inputs whose Tag names a clear button get that button placed flush against
                    // their right edge.
                    var tag = control.Tag; if (tag == null || tag.ToString().Trim() == "") continue;
                    var btn = Controls.Find(control.Tag.ToString(), true).FirstOrDefault();
                    if (btn != null)
                    {
                        btn.Location = new Point(control.Location.X + control.Width, control.Location.Y);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                // Adding starts from the form's default values rather than the strategy currently
                // shown.
                InitControlDefaultValue();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
