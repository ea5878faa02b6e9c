namespace VelnoVik
{
    partial class FormMoneyTransfer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabPage_moneyList = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel_moneyList = new System.Windows.Forms.TableLayoutPanel();
            this.panel_List = new System.Windows.Forms.Panel();
            this.tabControl_moneyList = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.tabPage_futures = new DevExpress.XtraTab.XtraTabPage();
            this.dataGridView_Moneytlist = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGridView_Moneytlist = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.tabPage_stockHK = new DevExpress.XtraTab.XtraTabPage();
            this.dataGridView_moneyListStockHK = new BaseLib.TelnoRio.Controls.ZDGridControl();
            this.gv_dataGridView_moneyListStockHK = new BaseLib.TelnoRio.Controls.ZDGridView();
            this.panel_btn_moneyList = new System.Windows.Forms.Panel();
            this.btn_refresh = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.cmbTransferType_Transfer = new BaseLib.ZDComboBox();
            this.tabPage_transferAccount = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel_transferA = new System.Windows.Forms.TableLayoutPanel();
            this.txt_Notes_transferA = new BaseLib.TelnoRio.Controls.ZDMemoEdit();
            this.lbl_Into_zijin = new System.Windows.Forms.Label();
            this.lbl_Account_intoTransferA = new System.Windows.Forms.Label();
            this.lbl_Account_outTransferA = new System.Windows.Forms.Label();
            this.lbl_type_intoTransferA = new System.Windows.Forms.Label();
            this.lbl_type_outTransferA = new System.Windows.Forms.Label();
            this.lbl_transferAMsg = new System.Windows.Forms.Label();
            this.lbl_out_zijin = new System.Windows.Forms.Label();
            this.panel_btn_transferA = new System.Windows.Forms.Panel();
            this.btn_Application_transferA = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.lbl_Uppercase_transferA = new System.Windows.Forms.Label();
            this.lbl_Notes_transferA = new System.Windows.Forms.Label();
            this.cmbCategories_intoTransferA = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.cmb_Account_intoTransferA = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.txt_Into_zijin = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.cmb_Account_outTransferA = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lbl_type_outTransferAValue = new System.Windows.Forms.Label();
            this.lbl_zijinUpper = new System.Windows.Forms.Label();
            this.lbl_out_zijinValue = new System.Windows.Forms.Label();
            this.cmbCategories_outTransferA = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.tabControl_MoneyApply = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.tabPage_moneyList.SuspendLayout();
            this.tableLayoutPanel_moneyList.SuspendLayout();
            this.panel_List.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_moneyList)).BeginInit();
            this.tabControl_moneyList.SuspendLayout();
            this.tabPage_futures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Moneytlist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_Moneytlist)).BeginInit();
            this.tabPage_stockHK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_moneyListStockHK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_moneyListStockHK)).BeginInit();
            this.panel_btn_moneyList.SuspendLayout();
            this.tabPage_transferAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel_transferA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Notes_transferA.Properties)).BeginInit();
            this.panel_btn_transferA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCategories_intoTransferA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Account_intoTransferA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Into_zijin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Account_outTransferA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCategories_outTransferA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_MoneyApply)).BeginInit();
            this.tabControl_MoneyApply.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage_moneyList
            // 
            this.tabPage_moneyList.Controls.Add(this.tableLayoutPanel_moneyList);
            this.tabPage_moneyList.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_moneyList.Name = "tabPage_moneyList";
            this.tabPage_moneyList.Size = new System.Drawing.Size(849, 470);
            this.tabPage_moneyList.Text = "出入金一览";
            // 
            // tableLayoutPanel_moneyList
            // 
            this.tableLayoutPanel_moneyList.ColumnCount = 1;
            this.tableLayoutPanel_moneyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_moneyList.Controls.Add(this.panel_List, 0, 0);
            this.tableLayoutPanel_moneyList.Controls.Add(this.panel_btn_moneyList, 0, 1);
            this.tableLayoutPanel_moneyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_moneyList.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_moneyList.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_moneyList.Name = "tableLayoutPanel_moneyList";
            this.tableLayoutPanel_moneyList.RowCount = 2;
            this.tableLayoutPanel_moneyList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_moneyList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel_moneyList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel_moneyList.Size = new System.Drawing.Size(849, 470);
            this.tableLayoutPanel_moneyList.TabIndex = 2;
            // 
            // panel_List
            // 
            this.panel_List.Controls.Add(this.tabControl_moneyList);
            this.panel_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_List.Location = new System.Drawing.Point(0, 0);
            this.panel_List.Margin = new System.Windows.Forms.Padding(0);
            this.panel_List.Name = "panel_List";
            this.panel_List.Size = new System.Drawing.Size(853, 418);
            this.panel_List.TabIndex = 0;
            // 
            // tabControl_moneyList
            // 
            this.tabControl_moneyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_moneyList.Location = new System.Drawing.Point(0, 0);
            this.tabControl_moneyList.Name = "tabControl_moneyList";
            this.tabControl_moneyList.SelectedTabPage = this.tabPage_futures;
            this.tabControl_moneyList.Size = new System.Drawing.Size(853, 418);
            this.tabControl_moneyList.TabIndex = 3;
            this.tabControl_moneyList.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_futures,
            this.tabPage_stockHK});
            this.tabControl_moneyList.UseCustomerStyle = false;
            this.tabControl_moneyList.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_moneyList_SelectedIndexChanged);
            // 
            // tabPage_futures
            // 
            this.tabPage_futures.Appearance.PageClient.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tabPage_futures.Appearance.PageClient.Options.UseBackColor = true;
            this.tabPage_futures.Controls.Add(this.dataGridView_Moneytlist);
            this.tabPage_futures.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_futures.Name = "tabPage_futures";
            this.tabPage_futures.Size = new System.Drawing.Size(847, 389);
            this.tabPage_futures.Text = "期货";
            // 
            // dataGridView_Moneytlist
            // 
            this.dataGridView_Moneytlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Moneytlist.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_Moneytlist.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGridView_Moneytlist.MainView = this.gv_dataGridView_Moneytlist;
            this.dataGridView_Moneytlist.Name = "dataGridView_Moneytlist";
            this.dataGridView_Moneytlist.Size = new System.Drawing.Size(847, 389);
            this.dataGridView_Moneytlist.TabIndex = 0;
            this.dataGridView_Moneytlist.UseCustomerStyle = true;
            this.dataGridView_Moneytlist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGridView_Moneytlist});
            // 
            // gv_dataGridView_Moneytlist
            // 
            this.gv_dataGridView_Moneytlist.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGridView_Moneytlist.GridControl = this.dataGridView_Moneytlist;
            this.gv_dataGridView_Moneytlist.Name = "gv_dataGridView_Moneytlist";
            this.gv_dataGridView_Moneytlist.strFilePath = null;
            // 
            // tabPage_stockHK
            // 
            this.tabPage_stockHK.Controls.Add(this.dataGridView_moneyListStockHK);
            this.tabPage_stockHK.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_stockHK.Name = "tabPage_stockHK";
            this.tabPage_stockHK.Size = new System.Drawing.Size(847, 389);
            this.tabPage_stockHK.Text = "港股";
            // 
            // dataGridView_moneyListStockHK
            // 
            this.dataGridView_moneyListStockHK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_moneyListStockHK.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_moneyListStockHK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGridView_moneyListStockHK.MainView = this.gv_dataGridView_moneyListStockHK;
            this.dataGridView_moneyListStockHK.Name = "dataGridView_moneyListStockHK";
            this.dataGridView_moneyListStockHK.Size = new System.Drawing.Size(847, 389);
            this.dataGridView_moneyListStockHK.TabIndex = 0;
            this.dataGridView_moneyListStockHK.UseCustomerStyle = true;
            this.dataGridView_moneyListStockHK.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_dataGridView_moneyListStockHK});
            // 
            // gv_dataGridView_moneyListStockHK
            // 
            this.gv_dataGridView_moneyListStockHK.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gv_dataGridView_moneyListStockHK.GridControl = this.dataGridView_moneyListStockHK;
            this.gv_dataGridView_moneyListStockHK.Name = "gv_dataGridView_moneyListStockHK";
            this.gv_dataGridView_moneyListStockHK.strFilePath = null;
            // 
            // panel_btn_moneyList
            // 
            this.panel_btn_moneyList.Controls.Add(this.btn_refresh);
            this.panel_btn_moneyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_btn_moneyList.Location = new System.Drawing.Point(3, 421);
            this.panel_btn_moneyList.Name = "panel_btn_moneyList";
            this.panel_btn_moneyList.Size = new System.Drawing.Size(847, 46);
            this.panel_btn_moneyList.TabIndex = 1;
            // 
            // btn_refresh
            // 
            this.btn_refresh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_refresh.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_refresh.Location = new System.Drawing.Point(369, 5);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(80, 28);
            this.btn_refresh.TabIndex = 0;
            this.btn_refresh.Text = "刷 新";
            this.btn_refresh.UseCustomerStyle = true;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // cmbTransferType_Transfer
            // 
            this.cmbTransferType_Transfer.arc = 4;
            this.cmbTransferType_Transfer.BackColor = System.Drawing.Color.White;
            this.cmbTransferType_Transfer.Color1 = System.Drawing.Color.White;
            this.cmbTransferType_Transfer.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbTransferType_Transfer.Color3 = System.Drawing.Color.White;
            this.cmbTransferType_Transfer.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbTransferType_Transfer.ColorBorder = System.Drawing.Color.White;
            this.cmbTransferType_Transfer.ColorDropButton = System.Drawing.Color.White;
            this.cmbTransferType_Transfer.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbTransferType_Transfer.DropDownHeight = 200;
            this.cmbTransferType_Transfer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransferType_Transfer.DropDownWidth = 73;
            this.cmbTransferType_Transfer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbTransferType_Transfer.IsDroppedDown = false;
            this.cmbTransferType_Transfer.Location = new System.Drawing.Point(708, 3);
            this.cmbTransferType_Transfer.Margin = new System.Windows.Forms.Padding(0);
            this.cmbTransferType_Transfer.MaxDropDownItems = 8;
            this.cmbTransferType_Transfer.Name = "cmbTransferType_Transfer";
            this.cmbTransferType_Transfer.ReadOnly = false;
            this.cmbTransferType_Transfer.SelectedIndex = -1;
            this.cmbTransferType_Transfer.SelectedItem = null;
            this.cmbTransferType_Transfer.Size = new System.Drawing.Size(73, 26);
            this.cmbTransferType_Transfer.Soreted = false;
            this.cmbTransferType_Transfer.TabIndex = 34;
            // 
            // tabPage_transferAccount
            // 
            this.tabPage_transferAccount.Controls.Add(this.panelControl1);
            this.tabPage_transferAccount.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_transferAccount.Name = "tabPage_transferAccount";
            this.tabPage_transferAccount.Size = new System.Drawing.Size(849, 470);
            this.tabPage_transferAccount.Text = "资金调拨";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tableLayoutPanel_transferA);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(849, 470);
            this.panelControl1.TabIndex = 3;
            // 
            // tableLayoutPanel_transferA
            // 
            this.tableLayoutPanel_transferA.ColumnCount = 7;
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tableLayoutPanel_transferA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel_transferA.Controls.Add(this.txt_Notes_transferA, 2, 8);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_Into_zijin, 1, 5);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_Account_intoTransferA, 1, 3);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_Account_outTransferA, 4, 3);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_type_intoTransferA, 1, 1);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_type_outTransferA, 4, 1);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_transferAMsg, 0, 0);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_out_zijin, 4, 5);
            this.tableLayoutPanel_transferA.Controls.Add(this.panel_btn_transferA, 0, 10);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_Uppercase_transferA, 1, 7);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_Notes_transferA, 1, 8);
            this.tableLayoutPanel_transferA.Controls.Add(this.cmbCategories_intoTransferA, 2, 1);
            this.tableLayoutPanel_transferA.Controls.Add(this.cmb_Account_intoTransferA, 2, 3);
            this.tableLayoutPanel_transferA.Controls.Add(this.txt_Into_zijin, 2, 5);
            this.tableLayoutPanel_transferA.Controls.Add(this.cmb_Account_outTransferA, 5, 3);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_type_outTransferAValue, 5, 1);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_zijinUpper, 2, 7);
            this.tableLayoutPanel_transferA.Controls.Add(this.lbl_out_zijinValue, 5, 5);
            this.tableLayoutPanel_transferA.Controls.Add(this.cmbCategories_outTransferA, 6, 1);
            this.tableLayoutPanel_transferA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_transferA.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_transferA.Name = "tableLayoutPanel_transferA";
            this.tableLayoutPanel_transferA.RowCount = 11;
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel_transferA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel_transferA.Size = new System.Drawing.Size(849, 470);
            this.tableLayoutPanel_transferA.TabIndex = 2;
            // 
            // txt_Notes_transferA
            // 
            this.tableLayoutPanel_transferA.SetColumnSpan(this.txt_Notes_transferA, 4);
            this.txt_Notes_transferA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Notes_transferA.Location = new System.Drawing.Point(186, 149);
            this.txt_Notes_transferA.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Notes_transferA.Name = "txt_Notes_transferA";
            this.txt_Notes_transferA.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Notes_transferA.Properties.Appearance.Options.UseFont = true;
            this.txt_Notes_transferA.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_Notes_transferA.Size = new System.Drawing.Size(575, 56);
            this.txt_Notes_transferA.TabIndex = 43;
            this.txt_Notes_transferA.UseCustomerStyle = true;
            this.txt_Notes_transferA.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Notes_transferA_KeyUp);
            // 
            // lbl_Into_zijin
            // 
            this.lbl_Into_zijin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Into_zijin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Into_zijin.Location = new System.Drawing.Point(43, 95);
            this.lbl_Into_zijin.Name = "lbl_Into_zijin";
            this.lbl_Into_zijin.Size = new System.Drawing.Size(140, 24);
            this.lbl_Into_zijin.TabIndex = 16;
            this.lbl_Into_zijin.Text = "调入资金额度";
            this.lbl_Into_zijin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Account_intoTransferA
            // 
            this.lbl_Account_intoTransferA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Account_intoTransferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Account_intoTransferA.Location = new System.Drawing.Point(43, 65);
            this.lbl_Account_intoTransferA.Name = "lbl_Account_intoTransferA";
            this.lbl_Account_intoTransferA.Size = new System.Drawing.Size(140, 24);
            this.lbl_Account_intoTransferA.TabIndex = 0;
            this.lbl_Account_intoTransferA.Text = "调入币种帐户";
            this.lbl_Account_intoTransferA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Account_outTransferA
            // 
            this.lbl_Account_outTransferA.AutoSize = true;
            this.lbl_Account_outTransferA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Account_outTransferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Account_outTransferA.Location = new System.Drawing.Point(408, 65);
            this.lbl_Account_outTransferA.Name = "lbl_Account_outTransferA";
            this.lbl_Account_outTransferA.Size = new System.Drawing.Size(140, 24);
            this.lbl_Account_outTransferA.TabIndex = 6;
            this.lbl_Account_outTransferA.Text = "调出币种帐户";
            this.lbl_Account_outTransferA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_type_intoTransferA
            // 
            this.lbl_type_intoTransferA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_type_intoTransferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_type_intoTransferA.Location = new System.Drawing.Point(43, 35);
            this.lbl_type_intoTransferA.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbl_type_intoTransferA.Name = "lbl_type_intoTransferA";
            this.lbl_type_intoTransferA.Size = new System.Drawing.Size(143, 24);
            this.lbl_type_intoTransferA.TabIndex = 11;
            this.lbl_type_intoTransferA.Text = "调入资金账户类别";
            this.lbl_type_intoTransferA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_type_outTransferA
            // 
            this.lbl_type_outTransferA.AutoSize = true;
            this.lbl_type_outTransferA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_type_outTransferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_type_outTransferA.Location = new System.Drawing.Point(408, 35);
            this.lbl_type_outTransferA.Name = "lbl_type_outTransferA";
            this.lbl_type_outTransferA.Size = new System.Drawing.Size(140, 24);
            this.lbl_type_outTransferA.TabIndex = 12;
            this.lbl_type_outTransferA.Text = "调出资金账户类别";
            this.lbl_type_outTransferA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_transferAMsg
            // 
            this.lbl_transferAMsg.AutoSize = true;
            this.tableLayoutPanel_transferA.SetColumnSpan(this.lbl_transferAMsg, 7);
            this.lbl_transferAMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_transferAMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_transferAMsg.ForeColor = System.Drawing.Color.Red;
            this.lbl_transferAMsg.Location = new System.Drawing.Point(3, 0);
            this.lbl_transferAMsg.Name = "lbl_transferAMsg";
            this.lbl_transferAMsg.Size = new System.Drawing.Size(895, 35);
            this.lbl_transferAMsg.TabIndex = 15;
            this.lbl_transferAMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_out_zijin
            // 
            this.lbl_out_zijin.AutoSize = true;
            this.lbl_out_zijin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_out_zijin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_out_zijin.Location = new System.Drawing.Point(408, 95);
            this.lbl_out_zijin.Name = "lbl_out_zijin";
            this.lbl_out_zijin.Size = new System.Drawing.Size(140, 24);
            this.lbl_out_zijin.TabIndex = 18;
            this.lbl_out_zijin.Text = "调出账户可取资金";
            this.lbl_out_zijin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_btn_transferA
            // 
            this.tableLayoutPanel_transferA.SetColumnSpan(this.panel_btn_transferA, 7);
            this.panel_btn_transferA.Controls.Add(this.btn_Application_transferA);
            this.panel_btn_transferA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_btn_transferA.Location = new System.Drawing.Point(3, 236);
            this.panel_btn_transferA.Name = "panel_btn_transferA";
            this.panel_btn_transferA.Size = new System.Drawing.Size(895, 231);
            this.panel_btn_transferA.TabIndex = 20;
            // 
            // btn_Application_transferA
            // 
            this.btn_Application_transferA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Application_transferA.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Application_transferA.Location = new System.Drawing.Point(377, 12);
            this.btn_Application_transferA.Name = "btn_Application_transferA";
            this.btn_Application_transferA.Size = new System.Drawing.Size(80, 28);
            this.btn_Application_transferA.TabIndex = 0;
            this.btn_Application_transferA.Text = "调拨申请";
            this.btn_Application_transferA.UseCustomerStyle = true;
            this.btn_Application_transferA.Click += new System.EventHandler(this.btn_Application_transferA_Click);
            // 
            // lbl_Uppercase_transferA
            // 
            this.lbl_Uppercase_transferA.AutoSize = true;
            this.lbl_Uppercase_transferA.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Uppercase_transferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Uppercase_transferA.Location = new System.Drawing.Point(43, 125);
            this.lbl_Uppercase_transferA.Name = "lbl_Uppercase_transferA";
            this.lbl_Uppercase_transferA.Size = new System.Drawing.Size(53, 24);
            this.lbl_Uppercase_transferA.TabIndex = 25;
            this.lbl_Uppercase_transferA.Text = "（大写）";
            this.lbl_Uppercase_transferA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Uppercase_transferA.Visible = false;
            // 
            // lbl_Notes_transferA
            // 
            this.lbl_Notes_transferA.AutoSize = true;
            this.lbl_Notes_transferA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Notes_transferA.Location = new System.Drawing.Point(43, 149);
            this.lbl_Notes_transferA.Name = "lbl_Notes_transferA";
            this.lbl_Notes_transferA.Size = new System.Drawing.Size(29, 12);
            this.lbl_Notes_transferA.TabIndex = 31;
            this.lbl_Notes_transferA.Text = "备注";
            this.lbl_Notes_transferA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCategories_intoTransferA
            // 
            this.cmbCategories_intoTransferA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCategories_intoTransferA.IsNeedSetValue = true;
            this.cmbCategories_intoTransferA.Location = new System.Drawing.Point(186, 35);
            this.cmbCategories_intoTransferA.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCategories_intoTransferA.Name = "cmbCategories_intoTransferA";
            this.cmbCategories_intoTransferA.NeedResetSize = true;
            this.cmbCategories_intoTransferA.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCategories_intoTransferA.Properties.Appearance.Options.UseFont = true;
            this.cmbCategories_intoTransferA.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCategories_intoTransferA.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbCategories_intoTransferA.Properties.AutoHeight = false;
            this.cmbCategories_intoTransferA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCategories_intoTransferA.Properties.NullText = "";
            this.cmbCategories_intoTransferA.Size = new System.Drawing.Size(210, 24);
            this.cmbCategories_intoTransferA.TabIndex = 32;
            this.cmbCategories_intoTransferA.UseCustomerStyle = true;
            this.cmbCategories_intoTransferA.EditValueChanged += new System.EventHandler(this.cmbCategories_intoTransferA_SelectedIndexChanged);
            // 
            // cmb_Account_intoTransferA
            // 
            this.cmb_Account_intoTransferA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmb_Account_intoTransferA.IsNeedSetValue = true;
            this.cmb_Account_intoTransferA.Location = new System.Drawing.Point(186, 65);
            this.cmb_Account_intoTransferA.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_Account_intoTransferA.Name = "cmb_Account_intoTransferA";
            this.cmb_Account_intoTransferA.NeedResetSize = true;
            this.cmb_Account_intoTransferA.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Account_intoTransferA.Properties.Appearance.Options.UseFont = true;
            this.cmb_Account_intoTransferA.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Account_intoTransferA.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmb_Account_intoTransferA.Properties.AutoHeight = false;
            this.cmb_Account_intoTransferA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_Account_intoTransferA.Properties.NullText = "";
            this.cmb_Account_intoTransferA.Size = new System.Drawing.Size(210, 24);
            this.cmb_Account_intoTransferA.TabIndex = 33;
            this.cmb_Account_intoTransferA.UseCustomerStyle = false;
            this.cmb_Account_intoTransferA.EditValueChanged += new System.EventHandler(this.cmb_Account_intoTransferA_SelectedIndexChanged);
            // 
            // txt_Into_zijin
            // 
            this.txt_Into_zijin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Into_zijin.Location = new System.Drawing.Point(186, 95);
            this.txt_Into_zijin.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Into_zijin.Name = "txt_Into_zijin";
            this.txt_Into_zijin.NeedResetSize = true;
            this.txt_Into_zijin.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Into_zijin.Properties.Appearance.Options.UseFont = true;
            this.txt_Into_zijin.Properties.AutoHeight = false;
            this.txt_Into_zijin.Size = new System.Drawing.Size(210, 24);
            this.txt_Into_zijin.TabIndex = 34;
            this.txt_Into_zijin.UseCustomerStyle = false;
            this.txt_Into_zijin.Enter += new System.EventHandler(this.txt_Into_zijin_Enter);
            this.txt_Into_zijin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Into_zijin_KeyUp);
            this.txt_Into_zijin.Leave += new System.EventHandler(this.txt_Into_zijin_Leave);
            // 
            // cmb_Account_outTransferA
            // 
            this.cmb_Account_outTransferA.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmb_Account_outTransferA.IsNeedSetValue = true;
            this.cmb_Account_outTransferA.Location = new System.Drawing.Point(551, 65);
            this.cmb_Account_outTransferA.Margin = new System.Windows.Forms.Padding(0);
            this.cmb_Account_outTransferA.Name = "cmb_Account_outTransferA";
            this.cmb_Account_outTransferA.NeedResetSize = true;
            this.cmb_Account_outTransferA.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Account_outTransferA.Properties.Appearance.Options.UseFont = true;
            this.cmb_Account_outTransferA.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Account_outTransferA.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmb_Account_outTransferA.Properties.AutoHeight = false;
            this.cmb_Account_outTransferA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_Account_outTransferA.Properties.NullText = "";
            this.cmb_Account_outTransferA.Size = new System.Drawing.Size(210, 24);
            this.cmb_Account_outTransferA.TabIndex = 39;
            this.cmb_Account_outTransferA.UseCustomerStyle = false;
            this.cmb_Account_outTransferA.EditValueChanged += new System.EventHandler(this.cmb_Account_outTransferA_SelectedIndexChanged);
            // 
            // lbl_type_outTransferAValue
            // 
            this.lbl_type_outTransferAValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_type_outTransferAValue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_type_outTransferAValue.Location = new System.Drawing.Point(551, 35);
            this.lbl_type_outTransferAValue.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_type_outTransferAValue.Name = "lbl_type_outTransferAValue";
            this.lbl_type_outTransferAValue.Size = new System.Drawing.Size(206, 24);
            this.lbl_type_outTransferAValue.TabIndex = 40;
            this.lbl_type_outTransferAValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_zijinUpper
            // 
            this.tableLayoutPanel_transferA.SetColumnSpan(this.lbl_zijinUpper, 5);
            this.lbl_zijinUpper.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_zijinUpper.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_zijinUpper.Location = new System.Drawing.Point(186, 125);
            this.lbl_zijinUpper.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_zijinUpper.Name = "lbl_zijinUpper";
            this.lbl_zijinUpper.Size = new System.Drawing.Size(586, 24);
            this.lbl_zijinUpper.TabIndex = 41;
            this.lbl_zijinUpper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_out_zijinValue
            // 
            this.lbl_out_zijinValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_out_zijinValue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_out_zijinValue.Location = new System.Drawing.Point(551, 95);
            this.lbl_out_zijinValue.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_out_zijinValue.Name = "lbl_out_zijinValue";
            this.lbl_out_zijinValue.Size = new System.Drawing.Size(206, 24);
            this.lbl_out_zijinValue.TabIndex = 42;
            this.lbl_out_zijinValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCategories_outTransferA
            // 
            this.cmbCategories_outTransferA.IsNeedSetValue = true;
            this.cmbCategories_outTransferA.Location = new System.Drawing.Point(761, 35);
            this.cmbCategories_outTransferA.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCategories_outTransferA.Name = "cmbCategories_outTransferA";
            this.cmbCategories_outTransferA.NeedResetSize = true;
            this.cmbCategories_outTransferA.Properties.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCategories_outTransferA.Properties.Appearance.Options.UseFont = true;
            this.cmbCategories_outTransferA.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbCategories_outTransferA.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbCategories_outTransferA.Properties.NullText = "";
            this.cmbCategories_outTransferA.Size = new System.Drawing.Size(140, 20);
            this.cmbCategories_outTransferA.TabIndex = 38;
            this.cmbCategories_outTransferA.UseCustomerStyle = false;
            this.cmbCategories_outTransferA.Visible = false;
            this.cmbCategories_outTransferA.EditValueChanged += new System.EventHandler(this.cmbCategories_outTransferA_SelectedIndexChanged);
            // 
            // tabControl_MoneyApply
            // 
            this.tabControl_MoneyApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_MoneyApply.Location = new System.Drawing.Point(0, 0);
            this.tabControl_MoneyApply.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl_MoneyApply.Name = "tabControl_MoneyApply";
            this.tabControl_MoneyApply.SelectedTabPage = this.tabPage_moneyList;
            this.tabControl_MoneyApply.Size = new System.Drawing.Size(855, 499);
            this.tabControl_MoneyApply.TabIndex = 2;
            this.tabControl_MoneyApply.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage_moneyList,
            this.tabPage_transferAccount});
            this.tabControl_MoneyApply.UseCustomerStyle = false;
            this.tabControl_MoneyApply.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_MoneyApply_SelectedIndexChanged);
            this.tabControl_MoneyApply.Selecting += new DevExpress.XtraTab.TabPageCancelEventHandler(this.tabControl_MoneyApply_Selecting);
            // 
            // FormMoneyTransfer
            // 
            this.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(855, 499);
            this.Controls.Add(this.tabControl_MoneyApply);
            this.Controls.Add(this.cmbTransferType_Transfer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMoneyTransfer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "出入金管理";
            this.UseCustomerStyle = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMoneyApply_FormClosing);
            this.Load += new System.EventHandler(this.FormMoneyApply_Load);
            this.tabPage_moneyList.ResumeLayout(false);
            this.tableLayoutPanel_moneyList.ResumeLayout(false);
            this.panel_List.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_moneyList)).EndInit();
            this.tabControl_moneyList.ResumeLayout(false);
            this.tabPage_futures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Moneytlist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_Moneytlist)).EndInit();
            this.tabPage_stockHK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_moneyListStockHK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_dataGridView_moneyListStockHK)).EndInit();
            this.panel_btn_moneyList.ResumeLayout(false);
            this.tabPage_transferAccount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tableLayoutPanel_transferA.ResumeLayout(false);
            this.tableLayoutPanel_transferA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Notes_transferA.Properties)).EndInit();
            this.panel_btn_transferA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbCategories_intoTransferA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Account_intoTransferA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Into_zijin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Account_outTransferA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCategories_outTransferA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl_MoneyApply)).EndInit();
            this.tabControl_MoneyApply.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabPage tabPage_moneyList;
        private DevExpress.XtraTab.XtraTabPage tabPage_transferAccount;
        private System.Windows.Forms.Panel panel_List;
        private System.Windows.Forms.Panel panel_btn_moneyList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_moneyList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_transferA;
        private System.Windows.Forms.Label lbl_Account_intoTransferA;
        private System.Windows.Forms.Label lbl_Account_outTransferA;
        private System.Windows.Forms.Label lbl_type_intoTransferA;
        private System.Windows.Forms.Label lbl_type_outTransferA;
        private System.Windows.Forms.Label lbl_transferAMsg;
        private System.Windows.Forms.Label lbl_Into_zijin;
        private System.Windows.Forms.Label lbl_out_zijin;
        private System.Windows.Forms.Panel panel_btn_transferA;
        private System.Windows.Forms.Label lbl_Uppercase_transferA;
        private System.Windows.Forms.Label lbl_Notes_transferA;
        private DevExpress.XtraTab.XtraTabPage tabPage_futures;
        private DevExpress.XtraTab.XtraTabPage tabPage_stockHK;
        private BaseLib.TelnoRio.Controls.ZDTabControl tabControl_MoneyApply;
        private BaseLib.TelnoRio.Controls.ZDTabControl tabControl_moneyList;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_refresh;
        private BaseLib.ZDComboBox cmbTransferType_Transfer;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmbCategories_intoTransferA;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmb_Account_intoTransferA;
        private BaseLib.TelnoRio.Controls.ZDTextEdit txt_Into_zijin;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton btn_Application_transferA;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmbCategories_outTransferA;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit cmb_Account_outTransferA;
        private System.Windows.Forms.Label lbl_type_outTransferAValue;
        private System.Windows.Forms.Label lbl_zijinUpper;
        private System.Windows.Forms.Label lbl_out_zijinValue;
        private BaseLib.TelnoRio.Controls.ZDMemoEdit txt_Notes_transferA;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private BaseLib.TelnoRio.Controls.ZDGridControl dataGridView_Moneytlist;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_dataGridView_Moneytlist;
        private BaseLib.TelnoRio.Controls.ZDGridControl dataGridView_moneyListStockHK;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_dataGridView_moneyListStockHK;
    }
}
