using BaseLib;

namespace FenneLio
{
    partial class FormSelectHeYue
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_selectHeYue = new System.Windows.Forms.Panel();
            this.panel_listButton = new System.Windows.Forms.Panel();
            this.btn_Cancel = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Contractlist_OK = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Contractlist_bottom = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Contractlist_top = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Contractlist_down = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_Contractlist_up = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panel_Contractlist = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGridView_Contractlist = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGridView_Contractlist = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.panel_AddList = new System.Windows.Forms.Panel();
            this.label_AddList = new System.Windows.Forms.Label();
            this.panel_AddButton = new System.Windows.Forms.Panel();
            this.button_DeleteAll = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_Del = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_Add = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_searchFutures = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_searchStock = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.btn_searchStockAM = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_selectOption = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.panel_AddSelfDefine = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.treeView_HeYueList = new BaseLib.TelnoRio.Controls.ZDContractTreeList();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_quicksearch = new System.Windows.Forms.Panel();
            this.zdTextBox_searchCode = new BaseLib.TelnoRio.Controls.ZDAutoMatchTextEdit();
            this.comboBox_ProductType_Complete = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.panel_buttons_button_quickSearch = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel_HeYueList = new System.Windows.Forms.Panel();
            this.label_HeYueList = new System.Windows.Forms.Label();
            this.panel_selectHeYue.SuspendLayout();
            this.panel_listButton.SuspendLayout();
            this.panel_Contractlist.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Contractlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_Contractlist)).BeginInit();
            this.panel_AddList.SuspendLayout();
            this.panel_AddButton.SuspendLayout();
            this.panel_AddSelfDefine.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_quicksearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_searchCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ProductType_Complete.Properties)).BeginInit();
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
            this.panel_selectHeYue.Size = new System.Drawing.Size(883, 509);
            this.panel_selectHeYue.TabIndex = 0;
            // 
            // panel_listButton
            // 
            this.panel_listButton.Controls.Add(this.btn_Cancel);
            this.panel_listButton.Controls.Add(this.btn_Contractlist_OK);
            this.panel_listButton.Controls.Add(this.btn_Contractlist_bottom);
            this.panel_listButton.Controls.Add(this.btn_Contractlist_top);
            this.panel_listButton.Controls.Add(this.btn_Contractlist_down);
            this.panel_listButton.Controls.Add(this.btn_Contractlist_up);
            this.panel_listButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_listButton.Location = new System.Drawing.Point(785, 0);
            this.panel_listButton.Name = "panel_listButton";
            this.panel_listButton.Size = new System.Drawing.Size(99, 509);
            this.panel_listButton.TabIndex = 12;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Cancel.Location = new System.Drawing.Point(10, 184);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 24);
            this.btn_Cancel.TabIndex = 12;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseCustomerStyle = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Contractlist_OK
            // 
            this.btn_Contractlist_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Contractlist_OK.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Contractlist_OK.Location = new System.Drawing.Point(10, 154);
            this.btn_Contractlist_OK.Name = "btn_Contractlist_OK";
            this.btn_Contractlist_OK.Size = new System.Drawing.Size(80, 24);
            this.btn_Contractlist_OK.TabIndex = 11;
            this.btn_Contractlist_OK.Text = "确定";
            this.btn_Contractlist_OK.UseCustomerStyle = true;
            this.btn_Contractlist_OK.Click += new System.EventHandler(this.btn_Contractlist_OK_Click);
            // 
            // btn_Contractlist_bottom
            // 
            this.btn_Contractlist_bottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Contractlist_bottom.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Contractlist_bottom.Location = new System.Drawing.Point(10, 124);
            this.btn_Contractlist_bottom.Name = "btn_Contractlist_bottom";
            this.btn_Contractlist_bottom.Size = new System.Drawing.Size(80, 24);
            this.btn_Contractlist_bottom.TabIndex = 10;
            this.btn_Contractlist_bottom.Text = "移至尾条";
            this.btn_Contractlist_bottom.UseCustomerStyle = true;
            this.btn_Contractlist_bottom.Click += new System.EventHandler(this.btn_Contractlist_bottom_Click);
            // 
            // btn_Contractlist_top
            // 
            this.btn_Contractlist_top.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Contractlist_top.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Contractlist_top.Location = new System.Drawing.Point(10, 94);
            this.btn_Contractlist_top.Name = "btn_Contractlist_top";
            this.btn_Contractlist_top.Size = new System.Drawing.Size(80, 24);
            this.btn_Contractlist_top.TabIndex = 9;
            this.btn_Contractlist_top.Text = "移至首条";
            this.btn_Contractlist_top.UseCustomerStyle = true;
            this.btn_Contractlist_top.Click += new System.EventHandler(this.btn_Contractlist_top_Click);
            // 
            // btn_Contractlist_down
            // 
            this.btn_Contractlist_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Contractlist_down.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Contractlist_down.Location = new System.Drawing.Point(10, 64);
            this.btn_Contractlist_down.Name = "btn_Contractlist_down";
            this.btn_Contractlist_down.Size = new System.Drawing.Size(80, 24);
            this.btn_Contractlist_down.TabIndex = 8;
            this.btn_Contractlist_down.Text = "下 移(↓)";
            this.btn_Contractlist_down.UseCustomerStyle = true;
            this.btn_Contractlist_down.Click += new System.EventHandler(this.btn_Contractlist_down_Click);
            // 
            // btn_Contractlist_up
            // 
            this.btn_Contractlist_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Contractlist_up.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Contractlist_up.Location = new System.Drawing.Point(10, 34);
            this.btn_Contractlist_up.Name = "btn_Contractlist_up";
            this.btn_Contractlist_up.Size = new System.Drawing.Size(80, 24);
            this.btn_Contractlist_up.TabIndex = 7;
            this.btn_Contractlist_up.Text = "上 移(↑)";
            this.btn_Contractlist_up.UseCustomerStyle = true;
            this.btn_Contractlist_up.Click += new System.EventHandler(this.btn_Contractlist_up_Click);
            // 
            // panel_Contractlist
            // 
            this.panel_Contractlist.Controls.Add(this.panel3);
            this.panel_Contractlist.Controls.Add(this.panel_AddList);
            this.panel_Contractlist.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Contractlist.Location = new System.Drawing.Point(395, 0);
            this.panel_Contractlist.Name = "panel_Contractlist";
            this.panel_Contractlist.Size = new System.Drawing.Size(390, 509);
            this.panel_Contractlist.TabIndex = 11;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridView_Contractlist);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(390, 475);
            this.panel3.TabIndex = 9;
            // 
            // dataGridView_Contractlist
            // 
            this.dataGridView_Contractlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Contractlist.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_Contractlist.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGridView_Contractlist.MainView = this.gv_dataGridView_Contractlist;
            this.dataGridView_Contractlist.Name = "dataGridView_Contractlist";
            this.dataGridView_Contractlist.Size = new System.Drawing.Size(390, 475);
            this.dataGridView_Contractlist.TabIndex = 0;
            this.dataGridView_Contractlist.UseCustomerStyle = true;
            this.dataGridView_Contractlist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGridView_Contractlist});
            // 
            // gv_dataGridView_Contractlist
            // 
            this.gv_dataGridView_Contractlist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGridView_Contractlist.GridControl = this.dataGridView_Contractlist;
            this.gv_dataGridView_Contractlist.Name = "gv_dataGridView_Contractlist";
            this.gv_dataGridView_Contractlist.strFilePath = null;
            this.gv_dataGridView_Contractlist.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gv_dataGridView_Contractlist_MouseDown);
            // 
            // panel_AddList
            // 
            this.panel_AddList.Controls.Add(this.label_AddList);
            this.panel_AddList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_AddList.Location = new System.Drawing.Point(0, 0);
            this.panel_AddList.Name = "panel_AddList";
            this.panel_AddList.Size = new System.Drawing.Size(390, 34);
            this.panel_AddList.TabIndex = 8;
            // 
            // label_AddList
            // 
            this.label_AddList.AutoSize = true;
            this.label_AddList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AddList.Location = new System.Drawing.Point(3, 10);
            this.label_AddList.Margin = new System.Windows.Forms.Padding(3);
            this.label_AddList.Name = "label_AddList";
            this.label_AddList.Size = new System.Drawing.Size(125, 12);
            this.label_AddList.TabIndex = 0;
            this.label_AddList.Text = "已经添加的自选行情：";
            // 
            // panel_AddButton
            // 
            this.panel_AddButton.Controls.Add(this.button_DeleteAll);
            this.panel_AddButton.Controls.Add(this.button_Del);
            this.panel_AddButton.Controls.Add(this.button_Add);
            this.panel_AddButton.Controls.Add(this.btn_searchFutures);
            this.panel_AddButton.Controls.Add(this.btn_searchStock);
            this.panel_AddButton.Controls.Add(this.btn_searchStockAM);
            this.panel_AddButton.Controls.Add(this.button_selectOption);
            this.panel_AddButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_AddButton.Location = new System.Drawing.Point(278, 0);
            this.panel_AddButton.Name = "panel_AddButton";
            this.panel_AddButton.Size = new System.Drawing.Size(117, 509);
            this.panel_AddButton.TabIndex = 10;
            // 
            // button_DeleteAll
            // 
            this.button_DeleteAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_DeleteAll.Font = new System.Drawing.Font("宋体", 9F);
            this.button_DeleteAll.Location = new System.Drawing.Point(18, 94);
            this.button_DeleteAll.Name = "button_DeleteAll";
            this.button_DeleteAll.Size = new System.Drawing.Size(80, 24);
            this.button_DeleteAll.TabIndex = 21;
            this.button_DeleteAll.Text = "删除全部";
            this.button_DeleteAll.UseCustomerStyle = true;
            this.button_DeleteAll.Click += new System.EventHandler(this.button_DeleteAll_Click);
            // 
            // button_Del
            // 
            this.button_Del.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Del.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Del.Location = new System.Drawing.Point(18, 64);
            this.button_Del.Name = "button_Del";
            this.button_Del.Size = new System.Drawing.Size(80, 24);
            this.button_Del.TabIndex = 20;
            this.button_Del.Text = "<<删除";
            this.button_Del.UseCustomerStyle = true;
            this.button_Del.Click += new System.EventHandler(this.button_Del_Click);
            // 
            // button_Add
            // 
            this.button_Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Add.Font = new System.Drawing.Font("宋体", 9F);
            this.button_Add.Location = new System.Drawing.Point(18, 34);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(80, 24);
            this.button_Add.TabIndex = 19;
            this.button_Add.Text = "添加>>";
            this.button_Add.UseCustomerStyle = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // btn_searchFutures
            // 
            this.btn_searchFutures.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_searchFutures.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_searchFutures.Location = new System.Drawing.Point(18, 214);
            this.btn_searchFutures.Name = "btn_searchFutures";
            this.btn_searchFutures.Size = new System.Drawing.Size(80, 24);
            this.btn_searchFutures.TabIndex = 18;
            this.btn_searchFutures.Text = "期货查询";
            this.btn_searchFutures.UseCustomerStyle = true;
            this.btn_searchFutures.Visible = false;
            this.btn_searchFutures.Click += new System.EventHandler(this.btn_searchFutures_Click);
            // 
            // btn_searchStock
            // 
            this.btn_searchStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_searchStock.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_searchStock.Location = new System.Drawing.Point(18, 184);
            this.btn_searchStock.Name = "btn_searchStock";
            this.btn_searchStock.Size = new System.Drawing.Size(80, 24);
            this.btn_searchStock.TabIndex = 17;
            this.btn_searchStock.Text = "港股查询";
            this.btn_searchStock.UseCustomerStyle = true;
            this.btn_searchStock.Visible = false;
            this.btn_searchStock.Click += new System.EventHandler(this.btn_searchStock_Click);
            // 
            // btn_searchStockAM
            // 
            this.btn_searchStockAM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_searchStockAM.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_searchStockAM.Location = new System.Drawing.Point(18, 154);
            this.btn_searchStockAM.Name = "btn_searchStockAM";
            this.btn_searchStockAM.Size = new System.Drawing.Size(80, 24);
            this.btn_searchStockAM.TabIndex = 16;
            this.btn_searchStockAM.Text = "美股查询";
            this.btn_searchStockAM.UseCustomerStyle = true;
            this.btn_searchStockAM.Visible = false;
            this.btn_searchStockAM.Click += new System.EventHandler(this.btn_searchStockAM_Click);
            // 
            // button_selectOption
            // 
            this.button_selectOption.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_selectOption.Font = new System.Drawing.Font("宋体", 9F);
            this.button_selectOption.Location = new System.Drawing.Point(18, 124);
            this.button_selectOption.Margin = new System.Windows.Forms.Padding(0);
            this.button_selectOption.Name = "button_selectOption";
            this.button_selectOption.Size = new System.Drawing.Size(80, 24);
            this.button_selectOption.TabIndex = 15;
            this.button_selectOption.Text = "选择期权";
            this.button_selectOption.UseCustomerStyle = true;
            this.button_selectOption.Visible = false;
            this.button_selectOption.Click += new System.EventHandler(this.button_selectOption_Click);
            // 
            // panel_AddSelfDefine
            // 
            this.panel_AddSelfDefine.Controls.Add(this.panel2);
            this.panel_AddSelfDefine.Controls.Add(this.panel1);
            this.panel_AddSelfDefine.Controls.Add(this.panel_HeYueList);
            this.panel_AddSelfDefine.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_AddSelfDefine.Location = new System.Drawing.Point(0, 0);
            this.panel_AddSelfDefine.Name = "panel_AddSelfDefine";
            this.panel_AddSelfDefine.Size = new System.Drawing.Size(278, 509);
            this.panel_AddSelfDefine.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.treeView_HeYueList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(278, 404);
            this.panel2.TabIndex = 4;
            // 
            // treeView_HeYueList
            // 
            this.treeView_HeYueList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_HeYueList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView_HeYueList.Location = new System.Drawing.Point(0, 0);
            this.treeView_HeYueList.Name = "treeView_HeYueList";
            this.treeView_HeYueList.Size = new System.Drawing.Size(278, 404);
            this.treeView_HeYueList.TabIndex = 1;
            this.treeView_HeYueList.ContractNodeDoubleClick += new System.Action<object,BaseLib.StockInfo>(this.treeView_HeYueList_NodeMouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_quicksearch);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 438);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(278, 71);
            this.panel1.TabIndex = 3;
            // 
            // panel_quicksearch
            // 
            this.panel_quicksearch.Controls.Add(this.zdTextBox_searchCode);
            this.panel_quicksearch.Controls.Add(this.comboBox_ProductType_Complete);
            this.panel_quicksearch.Controls.Add(this.panel_buttons_button_quickSearch);
            this.panel_quicksearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_quicksearch.Location = new System.Drawing.Point(0, 6);
            this.panel_quicksearch.Name = "panel_quicksearch";
            this.panel_quicksearch.Size = new System.Drawing.Size(278, 24);
            this.panel_quicksearch.TabIndex = 9;
            // 
            // zdTextBox_searchCode
            // 
            this.zdTextBox_searchCode.Dock = System.Windows.Forms.DockStyle.Right;
            this.zdTextBox_searchCode.Location = new System.Drawing.Point(180, 0);
            this.zdTextBox_searchCode.Margin = new System.Windows.Forms.Padding(0);
            this.zdTextBox_searchCode.Name = "zdTextBox_searchCode";
            this.zdTextBox_searchCode.NeedResetSize = true;
            this.zdTextBox_searchCode.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zdTextBox_searchCode.Properties.Appearance.Options.UseFont = true;
            this.zdTextBox_searchCode.Properties.AutoHeight = false;
            this.zdTextBox_searchCode.Properties.NullText = "";
            this.zdTextBox_searchCode.Size = new System.Drawing.Size(98, 24);
            this.zdTextBox_searchCode.TabIndex = 66;
            this.zdTextBox_searchCode.Tag = "HK";
            this.zdTextBox_searchCode.TradeType = BaseLib.TradeType.None;
            this.zdTextBox_searchCode.UseCustomerStyle = true;
            this.zdTextBox_searchCode.ValueChanged += new System.Action<object,BaseLib.StockInfo>(this.zdTextBox_searchCode_ValueChanged);
            // 
            // comboBox_ProductType_Complete
            // 
            this.comboBox_ProductType_Complete.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBox_ProductType_Complete.IsNeedSetValue = true;
            this.comboBox_ProductType_Complete.Location = new System.Drawing.Point(66, 0);
            this.comboBox_ProductType_Complete.Name = "comboBox_ProductType_Complete";
            this.comboBox_ProductType_Complete.NeedResetSize = true;
            this.comboBox_ProductType_Complete.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ProductType_Complete.Properties.Appearance.Options.UseFont = true;
            this.comboBox_ProductType_Complete.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_ProductType_Complete.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_ProductType_Complete.Properties.AutoHeight = false;
            this.comboBox_ProductType_Complete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_ProductType_Complete.Properties.NullText = "";
            this.comboBox_ProductType_Complete.Size = new System.Drawing.Size(111, 24);
            this.comboBox_ProductType_Complete.TabIndex = 4;
            this.comboBox_ProductType_Complete.UseCustomerStyle = false;
            this.comboBox_ProductType_Complete.EditValueChanged += new System.EventHandler(this.comboBox_ProductType_Complete_SelectedIndexChanged);
            // 
            // panel_buttons_button_quickSearch
            // 
            this.panel_buttons_button_quickSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_buttons_button_quickSearch.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_buttons_button_quickSearch.Location = new System.Drawing.Point(0, 0);
            this.panel_buttons_button_quickSearch.Margin = new System.Windows.Forms.Padding(0);
            this.panel_buttons_button_quickSearch.Name = "panel_buttons_button_quickSearch";
            this.panel_buttons_button_quickSearch.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel_buttons_button_quickSearch.Size = new System.Drawing.Size(66, 24);
            this.panel_buttons_button_quickSearch.TabIndex = 3;
            this.panel_buttons_button_quickSearch.Text = "快速查询";
            this.panel_buttons_button_quickSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(278, 6);
            this.panel4.TabIndex = 8;
            // 
            // panel_HeYueList
            // 
            this.panel_HeYueList.Controls.Add(this.label_HeYueList);
            this.panel_HeYueList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_HeYueList.Location = new System.Drawing.Point(0, 0);
            this.panel_HeYueList.Name = "panel_HeYueList";
            this.panel_HeYueList.Size = new System.Drawing.Size(278, 34);
            this.panel_HeYueList.TabIndex = 2;
            // 
            // label_HeYueList
            // 
            this.label_HeYueList.AutoSize = true;
            this.label_HeYueList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_HeYueList.Location = new System.Drawing.Point(3, 10);
            this.label_HeYueList.Margin = new System.Windows.Forms.Padding(3);
            this.label_HeYueList.Name = "label_HeYueList";
            this.label_HeYueList.Size = new System.Drawing.Size(65, 12);
            this.label_HeYueList.TabIndex = 0;
            this.label_HeYueList.Text = "待选行情：";
            // 
            // FormSelectHeYue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(883, 509);
            this.Controls.Add(this.panel_selectHeYue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectHeYue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置自选行情显示";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectHeYue_FormClosing);
            this.Load += new System.EventHandler(this.FormSelectHeYue_Load);
            this.panel_selectHeYue.ResumeLayout(false);
            this.panel_listButton.ResumeLayout(false);
            this.panel_Contractlist.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Contractlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_Contractlist)).EndInit();
            this.panel_AddList.ResumeLayout(false);
            this.panel_AddList.PerformLayout();
            this.panel_AddButton.ResumeLayout(false);
            this.panel_AddSelfDefine.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_quicksearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zdTextBox_searchCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_ProductType_Complete.Properties)).EndInit();
            this.panel_HeYueList.ResumeLayout(false);
            this.panel_HeYueList.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_selectHeYue;
        private System.Windows.Forms.Panel panel_AddSelfDefine;
        private BaseLib.TelnoRio.Controls.ZDContractTreeList treeView_HeYueList;
        private System.Windows.Forms.Label label_HeYueList;
        private System.Windows.Forms.Panel panel_HeYueList;
        private System.Windows.Forms.Panel panel_AddButton;
        private System.Windows.Forms.Panel panel_Contractlist;
        private System.Windows.Forms.Panel panel_AddList;
        private System.Windows.Forms.Label label_AddList;
        private System.Windows.Forms.Panel panel_listButton;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_selectOption;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_searchStockAM;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_searchStock;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_searchFutures;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_Add;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_Del;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_DeleteAll;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Contractlist_up;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Contractlist_down;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Contractlist_top;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Contractlist_bottom;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Contractlist_OK;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Cancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label panel_buttons_button_quickSearch;
        private System.Windows.Forms.Panel panel_quicksearch;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_ProductType_Complete;
        private System.Windows.Forms.Panel panel4;
        private BaseLib.TelnoRio.Controls.ZDGridControl dataGridView_Contractlist;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_dataGridView_Contractlist;
        private BaseLib.TelnoRio.Controls.ZDAutoMatchTextEdit zdTextBox_searchCode;
    }
}
