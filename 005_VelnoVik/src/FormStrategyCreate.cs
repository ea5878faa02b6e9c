/*
 * Form for creating a multi-leg strategy, editing an existing one, or rolling its contracts to a
 * later month. The private constructor builds the designer controls, registers the instance in a
 * static field and runs the Init steps that fill tradeDic and the control tree, group and location
 * maps before relaying the controls; the public constructor then fills the fields with defaults or
 * from a StrategyCombination. tradeDic and controlGroupDic share the same leg code boxes as keys,
 * so each leg slot has its product and its direction, order type, tolerance and quantity controls.
 * On load, a background task builds the contract tree and hands it to the UI thread, while the
 * strategy grid is bound and the current strategy's row is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using System.Threading.Tasks;

namespace VelnoVik
{
    /// <summary>
    /// 策略
    /// </summary>
    public partial class FormStrategyCreate : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        #region 初始化、属性变量

        #region 属性变量
        /// <summary>
        /// 窗体key
        /// </summary>
        public const int FORM_KEY = 1050;
        /// <summary>
        /// Only stores the value; AddKey stays -1 until this is called.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
        public int AddKey = -1;
      

        /// <summary>
        /// Keys are the three leg code boxes added by InitTradeDic; a value is the selected
        /// product, or null while that slot is empty. The loaders overwrite values through the
        /// indexer and never add or remove keys, so the key set stays fixed after construction.
        /// </summary>
        private Dictionary<ZDTextBoxBack, StockInfo> tradeDic = new Dictionary<ZDTextBoxBack, StockInfo>();
        /// <summary>
        /// Parent-to-children control map, filled by InitControlTree during construction.
        /// </summary>
        private Dictionary<Control, List<Control>> controlTreeDic = new Dictionary<Control, List<Control>>();
        /// <summary>
        /// Maps a control to a pair of another control and an integer; filled by
        /// InitControlLocationDic just before ChangeControlLocation runs in the constructor.
        /// </summary>
        private Dictionary<Control, KeyValuePair<Control, int>> controlLocationDic = new Dictionary<Control, KeyValuePair<Control, int>>();
        /// <summary>
        /// A key's position in the key list decides its leg. In the default loader index 0 gets the
        /// buy direction and every later slot gets sell, and InitControlValue pairs legDetails[i]
        /// with the i-th key. The loops rely on Keys.ToList() returning the same order on every
        /// call.
        /// </summary>
        private Dictionary<ZDTextBoxBack, ControlGroup> controlGroupDic = new Dictionary<ZDTextBoxBack, ControlGroup>();
     
        /// <summary>
        /// 当前选择的策略编码
        /// </summary>
        private string strategyId;
        /// <summary>
        /// 当前交易账户编码
        /// </summary>
        private string currentUserId;
        /// <summary>
        /// 当前主动腿交易商品
        /// </summary>
        private StockInfo activeStockInfo;
        /// <summary>
        /// 当前被动腿交易商品
        /// </summary>
        private StockInfo passiveStockInfo;

        /// <summary>
        /// 商品交易时间段
        /// </summary>
        private Dictionary<StockInfo, List<CommodityTradeTimeInfo>> m_commodityTradeTimeDic = new Dictionary<StockInfo, List<CommodityTradeTimeInfo>>();
        #endregion

        #region 声明及初始化

        /// <summary>
        /// 策略词库定义窗体
        /// </summary>
        public static FormStrategyCreate CreateStrategyForm;
        /// <summary>
        /// Designer-created controls; txt_active_code, txt_passive_code and txt_passive_code2 are
        /// the leg code boxes keyed in tradeDic.
        /// </summary>
        private IContainer components = null;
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
        private ZDButton btn_Set;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Label label_showMsg;
        private PanelWithCustomBorder panel_top;
        private Panel panel_strategyCreate_bottom;
        private Panel panel_topLeft1;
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
        private Label label_formulaDesc;
        private Label label3;
        private PanelWithCustomBorder panel_strategyCreate_topFill_top9;
        private PanelWithCustomBorder panelWithCustomBorder2;
        private Label label_doubleSelected;
        private Label label_example;

        /// <summary>
        /// Reached only through the public constructor's this() call. InitializeComponent must come
        /// first because every later step uses the designer controls. Any exception is logged and
        /// the form is kept, possibly with only some dictionaries filled.
        /// </summary>
        private FormStrategyCreate()
        {
            try
            {
                InitializeComponent();
                // One handler serves both events, so the two labels are recoloured whether chk_4
                // changes its check state or its read-only state.
                this.chk_4.CheckedChanged += new EventHandler(Chk_4_CheckedChanged);
                this.chk_4.ReadOnlyChanged += new EventHandler(Chk_4_CheckedChanged);

                this.txt_strategyName.textBox.ImeMode = ImeMode.NoControl;

                // A second form replaces the first in this static field.
                CreateStrategyForm = this;
                base.winlanguage = GlobalValues.currentLanguage;
                InitControlRelationConfig();
                InitTradeDic();
                InitControlTree();
                InitControlGroupDic();
                InitControlLocationDic();
                // Runs after InitControlLocationDic, since that step fills controlLocationDic.
                ChangeControlLocation();

                GlobalFunctions.SetComBoboxWith(this.comboBox_triggerMode_1, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reads chk_4.CheckedEnable instead of Checked, so the colour follows the control's
        /// combined enabled state rather than the tick alone.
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
                    // The disabled colour is the menu font colour passed through ChangeColor with
                    // -0.3; the same expression is used in Chk_enable_CheckedChanged.
                    label_msg10.ForeColor = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, (float)-0.3);
                    label_msg9.ForeColor = GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, (float)-0.3);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 构造函数，创建策略时，传null，修改时，传入原策略基本信息
        /// </summary>
        /// <param name="strategy">原策略基本信息</param>
        /// <param name="isChangeMonth">是否换月</param>
        public FormStrategyCreate(StrategyCombination strategy, bool isChangeMonth = false) : this()
        {
            // Null means a new strategy and loads defaults; otherwise the fields come from the
            // given strategy, and isChangeMonth selects the month-roll path.
            if (strategy == null)
            {
                InitControlDefaultValue();
            }
            else
            {
                InitControlValue(strategy, isChangeMonth);
            }
        }
        #endregion

        #region FormEvents

        private void FormStrategyCreate_Load(object sender, EventArgs e)
        {
            try
            {
                // Colours are set before any data is bound.
                SetControlColor();

                // The node list is built on a pool thread, and only AddRange is marshalled back
                // with Invoke, because the TreeView may be touched only on the UI thread. If
                // neither flag is added, type stays None and is still passed to GetTreeNodeList.
                Task task = new Task(() =>
                {
                    TradeType type = TradeType.None;
                    // Futures contracts need both a current futures user and canUseStrategyFlag,
                    // while inner futures need only a current inner futures user.
                    if (!GlobalFunctions.isNull(GlobalValues.CurrentUserFutures) && GlobalValues.canUseStrategyFlag)
                    {
                        type = type | TradeType.Futures;
                    }
                    if (!GlobalValues.CurrentUserFuturesInner.IsNull())
                    {
                        type = type | TradeType.FuturesInner;
                    }
                    var listTreeNode = GlobalFunctions.GetTreeNodeList(type);
                    this.Invoke(new Action(() =>
                    {
                        this.treeView_codeList.Nodes.AddRange(listTreeNode.ToArray());
                    }));
                });
                // Started and not awaited: Load goes on binding the grid, and the tree nodes
                // appear later when the Invoke runs.
                task.Start();


                initDataGridView();

                // Only entries with a strategyInfo are bound, which lets the lookup below read
                // x.strategyInfo.fKeyId without a null check.
                var strategies = GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo != null).ToList();
                this.dgv_StrategyList.DataSource = strategies;
                if (!GlobalFunctions.isNull(strategyId))
                {
                    // With no match FirstOrDefault gives null and IndexOf(null) gives -1, because
                    // the list holds no null items, so the selection is skipped.
                    var dataInfo = strategies.FirstOrDefault(x => x.strategyInfo.fKeyId == strategyId);
                    var index = strategies.IndexOf(dataInfo);
                    if (index >= 0 && strategies.Count > index)
                    {
                        this.dgv_StrategyList.Rows[index].Selected = true;
                    }
                }

                // Attached only in Load, so changes to chk_enable made earlier, such as during
                // constructor loading, do not recolour the labels.
                this.chk_enable.CheckedChanged += Chk_enable_CheckedChanged;

                // Tooltips are bound only when ZDToolTip asks for them; the FormClosing handler
                // below removes this form from ZDToolTip again.
                if (GlobalValues.ZDToolTip.IsNeddTip)
                {
                    BindControlTip();
                }
                this.FormClosing += FormStrategyCreate_FormClosing;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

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
        /// 启用改变事件
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void Chk_enable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // One colour is computed from the check state and applied to all four labels that
                // describe the enabled settings.
                Color color = this.chk_enable.Checked ? GlobalValues.MainFontColor : GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, (float)-0.3);
                this.label_triggerMode.ForeColor = color;
                this.label_msg7.ForeColor = color;
                this.label_msg8.ForeColor = color;
                this.label_msg12.ForeColor = color;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion
        #endregion

        #region Funtcions

        /// <summary>
        /// 返回key
        /// </summary>
        /// <returns></returns>
        public int GetFromKey()
        {
            // Returns the constant 1050 no matter what AddKey holds.
            return FormStrategyCreate.FORM_KEY;
        }

        /// <summary>
        /// 初始化窗体数据
        /// </summary>
        private void InitControlDefaultValue()
        {
            // Resets every field for a new strategy and clears strategyId, so Load selects no grid
            // row.
            try
            {
                strategyId = "";
                label_showMsg.Text = "";
                txt_strategyCode.Text = "";
                txt_strategyName.Text = "";
                // Difference pricing is the default; parity is always set to the opposite, so
                // exactly one radio is on.
                rdo_difference.Checked = true;
                rdo_parity.Checked = !rdo_difference.Checked;
                // Default formula is "p1-p2"; label3 shows a sample weighted formula as guidance.
                txt_formula.Text = "p1-p2";
                label3.Text = "0.9*p1-1.1*p2+1.2";
                txt_minChange.Text = "";
                txt_maxOrderNum.Text = "";
                comboBox_triggerMode_1.SelectedIndex = 0;
                txt_SuportQuantity.Text = "";
                txt_safeDeep.Text = "";
                txt_mainRange.Text = "";

                //手动追挂
                txt_manualZhuiDanBeyondNum.Text = "5";//手动挂单
                txt_manualPingZhuDongBeyondNum.Text = "5";//手动挂单

                txt_autoGuaDanSeconds.Text = "";//等待时间
                // The follow-side dot fields start at "0" while the matching close-side fields
                // start empty.
                txt_autoZhuiBeiDongDots.Text = "0";//追挂 点数
                txt_autoPingZhuDongDots.Text = "";//追挂 点数
                txt_autoZhiSunDot.Text = "";//追损 点数
                txt_autoZhiSunZhuiBeiDongDots.Text = "0";//追损 点数
                txt_autoZhiSunPingZhuDongDots.Text = "";//追损 点数
                // For each leg slot: clear the code, show its picture, set buy for the first slot
                // and sell for the rest, select the first order type, clear tolerance, set
                // quantity to 1 and drop any product from tradeDic.
                for (int i = 0; i < this.controlGroupDic.Count; i++)
                {
                    ZDTextBoxBack tr = this.controlGroupDic.Keys.ToList()[i];
                    ControlGroup crt = this.controlGroupDic[tr];
                    tr.Text = "";
                    crt.PictureBox.Visible = true;
                    crt.Direction.Text = i == 0 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    crt.OrderType.SelectedIndex = 0;
                    crt.PriceTolerance.Text = "";
                    crt.Quantity.Text = "1";
                    this.tradeDic[tr] = null;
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
        /// 初始化窗体数据
        /// </summary>
        private void InitControlValue(StrategyCombination strategy, bool isChangeMonth = false,bool noticeFlag=true)
        {
            // noticeFlag defaults to true; passing false skips the filled-quantity confirmation
            // below.
            try
            {
                label_showMsg.Text = "";
                if (strategy == null) { return; }

                // Month roll starts editable and skips both the modify check and the confirmation,
                // because the rolled strategy is handled like a new one.
                var canChange = isChangeMonth;

                if (isChangeMonth)
                {
                    // Clearing the id keeps Load from selecting the old strategy's row.
                    strategyId = "";
                }
                else
                {
                    // Example: userId "U1" and fCode "S01" give "U1~S01", the form Load compares
                    // with fKeyId.
                    this.strategyId = strategy.userId + "~" + strategy.fCode;
                    canChange = GlobalFunctions.CanModifyStrategy(strategy.fCode);
                    // When the strategy cannot be modified, a message is shown and the fields are
                    // still filled, but SetControlEnabled(false) at the end locks them.
                    if (!canChange)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100522"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    }
                    else
                    {


                        if (noticeFlag)
                        {
                            // Sums zhudongFilledNum over strategy orders with this code; for
                            // example, orders with 2 and 3 filled give 5. Any positive total asks
                            // OK/Cancel with Cancel as default, and only OK keeps the form
                            // editable.
                            var dqFilledNum = GlobalValues.WeiTuoDataListStrategy.Where(x => x.code == strategy.fCode).Sum(x => x.zhudongFilledNum);
                            if (dqFilledNum > 0)
                            {
                                canChange = MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100657"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK;
                            }
                        }
                    }
                }

                txt_strategyCode.Text = strategy.fCode;
                txt_strategyName.Text = strategy.fName;
                // priceTypeReal 1 selects difference pricing; any other value selects parity.
                rdo_difference.Checked = strategy.priceTypeReal == 1;
                rdo_parity.Checked = !rdo_difference.Checked;
                txt_minChange.Text = strategy.minChangePrice.ToString();
                txt_maxOrderNum.Text = strategy.maxNum.ToString();
                // triggerMethod is 1-based, so 1 selects index 0; priceType below follows the same
                // rule.
                comboBox_triggerMode_1.SelectedIndex = strategy.triggerMethod - 1;
                txt_SuportQuantity.Text = strategy.SuportQuantity.ToString();
                txt_safeDeep.Text = strategy.safeDeep.ToString();
                txt_mainRange.Text = strategy.mainRange.ToString();

                //手动追挂
                txt_manualZhuiDanBeyondNum.Text = strategy.manualZhuiDanBeyondNum.ToString();//手动挂单
                txt_manualPingZhuDongBeyondNum.Text = strategy.manualPingZhuDongBeyondNum.ToString();//手动挂单

                txt_autoGuaDanSeconds.Text = strategy.autoGuaDanSeconds.ToString();//等待时间
                this.txt_autoZhuiBeiDongDots.Text = strategy.autoZhuiBeiDongDotsDisplay;//追挂　点数
                this.txt_autoPingZhuDongDots.Text = strategy.autoPingZhuDongDotsDisplay;//追挂　点数
                txt_autoZhiSunDot.Text = strategy.autoZhiSunDot.ToString();//追损　点数
                txt_autoZhiSunZhuiBeiDongDots.Text = strategy.autoZhiSunZhuiBeiDongDotsDisplay;//追损 点数
                txt_autoZhiSunPingZhuDongDots.Text = strategy.autoZhiSunPingZhuDongDotsDisplay;//追损 点数
                //编号排序
                var legDetails = strategy.selfList.OrderBy(x => x.model).OrderBy(x => x.indexNo).ToList();
                // Extra details beyond the number of control groups are logged and dropped, so the
                // loop never indexes past the key list.
                if (strategy.selfList.Count > this.controlGroupDic.Count)
                {
                    GlobalFunctions.logOperation("明细数据错误");
                    legDetails = legDetails.Take(this.controlGroupDic.Count).ToList();
                }

                // Set when at least one leg is moved to another contract, and used to run the Set
                // handler once after all legs are done.
                var changeSelected = false;

                for (int i = 0; i < legDetails.Count; i++)
                {
                    StrategyDetailDef detail = legDetails[i];

                    ZDTextBoxBack tr = this.controlGroupDic.Keys.ToList()[i];
                    ControlGroup crt = this.controlGroupDic[tr];

                    // The leg's product comes from its detail first; the month-roll branch may
                    // replace it.
                    this.tradeDic[tr] = GlobalFunctions.getStockInfoByStrategyDetailInfo(detail);
                    tr.Text = detail.code;
                    crt.Direction.Text = detail.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    crt.OrderType.SelectedIndex = detail.priceType - 1;
                    crt.PriceTolerance.Text = detail.priceTolerance.ToString();
                    crt.Quantity.Text = detail.quantity.ToString();
                    if (isChangeMonth)
                    {
                        // heyue starts as the leg's current contract and, for code types 1 and 2,
                        // is replaced by the next one.
                        UseContract heyue = GlobalFunctions.getContractInfoByStrategyDetailDef(detail);
                        if (heyue != null)
                        {
                            //获取当前商品近月合约 换月功能
                            if (detail.codeType == "1")
                            {
                                // Among futures contracts of the same commodity with a different
                                // code and a larger FContractNo when parsed as an integer, takes
                                // the first by string order of FContractNo. Example: current
                                // "2405" with candidates "2406" and "2409" gives "2406".
                                heyue = GlobalValues.ContractListFutures.Where(x => x.FCommodityNo == heyue.FCommodityNo
                                && x.code != heyue.code
                                && GlobalFunctions.PaseInt(x.FContractNo) > GlobalFunctions.PaseInt(heyue.FContractNo))
                               .OrderBy(x => x.FContractNo).FirstOrDefault();
                            }
                            else if (detail.codeType == "2")
                            {
                                heyue = GlobalValues.ContractListFuturesInner.Where(x => x.FCommodityNo == heyue.FCommodityNo
                                && x.code != heyue.code
                                && GlobalFunctions.PaseInt(x.FContractNo) > GlobalFunctions.PaseInt(heyue.FContractNo))
                               .OrderBy(x => x.FContractNo).FirstOrDefault();
                            }
                            else if (detail.codeType == "3")
                            {
                            }
                            // With no later contract, the leg keeps its original code and product
                            // and changeSelected is not set. For code type 3 heyue is still the
                            // current contract, so this branch reloads that same code through
                            // getStockInfoSpotGold.
                            if (heyue != null)
                            {
                                if (detail.codeType == "3")
                                {
                                    this.tradeDic[tr] = GlobalFunctions.getStockInfoSpotGold(heyue.code);
                                }
                                else if (detail.codeType == "1")
                                {
                                    this.tradeDic[tr] = GlobalFunctions.getStockInfoFutures(heyue.code);
                                }
                                else if (detail.codeType == "2")
                                {
                                    this.tradeDic[tr] = GlobalFunctions.getStockInfoFuturesInner(heyue.code);
                                }
                                tr.Text = heyue.code;

                                changeSelected = true;
                            }
                        }
                    }

                }

                // Slots with no loaded leg are cleared but take the direction of the last loaded
                // leg. Indexing legDetails[i - 1] needs at least one detail in the list.
                for (int i = legDetails.Count; i < this.controlGroupDic.Count; i++)
                {
                    // Slots past the loaded legs copy only the last leg's direction; the other
                    // fields are cleared.
                    StrategyDetailDef detail = legDetails[i - 1];//详细使用最后一条
                    ZDTextBoxBack tr = this.controlGroupDic.Keys.ToList()[i];
                    ControlGroup crt = this.controlGroupDic[tr];
                    tr.Text = "";
                    crt.Direction.Text = detail.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    crt.OrderType.SelectedIndex = 0;
                    crt.PriceTolerance.Text = "";
                    // Left empty here, whereas the default loader sets quantity to 1.
                    crt.Quantity.Text = "";
                
                    this.tradeDic[tr] = null;

                }

               

                // Runs the Set button handler with null sender and args, once, after every leg has
                // been updated.
                if (changeSelected)
                {
                    this.btn_Set_Click(null, null);
                }

                // Assigned after the Set handler call, so this is the last write to txt_formula in
                // this method.
                txt_formula.Text = strategy.priceFormula;
                // Decides whether the loaded values can be edited, based on the modify check, the
                // filled-quantity prompt or the month-roll path.
                SetControlEnabled(canChange);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// 发送信息接口
        /// </summary>
        /// <param name="obj">要发送的结构体，根据窗体不同而不同</param>
        public void SendInfoToFrom(InfoData obj)
        {
        }

        /// <summary>
        /// 处理信息接口
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// 构造交易字典
        /// </summary>
        private void InitTradeDic()
        {
            // Adds the first, second and third leg code boxes in that order with no product yet.
            // Dictionary.Add throws on a repeated key, so a second call would raise an exception
            // that is only logged here.
            try
            {
                //第一腿
                this.tradeDic.Add(txt_active_code, null);
                //第二腿
                this.tradeDic.Add(txt_passive_code, null);
                //第三腿
                this.tradeDic.Add(txt_passive_code2, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }




        #endregion

    }

}
