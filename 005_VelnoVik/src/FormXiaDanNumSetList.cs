/*
 * Lets the user pick contracts from a tree into a grid and give them one default buy quantity and
 * one default sell quantity for orders. Each pick from the tree is turned into a StockInfo and
 * added to GlobalValues.stockAddNumList, which the grid is bound to. After every add or delete,
 * CalculationMinNum folds the rows' lot sizes into a least common multiple, which is shown as the
 * minimum lot. On confirm, checkData checks both quantities against that multiple and writes one
 * entry per row into DefaultOrderQualityInfo.DefaultOrderQualityDic. A background task started in
 * Load moves focus back to the tree after a quick-search pick, and the task stops when the form
 * closes.
 */
using BaseLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseLib.TelnoRio.Controls;
using System.ComponentModel;
using System.Linq;
using FenneLio;
using System.Threading;
using BaseLib.Bean;
using DevExpress.XtraEditors.Controls;
using System.Threading.Tasks;

namespace VelnoVik
{
    /// <summary>
    /// 设置合约显示窗体
    /// </summary>
    public class FormXiaDanNumSetList : ZDBaseForm
    {
        /// <summary>
        /// Designer container; Dispose releases it only when disposing and only if it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel_selectHeYue;
        private Panel panel_AddSelfDefine;
        private TreeView treeView_HeYueList;
        private Label label_HeYueList;
        private Panel panel_HeYueList;
        private Panel panel_AddButton;
        private Panel panel_Contractlist;
        private Panel panel_AddList;
        private Label label_AddList;
        private ZDSimpleButton btn_searchFutures;
        private ZDSimpleButton btn_searchStock;
        private ZDSimpleButton button_Add;
        private ZDSimpleButton button_Del;
        private ZDSimpleButton button_DeleteAll;
        private ZDSimpleButton btn_Contractlist_OK;
        private ZDSimpleButton btn_Cancel;
        private Panel panel_listButton;
        /// <summary>
        /// Shows the least common multiple of the rows' lot sizes, or empty text when no rows
        /// exist; checkData reads it back as the divisor for both quantities.
        /// </summary>
        private ZDTextEdit textBox_MinLCM;
        private ZDTextEdit textBox_buyNum;
        private Label lbl_minNum;
        private Label lbl_buynum;
        private ZDTextEdit textBox_saleNum;
        private Label lbl_salenum;
        /// <summary>
        /// Quick-search box; its SelectionChanged event runs
        /// zdTextBox_searchCode_UserControlValueChanged, which selects the matching tree node.
        /// </summary>
        private ZDAutoMatchTextEdit zdTextBox_searchCode;
        private Label panel_buttons_button_quickSearch;
        private ZDGridControl dataGridView_Contractlist;
        private ZDGridView gv_dataGridView_Contractlist;

        /// <summary>
        /// Any exception from building the controls is logged rather than thrown, so the form can
        /// still be constructed.
        /// </summary>
        public FormXiaDanNumSetList()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Signalled by the quick-search handler; the focus task in Load wakes on it and gives
        /// focus to the tree once more. Because it is an AutoResetEvent, each Set wakes the loop
        /// for one pass.
        /// </summary>
        private System.Threading.AutoResetEvent autoEvent = new AutoResetEvent(false);
        /// <summary>
        /// Created in Load and cancelled in FormClosed; its wait handle is the second handle the
        /// focus loop waits on.
        /// </summary>
        private CancellationTokenSource focusLoopCts;
        /// <summary>
        /// Order matters: the tree is filled before nodes are expanded and Nodes[0] is read, and
        /// the grid columns are set up before the new list is bound. Binding replaces
        /// GlobalValues.stockAddNumList, so each opening starts with an empty grid.
        /// </summary>
        private void FormXiaDanNumSetList_Load(object sender, EventArgs e)
        {
            try
            {
                zdTextBox_searchCode.TradeType = TradeType.Default;
                this.readDataToTree();
                this.initDataGridContractlist();
                this.bindDataToGrid();
                btn_searchStock.Visible = false;
                btn_searchFutures.Visible = false;
                // The whole tree is expanded only when the futures-out flag is off and the HK
                // stock flag is on; otherwise only the first root node is expanded.
                if (!GlobalValues.CanUseFuturesOutFlag && GlobalValues.CanUseStockHKAMFlag)
                {
                    treeView_HeYueList.ExpandAll();
                }
                else
                {
                    treeView_HeYueList.Nodes[0].ExpandAll();
                }
                treeView_HeYueList.SelectedNode = treeView_HeYueList.Nodes[0];

                // Background loop that waits for autoEvent and moves focus back to the tree. Focus
                // is marshalled through Invoke when it is called off the UI thread. The loop ends
                // when the form is closed.
                focusLoopCts = new CancellationTokenSource();
                CancellationToken token = focusLoopCts.Token;
                Task task = new Task(() =>
                {
                    // WaitAny returns 0 when autoEvent fires and 1 when the token is cancelled, so
                    // cancelling in FormClosed ends the loop.
                    while (WaitHandle.WaitAny(new WaitHandle[] { autoEvent, token.WaitHandle }) == 0)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke((Action)(() =>
                            {
                                treeView_HeYueList.Focus();
                            }));
                        }
                        else
                        {
                            treeView_HeYueList.Focus();
                        }
                    }
                });
                // new Task followed by Start queues the loop on the default scheduler, so the loop
                // runs off the UI thread and Load returns at once.
                task.Start();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }


