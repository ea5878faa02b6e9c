/*
 * Supports the strategy create/edit form in five ways. It derives a default minimum price step
 * from the filled legs in tradeDic and the spread formula. It builds the strategy code, name and
 * user-id strings from those legs. It settles pending add or modify requests kept in
 * StrategyDataList when their callback arrives. It also drives two lookup tables. controlTreeDic
 * is a parent-to-children tree of option check boxes, radio buttons and input fields:
 * ResetControlChecked walks it downward to clear everything, and ChangeControlEnable walks upward
 * from each filled field to re-check its ancestors. controlLocationDic places each control to the
 * right of an anchor. InitControlTree and InitControlLocationDic must fill these tables before the
 * walking and layout methods can do anything.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormStrategyCreateNew2 : BaseLib.TelnoRio.Controls.ZDBaseForm,BaseLib.FormInterface
    {

        /// <summary>
        /// 设置默认最小变动价
        /// </summary>
        public void setDefaultMinChange()
        {
            try
            {
                // A value already in the box is kept, so this only fills an empty box. The user
                // must clear it to get a recomputed default.
                if (!GlobalFunctions.isNull (txt_minChange.Text))
                {
                    return;
                }


                // Parity mode always uses the fixed step 0.0001. Any other mode derives the step
                // from the legs and the formula.
                if (rdo_parity .Checked)
                {
                    txt_minChange.Text = "0.0001";
                }
                else
                {
                    // GetDefaultMinChange returns "" when the formula gives NaN or fails, which
                    // leaves the box empty so a later call tries again.
                    txt_minChange.Text = GetDefaultMinChange(); 
                }
                return;

           


            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        private string GetDefaultMinChange()
        {
            try
            {


                // Only legs whose code box has text take part. The order of this list decides
                // which leg stands for p1, p2 and so on in the formula below.
                List<StockInfo> stocks = tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).Select(x => x.Value).ToList();

                // Trimming trailing zeros and reparsing as decimal normalises the step text, e.g.
                // "0.50" becomes "0.5", which has one decimal place.
                string mainMin = GlobalFunctions.PaseDecimal(stocks.Min(x => x.minPriceChange).TrimEnd('0')).ToString();

                string formula = txt_formula.Text;

                for (int i = 0; i < stocks.Count(); i++)
                {
                    // Each placeholder pN is replaced by leg N's price-step text, so the formula
                    // is evaluated on the legs' steps rather than on their prices.
                    formula = formula.Replace("p" + (i + 1), stocks[i].minPriceChange.TrimEnd('0'));
                }

                ZDMathExpr exp = new ZDMathExpr();
                // The result is checked for NaN before its digits are counted.
                double res = exp.DoExpression(formula);


                if (Double.IsNaN(res))
                {
                    return "";
                }

                // The count of digits after the point in the smallest leg step is the first
                // candidate precision.
                int decimalNum = mainMin.Contains(".") ? mainMin.ToString().Split('.')[1].Length : 0;

                // The formula result is formatted through decimal so that its digits after the
                // point can be counted the same way.
                mainMin = (decimal)(res) + "";

                int resDecimalNum = mainMin.Contains(".") ? mainMin.ToString().Split('.')[1].Length : 0;

                decimalNum = Math.Max(decimalNum, resDecimalNum);


                // The precision is capped at seven places, so the smallest possible step is
                // 0.0000001.
                decimalNum = Math.Min(decimalNum, 7);


                // When neither value has a fractional part, the step is one whole unit.
                if (decimalNum==0)
                {
                    return "1";
                }


                // Example: legs 0.05 and 0.2 with formula "p1-p2" give -0.15. Both values have two
                // places, so "0.".PadRight(3,'0') gives "0.0" and appending "1" returns "0.01".
                return "0." .PadRight(decimalNum+1,'0')+"1";

            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 获取策略信息
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            try
            {

                // The active leg code is mandatory; with it empty, focus moves there and nothing
                // is generated.
                ZDTextEdit firstBox = txt_active_code;

                if (string.IsNullOrEmpty(firstBox.Text))
                {

                    firstBox.Focus();
                    return;
                }


                // At least one of the two passive leg boxes must hold a code; otherwise focus goes
                // to the first one.
                if (GlobalFunctions.isNull(txt_passive_code.Text) && GlobalFunctions.isNull(txt_passive_code2.Text))
                {
                    txt_passive_code.Focus();
                    return;
                }


                // Keeps only the legs whose code box is filled, so empty passive slots do not add
                // separators or names.
                Dictionary<ZDTextEdit, StockInfo> tradeDicTemp = this.tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).ToDictionary(x => x.Key, x => x.Value);


                //策略代码默认组织为txt_active_code:txt_passive_code，如year1602:year1605

                txt_strategyCode.Text = GetStrategyCode(tradeDicTemp.Keys.Select(x => x.Text).ToArray());

                // Names are taken from the same filtered dictionary as the codes, so they follow
                // the same leg order.
                txt_strategyName.Text = GetStrategyName(tradeDicTemp.Values.Select(x => x.name).ToArray());


                //生成最小变动比
                setDefaultMinChange();




            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);


            }

        }

        /// <summary>
        /// 获取所属用户id
        /// </summary>
        /// <returns></returns>
        private string GetUserId()
        {
            try
            {
                // Collects the distinct market types among the filled legs, so a type appears once
                // however many legs share it.
                string[] typeArr = tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).GroupBy(x => x.Value.MarketType).Select(x => x.Key).ToArray();


                List<string> userIdArr = new List<string>();



                // Segments are appended in a fixed order (outer futures, inner futures, spot)
                // regardless of leg order. The outer-futures segment carries only a user id, while
                // the other two also carry a broker id.
                if (typeArr.Contains(GlobalConstants.MarketType_FuturesOut))
                {
                    userIdArr.Add("1," + GlobalValues.CurrentUserFutures);
                }

                if (typeArr.Contains(GlobalConstants.MarketType_FuturesInner))
                {
                    userIdArr.Add("2," + GlobalValues.CurrentUserFuturesInner + "," + GlobalValues.CurrentUserBrokerIdFuturesInner);
                }


                if (typeArr.Contains(GlobalConstants.MarketType_Spot))
                {
                    userIdArr.Add("3," + GlobalValues.CurrentUserSpot + "," + GlobalValues.CurrentUserBrokerIdSpot);
                }


                // Example: legs in outer futures and spot give "1,<futures user>:3,<spot
                // user>,<spot broker>". With no recognised type the result is "".
                return string.Join(":", userIdArr);


            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);

                return "";
            }
        }

        /// <summary>
        /// 新增或修改策略的回调处理
        /// </summary>
        /// <param name="strategyId"></param>
        /// <param name="success"></param>
        public void AddStrategyCallbackHandle(string strategyId, bool success = true)
        {
            try
            {
                // StrategyDataList holds requests awaiting a callback, keyed by strategy. Judging
                // by the log texts, its bool is true for an add and false for a modify. An id with
                // no pending request is ignored.
                StrategyCombination strategy = StrategyDataList.Keys.Where(x => x.fKeyId == strategyId).FirstOrDefault();

                if (strategy == null)
                {
                    return;
                }


                // Add branch: on success the form is filled from the new strategy and the list is
                // refreshed.
                if (StrategyDataList[strategy])
                {
                    if (success)
                    {
                        GlobalFunctions.logOperation(string.Format("策略新增成功userId={0}，fcode={1}", strategy.userId, strategy.fCode));

                        InitControlValue(strategy, false, true);
                        InitControlValue(strategy, false, true);

                        // Rebinds the grid to every strategy that has strategyInfo, so the new one
                        // shows up.
                        dgv_StrategyList.DataSource = GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo != null).ToList();

                        // Selects the last row of the rebound list.
                        dgv_StrategyList.Rows[dgv_StrategyList.Rows.Count - 1].Selected = true;
                    }
                    else
                    {
                        GlobalFunctions.logOperation(string.Format("策略新增失败userId={0}，fcode={1}", strategy.userId, strategy.fCode));
                        // Nothing was added, so the next save is an add again, not a modify.
                        this.strategyId = "";
                    }
                }
                else if (success)
                {
                    // A successful modify is applied only when the strategy's fCode is known in
                    // StockDataDicStrategy. Otherwise it is logged and the method returns before
                    // the Remove below, so the pending entry stays.
                    if (!GlobalValues.StockDataDicStrategy.ContainsKey(strategy.fCode))
                    {
                        GlobalFunctions.logOperation(string.Format("未找到修改的策略userId={0}，fcode={1}", strategy.userId, strategy.fCode));
                        return;
                    }

                    GlobalFunctions.logOperation(string.Format("策略修改成功userId={0}，fcode={1}", strategy.userId, strategy.fCode));

                    InitControlValue(strategy, false, false);
                }
                else
                {
                    GlobalFunctions.logOperation(string.Format("策略修改失败userId={0}，fcode={1}", strategy.userId, strategy.fCode));
                }


                // Removing the request means a repeated callback with the same id finds nothing
                // and stops at the null check.
                StrategyDataList.Remove(strategy);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化控件结构字典
        /// </summary>
        private void InitControlTree()
        {
            // Dictionary.Add throws on a duplicate key, so a second call would stop at the first
            // Add and only log the exception. The tree must be built once.
            try
            {

                List<Control> children = new List<Control>();

                children.Add(chk_1);
                children.Add(chk_3);
                children.Add(chk_4);
                children.Add(chk_5);
                children.Add(chk_6);

                // chk_enable is the root. It is a key but never a child, and the upward walk in
                // ChangeControlEnable stops there.
                controlTreeDic.Add(chk_enable, children);

                children = new List<Control>();
                children.Add(txt_SuportQuantity);
                children.Add(chk_2);


                // Groups nest, e.g. chk_1 owns chk_2, which owns txt_safeDeep, so txt_safeDeep
                // depends on both check boxes.
                controlTreeDic.Add(chk_1, children);


                children = new List<Control>();
                children.Add(txt_safeDeep);
                controlTreeDic.Add(chk_2, children);


                children = new List<Control>();
                children.Add(txt_mainRange);
                controlTreeDic.Add(chk_3, children);



                children = new List<Control>();
                children.Add(txt_manualPingZhuDongBeyondNum);
                children.Add(txt_manualZhuiDanBeyondNum);
             
                controlTreeDic.Add(chk_4, children);


                children = new List<Control>();
                children.Add(txt_autoGuaDanSeconds);
                children.Add(rdo_1);
                children.Add(rdo_2);

                controlTreeDic.Add(chk_5, children);


                children = new List<Control>();
                children.Add(txt_autoZhuiBeiDongDots);
            
                // Under chk_5 and chk_6, each radio button owns its own dots field, so the chosen
                // radio decides which field is active.
                controlTreeDic.Add(rdo_1, children);


                children = new List<Control>();
                children.Add(txt_autoPingZhuDongDots);

                controlTreeDic.Add(rdo_2, children);


                children = new List<Control>();
                children.Add(txt_autoZhiSunDot);
                children.Add(rdo_3);
                children.Add(rdo_4);

                controlTreeDic.Add(chk_6, children);


                children = new List<Control>();
                children.Add(txt_autoZhiSunZhuiBeiDongDots);

                controlTreeDic.Add(rdo_3, children);

                children = new List<Control>();
                children.Add(txt_autoZhiSunPingZhuDongDots);
               
                controlTreeDic.Add(rdo_4, children);





            }
            catch (Exception ex)
            {

                GlobalFunctions.logException(ex);
            }
        }

        private void CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 改变控件是否可用
        /// </summary>
        private void ChangeControlEnable()
        {
            try
            {

                foreach (Control ctrl in controlTreeDic.Keys)
                {
                    // For each parent, its children are scanned for a field that holds a real
                    // value.
                    foreach (Control item in controlTreeDic[ctrl])
                    {


                        // Only ZDTextBoxBack children count as evidence. Check boxes, radios and
                        // other inputs among the children are skipped.
                        if (!(item is ZDTextBoxBack))
                        {
                            continue;
                        }

                        if (GlobalFunctions.isNull(item.Text))
                        {
                            continue;
                        }


                        // "0" counts as empty except in the two manual beyond-number fields, where
                        // zero is a setting of its own.
                        if (item.Text == "0" && item != txt_manualZhuiDanBeyondNum && item != txt_manualPingZhuDongBeyondNum)
                        {
                            continue;
                        }


                        // One filled field is enough to enable its group, so the scan of this
                        // parent's children stops after the first one.
                        ChangeControlEnable(item);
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
        /// 改变指定控件是否可用
        /// </summary>
        /// <param name="control"></param>
        private void ChangeControlEnable(Control control)
        {
            try
            {
                // Finds the parent whose child list contains the given control.
                foreach (Control c in controlTreeDic.Keys)
                {
                    if (!controlTreeDic[c].Contains(control))
                    {
                        continue;
                    }

                    // The parent is checked and made editable through whichever of the three
                    // control types it is.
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

                    // Recursion walks up the tree. Example: a filled txt_autoZhuiBeiDongDots
                    // checks rdo_1, then chk_5, then chk_enable, where no further parent is found.
                    ChangeControlEnable(c);

                    break;

                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 重置控件为不可用
        /// </summary>
        /// <param name="ctrl"></param>
        private void ResetControlChecked(Control ctrl)
        {
            try
            {

                // Controls with no children, such as the input fields, end the recursion.
                if (!controlTreeDic.ContainsKey(ctrl))
                {
                    return;
                }


                // Every child is unchecked and disabled, then its own subtree is cleared
                // depth-first.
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
                        // Children of any other type are neither changed nor descended into.
                        continue;
                    }


                    ResetControlChecked(c);
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// （编辑状态使用）启用或禁用控件
        /// </summary>
        /// <param name="enable"></param>
        private void SetControlEnabled(bool enable)
        {
            try
            {
                // Sets the top-level fields' editability directly, since they are outside the
                // control tree.
                rdo_difference.ReadOnly = !enable;
                rdo_parity.Enabled = enable;
                txt_formula.ReadOnly = !enable;
                txt_minChange.ReadOnly = !enable;
                txt_maxOrderNum.ReadOnly = !enable;
                comboBox_triggerMode_1.ReadOnly = !enable;

                // Passes whether strategyId is empty, which marks a new strategy rather than an
                // edit, along with the requested state.
                SetDetailControlEnable(GlobalFunctions.isNull(strategyId), enable);


                // The order matters: first everything under chk_enable is cleared, then only the
                // groups that hold values are re-checked. Reversing the two would leave all
                // options cleared.
                ResetControlChecked(chk_enable);
                ChangeControlEnable();


                // The radio choice comes only from whether the dots field has text. It is made
                // after the tree walk, so it sets a radio even in a group the walk left cleared.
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


                // chk_enable is handled last, so the tree walks above do not change its read-only
                // state.
                chk_enable.ReadOnly = !enable;
                CheckedChanged(chk_enable, null);

                // Saving is allowed only in the enabled state.
                btn_save.Enabled = enable;


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
        }

        /// <summary>
        /// 策略列表颜色渐变
        /// </summary>
        /// <param name="color"></param>
        /// <param name="correctionFactor"></param>
        /// <returns></returns>
        public static Color ChangeColor(Color color, float correctionFactor)
        {
            try
            {
                float red = (float)color.R;
                float green = (float)color.G;
                float blue = (float)color.B;

                // A negative factor darkens by scaling each channel by 1 + factor. Example: R=200
                // with -0.25 gives 150.
                if (correctionFactor < 0)
                {
                    correctionFactor = 1 + correctionFactor;
                    red *= correctionFactor;
                    green *= correctionFactor;
                    blue *= correctionFactor;
                }
                else
                {
                    // A non-negative factor moves each channel toward 255 by that fraction.
                    // Example: R=100 with 0.5 gives 155*0.5+100 = 177.5.
                    red = (255 - red) * correctionFactor + red;
                    green = (255 - green) * correctionFactor + green;
                    blue = (255 - blue) * correctionFactor + blue;
                }


                // Factors beyond ±1 push channels out of range, e.g. -1.5 makes them negative and
                // 2 makes R=100 reach 410. The clamps hold them to 0..255.
                if (red < 0)
                {
                    red = 0;
                }
                if (red > 255)
                {
                    red = 255;
                }
                if (green < 0)
                {
                    green = 0;
                }
                if (green > 255)
                {
                    green = 255;
                }
                if (blue < 0)
                {
                    blue = 0;
                }
                if (blue > 255)
                {
                    blue = 255;
                }

                // Alpha is kept unchanged, and the int casts truncate, so 177.5 becomes 177.
                return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Any failure yields a default Color value rather than throwing.
                return new Color();
            }
        }

        /// <summary>
        /// 初始化需要变化位置的控件
        /// </summary>
        private void InitControlLocationDic()
        {
            try
            {


                // Every pair uses the same 5-pixel gap between an anchor's right edge and the
                // control placed after it.
                int relativeDistance = 5;//相对间距5

                KeyValuePair<Control, int> kvp = new KeyValuePair<Control, int>(label_msg1, relativeDistance);
                // Each entry maps the control to move onto its anchor and gap. Entries are added
                // with Add, so this method also must run only once.
                controlLocationDic.Add(txt_minChange, kvp);

                kvp = new KeyValuePair<Control, int>(label_msg2, relativeDistance);
                controlLocationDic.Add(txt_maxOrderNum, kvp);

                kvp = new KeyValuePair<Control, int>(label_msg3, relativeDistance);
                controlLocationDic.Add(comboBox_triggerMode_1, kvp);

                //--------------
                kvp = new KeyValuePair<Control, int>(chk_1, relativeDistance);
                controlLocationDic.Add(txt_SuportQuantity, kvp);

                //--------------
                kvp = new KeyValuePair<Control, int>(chk_2, relativeDistance);
                controlLocationDic.Add(txt_safeDeep, kvp);


                //--------------
                kvp = new KeyValuePair<Control, int>(chk_3, relativeDistance);
                controlLocationDic.Add(txt_mainRange, kvp);


                //--------------
                kvp = new KeyValuePair<Control, int>(label_msg10, relativeDistance);
                controlLocationDic.Add(txt_manualZhuiDanBeyondNum, kvp);


                kvp = new KeyValuePair<Control, int>(label_msg9, relativeDistance);
                controlLocationDic.Add(txt_manualPingZhuDongBeyondNum, kvp);

                //--------------
                kvp = new KeyValuePair<Control, int>(chk_5, relativeDistance);
                controlLocationDic.Add(txt_autoGuaDanSeconds, kvp);

                //--------------
                kvp = new KeyValuePair<Control, int>(rdo_1, relativeDistance);
                controlLocationDic.Add(txt_autoZhuiBeiDongDots, kvp);
                // rdo_2 shares rdo_1 as its anchor, so it lines up horizontally with
                // txt_autoZhuiBeiDongDots while keeping its own Y.
                controlLocationDic.Add(rdo_2, kvp);

                kvp = new KeyValuePair<Control, int>(rdo_2, relativeDistance);
                // rdo_2's own entry was added just before it is used as an anchor here. This
                // matches enumeration order for a dictionary that only receives Adds, so rdo_2 is
                // moved before its field is measured from it.
                controlLocationDic.Add(txt_autoPingZhuDongDots, kvp);

                //--------------
                kvp = new KeyValuePair<Control, int>(chk_6, relativeDistance);
                controlLocationDic.Add(txt_autoZhiSunDot, kvp);

                //--------------
                kvp = new KeyValuePair<Control, int>(rdo_3, relativeDistance);
                controlLocationDic.Add(txt_autoZhiSunZhuiBeiDongDots, kvp);
                controlLocationDic.Add(rdo_4, kvp);

                kvp = new KeyValuePair<Control, int>(rdo_4, relativeDistance);
                controlLocationDic.Add(txt_autoZhiSunPingZhuDongDots, kvp);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变需要改变位置的控件
        /// </summary>
        private void ChangeControlLocation()
        {
            try
            {
                foreach (Control item in controlLocationDic.Keys)
                {
                    KeyValuePair<Control, int> kvp = controlLocationDic[item];

                    // Only X changes. Example: an anchor at X=100 with Width=60 puts the control
                    // at X=165 on its existing row.
                    item.Location = new Point(kvp.Key.Location.X + kvp.Key.Width + kvp.Value, item.Location.Y);


                    // A Tag may name a companion control that should follow this one. An empty or
                    // missing Tag skips that step.
                    if (item.Tag == null || item.Tag.ToString().Trim() == "")
                    {
                        continue;
                    }

                    // Controls.Find with true searches nested containers too, and the first
                    // control with that name is used.
                    Control tagControl = Controls.Find(item.Tag.ToString(), true).FirstOrDefault();


                    if (tagControl == null)
                    {
                        continue;
                    }

                    // The companion sits flush against the moved control's right edge, with no
                    // gap, and takes the control's Y.
                    tagControl.Location = new Point(item.Location.X + item.Width, item.Location.Y);




                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 添加新策略
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {

                // A new strategy starts from the form's default values.
                InitControlDefaultValue();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);


            }
        }
    }
}
