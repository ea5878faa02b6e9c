namespace FenneLio
{
    partial class FormRecommendedProductLst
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.pnlRcmdLst = new BaseLib.PanelWithCustomBorder();
            this.dgvCommondityInfo = new BaseLib.DoubleBufferDataGridView();
            this.pnlTitle = new BaseLib.PanelWithCustomBorder();
            this.pnlCondition = new BaseLib.PanelWithCustomBorder();
            this.lblSearchHint = new System.Windows.Forms.Label();
            this.cmbCurrency = new BaseLib.ZDComboBoxBack();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.cmbType = new BaseLib.ZDComboBoxBack();
            this.lblType = new System.Windows.Forms.Label();
            this.cmbMarket = new BaseLib.ZDComboBoxBack();
            this.lblMarket = new System.Windows.Forms.Label();
            this.txtSearch = new BaseLib.ZDTextBoxBack();
            this.lblStock = new System.Windows.Forms.Label();
            this.pnlConditionTitle = new BaseLib.PanelWithCustomBorder();
            this.lblConditionTitle = new System.Windows.Forms.Label();
            this.pnlHeader = new BaseLib.PanelWithCustomBorder();
            this.tabHeader = new BaseLib.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlNews = new BaseLib.PanelWithCustomBorder();
            this.pnlNewsContent = new BaseLib.PanelWithCustomBorder();
            this.rtxNews = new System.Windows.Forms.RichTextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgvNews = new BaseLib.DoubleBufferDataGridView();
            this.pnlNewStock = new System.Windows.Forms.Panel();
            this.wbExplorer = new System.Windows.Forms.WebBrowser();
            this.pnlRcmdLst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommondityInfo)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.pnlCondition.SuspendLayout();
            this.pnlConditionTitle.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.tabHeader.SuspendLayout();
            this.pnlNews.SuspendLayout();
            this.pnlNewsContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNews)).BeginInit();
            this.pnlNewStock.SuspendLayout();
            this.SuspendLayout();
            // 
            // switchMenu1
            // 
            this.switchMenu1.BorderColor = System.Drawing.Color.Empty;
            this.switchMenu1.ContainerBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.switchMenu1.ItemBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemMouseEnterBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemMouseEnterForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemSelectBackColor = System.Drawing.Color.Empty;
            this.switchMenu1.ItemSelectForeColor = System.Drawing.Color.Empty;
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Margin = new System.Windows.Forms.Padding(0);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.switchMenu1.SelectedMenuType = default(BaseLib.SwitchMenu.MenuType);
            this.switchMenu1.SelectedName = "MarketStockHA";
            this.switchMenu1.Size = new System.Drawing.Size(51, 495);
            this.switchMenu1.TabIndex = 42;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            // 
            // pnlRcmdLst
            // 
            this.pnlRcmdLst.BorderColor = System.Drawing.Color.Silver;
            this.pnlRcmdLst.BorderWidth = 2;
            this.pnlRcmdLst.Controls.Add(this.dgvCommondityInfo);
            this.pnlRcmdLst.Controls.Add(this.pnlTitle);
            this.pnlRcmdLst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRcmdLst.DownBorderFlag = false;
            this.pnlRcmdLst.LeftBorderFlag = false;
            this.pnlRcmdLst.Location = new System.Drawing.Point(51, 24);
            this.pnlRcmdLst.Name = "pnlRcmdLst";
            this.pnlRcmdLst.RightBorderFlag = true;
            this.pnlRcmdLst.Size = new System.Drawing.Size(1352, 471);
            this.pnlRcmdLst.TabIndex = 43;
            this.pnlRcmdLst.UpBorderFlag = false;
            // 
            // dgvCommondityInfo
            // 
            this.dgvCommondityInfo.brush_back_data = System.Drawing.Color.Empty;
            this.dgvCommondityInfo.brush_font_data = System.Drawing.Color.Empty;
            this.dgvCommondityInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCommondityInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCommondityInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvCommondityInfo.Location = new System.Drawing.Point(0, 22);
            this.dgvCommondityInfo.Name = "dgvCommondityInfo";
            this.dgvCommondityInfo.RowTemplate.Height = 23;
            this.dgvCommondityInfo.Size = new System.Drawing.Size(1352, 449);
            this.dgvCommondityInfo.TabIndex = 1;
            this.dgvCommondityInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCommondityInfo_CellClick);
            this.dgvCommondityInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCommondityInfo_CellDoubleClick);
            this.dgvCommondityInfo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvCommondityInfo_CellFormatting);
            this.dgvCommondityInfo.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCommondityInfo_ColumnHeaderMouseClick);
            this.dgvCommondityInfo.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvCommondityInfo_ColumnWidthChanged);
            this.dgvCommondityInfo.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvCommondityInfo_RowsAdded);
            this.dgvCommondityInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCommondityInfo_KeyDown);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BorderColor = System.Drawing.Color.Silver;
            this.pnlTitle.BorderWidth = 2;
            this.pnlTitle.Controls.Add(this.pnlCondition);
            this.pnlTitle.Controls.Add(this.pnlConditionTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.DownBorderFlag = false;
            this.pnlTitle.LeftBorderFlag = false;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.RightBorderFlag = false;
            this.pnlTitle.Size = new System.Drawing.Size(1352, 22);
            this.pnlTitle.TabIndex = 0;
            this.pnlTitle.UpBorderFlag = false;
            // 
            // pnlCondition
            // 
            this.pnlCondition.BorderColor = System.Drawing.Color.Silver;
            this.pnlCondition.BorderWidth = 2;
            this.pnlCondition.Controls.Add(this.lblSearchHint);
            this.pnlCondition.Controls.Add(this.cmbCurrency);
            this.pnlCondition.Controls.Add(this.lblCurrency);
            this.pnlCondition.Controls.Add(this.cmbType);
            this.pnlCondition.Controls.Add(this.lblType);
            this.pnlCondition.Controls.Add(this.cmbMarket);
            this.pnlCondition.Controls.Add(this.lblMarket);
            this.pnlCondition.Controls.Add(this.txtSearch);
            this.pnlCondition.Controls.Add(this.lblStock);
            this.pnlCondition.DownBorderFlag = false;
            this.pnlCondition.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.pnlCondition.LeftBorderFlag = false;
            this.pnlCondition.Location = new System.Drawing.Point(77, 0);
            this.pnlCondition.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCondition.Name = "pnlCondition";
            this.pnlCondition.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlCondition.RightBorderFlag = false;
            this.pnlCondition.Size = new System.Drawing.Size(909, 24);
            this.pnlCondition.TabIndex = 1;
            this.pnlCondition.UpBorderFlag = false;
            // 
            // lblSearchHint
            // 
            this.lblSearchHint.AutoSize = true;
            this.lblSearchHint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSearchHint.Location = new System.Drawing.Point(54, 4);
            this.lblSearchHint.Margin = new System.Windows.Forms.Padding(0);
            this.lblSearchHint.Name = "lblSearchHint";
            this.lblSearchHint.Size = new System.Drawing.Size(92, 17);
            this.lblSearchHint.TabIndex = 12;
            this.lblSearchHint.Text = "商品代码或名称";
            this.lblSearchHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSearchHint.Click += new System.EventHandler(this.lblSearchHint_Click);
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.arc = 4;
            this.cmbCurrency.BackColor = System.Drawing.Color.White;
            this.cmbCurrency.Color1 = System.Drawing.Color.White;
            this.cmbCurrency.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbCurrency.Color3 = System.Drawing.Color.White;
            this.cmbCurrency.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbCurrency.ColorBorder = System.Drawing.Color.White;
            this.cmbCurrency.ColorDropButton = System.Drawing.Color.White;
            this.cmbCurrency.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbCurrency.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbCurrency.DropDownHeight = 200;
            this.cmbCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurrency.DropDownWidth = 95;
            this.cmbCurrency.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbCurrency.IsDroppedDown = false;
            this.cmbCurrency.Location = new System.Drawing.Point(518, 1);
            this.cmbCurrency.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCurrency.MaxDropDownItems = 8;
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.ReadOnly = false;
            this.cmbCurrency.SelectedIndex = -1;
            this.cmbCurrency.SelectedItem = null;
            this.cmbCurrency.Size = new System.Drawing.Size(95, 23);
            this.cmbCurrency.Soreted = false;
            this.cmbCurrency.TabIndex = 11;
            this.cmbCurrency.SelectedIndexChanged += new System.EventHandler(this.cmbCurrency_SelectedIndexChanged);
            // 
            // lblCurrency
            // 
            this.lblCurrency.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCurrency.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblCurrency.Location = new System.Drawing.Point(465, 1);
            this.lblCurrency.Margin = new System.Windows.Forms.Padding(0);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(53, 23);
            this.lblCurrency.TabIndex = 10;
            this.lblCurrency.Text = "货币：";
            this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbType
            // 
            this.cmbType.arc = 4;
            this.cmbType.BackColor = System.Drawing.Color.White;
            this.cmbType.Color1 = System.Drawing.Color.White;
            this.cmbType.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbType.Color3 = System.Drawing.Color.White;
            this.cmbType.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbType.ColorBorder = System.Drawing.Color.White;
            this.cmbType.ColorDropButton = System.Drawing.Color.White;
            this.cmbType.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbType.DropDownHeight = 200;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.DropDownWidth = 95;
            this.cmbType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbType.IsDroppedDown = false;
            this.cmbType.Location = new System.Drawing.Point(370, 1);
            this.cmbType.Margin = new System.Windows.Forms.Padding(0);
            this.cmbType.MaxDropDownItems = 8;
            this.cmbType.Name = "cmbType";
            this.cmbType.ReadOnly = false;
            this.cmbType.SelectedIndex = -1;
            this.cmbType.SelectedItem = null;
            this.cmbType.Size = new System.Drawing.Size(95, 23);
            this.cmbType.Soreted = false;
            this.cmbType.TabIndex = 9;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblType.Location = new System.Drawing.Point(317, 1);
            this.lblType.Margin = new System.Windows.Forms.Padding(0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(53, 23);
            this.lblType.TabIndex = 8;
            this.lblType.Text = "类型：";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbMarket
            // 
            this.cmbMarket.arc = 4;
            this.cmbMarket.BackColor = System.Drawing.Color.White;
            this.cmbMarket.Color1 = System.Drawing.Color.White;
            this.cmbMarket.Color2 = System.Drawing.Color.Gainsboro;
            this.cmbMarket.Color3 = System.Drawing.Color.White;
            this.cmbMarket.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.cmbMarket.ColorBorder = System.Drawing.Color.White;
            this.cmbMarket.ColorDropButton = System.Drawing.Color.White;
            this.cmbMarket.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbMarket.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbMarket.DropDownHeight = 200;
            this.cmbMarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarket.DropDownWidth = 95;
            this.cmbMarket.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbMarket.IsDroppedDown = false;
            this.cmbMarket.Location = new System.Drawing.Point(222, 1);
            this.cmbMarket.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMarket.MaxDropDownItems = 8;
            this.cmbMarket.Name = "cmbMarket";
            this.cmbMarket.ReadOnly = false;
            this.cmbMarket.SelectedIndex = -1;
            this.cmbMarket.SelectedItem = null;
            this.cmbMarket.Size = new System.Drawing.Size(95, 23);
            this.cmbMarket.Soreted = false;
            this.cmbMarket.TabIndex = 7;
            this.cmbMarket.SelectedIndexChanged += new System.EventHandler(this.cmbMarket_SelectedIndexChanged);
            // 
            // lblMarket
            // 
            this.lblMarket.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMarket.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMarket.Location = new System.Drawing.Point(169, 1);
            this.lblMarket.Margin = new System.Windows.Forms.Padding(0);
            this.lblMarket.Name = "lblMarket";
            this.lblMarket.Size = new System.Drawing.Size(53, 23);
            this.lblMarket.TabIndex = 6;
            this.lblMarket.Text = "市场：";
            this.lblMarket.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSearch
            // 
            this.txtSearch.AutoSelectDigit = false;
            this.txtSearch.BackColor = System.Drawing.Color.Black;
            this.txtSearch.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.txtSearch.CanFuShu = false;
            this.txtSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSearch.isFocusedAutoTrimDot = false;
            this.txtSearch.IsIntData = true;
            this.txtSearch.IsLock = false;
            this.txtSearch.Location = new System.Drawing.Point(53, 1);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.txtSearch.MinChangedValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSearch.MouseWheelChangeValue = false;
            this.txtSearch.MultiLine = false;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.needSelectAll = true;
            this.txtSearch.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.txtSearch.PassworChar = '\0';
            this.txtSearch.ReadOnly = false;
            this.txtSearch.Size = new System.Drawing.Size(116, 23);
            this.txtSearch.stockInfo = null;
            this.txtSearch.TabIndex = 5;
            this.txtSearch.UserControlValueChanged += new BaseLib.ZDTextBoxBack.TextBoxChangedHandle(this.txtSearch_UserControlValueChanged);
            this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
            this.txtSearch.Leave += new System.EventHandler(this.txtSearch_Leave);
            // 
            // lblStock
            // 
            this.lblStock.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStock.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStock.Location = new System.Drawing.Point(0, 1);
            this.lblStock.Margin = new System.Windows.Forms.Padding(0);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(53, 23);
            this.lblStock.TabIndex = 4;
            this.lblStock.Text = "商品：";
            this.lblStock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlConditionTitle
            // 
            this.pnlConditionTitle.BorderColor = System.Drawing.Color.Silver;
            this.pnlConditionTitle.BorderWidth = 2;
            this.pnlConditionTitle.Controls.Add(this.lblConditionTitle);
            this.pnlConditionTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlConditionTitle.DownBorderFlag = false;
            this.pnlConditionTitle.LeftBorderFlag = false;
            this.pnlConditionTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlConditionTitle.Name = "pnlConditionTitle";
            this.pnlConditionTitle.RightBorderFlag = true;
            this.pnlConditionTitle.Size = new System.Drawing.Size(77, 22);
            this.pnlConditionTitle.TabIndex = 0;
            this.pnlConditionTitle.UpBorderFlag = false;
            // 
            // lblConditionTitle
            // 
            this.lblConditionTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblConditionTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConditionTitle.Location = new System.Drawing.Point(0, 0);
            this.lblConditionTitle.Name = "lblConditionTitle";
            this.lblConditionTitle.Size = new System.Drawing.Size(77, 22);
            this.lblConditionTitle.TabIndex = 2;
            this.lblConditionTitle.Text = "条件搜索";
            this.lblConditionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BorderColor = System.Drawing.Color.Silver;
            this.pnlHeader.BorderWidth = 2;
            this.pnlHeader.Controls.Add(this.tabHeader);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.DownBorderFlag = false;
            this.pnlHeader.LeftBorderFlag = false;
            this.pnlHeader.Location = new System.Drawing.Point(51, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.RightBorderFlag = true;
            this.pnlHeader.Size = new System.Drawing.Size(1352, 24);
            this.pnlHeader.TabIndex = 45;
            this.pnlHeader.UpBorderFlag = false;
            // 
            // tabHeader
            // 
            this.tabHeader.ArrowColor = System.Drawing.Color.DimGray;
            this.tabHeader.BackColor = System.Drawing.Color.Transparent;
            this.tabHeader.BaseColor = System.Drawing.Color.DimGray;
            this.tabHeader.Border = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabHeader.BorderColor = System.Drawing.Color.DimGray;
            this.tabHeader.Controls.Add(this.tabPage1);
            this.tabHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabHeader.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabHeader.IsDelayRefresh = false;
            this.tabHeader.Location = new System.Drawing.Point(0, 0);
            this.tabHeader.Margin = new System.Windows.Forms.Padding(0);
            this.tabHeader.MouseWheelSwitch = false;
            this.tabHeader.Name = "tabHeader";
            this.tabHeader.SelectedIndex = 0;
            this.tabHeader.Size = new System.Drawing.Size(1352, 25);
            this.tabHeader.TabIndex = 8;
            this.tabHeader.SelectedIndexChanged += new System.EventHandler(this.tabHeader_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Font = new System.Drawing.Font("宋体", 9F);
            this.tabPage1.Location = new System.Drawing.Point(1, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1350, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "推荐";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnlNews
            // 
            this.pnlNews.BorderColor = System.Drawing.Color.Silver;
            this.pnlNews.BorderWidth = 2;
            this.pnlNews.Controls.Add(this.pnlNewsContent);
            this.pnlNews.Controls.Add(this.dgvNews);
            this.pnlNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNews.DownBorderFlag = false;
            this.pnlNews.LeftBorderFlag = false;
            this.pnlNews.Location = new System.Drawing.Point(51, 24);
            this.pnlNews.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNews.Name = "pnlNews";
            this.pnlNews.RightBorderFlag = true;
            this.pnlNews.Size = new System.Drawing.Size(1352, 471);
            this.pnlNews.TabIndex = 46;
            this.pnlNews.UpBorderFlag = false;
            // 
            // pnlNewsContent
            // 
            this.pnlNewsContent.BorderColor = System.Drawing.Color.Silver;
            this.pnlNewsContent.BorderWidth = 2;
            this.pnlNewsContent.Controls.Add(this.rtxNews);
            this.pnlNewsContent.Controls.Add(this.lblDate);
            this.pnlNewsContent.Controls.Add(this.lblTitle);
            this.pnlNewsContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNewsContent.DownBorderFlag = false;
            this.pnlNewsContent.LeftBorderFlag = false;
            this.pnlNewsContent.Location = new System.Drawing.Point(402, 0);
            this.pnlNewsContent.Name = "pnlNewsContent";
            this.pnlNewsContent.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.pnlNewsContent.RightBorderFlag = false;
            this.pnlNewsContent.Size = new System.Drawing.Size(950, 471);
            this.pnlNewsContent.TabIndex = 11;
            this.pnlNewsContent.UpBorderFlag = false;
            // 
            // rtxNews
            // 
            this.rtxNews.BackColor = System.Drawing.Color.Black;
            this.rtxNews.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxNews.ForeColor = System.Drawing.Color.Silver;
            this.rtxNews.Location = new System.Drawing.Point(10, 62);
            this.rtxNews.Name = "rtxNews";
            this.rtxNews.ReadOnly = true;
            this.rtxNews.Size = new System.Drawing.Size(930, 409);
            this.rtxNews.TabIndex = 7;
            this.rtxNews.Text = "";
            this.rtxNews.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtxNews_LinkClicked);
            // 
            // lblDate
            // 
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDate.Location = new System.Drawing.Point(10, 36);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(930, 26);
            this.lblDate.TabIndex = 6;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(10, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(930, 36);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dgvNews
            // 
            this.dgvNews.brush_back_data = System.Drawing.Color.Empty;
            this.dgvNews.brush_font_data = System.Drawing.Color.Empty;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNews.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNews.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNews.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNews.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvNews.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvNews.Location = new System.Drawing.Point(0, 0);
            this.dgvNews.Name = "dgvNews";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNews.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNews.RowTemplate.Height = 23;
            this.dgvNews.ShowCellErrors = false;
            this.dgvNews.ShowCellToolTips = false;
            this.dgvNews.ShowEditingIcon = false;
            this.dgvNews.ShowRowErrors = false;
            this.dgvNews.Size = new System.Drawing.Size(402, 471);
            this.dgvNews.TabIndex = 10;
            this.dgvNews.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_NewsInfo_CellClick);
            // 
            // pnlNewStock
            // 
            this.pnlNewStock.Controls.Add(this.wbExplorer);
            this.pnlNewStock.Location = new System.Drawing.Point(364, 39);
            this.pnlNewStock.Name = "pnlNewStock";
            this.pnlNewStock.Size = new System.Drawing.Size(641, 411);
            this.pnlNewStock.TabIndex = 0;
            // 
            // wbExplorer
            // 
            this.wbExplorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbExplorer.Location = new System.Drawing.Point(0, 0);
            this.wbExplorer.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbExplorer.Name = "wbExplorer";
            this.wbExplorer.Size = new System.Drawing.Size(641, 411);
            this.wbExplorer.TabIndex = 0;
            // 
            // FormRecommendedProductLst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1403, 495);
            this.Controls.Add(this.pnlNewStock);
            this.Controls.Add(this.pnlNews);
            this.Controls.Add(this.pnlRcmdLst);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.switchMenu1);
            this.Name = "FormRecommendedProductLst";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "FormProductInfo";
            this.ToolTipText = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRecommendedProductLst_FormClosing);
            this.Load += new System.EventHandler(this.FormRecommendedProductLst_Load);
            this.Shown += new System.EventHandler(this.FormRecommendedProductLst_Shown);
            this.pnlRcmdLst.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommondityInfo)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlCondition.ResumeLayout(false);
            this.pnlCondition.PerformLayout();
            this.pnlConditionTitle.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.tabHeader.ResumeLayout(false);
            this.pnlNews.ResumeLayout(false);
            this.pnlNewsContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNews)).EndInit();
            this.pnlNewStock.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BaseLib.SwitchMenu switchMenu1;
        private BaseLib.PanelWithCustomBorder pnlRcmdLst;
        private BaseLib.PanelWithCustomBorder pnlTitle;
        private BaseLib.DoubleBufferDataGridView dgvCommondityInfo;
        private BaseLib.PanelWithCustomBorder pnlConditionTitle;
        private BaseLib.PanelWithCustomBorder pnlCondition;
        private BaseLib.ZDTextBoxBack txtSearch;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.Label lblConditionTitle;
        private System.Windows.Forms.Label lblMarket;
        private BaseLib.ZDComboBoxBack cmbMarket;
        private BaseLib.ZDComboBoxBack cmbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblCurrency;
        private BaseLib.ZDComboBoxBack cmbCurrency;
        private System.Windows.Forms.Label lblSearchHint;
        private BaseLib.PanelWithCustomBorder pnlHeader;
        private BaseLib.TabControlEx tabHeader;
        private System.Windows.Forms.TabPage tabPage1;
        private BaseLib.PanelWithCustomBorder pnlNews;
        private BaseLib.DoubleBufferDataGridView dgvNews;
        private BaseLib.PanelWithCustomBorder pnlNewsContent;
        private System.Windows.Forms.RichTextBox rtxNews;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlNewStock;
        private System.Windows.Forms.WebBrowser wbExplorer;
    }
}
