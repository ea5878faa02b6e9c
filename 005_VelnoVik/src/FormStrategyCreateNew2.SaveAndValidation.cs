/*
 * Handles saving a strategy from this form and the checks that must pass first. A save runs Check,
 * which validates the strategy code and name, each leg's contract through CodeValidate, the
 * formula through FormulaValidate, and the numeric parameters through the ControlValueValidate
 * helpers. Check stops at the first failure after showing a message and, in most cases, focusing a
 * control. On success btn_save_Click builds a StrategyCombination from the controls, adds it to
 * StrategyDataList and raises InfoHandler with a Strategy_Set message. The legs' code boxes key
 * two shared dictionaries: tradeDic holds each leg's contract object and controlGroupDic holds its
 * tolerance and quantity boxes.
 */
namespace VelnoVik
{
    using BaseLib;
    using BaseLib.Bean;
    using BaseLib.TelnoRio.Controls;
    using CommonClassLib;
    using ZalveVia.Trading.CTP;
    using DevExpress.Utils;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using GroupTradeLib;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    public partial class FormStrategyCreateNew2 : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Builds the strategy from the controls and sends it out. Validation runs before any state
        /// changes, so a failed Check leaves strategyId and StrategyDataList untouched.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {

            // Calls getTradeTimeList on each leg whose code box has text. This runs before Check
            // and outside the try, so it also runs when validation later fails.
            foreach (var item in tradeDic.Where(x => !x.Key.Text.isNull()).Select(x => x.Value).ToList())
            {
                item.getTradeTimeList();
            }

