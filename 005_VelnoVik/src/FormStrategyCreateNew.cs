/*
 * Builds the window for creating or editing a spread strategy of up to three contract legs: the
 * code box of each leg, the StockInfo resolved for it in tradeDic, and its direction, order type,
 * price tolerance and quantity controls found through controlGroupDic. The public constructor
 * chains to the private one, which wires handlers and runs the Init* setup, and then fills the
 * controls with either defaults or an existing StrategyCombination. When loading a strategy for a
 * month change, each futures leg can be moved to the next contract month, and then the Set
 * button's handler runs. On Load the code tree is built on a background task, and the strategy
 * grid is bound and its current row selected.
 */
using BaseLib;
using CommonClassLib;
using GroupTradeLib;
using FenneLio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormStrategyCreateNew : DummyDoc, FormInterface
    {
        /// <summary>
        /// Returned by GetFromKey so the host can tell this form type apart from others that
        /// implement FormInterface.
        /// </summary>
        public const int FORM_KEY = 1050;

        //用于落单的记录引用类
        Dictionary<ZDTextBoxBack, StockInfo> tradeDic = new Dictionary<ZDTextBoxBack, StockInfo>();

        /// <summary>
        /// Static reference to the most recently constructed instance, assigned in the private
        /// constructor before any Init* step runs.
        /// </summary>
        public static FormStrategyCreateNew CreateStrategyForm;

        /// <summary>
        /// Empty for a new strategy or a month change; otherwise userId + "~" + fCode, which
        /// FormStrategyCreate_Load compares with strategyInfo.fKeyId to preselect the grid row.
        /// </summary>
        string strategyId;
        string currentUserId;
        /// <summary>
        /// Stays -1 until the host calls setAddKey.
        /// </summary>
        public int AddKey = -1;

        StockInfo activeStockInfo = null;
        StockInfo passiveStockInfo = null;
        Dictionary<Control, List<Control>> controlTreeDic = new Dictionary<Control, List<Control>>();
        Dictionary<Control, KeyValuePair<Control, int>> controlLocationDic = new Dictionary<Control, KeyValuePair<Control, int>>();
        /// <summary>
        /// Maps each leg's code text box to its ControlGroup (PictureBox, Direction, OrderType,
        /// PriceTolerance, Quantity); the fill methods walk its keys by index, so the i-th key is
        /// paired with the i-th strategy detail.
        /// </summary>
        Dictionary<ZDTextBoxBack, ControlGroup> controlGroupDic = new Dictionary<ZDTextBoxBack, ControlGroup>();

        private IContainer components;
        private PanelWithCustomBorder panel_strategyCreate_topFill_top1;
        private TreeView treeView_codeList;
        private Label label_strategyCode;
        private ZDTextBoxBack txt_strategyName;
        private Label label_strategyName;
        private ZDTextBoxBack txt_strategyCode;
        private Label label_ContractName;
        private ZDTextBoxBack txt_passive_code;
        private Label label_passive;
        private ZDTextBoxBack txt_active_code;
        private Label label_active;
        private Panel panel_strategyCreate_topFill_top3;
        private ZDRadioButton rdo_parity;
        private ZDRadioButton rdo_difference;
        private Label label_priceFormula;
        private Label label_cj;
        private ZDNumericUpDown zdNumericUpDown2;
        private ZDTextBoxBack txt_passive_cj;
        private ZDNumericUpDown zdNumericUpDown1;
        private ZDTextBoxBack txt_active_cj;
        private ZDButton btn_save;
        private ZDButton btn_add;
        private Panel panel_strategyCreate_topFill_top2;
        private RadioButtonEx rdo_2;
        private RadioButtonEx rdo_1;
        private Label label_triggerMode;
        private ZDCheckBoxEX chk_3;
        private Label label_msg7;
        private ZDCheckBoxEX chk_1;
        private Label label_msg8;
        private ZDCheckBoxEX chk_enable;
        private ZDNumericUpDown zdNumericUpDown3;
        private ZDTextBoxBack txt_safeDeep;
        private ZDCheckBoxEX chk_2;
        private ZDButton btn_cancel;
        private ZDButton btn_changeMonth;
        private PanelWithCustomBorder panel_strategyCreate_topFill_top4;
        private Panel panel_strategyCreate_topFill_top8;
        private ZDButton btn_insertFormula;
        private ZDTextBoxBack txt_formula;
        private PanelWithCustomBorder panel_topLeft2;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private PanelWithCustomBorder panel_top;
        private Panel panel_strategyCreate_bottom;
        private PanelWithCustomBorder panel_topFill;
        private DoubleBufferDataGridView dgv_StrategyList;
        private Label label_strategyNameSeted;
        private Label label_msg3;
        private ZDTextBoxBack txt_maxOrderNum;
        private Label label_msg2;
        private ZDTextBoxBack txt_minChange;
        private Label label_msg1;
        private ZDComboBox comboBox_triggerMode_1;
        private Label label_mode;
        private ZDComboBox comboBox_OrderType_TradeStrategy_2;
        private ZDComboBox comboBox_OrderType_TradeStrategy_1;
        private Label label_type;
        private Label label_direction_passive;
        private Label label_direction_active;
        private ZDTextBoxBack txt_active_lot;
        private ZDNumericUpDown zdNumericUpDown4;
        private ZDTextBoxBack txt_passive_lot;
        private Label label_hands;
        private ZDNumericUpDown zdNumericUpDown5;
        private ZDNumericUpDown zdNumericUpDown6;
        private ZDTextBoxBack txt_SuportQuantity;
        private ZDNumericUpDown zdNumericUpDown7;
        private ZDTextBoxBack txt_mainRange;
        private ZDNumericUpDown zdNumericUpDown13;
        private ZDTextBoxBack txt_autoZhiSunPingZhuDongDots;
        private ZDNumericUpDown zdNumericUpDown14;
        private ZDTextBoxBack txt_autoZhiSunZhuiBeiDongDots;
        private ZDNumericUpDown zdNumericUpDown15;
        private ZDTextBoxBack txt_autoZhiSunDot;
        private ZDCheckBoxEX chk_6;
        private RadioButtonEx rdo_4;
        private RadioButtonEx rdo_3;
        private ZDNumericUpDown zdNumericUpDown12;
        private ZDTextBoxBack txt_autoPingZhuDongDots;
        private ZDNumericUpDown zdNumericUpDown11;
        private ZDTextBoxBack txt_autoZhuiBeiDongDots;
        private Label label15;
        private ZDNumericUpDown zdNumericUpDown10;
        private ZDTextBoxBack txt_autoGuaDanSeconds;
        private ZDCheckBoxEX chk_5;
        private Label label_msg12;
        private ZDNumericUpDown zdNumericUpDown9;
        private ZDTextBoxBack txt_manualZhuiDanBeyondNum;
        private Label label_msg10;
        private ZDNumericUpDown zdNumericUpDown8;
        private ZDTextBoxBack txt_manualPingZhuDongBeyondNum;
        private Label label_msg9;
        private ZDCheckBoxEX chk_4;
        private ZDTextBoxBack txt_passive2_lot;
        private ZDNumericUpDown zdNumericUpDown19;
        private Label label_direction_passive2;
        private ZDComboBox comboBox_OrderType_TradeStrategy_3;
        private PictureBox pictureBox3;
        private Label label_passive2;
        private ZDTextBoxBack txt_passive_code2;
        private ZDTextBoxBack txt_passive2_cj;
        private ZDNumericUpDown zdNumericUpDown20;
        private ZDButton btn_direction;
        private TableLayoutPanel tableLayoutPanel_strategyCreate;
        private ZDNumericUpDown zdNumericUpDown21;
        private Panel panel_strategyCreate_topFill_top5;
        private Panel panel_strategyCreate_topFill_top6;
        private Panel panel_strategyCreate_topFill_top7;
        private PanelWithCustomBorder panel_strategyCreate_topFill_top9;
        private PanelWithCustomBorder panelWithCustomBorder2;
        private Label label_doubleSelected;
        private Label label_showMsg;
        private ZDButton btn_Set;
        private Label label_SetingsBetter;
        private Label label_MATH;

        /// <summary>
        /// Shared by the public constructor; any exception is logged and the remaining setup steps
        /// in the try block are skipped.
        /// </summary>
        private FormStrategyCreateNew()
        {
            try
            {
                InitializeComponent();
                // The same handler serves both the checked and read-only changes, so the two
                // labels' colours follow either state of chk_4.
                chk_4.CheckedChanged += Chk_4_CheckedChanged;
                chk_4.ReadOnlyChanged += Chk_4_CheckedChanged;

                txt_strategyName.textBox.ImeMode = ImeMode.NoControl;


                // Set before the Init* calls so the static reference is already in place while
                // they run.
                CreateStrategyForm = this;
                winlanguage = GlobalValues.currentLanguage;
                InitControlRelationConfig();
                InitTradeDic();
                InitControlTree();
                InitControlGroupDic();
                InitControlLocationDic();
                ChangeControlLocation();

                // All three arrow pictures take the same "pictureBox1.Image" resource, read from
                // FormStrategyCreate's resources rather than this form's.
                var resources = new ComponentResourceManager(typeof(FormStrategyCreate));
                pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
                pictureBox2.Image = (Image)resources.GetObject("pictureBox1.Image");
                pictureBox3.Image = (Image)resources.GetObject("pictureBox1.Image");
                GlobalFunctions.SetComBoboxWith(comboBox_triggerMode_1, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Registers the three leg code boxes with no StockInfo yet; Dictionary.Add throws on a
        /// duplicate key, and that exception is logged.
        /// </summary>
        private void InitTradeDic()
        {
            try
            {
                tradeDic.Add(txt_active_code, null);
                tradeDic.Add(txt_passive_code, null);
                tradeDic.Add(txt_passive_code2, null);
            }
            catch (Exception ex)
            {

                BaseLib.GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// While chk_4.CheckedEnable is true the two labels use the normal font colour; otherwise
        /// they use the menu font colour darkened by 0.3.
        /// </summary>
        private void Chk_4_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chk_4.CheckedEnable)
                {
                    label_msg10.ForeColor = GlobalValues.MainFontColor;
                    label_msg9.ForeColor = GlobalValues.MainFontColor;
                }
                else
                {
                    label_msg10.ForeColor = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3f);
                    label_msg9.ForeColor = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3f);

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A null strategy fills the controls with defaults for a new strategy; any other strategy
        /// is loaded, and with isChangeMonth its legs may be rolled forward.
        /// </summary>
        public FormStrategyCreateNew(StrategyCombination strategy, bool isChangeMonth = false) : this()
        {
            if (strategy == null)
            {
                InitControlDefaultValue();
                return;
            }
            InitControlValue(strategy, isChangeMonth);

        }

        private void FormStrategyCreate_Load(object sender, EventArgs e)
        {
            try
            {
                SetControlColor();

                // The contract tree is built off the UI thread and only added to treeView_codeList
                // through Invoke, because WinForms controls must be touched on the thread that
                // created them.
                Task task = new Task(() =>
                {
                    // Starts with no flags; Futures is added only when a futures user is set and
                    // strategies are allowed, and FuturesInner only when an inner-futures user
                    // exists, so the tree can end up with neither.
                    TradeType type = 0;
                    if (!BaseLib.GlobalFunctions.isNull(GlobalValues.CurrentUserFutures) && GlobalValues.canUseStrategyFlag)
                    {
                        type = type | TradeType.Futures;
                    }
                    if (!GlobalValues.CurrentUserFuturesInner.IsNull())
                    {
                        type = type | TradeType.FuturesInner;
                    }
                    List<TreeNode> listTreeNode = GlobalFunctions.GetTreeNodeList(type);
                    this.Invoke(new Action(() =>
                    {
                        treeView_codeList.Nodes.AddRange(listTreeNode.ToArray());
                    }));
                });
                task.Start();

                initDataGridView();

                // Only entries that have strategyInfo are shown; ToList gives the grid a separate
                // list, so later changes to StrategyMarketDataList do not reach this binding.
                var strategyList = GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo != null).ToList();
                this.dgv_StrategyList.DataSource = strategyList;
                if (!GlobalFunctions.isNull(strategyId))
                {
                    // If no row matches strategyId, IndexOf returns -1 and the range check below
                    // skips the selection.
                    var dataStrategy = strategyList.FirstOrDefault(x => x.strategyInfo.fKeyId == strategyId);
                    var index = strategyList.IndexOf(dataStrategy);
                    if (index >= 0 && strategyList.Count > index)
                    {
                        this.dgv_StrategyList.Rows[index].Selected = true;
                    }
                }

                // Attached after the initial values are set, so filling the form does not trigger
                // this colour update.
                this.chk_enable.CheckedChanged += Chk_enable_CheckedChanged;

                if (GlobalValues.ZDToolTip.IsNeddTip)
                {
                    //加载按钮提示
                    BindControlTip();
                }
                this.FormClosing += FormStrategyCreate_FormClosing;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unregisters this form's tooltips from the shared ZDToolTip when the window closes.
        /// </summary>
        private void FormStrategyCreate_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalValues.ZDToolTip.Remove(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Greys or restores the trigger-mode labels together, using the same two colours as
        /// Chk_4_CheckedChanged.
        /// </summary>
        private void Chk_enable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var color = chk_enable.Checked ? GlobalValues.MainFontColor : GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3f);

                label_triggerMode.ForeColor = color;
                label_msg7.ForeColor = color;
                label_msg8.ForeColor = color;
                label_msg12.ForeColor = color;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void SendInfoToFrom(InfoData obj)
        {
        }
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }


        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Resets the form for a new strategy: empty code and name, difference pricing with formula
        /// "p1-p2", and every leg cleared and unlinked from any contract.
        /// </summary>
        private void InitControlDefaultValue()
        {
            try
            {
                this.strategyId = "";
                this.txt_strategyCode.Text = "";
                this.txt_strategyName.Text = "";
                this.rdo_difference.Checked = true;
                // The parity option is always set to the opposite of the difference option.
                this.rdo_parity.Checked = !rdo_difference.Checked;
                this.txt_formula.Text = "p1-p2";
                this.txt_minChange.Text = "";
                this.txt_maxOrderNum.Text = "";
                this.comboBox_triggerMode_1.SelectedIndex = 0;
                this.txt_SuportQuantity.Text = "";
                this.txt_safeDeep.Text = "";
                this.txt_mainRange.Text = "";

                // The two manual limits start at 5, two auto dot fields start at "0", and the
                // remaining fields start empty.
                this.txt_manualZhuiDanBeyondNum.Text = "5";
                this.txt_manualPingZhuDongBeyondNum.Text = "5";
                this.txt_autoGuaDanSeconds.Text = "";
                this.txt_autoZhuiBeiDongDots.Text = "0";
                this.txt_autoPingZhuDongDots.Text = "";
                this.txt_autoZhiSunDot.Text = "";
                this.txt_autoZhiSunZhuiBeiDongDots.Text = "0";
                this.txt_autoZhiSunPingZhuDongDots.Text = "";



                // The first leg group defaults to buy and every later group to sell, each with
                // quantity 1 and the first order type.
                for (int i = 0; i < controlGroupDic.Count; i++)
                {
                    var key = controlGroupDic.Keys.ToList()[i];
                    var value = controlGroupDic[key];

                    key.Text = "";

                    value.PictureBox.Visible = true;
                    value.Direction.Text = i == 0 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    value.OrderType.SelectedIndex = 0;
                    value.PriceTolerance.Text = "";
                    value.Quantity.Text = "1";

                    // Clears the leg's resolved contract so no earlier selection stays linked to
                    // the empty code box.
                    tradeDic[key] = null;
                }


                // A new strategy is always editable.
                SetControlEnabled(true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Copies a stored strategy into the controls. changeResult decides at the end whether the
        /// fields are editable, and noticeFlag controls whether the filled-order confirmation is
        /// shown.
        /// </summary>
        private void InitControlValue(StrategyCombination strategy, bool isChangeMonth = false, bool noticeFlag = true)
        {
            try
            {
                this.label_showMsg.Text = "";
                if (strategy == null)
                {
                    return;
                }

                // For a month change the result stays true and strategyId is cleared, so the
                // loaded strategy is edited as a new one.
                var changeResult = isChangeMonth;

                if (isChangeMonth)
                {
                    this.strategyId = "";

                }
                else
                {
                    this.strategyId = strategy.userId + "~" + strategy.fCode;

                    // If the strategy cannot be modified, a message is shown, but the values are
                    // still filled in and only the controls are disabled at the end.
                    changeResult = GlobalFunctions.CanModifyStrategy(strategy.fCode);

                    if (!changeResult)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100522"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    }
                    else if (noticeFlag)
                    {
                        // Sums zhudongFilledNum over this strategy's orders; for example, fills of
                        // 2 and 0 give 2 > 0, so the user must confirm, with Cancel as the default
                        // button, and any answer except OK leaves the form read-only.
                        if (GlobalValues.WeiTuoDataListStrategy.Where(x => x.code == strategy.fCode).Sum(x => x.zhudongFilledNum) > 0)
                        {
                            changeResult = MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100657"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK;

                        }
                    }
                }

                this.txt_strategyCode.Text = strategy.fCode;
                this.txt_strategyName.Text = strategy.fName;
                // A priceTypeReal of 1 selects the difference formula; any other value selects
                // parity.
                this.rdo_difference.Checked = strategy.priceTypeReal == 1;
                this.rdo_parity.Checked = !rdo_difference.Checked;
                this.txt_minChange.Text = strategy.minChangePrice.ToString();
                this.txt_maxOrderNum.Text = strategy.maxNum.ToString();
                // triggerMethod is 1-based and the combo index 0-based, so a triggerMethod of 1
                // selects index 0.
                this.comboBox_triggerMode_1.SelectedIndex = strategy.triggerMethod - 1;
                this.txt_SuportQuantity.Text = strategy.SuportQuantity.ToString();
                this.txt_safeDeep.Text = strategy.safeDeep.ToString();
                this.txt_mainRange.Text = strategy.mainRange.ToString();

                this.txt_manualZhuiDanBeyondNum.Text = strategy.manualZhuiDanBeyondNum.ToString();
                this.txt_manualPingZhuDongBeyondNum.Text = strategy.manualPingZhuDongBeyondNum.ToString();
                this.txt_autoGuaDanSeconds.Text = strategy.autoGuaDanSeconds.ToString();
                // The dot fields use the strategy's *Display string properties rather than
                // ToString of a number.
                this.txt_autoZhuiBeiDongDots.Text = strategy.autoZhuiBeiDongDotsDisplay;
                this.txt_autoPingZhuDongDots.Text = strategy.autoPingZhuDongDotsDisplay;
                this.txt_autoZhiSunDot.Text = strategy.autoZhiSunDot.ToString();
                this.txt_autoZhiSunZhuiBeiDongDots.Text = strategy.autoZhiSunZhuiBeiDongDotsDisplay;
                this.txt_autoZhiSunPingZhuDongDots.Text = strategy.autoZhiSunPingZhuDongDotsDisplay;

                // The second OrderBy becomes the primary key, so details are ordered by indexNo,
                // and because the sort is stable, ties keep their order by model.
                var selfList = strategy.selfList.OrderBy(x => x.model).OrderBy(x => x.indexNo).ToList();
                // More details than leg groups is logged, and only the first controlGroupDic.Count
                // details are shown.
                if (strategy.selfList.Count > controlGroupDic.Count)
                {
                    GlobalFunctions.logOperation("明细数据错误");
                    selfList = selfList.Take(controlGroupDic.Count).ToList();
                }

                bool autoMonthFlag = false;
                for (int i = 0; i < selfList.Count; i++)
                {
                    var item = selfList[i];
                    var control = controlGroupDic.Keys.ToList()[i];
                    var controlValue = controlGroupDic[control];
                    // The contract is first resolved from the stored detail; in a month change it
                    // may be replaced below by the next contract.
                    tradeDic[control] = GlobalFunctions.getStockInfoByStrategyDetailInfo(item);

                    control.Text = item.code;

                    // A direct value of 1 shows buy, and any other value shows sell; priceType is
                    // 1-based like triggerMethod.
                    controlValue.Direction.Text = item.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    controlValue.OrderType.SelectedIndex = item.priceType - 1;
                    controlValue.PriceTolerance.Text = item.priceTolerance.ToString();
                    controlValue.Quantity.Text = item.quantity.ToString();

                    if (isChangeMonth)
                    {
                        var heyue = GlobalFunctions.getContractInfoByStrategyDetailDef(item);

                        if (heyue != null)
                        {
                            // For futures (codeType "1") and inner futures ("2"), picks the
                            // contract of the same commodity with a different code and a larger
                            // parsed FContractNo, taking the first by FContractNo order; for
                            // example, from "2405", the candidates "2406" and "2409" give "2406".
                            if (item.codeType == "1")
                            {
                                heyue = GlobalValues.ContractListFutures
                                .Where(x => x.FCommodityNo == heyue.FCommodityNo && x.code != heyue.code && GlobalFunctions.PaseInt(x.FContractNo) > GlobalFunctions.PaseInt(heyue.FContractNo))
                                .OrderBy(x => x.FContractNo).FirstOrDefault();
                            }
                            else if (item.codeType == "2")
                            {
                                heyue = GlobalValues.ContractListFuturesInner
                                .Where(x => x.FCommodityNo == heyue.FCommodityNo && x.code != heyue.code && GlobalFunctions.PaseInt(x.FContractNo) > GlobalFunctions.PaseInt(heyue.FContractNo))
                                .OrderBy(x => x.FContractNo).FirstOrDefault();
                            }

                            // For codeType "3" no search is done, so the contract found from the
                            // detail is kept and resolved as spot gold; when the search finds
                            // nothing, heyue is null and the leg keeps its stored contract.
                            if (heyue != null)
                            {
                                if (item.codeType == "3")
                                {
                                    tradeDic[control] = GlobalFunctions.getStockInfoSpotGold(heyue.code);
                                }
                                else if (item.codeType == "1")
                                {
                                    tradeDic[control] = GlobalFunctions.getStockInfoFutures(heyue.code);
                                }
                                else if (item.codeType == "2")
                                {
                                    tradeDic[control] = GlobalFunctions.getStockInfoFuturesInner(heyue.code);
                                }
                                control.Text = heyue.code;
                                // Set whenever a leg's code is replaced, so the Set handler runs
                                // once after all legs are filled.
                                autoMonthFlag = true;
                            }
                        }
                    }
                }

                // Leg groups that have no detail are emptied and unlinked, and their direction is
                // copied from the last detail shown.
                for (int i = selfList.Count; i < controlGroupDic.Count; i++)
                {
                    var item = selfList[i - 1];
                    var control = controlGroupDic.Keys.ToList()[i];
                    var controlValue = controlGroupDic[control];

                    control.Text = "";
                    controlValue.Direction.Text = item.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    controlValue.OrderType.SelectedIndex = 0;
                    controlValue.PriceTolerance.Text = "";
                    controlValue.Quantity.Text = "";

                    tradeDic[control] = null;
                }

                if (autoMonthFlag)
                {
                    // Called with null sender and arguments, after every leg's code and tradeDic
                    // entry have been updated.
                    btn_Set_Click(null, null);
                }
                // The stored formula is written after the legs and after the Set handler, so it is
                // what the box shows when loading ends.
                this.txt_formula.Text = strategy.priceFormula;


                // Enables the fields only when editing is allowed and confirmed, or when the load
                // is a month change.
                this.SetControlEnabled(changeResult);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
