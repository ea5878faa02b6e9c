/*
 * Validates the price formula and the tick size, and maps each contract code box to its row of
 * direction, order-type, tolerance and quantity controls. It also turns a filled row into a
 * StrategyDetailDef order leg. InitControlGroupDic must fill controlGroupDic first, because
 * GetDetail and SetDetailControlEnable look rows up by code box; if a box is missing, GetDetail
 * logs the lookup failure and returns an empty detail. The direction buttons flip their text
 * between the buy and sell labels of the current language, and GetDetail maps those labels back to
 * 1 or 2. The rest resizes the form when the extra setting panels are shown or hidden, and
 * attaches hover tooltips explaining that p1, p2 and p3 stand for the contracts.
 */
using System;
using System.Collections.Generic;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace VelnoVik
{
    /// <summary>
    /// 可填写合约
    /// </summary>
    public partial class FormStrategyCreateNew0703 : DummyDoc, FormInterface
    {
        #region 主控件及事件

        #region 价格计算
        
        #region 价格公式校验控件
      

        /// <summary>
        /// Checks that the price formula can be evaluated. Each placeholder pN is replaced by the
        /// number N, for as many N as tradeDic has entries whose code box text isNull does not
        /// flag. The formula fails only if the evaluator returns NaN or something throws. Example:
        /// with two filled contracts, "0.9*p1-1.1*p2" becomes "0.9*1-1.1*2", which evaluates to
        /// -1.3, so it passes.
        /// </summary>
        private bool FormulaValidate(ZDTextBoxBack control)
        {
            try
            {
                string formulaStr = control.Text;
                //计算公式替换合约
                //获取需码合约
                List<StockInfo> stockCode_all = this.tradeDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).Select(x => x.Value).ToList();
                for (int i = 0; i < stockCode_all.Count; i++)
                {
                    // Replacement runs from p1 upward, so each pN becomes the digit string of N
                    // rather than a real price; only whether the expression evaluates matters
                    // here.
                    formulaStr = formulaStr.Replace("p" + (i + 1), (i + 1).ToString());
                }
                bool b = Double.IsNaN(new ZDMathExpr().DoExpression(formulaStr));
                if (b == true) { return false; }
                else return true;
            }
            catch (Exception ex)
            {
                // Any exception during replacement or evaluation is logged and treated as an
                // invalid formula.
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion

        #region 公式计算测试

        private void TestFangChengGongShiIsRight() {

        }
        #endregion

        #endregion

        #region 价格跳点校验控件
        /// <summary>
        /// Accepts the tick size silently when it equals the default tick size after trailing zeros
        /// are removed. Otherwise an OK/Cancel box shows both values and asks the user to confirm,
        /// and only OK returns true; any exception returns false.
        /// </summary>
        private bool MinChangeValidate()
        {
            try
            {
                string minBomds = this.txt_minChange.Text;
                // Trailing zeros are trimmed, so an entry of "0.50" is compared as "0.5".
                minBomds = minBomds.TrimEnd('0');
                string defaultMinChange = GetDefaultMinChange();
                if (minBomds.Equals(defaultMinChange)) { return true; }

                // The message format gets the default tick size as argument 0 and the trimmed
                // entry as argument 1.
                DialogResult dr = MessageBox.Show(
                string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100675"), defaultMinChange, minBomds),
                GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel);
                return dr == DialogResult.OK;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        #endregion

        #region 公式参数化 配置管理
        /// <summary>
        /// Reads a numeric setting from a control: a disabled control yields 0 whatever its text,
        /// otherwise the text goes through PaseInt; an exception is logged and also yields 0.
        /// </summary>
        private int GetControlValueNum(Control control)
        {
            try
            {
                if (!control.Enabled) return 0;
                else return GlobalFunctions.PaseInt(control.Text);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return 0;
            }
        }
        /// <summary>
        /// Reads a setting as text with three outcomes: a disabled control gives "", an enabled
        /// control whose text isNull flags gives "0", and anything else returns the text as typed.
        /// Callers can therefore tell an unused setting from a blank one.
        /// </summary>
        private string GetControlValueString(Control control)
        {
            try
            {
                if (!control.Enabled) return "";

                if (GlobalFunctions.isNull(control.Text)) return "0";
                else return control.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }
        #endregion

        #region 核心控件组映射
        /// <summary>
        /// Registers the three contract rows in controlGroupDic, keyed by their code text boxes.
        /// Each row bundles a picture box, direction button, order-type box, price-tolerance box
        /// and quantity box. Call once: Add throws on a key already present, and that exception is
        /// only logged.
        /// </summary>
        private void InitControlGroupDic()
        {
            try
            {
                // A new ControlGroup is built for each row; reusing one object would make all
                // three keys share the last row's controls.
                ControlGroup controlGroup = new ControlGroup();
                controlGroup.model = 1;
                controlGroup.PictureBox = pictureBox1;
                controlGroup.Direction = zdButton_Passive1BuySell;
                controlGroup.OrderType = this.comboBox_OrderType_TradeStrategy_1;
                controlGroup.PriceTolerance = this.txt_active_cj;
                controlGroup.Quantity = this.txt_active_lot;
                controlGroupDic.Add(txt_active_code, controlGroup);


                controlGroup = new ControlGroup();
                // Both passive rows get model 2, so model alone does not tell them apart; indexNo
                // in GetDetail does.
                controlGroup.model = 2;
                controlGroup.PictureBox = pictureBox2;
                controlGroup.Direction = zdButton_nagtive1BuySell;
                controlGroup.OrderType = this.comboBox_OrderType_TradeStrategy_2;
                controlGroup.PriceTolerance = this.txt_passive_cj;
                controlGroup.Quantity = this.txt_passive_lot;
                controlGroupDic.Add(txt_passive_code, controlGroup);

                controlGroup = new ControlGroup();
                controlGroup.model = 2;
                controlGroup.PictureBox = pictureBox3;
                controlGroup.Direction = zdButton_nagtive2BuySell;
                controlGroup.OrderType = this.comboBox_OrderType_TradeStrategy_3;
                controlGroup.PriceTolerance = this.txt_passive2_cj;
                controlGroup.Quantity = this.txt_passive2_lot;
                controlGroupDic.Add(txt_passive_code2, controlGroup);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the order leg for one code box from its row in controlGroupDic and its contract
        /// in tradeDic. If a lookup, the id split or the order-type read throws, the exception is
        /// logged and an empty StrategyDetailDef is returned instead.
        /// </summary>
        private StrategyDetailDef GetDetail(ZDTextBoxBack control)
        {
            try
            {
                ControlGroup controlGroup = controlGroupDic[control];

                StrategyDetailDef detail = new StrategyDetailDef();
                detail.fKeyId = this.strategyId;
                // strategyId is split on '~', with part 0 as userId and part 1 as fCode, so "a~b"
                // gives "a" and "b". Without a '~', the [1] index throws and the method falls
                // through to the empty result.
                detail.userId = detail.fKeyId.Split('~')[0];
                detail.fCode = detail.fKeyId.Split('~')[1];
                // indexNo is the 1-based position of this box among the boxes with non-empty text,
                // in the dictionary's enumeration order, as a string. Example: with the active box
                // empty and both passive boxes filled, the second passive box gets "2". A box with
                // empty text gets IndexOf -1 and so "0".
                detail.indexNo = (controlGroupDic.Where(x => !GlobalFunctions.isNull(x.Key.Text)).Select(x => x.Key).ToList()).IndexOf(control) + 1 + "";
                detail.model = controlGroup.model;

                // tradeDic must hold this same box as a key; exchangeNo comes from its jiaoyisuo
                // field, and code is the box text as typed.
                detail.exchangeNo = this.tradeDic[control].jiaoyisuo;
                detail.code = control.Text;
             

                //买卖方向
                if (controlGroup.Direction.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    detail.direct = 1;//买
                }
                if (controlGroup.Direction.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    detail.direct = 2;//卖
                }

                // The same mapping is repeated for "B"/"S" and for the traditional-Chinese labels,
                // matching the texts the direction click handlers set. Text that matches none of
                // the six checks leaves direct at its default value.
                if (controlGroup.Direction.Text == "B")
                {
                    detail.direct = 1;//买
                }
                if (controlGroup.Direction.Text == "S")
                {
                    detail.direct = 2;//卖
                }
                if (controlGroup.Direction.Text == "買")
                {
                    detail.direct = 1;//买
                }
                if (controlGroup.Direction.Text == "賣")
                {
                    detail.direct = 2;//卖
                }

                //价格容忍刻度
                detail.priceTolerance = GlobalFunctions.PaseDecimal(controlGroup.PriceTolerance.Text);
                //委托数量
                detail.quantity = GlobalFunctions.PaseDecimal(controlGroup.Quantity.Text);
                // If SelectedValue is null, ToString throws and the whole detail falls back to the
                // empty result.
                detail.priceType = GlobalFunctions.PaseInt(controlGroup.OrderType.SelectedValue.ToString());
                // mainRangeReal is set to 0 for every detail built here.
                detail.mainRangeReal = 0;

                // The market type picks codeType and which global account fields fill the trade
                // fields. Outer futures get "1" with an empty broker, inner futures get "2" with
                // broker and server, and any other market gets "3" with only the user id set.
                if (tradeDic[control].MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    detail.codeType = "1";
                    detail.tradeUserId = GlobalValues.CurrentUserFutures; //交易账号
                    detail.tradeUserPwd = GlobalValues.CurrentUserPwdFutures; //账户密码
                    detail.tradeBroker = ""; //使用那个经纪商
                    detail.tradeServer = GlobalValues.currFrontServer;   //交易服务器
                }
                else if (tradeDic[control].MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    detail.codeType = "2";
                    detail.tradeUserId = GlobalValues.CurrentUserFuturesInner; //交易账号
                    detail.tradeUserPwd = GlobalValues.CurrentUserPwdFuturesInner; //账户密码
                    detail.tradeBroker = GlobalValues.CurrentUserBrokerIdFuturesInner; //使用那个经纪商
                    detail.tradeServer = GlobalValues.CurrentUserTradeServerFuturesInner;   //交易服务器
                }
                else
                {
                    detail.codeType = "3";
                    detail.tradeUserId = GlobalValues.CurrentUserSpot;
                }

                return detail;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return new StrategyDetailDef();
            }
        }

        /// <summary>
        /// Applies edit rules to the form. isNew controls whether the contract tree, the set button
        /// and the code and name boxes can be used, and whether each row's picture box shows.
        /// canModify controls each row's order type, price tolerance and quantity.
        /// </summary>
        private void SetDetailControlEnable(bool isNew, bool canModify)
        {
            try
            {
                this.treeView_codeList.Enabled = isNew;
                this.txt_strategyCode.ReadOnly = !isNew;
                this.txt_strategyName.ReadOnly = !isNew;
                this.btn_Set.Enabled = isNew;
                // When editing an existing strategy, the tree is collapsed as well as disabled.
                if (!isNew) this.treeView_codeList.CollapseAll();

                // Iterates the keys of controlGroupDic, so InitControlGroupDic must run first or
                // no row is touched; the code boxes are disabled in both modes.
                foreach (ZDTextBoxBack ctrl in this.controlGroupDic.Keys)
                {
                    ctrl.Enabled = false;
                    ControlGroup controlGroup = controlGroupDic[ctrl];
                    controlGroup.PictureBox.Visible = isNew;
                    controlGroup.OrderType.ReadOnly = !canModify;
                    controlGroup.PriceTolerance.Enabled = canModify;
                    controlGroup.Quantity.Enabled = canModify;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 需码逻辑
        #endregion
        #region 小TIP方法
        /// <summary>
        /// Passes each of six checkboxes a text key for its description through the shared
        /// ZDToolTip; any exception is logged.
        /// </summary>
        private void BindControlTip()
        {
            try
            {
                GlobalValues.ZDToolTip.SetDescribe(chk_1, "FormStrategy_ControlTip_SuportQuantity");
                GlobalValues.ZDToolTip.SetDescribe(chk_2, "FormStrategy_ControlTip_SafeDeep");
                GlobalValues.ZDToolTip.SetDescribe(chk_3, "FormStrategy_ControlTip_MainRange");
                GlobalValues.ZDToolTip.SetDescribe(chk_4, "FormStrategy_ControlTip_ManualBeyondNum");
                GlobalValues.ZDToolTip.SetDescribe(chk_5, "FormStrategy_ControlTip_AutoGuaDanSeconds");
                GlobalValues.ZDToolTip.SetDescribe(chk_6, "FormStrategy_ControlTip_AutoZhiSunDot");


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 代码设计使用说明

        /// <summary>
        /// Creates a fresh ToolTip on every call and binds the formula hint to txt_formula. The
        /// delays are in milliseconds, so the tip appears after half a second and stays for 5
        /// seconds.
        /// </summary>
        private void FormulaCalculateMouseTips(Object sender, EventArgs e)
        {
            ToolTip Test = new ToolTip();
            Test.AutoPopDelay = 5000;//这个是提示消失的时间
            Test.InitialDelay = 500;//这个是第一次出现提示时间的
            Test.ReshowDelay = 500;//这个是提示框重现的时间
            Test.ShowAlways = true;
            // The hint's p1, p2, p3 match the placeholders FormulaValidate replaces.
            Test.SetToolTip(txt_formula, "价格公式中用p1代表第一个合约，p2代表第二个合约，p3代表第三个合约");
        }


        #endregion
        private void btn_Set_Click_1(object sender, EventArgs e) {
        }
        #endregion

        #region 公式输入控制

        #endregion
        #region 价格计算公式输入提示
       

        private ToolTip formulaMoveTip;

        /// <summary>
        /// Shows the same hint as FormulaCalculateMouseTips but builds it once. After the first
        /// mouse move, the ToolTip is kept in formulaMoveTip and later moves return at once;
        /// Dispose releases it.
        /// </summary>
        private void FormulaCalculateMouseMoveTips(Object sender, MouseEventArgs e)
        {
            if (formulaMoveTip != null) return;
            ToolTip Test = new ToolTip();
            Test.AutoPopDelay = 5000;//这个是提示消失的时间
            Test.InitialDelay = 500;//这个是第一次出现提示时间的
            Test.ReshowDelay = 500;//这个是提示框重现的时间
            Test.ShowAlways = true;
            Test.SetToolTip(txt_formula, "价格公式中用p1代表第一个合约，p2代表第二个合约，p3代表第三个合约");
            formulaMoveTip = Test;
        }
        #endregion
        #region 处理事件
        /// <summary>
        /// 显示更多
        /// </summary>
        private void BetterSettingClick(object sender, EventArgs e)
        {
            // Toggles the top4 and top8 panels together. Hiding shrinks the form height by top4's
            // height plus a fixed 149, and showing grows it by the same amount. Example: a
            // 700-pixel form with a 120-pixel top4 becomes 431 when hidden and returns to 700 when
            // shown, provided top4's height is unchanged between clicks.
            if (panel_strategyCreate_topFill_top4.Visible)
            {
                int panel_h = this.Size.Height;
                int panel_w = this.Size.Width;
                int panel_1_h = this.panel_strategyCreate_topFill_top4.Height;
                int panel_2_h = this.panel_strategyCreate_topFill_top8.Height;
                int new_h = panel_h - panel_1_h - 149;
                this.Size = new Size(panel_w, new_h);
                this.panel_strategyCreate_topFill_top4.Visible = false;
                this.panel_strategyCreate_topFill_top8.Visible = false;
            }
            else
            {
                int panel_h = this.Size.Height;
                int panel_w = this.Size.Width;
                int panel_1_h = this.panel_strategyCreate_topFill_top4.Height;
                int panel_2_h = this.panel_strategyCreate_topFill_top8.Height;
                int new_h = panel_h + panel_1_h + 149;
                this.Size = new Size(panel_w, new_h);
                this.panel_strategyCreate_topFill_top4.Visible = true;
                this.panel_strategyCreate_topFill_top8.Visible = true;
            }



        }

        private void panel_strategyCreate_topFill_top9_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion
        #region 服务端处理
        #endregion
        #region 界面初始状态控制
        /// <summary>
        /// On load both extra panels start hidden and the form height drops by both panel heights;
        /// for example, 800 minus 120 and 60 gives 620. BetterSettingClick's first click expands
        /// from this state.
        /// </summary>
        private void FormLoad(object sender, EventArgs e)        
        {
            int panel_h = this.Size.Height;
            int panel_w = this.Size.Width;
            int panel_1_h = this.panel_strategyCreate_topFill_top4.Height;
            int panel_2_h = this.panel_strategyCreate_topFill_top8.Height;
            int new_h = panel_h - panel_1_h - panel_2_h;
            this.Size = new Size(panel_w, new_h);
            this.panel_strategyCreate_topFill_top4.Visible = false;
            this.panel_strategyCreate_topFill_top8.Visible = false;
        }

        #endregion

        #region 初始化 窗体加载


        #endregion
        private void TipsInfo()
        {

        }
        /// <summary>
        /// Creates a new ToolTip on each hover over the difference option, with a subtraction
        /// example. Only zh-CN, zh-TW and en-US set text, so any other language shows no tip.
        /// </summary>
        private void SpreadMouseHover(Object sender, EventArgs e)
        {
            ToolTip Test = new ToolTip();
            Test.AutoPopDelay = 5000;//这个是提示消失的时间
            Test.InitialDelay = 500;//这个是第一次出现提示时间的
            Test.ReshowDelay = 500;//这个是提示框重现的时间
            Test.ShowAlways = true;
            if (GlobalValues.currentLanguage == "zh-CN" ||GlobalValues.currentLanguage == "zh-TW")
            {
                Test.SetToolTip(this.rdo_difference, "价格公式中用p1代表第一个合约，p2代表第二个合约，p3代表第三个合约\n例如:0.9*p1-1.1*p2");
            }
            if (GlobalValues.currentLanguage=="en-US")
            {
                Test.SetToolTip(this.rdo_difference, "In price data,use p1 hold the first instrument,use p2 hold the second instrument,use p3 hold the three instrument,example:0.9*p1-1.1*p2");
            }                       
        }
        /// <summary>
        /// Same pattern for the ratio option, with a division-plus-offset example; languages other
        /// than the three listed get no text.
        /// </summary>
        private void ShangMouseHover(Object sender, EventArgs e)
        {
            ToolTip Test = new ToolTip();
            Test.AutoPopDelay = 5000;//这个是提示消失的时间
            Test.InitialDelay = 500;//这个是第一次出现提示时间的
            Test.ReshowDelay = 500;//这个是提示框重现的时间
            Test.ShowAlways = true;
            if (GlobalValues.currentLanguage == "zh-CN" || GlobalValues.currentLanguage == "zh-TW")
            {
                Test.SetToolTip(this.rdo_parity, "价格公式中用p1代表第一个合约，p2代表第二个合约，p3代表第三个合约\n例如:0.9*p1/(1.1*p2)+1.2");
            }
            if (GlobalValues.currentLanguage == "en-US")
            {
                Test.SetToolTip(this.rdo_parity, "In price data,use p1 hold the first instrument,use p2 hold the second instrument,use p3 hold the three instrument,example:0.9*p1/(1.1*p2)+1.2");
            }
        }



        #region 策略实体转换.
        #endregion

        #region 价格公式中使用说明文字转换
        #endregion

        private void TableLayoutPanel_strategyCreate_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Flips the first row's direction button between the buy and sell labels of the current
        /// language. Any text other than the buy label becomes the buy label, and in a language
        /// other than the three handled the text is left unchanged. GetDetail turns these labels
        /// into 1 or 2.
        /// </summary>
        private void ZdButton_Passive1BuySell_Click(object sender, EventArgs e)
        {
            string language = GlobalValues.currentLanguage;
            if (language == "zh-CN")
            {
                string zhuHeyueoldText = this.zdButton_Passive1BuySell.Text;
                if (zhuHeyueoldText == "买")
                {
                    this.zdButton_Passive1BuySell.Text = "卖";
                }
                else
                {
                    this.zdButton_Passive1BuySell.Text = "买";
                }
            }
            if (language == "en-US")
            {
                string zhuHeyueoldText = this.zdButton_Passive1BuySell.Text;
                if (zhuHeyueoldText == "B")
                {
                    this.zdButton_Passive1BuySell.Text = "S";
                }
                else
                {
                    this.zdButton_Passive1BuySell.Text = "B";
                }
            }
            if (language == "zh-TW")
            {
                string zhuHeyueoldText = this.zdButton_Passive1BuySell.Text;
                if (zhuHeyueoldText == "買")
                {
                    this.zdButton_Passive1BuySell.Text = "賣";
                }
                else
                {
                    this.zdButton_Passive1BuySell.Text = "買";
                }
            }
        }

        /// <summary>
        /// Same toggle for the first passive row's direction button.
        /// </summary>
        private void ZdButton_nagtive1BuySell_Click(object sender, EventArgs e)
        {
            string language = GlobalValues.currentLanguage;
            if (language == "zh-CN")
            {
                string zhuHeyueoldText = this.zdButton_nagtive1BuySell.Text;
                if (zhuHeyueoldText == "买")
                {
                    this.zdButton_nagtive1BuySell.Text = "卖";
                }
                else
                {
                    this.zdButton_nagtive1BuySell.Text = "买";
                }
            }
            if (language == "en-US")
            {
                string zhuHeyueoldText = this.zdButton_nagtive1BuySell.Text;
                if (zhuHeyueoldText == "B")
                {
                    this.zdButton_nagtive1BuySell.Text = "S";
                }
                else
                {
                    this.zdButton_nagtive1BuySell.Text = "B";
                }
            }
            if (language == "zh-TW")
            {
                string zhuHeyueoldText = this.zdButton_nagtive1BuySell.Text;
                if (zhuHeyueoldText == "買")
                {
                    this.zdButton_nagtive1BuySell.Text = "賣";
                }
                else
                {
                    this.zdButton_nagtive1BuySell.Text = "買";
                }
            }

        }

        /// <summary>
        /// Same toggle for the second passive row's direction button.
        /// </summary>
        private void ZdButton_nagtive2BuySell_Click(object sender, EventArgs e)
        {
            string language = GlobalValues.currentLanguage;
            if (language == "zh-CN")
            {
                string zhuHeyueoldText = this.zdButton_nagtive2BuySell.Text;
                if (zhuHeyueoldText == "买")
                {
                    this.zdButton_nagtive2BuySell.Text = "卖";
                }
                else
                {
                    this.zdButton_nagtive2BuySell.Text = "买";
                }
            }
            if (language == "en-US")
            {
                string zhuHeyueoldText = this.zdButton_nagtive2BuySell.Text;
                if (zhuHeyueoldText == "B")
                {
                    this.zdButton_nagtive2BuySell.Text = "S";
                }
                else
                {
                    this.zdButton_nagtive2BuySell.Text = "B";
                }
            }
            if (language == "zh-TW")
            {
                string zhuHeyueoldText = this.zdButton_nagtive2BuySell.Text;
                if (zhuHeyueoldText == "買")
                {
                    this.zdButton_nagtive2BuySell.Text = "賣";
                }
                else
                {
                    this.zdButton_nagtive2BuySell.Text = "買";
                }
            }
        }

        #region 释放
        /// <summary>
        /// Disposes the designer components and the cached formula tooltip. Setting formulaMoveTip
        /// to null keeps a second Dispose call from touching that tooltip again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && formulaMoveTip != null)
            {
                formulaMoveTip.Dispose();
                formulaMoveTip = null;
            }
            base.Dispose(disposing);
        }


        #endregion
    }
}