        /// <summary>
        /// 把所有合约读取到树形图
        /// </summary>
        private void readDataToTree()
        {
            try
            {
                // Fills the tree by calling readContractDataToTree with mode 1; addHeYueToList
                // later reads the node names set there.
                GlobalFunctions.readContractDataToTree(treeView_HeYueList, 1);
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }


        private void initDataGridContractlist()
        {
            try
            {
                dataGridView_Contractlist.AllowDrop = false;//不允许拖动
                dataGridView_Contractlist.Margin = new Padding(0, 0, 0, 0);//周围边距
                // Columns come from the column file in ColumnDisplayFile_SelfDefine.
                gv_dataGridView_Contractlist.InitColumns(GlobalValues.ColumnDisplayFile_SelfDefine);
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        private void bindDataToGrid()
        {
            try
            {
                // A new BindingList is needed here so the grid refreshes when rows are added or
                // removed.
                GlobalValues.stockAddNumList = new BindingList<StockInfo>();
                dataGridView_Contractlist.DataSource = GlobalValues.stockAddNumList;
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }


        /// <summary>
        /// Logs the action, then adds the node that is selected in the tree.
        /// </summary>
        private void button_Add_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体添加选中的合约操作");
                this.addHeYueToList();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        //添加一行
        public void addOneStock(StockInfo stock)
        {
            try
            {
                if (stock != null)
                {
                    if (GlobalValues.stockAddNumList.FirstOrDefault(p => p.code == stock.code && p.MarketType == stock.MarketType) == null)
                    {
                        GlobalValues.stockAddNumList.Add(stock);
                        this.gv_dataGridView_Contractlist.FocusedRowHandle = GlobalValues.stockAddNumList.Count - 1;
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        //添加一行
        private void addHeYueToList()
        {
            try
            {
                TreeNode node = treeView_HeYueList.SelectedNode;
                if (node.Name == "FuturesHeYue")//境外期货
                {
                    StockInfo stock = GlobalFunctions.getStockInfoFutures(node.Text);
                    if (stock != null)
                    {//判断是否存在
                        if (GlobalValues.stockAddNumList.FirstOrDefault(p => p.code == stock.code && p.MarketType == stock.MarketType) == null)
                        {
                            GlobalValues.stockAddNumList.Add(stock);
                            // The new row is focused and scrolled to the top, then the minimum lot
                            // is recomputed to include its lot size.
                            this.gv_dataGridView_Contractlist.FocusedRowHandle = GlobalValues.stockAddNumList.Count - 1;
                            this.gv_dataGridView_Contractlist.TopRowIndex = GlobalValues.stockAddNumList.Count - 1;
                            CalculationMinNum();
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("FormAddSelfDefine_AddFail_added"));
                            return;
                        }
                    }
                }
                else if (node.Name == "FuturesCNHeYue")//国内期货
                {
                    StockInfo stock = GlobalFunctions.getStockInfoFuturesInner(node.Text);
                    if (stock != null)
                    {//判断是否存在
                        if (GlobalValues.stockAddNumList.FirstOrDefault(p => p.code == stock.code && p.MarketType == stock.MarketType) == null)
                        {
                            GlobalValues.stockAddNumList.Add(stock);
                            this.gv_dataGridView_Contractlist.FocusedRowHandle = GlobalValues.stockAddNumList.Count - 1;
                            this.gv_dataGridView_Contractlist.TopRowIndex = GlobalValues.stockAddNumList.Count - 1;
                            CalculationMinNum();
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("FormAddSelfDefine_AddFail_added"));
                            return;
                        }
                    }
                }
                else if (node.Name == "StockHKHeYue" || node.Name == "StockCNHeYue")//股票
                {
                    StockInfo stock = GlobalFunctions.getStockInfoStockHK(node.Text);
                    if (stock != null)
                    {//判断是否存在
                        if (GlobalValues.stockAddNumList.FirstOrDefault(p => p.code == stock.code && p.MarketType == stock.MarketType) == null)
                        {
                            // The key is the Default trade type value, the split character and the
                            // code. If an entry for that key already exists, a message is shown,
                            // but the stock is still added just below.
                            if (BaseLib.Bean.DefaultOrderQualityInfo.DefaultOrderQualityDic.FirstOrDefault(p => p.Key == TradeType.Default.GetValue() + GlobalConstants.ExchangeAndContract_SplitChar + stock.code).Value != null)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100803"));
                            }
                            GlobalValues.stockAddNumList.Add(stock);
                            this.gv_dataGridView_Contractlist.FocusedRowHandle = GlobalValues.stockAddNumList.Count - 1;
                            this.gv_dataGridView_Contractlist.TopRowIndex = GlobalValues.stockAddNumList.Count - 1;
                            CalculationMinNum();
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("FormAddSelfDefine_AddFail_added"));
                        }
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Logs the action, then removes the focused row.
        /// </summary>
        private void button_Del_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体删除已经添加的合约操作");
                this.delHeYueFromList();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        //删除一行
        private void delHeYueFromList()
        {
            try
            {
                if (this.gv_dataGridView_Contractlist.SelectedRowsCount > 0)
                {
                    StockInfo stock = this.gv_dataGridView_Contractlist.GetFocusedRow() as StockInfo;
                    var selectIdx = this.gv_dataGridView_Contractlist.FocusedRowHandle;
                    for (int i = 0; i < GlobalValues.stockAddNumList.Count; i++)
                    {
                        StockInfo stock1 = GlobalValues.stockAddNumList[i];
                        if (stock1.MarketType == stock.MarketType && stock1.code == stock.code)
                        {
                            GlobalValues.stockAddNumList.Remove(stock1);
                            break;
                        }
                    }
                    if (GlobalValues.stockAddNumList.Count > 0)
                    {
                        if (selectIdx == this.gv_dataGridView_Contractlist.RowCount)
                        {
                            this.gv_dataGridView_Contractlist.FocusedRowHandle = selectIdx - 1;
                        }
                    }
                    // Runs after every removal, so the minimum lot matches the rows that are left,
                    // or becomes empty when none are left.
                    CalculationMinNum();
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        private void button_DeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体删除全部已经添加的合约操作");
                // Clearing the bound list also empties the grid.
                GlobalValues.stockAddNumList.Clear();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Runs only when checkData passes. Every row gets the same trimmed buy and sell text and
        /// is stored under its own Key by AddOrUpdate, so a contract that was set before is
        /// overwritten. MarketType is taken from the configured text for the row's trade type.
        /// </summary>
        private void btn_Contractlist_OK_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkData())
                {
                    foreach (var item in GlobalValues.stockAddNumList)
                    {
                        BaseLib.Bean.DefaultOrderQualityInfo defaultOrderQuality = new BaseLib.Bean.DefaultOrderQualityInfo();
                        defaultOrderQuality.TradeType = item.TradeType;
                        defaultOrderQuality.ExchangeCode = item.jiaoyisuo;
                        defaultOrderQuality.Code = item.code;
                        defaultOrderQuality.BuyQuality = textBox_buyNum.Text.Trim();
                        defaultOrderQuality.SaleQuality = textBox_saleNum.Text.Trim();
                        defaultOrderQuality.MarketType = defaultOrderQuality.TradeType.GetTradeTypeConfig().Text;
                        BaseLib.Bean.DefaultOrderQualityInfo.DefaultOrderQualityDic.AddOrUpdate(defaultOrderQuality.Key, defaultOrderQuality);
                    }
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100804"));
                    // Setting DialogResult OK tells a caller that used ShowDialog that the
                    // settings were saved.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a message and
        /// focuses the field at fault: the list must not be empty, then the buy quantity, then the
        /// sell quantity. An exception is logged and returns false, because isValid is set to true
        /// only at the end.
        /// </summary>
        private bool checkData()
        {
            bool isValid = false;
            try
            {
                if (GlobalValues.stockAddNumList.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100805"));
                    this.button_Add.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(textBox_buyNum.Text.Trim()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100190"));
                    textBox_buyNum.Focus();
                    return false;
                }
                // Rejects text that is not an integer, including values that overflow int, and
                // values of zero or less. For example, abc, 0, -5 and 99999999999 all fail here.
                if (!int.TryParse(textBox_buyNum.Text.Trim(), out int result) || (Int32.Parse(textBox_buyNum.Text.Trim()) <= 0))//非数字
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100191"));
                    textBox_buyNum.Focus();
                    return false;
                }
                // The multiple check applies only when the minimum lot parses to a nonzero value.
                // With lots 100 and 500 the minimum is 500, so a buy quantity of 1000 passes and
                // 300 fails.
                if (GlobalFunctions.PaseInt(textBox_MinLCM.Text) != 0)
                {
                    if (GlobalFunctions.PaseInt(textBox_buyNum.Text.Trim()) % GlobalFunctions.PaseInt(textBox_MinLCM.Text) != 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", textBox_MinLCM.Text));
                        textBox_buyNum.Focus();
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(textBox_saleNum.Text.Trim()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100192"));
                    textBox_saleNum.Focus();
                    return false;
                }
                // Same rules as for the buy quantity, with the sell messages.
                if (!int.TryParse(textBox_saleNum.Text.Trim(), out int resultsale) || (Int32.Parse(textBox_saleNum.Text.Trim()) <= 0))//非数字
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100193"));
                    textBox_saleNum.Focus();
                    return false;
                }
                if (GlobalFunctions.PaseInt(textBox_MinLCM.Text) != 0)
                {
                    if (GlobalFunctions.PaseInt(textBox_saleNum.Text.Trim()) % GlobalFunctions.PaseInt(textBox_MinLCM.Text) != 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", textBox_MinLCM.Text));
                        textBox_saleNum.Focus();
                        return false;
                    }
                }
                isValid = true;
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
            return isValid;
        }


        /// <summary>
        /// Closes the form without writing any entry to the dictionary.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体取消操作");
                this.Close();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Only logs; closing is never cancelled here.
        /// </summary>
        private void FormXiaDanNumSetList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体关闭操作");
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Cancelling the token makes WaitAny return 1, which ends the focus loop started in Load.
        /// </summary>
        private void FormXiaDanNumSetList_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (focusLoopCts != null)
                {
                    focusLoopCts.Cancel();
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// A double-click adds the node selected at that moment, the same as the Add button.
        /// </summary>
        private void treeView_HeYueList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体节点双击添加合约操作");
                this.addHeYueToList();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }
        /// <summary>
        /// Opens the search dialog with type 1, then puts focus back on the tree. Load hides this
        /// button.
        /// </summary>
        private void btn_searchStock_Click(object sender, EventArgs e)
        {
            try
            {
                openFindContract("1");
                treeView_HeYueList.Focus();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Opens the search dialog with type 0; Load hides this button as well.
        /// </summary>
        private void btn_searchFutures_Click(object sender, EventArgs e)
        {
            try
            {
                openFindContract("0");
                treeView_HeYueList.Focus();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Shows FormKeySpirit as a modal dialog owned by this form, placed 10 pixels right of and
        /// 50 pixels below this form's top-left corner. The call blocks until that dialog closes.
        /// </summary>
        public void openFindContract(string searchType)
        {
            try
            {
                Form zdf_FormTrade = new FormKeySpirit(searchType);
                zdf_FormTrade.Owner = this;
                Point p = new Point(this.Left + 10, this.Top + 50);
                zdf_FormTrade.Location = p;
                zdf_FormTrade.ShowDialog();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        //搜索节点
        public void searchNode(string nodeCode)
        {
            try
            {
                foreach (TreeNode tnl in treeView_HeYueList.Nodes)
                {
                    TreeNode tnlf = FindNode(tnl, nodeCode);
                    if (tnlf != null)
                    {
                        treeView_HeYueList.SelectedNode = tnlf;
                        tnlf.ExpandAll();
                        return;
                    }
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        //根据名称找节点
        private TreeNode FindNode(TreeNode node, string name)
        {
            try
            {
                TreeNode treenode = null;
                //遍历所有一级节点
                foreach (TreeNode tn in node.Nodes)
                {
                    //如果一级节点的下级节约不为零 继续查找
                    if (tn.Nodes.Count != 0)
                    {//递归查找  跳出递归查找特定的节点的名称
                        if ((treenode = FindNode(tn, name)) != null)
                        {
                            return treenode;
                        }
                    }
                    if (string.Equals(tn.Text, name))
                    {
                        return tn;
                    }
                }
                return treenode;
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
                return null;
            }
        }

        /// <summary>
        /// Folds the lot sizes of all rows into one least common multiple; a missing lot size
        /// counts as 1. For example, lots 100, 200 and 300 give LCM(100,200)=200, then
        /// LCM(200,300)=600, and 600 is shown. With no rows the box is emptied.
        /// </summary>
        private void CalculationMinNum()
        {
            try
            {
                int result1 = 1;
                int result2 = 1;
                if (GlobalValues.stockAddNumList.Count == 1)
                {
                    StockInfo stock1 = GlobalValues.stockAddNumList[0];
                    result1 = GlobalFunctions.PaseInt(getFlot(stock1.FLotSize));
                }
                else if (GlobalValues.stockAddNumList.Count > 1)
                {
                    StockInfo stock1 = GlobalValues.stockAddNumList[0];
                    result1 = GlobalFunctions.PaseInt(getFlot(stock1.FLotSize));
                    for (int i = 1; i < GlobalValues.stockAddNumList.Count; i++)
                    {
                        StockInfo stock2 = GlobalValues.stockAddNumList[i];
                        result2 = GlobalFunctions.PaseInt(getFlot(stock2.FLotSize));
                        result1 = getMinLCM(result1, result2);
                    }
                }
                if (GlobalValues.stockAddNumList.Count > 0)
                {
                    textBox_MinLCM.Text = result1.ToString();
                }
                else
                {
                    textBox_MinLCM.Text = "";
                }
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Returns the lot size text unchanged, or "1" when it is null or empty.
        /// </summary>
        private string getFlot(string lotSize)
        {
            try
            {
                string result = "1";
                if (string.IsNullOrEmpty(lotSize))
                {
                    result = "1";
                }
                else
                {
                    result = lotSize;
                }
                return result;
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
                return "1";
            }
        }

        /// <summary>
        /// 求最大公约数
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        private int getMaxGCD(int num1, int num2)
        {
            try
            {
                if (num1 < num2)
                {
                    num1 += num2;
                    num2 = num1 - num2;
                    num1 -= num2;
                }
                return num1 % num2 == 0 ? num2 : getMaxGCD(num1 % num2, num2);
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
                return 0;
            }
        }

        /// <summary>
        /// 求最小公倍数
        /// </summary>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        private int getMinLCM(int num1, int num2)
        {
            return num1 * num2 / getMaxGCD(num1, num2);
        }

        /// <summary>
        /// A null pick is ignored. Otherwise the box is cleared, the node whose text equals the
        /// code is selected, and the tree gets focus. Setting autoEvent then makes the background
        /// loop focus the tree again.
        /// </summary>
        private void zdTextBox_searchCode_UserControlValueChanged(object sender, StockInfo stock)
        {
            try
            {
                if (stock == null) return;
                zdTextBox_searchCode.Text = "";
                this.searchNode(stock.code);
                treeView_HeYueList.Focus();
                autoEvent.Set();
            }
            catch (Exception er)
            {
                GlobalFunctions.logException(er);
            }
        }

        /// <summary>
        /// Reacts only to a left double-click on a data row, where the handle is 0 or more; it then
        /// calls delHeYueFromList, which removes the focused row.
        /// </summary>
        private void gv_dataGridView_Contractlist_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            DevExpress.XtraGrid.Views.Grid.GridView view = (sender as DevExpress.XtraGrid.Views.Grid.GridView);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));
            if (!info.InRow || info.RowHandle < 0 || e.Clicks != 2) return;
            this.delHeYueFromList();
        }


        #region 组件初始化
        /// <summary>
        /// Standard designer disposal: the components container is released before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: four panels are docked left to right, holding the contract tree, the
        /// search and add or delete buttons, the added-contracts grid, and the minimum lot, buy and
        /// sell boxes with the set and cancel buttons. It also wires the Load, FormClosing and
        /// FormClosed handlers and the control handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_selectHeYue = new System.Windows.Forms.Panel();
            this.panel_listButton = new System.Windows.Forms.Panel();
            this.textBox_saleNum = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.textBox_buyNum = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.textBox_MinLCM = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.btn_Cancel = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Contractlist_OK = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.lbl_salenum = new System.Windows.Forms.Label();
            this.lbl_buynum = new System.Windows.Forms.Label();
            this.lbl_minNum = new System.Windows.Forms.Label();
            this.panel_Contractlist = new System.Windows.Forms.Panel();
            this.dataGridView_Contractlist = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGridView_Contractlist = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.panel_AddList = new System.Windows.Forms.Panel();
            this.label_AddList = new System.Windows.Forms.Label();
            this.panel_AddButton = new System.Windows.Forms.Panel();
            this.panel_buttons_button_quickSearch = new System.Windows.Forms.Label();
            this.zdTextBox_searchCode = new BaseLib.TelnoRio.Controls.ZDAutoMatchTextEdit();
            this.button_DeleteAll = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_Del = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_Add = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_searchStock = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_searchFutures = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panel_AddSelfDefine = new System.Windows.Forms.Panel();
            this.panel_HeYueList = new System.Windows.Forms.Panel();
            this.label_HeYueList = new System.Windows.Forms.Label();
            this.treeView_HeYueList = new System.Windows.Forms.TreeView();
            this.panel_selectHeYue.SuspendLayout();
            this.panel_listButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_saleNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_buyNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_MinLCM.Properties)).BeginInit();
            this.panel_Contractlist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Contractlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_Contractlist)).BeginInit();
            this.panel_AddList.SuspendLayout();
            this.panel_AddButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_searchCode.Properties)).BeginInit();
            this.panel_AddSelfDefine.SuspendLayout();
            this.panel_HeYueList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_selectHeYue
            // 
            this.panel_selectHeYue.Controls.Add(this.panel_listButton);
            this.panel_selectHeYue.Controls.Add(this.panel_Contractlist);
            this.panel_selectHeYue.Controls.Add(this.panel_AddButton);
            this.panel_selectHeYue.Controls.Add(this.panel_AddSelfDefine);
            this.panel_selectHeYue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_selectHeYue.Location = new System.Drawing.Point(0, 0);
            this.panel_selectHeYue.Name = "panel_selectHeYue";
            this.panel_selectHeYue.Size = new System.Drawing.Size(946, 723);
            this.panel_selectHeYue.TabIndex = 0;
            // 
            // panel_listButton
            // 
            this.panel_listButton.Controls.Add(this.textBox_saleNum);
            this.panel_listButton.Controls.Add(this.textBox_buyNum);
            this.panel_listButton.Controls.Add(this.textBox_MinLCM);
            this.panel_listButton.Controls.Add(this.btn_Cancel);
            this.panel_listButton.Controls.Add(this.btn_Contractlist_OK);
            this.panel_listButton.Controls.Add(this.lbl_salenum);
            this.panel_listButton.Controls.Add(this.lbl_buynum);
            this.panel_listButton.Controls.Add(this.lbl_minNum);
            this.panel_listButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_listButton.Location = new System.Drawing.Point(848, 0);
            this.panel_listButton.Name = "panel_listButton";
            this.panel_listButton.Size = new System.Drawing.Size(98, 723);
            this.panel_listButton.TabIndex = 12;
            // 
            // textBox_saleNum
            // 
            this.textBox_saleNum.Location = new System.Drawing.Point(6, 178);
            this.textBox_saleNum.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_saleNum.Name = "textBox_saleNum";
            this.textBox_saleNum.Properties.Appearance.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.textBox_saleNum.Properties.Appearance.Options.UseFont = true;
            this.textBox_saleNum.Properties.AutoHeight = false;
            this.textBox_saleNum.Size = new System.Drawing.Size(89, 30);
            this.textBox_saleNum.TabIndex = 119;
            this.textBox_saleNum.UseCustomerStyle = false;
            // 
            // textBox_buyNum
            // 
            this.textBox_buyNum.Location = new System.Drawing.Point(6, 119);
            this.textBox_buyNum.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_buyNum.Name = "textBox_buyNum";
            this.textBox_buyNum.Properties.Appearance.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.textBox_buyNum.Properties.Appearance.Options.UseFont = true;
            this.textBox_buyNum.Properties.AutoHeight = false;
            this.textBox_buyNum.Size = new System.Drawing.Size(88, 30);
            this.textBox_buyNum.TabIndex = 118;
            this.textBox_buyNum.UseCustomerStyle = false;
            // 
            // textBox_MinLCM
            // 
            this.textBox_MinLCM.Location = new System.Drawing.Point(6, 60);
            this.textBox_MinLCM.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_MinLCM.Name = "textBox_MinLCM";
            this.textBox_MinLCM.Properties.Appearance.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.textBox_MinLCM.Properties.Appearance.Options.UseFont = true;
            this.textBox_MinLCM.Properties.AutoHeight = false;
            this.textBox_MinLCM.Size = new System.Drawing.Size(89, 30);
            this.textBox_MinLCM.TabIndex = 117;
            this.textBox_MinLCM.UseCustomerStyle = false;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Cancel.Location = new System.Drawing.Point(8, 324);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 36);
            this.btn_Cancel.TabIndex = 113;
            this.btn_Cancel.Text = "取 消";
            this.btn_Cancel.UseCustomerStyle = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Contractlist_OK
            // 
            this.btn_Contractlist_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Contractlist_OK.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Contractlist_OK.Location = new System.Drawing.Point(8, 280);
            this.btn_Contractlist_OK.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.btn_Contractlist_OK.Name = "btn_Contractlist_OK";
            this.btn_Contractlist_OK.Size = new System.Drawing.Size(80, 36);
            this.btn_Contractlist_OK.TabIndex = 112;
            this.btn_Contractlist_OK.Text = "设 置";
            this.btn_Contractlist_OK.UseCustomerStyle = false;
            this.btn_Contractlist_OK.Click += new System.EventHandler(this.btn_Contractlist_OK_Click);
            // 
            // lbl_salenum
            // 
            this.lbl_salenum.AutoSize = true;
            this.lbl_salenum.Location = new System.Drawing.Point(7, 159);
            this.lbl_salenum.Name = "lbl_salenum";
            this.lbl_salenum.Size = new System.Drawing.Size(52, 17);
            this.lbl_salenum.TabIndex = 110;
            this.lbl_salenum.Text = "卖量：";
            // 
            // lbl_buynum
            // 
            this.lbl_buynum.AutoSize = true;
            this.lbl_buynum.Location = new System.Drawing.Point(9, 100);
            this.lbl_buynum.Name = "lbl_buynum";
            this.lbl_buynum.Size = new System.Drawing.Size(52, 17);
            this.lbl_buynum.TabIndex = 105;
            this.lbl_buynum.Text = "买量：";
            // 
            // lbl_minNum
            // 
            this.lbl_minNum.AutoSize = true;
            this.lbl_minNum.Location = new System.Drawing.Point(9, 40);
            this.lbl_minNum.Name = "lbl_minNum";
            this.lbl_minNum.Size = new System.Drawing.Size(91, 17);
            this.lbl_minNum.TabIndex = 7;
            this.lbl_minNum.Text = "最小批量：";
            // 
            // panel_Contractlist
            // 
            this.panel_Contractlist.Controls.Add(this.dataGridView_Contractlist);
            this.panel_Contractlist.Controls.Add(this.panel_AddList);
            this.panel_Contractlist.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Contractlist.Location = new System.Drawing.Point(376, 0);
            this.panel_Contractlist.Name = "panel_Contractlist";
            this.panel_Contractlist.Size = new System.Drawing.Size(472, 723);
            this.panel_Contractlist.TabIndex = 11;
            // 
            // dataGridView_Contractlist
            // 
            this.dataGridView_Contractlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Contractlist.Location = new System.Drawing.Point(0, 31);
            this.dataGridView_Contractlist.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGridView_Contractlist.MainView = this.gv_dataGridView_Contractlist;
            this.dataGridView_Contractlist.Name = "dataGridView_Contractlist";
            this.dataGridView_Contractlist.Size = new System.Drawing.Size(472, 692);
            this.dataGridView_Contractlist.TabIndex = 9;
            this.dataGridView_Contractlist.UseCustomerStyle = true;
            this.dataGridView_Contractlist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGridView_Contractlist});
            // 
            // gv_dataGridView_Contractlist
            // 
            this.gv_dataGridView_Contractlist.GridControl = this.dataGridView_Contractlist;
            this.gv_dataGridView_Contractlist.Name = "gv_dataGridView_Contractlist";
            this.gv_dataGridView_Contractlist.strFilePath = null;
            this.gv_dataGridView_Contractlist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGridView_Contractlist.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gv_dataGridView_Contractlist_MouseDown);
            // 
            // panel_AddList
            // 
            this.panel_AddList.Controls.Add(this.label_AddList);
            this.panel_AddList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_AddList.Location = new System.Drawing.Point(0, 0);
            this.panel_AddList.Name = "panel_AddList";
            this.panel_AddList.Size = new System.Drawing.Size(472, 31);
            this.panel_AddList.TabIndex = 8;
            // 
            // label_AddList
            // 
            this.label_AddList.AutoSize = true;
            this.label_AddList.Location = new System.Drawing.Point(3, 8);
            this.label_AddList.Margin = new System.Windows.Forms.Padding(3);
            this.label_AddList.Name = "label_AddList";
            this.label_AddList.Size = new System.Drawing.Size(123, 17);
            this.label_AddList.TabIndex = 0;
            this.label_AddList.Text = "已经添加的行情：";
            // 
            // panel_AddButton
            // 
            this.panel_AddButton.Controls.Add(this.panel_buttons_button_quickSearch);
            this.panel_AddButton.Controls.Add(this.zdTextBox_searchCode);
            this.panel_AddButton.Controls.Add(this.button_DeleteAll);
            this.panel_AddButton.Controls.Add(this.button_Del);
            this.panel_AddButton.Controls.Add(this.button_Add);
            this.panel_AddButton.Controls.Add(this.btn_searchStock);
            this.panel_AddButton.Controls.Add(this.btn_searchFutures);
            this.panel_AddButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_AddButton.Location = new System.Drawing.Point(248, 0);
            this.panel_AddButton.Name = "panel_AddButton";
            this.panel_AddButton.Size = new System.Drawing.Size(128, 723);
            this.panel_AddButton.TabIndex = 10;
            // 
            // panel_buttons_button_quickSearch
            // 
            this.panel_buttons_button_quickSearch.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.panel_buttons_button_quickSearch.Location = new System.Drawing.Point(8, 97);
            this.panel_buttons_button_quickSearch.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttons_button_quickSearch.Name = "panel_buttons_button_quickSearch";
            this.panel_buttons_button_quickSearch.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.panel_buttons_button_quickSearch.Size = new System.Drawing.Size(84, 34);
            this.panel_buttons_button_quickSearch.TabIndex = 22;
            this.panel_buttons_button_quickSearch.Text = "快速查询:";
            this.panel_buttons_button_quickSearch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zdTextBox_searchCode
            // 
            this.zdTextBox_searchCode.Location = new System.Drawing.Point(10, 133);
            this.zdTextBox_searchCode.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_searchCode.Name = "zdTextBox_searchCode";
            this.zdTextBox_searchCode.Properties.Appearance.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.zdTextBox_searchCode.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_searchCode.Properties.AutoHeight = false;
            this.zdTextBox_searchCode.Properties.NullText = "";
            this.zdTextBox_searchCode.Size = new System.Drawing.Size(80, 30);
            this.zdTextBox_searchCode.TabIndex = 20;
            this.zdTextBox_searchCode.TradeType = BaseLib.TradeType.None;
            this.zdTextBox_searchCode.UseCustomerStyle = false;
            this.zdTextBox_searchCode.SelectionChanged += new System.Action<object, BaseLib.StockInfo>(this.zdTextBox_searchCode_UserControlValueChanged);
            // 
            // button_DeleteAll
            // 
            this.button_DeleteAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_DeleteAll.Font = new System.Drawing.Font("宋体", 9F);
            this.button_DeleteAll.Location = new System.Drawing.Point(10, 274);
            this.button_DeleteAll.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.button_DeleteAll.Name = "button_DeleteAll";
            this.button_DeleteAll.Size = new System.Drawing.Size(80, 36);
            this.button_DeleteAll.TabIndex = 19;
            this.button_DeleteAll.Text = "删除全部";
            this.button_DeleteAll.UseCustomerStyle = false;
            this.button_DeleteAll.Click += new System.EventHandler(this.button_DeleteAll_Click);
            // 
            // button_Del
            // 
            this.button_Del.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Del.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Del.Location = new System.Drawing.Point(10, 230);
            this.button_Del.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.button_Del.Name = "button_Del";
            this.button_Del.Size = new System.Drawing.Size(80, 36);
            this.button_Del.TabIndex = 18;
            this.button_Del.Text = "<<删除";
            this.button_Del.UseCustomerStyle = false;
            this.button_Del.Click += new System.EventHandler(this.button_Del_Click);
            // 
            // button_Add
            // 
            this.button_Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Add.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Add.Location = new System.Drawing.Point(10, 186);
            this.button_Add.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(80, 36);
            this.button_Add.TabIndex = 17;
            this.button_Add.Text = "添加>>";
            this.button_Add.UseCustomerStyle = false;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // btn_searchStock
            // 
            this.btn_searchStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_searchStock.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_searchStock.Location = new System.Drawing.Point(10, 52);
            this.btn_searchStock.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.btn_searchStock.Name = "btn_searchStock";
            this.btn_searchStock.Size = new System.Drawing.Size(80, 35);
            this.btn_searchStock.TabIndex = 16;
            this.btn_searchStock.Text = "股票查询";
            this.btn_searchStock.UseCustomerStyle = false;
            this.btn_searchStock.Click += new System.EventHandler(this.btn_searchStock_Click);
            // 
            // btn_searchFutures
            // 
            this.btn_searchFutures.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_searchFutures.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_searchFutures.Location = new System.Drawing.Point(10, 9);
            this.btn_searchFutures.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.btn_searchFutures.Name = "btn_searchFutures";
            this.btn_searchFutures.Size = new System.Drawing.Size(80, 35);
            this.btn_searchFutures.TabIndex = 15;
            this.btn_searchFutures.Text = "期货查询";
            this.btn_searchFutures.UseCustomerStyle = false;
            this.btn_searchFutures.Click += new System.EventHandler(this.btn_searchFutures_Click);
            // 
            // panel_AddSelfDefine
            // 
            this.panel_AddSelfDefine.Controls.Add(this.panel_HeYueList);
            this.panel_AddSelfDefine.Controls.Add(this.treeView_HeYueList);
            this.panel_AddSelfDefine.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_AddSelfDefine.Location = new System.Drawing.Point(0, 0);
            this.panel_AddSelfDefine.Name = "panel_AddSelfDefine";
            this.panel_AddSelfDefine.Size = new System.Drawing.Size(248, 723);
            this.panel_AddSelfDefine.TabIndex = 9;
            // 
            // panel_HeYueList
            // 
            this.panel_HeYueList.Controls.Add(this.label_HeYueList);
            this.panel_HeYueList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_HeYueList.Location = new System.Drawing.Point(0, 0);
            this.panel_HeYueList.Name = "panel_HeYueList";
            this.panel_HeYueList.Size = new System.Drawing.Size(248, 30);
            this.panel_HeYueList.TabIndex = 2;
            // 
            // label_HeYueList
            // 
            this.label_HeYueList.AutoSize = true;
            this.label_HeYueList.Location = new System.Drawing.Point(10, 10);
            this.label_HeYueList.Margin = new System.Windows.Forms.Padding(3);
            this.label_HeYueList.Name = "label_HeYueList";
            this.label_HeYueList.Size = new System.Drawing.Size(105, 17);
            this.label_HeYueList.TabIndex = 0;
            this.label_HeYueList.Text = "待选行情::";
            // 
            // treeView_HeYueList
            // 
            this.treeView_HeYueList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.treeView_HeYueList.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.treeView_HeYueList.Location = new System.Drawing.Point(0, 36);
            this.treeView_HeYueList.Name = "treeView_HeYueList";
            this.treeView_HeYueList.Size = new System.Drawing.Size(248, 687);
            this.treeView_HeYueList.TabIndex = 1;
            this.treeView_HeYueList.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_HeYueList_NodeMouseDoubleClick);
            // 
            // FormXiaDanNumSetList
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 723);
            this.Controls.Add(this.panel_selectHeYue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormXiaDanNumSetList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下单默认量批量设置";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormXiaDanNumSetList_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormXiaDanNumSetList_FormClosed);
            this.Load += new System.EventHandler(this.FormXiaDanNumSetList_Load);
            this.panel_selectHeYue.ResumeLayout(false);
            this.panel_listButton.ResumeLayout(false);
            this.panel_listButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_saleNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_buyNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_MinLCM.Properties)).EndInit();
            this.panel_Contractlist.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Contractlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_Contractlist)).EndInit();
            this.panel_AddList.ResumeLayout(false);
            this.panel_AddList.PerformLayout();
            this.panel_AddButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_searchCode.Properties)).EndInit();
            this.panel_AddSelfDefine.ResumeLayout(false);
            this.panel_HeYueList.ResumeLayout(false);
            this.panel_HeYueList.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
