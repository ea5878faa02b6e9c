/*
 * Shows a contract tree in a small dialog and forwards the chosen contract, as a StockInfo, to the
 * form registered under key 2018. On load it narrows the product-type combo, fills the tree on a
 * background task and starts a worker that puts focus back on the tree whenever the code box
 * reports a match. The OK button, a double-click or the quick-search dialog each lead to a lookup
 * that depends on the selected node's Name; the result is sent on, and the form then closes from a
 * short-lived thread. Closing unregisters the form by AddKey and stops the worker by setting
 * focusTaskStop before signalling autoEvent.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using CommonFunction;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ThreadState = System.Threading.ThreadState;

namespace FenneLio
{
    public class FormSelectContract : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Filled by myInfoHandler or getSockInfo while the quick-search dialog is open;
        /// button_quickSearch_Click reads it once ShowDialog returns, and a non-null value means a
        /// contract was picked.
        /// </summary>
        public StockInfo stockInfo;
        private Image WinBackImage = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_ContractList;
        private System.Windows.Forms.Panel panel_Title;
        private System.Windows.Forms.Label label_Contract;
        private System.Windows.Forms.TreeView treeView_ContractList;
        private System.Windows.Forms.Panel panel_buttons;
        private ZDSimpleButton button_quickSearch;
        private ZDSimpleButton button_OK;
        private ZDSimpleButton button_cancel;
        private System.Windows.Forms.Label panel_buttons_button_quickSearch;
        private ZDLookUpEdit comboBox_ProductType_Complete;
        private ZDAutoMatchTextEdit zdTxt_searchCode;

        public Image winBackImage
        {
            get { return WinBackImage; }
            // Repaints the background only when a different image reference is assigned, so
            // setting the same image twice does no work.
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;

                    changeFormBackGround();
                }
            }
        }

        public virtual void changeFormBackGround()
        {
            // Marshals to the UI thread when called from another thread, because the background
            // change touches the form's controls.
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

        /// <summary>
        /// Returns the fixed key 2019 that identifies this form type to the caller.
        /// </summary>
        public int GetFromKey()
        {
            return 2019;
        }

        /// <summary>
        /// Stores the registration key that FormSelectContract_FormClosing later passes to
        /// GlobalFunctions.RemoveForm; until this is called it stays -1.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Left empty, so info pushed to this form is ignored.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
        }

        public void myInfoHandler(object sender, InfoEvent e)
        {
            try
            {
                InfoData data = e.EventArg;
                // Accepts only events from a FormKeySpirit that carry InfoType 1099; the as-cast
                // leaves stockInfo null when Info is not a StockInfo.
                if (sender is FormKeySpirit && data.InfoType == 1099)
                {
                    stockInfo = data.Info as StockInfo;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Auto-reset, so each Set releases exactly one WaitOne in the focus worker and the event
        /// then re-arms on its own.
        /// </summary>
        private readonly AutoResetEvent autoEvent = new AutoResetEvent(false);

        /// <summary>
        /// Volatile so that the worker thread sees the write made on the UI thread in FormClosing.
        /// </summary>
        private volatile bool focusTaskStop = false;

        public int AddKey = -1;

        public FormSelectContract()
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

        private void FormSelectContract_Load(object sender, EventArgs e)
        {
            try
            {
                // The combo is filtered first, so the lookup column added at the end of this
                // method is built on the narrowed data source.
                SetJurisdiction();

                readDataToTree();

                // Long-lived worker that waits on autoEvent and moves focus back to the tree each
                // time a code-box match is found. The loop exits when the form starts closing.
                Task task = new Task(() =>
                  {
                      while (true)
                      {
                          // Blocks until either a code match
                          // (zdTxt_searchCode_UserControlValueChanged) or FormClosing sets the
                          // event.
                          autoEvent.WaitOne();
                          // The flag is checked after waking; FormClosing sets it before calling
                          // Set, so the wake-up that closing causes never runs a Focus call.
                          if (focusTaskStop)
                          {
                              break;
                          }
                          if (InvokeRequired)
                          {
                              // Invoke runs synchronously on the UI thread, so the worker waits
                              // for Focus to finish before it waits again.
                              Invoke(new Action(() =>
                              {
                                  treeView_ContractList.Focus();
                              }));
                          }
                          else
                          {
                              treeView_ContractList.Focus();
                          }
                      }
                  });

                task.Start();

                // Adds one dropdown column keyed by DisplayMember, so the lookup list shows the
                // same field that the edit box displays.
                comboBox_ProductType_Complete.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(comboBox_ProductType_Complete.DisplayMember));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化TreeView控件数据源
        /// </summary>
        private void readDataToTree()
        {
            try
            {
                Task task = new Task(() =>
                {
                    // Pauses 100 ms on the pool thread before reading contract data; the UI thread
                    // is not blocked during the read.
                    Thread.Sleep(100);

                    var listTreeNode = GlobalFunctions.ReadContractDataToTreeView(false, true, false, false, false, false, false, false, false);

                    // The nodes are built off the UI thread and attached only inside Invoke,
                    // because TreeView nodes must be changed on the thread that owns the control.
                    Invoke(new Action(() =>
                    {
                        treeView_ContractList.Nodes.AddRange(listTreeNode.ToArray());

                        treeView_ContractList.ExpandAll();

                        // Selects the first root, so OK pressed right after loading acts on that
                        // node rather than on a null selection.
                        treeView_ContractList.SelectedNode = treeView_ContractList.Nodes[0];
                    }));
                });

                task.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("设置合约显示窗体添加选中的合约操作");

                addContractToAlarm();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void addContractToAlarm()
        {
            try
            {
                // If nothing is selected, the Name access throws, the catch logs it, and the form
                // stays open.
                TreeNode tnParent = treeView_ContractList.SelectedNode;

                // The node's Name picks the lookup: the two futures names each have their own
                // lookup, and all three stock names share getStockInfoStockHK. Any other Name
                // returns early, so group nodes neither send nor close the form.
                if (tnParent.Name == "FuturesHeYue")
                {
                    var info = GlobalFunctions.getStockInfoFutures(tnParent.Text);
                    if (info != null)
                    {
                        sendStockInfo(info);
                    }
                }
                else if (tnParent.Name == "FuturesCNHeYue")
                {
                    var info = GlobalFunctions.getStockInfoFuturesInner(tnParent.Text);
                    if (info != null)
                    {
                        sendStockInfo(info);
                    }
                }
                else if (tnParent.Name == "StockHKHeYue" || tnParent.Name == "StockCNHeYue" || tnParent.Name == "StockAMHeYue")
                {
                    var info = GlobalFunctions.getStockInfoStockHK(tnParent.Text); ;
                    if (info != null)
                    {
                        sendStockInfo(info);
                    }
                }
                else
                {
                    return;
                }

                // Only reached after one of the three lookup branches, even when the lookup
                // returned null and nothing was sent; the form closes in both cases.
                Thread t = new Thread(new ThreadStart(ThreadProc));
                t.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs on its own thread, waits 100 ms, then closes the form through Invoke on the UI
        /// thread after the click or double-click handler has returned.
        /// </summary>
        private void ThreadProc()
        {
            try
            {
                Thread.Sleep(100);

                Invoke(new Action(() =>
                {
                    this.Close();
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 给删除提醒日志界面发送合约信息
        /// </summary>
        /// <param name="info">合约信息</param>
        public void sendStockInfo(StockInfo info)
        {
            // When no form is registered under key 2018, nothing is sent and no error is raised.
            try
            {
                //先判断删除提醒日志界面是否存在
                if (GlobalFunctions.FormIsExist(2018))
                {
                    //获取删除提醒日志界面
                    FormInterface frm = GlobalFunctions.getFormByFormKey(2018);
                    //给删除提醒日志界面发送代码合约信息
                    InfoData data = new InfoData();
                    // Wraps the contract in InfoData with InfoType 1163 and delivers it through
                    // that form's SendInfoToFrom.
                    data.InfoType = 1163;
                    data.Info = info;
                    frm.SendInfoToFrom(data);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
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

        private void FormSelectContract_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Unregisters with the key set through setAddKey; if setAddKey was never called,
                // -1 is passed.
                GlobalFunctions.RemoveForm(AddKey);

                // Order matters: the flag must be set before Set wakes the worker, otherwise the
                // worker could loop back and call Focus on a closing form.
                focusTaskStop = true;
                autoEvent.Set();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void treeView_ContractList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                addContractToAlarm();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 快速查询合约
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_quickSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is owned by this form and placed 10 px right of and 50 px below its
                // top-left corner; the button itself is hidden in the designer.
                FormKeySpirit qsContract = new FormKeySpirit("1")
                {
                    Owner = this,
                    Location = new System.Drawing.Point(this.Left + 10, this.Top + 50)
                };
                // The handler is attached before ShowDialog, so InfoEvents raised while the modal
                // dialog runs can set stockInfo.
                qsContract.InfoHandler += new InfoEvent.InfoEventHander(myInfoHandler);
                qsContract.ShowDialog();

                // ShowDialog blocks until the quick-search window closes; only a contract received
                // during that time is sent, and the form then closes straight away.
                if (stockInfo != null)
                {
                    sendStockInfo(stockInfo);

                    this.Close();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 从快速查询窗口中获取股票代码
        /// </summary>
        /// <param name="info"></param>
        public void getSockInfo(StockInfo info)
        {
            try
            {
                stockInfo = info;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Searches each root in turn and stops at the first root whose subtree holds a node whose
        /// Text equals nodeCode exactly (ordinal, case-sensitive); root text itself is never
        /// compared.
        /// </summary>
        public void searchNode(string nodeCode)
        {
            try
            {
                foreach (TreeNode tlp in treeView_ContractList.Nodes)
                {
                    TreeNode findNode = FindNode(tlp, nodeCode);
                    if (findNode != null)
                    {
                        // Select gives the tree focus before SelectedNode is changed; the found
                        // node is then checked and its subtree expanded.
                        treeView_ContractList.Select();
                        treeView_ContractList.SelectedNode = findNode;
                        findNode.Checked = true;
                        findNode.ExpandAll();

                        findNode.Checked = true;

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Depth-first: a child's own subtree is searched before the child's Text is compared. For
        /// root R → child B → grandchild C, searching "B" recurses into B, C fails, then B matches
        /// and is returned. When nothing matches, it falls through to return null.
        /// </summary>
        private TreeNode FindNode(TreeNode node, string name)
        {
            try
            {
                TreeNode rn = null;
                foreach (TreeNode cn in node.Nodes)
                {
                    if (cn.Nodes.Count != 0)
                    {
                        rn = FindNode(cn, name);
                        if (rn != null)
                            return rn;
                    }
                    if (string.Equals(cn.Text, name))
                        return cn;
                }
                return rn;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return null;
            }
        }

        /// <summary>
        /// 设置权限
        /// </summary>
        private void SetJurisdiction()
        {
            try
            {
                // Reads the items the designer bound to the combo and rebuilds the list as a new
                // BindingList holding only the kept items.
                IList<BaseLib.Bean.ComboboxInfo> listComboBoxInfo = comboBox_ProductType_Complete.DataSource as IList<BaseLib.Bean.ComboboxInfo>;
                var binding = new BindingList<BaseLib.Bean.ComboboxInfo>();
                // Keeps only items with value "1", so only the futures product type is offered. If
                // the designer data source is not an IList<BaseLib.Bean.ComboboxInfo>, this line throws
                // and the combo keeps its original items.
                var listComboBoxInfo_register = listComboBoxInfo.Where(x => x.value == "1").ToList();//期货
                if (listComboBoxInfo_register != null && listComboBoxInfo_register.Count > 0)
                {
                    foreach (var item in listComboBoxInfo_register)
                    {
                        binding.Add(item);
                    }
                }
                // Text is cleared before the data source is swapped, then index 0 selects the
                // first kept item, which fires the value-changed handler that sets the search
                // TradeType.
                comboBox_ProductType_Complete.Text = "";
                comboBox_ProductType_Complete.DataSource = binding;
                comboBox_ProductType_Complete.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdTxt_searchCode_UserControlValueChanged(object sender, StockInfo stock)
        {
            try
            {
                // Null means no match was made, so neither the tree nor the focus changes.
                if (stock == null) return;
                // Clears the box before the search so it is empty for the next code; the match is
                // shown by the selected tree node instead.
                zdTxt_searchCode.Text = "";
                searchNode(stock.code);

                // Wakes the focus worker, whose Invoke queues tree focus on the UI thread after
                // this handler returns, so focus ends on the tree and not on the code box.
                autoEvent.Set();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Wired to EditValueChanged despite its name. It maps combo value "1" to "4" onto the
        /// search box's TradeType, and any other value falls back to Futures; after SetJurisdiction
        /// only "1" items remain.
        /// </summary>
        private void comboBox_ProductType_Complete_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                BaseLib.Bean.ComboboxInfo select = comboBox_ProductType_Complete.SelectedItem as BaseLib.Bean.ComboboxInfo;
                if (select == null)
                    return;
                switch (select.value)
                {
                    case "1":
                        zdTxt_searchCode.TradeType = TradeType.Futures;
                        break;
                    case "2":
                        zdTxt_searchCode.TradeType = TradeType.FuturesOption;
                        break;
                    case "3":
                        zdTxt_searchCode.TradeType = TradeType.Stock;
                        break;
                    case "4":
                        zdTxt_searchCode.TradeType = TradeType.StockOption;
                        break;
                    default:
                        zdTxt_searchCode.TradeType = TradeType.Futures;
                        break;
                }
                // Clears any half-typed code, since matches depend on the new TradeType, and
                // returns focus to the box for fresh input.
                zdTxt_searchCode.Text = "";
                zdTxt_searchCode.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when disposing and when it exists; the base
            // class then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two left-docked panels, the tree on the left and the controls on the right, and
        /// wires every event handler this form uses, including Load and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_ContractList = new System.Windows.Forms.Panel();
            this.panel_Title = new System.Windows.Forms.Panel();
            this.label_Contract = new System.Windows.Forms.Label();
            this.treeView_ContractList = new System.Windows.Forms.TreeView();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.zdTxt_searchCode = new BaseLib.TelnoRio.Controls.ZDAutoMatchTextEdit();
            this.comboBox_ProductType_Complete = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.panel_buttons_button_quickSearch = new System.Windows.Forms.Label();
            this.button_cancel = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_OK = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_quickSearch = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panel_ContractList.SuspendLayout();
            this.panel_Title.SuspendLayout();
            this.panel_buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdTxt_searchCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ProductType_Complete.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_ContractList
            // 
            this.panel_ContractList.Controls.Add(this.panel_Title);
            this.panel_ContractList.Controls.Add(this.treeView_ContractList);
            this.panel_ContractList.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_ContractList.Location = new System.Drawing.Point(0, 0);
            this.panel_ContractList.Name = "panel_ContractList";
            this.panel_ContractList.Size = new System.Drawing.Size(278, 433);
            this.panel_ContractList.TabIndex = 10;
            // 
            // panel_Title
            // 
            this.panel_Title.Controls.Add(this.label_Contract);
            this.panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Title.Location = new System.Drawing.Point(0, 0);
            this.panel_Title.Name = "panel_Title";
            this.panel_Title.Size = new System.Drawing.Size(278, 29);
            this.panel_Title.TabIndex = 2;
            // 
            // label_Contract
            // 
            this.label_Contract.AutoSize = true;
            this.label_Contract.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Contract.Location = new System.Drawing.Point(3, 8);
            this.label_Contract.Margin = new System.Windows.Forms.Padding(3);
            this.label_Contract.Name = "label_Contract";
            this.label_Contract.Size = new System.Drawing.Size(65, 12);
            this.label_Contract.TabIndex = 0;
            this.label_Contract.Text = "代码列表：";
            // 
            // treeView_ContractList
            // 
            this.treeView_ContractList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.treeView_ContractList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView_ContractList.Location = new System.Drawing.Point(0, 37);
            this.treeView_ContractList.Name = "treeView_ContractList";
            this.treeView_ContractList.Size = new System.Drawing.Size(278, 396);
            this.treeView_ContractList.TabIndex = 1;
            this.treeView_ContractList.DoubleClick += new System.EventHandler(this.treeView_ContractList_DoubleClick);
            // 
            // panel_buttons
            // 
            this.panel_buttons.Controls.Add(this.zdTxt_searchCode);
            this.panel_buttons.Controls.Add(this.comboBox_ProductType_Complete);
            this.panel_buttons.Controls.Add(this.panel_buttons_button_quickSearch);
            this.panel_buttons.Controls.Add(this.button_cancel);
            this.panel_buttons.Controls.Add(this.button_OK);
            this.panel_buttons.Controls.Add(this.button_quickSearch);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_buttons.Location = new System.Drawing.Point(278, 0);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(105, 433);
            this.panel_buttons.TabIndex = 11;
            // 
            // zdTxt_searchCode
            // 
            this.zdTxt_searchCode.Location = new System.Drawing.Point(8, 129);
            this.zdTxt_searchCode.Margin = new System.Windows.Forms.Padding(0);
            this.zdTxt_searchCode.Name = "zdTxt_searchCode";
            this.zdTxt_searchCode.NeedResetSize = true;
            this.zdTxt_searchCode.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTxt_searchCode.Properties.Appearance.Options.UseFont = true;
            this.zdTxt_searchCode.Properties.AutoHeight = false;
            this.zdTxt_searchCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zdTxt_searchCode.Properties.NullText = "";
            this.zdTxt_searchCode.Size = new System.Drawing.Size(94, 24);
            this.zdTxt_searchCode.TabIndex = 20;
            this.zdTxt_searchCode.TradeType = default(TradeType);
            this.zdTxt_searchCode.UseCustomerStyle = true;
            this.zdTxt_searchCode.ValueChanged += new System.Action<object, BaseLib.StockInfo>(this.zdTxt_searchCode_UserControlValueChanged);
            // 
            // comboBox_ProductType_Complete
            // 
            this.comboBox_ProductType_Complete.IsNeedSetValue = true;
            this.comboBox_ProductType_Complete.Location = new System.Drawing.Point(8, 99);
            this.comboBox_ProductType_Complete.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ProductType_Complete.Name = "comboBox_ProductType_Complete";
            this.comboBox_ProductType_Complete.NeedResetSize = true;
            this.comboBox_ProductType_Complete.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBox_ProductType_Complete.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ProductType_Complete.Properties.Appearance.Options.UseBackColor = true;
            this.comboBox_ProductType_Complete.Properties.Appearance.Options.UseFont = true;
            this.comboBox_ProductType_Complete.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ProductType_Complete.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_ProductType_Complete.Properties.AutoHeight = false;
            this.comboBox_ProductType_Complete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.comboBox_ProductType_Complete.Properties.NullText = "";
            this.comboBox_ProductType_Complete.Size = new System.Drawing.Size(93, 24);
            this.comboBox_ProductType_Complete.TabIndex = 18;
            this.comboBox_ProductType_Complete.UseCustomerStyle = true;
            this.comboBox_ProductType_Complete.EditValueChanged += new System.EventHandler(this.comboBox_ProductType_Complete_SelectedIndexChanged);
            // 
            // panel_buttons_button_quickSearch
            // 
            this.panel_buttons_button_quickSearch.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_buttons_button_quickSearch.Location = new System.Drawing.Point(5, 73);
            this.panel_buttons_button_quickSearch.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttons_button_quickSearch.Name = "panel_buttons_button_quickSearch";
            this.panel_buttons_button_quickSearch.Padding = new System.Windows.Forms.Padding(3, 6, 0, 0);
            this.panel_buttons_button_quickSearch.Size = new System.Drawing.Size(84, 26);
            this.panel_buttons_button_quickSearch.TabIndex = 15;
            this.panel_buttons_button_quickSearch.Text = "快速查询";
            // 
            // button_cancel
            // 
            this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancel.Font = new System.Drawing.Font("宋体", 9F);
            this.button_cancel.Location = new System.Drawing.Point(13, 288);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(80, 28);
            this.button_cancel.TabIndex = 14;
            this.button_cancel.Text = "取 消";
            this.button_cancel.UseCustomerStyle = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_OK.Font = new System.Drawing.Font("宋体", 9F);
            this.button_OK.Location = new System.Drawing.Point(13, 254);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 28);
            this.button_OK.TabIndex = 13;
            this.button_OK.Text = "确 认";
            this.button_OK.UseCustomerStyle = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_quickSearch
            // 
            this.button_quickSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_quickSearch.Font = new System.Drawing.Font("宋体", 9F);
            this.button_quickSearch.Location = new System.Drawing.Point(12, 10);
            this.button_quickSearch.Name = "button_quickSearch";
            this.button_quickSearch.Size = new System.Drawing.Size(80, 28);
            this.button_quickSearch.TabIndex = 12;
            this.button_quickSearch.Text = "快速查询";
            this.button_quickSearch.UseCustomerStyle = true;
            this.button_quickSearch.Visible = false;
            this.button_quickSearch.Click += new System.EventHandler(this.button_quickSearch_Click);
            // 
            // FormSelectContract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 433);
            this.Controls.Add(this.panel_buttons);
            this.Controls.Add(this.panel_ContractList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectContract";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择代码";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectContract_FormClosing);
            this.Load += new System.EventHandler(this.FormSelectContract_Load);
            this.panel_ContractList.ResumeLayout(false);
            this.panel_Title.ResumeLayout(false);
            this.panel_Title.PerformLayout();
            this.panel_buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zdTxt_searchCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ProductType_Complete.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
