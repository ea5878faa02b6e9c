/*
 * Builds the strategy form's editable state and turns its inputs into a strategy save request.
 * InitControlTree fills controlTreeDic, which maps each toggle (check box or radio button) to the
 * controls it governs. CheckedChanged, ResetControlChecked and both ChangeControlEnable overloads
 * walk that map down or up to set Checked, Enabled/ReadOnly and colours. SetControlEnabled
 * combines them in a fixed order: reset every branch, then switch back on the branches whose
 * inputs hold values. btn_save_Click registers a StrategyCombination in StrategyDataList under
 * strategyId before raising it as a Strategy_Set info event, and AddStrategyCallbackHandle later
 * finds that entry by fKeyId, reports the outcome and removes it.
 */
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq.Expressions;
using DevExpress.XtraEditors;
using WeifenLuo.WinFormsUI.Docking;
using DevExpress.XtraBars;

using System.Drawing;
using BaseLib;

namespace VelnoVik
{
    /// <summary>
    /// 策略建仓类
    /// </summary>
    public partial class FormStrategyCreateNew : DummyDoc, FormInterface
    {

        #region

        /// <summary>
        /// Builds one account string from the market types of the trade entries whose key control
        /// has text. Entries are joined by ":" in the fixed order outer futures (1), inner futures
        /// (2), spot (3), whatever order tradeDic has.
        /// </summary>
        private string GetUserId()
        {
            try
            {
                // GroupBy then Key reduces the market types to distinct values, so several legs on
                // the same market add only one entry.
                var exchangeTypeList = tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).Select(x => x.Value.MarketType).GroupBy(x => x).Select(x => x.Key).ToArray();
                List<string> listStr = new List<string>();
                if (exchangeTypeList.Contains(GlobalConstants.MarketType_FuturesOut))
                {
                    listStr.Add("1," + GlobalValues.CurrentUserFutures);
                }
                if (exchangeTypeList.Contains(GlobalConstants.MarketType_FuturesInner))
                {
                    listStr.Add("2," + GlobalValues.CurrentUserFuturesInner + "," + GlobalValues.CurrentUserBrokerIdFuturesInner);
                }
                if (exchangeTypeList.Contains(GlobalConstants.MarketType_Spot))
                {
                    listStr.Add("3," + GlobalValues.CurrentUserSpot + "," + GlobalValues.CurrentUserBrokerIdSpot);
                }
                // Example: legs on outer futures and spot give "1,<futures user>:3,<spot
                // user>,<spot broker>". If no leg has text, the list is empty and the result is
                // "".
                return string.Join(":", listStr);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Any exception is logged and reported to the caller as an empty id, the same as
                // having no legs.
                return "";
            }
        }

