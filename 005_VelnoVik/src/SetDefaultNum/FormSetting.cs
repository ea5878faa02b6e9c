/*
 * Hosts a per-trade-type editor for default order quantities and lists the saved entries in a
 * grid. The radio group picks a trade type, and rdo_CheckedChanged embeds a cached sub-form for it
 * in panel_tradeType; that sub-form becomes currentForm. Save, grid clicks and tree double-clicks
 * all act through currentForm, and every change to DefaultOrderQualityInfo.DefaultOrderQualityDic
 * is followed by rebinding the grid to a fresh list. The dictionary is written out by
 * DefaultOrderQualityInfo.Save when the form closes.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik.SetDefaultNum
{
    public class FormSetting : ZDBaseForm
    {
        /// <summary>
        /// Contract for the embedded sub-forms: Set(TreeNode) loads a contract picked in the tree,
        /// Set(DefaultOrderQualityInfo) loads an existing grid entry, and Save reports whether
        /// saving succeeded, which decides if the grid is refreshed and the success message shown.
        /// </summary>
        internal interface ISetDefaultNum
        {
            void Set(TreeNode node);
            void Set(DefaultOrderQualityInfo info);
            bool Save();
        }

        /// <summary>
        /// The sub-form now shown in panel_tradeType, or null if none is shown or the shown form
        /// does not implement ISetDefaultNum; in that case Save, Set(TreeNode) and Set(entry) do
        /// nothing.
        /// </summary>
        private ISetDefaultNum currentForm;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_tradeType;
        private System.Windows.Forms.Panel panel_type;
        private ZDSimpleButton btn_Close;
        private ZDSimpleButton btn_Save;
        private System.Windows.Forms.Panel panel_ProductType_SetNum;
        private System.Windows.Forms.Panel panel_Com;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Label label_Contract;
        private System.Windows.Forms.TreeView treeView_ContractList;
        private ZDRadioGroup zdRadioGroup1;
        private ZDSimpleButton btn_listSet;
        private ZDGridControl dataGridView_Contractlist;
        private ZDGridView gv_dataGridView_Contractlist;
        private DevExpress.XtraGrid.Columns.GridColumn col_operation;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        /// <summary>
        /// One sub-form per trade type, created on first selection and reused afterwards, so
        /// returning to a trade type shows the same instance with whatever it still holds.
        /// </summary>
        Dictionary<TradeType, Form> formDic = new Dictionary<TradeType, Form>();

        public FormSetting()
        {
            try
            {
                this.InitializeComponent();
                ControlTextTranslateExtend();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void ControlTextTranslateExtend()
        {
            try
            {
                label_Contract.Text = GlobalFunctions.getTxtByKey("label_Contract");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 事件处理方法

        /// <summary>
        /// Radio items are added only for enabled features, in the order Stock, FuturesOut,
        /// FuturesInner, so index 0 is the first enabled one.
        /// </summary>
        private void FormXiaDanNumSet_Load(object sender, EventArgs e)
        {
            try
            {
                gv_dataGridView_Contractlist.OptionsView.ColumnAutoWidth = true;
                zdRadioGroup1.BackColor = BackColor;
                panel_right.Visible = false;
                //控制是否显示港股
                if (GlobalValues.CanUseStockHKAMFlag)
                {
                    zdRadioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem((TradeType.Stock), GlobalFunctions.getTxtByKey("Common_comboBox_ProductType_stock")));
                    // The batch-setting button appears only when the Stock item is added.
                    btn_listSet.Visible = true;
                }

                //控制是否显示期货2.0
                if (GlobalValues.CanUseFuturesOutFlag)
                {
                    zdRadioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem((TradeType.FuturesOut), GlobalFunctions.getTxtByKey("Common_comboBox_ProductType_3")));
                }

                //控制是否显示期货3.0
                if (GlobalValues.CanUseFuturesInnerFlag)
                {
                    zdRadioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem((TradeType.FuturesInner), GlobalFunctions.getTxtByKey("Common_comboBox_ProductType_5")));
                }
                // Selecting index 0 raises SelectedIndexChanged, which runs rdo_CheckedChanged and
                // embeds the first sub-form before the user does anything.
                zdRadioGroup1.SelectedIndex = 0;

                treeView_ContractList.BackColor = GlobalValues.MainBackColor;
                treeView_ContractList.ForeColor = GlobalValues.MainFontColor;
                initDataGridContractlist();//设置datagridview的样式
                // ToList gives the grid a snapshot of the dictionary values, so every later change
                // to the dictionary is followed by a fresh rebind like this one.
                dataGridView_Contractlist.DataSource = DefaultOrderQualityInfo.DefaultOrderQualityDic.Values.ToList();
                gv_dataGridView_Contractlist.BestFitColumns();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 读取合约列表数据到树形控件
        /// </summary>
        private void readDataToTree()
        {
            try
            {
                // The contract node list is built on a worker task, and the nodes are added
                // through Invoke so the TreeView is only touched on the UI thread.
                System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
                {
                    var nodeList = GlobalFunctions.GetContractNodeList();

                    this.Invoke(new Action(() =>
                    {
                        treeView_ContractList.Nodes.AddRange(nodeList.ToArray());
                        // Selects the first root node, which expects the list to hold at least one
                        // node.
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

        /// <summary>
        /// 初始化datagridview的样式
        /// </summary>
        private void initDataGridContractlist()
        {
            try
            {
                dataGridView_Contractlist.AllowDrop = false;
                dataGridView_Contractlist.Margin = new Padding(0, 0, 0, 0);
                // The data columns come from the column display setting; col_operation is then
                // added and set to visible index 0 so the delete link is the first column.
                gv_dataGridView_Contractlist.InitColumns(DefaultOrderQualityInfo.ColumnDisplayFile_xiaDanNumSet);
                gv_dataGridView_Contractlist.Columns.Add(col_operation);
                col_operation.VisibleIndex = 0;
                col_operation.Caption = BaseLib.ZDExtensionMethods.ResourceValue("Common_ColumnHeaderText_Operation");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        /// <summary>
        /// 保存按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebinding and the success message happen only when a sub-form is active and its
                // Save returns true.
                if (currentForm != null && currentForm.Save())
                {
                    dataGridView_Contractlist.DataSource = DefaultOrderQualityInfo.DefaultOrderQualityDic.Values.ToList();
                    gv_dataGridView_Contractlist.BestFitColumns();
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormXiaDanNumSet_Msg_SaveSuccess"));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("下单默认量设置窗体关闭按钮操作");
                Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The radio value is the TradeType given to the item when it was added in the Load
                // handler.
                var newTradeType = (TradeType)zdRadioGroup1.EditValue;

                System.Windows.Forms.Form frm = null;
                // A cached sub-form is reused as is; only on first use is one created and
                // configured.
                if (formDic.ContainsKey(newTradeType))
                {
                    frm = formDic[newTradeType];
                }
                else
                {
                    switch (newTradeType)
                    {
                        case TradeType.FuturesInner:
                        case TradeType.FuturesOut:
                            {
                                frm = new FormSetFuture(newTradeType);
                                break;
                            }
                        case TradeType.Stock:
                            {
                                frm = new FormSetStock();
                                break;
                            }
                    }
                    // A form must have TopLevel false before it can be added as a child control;
                    // docking to Fill with no border makes it fill the panel.
                    if (frm != null)
                    {
                        frm.TopLevel = false;
                        frm.Dock = DockStyle.Fill;
                        frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                        formDic[newTradeType] = frm;
                    }
                }
                if (frm == null) return;
                // Clearing the panel only detaches the previous sub-form; it stays in formDic for
                // reuse.
                panel_tradeType.Controls.Clear();
                panel_tradeType.Controls.Add(frm);
                frm.Show();

                // currentForm becomes null if the form does not implement ISetDefaultNum.
                currentForm = frm as ISetDefaultNum;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormXiaDanNumSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("下单默认量设置窗体关闭操作");
                // Writes the dictionary when the form closes, so deletions made in the grid are
                // stored even if Save was never pressed.
                DefaultOrderQualityInfo.Save();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void dataGridView_Contractlist_CellMouseClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("下单默认量设置窗体双击列表操作");
                // A click with row handle -1, or with no selected row, is ignored.
                if (e.RowHandle == -1
                    || gv_dataGridView_Contractlist.SelectedRowsCount == 0)
                {
                    return;
                }
                var entry = gv_dataGridView_Contractlist.GetFocusedRow() as DefaultOrderQualityInfo;
                // The operation column works as a delete link: after OK in the confirmation box
                // the entry is removed from the dictionary by its Key and the grid is rebound.
                if (e.Column == col_operation)
                {
                    GlobalFunctions.logOperation("下单默认量设置窗体删除按钮操作");

                    DialogResult resutl = MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"), GlobalFunctions.getTxtByKey("Msg_Title_200019"), MessageBoxButtons.OKCancel);
                    if (!resutl.Equals(DialogResult.OK))
                    {
                        return;
                    }
                    DefaultOrderQualityInfo.DefaultOrderQualityDic.Remove(entry.Key);
                    dataGridView_Contractlist.DataSource = DefaultOrderQualityInfo.DefaultOrderQualityDic.Values.ToList();
                    gv_dataGridView_Contractlist.BestFitColumns();
                }
                else
                {
                    // A specific trade type is collapsed to its group: for example, a type in the
                    // Stock group becomes Stock, and one in the Futures group becomes Futures;
                    // other types pass through unchanged.
                    var t = entry.TradeType;
                    if (TradeType.Stock.Contains((entry.TradeType)))
                    {
                        t = TradeType.Stock;
                    }
                    else if (TradeType.Futures.Contains(t))
                    {
                        t = TradeType.Futures;
                    }
                    // If this changes the selected radio item, rdo_CheckedChanged runs first and
                    // swaps currentForm, so the entry below goes to the sub-form for the new type.
                    zdRadioGroup1.EditValue = t;

                    currentForm?.Set(entry);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void gv_dataGridView_Contractlist_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                // The operation column has no bound field, so every cell in it shows the localized
                // delete text.
                if (e.Column == col_operation)
                {
                    e.DisplayText = GlobalFunctions.getTxtByKey("tableLayoutPanel1_btn_delete");
                }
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
                addContractToXiaDanNumSet();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void addContractToXiaDanNumSet()
        {
            try
            {
                // Nodes without a Tag are skipped; a node with a Tag is expected to carry its
                // TradeType there.
                if (treeView_ContractList.SelectedNode == null) return;
                if (treeView_ContractList.SelectedNode.Tag == null) return;
                TradeType trade = (TradeType)treeView_ContractList.SelectedNode.Tag;
                // Uses the same grouping as the grid click: Stock-group types become Stock and
                // Futures-group types become Futures before the radio value is set and the node is
                // passed to currentForm.
                if (TradeType.Stock.Contains(trade))
                {
                    trade = TradeType.Stock;
                }
                else if (TradeType.Futures.Contains(trade))
                {
                    trade = TradeType.Futures;
                }
                zdRadioGroup1.EditValue = trade;
                currentForm?.Set(treeView_ContractList.SelectedNode);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_right_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                //绘制外边框
                ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, Color.Red, 1, ButtonBorderStyle.None, //左边
                    Color.Red, 1, ButtonBorderStyle.None,//上边
                    GlobalValues.SystemColorConfig.MarketGridConfig.GridColor, 1, ButtonBorderStyle.Solid,//右边
                    Color.Red, 1, ButtonBorderStyle.None);//下边
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_listSet_Click(object sender, EventArgs e)
        {
            try
            {
                // The batch dialog is modal with this form as owner; the grid is rebound only when
                // it returns OK, since that is when the dictionary may have changed.
                var frm = new FormXiaDanNumSetList();
                frm.Owner = this;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    dataGridView_Contractlist.DataSource = DefaultOrderQualityInfo.DefaultOrderQualityDic.Values.ToList();
                    gv_dataGridView_Contractlist.BestFitColumns();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when disposing from code; base.Dispose
            // then tears down the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the event handlers: Load, FormClosing, the radio group's
        /// SelectedIndexChanged, the grid view's RowCellClick and CustomColumnDisplayText, the tree
        /// double-click, the right panel's Paint and the three buttons. panel_right starts at x 561
        /// in a 620-wide panel and is hidden in the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_tradeType = new System.Windows.Forms.Panel();
            this.panel_right = new System.Windows.Forms.Panel();
            this.treeView_ContractList = new System.Windows.Forms.TreeView();
            this.label_Contract = new System.Windows.Forms.Label();
            this.panel_type = new System.Windows.Forms.Panel();
            this.dataGridView_Contractlist = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGridView_Contractlist = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.col_operation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.panel_Com = new System.Windows.Forms.Panel();
            this.btn_listSet = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Close = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Save = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panel_ProductType_SetNum = new System.Windows.Forms.Panel();
            this.zdRadioGroup1 = new BaseLib.TelnoRio.Controls.ZDRadioGroup();
            this.panel_tradeType.SuspendLayout();
            this.panel_right.SuspendLayout();
            this.panel_type.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Contractlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_Contractlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            this.panel_Com.SuspendLayout();
            this.panel_ProductType_SetNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdRadioGroup1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_tradeType
            // 
            this.panel_tradeType.Controls.Add(this.panel_right);
            this.panel_tradeType.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_tradeType.Location = new System.Drawing.Point(0, 39);
            this.panel_tradeType.Name = "panel_tradeType";
            this.panel_tradeType.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel_tradeType.Size = new System.Drawing.Size(620, 140);
            this.panel_tradeType.TabIndex = 13;
            // 
            // panel_right
            // 
            this.panel_right.Controls.Add(this.treeView_ContractList);
            this.panel_right.Controls.Add(this.label_Contract);
            this.panel_right.Location = new System.Drawing.Point(561, 21);
            this.panel_right.Name = "panel_right";
            this.panel_right.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.panel_right.Size = new System.Drawing.Size(245, 98);
            this.panel_right.TabIndex = 124;
            this.panel_right.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_right_Paint);
            // 
            // treeView_ContractList
            // 
            this.treeView_ContractList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView_ContractList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_ContractList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView_ContractList.Location = new System.Drawing.Point(0, 12);
            this.treeView_ContractList.Name = "treeView_ContractList";
            this.treeView_ContractList.Size = new System.Drawing.Size(235, 86);
            this.treeView_ContractList.TabIndex = 1;
            this.treeView_ContractList.DoubleClick += new System.EventHandler(this.treeView_ContractList_DoubleClick);
            // 
            // label_Contract
            // 
            this.label_Contract.AutoSize = true;
            this.label_Contract.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Contract.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Contract.Location = new System.Drawing.Point(0, 0);
            this.label_Contract.Margin = new System.Windows.Forms.Padding(3);
            this.label_Contract.Name = "label_Contract";
            this.label_Contract.Size = new System.Drawing.Size(65, 12);
            this.label_Contract.TabIndex = 0;
            this.label_Contract.Text = "待选行情：";
            // 
            // panel_type
            // 
            this.panel_type.Controls.Add(this.dataGridView_Contractlist);
            this.panel_type.Controls.Add(this.panel_Com);
            this.panel_type.Controls.Add(this.panel_tradeType);
            this.panel_type.Controls.Add(this.panel_ProductType_SetNum);
            this.panel_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_type.Location = new System.Drawing.Point(10, 0);
            this.panel_type.Name = "panel_type";
            this.panel_type.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panel_type.Size = new System.Drawing.Size(620, 505);
            this.panel_type.TabIndex = 14;
            // 
            // dataGridView_Contractlist
            // 
            this.dataGridView_Contractlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Contractlist.Location = new System.Drawing.Point(0, 179);
            this.dataGridView_Contractlist.MainView = this.gv_dataGridView_Contractlist;
            this.dataGridView_Contractlist.Name = "dataGridView_Contractlist";
            this.dataGridView_Contractlist.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1});
            this.dataGridView_Contractlist.Size = new System.Drawing.Size(620, 281);
            this.dataGridView_Contractlist.TabIndex = 122;
            this.dataGridView_Contractlist.UseCustomerStyle = true;
            this.dataGridView_Contractlist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGridView_Contractlist});
            // 
            // gv_dataGridView_Contractlist
            // 
            this.gv_dataGridView_Contractlist.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.col_operation});
            this.gv_dataGridView_Contractlist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGridView_Contractlist.GridControl = this.dataGridView_Contractlist;
            this.gv_dataGridView_Contractlist.Name = "gv_dataGridView_Contractlist";
            this.gv_dataGridView_Contractlist.strFilePath = null;
            this.gv_dataGridView_Contractlist.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.dataGridView_Contractlist_CellMouseClick);
            this.gv_dataGridView_Contractlist.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gv_dataGridView_Contractlist_CustomColumnDisplayText);
            // 
            // col_operation
            // 
            this.col_operation.AppearanceCell.Options.UseTextOptions = true;
            this.col_operation.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_operation.AppearanceHeader.Options.UseTextOptions = true;
            this.col_operation.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.col_operation.Caption = "操作";
            this.col_operation.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.col_operation.Name = "col_operation";
            this.col_operation.Visible = true;
            this.col_operation.VisibleIndex = 0;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // panel_Com
            // 
            this.panel_Com.Controls.Add(this.btn_listSet);
            this.panel_Com.Controls.Add(this.btn_Close);
            this.panel_Com.Controls.Add(this.btn_Save);
            this.panel_Com.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Com.Location = new System.Drawing.Point(0, 460);
            this.panel_Com.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Com.Name = "panel_Com";
            this.panel_Com.Size = new System.Drawing.Size(620, 45);
            this.panel_Com.TabIndex = 0;
            // 
            // btn_listSet
            // 
            this.btn_listSet.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_listSet.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_listSet.Location = new System.Drawing.Point(284, 9);
            this.btn_listSet.Margin = new System.Windows.Forms.Padding(0);
            this.btn_listSet.Name = "btn_listSet";
            this.btn_listSet.Size = new System.Drawing.Size(130, 28);
            this.btn_listSet.TabIndex = 154;
            this.btn_listSet.Text = "港股批量设置";
            this.btn_listSet.UseCustomerStyle = false;
            this.btn_listSet.Visible = false;
            this.btn_listSet.Click += new System.EventHandler(this.btn_listSet_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Close.Location = new System.Drawing.Point(515, 9);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(58, 23, 0, 0);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 28);
            this.btn_Close.TabIndex = 16;
            this.btn_Close.Text = "关 闭";
            this.btn_Close.UseCustomerStyle = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Save.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Save.Location = new System.Drawing.Point(424, 9);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(47, 23, 0, 0);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(80, 28);
            this.btn_Save.TabIndex = 5;
            this.btn_Save.Text = "保 存";
            this.btn_Save.UseCustomerStyle = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // panel_ProductType_SetNum
            // 
            this.panel_ProductType_SetNum.Controls.Add(this.zdRadioGroup1);
            this.panel_ProductType_SetNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_ProductType_SetNum.Location = new System.Drawing.Point(0, 10);
            this.panel_ProductType_SetNum.Name = "panel_ProductType_SetNum";
            this.panel_ProductType_SetNum.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.panel_ProductType_SetNum.Size = new System.Drawing.Size(620, 29);
            this.panel_ProductType_SetNum.TabIndex = 121;
            // 
            // zdRadioGroup1
            // 
            this.zdRadioGroup1.Dock = System.Windows.Forms.DockStyle.Left;
            this.zdRadioGroup1.Location = new System.Drawing.Point(20, 0);
            this.zdRadioGroup1.Name = "zdRadioGroup1";
            this.zdRadioGroup1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zdRadioGroup1.Properties.Appearance.Options.UseFont = true;
            this.zdRadioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.zdRadioGroup1.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.zdRadioGroup1.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.zdRadioGroup1.Size = new System.Drawing.Size(427, 29);
            this.zdRadioGroup1.TabIndex = 0;
            this.zdRadioGroup1.UseCustomerStyle = true;
            this.zdRadioGroup1.SelectedIndexChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 507);
            this.Controls.Add(this.panel_type);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下单默认量设置";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormXiaDanNumSet_FormClosing);
            this.Load += new System.EventHandler(this.FormXiaDanNumSet_Load);
            this.panel_tradeType.ResumeLayout(false);
            this.panel_right.ResumeLayout(false);
            this.panel_right.PerformLayout();
            this.panel_type.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Contractlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_Contractlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            this.panel_Com.ResumeLayout(false);
            this.panel_ProductType_SetNum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zdRadioGroup1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
