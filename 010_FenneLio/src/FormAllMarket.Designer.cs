using BaseLib.TelnoRio.Controls;

namespace FenneLio
{
    partial class FormAllMarket
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            BaseLib.TelnoRio.Controls.MenuControlColorTable menuControlColorTable1 = new BaseLib.TelnoRio.Controls.MenuControlColorTable();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            BaseLib.TelnoRio.Controls.MenuControlColorTable menuControlColorTable2 = new BaseLib.TelnoRio.Controls.MenuControlColorTable();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            BaseLib.TelnoRio.Controls.MenuControlColorTable menuControlColorTable3 = new BaseLib.TelnoRio.Controls.MenuControlColorTable();
            BaseLib.TelnoRio.Controls.MenuControlColorTable menuControlColorTable4 = new BaseLib.TelnoRio.Controls.MenuControlColorTable();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            BaseLib.TelnoRio.Controls.MenuControlColorTable menuControlColorTable5 = new BaseLib.TelnoRio.Controls.MenuControlColorTable();
            BaseLib.TelnoRio.Controls.MenuControlColorTable menuControlColorTable6 = new BaseLib.TelnoRio.Controls.MenuControlColorTable();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            BaseLib.TelnoRio.Controls.MenuControlColorTable menuControlColorTable7 = new BaseLib.TelnoRio.Controls.MenuControlColorTable();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAllMarket));
            this.tabMarket = new BaseLib.TelnoRio.Controls.ZDTabControl();
            this.MarketSelf = new DevExpress.XtraTab.XtraTabPage();
            this.pnlMainSM = new System.Windows.Forms.Panel();
            this.zdMarketGridViewContainer1 = new BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer();
            this.dgvSM = new BaseLib.TelnoRio.Controls.ZDMarketGridView();
            this.btnSelfmarket = new BaseLib.TelnoRio.Controls.ZDButton();
            this.pnlLinkSM = new System.Windows.Forms.Panel();
            this.label_Self = new System.Windows.Forms.Label();
            this.btnRegMarketSM = new BaseLib.ZDButton();
            this.tabSM = new BaseLib.TelnoRio.Controls.ZDMenuItemControl();
            this.MarketStockHA = new DevExpress.XtraTab.XtraTabPage();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlDgvHA = new BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer();
            this.dataGrid_HangQing = new BaseLib.TelnoRio.Controls.ZDMarketGridView();
            this.pnlLinkHA = new System.Windows.Forms.Panel();
            this.label_StockHA = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.btnRegMarketHA = new BaseLib.TelnoRio.Controls.ZDButton();
            this.tabHA = new BaseLib.TelnoRio.Controls.ZDMenuItemControl();
            this.pnlNewStock = new System.Windows.Forms.Panel();
            this.btnNewStock = new BaseLib.ZDButton();
            this.MarketFutures = new DevExpress.XtraTab.XtraTabPage();
            this.pnlMainFutures = new System.Windows.Forms.Panel();
            this.pnlDgvFutures = new BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer();
            this.dgvFutures = new BaseLib.TelnoRio.Controls.ZDMarketGridView();
            this.tabFoodFutures = new BaseLib.TelnoRio.Controls.ZDMenuItemControl();
            this.pnlLinkFutures = new System.Windows.Forms.Panel();
            this.label_Futures = new BaseLib.TelnoRio.Controls.ZDLabelControl();
            this.btnRegMarketFutures = new BaseLib.TelnoRio.Controls.ZDButton();
            this.tabFutures = new BaseLib.TelnoRio.Controls.ZDMenuItemControl();
            this.MarketInnerFutures = new DevExpress.XtraTab.XtraTabPage();
            this.pnlMainFCN = new System.Windows.Forms.Panel();
            this.pnlDgvFCN = new BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer();
            this.dgvFCN = new BaseLib.TelnoRio.Controls.ZDMarketGridView();
            this.pnlLinkFCN = new System.Windows.Forms.Panel();
            this.label_InnerFutures = new System.Windows.Forms.Label();
            this.btnRegMarketFCN = new BaseLib.ZDButton();
            this.tabFCN = new BaseLib.TelnoRio.Controls.ZDMenuItemControl();
            this.tabFoodFCN = new BaseLib.TelnoRio.Controls.ZDMenuItemControl();
            this.MarketSpotGold = new DevExpress.XtraTab.XtraTabPage();
            this.pnlMainSpot = new System.Windows.Forms.Panel();
            this.pnlDgvSpot = new System.Windows.Forms.Panel();
            this.dgvSpot = new BaseLib.TelnoRio.Controls.ZDMarketGridView();
            this.pnlLinkSpot = new System.Windows.Forms.Panel();
            this.label_SpotGold = new System.Windows.Forms.Label();
            this.btnRegMarketSpot = new BaseLib.ZDButton();
            this.tabSpot = new BaseLib.TelnoRio.Controls.ZDMenuItemControl();
            this.MarketOption = new DevExpress.XtraTab.XtraTabPage();
            this.ZDOptionInfo = new ZDOptionCtrl();
            this.MarketNXZ = new DevExpress.XtraTab.XtraTabPage();
            this.pnlWolun = new System.Windows.Forms.Panel();
            this.pnlDgvWolun = new BaseLib.TelnoRio.Controls.ZDMarketGridViewContainer();
            this.dgvWolun = new BaseLib.TelnoRio.Controls.ZDMarketGridView();
            this.pnlSearchCondition = new BaseLib.PanelWithCustomBorder();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.btnSearch = new BaseLib.TelnoRio.Controls.ZDButton();
            this.btnResetSearch = new BaseLib.TelnoRio.Controls.ZDButton();
            this.btnCloseSearch = new BaseLib.TelnoRio.Controls.ZDButton();
            this.panel12 = new System.Windows.Forms.Panel();
            this.pnlTotalNumber = new System.Windows.Forms.Panel();
            this.txtTotalNumberEnd = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.lblTotalNumberTo = new System.Windows.Forms.Label();
            this.txtTotalNumberStart = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.lblTotalNumber = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.pnlReceivePrice = new System.Windows.Forms.Panel();
            this.txtReceivePriceEnd = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.lblReceivePriceTo = new System.Windows.Forms.Label();
            this.txtReceivePriceStart = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.lblReceivePrice = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.pnlStrikeRate = new System.Windows.Forms.Panel();
            this.txtStrikeRateEnd = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.lblStrikeRateTo = new System.Windows.Forms.Label();
            this.txtStrikeRateStart = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.lblStrikeRate = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.pnlStrikePrice = new System.Windows.Forms.Panel();
            this.txtStrikePriceEnd = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.lblStrikePriceTo = new System.Windows.Forms.Label();
            this.txtStrikePriceStart = new BaseLib.TelnoRio.Controls.ZDTextEdit();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.pnlEndDate = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbEndDate = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pnlPublisher = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbPublisher = new BaseLib.TelnoRio.Controls.ZDComboBoxEdit();
            this.lblPublisher = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pnlType = new System.Windows.Forms.Panel();
            this.chkType4 = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.chkType3 = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.chkType2 = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.chkType1 = new BaseLib.TelnoRio.Controls.ZDCheckEdit();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlStockCode = new System.Windows.Forms.Panel();
            this.txtStockCode = new BaseLib.TelnoRio.Controls.ZDAutoMatchTextEdit();
            this.lblSearchHint = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlexchange = new System.Windows.Forms.Panel();
            this.comboBox_exchange_WLNXZ = new BaseLib.TelnoRio.Controls.ZDLookUpEdit();
            this.lbl_exchange = new System.Windows.Forms.Label();
            this.pnlCurSearchCondition = new System.Windows.Forms.Panel();
            this.pnlCondition = new System.Windows.Forms.Panel();
            this.lblTotalCondition = new System.Windows.Forms.Label();
            this.pnlManage = new System.Windows.Forms.Panel();
            this.btnShowCondition = new BaseLib.TelnoRio.Controls.ZDButton();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage_Index = new System.Windows.Forms.TabPage();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tmrSynchro = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabMarket)).BeginInit();
            this.tabMarket.SuspendLayout();
            this.MarketSelf.SuspendLayout();
            this.pnlMainSM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSM)).BeginInit();
            this.pnlLinkSM.SuspendLayout();
            this.MarketStockHA.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).BeginInit();
            this.pnlLinkHA.SuspendLayout();
            this.pnlNewStock.SuspendLayout();
            this.MarketFutures.SuspendLayout();
            this.pnlMainFutures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFutures)).BeginInit();
            this.pnlLinkFutures.SuspendLayout();
            this.MarketInnerFutures.SuspendLayout();
            this.pnlMainFCN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFCN)).BeginInit();
            this.pnlLinkFCN.SuspendLayout();
            this.MarketSpotGold.SuspendLayout();
            this.pnlMainSpot.SuspendLayout();
            this.pnlDgvSpot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpot)).BeginInit();
            this.pnlLinkSpot.SuspendLayout();
            this.MarketOption.SuspendLayout();
            this.MarketNXZ.SuspendLayout();
            this.pnlWolun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWolun)).BeginInit();
            this.pnlSearchCondition.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            this.pnlTotalNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumberEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumberStart.Properties)).BeginInit();
            this.pnlReceivePrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivePriceEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivePriceStart.Properties)).BeginInit();
            this.pnlStrikeRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStrikeRateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStrikeRateStart.Properties)).BeginInit();
            this.pnlStrikePrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStrikePriceEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStrikePriceStart.Properties)).BeginInit();
            this.pnlEndDate.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEndDate.Properties)).BeginInit();
            this.pnlPublisher.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPublisher.Properties)).BeginInit();
            this.pnlType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkType4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkType3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkType2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkType1.Properties)).BeginInit();
            this.pnlStockCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStockCode.Properties)).BeginInit();
            this.pnlexchange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_exchange_WLNXZ.Properties)).BeginInit();
            this.pnlCurSearchCondition.SuspendLayout();
            this.pnlCondition.SuspendLayout();
            this.pnlManage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMarket
            // 
            this.tabMarket.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabMarket.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabMarket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMarket.Location = new System.Drawing.Point(0, 0);
            this.tabMarket.Margin = new System.Windows.Forms.Padding(0);
            this.tabMarket.Name = "tabMarket";
            this.tabMarket.SelectedTabPage = this.MarketSelf;
            this.tabMarket.Size = new System.Drawing.Size(1076, 413);
            this.tabMarket.TabIndex = 2;
            this.tabMarket.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.MarketSelf,
            this.MarketStockHA,
            this.MarketFutures,
            this.MarketInnerFutures,
            this.MarketSpotGold,
            this.MarketOption,
            this.MarketNXZ});
            this.tabMarket.UseCustomerStyle = true;
            // 
            // MarketSelf
            // 
            this.MarketSelf.Controls.Add(this.pnlMainSM);
            this.MarketSelf.Margin = new System.Windows.Forms.Padding(0);
            this.MarketSelf.Name = "MarketSelf";
            this.MarketSelf.Size = new System.Drawing.Size(1070, 384);
            this.MarketSelf.Text = "MarketSelf";
            // 
            // pnlMainSM
            // 
            this.pnlMainSM.Controls.Add(this.zdMarketGridViewContainer1);
            this.pnlMainSM.Controls.Add(this.btnSelfmarket);
            this.pnlMainSM.Controls.Add(this.pnlLinkSM);
            this.pnlMainSM.Controls.Add(this.tabSM);
            this.pnlMainSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainSM.Location = new System.Drawing.Point(0, 0);
            this.pnlMainSM.Name = "pnlMainSM";
            this.pnlMainSM.Size = new System.Drawing.Size(1070, 384);
            this.pnlMainSM.TabIndex = 47;
            // 
            // zdMarketGridViewContainer1
            // 
            this.zdMarketGridViewContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zdMarketGridViewContainer1.Location = new System.Drawing.Point(0, 47);
            this.zdMarketGridViewContainer1.Name = "zdMarketGridViewContainer1";
            this.zdMarketGridViewContainer1.Size = new System.Drawing.Size(1070, 337);
            this.zdMarketGridViewContainer1.TabIndex = 48;
            this.zdMarketGridViewContainer1.UseCustomerStyle = true;
            this.zdMarketGridViewContainer1.View = this.dgvSM;
            // 
            // dgvSM
            // 
            this.dgvSM.AddScrollRowCount = true;
            this.dgvSM.BackgroundColor = System.Drawing.Color.Black;
            this.dgvSM.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSM.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvSM.Location = new System.Drawing.Point(0, 0);
            this.dgvSM.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSM.Name = "dgvSM";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSM.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSM.RowTemplate.Height = 23;
            this.dgvSM.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvSM.ShowCellErrors = false;
            this.dgvSM.ShowCellToolTips = false;
            this.dgvSM.ShowEditingIcon = false;
            this.dgvSM.ShowRowErrors = false;
            this.dgvSM.Size = new System.Drawing.Size(1064, 337);
            this.dgvSM.TabIndex = 39;
            this.dgvSM.UseCustomerStyle = true;
            // 
            // btnSelfmarket
            // 
            this.btnSelfmarket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelfmarket.AutoSize = true;
            this.btnSelfmarket.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelfmarket.Location = new System.Drawing.Point(955, 2);
            this.btnSelfmarket.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelfmarket.Name = "btnSelfmarket";
            this.btnSelfmarket.Size = new System.Drawing.Size(81, 22);
            this.btnSelfmarket.TabIndex = 47;
            this.btnSelfmarket.Text = "自选行情管理";
            this.btnSelfmarket.UseCustomerStyle = false;
            this.btnSelfmarket.Click += new System.EventHandler(this.btnSelfmarket_Click);
            // 
            // pnlLinkSM
            // 
            this.pnlLinkSM.Controls.Add(this.label_Self);
            this.pnlLinkSM.Controls.Add(this.btnRegMarketSM);
            this.pnlLinkSM.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLinkSM.Location = new System.Drawing.Point(0, 25);
            this.pnlLinkSM.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLinkSM.Name = "pnlLinkSM";
            this.pnlLinkSM.Size = new System.Drawing.Size(1070, 22);
            this.pnlLinkSM.TabIndex = 0;
            // 
            // label_Self
            // 
            this.label_Self.AutoSize = true;
            this.label_Self.Location = new System.Drawing.Point(88, 5);
            this.label_Self.Name = "label_Self";
            this.label_Self.Size = new System.Drawing.Size(391, 14);
            this.label_Self.TabIndex = 42;
            this.label_Self.Text = "当前账号未开通该交易所的行情权限，请点击【行情订阅】按钮申请开通";
            // 
            // btnRegMarketSM
            // 
            this.btnRegMarketSM.alpha = 255;
            this.btnRegMarketSM.arc = 2;
            this.btnRegMarketSM.AutoSize = true;
            this.btnRegMarketSM.BorderColor = System.Drawing.Color.Silver;
            this.btnRegMarketSM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegMarketSM.DisabledBackColor = System.Drawing.Color.Black;
            this.btnRegMarketSM.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRegMarketSM.Location = new System.Drawing.Point(0, 0);
            this.btnRegMarketSM.Margin = new System.Windows.Forms.Padding(0);
            this.btnRegMarketSM.Name = "btnRegMarketSM";
            this.btnRegMarketSM.needDrawXuXian = false;
            this.btnRegMarketSM.Size = new System.Drawing.Size(75, 22);
            this.btnRegMarketSM.TabIndex = 41;
            this.btnRegMarketSM.Text = "行情订阅";
            this.btnRegMarketSM.UseVisualStyleBackColor = true;
            this.btnRegMarketSM.Click += new System.EventHandler(this.btnRegisterMarket_Click);
            // 
            // tabSM
            // 
            this.tabSM.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabSM.Location = new System.Drawing.Point(0, 0);
            this.tabSM.Margin = new System.Windows.Forms.Padding(0);
            menuControlColorTable1.BackColor = System.Drawing.Color.Empty;
            menuControlColorTable1.BorderColor = System.Drawing.Color.Empty;
            menuControlColorTable1.ItemBackColor = System.Drawing.Color.Empty;
            menuControlColorTable1.ItemForeColor = System.Drawing.Color.Empty;
            menuControlColorTable1.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            menuControlColorTable1.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            menuControlColorTable1.ItemSelectBackColor = System.Drawing.Color.Empty;
            menuControlColorTable1.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.tabSM.MenuControlColorTable = menuControlColorTable1;
            this.tabSM.Name = "tabSM";
            this.tabSM.SelectedTabPage = null;
            this.tabSM.SelectedTabPageIndex = -1;
            this.tabSM.Size = new System.Drawing.Size(1070, 25);
            this.tabSM.TabIndex = 40;
            this.tabSM.UseCustomerStyle = false;
            // 
            // MarketStockHA
            // 
            this.MarketStockHA.Controls.Add(this.pnlMain);
            this.MarketStockHA.Margin = new System.Windows.Forms.Padding(0);
            this.MarketStockHA.Name = "MarketStockHA";
            this.MarketStockHA.Size = new System.Drawing.Size(1070, 384);
            this.MarketStockHA.Text = "MarketStockHA";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlDgvHA);
            this.pnlMain.Controls.Add(this.pnlLinkHA);
            this.pnlMain.Controls.Add(this.tabHA);
            this.pnlMain.Controls.Add(this.pnlNewStock);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1070, 384);
            this.pnlMain.TabIndex = 46;
            // 
            // pnlDgvHA
            // 
            this.pnlDgvHA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDgvHA.Location = new System.Drawing.Point(0, 47);
            this.pnlDgvHA.Name = "pnlDgvHA";
            this.pnlDgvHA.Size = new System.Drawing.Size(1070, 337);
            this.pnlDgvHA.TabIndex = 41;
            this.pnlDgvHA.UseCustomerStyle = true;
            this.pnlDgvHA.View = this.dataGrid_HangQing;
            // 
            // dataGrid_HangQing
            // 
            this.dataGrid_HangQing.AddScrollRowCount = true;
            this.dataGrid_HangQing.BackgroundColor = System.Drawing.Color.Black;
            this.dataGrid_HangQing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_HangQing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_HangQing.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGrid_HangQing.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_HangQing.Margin = new System.Windows.Forms.Padding(0);
            this.dataGrid_HangQing.Name = "dataGrid_HangQing";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HangQing.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_HangQing.RowTemplate.Height = 23;
            this.dataGrid_HangQing.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGrid_HangQing.ShowCellErrors = false;
            this.dataGrid_HangQing.ShowCellToolTips = false;
            this.dataGrid_HangQing.ShowEditingIcon = false;
            this.dataGrid_HangQing.ShowRowErrors = false;
            this.dataGrid_HangQing.Size = new System.Drawing.Size(1064, 337);
            this.dataGrid_HangQing.TabIndex = 39;
            this.dataGrid_HangQing.UseCustomerStyle = true;
            // 
            // pnlLinkHA
            // 
            this.pnlLinkHA.Controls.Add(this.label_StockHA);
            this.pnlLinkHA.Controls.Add(this.btnRegMarketHA);
            this.pnlLinkHA.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLinkHA.Location = new System.Drawing.Point(0, 25);
            this.pnlLinkHA.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLinkHA.Name = "pnlLinkHA";
            this.pnlLinkHA.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlLinkHA.Size = new System.Drawing.Size(1070, 22);
            this.pnlLinkHA.TabIndex = 0;
            // 
            // label_StockHA
            // 
            this.label_StockHA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label_StockHA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_StockHA.Location = new System.Drawing.Point(67, 0);
            this.label_StockHA.Name = "label_StockHA";
            this.label_StockHA.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.label_StockHA.Size = new System.Drawing.Size(1003, 22);
            this.label_StockHA.TabIndex = 43;
            this.label_StockHA.Text = "当前账号未开通该交易所的行情权限，请点击【行情订阅】按钮申请开通";
            this.label_StockHA.UseCustomerStyle = true;
            // 
            // btnRegMarketHA
            // 
            this.btnRegMarketHA.AutoSize = true;
            this.btnRegMarketHA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegMarketHA.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRegMarketHA.Location = new System.Drawing.Point(10, 0);
            this.btnRegMarketHA.Margin = new System.Windows.Forms.Padding(0);
            this.btnRegMarketHA.Name = "btnRegMarketHA";
            this.btnRegMarketHA.Size = new System.Drawing.Size(57, 22);
            this.btnRegMarketHA.TabIndex = 41;
            this.btnRegMarketHA.Text = "行情订阅";
            this.btnRegMarketHA.UseCustomerStyle = true;
            this.btnRegMarketHA.Click += new System.EventHandler(this.btnRegisterMarket_Click);
            // 
            // tabHA
            // 
            this.tabHA.BackColor = System.Drawing.Color.Transparent;
            this.tabHA.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabHA.Location = new System.Drawing.Point(0, 0);
            this.tabHA.Margin = new System.Windows.Forms.Padding(0);
            menuControlColorTable2.BackColor = System.Drawing.Color.Empty;
            menuControlColorTable2.BorderColor = System.Drawing.Color.Empty;
            menuControlColorTable2.ItemBackColor = System.Drawing.Color.Empty;
            menuControlColorTable2.ItemForeColor = System.Drawing.Color.Empty;
            menuControlColorTable2.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            menuControlColorTable2.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            menuControlColorTable2.ItemSelectBackColor = System.Drawing.Color.Empty;
            menuControlColorTable2.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.tabHA.MenuControlColorTable = menuControlColorTable2;
            this.tabHA.Name = "tabHA";
            this.tabHA.SelectedTabPage = null;
            this.tabHA.SelectedTabPageIndex = -1;
            this.tabHA.Size = new System.Drawing.Size(1070, 25);
            this.tabHA.TabIndex = 40;
            this.tabHA.UseCustomerStyle = false;
            this.tabHA.OnItemMouseClick += new System.Windows.Forms.MouseEventHandler(this.tabHeader_MouseClick);
            this.tabHA.SizeChanged += new System.EventHandler(this.tabHA_SizeChanged);
            // 
            // pnlNewStock
            // 
            this.pnlNewStock.Controls.Add(this.btnNewStock);
            this.pnlNewStock.Location = new System.Drawing.Point(627, 2);
            this.pnlNewStock.Name = "pnlNewStock";
            this.pnlNewStock.Size = new System.Drawing.Size(90, 20);
            this.pnlNewStock.TabIndex = 3;
            // 
            // btnNewStock
            // 
            this.btnNewStock.alpha = 255;
            this.btnNewStock.arc = 2;
            this.btnNewStock.AutoSize = true;
            this.btnNewStock.BorderColor = System.Drawing.Color.Silver;
            this.btnNewStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewStock.DisabledBackColor = System.Drawing.Color.Black;
            this.btnNewStock.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNewStock.Location = new System.Drawing.Point(0, 0);
            this.btnNewStock.Margin = new System.Windows.Forms.Padding(0);
            this.btnNewStock.Name = "btnNewStock";
            this.btnNewStock.needDrawXuXian = false;
            this.btnNewStock.Size = new System.Drawing.Size(87, 20);
            this.btnNewStock.TabIndex = 47;
            this.btnNewStock.Text = "新股认购";
            this.btnNewStock.UseVisualStyleBackColor = false;
            this.btnNewStock.Click += new System.EventHandler(this.btnNewStock_Click);
            // 
            // MarketFutures
            // 
            this.MarketFutures.Controls.Add(this.pnlMainFutures);
            this.MarketFutures.Margin = new System.Windows.Forms.Padding(0);
            this.MarketFutures.Name = "MarketFutures";
            this.MarketFutures.Size = new System.Drawing.Size(1070, 384);
            this.MarketFutures.Text = "MarketFutures";
            // 
            // pnlMainFutures
            // 
            this.pnlMainFutures.Controls.Add(this.pnlDgvFutures);
            this.pnlMainFutures.Controls.Add(this.tabFoodFutures);
            this.pnlMainFutures.Controls.Add(this.pnlLinkFutures);
            this.pnlMainFutures.Controls.Add(this.tabFutures);
            this.pnlMainFutures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainFutures.Location = new System.Drawing.Point(0, 0);
            this.pnlMainFutures.Name = "pnlMainFutures";
            this.pnlMainFutures.Size = new System.Drawing.Size(1070, 384);
            this.pnlMainFutures.TabIndex = 47;
            // 
            // pnlDgvFutures
            // 
            this.pnlDgvFutures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDgvFutures.Location = new System.Drawing.Point(0, 47);
            this.pnlDgvFutures.Name = "pnlDgvFutures";
            this.pnlDgvFutures.Size = new System.Drawing.Size(1070, 311);
            this.pnlDgvFutures.TabIndex = 42;
            this.pnlDgvFutures.UseCustomerStyle = true;
            this.pnlDgvFutures.View = this.dgvFutures;
            // 
            // dgvFutures
            // 
            this.dgvFutures.AddScrollRowCount = true;
            this.dgvFutures.BackgroundColor = System.Drawing.Color.Black;
            this.dgvFutures.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFutures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFutures.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvFutures.Location = new System.Drawing.Point(0, 0);
            this.dgvFutures.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFutures.Name = "dgvFutures";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFutures.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFutures.RowTemplate.Height = 23;
            this.dgvFutures.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvFutures.ShowCellErrors = false;
            this.dgvFutures.ShowCellToolTips = false;
            this.dgvFutures.ShowEditingIcon = false;
            this.dgvFutures.ShowRowErrors = false;
            this.dgvFutures.Size = new System.Drawing.Size(1064, 311);
            this.dgvFutures.TabIndex = 39;
            this.dgvFutures.UseCustomerStyle = true;
            // 
            // tabFoodFutures
            // 
            this.tabFoodFutures.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabFoodFutures.Location = new System.Drawing.Point(0, 358);
            this.tabFoodFutures.Margin = new System.Windows.Forms.Padding(0);
            menuControlColorTable3.BackColor = System.Drawing.Color.Empty;
            menuControlColorTable3.BorderColor = System.Drawing.Color.Empty;
            menuControlColorTable3.ItemBackColor = System.Drawing.Color.Empty;
            menuControlColorTable3.ItemForeColor = System.Drawing.Color.Empty;
            menuControlColorTable3.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            menuControlColorTable3.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            menuControlColorTable3.ItemSelectBackColor = System.Drawing.Color.Empty;
            menuControlColorTable3.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.tabFoodFutures.MenuControlColorTable = menuControlColorTable3;
            this.tabFoodFutures.Name = "tabFoodFutures";
            this.tabFoodFutures.SelectedTabPage = null;
            this.tabFoodFutures.SelectedTabPageIndex = -1;
            this.tabFoodFutures.Size = new System.Drawing.Size(1070, 26);
            this.tabFoodFutures.TabHeadWidth = 756064;
            this.tabFoodFutures.TabIndex = 41;
            this.tabFoodFutures.UseCustomerStyle = false;
            this.tabFoodFutures.Tag = false;
            this.tabFoodFutures.OnItemMouseClick += new System.Windows.Forms.MouseEventHandler(this.tabFooter_OnItemMouseClick);
            // 
            // pnlLinkFutures
            // 
            this.pnlLinkFutures.Controls.Add(this.label_Futures);
            this.pnlLinkFutures.Controls.Add(this.btnRegMarketFutures);
            this.pnlLinkFutures.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLinkFutures.Location = new System.Drawing.Point(0, 25);
            this.pnlLinkFutures.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLinkFutures.Name = "pnlLinkFutures";
            this.pnlLinkFutures.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlLinkFutures.Size = new System.Drawing.Size(1070, 22);
            this.pnlLinkFutures.TabIndex = 0;
            // 
            // label_Futures
            // 
            this.label_Futures.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label_Futures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Futures.Location = new System.Drawing.Point(67, 0);
            this.label_Futures.Name = "label_Futures";
            this.label_Futures.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.label_Futures.Size = new System.Drawing.Size(1003, 22);
            this.label_Futures.TabIndex = 43;
            this.label_Futures.Text = "当前账号未开通该交易所的行情权限，请点击【行情订阅】按钮申请开通";
            this.label_Futures.UseCustomerStyle = true;
            // 
            // btnRegMarketFutures
            // 
            this.btnRegMarketFutures.AutoSize = true;
            this.btnRegMarketFutures.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegMarketFutures.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRegMarketFutures.Location = new System.Drawing.Point(10, 0);
            this.btnRegMarketFutures.Margin = new System.Windows.Forms.Padding(0);
            this.btnRegMarketFutures.Name = "btnRegMarketFutures";
            this.btnRegMarketFutures.Size = new System.Drawing.Size(57, 22);
            this.btnRegMarketFutures.TabIndex = 41;
            this.btnRegMarketFutures.Text = "行情订阅";
            this.btnRegMarketFutures.UseCustomerStyle = true;
            this.btnRegMarketFutures.Click += new System.EventHandler(this.btnRegisterMarket_Click);
            // 
            // tabFutures
            // 
            this.tabFutures.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabFutures.Location = new System.Drawing.Point(0, 0);
            this.tabFutures.Margin = new System.Windows.Forms.Padding(0);
            menuControlColorTable4.BackColor = System.Drawing.Color.Empty;
            menuControlColorTable4.BorderColor = System.Drawing.Color.Empty;
            menuControlColorTable4.ItemBackColor = System.Drawing.Color.Empty;
            menuControlColorTable4.ItemForeColor = System.Drawing.Color.Empty;
            menuControlColorTable4.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            menuControlColorTable4.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            menuControlColorTable4.ItemSelectBackColor = System.Drawing.Color.Empty;
            menuControlColorTable4.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.tabFutures.MenuControlColorTable = menuControlColorTable4;
            this.tabFutures.Name = "tabFutures";
            this.tabFutures.SelectedTabPage = null;
            this.tabFutures.SelectedTabPageIndex = -1;
            this.tabFutures.Size = new System.Drawing.Size(1070, 25);
            this.tabFutures.TabIndex = 40;
            this.tabFutures.UseCustomerStyle = false;
            this.tabFutures.OnItemMouseClick += new System.Windows.Forms.MouseEventHandler(this.tabHeader_MouseClick);
            // 
            // MarketInnerFutures
            // 
            this.MarketInnerFutures.Controls.Add(this.pnlMainFCN);
            this.MarketInnerFutures.Margin = new System.Windows.Forms.Padding(0);
            this.MarketInnerFutures.Name = "MarketInnerFutures";
            this.MarketInnerFutures.Size = new System.Drawing.Size(1070, 384);
            this.MarketInnerFutures.Text = "MarketInnerFutures";
            // 
            // pnlMainFCN
            // 
            this.pnlMainFCN.Controls.Add(this.pnlDgvFCN);
            this.pnlMainFCN.Controls.Add(this.pnlLinkFCN);
            this.pnlMainFCN.Controls.Add(this.tabFCN);
            this.pnlMainFCN.Controls.Add(this.tabFoodFCN);
            this.pnlMainFCN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainFCN.Location = new System.Drawing.Point(0, 0);
            this.pnlMainFCN.Name = "pnlMainFCN";
            this.pnlMainFCN.Size = new System.Drawing.Size(1070, 384);
            this.pnlMainFCN.TabIndex = 48;
            // 
            // pnlDgvFCN
            // 
            this.pnlDgvFCN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDgvFCN.Location = new System.Drawing.Point(0, 47);
            this.pnlDgvFCN.Name = "pnlDgvFCN";
            this.pnlDgvFCN.Size = new System.Drawing.Size(1070, 311);
            this.pnlDgvFCN.TabIndex = 42;
            this.pnlDgvFCN.UseCustomerStyle = true;
            this.pnlDgvFCN.View = this.dgvFCN;
            // 
            // dgvFCN
            // 
            this.dgvFCN.AddScrollRowCount = true;
            this.dgvFCN.BackgroundColor = System.Drawing.Color.Black;
            this.dgvFCN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFCN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFCN.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvFCN.Location = new System.Drawing.Point(0, 0);
            this.dgvFCN.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFCN.Name = "dgvFCN";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFCN.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvFCN.RowTemplate.Height = 23;
            this.dgvFCN.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvFCN.ShowCellErrors = false;
            this.dgvFCN.ShowCellToolTips = false;
            this.dgvFCN.ShowEditingIcon = false;
            this.dgvFCN.ShowRowErrors = false;
            this.dgvFCN.Size = new System.Drawing.Size(1064, 311);
            this.dgvFCN.TabIndex = 39;
            this.dgvFCN.UseCustomerStyle = true;
            // 
            // pnlLinkFCN
            // 
            this.pnlLinkFCN.Controls.Add(this.label_InnerFutures);
            this.pnlLinkFCN.Controls.Add(this.btnRegMarketFCN);
            this.pnlLinkFCN.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLinkFCN.Location = new System.Drawing.Point(0, 25);
            this.pnlLinkFCN.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLinkFCN.Name = "pnlLinkFCN";
            this.pnlLinkFCN.Size = new System.Drawing.Size(1070, 22);
            this.pnlLinkFCN.TabIndex = 0;
            // 
            // label_InnerFutures
            // 
            this.label_InnerFutures.AutoSize = true;
            this.label_InnerFutures.Location = new System.Drawing.Point(89, 5);
            this.label_InnerFutures.Name = "label_InnerFutures";
            this.label_InnerFutures.Size = new System.Drawing.Size(391, 14);
            this.label_InnerFutures.TabIndex = 43;
            this.label_InnerFutures.Text = "当前账号未开通该交易所的行情权限，请点击【行情订阅】按钮申请开通";
            // 
            // btnRegMarketFCN
            // 
            this.btnRegMarketFCN.alpha = 255;
            this.btnRegMarketFCN.arc = 2;
            this.btnRegMarketFCN.AutoSize = true;
            this.btnRegMarketFCN.BorderColor = System.Drawing.Color.Silver;
            this.btnRegMarketFCN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegMarketFCN.DisabledBackColor = System.Drawing.Color.Black;
            this.btnRegMarketFCN.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRegMarketFCN.Location = new System.Drawing.Point(0, 0);
            this.btnRegMarketFCN.Margin = new System.Windows.Forms.Padding(0);
            this.btnRegMarketFCN.Name = "btnRegMarketFCN";
            this.btnRegMarketFCN.needDrawXuXian = false;
            this.btnRegMarketFCN.Size = new System.Drawing.Size(75, 22);
            this.btnRegMarketFCN.TabIndex = 41;
            this.btnRegMarketFCN.Text = "行情订阅";
            this.btnRegMarketFCN.UseVisualStyleBackColor = true;
            this.btnRegMarketFCN.Click += new System.EventHandler(this.btnRegisterMarket_Click);
            // 
            // tabFCN
            // 
            this.tabFCN.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabFCN.Location = new System.Drawing.Point(0, 0);
            this.tabFCN.Margin = new System.Windows.Forms.Padding(0);
            menuControlColorTable5.BackColor = System.Drawing.Color.Empty;
            menuControlColorTable5.BorderColor = System.Drawing.Color.Empty;
            menuControlColorTable5.ItemBackColor = System.Drawing.Color.Empty;
            menuControlColorTable5.ItemForeColor = System.Drawing.Color.Empty;
            menuControlColorTable5.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            menuControlColorTable5.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            menuControlColorTable5.ItemSelectBackColor = System.Drawing.Color.Empty;
            menuControlColorTable5.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.tabFCN.MenuControlColorTable = menuControlColorTable5;
            this.tabFCN.Name = "tabFCN";
            this.tabFCN.SelectedTabPage = null;
            this.tabFCN.SelectedTabPageIndex = -1;
            this.tabFCN.Size = new System.Drawing.Size(1070, 25);
            this.tabFCN.TabIndex = 40;
            this.tabFCN.UseCustomerStyle = false;
            // 
            // tabFoodFCN
            // 
            this.tabFoodFCN.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabFoodFCN.Location = new System.Drawing.Point(0, 358);
            this.tabFoodFCN.Margin = new System.Windows.Forms.Padding(0);
            menuControlColorTable6.BackColor = System.Drawing.Color.Empty;
            menuControlColorTable6.BorderColor = System.Drawing.Color.Empty;
            menuControlColorTable6.ItemBackColor = System.Drawing.Color.Empty;
            menuControlColorTable6.ItemForeColor = System.Drawing.Color.Empty;
            menuControlColorTable6.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            menuControlColorTable6.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            menuControlColorTable6.ItemSelectBackColor = System.Drawing.Color.Empty;
            menuControlColorTable6.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.tabFoodFCN.MenuControlColorTable = menuControlColorTable6;
            this.tabFoodFCN.Name = "tabFoodFCN";
            this.tabFoodFCN.SelectedTabPage = null;
            this.tabFoodFCN.SelectedTabPageIndex = -1;
            this.tabFoodFCN.Size = new System.Drawing.Size(1070, 26);
            this.tabFoodFCN.TabHeadWidth = 756064;
            this.tabFoodFCN.TabIndex = 41;
            this.tabFoodFCN.UseCustomerStyle = false;
            this.tabFoodFCN.Tag = false;
            this.tabFoodFCN.OnItemMouseClick += new System.Windows.Forms.MouseEventHandler(this.tabFooter_OnItemMouseClick);
            // 
            // MarketSpotGold
            // 
            this.MarketSpotGold.Controls.Add(this.pnlMainSpot);
            this.MarketSpotGold.Margin = new System.Windows.Forms.Padding(0);
            this.MarketSpotGold.Name = "MarketSpotGold";
            this.MarketSpotGold.Size = new System.Drawing.Size(1070, 384);
            this.MarketSpotGold.Text = "MarketSpotGold";
            // 
            // pnlMainSpot
            // 
            this.pnlMainSpot.Controls.Add(this.pnlDgvSpot);
            this.pnlMainSpot.Controls.Add(this.pnlLinkSpot);
            this.pnlMainSpot.Controls.Add(this.tabSpot);
            this.pnlMainSpot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainSpot.Location = new System.Drawing.Point(0, 0);
            this.pnlMainSpot.Name = "pnlMainSpot";
            this.pnlMainSpot.Size = new System.Drawing.Size(1070, 384);
            this.pnlMainSpot.TabIndex = 49;
            // 
            // pnlDgvSpot
            // 
            this.pnlDgvSpot.Controls.Add(this.dgvSpot);
            this.pnlDgvSpot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDgvSpot.Location = new System.Drawing.Point(0, 47);
            this.pnlDgvSpot.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDgvSpot.Name = "pnlDgvSpot";
            this.pnlDgvSpot.Size = new System.Drawing.Size(1070, 337);
            this.pnlDgvSpot.TabIndex = 38;
            // 
            // dgvSpot
            // 
            this.dgvSpot.AddScrollRowCount = true;
            this.dgvSpot.BackgroundColor = System.Drawing.Color.Black;
            this.dgvSpot.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSpot.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvSpot.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvSpot.Location = new System.Drawing.Point(0, 0);
            this.dgvSpot.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSpot.Name = "dgvSpot";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSpot.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvSpot.RowTemplate.Height = 23;
            this.dgvSpot.ShowCellErrors = false;
            this.dgvSpot.ShowCellToolTips = false;
            this.dgvSpot.ShowEditingIcon = false;
            this.dgvSpot.ShowRowErrors = false;
            this.dgvSpot.Size = new System.Drawing.Size(1070, 445);
            this.dgvSpot.TabIndex = 39;
            // 
            // pnlLinkSpot
            // 
            this.pnlLinkSpot.Controls.Add(this.label_SpotGold);
            this.pnlLinkSpot.Controls.Add(this.btnRegMarketSpot);
            this.pnlLinkSpot.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLinkSpot.Location = new System.Drawing.Point(0, 25);
            this.pnlLinkSpot.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLinkSpot.Name = "pnlLinkSpot";
            this.pnlLinkSpot.Size = new System.Drawing.Size(1070, 22);
            this.pnlLinkSpot.TabIndex = 0;
            // 
            // label_SpotGold
            // 
            this.label_SpotGold.AutoSize = true;
            this.label_SpotGold.Location = new System.Drawing.Point(87, 5);
            this.label_SpotGold.Name = "label_SpotGold";
            this.label_SpotGold.Size = new System.Drawing.Size(391, 14);
            this.label_SpotGold.TabIndex = 43;
            this.label_SpotGold.Text = "当前账号未开通该交易所的行情权限，请点击【行情订阅】按钮申请开通";
            // 
            // btnRegMarketSpot
            // 
            this.btnRegMarketSpot.alpha = 255;
            this.btnRegMarketSpot.arc = 2;
            this.btnRegMarketSpot.AutoSize = true;
            this.btnRegMarketSpot.BorderColor = System.Drawing.Color.Silver;
            this.btnRegMarketSpot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegMarketSpot.DisabledBackColor = System.Drawing.Color.Black;
            this.btnRegMarketSpot.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRegMarketSpot.Location = new System.Drawing.Point(0, 0);
            this.btnRegMarketSpot.Margin = new System.Windows.Forms.Padding(0);
            this.btnRegMarketSpot.Name = "btnRegMarketSpot";
            this.btnRegMarketSpot.needDrawXuXian = false;
            this.btnRegMarketSpot.Size = new System.Drawing.Size(75, 22);
            this.btnRegMarketSpot.TabIndex = 41;
            this.btnRegMarketSpot.Text = "行情订阅";
            this.btnRegMarketSpot.UseVisualStyleBackColor = true;
            this.btnRegMarketSpot.Click += new System.EventHandler(this.btnRegisterMarket_Click);
            // 
            // tabSpot
            // 
            this.tabSpot.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabSpot.Location = new System.Drawing.Point(0, 0);
            this.tabSpot.Margin = new System.Windows.Forms.Padding(0);
            menuControlColorTable7.BackColor = System.Drawing.Color.Empty;
            menuControlColorTable7.BorderColor = System.Drawing.Color.Empty;
            menuControlColorTable7.ItemBackColor = System.Drawing.Color.Empty;
            menuControlColorTable7.ItemForeColor = System.Drawing.Color.Empty;
            menuControlColorTable7.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            menuControlColorTable7.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            menuControlColorTable7.ItemSelectBackColor = System.Drawing.Color.Empty;
            menuControlColorTable7.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.tabSpot.MenuControlColorTable = menuControlColorTable7;
            this.tabSpot.Name = "tabSpot";
            this.tabSpot.SelectedTabPage = null;
            this.tabSpot.SelectedTabPageIndex = -1;
            this.tabSpot.Size = new System.Drawing.Size(1070, 25);
            this.tabSpot.TabIndex = 40;
            this.tabSpot.UseCustomerStyle = false;
            // 
            // MarketOption
            // 
            this.MarketOption.Controls.Add(this.ZDOptionInfo);
            this.MarketOption.Margin = new System.Windows.Forms.Padding(0);
            this.MarketOption.Name = "MarketOption";
            this.MarketOption.Size = new System.Drawing.Size(1070, 384);
            this.MarketOption.Text = "MarketOption";
            // 
            // ZDOptionInfo
            // 
            this.ZDOptionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ZDOptionInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ZDOptionInfo.Location = new System.Drawing.Point(0, 0);
            this.ZDOptionInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ZDOptionInfo.Name = "ZDOptionInfo";
            this.ZDOptionInfo.Size = new System.Drawing.Size(1070, 384);
            this.ZDOptionInfo.TabIndex = 42;
            // 
            // MarketNXZ
            // 
            this.MarketNXZ.Controls.Add(this.pnlWolun);
            this.MarketNXZ.Name = "MarketNXZ";
            this.MarketNXZ.Size = new System.Drawing.Size(1070, 384);
            this.MarketNXZ.Text = "窝轮";
            // 
            // pnlWolun
            // 
            this.pnlWolun.Controls.Add(this.pnlDgvWolun);
            this.pnlWolun.Controls.Add(this.pnlSearchCondition);
            this.pnlWolun.Controls.Add(this.pnlCurSearchCondition);
            this.pnlWolun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWolun.Location = new System.Drawing.Point(0, 0);
            this.pnlWolun.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWolun.Name = "pnlWolun";
            this.pnlWolun.Size = new System.Drawing.Size(1070, 384);
            this.pnlWolun.TabIndex = 43;
            // 
            // pnlDgvWolun
            // 
            this.pnlDgvWolun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDgvWolun.Location = new System.Drawing.Point(249, 29);
            this.pnlDgvWolun.Name = "pnlDgvWolun";
            this.pnlDgvWolun.Size = new System.Drawing.Size(821, 355);
            this.pnlDgvWolun.TabIndex = 45;
            this.pnlDgvWolun.UseCustomerStyle = true;
            this.pnlDgvWolun.View = this.dgvWolun;
            // 
            // dgvWolun
            // 
            this.dgvWolun.AddScrollRowCount = true;
            this.dgvWolun.BackgroundColor = System.Drawing.Color.Black;
            this.dgvWolun.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWolun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWolun.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvWolun.Location = new System.Drawing.Point(0, 0);
            this.dgvWolun.Margin = new System.Windows.Forms.Padding(0);
            this.dgvWolun.Name = "dgvWolun";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWolun.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvWolun.RowTemplate.Height = 23;
            this.dgvWolun.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvWolun.ShowCellErrors = false;
            this.dgvWolun.ShowCellToolTips = false;
            this.dgvWolun.ShowEditingIcon = false;
            this.dgvWolun.ShowRowErrors = false;
            this.dgvWolun.Size = new System.Drawing.Size(815, 355);
            this.dgvWolun.TabIndex = 40;
            this.dgvWolun.UseCustomerStyle = true;
            // 
            // pnlSearchCondition
            // 
            this.pnlSearchCondition.BorderColor = System.Drawing.Color.Silver;
            this.pnlSearchCondition.BorderWidth = 2;
            this.pnlSearchCondition.Controls.Add(this.pnlBtn);
            this.pnlSearchCondition.Controls.Add(this.panel12);
            this.pnlSearchCondition.Controls.Add(this.pnlTotalNumber);
            this.pnlSearchCondition.Controls.Add(this.panel11);
            this.pnlSearchCondition.Controls.Add(this.pnlReceivePrice);
            this.pnlSearchCondition.Controls.Add(this.panel10);
            this.pnlSearchCondition.Controls.Add(this.pnlStrikeRate);
            this.pnlSearchCondition.Controls.Add(this.panel9);
            this.pnlSearchCondition.Controls.Add(this.pnlStrikePrice);
            this.pnlSearchCondition.Controls.Add(this.panel8);
            this.pnlSearchCondition.Controls.Add(this.pnlEndDate);
            this.pnlSearchCondition.Controls.Add(this.panel7);
            this.pnlSearchCondition.Controls.Add(this.pnlPublisher);
            this.pnlSearchCondition.Controls.Add(this.panel6);
            this.pnlSearchCondition.Controls.Add(this.pnlType);
            this.pnlSearchCondition.Controls.Add(this.panel5);
            this.pnlSearchCondition.Controls.Add(this.pnlStockCode);
            this.pnlSearchCondition.Controls.Add(this.panel1);
            this.pnlSearchCondition.Controls.Add(this.pnlexchange);
            this.pnlSearchCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSearchCondition.DownBorderFlag = false;
            this.pnlSearchCondition.LeftBorderFlag = false;
            this.pnlSearchCondition.Location = new System.Drawing.Point(0, 29);
            this.pnlSearchCondition.Name = "pnlSearchCondition";
            this.pnlSearchCondition.Padding = new System.Windows.Forms.Padding(2);
            this.pnlSearchCondition.RightBorderFlag = true;
            this.pnlSearchCondition.Size = new System.Drawing.Size(249, 355);
            this.pnlSearchCondition.TabIndex = 1;
            this.pnlSearchCondition.UpBorderFlag = false;
            this.pnlSearchCondition.Visible = false;
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.btnSearch);
            this.pnlBtn.Controls.Add(this.btnResetSearch);
            this.pnlBtn.Controls.Add(this.btnCloseSearch);
            this.pnlBtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBtn.Location = new System.Drawing.Point(2, 272);
            this.pnlBtn.Name = "pnlBtn";
            this.pnlBtn.Size = new System.Drawing.Size(245, 23);
            this.pnlBtn.TabIndex = 33;
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSearch.Appearance.Options.UseFont = true;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Location = new System.Drawing.Point(14, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(61, 22);
            this.btnSearch.TabIndex = 38;
            this.btnSearch.Text = "搜寻";
            this.btnSearch.UseCustomerStyle = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnResetSearch
            // 
            this.btnResetSearch.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btnResetSearch.Appearance.Options.UseFont = true;
            this.btnResetSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnResetSearch.Location = new System.Drawing.Point(92, 0);
            this.btnResetSearch.Name = "btnResetSearch";
            this.btnResetSearch.Size = new System.Drawing.Size(61, 22);
            this.btnResetSearch.TabIndex = 37;
            this.btnResetSearch.Text = "重设";
            this.btnResetSearch.UseCustomerStyle = false;
            this.btnResetSearch.Click += new System.EventHandler(this.btnResetSearch_Click);
            // 
            // btnCloseSearch
            // 
            this.btnCloseSearch.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCloseSearch.Appearance.Options.UseFont = true;
            this.btnCloseSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloseSearch.Location = new System.Drawing.Point(171, 0);
            this.btnCloseSearch.Name = "btnCloseSearch";
            this.btnCloseSearch.Size = new System.Drawing.Size(61, 22);
            this.btnCloseSearch.TabIndex = 35;
            this.btnCloseSearch.Text = "关闭";
            this.btnCloseSearch.UseCustomerStyle = false;
            this.btnCloseSearch.Click += new System.EventHandler(this.btnCloseSearch_Click);
            // 
            // panel12
            // 
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(2, 266);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(245, 6);
            this.panel12.TabIndex = 44;
            // 
            // pnlTotalNumber
            // 
            this.pnlTotalNumber.Controls.Add(this.txtTotalNumberEnd);
            this.pnlTotalNumber.Controls.Add(this.lblTotalNumberTo);
            this.pnlTotalNumber.Controls.Add(this.txtTotalNumberStart);
            this.pnlTotalNumber.Controls.Add(this.lblTotalNumber);
            this.pnlTotalNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTotalNumber.Location = new System.Drawing.Point(2, 242);
            this.pnlTotalNumber.Name = "pnlTotalNumber";
            this.pnlTotalNumber.Size = new System.Drawing.Size(245, 24);
            this.pnlTotalNumber.TabIndex = 30;
            // 
            // txtTotalNumberEnd
            // 
            this.txtTotalNumberEnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtTotalNumberEnd.Location = new System.Drawing.Point(179, 0);
            this.txtTotalNumberEnd.Margin = new System.Windows.Forms.Padding(0);
            this.txtTotalNumberEnd.Name = "txtTotalNumberEnd";
            this.txtTotalNumberEnd.NeedResetSize = true;
            this.txtTotalNumberEnd.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTotalNumberEnd.Properties.Appearance.Options.UseFont = true;
            this.txtTotalNumberEnd.Properties.AutoHeight = false;
            this.txtTotalNumberEnd.Size = new System.Drawing.Size(53, 24);
            this.txtTotalNumberEnd.TabIndex = 20;
            this.txtTotalNumberEnd.UseCustomerStyle = false;
            // 
            // lblTotalNumberTo
            // 
            this.lblTotalNumberTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTotalNumberTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblTotalNumberTo.Location = new System.Drawing.Point(142, 0);
            this.lblTotalNumberTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalNumberTo.Name = "lblTotalNumberTo";
            this.lblTotalNumberTo.Size = new System.Drawing.Size(37, 24);
            this.lblTotalNumberTo.TabIndex = 19;
            this.lblTotalNumberTo.Text = "至";
            this.lblTotalNumberTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTotalNumberStart
            // 
            this.txtTotalNumberStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtTotalNumberStart.Location = new System.Drawing.Point(89, 0);
            this.txtTotalNumberStart.Margin = new System.Windows.Forms.Padding(0);
            this.txtTotalNumberStart.Name = "txtTotalNumberStart";
            this.txtTotalNumberStart.NeedResetSize = true;
            this.txtTotalNumberStart.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTotalNumberStart.Properties.Appearance.Options.UseFont = true;
            this.txtTotalNumberStart.Properties.AutoHeight = false;
            this.txtTotalNumberStart.Size = new System.Drawing.Size(53, 24);
            this.txtTotalNumberStart.TabIndex = 18;
            this.txtTotalNumberStart.UseCustomerStyle = false;
            // 
            // lblTotalNumber
            // 
            this.lblTotalNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTotalNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalNumber.Location = new System.Drawing.Point(0, 0);
            this.lblTotalNumber.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalNumber.Name = "lblTotalNumber";
            this.lblTotalNumber.Size = new System.Drawing.Size(89, 24);
            this.lblTotalNumber.TabIndex = 17;
            this.lblTotalNumber.Text = "成交量";
            this.lblTotalNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel11
            // 
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(2, 236);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(245, 6);
            this.panel11.TabIndex = 43;
            // 
            // pnlReceivePrice
            // 
            this.pnlReceivePrice.Controls.Add(this.txtReceivePriceEnd);
            this.pnlReceivePrice.Controls.Add(this.lblReceivePriceTo);
            this.pnlReceivePrice.Controls.Add(this.txtReceivePriceStart);
            this.pnlReceivePrice.Controls.Add(this.lblReceivePrice);
            this.pnlReceivePrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReceivePrice.Location = new System.Drawing.Point(2, 212);
            this.pnlReceivePrice.Name = "pnlReceivePrice";
            this.pnlReceivePrice.Size = new System.Drawing.Size(245, 24);
            this.pnlReceivePrice.TabIndex = 29;
            // 
            // txtReceivePriceEnd
            // 
            this.txtReceivePriceEnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtReceivePriceEnd.Location = new System.Drawing.Point(179, 0);
            this.txtReceivePriceEnd.Margin = new System.Windows.Forms.Padding(0);
            this.txtReceivePriceEnd.Name = "txtReceivePriceEnd";
            this.txtReceivePriceEnd.NeedResetSize = true;
            this.txtReceivePriceEnd.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReceivePriceEnd.Properties.Appearance.Options.UseFont = true;
            this.txtReceivePriceEnd.Properties.AutoHeight = false;
            this.txtReceivePriceEnd.Size = new System.Drawing.Size(53, 24);
            this.txtReceivePriceEnd.TabIndex = 20;
            this.txtReceivePriceEnd.UseCustomerStyle = false;
            // 
            // lblReceivePriceTo
            // 
            this.lblReceivePriceTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblReceivePriceTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblReceivePriceTo.Location = new System.Drawing.Point(142, 0);
            this.lblReceivePriceTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblReceivePriceTo.Name = "lblReceivePriceTo";
            this.lblReceivePriceTo.Size = new System.Drawing.Size(37, 24);
            this.lblReceivePriceTo.TabIndex = 19;
            this.lblReceivePriceTo.Text = "至";
            this.lblReceivePriceTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtReceivePriceStart
            // 
            this.txtReceivePriceStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtReceivePriceStart.Location = new System.Drawing.Point(89, 0);
            this.txtReceivePriceStart.Margin = new System.Windows.Forms.Padding(0);
            this.txtReceivePriceStart.Name = "txtReceivePriceStart";
            this.txtReceivePriceStart.NeedResetSize = true;
            this.txtReceivePriceStart.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtReceivePriceStart.Properties.Appearance.Options.UseFont = true;
            this.txtReceivePriceStart.Properties.AutoHeight = false;
            this.txtReceivePriceStart.Size = new System.Drawing.Size(53, 24);
            this.txtReceivePriceStart.TabIndex = 18;
            this.txtReceivePriceStart.UseCustomerStyle = false;
            // 
            // lblReceivePrice
            // 
            this.lblReceivePrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblReceivePrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReceivePrice.Location = new System.Drawing.Point(0, 0);
            this.lblReceivePrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblReceivePrice.Name = "lblReceivePrice";
            this.lblReceivePrice.Size = new System.Drawing.Size(89, 24);
            this.lblReceivePrice.TabIndex = 17;
            this.lblReceivePrice.Text = "收回价";
            this.lblReceivePrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel10
            // 
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(2, 206);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(245, 6);
            this.panel10.TabIndex = 42;
            // 
            // pnlStrikeRate
            // 
            this.pnlStrikeRate.Controls.Add(this.txtStrikeRateEnd);
            this.pnlStrikeRate.Controls.Add(this.lblStrikeRateTo);
            this.pnlStrikeRate.Controls.Add(this.txtStrikeRateStart);
            this.pnlStrikeRate.Controls.Add(this.lblStrikeRate);
            this.pnlStrikeRate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStrikeRate.Location = new System.Drawing.Point(2, 182);
            this.pnlStrikeRate.Name = "pnlStrikeRate";
            this.pnlStrikeRate.Size = new System.Drawing.Size(245, 24);
            this.pnlStrikeRate.TabIndex = 28;
            // 
            // txtStrikeRateEnd
            // 
            this.txtStrikeRateEnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtStrikeRateEnd.Location = new System.Drawing.Point(179, 0);
            this.txtStrikeRateEnd.Margin = new System.Windows.Forms.Padding(0);
            this.txtStrikeRateEnd.Name = "txtStrikeRateEnd";
            this.txtStrikeRateEnd.NeedResetSize = true;
            this.txtStrikeRateEnd.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStrikeRateEnd.Properties.Appearance.Options.UseFont = true;
            this.txtStrikeRateEnd.Properties.AutoHeight = false;
            this.txtStrikeRateEnd.Size = new System.Drawing.Size(53, 24);
            this.txtStrikeRateEnd.TabIndex = 20;
            this.txtStrikeRateEnd.UseCustomerStyle = false;
            // 
            // lblStrikeRateTo
            // 
            this.lblStrikeRateTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStrikeRateTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblStrikeRateTo.Location = new System.Drawing.Point(142, 0);
            this.lblStrikeRateTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblStrikeRateTo.Name = "lblStrikeRateTo";
            this.lblStrikeRateTo.Size = new System.Drawing.Size(37, 24);
            this.lblStrikeRateTo.TabIndex = 19;
            this.lblStrikeRateTo.Text = "至";
            this.lblStrikeRateTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStrikeRateStart
            // 
            this.txtStrikeRateStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtStrikeRateStart.Location = new System.Drawing.Point(89, 0);
            this.txtStrikeRateStart.Margin = new System.Windows.Forms.Padding(0);
            this.txtStrikeRateStart.Name = "txtStrikeRateStart";
            this.txtStrikeRateStart.NeedResetSize = true;
            this.txtStrikeRateStart.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStrikeRateStart.Properties.Appearance.Options.UseFont = true;
            this.txtStrikeRateStart.Properties.AutoHeight = false;
            this.txtStrikeRateStart.Size = new System.Drawing.Size(53, 24);
            this.txtStrikeRateStart.TabIndex = 18;
            this.txtStrikeRateStart.UseCustomerStyle = false;
            // 
            // lblStrikeRate
            // 
            this.lblStrikeRate.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStrikeRate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStrikeRate.Location = new System.Drawing.Point(0, 0);
            this.lblStrikeRate.Margin = new System.Windows.Forms.Padding(0);
            this.lblStrikeRate.Name = "lblStrikeRate";
            this.lblStrikeRate.Size = new System.Drawing.Size(89, 24);
            this.lblStrikeRate.TabIndex = 17;
            this.lblStrikeRate.Text = "换股比率";
            this.lblStrikeRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(2, 176);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(245, 6);
            this.panel9.TabIndex = 41;
            // 
            // pnlStrikePrice
            // 
            this.pnlStrikePrice.Controls.Add(this.txtStrikePriceEnd);
            this.pnlStrikePrice.Controls.Add(this.lblStrikePriceTo);
            this.pnlStrikePrice.Controls.Add(this.txtStrikePriceStart);
            this.pnlStrikePrice.Controls.Add(this.lblStrikePrice);
            this.pnlStrikePrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStrikePrice.Location = new System.Drawing.Point(2, 152);
            this.pnlStrikePrice.Name = "pnlStrikePrice";
            this.pnlStrikePrice.Size = new System.Drawing.Size(245, 24);
            this.pnlStrikePrice.TabIndex = 27;
            // 
            // txtStrikePriceEnd
            // 
            this.txtStrikePriceEnd.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtStrikePriceEnd.Location = new System.Drawing.Point(179, 0);
            this.txtStrikePriceEnd.Margin = new System.Windows.Forms.Padding(0);
            this.txtStrikePriceEnd.Name = "txtStrikePriceEnd";
            this.txtStrikePriceEnd.NeedResetSize = true;
            this.txtStrikePriceEnd.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStrikePriceEnd.Properties.Appearance.Options.UseFont = true;
            this.txtStrikePriceEnd.Properties.AutoHeight = false;
            this.txtStrikePriceEnd.Size = new System.Drawing.Size(53, 24);
            this.txtStrikePriceEnd.TabIndex = 20;
            this.txtStrikePriceEnd.UseCustomerStyle = false;
            // 
            // lblStrikePriceTo
            // 
            this.lblStrikePriceTo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStrikePriceTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblStrikePriceTo.Location = new System.Drawing.Point(142, 0);
            this.lblStrikePriceTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblStrikePriceTo.Name = "lblStrikePriceTo";
            this.lblStrikePriceTo.Size = new System.Drawing.Size(37, 24);
            this.lblStrikePriceTo.TabIndex = 19;
            this.lblStrikePriceTo.Text = "至";
            this.lblStrikePriceTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtStrikePriceStart
            // 
            this.txtStrikePriceStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtStrikePriceStart.Location = new System.Drawing.Point(89, 0);
            this.txtStrikePriceStart.Margin = new System.Windows.Forms.Padding(0);
            this.txtStrikePriceStart.Name = "txtStrikePriceStart";
            this.txtStrikePriceStart.NeedResetSize = true;
            this.txtStrikePriceStart.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStrikePriceStart.Properties.Appearance.Options.UseFont = true;
            this.txtStrikePriceStart.Properties.AutoHeight = false;
            this.txtStrikePriceStart.Size = new System.Drawing.Size(53, 24);
            this.txtStrikePriceStart.TabIndex = 20;
            this.txtStrikePriceStart.UseCustomerStyle = false;
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStrikePrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStrikePrice.Location = new System.Drawing.Point(0, 0);
            this.lblStrikePrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(89, 24);
            this.lblStrikePrice.TabIndex = 17;
            this.lblStrikePrice.Text = "行使价";
            this.lblStrikePrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(2, 146);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(245, 6);
            this.panel8.TabIndex = 40;
            // 
            // pnlEndDate
            // 
            this.pnlEndDate.Controls.Add(this.panel3);
            this.pnlEndDate.Controls.Add(this.lblEndDate);
            this.pnlEndDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEndDate.Location = new System.Drawing.Point(2, 122);
            this.pnlEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEndDate.Name = "pnlEndDate";
            this.pnlEndDate.Size = new System.Drawing.Size(245, 24);
            this.pnlEndDate.TabIndex = 26;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmbEndDate);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(89, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(141, 24);
            this.panel3.TabIndex = 21;
            // 
            // cmbEndDate
            // 
            this.cmbEndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEndDate.IsNeedSetValue = true;
            this.cmbEndDate.Location = new System.Drawing.Point(0, 0);
            this.cmbEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.cmbEndDate.Name = "cmbEndDate";
            this.cmbEndDate.NeedResetSize = true;
            this.cmbEndDate.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbEndDate.Properties.Appearance.Options.UseFont = true;
            this.cmbEndDate.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbEndDate.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbEndDate.Properties.AutoHeight = false;
            this.cmbEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEndDate.Properties.NullText = "";
            this.cmbEndDate.Size = new System.Drawing.Size(141, 24);
            this.cmbEndDate.TabIndex = 18;
            this.cmbEndDate.UseCustomerStyle = false;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblEndDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEndDate.Location = new System.Drawing.Point(0, 0);
            this.lblEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(89, 24);
            this.lblEndDate.TabIndex = 17;
            this.lblEndDate.Text = "到期日";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel7
            // 
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(2, 116);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(245, 6);
            this.panel7.TabIndex = 39;
            // 
            // pnlPublisher
            // 
            this.pnlPublisher.Controls.Add(this.panel2);
            this.pnlPublisher.Controls.Add(this.lblPublisher);
            this.pnlPublisher.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPublisher.Location = new System.Drawing.Point(2, 92);
            this.pnlPublisher.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPublisher.Name = "pnlPublisher";
            this.pnlPublisher.Size = new System.Drawing.Size(245, 24);
            this.pnlPublisher.TabIndex = 25;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbPublisher);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(89, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(141, 24);
            this.panel2.TabIndex = 25;
            // 
            // cmbPublisher
            // 
            this.cmbPublisher.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbPublisher.Location = new System.Drawing.Point(0, 0);
            this.cmbPublisher.Margin = new System.Windows.Forms.Padding(0);
            this.cmbPublisher.Name = "cmbPublisher";
            this.cmbPublisher.NeedResetSize = true;
            this.cmbPublisher.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbPublisher.Properties.Appearance.Options.UseFont = true;
            this.cmbPublisher.Properties.AutoHeight = false;
            this.cmbPublisher.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPublisher.Size = new System.Drawing.Size(141, 24);
            this.cmbPublisher.TabIndex = 19;
            this.cmbPublisher.UseCustomerStyle = false;
            // 
            // lblPublisher
            // 
            this.lblPublisher.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPublisher.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPublisher.Location = new System.Drawing.Point(0, 0);
            this.lblPublisher.Margin = new System.Windows.Forms.Padding(0);
            this.lblPublisher.Name = "lblPublisher";
            this.lblPublisher.Size = new System.Drawing.Size(89, 24);
            this.lblPublisher.TabIndex = 21;
            this.lblPublisher.Text = "发行人";
            this.lblPublisher.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(2, 86);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(245, 6);
            this.panel6.TabIndex = 38;
            // 
            // pnlType
            // 
            this.pnlType.Controls.Add(this.chkType4);
            this.pnlType.Controls.Add(this.chkType3);
            this.pnlType.Controls.Add(this.chkType2);
            this.pnlType.Controls.Add(this.chkType1);
            this.pnlType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlType.Location = new System.Drawing.Point(2, 62);
            this.pnlType.Name = "pnlType";
            this.pnlType.Size = new System.Drawing.Size(245, 24);
            this.pnlType.TabIndex = 24;
            // 
            // chkType4
            // 
            this.chkType4.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkType4.Location = new System.Drawing.Point(168, 0);
            this.chkType4.Name = "chkType4";
            this.chkType4.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkType4.Properties.Appearance.Options.UseFont = true;
            this.chkType4.Properties.Caption = "熊证";
            this.chkType4.Size = new System.Drawing.Size(56, 24);
            this.chkType4.TabIndex = 27;
            this.chkType4.UseCustomerStyle = false;
            // 
            // chkType3
            // 
            this.chkType3.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkType3.Location = new System.Drawing.Point(112, 0);
            this.chkType3.Name = "chkType3";
            this.chkType3.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkType3.Properties.Appearance.Options.UseFont = true;
            this.chkType3.Properties.Caption = "牛证";
            this.chkType3.Size = new System.Drawing.Size(56, 24);
            this.chkType3.TabIndex = 26;
            this.chkType3.UseCustomerStyle = false;
            // 
            // chkType2
            // 
            this.chkType2.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkType2.Location = new System.Drawing.Point(56, 0);
            this.chkType2.Name = "chkType2";
            this.chkType2.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkType2.Properties.Appearance.Options.UseFont = true;
            this.chkType2.Properties.Caption = "认沽";
            this.chkType2.Size = new System.Drawing.Size(56, 24);
            this.chkType2.TabIndex = 25;
            this.chkType2.UseCustomerStyle = false;
            // 
            // chkType1
            // 
            this.chkType1.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkType1.Location = new System.Drawing.Point(0, 0);
            this.chkType1.Name = "chkType1";
            this.chkType1.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkType1.Properties.Appearance.Options.UseFont = true;
            this.chkType1.Properties.Caption = "认购";
            this.chkType1.Size = new System.Drawing.Size(56, 24);
            this.chkType1.TabIndex = 24;
            this.chkType1.UseCustomerStyle = false;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(2, 56);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(245, 6);
            this.panel5.TabIndex = 37;
            // 
            // pnlStockCode
            // 
            this.pnlStockCode.Controls.Add(this.txtStockCode);
            this.pnlStockCode.Controls.Add(this.lblSearchHint);
            this.pnlStockCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStockCode.Location = new System.Drawing.Point(2, 32);
            this.pnlStockCode.Name = "pnlStockCode";
            this.pnlStockCode.Size = new System.Drawing.Size(245, 24);
            this.pnlStockCode.TabIndex = 21;
            // 
            // txtStockCode
            // 
            this.txtStockCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtStockCode.Location = new System.Drawing.Point(89, 0);
            this.txtStockCode.Margin = new System.Windows.Forms.Padding(0);
            this.txtStockCode.Name = "txtStockCode";
            this.txtStockCode.NeedResetSize = true;
            this.txtStockCode.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStockCode.Properties.Appearance.Options.UseFont = true;
            this.txtStockCode.Properties.Appearance.Options.UseTextOptions = true;
            this.txtStockCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtStockCode.Properties.AutoHeight = false;
            this.txtStockCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.txtStockCode.Properties.NullText = "";
            this.txtStockCode.Size = new System.Drawing.Size(141, 24);
            this.txtStockCode.TabIndex = 22;
            this.txtStockCode.TradeType = BaseLib.TradeType.Default;
            this.txtStockCode.UseCustomerStyle = true;
            this.txtStockCode.TextChanged += new System.EventHandler(this.txtStockCode_TextChanged);
            // 
            // lblSearchHint
            // 
            this.lblSearchHint.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSearchHint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSearchHint.Location = new System.Drawing.Point(0, 0);
            this.lblSearchHint.Margin = new System.Windows.Forms.Padding(0);
            this.lblSearchHint.Name = "lblSearchHint";
            this.lblSearchHint.Size = new System.Drawing.Size(89, 24);
            this.lblSearchHint.TabIndex = 21;
            this.lblSearchHint.Text = "正股代码";
            this.lblSearchHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(245, 6);
            this.panel1.TabIndex = 36;
            // 
            // pnlexchange
            // 
            this.pnlexchange.Controls.Add(this.comboBox_exchange_WLNXZ);
            this.pnlexchange.Controls.Add(this.lbl_exchange);
            this.pnlexchange.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlexchange.Location = new System.Drawing.Point(2, 2);
            this.pnlexchange.Name = "pnlexchange";
            this.pnlexchange.Size = new System.Drawing.Size(245, 24);
            this.pnlexchange.TabIndex = 35;
            // 
            // comboBox_exchange_WLNXZ
            // 
            this.comboBox_exchange_WLNXZ.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBox_exchange_WLNXZ.IsNeedAutoSetColumns = true;
            this.comboBox_exchange_WLNXZ.IsNeedSetValue = true;
            this.comboBox_exchange_WLNXZ.Location = new System.Drawing.Point(89, 0);
            this.comboBox_exchange_WLNXZ.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_exchange_WLNXZ.Name = "comboBox_exchange_WLNXZ";
            this.comboBox_exchange_WLNXZ.NeedResetSize = true;
            this.comboBox_exchange_WLNXZ.Properties.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_exchange_WLNXZ.Properties.Appearance.Options.UseFont = true;
            this.comboBox_exchange_WLNXZ.Properties.AppearanceDropDown.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_exchange_WLNXZ.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBox_exchange_WLNXZ.Properties.AutoHeight = false;
            this.comboBox_exchange_WLNXZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBox_exchange_WLNXZ.Properties.NullText = "";
            this.comboBox_exchange_WLNXZ.Size = new System.Drawing.Size(141, 24);
            this.comboBox_exchange_WLNXZ.TabIndex = 112;
            this.comboBox_exchange_WLNXZ.UseCustomerStyle = false;
            // 
            // lbl_exchange
            // 
            this.lbl_exchange.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_exchange.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_exchange.Location = new System.Drawing.Point(0, 0);
            this.lbl_exchange.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_exchange.Name = "lbl_exchange";
            this.lbl_exchange.Size = new System.Drawing.Size(89, 24);
            this.lbl_exchange.TabIndex = 21;
            this.lbl_exchange.Text = "交易所";
            this.lbl_exchange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCurSearchCondition
            // 
            this.pnlCurSearchCondition.Controls.Add(this.pnlCondition);
            this.pnlCurSearchCondition.Controls.Add(this.pnlManage);
            this.pnlCurSearchCondition.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCurSearchCondition.Location = new System.Drawing.Point(0, 0);
            this.pnlCurSearchCondition.Name = "pnlCurSearchCondition";
            this.pnlCurSearchCondition.Size = new System.Drawing.Size(1070, 29);
            this.pnlCurSearchCondition.TabIndex = 0;
            // 
            // pnlCondition
            // 
            this.pnlCondition.Controls.Add(this.lblTotalCondition);
            this.pnlCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCondition.Location = new System.Drawing.Point(60, 0);
            this.pnlCondition.Name = "pnlCondition";
            this.pnlCondition.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlCondition.Size = new System.Drawing.Size(1010, 29);
            this.pnlCondition.TabIndex = 42;
            // 
            // lblTotalCondition
            // 
            this.lblTotalCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalCondition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalCondition.Location = new System.Drawing.Point(10, 0);
            this.lblTotalCondition.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTotalCondition.Name = "lblTotalCondition";
            this.lblTotalCondition.Size = new System.Drawing.Size(1000, 29);
            this.lblTotalCondition.TabIndex = 41;
            this.lblTotalCondition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlManage
            // 
            this.pnlManage.Controls.Add(this.btnShowCondition);
            this.pnlManage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlManage.Location = new System.Drawing.Point(0, 0);
            this.pnlManage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlManage.Name = "pnlManage";
            this.pnlManage.Padding = new System.Windows.Forms.Padding(3);
            this.pnlManage.Size = new System.Drawing.Size(60, 29);
            this.pnlManage.TabIndex = 2;
            // 
            // btnShowCondition
            // 
            this.btnShowCondition.Appearance.Font = new System.Drawing.Font("宋体", 9F);
            this.btnShowCondition.Appearance.Options.UseFont = true;
            this.btnShowCondition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnShowCondition.Location = new System.Drawing.Point(3, 3);
            this.btnShowCondition.Name = "btnShowCondition";
            this.btnShowCondition.Size = new System.Drawing.Size(54, 23);
            this.btnShowCondition.TabIndex = 39;
            this.btnShowCondition.Text = "筛选";
            this.btnShowCondition.UseCustomerStyle = false;
            this.btnShowCondition.Click += new System.EventHandler(this.btnShowCondition_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage7.Location = new System.Drawing.Point(1, 25);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(983, 0);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Tag = EXCHANGE_INDEX;
            this.tabPage7.Text = "全球指数";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage_Index
            // 
            this.tabPage_Index.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage_Index.Location = new System.Drawing.Point(1, 25);
            this.tabPage_Index.Name = "tabPage_Index";
            this.tabPage_Index.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Index.Size = new System.Drawing.Size(983, 0);
            this.tabPage_Index.TabIndex = 2;
            this.tabPage_Index.Tag = EXCHANGE_INDEX;
            this.tabPage_Index.Text = "全球指数";
            this.tabPage_Index.UseVisualStyleBackColor = true;
            // 
            // tabPage16
            // 
            this.tabPage16.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage16.Location = new System.Drawing.Point(0, 0);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Size = new System.Drawing.Size(991, 2);
            this.tabPage16.TabIndex = 0;
            this.tabPage16.Text = "tabPage1";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // tabPage13
            // 
            this.tabPage13.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage13.Location = new System.Drawing.Point(1, 25);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(989, 0);
            this.tabPage13.TabIndex = 2;
            this.tabPage13.Tag = EXCHANGE_INDEX;
            this.tabPage13.Text = "全球指数";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // tabPage14
            // 
            this.tabPage14.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage14.Location = new System.Drawing.Point(1, 25);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(989, 0);
            this.tabPage14.TabIndex = 2;
            this.tabPage14.Tag = EXCHANGE_INDEX;
            this.tabPage14.Text = "全球指数";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // tabPage15
            // 
            this.tabPage15.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage15.Location = new System.Drawing.Point(0, 0);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(991, 2);
            this.tabPage15.TabIndex = 2;
            this.tabPage15.Tag = EXCHANGE_INDEX;
            this.tabPage15.Text = "全球指数";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage1.Location = new System.Drawing.Point(1, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(989, 0);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Tag = EXCHANGE_INDEX;
            this.tabPage1.Text = "全球指数";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage2.Location = new System.Drawing.Point(1, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(989, 0);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tmrSynchro
            // 
            this.tmrSynchro.Tick += new System.EventHandler(this.tmrSynchro_Tick);
            // 
            // FormAllMarket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1076, 413);
            this.Controls.Add(this.tabMarket);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormAllMarket";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormAllMarket";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAllMarket_FormClosing);
            this.Load += new System.EventHandler(this.FormAllMarket_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabMarket)).EndInit();
            this.tabMarket.ResumeLayout(false);
            this.MarketSelf.ResumeLayout(false);
            this.pnlMainSM.ResumeLayout(false);
            this.pnlMainSM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSM)).EndInit();
            this.pnlLinkSM.ResumeLayout(false);
            this.pnlLinkSM.PerformLayout();
            this.MarketStockHA.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).EndInit();
            this.pnlLinkHA.ResumeLayout(false);
            this.pnlLinkHA.PerformLayout();
            this.pnlNewStock.ResumeLayout(false);
            this.pnlNewStock.PerformLayout();
            this.MarketFutures.ResumeLayout(false);
            this.pnlMainFutures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFutures)).EndInit();
            this.pnlLinkFutures.ResumeLayout(false);
            this.pnlLinkFutures.PerformLayout();
            this.MarketInnerFutures.ResumeLayout(false);
            this.pnlMainFCN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFCN)).EndInit();
            this.pnlLinkFCN.ResumeLayout(false);
            this.pnlLinkFCN.PerformLayout();
            this.MarketSpotGold.ResumeLayout(false);
            this.pnlMainSpot.ResumeLayout(false);
            this.pnlDgvSpot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpot)).EndInit();
            this.pnlLinkSpot.ResumeLayout(false);
            this.pnlLinkSpot.PerformLayout();
            this.MarketOption.ResumeLayout(false);
            this.MarketNXZ.ResumeLayout(false);
            this.pnlWolun.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWolun)).EndInit();
            this.pnlSearchCondition.ResumeLayout(false);
            this.pnlBtn.ResumeLayout(false);
            this.pnlTotalNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumberEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalNumberStart.Properties)).EndInit();
            this.pnlReceivePrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivePriceEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReceivePriceStart.Properties)).EndInit();
            this.pnlStrikeRate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtStrikeRateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStrikeRateStart.Properties)).EndInit();
            this.pnlStrikePrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtStrikePriceEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStrikePriceStart.Properties)).EndInit();
            this.pnlEndDate.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbEndDate.Properties)).EndInit();
            this.pnlPublisher.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbPublisher.Properties)).EndInit();
            this.pnlType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkType4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkType3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkType2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkType1.Properties)).EndInit();
            this.pnlStockCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtStockCode.Properties)).EndInit();
            this.pnlexchange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_exchange_WLNXZ.Properties)).EndInit();
            this.pnlCurSearchCondition.ResumeLayout(false);
            this.pnlCondition.ResumeLayout(false);
            this.pnlManage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region 控件声明

        private DevExpress.XtraTab.XtraTabPage MarketSelf;//自选控件
        private DevExpress.XtraTab.XtraTabPage MarketStockHA;//A股控件
        private DevExpress.XtraTab.XtraTabPage MarketFutures;//港股期货控件
        private DevExpress.XtraTab.XtraTabPage MarketSpotGold;//现货黄金控件
        private DevExpress.XtraTab.XtraTabPage MarketInnerFutures;//国际期货控件
        private DevExpress.XtraTab.XtraTabPage MarketOption;

        #endregion


        private System.Windows.Forms.TabPage tabPage_Index;

        #region 窝轮控件声明

        private DevExpress.XtraTab.XtraTabPage MarketNXZ;

        #endregion

        #region 自选行情控件声明
        private System.Windows.Forms.Panel pnlLinkSM;
        private System.Windows.Forms.Panel pnlMainSM;
        private System.Windows.Forms.Label label_Self;
        private System.Windows.Forms.Label label_InnerFutures;
        private System.Windows.Forms.Label label_SpotGold;
        #endregion

        #region 全球市场行情显示控件声明
        private System.Windows.Forms.Panel pnlLinkSpot;
        private System.Windows.Forms.Panel pnlMainSpot;
        private System.Windows.Forms.Panel pnlLinkFutures;
        private System.Windows.Forms.Panel pnlMainFutures;
        private System.Windows.Forms.Panel pnlDgvSpot;
        private System.Windows.Forms.Panel pnlLinkFCN;
        private System.Windows.Forms.Panel pnlMainFCN;
        #endregion

        #region A股控件声明
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlLinkHA;
        private System.Windows.Forms.Panel pnlNewStock;
        #endregion

    }
}
