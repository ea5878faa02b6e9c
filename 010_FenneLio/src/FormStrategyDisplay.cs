/*
 * Lets the user choose which self-defined strategy combinations are shown, and in what order, and
 * saves that choice to a file under the config data folder. The tree on the left is rebuilt from
 * GlobalValues.strategySelfDefineList. The grid on the right is bound to
 * heyueSelectedDataCollection, which starts as the parsed file contents. Clicking a tree node
 * fills the detail grid and text boxes, and add, remove, delete-all and up/down edit the in-memory
 * list and set changedFlag. Only the confirm button writes the file, through saveData and
 * updateData. After a successful save, closing the form reports DialogResult.OK instead of Cancel.
 */
namespace FenneLio
{
    using BaseLib;
    using BaseLib.Bean;
    using CommonClassLib;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FormStrategyDisplay : DummyDoc, FormInterface
    {
        /// <summary>
        /// Set by every edit to the selected list and cleared by saveData; the confirm button saves
        /// nothing while it is false.
        /// </summary>
        public bool changedFlag;
        /// <summary>
        /// Holds the single root node built by readDataToTree, in step with the tree view's top
        /// level.
        /// </summary>
        private BindingList<TreeNode> itemList;
        /// <summary>
        /// Bound to DataGridView_SelectedStrategy in the Load handler; the order of this list is
        /// the order of the lines written to the file.
        /// </summary>
        public BindingList<UseContract> heyueSelectedDataCollection;
        /// <summary>
        /// Starts at -1 in the constructor and is changed only through setAddKey.
        /// </summary>
        public int AddKey;
        /// <summary>
        /// Becomes true once saveData has written the file, and stays true for the life of the
        /// form; FormClosing turns it into DialogResult.OK.
        /// </summary>
        private bool needReloadMarketDataFlag;
        private List<Product> pList;
        /// <summary>
        /// Backing field for winBackImage; assign the property rather than this field, so the
        /// background is repainted.
        /// </summary>
        private Image WinBackImage;

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Everything runs inside one try, so an exception is logged and a partly initialised form
        /// is still returned.
        /// </summary>
        public FormStrategyDisplay()
        {
            try
            {
                // Both collections are created before InitializeComponent, so no handler wired
                // there can see them as null.
                this.itemList = new BindingList<TreeNode>();
                this.heyueSelectedDataCollection = new BindingList<UseContract>();
                this.AddKey = -1;
                this.InitializeComponent();
                base.winlanguage = GlobalValues.currentLanguage;
                // Goes through the winBackImage setter, which repaints the background when the
                // image reference differs from the current one.
                this.winBackImage = GlobalValues.background;
                // Grid columns are set up before data is loaded; binding the grid to the list is
                // left to the Load handler.
                this.initDataGridView();
                this.readDataToTree();
                this.LoadHeYueSelectedData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs the language switch on the UI thread; from another thread it queues
        /// ChangeLanguageDelegate with BeginInvoke and returns without waiting.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (base.InvokeRequired)
                {
                    base.BeginInvoke(base.ChangeLanguageDelegate);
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

        private void LoadHeYueSelectedData()
        {
            try
            {
                // Cleared first, so calling this again reloads the list and does not append to it.
                this.heyueSelectedDataCollection.Clear();
                string[] fileContent = GlobalFunctions.getFileContent(GlobalValues.SelfConfigPath + @"\data\" + GlobalValues.ListStrategySelected);
                if (fileContent != null)
                {
                    for (int i = 1; i < fileContent.Length; i++)
                    {
                        string s = fileContent[i];
                        UseContract item = new UseContract();
                        item.MyReadString(s);
                        if (GlobalFunctions.getContractInfoByCodeAndExchange(item.code, item.FExchangeNo) != null)
                        {
                            this.heyueSelectedDataCollection.Add(item);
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
        /// Rebuilds the tree from scratch: one root named "Strategy_D" whose children are the
        /// current self-defined strategies, all expanded. The root name lacks the "_Z" suffix, so
        /// every handler that checks for "_Z" ignores a click on the root.
        /// </summary>
        private void readDataToTree()
        {
            try
            {
                this.itemList.Clear();
                this.treeView_StrategyList.Nodes.Clear();
                TreeNode node = new TreeNode();
                node.Text = GlobalConstants.TRADE_HEYUE_TYPE_DEFINE;
                node.Name = "Strategy_D";
                this.AddStrategyChildNode(node);
                this.itemList.Add(node);
                this.treeView_StrategyList.Nodes.Add(node);
                this.treeView_StrategyList.ExpandAll();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Adds one child per StrategyCombination, in list order. The text is "name[code]", which
        /// button_delStrategy_Click later splits to recover the code. The name is fKeyId + "_Z";
        /// for a key "17" the node name is "17_Z", and the handlers drop the last two characters to
        /// get "17" back.
        /// </summary>
        private void AddStrategyChildNode(TreeNode parent)
        {
            try
            {
                foreach (StrategyCombination combination in GlobalValues.strategySelfDefineList)
                {
                    TreeNode node = new TreeNode();
                    node.Text = combination.fName + "[" + combination.fCode + "]";
                    node.Name = combination.fKeyId + "_Z";
                    parent.Nodes.Add(node);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Resolves the selected "_Z" node to its StrategyCombination and appends the contract that
        /// getContractInfoStrategy returns for its fCode. If an entry with the same code is already
        /// in the list, nothing is added, so duplicates are never created.
        /// </summary>
        private void button_addOne_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置显示策略组合窗体添加按钮操作");
                if ((this.treeView_StrategyList.SelectedNode != null) && this.treeView_StrategyList.SelectedNode.Name.EndsWith("_Z"))
                {
                    // Strips the two-character "_Z" suffix from the node name to get the fKeyId to
                    // look up.
                    StrategyCombination selfDefine = GlobalValues.strategySelfDefineList.FirstOrDefault<StrategyCombination>(p => p.fKeyId == this.treeView_StrategyList.SelectedNode.Name.Substring(0, this.treeView_StrategyList.SelectedNode.Name.Length - 2));
                    if (selfDefine != null)
                    {
                        UseContract heyue = GlobalFunctions.getContractInfoStrategy(selfDefine.fCode);
                        if (this.heyueSelectedDataCollection.FirstOrDefault<UseContract>(p => p.code == heyue.code) == null)
                        {
                            this.heyueSelectedDataCollection.Add(heyue);
                            this.changedFlag = true;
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
        /// Opens the strategy definition dialog modally; the tree is rebuilt only when it returns
        /// OK, so it picks up any strategy added to the global list.
        /// </summary>
        private void button_addStrategy_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置显示策略组合窗体自定义策略按钮操作");
                var dialog = new FormStrategyDefine();

                dialog.Owner = this;
                dialog.ShowInTaskbar = false;
                dialog.TopMost = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.readDataToTree();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Closes without saving; FormClosing still sets DialogResult from
        /// needReloadMarketDataFlag, so a save done earlier in this session still reports OK.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置显示策略组合窗体取消按钮操作");
                base.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens the definition dialog pre-filled through initCopyData with the selected strategy.
        /// A non-strategy or empty selection only shows a message.
        /// </summary>
        private void button_copyStrategy_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置显示策略组合窗体复制并新建按钮操作");
                TreeNode selectedNode = this.treeView_StrategyList.SelectedNode;
                if ((selectedNode == null) || !selectedNode.Name.EndsWith("_Z"))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100314", null));
                }
                else
                {
                    string strategyId = selectedNode.Name.Substring(0, selectedNode.Name.Length - 2);
                    StrategyCombination info = GlobalValues.strategySelfDefineList.FirstOrDefault<StrategyCombination>(p => p.fKeyId == strategyId);
                    if (info != null)
                    {
                        // Short-circuit order matters here. The warning box is shown only when
                        // hasInnerContract is true, InnerTradeFlag is false and
                        // CurrentUserFuturesInner counts as null. Its default button is Cancel,
                        // and choosing Cancel stops the copy.
                        if (!GlobalFunctions.hasInnerContract(info) || (GlobalValues.InnerTradeFlag || !GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner) || (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100315", null), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Cancel)))
                        {
                            var dialog = new FormStrategyDefine();

                            dialog.Owner = this;
                            dialog.ShowInTaskbar = false;
                            dialog.TopMost = true;
                            dialog.initCopyData(info);
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                this.readDataToTree();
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

        /// <summary>
        /// Prompts only when the list is non-empty; the default button is Cancel, and only OK
        /// clears the list.
        /// </summary>
        private void button_delAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置显示策略组合窗体删除全部按钮操作");
                if ((this.heyueSelectedDataCollection.Count > 0) && (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100201", null), GlobalFunctions.getTxtByKey("Msg_Title_200021", null), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK))
                {
                    this.heyueSelectedDataCollection.Clear();
                    this.changedFlag = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Because of the &amp;&amp; chain, saveData runs only when changedFlag is set, and the
        /// Yes/No question appears only after a save that returned true. If the answer is No, the
        /// form stays open with changedFlag now false, so pressing confirm again does nothing until
        /// another edit is made.
        /// </summary>
        private void button_confirm_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置显示策略组合窗体确定按钮操作");
                if (this.changedFlag && (this.saveData() && (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100210", null), GlobalFunctions.getTxtByKey("Msg_Title_200020", null), MessageBoxButtons.YesNo) == DialogResult.Yes))) //保存修改后退出设置界面
                {
                    base.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Removes the bound item of the first selected row and blanks the detail panel. An empty
        /// selection, or a row without a UseContract behind it, changes nothing.
        /// </summary>
        private void button_delOne_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置显示策略组合窗体删除按钮操作");
                if ((this.DataGridView_SelectedStrategy.SelectedRows != null) && (this.DataGridView_SelectedStrategy.SelectedRows.Count != 0))
                {
                    UseContract item = this.DataGridView_SelectedStrategy.SelectedRows[0].DataBoundItem as UseContract;
                    if (item != null)
                    {
                        this.heyueSelectedDataCollection.Remove(item);
                        this.clearDetail();
                        this.changedFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Deletes the selected self-defined strategy from the tree, from the in-memory selection
        /// and from the global store.
        /// </summary>
        private void button_delStrategy_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置显示策略组合窗体删除策略按钮操作");
                if ((this.treeView_StrategyList.SelectedNode == null) || !this.treeView_StrategyList.SelectedNode.Name.EndsWith("_Z"))
                {
                    return;
                }
                string strategyId = this.treeView_StrategyList.SelectedNode.Name.Substring(0, this.treeView_StrategyList.SelectedNode.Name.Length - 2);
                // Refuses the delete while any order in WeiTuoDataListStrategyAll for this
                // strategyId has one of the three listed statuses.
                if (GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault<WeiTuoInfo>(p => ((p.strategyId == strategyId) && ((p.status == GlobalConstants.TRADE_STATUS_WEICHUFA) || ((p.status == GlobalConstants.TRADE_STATUS_YICHUFA) || (p.status == GlobalConstants.TRADE_STATUS_BUFEN))))) != null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100214", null));
                    return;
                }
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200", null), GlobalFunctions.getTxtByKey("Msg_Title_200019", null), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    TreeNode removedNode = this.treeView_StrategyList.SelectedNode;
                    // Nodes[0] is the single root built by readDataToTree, so the strategy node is
                    // removed from its children.
                    this.treeView_StrategyList.Nodes[0].Nodes.Remove(removedNode);
                    this.clearDetail();
                    // Takes the text between the first "[" and the closing character. For
                    // "Spread[SP1]": length 11, "[" at 6, start 7, length 11-6-2 = 3, which gives
                    // "SP1".
                    string code = removedNode.Text.Substring(removedNode.Text.IndexOf("[") + 1, (removedNode.Text.Length - removedNode.Text.IndexOf("[")) - 2);
                    UseContract item = this.heyueSelectedDataCollection.FirstOrDefault<UseContract>(p => p.code == code);
                    if (item != null)
                    {
                        this.heyueSelectedDataCollection.Remove(item);
                        this.changedFlag = true;
                    }
                    // The strategy is removed and both strategy lists are saved straight away. The
                    // selected-list file changes only when confirm saves, which is why changedFlag
                    // is set above.
                    GlobalFunctions.deleteSelfDefineDataByKey(strategyId);
                    GlobalFunctions.saveSelfDefineDataList();
                    GlobalFunctions.saveAccountSelfDefineDataList();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Swaps the selected entry with the one below it. The guard keeps the last row in place:
        /// with 4 rows, index 2 moves to 3, but index 3 does not move.
        /// </summary>
        private void button_down_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置显示策略组合窗体下移按钮操作");
                if ((this.DataGridView_SelectedStrategy.SelectedRows != null) && (this.DataGridView_SelectedStrategy.SelectedRows.Count != 0))
                {
                    if (this.DataGridView_SelectedStrategy.SelectedRows[0].Index < (this.DataGridView_SelectedStrategy.Rows.Count - 1))
                    {
                        var use = this.DataGridView_SelectedStrategy.SelectedRows[0].DataBoundItem as UseContract;
                        int index = this.DataGridView_SelectedStrategy.SelectedRows[0].Index;
                        this.heyueSelectedDataCollection[index] = this.heyueSelectedDataCollection[index + 1];
                        this.heyueSelectedDataCollection[index + 1] = use;
                        // Setting DataSource to null and then back forces the grid to redraw from
                        // the swapped list before the moved row is selected again.
                        this.DataGridView_SelectedStrategy.DataSource = null;
                        this.DataGridView_SelectedStrategy.DataSource = this.heyueSelectedDataCollection;
                        this.DataGridView_SelectedStrategy.Rows[index + 1].Selected = true;
                        // Scrolls so the moved row, now at index + 1, is visible.
                        GlobalFunctions.displayDataGridRow(this.DataGridView_SelectedStrategy, index + 1);
                        this.changedFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Opens the definition dialog on the selected strategy through initData, after up to two
        /// warnings that each default to Cancel.
        /// </summary>
        private void button_modifyStrategy_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置显示策略组合窗体修改策略按钮操作");
                if (this.treeView_StrategyList.SelectedNode != null)
                {
                    TreeNode selectedNode = this.treeView_StrategyList.SelectedNode;
                    if ((selectedNode == null) || !selectedNode.Name.EndsWith("_Z"))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100316", null));
                    }
                    else
                    {
                        string strategyId = selectedNode.Name.Substring(0, selectedNode.Name.Length - 2);
                        // If no order for this strategy has one of the three listed statuses, the
                        // first warning is skipped. Otherwise the user must not press Cancel to go
                        // on.
                        if ((GlobalValues.WeiTuoDataListStrategyAll.FirstOrDefault<WeiTuoInfo>(p => ((p.strategyId == strategyId) && ((p.status == GlobalConstants.TRADE_STATUS_WEICHUFA) || ((p.status == GlobalConstants.TRADE_STATUS_YICHUFA) || (p.status == GlobalConstants.TRADE_STATUS_BUFEN))))) == null) || (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100317", null), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Cancel))
                        {
                            StrategyCombination info = GlobalValues.strategySelfDefineList.FirstOrDefault<StrategyCombination>(p => p.fKeyId == strategyId);
                            if (info != null)
                            {
                                // Same short-circuit check as in copy: the warning appears only
                                // for a strategy with an inner contract when neither
                                // InnerTradeFlag nor CurrentUserFuturesInner allows it.
                                if (!GlobalFunctions.hasInnerContract(info) || (GlobalValues.InnerTradeFlag || !GlobalFunctions.isNull(GlobalValues.CurrentUserFuturesInner) || (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100318", null), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Cancel)))
                                {
                                    var dialog = new FormStrategyDefine();

                                    dialog.Owner = this;
                                    dialog.initData(info);
                                    if (dialog.ShowDialog() == DialogResult.OK)
                                    {
                                        this.readDataToTree();
                                        // Reloading from the file replaces the in-memory list with
                                        // the saved one, so the entries pick up the edited
                                        // strategy; unsaved adds, removals and reorders are
                                        // replaced as well, and changedFlag is left as it was.
                                        this.LoadHeYueSelectedData();
                                    }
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

        /// <summary>
        /// Mirror of button_down_Click: swaps the selected entry with the one above it; the first
        /// row (index 0) is left in place.
        /// </summary>
        private void button_up_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置显示策略组合窗体上移按钮操作");
                if ((this.DataGridView_SelectedStrategy.SelectedRows != null) && (this.DataGridView_SelectedStrategy.SelectedRows.Count != 0))
                {
                    if (this.DataGridView_SelectedStrategy.SelectedRows[0].Index > 0)
                    {
                        UseContract item = this.DataGridView_SelectedStrategy.SelectedRows[0].DataBoundItem as UseContract;
                        int index = this.DataGridView_SelectedStrategy.SelectedRows[0].Index;
                        this.heyueSelectedDataCollection[index] = this.heyueSelectedDataCollection[index - 1];
                        this.heyueSelectedDataCollection[index - 1] = item;
                        this.DataGridView_SelectedStrategy.DataSource = null;
                        this.DataGridView_SelectedStrategy.DataSource = this.heyueSelectedDataCollection;
                        this.DataGridView_SelectedStrategy.Rows[index - 1].Selected = true;
                        GlobalFunctions.displayDataGridRow(this.DataGridView_SelectedStrategy, index - 1);
                        this.changedFlag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Empties the detail grid and all the read-only detail boxes; called after removals, so no
        /// deleted strategy is still shown.
        /// </summary>
        private void clearDetail()
        {
            try
            {
                this.dataGrid_detail.DataSource = null;
                this.textBox_price.Text = "";
                this.textBox_minPriceChange.Text = "";
                this.textBox_maxVol.Text = "";
                this.textBox_manualPingZhuDongBeyondDot.Text = "";
                this.textBox_manualZhuiDanBeyondDot.Text = "";
                this.textBox_beiDongPrice.Text = "";
                this.textBox_autoCancelStrategy.Text = "";
                this.textBox_autoCancelZhuDong.Text = "";
                this.textBox_danTuiNotice.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A double-click on the selected grid does the same as the remove button; the null
        /// arguments are fine because the handler only reads the grid selection.
        /// </summary>
        private void DataGridView_SelectedStrategy_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GlobalFunctions.logOperation("设置显示策略组合窗体双击一条记录并删除操作");
            this.button_delOne_Click(null, null);
        }

        /// <summary>
        /// Sets DialogResult while the form closes, so the caller gets OK only after a save in this
        /// session and Cancel otherwise, whichever button closed it.
        /// </summary>
        private void FormAddStrategy_FormClosing(object sender, FormClosingEventArgs e)//关闭操作
        {
            try
            {
                GlobalFunctions.logOperation("设置显示策略组合窗体关闭操作");
                if (needReloadMarketDataFlag)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Binding is done here, after the constructor has filled the list. Hiding
        /// panel_leftButtons leaves only the add, remove, reorder, confirm and cancel buttons
        /// visible.
        /// </summary>
        private void FormAddStrategy_Load(object sender, EventArgs e)
        {
            try
            {
                this.DataGridView_SelectedStrategy.DataSource = this.heyueSelectedDataCollection;
                this.panel_leftButtons.Visible = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fills the detail area for one strategy, with one detail row per leg in selfList. A leg
        /// whose contract lookup returns null is left out of the grid. A null strategy, or one with
        /// an empty selfList, leaves the current display unchanged.
        /// </summary>
        public void fillDetail(StrategyCombination info)
        {
            try
            {
                if ((info != null) && (info.selfList.Count > 0))
                {
                    List<StartegyDetailInfo> details = new List<StartegyDetailInfo>();
                    for (int i = 0; i < info.selfList.Count; i++)
                    {
                        StartegyDetailInfo item = new StartegyDetailInfo();
                        StrategyDetailDef s = info.selfList[i];
                        item.ContractNo = s.code;
                        UseContract contractInfo = GlobalFunctions.getContractInfoByStrategyDetailDef(s);
                        if (contractInfo != null)
                        {
                            item.CommodityNo = contractInfo.FCommodityNo;
                            item.Direct = s.SaleBuy;
                            item.LastTradeDate = contractInfo.FTradeMonth;
                            item.Model = s.orderType;
                            item.Quantity = s.quantity;
                            // indexNo is held as text in the leg and is parsed with PaseInt for
                            // the sequence column.
                            item.SeqId = GlobalFunctions.PaseInt(s.indexNo);
                            item.orderMethod = s.orderMethod;
                            item.priceTolerance = s.priceTolerance;
                            item.SuportQuantity = s.SuportQuantity;
                            item.MinMove = s.MinMove; 
                            item.TimerOrder = s.TimerOrder;
                            item.ZhiSunOrder = s.ZhiSunOrder;
                            item.TimerPingCang = s.TimerPingCang;
                            item.safeDeep = s.safeDeep;
                            item.mainRange = s.mainRange;
                            item.TimerOrderBeyondNum = s.TimerOrderBeyondNum;
                            item.TimerPingCangBeyondNum = s.TimerPingCangBeyondNum;
                            item.ZhiSunOrderBeyondNum = s.ZhiSunOrderBeyondNum;
                            item.TimerOrderPriceBeyondNum = s.TimerOrderPriceBeyondNum;
                            item.TimerOrderPrice = s.TimerOrderPrice;
                            item.TimerOrderPriceTriggerNum = s.TimerOrderPriceTriggerNum;

                            details.Add(item);
                        }
                    }
                    this.dataGrid_detail.DataSource = details;
                    this.textBox_price.Text = info.price;
                    this.textBox_minPriceChange.Text = info.minChangePrice.ToString();
                    this.textBox_maxVol.Text = info.maxNum.ToString();
                    this.textBox_manualPingZhuDongBeyondDot.Text = info.manualPingZhuDongBeyondNum;
                    this.textBox_manualZhuiDanBeyondDot.Text = info.manualZhuiDanBeyondNum;
                    // Each flag is compared with "1": exactly "1" shows the first text, and any
                    // other value, including null, shows the second.
                    this.textBox_beiDongPrice.Text = info.beidongPriceCalType == "1" ? "基于公式推算" : "基于行情对盘价";
                    this.textBox_autoCancelStrategy.Text = info.autoCancelCeLue == "1" ? "是" : "否";
                    this.textBox_autoCancelZhuDong.Text = info.autoCancelZhuDong == "1" ? "是" : "否";
                    this.textBox_danTuiNotice.Text = info.danTuiVoiceNotice == "1" ? "是" : "否";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns a fixed identifier for this form kind; the number is a constant set in the code.
        /// </summary>
        public int GetFromKey()
        {
            return 2014;
        }

        /// <summary>
        /// AutoGenerateColumns is false, so each grid shows only the columns that InitColumns reads
        /// from its configured column file.
        /// </summary>
        public void initDataGridView()
        {
            try
            {
                this.dataGrid_detail.BorderStyle = BorderStyle.None;
                this.dataGrid_detail.ReadOnly = true;
                this.dataGrid_detail.AllowDrop = true;
                this.dataGrid_detail.AutoGenerateColumns = false;
                this.dataGrid_detail.InitColumns(GlobalValues.ColumnDisplayFile_Strategy_Detail, false);
                this.dataGrid_detail.Margin = new Padding(0);

                this.dataGrid_detail.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGrid_detail.VirtualMode = true;

                this.DataGridView_SelectedStrategy.BorderStyle = BorderStyle.None;
                this.DataGridView_SelectedStrategy.ReadOnly = true;
                this.DataGridView_SelectedStrategy.AllowDrop = true;
                this.DataGridView_SelectedStrategy.AutoGenerateColumns = false;
                this.DataGridView_SelectedStrategy.InitColumns(GlobalValues.ColumnDisplayFile_Strategy_Selected, false);
                this.DataGridView_SelectedStrategy.Margin = new Padding(0);
                this.DataGridView_SelectedStrategy.setSearchListStyle(GlobalValues.DrabetorGe);
                this.DataGridView_SelectedStrategy.VirtualMode = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unlike changeFormDisplay, this uses Invoke, so a caller on another thread waits until
        /// the repaint is done.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new Action(delegate()
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        /// <summary>
        /// Refreshes the detail area for strategyInfo and, if the selection holds an entry with the
        /// same code, replaces that entry in place with a fresh lookup. The grid is rebound only
        /// when a match was found, and changedFlag is not touched.
        /// </summary>
        public void reloadData(StrategyCombination strategyInfo)
        {
            try
            {
                this.dataGrid_detail.DataSource = null;
                this.fillDetail(strategyInfo);
                bool b = false;
                for (int i = 0; i < this.heyueSelectedDataCollection.Count; i++)
                {
                    if (this.heyueSelectedDataCollection[i].code == strategyInfo.fCode)
                    {
                        this.heyueSelectedDataCollection.Remove(this.heyueSelectedDataCollection[i]);
                        UseContract heyue = GlobalFunctions.getContractInfoStrategy(strategyInfo.fCode);
                        // After removal the count has dropped by one. With 3 entries and a match
                        // at i = 2, the count becomes 2, which is not greater than 2, so Add puts
                        // the new entry back at index 2; for earlier matches Insert keeps the same
                        // position.
                        if (heyueSelectedDataCollection.Count > i)
                        {
                            this.heyueSelectedDataCollection.Insert(i, heyue);
                        }
                        else
                        {
                            this.heyueSelectedDataCollection.Add(heyue);
                        }
                        b = true;
                        break;
                    }
                }
                if (b)
                {
                    this.DataGridView_SelectedStrategy.DataSource = null;
                    this.DataGridView_SelectedStrategy.DataSource = this.heyueSelectedDataCollection;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only reads obj.InfoType; a null obj throws inside the try, and the exception is logged.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                var infoType = obj.InfoType;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Refreshes the details for the selected node and then adds it. The null arguments are
        /// fine because both handlers work only from the tree's SelectedNode.
        /// </summary>
        private void treeView_StrategyList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GlobalFunctions.logOperation("设置显示策略组合窗体双击待选自定义策略操作");
            this.treeView_StrategyList_NodeMouseClick(null, null);
            this.button_addOne_Click(null, null);
        }

        /// <summary>
        /// Shows the details of the selected strategy node; the root node and an empty selection
        /// are ignored.
        /// </summary>
        private void treeView_StrategyList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置显示策略组合窗体单击待选策略操作");
                if ((this.treeView_StrategyList.SelectedNode != null) && this.treeView_StrategyList.SelectedNode.Name.EndsWith("_Z"))
                {
                    StrategyCombination selfDefine = GlobalValues.strategySelfDefineList.FirstOrDefault<StrategyCombination>(p => p.fKeyId == this.treeView_StrategyList.SelectedNode.Name.Substring(0, this.treeView_StrategyList.SelectedNode.Name.Length - 2));
                    if (selfDefine != null)
                    {
                        this.fillDetail(selfDefine);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Asks for confirmation when more than 5 entries are selected; Cancel returns false and
        /// nothing is written. Otherwise it writes the file, marks that a reload is needed and
        /// clears changedFlag. An exception is logged, and the method still returns true.
        /// </summary>
        private bool saveData() //保存数据
        {
            try
            {
                bool b = true;
                if ((this.heyueSelectedDataCollection.Count > 5) && (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100215", null), GlobalFunctions.getTxtByKey("Msg_Title_200022", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel))
                {
                    b = false;
                }
                if (b)
                {
                    this.updateData();
                    this.needReloadMarketDataFlag = true;
                    this.changedFlag = false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return true;
        }

        /// <summary>
        /// Writes the header line first, which LoadHeYueSelectedData skips, then one MyToString
        /// line per entry in the current display order. Any existing file is deleted before the
        /// UTF-8 write.
        /// </summary>
        private void updateData()
        {
            try
            {
                List<string> fileLines = new List<string>();
                fileLines.Add("交易所代码,合约名称,合约代码,最小价格变动数,商品类型，点数,昨结算,货币编号,货币名称,合约年月");
                for (int i = 0; i < this.heyueSelectedDataCollection.Count; i++)
                {
                    string item = this.heyueSelectedDataCollection[i].MyToString();
                    fileLines.Add(item);
                }
                if (File.Exists(GlobalValues.SelfConfigPath + @"\data\" + GlobalValues.ListStrategySelected))
                {
                    File.Delete(GlobalValues.SelfConfigPath + @"\data\" + GlobalValues.ListStrategySelected);
                }
                GlobalFunctions.saveFileContent_UTF8(GlobalValues.SelfConfigPath + @"\data\" + GlobalValues.ListStrategySelected, fileLines);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Stores the value as given, with no range check; the constructor's default is -1.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// The setter compares references, so assigning the image already in use does not repaint;
        /// any new image, including null, goes through changeFormBackGround.
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return this.WinBackImage;
            }
            set
            {
                if (this.WinBackImage != value)
                {
                    this.WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }
    }
}
