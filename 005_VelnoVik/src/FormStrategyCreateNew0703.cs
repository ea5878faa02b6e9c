/*
 * A Windows Forms window for creating or editing a strategy made of several contract legs. The
 * private constructor builds the controls and hooks up chk_4. It registers the instance in the
 * static CreateStrategyForm, runs the Init* setup steps and sets the direction captions for the
 * current language. The public constructor then either resets every field to defaults or loads a
 * StrategyCombination into them. Each leg's code box is a key of controlGroupDic, and its position
 * in that dictionary decides which leg it shows; tradeDic maps the same box to the chosen
 * StockInfo. On Load the contract tree is built on a background task and the strategy grid is
 * bound.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;

namespace VelnoVik
{
    public partial class FormStrategyCreateNew0703 : DummyDoc, FormInterface
    {
        /// <summary>
        /// Declared with new, so it hides the inherited InfoHandler; code that reaches this form
        /// through a DummyDoc reference subscribes to the base event, not this one.
        /// </summary>
        public new event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Identifies this form type; GetFromKey returns it, so every instance reports 1050.
        /// </summary>
        public const int FORM_KEY = 1050;
        /// <summary>
        /// Overwritten by each constructor call, so it points to the most recently constructed
        /// form, even if that form was later closed.
        /// </summary>
        public static FormStrategyCreateNew0703 CreateStrategyForm;
        /// <summary>
        /// Empty for a new strategy or a month change; otherwise userId + "~" + fCode. Load
        /// compares it with fKeyId to pick the grid row.
        /// </summary>
        private string strategyId;
        private string currentUserId;
        private StockInfo activeStockInfo;
        private StockInfo passiveStockInfo;
        private System.ComponentModel.IContainer components;
        private PanelWithCustomBorder panel_strategyCreate_topFill_top1;
        private Label label_strategyCode;
        private Label label_strategyName;
        private Label label_ContractName;
        private Label label_passive;
        private Label label_active;
        private Panel panel_strategyCreate_topFill_top3;
        private ZDRadioButton rdo_difference;
        private Label label_priceFormula;
        private Label label_cj;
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
        private ZDCheckBoxEX chk_2;
        private ZDButton btn_cancel;
        private ZDButton btn_changeMonth;
        private PanelWithCustomBorder panel_strategyCreate_topFill_top4;
        private Panel panel_strategyCreate_topFill_top8;
        private ZDButton btn_insertFormula;
        private PanelWithCustomBorder panel_topLeft2;
        private PanelWithCustomBorder panel_top;
        private Panel panel_strategyCreate_bottom;
        private PanelWithCustomBorder panel_topFill;
        private Label label_strategyNameSeted;
        private Label label_msg3;
        private Label label_msg2;
        private Label label_msg1;
        private ZDComboBox comboBox_triggerMode_1;
        private Label label_mode;
        private ZDComboBox comboBox_OrderType_TradeStrategy_2;
        private ZDComboBox comboBox_OrderType_TradeStrategy_1;
        private Label label_type;
        private Label label_hands;
        private ZDCheckBoxEX chk_6;
        private RadioButtonEx rdo_4;
        private RadioButtonEx rdo_3;
        private Label label15;
        private ZDCheckBoxEX chk_5;
        private Label label_msg12;
        private Label label_msg10;
        private Label label_msg9;
        private ZDCheckBoxEX chk_4;
        private ZDComboBox comboBox_OrderType_TradeStrategy_3;
        private Label label_passive2;
        private TableLayoutPanel tableLayoutPanel_strategyCreate;
        private Panel panel_strategyCreate_topFill_top5;
        private Panel panel_strategyCreate_topFill_top6;
        private Panel panel_strategyCreate_topFill_top7;
        private PanelWithCustomBorder panel_strategyCreate_topFill_top9;
        private PanelWithCustomBorder panelWithCustomBorder2;
        private Label label_showMsg;
        private ZDButton btn_Set;
        private Label label_SetingsBetter;
        private Label label_MATH;
        private ZDButton zdButton_Passive1BuySell;
        private ZDButton zdButton_nagtive1BuySell;
        private ZDButton zdButton_nagtive2BuySell;
        private Label label_DirectionNew;
        /// <summary>
        /// Stays -1 until setAddKey is called.
        /// </summary>
        public int AddKey = -1;
        private Dictionary<Control, List<Control>> controlTreeDic = new Dictionary<Control, List<Control>>();
        private Dictionary<Control, KeyValuePair<Control, int>> controlLocationDic = new Dictionary<Control, KeyValuePair<Control, int>>();
        /// <summary>
        /// Maps each leg's code box to its picture, direction, order type, price tolerance and
        /// quantity controls. Index i in Keys.ToList() is treated as leg i, so the order in which
        /// keys are enumerated decides which box receives which leg.
        /// </summary>
        private Dictionary<ZDTextBoxBack, ControlGroup> controlGroupDic = new Dictionary<ZDTextBoxBack, ControlGroup>();
        private FormStrategyCreateNew0703()
        {
            try
            {
                // Must run first, because every later statement reads controls that it creates.
                InitializeComponent();
                // Both events go to one handler, so the label colours follow chk_4 whether its
                // checked state or its read-only state changes.
                this.chk_4.CheckedChanged += Chk_4_CheckedChanged;
                this.chk_4.ReadOnlyChanged += Chk_4_CheckedChanged;

                this.txt_strategyName.textBox.ImeMode = ImeMode.NoControl;
                FormStrategyCreateNew0703.CreateStrategyForm = this;
                winlanguage = GlobalValues.currentLanguage;
                // These set-up steps fill the dictionaries that the public constructor's
                // InitControlDefaultValue or InitControlValue read right after this constructor
                // returns.
                InitControlRelationConfig();
                InitTradeDic();
                InitControlTree();
                InitControlGroupDic();
                InitControlLocationDic();
                ChangeControlLocation();
                // Reads from the resources of FormStrategyCreate, not this class, and all three
                // picture boxes get the same "pictureBox1.Image" entry.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStrategyCreate));
                this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
                this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
                this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
                GlobalFunctions.SetComBoboxWith(comboBox_triggerMode_1);
                string currentLanguage = GlobalValues.currentLanguage;
                // Only these three language codes are handled; any other value leaves the
                // designer's captions on the direction label and buttons.
                if (currentLanguage == "zh-CN")
                {
                    label_DirectionNew.Text = "方向";
                    zdButton_Passive1BuySell.Text = "买";
                    zdButton_nagtive1BuySell.Text = "买";
                    zdButton_nagtive2BuySell.Text = "买";
                }
                if (currentLanguage == "en-US")
                {
                    label_DirectionNew.Text = "Direction";
                    zdButton_Passive1BuySell.Text = "B";
                    zdButton_nagtive1BuySell.Text = "B";
                    zdButton_nagtive2BuySell.Text = "B";
                }
                if (currentLanguage == "zh-TW")
                {
                    label_DirectionNew.Text = "方向";
                    zdButton_Passive1BuySell.Text = "買";
                    zdButton_nagtive1BuySell.Text = "買";
                    zdButton_nagtive2BuySell.Text = "買";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Tests CheckedEnable rather than Checked. When it is true, both labels use the main font
        /// colour; otherwise they use the menu font colour darkened by 0.3.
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
        /// Adds the three code boxes with no StockInfo yet. Dictionary.Add throws on a duplicate
        /// key, so a second call would be caught and logged here rather than overwrite the entries.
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
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Chains to the private constructor first, so all controls and dictionaries exist before
        /// values are written. A null strategy gives a blank form; otherwise the strategy is
        /// loaded, and isChangeMonth turns it into a new strategy on later contracts.
        /// </summary>
        public FormStrategyCreateNew0703(StrategyCombination strategy, bool isChangeMonth = false) : this()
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
                // Builds the tree nodes off the UI thread; Invoke marshals the AddRange back to
                // the UI thread. The task is not awaited, so the grid binding below runs while the
                // tree may still be empty.
                var task = new Task(() =>
                {
                    TradeType type = TradeType.None;
                    // Futures requires both a non-null futures user and canUseStrategyFlag, while
                    // FuturesInner needs only a non-null inner user. With both users present and
                    // the flag set, type is Futures|FuturesInner; with neither, it stays None.
                    if (!GlobalFunctions.isNull(GlobalValues.CurrentUserFutures) && GlobalValues.canUseStrategyFlag)
                    {
                        type |= TradeType.Futures;
                    }
                    if (!GlobalValues.CurrentUserFuturesInner.IsNull())
                    {
                        type |= TradeType.FuturesInner;
                    }
                    var treeNodes = GlobalFunctions.GetTreeNodeList(type);
                    this.Invoke(new System.Action(() =>
                    {
                        treeView_codeList.Nodes.AddRange(treeNodes.ToArray());
                    }));
                });
                task.Start();
                this.initDataGridView();
                // Keeps only entries with strategyInfo, so the fKeyId lookup below cannot hit a
                // null strategyInfo.
                var strategies = GlobalValues.StrategyMarketDataList.Where(x => x.strategyInfo != null).ToList();
                this.dgv_StrategyList.DataSource = strategies;
                if (!GlobalFunctions.isNull(strategyId))
                {
                    var stock = strategies.FirstOrDefault(x => x.strategyInfo.fKeyId == strategyId);
                    // When nothing matches, stock is null and IndexOf returns -1, because the
                    // filtered list holds no null entries; the guard then skips selection. Row
                    // index equals list index, because the grid is bound to this same list.
                    var listIndex = strategies.IndexOf(stock);
                    if (listIndex >= 0 && strategies.Count > listIndex)
                    {
                        this.dgv_StrategyList.Rows[listIndex].Selected = true;
                    }
                }
                // Hooked here rather than in the constructor, so changes to chk_enable made before
                // Load do not recolour the labels.
                this.chk_enable.CheckedChanged += Chk_enable_CheckedChanged;
                if (GlobalValues.ZDToolTip.IsNeddTip)
                {
                    this.BindControlTip();
                }
                // Removes this form from the shared tooltip when the form closes, since
                // BindControlTip may have registered it.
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
        /// Unlike the chk_4 handler, this one tests Checked. All four trigger labels get the main
        /// font colour when it is checked, and the darkened menu colour when it is not.
        /// </summary>
        private void Chk_enable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Color color = chk_enable.Checked ? GlobalValues.MainFontColor : GlobalFunctions.ChangeColor(GlobalValues.MainMenuFontColor, -0.3f);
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
        /// <summary>
        /// Resets the form for a brand-new strategy: strategyId is empty, the price type is
        /// difference, the formula is "p1-p2", and two fields start at "5" and two at "0".
        /// </summary>
        private void InitControlDefaultValue()
        {
            try
            {
                this.strategyId = "";
                this.txt_strategyCode.Text = "";
                this.txt_strategyName.Text = "";
                this.rdo_difference.Checked = true;
                // The two price-type radios are always kept opposite each other.
                this.rdo_parity.Checked = !rdo_difference.Checked;
                this.txt_formula.Text = "p1-p2";
                this.txt_minChange.Text = "";
                this.txt_maxOrderNum.Text = "";
                this.comboBox_triggerMode_1.SelectedIndex = 0;
                this.txt_SuportQuantity.Text = "";
                this.txt_safeDeep.Text = "";
                this.txt_mainRange.Text = "";
                this.txt_manualZhuiDanBeyondNum.Text = "5";
                this.txt_manualPingZhuDongBeyondNum.Text = "5";
                this.txt_autoGuaDanSeconds.Text = "";
                this.txt_autoZhuiBeiDongDots.Text = "0";
                this.txt_autoPingZhuDongDots.Text = "";
                this.txt_autoZhiSunDot.Text = "";
                this.txt_autoZhiSunZhuiBeiDongDots.Text = "0";
                this.txt_autoZhiSunPingZhuDongDots.Text = "";
                // The first leg defaults to buy and all later legs to sell, each with quantity
                // "1". With three groups, that gives buy, sell, sell. Clearing tradeDic drops any
                // contract chosen earlier.
                for (int i = 0; i < controlGroupDic.Count; i++)
                {
                    var textBox = controlGroupDic.Keys.ToList()[i];
                    var group = controlGroupDic[textBox];
                    textBox.Text = "";
                    group.PictureBox.Visible = true;
                    group.Direction.Text = i == 0 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    group.OrderType.SelectedIndex = 0;
                    group.PriceTolerance.Text = "";
                    group.Quantity.Text = "1";
                    tradeDic[textBox] = null;
                }
                // A new strategy is always fully editable.
                SetControlEnabled(true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Fills the form from a saved strategy. Whether the controls end up editable depends on
        /// isChangeMonth, CanModifyStrategy and, when noticeFlag is true, on the user's answer to a
        /// prompt.
        /// </summary>
        private void InitControlValue(StrategyCombination strategy, bool isChangeMonth = false, bool noticeFlag = true)
        {
            try
            {
                // Cleared before the null check, so even a null strategy wipes the previous
                // message.
                this.label_showMsg.Text = "";
                if (strategy == null)
                {
                    return;
                }
                // A month change is always editable and clears strategyId, so the strategy is
                // treated as new. Otherwise the composite key is rebuilt and CanModifyStrategy
                // decides, showing a message when editing is refused.
                bool canModifyStrategy = isChangeMonth;
                if (isChangeMonth)
                {
                    this.strategyId = "";
                }
                else
                {
                    this.strategyId = strategy.userId + "~" + strategy.fCode;
                    canModifyStrategy = GlobalFunctions.CanModifyStrategy(strategy.fCode);
                    if (canModifyStrategy == false)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100522"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    }
                    else if (noticeFlag)
                    {
                        // Sums zhudongFilledNum over the orders with this strategy code. For fills
                        // of 2 and 0 the total is 2, so the user is asked. The default button is
                        // Cancel, so pressing Enter leaves the controls disabled.
                        int orderNum = GlobalValues.WeiTuoDataListStrategy.Where(x => x.code == strategy.fCode).Sum(x => x.zhudongFilledNum);
                        if (orderNum > 0)
                        {
                            canModifyStrategy = MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100657"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK ? true : false;
                        }
                    }
                }
                this.txt_strategyCode.Text = strategy.fCode;
                this.txt_strategyName.Text = strategy.fName;
                // Only priceTypeReal 1 selects difference; any other value selects parity.
                this.rdo_difference.Checked = strategy.priceTypeReal == 1;
                this.rdo_parity.Checked = !rdo_difference.Checked;
                this.txt_minChange.Text = strategy.minChangePrice.ToString();
                this.txt_maxOrderNum.Text = strategy.maxNum.ToString();
                // triggerMethod is 1-based. A value of 0 gives index -1, which clears the
                // selection; a value past the item count throws, and the catch below logs it,
                // leaving the rest of the form unfilled.
                this.comboBox_triggerMode_1.SelectedIndex = strategy.triggerMethod - 1;
                this.txt_SuportQuantity.Text = strategy.SuportQuantity.ToString();
                this.txt_safeDeep.Text = strategy.safeDeep.ToString();
                this.txt_mainRange.Text = strategy.mainRange.ToString();
                this.txt_manualZhuiDanBeyondNum.Text = strategy.manualZhuiDanBeyondNum.ToString();
                this.txt_manualPingZhuDongBeyondNum.Text = strategy.manualPingZhuDongBeyondNum.ToString();
                this.txt_autoGuaDanSeconds.Text = strategy.autoGuaDanSeconds.ToString();
                this.txt_autoZhuiBeiDongDots.Text = strategy.autoZhuiBeiDongDotsDisplay;
                this.txt_autoPingZhuDongDots.Text = strategy.autoPingZhuDongDotsDisplay;
                this.txt_autoZhiSunDot.Text = strategy.autoZhiSunDot.ToString();
                this.txt_autoZhiSunZhuiBeiDongDots.Text = strategy.autoZhiSunZhuiBeiDongDotsDisplay;
                this.txt_autoZhiSunPingZhuDongDots.Text = strategy.autoZhiSunPingZhuDongDotsDisplay;

                // The second OrderBy replaces the first as the main sort key. Because LINQ sorting
                // is stable, model only breaks ties between equal indexNo values. For example,
                // (indexNo 2, model 1), (1, 2), (1, 1) sorts to (1,1), (1,2), (2,1).
                var legDetails = strategy.selfList.OrderBy(x => x.model).OrderBy(x => x.indexNo).ToList();
                // Extra legs beyond the available code boxes are logged and dropped instead of
                // indexing past the dictionary.
                if (strategy.selfList.Count > controlGroupDic.Count)
                {
                    GlobalFunctions.logOperation("明细数据错误");
                    legDetails = legDetails.Take(controlGroupDic.Count).ToList();
                }
                bool isContractNameChanged = false;
                for (int i = 0; i < legDetails.Count; i++)
                {
                    var model = legDetails[i];
                    var textBox = controlGroupDic.Keys.ToList()[i];
                    var group = controlGroupDic[textBox];
                    this.tradeDic[textBox] = GlobalFunctions.getStockInfoByStrategyDetailInfo(model);
                    textBox.Text = model.code;
                    group.Direction.Text = model.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    // priceType is 1-based, like triggerMethod.
                    group.OrderType.SelectedIndex = model.priceType - 1;
                    group.PriceTolerance.Text = model.priceTolerance.ToString();
                    group.Quantity.Text = model.quantity.ToString();
                    if (isChangeMonth == true)
                    {
                        UseContract info = GlobalFunctions.getContractInfoByStrategyDetailDef(model);
                        if (info != null)
                        {
                            if (model.codeType == "1")
                            {
                                // Picks the contract of the same commodity with a different code
                                // and a numerically higher FContractNo, taking the first by
                                // FContractNo order. With current "3" and candidates "5" and "7",
                                // it picks "5". No search is made for codeType "3", so that leg
                                // reloads the same code.
                                info = GlobalValues.ContractListFutures.Where(x => x.FCommodityNo == info.FCommodityNo && x.code != info.code && GlobalFunctions.PaseInt(x.FContractNo) > GlobalFunctions.PaseInt(info.FContractNo)).OrderBy(x => x.FContractNo).FirstOrDefault();
                            }
                            else if (model.codeType == "2")
                            {
                                info = GlobalValues.ContractListFuturesInner.Where(x => x.FCommodityNo == info.FCommodityNo && x.code != info.code && GlobalFunctions.PaseInt(x.FContractNo) > GlobalFunctions.PaseInt(info.FContractNo)).OrderBy(x => x.FContractNo).FirstOrDefault();
                            }
                            // When no later contract exists, the leg keeps the code and StockInfo
                            // already written above, and the flag is not set.
                            if (info != null)
                            {
                                if (model.codeType == "3")
                                {
                                    this.tradeDic[textBox] = GlobalFunctions.getStockInfoSpotGold(info.code);
                                }
                                else if (model.codeType == "1")
                                {
                                    this.tradeDic[textBox] = GlobalFunctions.getStockInfoFutures(info.code);
                                }
                                else if (model.codeType == "2")
                                {
                                    this.tradeDic[textBox] = GlobalFunctions.getStockInfoFuturesInner(info.code);
                                }
                                textBox.Text = info.code;
                                isContractNameChanged = true;
                            }
                        }
                    }
                }
                // Clears every box after the last loaded leg. It reads legDetails[i - 1], the last
                // loaded leg, only to copy its direction. An empty selfList would make that index
                // -1 and throw, which the catch below logs.
                for (int i = legDetails.Count; i < controlGroupDic.Count; i++)
                {
                    var model = legDetails[i - 1];
                    var textBox = controlGroupDic.Keys.ToList()[i];
                    var group = controlGroupDic[textBox];
                    textBox.Text = "";
                    group.Direction.Text = model.direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
                    group.OrderType.SelectedIndex = 0;
                    group.PriceTolerance.Text = "";
                    group.Quantity.Text = "";
                    tradeDic[textBox] = null;
                }

                if (isContractNameChanged == true)
                {
                    // Runs the Set button's handler directly with null arguments, once after every
                    // leg is written, so it sees all the replaced codes.
                    this.btn_Set_Click(null, null);
                }

                // Written after the legs are filled. If an exception happens earlier, this line
                // and the enabling below are skipped, and the controls keep their previous enabled
                // state.
                this.txt_formula.Text = strategy.priceFormula;
                SetControlEnabled(canModifyStrategy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
}