            // A save that throws leaves the form as it was: a new strategy stays new, and no
            // entry is left waiting for a reply.
            string oldStrategyId = strategyId;
            StrategyCombination strategyInfo = null;
            try
            {
                if (!this.Check())
                {
                    return;
                }
                strategyInfo = new StrategyCombination();
                strategyInfo.setType = "2";
                strategyInfo.userId = currentUserId;
                strategyInfo.fCode = this.txt_strategyCode.Text.Trim();
                // An empty strategyId means the form holds a new strategy. Its key is made from
                // the user id and the trimmed code, so user "u1" with code "ABC" gets "u1~ABC".
                // Only this branch passes true to StrategyDataList.Add.
                if (strategyId.isNull()) {
                    strategyId = currentUserId + "~" + strategyInfo.fCode; ;
                    StrategyDataList.Add(strategyInfo, true);
                } else {
                    StrategyDataList.Add(strategyInfo,false);
                }



                // Fields are filled in after the object has been added to StrategyDataList, so
                // that list sees the finished values through the same reference.
                strategyInfo.fKeyId = strategyId;
                strategyInfo.fName = this.txt_strategyName.Text.Trim();
                // priceTypeReal is 1 when the difference radio is checked and 2 otherwise. The
                // formula is lower-cased so the "p1"/"p2" searches below match typed capitals too.
                strategyInfo.priceTypeReal = this.rdo_difference.Checked ? 1 : 2;
                strategyInfo.priceFormula = this.txt_formula.Text.Trim().ToLower();
                if (strategyInfo.priceTypeReal == 1)
                {
                    strategyInfo.priceTypeDetailTypeReal = 1;
                    // The detail type records leg order in the formula. With "p2-p1",
                    // IndexOf("p1") is 3 and IndexOf("p2") is 0, so 3 > 0 selects 2. With "p1-p2"
                    // it stays 1. A formula without "p2" gives -1 for that search, so any "p1"
                    // position beats it.
                    if (strategyInfo.priceFormula.IndexOf("p1") > strategyInfo.priceFormula.IndexOf("p2"))
                    {
                        strategyInfo.priceTypeDetailTypeReal = 2;
                    }
                }
                else if (strategyInfo.priceTypeReal == 2)
                {
                    strategyInfo.priceTypeDetailTypeReal = 3;
                    // Same order test for the ratio type: "p2/p1" gives 4, "p1/p2" keeps 3.
                    if (strategyInfo.priceFormula.IndexOf("p1") > strategyInfo.priceFormula.IndexOf("p2"))
                    {
                        strategyInfo.priceTypeDetailTypeReal = 4;
                    }
                }
                strategyInfo.minChangePrice = this.txt_minChange.Text.PaseDecimal();
                strategyInfo.maxNum = txt_maxOrderNum.Text.PaseInt();

                strategyInfo.triggerMethod = comboBox_triggerMode_1.SelectedValue.ToString().PaseInt();
                // GetControlValueNum and GetControlValueString read the advanced parameters. Check
                // has already enforced their integer ranges where the boxes are enabled.
                strategyInfo.SuportQuantity = this.GetControlValueNum(this.txt_SuportQuantity);
                strategyInfo.safeDeep = this.GetControlValueNum(this.txt_safeDeep);
                strategyInfo.mainRange = this.GetControlValueNum(this.txt_mainRange);
                strategyInfo.manualZhuiDanBeyondNum = this.GetControlValueString(this.txt_manualZhuiDanBeyondNum);
                strategyInfo.manualPingZhuDongBeyondNum = this.GetControlValueString(this.txt_manualPingZhuDongBeyondNum);
                strategyInfo.autoGuaDanSeconds = this.GetControlValueNum(this.txt_autoGuaDanSeconds);
                strategyInfo.autoZhuiBeiDongDots = this.GetControlValueNum(this.txt_autoZhuiBeiDongDots);
                strategyInfo.autoPingZhuDongDots = this.GetControlValueNum(this.txt_autoPingZhuDongDots);
                strategyInfo.autoZhiSunDot = this.GetControlValueNum(this.txt_autoZhiSunDot);
                strategyInfo.autoZhiSunZhuiBeiDongDots = this.GetControlValueNum(this.txt_autoZhiSunZhuiBeiDongDots);
                strategyInfo.autoZhiSunPingZhuDongDots = this.GetControlValueNum(this.txt_autoZhiSunPingZhuDongDots);

                // Each radio pair keeps only one of its two values. The other value is overwritten
                // with -1, so rdo_1 keeps the ZhuiBeiDong dots and clears the PingZhuDong ones.
                if (this.rdo_1.Checked)
                {
                    strategyInfo.autoPingZhuDongDots = -1;
                }
                else
                {
                    strategyInfo.autoZhuiBeiDongDots = -1;
                }
                // The same choice for the ZhiSun pair: rdo_3 keeps autoZhiSunZhuiBeiDongDots and
                // sets the PingZhuDong value to -1.
                if (this.rdo_3.Checked)
                {
                    strategyInfo.autoZhiSunPingZhuDongDots = -1;
                }
                else
                {
                    strategyInfo.autoZhiSunZhuiBeiDongDots = -1;
                }

                // The list is attached to strategyInfo before it is filled, so the object and the
                // local variable share one collection.
                ObservableCollection<StrategyDetailDef> selfList = new ObservableCollection<StrategyDetailDef>();
                strategyInfo.selfList = selfList;

                // Only legs whose code box has text get a detail entry, in the key order of
                // controlGroupDic.
                foreach (var ctr in this.controlGroupDic.Keys)
                {
                    if (!ctr.Text.isNull())
                    {
                        selfList.Add(GetDetail(ctr));
                    }
                }

                // dotLen counts the significant decimal places of the minimum price step. If
                // minChangePrice prints as "0.50", the part after the point is "50", trimmed to
                // "5", so dotLen is 1. A value printing as "5" has no point and gives 0.
                strategyInfo.dotLen = strategyInfo.minChangePrice.ToString().Contains(".") ? strategyInfo.minChangePrice.ToString().Split('.')[1].TrimEnd('0').Length : 0;

                // Time settings are attached only when their checkbox is ticked. Otherwise
                // PersistTimeSettings keeps whatever the new object starts with.
                if (this.zdCheckBoxEX_TimeSettings.Checked)
                {
                    DataGridViewRowCollection RC = this.zdDataGridView_TimeSpan.Rows;
                    if (RC != null && RC.Count >= 0)
                    {
                        List<TimeSpanSession> lists = new List<TimeSpanSession>();
                        foreach (DataGridViewRow row in RC)
                        {
                            // Each grid row's bound object is taken as a TimeSpanSession. A row
                            // bound to anything else adds null to the list.
                            TimeSpanSession item = row.DataBoundItem as TimeSpanSession;
                            lists.Add(item);
                        }
                        strategyInfo.PersistTimeSettings = lists;
                    }
                }

                InfoData infoData = new InfoData
                {
                    Info = strategyInfo,
                    InfoType = InfoType.Strategy_Set
                };
                // Raising InfoHandler is the last step. If it throws, the catch below restores
                // strategyId and removes the strategy from StrategyDataList.
                this.InfoHandler(this, new InfoEvent(infoData));


            }
            catch (Exception exception)
            {
                // This undo covers every throw after the object is created, including throws from
                // the field reads above.
                strategyId = oldStrategyId;
                if (strategyInfo != null)
                {
                    StrategyDataList.Remove(strategyInfo);
                }
                exception.logException();
            }
        }
        /// <summary>
        /// Adds a time window to m_TimeSpanList. ClearTimeSettings below empties the same list.
        /// </summary>
        public void AddTimeSettings(TimeSpanSession s)
        {
            m_TimeSpanList.Add(s);
        }

        public void ClearTimeSettings()
        {
            m_TimeSpanList.Clear();
        }


        /// <summary>
        /// Loads the first selected row of the strategy list into the form's controls through
        /// InitControlValue. With no selection it does nothing.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgv_StrategyList == null || this.dgv_StrategyList.SelectedRows == null ||
                    this.dgv_StrategyList.SelectedRows.Count == 0)
                {
                    return;
                }

                // Only SelectedRows[0] is used, even when several rows are selected.
                var boundItem = this.dgv_StrategyList.SelectedRows[0].DataBoundItem;
                var item = boundItem as StockInfo;

                var strategyInfo = item.strategyInfo;
                this.InitControlValue(strategyInfo, true, true);

            }
            catch (Exception exception)
            {
                exception.logException();
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception exception)
            {
                exception.logException();
            }
        }


        /// <summary>
        /// Shared handler for the direction labels. Any text other than the buy constant, including
        /// empty text, gets the sale colour.
        /// </summary>
        private void label_buySale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Control label = sender as Control;
                var txt = label.Text.Trim();
                if (txt == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    label.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    label.ForeColor = GlobalValues.saleForeColor;
                }

                // Only the active leg's label also changes the direction button's caption, chosen
                // from two localized keys by buy or sell.
                if (sender == this.label_direction_active)
                {
                    if (txt == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        this.btn_direction.Text = "tableLayoutPanel_strategyCreate_btn_direction".getTxtByKey();
                    }
                    else
                    {
                        this.btn_direction.Text = "tableLayoutPanel_strategyCreate_btn_direction_0".getTxtByKey();
                    }
                }
            }
            catch (Exception exception)
            {
                exception.logException();
            }
        }


        /// <summary>
        /// Rotates the direction texts. The active label takes the second passive label's text, and
        /// both passive labels end up with the old active text. Each assignment raises
        /// label_buySale_TextChanged, which recolours the labels.
        /// </summary>
        private void btn_direction_Click(object sender, EventArgs e)
        {
            try
            {
                this.label_direction_passive.Text = this.label_direction_active.Text;
                this.label_direction_active.Text = this.label_direction_passive2.Text;
                this.label_direction_passive2.Text = this.label_direction_passive.Text;
            }
            catch (Exception exception)
            {
                exception.logException();
            }
        }

        /// <summary>
        /// Rewrites the formula box with a default formula. It uses three terms only when every leg
        /// in tradeDic has a code, otherwise two. Any formula the user typed is replaced.
        /// </summary>
        private void rdo_difference_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Compares the number of legs with text to the total number of legs, so one empty
                // leg selects the two-term formulas "p1-p2" or "p1/p2".
                if (tradeDic.Count(x=>!x.Key.Text.isNull())==tradeDic.Count)
                {
                    if (this.rdo_difference.Checked)
                    {
                        this.txt_formula.Text = "p1-p2-p3";
                    }
                    else
                    {
                        this.txt_formula.Text = "p1/(p2*p3)";
                    }
                }
                else
                {
                    if (this.rdo_difference.Checked)
                    {
                        this.txt_formula.Text = "p1-p2";
                    }
                    else
                    {
                        this.txt_formula.Text = "p1/p2";
                    }
                }
            }
            catch (Exception exception)
            {
                exception.logException();
            }
        }

        /// <summary>
        /// A change of the active contract resets the formula, by calling the radio handler with
        /// null arguments, and reloads currentUserId. The id later forms part of a new strategy's
        /// key.
        /// </summary>
        private void txt_active_code_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            rdo_difference_CheckedChanged(null, null);
            currentUserId = GetUserId();
        }

        #region 校验 私有方法

        /// <summary>
        /// Runs every save check in a fixed order and returns false at the first failure, having
        /// already shown its message. An exception is logged and also counts as a failure.
        /// </summary>
        private bool Check()
        {
            try
            {
                // 策略校验
                Control control = this.txt_strategyCode;
                if (String.IsNullOrEmpty(control.Text))
                {
                    MessageBox.Show("Msg_Content_100476".getTxtByKey());
                    control.Focus();
                    return false;
                }
                // Length is measured in GB2312 bytes, so a Chinese character counts as 2 and an
                // ASCII character as 1. The limit of 50 allows at most 25 Chinese characters.
                if (System.Text.Encoding.GetEncoding("GB2312").GetBytes(control.Text).Length > 50)
                {
                    MessageBox.Show("Msg_Content_100476".getTxtByKey());
                    control.Focus();
                    return false;
                }
                // Uniqueness is checked only for a new strategy. The raw text is compared with
                // fCode in GlobalValues.StrategyMarketDataListAll, so editing an existing strategy
                // skips this test.
                if (strategyId.isNull() && GlobalValues.StrategyMarketDataListAll.Count(x=>x.strategyInfo.fCode==control.Text)>0)
                {
                    MessageBox.Show("Msg_Content_100481".getTxtByKey());
                    control.Focus();
                    return false;
                }

                control = this.txt_strategyName;
                if (String.IsNullOrEmpty(control.Text))
                {
                    MessageBox.Show("Msg_Content_100477".getTxtByKey());
                    control.Focus();
                    return false;
                }
                if (System.Text.Encoding.GetEncoding("GB2312").GetBytes(control.Text).Length > 50)
                {
                    MessageBox.Show("Msg_Content_100477".getTxtByKey());
                    control.Focus();
                    return false;
                }
                // The same rules apply to the name: required, at most 50 GB2312 bytes, and unique
                // among stored strategies when creating.
                if (strategyId.isNull() && GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fName == control.Text) > 0)
                {
                    MessageBox.Show("Msg_Content_100504".getTxtByKey());
                    control.Focus();
                    return false;
                }

                // 合约与公式校验

                if (!this.CodeValidate(this.txt_active_code))
                {
                    return false;
                }

                // The active leg is required, which CodeValidate enforces just above. At least one
                // of the two passive legs must have a code, and each passive leg that has text is
                // then validated like the active one.
                if (this.txt_passive_code.Text.isNull() && this.txt_passive_code2.Text.isNull())
                {
                    MessageBox.Show("Msg_Content_100036".getTxtByKey());
                    this.txt_passive_code.Focus();
                    return false;
                }
                if (!String.IsNullOrEmpty(this.txt_passive_code.Text) && !this.CodeValidate(this.txt_passive_code))
                {
                    return false;
                }
                if (!String.IsNullOrEmpty(this.txt_passive_code2.Text) && !this.CodeValidate(this.txt_passive_code2))
                {
                    return false;
                }
                // Groups the non-empty leg codes by text. Any code that appears more than once
                // rejects the save, so the same contract cannot be used on two legs.
                if (tradeDic.Where(x=>!x.Key.Text.isNull()).Select(x=>x.Key.Text).GroupBy(x => x).Select(x => new { x.Key, Count = x.Count() }).Count(x=>x.Count>1)>0)
                {
                    MessageBox.Show("合约不能重复");
                    return false;
                }

                // The formula must be non-empty before FormulaValidate tries to evaluate it.
                if (!this.ControlValueValidateNull(this.txt_formula, "Msg_Content_100478"))
                {
                    return false;
                }
                if (!this.FormulaValidate(this.txt_formula))
                {
                    return false;
                }

                // The minimum price step must be a decimal greater than zero. MinChangeValidate
                // then applies its own rule.
                if (!this.ControlValueValidateDecimal(this.txt_minChange, "Msg_Content_100487", "Msg_Content_100488"))
                {
                    return false;
                }
                if (!this.MinChangeValidate())
                {
                    return false;
                }

                if (!this.ControlValueValidateNonnegativeInt(this.txt_maxOrderNum, "Msg_Content_100489"))
                {
                    return false;
                }

                // With chk_1 ticked, txt_SuportQuantity must be at least the lot size of each
                // passive leg that has a code. For example, a value of 3 with a passive lot of 5
                // is rejected.
                if (this.chk_1.Checked)
                {
                    if (!String.IsNullOrEmpty(this.txt_passive_code.Text) &&
                        this.txt_SuportQuantity.Text.PaseInt() < this.txt_passive_lot.Text.PaseInt())
                    {
                        MessageBox.Show("Msg_Content_100543".getTxtByKey(), "Msg_Title_200000".getTxtByKey());
                        this.txt_SuportQuantity.Focus();
                        return false;
                    }
                    if (!String.IsNullOrEmpty(this.txt_passive_code2.Text) &&
                        this.txt_SuportQuantity.Text.PaseInt() < this.txt_passive2_lot.Text.PaseInt())
                    {
                        MessageBox.Show("Msg_Content_100543".getTxtByKey(), "Msg_Title_200000".getTxtByKey());
                        this.txt_SuportQuantity.Focus();
                        return false;
                    }
                }

                // 高级自动策略参数校验
                if (!this.ControlValueValidatePositiveInt(this.txt_safeDeep, "Msg_Content_100534", "Msg_Content_100491"))
                {
                    // Each advanced parameter is checked only while its box is enabled.
                    // PositiveInt boxes must be filled and greater than 0. NonnegativeInt boxes
                    // may be left empty and otherwise must be 0 or more.
                    return false;
                }
                if (!this.ControlValueValidatePositiveInt(this.txt_mainRange, "Msg_Content_100535", "Msg_Content_100492"))
                {
                    return false;
                }
                if (!this.ControlValueValidateNonnegativeInt(this.txt_manualPingZhuDongBeyondNum, "Msg_Content_100493"))
                {
                    return false;
                }
                if (!this.ControlValueValidateNonnegativeInt(this.txt_manualZhuiDanBeyondNum, "Msg_Content_100494"))
                {
                    return false;
                }
                if (!this.ControlValueValidatePositiveInt(this.txt_autoGuaDanSeconds, "Msg_Content_100531", "Msg_Content_100495"))
                {
                    return false;
                }
                if (!this.ControlValueValidateNonnegativeInt(this.txt_autoZhuiBeiDongDots, "Msg_Content_100496"))
                {
                    return false;
                }
                if (!this.ControlValueValidateNonnegativeInt(this.txt_autoPingZhuDongDots, "Msg_Content_100497"))
                {
                    return false;
                }
                if (!this.ControlValueValidatePositiveInt(txt_autoZhiSunDot, "Msg_Content_100532", "Msg_Content_100498"))
                {
                    return false;
                }
                if (!this.ControlValueValidateNonnegativeInt(txt_autoZhiSunZhuiBeiDongDots, "Msg_Content_100499"))
                {
                    return false;
                }
                if (!this.ControlValueValidateNonnegativeInt(this.txt_autoZhiSunPingZhuDongDots, "Msg_Content_100500"))
                {
                    return false;
                }

                // 策略参数有效性校验
                if (this.tradeDic.Count(x => !x.Key.Text.isNull()) > 2)//3合约
                {
                    // With more than two legs filled, a PingZhuDong value is not allowed. An
                    // enabled, non-empty box holding 0 or more blocks the save, so those boxes
                    // must be empty or disabled.
                    if ((this.txt_autoPingZhuDongDots.Enabled &&
                         !this.txt_autoPingZhuDongDots.Text.isNull() &&
                         this.txt_autoPingZhuDongDots.Text.PaseInt() >= 0) ||
                        (this.txt_autoZhiSunPingZhuDongDots.Enabled &&
                         !this.txt_autoZhiSunPingZhuDongDots.Text.isNull() &&
                         this.txt_autoZhiSunPingZhuDongDots.Text.PaseInt() >= 0))
                    {
                        MessageBox.Show("Msg_Content_100523".getTxtByKey(), "Msg_Title_200000".getTxtByKey());
                        return false;
                    }
                }


                return true;
            }
            catch (Exception exception)
            {
                exception.logException();
                return false;
            }
        }

        /// <summary>
        /// Checks only that the box has text. Unlike the numeric helpers, it also checks disabled
        /// controls.
        /// </summary>
        private bool ControlValueValidateNull(Control control, string key)
        {
            try
            {
                if (control.Text.isNull())
                {
                    MessageBox.Show(key.getTxtByKey(), "Msg_Title_200000".getTxtByKey());
                    control.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                exception.logException();
                return false;
            }
        }

        /// <summary>
        /// Accepts a disabled or empty box and rejects text that IsInteger refuses. It does not
        /// check the sign.
        /// </summary>
        private bool ControlValueValidateInt(Control control, string msgKey)
        {
            try
            {
                if (!control.Enabled)
                {
                    return true;
                }
                if (control.Text.isNull())
                {
                    return true;
                }
                if (!control.Text.IsInteger())
                {
                    MessageBox.Show(msgKey.getTxtByKey(), "Msg_Title_200000".getTxtByKey());
                    control.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                exception.logException();
                return false;
            }
        }

        /// <summary>
        /// Disabled or empty boxes pass. Otherwise the text must be an integer of 0 or more, so
        /// "-1" fails and "0" passes.
        /// </summary>
        private bool ControlValueValidateNonnegativeInt(Control control, string msgKey)
        {
            try
            {
                if (!control.Enabled)
                {
                    return true;
                }
                if (control.Text.isNull())
                {
                    return true;
                }
                if (!control.Text.IsInteger() || control.Text.PaseInt() < 0)
                {
                    MessageBox.Show(msgKey.getTxtByKey(), "Msg_Title_200000".getTxtByKey());
                    control.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                exception.logException();
                return false;
            }
        }

        /// <summary>
        /// Disabled boxes pass. An empty box fails with emptyMsgKey. Text that is not an integer,
        /// or is 0 or below, fails with msgKey.
        /// </summary>
        private bool ControlValueValidatePositiveInt(Control control, string emptyMsgKey, string msgKey)
        {
            try
            {
                if (!control.Enabled)
                {
                    return true;
                }
                if (control.Text.isNull())
                {
                    MessageBox.Show(emptyMsgKey.getTxtByKey(), "Msg_Title_200000".getTxtByKey());
                    control.Focus();
                    return false;
                }
                if (!control.Text.IsInteger() || control.Text.PaseInt() <= 0)
                {
                    MessageBox.Show(msgKey.getTxtByKey(), "Msg_Title_200000".getTxtByKey());
                    control.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                exception.logException();
                return false;
            }
        }

        /// <summary>
        /// Disabled boxes pass. An empty box fails with emptyMsgKey. Text that is not a decimal, or
        /// is not greater than 0, fails with msgKey.
        /// </summary>
        private bool ControlValueValidateDecimal(Control control, string emptyMsgKey, string msgKey)
        {
            try
            {
                if (!control.Enabled)
                {
                    return true;
                }
                if (control.Text.isNull())
                {
                    MessageBox.Show(emptyMsgKey.getTxtByKey(), "Msg_Title_200000".getTxtByKey());
                    control.Focus();
                    return false;
                }
                if (!control.Text.IsDecimal() || control.Text.PaseDecimal() <= (decimal)0)
                {
                    MessageBox.Show(msgKey.getTxtByKey(), "Msg_Title_200000".getTxtByKey());
                    control.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                exception.logException();
                return false;
            }
        }

        /// <summary>
        /// Validates one leg, given its code box. The checks run in order: the code is present,
        /// contract data exists, funds data exists for its currency, its tolerance and quantity
        /// boxes are valid, and DoOrderFilter allows it. The box must be a key of both tradeDic and
        /// controlGroupDic.
        /// </summary>
        private bool CodeValidate(ZDTextEdit control)
        {
            try
            {
                // 必填
                if (String.IsNullOrEmpty(control.Text))
                {
                    MessageBox.Show("Msg_Content_100036".getTxtByKey(), "Msg_Title_200000".getTxtByKey());
                    control.Focus();
                    return false;
                }
                // 合约信息是否存在
                UseContract heyue = tradeDic[control].getContractInfoByStockInfo();
                // A null contract means tradeDic could not resolve contract data for the typed
                // code.
                if (heyue == null)
                {
                    MessageBox.Show("Msg_Content_100469".getTxtByKey(), "Msg_Title_200000".getTxtByKey());
                    this.txt_active_code.Focus();
                    return false;
                }
                // 保证金校验
                if (tradeDic[control].MarketType == GlobalConstants.MarketType_FuturesInner && !GlobalValues.InnerTradeFlag)
                {
                    // For the inner futures market, when GlobalValues.InnerTradeFlag is off, the
                    // leg needs an entry in the inner funds list with the contract's currency. All
                    // other legs are looked up through getZiJinInfoByStockInfo instead.
                    if (GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.currencyNo == heyue.CommodityFCurrencyNo) == null)
                    {
                        MessageBox.Show(control.Text + ":" + "Msg_Content_100160".getTxtByKey(heyue.CommodityFCurrencyNo));
                        control.Focus();
                        return false;
                    }
                }
                else if (GlobalFunctions.getZiJinInfoByStockInfo(control.Text.getStockInfoFutures()) == null)
                {
                    MessageBox.Show(control.Text + ":" + "Msg_Content_100160".getTxtByKey(heyue.CommodityFCurrencyNo));
                    control.Focus();
                    return false;
                }

                // The same code box is the key that finds this leg's tolerance and quantity boxes.
                ControlGroup group = this.controlGroupDic[control];
                // 价格容差必须为整数
                if (!ControlValueValidateInt(group.PriceTolerance, "Msg_Content_100501"))
                {
                    // Price tolerance may be empty or any integer, including a negative one.
                    // Quantity must be filled and greater than 0.
                    return false;
                }
                // 下单手数必须为大于0的整数
                if (!ControlValueValidatePositiveInt(group.Quantity, "Msg_Content_100502", "Msg_Content_100503"))
                {
                    return false;
                }
                //禁止交易判断
                if (!tradeDic[control].DoOrderFilter())
                {
                    // DoOrderFilter has the last word. A false result fails validation without a
                    // message here.
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                exception.logException();
                return false;
            }
        }

        /// <summary>
        /// Checks the formula by evaluating it. Each pN is replaced with the number N and the text
        /// is run through ZDMathExpr. A NaN result or an exception counts as invalid.
        /// </summary>
        private bool FormulaValidate(ZDTextEdit control)
        {
            try
            {

                string formula = control.Text;

                // Only legs with a code take part, so with two legs filled just "p1" and "p2" are
                // replaced. A "p3" left in the text stays unreplaced.
                var legStocks = tradeDic.Where(x => !x.Key.Text.isNull()).Select(x => x.Value).ToList();
                for (int i = 0; i < legStocks.Count; i++)
                {
                    // With two legs, "p1-p2" becomes "1-2", which evaluates to -1 and passes. Only
                    // the NaN check matters, not the value itself.
                    formula = formula.Replace("p" + (i + 1), (i + 1).ToString());
                }

                double result = new ZDMathExpr().DoExpression(formula);
                return !Double.IsNaN(result);
            }
            catch (Exception exception)
            {
                exception.logException();
                return false;
            }

        }

        private void TestFangChengGongShiIsRight()
        {

        }

        #endregion
    }
}
