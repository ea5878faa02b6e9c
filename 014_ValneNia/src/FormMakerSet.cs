/*
 * Edits one market-maker set that pairs a futures contract (p1) with a Hong Kong stock (p2), and
 * sends it through the MakerHandleClient passed to the constructor. The constructor chain builds
 * the controls and registers the two search inputs in tradeDic and controlGroupDic. It then fills
 * the controls with defaults or from a saved MakerSet. Load binds the list of saved sets, fills
 * the contract tree on a background task and starts a two-second timer that refreshes the buy and
 * sell maximum labels. The resolved contracts in tradeDic drive the run-time intersection, the
 * suggested minimum tick, validation and the details that are sent. btn_save_Click runs Check,
 * copies the controls into makerSet, records it in the static StrategyDataList as an add or a
 * modification and calls AddStrategy; AddStrategyCallbackHandle later reads that flag to report
 * the result and removes the entry.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.CommonForm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using static BaseLib.InfoEvent;

namespace ValneNia
{
    /// <summary>
    /// 新建做市商窗体
    /// </summary>
    public partial class FormMakerSet : DummyDoc, FormInterface
    {
        #region FormStrategyCreate变量定义
        /// <summary>
        /// 窗体唯一标识
        /// </summary>
        public const int FORM_KEY = 1065;

        /// <summary>
        /// Requests still waiting for a reply from makerHandle, keyed by the MakerSet that was
        /// sent; true marks an add and false a modification. Being static, it is shared by every
        /// instance of this form; btn_save_Click adds an entry and AddStrategyCallbackHandle reads
        /// and removes it.
        /// </summary>
        public static Dictionary<MakerSet, bool> StrategyDataList = new Dictionary<MakerSet, bool>();

        public int AddKey = -1;                                      //行情列表中添加和订阅合约窗体的唯一标识

        /// <summary>
        /// Set in the private constructor, so it refers to the most recently constructed form;
        /// nothing shown here resets it when that form closes.
        /// </summary>
        public static FormMakerSet Instance = null;                  //公开静态变量，用以保存自己的实例

        /// <summary>
        /// 创建修改做市商客户端
        /// </summary>
        private MakerHandleClient makerHandle;

        /// <summary>
        /// 做市商参数
        /// </summary>
        private MakerSet makerSet;

        /// <summary>
        /// 存储合约搜索对象与合约信息关系的字典（相对于常规下单窗体的tradeDic）
        /// </summary>
        private Dictionary<BaseLib.ZDSearchInput, StockInfo> tradeDic = new Dictionary<BaseLib.ZDSearchInput, StockInfo>();

        /// <summary>
        /// 买入价差和卖出价差输入框使用的合约信息
        /// </summary>
        private StockInfo stockInfo;

        /// <summary>
        /// Maps each contract search input to its table row: the clear arrow, the price-tolerance
        /// box and the quantity box. Code that handles either leg can then find the row from the
        /// input alone. It is filled once by InitControlGroupDic, and looking up a key before that
        /// throws.
        /// </summary>
        private Dictionary<BaseLib.ZDSearchInput, ControlGroup> controlGroupDic = new Dictionary<BaseLib.ZDSearchInput, ControlGroup>();

        /// <summary>
        /// Created in Load and stopped in FormClosing; each tick recomputes the maximum order
        /// labels.
        /// </summary>
        private Timer timer;
        #endregion FormStrategyCreate变量定义

        #region 窗口初始化相关方法
        /// <summary>
        /// Shared setup reached through this() from the public constructor; being private, every
        /// instance must be created with a set and a MakerHandleClient.
        /// </summary>
        private FormMakerSet()
        {
            try
            {
                InitializeComponent();
                Instance = this;
                //初始化当前窗体语言 必须在InitializeComponent(); 之后
                this.winlanguage = BaseLib.GlobalValues.currentLanguage;
                // NoControl on the inner text box leaves the input method as it is, instead of the
                // control imposing one on the name field.
                txt_strategyName.textBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                // Both dictionaries must be filled before the public constructor calls
                // InitControlDefaultValue or InitControlValue, which look up controlGroupDic by
                // search input and would throw on a missing key.
                InitTradeDic();
                InitControlGroupDic();
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the form can still open with partly built
                // state.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The handle is kept for all later save requests and market requests. A null set starts a
        /// new maker with default values; otherwise the saved values are shown and the fields that
        /// identify the set are locked.
        /// </summary>
        public FormMakerSet(MakerSet set, MakerHandleClient handle) : this()
        {
            makerHandle = handle;

            if (set == null)
            {
                InitControlDefaultValue();
            }
            else
            {
                InitControlValue(set);
            }
        }

        /// <summary>
        /// Load handler wired in the designer; it relies on makerSet and makerHandle, which the
        /// public constructor has already set.
        /// </summary>
        private void FormStrategyCreate_Load(object sender, EventArgs e)
        {
            try
            {
                SetControlColor();
                #region 初始化左侧树状合约
                // Building the tree nodes runs on a thread-pool task. Only the futures and Hong
                // Kong stock markets whose accounts are logged in are listed, so with neither
                // logged in the list of types is empty.
                Task task = new Task(() => {
                    List<TradeType> types = new List<TradeType>();
                    if (AccountManager.Futures.IsLoggedIn)
                        types.Add(TradeType.Futures);
                    if (AccountManager.StockHK.IsLoggedIn)
                        types.Add(TradeType.StockHK);
                    var listTreeNode = GlobalFunctions.GetTreeNodeList(types);
                    // WinForms controls may only be changed on the thread that created them, so
                    // the finished nodes are added through Invoke.
                    this.Invoke(new Action(() =>
                    {
                        treeView_codeList.Nodes.AddRange(listTreeNode.ToArray());
                    }));
                });
                task.Start();
                #endregion
                // The columns are configured before DataSource is assigned below; with
                // AutoGenerateColumns off, binding adds no columns of its own.
                initDataGridView();
                // Only display entries that carry a MarketMaker are listed; the same filter is
                // used again when the list is rebound after a successful add.
                var strategyInfoList = GlobalValues.MakerStockInfoDispalyList.Where(x => x.MarketMaker != null).ToList();
                dgv_StrategyList.DataSource = strategyInfoList;
                // When an existing set is being edited, the row whose MarketMaker has the same
                // KeyId is highlighted. If none matches, FirstOrDefault gives null, IndexOf
                // returns -1 and no row is selected.
                if(!makerSet.KeyId.IsNull())
                {
                    var selectedStock = strategyInfoList.FirstOrDefault(x => x.MarketMaker.KeyId == makerSet.KeyId);
                    var index = strategyInfoList.IndexOf(selectedStock);
                    if (index >= 0 && strategyInfoList.Count > index)
                    {
                        dgv_StrategyList.Rows[index].Selected = true;
                    }
                }
                // Subscribed here and removed in FormClosing, so replies to AddStrategy reach this
                // form only while it is open.
                makerHandle.OnSetMakerCallBack += AddStrategyCallbackHandle;
                this.FormClosing += FormStrategyCreate_FormClosing;

                // A WinForms timer ticks on the UI thread, so UpdateMaxOrderQuantity can write the
                // labels directly; 2 * 1000 ms means one refresh every two seconds.
                timer = new Timer();
                timer.Interval = 2 * 1000;
                timer.Enabled = true;
                timer.Tick += (a, o) =>
                {
                    UpdateMaxOrderQuantity();
                };
                timer.Start();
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
                // Teardown mirrors Load. The handle comes from the caller and can outlive this
                // form, so the callback is detached here; otherwise replies would keep reaching a
                // closed form.
                timer.Stop();
                timer.Dispose();
                GlobalValues.ZDToolTip.Remove(this);
                makerHandle.OnSetMakerCallBack -= AddStrategyCallbackHandle;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 获取窗体key
        /// </summary>
        /// <returns></returns>
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void SendInfoToFrom(InfoData obj)
        {
        }

        /// <summary>
        /// 添加订阅合约窗体唯一标识到策略创建窗体
        /// </summary>
        /// <param name="addKey">添加订阅合约窗体唯一标识</param>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// 初始化窗口控件为默认值
        /// </summary>
        private void InitControlDefaultValue()
        {
            try
            {
                //初始化做市商参数
                this.makerSet = new MakerSet();
                //初始化界面控件值
                label_showMsg.Text = "";
                // Together with the loop below, this resets every field for a new set: weights of
                // 1 for p1 and p2, a constant of 0, empty codes and a quantity of 1 on each row.
                txt_strategyCode.Text = "";
                txt_strategyName.Text = "";
                txt_paramP1.Text = "1";
                txt_paramP2.Text = "1";
                txt_paramC.Text = "0";
                label3.Text = "0.9*p1-1.1*p2+1.2";
                txt_minChange.Text = "";
                // Each row's code is cleared together with its tradeDic entry, so later checks
                // that test tradeDic for null agree with the empty text. The clear arrows are
                // shown again in case an edit had hidden them.
                foreach (BaseLib.ZDSearchInput item in controlGroupDic.Keys)
                {
                    var group = controlGroupDic[item];
                    item.Text = "";
                    group.PictureBox.Visible = true;
                    group.PriceTolerance.Text = "";
                    group.Quantity.Text = "1";
                    tradeDic[item] = null;
                }
                // This overrides the empty tolerance just set in the loop, so only the stock row
                // gets a default tolerance of 10.
                controlGroupDic[txt_passive_code].PriceTolerance.Text = "10";
                zdTextBoxWithUpDown1.Text = "";
                zdTextBoxWithUpDown2.Text = "";
                zdTextBoxWithUpDown4.Text = "";
                zdTextBoxWithUpDown3.Text = "";
                zdTextBoxWithUpDown5.Text = "";
                zdTextBoxWithUpDown6.Text = "";


                // A new set unlocks the code, name, tree, preset button and contract inputs, and
                // enables saving.
                SetControlEnabled(true, true);

                // A new placeholder contract with a minimum change of "1" and no decimals is
                // handed to the buy and sell difference boxes.
                // txt_minChange_UserControlValueChanged later rewrites its minPriceChange and
                // dotLength when a tick is typed.
                this.stockInfo = new StockInfo();
                this.stockInfo.MarketType = GlobalConstants.MarketType_Maker;
                this.stockInfo.productType = "M";
                this.stockInfo.minPriceChange = "1";
                this.stockInfo.dotLength = 0;
                zdTextBoxWithUpDown1.stockInfo = this.stockInfo;
                zdTextBoxWithUpDown2.stockInfo = this.stockInfo;

                txt_active_cj.Text = "";
                // Each contract input can be used only while the account for its market is logged
                // in: the futures input follows the futures account, and the stock input follows
                // the Hong Kong stock account.
                txt_active_code.Enabled = (AccountManager.Futures.LoginState == AccountState.Login);
                txt_passive_code.Enabled = (AccountManager.StockHK.LoginState == AccountState.Login);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 初始化窗口控件为策略中的值
        /// </summary>
        /// <param name="strategy"></param>
        private void InitControlValue(MakerSet strategy)
        {
            try
            {
                //初始化界面控件值
                label_showMsg.Text = "";
                // A null set leaves the controls unchanged, apart from the cleared message.
                if (strategy == null)
                {
                    return;
                }
                // The difference boxes get a contract built from the saved set. It is stored in
                // this.stockInfo before txt_minChange.Text is written below, because
                // txt_minChange_UserControlValueChanged writes into whichever object this field
                // holds at that moment.
                this.stockInfo = CommonFunction.GetStockInfo(strategy);
                zdTextBoxWithUpDown1.stockInfo = this.stockInfo;
                zdTextBoxWithUpDown2.stockInfo = this.stockInfo;
                //初始化做市商参数
                this.makerSet = new MakerSet();
                // The new MakerSet keeps only the KeyId and, a few lines down, the RunTimeList of
                // the saved one; btn_save_Click rebuilds every other field from the controls. A
                // non-empty KeyId is what marks the form as editing rather than adding.
                this.makerSet.KeyId = strategy.KeyId;
                // The warning does not stop loading; whether saving stays possible depends only on
                // IsRunning below.
                if (!GlobalFunctions.CanModifyStrategy(strategy.Code))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100522"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                }
                txt_strategyCode.Text = strategy.Code;
                txt_strategyName.Text = strategy.Name;
                txt_minChange.Text = strategy.MinChangePrice.ToString();
                makerSet.RunTimeList = strategy.RunTimeList;
                // SetDetail also refreshes tradeDic, so each leg's contract is rebuilt from the
                // saved detail rather than looked up from the input text.
                SetDetail(txt_active_code, strategy.FutureDetail);
                SetDetail(txt_passive_code, strategy.StockDetail);
                txt_paramP1.Text = strategy.paramP1.ToString();
                txt_paramP2.Text = strategy.paramP2.ToString();
                txt_paramC.Text = strategy.paramC.ToString();
                zdTextBoxWithUpDown1.Text = strategy.BuyPriceDifference.ToString();
                zdTextBoxWithUpDown2.Text = strategy.SellPriceDifference.ToString();
                zdTextBoxWithUpDown4.Text = strategy.BuyUpperLimit.ToString();
                zdTextBoxWithUpDown3.Text = strategy.SellUpperLimit.ToString();
                zdTextBoxWithUpDown5.Text = strategy.MaxPriceDifference.ToString();
                zdTextBoxWithUpDown6.Text = strategy.MaxOnceOrderQuantity.ToString();
                // An existing set keeps its code, name and contracts locked, and saving stays
                // enabled only while it is not running.
                SetControlEnabled(false, !strategy.IsRunning);
                txt_active_cj.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        public event InfoEventHander InfoHandler;

        /// <summary>
        /// 初始化合约字典用作缓存合约信息，避免获取重复信息
        /// </summary>
        private void InitTradeDic()
        {
            try
            {
                // Both inputs start with no resolved contract. A null value means the code in that
                // input cannot be used, which btn_Set_Click, CodeValidate, InitMakerRunTime and
                // GetDetail rely on. Add throws on a duplicate key, so this must run only once per
                // instance.
                this.tradeDic.Add(txt_active_code, null);
                this.tradeDic.Add(txt_passive_code, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 添加合约方法
        /// </summary>
        private void addHeYueToList()
        {
            try
            {
                //获取鼠标双击时合约树选中的节点
                TreeNode node = this.treeView_codeList.SelectedNode;
                //根据获取的节点不同为controlDic添加不同类型的字段
                if (node == null)
                    return;
                //如果双击的是期货
                if (node.Name == "FuturesHeYue")
                {
                    // A node named FuturesHeYue fills the futures row, and a node of either stock
                    // kind fills the stock row. If the node text does not resolve to a contract,
                    // neither row changes.
                    StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(node.Text);
                    if (stockInfo == null)
                        return;
                    ZDSearchInput right = txt_active_code;
                    if (right == null)
                        return;
                    tradeDic[right] = stockInfo;
                    right.Text = node.Text;
                }
                else if (node.Name == "StockHKHeYue" || node.Name == "StockAMHeYue")
                {
                    StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(node.Text);
                    if (stockInfo == null)
                        return;
                    ZDSearchInput left = txt_passive_code;
                    if (left == null)
                        return;
                    tradeDic[left] = stockInfo;
                    left.Text = node.Text;
                    // For a stock, the quantity box receives the contract info and is preset to
                    // its FLotSize; the futures quantity is left as it was.
                    controlGroupDic[left].Quantity.stockInfo = stockInfo;
                    controlGroupDic[left].Quantity.Text = stockInfo.FLotSize;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 双击左侧树状菜单合约代码在表格中自动添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_codeList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体节点双击添加合约操作");
                addHeYueToList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 创建控件
        /// <summary>
        /// 设置控件颜色
        /// </summary>
        private void SetControlColor()
        {
            // Theme colors from GlobalValues are applied at load and replace the colors set in the
            // designer.
            treeView_codeList.BackColor = GlobalValues.MainBackColor;
            treeView_codeList.ForeColor = GlobalValues.MainFontColor;
            panel_topLeft2.BorderColor = GlobalValues.DataGridGridColor;
            panel_FormMakerSet_triggerCondition.BorderColor = GlobalValues.DataGridGridColor;
            panel_top.BorderColor = GlobalValues.DataGridGridColor;
            label_doubleSelected.ForeColor = GlobalValues.MarketHeaderForeColor;
            txt_active_code.SetControlColor(GlobalValues.MainMenuFontColor, GlobalValues.MainMenuBackColor);
            txt_passive_code.SetControlColor(GlobalValues.MainMenuFontColor, GlobalValues.MainMenuBackColor);
        }
        /// <summary>
        /// 初始化行情列表
        /// </summary>
        private void initDataGridView()
        {
            try
            {
                this.dgv_StrategyList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
                this.dgv_StrategyList.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.dgv_StrategyList.ReadOnly = true;
                this.dgv_StrategyList.AllowDrop = true;

                // Columns come from the column display file rather than from the bound properties.
                this.dgv_StrategyList.AutoGenerateColumns = false;
                this.dgv_StrategyList.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_StrategyList, false);
                this.dgv_StrategyList.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                this.dgv_StrategyList.setStyle(GlobalValues.DrabetorGe, true);
                this.dgv_StrategyList.VirtualMode = true;

                // Every configured column is hidden, and then only "name" is shown, nearly as wide
                // as the grid and with a localized header. If the file defines no "name" column,
                // the grid shows no data columns.
                foreach (DataGridViewColumn col in this.dgv_StrategyList.Columns)
                {
                    col.Visible = false;
                }

                if(this.dgv_StrategyList.Columns["name"] != null)
                {
                    this.dgv_StrategyList.Columns["name"].Visible = true;
                    this.dgv_StrategyList.Columns["name"].Width = this.dgv_StrategyList.Width - 5;
                    this.dgv_StrategyList.Columns["name"].HeaderText = GlobalFunctions.getTxtByKey("panel_makerSet_topLeft1_label_strategyNameSeted");
                }

                this.dgv_StrategyList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                this.dgv_StrategyList.CellBorderStyle = DataGridViewCellBorderStyle.None;
                this.dgv_StrategyList.SelectionChanged += DataGridView_Market_SelectionChanged;
                // Double-clicking a row loads that saved set into the editor.
                this.dgv_StrategyList.CellDoubleClick += Dgv_StrategyList_CellDoubleClick;
                this.dgv_StrategyList.BackgroundColor = GlobalValues.SystemColorConfig.DefaultBackColor;
                this.dgv_StrategyList.RowsDefaultCellStyle.BackColor = GlobalValues.SystemColorConfig.DefaultBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 双击做市商列表项响应方法，此方法将做市商项返回设置界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dgv_StrategyList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略行情窗体行情列表选中行改变操作");
                // With no selected row there is nothing to load.
                if (dgv_StrategyList == null || dgv_StrategyList.SelectedRows == null || dgv_StrategyList.SelectedRows.Count == 0)
                    return;
                // Rows are StockInfo display entries, and their MarketMaker holds the saved set.
                // InitControlValue loads it and locks or unlocks saving according to its running
                // state.
                StockInfo stockInfo = dgv_StrategyList.SelectedRows[0].DataBoundItem as StockInfo;
                InitControlValue(stockInfo.MarketMaker);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 行情列表选中项改变响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Market_SelectionChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 确认按钮方法操作

        /// <summary>
        /// 通过下单账户id和期货合约代码生成策略key值
        /// </summary>
        /// <param name="userId">下单账户id</param>
        /// <param name="fCode">期货合约代码</param>
        /// <returns></returns>
        private string GetStrategyId(string userId, string fCode)
        {
            try
            {
                // Builds the key userId~fCode. While any strategy in StrategyMarketDataList
                // already has that fKeyId, it appends _1, _2 and so on; for example, with A~B and
                // A~B_1 taken, the result is A~B_2.
                string baseFKeyId = userId + "~" + fCode;
                string fKeyId = baseFKeyId;
                int index = 1;
                while (true)
                {
                    var listcount = GlobalValues.StrategyMarketDataList.Count(x => x.strategyInfo.fKeyId == fKeyId);
                    if (listcount == 0)
                        return fKeyId;
                    fKeyId = baseFKeyId + "_" + (index++);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // If the search throws, the last three millisecond digits of the current time
                // replace the counter, and this value is not checked against existing keys.
                return userId + "~" + fCode + "_" + DateTime.Now.ToString("fff");
            }

        }

        /// <summary>
        /// Uses the same numbering as GetStrategyId, but the base is activeCode_passiveCode and
        /// only strategies with the same userId count as clashes; for example, X_Y becomes X_Y_1 if
        /// that user already has X_Y.
        /// </summary>
        private string GetStrategyCode(string userId, string activeCode, string passiveCode)
        {
            try
            {
                string baseStrategyCode = activeCode + "_" + passiveCode;
                string fCode = baseStrategyCode;
                int index = 1;
                while (true)
                {
                    var listcount = GlobalValues.StrategyMarketDataList.Count(x => x.strategyInfo.userId == userId && x.strategyInfo.fCode == fCode);
                    if (listcount == 0)
                        return fCode;
                    fCode = baseStrategyCode + "_" + (index++);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return activeCode + "_" + passiveCode + "_" + DateTime.Now.ToString("fff");
            }
        }

        /// <summary>
        /// 返回策略名字或者code
        /// </summary>
        /// <param name="userId">策略所属的用户一般就是当前用户（策略一定是属于当前用户的）</param>
        /// <param name="codeArray">策略参与的合约和用户一起组成唯一的策略（是否重复要判断）</param>
        /// <returns></returns>
        private string GetStrategyCode(string userId, string[] codeArray)
        {
            try
            {
                // This overload joins any number of codes with underscores and checks
                // StrategyMarketDataListAll without filtering by user, so a code held by another
                // user also forces a suffix.
                string baseFCode = string.Join("_", codeArray);
                string fCode = baseFCode;
                int index = 1;
                while (true)
                {
                    var listcount = GlobalValues.StrategyMarketDataListAll.Count(x => x.strategyInfo.fCode == fCode);
                    if (listcount == 0)
                        return fCode;
                    fCode = baseFCode + "_" + (index++);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return string.Join("_", codeArray) + "_" + DateTime.Now.ToString("fff");
            }
        }

        /// <summary>
        /// 设置MinChange的默认值
        /// </summary>
        public void setDefaultMinChange()
        {
            try
            {
                // A tick the user has already entered is never overwritten.
                if(!txt_minChange.Text.IsNull())
                {
                    //MinChange的值不为空，则不进行默认值设置
                    return;
                }
                // The suggestion needs a formula that can be evaluated, so the p1 and p2 weights
                // must be non-zero numbers and the constant must be numeric. In any other case the
                // box stays empty with no message, and Check reports it later.
                if (txt_paramP1.Text.IsNull())
                {
                    //paramP1的值为空，则不进行默认值设置
                    return;
                }
                else if (!GlobalFunctions.IsDecimal(txt_paramP1.Text) || txt_paramP1.Text.Decimal() == 0)
                {
                    return;
                }
                if (txt_paramP2.Text.IsNull())
                {
                    //paramP2的值为空，则不进行默认值设置
                    return;
                }
                else if (!GlobalFunctions.IsDecimal(txt_paramP2.Text) || txt_paramP2.Text.Decimal() == 0)
                {
                    return;
                }
                if (!GlobalFunctions.IsDecimal(txt_paramC.Text))
                {
                    return;
                }
                txt_minChange.Text = GetDefaultMinChange();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Suggests a tick from the contracts' own ticks. It takes the smallest tick among the
        /// filled rows and evaluates the price formula with each contract's tick in place of its p.
        /// It returns one unit in the last decimal place of whichever of the two has more decimals,
        /// capped at seven places.
        /// </summary>
        private string GetDefaultMinChange()
        {
            try
            {
                // Only rows whose input has text are used. Their tradeDic value is null if the
                // code did not resolve; the next line then throws and the catch returns "".
                var tradeList = tradeDic.Where(x => !x.Key.Text.IsNull()).Select(x => x.Value).ToList();
                // Min compares the tick strings as text, not as numbers. Trailing zeros are
                // dropped before parsing, so "0.010" becomes 0.01.
                var stockInfo = tradeList.Select(x => x.minPriceChange).Min().TrimEnd(new char[] { '0' }).Decimal().ToString();
                var formula = GetFormula();


                for (int i = 0; i < tradeList.Count; i++)
                {
                    // The i-th row replaces "p" + (i + 1), so the order of the tradeDic entries
                    // decides which tick stands for p1 and which for p2. For example, with ticks
                    // "1" and "0.010" and the formula "1*p1 - 1*p2", the expression becomes "1*1 -
                    // 1*0.01" = 0.99.
                    formula = formula.Replace("p" + (i + 1), tradeList[i].minPriceChange.TrimEnd(new char[] { '0' }));
                }
                // NaN means the expression could not be computed, and the caller then gets an
                // empty string.
                double data = new BaseLib.ZDMathExpr().DoExpression(formula);
                if (double.IsNaN(data))
                {
                    return "";
                }
                // Decimal places of the smallest tick; for "0.01" this is 2.
                int stockInfoDot = stockInfo.Contains(".") ? stockInfo.ToString().Split('.')[1].Length : 0;
                stockInfo = ((decimal)data).ToString();
                // The formula result counts as well: 0.99 also has 2 places, so the maximum stays
                // 2, while a result such as 0.995 would raise it to 3.
                int formulaDot = stockInfo.Contains(".") ? stockInfo.ToString().Split('.')[1].Length : 0;
                stockInfoDot = Math.Max(stockInfoDot, formulaDot);
                stockInfoDot = Math.Min(stockInfoDot, 7); //最小跳最小数位为7
                // Zero places means whole-number ticks, so the suggestion is 1.
                if (stockInfoDot == 0)
                {
                    return "1";
                }
                else
                {
                    // "0." is padded to a length of places + 1 and then followed by "1", which
                    // gives exactly that many decimals. For example, 2 places give "0.0" + "1" =
                    // "0.01", and the cap of 7 gives "0.0000001".
                    return "0.".PadRight(stockInfoDot + 1, '0') + "1";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 响应预设按钮的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            try
            {
                //校验文本框的内容
                BaseLib.ZDSearchInput right = txt_active_code;
                // Both legs need text and a resolved contract. The same message is shown for
                // either leg, and focus moves to the one that is missing.
                if (string.IsNullOrEmpty(right.Text) || tradeDic[txt_active_code] == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    right.Focus();
                    return;
                }

                if (txt_passive_code.Text.IsNull() || tradeDic[txt_passive_code] == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"));
                    txt_passive_code.Focus();
                    return;
                }

                // Only resolved contracts contribute. After the checks above both are present, so
                // the code and name are built from both contracts in tradeDic order.
                var stockInfoDic = tradeDic.Where(x => x.Value != null).ToDictionary(x => x.Key, x => x.Value);

                txt_strategyCode.Text = CommonFunction.GetStrategyCode(stockInfoDic.Values.Select(x => x.code).ToArray());

                txt_strategyName.Text = CommonFunction.GetStrategyName(stockInfoDic.Values.Select(x => x.name).ToArray());

                // The tick is filled only when empty, so a preset after a manual tick keeps the
                // manual value.
                setDefaultMinChange();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 单击选中合约前面的箭头会将该合约代码清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("清空合约操作");
                // Both arrows share this handler; the clicked PictureBox is matched to its row in
                // controlGroupDic to find which input to clear.
                PictureBox updown = sender as PictureBox;
                if (updown == null)
                {
                    return;
                }
                var right = controlGroupDic.Values.FirstOrDefault(x => x.PictureBox == updown).Code;
                if (right == null)
                    return;
                // The cached contract is cleared along with the text, so validation treats the row
                // as empty.
                tradeDic[right] = null;
                right.Text = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 业务处理方法
        /// <summary>
        /// Handles makerHandle's reply to AddStrategy. The flag stored by btn_save_Click in
        /// StrategyDataList tells an add from a modification. If the returned set is not a key
        /// there, the indexer throws and the catch only logs it.
        /// </summary>
        public void AddStrategyCallbackHandle(object sender, MakerSetEventArgs args)
        {
            try
            {
                if (args == null || args.Strategy == null)
                    return;
                var makerSet = args.Strategy;
                if (makerSet == null)
                    return;
                if (StrategyDataList[makerSet])
                {
                    if (args.Success)
                    {
                        GlobalFunctions.logOperation(string.Format("做市商新增成功userId={0}，fcode={1}", makerSet.UserId, makerSet.Code));
                        InitControlValue(makerSet);
                        // After an add, the list is rebound from the global display list and its
                        // last row is selected; that row is the new set when the display list
                        // places it last.
                        dgv_StrategyList.DataSource = GlobalValues.MakerStockInfoDispalyList.Where(x => x.MarketMaker != null).ToList();
                        dgv_StrategyList.Rows[dgv_StrategyList.Rows.Count - 1].Selected = true;
                        label_showMsg.ForeColor = GlobalValues.MainFontColor;
                        label_showMsg.Text = "新增成功";
                    }
                    else
                    {
                        GlobalFunctions.logOperation(string.Format("做市商新增失败userId={0}，fcode={1}", makerSet.UserId, makerSet.Code));
                        label_showMsg.ForeColor = GlobalValues.buyForeColor;
                        label_showMsg.Text = "新增失败";
                        // Clearing KeyId puts the returned set back in the unsaved state. If it is
                        // the object this form holds, the next save gives it a key and registers
                        // it as an add again.
                        makerSet.KeyId = null;
                    }
                }
                else
                {
                    if (args.Success)
                    {
                        if (!CommonValues.MakerStockInfoListDic.ContainsKey(makerSet.Code))
                        {
                            GlobalFunctions.logOperation(string.Format("未找到修改的做市商userId={0}，fcode={1}", makerSet.UserId, makerSet.Code));
                            return;
                        }
                        GlobalFunctions.logOperation(string.Format("做市商修改成功userId={0}，fcode={1}", makerSet.UserId, makerSet.Code));
                        // Reloading from the returned set brings the controls in line with what
                        // was accepted, including the save button's state based on IsRunning.
                        InitControlValue(makerSet);
                        label_showMsg.ForeColor = GlobalValues.MainFontColor;
                        label_showMsg.Text = "修改成功";
                    }
                    else
                    {
                        GlobalFunctions.logOperation(string.Format("做市商修改失败userId={0}，fcode={1}", makerSet.UserId, makerSet.Code));
                        label_showMsg.ForeColor = GlobalValues.buyForeColor;
                        label_showMsg.Text = "修改失败";
                    }
                }
                // The request is finished, so its entry is dropped; this lets the same set be
                // saved again.
                StrategyDataList.Remove(makerSet);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// “新建”按钮点击事件响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                // Replaces makerSet with an empty one, so the next save takes the add path.
                InitControlDefaultValue();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// “确定”按钮点击事件响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                //校验
                if (!Check())
                {
                    // Check has already shown a message and focused the field that failed.
                    return;
                }
                //做市商赋值
                makerSet.UserId = CommonFunction.GetUserId();
                makerSet.Code = txt_strategyCode.Text.Trim();
                // An empty KeyId marks a new set: its key becomes UserId + "~" + Code and it is
                // recorded as an add (true). An existing set keeps its key and is recorded as a
                // modification (false). Adding the same MakerSet while an earlier request for it
                // is still pending throws, and the catch logs it, so no second request is sent.
                if (makerSet.KeyId.IsNull())
                {
                    makerSet.KeyId = makerSet.UserId + "~" + makerSet.Code;
                    StrategyDataList.Add(makerSet, true);
                }
                else
                {
                    StrategyDataList.Add(makerSet, false);
                }
                makerSet.KeyId = makerSet.KeyId;
                makerSet.Name = txt_strategyName.Text.Trim();
                makerSet.PriceFormula = GetFormula();
                // Commas are removed before parsing, so a value typed as 1,000 is read as 1000.
                makerSet.paramP1 = txt_paramP1.Text.Replace(",", "").Decimal();
                makerSet.paramP2 = txt_paramP2.Text.Replace(",", "").Decimal();
                makerSet.paramC = txt_paramC.Text.Replace(",", "").Decimal();
                makerSet.MinChangePrice = txt_minChange.Text.Replace(",", "").Decimal();
                makerSet.BuyPriceDifference = zdTextBoxWithUpDown1.Text.Replace(",", "").Decimal();
                makerSet.SellPriceDifference = zdTextBoxWithUpDown2.Text.Replace(",", "").Decimal();
                makerSet.BuyUpperLimit = zdTextBoxWithUpDown4.Text.Replace(",", "").Decimal();
                makerSet.SellUpperLimit = zdTextBoxWithUpDown3.Text.Replace(",", "").Decimal();
                makerSet.MaxPriceDifference = zdTextBoxWithUpDown5.Text.Replace(",", "").Decimal();
                makerSet.MaxOnceOrderQuantity = zdTextBoxWithUpDown6.Text.Replace(",", "").Decimal();
                // GetDetail copies makerSet.KeyId into each detail, so it must run after the key
                // is settled above.
                makerSet.FutureDetail = GetDetail(txt_active_code);
                makerSet.StockDetail = GetDetail(txt_passive_code);
                // The next change time comes from the futures contract only. After AddStrategy,
                // the result arrives later through AddStrategyCallbackHandle.
                makerSet.NextChangeTime = CommonFunction.GetMakerNextChangeTime(tradeDic[txt_active_code]);
                //保存做市商
                makerHandle.AddStrategy(makerSet);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// “取消”按钮点击事件响应方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
        #endregion

        #region 自定义事件处理
        /// <summary>
        /// 期货合约代码文本框发生改变时响应此方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_active_code_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Everything from the first ASCII or full-width colon onward is dropped, so
                // "ABC:xyz" and "ABC：xyz" both look up "ABC".
                var code = txt_active_code.Text.Trim();
                if (code.IndexOf(":") != -1)
                {
                    code = code.Substring(0, code.IndexOf(":"));
                }
                if (code.IndexOf("：") != -1)
                {
                    code = code.Substring(0, code.IndexOf("："));
                }
                StockInfo stockInfo = GlobalFunctions.getStockInfoFutures(code);
                // The result, including null, is published in GlobalValues.MakerMarketFuture,
                // which UpdateMaxOrderQuantity reads on every timer tick. A market request is sent
                // only for a resolved contract.
                GlobalValues.MakerMarketFuture = stockInfo;
                if (stockInfo != null)
                    makerHandle.RequestMarket(); //期货
                // Storing null for an unknown code makes CodeValidate and btn_Set_Click reject
                // this row until a valid code is entered.
                tradeDic[txt_active_code] = stockInfo;

                // Both follow-up steps read the updated tradeDic and global contract, so they run
                // last.
                InitMakerRunTime();

                UpdateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 现货合约代码文本框发生改变时响应此方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_passive_code_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the futures input, but it uses the stock lookup and
                // GlobalValues.MakerMarketStock.
                var code = txt_passive_code.Text.Trim();
                if (code.IndexOf(":") != -1)
                {
                    code = code.Substring(0, code.IndexOf(":"));
                }
                if (code.IndexOf("：") != -1)
                {
                    code = code.Substring(0, code.IndexOf("："));
                }
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(code);
                GlobalValues.MakerMarketStock = stockInfo;
                if (stockInfo != null)
                    makerHandle.RequestMarket();
                tradeDic[txt_passive_code] = stockInfo;

                InitMakerRunTime();

                UpdateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Keeps the contract shared by the buy and sell difference boxes in step with the tick
        /// typed by the user.
        /// </summary>
        private void txt_minChange_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            try
            {
                // The tick falls back to "1" unless the text is a positive number.
                this.stockInfo.minPriceChange = "1";
                if (GlobalFunctions.IsDecimal(txt_minChange.Text) && txt_minChange.Text.Decimal() > 0)
                {
                    this.stockInfo.minPriceChange = txt_minChange.Text;
                }
                // dotLength counts decimals after trailing zeros are dropped: "0.050" leaves "05",
                // which is 2, and "5" gives 0.
                this.stockInfo.dotLength = this.stockInfo.minPriceChange.Contains(".") ? this.stockInfo.minPriceChange.Split('.')[1].TrimEnd(new char[] { '0' }).Length : 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Lets the user pick the running periods. Only the input text is checked beforehand, and
        /// the cached contracts from tradeDic are passed to the dialog as they are.
        /// </summary>
        private void label_runTime_Click(object sender, EventArgs e)
        {
            try
            {
                //校验文本框的内容
                if (string.IsNullOrEmpty(txt_active_code.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    txt_active_code.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txt_passive_code.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    txt_passive_code.Focus();
                    return;
                }
                // The dialog receives both contracts and the current periods as its default. Only
                // OK replaces makerSet.RunTimeList; Cancel leaves it unchanged.
                FormTradeTimes form = new FormTradeTimes();
                form.firstStock = tradeDic[txt_active_code]; //期货
                form.lastStock = tradeDic[txt_passive_code]; //现货
                form.defaultTimePeriodLst = makerSet.RunTimeList;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    makerSet.RunTimeList = form.runDateTime;
                    label6.Text = CommonFunction.GetRunningList(makerSet.RunTimeList);
                    // With more than one period the label is aligned with the button's top edge;
                    // otherwise it sits 5 pixels lower. InitMakerRunTime uses the same rule.
                    if (form.runDateTime.Count() > 1)
                    {
                        label6.Location = new Point(label6.Location.X, label_runTime.Location.Y);
                    }
                    else
                    {
                        label6.Location = new Point(label6.Location.X, label_runTime.Location.Y + 5);
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Recomputes and shows the running periods whenever either contract changes.
        /// </summary>
        private void InitMakerRunTime()
        {
            try
            {
                // Until both legs resolve, the label shows the placeholder and
                // makerSet.RunTimeList is left unchanged.
                if (tradeDic.Values.Contains(null))
                {
                    label6.Text = "00:00 - 00:00";
                    label6.Location = new Point(label6.Location.X, label_runTime.Location.Y + 5);
                }
                else
                {
                    // Periods are computed only for a new set, as the intersection of the two
                    // contracts' trading times. An existing set keeps the periods loaded by
                    // InitControlValue or chosen in the dialog.
                    if (makerSet.KeyId.IsNull())
                    {
                        var firstTime = BusinessFunction.GetTradeTime(tradeDic[txt_active_code]);
                        var lastTime = BusinessFunction.GetTradeTime(tradeDic[txt_passive_code]);
                        // If either trading time is unknown, the method returns without touching
                        // the label.
                        if (firstTime == null || lastTime == null)
                            return;
                        makerSet.RunTimeList = BusinessFunction.GetTimeIntersection(firstTime, lastTime);
                        // An empty intersection means the two contracts never trade at the same
                        // time. The message is shown and the label is not updated, and Check later
                        // refuses to save with no periods.
                        if (makerSet.RunTimeList.Count == 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerSet_runTime_validate_msg"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                    }
                    label6.Text = CommonFunction.GetRunningList(makerSet.RunTimeList);
                    if (makerSet.RunTimeList.Count() > 1)
                    {
                        label6.Location = new Point(label6.Location.X, label_runTime.Location.Y);
                    }
                    else
                    {
                        label6.Location = new Point(label6.Location.X, label_runTime.Location.Y + 5);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 校验
        /// <summary>
        /// Checks the fields in screen order and stops at the first failure; each failing step has
        /// already shown its message and focused its field. It returns false if anything throws.
        /// </summary>
        private bool Check()
        {
            try
            {
                Control control;
                control = txt_strategyCode;
                if (string.IsNullOrEmpty(control.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100476"));
                    control.Focus();
                    return false;
                }
                // The limit of 50 counts GB2312 bytes, where a Chinese character takes two bytes,
                // so a code or name may hold 50 ASCII characters or 25 Chinese ones.
                if (System.Text.Encoding.GetEncoding("GB2312").GetBytes(control.Text).Length > 50)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100476"));
                    control.Focus();
                    return false;
                }
                // The code (through CommonFunction.GetMaker) and the name (against
                // CommonValues.MakerSetList) must be unique only for a new set, since an edited
                // set keeps its own code and name.
                if (this.makerSet.KeyId.IsNull() && CommonFunction.GetMaker(control.Text) != null)
                {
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
                if (System.Text.Encoding.GetEncoding("GB2312").GetBytes(control.Text).Length > 50)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100477"));
                    control.Focus();
                    return false;
                }
                if (this.makerSet.KeyId.IsNull() && CommonValues.MakerSetList.Where(x => x.Name == control.Text).Count() > 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100504"));
                    control.Focus();
                    return false;
                }
                // Each leg must resolve and have funds information, a valid tolerance and
                // quantity, and must pass the trading-day filter.
                if (!CodeValidate(txt_active_code))
                    return false;
                if (!CodeValidate(txt_passive_code))
                    return false;

                control = txt_paramP1;
                // The weights must be non-zero numbers and the constant may be empty or any
                // number. The tick must be a positive number, and it must match the suggested
                // default unless the user confirms a different one.
                if (!ControlValueValidateNonZeroDecimal(control, "FormMakerSet_formula_param_validate_msg"))
                    return false;
                control = txt_paramP2;
                if (!ControlValueValidateNonZeroDecimal(control, "FormMakerSet_formula_param_validate_msg"))
                    return false;
                control = txt_paramC;
                if (!ControlValueValidateDecimal(control, "FormMakerSet_formula_constant_validate_msg"))
                    return false;
                control = txt_minChange;
                if (!ControlValueValidateDecimal(control, "Msg_Content_100487", "Msg_Content_100488"))
                    return false;
                if (!MinChangeValidate())
                    return false;
                control = zdTextBoxWithUpDown1; //买入价差
                if (!ControlValueValidateDecimal(control, "FormMakerSet_buyDifference_validate_msg"))
                    return false;
                control = zdTextBoxWithUpDown2; //卖出价差
                if (!ControlValueValidateDecimal(control, "FormMakerSet_sellDifference_validate_msg"))
                    return false;
                // For a positive p1 weight, the buy difference must be below the sell difference;
                // for a negative weight the order is reversed. For example, with weight 0.9, buy 2
                // and sell 3 pass, while buy 3 and sell 3 fail.
                var paramP = txt_paramP1.Text.Decimal();
                var buyValue = zdTextBoxWithUpDown1.Text.Decimal();
                var sellValue = zdTextBoxWithUpDown2.Text.Decimal();
                if(paramP >0)
                {
                    if (buyValue >= sellValue)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerSet_PriceDifference_validate_msg"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        zdTextBoxWithUpDown1.Focus();
                        return false;
                    }
                }
                else if (paramP < 0)
                {
                    if (buyValue <= sellValue)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerSet_PriceDifference_validate_msg"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        zdTextBoxWithUpDown1.Focus();
                        return false;
                    }
                }
                // Both holding limits, the maximum difference and the per-order cap must be
                // positive whole numbers.
                control = zdTextBoxWithUpDown4; //买入持仓上限
                if (!ControlValueValidatePositiveInt(control, "FormMakerSet_buyLimit_validate_msg", "FormMakerSet_buyLimit_validate_msg"))
                    return false;
                control = zdTextBoxWithUpDown3; //卖出持仓上限
                if (!ControlValueValidatePositiveInt(control, "FormMakerSet_sellLimit_validate_msg", "FormMakerSet_sellLimit_validate_msg"))
                    return false;
                control = zdTextBoxWithUpDown5; //最大买卖价差
                if (!ControlValueValidatePositiveInt(control, "FormMakerSet_MaxDifference_validate_msg", "FormMakerSet_MaxDifference_validate_msg"))
                    return false;
                control = zdTextBoxWithUpDown6; //单笔挂单量上限
                if (!ControlValueValidatePositiveInt(control, "FormMakerSet_orderMaxLimit_validate_msg", "FormMakerSet_orderMaxLimit_validate_msg"))
                    return false;
                // A set needs at least one running period, either from InitMakerRunTime or from
                // the run-time dialog.
                if (this.makerSet.RunTimeList == null || this.makerSet.RunTimeList.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormMakerSet_runTime_validate_msg2"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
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
        /// 验证控件值是否为null 
        /// </summary>
        /// <param name="control"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool ControlValueValidateNull(Control control, string key)
        {
            try
            {
                // Fails on whatever GlobalFunctions.isNull treats as empty, showing the message
                // for the given key.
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
        /// 验证控件值是否为整数
        /// </summary>
        /// <param name="control"></param>
        /// <param name="msgKey"></param>
        /// <returns></returns>
        private bool ControlValueValidateInt(Control control, string msgKey)
        {
            try
            {
                string value = control.Text.Replace(",", "");
                // A disabled control always passes, and so does an empty value. The futures
                // tolerance box is disabled in the designer, so it always passes this check.
                if (!control.Enabled)
                {
                    return true;
                }
                if (GlobalFunctions.isNull(value))
                {
                    return true;
                }
                if (!GlobalFunctions.IsInteger(value))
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
        /// 验证控件值是否为非负整数
        /// </summary>
        /// <param name="control"></param>
        /// <param name="msgKey"></param>
        /// <returns></returns>
        private bool ControlValueValidateNonnegativeInt(Control control, string msgKey)
        {
            try
            {
                string value = control.Text.Replace(",", "");
                if (!control.Enabled)
                {
                    return true;
                }
                if (GlobalFunctions.isNull(value))
                {
                    return true;
                }
                // Works like ControlValueValidateInt but also rejects values below 0; 0 itself
                // passes.
                if (!GlobalFunctions.IsInteger(value) || GlobalFunctions.PaseInt(value) < 0)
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
        /// 验证控件值是否为正整数
        /// </summary>
        /// <param name="control"></param>
        /// <param name="emptyMsgKey"></param>
        /// <param name="msgKey"></param>
        /// <returns></returns>
        private bool ControlValueValidatePositiveInt(Control control, string emptyMsgKey, string msgKey)
        {
            try
            {
                string value = control.Text.Replace(",", "");
                if (!control.Enabled)
                {
                    return true;
                }
                // Unlike the optional checks, empty is an error here with its own message key;
                // after that, non-integers, 0 and negatives fail.
                if (GlobalFunctions.isNull(value))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(emptyMsgKey), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }
                if (!GlobalFunctions.IsInteger(value) || GlobalFunctions.PaseInt(value) <= 0)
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
        /// 验证控件值是否为数字
        /// </summary>
        /// <param name="control"></param>
        /// <param name="msgKey"></param>
        /// <returns></returns>
        private bool ControlValueValidateDecimal(Control control, string msgKey)
        {
            try
            {
                string value = control.Text.Replace(",", "");
                if (!control.Enabled)
                {
                    return true;
                }
                // Empty passes, so optional numbers such as the formula constant and the price
                // differences may be left blank.
                if (GlobalFunctions.isNull(value))
                {
                    return true;
                }
                if (!GlobalFunctions.IsDecimal(value))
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
        /// 验证控件值是否为非0数字
        /// </summary>
        /// <param name="control"></param>
        /// <param name="msgKey"></param>
        /// <returns></returns>
        private bool ControlValueValidateNonZeroDecimal(Control control, string msgKey)
        {
            try
            {
                string value = control.Text.Replace(",", "");
                if (!control.Enabled)
                {
                    return true;
                }
                // Empty, non-numeric and zero values all fail with the same message. Negatives
                // pass, and GetFormula brackets them.
                if (GlobalFunctions.isNull(value) || !GlobalFunctions.IsDecimal(value) || GlobalFunctions.PaseDecimal(value) == 0)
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
        /// 验证控件值是否为正数
        /// </summary>
        /// <param name="control"></param>
        /// <param name="emptyMsgKey"></param>
        /// <param name="msgKey"></param>
        /// <returns></returns>
        private bool ControlValueValidateDecimal(Control control, string emptyMsgKey, string msgKey)
        {
            try
            {
                string value = control.Text.Replace(",", "");
                if (!control.Enabled)
                {
                    return true;
                }
                // Overload used for the tick: empty shows the first message, and non-numeric, zero
                // or negative values show the second.
                if (GlobalFunctions.isNull(value))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey(emptyMsgKey), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }
                if (!GlobalFunctions.IsDecimal(value) || GlobalFunctions.PaseDecimal(value) <= 0)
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
        /// 期货合约和现货合约的校验
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private bool CodeValidate(ZDSearchInput control)
        {
            try
            {
                // Text alone is not enough; tradeDic must also hold the resolved contract.
                if (string.IsNullOrEmpty(control.Text) || tradeDic[control] == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    control.Focus();
                    return false;
                }
                // The message is prefixed with the input text and filled with the contract's
                // currencyNo.
                if (GlobalFunctions.getZiJinInfoByStockInfo(tradeDic[control]) == null)
                {
                    MessageBox.Show(control.Text + ":" + GlobalFunctions.getTxtByKey("Msg_Content_100160", tradeDic[control].currencyNo));
                    control.Focus();
                    return false;
                }

                var left = controlGroupDic[control];
                // The tolerance is an optional integer, while the quantity must be a positive
                // integer.
                if (!ControlValueValidateInt(left.PriceTolerance, "Msg_Content_100501"))
                {
                    return false;
                }
                if (!ControlValueValidatePositiveInt(left.Quantity, "Msg_Content_100502", "Msg_Content_100503"))
                {
                    return false;
                }
                // No message is shown here when the filter returns false.
                if (!GlobalFunctions.DoOrderFilter(tradeDic[control]))
                {
                    //今日不可交易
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
        /// 最小跳点校验
        /// </summary>
        /// <returns></returns>
        private bool MinChangeValidate()
        {
            try
            {
                var currMinChange = txt_minChange.Text;
                // Trailing zeros are trimmed, so "0.010" matches the suggested "0.01". Any other
                // value asks for confirmation, where OK accepts it and Cancel stops the save. If
                // no suggestion can be computed, it is "" and any tick triggers the prompt.
                currMinChange = currMinChange.TrimEnd(new char[] { '0' });
                var defaultMinChange = GetDefaultMinChange();
                if (currMinChange == defaultMinChange)
                {
                    return true;
                }
                else
                {
                    return MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100675"), defaultMinChange, currMinChange), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK;

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion

        #region 获取控制值
        /// <summary>
        /// 初始化控制组集合
        /// </summary>
        private void InitControlGroupDic()
        {
            try
            {
                // The futures row and the stock row each become a group keyed by their search
                // input; tradeDic uses the same keys.
                ControlGroup group = new ControlGroup();
                group.Code = txt_active_code;
                group.PictureBox = pictureBox1;
                group.PriceTolerance = txt_active_cj;
                group.Quantity = txt_active_lot;
                controlGroupDic.Add(txt_active_code, group);
                group = new ControlGroup();
                group.Code = txt_passive_code;
                group.PictureBox = pictureBox2;
                group.PriceTolerance = txt_passive_cj;
                group.Quantity = txt_passive_lot;
                controlGroupDic.Add(txt_passive_code, group);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据控制组获得做市商参数
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private MakerSetDeatil GetDetail(ZDSearchInput control)
        {
            try
            {
                // Expects a resolved contract in tradeDic. If it is null, the lookup throws and
                // the catch returns an empty detail.
                var left = controlGroupDic[control];
                MakerSetDeatil detail = new MakerSetDeatil();
                detail.KeyId = makerSet.KeyId;
                detail.exchangeNo = tradeDic[control].jiaoyisuo;
                detail.code = tradeDic[control].code;
                detail.priceTolerance = left.PriceTolerance.Text.Replace(",", "").Decimal();
                detail.quantity = left.Quantity.Text.Replace(",", "").Decimal();

                // Only the FuturesOut market type maps to Futures; every other market type is sent
                // as StockHK.
                if (tradeDic[control].MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    detail.TradeType = TradeType.Futures;
                }
                else
                {
                    detail.TradeType = TradeType.StockHK;
                }
                return detail;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return new MakerSetDeatil();
            }
        }


        /// <summary>
        /// 根据做市商参数设置对应的控制数据
        /// </summary>
        /// <param name="control"></param>
        /// <param name="detail"></param>
        private void SetDetail(ZDSearchInput control, MakerSetDeatil detail)
        {
            try
            {
                var left = controlGroupDic[control];
                // The contract is rebuilt from the stored detail, and the input shows the bare
                // code. The quantity box gets the contract info, as addHeYueToList does for
                // stocks.
                tradeDic[control] = CommonFunction.GetStockInfo(detail);
                control.Text = detail.code;
                left.PriceTolerance.Text = detail.priceTolerance.ToString();
                left.Quantity.Text = detail.quantity.ToString();
                left.Quantity.stockInfo = tradeDic[control];
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 根据isAdd的值设置某些控件是否可用从而实现新建控件和修改控件的区分
        /// </summary>
        /// <param name="isAdd"></param>
        private void SetControlEnabled(bool isAdd, bool canModify)
        {
            try
            {
                // isAdd controls the code, name, tree, preset button and contract inputs, while
                // canModify controls only saving. A new set passes (true, true), and an edited set
                // passes false together with whether it is not running.
                txt_strategyCode.ReadOnly = !isAdd;
                txt_strategyName.ReadOnly = !isAdd;
                treeView_codeList.Enabled = isAdd;
                btn_Set.Enabled = isAdd;
                btn_save.Enabled = canModify;
                SetDetailControlEnable(isAdd);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置合约输入控件及清空按钮是否可用
        /// </summary>
        /// <param name="enable"></param>
        private void SetDetailControlEnable(bool enable)
        {
            try
            {
                // When locking, the tree is also collapsed, and the arrows are hidden so a locked
                // contract cannot be cleared.
                if (!enable)
                {
                    treeView_codeList.CollapseAll();
                }
                foreach (ZDSearchInput item in controlGroupDic.Keys)
                {
                    var group = controlGroupDic[item];
                    item.Enabled = enable;
                    group.PictureBox.Visible = enable;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 获取价格公式
        /// </summary>
        /// <returns></returns>
        private string GetFormula()
        {
            try
            {
                // Builds "P1*p1 - P2*p2 + C" from the three boxes. A negative P2 or C is wrapped
                // in brackets, and a zero C is left out. For example, P1 0.9, P2 -1.1 and C 1.2
                // give "0.9*p1 - (-1.1)*p2 + 1.2", while 1, 1 and 0 give "1*p1 - 1*p2".
                string p2Value = txt_paramP2.Text.Trim();
                if (p2Value.Decimal() < 0)
                {
                    p2Value = string.Format("({0})", p2Value);
                }
                string paramCValue = txt_paramC.Text;
                if (paramCValue.Decimal() < 0)
                {
                    paramCValue = string.Format(" + ({0})", paramCValue);
                }
                else if (paramCValue.Decimal() > 0)
                {
                    paramCValue = string.Format(" + {0}", paramCValue);
                }
                else
                {
                    paramCValue = "";
                }
                return string.Format("{0}*p1 - {1}*p2{2}", txt_paramP1.Text.Trim(), p2Value, paramCValue);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }
        #endregion

        /// <summary>
        /// Fills the 可买 and 可卖 labels from the global futures and stock contracts set by the two
        /// code-change handlers; it runs on every timer tick and after either code changes.
        /// </summary>
        private void UpdateMaxOrderQuantity()
        {
            try
            {
                var activeQuantity = txt_active_lot.Text.Replace(",", "").Decimal();
                var passiveQuantity = txt_passive_lot.Text.Replace(",", "").Decimal();
                // Both global contracts must be set and both quantities must be positive;
                // otherwise both labels are cleared.
                if (GlobalValues.MakerMarketFuture == null || GlobalValues.MakerMarketStock == null || activeQuantity <= 0 || passiveQuantity <= 0)
                {
                    lbl_BuyMaxVol.Text = "";
                    lbl_SaleMaxVol.Text = "";
                    return;
                }

                // The futures maximums use the futures reference price, and the buy figure is
                // shown as it is.
                var price = GlobalValues.MakerMarketFuture.ReferencePrice.ToString();
                long qtyBuyMax = 0;
                long qtySellMax = 0;
                GlobalFunctions.calMaxOrderNumberFutures(GlobalValues.MakerMarketFuture, price, ref qtyBuyMax, ref qtySellMax);

                lbl_BuyMaxVol.Text = qtyBuyMax.ToString();

                // The stock's buy maximum at its reference price is scaled by futures quantity
                // over stock quantity. For example, futures quantity 1, stock quantity 500 and a
                // stock maximum of 2000 give 1 * 2000 / 500 = 4, truncated by the long cast. With
                // a futures sell maximum of 6, the label shows the smaller value, 4.
                price = GlobalValues.MakerMarketStock.ReferencePrice.ToString();
                var stockMax = GlobalFunctions.calMaxOrderQuantityStockHK(GlobalValues.MakerMarketStock, BaseLib.BuySellDirection.Buy, price, "", "1");
                var qtyStockBuyMax = (long)(activeQuantity * stockMax / passiveQuantity);
                lbl_SaleMaxVol.Text = Math.Min(qtyStockBuyMax, qtySellMax).ToString();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 一组合约相关控件（合约代码、清空按钮、超价、手数）
        /// </summary>
        protected class ControlGroup
        {
            /// <summary>
            /// The contract search input, which is also this group's key in controlGroupDic and in
            /// tradeDic.
            /// </summary>
            public ZDSearchInput Code { get; set; }

            public PictureBox PictureBox { get; set; }

            /// <summary>
            /// The tolerance box in the 超价 column and the quantity box in the 手数 column of the same
            /// row.
            /// </summary>
            public ZDTextBoxWithUpDown PriceTolerance { get; set; }

            public ZDTextBoxWithUpDown Quantity { get; set; }
        }
    }
}