        /// <summary>
        /// 清空合约
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("清空合约操作");
                PictureBox pictureBox = sender as PictureBox;
                if (pictureBox == null)
                {
                    return;
                }
                if (pictureBox.Tag == null || pictureBox.Tag.ToString().Trim() == "")
                {
                    return;
                }
                // The picture box's Tag holds the name of the text box it clears. The search
                // includes nested containers and takes the first match. Anything other than a
                // ZDTextBoxBack with that name is ignored.
                ZDTextBoxBack textBox = this.Controls.Find(pictureBox.Tag.ToString(), true).FirstOrDefault() as ZDTextBoxBack;
                if (textBox == null)
                {
                    return;
                }
                textBox.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 新增策略回调
        /// </summary>
        /// <param name="success"></param>
        public void AddStrategyCallbackHandle(string strategyId, bool success = true)
        {
            try
            {
                // Pending requests are keyed by the StrategyCombination object, so the reply is
                // matched through fKeyId, the key that btn_save_Click put in the request.
                var item = StrategyDataList.Keys.Where(x => x.fKeyId == strategyId).FirstOrDefault();

                // A reply with no pending entry for this form is ignored, and nothing is shown.
                if (item == null) return;
                //查类型
                if (StrategyDataList[item])
                {
                    //是否成功
                    if (success)
                    {
                        GlobalFunctions.logOperation($"策略新增成功userId={item.userId}，fcode={item.fCode}");
                        InitControlValue(item, false, true);//重新检查下状态
                        // Rebinds the grid to every market entry that has strategy info and
                        // selects the last row.
                        dgv_StrategyList.DataSource = GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo != null).ToList();
                        dgv_StrategyList.Rows[dgv_StrategyList.Rows.Count - 1].Selected = true;
                        label_showMsg.ForeColor = GlobalValues.MainFontColor;
                        label_showMsg.Text = "新增成功";
                    }
                    else
                    {
                        GlobalFunctions.logOperation($"策略新增失败userId={item.userId}，fcode={item.fCode}");
                        // Nothing was added, so the next save is an add again, not a modify.
                        this.strategyId = "";
                        label_showMsg.ForeColor = GlobalValues.buyForeColor;
                        label_showMsg.Text = "新增失败";
                    }
                }
                else
                {
                    //是否成功
                    if (success)
                    {
                        if (!GlobalValues.StockDataDicStrategy.ContainsKey(item.fCode))
                        {
                            // This return comes before the Remove at the end, so in this case the
                            // entry stays in StrategyDataList.
                            GlobalFunctions.logOperation($"未找到修改的策略userId={item.userId}，fcode={item.fCode}");
                            return;
                        }
                        GlobalFunctions.logOperation($"策略修改成功userId={item.userId}，fcode={item.fCode}");
                        InitControlValue(item, false, false);//重新检查下状态
                        label_showMsg.ForeColor = GlobalValues.MainFontColor;
                        label_showMsg.Text = "修改成功";
                    }
                    else
                    {
                        GlobalFunctions.logOperation($"策略修改失败userId={item.userId}，fcode={item.fCode}");
                        label_showMsg.ForeColor = GlobalValues.buyForeColor;
                        label_showMsg.Text = "修改失败";
                    }
                }

                // Removing the handled entry means a repeated reply for the same key finds nothing
                // and returns early at the null check.
                StrategyDataList.Remove(item);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 子类适配父类
        /// </summary>
        private void InitControlTree()
        {
            // Fills controlTreeDic as a tree of parent toggle to governed controls. It must run
            // before CheckedChanged, ResetControlChecked or ChangeControlEnable, which find
            // nothing to act on in an empty map.
            try
            {
                List<Control> children;
                //
                children = new List<Control>();
                children.Add(chk_1);
                children.Add(chk_3);
                children.Add(chk_4);
                children.Add(chk_5);
                children.Add(chk_6);
                // chk_enable is the root. It governs chk_1 and chk_3 to chk_6 directly, and every
                // other control only through them.
                controlTreeDic.Add(chk_enable, children);
                //
                children = new List<Control>();
                children.Add(txt_SuportQuantity);
                children.Add(zdNumericUpDown6);
                children.Add(chk_2);
                // chk_2 sits one level lower, under chk_1, so it can be active only while chk_1
                // is.
                controlTreeDic.Add(chk_1, children);
                //
                children = new List<Control>();
                children.Add(txt_safeDeep);
                children.Add(zdNumericUpDown3);
                controlTreeDic.Add(chk_2, children);
                //
                children = new List<Control>();
                children.Add(txt_mainRange);
                children.Add(zdNumericUpDown7);
                controlTreeDic.Add(chk_3, children);
                //
                children = new List<Control>();
                children.Add(txt_manualPingZhuDongBeyondNum);
                children.Add(zdNumericUpDown8);
                children.Add(txt_manualZhuiDanBeyondNum);
                children.Add(zdNumericUpDown9);
                controlTreeDic.Add(chk_4, children);
                //
                children = new List<Control>();
                children.Add(txt_autoGuaDanSeconds);
                children.Add(zdNumericUpDown10);
                children.Add(rdo_1);
                children.Add(rdo_2);
                // Under chk_5 (and chk_6 below), two radio buttons each own their own input pair,
                // so only the chosen alternative's inputs become editable.
                controlTreeDic.Add(chk_5, children);
                //
                children = new List<Control>();
                children.Add(txt_autoZhuiBeiDongDots);
                children.Add(zdNumericUpDown11);
                controlTreeDic.Add(rdo_1, children);
                //
                children = new List<Control>();
                children.Add(txt_autoPingZhuDongDots);
                children.Add(zdNumericUpDown12);
                controlTreeDic.Add(rdo_2, children);
                //
                children = new List<Control>();
                children.Add(txt_autoZhiSunDot);
                children.Add(zdNumericUpDown15);
                children.Add(rdo_3);
                children.Add(rdo_4);
                controlTreeDic.Add(chk_6, children);
                //
                children = new List<Control>();
                children.Add(txt_autoZhiSunZhuiBeiDongDots);
                children.Add(zdNumericUpDown14);
                controlTreeDic.Add(rdo_3, children);
                //
                children = new List<Control>();
                children.Add(txt_autoZhiSunPingZhuDongDots);
                children.Add(zdNumericUpDown13);
                controlTreeDic.Add(rdo_4, children);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变checkbox状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckedChanged(object sender, EventArgs e)
        {
            // Applies a toggle's state to its direct children only. The flag passed down is
            // "checked and usable". Grandchildren change only when their own parent's handler
            // runs.
            try
            {
                bool tempFlag;
                bool isEnable = false;

                if (sender is RadioButtonEx)
                {
                    tempFlag = (sender as RadioButtonEx).Checked;
                    isEnable = (sender as RadioButtonEx).Enabled;
                }
                else if (sender is CheckBoxEx)
                {
                    tempFlag = (sender as CheckBoxEx).Checked;
                    isEnable = (sender as CheckBoxEx).Enabled;
                }
                else if (sender is ZDCheckBoxEX)
                {
                    tempFlag = (sender as ZDCheckBoxEX).Checked;
                    // ZDCheckBoxEX has no Enabled test here. It counts as usable when it is not
                    // ReadOnly.
                    isEnable = !(sender as ZDCheckBoxEX).ReadOnly;
                }
                else
                {
                    return;
                }
                // A checked but disabled parent still turns its children off. For example, a
                // checked chk_5 under an unchecked chk_enable leaves rdo_1 and rdo_2 disabled.
                tempFlag = tempFlag && isEnable;


                Control control = sender as Control;
                // Leaf inputs and controls outside the tree have no entry, so their events change
                // nothing.
                if (!controlTreeDic.ContainsKey(control))
                {
                    return;
                }
                foreach (Control subControl in controlTreeDic[control])
                {
                    if (subControl is RadioButtonEx)
                    {
                        (subControl as RadioButtonEx).Enabled = tempFlag;
                    }
                    else if (subControl is ZDNumericUpDown)
                    {
                        ZDNumericUpDown tnud = subControl as ZDNumericUpDown;
                        tnud.ReadOnly = !tempFlag;
                        if (tempFlag)
                        {
                            // The active look uses the main background colour and the grid colour.
                            // The inactive look uses the menu font colour darkened by 30% for
                            // both.
                            tnud.setColor(GlobalValues.MainBackColor, GlobalValues.DataGridGridColor);
                        }
                        else
                        {
                            var newColor = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3F);
                            tnud.setColor(newColor, newColor);
                        }
                    }
                    else if (subControl is ZDTextBoxBack)
                    {
                        ZDTextBoxBack ctxb = subControl as ZDTextBoxBack;
                        ctxb.Enabled = tempFlag;
                        if (tempFlag)
                        {
                            ctxb.setColor(GlobalValues.MainFontColor, GlobalValues.DataGridGridColor, GlobalValues.MainBackColor);
                        }
                        else
                        {
                            var newColor = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3F);
                            ctxb.setColor(newColor, newColor, GlobalValues.MainBackColor);
                        }
                    }
                    else if (subControl is CheckBoxEx)
                    {
                        (subControl as CheckBoxEx).Enabled = tempFlag;
                    }
                    else if (subControl is ZDCheckBoxEX)
                    {
                        (subControl as ZDCheckBoxEX).ReadOnly = !tempFlag;
                    }
                    // This runs for every child, whatever the sender. It keeps chk_2 unchecked
                    // whenever chk_1 is unchecked, because chk_2 depends on chk_1.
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

        /// <summary>
        /// 策略触发方法改变 恢复可用性
        /// </summary>
        private void ChangeControlEnable()
        {
            // Restores the checked state of branches from the values already in the inputs. Each
            // parent is scanned, and the first text box that counts as set triggers an upward walk
            // from that box.
            try
            {
                foreach (Control subControl in controlTreeDic.Keys)
                {
                    foreach (Control chl_subControl in controlTreeDic[subControl])
                    {
                        // A text box counts as set when it is non-empty and not "0". The two
                        // manual beyond-number boxes are the exception: they count even when they
                        // hold "0".
                        if (chl_subControl is ZDTextBoxBack && !GlobalFunctions.isNull(chl_subControl.Text) && (chl_subControl.Text != "0" || chl_subControl == txt_manualZhuiDanBeyondNum || chl_subControl == txt_manualPingZhuDongBeyondNum))
                        {
                            ChangeControlEnable(chl_subControl);
                            // One set value is enough to switch a branch on, so the rest of this
                            // parent's children are skipped.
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

        /// <summary>
        /// 策略触发方法改变 恢复可用性
        /// </summary>
        private void ChangeControlEnable(Control control)
        {
            // Walks from a control up to the root, checking and enabling each parent. Example:
            // txt_autoZhiSunZhuiBeiDongDots checks rdo_3, then chk_6, then chk_enable. chk_enable
            // is no one's child, so the search finds no parent and the recursion stops.
            try
            {
                foreach (Control subControl in controlTreeDic.Keys)
                {
                    if (controlTreeDic[subControl].Contains(control))
                    {
                        if (subControl is CheckBoxEx)
                        {
                            (subControl as CheckBoxEx).Checked = true;
                            (subControl as CheckBoxEx).Enabled = true;
                        }
                        else if (subControl is ZDCheckBoxEX)
                        {
                            (subControl as ZDCheckBoxEX).Checked = true;
                            (subControl as ZDCheckBoxEX).ReadOnly = false;
                        }
                        else if (subControl is RadioButtonEx)
                        {
                            (subControl as RadioButtonEx).Checked = true;
                            (subControl as RadioButtonEx).Enabled = true;
                        }
                        ChangeControlEnable(subControl);
                        // Only the first parent that lists the control is followed.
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
        /// 清除控件选中
        /// </summary>
        /// <param name="ctrl"></param>
        private void ResetControlChecked(Control ctrl)
        {
            // Turns off a whole subtree below ctrl. Toggles are unchecked and disabled or made
            // read-only, inputs become read-only or disabled, and the method recurses into each
            // such child. Colours are not changed here; CheckedChanged sets them.
            try
            {
                if (!controlTreeDic.ContainsKey(ctrl))
                {
                    return;
                }
                foreach (Control subControl in controlTreeDic[ctrl])
                {
                    if (subControl is CheckBoxEx)
                    {
                        (subControl as CheckBoxEx).Checked = false;
                        (subControl as CheckBoxEx).Enabled = false;
                    }
                    else if (subControl is ZDCheckBoxEX)
                    {
                        (subControl as ZDCheckBoxEX).Checked = false;
                        (subControl as ZDCheckBoxEX).ReadOnly = true;
                    }
                    else if (subControl is RadioButtonEx)
                    {
                        (subControl as RadioButtonEx).Checked = false;
                        (subControl as RadioButtonEx).Enabled = false;
                    }
                    else if (subControl is ZDNumericUpDown)
                    {
                        (subControl as ZDNumericUpDown).ReadOnly = true;
                    }
                    else if (subControl is ZDTextBoxBack)
                    {
                        (subControl as ZDTextBoxBack).Enabled = false;
                    }
                    else
                    {
                        // Control types not listed above are skipped and not descended into.
                        continue;
                    }
                    ResetControlChecked(subControl);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置控件是否可用（总开关）
        /// </summary>
        /// <param name="enable"></param>
        private void SetControlEnabled(bool enable)
        {
            // Master switch for the form. The order of steps matters: the tree is reset first and
            // then restored from input values. Done the other way round, the reset would wipe the
            // restored state.
            try
            {
                //价差公式
                rdo_difference.ReadOnly = !enable;
                rdo_parity.Enabled = enable;
                txt_formula.ReadOnly = !enable;
                //变动最小价位
                txt_minChange.ReadOnly = !enable;
                //最大报单
                txt_maxOrderNum.ReadOnly = !enable;
                //触发模式
                zdNumericUpDown21.ReadOnly = !enable;
                comboBox_triggerMode_1.ReadOnly = !enable;


                // The first argument is true when strategyId is empty, that is, while a new
                // strategy is being edited.
                SetDetailControlEnable(GlobalFunctions.isNull(strategyId), enable);



                // Every branch is cleared from the root, and ChangeControlEnable then checks again
                // only the branches whose inputs hold values.
                ResetControlChecked(chk_enable);
                ChangeControlEnable();

                //下单变动及止损变动
                if (!GlobalFunctions.isNull(txt_autoZhuiBeiDongDots.Text))
                {
                    // The choice rests on a non-empty text only: "0" in txt_autoZhuiBeiDongDots
                    // still selects rdo_1, unlike the "0" rule in ChangeControlEnable.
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
                chk_enable.ReadOnly = !enable;
                // The handler is called directly so that chk_enable's ReadOnly value and checked
                // state are pushed to its direct children and their colours.
                CheckedChanged(chk_enable, null);

                // Save follows the master switch, so a read-only form cannot be submitted.
                btn_save.Enabled = enable;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        #endregion


        #region

        /// <summary>
        /// 变亮或者压暗颜色
        /// </summary>
        /// <param name="color">原来的颜色</param>
        /// <param name="correctionFactor">变化因子，正数表示变亮，负数表示压暗</param>
        /// <returns></returns>
        public static Color ChangeColor(Color color, float correctionFactor)
        {
            // Negative factors scale each channel toward black, and positive ones move it toward
            // white by that fraction of the remaining distance. Alpha is kept.
            try
            {
                float red = (float)color.R;
                float green = (float)color.G;
                float blue = (float)color.B;
                if (correctionFactor < 0)
                {
                    // Example: factor -0.3 becomes a multiplier of 0.7, so a channel of 200
                    // becomes 140. A factor below -1 gives a negative multiplier, which the clamp
                    // below turns into 0.
                    correctionFactor = 1 + correctionFactor;
                    red *= correctionFactor;
                    green *= correctionFactor;
                    blue *= correctionFactor;
                }
                else
                {
                    // Example: factor 0.5 on a channel of 100 gives (255 - 100) * 0.5 + 100 =
                    // 177.5. A factor above 1 overshoots 255 and is clamped.
                    red = (255 - red) * correctionFactor + red;
                    green = (255 - green) * correctionFactor + green;
                    blue = (255 - blue) * correctionFactor + blue;
                }
                // Each channel is clamped to 0..255, because Color.FromArgb rejects values outside
                // that range.
                if (red < 0) { red = 0; };
                if (red > 255) { red = 255; };

                if (green < 0) { green = 0; };
                if (green > 255) { green = 255; };

                if (blue < 0) { blue = 0; };
                if (blue > 255) { blue = 255; };

                // The int cast truncates, so 177.5 becomes 177.
                return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // On failure the method returns an empty Color instead of throwing.
                return new Color();
            }
        }


        /// <summary>
        /// 初始化位置表
        /// </summary>
        private void InitControlLocationDic()
        {
            // Maps each control to an anchor control and a pixel gap. ChangeControlLocation uses
            // the map to place the control just right of the anchor, so the inputs follow label
            // widths.
            try
            {
                //变动最小价位 输入框
                int offset = 5;
                controlLocationDic.Add(this.txt_minChange, new KeyValuePair<Control, int>(label_msg1, offset));
                //最大报单数 输入框
                controlLocationDic.Add(this.txt_maxOrderNum, new KeyValuePair<Control, int>(label_msg2, offset));
                //触发模式 combobox
                controlLocationDic.Add(this.comboBox_triggerMode_1, new KeyValuePair<Control, int>(label_msg3, offset));

                //随价浮动
                controlLocationDic.Add(this.txt_SuportQuantity, new KeyValuePair<Control, int>(chk_1, offset));
                //最近成交量
                controlLocationDic.Add(this.txt_safeDeep, new KeyValuePair<Control, int>(chk_2, offset));
                //另一方档位
                controlLocationDic.Add(this.txt_mainRange, new KeyValuePair<Control, int>(chk_3, offset));
                //主动平仓加挂 挂单秒数
                controlLocationDic.Add(this.txt_manualZhuiDanBeyondNum, new KeyValuePair<Control, int>(label_msg10, offset));
                //主动追单加挂 筛单净额
                controlLocationDic.Add(this.txt_manualPingZhuDongBeyondNum, new KeyValuePair<Control, int>(label_msg9, offset));
                //止损加挂 挂单秒数
                controlLocationDic.Add(this.txt_autoGuaDanSeconds, new KeyValuePair<Control, int>(chk_5, offset));

                //下单变动 每次追单
                controlLocationDic.Add(this.txt_autoZhuiBeiDongDots, new KeyValuePair<Control, int>(rdo_1, offset));
                // rdo_2 is anchored on zdNumericUpDown11 with a 10-pixel gap, and
                // txt_autoPingZhuDongDots is anchored on rdo_2. Its final position therefore
                // depends on rdo_2 having been moved first. rdo_4 forms the same chain with
                // zdNumericUpDown14.
                controlLocationDic.Add(this.rdo_2, new KeyValuePair<Control, int>(zdNumericUpDown11, 10));
                //下单变动 每次平仓
                controlLocationDic.Add(this.txt_autoPingZhuDongDots, new KeyValuePair<Control, int>(rdo_2, offset));
                //止损 变动点数 档
                controlLocationDic.Add(this.txt_autoZhiSunDot, new KeyValuePair<Control, int>(chk_6, offset));
                //止损变动 每次追单
                controlLocationDic.Add(this.txt_autoZhiSunZhuiBeiDongDots, new KeyValuePair<Control, int>(rdo_3, offset));
                controlLocationDic.Add(this.rdo_4, new KeyValuePair<Control, int>(zdNumericUpDown14, 10));
                //止损变动 每次平仓
                controlLocationDic.Add(this.txt_autoZhiSunPingZhuDongDots, new KeyValuePair<Control, int>(rdo_4, offset));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变控件位置
        /// </summary>
        private void ChangeControlLocation()
        {
            try
            {
                // Only X changes. Example: an anchor at X=100 with width 60 and gap 5 puts the
                // control at X=165, and Y stays as it is.
                foreach (Control subControl in controlLocationDic.Keys)
                {
                    KeyValuePair<Control, int> pair = controlLocationDic[subControl];
                    //修改位置
                    subControl.Location = new Point(pair.Key.Location.X + pair.Key.Width + pair.Value, subControl.Location.Y);
                    //修改单位名称位置
                    if (subControl.Tag == null || subControl.Tag.ToString().Trim() == "")
                    {
                        continue;
                    }
                    Control tempControl = this.Controls.Find(subControl.Tag.ToString(), true).FirstOrDefault();
                    if (tempControl != null)
                    {
                        // The companion is placed flush against the input's right edge with no
                        // gap, on the input's row.
                        tempControl.Location = new Point(subControl.Location.X + subControl.Width, subControl.Location.Y);
                    }


                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清除控件值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the inputs to their defaults through InitControlDefaultValue. Any
                // exception is logged.
                this.InitControlDefaultValue();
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
            // GetTradeTimeString is called for each trade entry whose key control has text. This
            // loop runs before validation and outside the try block.
            foreach (var item in tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).Select(x => x.Value).ToList())
            {
                GlobalFunctions.GetTradeTimeString(item);
            }
            // A save that throws leaves the form as it was: a new strategy stays new, and no
            // entry is left waiting for a reply.
            string oldStrategyId = strategyId;
            StrategyCombination info = null;
            try
            {
                // Nothing is registered or sent unless Check() passes, so a failed validation
                // leaves strategyId and StrategyDataList unchanged.
                if (!Check())
                {
                    return;
                }
                info = new StrategyCombination();
                // A new strategy gets the key "userId~fCode" in strategyId (its legs read it); a
                // failed add clears it again. The info is registered as pending before the request
                // is sent, so that the callback can find it.
                info.setType = "2";
                info.userId = currentUserId;//用户Id
                info.fCode = this.txt_strategyCode.Text.Trim();//策略代码
                if (GlobalFunctions.isNull(this.strategyId))
                {
                    strategyId = info.userId + "~" + info.fCode;
                    StrategyDataList.Add(info, true);
                    //添加
                }
                else
                {
                    StrategyDataList.Add(info, false);
                    //修改
                }
                info.fKeyId = strategyId;//建仓凭证Id

                info.fName = this.txt_strategyName.Text.Trim();//策略名称
                //价差类型
                info.priceTypeReal = rdo_difference.Checked ? 1 : 2;

                //价差公式
                info.priceFormula = (this.txt_formula.Text.Trim().ToLower());//价差公式
                #region 计算明细类型
                //计算明细类型
                if (info.priceTypeReal == 1)
                {
                    info.priceTypeDetailTypeReal = 1;
                    // IndexOf returns -1 for a missing term. A formula without "p1" keeps the
                    // lower type, and one with "p1" but no "p2" gets the higher type.
                    if (info.priceFormula.IndexOf("p1") > info.priceFormula.IndexOf("p2"))
                    {
                        info.priceTypeDetailTypeReal = 2;
                    }
                }
                else if (info.priceTypeReal == 2)
                {
                    info.priceTypeDetailTypeReal = 3;
                    if (info.priceFormula.IndexOf("p1") > info.priceFormula.IndexOf("p2"))
                    {
                        info.priceTypeDetailTypeReal = 4;
                    }
                }
                #endregion
                info.minChangePrice = GlobalFunctions.PaseDecimal(this.txt_minChange.Text);//变动最小价位
                info.maxNum = GlobalFunctions.PaseInt(this.txt_maxOrderNum.Text);//最大报单
                // A null SelectedValue throws here, and the catch block rolls the registration
                // back.
                info.triggerMethod = GlobalFunctions.PaseInt(comboBox_triggerMode_1.SelectedValue.ToString());//触发模式


                info.SuportQuantity = this.GetControlValueNum(txt_SuportQuantity);
                info.safeDeep = this.GetControlValueNum(txt_safeDeep);
                info.mainRange = this.GetControlValueNum(txt_mainRange);
                info.manualZhuiDanBeyondNum = this.GetControlValueString(txt_manualZhuiDanBeyondNum);
                info.manualPingZhuDongBeyondNum = this.GetControlValueString(txt_manualPingZhuDongBeyondNum);
                info.autoGuaDanSeconds = this.GetControlValueNum(txt_autoGuaDanSeconds);

                info.autoZhuiBeiDongDots = this.GetControlValueNum(txt_autoZhuiBeiDongDots);

                info.autoPingZhuDongDots = this.GetControlValueNum(txt_autoPingZhuDongDots);
                info.autoZhiSunDot = this.GetControlValueNum(txt_autoZhiSunDot);
                info.autoZhiSunZhuiBeiDongDots = this.GetControlValueNum(txt_autoZhiSunZhuiBeiDongDots);

                info.autoZhiSunPingZhuDongDots = this.GetControlValueNum(txt_autoZhiSunPingZhuDongDots);
                // Only one alternative under each radio pair is kept. The unselected alternative's
                // field is overwritten with -1, whatever its box holds.
                if (rdo_1.Checked)
                {
                    info.autoPingZhuDongDots = -1;
                }
                else
                {
                    info.autoZhuiBeiDongDots = -1;
                }
                if (rdo_3.Checked)
                {
                    info.autoZhiSunPingZhuDongDots = -1;
                }
                else
                {
                    info.autoZhiSunZhuiBeiDongDots = -1;
                }

                ObservableCollection<StrategyDetailDef> myList = new ObservableCollection<StrategyDetailDef>();
                info.selfList = myList;
                // Each group key control with text adds one leg detail built by GetDetail. myList
                // is the same collection already assigned to selfList, so the legs land in info.
                foreach (var item in controlGroupDic.Keys)
                {
                    if (GlobalFunctions.isNull(item.Text))
                    {
                        continue;
                    }
                    myList.Add(GetDetail(item));
                }


                // dotLen counts the decimal places of the minimum price step, ignoring trailing
                // zeros. A value that prints as 0.50 gives "50", then "5", so 1. A value of 5 has
                // no "." and gives 0.
                info.dotLen = 0;
                // The check looks for "." in the current culture's ToString output. Where the
                // decimal separator is a comma, no "." is found and dotLen stays 0.
                if (info.minChangePrice.ToString().Contains("."))
                {
                    info.dotLen = info.minChangePrice.ToString().Split('.')[1].TrimEnd('0').Length;
                }

                InfoData info_S = new InfoData();
                info_S.Info = info;
                info_S.InfoType = InfoType.Strategy_Set;
                // The request goes out through InfoHandler. The reply is matched in
                // AddStrategyCallbackHandle by info.fKeyId.
                InfoHandler(this, new InfoEvent(info_S));
            }
            catch (Exception ex)
            {
                strategyId = oldStrategyId;
                // info is null only when the exception came before it was created, in which case
                // nothing was registered.
                if (info != null)
                {
                    StrategyDataList.Remove(info);
                }
                GlobalFunctions.logException(ex);
            }

        }
        #endregion
    }
}
