/*
 * Holds the detail-row logic of the strategy creation form. It checks the entered minimum change
 * against a default. It reads option values from controls, treating disabled controls as off.
 * InitControlGroupDic registers each contract-code edit with its direction, order-type,
 * price-tolerance and quantity controls, and GetDetail later turns one registered leg into a
 * StrategyDetailDef carrying account credentials chosen by market type. SetDetailControlEnable and
 * GetDetail both read that dictionary, so InitControlGroupDic has to run first. Height-changing
 * toggles keep the form size in step with which optional panels are visible, tracked by
 * m_ISVisualStrategy and m_ISVisualTimeSetings.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.TelnoRio.Controls;

namespace VelnoVik
{
    #region 策略创建

    public partial class FormStrategyCreateNew2 : ZDBaseForm, FormInterface
    {
        #region 检查

        /// <summary>
        /// 检查TacTic代码（修正价格）
        /// </summary>
        /// <returns></returns>
        private bool MinChangeValidate()
        {
            try
            {
                #region 检查TacTic代码（修正价格）

                // The raw text is compared as a string, not as a number, so formatting matters.
                string txt = txt_minChange.Text;
                // Trailing zeros are stripped before comparing, e.g. "0.0100" becomes "0.01". A
                // whole number loses its zeros too: "10" becomes "1" and "0" becomes "". A match
                // therefore needs the default string to carry no trailing zeros either.
                txt = txt.TrimEnd(new char[] { '0' });
                string DefaultBiaoTi = GetDefaultMinChange();
                // An exact match passes silently, without asking the user anything.
                if (txt == DefaultBiaoTi)
                {
                    return true;
                }
                // On a mismatch the user sees the default and the entered value in an OK/Cancel
                // box. Pressing OK accepts the non-default value, and Cancel makes the check fail.
                return (System.Windows.Forms.MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100675"), DefaultBiaoTi, txt), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK);

                #endregion
            }
            catch (Exception e)
            {
                // Any exception while reading or prompting is logged and counts as a failed check,
                // so the caller stops rather than proceeding.
                GlobalFunctions.logException(e);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 获取控件对应的数值
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private int GetControlValueNum(Control control)
        {
            try
            {
                // A disabled control yields 0 whatever its text. The CheckedChanged handlers below
                // disable an option's textbox when its checkbox is cleared, so an unchecked option
                // reads as zero.
                if (control.Enabled)
                {
                    return GlobalFunctions.PaseInt(control.Text);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return 0;
            }
        }

        /// <summary>
        /// 获取控件对应的数值
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private string GetControlValueString(Control control)
        {
            try
            {
                // Three outcomes are told apart: "" means the control is disabled (option off),
                // "0" means enabled but blank, and anything else is the raw text, passed through
                // without numeric validation.
                if (!control.Enabled)
                {
                    return "";
                }
                else if (GlobalFunctions.isNull(control.Text))
                {
                    return "0";
                }
                else
                {
                    return control.Text;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                return "";
            }
        }

        /// <summary>
        /// 初始化控制组
        /// </summary>
        private void InitControlGroupDic()
        {
            try
            {
                // One group is registered per leg, keyed by its contract-code edit. The active leg
                // gets model 1 and both passive legs get model 2. GetDetail numbers legs by the
                // enumeration order of this dictionary, so the order of these Add calls decides
                // leg numbering.
                ControlGroup item = new ControlGroup();
                item.model = 1;
                item.Direction = this.label_direction_active;
                item.OrderType = this.comboBox_OrderType_TradeStrategy_1;
                item.PriceTolerance = this.txt_active_cj;
                item.Quantity = this.txt_active_lot;
                // Add throws on a key already present. A second call would therefore fail here, be
                // logged, and leave the entries from the first call in place.
                this.controlGroupDic.Add(this.txt_active_code, item);

                item = new ControlGroup();
                item.model = 2;
                item.Direction = this.label_direction_passive;
                item.OrderType = this.comboBox_OrderType_TradeStrategy_2;
                item.PriceTolerance = this.txt_passive_cj;
                item.Quantity = this.txt_passive_lot;
                this.controlGroupDic.Add(this.txt_passive_code, item);

                item = new ControlGroup();
                item.model = 2;
                item.Direction = this.label_direction_passive2;
                item.OrderType = this.comboBox_OrderType_TradeStrategy_3;
                item.PriceTolerance = this.txt_passive2_cj;
                item.Quantity = this.txt_passive2_lot;
                this.controlGroupDic.Add(this.txt_passive_code2, item);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private StrategyDetailDef GetDetail(ZDTextEdit control)
        {
            try
            {
                // The indexer throws when the control was never registered by InitControlGroupDic.
                // The catch below then returns a blank definition.
                ControlGroup group = controlGroupDic[control];
                StrategyDetailDef def = new StrategyDetailDef();
                def.fKeyId = strategyId;
                // strategyId is split on '~', with the first part used as the user id and the
                // second as the code. If there is no '~', index [1] is out of range and the catch
                // returns a blank definition.
                def.userId = def.fKeyId.Split('~')[0];
                def.fCode = def.fKeyId.Split('~')[1];
                // indexNo is the 1-based position of this leg among legs whose code text is
                // non-empty. Example: active "A", passive empty, passive2 "B" gives passive2 an
                // indexNo of "2". If this control's own text is empty, IndexOf gives -1, so the
                // result is "0".
                def.indexNo = (this.controlGroupDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).Select(x => x.Key).ToList().IndexOf(control) + 1).ToString();
                def.model = group.model;
                // tradeDic must already hold an entry for this code edit; otherwise the lookup
                // throws and the catch applies.
                def.exchangeNo = tradeDic[control].jiaoyisuo;
                def.code = control.Text;
                // Only text equal to the buy constant maps to 1, and any other label text,
                // including empty, maps to 2.
                def.direct = group.Direction.Text == GlobalConstants.TRADE_BUYSALE_BUY ? 1 : 2;
                def.priceTolerance = GlobalFunctions.PaseDecimal(group.PriceTolerance.Text);
                def.quantity = GlobalFunctions.PaseDecimal(group.Quantity.Text);
                // A null SelectedValue makes ToString throw, which also ends in the
                // blank-definition fallback.
                def.priceType = GlobalFunctions.PaseInt(group.OrderType.SelectedValue.ToString());
                def.mainRangeReal = 0;

                //期货交易账户
                if (tradeDic[control].MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // For MarketType_FuturesOut the broker is left empty and the front server is
                    // used as the trade server.
                    def.codeType = "1";
                    def.tradeUserId = GlobalValues.CurrentUserFutures;
                    def.tradeUserPwd = GlobalValues.CurrentUserPwdFutures;
                    def.tradeBroker = "";
                    def.tradeServer = GlobalValues.currFrontServer;
                }
                else if (tradeDic[control].MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    // For MarketType_FuturesInner the user, password, broker and trade server all
                    // come from the inner-futures globals.
                    def.codeType = "2";
                    def.tradeUserId = GlobalValues.CurrentUserFuturesInner;
                    def.tradeUserPwd = GlobalValues.CurrentUserPwdFuturesInner;
                    def.tradeBroker = GlobalValues.CurrentUserBrokerIdFuturesInner;
                    def.tradeServer = GlobalValues.CurrentUserTradeServerFuturesInner;
                }
                else
                {
                    // Every other market type is treated as spot. Only the user id is filled in,
                    // and password, broker and server keep the StrategyDetailDef defaults.
                    def.codeType = "3";
                    def.tradeUserId = GlobalValues.CurrentUserSpot;
                }
                return def;
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
                // A fresh default object is returned instead of null, so callers cannot use a null
                // check to detect a failure.
                return new StrategyDetailDef();
            }
        }

        private void SetDetailControlEnable(bool isNew, bool canModify)
        {
            try
            {
                // isNew governs the strategy's identity: the code list, code, name and the Set
                // button are usable only when creating. canModify governs the per-leg trading
                // parameters.
                this.treeView_codeList.Enabled = isNew;
                this.txt_strategyCode.ReadOnly = !isNew;
                this.txt_strategyName.ReadOnly = !isNew;
                this.btn_Set.Enabled = isNew;
                if (!isNew)
                {
                    // When editing an existing strategy, the code tree is collapsed as well as
                    // disabled.
                    this.treeView_codeList.CollapseAll();
                }

                btn_direction.Enabled = canModify;
                foreach (ZDTextEdit codeEdit in this.controlGroupDic.Keys)
                {
                    // Code edits are disabled in both modes. GetDetail still reads their Text
                    // directly, so it is unaffected. GetControlValueNum and GetControlValueString,
                    // however, would return 0 or "" for them.
                    codeEdit.Enabled = false;
                    ControlGroup item = this.controlGroupDic[codeEdit];
                    // The leg's picture box is shown only for a new strategy.
                    item.PictureBox.Visible = isNew;
                    // The order type is locked through ReadOnly, while tolerance and quantity use
                    // Enabled. A disabled tolerance or quantity box therefore reads as 0 or ""
                    // through the GetControlValue helpers.
                    item.OrderType.ReadOnly = !canModify;
                    item.PriceTolerance.Enabled = canModify;
                    item.Quantity.Enabled = canModify;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 控件绑定提示语
        /// </summary>
        private void BindControlTip()
        {
            try
            {
                // Each checkbox gets the resource key describing the option it switches on. chk_1,
                // chk_2, chk_3, chk_5 and chk_6 enable the support-quantity, safe-depth,
                // main-range, pending-order-seconds and stop-loss textboxes in the CheckedChanged
                // handlers below.
                GlobalValues.ZDToolTip.SetDescribe(chk_1, "FormStrategy_ControlTip_SuportQuantity");
                GlobalValues.ZDToolTip.SetDescribe(chk_2, "FormStrategy_ControlTip_SafeDeep");
                GlobalValues.ZDToolTip.SetDescribe(chk_3, "FormStrategy_ControlTip_MainRange");
                GlobalValues.ZDToolTip.SetDescribe(chk_4, "FormStrategy_ControlTip_ManualBeyondNum");
                GlobalValues.ZDToolTip.SetDescribe(chk_5, "FormStrategy_ControlTip_AutoGuaDanSeconds");
                GlobalValues.ZDToolTip.SetDescribe(chk_6, "FormStrategy_ControlTip_AutoZhiSunDot");
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }


        private void FormulaCalculateMouseTips(object sender, EventArgs e)
        {
            // A new ToolTip is built on each event, with a 500 ms initial and reshow delay and 5 s
            // on screen. ShowAlways lets it appear even when the form is not active.
            ToolTip myToolTip = new ToolTip
            {
                AutoPopDelay = 5000,
                InitialDelay = 500,
                ReshowDelay = 500,
                ShowAlways = true
            };
            // The hint says that in the price formula p1, p2 and p3 stand for the first, second
            // and third contract.
            myToolTip.SetToolTip(this.txt_formula, "价格公式中用p1代表第一个合约，p2代表第二个合约，p3代表第三个合约");
        }

        private void btn_Set_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Caches the single tooltip created by the mouse-move handler so it is built only once.
        /// Dispose releases it.
        /// </summary>
        private ToolTip formulaMoveToolTip;

        private void FormulaCalculateMouseMoveTips(object sender, MouseEventArgs e)
        {
            // Mouse-move events fire continuously, so only the first one builds and attaches the
            // tooltip.
            if (this.formulaMoveToolTip != null) return;
            ToolTip myToolTip = new ToolTip
            {
                AutoPopDelay = 5000,
                InitialDelay = 500,
                ReshowDelay = 500,
                ShowAlways = true
            };
            myToolTip.SetToolTip(this.txt_formula, "价格公式中用p1代表第一个合约，p2代表第二个合约，p3代表第三个合约");
            this.formulaMoveToolTip = myToolTip;
        }

        private void BetterSettingClick(object sender, EventArgs e)
        {
            // Toggles the advanced settings panel. The form shrinks or grows by the panel's height
            // plus 149, so expanding and then collapsing restores the original height, as long as
            // the panel's height does not change in between.
            if (this.panel_strategyCreate_ChufaTisojian.Visible)
            {
                Size size = this.Size;
                size.Height -= this.panel_strategyCreate_ChufaTisojian.Height + 149;
                this.Size = size;

                this.panel_strategyCreate_ChufaTisojian.Visible = false;
                this.panel_strategyCreate_topFill_top8.Visible = false;
            }
            else
            {
                Size size = this.Size;
                size.Height += this.panel_strategyCreate_ChufaTisojian.Height + 149;
                this.Size = size;

                this.panel_strategyCreate_ChufaTisojian.Visible = true;
                this.panel_strategyCreate_topFill_top8.Visible = true;
            }
        }

        private void panel_strategyCreate_topFill_top9_Paint(object sender, PaintEventArgs e)
        {

        }

        private void FormLoad(object sender, EventArgs e)
        {
        }
        private void TipsInfo()
        {

        }

        private void SpreadMouseHover(object sender, EventArgs e)
        {
            ToolTip myToolTip = new ToolTip
            {
                AutoPopDelay = 5000,
                InitialDelay = 500,
                ReshowDelay = 500,
                ShowAlways = true
            };
            myToolTip.SetToolTip(this.rdo_difference, "价格公式中用p1代表第一个合约，p2代表第二个合约，p3代表第三个合约\n例如:0.9*p1-1.1*p2");
        }
        private void ShangMouseHover(object sender, EventArgs e)
        {
            ToolTip myToolTip = new ToolTip
            {
                AutoPopDelay = 5000,
                InitialDelay = 500,
                ReshowDelay = 500,
                ShowAlways = true
            };
            myToolTip.SetToolTip(this.rdo_parity, "价格公式中用p1代表第一个合约，p2代表第二个合约，p3代表第三个合约\n例如:0.9*p1/(1.1*p2)+1.2");
        }

        private void zdDataGridView_TimeSpan_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }


        private void ChuFaAndStrategy_Click(object sender, EventArgs e)
        {
            // Expanding adds the table panel's height to the form, and collapsing subtracts it. In
            // every branch panel_TimeSetings is shown exactly when m_ISVisualTimeSetings is set,
            // so the two toggles stay consistent.
            if (!m_ISVisualStrategy)
            {
                if (m_ISVisualTimeSetings)
                {
                    Height = Height + tableLayoutPanel_ChufaAndMenuAuto.Height;
                    tableLayoutPanel_ChufaAndMenuAuto.Visible = true;
                    panel_TimeSetings.Visible = true;
                }
                else
                {
                    Height = Height + tableLayoutPanel_ChufaAndMenuAuto.Height;
                    tableLayoutPanel_ChufaAndMenuAuto.Visible = true;
                    panel_TimeSetings.Visible = false;
                }
                 m_ISVisualStrategy = true;
                // The switch image follows m_ISVisualStrategy, giving on when expanded and off
                // when collapsed.
                pictureBox_Zhuidancelue.Image = BaseLib.Properties.GlobalResources.toggleSwitch_on;
            }

            else
            {
                if (m_ISVisualTimeSetings)
                {
                    Height = Height - tableLayoutPanel_ChufaAndMenuAuto.Height;
                    tableLayoutPanel_ChufaAndMenuAuto.Visible = false;
                    panel_TimeSetings.Visible = true;
                    m_ISVisualStrategy = false;
                }
                else
                {
                    Height = Height - tableLayoutPanel_ChufaAndMenuAuto.Height;
                    tableLayoutPanel_ChufaAndMenuAuto.Visible = false;
                    panel_TimeSetings.Visible = false;
                    m_ISVisualStrategy = false;
                }
                pictureBox_Zhuidancelue.Image = BaseLib.Properties.GlobalResources.toggleSwitch_off;
            }
        }

        private void TimeSetting_Click(object sender, EventArgs e)
        {
            // This mirrors ChuFaAndStrategy_Click for the time-settings panel. It grows the form
            // by that panel's height and shows tableLayoutPanel_ChufaAndMenuAuto only when
            // m_ISVisualStrategy is set.
            if (!m_ISVisualTimeSetings)
            {
                if (m_ISVisualStrategy)
                {
                    Height = Height + panel_TimeSetings.Height;
                    panel_TimeSetings.Visible = true;
                    tableLayoutPanel_ChufaAndMenuAuto.Visible = true;
                }
                else
                {
                    Height = Height + panel_TimeSetings.Height;
                    tableLayoutPanel_ChufaAndMenuAuto.Visible = false;
                    panel_TimeSetings.Visible = true;
                }
                 m_ISVisualTimeSetings = true;
                pictureBox_timesettings.Image = BaseLib.Properties.GlobalResources.toggleSwitch_on;
            }
            else
            {
                // Collapsing subtracts only the time panel's height and leaves the other panel as
                // it is.
                Height = Height - panel_TimeSetings.Height;
                panel_TimeSetings.Visible = false;
                m_ISVisualTimeSetings = false;
                pictureBox_timesettings.Image = BaseLib.Properties.GlobalResources.toggleSwitch_off;
            }

        }

        private void zdCheckBoxEX_TimeSettingsChenged(object sender, EventArgs e)
        {
            // Whatever the change, the checkbox is forced back to checked, so the user cannot
            // leave it unchecked.
            this.zdCheckBoxEX_TimeSettings.Checked = true;
      
        }

        private void ComboBox_OrderType_TradeStrategy_2_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void ComboBox_OrderType_TradeStrategy_1_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void ComboBox_OrderType_TradeStrategy_3_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void Txt_passive_code_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                // The clear is logged before the text is emptied. An emptied code edit is skipped
                // when GetDetail numbers the legs.
                GlobalFunctions.logOperation("清空合约操作");
                if (this.txt_passive_code == null) return;
                this.txt_passive_code.Text = "";
            }
            catch (Exception e2)
            {
                GlobalFunctions.logException(e2);
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the second passive leg's code, which likewise removes it from the leg
                // numbering in GetDetail.
                GlobalFunctions.logOperation("清空合约操作");
                if (this.txt_passive_code2 == null) return;
                this.txt_passive_code2.Text = "";
            }
            catch (Exception e2)
            {
                GlobalFunctions.logException(e2);
            }
        }

        private void Panel_Auto2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the active leg's code, with the same logging and numbering effect as the
                // passive-leg handlers.
                GlobalFunctions.logOperation("清空合约操作");
                if (this.txt_active_code == null) return;
                this.txt_active_code.Text = "";
            }
            catch (Exception e2)
            {
                GlobalFunctions.logException(e2);
            }
        }

        #region 主动腿最大行情范围 则可以被动腿追踪

        private void CheckedChanged_Active(object sender, EventArgs e)
        {
            // chk_3 controls txt_mainRange. Clearing it disables the box, so GetControlValueNum
            // reads 0 for the main range.
            if (this.chk_3.Checked)
            {
                txt_mainRange.Enabled = true;
            }
            else
            {
                txt_mainRange.Enabled = false;
            }
        }

        #endregion
        #region 被动腿最小下单数量 必须继续追踪

        private void CheckedChanged_Beidong(object sender, EventArgs e)
        {
            // chk_1 controls txt_SuportQuantity, and a disabled box reads as 0 or "" through the
            // GetControlValue helpers.
            if (this.chk_1.Checked)
            {
                txt_SuportQuantity.Enabled = true;
            }
            else
            {
                txt_SuportQuantity.Enabled = false;
            }
        }


        #endregion
        #region 开启对手方保护

        private void CheckedChanged_DUipangua(object sender, EventArgs e)
        {
            // chk_2 controls txt_safeDeep in the same way.
            if (this.chk_2.Checked)
            {
                txt_safeDeep.Enabled = true;
            }
            else
            {
                txt_safeDeep.Enabled = false;
            }
        }

        #endregion

        #region 挂单超时撤单

        private void CheckTimes(object sender, EventArgs e)
        {
            // chk_5 controls txt_autoGuaDanSeconds. When unchecked the seconds value reads as 0.
            if (this.chk_5.Checked)
            {
                txt_autoGuaDanSeconds.Enabled = true;
            }
            else
            {
                txt_autoGuaDanSeconds.Enabled = false;
            }
        }
        #endregion

        #region 止损/止盈
        private void CheckPrice(object sender, EventArgs e)
        {
            // chk_6 controls txt_autoZhiSunDot. When unchecked the value reads as 0.
            if (this.chk_6.Checked)
            {
                txt_autoZhiSunDot.Enabled = true;
            }
            else
            {
                txt_autoZhiSunDot.Enabled = false;
            }
        }
        #endregion

        #region 手数比

        private void Rdo_3_CheckedChanged(object sender, EventArgs e)
        {

        }


        #endregion

        #region 手数分析区域

        private void HoldChooseInsTimeSpan()
        {
            // Passes null to getTradeTimeList and keeps no result.
            GlobalFunctions.getTradeTimeList(null);
        }

    #endregion

        protected override void Dispose(bool disposing)
        {
            // Designer components are released first, then the cached mouse-move tooltip is
            // disposed and cleared, before the base form disposes.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && this.formulaMoveToolTip != null)
            {
                this.formulaMoveToolTip.Dispose();
                this.formulaMoveToolTip = null;
            }
            base.Dispose(disposing);
        }
    }

    #endregion
}
