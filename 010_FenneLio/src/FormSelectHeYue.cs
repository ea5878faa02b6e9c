/*
 * Lets the user build an ordered list of contracts: a tree of candidates on the left, and on the
 * right a grid bound to the BindingList stockList, with buttons that add, remove and reorder its
 * items. Built with a tab name, the form loads that tab's self-defined .cfg file into stockList;
 * on OK it writes the list back as exchange@code@name@type lines and refreshes the self-list form
 * if it is open. Built with a caller's list, it edits that list in place, and OK only closes with
 * DialogResult.OK. Load fills the tree, the grid columns, the data and the product-type lookup,
 * then starts a background loop that moves focus back to the tree whenever a quick search signals
 * autoEvent. FormClosing sets isClosed and signals the same event so that loop ends.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime;
using System.Runtime.ConstrainedExecution;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FenneLio
{
    public partial class FormSelectHeYue : ZDBaseForm, BaseLib.FormInterface
    {
        #region 实现FormInterface,分发消息
        public void SendInfoToFrom(InfoData obj)
        {

        }

        /// <summary>
        /// Returns the fixed key 2020 for this form through FormInterface.
        /// </summary>
        public int GetFromKey()
        {
            return 2020;
        }
        #endregion
        /// <summary>
        /// Stores the key that FormClosing passes to GlobalFunctions.RemoveForm; AddKey stays -1
        /// when this is never called.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
        /// <summary>
        /// Hides the base class event; openFindContract forwards the handlers attached here to each
        /// FormKeySpirit it opens.
        /// </summary>
        public new event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// True only when the form is built from a caller's list. The tree then follows the
        /// logged-in accounts, the lookup is narrowed, and OK closes without writing a file.
        /// </summary>
        private bool isReturnSelectedList;//是否是现实形式返回列表
        /// <summary>
        /// Bound to the grid. Add, delete, clear and every move button edit this list, and grid row
        /// handles are used directly as its indexes.
        /// </summary>
        public BindingList<StockInfo> stockList;
        private Image WinBackImage = null;
        private string tabName = "";
        /// <summary>
        /// Signalled by a quick search hit and by FormClosing; each Set wakes the focus loop
        /// started in Load once, then the event resets itself.
        /// </summary>
        private AutoResetEvent autoEvent = new AutoResetEvent(false);
        /// <summary>
        /// Declared volatile so the background loop sees the value that FormClosing writes on the
        /// UI thread.
        /// </summary>
        private volatile bool isClosed;
        public int AddKey = -1;

        /// <summary>
        /// Setting a different image repaints the form background; assigning the same image again
        /// does nothing.
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// Marshals the repaint to the UI thread with Invoke when it is called from another thread.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        #region 构造函数
        /// <summary>
        /// Both public constructors chain to this one, so every instance runs InitializeComponent
        /// first.
        /// </summary>
        private FormSelectHeYue()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The name selects the .cfg file read in bindDataToGrid and the target passed to
        /// SaveAddSelfDefineDetail on OK.
        /// </summary>
        public FormSelectHeYue(string name)
            : this()
        {
            try
            {
                tabName = name;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //只返回选中的列表
        public FormSelectHeYue(BindingList<StockInfo> stockInfoList)
            : this()
        {
            try
            {
                // The caller's list object itself is kept. Every edit made in this form therefore
                // shows in it at once, whether the dialog ends with OK or with Cancel.
                stockList = stockInfoList;
                isReturnSelectedList = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region FormLoad
        private void FormSelectHeYue_Load(object sender, EventArgs e)
        {
            try
            {
                // The tree, the grid columns and the data are set up before SetJurisdiction fills
                // the product-type lookup and before the focus loop starts.
                ReadDataToTree();

                initDataGridContractlist();

                if (this.isReturnSelectedList)
                {
                    dataGridView_Contractlist.DataSource = stockList;
                }
                else
                {
                    bindDataToGrid();
                }

                button_selectOption.Visible = GlobalValues.CanUseFuturesOutFlag;
                button_selectOption.Visible = false;

                SetJurisdiction();

                isClosed = false;
                // Runs on a thread-pool thread so the blocking WaitOne never stalls the UI. Invoke
                // then runs the focus change on the UI thread.
                var task = new Task(() =>
                {
                    while (!isClosed)
                    {
                        // The loop waits for each signal from the quick search and then moves
                        // focus back to the tree on the UI thread; it ends when the form closes.
                        autoEvent.WaitOne();
                        // FormClosing sets isClosed before it signals, so the wake-up it causes
                        // ends the loop here instead of touching a closing form.
                        if (isClosed)
                        {
                            break;
                        }
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new Action(() =>
                            {
                                this.treeView_HeYueList.Focus();
                            }));
                        }
                        else
                        {
                            this.treeView_HeYueList.Focus();
                        }
                    }
                });
                task.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Picks the text for the current language from the three language fields; any other
        /// language setting yields an empty string.
        /// </summary>
        private string GetComBoxInfoValue(ComboboxInfo info)
        {
            string result = "";
            if (GlobalValues.currentLanguage == "zh-CN")
            {
                result = info.txt_zh_CN;
            }
            else if (GlobalValues.currentLanguage == "zh-TW")
            {
                result = info.txt_zh_TW;
            }
            else if (GlobalValues.currentLanguage == "en-US")
            {
                result = info.txt_en_US;
            }
            return result;
        }

        #region ReadDataToTree
        private void ReadDataToTree()//合约匹配器
        {
            try
            {
                // In selection mode the tree shows one category for each logged-in account;
                // otherwise it shows the shared open trade types.
                if (isReturnSelectedList)
                {
                    // The flags combine. With Futures and Spot accounts logged in, type becomes
                    // Futures | Spot and the tree offers those two; with none logged in it stays
                    // None.
                    TradeType type = TradeType.None;
                    if (AccountManager.Futures.IsLoggedIn)
                    {
                        type |= TradeType.Futures;
                    }

                    if (AccountManager.FuturesCN.IsLoggedIn)
                    {
                        type |= TradeType.FuturesInner;
                    }

                    if (AccountManager.Spot.IsLoggedIn)
                    {
                        type |= TradeType.Spot;
                    }
                    treeView_HeYueList.TradeType = type;
                    treeView_HeYueList.ResetTreeList();
                }
                else
                {
                    // When editing a tab, the tree uses the trade types open to the whole
                    // application.
                    treeView_HeYueList.TradeType = CommonValueManager.OpenTradeType;
                    treeView_HeYueList.ResetTreeList();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region initDataGridContractlist
        private void initDataGridContractlist()//自定义大栏目合约选择框
        {
            try
            {
                dataGridView_Contractlist.AllowDrop = false;
                dataGridView_Contractlist.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                //添加列
                gv_dataGridView_Contractlist.InitColumns(GlobalValues.ColumnDisplayFile_SelfDefine);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region bindDataToGrid
        private void bindDataToGrid()//绑定数据到grid
        {
            try
            {
                // A fresh list replaces any earlier one, so calling this again reloads the tab
                // from disk instead of appending to it.
                stockList = new BindingList<StockInfo>();

                DataGridInfo cfg = new DataGridInfo();
                // The path is SelfConfigPath, a backslash, the list-name prefix, the tab name and
                // .cfg; for a tab named T the file name is the prefix followed by T.cfg.
                cfg.setDataByFileSelfDefine(GlobalValues.SelfConfigPath + @"\" + GlobalValues.SelfDefineMarketListNameStart + tabName + ".cfg");//大栏目文件

                // Items are added in file order, and that becomes the grid order.
                for (int i = 0; i < cfg.StockDataCollection.Count; i++)
                {
                    StockInfo item = cfg.StockDataCollection[i];

                    stockList.Add(item);
                }
                dataGridView_Contractlist.DataSource = stockList;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #endregion

        #region 添加按钮
        private void button_Add_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体添加选中的合约操作");
                // Takes the tree's current StockInfo; nothing is added when the tree returns none.
                addHeYueToList(this.treeView_HeYueList.StockInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 添加一条数据
        /// </summary>
        public void addOneStock(StockInfo stock)
        {
            try
            {
                // This public entry point drops null and duplicate items silently, where a
                // duplicate has the same code and MarketType, unlike addHeYueToList. The new row
                // is focused but not scrolled to the top.
                if (stock != null && stockList.FirstOrDefault(p => p.code == stock.code && p.MarketType == stock.MarketType) == null)
                {
                    stockList.Add(stock);
                    this.gv_dataGridView_Contractlist.FocusedRowHandle = stockList.Count - 1;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A duplicate has the same code and the same MarketType and only produces a message. A new
        /// item is appended, focused, and scrolled to the top of the view.
        /// </summary>
        private void addHeYueToList(StockInfo stockInfo)//将选中的合约添加到窗格2
        {
            try
            {
                if (stockInfo == null)
                {
                    return;
                }

                if (stockList.FirstOrDefault(p => p.code == stockInfo.code && p.MarketType == stockInfo.MarketType) == null)
                {
                    stockList.Add(stockInfo);
                    this.gv_dataGridView_Contractlist.FocusedRowHandle = stockList.Count - 1;
                    this.gv_dataGridView_Contractlist.TopRowIndex = stockList.Count - 1;
                }
                else
                {
                    "FormAddSelfDefine_AddFail_added".ShowMessageBoxKey();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 删除按钮事件
        private void button_Del_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体删除已经添加的合约操作");
                delHeYueFromList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void delHeYueFromList()
        {
            try
            {
                // Works on the focused row only, even when several rows are selected.
                if (gv_dataGridView_Contractlist.SelectedRowsCount > 0)
                {
                    var stockInfo = this.gv_dataGridView_Contractlist.GetFocusedRow() as StockInfo;

                    // A row that isDataCanDel rejects is kept, and its code is shown in the
                    // message.
                    if (!GlobalFunctions.isDataCanDel(stockInfo))//权限删除
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100480", new string[] { stockInfo.code }), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }

                    int index = this.gv_dataGridView_Contractlist.FocusedRowHandle;
                    // Removes only the first list item that has the focused row's MarketType and
                    // code.
                    for (int i = 0; i < stockList.Count; i++)
                    {
                        StockInfo item = stockList[i];

                        if (item.MarketType == stockInfo.MarketType && item.code == stockInfo.code)
                        {
                            stockList.Remove(item);
                            break;
                        }
                    }

                    // If the last row was removed, focus moves up one. With 3 rows and row 2
                    // focused, RowCount becomes 2, which equals index, so focus goes to row 1.
                    if (index == gv_dataGridView_Contractlist.RowCount)
                    {
                        gv_dataGridView_Contractlist.FocusedRowHandle = index - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 删除全部按钮事件
        private void button_DeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Every row is checked before anything is removed, so a single row that
                // isDataCanDel rejects cancels the whole clear without asking.
                if (gv_dataGridView_Contractlist.RowCount > 0)
                {
                    for (int i = 0; i < gv_dataGridView_Contractlist.RowCount; i++)
                    {
                        StockInfo info = this.gv_dataGridView_Contractlist.GetRow(i) as StockInfo;
                        if (!GlobalFunctions.isDataCanDel(info))//权限删除
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100480", new string[] { info.code }), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                    }

                    // The list is cleared only after the user confirms with OK.
                    if (!MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"), GlobalFunctions.getTxtByKey("Msg_Title_200019"), MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                    {
                        return;
                    }
                    GlobalFunctions.logOperation("设置合约显示窗体删除全部已经添加的合约操作");
                    stockList.Clear();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 排序方法
        private void btn_Contractlist_up_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体向上移动操作");
                int currentIndex = this.gv_dataGridView_Contractlist.FocusedRowHandle;
                // FocusedRowHandle doubles as the stockList index. Values below 1, meaning the
                // first row or no valid focus, leave the list alone.
                if (currentIndex < 1)
                {
                    return;
                }
                var currentItem = this.stockList[currentIndex];
                // Remove then Insert moves the item up one slot. With focus on 2, the item ends at
                // index 1 and focus follows it.
                stockList.Remove(currentItem);
                stockList.Insert(currentIndex - 1, currentItem);
                this.gv_dataGridView_Contractlist.FocusedRowHandle = currentIndex - 1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_Contractlist_down_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体向下移动操作");
                int currentIndex = this.gv_dataGridView_Contractlist.FocusedRowHandle;
                // Only the last row is refused here. With 4 rows and focus on 1, the item is
                // removed, reinserted at 2, and focus goes to 2.
                if (currentIndex == this.gv_dataGridView_Contractlist.RowCount - 1)
                {
                    return;
                }
                var currentItem = this.stockList[currentIndex];
                stockList.Remove(currentItem);
                stockList.Insert(currentIndex + 1, currentItem);
                this.gv_dataGridView_Contractlist.FocusedRowHandle = currentIndex + 1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_Contractlist_top_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体移动到顶部操作");
                int currentIndex = this.gv_dataGridView_Contractlist.FocusedRowHandle;
                if (currentIndex < 1)
                {
                    return;
                }
                var currentItem = this.stockList[currentIndex];
                stockList.Remove(currentItem);
                // The item goes to index 0, and the items that were above it shift down one.
                stockList.Insert(0, currentItem);
                this.gv_dataGridView_Contractlist.FocusedRowHandle = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_Contractlist_bottom_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体移动到底部操作");
                int currentIndex = this.gv_dataGridView_Contractlist.FocusedRowHandle;
                int maxIndex = this.gv_dataGridView_Contractlist.RowCount - 1;
                // maxIndex is the last row; an item already there stays where it is.
                if (currentIndex == maxIndex)
                {
                    return;
                }
                var currentItem = this.stockList[currentIndex];
                stockList.Remove(currentItem);
                // Add puts the item after all the others, so its new handle is RowCount - 1.
                stockList.Add(currentItem);
                this.gv_dataGridView_Contractlist.FocusedRowHandle = this.gv_dataGridView_Contractlist.RowCount - 1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 确认操作
        private void btn_Contractlist_OK_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体确认操作");
                // Selection mode writes nothing; the caller reads stockList after DialogResult.OK.
                if (isReturnSelectedList)
                {
                    AfterSelected();
                    return;
                }
                List<string> selfDefineLines = new List<string>();

                if (stockList.Count > 0)
                {
                    // Rows are built from the last item to the first, so the lines are in reverse
                    // grid order: a grid of A, B, C gives lines C, B, A.
                    for (int i = stockList.Count - 1; i >= 0; i--)
                    {
                        StockInfo item = stockList[i];

                        string row = "";
                        // Each line is exchange@code@name@type. The eight market types checked
                        // first carry fixed type numbers; the first five use jiaoyisuo_name and
                        // the rest use jiaoyisuo.
                        if (item.MarketType == GlobalConstants.MarketType_StockHK)
                        {
                            row = item.jiaoyisuo_name + "@" + item.code + "@" + item.name + "@1";
                        }
                        else if (item.MarketType == GlobalConstants.MarketType_StockCN)
                        {
                            row = item.jiaoyisuo_name + "@" + item.code + "@" + item.name + "@2";
                        }
                        else if (item.MarketType == GlobalConstants.MarketType_StockAM)
                        {
                            row = item.jiaoyisuo_name + "@" + item.code + "@" + item.name + "@3";
                        }
                        else if (item.MarketType == GlobalConstants.MarketType_FuturesOut)
                        {
                            row = item.jiaoyisuo_name + "@" + item.code + "@" + item.name + "@4";
                        }
                        else if (item.MarketType == GlobalConstants.MarketType_FuturesInner)
                        {
                            row = item.jiaoyisuo_name + "@" + item.code + "@" + item.name + "@5";
                        }
                        else if (item.MarketType == GlobalConstants.MarketType_Spot)
                        {
                            row = item.jiaoyisuo + "@" + item.code + "@" + item.name + "@6";
                        }
                        else if (item.MarketType == GlobalConstants.MarketType_KRX)
                        {
                            row = item.jiaoyisuo + "@" + item.code + "@" + item.name + "@8";
                        }
                        else if (item.MarketType == GlobalConstants.MarketType_SGQ)
                        {
                            row = item.jiaoyisuo + "@" + item.code + "@" + item.name + "@17";
                        }
                        else
                        {
                            // Any other market type takes its number from the TradeType config ID;
                            // an item without a config is left out of the lines.
                            TradeTypeConfigAttribute config = item.TradeType.GetTradeTypeConfig();
                            if (config == null)
                            {
                                continue;
                            }

                            //优化市场保存定义类型代码为合约类型代码
                            row = item.jiaoyisuo + "@" + item.code + "@" + item.name + "@" + config.ID;
                        }
                        selfDefineLines.Add(row);
                    }

                    // If the list has items but none of them produced a line, no save call is
                    // made.
                    if (selfDefineLines.Count > 0)
                    {
                        GlobalFunctions.SaveAddSelfDefineDetail(selfDefineLines, tabName);
                    }
                }
                else
                {
                    // An emptied list still saves, passing an empty set of lines for the tab.
                    GlobalFunctions.SaveAddSelfDefineDetail(selfDefineLines, tabName);
                }

                // The default button is the second one (Cancel), so Enter keeps the form open. The
                // tab display is reinitialized and the self-list form refreshed whichever answer
                // is given.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100210"), GlobalFunctions.getTxtByKey("Msg_Title_200020"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    this.Close();
                }
                GlobalFunctions.initMarketDataDisplaySelfDefine(tabName);
                // Looks up the form registered under key 2010 and asks it, as a
                // FormMarketSelfList, to request market data again.
                if (GlobalFunctions.FormIsExist(2010))//刷新当前分类
                {
                    (GlobalFunctions.getFormByFormKey(2010) as FormMarketSelfList).requestMarket();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void AfterSelected()
        {
            try
            {
                // DialogResult is set before Close so that a caller of ShowDialog sees OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体取消操作");
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormSelectHeYue_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体关闭操作");
                // isClosed must be set before Set so the woken loop breaks instead of waiting
                // again.
                isClosed = true;
                autoEvent.Set();
                // Unregisters this form under the key given to setAddKey.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 添加大盘分类
        private void dataGridView_Contractlist_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
        #endregion

        #region 选择期权
        private void button_selectOption_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体选择期权操作");
                // Shows the option picker modally, with this form as its main.
                FormSelectOption fsCJDH = new FormSelectOption() { main = this };
                fsCJDH.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 搜索合约窗体
        private void btn_searchStock_Click(object sender, EventArgs e)
        {
            try
            {
                // Each search button passes its own type string to openFindContract: "1" here, "0"
                // for futures and "2" for the AM button. Focus returns to the tree after the modal
                // search closes.
                openFindContract("1");
                treeView_HeYueList.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_searchFutures_Click(object sender, EventArgs e)
        {
            try
            {
                openFindContract("0");
                treeView_HeYueList.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void openFindContract(string searchType)
        {
            try
            {
                FormKeySpirit fks = new FormKeySpirit(searchType) { Owner = this };
                // Search results reach the handlers that are attached to this form's InfoHandler
                // at the moment the search opens.
                fks.InfoHandler += new InfoEvent.InfoEventHander(this.InfoHandler);
                // Places the search window 10 pixels right of and 50 pixels below this form's
                // top-left corner.
                fks.Location = new Point(this.Left + 10, this.Top + 50);
                fks.ShowDialog();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_searchStockAM_Click(object sender, EventArgs e)
        {
            try
            {
                openFindContract("2");
                treeView_HeYueList.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 证券类型下拉框变更
        private void comboBox_ProductType_Complete_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The item's value is parsed as an integer and cast to TradeType to limit the
                // auto-match box. The box's text is then cleared so a new search starts.
                var item = comboBox_ProductType_Complete.SelectedItem as ComboboxInfo;
                if (item == null)
                {
                    return;
                }
                zdTextBox_searchCode.TradeType = (TradeType)item.value.Int();
                zdTextBox_searchCode.Text = "";
                zdTextBox_searchCode.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 树形结构节点选择
        private void treeView_HeYueList_NodeMouseDoubleClick(object sender, StockInfo stockInfo)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体节点双击添加合约操作");
                addHeYueToList(stockInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 权限
        private void SetJurisdiction()
        {
            try
            {
                if (isReturnSelectedList)
                {
                    // Selection mode keeps the lookup's existing items, returning early if it has
                    // none. It narrows them to value 3 when a futures user is set, 5 for the inner
                    // futures user and 6 for the spot user.
                    comboBox_ProductType_Complete.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(comboBox_ProductType_Complete.DisplayMember));//添加一个匹配的列
                    var productTypes = comboBox_ProductType_Complete.DataSource as IList<ComboboxInfo>;
                    if (productTypes == null || productTypes.Count == 0)//无数据
                    {
                        return;
                    }

                    IList<ComboboxInfo> newList = new List<ComboboxInfo>();
                    //都有权限
                    if (!string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        newList.Add(productTypes.Where(x => x.value == "3").FirstOrDefault());
                    }

                    if (!string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner))
                    {
                        newList.Add(productTypes.Where(x => x.value == "5").FirstOrDefault());
                    }

                    if (!string.IsNullOrEmpty(GlobalValues.CurrentUserSpot))
                    {
                        newList.Add(productTypes.Where(x => x.value == "6").FirstOrDefault());
                    }
                    // The text is cleared before the narrowed list becomes the data source.
                    comboBox_ProductType_Complete.Text = "";

                    comboBox_ProductType_Complete.DataSource = newList;
                }
                else
                {
                    // Otherwise the full trade type list is bound, showing key and using value,
                    // which the change handler casts to TradeType.
                    comboBox_ProductType_Complete.DisplayMember = "key";
                    comboBox_ProductType_Complete.ValueMember = "value";
                    comboBox_ProductType_Complete.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(comboBox_ProductType_Complete.DisplayMember));//添加一个匹配的列
                    comboBox_ProductType_Complete.DataSource = CommonValueManager.TradeTypeList;
                }


                //添加后查询按钮跳到窗体的上方
                btn_searchFutures.Visible = false;
                // All three search buttons are hidden in both modes.
                btn_searchStock.Visible = false;
                btn_searchStockAM.Visible = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 快捷方式删除自选
        private void gv_dataGridView_Contractlist_MouseDown(object sender, MouseEventArgs e)
        {
            // Only left-button double clicks on a data row delete. The hit test rejects clicks
            // outside rows and negative row handles, since those are not stockList items.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hInfo = (sender as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(new Point(e.X, e.Y));
            if (!hInfo.InRow || hInfo.RowHandle < 0)
            {
                return;
            }
            if (e.Clicks == 2)
            {
                delHeYueFromList();
            }
        }
        #endregion

        private void zdTextBox_searchCode_ValueChanged(object arg1, StockInfo stock)
        {
            try
            {
                // A null value means there is no match, and nothing changes.
                if (stock == null)
                {
                    return;
                }

                zdTextBox_searchCode.Text = "";
                // The match is selected in the tree, then autoEvent wakes the focus loop so focus
                // goes back to the tree.
                treeView_HeYueList.SearchNode(stock);
                autoEvent.Set();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 选中节点
        /// </summary>
        /// <param name="stockInfo"></param>
        public void SearchNode(StockInfo stockInfo)
        {
            // Lets other code select a contract in the tree without the quick search box and
            // without signalling the focus loop.
            treeView_HeYueList.SearchNode(stockInfo);
        }
    }
}
