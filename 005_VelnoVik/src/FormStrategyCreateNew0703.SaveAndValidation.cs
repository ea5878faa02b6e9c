/*
 * Collects a trading-strategy form's inputs, checks them and hands the result to the rest of the
 * program. The save button runs Check(), which chains the per-control validators and CodeValidate
 * in a fixed order and stops at the first failure after showing a message and focusing the bad
 * control. If every check passes, the form's fields go into a new StrategyCombination, which is
 * registered in StrategyDataList and sent through InfoHandler as a Strategy_Set event. The shared
 * form state read here (tradeDic, controlGroupDic, strategyId, currentUserId) decides whether a
 * save counts as a new strategy or an edit. The other handlers keep the formula text, quantity
 * boxes and buy/sell label colours in step with what the user enters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using System.Collections.ObjectModel;
using DevExpress.XtraEditors;

namespace VelnoVik
{
    public partial class FormStrategyCreateNew0703 : DummyDoc,FormInterface
    {
        /// <summary>
        /// key：策略类型的实体类
        /// value:true 则是新增，false 则是修改
        /// </summary>

        

        #region 按钮事件

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Takes the StockInfo of each contract box in tradeDic that holds a code and maps it
            // to its trading-time strings from GlobalFunctions.GetTradeTimeString; this runs
            // before validation, so it also runs when Check() later rejects the input.
            List<BaseLib.StockInfo> mm = tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).Select(x => x.Value).ToList();
            List<string> xx = null;
            Dictionary<StockInfo,List<string>> dic = new Dictionary<StockInfo,List<string>>();
            foreach (StockInfo item in mm)
            {
                xx = GlobalFunctions.GetTradeTimeString(item);
                dic[item] = xx;
            }

            // Stays null unless this save creates a new strategy, so the catch block can roll back
            // only an add, never an edit.
            StrategyCombination newStrategy = null;
            try
            {
                //2、如果值有问题，则警告
                if (!Check())
                {
                    return;
                }
                //3、开始保存
                StrategyCombination strategyCombination = new StrategyCombination();
                // Every strategy saved from this form carries setType "2" and the user id taken
                // from the active contract when it last changed.
                strategyCombination.setType = "2";
                strategyCombination.userId = currentUserId;
                //策略编号
                strategyCombination.fCode = txt_strategyCode.Text.Trim();
                // An empty strategyId means the form is adding a strategy, not editing one. The id
                // is then built from user id and code, e.g. "u01" and "S1" give "u01~S1", and is
                // kept on the form, so later saves from the same form count as edits.
                if (GlobalFunctions.isNull(strategyId))
                {
                    strategyId = strategyCombination.userId + "~" + strategyCombination.fCode;
                    // StrategyDataList is a static dictionary keyed by the new StrategyCombination
                    // instance, with true for add and false for edit. Entries are added here on
                    // every save; a new entry is removed again if the save throws before it is sent.
                    StrategyDataList.Add(strategyCombination, true);
                    newStrategy = strategyCombination;
                }
                else
                {
                    //表示是修改
                    StrategyDataList.Add(strategyCombination, false);
                }
                // Edits reuse the strategyId the form already holds, so an edited strategy keeps
                // the key it was created with.
                strategyCombination.fKeyId = strategyId;
                //策略名称
                strategyCombination.fName = txt_strategyName.Text.Trim();
                //盘口方式:差值
                strategyCombination.priceTypeReal = rdo_difference.Checked ? 1 : 2;
                //组合公式
                //公式要做个处理，转换成小写：
                strategyCombination.priceFormula = txt_formula.Text.Trim().ToLower();
                //因为更改了标签的顺序，则计算方式也不一样了:
                //包括后面需要使用到组合公式的计算也不一样 
                //假设之前的公式是：p1-p2,现在更改了顺序，公司变成：p2-p1，计算公式是固定的，在封装类里面写
                //现在w问题是；计算公式中要区分出来当前公式是属于哪一种计算公式
                //那么存进StrategyCombination实体类就得要一个参数，记录是那一种类型（1-4）
                //第一步：先给StrategyCombination添加一个参数:priceTypeDetailTypeReal  用以记录公式计算那种类型
                
                
                if (strategyCombination.priceTypeReal == 1)
                {
                    // The detail type records both the price mode and which contract comes first
                    // in the formula: 1 or 2 for difference, 3 or 4 for the other mode, using the
                    // higher number when "p1" appears after "p2". For example, "p2-p1" has p2 at
                    // index 0 and p1 at index 3, so difference mode gives 2.
                    strategyCombination.priceTypeDetailTypeReal = 1;
                    //如果公式中第一个合约
                    if (strategyCombination.priceFormula.IndexOf("p1") > strategyCombination.priceFormula.IndexOf("p2"))
                    {
                        //存储当前的类型为2
                        strategyCombination.priceTypeDetailTypeReal = 2;
                    }
                }
                else if (strategyCombination.priceTypeReal == 2)
                {
                    strategyCombination.priceTypeDetailTypeReal = 3;
                    //如果公式中第一个合约
                    if (strategyCombination.priceFormula.IndexOf("p1") > strategyCombination.priceFormula.IndexOf("p2"))
                    {
                        //存储当前的类型为4
                        strategyCombination.priceTypeDetailTypeReal = 4;
                    }
                }
                ////最小变动价:
                strategyCombination.minChangePrice = GlobalFunctions.PaseDecimal(txt_minChange.Text);
                //最大挂单数量:
                strategyCombination.maxNum = GlobalFunctions.PaseInt(txt_maxOrderNum.Text);
                // Each numeric strategy field is read through GetControlValueNum or
                // GetControlValueString. Check() has already rejected bad text in enabled
                // controls, and its validators let disabled controls through unchecked.
                strategyCombination.triggerMethod = GlobalFunctions.PaseInt(comboBox_triggerMode_1.SelectedValue.ToString());
                strategyCombination.SuportQuantity = GetControlValueNum(txt_SuportQuantity);
                strategyCombination.safeDeep = GetControlValueNum(txt_safeDeep);
                strategyCombination.mainRange = GetControlValueNum(txt_mainRange);
                strategyCombination.manualZhuiDanBeyondNum = GetControlValueString(txt_manualZhuiDanBeyondNum);
                strategyCombination.manualPingZhuDongBeyondNum = GetControlValueString(txt_manualPingZhuDongBeyondNum);
                strategyCombination.autoGuaDanSeconds = GetControlValueNum(txt_autoGuaDanSeconds);
                strategyCombination.autoZhuiBeiDongDots = GetControlValueNum(txt_autoZhuiBeiDongDots);
                strategyCombination.autoPingZhuDongDots = GetControlValueNum(txt_autoPingZhuDongDots);
                strategyCombination.autoZhiSunDot = GetControlValueNum(txt_autoZhiSunDot);
                strategyCombination.autoZhiSunZhuiBeiDongDots = GetControlValueNum(txt_autoZhiSunZhuiBeiDongDots);
                strategyCombination.autoZhiSunPingZhuDongDots = GetControlValueNum(txt_autoZhiSunPingZhuDongDots);
                // The two radio pairs pick one of two alternative rules. The unchosen field is set
                // to -1 whatever its box holds: rdo_1 keeps autoZhuiBeiDongDots, and rdo_3 keeps
                // autoZhiSunZhuiBeiDongDots.
                if (rdo_1.Checked)
                {
                    strategyCombination.autoPingZhuDongDots = -1;
                }
                else
                {
                    strategyCombination.autoZhuiBeiDongDots = -1;
                }
                if (rdo_3.Checked)
                {
                    strategyCombination.autoZhiSunPingZhuDongDots = -1;
                }
                else
                {
                    strategyCombination.autoZhiSunZhuiBeiDongDots = -1;
                }
                //StrategyDetailDef
                ObservableCollection<StrategyDetailDef> details = new ObservableCollection<StrategyDetailDef>();
                // The detail collection is attached to the strategy before it is filled, so the
                // strategy sees every detail added in the loop below.
                strategyCombination.selfList = details;


                // One StrategyDetailDef is added per contract box that has a code, in
                // controlGroupDic's enumeration order; empty legs add no detail.
                foreach (var x in controlGroupDic.Keys)
                {
                    if (!GlobalFunctions.isNull(x.Text))
                    {
                        details.Add(GetDetail(x));
                    }
                }

                // dotLen is the number of significant decimal places in the minimum price change,
                // taken from the decimal's text form with trailing zeros trimmed. For example,
                // 0.050 splits into "050", trims to "05" and gives 2; a whole number such as 5
                // gives 0.
                if (strategyCombination.minChangePrice.ToString().Contains("."))
                {
                    strategyCombination.dotLen = strategyCombination.minChangePrice.ToString().Split('.')[1].TrimEnd('0').Length;
                }
                else
                {
                    strategyCombination.dotLen = 0;
                }
                 InfoData infoData = new InfoData();
             
                infoData.Info = strategyCombination;
                infoData.InfoType = InfoType.Strategy_Set;
                // The strategy is registered in StrategyDataList before this event is raised, so
                // any handler can look it up with its add/edit flag.
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                // If anything throws after a new strategy was registered, its entry is removed and
                // strategyId is cleared, so the next save is again treated as an add.
                if (newStrategy != null)
                {
                    StrategyDataList.Remove(newStrategy);
                    strategyId = null;
                }
                GlobalFunctions.logException(ex);
            }


        }

        #endregion

        #region 下拉列表点击事件

        /// <summary>
        /// 点击“确定需求该”，则加载对应的限价单组合
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {

                // With no selected row nothing is loaded; otherwise the first selected row's bound
                // StockInfo supplies the strategy whose values fill the form.
                if (dgv_StrategyList == null|| dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                {
                    return;
                }
                StrategyCombination covering = (dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo).strategyInfo;
                InitControlValue(covering,true,true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            

        }

        #endregion

        /// <summary>
        /// Any exception raised while closing is logged instead of propagating out of the click
        /// handler.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shared TextChanged handler for buy/sell labels: the buy constant gets the buy colour,
        /// and any other text, including empty, gets the sale colour.
        /// </summary>
        private void label_buySale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Control control = sender as Control;
                if (control.Text.Trim() == GlobalConstants.TRADE_BUYSALE_BUY )
                {
                    control.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    control.ForeColor = GlobalValues.saleForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_direction_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 数量选择改变事件
        /// </summary>
        private void zdNumericUpDown1_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("止损止盈设置窗体下单数量上下变动操作");

                // The step only applies when the spinner's Tag names a control, found anywhere in
                // the form's control tree, that is an enabled ZDTextBoxBack.
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown == null)
                    return;
                if (numericUpDown.Tag == null || numericUpDown.Tag.ToString().Trim() == "")
                    return;
                ZDTextBoxBack textBox_num = this.Controls.Find(numericUpDown.Tag.ToString(), true).FirstOrDefault() as ZDTextBoxBack;
                //修改数量的值
                if (textBox_num == null)
                {
                    return;
                }
                if (!textBox_num.Enabled)
                    return;
                // The direction comes from comparing Value with the number parsed from the
                // spinner's Text: larger means up. An empty box stepped up becomes "1".
                if (string.IsNullOrEmpty(textBox_num.Text) && numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                {
                    textBox_num.Text = "1";
                    return;
                }
                // Adds or subtracts one from the box's integer. For example, "3" stepped up gives
                // "4", and "0" stepped down gives -1, which becomes 0 unless the box has CanFuShu
                // set.
                int a = GlobalFunctions.PaseInt(textBox_num.Text);
                int b = 0;
                if (numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                {
                    b = a + 1;
                }
                else
                {
                    b = a - 1;
                }

                if (b < 0 && !textBox_num.CanFuShu)
                {
                    b = 0;
                }
                textBox_num.Text = b.ToString();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
       

        /// <summary>
        /// Resets the formula to a default whenever the price mode changes. When every entry in
        /// tradeDic has a code, the three-contract form is used ("p1-p2-p3" or "p1/(p2*p3)");
        /// otherwise the two-contract form ("p1-p2" or "p1/p2"). This overwrites any formula the
        /// user typed.
        /// </summary>
        private void rdo_difference_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (tradeDic.Count(x => !GlobalFunctions.isNull(x.Key.Text)) == tradeDic.Count)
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
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// When the active contract changes, the default formula is refreshed for the current
        /// number of filled legs, and currentUserId is read again, which later goes into the
        /// strategy id.
        /// </summary>
        private void txt_active_code_UserControlValueChanged(object sender, global::BaseLib.ZDTextBoxBack.TextChangeEventArgs e)
        {
            rdo_difference_CheckedChanged(null,null);
            currentUserId = GetUserId();

            GlobalFunctions.getTradeTimeList(null);
        }
       
        /// <summary>
        /// Runs the checks in a fixed order: code, name, contracts, formula, minimum change, then
        /// the numeric fields, and finally the rule for more than two contracts. It stops at the
        /// first failure, which shows its own message. Any exception is logged and counts as a
        /// failure, so the save stops.
        /// </summary>
        private bool Check()
        {
            try
            {


                //检查值是否非法
                Control control = txt_strategyCode;//单项输入框输入
                // Code and name must be non-empty and at most 50 bytes in GB2312, where a Chinese
                // character takes two bytes, so 25 Chinese characters pass and 26 fail. Uniqueness
                // against StrategyMarketDataListAll is checked only when adding, so an edit may
                // keep its own code and name.
                if (string.IsNullOrEmpty(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100476"));
                    control.Focus();
                    return false;
                }
                else if (Encoding.GetEncoding("GB2312").GetBytes(control.Text).Length > 50)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100476"));
                    control.Focus();
                    return false;
                }
                else if (GlobalFunctions.isNull(strategyId) && GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fCode == control.Text) > 0)
                {
                    //如果不在修改状态，则说明不是修改，为新增操作，那么，则不允许编号存在重复的
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100481"));
                    control.Focus();
                    return false;
                }

                control = txt_strategyName;
                if (string.IsNullOrEmpty(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100477"));
                    control.Focus();
                    return false;
                }
                else if (Encoding.GetEncoding("GB2312").GetBytes(control.Text).Length > 50)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100477"));
                    control.Focus();
                    return false;
                }
                else if (GlobalFunctions.isNull(strategyId) && GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fName == control.Text) > 0)
                {
                    //如果不在修改状态，则说明不是修改，为新增操作，那么，则不允许合约组名存在重复的
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100504"));
                    control.Focus();
                    return false;
                }

                // The active contract is always required. Of the two passive contracts at least
                // one must be filled, and each filled one goes through the same CodeValidate
                // checks.
                if (!CodeValidate(txt_active_code))
                {
                    return false;
                }
               
                //被动方合约1
                if (GlobalFunctions.isNull(txt_passive_code.Text) && GlobalFunctions.isNull(txt_passive_code2.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    txt_passive_code.Focus();
                    return false;
                }
                else
                {
                    //被动方合约1
                    if (!string.IsNullOrEmpty(txt_passive_code.Text) && !CodeValidate(txt_passive_code))
                    {
                        return false;
                    }
                    //被动方合约2
                    if (!string.IsNullOrEmpty(txt_passive_code2.Text) && !CodeValidate(txt_passive_code2))
                    {
                        return false;
                    }



                }
                // Rejects any contract code entered in more than one box, e.g. the same code as
                // active and passive leg, by grouping the filled codes and looking for a group of
                // size two or more.
                if (tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).Select(x => x.Key.Text).GroupBy(x => x).Select(x => new { Key = x.Key, Count = x.Count() }).Count(x => x.Count > 1)>0)
                {
                  
                    MessageBox.Show("合约不能重复");
                    return false;
                }

                // The formula must be non-empty and must pass FormulaValidate. The minimum change
                // must be a positive decimal and then pass MinChangeValidate.
                if (!ControlValueValidateNull(txt_formula, "Msg_Content_100478"))
                {
                    return false;
                }
                else if (!FormulaValidate(txt_formula))
                {
                    return false;
                }

                if (!ControlValueValidateDecimal(txt_minChange, "Msg_Content_100487", "Msg_Content_100488"))
                {
                    return false;
                }
                else if (!MinChangeValidate())
                {
                    return false;
                }


               
                // Fields validated as non-negative may be left empty, while fields validated as
                // positive must be filled with a value above zero, as long as their control is
                // enabled.
                if (!ControlValueValidateNonnegativeInt(txt_maxOrderNum, "Msg_Content_100489"))
                {
                    return false;
                }

                // With chk_1 checked, the support quantity must be at least the lot size of each
                // filled passive leg. For example, support 2 against passive lot 5 fails.
                if (!ControlValueValidatePositiveInt(txt_SuportQuantity, "Msg_Content_100533", "Msg_Content_100490"))
                {
                    return false;
                }
                else if (chk_1.Checked)
                {
                    if (!string.IsNullOrEmpty(txt_passive_code.Text) && GlobalFunctions.PaseInt(txt_SuportQuantity.Text) <GlobalFunctions.PaseInt( txt_passive_lot.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100543"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        txt_SuportQuantity.Focus();
                        return false;
                    }
                    if (!string.IsNullOrEmpty(txt_passive_code2.Text) && GlobalFunctions.PaseInt(txt_SuportQuantity.Text) < GlobalFunctions.PaseInt(txt_passive2_lot.Text))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100543"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        txt_SuportQuantity.Focus();
                        return false;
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
                else if (!ControlValueValidatePositiveInt(txt_autoGuaDanSeconds, "Msg_Content_100531", "Msg_Content_100495"))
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
                //如果合约数量大于两个，则规避止损和止损处理里面的：担心追被动和排队挂被动：都不允许输入
                if (tradeDic.Count(x => !GlobalFunctions.isNull(x.Key.Text)) > 2)
                {
                    // With more than two contracts, the two PingZhuDong fields must be disabled,
                    // empty or negative. Any value of zero or more in an enabled box rejects the
                    // save.
                    if (txt_autoPingZhuDongDots.Enabled && !GlobalFunctions.isNull(txt_autoPingZhuDongDots.Text) && GlobalFunctions.PaseInt(txt_autoPingZhuDongDots.Text) >= 0
                        || txt_autoZhiSunPingZhuDongDots.Enabled && !GlobalFunctions.isNull(txt_autoZhiSunPingZhuDongDots.Text) && GlobalFunctions.PaseInt(txt_autoZhiSunPingZhuDongDots.Text) >= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100523"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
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
        /// Fails only when the text is empty as judged by GlobalFunctions.isNull. Unlike the
        /// numeric validators, it also checks disabled controls.
        /// </summary>
        private bool ControlValueValidateNull(Control control, string key)
        {
            try
            {
                if (GlobalFunctions.isNull(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(key), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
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
        ///  验证控件的值是否是Int类型的值
        /// </summary>
        private bool ControlValueValidateInt(Control control, string msgKey)
        {
            // Disabled or empty controls pass; only text that is present and not an integer fails.
            // Used for price tolerance, where negative values are allowed.
            try
            {
                if (!control.Enabled)
                    return true;
                if (GlobalFunctions.isNull(control.Text))
                {
                    return true;
                }
                if (!GlobalFunctions.IsInteger(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(msgKey), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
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
        ///  验证控件的值是否是Int类型的值
        /// </summary>
        private bool ControlValueValidateNonnegativeInt(Control control, string msgKey)
        {
            try
            {
                // Disabled or empty controls pass; text that is not an integer, or an integer
                // below zero, fails, so "0" is accepted and "-1" is not.
                if (!control.Enabled)
                    return true;
                if (GlobalFunctions.isNull(control.Text))
                {
                    return true;
                }
                if (!GlobalFunctions.IsInteger(control.Text) || GlobalFunctions.PaseInt(control.Text) < 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(msgKey), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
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
        ///  验证控件的值是否是Int类型且为正数
        /// </summary>
        private bool ControlValueValidatePositiveInt(Control control, string emptyMsgKey, string msgKey)
        {
            try
            {
                // Disabled controls pass without checks. An enabled control must not be empty
                // (emptyMsgKey) and must hold an integer above zero (msgKey), so "0" is rejected.
                if (!control.Enabled)
                    return true;
                if (GlobalFunctions.isNull(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(emptyMsgKey), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }
                if (!GlobalFunctions.IsInteger(control.Text) || GlobalFunctions.PaseInt(control.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(msgKey), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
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
        /// Disabled controls pass. An enabled control must be non-empty and hold a decimal strictly
        /// above zero, so "0.00" is rejected like any other non-positive value.
        /// </summary>
        private bool ControlValueValidateDecimal(Control control, string emptyMsgKey, string msgKey)
        {
            try
            {
                if (!control.Enabled)
                    return true;
                if (GlobalFunctions.isNull(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(emptyMsgKey), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }
                if (!GlobalFunctions.IsDecimal(control.Text) || GlobalFunctions.PaseDecimal(control.Text) <= 0.00m)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(msgKey), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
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
        /// 验证下单控件里面的合约
        /// </summary>
        private bool CodeValidate(ZDTextBoxBack control)
        {
            try
            {
                // Validates one contract box: it must hold a code that resolves to contract info
                // and has matching capital info. Its ControlGroup's tolerance and quantity must be
                // valid, and the order must pass DoOrderFilter. A control missing from tradeDic or
                // controlGroupDic makes the dictionary indexer throw, which ends up as a logged
                // failure.
                if (string.IsNullOrEmpty(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }
                UseContract heyue = GlobalFunctions.getContractInfoByStockInfo(tradeDic[control]);
                if (heyue == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100469"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    txt_active_code.Focus();
                    return false;
                }
                // For inner-market futures when InnerTradeFlag is off, the contract's currency
                // must appear in ZiJinDataListFuturesCNInner. In every other case the capital
                // lookup goes through the futures StockInfo resolved from the box text.
                if (tradeDic[control].MarketType == GlobalConstants.MarketType_FuturesInner && !GlobalValues.InnerTradeFlag)
                {
                    if (GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.currencyNo == heyue.CommodityFCurrencyNo
                        ) == null)
                    {
                        MessageBox.Show(control.Text + ":" + GlobalFunctions.getTxtByKey("Msg_Content_100160", heyue.CommodityFCurrencyNo));
                        control.Focus();
                        return false;
                    }
                }
                else
                {
                    if (GlobalFunctions.getZiJinInfoByStockInfo(GlobalFunctions.getStockInfoFutures(control.Text)) == null)
                    {
                        MessageBox.Show(control.Text + ":" + GlobalFunctions.getTxtByKey("Msg_Content_100160", heyue.CommodityFCurrencyNo));
                        control.Focus();
                        return false;
                    }
                }

                // The contract's own controls are checked next: price tolerance may be empty or
                // any integer, while quantity must be a positive integer.
                ControlGroup controlGroup = controlGroupDic[control];
                if (!ControlValueValidateInt(controlGroup.PriceTolerance, "Msg_Content_100501"))
                {
                    return false;
                }
                if (!ControlValueValidatePositiveInt(controlGroup.Quantity, "Msg_Content_100502", "Msg_Content_100503"))
                {
                    return false;
                }

                //下单合规性
                if (!GlobalFunctions.DoOrderFilter(tradeDic[control]))
                {
                    // The compliance filter runs last, so it sees only contracts that already
                    // passed the field checks.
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
    }
}
