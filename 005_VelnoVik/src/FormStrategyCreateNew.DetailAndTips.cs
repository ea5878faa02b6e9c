/*
 * Builds strategy detail records from the per-contract input rows of the strategy creation form.
 * It also switches which of those inputs can be edited, attaches tooltips, and collapses or
 * expands two extra settings panels by resizing the form. GetDetail reads each row's ControlGroup
 * from controlGroupDic and the contract's trade info from tradeDic, both keyed by the contract
 * text box, so a row must be in both dictionaries before its detail is read. FormLoad starts with
 * the extra panels hidden, and BetterSettingClick toggles them afterwards. The mouse-move formula
 * tooltip is kept in a field so Dispose can release it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using ZalveVia.Trading.CTP;
using System.Linq;

namespace VelnoVik
{
    public partial class FormStrategyCreateNew : DummyDoc, FormInterface
    {
        #region 内部方法
        /// <summary>
        /// Any failure, such as a control missing from either dictionary, a strategyId without '~'
        /// or a null SelectedValue, is logged and an empty StrategyDetailDef is returned instead.
        /// </summary>
        StrategyDetailDef GetDetail(ZDTextBoxBack control)
        {
            try
            {
                ControlGroup cg = controlGroupDic[control];
                StrategyDetailDef def = new StrategyDetailDef();
                def.fKeyId = strategyId;
                // strategyId is split on '~': part 0 becomes userId and part 1 becomes fCode, so
                // "u1~S01" gives userId "u1" and fCode "S01"; with no '~', index 1 throws and the
                // catch path returns an empty detail.
                def.userId = def.fKeyId.Split('~')[0];
                def.fCode = def.fKeyId.Split('~')[1];
                // indexNo is the 1-based position of this box among the keys whose Text is not
                // empty, in dictionary enumeration order, stored as a string. With filled boxes A
                // and C and control C it is "2"; if the control's own text is empty, IndexOf
                // yields -1 and indexNo becomes "0".
                def.indexNo = (from x in controlGroupDic where !GlobalFunctions.isNull(x.Key.Text) select x.Key).ToList().IndexOf(control) + 1 + "";
                def.model = cg.model;
                def.exchangeNo = tradeDic[control].jiaoyisuo;
                def.code = control.Text;
                // Only an exact match with the buy constant gives 1; any other direction text,
                // including empty, gives 2.
                def.direct = cg.Direction.Text == GlobalConstants.TRADE_BUYSALE_BUY ? 1 : 2;
                def.priceTolerance = GlobalFunctions.PaseDecimal(cg.PriceTolerance.Text);
                def.quantity = GlobalFunctions.PaseDecimal(cg.Quantity.Text);
                def.priceType = GlobalFunctions.PaseInt(cg.OrderType.SelectedValue.ToString());
                def.mainRangeReal = 0;
                // The market type picks codeType and the login used for trading: outer futures
                // give "1" with no broker, inner futures give "2" with broker and trade server,
                // and every other type gives "3" with only the spot user id set.
                if (tradeDic[control].MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    def.codeType = "1";
                    def.tradeUserId = GlobalValues.CurrentUserFutures;
                    def.tradeUserPwd = GlobalValues.CurrentUserPwdFutures;
                    def.tradeBroker = "";
                    def.tradeServer = GlobalValues.currFrontServer;
                }
                else if (tradeDic[control].MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    def.codeType = "2";
                    def.tradeUserId = GlobalValues.CurrentUserFuturesInner;
                    def.tradeUserPwd = GlobalValues.CurrentUserPwdFuturesInner;
                    def.tradeBroker = GlobalValues.CurrentUserBrokerIdFuturesInner;
                    def.tradeServer = GlobalValues.CurrentUserTradeServerFuturesInner;
                }
                else
                {
                    def.codeType = "3";
                    def.tradeUserId = GlobalValues.CurrentUserSpot;
                }
                return def;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return new StrategyDetailDef();
            }
        }
        /// <summary>
        /// isNew governs the contract tree, the code and name fields, the Set button and each row's
        /// picture box, while canModify governs the direction button and each row's order type,
        /// price tolerance and quantity; the contract text boxes are disabled in every case.
        /// </summary>
        void SetDetailControlEnable(bool isNew, bool canModify)
        {
            try
            {
                treeView_codeList.Enabled = isNew;
                txt_strategyCode.ReadOnly = !isNew;
                txt_strategyName.ReadOnly = !isNew;
                btn_Set.Enabled = isNew;
                if (!isNew)
                {
                    // When editing an existing strategy the contract tree is disabled, so it is
                    // also collapsed.
                    treeView_codeList.CollapseAll();
                }

                btn_direction.Enabled = canModify;
                foreach (var con in controlGroupDic.Keys)
                {
                    con.Enabled = false;
                    ControlGroup cg = controlGroupDic[con];
                    cg.PictureBox.Visible = isNew;
                    cg.OrderType.ReadOnly = !canModify;
                    cg.PriceTolerance.Enabled = canModify;
                    cg.Quantity.Enabled = canModify;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Each of the six checkboxes gets a description looked up by resource key; a failure is
        /// only logged, leaving the remaining tips unbound.
        /// </summary>
        void BindControlTip()
        {
            try
            {
                GlobalValues.ZDToolTip.SetDescribe(chk_1, "FormStrategy_ControlTip_SuportQuantity", false);
                GlobalValues.ZDToolTip.SetDescribe(chk_2, "FormStrategy_ControlTip_SafeDeep", false);
                GlobalValues.ZDToolTip.SetDescribe(chk_3, "FormStrategy_ControlTip_MainRange", false);
                GlobalValues.ZDToolTip.SetDescribe(chk_4, "FormStrategy_ControlTip_ManualBeyondNum", false);
                GlobalValues.ZDToolTip.SetDescribe(chk_5, "FormStrategy_ControlTip_AutoGuaDanSeconds", false);
                GlobalValues.ZDToolTip.SetDescribe(chk_6, "FormStrategy_ControlTip_AutoZhiSunDot", false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// A new ToolTip is created on every call and not kept, showing for 5 seconds after a 0.5
        /// second delay.
        /// </summary>
        private void FormulaCalculateMouseTips(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            toolTip1.SetToolTip(this.txt_formula, "价格公式中用p1代表第一个合约，p2代表第二个合约，p3代表第三个合约");
        }

        private void btn_Set_Click_1(object sender, EventArgs e)
        {

        }


        private ToolTip formulaMouseMoveToolTip;

        /// <summary>
        /// The null check means only one tooltip is ever created however often the mouse moves; it
        /// is stored so Dispose can release it.
        /// </summary>
        private void FormulaCalculateMouseMoveTips(object sender, MouseEventArgs e)
        {
            if (formulaMouseMoveToolTip != null)
            {
                return;
            }
            ToolTip toolTip1 = new ToolTip();
            formulaMouseMoveToolTip = toolTip1;
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            toolTip1.SetToolTip(this.txt_formula, "价格公式中用p1代表第一个合约，p2代表第二个合约，p3代表第三个合约");
        }

        //更多设置的按钮
        private void BetterSettingClick(object sender, EventArgs e)
        {
            if (panel_strategyCreate_topFill_top4.Visible == true)//在显示状态下单击 将其隐藏
            {
                int StrategyHeight = this.Size.Height;
                int StrategyWidth = this.Size.Width;
                int Panel2Height = panel_strategyCreate_topFill_top4.Height;
                int Panel3Height = this.panel_strategyCreate_topFill_top8.Height;
                // Collapsing subtracts the top4 panel height plus a fixed 149 pixels, so a 700
                // pixel form with a 200 pixel panel becomes 351; expanding adds the same amounts
                // back, restoring the height if the panel height has not changed.
                int newStrategyHeight = StrategyHeight - Panel2Height - 149;
                this.Size = new Size(StrategyWidth, newStrategyHeight);
                this.panel_strategyCreate_topFill_top4.Visible = false;
                this.panel_strategyCreate_topFill_top8.Visible = false;
            }
            else if (panel_strategyCreate_topFill_top4.Visible == false)//在隐藏状态下点击的时候 显示
            {
                int StrategyHeight = this.Size.Height;
                int StrategyWidth = this.Size.Width;
                int Panel2Height = panel_strategyCreate_topFill_top4.Height;
                int Panel3Height = this.panel_strategyCreate_topFill_top8.Height;
                int newStrategyHeight = StrategyHeight + Panel2Height + 149;
                this.Size = new Size(StrategyWidth, newStrategyHeight);
                this.panel_strategyCreate_topFill_top4.Visible = true;
                this.panel_strategyCreate_topFill_top8.Visible = true;
            }
          
        }

        private void panel_strategyCreate_topFill_top9_Paint(object sender, PaintEventArgs e)
        {
           
        }


        private void FormLoad(object sender, EventArgs e)
        {
            
            int StrategyHeight = this.Size.Height;
            int StrategyWidth = this.Size.Width;
            int Panel2Height = panel_strategyCreate_topFill_top4.Height;
            int Panel3Height = this.panel_strategyCreate_topFill_top8.Height;
            // At load both panel heights are subtracted, so a 700 pixel form with panels of 200
            // and 150 pixels becomes 350 before both are hidden.
            int newStrategyHeight = StrategyHeight - Panel2Height - Panel3Height;
            this.Size = new Size(StrategyWidth, newStrategyHeight);
            this.panel_strategyCreate_topFill_top4.Visible = false;
            this.panel_strategyCreate_topFill_top8.Visible = false;
        }

        private void TipsInfo()
        {
        }

        //价差选项 tips
        private void SpreadMouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            // Only zh-CN, zh-TW and en-US set a tooltip; for any other language the ToolTip is
            // created with no text attached.
            if (GlobalValues.currentLanguage == "zh-CN" || GlobalValues.currentLanguage == "zh-TW")
            {
                toolTip1.SetToolTip(this.rdo_difference, "价格公式中用p1代表第一个合约，p2代表第二个合约，p3代表第三个合约\n例如:0.9*p1-1.1*p2");
            }
            if (GlobalValues.currentLanguage == "en-US")
            {
                toolTip1.SetToolTip(this.rdo_difference, "In price data,use p1 hold the first instrument,use p2 hold the second instrument,use p3 hold the three instrument,example:0.9*p1-1.1*p2");
            }
        }

        //上下选项 Tips
        private void ShangMouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            // Same language rule as the spread tip, with a ratio-style example formula instead of
            // a difference.
            if (GlobalValues.currentLanguage == "zh-CN" || GlobalValues.currentLanguage == "zh-TW")
            {
                toolTip1.SetToolTip(this.rdo_parity, "价格公式中用p1代表第一个合约，p2代表第二个合约，p3代表第三个合约\n例如:0.9*p1/(1.1*p2)+1.2");
            }
            if (GlobalValues.currentLanguage == "en-US")
            {
                toolTip1.SetToolTip(this.rdo_parity, "In price data,use p1 hold the first instrument,use p2 hold the second instrument,use p3 hold the three instrument,example:0.9*p1/(1.1*p2)+1.2");
            }
        }

        /// <summary>
        /// Releases the designer components and the stored formula tooltip only when disposing is
        /// true, then lets the base form finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && formulaMouseMoveToolTip != null)
            {
                formulaMouseMoveToolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
