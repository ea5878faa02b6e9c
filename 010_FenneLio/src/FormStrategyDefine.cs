/*
 * Builds a dialog for defining a two- or three-leg futures strategy. The user picks contracts from
 * an exchange/commodity/contract tree, edits each leg in a bound grid, and sets a price formula
 * and order parameters; saving writes the result into the global strategy lists. A new strategy
 * starts empty. initCopyData fills the form from an existing strategy but saves it as a new one,
 * and initData fills it for editing, keeping the original in oldInfo. Adding, removing or
 * reordering legs renumbers SeqId, rebinds the grid, restyles editable cells by leg role and
 * regenerates a default formula through priceTypeChanged. Saving runs checkData, then generateData
 * and updateData, and the closing handler reports DialogResult.OK only after a successful save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using CommonFunction;

namespace FenneLio
{
    public partial class FormStrategyDefine : DummyDoc, FormInterface
    {

        /// <summary>
        /// Set true by initData and false by initCopyData. checkData reads it only to choose which
        /// message text to show when the active leg is not in first place.
        /// </summary>
        public bool isModify;

        //有效小数位数
        private int tmpLen;
        /// <summary>
        /// The strategy being edited. initData assigns it at the very end and initCopyData clears
        /// it. When it is set, generateData updates this object in place instead of creating a new
        /// one, and checkData lets the strategy code match an existing quote only when it equals
        /// this object's fCode.
        /// </summary>
        public StrategyCombination oldInfo;
        
        /// <summary>
        /// Becomes true only after saveData completes; the closing handler turns it into
        /// DialogResult.OK so the caller can tell that something was saved.
        /// </summary>
        private bool needReloadMarketDataFlag;
        /// <summary>
        /// Legs shown in the grid, in leg order. Index 0 is leg 1, which checkData requires to be
        /// the single active leg, and setSeqId keeps each SeqId equal to index + 1.
        /// </summary>
        private BindingList<StartegyDetailInfo> DetailList;
        /// <summary>
        /// Raised only from the detailList setter when a different list instance is assigned;
        /// adding, removing or swapping items inside the list does not raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        { if (PropertyChanged != null)
            { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }

        public BindingList<StartegyDetailInfo> detailList
        {
            get
            {
                return DetailList;
            }
            set
            {
                // Assigning the same instance again raises nothing.
                if (DetailList != value)
                {
                    DetailList = value;
                    OnPropertyChanged("detailList");
                }
            }
        }

        /// <summary>
        /// Reapplies the current language to the form's controls. When called from a non-UI thread
        /// it posts the work with BeginInvoke and returns at once, so the change happens later on
        /// the UI thread.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                switch (obj.InfoType)
                {
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public int GetFromKey()
        {
            return 2015;
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        private Image WinBackImage;
        /// <summary>
        /// Setting a different image repaints the background immediately. The constructor assigns
        /// GlobalValues.background through this setter, so the first background paint happens
        /// during construction.
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                if (WinBackImage != value)
                {
                    this.WinBackImage = value;
                    // Repaints only when the reference actually changed, because of the inequality
                    // check above.
                    this.changeFormBackGround(); 

                }
            }
        }

        /// <summary>
        /// Uses a blocking Invoke when called from another thread, unlike changeFormDisplay, which
        /// posts asynchronously with BeginInvoke.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        private System.ComponentModel.IContainer components = null;

        private Panel panel_top;
        private Panel panel_bottom;
        private Panel panel_left;
        private Panel panel_right;
        private Panel panel_middle;
        private Label label_ContractList;
        private TreeView treeView_ContractList;
        private Panel panel_middlebuttons;
        private Button button_delAll;
        private Button button_delOne;
        private Button button_addOne;
        private Button button_down;
        private Button button_up;
        private Panel panel1;
        private Label label_detail;
        private DoubleBufferDataGridView dataGrid_detail;
        private Panel panel2;
        private Label label_strategy_param;
        private TableLayoutPanel Table_Detail;
        private TextBox textBox_strategy_code;
        private Label label_manualPingZhuDongBeyondDot;
        private Label label_minPriceChange;
        private Label label_strategy_code;
        private Label label_maxVol;
        private Label label_manualZhuiDanBeyondDot;
        private Label label_beiDongPriceCalMethod;

        private Panel panel_rightbuttons;
        private Panel panel3;
        private Button button_close;
        private Button button_save;
        private Button button_preSet;
        private Label label_strategy_name;
        private Label label_price_type;
        private Label label_price_gongshi;
        private Label label_preMoney;
        private TextBox textBox_price;
        private TextBox textBox_strategy_name;

        /// <summary>
        /// Key of the strategy being edited: copied from fKeyId in initData and reset in
        /// initCopyData. initModifyRight compares it with the strategyId of working orders.
        /// </summary>
        public string keyId = "";
        /// <summary>
        /// Starts true, and every assignment in this class sets it true. So the save button runs
        /// validation and the confirmation before closing; only a false value would let save close
        /// the form directly.
        /// </summary>
        private bool changedFlag = true;
        /// <summary>
        /// Set through setAddKey; -1 until a caller assigns it.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// Map from contract code to grid row. clearDataGridData and the single-delete handler
        /// remove the entries for legs that are rebound or deleted.
        /// </summary>
        public Dictionary<string, System.Windows.Forms.DataGridViewRow> rowDic = new Dictionary<string, System.Windows.Forms.DataGridViewRow>();
        private TextBox textBox_minPriceChange;
        private TextBox textBox_maxVol;
        private TextBox textBox_preMoney;
        private TextBox textBox_manual_zhuidan_beyonddot;
        private TextBox textBox_manual_pingzhudong_beyonddot;
        private CheckBox checkBox_auto_cancel_zhudong;
        private CheckBox checkBox_auto_cancel_strategy;
        private CheckBox checkBox_dantui_notice;
        private Label label_maxVol_notic;
        private ComboBox comboBox_priceType_chajia1_sub;
        private ComboBox comboBox_priceType_1;
        private ComboBox comboBox_strategy_type_1;
        private ComboBox comboBox_beidong_pricetype_1;
        private TextBox textBox_price_notice1;
        private TextBox textBox_price_notic2;
        private Label label_descript;
        private Label label_descript_strategy4;
        private Label label_descript_strategy3;
        private Label label_descript_strategy2;
        private Label label_descript_strategy1;
        private Panel panel4;
        private ComboBox comboBox_priceType_bijia2_sub;
        private ComboBox comboBox_priceType_bijia1_sub;
        private ComboBox comboBox_priceType_chajia2_sub;

        /// <summary>
        /// Order matters here. Controls must exist before language and background are applied, and
        /// initDataGridView binds detailList before readDataToTree fills the contract tree. An
        /// exception at any step is logged and the form still opens, possibly only partly filled.
        /// </summary>
        public FormStrategyDefine()
        {
            try
            {
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
                // Goes through the winBackImage setter, which repaints the background.
                winBackImage = GlobalValues.background;
                initDataGridView();
                // The tree is filled once here; later changes to the global contract lists are not
                // reflected while the form is open.
                readDataToTree();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// Builds a three-level tree under two roots: exchanges outside the inner market first,
        /// inner exchanges second. Each exchange node holds its commodities, and each commodity
        /// holds its contracts, filtered by exchange number and commodity number. Contract leaves
        /// are named with a "FuturesHeYue_" or "FuturesCNHeYue_" prefix, so their Name starts with
        /// "Futures", like the two roots; that prefix is what button_addOne_Click checks. Exchange
        /// and commodity nodes use their codes as Name.
        /// </summary>
        private void readDataToTree()
        {
            try
            {
                TreeNode contractOutNode = new TreeNode();
                contractOutNode.Text = GlobalConstants.TRADE_HEYUE_TYPE_FuturesOut;
                contractOutNode.Name = "FuturesOut";
                this.treeView_ContractList.Nodes.Add(contractOutNode);

                for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                {
                    TreeNode nodeExchange = new TreeNode();
                    JiaoYiSuoInfo info = GlobalValues.ExchangeList[i];
                    // isInnerFuturesContract is applied to the exchange code. This pass keeps the
                    // exchanges for which it is false and the second pass keeps the rest, so each
                    // exchange is placed under exactly one root.
                    if (!GlobalFunctions.isInnerFuturesContract(info.code))
                    {
                        nodeExchange.Text = info.name + "[" + info.code + "]";

                        nodeExchange.Name = info.code;

                        contractOutNode.Nodes.Add(nodeExchange);

                        // Commodities and contracts under the outer root come from the Futures
                        // lists; those under the inner root come from the FuturesInner lists.
                        List<UseContract> commondityList = GlobalValues.CommondityListFutures.FindAll(delegate(UseContract p) { return p.FExchangeNo == info.code; });
                        for (int j = 0; j < commondityList.Count; j++)
                        {
                            TreeNode nodeCommondity = new TreeNode();
                            nodeCommondity.Text = commondityList[j].CommodityFName;
                            nodeCommondity.Name = commondityList[j].FCommodityNo;
                            nodeExchange.Nodes.Add(nodeCommondity);
                            // The filter uses nodeCommondity.Name, which was just set to the
                            // commodity number.
                            List<UseContract> contractList = GlobalValues.ContractListFutures.FindAll(delegate(UseContract p) { return p.FExchangeNo == info.code && p.FCommodityNo == nodeCommondity.Name; });
                            for (int k = 0; k < contractList.Count; k++)
                            {
                                TreeNode nodeHeyue = new TreeNode();
                                nodeHeyue.Text = contractList[k].code;
                                // The leaf Text is the bare contract code, which
                                // button_addOne_Click passes to getContractInfoFutures.
                                nodeHeyue.Name = "FuturesHeYue_" + contractList[k].code;
                                nodeCommondity.Nodes.Add(nodeHeyue);

                            }
                        }
                    }
                }

               

                TreeNode contractInNode = new TreeNode();
                contractInNode.Text = GlobalConstants.TRADE_HEYUE_TYPE_FuturesInner;
                contractInNode.Name = "FuturesInner";
                this.treeView_ContractList.Nodes.Add(contractInNode);


                for (int i = 0; i < GlobalValues.ExchangeList.Count; i++)
                {
                    TreeNode nodeExchange = new TreeNode();
                    JiaoYiSuoInfo info = GlobalValues.ExchangeList[i];
                    if (GlobalFunctions.isInnerFuturesContract(info.code))
                    {
                        nodeExchange.Text = info.name + "[" + info.code + "]";
                        nodeExchange.Name = info.code;

                        contractInNode.Nodes.Add(nodeExchange);

                        List<UseContract> commondityList = GlobalValues.CommondityListFuturesInner.FindAll(delegate(UseContract p) { return p.FExchangeNo == info.code; });
                        for (int j = 0; j < commondityList.Count; j++)
                        {
                            TreeNode nodeCommondity = new TreeNode();
                            nodeCommondity.Text = commondityList[j].CommodityFName;
                            nodeCommondity.Name = commondityList[j].FCommodityNo;
                            nodeExchange.Nodes.Add(nodeCommondity);
                            List<UseContract> contractList = GlobalValues.ContractListFuturesInner.FindAll(delegate(UseContract p) { return p.FExchangeNo == info.code && p.FCommodityNo == nodeCommondity.Name; });
                            for (int k = 0; k < contractList.Count; k++)
                            {
                                TreeNode nodeHeyue = new TreeNode();
                                nodeHeyue.Text = contractList[k].code;
                                nodeHeyue.Name = "FuturesCNHeYue_" + contractList[k].code;
                                nodeCommondity.Nodes.Add(nodeHeyue);

                            }
                        }
                    }
                }

                // Indexes 0 and 1 are the two roots added above, in that order; only the root
                // level is expanded.
                this.treeView_ContractList.Nodes[0].Expand();
                this.treeView_ContractList.Nodes[1].Expand();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Configures the leg grid and binds it to detailList, creating an empty list if none
        /// exists yet. AutoGenerateColumns is off, so the columns come only from
        /// InitSetStrategyDefineColumns reading the strategy-detail column file. The styling code
        /// addresses cells by index (4 for the role text, 5 to 18 for the per-leg options), so
        /// those indexes refer to that file's column order.
        /// </summary>
        public void initDataGridView()
        {
            try
            {
                this.dataGrid_detail.BorderStyle = BorderStyle.None;
                this.dataGrid_detail.AllowDrop = true;
                this.dataGrid_detail.AutoGenerateColumns = false;
                // Column layout comes from the column display file named in GlobalValues, not from
                // the properties of StartegyDetailInfo.
                this.dataGrid_detail.InitSetStrategyDefineColumns(GlobalValues.ColumnDisplayFile_Strategy_Detail);
                this.dataGrid_detail.Margin = new Padding(0, 0, 0, 0);
                this.dataGrid_detail.VirtualMode = true;
                this.dataGrid_detail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dataGrid_detail.MultiSelect = false;
                this.dataGrid_detail.RowHeadersVisible = false;
                this.dataGrid_detail.AllowUserToAddRows = false;
                this.dataGrid_detail.AllowUserToDeleteRows = false;
                this.dataGrid_detail.AllowUserToResizeRows = false;
                this.dataGrid_detail.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                this.dataGrid_detail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dataGrid_detail.EnableHeadersVisualStyles = false;
                this.dataGrid_detail.AllowUserToResizeColumns = true;//是否可以拖动改变宽度
                this.dataGrid_detail.AllowUserToOrderColumns = true;//是否可以拖动改变列的顺序
                // These three handlers are attached in code rather than in InitializeComponent, so
                // this method should run once per form instance.
                this.dataGrid_detail.CellDoubleClick += dataGrid_detail_CellDoubleClick;
                this.dataGrid_detail.CellValueChanged += dataGrid_detail_CellValueChanged;
                this.dataGrid_detail.SelectionChanged += dataGrid_detail_SelectionChanged;


                // A list already assigned through detailList is kept and bound as is.
                if (detailList == null)
                {
                    detailList = new BindingList<StartegyDetailInfo>();
                }
                this.dataGrid_detail.DataSource = detailList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Fills the form from an existing strategy as the start of a new one. Legs are copied into
        /// detailList, the code gets a "_copy" suffix, and keyId and oldInfo are cleared, so saving
        /// creates a separate strategy with a new key. A leg whose contract cannot be resolved by
        /// getContractInfoByStrategyDetailDef is left out. Setting the combo indexes fires their
        /// change handlers, which can regenerate a default formula. That is why the stored formula
        /// and tick are written only after the combos are set.
        /// </summary>
        public void initCopyData(StrategyCombination info)
        {
            try
            {
                isModify = false;
                changedFlag = true;
                foreach (StrategyDetailDef detailInfo in info.selfList)
                {
                    StartegyDetailInfo startegyDetail = new StartegyDetailInfo();
                    startegyDetail.ContractNo = detailInfo.code;
                    startegyDetail.Direct = detailInfo.SaleBuy;
                    startegyDetail.Model = detailInfo.orderType;
                    startegyDetail.orderMethod = detailInfo.orderMethod;
                    startegyDetail.priceParam = detailInfo.priceParam;
                    startegyDetail.priceTolerance = detailInfo.priceTolerance;
                    startegyDetail.Quantity = detailInfo.quantity;
                    // indexNo is stored as text and parsed back into the numeric SeqId.
                    startegyDetail.SeqId = GlobalFunctions.PaseInt(detailInfo.indexNo);
                    startegyDetail.SuportQuantity = detailInfo.SuportQuantity;
                    startegyDetail.MinMove = detailInfo.MinMove;
                    startegyDetail.TimerOrder = detailInfo.TimerOrder;
                    startegyDetail.TimerOrderBeyondNum = detailInfo.TimerOrderBeyondNum;
                    startegyDetail.TimerPingCang = detailInfo.TimerPingCang;
                    startegyDetail.TimerPingCangBeyondNum = detailInfo.TimerPingCangBeyondNum;
                    startegyDetail.ZhiSunOrder = detailInfo.ZhiSunOrder;
                    startegyDetail.ZhiSunOrderBeyondNum = detailInfo.ZhiSunOrderBeyondNum;
                    startegyDetail.safeDeep = detailInfo.safeDeep;
                    startegyDetail.mainRange = detailInfo.mainRange;
                    startegyDetail.TimerOrderPrice = detailInfo.TimerOrderPrice;
                    startegyDetail.TimerOrderPriceBeyondNum = detailInfo.TimerOrderPriceBeyondNum;
                    startegyDetail.TimerOrderPriceTriggerNum = detailInfo.TimerOrderPriceTriggerNum;

                    // A leg is added only when its contract can be resolved; its CommodityNo comes
                    // from that contract.
                    UseContract contract = GlobalFunctions.getContractInfoByStrategyDetailDef(detailInfo);
                    if (contract != null)
                    {
                        startegyDetail.CommodityNo = contract.FCommodityNo;
                        if (detailList == null)
                        {
                            detailList = new BindingList<StartegyDetailInfo>();
                        }
                        detailList.Add(startegyDetail);
                    }

                }
                // Rebinding makes the grid show the copied legs.
                this.dataGrid_detail.DataSource = detailList;

                // The suffix keeps the copy's code distinct from the source, which checkData
                // requires, because an existing quote code is rejected for a new strategy.
                this.textBox_strategy_code.Text = info.fCode + "_copy";
                this.textBox_strategy_name.Text = info.fName;

                // Two legs select type index 0 and three legs select index 1; any other count
                // leaves the type combo as it was.
                if (detailList.Count == 2)
                {
                    this.comboBox_strategy_type_1.SelectedIndex = 0;
                }
                else if (detailList.Count == 3)
                {
                    this.comboBox_strategy_type_1.SelectedIndex = 1;
                }
                // Any priceType other than PRICETYPE_CHAJIA selects index 1, so index 0 of
                // comboBox_priceType_1 is the subtraction group throughout the form.
                if (info.priceType == GlobalConstants.PRICETYPE_CHAJIA)
                {
                    this.comboBox_priceType_1.SelectedIndex = 0;
                }
                else
                {
                    this.comboBox_priceType_1.SelectedIndex = 1;
                }

                // Only the sub-combo matching the stored detail type is set; the others keep their
                // current selection, and frushComboxDisplay below decides which one is visible.
                if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI)
                {
                    this.comboBox_priceType_chajia1_sub.SelectedIndex = 0;
                }
                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU)
                {
                    this.comboBox_priceType_chajia1_sub.SelectedIndex = 1;
                }

                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI)
                {
                    this.comboBox_priceType_bijia1_sub.SelectedIndex = 0;
                }
                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU)
                {
                    this.comboBox_priceType_bijia1_sub.SelectedIndex = 1;
                }
                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2)
                {
                    this.comboBox_priceType_chajia2_sub.SelectedIndex = 0;
                }
                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2)
                {
                    this.comboBox_priceType_chajia2_sub.SelectedIndex = 1;
                }

                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                {
                    this.comboBox_priceType_bijia2_sub.SelectedIndex = 0;
                }
                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                {
                    this.comboBox_priceType_bijia2_sub.SelectedIndex = 1;
                }



                // Written after the combos, so the stored formula and tick replace any default
                // that the combo change events produced.
                this.textBox_price.Text = info.price;
                this.textBox_minPriceChange.Text = info.minChangePrice.ToString();
                this.textBox_maxVol.Text = info.maxNum.ToString();
                // tmpLen follows the stored decimal count until setInitPrice recomputes it from
                // the legs.
                tmpLen = info.dotLen;
                keyId = "";

                this.textBox_manual_zhuidan_beyonddot.Text = info.manualZhuiDanBeyondNum;
                this.textBox_manual_pingzhudong_beyonddot.Text = info.manualPingZhuDongBeyondNum;


                // Stored flags are strings. "1" selects the first option or checks the box; any
                // other value, including null, selects the second option or clears it.
                // generateData writes them back as "1"/"2" and "1"/"0".
                if (info.beidongPriceCalType == "1")
                {
                    this.comboBox_beidong_pricetype_1.SelectedIndex = 0;
                }
                else
                {
                    this.comboBox_beidong_pricetype_1.SelectedIndex = 1;
                }


                if (info.autoCancelCeLue == "1")
                {
                    this.checkBox_auto_cancel_strategy.Checked = true;
                }
                else
                {
                    this.checkBox_auto_cancel_strategy.Checked = false;
                }

                if (info.autoCancelZhuDong == "1")
                {
                    this.checkBox_auto_cancel_zhudong.Checked = true;
                }
                else
                {
                    this.checkBox_auto_cancel_zhudong.Checked = false;
                }


                if (info.danTuiVoiceNotice == "1")
                {
                    this.checkBox_dantui_notice.Checked = true;
                }
                else
                {
                    this.checkBox_dantui_notice.Checked = false;
                }

                // Recomputes the funds figure, shows the sub-combo for the current type pair and
                // refreshes the example formula text, all from the values just loaded.
                calFreezenMoney();

                frushComboxDisplay();

                freshPriceNoticeInfo();



                // Cleared last so that generateData treats the save as a new strategy.
                oldInfo = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Writes an example formula for the current selection into the second notice box, prefixed
        /// by a localized caption. The three-leg examples are used only when the type combo is at
        /// index 1; any other index, including no selection, gets the two-leg examples. Within a
        /// type, price index 0 picks a subtraction example, and the visible sub-combo's index 0 or
        /// 1 picks the p1-first or p2-first form. For example, two legs, subtraction, sub index 1
        /// gives 0.9*p2-1.1*p1+1.2345.
        /// </summary>
        private void freshPriceNoticeInfo()
        {
            try
            {
                if (comboBox_strategy_type_1.SelectedIndex == 1)
                {
                    if (this.comboBox_priceType_1.SelectedIndex == 0)
                    {
                        if (this.comboBox_priceType_chajia2_sub.SelectedIndex == 0)
                        {
                            this.textBox_price_notic2.Text = GlobalFunctions.getTxtByKey("Msg_Content_100333") + "0.9*p1-1.1*p2-1.2*p3+1.2345";
                        }
                        else
                        {
                            this.textBox_price_notic2.Text = GlobalFunctions.getTxtByKey("Msg_Content_100333") + "0.9*p2+1.2*p3-1.1*p1+1.2345";
                        }
                    }
                    else
                    {
                        // Any price index other than 0 uses the division examples from the bijia
                        // sub-combos.
                        if (this.comboBox_priceType_bijia2_sub.SelectedIndex == 0)
                        {
                            this.textBox_price_notic2.Text = GlobalFunctions.getTxtByKey("Msg_Content_100333") + "(0.9*p1)/(1.1*p2+1.2*p3)*1.2345";
                        }
                        else
                        {
                            this.textBox_price_notic2.Text = GlobalFunctions.getTxtByKey("Msg_Content_100333") + "(0.9*p2+1.2*p3)/(1.1*p1)*1.2345";
                        }
                    }
                }
                else
                {
                    if (this.comboBox_priceType_1.SelectedIndex == 0)
                    {
                        if (this.comboBox_priceType_chajia1_sub.SelectedIndex == 0)
                        {
                            this.textBox_price_notic2.Text = GlobalFunctions.getTxtByKey("Msg_Content_100333") + "0.9*p1-1.1*p2+1.2345";
                        }
                        else
                        {
                            this.textBox_price_notic2.Text = GlobalFunctions.getTxtByKey("Msg_Content_100333") + "0.9*p2-1.1*p1+1.2345";
                        }
                    }
                    else
                    {
                        if (this.comboBox_priceType_bijia1_sub.SelectedIndex == 0)
                        {
                            this.textBox_price_notic2.Text = GlobalFunctions.getTxtByKey("Msg_Content_100333") + "(0.9*p1)/(1.1*p2)*1.2345";
                        }
                        else
                        {
                            this.textBox_price_notic2.Text = GlobalFunctions.getTxtByKey("Msg_Content_100333") + "(0.9*p2)/(1.1*p1)*1.2345";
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
        /// Shows one of the four sub-type combos for the pair (price type, strategy type). The
        /// chajia combos belong to price index 0 and the bijia combos to any other index; the "1"
        /// combos belong to strategy index 0 and the "2" combos to index 1. When the strategy type
        /// is neither 0 nor 1, for example with no selection, visibility is left unchanged.
        /// </summary>
        public void frushComboxDisplay()
        {
            try
            {
                if (comboBox_priceType_1.SelectedIndex == 0)
                {
                    if (comboBox_strategy_type_1.SelectedIndex == 0)
                    {
                        this.comboBox_priceType_chajia1_sub.Visible = true;
                        this.comboBox_priceType_bijia1_sub.Visible = false;
                        this.comboBox_priceType_chajia2_sub.Visible = false;
                        this.comboBox_priceType_bijia2_sub.Visible = false;
                    }
                    else if (comboBox_strategy_type_1.SelectedIndex == 1)
                    {
                        this.comboBox_priceType_chajia1_sub.Visible = false;
                        this.comboBox_priceType_bijia1_sub.Visible = false;
                        this.comboBox_priceType_chajia2_sub.Visible = true;
                        this.comboBox_priceType_bijia2_sub.Visible = false;

                    }
                }
                else
                {
                    if (comboBox_strategy_type_1.SelectedIndex == 0)
                    {
                        this.comboBox_priceType_chajia1_sub.Visible = false;
                        this.comboBox_priceType_bijia1_sub.Visible = true;
                        this.comboBox_priceType_chajia2_sub.Visible = false;
                        this.comboBox_priceType_bijia2_sub.Visible = false;
                    }
                    else if (comboBox_strategy_type_1.SelectedIndex == 1)
                    {
                        this.comboBox_priceType_chajia1_sub.Visible = false;
                        this.comboBox_priceType_bijia1_sub.Visible = false;
                        this.comboBox_priceType_chajia2_sub.Visible = false;
                        this.comboBox_priceType_bijia2_sub.Visible = true;
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows an estimated funds figure for one lot in textBox_preMoney. The figure is formatted
        /// with GlobalValues.moneyDotLen and followed by the currency name of the base account's
        /// funds record.
        /// </summary>
        public void calFreezenMoney()
        {
            try
            {
                decimal total = 0;

                
                ZiJinInfo jiesuanInfo = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.currencyNo == GlobalConstants.baseCurrencyNo && p.accountNo == GlobalConstants.baseAccountNo);
                // Without a funds record for the base currency and base account the method returns
                // without touching the text box, so any earlier figure stays visible.
                if (jiesuanInfo == null)
                {
                    return;
                }
                foreach (StartegyDetailInfo detail in detailList)
                {
                    UseContract heyueInfo = null;
                    StockInfo hqInfo = null;
                    if (hqInfo != null)
                    {

                        ZiJinInfo ziJinInfo = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.currencyNo == heyueInfo.CommodityFCurrencyNo && p.accountNo != GlobalConstants.baseAccountNo);
                        if (ziJinInfo != null)
                        {
                            decimal vol = detail.Quantity;

                            decimal tmpFreezenMoney = 0;
                            decimal tmpFreezenMoneyBase = 0;

                            decimal tmpFeeMoney = 0;
                            decimal tmpFeeMoneyBase = 0;

                            decimal tmpFreezenBaseMoney = 0;
                            decimal price = GlobalFunctions.PaseDecimal(hqInfo.currPrice);
                            if (price == 0)
                            {
                                price = GlobalFunctions.PaseDecimal(hqInfo.oldTradePrice);
                            }

                            if (hqInfo.productType == "F" || hqInfo.productType == GlobalConstants.TRADE_HEYUE_TYPE_QIHUO)
                            {
                                if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(hqInfo)) != 0)
                                {
                                    tmpFreezenBaseMoney = GlobalFunctions.getRealPrice(hqInfo, price) * vol * GlobalFunctions.PaseDecimal(hqInfo.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(hqInfo));
                                }

                                if (!GlobalFunctions.isNull(hqInfo.freezenMoney) && GlobalFunctions.PaseDecimal(hqInfo.freezenMoney) > 0)
                                {

                                    tmpFreezenMoney = GlobalFunctions.PaseDecimal(hqInfo.freezenMoney) * vol;
                                }
                                else
                                {

                                    if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(hqInfo)) != 0)
                                    {
                                        tmpFreezenMoney = GlobalFunctions.getRealPrice(hqInfo, price) * vol * GlobalFunctions.PaseDecimal(hqInfo.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(hqInfo)) * GlobalFunctions.PaseDecimal(hqInfo.freezenPercent);
                                    }
                                }

                                if (!GlobalFunctions.isNull(hqInfo.feeMoney) && GlobalFunctions.PaseDecimal(hqInfo.feeMoney) > 0)
                                {
                                    tmpFeeMoney = GlobalFunctions.PaseDecimal(hqInfo.feeMoney) * vol;

                                }
                                else
                                {
                                    tmpFeeMoney = tmpFreezenBaseMoney * GlobalFunctions.PaseDecimal(hqInfo.feePercent);
                                    

                                }
                            }
                            else
                            {
                                if (GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(hqInfo)) != 0)
                                {
                                    tmpFreezenBaseMoney = GlobalFunctions.getRealPrice(hqInfo, price) * vol * GlobalFunctions.PaseDecimal(hqInfo.productDot) / GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(hqInfo));
                                }


                                if (!GlobalFunctions.isNull(hqInfo.freezenMoney) && GlobalFunctions.PaseDecimal(hqInfo.freezenMoney) > 0)
                                {
                                    tmpFreezenMoney = GlobalFunctions.PaseDecimal(hqInfo.freezenMoney) * vol;
                                }
                                else
                                {
                                    if (hqInfo.FUpperTickStrike != 0)
                                    {
                                        tmpFreezenMoney = GlobalFunctions.getRealPrice(hqInfo, hqInfo.FPriceStrike) * hqInfo.FProductDotStrike / hqInfo.FUpperTickStrike * GlobalFunctions.PaseDecimal(hqInfo.freezenPercent) * vol;


                                    }
                                }


                                if (!GlobalFunctions.isNull(hqInfo.feeMoney) && GlobalFunctions.PaseDecimal(hqInfo.feeMoney) > 0)
                                {
                                    tmpFeeMoney = GlobalFunctions.PaseDecimal(hqInfo.feeMoney) * vol;

                                }
                                else
                                {
                                    tmpFeeMoney = tmpFreezenBaseMoney * GlobalFunctions.PaseDecimal(hqInfo.feePercent);
                                   
                                }
                                if (detail.Direct == GlobalConstants.TRADE_BUYSALE_BUY)
                                {



                                    tmpFreezenMoney = tmpFreezenBaseMoney;
                                }
                                else
                                {
                                    tmpFreezenMoney = tmpFreezenMoney - tmpFreezenBaseMoney;
                                }

                            }
                            tmpFreezenMoneyBase = GlobalFunctions.transferMoneyToBase(tmpFreezenMoney.ToString(), ziJinInfo.currencyRate);
                            tmpFeeMoneyBase = GlobalFunctions.transferMoneyToBase(tmpFeeMoney.ToString(), ziJinInfo.currencyRate);
                            
                            //账户结算币种的货币冻结保证金与账户结算币种的手续费
                            decimal tmpSJSZBMAndSJSSXF = tmpFreezenMoneyBase + tmpFeeMoneyBase;
                            total += tmpSJSZBMAndSJSSXF;
                        }
                    }
                }
                // total is concatenated with an empty string to pass it to getFormatMoney as text.
                textBox_preMoney.Text = GlobalFunctions.getFormatMoney(total + "", GlobalValues.moneyDotLen) + jiesuanInfo.currencyName;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// Runs after construction, when grid rows exist, so the read-only state and colours of the
        /// cells are applied here; the same styling is reapplied whenever legs change. The first
        /// notice line is replaced with its localized text.
        /// </summary>
        private void FormStrategyDefine_Load(object sender, EventArgs e)
        {
            try
            {
                setgridstyle();
                setSelectRowBackColor();

                textBox_price_notice1.Text = GlobalFunctions.getTxtByKey("Table_Detail_textBox_price_notice1");


              
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sets the dialog result on every close path. A caller using ShowDialog sees OK only when
        /// saveData succeeded during this session; closing through the close button or the title
        /// bar without a successful save gives Cancel.
        /// </summary>
        private void FormStrategyDefine_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体关闭操作");
                if (needReloadMarketDataFlag)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Adds the selected tree node as a leg when its Name starts with "Futures". The node Text
        /// is used as the contract code for the lookup, so for the two root nodes the lookup result
        /// decides whether anything is added. A contract already in the list is ignored, so each
        /// contract appears at most once.
        /// </summary>
        private void button_addOne_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体添加按钮操作");
                if (treeView_ContractList.SelectedNode != null && treeView_ContractList.SelectedNode.Name.StartsWith("Futures"))
                {
                    UseContract heyue = GlobalFunctions.getContractInfoFutures(treeView_ContractList.SelectedNode.Text);
                    if (heyue != null)
                    {
                        if (detailList.FirstOrDefault(p => p.ContractNo == heyue.code) == null)
                        {
                            fillDetail(heyue);
                            this.changedFlag = true;
                        }
                    }
                    // Runs even when nothing was added, refreshing the selection colours of the
                    // current row.
                    setSelectRowBackColor();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Creates a leg with default values. The first leg added to an empty list is active, buy,
        /// limit; every later leg is passive, sell, limit, so a freshly built list already meets
        /// the single-active-leg-first rule that checkData enforces. Quantity starts at 1, the
        /// price and strategy-code fields are empty and the tolerance is 0.
        /// </summary>
        private void fillDetail(UseContract heyue)
        {
            try
            {
                if (heyue != null)
                {
                    StartegyDetailInfo detail = new StartegyDetailInfo();
                    detail.CommodityNo = heyue.FCommodityNo;
                    detail.ContractNo = heyue.code;
                    detail.LastTradeDate = heyue.FTradeMonth;
                    if (detailList.Count == 0)
                    {
                        detail.Model = GlobalConstants.MODAL_ZHUDONG;
                        detail.Direct = GlobalConstants.TRADE_BUYSALE_BUY;
                        detail.orderMethod = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                    }
                    else
                    {
                        detail.Model = GlobalConstants.MODAL_BEIDONG;
                        detail.Direct = GlobalConstants.TRADE_BUYSALE_SALE;
                        detail.orderMethod = GlobalConstants.TRADE_ORDERTYPE_LIMIT;
                    }
                    detail.Price = "";
                    detail.Quantity = 1;
                    detail.SeqId = 0;
                    detail.StartegyCommodityNo = "";
                    detail.StartegyContractNo = "";

                    detail.priceTolerance = 0;

                    detailList.Add(detail);

                    // setSeqId rebinds the grid, which creates the rows that setgridstyle then
                    // styles by index, so this order is needed.
                    setSeqId();
                    setgridstyle();
                    // From the second leg on, the default formula and tick are regenerated,
                    // overwriting whatever is in the formula box.
                    if (detailList.Count >= 2)
                    {
                        priceTypeChanged();
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Common reaction to a change of type, price type or sub-type and to adding or removing
        /// legs. It updates which sub-combo is visible, regenerates the default formula and tick
        /// when at least two legs exist, and refreshes the example text. With fewer than two legs
        /// the formula box is left as it is.
        /// </summary>
        private void priceTypeChanged()
        {
            try
            {
                frushComboxDisplay();
                if (detailList != null && detailList.Count >= 2)
                {
                    setPrice();

                }

            freshPriceNoticeInfo();
                this.changedFlag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

           /// <summary>
           /// Thin wrapper around setInitPrice that also marks the form as changed.
           /// </summary>
           private void setPrice()
        {
            try
            {
                   setInitPrice();
       
                this.changedFlag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

          /// <summary>
          /// Builds a default formula with unit coefficients from the type, price type and visible
          /// sub-type, but only when the leg count matches the type: two legs for index 0, three
          /// for index 1. On a mismatch cal stays empty, so the formula box is cleared. It then
          /// derives a default minimum tick from the legs' contracts.
          /// </summary>
          public void setInitPrice()
        {
            try
            {
                string cal = "";
                if (comboBox_strategy_type_1.SelectedIndex == 0 && detailList.Count == 2)
                {
                    if (this.comboBox_priceType_1.SelectedIndex == 0)
                    {
                        if (this.comboBox_priceType_chajia1_sub.SelectedIndex == 0)
                        {
                            cal = "1*p1-1*p2";
                        }
                        else
                        {
                            cal = "1*p2-1*p1";
                        }
                    }
                    else
                    {
                        if (this.comboBox_priceType_bijia1_sub.SelectedIndex == 0)
                        {
                            cal = "(1*p1)/(1*p2)";
                        }
                        else
                        {
                            cal = "(1*p2)/(1*p1)";
                        }
                    }
                }
                else if (comboBox_strategy_type_1.SelectedIndex == 1 && detailList.Count == 3)
                {
                    if (this.comboBox_priceType_1.SelectedIndex == 0)
                    {
                        if (this.comboBox_priceType_chajia2_sub.SelectedIndex == 0)
                        {
                            cal = "1*p1-1*p2-1*p3";
                        }
                        else
                        {
                            cal = "1*p2+1*p3-1*p1";
                        }
                    }
                    else
                    {
                        if (this.comboBox_priceType_bijia2_sub.SelectedIndex == 0)
                        {
                            cal = "(1*p1)/(1*p2+1*p3)";
                        }
                        else
                        {
                            cal = "(1*p2+1*p3)/(1*p1)";
                        }
                    }
                }

                this.textBox_price.Text = cal + "";

                // tmpLen becomes the largest FDotNum among the legs whose contract is found; legs
                // without a contract are skipped.
                tmpLen = 0;
                foreach (StartegyDetailInfo detail in detailList)
                {
                    UseContract heyue = GlobalFunctions.getContractInfoFutures(detail.ContractNo);
                    if (heyue != null)
                    {
                        if (heyue.FDotNum >= tmpLen)
                        {
                            tmpLen = heyue.FDotNum;
                        }
                    }
                }
                // The tick is one unit in the last decimal place. The loop adds tmpLen - 1 zeros
                // after "0.", so tmpLen 3 gives "0." + "00" + "1" = "0.001" and tmpLen 1 gives
                // "0.1".
                string tmpPrice;
                tmpPrice = "0.";
                for (int i = 0; i < (tmpLen - 1); i++)
                {
                    tmpPrice = tmpPrice + "0";
                }
                tmpPrice = tmpPrice + "1";
                if (tmpLen > 0)
                {
                    this.textBox_minPriceChange.Text = GlobalFunctions.getFormatMoney(tmpPrice, tmpLen);
                }
                else
                {
                    // With no decimals on any leg, the tick is the lowest FUpperTick among the
                    // found contracts; a zero picked up first is replaced by the next leg's value.
                    // The result is truncated by the int cast, so ticks 5 and 10 give "5" and 0.5
                    // would give "0".
                    decimal tmpUpperTick = 0;
                    foreach (StartegyDetailInfo detail in detailList)
                    {
                        UseContract heyue = GlobalFunctions.getContractInfoFutures(detail.ContractNo);
                        if (heyue == null)
                        {
                            continue;
                        }
                        else
                        {
                            if (tmpUpperTick == 0 || heyue.FUpperTick < tmpUpperTick)
                            {
                                tmpUpperTick = heyue.FUpperTick;
                            }

                        }
                    }
                    this.textBox_minPriceChange.Text = ((int)tmpUpperTick).ToString();

                }
                this.changedFlag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Numbers the legs 1..n in list order, then rebinds the grid. Detaching the source,
        /// dropping the rowDic entries for the current legs and reattaching the list makes the grid
        /// rebuild its rows in the list's new order.
        /// </summary>
        private void setSeqId()
        {
            try
            {
                for (int i = 0; i < detailList.Count; i++)
                {
                    detailList[i].SeqId = i + 1;
                }
                this.dataGrid_detail.DataSource = null;
                clearDataGridData();
                this.dataGrid_detail.DataSource = detailList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Removes only the entries keyed by contracts that are currently in detailList; keys for
        /// contracts no longer in the list stay in rowDic.
        /// </summary>
        public void clearDataGridData()
        {
            try
            {

                foreach (var item in detailList)
                {
                    if (rowDic.ContainsKey(item.ContractNo))
                    {
                        rowDic.Remove(item.ContractNo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Deletes the leg behind the first selected row and renumbers. With two or more legs left
        /// it regenerates the formula and tick; otherwise it clears both boxes, since a single leg
        /// cannot form a formula.
        /// </summary>
        private void button_delOne_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体删除按钮操作");
                // MultiSelect is off, so at most one row is selected and index 0 is that row.
                if (this.dataGrid_detail.SelectedRows != null && this.dataGrid_detail.SelectedRows.Count > 0)
                {
                    StartegyDetailInfo info = (this.dataGrid_detail.SelectedRows[0].DataBoundItem) as StartegyDetailInfo;

                    //判断已有和合约是否已经存在

                    if (rowDic.ContainsKey(info.ContractNo))
                    {
                        rowDic.Remove(info.ContractNo);
                    }
                    detailList.Remove(info);
                    setSeqId();
                    this.changedFlag = true;
                    if (detailList.Count >= 2)
                    {
                        priceTypeChanged();
                    }
                    else
                    {
                        this.textBox_minPriceChange.Text = "";
                        this.textBox_price.Text = "";
                    }

                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Empties the leg list and clears the code, name, tick and formula. It does not call
        /// setSeqId or priceTypeChanged, and the other parameter boxes keep their values.
        /// </summary>
        private void button_delAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体删除全部按钮操作");
                clearDataGridData();
                this.detailList.Clear();

                this.textBox_strategy_name.Text = "";
                this.textBox_strategy_code.Text = "";
                this.textBox_minPriceChange.Text = "";
                this.textBox_price.Text = "";

                this.changedFlag = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Swaps the selected leg with the one above through the list indexer, rebinds so the grid
        /// shows the new order, selects and scrolls to the moved row, then renumbers. For example,
        /// selecting row 2 of three swaps items 1 and 2, and setSeqId gives the moved leg SeqId 2.
        /// </summary>
        private void button_up_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体上移按钮操作");
                if (this.dataGrid_detail.SelectedRows != null && this.dataGrid_detail.SelectedRows.Count > 0)
                {
                    StartegyDetailInfo info = (this.dataGrid_detail.SelectedRows[0].DataBoundItem) as StartegyDetailInfo;

                    int index = this.dataGrid_detail.SelectedRows[0].Index;

                    if (index == 0)
                    {
                        return;
                    }

                    // The indexer replaces items in place, so the same leg objects are kept and
                    // only their positions change.
                    detailList[index] = detailList[index - 1];
                    detailList[index - 1] = info;


                    this.dataGrid_detail.DataSource = null;
                    this.dataGrid_detail.DataSource = detailList;

                    this.dataGrid_detail.Rows[index - 1].Selected = true;
                    GlobalFunctions.displayDataGridRow(this.dataGrid_detail, index - 1);
                    changedFlag = true;
                    setSeqId();
                }

            }

            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Mirror of button_up_Click. The last row, judged by the grid's row count, cannot move
        /// down.
        /// </summary>
        private void button_down_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体下移按钮操作");
                if (this.dataGrid_detail.SelectedRows != null && this.dataGrid_detail.SelectedRows.Count > 0)
                {
                    StartegyDetailInfo info = (this.dataGrid_detail.SelectedRows[0].DataBoundItem) as StartegyDetailInfo;

                    int index = this.dataGrid_detail.SelectedRows[0].Index;

                    if (index == (this.dataGrid_detail.Rows.Count - 1))
                    {
                        return;
                    }

                    detailList[index] = detailList[index + 1];
                    detailList[index + 1] = info;

                    this.dataGrid_detail.DataSource = null;
                    this.dataGrid_detail.DataSource = detailList;

                    this.dataGrid_detail.Rows[index + 1].Selected = true;
                    GlobalFunctions.displayDataGridRow(this.dataGrid_detail, index + 1);
                    changedFlag = true;
                    setSeqId();
                }

            }

            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Fills in default strategy settings from the current legs. It needs at least two legs, a
        /// first leg that is not passive, and exactly one leg whose Model is MODAL_ZHUDONG. The
        /// code joins the legs' contract codes with "-" and the name joins their contract names, so
        /// legs A1 and B1 give the code "A1-B1".
        /// </summary>
        private void button_preSet_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体预设按钮操作");
                if (detailList.Count >= 2)
                {
                    if (detailList[0].Model == GlobalConstants.MODAL_BEIDONG)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100244"));
                        return;
                    }

                    int beidongCount = 0;
                    foreach (StartegyDetailInfo detail in detailList)
                    {
                        if (detail.Model == GlobalConstants.MODAL_ZHUDONG)
                        {
                            beidongCount++;
                        }
                    }

                    // beidongCount holds the number of MODAL_ZHUDONG legs counted above; any
                    // number other than one is rejected.
                    if (beidongCount != 1)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100245"));
                        return;
                    }

                    var leg1Code = "";
                    var strategyName = "";
                    var splitStr = "-";
                    for (int i = 0; i < detailList.Count; i++)
                    {
                        UseContract contrac1 = GlobalFunctions.getContractInfoFutures(detailList[i].ContractNo);
                        if (leg1Code == "")
                        {
                            leg1Code += detailList[i].ContractNo;
                            strategyName += contrac1.ContractFName;
                        }
                        else
                        {
                            leg1Code = leg1Code + splitStr + detailList[i].ContractNo;
                            strategyName = strategyName + splitStr + contrac1.ContractFName;
                        }
                    }
                    this.textBox_strategy_code.Text = leg1Code;
                    this.textBox_strategy_name.Text = strategyName;
                    // Maximum lots and both slippage counts are reset to 0, and the first passive
                    // price option is selected.
                    this.textBox_maxVol.Text = "0";
                    this.textBox_manual_pingzhudong_beyonddot.Text = "0";
                    this.textBox_manual_zhuidan_beyonddot.Text = "0";
                    this.comboBox_beidong_pricetype_1.SelectedIndex = 0;
                    // priceTypeChanged regenerates the default formula and tick for the legs, then
                    // the funds figure is refreshed.
                    priceTypeChanged();
                    calFreezenMoney();
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100246"));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体保存按钮操作");
                // With changedFlag false the form would close without validating or saving.
                if (changedFlag)
                {
                    if (!checkData())
                    {
                        return;
                    }
                    // The confirmation defaults to its second button, so pressing Enter does not
                    // save. The form closes only when saveData reports success.
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100247"), GlobalFunctions.getTxtByKey("Msg_Title_200024"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        if (saveData())
                        {
                            this.Close();
                        }
                    }
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// generateData and updateData log and rethrow, so a failure in either lands here and
        /// returns false, leaving the form open and needReloadMarketDataFlag unset. A failure in
        /// updateData occurs after generateData has already changed the global lists in memory.
        /// </summary>
        private bool saveData()
        {
            try
            {
                generateData();
                updateData();
                needReloadMarketDataFlag = true;
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);

            }
            return false;
        }

        /// <summary>
        /// Writes the form into a StrategyCombination: the edited object when oldInfo is set,
        /// otherwise a new one with a fresh key from getStrategyId. priceType and
        /// priceTypeDetailType store the combo texts, and initData maps them back by comparing them
        /// with the PRICETYPE constants. Those texts and constants must therefore agree for a saved
        /// strategy to reload with the same selection.
        /// </summary>
        private void generateData()
        {
            try
            {
                StrategyCombination tmpStrategyInfo = null;
                if (oldInfo != null)
                {
                    tmpStrategyInfo = oldInfo;
                }
                else
                {
                    tmpStrategyInfo = new StrategyCombination();
                }



                tmpStrategyInfo.fCode = this.textBox_strategy_code.Text.Trim();
                if (oldInfo == null)
                {
                    tmpStrategyInfo.fKeyId = GlobalFunctions.getStrategyId();
                }
                tmpStrategyInfo.fName = this.textBox_strategy_name.Text.Trim();
                tmpStrategyInfo.priceType = this.comboBox_priceType_1.Text;
                // The detail type is taken from the sub-combo that frushComboxDisplay shows for
                // the current pair. If the type combo is neither at index 0 nor at 1,
                // priceTypeDetailType is not assigned.
                if (comboBox_strategy_type_1.SelectedIndex == 0)
                {
                    if (this.comboBox_priceType_1.SelectedIndex == 0)
                    {
                        tmpStrategyInfo.priceTypeDetailType = this.comboBox_priceType_chajia1_sub.Text;
                    }
                    else
                    {
                        tmpStrategyInfo.priceTypeDetailType = this.comboBox_priceType_bijia1_sub.Text;
                    }
                }
                else if (comboBox_strategy_type_1.SelectedIndex == 1)
                {
                    if (this.comboBox_priceType_1.SelectedIndex == 0)
                    {
                        tmpStrategyInfo.priceTypeDetailType = this.comboBox_priceType_chajia2_sub.Text;
                    }
                    else
                    {
                        tmpStrategyInfo.priceTypeDetailType = this.comboBox_priceType_bijia2_sub.Text;
                    }
                }


                // Formula, tick and maximum lots are taken from boxes that checkData has already
                // validated; the formula text is the lowercased, space-free form produced there.
                tmpStrategyInfo.price = this.textBox_price.Text.ToString();
                tmpStrategyInfo.minChangePrice = GlobalFunctions.PaseDecimal(this.textBox_minPriceChange.Text.ToString());
                tmpStrategyInfo.maxNum = GlobalFunctions.PaseInt(this.textBox_maxVol.Text.Trim());

                tmpStrategyInfo.manualPingZhuDongBeyondNum = this.textBox_manual_pingzhudong_beyonddot.Text.Trim();
                tmpStrategyInfo.manualZhuiDanBeyondNum = this.textBox_manual_zhuidan_beyonddot.Text.Trim();


                // Index 0 of the passive price combo is stored as "1" and any other index as "2".
                if (this.comboBox_beidong_pricetype_1.SelectedIndex == 0)
                {
                    tmpStrategyInfo.beidongPriceCalType = "1";
                }
                else
                {
                    tmpStrategyInfo.beidongPriceCalType = "2";
                }

                if (this.checkBox_auto_cancel_strategy.Checked)
                {
                    tmpStrategyInfo.autoCancelCeLue = "1";
                }
                else
                {
                    tmpStrategyInfo.autoCancelCeLue = "0";
                }
                if (this.checkBox_auto_cancel_zhudong.Checked)
                {
                    tmpStrategyInfo.autoCancelZhuDong = "1";
                }
                else
                {
                    tmpStrategyInfo.autoCancelZhuDong = "0";
                }

                if (this.checkBox_dantui_notice.Checked)
                {
                    tmpStrategyInfo.danTuiVoiceNotice = "1";
                }
                else
                {
                    tmpStrategyInfo.danTuiVoiceNotice = "0";
                }





                // dotLen is the number of characters after the decimal point in the string form of
                // minChangePrice, so "0.01" gives 2 and "5" gives 0.
                int tmplen = 0;
                if (!GlobalFunctions.isNull(tmpStrategyInfo.minChangePrice.ToString()))
                {
                    if (tmpStrategyInfo.minChangePrice.ToString().IndexOf(".") >= 0)
                    {
                        tmplen = tmpStrategyInfo.minChangePrice.ToString().Substring(tmpStrategyInfo.minChangePrice.ToString().IndexOf(".") + 1).Length;
                    }
                }
                tmpStrategyInfo.dotLen = tmplen;

                // Legs are written in grid order, and indexNo carries the SeqId so the order
                // survives a reload.
                for (int i = 0; i < this.detailList.Count; i++)
                {
                    StartegyDetailInfo detailInfo = this.detailList[i];
                    StrategyDetailDef strategyDetailInfo = null;
                    // On edit, existing leg objects are matched by contract code and updated in
                    // place. Legs are added to selfList and to the global detail list when the
                    // strategy is new, or on edit when the contract has no leg object yet.
                    if (oldInfo == null)
                    {
                        strategyDetailInfo = new StrategyDetailDef();
                    }
                    else
                    {
                        strategyDetailInfo = tmpStrategyInfo.selfList.FirstOrDefault(p => p.code == detailInfo.ContractNo);
                        if (strategyDetailInfo == null)
                        {
                            strategyDetailInfo = new StrategyDetailDef();
                            tmpStrategyInfo.selfList.Add(strategyDetailInfo);
                            GlobalValues.strategySelfDetailList.Add(strategyDetailInfo);
                        }
                    }

                    strategyDetailInfo.code = detailInfo.ContractNo;

                    // The contract is looked up again to fill the leg's display name and its
                    // reference price from FPrice.
                    UseContract ContractInfo = GlobalFunctions.getContractInfoFutures(strategyDetailInfo.code);
                    strategyDetailInfo.codeName = ContractInfo.ContractFName;
                    strategyDetailInfo.indexNo = detailInfo.SeqId.ToString();
                    strategyDetailInfo.SaleBuy = detailInfo.Direct;
                    strategyDetailInfo.quantity = detailInfo.Quantity;
                    strategyDetailInfo.orderType = detailInfo.Model;
                    strategyDetailInfo.yClosePrice = ContractInfo.FPrice.ToString();
                    // Every leg written here carries the strategy's key and current code.
                    strategyDetailInfo.fKeyId = tmpStrategyInfo.fKeyId;
                    strategyDetailInfo.strategyNo = tmpStrategyInfo.fCode;

                    strategyDetailInfo.orderMethod = detailInfo.orderMethod;
                    strategyDetailInfo.priceTolerance = detailInfo.priceTolerance;
                    strategyDetailInfo.priceParam = detailInfo.priceParam;
                    strategyDetailInfo.SuportQuantity = detailInfo.SuportQuantity;
                    strategyDetailInfo.MinMove = detailInfo.MinMove;

                    strategyDetailInfo.TimerOrder = detailInfo.TimerOrder;
                    strategyDetailInfo.TimerOrderBeyondNum = detailInfo.TimerOrderBeyondNum;
                    strategyDetailInfo.ZhiSunOrder = detailInfo.ZhiSunOrder;
                    strategyDetailInfo.ZhiSunOrderBeyondNum = detailInfo.ZhiSunOrderBeyondNum;
                    strategyDetailInfo.TimerPingCang = detailInfo.TimerPingCang;
                    strategyDetailInfo.TimerPingCangBeyondNum = detailInfo.TimerPingCangBeyondNum;
                    strategyDetailInfo.safeDeep = detailInfo.safeDeep;
                    strategyDetailInfo.mainRange = detailInfo.mainRange;


                    strategyDetailInfo.TimerOrderPrice = detailInfo.TimerOrderPrice;
                    strategyDetailInfo.TimerOrderPriceBeyondNum = detailInfo.TimerOrderPriceBeyondNum;
                    strategyDetailInfo.TimerOrderPriceTriggerNum = detailInfo.TimerOrderPriceTriggerNum;


                    if (oldInfo == null)
                    {
                        tmpStrategyInfo.selfList.Add(strategyDetailInfo);
                        GlobalValues.strategySelfDetailList.Add(strategyDetailInfo);
                    }

                }

                // A new strategy is appended to the global list, and its own contract and quote
                // entries are built from it. On edit these entries already exist and are updated
                // below instead.
                if (oldInfo == null)
                {
                    GlobalValues.strategySelfDefineList.Add(tmpStrategyInfo);
                    GlobalFunctions.generateContractAndStockInfoByStrategyInfo(tmpStrategyInfo);
                }

                // On edit, the cached leg references zhudong, beidong1 and beidong2 are cleared.
                // The strategy's own contract entry, found by its code, gets the new name, tick
                // and decimals, and its quote entry is updated to match. SetNewMarketInfo is then
                // fed each leg's quote, with isFreshFlag reset before each call. When a form with
                // key 1031 is open, it is asked to reload this strategy.
                if (oldInfo != null)
                {
                    tmpStrategyInfo.zhudong = null;
                    tmpStrategyInfo.beidong1 = null;
                    tmpStrategyInfo.beidong2 = null;
                   
                    UseContract heyue = GlobalFunctions.getContractInfoFutures(tmpStrategyInfo.fCode);
                    if (heyue != null)
                    {
                        heyue.ContractFName = tmpStrategyInfo.fName;

                        heyue.FUpperTick = tmpStrategyInfo.minChangePrice;
                        heyue.FDotNum = tmpStrategyInfo.dotLen;

                        StockInfo hqInfo = GlobalFunctions.getStockInfoFutures(heyue.code);
                        if (hqInfo != null)
                        {
                            hqInfo.name = heyue.ContractFName;
                            hqInfo.minPriceChange = heyue.FUpperTick.ToString();
                            hqInfo.dotLength = heyue.FDotNum;

                            for (int i = 0; i < detailList.Count; i++)
                            {
                                StockInfo legInfo = GlobalFunctions.getStockInfoFutures(detailList[i].ContractNo);
                                if (legInfo != null)
                                {
                                    tmpStrategyInfo.isFreshFlag = false;
                                    tmpStrategyInfo.SetNewMarketInfo(legInfo, hqInfo);
                                }
                            }
                        }

                        if (GlobalFunctions.FormIsExist(1031))
                        {
                            (GlobalFunctions.getFormByFormKey(1031) as FormStrategyDisplay).reloadData(tmpStrategyInfo);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Rethrown so that saveData sees the failure and returns false.
                throw;
            }

        }



        /// <summary>
        /// Persists both self-defined lists through GlobalFunctions; like generateData, it logs and
        /// rethrows.
        /// </summary>
        private void updateData()
        {
            try
            {
                GlobalFunctions.saveSelfDefineDataList();
                GlobalFunctions.saveAccountSelfDefineDataList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                throw;
            }
        }
        /// <summary>
        /// Validates the formula box. Empty text and a formula that fails evaluation each show
        /// their own message and move focus back to the box.
        /// </summary>
        public bool checkPrice()
        {
            try
            {
                string priceCal = this.textBox_price.Text.Trim();
                if (GlobalFunctions.isNull(priceCal))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100248"));
                    this.textBox_price.Focus();
                    return false;
                }
                if (!checkPrice(priceCal))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100249"));
                    this.textBox_price.Focus();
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
        /// 检查价格表达式是否正确
        /// </summary>
        /// <param name="priceCal"></param>
        /// <returns></returns>
        public bool checkPrice(string priceCal)
        {
            // Substitutes each leg's oldTradePrice string for p1, p2 and p3 by plain text
            // replacement and evaluates the result with ZDMathExpr; a NaN result rejects the
            // formula. For example, "1*p1-1*p2" with prices "3500" and "3480" becomes
            // "1*3500-1*3480". A missing quote or empty price also rejects, while a leg count
            // other than 2 or 3 is accepted without evaluation. Tokens are matched in lower case,
            // which is why checkData lowercases the formula first.
            try
            {

                ZDMathExpr mathe = new ZDMathExpr();
                if (detailList.Count == 2)
                {
                    StockInfo hqInfo1 = GlobalFunctions.getStockInfoFutures(detailList[0].ContractNo);
                    StockInfo hqInfo2 = GlobalFunctions.getStockInfoFutures(detailList[1].ContractNo);
                    if (hqInfo1 == null || hqInfo2 == null)
                    {
                        return false;
                    }
                    var p1 = hqInfo1.oldTradePrice;
                    var p2 = hqInfo2.oldTradePrice;
                    if (GlobalFunctions.isNull(p1) || GlobalFunctions.isNull(p2))
                    {
                        return false;
                    }
                    var realCal = priceCal;
                    realCal = realCal.Replace("p1", p1);
                    realCal = realCal.Replace("p2", p2);
                    if (Double.IsNaN(mathe.DoExpression(realCal)))
                    {
                        return false;
                    }
                }
                else if (detailList.Count == 3)
                {
                    StockInfo hqInfo1 = GlobalFunctions.getStockInfoFutures(detailList[0].ContractNo);
                    StockInfo hqInfo2 = GlobalFunctions.getStockInfoFutures(detailList[1].ContractNo);
                    StockInfo hqInfo3 = GlobalFunctions.getStockInfoFutures(detailList[2].ContractNo);
                    if (hqInfo1 == null || hqInfo2 == null || hqInfo3 == null)
                    {
                        return false;
                    }
                    var p1 = hqInfo1.oldTradePrice;
                    var p2 = hqInfo2.oldTradePrice;
                    var p3 = hqInfo3.oldTradePrice;
                    if (GlobalFunctions.isNull(p1) || GlobalFunctions.isNull(p2) || GlobalFunctions.isNull(p3))
                    {
                        return false;
                    }
                    var realCal = priceCal;
                    realCal = realCal.Replace("p1", p1);
                    realCal = realCal.Replace("p2", p2);
                    realCal = realCal.Replace("p3", p3);
                    if (Double.IsNaN(mathe.DoExpression(realCal)))
                    {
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
        /// Validates everything before saving and stops at the first problem with a localized
        /// message. Many per-leg failures also reset the offending field to 0 or empty. The checks
        /// run in this order: leg count and type, the single active leg, per-leg rules, code and
        /// name, formula, formula direction against leg 1, contract codes inside the strategy code,
        /// tick, maximum lots, and the two slippage counts. An unexpected exception is logged and
        /// returns false.
        /// </summary>
        public bool checkData()
        {
            bool isValid = true;
            try
            {
                // Normalizes the formula in the box itself: lower case with all spaces removed, so
                // "P1 - P2" becomes "p1-p2" before checkPrice substitutes prices.
                this.textBox_price.Text = this.textBox_price.Text.ToLower().Trim().Replace(" ", "");
                if (detailList.Count < 2)
                {



                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100250"));
                    return false;
                }

                if (detailList.Count > 3)
                {



                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100251"));
                    return false;
                }
                // Type index 0 requires exactly two legs and index 1 exactly three.
                if (comboBox_strategy_type_1.SelectedIndex == 0 && detailList.Count != 2)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100252"));
                    return false;
                }
                if (comboBox_strategy_type_1.SelectedIndex == 1 && detailList.Count != 3)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100253"));
                    return false;
                }

                //是否已经存在第一个为主动的
                int zhudongCount = 0;
                // Exactly one leg may be active; together with the SeqId checks below, this means
                // the active leg must be leg 1.
                foreach (StartegyDetailInfo detail in detailList)
                {
                    if (detail.Model == GlobalConstants.MODAL_ZHUDONG)
                    {
                        zhudongCount++;
                    }

                }

                if (zhudongCount != 1)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100245"));

                    return false;
                }

               


                foreach (StartegyDetailInfo detail in detailList)
                {
                    UseContract heyueInfo = GlobalFunctions.getContractInfoFutures(detail.ContractNo);


                    // SeqId comes from setSeqId, so these position checks rely on the list having
                    // been renumbered after the last add, delete or move.
                    if (detail.SeqId == 1 && detail.Model == GlobalConstants.MODAL_BEIDONG)
                    {
                        if (isModify)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100254"));
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100255"));
                        }

                        return false;
                    }

                    if (detail.SeqId != 1 && detail.Model == GlobalConstants.MODAL_ZHUDONG)
                    {
                        if (isModify)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100254"));
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100256", new string[] { detail.SeqId.ToString() }));
                        }

                        return false;
                    }
                    // Quantity must be at least 1.
                    if (detail.Quantity < 1)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100257"));
                        detail.Quantity = 0;
                        return false;
                    }

                    if (detail.Model == GlobalConstants.MODAL_ZHUDONG)
                    {
                        var tmpQty = detail.Quantity;
                        if (!GlobalFunctions.IsNumber(tmpQty.ToString()))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100258"));
                            detail.Quantity = 0;
                            return false;
                        }
                    }

                    // SuportQuantity is optional, with 0 meaning not set. When set, it must not be
                    // below Quantity and is allowed only on legs that are not active.
                    if (detail.SuportQuantity < 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100259"));
                        detail.SuportQuantity = 0;
                        return false;
                    }

                    if (detail.SuportQuantity > 0 && detail.Quantity > detail.SuportQuantity)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100260"));
                        detail.SuportQuantity = 0;
                        return false;
                    }
                    if (detail.SuportQuantity > 0 && detail.Model == GlobalConstants.MODAL_ZHUDONG)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100261"));
                        detail.SuportQuantity = 0;
                        return false;
                    }
                    // priceTolerance must read as an integer when converted to text.
                    var tmpPriceTolerance = detail.priceTolerance;
                    if (!GlobalFunctions.IsInteger(tmpPriceTolerance.ToString()))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100262"));

                        return false;
                    }

                    // A non-zero safeDeep is allowed only on non-active legs, must be positive and
                    // needs SuportQuantity to be set.
                    if (detail.safeDeep != 0)
                    {
                        if (detail.Model == GlobalConstants.MODAL_ZHUDONG)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100263"));
                            detail.safeDeep = 0;
                            return false;
                        }

                        if (detail.safeDeep < 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100264"));
                            detail.safeDeep = 0;
                            return false;
                        }
                        if (detail.SuportQuantity == 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100265"));
                            detail.safeDeep = 0;
                            return false;
                        }
                    }

                    // A non-zero mainRange is allowed only on legs that are not passive and must
                    // be greater than 0 and at most 5.
                    if (detail.mainRange != 0)
                    {
                        if (detail.Model == GlobalConstants.MODAL_BEIDONG)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100266"));
                            detail.mainRange = 0;
                            return false;
                        }

                        if (detail.mainRange < 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100267"));
                            detail.mainRange = 0;
                            return false;
                        }
                        if (detail.mainRange > 5)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100268"));
                            detail.mainRange = 0;
                            return false;
                        }
                    }

                    // The timer, close, stop and price order settings follow one pattern. On the
                    // active leg the count must be 0 and the matching BeyondNum text empty. On any
                    // other leg the count must not be negative; its BeyondNum must stay empty
                    // while the count is 0 or less and must parse as a non-negative integer once
                    // the count is positive.
                    if (detail.Model == GlobalConstants.MODAL_ZHUDONG)
                    {
                        var tmpTimerOrder = detail.TimerOrder;
                        if (tmpTimerOrder != 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100269"));
                            detail.TimerOrder = 0;
                            return false;
                        }
                    }
                    else
                    {
                        if (detail.TimerOrder < 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100270"));
                            detail.TimerOrder = 0;
                            return false;
                        }
                    }
                    if (detail.Model == GlobalConstants.MODAL_ZHUDONG)
                    {
                        if (!GlobalFunctions.isNull(detail.TimerOrderBeyondNum))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100271"));
                            detail.TimerOrderBeyondNum = "";
                            return false;
                        }
                    }
                    else
                    {
                        if (detail.TimerOrder <= 0)
                        {
                            if (!GlobalFunctions.isNull(detail.TimerOrderBeyondNum))
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100272"));
                                detail.TimerOrderBeyondNum = "";
                                return false;
                            }
                        }
                        else
                        {
                            int timeroutnum = 0;
                            if (!int.TryParse(detail.TimerOrderBeyondNum, out timeroutnum) || timeroutnum < 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100273"));
                                detail.TimerOrderBeyondNum = "";
                                return false;
                            }
                        }
                    }


                    //平仓单
                    if (detail.Model == GlobalConstants.MODAL_ZHUDONG)
                    {
                        var tmpTimerPingCang = detail.TimerPingCang;
                        if (tmpTimerPingCang != 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100274"));
                            detail.TimerPingCang = 0;
                            return false;
                        }
                    }
                    else
                    {
                        // With three legs a non-active leg may not use TimerPingCang at all. With
                        // two legs it must be non-negative and cannot be combined with a positive
                        // TimerOrder.
                        if (detailList.Count > 2)
                        {
                            if (detail.TimerPingCang != 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100275"));
                                detail.TimerPingCang = 0;
                                return false;
                            }
                        }
                        else
                        {
                            if (detail.TimerPingCang < 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100276"));
                                detail.TimerPingCang = 0;
                                return false;
                            }
                            if (detail.TimerOrder > 0 && detail.TimerPingCang > 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100277"));
                                detail.TimerPingCang = 0;
                                return false;
                            }
                        }


                    }
                    if (detail.Model == GlobalConstants.MODAL_ZHUDONG)
                    {
                        if (!GlobalFunctions.isNull(detail.TimerPingCangBeyondNum))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100278"));
                            detail.TimerPingCangBeyondNum = "";
                            return false;
                        }
                    }
                    else
                    {
                        if (detail.TimerPingCang <= 0)
                        {
                            if (!GlobalFunctions.isNull(detail.TimerPingCangBeyondNum))
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100279"));
                                detail.TimerPingCangBeyondNum = "";
                                return false;
                            }
                        }
                        else
                        {
                            int timeroutnum = 0;
                            if (!int.TryParse(detail.TimerPingCangBeyondNum, out timeroutnum) || timeroutnum < 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100280"));
                                detail.TimerPingCangBeyondNum = "";
                                return false;
                            }
                        }
                    }



                    //止损单单
                    if (detail.Model == GlobalConstants.MODAL_ZHUDONG)
                    {
                        var tmpZhiSunOrder = detail.ZhiSunOrder;
                        if (tmpZhiSunOrder != 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100281"));
                            detail.ZhiSunOrder = 0;
                            return false;
                        }
                    }
                    else
                    {
                        if (detail.ZhiSunOrder < 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100282"));
                            detail.ZhiSunOrder = 0;
                            return false;
                        }
                    }
                    if (detail.Model == GlobalConstants.MODAL_ZHUDONG)
                    {
                        if (!GlobalFunctions.isNull(detail.ZhiSunOrderBeyondNum))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100283"));
                            detail.ZhiSunOrderBeyondNum = "";
                            return false;
                        }
                    }
                    else
                    {
                        if (detail.ZhiSunOrder <= 0)
                        {
                            if (!GlobalFunctions.isNull(detail.ZhiSunOrderBeyondNum))
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100284"));
                                detail.ZhiSunOrderBeyondNum = "";
                                return false;
                            }
                        }
                        else
                        {
                            int timeroutnum = 0;
                            if (!int.TryParse(detail.ZhiSunOrderBeyondNum, out timeroutnum) || timeroutnum < 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100285"));
                                detail.ZhiSunOrderBeyondNum = "";
                                return false;
                            }
                        }
                    }


                    //价格单
                    if (detail.Model == GlobalConstants.MODAL_ZHUDONG)
                    {
                        var timerOrderCount = detail.TimerOrderPrice;
                        if (timerOrderCount != 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100286"));
                            detail.TimerOrderPrice = 0;
                            return false;
                        }
                    }
                    else
                    {
                        if (detail.TimerOrderPrice < 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100287"));
                            detail.TimerOrderPrice = 0;
                            return false;
                        }
                    }
                    if (detail.Model == GlobalConstants.MODAL_ZHUDONG)
                    {
                        if (!GlobalFunctions.isNull(detail.TimerOrderPriceBeyondNum))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100288"));
                            detail.TimerOrderPriceBeyondNum = "";
                            return false;
                        }
                    }
                    else
                    {
                        if (detail.TimerOrderPrice <= 0)
                        {
                            if (!GlobalFunctions.isNull(detail.TimerOrderPriceBeyondNum))
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100289"));
                                detail.TimerOrderPriceBeyondNum = "";
                                return false;
                            }
                        }
                        else
                        {
                            int timeroutnum = 0;
                            if (!int.TryParse(detail.TimerOrderPriceBeyondNum, out timeroutnum) || timeroutnum < 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100290"));
                                detail.TimerOrderPriceBeyondNum = "";
                                return false;
                            }
                        }
                    }

                    if (detail.Model == GlobalConstants.MODAL_ZHUDONG)
                    {
                        if (!GlobalFunctions.isNull(detail.TimerOrderPriceTriggerNum))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100291"));
                            detail.TimerOrderPriceTriggerNum = "";
                            return false;
                        }
                    }
                    else
                    {
                        
                        // Unlike the BeyondNum fields, the trigger count must parse as an integer
                        // greater than 0 once TimerOrderPrice is positive, so 0 is rejected here.
                        if ( detail.TimerOrderPrice<=0)
                        {
                            if (!GlobalFunctions.isNull(detail.TimerOrderPriceTriggerNum))
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100292"));
                                detail.TimerOrderPriceTriggerNum = "";
                                return false;
                            }
                        }
                        else
                        {
                            var timerOrderPriceTriggerCountStr = detail.TimerOrderPriceTriggerNum;
                            var timerOrderPriceTriggerCount = 0;
                            if (!int.TryParse(timerOrderPriceTriggerCountStr, out timerOrderPriceTriggerCount) || timerOrderPriceTriggerCount <= 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100293"));
                                detail.TimerOrderPriceTriggerNum = "";
                                return false;
                            }
                        }
                    }

                    if (detail.Model == GlobalConstants.MODAL_BEIDONG)//设定为主动后，必须方向为反向
                    {

                        // This applies to passive legs whose contract type is neither "O" nor
                        // TRADE_HEYUE_TYPE_QIQUAN. For example, with leg 1 a buy, a futures
                        // passive leg that is also a buy is rejected.
                        if (heyueInfo.FCommodityType != "O" && heyueInfo.FCommodityType != GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN && detail.Direct == detailList[0].Direct)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100294"));
                            return false;
                        }
                    }


                    // A market order cannot carry a price tolerance; the tolerance is reset to 0.
                    if (detail.orderMethod==GlobalConstants.TRADE_ORDERTYPE_MARKET&& detail.priceTolerance!=0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100295"));
                        detail.priceTolerance = 0;
                        return false;
                    }

                    var checkOrderTypeStr = GlobalFunctions.getOrderTypeByName(detail.orderMethod);
                    // For exchanges where isInnerFuturesContract is true, only the market-order
                    // ban applies, and continue skips the remaining checks for that leg. Other
                    // exchanges must support the order type according to checkIsSupportOrderType,
                    // must not use market orders when isInnerContractNengYuan is true, and need a
                    // funds record for the contract.
                    if (GlobalFunctions.isInnerFuturesContract(heyueInfo.FExchangeNo))
                    {
                      
                        if (detail.orderMethod==GlobalConstants.TRADE_ORDERTYPE_MARKET)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100296",new string[] { detail.orderMethod }));
                            return false;
                        }
                        continue;
                    }
                    else
                    {
                        if (!GlobalFunctions.checkIsSupportOrderType(heyueInfo.FExchangeNo, heyueInfo.FCommodityNo, checkOrderTypeStr, "1"))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100297", new string[] { detail.ContractNo,detail.orderMethod}));
                            return false;
                        }
                    }

                    if (GlobalFunctions.isInnerContractNengYuan(heyueInfo.FExchangeNo)&& detail.orderMethod == GlobalConstants.TRADE_ORDERTYPE_MARKET)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100296", new string[] { detail.orderMethod }));
                        return false;
                    }

                    if (GlobalFunctions.getZiJinInfoFuturesByUseContract(heyueInfo) == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100298", new string[] { heyueInfo.CurrencyFName, heyueInfo.code }));
                        return false;

                    }

                   


                }


                if (detailList.Count == 2)
                {
                    if (detailList[0].Quantity > detailList[1].Quantity && (detailList[0].Quantity % 1 > 0 || detailList[1].Quantity % 1 > 0))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100299"));
                        return false;
                    }
                }
                else if (detailList.Count == 3)
                {
                    if (detailList[0].Quantity > detailList[1].Quantity || detailList[0].Quantity > detailList[2].Quantity)
                    {
                        if (detailList[0].Quantity % 1 > 0 || detailList[1].Quantity % 1 > 0 || detailList[2].Quantity % 1 > 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100299"));
                            return false;
                        }
                    }
                }

                if (GlobalFunctions.isNull(textBox_strategy_code.Text.Trim()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100300"));
                    textBox_strategy_code.Focus();
                    return false;
                }

                // The strategy code must not collide with an existing quote entry, unless this is
                // an edit that keeps the original code.
                if (GlobalFunctions.getStockInfoFutures(textBox_strategy_code.Text.Trim()) != null)
                {
                    bool isError = true;
                    if (oldInfo != null && oldInfo.fCode == textBox_strategy_code.Text.Trim())
                    {
                        isError = false;
                    }
                    if (isError)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100301"));
                        textBox_strategy_code.Focus();
                        return false;
                    }
                }

                if (GlobalFunctions.isNull(textBox_strategy_name.Text.Trim()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100302"));
                    textBox_strategy_name.Focus();
                    return false;
                }
                if (!checkPrice())
                {
                    return false;
                }
                // The first condition lists the four combinations with sub index 1 (p2 first in
                // the formula), which reject a buy on leg 1. The second lists those with sub index
                // 0 (p1 first), which reject a sell on leg 1. Both failures show the same message
                // and focus the price type combo.
                if ((comboBox_strategy_type_1.SelectedIndex == 0 && this.comboBox_priceType_1.SelectedIndex == 0 && comboBox_priceType_chajia1_sub.SelectedIndex == 1) || (comboBox_strategy_type_1.SelectedIndex == 0 && this.comboBox_priceType_1.SelectedIndex == 1 && comboBox_priceType_bijia1_sub.SelectedIndex == 1) || (comboBox_strategy_type_1.SelectedIndex == 1 && this.comboBox_priceType_1.SelectedIndex == 0 && comboBox_priceType_chajia2_sub.SelectedIndex == 1) || (comboBox_strategy_type_1.SelectedIndex == 1 && this.comboBox_priceType_1.SelectedIndex == 1 && comboBox_priceType_bijia2_sub.SelectedIndex == 1))
                {
                    if (detailList[0].Direct == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100303"));
                        comboBox_priceType_1.Focus();
                        return false;
                    }
                }
                else if ((comboBox_strategy_type_1.SelectedIndex == 0 && this.comboBox_priceType_1.SelectedIndex == 0 && comboBox_priceType_chajia1_sub.SelectedIndex == 0) || (comboBox_strategy_type_1.SelectedIndex == 0 && this.comboBox_priceType_1.SelectedIndex == 1 && comboBox_priceType_bijia1_sub.SelectedIndex == 0) || (comboBox_strategy_type_1.SelectedIndex == 1 && this.comboBox_priceType_1.SelectedIndex == 0 && comboBox_priceType_chajia2_sub.SelectedIndex == 0) || (comboBox_strategy_type_1.SelectedIndex == 1 && this.comboBox_priceType_1.SelectedIndex == 1 && comboBox_priceType_bijia2_sub.SelectedIndex == 0))
                {

                    if (detailList[0].Direct == GlobalConstants.TRADE_BUYSALE_SALE)
                    {

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100303"));
                        comboBox_priceType_1.Focus();
                        return false;
                    }
                }


                // Each contract code should appear somewhere in the strategy code. A missing one
                // only asks for confirmation, and Cancel aborts with focus on the code box.
                foreach (StartegyDetailInfo detail in detailList)
                {
                    if (textBox_strategy_code.Text.Trim().IndexOf(detail.ContractNo) < 0)
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100304", new string[] { detail.ContractNo }), GlobalFunctions.getTxtByKey("Msg_Title_200025"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            textBox_strategy_code.Focus();
                            return false;
                        }
                    }
                }

                // The tick must be present and parse as a decimal greater than 0.
                if (GlobalFunctions.isNull(textBox_minPriceChange.Text.Trim()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100305"));
                    return false;
                }
                else
                {
                    decimal changePrice = 0;
                    if (!decimal.TryParse(textBox_minPriceChange.Text.Trim(), out changePrice) || changePrice <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100306"));
                        return false;
                    }
                }

                // Empty or "0" means no limit and skips these checks. Otherwise the value must be
                // a number not below leg 1's quantity. A value that is not a whole multiple of
                // that quantity asks for confirmation with OK preselected; for example, 10 with
                // quantity 3 leaves remainder 1 and prompts.
                if (!GlobalFunctions.isNull(textBox_maxVol.Text.Trim()) && textBox_maxVol.Text.Trim() != "0")
                {
                    if (!GlobalFunctions.IsNumber(textBox_maxVol.Text.Trim()))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100307"));
                        textBox_maxVol.Focus();
                        return false;
                    }
                    if (GlobalFunctions.PaseInt(textBox_maxVol.Text.Trim()) < detailList[0].Quantity)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100308"));
                        textBox_maxVol.Focus();
                        return false;
                    }

                    if (GlobalFunctions.PaseInt(textBox_maxVol.Text.Trim()) % detailList[0].Quantity > 0)
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100309"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                        {
                            textBox_maxVol.Focus();
                            return false;
                        }
                    }
                }

                // Both slippage counts are required and must parse as non-negative integers.
                if (GlobalFunctions.isNull(textBox_manual_zhuidan_beyonddot.Text.Trim()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100310"));
                    textBox_manual_zhuidan_beyonddot.Focus();
                    return false;
                }
                else
                {
                    int tmpInt = 0;
                    if (!int.TryParse(textBox_manual_zhuidan_beyonddot.Text.Trim(), out tmpInt) || tmpInt < 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100311"));
                        textBox_manual_zhuidan_beyonddot.Focus();
                        return false;
                    }
                }

                if (GlobalFunctions.isNull(textBox_manual_pingzhudong_beyonddot.Text.Trim()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100312"));
                    textBox_manual_pingzhudong_beyonddot.Focus();
                    return false;
                }
                else
                {
                    int tmpInt = 0;
                    if (!int.TryParse(textBox_manual_pingzhudong_beyonddot.Text.Trim(), out tmpInt) || tmpInt < 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100313"));
                        textBox_manual_pingzhudong_beyonddot.Focus();
                        return false;
                    }
                }
            }

            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                isValid = false;
            }
            // isValid becomes false only through the exception path; every other failure returns
            // directly.
            return isValid;
        }





        private void button_close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体关闭按钮操作");
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// All six price-related selection handlers call priceTypeChanged. They also fire when
        /// initData or initCopyData set SelectedIndex in code, which is why those methods write the
        /// stored formula after setting the combos.
        /// </summary>
        private void comboBox_strategy_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体价格类型选择改变操作");

                priceTypeChanged();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_priceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体价格类型选择改变操作");

                priceTypeChanged();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_priceType_bijia2_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体三腿套利比价类型选择改变操作");

                priceTypeChanged();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_priceType_bijia1_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体双腿套利比价类型选择改变操作");

                priceTypeChanged();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_priceType_chajia2_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体三腿套利差价类型选择改变操作");

                priceTypeChanged();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_priceType_chajia1_sub_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体双腿套利差价类型选择改变操作");

                priceTypeChanged();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Double-clicking anywhere in the tree acts like the add button on the currently selected
        /// node.
        /// </summary>
        private void treeView_ContractList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GlobalFunctions.logOperation("自定义策略窗体待选合约列表操作");
            button_addOne_Click(null, null);
        }

        /// <summary>
        /// Fills the form for editing an existing strategy. Legs are copied as in initCopyData, but
        /// contracts are looked up with getContractInfoFutures, the code is kept unchanged, keyId
        /// takes the strategy key and edit restrictions are applied. oldInfo is assigned at the
        /// end, which marks this object as the one generateData updates and the one checkData
        /// compares the code against.
        /// </summary>
        public void initData(StrategyCombination info)
        {
            try
            {
                isModify = true;
                foreach (StrategyDetailDef detailInfo in info.selfList)
                {
                    StartegyDetailInfo startegyDetail = new StartegyDetailInfo();
                    startegyDetail.ContractNo = detailInfo.code;
                    startegyDetail.Direct = detailInfo.SaleBuy;
                    startegyDetail.Model = detailInfo.orderType;
                    startegyDetail.orderMethod = detailInfo.orderMethod;
                    startegyDetail.priceParam = detailInfo.priceParam;
                    startegyDetail.priceTolerance = detailInfo.priceTolerance;
                    startegyDetail.Quantity = detailInfo.quantity;
                    startegyDetail.SeqId = GlobalFunctions.PaseInt(detailInfo.indexNo);
                    startegyDetail.SuportQuantity = detailInfo.SuportQuantity;
                    startegyDetail.MinMove = detailInfo.MinMove;

                    startegyDetail.TimerOrder = detailInfo.TimerOrder;
                    startegyDetail.TimerOrderBeyondNum = detailInfo.TimerOrderBeyondNum;
                    startegyDetail.TimerPingCang = detailInfo.TimerPingCang;
                    startegyDetail.TimerPingCangBeyondNum = detailInfo.TimerPingCangBeyondNum;
                    startegyDetail.ZhiSunOrder = detailInfo.ZhiSunOrder;
                    startegyDetail.ZhiSunOrderBeyondNum = detailInfo.ZhiSunOrderBeyondNum;
                    startegyDetail.safeDeep = detailInfo.safeDeep;
                    startegyDetail.mainRange = detailInfo.mainRange;

                    startegyDetail.TimerOrderPrice = detailInfo.TimerOrderPrice;
                    startegyDetail.TimerOrderPriceBeyondNum = detailInfo.TimerOrderPriceBeyondNum;
                    startegyDetail.TimerOrderPriceTriggerNum = detailInfo.TimerOrderPriceTriggerNum;

                    UseContract contract = GlobalFunctions.getContractInfoFutures(detailInfo.code);
                    if (contract != null)
                    {
                        startegyDetail.CommodityNo = contract.FCommodityNo;
                        if (detailList == null)
                        {
                            detailList = new BindingList<StartegyDetailInfo>();
                        }
                        detailList.Add(startegyDetail);
                    }

                }
                this.dataGrid_detail.DataSource = detailList;

                this.textBox_strategy_code.Text = info.fCode;
                this.textBox_strategy_name.Text = info.fName;

                if (detailList.Count == 2)
                {
                    this.comboBox_strategy_type_1.SelectedIndex = 0;
                }
                else if (detailList.Count == 3)
                {
                    this.comboBox_strategy_type_1.SelectedIndex = 1;
                }

                if (info.priceType == GlobalConstants.PRICETYPE_CHAJIA)
                {
                    this.comboBox_priceType_1.SelectedIndex = 0;
                }
                else
                {
                    this.comboBox_priceType_1.SelectedIndex = 1;
                }

                if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI)
                {
                    this.comboBox_priceType_chajia1_sub.SelectedIndex = 0;
                }
                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU)
                {
                    this.comboBox_priceType_chajia1_sub.SelectedIndex = 1;
                }

                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI)
                {
                    this.comboBox_priceType_bijia1_sub.SelectedIndex = 0;
                }
                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU)
                {
                    this.comboBox_priceType_bijia1_sub.SelectedIndex = 1;
                }

                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_ZHUJIANBEI2)
                {
                    this.comboBox_priceType_chajia2_sub.SelectedIndex = 0;
                }
                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_CHAJIA_BEIJIANZHU2)
                {
                    this.comboBox_priceType_chajia2_sub.SelectedIndex = 1;
                }

                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_ZHUCHUBEI2)
                {
                    this.comboBox_priceType_bijia2_sub.SelectedIndex = 0;
                }
                else if (info.priceTypeDetailType == GlobalConstants.PRICETYPE_BIJIA_BEICHUZHU2)
                {
                    this.comboBox_priceType_bijia2_sub.SelectedIndex = 1;
                }
                // Written after the combos, so the stored formula and tick replace any default
                // regenerated by their change events.
                this.textBox_price.Text = info.price;
                this.textBox_minPriceChange.Text = info.minChangePrice.ToString();
                this.textBox_maxVol.Text = info.maxNum.ToString();
                tmpLen = info.dotLen;
                keyId = info.fKeyId;

                this.textBox_manual_pingzhudong_beyonddot.Text = info.manualPingZhuDongBeyondNum;
                this.textBox_manual_zhuidan_beyonddot.Text = info.manualZhuiDanBeyondNum;


                if (info.beidongPriceCalType == "1")
                {
                    this.comboBox_beidong_pricetype_1.SelectedIndex = 0;
                }
                else
                {
                    this.comboBox_beidong_pricetype_1.SelectedIndex = 1;
                }




                if (info.autoCancelCeLue == "1")
                {
                    this.checkBox_auto_cancel_strategy.Checked = true;
                }
                else
                {
                    this.checkBox_auto_cancel_strategy.Checked = false;
                }

                if (info.autoCancelZhuDong == "1")
                {
                    this.checkBox_auto_cancel_zhudong.Checked = true;
                }
                else
                {
                    this.checkBox_auto_cancel_zhudong.Checked = false;
                }
                if (info.danTuiVoiceNotice == "1")
                {
                    this.checkBox_dantui_notice.Checked = true;
                }
                else
                {
                    this.checkBox_dantui_notice.Checked = false;
                }

                calFreezenMoney();

                // Must follow the keyId assignment above, because the working-order lookup matches
                // on keyId.
                initModifyRight();

                frushComboxDisplay();


                freshPriceNoticeInfo();
                oldInfo = info;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// When any working order carries this strategy's key, the leg list is locked. The add,
        /// delete, reorder and preset buttons are hidden, the save and close margins are changed to
        /// close the gap, and the code box and passive-price combo are disabled. Other fields,
        /// including grid cells, stay editable.
        /// </summary>
        private void initModifyRight()
        {
            try
            {
                if (GlobalValues.WeiTuoDataList.FirstOrDefault(p => p.strategyId == this.keyId) != null)
                {
                    this.button_addOne.Visible = false;
                    this.button_delOne.Visible = false;
                    this.button_delAll.Visible = false;
                    this.button_down.Visible = false;
                    this.button_up.Visible = false;
                    this.button_preSet.Visible = false;
                    this.button_save.Margin = new Padding(0, this.button_save.Margin.Top, this.button_save.Margin.Right, this.button_save.Margin.Bottom);
                    this.button_close.Margin = new Padding(90, this.button_close.Margin.Top, this.button_close.Margin.Right, this.button_close.Margin.Bottom);

                    this.comboBox_beidong_pricetype_1.Enabled = false;
                    this.textBox_strategy_code.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The grid's EditMode is EditProgrammatically, so this handler is the only place that
        /// starts a cell edit. Columns 0 and 1 never open. In a row whose column 4 text is 主动, only
        /// columns 2, 3, 4, 5, 7 and 9 open; in other rows every column except 9 opens. The chosen
        /// cell is made writable and current, then put into edit mode with its text selected.
        /// </summary>
        private void dataGrid_detail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体双击单元格数据的处理操作");
                if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
                {
                    return;
                }
                // Column 4 holds the leg role text shown by the grid; a null value there would
                // throw and be logged.
                if (this.dataGrid_detail.Rows[e.RowIndex].Cells[4].Value.ToString() == "主动")
                {
                    if (e.ColumnIndex != 2 && e.ColumnIndex != 3 && e.ColumnIndex != 4 && e.ColumnIndex != 5 && e.ColumnIndex != 7 && e.ColumnIndex != 9)
                    {
                        return;
                    }
                }
                else
                {
                    if (e.ColumnIndex == 9)
                    {
                        return;
                    }
                }

                this.dataGrid_detail.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                this.dataGrid_detail.CurrentCell = this.dataGrid_detail.Rows[e.RowIndex].Cells[e.ColumnIndex];
                this.dataGrid_detail.BeginEdit(true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// When the role column (4) changes, columns 5 to 18 of that row are restyled with the same
        /// rule as setgridstyle: for 主动 only 5, 7 and 9 are white and writable, otherwise only 9 is
        /// grey and read-only. Any cell change then refreshes the selection colours. The loops
        /// index cells up to 18, so the column file must define at least 19 columns.
        /// </summary>
        private void dataGrid_detail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体双击单元格数据的处理操作");
                if (e.ColumnIndex == 4)
                {
                    if (this.dataGrid_detail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "主动")
                    {
                        for (int i = 5; i < 19; i++)
                        {
                            if (i == 5 || i == 7 || i == 9)
                            {
                                this.dataGrid_detail.Rows[e.RowIndex].Cells[i].ReadOnly = false;
                                this.dataGrid_detail.Rows[e.RowIndex].Cells[i].Style.BackColor = Color.White;
                            }
                            else
                            {
                                this.dataGrid_detail.Rows[e.RowIndex].Cells[i].ReadOnly = true;
                                this.dataGrid_detail.Rows[e.RowIndex].Cells[i].Style.BackColor = Color.Gray;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 5; i < 19; i++)
                        {
                            if (i == 9)
                            {
                                this.dataGrid_detail.Rows[e.RowIndex].Cells[i].ReadOnly = true;
                                this.dataGrid_detail.Rows[e.RowIndex].Cells[i].Style.BackColor = Color.Gray;
                            }
                            else
                            {
                                this.dataGrid_detail.Rows[e.RowIndex].Cells[i].ReadOnly = false;
                                this.dataGrid_detail.Rows[e.RowIndex].Cells[i].Style.BackColor = Color.White;
                            }
                        }
                        
                    }
                }
                    setSelectRowBackColor();
                
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies the role-based read-only state and colours to every row, assuming grid row i
        /// shows detailList[i]; setSeqId's rebind makes that hold.
        /// </summary>
        private void setgridstyle()
        {
            try
            {
                if (detailList.Count > 0)
                {
                    for (int i = 0; i < detailList.Count; i++)
                    {
                        for (int j = 5; j < 19; j++)
                        {
                            if (this.dataGrid_detail.Rows[i].Cells[4].Value.ToString() == "主动")
                            {
                                if (j == 5 || j == 7 || j == 9)
                                {
                                    this.dataGrid_detail.Rows[i].Cells[j].ReadOnly = false;
                                    this.dataGrid_detail.Rows[i].Cells[j].Style.BackColor = Color.White;
                                }
                                else
                                {
                                    this.dataGrid_detail.Rows[i].Cells[j].ReadOnly = true;
                                    this.dataGrid_detail.Rows[i].Cells[j].Style.BackColor = Color.Gray;
                                }
                            }
                            else
                            {
                                if (j == 9)
                                {
                                    this.dataGrid_detail.Rows[i].Cells[j].ReadOnly = true;
                                    this.dataGrid_detail.Rows[i].Cells[j].Style.BackColor = Color.Gray;
                                }
                                else
                                {
                                    this.dataGrid_detail.Rows[i].Cells[j].ReadOnly = false;
                                    this.dataGrid_detail.Rows[i].Cells[j].Style.BackColor = Color.White;
                                }
                            
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGrid_detail_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("自定义策略窗体行情列表选中行改变操作");
                setSelectRowBackColor();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Gives read-only cells of the current row a grey selection colour and resets editable
        /// cells to Color.Empty, so the selection colour from the cell style applies. A null
        /// CurrentRow throws, and the exception is logged.
        /// </summary>
        private void setSelectRowBackColor()
        {
            try
            {
                if (detailList.Count > 0)
                {
                    int currentIndex = this.dataGrid_detail.CurrentRow.Index;
                    for (var i = 0; i < this.dataGrid_detail.ColumnCount; i++)
                    {
                        if (this.dataGrid_detail.Rows[currentIndex].Cells[i].ReadOnly)
                        {
                            this.dataGrid_detail.Rows[currentIndex].Cells[i].Style.SelectionBackColor = Color.Gray;
                        }
                        else
                        {
                            this.dataGrid_detail.Rows[currentIndex].Cells[i].Style.SelectionBackColor = Color.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }




        #region 组件设计器生成的代码


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components; the form's controls are disposed by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size layout: the contract tree on the left, the add, delete and reorder
        /// buttons in the middle, and on the right the leg grid, a 16-row parameter table and the
        /// preset, save and close buttons, with explanatory labels at the bottom. The grid is
        /// created with EditMode EditProgrammatically, and the four sub-type combos are stacked in
        /// one panel, so visibility alone decides which one shows. The defaults are maximum lots
        /// "0", both slippage counts "5" and all three check boxes checked. Selection handlers are
        /// wired for the type, price type and four sub-type combos, but not for the passive price
        /// combo.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel_top = new System.Windows.Forms.Panel();
            this.panel_right = new System.Windows.Forms.Panel();
            this.panel_rightbuttons = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_close = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.button_preSet = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Table_Detail = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox_priceType_1 = new System.Windows.Forms.ComboBox();
            this.comboBox_strategy_type_1 = new System.Windows.Forms.ComboBox();
            this.textBox_price = new System.Windows.Forms.TextBox();
            this.textBox_strategy_name = new System.Windows.Forms.TextBox();
            this.label_strategy_name = new System.Windows.Forms.Label();
            this.textBox_strategy_code = new System.Windows.Forms.TextBox();
            this.label_manualPingZhuDongBeyondDot = new System.Windows.Forms.Label();
            this.label_minPriceChange = new System.Windows.Forms.Label();
            this.label_strategy_code = new System.Windows.Forms.Label();
            this.label_maxVol = new System.Windows.Forms.Label();
            this.label_manualZhuiDanBeyondDot = new System.Windows.Forms.Label();
            this.label_beiDongPriceCalMethod = new System.Windows.Forms.Label();
            this.label_price_type = new System.Windows.Forms.Label();
            this.label_price_gongshi = new System.Windows.Forms.Label();
            this.label_preMoney = new System.Windows.Forms.Label();
            this.textBox_minPriceChange = new System.Windows.Forms.TextBox();
            this.textBox_maxVol = new System.Windows.Forms.TextBox();
            this.textBox_preMoney = new System.Windows.Forms.TextBox();
            this.textBox_manual_zhuidan_beyonddot = new System.Windows.Forms.TextBox();
            this.textBox_manual_pingzhudong_beyonddot = new System.Windows.Forms.TextBox();
            this.checkBox_auto_cancel_zhudong = new System.Windows.Forms.CheckBox();
            this.checkBox_auto_cancel_strategy = new System.Windows.Forms.CheckBox();
            this.checkBox_dantui_notice = new System.Windows.Forms.CheckBox();
            this.label_maxVol_notic = new System.Windows.Forms.Label();
            this.comboBox_beidong_pricetype_1 = new System.Windows.Forms.ComboBox();
            this.textBox_price_notice1 = new System.Windows.Forms.TextBox();
            this.textBox_price_notic2 = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.comboBox_priceType_bijia2_sub = new System.Windows.Forms.ComboBox();
            this.comboBox_priceType_bijia1_sub = new System.Windows.Forms.ComboBox();
            this.comboBox_priceType_chajia2_sub = new System.Windows.Forms.ComboBox();
            this.comboBox_priceType_chajia1_sub = new System.Windows.Forms.ComboBox();
            this.label_strategy_param = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGrid_detail = new BaseLib.DoubleBufferDataGridView();
            this.label_detail = new System.Windows.Forms.Label();
            this.panel_middle = new System.Windows.Forms.Panel();
            this.panel_middlebuttons = new System.Windows.Forms.Panel();
            this.button_down = new System.Windows.Forms.Button();
            this.button_up = new System.Windows.Forms.Button();
            this.button_delAll = new System.Windows.Forms.Button();
            this.button_delOne = new System.Windows.Forms.Button();
            this.button_addOne = new System.Windows.Forms.Button();
            this.panel_left = new System.Windows.Forms.Panel();
            this.treeView_ContractList = new System.Windows.Forms.TreeView();
            this.label_ContractList = new System.Windows.Forms.Label();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.label_descript_strategy4 = new System.Windows.Forms.Label();
            this.label_descript_strategy3 = new System.Windows.Forms.Label();
            this.label_descript_strategy2 = new System.Windows.Forms.Label();
            this.label_descript_strategy1 = new System.Windows.Forms.Label();
            this.label_descript = new System.Windows.Forms.Label();
            this.panel_top.SuspendLayout();
            this.panel_right.SuspendLayout();
            this.panel_rightbuttons.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Table_Detail.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_detail)).BeginInit();
            this.panel_middle.SuspendLayout();
            this.panel_middlebuttons.SuspendLayout();
            this.panel_left.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.Transparent;
            this.panel_top.Controls.Add(this.panel_right);
            this.panel_top.Controls.Add(this.panel_middle);
            this.panel_top.Controls.Add(this.panel_left);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 4);
            this.panel_top.Margin = new System.Windows.Forms.Padding(0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(884, 565);
            this.panel_top.TabIndex = 0;
            // 
            // panel_right
            // 
            this.panel_right.BackColor = System.Drawing.Color.Transparent;
            this.panel_right.Controls.Add(this.panel_rightbuttons);
            this.panel_right.Controls.Add(this.panel2);
            this.panel_right.Controls.Add(this.panel1);
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_right.Location = new System.Drawing.Point(393, 0);
            this.panel_right.Margin = new System.Windows.Forms.Padding(0);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(491, 565);
            this.panel_right.TabIndex = 2;
            // 
            // panel_rightbuttons
            // 
            this.panel_rightbuttons.Controls.Add(this.panel3);
            this.panel_rightbuttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_rightbuttons.Location = new System.Drawing.Point(0, 520);
            this.panel_rightbuttons.Name = "panel_rightbuttons";
            this.panel_rightbuttons.Size = new System.Drawing.Size(491, 45);
            this.panel_rightbuttons.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button_close);
            this.panel3.Controls.Add(this.button_save);
            this.panel3.Controls.Add(this.button_preSet);
            this.panel3.Location = new System.Drawing.Point(129, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(251, 34);
            this.panel3.TabIndex = 0;
            // 
            // button_close
            // 
            this.button_close.BackColor = System.Drawing.Color.Yellow;
            this.button_close.Location = new System.Drawing.Point(180, 0);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(70, 30);
            this.button_close.TabIndex = 8;
            this.button_close.Text = "关 闭";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_save
            // 
            this.button_save.BackColor = System.Drawing.Color.Yellow;
            this.button_save.Location = new System.Drawing.Point(90, 0);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(70, 30);
            this.button_save.TabIndex = 7;
            this.button_save.Text = "保 存";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_preSet
            // 
            this.button_preSet.BackColor = System.Drawing.Color.Yellow;
            this.button_preSet.Location = new System.Drawing.Point(0, 0);
            this.button_preSet.Name = "button_preSet";
            this.button_preSet.Size = new System.Drawing.Size(70, 30);
            this.button_preSet.TabIndex = 6;
            this.button_preSet.Text = "预 设";
            this.button_preSet.UseVisualStyleBackColor = false;
            this.button_preSet.Click += new System.EventHandler(this.button_preSet_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.Table_Detail);
            this.panel2.Controls.Add(this.label_strategy_param);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 113);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(491, 407);
            this.panel2.TabIndex = 3;
            // 
            // Table_Detail
            // 
            this.Table_Detail.BackColor = System.Drawing.Color.Transparent;
            this.Table_Detail.ColumnCount = 5;
            this.Table_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.Table_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.Table_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.Table_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.Table_Detail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Table_Detail.Controls.Add(this.comboBox_priceType_1, 2, 2);
            this.Table_Detail.Controls.Add(this.comboBox_strategy_type_1, 1, 2);
            this.Table_Detail.Controls.Add(this.textBox_price, 1, 3);
            this.Table_Detail.Controls.Add(this.textBox_strategy_name, 1, 1);
            this.Table_Detail.Controls.Add(this.label_strategy_name, 0, 1);
            this.Table_Detail.Controls.Add(this.textBox_strategy_code, 1, 0);
            this.Table_Detail.Controls.Add(this.label_manualPingZhuDongBeyondDot, 0, 10);
            this.Table_Detail.Controls.Add(this.label_minPriceChange, 0, 6);
            this.Table_Detail.Controls.Add(this.label_strategy_code, 0, 0);
            this.Table_Detail.Controls.Add(this.label_maxVol, 0, 7);
            this.Table_Detail.Controls.Add(this.label_manualZhuiDanBeyondDot, 0, 9);
            this.Table_Detail.Controls.Add(this.label_beiDongPriceCalMethod, 0, 11);
            this.Table_Detail.Controls.Add(this.label_price_type, 0, 2);
            this.Table_Detail.Controls.Add(this.label_price_gongshi, 0, 3);
            this.Table_Detail.Controls.Add(this.label_preMoney, 0, 8);
            this.Table_Detail.Controls.Add(this.textBox_minPriceChange, 1, 6);
            this.Table_Detail.Controls.Add(this.textBox_maxVol, 1, 7);
            this.Table_Detail.Controls.Add(this.textBox_preMoney, 1, 8);
            this.Table_Detail.Controls.Add(this.textBox_manual_zhuidan_beyonddot, 1, 9);
            this.Table_Detail.Controls.Add(this.textBox_manual_pingzhudong_beyonddot, 1, 10);
            this.Table_Detail.Controls.Add(this.checkBox_auto_cancel_zhudong, 0, 12);
            this.Table_Detail.Controls.Add(this.checkBox_auto_cancel_strategy, 0, 13);
            this.Table_Detail.Controls.Add(this.checkBox_dantui_notice, 0, 14);
            this.Table_Detail.Controls.Add(this.label_maxVol_notic, 2, 7);
            this.Table_Detail.Controls.Add(this.comboBox_beidong_pricetype_1, 1, 11);
            this.Table_Detail.Controls.Add(this.textBox_price_notice1, 1, 4);
            this.Table_Detail.Controls.Add(this.textBox_price_notic2, 1, 5);
            this.Table_Detail.Controls.Add(this.panel4, 3, 2);
            this.Table_Detail.Dock = System.Windows.Forms.DockStyle.Top;
            this.Table_Detail.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.Table_Detail.Location = new System.Drawing.Point(0, 22);
            this.Table_Detail.Margin = new System.Windows.Forms.Padding(0);
            this.Table_Detail.Name = "Table_Detail";
            this.Table_Detail.RowCount = 16;
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Table_Detail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Table_Detail.Size = new System.Drawing.Size(491, 380);
            this.Table_Detail.TabIndex = 10;
            // 
            // comboBox_priceType_1
            // 
            this.comboBox_priceType_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_priceType_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_priceType_1.FormattingEnabled = true;
            this.comboBox_priceType_1.Location = new System.Drawing.Point(274, 44);
            this.comboBox_priceType_1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.comboBox_priceType_1.Name = "comboBox_priceType_1";
            this.comboBox_priceType_1.Size = new System.Drawing.Size(66, 20);
            this.comboBox_priceType_1.TabIndex = 76;
            this.comboBox_priceType_1.SelectedIndexChanged += new System.EventHandler(this.comboBox_priceType_SelectedIndexChanged);
            // 
            // comboBox_strategy_type_1
            // 
            this.comboBox_strategy_type_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_strategy_type_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_strategy_type_1.FormattingEnabled = true;
            this.comboBox_strategy_type_1.Location = new System.Drawing.Point(150, 44);
            this.comboBox_strategy_type_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_strategy_type_1.Name = "comboBox_strategy_type_1";
            this.comboBox_strategy_type_1.Size = new System.Drawing.Size(120, 20);
            this.comboBox_strategy_type_1.TabIndex = 75;
            this.comboBox_strategy_type_1.SelectedIndexChanged += new System.EventHandler(this.comboBox_strategy_type_SelectedIndexChanged);
            // 
            // textBox_price
            // 
            this.textBox_price.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.textBox_price, 3);
            this.textBox_price.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_price.Location = new System.Drawing.Point(150, 66);
            this.textBox_price.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_price.Multiline = true;
            this.textBox_price.Name = "textBox_price";
            this.textBox_price.Size = new System.Drawing.Size(330, 44);
            this.textBox_price.TabIndex = 53;
            // 
            // textBox_strategy_name
            // 
            this.textBox_strategy_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.textBox_strategy_name, 3);
            this.textBox_strategy_name.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_strategy_name.Location = new System.Drawing.Point(150, 22);
            this.textBox_strategy_name.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_strategy_name.Name = "textBox_strategy_name";
            this.textBox_strategy_name.Size = new System.Drawing.Size(330, 21);
            this.textBox_strategy_name.TabIndex = 51;
            // 
            // label_strategy_name
            // 
            this.label_strategy_name.AutoSize = true;
            this.label_strategy_name.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_strategy_name.Location = new System.Drawing.Point(85, 22);
            this.label_strategy_name.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_strategy_name.Name = "label_strategy_name";
            this.label_strategy_name.Size = new System.Drawing.Size(65, 22);
            this.label_strategy_name.TabIndex = 47;
            this.label_strategy_name.Text = "策略名称：";
            this.label_strategy_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_strategy_code
            // 
            this.textBox_strategy_code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.textBox_strategy_code, 3);
            this.textBox_strategy_code.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_strategy_code.Location = new System.Drawing.Point(150, 0);
            this.textBox_strategy_code.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_strategy_code.Name = "textBox_strategy_code";
            this.textBox_strategy_code.Size = new System.Drawing.Size(330, 21);
            this.textBox_strategy_code.TabIndex = 46;
            // 
            // label_manualPingZhuDongBeyondDot
            // 
            this.label_manualPingZhuDongBeyondDot.AutoSize = true;
            this.label_manualPingZhuDongBeyondDot.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_manualPingZhuDongBeyondDot.Location = new System.Drawing.Point(13, 252);
            this.label_manualPingZhuDongBeyondDot.Margin = new System.Windows.Forms.Padding(0);
            this.label_manualPingZhuDongBeyondDot.Name = "label_manualPingZhuDongBeyondDot";
            this.label_manualPingZhuDongBeyondDot.Size = new System.Drawing.Size(137, 22);
            this.label_manualPingZhuDongBeyondDot.TabIndex = 39;
            this.label_manualPingZhuDongBeyondDot.Text = "单腿手动平主动滑点数：";
            this.label_manualPingZhuDongBeyondDot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_minPriceChange
            // 
            this.label_minPriceChange.AutoSize = true;
            this.label_minPriceChange.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_minPriceChange.Location = new System.Drawing.Point(37, 164);
            this.label_minPriceChange.Margin = new System.Windows.Forms.Padding(0);
            this.label_minPriceChange.Name = "label_minPriceChange";
            this.label_minPriceChange.Size = new System.Drawing.Size(113, 22);
            this.label_minPriceChange.TabIndex = 34;
            this.label_minPriceChange.Text = "价格最小变动单位：";
            this.label_minPriceChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_strategy_code
            // 
            this.label_strategy_code.AutoSize = true;
            this.label_strategy_code.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_strategy_code.Location = new System.Drawing.Point(85, 0);
            this.label_strategy_code.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_strategy_code.Name = "label_strategy_code";
            this.label_strategy_code.Size = new System.Drawing.Size(65, 22);
            this.label_strategy_code.TabIndex = 14;
            this.label_strategy_code.Text = "策略代码：";
            this.label_strategy_code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_maxVol
            // 
            this.label_maxVol.AutoSize = true;
            this.label_maxVol.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_maxVol.Location = new System.Drawing.Point(37, 186);
            this.label_maxVol.Margin = new System.Windows.Forms.Padding(0);
            this.label_maxVol.Name = "label_maxVol";
            this.label_maxVol.Size = new System.Drawing.Size(113, 22);
            this.label_maxVol.TabIndex = 0;
            this.label_maxVol.Text = "主动合约最大批量：";
            this.label_maxVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_manualZhuiDanBeyondDot
            // 
            this.label_manualZhuiDanBeyondDot.AutoSize = true;
            this.label_manualZhuiDanBeyondDot.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_manualZhuiDanBeyondDot.Location = new System.Drawing.Point(25, 230);
            this.label_manualZhuiDanBeyondDot.Margin = new System.Windows.Forms.Padding(0);
            this.label_manualZhuiDanBeyondDot.Name = "label_manualZhuiDanBeyondDot";
            this.label_manualZhuiDanBeyondDot.Size = new System.Drawing.Size(125, 22);
            this.label_manualZhuiDanBeyondDot.TabIndex = 2;
            this.label_manualZhuiDanBeyondDot.Text = "单腿手动追单滑点数：";
            this.label_manualZhuiDanBeyondDot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_beiDongPriceCalMethod
            // 
            this.label_beiDongPriceCalMethod.AutoSize = true;
            this.label_beiDongPriceCalMethod.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_beiDongPriceCalMethod.Location = new System.Drawing.Point(13, 274);
            this.label_beiDongPriceCalMethod.Margin = new System.Windows.Forms.Padding(0);
            this.label_beiDongPriceCalMethod.Name = "label_beiDongPriceCalMethod";
            this.label_beiDongPriceCalMethod.Size = new System.Drawing.Size(137, 22);
            this.label_beiDongPriceCalMethod.TabIndex = 4;
            this.label_beiDongPriceCalMethod.Text = "被动腿触发时下单价格：";
            this.label_beiDongPriceCalMethod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_price_type
            // 
            this.label_price_type.AutoSize = true;
            this.label_price_type.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_price_type.Location = new System.Drawing.Point(85, 44);
            this.label_price_type.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_price_type.Name = "label_price_type";
            this.label_price_type.Size = new System.Drawing.Size(65, 22);
            this.label_price_type.TabIndex = 48;
            this.label_price_type.Text = "价格类型：";
            this.label_price_type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_price_gongshi
            // 
            this.label_price_gongshi.AutoSize = true;
            this.label_price_gongshi.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_price_gongshi.Location = new System.Drawing.Point(85, 66);
            this.label_price_gongshi.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_price_gongshi.Name = "label_price_gongshi";
            this.label_price_gongshi.Size = new System.Drawing.Size(65, 44);
            this.label_price_gongshi.TabIndex = 49;
            this.label_price_gongshi.Text = "价格公式：";
            this.label_price_gongshi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_preMoney
            // 
            this.label_preMoney.AutoSize = true;
            this.label_preMoney.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_preMoney.Location = new System.Drawing.Point(37, 208);
            this.label_preMoney.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_preMoney.Name = "label_preMoney";
            this.label_preMoney.Size = new System.Drawing.Size(113, 22);
            this.label_preMoney.TabIndex = 50;
            this.label_preMoney.Text = "预计一手占用资金：";
            this.label_preMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_minPriceChange
            // 
            this.textBox_minPriceChange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.textBox_minPriceChange, 3);
            this.textBox_minPriceChange.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_minPriceChange.Location = new System.Drawing.Point(150, 164);
            this.textBox_minPriceChange.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_minPriceChange.Name = "textBox_minPriceChange";
            this.textBox_minPriceChange.Size = new System.Drawing.Size(330, 21);
            this.textBox_minPriceChange.TabIndex = 54;
            // 
            // textBox_maxVol
            // 
            this.textBox_maxVol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_maxVol.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_maxVol.Location = new System.Drawing.Point(150, 186);
            this.textBox_maxVol.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_maxVol.Name = "textBox_maxVol";
            this.textBox_maxVol.Size = new System.Drawing.Size(120, 21);
            this.textBox_maxVol.TabIndex = 55;
            this.textBox_maxVol.Text = "0";
            // 
            // textBox_preMoney
            // 
            this.textBox_preMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.textBox_preMoney, 3);
            this.textBox_preMoney.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_preMoney.Enabled = false;
            this.textBox_preMoney.Location = new System.Drawing.Point(150, 208);
            this.textBox_preMoney.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_preMoney.Name = "textBox_preMoney";
            this.textBox_preMoney.ReadOnly = true;
            this.textBox_preMoney.Size = new System.Drawing.Size(330, 21);
            this.textBox_preMoney.TabIndex = 56;
            // 
            // textBox_manual_zhuidan_beyonddot
            // 
            this.textBox_manual_zhuidan_beyonddot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.textBox_manual_zhuidan_beyonddot, 3);
            this.textBox_manual_zhuidan_beyonddot.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_manual_zhuidan_beyonddot.Location = new System.Drawing.Point(150, 230);
            this.textBox_manual_zhuidan_beyonddot.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_manual_zhuidan_beyonddot.Name = "textBox_manual_zhuidan_beyonddot";
            this.textBox_manual_zhuidan_beyonddot.Size = new System.Drawing.Size(330, 21);
            this.textBox_manual_zhuidan_beyonddot.TabIndex = 57;
            this.textBox_manual_zhuidan_beyonddot.Text = "5";
            // 
            // textBox_manual_pingzhudong_beyonddot
            // 
            this.textBox_manual_pingzhudong_beyonddot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Table_Detail.SetColumnSpan(this.textBox_manual_pingzhudong_beyonddot, 3);
            this.textBox_manual_pingzhudong_beyonddot.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBox_manual_pingzhudong_beyonddot.Location = new System.Drawing.Point(150, 252);
            this.textBox_manual_pingzhudong_beyonddot.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_manual_pingzhudong_beyonddot.Name = "textBox_manual_pingzhudong_beyonddot";
            this.textBox_manual_pingzhudong_beyonddot.Size = new System.Drawing.Size(330, 21);
            this.textBox_manual_pingzhudong_beyonddot.TabIndex = 58;
            this.textBox_manual_pingzhudong_beyonddot.Text = "5";
            // 
            // checkBox_auto_cancel_zhudong
            // 
            this.checkBox_auto_cancel_zhudong.AutoSize = true;
            this.checkBox_auto_cancel_zhudong.Checked = true;
            this.checkBox_auto_cancel_zhudong.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Table_Detail.SetColumnSpan(this.checkBox_auto_cancel_zhudong, 4);
            this.checkBox_auto_cancel_zhudong.Location = new System.Drawing.Point(3, 299);
            this.checkBox_auto_cancel_zhudong.Name = "checkBox_auto_cancel_zhudong";
            this.checkBox_auto_cancel_zhudong.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.checkBox_auto_cancel_zhudong.Size = new System.Drawing.Size(308, 16);
            this.checkBox_auto_cancel_zhudong.TabIndex = 59;
            this.checkBox_auto_cancel_zhudong.Text = "包含内盘合约时，收盘前10秒自动撤销主动腿挂单";
            this.checkBox_auto_cancel_zhudong.UseVisualStyleBackColor = true;
            // 
            // checkBox_auto_cancel_strategy
            // 
            this.checkBox_auto_cancel_strategy.AutoSize = true;
            this.checkBox_auto_cancel_strategy.Checked = true;
            this.checkBox_auto_cancel_strategy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Table_Detail.SetColumnSpan(this.checkBox_auto_cancel_strategy, 4);
            this.checkBox_auto_cancel_strategy.Location = new System.Drawing.Point(3, 321);
            this.checkBox_auto_cancel_strategy.Name = "checkBox_auto_cancel_strategy";
            this.checkBox_auto_cancel_strategy.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.checkBox_auto_cancel_strategy.Size = new System.Drawing.Size(272, 16);
            this.checkBox_auto_cancel_strategy.TabIndex = 60;
            this.checkBox_auto_cancel_strategy.Text = "包含内盘合约时，收盘前10秒自动撤销策略";
            this.checkBox_auto_cancel_strategy.UseVisualStyleBackColor = true;
            // 
            // checkBox_dantui_notice
            // 
            this.checkBox_dantui_notice.AutoSize = true;
            this.checkBox_dantui_notice.Checked = true;
            this.checkBox_dantui_notice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Table_Detail.SetColumnSpan(this.checkBox_dantui_notice, 4);
            this.checkBox_dantui_notice.Location = new System.Drawing.Point(3, 343);
            this.checkBox_dantui_notice.Name = "checkBox_dantui_notice";
            this.checkBox_dantui_notice.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.checkBox_dantui_notice.Size = new System.Drawing.Size(152, 16);
            this.checkBox_dantui_notice.TabIndex = 61;
            this.checkBox_dantui_notice.Text = "策略单腿时声音提示";
            this.checkBox_dantui_notice.UseVisualStyleBackColor = true;
            // 
            // label_maxVol_notic
            // 
            this.label_maxVol_notic.AutoSize = true;
            this.Table_Detail.SetColumnSpan(this.label_maxVol_notic, 2);
            this.label_maxVol_notic.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_maxVol_notic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_maxVol_notic.ForeColor = System.Drawing.Color.Red;
            this.label_maxVol_notic.Location = new System.Drawing.Point(273, 186);
            this.label_maxVol_notic.Name = "label_maxVol_notic";
            this.label_maxVol_notic.Size = new System.Drawing.Size(130, 22);
            this.label_maxVol_notic.TabIndex = 62;
            this.label_maxVol_notic.Tag = "9999";
            this.label_maxVol_notic.Text = "* 为空或者0时无限制";
            this.label_maxVol_notic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_beidong_pricetype_1
            // 
            this.Table_Detail.SetColumnSpan(this.comboBox_beidong_pricetype_1, 2);
            this.comboBox_beidong_pricetype_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_beidong_pricetype_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_beidong_pricetype_1.FormattingEnabled = true;
            this.comboBox_beidong_pricetype_1.Location = new System.Drawing.Point(150, 274);
            this.comboBox_beidong_pricetype_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_beidong_pricetype_1.Name = "comboBox_beidong_pricetype_1";
            this.comboBox_beidong_pricetype_1.Size = new System.Drawing.Size(190, 20);
            this.comboBox_beidong_pricetype_1.TabIndex = 78;
            // 
            // textBox_price_notice1
            // 
            this.textBox_price_notice1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Table_Detail.SetColumnSpan(this.textBox_price_notice1, 3);
            this.textBox_price_notice1.ForeColor = System.Drawing.Color.Blue;
            this.textBox_price_notice1.Location = new System.Drawing.Point(153, 113);
            this.textBox_price_notice1.Multiline = true;
            this.textBox_price_notice1.Name = "textBox_price_notice1";
            this.textBox_price_notice1.ReadOnly = true;
            this.textBox_price_notice1.Size = new System.Drawing.Size(324, 26);
            this.textBox_price_notice1.TabIndex = 79;
            this.textBox_price_notice1.Text = "价格公式中用p1代表第一个合约,p2代表第二个合约,p3代表第三个合约";
            // 
            // textBox_price_notic2
            // 
            this.textBox_price_notic2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Table_Detail.SetColumnSpan(this.textBox_price_notic2, 3);
            this.textBox_price_notic2.ForeColor = System.Drawing.Color.Blue;
            this.textBox_price_notic2.Location = new System.Drawing.Point(153, 145);
            this.textBox_price_notic2.Name = "textBox_price_notic2";
            this.textBox_price_notic2.ReadOnly = true;
            this.textBox_price_notic2.Size = new System.Drawing.Size(324, 14);
            this.textBox_price_notic2.TabIndex = 80;
            this.textBox_price_notic2.Tag = "";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.comboBox_priceType_bijia2_sub);
            this.panel4.Controls.Add(this.comboBox_priceType_bijia1_sub);
            this.panel4.Controls.Add(this.comboBox_priceType_chajia2_sub);
            this.panel4.Controls.Add(this.comboBox_priceType_chajia1_sub);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(342, 44);
            this.panel4.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.panel4.Size = new System.Drawing.Size(138, 22);
            this.panel4.TabIndex = 81;
            // 
            // comboBox_priceType_bijia2_sub
            // 
            this.comboBox_priceType_bijia2_sub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_priceType_bijia2_sub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_priceType_bijia2_sub.FormattingEnabled = true;
            this.comboBox_priceType_bijia2_sub.Location = new System.Drawing.Point(2, 0);
            this.comboBox_priceType_bijia2_sub.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_priceType_bijia2_sub.Name = "comboBox_priceType_bijia2_sub";
            this.comboBox_priceType_bijia2_sub.Size = new System.Drawing.Size(136, 20);
            this.comboBox_priceType_bijia2_sub.TabIndex = 80;
            this.comboBox_priceType_bijia2_sub.SelectedIndexChanged += new System.EventHandler(this.comboBox_priceType_bijia2_sub_SelectedIndexChanged);
            // 
            // comboBox_priceType_bijia1_sub
            // 
            this.comboBox_priceType_bijia1_sub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_priceType_bijia1_sub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_priceType_bijia1_sub.FormattingEnabled = true;
            this.comboBox_priceType_bijia1_sub.Location = new System.Drawing.Point(2, 0);
            this.comboBox_priceType_bijia1_sub.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_priceType_bijia1_sub.Name = "comboBox_priceType_bijia1_sub";
            this.comboBox_priceType_bijia1_sub.Size = new System.Drawing.Size(136, 20);
            this.comboBox_priceType_bijia1_sub.TabIndex = 79;
            this.comboBox_priceType_bijia1_sub.SelectedIndexChanged += new System.EventHandler(this.comboBox_priceType_bijia1_sub_SelectedIndexChanged);
            // 
            // comboBox_priceType_chajia2_sub
            // 
            this.comboBox_priceType_chajia2_sub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_priceType_chajia2_sub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_priceType_chajia2_sub.FormattingEnabled = true;
            this.comboBox_priceType_chajia2_sub.Location = new System.Drawing.Point(2, 0);
            this.comboBox_priceType_chajia2_sub.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_priceType_chajia2_sub.Name = "comboBox_priceType_chajia2_sub";
            this.comboBox_priceType_chajia2_sub.Size = new System.Drawing.Size(136, 20);
            this.comboBox_priceType_chajia2_sub.TabIndex = 78;
            this.comboBox_priceType_chajia2_sub.SelectedIndexChanged += new System.EventHandler(this.comboBox_priceType_chajia2_sub_SelectedIndexChanged);
            // 
            // comboBox_priceType_chajia1_sub
            // 
            this.comboBox_priceType_chajia1_sub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_priceType_chajia1_sub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_priceType_chajia1_sub.FormattingEnabled = true;
            this.comboBox_priceType_chajia1_sub.Location = new System.Drawing.Point(2, 0);
            this.comboBox_priceType_chajia1_sub.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_priceType_chajia1_sub.Name = "comboBox_priceType_chajia1_sub";
            this.comboBox_priceType_chajia1_sub.Size = new System.Drawing.Size(136, 20);
            this.comboBox_priceType_chajia1_sub.TabIndex = 77;
            this.comboBox_priceType_chajia1_sub.SelectedIndexChanged += new System.EventHandler(this.comboBox_priceType_chajia1_sub_SelectedIndexChanged);
            // 
            // label_strategy_param
            // 
            this.label_strategy_param.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_strategy_param.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_strategy_param.Location = new System.Drawing.Point(0, 0);
            this.label_strategy_param.Margin = new System.Windows.Forms.Padding(3);
            this.label_strategy_param.Name = "label_strategy_param";
            this.label_strategy_param.Size = new System.Drawing.Size(491, 22);
            this.label_strategy_param.TabIndex = 3;
            this.label_strategy_param.Text = "策略参数设置：";
            this.label_strategy_param.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGrid_detail);
            this.panel1.Controls.Add(this.label_detail);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(491, 113);
            this.panel1.TabIndex = 2;
            // 
            // dataGrid_detail
            // 
            this.dataGrid_detail.brush_back_data = System.Drawing.Color.Empty;
            this.dataGrid_detail.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_detail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_detail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_detail.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_detail.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataGrid_detail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGrid_detail.Font = new System.Drawing.Font("新宋体", 9F);
            this.dataGrid_detail.Location = new System.Drawing.Point(0, 22);
            this.dataGrid_detail.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.dataGrid_detail.Name = "dataGrid_detail";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_detail.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid_detail.RowTemplate.Height = 23;
            this.dataGrid_detail.Size = new System.Drawing.Size(480, 91);
            this.dataGrid_detail.TabIndex = 4;
            // 
            // label_detail
            // 
            this.label_detail.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_detail.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_detail.Location = new System.Drawing.Point(0, 0);
            this.label_detail.Margin = new System.Windows.Forms.Padding(3);
            this.label_detail.Name = "label_detail";
            this.label_detail.Size = new System.Drawing.Size(491, 22);
            this.label_detail.TabIndex = 3;
            this.label_detail.Text = "策略的合约明细：";
            this.label_detail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_middle
            // 
            this.panel_middle.Controls.Add(this.panel_middlebuttons);
            this.panel_middle.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_middle.Location = new System.Drawing.Point(299, 0);
            this.panel_middle.Margin = new System.Windows.Forms.Padding(0);
            this.panel_middle.Name = "panel_middle";
            this.panel_middle.Size = new System.Drawing.Size(94, 565);
            this.panel_middle.TabIndex = 1;
            // 
            // panel_middlebuttons
            // 
            this.panel_middlebuttons.Controls.Add(this.button_down);
            this.panel_middlebuttons.Controls.Add(this.button_up);
            this.panel_middlebuttons.Controls.Add(this.button_delAll);
            this.panel_middlebuttons.Controls.Add(this.button_delOne);
            this.panel_middlebuttons.Controls.Add(this.button_addOne);
            this.panel_middlebuttons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_middlebuttons.Location = new System.Drawing.Point(0, 0);
            this.panel_middlebuttons.Name = "panel_middlebuttons";
            this.panel_middlebuttons.Size = new System.Drawing.Size(94, 230);
            this.panel_middlebuttons.TabIndex = 1;
            // 
            // button_down
            // 
            this.button_down.BackColor = System.Drawing.Color.Yellow;
            this.button_down.Location = new System.Drawing.Point(12, 170);
            this.button_down.Name = "button_down";
            this.button_down.Size = new System.Drawing.Size(70, 30);
            this.button_down.TabIndex = 5;
            this.button_down.Text = "下移(↓)";
            this.button_down.UseVisualStyleBackColor = false;
            this.button_down.Click += new System.EventHandler(this.button_down_Click);
            // 
            // button_up
            // 
            this.button_up.BackColor = System.Drawing.Color.Yellow;
            this.button_up.Location = new System.Drawing.Point(12, 135);
            this.button_up.Name = "button_up";
            this.button_up.Size = new System.Drawing.Size(70, 30);
            this.button_up.TabIndex = 4;
            this.button_up.Text = "上移(↑)";
            this.button_up.UseVisualStyleBackColor = false;
            this.button_up.Click += new System.EventHandler(this.button_up_Click);
            // 
            // button_delAll
            // 
            this.button_delAll.BackColor = System.Drawing.Color.Yellow;
            this.button_delAll.Location = new System.Drawing.Point(11, 100);
            this.button_delAll.Name = "button_delAll";
            this.button_delAll.Size = new System.Drawing.Size(70, 30);
            this.button_delAll.TabIndex = 3;
            this.button_delAll.Text = "删除全部";
            this.button_delAll.UseVisualStyleBackColor = false;
            this.button_delAll.Click += new System.EventHandler(this.button_delAll_Click);
            // 
            // button_delOne
            // 
            this.button_delOne.BackColor = System.Drawing.Color.Yellow;
            this.button_delOne.Location = new System.Drawing.Point(11, 65);
            this.button_delOne.Name = "button_delOne";
            this.button_delOne.Size = new System.Drawing.Size(70, 30);
            this.button_delOne.TabIndex = 2;
            this.button_delOne.Text = "<<删除";
            this.button_delOne.UseVisualStyleBackColor = false;
            this.button_delOne.Click += new System.EventHandler(this.button_delOne_Click);
            // 
            // button_addOne
            // 
            this.button_addOne.BackColor = System.Drawing.Color.Yellow;
            this.button_addOne.Location = new System.Drawing.Point(11, 30);
            this.button_addOne.Name = "button_addOne";
            this.button_addOne.Size = new System.Drawing.Size(70, 30);
            this.button_addOne.TabIndex = 1;
            this.button_addOne.Text = "添加>>";
            this.button_addOne.UseVisualStyleBackColor = false;
            this.button_addOne.Click += new System.EventHandler(this.button_addOne_Click);
            // 
            // panel_left
            // 
            this.panel_left.Controls.Add(this.treeView_ContractList);
            this.panel_left.Controls.Add(this.label_ContractList);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Location = new System.Drawing.Point(0, 0);
            this.panel_left.Margin = new System.Windows.Forms.Padding(0);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(299, 565);
            this.panel_left.TabIndex = 0;
            // 
            // treeView_ContractList
            // 
            this.treeView_ContractList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_ContractList.Location = new System.Drawing.Point(0, 22);
            this.treeView_ContractList.Name = "treeView_ContractList";
            this.treeView_ContractList.Size = new System.Drawing.Size(299, 543);
            this.treeView_ContractList.TabIndex = 3;
            this.treeView_ContractList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeView_ContractList_MouseDoubleClick);
            // 
            // label_ContractList
            // 
            this.label_ContractList.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_ContractList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ContractList.Location = new System.Drawing.Point(0, 0);
            this.label_ContractList.Margin = new System.Windows.Forms.Padding(3);
            this.label_ContractList.Name = "label_ContractList";
            this.label_ContractList.Size = new System.Drawing.Size(299, 22);
            this.label_ContractList.TabIndex = 2;
            this.label_ContractList.Text = "待选合约：";
            this.label_ContractList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.label_descript_strategy4);
            this.panel_bottom.Controls.Add(this.label_descript_strategy3);
            this.panel_bottom.Controls.Add(this.label_descript_strategy2);
            this.panel_bottom.Controls.Add(this.label_descript_strategy1);
            this.panel_bottom.Controls.Add(this.label_descript);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_bottom.Location = new System.Drawing.Point(0, 569);
            this.panel_bottom.Margin = new System.Windows.Forms.Padding(0);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(884, 86);
            this.panel_bottom.TabIndex = 1;
            // 
            // label_descript_strategy4
            // 
            this.label_descript_strategy4.AutoSize = true;
            this.label_descript_strategy4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_descript_strategy4.Location = new System.Drawing.Point(0, 66);
            this.label_descript_strategy4.Name = "label_descript_strategy4";
            this.label_descript_strategy4.Padding = new System.Windows.Forms.Padding(20, 5, 0, 0);
            this.label_descript_strategy4.Size = new System.Drawing.Size(421, 17);
            this.label_descript_strategy4.TabIndex = 4;
            this.label_descript_strategy4.Tag = "9999";
            this.label_descript_strategy4.Text = "4.请务必保证有足够的资金下单，否则造成单边持仓的情况本公司概不负责";
            // 
            // label_descript_strategy3
            // 
            this.label_descript_strategy3.AutoSize = true;
            this.label_descript_strategy3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_descript_strategy3.Location = new System.Drawing.Point(0, 49);
            this.label_descript_strategy3.Name = "label_descript_strategy3";
            this.label_descript_strategy3.Padding = new System.Windows.Forms.Padding(20, 5, 0, 0);
            this.label_descript_strategy3.Size = new System.Drawing.Size(589, 17);
            this.label_descript_strategy3.TabIndex = 3;
            this.label_descript_strategy3.Tag = "9999";
            this.label_descript_strategy3.Text = "3.请务必详细了解该功能后再进行设置和下单操作，自定义策略如果出现任何问题，本公司不承担任何责任";
            // 
            // label_descript_strategy2
            // 
            this.label_descript_strategy2.AutoSize = true;
            this.label_descript_strategy2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_descript_strategy2.Location = new System.Drawing.Point(0, 32);
            this.label_descript_strategy2.Name = "label_descript_strategy2";
            this.label_descript_strategy2.Padding = new System.Windows.Forms.Padding(20, 5, 0, 0);
            this.label_descript_strategy2.Size = new System.Drawing.Size(505, 17);
            this.label_descript_strategy2.TabIndex = 2;
            this.label_descript_strategy2.Tag = "9999";
            this.label_descript_strategy2.Text = "2.自定义策略如果包含内盘合约，开平方向请在策略下单时指定，默认为根据持仓自动判断";
            // 
            // label_descript_strategy1
            // 
            this.label_descript_strategy1.AutoSize = true;
            this.label_descript_strategy1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_descript_strategy1.Location = new System.Drawing.Point(0, 15);
            this.label_descript_strategy1.Name = "label_descript_strategy1";
            this.label_descript_strategy1.Padding = new System.Windows.Forms.Padding(20, 5, 0, 0);
            this.label_descript_strategy1.Size = new System.Drawing.Size(781, 17);
            this.label_descript_strategy1.TabIndex = 1;
            this.label_descript_strategy1.Tag = "9999";
            this.label_descript_strategy1.Text = "1.自定义策略如果包含内盘合约，由于本地时间和服务器时间可能存在误差，在内盘休盘前一分钟停止触发，在重新开盘后一分钟重新开始触发";
            // 
            // label_descript
            // 
            this.label_descript.AutoSize = true;
            this.label_descript.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_descript.Location = new System.Drawing.Point(0, 0);
            this.label_descript.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label_descript.Name = "label_descript";
            this.label_descript.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label_descript.Size = new System.Drawing.Size(41, 15);
            this.label_descript.TabIndex = 0;
            this.label_descript.Tag = "9999";
            this.label_descript.Text = "说明：";
            this.label_descript.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormStrategyDefine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 655);
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStrategyDefine";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自定义策略";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStrategyDefine_FormClosing);
            this.Load += new System.EventHandler(this.FormStrategyDefine_Load);
            this.panel_top.ResumeLayout(false);
            this.panel_right.ResumeLayout(false);
            this.panel_rightbuttons.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.Table_Detail.ResumeLayout(false);
            this.Table_Detail.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_detail)).EndInit();
            this.panel_middle.ResumeLayout(false);
            this.panel_middlebuttons.ResumeLayout(false);
            this.panel_left.ResumeLayout(false);
            this.panel_bottom.ResumeLayout(false);
            this.panel_bottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion



    }
}
